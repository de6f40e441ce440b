/*
 * What TouchManager hands to its flick listeners: the direction of the flick, its speed in pixels
 * a second, that speed over the elapsed time, and the seconds since the press.
 */
using System;

public enum FlickDirection
{
    Left,
    Right,
    Up,
    Down,
}

public class FlickEventArgs : EventArgs
{
    public FlickDirection Direction { get; private set; }
    public float Speed { get; private set; }
    public float Acceleration { get; private set; }
    public float ElapsedTime { get; private set; }

    public FlickEventArgs(FlickDirection direction, float speed, float acceleration, float elapsedTime)
    {
        Direction = direction;
        Speed = speed;
        Acceleration = acceleration;
        ElapsedTime = elapsedTime;
    }
}
