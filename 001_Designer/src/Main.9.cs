using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Timers;
using Microsoft.Win32;
using NetworkingCore;
using PresenterCore;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using Cursor = System.Windows.Forms.Cursor;
using DragEventHandler = System.Windows.Forms.DragEventHandler;
using File = System.IO.File;
using KeyEventHandler = System.Windows.Forms.KeyEventHandler;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventHandler = System.Windows.Input.MouseEventHandler;
using Panel = System.Windows.Forms.Panel;
using Point = System.Drawing.Point;
using Timer = System.Timers.Timer;
using Designer.Windows;
using System.Threading;
using System.Collections.Generic;



namespace Designer
{
    public partial class Main : Form
    {
        /// <summary>
        /// Guards stopping and stopped so that a read on one thread and a write on another always
        /// go through the same lock.
        /// </summary>
        private readonly object stopLock = new object();
        private bool stopping = false;
        private bool stopped = false;

        private bool Stopping
        {
            get
            {
                lock (stopLock)
                {
                    return stopping;
                }
            }
        }

        /// <summary>
        /// Gives a locked read of stopped, which only SetStopped sets to true.
        /// </summary>
        private bool Stoped
        {
            get
            {
                lock (stopLock)
                {
                    return stopped;
                }
            }
        }

        /// <summary>
        /// Only raises the stopping flag. It does not wait for anything to finish, and nothing here
        /// ever clears the flag.
        /// </summary>
        private void Stop()
        {
            lock (stopLock)
            {
                stopping = true;
            }
        }

        private void SetStopped()
        {
            lock (stopLock)
            {
                stopped = true;
            }
        }

        private bool _programChange = false;
        private bool _isLoadInProgress = false;

        private String dataToSend = "";

        private List<String> parsedReceivedData = new List<string>();

        /// <summary>
        /// Debounce timer for text edits, at 1000 ms. It is restarted on every keystroke, so a send
        /// happens only after one second with no further typing.
        /// </summary>
        private Timer _delayTimer = new Timer(1000);


        /// <summary>
        /// Created in Main_Load, not here. It stays null until the form has loaded.
        /// </summary>
        private Timer _transformationTabTimer;

        int strokeIndexNumber;
        bool receiver = true;
        bool sender = false;

        private Sender s;
        private Receiver r;
        private Random rand;
        /// <summary>
        /// Volatile because the UI thread writes it while receiverThread reads it.
        /// </summary>
        private volatile bool isReceiving;
        private Thread receiverThread;

        Hashtable collectionOfStrokes = null;
        Hashtable strokesToSend = null;

        List<decimal[]> decimalList = null;

        NetworkSettings netSettingsWindow;
        Guid strokeId;

        private Chat chatWindow;
        private Logger logger;
        private byte[] _receivedData;
        public static bool presenter;
        private PollCreate myPollCreate;
        private PollAnswer myPollAnswer;
        public int pollID = 0;

        /// <summary>
        /// Static, so every Main instance shares the same presentation window.
        /// </summary>
        static PresenterCore.PresentationWindow presentationWindow;
        string _tabBeforeTransformation;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panPlaceholderLeft;
        private System.Windows.Forms.Panel panLayers;
        private LayerPanel layerPanel1;
        private System.Windows.Forms.Panel panPlaceholderRight;
        private SlidePanel slidePanel1;
        private System.Windows.Forms.TabControl tcMenu;
        private System.Windows.Forms.TabPage tabFile;
        private System.Windows.Forms.ToolStrip tsFile;
        private System.Windows.Forms.ToolStripButton btnNewPresentation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnSaveAs;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.TabPage tabInsert;
        private System.Windows.Forms.ToolStrip tsInsert;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton btnInsertText;
        private System.Windows.Forms.ToolStripButton btnInsertImage;
        private System.Windows.Forms.ToolStripButton btnInsertInk;
        private System.Windows.Forms.ToolStripButton btnInsertMultimedia;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton btnInsertSlide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TabPage tabLayer;
        private System.Windows.Forms.ToolStrip tsLayer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel18;
        private System.Windows.Forms.ToolStripTextBox txtLayerName;
        private System.Windows.Forms.ToolStripButton btnShowKeyboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripLabel toolStripLabel19;
        private System.Windows.Forms.ToolStripButton btnTransparencyDown;
        private System.Windows.Forms.ToolStripButton btnTransparencyUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel20;
        private System.Windows.Forms.ToolStripButton btnSentToBack;
        private System.Windows.Forms.ToolStripButton btnBringToFront;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripLabel toolStripLabel21;
        private System.Windows.Forms.ToolStripButton btnVisibility;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton btnRemoveLayer;
        private System.Windows.Forms.TabPage tabTextLayer;
        private System.Windows.Forms.ToolStrip tsTextLayer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripButton btnAlignLeft;
        private System.Windows.Forms.ToolStripButton btnAlignCenter;
        private System.Windows.Forms.ToolStripButton btnAlignRight;
        private System.Windows.Forms.ToolStripButton btnAlignJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private FontToolStripComboBox cmbFont;
        private SizeToolStripComboBox cmbSize;
        private System.Windows.Forms.ToolStripButton btnFontColor;
        private System.Windows.Forms.ToolStripButton btnFontSizeDown;
        private System.Windows.Forms.ToolStripButton btnFontSizeUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.ToolStripButton btnUnderline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripButton btnBulletList;
        private System.Windows.Forms.ToolStripButton btnNumberingList;
        private System.Windows.Forms.TabPage tabImageLayer;
        private System.Windows.Forms.ToolStrip tsImageLayer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripButton btnBrowseImage;
        private System.Windows.Forms.TabPage tabInkLayer;
        private System.Windows.Forms.ToolStrip tsInkLayer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripDropDownButton btnPenMode;
        private System.Windows.Forms.ToolStripMenuItem mnuInkMode;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectionMode;
        private System.Windows.Forms.ToolStripMenuItem mnuEraseByStroke;
        private System.Windows.Forms.ToolStripDropDownButton btnPenStyle;
        private System.Windows.Forms.ToolStripMenuItem mnuRoundPen;
        private System.Windows.Forms.ToolStripMenuItem mnuSquarePen;
        private System.Windows.Forms.ToolStripDropDownButton btnPenSize;
        private System.Windows.Forms.ToolStripMenuItem mnu3px;
        private System.Windows.Forms.ToolStripMenuItem mnu5px;
        private System.Windows.Forms.ToolStripMenuItem mnu7px;
        private System.Windows.Forms.ToolStripMenuItem mnu10px;
        private System.Windows.Forms.ToolStripMenuItem mnu12px;
        private System.Windows.Forms.ToolStripMenuItem mnu16px;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripButton btnBlack;
        private System.Windows.Forms.ToolStripButton btnBrown;
        private System.Windows.Forms.ToolStripButton btnGreen;
        private System.Windows.Forms.ToolStripButton btnRed;
        private System.Windows.Forms.ToolStripButton btnBlue;
        private System.Windows.Forms.ToolStripButton btnYellow;
        private System.Windows.Forms.ToolStripButton btnWhite;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private System.Windows.Forms.ToolStripButton btnCustomColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripDropDownButton btnRecognize;
        private System.Windows.Forms.TabPage tabMultimediaLayer;
        private System.Windows.Forms.ToolStrip tsMultimediaLayer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private System.Windows.Forms.ToolStripButton btnBrowseMedia;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton btnPlayMedia;
        private System.Windows.Forms.ToolStripButton btnStopMedia;
        private System.Windows.Forms.ToolStripButton btnPauseMedia;
        private System.Windows.Forms.TabPage tabTransformations;
        private System.Windows.Forms.ToolStrip tsTransformations;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripButton btnMoveLeft;
        private System.Windows.Forms.ToolStripButton btnMoveUp;
        private System.Windows.Forms.ToolStripButton btnMoveRight;
        private System.Windows.Forms.ToolStripButton btnMoveDown;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton btnRotateCCW;
        private System.Windows.Forms.ToolStripButton btnRotateCW;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnResetTransformation;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.ToolStripButton btnLockPosition;
        private System.Windows.Forms.ToolStripButton btnLockSize;
        private System.Windows.Forms.ToolStripButton btnLockRotation;
        private System.Windows.Forms.ToolStripButton btnSizeUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel17;
        private System.Windows.Forms.ToolStripButton btnSizeDown;
        private System.Windows.Forms.ToolStripButton btnRotate0;
        private System.Windows.Forms.ToolStripButton btnRotate90;
        private System.Windows.Forms.ToolStripButton btnRotate180;
        private System.Windows.Forms.ToolStripButton btnRotate270;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton btnDualView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripLabel toolStripLabel22;
        private System.Windows.Forms.ToolStripLabel lblStartPosition;
        private System.Windows.Forms.ToolStripLabel toolStripLabel23;
        private System.Windows.Forms.ToolStripButton btnAddHours;
        private System.Windows.Forms.ToolStripButton btnRemHours;
        private System.Windows.Forms.ToolStripButton btnAddMin;
        private System.Windows.Forms.ToolStripButton btnRemMin;
        private System.Windows.Forms.ToolStripButton btnAddSec;
        private System.Windows.Forms.ToolStripButton btnRemSec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripLabel toolStripLabel25;
        private System.Windows.Forms.ToolStripLabel lblVolume;
        private System.Windows.Forms.ToolStripButton btnVolumeUp;
        private System.Windows.Forms.ToolStripButton btnVolumeDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel24;
        private System.Windows.Forms.ToolStripButton btnClearSelection;
        private System.Windows.Forms.TabPage tabSlide;
        private System.Windows.Forms.ToolStrip tsSlide;
        private System.Windows.Forms.ToolStripButton btnRemoveSlide;
        private System.Windows.Forms.ToolStripLabel toolStripLabel26;
        private System.Windows.Forms.ToolStripButton btnPrevSlide;
        private System.Windows.Forms.ToolStripButton btnNextSlide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripLabel toolStripLabel27;
        private System.Windows.Forms.ToolStripLabel toolStripLabel28;
        private System.Windows.Forms.TabPage tabPresentation;
        private System.Windows.Forms.ToolStrip tsPresentation;
        private System.Windows.Forms.ToolStripButton btnPreview;
        private System.Windows.Forms.TabPage tabNetworking;
        private System.Windows.Forms.ToolStrip tsNetworking;
        private System.Windows.Forms.ToolStripButton btnClosePresentation;
        private System.Windows.Forms.ToolStripComboBox cb_mode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton btn_start;
        private System.Windows.Forms.ToolStripButton btn_stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton btn_networkSettings;
        private System.Windows.Forms.ToolStripButton btn_chat;
        private System.Windows.Forms.ToolStripButton btnAnswer;
        private System.Windows.Forms.ToolStripButton btnResults;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripDropDownButton bPollManagement;
        private System.Windows.Forms.ToolStripMenuItem savePollsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPollsToolStripMenuItem;
        private System.Windows.Forms.Button bPosl;
        private System.Windows.Forms.ToolStripMenuItem deletePollsToolStripMenuItem;
        private System.Windows.Forms.Button bSlides;
        private System.Windows.Forms.CheckBox cbMultAns;
        private System.Windows.Forms.ToolStripMenuItem createPollsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton toolStripButton1;

        #region Main

        public Main()
        {
            // Subscribed before InitializeComponent, so the closing cleanup is wired even if setup
            // later fails.
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Main_FormClosing);

           
            InitializeComponent();
           
            strokeId = Guid.NewGuid();

	        strokeIndexNumber = 0;
            // Placeholder window so that Designer is never null. NewPresentation closes it before
            // creating its own.
            presentationWindow = new PresenterCore.PresentationWindow();
            netSettingsWindow = new NetworkSettings();

            decimalList = new List<decimal[]>();

            

        }

        // Finaliza as ligaçoes ao thread em caso de fecho da janela
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order matters. The flag is cleared, then the connection is closed, then the UI
            // thread blocks on Join until receiverThread returns. This assumes receiverThread is
            // set whenever r is set, because Join on null throws.
            if (r != null)
            {
                isReceiving = false;
                r.closeConnection();
                receiverThread.Join();
                receiverThread = null;
                r = null;
            }
            if (s != null)
            {
                s.closeSocket();
                s = null;
            }
        }


        private void EmptyPresentation()
        {
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. With the
        /// default AutoReset it keeps firing every second until Stop is called. Here Stop is
        /// reached only while a sender in Presenter mode exists.
        /// </summary>
        void _delayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (s != null && s.AppMode == "Presenter")
            {
                // ResendAllowed is off only for this one send and is restored right after. If send
                // throws, it stays false and the timer is not stopped.
                s.ResendAllowed = false;
                s.send(dataToSend);
                s.ResendAllowed = true;
                _delayTimer.Stop();
            }
        }

        /// <summary>
        /// Restarts the one-second debounce on every change and keeps only the latest text. The
        /// message is "7|2|presentationId|layerId|text". For example, presentation 15, layer 3 and
        /// text "Hi" give "7|2|15|3|Hi".
        /// </summary>
        void LayerContent_TextChanged(object sender,TextChangedEventArgs e)
        {
           _delayTimer.Stop();
           _delayTimer.Start();
           // The cast assumes the selected layer is a TextLayer. Any other layer type throws
           // InvalidCastException.
           dataToSend = "7|2|"+presentationWindow.Presentation.getPresentationId().ToString()+"|"+presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString()+"|"+((TextLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Text;
        }

        public SlidePanel SlidePanel
        {
            get { return slidePanel1; }
        }       

        public LayerPanel LayerPanel
        {
            get { return layerPanel1; }
        }
        #endregion

        #region Methods
        public PresentationWindow Designer
        {
            get { return presentationWindow; }
        }

        /// <summary>
        /// Replaces the current presentation with an empty one. The old window is closed and the
        /// panels are cleared before the new window is built, so no thumbnail or layer from the old
        /// presentation survives.
        /// </summary>
        private void NewPresentation()
        {
            if (presentationWindow != null)
            {
                // Only a sender in Presenter mode has its sent-data list reset, so the new
                // presentation starts sending from an empty history.
                if (s != null && s.AppMode == "Presenter")
                    s.resetSentDataList();

                presentationWindow.Close();
                slidePanel1.Clear();
                layerPanel1.Clear();

                // disable the very-nonfunctional-at-the-moment tabs
                EnableTab("tabInsert", false);
                EnableTab("tabLayer", false);
                EnableTab("tabTextLayer", false);
                EnableTab("tabImageLayer", false);
                EnableTab("tabInkLayer", false);
                EnableTab("tabMultimediaLayer", false);
                EnableTab("tabTransformations", false);
                EnableTab("tabPresentation", false);
                EnableTab("tabSlide", false);
                btnClosePresentation.Enabled = false;
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
            }
            // Stroke tables are recreated for each presentation. Strokes never carry over.
            collectionOfStrokes = new Hashtable();
            strokesToSend = new Hashtable();
            
            presentationWindow = new PresenterCore.PresentationWindow();
            // Lets a modeless WPF window opened from WinForms receive keyboard input through the
            // WinForms message loop.
            ElementHost.EnableModelessKeyboardInterop(presentationWindow);
            WindowInteropHelper iHelper = new WindowInteropHelper(presentationWindow);
            // Makes this form the owner of the WPF window, so that window stays above the form and
            // minimizes with it.
            iHelper.Owner = Handle;


            btnClosePresentation.Enabled = true;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = true;

            // enable tabs
            EnableTab("tabInsert", true);
            EnableTab("tabLayer", true);
            EnableTab("tabPresentation", true);
            EnableTab("tabSlide", true);

            // Show comes before PositionWindow so the window exists when it is positioned.
            presentationWindow.Show();
            PositionWindow();

            presentationWindow.Presentation.SlideAdded += new EventHandler(Presentation_SlideAdded);
            presentationWindow.Presentation.SelectionChanged += new EventHandler(Presentation_SelectionChanged);
            presentationWindow.Presentation.LayerAdded += new LayerAddedEventHandler(Presentation_LayerAdded);
            presentationWindow.Presentation.LoadProgessChanged += new LoadProgressChangedEventHandler(Presentation_LoadProgessChanged);
            
            presentationWindow.Presentation.StylusSystemGesture += new StylusSystemGestureEventHandler(Presentation_StylusSystemGesture);
            presentationWindow.Presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(Presentation_LayerDeltaManipulation);
            presentationWindow.Presentation.SlideThumbnailUpdated += new PresenterCore.SlideThumbnailUpdatedEventHandler(Presentation_SlideThumbnailUpdated);
            presentationWindow.Presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(Presentation_FlickGestureDetected);

            presentationWindow.MouseMove += new MouseEventHandler(presentationWindow_MouseMove);
            presentationWindow.PreviewMouseUp += new MouseButtonEventHandler(presentationWindow_MouseUp);

            // Removing before adding keeps exactly one Elapsed handler, even though
            // NewPresentation runs once per new presentation.
            _delayTimer.Elapsed -= new ElapsedEventHandler(_delayTimer_Elapsed);
            _delayTimer.Elapsed += new ElapsedEventHandler(_delayTimer_Elapsed);

        }

        /// <summary>
        /// Same rebuild as NewPresentation(), but the given id is assigned to the new presentation
        /// at the end.
        /// </summary>
        private void NewPresentation(int presentationHashId)
        {
            if (presentationWindow != null)
            {
                presentationWindow.Close();
                slidePanel1.Clear();
                layerPanel1.Clear();

                // disable the very-nonfunctional-at-the-moment tabs
                EnableTab("tabInsert", false);
                EnableTab("tabLayer", false);
                EnableTab("tabTextLayer", false);
                EnableTab("tabImageLayer", false);
                EnableTab("tabInkLayer", false);
                EnableTab("tabMultimediaLayer", false);
                EnableTab("tabTransformations", false);
                EnableTab("tabPresentation", false);
                EnableTab("tabSlide", false);
                btnClosePresentation.Enabled = false;
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
            }
            collectionOfStrokes = new Hashtable();
            strokesToSend = new Hashtable();
            
            presentationWindow = new PresenterCore.PresentationWindow();
            ElementHost.EnableModelessKeyboardInterop(presentationWindow);
            WindowInteropHelper iHelper = new WindowInteropHelper(presentationWindow);
            iHelper.Owner = Handle;


            btnClosePresentation.Enabled = true;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = true;

            // enable tabs
            EnableTab("tabInsert", true);
            EnableTab("tabLayer", true);
            EnableTab("tabPresentation", true);
            EnableTab("tabSlide", true);

            presentationWindow.Show();
            PositionWindow();

            presentationWindow.Presentation.SlideAdded += new EventHandler(Presentation_SlideAdded);
            presentationWindow.Presentation.SelectionChanged += new EventHandler(Presentation_SelectionChanged);
            presentationWindow.Presentation.LayerAdded += new LayerAddedEventHandler(Presentation_LayerAdded);
            presentationWindow.Presentation.LoadProgessChanged += new LoadProgressChangedEventHandler(Presentation_LoadProgessChanged);
                     
            presentationWindow.Presentation.StylusSystemGesture += new StylusSystemGestureEventHandler(Presentation_StylusSystemGesture);
            presentationWindow.Presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(Presentation_LayerDeltaManipulation);
            presentationWindow.Presentation.SlideThumbnailUpdated += new PresenterCore.SlideThumbnailUpdatedEventHandler(Presentation_SlideThumbnailUpdated);
            presentationWindow.Presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(Presentation_FlickGestureDetected);

            presentationWindow.MouseMove += new MouseEventHandler(presentationWindow_MouseMove);

            // The id is set after the handlers are attached, on a presentation that is already
            // shown.
            presentationWindow.Presentation.setPresentationId(presentationHashId);

        }


        /// <summary>
        /// Any failure is swallowed and the old thumbnail is kept. This covers an id missing from
        /// either collection or a failed encode.
        /// </summary>
        void Presentation_SlideThumbnailUpdated(object sender, ThumbnailUpdatedEventArgs e)
        {
            try
            {
                slidePanel1.Items[e.SlideId].Thumbnail = BitmapFromSource(presentationWindow.Presentation.Slides[e.SlideId].Thumbnail);
            }
            catch (Exception)
            {
            }
        }

        void Presentation_FlickGestureDetected(object sender, FlickGestureEventArgs e)
        {
            // Up and Down map to z-order. Right goes to the previous slide and Left to the next.
            if (e.FlickDirection == FlickDirection.Up)
                 btnBringToFront.PerformClick();
            else if (e.FlickDirection == FlickDirection.Down)
                btnSentToBack.PerformClick();
            else if (e.FlickDirection == FlickDirection.Right)
                slidePanel1.Previous();
            else if (e.FlickDirection == FlickDirection.Left)
                slidePanel1.Next();
        }

        void Presentation_StylusSystemGesture(object sender, StylusSystemGestureEventArgs e)
        {
            if (e.SystemGesture == SystemGesture.RightTap)
            {
                layerPanel1.ShowProperties(this);
            }
        }

        /// <summary>
        /// Multimedia layers never switch the tab. For other layers, the tab that was open is
        /// remembered once, before the switch to Transformations.
        /// </summary>
        void Presentation_LayerDeltaManipulation(object sender, ManipulationDeltaEventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Multimedia)
                return;

            if (tcMenu.SelectedTab.Name != "tabTransformations")
            {
                _tabBeforeTransformation = tcMenu.SelectedTab.Name;
                tcMenu.SelectTab("tabTransformations");
            }
            
            // Restarted at 4000 ms on every delta, so it elapses only 4 s after the last
            // manipulation. This throws if Main_Load has not run yet.
            _transformationTabTimer.Stop();
            _transformationTabTimer.Interval = 4000;
            _transformationTabTimer.Start();

            
            // A text layer's font size follows its vertical scale. For example, size 20 at scale
            // 1.5 shows 30. Math.Round uses banker's rounding, so 22.5 shows 22.
            if (Designer.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer && e.DeltaManipulation.Scale.X != 1.0)
            {
                TextLayer textLayer = Designer.Presentation.SelectedSlide.SelectedLayer as TextLayer;
                // Set before cmbSize.Text changes, because that assignment raises
                // cmbSize.TextChanged at once.
                _programChange = true;
                cmbSize.Text = Math.Round(textLayer.FontSize * textLayer.CurrentScale.Y,0).ToString();
            }
        }

        void Presentation_LayerAdded(object sender, LayerAddedEventArgs e)
        {
            // While a load is running, added layers are not pushed to the layer panel one by one.
            if (!_isLoadInProgress)
                layerPanel1.Add(e.Layer, true);
        }

        void Presentation_LoadProgessChanged(object sender, PresenterCore.ProgressChangedEventArgs e)
        {
            // Any value other than 100 counts as still loading. At 100 the first slide is
            // selected, so a finished load must contain at least one slide or Items[0] throws.
            if (e.Progress != 100)
                _isLoadInProgress = true;
            else
            {
                _isLoadInProgress = false;
                slidePanel1.SelectedItem = slidePanel1.Items[0];
            }
            PreLoader.SetProgress(e.Progress);
        }

       

        void Presentation_SelectionChanged(object sender, EventArgs e)
        {
            // Selects by SlideId here, while slidePanel1_SelectionChanged selects by index. Both
            // rebuild the layer list from the selected slide.
            slidePanel1.SelectItem((sender as Presentation).SelectedSlide.SlideId);
            layerPanel1.AddCollection(presentationWindow.Presentation.SelectedSlide.Layers);
        }

        void Presentation_SlideAdded(object sender, EventArgs e)
        {
            // Assumes the added slide is always the last one in Slides.
            slidePanel1.AddSlide(presentationWindow.Presentation.Slides[presentationWindow.Presentation.Slides.Count-1].SlideHashId);
        }

        void slidePanel1_SelectionChanged(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectSlide(slidePanel1.SelectedIndex);
            layerPanel1.AddCollection(presentationWindow.Presentation.SelectedSlide.Layers);
        }

        /// <summary>
        /// Round-trips through JPEG, so the result is lossy and any transparency comes out opaque.
        /// </summary>
        private Bitmap BitmapFromSource(BitmapSource bitmapSource)
        {
            Bitmap bitmap;
            using (var outStream = new System.IO.MemoryStream())
            {
                JpegBitmapEncoder enc = new JpegBitmapEncoder();
                BitmapFrame bframe = BitmapFrame.Create(bitmapSource);
                enc.Frames.Add(bframe);
                enc.Save(outStream);
                bitmap = new Bitmap(outStream);
            }
            return bitmap;

        }
        #endregion

        // retirando slide a partir do indice dele na lista
        private void slidePanel1_SlideRemoved(int id)
        {

            // The slide panel hands over the slide's index in the list, and the presentation
            // removes that slide.
            presentationWindow.Presentation.RemoveSlide(id);

        }

        /// <summary>
        /// Wiring is done here rather than in the constructor. Until Load runs,
        /// _transformationTabTimer is null and the panel handlers are not attached.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            tcMenu.GotFocus += new EventHandler(tcMenu_GotFocus);
            _transformationTabTimer = new Timer();
            _transformationTabTimer.Elapsed += new ElapsedEventHandler(_transformationTabTimer_Elapsed);
            this.DragDrop += new DragEventHandler(Main_DragDrop);
            this.DragEnter += new DragEventHandler(Main_DragEnter);
            slidePanel1.SelectionChanged += new EventHandler(slidePanel1_SelectionChanged);
            layerPanel1.SelectionChanged += new EventHandler(layerPanel1_SelectionChanged);
            layerPanel1.LayerRemoved += new EventHandler(layerPanel1_LayerRemoved);
            txtLayerName.KeyUp += new KeyEventHandler(txtLayerName_KeyUp);
            cmbFont.SelectedIndexChanged += new EventHandler(cmbFont_SelectedIndexChanged);
            cmbSize.TextChanged += new EventHandler(cmbSize_TextChanged);
            btnRecognize.DropDownItemClicked += new ToolStripItemClickedEventHandler(btnRecognize_DropDownItemClicked);
            // Needed for the DragEnter and DragDrop handlers above to be raised at all.
            AllowDrop = true;
        }

        /// <summary>
        /// When activation comes from a click on the ribbon, the click on the item under the cursor
        /// is replayed, so that first click is not lost to activation. Drop-down buttons open their
        /// menu instead of being clicked.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            Point p = this.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            
            Control child = this.GetChildAtPoint(p);
            ToolStripItem tsi;

            if (child is Panel)
            {
                child = child.GetChildAtPoint(p);
                if (child is System.Windows.Forms.TabControl)
                {
                    child = child.GetChildAtPoint(p);
                    if (child is TabPage)
                    {
                        // Takes the tool strip as the control at (10, 10) of the selected tab and
                        // hit-tests its items at y = 16, the row where the items sit.
                        child = this.tcMenu.SelectedTab.GetChildAtPoint(new Point(10, 10));
                        tsi = (child as ToolStrip).GetItemAt(p.X, 16);
                        if (tsi != null)
                        {
                            if (tsi is ToolStripDropDownButton)
                            {
                                (tsi as ToolStripDropDownButton).ShowDropDown();
                            }
                            else
                            {
                                tsi.PerformClick();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Records the current tab whenever the menu gets focus, so the tab remembered before a
        /// transformation matches what the user last chose.
        /// </summary>
        void tcMenu_GotFocus(object sender, EventArgs e)
        {
            _tabBeforeTransformation = tcMenu.SelectedTab.Name;
        }
    }
}
