/*
 * A slide layer that holds a WPF InkCanvas for drawing with the mouse or a stylus. Its properties
 * map pen colour, tip, size, opacity and highlighter mode onto the canvas's default drawing
 * attributes. Whenever the tip or size changes, they also rebuild the eraser shape so that erasing
 * matches the pen. When a mouse or stylus stroke ends, the parent is asked to refresh its
 * thumbnail. Erasing a stroke that carries an id under the layer's Guid key records that id.
 * Selected strokes can be removed or passed to handwriting recognition, which returns up to ten
 * candidate strings.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media;
using System.Reflection;

namespace PresenterCore
{
    using System.ComponentModel;
    using System.Windows.Media.Effects;

    public class InkLayer : Layer
    {
        /// <summary>
        /// Starts true; only setCreatedLocally changes it, and CreatedLocally reads it back.
        /// </summary>
        private bool _isCreatedLocally = true;

        /// <summary>
        /// Running stroke counter; both constructors start it at 0, and only incrementStrokeId or
        /// the StrokeId setter moves it.
        /// </summary>
        private int strokeId;
        /// <summary>
        /// Guid used as the key for the stroke property data that holds a stroke's id; the erase
        /// handler reads ids under this key.
        /// </summary>
        private Guid strokeIdProperty;
        #region serialization
        /// <summary>
        /// Id of the last erased stroke that carried one; it keeps its value when a stroke without
        /// an id is erased.
        /// </summary>
        private int erasedStrokeId;
        public int ErasedStrokeId
        {
            get { return erasedStrokeId; }
            set { erasedStrokeId = value; }
        }
        public Guid StrokeIdProperty
        {
            get { return strokeIdProperty; }
            set { strokeIdProperty = value; }
        }
        public int StrokeId
        {
            get { return strokeId; }
            set { strokeId = value; }
        }
        #endregion
        public int _layerId
        {
            get { return getLayerId(); }
            set { setLayerId(value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void incrementStrokeId()
        {
            StrokeId++;
        }



        #region Constructors
        /// <summary>
        /// Gives each unnamed layer its own fresh Guid key for stroke ids.
        /// </summary>
        public InkLayer() : this("", Guid.NewGuid()) { }

        /// <summary>
        /// Builds the InkCanvas and sizes it to the default presentation size from settings. It
        /// then wires the thumbnail and erase handlers and sets up a 3-unit, pressure-free pen with
        /// the pen cursor.
        /// </summary>
        public InkLayer(string name, Guid strokeIdProperty): base(LayerType.InkLayer, name)
        {
            StrokeIdProperty = strokeIdProperty;
            strokeId = 0;
            // Stored through the base LayerContent; the typed LayerContent property reads it back
            // with an as-cast, so every member below relies on it staying an InkCanvas.
            LayerContent = new InkCanvas();
            Background = new SolidColorBrush(Colors.Transparent);

            // This is set to make sure no presentation actions block the ink canvas
            _isLayerLocked = true;
            LayerContent.EditingMode = InkCanvasEditingMode.Ink;
            LayerContent.Background = new SolidColorBrush(Colors.Transparent);
            // Both mouse-up and stylus-up are handled because a stroke can end with either device.
            LayerContent.MouseUp += new MouseButtonEventHandler(_inkCanvas_MouseUp);
            LayerContent.StylusUp += new StylusEventHandler(_inkCanvas_StylusUp);
            LayerContent.Width = PresenterCore.Properties.PresentationCore.Default.DefaultPresentationWidth;
            LayerContent.Height = PresenterCore.Properties.PresentationCore.Default.DefaultPresentationHeight;
            LayerContent.StrokeCollected += LayerContent_StrokeCollected;
            LayerContent.StrokeErasing += LayerContent_StrokeErasing;

            LayerContent.DefaultDrawingAttributes.IgnorePressure = true;
            StylusSize = 3;
            SetPenCursor();

        }
        /// <summary>
        /// Repeats the setup of the constructor above step by step; a change to either body has to
        /// be made in both.
        /// </summary>
        public InkLayer(string name): base(LayerType.InkLayer, name)
        {
            StrokeIdProperty = strokeIdProperty;
            strokeId = 0;
            LayerContent = new InkCanvas();
            Background = new SolidColorBrush(Colors.Transparent);

            // This is set to make sure no presentation actions block the ink canvas
            _isLayerLocked = true;
            LayerContent.EditingMode = InkCanvasEditingMode.Ink;
            LayerContent.Background = new SolidColorBrush(Colors.Transparent);
            LayerContent.MouseUp += new MouseButtonEventHandler(_inkCanvas_MouseUp);
            LayerContent.StylusUp += new StylusEventHandler(_inkCanvas_StylusUp);
            LayerContent.Width = PresenterCore.Properties.PresentationCore.Default.DefaultPresentationWidth;
            LayerContent.Height = PresenterCore.Properties.PresentationCore.Default.DefaultPresentationHeight;
            LayerContent.StrokeCollected += LayerContent_StrokeCollected;
            LayerContent.StrokeErasing += LayerContent_StrokeErasing;

            LayerContent.DefaultDrawingAttributes.IgnorePressure = true;
            StylusSize = 3;
            SetPenCursor();

        }

        #endregion



        /// <summary>
        /// Runs before the canvas erases each stroke; it only reads the stroke and lets the erase
        /// go ahead.
        /// </summary>
        void LayerContent_StrokeErasing(object sender, InkCanvasStrokeErasingEventArgs e)
        {
            // Only strokes given an id (the Designer's) have data under strokeIdProperty; the
            // Presenter's and Viewer's strokes are erased without one.
            if (!e.Stroke.ContainsPropertyData(strokeIdProperty)) return;
            // The cast expects the stored data to be an int.
            erasedStrokeId = (int)e.Stroke.GetPropertyData(strokeIdProperty);
        }
        void LayerContent_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the embedded pen cursor. A missing resource gives a null stream, which the Cursor
        /// constructor rejects with ArgumentNullException. That exception is logged and rethrown,
        /// so a failure here also fails the constructor or EditingMode setter that called it.
        /// </summary>
        private void SetPenCursor()
        {
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                System.IO.Stream s = asm.GetManifestResourceStream("PresenterCore.Resources.pen.cur");
                Cursor = new Cursor(s);
                // The cursor keeps no hold on the stream once made.
                s.Dispose();
            }

            catch (ArgumentNullException nullExc)
            {
                PresenterLog.WriteErrorEvent(nullExc.Source, nullExc.Message);
                throw;

            }
            // Makes the layer's cursor take precedence over the InkCanvas's own cursor.
            this.ForceCursor = true;
        }

        #region Ink editing
        /// <summary>
        /// Hides the base LayerContent behind a typed view; it returns null if the content is not
        /// an InkCanvas, including after Dispose clears it.
        /// </summary>
        public InkCanvas LayerContent
        {
            get { return base.LayerContent as InkCanvas; }
            set { base.LayerContent = value; }
        }
        private void _inkCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Parent is null when the layer has no parent, and then no thumbnail is refreshed.
            if (Parent != null) Parent.UpdateThumbnail();
        }
        private void _inkCanvas_StylusUp(object sender, StylusEventArgs e)
        {
            if (Parent != null) Parent.UpdateThumbnail();
        }


        /// <summary>
        /// Gets or sets the editing mode to Ink, Eraser or only strokes.
        /// </summary>
        public InkCanvasEditingMode EditingMode
        {
            // Reports the active mode, which the canvas can switch away from the set mode on its
            // own, for example while an inverted stylus erases.
            get { return LayerContent.ActiveEditingMode; }
            set
            {
                LayerContent.EditingMode = value;
                
                // This test reads ActiveEditingMode through the getter, not the value just
                // assigned. Only Ink mode reloads and forces the pen cursor; other modes let the
                // canvas show its own cursor.
                if (EditingMode == InkCanvasEditingMode.Ink)
                {
                    SetPenCursor();
                    this.ForceCursor = true;
                }
                else
                {
                    this.ForceCursor = false;
                }
            }
        }
        /// <summary>
        /// Gets or sets the Ink Color for an Ink canvas.
        /// </summary>
        public Color InkColor
        {
            get
            {
                return LayerContent.DefaultDrawingAttributes.Color;
            }
            set { LayerContent.DefaultDrawingAttributes.Color = value; }
        }

        /// <summary>
        /// Gets or sets IsHighlighter used to mark something in an Ink layer.
        /// </summary>
        public bool IsHighlighter
        {
            get { return LayerContent.DefaultDrawingAttributes.IsHighlighter; }
            set { LayerContent.DefaultDrawingAttributes.IsHighlighter = value; }

        }

        /// <summary>
        /// Gets or sets the pen / stylus tip for an Ink layer.
        /// </summary>
        public StylusTip StylusTip
        {
            get { return LayerContent.DefaultDrawingAttributes.StylusTip; }
            set
            {
                // Rebuilding the eraser keeps it the same shape and size as the pen: an Ellipse
                // tip gives an elliptical eraser, and any other tip gives a rectangular one.
                LayerContent.DefaultDrawingAttributes.StylusTip = value;
                if (LayerContent.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    LayerContent.EraserShape = new EllipseStylusShape(StylusWidth, StylusHeight);
                }
                else
                {
                    LayerContent.EraserShape = new RectangleStylusShape(StylusWidth, StylusHeight);
                }
            }
        }
        /// <summary>
        /// Gets or sets the width of the stylus.
        /// </summary>
        public double StylusWidth
        {
            get { return LayerContent.DefaultDrawingAttributes.Width; }
            set
            {
                // The eraser is rebuilt with the new width and the current height, following the
                // current tip.
                LayerContent.DefaultDrawingAttributes.Width = value;
                if (LayerContent.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    LayerContent.EraserShape = new EllipseStylusShape(value, StylusHeight);
                }
                else
                {
                    LayerContent.EraserShape = new RectangleStylusShape(value, StylusHeight);
                }
            }
        }
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Gets or sets the height of the stylus.
        /// </summary>
        public double StylusHeight
        {
            get { return LayerContent.DefaultDrawingAttributes.Height; }
            set
            {
                // Same as StylusWidth, but with the new height and the current width.
                LayerContent.DefaultDrawingAttributes.Height = value;
                if (LayerContent.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    LayerContent.EraserShape = new EllipseStylusShape(StylusWidth, value);
                }
                else
                {
                    LayerContent.EraserShape = new RectangleStylusShape(StylusWidth, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value representing the width and height of the stylus.
        /// </summary>
        public int StylusSize
        {
            // Reads only the height. Convert.ToInt16 rounds to the nearest whole number with
            // halves going to even, so 2.5 gives 2 and 3.5 gives 4; a value outside the short
            // range throws.
            get { return Convert.ToInt16(LayerContent.DefaultDrawingAttributes.Height); }
            set
            {
                // Setting both sides keeps the pen round or square, and the eraser below is
                // rebuilt to the same size.
                LayerContent.DefaultDrawingAttributes.Height = value;
                LayerContent.DefaultDrawingAttributes.Width = value;
                if (LayerContent.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    LayerContent.EraserShape = new EllipseStylusShape(value, value);
                }
                else
                {
                    LayerContent.EraserShape = new RectangleStylusShape(value, value);
                }
            }
        }

        /// <summary>
        ///  Gets or sets a value representing the stylus opacity (value between 0 and 1 expressed as a percentage).
        /// </summary>
        public double StylusOpacity
        {
            // Alpha 0 to 255 is scaled to 0 to 1, so alpha 128 reads as about 0.502.
            get { return LayerContent.DefaultDrawingAttributes.Color.A / 255.0; }
            set
            {
                // Out-of-range input is clamped rather than rejected, so 1.5 is stored as fully
                // opaque.
                if (value > 1) value = 1;
                if (value < 0) value = 0;
                // Only alpha changes; red, green and blue are kept. Convert.ToByte rounds 0.5 ×
                // 255 = 127.5 to the even 128.
                LayerContent.DefaultDrawingAttributes.Color = Color.FromArgb(Convert.ToByte(value * 255), LayerContent.DefaultDrawingAttributes.Color.R, LayerContent.DefaultDrawingAttributes.Color.G, LayerContent.DefaultDrawingAttributes.Color.B);
            }
        }

        /// <summary>
        /// Returns a collection of the fragments created based on the current selection.
        /// </summary>
        public StrokeCollection Selection
        {
            get
            {
                return LayerContent.GetSelectedStrokes();
            }
        }

        /// <summary>
        /// Removes the currently selected strokes.
        /// </summary>
        public void RemoveSelection()
        {
            // Removes all selected strokes from the canvas's stroke collection in one call.
            LayerContent.Strokes.Remove(LayerContent.GetSelectedStrokes());
        }

        /// <summary>
        /// Recognizes the currenlty selected strokes. The strokes that are selected don't have to form one connected unit.
        /// </summary>
        /// <returns>Array containing strings (words/numbers) with the ten most likely recognition scenario's.</returns>
        public string[] Recognize()
        {
            try
            {
                using (System.Windows.Ink.InkAnalyzer analyzer = new System.Windows.Ink.InkAnalyzer())
                {
                    System.Windows.Ink.StrokeCollection strokes;
                    AnalysisAlternateCollection alternates = null;
                    // Assigns and tests in one step. An empty selection shows a message box and
                    // returns null, so callers must handle null.
                    if ((strokes = LayerContent.GetSelectedStrokes()).Count > 0)
                    {
                        analyzer.AddStrokes(strokes);
                        analyzer.Analyze();
                        alternates = analyzer.GetAlternates(strokes, 10);
                    }
                    else
                    {
                        MessageBox.Show("No strokes selected", "Recognition error", MessageBoxButton.OK, MessageBoxImage.Asterisk); ;
                        return null;
                    }

                    string[] result = null;
                    if (alternates != null)
                    {
                        // The array is sized to the alternates actually returned, which can be
                        // fewer than 10.
                        result = new string[alternates.Count];
                        for (int i = 0; i < alternates.Count; i++)
                        {
                            result[i] = alternates[i].RecognizedString;
                        }
                    }
                    return result;
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // A FileNotFoundException is taken to mean the recognition libraries are missing;
                // it is logged, shown to the user and turned into a null result.
                PresenterLog.WriteErrorEvent(PresenterErrorEvent.RecognitionLibraryFilesMissing);
                PresenterLog.ShowErrorMessage(PresenterErrorEvent.RecognitionLibraryFilesMissing);
                return null;
            }
        }
        #endregion


        public bool CreatedLocally
        {
            get {return  _isCreatedLocally;}
        }

        public void setCreatedLocally(bool value)
        {
            _isCreatedLocally = value;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching with new delegate instances works because delegates compare equal by
            // target and method.
            LayerContent.MouseUp -= new MouseButtonEventHandler(_inkCanvas_MouseUp);
            LayerContent.StylusUp -= new StylusEventHandler(_inkCanvas_StylusUp);
            // Clears the base content; after this, any member that uses LayerContent throws
            // NullReferenceException.
            LayerContent = null;
            base.Dispose(disposing);
        }
    }
}
