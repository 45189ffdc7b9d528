// Stand-in for the FTP server the Designer starts (AdvancedFTPServer.Program.Main() on a
// background thread of Main): it serves the folder the presenter shares (C:\Test) to the
// listeners' FtpWebRequests, which list it and download test.tpr and the shared images.
// The FTP protocol itself is handed to the NuGet package FubarDev.FtpServer.
using System;
using System.Threading;
using FubarDev.FtpServer;
using FubarDev.FtpServer.FileSystem.DotNet;
using Microsoft.Extensions.DependencyInjection;

namespace AdvancedFTPServer
{
    /// <summary>
    /// An FTP server that serves one folder for reading to any user name and password, the way
    /// the listeners log in.
    /// </summary>
    public class FTPServer : IDisposable
    {
        private readonly IServiceProvider _services;
        private readonly IFtpServerHost _host;

        /// <param name="rootPath">The folder served as "/".</param>
        /// <param name="port">The TCP port of the control connection (21 is the one the
        /// listeners' ftp:// URLs use).</param>
        public FTPServer(string rootPath, int port)
        {
            RootPath = rootPath;
            Port = port;

            ServiceCollection services = new ServiceCollection();
            services.Configure<DotNetFileSystemOptions>(o => o.RootPath = rootPath);
            // An empty address listens on all interfaces, so listeners on the LAN reach it.
            services.Configure<FtpServerOptions>(o => { o.ServerAddress = ""; o.Port = port; });
            services.AddFtpServer(builder => builder.UseDotNetFileSystem());
            services.AddSingleton<FubarDev.FtpServer.AccountManagement.IMembershipProvider, AnyUserMembershipProvider>();
            services.AddSingleton<FubarDev.FtpServer.Commands.IFtpCommandMiddleware, ReadOnlyMiddleware>();
            _services = services.BuildServiceProvider();
            _host = _services.GetRequiredService<IFtpServerHost>();
        }

        public string RootPath { get; private set; }

        public int Port { get; private set; }

        public void Start()
        {
            _host.StartAsync(CancellationToken.None).GetAwaiter().GetResult();
        }

        public void Stop()
        {
            _host.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            (_services as IDisposable)?.Dispose();
        }
    }
}
