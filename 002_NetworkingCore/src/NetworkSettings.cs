/*
 * Fills text boxes with the sender, receiver and response addresses and ports and the log path
 * from the default settings, and on Save writes the edited text back as typed, without parsing or
 * checking it, persists it and closes the form.
 */
using System;
using System.Windows.Forms;

namespace NetworkingCore
{
    /*
     * Shows the network settings (groups, ports, log file) and saves what is edited...
     * */
    public partial class NetworkSettings : Form
    {
        public NetworkSettings()
        {
            // Must run first, so the text boxes exist before they are filled.
            InitializeComponent();

            Properties.Settings settings = Properties.Settings.Default;
            tbMulticastIPSender.Text = settings.multicastIP_sender;
            tbPortSender.Text = settings.port_sender;
            tbMulticastIPReceiver.Text = settings.multicastIP_receiver;
            tbPortReceiver.Text = settings.port_reciever;
            tbResponseIP.Text = settings.responseIP;
            tbResponsePort.Text = settings.responsePort;
            tbLogPath.Text = settings.logPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.multicastIP_sender = tbMulticastIPSender.Text;
            settings.port_sender = tbPortSender.Text;
            settings.multicastIP_receiver = tbMulticastIPReceiver.Text;
            settings.port_reciever = tbPortReceiver.Text;
            settings.responseIP = tbResponseIP.Text;
            settings.responsePort = tbResponsePort.Text;
            settings.logPath = tbLogPath.Text;
            // Persists the edits; without this they would last only for the current run.
            settings.Save();

            this.Close();
        }
    }
}
