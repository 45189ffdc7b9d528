/*
 * Tests for the networking core, run over real multicast on loopback. In each round-trip test a
 * Sender and a Receiver share one group and port, so what one sends, the other reads. Payloads go
 * out with a three-digit number prefix and come back without it. The receiver's "Listener" mode
 * tracks numbering, and the tests steer it with setLastSent and setLastReceived. Each test closes
 * its sockets and log file in a finally block so the next test can reuse the network. Further
 * tests drive the WinForms windows, the logger and CRC32 directly.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetworkingCore;
using Xunit;

namespace NetworkingCore.Tests
{
    // Multicast tests run inside a loopback-only network namespace (README); each takes its own group and port.
    public class NetworkingCoreTests
    {
        /// <summary>
        /// Runs the blocking receiveData on the thread pool so a missing datagram fails the test
        /// after 5 s instead of hanging it. A null result is passed through unchanged, and anything
        /// else is decoded as ASCII.
        /// </summary>
        static string Receive(Receiver r, string mode)
        {
            Task<byte[]> t = Task.Run(() => r.receiveData(mode));
            Assert.True(t.Wait(5000), "nothing received");
            return t.Result == null ? null : Encoding.ASCII.GetString(t.Result);
        }

        [Theory]
        [InlineData("239.255.42.1", "47001")]
        public void PresenterReceivesSentMessageIntactAndLoggerWritesBoth(string group, string port)
        {
            // Both the Sender and the Receiver log to this one temporary file, so it should hold
            // both a SENT and a RECEIVED line.
            string log = Path.GetTempFileName();
            Logger logger = new Logger(log);
            Receiver r = new Receiver(group, port, logger, "Presenter");
            Sender s = new Sender(group, port, logger, "Listener");
            try
            {
                s.send("3|1|hello");
                Assert.Equal("3|1|hello", Receive(r, "Presenter"));
                s.send("3|42"); // "001|3|42" has the CRC32 77 00 94 8C, with a zero byte
                Assert.Equal("3|42", Receive(r, "Presenter"));
            }
            finally { s.closeSocket(); r.closeConnection(); logger.closeFile(); }
            // The log is read only after the finally block has closed the logger.
            string text = File.ReadAllText(log);
            // The logged packet carries the "000|" number prefix and more data after a trailing
            // separator, while Receive returned only the payload.
            Assert.Contains(" SENT 000|3|1|hello|", text);
            Assert.Contains(" RECEIVED 000|3|1|hello|", text);
        }

        [Theory]
        [InlineData("239.255.42.2", "47002")]
        public void ListenerAcceptsNextNumberAsksResendOnGapAndDropsOldNumber(string group, string port)
        {
            Logger logger = new Logger(Path.GetTempFileName());
            Receiver r = new Receiver(group, port, logger, "Listener");
            // A null logger is accepted, so only the receiving side writes to a log here.
            Sender s = new Sender(group, port, null, "Presenter");
            try
            {
                s.send("3|a");
                Assert.Equal("3|a", Receive(r, "Listener"));
                // After 000 is accepted, the next packet goes out as 005, which leaves a gap.
                s.setLastSent(5);
                s.send("3|b");
                // On the gap, the Listener returns "0|3|0" instead of the payload "3|b".
                Assert.Equal("0|3|0", Receive(r, "Listener"));
                // Number 000 has already been taken, so a Listener in this mode returns null for
                // the next packet.
                s.setLastSent(0);
                s.send("3|c");
                Assert.Null(Receive(r, "Listener"));
            }
            finally { s.closeSocket(); r.closeConnection(); logger.closeFile(); }
        }

        [Theory]
        [InlineData("239.255.42.5", "47005")]
        public void ListenerTakesResentPacketsInOrder(string group, string port)
        {
            Sender s = new Sender(group, port, null, "Presenter");
            s.send("3|a");
            s.send("3|b"); // nobody listens yet: both are lost
            Logger logger = new Logger(Path.GetTempFileName());
            // The Receiver only joins after both packets are gone, so it has to get them from the
            // resend path.
            Receiver r = new Receiver(group, port, logger, "Listener");
            try
            {
                // With -1 as the last number, 000 is the next one the Listener accepts.
                r.setLastReceived(-1);
                // After two sends from a fresh Sender, getLastSent() is 2, so entries 0 and 1 of
                // the list are resent.
                for (int j = 0; j < s.getLastSent(); j++)
                    s.resendLost((byte[])s.getListInUse()[j]); // as the presenter answers "0|3|-1"
                Assert.Equal("3|a", Receive(r, "Listener"));
                // The test expects two null results between the two payloads, so each receiveData
                // call consumes one datagram whether or not it yields data.
                Assert.Null(Receive(r, "Listener"));
                Assert.Null(Receive(r, "Listener"));
                Assert.Equal("3|b", Receive(r, "Listener"));
            }
            finally { s.closeSocket(); r.closeConnection(); logger.closeFile(); }
        }

        [Theory]
        [InlineData("239.255.42.6", "47006")]
        public void ListenerFollowsNumberingAcrossTheWrapAndListStartsAtZero(string group, string port)
        {
            Logger logger = new Logger(Path.GetTempFileName());
            Receiver r = new Receiver(group, port, logger, "Listener");
            Sender s = new Sender(group, port, null, "Presenter");
            try
            {
                // setLastSent sets the number that the next send uses, and the Receiver is set one
                // behind it so that 997 is in order.
                s.setLastSent(997);
                r.setLastReceived(996);
                foreach (string message in new[] { "3|a", "3|b", "3|c", "3|d" })
                {
                    s.send(message); // numbered 997, 998, 000, 001
                    Assert.Equal(message, Receive(r, "Listener"));
                }
                // Once the count wraps, the list in use is indexed from the new numbering, so
                // entry 0 holds the packet numbered 000.
                Assert.StartsWith("000|3|c|", Encoding.ASCII.GetString((byte[])s.getListInUse()[0]));
                Assert.StartsWith("001|3|d|", Encoding.ASCII.GetString((byte[])s.getListInUse()[1]));
            }
            finally { s.closeSocket(); r.closeConnection(); logger.closeFile(); }
        }

        [Theory]
        [InlineData("239.255.42.7", "47007")]
        public void ListenerTakesEachChunkOfALongMessageInOrder(string group, string port)
        {
            Logger logger = new Logger(Path.GetTempFileName());
            Receiver r = new Receiver(group, port, logger, "Listener");
            Sender s = new Sender(group, port, null, "Presenter");
            try
            {
                // The payload is 1602 characters, too long for one packet, so send splits it.
                string text = "C|" + new string('x', 1600);
                s.send(text); // "000|" and 1487 characters, then "001|" and the rest
                Assert.Equal(text.Substring(0, 1487), Receive(r, "Listener"));
                Assert.Equal(text.Substring(1487), Receive(r, "Listener"));
                s.send("3|a");
                Assert.Equal("3|a", Receive(r, "Listener"));
                // Entry 1 still holds the second chunk after "3|a" has been sent as 002.
                Assert.StartsWith("001|x", Encoding.ASCII.GetString((byte[])s.getListInUse()[1]));
            }
            finally { s.closeSocket(); r.closeConnection(); logger.closeFile(); }
        }

        [Fact]
        public void TwoLoggersOnOnePathBothAppend()
        {
            string log = Path.GetTempFileName();
            Logger presenter = new Logger(log);
            Logger listener = new Logger(log);
            // The two loggers write in turn to one path. Exactly three lines, in call order, show
            // that neither logger truncates or overwrites the other.
            presenter.writeSentDataToLogFile(Encoding.ASCII.GetBytes("000|3|a"));
            listener.writeReceivedDataToLogFile(Encoding.ASCII.GetBytes("000|3|a"));
            presenter.writeSentDataToLogFile(Encoding.ASCII.GetBytes("001|3|b"));
            presenter.closeFile();
            listener.closeFile();
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(3, lines.Length);
            Assert.EndsWith(" SENT 000|3|a", lines[0]);
            Assert.EndsWith(" RECEIVED 000|3|a", lines[1]);
            Assert.EndsWith(" SENT 001|3|b", lines[2]);
        }

        [Fact]
        public void NetworkSettingsShowsAndSavesTheSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;
            NetworkSettings window = new NetworkSettings();
            try
            {
                // Find with true also searches nested containers, and indexing [0] throws if the
                // control is missing.
                Control port = window.Controls.Find("tbPortSender", true)[0];
                Assert.Equal(settings.port_sender, port.Text);
                port.Text = "47100";
                // PerformClick raises Click only when the button can be selected, which requires
                // the form to be visible.
                window.Show();
                ((Button)window.Controls.Find("btnSave", true)[0]).PerformClick();
                // Clicking Save writes the edited text box value back into Settings.Default.
                Assert.Equal("47100", settings.port_sender);
            }
            finally { settings.Reset(); window.Dispose(); }
        }

        [Theory]
        [InlineData("239.255.42.3", "47003")]
        public void GetDataInfoSplitsFieldsOnSeparator(string group, string port)
        {
            Receiver r = new Receiver(group, port, null, "Listener");
            // Fields are split on "|" and returned in order.
            Assert.Equal(new[] { "0", "2", "10.0.0.7", "1", "5" }, r.getDataInfo("0|2|10.0.0.7|1|5"));
            // A trailing separator adds no empty last field.
            Assert.Equal(new[] { "1", "4", "7" }, r.getDataInfo("1|4|7|"));
            Assert.Null(r.getDataInfo(null));
            r.closeConnection();
        }

        [Fact]
        public void Crc32MatchesCheckValue()
        {
            CRC32 crc = new CRC32(CRC32.DefaultPolynomial);
            byte[] check = { 0xCB, 0xF4, 0x39, 0x26 };
            // 0xCBF43926 is the standard CRC-32 check value for "123456789", and the string and
            // byte overloads must give the same big-endian bytes.
            Assert.Equal(check, crc.ComputeHash("123456789"));
            Assert.Equal(check, crc.ComputeHash(Encoding.ASCII.GetBytes("123456789")));
        }

        [Theory]
        [InlineData("239.255.42.4", "47004")]
        public void ChatPutsTypedLineOnTheWireAndShowsReceivedOnes(string group, string port)
        {
            Logger logger = new Logger(Path.GetTempFileName());
            Receiver r = new Receiver(group, port, logger, "Presenter");
            Sender s = new Sender(group, port, null, "Listener");
            Chat chat = new Chat(s, false);
            try
            {
                // The form is shown so that PerformClick on btnSend takes effect.
                chat.Show();
                chat.Controls["tbMessage"].Text = "hello class";
                ((Button)chat.Controls["btnSend"]).PerformClick();
                // The Chat prefixes the typed line with "C|" before sending it.
                Assert.Equal("C|hello class", Receive(r, "Presenter"));
                chat.updateText("hi teacher");
                // The conversation shows the typed line, then the received one, each ending in a
                // newline. Carriage returns are removed so the check does not depend on the text
                // box's line endings.
                Assert.Equal("hello class\nhi teacher\n", chat.Controls["tbConversation"].Text.Replace("\r", ""));
                chat.Close(); // closed by the user it is only hidden, for the chat button to show again
                Assert.False(chat.IsDisposed || chat.Visible);
            }
            finally { chat.Dispose(); s.closeSocket(); r.closeConnection(); logger.closeFile(); }
        }

        [Fact]
        public void JoinFormListsEachPresenterOnceAndKnowsServers()
        {
            JoinForm join = new JoinForm(null, false);
            join.deleteFirstRow();
            join.addIP("10.0.0.7");
            join.deleteFirstRow();
            join.addIP("10.0.0.7");
            join.addIP("10.0.0.8");
            join.addToServers("10.0.0.7");
            Assert.Equal(new[] { "10.0.0.7", "10.0.0.8" }, join.lbPresenters.Items.Cast<string>());
            Assert.True(join.serversContain("10.0.0.7"));
            Assert.False(join.serversContain("10.0.0.8"));
            join.Dispose();
        }
    }
}
