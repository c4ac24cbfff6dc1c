/*
 * Runs the stub printer script as a python3 child process for one test, giving it a free TCP port,
 * a tty path and a temporary state file. An asynchronous reader gathers its output lines into Log,
 * and the constructor blocks until the ready marker appears there. State parses the JSON the stub
 * writes to that file, and Dispose stops the process and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web.Script.Serialization;

namespace Animation_Manager.Tests
{
    //zastępcza drukarka (stubs/printer.py) uruchomiona na czas jednego testu
    sealed class Printer : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly string Tty = Environment.GetEnvironmentVariable("PRINTER_TTY") ?? "/dev/ttyS20";
        public readonly List<string> Log = new List<string>();
        readonly string stateFile = Path.GetTempFileName();
        readonly Process process;

        public Printer(string model, string protocol, string options = "")
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "printer.py"))) root = Path.GetDirectoryName(root);
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u " + Path.Combine(root, "stubs", "printer.py")
                + " --model " + model + " --protocol " + protocol + " --tcp-port " + Port + " --tty " + Tty + " --state " + stateFile + " " + options);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // The handler runs on a background thread while Logged reads the list, hence the lock;
            // a null line marks the end of output.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Log) { Log.Add(e.Data); } };
            process.BeginOutputReadLine();
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Logged("gotowa:") && DateTime.Now < end) Thread.Sleep(50);
            if (!Logged("gotowa:")) throw new Exception("zastępcza drukarka nie wystartowała");
        }

        static int FreePort()
        {
            // Port 0 makes the OS pick a free loopback port, which is read back and then released
            // for the stub to bind.
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public bool Logged(string text)
        {
            lock (Log) return Log.Exists(l => l.Contains(text));
        }

        //stan drukarki zapisywany przez nią po każdym poleceniu
        public dynamic State
        {
            // Reads the file anew on each access, so it reflects the stub's latest write.
            get { return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(File.ReadAllText(stateFile)); }
        }

        public void Dispose()
        {
            //SIGTERM: drukarka sama usuwa dowiązanie portu
            if (!process.HasExited) Process.Start("kill", process.Id.ToString()).WaitForExit();
            // Falls back to a hard kill if the stub has not exited 5 seconds after the signal.
            if (!process.WaitForExit(5000)) process.Kill();
            Thread.Sleep(200);
            File.Delete(stateFile);
        }
    }
}
