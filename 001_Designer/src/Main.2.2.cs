namespace Designer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.IO;
    using System.Windows;

    using PresenterCore;
    using NetworkingCore;
    using System.Speech.Recognition;
    using System.Speech.AudioFormat;
    using Ink_Recognizer;
    public partial class Main : Form
    {
        /// <summary>
        /// Sets buttons, combo-boxes, groups, etc., in the menu for the presentation editing window according to the properties of the currently selected layer
        /// </summary>
        private void UpdateMenuTabs(LayerType type)
        {
            // We first set some defaults
            SetDefaultMenuSettings();

            // For all layer we update these buttons
            btnLockPosition.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked;
            btnLockRotation.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked;
            btnLockSize.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked;
            btnVisibility.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;
            btnDualView.Checked = presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;
            txtLayerName.Text = presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName;

            // We enable the tabs specific for each layer and update all the buttons specific to them
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.BackgroundLayer)
            {
                // This must come after SetDefaultMenuSettings, which leaves the name box enabled,
                // so that a background layer's name stays read-only.
                txtLayerName.Enabled = false;
                tcMenu.SelectTab("tabInsert");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer)
            {
                UpdateTextLayerMenu();
                EnableTab("tabTextLayer", true);
                EnableTab("tabTransformations", true);
                tcMenu.SelectTab("tabTextLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.ImageLayer)
            {
                EnableTab("tabImageLayer", true);
                EnableTab("tabTransformations", true);
                // Image layers, like vector animations, open tabLayer; their own tab is only
                // enabled.
                tcMenu.SelectTab("tabLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                UpdateInkLayerMenu();
                EnableTab("tabInkLayer", true);
                tcMenu.SelectTab("tabInkLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.MediaLayer)
            {
                EnableTab("tabMultimediaLayer", true);
                EnableTab("tabTransformations", true);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString();
                // Volume is scaled by 100 and rounded, so 0.75 shows "75 %". Math.Round rounds
                // halves to even, so 0.125 shows "12 %".
                lblVolume.Text = Math.Round((presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume * 100) + " %";
                tcMenu.SelectTab("tabMultimediaLayer");
            }
            else if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.VectorAnimationLayer)
            {
                EnableTab("tabTransformations", true); // Animations can be transformed
                tcMenu.SelectTab("tabLayer");
            }
        }

        /// <summary>
        /// Sets some defaults to buttons and combos, and disables all layer specific tabs
        /// </summary>
        private void SetDefaultMenuSettings()
        {
            lblStartPosition.Text = "00:00:00";
            lblVolume.Text = "100 %";
            txtLayerName.Enabled = false;
            // Black is the default swatch, and UpdateInkLayerMenu moves the check to the layer's
            // own colour for ink layers.
            btnBlack.Checked = true;
            // Disable all specific tabs
            EnableTab("tabTextLayer", false);
            EnableTab("tabImageLayer", false);
            EnableTab("tabInkLayer", false);
            EnableTab("tabMultimediaLayer", false);
            EnableTab("tabTransformations", false);
            // The name box ends enabled for every layer, and only the background branch in
            // UpdateMenuTabs turns it off again.
            txtLayerName.Enabled = true;
        }

        /// <summary>
        /// Updates menu contents for a Text layer
        /// </summary>
        private void UpdateTextLayerMenu()
        {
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
            cmbFont.SelectedFont = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily.ToString();
            cmbSize.SelectedSize = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize;
            System.Windows.Media.Color fc = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor;
            // The swatch is a 32×32 fill in the text colour, alpha included, with a 1-pixel black
            // outline. The outline uses 31 for width and height because DrawRectangle covers x to
            // x+width, so pixels 0 to 31 stay inside the bitmap.
            Bitmap bm = new Bitmap(32, 32);
            Graphics g = Graphics.FromImage(bm);
            g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(fc.A, fc.R, fc.G, fc.B)), new Rectangle(0, 0, 32, 32));
            g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), 0, 0, 31, 31);
            btnFontColor.Image = bm;
            // Only exactly Bold checks the button, so SemiBold or Heavy show it unchecked.
            // Likewise only Italic checks btnItalic, and Oblique leaves it unchecked.
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight == FontWeights.Bold) btnBold.Checked = true; else btnBold.Checked = false;
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle == FontStyles.Italic) btnItalic.Checked = true; else btnItalic.Checked = false;
            btnUnderline.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isUnderline;
            btnBulletList.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isBullets;
            btnNumberingList.Checked = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).isNumbering;
        }

        /// <summary>
        /// Updates contents of Ink Layer tab when switching layers
        /// </summary>
        private void UpdateInkLayerMenu()
        {
            InkLayer inkLayer = presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer;
            // Colours are compared exactly, so a black with any transparency does not match the
            // black button and falls through to the custom swatch.
            if (inkLayer.InkColor == System.Windows.Media.Colors.Black)
            {
                btnBlack.Checked = true;
                UncheckColorButtons(btnBlack);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.SaddleBrown)
            {
                btnBrown.Checked = true;
                UncheckColorButtons(btnBrown);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.Red)
            {
                btnRed.Checked = true;
                UncheckColorButtons(btnRed);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.Green)
            {
                btnGreen.Checked = true;
                UncheckColorButtons(btnGreen);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.Blue)
            {
                btnBlue.Checked = true;
                UncheckColorButtons(btnBlue);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.Yellow)
            {
                btnYellow.Checked = true;
                UncheckColorButtons(btnYellow);
            }
            else if (inkLayer.InkColor == System.Windows.Media.Colors.White)
            {
                btnWhite.Checked = true;
                UncheckColorButtons(btnWhite);
            }
            else
            {
                // The custom swatch is the exact ink colour on a 32×32 bitmap, drawn without the
                // outline used for the font colour.
                Bitmap bm = new Bitmap(32, 32);
                Graphics g = Graphics.FromImage(bm);
                g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(inkLayer.InkColor.A, inkLayer.InkColor.R, inkLayer.InkColor.G, inkLayer.InkColor.B)), new Rectangle(0, 0, 32, 32));
                btnCustomColor.Image = bm;
                btnCustomColor.Checked = true;
                UncheckColorButtons(btnCustomColor);
            }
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
                    btnPenStyle.Image = mnuRoundPen.Image;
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
            // Pen sizes other than 3, 7, 10, 12 and 16 show the 3 px icon, so a size of 5 shows as
            // 3 px.
            switch (inkLayer.StylusSize)
            {
                case 3: btnPenSize.Image = mnu3px.Image; break;
                case 7: btnPenSize.Image = mnu7px.Image; break;
                case 10: btnPenSize.Image = mnu10px.Image; break;
                case 12: btnPenSize.Image = mnu12px.Image; break;
                case 16: btnPenSize.Image = mnu16px.Image; break;
                default:
                    btnPenSize.Image = mnu3px.Image;
                    break;
            }
        }

        private void _transformationTabTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            MethodInvoker bIm = delegate()
            {
                // The tab is checked again on the UI thread, since the user may have left the
                // transformations tab before the queued call runs.
                if (tcMenu.SelectedTab.Name == "tabTransformations")
                {
                    tcMenu.SelectTab(_tabBeforeTransformation);
                }
            };
            // There is nothing to restore when the tab remembered before the transformations tab
            // is that tab itself.
            if (_tabBeforeTransformation != "tabTransformations")
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
                // SynchronizingObject is set. The tab change is therefore queued to the UI thread
                // with BeginInvoke, which does not wait.
                if (this.InvokeRequired)
                {
                    BeginInvoke(bIm);
                }
                else
                {
                    if (tcMenu.SelectedTab.Name == "tabTransformations") tcMenu.SelectTab(_tabBeforeTransformation);
                }
            }
            // The timer is stopped on every tick, so each start gives at most one tab restore.
            _transformationTabTimer.Stop();
        }

        private void Main_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file drops are accepted, and anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        private void Main_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Array files = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as Array;
            foreach (string file in files) // This loop just makes it so that the user can drop multiple files at the same time when using the designer...
            {
                FileInfo fi = new FileInfo(file);
                Uri uri = new Uri(file);
                if (SupportedFiles.IsSupportedImageFile(uri) || SupportedFiles.IsSupportedMediaFile(uri))
                {
                    // An image or media drop with no open presentation creates one first. The file
                    // always goes onto the selected slide.
                    if (presentationWindow == null) NewPresentation();
                    // This lets pending window messages run before the layer is added, as the
                    // DoEvents call further down does.
                    System.Windows.Forms.Application.DoEvents();
                    presentationWindow.Presentation.SelectedSlide.AddLayerByPath(uri);
                }
                else if (SupportedFiles.IsSupportedPresentationFile(uri))
                {
                    // A dropped presentation replaces the open one, whereas
                    // btnOpenPresentation_Click does nothing while one is open.
                    if (presentationWindow != null)
                    {
                        presentationWindow.Close();
                        presentationWindow = null; // !!! Needed because NewPresentation creates a new ref to presentationWindow !!!
                    }
                    FileInfo finfo = new FileInfo(uri.LocalPath);
                    NewPresentation();
                    System.Windows.Forms.Application.DoEvents(); // This is important so that the Windows Events are complete before we try to load layers...
                    // The extension checks are case-sensitive, so ".XPS" or ".TPR" matches neither
                    // branch and the newly created presentation stays empty.
                    if (finfo.Extension == ".xps")
                    {
                        Presentation.LoadXpsFile(uri, presentationWindow.Presentation);
                    }
                    else if (finfo.Extension == ".tpr")
                    {
                        Presentation.Load(uri.LocalPath, presentationWindow.Presentation);
                        if (presentationWindow != null && presentationWindow.Presentation != null)
                        {
                            // Stroke ids restart at 0 and run across every ink layer of every
                            // slide, so an id is unique in the whole presentation, not only within
                            // its layer. If two ink layers hold 3 and 2 strokes, their ids become
                            // 0, 1, 2 and 3, 4, and the next drawn stroke gets 5 in
                            // LayerContent_StrokeCollected.
                            strokeIndexNumber = 0;
                            //GO through all layers an append extra events
                            foreach(Slide currentSlide in presentationWindow.Presentation.Slides){
                                foreach (Layer CurrentLayer in currentSlide.Layers)
                                {
                                    ///Append stroke events
                                    if (CurrentLayer.LayerType == LayerType.InkLayer)
                                    {
                                        (CurrentLayer as InkLayer).LayerContent.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
                                        (CurrentLayer as InkLayer).LayerContent.StrokeErasing += new InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);
                                        // After the loop strokeId holds the property of the last
                                        // ink layer walked. The collect and erase handlers and
                                        // btnInsertInk_Click all use this one field as the key.
                                        strokeId = (CurrentLayer as InkLayer).StrokeIdProperty;
                                        foreach (Stroke s in (CurrentLayer as InkLayer).LayerContent.Strokes)
                                        {
                                            // Any id a loaded stroke already carried under this
                                            // property is overwritten with the new sequence
                                            // number.
                                            s.AddPropertyData((CurrentLayer as InkLayer).StrokeIdProperty, strokeIndexNumber);
                                            ++strokeIndexNumber;
                                        }
                                    }
                                    else if (CurrentLayer.LayerType == LayerType.TextLayer)//for text edits
                                        (CurrentLayer as TextLayer).LayerContent.TextChanged += new System.Windows.Controls.TextChangedEventHandler(LayerContent_TextChanged); 
                                }
                            }  
                        }
                    }
                }
            }
        }
        private void LayerContent_StrokeErasing(object sender, InkCanvasStrokeErasingEventArgs e)
        {
            /// Remember... This triggers both on erase-with-pen AND stroke deletion...
            /// This erase with stroke AND pen
            int strokeHashId = (int)e.Stroke.GetPropertyData(strokeId);
            if (s != null && s.AppMode == "Presenter")
            {
                //When presenting we should not resend if somebody is already deleting. Might be a conflict
                s.ResendAllowed = false;
                // A "2|" message deletes a stroke and carries the presentation id, the selected
                // layer's id and the stroke id.
                s.send("2|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + strokeHashId); 
                //Allow other people to delete their strokes
                s.ResendAllowed = true;
            }
        }
        private void btnRecognize_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DialogResult eraseDialogResult = System.Windows.Forms.MessageBox.Show("Do you wish to erase recognized strokes?", "Erase strokes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (eraseDialogResult == DialogResult.Yes)
            {
                // The delete messages must go out before RemoveSelection, because each stroke id
                // is read from the strokes while they are still selected.
                if (s != null && s.AppMode == "Presenter")
                {
                    //Sync delete minus
                    for (int i = 0; i < ((InkLayer)Designer.Presentation.SelectedSlide.SelectedLayer).Selection.Count; i++)
                    {
                        // Each send is bracketed by turning ResendAllowed off and back on. Keep
                        // that pair around the call; here it runs once per selected stroke.
                        s.ResendAllowed = false;
                        s.send("2|" + presentationWindow.Presentation.getPresentationId() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" +
                            ((InkLayer)Designer.Presentation.SelectedSlide.SelectedLayer).Selection.ElementAt(i).GetPropertyData(strokeId) + "|"+
                            rand.Next(1000));

                        s.ResendAllowed = true;
                    }
                }
                ///Sync
                ((InkLayer)Designer.Presentation.SelectedSlide.SelectedLayer).RemoveSelection();
            }
            // The text layer is added whether or not the strokes were erased. Its text is the
            // label of the clicked recognition result.
            Layer textLayer = presentationWindow.Presentation.SelectedSlide.AddTextLayer("Text layer", e.ClickedItem.Text);
            ((TextLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).LayerContent.TextChanged += new TextChangedEventHandler(LayerContent_TextChanged);
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // In a "7|0|" layer-add message the next field gives the layer kind: 2 marks a
                // text layer here, while btnInsertInk_Click sends 3 for an ink layer. After it
                // come the presentation, slide and layer ids, then the recognised text.
                s.send("7|0|2|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" +
                textLayer.getLayerId() + "|"+ e.ClickedItem.Text);
                s.ResendAllowed = true;
            }
        }

        private void cmbSize_TextChanged(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.TextLayer) return;
            // A size of 0 is never applied to the layer or sent.
            if (cmbSize.SelectedSize == 0) return;
            if (!_programChange) // Avoid change event while program is changing the value
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize = cmbSize.SelectedSize;
                // The message is "3|6|" followed by the presentation, slide and layer ids, the
                // size and a random number from 0 to 999. Size 24 gives "3|6|<p>|<s>|<l>|24|517",
                // and cmbFont sends 5 where this sends 6.
                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    //Just make sure we send what the fontsize is after we have changed it ;)
                    s.send("3|6|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" +
                    presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + cmbSize.SelectedSize + "|"+ rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
            // The flag is cleared after each handled change, so a change made by the program mutes
            // only one event. The two early returns above leave it set, and it then mutes the next
            // change instead.
            _programChange = false;
        }

        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.TextLayer) return;
            // An empty font name is never turned into a FontFamily or sent.
            if (cmbFont.SelectedFont == "") return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily = new System.Windows.Media.FontFamily(cmbFont.SelectedFont);
            //Send font change
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|5|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" +
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + cmbFont.SelectedFont.ToString() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void txtLayerName_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp fires for every released key, arrows and Shift included, so the name is stored
            // and a rename message is sent even when the text has not changed.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName = txtLayerName.Text;
            layerPanel1.UpdateName();

            //SEND NAME CHANGE********************************************************************  
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // A rename message is "8|0|" followed by the presentation, slide and layer ids,
                // the new name and a random number from 0 to 999.
                s.send("8|0|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" +presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId()+ "|" +//... Hashid slide+receiver+reciever
                txtLayerName.Text.ToString()+"|"+ rand.Next(1000));
                s.ResendAllowed = true;
            }
            
           
        }

        private void layerPanel1_LayerRemoved(object sender, EventArgs e)
        {
            //*********************************************************
            //We need to store this path here. Because when we remove the layer, the slide will auto select a new layer and leave use with the wrong infomation
            int layerHashID = presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId();
            
            string content="presentationHashId:"+presentationWindow.Presentation.getPresentationId().ToString()+
            "\nlayerHashId:"+layerHashID.ToString();
            
            // The remove message goes out only when Remove reports success. It carries the
            // presentation and layer ids but no slide id.
            if(presentationWindow.Presentation.SelectedSlide.Remove()){
                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("7|1|" + presentationWindow.Presentation.getPresentationId() + "|" + layerHashID);//last match slideid. Then match
                    s.ResendAllowed = true;
                }
            }
            // This runs whether or not the removal succeeded, and it refreshes the menus for
            // whichever layer the slide now has selected.
            UpdateMenuTabs(presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType);
        }

        private void layerPanel1_SlideBackColorChanged(System.Windows.Media.Color color)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.BackColor = color;
        }

        private void layerPanel1_LayerTransparencyChanged(double newTransparency)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = newTransparency;
        }

        private void layerPanel1_SelectionChanged(object sender, EventArgs e)
        {
            // The menu rebuild is skipped when the panel reports the layer that is already
            // selected.
            if (presentationWindow.Presentation.SelectedSlide.SelectedUid == layerPanel1.SelectedUid) return;
            presentationWindow.Presentation.SelectedSlide.SelectedUid = layerPanel1.SelectedUid;
            UpdateMenuTabs(presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType);
        }

        public void createSlides()
        {
            if(s!=null)s.restarResendTimerAndData(); 
            // We always show an empty slide when clicking 'New' and use that to explain how to use the Designer
            NewPresentation(); // NewPresentation sets up a new presentation and reference to a presentationWindow
            // The slide is added before the message is built, so the SlideHashId in the "0|0|"
            // message is that of the new first slide.
            presentationWindow.Presentation.AddSlide(true);


           // This presumes that a client only will recive updates once the presentation is set up. Hence slides and layers might be out of sync by time, if a client just connected and is in the process of
            //sending. 
            string message = "0|0|" + presentationWindow.Presentation.getPresentationId() + "|"+presentationWindow.Presentation.SelectedSlide.SlideHashId;

            //Since you are setting up a new presentation user might take some time, and you might be sending  left over changes from another presentation. So stopp sending all leftover messages
            //then send the new presentation changes
            if (s!=null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send(message);
                s.ResendAllowed = true;
            }
        }

        private void btnNewPresentation_Click(object sender, EventArgs e)
        {
            if (s != null) s.restarResendTimerAndData(); 
            // We always show an empty slide when clicking 'New' and use that to explain how to use the Designer
            NewPresentation(); // NewPresentation sets up a new presentation and reference to a presentationWindow
            // As in createSlides, the slide must exist before its SlideHashId goes into the
            // message.
            presentationWindow.Presentation.AddSlide(true);


            // This presumes that a client only will recive updates once the presentation is set up. Hence slides and layers might be out of sync by time, if a client just connected and is in the process of
            //sending. 
            string message = "0|0|" + presentationWindow.Presentation.getPresentationId() + "|"+presentationWindow.Presentation.SelectedSlide.SlideHashId;

            //Since you are setting up a new presentation user might take some time, and you might be sending  left over changes from another presentation. So stopp sending all leftover messages
            //then send the new presentation changes
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send(message);
                s.ResendAllowed = true;
            }


        }

        public void PositionWindow()
        {
            // Positioning is skipped when the form is minimized, since its screen coordinates then
            // no longer match the visible layout.
            if (presentationWindow != null && this.WindowState != FormWindowState.Minimized)
            {
                // Positions window at top, below menu tab
                presentationWindow.Top = this.PointToScreen(new System.Drawing.Point(0, tcMenu.Height)).Y + 1;
                presentationWindow.Left = this.PointToScreen(new System.Drawing.Point(panPlaceholderLeft.Width, 0)).X + 1;
                int _PresentationWindowWidth = this.panPlaceholderRight.Left - this.panPlaceholderLeft.Width - 2;
                int _PresentationWindowHeight = this.panPlaceholderLeft.Height-2;
                // When the form is shrunk until the panels overlap, the sizes come out zero or
                // negative. They are not applied, and the window keeps its old size.
                if (_PresentationWindowWidth > 0)
                {
                    presentationWindow.Width = _PresentationWindowWidth;
                }
                if (_PresentationWindowHeight > 0)
                {
                    presentationWindow.Height = _PresentationWindowHeight;
                }
            }
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            PositionWindow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Any exception from positioning during a resize is swallowed, while OnMove calls
            // PositionWindow without this guard.
            try
            {
                PositionWindow();
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        private void btnInsertMultimedia_Click(object sender, EventArgs e)
        {
            // Inserting media does nothing until a presentation is open, and btnInsertImage_Click
            // behaves the same.
            if (presentationWindow == null) return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = SupportedFiles.MediaFilter;
            ofd.Title = "Select media file";
            ofd.AutoUpgradeEnabled = true;
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);
                presentationWindow.Presentation.SelectedSlide.AddMediaLayer(fi.Name, new Uri(fi.FullName));
            }
        }

        private void btnOpenPresentation_Click(object sender, EventArgs e)
        {
            // Opening is ignored while a presentation window exists.
            if (presentationWindow != null) return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = SupportedFiles.ImportFilter;
            ofd.Title = "Select presentation file";
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                FileInfo finfo = new FileInfo(ofd.FileName);
                // Extensions other than .xps and .tpr end the click with no effect.
                switch (finfo.Extension)
                {
                    case ".xps":
                        NewPresentation();
                        Presentation.LoadXpsFile(new Uri(finfo.FullName), presentationWindow.Presentation);
                        break;
                    case ".tpr":
                        NewPresentation();
                        // This path attaches no stroke or text handlers and numbers no strokes,
                        // unlike a dropped .tpr file.
                        presentationWindow.Presentation.Load(finfo.FullName);
                        break;
                }
            }
        }

        private void btnInsertImage_Click(object sender, EventArgs e)
        {
            if (presentationWindow == null) return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = SupportedFiles.ImagesFilter;
            ofd.Title = "Select image file";
            ofd.AutoUpgradeEnabled = true;
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);
                presentationWindow.Presentation.SelectedSlide.AddImageLayer(fi.Name, new BitmapImage(new Uri(fi.FullName)));
            }
            
        }

        //For presentation window to call
        public void insertSlide()
        {
            // The slide-insert message is "5|" and the new slide's id only, with no presentation
            // id. insertSlide and btnInsertSlide_Click send the same message.
            presentationWindow.Presentation.AddSlide(true);
            //Send
            string message = "5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString();

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString());
                s.ResendAllowed = true;
            }
        }
        private void btnInsertSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.AddSlide(true);
            //Send
            string message = "5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString();

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString());
                s.ResendAllowed = true;
            }
        }

        private void btnInsertInk_Click(object sender, EventArgs e)
        {
            // The new layer takes the same strokeId that the collect and erase handlers read, so
            // its strokes can be found by id.
            Layer layer = presentationWindow.Presentation.SelectedSlide.AddInkLayer("Ink", strokeId);
            (layer as InkLayer).LayerContent.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
            (layer as InkLayer).LayerContent.StrokeErasing += new InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);
            //Send plugin
            string content = "presentationHashId:" + presentationWindow.Presentation.getPresentationId().ToString() +
                "\nlayerHashId:" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId();
            
            if (s != null && s.AppMode == "Presenter")
            {
                //Send presentationID, layerID and slide
                s.ResendAllowed = false;
                // The message "7|0|3|" announces an ink layer and carries the presentation, slide
                // and layer ids.
                s.send("7|0|3|" + presentationWindow.Presentation.getPresentationId()+
                    "|"+presentationWindow.Presentation.SelectedSlide.SlideHashId+"|"+layer.getLayerId() );
                s.ResendAllowed = true;
            }
        }
        private void LayerContent_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {

            // The id is attached before the stroke is stored and sent, so a later erase of this
            // stroke can read it back. strokeIndexNumber only grows until the next dropped .tpr
            // file resets it.
            e.Stroke.AddPropertyData(strokeId, strokeIndexNumber); //make them unique
            strokeIndexNumber++;
            collectionOfStrokes.Add(e.Stroke.GetHashCode(), e.Stroke);
            strokesToSend.Add(e.Stroke.GetHashCode(), e.Stroke);//Stort strokes algorithm instead
            sendStrokes();

        }

        
    }
}
