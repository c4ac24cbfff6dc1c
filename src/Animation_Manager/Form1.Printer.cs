/*
 * Runs a step-by-step connection wizard for a display device and carries out the device exchanges
 * behind it, over a serial port or a TCP stream depending on rs. Most requests go out through
 * SendPacket, built with NP.CreatePacket when novi is set and with XP.createpacket otherwise. The
 * reply is then read up to ESC followed by a backslash, or up to </packet>, from serialPort1 or
 * through readPacket on stream. Replies are cut into fields at fixed positions to get port speed
 * and number, protocol, firmware version, playlists and the animation list. The panels overlap in
 * one spot, and button3_Click and the protocol readers decide which one is visible. autodet probes
 * every listed COM port at several baud rates and in both modes, and lists what it finds in
 * comboBox1.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using Animation_Manager.Properties;
using Animation_Manager;
using System.Linq;

namespace Animation_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Panels are tested in a fixed order and only the first visible one is handled, so if two
        /// were visible the earlier branch wins. Each branch hides the current panel and shows the
        /// one before it in the wizard. For example, on pan_comreczna with no device radio checked
        /// but checkBox1 checked, it goes to pan_typ and resends the configuration when
        /// wybranyprotnovi is set.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // button2 is made visible on every click, whatever panel was showing.
            button2.Visible = true;
            if (pan_początek.Visible == true)
            {
                // The first panel has nothing before it, so only the button is disabled.
                button3.Enabled = false;
            }
            else if (pan_protokolkom.Visible == true)
            {
                pan_typ.Visible = true;
                pan_protokolkom.Visible = false;
            }
            else if (pan_typ.Visible == true)
            {
                pan_typ.Visible = false;
                pan_urzadzenie.Visible = true;
            }
            else if (pan_urzadzenie.Visible == true)
            {
                // Going back to pan_początek disables button3, because that panel has no
                // predecessor.
                button3.Enabled = false;
                pan_urzadzenie.Visible = false;
                pan_początek.Visible = true;
            }
            else if (pan_comautodetekcja.Visible == true)
            {
                pan_comautodetekcja.Visible = false;
                // radioButton6 picks the panel that came before autodetection: the protocol panel
                // when checked, otherwise the manual COM panel, whose port list loadCOMCon refills
                // first.
                if (radioButton6.Checked == true)
                {
                    pan_protokolkom.Visible = true;
                }
                else
                {
                    pan_comreczna.Visible = true;                    
                    loadCOMCon();
                }
            }
            else if (pan_comreczna.Visible == true)
            {
                pan_comreczna.Visible = false;
                // The device radio buttons take priority. With none checked, checkBox1 chooses
                // between the type panel and the protocol panel.
                if (radioBonoE.Checked == true || radioDelio.Checked == true || radioDeon.Checked == true)
                    pan_urzadzenie.Visible = true;
                else if (checkBox1.Checked == true)
                {
                    pan_typ.Visible = true;
                    // sendconf is repeated only when wybranyprotnovi is set, and only sendconf's
                    // pc2 branch sets that flag in this code.
                    if (wybranyprotnovi == true)
                        sendconf();
                }
                else
                    pan_protokolkom.Visible = true;
            }
            else if (pantcpip.Visible == true)
            {
                pantcpip.Visible = false;
                if (checkBox1.Checked == true)
                {
                    pan_typ.Visible = true;
                    if (wybranyprotnovi == true)
                        sendconf();
                }
                else
                    pan_protokolkom.Visible = true;
            }
            else if (pan_tryboperacji.Visible == true)
            {
                pan_tryboperacji.Visible = false;
                if (radioButton6.Checked == true)
                {
                    pan_protokolkom.Visible = true;
                }
                else
                {
                    // ind picks the link the operation-mode panel was reached through. When true,
                    // it returns to manual COM, restores the saved port and speed, and closes the
                    // serial port so it can be reopened with the shown values. When false, it
                    // returns to TCP and closes client and stream, which must be created again
                    // before going forward.
                    if (ind == true)
                    {                        
                        loadCOMCon();
                        pan_comreczna.Visible = true;
                        portcmbox.Text = Properties.Settings.Default.com;
                        speedbox.Text = Properties.Settings.Default.speed;
                        if (serialPort1.IsOpen == true)
                            serialPort1.Close();
                    }
                    else
                    {
                        pantcpip.Visible = true;
                        client.Close();
                        stream.Close();
                    }
                }
            }
            else if (pan_dodanima.Visible == true)
            {
                pan_dodanima.Visible = false;
                pan_tryboperacji.Visible = true;
            }

            else if (PanProgrGrafHDE.Visible == true)
            {
                PanProgrGrafHDE.Visible = false;
                pan_tryboperacji.Visible = true;
            } 
            else if(pan_activedelete.Visible == true)
            {
                pan_activedelete.Visible = false;
                pan_tryboperacji.Visible = true; 
            }           
            else if (pandodgraphic.Visible == true)
            {
                // The panel to return to follows the device radio: radioHDE goes to
                // pan_tryboperacji, radioBonoE to pan_operacje, and radioDelio or radioDeon to
                // pan_operacje_printers. With none checked, no panel is left visible.
                pandodgraphic.Visible = false;
                if (radioHDE.Checked == true)
                    pan_tryboperacji.Visible = true;
                else if (radioBonoE.Checked == true)
                    pan_operacje.Visible = true;
                else if (radioDelio.Checked == true || radioDeon.Checked == true)
                    pan_operacje_printers.Visible = true;
            }
            else if (pan_delgraph.Visible == true)
            {
                // Same return rule as the add-graphic panel above.
                pan_delgraph.Visible = false;
                if (radioHDE.Checked == true)
                    pan_tryboperacji.Visible = true;
                else if (radioBonoE.Checked == true)
                    pan_operacje.Visible = true;
                else if (radioDelio.Checked == true || radioDeon.Checked == true)
                    pan_operacje_printers.Visible = true;
            }
            else if (pan_operacje.Visible == true)
            {
                // Going back to manual COM overwrites the port and speed boxes with the saved
                // settings, so unsaved edits there are lost.
                portcmbox.Text = Properties.Settings.Default.com;
                speedbox.Text = Properties.Settings.Default.speed;
                pan_operacje.Visible = false;
                pan_comreczna.Visible = true;
            }
            else if (pan_operacje_printers.Visible == true)
            {
                portcmbox.Text = Properties.Settings.Default.com;
                speedbox.Text = Properties.Settings.Default.speed;
                pan_operacje_printers.Visible = false;
                pan_comreczna.Visible = true;
            }
            else if (pan_progr_graf.Visible == true)
            {
                // pominBtn is hidden when returning to pan_operacje and shown again on the panels
                // of the graphic programming chain.
                pan_progr_graf.Visible = false;
                pan_operacje.Visible = true;
                pominBtn.Visible = false;
            }
            else if (pan_lista_odtw.Visible == true)
            {
                pan_lista_odtw.Visible = false;
                pan_progr_graf.Visible = true;
                pominBtn.Visible = true;
            }
            else if (pan_progr_reklam.Visible == true)
            {
                pan_progr_reklam.Visible = false;
                pan_lista_odtw.Visible = true;
                pominBtn.Visible = true;
            }
            else if (pan_ust_pix.Visible == true)
            {
                pan_ust_pix.Visible = false;
                pan_progr_reklam.Visible = true;
            }
        }

        /// <summary>
        /// Sends the "^c" request and reads the whole reply, waiting for the terminator on serial
        /// or pausing 100 ms and then allowing 2000 ms on TCP. It splits the reply on CR and
        /// converts field 27 for "PC" or field 33 for "PC2" through ParseComSpeed. Any other name
        /// still triggers the exchange but returns 0. A reply with too few fields or a non-numeric
        /// field throws to the caller.
        /// </summary>
        private int PCPortSpeed(string port)
        {
            SendPacket(NP.CreatePacket("^c"));
            string chr;
            if (rs)
            {
                chr = serialPort1.ReadTo("\x1B" + @"\");
            }
            else
            {
                Thread.Sleep(100);
                chr = readPacket(stream, "\x1B" + @"\", 2000);
            }
            string[] znaki;
            // Field indexes count from zero in the CR-split array, so field 27 is the 28th
            // CR-separated piece.
            znaki = chr.Split('\r');
            if (port.CompareTo("PC") == 0)
                return ParseComSpeed(Convert.ToInt32(znaki[27]));
            else if(port.CompareTo("PC2") == 0)
                return ParseComSpeed(Convert.ToInt32(znaki[33]));
            else
                return 0;
        }

        /// <summary>
        /// Codes 0 to 7 map upward through the usual rates, for example 0 to 1200, 3 to 9600, 5 to
        /// 38400 and 7 to 115200. Any other code falls back to 9600, the same as code 3.
        /// </summary>
        private int ParseComSpeed(int value)
        {
            switch (value)
            {
                case (0):
                    return 1200;
                case (1):
                    return 2400;
                case (2):
                    return 4800;
                case (3):
                    return 9600;
                case (4):
                    return 19200;
                case (5):
                    return 38400;
                case (6):
                    return 57600;
                case (7):
                    return 115200;
                default:
                    return 9600;
            }
        }

        /// <summary>
        /// Uses the same "^c" exchange and CR split as PCPortSpeed, but returns the raw integer of
        /// field 91 for "PC" or field 95 for "PC2", with no mapping. Other names return 0.
        /// </summary>
        private int PCPortNumber(string port)
        {
            SendPacket(NP.CreatePacket("^c"));
            string chr;
            if (rs)
            {
                chr = serialPort1.ReadTo("\x1B" + @"\");
            }
            else
            {
                Thread.Sleep(100);
                chr = readPacket(stream, "\x1B" + @"\", 2000);
            }
            string[] znaki;
            znaki = chr.Split('\r');
            if (port.CompareTo("PC") == 0)
                return Convert.ToInt32(znaki[91]);
            else if (port.CompareTo("PC2") == 0)
                return Convert.ToInt32(znaki[95]);
            else
                return 0;
        }

        /// <summary>
        /// Maps 1 to 6 onto 42 to 47, which is the input plus 41. Everything else, including the 0
        /// that checkPCPortConnection returns when nothing is active, gives 0.
        /// </summary>
        private int returnConfigurationNumberOfPort(int PC2Port)
        {
            switch (PC2Port)
            {
                case 1:
                    return 42;
                case 2:
                    return 43;
                case 3:
                    return 44;
                case 4:
                    return 45;
                case 5:
                    return 46;
                case 6:
                    return 47;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sends the single byte 0x05 and tests bit 1 of the first reply byte. BitArray numbers
        /// bits from the least significant end, so that bit is mask 0x02. For example, a reply of
        /// 0x03 gives true and 0x01 gives false. A timeout or read error gives false.
        /// </summary>
        private bool checkPrinterReady()
        {
            if (rs)
            {
                try
                {
                    serialPort1.ReadTimeout = 10000;
                    byte[] config = { 0x05 };
                    // Both buffers are emptied before writing, so an earlier leftover byte is not
                    // taken as this status reply.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(config, 0, config.Length);
                    byte[] data = new byte[10];
                    serialPort1.Read(data, 0, 1);

                    BitArray bitArray = new BitArray(data);
                    if (bitArray[1] == true) // Pierwszy bit kontra mój Bit
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // After a serial failure the port is closed, and the next serial exchange must
                    // reopen it.
                    if (serialPort1.IsOpen == true)
                        serialPort1.Close();
                    return false;
                }
            }
            else
            {
                // On TCP the write happens before the try, so a write failure reaches the caller
                // instead of returning false. The read waits up to 5 seconds.
                stream.ReadTimeout = 5000;
                byte[] config = { 0x05 };
                stream.Write(config, 0, config.Length);
                try
                {
                    byte[] data = new byte[1000]; //or some other size
                    // Only one byte is requested. Just index 1 of the BitArray, built over the
                    // whole buffer, is checked, so the rest of the buffer does not affect the
                    // result.
                    stream.Read(data, 0, 1);

                    BitArray bitArray = new BitArray(data);
                    if (bitArray[1] == true) // Pierwszy bit kontra mój Bit
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Asks GetRS232ActivePort about slots 1 to 6 in order and returns the first slot that
        /// reports true, so the lowest active slot wins. It returns 0 when none does.
        /// </summary>
        public int checkPCPortConnection(string port)
        {
            if (GetRS232ActivePort(1, port))
                return 1;
            else if (GetRS232ActivePort(2, port))
                return 2;
            else if (GetRS232ActivePort(3, port))
                return 3;
            else if (GetRS232ActivePort(4, port))
                return 4;
            else if (GetRS232ActivePort(5, port))
                return 5;
            else if (GetRS232ActivePort(6, port))
                return 6;
            else
                return 0;
        }

        /// <summary>
        /// The query sent depends on PrinterVersion. The reply is read with a 1500 ms serial
        /// timeout, where a timeout becomes an empty string, or with 500 ms over TCP. senddlenovi
        /// then runs, and its result must be true before the reply text can pick a port. The result
        /// is always "PC" or "PC2".
        /// </summary>
        public string checkPortConnection()
        {
            string ret = "";
            string args = "";
            bool novrs = false;
            if (PrinterVersion == VERSION_HDE_ONLINE)
            {
                SendPacket(NP.CreatePacket("50$i"));
            }
            else
                SendPacket(NP.CreatePacket("0;0?l"));
            // This timeout is set even when TCP is in use, where it has no effect on the
            // readPacket call.
            serialPort1.ReadTimeout = 1500;
            if (rs)
            {
                try
                {
                    args = serialPort1.ReadTo("\x1B" + @"\");
                }
                catch
                {
                    args = "";
                }
            }
            else
            {
                args = readPacket(stream, "\x1B" + @"\", 500);
            }
            novrs = senddlenovi();
            if (PrinterVersion == VERSION_HDE_ONLINE)
            {
                // Online version: "PC2" when the reply contains PC2 and novrs is true, and "PC"
                // when it contains PC1 and novrs is true. Every other case gives "PC2", so novrs
                // false always gives "PC2".
                if (args.Contains("PC2") & novrs)
                    ret = "PC2";
                else
                    if (args.Contains("PC1") & novrs)
                    {
                        ret = "PC";
                    }
                    else
                    {
                        ret = "PC2";
                    }
            }
            else
            {
            // Other versions follow the same rule, except that an empty reply gives "PC" whatever
            // novrs is. For example, an empty reply gives "PC", while reply "x" with novrs false
            // gives "PC2".
            if ((args.Count() > 0 && args.Contains("PC2")) & novrs)
                ret = "PC2";
            else
                if (args.Count() <= 0 || (args.Contains("PC1") & novrs))
                {
                    ret = "PC";
                }
                else
                {
                    ret = "PC2";
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks for the firmware version in the current protocol and classifies the reply by
        /// substrings, checked in order so the first match wins. In the novi branch, version-2
        /// markers give VERSION_HDE2 and version-3 markers give VERSION_HDE3. "ONLINE" or "online"
        /// gives VERSION_HDE_ONLINE, and a 4.00 marker gives VERSION_DEON4. Everything else gives
        /// VERSION_HDE. Each call is a full device round-trip.
        /// </summary>
        public int HDEVersion()
        {
            string args;
            if (novi)
            {
                SendPacket(NP.CreatePacket("30#v"));
                args = ReadVersion();

                // The version-number tests come before the online test, so a reply carrying both a
                // version marker and "ONLINE" is classed by its version marker.
                if (args.Contains("HD E/2."))
                    return VERSION_HDE2;
                else if (args.Contains("HD AE/2."))
                    return VERSION_HDE2;
                else if (args.Contains("HD A E/2."))
                    return VERSION_HDE2;
                else if (args.Contains("HD E/3."))
                    return VERSION_HDE3;
                else if (args.Contains("HD A E/3."))
                    return VERSION_HDE3;
                else if (args.Contains("HD B E/3."))
                    return VERSION_HDE3;
                else if (args.Contains("ONLINE") || args.Contains("online"))
                    return VERSION_HDE_ONLINE;
                else if (args.Contains("Deon E/4.00"))
                    return VERSION_DEON4;
                else
                    return VERSION_HDE;
            }
            else
            {
                SendPacket(XP.createpacket("<info action=\"version\" version=\"\" date=\"\"></info>"));
                args = ReadVersion();
                // In XML mode an online reply, matched in any letter case, is reported as
                // VERSION_HDE3. This branch never returns VERSION_HDE_ONLINE or VERSION_DEON4.
                if (args.Contains("HD E 2"))
                    return VERSION_HDE2;
                else if (args.Contains("HD E 3") || args.Contains("HD B E 3") || args.Contains("HD A E 3") || args.ToLower().Contains("online"))
                    return VERSION_HDE3;
                else
                    return VERSION_HDE;
            }
        }

        /// <summary>
        /// Requests playlist slot index, formats the reply with the parser for the current
        /// protocol, and appends the result to PlaylistGraphicListBox. It returns the raw reply. If
        /// reading or the XML parse throws, nothing is added and whatever was read so far is
        /// returned, which is "" when the read itself failed.
        /// </summary>
        public string CheckPlaylist(int index)
        {
            string args = "";
            try
            {
                if (novi)
                {
                    // The slot number is written in decimal followed by "/". For example, index 3
                    // sends "1;1@API3/".
                    SendPacket(NP.CreatePacket("1;1@API" + index + "/"));
                    if (rs)
                    {
                        args = serialPort1.ReadTo("\x1B" + @"\");
                    }
                    else
                    {
                        args = readPacket(stream, "\x1B" + @"\", 2000);
                    }
                    PlaylistGraphicListBox.Items.Add(ParsePlaylist(args));
                }
                else
                {
                    SendPacket(XP.createpacket("<animation action=\"receiveplaylist\" id=\"" + index + "\"></animation>"));
                    if (rs)
                    {
                        args = serialPort1.ReadTo("</packet>");
                    }
                    else
                    {
                        args = readPacket(stream, "</packet>", 2000);
                    }
                    PlaylistGraphicListBox.Items.Add(ParsePlaylistXML(args,index));
                }

                return args;
            }
            catch
            {
                return args;
            }
        }

        /// <summary>
        /// Sends a delete request for every slot from 0 to ANIMATION_PLAYLIST_COUNT − 1 without
        /// reading any replies. It returns 1 once all are sent, or 0 at the first send exception,
        /// leaving the later slots untouched.
        /// </summary>
        public int RemovePlaylist()
        {
            int i = 0;

            while (i < ANIMATION_PLAYLIST_COUNT)
            {
                try
                {
                    if (novi)
                    {
                        SendPacket(NP.CreatePacket("2;2@API" + i + "/"));
                    }
                    else
                    {
                        SendPacket(XP.createpacket("<animation action=\"deleteplaylist\" id=\"" + i + "\"></animation>"));
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
                i++;
            }
            return 1;
        }

        /// <summary>
        /// Each attribute is found at the first occurrence of its name and skips the name's length
        /// plus 2 characters for =". The value is then read up to the next quote. For example,
        /// "name" plus 6 lands just after name=". A reply of 46 characters or fewer counts as an
        /// empty slot and yields the fixed placeholder line carrying index.
        /// </summary>
        public string ParsePlaylistXML(string packet, int index)
        {
            string ret = "";
            if (packet.Length > 46)
            {

                // "active" is 6 characters, so +8 lands on the value, and only that one character
                // is kept.
                string active = packet.Substring(packet.IndexOf("active") + 8, 1);
                if (active.CompareTo("1") == 0)
                    active = "Tak";
                else
                    active = "Nie";
                string id = packet.Substring(packet.IndexOf("id") + 4);
                id = id.Substring(0, id.IndexOf("\""));
                string name = packet.Substring(packet.IndexOf("name") + 6);
                name = name.Substring(0, name.IndexOf("\""));
                string datefrom = packet.Substring(packet.IndexOf("datetimestart") + 15);
                datefrom = datefrom.Substring(0, datefrom.IndexOf("\""));
                // The date-time value needs the time at characters 11 to 15 as hh:mm. Hours and
                // minutes go through int to drop leading zeros, so "09:05" gives 9 and 5.
                string timefrom = datefrom.Substring(11, 5);
                string hfrom = timefrom.Substring(0, 2);
                string mfrom = timefrom.Substring(3, 2);
                hfrom = Convert.ToInt32(hfrom).ToString();
                mfrom = Convert.ToInt32(mfrom).ToString();

                // The displayed date is built from character positions 8–9, then 3–4, then 0–1 of
                // the first ten characters, joined with dashes.
                datefrom = datefrom.Substring(0, 10);
                string dfrom = datefrom.Substring(8, 2);
                string mdfrom = datefrom.Substring(3, 2);
                string ydfrom = datefrom.Substring(0, 2);


                string dateto = packet.Substring(packet.IndexOf("datetimestop") + 14);
                dateto = dateto.Substring(0, dateto.IndexOf("\""));
                string timeto = dateto.Substring(11, 5);
                string hto = timeto.Substring(0, 2);
                string mto = timeto.Substring(3, 2);
                hto = Convert.ToInt32(hto).ToString();
                mto = Convert.ToInt32(mto).ToString();

                dateto = dateto.Substring(0, 10);
                string dto = dateto.Substring(8, 2);
                string mdto = dateto.Substring(3, 2);
                string ydto = dateto.Substring(0, 2);

                // days is a bitmask. Each of the masks pn, wt, sr, cz, pt, sb and nd that overlaps
                // it adds its label in that order, and a value overlapping none gives "brak".
                string days = packet.Substring(packet.IndexOf("day") + 5);
                days = days.Substring(0, days.IndexOf("\""));
                string sdays = "";
                if ((Convert.ToInt32(days) & pn) > 0)
                    sdays += " Pn";
                if ((Convert.ToInt32(days) & wt) > 0)
                    sdays += " Wt";
                if ((Convert.ToInt32(days) & sr) > 0)
                    sdays += " Śr";
                if ((Convert.ToInt32(days) & cz) > 0)
                    sdays += " Cz";
                if ((Convert.ToInt32(days) & pt) > 0)
                    sdays += " Pt";
                if ((Convert.ToInt32(days) & sb) > 0)
                    sdays += " Sb";
                if ((Convert.ToInt32(days) & nd) > 0)
                    sdays += " Nd";
                if (sdays.CompareTo("") == 0)
                    sdays = "brak";

                string repeat = packet.Substring(packet.IndexOf("repeat") + 8);
                repeat = repeat.Substring(0, repeat.IndexOf("\""));
                string disptime = "";
                // dispdate is extracted only for VERSION_HDE3 or VERSION_HDE_ONLINE. Each
                // HDEVersion call here and below is another device round-trip made during parsing.
                if (HDEVersion() == VERSION_HDE3 || HDEVersion() == VERSION_HDE_ONLINE)
                {
                    disptime = packet.Substring(packet.IndexOf("dispdate") + 10);
                    disptime = disptime.Substring(0, disptime.IndexOf("\""));
                }

                // "default" is 7 characters, so +9 lands on its value, and only "1" becomes "Tak".
                string @default = packet.Substring(packet.IndexOf("default") + 9);
                @default = @default.Substring(0, @default.IndexOf("\""));
                if (@default.CompareTo("1") == 0)
                    @default = "Tak";
                else
                    @default = "Nie";

                string vertical = packet.Substring(packet.IndexOf("clocksettingvertical") + 22);
                vertical = vertical.Substring(0, vertical.IndexOf("\""));

                string horizontal = packet.Substring(packet.IndexOf("clocksettinghorizontal") + 24);
                horizontal = horizontal.Substring(0, horizontal.IndexOf("\""));

                string clockvisible = packet.Substring(packet.IndexOf("clockvisible") + 14);
                clockvisible = clockvisible.Substring(0, clockvisible.IndexOf("\""));
                if (clockvisible.CompareTo("1") == 0)
                    clockvisible = "Tak";
                else
                    clockvisible = "Nie";

                // The two output forms differ only in the trailing display-time part, added for
                // VERSION_HDE3 and VERSION_HDE_ONLINE.
                if (HDEVersion() != VERSION_HDE3 && !(HDEVersion() == VERSION_HDE_ONLINE))
                    ret = "Nr " + id + "  Aktywny: " + active + "     Animacja: " + name + "   Data od: " + dfrom + "-" + mdfrom + "-" + ydfrom + "     Data do: " + dto + "-" + mdto + "-" + ydto + "     Godzina rozp: " + hfrom + ":" + mfrom + ":0    Godzina zakończenia: " + hto + ":" + mto + ":0     Dni wyśw. " + sdays + "       Ilość Powtórzeń: " + repeat + "    Animacja domyślna " + @default + "    Pozycja w pionie: " + PositionName(vertical) + "    Pozycja w poziomie: " + PositionName(horizontal) + "    Zegar widoczny: " + clockvisible;
                else
                    ret = "Nr " + id + "  Aktywny: " + active + "     Animacja: " + name + "   Data od: " + dfrom + "-" + mdfrom + "-" + ydfrom + "     Data do: " + dto + "-" + mdto + "-" + ydto + "     Godzina rozp: " + hfrom + ":" + mfrom + ":0    Godzina zakończenia: " + hto + ":" + mto + ":0     Dni wyśw. " + sdays + "       Ilość Powtórzeń: " + repeat + "    Animacja domyślna " + @default + "    Pozycja w pionie: " + PositionName(vertical) + "    Pozycja w poziomie: " + PositionName(horizontal) + "    Zegar widoczny: " + clockvisible + "     Czas wyświetlenia: " + disptime;
            }
            else
                ret = "Nr " + index + "  Aktywny: Nie     Animacja: brak   Data od: 10-1-1     Data do: 10-1-1     Godzina rozp: 0:0:0    Godzina zakończenia: 0:0:0     Dni wyśw. brak       Ilość Powtórzeń: 0    Animacja domyślna Nie    Pozycja w pionie: Środek    Pozycja w poziomie: Środek    Zegar widoczny: Nie";
            return ret;
        }
        /// <summary>
        /// Expected layout: character 2 is the active flag. The id runs from character 7 to the
        /// first "/", and the name runs from after the first "/" up to the first CR. After that CR,
        /// the '/'-separated fields are: 0–2 start date, 3–5 end date, 6–7 start hour and minute,
        /// 9–10 end hour and minute, 12 day mask, 13 repeats, 14 default flag, 15–16 positions, 17
        /// clock flag and 18 display time. Any exception returns whatever ret held by then, so ""
        /// if it failed before the line was built.
        /// </summary>
        public string ParsePlaylist(string packet)
        {

            string[] data = null;
            string ret = "";
            try
            {

                // Only "1" at this position counts as active ("Tak"). Any other character gives
                // "Nie".
                string active = packet.Substring(2, 1);
                if (active.CompareTo("1") == 0)
                    active = "Tak";
                else
                    active = "Nie";
                string id = packet.Substring(7);
                id = id.Substring(0, id.IndexOf("/"));
                string rest = packet.Substring(packet.IndexOf("/") + 1);
                string name = rest.Substring(0, rest.IndexOf("\r"));
                rest = rest.Substring(rest.IndexOf("\r") + 1);

                data = rest.Split('/');


                string sdays = "";
                if ((Convert.ToInt32(data[12]) & pn) > 0)
                    sdays += " Pn";
                if ((Convert.ToInt32(data[12]) & wt) > 0)
                    sdays += " Wt";
                if ((Convert.ToInt32(data[12]) & sr) > 0)
                    sdays += " Śr";
                if ((Convert.ToInt32(data[12]) & cz) > 0)
                    sdays += " Cz";
                if ((Convert.ToInt32(data[12]) & pt) > 0)
                    sdays += " Pt";
                if ((Convert.ToInt32(data[12]) & sb) > 0)
                    sdays += " Sb";
                if ((Convert.ToInt32(data[12]) & nd) > 0)
                    sdays += " Nd";
                if (sdays.CompareTo("") == 0)
                    sdays = "brak";

                string defaultValue = "Nie";
                if (data[14].CompareTo("1") == 0)
                    defaultValue = "Tak";
                else
                    defaultValue = "Nie";

                string clockvisible = "Nie";
                if (data[17].CompareTo("1") == 0)
                    clockvisible = "Tak";
                else
                    clockvisible = "Nie";

                // For VERSION_HDE3 or VERSION_HDE_ONLINE, field 18 is also required. A reply
                // without it throws and returns "", with no PlayList added.
                if (HDEVersion() == VERSION_HDE3 || HDEVersion() == VERSION_HDE_ONLINE)
                    ret = "Nr " + id + "  Aktywny: " + active + "     Animacja: " + name + "   Data od: " + data[0] + "-" + data[1] + "-" + data[2] + "     Data do: " + data[3] + "-" + data[4] + "-" + data[5] + "     Godzina rozp: " + data[6] + ":" + data[7] + ":0    Godzina zakończenia: " + data[9] + ":" + data[10] + ":0     Dni wyśw. " + sdays + "       Ilość Powtórzeń: " + data[13] + "   Animacja domyślna " + defaultValue + "    Pozycja w pionie: " + PositionName(data[15]) + "    Pozycja w poziomie: " + PositionName(data[16]) + "    Zegar widoczny: " + clockvisible + "      Czas wyświetlenia: " + data[18];
                else
                    ret = "Nr " + id + "  Aktywny: " + active + "     Animacja: " + name + "   Data od: " + data[0] + "-" + data[1] + "-" + data[2] + "     Data do: " + data[3] + "-" + data[4] + "-" + data[5] + "     Godzina rozp: " + data[6] + ":" + data[7] + ":0    Godzina zakończenia: " + data[9] + ":" + data[10] + ":0     Dni wyśw. " + sdays + "       Ilość Powtórzeń: " + data[13] + "    Animacja domyślna " + defaultValue + "    Pozycja w pionie: " + PositionName(data[15]) + "    Pozycja w poziomie: " + PositionName(data[16]) + "    Zegar widoczny: " + clockvisible;



                // The PlayList entry reuses the same date and time pieces and goes into the shared
                // PlaylistGraphicForm.playList. It is added only after the display line was built,
                // and a failure here still returns that line.
                PlayList playlist = new PlayList();
                playlist.DateFrom = data[0] + "-" + data[1] + "-" + data[2];
                playlist.DateTo = data[3] + "-" + data[4] + "-" + data[5];
                playlist.TimeFrom = data[6] + ":" + data[7] + ":0";
                playlist.TimeTo = data[9] + ":" + data[10] + ":0";
                PlaylistGraphicForm.playList.Add(playlist);


                return ret;
            }
            catch
            {
                return ret;
            }
        }
        /// <summary>
        /// Only the exact strings "0" to "4" map to a position label, so "01" or " 1" gives "Brak
        /// Informacji".
        /// </summary>
        private string PositionName(string PosNumber)
        {
            if (PosNumber.CompareTo("0") == 0)
                return "Lewa";
            else if (PosNumber.CompareTo("1") == 0)
                return "Prawa";
            else if (PosNumber.CompareTo("2") == 0)
                return "Góra";
            else if (PosNumber.CompareTo("3") == 0)
                return "Dół";
            else if (PosNumber.CompareTo("4") == 0)
                return "Środek";
            else
                return "Brak Informacji";
        }

        /// <summary>
        /// Requests the animation list, cuts a fixed header (5 characters in novi mode, 52 in XML
        /// mode), and stops at the first CR or '&lt;' before splitting on ';'. A trailing ';'
        /// leaves an empty last element, so "a;b;" gives "a", "b" and "". Any failure returns null.
        /// </summary>
        public string[] CheckAnimationList()
        {
            string[] ret = null;
            try
            {
                string chr;
                if (novi)
                {
                    string endline = "\r";
                    SendPacket(NP.CreatePacket("30;0@A0/0/"+endline+endline));
                    if (rs)
                        chr = serialPort1.ReadTo("\x1B" + @"\");
                    else
                        chr = readPacket(stream, "\x1B" + @"\", 5000);
                    
                    chr = chr.Substring(5);
                    chr = chr.Substring(0, chr.IndexOf("\r"));
                }
                else
                {
                    SendPacket(XP.createpacket("<animation action=\"readlist\"></animation>"));
                    if (rs)
                        chr = serialPort1.ReadTo("</packet>");
                    else
                        chr = readPacket(stream, "</packet>", 5000);
                    chr = chr.Substring(52);
                    chr = chr.Substring(0, chr.IndexOf("<"));
                }
                ret = chr.Split(';');
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Writes seconds into configuration item 103 in the current protocol's format. No reply is
        /// read, so a refusal from the device goes unnoticed here.
        /// </summary>
        private void SetActiveAnimation(string seconds)
        {
            if (novi)
            {
                string endline = "\r";
                SendPacket(NP.CreatePacket("1^c103" + endline + seconds + endline));
            }
            else
            {
                SendPacket(XP.createpacket("<config action=\"set\"><set id=\"103\">" + seconds + "</set></config>"));
            }
        }

        /// <summary>
        /// Always uses the NP packet form, whatever novi is, to set item 5 to "2".
        /// downloadprotocoolxml reads item 5 back and reports "2" as "XML".
        /// </summary>
        private void sendconfxml()
        {
            
            string endline = "\r";
            SendPacket(NP.CreatePacket("1^c5" + endline + "2" + endline));
        }
        /// <summary>
        /// Opens the serial port if rs is set and it is closed. When pc2 is false it sends the
        /// XML-form request setting item 5 to 1. Otherwise it sends the NP-form request with value
        /// 1 and switches to XML requests by setting wybranyprotnovi true and novi false. Every
        /// exception is swallowed, so the caller gets no failure signal.
        /// </summary>
        private void sendconf()
        {
            try
            {
                if (rs && serialPort1.IsOpen == false)
                    serialPort1.Open();
               if (!pc2)
                {
                    SendPacket(XP.createpacket("<config action=\"set\"><set id=\"5\">1</set></config>"));
                }
                else
                {
                    string endline = "\r";
                    SendPacket(NP.CreatePacket("1^c5" + endline + "1" + endline));
                    wybranyprotnovi = true;
                    novi = false;
                }
                // The port is closed on both branches and on TCP too, so the next serial exchange
                // must reopen it.
                serialPort1.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears both combo boxes and availports, then refills the port list from the system's
        /// current COM names in text order, where COM10 sorts before COM2. comboBox1 is left empty
        /// for autodet to fill.
        /// </summary>
        private void loadCOMCon()
        {            
            portcmbox.Items.Clear();
            comboBox1.Items.Clear();
            comboBox1.Text = "";
            availports.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                availports.Add(s);
            }
            try
            {
                availports.Sort();
                for (int i = 0; i < availports.Count; i++)
                {
                    portcmbox.Items.Add(availports[i]);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reopens the serial port at the saved speed and name when speed is set, sends "^c" and
        /// splits the reply on CR. Field 10 must be "5", and field 11 values 0, 1 and 2 then give
        /// the three protocol labels. On those returns the port is left open. Every other reply
        /// closes the port and returns "brak".
        /// </summary>
        private string downloadprotocool()
        {
            try
            {                   
                    serialPort1.Close();
                    if (speed != null)
                    {
                        serialPort1.BaudRate = Convert.ToInt32(speed);
                        serialPort1.PortName = com;
                        if (serialPort1.IsOpen == false)
                            serialPort1.Open();
                    }
                    SendPacket(NP.CreatePacket("^c"));
                    string chr = "";
                    if(rs){
                        chr = serialPort1.ReadTo("\x1B" + @"\");
                    }
                    else{
                        Thread.Sleep(100);
                        chr = readPacket(stream, "\x1B" + @"\", 2000);
                    }

                    string[] znaki;
                    znaki = chr.Split('\r');
                    if (znaki[10].CompareTo("5") == 0)
                    {
                        if (znaki[11].CompareTo("0") == 0)
                            return ("LORRERIO Zgod.");

                        else if (znaki[11].CompareTo("1") == 0)
                            return ("LORRERIO");
                        else if (znaki[11].CompareTo("2") == 0)
                            return ("XML");
                    }
                    
               
                serialPort1.Close();
                return ("brak");
            }
            catch
            {            
                // Any failure asks whether to auto-detect. Yes shows the detection panel and runs
                // autodet with both navigation buttons disabled until it ends. Either way the
                // result is "brak".
                DialogResult result1 = MessageBox.Show("Czy chcesz przejść do automatycznego wyszukania połączenia?","Nie udało się nawiązać połączenia!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (result1.Equals(DialogResult.Yes))
                {                    
                    comboBox1.Items.Clear();
                    loadCOMCon();
                    pan_comreczna.Visible = false;
                    pan_comautodetekcja.Visible = true;
                    // DoEvents lets the newly shown detection panel paint before autodet blocks
                    // the UI thread.
                    Application.DoEvents();
                    button2.Enabled = false;
                    button3.Enabled = false;
                    autodet(true);
                    button2.Enabled = true;
                    button3.Enabled = true;
                }
                return("brak");                
            }
        }
        /// <summary>
        /// Same flow as downloadprotocool, but asks in XML for item 5. The value is the single
        /// character just before the first "&lt;/set&gt;", so "...&gt;2&lt;/set&gt;" gives "XML".
        /// When "&lt;/set&gt;" is missing, Substring gets a negative start and throws, which lands
        /// in the auto-detect prompt.
        /// </summary>
        private string downloadprotocoolxml()
        {
            try
            {
                serialPort1.Close();
                // Unlike downloadprotocool, both speed and com must be set before the port is
                // reconfigured.
                if (speed != null && com != null)
                {
                    serialPort1.BaudRate = Convert.ToInt32(speed);
                    serialPort1.PortName = com;
                    if (serialPort1.IsOpen == false)
                        serialPort1.Open();
                }
                SendPacket(XP.createpacket("<config action=\"get\"><set id=\"5\"></set></config>"));
                string chr = "";
                if (rs)
                    chr = serialPort1.ReadTo("</packet>");
                else
                {
                    Thread.Sleep(100);
                    chr = readPacket(stream, "</packet>", 2000);
                }
                chr = chr.Substring(chr.IndexOf("</set>") - 1, 1);
                if (chr.CompareTo("0") == 0)
                    return ("LORRERIO Zgod.");
                else if (chr.CompareTo("1") == 0)
                    return ("LORRERIO");
                else if (chr.CompareTo("2") == 0)
                    return ("XML");
                else
                    return ("brak");                
            }
            catch
            {
                DialogResult result1 = MessageBox.Show("Czy chcesz przejść do automatycznego wyszukania połączenia?","Nie udało się nawiązać połączenia!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (result1.Equals(DialogResult.Yes))
                {
                    comboBox1.Items.Clear();
                    loadCOMCon();
                    pan_comreczna.Visible = false;
                    pan_comautodetekcja.Visible = true;
                    Application.DoEvents();
                    button2.Enabled = false;
                    button3.Enabled = false;
                    autodet(true);
                    button2.Enabled = true;
                    button3.Enabled = true;
                }
                return("brak");
            }
        }

        /// <summary>
        /// Size limits are set before the saved Size is applied, so the restored size is held
        /// within 500×340 to 700×640. Panels are positioned, the port list is filled, and the saved
        /// IP, TCP port, COM and speed are loaded into their boxes. button3 starts disabled because
        /// the wizard opens on its first panel.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(700, 640);
            this.MinimumSize = new Size(500, 340);
            this.Size = Settings.Default.Size;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            PanelsConfigurations();
            pan_typ.Visible = false;
            button3.Enabled = false;
            loadCOMCon();
            radioButton1.Checked = true;
            radioButton4.Checked = true;
            ipbox.Text = Settings.Default.ipadress;
            tcpportbox.Text = Settings.Default.porttcp;
            portcmbox.Text = Settings.Default.com;
            speedbox.Text = Settings.Default.speed;
            this.Location = Settings.Default.Location;
        }

        /// <summary>
        /// Moves every wizard panel to the left edge at a y of 9 to 14, so they all overlap and
        /// visibility alone decides which one shows.
        /// </summary>
        public void PanelsConfigurations()
        {
            pan_operacje_printers.Location = new System.Drawing.Point(0,11);
            PanProgrGrafHDE.Location = new System.Drawing.Point(0,9);
            pan_ust_pix.Location = new System.Drawing.Point(0,9);
            pan_progr_reklam.Location = new System.Drawing.Point(0,9);
            pan_lista_odtw.Location = new System.Drawing.Point(0,12);
            pan_progr_graf.Location = new System.Drawing.Point(0,12);
            pan_operacje.Location = new System.Drawing.Point(0,12);
            pan_urzadzenie.Location = new System.Drawing.Point(0,14);
            pan_delgraph.Location = new System.Drawing.Point(0,12);
            pandodgraphic.Location = new System.Drawing.Point(0,9);
            pan_activedelete.Location = new System.Drawing.Point(0, 12);
            pan_comreczna.Location = new System.Drawing.Point(0,12);
            pan_protokolkom.Location = new System.Drawing.Point(0,12);
            pankoniec.Location = new System.Drawing.Point(0,12);
            pan_tryboperacji.Location = new System.Drawing.Point(0,9);
            pan_dodanima.Location = new System.Drawing.Point(0,12);
            pantcpip.Location = new System.Drawing.Point(0,12);
            pan_comautodetekcja.Location = new System.Drawing.Point(0,12);
            pan_początek.Location = new System.Drawing.Point(0,12);
        }

        /// <summary>
        /// For each port in portcmbox, each rate in bitrate order is tried first with novi true and
        /// then with novi false through Check. A hit calls info and may add "mode/ nazwa /port
        /// /rate" to comboBox1. The progress bar moves one step per rate. For example, with 3 ports
        /// the maximum is 24, and port 1 at rate index 2 shows 1×8+3 = 11.
        /// </summary>
        private void autodet(Boolean search)
        {

              int[] bitrate = { 115200, 9600, 19200, 57600, 1200, 2400, 4800, 38400 };

            int len = portcmbox.Items.Count;//poszukuj po kazdym porcie po kolei
            this.progressBar1.Maximum = len * bitrate.Length;
            this.progressBar1.Value = 0;

            int i = 0;
            while (i < len)
            {
                int count = 0;
                try
                {
                    if (serialPort1.IsOpen == true)
                        serialPort1.Close();
                    portcmbox.SelectedIndex = i;
                    serialPort1.PortName = portcmbox.Text;

                    for (int j = 0; j < bitrate.Length; j++)
                    {
                        progressBar1.Value = (i * bitrate.Length) + (j + 1);
                        novi = true; //LORRERIO                        
                        if (Check(bitrate[j]))
                        {
                            info(bitrate[j]);
                            string displayText = "LORRERIO/ " + nazwa + " /" + serialPort1.PortName + " /" + bitrate[j];
                            // specport is taken from serialPort1.PortName just before the
                            // comparison, so they always match and every hit increments count.
                            // Only the first hit on each port is listed, and later rates or modes
                            // on that port are dropped.
                            string specport = serialPort1.PortName;
                            if (count == 0)
                            {
                                comboBox1.Items.Add(displayText);
                            }
                            if (specport.CompareTo(serialPort1.PortName) == 0)
                            {
                                count++;
                            }
                        }
                        // novi is left false after any port has been probed, so the XML mode stays
                        // selected when detection ends.
                        novi = false; //XML
                        if (Check(bitrate[j]))
                        {
                            info(bitrate[j]);
                            string displayText = "XML/ " + nazwa + " /" + serialPort1.PortName + " /" + bitrate[j];
                            string specport = serialPort1.PortName;
                            if (count == 0)
                            {
                                comboBox1.Items.Add(displayText);
                            }
                            if (specport.CompareTo(serialPort1.PortName) == 0)
                            {
                                count++;
                            }
                        }
                    }

                }
                catch (Exception)
                {
                    // A failure on one port jumps the bar to the end of that port's steps, and the
                    // loop moves on to the next port.
                    progressBar1.Value = (i * bitrate.Length) + bitrate.Length;                    
                }
                i++;
            }
            try
            {
                // Nothing found brings up a message. Otherwise the first listed device, which is
                // the first hit on the earliest port in list order, is selected.
                if (comboBox1.Items.Count == 0)
                {
                    MessageBox.Show("Nie udało się znaleźć urządzenia.", "Nie udało się wyszukać dostępnych urządzeń!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    comboBox1.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }
    }
}
