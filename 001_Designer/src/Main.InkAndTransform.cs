/*
 * Handles the ribbon's click events for the layer that is currently selected in the presentation
 * window. For ink layers it sets color, pen size, tip and editing mode. For text layers it sets
 * font size and color, and for media layers it sets the source and playback. For any layer it
 * moves, rotates, scales, locks and toggles visibility. Most handlers first check the selected
 * layer's LayerType, cast it, change one property, and then update a toolbar image or check state
 * to show the new setting. When the session object s is in "Presenter" mode, each layer change is
 * also sent as a pipe-separated message naming the presentation, slide and layer.
 */
namespace Designer
{
    using System;
    using System.Windows.Forms;
    using PresenterCore;
    using System.Windows.Media;
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Ink;
    using System.Drawing;

    public partial class Main : Form
    {
        /// <summary>
        /// Sets the ink color to black only when the selected layer is an ink layer. With any other
        /// layer type, nothing changes, not even the check states of the color buttons. The other
        /// fixed-color handlers below follow the same pattern.
        /// </summary>
        private void btnBlack_Click(object sender, EventArgs e)
        {
            // The LayerType test guards the `as InkLayer` cast that follows. On any other layer
            // type, `as` would give null and the property set would throw.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.Black;
                // Clears every other checked color button so only one color appears selected.
                UncheckColorButtons(btnBlack);
                
            }
        }
        private void btnGreen_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.Green;
                UncheckColorButtons(btnGreen);
            }
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.Red;
                UncheckColorButtons(btnRed);
            }
        }

        private void btnBlue_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.Blue;
                UncheckColorButtons(btnBlue);
            }
        }

        private void btnYellow_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.Yellow;
                UncheckColorButtons(btnYellow);
            }
        }

        private void btnWhite_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Colors.White;
                UncheckColorButtons(btnWhite);
            }
        }

        /// <summary>
        /// Gives the eight color buttons radio-button behavior. Each button other than the argument
        /// is unchecked if it is currently checked. The argument itself is never touched, so
        /// whatever state its own click gave it is kept.
        /// </summary>
        private void UncheckColorButtons(ToolStripButton button)
        {
            if (button != btnBlack && btnBlack.CheckState == CheckState.Checked)
                btnBlack.Checked = false;
            if (button != btnWhite && btnWhite.CheckState == CheckState.Checked)
                btnWhite.Checked = false;
            if (button != btnRed && btnRed.CheckState == CheckState.Checked)
                btnRed.Checked = false;
            if (button != btnBlue && btnBlue.CheckState == CheckState.Checked)
                btnBlue.Checked = false;
            if (button != btnGreen && btnGreen.CheckState == CheckState.Checked)
                btnGreen.Checked = false;
            if (button != btnBrown && btnBrown.CheckState == CheckState.Checked)
                btnBrown.Checked = false;
            if (button != btnYellow && btnYellow.CheckState == CheckState.Checked)
                btnYellow.Checked = false;
            if (button != btnCustomColor && btnCustomColor.CheckState == CheckState.Checked)
                btnCustomColor.Checked = false;

        }
        /// <summary>
        /// Lets the user pick any color for ink, then paints that color onto the custom button's
        /// icon so the button shows the current pick.
        /// </summary>
        private void btnCustomColor_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                using (ColorDialog MyDialog = new ColorDialog())
                {

                    // On Cancel or close, nothing changes: the ink color, the swatch and the check
                    // states all stay as they were.
                    DialogResult result = MyDialog.ShowDialog();
                    // The dialog returns a System.Drawing.Color, but InkColor is a
                    // System.Windows.Media.Color, so the A, R, G and B channels are copied one by
                    // one into the WPF type.
                    if (result == DialogResult.OK)
                    {
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = System.Windows.Media.Color.FromArgb(MyDialog.Color.A, MyDialog.Color.R, MyDialog.Color.G, MyDialog.Color.B);
                        // Builds a 32×32 swatch filled with the chosen color. The Graphics is
                        // disposed before the bitmap is handed to the button, which keeps the
                        // bitmap as its image.
                        Bitmap bmp = new Bitmap(32, 32);
                        Graphics g = Graphics.FromImage(bmp);
                        using (SolidBrush brush = new SolidBrush(MyDialog.Color))
                            g.FillRectangle(brush, new Rectangle(0, 0, 32, 32));
                        g.Dispose();
                        btnCustomColor.Image = bmp;
                        UncheckColorButtons(btnCustomColor);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the stylus size to 16 and copies the menu item's own image onto btnPenSize, so the
        /// drop-down button shows the active size. The 12, 10, 7, 5 and 3 handlers differ only in
        /// the number and the image.
        /// </summary>
        private void mnu16px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 16;
                btnPenSize.Image = mnu16px.Image;
            }
        }

        /// <summary>
        /// Same as the 16 handler, with StylusSize 12 and the 12px menu image.
        /// </summary>
        private void mnu12px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 12;
                btnPenSize.Image = mnu12px.Image;
            }
        }

        private void mnu10px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 10;
                btnPenSize.Image = mnu10px.Image;
            }
        }

        /// <summary>
        /// Same pattern, with StylusSize 7 and the 7px menu image.
        /// </summary>
        private void mnu7px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 7;
                btnPenSize.Image = mnu7px.Image;
            }
        }

        private void mnu5px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 5;
                btnPenSize.Image = mnu5px.Image;
            }
        }

        /// <summary>
        /// The smallest size on offer; it sets StylusSize to 3.
        /// </summary>
        private void mnu3px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 3;
                btnPenSize.Image = mnu3px.Image;
            }
        }

        /// <summary>
        /// StylusTip.Ellipse gives round pen ends. The handler below picks StylusTip.Rectangle for
        /// square ends. Either way, btnPenStyle takes the image of the chosen menu item.
        /// </summary>
        private void mnuRoundPen_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip = StylusTip.Ellipse;
                btnPenStyle.Image = mnuRoundPen.Image;
            }
        }

        private void mnuSquarePen_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip = StylusTip.Rectangle;
                btnPenStyle.Image = mnuSquarePen.Image;
            }
        }

        /// <summary>
        /// InkCanvasEditingMode.Ink makes pointer input draw new strokes on the ink layer.
        /// </summary>
        private void mnuInkMode_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode = InkCanvasEditingMode.Ink;
                btnPenMode.Image = mnuInkMode.Image;
            }
        }

        /// <summary>
        /// With EraseByStroke, the eraser removes each whole stroke it touches rather than only the
        /// part under the eraser.
        /// </summary>
        private void mnuEraseByStroke_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode = InkCanvasEditingMode.EraseByStroke;
                btnPenMode.Image = mnuEraseByStroke.Image;
            }
        }

        /// <summary>
        /// Select mode lets existing strokes be picked and moved instead of drawing new ones.
        /// </summary>
        private void mnuSelectionMode_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode = InkCanvasEditingMode.Select;
                btnPenMode.Image = mnuSelectionMode.Image;
            }
        }

        /// <summary>
        /// Enables or disables every direct child control of the tab page whose Name matches
        /// tabName. Nested controls follow their parent's Enabled state in WinForms. An unknown
        /// name makes the TabPages string indexer return null, so the loop throws.
        /// </summary>
        private void EnableTab(string tabName, bool enable)
        {
            TabPage tp = tcMenu.TabPages[tabName];
            foreach (System.Windows.Forms.Control c in tp.Controls)
            {
                c.Enabled = enable;
            }
        }

        private void btnInsertText_Click(object sender, EventArgs e)
        {
            // The TextChanged subscription goes through SelectedLayer, not newl. It therefore
            // reaches the new layer only if AddTextLayer leaves the new layer selected.
            Layer newl = presentationWindow.Presentation.SelectedSlide.AddTextLayer("Text layer");
            ((TextLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).LayerContent.TextChanged += new TextChangedEventHandler(LayerContent_TextChanged);
            // In Presenter mode, the new layer is announced with the prefix "7|0|1|", followed by
            // the presentation id, the slide hash id and the new layer's id. Unlike the transform
            // messages below, this message has no random suffix.
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("7|0|1|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + newl.getLayerId());
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Fills the font combo, the size combo and the font-color swatch from the selected layer.
        /// The `as TextLayer` casts assume that the selected layer is a text layer.
        /// </summary>
        private void TextLayer_SelectionChanged(object sender, EventArgs e)
        {
            System.Windows.Media.FontFamily ff = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontFamily;
            double fs = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontSize;
            System.Windows.Media.Color fc = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor;
            // Both branches leave cmbSize showing fs. A size of zero is simply assigned as 0.0.
            if (fs != 0.0)
            {                
                cmbSize.SelectedSize = fs;
            }
            else
            {                
                cmbSize.SelectedSize = 0.0;
            }
            // A null FontFamily shows an empty font name. Otherwise the family's Source string is
            // shown exactly as stored.
            if (ff != null)
            {
                cmbFont.SelectedFont = ff.Source;
            }
            else
            {               
                cmbFont.SelectedFont = "";
            }

            // A color with all four channels at zero, as default(Color) gives, is shown as a white
            // box with a black border and two red corner-to-corner diagonals. It is not shown as a
            // filled swatch.
            if (fc.A == 0 && fc.R == 0 && fc.G == 0 && fc.B == 0)
            {
                Bitmap bmp2 = new Bitmap(32, 32);
                Graphics g2 = Graphics.FromImage(bmp2);
                g2.FillRectangle(System.Drawing.Brushes.White, new Rectangle(0, 0, 32, 32));
                // The border is drawn at 0,0 with width and height 31, so its right and bottom
                // edges fall on pixel 31, inside the 32×32 bitmap. A width of 32 would put those
                // edges at x=32, off the bitmap.
                g2.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 31, 31);
                g2.DrawLine(System.Drawing.Pens.Red, 1, 31, 31, 1);
                g2.DrawLine(System.Drawing.Pens.Red, 1, 1, 31, 31);
                g2.Dispose();
                
                btnFontColor.Image = bmp2;
            }
            else
            {
                // Any other color is converted back to System.Drawing channel by channel and
                // filled, with the same black border as the font-color button uses.
                Bitmap bmp2 = new Bitmap(32, 32);
                Graphics g2 = Graphics.FromImage(bmp2);
                using (SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(fc.A, fc.R, fc.G, fc.B)))
                    g2.FillRectangle(brush, new Rectangle(0, 0, 32, 32));
                g2.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 31, 31);
                g2.Dispose();
                btnFontColor.Image = bmp2;
            }            
            
        }

        /// <summary>
        /// Closes the presentation window, empties the slide and layer panels, and disables the
        /// nine editing tabs plus Close, Save and Save As. Nothing happens while presentationWindow
        /// is null.
        /// </summary>
        private void btnClosePresentation_Click(object sender, EventArgs e)
        {
            if (presentationWindow != null)
            {
                presentationWindow.Close();

                slidePanel.Clear();
                layerPanel.Clear();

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
        }

        /// <summary>
        /// Application.Exit tells every message loop to end and closes all open forms.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Runs handwriting recognition on the selected ink layer and rebuilds btnRecognize's
        /// drop-down, with one fixed-size button per alternate string.
        /// </summary>
        private void btnRecognize_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.InkLayer)
            {
                string[] alternates = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).Recognize();

                // Old alternates are cleared first so results from earlier runs do not pile up. A
                // null result leaves the list empty.
                btnRecognize.DropDownItems.Clear();
                if (alternates != null)
                {
                    foreach (string alternate in alternates)
                    {
                        // A Graphics for the form is created and disposed for each alternate, and
                        // is used only to measure the text in the button's font.
                        Graphics graphics = CreateGraphics();
                        try
                        {
                            float width = graphics.MeasureString(alternate, btnRecognize.Font).Width;
                            ToolStripButton item = new ToolStripButton(alternate);
                            item.AutoSize = false;
                            // Convert.ToInt16 rounds a float to the nearest integer, with ties
                            // going to the even number: 57.5 becomes 58 and 56.5 becomes 56. A
                            // width above 32767 would throw OverflowException.
                            item.Width = Convert.ToInt16(width);
                            item.Height = 32;
                            btnRecognize.DropDownItems.Add(item);
                        }
                        finally
                        {
                            if (graphics != null)
                                ((IDisposable)graphics).Dispose();
                        }
                    }
                }

                // The drop-down opens even when recognition gave nothing, in which case it shows
                // an empty list.
                btnRecognize.DropDown.Show();
            }
        }

        /// <summary>
        /// Asks the text layer to shrink its font. The size combo is then moved down by a fixed 2.0
        /// rather than read back from the layer, so a displayed 12 becomes 10.
        /// </summary>
        private void btnFontSizeDown_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).DecreaseFontSize();
                cmbSize.SelectedSize -= 2.0;
            }
        }

        /// <summary>
        /// The mirror of the decrease handler: the layer grows its font and the combo goes up by
        /// 2.0, so a displayed 12 becomes 14.
        /// </summary>
        private void btnFontSizeUp_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).IncreaseFontSize();
                cmbSize.SelectedSize += 2.0;
            }
        }

        /// <summary>
        /// Picks a font color for the selected text layer and refreshes btnFontColor with a
        /// bordered swatch that matches the one drawn on selection change.
        /// </summary>
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.TextLayer)
            {
                using (ColorDialog MyDialog = new ColorDialog())
                {

                    // Cancelling leaves the layer color, the swatch and the session untouched.
                    DialogResult result = MyDialog.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor = System.Windows.Media.Color.FromArgb(MyDialog.Color.A, MyDialog.Color.R, MyDialog.Color.G, MyDialog.Color.B);
                        Bitmap bmp = new Bitmap(32, 32);
                        Graphics g = Graphics.FromImage(bmp);
                        using (SolidBrush brush = new SolidBrush(MyDialog.Color))
                            g.FillRectangle(brush, new Rectangle(0, 0, 32, 32));
                        g.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 31, 31);
                        g.Dispose();
                        btnFontColor.Image = bmp;
                        // In Presenter mode, the color is sent after the ids as WPF
                        // Color.ToString(), which gives the "#AARRGGBB" hex form, followed by a
                        // random number from 0 to 999.
                        if (this.s != null && this.s.AppMode == "Presenter")
                        {
                            s.ResendAllowed = false;
                            // ResendAllowed is cleared for the duration of this send and set back
                            // to true afterwards. Every broadcasting handler in this class wraps
                            // its send this way except the move-right handler.
                            s.send("3|7|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|"
                                + System.Windows.Media.Color.FromArgb(MyDialog.Color.A, MyDialog.Color.R, MyDialog.Color.G, MyDialog.Color.B).ToString() + "|" + rand.Next(1000));
                            s.ResendAllowed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user choose a media file for the selected media layer, using
        /// SupportedFiles.MediaFilter as the dialog filter. With any other layer type, no dialog
        /// opens.
        /// </summary>
        private void btnBrowseMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.MediaLayer)
            {
                OpenFileDialog MyDialog = new OpenFileDialog();
                MyDialog.Filter = SupportedFiles.MediaFilter;
                MyDialog.Title = "Select media file";
                MyDialog.AutoUpgradeEnabled = true;

                DialogResult result = MyDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // FileInfo.FullName turns the chosen name into an absolute path, so new
                    // Uri(...) gets an absolute local path and yields a file URI rather than
                    // throwing on a relative path.
                    System.IO.FileInfo file = new System.IO.FileInfo(MyDialog.FileName);
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Source = new Uri(file.FullName);
                }
            }
        }

        /// <summary>
        /// Starts playback only when the selected layer is a media layer. Stop and Pause below are
        /// guarded the same way.
        /// </summary>
        private void btnPlayMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.MediaLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Play();
            }
        }

        private void btnStopMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.MediaLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Stop();
            }
        }

        private void btnPauseMedia_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.MediaLayer)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Pause();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty PresentationPath means the presentation has no file yet, so saving falls
            // through to Save As, as it does when the file is an export or import (.xps, .pdf,
            // .pptx), which Save would otherwise overwrite with .tpr content.
            if (PresenterCore.Presentation.PresentationPath == "" || !PresenterCore.Presentation.PresentationPath.EndsWith(".tpr", StringComparison.OrdinalIgnoreCase))
            {
                // PerformClick raises btnSaveAs's Click event, so the Save As handler runs exactly
                // as if the user had pressed it.
                btnSaveAs.PerformClick();
            }
            else
            {
                // Because of the OrdinalIgnoreCase comparison, paths ending in ".TPR" or ".Tpr"
                // also save in place. SaveAsTpr receives the current path and two null arguments.
                presentationWindow.Presentation.SaveAsTpr(PresenterCore.Presentation.PresentationPath, null, null);
            }

        }

        private void btnShowKeyboard_Click(object sender, EventArgs e)
        {
        }

        private void btnInsertXps_Click(object sender, EventArgs e)
        {
        }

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

        /// <summary>
        /// Resets the selected layer's transformation for any layer type, since no type check is
        /// made. Transform messages start with "4|", and the second field names the handler: 1
        /// left, 2 right, 3 up, 4 down, 5 clockwise, 6 counter-clockwise, 7 ninety, 10 zero, 11
        /// size up, 12 size down, 13 to 15 locks, and 16 reset.
        /// </summary>
        private void btnResetTransformation_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.ResetTransformation();
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|16|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Takes btnLockPosition.Checked as it stands when Click fires. The bool is added to the
        /// message by string concatenation, so it travels as "True" or "False".
        /// </summary>
        private void btnLockPosition_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = btnLockPosition.Checked;
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|13|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockPosition.Checked + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Same as the position lock, but it sets IsResizeLocked and sends action 14.
        /// </summary>
        private void btnLockSize_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = btnLockSize.Checked;
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|14|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockSize.Checked + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Besides locking rotation and sending action 15, this handler stops
        /// _transformationTabTimer, which the other two lock handlers leave running.
        /// </summary>
        private void btnLockRotation_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = btnLockRotation.Checked;
            _transformationTabTimer.Stop();
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|15|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + btnLockRotation.Checked + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Rotation changes by a relative step of 10, so 85 becomes 75. No wrapping is done here,
        /// so repeated clicks can take the value below 0. The message carries only the action code
        /// and the ids, not the step size.
        /// </summary>
        private void btnRotateCCW_Click_1(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation -= 10;
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|6|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Adds 10 to Rotation, so 355 becomes 365 with no wrapping in this handler.
        /// </summary>
        private void btnRotateCW_Click_1(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation += 10;            
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|5|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Translate takes x and y offsets. In WPF coordinates, y grows downward, so the up handler
        /// uses (0, -10) and the down handler uses (0, 10).
        /// </summary>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(-10, 0);

            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|1|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|"+rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// After sending, this handler also calls s.resetSentDataList(), which none of the other
        /// move handlers do.
        /// </summary>
        private void btnMoveRight_Click_1(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(10, 0);
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = true;
                s.send("4|2|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|"+rand.Next(1000));
                s.ResendAllowed = true;
                s.resetSentDataList();
            }
        }

        /// <summary>
        /// Moves the layer up by 10 units and, in Presenter mode, sends action 3.
        /// </summary>
        private void btnMoveUp_Click_1(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, -10);
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|3|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Moves the layer down by 10 units and, in Presenter mode, sends action 4.
        /// </summary>
        private void btnMoveDown_Click_1(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, 10);
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|4|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Scales the layer by 1.1 on both axes, which makes it 10% larger. Scaling up and then
        /// down is not an exact round trip: 1.1 × 0.9 = 0.99, so the layer ends up 1% smaller.
        /// </summary>
        private void btnSizeUp_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new System.Windows.Point(1.1, 1.1));            
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|11|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Scales the layer by 0.9 on both axes and sends action 12.
        /// </summary>
        private void btnSizeDown_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new System.Windows.Point(0.9, 0.9));
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|12|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Sets an absolute angle, unlike the ±10 buttons, so any accumulated rotation is replaced
        /// by 0.
        /// </summary>
        private void btnRotate0_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 0;
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|10|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Sets the rotation to exactly 90 regardless of the current value, and sends action 7.
        /// </summary>
        private void btnRotate90_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 90;
            if (this.s != null && this.s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("4|7|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// A PrimaryScreenLayer can never be hidden: the button is forced back to checked and
        /// nothing is sent.
        /// </summary>
        private void btnVisibility_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.PrimaryScreenLayer)
            {
                btnVisibility.Checked = true;
            }
            else
            {
                // Other layer types flip IsVisible. The "8|6|" message that follows carries no
                // true or false value, only the ids, so it signals a toggle.
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;
                if (this.s != null && this.s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("8|6|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }
    }



}
