using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using Xunit;
using static _1W340.Tests.DeviceForms;

namespace _1W340.Tests
{
    /// <summary>Starting the program on stand-in devices and working its device forms.</summary>
    static class DeviceForms
    {
        private static int uiSeen;

        private static App Start(bool load, Action setup, DeviceSimulator[] devices)
        {
            uiSeen = App.UiExceptions.Count;
            return App.Start(load, setup, devices);
        }

        /// <summary>
        /// No exception reached the UI thread since the start, except the one Mono's TextBox may throw laying out
        /// MainForm's message box when the load thread's first message (through Invoke) comes while the window is mapped.
        /// </summary>
        public static void AssertNoUiErrors()
        {
            lock (App.UiExceptions)
                Assert.Empty(App.UiExceptions.Skip(uiSeen).Where(e => !e.StackTrace.Contains("System.Windows.Forms.Line.RecalculateLine")));
        }

        public static DeviceSimulator Dev(int last, string body)
        {
            return DeviceSimulator.Parse("ip=" + App.Ip(last) + "\n" + body);
        }

        /// <summary>Starts the program on its saved devices (after changing settings in setup) and waits for polling.</summary>
        public static App Loaded(Action setup, params DeviceSimulator[] devices)
        {
            App app = Start(true, () => { App.SaveAddresses(devices); if (setup != null) setup(); }, devices);
            Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
            return app;
        }

        /// <summary>
        /// Starts the program with "Search devices" over the devices' addresses and waits for polling (only the
        /// search reads the 1W340F/G/H extras: buzzer, limit relay, channels, IR plans).
        /// </summary>
        public static App Searched(params DeviceSimulator[] devices)
        {
            App app = Start(false, null, devices);
            SelectDevice search = (SelectDevice)Ui.Field(app.Main, "selectDevice");
            int[] lasts = devices.Select(d => int.Parse(d.Ip.Split('.')[3])).ToArray();
            Ui.Find<TextBox>(search, "txtbeginSearchIP").Text = App.Ip(lasts.Min());
            Ui.Find<TextBox>(search, "txtendSearchIP").Text = App.Ip(lasts.Max());
            Ui.Click(search, "button1_Click");
            Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
            return app;
        }

        /// <summary>Waits for the poll that is running (if any) to end.</summary>
        public static void PollEnded(App app)
        {
            Assert.True(Ui.PumpUntil(() => { Thread t = (Thread)Ui.Field(app.Main, "thread"); return t == null || !t.IsAlive; }, 20000));
        }

        /// <summary>The message boxes shown since the last call.</summary>
        public static string Said(App app)
        {
            lock (app.Dialogs.Messages)
            {
                string all = string.Join("|", app.Dialogs.Messages);
                app.Dialogs.Messages.Clear();
                return all;
            }
        }

        public static void Type(Control form, string box, string text)
        {
            Ui.Find<Control>(form, box).Text = text;
        }

        public static void Pick(Control form, string combo, int index)
        {
            Ui.Find<ComboBox>(form, combo).SelectedIndex = index;
        }
    }

    /// <summary>Device setup, calibration and relay through the TestSensor form.</summary>
    public class CalibrationTests
    {
        /// <summary>Type D (relay and LCD) with one probe of each calibratable kind; the FM75 is F1-2 (bus 2, port 1).</summary>
        private static DeviceSimulator TypeD()
        {
            return Dev(41, "firmware=1W340D_V1.0\nrelay=0\nlcd=1,2,1\nrelaycontrol=0,0,2.0,30.0\n"
                + "probe=DS18B20 ch=0 temp=24.0\nprobe=FM75 bus=2 ch=1 temp=22.5\nprobe=SH10 ch=2 temp=25.4 hum=41.5");
        }

        private static DeviceSimulator Buzzer1W340F()
        {
            return Dev(42, "firmware=1W340F_V1.2\nprobe=DS18B20 ch=0 temp=24.0\nprobe=DS18B20 ch=1 temp=26.0");
        }

        /// <summary>
        /// Starts the program on the device (search = true for the editions whose extras only the search reads),
        /// opens TestSensor from a menu, picks the device and runs the job; then closes the form as a user does.
        /// </summary>
        private static void WithTestSensor(DeviceSimulator device, bool search, Action<App, TestSensor> job,
            string menu = "测试ToolStripMenuItem_Click", Action setup = null)
        {
            using (App app = search ? Searched(device) : Loaded(setup, device))
            {
                Ui.Click(app.Main, menu);
                TestSensor form = app.Main.MdiChildren.OfType<TestSensor>().Single();
                Assert.False(app.Polling);
                PollEnded(app);
                ComboBox ips = Ui.Find<ComboBox>(form, "TestIP");
                ips.SelectedItem = ips.Items.Cast<ComboBoxItem>().Single(i => (string)i.Value == device.Ip);
                try
                {
                    job(app, form);
                }
                finally
                {
                    if (!form.IsDisposed) form.Close();
                    app.Main.RealTempTimer.Enabled = false;
                    PollEnded(app);
                }
                AssertNoUiErrors();
            }
        }

        [Fact]
        public void Ds18b20CalibrationIsSent()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                Pick(form, "TestTempID", 0);
                string before = d.LastCommand;
                Type(form, "TestTtbJZ", "8");
                Ui.Click(form, "TestTbtnSave_Click");
                Type(form, "TestTtbJZ", "1.5");
                Ui.Click(form, "TestTbtnSave_Click");
                Assert.Equal("Error", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "TestTtbJZ", "-7");
                Ui.Click(form, "TestTbtnSave_Click");
                Assert.Equal("Succeed", Said(app));
                Assert.Equal(-7, d.FindProbe(SimProbe.DS18B20, 0).Calibration);
                Assert.Equal(-7, IpDAL.GetDeviceModelByIp(d.Ip).Tantoulist.First(t => t.TantouType == "DS18B20").Temxiaoyan);
            }, "设备设置ToolStripMenuItem_Click");
        }

        [Fact]
        public void RelaySwitchesOnAndOff()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                Ui.Find<RadioButton>(form, "rbtinput0").Checked = true;
                Ui.Click(form, "rbtinput0_Click");
                Assert.Equal(1, d.RelayState);
                Assert.Equal("Succeed", Said(app));

                Ui.Find<RadioButton>(form, "rbtinput1").Checked = true;
                Ui.Click(form, "rbtinput1_Click");
                Assert.Equal(0, d.RelayState);
                Assert.Equal("Succeed", Said(app));
            });
        }

        [Fact]
        public void RelayControlBySh10ThresholdIsSetThenCleared()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                // The list holds the probes' ids in probe order (the SH10 on port 2 is "2"); the device's setting is shown.
                ComboBox probes = Ui.Find<ComboBox>(form, "cbokongzhi");
                Assert.Equal(0, probes.SelectedIndex);
                Assert.Equal("30", Ui.Find<Control>(form, "mtbbaoj").Text);
                int sh10 = probes.Items.IndexOf("2");
                probes.SelectedIndex = sh10;
                string before = d.LastCommand;
                Type(form, "mtbbaoj", "30,5°");
                Ui.Click(form, "btnkongzhi_Click");
                Assert.Equal("", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "mtbbaoj", "30.5");
                Type(form, "mtbchizhi", "28.25");
                Ui.Click(form, "btnkongzhi_Click");
                Assert.Equal("Succeed!", Said(app));
                Assert.Equal(0x80 | 3 << 4 | sh10, d.RelayControl);
                Assert.Equal(30.5, d.RelayAlarm, 6);
                Assert.Equal(28.25, d.RelayHysteresis, 6);
                Assert.Equal("H2", Ui.Find<Label>(form, "label14").Text);

                // Clearing the relay control.
                Ui.Click(form, "button1_Click");
                Assert.Equal("Succeed!", Said(app));
                Assert.Equal(0, d.RelayControl);
                Assert.Null(IpDAL.GetDeviceModelByIp(d.Ip).Kongzhitantou);
            });
        }

        [Fact]
        public void Fm75CalibrationIsSent()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                Pick(form, "cboFMidlist", 0);
                Assert.Equal("F1-2", Ui.Find<Label>(form, "lblFMname").Text);
                string before = d.LastCommand;
                Type(form, "txtFMxiaozhun", "26");
                Ui.Click(form, "btnFMset_Click");
                Assert.Equal("Data is too large or too small data, please re-set!", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "txtFMxiaozhun", "-0.5");
                Ui.Click(form, "btnFMset_Click");
                Assert.Equal("Success", Said(app));
                Assert.Equal(-0.5, d.FindProbe(SimProbe.FM75, 0).Calibration);
            });
        }

        [Fact]
        public void Sh10TemperatureAndHumidityCalibrationIsSent()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                Pick(form, "cboSHProbeList", 0);
                Type(form, "txttempcalib", "-7");
                Type(form, "txthumcalib", "7");
                Ui.Click(form, "button2_Click");
                Assert.Equal("Succeed!", Said(app));
                SimProbe sh = d.FindProbe(SimProbe.SH10, 0);
                Assert.Equal(-7, sh.Calibration);
                Assert.Equal(7, sh.HumidityCalibration);
            });
        }

        [Fact]
        public void LcdDisplayBacklightAndUnitsAreSet()
        {
            DeviceSimulator d = TypeD();
            WithTestSensor(d, false, (app, form) =>
            {
                // The device's settings are shown: display on, backlight 2 (all on), Celsius.
                Assert.True(Ui.Find<RadioButton>(form, "rdoallon").Checked);
                Ui.Find<RadioButton>(form, "rdoshow1").Checked = true;
                Ui.Find<RadioButton>(form, "rdooneon").Checked = true;
                Ui.Find<RadioButton>(form, "rdof").Checked = true;
                Ui.Click(form, "button3_Click");
                Assert.Equal("Successfully set!", Said(app));
                Assert.Equal(new[] { 0, 1, 0 }, new[] { d.LcdShow, d.LcdBacklight, d.LcdUnits });
            });
        }

        [Fact]
        public void ThermocoupleCalibrationIsSent()
        {
            DeviceSimulator d = App.Device("3-thermocouple-e", 43);
            WithTestSensor(d, false, (app, form) =>
            {
                Pick(form, "cboMax6675ID", 1);
                string before = d.LastCommand;
                Type(form, "txtMax6675Calibration", "30");
                Ui.Click(form, "button4_Click");
                Assert.Equal("Data is too large or too small data, please re-set!", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "txtMax6675Calibration", "-2.5");
                Ui.Click(form, "button4_Click");
                Assert.Equal("Success", Said(app));
                Assert.Equal(-2.5, d.FindProbe(SimProbe.Max6675, 1).Calibration);
            });
        }

        [Fact]
        public void VoltageChannelCalibrationIsSent()
        {
            DeviceSimulator d = App.Device("4-voltage-f", 44);
            WithTestSensor(d, false, (app, form) =>
            {
                Assert.Equal("0.05", Ui.Find<Control>(form, "txtcalib2").Text);
                string before = d.LastCommand;
                Type(form, "txtcalib3", "1.5");
                Ui.Click(form, "btnVoltageCailbSet_Click");
                Assert.Equal("Voltage calibration values \u200B\u200Brange between -1 to 1", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "txtcalib3", "-0.25");
                Ui.Click(form, "btnVoltageCailbSet_Click");
                Assert.Equal("Set successfully!", Said(app));
                Assert.Equal(-0.25, d.FindProbe(SimProbe.TM7705, 2).Calibration);
                Assert.Equal(0.05, d.FindProbe(SimProbe.TM7705, 1).Calibration);
            });
        }

        [Fact]
        public void VoltageAlarmLimitsAreSent()
        {
            DeviceSimulator d = App.Device("4-voltage-f", 44);
            WithTestSensor(d, false, (app, form) =>
            {
                string before = d.LastCommand;
                Type(form, "txtHVoltage2", "5.5");
                Ui.Click(form, "btnVoltageAlarmSet_Click");
                Assert.Equal("The voltage alarm values \u200B\u200Brange from -5 to 5", Said(app));
                Assert.Equal(before, d.LastCommand);

                Type(form, "txtHVoltage2", "4.25");
                Type(form, "txtLVoltage2", "-3.5");
                Ui.Click(form, "btnVoltageAlarmSet_Click");
                Assert.Equal("Set successfully!", Said(app));
                SimProbe ch = d.FindProbe(SimProbe.TM7705, 1);
                Assert.Equal(4.25, ch.HighLimit);
                Assert.Equal(-3.5, ch.LowerLimit);
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LinearFormulaIsSavedAndShownForVoltageChannel(bool oneWindow)
        {
            DeviceSimulator d = App.Device("4-voltage-f", 44);
            d.FindProbe(SimProbe.TM7705, 0).Drift = 0;
            WithTestSensor(d, false, (app, form) =>
            {
                Ui.Click(form, "button5_Click");
                Assert.Equal("Please input parameters, the parameters can not be empty!", Said(app));
                Assert.Equal("", Properties.Settings.Default.Coefficient1);

                Type(form, "txtxishu", "2");
                Pick(form, "cbofuhao", 0);
                Type(form, "txtvalue", "1.5");
                Ui.Click(form, "button5_Click");
                Assert.Equal("Set successfully!", Said(app));
                Assert.Equal(new[] { "2", "+", "1.5" }, new[] { Properties.Settings.Default.Coefficient1, Properties.Settings.Default.Operator1, Properties.Settings.Default.Parameter1 });

                // Closing the form resumes polling, and the display (the grid, or the device's own window) shows 2 · 1.25 V + 1.5.
                DeviceModel device = IpDAL.GetDeviceModelByIp(d.Ip);
                form.Close();
                Assert.True(Ui.PumpUntil(() => device.ChannelValue[0] != null, 20000));
                Assert.Equal(4.0, device.ChannelValue[0].Value, 3);
                if (oneWindow) Assert.Equal("4", Convert.ToString(ArryModel.gvVoltages[device.MAC + "_1"].Cells["clValue"].Value));
            }, setup: () => Properties.Settings.Default.IsOneForm = oneWindow);
        }

        [Fact]
        public void BuzzerAndElectromagnetThresholdsAreSentAndTested()
        {
            DeviceSimulator d = Buzzer1W340F();
            WithTestSensor(d, true, (app, form) =>
            {
                Pick(form, "cbox9", 1);
                Type(form, "txtMaxTemp9", "30.5");
                Type(form, "txtLmaxTemp9", "31");
                Type(form, "txtMinTemp9", "-5.5");
                Type(form, "txtLminTemp9", "-4");
                Ui.Click(form, "btnSave9_Click");
                Assert.Equal("The high hysteretic temperature  not greater than  high temperature", Said(app));
                Assert.Equal(0, d.BuzzerCeiling);

                Type(form, "txtLmaxTemp9", "28");
                Ui.Find<NumericUpDown>(form, "numerMoo").Value = 3;
                Ui.Click(form, "btnSave9_Click");
                Assert.Equal("Succeed", Said(app));
                Assert.Equal(new[] { 1, 3, 305, 280, -55, -40, 880, 440 }, new[] { d.BuzzerProbe, d.BuzzerNumMoo, d.BuzzerCeiling,
                    d.BuzzerCeilingHysteresis, d.BuzzerLower, d.BuzzerLowerHysteresis, d.BuzzerSoundMax, d.BuzzerSoundMin });

                // Sounding the buzzer with the test values.
                Ui.Find<RadioButton>(form, "testradbtnOn").Checked = true;
                Ui.Click(form, "testbtnSend9_Click");
                Assert.Equal("", Said(app));
                Assert.Equal(1, d.BuzzerTestStatus);
            });
        }

        [Fact]
        public void RelayThresholdsWithHysteresisAreSent()
        {
            DeviceSimulator d = Buzzer1W340F();
            WithTestSensor(d, true, (app, form) =>
            {
                Pick(form, "cbokongzhi", 1);
                // an empty box, or a value finer than tenths, sends nothing
                Type(form, "txtMaxTemp1", "");
                Ui.Click(form, "btnSet1_Click");
                Assert.Equal("Failure!", Said(app));
                Type(form, "txtMaxTemp1", "35.55");
                Type(form, "txtLmaxTemp1", "33");
                Type(form, "txtMinTemp1", "-2.5");
                Type(form, "txtLminTemp1", "0.5");
                Ui.Click(form, "btnSet1_Click");
                Assert.EndsWith("Failure!", Said(app));
                Assert.Equal(0, d.RelayCeiling);

                Type(form, "txtMaxTemp1", "35.5");
                Type(form, "txtLminTemp1", "36");
                Ui.Click(form, "btnSet1_Click");
                Assert.Equal("The low hysteretic temperature not greater than high hysteretic temperature", Said(app));
                Assert.Equal(0, d.RelayCeiling);

                Type(form, "txtLminTemp1", "0.5");
                Ui.Click(form, "btnSet1_Click");
                Assert.Equal("Success", Said(app));
                Assert.Equal(new[] { 35.5, 33, -2.5, 0.5, 1 }, new[] { d.RelayCeiling, d.RelayCeilingHysteresis, d.RelayLower, d.RelayLowerHysteresis, d.RelayChannel });
            });
        }

        [Fact]
        public void CurrentAndVoltageChannelCalibrationIsSent()
        {
            DeviceSimulator d = Dev(45, "firmware=1W340H_V1.0\nprobe=Current ch=0 amp=1.5\nprobe=Voltage ch=1 volt=220");
            WithTestSensor(d, true, (app, form) =>
            {
                ComboBox channels = Ui.Find<ComboBox>(form, "cbHlAdd");
                Assert.Equal(new[] { "A_0", "V_1" }, channels.Items.Cast<ComboBoxItem>().Select(i => i.Text));
                // Set with no channel chosen does nothing
                Ui.Click(form, "HbtnSet8_Click");
                Assert.Equal("", Said(app));
                // choosing the device again lists its channels once
                Ui.Call(form, "TestIP_SelectedIndexChanged_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "A_0", "V_1" }, channels.Items.Cast<ComboBoxItem>().Select(i => i.Text));
                channels.SelectedIndex = 1;
                Type(form, "txtH8", "-1.5");
                Ui.Click(form, "HbtnSet8_Click");
                Assert.Equal("Success", Said(app));
                Assert.Equal(-1.5, d.FindProbe(SimProbe.Current, 1).Calibration);
                Assert.Equal(0, d.FindProbe(SimProbe.Current, 0).Calibration);
            });
        }

        // Rules the jobs rest on.

        [Theory]
        [InlineData(-8, 0x80)]
        [InlineData(-7, 0x90)]
        [InlineData(-1, 0xF0)]
        [InlineData(0, 0x00)]
        [InlineData(1, 0x10)]
        [InlineData(7, 0x70)]
        public void Ds18b20CalibrationIsATwosComplementHighNibble(int value, int code)
        {
            using (TestSensor form = new TestSensor())
            {
                Assert.Equal(code, form.GetCalibraition(value));
                // The load path reads the nibble back to the same value.
                Assert.Equal(value, IpDAL.GetCalibraition(code / 16));
            }
        }

        [Theory]
        [InlineData("8", "0")]
        [InlineData("-8", "0")]
        [InlineData("0", "8")]
        [InlineData("0", "-8")]
        [InlineData("1.5", "0")]
        [InlineData("", "0")]
        public void Sh10CalibrationOutsideMinus7To7IsRefused(string temp, string hum)
        {
            using (Dialogs dialogs = new Dialogs())
            using (TestSensor form = new TestSensor())
            {
                Type(form, "txttempcalib", temp);
                Type(form, "txthumcalib", hum);
                // No device is chosen: a value that passed the checks would fail on the missing selection.
                Ui.Click(form, "button2_Click");
                Assert.Equal(new[] { "Please enter an integer between -8 to 8!" }, dialogs.Messages);
            }
        }

        [Theory]
        [InlineData(20, "1.5", "2", "+", 32)]
        [InlineData(20, "1.5", "2", "-", 28)]
        [InlineData(-4, "0.5", "2", "+", 0)]
        [InlineData(20, "1.5", "2", "", 30)]
        public void LinearFormulaScalesThenAddsOrSubtracts(double value, string k, string b, string op, double expected)
        {
            // MathCalculate uses no state of the form, so the form is not built.
            MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(main);
            Assert.Equal(expected, main.MathCalculate(value, k, b, op), 9);
        }
    }
}
