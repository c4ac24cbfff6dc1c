/*
 * Finds, tests and drives a printer over a serial port or TCP, in one of two protocols chosen by
 * the novi flag: LORRERIO, which uses single control bytes and ESC-framed strings, or XML, which
 * uses <packet> documents encoded in Windows-1250. The rs flag picks the transport: true means
 * serialPort1 and false means the NetworkStream in stream. The connection methods set rs, and
 * SendPacket, ReadVersion, senddlenovi, sendpackettodle and checkErrXml then follow it. autodet
 * tries every listed COM port at each speed, calling Check and then info, and lists what answers
 * in comboBox1. SendAnimation turns each chosen PNG into Base64, sends it in chunks, and confirms
 * each chunk before sending the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Media;

namespace Animation_Manager
{
    public partial class Form1 : Form
    {

        #region auto detekcja
        
        /// <summary>
        /// Closes the port if needed, reopens it at the given speed, sends one probe and returns
        /// whether the reply looks like a printer. The finally block closes the port again on every
        /// return. The retry Open in the catch sits outside that try/finally, so a second failure
        /// is thrown to the caller; autodet catches it and skips the rest of that port's speeds.
        /// </summary>
        bool Check(int speed)
        {
            //uruchamia proces detekcji ze wskazaną szybkością
            if (serialPort1.IsOpen) serialPort1.Close();
            serialPort1.BaudRate = speed;
            // At 220 ms, a speed that gets no answer adds only a short wait to detection. The XML
            // branch's ReadTo is the read this timeout limits.
            serialPort1.ReadTimeout = 220;
            try
            {
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                //jeżeli jest jakiś błąd, niespodzianka to spróbuj ponownie
                System.Threading.Thread.Sleep(20);
                // The retry happens only after a short pause, and only once.
                serialPort1.Open();
            }

            try
            {
                if (novi)
                {
                    //wysłanie przy użyciu protokołu LORRERIO enq i sprwdzenie poprawności odpowiedzi
                    Byte[] enq = { 5 };
                    // The LORRERIO probe is the single ENQ byte, value 5.
                    serialPort1.Write(enq, 0, enq.Length);
                    try
                    {
                        // The reply is not read until the 60 ms pause is over, so only bytes that
                        // have arrived by then are counted.
                        System.Threading.Thread.Sleep(60);
                        // The buffer is sized to whatever has arrived, so nothing here blocks.
                        // With nothing arrived the length is zero and the method returns false.
                        byte[] bytesnovi = new byte[serialPort1.BytesToRead];
                        serialPort1.Read(bytesnovi, 0, bytesnovi.Length);
                        if (bytesnovi.Length != 0)
                        {
                            // BitArray index 0 is the least significant bit of the first byte, so
                            // indexes 5 to 7 test the top three bits of the first reply byte only.
                            BitArray bitssnovi = new BitArray(bytesnovi);
                            // A first byte of 0x60 (bits 6 and 5 set, bit 7 clear) passes. A first
                            // byte of 0xE0 fails because bit 7 is set.
                            if (!bitssnovi[7] && bitssnovi[6] && bitssnovi[5])
                            {
                                return true;
                            }
                            else return false;
                        }
                        else
                            return false;
                    }
                    catch (TimeoutException)
                    {
                        // A timeout on this path counts as "no device at this speed", not as an
                        // error.
                        return false;
                    }
                }
                else
                {
                    //wysłanie przy użyciu protokołu XML enq i sprwdzenie poprawności odpowiedzi
                    byte[] enq = Encoding.GetEncoding(1250).GetBytes("<packet><dle/></packet>");
                    // The XML probe is a <dle/> packet. Any reply that ends in </packet> within
                    // the timeout is then measured by its length.
                    serialPort1.Write(enq, 0, enq.Length);
                    try
                    {
                        // ReadTo removes the "</packet>" terminator from the string it returns. A
                        // reply that never ends with the terminator throws TimeoutException after
                        // 220 ms.
                        string str = serialPort1.ReadTo("</packet>");
                        // A reply under 20 characters, terminator excluded, is treated as noise
                        // rather than a real answer.
                        if (str.Length < 20) return false;
                        else return true;
                    }
                    catch (TimeoutException)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                // Leaving the port closed matters: info reopens it right after a successful Check.
                if (serialPort1.IsOpen) serialPort1.Close();
            }
        }


        /// <summary>
        /// Reopens serialPort1 using the baud rate and timeout that Check left on it, asks for the
        /// device name, and stores the trimmed answer in nazwa. Failures are not caught here, so a
        /// missing reply throws to autodet, which then skips the rest of that port.
        /// </summary>
        void info(int speed)
        {
            //pobiera nazwę urządzenia i wersję oprogramowania drukarki
            if (serialPort1.IsOpen) serialPort1.Close();
            // The port stays open after info returns. The next Check or autodet iteration closes
            // it before reconfiguring.
            serialPort1.Open();
            if (novi)
            {
                //zapytanie o nazwę urządzenia w języku Lorrerio
                string nextstring = Convert.ToChar((byte)0X1B) + "P#v" + Convert.ToChar((byte)0X1B) + '\\';
                // The name query is the text P#v framed between ESC and ESC followed by a
                // backslash.
                byte[] wysinfo = Encoding.GetEncoding(1250).GetBytes(nextstring);
                serialPort1.Write(wysinfo, 0, wysinfo.Length);
                //wczytanie nazwy urzadzenia
                nazwa = serialPort1.ReadTo(Convert.ToString((char)0x1B) + '\\');
                // The first five characters of the reply are dropped. Whatever follows is kept as
                // the name.
                nazwa = nazwa.Substring(5);
            }
            else
            {
                //zapytanie o nazwę urządzenia w języku XML
                string nextstring = "<packet><info action=\"version\" version=\"\" date=\"\"></info></packet>";
                byte[] wysinfo = Encoding.GetEncoding(1250).GetBytes(nextstring);
                serialPort1.Write(wysinfo, 0, wysinfo.Length);
                // The XML version reply is given 500 ms instead of Check's 220 ms.
                serialPort1.ReadTimeout = 500;
                //wczytanie nazwy i wersji urzadzenia
                nazwa = serialPort1.ReadTo("</packet>");
                // A fixed 60 characters are skipped, so the name is assumed to start at that
                // offset of the reply. A shorter reply throws here.
                nazwa = nazwa.Substring(60);
                // The name ends at the first double quote after that offset, so only the quoted
                // value is kept.
                nazwa = nazwa.Substring(0, nazwa.IndexOf("\""));
            }
        }


        //auto detekcja
        private void autodet()
        {
            // Speeds are tried in this order for every port, with 115200 first. Each port has one
            // block of eight progress steps: with 3 ports the maximum is 24, and port index 1 at
            // speed index 2 shows 1*8+3 = 11.
            int[] speedtable = { 115200, 9600, 19200, 57600, 1200, 2400, 4800, 38400 };
            //szybkośći transmisji
            int portcount = portcmbox.Items.Count;
            //liczba portów com
            progressBar1.Maximum = portcount * speedtable.Length;
            progressBar1.Value = 0;
            int i = 0;
            string protokol;
            // The protocol label is chosen once, from novi, and appears in every entry added to
            // comboBox1.
            if (novi) protokol = "LORRERIO"; else protokol = "XML";
            for (i = 0; i < portcount; i++)
            {
                // count is reset for each port. It limits how many detected speeds of that port
                // reach the list.
                int count = 0;
                try
                {
                    if (serialPort1.IsOpen) serialPort1.Close();
                    // Selecting the item updates portcmbox.Text, which is then used as the port
                    // name.
                    portcmbox.SelectedIndex = i;
                    serialPort1.PortName = portcmbox.Text;
                    for (int j = 0; j < speedtable.Length; j++)
                    {
                        progressBar1.Value = i * speedtable.Length + (j + 1);
                        //próba połączena na każdej szybkości dostępnej dla protkołu
                        if (Check(speedtable[j]))//jeżeli znaleziono port COM ze wskazaną szybkośćią
                        {
                            //dodanie do comboboxa z dostępnymi drukarkami informacji o drukarce
                            info(speedtable[j]);
                            // An entry looks like "XML/ name /COM3 /9600": protocol, the name from
                            // info, the port and the speed that answered.
                            string displayText = protokol + "/ " + nazwa + " /" + serialPort1.PortName + " /" + speedtable[j];
                            string nazwapoprz = serialPort1.PortName;
                            if (count == 0)
                            {
                                comboBox1.Items.Add(displayText);
                            }
                            // nazwapoprz is copied from serialPort1.PortName just above, so this
                            // comparison always matches and count rises after each hit. Only the
                            // first working speed of a port is listed, although the remaining
                            // speeds are still probed.
                            if (nazwapoprz.CompareTo(serialPort1.PortName) == 0)
                            {
                                count++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from Check or info ends work on this port. The bar jumps to
                    // the end of the port's block and the loop goes on to the next port.
                    progressBar1.Value = i * speedtable.Length + speedtable.Length;
                }
            }
            //jeżeli nie znaleziono urządzenia to odpowienie komunikaty
            try
            {
                // When nothing was found a warning is shown. Otherwise the first entry is
                // selected, which may fire comboBox1's selection handler.
                if (comboBox1.Items.Count == 0)
                {
                    MessageBox.Show("Nie udało się znaleźć urządzenia.", "Nie udało się wyszukać dostępnych urządzeń!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    comboBox1.SelectedIndex = 0;
                }
            }
            catch { }
        }


        /// <summary>
        /// Opens the serial port and exchanges one probe in the current protocol. It returns true
        /// and sets rs to true when any reply arrives, and returns false otherwise. When port or
        /// speed equals "brak", the port's current name and baud rate are kept. The close flag
        /// hides the success message. On failure, checkBox1 (and dr in the XML branch) hide the
        /// error message.
        /// </summary>
        private bool testconnect(string port, string speed)
        {
            //przeprowadzona auto detekcja lub port com i szybkość wybrane samodzielnie, promba połaczenia ze wskazanym portem
            try
            {
                if (serialPort1.IsOpen) //jak port jest otwarty to zamknij go
                {
                    serialPort1.Close();
                }
                if (novi)
                {
                    //jeżeli wskazany port COM
                    if (port.CompareTo("brak") != 0 && speed.CompareTo("brak") != 0)
                    {
                        serialPort1.BaudRate = Convert.ToInt32(speed);
                        serialPort1.PortName = port;
                    }
                    // In LORRERIO mode up to 2 s is allowed for the reply, and any single byte
                    // counts as success.
                    serialPort1.ReadTimeout = 2000;
                    Thread.Sleep(10);
                    serialPort1.Open();
                    Byte[] enq = { 5 };
                    serialPort1.Write(enq, 0, enq.Length);
                    try
                    {
                        Thread.Sleep(10);
                        // The value of the byte is not checked, only that one arrives before the
                        // timeout.
                        serialPort1.ReadByte();
                        if(!close) MessageBox.Show("Test połączenia: OK.", "Połączenie udane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // rs set to true makes SendPacket and the other senders use serialPort1
                        // instead of the TCP stream.
                        rs = true;
                        // The settings are saved only when an explicit port and speed were given,
                        // so a test with "brak" values leaves the saved ones as they are.
                        if (port.CompareTo("brak") != 0 && speed.CompareTo("brak") != 0)
                        {
                            Animation_Manager.Properties.Settings.Default.com = port;
                            Animation_Manager.Properties.Settings.Default.speed = speed;
                            Animation_Manager.Properties.Settings.Default.Save();
                        }
                        return true;
                    }
                    catch
                    {
                        if (checkBox1.Checked)
                        {

                        }
                        else
                        {
                            if (!checkBox1.Checked) MessageBox.Show("Połączenie nieudane. Sprawdź konfigurację urządzenia.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The port is closed on failure, so a later send on this port needs
                        // another successful connect.
                        if (serialPort1.IsOpen) serialPort1.Close();
                        return false;
                    }
                }
                else
                {
                    //szukanie urzadenia za pomocą XML
                    if (port.CompareTo("brak") != 0 && speed.CompareTo("brak") != 0)
                    {
                        serialPort1.BaudRate = Convert.ToInt32(speed);
                        serialPort1.PortName = port;
                        // In XML mode the settings are filled in before the test. Save is called
                        // only on success, so after a failure the values stay changed in memory
                        // but are not written.
                        Animation_Manager.Properties.Settings.Default.com = port;
                        Animation_Manager.Properties.Settings.Default.speed = speed;
                    }
                    // The XML reply is allowed 4 s, twice the LORRERIO limit.
                    serialPort1.ReadTimeout = 4000;
                    Thread.Sleep(10);
                    serialPort1.Open();
                    byte[] enq = Encoding.GetEncoding(1250).GetBytes("<packet><enq/></packet>");
                    serialPort1.Write(enq, 0, enq.Length);
                    try
                    {
                        Thread.Sleep(10);
                        // Any text that ends in "</packet>" counts as a good answer. Its content
                        // is ignored.
                        serialPort1.ReadTo("</packet>");
                        if (!close) MessageBox.Show("Test połączenia: OK.", "Połączenie udane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        rs = true;
                        Animation_Manager.Properties.Settings.Default.Save();
                        return true;
                    }
                    catch (Exception)
                    {
                        // When dr is Yes the failure is silent. Otherwise the message appears only
                        // when checkBox1 is unchecked.
                        if (dr == DialogResult.Yes)
                        {

                        }
                        else if(!checkBox1.Checked)
                        {
                            MessageBox.Show("Połączenie nieudane. Sprawdź konfigurację urządzenia.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (serialPort1.IsOpen) serialPort1.Close();
                        return false;
                    }
                }


            }
            catch (Exception)
            {
                // This catches errors such as a non-numeric speed in Convert.ToInt32 or a failed
                // Open. It returns false without any message.
                return false;
            }

        }
        #endregion

        //połączenie tcp z drukarką w protokole LORRERIO
        private bool tcpconnnovi(string ip, string port)
        {
            // Any earlier client is closed and replaced, so only one TCP connection is held at a
            // time in client and stream.
            if (client != null) client.Close();
            client = new TcpClient();
            try
            {
                // The connect is waited on for at most 5 s, and the result of the wait is not
                // checked. If the socket is still not connected, GetStream throws below and the
                // catch returns false.
                client.BeginConnect(ip, Convert.ToInt32(port), null, null).AsyncWaitHandle.WaitOne(5000);
                Thread.Sleep(100);
                stream = client.GetStream();
                stream.ReadTimeout = 500;
                Byte[] enq = { 5 };
                stream.Write(enq, 0, enq.Length);
                // The single ENQ byte must be answered by some byte within 500 ms. The byte's
                // value is not checked.
                stream.ReadByte();
                // On success, rs false sends later traffic over stream, and connection marks the
                // TCP link as up.
                rs = false;
                connection = true;
                stream.Flush();
                return true;
            }
            catch (Exception)
            {
                connection = false;
                return false;
            }
        }

        //połączenie tcp z drukarką w protokole XML
        private bool tcpconnxml(string ip, string port)
        {
            // Connects to the address and port typed in ipbox and tcpportbox, sends an <enq/>
            // packet, and succeeds when readPacket returns a non-empty reply within 1500 ms.
            try
            {
                if (client != null) client.Close();
                client = new TcpClient();
                client.BeginConnect(ipbox.Text, Convert.ToInt32(tcpportbox.Text), null, null).AsyncWaitHandle.WaitOne(5000);
                Thread.Sleep(100);
                stream = client.GetStream();
                stream.ReadTimeout = 1500;
                byte[] enq = Encoding.GetEncoding(1250).GetBytes("<packet><enq/></packet>");
                stream.Write(enq, 0, enq.Length);
                stream.ReadTimeout = 1500;
                // readPacket returns an empty string on timeout, so a length of zero means there
                // was no complete packet.
                int receivedlen = readPacket(stream, "</packet>", 1500).Length;
                if (receivedlen > 0)
                {
                    rs = false;
                    connection = true;
                    stream.Flush();
                    return true;
                }
                // This path returns false without changing connection, unlike the catch below.
                return false;
            }
            catch (Exception)
            {
                connection = false;
                return false;
            }
        }

        //test połączenia tcp z adresem i portem wpisanym przez użytkownika
        private bool tcpconn()
        {
            // Runs the same probe as tcpconnnovi or tcpconnxml against the typed address,
            // depending on novi, and reports the result in a message box either way. A pass sets
            // rs to false but leaves connection unchanged.
            if (novi)
            {
                try
                {
                    if (client != null) client.Close();
                    client = new TcpClient();
                    client.BeginConnect(ipbox.Text, Convert.ToInt32(tcpportbox.Text), null, null).AsyncWaitHandle.WaitOne(5000);
                    Thread.Sleep(100);
                    stream = client.GetStream();
                    // This check allows more time than tcpconnnovi: 5 s to read and 4 s to write.
                    stream.ReadTimeout = 5000;
                    stream.WriteTimeout = 4000;
                    Byte[] enq = { 5 };
                    stream.Write(enq, 0, enq.Length);
                    stream.ReadByte();
                    MessageBox.Show("Test połączenia: OK.", "Połączenie udane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    rs = false;
                    stream.Flush();
                    return true;
                }
                catch (Exception)
                {
                    MessageBox.Show("Połączenie nieudane. Sprawdź konfigurację urządzenia.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    if (client != null) client.Close();
                    client = new TcpClient();
                    client.BeginConnect(ipbox.Text, Convert.ToInt32(tcpportbox.Text), null, null).AsyncWaitHandle.WaitOne(5000);
                    Thread.Sleep(100);
                    stream = client.GetStream();
                    stream.ReadTimeout = 2000;
                    stream.WriteTimeout = 2000;
                    byte[] enq = Encoding.GetEncoding(1250).GetBytes("<packet><enq/></packet>");
                    stream.Write(enq, 0, enq.Length);
                    stream.ReadTimeout = 2000;
                    // With a 2000 ms limit, an answer that arrives but never ends in "</packet>"
                    // counts as a failure.
                    int receivedlen = readPacket(stream, "</packet>", 2000).Length;
                    if (receivedlen > 0)
                    {
                        MessageBox.Show("Test połączenia: OK.", "Połączenie udane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        rs = false;
                        stream.Flush();
                        return true;
                    }
                    MessageBox.Show("Połączenie nieudane. Sprawdź konfigurację urządzenia.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch (Exception)
                {
                    MessageBox.Show("Połączenie nieudane. Sprawdź konfigurację urządzenia.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes one ready-made packet over the active transport and returns whether the write
        /// itself completed. It does not wait for any acknowledgement; senddlenovi or
        /// sendpackettodle do that afterwards.
        /// </summary>
        public bool SendPacket(byte[] PacketToSend)
        {
            //wysyłanie pakietów danych po disconnecet załączone na wszelki wypadek
            if (rs)
            {
                try
                {
                    // The long write timeout gives large animation chunks time to go out at low
                    // baud rates.
                    serialPort1.ReadTimeout = 15000;
                    serialPort1.WriteTimeout = 50000;
                    // Stale bytes are thrown away in both directions, so the next read sees only
                    // the reply to this packet.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(PacketToSend, 0, PacketToSend.Length);
                    return true;
                }
                catch
                {
                    try
                    {
                        // A failed serial write closes the port, so later serial calls fail until
                        // it is reopened.
                        if (serialPort1.IsOpen) serialPort1.Close();
                        return false;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            else
            {
                try
                {
                    // On TCP the packet goes straight to the stream. Any exception, for example a
                    // dropped connection, just returns false.
                    stream.Flush();
                    stream.Write(PacketToSend, 0, PacketToSend.Length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }

            }

        }


        /// <summary>
        /// Only reads the reply to a version query, so the caller must send the query first. It
        /// returns the trimmed version text, or an empty or partly trimmed string if reading or
        /// trimming fails.
        /// </summary>
        public string ReadVersion()
        {
            string serTxt = "";
            //odczyt wersji drukarki, na wszelki wypadek załączone try
            try
            {
                if (novi)
                {
                    if (rs)
                    {
                        // The serial reply is read up to ESC plus backslash, which ReadTo strips,
                        // and the first five characters are dropped.
                        serTxt = serialPort1.ReadTo(Convert.ToString((char)0x1B) + '\\');
                        serTxt = serTxt.Substring(5);
                    }
                    else
                    {
                        // readPacket keeps the terminator at the end of its result, unlike ReadTo.
                        // That is why this branch trims once more.
                        serTxt = readPacket(stream, Convert.ToString((char)0x1B) + '\\', 10000);
                        serTxt = serTxt.Substring(5);
                        // Cutting one character before the first backslash also removes the ESC in
                        // front of it. This holds only if the text has no earlier backslash.
                        serTxt = serTxt.Substring(0, serTxt.IndexOf("\\") - 1);
                    }
                    return serTxt;
                }
                else
                {

                    if (rs) serTxt = serialPort1.ReadTo("</packet>");
                    else 
                    {
                        // The 100 ms pause gives the TCP reply time to start arriving before the
                        // read starts.
                        Thread.Sleep(100);
                        serTxt = readPacket(stream, "</packet>", 10000); }
                    // The value is taken to start 18 characters after the first "version", and it
                    // ends one character before "date". A reply missing either word throws, and
                    // the catch returns whatever had been read.
                    serTxt = serTxt.Substring(serTxt.IndexOf("version") + 18);
                    serTxt = serTxt.Substring(0, serTxt.IndexOf("date") - 1);
                    return serTxt;
                }

            }
            catch
            {
                return serTxt;
            }
        }


        /// <summary>
        /// The file bytes become Base64 text, which SendAnimation then cuts into chunks by
        /// character count.
        /// </summary>
        public string ToBase64(byte[] byteToBase)
        {
            return Convert.ToBase64String(byteToBase);
        }

 
        /// <summary>
        /// Sends ENQ and waits for one status byte. It returns true only when bit 2 of that byte is
        /// set: 0x04 passes and 0x02 fails. A read timeout returns false quietly. A failed write
        /// shows a message, and on serial it also closes the port.
        /// </summary>
        private bool senddlenovi()
        {
            //wysłanie enq do drukarki z oczekiwaniem na odpowiedź dla lorrerioa, true gdy drukarka potwierdziła odbiór
            if (rs)
            {
                try
                {
                    serialPort1.ReadTimeout = 10000;
                    Byte[] enq = { 5 };
                    // The buffers are cleared first, so the status byte read next is the answer to
                    // this ENQ.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(enq, 0, enq.Length);
                    try
                    {
                        // Only the first byte is filled. The other bytes stay zero, so bits[2]
                        // depends only on the reply byte.
                        byte[] data = new byte[10];
                        serialPort1.Read(data, 0, 1);
                        BitArray bits = new BitArray(data);
                        if (bits[2])

                            return true;
                        else if (bits[1])
                        {
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        if (serialPort1.IsOpen) serialPort1.Close();
                        return false;
                    }
                    catch
                    {
                        return false;
                    }

                }

            }
            else
            {
                try
                {
                    // On TCP the status byte is allowed 5 s, half the serial limit.
                    stream.ReadTimeout = 5000;
                    Byte[] enq = { 5 };
                    stream.Write(enq, 0, enq.Length);
                    try
                    {
                        byte[] data = new byte[1000];
                        stream.Read(data, 0, 1);
                        BitArray bits = new BitArray(data);
                        if (bits[2])
                            return true;
                        else
                            return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }


        //odczyt pakietu ze strumienia tcp
        private string readPacket(NetworkStream nStream, string endPacket, int timeout)
        {
            // Adds each decoded chunk of the stream to one string until the whole string ends with
            // endPacket, then returns it with the terminator included. Checking the whole string
            // means a terminator split across two reads is still found. It returns an empty string
            // when the time runs out or when any read throws.
            try
            {
                string serialTxt = "";
                byte[] buffer = new byte[1024];
                int receivedLen;
                // The elapsed time is measured with TickCount, so the loop's limit covers all
                // reads together. Each single Read is also limited by ReadTimeout.
                long tInit = Environment.TickCount;
                nStream.ReadTimeout = timeout;
                do
                {
                    // Read blocks for up to timeout ms. If nothing arrives it throws, and the
                    // catch below returns an empty string.
                    receivedLen = nStream.Read(buffer, 0, buffer.Length);
                    if (receivedLen > 0)
                    { serialTxt += Encoding.GetEncoding(1250).GetString(buffer, 0, receivedLen);
                    // For example, the chunks "<packet><a" and "/></packet>" give
                    // "<packet><a/></packet>", which matches on the second read.
                    if (serialTxt.EndsWith(endPacket))
                    {
                        nStream.Flush();
                        return serialTxt;
                    }
                }
                }
                while (Environment.TickCount - tInit < timeout);
                return "";
            }
            catch
            {
                return "";
            }

        }

        //wysłanie pakietu bezpośrednio do drukarki XML
        private bool sendpackettodle(byte[] packet)
        {
            // Sends an XML packet and parses the printer's reply. It returns true only when
            // lastcommanderror says "no", meaning the last command went through without error.
            // Connection errors show a message and return false.
            if (rs)
            {
                try
                {
                    serialPort1.ReadTimeout = 10000;
                    serialPort1.WriteTimeout = 10000;
                    // Only the input buffer is cleared, so an old reply can't be mistaken for this
                    // one.
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(packet, 0, packet.Length);
                    try
                    {
                        string receivedstring = serialPort1.ReadTo("</packet>");
                        // Skipping 18 characters from the start of "lastcommanderror" passes its
                        // 16 letters plus =", which lands on the value itself.
                        receivedstring = receivedstring.Substring(receivedstring.IndexOf("lastcommanderror") + 18);
                        // For lastcommanderror="no" the three characters are no" and the result is
                        // true. Any other value gives a different three-character string and
                        // false.
                        receivedstring = receivedstring.Substring(0, 3);
                        if (receivedstring.CompareTo("no") == 0 || receivedstring.CompareTo("no\"") == 0)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    stream.Write(packet, 0, packet.Length);
                    try
                    {
                        string receivedstring = readPacket(stream, "</packet>", 10000);
                        // On TCP the whole reply is searched for the exact text
                        // lastcommanderror="no", so it doesn't matter where in the packet that
                        // text appears.
                        if (receivedstring.Contains("lastcommanderror=\"no\"")) //jak przy RS232: potwierdzenie bez błędu
                            return true;
                        else return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }


        }

        /// <summary>
        /// Lets the user pick several files. Each file is opened as an image only to read its size,
        /// and files up to 480×272 are added to listBox1. animationList is then rebuilt from every
        /// item in the list box, including files added earlier.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //button załaduj plik png
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Animations Files (.png)|*.png|All Files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                animationList = new List<string>();
                foreach (String file in openFileDialog1.FileNames)
                {
                    try
                    {
                        shortname = Path.GetFileName(file);
                        // A file that GDI+ can't load throws here and is reported as a wrong
                        // format. It is not added.
                        Image animaImage = Image.FromFile(file);
                        int imageWidth = animaImage.Width;
                        int imageHeight = animaImage.Height;
                        // The image is disposed at once, so the file is not held open while it
                        // waits in the list.
                        animaImage.Dispose();
                        // Both sides have limits: 480×272 passes, while 481×272 and 480×273 are
                        // rejected.
                        if (imageWidth <= 480 && imageHeight <= 272)
                            listBox1.Items.Add(file);
                        else
                        {
                            MessageBox.Show("Nie można wysłać animacji " + shortname + " ponieważ jej rozdzielczość jest zbyt duża.", "Zbyt duża rozdzielczość animacji!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    catch
                    {
                        MessageBox.Show("Nieprawidłowy format pliku", "Nieprawidłowy format pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The list is cleared, so animationList ends up holding exactly the list box's
                // contents in order.
                animationList.Clear();
                foreach (var item in listBox1.Items)
                {
                    animationList.Add(item.ToString());
                }
            }
        }

        public bool CheckProtocool()
        {
            return novi;
        }


        /// <summary>
        /// Sends each file in animationList to the printer. It calls Invoke for every control
        /// change, so it is built to run off the UI thread. For each file it chooses a chunk size,
        /// sends the Base64 text chunk by chunk in the chosen protocol, and confirms every chunk
        /// before the next. A failed confirmation or a click on cancel ends the current file. An
        /// error also sets cancelbtnclick, which skips the rest of the batch.
        /// </summary>
        private void SendAnimation(List<string> animationList, bool lorrerio)
        {
            int calkowitalng = 0;
            int iloscvid = 0;
            string fileInBase64 = "";
            string shortname = "";
            long length = 0;

            // cancelbtnclick is reset at the start. The cancel button sets it to true from the UI,
            // and it is checked before each file and each chunk.
            cancelbtnclick = false;
            this.Invoke(new Action(() =>
            {
                button2.Enabled = false;
                button3.Enabled = false;
                cancelbtn.Visible = true;
                button4.Enabled = false;
                button6.Enabled = false;
                listBox1.Enabled = false;
            }));
            //policzenie łącznej liczby znaków ze wszystkich plików
            foreach (var item in animationList)
            {
                // This first pass reads and encodes every file only to add up their Base64 lengths
                // in calkowitalng.
                byte[] AnimationByteArray = File.ReadAllBytes(item);
                fileInBase64 = ToBase64(AnimationByteArray);
                calkowitalng += fileInBase64.Length;
                fileInBase64 = "";
                AnimationByteArray = null;
            }
            try
            {
                //wysyłanie na kaśdą drukarkę jest osobny plik do wysłania
                foreach (var item in animationList)
                {
                    if (!cancelbtnclick)
                    {
                        // timer restarts for each file, and label97 is reset to 0:00:00 when the
                        // file is done.
                        timer = 0;
                        byte[] AnimationByteArray = File.ReadAllBytes(item);
                        fileInBase64 = ToBase64(AnimationByteArray);
                        AnimationByteArray = null;
                        // The raw bytes are released right after encoding, so only the Base64 copy
                        // of a large file stays in memory.
                        System.GC.Collect();
                        //odczyt nazwy pliku animacji i jej wielkość
                        FileInfo file = new FileInfo(item);
                        length = file.Length;
                        shortname = Path.GetFileName(item);
                        activelabel.Invoke(new Action(() => activelabel.Text = shortname));
                        //od razu wysyłana animacja do urządzenia przy użyciu fukcji sendpacket
                        if (fileInBase64.Length != 0)
                        {
                            this.Invoke(new Action(() => { progresbr.Minimum = 0; progresbr.Value = 0; }));
                            // checkdle starts as true so the first chunk is sent. After that it
                            // holds the result of the last confirmation.
                            checkdle = true;
                            string dane;
                            string komenda = "begin";
                            int rozmiarpaczki = 1024;
                            int iterator = 0;
                            int checkiterator = 0;
                            int bufor = 0;
                 
                            // The default of 1024 is replaced here, based on protocol, printer
                            // version, transport, baud rate and the GetRS232ActivePort checks.
                            if (lorrerio) //dla drukarki z protokołem LORRERIO
                            {
                                if (PrinterVersion == VERSION_HDE2 ||
                                    PrinterVersion == VERSION_HDE3 ||
                            	    PrinterVersion == VERSION_HDE_ONLINE)
                                {
                                    string port = checkPortConnection();
                                    // For these versions, a checkPortConnection result of "PC2"
                                    // gives the largest chunk, 49000. Serial at 9600 baud or less,
                                    // with PC found on RS232 port 1 or 2, gives 1024. Every other
                                    // case gives 18000.
                                    if(port.CompareTo("PC2") == 0) rozmiarpaczki = 49000;
                    				else if (rs)
                                    {
                                    	if (serialPort1.BaudRate <= 9600 && (GetRS232ActivePort(1, "PC") || GetRS232ActivePort(2, "PC"))) 
                                    		rozmiarpaczki = 1024; 
                                    	else if (serialPort1.BaudRate > 9600 && (GetRS232ActivePort(1, "PC") || GetRS232ActivePort(2, "PC"))) 
                                    		rozmiarpaczki = 18000;
                                    	else rozmiarpaczki = 18000;
                                    }
                                    else rozmiarpaczki = 18000;
                                }
                                else
                                {
                                    // LORRERIO printers of any other version always use
                                    // 1024-character chunks.
                                    rozmiarpaczki = 1024;
                                }
                            }
                            else  //dla protokołu XML
                            {
                                if (PrinterVersion == VERSION_HDE2 ||
                                    PrinterVersion == VERSION_HDE3 ||
                            		PrinterVersion == VERSION_HDE_ONLINE)
                                {
                                    if (rs)
                                    {
                                    	// XML with these versions gives 1024 at 9600 baud or less
                                    	// with PC on RS232 port 1 or 2, 10000 above 9600 with PC,
                                    	// and 18000 in every other case.
                                    	if (serialPort1.BaudRate <= 9600 && (GetRS232ActivePort(1, "PC") || GetRS232ActivePort(2, "PC"))) 
                                    		rozmiarpaczki = 1024; else if (serialPort1.BaudRate > 9600 && (GetRS232ActivePort(1, "PC") || GetRS232ActivePort(2, "PC"))) 
                                    		rozmiarpaczki = 10000;
                                    	else rozmiarpaczki = 18000;
                                    }
                                    else rozmiarpaczki = 18000;
                                }
                                else
                                {
                                    // XML printers of any other version use 4500-character chunks.
                                    rozmiarpaczki = 4500;
                                }
                            }
                            do
                            {
                                this.Invoke(new Action(() => { cancelbtn.Visible = true; }));
                                if (checkdle && !cancelbtnclick)
                                {
                                    ernumber = -1;
                                    // The per-file bar maximum is the Base64 length divided by the
                                    // current chunk size. It is worked out again for each chunk,
                                    // so it changes once the last chunk has been shrunk.
                                    this.Invoke(new Action(() => { progresbr.Maximum = fileInBase64.Length / rozmiarpaczki; progressBar2.Maximum = animationList.Count; }));

                                    //sprawdzanie czy ostatni pakiet jest o takiej samej wielkości
                                    if (iterator + rozmiarpaczki > fileInBase64.Length)
                                    {
                                        //gdy się nie równa, rozmiarpaczki zmniejszany do liczby pozostałych znaków
                                        //zamiast modulo
                                        while (iterator + rozmiarpaczki > fileInBase64.Length)
                                        {
                                            // For 2500 characters in 1024-character chunks, the
                                            // offsets go 0, 1024, 2048. At 2048, 2048+1024 is more
                                            // than 2500, so the size becomes 452 and the last
                                            // chunk ends exactly at 2500.
                                            if (iterator > fileInBase64.Length) rozmiarpaczki = iterator - fileInBase64.Length;
                                            else if ((iterator) < fileInBase64.Length) rozmiarpaczki = fileInBase64.Length - iterator;
                                            else rozmiarpaczki--;

                                        }
                                    }
                                    //informacja o iteracjach - pakietach
                                    checkiterator++;
                                    //wycinanie animacji
                                    dane = fileInBase64.Substring(iterator, rozmiarpaczki);
                                    // The chunk size stays at its shrunk value, but the loop ends
                                    // right after, because iterator now equals the length.
                                    iterator = iterator + rozmiarpaczki;

                                    //wysyłanie przez dane LORRERIO
                                    if (lorrerio)
                                    {

                                        // The first chunk of a file gets the prefix 0 and every
                                        // later chunk gets 1, so the printer can tell where a file
                                        // starts.
                                        if (checkiterator == 1)
                                        {
                                            bufor = 0;
                                        }
                                        if (checkiterator != 1)
                                        {
                                            bufor = 1;
                                        }
                                        // Each chunk packet carries the prefix, ;1@A, the file
                                        // size in bytes, the chunk size, the file name, a carriage
                                        // return, the chunk text and a final carriage return.
                                        // NP.CreatePacket builds the frame around it.
                                        SendPacket(NP.CreatePacket(bufor + ";1@A" + length + "/" + rozmiarpaczki + "/" + shortname + "\r" + dane + "\r"));
                                        //sprawdzanie czy doszło dane
                                        if (!cancelbtnclick)
                                        {
                                            // A chunk that isn't confirmed is sent once more, with
                                            // the same prefix and data. If the second try also
                                            // fails, checkErrNo is called and the false checkdle
                                            // stops the file at the next pass.
                                            checkdle = senddlenovi();
                                            //jeżeli jakaś mała usterka to ponów próbę i jeżeli dalej coś jest nie tak to  odczytaj błąd
                                            if (!checkdle)
                                            {
                                                SendPacket(NP.CreatePacket(bufor + ";1@A" + length + "/" + rozmiarpaczki + "/" + shortname + "\r" + dane + "\r"));
                                                checkdle = senddlenovi();
                                                if (!checkdle)
                  
                                                 {
                                                    checkErrNo();
                                                }
                                                else
                                                    iloscvid++;
                                            }
                                        }
                                    }
                                    else
                                    {//wysyłąnie za pomocą XML
                                        // In XML the first chunk is sent with type "begin" and
                                        // every later one with "next". The name and byte size go
                                        // in the animation element.
                                        if (checkiterator == 1)
                                        {
                                            komenda = "begin";
                                        }
                                        if (checkiterator != 1)
                                        {
                                            komenda = "next";

                                        }
                                        Thread.Sleep(1);
                                        SendPacket(XP.createpacket("<animation action=\"programm\" name=\"" + shortname + "\" size=\"" + length + "\" type= \"" + komenda + "\">" + dane + "</animation>"));
                                        // DoEvents lets pending messages run between sending a
                                        // chunk and confirming it.
                                        System.Windows.Forms.Application.DoEvents();
                                        //sprwadzanie czy doszło
                                        if (!cancelbtnclick)
                                        {
                                            // Each XML chunk is confirmed through sendpackettodle,
                                            // which sends the packet built from Send("enq") and
                                            // checks lastcommanderror in the reply. If that fails,
                                            // checkErrXml fetches the error code into ernumber.
                                            checkdle = sendpackettodle(XP.createpacket(Send("enq")));
                                            iloscvid = 0;
                                            if (!checkdle)
                                            {
                                                checkErrXml();
                                            }
                                        }

                                    }
                                    //zwiększenie progressbaru
                                    this.Invoke(new Action(() => { if (progresbr.Value != progresbr.Maximum) { progresbr.Value = progresbr.Value + 1; } }));
                                }
                                else
                                {
                                    // This branch runs when the last chunk was not confirmed or
                                    // when cancel was pressed. Moving iterator past the end makes
                                    // the while condition false, which ends this file.
                                    iterator = fileInBase64.Length + 1;
                                    if (!cancelbtnclick)
                                    {
                                        this.Invoke(new Action(() => { comboBox2.Items.Remove(shortname); checkErrName error=new checkErrName();
                                         // After a failure the file name is removed from
                                         // comboBox2, and the error text comes from
                                         // errname(ernumber). Setting cancelbtnclick to true makes
                                         // the check before each file skip the rest of the batch.
                                         MessageBox.Show("Wysyłanie animacji zostało przerwane.\n"+error.errname(ernumber), "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error); button5.Visible = true; cancelbtn.Visible = false;cancelbtnclick = true; }));

                                    }
                                    else
                                    {
                                       
                                        // When the user cancelled, the end panel is shown without
                                        // any error message.
                                        this.Invoke(new Action(() => { comboBox2.Items.Remove(shortname);System.Windows.Forms.Application.DoEvents();  pankoniec.Visible = true; pan_dodanima.Visible = false; cancelbtn.Visible = false;  button5.Visible = true; fileInBase64 = ""; System.GC.Collect(); }));

                                    }
                                }
                                //zerowanie jeżeli jednak wciśnięto przycisk przerwij
                                if (cancelbtnclick)
                                {
                                    // The value of checkdle set inside this Invoke keeps later
                                    // chunks of the file from being sent after a cancel.
                                    this.Invoke(new Action(() => { progresbr.Value = 0; checkdle = false; }));
                                }
                            } while (fileInBase64.Length > iterator); //gdy wyczają się dane to kończy pętlę

                            //wyzerowanie czasu
                            timer = 0;
                            label97.Invoke(new Action(() => label97.Text = "0:00:00"));
                            // After each file the method waits one second before going on.
                            Thread.Sleep(1000);
                            //koniec wysyłanai jednego pliku, dodanie do comboxa
                            fileInBase64 = "";
                            System.GC.Collect();

                            // The name is added to comboBox2 only if it is missing, and the first
                            // entry is then selected.
                            this.Invoke(new Action(() => { if (!comboBox2.Items.Contains(shortname)) { comboBox2.Items.Add(shortname); comboBox2.SelectedIndex = 0; } }));
                        }
                    }
                    //zwiększenie progressbaru
                    this.Invoke(new Action(() => { if (progressBar2.Value != progressBar2.Maximum) { progressBar2.Value += 1; } }));
                }
                //zerowanie kontrolek
                this.Invoke(new Action(() => { progressBar2.Value = 0; if (!cancelbtnclick) { button2.Enabled = false; button3.Enabled = false; } cancelbtn.Visible = false; button5.Enabled = true; button4.Enabled = true; button6.Enabled = true; listBox1.Enabled = true; this.activelabel.Text = "---"; listBox1.Items.Clear(); progresbr.Value = 0; progressBar2.Value = 0; pankoniec.Visible = true; pan_dodanima.Visible = false; }));
            }
            catch (Exception)
            {

                // Any exception in the batch, such as a file that can't be read, stops the
                // AnimaProgTime timer and puts the controls back the way they are after a normal
                // finish.
                this.Invoke(new Action(() => { AnimaProgTime.Stop(); timer = 0; label97.Invoke(new Action(() => label97.Text = "0:00:00")); progressBar2.Value = 0; listBox1.Enabled = true; this.activelabel.Text = "---"; listBox1.Items.Clear(); button5.Enabled = true; button4.Enabled = true; button6.Enabled = true; pankoniec.Visible = true; pan_dodanima.Visible = false; cancelbtn.Visible = false; }));
                if (newThread.IsAlive) newThread.Abort();
            }
            // newThread is aborted if it is still alive when the method ends, on both paths.
            if (newThread.IsAlive) newThread.Abort();

        }

        /// <summary>
        /// Asks the printer for its last error in XML. It returns true when the value is "0". Any
        /// other value is stored in ernumber and passed to SendNonfiscalError, and the method
        /// returns false. If the reply can't be read or parsed, ernumber becomes -1 and is passed
        /// on the same way.
        /// </summary>
        private bool checkErrXml()
        {
            if (rs)
            {
                try
                {
                    serialPort1.ReadTimeout = 5000;
                    serialPort1.WriteTimeout = 10000;
                    serialPort1.DiscardOutBuffer();
                    wysStr = "<packet><error action=\"get\" value=\"\"></error></packet>";
                    byte[] bytes = Encoding.GetEncoding(1250).GetBytes(wysStr);
                    // The input buffer is cleared just before the write, so the ReadTo below sees
                    // only the answer to this query.
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(bytes, 0, bytes.Length);
                    try
                    {
                        string receivedstring = serialPort1.ReadTo("</packet>");
                        // The serial branch skips a fixed 50 characters and keeps everything up to
                        // the first " />, so the value must begin exactly at that offset.
                        receivedstring = receivedstring.Substring(50);
                        receivedstring = receivedstring.Substring(0, receivedstring.IndexOf("\" />"));
                        if (receivedstring == "0")
                        {
                            return true;
                        }
                        else
                        {
                            // A value that isn't a number throws here, and the catch sets ernumber
                            // to -1.
                            ernumber = Convert.ToInt32(receivedstring);
                            SendNonfiscalError(ernumber);
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        ernumber = -1;
                        SendNonfiscalError(ernumber);
                        return false;
                    }
                }
                catch (Exception)
                {

                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    stream.ReadTimeout = 5000;
                    byte[] packet = XP.createpacket("<error action=\"get\" value=\"\"></error>");
                    stream.Write(packet, 0, packet.Length);
                    // The 250 ms pause lets the TCP reply start arriving before readPacket begins
                    // reading.
                    Thread.Sleep(250);
                    try
                    {
                        string receivedstring = readPacket(stream, "</packet>", 5000);
                        // Skipping 7 characters from "value=" passes the equals sign and the
                        // opening quote. For value="12" /> the result is 12, and for value="0" />
                        // it is 0.
                        receivedstring = receivedstring.Substring(receivedstring.IndexOf("value=") + 7);
                        receivedstring = receivedstring.Substring(0, receivedstring.IndexOf("\" />"));
                        if (receivedstring == "0")
                        {
                            return true;
                        }
                        else
                        {
                            ernumber = Convert.ToInt32(receivedstring);
                            SendNonfiscalError(ernumber);
                            return false;
                        }
                    }
                    catch
                    {
                        // An empty reply from readPacket makes the Substring calls throw, which
                        // leads here and gives ernumber -1.
                        ernumber = -1;
                        SendNonfiscalError(ernumber);
                        return false;
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }

        }
    }
}
