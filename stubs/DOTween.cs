/*
 * Stand-in for the DOTween library (DG.Tweening): GameMain.5.cs names the namespace and uses
 * nothing from it, so one empty type lets that line compile as written.
 */
namespace DG.Tweening
{
    public static class DOTween { }
}
