using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TcpTest.Model;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>The main window's own buttons and menus.</summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Under Mono an exception while a message is dispatched ends the program (Application.Exit runs the
        /// FormClosing handler, which kills the process). Mono's TextBox layout sometimes throws while a new main
        /// window is shown (Line.RecalculateLine); those are let pass, any other is kept and fails the test.
        /// </summary>
        private readonly List<Exception> uiErrors = new List<Exception>();

        public MainWindowTests()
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

        /// <summary>Stops polling and waits for the running poll to end, so it does not outlive the test.</summary>
        private static void StopPolling(App app)
        {
            app.Main.RealTempTimer.Enabled = false;
            Thread poll = (Thread)Ui.Field(app.Main, "thread");
            Ui.PumpUntil(() => poll == null || !poll.IsAlive, 15000);
        }

        /// <summary>The real-time table's temperature cell of the device's first probe.</summary>
        private static object FirstReading(DeviceModel device)
        {
            return ArryModel.gvrows[device.HideIp + ":" + device.Tantoulist[0].Tantouname].Cells[3].Value;
        }

        [Fact]
        public void FirstStartWithoutSavedDevicesOpensSearchWindow()
        {
            using (App app = App.Start(true, null))
            {
                Form search = (Form)Ui.Field(app.Main, "selectDevice");
                Assert.True(Ui.PumpUntil(() => search.Visible, 10000));
                Assert.Empty(ArryModel.devicelist);
                Assert.False(app.Polling);
            }
        }

        [Fact]
        public void StopLoadingLeavesRestOfSavedListUnconnected()
        {
            var generic = App.Device("1-generic-smoke");
            var relay = App.Device("2-relay-b");
            // The saved list is restored last entry first: the relay device, then the generic one.
            using (App app = App.Start(true, () => App.SaveAddresses(generic, relay), generic, relay))
            {
                Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains(relay.Ip), 10000));
                Button stopLoad = (Button)Ui.Field(app.Main, "btnStopLoad");
                stopLoad.PerformClick();
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000), string.Join("|", app.Dialogs.Messages));
                Assert.Null(stopLoad.Parent);
                Assert.Equal(new[] { relay.Ip }, ArryModel.devicelist.Select(d => d.Ip));
                Assert.Single(app.Main.treeView1.Nodes[0].Nodes.Cast<TreeNode>());
                StopPolling(app);
            }
        }

        [Fact]
        public void StartAndStopButtonsStartAndStopPolling()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = App.Start(true, () => App.SaveAddresses(generic), generic))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000));
                app.Main.btnStop.PerformClick();
                Assert.False(app.Polling);
                Assert.Contains("Stop operation equipment", app.Main.tbxmessage.Text);
                Assert.True(app.Main.btnStart.Enabled);
                app.Main.btnStart.PerformClick();
                Assert.True(app.Polling);
                Assert.Contains("run device...", app.Main.tbxmessage.Text);
                Assert.False(app.Main.btnStart.Enabled);
                StopPolling(app);
            }
        }

        [Fact]
        public void PollingShowsDriftingReadingsAndDeviceGoneOffLine()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = App.Start(true, () => { Settings.Default.TimeLag = 1; App.SaveAddresses(generic); }, generic))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000));
                DeviceModel device = ArryModel.devicelist[0];
                Assert.True(Ui.PumpUntil(() => FirstReading(device) is string s && s != "", 15000));
                object first = FirstReading(device);
                Assert.True(Ui.PumpUntil(() => !Equals(FirstReading(device), first), 20000), "reading stayed " + first);
                // The device goes away: its connections close and new connects are refused.
                generic.Stop();
                Assert.True(Ui.PumpUntil(() => Equals(FirstReading(device), "off line"), 30000), "reading " + FirstReading(device));
                Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("Network connection fails"), 10000), app.Main.tbxmessage.Text);
                StopPolling(app);
            }
        }

        [Fact]
        public void HideAndShowDevicePanelAndRestoreFromTray()
        {
            using (App app = App.Start(false, null))
            {
                Panel panel = Ui.Find<Panel>(app.Main, "panel1");
                Ui.Find<Button>(app.Main, "btMove").PerformClick();
                Assert.False(panel.Visible);
                Ui.Call(app.Main, "splitter1_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 4, 100, 0));
                Assert.True(panel.Visible);

                app.Main.WindowState = FormWindowState.Minimized;
                Ui.Pump(200);
                Ui.Call(app.Main, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal(FormWindowState.Normal, app.Main.WindowState);
                Assert.True(app.Main.Visible);
            }
        }

        [Fact]
        public void ClearButtonEmptiesMessageBox()
        {
            using (App app = App.Start(false, null))
            {
                app.Main.tbxmessage.AppendText("some message\n");
                Ui.Find<Button>(app.Main, "button1").PerformClick();
                Assert.Equal("", app.Main.tbxmessage.Text);
            }
        }

        [Fact]
        public void RestartAndExitAnsweredNoKeepRunning()
        {
            using (App app = App.Start(false, null))
            {
                app.Dialogs.Answer = DialogResult.No;
                Ui.Click(app.Main, "重启ToolStripMenuItem_Click");
                Ui.Click(app.Main, "退出ToolStripMenuItem_Click");
                Assert.True(app.Dialogs.Saw("To restart?"));
                Assert.True(app.Dialogs.Saw("To exit the system"));
                Assert.True(app.Main.Visible);
            }
        }
    }
}
