namespace Designer
{
    partial class Main
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panMenu = new System.Windows.Forms.Panel();
            this.tcMenu = new System.Windows.Forms.TabControl();
            this.tabFile = new System.Windows.Forms.TabPage();
            this.tsFile = new System.Windows.Forms.ToolStrip();
            this.btnNewPresentation = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnImportPptx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClosePresentation = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.tabInsert = new System.Windows.Forms.TabPage();
            this.tsInsert = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.btnInsertText = new System.Windows.Forms.ToolStripButton();
            this.btnInsertImage = new System.Windows.Forms.ToolStripButton();
            this.btnInsertInk = new System.Windows.Forms.ToolStripButton();
            this.btnInsertMultimedia = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnInsertSlide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tabLayer = new System.Windows.Forms.TabPage();
            this.tsLayer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.txtLayerName = new System.Windows.Forms.ToolStripTextBox();
            this.btnShowKeyboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.btnTransparencyDown = new System.Windows.Forms.ToolStripButton();
            this.btnTransparencyUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel20 = new System.Windows.Forms.ToolStripLabel();
            this.btnSendToBack = new System.Windows.Forms.ToolStripButton();
            this.btnBringToFront = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel21 = new System.Windows.Forms.ToolStripLabel();
            this.btnVisibility = new System.Windows.Forms.ToolStripButton();
            this.btnDualView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveLayer = new System.Windows.Forms.ToolStripButton();
            this.tabTextLayer = new System.Windows.Forms.TabPage();
            this.tsTextLayer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.btnAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.btnAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.btnAlignRight = new System.Windows.Forms.ToolStripButton();
            this.btnAlignJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.cmbFont = new Designer.FontToolStripComboBox();
            this.cmbSize = new Designer.SizeToolStripComboBox();
            this.btnFontColor = new System.Windows.Forms.ToolStripButton();
            this.btnFontSizeDown = new System.Windows.Forms.ToolStripButton();
            this.btnFontSizeUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.btnBold = new System.Windows.Forms.ToolStripButton();
            this.btnItalic = new System.Windows.Forms.ToolStripButton();
            this.btnUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.btnBulletList = new System.Windows.Forms.ToolStripButton();
            this.btnNumberingList = new System.Windows.Forms.ToolStripButton();
            this.tabImageLayer = new System.Windows.Forms.TabPage();
            this.tsImageLayer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.btnBrowseImage = new System.Windows.Forms.ToolStripButton();
            this.tabInkLayer = new System.Windows.Forms.TabPage();
            this.tsInkLayer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.btnPenMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuInkMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectionMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEraseByStroke = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPenStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuRoundPen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSquarePen = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPenSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnu3px = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu5px = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu7px = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu10px = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu12px = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu16px = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.btnBlack = new System.Windows.Forms.ToolStripButton();
            this.btnBrown = new System.Windows.Forms.ToolStripButton();
            this.btnGreen = new System.Windows.Forms.ToolStripButton();
            this.btnRed = new System.Windows.Forms.ToolStripButton();
            this.btnBlue = new System.Windows.Forms.ToolStripButton();
            this.btnYellow = new System.Windows.Forms.ToolStripButton();
            this.btnWhite = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.btnCustomColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnRecognize = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel24 = new System.Windows.Forms.ToolStripLabel();
            this.btnClearSelection = new System.Windows.Forms.ToolStripButton();
            this.tabMultimediaLayer = new System.Windows.Forms.TabPage();
            this.tsMultimediaLayer = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.btnBrowseMedia = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnPlayMedia = new System.Windows.Forms.ToolStripButton();
            this.btnPauseMedia = new System.Windows.Forms.ToolStripButton();
            this.btnStopMedia = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel22 = new System.Windows.Forms.ToolStripLabel();
            this.lblStartPosition = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel23 = new System.Windows.Forms.ToolStripLabel();
            this.btnAddHours = new System.Windows.Forms.ToolStripButton();
            this.btnRemHours = new System.Windows.Forms.ToolStripButton();
            this.btnAddMin = new System.Windows.Forms.ToolStripButton();
            this.btnRemMin = new System.Windows.Forms.ToolStripButton();
            this.btnAddSec = new System.Windows.Forms.ToolStripButton();
            this.btnRemSec = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel25 = new System.Windows.Forms.ToolStripLabel();
            this.lblVolume = new System.Windows.Forms.ToolStripLabel();
            this.btnVolumeUp = new System.Windows.Forms.ToolStripButton();
            this.btnVolumeDown = new System.Windows.Forms.ToolStripButton();
            this.tabTransformations = new System.Windows.Forms.TabPage();
            this.tsTransformations = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.btnMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRight = new System.Windows.Forms.ToolStripButton();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnRotateCCW = new System.Windows.Forms.ToolStripButton();
            this.btnRotateCW = new System.Windows.Forms.ToolStripButton();
            this.btnRotate0 = new System.Windows.Forms.ToolStripButton();
            this.btnRotate90 = new System.Windows.Forms.ToolStripButton();
            this.btnRotate180 = new System.Windows.Forms.ToolStripButton();
            this.btnRotate270 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.btnSizeUp = new System.Windows.Forms.ToolStripButton();
            this.btnSizeDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.btnLockPosition = new System.Windows.Forms.ToolStripButton();
            this.btnLockSize = new System.Windows.Forms.ToolStripButton();
            this.btnLockRotation = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.btnResetTransformation = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tabSlide = new System.Windows.Forms.TabPage();
            this.tsSlide = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel28 = new System.Windows.Forms.ToolStripLabel();
            this.btnRemoveSlide = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel26 = new System.Windows.Forms.ToolStripLabel();
            this.btnPrevSlide = new System.Windows.Forms.ToolStripButton();
            this.btnNextSlide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel27 = new System.Windows.Forms.ToolStripLabel();
            this.btnMoveSlideUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveSlideDown = new System.Windows.Forms.ToolStripButton();
            this.tabPresentation = new System.Windows.Forms.TabPage();
            this.tsPresentation = new System.Windows.Forms.ToolStrip();
            this.btnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.btnPreview = new System.Windows.Forms.ToolStripButton();
            this.tabNetworking = new System.Windows.Forms.TabPage();
            this.tsNetworking = new System.Windows.Forms.ToolStrip();
            this.cb_mode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_start = new System.Windows.Forms.ToolStripButton();
            this.btn_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_networkSettings = new System.Windows.Forms.ToolStripButton();
            this.btn_chat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.bPollManagement = new System.Windows.Forms.ToolStripDropDownButton();
            this.createPollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAnswer = new System.Windows.Forms.ToolStripButton();
            this.btnResults = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSamplePolls = new System.Windows.Forms.Button();
            this.btnSlideNumber = new System.Windows.Forms.Button();
            this.bSlides = new System.Windows.Forms.Button();
            this.cbMultAns = new System.Windows.Forms.CheckBox();
            this.panPlaceholderLeft = new System.Windows.Forms.Panel();
            this.slidePanel = new Designer.SlidePanel();
            this.panPlaceholderRight = new System.Windows.Forms.Panel();
            this.panLayers = new System.Windows.Forms.Panel();
            this.layerPanel = new Designer.LayerPanel();
            this.panMenu.SuspendLayout();
            this.tcMenu.SuspendLayout();
            this.tabFile.SuspendLayout();
            this.tsFile.SuspendLayout();
            this.tabInsert.SuspendLayout();
            this.tsInsert.SuspendLayout();
            this.tabLayer.SuspendLayout();
            this.tsLayer.SuspendLayout();
            this.tabTextLayer.SuspendLayout();
            this.tsTextLayer.SuspendLayout();
            this.tabImageLayer.SuspendLayout();
            this.tsImageLayer.SuspendLayout();
            this.tabInkLayer.SuspendLayout();
            this.tsInkLayer.SuspendLayout();
            this.tabMultimediaLayer.SuspendLayout();
            this.tsMultimediaLayer.SuspendLayout();
            this.tabTransformations.SuspendLayout();
            this.tsTransformations.SuspendLayout();
            this.tabSlide.SuspendLayout();
            this.tsSlide.SuspendLayout();
            this.tabPresentation.SuspendLayout();
            this.tsPresentation.SuspendLayout();
            this.tabNetworking.SuspendLayout();
            this.tsNetworking.SuspendLayout();
            this.panPlaceholderLeft.SuspendLayout();
            this.panPlaceholderRight.SuspendLayout();
            this.panLayers.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMenu
            // 
            this.panMenu.Controls.Add(this.tcMenu);
            this.panMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMenu.Location = new System.Drawing.Point(0, 0);
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new System.Drawing.Size(1264, 109);
            this.panMenu.TabIndex = 0;
            // 
            // tcMenu
            // 
            this.tcMenu.Controls.Add(this.tabFile);
            this.tcMenu.Controls.Add(this.tabInsert);
            this.tcMenu.Controls.Add(this.tabLayer);
            this.tcMenu.Controls.Add(this.tabTextLayer);
            this.tcMenu.Controls.Add(this.tabImageLayer);
            this.tcMenu.Controls.Add(this.tabInkLayer);
            this.tcMenu.Controls.Add(this.tabMultimediaLayer);
            this.tcMenu.Controls.Add(this.tabTransformations);
            this.tcMenu.Controls.Add(this.tabSlide);
            this.tcMenu.Controls.Add(this.tabPresentation);
            this.tcMenu.Controls.Add(this.tabNetworking);
            this.tcMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMenu.Location = new System.Drawing.Point(0, 0);
            this.tcMenu.Name = "tcMenu";
            this.tcMenu.SelectedIndex = 0;
            this.tcMenu.Size = new System.Drawing.Size(1264, 109);
            this.tcMenu.TabIndex = 0;
            // 
            // tabFile
            // 
            this.tabFile.Controls.Add(this.tsFile);
            this.tabFile.Location = new System.Drawing.Point(4, 22);
            this.tabFile.Name = "tabFile";
            this.tabFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabFile.Size = new System.Drawing.Size(1256, 83);
            this.tabFile.TabIndex = 0;
            this.tabFile.Text = "File";
            this.tabFile.UseVisualStyleBackColor = true;
            // 
            // tsFile
            // 
            this.tsFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFile.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewPresentation,
            this.btnOpen,
            this.btnImportPptx,
            this.toolStripSeparator8,
            this.btnSave,
            this.btnSaveAs,
            this.toolStripSeparator10,
            this.btnClosePresentation,
            this.btnExit});
            this.tsFile.Location = new System.Drawing.Point(3, 3);
            this.tsFile.Name = "tsFile";
            this.tsFile.Size = new System.Drawing.Size(1250, 25);
            this.tsFile.TabIndex = 0;
            this.tsFile.Text = "tsFile";
            // 
            // btnNewPresentation
            // 
            this.btnNewPresentation.Name = "btnNewPresentation";
            this.btnNewPresentation.Text = "New";
            this.btnNewPresentation.Click += new System.EventHandler(this.btnNewPresentation_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnImportPptx
            // 
            this.btnImportPptx.Name = "btnImportPptx";
            this.btnImportPptx.Text = "Import PPTX";
            this.btnImportPptx.Click += new System.EventHandler(this.btnImportPptx_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "Save as";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // btnClosePresentation
            // 
            this.btnClosePresentation.Enabled = false;
            this.btnClosePresentation.Name = "btnClosePresentation";
            this.btnClosePresentation.Text = "Close";
            this.btnClosePresentation.Click += new System.EventHandler(this.btnClosePresentation_Click);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tabInsert
            // 
            this.tabInsert.Controls.Add(this.tsInsert);
            this.tabInsert.Location = new System.Drawing.Point(4, 22);
            this.tabInsert.Name = "tabInsert";
            this.tabInsert.Padding = new System.Windows.Forms.Padding(3);
            this.tabInsert.Size = new System.Drawing.Size(1256, 83);
            this.tabInsert.TabIndex = 1;
            this.tabInsert.Text = "Insert";
            this.tabInsert.UseVisualStyleBackColor = true;
            // 
            // tsInsert
            // 
            this.tsInsert.Enabled = false;
            this.tsInsert.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsInsert.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsInsert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.btnInsertText,
            this.btnInsertImage,
            this.btnInsertInk,
            this.btnInsertMultimedia,
            this.toolStripSeparator1,
            this.toolStripLabel5,
            this.btnInsertSlide,
            this.toolStripSeparator2});
            this.tsInsert.Location = new System.Drawing.Point(3, 3);
            this.tsInsert.Name = "tsInsert";
            this.tsInsert.Size = new System.Drawing.Size(1250, 25);
            this.tsInsert.TabIndex = 0;
            this.tsInsert.Text = "tsInsert";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = "Layer:";
            // 
            // btnInsertText
            // 
            this.btnInsertText.Name = "btnInsertText";
            this.btnInsertText.Text = "Text";
            this.btnInsertText.Click += new System.EventHandler(this.btnInsertText_Click);
            // 
            // btnInsertImage
            // 
            this.btnInsertImage.Name = "btnInsertImage";
            this.btnInsertImage.Text = "Image";
            this.btnInsertImage.Click += new System.EventHandler(this.btnInsertImage_Click);
            // 
            // btnInsertInk
            // 
            this.btnInsertInk.Name = "btnInsertInk";
            this.btnInsertInk.Text = "Ink";
            this.btnInsertInk.Click += new System.EventHandler(this.btnInsertInk_Click);
            // 
            // btnInsertMultimedia
            // 
            this.btnInsertMultimedia.Name = "btnInsertMultimedia";
            this.btnInsertMultimedia.Text = "Media";
            this.btnInsertMultimedia.Click += new System.EventHandler(this.btnInsertMultimedia_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Text = "Slide:";
            // 
            // btnInsertSlide
            // 
            this.btnInsertSlide.Name = "btnInsertSlide";
            this.btnInsertSlide.Text = "New slide";
            this.btnInsertSlide.Click += new System.EventHandler(this.btnInsertSlide_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tabLayer
            // 
            this.tabLayer.Controls.Add(this.tsLayer);
            this.tabLayer.Location = new System.Drawing.Point(4, 22);
            this.tabLayer.Name = "tabLayer";
            this.tabLayer.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayer.Size = new System.Drawing.Size(1256, 83);
            this.tabLayer.TabIndex = 2;
            this.tabLayer.Text = "Layer";
            this.tabLayer.UseVisualStyleBackColor = true;
            // 
            // tsLayer
            // 
            this.tsLayer.Enabled = false;
            this.tsLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLayer.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel18,
            this.txtLayerName,
            this.btnShowKeyboard,
            this.toolStripSeparator14,
            this.toolStripLabel19,
            this.btnTransparencyDown,
            this.btnTransparencyUp,
            this.toolStripSeparator12,
            this.toolStripLabel20,
            this.btnSendToBack,
            this.btnBringToFront,
            this.toolStripSeparator13,
            this.toolStripLabel21,
            this.btnVisibility,
            this.btnDualView,
            this.toolStripSeparator15,
            this.btnRemoveLayer});
            this.tsLayer.Location = new System.Drawing.Point(3, 3);
            this.tsLayer.Name = "tsLayer";
            this.tsLayer.Size = new System.Drawing.Size(1250, 25);
            this.tsLayer.TabIndex = 0;
            this.tsLayer.Text = "tsLayer";
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel18.Text = "Name:";
            // 
            // txtLayerName
            // 
            this.txtLayerName.Name = "txtLayerName";
            this.txtLayerName.Size = new System.Drawing.Size(150, 25);
            // 
            // btnShowKeyboard
            // 
            this.btnShowKeyboard.Name = "btnShowKeyboard";
            this.btnShowKeyboard.Text = "Keyboard";
            this.btnShowKeyboard.Click += new System.EventHandler(this.btnShowKeyboard_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel19.Text = "Transparency:";
            // 
            // btnTransparencyDown
            // 
            this.btnTransparencyDown.Name = "btnTransparencyDown";
            this.btnTransparencyDown.Text = "Less";
            this.btnTransparencyDown.Click += new System.EventHandler(this.btnTransparencyDown_Click);
            // 
            // btnTransparencyUp
            // 
            this.btnTransparencyUp.Name = "btnTransparencyUp";
            this.btnTransparencyUp.Text = "More";
            this.btnTransparencyUp.Click += new System.EventHandler(this.btnTransparencyUp_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // toolStripLabel20
            // 
            this.toolStripLabel20.Name = "toolStripLabel20";
            this.toolStripLabel20.Text = "Order:";
            // 
            // btnSendToBack
            // 
            this.btnSendToBack.Name = "btnSendToBack";
            this.btnSendToBack.Text = "To back";
            this.btnSendToBack.Click += new System.EventHandler(this.btnSendToBack_Click);
            // 
            // btnBringToFront
            // 
            this.btnBringToFront.Name = "btnBringToFront";
            this.btnBringToFront.Text = "To front";
            this.btnBringToFront.Click += new System.EventHandler(this.btnBringToFront_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // toolStripLabel21
            // 
            this.toolStripLabel21.Name = "toolStripLabel21";
            this.toolStripLabel21.Text = "Visibility:";
            // 
            // btnVisibility
            // 
            this.btnVisibility.CheckOnClick = true;
            this.btnVisibility.Name = "btnVisibility";
            this.btnVisibility.Text = "Visible";
            this.btnVisibility.Click += new System.EventHandler(this.btnVisibility_Click);
            // 
            // btnDualView
            // 
            this.btnDualView.CheckOnClick = true;
            this.btnDualView.Name = "btnDualView";
            this.btnDualView.Text = "Dual view";
            this.btnDualView.Click += new System.EventHandler(this.btnDualView_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // btnRemoveLayer
            // 
            this.btnRemoveLayer.Name = "btnRemoveLayer";
            this.btnRemoveLayer.Text = "Remove";
            this.btnRemoveLayer.Click += new System.EventHandler(this.btnRemoveLayer_Click);
            // 
            // tabTextLayer
            // 
            this.tabTextLayer.Controls.Add(this.tsTextLayer);
            this.tabTextLayer.Location = new System.Drawing.Point(4, 22);
            this.tabTextLayer.Name = "tabTextLayer";
            this.tabTextLayer.Padding = new System.Windows.Forms.Padding(3);
            this.tabTextLayer.Size = new System.Drawing.Size(1256, 83);
            this.tabTextLayer.TabIndex = 3;
            this.tabTextLayer.Text = "Text";
            this.tabTextLayer.UseVisualStyleBackColor = true;
            // 
            // tsTextLayer
            // 
            this.tsTextLayer.Enabled = false;
            this.tsTextLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTextLayer.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsTextLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.btnAlignLeft,
            this.btnAlignCenter,
            this.btnAlignRight,
            this.btnAlignJustify,
            this.toolStripSeparator6,
            this.toolStripLabel8,
            this.cmbFont,
            this.cmbSize,
            this.btnFontColor,
            this.btnFontSizeDown,
            this.btnFontSizeUp,
            this.toolStripSeparator7,
            this.toolStripLabel9,
            this.btnBold,
            this.btnItalic,
            this.btnUnderline,
            this.toolStripSeparator9,
            this.toolStripLabel10,
            this.btnBulletList,
            this.btnNumberingList});
            this.tsTextLayer.Location = new System.Drawing.Point(3, 3);
            this.tsTextLayer.Name = "tsTextLayer";
            this.tsTextLayer.Size = new System.Drawing.Size(1250, 25);
            this.tsTextLayer.TabIndex = 0;
            this.tsTextLayer.Text = "tsTextLayer";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Text = "Align:";
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Text = "Left";
            this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // btnAlignCenter
            // 
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Text = "Center";
            this.btnAlignCenter.Click += new System.EventHandler(this.btnAlignCenter_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Text = "Right";
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // btnAlignJustify
            // 
            this.btnAlignJustify.Name = "btnAlignJustify";
            this.btnAlignJustify.Text = "Justify";
            this.btnAlignJustify.Click += new System.EventHandler(this.btnAlignJustify_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Text = "Font:";
            // 
            // cmbFont
            // 
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(200, 33);
            // 
            // cmbSize
            // 
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(60, 33);
            // 
            // btnFontColor
            // 
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Text = "Colour";
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // btnFontSizeDown
            // 
            this.btnFontSizeDown.Name = "btnFontSizeDown";
            this.btnFontSizeDown.Text = "Smaller";
            this.btnFontSizeDown.Click += new System.EventHandler(this.btnFontSizeDown_Click);
            // 
            // btnFontSizeUp
            // 
            this.btnFontSizeUp.Name = "btnFontSizeUp";
            this.btnFontSizeUp.Text = "Larger";
            this.btnFontSizeUp.Click += new System.EventHandler(this.btnFontSizeUp_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Text = "Style:";
            // 
            // btnBold
            // 
            this.btnBold.Name = "btnBold";
            this.btnBold.Text = "Bold";
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Text = "Italic";
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Text = "Underline";
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Text = "Lists:";
            // 
            // btnBulletList
            // 
            this.btnBulletList.Name = "btnBulletList";
            this.btnBulletList.Text = "Bullets";
            this.btnBulletList.Click += new System.EventHandler(this.btnBulletList_Click);
            // 
            // btnNumberingList
            // 
            this.btnNumberingList.Name = "btnNumberingList";
            this.btnNumberingList.Text = "Numbering";
            this.btnNumberingList.Click += new System.EventHandler(this.btnNumberingList_Click);
            // 
            // tabImageLayer
            // 
            this.tabImageLayer.Controls.Add(this.tsImageLayer);
            this.tabImageLayer.Location = new System.Drawing.Point(4, 22);
            this.tabImageLayer.Name = "tabImageLayer";
            this.tabImageLayer.Padding = new System.Windows.Forms.Padding(3);
            this.tabImageLayer.Size = new System.Drawing.Size(1256, 83);
            this.tabImageLayer.TabIndex = 4;
            this.tabImageLayer.Text = "Image";
            this.tabImageLayer.UseVisualStyleBackColor = true;
            // 
            // tsImageLayer
            // 
            this.tsImageLayer.Enabled = false;
            this.tsImageLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsImageLayer.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsImageLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel11,
            this.btnBrowseImage});
            this.tsImageLayer.Location = new System.Drawing.Point(3, 3);
            this.tsImageLayer.Name = "tsImageLayer";
            this.tsImageLayer.Size = new System.Drawing.Size(1250, 25);
            this.tsImageLayer.TabIndex = 0;
            this.tsImageLayer.Text = "tsImageLayer";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Text = "Image:";
            // 
            // btnBrowseImage
            // 
            this.btnBrowseImage.Name = "btnBrowseImage";
            this.btnBrowseImage.Text = "Browse";
            this.btnBrowseImage.Click += new System.EventHandler(this.btnBrowseImage_Click);
            // 
            // tabInkLayer
            // 
            this.tabInkLayer.Controls.Add(this.tsInkLayer);
            this.tabInkLayer.Location = new System.Drawing.Point(4, 22);
            this.tabInkLayer.Name = "tabInkLayer";
            this.tabInkLayer.Padding = new System.Windows.Forms.Padding(3);
            this.tabInkLayer.Size = new System.Drawing.Size(1256, 83);
            this.tabInkLayer.TabIndex = 5;
            this.tabInkLayer.Text = "Ink";
            this.tabInkLayer.UseVisualStyleBackColor = true;
            // 
            // tsInkLayer
            // 
            this.tsInkLayer.Enabled = false;
            this.tsInkLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsInkLayer.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsInkLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel12,
            this.btnPenMode,
            this.btnPenStyle,
            this.btnPenSize,
            this.toolStripSeparator11,
            this.toolStripLabel15,
            this.btnBlack,
            this.btnBrown,
            this.btnGreen,
            this.btnRed,
            this.btnBlue,
            this.btnYellow,
            this.btnWhite,
            this.toolStripLabel16,
            this.btnCustomColor,
            this.toolStripSeparator16,
            this.toolStripLabel1,
            this.btnRecognize,
            this.toolStripSeparator3,
            this.toolStripLabel24,
            this.btnClearSelection});
            this.tsInkLayer.Location = new System.Drawing.Point(3, 3);
            this.tsInkLayer.Name = "tsInkLayer";
            this.tsInkLayer.Size = new System.Drawing.Size(1250, 25);
            this.tsInkLayer.TabIndex = 0;
            this.tsInkLayer.Text = "tsInkLayer";
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Text = "Pen:";
            // 
            // btnPenMode
            // 
            this.btnPenMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInkMode,
            this.mnuSelectionMode,
            this.mnuEraseByStroke});
            this.btnPenMode.Name = "btnPenMode";
            this.btnPenMode.Text = "Mode";
            // 
            // mnuInkMode
            // 
            this.mnuInkMode.Name = "mnuInkMode";
            this.mnuInkMode.Text = "Ink";
            this.mnuInkMode.Click += new System.EventHandler(this.mnuInkMode_Click);
            // 
            // mnuSelectionMode
            // 
            this.mnuSelectionMode.Name = "mnuSelectionMode";
            this.mnuSelectionMode.Text = "Select";
            this.mnuSelectionMode.Click += new System.EventHandler(this.mnuSelectionMode_Click);
            // 
            // mnuEraseByStroke
            // 
            this.mnuEraseByStroke.Name = "mnuEraseByStroke";
            this.mnuEraseByStroke.Text = "Erase by stroke";
            this.mnuEraseByStroke.Click += new System.EventHandler(this.mnuEraseByStroke_Click);
            // 
            // btnPenStyle
            // 
            this.btnPenStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRoundPen,
            this.mnuSquarePen});
            this.btnPenStyle.Name = "btnPenStyle";
            this.btnPenStyle.Text = "Tip";
            // 
            // mnuRoundPen
            // 
            this.mnuRoundPen.Name = "mnuRoundPen";
            this.mnuRoundPen.Text = "Round";
            this.mnuRoundPen.Click += new System.EventHandler(this.mnuRoundPen_Click);
            // 
            // mnuSquarePen
            // 
            this.mnuSquarePen.Name = "mnuSquarePen";
            this.mnuSquarePen.Text = "Square";
            this.mnuSquarePen.Click += new System.EventHandler(this.mnuSquarePen_Click);
            // 
            // btnPenSize
            // 
            this.btnPenSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu3px,
            this.mnu5px,
            this.mnu7px,
            this.mnu10px,
            this.mnu12px,
            this.mnu16px});
            this.btnPenSize.Name = "btnPenSize";
            this.btnPenSize.Text = "Size";
            // 
            // mnu3px
            // 
            this.mnu3px.Name = "mnu3px";
            this.mnu3px.Text = "3 px";
            this.mnu3px.Click += new System.EventHandler(this.mnu3px_Click);
            // 
            // mnu5px
            // 
            this.mnu5px.Name = "mnu5px";
            this.mnu5px.Text = "5 px";
            this.mnu5px.Click += new System.EventHandler(this.mnu5px_Click);
            // 
            // mnu7px
            // 
            this.mnu7px.Name = "mnu7px";
            this.mnu7px.Text = "7 px";
            this.mnu7px.Click += new System.EventHandler(this.mnu7px_Click);
            // 
            // mnu10px
            // 
            this.mnu10px.Name = "mnu10px";
            this.mnu10px.Text = "10 px";
            this.mnu10px.Click += new System.EventHandler(this.mnu10px_Click);
            // 
            // mnu12px
            // 
            this.mnu12px.Name = "mnu12px";
            this.mnu12px.Text = "12 px";
            this.mnu12px.Click += new System.EventHandler(this.mnu12px_Click);
            // 
            // mnu16px
            // 
            this.mnu16px.Name = "mnu16px";
            this.mnu16px.Text = "16 px";
            this.mnu16px.Click += new System.EventHandler(this.mnu16px_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Text = "Colour:";
            // 
            // btnBlack
            // 
            this.btnBlack.Checked = true;
            this.btnBlack.CheckOnClick = true;
            this.btnBlack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Text = "Black";
            this.btnBlack.Click += new System.EventHandler(this.btnBlack_Click);
            // 
            // btnBrown
            // 
            this.btnBrown.CheckOnClick = true;
            this.btnBrown.Name = "btnBrown";
            this.btnBrown.Text = "Brown";
            this.btnBrown.Click += new System.EventHandler(this.btnBrown_Click);
            // 
            // btnGreen
            // 
            this.btnGreen.CheckOnClick = true;
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Text = "Green";
            this.btnGreen.Click += new System.EventHandler(this.btnGreen_Click);
            // 
            // btnRed
            // 
            this.btnRed.CheckOnClick = true;
            this.btnRed.Name = "btnRed";
            this.btnRed.Text = "Red";
            this.btnRed.Click += new System.EventHandler(this.btnRed_Click);
            // 
            // btnBlue
            // 
            this.btnBlue.CheckOnClick = true;
            this.btnBlue.Name = "btnBlue";
            this.btnBlue.Text = "Blue";
            this.btnBlue.Click += new System.EventHandler(this.btnBlue_Click);
            // 
            // btnYellow
            // 
            this.btnYellow.CheckOnClick = true;
            this.btnYellow.Name = "btnYellow";
            this.btnYellow.Text = "Yellow";
            this.btnYellow.Click += new System.EventHandler(this.btnYellow_Click);
            // 
            // btnWhite
            // 
            this.btnWhite.CheckOnClick = true;
            this.btnWhite.Name = "btnWhite";
            this.btnWhite.Text = "White";
            this.btnWhite.Click += new System.EventHandler(this.btnWhite_Click);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Text = "Other:";
            // 
            // btnCustomColor
            // 
            this.btnCustomColor.CheckOnClick = true;
            this.btnCustomColor.Name = "btnCustomColor";
            this.btnCustomColor.Text = "Custom";
            this.btnCustomColor.Click += new System.EventHandler(this.btnCustomColor_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Handwriting:";
            // 
            // btnRecognize
            // 
            this.btnRecognize.Name = "btnRecognize";
            this.btnRecognize.Text = "Recognize";
            this.btnRecognize.Click += new System.EventHandler(this.btnRecognize_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripLabel24
            // 
            this.toolStripLabel24.Name = "toolStripLabel24";
            this.toolStripLabel24.Text = "Selection:";
            // 
            // btnClearSelection
            // 
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Text = "Delete";
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click);
            // 
            // tabMultimediaLayer
            // 
            this.tabMultimediaLayer.Controls.Add(this.tsMultimediaLayer);
            this.tabMultimediaLayer.Location = new System.Drawing.Point(4, 22);
            this.tabMultimediaLayer.Name = "tabMultimediaLayer";
            this.tabMultimediaLayer.Padding = new System.Windows.Forms.Padding(3);
            this.tabMultimediaLayer.Size = new System.Drawing.Size(1256, 83);
            this.tabMultimediaLayer.TabIndex = 6;
            this.tabMultimediaLayer.Text = "Media";
            this.tabMultimediaLayer.UseVisualStyleBackColor = true;
            // 
            // tsMultimediaLayer
            // 
            this.tsMultimediaLayer.Enabled = false;
            this.tsMultimediaLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMultimediaLayer.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMultimediaLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel13,
            this.btnBrowseMedia,
            this.toolStripSeparator20,
            this.toolStripLabel2,
            this.btnPlayMedia,
            this.btnPauseMedia,
            this.btnStopMedia,
            this.toolStripSeparator21,
            this.toolStripLabel22,
            this.lblStartPosition,
            this.toolStripLabel23,
            this.btnAddHours,
            this.btnRemHours,
            this.btnAddMin,
            this.btnRemMin,
            this.btnAddSec,
            this.btnRemSec,
            this.toolStripSeparator22,
            this.toolStripLabel25,
            this.lblVolume,
            this.btnVolumeUp,
            this.btnVolumeDown});
            this.tsMultimediaLayer.Location = new System.Drawing.Point(3, 3);
            this.tsMultimediaLayer.Name = "tsMultimediaLayer";
            this.tsMultimediaLayer.Size = new System.Drawing.Size(1250, 25);
            this.tsMultimediaLayer.TabIndex = 0;
            this.tsMultimediaLayer.Text = "tsMultimediaLayer";
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Text = "Media:";
            // 
            // btnBrowseMedia
            // 
            this.btnBrowseMedia.Name = "btnBrowseMedia";
            this.btnBrowseMedia.Text = "Browse";
            this.btnBrowseMedia.Click += new System.EventHandler(this.btnBrowseMedia_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "Playback:";
            // 
            // btnPlayMedia
            // 
            this.btnPlayMedia.Name = "btnPlayMedia";
            this.btnPlayMedia.Text = "Play";
            this.btnPlayMedia.Click += new System.EventHandler(this.btnPlayMedia_Click);
            // 
            // btnPauseMedia
            // 
            this.btnPauseMedia.Name = "btnPauseMedia";
            this.btnPauseMedia.Text = "Pause";
            this.btnPauseMedia.Click += new System.EventHandler(this.btnPauseMedia_Click);
            // 
            // btnStopMedia
            // 
            this.btnStopMedia.Name = "btnStopMedia";
            this.btnStopMedia.Text = "Stop";
            this.btnStopMedia.Click += new System.EventHandler(this.btnStopMedia_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // toolStripLabel22
            // 
            this.toolStripLabel22.Name = "toolStripLabel22";
            this.toolStripLabel22.Text = "Start:";
            // 
            // lblStartPosition
            // 
            this.lblStartPosition.Name = "lblStartPosition";
            this.lblStartPosition.Text = "00:00:00";
            // 
            // toolStripLabel23
            // 
            this.toolStripLabel23.Name = "toolStripLabel23";
            this.toolStripLabel23.Text = "Set:";
            // 
            // btnAddHours
            // 
            this.btnAddHours.Name = "btnAddHours";
            this.btnAddHours.Text = "+h";
            this.btnAddHours.Click += new System.EventHandler(this.btnAddHours_Click);
            // 
            // btnRemHours
            // 
            this.btnRemHours.Name = "btnRemHours";
            this.btnRemHours.Text = "-h";
            this.btnRemHours.Click += new System.EventHandler(this.btnRemHours_Click);
            // 
            // btnAddMin
            // 
            this.btnAddMin.Name = "btnAddMin";
            this.btnAddMin.Text = "+min";
            this.btnAddMin.Click += new System.EventHandler(this.btnAddMin_Click);
            // 
            // btnRemMin
            // 
            this.btnRemMin.Name = "btnRemMin";
            this.btnRemMin.Text = "-min";
            this.btnRemMin.Click += new System.EventHandler(this.btnRemMin_Click);
            // 
            // btnAddSec
            // 
            this.btnAddSec.Name = "btnAddSec";
            this.btnAddSec.Text = "+s";
            this.btnAddSec.Click += new System.EventHandler(this.btnAddSec_Click);
            // 
            // btnRemSec
            // 
            this.btnRemSec.Name = "btnRemSec";
            this.btnRemSec.Text = "-s";
            this.btnRemSec.Click += new System.EventHandler(this.btnRemSec_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // toolStripLabel25
            // 
            this.toolStripLabel25.Name = "toolStripLabel25";
            this.toolStripLabel25.Text = "Volume:";
            // 
            // lblVolume
            // 
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Text = "100 %";
            // 
            // btnVolumeUp
            // 
            this.btnVolumeUp.Name = "btnVolumeUp";
            this.btnVolumeUp.Text = "Louder";
            this.btnVolumeUp.Click += new System.EventHandler(this.btnVolumeUp_Click);
            // 
            // btnVolumeDown
            // 
            this.btnVolumeDown.Name = "btnVolumeDown";
            this.btnVolumeDown.Text = "Quieter";
            this.btnVolumeDown.Click += new System.EventHandler(this.btnVolumeDown_Click);
            // 
            // tabTransformations
            // 
            this.tabTransformations.Controls.Add(this.tsTransformations);
            this.tabTransformations.Location = new System.Drawing.Point(4, 22);
            this.tabTransformations.Name = "tabTransformations";
            this.tabTransformations.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransformations.Size = new System.Drawing.Size(1256, 83);
            this.tabTransformations.TabIndex = 7;
            this.tabTransformations.Text = "Transformations";
            this.tabTransformations.UseVisualStyleBackColor = true;
            // 
            // tsTransformations
            // 
            this.tsTransformations.Enabled = false;
            this.tsTransformations.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTransformations.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsTransformations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.btnMoveLeft,
            this.btnMoveUp,
            this.btnMoveRight,
            this.btnMoveDown,
            this.toolStripSeparator4,
            this.toolStripLabel3,
            this.btnRotateCCW,
            this.btnRotateCW,
            this.btnRotate0,
            this.btnRotate90,
            this.btnRotate180,
            this.btnRotate270,
            this.toolStripSeparator5,
            this.toolStripLabel17,
            this.btnSizeUp,
            this.btnSizeDown,
            this.toolStripSeparator17,
            this.toolStripLabel14,
            this.btnLockPosition,
            this.btnLockSize,
            this.btnLockRotation,
            this.toolStripSeparator18,
            this.btnResetTransformation,
            this.toolStripSeparator19});
            this.tsTransformations.Location = new System.Drawing.Point(3, 3);
            this.tsTransformations.Name = "tsTransformations";
            this.tsTransformations.Size = new System.Drawing.Size(1250, 25);
            this.tsTransformations.TabIndex = 0;
            this.tsTransformations.Text = "tsTransformations";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Text = "Move:";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Text = "Left";
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click_1);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Text = "Right";
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click_1);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Text = "Rotate:";
            // 
            // btnRotateCCW
            // 
            this.btnRotateCCW.Name = "btnRotateCCW";
            this.btnRotateCCW.Text = "-10°";
            this.btnRotateCCW.Click += new System.EventHandler(this.btnRotateCCW_Click_1);
            // 
            // btnRotateCW
            // 
            this.btnRotateCW.Name = "btnRotateCW";
            this.btnRotateCW.Text = "+10°";
            this.btnRotateCW.Click += new System.EventHandler(this.btnRotateCW_Click_1);
            // 
            // btnRotate0
            // 
            this.btnRotate0.Name = "btnRotate0";
            this.btnRotate0.Text = "0°";
            this.btnRotate0.Click += new System.EventHandler(this.btnRotate0_Click);
            // 
            // btnRotate90
            // 
            this.btnRotate90.Name = "btnRotate90";
            this.btnRotate90.Text = "90°";
            this.btnRotate90.Click += new System.EventHandler(this.btnRotate90_Click);
            // 
            // btnRotate180
            // 
            this.btnRotate180.Name = "btnRotate180";
            this.btnRotate180.Text = "180°";
            this.btnRotate180.Click += new System.EventHandler(this.btnRotate180_Click);
            // 
            // btnRotate270
            // 
            this.btnRotate270.Name = "btnRotate270";
            this.btnRotate270.Text = "270°";
            this.btnRotate270.Click += new System.EventHandler(this.btnRotate270_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripLabel17
            // 
            this.toolStripLabel17.Name = "toolStripLabel17";
            this.toolStripLabel17.Text = "Size:";
            // 
            // btnSizeUp
            // 
            this.btnSizeUp.Name = "btnSizeUp";
            this.btnSizeUp.Text = "Larger";
            this.btnSizeUp.Click += new System.EventHandler(this.btnSizeUp_Click);
            // 
            // btnSizeDown
            // 
            this.btnSizeDown.Name = "btnSizeDown";
            this.btnSizeDown.Text = "Smaller";
            this.btnSizeDown.Click += new System.EventHandler(this.btnSizeDown_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Text = "Lock:";
            // 
            // btnLockPosition
            // 
            this.btnLockPosition.CheckOnClick = true;
            this.btnLockPosition.Name = "btnLockPosition";
            this.btnLockPosition.Text = "Position";
            this.btnLockPosition.Click += new System.EventHandler(this.btnLockPosition_Click);
            // 
            // btnLockSize
            // 
            this.btnLockSize.CheckOnClick = true;
            this.btnLockSize.Name = "btnLockSize";
            this.btnLockSize.Text = "Size";
            this.btnLockSize.Click += new System.EventHandler(this.btnLockSize_Click);
            // 
            // btnLockRotation
            // 
            this.btnLockRotation.CheckOnClick = true;
            this.btnLockRotation.Name = "btnLockRotation";
            this.btnLockRotation.Text = "Rotation";
            this.btnLockRotation.Click += new System.EventHandler(this.btnLockRotation_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // btnResetTransformation
            // 
            this.btnResetTransformation.Name = "btnResetTransformation";
            this.btnResetTransformation.Text = "Reset";
            this.btnResetTransformation.Click += new System.EventHandler(this.btnResetTransformation_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // tabSlide
            // 
            this.tabSlide.Controls.Add(this.tsSlide);
            this.tabSlide.Location = new System.Drawing.Point(4, 22);
            this.tabSlide.Name = "tabSlide";
            this.tabSlide.Padding = new System.Windows.Forms.Padding(3);
            this.tabSlide.Size = new System.Drawing.Size(1256, 83);
            this.tabSlide.TabIndex = 8;
            this.tabSlide.Text = "Slide";
            this.tabSlide.UseVisualStyleBackColor = true;
            // 
            // tsSlide
            // 
            this.tsSlide.Enabled = false;
            this.tsSlide.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSlide.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsSlide.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel28,
            this.btnRemoveSlide,
            this.toolStripLabel26,
            this.btnPrevSlide,
            this.btnNextSlide,
            this.toolStripSeparator23,
            this.toolStripLabel27,
            this.btnMoveSlideUp,
            this.btnMoveSlideDown});
            this.tsSlide.Location = new System.Drawing.Point(3, 3);
            this.tsSlide.Name = "tsSlide";
            this.tsSlide.Size = new System.Drawing.Size(1250, 25);
            this.tsSlide.TabIndex = 0;
            this.tsSlide.Text = "tsSlide";
            // 
            // toolStripLabel28
            // 
            this.toolStripLabel28.Name = "toolStripLabel28";
            this.toolStripLabel28.Text = "Slide:";
            // 
            // btnRemoveSlide
            // 
            this.btnRemoveSlide.Name = "btnRemoveSlide";
            this.btnRemoveSlide.Text = "Remove";
            this.btnRemoveSlide.Click += new System.EventHandler(this.btnRemoveSlide_Click);
            // 
            // toolStripLabel26
            // 
            this.toolStripLabel26.Name = "toolStripLabel26";
            this.toolStripLabel26.Text = "Go to:";
            // 
            // btnPrevSlide
            // 
            this.btnPrevSlide.Name = "btnPrevSlide";
            this.btnPrevSlide.Text = "Previous";
            this.btnPrevSlide.Click += new System.EventHandler(this.btnPrevSlide_Click);
            // 
            // btnNextSlide
            // 
            this.btnNextSlide.Name = "btnNextSlide";
            this.btnNextSlide.Text = "Next";
            this.btnNextSlide.Click += new System.EventHandler(this.btnNextSlide_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // toolStripLabel27
            // 
            this.toolStripLabel27.Name = "toolStripLabel27";
            this.toolStripLabel27.Text = "Move:";
            // 
            // btnMoveSlideUp
            // 
            this.btnMoveSlideUp.Name = "btnMoveSlideUp";
            this.btnMoveSlideUp.Text = "Up";
            this.btnMoveSlideUp.Click += new System.EventHandler(this.btnMoveSlideUp_Click);
            // 
            // btnMoveSlideDown
            // 
            this.btnMoveSlideDown.Name = "btnMoveSlideDown";
            this.btnMoveSlideDown.Text = "Down";
            this.btnMoveSlideDown.Click += new System.EventHandler(this.btnMoveSlideDown_Click);
            // 
            // tabPresentation
            // 
            this.tabPresentation.Controls.Add(this.tsPresentation);
            this.tabPresentation.Location = new System.Drawing.Point(4, 22);
            this.tabPresentation.Name = "tabPresentation";
            this.tabPresentation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPresentation.Size = new System.Drawing.Size(1256, 83);
            this.tabPresentation.TabIndex = 9;
            this.tabPresentation.Text = "Presentation";
            this.tabPresentation.UseVisualStyleBackColor = true;
            // 
            // tsPresentation
            // 
            this.tsPresentation.Enabled = false;
            this.tsPresentation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPresentation.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPresentation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFullScreen,
            this.btnPreview});
            this.tsPresentation.Location = new System.Drawing.Point(3, 3);
            this.tsPresentation.Name = "tsPresentation";
            this.tsPresentation.Size = new System.Drawing.Size(1250, 25);
            this.tsPresentation.TabIndex = 0;
            this.tsPresentation.Text = "tsPresentation";
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Text = "Full screen";
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // tabNetworking
            // 
            this.tabNetworking.Controls.Add(this.btnSamplePolls);
            this.tabNetworking.Controls.Add(this.btnSlideNumber);
            this.tabNetworking.Controls.Add(this.bSlides);
            this.tabNetworking.Controls.Add(this.cbMultAns);
            this.tabNetworking.Controls.Add(this.tsNetworking);
            this.tabNetworking.Location = new System.Drawing.Point(4, 22);
            this.tabNetworking.Name = "tabNetworking";
            this.tabNetworking.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetworking.Size = new System.Drawing.Size(1256, 83);
            this.tabNetworking.TabIndex = 10;
            this.tabNetworking.Text = "Network";
            this.tabNetworking.UseVisualStyleBackColor = true;
            // 
            // tsNetworking
            // 
            this.tsNetworking.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNetworking.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsNetworking.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cb_mode,
            this.toolStripSeparator24,
            this.btn_start,
            this.btn_stop,
            this.toolStripSeparator25,
            this.btn_networkSettings,
            this.btn_chat,
            this.toolStripSeparator26,
            this.bPollManagement,
            this.btnAnswer,
            this.btnResults,
            this.btnView,
            this.toolStripSeparator27});
            this.tsNetworking.Location = new System.Drawing.Point(3, 3);
            this.tsNetworking.Name = "tsNetworking";
            this.tsNetworking.Size = new System.Drawing.Size(1250, 25);
            this.tsNetworking.TabIndex = 0;
            this.tsNetworking.Text = "tsNetworking";
            // 
            // cb_mode
            // 
            this.cb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mode.Items.AddRange(new object[] {
            "Presenter",
            "Listener"});
            this.cb_mode.Name = "cb_mode";
            this.cb_mode.Size = new System.Drawing.Size(100, 25);
            this.cb_mode.Text = "Presenter";
            this.cb_mode.SelectedIndexChanged += new System.EventHandler(this.cb_mode_SelectedIndexChanged);
            this.cb_mode.TextChanged += new System.EventHandler(this.cb_mode_TextChanged);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            // 
            // btn_start
            // 
            this.btn_start.Name = "btn_start";
            this.btn_start.Text = "Start";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Enabled = false;
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Text = "Stop";
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            // 
            // btn_networkSettings
            // 
            this.btn_networkSettings.Name = "btn_networkSettings";
            this.btn_networkSettings.Text = "Settings";
            this.btn_networkSettings.Click += new System.EventHandler(this.btn_networkSettings_Click);
            // 
            // btn_chat
            // 
            this.btn_chat.Name = "btn_chat";
            this.btn_chat.Text = "Chat";
            this.btn_chat.Click += new System.EventHandler(this.btn_chat_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            // 
            // bPollManagement
            // 
            this.bPollManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPollsToolStripMenuItem,
            this.savePollsToolStripMenuItem,
            this.loadPollsToolStripMenuItem,
            this.deletePollsToolStripMenuItem});
            this.bPollManagement.Enabled = false;
            this.bPollManagement.Name = "bPollManagement";
            this.bPollManagement.Text = "Polls";
            // 
            // createPollsToolStripMenuItem
            // 
            this.createPollsToolStripMenuItem.Name = "createPollsToolStripMenuItem";
            this.createPollsToolStripMenuItem.Text = "Create polls";
            this.createPollsToolStripMenuItem.Click += new System.EventHandler(this.createPollsToolStripMenuItem_Click);
            // 
            // savePollsToolStripMenuItem
            // 
            this.savePollsToolStripMenuItem.Name = "savePollsToolStripMenuItem";
            this.savePollsToolStripMenuItem.Text = "Save polls";
            this.savePollsToolStripMenuItem.Click += new System.EventHandler(this.savePollsToolStripMenuItem_Click);
            // 
            // loadPollsToolStripMenuItem
            // 
            this.loadPollsToolStripMenuItem.Name = "loadPollsToolStripMenuItem";
            this.loadPollsToolStripMenuItem.Text = "Load polls";
            this.loadPollsToolStripMenuItem.Click += new System.EventHandler(this.loadPollsToolStripMenuItem_Click);
            // 
            // deletePollsToolStripMenuItem
            // 
            this.deletePollsToolStripMenuItem.Name = "deletePollsToolStripMenuItem";
            this.deletePollsToolStripMenuItem.Text = "Delete polls";
            this.deletePollsToolStripMenuItem.Click += new System.EventHandler(this.deletePollsToolStripMenuItem_Click);
            // 
            // btnAnswer
            // 
            this.btnAnswer.Enabled = false;
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Text = "Answer";
            this.btnAnswer.Click += new System.EventHandler(this.btnAnswer_Click);
            // 
            // btnResults
            // 
            this.btnResults.Enabled = false;
            this.btnResults.Name = "btnResults";
            this.btnResults.Text = "Results";
            this.btnResults.Click += new System.EventHandler(this.btnResults_Click);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.Name = "btnView";
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            // 
            // btnSamplePolls
            // 
            this.btnSamplePolls.Location = new System.Drawing.Point(6, 40);
            this.btnSamplePolls.Name = "btnSamplePolls";
            this.btnSamplePolls.Size = new System.Drawing.Size(100, 23);
            this.btnSamplePolls.TabIndex = 1;
            this.btnSamplePolls.Text = "Sample polls";
            this.btnSamplePolls.UseVisualStyleBackColor = true;
            this.btnSamplePolls.Click += new System.EventHandler(this.btnSamplePolls_Click);
            // 
            // btnSlideNumber
            // 
            this.btnSlideNumber.Location = new System.Drawing.Point(112, 40);
            this.btnSlideNumber.Name = "btnSlideNumber";
            this.btnSlideNumber.Size = new System.Drawing.Size(100, 23);
            this.btnSlideNumber.TabIndex = 2;
            this.btnSlideNumber.Text = "Slide number";
            this.btnSlideNumber.UseVisualStyleBackColor = true;
            this.btnSlideNumber.Click += new System.EventHandler(this.btnSlideNumber_Click);
            // 
            // bSlides
            // 
            this.bSlides.Location = new System.Drawing.Point(218, 40);
            this.bSlides.Name = "bSlides";
            this.bSlides.Size = new System.Drawing.Size(100, 23);
            this.bSlides.TabIndex = 3;
            this.bSlides.Text = "Four slides";
            this.bSlides.UseVisualStyleBackColor = true;
            this.bSlides.Click += new System.EventHandler(this.bSlides_Click);
            // 
            // cbMultAns
            // 
            this.cbMultAns.AutoSize = true;
            this.cbMultAns.Location = new System.Drawing.Point(324, 44);
            this.cbMultAns.Name = "cbMultAns";
            this.cbMultAns.Size = new System.Drawing.Size(106, 17);
            this.cbMultAns.TabIndex = 4;
            this.cbMultAns.Text = "Multiple answers";
            this.cbMultAns.UseVisualStyleBackColor = true;
            // 
            // panPlaceholderLeft
            // 
            this.panPlaceholderLeft.Controls.Add(this.slidePanel);
            this.panPlaceholderLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panPlaceholderLeft.Location = new System.Drawing.Point(0, 109);
            this.panPlaceholderLeft.Name = "panPlaceholderLeft";
            this.panPlaceholderLeft.Size = new System.Drawing.Size(306, 652);
            this.panPlaceholderLeft.TabIndex = 1;
            // 
            // slidePanel
            // 
            this.slidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.slidePanel.Location = new System.Drawing.Point(0, 0);
            this.slidePanel.Name = "slidePanel";
            this.slidePanel.Size = new System.Drawing.Size(183, 652);
            this.slidePanel.TabIndex = 0;
            // 
            // panPlaceholderRight
            // 
            this.panPlaceholderRight.Controls.Add(this.panLayers);
            this.panPlaceholderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panPlaceholderRight.Location = new System.Drawing.Point(1078, 109);
            this.panPlaceholderRight.Name = "panPlaceholderRight";
            this.panPlaceholderRight.Size = new System.Drawing.Size(186, 652);
            this.panPlaceholderRight.TabIndex = 2;
            // 
            // panLayers
            // 
            this.panLayers.Controls.Add(this.layerPanel);
            this.panLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLayers.Location = new System.Drawing.Point(0, 0);
            this.panLayers.Name = "panLayers";
            this.panLayers.Size = new System.Drawing.Size(186, 652);
            this.panLayers.TabIndex = 0;
            // 
            // layerPanel
            // 
            this.layerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerPanel.Location = new System.Drawing.Point(0, 0);
            this.layerPanel.Name = "layerPanel";
            this.layerPanel.Size = new System.Drawing.Size(186, 652);
            this.layerPanel.TabIndex = 0;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.panPlaceholderRight);
            this.Controls.Add(this.panPlaceholderLeft);
            this.Controls.Add(this.panMenu);
            this.KeyPreview = true;
            this.Name = "Main";
            this.Text = "Designer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.panMenu.ResumeLayout(false);
            this.tcMenu.ResumeLayout(false);
            this.tabFile.ResumeLayout(false);
            this.tabFile.PerformLayout();
            this.tsFile.ResumeLayout(false);
            this.tsFile.PerformLayout();
            this.tabInsert.ResumeLayout(false);
            this.tabInsert.PerformLayout();
            this.tsInsert.ResumeLayout(false);
            this.tsInsert.PerformLayout();
            this.tabLayer.ResumeLayout(false);
            this.tabLayer.PerformLayout();
            this.tsLayer.ResumeLayout(false);
            this.tsLayer.PerformLayout();
            this.tabTextLayer.ResumeLayout(false);
            this.tabTextLayer.PerformLayout();
            this.tsTextLayer.ResumeLayout(false);
            this.tsTextLayer.PerformLayout();
            this.tabImageLayer.ResumeLayout(false);
            this.tabImageLayer.PerformLayout();
            this.tsImageLayer.ResumeLayout(false);
            this.tsImageLayer.PerformLayout();
            this.tabInkLayer.ResumeLayout(false);
            this.tabInkLayer.PerformLayout();
            this.tsInkLayer.ResumeLayout(false);
            this.tsInkLayer.PerformLayout();
            this.tabMultimediaLayer.ResumeLayout(false);
            this.tabMultimediaLayer.PerformLayout();
            this.tsMultimediaLayer.ResumeLayout(false);
            this.tsMultimediaLayer.PerformLayout();
            this.tabTransformations.ResumeLayout(false);
            this.tabTransformations.PerformLayout();
            this.tsTransformations.ResumeLayout(false);
            this.tsTransformations.PerformLayout();
            this.tabSlide.ResumeLayout(false);
            this.tabSlide.PerformLayout();
            this.tsSlide.ResumeLayout(false);
            this.tsSlide.PerformLayout();
            this.tabPresentation.ResumeLayout(false);
            this.tabPresentation.PerformLayout();
            this.tsPresentation.ResumeLayout(false);
            this.tsPresentation.PerformLayout();
            this.tabNetworking.ResumeLayout(false);
            this.tabNetworking.PerformLayout();
            this.tsNetworking.ResumeLayout(false);
            this.tsNetworking.PerformLayout();
            this.panPlaceholderLeft.ResumeLayout(false);
            this.panPlaceholderRight.ResumeLayout(false);
            this.panLayers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
