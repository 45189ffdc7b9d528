using System;

namespace PresenterCore
{
    /// <summary>
    /// Event data carrying the direction of a detected flick.
    /// </summary>
    public class FlickGestureEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the direction the flick went.
        /// </summary>
        public FlickDirection FlickDirection
        {
            get { return _flickDirection; }
        }
        private FlickDirection _flickDirection;
        public FlickGestureEventArgs(FlickDirection flickDirection)
        {
            _flickDirection = flickDirection;
        }
    }
}
