using System.Collections.Generic;
using Presenter.Shapes;
using NetworkingCore;
using System.Xml.Schema;
using Presenter.Windows;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Draw = System.Drawing;
using Media = System.Windows.Media;
using WForms = System.Windows.Forms;
using Clipboard = System.Windows.Clipboard;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Microsoft.Win32;
using Presenter.Communication;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using Size = System.Drawing.Size;
using System.Net.Sockets;
namespace Designer
{
    public partial class Main : System.Windows.Forms.Form
    {
        private delegate void addNewSlideWithId();
        private delegate void ch_changeTextOfLayer();
        private delegate void ch_deleteLayer();
        private delegate void ch_removeStroke();
        private delegate void changeThread();
        private delegate void cht_addNewLayer();
        private delegate void cht_layerProperties();
        private delegate void cht_newPresentation();
        private delegate void cht_textLayer();
        private delegate void cht_transformLayer();
        private delegate void removeSlideFromOtherThread();

        /// <summary>
        /// Polls and their answers are kept in parallel, so answerToPollList[i] collects the
        /// answers to pollList[i]. PollAns reads one list by index and appends to the other, so
        /// adding a poll also needs an inner answer list at the same index.
        /// </summary>
        public static List<Poll> pollList = new List<Poll>();
        public static bool createMore = true;
        /// <summary>
        /// Each answer is a short code such as "Y", "B" or "AC", or typed free text.
        /// </summary>
        public static List<List<string>> answerToPollList = new List<List<string>>();
    }
}
