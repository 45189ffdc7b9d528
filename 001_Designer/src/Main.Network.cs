/*
 * Handles the designer's toolbar actions on the selected slide and layer, and runs the networked
 * Presenter/Listener session. Several edit handlers change the selected layer and, in Presenter
 * mode, send the change as a pipe-delimited text message whose first field names the message
 * category. btn_start_Click builds a Sender/Receiver pair for the chosen mode, starts a background
 * thread running updateReceivedData and starts the mode's timers; btn_stop_Click disposes the
 * timers, stops the thread and closes both ends. updateReceivedData decodes each received message
 * as ASCII, splits it into parsedReceivedData and dispatches on its first field to handlers such
 * as layerProperties, addSentPoll and addSentAnswer. Handlers read the fields of the current
 * message from the shared parsedReceivedData and _receivedData, so they run synchronously inside
 * the loop, one message at a time.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using PresenterCore;
using System.Windows.Input;
using Point = System.Windows.Point;
using PointF = System.Drawing.PointF;
using Size = System.Windows.Size;
using System.Windows.Ink;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using NetworkingCore;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Threading;
using System.Text;
using System.Diagnostics;
using System.Timers;
using Application = System.Windows.Forms.Application;
using DialogResult = System.Windows.Forms.DialogResult;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Timer = System.Timers.Timer;

namespace Designer
{
    public partial class Main : Form
    {
        /// <summary>
        /// Toggles whether the selected layer shows in dual view; text layers are excluded and the
        /// button simply stays checked for them.
        /// </summary>
        private void btnDualView_Click(object sender, EventArgs e)
        {
            // For a text layer nothing changes and nothing is sent; forcing Checked back to true
            // keeps the button from looking toggled off.
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Text)
                btnDualView.Checked = true;
            else
            {
                // The flag flips on each click, so two clicks return the layer to its previous
                // state.
                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;
                // Only a running Presenter sends edits; in Listener mode or before btn_start_Click
                // the change stays local.
                if (s != null && (s.AppMode == "Presenter"))
                {
                    // ResendAllowed is switched off only for the duration of this send and
                    // switched back on right after it, the same pattern every send in this file
                    // uses.
                    s.ResendAllowed = false;
                    // Message layout is 8|5|presentationId|slideHash|layerId|transparency|random;
                    // layerProperties on the receiving side reads field 1 as the property code,
                    // fields 2 to 4 to locate the layer and field 5 as the transparency. rand is
                    // created only in the Presenter branch of btn_start_Click, which is the only
                    // mode that reaches this line.
                    s.send("8|5|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }
        /// <summary>
        /// Sets the selected layer's rotation to 180 degrees and, as Presenter, announces it with
        /// transformation code 4|8.
        /// </summary>
        private void btnRotate180_Click(object sender, EventArgs e)
        {        
            // The rotation is assigned outright rather than added, so repeated clicks leave it at
            // 180.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 180;

            if (s != null && (s.AppMode == "Presenter"))
            {
                s.ResendAllowed = false;
                // Layout is 4|8|presentationId|slideHash|layerId|random; the receiver routes
                // category 4 to transformLayer.
                s.send("4|8|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Same as btnRotate180_Click but for 270 degrees, announced with code 4|9 instead of 4|8.
        /// </summary>
        private void btnRotate270_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 270;

            if (s != null && (s.AppMode == "Presenter"))
            {
                s.ResendAllowed = false;
                // Only the second field differs from the 180-degree message, so a receiver tells
                // the two rotations apart by 8 versus 9.
                s.send("4|9|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Raises a media layer's volume by 0.05 per click and shows it as a percentage; other
        /// layer types are ignored.
        /// </summary>
        private void btnVolumeUp_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Volume += 0.05;
                // The label shows Volume times 100 rounded to a whole number, for example 0.50
                // becomes 0.55 and the label reads "55 %". This code applies no bound, so the
                // label shows whatever value the layer holds after the step.
                lblVolume.Text = (Math.Round(((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Volume * 100)).ToString() + " %";
            }
        }

        /// <summary>
        /// Lowers a media layer's volume by 0.05 per click, mirroring btnVolumeUp_Click.
        /// </summary>
        private void btnVolumeDown_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Volume -= 0.05;
                // Example: a volume of 0.30 becomes 0.25 and the label reads "25 %".
                lblVolume.Text = (Math.Round(((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Volume * 100)).ToString() + " %";
            }
        }

        /// <summary>
        /// The six Add/Rem handlers below shift a media layer's start Position by one hour, minute
        /// or second and refresh the label; all of them ignore non-media layers.
        /// </summary>
        private void btnAddHours_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(1, 0, 0);
                // TimeSpan.ToString gives hh:mm:ss followed by an optional fraction, so the first
                // eight characters keep hours, minutes and seconds, for example 00:01:05.5000000
                // shows as 00:01:05.
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Adds one second to the start position.
        /// </summary>
        private void btnAddSec_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(0, 0, 1);
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Subtracts one second by adding a negative TimeSpan.
        /// </summary>
        private void btnRemSec_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(0, 0, -1);
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Subtracts one minute by adding a negative TimeSpan.
        /// </summary>
        private void btnRemMin_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(0, -1, 0);
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Adds one minute to the start position.
        /// </summary>
        private void btnAddMin_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(0, 1, 0);
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Subtracts one hour by adding a negative TimeSpan.
        /// </summary>
        private void btnRemHours_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position += new TimeSpan(-1, 0, 0);
                lblStartPosition.Text = ((MediaLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Position.ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Replaces the picture of the selected image layer with a file the user picks; the change
        /// is not sent over the network here.
        /// </summary>
        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Image)
            {
                var myDialog = new System.Windows.Forms.OpenFileDialog
                {
                    Filter = PresenterCore.SupportedFiles.ImagesFilter,
                    Title = "Select image file",
                    AutoUpgradeEnabled = true
                };

                // A cancelled dialog leaves the layer's current source untouched.
                DialogResult result = myDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // FileInfo is used to get an absolute path, which the file Uri needs.
                    var imageFile = new FileInfo(myDialog.FileName);
                    ((ImageLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).Source =
                        new BitmapImage(new System.Uri(imageFile.FullName));
                }
            }
        }

        /// <summary>
        /// Deletes the strokes currently selected on an ink layer; for any other layer type the
        /// click does nothing.
        /// </summary>
        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Ink)
                return;

            // With an empty selection no removal is attempted; otherwise the whole selected
            // collection is removed from the layer's strokes in one call.
            if (((InkLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).LayerContent.GetSelectedStrokes().Count > 0)
            {
                ((InkLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).LayerContent.Strokes.Remove(
                    ((InkLayer)presentationWindow.Presentation.SelectedSlide.SelectedLayer).LayerContent.GetSelectedStrokes());
            }
        }

        /// <summary>
        /// Moves to the previous slide; any limit at the first slide is handled by the presentation
        /// itself.
        /// </summary>
        private void btnPrevSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.PreviousSlide();
        }

        /// <summary>
        /// Exports the presentation in the format named by the chosen file's extension, then
        /// records that file as the presentation path.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            var myDialog = new SaveFileDialog
            {
                Title = "Save presentation as",
                Filter = PresenterCore.SupportedFiles.ExportFilter
            };
            DialogResult result = myDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                var file = new FileInfo(myDialog.FileName);
                // The extension is compared exactly against .xps, .pdf, .tpr and .pptx; a name
                // matching none of them writes no file, yet the path below is still recorded.
                if(Path.GetExtension(myDialog.FileName) == ".xps")
                    presentationWindow.Presentation.SaveAsXps(new System.Uri(myDialog.FileName));
                else if (Path.GetExtension(myDialog.FileName) == ".pdf")
                    presentationWindow.Presentation.SaveAsPdf(new System.Uri(myDialog.FileName));
                else if (Path.GetExtension(myDialog.FileName) == ".tpr")
                    presentationWindow.Presentation.SaveAsTpr(myDialog.FileName, null, null);
                else if (Path.GetExtension(myDialog.FileName) == ".pptx")
                    presentationWindow.Presentation.SaveAsPptx(myDialog.FileName);

                // PresentationPath is static on Presentation, so btnPreview_Click and the Polls
                // folder below both use this new location.
                PresenterCore.Presentation.PresentationPath = myDialog.FileName;
                // A Polls subfolder is created beside the saved file; CreateDirectory does nothing
                // if it already exists.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(PresenterCore.Presentation.PresentationPath) + @"\Polls");
            }
        }

        /// <summary>
        /// Moves to the next slide; the end of the deck is handled by the presentation itself.
        /// </summary>
        private void btnNextSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.NextSlide();
        }

        private void btnRemoveLayer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected slide after confirmation and, as Presenter, tells listeners to
        /// remove it too.
        /// </summary>
        private void btnRemoveSlide_Click(object sender, EventArgs e)
        {
            // A presentation with exactly one slide keeps it, so the deck never becomes empty
            // through this button.
            if (presentationWindow.Presentation != null && presentationWindow.Presentation.Slides.Count == 1)
                return;

            DialogResult result = MessageBox.Show("Are you sure you want to remove selected slide?",
                                                  "Removing layer", MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // The hash id is read before removal so the message names the removed slide
                // regardless of what becomes selected afterwards.
                string tmpSlide = presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString();
                presentationWindow.Presentation.removeSlideBasedOnHashId(presentationWindow.Presentation.SelectedSlide.SlideHashId);
                slidePanel.Remove();

                if (s != null && (s.AppMode == "Presenter"))
                {
                    s.ResendAllowed = false;
                    // Message layout is 6|slideHash; the receive loop routes category 6 to
                    // removeSlideWithId.
                    s.send("6|" + tmpSlide);
                    s.ResendAllowed = true;
                }
            }

        }

        private void toolStripLabel28_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Hides the side panels and the menu and enlarges presentationWindow by the space they
        /// used.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            // Widths and the menu height are captured before being zeroed, because the enlargement
            // below is computed from them.
            int rightWidth = panPlaceholderRight.Size.Width;
            int leftWidth = panPlaceholderLeft.Size.Width;

            panPlaceholderRight.Width = 0;
            panPlaceholderLeft.Width = 0;

            int panelHeight = panMenu.Height;
            panMenu.Height = 0;

            // Example: with left and right panels of 200 and 250 and a menu of 80, the window
            // gains 450 in width and 80 in height, is moved to the left edge and moved up by 80
            // into the menu's place. Nothing in this handler restores the previous layout.
            presentationWindow.Width = presentationWindow.Width + rightWidth + leftWidth;
            presentationWindow.Height = presentationWindow.Height + panelHeight;
            presentationWindow.Left = 0;
            presentationWindow.Top = presentationWindow.Top - panelHeight;
        }
        /// <summary>
        /// Opens the current presentation in the separate presenter.exe, saving it first if it has
        /// never been saved.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // An empty path means no file exists yet, so a save is triggered through btnSave; if
            // that save is cancelled the path stays empty and the viewer gets an empty argument.
            if (Presentation.PresentationPath == "") btnSave.PerformClick();

            Process app = new Process();
            app.StartInfo.FileName = Path.Combine(new string[] { Application.StartupPath, @"presenter.exe" }); // cesta k exe spustitelnemu presenter.exe
            // The path is wrapped in quotes so a path with spaces arrives as a single argument.
            app.StartInfo.Arguments = "\"" + Presentation.PresentationPath + "\"";
            try
            {
                app.Start();
            }
            catch (Exception ex)
            {
                // A missing or unstartable presenter.exe is reported to the user instead of
                // propagating the exception.
                MessageBox.Show(ex.Message, "Presentation preview error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Shows the network settings window, creating a new one only when the previous instance
        /// has been disposed by closing.
        /// </summary>
        private void btn_networkSettings_Click(object sender, EventArgs e)
        {
            // netSettingsWindow is dereferenced without a null check, so it must already hold an
            // instance when this handler runs.
            if (!netSettingsWindow.IsDisposed)
            {
                this.netSettingsWindow.Show();
                this.netSettingsWindow.Activate();
            }
            else
            {
                this.netSettingsWindow = new NetworkSettings();
                this.netSettingsWindow.Show();
            }
        }

        /// <summary>
        /// Keeps the sender/receiver flags in step with the mode box; any text other than
        /// "Presenter" counts as receiver.
        /// </summary>
        private void cb_mode_TextChanged(object sender, EventArgs e)
        {
            if (cb_mode.Text == "Presenter")
            {

                this.sender = true;
                this.receiver = false;
            }
            else
            {
                this.sender = false;
                this.receiver = true;
            }
        }

        /// <summary>
        /// Starts a network session in the mode chosen in cb_mode, wiring sockets, the receive
        /// thread, timers, the chat window and the start announcement.
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            // If the logger cannot be created the exception is swallowed and logger keeps its
            // previous value, which is passed to Sender and Receiver as it is.
            try
            {
                
                this.logger = new Logger(NetworkingCore.Properties.Settings.Default.logPath);
            }
            catch (Exception)
            {
            }

            // Listener sends replies to the response address and listens on the receiver multicast
            // address; Presenter, below, does the reverse, multicasting on the sender address and
            // listening on the response address.
            if (cb_mode.Text == "Listener")
            {
                this.s = new Sender(NetworkingCore.Properties.Settings.Default.responseIP, NetworkingCore.Properties.Settings.Default.responsePort, logger, this.cb_mode.Text);
                
                this.r = new Receiver(NetworkingCore.Properties.Settings.Default.multicastIP_receiver, NetworkingCore.Properties.Settings.Default.port_reciever, logger, this.cb_mode.Text);

                // Every 3000 ms this timer fires _searchForServersTimer_Elapsed; the receive loop
                // stops it once a presenter answers with a 0|2 message.
                _searchForServersTimer = new System.Timers.Timer(3000);
                _searchForServersTimer.Elapsed += new System.Timers.ElapsedEventHandler(_searchForServersTimer_Elapsed);
                _searchForServersTimer.Enabled = true;
                _searchForServersTimer.Start();

                if (joinForm != null && !joinForm.IsDisposed)
                {
                    joinForm.Dispose();
                    joinForm = null;
                }

                if (cb_mode.Text == "Presenter")
                    joinForm = new JoinForm(s, true);
                else
                    joinForm = new JoinForm(s, false);
                // The first handler resets the sender's listeners on every join click; this branch
                // runs only in Listener mode, so the Presenter check inside it does not take
                // effect here.
                joinForm.btnJoin.Click += (o, ea) =>
                                                        {
                                                            this.s.resetListeners();
                                                            
                                                            if (cb_mode.Text == "Presenter")
                                                                this.joinForm.btnJoin.Enabled = false;
                                                        };
                // Listeners also get the JoinHandler, which carries this form and the original
                // click arguments into its OnJoin call.
                if (cb_mode.Text != "Presenter")
                    joinForm.btnJoin.Click += new JoinHandler { owner = this, sender = sender, e = e }.OnJoin;
                
                
                if (joinForm != null && !joinForm.IsDisposed)
                    joinForm.Show();

                // The presenters' answers to "0|1" go to the search timer and the join form, so
                // receiving starts once both stand.
                //receiving thread init
                isReceiving = true;
                // The receive thread runs updateReceivedData until isReceiving is cleared in
                // btn_stop_Click.
                receiverThread = new Thread(() => updateReceivedData());
                receiverThread.Start();

                // 0|1 asks presenters to identify themselves; it is sent three times in a row, and
                // each presenter that receives it answers with a 0|2 message.
                s.send("0|1"); // request actual presentation
                s.send("0|1");
                s.send("0|1");

                bPollManagement.Enabled = false;
                this.btnAnswer.Enabled = true;
                this.btnResults.Enabled = false;
                this.btnView.Enabled = false;

                // resend
                _resendRequestTimer = new Timer(500);
                // Every 500 ms this timer fires _resendRequestTimer_Elapsed for as long as the
                // session runs.
                _resendRequestTimer.Elapsed += _resendRequestTimer_Elapsed;
                _resendRequestTimer.Enabled = true;
                _resendRequestTimer.Start();
            }
            else
                if (cb_mode.Text == "Presenter")
                {
                    // The Presenter branch also creates rand, which supplies the trailing random
                    // field of every edit message sent in this file.
                    this.s = new Sender(NetworkingCore.Properties.Settings.Default.multicastIP_sender, NetworkingCore.Properties.Settings.Default.port_sender, logger, this.cb_mode.Text);
                    this.r = new Receiver(NetworkingCore.Properties.Settings.Default.responseIP, NetworkingCore.Properties.Settings.Default.responsePort, logger, this.cb_mode.Text);

                    rand = new Random();

                    //receiving thread init
                    isReceiving = true;
                    receiverThread = new Thread(() => updateReceivedData());
                    receiverThread.Start();

                    bPollManagement.Enabled = true;
                    this.btnAnswer.Enabled = false;
                    this.btnResults.Enabled = true;
                    this.btnView.Enabled = true;

                    // resend
                    _resendLastTimer = new Timer(1000);
                    // Every 1000 ms this timer fires _resendLastTimer_Elapsed for as long as the
                    // session runs.
                    _resendLastTimer.Elapsed += _resendLastTimer_Elapsed;
                    _resendLastTimer.Enabled = true;
                    _resendLastTimer.Start();
                }

            this.btn_stop.Enabled = true;
            this.btn_start.Enabled = false;
            this.cb_mode.Enabled = false;
            
            // Any chat window from an earlier session is disposed, and a new one is bound to this
            // session's sender with the Presenter flag.
            if (chatWindow != null && !chatWindow.IsDisposed)
            {
                chatWindow.Dispose();
                chatWindow = null;
            }

            if (cb_mode.Text == "Presenter")
            {
                this.chatWindow = new Chat(s, true);
            }
            else
            {
                this.chatWindow = new Chat(s, false);
            }

            // The host's addresses are scanned and the last IPv4 one found wins; with none, an
            // empty string is sent.
            string data = "";
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    data = ip.ToString();
                }
            }
            // Start announcement 0|2|ip|0|-1: a Listener receiving it adds the address to the join
            // form, but because field 3 is 0 it does not mark it as a server, unlike a presenter's
            // reply to 0|1.
            s.send("0|2|" + data + "|0|-1");
        }

        /// <summary>
        /// Ends the session: disposes the timers, resets the sequence counters, stops the receive
        /// thread, closes both ends and restores the controls.
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            // The timers of this run end with it; btn_start_Click makes new ones.
            if (_searchForServersTimer != null)
                _searchForServersTimer.Dispose();
            if (_resendRequestTimer != null)
                _resendRequestTimer.Dispose();
            if (_resendLastTimer != null)
                _resendLastTimer.Dispose();
            // The last-sent counter goes back to 0 and last-received to -1, so the next session
            // starts numbering afresh.
            s.setLastSent(0);
            r.setLastReceived(-1);
            s.clearLists();
            
            // Closing the log may fail, for example when the logger was never created; that
            // failure is ignored and stopping continues.
            try
            {
                logger.closeFile();
                logger = null;
            }
            catch (Exception)
            {
            }

            if (r != null)
            {
                // The flag is cleared before Join so that updateReceivedData leaves its loop the
                // next time it tests isReceiving.
                isReceiving = false;
                r.closeConnection();
                // Join blocks the UI thread until the receive thread has exited, which keeps r and
                // the shared fields from being used after they are set to null.
                receiverThread.Join();

                receiverThread = null;
                r = null;
            }

            if (s != null)
            {
                s.closeSocket();
                s = null;
            }

            btn_stop.Enabled = false;
            btn_start.Enabled = true;
            cb_mode.Enabled = true;
            bPollManagement.Enabled = false;
            this.btnAnswer.Enabled = false;
            this.btnResults.Enabled = false;
            this.btnView.Enabled = false;

            
            if (chatWindow != null && !chatWindow.IsDisposed)
            {
                chatWindow.Dispose();
                chatWindow = null;
            }
        }

        /// <summary>
        /// Receive loop running on receiverThread; each pass reads one message, splits it into
        /// fields and dispatches it by its first field.
        /// </summary>
        private void updateReceivedData()
        {
            //while connected receive data
            try
            {
                while (isReceiving)
                {
                    try
                    {
                        // When the receiver is not bound the pass does nothing and the loop tests
                        // isReceiving again straight away.
                        if (r.isBound())
                        {
                            // The sender's mode is passed so the receiver can treat incoming data
                            // according to the role of this end.
                            _receivedData = r.receiveData(s.AppMode);
                            string str = null;

                            // Messages are decoded as ASCII; a null read is skipped.
                            if (_receivedData != null && (str = Encoding.ASCII.GetString(_receivedData)) != null)
                            {
                                // clear all parsed lists
                                parsedReceivedData.Clear();
                                // The field list for this message replaces the previous one; the
                                // handlers called below read their input from this shared list.
                                parsedReceivedData = r.getDataInfo(str);
                                // Stroke points from the previous message are discarded so the ink
                                // branch collects only this message's points.
                                receivedStrokePoints.Clear();

                                // Until a Listener is bound to a presenter's address it accepts
                                // only 0|2 identification messages; everything else is skipped
                                // with continue.
                                if (s.AppMode == "Listener" && !r.isBoundToAddress())
                                {
                                    if (parsedReceivedData[0] == "0" && parsedReceivedData[1] == "2")
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                #region SystemMessages
                                // Category 0 holds session control: 0 new presentation, 1
                                // discovery request, 2 discovery reply, 3 resend request, 4
                                // download a presentation by FTP.
                                if (parsedReceivedData[0] == "0")
                                {
                                    // new presentation from new presenter
                                    if (parsedReceivedData[1] == "0")
                                    {
                                        // A new presentation and its first slide are created, then
                                        // the raw bytes are recorded as processed.
                                        createNewPresentation();
                                        addNewSlideWithNewPresentation();
                                        r.addProcessedData(_receivedData);

                                    }
                                    // pridam noveho posluchace
                                    if (parsedReceivedData[1] == "1")
                                    {
                                        // Only a Presenter answers discovery; the reply carries
                                        // its IPv4 address, the saved-to-file flag and the number
                                        // of messages sent so far.
                                        if (str != null && (s.AppMode == "Presenter"))
                                        {
                                            string data = "";
                                            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                                            foreach (IPAddress ip in host.AddressList)
                                            {
                                                if (ip.AddressFamily == AddressFamily.InterNetwork)
                                                {
                                                    data = ip.ToString();
                                                }
                                            }
                                            // Reply layout is 0|2|ip|savedToFile|lastSent; the
                                            // Listener branch below reads field 3 to decide
                                            // whether the address is a server.
                                            s.send("0|2|" + data + "|" + s.getSavedToFile() + "|" + s.getLastSent());
                                        }                                 
                                    }
                                    // znama ip adresa posluchace
                                    if (parsedReceivedData[1] == "2")
                                    {
                                        // The search timer and join form exist only in Listener
                                        // mode, which this mode check guarantees.
                                        if (str != null && (s.AppMode == "Listener"))
                                        {
                                            // The first reply stops the periodic search; the first
                                            // row of the join form is removed before the address
                                            // is added.
                                            _searchForServersTimer.Stop();
                                            joinForm.deleteFirstRow();
                                            string ip = parsedReceivedData[2];
                                            joinForm.addIP(ip);
                                            // Only a value of exactly "1" in field 3 puts the
                                            // address on the server list.
                                            if (parsedReceivedData[3] == "1")
                                                joinForm.addToServers(ip);
                                        }
                                    }
                                    // opetovanie/ziskanie chybajucej spravy
                                    if (parsedReceivedData[1] == "3")
                                    {
                                        // A Listener forwards the request at most once while
                                        // canRequestResend is false; the gate is cleared here and
                                        // reopened elsewhere.
                                        if (str != null && (s.AppMode == "Listener"))
                                        {
                                            // The forwarded message keeps only the first three
                                            // fields: 0|3|lastReceived.
                                            if (canRequestResend)
                                            {
                                                canRequestResend= false;
                                                s.send(parsedReceivedData[0] + "|" + parsedReceivedData[1] + "|" + parsedReceivedData[2]);
                                            }

                                        }
                                        else
                                        {
                                            // A request without a last-received field is skipped.
                                            if(parsedReceivedData.Count < 3)
                                                continue;
                                            string lastreceived = parsedReceivedData[2];
                                            int j = 0;

                                            // Resending starts after the last message the listener
                                            // has.
                                            j = int.Parse(lastreceived) + 1;

                                            // Example: last received 4 and getLastSent() 8 resend
                                            // the stored messages at indexes 5, 6 and 7; if the
                                            // listener is up to date the loop does not run.
                                            for (; j < s.getLastSent(); j++)
                                            {
                                                byte[] resendMessage = (byte[])s.getListInUse()[j];
                                                s.resendLost(resendMessage);
                                            }

                                        }
                                    }
                                    // preberalni si novu prezentaciu z FTP servera
                                    if (parsedReceivedData[1] == "4")
                                    {
                                        // The presentation is fetched from the address in field 2
                                        // into test.tpr and then opened through the normal open
                                        // handler; an FTP failure surfaces as a WebException
                                        // caught at the bottom of the loop.
                                        FTPRequest(parsedReceivedData[2], "test.tpr");
                                        btnOpenPresentation_Click(null, null);
                                    }
                                }
                                #endregion SystemMessages
                                #region InkMessages
                                else if (parsedReceivedData[0] == "1")
                                {
                                    try
                                    {
                                        // Ink is applied only when the message's presentation id
                                        // in field 1 matches the open presentation.
                                        if (presentationWindow.Presentation.getPresentationId() ==Int32.Parse(parsedReceivedData[1]))
                                        {
                                            // ziskam data.. pocinajuc 7. prvkom
                                            for (int i = 7; i < parsedReceivedData.Count - 1; i += 2)
                                            {
                                                // Coordinates come in x,y pairs from field 7; the
                                                // loop stops at Count - 1, so with 12 fields it
                                                // reads pairs (7,8) and (9,10) and field 11 is left
                                                // unread as the closing random number.
                                                decimal[] tmpDecimal = new decimal[2];

                                                try
                                                {
                                                    // Invariant culture is used so that "1.5" parses the
                                                    // same on any system locale; a pair with an
                                                    // unparsable value is skipped without being added.
                                                    tmpDecimal[0] = Convert.ToDecimal(parsedReceivedData[i], CultureInfo.InvariantCulture.NumberFormat);
                                                    tmpDecimal[1] = Convert.ToDecimal(parsedReceivedData[i + 1], CultureInfo.InvariantCulture.NumberFormat);
                                                    // vlozenie vytransformovanych dat do listu
                                                    receivedStrokePoints.Add(tmpDecimal);
                                                }
                                                catch (Exception excep)
                                                {
                                                }
                                            }
                                            // A stroke is added and the message recorded as
                                            // processed only if at least one point parsed; every
                                            // exception in this branch is swallowed.
                                            if (receivedStrokePoints.Count > 0)
                                            {
                                                AddNewStroke();
                                                r.addProcessedData(_receivedData);
                                            }
                                       }
                                    }
                                    catch (Exception excep)
                                    {
                                    }
                                }
                                    // remove stroke
                                else if (parsedReceivedData[0] == "2")
                                {
                                        // Categories 2 to 9 are handed to handlers that read their
                                        // fields from parsedReceivedData.
                                        removeStrokeBasedOnStrokeId();
                                }
                                #endregion InkMessages
                                #region TextMessages
                                else if (parsedReceivedData[0] == "3")
                                {
                                    textLayer();
                                }
                                #endregion TextMessages
                                #region TransformationMessages
                                else if (parsedReceivedData[0] == "4")
                                {
                                    // Category 4 covers transformations such as the 4|8 and 4|9
                                    // rotations sent by the rotate buttons.
                                    transformLayer();
                                }
                                #endregion :: TransformationMessages
                                #region SlideMessages
                                else if (parsedReceivedData[0] == "5")
                                {
                                    // Category 5 adds a slide and category 6 removes one by the
                                    // hash id that btnRemoveSlide_Click sends.
                                    addNewSlideAndId();

                                }
                                else if (parsedReceivedData[0] == "6")
                                {
                                    removeSlideWithId();
                                }
                                #endregion SlideMessages
                                #region LayerMessages
                                else if (parsedReceivedData[0] == "7")
                                {
                                    // Category 7 subdivides into 0 add layer, 1 delete layer and 2
                                    // change text; other subcodes are ignored.
                                    if (parsedReceivedData[1] == "0")
                                    {
                                        addNewLayerIntoPresentation();
                                    }
                                    else if (parsedReceivedData[1] == "1")
                                    {
                                        deleteLayer();
                                    }
                                    else if (parsedReceivedData[1] == "2")
                                    {
                                        changeTextOfLayer();
                                    }
                                }
                                #endregion LayerMessages
                                #region LayerPropertiesMessages
                                else if (parsedReceivedData[0] == "8")
                                {
                                    // Category 8 is handled by layerProperties, which switches to
                                    // the UI thread itself.
                                    layerProperties();
                                }
                                    #endregion LayerPropertiesMessages
                                #region ImageMessages
                                else if (parsedReceivedData[0] == "9")
                                {
                                    addImage();
                                }
                                #endregion ImageMessages
                                #region ChatMessages
                                else if (parsedReceivedData[0] == "C")
                                {
                                    // Chat text goes only to a live chat window; when the window
                                    // is missing or disposed the message is dropped.
                                    if (chatWindow != null && !chatWindow.IsDisposed)
                                        chatWindow.updateText(parsedReceivedData[1]);
                                }
                                #endregion ChatMessages
                                #region PollMessages
                                else if (parsedReceivedData[0] == "P")
                                {
                                    // A non-numeric poll id throws FormatException here before the
                                    // poll is built, so that poll is dropped.
                                    int id = Int32.Parse(parsedReceivedData[1]);
                                    addSentPoll(parsedReceivedData);

                                }
                                #endregion
                                #region Answers
                                else if (parsedReceivedData[0] == "A")
                                {
                                    // Answers are attached to a poll already received through a P
                                    // message.
                                    addSentAnswer(parsedReceivedData);
                                }
                                else if (parsedReceivedData[0] == "D")
                                {
                                    // A D message empties the poll list.
                                    pollList.Clear();
                                }
                                #endregion
                            }
                        }
                    }
                    // A message with too few fields or a field that is not a number is dropped, and
                    // receiving goes on with the next one.
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                    // An image or presentation that the FTP server does not hand over is dropped too.
                    catch (WebException)
                    {
                    }
                }
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Records one answer sent for a poll; fields are answer id, poll id, answer type and then
        /// the values.
        /// </summary>
        public void addSentAnswer(List<string> parsed)
        {
            // If no poll in pollList has the given id, poll remains this fresh instance, which is
            // not in pollList, so the answer added to it is not kept.
            Poll poll = new Poll();
            Answer answer = new Answer();
            // The answer id identifies the answer's sender and is used below to reject repeats.
            answer.ID = parsed[1];
            int pID = Int32.Parse(parsed[2]);
            // The loop does not break, so if several polls share an id the last one wins.
            foreach (Poll p in pollList)
            {
                if (p.ID == pID)
                {
                    poll = p;
                }
            }
            // Unless multiple answers are allowed, a second answer with the same id is rejected
            // with a message box.
            if (!cbMultAns.Checked)
            {
                for (int i = 0; i < poll.answer.Count; i++)
                {
                    if (poll.answer[i].ID == answer.ID)
                    {
                        MessageBox.Show("Already sent answer");
                        return;
                    }
                }
            }
            // Type 0 is yes/no, 1 free text, 2 and 3 option lists; for any other type the answer
            // is added with no value set.
            int type = Int32.Parse(parsed[3]);
            if (type == 0)
            {
                // Boolean.Parse accepts "True" or "False" in any case; other text throws
                // FormatException, which the receive loop catches, dropping the answer.
                answer.YN = Boolean.Parse(parsed[4]);
            }
            else if (type == 1)
            {
                answer.text = parsed[4];
            }
            else if (type == 2 || type == 3)
            {
                // An option answer needs one field per option starting at field 4; with 3 options
                // fields 4 to 6 are needed, so Count must be at least 7.
                if (poll.Options == null || parsed.Count < 4 + poll.Options.Length) return;
                int qt = poll.Options.Length;
                answer.options = new bool[qt];
                for (int i = 0; i < qt; i++)
                {
                    // Each option flag is parsed into the matching position of the poll's option
                    // list.
                    answer.options[i] = Boolean.Parse(parsed[4 + i]);
                }
            }
            // The answer is appended only after all its values parsed.
            poll.answer.Add(answer);
        }

        /// <summary>
        /// Builds a poll from a P message and adds it to pollList; fields are id, name, question,
        /// type and, for option types, a count followed by option/correct pairs.
        /// </summary>
        public void addSentPoll(List<string> parsed)
        {
            Poll poll = new Poll();
            // A non-numeric id or type throws FormatException, which the receive loop catches, so
            // the poll is not added.
            poll.ID = int.Parse(parsed[1]);
            poll.Name = parsed[2];
            poll.Question = parsed[3];
            poll.type = int.Parse(parsed[4]);

            // Only types 2 and 3 carry options; other types are stored with only their id, name,
            // question and type.
            if (poll.type == 2 || poll.type == 3)
            {
                int count = int.Parse(parsed[5]);
                // The count must fit the pairs present: with 10 fields (10 - 6) / 2 = 2, so a
                // count of 2 reads fields 6 to 9 and a count of 3 drops the poll.
                if (count < 0 || count > (parsed.Count - 6) / 2)
                    return;
                poll.Options = new string[count];
                poll.correct = new bool[count];
                for (int i = 0; i < count; i++)
                {
                    poll.Options[i] = parsed[6 + 2 * i];
                    // A correctness flag that is neither "True" nor "False" leaves the default
                    // true.
                    bool isCorrect = true;
                    if (parsed[7 + 2 * i] == "True")
                        isCorrect = true;
                    else if (parsed[7 + 2 * i] == "False")
                        isCorrect = false;
                    poll.correct[i] = isCorrect;
                }
            }

            // pollID is advanced once for each poll added to the list.
            pollList.Add(poll);
            pollID++;
        }

        /// <summary>
        /// Applies a category 8 layer-property message; field 1 is the property code, fields 2 to 4
        /// identify presentation, slide and layer, and field 5 holds the value.
        /// </summary>
        private void layerProperties()
        {
            // Called from the receive thread, the method re-runs itself on the presentation
            // window's dispatcher, because the layer and panel belong to the UI thread.
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                // A message for another presentation id is ignored.
                if (presentationWindow.Presentation.getPresentationId() != int.Parse(parsedReceivedData[2]))
                    return;

                // An unknown slide or layer hash ends the method without marking the message as
                // processed.
                Slide slide = getSlideByHashId(int.Parse(parsedReceivedData[3]));
                Layer layer = getLayerByHashId(int.Parse(parsedReceivedData[4]));
                if (slide == null || layer == null)
                    return;

                // Slide and layer are selected first because every case below works on the
                // selected layer.
                presentationWindow.Presentation.SelectedSlide = slide;
                presentationWindow.Presentation.SelectedSlide.SelectedLayer = layer;

                // Codes: 0 name, 1 and 2 transparency, 3 bring to front, 4 send to back, 5 dual
                // view, 6 visibility; any other code changes nothing and is not recorded.
                switch (parsedReceivedData[1])
                {
                    case "0":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName = parsedReceivedData[5];
                        layerPanel.UpdateName();
                        r.addProcessedData(_receivedData);
                        break;
                    case "1":
                    case "2":
                        // double.Parse uses the current culture, as does the string concatenation
                        // that wrote the value on the sending side.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = double.Parse(parsedReceivedData[5]);
                        layerPanel.UpdateTransparency();
                        r.addProcessedData(_receivedData);
                        break;
                    case "3":
                        // Field 5 is passed as an integer to the layer panel to reorder the rows.
                        layerPanel.BringRowToFrontPosluchac(int.Parse(parsedReceivedData[5]));
                        r.addProcessedData(_receivedData);
                        break;
                    case "4":
                        layerPanel.SendRowToBackPosluchac(int.Parse(parsedReceivedData[5]));
                        r.addProcessedData(_receivedData);
                        break;
                    case "5":
                        // Toggles rather than sets, matching btnDualView_Click, which toggles its
                        // own copy before sending.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;
                        // Becoming visible applies the transparency sent in field 5; becoming
                        // hidden sets the transparency to 0.
                        if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView)
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = double.Parse(parsedReceivedData[5]);
                        else
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = 0;
                        layerPanel.UpdateTransparency();
                        r.addProcessedData(_receivedData);
                        break;
                    case "6":
                        // Visibility is toggled and no field value is read.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;
                        r.addProcessedData(_receivedData);
                        break;
                }
            }
            else
            {
                // Invoke is synchronous, so the receive loop waits until the UI thread has applied
                // this message before reading the next one.
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_layerProperties(layerProperties));
            }
        }

    }
    }
