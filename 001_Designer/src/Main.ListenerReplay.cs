/*
 * Applies changes sent by remote users to the local presentation: text formatting, layer moves and
 * locks, new and deleted layers, slides, ink strokes and downloaded images. Every handler reads
 * the shared parsed message fields in parsedReceivedData. Most handlers first move themselves onto
 * the presentation window's dispatcher thread by re-invoking themselves synchronously. They then
 * check the presentation id, look up slides and layers by hash id with the lookup helpers, and
 * apply the change. After a successful change they record the raw _receivedData with
 * r.addProcessedData. Images are downloaded over FTP into a fixed local folder and then added from
 * an STA worker thread that marshals back to the form. The rest of the file maps pen and
 * editing-mode codes and handles toolbar clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PresenterCore;
using NetworkingCore;
using System.Net;
using System.IO;
using System.Windows.Shapes;
using System.Windows.Ink;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using Designer.Windows;
using System.Windows.Threading;
using System.Threading;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Point = System.Windows.Point;

namespace Designer
{
    public partial class Main : Form
    {
        #region Layers transformation management

        /// <summary>
        /// Text layer managment - set up properties - send/receive
        /// Align, bold, italic, underline, numbering, etc ...
        /// </summary>
        private void textLayer() 
        {
            // Checking thread access
            if (!presentationWindow.Dispatcher.CheckAccess())
            {
                // Dispatcher.Invoke blocks until the re-entered call has finished on the window's
                // thread, so this call simply returns afterwards. The re-entered call reads the
                // same shared parsedReceivedData and _receivedData fields, so they must not be
                // replaced while it runs.
                presentationWindow.Dispatcher.Invoke(
                    DispatcherPriority.Normal, new cht_textLayer(textLayer));
                return; // End - wait till Invoke finish proccess
            }
            
            // Checking if received presentation id equals local presentation id...
            if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[2]))
                return; // End: PresentationId check failed

            // Getting designated slide by slide hash and layer hash sended by remote user 
            PresenterCore.Slide viewerSlide = getSlideByHashId(int.Parse(this.parsedReceivedData[3]));
            // Fields used here: 1 picks the action, 2 must equal the local presentation id, 3 and
            // 4 are the slide and layer hash ids, and 5 carries the value for actions that need
            // one.
            PresenterCore.Layer viewerLayer = getLayerByHashId(int.Parse(this.parsedReceivedData[4]));

            // A message for an unknown slide or layer is dropped without being recorded as
            // processed.
            if (viewerSlide == null || viewerLayer == null)
                return; // End - viewerSlide or viewerLayer not found

            // Moving to designated slide - layer is selected automatically
            presentationWindow.Presentation.SelectedSlide = viewerSlide;
            // Selecting the slide and then the layer makes every action below, which works through
            // SelectedSlide.SelectedLayer, act on the addressed layer. The selection stays changed
            // after the message is handled.
            presentationWindow.Presentation.SelectedSlide.SelectedLayer = viewerLayer;

            // alignLeft
            switch (this.parsedReceivedData[1])
            {
                // Each recognised case records the raw message after applying it. An unknown code
                // matches no case and records nothing. Cases 1 to 4, 7 and 10 to 14 cast the layer
                // with as, so they expect a TextLayer.
                case "1":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignLeft();
                    r.addProcessedData(_receivedData);
                    break;

                // alignCenter
                case "2":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignCenter();
                    r.addProcessedData(_receivedData);
                    break;

                // alignRight
                case "3":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignRight();
                    r.addProcessedData(_receivedData);
                    break;

                // alignJustify
                case "4":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignJustify();
                    r.addProcessedData(_receivedData);
                    break;

                // font
                case "5":
                    // Font name and size are applied through the toolbar combo boxes rather than
                    // on the layer itself; field 5 holds the font name.
                    cmbFont.SelectedFont = this.parsedReceivedData[5];                
                    r.addProcessedData(_receivedData);
                    break;

                // font size
                case "6":
                    // double.Parse reads field 5 with the current culture; unparsable text throws,
                    // and this method has no catch.
                    cmbSize.SelectedSize = double.Parse(this.parsedReceivedData[5]);
                    r.addProcessedData(_receivedData);
                    break;

                // font color
                case "7":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor =
                        (Color)ColorConverter.ConvertFromString(this.parsedReceivedData[5]);
                    // ConvertFromString accepts colour text such as a named colour or a #AARRGGBB
                    // value, and the result is unboxed to Color.
                    r.addProcessedData(_receivedData);
                    break;

                // font smaller
                case "8":
                    // Steps of 2 from the current box value, so 12 becomes 10 here, and case 9
                    // turns 12 into 14.
                    cmbSize.SelectedSize = cmbSize.SelectedSize - 2;
                    r.addProcessedData(_receivedData);
                    break;

                // font bigger
                case "9":
                    cmbSize.SelectedSize = cmbSize.SelectedSize + 2;
                    r.addProcessedData(_receivedData);
                    break;

                // toggleBold
                case "10":
                    // A field 5 value of 1 sets Bold and any other integer sets Normal. Because
                    // this sets an absolute state, a repeated message gives the same result.
                    if(int.Parse(this.parsedReceivedData[5]) == 1) // bold
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = FontWeights.Bold;            
                    else // normal
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = FontWeights.Normal; 
                    r.addProcessedData(_receivedData);
                    break;

                // toggleItalic
                case "11":
                    if (int.Parse(this.parsedReceivedData[5]) == 1) // italic
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Italic;
                    else // normal
                        (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Normal; 
                    r.addProcessedData(_receivedData);
                    break;

                // toggleUnderline
                case "12":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleUnderline();
                    // Underline above, and bullets and numbering below, are toggled rather than
                    // set. Each delivered message flips the state, so a repeated message undoes
                    // the first one.
                    r.addProcessedData(_receivedData);
                    break;

                // toggleBullets
                case "13":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleBullets();
                    r.addProcessedData(_receivedData);
                    break;

                // toggleNumbering
                case "14":
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleNumbering();
                    r.addProcessedData(_receivedData);
                    break;

            }
            return; // End
        }

        /// <summary>
        /// Transforms layer
        /// </summary>
        private void transformLayer() 
        {
            // Checking thread access
            if (!presentationWindow.Dispatcher.CheckAccess())
            {
                // Same synchronous re-entry on the window's thread as in textLayer. The field
                // layout is also the same: 1 action, 2 presentation id, 3 slide hash, 4 layer
                // hash, 5 and 6 values.
                presentationWindow.Dispatcher.Invoke(
                    DispatcherPriority.Normal, new cht_transformLayer(transformLayer));
                return; // End - wait till Invoke finish proccess
            }
            
            // Checking if received presentation id equals local presentation id...
            if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[2]))
                return; // End: PresentationId check failed

            // Getting designated slide by slide hash and layer hash sended by remote user 
            PresenterCore.Slide viewerSlide = getSlideByHashId(int.Parse(this.parsedReceivedData[3]));
            PresenterCore.Layer viewerLayer = getLayerByHashId(int.Parse(this.parsedReceivedData[4]));

            if(viewerSlide == null || viewerLayer == null) 
                return; // End - viewerSlide or viewerLayer not found

            // Moving to designated slide - layer is selected automatically
            presentationWindow.Presentation.SelectedSlide = viewerSlide;
            presentationWindow.Presentation.SelectedSlide.SelectedLayer = viewerLayer;

            // Any exception thrown by the actions is swallowed, for example a missing or
            // unparsable value field. The message is then dropped without being recorded as
            // processed.
            try {
                switch (this.parsedReceivedData[1])
                {
                    // keyLeft
                    case "1":
                        Point p = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                        // Cases 1 to 4 move the layer by relative steps of 10 units: left (-10,0),
                        // right (10,0), up (0,-10), down (0,10). A layer at (100,50) ends at
                        // (90,50) after case 1.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(-10, 0);
                        r.addProcessedData(_receivedData);
                        break;

                    // keyRight
                    case "2":
                        p = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(10, 0);
                        r.addProcessedData(_receivedData);
                        break;

                    // keyUp
                    case "3":
                        p = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, -10);
                        r.addProcessedData(_receivedData);
                        break;

                    // keyDown
                    case "4":
                        p = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, 10);
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateRight
                    case "5":
                        // Cases 5 and 6 add or subtract 10 degrees, so 30 becomes 40 or 20. Cases
                        // 7 to 10 set fixed angles instead.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation + 10;
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateLeft
                    case "6":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation - 10;
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateRight90
                    case "7":
                        // This is an absolute angle, so repeating the message leaves the layer at
                        // the same rotation.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 90;
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateLeft90
                    case "8":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 180;
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateLeft270
                    case "9":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 270;
                        r.addProcessedData(_receivedData);
                        break;

                    // rotateLeft0
                    case "10":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 0;
                        r.addProcessedData(_receivedData);
                        break;

                    // keyBigger
                    case "11":
                        // Cases 11 and 12 multiply the scale by 1.1 or 0.9 per message. Two case
                        // 11 messages give about 1.21, and case 11 followed by case 12 gives 0.99,
                        // not 1.
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new Point(1.1, 1.1));
                        r.addProcessedData(_receivedData);
                        break;

                    // keySmaller
                    case "12":
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new Point(0.9, 0.9));
                        r.addProcessedData(_receivedData);
                        break;

                    // chkLockPosition CheckChanged 
                    case "13":
                        // String CompareTo is case-sensitive, so only "True", the text
                        // bool.ToString produces, sets the lock. "true", "False" or any other text
                        // clears it; cases 14 and 15 follow the same rule.
                        if (0 == this.parsedReceivedData[5].CompareTo("True"))
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = true;
                        else
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = false;

                        r.addProcessedData(_receivedData);
                        break;

                    // chkLockSize CheckChanged
                    case "14":
                        if (0 == this.parsedReceivedData[5].CompareTo("True"))
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = true;
                        else
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = false;

                        r.addProcessedData(_receivedData);
                        break;

                    // chkLockRotation CheckChanged
                    case "15":
                        if (0 == this.parsedReceivedData[5].CompareTo("True"))
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = true;
                        else
                            presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = false;

                        r.addProcessedData(_receivedData);
                        break;

                    // Reset transformation table - reset button
                    case "16":
                         presentationWindow.Presentation.SelectedSlide.SelectedLayer.ResetTransformation();
                         r.addProcessedData(_receivedData);
                        break;

                    // Translate - location change
                  case "20":
                         // Unlike cases 1 to 4, this sets an absolute position from field 5 (x)
                         // and field 6 (y), both parsed with the current culture.
                         presentationWindow.Presentation.SelectedSlide.SelectedLayer.TranslateToPoint(
                             double.Parse(this.parsedReceivedData[5]), double.Parse(this.parsedReceivedData[6]));
                         r.addProcessedData(_receivedData);
                         break;

                    // Scale - zoom
                  case "21":
                         // Sets the scale outright from fields 5 and 6, rather than multiplying it
                         // as cases 11 and 12 do.
                         p = new Point(Convert.ToDouble(this.parsedReceivedData[5]), Convert.ToDouble(this.parsedReceivedData[6]));
                         presentationWindow.Presentation.SelectedSlide.SelectedLayer.CurrentScale = p;
                         r.addProcessedData(_receivedData);
                         break;

                    // Rotation - to add angle of rotation
                  case "22":
                         // Sets the angle outright from field 5, replacing whatever rotation the
                         // layer had.
                         presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = double.Parse(this.parsedReceivedData[5]);
                         r.addProcessedData(_receivedData);
                         break;
                }
            } catch (Exception) {}

            return; // End - receive finish
        }

        #endregion

        #region Adds layer
        #region Add image

        public void FTPRequest(string url, string file)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + url);
            request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            StreamReader streamReader = new StreamReader(request.GetResponse().GetResponseStream());
            string directoryName = streamReader.ReadLine();
            // Closing the reader closes the listing's response and frees its connection.
            streamReader.Close();

            // The download runs synchronously, so the image file exists locally by the time this
            // method returns.
            DownLoad(directoryName, file, url);

            request = null;
            streamReader = null;
        }

        public void DownLoad(string directoryName, string fileName, string url)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + url + "/" + fileName);
            request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
            request.UsePassive = true;
            request.Method = WebRequestMethods.Ftp.DownloadFile;

            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            // The response, its stream and the file are closed also when a read or write fails.
            using (response)
            {
                Stream stream = response.GetResponseStream();

                // FileMode.Create overwrites any existing file of the same name.
                FileStream oFileStream = new FileStream(GetImageFilePath(fileName), FileMode.Create);
                using (oFileStream)
                {
                    // Copies in 2048-byte chunks until Read returns 0 at the end of the stream.
                    // Each Write uses the count actually read, because the last chunk is usually
                    // shorter than the buffer.
                    int iBufferSize = 2048;
                    byte[] bt = new byte[iBufferSize];
                    int iReadSize = stream.Read(bt, 0, iBufferSize);

                    while (iReadSize > 0)
                    {
                        oFileStream.Write(bt, 0, iReadSize);
                        iReadSize = stream.Read(bt, 0, iBufferSize);
                    }   
                    stream.Close();
                    oFileStream.Close();
                }
            }
            request = null;
            response = null;
        }

        private static string GetImageFilePath(string fileName)
        {
            // Resolves fileName against the fixed base folder and rejects any path that lands
            // outside it. "..\a.png" resolves to C:\a.png and fails the prefix check. The trailing
            // backslash also keeps a sibling folder such as C:\Test2\ from matching. A rooted name
            // like D:\a.png replaces the base in Combine and fails as well.
            string baseFolder = System.IO.Path.GetFullPath(@"C:\Test\");
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFolder, fileName));
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("File name must refer to a file inside the image folder.", "fileName");
            return fullPath;
        }
        #endregion

        #region Make thread for image procces
        public void AddImageThreadFunction(object obj)
        {
            // The list arrives as the thread's start argument; this local name shadows the field
            // of the same name.
            List<String> parsedReceivedData = (List<String>)obj;
            // Control.Invoke runs the block synchronously on the form's UI thread, so the layer is
            // created there and this worker ends only after it has been added.
            this.Invoke(new Action(() =>
            {
                /// Setting properties
                {
                    switch (parsedReceivedData[1])
                    {
                        // Field 5 names the downloaded file and field 4 becomes the new layer's
                        // hash id. The layer is added to whichever slide is currently selected.
                        case "0": PresenterCore.ImageLayer p = (PresenterCore.ImageLayer)presentationWindow.Presentation.SelectedSlide.AddImageLayerAndHashId(GetImageFilePath(parsedReceivedData[5]), "Image", int.Parse(parsedReceivedData[4]));
                            int x = int.Parse(parsedReceivedData[6]);
                            int y = int.Parse(parsedReceivedData[7]);
                            // A true field 8 adds an offset of (10, 120), so x=50 and y=60 with
                            // "True" give (60, 180). bool.Parse accepts "True" or "false" in any
                            // case and throws on other text.
                            bool account = bool.Parse(parsedReceivedData[8]);
                            if (account)
                            {
                                x += 10;
                                y += 120;
                            }
                            p.Translation = new Point(x, y);
                            r.addProcessedData(this._receivedData);
                            break;
                    }
                }
            }));
        }
        #endregion

        private void addImage()
        {
            Thread thread;

            /// Confirmation
            {
                // Field 10 is the FTP location and field 5 the file name. The download finishes
                // first, and then a separate STA thread adds the layer. Join blocks this thread
                // until that is done, so the processed record below is written only after the
                // layer exists.
                switch (this.parsedReceivedData[1])
                {
                    // Waiting for process image, confirming and start DownLoad
                    case "0":
                        FTPRequest(parsedReceivedData[10], parsedReceivedData[5]);
                        thread = new Thread(new ParameterizedThreadStart(AddImageThreadFunction));
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start(this.parsedReceivedData);
                        thread.Join();
                        r.addProcessedData(_receivedData);
                        break;
                }
            }
        }
        #endregion 

        #region remove Stroke
        private void removeStrokeBasedOnStrokeId()
        {
            // Same synchronous re-entry pattern. The fields here are 1 for the presentation id, 2
            // for the ink layer's hash id and 3 for the stroke id to remove.
            if (!presentationWindow.Dispatcher.CheckAccess())
            {
                presentationWindow.Dispatcher.Invoke(
                    DispatcherPriority.Normal, new ch_removeStroke(removeStrokeBasedOnStrokeId));
                return; // End - wait till Invoke finish proccess
            }
            // Checking if received presentation id equals local presentation id...
            if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[1]))
                return; // End: PresentationId check failed

            // Getting designated layer by layer hash 
            PresenterCore.InkLayer viewerLayer = (PresenterCore.InkLayer)getLayerByHashId(Int32.Parse(parsedReceivedData[2]));

            // Strokes in layer
            int strokeIdToDelete = int.Parse(this.parsedReceivedData[3]);

            // Checking layer
            if (viewerLayer != null)
            {
                // Find strokes in deisignated layer
                foreach (System.Windows.Ink.Stroke stroke in viewerLayer.LayerContent.Strokes)
                {
                    // Each stroke's id is read from the property data stored under strokeId; a
                    // stroke in the layer without that property makes GetPropertyData throw.
                    if (strokeIdToDelete == (int)stroke.GetPropertyData(strokeId))
                    {
                        // Removing from Strokes during the foreach invalidates its enumerator. So
                        // the loop breaks right after the removal and the method calls itself to
                        // rescan from the start, removing one matching stroke per pass.
                        viewerLayer.LayerContent.Strokes.Remove(stroke);

                        // Updating slide thumbnail after change
                        PresenterCore.Slide previousSlide = presentationWindow.Presentation.SelectedSlide;
                        // Temporarily selects the slide that owns the layer so UpdateThumbnail
                        // redraws that slide, then restores the user's previous selection.
                        presentationWindow.Presentation.SelectedSlide = getSlideByLayerHashId(int.Parse(this.parsedReceivedData[2]));
                        presentationWindow.Presentation.SelectedSlide.UpdateThumbnail();
                        presentationWindow.Presentation.SelectedSlide = previousSlide;

                        removeStrokeBasedOnStrokeId(); // Recursion call
                        break;
                    }
                }
                // Reached whenever the layer exists, including when no stroke matched the id.
                r.addProcessedData(_receivedData);
            }
        }
        #endregion

        #region Delete Layer
        private void deleteLayer()
        {
            /// Invoke if another thread ...
            {
                // Same synchronous re-entry on the window's thread; the delegate only needs a
                // parameterless void method, which this method is.
                if (!presentationWindow.Dispatcher.CheckAccess())
                {
                    presentationWindow.Dispatcher.Invoke(
                        DispatcherPriority.Normal, new ch_removeStroke(deleteLayer));
                    return; // End - wait till Invoke finish proccess
                }
            }

            /// Checking ...
            {
                if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[2]))
                    return; // End: PresentationId check failed
            }
            
            /// Deleting ...
            {
                // Field 3 is the layer hash id as text. The fallback scan below runs only when the
                // panel's RemoveByHashId returns 0.
                if (layerPanel.RemoveByHashId(this.parsedReceivedData[3]) == 0)
                {
                    foreach (PresenterCore.Slide slide in presentationWindow.Presentation.Slides)
                    {
                        foreach (Layer layer in slide.Layers)
                        {
                            // Field 3 is parsed again for every layer compared, and non-integer
                            // text throws here.
                            if (layer.getLayerId() == int.Parse(this.parsedReceivedData[3]))
                            {
                                // The break leaves the layer loop right after the removal, so the
                                // changed Layers collection is not enumerated again. The outer
                                // loop still continues over the remaining slides.
                                slide.Layers.Remove(layer);
                                r.addProcessedData(_receivedData);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Change text of layer
        private void changeTextOfLayer()
        {
            ///Thread change access
            {
                // Same synchronous re-entry; field 2 must match the local presentation id.
                if (!(presentationWindow.Dispatcher.CheckAccess()))
                {
                    presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new ch_changeTextOfLayer(changeTextOfLayer));
                    return; //Process Invoked
                }
            }
            
            /// Checking
            {
                if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[2]))
                    return; // End: PresentationId check failed
            }

            /// Making chages
            {
                //parsedReceivedData[3] = hashed id of layer
                //parsedReceivedData[4] = new text
                try
                {
                    // If the layer is not a TextLayer, the as cast yields null and the assignment
                    // throws. The empty catch swallows it, and the message stays unrecorded.
                    Layer l = getLayerByHashId(int.Parse(this.parsedReceivedData[3]));
                    if (l != null)
                    {
                        (l as TextLayer).Text = this.parsedReceivedData[4];
                        r.addProcessedData(_receivedData);
                    }
                }
                catch (Exception exp) 
                {
                    
                }
            }
        }
        #endregion

        #region Adds new layer into existing presentation

        /// <summary>
        /// Adds new layer into existing presentation
        /// Text, image, inkLayer
        /// needs confirmation
        /// </summary>
        private void addNewLayerIntoPresentation()
        {
            // Same synchronous re-entry on the window's thread before any field is read.
            if (!presentationWindow.Dispatcher.CheckAccess())
            {
                presentationWindow.Dispatcher.Invoke(
                    DispatcherPriority.Normal, new cht_addNewLayer(addNewLayerIntoPresentation));
                return; // End - wait till Invoke finish proccess
            }

            // Checking if received presentation id equals local presentation id...
            if (presentationWindow.Presentation.getPresentationId() != int.Parse(this.parsedReceivedData[3]))
                return; // End: PresentationId check failed
            
            // Field 2 picks the layer action and field 3 is the presentation id. Fields 4 and 5
            // are the slide and layer hash ids, and field 6 is text.
            switch (this.parsedReceivedData[2])
            {
                // Case 0 replaces the text of an existing layer addressed by field 5 and is
                // skipped when s is in "Presenter" mode. Parse errors and non-text layers are
                // swallowed by the catches.
                case "0":
                    // Text layer change
                    if (s != null && s.AppMode == "Presenter")
                        break;
                    
                    try {
                        PresenterCore.Layer currentTargetLayer = getLayerByHashId(int.Parse(this.parsedReceivedData[5]));
                        if (currentTargetLayer != null)
                        {
                            try {
                                (currentTargetLayer as PresenterCore.TextLayer).Text = this.parsedReceivedData[6];
                                r.addProcessedData(_receivedData);
                            } catch (Exception exp) { }
                        }
                    }
                    catch (Exception exp) 
                    {}
                    break;
                
                // Case 1 runs only when s is absent or its AppMode differs from the mode string
                // tested here, and it is also skipped in "Presenter" mode. It creates a text layer
                // on the slide from field 4 with the hash id from field 5. This case has no try,
                // so a parse error propagates.
                case "1":
                    /// Text layer creating /// Needs confirmation
                    if (s == null || s.AppMode != "Prednášajúci")
                    {
                        PresenterCore.Slide tSlide = getSlideByHashId(int.Parse(this.parsedReceivedData[4]));
                        
                        if (tSlide != null) {
                            if (s != null && s.AppMode == "Presenter")
                                break;
                                
                            PresenterCore.Layer newTextLayer = tSlide.AddTextLayerAndHashId("Text layer", int.Parse(this.parsedReceivedData[5])); 
                            if (newTextLayer != null)
                            {
                                // Refreshes the layer panel rows so the new layer shows; the id
                                // from field 5 is then set on the layer again.
                                layerPanel.RearrangeRows();
                                newTextLayer.setLayerId(int.Parse(this.parsedReceivedData[5]));
                                r.addProcessedData(_receivedData);
                            }
                        }
                    }
                    break;

                // Case 2 has no mode check. It creates a text layer carrying the text from field 6
                // and only then gives it the id from field 5.
                case "2":
                    /// Confirmed text layer creating - new layer
                    PresenterCore.Slide targetSlide;
                    PresenterCore.Layer newLayer;
                    targetSlide = getSlideByHashId(int.Parse(this.parsedReceivedData[4]));
                    
                    if (targetSlide != null)
                    {
                        newLayer = targetSlide.AddTextLayer("Text layer", this.parsedReceivedData[6]);
                        if (newLayer != null)
                        {
                            newLayer.setLayerId(int.Parse(this.parsedReceivedData[5]));
                            r.addProcessedData(_receivedData);
                        }
                    }
                    break;
                
                case "3":
                    // Need procces time
                    //Ink Layer
                    try
                    {
                        // Case 3 is skipped for the mode string tested here. The new ink layer
                        // gets the hash id from field 5 and the same strokeId that
                        // removeStrokeBasedOnStrokeId reads stroke ids with.
                        if (this.s != null && this.s.AppMode == "Prednášajúci")
                            break;
                        
                        PresenterCore.Slide slide = getSlideByHashId(Int32.Parse(parsedReceivedData[4]));
                        if (slide != null)
                        {
                            Layer l = slide.AddInkLayerAndHashId("Ink layer", Int32.Parse(parsedReceivedData[5]), this.strokeId);
                            layerPanel.RearrangeRows();
                            r.addProcessedData(_receivedData);
                        }
                    }
                    catch (Exception exp) { }
                break;
                }
        }
        #endregion

        #region new Presentation
        private void createNewPresentation()
        {
            // Runs directly on the window's thread and re-invokes itself synchronously from any
            // other thread. A missing or non-integer field 2 drops the message.
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int presentationId;
                if (tryGetReceivedInt(2, out presentationId))
                {
                    NewPresentation(presentationId);
                    r.addProcessedData(_receivedData);
                }
            }
            else
            {
                
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_newPresentation(createNewPresentation));
            }
        }
        #endregion

        #region removeSlide
        private void removeSlideWithId()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation != null)
                {
                    String tmpHashId = "";
                    // Concatenates every field from index 1 on into one number, so fields "12" and
                    // "34" give 1234. Text that is not an integer, or is too large for int, drops
                    // the message.
                    for (int i = 1; i < parsedReceivedData.Count; i++)
                    {
                        tmpHashId += parsedReceivedData[i];
                    }

                    int slideHashId;
                    if (!int.TryParse(tmpHashId, out slideHashId))
                    {
                        return;
                    }

                    for (int i = 0; i < presentationWindow.Presentation.Slides.Count; i++)
                    {
                        if (presentationWindow.Presentation.Slides[i].SlideHashId == slideHashId)
                        {
                            presentationWindow.Presentation.SelectedSlide = presentationWindow.Presentation.Slides[i];
                            // The panel entry is removed by the slide's hash before
                            // RemoveSlide(i), while index i still addresses that slide. The break
                            // stops after the first match because the list has just shrunk.
                            slidePanel.RemoveAtSlideHashId(presentationWindow.Presentation.Slides[i].SlideHashId);

                            presentationWindow.Presentation.RemoveSlide(i);
                            r.addProcessedData(_receivedData);
                            break;
                        }
                            
                    }
                }
            }
            else
            {
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new removeSlideFromOtherThread(removeSlideWithId));
            }
        }
        #endregion

        #region addNewSlide confirmation REQUESTED
        private void addNewSlideAndId()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation != null)
                {
                    String tmpHashId = "";
                    // Builds the slide hash id by concatenating fields the same way as
                    // removeSlideWithId.
                    for (int i = 1; i < parsedReceivedData.Count; i++)
                    {
                        tmpHashId += parsedReceivedData[i];
                    }

                    int slideHashId;
                    if (!int.TryParse(tmpHashId, out slideHashId))
                    {
                        return;
                    }

                    try
                    {
                        // The id is given to whichever slide and panel item are selected after
                        // AddSlide(true). Any exception is swallowed, and the message stays
                        // unrecorded.
                        presentationWindow.Presentation.AddSlide(true);
                        presentationWindow.Presentation.SelectedSlide.SlideHashId = slideHashId;
                        slidePanel.SelectedItem.setHashId(slideHashId);
                        r.addProcessedData(_receivedData);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new addNewSlideWithId(addNewSlideAndId));
            }
        }
        #endregion

        #region addNewSlidePresentation
        private void addNewSlideWithNewPresentation()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int slideHashId;
                // Field 3 must parse as an int before anything is cleared, so a bad id leaves the
                // presentation untouched.
                if (presentationWindow.Presentation != null && tryGetReceivedInt(3, out slideHashId))
                {
                    try
                    {
                        // Clears both the slides and the slide panel so they stay in step, then
                        // adds one slide carrying the received id.
                        presentationWindow.Presentation.Slides.Clear();
                        slidePanel.Clear();
                        presentationWindow.Presentation.AddSlide(true);
                        presentationWindow.Presentation.SelectedSlide.SlideHashId = slideHashId;
                        slidePanel.SelectedItem.setHashId(slideHashId);
                        r.addProcessedData(_receivedData);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new addNewSlideWithId(addNewSlideWithNewPresentation));
            }
        }
        #endregion

        #region addNewStroke
        /// <summary>
        /// Applies one received ink stroke. Fields: 2 layer hash id, 3 stylus tip code, 4 pen
        /// width, 5 colour text, 6 stroke hash id; the points come from receivedStrokePoints. Any missing or
        /// unparsable field, a width of zero or less, or no points drops the message without
        /// marking it processed.
        /// </summary>
        private void AddNewStroke()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int layerHashId, strokeWidth, strokeHashId;
                // A Count of 6 or less means field 6 is missing. The checks short-circuit from
                // left to right, so later fields are parsed only when the earlier ones pass.
                if (parsedReceivedData.Count <= 6
                    || !tryGetReceivedInt(2, out layerHashId)
                    || !tryGetReceivedInt(4, out strokeWidth)
                    || !tryGetReceivedInt(6, out strokeHashId)
                    || strokeWidth <= 0
                    || receivedStrokePoints == null || receivedStrokePoints.Count == 0)
                {
                    return;
                }

                object strokeColor;
                try
                {
                    // ConvertFromString throws FormatException on unreadable text, which drops the
                    // message. The type test below also drops any result that is not a Color.
                    strokeColor = System.Windows.Media.ColorConverter.ConvertFromString(parsedReceivedData[5]);
                }
                catch (FormatException)
                {
                    return;
                }
                if (!(strokeColor is System.Windows.Media.Color))
                {
                    return;
                }

                // Width and Height both get the received width, so the tip is as wide as it is
                // tall. A field 3 value of "2" gives a rectangle tip and anything else an ellipse.
                Stroke tmpStroke = new Stroke(getPointCollection(receivedStrokePoints));
                tmpStroke.DrawingAttributes.StylusTip = parseStylusTip(parsedReceivedData[3]);
                tmpStroke.DrawingAttributes.Width = strokeWidth;
                tmpStroke.DrawingAttributes.Height = strokeWidth;
                tmpStroke.DrawingAttributes.Color = (System.Windows.Media.Color)strokeColor;

                // as yields null for a missing layer or one that is not an InkLayer. In that case
                // the built stroke is discarded and the message is not recorded.
                InkLayer tmpInkLayer = getLayerByHashId(layerHashId) as InkLayer;
                
                if (tmpInkLayer != null)
                {
                    tmpInkLayer.LayerContent.Strokes.Add(tmpStroke);
                    // Tags the added stroke with its hash id under the layer's stroke id property,
                    // so a later removal message can find it by id.
                    tmpStroke.AddPropertyData(tmpInkLayer.StrokeIdProperty, strokeHashId);

                    // Temporarily selects the slide that owns the layer so its thumbnail is
                    // redrawn, then restores the previous selection.
                    Slide currentSlide = presentationWindow.Presentation.SelectedSlide;
                    
                    presentationWindow.Presentation.SelectedSlide = getSlideByLayerHashId(layerHashId); //slide pri ktorom bude prebiehat zmena
                    presentationWindow.Presentation.SelectedSlide.UpdateThumbnail();

                    presentationWindow.Presentation.SelectedSlide = currentSlide;
                    r.addProcessedData(_receivedData);
                }
            }
            else
            {
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new changeThread(AddNewStroke));
            }
        }
        #endregion

        #region Frequent methods
        private bool tryGetReceivedInt(int index, out int value)
        {
            // value is 0 on every failing path. The method returns false for a null list, an index
            // outside 0..Count-1, or text int.TryParse rejects; index 6 with 6 fields returns
            // false.
            value = 0;
            return parsedReceivedData != null
                && index >= 0 && index < parsedReceivedData.Count
                && int.TryParse(parsedReceivedData[index], out value);
        }

        private Slide getSlideByHashId(int hashId)
        {
            // Returns null without a window or presentation. Otherwise it returns the first slide
            // whose SlideHashId matches, scanning in slide order.
            if (presentationWindow != null) {
                if (presentationWindow.Presentation == null)
                {
                    return null;
                }
            }
            else {
                return null;
            }
            foreach (Slide slide in presentationWindow.Presentation.Slides)
            {
                if (slide.SlideHashId == hashId)
                    return slide;
            }
            return null;
        }

        private Layer getLayerByHashId(int layerHashId)
        {
            // Scans every slide's layers in order and returns the first layer whose id matches, so
            // layer ids are expected to be unique across the whole presentation.
            if (presentationWindow != null)
            {
                if (presentationWindow.Presentation == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            foreach (Slide slide in presentationWindow.Presentation.Slides)
            {
                foreach (Layer layer in slide.Layers)
                {
                    if (layer.getLayerId() == layerHashId)
                        return layer;
                }
            }
            return null;
        }

        private Slide getSlideByLayerHashId(int layerHashId)
        {
            // Performs the same scan as getLayerByHashId but returns the slide that owns the
            // matching layer.
            if (presentationWindow != null)
            {
                if (presentationWindow.Presentation == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            foreach (Slide slide in presentationWindow.Presentation.Slides)
            {
                foreach (Layer layer in slide.Layers)
                {
                    if (layer.getLayerId() == layerHashId)
                        return slide;
                }
            }
            return null;
        }

        private StylusPointCollection getPointCollection(List<Decimal[]> points)
        {
            // Uses the first two entries of each array as x and y, converted from decimal to
            // double, and ignores any further entries. An empty list gives an empty collection,
            // and an array with fewer than two entries throws.
            StylusPointCollection pointsCollection = new StylusPointCollection();
            foreach (Decimal[] p in points)
            {
                StylusPoint sp = new StylusPoint(Decimal.ToDouble(p[0]), Decimal.ToDouble(p[1]));
                pointsCollection.Add(sp);
            }
            return pointsCollection;
        }
        #endregion

        #region presentationWindow Mouse managment

        /// <summary>
        /// Triggers when mouse is loosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void presentationWindow_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
        #endregion

        #region Editing modes
        private InkCanvasEditingMode getEditingMode(string id)
        {
            // Maps "1" to "4" to Ink, EraseByPoint, EraseByStroke and Select. Any other id falls
            // back to Ink.
            switch (id)
            {
                case "1":
                    return InkCanvasEditingMode.Ink;
                        
                case "2":
                    return InkCanvasEditingMode.EraseByPoint;

                case "3":
                    return InkCanvasEditingMode.EraseByStroke;

                case "4":
                    return InkCanvasEditingMode.Select;

            }
            return InkCanvasEditingMode.Ink;
        }

        private String getStylusTip()
        {
            // Expects the selected layer to be an InkLayer. It encodes Ellipse as "1" and
            // Rectangle as "2", the same codes parseStylusTip reads, so a tip survives the round
            // trip.
            switch ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip)
            {
                case StylusTip.Ellipse:
                    return "1";

                case StylusTip.Rectangle:
                    return "2";
            }
            return "1";
        }

        private StylusTip parseStylusTip(String id)
        {
            // Unknown codes fall back to Ellipse, matching getStylusTip's default of "1".
            switch (id)
            {
                case "1":
                    return StylusTip.Ellipse;

                case "2":
                    return StylusTip.Rectangle;
            }
            return StylusTip.Ellipse;
        }
        #endregion

        #region mouseMove
        private void presentationWindow_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Chat window trigering
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_chat_Click(object sender, EventArgs e)
        {
            // Only shows a chat window that already exists and is not disposed; it never creates
            // one.
            if(chatWindow != null && !chatWindow.IsDisposed)
                chatWindow.Show();
        }


        private void btnCreatePoll_Click(object sender, EventArgs e)
        {
            
            // The assignment expression increments pollID first and passes the new value: 3
            // becomes 4 and PollCreate receives 4. ShowDialog blocks the form until the dialog
            // closes.
            this.myPollCreate = new PollCreate(this.s, this.pollID = this.pollID + 1);
            this.myPollCreate.ShowDialog();
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            //open poll window
            this.myPollAnswer = new PollAnswer(this.s);
            // Show is modeless. Each click creates a new answer window and replaces the stored
            // reference.
            this.myPollAnswer.Show();
        }

        private void cb_mode_Click(object sender, EventArgs e)
        {

        }

        private void cb_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Index 0 means presenter. Any other index, including -1 when nothing is selected,
            // sets presenter to false.
            if (cb_mode.SelectedIndex == 0)
            {
                presenter = true;
            }
            else
            {
                presenter = false;
            }
        }

        private void tsFile_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnResults_Click(object sender, EventArgs e)
        {
            // Opens the results window only when the static pollList holds at least one poll.
            if (Main.pollList.Count != 0)
            {
                PollResults myPoll = new PollResults();
                myPoll.Show();
            }
        }        
    }
}
