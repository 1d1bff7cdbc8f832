using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using WMPLib;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>Data files, alarm log, alarm sound and e-mail, e-mail setup, alarm switches and limits.</summary>
    public class RecordingAlarmTests : IDisposable
    {
        /// <summary>
        /// Under Mono an exception while a message is dispatched ends the program (Application.Exit runs the
        /// FormClosing handler, which kills the process). Mono's TextBox layout sometimes throws while a new main
        /// window is shown (Line.RecalculateLine); those are let pass, any other fails the test.
        /// </summary>
        private readonly List<Exception> uiErrors = new List<Exception>();

        public RecordingAlarmTests()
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

        static string DataDir
        {
            get { return Path.Combine(App.DataRoot, "1W340 V4.9.4", "Data"); }
        }

        static string AlarmLog
        {
            get { return Path.Combine(DataDir, "AlarmLog.txt"); }
        }

        /// <summary>2500 + the last octet of the test network, so parallel runs don't collide.</summary>
        static int SmtpPort
        {
            get { return 2500 + int.Parse(App.Net.Split('.')[2]); }
        }

        static string Read(string path)
        {
            if (!File.Exists(path)) return "";
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
                return reader.ReadToEnd();
        }

        static AxWindowsMediaPlayer Player(App app)
        {
            return (AxWindowsMediaPlayer)Ui.Field(app.Main, "axWindowsMediaPlayer1");
        }

        static bool Playing(App app)
        {
            return Player(app).playState == WMPPlayState.wmppsPlaying;
        }

        static T Open<T>() where T : Form
        {
            Ui.PumpUntil(() => Application.OpenForms.OfType<T>().Any(), 5000);
            return Application.OpenForms.OfType<T>().First();
        }

        /// <summary>The text body of a mail as the SMTP sink received it.</summary>
        static string Body(string data)
        {
            int split = data.IndexOf("\r\n\r\n");
            string body = data.Substring(split + 4);
            return data.Substring(0, split).Contains("base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
        }

        /// <summary>Stops the polling timer and waits for the poll and the device loading under way to end.</summary>
        static void StopPolling(App app)
        {
            app.Main.RealTempTimer.Enabled = false;
            foreach (string name in new[] { "thread", "formthread" })
            {
                Thread running = (Thread)Ui.Field(app.Main, name);
                Ui.PumpUntil(() => running == null || !running.IsAlive, 60000);
            }
        }

        /// <summary>Stops polling when the test ends, before the program is closed.</summary>
        static IDisposable Quiet(App app)
        {
            return new Finally(() => StopPolling(app));
        }

        sealed class Finally : IDisposable
        {
            private readonly Action action;
            public Finally(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }

        // ---------------------------------------------------------------- data files

        [Fact]
        public void PollsAreRecordedToDataFilesThatOpenInFileWindow()
        {
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            string first = Path.Combine(DataDir, generic.Ip + ".csv");
            using (App app = App.Start(true, () =>
            {
                App.SaveAddresses(generic, voltage);
                Settings.Default.MaxFileNum = 1;
                Settings.Default.TimeLag = 2;
                // an earlier run left the first file with MaxFileNum + 1 rows
                Directory.CreateDirectory(DataDir);
                File.WriteAllText(first, "\r\n\r\n2020-01-01\r\nNO,time,F0-1-Temp,\r\n1,2020-01-01-10-00-00,21.00,\r\n2,2020-01-01-10-00-05,21.00,\r\n");
            }, generic, voltage))
            using (Quiet(app))
            {
                // each good poll appends a row; past MaxFileNum rows the next numbered file is used
                string second = Path.Combine(DataDir, generic.Ip + "-1.csv");
                string volt = Path.Combine(DataDir, voltage.Ip + "_Voltage.csv");
                Assert.True(Ui.PumpUntil(() => Read(second).Contains("\n1,") && Read(volt).Contains("\n1,"), 40000), app.Main.tbxmessage.Text);
                Assert.Equal(2, File.ReadAllLines(first).Count(l => l.Contains(",") && !l.StartsWith("NO,")));
                Assert.Contains(generic.Ip + ":1;", Read(Path.Combine(App.DataRoot, "1W340 V4.9.4", "DeviceFileNum.dat")));

                // the encrypted copy follows the file number: one 3DES record per row, no plain text
                string copy = Read(Path.Combine(DataDir, "encryption", "row", generic.Ip + "-1.txt"));
                Assert.True(copy.Split(new[] { "XkJY&Svgk@" }, StringSplitOptions.None).Length > 1);
                Assert.DoesNotContain("NO,time", copy);

                // the type F device writes its own voltage file; a rolled-over one starts with the header too
                Assert.Contains("NO,DateTime,Voltage1,Voltage2,Voltage3,Voltage4,", Read(volt));
                Assert.Matches(@"\n1,[^,]+,1\.2\d*V,-2\.4\d*V,", Read(volt));
                string volt2 = Path.Combine(DataDir, voltage.Ip + "_Voltage-1.csv");
                Assert.True(Ui.PumpUntil(() => Read(volt2).Contains("V,"), 40000), app.Main.tbxmessage.Text);
                Assert.StartsWith("NO,DateTime,Voltage1,", Read(volt2).Trim().Split('\n')[1]);

                // the smoke marker follows the device: none while its detector is off, ",On" once it is on
                Func<bool> smokeRow = () => Directory.GetFiles(DataDir, generic.Ip + "*.csv").Any(f => Read(f).Contains(",On"));
                Assert.False(smokeRow());
                generic.Smoke = true;
                Assert.True(Ui.PumpUntil(smokeRow, 40000), app.Main.tbxmessage.Text);

                // the saved file opens in the file window, a grid row per line
                Ui.Click(app.Main, "ToolStripMenuSelectFile_Click");
                frmFilesOpen window = Open<frmFilesOpen>();
                try
                {
                    window.LoadFile(second);
                    DataGridView grid = Ui.Find<DataGridView>(window, "gvData");
                    DataGridViewRow header = grid.Rows.Cast<DataGridViewRow>().First(r => "NO".Equals(r.Cells[0].Value));
                    Assert.Equal("time", header.Cells[1].Value);
                    Assert.Equal("B0-Temp", header.Cells[5].Value);
                    DataGridViewRow row = grid.Rows[header.Index + 1];
                    Assert.Equal("1", row.Cells[0].Value);
                    Assert.InRange(double.Parse((string)row.Cells[5].Value), 23.1, 23.9);
                }
                finally { window.Dispose(); }
            }
        }

        [Fact]
        public void SmokeAndOfflineAlarmsSoundAndAlarmLogShowsEveryAlarm()
        {
            var generic = App.Device("1-generic-smoke");
            var plain = DeviceSimulator.Parse("mac=00-1A-2B-3C-4D-07\nfirmware=1W340A_V1.0\nprobe=DS18B20 ch=0 temp=21");
            plain.Ip = App.Ip(7);
            using (App app = App.Start(true, () =>
            {
                App.SaveAddresses(generic, plain);
                Settings.Default.TimeLag = 2;
                Settings.Default.EmailAll = true;
                Settings.Default.TemAlerting = "24";
            }, generic, plain))
            using (Quiet(app))
            {
                // a probe alarm (H0 at 25.4 over 24) goes to the alarm log with the data row
                Assert.True(Ui.PumpUntil(() => Read(AlarmLog).Contains("H0 Temp"), 40000), app.Main.tbxmessage.Text);
                Assert.False(Playing(app));

                // smoke on a 1W340K edition
                Settings.Default.EmailAll = false;
                Settings.Default.SoundFunction = true;
                generic.Smoke = true;
                Assert.True(Ui.PumpUntil(() => Playing(app) && Read(AlarmLog).Contains(":On:"), 20000));
                Assert.Matches(generic.Ip.Replace(".", "\\.") + @":[\d-]+:On:", Read(AlarmLog));
                generic.Smoke = false;
                StopPolling(app);
                Ui.Click(app.Main, "btnStop_Click");
                Assert.False(Playing(app));

                // a device switched off goes off line
                Ui.Click(app.Main, "button1_Click");
                plain.Stop();
                Assert.True(Ui.PumpUntil(() => Playing(app) && Read(AlarmLog).Contains("is OffLine"), 30000));

                Ui.Click(app.Main, "AlarmToolStripMenuItem_Click");
                AlramLog log = Open<AlramLog>();
                try
                {
                    string shown = Ui.Find<TextBox>(log, "txtLog").Text;
                    Assert.Contains("H0 Temp", shown);
                    Assert.Contains(":On:", shown);
                    Assert.Contains("B0 is OffLine", shown);
                }
                finally { log.Dispose(); }
            }
        }

        // ---------------------------------------------------------------- alarms

        [Fact]
        public void ProbePastLimitSoundsAlarmAndMailsReadingsOnceEmailIsSetUp()
        {
            var generic = App.Device("1-generic-smoke");
            SimProbe probe = generic.FindProbe(SimProbe.DS18B20, 0);
            probe.Drift = 0;
            var sink = new SmtpSink(App.Ip(1), SmtpPort);
            sink.Start();
            try
            {
                using (App app = App.Start(true, () =>
                {
                    App.SaveAddresses(generic);
                    Settings.Default.EmailFunction = true;
                    Settings.Default.EmailAll = true;
                    Settings.Default.TemAlerting = "30";
                    Settings.Default.TimeLag = 2;
                }, generic))
                using (Quiet(app))
                {
                    // within the limit sendmsg gives only the header: nothing is sent or reported
                    Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("The data stored"), 40000));
                    Ui.Pump(1000);
                    Assert.DoesNotContain("incomplete", app.Main.tbxmessage.Text);

                    // past the limit with no e-mail set up: reported, nothing sent
                    probe.Value = 45;
                    Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("E-mail setup is incomplete"), 20000), app.Main.tbxmessage.Text);

                    // the e-mail setup is kept
                    Ui.Click(app.Main, "emailToolStripMenuItem_Click");
                    TEMPerV21.Email form = Open<TEMPerV21.Email>();
                    Ui.Find<TextBox>(form, "txtServer").Text = App.Ip(1);
                    Ui.Find<TextBox>(form, "txtPort").Text = SmtpPort.ToString();
                    Ui.Find<TextBox>(form, "txtSender").Text = "alarm@example.com";
                    Ui.Find<TextBox>(form, "txtReceivers").Text = "ops@example.com; boss@example.com";
                    Ui.Find<CheckBox>(form, "chkAlarm").Checked = true;
                    Ui.Click(form, "btnSave_Click");
                    Assert.Equal("Saved successfully!", Ui.Find<Label>(form, "lblMessage").Text);
                    Settings.Default.Reload();
                    Assert.Equal(App.Ip(1), Settings.Default.SmtpServer);
                    Assert.Equal(SmtpPort, Settings.Default.SmtpPort);
                    Assert.Equal("ops@example.com; boss@example.com", Settings.Default.EmailReceivers);
                    Assert.True(Settings.Default.Email_AlarmFlag);
                    Assert.Empty(sink.Messages);
                    Assert.False(Playing(app));

                    // the alarm mail carries the readings of the probe past its limit; the sound plays
                    Settings.Default.SoundFunction = true;
                    Assert.True(Ui.PumpUntil(() => sink.Messages.Count > 0 && Playing(app), 20000), app.Main.tbxmessage.Text);
                    string body = Body(sink.Messages[0]);
                    Assert.StartsWith("Read the data sent alarm\nDevice Name:\nDevice IP:" + generic.Ip + "\n", body);
                    Assert.Contains("Name:B0\tTemp:45.00C", body);
                    Assert.DoesNotContain("Name:B1", body);
                    Assert.Contains("To: ops@example.com, boss@example.com", sink.Messages[0]);
                    Assert.Equal(Settings.Default.SoundPath, Player(app).URL);
                }
            }
            finally { sink.Stop(); }
        }

        [Fact]
        public void VoltagePastLimitSoundsAlarmAndMailsReadings()
        {
            var voltage = App.Device("4-voltage-f");
            foreach (SimProbe channel in voltage.Probes)
            {
                channel.Drift = 0;
                channel.HighLimit = 4.5;
                channel.LowerLimit = -4.5;
            }
            var sink = new SmtpSink(App.Ip(1), SmtpPort);
            sink.Start();
            try
            {
                using (App app = App.Start(true, () =>
                {
                    App.SaveAddresses(voltage);
                    Settings.Default.EmailFunction = true;
                    Settings.Default.SmtpServer = App.Ip(1);
                    Settings.Default.SmtpPort = SmtpPort;
                    Settings.Default.EmailSender = "alarm@example.com";
                    Settings.Default.EmailReceivers = "ops@example.com";
                    Settings.Default.Email_AlarmFlag = true;
                    Settings.Default.SoundFunction = true;
                    Settings.Default.TimeLag = 2;
                }, voltage))
                using (Quiet(app))
                {
                    Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("The data stored"), 40000));
                    Ui.Pump(1000);
                    Assert.Empty(sink.Messages);
                    Assert.False(Playing(app));

                    voltage.Probes[2].Value = 4.75;
                    Assert.True(Ui.PumpUntil(() => sink.Messages.Count > 0, 20000), app.Main.tbxmessage.Text);
                    string body = Body(sink.Messages[0]);
                    Assert.Contains("Device IP:" + voltage.Ip + "\n", body);
                    Assert.Contains("Voltage 1:1.25V\tVoltage 2:-2.45V\tVoltage 3:4.75V\tVoltage 4:0V\n", body);
                    Assert.True(Playing(app));
                }
            }
            finally { sink.Stop(); }
        }

        // ---------------------------------------------------------------- alarm switches and limits

        [Fact]
        public void AlarmSwitchesAndSoundFileAreSavedFromSettingForm()
        {
            using (App app = App.Start(true, null))
            using (Quiet(app))
            {
                string sound = Path.Combine(App.DataRoot, "bell.mp3");
                File.WriteAllText(sound, "");
                Ui.Click(app.Main, "通用设置ToolStripMenuItem_Click");
                Setting setting = Open<Setting>();
                Ui.Find<CheckBox>(setting, "chbemial").Checked = true;
                Ui.Find<CheckBox>(setting, "chbSound").Checked = true;
                Ui.Find<CheckBox>(setting, "chball").Checked = true;
                Ui.Find<CheckBox>(setting, "chbdingyi").Checked = true;
                app.Dialogs.OnForm = f =>
                {
                    List<Control> all = Descendants(f).ToList();
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sound;
                    all.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
                    return true;
                };
                Ui.Click(setting, "button3_Click");
                Assert.Equal(sound, Ui.Find<TextBox>(setting, "txtSound").Text);

                Settings.Default.Reload();
                Assert.True(Settings.Default.EmailFunction);
                Assert.True(Settings.Default.SoundFunction);
                Assert.True(Settings.Default.EmailAll);
                Assert.True(Settings.Default.EmailDelimit);
                Assert.Equal(sound, Settings.Default.SoundPath);
                setting.Close();
            }
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child)) yield return grandchild;
            }
        }

        [Fact]
        public void AlarmLimitsReachDevicesProbesAndAddressFile()
        {
            var thermo = App.Device("3-thermocouple-e");
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            using (App app = App.Start(true, () => App.SaveAddresses(thermo, generic, voltage), thermo, generic, voltage))
            using (Quiet(app))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 60000));
                Ui.Click(app.Main, "通用设置ToolStripMenuItem_Click");
                Setting setting = Open<Setting>();
                // Setting_Load pauses polling; the poll under way still uses the sockets
                StopPolling(app);
                try
                {
                    // J24a: the global limits are kept and go to every E (or G) device, whose probes take them
                    Ui.Find<TextBox>(setting, "maskedTextBox1").Text = "300";
                    Ui.Find<TextBox>(setting, "txtdelayAll").Text = "-20.5";
                    Ui.Click(setting, "button1_Click");
                    Assert.True(app.Dialogs.Saw("Success"));
                    Assert.Equal("300", Settings.Default.TemAlerting);
                    Assert.Equal("-20.5", Settings.Default.Emaildelaying);
                    Assert.All(thermo.Probes, p => { Assert.Equal(300, p.HighLimit); Assert.Equal(-20.5, p.LowerLimit); });
                    Assert.All(ArryModel.GetDevice(thermo.Ip).Tantoulist, t => { Assert.Equal(300, t.AlarmValue); Assert.Equal(-20.5, t.DelayValue); });
                    Assert.All(ArryModel.GetDevice(generic.Ip).Tantoulist, t => Assert.Null(t.AlarmValue));

                    // J24b: one Max6675 probe's limits go to the device
                    ComboBox ips = Ui.Find<ComboBox>(setting, "cboips");
                    ComboBox probes = Ui.Find<ComboBox>(setting, "cboportnames");
                    ips.SelectedItem = ips.Items.Cast<ComboBoxItem>().First(i => i.Text == thermo.Ip);
                    probes.SelectedIndex = 1;
                    Ui.Find<TextBox>(setting, "txtprotvalue").Text = "150";
                    Ui.Find<TextBox>(setting, "txtdelay").Text = "-40";
                    Ui.Click(setting, "button2_Click");
                    Assert.True(app.Dialogs.Saw("Set successfully!"));
                    Assert.Equal(150, thermo.Probes[1].HighLimit);
                    Assert.Equal(-40, thermo.Probes[1].LowerLimit);
                    Assert.Equal(300, thermo.Probes[0].HighLimit);

                    // ... and another probe's limits go to Address.xml
                    ips.SelectedItem = ips.Items.Cast<ComboBoxItem>().First(i => i.Text == generic.Ip);
                    probes.SelectedItem = "H0";
                    Ui.Find<TextBox>(setting, "txtprotvalue").Text = "28";
                    Ui.Find<TextBox>(setting, "txtdelay").Text = "12";
                    Ui.Find<TextBox>(setting, "txtHumiUpperlimit").Text = "70";
                    Ui.Find<TextBox>(setting, "txtHumiLowerlimit").Text = "30";
                    Ui.Click(setting, "button2_Click");
                    Assert.True(app.Dialogs.Saw("Setting success!"));
                    string xml = Read(Path.Combine(App.DataRoot, "1W340 V4.9.4", "Address.xml"));
                    Assert.Matches("<Probe value=\"S0\"[^>]*HumiLowerlimit=\"30\"[^>]*HumiUpperlimit=\"70\"[^>]*>28,12</Probe>", xml);

                    // J24c: the voltage limits of the F device reach the stand-in and are read back
                    ComboBox ads = Ui.Find<ComboBox>(setting, "cboAdIPs");
                    ads.SelectedIndex = 0;
                    string[] high = { "4.5", "2", "3.3", "0.5" }, low = { "-4.5", "-2.5", "0", "-1.25" };
                    for (int i = 0; i < 4; i++)
                    {
                        Ui.Find<TextBox>(setting, "txtHVoltage" + (i + 1)).Text = high[i];
                        Ui.Find<TextBox>(setting, "txtLVoltage" + (i + 1)).Text = low[i];
                    }
                    Ui.Click(setting, "btnVoltageAlarmSet_Click");
                    Assert.Equal(2, app.Dialogs.Messages.Count(m => m == "Set successfully!"));
                    DeviceModel model = ArryModel.GetDevice(voltage.Ip);
                    model.VoltageHeightAlarmValue = new double[4];
                    model.VoltageLowAlarmValue = new double[4];
                    IpDAL.GetVoltageHeightAralmValue(model);
                    IpDAL.GetVoltageLowerAralmValue(model);
                    for (int i = 0; i < 4; i++)
                    {
                        Assert.Equal(double.Parse(high[i]), voltage.Probes[i].HighLimit, 2);
                        Assert.Equal(double.Parse(low[i]), voltage.Probes[i].LowerLimit, 2);
                        Assert.Equal(double.Parse(high[i]), model.VoltageHeightAlarmValue[i], 2);
                        Assert.Equal(double.Parse(low[i]), model.VoltageLowAlarmValue[i], 2);
                    }

                    // in °F, a low limit alone is checked against the probe's high limit in °C: 200 °F (93.33 °C) is below 150 °C
                    ips.SelectedItem = ips.Items.Cast<ComboBoxItem>().First(i => i.Text == thermo.Ip);
                    probes.SelectedIndex = 1;
                    int seen = app.Dialogs.Messages.Count;
                    Settings.Default.Units = false;
                    Ui.Find<TextBox>(setting, "txtprotvalue").Text = "";
                    Ui.Find<TextBox>(setting, "txtdelay").Text = "200";
                    Ui.Click(setting, "button2_Click");
                    Settings.Default.Units = true;
                    Assert.Equal(new[] { "Set successfully!" }, app.Dialogs.Messages.Skip(seen));
                    Assert.Equal(93.25, thermo.Probes[1].LowerLimit);

                    // a global high limit alone: the probe whose low limit is above it keeps its limit, on the device and here
                    seen = app.Dialogs.Messages.Count;
                    Ui.Find<TextBox>(setting, "maskedTextBox1").Text = "50";
                    Ui.Find<TextBox>(setting, "txtdelayAll").Text = "";
                    Ui.Click(setting, "button1_Click");
                    Assert.Equal(new[] { thermo.Ip + ":Thermocouple temperature alarm value should be greater than the low temperature alarm value", "Success" }, app.Dialogs.Messages.Skip(seen));
                    Assert.Equal(new[] { 50, 150.0 }, thermo.Probes.Select(p => p.HighLimit));
                    Assert.Equal(new double?[] { 50, 150 }, ArryModel.GetDevice(thermo.Ip).Tantoulist.Select(t => t.AlarmValue));

                    // limits the device is skipped for are not reported as a success
                    Ui.Find<TextBox>(setting, "maskedTextBox1").Text = "2000";
                    Ui.Find<TextBox>(setting, "txtdelayAll").Text = "0";
                    Ui.Click(setting, "button1_Click");
                    Assert.Equal("Failure!", app.Dialogs.Messages.Last());
                    Assert.Equal(50, thermo.Probes[0].HighLimit);
                }
                finally { setting.Close(); }
            }
        }

        // ---------------------------------------------------------------- rules

        /// <summary>sendmsg's text for one probe of a fresh MainForm, with the settings and limits given.</summary>
        static string Sendmsg(string deviceType, string probeType, double tem, double? hum, Action<TantouModel> setup)
        {
            App.Reset();
            var probe = new TantouModel { TantouId = "1", TantouType = probeType, Tantouname = "P1", Tem = tem, Hum = hum, Maxtem = tem, Mintem = tem, Avgtem = tem };
            setup(probe);
            var device = new DeviceModel("10.0.0.9", 5200, "10.0.0.9") { Type = deviceType, Tantoulist = new List<TantouModel> { probe } };
            using (MainForm main = new MainForm())
            {
                string text = main.sendmsg(device);
                string header = "Read the data sent alarm\nDevice Name:\nDevice IP:10.0.0.9\n";
                Assert.StartsWith(header, text);
                return text.Substring(header.Length);
            }
        }

        [Theory]
        // EmailAll: the global limits, for every probe type but E
        [InlineData("global high", "A", "DS18B20", 35.0, null, "ID:1\tAlias:\tName:P1\tTemp:35.00C\tMaxTemp:35.00C\tMinTemp:35.00C\t35.00C\t\n")]
        [InlineData("global high", "A", "DS18B20", 25.0, null, "")]
        [InlineData("global low", "A", "FM75", 5.0, null, "Temp:5.00C")]
        [InlineData("global humidity", "A", "SH10", 25.0, 70.0, "Temp:25.00C\tMaxTemp:25.00C\tMinTemp:25.00C\t25.00C\tHum:70.00\t")]
        [InlineData("global humidity", "A", "SH10", 25.0, 10.0, "Hum:10.00")]
        [InlineData("global humidity", "A", "SH10", 25.0, 40.0, "")]
        [InlineData("global humidity low only", "A", "SH10", 25.0, 10.0, "Hum:10.00")]
        [InlineData("global high in F", "A", "DS18B20", 35.0, null, "Temp:95.00F")]
        // EmailDelimit: each probe's own limits
        [InlineData("probe", "A", "DS18B20", 35.0, null, "Temp:35.00C")]
        [InlineData("probe", "A", "DS18B20", 5.0, null, "Temp:5.00C")]
        [InlineData("probe", "A", "DS18B20", 20.0, null, "")]
        [InlineData("probe humidity", "A", "SH10", 20.0, 70.0, "Hum:70.00")]
        [InlineData("probe humidity", "A", "SH10", 20.0, 10.0, "Hum:10.00")]
        // a thermocouple (E) device alarms on its probes' device limits without either switch
        [InlineData("none", "E", "Max6675", 350.0, null, "Temp:350.00C")]
        [InlineData("none", "E", "Max6675", 250.0, null, "")]
        public void SendmsgAddsAlarmLinePerProbeTypeAndLimitKind(string kind, string deviceType, string probeType, double tem, double? hum, string expected)
        {
            string text = Sendmsg(deviceType, probeType, tem, hum, p =>
            {
                switch (kind)
                {
                    case "global high in F": Settings.Default.Units = false; goto case "global high";
                    case "global high": Settings.Default.EmailAll = true; Settings.Default.TemAlerting = "30"; break;
                    case "global low": Settings.Default.EmailAll = true; Settings.Default.Emaildelaying = "10"; break;
                    case "global humidity": Settings.Default.EmailAll = true; Settings.Default.HumiUpper = "60"; Settings.Default.HumiLower = "20"; break;
                    case "global humidity low only": Settings.Default.EmailAll = true; Settings.Default.HumiUpper = ""; Settings.Default.HumiLower = "20"; break;
                    case "probe": Settings.Default.EmailDelimit = true; p.AlarmValue = 30; p.DelayValue = 10; break;
                    case "probe humidity": Settings.Default.EmailDelimit = true; p.HumiUpperlimit = 60; p.HumiLowerlimit = 20; break;
                    case "none": p.AlarmValue = 300; p.DelayValue = -10; break;
                }
            });
            if (expected == "") Assert.Equal("", text);
            else Assert.Contains(expected, text);
        }

        [Theory]
        // in range alarms against a global limit below everything; out of range ("Overflow") and the
        // probe type's error value never alarm on temperature
        [InlineData("A", "DS18B20", 119.4, "Temp:119.40C")]
        [InlineData("A", "DS18B20", -49.4, "Temp:-49.40C")]
        [InlineData("A", "DS18B20", 119.5, "")]
        [InlineData("A", "DS18B20", -2048.0, "")]
        [InlineData("A", "FM75", -39.4, "Temp:-39.40C")]
        [InlineData("A", "FM75", -39.5, "")]
        [InlineData("A", "FM75", 128.0, "")]
        [InlineData("A", "SH10", 122.4, "Temp:122.40C\tMaxTemp:122.40C\tMinTemp:122.40C\t122.40C\tHum:50.00")]
        [InlineData("A", "SH10", 122.5, "")]
        [InlineData("G", "Max6675", -199.4, "Temp:-199.40C")]
        [InlineData("G", "Max6675", 1799.5, "")]
        [InlineData("G", "Max6675", 2000.0, "")]
        [InlineData("H", "_V", 999.0, "Temp:999.00C")]
        [InlineData("H", "_V", 1000.0, "")]
        [InlineData("E", "Max6675", 1023.4, "Temp:1023.40C")]
        [InlineData("E", "Max6675", 1023.75, "")]
        public void SendmsgAlarmsOnlyWithinProbeTypeRange(string deviceType, string probeType, double tem, string expected)
        {
            string text = Sendmsg(deviceType, probeType, tem, probeType == "SH10" ? 50.0 : (double?)null, p =>
            {
                Settings.Default.EmailAll = true;
                Settings.Default.TemAlerting = "-3000";
                p.AlarmValue = -3000;
            });
            if (expected == "") Assert.Equal("", text);
            else Assert.Contains(expected, text);
        }

        [Theory]
        // the humidity alarm of an SH10 still goes out and shows the temperature as error or Overflow
        [InlineData(287.68, "Temp:error\tMaxTemp:error\tMinTemp:error\terror\tHum:70.00")]
        [InlineData(130.0, "Temp:Overflow\tMaxTemp:Overflow\tMinTemp:Overflow\tOverflow\tHum:70.00")]
        public void SendmsgShowsErrorOrOverflowTemperatureWithHumidityAlarm(double tem, string expected)
        {
            string text = Sendmsg("A", "SH10", tem, 70.0, p =>
            {
                Settings.Default.EmailAll = true;
                Settings.Default.HumiUpper = "60";
                Settings.Default.HumiLower = "20";
            });
            Assert.Contains(expected, text);
        }

        [Theory]
        [InlineData(false, false, "", "", false, false)]
        [InlineData(true, false, "", "", false, true)]
        [InlineData(true, false, "30", "", true, false)]
        [InlineData(true, false, "", "10", true, false)]
        [InlineData(false, true, "", "", true, false)]
        public void ChecksetRefusesAllProbeAlarmsWithoutLimitsAndWarnsOnce(bool all, bool delimit, string high, string low, bool expected, bool warns)
        {
            App.Reset();
            Settings.Default.EmailAll = all;
            Settings.Default.EmailDelimit = delimit;
            Settings.Default.TemAlerting = high;
            Settings.Default.Emaildelaying = low;
            using (var dialogs = new Dialogs())
            using (MainForm main = new MainForm())
            {
                Assert.Equal(expected, main.checkset());
                Assert.Equal(expected, main.checkset());
                Assert.Equal(warns ? 1 : 0, dialogs.Messages.Count(m => m == "All probe alarm value is not set!"));
            }
        }

        /// <summary>Writes rows 1..n for device 10.0.0.9 through CSVDemo.WriteTxt into a fresh data folder.</summary>
        static string WriteRows(int rows, Action<string> setup)
        {
            App.Reset();
            string dir = Path.Combine(App.DataRoot, "files");
            Directory.CreateDirectory(Path.Combine(dir, "encryption", "row"));
            Settings.Default.FilePath = dir;
            MainForm.DeviceFilePath = Path.Combine(dir, "DeviceFileNum.dat");
            File.WriteAllText(MainForm.DeviceFilePath, "10.0.0.9:0;\r\n");
            setup(dir);
            var device = new DeviceModel("10.0.0.9", 5200, "10.0.0.9");
            using (MainForm main = new MainForm())
            using (var grid = new DataGridView())
            {
                grid.Columns.Add("c0", "NO");
                grid.Columns.Add("c1", "time");
                grid.Columns.Add("c2", "B0-Temp");
                for (int i = 1; i <= rows; i++)
                    CSVDemo.WriteTxt(device, new object[] { i, "t", 20 + i }, null, grid, main, null);
            }
            return dir;
        }

        [Theory]
        // rows per file: a file takes MaxFileNum + 1 rows, then the next number starts
        [InlineData(2, 4, 0, new[] { 3, 1 })]
        [InlineData(0, 5, 0, new[] { 5 })]
        // a next file left with fewer rows than the limit is filled up first
        [InlineData(2, 4, 1, new[] { 3, 2 })]
        // a next file that is full already is passed over
        [InlineData(2, 4, 3, new[] { 3, 3, 1 })]
        public void DataFileRollsOverPastMaxFileNum(int max, int rows, int rowsInNext, int[] expected)
        {
            string dir = WriteRows(rows, d =>
            {
                Settings.Default.MaxFileNum = max;
                if (rowsInNext > 0)
                    File.WriteAllText(Path.Combine(d, "10.0.0.9-1.csv"), "\r\n\r\n2020-01-01\r\nNO,time,B0-Temp,\r\n"
                        + string.Concat(Enumerable.Range(1, rowsInNext).Select(i => i + ",t,20,\r\n")));
            });
            for (int i = 0; i < expected.Length; i++)
            {
                string file = Path.Combine(dir, "10.0.0.9" + (i == 0 ? "" : "-" + i) + ".csv");
                Assert.Equal(expected[i], File.ReadAllLines(file).Count(l => l.Contains(",") && !l.StartsWith("NO,")));
            }
            Assert.False(File.Exists(Path.Combine(dir, "10.0.0.9-" + expected.Length + ".csv")));
            Assert.Equal("10.0.0.9:" + (expected.Length - 1) + ";", File.ReadAllText(MainForm.DeviceFilePath).Trim());
        }

        [Theory]
        [InlineData("count")]
        [InlineData("date")]
        public void EncryptedCopyGoesToRowOrDayFolder(string mode)
        {
            string dir = WriteRows(2, d => Settings.Default.ModelFile = mode);
            string folder = mode == "date" ? Path.Combine(dir, "encryption", "date", DateTime.Now.ToShortDateString()) : Path.Combine(dir, "encryption", "row");
            Assert.Equal(DESncrypt.Encrypt3DES("[NO,time,B0-Temp,]") + Environment.NewLine
                + DESncrypt.Encrypt3DES("1,t,21,") + "XkJY&Svgk@" + DESncrypt.Encrypt3DES("2,t,22,") + "XkJY&Svgk@",
                File.ReadAllText(Path.Combine(folder, "10.0.0.9.txt")));
        }
    }
}
