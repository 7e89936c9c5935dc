/*
 * Extension helpers for WinForms controls: they run a delegate or Action on a control's UI thread,
 * optionally waiting for it to finish, and use user32's WindowFromPoint to test whether any of a
 * few sample points of a control is actually uncovered on screen. Each non-blocking invoke method
 * forwards to its Wait form with blocking set to false, so the queuing logic lives in one place
 * per delegate kind.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal static class ControlExtensions
{
    /// <summary>
    /// Two ints in declaration order, passed by value to WindowFromPoint as its point argument; the
    /// implicit conversions let Point values fill a ScreenPoint array directly.
    /// </summary>
    public struct ScreenPoint
    {
        public int X;
        public int Y;
        public ScreenPoint(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
        public static implicit operator Point(ControlExtensions.ScreenPoint p)
        {
            return new Point(p.X, p.Y);
        }
        public static implicit operator ControlExtensions.ScreenPoint(Point p)
        {
            return new ControlExtensions.ScreenPoint(p.X, p.Y);
        }
    }
    [DllImport("User32.dll", EntryPoint = "WindowFromPoint")]
    private static extern IntPtr WindowFromPoint(ControlExtensions.ScreenPoint p);
    public static void InvokeDelegate(this Control control, Delegate method, params object[] args)
    {
        ControlExtensions.InvokeDelegateWait(control, false, method, args);
    }
    public static void InvokeDelegateWait(this Control control, bool blocking, Delegate method, params object[] args)
    {
        // On the UI thread the delegate runs synchronously right here, so the blocking flag
        // matters only in the BeginInvoke branch.
        if (control.InvokeRequired)
        {
            IAsyncResult asyncResult = control.BeginInvoke(method, args);
            if (blocking)
            {
                // Holds the calling thread until the UI thread has run the queued call; any return
                // value is never read.
                asyncResult.AsyncWaitHandle.WaitOne();
            }
        }
        else
        {
            method.DynamicInvoke(args);
        }
    }
    public static void InvokeAction(this Control control, Action method)
    {
        ControlExtensions.InvokeActionWait(control, false, method);
    }
    public static void InvokeActionWait(this Control control, bool blocking, Action method)
    {
        if (control.InvokeRequired)
        {
            IAsyncResult asyncResult = control.BeginInvoke(method);
            if (blocking)
            {
                asyncResult.AsyncWaitHandle.WaitOne();
            }
        }
        else
        {
            method();
        }
    }
    public static bool IsHitAtAnyPoint(this Control control)
    {
        // Top-left corner in screen coordinates; e.g. at (100,50) with size 20x10 the samples are
        // (100,50), (119,50), (100,59), (119,59) and the centre (110,55).
        Point client = control.PointToScreen(Point.Empty);
        ControlExtensions.ScreenPoint[] points = new ControlExtensions.ScreenPoint[]
        {
            client,
            new Point(client.X + control.Width - 1, client.Y),
            new Point(client.X, client.Y + control.Height - 1),
            new Point(client.X + control.Width - 1, client.Y + control.Height - 1),
            new Point(client.X + control.Width / 2, client.Y + control.Height / 2)
        };
        for (int i = 0; i < points.Length; i++)
        {
            ControlExtensions.ScreenPoint p = points[i];
            IntPtr handle;
            try
            {
                handle = ControlExtensions.WindowFromPoint(p);
            }
            catch (Exception exception) when (exception is EntryPointNotFoundException || exception is DllNotFoundException)
            {
                // If user32 cannot be reached on the first point, visibility alone decides the
                // result and no other point is tried.
                return control.Visible; // no user32 under Mono
            }
            // A point counts as a hit when the window under it is the control itself or any
            // descendant; otherwise the next point is tried, and false follows only if all five
            // miss.
            Control hitControl = Control.FromChildHandle(handle);
            if (hitControl != null)
            {
                if (control == hitControl)
                {
                    return true;
                }
                if (control.Contains(hitControl))
                {
                    return true;
                }
            }
        }
        return false;
    }
}
