using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetworkingCore
{
    /*
     * Lists the presenters found on the network. The first row tells that the
     * search is on until the first presenter answers; button1 joins the presenter
     * selected in listBox1. Servers are the presenters whose presentation is
     * saved to a file and can be fetched...
     * */
    public partial class JoinForm : Form
    {
        private const string SearchingRow = "Searching for presenters...";

        private List<string> _servers = new List<string>();

        public JoinForm(Sender sender, bool presenter)
        {
            InitializeComponent();
            // Made here, so the receiving thread's calls below are handed to this thread.
            CreateHandle();

            listBox1.Items.Add(SearchingRow);

            if (presenter)
                this.Text = "Join - Presenter";
        }

        /*
         * Removes the searching row once a presenter has answered...
         * */
        public void deleteFirstRow()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(deleteFirstRow));
                return;
            }

            if (listBox1.Items.Count > 0 && (listBox1.Items[0] as string) == SearchingRow)
                listBox1.Items.RemoveAt(0);
        }

        /*
         * Adds a presenter's address; every presenter answers many times, it is listed once...
         * */
        public void addIP(string ip)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(addIP), ip);
                return;
            }

            if (!listBox1.Items.Contains(ip))
                listBox1.Items.Add(ip);
        }

        public void addToServers(string ip)
        {
            lock (_servers)
            {
                if (!_servers.Contains(ip))
                    _servers.Add(ip);
            }
        }

        public bool serversContain(string ip)
        {
            lock (_servers)
            {
                return _servers.Contains(ip);
            }
        }
    }
}
