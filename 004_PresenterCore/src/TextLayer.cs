using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Timers;
using System.IO;
using System.Linq;
using System.Windows.Markup;

namespace PresenterCore
{
    /// <summary>
    /// Layer hosting a RichTextBox. Formatting commands act on the box's current selection, then
    /// request a thumbnail refresh.
    /// </summary>
    public class TextLayer:Layer
    {
        private RichTextBox _txt = new RichTextBox();
        /// <summary>
        /// System.Timers.Timer fires on a thread-pool thread, which is why the Elapsed handler
        /// marshals back through the Dispatcher.
        /// </summary>
        private Timer _keyPressTimer = new Timer(800);

        /// <summary>
        /// An empty text layer, as XamlReader builds it before setting DocumentXaml.
        /// </summary>
        public TextLayer() : this("", "")
        {
        }

        public TextLayer(string name, string text):base(LayerType.Text, name)
        {
            _txt.BorderThickness = new Thickness(0);
            _txt.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            _txt.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            _txt.VerticalContentAlignment = VerticalAlignment.Center;
            _txt.MinHeight = 20;
            _txt.MinWidth = 280;
            // Transparent, so layers beneath show through.
            _txt.Background = new SolidColorBrush(Colors.Transparent);
            _txt.PreviewKeyDown += new KeyEventHandler(_txt_PreviewKeyDown);

            _txt.FontSize = 28;

            //pridame text na textbox
            FlowDocument doc = new FlowDocument();
            Paragraph paragraph = new Paragraph();
            paragraph.Inlines.Add(new Run(text));
            doc.Blocks.Add(paragraph);
            _txt.Document = doc;

            // Ak neupravujeme dalej text po 800ms od poslednej klavesy, vyvola sa event
            _keyPressTimer.Elapsed += new ElapsedEventHandler(_keyPressTimer_Elapsed);

            Children.Add(_txt);

        }

   
        // Pri kazdej zmene textu stopneme a spustime casovac.
        void _txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Restarting on every key, including navigation keys, means only a pause of 800 ms
            // raises the refresh.
            _keyPressTimer.Stop();
            _keyPressTimer.Start();
        }

        // Metoda je volana v pripade ze neupravujeme 800ms text
        private void _keyPressTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Volame delegat tak, aby sme sa spristupnili (ako) jedinemu vlaknu
            System.Windows.Forms.MethodInvoker refreshThumbnail = delegate
            {
                RaiseThumbnailUpdateEvent();
                // AutoReset is on by default. Without this Stop, the timer would keep firing every
                // 800 ms.
                _keyPressTimer.Stop();
            };
            Dispatcher.BeginInvoke(refreshThumbnail);
        }

        [Description("Text zobrazeny na vrstve")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            get
            {
                // The range spans the whole document, so all paragraphs are returned with line
                // breaks between them.
                return new TextRange(_txt.Document.ContentStart, _txt.Document.ContentEnd).Text;
            }
            set
            {
                // Replaces the content with one paragraph holding the value. The run takes the
                // layer's font settings, which the font setters put on the box itself.
                _txt.Document.Blocks.Clear();
                _txt.Document.Blocks.Add(new Paragraph(new Run(value)));
            }
        }
        
        /// <summary>
        /// The size at the selection, or 0 where the selection holds several sizes. Setting it
        /// sizes the whole text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double FontSize
        {
            get
            {
                object size = _txt.Selection.GetPropertyValue(TextElement.FontSizeProperty);
                return size is double ? (double)size : 0.0;
            }
            set
            {
                _txt.FontSize = value;            
                AllText.ApplyPropertyValue(TextElement.FontSizeProperty, value);
                RaiseThumbnailUpdateEvent();
            }
        }

        [Description("Farba textu")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FontColor
        {
            get
            {
                // Where the selection holds several colours, the colour of the box is returned.
                SolidColorBrush brush = _txt.Selection.GetPropertyValue(TextElement.ForegroundProperty) as SolidColorBrush;
                if (brush == null)
                    brush = _txt.Foreground as SolidColorBrush;
                return brush.Color;
            }
            set
            {
                _txt.Foreground = new SolidColorBrush(Color.FromArgb(value.A, value.R, value.G, value.B));
                AllText.ApplyPropertyValue(TextElement.ForegroundProperty, _txt.Foreground);
                RaiseThumbnailUpdateEvent();
            }
        }

        /// <summary>
        /// The font family at the selection, or the box's where the selection holds several (the
        /// Designer's text tab reads its name without a null check). Setting it sets the whole
        /// text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontFamily FontFamily
        {
            get { return _txt.Selection.GetPropertyValue(TextElement.FontFamilyProperty) as FontFamily ?? _txt.FontFamily; }
            set
            {
                _txt.FontFamily = value;
                AllText.ApplyPropertyValue(TextElement.FontFamilyProperty, value);
                RaiseThumbnailUpdateEvent();
            }
        }

        /// <summary>
        /// The weight at the selection (Normal where it holds several). Setting it sets the whole
        /// text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontWeight FontWeight
        {
            get
            {
                object weight = _txt.Selection.GetPropertyValue(TextElement.FontWeightProperty);
                return weight is FontWeight ? (FontWeight)weight : FontWeights.Normal;
            }
            set
            {
                _txt.FontWeight = value;
                AllText.ApplyPropertyValue(TextElement.FontWeightProperty, value);
                RaiseThumbnailUpdateEvent();
            }
        }

        /// <summary>
        /// The style at the selection (Normal where it holds several). Setting it sets the whole
        /// text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle FontStyle
        {
            get
            {
                object style = _txt.Selection.GetPropertyValue(TextElement.FontStyleProperty);
                return style is FontStyle ? (FontStyle)style : FontStyles.Normal;
            }
            set
            {
                _txt.FontStyle = value;
                AllText.ApplyPropertyValue(TextElement.FontStyleProperty, value);
                RaiseThumbnailUpdateEvent();
            }
        }

        /// <summary>
        /// Values of TextAlign.
        /// </summary>
        public static class TextAlignmentOptions
        {
            public const int Left = 0;
            public const int Center = 1;
            public const int Right = 2;
            public const int Justify = 3;
        }

        /// <summary>
        /// Alignment of the paragraphs at the selection: 0 left, 1 center, 2 right, 3 justify, and
        /// -1 where the selection holds several.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TextAlign
        {
            get
            {
                object align = _txt.Selection.GetPropertyValue(Block.TextAlignmentProperty);
                if (!(align is TextAlignment))
                    return -1;
                switch ((TextAlignment)align)
                {
                    case TextAlignment.Left: return TextAlignmentOptions.Left;
                    case TextAlignment.Center: return TextAlignmentOptions.Center;
                    case TextAlignment.Right: return TextAlignmentOptions.Right;
                    default: return TextAlignmentOptions.Justify;
                }
            }
        }

        /// <summary>
        /// Whether the text at the selection is underlined.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isUnderline
        {
            get
            {
                TextDecorationCollection decorations = _txt.Selection.GetPropertyValue(Inline.TextDecorationsProperty) as TextDecorationCollection;
                return decorations != null && decorations.Any(d => d.Location == TextDecorationLocation.Underline);
            }
        }

        /// <summary>
        /// Whether the paragraph at the selection is in a bulleted list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isBullets
        {
            get
            {
                List list = ListAtSelection();
                return list != null && (list.MarkerStyle == TextMarkerStyle.Disc || list.MarkerStyle == TextMarkerStyle.Circle
                    || list.MarkerStyle == TextMarkerStyle.Square || list.MarkerStyle == TextMarkerStyle.Box);
            }
        }

        /// <summary>
        /// Whether the paragraph at the selection is in a numbered list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isNumbering
        {
            get
            {
                List list = ListAtSelection();
                return list != null && !isBullets && list.MarkerStyle != TextMarkerStyle.None;
            }
        }

        /// <summary>
        /// The list that holds the paragraph where the selection starts, or null.
        /// </summary>
        private List ListAtSelection()
        {
            Paragraph paragraph = _txt.Selection.Start.Paragraph;
            if (paragraph == null || !(paragraph.Parent is ListItem))
                return null;
            return (paragraph.Parent as ListItem).Parent as List;
        }

        /// <summary>
        /// The whole text of the box.
        /// </summary>
        private TextRange AllText
        {
            get { return new TextRange(_txt.Document.ContentStart, _txt.Document.ContentEnd); }
        }

        /// <summary>
        /// The text with all its formatting as XAML of its FlowDocument; this is how the layer's
        /// text is kept in a .tpr file.
        /// </summary>
        public string DocumentXaml
        {
            get { return XamlWriter.Save(_txt.Document); }
            set { _txt.Document = (FlowDocument)XamlReader.Parse(value); }
        }

        /// <summary>
        /// The RichTextBox showing the text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public RichTextBox LayerContent
        {
            get { return _txt; }
        }

        /// <summary>
        /// Has the slide redraw its thumbnail.
        /// </summary>
        private void RaiseThumbnailUpdateEvent()
        {
            if (Parent != null)
                Parent.UpdateThumbnail();
        }

        public void Copy()
        {
            // Copying does not change the slide, so no refresh is raised.
            ApplicationCommands.Copy.Execute(null, _txt);
        }

        public void Paste()
        {
            ApplicationCommands.Paste.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void Cut()
        {
            ApplicationCommands.Cut.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void ToggleBold()
        {
            EditingCommands.ToggleBold.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void ToggleItalic()
        {
            EditingCommands.ToggleItalic.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void ToggleUnderline()
        {
            EditingCommands.ToggleUnderline.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void AlignLeft()
        {

            EditingCommands.AlignLeft.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void AlignRight()
        {
            EditingCommands.AlignRight.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }        

        public void AlignCenter()
        {
            EditingCommands.AlignCenter.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void AlignJustify()
        {
            
                EditingCommands.AlignJustify.Execute(null, _txt);
                RaiseThumbnailUpdateEvent();           
        }

        public void ToggleBullets()
        {
            EditingCommands.ToggleBullets.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void ToggleNumbering()
        {
            EditingCommands.ToggleNumbering.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void IncreaseFontSize()
        {
            // The command runs twice, so one call moves the size by two steps.
            EditingCommands.IncreaseFontSize.Execute(null, _txt);
            EditingCommands.IncreaseFontSize.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }

        public void DecreaseFontSize()
        {
            EditingCommands.DecreaseFontSize.Execute(null, _txt);
            EditingCommands.DecreaseFontSize.Execute(null, _txt);
            RaiseThumbnailUpdateEvent();
        }
    }
}
