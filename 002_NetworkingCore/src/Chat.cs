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
