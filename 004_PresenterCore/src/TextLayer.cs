using System.ComponentModel;
using CommonClasses;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Timers;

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
            Paragraph parag = new Paragraph();
            parag.Inlines.Add(new Run(text));
            doc.Blocks.Add(parag);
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
            System.Windows.Forms.MethodInvoker inv = delegate
            {
                RaiseThumbnailUpdateEvent();
                // AutoReset is on by default. Without this Stop, the timer would keep firing every
                // 800 ms.
                _keyPressTimer.Stop();
            };
            Dispatcher.BeginInvoke(inv);
        }

        [Description("Text zobrazeny na vrstve")]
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
                // Appends a new paragraph and keeps the existing content, so a later get returns
                // more than the value set.
                _txt.Document.Blocks.Add(new Paragraph(new Run(value)));
            }
        }
        
        public System.Drawing.Point FontSize
        {
            get
            {
                // Point(int) puts the low 16 bits in X, so X holds the size and Y is 0. Fractional
                // sizes are truncated, e.g. 28.5 becomes 28.
                return new System.Drawing.Point((int)_txt.FontSize);                
            }
            set
            {
                // Only X is read.
                _txt.FontSize = value.X;            
            }
        }

        [Description("Farba textu")]
        public System.Drawing.Color FontColor
        {
            get
            {
                // Assumes Foreground is a SolidColorBrush.
                Color c=(_txt.Foreground as SolidColorBrush).Color;
                return System.Drawing.Color.FromArgb(c.A, (_txt.Foreground as SolidColorBrush).Color.R, (_txt.Foreground as SolidColorBrush).Color.G, (_txt.Foreground as SolidColorBrush).Color.B);
             
            }
            set
            {
                _txt.Foreground = new SolidColorBrush(Color.FromArgb(value.A, value.R, value.G, value.B));

            }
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
