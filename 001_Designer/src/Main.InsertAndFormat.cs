/*
 * Handles the designer form's editing commands: layer panel events, new presentations and slides,
 * inserting media, images and ink, text formatting, transparency, z-order and ink colour. Each
 * command first changes the selected slide or layer of presentationWindow.Presentation. When s is
 * set and its AppMode is "Presenter", the command is then mirrored as a pipe-delimited text
 * message through s.send, usually with ResendAllowed switched off for that one call and back on
 * after it. Ink strokes follow their own path: collected strokes are numbered, queued in
 * strokesToSend, and split by sendStrokes into packets below a character limit. Erased strokes are
 * split the same way by sendStrokeToDelete. Opened presentations and inserted images are also
 * copied to a fixed exchange path, and the local IPv4 address is sent with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml.Serialization;
using NetworkingCore;
using PresenterCore;

namespace Designer
{
    public partial class Main : Form
    {
        /// <summary>
        /// After the layer panel removes a layer, removes the selected layer from the selected
        /// slide and, only if Remove reports success, sends a 7|1 message with the presentation id
        /// and the removed layer's id.
        /// </summary>
        private void layerPanel_LayerRemoved(object sender, EventArgs e)
        {
            // The layer id is read before Remove is called, so the message names the layer that
            // was selected when the event fired.
            int id = presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId();
            String data = "presentationHashId:" + presentationWindow.Presentation.getPresentationId()
                 + "\nlayerHashId:" + id;

            if (presentationWindow.Presentation.SelectedSlide.Remove())
            {
                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("7|1|" + presentationWindow.Presentation.getPresentationId() + "|" + id);
                    s.ResendAllowed = true;
                }
            }
            // Runs whether or not the removal succeeded, so the menu tabs follow whichever layer
            // is selected afterwards.
            UpdateMenuTabs(presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType);
        }

        /// <summary>
        /// Applies the colour chosen in the layer panel to the selected layer's BackColor; nothing
        /// is sent to other instances.
        /// </summary>
        private void layerPanel_SlideBackColorChanged(System.Windows.Media.Color color)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.BackColor = color;
        }

        /// <summary>
        /// Copies the panel's transparency value onto the selected layer; unlike the transparency
        /// buttons further down, this path sends no message.
        /// </summary>
        private void layerPanel_LayerTransparencyChanged(double newTransparency)
        {
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = newTransparency;
        }

        /// <summary>
        /// Keeps the slide's selected layer in step with the layer panel's selection and switches
        /// the menu tabs to that layer's type.
        /// </summary>
        private void layerPanel_SelectionChanged(object sender, EventArgs e)
        {
            // Für Paint.Net :
            // Aenderungen werden manchmal dreimal ausgeloest. 
            // Es wird immer ein SelectedChanged ausgeloest auch wird der SelectedUid auf null gesetzt.
            // Darauf hin wird wohl nochmal der SelectedItem genommen.
            // Deshalb ersteinmal die alte Änderung abfaengen, da diese ohne Folgen bleibt.
            if (presentationWindow.Presentation.SelectedSlide.SelectedUid == layerPanel.SelectedUid) return;

            // The slide's selection is set first so that SelectedLayer on the next line already
            // returns the newly chosen layer.
            presentationWindow.Presentation.SelectedSlide.SelectedUid = layerPanel.SelectedUid;
            UpdateMenuTabs(presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType);
        }

        //Methode zum Erstellen von Slides(zum aufruf im FileExchange)
        public void createSlides()
        {
                //Hashwert für den aktuellen Zeitpunkt
                PresenterCore.Presentation.session_timestamp = String.Format("{0:ddMMyyyyhhmmss}", DateTime.Now);
                //Setzt den Sender zurück
                if (s != null) s.restartResendTimerAndData();
                //Erstellt eine neue Präsentation
                NewPresentation();
                //Fügt die Folie zur Ausgabe hinzu
                presentationWindow.Presentation.AddSlide(true);
                //Anlegen der Folie, um diese vom Presenter spiegeln zu können
                String dataToSend = "0|0" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId;

                // Only in Presenter mode is the new slide announced, as 0|0 with the presentation
                // id and the slide hash id, so other instances can mirror it. The session stamp
                // and the resend reset above run before NewPresentation in every mode.
                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send(dataToSend);
                    s.ResendAllowed = true;
                }
            }

        //Methode zum Erstellen einer neuen eindeutigen Präsentation
        private void btnNewPresentation_Click(object sender, EventArgs e)
        {
            //Zurücksetzen der Anzahl der Folien
            this.slideCnt = 0;
            //Slide wird erstellt
            createSlides();
        }

        //Positioniert das Präsentationsfenster
        public void PositionWindow()
        {
            // Skipped while presentationWindow is null or the form is minimized.
            if (presentationWindow != null && this.WindowState != FormWindowState.Minimized)
            {
                // The window is placed in screen coordinates just below the tcMenu strip and just
                // right of the left placeholder panel, with a 1-pixel inset on each side.
                presentationWindow.Top = PointToScreen(new System.Drawing.Point(0, tcMenu.Height)).Y + 1;
                presentationWindow.Left = PointToScreen(new System.Drawing.Point(panPlaceholderLeft.Width, 0)).X + 1;
                // Fills the gap between the two placeholder panels minus 2 pixels for the insets.
                // Example: left panel 200 wide and right panel starting at 1000 gives 1000 - 200 -
                // 2 = 798.
                double width = panPlaceholderRight.Left - panPlaceholderLeft.Width - 2;
                double height = panPlaceholderLeft.Height - 2;

                // A small or collapsed form can make the difference zero or negative. Such sizes
                // are not applied, and the window keeps its last size.
                if (width > 0)
                {
                    presentationWindow.Width = width;
                }
                if (height > 0)
                {
                    presentationWindow.Height = height;
                }



            }
        }
        /// <summary>
        /// Keeps the presentation window docked over the form whenever the form moves.
        /// </summary>
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            PositionWindow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Any exception from repositioning during a resize is caught and discarded here, while
            // OnMove lets it propagate.
            try
            {
                PositionWindow();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lets the user pick a media file and adds it as a media layer on the selected slide.
        /// Nothing is sent to other instances from here.
        /// </summary>
        private void btnInsertMultimedia_Click(object sender, EventArgs e)
        {
            //Video

            if (presentationWindow == null) return;

            OpenFileDialog ofd = new OpenFileDialog();
            //arbritrarily limited to the mediaplayer codecs supported formats
            ofd.Filter = SupportedFiles.MediaFilter;
            ofd.Title = "Select media file";
            ofd.AutoUpgradeEnabled = true;
            DialogResult thisResult = ofd.ShowDialog();

            if (thisResult == DialogResult.OK)
            {
                FileInfo fInfo = new FileInfo(ofd.FileName);
                // The layer gets the short file name as its label and an absolute file URI built
                // from the full path as its source.
                presentationWindow.Presentation.SelectedSlide.AddMediaLayer(fInfo.Name, new Uri(fInfo.FullName));
            }
        }

        /// <summary>
        /// Opens an .xps or .tpr presentation. In Presenter mode the file is then placed at the
        /// shared exchange path and the local address is announced.
        /// </summary>
        private void btnOpenPresentation_Click(object sender, EventArgs e)
        {
            FileInfo fInfo = null;

            // With no s, or in Presenter mode, the user chooses the file; cancelling the dialog
            // ends the method before anything is loaded or sent.
            if (s == null || s.AppMode == "Presenter")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = SupportedFiles.ImportFilter;
                ofd.Title = "Select presentation file";
                DialogResult thisResult = ofd.ShowDialog();
                if (thisResult != DialogResult.OK) return;
                fInfo = new FileInfo(ofd.FileName);
            }
            else if (s.AppMode == "Listener")
            {
                //Der Zuhörer öffnet die vom Präsentierer abgelegte Datei
                fInfo = new FileInfo("C:\\Test\\test.tpr");
            }

            // Only the .xps and .tpr extensions load anything; any other extension falls through
            // without loading.
            switch (fInfo.Extension)
            {
                // An XPS file is imported into a freshly created presentation, so NewPresentation
                // must run before LoadXpsFile.
                case ".xps":
                    NewPresentation();
                    PresenterCore.Presentation.LoadXpsFile(new Uri(fInfo.FullName), presentationWindow.Presentation);
                    break;
                case ".tpr":
                    // Loading a .tpr file is marshalled onto the form's UI thread through Invoke.
                    this.Invoke(new Action(() => LoadPresentation(fInfo)));
                    break;
            }

            if (s != null && s.AppMode == "Presenter")
            {
                //Ablegen der Datei für den Austausch mit den Zuhörern
                if (File.Exists("C:\\Test\\test.tpr"))
                {
                    // FileInfo.CopyTo without an overwrite flag throws IOException when the target
                    // exists, so any earlier exchange file is deleted first.
                    FileInfo oldFile = new FileInfo("C:\\Test\\test.tpr");
                    oldFile.Delete();
                }
                fInfo.CopyTo("C:\\Test\\test.tpr");

                //Ermitteln der eigenen IPv4-Adresse
                string localAddress = "";
                // Every address of the local host is checked; because the loop does not stop, the
                // last IPv4 (InterNetwork) address in the list wins, and the string stays empty if
                // there is none.
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress address in host.AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localAddress = address.ToString();
                    }
                }
                // Tells the other instances, with a 0|4 message, the address from which the
                // exchanged file can be fetched.
                s.send("0|4|" + localAddress);
            }
        }

        /// <summary>
        /// Inserts an image layer into the selected slide, copies the image to the exchange folder,
        /// and announces it with its index, position and file name.
        /// </summary>
        private void btnInsertImage_Click(object sender, EventArgs e)
        {
            if (presentationWindow == null) return;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = SupportedFiles.ImagesFilter;
            ofd.Title = "Select image file";
            ofd.AutoUpgradeEnabled = true;
            DialogResult thisResult = ofd.ShowDialog();

            if (thisResult == DialogResult.OK)
            {
                // The copy's file name is the current images.Count. The first image becomes "0",
                // the second "1", and so on, and an existing file of that name is deleted because
                // CopyTo will not overwrite.
                FileInfo fInfo = new FileInfo(ofd.FileName);

                //Ablegen des Bildes für den ImageExchange
                if (File.Exists("C:\\Test\\" + images.Count))
                {
                    FileInfo oldFile = new FileInfo("C:\\Test\\" + images.Count);
                    oldFile.Delete();
                }
                fInfo.CopyTo("C:\\Test\\" + images.Count);

                presentationWindow.Presentation.SelectedSlide.AddImageLayer(fInfo.Name, new BitmapImage(new Uri(fInfo.FullName)));
                // images grows only after the copy, so images.Count - 1 in the message below
                // equals the name the file was copied under. Example: with two images already
                // stored, the copy is named "2", the count becomes 3, and the message carries 2.
                images.Add(ofd.SafeFileName);

                //Ermitteln der eigenen IPv4-Adresse
                string localAddress = "";
                // Same address lookup as for opened presentations: the last IPv4 address found is
                // used.
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress address in host.AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localAddress = address.ToString();
                    }
                }

                // This message is sent whenever s exists, in any AppMode, and without toggling
                // ResendAllowed.
                if (s != null)
                {
                    // Any pipe in the file name is replaced with an underscore so the name cannot
                    // be taken for a field separator in this message.
                    s.send("9|0|" + presentationWindow.Presentation.getPresentationId()
                        + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId()
                        + "|" + (images.Count - 1)
                        // x, y and the offset flag by which AddImageThreadFunction places the layer
                        + "|" + (int)presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation.X + "|" + (int)presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation.Y + "|" + false
                        + "|" + ofd.SafeFileName.Replace("|", "_")
                        + "|" + localAddress);
                }
            }
        }

        /// <summary>
        /// Adds a slide, tags it with the running slideCnt, and in Presenter mode sends a 5|
        /// message carrying the selected slide's hash id.
        /// </summary>
        public void insertSlide()
        {
            PresenterCore.Slide newSlide = presentationWindow.Presentation.AddSlide(true);
            // Post-increment: the slide gets the current count and the counter moves on. Example:
            // with slideCnt at 0 the slide gets id 0 and slideCnt becomes 1.
            // btnNewPresentation_Click resets the counter to 0.
            newSlide.slideFileID = slideCnt++;
            String data = "5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId);
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Same as insertSlide except that no slideFileID is assigned and slideCnt is left
        /// unchanged.
        /// </summary>
        private void btnInsertSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.AddSlide(true);
            String data = "5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("5|" + presentationWindow.Presentation.SelectedSlide.SlideHashId);
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Adds an ink layer whose strokes are tagged under strokeId, and wires its stroke events
        /// so that drawing and erasing are mirrored.
        /// </summary>
        private void btnInsertInk_Click(object sender, EventArgs e)
        {
            // The handlers must be attached here, when the layer is created. Strokes drawn on a
            // layer created without them would never reach collectionOfStrokes or strokesToSend.
            Layer layer = presentationWindow.Presentation.SelectedSlide.AddInkLayer("Ink", strokeId);
            (layer as InkLayer).LayerContent.StrokeCollected +=
                new System.Windows.Controls.InkCanvasStrokeCollectedEventHandler(LayerContent_StrokeCollected);
            (layer as InkLayer).LayerContent.StrokeErasing +=
                new System.Windows.Controls.InkCanvasStrokeErasingEventHandler(LayerContent_StrokeErasing);

            String data = "presentationHashId:" + presentationWindow.Presentation.getPresentationId()
                 + "\nlayerHashId:" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId();
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // The 7|0|3 message carries the presentation id, the slide hash id and the new
                // layer's own id.
                s.send("7|0|3" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId + "|" + layer.getLayerId());
                s.ResendAllowed = true;
            }
        }

        //Speichern der Linien, die gezeichnete wurden 
        void LayerContent_StrokeCollected(object sender, System.Windows.Controls.InkCanvasStrokeCollectedEventArgs e)
        {
            // Each collected stroke is stamped with the next number under the strokeId property.
            // sendStrokes and sendStrokeToDelete read that number back to identify the stroke.
            e.Stroke.AddPropertyData(strokeId, strokeIndexNumber);
            strokeIndexNumber++;
            // Both tables are keyed by the stroke's hash code. collectionOfStrokes keeps every
            // stroke, while strokesToSend holds only those waiting to be sent.
            collectionOfStrokes.Add(e.Stroke.GetHashCode(), e.Stroke);
            strokesToSend.Add(e.Stroke.GetHashCode(), e.Stroke);
            // Strokes are sent immediately, one collection event at a time.
            sendStrokes();
        }

        void sendStrokes()
        {
            //Platzhalter für die gerade zurückgelegten Koordinaten, die gesendet werden sollen
            string xCoordinate, yCoordinate;
            // Header fields: presentation id, selected layer id, stylus tip, stylus size and ink
            // colour, ending with a separator. dataToSend is a field and is rebuilt here on each
            // call.
            dataToSend = "1|" + presentationWindow.Presentation.getPresentationId()
                + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + getStylusTip()
                + "|" + (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize
                + "|" + (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor + "|";

            // The header length is kept so the buffer can later be cut back to the bare header
            // without rebuilding it.
            int dataToSendLength = dataToSend.Length;

            xCoordinate = "";
            yCoordinate = "";

            // Outside Presenter mode nothing is sent and strokesToSend is not cleared, so queued
            // strokes wait for a later call.
            if (s != null && s.AppMode == "Presenter")
            {
                foreach (DictionaryEntry entry in strokesToSend)
                {

                    // Each stroke's points are preceded by the number stamped on it in
                    // LayerContent_StrokeCollected.
                    dataToSend += ((Stroke)entry.Value).GetPropertyData(strokeId).ToString();

                    for (int i = 0; i < ((Stroke)entry.Value).StylusPoints.Count; i++)
                    {
                        // Coordinates are rounded to two decimals and formatted with the invariant
                        // culture, so a decimal comma can never be mistaken for part of the
                        // pipe-separated format. Example: 12.3456 becomes "12.35".
                        xCoordinate = Math.Round(((Stroke)entry.Value).StylusPoints[i].X, 2).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        yCoordinate = Math.Round(((Stroke)entry.Value).StylusPoints[i].Y, 2).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        //Wenn die Post weniger als 1450 Zeichen (+, Spliter) hat, dann wird dieses gesendet. 

                        //exclude xy from is sent packet != xy is in same packet
                        if (dataToSend.Length + xCoordinate.Length + yCoordinate.Length + 2 >= 1450)
                        {
                            // If the point plus its two pipes would bring the packet to 1450
                            // characters or more, the packet is sent without it. Example: a
                            // 1440-character buffer with "100.5" and "20" gives 1440 + 5 + 2 + 2 =
                            // 1449, so the point still fits.
                            s.ResendAllowed = false;
                            s.send(dataToSend);
                            s.ResendAllowed = true;
                            // The continuation packet repeats the full header and the stroke
                            // number, so each packet can be read on its own.
                            dataToSend = "1|" + presentationWindow.Presentation.getPresentationId()
                                + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId()
                                + "|" + getStylusTip()
                                + "|" + (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusSize + "|"
                                + (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor + "|"
                                + ((Stroke)entry.Value).GetPropertyData(strokeId);
                        }

                        // Points follow the header as alternating "|x|y" pairs.
                        dataToSend = dataToSend + "|" + xCoordinate + "|" + yCoordinate;

                        // The last point of a stroke closes its packet, so one packet never mixes
                        // points of two strokes.
                        if (i == (((Stroke)entry.Value).StylusPoints.Count - 1))
                        {
                            s.ResendAllowed = false;
                            s.send(dataToSend);
                            s.ResendAllowed = true;
                            // The next stroke starts a packet of its own from the bare header.
                            dataToSend = dataToSend.Substring(0, dataToSendLength);
                        }
                    }
                }
                // Once every queued stroke has gone out, the queue is emptied and the strokes stay
                // only in collectionOfStrokes.
                strokesToSend.Clear();
            }
        }

        //Senden einer Stroke-Instanz mittels des Senders
        void sendStrokeToDelete(Stroke stroke)
        {
            // Header for an erased stroke: presentation id, selected layer id and the stroke's
            // stamped number, ending with a separator.
            dataToSend = "2|" + presentationWindow.Presentation.getPresentationId()
                + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId()
                + "|" + stroke.GetPropertyData(strokeId).ToString()
                + "|";
            // A stroke with no stylus points sends nothing, and neither does any mode other than
            // Presenter.
            if (s != null && s.AppMode == "Presenter" && !(stroke.StylusPoints.Count == 0))
            {
                foreach (StylusPoint stylusPoint in stroke.StylusPoints)
                {

                    // Invariant culture, as in sendStrokes, so a comma locale adds no separators.
                    string xCoordinate = Math.Round(stylusPoint.X, 2).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    // Rounded to two decimals, as for drawn strokes.
                    string yCoordinate = Math.Round(stylusPoint.Y, 2).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                    //Wenn die Post mit diesem Punkt (+, Spliter) 1000 Zeichen erreicht, dann wird sie vorher gesendet.
                    //exclude xy from is sent packet != xy is in same packet
                    if (dataToSend.Length + xCoordinate.Length + yCoordinate.Length + 2 >= 1000)
                    {
                        // The limit here is 1000 characters. Reaching it sends the packet without
                        // the current point and starts again from a fresh header.
                        s.ResendAllowed = false;
                        s.send(dataToSend);
                        s.ResendAllowed = true;
                        dataToSend = "2|" + presentationWindow.Presentation.getPresentationId()
                            + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId()
                            + "|" + stroke.GetPropertyData(strokeId).ToString()
                            + "|";
                    }

                    // Points here are written as "x|y|" with a trailing separator, unlike the
                    // "|x|y" order used by sendStrokes.
                    dataToSend = dataToSend + xCoordinate + "|" + yCoordinate + "|";
                }
                // The packet that holds the last point is sent once that point is in it.
                s.ResendAllowed = false;
                // The final packet always goes out after the loop, even if it holds a single
                // point.
                s.send(dataToSend);
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// The alignment buttons work only on a text layer. Each one aligns its text, checks its
        /// own button and unchecks the other three, then sends a 3|n message.
        /// </summary>
        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignLeft();
            btnAlignLeft.Checked = true;
            btnAlignCenter.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // The 3|1 message ends with a random number from 0 to 999, from rand.Next(1000).
                s.send("3|1" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Centre alignment; sent as 3|2.
        /// </summary>
        private void btnAlignCenter_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignCenter();
            btnAlignCenter.Checked = true;
            btnAlignLeft.Checked = btnAlignRight.Checked = btnAlignJustify.Checked = false;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|2" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Right alignment; sent as 3|3.
        /// </summary>
        private void btnAlignRight_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignRight();
            btnAlignRight.Checked = true;
            btnAlignLeft.Checked = btnAlignCenter.Checked = btnAlignJustify.Checked = false;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|3" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Justified alignment; sent as 3|4.
        /// </summary>
        private void btnAlignJustify_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignJustify();
            btnAlignJustify.Checked = true;
            btnAlignLeft.Checked = btnAlignRight.Checked = btnAlignCenter.Checked = false;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|4" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Toggles bold on the selected text layer and sends the result as 3|10 with a 1 or 0 flag.
        /// </summary>
        private void btnBold_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            // Any weight other than Bold, for example SemiBold, is treated as not bold and becomes
            // Bold; only an exact Bold switches back to Normal.
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight != FontWeights.Bold)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = System.Windows.FontWeights.Bold;
                btnBold.Checked = true;

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|10" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + "1" + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
            else
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = System.Windows.FontWeights.Normal;
                // Clicking a bold layer sets it to Normal and sends flag 0.
                btnBold.Checked = false;

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|10" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + "0" + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        /// <summary>
        /// Toggles italic, just as btnBold_Click toggles bold, and sends 3|11 with a 1 or 0 flag.
        /// </summary>
        private void btnItalic_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            // Any style other than Italic, including Oblique, becomes Italic.
            if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle != FontStyles.Italic)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Italic;
                btnItalic.Checked = true;

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|11" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + "1" + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
            else
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Normal;
                btnItalic.Checked = false;
                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("3|11" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + "0" + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        /// <summary>
        /// Underline is delegated to the layer's ToggleUnderline. The 3|12 message has no on/off
        /// flag, only the toggle request.
        /// </summary>
        private void btnUnderline_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleUnderline();
            // The button flips its own check state rather than reading the layer.
            btnUnderline.Checked = !btnUnderline.Checked;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|12" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Bullets are toggled on the layer and sent as 3|13. The numbering button is always
        /// unchecked, so at most one list button is checked.
        /// </summary>
        private void btnBulletList_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleBullets();
            btnBulletList.Checked = !btnBulletList.Checked;
            btnNumberingList.Checked = false;

            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|13" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Numbering mirrors the bullet button: the layer toggles, the bullet button is unchecked,
        /// and the change is sent as 3|14.
        /// </summary>
        private void btnNumberingList_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Text) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleNumbering();
            btnNumberingList.Checked = !btnNumberingList.Checked;
            btnBulletList.Checked = false;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("3|14" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
        }

        /// <summary>
        /// Lowers the selected layer's Transparency by 5 per click; background layers are left
        /// unchanged.
        /// </summary>
        private void btnTransparencyDown_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Background) return;
            // Any limit on the resulting value is left to the layer's Transparency property.
            // Example: 20 becomes 15.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency - 5;

            // The layer panel is refreshed so its transparency control shows the new value.
            layerPanel.UpdateTransparency();

            if (s != null && s.AppMode == "Presenter")
            {
                // The change is sent only for layers marked IsVisibleInDualView, together with the
                // new value.
                if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView)
                {
                    s.ResendAllowed = false;
                    s.send("8|1" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        /// <summary>
        /// Raises Transparency by 5 per click, with the same background check, panel refresh and
        /// dual-view condition as the decrease button; sent as 8|2.
        /// </summary>
        private void btnTransparencyUp_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Background) return;
            presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency + 5;

            layerPanel.UpdateTransparency();

            if (s != null && s.AppMode == "Presenter")
            {
                if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView)
                {
                    s.ResendAllowed = false;
                    s.send("8|2" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                        + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency + "|" + rand.Next(1000));
                    s.ResendAllowed = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected non-background layer to the front of the layer panel; in Presenter
        /// mode the move is announced first as 8|3.
        /// </summary>
        private void btnBringToFront_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Background) return;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                // The message is sent before the panel reorders, so SelectedRow is still the
                // layer's row before the move.
                s.send("8|3" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + layerPanel.SelectedRow + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
            // The reorder happens after sending in every mode.
            layerPanel.BringRowToFront();
        }

        /// <summary>
        /// The same as btnBringToFront_Click but towards the back: the 8|4 message carries the row
        /// before the move, then SendRowToBack runs.
        /// </summary>
        private void btnSendToBack_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Background) return;
            if (s != null && s.AppMode == "Presenter")
            {
                s.ResendAllowed = false;
                s.send("8|4" + "|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId
                    + "|" + presentationWindow.Presentation.SelectedSlide.SelectedLayer.getLayerId() + "|" + layerPanel.SelectedRow + "|" + rand.Next(1000));
                s.ResendAllowed = true;
            }
            layerPanel.SendRowToBack();
        }

        /// <summary>
        /// Sets the selected ink layer's colour to SaddleBrown. No message is sent from here; other
        /// layer types are ignored.
        /// </summary>
        private void btnBrown_Click(object sender, System.EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType != LayerType.Ink) return;
            (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).InkColor = Colors.SaddleBrown;
            // Updates the colour buttons, passing btnBrown as the chosen one.
            UncheckColorButtons(btnBrown);
        }
    }
}
