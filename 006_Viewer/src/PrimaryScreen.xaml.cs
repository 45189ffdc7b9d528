/*
 * Main presenter window: it loads a presentation from a path, gives each slide an extra ink layer,
 * fills the thumbnail strip and mirrors the current slide to an optional SecondaryScreen. Slide
 * changes reach presentation_SelectionChanged or thumbnailStrip_SelectionChanged. These carry the
 * pen settings over to the new slide's top layer, update _selectedIndex and rebuild the
 * LayerPanel. The layer chosen in that panel decides which tool grid shows and is the target of
 * the color, size and tool buttons. Mirroring goes through IsUpdateNecessary or
 * ShowOnSecondaryScreen, so nothing is sent while frozen or without a second screen, and
 * _presentationChanged decides whether closing offers to save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Ink;
using System.Windows.Threading;
using PresenterCore;
using Presenter;



namespace Viewer
{
    /// <summary>
    /// Interaction logic for PrimaryScreen.xaml
    /// </summary>
    public partial class PrimaryScreen : Window
    {
        /// <summary>
        /// Position in presentation.Slides of the slide shown before the current change. The
        /// selection handlers read it as the source of pen settings and only then update it.
        /// </summary>
        Int32 _selectedIndex = 0;
        /// <summary>
        /// Toggled by btnFreeze. While it is true, nothing is sent to the secondary screen.
        /// </summary>
        bool _isFrozen;
        private SecondaryScreen _secondaryScreen;
        /// <summary>
        /// Set by layer visibility changes and thumbnail updates. OnClosing asks to save only when
        /// it is true.
        /// </summary>
        private bool _presentationChanged;

        public PrimaryScreen(String path, SecondaryScreen secondaryScreen)
        {
            InitializeComponent();
            // The buttons get their captions here (the layout sets none); a RoundedButton without
            // one has no size to show or click.
            btnPlayMedia.Content = "Play";
            btnPauseMedia.Content = "Pause";
            btnStopMedia.Content = "Stop";
            btnPen.Content = "Pen";
            btnHighlighter.Content = "Highlighter";
            btnEraseByStroke.Content = "Eraser";
            btnSizeDown.Content = "-";
            btnSizeUp.Content = "+";
            btnShowLayers.Content = "Layers";
            btnStretch.Content = "Stretch";
            btnFreeze.Content = "Freeze";
            this.Loaded += new RoutedEventHandler(PrimaryScreen_Loaded);
            _secondaryScreen = secondaryScreen;

            // When Load returns false, the window shows no slides and none of the handlers below
            // are attached.
            if (this.presentation.Load(path))
            {
                foreach (var slide in this.presentation.Slides)
                {
                    // Every slide gets a new ink layer whose stroke events feed the secondary
                    // screen. The cast expects AddInkLayer to return an InkLayer.
                    PresenterCore.InkLayer pen = slide.AddInkLayer("PresentationCanvas") as PresenterCore.InkLayer;
                    pen.LayerContent.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
                    pen.LayerContent.StrokeErasing += new InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);
                    this.thumbnailStrip.AddThumbnail(slide.SlideId, slide.Thumbnail);                    
                }

                // Needs at least one slide, and the first thumbnail starts selected.
                this.thumbnailStrip.SelectedItem = this.thumbnailStrip[0];

                this.presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(presentation_FlickGestureDetected);
                this.presentation.SlideThumbnailUpdated += new SlideThumbnailUpdatedEventHandler(presentation_SlideThumbnailUpdated);
                this.presentation.SelectionChanged += new EventHandler(presentation_SelectionChanged);
                this.presentation.LayerDualScreenVisibilityChanged += new RoutedEventHandler(presentation_LayerDualScreenVisibilityChanged);
                this.presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(presentation_LayerDeltaManipulation);
                this.layerPanel.SelectionChanged += new SelectionChangedEventHandler(layerPanel_SelectionChanged);

                // The pen size label starts from the top layer of slide 0, since _selectedIndex is
                // still 0 here.
                lblPenSize.Content = FindTopLayer(presentation[_selectedIndex]).StylusSize + " px";
                RefreshLayerPanel();
                ShowOnSecondaryScreen(this.presentation.SelectedSlide);
            }
        }


        void presentation_LayerDualScreenVisibilityChanged(object sender, RoutedEventArgs e)
        {
            if (IsUpdateNecessary())
            {
                // Sends the selected layer's UID and its new visibility. The flag below is set
                // even when nothing is sent, so closing still offers to save.
                _secondaryScreen.SetVisibility(this.presentation.SelectedSlide.SelectedLayer.LayerUid,
                                                this.presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView);
            }
            _presentationChanged = true;
        }

        private void PrimaryScreen_Loaded(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Maximized;
        }


        /// <summary>
        /// Shared guard for every per-layer message to the secondary screen: false without a second
        /// screen or while frozen.
        /// </summary>
        private bool IsUpdateNecessary()
        {
            if (_secondaryScreen == null) return false;
            if (_isFrozen) return false;
            return true;
        }


        void presentation_LayerDeltaManipulation(object sender, ManipulationDeltaEventArgs e)
        {
            if (IsUpdateNecessary())
            {
                // Passes the selected layer's RenderTransform, keyed by LayerUid, on every
                // manipulation delta.
                _secondaryScreen.SetTransformation(this.presentation.SelectedSlide.SelectedLayer.LayerUid, this.presentation.SelectedSlide.SelectedLayer.LayerContent.RenderTransform);
            }
        }

        void layerPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the slide's SelectedLayer in step with the panel row, which the media buttons
            // and the mirroring handlers read.
            this.presentation.SelectedSlide.SelectedLayer = layerPanel.SelectedItem.Layer;

            if (layerPanel.SelectedItem.Layer.LayerType == LayerType.Pen)
            {
                // Carries the top ink layer's pen settings into the chosen pen layer, so color,
                // size and mode persist across layers. When the chosen layer is the top layer, it
                // copies onto itself.
                this.CopyInkSettings(this.FindTopLayer(this.presentation.SelectedSlide), (layerPanel.SelectedItem.Layer as InkLayer));
                if (!grDrawing.IsVisible)
                {
                    grDrawing.Visibility = Visibility.Visible;
                    grMedia.Visibility = Visibility.Collapsed;
                    // A row span of 1 leaves the second row for the tool grid. The last branch
                    // uses 2 so the layer panel fills both rows when neither grid shows.
                    Grid.SetRowSpan(layerPanel, 1);
                }
            }
            else if (layerPanel.SelectedItem.Layer.LayerType == LayerType.Media)
            {
                if (!grMedia.IsVisible)
                {
                    grMedia.Visibility = Visibility.Visible;
                    grDrawing.Visibility = Visibility.Collapsed;
                    Grid.SetRowSpan(layerPanel, 1);
                }
            }
            else
            {
                // Layers that are neither pen nor media show no tool grid.
                grDrawing.Visibility = Visibility.Collapsed;
                grMedia.Visibility = Visibility.Collapsed;
                Grid.SetRowSpan(layerPanel, 2);
            }
        }

        void LayerContent_StrokeErasing(object sender, InkCanvasStrokeErasingEventArgs e)
        {
            // The target on the secondary screen is the layer selected in the panel, not the
            // sender; the same holds for collected strokes below.
            if (IsUpdateNecessary())
                _secondaryScreen.RemoveStrokes(this.layerPanel.SelectedItem.Layer.LayerUid, e.Stroke);
        }

        void LayerContent_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            if (IsUpdateNecessary())
                _secondaryScreen.AddStrokes(this.layerPanel.SelectedItem.Layer.LayerUid, e.Stroke);
        }

        void ShowOnSecondaryScreen(Slide slide)
        {
            if (this._secondaryScreen == null)
                return;

            if (!this._isFrozen)
                this._secondaryScreen.ShowSlide(slide);
        }

        void presentation_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the strip highlighting the slide the presentation moved to.
            this.thumbnailStrip.SelectedItem = this.thumbnailStrip.FindById(presentation.SelectedSlide.SlideId);

            // _selectedIndex still points at the previous slide here, so its top layer's settings
            // flow to the new slide's top layer. Updating the index first would copy the new slide
            // onto itself. Example: moving from slide 2 to slide 3 copies slide 2's pen color and
            // size to slide 3, then sets _selectedIndex to 3.
            this.CopyInkSettings(this.FindTopLayer(this.presentation.Slides[_selectedIndex]), this.FindTopLayer(this.presentation.SelectedSlide));

            _selectedIndex = this.presentation.Slides.IndexOf(this.presentation.SelectedSlide);
            ShowOnSecondaryScreen(presentation.SelectedSlide);
            RefreshLayerPanel();
        }

        private void RefreshLayerPanel()
        {
            // The panel is rebuilt from scratch on every slide change.
            layerPanel.Clear();
            List<Layer> layers = new List<Layer>(presentation.SelectedSlide.Layers.Count);
            foreach (Layer layer in presentation.SelectedSlide.Layers)
            {
                // Orders the layers by ZIndex: each goes before the first one with a higher
                // ZIndex. Without one the index is -1, Insert throws, and the layer is then
                // appended. Example: ZIndex 2, 0, 1 in that order
                // gives [2], then [0, 2], then [0, 1, 2].
                try { layers.Insert(layers.FindIndex(l => l.ZIndex > layer.ZIndex), layer); }
                catch (ArgumentOutOfRangeException) { layers.Add(layer); }
            }
            {
                // Adds rows from the highest ZIndex down, so the top-most layer is the first row
                // and the lowest is the last. Example: sorted [0, 1, 2] gives rows 2, 1, 0.
                for (int i = layers.Count; i > 0; i--)
                {
                    layerPanel.AddLayer(layers[i - 1]);
                }

                // Layers[0] and the last row must exist, so a slide with no layers throws here.
                // Selecting the last row raises SelectionChanged, and layerPanel_SelectionChanged
                // then sets SelectedLayer to that row's layer.
                this.presentation.SelectedSlide.SelectedLayer = this.presentation.SelectedSlide.Layers[0] as Layer;
                layerPanel.SelectedItem = layerPanel.Children[layerPanel.Children.Count - 1] as LayerPanelItem;
            }
        }

        /// <summary>
        /// Copies six pen properties. Both arguments must be non-null, and FindTopLayer yields null
        /// when a slide's last layer is not an InkLayer.
        /// </summary>
        private void CopyInkSettings(InkLayer from, InkLayer to)
        {
            to.IsHighlighter = from.IsHighlighter;
            to.StylusSize = from.StylusSize;
            to.StylusTip = from.StylusTip;
            to.InkColor = from.InkColor;
            to.EditingMode = from.EditingMode;
            to.StylusOpacity = from.StylusOpacity;
        }

        void presentation_SlideThumbnailUpdated(object sender, ThumbnailUpdatedEventArgs e)
        {
            // e.SlideId both finds the thumbnail and indexes Slides, so slide IDs must equal their
            // positions.
            this.thumbnailStrip.FindById(e.SlideId).ThumbnailImage = 
                this.presentation.Slides[e.SlideId].Thumbnail;
            _presentationChanged = true;
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Pins presentation to its current rendered size on every window resize. The Viewbox then
        /// scales it.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            presentation.Width = presentation.ActualWidth;
            presentation.Height = presentation.ActualHeight;
            base.OnRenderSizeChanged(sizeInfo);

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Gives the presentation control its owning window once the window has loaded.
            presentation.OwnerWindow = this;
        }

        void presentation_FlickGestureDetected(object sender, FlickGestureEventArgs e)
        {
            // A right flick advances and a left flick goes back; other directions do nothing.
            if (e.FlickDirection == FlickDirection.Right)
                presentation.NextSlide();
            if (e.FlickDirection == FlickDirection.Left)
                presentation.PreviousSlide();
        }

        void btnFitToScreen_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between Uniform and Fill. Any other Stretch value switches to Uniform.
            if (slideViewbox.Stretch == Stretch.Uniform)
            {
                slideViewbox.Stretch = Stretch.Fill;
            }
            else
            {
                slideViewbox.Stretch = Stretch.Uniform;
            }
        }

        void thumbnailStrip_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selects by the thumbnail's ID, then follows the same order as
            // presentation_SelectionChanged: copy settings from the old index, update the index,
            // mirror, rebuild the panel.
            presentation.SelectSlide(this.thumbnailStrip.SelectedItem.ID);

            this.CopyInkSettings(this.FindTopLayer(this.presentation.Slides[_selectedIndex]), this.FindTopLayer(this.presentation.SelectedSlide));
            _selectedIndex = this.presentation.Slides.IndexOf(this.presentation.SelectedSlide);
            ShowOnSecondaryScreen(presentation.SelectedSlide);

            RefreshLayerPanel();
        }

        private void imgNext_MouseDown(object sender, MouseButtonEventArgs e)
        {
            GoToNextSlide();
        }

        private void imgPrev_MouseDown(object sender, MouseButtonEventArgs e)
        {
            GoToPreviousSlide();
        }

        private void GoToNextSlide()
        {
            presentation.NextSlide();
        }

        private void GoToPreviousSlide()
        {
            presentation.PreviousSlide();
        }

        private void btnStretch_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same toggle as btnFitToScreen_Click.
            if (slideViewbox.Stretch == Stretch.Uniform)
            {
                slideViewbox.Stretch = Stretch.Fill;

            }
            else
            {
                slideViewbox.Stretch = Stretch.Uniform;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Right or Space go forward, Left or Backspace go back, and Escape shuts down the
            // application. Other keys do nothing here.
            if (e.Key == Key.Right || e.Key == Key.Space)
                GoToNextSlide();
            else if (e.Key == Key.Left || e.Key == Key.Back)
                GoToPreviousSlide();
            else if (e.Key == Key.Escape)
                Application.Current.Shutdown();
        }

        private void btnWhite_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each color button applies only when the selected row is a pen layer; otherwise the
            // press is ignored.
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.White;
        }

        private void btnBlack_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.Black;
        }

        private void btnYellow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.Yellow;
        }

        private void btnGreen_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.Green;
        }

        private void btnBlue_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.Blue;
        }

        private void btnRed_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = System.Windows.Media.Colors.Red;
        }

        /// <summary>
        /// Returns the last entry of the slide's Layers cast to InkLayer, or null if it is of
        /// another type. The slide must belong to presentation.Slides.
        /// </summary>
        public InkLayer FindTopLayer(Slide slide)
        {
            return presentation[presentation.Slides.IndexOf(slide)].Layers[slide.Layers.Count - 1] as InkLayer;
        }



        private void btnSizeDown_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            // Keeps the size at 1 or more: from 2 it drops to 1, and at 1 nothing changes and the
            // label keeps its text. btnSizeUp has no upper bound.
            if (layer.StylusSize > 1)
            {
                layer.StylusSize -= 1;
                lblPenSize.Content = layer.StylusSize + " px";
            }
        }

        private void btnSizeUp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;
            (layerPanel.SelectedItem.Layer as InkLayer).StylusSize += 1;
            lblPenSize.Content = (layerPanel.SelectedItem.Layer as InkLayer).StylusSize + " px";
        }

        private void btnPen_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;

            // The three tool buttons act as a group, each unchecking the other two by hand.
            btnEraseByStroke.IsChecked = false;
            btnHighlighter.IsChecked = false;

            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            layer.EditingMode = InkCanvasEditingMode.Ink;
            layer.IsHighlighter = false;
            // Full opacity undoes the highlighter's 0.5.
            layer.StylusOpacity = 1d;
        }

        private void btnEraseByStroke_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;

            btnPen.IsChecked = false;
            btnHighlighter.IsChecked = false;

            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            // Only the editing mode changes, so the highlighter flag and opacity stay as they
            // were.
            layer.EditingMode = InkCanvasEditingMode.EraseByStroke;
        }

        private void btnHighlighter_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Pen) return;

            btnPen.IsChecked = false;
            btnEraseByStroke.IsChecked = false;

            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            layer.EditingMode = InkCanvasEditingMode.Ink;
            layer.IsHighlighter = true;
            // The highlighter draws in Ink mode with an opacity of 0.5, and btnPen sets the
            // opacity back to 1. The eraser leaves both settings unchanged.
            layer.StylusOpacity = 0.5;
        }

        private void btnFreeze_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Unfreezing re-sends the current slide, so the second screen catches up on slide
            // changes made while frozen.
            _isFrozen = !this._isFrozen;
            if (!_isFrozen)
                this.ShowOnSecondaryScreen(this.presentation.SelectedSlide);
        }

        private void btnShowLayers_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any state other than Collapsed, including Hidden, becomes Collapsed.
            if (layerPanel.Visibility == Visibility.Collapsed)
                layerPanel.Visibility = Visibility.Visible;
            else
                layerPanel.Visibility = Visibility.Collapsed;
        }

        private void slideViewbox_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        override protected void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Asks only after a layer's visibility or a thumbnail changed. Answering No closes
            // without saving.
            if (_presentationChanged)
            {
                MessageBoxResult result = MessageBox.Show("Do you want to save your changes to presentation", "Presentation changed", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // The save path is derived from the first command-line argument, which must be
                    // present.
                    String[] argv = Environment.GetCommandLineArgs();
                    // An opened .xps or .pdf keeps its content: the .tpr goes beside it under its name.
                    presentation.SaveAsTpr(System.IO.Path.ChangeExtension(argv[1], ".tpr"));
                }
            }
            base.OnClosing(e);
        }

        private void btnPlayMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Media buttons act on the slide's SelectedLayer, not on the panel row. The secondary
            // screen is told first, then the local layer plays.
            if (presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                if (IsUpdateNecessary())
                    _secondaryScreen.PlayMedia(this.presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Play();
            }
        }

        private void btnPauseMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same order as Play: mirror first, then pause the local layer.
            if (presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                if (IsUpdateNecessary())
                    _secondaryScreen.PauseMedia(this.presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Pause();
            }
        }

        private void btnStopMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same order as Play: mirror first, then stop the local layer.
            if (presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                if (IsUpdateNecessary())
                    _secondaryScreen.StopMedia(this.presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Stop();
            }
        }
    }
}
