using PresenterCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using NetworkingCore;




namespace Designer
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a layer announced by another participant. Fields: 2 layer kind, 3 presentation id,
        /// 4 slide hash id, 5 layer hash id, 6 text for kind "2". Messages for another
        /// presentation, or with no presentation open, are ignored.
        /// </summary>
        private void addNewLayerIntoPresentation()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int presentationId;
                if (parsedReceivedData.Count > 2 && tryGetReceivedInt(3, out presentationId)
                    && presentationWindow.Presentation != null
                    && presentationWindow.Presentation.getPresentationId() == presentationId)
                {
                    int slideHashId, layerHashId;
                    if (!tryGetReceivedInt(4, out slideHashId) || !tryGetReceivedInt(5, out layerHashId))
                    {
                        return;
                    }
                    switch (parsedReceivedData[2])
                    {
                        case "1":  //pridava textovy layer do konkretneho slidu tak, ze najde slide podla hashId a do neho prida layer 
                            {
                                Slide tmpSlide = getSlideByHashId(slideHashId);
                                if (tmpSlide != null)
                                {
                                    Layer tmpLayer = tmpSlide.AddTextLayerAndHashId("Text layer", layerHashId);
                                    if (tmpLayer != null)
                                    {
                                        tmpLayer.setLayerId(layerHashId);
                                        // A message is recorded as processed only after it has
                                        // been applied; a slide hash id that matches no slide
                                        // leaves it unrecorded.
                                        r.addProcessedData(_receivedData);
                                    }
                                }
                            }
                            break;
                        
                        case "2":
                            {
                                // Kind "2" carries the layer text at index 6.
                                if (parsedReceivedData.Count <= 6)
                                {
                                    break;
                                }
                                Slide tmpSlide = getSlideByHashId(slideHashId);
                                if (tmpSlide != null)
                                {
                                    Layer tmpLayer = tmpSlide.AddTextLayer("Text layer", parsedReceivedData[6]);
                                    if (tmpLayer != null)
                                    {
                                        tmpLayer.setLayerId(layerHashId);
                                        r.addProcessedData(_receivedData);
                                    }
                                }
                            }
                            break;
                        
                        case "3":
                            {
                                try
                                {  //pridava Inkove layer do konkretneho slidu tak, ze najde slide podla hashId a do neho prida layer 
                                    Slide tmpSlide = getSlideByHashId(slideHashId);
                                    if (tmpSlide != null)
                                    {
                                        Layer tmpLayer = tmpSlide.AddInkLayerAndHashId("Ink layer", layerHashId, strokeId);
                                        r.addProcessedData(_receivedData);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // Invoke blocks until the handler has run on the UI thread, so the received fields
                // are read before the calling thread continues. The other handlers below follow
                // the same pattern.
                presentationWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new cht_addNewLayer(addNewLayerIntoPresentation));
            }
        }

        private void createNewPresentation()
        {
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

        private void removeSlideWithId()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation != null)
                {
                    String tmpHashId = "";
                    // The slide hash id is every field from index 1 on, joined with no separator,
                    // e.g. fields "12" and "34" give 1234. With no fields after index 0 the text
                    // is empty, TryParse fails and nothing is removed.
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
                            // The slide is selected and taken out of the panel before it is
                            // removed from the model. Only the first slide with this hash id is
                            // removed.
                            presentationWindow.Presentation.SelectedSlide = presentationWindow.Presentation.Slides[i];
                            slidePanel1.RemoveAtSlideHashId(presentationWindow.Presentation.Slides[i].SlideHashId);

                            presentationWindow.Presentation.Slides[i].Remove();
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

        private void addNewSlideAndId()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                if (presentationWindow.Presentation != null)
                {
                    String tmpHashId = "";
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
                        // The hash id goes to whichever slide is selected after AddSlide(true),
                        // and to the panel's selected item, so both have to point at the new slide
                        // at this moment.
                        presentationWindow.Presentation.AddSlide(true);
                        presentationWindow.Presentation.SelectedSlide.SlideHashId = slideHashId;
                        slidePanel1.SelectedItem.setHashId(slideHashId);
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
        private void addNewSlideWithNewPresentation()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int slideHashId;
                if (presentationWindow.Presentation != null && tryGetReceivedInt(3, out slideHashId))
                {
                    try
                    {
                        // Model and panel are both cleared before the single new slide is added,
                        // so they stay in step.
                        presentationWindow.Presentation.Slides.Clear();
                        slidePanel1.Clear();
                        presentationWindow.Presentation.AddSlide(true);
                        presentationWindow.Presentation.SelectedSlide.SlideHashId = slideHashId;
                        slidePanel1.SelectedItem.setHashId(slideHashId);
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

        /// <summary>
        /// Applies one received ink stroke. Fields: 2 layer hash id, 3 stylus tip code, 4 pen
        /// width, 5 colour text, 6 stroke hash id; the points come from decimalList. Any missing or
        /// unparsable field, a width of zero or less, or no points drops the message without
        /// marking it processed.
        /// </summary>
        private void AddNewStroke()
        {
            if (presentationWindow.Dispatcher.CheckAccess())
            {
                int layerHashId, strokeWidth, strokeHashId;
                if (parsedReceivedData.Count <= 6
                    || !tryGetReceivedInt(2, out layerHashId)
                    || !tryGetReceivedInt(4, out strokeWidth)
                    || !tryGetReceivedInt(6, out strokeHashId)
                    || strokeWidth <= 0
                    || decimalList == null || decimalList.Count == 0)
                {
                    return;
                }

                object strokeColor;
                try
                {
                    strokeColor = System.Windows.Media.ColorConverter.ConvertFromString(parsedReceivedData[5]);
                }
                catch (FormatException)
                {
                    return;
                }
                // ConvertFromString returns object, and only a Color can be assigned to
                // DrawingAttributes.Color below.
                if (!(strokeColor is System.Windows.Media.Color))
                {
                    return;
                }

                Stroke tmpStroke = new Stroke(getPointCollection(decimalList));
                tmpStroke.DrawingAttributes.StylusTip = setStylusTip(parsedReceivedData[3]);
                tmpStroke.DrawingAttributes.Width = strokeWidth;
                tmpStroke.DrawingAttributes.Height = strokeWidth;
                tmpStroke.DrawingAttributes.Color = (System.Windows.Media.Color)strokeColor;

                InkLayer tmpInkLayer = getLayerByHashId(layerHashId) as InkLayer;
                
                if (tmpInkLayer != null)
                {
                    tmpInkLayer.LayerContent.Strokes.Add(tmpStroke);
                    // The stroke hash id is stored on the stroke itself so later messages can find
                    // this stroke by id.
                    tmpStroke.AddPropertyData(tmpInkLayer.StrokeIdProperty, strokeHashId);

                    // UpdateThumbnail works on the selected slide, so the slide that owns the
                    // layer is selected just long enough to refresh its thumbnail, and the user's
                    // selection is then put back. The owning slide is found because the same
                    // search found the layer above.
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

        /// <summary>
        /// On any failure the value is 0 and false is returned; an index outside the received
        /// fields counts as a failure rather than throwing.
        /// </summary>
        private bool tryGetReceivedInt(int index, out int value)
        {
            value = 0;
            return parsedReceivedData != null
                && index >= 0 && index < parsedReceivedData.Count
                && int.TryParse(parsedReceivedData[index], out value);
        }

        /// <summary>
        /// funkcia vrati slide podla jeho hashId
        /// </summary>
        private Slide getSlideByHashId(int hashId)
        {
            if (presentationWindow == null || presentationWindow.Presentation == null)
            {
                return null;
            }
            foreach (Slide slide in presentationWindow.Presentation.Slides)
            {
                if (slide.SlideHashId == hashId)
                    return slide;
            }
            return null;
        }

        /// <summary>
        /// funkcia vrati layer podla hashId layeru
        /// </summary>
        private Layer getLayerByHashId(int layerHashId)
        {
            if (presentationWindow == null || presentationWindow.Presentation == null)
            {
                return null;
            }

            foreach (Slide slide in presentationWindow.Presentation.Slides)
            {
                foreach(Layer layer in slide.Layers) {
                    if(layer.getLayerId() == layerHashId)
                        return layer;
                }
            }
            return null;
        }

        /// <summary>
        /// funkcia vrati slide podla hashId layeru, ktory obsahuje
        /// </summary>
        private Slide getSlideByLayerHashId(int layerHashId)
        {
            if (presentationWindow == null || presentationWindow.Presentation == null)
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

        /// <summary>
        /// Each entry gives x at [0] and y at [1]; any further elements are ignored. Decimal is
        /// converted to double for StylusPoint.
        /// </summary>
        private StylusPointCollection getPointCollection(List<decimal[]> points)
        {
            StylusPointCollection result = new StylusPointCollection();
            foreach (decimal[] point in points)
            {
                System.Windows.Input.StylusPoint tmpPoint = new System.Windows.Input.StylusPoint((double)(point[0]), (double)(point[1]));
                result.Add(tmpPoint);
            }
            return result;
        }

        private void presentationWindow_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Maps received editing mode codes; an unknown code falls back to Ink.
        /// </summary>
        private System.Windows.Controls.InkCanvasEditingMode getEditingMode(String id)
        {
            switch (id)
            {
                case "1":
                    return System.Windows.Controls.InkCanvasEditingMode.Ink;
                case "2":
                    return System.Windows.Controls.InkCanvasEditingMode.EraseByPoint;
                case "3":
                    return System.Windows.Controls.InkCanvasEditingMode.EraseByStroke;
                case "4":
                    return System.Windows.Controls.InkCanvasEditingMode.Select;
                default:
                    return System.Windows.Controls.InkCanvasEditingMode.Ink;
            }
        }

        /// <summary>
        /// Inverse of setStylusTip: Ellipse is "1", Rectangle is "2", any other tip is sent as "1".
        /// The selected layer must be an InkLayer.
        /// </summary>
        private String getStylusTip()
        {
            switch ((presentationWindow.Presentation.SelectedSlide.SelectedLayer as InkLayer).StylusTip)
            {
                case StylusTip.Ellipse:
                    {
                        return "1";
                    }
                case StylusTip.Rectangle:
                    {
                        return "2";
                    }
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Unknown codes fall back to Ellipse, matching getStylusTip.
        /// </summary>
        private System.Windows.Ink.StylusTip setStylusTip(String id)
        {
            switch (id)
            {
                case "1":
                    return System.Windows.Ink.StylusTip.Ellipse;
                case "2":
                    return System.Windows.Ink.StylusTip.Rectangle;
                default:
                    return System.Windows.Ink.StylusTip.Ellipse;
            }
        }

        private void presentationWindow_MouseMove(object sender, MouseEventArgs e)
        {
           
        }

        private void btn_chat_Click(object sender, EventArgs e)
        {
            if (chatWindow != null && !chatWindow.IsDisposed)
            chatWindow.Show();
        }

        

        private void btnCreatePoll_Click(object sender, EventArgs e)
        {
            // pollID is incremented first and the new value is given to the dialog.
            myPollCreate = new Windows.PollCreate(s,pollID=pollID+1);
            myPollCreate.ShowDialog();
        }


        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            myPollAnswer = new Windows.PollAnswer(s);
            myPollAnswer.Show();
        }

        private void cb_mode_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 is presenter mode; every other entry turns it off.
        /// </summary>
        private void cb_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_mode.SelectedIndex == 0)
            {
                presenter = true;
            }
            else
            {
                presenter = false;
            }
        }

        private void tsFile_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripButton2_Click_2(object sender, EventArgs e)
        {
            if (pollList.Count != 0)
            {
                Windows.PollResults myPollingResults = new Windows.PollResults();
                myPollingResults.Show();
            }
        }

        /// <summary>
        /// Builds four sample polls. Type 0 answers use YN, type 1 answers use text, types 2 and 3
        /// use the option texts in Q with their correct flags.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Pridanie OTAZKY YN
            Poll tmp = new Poll();
            Answer tmpAns = new Answer();
            tmp.Name = "1st";
            tmp.ID = 0;
            tmp.Question = "Bavite sa?";
            tmp.type = 0;
            tmpAns.YN = true;
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.YN = false;
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.YN = false;
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            pollList.Add(tmp);
            //------------
            
            tmp = new Poll();
            tmp.Name = "2nd";
            tmp.ID = 1;
            tmp.Question = "Aky je vas pocit z tejto prednasky";
            tmp.type = 1;
            // This Answer is the one created at the end of the first poll, so it becomes the first
            // answer of this poll.
            tmpAns.text = "Ujde to";
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.text = "Nuda";
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.text = "Perfektne";
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();

            pollList.Add(tmp);
            //-----------
            
            tmp = new Poll();
            tmp.Name = "3rd";
            tmp.ID = 2;
            tmp.Question = "Co je to jazz";
            tmp.type = 2;
            tmp.Q =new string[3];
            tmp.correct=new bool[3];
            tmp.Q[0] = "Sport";
            tmp.correct[0] = false;
            tmp.Q[1] = "Auto";
            tmp.correct[1] = false;
            tmp.Q[2] = "Hudobny zaner";
            tmp.correct[2] = true;
            tmpAns.options = new bool[3];
            tmpAns.options[0] = true;
            tmpAns.options[1] = false;
            tmpAns.options[2] = false;
           
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.options = new bool[3];
            tmpAns.options[0] = false;
            tmpAns.options[1] = false;
            tmpAns.options[2] = true;
            
            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.options = new bool[3];
            tmpAns.options[0] = true;
            tmpAns.options[1] = false;
            tmpAns.options[2] = false; 
            tmp.answer.Add(tmpAns);

            tmpAns = new Answer();


            pollList.Add(tmp);
            //----------


            tmp = new Poll();
            tmp.Name = "4th";
            tmp.ID = 3;
            tmp.Question = "Ktore z uvedenych je osobnostny typ?";
            tmp.type = 3;
            tmp.Q = new string[4];
            tmp.correct = new bool[4];
            tmp.Q[0] = "Cholerik";
            tmp.correct[0] = true;
            tmp.Q[1] = "Flegmatik";
            tmp.correct[1] = true;
            tmp.Q[2] = "Bulimik";
            tmp.correct[2] = false;
            tmp.Q[3] = "Melancholik";
            tmp.correct[3] = true;
            tmpAns.options = new bool[4];
            tmpAns.options[0] = true;
            tmpAns.options[1] = false;
            tmpAns.options[2] = false;
            tmpAns.options[3] = true;

            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.options = new bool[4];
            tmpAns.options[0] = false;
            tmpAns.options[1] = false;
            tmpAns.options[2] = true;
            tmpAns.options[3] = true;

            tmp.answer.Add(tmpAns);
            tmpAns = new Answer();
            tmpAns.options = new bool[4];
            tmpAns.options[0] = true;
            tmpAns.options[1] = false;
            tmpAns.options[2] = false;
            tmpAns.options[3] = true;
            tmp.answer.Add(tmpAns);

            tmpAns = new Answer();


            pollList.Add(tmp);
            //----------
            pollID = 3;
        }

        private void bSavePolls_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// File layout: poll count, then per poll its ID, Name, type and Question, one per line;
        /// types 2 and 3 add the option count and then an option line and a True/False line for
        /// each option. Answers are not written. loadPolls reads the same order.
        /// </summary>
        private void savePolls()
        {
            if (PresenterCore.Presentation.PresentationPath == "") btnSaveAs.PerformClick();

            string pathToFile;
            string tmpSlideId = (presentationWindow.Presentation.SelectedSlide.SlideId + 1).ToString();

            
            // One file per slide, named by SlideId + 1, so the first slide is Slide_1.pll, in a
            // Polls folder next to the presentation. StreamWriter throws if that folder does not
            // exist.
            pathToFile = Path.GetDirectoryName(PresenterCore.Presentation.PresentationPath) + "\\Polls\\Slide_" + tmpSlideId + ".pll";
            TextWriter tw = new StreamWriter(pathToFile);
            tw.WriteLine(pollList.Count);
            foreach (Poll p in pollList)
            {
                tw.WriteLine(p.ID);
                tw.WriteLine(p.Name);
                tw.WriteLine(p.type);
                tw.WriteLine(p.Question);
                // The ID has already been written, so the file keeps the old ID while the
                // in-memory poll gets the next value from pollID.
                p.ID = pollID;
                pollID++;

                if (p.type == 2 || p.type == 3)
                {
                    tw.WriteLine(p.Q.Length);
                    for (int i = 0; i < p.Q.Length; i++)
                    {
                        tw.WriteLine(p.Q[i]);
                        tw.WriteLine(p.correct[i]);
                    }
                }
            }
            tw.Close();
            System.Windows.Forms.MessageBox.Show("Polls save to file: "+pathToFile);
        }

        private void bLoadPolls_Click(object sender, EventArgs e)
        {
            // Unlike the menu entry, this sends the loaded polls without first telling receivers
            // to delete their current ones.
            loadPolls();
            sendPolls();
        }
        private void loadPolls()
        {
            string pathToFile;
            string tmpSlideId = (presentationWindow.Presentation.SelectedSlide.SlideId + 1).ToString();
            if (PresenterCore.Presentation.PresentationPath == "")
            {
                btnSaveAs.PerformClick();
            }

            pathToFile = Path.GetDirectoryName(PresenterCore.Presentation.PresentationPath) + "\\Polls\\Slide_" + tmpSlideId + ".pll";

            // The list is cleared before reading, so a missing file leaves no polls. Only a
            // missing file is caught; a malformed line makes Parse throw to the caller.
            pollList.Clear();
            try
            {
                TextReader tr = new StreamReader(pathToFile);
                int count = int.Parse(tr.ReadLine());
                for (int i = 0; i < count; i++)
                {
                    Poll p = new Poll();
                    p.ID = int.Parse(tr.ReadLine());
                    // After loading, pollID holds the last poll's ID, so the next created poll
                    // continues from it.
                    pollID = p.ID;
                    p.Name = tr.ReadLine();
                    p.type = int.Parse(tr.ReadLine());
                    p.Question = tr.ReadLine();
                    if (p.type == 2 || p.type == 3)
                    {
                        int count2 = int.Parse(tr.ReadLine());
                        p.Q = new string[count2];
                        p.correct = new bool[count2];
                        for (int j = 0; j < count2; j++)
                        {
                            p.Q[j] = tr.ReadLine();
                            p.correct[j] = bool.Parse(tr.ReadLine());
                        }

                    }
                    pollList.Add(p);
                }
                tr.Close();
                System.Windows.Forms.MessageBox.Show("File "+pathToFile+" loaded");
                
            }
            catch (FileNotFoundException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            sendPolls();
        }

        /// <summary>
        /// Sends one message per poll: P|ID|Name|Question|type|, for types 2 and 3 followed by the
        /// option count and option|correct pairs, ending with "end". Question comes before type
        /// here, unlike the file order.
        /// </summary>
        private void sendPolls()
        {
            string poll;
            string delimeter="|";
            foreach (Poll p in pollList)
            {
                poll = "P|"; //header
                poll += p.ID + delimeter;
                poll += p.Name + delimeter;
                poll += p.Question + delimeter;
                poll += p.type + delimeter;
                if (p.type == 2 || p.type == 3)
                {
                    poll += p.Q.Length + delimeter;
                    for (int i = 0; i < p.Q.Length; i++)
                    {
                        poll += p.Q[i] + delimeter; poll += p.correct[i] + delimeter;
                    }

                }
                poll += "end";
                s.send(poll);
            }
        }

        private void savePollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(presentationWindow.Presentation.Slides.Count!=0) savePolls();
            else System.Windows.Forms.MessageBox.Show("No created slides");
            
        }

        private void loadPollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.Slides.Count != 0)
            {
                pollList.Clear();
                // Receivers are told to drop their polls before the loaded ones are sent, so polls
                // from another slide do not remain.
                s.send("D|DeleteAllPolls");
                loadPolls(); sendPolls();
            }
            else System.Windows.Forms.MessageBox.Show("No created slides");
        }

        private void bPosl_Click(object sender, EventArgs e)
        {
           System.Windows.Forms.MessageBox.Show((presentationWindow.Presentation.SelectedSlide.SlideId+1).ToString());
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
           
        }

        private void deletePollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pollList.Clear();
            s.send("D|DeleteAllPolls");
            System.Windows.Forms.MessageBox.Show("All questions from current poll deleted");
        }

        private void bSlides_Click(object sender, EventArgs e)
        {
          
            createSlides();
            insertSlide();
            insertSlide();
            insertSlide();
            insertSlide();
            
        }

        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {
            
        }

        private void createPollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pollList.Count != 0)
            {
                System.Windows.Forms.DialogResult dialogResult =System.Windows.Forms.MessageBox.Show("Do you want to add questions to currently created poll", "Creating questions", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.MessageBox.Show("Created questions will be added to current poll");
                   
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.No)
                {
                    System.Windows.Forms.MessageBox.Show("All previous questions from poll are deleted");
                    pollList.Clear();
                }
            }
            //cyklus pre pridavanie opytany
            while (true)
            {
                myPollCreate = new Windows.PollCreate(s, pollID = pollID + 1);
                myPollCreate.ShowDialog();
                if (!createMore) break;
                else createMore = false;
            }
        }

        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            try
            {
                // PollView gets the zero-based SlideId, while the poll files are named with
                // SlideId + 1.
                Windows.PollView w = new Windows.PollView(presentationWindow.Presentation.SelectedSlide.SlideId);
                w.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void toolStripButton1_Click_3(object sender, EventArgs e)
        {
            PresenterCore.Presentation.DeleteSlide(PresenterCore.Presentation.PresentationPath, presentationWindow.Presentation.SelectedSlide.SlideId);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
