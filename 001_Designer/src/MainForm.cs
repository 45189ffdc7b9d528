using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using PresenterCore;

namespace Designer
{
	public partial class Main : Form
	{

        #region EraseByStroke MenuCallback and Button

        private void mnuEraseByStroke_Click(object sender, System.EventArgs e)
        {
            // Only ink layers have an editing mode; for any other layer the click is ignored.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.ink)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode = System.Windows.Controls.InkCanvasEditingMode.EraseByStroke;
                // The pen-mode button takes the menu item's image, so it always shows the current
                // ink editing mode.
                btnPenMode.Image = mnuEraseByStroke.Image;
            }
        }
        #endregion

        #region Select MenuCallback and Button

        private void mnuSelectionMode_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.ink)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode = System.Windows.Controls.InkCanvasEditingMode.Select;
                btnPenMode.Image = mnuSelectionMode.Image;
            }
        }
        #endregion

        /// <summary>
        /// tabName must be the Name of an existing page in tcMenu; the indexer looks up by key.
        /// </summary>
        private void EnableTab(string tabName, bool enable)
        {
            TabPage temp = tcMenu.TabPages[tabName];

            foreach (Control c in temp.Controls)
            {
                // Only the controls on the page are switched; the page itself can still be
                // selected.
                c.Enabled = enable;
            }
        }

        #region Insert TextLayer

        private void btnInsertText_Click(System.Object sender, System.EventArgs e)
        {
            // The TextChanged handler is attached to the selected layer, not to currLayer, so it
            // goes to whichever layer is selected after the add.
            Layer currLayer = presentationWindow.Presentation.SelectedSlide.AddTextLayer("Text layer");
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).LayerContent.TextChanged += new System.Windows.Controls.TextChangedEventHandler(LayerContent_TextChanged);

            // Edits reach viewers only when a session exists and runs in "Presenter" mode;
            // otherwise they stay local.
            if (s != null && s.AppMode == "Presenter")
            {

                s.ResendAllowed = false;
                // The insert message has no trailing random field, unlike the edit messages.
                s.send("7|0|1|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + currLayer.getLayerId());
                s.ResendAllowed = true;
            }
        }
        #endregion

        #region Text controls Callbacks



        /// <summary>
        /// Refreshes the font, size and colour controls from the selected text layer each time its
        /// selection changes.
        /// </summary>
        void TextLayer_SelectionChanged(object sender, EventArgs e)
        {
            //show FontFamily in cmbFont and FontSize in cmbSize boxes
            System.Windows.Media.FontFamily selectedFF = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily;
            double selectedFS = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize;
            System.Windows.Media.Color selectedFC = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor;
            


            // A font size of 0 shows as 0 in the size box.
            if (selectedFS != 0)
            {
                cmbSize.SelectedSize = selectedFS;
            }
            else
            {
                cmbSize.SelectedSize = 0;
            }

            // A null font family clears the font box to an empty string.
            if (selectedFF != null)
            {
                cmbFont.SelectedFont = selectedFF.Source.ToString();
            }
            else
            {
                cmbFont.SelectedFont = "";
            }

            // A colour with all four channels zero (transparent black) is taken as "no colour", so
            // the swatch shows a crossed-out white box instead of an invisible fill.
            if ((selectedFC.A == 0) && (selectedFC.R == 0) && (selectedFC.G == 0) && (selectedFC.B == 0))
            {
                // white image with red X sign
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(32, 32);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), new System.Drawing.Rectangle(0, 0, 32, 32));
                // Width and height 31 make the one-pixel outline cover pixels 0 through 31, so it
                // lines the full 32-pixel edge of the bitmap.
                g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), 0, 0, 31, 31);
                // The two diagonals run corner to corner inside the border, from (1,31) to (31,1)
                // and from (1,1) to (31,31), drawing the X.
                g.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Red, 1), 1, 31, 31, 1);
                g.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Red, 1), 1, 1, 31, 31);
                btnFontColor.Image = image;
            }
            else
            {
                // some image with custom color
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(32, 32);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                // System.Drawing and WPF colours both take channels in A, R, G, B order, so the
                // swatch matches the layer colour exactly.
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(selectedFC.A, selectedFC.R, selectedFC.G, selectedFC.B)), new System.Drawing.Rectangle(0, 0, 32, 32));
                g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), 0, 0, 31, 31);
                btnFontColor.Image = image;
            }
        }

        #endregion

        #region Button callbacks

        private void btnClosePresentation_Click(object sender, EventArgs e)
        {
            // With no open presentation, closing does nothing and leaves the tab and button states
            // as they are.
            if (presentationWindow == null)
                return;
            // The window is closed first; the slide and layer panels are cleared and every editing
            // tab is disabled only after that.
            presentationWindow.Close();

            //set state
            slidePanel1.Clear();
            layerPanel1.Clear();
            
            EnableTab("tabInsert", false);
            EnableTab("tabLayer", false);
            EnableTab("tabTextLayer", false);
            EnableTab("tabImageLayer", false);
            EnableTab("tabInkLayer", false);
            EnableTab("tabMultimediaLayer", false);
            EnableTab("tabTransformations", false);
            EnableTab("tabPresentation", false);
            EnableTab("tabSlide", false);
            // The close and save buttons are turned off too, so the only way on is to open or
            // create a presentation.
            btnClosePresentation.Enabled = false;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        #endregion

        private void btnRecognize_Click(object sender, EventArgs e)
        {
            //return possible values in dropdown list
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.ink)
			{
				string[] recoResult = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).Recognize();

				// The old suggestions are cleared first, so a null result leaves an empty
				// drop-down that is still shown.
				btnRecognize.DropDownItems.Clear();

				if (recoResult != null)
				{
					foreach (string recoString in recoResult)
					{
						using (System.Drawing.Graphics gr = CreateGraphics())
						{
							// Each item is as wide as its measured text in the button's font, so
							// suggestions of different lengths get different widths.
							float textWidth = gr.MeasureString(recoString, btnRecognize.Font).Width;
						ToolStripItem button = new ToolStripButton(recoString);
						button.AutoSize = false;
                            // Convert.ToInt16 rounds the float width to the nearest whole pixel,
                            // for example 57.6 becomes 58.
                            button.Width = Convert.ToInt16( textWidth );
							button.Height = 32;
						btnRecognize.DropDownItems.Add(button);
						}
					}
				}

				btnRecognize.DropDown.Show();
			}
		}
		

        #region Text Layer

        private void btnFontSizeDown_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.text)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).DecreaseFontSize();
                // The size box is moved by 2 on its own and is not read back from the layer after
                // DecreaseFontSize.
                cmbSize.SelectedSize -= 2;
            }
        }

        private void btnFontSizeUp_Click(object sender, EventArgs e)
        {
            
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.text)
            {                        
               (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).IncreaseFontSize();       
                // The size box is moved by 2 on its own and is not read back from the layer after
                // IncreaseFontSize.
                cmbSize.SelectedSize += 2;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.text)
            {
                // The colour is applied and sent only when the dialog closes with OK; Cancel
                // changes nothing.
                using (ColorDialog dlg = new ColorDialog())
                {
                    DialogResult dr = dlg.ShowDialog();
                    if (dr == DialogResult.OK)
                    {                        
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor = System.Windows.Media.Color.FromArgb(dlg.Color.A, dlg.Color.R, dlg.Color.G, dlg.Color.B);                    
                        // some image with custom color
                        System.Drawing.Bitmap image = new System.Drawing.Bitmap(32, 32);
                        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                        g.FillRectangle(new System.Drawing.SolidBrush(dlg.Color), new System.Drawing.Rectangle(0, 0, 32, 32));
                        g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), 0, 0, 31, 31);
                        btnFontColor.Image = image;

                        if (s != null && s.AppMode == "Presenter")
                        {
                            s.ResendAllowed = false;
                            // The colour goes out through WPF Color.ToString, which gives
                            // "#AARRGGBB", so opaque red is sent as "#FFFF0000".
                            s.send("3|7|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + System.Windows.Media.Color.FromArgb(dlg.Color.A, dlg.Color.R, dlg.Color.G, dlg.Color.B) + "|" + rand.Next(1000));
                            s.ResendAllowed = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region Media Layer

        private void btnBrowseMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Filter = SupportedFiles.MediaFilter;
                openFileDlg.Title = "Select media file";
                openFileDlg.AutoUpgradeEnabled = true;

                DialogResult res = openFileDlg.ShowDialog();

                if (res == DialogResult.OK)
                {
                    // FileInfo.FullName gives an absolute path, which new Uri(string) needs; a
                    // relative path would throw UriFormatException.
                    FileInfo fi = new FileInfo(openFileDlg.FileName);


                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Source = new Uri(fi.FullName);
                }
            }
        }
        private void btnPlayMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Play();
            }
        }

        private void btnStopMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Stop();
            }
        }

        private void btnPauseMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Pause();
            }
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty PresentationPath means there is no file yet, so Save goes through Save As
            // to ask for one.
            if (Presentation.PresentationPath == "")
            {
                // PerformClick runs the Save As handler directly, with its own dialog and checks.
                btnSaveAs.PerformClick();
            }
            else
            {
                presentationWindow.Presentation.SaveAsTpr(Presentation.PresentationPath, null, null);
            }
        }

        private void btnShowKeyboard_Click(object sender, EventArgs e)
        {
        }

        private void btnInsertXps_Click(object sender, EventArgs e)
        {
        }

        #region Transformations Layer

        private void btnRotateCCW_Click(object sender, EventArgs e)
        {
        }

        private void btnRotateCW_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {

        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {

        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {

        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {

        }

        private void btnResetTransformation_Click(object sender, EventArgs e)
        {
           presentationWindow.Presentation.SelectedSlide.SelectedLayer.ResetTransformation();

            if (s != null && s.AppMode == "Presenter")
            {
                // ResendAllowed is off only while this one message is sent and is set back to true
                // right after.
                s.ResendAllowed = false;
                // Transformation messages share the form "4|op|presentation|slide|layer|n", with
                // op 1-4 for left, right, up and down, 5 and 6 for clockwise and
                // counter-clockwise, 7-10 for 90, 180, 270 and 0 degrees, 11 and 12 for size up
                // and down, 13-15 for the three locks and 16 for reset.
                s.send("4|16|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }

        }

        private void btnLockPosition_Click(object sender, EventArgs e)
        {
           
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = btnLockPosition.Checked;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // Lock messages add the checked state as bool.ToString, "True" or "False", ahead
                // of the trailing number; other transformation messages carry only the op code and
                // ids.
                s.send("4|13|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockPosition.Checked.ToString() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnLockSize_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = btnLockSize.Checked;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|14|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockSize.Checked.ToString() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnLockRotation_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = btnLockRotation.Checked;
            // Only the rotation lock stops _transformationTabTimer; the position and size locks
            // leave it running.
            _transformationTabTimer.Stop();

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|15|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockRotation.Checked.ToString() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnRotateCCW_Click_1(object sender, EventArgs e)
        {
            // Each click adds -10 degrees to the current rotation; the message sends only the op
            // code, not the resulting angle.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation += -10;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|6|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnRotateCW_Click_1(object sender, EventArgs e)
        {            
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation += 10;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|5|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
           System.Windows.Point oldTranslation =  presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;         

            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(-10, 0);

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|1|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnMoveRight_Click_1(object sender, EventArgs e)
        {
           System.Windows.Point oldTranslation =  presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;

            
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(10, 0);

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = true;
                s.send("4|2|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
                s.resetSentDataList();
            }
        }

        private void btnMoveUp_Click_1(object sender, EventArgs e)
        {
           System.Windows.Point oldTranslation =  presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;

            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, -10);

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|3|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;

            }
        }

        private void btnMoveDown_Click_1(object sender, EventArgs e)
        {
            System.Windows.Point oldTranslation =  presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;

            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, 10);

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|4|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;

            }
        }

        private void btnSizeUp_Click(object sender, EventArgs e)
        {
            // Scaling multiplies the current size, so one size-up followed by one size-down leaves
            // 1.1 × 0.9 = 0.99 of the size, not the original.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new System.Windows.Point(1.1, 1.1));

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|11|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }        

        private void btnSizeDown_Click(object sender, EventArgs e)
        {           
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new System.Windows.Point(0.9, 0.9));

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|12|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnRotate0_Click(object sender, EventArgs e)
        {
           // Absolute rotations replace the angle instead of adding to it, so repeated clicks send
           // the same end state.
           presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 0;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|10|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnRotate90_Click(object sender, EventArgs e)
        {
           presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 90;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|7|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnVisibility_Click(object sender, EventArgs e)
        {
            // Image layers are never hidden here: the button is forced back to checked, and
            // nothing changes or is sent.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.image)
            {
                btnVisibility.Checked = true;
            }
            else
            {
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    // Visibility and dual view use the "8|" group; the message sends only the
                    // toggle code, not the new state.
                    s.send("8|6|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnDualView_Click(object sender, EventArgs e)
        {
            // As with visibility, image layers always stay shown in dual view, and no message is
            // sent.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.image)
            {
                btnDualView.Checked = true;
            }
            else
            {

                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("8|5|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnRotate180_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 180;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|8|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        private void btnRotate270_Click(object sender, EventArgs e)
        {
           presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 270;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|9|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }
        #endregion

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume += 0.05;
                // Volume is a fraction shown as a rounded percentage: 0.5 plus 0.05 gives 0.55,
                // shown as "55 %".
                lblVolume.Text = Math.Round((presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume * 100).ToString() + " %";
            }
        }
        private void btnVolumeDown_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume -= 0.05;
                // Each click lowers the volume by 0.05, and the label shows the new value times
                // 100, rounded.
                lblVolume.Text = Math.Round((presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Volume * 100).ToString() + " %";
            }
        }
        /// <summary>
        /// A whole hour is added per click; the label shows the new start position.
        /// </summary>
        private void btnAddHours_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new TimeSpan(1, 0, 0);
                // TimeSpan.ToString gives "hh:mm:ss" followed by any fraction, so the first 8
                // characters drop the fraction: "01:00:05.5000000" shows as "01:00:05".
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }

        private void btnAddSec_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new TimeSpan(0, 0, 1);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }

        private void btnRemSec_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new TimeSpan(0, 0, -1);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }

        private void btnRemMin_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new TimeSpan(0, -1, 0);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }
	}
}
