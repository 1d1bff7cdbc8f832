using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TcpTest.ADL;
using TcpTest.Model;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>Program settings and device network configuration.</summary>
    public class SettingsNetworkTests
    {
        private static T Child<T>(App app) where T : Form
        {
            Ui.PumpUntil(() => app.Main.MdiChildren.OfType<T>().Any(f => f.Visible), 5000);
            return app.Main.MdiChildren.OfType<T>().First(f => f.Visible);
        }

        private static App StartPolling(params StandInServers.DeviceSimulator[] devices)
        {
            App app = App.Start(true, () => App.SaveAddresses(devices), devices);
            Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
            return app;
        }

        private static Setting OpenSetting(App app)
        {
            Ui.Click(app.Main, "通用设置ToolStripMenuItem_Click");
            return Child<Setting>(app);
        }

        [Fact]
        public void SaveGeneralOptionsValidatesAppliesAndKeepsThem()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = StartPolling(generic))
            {
                Setting setting = OpenSetting(app);
                Assert.False(app.Polling);
                Ui.Find<TextBox>(setting, "tbxMaxLog").Text = "0";
                Ui.Click(setting, "btnSave_Click");
                Assert.True(app.Dialogs.Saw("Maximum number of log records can not be 0"));
                Assert.True(setting.Visible);

                string folder = Path.Combine(App.DataRoot, "chosen");
                // The program makes encryption\row in its data folder at start only; a folder chosen while it runs needs it already.
                Directory.CreateDirectory(Path.Combine(folder, "encryption", "row"));
                Ui.Find<TextBox>(setting, "tbxMaxLog").Text = "2";
                Ui.Find<TextBox>(setting, "txtFileMax").Text = "500";
                Ui.Find<TextBox>(setting, "txtMaxCurve").Text = "2";
                Ui.Find<RadioButton>(setting, "rdotxt").Checked = true;
                ((FolderBrowserDialog)Ui.Field(setting, "folderBrowserDialog1")).SelectedPath = folder;
                Ui.Find<NumericUpDown>(setting, "numericUpDown1").Value = 2;
                Ui.Find<NumericUpDown>(setting, "numericUpDown2").Value = 0;
                Ui.Find<NumericUpDown>(setting, "numericUpDown3").Value = 0;
                Ui.Click(setting, "btnSave_Click");
                Assert.True(app.Dialogs.Saw("Success! Please re-open the software"), string.Join("|", app.Dialogs.Messages));
                Assert.True(setting.IsDisposed);
                Assert.True(app.Polling);
                Assert.Equal(2000, app.Main.RealTempTimer.Interval);

                // Three polls reach the log limit of 2; the curves keep 2 points; rows go to the chosen folder as .txt.
                Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("Reached the maximum number of log records"), 30000), app.Main.tbxmessage.Text);
                app.Main.btnStop.PerformClick();
                PollFinished(app);
                foreach (Form curve in LogForm.curlist)
                {
                    var chart = (AxTeeChart.AxTChart)curve.Controls.Find("Curve", false)[0];
                    for (int i = 0; i < chart.SeriesCount; i++) Assert.InRange(chart.Series(i).Count, 1, 2);
                }
                Assert.True(File.ReadAllLines(Path.Combine(folder, generic.Ip + ".txt")).Length > 4);

                Settings.Default.Reload();
                Assert.Equal(2, Settings.Default.TimeLag);
                Assert.Equal(0, Settings.Default.TimeIntervalM);
                Assert.Equal(500, Settings.Default.MaxFileNum);
                Assert.Equal(2, Settings.Default.MaxLogNum);
                Assert.Equal(2, Settings.Default.MaxCurveNum);
                Assert.Equal(".txt", Settings.Default.FileExtension);
                Assert.Equal(folder, Settings.Default.FilePath);

                // the each-day file mode is shown again when Settings reopens, also without the icon file
                setting = OpenSetting(app);
                Ui.Find<RadioButton>(setting, "radioButton2").Checked = true;
                Ui.Click(setting, "btnSave_Click");
                Assert.Equal("date", Settings.Default.ModelFile);
                App.WithoutIcon(() => setting = OpenSetting(app));
                Assert.True(Ui.Find<RadioButton>(setting, "radioButton2").Checked);

                // a .csv file holds at most 65536 rows
                Ui.Find<RadioButton>(setting, "rdocsv").Checked = true;
                Ui.Find<TextBox>(setting, "txtFileMax").Text = "70000";
                Ui.Click(setting, "btnSave_Click");
                Assert.Equal(65536, Settings.Default.MaxFileNum);
            }
        }

        [Fact]
        public void SwitchLanguageToChinese()
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            using (App app = App.Start(false, null))
            {
                Setting setting = OpenSetting(app);
                Ui.Find<RadioButton>(setting, "rbLanguage1").Checked = true;
                Ui.Click(setting, "btnSave_Click");
                Assert.True(app.Dialogs.Saw("成功！请重新打开软件"), string.Join("|", app.Dialogs.Messages));
                Real_time_data table = (Real_time_data)Ui.Field(app.Main, "gvtest");
                Assert.Equal("设备名", table.rowUnitView1.Columns[0].HeaderText);
                Assert.Equal("通道", table.rowUnitView2.Columns[2].HeaderText);
                Assert.Equal("实时数据", table.Text);
                Settings.Default.Reload();
                Assert.False(Settings.Default.Language);
            }
            // A later start (not the first, which picks the language from the system) applies it with SetLanguage.SetLang:
            // the main window's menus and the forms' captions come from the zh-CHS resources, English ones after switching back.
            try
            {
                using (App app = App.Start(false, () => { Settings.Default.isLoadLanguage = true; Settings.Default.Language = false; }))
                {
                    Assert.Equal("zh-CHS", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal("实时数据", ((Form)Ui.Field(app.Main, "gvtest")).Text);
                    Assert.Equal("添加设备", ((ToolStripMenuItem)Ui.Field(app.Main, "添加设备ToolStripMenuItem")).Text);
                    Assert.Equal("修改设备IP", ((ToolStripMenuItem)Ui.Field(app.Main, "修改设备IPToolStripMenuItem")).Text);
                    Setting setting = OpenSetting(app);
                    Assert.Equal("通用设置", setting.Text);
                    Assert.Equal("服务器1", Ui.Find<ComboBox>(setting, "comboBox1").SelectedItem);
                    Ui.Find<RadioButton>(setting, "rbLanguage2").Checked = true;
                    Ui.Click(setting, "btnSave_Click");
                    Assert.True(Settings.Default.Language);
                }
                using (App app = App.Start(false, () => Settings.Default.isLoadLanguage = true))
                {
                    Assert.Equal("Add device", ((ToolStripMenuItem)Ui.Field(app.Main, "添加设备ToolStripMenuItem")).Text);
                    Setting setting = OpenSetting(app);
                    Assert.Equal("Settings", setting.Text);
                    Assert.Equal("Server1", Ui.Find<ComboBox>(setting, "comboBox1").SelectedItem);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        private static object FirstReading(DeviceModel device)
        {
            return ArryModel.gvrows[device.HideIp + ":" + device.Tantoulist[0].Tantouname].Cells[3].Value;
        }

        private static bool ReadingAbove(DeviceModel device, double limit)
        {
            double value;
            string text = FirstReading(device) as string;
            return text != null && double.TryParse(text.TrimEnd('C', 'F'), out value) && value > limit;
        }

        [Fact]
        public void SwitchUnitToFahrenheitShowsReadingsInFahrenheit()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = StartPolling(generic))
            {
                DeviceModel device = ArryModel.GetDevice(generic.Ip);
                Assert.True(Ui.PumpUntil(() => ReadingAbove(device, -50), 25000), "reading " + FirstReading(device));
                Assert.False(ReadingAbove(device, 40));
                Setting setting = OpenSetting(app);
                Ui.Find<RadioButton>(setting, "rbUnits1").Checked = true;
                Settings.Default.Reload();
                Assert.False(Settings.Default.Units);
                setting.Close();
                Assert.True(app.Polling);
                Assert.True(Ui.PumpUntil(() => ReadingAbove(device, 60), 20000), "reading " + FirstReading(device));
            }
        }

        [Fact]
        public void TimedRestartIsSetShownAndSwitchedOff()
        {
            using (App app = App.Start(false, null))
            {
                Setting setting = OpenSetting(app);
                Ui.Find<CheckBox>(setting, "ckbTimingRestart").Checked = true;
                Assert.True(app.Main.timer2.Enabled);
                Assert.True(app.Main.showtimeform.Visible);
                // An hour from now: timer2 keeps comparing without a match (a match would restart the program).
                DateTime at = DateTime.Now.AddHours(1);
                Ui.Find<DateTimePicker>(setting, "dtptime").Value = at;
                Ui.Click(setting, "btnsetrestart_Click");
                Assert.True(app.Dialogs.Saw("Set successfully!"));
                Settings.Default.Reload();
                Assert.True(Settings.Default.IsEnableRestart);
                Assert.Equal(at.ToString("HH:mm:ss"), Settings.Default.RestartTime);
                Ui.Pump(1500);
                Assert.False(app.Main.IsDisposed);

                Ui.Find<CheckBox>(setting, "ckbTimingRestart").Checked = false;
                Assert.False(app.Main.timer2.Enabled);
                Assert.True(app.Main.showtimeform.IsDisposed);
                Settings.Default.Reload();
                Assert.False(Settings.Default.IsEnableRestart);
            }

            // stored on, the timer runs from the start, also without the icon file
            App.WithoutIcon(() =>
            {
                using (App app = App.Start(false, () => { Settings.Default.IsEnableRestart = true; Settings.Default.RestartTime = DateTime.Now.AddHours(1).ToString("HH:mm:ss"); }))
                {
                    Assert.True(app.Main.timer2.Enabled);
                    app.Main.showtimeform.Dispose();
                }
            });
        }

        [Fact]
        public void StartWithSystemWritesAndRemovesRunValue()
        {
            // Mono keeps HKEY_LOCAL_MACHINE in files (/etc/mono/registry by default); keep them in the test's home.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "registry"));
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // The value is named after the program's product name (Application.ProductName as the program sees it).
            string product = ((System.Reflection.AssemblyProductAttribute)Attribute.GetCustomAttribute(typeof(MainForm).Assembly, typeof(System.Reflection.AssemblyProductAttribute))).Product;
            using (App app = App.Start(false, null))
            {
                Setting setting = OpenSetting(app);
                CheckBox box = Ui.Find<CheckBox>(setting, "ckbAutoStart");
                box.Checked = true;
                Ui.Click(setting, "ckbAutoStart_Click");
                Assert.Equal("\"" + Application.ExecutablePath + "\"", Registry.LocalMachine.OpenSubKey(run).GetValue(product));
                Settings.Default.Reload();
                Assert.True(Settings.Default.AutoStart);

                box.Checked = false;
                Ui.Click(setting, "ckbAutoStart_Click");
                Assert.Null(Registry.LocalMachine.OpenSubKey(run).GetValue(product));
                Settings.Default.Reload();
                Assert.False(Settings.Default.AutoStart);
            }
        }

        [Fact]
        public void ChooseSecondServer()
        {
            using (App app = App.Start(false, null))
            {
                Setting setting = OpenSetting(app);
                Ui.Find<ComboBox>(setting, "comboBox1").SelectedIndex = 1;
                Settings.Default.Reload();
                Assert.Equal(2, Settings.Default.Server);
            }
        }

        [Fact]
        public void RealTimeViewSettingsAreSaved()
        {
            using (App app = App.Start(false, null))
            {
                Ui.Click(app.Main, "实时界面设置ToolStripMenuItem_Click");
                Form_Real_time_Setting form = Child<Form_Real_time_Setting>(app);
                Ui.Find<CheckBox>(form, "ckbIsOneForm").Checked = false;
                Ui.Find<CheckBox>(form, "ckbIsAll").Checked = true;
                Ui.Click(form, "btnSave_Click");
                Assert.True(app.Dialogs.Saw("Success! Please re-open the software"));
                Settings.Default.Reload();
                Assert.False(Settings.Default.IsOneForm);
                Assert.True(Settings.Default.IsAll);
            }
        }

        [Fact]
        public void ModuleSettingsHideTheLogMenu()
        {
            using (App app = App.Start(false, null))
            {
                Ui.Click(app.Main, "moduleSettingsToolStripMenuItem_Click");
                Model_Settings form = Child<Model_Settings>(app);
                Ui.Find<CheckBox>(form, "ckbLog").Checked = false;
                Ui.Click(form, "btnSave_Click");
                Assert.True(app.Dialogs.Saw("Set successfully!"));
                Assert.False(app.Main.tsmlogin.Available);
                Assert.True(app.Main.tsmshi.Available);
                Assert.True(app.Main.tsmcurr.Available);
                Settings.Default.Reload();
                Assert.False(Settings.Default.LogModel);
            }
        }

        [Fact]
        public void ChangeDeviceIpFromTreeMenu()
        {
            // two devices whose addresses share a prefix: changing .4 leaves .40 alone
            var generic = App.Device("1-generic-smoke", 4);
            var other = App.Device("3-thermocouple-e", 40);
            using (App app = StartPolling(generic, other))
            {
                string oldIp = generic.Ip, newIp = App.Ip(41);
                string[] otherKeys = ArryModel.gvrows.Keys.Where(k => k.StartsWith(other.Ip + ":")).ToArray();
                Assert.NotEmpty(otherKeys);
                app.Main.treeView1.SelectedNode = app.Main.treeView1.Nodes[0].Nodes[oldIp];
                Ui.Click(app.Main, "修改设备IPToolStripMenuItem_Click");
                CommunicationSet form = Child<CommunicationSet>(app);
                Assert.False(app.Polling);
                PollFinished(app);
                ComboBox cboips = Ui.Find<ComboBox>(form, "cboips");
                cboips.SelectedIndex = cboips.FindStringExact(oldIp);
                TextBox txtip = Ui.Find<TextBox>(form, "txtip");
                txtip.Text = App.Net + ".300";
                Ui.Click(form, "button1_Click");
                Assert.True(app.Dialogs.Saw("Please enter the correct IP address"));
                Assert.Equal(0, generic.ResetCount);

                txtip.Text = newIp;
                Ui.Click(form, "button1_Click");
                Assert.True(app.Dialogs.Saw("Successfully modified"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(newIp, generic.Ip);
                Assert.Equal(new[] { other.Ip, newIp }, ArryModel.devicelist.Select(d => d.Ip).OrderBy(ip => ip));
                TreeNodeCollection nodes = app.Main.treeView1.Nodes[0].Nodes;
                Assert.Equal(new[] { other.Ip, newIp }, nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(ip => ip));
                Assert.Equal(generic.Probes.Count, nodes[newIp].Nodes.Count);
                Assert.Contains(ArryModel.gvrows.Keys, k => k.StartsWith(newIp + ":"));
                Assert.All(otherKeys, k => Assert.True(ArryModel.gvrows.ContainsKey(k), k));
                string xml = File.ReadAllText(Path.Combine(App.DataRoot, "1W340 V4.9.4", "Address.xml"));
                Assert.Contains("IP=\"" + newIp + "\"", xml);
                Assert.DoesNotContain(oldIp + "\"", xml);
                Assert.Equal(new[] { other.Ip, newIp }, DBVellanix.sockets.Keys.OrderBy(ip => ip));

                form.Close();
                Assert.True(app.Polling);
                Assert.True(Ui.PumpUntil(() => generic.LastCommand.StartsWith("BB"), 15000), generic.LastCommand);
                // the other device's rows keep updating under their own key
                other.Probes[0].Value = 123;
                Assert.True(Ui.PumpUntil(() => otherKeys.Any(k => ((ArryModel.gvrows[k].Cells[3].Value as string) ?? "").StartsWith("12")), 30000), app.Main.tbxmessage.Text);
            }
        }

        /// <summary>Waits until the poll that may have been under way when polling paused has finished.</summary>
        private static void PollFinished(App app)
        {
            Assert.True(Ui.PumpUntil(() => { var t = (Thread)Ui.Field(app.Main, "thread"); return t == null || !t.IsAlive; }, 15000));
        }

        /// <summary>Opens a device network form from its menu and picks the (only) device.</summary>
        private static T OpenNetworkForm<T>(App app, string menuHandler) where T : Form
        {
            Ui.Click(app.Main, menuHandler);
            T form = Child<T>(app);
            Assert.False(app.Polling);
            PollFinished(app);
            Ui.Find<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            return form;
        }

        [Fact]
        public void ChangeDeviceGateway()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = StartPolling(generic))
            {
                ModifyGateway form = OpenNetworkForm<ModifyGateway>(app, "修改设备网关ToolStripMenuItem_Click");
                Label old = Ui.Find<Label>(form, "lblold");
                Assert.Equal(generic.Gateway, old.Text);
                TextBox txtnew = Ui.Find<TextBox>(form, "txtnew");
                txtnew.Text = "192.168.1.256";
                Ui.Click(form, "button1_Click");
                Assert.Empty(app.Dialogs.Messages);
                Assert.Equal(0, generic.ResetCount);

                txtnew.Text = "192.168.1.254";
                Ui.Click(form, "button1_Click");
                Assert.True(app.Dialogs.Saw("Successfully modified"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal("192.168.1.254", generic.Gateway);
                Assert.Equal("192.168.1.254", ArryModel.devicelist[0].Wangguan);
                Assert.Equal("192.168.1.254", old.Text);
                form.Close();
                Assert.True(app.Polling);
            }
        }

        [Fact]
        public void ChangeDeviceNetmask()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = StartPolling(generic))
            {
                UpdateNetmask form = OpenNetworkForm<UpdateNetmask>(app, "修改子网掩码ToolStripMenuItem_Click");
                TextBox txtnew = Ui.Find<TextBox>(form, "txtnew");
                txtnew.Text = "255.255.0";
                Ui.Click(form, "button1_Click");
                Assert.Empty(app.Dialogs.Messages);
                Assert.Equal(0, generic.ResetCount);

                txtnew.Text = "255.255.0.0";
                Ui.Click(form, "button1_Click");
                Assert.True(app.Dialogs.Saw("Successfully modified"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal("255.255.0.0", generic.Netmask);
                Assert.Equal("255.255.0.0", ArryModel.devicelist[0].Netmask);
                Assert.Contains("device netmask:255.255.0.0", ArryModel.devicelist[0].EditionInfo);
                form.Close();
                Assert.True(app.Polling);
            }
        }

        [Fact]
        public void ChangeDeviceHostAddress()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = StartPolling(generic))
            {
                ModifyHostAddress form = OpenNetworkForm<ModifyHostAddress>(app, "修改主机ToolStripMenuItem_Click");
                Assert.Equal(generic.HostAddress, Ui.Find<Label>(form, "lblhostip").Text);
                TextBox txtnew = Ui.Find<TextBox>(form, "txtnewhostip");
                txtnew.Text = "";
                Ui.Click(form, "button1_Click");
                Assert.Empty(app.Dialogs.Messages);
                Assert.Equal(0, generic.ResetCount);

                txtnew.Text = "203.0.113.77";
                Ui.Click(form, "button1_Click");
                Assert.True(app.Dialogs.Saw("Successfully modified"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal("203.0.113.77", generic.HostAddress);
                Assert.Equal("203.0.113.77", ArryModel.devicelist[0].HostAddress);
                form.Close();
                Assert.True(app.Polling);
            }
        }

        [Theory]
        // seconds only: at least 2 s
        [InlineData(0, 0, 0, -1, "Please enter the read data interval!")]
        [InlineData(1, 0, 0, -1, "Read data interval should be greater than or equal to two seconds!")]
        // the 2 s minimum does not apply once minutes or hours are set
        [InlineData(0, 1, 0, 60000, "Success!")]
        [InlineData(30, 5, 1, 3930000, "Success!")]
        public void PollingIntervalFromSecondsMinutesHours(int s, int m, int h, int interval, string message)
        {
            using (App app = App.Start(false, null))
            {
                int before = app.Main.RealTempTimer.Interval;
                Setting setting = OpenSetting(app);
                Ui.Find<NumericUpDown>(setting, "numericUpDown1").Value = s;
                Ui.Find<NumericUpDown>(setting, "numericUpDown2").Value = m;
                Ui.Find<NumericUpDown>(setting, "numericUpDown3").Value = h;
                Ui.Click(setting, "btnSave_Click");
                Assert.True(app.Dialogs.Saw(message), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(interval < 0 ? before : interval, app.Main.RealTempTimer.Interval);
                Assert.Equal(interval < 0, setting.Visible);
            }
        }

        [Theory]
        [InlineData("192.168.1.20", true, true, null)]
        [InlineData("203.0.113.10", true, true, null)]
        // a device address starts 1-253; the forms' other pattern takes 0-255
        [InlineData("0.1.2.3", false, true, "Please enter the correct IP address")]
        [InlineData("254.1.1.1", false, true, "Please enter the correct IP address")]
        [InlineData("10.0.0.256", false, false, "Please enter the correct IP address")]
        [InlineData("10.0.0", false, false, "Please enter the correct IP address")]
        [InlineData("010.0.0.1", false, false, "Please enter the correct IP address")]
        [InlineData("10.0.0.1 ", false, false, "Please enter the correct IP address")]
        [InlineData("", false, false, "Please enter the IP address")]
        public void AddressChecks(string ip, bool device, bool host, string refusal)
        {
            Assert.Equal(device, IPClass.VaildIpv4(ip, ip));
            using (ModifyHostAddress hostForm = new ModifyHostAddress())
            {
                ((TextBox)Ui.Field(hostForm, "txtnewhostip")).Text = ip;
                Assert.Equal(host, hostForm.checknewip());
            }
            using (Dialogs dialogs = new Dialogs())
            using (CommunicationSet ipForm = new CommunicationSet())
            {
                ((TextBox)Ui.Field(ipForm, "txtip")).Text = ip;
                Assert.Equal(refusal != null, ipForm.checkip());
                Assert.Equal(refusal == null ? new string[0] : new[] { refusal }, dialogs.Messages);
            }
        }

        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(9, 5, 7)]
        [InlineData(12, 0, 0)]
        [InlineData(13, 30, 59)]
        [InlineData(23, 59, 59)]
        public void RestartTimeIsStoredAsTheTimerComparesIt(int h, int m, int s)
        {
            // timer2_Tick restarts when DateTime.Now.ToString("HH:mm:ss") equals RestartTime, and Setting_Load reads it back.
            DateTime at = DateTime.Today.AddHours(h).AddMinutes(m).AddSeconds(s);
            using (Dialogs dialogs = new Dialogs())
            using (MainForm main = new MainForm())
            using (Setting setting = new Setting { mianform = main })
            {
                DateTimePicker picker = (DateTimePicker)Ui.Field(setting, "dtptime");
                // Mono's picker has a Text only once it has a window.
                Assert.NotEqual(IntPtr.Zero, picker.Handle);
                picker.Value = at;
                Ui.Click(setting, "btnsetrestart_Click");
                Assert.Equal(at.ToString("HH:mm:ss"), Settings.Default.RestartTime);
                Assert.Equal(at.TimeOfDay, Convert.ToDateTime(Settings.Default.RestartTime).TimeOfDay);
            }
            Settings.Default.Reset();
        }
    }
}
