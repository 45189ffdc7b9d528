// Stand-in for the FTP server the Designer starts: the listeners' log-in and read-only access.
using System.Collections.Generic;
using System.Threading.Tasks;
using FubarDev.FtpServer;
using FubarDev.FtpServer.AccountManagement;
using FubarDev.FtpServer.Commands;
using FubarDev.FtpServer.ServerCommands;

namespace AdvancedFTPServer
{
    /// <summary>
    /// Lets in any user name and password as an anonymous user: the listeners all log in with the
    /// one fixed credential their FtpWebRequests carry.
    /// </summary>
    internal class AnyUserMembershipProvider : IMembershipProvider
    {
        public Task<MemberValidationResult> ValidateUserAsync(string username, string password)
        {
            return Task.FromResult(new MemberValidationResult(MemberValidationStatus.Anonymous,
                AnonymousMembershipProvider.CreateAnonymousPrincipal(username)));
        }
    }

    /// <summary>
    /// Refuses the commands that write to the shared folder; listing and downloading pass.
    /// </summary>
    internal class ReadOnlyMiddleware : IFtpCommandMiddleware
    {
        private static readonly HashSet<string> WriteCommands = new HashSet<string>
        {
            "STOR", "STOU", "APPE", "DELE", "RMD", "XRMD", "MKD", "XMKD", "RNFR", "RNTO", "MFMT", "MFF", "SITE"
        };

        public Task InvokeAsync(FtpExecutionContext context, FtpCommandExecutionDelegate next)
        {
            if (!WriteCommands.Contains(context.Command.Name.ToUpperInvariant()))
                return next(context);

            return context.ServerCommandWriter.WriteAsync(
                new SendResponseServerCommand(new FtpResponse(550, "The shared folder is read-only.")),
                context.CommandAborted).AsTask();
        }
    }
}
