/*
 * Handles the designer's poll commands and a few slide commands. Polls are kept in pollList, and
 * pollID holds the last poll ID handed out. Sample data, file loading and the creation dialog all
 * fill that list. savePolls writes the list to a per-slide text file in a Polls folder beside the
 * presentation, loadPolls and readPoll read it back, and sendPolls turns each poll into a
 * pipe-separated message with pollMessage and passes it to s.send. The slide moves copy the
 * selected slide to its new place, then remove the original from the presentation and the slide
 * panel.
 */
using PresenterCore;
using System;
using System.Windows.Forms;
using Designer.Windows;
using NetworkingCore;
using System.IO;

namespace Designer
{
    public partial class Main : Form
    {
        private void btnSamplePolls_Click(object sender, EventArgs e)
        {
            // Adds four sample polls, one of each type 0 to 3, to pollList without clearing it.
            // Type 0 answers carry YN, type 1 answers carry text, and types 2 and 3 carry an
            // options flag array that matches Options.
            Poll poll1 = new Poll();
            Answer ans1=new Answer();
            poll1.Name = "1st";
            poll1.ID = 0;
            poll1.Question = "Bavite sa?";
            poll1.type = 0;
            ans1.YN = true;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.YN = false;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.YN = false;
            poll1.answer.Add(ans1);
            // This Answer is not added here; it becomes the first answer of the next poll, whose
            // text is set below. The same pattern links every poll to the one that follows it.
            ans1 = new Answer();

            
            pollList.Add(poll1);

            poll1 = new Poll();
            poll1.Name = "2nd";
            poll1.ID = 1;
            poll1.Question = "Aky je vas pocit z tejto prednasky";
            poll1.type = 1;
            ans1.text="Ujde to";
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.text = "Nuda";
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.text = "Perfektne";
            poll1.answer.Add(ans1);
            ans1 = new Answer();

            
            pollList.Add(poll1);


            poll1 = new Poll();
            poll1.Name = "3rd";
            poll1.ID = 2;
            poll1.Question = "Co je to jazz";
            poll1.type = 2;
            // Options and correct are parallel arrays. Option j has text Options[j] and flag correct[j], so
            // both need the same length.
            poll1.Options = new string[3];
            poll1.correct = new bool[3];
            poll1.Options[0] = "Sport";
            poll1.correct[0] = false;
            poll1.Options[1] = "Auto";
            poll1.correct[1] = false;
            poll1.Options[2] = "Hudobny zaner";
            poll1.correct[2] = true;

            // Each answer's options array has the poll's option count, and flag j marks option j
            // as chosen.
            ans1.options = new bool[3];
            ans1.options[0] = true;
            ans1.options[1] = false;
            ans1.options[2] = false;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.options = new bool[3];
            ans1.options[0] = false;
            ans1.options[1] = false;
            ans1.options[2] = true;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.options = new bool[3];
            ans1.options[0] = true;
            ans1.options[1] = false;
            ans1.options[2] = false;
            poll1.answer.Add(ans1);
            ans1 = new Answer();

            pollList.Add(poll1);

            poll1 = new Poll();
            poll1.Name = "4th";
            poll1.ID = 3;
            poll1.Question = "Ktore z uvedenych je osobnostny typ?";
            poll1.type = 3;
            poll1.Options = new string[4];
            poll1.correct = new bool[4];
            poll1.Options[0] = "Cholerik";
            poll1.correct[0] = true;
            poll1.Options[1] = "Flegmatik";
            poll1.correct[1] = true;
            poll1.Options[2] = "Bulimik";
            poll1.correct[2] = false;
            poll1.Options[3] = "Melancholik";
            poll1.correct[3] = true;

            ans1.options = new bool[4];
            ans1.options[0] = true;
            ans1.options[1] = false;
            ans1.options[2] = false;
            ans1.options[3] = true;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.options = new bool[4];
            ans1.options[0] = false;
            ans1.options[1] = false;
            ans1.options[2] = true;
            ans1.options[3] = true;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            ans1.options = new bool[4];
            ans1.options[0] = true;
            ans1.options[1] = false;
            ans1.options[2] = false;
            ans1.options[3] = true;
            poll1.answer.Add(ans1);
            ans1 = new Answer();
            
            
            pollList.Add(poll1);

            // Matches the highest sample ID, so a poll later created through the dialog gets ID 4.
            pollID = 3;
        }
        private void bSavePolls_Click(object sender, EventArgs e)
        {
        }

        //pri ulozeni bude dalsi poll nadvhazovat na ID
        private void savePolls()
        {

            if (Presentation.PresentationPath == "") btnSaveAs.PerformClick();

            // SlideId is zero-based, so the file number is one higher: SlideId 2 is saved as
            // Slide_3.pll.
            String slide = (presentationWindow.Presentation.SelectedSlide.SlideId + 1).ToString();
            string path = Path.GetDirectoryName(Presentation.PresentationPath) + "\\Polls\\Slide_" + slide + ".pll";
            // Save As makes the Polls folder, but a presentation opened from a file has none yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            TextWriter writer = new StreamWriter(path);
            // The first line is the poll count, and loadPolls reads exactly that many polls after
            // it. Answers are not written, so only the poll definitions persist.
            writer.WriteLine(pollList.Count);
            foreach (Poll p in pollList)
            {
                // The ID written is the poll's current ID. The renumbering just below changes only
                // the in-memory poll, after its line is already in the file.
                writer.WriteLine(p.ID);
                writer.WriteLine(p.Name);
                writer.WriteLine(p.type);
                writer.WriteLine(p.Question);
                // Renumbers polls in memory from the running pollID counter, so IDs keep rising
                // across saves instead of restarting.
                p.ID = pollID;
                pollID++;
                // Only types 2 and 3 have an options block, and readPoll checks the same two
                // types, so the writer and reader must agree on this test.
                if (p.type == 2 || p.type == 3)
                {
                    writer.WriteLine(p.Options.Length);
                    for (int j = 0; j < p.Options.Length; j++)
                    {
                        writer.WriteLine(p.Options[j]);
                        writer.WriteLine(p.correct[j]);
                    }
                }

            }
            // The writer is closed only on this path; an exception in the loop leaves the file
            // open.
            writer.Close();
            MessageBox.Show("Polls save to file: " + path);
        }

        private void bLoadPolls_Click(object sender, EventArgs e)
        {
            loadPolls();
            sendPolls();
        }

        private void loadPolls()
        {
            // Without a presentation path, Save As is triggered first so that a folder exists to
            // read from.
            string slide = (presentationWindow.Presentation.SelectedSlide.SlideId + 1).ToString();
            if (Presentation.PresentationPath == "")
            {
                btnSaveAs.PerformClick();
            }
            string path = Path.GetDirectoryName(Presentation.PresentationPath) + "\\Polls\\Slide_" + slide + ".pll";

            // The list is emptied before reading, so a missing file leaves no polls rather than
            // the old ones.
            pollList.Clear();
            try
            {
                TextReader reader = new StreamReader(path);
                // The file is closed also when a parse or read error ends the reading.
                using (reader)
                {
                    int pollCount = Int32.Parse(reader.ReadLine());
                    for (int i = 0; i < pollCount; i++)
                    {
                        Poll p = readPoll(reader);
                        // After the loop, pollID is the ID of the last poll in the file, and new
                        // polls are numbered from there.
                        pollID = p.ID;
                        pollList.Add(p);
                        
                    }
                    reader.Close();
                }
                MessageBox.Show("File " + path + " loaded");
            }
            catch (FileNotFoundException ex)
            {
                // A slide with no poll file just reports the message, and the list stays empty.
                MessageBox.Show(ex.Message);
                return;
            }
            // A presentation opened from a file may have no Polls folder beside it yet.
            catch (DirectoryNotFoundException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

        }

        /// <summary>
        /// Reads one poll as savePolls writes it: ID, Name, type and Question, and for types 2 and
        /// 3 the option count followed by an option line and a True/False line per option.
        /// </summary>
        internal static Poll readPoll(TextReader reader)
        {
            Poll p = new Poll();
            // Int32.Parse and Boolean.Parse throw on a malformed or missing line. readPoll catches
            // nothing, so the error reaches the caller.
            p.ID = Int32.Parse(reader.ReadLine());
            p.Name = reader.ReadLine();
            p.type = Int32.Parse(reader.ReadLine());
            p.Question = reader.ReadLine();
            if (p.type == 2 || p.type == 3)
            {
                // j is the option count. Options and correct are both sized to it and filled pair
                // by pair, matching the two lines per option that savePolls writes.
                int j = Int32.Parse(reader.ReadLine());
                p.Options = new string[j];
                p.correct = new bool[j];
                for (int i1 = 0; i1 < j; i1++)
                {
                    p.Options[i1] = reader.ReadLine();
                    p.correct[i1] = Boolean.Parse(reader.ReadLine());
                }
            }
            return p;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            sendPolls();
        }

        private void sendPolls()
        {
            // Sends one message per poll, in list order; an empty list sends nothing.
            foreach (Poll p in pollList)
            {
                s.send(pollMessage(p));
            }
        }

        /// <summary>
        /// The message a poll is sent in: "P|ID|Name|Question|type|", for types 2 and 3 the
        /// option count and an option|correct pair per option, then "end".
        /// </summary>
        internal static string pollMessage(Poll p)
        {
            // Example: a type 0 poll with ID 0 and Name 1st gives "P|0|1st|" + Question +
            // "|0|end". A type 2 poll also gets "3|" for three options and then, for each option,
            // its text and "True|" or "False|" before "end".
            string str,sep;
            str = "P|";
            sep = "|";
            str = str + p.ID + sep;
            str = str + p.Name + sep;
            str = str + p.Question + sep;
            // The field order here (ID, Name, Question, type) differs from the file order (ID,
            // Name, type, Question) in savePolls.
            str = str + p.type + sep;
            if (p.type == 2 || p.type == 3)
            {

                str = str + p.Options.Length + sep;
                for (int j = 0; j < p.Options.Length; j++)
                {
                    // Option text and names go in unescaped, so a "|" inside them would shift
                    // every later field of the message.
                    str = str + p.Options[j] + sep;
                    str = str + p.correct[j].ToString() + sep;
                }
            }
            str = str + "end";
            return str;
        }


        private void savePollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving needs a selected slide for the file number, so it is refused when there are
            // no slides.
            if (presentationWindow.Presentation.Slides.Count != 0)
                savePolls();
            else
                MessageBox.Show("No created slides");
        }

        private void loadPollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (presentationWindow.Presentation.Slides.Count != 0)
            {
                pollList.Clear();
                // Receivers are told to drop all polls before the loaded ones are sent, so polls
                // from the previous slide do not remain beside the new ones.
                s.send("D|DeleteAllPolls");
                loadPolls();
                sendPolls();
            }
            else
                MessageBox.Show("No created slides");
        }

        private void btnSlideNumber_Click(object sender, EventArgs e)
        {
            MessageBox.Show((presentationWindow.Presentation.SelectedSlide.SlideId + 1).ToString());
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
            MessageBox.Show("All questions from current poll deleted");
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
            // Existing polls are kept or cleared depending on the answer. pollID is left as it is
            // either way, so new IDs still follow the last one used.
            if (pollList.Count != 0)
            {
                DialogResult result1 = MessageBox.Show("Do you want to add questions to currently created poll", "Creating questions",
                MessageBoxButtons.YesNo);
                if (result1 == DialogResult.Yes)
                {
                    MessageBox.Show("Created questions will be added to current poll");
                }
                else if (result1 == DialogResult.No)
                {
                    MessageBox.Show("All previous questions from poll are deleted");
                    pollList.Clear();
                }
            }
            while (true)
            {
                // The dialog is shown again each time createMore is true after it closes.
                // Resetting it to false below means each further pass needs createMore set to true
                // again during that dialog.
                myPollCreate = new PollCreate(s, ++pollID);
                myPollCreate.ShowDialog();

                if (createMore == false)
                {
                    break;
                }
                createMore = false;
            }       
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                PollView p = new PollView(presentationWindow.Presentation.SelectedSlide.SlideId);
                p.ShowDialog();
            }
            catch (Exception n)
            {
                MessageBox.Show(n.Message);
            }
        }

        private void toolStripButton1_Click_3(object sender, EventArgs e)
        {
            Presentation.DeleteSlide(Presentation.PresentationPath, presentationWindow.Presentation.SelectedSlide.SlideId);
        }


        private void btnImportPptx_Click(object sender, EventArgs e)
        {
            // The resend timer and its data are reset before the presentation is replaced.
            if (s != null) s.restartResendTimerAndData();

            NewPresentation();
            
            presentationWindow.Presentation.AddSlide(true);
            // The message has the form "0|0|" + presentation id + "|" + hash of the newly added
            // first slide.
            string msg1= "0|0|" + presentationWindow.Presentation.getPresentationId() + "|" + presentationWindow.Presentation.SelectedSlide.SlideHashId;
            if (s != null && s.AppMode == "Presenter") {
                // Resending is turned off only for this one send and turned back on right after.
                s.ResendAllowed = false;
                s.send(msg1);
                s.ResendAllowed = true;
            }

            OpenFileDialog dlg = new OpenFileDialog();
            // If the dialog is cancelled, the new presentation keeps its one empty slide and its
            // old path.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                presentationWindow.Presentation.loadFileFromPPTX(dlg.FileName);
                Presentation.PresentationPath = dlg.FileName;
                // Creates the Polls folder beside the imported file, where savePolls and loadPolls
                // look for slide poll files.
                Directory.CreateDirectory(Path.GetDirectoryName(Presentation.PresentationPath) + "\\Polls");
            }
        }

        private void btnMoveSlideDown_Click(object sender, EventArgs e)
        {
            int index = presentationWindow.Presentation.indexOfSlide(presentationWindow.Presentation.SelectedSlide);
            // The last slide cannot move down. Example with A,B,C and B selected (index 1): the
            // copy goes in at 3, giving A,B,C,B, and then index 1 is removed, giving A,C,B.
            if (index > presentationWindow.Presentation.Slides.Count - 2) return;
            presentationWindow.Presentation.AddSlideAt(index + 2, presentationWindow.Presentation.SelectedSlide, false);
            presentationWindow.Presentation.RemoveSlideatIndex(index);
            slidePanel.RemoveAt(index);
            // RemoveAt selects a neighbour; the moved slide, now at index + 1, is selected and shown.
            slidePanel.SelectedIndex = index + 1;

        }

        private void btnMoveSlideUp_Click(object sender, EventArgs e)
        {
            int index = presentationWindow.Presentation.indexOfSlide(presentationWindow.Presentation.SelectedSlide);
            // The move up mirrors the move down: the first slide stays, the copy goes in at
            // index - 1, then the original, now at index + 1, is removed.
            if (index < 1) return;
            presentationWindow.Presentation.AddSlideAt(index - 1, presentationWindow.Presentation.SelectedSlide, false);
            // Example with A,B,C and C selected (index 2): the copy goes in at 1, giving A,C,B,C,
            // and then the original, now at 3, is removed, giving A,C,B.
            presentationWindow.Presentation.RemoveSlideatIndex(index + 1);
            slidePanel.RemoveAt(index + 1);
            // The moved slide stays shown; its entry is now the one at index - 1.
            slidePanel.SelectItem(index - 1);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The open button runs the same handler as the open-presentation command.
            this.btnOpenPresentation_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: the designer's components container is disposed only when
            // called with disposing true, then the base form finishes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    

}
