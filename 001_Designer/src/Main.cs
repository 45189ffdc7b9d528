/*
 * This is the main designer form. It hosts a separate WPF presentation window and keeps the slide
 * and layer panels in step with that window's Presentation, in both directions. NewPresentation
 * builds a fresh window and attaches the Presentation events. Those event handlers then update the
 * panels, switch menu tabs, and, when s reports AppMode "Presenter", send pipe-delimited edit
 * messages for text, translation, scale and rotation. The constructor starts an FTP server on a
 * background thread. Main_FormClosing shuts down the receiving thread and the sending socket. The
 * static presentationWindow field is the shared state that nearly every handler reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Ink;
using System.Windows.Input;
using Designer.Windows;
using Microsoft.Win32;
using AdvancedFTPServer;
using System.Timers;
using System.Collections.Generic;
using PresenterCore;
using NetworkingCore;

namespace Designer
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to 0 in the constructor, next to a fresh strokeId.
        /// </summary>
        private int strokeIndexNumber;
        /// <summary>
        /// Static, so a single window reference is shared by every Main instance. The constructor
        /// assigns it and each NewPresentation call replaces it, so it is non-null from
        /// construction onward.
        /// </summary>
        private static PresentationWindow presentationWindow;

        /// <summary>
        /// Holds the name of the menu tab that was selected when a layer manipulation forced the
        /// Transformations tab open. It is only overwritten while a different tab is showing.
        /// </summary>
        private string _tabBeforeTransformation = null;
        /// <summary>
        /// Restarted with a 4000 ms interval on every layer manipulation delta, so its countdown
        /// always runs from the most recent delta.
        /// </summary>
        private System.Timers.Timer _transformationTabTimer;
        private System.Timers.Timer _searchForServersTimer;
        private System.Timers.Timer _resendLastTimer;
        private System.Timers.Timer _resendRequestTimer;
        private Sender s = null;
        private Receiver r = null;

        private Random rand = new Random();

        /// <summary>
        /// Marked volatile because one thread writes it and another reads it. Main_FormClosing
        /// clears it before it joins receiverThread.
        /// </summary>
        private volatile bool isReceiving = false;
        private Thread receiverThread;

        static ThreadStart i;

        /// <summary>
        /// Each entry is an array of decimals. The constructor creates the list empty.
        /// </summary>
        List<decimal[]> receivedStrokePoints;

        private NetworkingCore.Chat chatWindow;
        private NetworkingCore.JoinForm joinForm;
        private NetworkingCore.Logger logger;
        private byte[] _receivedData;
        private AdvancedFTPServer.FTPServer ftpServer;
        /// <summary>
        /// Static and public, so the value is shared by all instances and visible to other classes.
        /// </summary>
        public static bool presenter;
        private PollCreate myPollCreate;
        private PollAnswer myPollAnswer;
        public int slideCnt;

        /// <summary>
        /// The single lock object that guards both stopping and stopped. The existing summary above
        /// Stop relies on this.
        /// </summary>
        private readonly object stopLock = new object();

        private Boolean stopping = false;

        private Boolean stopped = false;

        private NetworkingCore.NetworkSettings netSettingsWindow;

        /// <summary>
        /// Stop, Stopping, SetStopped and Stopped all lock on stopLock, so each read or write of
        /// these two flags is done under the same lock from any thread.
        /// </summary>
        private void Stop()
        {
            lock (stopLock)
            {
                stopping = true;
            }
        }

        private Boolean Stopping
        {
            get
            {
                lock (stopLock)
                {
                    return stopping;
                }
            }
        }

        private void SetStopped()
        {
            lock (stopLock)
            {
                stopped = true;
            }
        }

        private Boolean Stopped
        {
            get
            {
                lock (stopLock)
                {
                    return stopped;
                }
            }
        }

        private bool _programChange = false;
        private bool canRequestResend = true;

        /// <summary>
        /// True while a load reports progress below 100. While it is true, Presentation_LayerAdded
        /// does not add layers to the layer panel one by one.
        /// </summary>
        private bool _isLoadInProgress = false;

        private bool receiver = true;
        private bool sender = false;
        private ArrayList images = new ArrayList();
        /// <summary>
        /// The latest text-layer message built by LayerContent_TextChanged. _delayTimer_Elapsed
        /// sends it when the timer fires, not when the text changes.
        /// </summary>
        private string dataToSend = "";
        private List<string> parsedReceivedData = new List<string>();

        private Guid strokeId;

        /// <summary>
        /// This handler runs on the form's thread, where the other sends run, because Main_Load
        /// makes the form the timer's SynchronizingObject. It sends whatever dataToSend holds at that
        /// moment, so it always sends the latest text rather than the text from the edit that
        /// started the timer.
        /// </summary>
        private void _delayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The send happens only in "Presenter" mode. In that case the timer is stopped after
            // one send, so each burst of edits yields exactly one message.
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send(dataToSend);
                s.ResendAllowed = true;
                _delayTimer.Stop(); 
            }
        }

        /// <summary>
        /// A 1000 ms interval. NewPresentation attaches the elapsed handler, and
        /// LayerContent_TextChanged restarts the timer.
        /// </summary>
        private System.Timers.Timer _delayTimer = new System.Timers.Timer(1000);

        public int pollID = 0;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panMenu;
        private System.Windows.Forms.Panel panPlaceholderLeft;
        private System.Windows.Forms.Panel panLayers;
        private LayerPanel layerPanel;
        private System.Windows.Forms.Panel panPlaceholderRight;
        private SlidePanel slidePanel;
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
        private System.Windows.Forms.ToolStripButton btnSendToBack;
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
        private System.Windows.Forms.ToolStripButton btnFullScreen;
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
        private System.Windows.Forms.Button btnSamplePolls;
        private System.Windows.Forms.ToolStripDropDownButton bPollManagement;
        private System.Windows.Forms.ToolStripMenuItem savePollsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPollsToolStripMenuItem;
        private System.Windows.Forms.Button btnSlideNumber;
        private System.Windows.Forms.ToolStripMenuItem deletePollsToolStripMenuItem;
        private System.Windows.Forms.Button bSlides;
        private System.Windows.Forms.CheckBox cbMultAns;
        private System.Windows.Forms.ToolStripMenuItem createPollsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton btnView;
        internal System.Windows.Forms.ToolStripButton btnImportPptx;
        private System.Windows.Forms.ToolStripButton btnMoveSlideDown;
        private System.Windows.Forms.ToolStripButton btnMoveSlideUp;
        internal System.Windows.Forms.ToolStripButton btnOpen;

        /// <summary>
        /// Debounces typing by stopping and restarting the timer, which resets the 1000 ms
        /// countdown. For example, keystrokes 300 ms apart keep pushing the send back, and a single
        /// send follows 1000 ms after the last keystroke.
        /// </summary>
        private void LayerContent_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _delayTimer.Stop();
            _delayTimer.Start();

            // Builds "7|2|presentationId|layerId|text", with the layer text as the last field. The
            // cast assumes the selected layer is a TextLayer and throws otherwise. This string is
            // overwritten on every change, so only the final text is kept for the pending send.
            dataToSend = "7|2|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|"  + ((TextLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Text;
        }

        /// <summary>
        /// Subscribes to FormClosing, ensures the working directory exists, and starts the FTP
        /// server before the designer controls are built. It then creates an initial presentation
        /// window and settings window.
        /// </summary>
        public Main()
        {
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);

            // Creates the directory that FileLoaded reads from, but only if it does not already
            // exist.
            if (!Directory.Exists("C:\\Test"))
            {
                DirectoryInfo di = Directory.CreateDirectory("C:\\Test");
            }

            // Marked as a background thread, so the running server does not keep the process alive
            // after the form closes.
            new Thread(() => {
                Thread.CurrentThread.IsBackground = true;
                AdvancedFTPServer.Program.Main();
            }).Start();

            InitializeComponent();
            this.strokeId = Guid.NewGuid();
            this.strokeIndexNumber = 0;
            // This initial window means presentationWindow is already non-null on the first
            // NewPresentation call. That call therefore runs the teardown branch and closes this
            // window.
            presentationWindow = new PresentationWindow();
            netSettingsWindow = new NetworkingCore.NetworkSettings();
            receivedStrokePoints = new List<decimal[]>();
        }

        /// <summary>
        /// Both tables stay null until NewPresentation runs, and each NewPresentation call replaces
        /// them with empty tables.
        /// </summary>
        private Hashtable collectionOfStrokes = null;
        private Hashtable strokesToSend = null;

        public SlidePanel SlidePanel
        {
            get { return slidePanel; }
        }

        public LayerPanel LayerPanel
        {
            get { return layerPanel; }
        }

        /// <summary>
        /// Returns the same static window that the handlers reach through presentationWindow.
        /// </summary>
        public PresentationWindow Designer
        {
            get { return presentationWindow; }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the flag and closes the connection before joining. Join then blocks the
            // closing form until receiverThread has ended, and only after that are the thread and
            // r released.
            if (r != null)
            {
                this.isReceiving = false;
                r.closeConnection();
                this.receiverThread.Join();
                receiverThread = null;
                r = null;
            }

            // Closes the socket after the receive side has been shut down, then drops the
            // reference.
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
        /// Replaces the current presentation window with a new empty one. It first disables every
        /// presentation tab and the save and close buttons, then re-enables only Insert, Layer,
        /// Presentation and Slide for the new window. The layer-specific tabs stay disabled until
        /// something enables them again.
        /// </summary>
        private void NewPresentation()
        {
            if (presentationWindow != null)
            {
                // In "Presenter" mode, resetSentDataList is called before the old presentation is
                // closed.
                if(s != null && s.AppMode == "Presenter")
                    s.resetSentDataList();


                // Closing the old window and clearing both panels comes first, so no thumbnails or
                // layer entries from the previous presentation remain.
                presentationWindow.Close();
                this.slidePanel.Clear();
                this.layerPanel.Clear();
                this.EnableTab("tabInsert", false);
                this.EnableTab("tabLayer", false);
                this.EnableTab("tabTextLayer", false);
                this.EnableTab("tabImageLayer", false);
                this.EnableTab("tabInkLayer", false);
                this.EnableTab("tabMultimediaLayer", false);
                this.EnableTab("tabTransformations", false);
                this.EnableTab("tabPresentation", false);
                this.EnableTab("tabSlide", false);
                this.btnClosePresentation.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnSaveAs.Enabled = false;
            }

            // Fresh tables for every presentation, so stroke data never carries over between
            // presentations.
            this.collectionOfStrokes = new Hashtable();
            this.strokesToSend = new Hashtable();

            presentationWindow = new PresentationWindow();
            // Lets the WPF window, shown modelessly from this WinForms form, receive keyboard
            // input correctly.
            ElementHost.EnableModelessKeyboardInterop(presentationWindow);
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(presentationWindow);
            // Owning the window by this form's handle keeps it above the form and tied to the
            // form's minimise and close behaviour.
            helper.Owner = this.Handle;

            this.btnClosePresentation.Enabled = true;
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = true;
            this.EnableTab("tabInsert", true);
            this.EnableTab("tabLayer", true);
            this.EnableTab("tabPresentation", true);
            this.EnableTab("tabSlide", true);

            presentationWindow.Show();

            // PositionWindow is called after Show, once the window exists on screen.
            this.PositionWindow();

            // Add events handlers so Designer may talk to Presenter            
            presentationWindow.Presentation.SlideAdded += new EventHandler(this.Presentation_SlideAdded);
            // Handlers are attached to the new window's Presentation. Each call gets a new
            // Presentation, so these subscriptions do not accumulate on a single object.
            presentationWindow.Presentation.SelectionChanged += new EventHandler(this.Presentation_SelectionChanged);
            presentationWindow.Presentation.LayerAdded += new LayerAddedEventHandler(this.Presentation_LayerAdded);
            presentationWindow.Presentation.LoadProgressChanged += new PresenterCore.LoadProgressChangedEventHandler(Presentation_LoadProgressChanged);
            presentationWindow.Presentation.StylusSystemGesture += new StylusSystemGestureEventHandler(this.Presentation_StylusSystemGesture);
            presentationWindow.Presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(this.Presentation_LayerDeltaManipulation);
            presentationWindow.Presentation.translationTouch += new EventHandler(this.TranslationTouch);
            presentationWindow.Presentation.rotationTouch += new EventHandler(this.RotationTouch);
            presentationWindow.Presentation.scaleTouch += new EventHandler(this.ScaleTouch);
            presentationWindow.Presentation.SlideThumbnailUpdated += new SlideThumbnailUpdatedEventHandler(Presentation_SlideThumbnailUpdated);
            presentationWindow.Presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(Presentation_FlickGestureDetected);
            presentationWindow.MouseMove += new System.Windows.Input.MouseEventHandler(presentationWindow_MouseMove);
            presentationWindow.PreviewMouseUp += new MouseButtonEventHandler(presentationWindow_MouseUp);
            // _delayTimer outlives every presentation. Removing the handler before adding it keeps
            // exactly one subscription no matter how many times NewPresentation runs.
            _delayTimer.Elapsed -= new ElapsedEventHandler(this._delayTimer_Elapsed);
            _delayTimer.Elapsed += new ElapsedEventHandler(this._delayTimer_Elapsed);
        }

        /*          NEW PRESENTATION COM PARÂMETRO          */
        private void NewPresentation(int presentationHashId)
        {
            // Same teardown and rebuild as the parameterless overload, and it finishes by
            // assigning the given id to the new Presentation. It does not call resetSentDataList.
            // It attaches neither translationTouch, rotationTouch, scaleTouch, PreviewMouseUp nor
            // the _delayTimer handler.
            if (presentationWindow != null)
            {
                presentationWindow.Close();
                this.slidePanel.Clear();
                this.layerPanel.Clear();
                this.EnableTab("tabInsert", false);
                this.EnableTab("tabLayer", false);
                this.EnableTab("tabTextLayer", false);
                this.EnableTab("tabImageLayer", false);
                this.EnableTab("tabInkLayer", false);
                this.EnableTab("tabMultimediaLayer", false);
                this.EnableTab("tabTransformations", false);
                this.EnableTab("tabPresentation", false);
                this.EnableTab("tabSlide", false);
                this.btnClosePresentation.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnSaveAs.Enabled = false;
            }

            // As in the other overload, the stroke tables are recreated for the new presentation.
            this.collectionOfStrokes = new Hashtable();
            this.strokesToSend = new Hashtable();

            presentationWindow = new PresentationWindow();
            ElementHost.EnableModelessKeyboardInterop(presentationWindow);
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(presentationWindow);
            helper.Owner = this.Handle;

            this.btnClosePresentation.Enabled = true;
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = true;
            this.EnableTab("tabInsert", true);
            this.EnableTab("tabLayer", true);
            this.EnableTab("tabPresentation", true);
            this.EnableTab("tabSlide", true);

            presentationWindow.Show();

            this.PositionWindow();

            // Add events handlers so Designer may talk to Presenter            
            presentationWindow.Presentation.SlideAdded += new EventHandler(this.Presentation_SlideAdded);
            presentationWindow.Presentation.SelectionChanged += new EventHandler(this.Presentation_SelectionChanged);
            presentationWindow.Presentation.LayerAdded += new LayerAddedEventHandler(this.Presentation_LayerAdded);
            presentationWindow.Presentation.LoadProgressChanged += new PresenterCore.LoadProgressChangedEventHandler(Presentation_LoadProgressChanged);
            presentationWindow.Presentation.StylusSystemGesture += new StylusSystemGestureEventHandler(this.Presentation_StylusSystemGesture);
            presentationWindow.Presentation.LayerDeltaManipulation += new LayerDeltaManipulationEventHandler(this.Presentation_LayerDeltaManipulation);
            presentationWindow.Presentation.SlideThumbnailUpdated += new SlideThumbnailUpdatedEventHandler(Presentation_SlideThumbnailUpdated);
            presentationWindow.Presentation.FlickGestureDetected += new FlickGestureDetectedEventHandler(Presentation_FlickGestureDetected);
            presentationWindow.MouseMove += new System.Windows.Input.MouseEventHandler(presentationWindow_MouseMove);

            // The id is set after the window and handlers exist, so getPresentationId in later
            // messages returns this value.
            presentationWindow.Presentation.setPresentationId(presentationHashId);
        }

        /// <summary>
        /// Copies the updated slide thumbnail into the matching slide panel item, looked up by
        /// e.SlideId.
        /// </summary>
        void Presentation_SlideThumbnailUpdated(object sender, ThumbnailUpdatedEventArgs e)
        {
            try
            {
                // The empty catch swallows any failure here, for example an id with no matching
                // panel item. In that case the thumbnail is simply left unchanged.
                slidePanel.Items[e.SlideId].Thumbnail = BitmapFromSource(presentationWindow.Presentation.Slides[e.SlideId].Thumbnail);
            }
            catch (Exception)
            {
            }
        }

        private void tcMenu_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps flicks to actions: up and down reorder the selected layer through the toolbar
        /// buttons, and left and right step through slides. Any other direction does nothing.
        /// </summary>
        void Presentation_FlickGestureDetected(object sender, FlickGestureEventArgs e)
        {
            // PerformClick runs the same Click handling as a user click, so flick and button
            // behaviour cannot drift apart.
            if (e.FlickDirection == FlickDirection.Up)
            {
                btnBringToFront.PerformClick();
            }
            else if (e.FlickDirection == FlickDirection.Down)
            {
                btnSendToBack.PerformClick();
            }
            else if (e.FlickDirection == FlickDirection.Left)
            {
                slidePanel.Previous();
            }
            else if (e.FlickDirection == FlickDirection.Right)
            {
                slidePanel.Next();
            }
        }

        /// <summary>
        /// A right tap with the stylus opens the layer properties, with this form as the owner. All
        /// other system gestures are ignored.
        /// </summary>
        void Presentation_StylusSystemGesture(object sender, StylusSystemGestureEventArgs e)
        {
            if (e.SystemGesture == SystemGesture.RightTap)
            {
                this.layerPanel.ShowProperties(this);
            }
        }

        /// <summary>
        /// Brings the Transformations tab forward while a non-image layer is being manipulated. It
        /// also keeps the font size box in sync when a text layer is scaled.
        /// </summary>
        void Presentation_LayerDeltaManipulation(object sender, ManipulationDeltaEventArgs e)
        {
            // Image layers return here, so manipulating them changes neither the tab nor the
            // timer.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.ImageLayer) return;

            // Change tab only if new tab is not Transformations tab
            if (tcMenu.SelectedTab.Name != "tabTransformations")
            {
                // Remembered only when switching away from another tab. Repeated deltas therefore
                // keep the first tab, not "tabTransformations".
                _tabBeforeTransformation = tcMenu.SelectedTab.Name;
                tcMenu.SelectTab("tabTransformations");
            }

            // Stop, set, Start restarts the 4000 ms countdown on each delta. A continuous drag
            // keeps it from elapsing until 4 seconds after the last delta.
            _transformationTabTimer.Stop();
            _transformationTabTimer.Interval = 4000;
            _transformationTabTimer.Start();

            // Update font size combo box on the Text insertion tab
            if (Designer.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer
                && e.DeltaManipulation.Scale.X != 1)
            {
                // Runs only when the horizontal scale delta is not exactly 1, which means a real
                // resize happened.
                TextLayer textLayer = Designer.Presentation.SelectedSlide.SelectedLayer as TextLayer;
                _programChange = true;
                // Shows the effective size, computed as FontSize × CurrentScale.Y rounded to a
                // whole number. For example, 24 × 1.5 gives 36, and 24 × 1.26 = 30.24 gives 30.
                // Math.Round rounds halves to even, so 12 × 1.375 = 16.5 gives 16.
                cmbSize.Text = Math.Round(textLayer.FontSize * textLayer.CurrentScale.Y,0).ToString();
            }
        }

        /// <summary>
        /// In "Presenter" mode, sends "4|20|presentationId|slideHashId|layerId|x|y|n". Here x and y
        /// come from getCurrentTranslation, and n is a random number from 0 to 999. The numbers are
        /// formatted with the current culture.
        /// </summary>
        private void TranslationTouch(object sender, EventArgs e)
        {
            System.Windows.Point pt = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // The random last field makes two otherwise identical messages differ, for example
                // when a layer is moved back to the same position.
                s.send("4|20|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getCurrentTranslation().X + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getCurrentTranslation().Y + "|" + this.rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Same layout as TranslationTouch but with code 21. The two values are the layer's
        /// CurrentScale X and Y, followed by a random 0–999 field.
        /// </summary>
        private void ScaleTouch(object sender, EventArgs e)
        {
            System.Windows.Point pt = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|21|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.CurrentScale.X + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.CurrentScale.Y + "|" + this.rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Code 22 carries a single value, the layer's Rotation, followed by the random 0–999
        /// field. That makes one field fewer than the translation and scale messages.
        /// </summary>
        private void RotationTouch(object sender, EventArgs e)
        {
            System.Windows.Point pt = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|22|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation + "|" + this.rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Chooses how to load by the file's extension. ".xps" is imported into the new
        /// Presentation, and ".tpr" is loaded with Presentation.Load. Any other extension does
        /// nothing.
        /// </summary>
        private void FileLoaded(object sender, EventArgs e)
        {
            // The path is fixed and sits inside the directory the constructor creates.
            FileInfo fi = new FileInfo("C:\\Test\\test.tpr");
            switch (fi.Extension)
            {
                case ".xps": // Load XPS File
                    this.NewPresentation();
                    Presentation.LoadXpsFile(new Uri(fi.FullName), presentationWindow.Presentation);
                    break;
                case ".tpr":
                    // NewPresentation must run before Load. Load fills the new window's
                    // Presentation, and the LayerAdded and LoadProgressChanged handlers are
                    // attached only in NewPresentation.
                    this.NewPresentation();
                    presentationWindow.Presentation.Load(fi.FullName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Layers that arrive during a load are skipped. The panel is refilled from the selected
        /// slide's layer collection when selection changes instead.
        /// </summary>
        private void Presentation_LayerAdded(object sender, LayerAddedEventArgs e)
        {
            if(!_isLoadInProgress) this.layerPanel.Add(e.Layer, true);
        }

        /// <summary>
        /// Progress values below 100 mark a load as running, and exactly 100 ends it. For example,
        /// 40 sets _isLoadInProgress to true, and 100 sets it to false and selects the first slide.
        /// </summary>
        private void Presentation_LoadProgressChanged(object sender, PresenterCore.ProgressChangedEventArgs e)
        {
            if (e.Progress != 100d)
            {
                _isLoadInProgress = true;
            }
            else
            {
                _isLoadInProgress = false;
                // Indexes item 0, so it requires at least one slide in the panel once loading
                // completes.
                slidePanel.SelectedItem = slidePanel.Items[0];
            }

            // The loader display is updated for every value, including the final 100.
            PreLoader.SetProgress(e.Progress);
        }

        /// <summary>
        /// Keeps the panels following the Presentation. It highlights the selected slide by its
        /// SlideId, then rebuilds the layer list from that slide's layers.
        /// </summary>
        private void Presentation_SelectionChanged(object sender, EventArgs e)
        {
            // Reads the selection from the event sender rather than presentationWindow, so the
            // sender must be a Presentation.
            slidePanel.SelectItem((sender as Presentation).SelectedSlide.SlideId);
            this.layerPanel.AddCollection(presentationWindow.Presentation.SelectedSlide.Layers);           
        }

        /// <summary>
        /// Assumes the new slide is the last one in Slides and registers its SlideHashId with the
        /// slide panel.
        /// </summary>
        private void Presentation_SlideAdded(object sender, EventArgs e)
        {
            slidePanel.AddSlide(presentationWindow.Presentation.Slides[presentationWindow.Presentation.Slides.Count - 1].SlideHashId);
        }

        /// <summary>
        /// The reverse direction: the slide panel's selected index picks the slide in the
        /// Presentation, and the layer list is rebuilt from it.
        /// </summary>
        private void slidePanel_SelectionChanged(object sender, EventArgs e)
        {
            // This relies on the panel's item order matching the Presentation's Slides order,
            // because an index is passed and not an id.
            presentationWindow.Presentation.SelectSlide(slidePanel.SelectedIndex);
            this.layerPanel.AddCollection(presentationWindow.Presentation.SelectedSlide.Layers);
        }
    }
}
