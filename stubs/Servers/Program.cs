// Stands in for the outside parties of the 1W340 program: entry point that runs the stand-in
// servers (sensor devices and, as they are added, the other services) from the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "devices":
                    return RunDevices(args.Skip(1).ToArray());
                default:
                    Console.Error.WriteLine("usage: StandInServers devices <config file or directory>...");
                    Console.Error.WriteLine("  devices   simulated 1W340 sensor devices, one per *.cfg (see devices/)");
                    return 2;
            }
        }

        private static int RunDevices(string[] paths)
        {
            List<DeviceSimulator> devices = new List<DeviceSimulator>();
            foreach (string path in paths)
            {
                string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.cfg").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new[] { path };
                foreach (string file in files)
                {
                    DeviceSimulator device = DeviceSimulator.Load(file);
                    device.Log = Console.Out;
                    devices.Add(device);
                }
            }
            if (devices.Count == 0)
            {
                Console.Error.WriteLine("no device configs given");
                return 2;
            }
            foreach (DeviceSimulator device in devices) device.Start();
            WaitForEnd();
            foreach (DeviceSimulator device in devices) device.Stop();
            return 0;
        }

        /// <summary>Blocks until Ctrl+C, or until stdin closes (stdin from /dev/null is not watched, so "&amp;" works).</summary>
        public static void WaitForEnd()
        {
            ManualResetEvent end = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; end.Set(); };
            if (!StdinIsDevNull())
            {
                Thread t = new Thread(() =>
                {
                    while (Console.In.ReadLine() != null) { }
                    end.Set();
                });
                t.IsBackground = true;
                t.Start();
            }
            end.WaitOne();
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static bool StdinIsDevNull()
        {
            try
            {
                byte[] buffer = new byte[256];
                int n = readlink("/proc/self/fd/0", buffer, buffer.Length);
                return n < 0 || Encoding.ASCII.GetString(buffer, 0, n) == "/dev/null";
            }
            catch (Exception)
            {
                return false; // not Linux
            }
        }
    }
}
