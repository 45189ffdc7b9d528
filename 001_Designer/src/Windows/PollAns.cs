/*
 * Shows one poll from Main.pollList, chosen by index, and reveals only the answer controls that
 * fit its type: 0 is yes/no, 1 is free text, 2 is one of four options and 3 is any of four
 * options. When Post Answer is clicked, the selection is encoded as a short string and appended to
 * the list at the same index in Main.answerToPollList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NetworkingCore;

namespace Designer.Windows
{
    public partial class PollAns : Form
    {
        public Poll p;
        public int index;
        

        /// <summary>
        /// The index is used for both Main.pollList here and Main.answerToPollList in
        /// bPstAns_Click, so it must be valid in both lists.
        /// </summary>
        public PollAns(int index)
        {
            InitializeComponent();
            p = Main.pollList[index];
            tbQuestion.Text = p.Question;
            this.index = index;

            // Every answer control starts hidden, and the branch below shows only the set for
            // p.type; any other type value leaves just the question visible.
            chBA.Visible = false;
            chBB.Visible = false;
            chBC.Visible = false;
            chBD.Visible = false;


            rbA.Visible = false;
            rbB.Visible = false;
            rbC.Visible = false;
            rbD.Visible = false;
            rbYes.Visible = false;
            rbNo.Visible = false;
            tbAns.Visible = false;

            if (p.type == 0)
            {
                rbYes.Visible = true;
                rbNo.Visible = true;
            }
            else if (p.type == 1)
                tbAns.Visible = true;
            else if (p.type == 2)
            {
                rbA.Visible = true;
                rbB.Visible = true;
                rbC.Visible = true;
                rbD.Visible = true;

                // The four options need p.Options to hold at least four entries.
                rbA.Text = p.Options[0];
                rbB.Text = p.Options[1];
                rbC.Text = p.Options[2];
                rbD.Text = p.Options[3];
            }
            else if (p.type == 3)
            {
                chBA.Visible = true;
                chBB.Visible = true;
                chBC.Visible = true;
                chBD.Visible = true;

                chBA.Text = p.Options[0];
                chBB.Text = p.Options[1];
                chBC.Text = p.Options[2];
                chBD.Text = p.Options[3];
            }
        }

        private void PollAns_Load(object sender, EventArgs e)
        {
            
        }


        private void bPstAns_Click(object sender, EventArgs e)
        {
            string res = "";
            if (p.type == 0)
            {
                // If neither button is checked, the answer is still recorded as "N".
                if (rbYes.Checked)
                     res = "Y";
                else
                     res = "N";
            }
            else if (p.type == 1)
            {
                res = tbAns.Text;
            }
            else if (p.type == 2)
            {
                // If no option is checked, res stays "" and that empty string is still recorded.
                if (rbA.Checked)
                    res = "A";
                else if (rbB.Checked)
                    res = "B";
                else if (rbC.Checked)
                    res = "C";
                else if (rbD.Checked)
                    res = "D";

            }
            else if (p.type == 3)
            {
                // Checked boxes are joined in A to D order, so checking A and C gives "AC".
                if (chBA.Checked)
                    res = res + "A";
                if (chBB.Checked)
                    res = res + "B";
                if (chBC.Checked)
                    res = res + "C";
                if (chBD.Checked)
                    res = res + "D";

            }
            // Each click appends another entry, so posting twice records two answers.
            Main.answerToPollList[index].Add(res);
            
        

        }
    }
}
