using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Animation_Manager.Tests
{
    //łącze TCP między programem a zastępczą drukarką wolniejsze niż pętla zwrotna: każda odpowiedź drukarki
    //przychodzi w dwóch częściach (pierwsze 8 bajtów, reszta po 400 ms), a przy slowConnect połączenie
    //nawiązuje się dopiero po ponowieniu SYN (ok. 1 s): kolejka listen (0) jest zajęta, aż program zacznie łączyć
    sealed class SlowLink : IDisposable
    {
        public readonly int Port;
        readonly int printerPort;
        readonly bool slowConnect;
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Buffer size 1 leaves no stale buffer, so each Seek and Read sees current kernel data.
        /// </summary>
        readonly FileStream proc = new FileStream("/proc/net/tcp", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        /// <summary>
        /// Allocated once; anything past 1 MiB of /proc/net/tcp is ignored.
        /// </summary>
        readonly byte[] table = new byte[1 << 20];
        readonly byte[] pattern;
        volatile bool stop;

        public SlowLink(int printerPort, bool slowConnect)
        {
            this.printerPort = printerPort;
            this.slowConnect = slowConnect;
            // Backlog 0: one unaccepted connection (the filler) fills the queue and further SYNs
            // get no answer.
            listener.Start(0);
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Remote port in 4-digit hex followed by state 02, e.g. port 40000 gives ":9C40 02 ".
            pattern = System.Text.Encoding.ASCII.GetBytes(":" + Port.ToString("X4") + " 02 ");
            new Thread(Run) { IsBackground = true }.Start();
        }

        void Run()
        {
            try
            {
                while (!stop)
                {
                    if (slowConnect)
                    {
                        TcpClient filler = new TcpClient("127.0.0.1", Port);
                        while (!stop && !Connecting()) Thread.Sleep(20);
                        // Accepting the filler frees the queue only after the program's SYN went
                        // unanswered, so its retry gets in.
                        listener.AcceptTcpClient().Close();
                        filler.Close();
                    }
                    TcpClient program = listener.AcceptTcpClient();
                    TcpClient printer = new TcpClient("127.0.0.1", printerPort);
                    Pipe(program, printer, false);
                    Pipe(printer, program, true);
                }
            }
            catch (Exception) { }
        }

        //gniazdo w stanie SYN_SENT (02) łączące się z portem łącza: ":PORT 02 " w /proc/net/tcp; bez przydziałów
        //pamięci, bo każde odśmiecanie w Mono przerywa recv programu i odlicza jego ReadTimeout od nowa
        bool Connecting()
        {
            proc.Seek(0, SeekOrigin.Begin);
            int n = 0, r;
            while (n < table.Length && (r = proc.Read(table, n, table.Length - n)) > 0) n += r;
            for (int i = 0; i + pattern.Length <= n; i++)
            {
                int k = 0;
                while (k < pattern.Length && table[i + k] == pattern[k]) k++;
                if (k == pattern.Length) return true;
            }
            return false;
        }

        static void Pipe(TcpClient from, TcpClient to, bool split)
        {
            new Thread(() =>
            {
                byte[] buffer = new byte[65536];
                try
                {
                    NetworkStream input = from.GetStream(), output = to.GetStream();
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Split is per Read, not per reply: a 20-byte read goes out as 8 bytes,
                        // then 12 after 400 ms.
                        int first = split && n > 8 ? 8 : n;
                        output.Write(buffer, 0, first);
                        if (first == n) continue;
                        Thread.Sleep(400);
                        output.Write(buffer, first, n - first);
                    }
                }
                catch (Exception) { }
                // Closing both sockets makes the opposite pipe's Read fail, so that thread ends
                // too.
                from.Close();
                to.Close();
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            stop = true;
            // Makes a pending AcceptTcpClient throw, which ends Run; open pipes stay up.
            listener.Stop();
            proc.Dispose();
        }
    }
}
