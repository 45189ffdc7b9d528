using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetworkingCore;

namespace Designer.Windows
{
    /// <summary>
    /// Creates one poll: its name, question, type (0 yes/no, 1 open answer, 2 single choice, 3
    /// multiple choice) and, for types 2 and 3, the four options A-D with their correct flags
    /// (PollAns shows exactly four). The poll goes into Main.pollList with an empty answer list at
    /// the same index in Main.answerToPollList, and is sent to the listeners as sendPolls sends
    /// it. Main.createMore tells the caller's loop whether the user wants another poll.
    /// </summary>
    public partial class PollCreate : Form
    {
        private Sender sender;
        private int id;
        private bool more = false;

        public PollCreate(Sender sender, int id)
        {
            InitializeComponent();
            this.sender = sender;
            this.id = id;
            lID.Text = "Poll " + id;
            cbType.SelectedIndex = 0;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the choice types have options.
            pOptions.Visible = cbType.SelectedIndex == 2 || cbType.SelectedIndex == 3;
        }

        private void bCreate_Click(object sender, EventArgs e)
        {
            addPoll();
            Close();
        }

        private void bCreateMore_Click(object sender, EventArgs e)
        {
            addPoll();
            more = true;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing the window any other way than through "Create another" ends the caller's loop.
        /// </summary>
        private void PollCreate_FormClosed(object sender, FormClosedEventArgs e)
        {
            Main.createMore = more;
        }

        private void addPoll()
        {
            Poll p = new Poll();
            p.ID = id;
            p.Name = tbName.Text;
            p.Question = tbQuestion.Text;
            p.type = cbType.SelectedIndex;
            if (p.type == 2 || p.type == 3)
            {
                p.Options = new string[] { tbA.Text, tbB.Text, tbC.Text, tbD.Text };
                p.correct = new bool[] { chA.Checked, chB.Checked, chC.Checked, chD.Checked };
            }

            Main.pollList.Add(p);
            Main.answerToPollList.Add(new List<string>());

            // Without a network session there is no one to send the poll to; it can still be
            // saved with the slide.
            if (this.sender != null)
                this.sender.send(Main.pollMessage(p));
        }
    }
}
