using System;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Media;
using System.Windows.Ink;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using System.Windows.Controls;

using PresenterCore;
using NetworkingCore;
using System.Collections;
using System.Globalization;

using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using Rectangle = System.Drawing.Rectangle;

namespace Designer
{
    public partial class Main
    {

        #region Send method

        /// <summary>
        /// Sender metode der sender streger til server.
        /// 
        /// Man er først nødt til at sende data med en data string
        /// der indholder: metoden (1), presentation id, layer id, stylus tip, stylus size and stylus color. 
        /// Herefter tilføjes stregens id og punkter som tekst.  
        /// Og igen som med billeder, hvis data er blevet for store til 1 datagram, så deles mellem flere datagrammer.
        /// </summary>
        private void sendStrokes()
        {           
            // Every stroke message starts with the same six fields: 1|presentation id|layer
            // id|stylus tip|stylus size|ink colour|. Tip, size and colour are read from the
            // selected ink layer when the message is built, not from the stroke, so they reflect
            // the layer's settings at send time.
            dataToSend = "1|" +
                presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() +  "|" +
                getStylusTip() + "|" +
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize.ToString() + "|" +
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor.ToString() + "|";
            
            var data_before = dataToSend.Length;
            var x2 = "";
            var y2 = "";

            if (null != s && s.AppMode == "Presenter")
            {
                foreach (DictionaryEntry de in strokesToSend)
                {
                    // The stroke id goes straight after the header's trailing pipe, and each point
                    // then adds its own leading pipe, giving 1|...|colour|id|x|y|x|y. The stored
                    // property must be a boxed int, or the cast throws InvalidCastException.
                    dataToSend +=
                        (int)(de.Value as Stroke).GetPropertyData(strokeId);

                    for (int j = 0; j < (de.Value as Stroke).StylusPoints.Count; j++)
                    {
                        // Coordinates are rounded to two decimals to keep the text short
                        // (123.456789 becomes "123.46"). They are formatted with the invariant
                        // culture, so the decimal separator is always "." whatever the presenter's
                        // locale.
                        x2 = Math.Round((de.Value as Stroke).StylusPoints[j].X, 2).ToString(CultureInfo.InvariantCulture.NumberFormat);
                        y2 = Math.Round((de.Value as Stroke).StylusPoints[j].Y, 2).ToString(CultureInfo.InvariantCulture.NumberFormat);

                        // The size is checked before the point is appended, and the 2 counts the
                        // two pipes that go with the pair. For example, with 40 characters already
                        // queued, x "512.25" and y "300.5" give 40 + 6 + 5 + 2 = 53, which is
                        // under 1450, so "|512.25|300.5" is appended. Only when the total would
                        // reach 1450 is the current text sent first and a new message started.
                        if ((dataToSend.Length + x2.Length + y2.Length + 2) >= 1450)
                        {
                            s.ResendAllowed = false;
                            s.send(dataToSend);
                            s.ResendAllowed = true;
                            
                            // A continuation message repeats the full header and the stroke id.
                            // Each datagram can then be handled alone and tied to its stroke, with
                            // no reliance on the earlier part arriving first.
                            dataToSend =
                                "1|" +
                                presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" +
                                getStylusTip() + "|" +
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize.ToString() + "|" +
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor.ToString() + "|";

                            dataToSend += 
                                (int)(de.Value as Stroke).GetPropertyData(strokeId);
                        }
                        dataToSend +=
                            "|" + x2 + "|" + y2;

                        // A stroke's text leaves only when its last point has been added. A stroke
                        // with no points never reaches this send.
                        if (j == (de.Value as Stroke).StylusPoints.Count - 1)
                        {
                            s.ResendAllowed = false;
                            s.send(dataToSend);
                            s.ResendAllowed = true;
                        }
                    }
                }
                // The queue is cleared only on the Presenter path. With no session, or in another
                // mode, queued strokes stay in the table.
                strokesToSend.Clear();
            }
        }


        /// <summary>
        /// ERASER: Sender streg der skal slettes til server.
        /// </summary>
        /// <param name="stroke"></param>
        private void sendStrokeToDelete(System.Windows.Ink.Stroke stroke)
        {
            // Erase messages have the form 2|presentation id|layer id|stroke id| followed by x|y|
            // pairs. Every chunk restarts with this header, so each datagram names the stroke it
            // belongs to.
            dataToSend =
                "2|" +
                presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" +
                (int)stroke.GetPropertyData(strokeId) + "|";

            // A stroke with no points sends nothing, and so does a session that is not in
            // Presenter mode.
            if (
                null != s &&
                s.AppMode == "Presenter" &&
                stroke.StylusPoints.Count != 0
                )
            {
                foreach (var item in stroke.StylusPoints)
                {

                    var price_x2 = Math.Round(item.X, 2).ToString();
                    var price_y2 = Math.Round(item.Y, 2).ToString();

                    // Eraser chunks are capped at 1000 characters, a lower limit than the 1450
                    // used for strokes. The 2 again counts the two pipes added with each pair.
                    if (
                        (dataToSend.Length + price_x2.Length + price_y2.Length + 2) >= 1000 ||
                        stroke.StylusPoints.Last().Equals(item)
                    )
                    {
                        s.ResendAllowed = false;
                        s.send(dataToSend);
                        s.ResendAllowed = true;
                        
                        dataToSend =
                            "2|" +
                            presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" +
                            (int)stroke.GetPropertyData(strokeId) + "|";
                    }
                    dataToSend +=
                        price_x2 + "|" + price_y2 + "|";
                }
            }
        }

        #endregion

        #region Alignment

        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            // Alignment applies only to text layers; on other layers the click does nothing. The
            // as-cast relies on this LayerType check to be non-null.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignLeft();
                // Exactly one alignment button is left checked.
                btnAlignLeft.Checked = true;
                btnAlignCenter.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    // ResendAllowed is lowered just for this send and set back to true right
                    // after.
                    s.ResendAllowed = false;
                    // Text commands have the form 3|command|presentation id|slide hash id|layer
                    // id|random. Alignment uses commands 1 to 4 (left, center, right, justify).
                    s.send("3|" +
                        1 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }

            }
        }

        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignCenter();
                btnAlignCenter.Checked = true;
                btnAlignLeft.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|" +
                        2 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }

            }
        }

        private void btnAlignRight_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignRight();
                btnAlignRight.Checked = true;
                btnAlignLeft.Checked = btnAlignCenter.Checked = btnAlignJustify.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|" +
                        3 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }

            }
        }

        private void btnAlignJustify_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignJustify();
                btnAlignJustify.Checked = true;

                btnAlignLeft.Checked = btnAlignRight.Checked = btnAlignCenter.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|" +
                        4 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }
        #endregion

        #region Text effects

        private void btnBold_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                // Any weight other than Bold counts as not bold here, so a SemiBold or Black layer
                // becomes Bold on the first click.
                if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight
                    != System.Windows.FontWeights.Bold)
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight
                        = System.Windows.FontWeights.Bold;
                    btnBold.Checked = true;

                    if (null != s && s.AppMode == "Presenter")
                    {
                        s.ResendAllowed = false;
                        // Bold (command 10) carries an explicit state field, 1 for on and 0 for
                        // off, so the receiver sets the state rather than flipping it.
                        s.send("3|" +
                            10 + "|" +
                            presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                            "1|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
                else
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight
                        = System.Windows.FontWeights.Normal;
                    btnBold.Checked = false;

                    if (null != s && s.AppMode == "Presenter")
                    {
                        s.ResendAllowed = false;
                        s.send("3|" +
                            10 + "|" +
                            presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +                            
                            "0|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
            }
        }

        private void btnItalic_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle
                    != System.Windows.FontStyles.Italic)
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle
                        = System.Windows.FontStyles.Italic;
                    btnItalic.Checked = true;
                    

                    if (null != s && s.AppMode == "Presenter")
                    {
                        s.ResendAllowed = false;
                        s.send("3|" +
                            11 + "|" +
                            presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                            "1|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
                else
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle
                        = System.Windows.FontStyles.Normal;
                    btnItalic.Checked = false;

                    if (null != s && s.AppMode == "Presenter")
                    {
                        s.ResendAllowed = false;
                        s.send("3|" +
                            11 + "|" +
                            presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                            "0|" + rand.Next(1000));
                        s.ResendAllowed = true;
                    }
                }
            }
        }

        private void btnUnderline_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleUnderline();
                // The button is flipped rather than read back from the layer. It stays correct
                // only if it matched the layer before the click.
                btnUnderline.Checked = !btnUnderline.Checked;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    // Underline (command 12) carries no state field. The receiver must flip its
                    // own state, so both sides stay in step only if they started in step.
                    s.send("3|" +
                        12 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnBulletList_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleBullets();
                // Only one list button is shown checked at a time, so turning bullets on or off
                // always clears the numbering button. The layer itself is changed by
                // ToggleBullets.
                btnBulletList.Checked = !btnBulletList.Checked;
                btnNumberingList.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    // Bullets are command 13 and numbering is command 14. Like underline, neither
                    // carries a state field.
                    s.send("3|" +
                        13 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnNumberingList_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.TEXT)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleNumbering();
                // Only one list button is shown checked at a time, so the bullet button is always
                // cleared here.
                btnNumberingList.Checked = !btnNumberingList.Checked;
                btnBulletList.Checked = false;

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|" +
                        14 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }
        #endregion

        #region Layer controls

        private void btnTransparencyDown_Click(object sender, EventArgs e)
        {
            // The background layer is excluded from transparency and ordering changes.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType !=
                LayerType.BACKGROUND)
            {
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency -= 5;
                // The layer panel is refreshed so its display matches the new transparency value.
                layerPanel1.UpdateTransparency();

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    // Layer commands have the form 8|command|presentation id|slide hash id|layer
                    // id|value|random. Command 1 lowers transparency and command 2 raises it. The
                    // value field is the resulting transparency, not the step of 5, so the
                    // receiver sets an absolute value.
                    s.send("8|" + 1 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency.ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnTransparencyUp_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType !=
                LayerType.BACKGROUND)
            {
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency += 5;
                layerPanel1.UpdateTransparency();

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("8|" + 2 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency.ToString() + "|" +
                        rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnBringToFront_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType !=
                LayerType.BACKGROUND)
            {
                // The row is read before the move, so the message carries the row index the layer
                // had before BringRowToFront, whatever that call does to the selection. Bring to
                // front is command 3.
                int tmp = layerPanel1.SelectedRow;

                layerPanel1.BringRowToFront();

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("8|" + 3 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        tmp.ToString() + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        private void btnSentToBack_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType !=
                LayerType.BACKGROUND)
            {
                // Read before SendRowToBack for the same reason as bring to front. Send to back is
                // command 4.
                int tmp = layerPanel1.SelectedRow;
                layerPanel1.SendRowToBack();

                if (null != s && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("8|" + 4 + "|" +
                        presentationWindow.Presentation.getPresentationId().ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString() + "|" +
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId().ToString() + "|" +
                        tmp.ToString() + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }


        #endregion

        #region Color settings
        private void btnBrown_Click(object sender, EventArgs e)
        {
            // Colour buttons send no message of their own. The colour reaches viewers inside the
            // header of later stroke messages. Clicks on non-ink layers are ignored.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.SaddleBrown;

                UncheckColorButtons(btnBrown);
            }
        }

        private void btnBlack_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.Black;

                UncheckColorButtons(btnBlack);
            }
        }

        private void btnGreen_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.Green;

                UncheckColorButtons(btnGreen);
            }
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.Red;

                UncheckColorButtons(btnRed);
            }
        }

        private void btnBlue_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.Blue;

                UncheckColorButtons(btnBlue);
            }
        }

        private void btnYellow_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.Yellow;

                UncheckColorButtons(btnYellow);
            }
        }

        private void btnWhite_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                    System.Windows.Media.Colors.White;

                UncheckColorButtons(btnWhite);
            }
        }

        /// <summary>
        /// Metode der unchecks de andre farveknapper.
        /// </summary>
        /// <param name="button">Knappen der forbliver valgt</param>
        private void UncheckColorButtons(System.Windows.Forms.ToolStripButton button)
        {
            // Every colour button except the given one is cleared, including the custom colour
            // button. The given button's own Checked state is not set here.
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
        /// Farve kan også vælges i et nyt vindue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCustomColor_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {

                using (var colorDialog = new ColorDialog())
                {
                    // The dialog returns a System.Drawing colour, which is copied channel by
                    // channel, alpha included, into the WPF colour used by the ink layer.
                    var result = colorDialog.ShowDialog();

                    // On Cancel, the ink colour and all colour buttons stay unchanged.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor =
                            System.Windows.Media.Color.FromArgb(
                                colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);

                        // A 32 by 32 swatch filled with the chosen colour becomes the custom
                        // button's image, showing the current pick.
                        Bitmap bmp = new Bitmap(32, 32);
                        Graphics g = Graphics.FromImage(bmp);
                        g.FillRectangle(new SolidBrush(colorDialog.Color), new Rectangle(0, 0, 32, 32));
                        btnCustomColor.Image = bmp;
                        UncheckColorButtons(btnCustomColor);
                    }
                }
            }
        }

        #endregion

        #region Pen settings

        #region Size
        private void mnu16px_Click(object sender, EventArgs e)
        {
            // The stylus size is not sent on its own. It travels in the header of later stroke
            // messages, and the menu item's image is mirrored on the size button.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
             LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 16;
                btnPenSize.Image = mnu16px.Image;
            }
        }

        private void mnu12px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 12;
                btnPenSize.Image = mnu12px.Image;
            }
        }

        private void mnu10px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 10;
                btnPenSize.Image = mnu10px.Image;
            }
        }

        private void mnu7px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 7;
                btnPenSize.Image = mnu7px.Image;
            }
        }

        private void mnu5px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
               LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 5;
                btnPenSize.Image = mnu5px.Image;
            }
        }

        private void mnu3px_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
              LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize = 3;
                btnPenSize.Image = mnu3px.Image;
            }
        }

        #endregion

        #region Style

        private void mnuRoundPen_Click(object sender, EventArgs e)
        {
            // The tip is sent through getStylusTip in later stroke headers. Ellipse is the round
            // pen and Rectangle the square one.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip =
                    StylusTip.Ellipse;
                btnPenStyle.Image = mnuRoundPen.Image;
            }
        }

        private void mnuSquarePen_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip =
                    StylusTip.Rectangle;
                btnPenStyle.Image = mnuSquarePen.Image;
            }
        }
        #endregion

        private void mnuInkMode_Click(object sender, EventArgs e)
        {
            // The editing mode is local to the ink layer, and no message is sent for it.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType ==
                LayerType.INK)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).EditingMode =
                    InkCanvasEditingMode.Ink;
                btnPenMode.Image = mnuInkMode.Image;
            }
        }
        #endregion
    }
}
