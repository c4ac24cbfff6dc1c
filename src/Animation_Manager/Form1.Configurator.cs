/*
 * Part of the main form that queries a connected device's configuration and handles a few button
 * and paint events. GetRS232ActivePort sends a query with SendPacket, reads the reply from
 * serialPort1 when rs is set or from the network stream otherwise, and pulls out one value for the
 * requested port number. When novi is set the reply is split into lines; otherwise single
 * characters are cut at fixed offsets. The button handlers build text packets and send them in a
 * fixed order.
 */
namespace Animation_Manager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Ports;
    using System.Text;

    using System.Threading;
    using System.Windows.Forms;
    using System.Net.Sockets;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the device reports the expected value for PrinterComNumber 1 to
        /// 6; any other number, or any failure while querying or parsing, gives false.
        /// </summary>
        public bool GetRS232ActivePort(int PrinterComNumber, string PortName)
        {
            // PortName "PC" maps to "1", "PC2" to "2", and any other name to "0". Only the novi
            // branch compares against this value.
            string Port ="0";
            if(PortName.CompareTo("PC")==0)Port="1";
            else if(PortName.CompareTo("PC2") == 0) Port = "2";
            try
            {
                string szWybPort;
                if (novi)
                {
                    SendPacket(NP.CreatePacket("^c"));
                    if (rs)
                    {
                        szWybPort = serialPort1.ReadTo("\x1B\\");
                    }
                    else
                    {
                        // Waits before reading from the stream so the reply has time to arrive;
                        // readPacket is then given 2000 as its time limit.
                        System.Threading.Thread.Sleep(100);
                        szWybPort = readPacket(stream, "\x1B\\", 2000);
                    }
                    // The reply is split on carriage returns, and the fields are read at odd
                    // indexes 79 + 2 × (PrinterComNumber − 1). For example, port 3 reads szp[83].
                    // A shorter reply throws, and the catch turns that into false.
                    var szp = szWybPort.Split('\r');
                    switch (PrinterComNumber)
                    {
                        case 1:
                            if (szp[79].CompareTo(Port) == 0) return true;
                            else return false;
                        case 2:
                            if (szp[81].CompareTo(Port) == 0) return true;
                            else return false;
                        case 3:
                            if (szp[83].CompareTo(Port) == 0) return true;
                            else return false;
                        case 4:
                            if (szp[85].CompareTo(Port) == 0) return true;
                            else return false;
                        case 5:
                            if (szp[87].CompareTo(Port) == 0) return true;
                            else return false;
                        case 6:
                            if (szp[89].CompareTo(Port) == 0) return true;
                            else return false;
                        default:
                            return false;
                    }
                }
                // other versions
                SendPacket(XP.createpacket("<config action=\"get\"><set id=\"42\">2</set><set id=\"43\">2</set><set id=\"44\">2</set><set id=\"45\">2</set><set id=\"46\">2</set><set id=\"47\">2</set></config>"));
                string szWyb1;
                string szWyb2;
                string szWyb3;
                string szWyb4;
                string szWyb5;
                string szWyb6;
                if (rs)
                {
                    szWybPort = serialPort1.ReadTo("</packet>");
                }
                else
                {
                    System.Threading.Thread.Sleep(200);
                    szWybPort = readPacket(stream, "</packet>", 2000);
                }
                // The reply is walked by fixed character offsets. After the first 46 characters
                // are dropped, the first flag sits 13 characters in, and the cursor then moves 35
                // and afterwards 22 characters for each following flag. Each flag is one
                // character, so any change in the reply's length or layout shifts every later
                // flag.
                szWybPort = szWybPort.Substring(46);
                szWyb1 = szWybPort.Substring(13);
                szWyb1 = szWyb1.Substring(0, 1);
                szWybPort = szWybPort.Substring(35);
                szWyb2 = szWybPort.Substring(0, 1);
                szWybPort = szWybPort.Substring(22);
                szWyb3 = szWybPort.Substring(0, 1);
                szWybPort = szWybPort.Substring(22); 
                szWyb4 = szWybPort.Substring(0, 1);
                szWybPort = szWybPort.Substring(22);
                szWyb5 = szWybPort.Substring(0, 1);
                szWybPort = szWybPort.Substring(22);
                szWyb6 = szWybPort.Substring(0, 1);        
                // In this branch a port counts as active when its flag character is "1", whatever
                // PortName was passed.
                switch (PrinterComNumber)
                {
                    case 1:
                        if (szWyb1.CompareTo("1") == 0) return true;
                        else return false;
                    case 2:
                        if (szWyb2.CompareTo("1") == 0) return true;
                        else return false;
                    case 3:
                        if (szWyb3.CompareTo("1") == 0) return true;
                        else return false;
                    case 4:
                        if (szWyb4.CompareTo("1") == 0) return true;
                        else return false;
                    case 5:
                        if (szWyb5.CompareTo("1") == 0) return true;
                        else return false;
                    case 6:
                        if (szWyb6.CompareTo("1") == 0) return true;
                        else return false;
                    default:
                        return false;
                }
            }
            catch
            {
                // Timeouts, short replies and out-of-range substrings all end here and are
                // reported as an inactive port.
                return false;
            }
        }
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            // When the value is above Maximum, it is reset to 0 rather than clamped.
            if (numericUpDown2.Value > numericUpDown2.Maximum)
            {
                numericUpDown2.Value = 0;
            }
        }
        private void PanProgrGrafHDE_Paint(object sender, PaintEventArgs e)
        {
            // Hides button2 each time the panel repaints.
            button2.Visible = false;
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void button10_Click(object sender, EventArgs e)
        {
            checkErrName CE = new checkErrName();
            // Sends one text line built from errname(8), using the same prefix as the second line
            // in button10_Click_1.
            SendPacket(NP.CreatePacket("200;2;0;0;0;1;0$w" + CE.errname(8)));
        }
        private void button10_Click_1(object sender, EventArgs e)
        {
            checkErrName CE = new checkErrName();
            string endline = "\r";
            // Sends an opening packet, two text lines (the first chosen by isGraphic) and a
            // closing packet, in that order. Each text line ends with "\r".
            SendPacket(NP.CreatePacket("0;200;0$w"));
            if (!isGraphic) SendPacket(NP.CreatePacket("200;1;0;0;0;1;0$wBłąd programowania animacji" + endline));
            else SendPacket(NP.CreatePacket("200;1;0;0;0;1;0$wBłąd programowania grafiki" + endline));
            SendPacket(NP.CreatePacket("200;2;0;0;0;1;0$w" + CE.errname(8) + endline));
            SendPacket(NP.CreatePacket("1;200;0;0$w"));
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {
                // If disposing the components or the first base call throws, the form's own
                // cleanup is tried again here and the exception is swallowed.
                base.Dispose(disposing);
            }
        }
    }   
}
