/*
 * Routed event arguments that carry a progress value with the event; the value is stored as given,
 * with no range check, and can be changed later.
 */
using System;
using System.Windows;

namespace PresenterCore
{
    public class ProgressChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Gets or sets a value representing the progress.
        /// </summary>
        public double Progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        private double _progress = 0;
        public ProgressChangedEventArgs(RoutedEvent routedEvent, double progress) : base(routedEvent)
        {
            _progress = progress;
        }
    }
}
