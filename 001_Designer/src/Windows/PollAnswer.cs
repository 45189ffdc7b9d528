using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetworkingCore;

namespace Designer.Windows
{
    /// <summary>
    /// A listener's list of the polls received (Main.pollList). The chosen poll is answered in
    /// PollAns, and each answer it adds to Main.answerToPollList is sent to the presenter as
    /// "A|answererID|pollID|type|answer|end", the message Main.addSentAnswer reads: type 0 sends
    /// True or False, type 1 the text, types 2 and 3 one True/False per option.
    /// </summary>
    public partial class PollAnswer : Form
    {
        private Sender sender;

        public PollAnswer(Sender sender)
        {
            InitializeComponent();
            this.sender = sender;
            fillList();
        }

        /// <summary>
        /// Polls keep arriving while the window is open, so the list is read again on each
        /// activation and on Refresh.
        /// </summary>
        private void PollAnswer_Activated(object sender, EventArgs e)
        {
            fillList();
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            fillList();
        }

        private void lbPolls_DoubleClick(object sender, EventArgs e)
        {
            answer();
        }

        private void bAnswer_Click(object sender, EventArgs e)
        {
            answer();
        }

        private void fillList()
        {
            int selected = lbPolls.SelectedIndex;
            lbPolls.Items.Clear();
            foreach (Poll p in Main.pollList)
            {
                lbPolls.Items.Add(p.Name + ": " + p.Question);
            }
            if (selected < lbPolls.Items.Count)
                lbPolls.SelectedIndex = selected;
        }

        private void answer()
        {
            int index = lbPolls.SelectedIndex;
            if (index == -1)
                return;

            // PollAns appends to answerToPollList at the poll's index, and polls received over
            // the network come without an answer list.
            while (Main.answerToPollList.Count < Main.pollList.Count)
                Main.answerToPollList.Add(new List<string>());

            Poll p = Main.pollList[index];
            List<string> answers = Main.answerToPollList[index];
            int before = answers.Count;

            using (PollAns ans = new PollAns(index))
            {
                // PollAns' own handler stores the answer first, then this one closes the window.
                ans.Controls["bPstAns"].Click += delegate { ans.Close(); };
                ans.ShowDialog(this);
            }

            for (int i = before; i < answers.Count; i++)
            {
                if (this.sender != null)
                    this.sender.send(answerMessage(p, answers[i]));
            }
        }

        /// <summary>
        /// Turns PollAns' answer code ("Y"/"N", the text, or the letters of the chosen options
        /// such as "AC") into the "A|…" message.
        /// </summary>
        private static string answerMessage(Poll p, string code)
        {
            string str = "A|" + Environment.MachineName + "|" + p.ID + "|" + p.type + "|";
            if (p.type == 0)
            {
                str = str + (code == "Y").ToString() + "|";
            }
            else if (p.type == 1)
            {
                str = str + code + "|";
            }
            else if (p.type == 2 || p.type == 3)
            {
                for (int i = 0; i < p.Options.Length; i++)
                {
                    str = str + code.Contains(((char)('A' + i)).ToString()).ToString() + "|";
                }
            }
            return str + "end";
        }
    }
}
