using System;
using System.Windows;
using System.Windows.Controls;

namespace PresenterCore
{
    /// <summary>
    /// Layer that wraps a WPF MediaElement and finds media files that were moved next to the
    /// presentation file.
    /// </summary>
    public class MediaLayer : Layer
    {
        public MediaLayer(string name, Uri mediaPath) : base (LayerType.MediaLayer, name)
        {
            LayerContent = new MediaElement();
            LayerContent.MediaEnded += new RoutedEventHandler(LayerContent_MediaEnded);
            // ! INFO Don't use Automatic because passing position doesn't work
            LayerContent.LoadedBehavior = MediaState.Manual;
            // A null path leaves Source unset, so CheckMedia is not run until a source is assigned
            // later.
            if (mediaPath != null) Source = mediaPath;
        }
        public int _layerId
        {
            get { return getLayerId(); }
            set { setLayerId(value); }
        }
        void LayerContent_MediaEnded(object sender, RoutedEventArgs e)
        {
            // Stopping at the end rewinds the media, so the next Play starts from the beginning.
            Stop();
        }

        public MediaLayer() : this ("", null) { }

        public MediaElement LayerContent
        {
            get { return base.LayerContent as MediaElement; }
            set { base.LayerContent = value; }
        }

        public Uri Source
        {
            get { return LayerContent.Source; }
            set { LayerContent.Source = value; CheckMedia(); }
        }

        /// <summary>
        /// Checks if the specified video can be played 
        /// assuming that all media is stored in the same directory as 
        /// the presentaion. 
        /// </summary>
        private void CheckMedia()
        {
            // A layer without a source has no file to look for.
            if (LayerContent.Source == null)
                return;
            // The lookup only happens when the stored path is missing; a file that still exists at
            // its original path is left as it is.
            if (!System.IO.File.Exists(LayerContent.Source.LocalPath))
            {
                // Get filename
                string filename = System.IO.Path.GetFileName(LayerContent.Source.LocalPath);
                // Get directory name
                string directory = System.IO.Path.GetDirectoryName(Presentation.PresentationPath);
                // Combine into new path
                string path = System.IO.Path.Combine(directory, filename);

                // Check if new path exists

                // -- Otherwise, WPF will try to open the file anyway. This video can then fail to play when
                //    the presenter actually wants to be able to play it 
                if (!System.IO.File.Exists(path))
                {
                    // We cannot find the video -- return
                    return;
                }
                // Add new source
                LayerContent.Source = new Uri(path);

                // --- Pause the new media element (to make it show as a preview)
                Pause();

            }
        }

        // --- Define properties
        /// <summary>
        /// Get or set the volume for the media element
        /// If the media doesn't have audio, setting the variable does nothing
        /// </summary>
        public double Volume
        {
            get { return LayerContent.Volume; }
            // Nothing is stored when the media has no audio. Other values are clamped to 0..1, so
            // 1.7 becomes 1.0 and -0.2 becomes 0.0.
            set { if (!LayerContent.HasAudio) return; if (value > 1.0) value = 1.0; if (value < 0.0) value = 0.0; LayerContent.Volume = value; }
        }
        /// <summary>
        /// Play the video.
        /// </summary>
        public void Play() { CheckMedia(); LayerContent.Play(); }
        /// <summary>
        /// Pause the media element
        /// </summary>
        public void Pause() { LayerContent.Pause(); }
        /// <summary>
        /// Stop the media element.
        /// </summary>
        public void Stop() { LayerContent.Stop(); }


        /// <summary>
        /// Get or set whether the media is muted.
        /// </summary>
        public bool IsMuted
        {
            get { return LayerContent.IsMuted; }
            set { LayerContent.IsMuted = value; }
        }

        /// <summary>
        /// The position of the media element
        /// </summary>
        public TimeSpan Position
        {
            get { return LayerContent.Position; }
            // Negative values and values past NaturalDuration both fall back to zero rather than
            // being clamped to the end. CheckMedia runs first so the seek applies to the relocated
            // source.
            set { CheckMedia(); if (value.TotalSeconds < 0) value = new TimeSpan(0); if (value > LayerContent.NaturalDuration) value = new TimeSpan(0); LayerContent.Position = value; }
        }
        protected override void Dispose(bool disposing)
        {
            // Removing the MediaEnded handler stops the element from calling Stop on a disposed
            // layer.
            LayerContent.MediaEnded -= new RoutedEventHandler(LayerContent_MediaEnded);
            base.Dispose(disposing);
        }

    }
}
