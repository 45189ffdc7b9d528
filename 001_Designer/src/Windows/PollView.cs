using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NetworkingCore;

namespace Designer.Windows
{
    /// <summary>
    /// Shows the polls saved for one slide: the file Polls\Slide_N.pll beside the presentation,
    /// where N is the zero-based slide id + 1, in the layout Main.savePolls writes. The polls are
    /// only shown; Main.pollList is left alone. A missing or unreadable file throws from the
    /// constructor, and the caller shows the message.
    /// </summary>
    public partial class PollView : Form
    {
        private static readonly string[] typeNames = { "Yes / No", "Open answer", "Single choice", "Multiple choice" };

        private List<Poll> polls = new List<Poll>();

        public PollView(int slideId)
        {
            InitializeComponent();

            string path = Path.GetDirectoryName(PresenterCore.Presentation.PresentationPath) + "\\Polls\\Slide_" + (slideId + 1) + ".pll";
            readPolls(path);

            Text = "Polls of slide " + (slideId + 1);
            lFile.Text = path;
            foreach (Poll p in polls)
            {
                lbPolls.Items.Add(p.ID + " " + p.Name);
            }
            if (lbPolls.Items.Count > 0)
                lbPolls.SelectedIndex = 0;
        }

        /// <summary>
        /// The poll count, then each poll as Main.readPoll reads it.
        /// </summary>
        private void readPolls(string path)
        {
            using (TextReader reader = new StreamReader(path))
            {
                int count = int.Parse(reader.ReadLine());
                for (int i = 0; i < count; i++)
                {
                    polls.Add(Main.readPoll(reader));
                }
            }
        }

        private void lbPolls_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbPolls.SelectedIndex == -1)
                return;

            Poll p = polls[lbPolls.SelectedIndex];
            string text = "Name: " + p.Name + Environment.NewLine
                + "Type: " + (p.type >= 0 && p.type < typeNames.Length ? typeNames[p.type] : p.type.ToString()) + Environment.NewLine
                + "Question: " + p.Question + Environment.NewLine;
            if (p.type == 2 || p.type == 3)
            {
                for (int j = 0; j < p.Options.Length; j++)
                {
                    text = text + (char)('A' + j) + ") " + p.Options[j] + (p.correct[j] ? "  (correct)" : "") + Environment.NewLine;
                }
            }
            tbPoll.Text = text;
        }
    }
}
