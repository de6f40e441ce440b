/*
 * Marker attribute carrying a Type argument that its constructor ignores.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
  public MonoPInvokeCallbackAttribute(Type type)
  {
  }
}
