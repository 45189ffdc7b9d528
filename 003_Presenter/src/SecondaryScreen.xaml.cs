/*
 * A maximized window that mirrors a slide on another screen. ShowSlide builds a copy of the given
 * slide from cloned layers, collapses those not marked for dual view, and puts the copy in the
 * viewbox. The other methods look up layers in that copy by uid and pass ink, visibility,
 * transform and media commands on to them. Layers keep their source uids, so a caller can use one
 * uid for a layer on both screens.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using PresenterCore;
namespace Presenter
{
    /// <summary>
    /// Interaction logic for SecondaryScreen.xaml
    /// </summary>
    public partial class SecondaryScreen : Window
    {
        /// <summary>
        /// The copy built by ShowSlide; every command method looks up layers here, never in the
        /// caller's slide.
        /// </summary>
        Slide _shownSlide;
        public SecondaryScreen()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(SecondaryScreen_Loaded);
        }

        void SecondaryScreen_Loaded(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// Must run before any other method here, since they all use _shownSlide, which stays
        /// null until then.
        /// </summary>
        public void ShowSlide(Slide slide)
        {
            // load the slide into the viewbox
            Slide slideCopy = new Slide(slide.SlideId,slide.PresentationHashId);
            // The copies below include the source's background; the new slide's own one goes,
            // so that uid 0 finds the copy.
            slideCopy.Layers.Clear();
            
            foreach (Layer l in slide.Layers)
            {
                Layer lo = l.Clone();
                // Hidden layers are collapsed rather than left out, so commands sent later to
                // their uid still find them.
                if (lo.IsVisibleInDualView == false)
                    lo.Visibility = System.Windows.Visibility.Collapsed;
                
                // The uid is set after AddLayer so that the clone ends up with the source layer's
                // uid, whatever AddLayer or Clone assigned.
                slideCopy.AddLayer(lo);
                (slideCopy.Layers[slideCopy.Layers.Count - 1] as Layer).LayerUid = l.LayerUid;
            }

            slideCopy.Background = slide.Background;
            slideCopy.Width = slide.Width;
            slideCopy.Height = slide.Height;
            slideViewbox.Child = slideCopy;
            _shownSlide = slideCopy;
        }

        /// <summary>
        /// The "as" cast gives null for a layer that is not an InkLayer, and the member access then
        /// throws a NullReferenceException.
        /// </summary>
        public void AddStrokes(int uid, Stroke stroke)
        {
            
            (_shownSlide.Layers.Find(uid) as InkLayer).LayerContent.Strokes.Add(stroke);
        }
        public void RemoveStrokes(int uid, Stroke stroke)
        {
            (_shownSlide.Layers.Find(uid) as InkLayer).LayerContent.Strokes.Remove(stroke);
        }

        public void SetVisibility(int uid, bool value)
        {
            _shownSlide.Layers.Find(uid).IsVisible = value;
        }

        /// <summary>
        /// This replaces the content's RenderTransform, so an earlier transform is dropped rather
        /// than combined.
        /// </summary>
        public void SetTransformation(int uid, Transform transform)
        {            
            _shownSlide.Layers.Find(uid).LayerContent.RenderTransform = transform;
        }

        /// <summary>
        /// Media on this screen is muted before every play, whatever the layer's earlier setting.
        /// </summary>
        public void PlayMedia(int uid)
        {
            (_shownSlide.Layers.Find(uid) as MediaLayer).IsMuted = true;

            (_shownSlide.Layers.Find(uid) as MediaLayer).Play();            
        }

        public void StopMedia(int uid)
        {
            (_shownSlide.Layers.Find(uid) as MediaLayer).Stop();
        }

        public void PauseMedia(int uid)
        {
            (_shownSlide.Layers.Find(uid) as MediaLayer).Pause();
        }

    }
}
