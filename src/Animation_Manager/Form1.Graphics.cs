/*
 * Partial Form1 code that loads bitmap logos, turns them into 1-bit printer images, streams them
 * to the printer in chunks, and handles the form's small UI events. checkErrNo queries the
 * printer's error number over either the serial port (when rs is set) or the network stream.
 * SendNonfiscalError prints that error on the printer. dodgraphbtn_Click must run before
 * buildandsendgraphic, because it fills logoImage and logoImageRealWidth. The send loop then
 * converts the image to hex text in the file field and sends it as packets in the novi format or
 * the XML format. The fields checkdle, cancelbtnclick and ernumber are shared between the send
 * loop, cancelbtn_Click and checkErrNo. The cancel flags take effect because the loop calls
 * Application.DoEvents, which lets the cancel click run. Form1_FormClosing reconnects, saves
 * window bounds and sends the configuration before the application exits.
 */
namespace Animation_Manager
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the printer's reply carries "0" after "#E". Any other number is
        /// stored in ernumber and printed through SendNonfiscalError before returning false. A
        /// reply that cannot be read or parsed stores -1 and is reported the same way. A failure to
        /// write the request shows a connection-error box and returns false. The serial branch also
        /// closes the port in that case.
        /// </summary>
        bool checkErrNo()
        {
            if (rs)
            {
                try
                {
                    // ReadTo blocks until the terminator arrives, so this 7000 ms limit is what
                    // turns a silent printer into the inner catch with ernumber = -1.
                    serialPort1.ReadTimeout = 7000;
                    string buffer = "\x001BP#nB2\x001B\\";
                    Byte[] sendBytes1 = Encoding.GetEncoding(1250).GetBytes(buffer);
                    serialPort1.Write(sendBytes1, 0, sendBytes1.Length);
                    try
                    {
                        string answer = serialPort1.ReadTo("\x001B\\");
                        // Keeps only the text after the "#E" marker. ReadTo has already dropped
                        // the terminator, so what remains is the number itself.
                        answer = answer.Substring(answer.IndexOf("#E") + 2);
                        if (answer == "0")
                        {
                            return true;
                        }
                        // A non-numeric remainder makes ToInt32 throw, which lands in the catch
                        // below and reports -1 instead.
                        ernumber = Convert.ToInt32(answer);
                        SendNonfiscalError(ernumber);
                        return false;
                    }
                    catch
                    {
                        ernumber = -1;
                        SendNonfiscalError(ernumber);
                        return false;
                    }
                }
                catch
                {
                    // Reached only when the write itself fails. No error number is known here, so
                    // nothing is printed on the printer.
                    System.Windows.Forms.MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        if (serialPort1.IsOpen)
                            serialPort1.Close();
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
                    // The TCP branch uses a shorter 3000 ms read limit, and readPacket is also
                    // given 3000 as its own limit.
                    stream.ReadTimeout = 3000;
                    string buffer = "\x001BP#nB2\x001B\\";
                    Byte[] sendBytes1 = Encoding.GetEncoding(1250).GetBytes(buffer);
                    stream.Write(sendBytes1, 0, sendBytes1.Length);
                    // The short pause before reading gives the printer time to start answering the
                    // request just written.
                    Thread.Sleep(100);
                    try
                    {
                        string answer = readPacket(stream, "\x001B\\", 3000);
                        answer = answer.Substring(answer.IndexOf("#E") + 2);
                        // Unlike ReadTo in the serial branch, readPacket's result is cut again at
                        // the first backslash, so the text after the number is removed before the
                        // comparison with "0".
                        answer = answer.Substring(0, answer.IndexOf("\\") - 1);
                        if (answer == "0")
                        {
                            return true;
                        }
                        ernumber = Convert.ToInt32(answer);
                        SendNonfiscalError(ernumber);
                        return false;
                    }
                    catch
                    {
                        ernumber = -1;
                        SendNonfiscalError(ernumber);
                        return false;
                    }


                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Wystąpił problem z połączeniem. Sprawdź czy wszystkie ustawienia są poprawne.", "Błąd połączenia!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns "&lt;enq/&gt;" for every input; the "enq" test does not change the result. The
        /// send loop wraps it with XP.createpacket after each chunk.
        /// </summary>
        string Send(string command)
        {
            if (command == "enq")
            {
                return "<enq/>";
            }
            else
                return "<enq/>";
        }
        /// <summary>
        /// Goes back from the end panel to the operations panel for the selected printer type,
        /// checking the radios in order HDE, BonoE, then Delio/Deon. If none is checked, no
        /// operations panel is shown, but pankoniec is still hidden.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.radioHDE.Checked)
                this.pan_tryboperacji.Visible = true;
            else if (this.radioBonoE.Checked)
                this.pan_operacje.Visible = true;
            else if (radioDelio.Checked || radioDeon.Checked)
                this.pan_operacje_printers.Visible = true;
            this.pankoniec.Visible = false;
            button2.Enabled = true;
            button3.Enabled = true;
        }
        /// <summary>
        /// animationList and listBox1 are kept as parallel lists, so the item is removed from both
        /// at the same index; removing from only one would shift every later pairing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex == -1)
                return;
            animationList.RemoveAt(listBox1.SelectedIndex);
            listBox1.Items.Remove(listBox1.SelectedItem);
        }
        /// <summary>
        /// Rebuilds the port list and runs autodetection, disabling the navigation buttons until
        /// autodet returns.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            loadCOMCon();
            this.pan_comreczna.Visible = false;
            this.pan_comautodetekcja.Visible = true;
            // Lets the autodetection panel paint before autodet(true) blocks the UI thread.
            Application.DoEvents();
            button2.Enabled = false;
            button3.Enabled = false;
            autodet(true);
            button2.Enabled = true;
            button3.Enabled = true;
            // Clearing these boxes afterwards drops the manual port and speed choice.
            portcmbox.Text = "";
            speedbox.Text = "";
        }
        /// <summary>
        /// Loads a bitmap, pads its width to a multiple of 8 with white columns, shrinks it to the
        /// selected printer's limits keeping the aspect ratio, and stores a 1-bit copy in
        /// logoImage. Any failure, including a non-image file, shows the bad-format message and
        /// leaves the previous state partly changed.
        /// </summary>
        private void dodgraphbtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog newOFD = new OpenFileDialog();
            newOFD.Multiselect = false;
            newOFD.Filter = "Graphic Files (.bmp)|*.bmp|All Files (*.*)|*.*";
            if (newOFD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    logoImage = Image.FromFile(newOFD.FileName);
                    this.opendialogbox.Text = Path.GetFileName(newOFD.FileName);
                    MemoryStream backup = new MemoryStream();
                    logoImage.Save(backup, System.Drawing.Imaging.ImageFormat.Bmp);
                    // Printer image rows are packed eight pixels per byte, so widths are padded up
                    // to a whole number of bytes.
                    int itemsPerLine = 8;
                    // The unpadded width is kept separately because buildandsendgraphic sends this
                    // value, not the padded bitmap width.
                    logoImageRealWidth = logoImage.Width;
                    // Example: width 100 gives 100 % 8 = 4, so the new bitmap is 104 wide and
                    // columns 100 to 103 are drawn white.
                    if (logoImage.Width % itemsPerLine != 0)
                    {
                        int temp1 = logoImage.Width % itemsPerLine;
                        System.Drawing.Bitmap b = new Bitmap(logoImage.Width + (itemsPerLine - temp1), logoImage.Height);
                        using (Graphics g = Graphics.FromImage(b))
                        {
                            g.DrawImage(logoImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);
                            for (int i = 0; i < (itemsPerLine - temp1); i++)
                            {
                                g.DrawLine(Pens.White, new Point(logoImage.Width + i, 0), new Point(logoImage.Width + i, logoImage.Height));
                            }
                        }
                        logoImage.Dispose();
                        logoImage = b;
                    }
                    // 400×500 is used only when no printer radio is checked; each model then sets
                    // its own maximum width and height.
                    int printerwidth;
                    int printerheight;
                    printerwidth = 400;
                    printerheight = 500;
                    if (this.radioHDE.Checked)
                    {
                        printerwidth = 576;
                        printerheight = 256;
                    }
                    else if (this.radioBonoE.Checked)
                    {
                        printerwidth = 384;
                        printerheight = 256;
                    }
                    else if (this.radioDelio.Checked)
                    {
                        printerwidth = 396;
                        printerheight = 256;
                    }
                    else if (this.radioDeon.Checked)
                    {
                        printerwidth = 384;
                        printerheight = 200;
                    }
                    // The width tested here is the padded width. Example: a 573-pixel image padded
                    // to 576 still fits the 576-pixel HDE limit.
                    if (logoImage.Width > printerwidth || logoImage.Height > printerheight)
                    {
                        System.Windows.Forms.MessageBox.Show("Błędna rozdzielczość grafiki !!!");

                        // Scales to the full width first. Example: 800×300 on HDE gives newHeight
                        // = 300*576/800 = 216, which fits within 256, so the result is 576×216.
                        int newWidth = printerwidth;
                        int newHeight = logoImage.Height * newWidth / logoImage.Width;
                        // Example: 600×600 on Deon gives 384 for the height, which exceeds 200, so
                        // the image becomes 600*200/600 = 200 wide and 200 high.
                        if (newHeight > printerheight)
                        {
                            // Resize with height instead
                            newWidth = logoImage.Width * printerheight / logoImage.Height;
                            newHeight = printerheight;
                        }
                        Image newBitmap = logoImage.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
                        logoImage.Dispose();
                        logoImage = newBitmap;
                        // Scaling changes the width, so the real width is recorded again and the
                        // padding step is repeated on the scaled image.
                        logoImageRealWidth = logoImage.Width;
                        if (logoImage.Width % itemsPerLine != 0)
                        {
                            int temp1 = logoImage.Width % itemsPerLine;
                            System.Drawing.Bitmap b = new Bitmap(logoImage.Width + (itemsPerLine - temp1), logoImage.Height);
                            using (Graphics g = Graphics.FromImage(b))
                            {
                                g.DrawImage(logoImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);
                                for (int i = 0; i < (itemsPerLine - temp1); i++)
                                {
                                    g.DrawLine(Pens.White, new Point(logoImage.Width + i, 0), new Point(logoImage.Width + i, logoImage.Height));
                                }
                            }
                            logoImage.Dispose();
                            logoImage = b;
                        }
                        // The 1-bit copy replaces logoImage and is shown in the preview; the
                        // source bitmap is disposed first so only the copy stays alive.
                        Bitmap bmp1bpp = BitmapTo1Bpp((Bitmap)logoImage);
                        logoImage.Dispose();
                        logoImage = bmp1bpp;
                        this.pictureBox2.Image = logoImage;
                    }
                    else
                    {
                        Bitmap bmp1bpp = BitmapTo1Bpp((Bitmap)logoImage);
                        logoImage.Dispose();
                        logoImage = bmp1bpp;
                        this.pictureBox2.Image = logoImage;
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Nieprawidłowy format pliku", "Nieprawidłowy format pliku",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Maps a comboBox3 entry to a graphic slot number. "Nagłówek graficzny" maps to 0. Any
        /// other entry has its first 12 characters dropped and the rest parsed, so a shorter text
        /// or a non-numeric tail throws.
        /// </summary>
        public int numberofgraphic(string nameofstring)
        {
            if (nameofstring == "Nagłówek graficzny")
            {
                return 0;
            }
            else
            {
                nameofstring = nameofstring.Substring(12);
                return Convert.ToInt32(nameofstring);
            }
        }
        /// <summary>
        /// Each byte becomes two uppercase hex digits, so the output is twice as long as the input;
        /// for example, bytes 0x03, 0xC3 give "03C3".
        /// </summary>
        public string ToHex(byte[] byteToHex)
        {
            StringBuilder bits = new StringBuilder();
            foreach (byte bit in byteToHex) bits.Append(bit.ToString("X2"));
            return bits.ToString();
        }
        /// <summary>
        /// Builds one bit per pixel row by row, with '1' for a pixel whose red channel is 255 and
        /// '0' otherwise. Each row is padded with '1' bits up to a multiple of 8. The bits are then
        /// packed into bytes in their original order.
        /// </summary>
        public byte[] imageToByteArray(Bitmap bmp)
        {
            // Example: width 10 gives 10 % 8 = 2, so 6 padding bits are added and each row takes
            // 16 bits, which is two bytes.
            int temp1 = bmp.Width % 8;
            int padding = 0;
            if (temp1 == 0)
            {
                padding = 0;
            }
            else
            {
                padding = 8 - temp1;
            }
            StringBuilder bits = new StringBuilder();
            for (int Y = 0; Y < bmp.Height; Y++)
            {

                for (int X = 0; X < bmp.Width; X++)
                {
                    if (bmp.GetPixel(X, Y).R == 255)
                    {
                        bits.Append(1);
                    }
                    else
                    {
                        bits.Append(0);
                    }
                }
                // Padding bits are '1', the same value a white pixel gets, so the padding prints
                // as white.
                if (padding > 0)
                {
                    for (int Z = 0; Z < padding; Z++)
                    {
                        bits.Append(1);
                    }
                }
            }
            // getBitwiseByteArray groups the bits from the end of the string, so its bytes come
            // out last-first.
            byte[] bytes = getBitwiseByteArray(bits.ToString());
            // Reversing the bytes puts them back in row order, with the first byte holding the
            // top-left pixels.
            Array.Reverse(bytes);
            return bytes;
        }
        /// <summary>
        /// Walks the bit string backwards in groups of eight, so when the length is not a multiple
        /// of 8, the leftmost group is shorter. Example: "1111000011" gives "11000011" (0xC3), then
        /// "11" (0x03).
        /// </summary>
        private byte[] getBitwiseByteArray(string input)
        {
            List<byte> list = new List<byte>();
            for (int i = input.Length - 1; i >= 0; i -= 8)
            {
                String temp = "";
                for (int j = 0; j <= 7; j++)
                {
                    // This guard stops the final, shorter group from reading before index 0.
                    if ((i - j) >= 0)
                        temp = input[i - j] + temp;
                }
                if (temp != "")
                    list.Add(Convert.ToByte(temp, 2));
            }
            return list.ToArray();
        }
        /// <summary>
        /// Thresholds each pixel at brightness 0.5 into a Format1bppIndexed bitmap. A set bit
        /// selects palette entry 1, which is white in that format's default palette, so bright
        /// pixels stay white.
        /// </summary>
        Bitmap BitmapTo1Bpp(Bitmap img)
        {
             int w = img.Width;
            int h = img.Height;
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            for (int y = 0; y < h; y++)
            {
                // Each row holds one byte for every eight pixels, rounded up; bit 7 is the
                // leftmost pixel. Example: x = 10 sets byte 1 with mask 0x80 >> 2 = 0x20.
                byte[] scan = new byte[(w + 7) / 8];
                for (int x = 0; x < w; x++)
                    if (img.GetPixel(x, y).GetBrightness() >= 0.5) scan[x / 8] |= (byte)(0x80 >> (x % 8));
                // Stride can be larger than the row's byte count, so each row is written at Scan0
                // + Stride*y and only scan.Length bytes are copied.
                Marshal.Copy(scan, 0, (IntPtr)((long)data.Scan0 + data.Stride * y), scan.Length); //long: w procesie 64-bitowym adres nie mieści się w int
            }
            bmp.UnlockBits(data);
            return bmp;
        }
        /// <summary>
        /// Sends logoImage to the printer as hex text split into chunks. Each chunk must be
        /// acknowledged before the next one goes out. A failed acknowledgement or a cancel click
        /// ends the loop through the checkdle flag. The panels are then switched to the end screen
        /// whichever way the loop ends.
        /// </summary>
        private void buildandsendgraphic()
        {
            // A target slot is needed: either a comboBox3 entry, or for the listed printer
            // versions the number from numericUpDown2. An image must also have been loaded.
            if (((comboBox3.Text != "" ||
                PrinterVersion == VERSION_HDE2
                || PrinterVersion == VERSION_HDE3
                || PrinterVersion == VERSION_DEON4
                || PrinterVersion == VERSION_HDE_ONLINE) &&
                opendialogbox.TextLength != 0))
            {
                cancelbtnclick = false;
                Bitmap tempbitmap = new Bitmap(logoImage);
                // Width and height are hex strings padded to four digits. Example: width 300
                // becomes "12C", then "012C", and height 216 becomes "00D8", so file starts with
                // "012C00D8".
                string width = logoImageRealWidth.ToString("X2");
                string height = tempbitmap.Height.ToString("X2");
                Byte[] imageBytes = imageToByteArray(tempbitmap);
                tempbitmap.Dispose();
                file = ToHex(imageBytes);
                while (width.Length != 4)
                {
                    width = 0 + width;
                }
                while (height.Length != 4)
                {
                    height = 0 + height;
                }
                file = width + height + file;
                // sizebox is the total length in hex characters, header included, and is sent to
                // the printer as the declared size.
                sizebox = file.Length;
                if (file.Length != 0)
                {
                    progressBar4.Minimum = 0;
                    progressBar4.Value = 0;
                    checkdle = true;
                    string send;
                    string attribute = "begin";
                    int rozmiarpaczki = 1024;
                    int skip = 0;
                    int numerpaczki = 0;
                    int offset = 0;
                    int graphicNumber;
                    if (PrinterVersion != VERSION_HDE2
                        && PrinterVersion != VERSION_HDE3
                        && PrinterVersion != VERSION_DEON4
                        && PrinterVersion != VERSION_HDE_ONLINE)
                        graphicNumber = numberofgraphic(comboBox3.Text);
                    else
                        graphicNumber = Number(numericUpDown2); //Mono: wpisany numer nie zawsze trafia do Value
                    // The novi format uses 128-character chunks, and the XML format uses
                    // 4400-character chunks.
                    if (novi)
                    {
                        rozmiarpaczki = 128;
                    }
                    else
                    {
                        rozmiarpaczki = 4400;
                    }
                    do
                    {
                        button2.Enabled = false;
                        button3.Enabled = false;
                        cancelbtn.Visible = true;
                        // checkdle starts true and is set from each acknowledgement;
                        // cancelbtn_Click can clear it between chunks.
                        if (checkdle)
                        {
                            ernumber = -1;
                            // Integer division gives one step per full chunk. Example: 10000
                            // characters in 4400-character chunks gives a maximum of 2, and the
                            // third chunk finds the bar already full.
                            progressBar4.Maximum = file.Length / rozmiarpaczki;
                            // The last chunk shrinks to whatever remains. Example: with 10000
                            // characters, chunks are 4400, 4400, then 1200.
                            if ((skip + rozmiarpaczki) > file.Length)
                            {
                                while ((skip + rozmiarpaczki) > file.Length)
                                {
                                    rozmiarpaczki--;
                                }
                            }
                            numerpaczki++;
                            send = file.Substring(skip, rozmiarpaczki);
                            skip = skip + rozmiarpaczki;
                            if (novi)
                            {
                                // A novi packet carries the slot, total size, running offset,
                                // chunk length and data, so the offset is advanced by the chunk
                                // length after each send.
                                SendPacket(NP.CreatePacket("0;0;" + graphicNumber + "^f0" + "/" + sizebox + "/" + offset + "/" + rozmiarpaczki + "/" + send + "\r"));
                                checkdle = false;
                                // A cancel click skips the acknowledgement, so checkdle stays
                                // false and the next pass takes the abort branch.
                                if (!cancelbtnclick) checkdle = senddlenovi();
                                if (!checkdle) checkErrNo();
                                offset = offset + rozmiarpaczki;
                            }
                            else
                            {
                                // A graphic that fits in one chunk is sent as type "all".
                                // Otherwise the first chunk is "begin" and each later chunk is
                                // "next".
                                if (sizebox <= 4400)
                                {
                                    attribute = "all";
                                }
                                else if (numerpaczki == 1)
                                {
                                    attribute = "begin";
                                }
                                if (numerpaczki != 1)
                                {
                                    attribute = "next";
                                }
                                SendPacket(XP.createpacket("<graphic action=\"programm\" id = \"" + graphicNumber + "\" type= \"" + attribute + "\">" + send + "</graphic>"));
                                checkdle = sendpackettodle(XP.createpacket(Send("enq")));
                                if (!checkdle) checkErrXml();
                                // After the last chunk of a multi-chunk graphic, an empty "end"
                                // packet closes it and needs its own acknowledgement.
                                if (file.Length == skip && (numerpaczki > 1))
                                {
                                    SendPacket(XP.createpacket("<graphic action=\"programm\" id = \"" + graphicNumber + "\" type= \"end\">" + "</graphic>"));
                                    checkdle = false;
                                    if (!cancelbtnclick)
                                    {
                                        checkdle = sendpackettodle(XP.createpacket(Send("enq")));
                                        if (!checkdle) checkErrXml();
                                    }
                                }
                            }
                            // DoEvents lets cancelbtn_Click run between chunks and keeps the
                            // progress bar painting.
                            Application.DoEvents();
                            if (progressBar4.Value != progressBar4.Maximum)
                            {
                                progressBar4.Value = progressBar4.Value + 1;
                            }
                        }
                        else
                        {
                            // Pushing skip past the end makes the loop condition fail, so this
                            // pass is the last.
                            skip = file.Length + 1;
                            // Only a failure that was not caused by the user gets the message box,
                            // with the text from errname for ernumber.
                            if (!cancelbtnclick)
                            {
                                Animation_Manager.checkErrName eN = new checkErrName();
                                System.Windows.Forms.MessageBox.Show("Wysyłanie grafiki zostało przerwane.\n" + eN.errname(ernumber), "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                Application.DoEvents();
                                this.pankoniec.Visible = true;
                                this.pandodgraphic.Visible = false;
                                cancelbtn.Visible = false;
                                button2.Enabled = false;
                                button3.Enabled = false;
                                button5.Enabled = true;
                            }
                            else
                            {
                                Application.DoEvents();
                                this.pankoniec.Visible = true;
                                this.pandodgraphic.Visible = false;
                                cancelbtn.Visible = false;
                                button2.Enabled = false;
                                button3.Enabled = false;
                                button5.Enabled = true;
                            }
                            progressBar4.Value = 0;
                        }
                    }
                    while (file.Length > skip);
                    // The final screen setup runs after every exit from the loop, whether the send
                    // completed or was aborted.
                    progressBar4.Value = 0;
                    cancelbtn.Visible = false;
                    Application.DoEvents();
                    this.pankoniec.Visible = true;
                    this.pandodgraphic.Visible = false;
                    button2.Enabled = false;
                    button3.Enabled = false;
                    button5.Enabled = true;
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Wybierz grafikę oraz miejsce, gdzie ma być ona zapisana. ", "Nie wybrano potrzebnych ustawień.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clearing checkdle makes the send loop take its abort branch on the next pass. Setting
        /// cancelbtnclick marks the stop as the user's, which suppresses the error message.
        /// </summary>
        private void cancelbtn_Click(object sender, EventArgs e)
        {
            cancelbtnclick = true;
            checkdle = false;
        }
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.BackColor = Color.White;
        }
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.BackColor = System.Drawing.SystemColors.Control;
        }
        /// <summary>
        /// Before closing, the handler tries to reach the printer again. It keeps asking the user
        /// until a connection succeeds or Cancel is chosen. It then saves the window bounds, sends
        /// the configuration for the selected protocol, and exits.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort is only a starting value that is not Cancel, so the retry loops continue until
            // the user explicitly picks Cancel.
            DialogResult dialogResult = DialogResult.Abort;
            if (close) return; //Application.Exit w Mono ponownie wywołuje FormClosing
            close = true;
            if (rs)
            {
                // The reconnect and configuration steps run only when one of the two protocols was
                // chosen during the session.
                if (wybranyprotnovi || wybranyprotxml)
                {
                    Thread.Sleep(10);
                    try
                    {
                        if (serialPort1.IsOpen)
                            serialPort1.Close();
                    }
                    catch
                    { }
                    connection = false;
                    // testconnect is retried until it succeeds; ApExit set by Cancel is the only
                    // other way out.
                    while (!connection && !ApExit)
                    {
                        connection = testconnect("brak", "brak");
                        if (!connection)
                            dialogResult = MessageBox.Show("Nie udało się powrócić do ustawień początkowych ponieważ drukarka nie odpowiada. Aby program wysłał konfigurację podłącz drukarkę, a następnie wciśnij przycik \"OK\". Jeżeli nie chcesz wracać do poprzednich ustawień wciśnij przycisk \"Anuluj\".",
                              "Utrata połączenia z drukarką", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            ApExit = true; //pozwolenie na wyjscie z programu
                        }
                    }
                }
            }
            else
            {
                if (wybranyprotxml)
                {
                    novi = true;
                    // With wybranyprotxml set, novi is set true and tcpconnnovi is used for
                    // reconnecting. Each pass tries to connect in the loop test and again before
                    // asking the user.
                    while (!tcpconnnovi(ipbox.Text, tcpportbox.Text) && !ApExit)
                    {
                        if (!tcpconnnovi(ipbox.Text, tcpportbox.Text))
                        {
                            dialogResult = MessageBox.Show("Nie udało się powrócić do ustawień początkowych ponieważ drukarka nie odpowiada. Aby program wysłał konfigurację podłącz drukarkę, a następnie wciśnij przycik \"OK\". Jeżeli nie chcesz wracać do poprzednich ustawień wciśnij przycisk \"Anuluj\".",
                              "Utrata połączenia z drukarką", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (dialogResult == DialogResult.Cancel)
                            {
                                ApExit = true; //pozwolenie na wyjscie z programu
                            }
                        }
                    }
                }
                else if (wybranyprotnovi)
                {
                    novi = false;
                    while (!tcpconnxml(ipbox.Text, tcpportbox.Text) && !ApExit)
                    {
                        if (!tcpconnxml(ipbox.Text, tcpportbox.Text))
                        {
                            dialogResult = MessageBox.Show("Nie udało się powrócić do ustawień początkowych ponieważ drukarka nie odpowiada. Aby program wysłał konfigurację podłącz drukarkę, a następnie wciśnij przycik \"OK\". Jeżeli nie chcesz wracać do poprzednich ustawień wciśnij przycisk \"Anuluj\".",
                              "Utrata połączenia z drukarką", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (dialogResult == DialogResult.Cancel)
                            {
                                ApExit = true; //pozwolenie na wyjscie z programu
                            }
                        }
                    }
                }
            }
            // When the window is maximized or minimized, RestoreBounds holds its normal-state
            // position and size, so a normal window is what gets saved.
            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Animation_Manager.Properties.Settings.Default.Location = this.Location;
                Animation_Manager.Properties.Settings.Default.Size = this.Size;
            }
            else
            {
                Animation_Manager.Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Animation_Manager.Properties.Settings.Default.Size = this.RestoreBounds.Size;
            }
            Animation_Manager.Properties.Settings.Default.Save();
            // The 200 ms pause comes before the configuration for the selected protocol is sent.
            if (wybranyprotnovi)
            {
                System.Threading.Thread.Sleep(200);
                sendconf();
            }
            else if (wybranyprotxml)
            {
                System.Threading.Thread.Sleep(200);
                sendconfxml();
            }

            Application.Exit();
        }
        /// <summary>
        /// Prints a short non-fiscal error slip. The heading names animation or graphic programming
        /// depending on isGraphic, and a second line gives the errname text unless the code is -1.
        /// </summary>
        private void SendNonfiscalError(int error)
        {
            string textError;
            checkErrName eN = new checkErrName();
            if (novi)
            {
                // In the novi format the slip is a sequence of packets that open it, add the lines
                // and close it, each line ending with "\r".
                string nl = "\r";
                SendPacket(NP.CreatePacket("0;200;0$w"));
                if (!isGraphic)
                    SendPacket(NP.CreatePacket("200;1;0;0;0;1;0$wBłąd programowania animacji" + nl));
                else SendPacket(NP.CreatePacket("200;1;0;0;0;1;0$wBłąd programowania grafiki" + nl));
                if (error != -1)
                {
                    SendPacket(NP.CreatePacket("200;2;0;0;0;1;0$w" + eN.errname(error) + nl));
                }
                SendPacket(NP.CreatePacket("1;200;0;0$w"));
            }
            else
            {
                // In the XML format the whole slip is built as one nonfiscalprintout element and
                // sent as a single packet.
                if (!isGraphic)
                    textError = "<nonfiscalprintout><line type=\"line\" bold=\"no\" inwers=\"no\" center=\"yes\" fontid=\"0\" fontattr=\"\">Błąd programowania animacji</line>";
                else
                    textError = "<nonfiscalprintout><line type=\"line\" bold=\"no\" inwers=\"no\" center=\"yes\" fontid=\"0\" fontattr=\"\">Błąd programowania grafiki</line>";
                if (error != -1)
                    textError += "<line type=\"line\" bold=\"no\" inwers=\"no\" center=\"yes\" fontid=\"0\" fontattr=\"\">" + eN.errname(error) + "</line>";
                textError += "</nonfiscalprintout>";
                SendPacket(XP.createpacket(textError));
            }
        }
        /// <summary>
        /// Accepts only digits and control keys such as Backspace; any other key press is
        /// discarded.
        /// </summary>
        private void textnumberclip_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        private void textreplays_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Punctuation is accepted as well, so characters such as '-', ',' and '.' can be typed
            // along with digits.
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar));
        }
        private void textTimeAfterReceipt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        /// <summary>
        /// Loads an image for the Bono animation and scales it, keeping the aspect ratio, to fit
        /// within BonoScreen's screen size. It then converts it to 1 bit and records its size.
        /// Unlike the logo path, the width is not padded to a multiple of 8.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            OpenFileDialog newOFD = new OpenFileDialog();
            newOFD.Multiselect = false;
            newOFD.Filter = "Graphic Files (.bmp)|*.bmp|All Files (*.*)|*.*";
            if (newOFD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Bonologo = Image.FromFile(newOFD.FileName);
                    this.textOpenDialogBonoAnimation.Text = Path.GetFileName(newOFD.FileName);
                    MemoryStream backup = new MemoryStream();
                    Bonologo.Save(backup, System.Drawing.Imaging.ImageFormat.Bmp);
                    // Example: with a 128×64 screen, a 256×64 image gives newHeight = 64*128/256 =
                    // 32, so it becomes 128×32.
                    int width = BonoScreen.ScreenWidth;
                    int height = BonoScreen.ScreenHeight;
                    if (Bonologo.Width > width || Bonologo.Height > height)
                    {
                        int newWidth = width;
                        int newHeight = Bonologo.Height * newWidth / Bonologo.Width;
                        if (newHeight > height)
                        {
                            newWidth = Bonologo.Width * height / Bonologo.Height;
                            newHeight = height;
                        }
                        Image newBitmap = Bonologo.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
                        Bonologo.Dispose();
                        Bonologo = newBitmap;
                    }
                    Bitmap bmp1bpp = BitmapTo1Bpp((Bitmap)Bonologo);
                    Bonologo.Dispose();
                    Bonologo = bmp1bpp;
                    this.pictureBox4.Image = Bonologo;
                    // BonoAnimaWidth and BonoAnimaHeight take the final size after scaling.
                    BonoAnimaWidth = Bonologo.Width;
                    BonoAnimaHeight = Bonologo.Height;
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Nieprawidłowy format pliku", "Nieprawidłowy format pliku",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void textCzasWyswietlania_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        private void textCzasZakonczenia_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        private void textPrzerwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        /// <summary>
        /// Opens BonoScreen modally for the start coordinates; button9_Click opens the same dialog
        /// and differs only in the title.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            BonoScreen oknoedytujacybono = new BonoScreen(this);
            oknoedytujacybono.Text = "Współrzędne startowe";
            oknoedytujacybono.Owner = this;
            oknoedytujacybono.ShowDialog();

        }
        private void button9_Click(object sender, EventArgs e)
        {
            BonoScreen oknoedytujacybono = new BonoScreen(this);
            oknoedytujacybono.Text = "Współrzędne końcowe";
            oknoedytujacybono.Owner = this;
            oknoedytujacybono.ShowDialog();
        }
        private void textStartX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar));
        }
        private void textStartY_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar));

        }

        private void textStopX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        private void textStopY_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        private void textIlKrok_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void textNumberGraphic_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void pominBtn_Click(object sender, EventArgs e)
        {
            // Skipping is done in two steps: from the schedule panel to the playlist panel, then
            // from the playlist panel to the advert panel. Each step needs a Yes answer, and the
            // skip button is hidden after the second.
            if (pan_progr_graf.Visible)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Czy napewno chcesz pominąć programowanie grafiku odtwarzania reklam? Jeżeli nie ma zdefiniowanego grafiku to reklamy nie będą odtwarzane.",
                    "Czy napewno chcesz pominąć programowanie grafiku odtwarzania reklam?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    pan_progr_graf.Visible = false;
                    pan_lista_odtw.Visible = true;
                }
            }
            else if (pan_lista_odtw.Visible)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Czy napewno chcesz pominąć programowanie listy odtwarzania reklam? Jeżeli nie ma zdefiniowanej listy to reklamy nie będą odtwarzane.",
                    "Czy napewno chcesz pominąć programowanie listy odtwarzania reklam?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    pan_lista_odtw.Visible = false;
                    pan_progr_reklam.Visible = true;
                    pominBtn.Visible = false;
                }
            }

        }

        /// <summary>
        /// Keeps the graphic number in the range 0 to 9. Text that does not parse leaves id at 0,
        /// so it is left unchanged; "12" is replaced by "9".
        /// </summary>
        private void textNumberGraphic_TextChanged(object sender, EventArgs e)
        {
            int id;
            Int32.TryParse(textNumberGraphic.Text, out id);
            // Setting Text raises this handler again, but it then sees 9 and makes no further
            // change.
            if (id > 9)
                textNumberGraphic.Text = "9";
            else if (id < 0)
                textNumberGraphic.Text = "0";

        }

        private void textRep_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Copies the whole-week box onto all seven day boxes, both when it is checked and when it
        /// is cleared.
        /// </summary>
        private void checkweek_CheckedChanged(object sender, EventArgs e)
        {
            if (checkweek.Checked)
            {
                checkpon.Checked = true;
                checkwt.Checked = true;
                checksr.Checked = true;
                checkczw.Checked = true;
                checkpt.Checked = true;
                checksb.Checked = true;
                checkniedz.Checked = true;
            }
            else
            {
                checkpon.Checked = false;
                checkwt.Checked = false;
                checksr.Checked = false;
                checkczw.Checked = false;
                checkpt.Checked = false;
                checksb.Checked = false;
                checkniedz.Checked = false;
            }
        }

        /// <summary>
        /// Counts timer ticks in the timer field and shows the result of Time.CalculateTime for
        /// that count.
        /// </summary>
        private void AnimaProgTime_Tick(object sender, EventArgs e)
        {
            Time time = new Time();
            timer += 1;
            label97.Text = time.CalculateTime(timer);
        }

        /// <summary>
        /// Stores the selected entry's text before opening the playlist editor; nothing selected
        /// shows an error instead.
        /// </summary>
        private void AddPlaylistBtn_Click(object sender, EventArgs e)
        {
            if (PlaylistGraphicListBox.SelectedIndex != -1)
            {
                PlaylistSelectToEdit = PlaylistGraphicListBox.SelectedItem.ToString();
                PlaylistGraphicForm playForm = new PlaylistGraphicForm(this);
                playForm.ShowDialog();
            }
            else
                System.Windows.Forms.MessageBox.Show("Wybierz pozycję którą chcesz edytować", "Nie wybrano pozycji do edycji!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the entry text last stored by AddPlaylistBtn_Click or the double-click handler.
        /// </summary>
        public string CheckSelectedItems()
        {
            return PlaylistSelectToEdit;
        }

        /// <summary>
        /// Adds the given text as a new playlist entry; entries already in the list are not
        /// replaced.
        /// </summary>
        public void SetPlaylistPosition(string parameters)
        {
            PlaylistGraphicListBox.Items.Add(parameters);
        }

        /// <summary>
        /// Opens the editor only when the double-click landed on an entry, which IndexFromPoint
        /// reports as an index other than NoMatches.
        /// </summary>
        private void PlaylistGraphicListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //index - indeks naciśniętego elementu z listy
            int index = PlaylistGraphicListBox.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                // The entry text is read from SelectedItem rather than from index.
                PlaylistSelectToEdit = PlaylistGraphicListBox.SelectedItem.ToString();
                PlaylistGraphicForm playForm = new PlaylistGraphicForm(this);
                playForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens GraphicSizeForm modally; nothing from it is read back here.
        /// </summary>
        private void GraphicSizeTxtBox_Click(object sender, EventArgs e)
        {
            GraphicSizeForm formSize = new GraphicSizeForm();
            formSize.ShowDialog();
        }
    }
}
