/*
 * Packs a bitmap's pixels into a hex string and sends it, along with configuration, schedule, clip
 * and clear commands, through form1.SendPacket after NP.CreatePacket wraps each text.
 * createBonoAnimation builds a string that BuildPacket can split into chunks. Each other method
 * sends one packet of slash-separated fields, with its first argument placed before the '@'
 * command code.
 */
using System;

namespace Animation_Manager
{
    class BonoAnimation
    {
        Form1 form1;
        CRC crc = new CRC();
        LorrerioPacket NP = new LorrerioPacket();
        public BonoAnimation(Form1 form1) {
            this.form1 = form1;
        }

        /// <summary>
        /// Walks the bitmap column by column, top to bottom, packing 8 pixels per byte. Each pixel
        /// shifts the byte right and sets bit 7 only for opaque black, so the first pixel of each
        /// group of 8 ends in bit 0. The result is the width and height in hex (at least two digits
        /// each), followed by two hex digits per byte.
        /// </summary>
        public string createBonoAnimation(System.Drawing.Bitmap bitmapa)
        {
            int i, k;
            string temp2 = "";
            int n = 0;
            i = 0;
            byte temp=0;

            while (i < bitmapa.Width)
            {
                temp = 0;
                k = 0;
                while (k < bitmapa.Height)
                {
                    System.Drawing.Color kolor = bitmapa.GetPixel(i, k);
                    temp >>= 1;
                    if (kolor == System.Drawing.Color.FromArgb(255, 0, 0, 0))
                    {
                        temp += 128;
                    }
                    n++;
                    if (n > 7)
                    {
                        temp2 += temp.ToString("X2");
                        n = 0;
                        temp = 0;
                    }
                    k++;
                }
                // A column whose height is not a multiple of 8 leaves a partial byte. Shifting
                // right by 8-n moves its first pixel to bit 0; for example, height 10 gives one
                // full byte, then 2 pixels shifted right by 6.
                if (n > 0)
                {
                    temp >>= 8 - n;
                    temp2 += temp.ToString("X2");
                    n = 0;
                    temp = 0;
                }
                i++;
            }

            temp2 = bitmapa.Width.ToString("X2") + bitmapa.Height.ToString("X2") + temp2;

            return temp2;
        }


        /// <summary>
        /// Sends data in chunks of at most 256 characters. Each packet carries the mode, index,
        /// total length, offset and chunk length, then the chunk text and a carriage return. For
        /// example, length 600 gives chunks of 256, 256 and 88 at offsets 0, 256 and 512.
        /// </summary>
        public void BuildPacket(string data, int index,int tryb)
        {

            int ile_w_paczce = 256;
            int offset = 0;
        
            string datt;
            int dlugosc = data.Length;

      
            // Because this is a do-while loop, empty data still sends one packet with chunk length
            // 0.
            do
            {
                // Shrinks the chunk to exactly the remaining characters so Substring stays in
                // range; this only happens for the last chunk.
                if (offset + ile_w_paczce > data.Length) {
                    while (offset + ile_w_paczce > data.Length) {
                        ile_w_paczce--;
                    }
                
                }
                datt = data.Substring(offset, ile_w_paczce);

                form1.SendPacket(NP.CreatePacket(tryb +";"+index + "@AO0/" + dlugosc + "/" + offset+"/"+ile_w_paczce+"/"+datt+'\r'));
                offset += ile_w_paczce;
    


            } while (data.Length > offset);
        
        }

        public void createConfiguration(int graf_or_text, int processIndex,int clipNumber,int showTime,int hideTime,int pause,int replay,int startX,int startY,int endX,int endY, int timeFromTo,int graphIndex,int options)
        {
            form1.SendPacket(NP.CreatePacket(graf_or_text+"@AP" + processIndex + "/" + clipNumber + "/" + showTime + "/" + hideTime + "/" + pause + "/" + replay + "/" + startX + "/" + startY + "/" + endX + "/" + endY + "/" + timeFromTo + "/"+graphIndex+"/"+options+"/"));
        }
        public void createSchedule(int active, int listIndex, int clipNumber, String BYear, String BMonth, String BDay, String BHour, String BMinutes, int BSeconds, String EYear, String EMonth, String EDay, String EHour, String EMinutes, int ESeconds, int weekdays, String replays)
        {
            form1.SendPacket(NP.CreatePacket(active+"@ALI" + listIndex + "/" + clipNumber + "/" + BYear + "/" + BMonth + "/" + BDay + "/" + BHour + "/" + BMinutes + "/" + BSeconds + "/" + EYear + "/" + EMonth + "/" + EDay + "/" + EHour + "/" + EMinutes + "/" + ESeconds + "/" + weekdays + "/" + replays + "/0/"));
        }

        public void createClipSettings(int active,int TimeAfterReceipt,String BYear,String BMonth,String BDay ,String BHour,String BMinutes,int BSeconds ,String EYear,String EMonth,String EDay,String EHour,String EMinutes,int ESeconds,int clipactive,int refreshScreen,int Options)
        {
            form1.SendPacket(NP.CreatePacket(active+ "@AL" + TimeAfterReceipt + "/" + BYear + "/" + BMonth + "/" + BDay + "/" + BHour + "/" + BMinutes + "/" + BSeconds + "/" + EYear + "/" + EMonth + "/" + EDay + "/" + EHour + "/" + EMinutes + "/" + ESeconds + "/" + clipactive + "/" + refreshScreen + "/" + Options + "/"));

        }
        public void AnimationProcessClear(int index)
        {
            form1.SendPacket(NP.CreatePacket(index + "@AC"));
        }
    }
}
