using System;
using System.Windows.Forms;

namespace NetworkingCore
{
    /*
     * Chat window: the conversation and a box to type in.
     * A typed line is sent as "C|text" through the sender; a received
     * chat message is appended by updateText...
     * */
    public partial class Chat : Form
    {
        private Sender _sender;

        public Chat(Sender sender, bool presenter)
        {
            InitializeComponent();
            // The window's handle is made on the thread that creates it, so that updateText,
            // called by the receiving thread before the window was ever shown, hands the line
            // over to this thread instead of making the text box on the receiving thread.
            CreateHandle();
            FormClosing += new FormClosingEventHandler(Chat_FormClosing);

            _sender = sender;

            if (presenter)
                this.Text = "Chat - Presenter";
            else
                this.Text = "Chat - Listener";
        }

        /*
         * Called by the receiving thread, so the line is handed to the window's thread...
         * */
        public void updateText(string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(updateText), text);
                return;
            }

            tbConversation.AppendText(text + Environment.NewLine);
        }

        /*
         * Closed by the user, the window is only hidden: the Designer's chat button shows the
         * same window again, and received lines go on being added to it...
         * */
        private void Chat_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (tbMessage.Text.Length == 0)
                return;

            _sender.send("C|" + tbMessage.Text);
            tbConversation.AppendText(tbMessage.Text + Environment.NewLine);
            tbMessage.Clear();
        }
    }
}
