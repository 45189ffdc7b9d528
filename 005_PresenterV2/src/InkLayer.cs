/*
 * Lets the user draw on a slide. An InkCanvas of the design-screen size sits in a transparent
 * grid, and its pen colour, size, tip and mode are exposed as properties that keep the eraser
 * shape matched to the pen. Mouse-up, stylus-up and key-up raise the layer's thumbnail-update
 * event, so new strokes show in the miniature. Recognize runs handwriting analysis over the
 * strokes and passes the text, or an empty string, to TextRecognized subscribers.
 */
using System;
using System.ComponentModel;
using CommonClasses;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using System.IO;
using System.Reflection;

namespace PresenterV2
{
    public class InkLayer:Layer
    {
        /// <summary>
        /// Holds the strokes; the properties below read and write its DefaultDrawingAttributes,
        /// which apply to strokes drawn from then on.
        /// </summary>
        InkCanvas _inkCanvas = new InkCanvas();
        /// <summary>
        /// Called by Recognize with the recognized text; with no subscriber Recognize does nothing
        /// at all.
        /// </summary>
        public event TextRecognizedHandler TextRecognized;

        public InkLayer(string name) : base(LayerType.Ink, name)
        {
            Background = new SolidColorBrush(Colors.Transparent);
            // The canvas takes the design-screen size from the settings, not the layer's measured
            // size.
            _inkCanvas.Height = PresenterV2.Properties.Settings.Default.DesignScreenHeight;
            _inkCanvas.Width = PresenterV2.Properties.Settings.Default.DesignScreenWidth;
            _inkCanvas.EditingMode = InkCanvasEditingMode.Ink;
            _inkCanvas.Background = new SolidColorBrush(Colors.Transparent);

            // Lifting the mouse or the pen ends a stroke, so both refresh the thumbnail.
            _inkCanvas.MouseUp += new MouseButtonEventHandler(_inkCanvas_MouseUp);
            _inkCanvas.StylusUp += new StylusEventHandler(_inkCanvas_StylusUp);

            Children.Add(_inkCanvas);
            
            // Pridanie moliv. vyuzitia vlastneho kurzora na platne
            try
            {
                // The pen cursor comes from an embedded resource. When it is absent, the stream is
                // null, the Cursor constructor throws ArgumentNullException, and the catch leaves
                // the default cursor.
                Assembly assembly = Assembly.GetExecutingAssembly();
                Stream s = assembly.GetManifestResourceStream("PresenterV2.Resources.pen.cur");
                // The cursor is read from the stream when built, so the stream is closed after it.
                using (s)
                {
                    Cursor = new Cursor(s);
                }
            }
            catch (ArgumentNullException)
            {
            }

            // ForceCursor makes the layer's cursor win over the InkCanvas inside it; the
            // EditingMode setter turns it off outside ink mode.
            ForceCursor = true;
        }

        [Description("pri pusteni tlacitka mysi zaktualizujeme miniaturu, aby sa objavili nakreslene zmeny")]
        void _inkCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            RaiseThumbnailUpdateEvent();
        }

        [Description("ak kreslime pomocou pera, po jeho zdvihnuti od obrazovky zaktualizujeme miniaturu, aby sa objavili nakreslene zmeny")]
        void _inkCanvas_StylusUp(object sender, StylusEventArgs e)
        {
            RaiseThumbnailUpdateEvent();
        }

        public InkCanvasEditingMode EditingMode 
        {
            get
            {
                // Reads ActiveEditingMode, the mode in use right now, which can differ from the
                // set EditingMode, for instance while an inverted stylus erases.
                return _inkCanvas.ActiveEditingMode;
            }
            set
            {
                _inkCanvas.EditingMode = value;
                // Compares through the getter, so the cursor choice follows the active mode: the
                // pen cursor is forced only while inking.
                if (EditingMode == InkCanvasEditingMode.Ink)
                {
                    ForceCursor = true;
                }
                else
                {
                    ForceCursor = false;
                }
            }
        }

        public System.Drawing.Color InkColor
        {
            get
            {
                Color c = _inkCanvas.DefaultDrawingAttributes.Color;                
                // Converts to a System.Drawing colour channel by channel, alpha included:
                // semi-transparent red (128,255,0,0) stays (128,255,0,0).
                return System.Drawing.Color.FromArgb(c.A, _inkCanvas.DefaultDrawingAttributes.Color.R, _inkCanvas.DefaultDrawingAttributes.Color.G, _inkCanvas.DefaultDrawingAttributes.Color.B);
            }
            set
            {
                _inkCanvas.DefaultDrawingAttributes.Color = Color.FromArgb(value.A, value.R, value.G, value.B);
            }
        }

        public bool IsHighlighter
        {
            get { return _inkCanvas.DefaultDrawingAttributes.IsHighlighter; }
            set { _inkCanvas.DefaultDrawingAttributes.IsHighlighter = value; }
        }

        public StylusTip StylusTip
        {
            get { return _inkCanvas.DefaultDrawingAttributes.StylusTip; }
            set 
            {
                _inkCanvas.DefaultDrawingAttributes.StylusTip = value;
                // The eraser takes the new tip's shape at the current pen size, so erasing matches
                // drawing; StylusTip has only these two values.
                if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    _inkCanvas.EraserShape = new EllipseStylusShape(StylusWidth, StylusHeight);
                }
                else if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Rectangle)
                {
                    _inkCanvas.EraserShape = new RectangleStylusShape(StylusWidth, StylusHeight);
                }
            }
        }

        public double StylusWidth
        {
            get { return _inkCanvas.DefaultDrawingAttributes.Width; }
            set 
            {
                _inkCanvas.DefaultDrawingAttributes.Width = value;
                // The eraser is rebuilt at the new width, keeping the current height and tip
                // shape.
                if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    _inkCanvas.EraserShape = new EllipseStylusShape(value, StylusHeight);
                }
                else if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Rectangle)
                {
                    _inkCanvas.EraserShape = new RectangleStylusShape(value, StylusHeight);
                }
            }
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            // Any key released inside the layer refreshes the thumbnail, whether or not the
            // strokes changed.
            base.OnPreviewKeyUp(e);
            RaiseThumbnailUpdateEvent();
        }

        public double StylusHeight
        {
            get { return _inkCanvas.DefaultDrawingAttributes.Height; }
            set 
            {
                _inkCanvas.DefaultDrawingAttributes.Height = value;
                if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    _inkCanvas.EraserShape = new EllipseStylusShape(StylusWidth, value);
                }
                else if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Rectangle)
                {
                    _inkCanvas.EraserShape = new RectangleStylusShape(StylusWidth, value);
                }
            }
        }

        //nastavenie statickej hodnoty
        public int StylusSize
        {
            // Write-only: sets a square pen and eraser, so 4 gives a 4 by 4 tip.
            set
            {
                _inkCanvas.DefaultDrawingAttributes.Height = value;
                _inkCanvas.DefaultDrawingAttributes.Width = value;

                if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Ellipse)
                {
                    _inkCanvas.EraserShape = new EllipseStylusShape(value, value);
                }
                else if (_inkCanvas.DefaultDrawingAttributes.StylusTip == StylusTip.Rectangle)
                {
                    _inkCanvas.EraserShape = new RectangleStylusShape(value, value);
                }
            }
        }

        public void Recognize()
        {
            if (TextRecognized == null)
            {
                return;
            }

            // Analyzes all strokes on the canvas at once; if analysis fails, subscribers get an
            // empty string.
            InkAnalyzer ink = new InkAnalyzer();
            ink.AddStrokes(_inkCanvas.Strokes);
            AnalysisStatus status = ink.Analyze();

            string recognizedText = "";
            if (status.Successful)
            {
                recognizedText = ink.GetRecognizedString();
            }
            TextRecognized(recognizedText);
        }
    }
}
