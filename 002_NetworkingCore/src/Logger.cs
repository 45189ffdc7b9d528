using System;
using System.IO;

namespace NetworkingCore
{
    /*
     * Writes every sent and received packet as one line of the log file.
     * Sender and Receiver share one Logger from different threads...
     * */
    public class Logger
    {
        private StreamWriter _writer;
        private object _lock = new object();

        public Logger(string path)
        {
            // Shared for writing: a presenter and a listener on one machine log to the same file.
            _writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            _writer.AutoFlush = true;
        }

        public void writeSentDataToLogFile(byte[] data)
        {
            writeLine("SENT", data);
        }

        public void writeReceivedDataToLogFile(byte[] data)
        {
            writeLine("RECEIVED", data);
        }

        public void closeFile()
        {
            lock (_lock)
            {
                _writer.Close();
            }
        }

        /*
         * Bytes that are no printable ASCII (as the CRC hash) are written as '.'
         * so that the packet stays on one line...
         * */
        private void writeLine(string direction, byte[] data)
        {
            char[] text = new char[data.Length];
            for (int i = 0; i < data.Length; i++)
                text[i] = (data[i] >= 32 && data[i] < 127) ? (char)data[i] : '.';

            lock (_lock)
            {
                // The other writer may have appended since: write at the current end.
                _writer.BaseStream.Seek(0, SeekOrigin.End);
                _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + direction + " " + new string(text));
            }
        }
    }
}
