/*
 * Runs as the Next button handler of a wizard built from panels. Each click finds the first
 * visible panel in a fixed else-if chain and runs that step, usually hiding the panel and showing
 * the next one. The early steps pick the device, which sets WIDTH and HEIGHT, then the link type
 * (rs) and the protocol (novi). Connection steps test the COM port or TCP address, read
 * PrinterVersion to show or hide the playlist options, and save working port, speed or IP values
 * to the settings. Later steps send animation, graphic, playlist or schedule commands in NP or XP
 * form, chosen by novi, or pass data to BonoAnimation through fields such as sum, BHour1,
 * ProcessNumber and StaryNr, which one click sets and a later click reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;

namespace Animation_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The panels are tested in order and only the first visible one's branch runs, so each
        /// click advances one step even when that branch makes a panel further down the chain
        /// visible; the TCP/IP branch also needs both address fields filled, otherwise the chain
        /// goes on to the later checks.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        { if (pan_początek.Visible == true)
            {
                // Leaving the start panel enables button3; the error and finish paths further down
                // disable it again together with button2.
                pan_początek.Visible = false;
                pan_urzadzenie.Visible = true;
                button3.Enabled = true;
            }
            else if (pan_urzadzenie.Visible == true)
            {if (radioHDE.Checked == true)
                    {
                        // radioHDE goes on to the link-type panel with a 576 x 256 size, while the
                        // other three devices skip that panel and the protocol panel and go
                        // straight to manual COM entry.
                        pan_urzadzenie.Visible = false;
                        pan_typ.Visible = true;
                        WIDTH = 576;
                        HEIGHT = 256;
                    }
                else if (radioBonoE.Checked == true || radioDelio.Checked == true || radioDeon.Checked == true) 
                {
                        // The three checks are independent, but radio buttons that share a
                        // container allow only one to be checked, so one size pair is set: 384 x
                        // 256, 396 x 256 or 384 x 200; with no device checked nothing changes and
                        // the panel stays.
                        if (radioBonoE.Checked == true)
                        {
                            WIDTH = 384;
                            HEIGHT = 256;
                        }
                        if (radioDelio.Checked == true)
                        {
                            WIDTH = 396;
                            HEIGHT = 256;
                        }
                        if (radioDeon.Checked == true)
                        {
                            WIDTH = 384;
                            HEIGHT = 200;
                        }
                        pan_urzadzenie.Visible = false;
                        pan_comreczna.Visible = true;       
                }

            }

            else if (pan_typ.Visible == true)
            {
                // radioButton1 leads to the COM panels and sets rs, radioButton2 leads to the
                // TCP/IP panel and clears rs; checkBox1 decides whether the protocol panel is
                // skipped.
                if (pan_typ.Visible == true && radioButton1.Checked == true)
                {
                    rs = true;
                    // With checkBox1 checked the protocol panel is skipped: the COM path starts
                    // autodetection at once, and the TCP path goes straight to the address panel.
                    if (checkBox1.Checked == true)
                    {
                        pan_typ.Visible = false;
                        pan_comautodetekcja.Visible = true;
                        // DoEvents lets the newly shown autodetection panel paint before
                        // loadCOMCon and autodet run synchronously on the UI thread.
                        Application.DoEvents();
                        loadCOMCon();
                        autodet(true);


                    }
                    else
                    {
                        pan_protokolkom.Visible = true;
                        pan_typ.Visible = false;
                    }
                }
                else
                    if (pan_typ.Visible == true && radioButton2.Checked == true)
                    {
                        if (checkBox1.Checked == true) pantcpip.Visible = true;
                        else pan_protokolkom.Visible = true;
                        pan_typ.Visible = false;
                        rs = false;
                    }

            }
            else if (pan_protokolkom.Visible == true)
            {
                pan_początek.Visible = false;
                // radioButton6 leaves the protocol open: the COM path goes to autodetection, the
                // TCP path to the address panel, and novi is set later from what the device
                // reports or answers.
                if (pan_protokolkom.Visible == true && radioButton6.Checked == true)
                {
                    if (radioButton1.Checked == true)
                    {
                        pan_protokolkom.Visible = false;
                        pan_comautodetekcja.Visible = true;
                        Application.DoEvents();
                        loadCOMCon();
                        autodet(true);
                    }
                    
                    else if (radioButton2.Checked == true)
                    {
                        pantcpip.Visible = true;
                        pan_protokolkom.Visible = false;
                    }
                }
                else
                {
                    
                
                // Otherwise radioButton4 fixes novi to true and radioButton3 to false; later steps
                // build packets with NP.CreatePacket when novi is true and XP.createpacket when
                // false, and with neither checked novi keeps its earlier value.
                if (pan_protokolkom.Visible == true && radioButton4.Checked == true)
                    {                    
                        novi = true;
                    }
                    
                else if (pan_protokolkom.Visible == true && radioButton3.Checked == true)
                    {
                        novi = false;
                    }


                        // With a fixed protocol the COM path goes to manual port and speed entry
                        // instead of autodetection.
                        if (radioButton1.Checked == true)
                        {
                            pan_protokolkom.Visible = false;
                            pan_comreczna.Visible = true;
                        }
                        else
                            if (radioButton2.Checked == true)
                            {
                                pan_protokolkom.Visible = false;
                                pantcpip.Visible = true;
                            }
                            
                }
            }

            else if (PanProgrGrafHDE.Visible == true)
            {
                // The playlist panel has no further Next step, so the button is only hidden here.
                button2.Visible = false;
            }

            else if (pan_comreczna.Visible == true)
            {
                // Both the port and the speed must be filled in; otherwise the user is asked
                // whether to switch to autodetection.
                if (portcmbox.Text != "" && speedbox.Text != "")
                {
                    // For these three devices novi is forced to true before the test; for radioHDE
                    // it keeps the value chosen on the protocol panel.
                    if (radioBonoE.Checked == true || radioDelio.Checked == true || radioDeon.Checked == true)
                        novi = true;


                    // testconnect takes the raw combo texts; after a success ind is set and, for
                    // radioHDE, the reported printer version decides which playlist options are
                    // shown.
                    connection = testconnect(portcmbox.Text, speedbox.Text);
                    if (connection == true)
                    {
                        ind = true;
                        if (radioHDE.Checked == true)
                        {
                            PrinterVersion = HDEVersion();
                            // Only a version equal to VERSION_HDE hides the three playlist
                            // options; any other reported version shows them.
                            if (PrinterVersion == VERSION_HDE)
                            {
                                radioPlaylist.Visible = false;
                                radioRemovePlaylist.Visible = false;
                                radioActivePlayList.Visible = false;
                            }
                            else
                            {
                                radioPlaylist.Visible = true;
                                radioRemovePlaylist.Visible = true;
                                radioActivePlayList.Visible = true;
                            }


                            // Each device has its own operations panel: radioHDE opens
                            // pan_tryboperacji, radioBonoE opens pan_operacje, and radioDelio or
                            // radioDeon open pan_operacje_printers.
                            pan_tryboperacji.Visible = true;
                        }
                        else if (radioBonoE.Checked == true) pan_operacje.Visible = true;
                        else if (radioDelio.Checked == true || radioDeon.Checked == true) pan_operacje_printers.Visible = true;
                        pan_comreczna.Visible = false;
                        // Port and speed are saved only after a successful test, so a failed
                        // attempt does not overwrite the last values that worked.
                        Animation_Manager.Properties.Settings.Default.com = portcmbox.Text;
                        Animation_Manager.Properties.Settings.Default.speed = speedbox.Text;
                        Animation_Manager.Properties.Settings.Default.Save();

                    }
                    else
                    {
                        // After a failed test the user may switch to autodetection; answering No
                        // leaves the manual panel shown so the values can be corrected.
                        DialogResult dialogResult = MessageBox.Show("Czy chcesz przejść do automatycznego wyszukania połączenia?", "Czy chcesz automatycznie wyszukać dostępne urządzenia?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // comboBox1 is the list that the autodetection step parses, and it is
                            // cleared before a new search.
                            comboBox1.Items.Clear();
                            loadCOMCon();
                            pan_comreczna.Visible = false;
                            pan_comautodetekcja.Visible = true;
                            Application.DoEvents();
                            // button2 and button3 are disabled while autodet runs and enabled
                            // again after it returns.
                            button2.Enabled = false;
                            button3.Enabled = false;
                            autodet(true);
                            button2.Enabled = true;
                            button3.Enabled = true;
                        }


                    }
                    
                }
                else
                {
                    // Same offer when fields are empty; on Yes, radioBonoE sets novi and calls
                    // autodet with no argument, while the other devices call autodet(true).
                    DialogResult dialogResult = MessageBox.Show("Czy chcesz przejść do automatycznego wyszukania połączenia?", "Nie wprowadzono wszystkich danych!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        comboBox1.Items.Clear();
                        loadCOMCon();
                        pan_comreczna.Visible = false;
                        pan_comautodetekcja.Visible = true;
                        Application.DoEvents();
                        button2.Enabled = false;
                        button3.Enabled = false;
                        if (radioBonoE.Checked == true)
                        {
                            novi = true;
                            autodet();
                        }
                        else
                        {
                            autodet(true);
                        }

                        button2.Enabled = true;
                        button3.Enabled = true;
                    }

                }
               
            }

            else if (pan_comautodetekcja.Visible == true)
            {

                // The chosen entry is split at slashes: its first field must be LORRERIO or XML,
                // and the port and speed are the last two parts after " /". For example,
                // "XML/model /COM3 /9600" gives the protocol "XML", com "COM3" and speed "9600".
                if (comboBox1.Text != "")
                {
                    int separator;
                    string text = comboBox1.Text;
                    string model = text.Substring(0, text.IndexOf("/"));
                    separator = text.IndexOf("/");
                    text = text.Substring(separator + 1);
                    // For a LORRERIO entry novi is set, the third slash field becomes the model,
                    // and the protocol the printer uses now is read back with downloadprotocool.
                    if (model.CompareTo("LORRERIO") == 0)
                    {
                        novi = true;
                        PrinterVersion = HDEVersion();
                        separator = text.IndexOf("/");
                        text = text.Substring(separator + 1);
                        model = text.Substring(0, text.IndexOf("/"));
                        separator = text.IndexOf("/");
                        text = text.Substring(separator + 1);
                        // com is the text between the last two " /" markers and speed is
                        // everything after the last one, so both depend on that exact spacing in
                        // the entry.
                        com = comboBox1.Text.Substring(0, comboBox1.Text.LastIndexOf(" /"));
                        com = com.Substring(com.LastIndexOf(" /") + 2);
                        speed = comboBox1.Text.Substring(comboBox1.Text.LastIndexOf(" /") + 2);
                        protocoolname = downloadprotocool();
                        // The question is asked only for radioHDE with checkBox1 clear, when
                        // radioButton3 was chosen, the printer reports LORRERIO and PrinterVersion
                        // equals VERSION_HDE; the answer stays in dr for the step below.
                        if (radioButton3.Checked == true && (protocoolname.CompareTo("LORRERIO") == 0 && checkBox1.Checked == false && radioHDE.Checked == true && PrinterVersion == VERSION_HDE))
                            dr = MessageBox.Show("Aktualnie wybranym protokołem komunikacji w drukarce jest Lorrerio. " +
                                            "Czy chcesz, żeby program przestawił go na protokół XML zwiększając szybkość programowania animacji? Gdy program zostanie poprawnie zamknięty twoje ustawienia zostaną przywrócone do aktualnego stanu."
                            , "Czy zmienić protokół na XML?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    }
                    else if (model.CompareTo("XML") == 0)
                    {
                        model = text.Substring(0, text.IndexOf("/"));
                        separator = text.IndexOf("/");
                        text = text.Substring(separator + 1);
                        com = comboBox1.Text.Substring(0, comboBox1.Text.LastIndexOf(" /"));
                        com = com.Substring(com.LastIndexOf(" /") + 2);
                        speed = comboBox1.Text.Substring(comboBox1.Text.LastIndexOf(" /") + 2);
                        protocoolname = downloadprotocoolxml();
                        // Mirror case: radioButton4 chosen and the printer reports XML, not asked
                        // when the model text contains " HD E 2. "; novi is then cleared to mark
                        // the entry as XML.
                        if (radioButton4.Checked == true && protocoolname.CompareTo("XML") == 0 && checkBox1.Checked == false && radioHDE.Checked == true && !model.Contains(" HD E 2. "))
                            dr = MessageBox.Show("Aktualnie wybranym protokołem komunikacji w drukarce jest XML. " +
                                "Czy chcesz, żeby program przestawił go na protokół Lorrerio? Taka zmiana zmniejszy prędkość programowania animacji. Gdy program zostanie poprawnie zamknięty twoje ustawienia zostaną przywrócone do aktualnego stanu."
                                , "Czy zmienić protokół na Lorrerio?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        novi = false;

                    }
                    // From here novi tells which protocol the chosen entry uses; a protocoolname
                    // of "brak" skips all the work and leaves the autodetection panel shown.
                    if (novi)
                    {
                        if (protocoolname.CompareTo("brak") != 0)
                        {

                            // With checkBox1 checked or a Yes answer, a configuration packet is
                            // sent in NP form over a port opened just for it; novi is then cleared
                            // and wybranyprotnovi set, so the test below runs with novi false.
                            if (checkBox1.Checked == true || dr == DialogResult.Yes)
                            {
                                // The port is closed first because PortName and BaudRate are set
                                // before Open, and SerialPort refuses a new PortName or a second
                                // Open while it is open.
                                if (serialPort1.IsOpen) serialPort1.Close();
                                serialPort1.BaudRate = Convert.ToInt32(speed);
                                serialPort1.PortName = com;
                                serialPort1.Open();
                                string endline = "\r";
                                SendPacket(NP.CreatePacket("1^c5" + endline + "2" + endline)); //send lorrerio packet

                                serialPort1.Close();
                                novi = false;
                                wybranyprotnovi = true;
                            }



                            // The first test uses the current novi; if it fails, novi is set back
                            // to true and the test runs once more.
                            connection = testconnect(com, speed);
                            if (connection == true)
                            {

                                pan_comautodetekcja.Visible = false;
                                if (radioHDE.Checked == true)
                                {
                                    PrinterVersion = HDEVersion();
                                    if (PrinterVersion == VERSION_HDE)
                                    {
                                        radioPlaylist.Visible = false;
                                        radioRemovePlaylist.Visible = false;
                                        radioActivePlayList.Visible = false;
                                    }
                                    else
                                    {
                                        radioPlaylist.Visible = true;
                                        radioRemovePlaylist.Visible = true;
                                        radioActivePlayList.Visible = true;
                                    }

                                    pan_tryboperacji.Visible = true;
                                }
                                else if (radioBonoE.Checked == true) pan_operacje.Visible = true;
                                else if (radioDelio.Checked == true || radioDeon.Checked == true) pan_operacje_printers.Visible = true;
                                ind = true;
                            }
                            else
                            {
                                novi = true;
                                connection = testconnect(com, speed);
                                if (connection == true)
                                {
                                    // pc2 is set only when this second test succeeds and the
                                    // printer had reported LORRERIO.
                                    if (protocoolname.CompareTo("LORRERIO") == 0) pc2 = true;
                                    pan_comautodetekcja.Visible = false;
                                    if (radioHDE.Checked == true)
                                    {
                                        PrinterVersion = HDEVersion();
                                        if (PrinterVersion == VERSION_HDE)
                                        {
                                            radioPlaylist.Visible = false;
                                            radioRemovePlaylist.Visible = false;
                                            radioActivePlayList.Visible = false;
                                        }
                                        else
                                        {
                                            radioPlaylist.Visible = true;
                                            radioRemovePlaylist.Visible = true;
                                            radioActivePlayList.Visible = true;
                                        }

                                        pan_tryboperacji.Visible = true;
                                    }
                                    else if (radioBonoE.Checked == true) pan_operacje.Visible = true;

                                    ind = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an XML entry a Yes answer runs sendconf, sets wybranyprotxml and
                        // switches novi to true before the test; a successful test then opens
                        // pan_tryboperacji with no device check.
                        if (protocoolname.CompareTo("brak") != 0)
                        {
                            if (dr == DialogResult.Yes)
                            {
                                sendconf();
                                wybranyprotxml = true;
                                novi = true;
                            }



                            connection = testconnect(com, speed);
                            if (connection == true)
                            {
                                PrinterVersion = HDEVersion();
                                if (PrinterVersion == VERSION_HDE)
                                {
                                    radioPlaylist.Visible = false;
                                    radioRemovePlaylist.Visible = false;
                                    radioActivePlayList.Visible = false;
                                }
                                else
                                {
                                    radioPlaylist.Visible = true;
                                    radioRemovePlaylist.Visible = true;
                                    radioActivePlayList.Visible = true;
                                }
                                pan_comautodetekcja.Visible = false;
                                pan_tryboperacji.Visible = true;
                                ind = true;
                            }
                        }
                    }
                }
                
            }



            else if (pantcpip.Visible == true && ipbox.TextLength != 0 && tcpportbox.TextLength != 0)
            {
                // dialogResult starts as Abort, so the later Yes checks fail whenever no question
                // was shown.
                DialogResult dialogResult = DialogResult.Abort;

                bool nn;
                // With radioButton6 the address is tried first with the NP probe and then with the
                // XML probe, and novi follows whichever one answers; if neither answers, novi
                // keeps its earlier value.
                if (radioButton6.Checked == true)
                {
                    nn = tcpconnnovi(ipbox.Text, tcpportbox.Text);
                    if (nn == true)
                    {
                        novi = true;
                    }
                    else
                    {
                        nn = tcpconnxml(ipbox.Text, tcpportbox.Text);
                        if (nn == true)
                        {
                            novi = false;
                        }
                    }
                }

                // Each 100 ms sleep puts a gap between one TCP exchange and the next; the UI
                // thread is blocked while it waits.
                Thread.Sleep(100);

                // The probes run again whatever radioButton6 gave: if tcpconnnovi answers and the
                // printer reports LORRERIO, sendconfxml may be sent, after the question or at once
                // with checkBox1 checked.
                bool b = tcpconnnovi(ipbox.Text, tcpportbox.Text);
                if (b == true)
                {
                    if (!checkBox1.Checked)
                    {
                        protocoolname = downloadprotocool();
                        // Here the switch to XML is also offered for radioDelio, not only
                        // radioHDE.
                        if (radioButton3.Checked == true && protocoolname.CompareTo("LORRERIO") == 0 && checkBox1.Checked == false && (radioHDE.Checked == true || radioDelio.Checked == true))
                        {
                            dialogResult = MessageBox.Show("Aktualnie wybranym protokołem komunikacji w drukarce jest Lorrerio. " +
                                              "Czy chcesz, żeby program przestawił go na protokół XML zwiększając szybkość programowania animacji? Gdy program zostanie poprawnie zamknięty twoje ustawienia zostaną przywrócone do aktualnego stanu."
                                              , "Czy zmienić protokół na XML?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.Yes)
                            {
                                sendconfxml();
                                Thread.Sleep(100);
                            }

                        }
                    }
                    else
                    {

                        sendconfxml();
                        Thread.Sleep(100);
                    }



                    // A successful XML probe after the switch clears novi and sets
                    // wybranyprotnovi; otherwise novi stays true and pc2 is set if LORRERIO was
                    // reported.
                    b = tcpconnxml(ipbox.Text, tcpportbox.Text);
                    if (b == true)
                    {
                        novi = false;
                        wybranyprotnovi = true;
                    }
                    else
                    {
                        novi = true;
                        if (protocoolname.CompareTo("LORRERIO") == 0) pc2 = true;
                    }
                }
                else
                {
                    // If the NP probe fails, the XML probe is tried; on success sendconf may be
                    // sent, and a new NP probe then decides novi and wybranyprotxml.
                    Thread.Sleep(100);
                    b = tcpconnxml(ipbox.Text, tcpportbox.Text);
                    if (b == true)
                    {
                        if (!checkBox1.Checked)
                        {
                            protocoolname = downloadprotocoolxml();
                            // The if controls only the MessageBox; the Yes check below still runs
                            // but finds Abort when nothing was asked.
                            if (radioButton4.Checked == true && protocoolname.CompareTo("XML") == 0 && checkBox1.Checked == false && radioHDE.Checked == true)
                                dialogResult = MessageBox.Show("Aktualnie wybranym protokołem komunikacji w drukarce jest XML. " +
                                    "Czy chcesz, żeby program przestawił go na protokół Lorrerio? Taka zmiana zmniejszy prędkość programowania animacji. Gdy program zostanie poprawnie zamknięty twoje ustawienia zostaną przywrócone do aktualnego stanu."
                                    , "Czy zmienić protokół na Lorrerio?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.Yes)
                            {
                                sendconf();
                                Thread.Sleep(100);
                            }
                        }
                        else
                        {
                            sendconf();
                            Thread.Sleep(100);
                        }

                        b = tcpconnnovi(ipbox.Text, tcpportbox.Text);
                        if (b == true)
                        {
                            novi = true;
                            wybranyprotxml = true;
                        }
                        else novi = false;
                    }
                    
                }

                // tcpconn makes the final connection; only if it succeeds are the IP and port
                // saved, ind cleared and the operations panel shown, otherwise the address panel
                // stays.
                connection = tcpconn();
                if (connection == true)
                {
                    PrinterVersion = HDEVersion();
                    if (PrinterVersion == VERSION_HDE)
                    {
                        radioPlaylist.Visible = false;
                        radioRemovePlaylist.Visible = false;
                        radioActivePlayList.Visible = false;
                    }
                    else
                    {
                        radioPlaylist.Visible = true;
                        radioRemovePlaylist.Visible = true;
                        radioActivePlayList.Visible = true;
                    }
                    pantcpip.Visible = false;
                    pan_tryboperacji.Visible = true;
                    ind = false;

                    Animation_Manager.Properties.Settings.Default.ipadress = ipbox.Text;
                    Animation_Manager.Properties.Settings.Default.porttcp = tcpportbox.Text;
                    Animation_Manager.Properties.Settings.Default.Save();
                }

            }
            else if (pan_tryboperacji.Visible == true)
            {
                // Each operation started from this panel first resets label97 to zero time and
                // stops AnimaProgTime.
                label97.Text = "0:00:00";
                AnimaProgTime.Stop();
                // This check stands apart from the else-if chain below, so it runs before that
                // chain; it sends value 2 for setting id 96 in the format novi selects.
                if (radioActivePlayList.Checked == true)
                {
                    if (novi)
                    {
                        string endline = "\r";
                        SendPacket(NP.CreatePacket("1^c96" + endline + "2" + endline));
                    }
                    else
                    {
                        SendPacket(XP.createpacket("<config action=\"set\"><set id=\"96\">2</set></config>"));
                    }
                }


                if (radioPlaylist.Checked == true)
                {
                    // Playlist slots are read from 0 up to ANIMATION_PLAYLIST_COUNT - 1, with 50
                    // ms between queries, and an empty reply stops at once. For example, with a
                    // count of 3 and replies "a", "", the loop ends after slot 1 with an empty
                    // returnValue.
                    int tries = 0;
                    string returnValue = "";

                    PlaylistGraphicListBox.Items.Clear();
                    while (tries < ANIMATION_PLAYLIST_COUNT)
                    {
                        Thread.Sleep(50);
                        returnValue = CheckPlaylist(tries);
                        tries++;
                        if (returnValue.CompareTo("") == 0)
                        {
                            break;
                        }
                    }//end while
                    // An empty last reply is taken as a lost connection: the wizard jumps to the
                    // finish panel with only button5 enabled.
                    if (returnValue.CompareTo("") == 0)
                    {
                        MessageBox.Show("Aplikacja straciła połączenie z drukarką.", "Drukarka nie odpowiada!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        pankoniec.Visible = true;

                        pan_tryboperacji.Visible = false;
                        button2.Enabled = false;
                        button3.Enabled = false;
                        button5.Enabled = true;
                    }
                    else
                    {

                        PanProgrGrafHDE.Visible = true;
                        pan_tryboperacji.Visible = false;


                    }
                }
                else if (radioRemovePlaylist.Checked == true)
                {
                    // A return value of 1 from RemovePlaylist counts as success; any other value
                    // shows an error, and in both cases the panel stays.
                    if (RemovePlaylist() == 1) MessageBox.Show("Usunięto listę animacji");
                    else MessageBox.Show("Błąd");
                }
                else if (radioadd.Checked == true)
                {
                    pan_dodanima.Visible = true;
                    pan_tryboperacji.Visible = false;
                    // isGraphic is false on the animation path; the graphic branches below set it
                    // true.
                    isGraphic = false;
                }

                else if (radiodel.Checked == true)
                {

                    // For these versions comboBox2 is filled from CheckAnimationList and locked to
                    // DropDownList; other versions leave the list empty.
                    if (PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion == VERSION_HDE_ONLINE)
                    {
                        try
                        {
                            comboBox2.Items.Clear();
                            string[] animationslist = CheckAnimationList();
                            foreach (string item in animationslist)
                            {
                                comboBox2.Items.Add(item);

                            }
                            // Setting SelectedIndex to 0 throws on an empty list; that, and any
                            // failure in CheckAnimationList, is swallowed by the empty catch.
                            comboBox2.SelectedIndex = 0;
                            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                        catch { }
                    }
                    pan_activedelete.Visible = true;
                    pan_tryboperacji.Visible = false;
                    // active = false makes the shared pan_activedelete a delete step and hides the
                    // number field; the radioButton5 branch reuses the panel with active = true.
                    active = false;

                    if (!active)
                    {
                        label58.Visible = false;
                        label59.Visible = false;
                        numericUpDown1.Visible = false;
                    }
                }

                else if (radiodelall.Checked == true)
                {

                    DialogResult dialogResult = MessageBox.Show("Czy napewno chcesz usunąć wszystkie animacje?", "Czy napewno chcesz usunąć wszystkie animacje?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        comboBox2.Items.Clear();
                        if (novi)
                        {
                            // After the confirmation box, a false result from senddlenovi leads to
                            // checkErrNo; the XML path does the same with an enq packet through
                            // sendpackettodle and checkErrXml.
                            SendPacket(NP.CreatePacket(99 + ";0@A0/0/" + "\r" + "\r"));//wysałnie pakietu do usuwania wszystkich animacji w trybie LORRERIO
                            MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if(!(senddlenovi()))
                                checkErrNo();
              

                        }
                        else
                        {
                            SendPacket(XP.createpacket("<animation action=\"deleteall\"></animation>"));//wysałnie pakietu do usuwania wszystkich animacji w trybie XML
                            MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if(!(sendpackettodle(XP.createpacket(Send("enq")))))
                                checkErrXml();
                        }


                    }


                }
                else if (radiowyl.Checked == true)
                {

                    // This hide request uses NP command 20 with no name; the set-active step below
                    // sends the same command followed by the chosen animation name.
                    if (novi) SendPacket(NP.CreatePacket(20 + ";0@A0/0/" + "\r" + "\r"));
                    else SendPacket(XP.createpacket("<animation action=\"hide\"></animation>"));
                    MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (radioButton5.Checked == true)
                {
                    if (PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion == VERSION_HDE_ONLINE)
                    {
                        try
                        {
                            // Any failure while the list is filled is caught and leaves comboBox2
                            // empty, and the panel still opens.
                            comboBox2.Items.Clear();
                            string[] animationslist = CheckAnimationList();
                            if (animationslist[0] == null) comboBox2.Items.Clear();
                            foreach (string item in animationslist)
                            {
                                comboBox2.Items.Add(item);

                            }
                            comboBox2.SelectedIndex = 0;
                            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                        catch
                        {
                            comboBox2.Items.Clear();

                        }
                    }

                    pan_activedelete.Visible = true;
                    pan_tryboperacji.Visible = false;
                    // active = true makes the shared panel a set-active step and shows
                    // numericUpDown1 with labels 58 and 59 for the extra number.
                    active = true;
                    if (active)
                    {
                        label58.Visible = true;
                        label59.Visible = true;
                        numericUpDown1.Visible = true;
                    }

                }
                else if (radiografic.Checked == true)
                {

                    pandodgraphic.Visible = true;
                    pan_tryboperacji.Visible = false;
                    isGraphic = true;

                    // These versions take the graphic number from numericUpDown2, with its maximum
                    // raised to 255 for all of them but VERSION_HDE2; other versions pick from
                    // comboBox3.
                    if (PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE)
                    {

                        numericUpDown2.Visible = true;
                        comboBox3.Visible = false;
                        label99.Visible=true;
                        if(PrinterVersion==VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE)
                            numericUpDown2.Maximum = 255;
                    }
                    else
                    {
                        comboBox3.Visible = true;
                        numericUpDown2.Visible = false;
                        label99.Visible=false;
                        comboBox3.Items.Clear();
                        comboBox3.Items.Add("Nagłówek graficzny");
                        // The loop adds entries 1 to 50 after the header entry, so index 0 is the
                        // header and index n is graphic n, 51 items in all.
                        for (int i = 1; i < 51; i++)
                        {   

                           comboBox3.Items.Add("Grafika nr. " + i);

                        }

                    }
                }

                else if (radiousun.Checked == true)
                {


                    pan_delgraph.Visible = true;
                    pan_tryboperacji.Visible = false;
                    // Same split as for adding: numericUpDown3 for the listed versions, or
                    // comdelgrap filled with the header and graphics 1 to 50.
                    if (PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE)
                    {

                        numericUpDown3.Visible = true;
                        comdelgrap.Visible = false;
                        label100.Visible = true;
                        // HDEVersion() is queried again here, and only if it is not VERSION_HDE3
                        // do the PrinterVersion checks decide the 255 maximum.
                        if(HDEVersion() == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE)
                            numericUpDown3.Maximum = 255;
                    }
                    else
                    {

                        label100.Visible = false;
                        numericUpDown3.Visible = false;
                        comdelgrap.Visible = true;
                        comdelgrap.Items.Clear();
                        comdelgrap.Items.Add("Nagłówek graficzny");
                        for (int i = 1; i < 51; i++)
                        {

                            comdelgrap.Items.Add("Grafika nr. " + i);

                        }

                    }
                }
            }

            else if (pan_activedelete.Visible == true)
            {
                // A name is required and, for a locked list, a real selection as well; a free-text
                // combo accepts any typed name.
                if (comboBox2.Text != "" && (comboBox2.SelectedIndex != -1 || comboBox2.DropDownStyle == ComboBoxStyle.DropDown)) //Mono: lista bez wybranej pozycji zwraca tekst dawnej pozycji
                {

                    // active picks set-active or delete, and novi picks the NP or XML form of each
                    // request.
                    if (active)
                    {
                        if (novi)
                        {
                            SendPacket(NP.CreatePacket(20 + ";0@A0/0/" + comboBox2.Text + "\r" + "\r")); //wysałnie pakietu ustawiajacego animacje jako aktywna w trybie LORRERIO
                        }
                        else
                        {
                            SendPacket(XP.createpacket("<animation action=\"setactive\" name=\"" + comboBox2.Text + "\"></animation>")); //wysałnie pakietu ustawiajacego animacje jako aktywna w trybie XML
                        }
                        MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        // After the request, SetActiveAnimation gets the value of numericUpDown1
                        // as text, read through Number.
                        SetActiveAnimation(Number(numericUpDown1).ToString()); //Mono: wpisana liczba nie zawsze trafia do Value
                    }
                    else
                    {
                        if (novi)//dla trybu LORRERIO
                        {

                            SendPacket(NP.CreatePacket(9 + ";0@A0/0/" + comboBox2.Text + "\r" + "\r")); //wysałnie pakietu do usuwania postawionej ilości animacji w trybie LORRERIO
                            MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                            // The name is removed from comboBox2 only when the check succeeds, so
                            // after a failed delete it can still be chosen.
                            if (senddlenovi())
                            {
                                comboBox2.Items.Remove(comboBox2.Text);
                                comboBox2.Text = "";
                            }
                            else
                            {
                                checkErrNo();
                                MessageBox.Show("Nie udało się usunąć animacji.", "Drukarka zgłosiła błąd.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            SendPacket(XP.createpacket("<animation action=\"delete\" name=\"" + comboBox2.Text + "\"></animation>")); //wysałnie pakietu do usuwania postawionej ilości animacji w trybie XML
                            MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (sendpackettodle(XP.createpacket(Send("enq"))))
                            {
                                comboBox2.Items.Remove(comboBox2.Text);
                                comboBox2.Text = "";
                            }
                            else
                            {
                                checkErrXml();
                                MessageBox.Show("Nie udało się usunąć animacji.", "Drukarka zgłosiła błąd.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                           
                        }
                    }

                }
            }

            else if (pan_dodanima.Visible == true)
            {
                // SendAnimation runs on a background thread, which does not keep the process alive
                // on exit; the lambda reads animationList and novi through the form when the
                // thread runs, not at click time.
                if (listBox1.Items.Count != 0)
                {
                    // AnimaProgTime starts counting here; it was stopped and label97 reset when
                    // this step was reached from pan_tryboperacji.
                    AnimaProgTime.Start();
                    ThreadStart childref = new ThreadStart(() => { SendAnimation(animationList,novi); });
                    newThread = new Thread(childref);
                    newThread.IsBackground = true;
                    newThread.Start(); //wystartowanie wątku



                }
                else MessageBox.Show("Nie wskazano animacji do programowania.", "Brak animacji do zaprogramowania.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            else if (pandodgraphic.Visible == true)
            {
                // buildandsendgraphic runs on the UI thread; if cancelbtnclick is true afterwards,
                // the wizard moves to the finish panel with only button5 enabled.
                buildandsendgraphic();

                if (cancelbtnclick)
                { 

                    pankoniec.Visible = true;
                    pandodgraphic.Visible = false;
                    pan_dodanima.Visible = false;
                    button2.Enabled = false;
                    button3.Enabled = false;
                    button5.Enabled = true;
                    cancelbtn.Visible = false;
                }
            }

            else if (pan_delgraph.Visible == true)
            {

                // For the typed-number versions the check passes even with comdelgrap empty; other
                // versions need a comdelgrap entry, which numberofgraphic turns into a number.
                if (comdelgrap.Text != "" || PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE)
                {
                    int n;
                    if (PrinterVersion == VERSION_HDE2 || PrinterVersion == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion==VERSION_HDE_ONLINE) n = Number(numericUpDown3); //Mono: wpisany numer nie zawsze trafia do Value
                    else n = numberofgraphic(comdelgrap.Text);


                    // With n = 7 the NP request is "1;0;7^f0/0/0/0/" followed by a carriage
                    // return, and the XML request carries id="7".
                    if (novi)
                        SendPacket(NP.CreatePacket(1 + ";0;" + n + "^f0/0/0/0/" + "\r"));
                    else
                        SendPacket(XP.createpacket("<graphic action=\"delete\" id=\"" + n + "\"></graphic>"));
                    MessageBox.Show("Polecenie zostało wysłane do drukarki.", "Wysłano dane.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            else if (pan_operacje.Visible == true)
            {
                // Any exception in these Bono operations is swallowed with no message, and the
                // panel stays.
                try
                {

                    if (radiododajreklame.Checked == true)
                    {

                        pan_operacje.Visible = false;
                        pan_progr_graf.Visible = true;
                        pominBtn.Visible = true;
                        // Pickers 1 and 2 show only the time, yet the schedule step still takes
                        // their hour and minute from the full Value.
                        dateTimePicker1.Format = DateTimePickerFormat.Custom;
                        dateTimePicker1.CustomFormat = "HH:mm:ss";
                        dateTimePicker2.Format = DateTimePickerFormat.Custom;
                        dateTimePicker2.CustomFormat = "HH:mm:ss";


                        dateTimePicker3.Format = DateTimePickerFormat.Custom;
                        dateTimePicker3.CustomFormat = "dd-MM-yyyy  HH:mm:ss";
                        // MinDate stops picker 3 from being set before the moment this panel was
                        // opened.
                        dateTimePicker3.MinDate = DateTime.Now;
                        dateTimePicker4.Format = DateTimePickerFormat.Custom;
                        dateTimePicker4.CustomFormat = "dd-MM-yyyy  HH:mm:ss";



                    }
                    else if (radioZerujReklamy.Checked == true)
                    {

                        DialogResult dialogResult = MessageBox.Show("Czy napewno chcesz wyzerować wszystkie reklamy?", "Czy napewno chcesz usunąć wszystkie reklamy?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Each clear uses a new BonoAnimation given this form: argument 1 goes
                            // with the prompt about advertisements, argument 2 with the prompt
                            // about playback schedules.
                            ba = new BonoAnimation(this);
                            ba.AnimationProcessClear(1);
                        }
                    }

                    else if (radioZerujListyOdtwarzania.Checked == true)
                    {

                        DialogResult dialogResult = MessageBox.Show("Czy napewno chcesz wyzerować wszystkie harmonogramy odtwarzania?", "Czy napewno chcesz usunąć wszystkie harmonogramy odtwarzania?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            ba = new BonoAnimation(this);
                            ba.AnimationProcessClear(2);
                        }
                    }

                    else if (radioDodajGraf.Checked == true)
                    {
                        pandodgraphic.Visible = true;
                        isGraphic = true;
                        pan_operacje.Visible = false;
                        label99.Visible = false;
                        numericUpDown2.Visible = false;
                        comboBox3.Visible = true;
                        comboBox3.Items.Clear();
                        comboBox3.Items.Add("Nagłówek graficzny");
                        // The Bono graphic list holds the header plus graphics 1 to 10, 11
                        // entries, and the number fields are hidden.
                        for (int i = 1; i < 11; i++)
                        {

                          comboBox3.Items.Add("Grafika nr. " + i);

                        }


                    }
                    else if (radioUsunGraf.Checked == true)
                    {
                       // Deleting a graphic uses the same 11-entry list in comdelgrap with
                       // numericUpDown3 hidden.
                       pan_delgraph.Visible = true;
                       pan_operacje.Visible = false;
                       label100.Visible = false;
                       numericUpDown3.Visible = false;
                       comdelgrap.Visible = true;
                       comdelgrap.Items.Clear();
                       comdelgrap.Items.Add("Nagłówek graficzny");
                        for (int i = 1; i < 11; i++)
                        {

                            comdelgrap.Items.Add("Grafika nr. " + i);

                        }

                    }

                }
                catch { }
            }

            else if (pan_operacje_printers.Visible == true)
            {
                if (radioDodajGrafike.Checked == true)
                {
                    // PrinterVersion is read again here, and only VERSION_DEON4 gets numeric
                    // entry; inside that branch the inner check is always true, so the maximum
                    // becomes 255.
                    PrinterVersion = HDEVersion();
                    if (PrinterVersion == VERSION_DEON4)
                    { 
                        pandodgraphic.Visible = true;
                        pan_operacje_printers.Visible = false;
                        numericUpDown2.Visible = true;
                        comboBox3.Visible = false;
                        label99.Visible = true;
                        if(PrinterVersion==VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion == VERSION_HDE_ONLINE)
                            numericUpDown2.Maximum = 255;
                    }
                        else
                        {
                            // Any other version gets the combo list of the header plus graphics 1
                            // to 10.
                            pandodgraphic.Visible = true;
                            pan_operacje_printers.Visible = false;
                            label99.Visible = false;
                            numericUpDown2.Visible = false;
                            comboBox3.Visible = true;
                            comboBox3.Items.Clear();
                            comboBox3.Items.Add("Nagłówek graficzny");
                            for (int i = 1; i < 11; i++)
                            {

                                comboBox3.Items.Add("Grafika nr. " + i);

                            }

                        }

                }
                else if (radioUsunGrafike.Checked == true)
                {
                    PrinterVersion = HDEVersion();
                    if (PrinterVersion == VERSION_DEON4)
                    {
                        pan_delgraph.Visible = true;
                        pan_operacje_printers.Visible = false;
                        numericUpDown3.Visible = true;
                        comdelgrap.Visible = false;
                        label100.Visible = true;
                        // HDEVersion() is queried one more time here, but since PrinterVersion
                        // equals VERSION_DEON4 the maximum is set to 255 in any case.
                        if(HDEVersion() == VERSION_HDE3 || PrinterVersion==VERSION_DEON4 || PrinterVersion == VERSION_HDE_ONLINE)
                            numericUpDown3.Maximum = 255;
                    }
                    else
                    {
                        pan_delgraph.Visible = true;
                        pan_operacje_printers.Visible = false;
                        label100.Visible = false;
                        numericUpDown3.Visible = false;
                        comdelgrap.Visible = true;
                        comdelgrap.Items.Clear();
                        comdelgrap.Items.Add("Nagłówek graficzny");
                        for (int i = 1; i < 11; i++)
                        {

                            comdelgrap.Items.Add("Grafika nr. " + i);

                        }

                    }
                }
            }
        

            else if (pan_progr_graf.Visible == true)
            {
               
                try
                {
                    // ba is created again here, and the pan_lista_odtw step builds its own ba so
                    // that it does not depend on this one.
                    ba = new BonoAnimation(this);
                    // Both the clip number and the replay count must be filled in before the time
                    // parts are stored for the next step.
                    if (textnumberclip.TextLength != 0 && textreplays.TextLength != 0)
                    {
                        string rok1, mies1, dzien1, rok2, mies2, dzien2;
                        // The pickers are formatted with the invariant culture so the split parts
                        // are always digits; the year keeps its last two digits, and the other
                        // parts lose leading zeros, so "09" becomes "9".
                        string DateStart = dateTimePicker1.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        string TimeStart = dateTimePicker1.Value.ToString("HH:mm", CultureInfo.InvariantCulture);
                        string DateEnd = dateTimePicker2.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        string TimeEnd = dateTimePicker2.Value.ToString("HH:mm", CultureInfo.InvariantCulture);


                        string[] kwa1 = DateStart.Split('-');
                        rok1 = kwa1[0];
                        rok1 = rok1.Substring(2);
                        mies1 = kwa1[1];
                        int liczba = System.Convert.ToInt32(mies1);
                        mies1 = liczba.ToString();
                        dzien1 = kwa1[2];
                        liczba = System.Convert.ToInt32(dzien1);
                        dzien1 = liczba.ToString();

                        //Godziny start
                        string[] g1 = TimeStart.Split(':');
                        // BHour1, BMinutes1, EHour1 and EMinutes1 are fields because
                        // createSchedule reads them on the next click, from the pan_lista_odtw
                        // branch.
                        BHour1 = g1[0];
                        liczba = System.Convert.ToInt32(BHour1);
                        BHour1 = liczba.ToString();
                        BMinutes1 = g1[1];
                        liczba = System.Convert.ToInt32(BMinutes1);
                        BMinutes1 = liczba.ToString();

                        //Daty EQ
                        string[] g2 = DateEnd.Split('-');
                        rok2 = g2[0];
                        rok2 = rok2.Substring(2);
                        mies2 = g2[1];
                        liczba = System.Convert.ToInt32(mies2);
                        mies2 = liczba.ToString();
                        dzien2 = g2[2];
                        liczba = System.Convert.ToInt32(dzien2);
                        dzien2 = liczba.ToString();

                        //Godziny EQ
                        string[] g3 = TimeEnd.Split(':');
                        EHour1 = g3[0];
                        liczba = System.Convert.ToInt32(EHour1);
                        EHour1 = liczba.ToString();
                        EMinutes1 = g3[1];
                        liczba = System.Convert.ToInt32(EMinutes1);
                        EMinutes1 = liczba.ToString();

                        //obliczenie na jakie dni tygodnia program bedzie działał


                        int x1;
                        // checkpon to checkniedz give the bits 1, 2, 4, 8, 16, 32 and 64; for
                        // example checkpon, checksr and checkpt give 1 + 4 + 16 = 21.
                        if (checkpon.Checked) x1 = 1; else x1 = 0;
                        int x2;
                        if (checkwt.Checked) x2 = 2; else x2 = 0;
                        int x3;
                        if (checksr.Checked) x3 = 4; else x3 = 0;
                        int x4;
                        if (checkczw.Checked) x4 = 8; else x4 = 0;
                        int x5;
                        if (checkpt.Checked) x5 = 16; else x5 = 0;
                        int x6;
                        if (checksb.Checked) x6 = 32; else x6 = 0;
                        int x7;
                        if (checkniedz.Checked) x7 = 64; else x7 = 0;

                        sum = x1 + x2 + x3 + x4 + x5 + x6 + x7;
                        // All seven boxes (127) also tick checkweek, and a ticked checkweek forces
                        // sum to 127 whatever single boxes are set.
                        if (sum == 127) checkweek.Checked = true;

                        if (checkweek.Checked) sum = 127;

                        pan_progr_graf.Visible = false;
                        pan_lista_odtw.Visible = true;

                    }
                    else MessageBox.Show("Nie wprowadzono wymaganych danych!", "Nie wprowadzono danych!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch { }
                
            }
            else if (pan_lista_odtw.Visible == true)
            {

                try
                {
                    ba = new BonoAnimation(this); //po „Pomiń” na pan_progr_graf ba nie było utworzone
                    int rc, date_act;
                    // checkBox2 gives date_act and checkBox10 gives rc, each as 1 or 0.
                    if (checkBox2.Checked) date_act = 1; else date_act = 0;
                    string byear, bmonth, bday, bhour, bminutes, eyear, emonth, eday, ehour, eminutes;


                    //daty before EQ
                    string DateBEQ = dateTimePicker4.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    string TimeBEQ = dateTimePicker4.Value.ToString("HH:mm", CultureInfo.InvariantCulture);
                    string DateAEQ = dateTimePicker3.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    string TimeAEQ = dateTimePicker3.Value.ToString("HH:mm", CultureInfo.InvariantCulture);
                    string[] kwa2 = DateBEQ.Split('-');
                    byear = kwa2[0];
                    byear = byear.Substring(2);
                    bmonth = kwa2[1];
                    bmonth = Convert.ToInt32(bmonth).ToString();
                    bday = kwa2[2];
                    bday = Convert.ToInt32(bday).ToString();
                    string[] g4 = TimeBEQ.Split(':');
                    bhour = g4[0];
                    bhour = Convert.ToInt32(bhour).ToString();
                    bminutes = g4[1];
                    bminutes = Convert.ToInt32(bminutes).ToString();

                    //daty after EQ
                    string[] g5 = DateAEQ.Split('-');
                    eyear = g5[0];
                    eyear = eyear.Substring(2);
                    emonth = g5[1];
                    emonth = Convert.ToInt32(emonth).ToString();
                    eday = g5[2];
                    eday = Convert.ToInt32(eday).ToString();
                    string[] g6 = TimeAEQ.Split(':');
                    ehour = g6[0];
                    ehour = Convert.ToInt32(ehour).ToString();
                    eminutes = g6[1];
                    eminutes = Convert.ToInt32(eminutes).ToString();

                    if (checkBox10.Checked) rc = 1; else rc = 0;

                    // createSchedule mixes the dates from pickers 4 and 3 with the hours stored
                    // from pickers 1 and 2; a bad number in textnumberclip, textreplays or
                    // textTimeAfterReceipt throws, the catch reports missing data, and the panel
                    // stays.
                    ba.createSchedule(date_act, 0, Convert.ToInt32(textnumberclip.Text), byear, bmonth, bday, BHour1, BMinutes1, 1, eyear, emonth, eday, EHour1, EMinutes1, 1, sum, textreplays.Text);
                    // If createClipSettings throws, createSchedule has already run before the
                    // message appears.
                    ba.createClipSettings(rc, Convert.ToInt32(textTimeAfterReceipt.Text), byear, bmonth, bday, bhour, bminutes, 1, eyear, emonth, eday, ehour, eminutes, 1, Convert.ToInt32(textreplays.Text), Number(NumericRefreshScreen), 0); //Mono: wpisana liczba nie zawsze trafia do Value

                    pan_lista_odtw.Visible = false;
                    pan_progr_reklam.Visible = true;
                    pominBtn.Visible = false;
                }
                catch { MessageBox.Show("Nie wprowadzono wszystkich wymaganych danych!", "Nie wprowadzono wszystkich wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }


            else if (pan_progr_reklam.Visible == true)
            {
                try
                {
                    // Only non-empty fields are checked here; their numbers are parsed on the
                    // pan_ust_pix step.
                    if (textOpenDialogBonoAnimation.TextLength != 0 && textCzasWyswietlania.TextLength != 0 && textCzasZakonczenia.TextLength != 0 && textPrzerwa.TextLength != 0)
                    {
                        pan_progr_reklam.Visible = false;
                        pan_ust_pix.Visible = true;
                    }
                    else MessageBox.Show("Nie wprowadzono wszystkich wymaganych danych!", "Nie wprowadzono wszystkich wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch { }
            }
            else if (pan_ust_pix.Visible == true)
            {
                try
                {
                    if (textStartX.TextLength != 0 && textStartY.TextLength != 0 && textStopX.TextLength != 0 && textStopY.TextLength != 0 && textIlKrok.TextLength != 0)
                    {
                        // This local ba hides the field ba, so the instance is dropped when the
                        // block ends.
                        BonoAnimation ba = new BonoAnimation(this);
                        int wyswt = Convert.ToInt32(textCzasWyswietlania.Text);
                        int ktTEQ = Convert.ToInt32(textCzasZakonczenia.Text);
                        int prTEQ = Convert.ToInt32(textPrzerwa.Text);
                        // Appending "000" before parsing multiplies each coordinate by 1000, so
                        // "12" becomes 12000.
                        int startx = Convert.ToInt32(textStartX.Text+"000");
                        int starty = Convert.ToInt32(textStartY.Text+"000");
                        int stopx = Convert.ToInt32(textStopX.Text+"000");
                        int stopy = Convert.ToInt32(textStopY.Text+"000");
                        int ilKrokow = Convert.ToInt32(textIlKrok.Text);
                        int anim = 0;
                        string packet = "";
                        if (checkAtr.Checked) anim = 2; else anim = 0;
                        int doExe = 0;
                        int buildnew= 0;
                        // The Bonologo bitmap is always converted, but BuildPacket runs only when
                        // the graphic number differs from StaryNr, so processes added in a row
                        // with the same graphic build it once.
                        packet = ba.createBonoAnimation((System.Drawing.Bitmap)Bonologo);
                        if (StaryNr != Convert.ToInt32(textNumberGraphic.Text))
                        {
                            ba.BuildPacket(packet, Convert.ToInt32(textNumberGraphic.Text), buildnew);
                        }
                        StaryNr = Convert.ToInt32(textNumberGraphic.Text);
                        // ProcessNumber identifies this configuration; Yes goes back to
                        // pan_progr_reklam with ProcessNumber + 1, and No resets it to 0 and
                        // StaryNr to -1, so the next run builds the graphic again.
                        ba.createConfiguration(doExe, ProcessNumber, Convert.ToInt32(textnumberclip.Text), wyswt, ktTEQ, prTEQ, Convert.ToInt32(textRep.Text), startx, starty, stopx, stopy, ilKrokow, Convert.ToInt32(textNumberGraphic.Text), anim);
                        DialogResult dr = MessageBox.Show("Programowanie dobiegło końca. Jeżeli na wyświetlaczu nie pojawiła się reklama, może być konieczne ponowne uruchowmienie urządzenia. Czy chcesz dodać kolejną grafikę?", "Czy dodać kolejną grafikę?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            pan_progr_reklam.Visible = true;
                            pan_ust_pix.Visible = false;
                            ProcessNumber++;
                        }
                        else
                        {
                            pan_ust_pix.Visible = false;
                            pan_operacje.Visible = true;
                            ProcessNumber = 0;
                            StaryNr = -1;
                        }
                    }
                    else MessageBox.Show("Nie wprowadzono wszystkich wymaganych danych!", "Nie wprowadzono wszystkich wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
                catch
                { MessageBox.Show("Nie wprowadzono wszystkich wymaganych danych!", "Nie wprowadzono wszystkich wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }

            else if (pankoniec.Visible == true)
            {
                // On the finish panel Next and button3 stay disabled and only button5 is enabled.
                button2.Enabled = false;
                button3.Enabled = false;
                button5.Enabled = true;
            }


        }
    }
}
