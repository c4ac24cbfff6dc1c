/*
 * Checks the byte-level output of the LORRERIO and XML packet builders, plus the error-name lookup
 * and the elapsed-time formatter. Frames are decoded with code page 1250, the single-byte Windows
 * encoding for Polish letters.
 */
using System.Text;
using Xunit;

namespace Animation_Manager.Tests
{
    //ramki protokołów, nazwy błędów i czas programowania
    public class PacketTests
    {
        static string Cp1250(byte[] b) { return Encoding.GetEncoding(1250).GetString(b); }

        [Fact]
        public void LorrerioFrameMatchesTheHandWrittenErrorQuery()
        {
            Assert.Equal("\x1BP#nB2\x1B\\", Cp1250(new LorrerioPacket().CreatePacket("#n")));
        }

        [Fact]
        public void LorrerioChecksumIsTakenOverCodePage1250Bytes()
        {
            // ESC P takes bytes 0–1 and "200;1;0;0;0;1;0$wB" takes 2–19, so byte 20 is 'ł', which
            // is 0xB3 in code page 1250.
            byte[] frame = new LorrerioPacket().CreatePacket("200;1;0;0;0;1;0$wBłąd programowania animacji\r");
            Assert.Equal(0xB3, frame[20]);
            // The frame ends with two checksum characters followed by ESC \.
            Assert.Equal("DE\x1B\\", Cp1250(frame).Substring(frame.Length - 4));
        }

        [Fact]
        public void XmlPacketWrapsContentInCodePage1250()
        {
            byte[] packet = new XMLPacket().createpacket("<line>Błąd</line>");
            Assert.Equal("<packet><line>Błąd</line></packet>", Cp1250(packet));
            // 34 bytes is one byte per character: 8 + 6 + 4 + 7 + 9. Polish letters are not
            // expanded to multi-byte UTF-8.
            Assert.Equal(34, packet.Length);
        }

        [Fact]
        public void ErrorNamesByNumber()
        {
            checkErrName names = new checkErrName();
            Assert.Equal("Nieprawidłowy bajt kontrolny", names.errname(2));
            // Numbers outside the table, whether negative or very large, give an empty string.
            Assert.Equal("", names.errname(-1));
            Assert.Equal("", names.errname(100000));
        }

        [Fact]
        public void ElapsedTimeShownAsHoursMinutesSeconds()
        {
            Time time = new Time();
            Assert.Equal("0:00:00", time.CalculateTime(0));
            // 3725 s is 1 h 2 min 5 s. Hours are not padded, while minutes and seconds are padded
            // to two digits.
            Assert.Equal("1:02:05", time.CalculateTime(3725));
        }
    }
}
