using System.Text;

namespace Animation_Manager
{
    class XMLPacket
    {
        //buduje pakiet protokołu XML: <packet> + treść + </packet>
        public byte[] createpacket(string content)
        {
            return Encoding.GetEncoding(1250).GetBytes("<packet>" + content + "</packet>");
        }
    }
}
