/*
 * Shows collected poll results one question at a time, taking the polls from Main.pollList. The
 * constructor fills three label lists and calls changeQuestion. That method loads the current poll
 * into p, lets change pick the panel for its type, and fills the counts or the first answer text.
 * The Next and Previous buttons move index within the list and reload the question. The answer
 * buttons step answerIndex through the open answers and call changeAnswer. The field p is shared
 * state, so changeQuestion must set it before change or changeAnswer read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presenter;

namespace Designer.Windows
{
    public partial class PollResults : Form
    {
        /// <summary>
        /// These lists run in parallel: position i in lbList holds the count, in lbAList the option
        /// text and in lbLabelList the letter for option i. The order of the Add calls in the
        /// constructor sets this pairing.
        /// </summary>
        private List<Label> lbList = new List<Label>();
        private List<Label> lbAList = new List<Label>();
        private List<Label> lbLabelList = new List<Label>();

        /// <summary>
        /// index points into Main.pollList; answerIndex points into the current poll's answers.
        /// </summary>
        private int index;
        private int answerIndex;

        /// <summary>
        /// The poll shown now; changeQuestion sets it, and every handler and helper below reads it.
        /// </summary>
        private NetworkingCore.Poll p;

        public PollResults()
        {
            InitializeComponent();
            index = 0;
            answerIndex = 0;
            lbList.Add(this.rlb1);
            lbList.Add(this.rlb2);
            lbList.Add(this.rlb3);
            lbList.Add(this.rlb4);
            lbList.Add(this.rlb5);
            lbList.Add(this.rlb6);

            lbAList.Add(this.lbA1);
            lbAList.Add(this.lbA2);
            lbAList.Add(this.lbA3);
            lbAList.Add(this.lbA4);
            lbAList.Add(this.lbA5);
            lbAList.Add(this.lbA6);

            lbLabelList.Add(this.lbA);
            lbLabelList.Add(this.lbB);
            lbLabelList.Add(this.lbC);
            lbLabelList.Add(this.lbD);
            lbLabelList.Add(this.lbE);
            lbLabelList.Add(this.lbF);

            // Main.pollList must hold at least one poll here, since index 0 is read at once. The
            // label lists must already be filled, because changeQuestion indexes them for
            // multiple-choice polls.
            changeQuestion();
           

        }

        /// <summary>
        /// Type 0 is yes/no, 1 is open text, and 2 or 3 is multiple choice. Any other type leaves
        /// the panels' visibility as it was. The three panels sit at nearly the same place on the
        /// form, so only one should be visible.
        /// </summary>
        public void change()
        {
            if (p.type == 0)
            {
                pYN.Visible = true;
                pOpen.Visible = false;
                pMC.Visible = false;
            }
            else if (p.type == 1)
            {
                pYN.Visible = false;
                pOpen.Visible = true;
                pMC.Visible = false;
            }
            else if (p.type == 2 || p.type == 3)
            {
                pOpen.Visible = false;
                pYN.Visible = false;
                pMC.Visible = true;
            }

           
        }

        private void PollResults_Load(object sender, EventArgs e)
        {     
            // Sets the same texts that changeQuestion already set in the constructor.
            this.Text = p.Name;
            tbQuestion.Text = p.Question;
            lbQuestion.Text = "Question " + (index + 1) + "/" + Main.pollList.Count;
        }

        public void changeQuestion()
        {
            
            // p is set first because change, changeAnswer and the counting below all read it. For
            // example, index 2 with five polls shows "Question 3/5".
            p = Main.pollList[index];
            this.Text = p.Name;
            tbQuestion.Text = p.Question;
            lbQuestion.Text = "Question " + (index + 1) + "/" + Main.pollList.Count;

            
            
            change();
            
           
            if (p.type == 0)
            {
                int countYes = 0, countNo = 0;
                // Each answer counts once: YN true adds to Yes and false adds to No.
                foreach (NetworkingCore.Answer a in p.answer)
                {
                    if (a.YN) countYes++;
                    else countNo++;
                }
                lbYes.Text = countYes +"";
                lbNo.Text = countNo + "";
            }
            else if (p.type == 1)
            {
                // Restarts at the first answer so answerIndex is never carried over from another
                // question.
                answerIndex = 0;
                changeAnswer();
            }
            else if (p.type == 2 || p.type == 3)
            {
                // p.Options may have at most six entries, since there are only six label rows. p.correct
                // must be at least as long as p.Options.
                int[] countABC = new int[p.Options.Length];
                for (int i = 0; i < countABC.Length; i++)
                {
                    countABC[i] = 0;
                    lbLabelList[i].Visible = true;
                    lbList[i].Visible = true;
                    lbAList[i].Visible = true;
                    // A count is drawn green if its option is marked correct and red otherwise.
                    if (p.correct[i]) lbList[i].ForeColor = Color.Green;
                    else lbList[i].ForeColor = Color.Red;
                    lbAList[i].Text = p.Options[i];
                }
                // Rows beyond the option count are hidden. With four options, rows E and F
                // disappear.
                for (int i = countABC.Length; i < lbList.Count; i++)
                {
                    lbLabelList[i].Visible = false;
                    lbList[i].Visible = false;
                    lbAList[i].Visible = false;
                }
                foreach (NetworkingCore.Answer a in p.answer)
                {
                    // One answer can add to several options. Options {true, false, true} add one
                    // each to A and C. options must be no longer than p.Options.
                    for (int i = 0; i < a.options.Length; i++)
                    {
                        if (a.options[i]) countABC[i]++;
                    }
                }
                for (int i = 0; i < countABC.Length; i++)
                {
                    lbList[i].Text = countABC[i] + "";
                }

                // Hidden rows go back to the "-" placeholder, so counts from an earlier question
                // don't linger.
                for (int i = countABC.Length; i < lbList.Count; i++)
                {
                    lbList[i].Text = "-";
                }
                
            }
        }
        public void changeAnswer()
        {
            // When there are no answers, the text box is emptied.
            if (answerIndex < p.answer.Count)
                tbAnswer.Text = p.answer[answerIndex].text;
            else
                tbAnswer.Text = "";
            
        }

        private void bNext_Click(object sender, EventArgs e)
        {
            // On the last poll, Next does nothing, so index stays within Main.pollList.
            if (index + 1 < Main.pollList.Count)
            {
                index++;
                changeQuestion();
            }
        }

        private void bPrevious_Click(object sender, EventArgs e)
        {
            if (index > 0)
            {
                index--;
                changeQuestion();
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void bPreviousAnswer_Click(object sender, EventArgs e)
        {
            if (answerIndex > 0)
            {
                answerIndex--;
                changeAnswer();
            }
        }

        private void bNextAnswer_Click(object sender, EventArgs e)
        {
            // answerIndex stays between 0 and Count - 1. With zero or one answer, this button does
            // nothing.
            if (answerIndex + 1 < p.answer.Count)
            {
                answerIndex++;
                changeAnswer();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            pYN.Visible = false;
            pOpen.Visible = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            pYN.Visible = true;
            pOpen.Visible = false;
        }

        private void tabSA_Click(object sender, EventArgs e)
        {

        }

        
    }
}
