// Stand-in for the FTP server the Designer starts: see FTPServer.cs.
using System.Configuration;
using System.Threading;

namespace AdvancedFTPServer
{
    public static class Program
    {
        /// <summary>
        /// Serves the shared folder until the process ends. The folder and port come from the
        /// appSettings "FtpRoot" and "FtpPort" of the hosting program's .config, else C:\Test
        /// and 21.
        /// </summary>
        public static void Main()
        {
            string root = ConfigurationManager.AppSettings["FtpRoot"] ?? "C:\\Test";
            string port = ConfigurationManager.AppSettings["FtpPort"] ?? "21";

            FTPServer server = new FTPServer(root, int.Parse(port));
            server.Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
