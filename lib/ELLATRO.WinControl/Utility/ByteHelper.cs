using System;
using System.Collections.Generic;
using System.Text;

namespace ELLATRO.Utility
{
    public static class ByteHelper
    {
        /// <summary>
        /// The ASCII bytes of a text in a field of byteCount bytes: cut when longer, padded with
        /// spaces when shorter.
        /// </summary>
        public static List<byte> String2ByteList(string text, int byteCount)
        {
            List<byte> bytes = new List<byte>(Encoding.ASCII.GetBytes(text));
            if (bytes.Count > byteCount)
            {
                bytes.RemoveRange(byteCount, bytes.Count - byteCount);
            }
            while (bytes.Count < byteCount)
            {
                bytes.Add((byte)' ');
            }
            return bytes;
        }

        /// <summary>
        /// A value rounded to a whole number, in byteCount bytes, high byte first.
        /// </summary>
        public static List<byte> Value2ByteList(double value, int byteCount)
        {
            long number = Convert.ToInt64(value);
            List<byte> bytes = new List<byte>();
            for (int i = byteCount - 1; i >= 0; i--)
            {
                bytes.Add((byte)((number >> (8 * i)) & 0xFF));
            }
            return bytes;
        }
    }
}
