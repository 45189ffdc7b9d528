using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PresenterCore
{
    /// <summary>
    /// The borderless window in which the Designer edits one presentation. The Designer places and
    /// sizes it over the gap between its panels; the presentation is scaled to fit the window.
    /// </summary>
    public class PresentationWindow : Window
    {
        private Presentation _presentation;

        public PresentationWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            Background = new SolidColorBrush(Colors.Gray);
            Title = "Presentation";

            _presentation = new Presentation();
            Viewbox viewbox = new Viewbox();
            viewbox.Stretch = Stretch.Uniform;
            viewbox.Child = _presentation;
            Content = viewbox;
        }

        /// <summary>
        /// The presentation shown in this window.
        /// </summary>
        public Presentation Presentation
        {
            get { return _presentation; }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The window has its handle now, so flicks over it can reach the presentation.
            _presentation.OwnerWindow = this;
        }
    }
}
