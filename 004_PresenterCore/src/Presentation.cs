using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Xml;

namespace PresenterCore
{
    /// <summary>
    /// The element that holds the slides of one presentation and shows the selected one. Only the
    /// selected slide is a child of the presentation, so routed events raised inside the other
    /// slides do not reach it; whoever changes a slide that is not shown raises the thumbnail
    /// event on the presentation itself (see XPSLoader).
    /// </summary>
    public partial class Presentation : Grid
    {
        #region Routed events

        /// <summary>
        /// Raised by the loaders with the progress of a load, 0 to 100.
        /// </summary>
        public static readonly RoutedEvent ProgressChangedEvent = EventManager.RegisterRoutedEvent(
            "ProgressChanged", RoutingStrategy.Bubble, typeof(LoadProgressChangedEventHandler), typeof(Presentation));

        /// <summary>
        /// Raised when the thumbnail of the slide with the given SlideId has changed.
        /// </summary>
        public static readonly RoutedEvent SlideThumbnailUpdatedEvent = EventManager.RegisterRoutedEvent(
            "SlideThumbnailUpdated", RoutingStrategy.Bubble, typeof(SlideThumbnailUpdatedEventHandler), typeof(Presentation));

        /// <summary>
        /// Raised by a layer when its IsVisible changes.
        /// </summary>
        public static readonly RoutedEvent LayerVisibilityChangedEvent = EventManager.RegisterRoutedEvent(
            "LayerVisibilityChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Presentation));

        /// <summary>
        /// Raised by a layer whenever its IsVisibleInDualView is set.
        /// </summary>
        public static readonly RoutedEvent LayerDualScreenVisibilityChangedEvent = EventManager.RegisterRoutedEvent(
            "LayerDualScreenVisibilityChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Presentation));

        #endregion

        #region Events

        /// <summary>
        /// A slide was added; it is the last one in Slides when it was appended by AddSlide.
        /// </summary>
        public event EventHandler SlideAdded;

        /// <summary>
        /// SelectedSlide has changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// A layer was added to one of the slides.
        /// </summary>
        public event LayerAddedEventHandler LayerAdded;

        /// <summary>
        /// A touch manipulation has moved, turned or scaled the selected layer.
        /// </summary>
        public event LayerDeltaManipulationEventHandler LayerDeltaManipulation;

        /// <summary>
        /// A flick of the pen or finger was made over the owner window.
        /// </summary>
        public event FlickGestureDetectedEventHandler FlickGestureDetected;

        /// <summary>
        /// A touch manipulation has moved the selected layer.
        /// </summary>
        public event EventHandler translationTouch;

        /// <summary>
        /// A touch manipulation has turned the selected layer.
        /// </summary>
        public event EventHandler rotationTouch;

        /// <summary>
        /// A touch manipulation has scaled the selected layer.
        /// </summary>
        public event EventHandler scaleTouch;

        public event LoadProgressChangedEventHandler LoadProgressChanged
        {
            add { AddHandler(ProgressChangedEvent, value); }
            remove { RemoveHandler(ProgressChangedEvent, value); }
        }

        public event SlideThumbnailUpdatedEventHandler SlideThumbnailUpdated
        {
            add { AddHandler(SlideThumbnailUpdatedEvent, value); }
            remove { RemoveHandler(SlideThumbnailUpdatedEvent, value); }
        }

        public event RoutedEventHandler LayerDualScreenVisibilityChanged
        {
            add { AddHandler(LayerDualScreenVisibilityChangedEvent, value); }
            remove { RemoveHandler(LayerDualScreenVisibilityChangedEvent, value); }
        }

        #endregion

        #region Static members

        /// <summary>
        /// The file the presentation was opened from or last saved to; empty while it has none.
        /// MediaLayer looks for moved media files in its folder.
        /// </summary>
        public static string PresentationPath = "";

        /// <summary>
        /// The time the session started, ddMMyyyyhhmmss. It is mixed into the id of every new
        /// presentation, so presentations made on different machines get different ids.
        /// </summary>
        public static string session_timestamp = String.Format("{0:ddMMyyyyhhmmss}", DateTime.Now);

        #endregion

        private SlideCollection _slides = new SlideCollection();
        private Slide _selectedSlide = null;
        private int _presentationId;
        private Window _ownerWindow = null;
        private HwndSource _ownerSource = null;

        public Presentation()
        {
            _presentationId = (session_timestamp + GetHashCode().ToString()).GetHashCode();
            // A new presentation has no file yet, so saving it asks for one instead of writing over
            // the file of the presentation before it.
            PresentationPath = "";
            Width = Properties.PresentationCore.Default.DefaultPresentationWidth;
            Height = Properties.PresentationCore.Default.DefaultPresentationHeight;
            // Layers moved past the slide's edge are cut off there.
            ClipToBounds = true;
            // Registered first, so the preloader is updated before the owner's handlers run.
            AddHandler(ProgressChangedEvent, new LoadProgressChangedEventHandler(Presentation_ProgressChanged));
        }

        #region Slides and selection

        public SlideCollection Slides
        {
            get { return _slides; }
        }

        public Slide this[int index]
        {
            get { return _slides[index]; }
        }

        /// <summary>
        /// The slide that is shown. Setting another slide raises SelectionChanged.
        /// </summary>
        public Slide SelectedSlide
        {
            get { return _selectedSlide; }
            set
            {
                if (_selectedSlide == value) return;

                Children.Clear();
                _selectedSlide = value;
                if (value != null)
                    Children.Add(value);

                if (SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the slide at the given position.
        /// </summary>
        public void SelectSlide(int index)
        {
            SelectedSlide = _slides[index];
        }

        /// <summary>
        /// Shows the slide after the selected one; on the last slide nothing happens.
        /// </summary>
        public void NextSlide()
        {
            int index = _slides.IndexOf(_selectedSlide);
            if (index + 1 < _slides.Count)
                SelectSlide(index + 1);
        }

        /// <summary>
        /// Shows the slide before the selected one; on the first slide nothing happens.
        /// </summary>
        public void PreviousSlide()
        {
            int index = _slides.IndexOf(_selectedSlide);
            if (index > 0)
                SelectSlide(index - 1);
        }

        public int indexOfSlide(Slide slide)
        {
            return _slides.IndexOf(slide);
        }

        /// <summary>
        /// Appends a new slide (with its background layer), raises SlideAdded and, if select is
        /// true, shows it.
        /// </summary>
        public Slide AddSlide(bool select)
        {
            Slide slide = _slides.Add(_presentationId);
            AnnounceSlide(slide);
            if (select)
                SelectedSlide = slide;
            return slide;
        }

        /// <summary>
        /// Inserts the slide at the given position and renumbers the slides. The same slide may
        /// stand twice for a moment: the Designer moves a slide by inserting it at its new place and
        /// then removing it at the old one with RemoveSlideatIndex.
        /// </summary>
        public void AddSlideAt(int index, Slide slide, bool select)
        {
            _slides.Insert(index, slide);
            // Told first, so a slide list that follows SlideAdded has its new entry before the
            // thumbnails are told.
            AnnounceSlide(slide);
            RenumberSlides(index, true);
            if (select)
                SelectedSlide = slide;
        }

        /// <summary>
        /// Takes the slide at the given position out of the list and renumbers all slides (a slide
        /// moved up stood once more after its new place, and AddSlideAt gave it that later place
        /// last); the selection only moves if the selected slide is no longer in the list. No
        /// thumbnail is told: the Designer takes the entry at the same place out of its slide list
        /// right after, so its later thumbnails move up with their slides.
        /// </summary>
        public void RemoveSlideatIndex(int index)
        {
            Slide slide = _slides[index];
            _slides.RemoveAt(index);
            RenumberSlides(0, false);

            if (slide == _selectedSlide && !_slides.Contains(slide))
                SelectNeighbour(index);
        }

        /// <summary>
        /// Removes the slide at the given position and renumbers the rest. If it was shown, the
        /// slide that takes its place is shown; when it was the last one, the caller chooses. No
        /// thumbnail is told, and the selection never moves to another place: the Designer takes
        /// its slide list's entry at that place out right after, and the list then selects and
        /// shows a neighbour itself.
        /// </summary>
        public void RemoveSlide(int index)
        {
            Slide slide = _slides[index];
            _slides.RemoveAt(index);
            RenumberSlides(index, false);

            if (slide == _selectedSlide && index < _slides.Count)
                SelectSlide(index);
        }

        /// <summary>
        /// Removes the first slide with the given hash id; an unknown id removes nothing.
        /// </summary>
        public void removeSlideBasedOnHashId(int slideHashId)
        {
            for (int i = 0; i < _slides.Count; i++)
            {
                if (_slides[i].SlideHashId == slideHashId)
                {
                    RemoveSlide(i);
                    return;
                }
            }
        }

        private void SelectNeighbour(int removedIndex)
        {
            if (_slides.Count == 0)
                SelectedSlide = null;
            else if (removedIndex > 0)
                SelectSlide(removedIndex - 1);
            else
                SelectSlide(0);
        }

        /// <summary>
        /// Gives every slide from the given position on its position as SlideId again and, if
        /// tellThumbnails is true, tells that their thumbnails stand at new places.
        /// </summary>
        private void RenumberSlides(int from, bool tellThumbnails)
        {
            for (int i = from; i < _slides.Count; i++)
            {
                _slides[i].SlideId = i;
                if (tellThumbnails)
                    RaiseEvent(new ThumbnailUpdatedEventArgs(SlideThumbnailUpdatedEvent, i));
            }
        }

        #endregion

        #region Ids

        public int getPresentationId()
        {
            return _presentationId;
        }

        /// <summary>
        /// Takes the id a presenter gave its presentation; slides added afterwards carry it.
        /// </summary>
        public void setPresentationId(int presentationHashId)
        {
            _presentationId = presentationHashId;
            foreach (Slide slide in _slides)
                slide.PresentationHashId = presentationHashId;
        }

        #endregion

        #region Owner window and flicks

        /// <summary>
        /// The window the presentation is shown in. Flicks made over it raise FlickGestureDetected;
        /// set it once the window has its handle (Loaded or SourceInitialized).
        /// </summary>
        public Window OwnerWindow
        {
            get { return _ownerWindow; }
            set
            {
                if (_ownerSource != null)
                {
                    _ownerSource.RemoveHook(OwnerWindow_WndProc);
                    _ownerSource = null;
                }

                _ownerWindow = value;
                if (value == null) return;

                IntPtr handle = new WindowInteropHelper(value).Handle;
                if (handle != IntPtr.Zero)
                    _ownerSource = HwndSource.FromHwnd(handle);
                if (_ownerSource != null)
                    _ownerSource.AddHook(OwnerWindow_WndProc);
            }
        }

        private const int WM_TABLET_FLICK = 0x02CB;
        private const int FLICK_WM_HANDLED_MASK = 1;

        /// <summary>
        /// Windows sends a flick to the window as WM_TABLET_FLICK; bits 5 to 7 of its FLICK_DATA
        /// hold the direction, counted like FlickDirection from Right counter-clockwise.
        /// </summary>
        private IntPtr OwnerWindow_WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_TABLET_FLICK)
            {
                int flickData = (int)(wParam.ToInt64() & 0xFFFFFFFF);
                FlickDirection direction = (FlickDirection)((flickData >> 5) & 0x07);

                if (FlickGestureDetected != null)
                    FlickGestureDetected(this, new FlickGestureEventArgs(direction));

                // Handled, so Windows does not also scroll or go back/forward for the flick.
                handled = true;
                return new IntPtr(FLICK_WM_HANDLED_MASK);
            }
            return IntPtr.Zero;
        }

        #endregion

        #region Touch manipulation

        /// <summary>
        /// Layers are manipulation-enabled; a manipulation of the selected layer bubbles up to here.
        /// A locked layer (an ink layer) keeps the touch for itself.
        /// </summary>
        protected override void OnManipulationStarting(ManipulationStartingEventArgs e)
        {
            base.OnManipulationStarting(e);

            Layer layer = SelectedLayer;
            if (layer == null || layer.Locked || e.Source != layer)
            {
                e.Cancel();
                return;
            }

            // Deltas are taken in the presentation's own coordinates, which are the slide's.
            e.ManipulationContainer = this;
            e.Mode = ManipulationModes.All;
            e.Handled = true;
        }

        protected override void OnManipulationDelta(ManipulationDeltaEventArgs e)
        {
            base.OnManipulationDelta(e);

            Layer layer = SelectedLayer;
            if (layer == null || e.Source != layer) return;

            ManipulationDelta delta = e.DeltaManipulation;
            if (delta.Translation.X != 0 || delta.Translation.Y != 0)
            {
                layer.Translate(delta.Translation.X, delta.Translation.Y);
                if (translationTouch != null) translationTouch(this, EventArgs.Empty);
            }
            if (delta.Rotation != 0)
            {
                layer.Rotate(delta.Rotation);
                if (rotationTouch != null) rotationTouch(this, EventArgs.Empty);
            }
            if (delta.Scale.X != 1 || delta.Scale.Y != 1)
            {
                layer.Scale(new Point(delta.Scale.X, delta.Scale.Y));
                if (scaleTouch != null) scaleTouch(this, EventArgs.Empty);
            }

            if (LayerDeltaManipulation != null)
                LayerDeltaManipulation(this, e);
            e.Handled = true;
        }

        /// <summary>
        /// A layer keeps the place where the finger left it; it does not glide on.
        /// </summary>
        protected override void OnManipulationInertiaStarting(ManipulationInertiaStartingEventArgs e)
        {
            base.OnManipulationInertiaStarting(e);
            e.Cancel();
            e.Handled = true;
        }

        private Layer SelectedLayer
        {
            get { return _selectedSlide == null ? null : _selectedSlide.SelectedLayer; }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Opens a .tpr, .xps or .pdf file into this presentation. Returns false if the file does
        /// not exist or no slide came out of it.
        /// </summary>
        public bool Load(string path)
        {
            if (!File.Exists(path)) return false;
            Load(path, this);
            return _slides.Count > 0;
        }

        /// <summary>
        /// Opens a .tpr, .xps or .pdf file into the given presentation by its extension, shows the
        /// preloader while the progress runs to 100 and shows the first slide. Other extensions
        /// load nothing.
        /// </summary>
        public static void Load(string path, Presentation presentation)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".tpr":
                    BeginLoad(presentation);
                    // Set before the layers are read, so media layers find files moved beside it.
                    PresentationPath = path;
                    LoadTpr(path, presentation);
                    break;
                case ".xps":
                    LoadXpsFile(new Uri(Path.GetFullPath(path)), presentation);
                    break;
                case ".pdf":
                    BeginLoad(presentation);
                    new PdfLoader().Load(new Uri(Path.GetFullPath(path)), presentation);
                    // PdfLoader reports each page; a file without pages still ends the load.
                    if (presentation.Slides.Count == 0)
                        presentation.ReportProgress(100);
                    break;
                default:
                    return;
            }

            if (presentation.SelectedSlide == null && presentation.Slides.Count > 0)
                presentation.SelectSlide(0);
        }

        /// <summary>
        /// Loads the pages of an XPS file as slides; XPSLoader reports the progress page by page.
        /// </summary>
        public static void LoadXpsFile(Uri uri, Presentation presentation)
        {
            BeginLoad(presentation);
            new XPSLoader().LoadAsync(uri, presentation);
        }

        /// <summary>
        /// A .tpr or imported file is not the file that saving writes to, until saved as .tpr.
        /// </summary>
        private static void BeginLoad(Presentation presentation)
        {
            PresentationPath = "";
            Preloader.Show();
            presentation.ReportProgress(0);
        }

        private void ReportProgress(double progress)
        {
            RaiseEvent(new ProgressChangedEventArgs(ProgressChangedEvent, progress));
        }

        void Presentation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Closes the preloader at 100.
            Preloader.Progress = e.Progress;
        }

        #endregion

        #region Tablet presenter files (.tpr)

        // A .tpr file is XML: the root holds the presentation id, each Slide element the ids of a
        // slide, and each Layer element one layer written with XamlWriter and the layer's id,
        // which the XAML does not carry.
        private const string TprRoot = "TabletPresentation";
        private const string TprSlide = "Slide";
        private const string TprLayer = "Layer";

        public void SaveAsTpr(string path)
        {
            SaveAsTpr(path, null, null);
        }

        /// <summary>
        /// Writes the slides to a .tpr file.
        /// </summary>
        /// <param name="path">the file to write</param>
        /// <param name="slides">the slides to write, or null for all slides</param>
        /// <param name="progressChanged">told the progress after each slide, or null</param>
        public void SaveAsTpr(string path, IList<Slide> slides, LoadProgressChangedEventHandler progressChanged)
        {
            if (slides == null)
                slides = _slides;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement(TprRoot);
                writer.WriteAttributeString("PresentationId", _presentationId.ToString());

                for (int i = 0; i < slides.Count; i++)
                {
                    Slide slide = slides[i];
                    writer.WriteStartElement(TprSlide);
                    writer.WriteAttributeString("SlideHashId", slide.SlideHashId.ToString());
                    writer.WriteAttributeString("SlideFileId", slide.slideFileID.ToString());
                    // Written from the bottom up: loading adds them in file order and stacks each
                    // added layer on top, so a layer moved up or down keeps its place.
                    foreach (Layer layer in slide.Layers.Cast<Layer>().OrderBy(l => l.ZIndex))
                    {
                        writer.WriteStartElement(TprLayer);
                        writer.WriteAttributeString("LayerId", layer.getLayerId().ToString());
                        // XamlReader sets Rotation, Translation and CurrentScale, which turn, move
                        // and scale the content once more, so the content's matrix is kept apart
                        // and set back after the layer is read.
                        if (layer.ContentRenderTransform != null)
                            writer.WriteAttributeString("Transform", layer.ContentRenderTransform.Matrix.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteString(XamlWriter.Save(layer));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    if (progressChanged != null)
                        progressChanged(this, new ProgressChangedEventArgs(ProgressChangedEvent, Math.Round((i + 1) * 100.0 / slides.Count)));
                }

                writer.WriteEndElement();
            }
        }

        private static void LoadTpr(string path, Presentation presentation)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlElement root = document.DocumentElement;

            // The listeners load the file the presenter opened, so every id comes from the file.
            presentation.setPresentationId(int.Parse(root.GetAttribute("PresentationId")));

            XmlNodeList slideNodes = root.SelectNodes(TprSlide);
            for (int i = 0; i < slideNodes.Count; i++)
            {
                XmlElement slideNode = (XmlElement)slideNodes[i];
                // The slide is announced (SlideAdded) once it holds the file's layers, so the
                // layers that the programs add to a new slide stay on top.
                Slide slide = presentation._slides.Add(presentation._presentationId);
                slide.SlideHashId = int.Parse(slideNode.GetAttribute("SlideHashId"));
                slide.slideFileID = int.Parse(slideNode.GetAttribute("SlideFileId"));

                // The file holds the slide's background layer, so the new slide's own goes.
                slide.Layers.Clear();
                foreach (XmlElement layerNode in slideNode.SelectNodes(TprLayer))
                {
                    Layer layer = (Layer)XamlReader.Parse(layerNode.InnerText);
                    layer.setLayerId(int.Parse(layerNode.GetAttribute("LayerId")));
                    if (layerNode.HasAttribute("Transform"))
                        layer.ContentRenderTransform = new System.Windows.Media.MatrixTransform(System.Windows.Media.Matrix.Parse(layerNode.GetAttribute("Transform")));
                    // The layer selected when saving comes back hit-testable; AddLayer selects
                    // the top one again.
                    layer.Selected = false;
                    // An ink layer's pen cursor was read from a stream, which XAML keeps as no
                    // cursor ("None"); setting the editing mode again gives it the pen back.
                    InkLayer ink = layer as InkLayer;
                    if (ink != null)
                        ink.EditingMode = ink.EditingMode;
                    slide.AddLayer(layer);
                }
                presentation.AnnounceSlide(slide);

                // The slide is not shown, so its own UpdateThumbnail would not reach the
                // presentation.
                presentation.RaiseEvent(new ThumbnailUpdatedEventArgs(SlideThumbnailUpdatedEvent, slide.SlideId));
                presentation.ReportProgress(Math.Round((i + 1) * 100.0 / slideNodes.Count));
            }

            if (slideNodes.Count == 0)
                presentation.ReportProgress(100);
        }

        /// <summary>
        /// Removes the slide with the given SlideId (its position) from a saved .tpr file. A file
        /// that does not exist, or a presentation never saved (empty path), is left alone.
        /// </summary>
        public static void DeleteSlide(string path, int slideId)
        {
            if (!File.Exists(path)) return;

            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlNodeList slideNodes = document.DocumentElement.SelectNodes(TprSlide);
            if (slideId < 0 || slideId >= slideNodes.Count) return;

            document.DocumentElement.RemoveChild(slideNodes[slideId]);
            document.Save(path);
        }

        #endregion

        #region Layers added to slides

        /// <summary>
        /// Raises SlideAdded for a slide that now stands in Slides, and from then on passes the
        /// layers added to it while it is shown on as LayerAdded; a layer list shows that slide's
        /// layers, so a layer added to another slide (e.g. by a PPTX import) is not told.
        /// </summary>
        private void AnnounceSlide(Slide slide)
        {
            slide.LayerAdded -= Slide_LayerAdded;
            slide.LayerAdded += Slide_LayerAdded;
            if (SlideAdded != null)
                SlideAdded(this, EventArgs.Empty);
        }

        void Slide_LayerAdded(object sender, LayerAddedEventArgs e)
        {
            if (LayerAdded != null && sender == _selectedSlide)
                LayerAdded(this, e);
        }

        #endregion
    }
}
