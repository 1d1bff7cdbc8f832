using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using _1W340.ADL;
using _1W340.Properties;

namespace _1W340.Tests
{
    /// <summary>Pumps the UI thread while a test waits for the program.</summary>
    static class Ui
    {
        public static bool PumpUntil(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(20);
            }
            return done();
        }

        public static void Pump(int ms)
        {
            PumpUntil(() => false, ms);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static object Field(object target, string name)
        {
            Type t = target as Type ?? target.GetType();
            FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return f.GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = null;
            // A form may inherit its handlers (UpdateNetmask from ModifyGateway): look in the base types too.
            for (Type t = target.GetType(); m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return m.Invoke(target, args);
        }

        /// <summary>Raises a control's or menu item's click the way a user's click does.</summary>
        public static void Click(object target, string handler, object sender = null)
        {
            Call(target, handler, sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Answers every modal dialog (message boxes and forms shown with ShowDialog) while it lives, from a
    /// timer on the test's thread, and keeps the texts of the message boxes.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        /// <summary>The answer to message boxes.</summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>Deals with a modal form; returns false to leave it open.</summary>
        public Func<Form, bool> OnForm = f => { f.DialogResult = DialogResult.Cancel; return true; };

        public Dialogs()
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || form.IsDisposed) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        lock (Messages) Messages.Add((string)text.GetValue(form));
                        form.DialogResult = Answer;
                    }
                    else
                    {
                        OnForm(form);
                    }
                }
            };
            timer.Start();
        }

        public bool Saw(string part)
        {
            lock (Messages) return Messages.Any(m => m != null && m.Contains(part));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>The program, started as Program.Main starts it, against stand-in devices.</summary>
    sealed class App : IDisposable
    {
        public MainForm Main;
        public Dialogs Dialogs = new Dialogs();
        public readonly List<DeviceSimulator> Devices = new List<DeviceSimulator>();

        public static string DataRoot
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ObtaFen"); }
        }

        /// <summary>The test devices' network: 127.0.0 unless TEST_NET names another (to run two test runs at once).</summary>
        public static readonly string Net = Environment.GetEnvironmentVariable("TEST_NET") ?? "127.0.0";

        /// <summary>The address 127.0.0.<paramref name="last"/> of the test devices' network.</summary>
        public static string Ip(int last)
        {
            return Net + "." + last;
        }

        /// <summary>A stand-in device from stubs/Servers/devices (127.0.0.2 to .5), optionally moved to 127.0.0.<paramref name="last"/>.</summary>
        public static DeviceSimulator Device(string config, int last = 0)
        {
            DeviceSimulator device = DeviceSimulator.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", config + ".cfg"));
            device.Ip = Ip(last > 0 ? last : int.Parse(device.Ip.Split('.')[3]));
            return device;
        }

        /// <summary>Runs <paramref name="action"/> with the program's icon file moved out of its folder.</summary>
        public static void WithoutIcon(Action action)
        {
            string icon = Path.Combine(Application.StartupPath, "evleno.ico");
            File.Move(icon, icon + ".away");
            try { action(); }
            finally { File.Move(icon + ".away", icon); }
        }

        /// <summary>Clears what the program keeps in static fields and on disk, and resets the settings.</summary>
        public static void Reset()
        {
            Settings.Default.Reset();
            foreach (Socket socket in DBVellanix.sockets.Values) try { socket.Close(); } catch { }
            DBVellanix.sockets.Clear();
            ArryModel.devicelist.Clear();
            ArryModel.gvrows.Clear();
            ArryModel.gvVoltages.Clear();
            LogForm.loglist.Clear();
            LogForm.curlist.Clear();
            LogForm.shilist.Clear();
            TcpCommand.smokes.Clear();
            XMLOperating.StopLoad = false;
            MainForm.isLoad = true;
            if (Directory.Exists(DataRoot)) Directory.Delete(DataRoot, true);
        }

        /// <summary>
        /// Starts the devices, then the program; the start-up dialog is answered with "Load saved devices"
        /// (load = true) or "Search devices". Settings may be changed by <paramref name="setup"/> first.
        /// </summary>
        public static App Start(bool load, Action setup, params DeviceSimulator[] devices)
        {
            CatchUiExceptions();
            Reset();
            if (setup != null) setup();
            App app = new App();
            foreach (DeviceSimulator device in devices)
            {
                device.Start();
                app.Devices.Add(device);
            }
            app.Dialogs.OnForm = f =>
            {
                if (f is ShowForm) ((Button)f.Controls.Find(load ? "btnLoad" : "btnSearch", true)[0]).PerformClick();
                else f.DialogResult = DialogResult.Cancel;
                return true;
            };
            app.Main = new MainForm();
            // As on Windows, the window exists before Load: under Mono, Show raises Load first, and the load
            // thread's Invoke would then run on that thread beside the window's layout (a hang in Line.Streamline).
            IntPtr handle = app.Main.Handle;
            app.Main.Show();
            Application.DoEvents();
            return app;
        }

        /// <summary>Exceptions thrown on the UI thread while tests ran.</summary>
        public static readonly List<Exception> UiExceptions = new List<Exception>();
        private static bool catching;

        /// <summary>
        /// Keeps UI-thread exceptions: without a handler, Mono ends the application on one, and
        /// MainForm_FormClosing then kills the test process.
        /// </summary>
        public static void CatchUiExceptions()
        {
            if (catching) return;
            catching = true;
            Application.ThreadException += (s, e) => { lock (UiExceptions) UiExceptions.Add(e.Exception); };
        }

        /// <summary>Writes Address.xml entries for the devices, as the program saves them.</summary>
        public static void SaveAddresses(params DeviceSimulator[] devices)
        {
            string dir = Path.Combine(DataRoot, "1W340 V4.9.4");
            Directory.CreateDirectory(dir);
            string xml = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\r\n<AddressInfo Name=\"PC\">\r\n";
            foreach (DeviceSimulator d in devices) xml += "  <address value=\"" + d.Mac + "\" IP=\"" + d.Ip + "\" DeviceName=\"\" />\r\n";
            File.WriteAllText(Path.Combine(dir, "Address.xml"), xml + "</AddressInfo>\r\n");
        }

        public bool Polling
        {
            get { return Main.RealTempTimer.Enabled; }
        }

        public void Dispose()
        {
            try
            {
                Main.RealTempTimer.Enabled = false;
                // A poll or load thread still running would Invoke on the disposed form.
                foreach (string name in new[] { "thread", "formthread" })
                {
                    Thread running = Ui.Field(Main, name) as Thread;
                    Ui.PumpUntil(() => running == null || !running.IsAlive, 40000);
                }
                foreach (Form child in Main.MdiChildren) child.Dispose();
                Main.Dispose();
            }
            finally
            {
                Dialogs.Dispose();
                foreach (DeviceSimulator device in Devices) device.Stop();
                Reset();
            }
        }
    }
}
