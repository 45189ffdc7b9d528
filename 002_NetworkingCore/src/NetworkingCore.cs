/*
 * Carries a LAN messaging protocol over UDP multicast. Sender numbers each ordinary text message
 * 000 to 998, splits long text into chunks, ends each datagram with '|' and a 4-byte CRC32, and
 * keeps clones in one of two alternating resend lists. Receiver checks each datagram's CRC and
 * number, then returns the payload without its "NNN|" header or builds a "0|3|<last>" resend
 * request. Messages whose first and third characters are '0' and '2' (as in "0|2...") go out as
 * "000|", are not numbered and are not stored. Both sides must agree on the wrap: Sender switches
 * lists after 998, and Receiver expects (last + 1) modulo 999.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Resources;

namespace NetworkingCore
{
    /*
     *  Class for sending messages on UDP multicast in LAN network
     * */
    public class Sender
    {
        private System.Net.IPAddress ip;
        private System.Net.Sockets.Socket socket;
        private System.Net.EndPoint endPoint;

        /// <summary>
        /// Number the next ordinary message will carry, not the last one sent; send formats it as
        /// three digits, and wrapNumbering resets it from 999 to 0.
        /// </summary>
        int lastSent = 0;
        /// <summary>
        /// Selects the active resend list: 1 means list1, 2 means list2.
        /// </summary>
        int listInUse = 1;
        /// <summary>
        /// Each list holds cloned datagrams in send order and is emptied when it becomes active,
        /// while numbering restarts at 0.
        /// </summary>
        ArrayList list1 = new ArrayList();
        ArrayList list2 = new ArrayList();

        /* 
         * List of tuples with all of the sent packets 
         * by sender used in case of resending lost packets
         * */
        private List<DictionaryEntry> sentData;
        /// <summary>
        /// Fires every 30 seconds; the tick handler and the ResendAllowed setter both restart it.
        /// </summary>
        private System.Timers.Timer _timer;

        private uint _packetNumber;

        private Logger _logger;
        /// <summary>
        /// Static, so every Sender shares it and each constructor overwrites the value left by the
        /// previous one.
        /// </summary>
        private static string _appMode;

        bool _resendAllowed;

        private bool _savedToFile = false;

        /// <summary>
        /// A TTL of 1 keeps datagrams on the local subnet, and Connect fixes the default
        /// destination so later Send calls pass no address. The timer starts before socket setup,
        /// so it runs even when setup fails; the failure is only shown in a message box and socket
        /// may stay null.
        /// </summary>
        public Sender(string multicastGroup, string port, Logger logger, string appMode)
        {
            _appMode = appMode;
            _logger = logger;

            sentData = new List<DictionaryEntry>();

            _timer = new System.Timers.Timer(30000);
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
            _timer.Start();
            /* First packet will have 1 as number of packet */
            _packetNumber = 0;
            _resendAllowed = true;

            try
            {
                ip = System.Net.IPAddress.Parse(multicastGroup);
                socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                       System.Net.Sockets.SocketType.Dgram,
                                       System.Net.Sockets.ProtocolType.Udp);

                socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.IP,
                                                System.Net.Sockets.SocketOptionName.AddMembership,
                                                new MulticastOption(ip));
                socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.IP,
                    System.Net.Sockets.SocketOptionName.MulticastTimeToLive, 1);

                endPoint = new IPEndPoint(ip, Int32.Parse(port));

                socket.Connect(endPoint);
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Problem creating socket! Connection failed!");
            }
        }

        /// <summary>
        /// Runs on a timer thread. It lets restartTimerIfResendDisabled act first, then restarts
        /// the interval in every case.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            restartTimerIfResendDisabled();
            /*
             * Restart timer on every tick 
             * */
            _timer.Stop();
            _timer.Start();
        }

        public string AppMode
        {
            get { return _appMode; }
        }

        /*
         * This setter is used to enable/disable sender resend of packet
         * that has not been sent dye to some error with sockets...
         * */
        public bool ResendAllowed
        {
            get { return _resendAllowed; }
            // True restarts the 30-second interval from zero; false stops the timer until it is
            // enabled again.
            set
            {
                _resendAllowed = value;
                /*
                 * If dada should be resent restart timer
                 * else stop timer
                 * */
                if (value == true)
                {
                    _timer.Stop();
                    _timer.Start();
                }
                else if (value == false)
                {
                    _timer.Stop();
                }
            }
        }

        /// <summary>
        /// Returns the flag as text, "1" or "0".
        /// </summary>
        public string getSavedToFile() {
            if (_savedToFile) return "1";
            else return "0";
        }

        public void setSavedToFile(bool saved) {
            _savedToFile = saved;
        }

        public int getLastSent() {
            return lastSent;
        }

        /// <summary>
        /// Returns the active list itself, not a copy, so callers see datagrams added by later
        /// sends.
        /// </summary>
        public ArrayList getListInUse() {
            if (listInUse == 1)
                return list1;
            else
                return list2;
        }

        public void setLastSent(int i) {
            lastSent = i;
        }

        public void clearLists() {
            list1.Clear();
            list2.Clear();
        }

        /*
         * Numbering and packets kept for the listeners' resend requests start anew...
         * */
        public void resetListeners() {
            lastSent = 0;
            listInUse = 1;
            clearLists();
            sentData.Clear();
        }

        /*
         * Application data passed down for sending is inserted in data array 
         * on indeces 0-3, as integer second argumnet passed is packet number
         * which is added in data array after integer and all remaining indeces[4:1493]
         * of data array are used for placing user data.
         * If user data are more on length then 1489 as much as needed packets are sent...
         * 
         * NOTE: 
         * 1489 is maximum length of user data to be sent...
         * */
        private byte[] insertPacketNumber(byte[] data, string packetNumberString)
        {
            int i = 0;
            for (; i < packetNumberString.Length; i++)
                data[i] = (byte)packetNumberString[i];
           
            data[packetNumberString.Length] = (byte)'|';

            return data;
        }

        /// <summary>
        /// Sends an already framed datagram three times unchanged, so data must already carry its
        /// number, '|' and CRC, such as an entry from getListInUse.
        /// </summary>
        public void resendLost(byte[] data) {
            socket.Send(data, data.Length, SocketFlags.None);
            socket.Send(data, data.Length, SocketFlags.None);
            socket.Send(data, data.Length, SocketFlags.None);
        }

        /*
         * After 998 numbering starts again at 000, in the other resend list...
         * */
        private void wrapNumbering()
        {
            if (lastSent == 999) {
                lastSent = 0;

                if (listInUse == 1)
                {
                    listInUse = 2;
                    list2.Clear();
                }
                else if (listInUse == 2)
                {
                    listInUse = 1;
                    list1.Clear();
                } 
            }
        }

        public void send(string text)
        {
            // Wraps before numbering, so 998 stays in the old list and the new one starts with 000.
            wrapNumbering();
                 
            String pos = "";

            // Zero-pads to three digits: 7 becomes "007", 42 becomes "042".
            if (lastSent < 10)
                pos = "00" + lastSent.ToString();
            else if (lastSent < 100)
                pos = "0" + lastSent.ToString();
            else
                pos = lastSent.ToString();

            Boolean addToList = true;

            // Text shorter than three characters makes Substring throw here, before anything is
            // sent.
            if (text.Substring(0, 1).Equals("0") && text.Substring(2, 1).Equals("2"))
            {
                addToList = false;
                // Control messages always carry 000 and leave lastSent unchanged, so they do not
                // use a number the receiver is waiting for.
                text = "000|" + text;
            }
            else
            {
                text = pos + "|" + text;
                lastSent++;
            }

            CRC32 crc32 = new CRC32(CRC32.DefaultPolynomial);
            ++_packetNumber;
            _resendAllowed = true;

            byte[] data;
            byte[] hash = null;
            String tempString = "";

            // Text under 1490 characters (header included) fits in one datagram of text.Length + 5
            // bytes, hashed once over the whole text. Longer text uses a 1500-byte buffer and a
            // hash per chunk.
            if (text.Length < 1490)
            {
                data = new byte[text.Length + 5];
                hash = crc32.ComputeHash(text);
            }
            else
                 data = new byte[1500];
           
            // index is the write position in the current datagram. Example: 1495 characters give a
            // first datagram with characters 0 to 1490 (1496 bytes), then a second datagram "NNN|"
            // plus the last 4 characters, '|' and CRC, which is 13 bytes.
            for (int counter = 0, index = 0; counter < text.Length; counter++)
            {
                data[index] = (byte)text[counter];
                tempString = tempString + (text[counter]);

                // index 1490 means the chunk already holds 1491 bytes, leaving room for '|' and 4
                // CRC bytes below 1500.
                if (index == 1490 || counter == text.Length - 1)
                {
                    try
                    {
                        try
                        {
                            // sentData stores each chunk's text with its send time;
                            // restartTimerIfResendDisabled only checks whether it is empty.
                            if (tempString[0] != 'C')
                                sentData.Add(new DictionaryEntry(DateTime.Now, tempString));
                        }
                        catch (System.Exception)
                        {
                        }                        

                        // For long text each chunk is hashed on its own, including its own header,
                        // matching what Receiver hashes after stripping the last 5 bytes.
                        if (text.Length >= 1490)
                            hash = crc32.ComputeHash(tempString);

                        // 124 is the ASCII code of '|'. The CRC bytes follow at index + 2 to index
                        // + 5, so the datagram's last five bytes are always '|' plus the hash.
                        data[index + 1] = 124;
                        for (int i = 0; i < hash.Length; i++)
                            data[index + i + 2] = hash[i];
                        // The packet ends with its CRC: the buffer's unused end is not sent.
                        Array.Resize(ref data, index + 6);


                        //SAVE RADI USPESNOG SLANJA CEO PAKET...
                        if (addToList) {
                            // A clone is stored because data is zeroed and resized for the next
                            // chunk below.
                            if (listInUse == 1)
                                list1.Add(data.Clone());
                            else if (listInUse == 2)
                                list2.Add(data.Clone());
                        }

                        socket.Send(data, data.Length, SocketFlags.None);
                        if (_logger != null)
                            _logger.writeSentDataToLogFile(data);

                        //reset our data
                        for (int i = 0; i < data.Length; i++)
                            data[i] = 0;

                        tempString = "";
                    }
                    catch (System.Exception e)
                    {
                        // An error in one chunk is only shown; the loop then resets index and goes
                        // on with the next chunk.
                        MessageBox.Show(e.ToString());
                    }
                    index = 0;

                    // A further chunk is a message of its own, with its own number, so that the
                    // listener takes it in order and index j of the resend list stays message j.
                    if (counter < text.Length - 1)
                    {
                        if (addToList)
                            wrapNumbering();
                        Array.Resize(ref data, 1500);
                        // Ordinary chunks take the next number, which runs through wrapNumbering
                        // first; control chunks reuse "000".
                        pos = addToList ? (lastSent++).ToString("000") : "000";
                        insertPacketNumber(data, pos);
                        tempString = pos + "|";
                        index = tempString.Length;
                    }
                }
                else
                {
                    // index advances only while the chunk is open; at a boundary it is set
                    // explicitly below.
                    ++index;
                    ++_packetNumber;
                }
            }
        }
        
        /// <summary>
        /// Frames text as given, followed by '|' and its CRC. No number is added, so text must
        /// already start with its header. Nothing is sent once closeSocket has set socket to null.
        /// </summary>
        public void resend(string text) {
            
            CRC32 crc32 = new CRC32(CRC32.DefaultPolynomial);
            byte[] data;
            byte[] hash = null;

            data = new byte[text.Length + 5];

            hash = crc32.ComputeHash(text);

            for (int counter = 0; counter < text.Length; counter++)
                    data[counter] = (byte)text[counter];
       
            data[text.Length] = (byte)'|';

            for (int counter = 0; counter < hash.Length; counter++)
                data[text.Length+counter+1] = hash[counter];

            if (socket != null)
            {
                socket.Send(data, data.Length, SocketFlags.None);
                if (_logger != null)
                    _logger.writeSentDataToLogFile(data);
            }
        }


        /*
         * On closing application form is calling this method to release socket...
         * */
        public bool closeSocket()
        {
            try
            {
                socket.Close();
                _timer.Stop();
                _timer.Dispose();
                sentData.Clear();
                socket.Dispose(); socket = null;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void resetSentDataList()
        {
            /* Sent data list reset */
            sentData.Clear();
        }

        /*
         * Creating string for specific message protocol.
         * Used for sending data (info) about panel colors by presenter...
         * 
         * All data stored in list with all of them need to be places in string 
         * (messege to be sent) along with packet time of sending...
         * 
         * */
        private String createPacketData(List<string> data)
        {
            String finalString = DateTime.Now.ToString();
            foreach (string s in data)
            {
                finalString += s + "|";
            }
            return finalString;
        }

        /// <summary>
        /// Example: brush size 3 and one point (10, 20) give the brushDrawing value as text, then
        /// "|&lt;now&gt;|3|10|20|".
        /// </summary>
        public string encodeDrawingData(int brushSize, List<int[]> coordinates)
        {
            String message;
            message = operationType.brushDrawing.ToString() + "|" + DateTime.Now.ToString() + "|" + brushSize.ToString() + "|";
            
            foreach (int[] coord in coordinates) {
                message = message + coord[0].ToString() + "|" + coord[1].ToString() + "|";
            }

            return message;
        }


        /*
         * Called on every timer tick; if resending has been disabled
         * the timer is restarted...
         * */
        private void restartTimerIfResendDisabled()
        {
            if (sentData.Count > 0)
            {
                for(int i=0; i<sentData.Count; i++)
                { 
                    if (!_resendAllowed)
                    {
                        _timer.Stop();
                        _timer.Start();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stopping first and clearing before starting makes the next tick a full 30 seconds after
        /// an empty sentData.
        /// </summary>
        public void restartResendTimerAndData() {
            _timer.Stop();
            sentData.Clear();
            _timer.Start();
        }
    }

    public class Receiver
    {
        private System.Net.IPAddress ip;
        private System.Net.Sockets.Socket socket;
        private System.Net.IPEndPoint endPoint;

        /*
         * This list has all processed packes and it is used
         * to avoid packet duplicate processing...
         * */
        private List<DictionaryEntry> processedData;

        /*
         * On every instance of this class pass reference of Logger object
         * */
        private Logger _logger;
        /// <summary>
        /// Static and shared by all Receivers, like Sender's mode; the last constructor call
        /// decides its value.
        /// </summary>
        private static string _appMode;
        /// <summary>
        /// Starts at -1 so that the first expected number, (-1 + 1) % 999, is 000.
        /// </summary>
        private int lastReceived = -1;
        /// <summary>
        /// An empty string means no sender filter.
        /// </summary>
        private string ipAddressListening = "";

        public static string AppMode
        {
            get { return _appMode; }
        }

        public void setLastReceived(int i)
        {
            lastReceived = i;
        }

        public void listenToIP(string ip)
        {
            ipAddressListening = ip;
        }

        public Boolean isBoundToAddress()
        {
            if (ipAddressListening == "")
                return false;
            else
                return true;
        }

        /// <summary>
        /// Binds to the port on every local interface and joins the group. Errors are only shown,
        /// leaving socket possibly null or unbound.
        /// </summary>
        public Receiver(string multicastGroup, string port, Logger logger, string appMode)
        {
            _appMode = appMode;
            _logger = logger;

            processedData = new List<DictionaryEntry>();

            try {
                ip = IPAddress.Parse(multicastGroup);
                socket = new Socket(AddressFamily.InterNetwork,
                                       SocketType.Dgram,
                                       ProtocolType.Udp);

                endPoint = new IPEndPoint(IPAddress.Any, Int32.Parse(port));
                socket.Bind(endPoint);

                socket.SetSocketOption(SocketOptionLevel.IP,
                                                SocketOptionName.AddMembership,
                                                new MulticastOption(ip, IPAddress.Any));
            }
            catch (System.Exception e) {
                MessageBox.Show(e.Message);
            }          

        }

        /*
         * Getter for dynamically allocated byte array
         * 
         * */
        public byte[] receiveData(string mode)
        {
            byte[] data = new byte[1500];
            byte[] CRCHashReceived;
            byte[] userData;
            byte[] computedHash;

            EndPoint senderIP = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                // Shrinks the 1500-byte buffer to the bytes actually received, so the CRC is found
                // at the true end.
                Array.Resize(ref data, socket.ReceiveFrom(data, ref senderIP));
                _logger.writeReceivedDataToLogFile(data);
            }
            catch (System.Exception) { return null;  }

            IPEndPoint sender = (IPEndPoint)senderIP;
           
            if (mode == "Listener") {
                // Only Listener mode filters by sender, and only after listenToIP set a non-empty
                // address.
                if (ipAddressListening != sender.Address.ToString() && ipAddressListening != "")
                {
                    return null;
                }
            }

            //first retrieve CRCHash
            CRCHashReceived = getCRCHashFromReceivedData(data);

            //second retrieve user data
            userData = getUserDataFromReceivedData(data);
            if (userData == null)
                return null;
            
            //now calulate hash of user data
            CRC32 crc32 = new CRC32(CRC32.DefaultPolynomial);
            computedHash = crc32.ComputeHash(userData);
            // Frames shorter than 4 bytes give a null hash and are dropped here.
            if (CRCHashReceived == null || !compareHashResults(computedHash, CRCHashReceived))
                return null;


            // Seven bytes is the length of "000|0|2", the shortest frame the checks below read.
            if (userData.Length < 7)
                return null;
            else
                if (Encoding.ASCII.GetString(userData, 0, 7).Equals("000|0|2")) {
                    // Control messages bypass number checks in every mode and do not change
                    // lastReceived.
                    return userData.Skip<byte>(4).ToArray<byte>();
                }
                else if (mode == "Presenter") {
                    //return with no review...
                    return userData.Skip<byte>(4).ToArray<byte>();
                }
                else {
                    //control number order
                    string pos = (Encoding.ASCII.GetString(userData, 0, 3));
                    // If parsing fails, -2 is neither the expected number (0 to 998) nor above it,
                    // so the frame is dropped.
                    int receivedNumber = -2;

                    try
                    {
                        receivedNumber = System.Convert.ToInt32(pos);
                    }
                    catch (System.Exception e) {
                        MessageBox.Show("Error occured:" + e.Message);
                    }
                    
                    // Example: lastReceived 998 gives (999) % 999 = 0, so 000 is accepted next.
                    if ((lastReceived + 1) % 999 == receivedNumber)
                    {
                        lastReceived = receivedNumber;
                        return userData.Skip<byte>(4).ToArray<byte>();
                    }
                    else if (lastReceived + 1 < receivedNumber)
                    {
                        // A gap builds a request naming the last number in order. For example,
                        // lastReceived 5 and received 8 give "0|3|5". Numbers at or below
                        // lastReceived fall through to null.
                        return Encoding.ASCII.GetBytes("0|3" + "|" + lastReceived);
                    }
                    else
                        return null;
                }                       
        }

        /*
         * Checks whether hash calculated from data received is equal to
         * hash delivered with data...
         * */
        private Boolean compareHashResults(byte[] hash1, byte[] hash2)
        {
            for (int i = 0; i < hash1.Length; i++)
            {
                if (hash1[i] != hash2[i])
                    return false;
            }
            return true;
        }

        /*
         * Returns hash (CRC code) delivered with data before receiving
         * phase...
         * */
        private byte[] getCRCHashFromReceivedData(byte[] receivedData)
        {
           byte[] CRCHash = new byte[4];

           for (int index = 0; index <= receivedData.Length; index++)
             {
               if (index == receivedData.Length)
               {
                  if (index < CRCHash.Length)
                      return null;
                  // return reversed array (crc je poslan u obrnutom redosledu, kao bajtovi obrnuti...)
                  // array reversal
                  for (int i = 3; i >= 0; i--)
                      CRCHash[3 - i] = receivedData[index - i - 1];
                   return CRCHash;
               }
            }
           return null;
        }

        /*
         * Gets user data from received data...
         * */
        private byte[] getUserDataFromReceivedData(byte[] receivedData)
        {
            int dataLength = 0;

            int temp = 0;
            for (; temp <= receivedData.Length; temp++)
            {
                if (temp == receivedData.Length)
                {
                    dataLength = temp-5;
                    break;
                }
            }

            if (dataLength < 0)
                return null;

            byte[] userData = new byte[dataLength];
            for (int i = 0; i < userData.Length; i++)
                userData[i] = receivedData[i];
            
            return userData;
        }


        /// <summary>
        /// Splits on '|' and NUL characters, and each separator ends a field. The last character
        /// always joins the final field with any '|' removed. "0|3|5" gives ["0","3","5"], "a|b|"
        /// gives ["a","b"], and "a||b" gives an empty middle field. Returns null for null input.
        /// </summary>
        public List<string> getDataInfo(string data)
        {
            if (data != null)
            {
                List<string> tempData = new List<string>();

                string tempString = "";
                int sum = 0;

                for (int i = 0; i < data.Length; i++)
                {

                if (data[i] != '|' && data[i] != 0 && i != (data.Length-1))
                    {
                        tempString = tempString + data[i];
                        sum++;
                        continue;
                    }
                    
                    if ( i == (data.Length-1) ) {
                        tempString = tempString + data[i];

                        tempString = tempString.Replace("|", "");
                        tempData.Add(tempString);

                        tempString = "";
                        sum = 0;

                        break;
                    }

                    tempString = tempString.Replace("|", "");
                    tempData.Add(tempString);
                    
                    tempString = "";
                    sum = 0;
                }
                return tempData;
            }
            else
                return null;
        }

        public Boolean isBound() {
            return socket.IsBound;
        }

        /// <summary>
        /// Disconnect(true) keeps the socket reusable; returns true when it was not connected.
        /// </summary>
        public bool disconnect()
        {
            if (socket.Connected)
            {
                try
                {
                    socket.Disconnect(true);
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Reads each field from the character after the previous '|', stopping at the first NUL.
        /// The first field counts from index 1, so input is expected to begin with '|'. "|a|b|"
        /// gives ["a","b"], and text after the last '|' is not returned.
        /// </summary>
        private List<string> stringParser(string s)
        {
            List<string> list = new List<string>();
            int runner = 0;
            int afterProcessed = 0;
            for (int i = 0; (i < s.Length) && (s[i] != 0); i++)
            {
                if (s[i].Equals('|')  && ((i - runner) > 0))
                {
                    afterProcessed = i;
                    string temp = "";
                    for (int j = 1; j < (i - runner); j++)
                        temp = temp + (s[runner + j]);
                    
                    list.Add(temp);

                    runner = afterProcessed;                 
                                       
                }               
            }
            return list;
        }

        /// <summary>
        /// An entry matches only when it has the same length and every byte is equal. An empty
        /// array never matches because the inner loop does not run.
        /// </summary>
        private bool areDataProcessed(byte[] data)
        {
            int j;
            foreach (DictionaryEntry entry in processedData)
            {
                /* For each processed packet compare lengts */
                if (data.Length == (entry.Value as byte[]).Length)
                {
                    for (j = 0; j < (entry.Value as byte[]).Length; j++)
                    {
                        if ((entry.Value as byte[])[j] != data[j])
                            break;

                        if (j == data.Length - 1)
                            return true;
                    }
                }
            }
            return false;
        }
                
        public bool closeConnection()
        {
            try
            {
                socket.Close();
                socket.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores data with its arrival time unless an identical array is already kept. The list is
        /// never cleared, so each check scans everything stored so far.
        /// </summary>
        public void addProcessedData(byte[] data)
        {
            if (!areDataProcessed(data)) 
                processedData.Add(new DictionaryEntry(DateTime.Now, data));         
        }
    }

    /// <summary>
    /// Plain data holder with public fields; Options and correct stay null until assigned, while
    /// answer starts as an empty list.
    /// </summary>
    public class Poll
    {
        public int ID;
        public string Name;
        public string Question;
        public int type;
        public string[] Options;
        public bool[] correct;
        public List<Answer> answer = new List<Answer>();
    }
}
