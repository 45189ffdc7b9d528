/*
 * Lists the eight flick directions, counterclockwise in 45-degree steps from Right, and the
 * handler type for flick events.
 */
using System.Windows;

namespace PresenterCore
{
    public enum FlickDirection
    {
        Right = 0,
        Upright = 1,
        Up = 2,
        Upleft = 3,
        Left = 4,
        Downleft = 5,
        Down = 6,
        Downright = 7
    }

    public delegate void FlickGestureDetectedEventHandler(object sender, FlickGestureEventArgs e);
}
