using System;
using System.Windows;

namespace PresenterCore
{
    /// <summary>
    /// Routed event data naming the slide whose thumbnail was redrawn. SlideId is the slide's
    /// position in the presentation, so it indexes Presentation.Slides.
    /// </summary>
    public class ThumbnailUpdatedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Gets the id of the slide whose thumbnail changed.
        /// </summary>
        public int SlideId
        {
            get { return _slideId; }
        }
        private int _slideId;
        public ThumbnailUpdatedEventArgs(RoutedEvent routedEvent, int slideId) : base(routedEvent)
        {
            _slideId = slideId;
        }
    }
}
