using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DotMSN;
using StandInServers;
using TcpTest.Model;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>MSN report, Skype helper text, update check, help windows, ShowData.</summary>
    public class MessagingTests : IDisposable
    {
        /// <summary>As in MainWindowTests: Mono's TextBox layout slips are let pass, any other UI exception fails the test.</summary>
        private readonly List<Exception> uiErrors = new List<Exception>();

        public MessagingTests()
        {
            Application.ThreadException += OnUiError;
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e)
        {
            if (!e.Exception.ToString().Contains("System.Windows.Forms.Line.RecalculateLine")) uiErrors.Add(e.Exception);
        }

        public void Dispose()
        {
            Application.ThreadException -= OnUiError;
            Assert.Empty(uiErrors);
        }

        /// <summary>Starts the program with the saved devices, waits for every device's readings, then stops polling so they stay put.</summary>
        private static App StartWithReadings(params DeviceSimulator[] devices)
        {
            App app = App.Start(true, () => { Settings.Default.TimeLag = 1; App.SaveAddresses(devices); }, devices);
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000), string.Join("|", app.Dialogs.Messages));
                Assert.True(Ui.PumpUntil(() => ArryModel.devicelist.All(d => d.Type == "F" ? d.AvgVoltage[0].HasValue : d.Tantoulist.All(t => t.Avgcount > 0)), 20000));
                app.Main.btnStop.PerformClick();
                Thread poll = (Thread)Ui.Field(app.Main, "thread");
                Assert.True(Ui.PumpUntil(() => !poll.IsAlive, 15000));
                return app;
            }
            catch
            {
                app.Dispose();
                throw;
            }
        }

        private static T Child<T>(App app) where T : Form
        {
            return app.Main.MdiChildren.OfType<T>().SingleOrDefault();
        }

        [Fact]
        public void MsnContactGetsReadingsOfEveryDevice()
        {
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            using (App app = StartWithReadings(generic, voltage))
            {
                Settings.Default.MSNAutoLogin = true;
                Settings.Default.MSNname = "monitor@example.com";
                Settings.Default.MSNpassword = "secret1";
                App.WithoutIcon(() => Ui.Click(app.Main, "mSNToolStripMenuItem_Click"));
                var msn = Child<TEMPerV21.MSN>(app);
                Assert.True(msn.Visible);
                // Load's auto-login, also without the icon file, fills in the saved account, then stops silently
                // at the wininet connection check.
                Assert.Equal("monitor@example.com", ((TextBox)Ui.Field(msn, "MSNname")).Text);
                Assert.True(((CheckBox)Ui.Field(msn, "checkBox_msnAutoLogin")).Checked);

                // Signing in by hand stops at the same check: Mono has no wininet.
                ((Button)Ui.Field(msn, "btnMSNLoad")).PerformClick();
                Assert.True(Ui.PumpUntil(() => app.Dialogs.Saw("winInet.dll"), 5000), string.Join("|", app.Dialogs.Messages));

                // What the login button starts after the check passes.
                Ui.Call(msn, "StartMSN");
                var messenger = (Messenger)Ui.Field(msn, "messenger");
                Assert.True(messenger.Connected);
                Assert.Equal(MSNStatus.Online, messenger.Owner.Status);

                Conversation asked = messenger.SimulateIncoming("friend@example.com", "1");
                Assert.Equal("Real-time data, send 1.", asked.SentMessages[0]);
                Assert.Equal(3, asked.SentMessages.Count);
                DeviceModel g = ArryModel.devicelist.Single(d => d.Ip == generic.Ip);
                string report = asked.SentMessages.Single(m => m.StartsWith("Device:" + generic.Ip + "\n"));
                foreach (TantouModel t in g.Tantoulist)
                    Assert.Contains("ID:" + t.TantouId + "\tTemp:" + t.Tem.ToString("F2") + "\t", report);
                Assert.Contains("Hum:" + g.Tantoulist.Single(t => t.TantouType == "SH10").Hum.Value.ToString("F2"), report);
                DeviceModel v = ArryModel.devicelist.Single(d => d.Ip == voltage.Ip);
                string volts = asked.SentMessages.Single(m => m.StartsWith("Device:" + voltage.Ip + "\n"));
                Assert.Contains("Voltage 1:" + v.Voltage1 + "V\t", volts);
                Assert.Contains("Voltage 4:" + v.Voltage4 + "V\t", volts);

                Conversation other = messenger.SimulateIncoming("friend@example.com", "hello");
                Assert.Equal("view realtime data please send  1 ", other.SentMessages.Last());

                Ui.Click(msn, "btn_MSNlogout_Click");
                Assert.False(messenger.Connected);
                Assert.True(((TextBox)Ui.Field(msn, "MSNname")).Visible);
            }
        }

        [Fact]
        public void SkypeMenuShowsReminderFirst()
        {
            using (App app = App.Start(false, null))
            {
                Form shown = null;
                app.Dialogs.OnForm = f => { shown = f; f.DialogResult = DialogResult.Cancel; return true; };
                Ui.Click(app.Main, "skypeToolStripMenuItem_Click");
                Assert.IsType<ShowSkypeText>(shown);
            }
        }

        [Fact]
        public void HelperIdMessageIsTakenWithoutABox()
        {
            using (App app = App.Start(false, null))
            {
                var data = new MessageStruct.COPYDATASTRUCT { lpData = "id:1234" };
                IntPtr block = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                try
                {
                    Marshal.StructureToPtr(data, block, false);
                    Ui.Call(app.Main, "WndProc", System.Windows.Forms.Message.Create(app.Main.Handle, ProcessMessage.WM_COPYDATA, IntPtr.Zero, block));
                }
                finally { Marshal.FreeHGlobal(block); }
                Assert.Equal(1234, Ui.Field(app.Main, "SkypeHandle"));
                Assert.Empty(app.Dialogs.Messages);
            }
        }

        [Fact]
        public void SkypeTextsHoldReadingsAndStatistics()
        {
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            using (App app = StartWithReadings(generic, voltage))
            {
                DeviceModel g = ArryModel.devicelist.Single(d => d.Ip == generic.Ip);
                string readings = app.Main.GetDeviceDataByType(1, g);
                string statistics = app.Main.GetDeviceDataByType(2, g);
                Assert.StartsWith("IP:" + g.HideIp + "\n", readings);
                foreach (TantouModel t in g.Tantoulist)
                {
                    Assert.Contains("ProbeName:" + t.Tantouname + "\tTemp:" + t.Tem.ToString("F2"), readings);
                    Assert.Contains("ProbeName:" + t.Tantouname + "\tMaxTemp:" + t.Maxtem.ToString("F2") + "\tMinTemp:" + t.Mintem.ToString("F2") + "\tAvgTemp:" + t.Avgtem.ToString("F2"), statistics);
                }
                Assert.EndsWith("Units:C\n", readings);

                DeviceModel v = ArryModel.devicelist.Single(d => d.Ip == voltage.Ip);
                readings = app.Main.GetDeviceDataByType(1, v);
                statistics = app.Main.GetDeviceDataByType(2, v);
                Assert.Contains("Voltage 1:" + v.Voltage1 + "V\tVoltage 2:" + v.Voltage2 + "V\tVoltage 3:" + v.Voltage3 + "V\tVoltage 4:" + v.Voltage4 + "V\t", readings);
                Assert.Contains("MaxVoltage:" + Math.Round(v.MaxVoltage[3].Value, 4) + "V\tMinVoltage:" + Math.Round(v.MinVoltage[3].Value, 4) + "V\tAvgVoltage:" + Math.Round(v.AvgVoltage[3].Value, 4) + "V\n", statistics);
            }
        }

        [Theory]
        [InlineData("4.9.5", "Program detects a new version")]
        [InlineData("4.9.4", "This version is the latest version")]
        public void UpdateCheckComparesServedVersion(string served, string said)
        {
            string prefix = "http://" + App.Ip(1) + ":" + (18000 + int.Parse(App.Net.Split('.')[2])) + "/";
            var service = new UpdateService(prefix, served);
            service.Start();
            try
            {
                using (App app = App.Start(false, () => Settings.Default.UpdateUrl = prefix + "version.txt"))
                {
                    app.Dialogs.Answer = DialogResult.No;
                    Ui.Click(app.Main, "UpdateToolStripMenuItem_Click");
                    Assert.True(app.Dialogs.Saw(said), string.Join("|", app.Dialogs.Messages));
                }
            }
            finally
            {
                service.Stop();
            }
        }

        [Theory]
        [InlineData("帮助ToolStripMenuItem_Click", typeof(Help))]
        [InlineData("HelpToolStripMenuItem_Click", typeof(Help))]
        [InlineData("说明ToolStripMenuItem_Click", typeof(HelpForm))]
        [InlineData("帮助ToolStripMenuItem1_Click", typeof(HelpForm))]
        public void HelpMenusOpenOneWindow(string handler, Type window)
        {
            using (App app = App.Start(false, null))
            {
                Ui.Click(app.Main, handler);
                Ui.Click(app.Main, handler);
                Form help = app.Main.MdiChildren.Single(f => f.GetType() == window);
                Assert.True(help.Visible);
            }
        }

        [Fact]
        public void ShowDataListsCurrentReadings()
        {
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            using (App app = StartWithReadings(generic, voltage))
            {
                Ui.Click(app.Main, "toolStripMenuItem1_Click");
                var window = Child<ShowData>(app);
                Assert.True(window.Visible);
                DataGridView grid = Ui.Find<DataGridView>(window, "gvData");
                DeviceModel g = ArryModel.devicelist.Single(d => d.Ip == generic.Ip);
                DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => g.HideIp.Equals(r.Cells["colIp"].Value)).ToArray();
                Assert.Equal(g.Tantoulist.Select(t => t.Tem.ToString("F2") + "C"), rows.Select(r => (string)r.Cells["colTem"].Value));
                // humidity only for the SH10 probe; the unnamed device under the name the main table gives it
                Assert.Equal(g.Tantoulist.Select(t => t.TantouType == "SH10"), rows.Select(r => ((string)r.Cells["colHum"].Value).EndsWith("%")));
                Assert.All(rows, r => Assert.Matches("^Unnamed[0-9]+$", (string)r.Cells["colDevice"].Value));

                // the voltage device's four channels, with their unit
                DataGridViewRow[] channels = grid.Rows.Cast<DataGridViewRow>().Where(r => voltage.Ip.Equals(r.Cells["colIp"].Value)).ToArray();
                Assert.Equal(new[] { "Voltage 1", "Voltage 2", "Voltage 3", "Voltage 4" }, channels.Select(r => r.Cells["colProbe"].Value));
                Assert.Matches(@"^1\.2[0-9]*V$", (string)channels[0].Cells["colTem"].Value);
            }
        }
    }
}
