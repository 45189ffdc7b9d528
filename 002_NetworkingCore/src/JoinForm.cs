using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetworkingCore
{
    /*
     * Lists the presenters found on the network. The first row tells that the
     * search is on until the first presenter answers; btnJoin joins the presenter
     * selected in lbPresenters. Servers are the presenters whose presentation is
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

            lbPresenters.Items.Add(SearchingRow);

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

            if (lbPresenters.Items.Count > 0 && (lbPresenters.Items[0] as string) == SearchingRow)
                lbPresenters.Items.RemoveAt(0);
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

            if (!lbPresenters.Items.Contains(ip))
                lbPresenters.Items.Add(ip);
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
