/*
 * Drives the presenter's control window. It loads a presentation from a path, shows it with a
 * thumbnail strip, a layer panel and drawing and media tools, and mirrors changes onto an optional
 * SecondaryScreen: slide changes, strokes, layer visibility, layer transforms and media commands.
 * Every mirroring call goes through IsUpdateNecessary or ShowOnSecondaryScreen, which skip the
 * work when there is no secondary screen or the view is frozen. _selectedIndex holds the
 * previously selected slide so that both selection handlers can copy the pen settings from its top
 * layer to the new slide before moving the index. _presentationChanged collects edits so that
 * closing can offer to save them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using PresenterCore;
using System.Windows.Ink;

namespace Presenter
{
    /// <summary>
    /// Interaction logic for PrimaryScreen.xaml
    /// </summary>
    public partial class PrimaryScreen : Window
    {

        /// <summary>
        /// Null when no second display was passed in; every mirroring path then does nothing and
        /// the freeze button is hidden.
        /// </summary>
        private SecondaryScreen _secondaryScreen;

        /// <summary>
        /// Index of the slide that was selected before the current change; the selection handlers
        /// read it before overwriting it.
        /// </summary>
        int _selectedIndex = 0;
        /// <summary>
        /// While true, nothing is sent to the secondary screen; unfreezing resends the current
        /// slide so the audience view catches up.
        /// </summary>
        bool _isFrozen = false;
        /// <summary>
        /// Set only by thumbnail updates and layer visibility changes; OnClosing prompts to save
        /// only when it is true.
        /// </summary>
        bool _presentationChanged = false;

        public PrimaryScreen(string path, SecondaryScreen secondaryScreen)
        {
            InitializeComponent();
            // Handlers are attached before Load is called, so any of these events raised while
            // loading are already handled here.
            presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(presentation_FlickGestureDetected);
            presentation.SlideThumbnailUpdated += new SlideThumbnailUpdatedEventHandler(presentation_SlideThumbnailUpdated);
            presentation.SlideAdded += new EventHandler(presentation_SlideAdded);
            presentation.SelectionChanged += new EventHandler(presentation_SelectionChanged);
            presentation.LayerDualScreenVisibilityChanged += new RoutedEventHandler(presentation_LayerDualScreenVisibilityChanged);
            presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(presentation_LayerDeltaManipulation);
            layerPanel.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(layerPanel_SelectionChanged);
            this.Loaded += new RoutedEventHandler(PrimaryScreen_Loaded);
            // Without a secondary screen, freezing has no meaning, so its button is collapsed and
            // _secondaryScreen stays null.
            if(secondaryScreen == null)
            {
                btnFreeze.Visibility = Visibility.Collapsed;
            }
            else
            {
                _secondaryScreen = secondaryScreen;
            }

            // If Load returns false, the label, layer panel, secondary screen and thumbnail
            // selection are left as they are.
            if (presentation.Load(path))
            {
                // _selectedIndex is still 0 here, so the label shows the pen size of the first
                // slide's top layer.
                lblPenSize.Content = FindTopLayer(presentation[_selectedIndex]).StylusSize + " px";
                RefreshLayerPanel();
                ShowOnSecondaryScreen(presentation.SelectedSlide);
                thumbnailStrip.SelectedItem = thumbnailStrip[0];
            }

            
            
        }

        /// <summary>
        /// The added slide is taken to be the last one in Slides. It gets a new ink layer with a
        /// fresh Guid whose stroke events are forwarded to the secondary screen, and a thumbnail
        /// keyed by its SlideId.
        /// </summary>
        void presentation_SlideAdded(object sender, EventArgs e)
        {
            Slide newSlide = presentation.Slides[presentation.Slides.Count - 1];
            InkLayer newLayer = (InkLayer)newSlide.AddInkLayer("PresentationCanvas", Guid.NewGuid());
            newLayer.LayerContent.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
            newLayer.LayerContent.StrokeErasing += new InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);
            thumbnailStrip.AddThumbnail(newSlide.SlideId, newSlide.Thumbnail);
        }

        void presentation_LayerDualScreenVisibilityChanged(object sender, RoutedEventArgs e)
        {
            // The selected layer of the selected slide is the one mirrored, and the presentation
            // counts as changed even when frozen or single-screen.
            if (IsUpdateNecessary()) _secondaryScreen.SetVisibility(presentation.SelectedSlide.SelectedLayer.LayerUid, presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView);
            _presentationChanged = true;
        }
        void PrimaryScreen_Loaded(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// Single gate for mirroring: false when there is no secondary screen or while frozen, true
        /// otherwise.
        /// </summary>
        bool IsUpdateNecessary()
        {
            if(_secondaryScreen == null)
                return false;
            if(_isFrozen)
                return false;
            return true;
            
        }

        void presentation_LayerDeltaManipulation(object sender, System.Windows.Input.ManipulationDeltaEventArgs e)
        {
            // The layer's whole current RenderTransform is sent on each delta, not the delta
            // itself, so the secondary screen just replaces its transform.
            if (IsUpdateNecessary()) _secondaryScreen.SetTransformation(presentation.SelectedSlide.SelectedLayer.LayerUid, presentation.SelectedSlide.SelectedLayer.LayerContent.RenderTransform);
        }

        void layerPanel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The presentation's selected layer follows the panel, and the tool area is switched
            // to match the layer's type.
            presentation.SelectedSlide.SelectedLayer = layerPanel.SelectedItem.Layer;
            if(layerPanel.SelectedItem.Layer.LayerType == LayerType.Drawing)
            {
                // The pen settings of the slide's top layer are copied onto the chosen drawing
                // layer so the pen does not change when switching layers; when the chosen layer is
                // the top layer, it copies onto itself.
                CopyInkSettings(FindTopLayer(presentation.SelectedSlide), layerPanel.SelectedItem.Layer as InkLayer);
                if (!grDrawing.IsVisible)
                {
                    grDrawing.Visibility = System.Windows.Visibility.Visible;
                    grMedia.Visibility = System.Windows.Visibility.Collapsed;
                    // With one tool grid shown, the panel takes one row; when neither is shown it
                    // spans two rows to use the free space.
                    Grid.SetRowSpan(layerPanel, 1);
                }
            }
            else if(layerPanel.SelectedItem.Layer.LayerType == LayerType.Media)
            {
                if(!grMedia.IsVisible)
                {
                    grMedia.Visibility = System.Windows.Visibility.Visible;
                    grDrawing.Visibility = System.Windows.Visibility.Collapsed;
                    Grid.SetRowSpan(layerPanel, 1);
                }

            }
            else
            {
                // Any layer type other than Drawing or Media hides both tool grids.
                grDrawing.Visibility = System.Windows.Visibility.Collapsed;
                grMedia.Visibility = System.Windows.Visibility.Collapsed;
                Grid.SetRowSpan(layerPanel, 2);
            }
            
            
        }




        void LayerContent_StrokeErasing(object sender, InkCanvasStrokeErasingEventArgs e)
        {
            // The erased stroke is sent under the uid of the layer selected in the panel, not the
            // layer that raised the event.
            if (IsUpdateNecessary()) _secondaryScreen.RemoveStrokes(layerPanel.SelectedItem.Layer.LayerUid, e.Stroke);
        }

        void LayerContent_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            // The new stroke is mirrored under the panel's selected layer uid.
            if (IsUpdateNecessary()) _secondaryScreen.AddStrokes(layerPanel.SelectedItem.Layer.LayerUid, e.Stroke);
        }

        /// <summary>
        /// Does nothing without a secondary screen; while frozen the secondary screen keeps showing
        /// the slide it had.
        /// </summary>
        private void ShowOnSecondaryScreen(Slide slide)
        {
            if(_secondaryScreen == null)
                return;
            if(!_isFrozen)
                _secondaryScreen.ShowSlide(slide);
        }

        void presentation_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the thumbnail strip in step when the slide changes from the presentation side,
            // for example by a flick gesture or keyboard navigation.
            thumbnailStrip.SelectedItem = thumbnailStrip.FindById(presentation.SelectedSlide.SlideId);
            // Order matters: the copy reads the old slide at _selectedIndex, and only then is the
            // index moved. Going from index 2 to index 3, the top layer of slide 2 passes its pen
            // to the top layer of slide 3, then _selectedIndex becomes 3.
            CopyInkSettings(FindTopLayer(presentation.Slides[_selectedIndex]), FindTopLayer(presentation.SelectedSlide));
            _selectedIndex = presentation.Slides.IndexOf(presentation.SelectedSlide);
            ShowOnSecondaryScreen(presentation.SelectedSlide);
            // The layer panel is rebuilt for the new slide after the secondary screen is updated.
            RefreshLayerPanel();
        }

        /// <summary>
        /// Rebuilds the layer panel from the selected slide, sorted by ZIndex, and then selects a
        /// layer.
        /// </summary>
        void RefreshLayerPanel()
        {
            layerPanel.Clear();
            List<Layer> orderedLayers = new List<Layer>(presentation.SelectedSlide.Layers.Count);
            foreach (Layer layer in presentation.SelectedSlide.Layers)
            {
                try
                {
                    // Each layer is inserted before the first one with a higher ZIndex. Without
                    // one the index is -1, which throws, and it is appended. For example, ZIndexes 2, 0, 1
                    // give [L2], then [L0, L2], then [L0, L1, L2].
                    orderedLayers.Insert(orderedLayers.FindIndex(l => l.ZIndex > layer.ZIndex), layer);
                }
                catch (ArgumentOutOfRangeException)
                {
                    orderedLayers.Add(layer);
                }
            }
            // Each panel item is told whether a second display exists.
            bool hasSecondaryScreen = _secondaryScreen != null;

            // Walks the sorted list backwards, so items are added from the highest ZIndex down.
            // ZIndexes 0, 1 and 2 are added as L2, L1, L0.
            for (int i = orderedLayers.Count; i > 0; i--)
            {
                layerPanel.AddLayer(orderedLayers[i - 1], hasSecondaryScreen);
            }
            // The slide's first layer in its own collection order becomes the selected layer.
            presentation.SelectedSlide.SelectedLayer = presentation.SelectedSlide.Layers[0] as Layer;
            // The panel's last child holds the layer with the lowest ZIndex, the first entry of
            // orderedLayers.
            layerPanel.SelectedItem = layerPanel.Children[layerPanel.Children.Count - 1] as LayerPanelItem;
        }

        /// <summary>
        /// Copies the six pen properties (highlighter flag, size, tip, color, editing mode,
        /// opacity) so the pen carries over between layers and slides.
        /// </summary>
        void CopyInkSettings(InkLayer from, InkLayer to)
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
            // Updates for slides no longer in Slides are ignored; otherwise the matching thumbnail
            // is refreshed and the presentation counts as changed.
            if (!presentation.Slides.Exist(e.SlideId))
                return;
            thumbnailStrip.FindById(e.SlideId).ThumbnailImage = presentation.Slides[e.SlideId].Thumbnail;
            _presentationChanged = true;
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            App.Current.Shutdown();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            // The presentation's Width and Height are set to its measured size on every resize,
            // before the base handler runs.
            presentation.Width = presentation.ActualWidth;
            presentation.Height = presentation.ActualHeight;
            base.OnRenderSizeChanged(sizeInfo);
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Separate from PrimaryScreen_Loaded, which maximizes the window; this one hands the
            // window to the presentation as its owner.
            presentation.OwnerWindow = this;
        }

        void presentation_FlickGestureDetected(object sender, FlickGestureEventArgs e)
        {
            // A downward flick advances and a rightward flick goes back; any other direction is
            // ignored.
            if(e.FlickDirection == FlickDirection.Down)
            {
                presentation.NextSlide();
            }
            else if(e.FlickDirection == FlickDirection.Right)
            {
                presentation.PreviousSlide();
            }
        }

        private void btnFitToScreen_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between Uniform and Fill; any other Stretch value is set to Uniform.
            if(slideViewbox.Stretch==System.Windows.Media.Stretch.Uniform)
            {
                slideViewbox.Stretch = System.Windows.Media.Stretch.Fill;
            }
            else
            {
                slideViewbox.Stretch = System.Windows.Media.Stretch.Uniform;
            }
        }
        private void thumbnailStrip_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The strip's selected ID chooses the slide, then the same pen copy, index move,
            // mirroring and panel rebuild follow as in presentation_SelectionChanged.
            presentation.SelectSlide(thumbnailStrip.SelectedItem.ID);
            // Same order as in presentation_SelectionChanged: copy the pen from the old slide at
            // _selectedIndex first, then move _selectedIndex to the new slide.
            CopyInkSettings(FindTopLayer(presentation.Slides[_selectedIndex]), FindTopLayer(presentation.SelectedSlide));
            _selectedIndex = presentation.Slides.IndexOf(presentation.SelectedSlide);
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

        /// <summary>
        /// Both navigation helpers only call the presentation; the selection event it raises does
        /// the rest of the updating.
        /// </summary>
        void GoToNextSlide()
        {
            presentation.NextSlide();
        }

        void GoToPreviousSlide()
        {
            presentation.PreviousSlide();
        }

        private void btnStretch_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same toggle as btnFitToScreen_Click, reached by mouse instead of click.
            if (slideViewbox.Stretch == System.Windows.Media.Stretch.Uniform)
            {
                slideViewbox.Stretch = System.Windows.Media.Stretch.Fill;
            }
            else
            {
                slideViewbox.Stretch = System.Windows.Media.Stretch.Uniform;
            }
        }

        /// <summary>
        /// Shuts the application down, as the exit button and the Escape key do.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            App.Current.Shutdown();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Right arrow and Space go forward, Left arrow and Backspace go back, and Escape shuts
            // the application down; other keys are left alone.
            if(e.Key == Key.Right || e.Key == Key.Space)
            {
                GoToNextSlide();
            }
            else if(e.Key == Key.Left || e.Key == Key.Back)
            {
                GoToPreviousSlide();
            }
            else if(e.Key == Key.Escape)
            {
                App.Current.Shutdown();
            }
        }


        private void btnWhite_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each color button acts only when the panel's selected layer is a drawing layer; for
            // other layers the click does nothing.
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.White;
        }

        private void btnBlack_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.Black;
        }

        private void btnYellow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.Yellow;
        }

        private void btnGreen_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.Green;
        }

        private void btnBlue_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.Blue;
        }

        private void btnRed_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).InkColor = Colors.Red;
        }

        /// <summary>
        /// Returns the last entry of the slide's Layers, looked up through the presentation's
        /// indexer at the slide's position. The as-cast yields null when that layer is not an
        /// InkLayer.
        /// </summary>
        public InkLayer FindTopLayer(Slide slide)
        {
            return presentation[presentation.Slides.IndexOf(slide)].Layers[slide.Layers.Count - 1] as InkLayer;
        }

        private void btnSizeDown_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            // The size never goes below 1: at 1 px the click does nothing and the label keeps its
            // text.
            if(layer.StylusSize > 1)
            {
                layer.StylusSize -= 1;
                lblPenSize.Content = layer.StylusSize + " px";
            }
        }

        private void btnSizeUp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            (layerPanel.SelectedItem.Layer as InkLayer).StylusSize += 1;
            // The label is refreshed after every change so it shows the current size.
            lblPenSize.Content = (layerPanel.SelectedItem.Layer as InkLayer).StylusSize + " px";
        }

        private void btnPen_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Unchecks the other two tool toggles, then sets plain ink: Ink mode, no highlighter
            // and full opacity.
            if (layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            btnEraseByStroke.IsChecked = false;
            btnHighlighter.IsChecked = false;
            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            layer.EditingMode = InkCanvasEditingMode.Ink;
            layer.IsHighlighter = false;
            layer.StylusOpacity = 1;
        }

        private void btnEraseByStroke_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            btnPen.IsChecked = false;
            btnHighlighter.IsChecked = false;
            (layerPanel.SelectedItem.Layer as InkLayer).EditingMode = InkCanvasEditingMode.EraseByStroke;
        }

        private void btnHighlighter_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(layerPanel.SelectedItem.Layer.LayerType != LayerType.Drawing) return;
            btnPen.IsChecked = false;
            btnEraseByStroke.IsChecked = false;
            InkLayer layer = layerPanel.SelectedItem.Layer as InkLayer;
            layer.EditingMode = InkCanvasEditingMode.Ink;
            layer.IsHighlighter = true;
            // The highlighter draws ink at half opacity, while the pen uses full opacity. Both
            // switch the layer back to Ink mode.
            layer.StylusOpacity = 0.5;
        }

        private void btnFreeze_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each click flips the freeze state; only unfreezing pushes the current slide, and
            // freezing leaves the secondary screen on what it last showed.
            _isFrozen = !_isFrozen;
            if(!_isFrozen)
            {
                ShowOnSecondaryScreen(presentation.SelectedSlide);
            }
        }

        private void btnShowLayers_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles the layer panel between Collapsed and Visible; Hidden is treated as visible
            // and becomes Collapsed.
            if(layerPanel.Visibility == System.Windows.Visibility.Collapsed)
            {
                layerPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                layerPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void btnNetworkSettings_MouseDown(object sender, MouseButtonEventArgs e)
        {
            networkSettings settings = new networkSettings();
            settings.Owner = this;
            // The settings dialog is modal and owned by this window, so it stays above it until
            // closed.
            settings.ShowDialog();
        }

        private void slideViewbox_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Without changes the window closes without asking; answering No closes without
            // saving.
            if (_presentationChanged)
            {
                MessageBoxResult result = MessageBox.Show("Do you want to save your changes to presentation", "Presentation changed", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // args[1] is the path given on the command line. For "talk.xps" the
                    // presentation is written to "talk.tpr" in the same folder.
                    string[] args = Environment.GetCommandLineArgs();
                    // An opened .xps keeps its content: the .tpr goes beside it under its name.
                    presentation.SaveAsTpr(System.IO.Path.ChangeExtension(args[1], ".tpr"),null,null);
                }
            }
            base.OnClosing(e);
        }


        private void btnPlayMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each media command is sent to the secondary screen first and then applied locally;
            // it does nothing unless the selected layer is a media layer.
            if(presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                
                if (IsUpdateNecessary()) _secondaryScreen.PlayMedia(presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Play();
            }
        }

        private void btnPauseMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Pause follows the same order as play: mirror first, then pause the local layer.
            if(presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                if (IsUpdateNecessary()) _secondaryScreen.PauseMedia(presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Pause();
            }
        }

        private void btnStopMedia_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Stop also mirrors first and then stops the local media layer.
            if(presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                if (IsUpdateNecessary()) _secondaryScreen.StopMedia(presentation.SelectedSlide.SelectedLayer.LayerUid);
                (presentation.SelectedSlide.SelectedLayer as MediaLayer).Stop();
            }
        }

        private void presentation_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each mouse press on the slide area shows or hides the control grid; Hidden is
            // treated as visible and becomes Collapsed.
            if(grControls.Visibility == System.Windows.Visibility.Collapsed)
            {
                grControls.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                grControls.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void presentation_TouchDown(object sender, TouchEventArgs e)
        {
            
        }
    }
}
