/*
 * Computes a one-byte XOR checksum, seeded with 0xFF, over a string's ASCII bytes and returns it
 * as two uppercase hex characters.
 */
using System;
using System.Text;

namespace Animation_Manager
{
    class CRC
    {
        protected byte[] CalculateCheckSum(byte[] data)
        {
            byte[] Output = new byte[2];
            string q;
            int cs = 0xFF;
            // For example, "A" (0x41) gives 0xBE, returned as "BE", and empty input gives "FF".
            for (int i = 0; i < data.GetLength(0); i++)
                cs ^= data[i];

            q = String.Format("{0:X2}", cs);

            Output[0] = (byte)q[0];
            Output[1] = (byte)q[1];

            return Output;
        }


        public string CalcCRC(string str) {
            return System.Text.Encoding.ASCII.GetString(CalculateCheckSum(System.Text.Encoding.ASCII.GetBytes(str)));
        }
    }
}
