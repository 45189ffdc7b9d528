/*
 * Drives the designer window's ribbon menu and the edits made from it. Most handlers read the
 * layer currently selected in presentationWindow.Presentation, change it, and then build a
 * pipe-separated message. Each message starts with numeric codes, followed by the presentation id
 * and usually the slide hash and layer id. It is passed to s.send only when s exists and s.AppMode
 * is "Presenter", with s.ResendAllowed cleared before the call and set again after it. Main_Load
 * must run before the handlers fire, because it subscribes them. HookLoadedLayers numbers the
 * strokes of a loaded presentation, and the erase messages later read that number back through
 * strokeId.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PresenterCore;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using System.Timers;
using NetworkingCore;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace Designer
{
    public partial class Main : Form
    {
        /// <summary>
        /// Converts a WPF BitmapSource into a GDI+ Bitmap for WinForms controls. It does this by
        /// encoding one JPEG frame into memory and reading it back, so the result carries no alpha
        /// channel and has JPEG compression applied.
        /// </summary>
        private System.Drawing.Bitmap BitmapFromSource(BitmapSource bitmapSource)
        {
            System.Drawing.Bitmap bitmap;
            using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
            {
                // The encoder is created per call: a BitmapEncoder's frames can be saved only
                // once.
                BitmapEncoder enc = new JpegBitmapEncoder();
                BitmapFrame wbmFrame = BitmapFrame.Create(bitmapSource);
                enc.Frames.Add(wbmFrame);
                enc.Save(outStream);
                // This reads the stream from its start even though Save left the position at the
                // end. The stream-based Bitmap constructor handles the reposition itself.
                bitmap = new System.Drawing.Bitmap(outStream);
                // A bitmap read from a stream needs that stream as long as it lives, so the
                // result is a copy that does not.
                using (System.Drawing.Bitmap streamBitmap = bitmap)
                    bitmap = new System.Drawing.Bitmap(streamBitmap);
            }
            // Only the copy survives the using block; the stream and the stream-backed bitmap are
            // both disposed by then.
            return bitmap;
        }

        #region Main

        /// <summary>
        /// Listen event for slidePanel selected slide removed
        /// </summary>
        /// <param name="id">The id of selected slide</param>
        private void slidePanel_SlideRemoved(int id)
        {
            // The slide panel reports only an id, and the presentation model does the removal by
            // that id.
            presentationWindow.Presentation.RemoveSlide(id);
        }

        /// <summary>
        /// Event handler for form Load - registers the event listeners.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Empty event</param>
        private void Main_Load(object sender, EventArgs e)
        {
            // Remembering the tab on focus lets _transformationTabTimer_Elapsed switch back to it
            // later.
            tcMenu.GotFocus += new EventHandler(tcMenu_GotFocus);
            // The timer is created here with its default interval. No SynchronizingObject is set,
            // so its Elapsed runs off the UI thread, which is why its handler checks
            // InvokeRequired.
            _transformationTabTimer = new System.Timers.Timer();
            _transformationTabTimer.Elapsed += new ElapsedEventHandler(_transformationTabTimer_Elapsed);
            // The text debounce sends on this thread, not beside the other sends on the same sender.
            _delayTimer.SynchronizingObject = this;

            // Listener added for dragDrop.
            DragDrop += new System.Windows.Forms.DragEventHandler(Main_DragDrop);
            // Listener added for dragEnter.
            DragEnter += new System.Windows.Forms.DragEventHandler(Main_DragEnter);
            // Listener added for SelectionChanged event in SlidePanel.
            slidePanel.SelectionChanged += new EventHandler(slidePanel_SelectionChanged);
            // Listener added for SelectionChanged event in LayerPanel.
            layerPanel.SelectionChanged += new EventHandler(layerPanel_SelectionChanged);
            // Listener added for LayerRemoved event in LayerPanel.
            layerPanel.LayerRemoved += new EventHandler(layerPanel_LayerRemoved);
            // Listener added for keypressed in mainwindow. Check Escape button to resize drawing area
            KeyUp += new KeyEventHandler(escKeyHandler);
            // Listener for keyup in txtLAyername
            txtLayerName.KeyUp += new KeyEventHandler(txtLayerName_KeyUp);
            // Listener for SelectedIndexChanged in comboFont
            cmbFont.SelectedIndexChanged += new EventHandler(cmbFont_SelectedIndexChanged);
            // Listener for TextChanged in cmbSize
            cmbSize.TextChanged += new EventHandler(cmbSize_TextChanged);
            // Listener for DropdownItemClicked
            btnRecognize.DropDownItemClicked += new ToolStripItemClickedEventHandler(btnRecognize_DropDownItemClicked);
            // Without AllowDrop, the DragEnter and DragDrop handlers wired above would never be
            // raised.
            AllowDrop = true; // Makes Form droppable

        }

        /// <summary>
        /// When the form becomes active, this passes the same click on to the toolbar button under
        /// the cursor. A click that brings the window forward therefore also presses the button.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Cursor.Position is in screen coordinates, and PointToClient converts it to this
            // form's client coordinates.
            System.Drawing.Point control = this.PointToClient(new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
            // Descends Panel, then TabControl, then TabPage; if any level is a different kind of
            // control, nothing is clicked.
            System.Windows.Forms.Control ctrl = GetChildAtPoint(control);
            if (ctrl is System.Windows.Forms.Panel)
            {
                ctrl = ctrl.GetChildAtPoint(control);
                if (ctrl is System.Windows.Forms.TabControl)
                {
                    ctrl = ctrl.GetChildAtPoint(control);
                    if (ctrl is TabPage)
                    {
                        // The ToolStrip is taken as the control at (10, 10) of the selected tab,
                        // not the one under the cursor. This makes the hit test depend on the
                        // strip sitting at the tab's top left.
                        ctrl = tcMenu.SelectedTab.GetChildAtPoint(new System.Drawing.Point(10, 10));
                        // Only the cursor's X is used; Y is fixed at 16, a row inside the strip,
                        // so any item in the strip's column is found whatever the cursor's height.
                        ToolStripItem item = (ctrl as ToolStrip).GetItemAt(control.X, 16);
                        if (item != null)
                        {
                            // Drop-down buttons are opened rather than clicked, so their item list
                            // appears as it would for a real click.
                            if (item is ToolStripDropDownButton)
                            {
                                (item as ToolStripDropDownButton).ShowDropDown();
                            }
                            else
                            {
                                item.PerformClick();
                            }
                        }
                    }
                }
            }
        }

        private void tcMenu_GotFocus(object sender, EventArgs e)
        {
            // The tab name stored here is the one the transformation timer restores, unless it is
            // tabTransformations itself.
            _tabBeforeTransformation = tcMenu.SelectedTab.Name;
        }
        #endregion

        #region Menu

        /// <summary>
        /// Updates the menu tabs to required visibility and position.
        /// </summary>
        /// <param name="type">Type of the selected layer in tabEditing.</param>
        private void UpdateMenuTabs(LayerType type)
        {
            // Must come first: it disables every sub-tab and resets the labels, and the branches
            // below then enable only the tabs that fit the layer.
            SetDefaultMenuSettings();

            // Each control below is enabled only when the layer was created locally, so layers
            // that did not originate here show their state but cannot be edited from the menu.
            btnLockPosition.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked;
            btnLockPosition.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnLockRotation.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked;
            btnLockRotation.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnLockSize.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked;
            btnLockSize.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnVisibility.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;
            btnVisibility.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            // Dual view's checked state is copied for every layer. Its Enabled value is set later
            // with the other locally-created checks.
            btnDualView.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;

            txtLayerName.Text = presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName;

            btnMoveDown.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnMoveLeft.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnMoveUp.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnMoveRight.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotateCCW.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotateCW.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotate0.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotate180.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotate270.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRotate90.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnSizeUp.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnSizeDown.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnPenMode.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnPenSize.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnPenStyle.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnBlack.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnBlue.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnBrown.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnYellow.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnWhite.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRed.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnGreen.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnCustomColor.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnRecognize.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnClearSelection.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnBulletList.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnBold.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnItalic.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnUnderline.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            cmbFont.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            cmbSize.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnFontColor.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnFontSizeDown.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnFontSizeUp.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnNumberingList.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnAlignCenter.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnAlignJustify.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnAlignLeft.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnAlignRight.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnShowKeyboard.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;

            btnTransparencyDown.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnTransparencyUp.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnBringToFront.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnSendToBack.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnDualView.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            btnVisibility.Enabled = presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally;
            // For local layers the three lock buttons end up checked, replacing the lock flags
            // read into them at the top of this method.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.CreatedLocally)
            {
                btnLockPosition.Checked = true;
                btnLockRotation.Checked = true;
                btnLockSize.Checked = true;
            }

            // The chain tests the selected layer's own LayerType. A type not listed leaves every
            // sub-tab disabled, as SetDefaultMenuSettings left them.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Background)
            {
                txtLayerName.Enabled = false;
                // Background layers get no layer tab; the insert tab is shown instead and the name
                // box stays disabled.
                tcMenu.SelectTab("tabInsert");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Text)
            {
                UpdateTextLayerMenu();
                EnableTab("tabTextLayer", true);
                EnableTab("tabTransformations", true);
                tcMenu.SelectTab("tabTextLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Image)
            {
                EnableTab("tabImageLayer", true);
                EnableTab("tabTransformations", true);
                // The image branch enables tabImageLayer but brings tabLayer to the front.
                tcMenu.SelectTab("tabLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Ink)
            {
                // Ink layers get no transformations tab, unlike text, image, media and layout
                // layers.
                UpdateInkLayerMenu();
                EnableTab("tabInkLayer", true);
                tcMenu.SelectTab("tabInkLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                EnableTab("tabMultimediaLayer", true);
                EnableTab("tabTransformations", true);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString();
                // Volume is held as a fraction and shown as a rounded percentage; for example
                // 0.756 becomes 75.6, rounds to 76 and shows "76 %".
                lblVolume.Text = Math.Round((presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume*100).ToString() + " %";
                tcMenu.SelectTab("tabMultimediaLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Layout)
            {
                EnableTab("tabTransformations", true);
                tcMenu.SelectTab("tabLayer");
            }
        }

        /// <summary>
        /// Sets the default menu settings. The toolStrip container is back to its default state.
        /// The sub menu tabs are hidden and the textbox set to default value.
        /// </summary>
        private void SetDefaultMenuSettings()
        {
            // Defaults match a media layer at its start with full volume; UpdateMenuTabs
            // overwrites them for media layers.
            lblStartPosition.Text = "00:00:00";
            lblVolume.Text = "100 %";
            // The name box is disabled and then enabled again at the end, so its net state here is
            // enabled. The Background branch in UpdateMenuTabs disables it afterwards.
            txtLayerName.Enabled = false;
            // Black is the default ink colour button; UpdateInkLayerMenu moves the check for ink
            // layers.
            btnBlack.Checked = true;
            EnableTab("tabTextLayer", false);
            EnableTab("tabImageLayer", false);
            EnableTab("tabInkLayer", false);
            EnableTab("tabMultimediaLayer", false);
            EnableTab("tabTransformations", false);
            txtLayerName.Enabled = true;
        }

        /// <summary>
        /// Updates the menu when a textLayer is selected.
        /// </summary>
        private void UpdateTextLayerMenu()
        {
            // The four alignment buttons act as one group: exactly one is checked. A TextAlign
            // outside these four values leaves all four as they were.
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).TextAlign == TextLayer.TextAlignmentOptions.Left)
            {
                btnAlignLeft.Checked = true;
                btnAlignCenter.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;
            }
            else if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).TextAlign == TextLayer.TextAlignmentOptions.Center)
            {
                btnAlignCenter.Checked = true;
                btnAlignLeft.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;
            }
            else if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).TextAlign == TextLayer.TextAlignmentOptions.Right)
            {
                btnAlignRight.Checked = true;
                btnAlignLeft.Checked = btnAlignCenter.Checked = btnAlignJustify.Checked = false;
            }
            else if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).TextAlign == TextLayer.TextAlignmentOptions.Justify)
            {
                btnAlignJustify.Checked = true;
                btnAlignLeft.Checked = btnAlignCenter.Checked = btnAlignRight.Checked = false;
            }

            // The font combo is matched by the FontFamily's string form.
            cmbFont.SelectedFont = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily.ToString();

            // Setting the size here can raise cmbSize_TextChanged. The _programChange flag is what
            // lets that handler skip one such change.
            cmbSize.SelectedSize = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize;

            Color textColor = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor;
            // Builds a 32×32 swatch of the text colour for the font colour button. The A, R, G and
            // B channels are copied one-to-one from the WPF colour into the GDI colour.
            System.Drawing.Bitmap falseButtonImage = new System.Drawing.Bitmap(32, 32);
            System.Drawing.Graphics gp;
            gp = System.Drawing.Graphics.FromImage(falseButtonImage);
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(textColor.A, textColor.R, textColor.G, textColor.B)))
                gp.FillRectangle(brush, new System.Drawing.Rectangle(0, 0, 32, 32));
            // The border is drawn at 31×31 because DrawRectangle covers width plus one pixel, so
            // it ends on the bitmap's last row and column.
            gp.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 31, 31);
            gp.Dispose();
            btnFontColor.Image = falseButtonImage;

            // Only the exact Bold weight and Italic style check these buttons. Other weights such
            // as SemiBold show as unchecked.
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight == FontWeights.Bold)
                btnBold.Checked = true; else btnBold.Checked = false;
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle == FontStyles.Italic)
                btnItalic.Checked = true; else btnItalic.Checked = false;
            btnUnderline.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isUnderline;
            btnBulletList.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isBullets;
            btnNumberingList.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isNumbering;
        }

        /// <summary>
        /// Updates the menu when a inkLayer is selected.
        /// </summary>
        private void UpdateInkLayerMenu()
        {
            // The as-cast yields null for non-ink layers, so this method relies on UpdateMenuTabs
            // calling it only in the Ink branch.
            InkLayer inkLayer = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer);
                
            // Only these seven exact colours, alpha included, select a preset button. Any other
            // value, even a slightly different shade, goes to the custom colour button.
            if (inkLayer.InkColor == Colors.Black)
            {
                btnBlack.Checked = true;
                UncheckColorButtons(btnBlack);
            }
            else if (inkLayer.InkColor == Colors.SaddleBrown)
            {
                btnBrown.Checked = true;
                UncheckColorButtons(btnBrown);
            }
            else if (inkLayer.InkColor == Colors.Red)
            {
                btnRed.Checked = true;
                UncheckColorButtons(btnRed);
            }
            else if (inkLayer.InkColor == Colors.Green)
            {
                btnGreen.Checked = true;
                UncheckColorButtons(btnGreen);
            }
            else if (inkLayer.InkColor == Colors.Blue)
            {
                btnBlue.Checked = true;
                UncheckColorButtons(btnBlue);
            }
            else if (inkLayer.InkColor == Colors.Yellow)
            {
                btnYellow.Checked = true;
                UncheckColorButtons(btnYellow);
            }
            else if (inkLayer.InkColor == Colors.White)
            {
                btnWhite.Checked = true;
                UncheckColorButtons(btnWhite);
            }
            else
            {
                // The custom swatch is drawn like the text colour swatch but without the black
                // border.
                System.Drawing.Bitmap falseButtonImage = new System.Drawing.Bitmap(32, 32);
                System.Drawing.Graphics gp;
                gp = System.Drawing.Graphics.FromImage(falseButtonImage);
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(inkLayer.InkColor.A, inkLayer.InkColor.R, inkLayer.InkColor.G, inkLayer.InkColor.B)))
                    gp.FillRectangle(brush, new System.Drawing.Rectangle(0, 0, 32, 32));
                gp.Dispose();
                btnCustomColor.Image = falseButtonImage;
                btnCustomColor.Checked = true;
                UncheckColorButtons(btnCustomColor);
            }
            // Only Ink, Select and EraseByStroke have icons; any other editing mode shows the ink
            // icon.
            switch (inkLayer.EditingMode)
            {
                case InkCanvasEditingMode.Ink:
                    btnPenMode.Image = mnuInkMode.Image;
                    break;
                case InkCanvasEditingMode.Select:
                    btnPenMode.Image = mnuSelectionMode.Image;
                    break;
                case InkCanvasEditingMode.EraseByStroke:
                    btnPenMode.Image = mnuEraseByStroke.Image;
                    break;
                default:
                    btnPenMode.Image = mnuInkMode.Image;
                    break;
            }
            switch (inkLayer.StylusTip)
            {
                case StylusTip.Ellipse:
                    btnPenStyle.Image = mnuRoundPen.Image;
                    break;
                case StylusTip.Rectangle:
                    btnPenStyle.Image = mnuSquarePen.Image;
                    break;
                default:
                    btnPenStyle.Image = mnuRoundPen.Image;
                    break;
            }
            // Only sizes 3, 7, 10, 12 and 16 have icons. Any other size, for example 5, shows the
            // 3 px icon while the layer keeps its own size.
            switch (inkLayer.StylusSize)
            {
                case 3:
                    btnPenSize.Image = mnu3px.Image;
                    break;
                case 7:
                    btnPenSize.Image = mnu7px.Image;
                    break;
                case 10:
                    btnPenSize.Image = mnu10px.Image;
                    break;
                case 12:
                    btnPenSize.Image = mnu12px.Image;
                    break;
                case 16:
                    btnPenSize.Image = mnu16px.Image;
                    break;
                default:
                    btnPenSize.Image = mnu3px.Image;
                    break;
            }
        }

        /// <summary>
        /// Returns the menu to the tab that was open before the transformations tab, then stops the
        /// timer so each start gives one return.
        /// </summary>
        private void _transformationTabTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            MethodInvoker invoker = null;
                // If the remembered tab is the transformations tab itself, there is nothing to
                // return to and only the Stop below runs.
                if (_tabBeforeTransformation != "tabTransformations")
                {
                    // This timer has no SynchronizingObject, so Elapsed usually runs on a pool
                    // thread, and the tab switch must be marshalled to the UI thread.
                    if (InvokeRequired)
                    {
                        if (invoker == null)
                            invoker = new MethodInvoker(delegate
                            {
                            // The tab is checked again on the UI thread: if the user has already
                            // moved to another tab, that choice is kept.
                            if (tcMenu.SelectedTab.Name == "tabTransformations")
                                {
                                    tcMenu.SelectTab(_tabBeforeTransformation);
                                }
                        });

                        // Use begin invoke here
                        this.BeginInvoke(invoker);
                    }
                    else
                    {
                        if (tcMenu.SelectedTab.Name == "tabTransformations")
                            tcMenu.SelectTab(_tabBeforeTransformation);
                    }
                }
            // Stop runs on the timer's thread, possibly before the queued tab switch has executed.
            _transformationTabTimer.Stop();
        }

        #endregion 

        #region Network

        /// <summary>
        /// Stopping first makes the notice appear once: the message box blocks until dismissed, and
        /// a running timer would raise Elapsed again meanwhile.
        /// </summary>
        private void _searchForServersTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //stop timer
             _searchForServersTimer.Stop();

            System.Windows.Forms.MessageBox.Show("No servers available. System is now waiting for server.");
        }
        private void _resendLastTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stop followed by Start restarts the interval from now.
            _resendLastTimer.Stop();
            _resendLastTimer.Start();

            // getLastSent is treated as a 1-based position in the list from getListInUse: 0 means
            // nothing to resend, and a value of 3 resends the element at index 2.
            if (s.getLastSent() != 0)
            {
                //resend what was last thing we said
                    byte[] msgToResend = (byte[])s.getListInUse()[s.getLastSent() - 1];
                    s.resendLost(msgToResend);   
            }
        }

        private void _resendRequestTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Restarting the timer here, then setting the flag, re-grants resend requests once per
            // interval.
            _resendRequestTimer.Stop();
            _resendRequestTimer.Start();
            canRequestResend = true;
        }

        #endregion
        /// <summary>
        /// Offers a copy effect only for dragged file lists, so the drop handler only receives
        /// FileDrop data.
        /// </summary>
        private void Main_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Eventhandler for dragDrop -> adds the dropped file(s) to the presentation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            // GetData returns the dropped paths as an array of strings; every path is handled in
            // the loop below.
            System.Array dropped_items = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as System.Array;

            foreach (string path in dropped_items)
            {

                FileInfo FI = new FileInfo(path);
                Uri uri = new Uri(path);
                // Image and media files become layers on the selected slide. Unsupported files are
                // skipped without notice.
                if (SupportedFiles.IsSupportedImageFile(uri) || SupportedFiles.IsSupportedMediaFile(uri))
                {
                    // A presentation window is made only if none exists. DoEvents lets the new
                    // window process its pending messages before a layer is added to it.
                    if (presentationWindow == null) NewPresentation();
                    System.Windows.Forms.Application.DoEvents();
                    presentationWindow.Presentation.SelectedSlide.AddLayerByPath(uri);
                }
                else if (SupportedFiles.IsSupportedPresentationFile(uri))
                {
                    FileInfo presentationFile = new FileInfo(uri.LocalPath);
                    // Every dropped presentation file opens its own new presentation, so dropping
                    // two presentation files creates two.
                    NewPresentation();
                    System.Windows.Forms.Application.DoEvents();
                    // The extension comparison is case-sensitive; any extension other than these
                    // two lowercase forms leaves the new presentation empty.
                    if (presentationFile.Extension == ".xps")
                    {
                        Presentation.LoadXpsFile(uri, presentationWindow.Presentation);
                    }
                    else if (presentationFile.Extension == ".tpr")
                    {
                        Presentation.Load(uri.LocalPath, presentationWindow.Presentation);
                        // Only .tpr loads are hooked and numbered here; the .xps branch does not
                        // call HookLoadedLayers.
                        HookLoadedLayers();
                    }
                }
            }
        }

        /// <summary>
        /// Hooks this form's handlers to the ink and text layers of a loaded presentation.
        /// </summary>
        private void HookLoadedLayers()
        {
            // Hooks the form's ink and text handlers onto every layer of the loaded presentation
            // and gives each stroke a number.
            if ((presentationWindow != null) && (presentationWindow.Presentation != null))
            {
                // Numbering restarts at 0 and runs across all slides and ink layers. For example,
                // layers with 3 and 2 strokes get 0, 1, 2 and then 3, 4.
                strokeIndexNumber = 0;
                foreach (Slide slide in presentationWindow.Presentation.Slides)
                {
                    foreach (Layer layer in slide.Layers)
                    {
                        if (layer.LayerType == LayerType.Ink)
                        {
                            (layer as InkLayer).LayerContent.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
                            (layer as InkLayer).LayerContent.StrokeErasing += new InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);
                            // strokeId is overwritten for each ink layer, so it ends as the
                            // StrokeIdProperty of the last ink layer visited. The erase handlers
                            // read stroke numbers through it.
                            strokeId = (layer as InkLayer).StrokeIdProperty;
                            foreach (Stroke stroke in (layer as InkLayer).LayerContent.Strokes)
                            {
                                stroke.AddPropertyData((layer as InkLayer).StrokeIdProperty, strokeIndexNumber);
                                strokeIndexNumber++;
                            }
                        }
                        else if (layer.LayerType == LayerType.Text)
                            (layer as TextLayer).LayerContent.TextChanged += new TextChangedEventHandler(LayerContent_TextChanged);
                    }
                }
            }
        }
        /// <summary>
        /// Runs before a stroke is erased from an ink canvas. It reads the stroke's number through
        /// the strokeId property and builds a message with code 2 carrying that number.
        /// </summary>
        void LayerContent_StrokeErasing(object sender, InkCanvasStrokeErasingEventArgs e)
        {
            // The unboxing cast requires the stroke to carry the number under strokeId; a stroke
            // without it fails here.
            int erasedStrokeId = (int)e.Stroke.GetPropertyData(strokeId);
            if ((s != null) && (s.AppMode == "Presenter"))
            {
                s.ResendAllowed = false;
                // The layer id comes from the selected layer, not from the canvas that raised the
                // event. Unlike the code 2 messages built in btnRecognize_DropDownItemClicked,
                // this one has no rand.Next suffix.
                s.send("2|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + erasedStrokeId.ToString());
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Turns the chosen item's text into a new text layer. If the user says yes, the selected
        /// ink strokes are erased first, with one code 2 message built per stroke.
        /// </summary>
        private void btnRecognize_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("Do you wish to erase recognized strokes?", "Erase strokes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if ((s != null) && (s.AppMode == "Presenter"))
                {
                    // The messages are built before RemoveSelection, while the selected strokes
                    // still exist to read their numbers from.
                    for (int i = 0; i < (this.Designer.Presentation.SelectedSlide.SelectedLayer as InkLayer).Selection.Count; i++)
                    {
                        s.ResendAllowed = false;
                        s.send("2|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + (this.Designer.Presentation.SelectedSlide.SelectedLayer as InkLayer).Selection.ElementAt(i).GetPropertyData(strokeId).ToString() + "|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
                (this.Designer.Presentation.SelectedSlide.SelectedLayer as InkLayer).RemoveSelection();
            }
            // The text layer is added whichever answer was given; only the erasing depends on the
            // answer.
            Layer textLayer = presentationWindow.Presentation.SelectedSlide.AddTextLayer("Text layer", e.ClickedItem.Text);
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).LayerContent.TextChanged += new TextChangedEventHandler(LayerContent_TextChanged);
            if ((s != null) && (s.AppMode == "Presenter"))
            {
                s.ResendAllowed = false;
                // Code 7 reports the new layer with the slide hash, the new layer's id and the
                // recognized text as the last field.
                s.send("7|0|2|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + textLayer.getLayerId().ToString() + "|" + e.ClickedItem.Text);
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Applies the size combo to a text layer and builds a code 3 message with subcode 6. A
        /// SelectedSize of 0 is ignored.
        /// </summary>
        private void cmbSize_TextChanged(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Text && cmbSize.SelectedSize != 0)
            {
                // When _programChange is set, one change is skipped and the flag is cleared. Any
                // change that reaches this block resets the flag, whether or not it was applied.
                if (!_programChange)
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize = cmbSize.SelectedSize;
                    if ((s != null) && (s.AppMode == "Presenter"))
                    {
                        s.ResendAllowed = false;
                        s.send("3|6|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + cmbSize.SelectedSize.ToString() + "|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
                _programChange = false;
            }
        }

        /// <summary>
        /// An empty font name is ignored; otherwise the font family is applied and a code 3 message
        /// with subcode 5 carries the font name.
        /// </summary>
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Text && cmbFont.SelectedFont != "")
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily = new System.Windows.Media.FontFamily(cmbFont.SelectedFont);
                if ((s != null) && (s.AppMode == "Presenter"))
                {
                    s.ResendAllowed = false;
                    s.send("3|5|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + cmbFont.SelectedFont + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        /// <summary>
        /// Runs on every key release, including keys that do not change the text. Each one renames
        /// the layer, refreshes the layer panel and builds a code 8 message with the full name.
        /// </summary>
        private void txtLayerName_KeyUp(object sender, KeyEventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName = txtLayerName.Text;
            layerPanel.UpdateName();
            if ((s != null) && (s.AppMode == "Presenter"))
            {
                s.ResendAllowed = false;
                s.send("8|0|" + presentationWindow.Presentation.getPresentationId().ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" + txtLayerName.Text + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void escKeyHandler(object sender, KeyEventArgs e)
        {
            // Only in full screen (btnFullScreen_Click leaves panMenu 0 high), so it is undone once.
            if (e.KeyData == Keys.Escape && panMenu.Height == 0)
            {
                // The widths and height are fixed values. The window shrinks by 186 + 306 = 492 in
                // width and by 109 in height; for example, 1920 wide becomes 1428.
                panPlaceholderRight.Width = 186;
                panPlaceholderLeft.Width = 306;
                panMenu.Height = 109;
                presentationWindow.Width = presentationWindow.Width - 186 - 306;
                presentationWindow.Height = presentationWindow.Height - 109;
                presentationWindow.Left = 306;
                // The window moves right to the left panel's edge and down by the menu height, so
                // it sits between the panels restored above.
                presentationWindow.Top = presentationWindow.Top + 109;
            }
        }
    }
}
