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
                case "login":
                    if (args.Length != 3) break;
                    LoginService login = new LoginService(args[1], LoginService.LoadAccounts(args[2]));
                    return Run(login.Start, login.Stop);
                case "relay":
                    if (args.Length < 4) break;
                    RelayServer relay = new RelayServer(args[1], 16000, LoginService.LoadAccounts(args[2]), LoadDevices(args.Skip(3)));
                    return Run(relay.Start, relay.Stop);
                case "smtp":
                    if (args.Length < 3) break;
                    SmtpSink smtp = new SmtpSink(args[1], int.Parse(args[2]));
                    if (args.Length > 3) smtp.Folder = args[3];
                    return Run(smtp.Start, smtp.Stop);
                case "update":
                    if (args.Length != 3) break;
                    UpdateService update = new UpdateService(args[1], args[2]);
                    return Run(update.Start, update.Stop);
            }
            Console.Error.WriteLine("usage: StandInServers devices <config file or directory>...");
            Console.Error.WriteLine("  devices   simulated 1W340 sensor devices, one per *.cfg (see devices/)");
            Console.Error.WriteLine("       StandInServers login <prefix, e.g. http://127.0.0.1:18080/> <accounts file>");
            Console.Error.WriteLine("       StandInServers relay <ip> <accounts file> <device config file or directory>...   (TCP 16000)");
            Console.Error.WriteLine("       StandInServers smtp <ip> <port> [folder for .eml files]");
            Console.Error.WriteLine("       StandInServers update <prefix, e.g. http://127.0.0.1:18086/> <version>");
            return 2;
        }

        /// <summary>Starts one stand-in server and runs it until WaitForEnd returns.</summary>
        private static int Run(Action start, Action stop)
        {
            start();
            WaitForEnd();
            stop();
            return 0;
        }

        private static int RunDevices(string[] paths)
        {
            List<DeviceSimulator> devices = LoadDevices(paths);
            foreach (DeviceSimulator device in devices) device.Log = Console.Out;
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

        /// <summary>One device per config file given, or per *.cfg in a directory given.</summary>
        private static List<DeviceSimulator> LoadDevices(IEnumerable<string> paths)
        {
            List<DeviceSimulator> devices = new List<DeviceSimulator>();
            foreach (string path in paths)
            {
                string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.cfg").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new[] { path };
                foreach (string file in files) devices.Add(DeviceSimulator.Load(file));
            }
            return devices;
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
