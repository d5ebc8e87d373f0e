using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace App.SerialMemory.Tests
{
    /// <summary>
    /// Runs the unit stand-in (stubs/unit.py, or another script given) on a port of its own and
    /// collects what it prints.
    /// </summary>
    public sealed class Unit : IDisposable
    {
        public readonly string Port;
        readonly Process process;
        readonly List<string> printed = new List<string>();

        [DllImport("libc")]
        static extern int kill(int pid, int signal);

        public Unit(string port, int code = 31, string script = "stubs/unit.py")
        {
            Port = port;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, script))) dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("python3", "-u \"" + Path.Combine(dir, script) + "\" " + port + " " + code)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (printed) printed.Add(e.Data); };
            process.BeginOutputReadLine();
            Lines("unit stand-in on", 1);
        }

        /// <summary>
        /// Waits until the stand-in has printed count lines that start with prefix, and returns them.
        /// </summary>
        public List<string> Lines(string prefix, int count)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (true)
            {
                List<string> found;
                lock (printed) found = printed.Where(l => l.StartsWith(prefix)).ToList();
                if (found.Count >= count || DateTime.Now > deadline) return found;
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            kill(process.Id, 15);
            process.WaitForExit(5000);
            File.Delete(FormDriver.SettingsFile);
        }
    }
}
