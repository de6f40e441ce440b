/*
 * Stand-in for the DOTween library (DG.Tweening): GameMain.Taps.cs names the namespace and uses
 * nothing from it, so one empty type lets that line compile as written.
 */
namespace DG.Tweening
{
    public static class DOTween { }
}
