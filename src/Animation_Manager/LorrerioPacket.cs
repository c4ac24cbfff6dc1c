/*
 * Wraps a text command in a LORRERIO frame. The text is encoded in Windows code page 1250, ESC 'P'
 * goes in front, and two checksum bytes from the inherited CalculateCheckSum and ESC '\' go after
 * it.
 */
using System;
using System.Text;

namespace Animation_Manager
{
    class LorrerioPacket : CRC
    {
        //buduje ramkę protokołu LORRERIO: ESC P + treść + suma kontrolna + ESC \
        public byte[] CreatePacket(string content)
        {
            Encoding enc = Encoding.GetEncoding(1250);
            byte[] data = enc.GetBytes(content);
            // The checksum covers only the encoded content, not the ESC 'P' header or the trailer,
            // and only its first two bytes are used.
            byte[] cs = CalculateCheckSum(data);
            // The frame adds six bytes to the content: two before, two checksum, two after. For
            // example, 10 content bytes give a 16-byte packet with the checksum at indices 12 and
            // 13, ESC at 14 and '\' at 15.
            byte[] packet = new byte[data.Length + 6];
            packet[0] = 0x1B;
            packet[1] = (byte)'P';
            Array.Copy(data, 0, packet, 2, data.Length);
            packet[data.Length + 2] = cs[0];
            packet[data.Length + 3] = cs[1];
            packet[data.Length + 4] = 0x1B;
            packet[data.Length + 5] = (byte)'\\';
            return packet;
        }
    }
}
