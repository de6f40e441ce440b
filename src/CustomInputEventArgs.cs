/*
 * What TouchManager hands to its touch listeners: the pointer's screen position and how far it
 * moved since the frame before.
 */
using System;
using UnityEngine;

public class CustomInput
{
    public Vector3 ScreenPosition;
    public Vector3 DeltaPosition;
}

public class CustomInputEventArgs : EventArgs
{
    public CustomInput Input { get; private set; }

    public CustomInputEventArgs(CustomInput input)
    {
        Input = input;
    }
}
