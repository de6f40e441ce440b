/*
 * Reads the pointer every frame and raises the touch events: TouchStart on a press, Drag while a
 * press moves, TouchEnd on the release, FlickStart once a press has moved at least FlickDistance
 * pixels at FlickSpeed pixels a second or faster, and FlickComplete on that press's release.
 */
using System;
using UnityEngine;

/// <summary>
/// Each frame Update reads the mouse position and left button, keeping the press's start point, the
/// previous frame's position and the press time. Drag deltas come from the previous frame, while
/// flick speed is the straight-line distance from the start point divided by the whole press time.
/// The flick arguments are built at most once per press and held until release, when FlickComplete
/// gets that same object.
/// </summary>
public class TouchManager : SingletonMonoBehaviour<TouchManager>
{
    public event EventHandler<CustomInputEventArgs> TouchStart;
    public event EventHandler<CustomInputEventArgs> Drag;
    public event EventHandler<CustomInputEventArgs> TouchEnd;
    public event EventHandler<FlickEventArgs> FlickStart;
    public event EventHandler<FlickEventArgs> FlickComplete;

    //フリック判定の距離(px)と速さ(px/秒)
    public float FlickDistance = 50f;
    public float FlickSpeed = 500f;

    Vector3 startPosition;
    Vector3 lastPosition;
    float startTime;
    FlickEventArgs flick;

    void Update()
    {
        Vector3 position = Input.mousePosition;

        if (Input.GetMouseButtonDown(0))
        {
            startPosition = position;
            lastPosition = position;
            // Real time is used, so press timing ignores Time.timeScale.
            startTime = Time.realtimeSinceStartup;
            flick = null;
            Raise(TouchStart, position, new Vector3());
        }
        else if (Input.GetMouseButton(0))
        {
            Vector3 delta = position - lastPosition;
            lastPosition = position;
            // Drag is skipped on frames where the pointer has not moved.
            if (delta.magnitude > 0f)
            {
                Raise(Drag, position, delta);
            }

            float elapsed = Time.realtimeSinceStartup - startTime;
            Vector3 moved = position - startPosition;
            // elapsed > 0 guards the division. With the defaults, 60 px in 0.1 s gives 600 px/s
            // and starts a flick; 60 px in 0.2 s gives 300 px/s and does not.
            if (flick == null && elapsed > 0f && moved.magnitude >= FlickDistance && moved.magnitude / elapsed >= FlickSpeed)
            {
                float speed = moved.magnitude / elapsed;
                // The third argument is speed divided by elapsed again, so the example above gives
                // 600 / 0.1 = 6000.
                flick = new FlickEventArgs(Direction(moved), speed, speed / elapsed, elapsed);
                if (FlickStart != null)
                {
                    FlickStart(this, flick);
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Raise(TouchEnd, position, position - lastPosition);
            if (flick != null)
            {
                FlickEventArgs completed = flick;
                // The field is cleared before FlickComplete runs, so a second release cannot send
                // the same flick again.
                flick = null;
                if (FlickComplete != null)
                {
                    FlickComplete(this, completed);
                }
            }
        }
    }

    void Raise(EventHandler<CustomInputEventArgs> handler, Vector3 position, Vector3 delta)
    {
        if (handler != null)
        {
            handler(this, new CustomInputEventArgs(new CustomInput { ScreenPosition = position, DeltaPosition = delta }));
        }
    }

    static FlickDirection Direction(Vector3 moved)
    {
        // A tie counts as horizontal; a move of (30, -30) gives Right.
        if (Math.Abs(moved.x) >= Math.Abs(moved.y))
        {
            return moved.x < 0 ? FlickDirection.Left : FlickDirection.Right;
        }
        return moved.y < 0 ? FlickDirection.Down : FlickDirection.Up;
    }
}
