using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using PresenterCore;
using NetworkingCore;
using System.Windows.Documents;
using PresenterCore.Tools.Ink;
using System.Globalization;
using System.Text;
using System.Diagnostics;
using MessageBox = System.Windows.Forms.MessageBox;
using Application = System.Windows.Forms.Application;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;

namespace Designer
{
    public partial class Main : Form
    { 
        //events
        private void btnAddMin_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new System.TimeSpan(0, 1, 0);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }

        private void btnRemHours_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Media)
            {
                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position += new System.TimeSpan(-1, 0, 0);
                lblStartPosition.Text = (presentationWindow.Presentation.SelectedSlide.SelectedLayer as MediaLayer).Position.ToString().Substring(0, 8);
            }
        }

        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Image)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = SupportedFiles.ImagesFilter;
                ofd.Title = "Select image file";
                ofd.AutoUpgradeEnabled = true;

                DialogResult dr = ofd.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(ofd.FileName);
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as ImageLayer).Source = new BitmapImage(new Uri(fi.FullName));
                }
            }
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerType == LayerType.Ink)
            {
                if ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).LayerContent.GetSelectedStrokes().Count > 0)
                {
                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).LayerContent.Strokes.Remove((presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).LayerContent.GetSelectedStrokes());
                }
            }
        }

        private void btnPrevSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.PreviousSlide();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Save presentation as";
            sfd.Filter = PresenterCore.SupportedFiles.ExportFilter;
            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK)
            { 
                FileInfo fi = new FileInfo(sfd.FileName);
                
                if (Path.GetExtension(sfd.FileName) == ".xps")
                {
                    presentationWindow.Presentation.SaveAsXps(new Uri(sfd.FileName));
                }
                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                {
                    presentationWindow.Presentation.SaveAsPdf(new Uri(sfd.FileName));
                }
                else if (Path.GetExtension(sfd.FileName) == ".tpr")
                {
                    presentationWindow.Presentation.SaveAsTpr(sfd.FileName);
                }
                else if (Path.GetExtension(sfd.FileName) == ".pptx")
                {
                    presentationWindow.Presentation.SaveAsPptx(sfd.FileName);
                }
                Presentation.PresentationPath = sfd.FileName;
                Directory.CreateDirectory(Path.GetDirectoryName(Presentation.PresentationPath) + "\\Polls");
            }
        }

        private void btnNextSlide_Click(object sender, EventArgs e)
        {
            presentationWindow.Presentation.NextSlide();
        }

        private void btnRemoveLayer_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveSlide_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation != null && presentationWindow.Presentation.Slides.Count == 1) return;
            DialogResult result;
            result = MessageBox.Show("Are you sure you want to remove selected slide?", "Removing layer", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                string strSlideHashId = presentationWindow.Presentation.SelectedSlide.SlideHashId.ToString();
                presentationWindow.Presentation.removeSlideBasedOnHashId(presentationWindow.Presentation.SelectedSlide.SlideHashId);
                slidePanel1.Remove();

                if (s != null && s.AppMode == "Presenter")
                {
                    s.ResendAllowed = false;
                    s.send("6|" + strSlideHashId);
                    s.ResendAllowed = true;
                }

            }
        }
        private void toolStripLabel28_Click(object sender, EventArgs e)
        {

        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (Presentation.PresentationPath == "") btnSave.PerformClick();

            Process app = new Process();
            app.StartInfo.FileName = Path.Combine(new string[] { Application.StartupPath, @"presenter.exe" }); // cesta k exe spustitelnemu presenter.exe
            app.StartInfo.Arguments = Presentation.PresentationPath;
            try
            {
                app.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Presentation preview error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //okno pre nastavenie networking
        private void btn_networkSettings_Click(object sender, EventArgs e)
        {
            if (netSettingsWindow.IsDisposed != true)
            {
                netSettingsWindow.Show();
                netSettingsWindow.Activate();
            }
            else
            {
                netSettingsWindow = new NetworkingCore.NetworkSettings();
                netSettingsWindow.Show();
            }
        }

        private void rbt_presenter_CheckedChanged(object sender, EventArgs e)
        {

     
            if (cb_mode.Text == "Presenter")

            {
                this.sender = true;
                receiver = false;
            }
            else {

                this.sender = false;
                receiver = true;
             }
            
            
            
        }

        //event na stlacenie buttonu start a pustenie všetkého ostatného
        private void btn_start_Click(object sender, EventArgs e)
        {
            logger = new Logger(NetworkingCore.Properties.Settings.Default.logPath);

            if (cb_mode.Text == "Listener") //mozem ked som listener
            {

                r = new Receiver(NetworkingCore.Properties.Settings.Default.multicastIP_receiver, NetworkingCore.Properties.Settings.Default.port_reciever, logger, cb_mode.Text); //prijimacka
                s = new Sender(NetworkingCore.Properties.Settings.Default.responseIP, NetworkingCore.Properties.Settings.Default.responsePort, logger, cb_mode.Text);            //vysielacka

                isReceiving = true;
                //vlakno pre sprostredkovanie poctu prijatych tickov
                receiverThread = new Thread(() => updateReceivedData());
                receiverThread.Start();
                bPollManagement.Enabled = false;
                btnAnswer.Enabled = true;
                btnResults.Enabled = false;
                btnView.Enabled = false;

            }

            else if (cb_mode.Text == "Presenter") // a mozem ked som vysielac
            { 
                s = new Sender(NetworkingCore.Properties.Settings.Default.multicastIP_sender, NetworkingCore.Properties.Settings.Default.port_sender, logger, cb_mode.Text); //vysielacka
                r = new Receiver(NetworkingCore.Properties.Settings.Default.responseIP, NetworkingCore.Properties.Settings.Default.responsePort, logger, cb_mode.Text); //prijimacka
                rand = new Random();
               
                isReceiving = true;
                //vlakno pre sprostredkovanie poctu prijatych tickov
                receiverThread = new Thread(() => updateReceivedData());
                receiverThread.Start();
                bPollManagement.Enabled = true;
                btnAnswer.Enabled = false;
                btnResults.Enabled = true;
                btnView.Enabled = true;

            }

            btn_stop.Enabled = true;
            btn_start.Enabled = false;
            cb_mode.Enabled = false;        
            //ak existuje okno chatu tak ho znicim
            if (chatWindow != null && chatWindow.IsDisposed != true)
            {
                chatWindow.Dispose();
                chatWindow = null;
            }
            //otvorim chat okno podla toho ci som vysielac alebo prijimac
            if (cb_mode.Text == "Presenter")
            {
                chatWindow = new Chat(s, true);
            }
            else
            {
                chatWindow = new Chat(s, false);
            }
        } 

        private void btn_stop_Click(object sender, EventArgs e)
        {
            try
            {
                logger.closeFile(); //zatvorenie logovacieho suboru
                logger = null;
            }
            catch (Exception)
            {
            }

            //ak prijimam resetnem premenne, zrusim rky, zavriem sockety a ukoncim vlakno
            if (r != null)
            {
                isReceiving = false;
                r.closeConnection();
                receiverThread.Join();                          //vlakno cakne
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
            btnAnswer.Enabled = false;
            btnResults.Enabled = false;
            btnView.Enabled = false;
            //ak chat okno existuje tak ho znicim
            if (chatWindow != null && chatWindow.IsDisposed != true)
            {
                chatWindow.Dispose();
                chatWindow = null;
            }
        }
        
        //vlakno pre sprostredkovanie poctu prijatych tickov
        private void updateReceivedData()
        {
            try
            {
                while (isReceiving)
                {
                    //ak sa pripojim tak budem prijimat datagramy eventcias
                    if (r.isConnected())
                    {
                        _receivedData = r.receiveData();
                        string s = null;
                       
                        if (_receivedData != null && (s = Encoding.ASCII.GetString(_receivedData)) != null)
                        {
                          try
                          {
                            parsedReceivedData.Clear();
                            parsedReceivedData = r.getDataInfo(s); 
                            decimalList.Clear();

                            // nove info o prezentacii pri pripojeni noveho uzlu
                            if (parsedReceivedData[0] == "0")
                            {
                                if (parsedReceivedData[1] == "0")
                                {
                                    createNewPresentation(); //vytvorim novu prezentaciu
                                    addNewSlideWithNewPresentation();
                                    r.addProcessedData(_receivedData);
                                }
                            }

                            // vlozenie strokov
                            else if (parsedReceivedData[0] == "1")
                            {
                                try
                                {
                                    if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[1]))
                                    {
                                        for (int i = 7; i < parsedReceivedData.Count - 1; i += 2)
                                        {
                                            decimal[] decimalPoints = new decimal[2];
                                            try
                                            {

                                                decimalPoints[0] = Convert.ToDecimal(parsedReceivedData[i], CultureInfo.InvariantCulture.NumberFormat); ;

                                                decimalPoints[1] = Convert.ToDecimal(parsedReceivedData[i + 1], CultureInfo.InvariantCulture.NumberFormat); ;

                                                decimalList.Add(decimalPoints);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        if (decimalList.Count > 0)
                                        {
                                            AddNewStroke();
                                            r.addProcessedData(_receivedData);
                                        }

                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            //odstranenie strokov
                            else if (parsedReceivedData[0] == "2")
                            {
                                removeStrokeBasedOnStrokeId();

                            }
                            //zmena textu
                            else if (parsedReceivedData[0] == "3")
                            {
                                textLayer();

                            }
                            //prelozenie layeruna 2 roznych slideoch
                            else if (parsedReceivedData[0] == "4")
                            {
                                transformLayer();

                            }
                            //pridanie slidu na 2 roznych slideoch
                            else if (parsedReceivedData[0] == "5")
                            {
                                addNewSlideAndId();

                            }
                            else if (parsedReceivedData[0] == "6")
                            {
                                removeSlideWithId();
                            }
                            else if (parsedReceivedData[0] == "7")
                            {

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

                            else if (parsedReceivedData[0] == "8") //zmena vlastnosti layeru
                            {
                                layerProperties();
                            }

                            else if (parsedReceivedData[0] == "C") //chat message
                            {
                                if (chatWindow != null && chatWindow.IsDisposed != true) chatWindow.updateText(parsedReceivedData[1]);
                            }

                            else if (parsedReceivedData[0] == "P") //creating new poll
                            {
                                int receivedPollId = Int32.Parse(parsedReceivedData[1]);
                                addSentPoll(parsedReceivedData);
                            }

                            else if (parsedReceivedData[0] == "A")
                            {
                                addSentAnswer(parsedReceivedData);
                            }

                            else if (parsedReceivedData[0] == "D")
                            {
                                pollList.Clear();
                            } 
                          }
                          catch (FormatException)
                          {
                          }
                          catch (OverflowException)
                          {
                          }
                          catch (ArgumentOutOfRangeException)
                          {
                          }

                        }
                    }
                }
            }
            finally
            {
                isReceiving = false;
            }
        }

        public void addSentAnswer(List<string> parsed)
        {
            Poll poll = new Poll();
            Answer answer = new Answer();
            answer.ID = (String)parsed[1];
            int pID = Int32.Parse(parsed[2]);
            foreach (Poll p in pollList)
            {
                if (p.ID == pID)
                {
                    poll = p;
                }
            }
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
            int type = Int32.Parse(parsed[3]);
            if (type == 0)
            {
                answer.YN = Boolean.Parse(parsed[4]);
            }
            else if (type == 1)
            {
                answer.text = parsed[4];
            }
            else if (type == 2 || type == 3)
            {
                if (poll.Q == null || parsed.Count < 4 + poll.Q.Length) return;
                int qt = poll.Q.Length;
                answer.options = new bool[qt];
                for (int i = 0; i < qt; i++)
                {
                    answer.options[i] = Boolean.Parse(parsed[4 + i]);
                }
            }
            poll.answer.Add(answer);
        }

        public void addSentPoll(List<string> parsed)
        {
            Poll poll = new Poll();
            poll.ID = Int32.Parse(parsed[1]);
            poll.Name = parsed[2];
            poll.Question = parsed[3];
            poll.type = Int32.Parse(parsed[4]);
            if (poll.type == 2 || poll.type == 3)
            {
                int q = Int32.Parse(parsed[5]);
                if (q < 0 || q > (parsed.Count - 6) / 2) return;
                poll.type = Int32.Parse(parsed[4]);
                poll.Q = new string[q];
                poll.correct = new bool[q];
                for (int i = 0; i < q; i++)
                {
                    poll.Q[i] = parsed[6 + 2 * i];
                    bool b = true;
                    if ((string)parsed[7 + 2 * i] == "true") b = true;
                    else if ((string)parsed[7 + 2 * i] == "false") b = false;
                    poll.correct[i] = b;
                }
            }
            pollList.Add(poll);
            pollID++; 
        }

        // zmena vlastnosti layeru (nazov, transparency, bringforward, duvisibility, visibility)
        private void layerProperties()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[2]))
                {
                    Slide slide = getSlideByHashId(Int32.Parse(parsedReceivedData[3]));
                    Layer layer = getLayerByHashId(Int32.Parse(parsedReceivedData[4]));
                    if (slide != null && layer != null)
                    {
                        presentationWindow.Presentation.SelectedSlide = slide;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer = layer;
                        switch (parsedReceivedData[1])
                        {
                            case "0":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.LayerName = parsedReceivedData[5];
                                layerPanel1.UpdateName();
                                r.addProcessedData(_receivedData);
                                break;
                            case "1":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                r.addProcessedData(_receivedData);
                                break;
                            case "2":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();

                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Transparency = Double.Parse(parsedReceivedData[5]);
                                layerPanel1.UpdateTransparency();
                                r.addProcessedData(_receivedData);
                                break;
                            case "3":
                                layerPanel1.BringRowToFrontPosluchac(Int32.Parse(parsedReceivedData[5]));
                                r.addProcessedData(_receivedData);
                                break;
                            case "4":
                                layerPanel1.SendRowToBackPosluchac(Int32.Parse(parsedReceivedData[5]));
                                r.addProcessedData(_receivedData);
                                break;
                            case "5":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisibleInDualView;
                                r.addProcessedData(_receivedData);
                                break;
                            case "6":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible = !presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsVisible;
                                r.addProcessedData(_receivedData);
                                break;
                            default:
                                break;

                        }
                    }
                }
            }
            else presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_layerProperties(layerProperties));
        }

        private void textLayer()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[2]))
                {
                    Slide slide = getSlideByHashId(Int32.Parse(parsedReceivedData[3]));
                    Layer layer = getLayerByHashId(Int32.Parse(parsedReceivedData[4]));
                    if (slide != null && layer != null)
                    {
                        presentationWindow.Presentation.SelectedSlide = slide;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer = layer;
                        switch (parsedReceivedData[1])
                        {

                            case "1":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignLeft();
                                r.addProcessedData(_receivedData);
                                break;
                            case "2":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignCenter();
                                r.addProcessedData(_receivedData);
                                break;
                            case "3":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignRight();
                                r.addProcessedData(_receivedData);
                                break;
                            case "4":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).AlignJustify();
                                r.addProcessedData(_receivedData);
                                break;
                            case "5":
                                cmbFont.SelectedFont = parsedReceivedData[5];
                                r.addProcessedData(_receivedData);
                                break;
                            case "6":
                                cmbSize.SelectedSize = Double.Parse(parsedReceivedData[5]);
                                r.addProcessedData(_receivedData);
                                break;
                            case "7":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontColor = (Color)ColorConverter.ConvertFromString(parsedReceivedData[5]);
                                r.addProcessedData(_receivedData);
                                break;
                            case "8":
                                cmbSize.SelectedSize = cmbSize.SelectedSize - 2;
                                r.addProcessedData(_receivedData);
                                break;
                            case "9":
                                cmbSize.SelectedSize = cmbSize.SelectedSize + 2;
                                r.addProcessedData(_receivedData);
                                break;
                            case "10":
                                if (Int32.Parse(parsedReceivedData[5]) == 1)
                                {
                                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = FontWeights.Bold;
                                }
                                else
                                {
                                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontWeight = FontWeights.Normal;
                                }
                                r.addProcessedData(_receivedData);
                                break;
                            case "11":
                                if (Int32.Parse(parsedReceivedData[5]) == 1)
                                {
                                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Italic;
                                }
                                else
                                {
                                    (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).FontStyle = FontStyles.Normal;
                                }
                                r.addProcessedData(_receivedData);
                                break;
                            case "12":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleUnderline();
                                r.addProcessedData(_receivedData);
                                break;
                            case "13":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleBullets();
                                r.addProcessedData(_receivedData);
                                break;
                            case "14":
                                (presentationWindow.Presentation.SelectedSlide.SelectedLayer as TextLayer).ToggleNumbering();
                                r.addProcessedData(_receivedData);
                                break;
                            default:
                                break;

                        }
                    }
                }
            }
            else presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_textLayer(textLayer));
        }

        private void transformLayer()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[2]))
                {
                    Slide slide = getSlideByHashId(Int32.Parse(parsedReceivedData[3]));
                    Layer layer = getLayerByHashId(Int32.Parse(parsedReceivedData[4]));
                    if (slide != null && layer != null)
                    {
                        presentationWindow.Presentation.SelectedSlide = slide;
                        presentationWindow.Presentation.SelectedSlide.SelectedLayer = layer;
                        switch (parsedReceivedData[1])
                        {
                            case "1":
                                Point layerTransform1 = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(-10, 0);
                                r.addProcessedData(_receivedData);
                                break;
                            case "2":
                                Point layerTransform2 = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(10, 0);
                                r.addProcessedData(_receivedData);
                                break;
                            case "3":
                                Point layerTransform3 = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, -10);
                                r.addProcessedData(_receivedData);
                                break;
                            case "4":
                                Point layerTransform4 = presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translation;
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Translate(0, 10);
                                r.addProcessedData(_receivedData);
                                break;
                            case "5":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation += 10;
                                r.addProcessedData(_receivedData);
                                break;
                            case "6":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation += -10;
                                r.addProcessedData(_receivedData);
                                break;
                            case "7":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 90;
                                r.addProcessedData(_receivedData);
                                break;
                            case "8":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 180;
                                r.addProcessedData(_receivedData);
                                break;
                            case "9":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 270;
                                r.addProcessedData(_receivedData);
                                break;
                            case "10":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Rotation = 0;
                                r.addProcessedData(_receivedData);
                                break;
                            case "11":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new Point(1.1, 1.1));
                                r.addProcessedData(_receivedData);
                                break;
                            case "12":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.Scale(new Point(0.9, 0.9));
                                r.addProcessedData(_receivedData);
                                break;
                            case "13":
                                if (0 == parsedReceivedData[5].CompareTo("True"))
                                {
                                    presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = true;
                                }
                                else presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsPositionLocked = false;
                                r.addProcessedData(_receivedData);
                                break;
                            case "14":
                                if (0 == parsedReceivedData[5].CompareTo("True"))
                                {
                                    presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = true;
                                }
                                else presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsResizeLocked = false;
                                r.addProcessedData(_receivedData);
                                break;
                            case "15":
                                if (0 == parsedReceivedData[5].CompareTo("True"))
                                {
                                    presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = true;
                                }
                                else presentationWindow.Presentation.SelectedSlide.SelectedLayer.IsRotationLocked = false;
                                r.addProcessedData(_receivedData);
                                break;
                            case "16":
                                presentationWindow.Presentation.SelectedSlide.SelectedLayer.ResetTransformation();
                                r.addProcessedData(_receivedData);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            else presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_transformLayer(transformLayer));
        }

        private void removeStrokeBasedOnStrokeId()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[1]))
                {
                    InkLayer inkLayer = (InkLayer)getLayerByHashId(Int32.Parse(parsedReceivedData[2]));
                    int strokeIdToRemove = Int32.Parse(parsedReceivedData[3]);
                    if (inkLayer != null)
                    {
                        foreach (Stroke s in inkLayer.LayerContent.Strokes)
                        {
                            if (strokeIdToRemove == (int)(s.GetPropertyData(strokeId)))
                            {
                                inkLayer.LayerContent.Strokes.Remove(s);
                                Slide origin = presentationWindow.Presentation.SelectedSlide;
                                presentationWindow.Presentation.SelectedSlide = getSlideByLayerHashId(Int32.Parse(parsedReceivedData[2]));
                                presentationWindow.Presentation.SelectedSlide.UpdateThumbnail();
                                presentationWindow.Presentation.SelectedSlide = origin;
                                removeStrokeBasedOnStrokeId();
                                break;
                            }
                        }
                        r.addProcessedData(_receivedData);
                    }
                }
            }
            else
            {
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new ch_removeStroke(removeStrokeBasedOnStrokeId));
            }
        }

        private void deleteLayer()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[2]))
                {
                    // ak existuje row v layoute, vymaz
                    if (layerPanel1.RemoveByHashId(parsedReceivedData[3]) == 0)
                    {
                        foreach (Slide s in presentationWindow.Presentation.Slides)
                        {
                            foreach (Layer l in s.Layers)
                            {
                                if (l.getLayerId() == Int32.Parse(parsedReceivedData[3]))
                                {
                                    s.Layers.Remove(l);
                                    r.addProcessedData(_receivedData);
                                    break;
                                }

                            }
                        }
                    }


                }
            }
            else presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new ch_deleteLayer(deleteLayer));
        }

        private void changeTextOfLayer()
        {
            if (presentationWindow.Presentation.getPresentationId() == Int32.Parse(parsedReceivedData[2]))
            {
                try
                {
                    Layer layer = getLayerByHashId(Int32.Parse(parsedReceivedData[3]));
                    if (layer != null)
                    {
                        (layer as TextLayer).Text = parsedReceivedData[4];
                        r.addProcessedData(_receivedData);
                    }
                }
                catch (Exception)
                {

                }
            }
        }


    }
}
