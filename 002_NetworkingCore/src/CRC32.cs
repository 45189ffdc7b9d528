using System;

namespace NetworkingCore
{
    /*
     * Standard CRC-32 (reflected polynomial, initial value and final xor 0xFFFFFFFF).
     * Sender appends the 4 hash bytes after '|', Receiver computes them again
     * over the user data...
     * */
    public class CRC32
    {
        public const uint DefaultPolynomial = 0xEDB88320;

        private uint[] _table;

        public CRC32(uint polynomial)
        {
            _table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint entry = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((entry & 1) == 1)
                        entry = (entry >> 1) ^ polynomial;
                    else
                        entry = entry >> 1;
                }
                _table[i] = entry;
            }
        }

        /*
         * Every character is taken as the one byte Sender puts on the wire for it...
         * */
        public byte[] ComputeHash(string text)
        {
            byte[] data = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                data[i] = (byte)text[i];
            return ComputeHash(data);
        }

        /*
         * Returns the hash with its most significant byte first
         * */
        public byte[] ComputeHash(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
                crc = (crc >> 8) ^ _table[(crc ^ b) & 0xFF];
            crc ^= 0xFFFFFFFF;

            return new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
        }
    }
}
