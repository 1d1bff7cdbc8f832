using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using Xunit;
using static _1W340.Tests.DeviceForms;

namespace _1W340.Tests
{
    /// <summary>The air conditioner behind a 1W340G_V device's infrared emitter.</summary>
    public class IrTests
    {
        /// <summary>A 1W340G_V device set to code set 011 (Midea), with an FM75 (id 2) and an SH10 (id 1).</summary>
        private static DeviceSimulator Ir()
        {
            return Dev(46, "firmware=1W340G_V1.0\nacmodel=11\nprobe=FM75 bus=1 ch=2 temp=23.5\nprobe=SH10 ch=1 temp=25.4 hum=41.5");
        }

        /// <summary>
        /// Starts the program with a search (which reads the device's code set and alarm plans), stops reading
        /// with MainForm's Stop button so no poll shares the socket, opens the form from its menu and runs the job.
        /// </summary>
        private static void WithForm<T>(DeviceSimulator device, string menu, Action<App, T> job) where T : Form
        {
            using (App app = Searched(device))
            {
                Ui.Click(app.Main, "btnStop_Click");
                PollEnded(app);
                Ui.Click(app.Main, menu);
                T form = app.Main.MdiChildren.OfType<T>().Single();
                Pick(form, "ddrSeacIp", 0);
                try
                {
                    job(app, form);
                }
                finally
                {
                    if (!form.IsDisposed) form.Close();
                }
                AssertNoUiErrors();
            }
        }

        private static void Press(Form form, string button)
        {
            Ui.Click(form, "btnbtnAll_Click", Ui.Find<Button>(form, button));
        }

        [Fact]
        public void AirConditionerButtonsReachTheIrEmitter()
        {
            DeviceSimulator d = Ir();
            WithForm<frmModulator>(d, "TSMalarmAir_Click", (app, form) =>
            {
                ComboBox brands = Ui.Find<ComboBox>(form, "cbbBrand");
                Assert.Equal(new[] { "Gree", "Midea", "Haier", "Daikin" }, brands.Items.Cast<ComboBoxItem>().Select(i => i.Text));
                // The device's code set, read at the search, picks its brand and model.
                Assert.Equal("Midea", brands.Text);
                Assert.Equal("011", Ui.Find<ComboBox>(form, "cbbmodel").Text);

                Press(form, "btnOpen");
                Press(form, "btnCold");
                Press(form, "btnSpeed2");
                Press(form, "btnTomanual");
                Type(form, "txtCvalue", "26");
                Press(form, "btnTemAdjust");
                Assert.True(d.AcPower);
                Assert.Equal(new[] { 1, 2, 1, 26 }, new[] { d.AcMode, d.AcWind, d.AcSwing, d.AcTemperature });

                brands.SelectedIndex = 3;
                Pick(form, "cbbmodel", 0);
                Press(form, "btnYes");
                Assert.Equal(30, d.AcModel);
                Assert.Equal("030", IpDAL.GetDeviceModelByIp(d.Ip).ConditioningType);

                string log = Ui.Find<TextBox>(form, "txtMom").Text;
                Assert.Equal(6, Regex.Matches(log, "---> successful").Count);
                Assert.DoesNotContain("failure", log);
            });
        }

        [Fact]
        public void LearnedCodeIsNamedSavedAndLaunched()
        {
            // The program's path, <exe dir>\RecordCode\RecordCode.txt, is built by appending to the base directory.
            string folder = AppDomain.CurrentDomain.BaseDirectory + "RecordCode";
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            DeviceSimulator d = Ir();
            WithForm<frmModulator>(d, "TSMalarmAir_Click", (app, form) =>
            {
                Pick(form, "cbbCode", 5);
                Type(form, "txtCodeName", "Night");
                Ui.Click(form, "btnLearning_Click");
                // a pasted name can hold a comma
                Type(form, "txtCodeName", "Night, cool");
                Ui.Click(form, "btnLearning_Click");
                Assert.Contains(5, d.LearnedCodes);
                Assert.Equal(new[] { "5,Night, cool" }, File.ReadAllLines(Path.Combine(folder, "RecordCode.txt")));

                // Opened again, the form lists the saved code; choosing it and pressing Launch sends it.
                form.Close();
                Ui.Click(app.Main, "TSMalarmAir_Click");
                frmModulator again = app.Main.MdiChildren.OfType<frmModulator>().Single(f => !f.IsDisposed);
                try
                {
                    Pick(again, "ddrSeacIp", 0);
                    ListView codes = Ui.Find<ListView>(again, "LVCodeItem");
                    Assert.Equal("Night, cool", codes.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                    codes.Items[0].Selected = true;
                    Ui.Click(again, "LVCodeItem_Click");
                    Assert.Equal("5", Ui.Find<ComboBox>(again, "cbbCode").Text);
                    Press(again, "btnLaunch");
                    Assert.Equal(5, d.LastLaunchedCode);
                }
                finally
                {
                    again.Close();
                }
            });
        }

        [Fact]
        public void AlarmActionsForProbeAreSavedAndModelConfirmed()
        {
            DeviceSimulator d = Ir();
            d.IrCommandCount = 2;
            d.IrCommandTime = 1;
            WithForm<frmInfraredAlarm>(d, "TSMalarm_Click", (app, form) =>
            {
                ComboBox probes = Ui.Find<ComboBox>(form, "cbTantou");
                probes.SelectedItem = probes.Items.Cast<ComboBoxItem>().Single(i => ((TantouModel)i.Value).TantouType == "SH10");
                Type(form, "txtMax", "30.5");
                Type(form, "txtLatemax", "31");
                Ui.Click(form, "btnSave_Click");
                Assert.Equal("ceiling hysteretic temperature greater than ceiling temperature!", Said(app));
                Assert.Empty(d.IrPlans);

                Type(form, "txtLatemax", "28");
                Type(form, "txtMin", "10");
                Type(form, "txtLatemin", "12.5");
                Ui.Find<CheckBox>(form, "gb1cb1").Checked = true;
                Ui.Find<RadioButton>(form, "gb1rbOpen").Checked = true;
                Ui.Find<CheckBox>(form, "gb1cb2").Checked = true;
                Pick(form, "gb1cbFunction", 0);
                Ui.Find<CheckBox>(form, "gb3cb5").Checked = true;
                Type(form, "gb3txtTemp", "26");
                Ui.Find<NumericUpDown>(form, "nudSendNumber").Value = 3;
                Ui.Find<NumericUpDown>(form, "nudSendTime").Value = 5;
                Ui.Click(form, "btnSave_Click");
                Assert.Equal("Save successful!", Said(app));
                // SH10 id 1, temperature; ceiling 30.5 / 28; at the ceiling: power on, cool; offline 10 / 12.5; at the limit: 26 °C.
                Assert.Equal("BB 81 21 37 01 03 01 31 01 18 04 FF 08 08 FB 05 01 08 08 04", Hex(d.IrPlans[1], 0, 20));
                Assert.Equal("00 64 00 7D 06 1A 08 08 1C", Hex(d.IrPlans[1], 40, 9));
                Assert.Equal(new[] { 3, 5 }, new[] { d.IrCommandCount, d.IrCommandTime });

                // Confirming the model chosen on this form.
                Pick(form, "cbbBrand", 2);
                Pick(form, "cbbmodel", 0);
                Ui.Click(form, "btnYes_Click");
                Assert.Equal("Confirm successful!", Said(app));
                Assert.Equal(20, d.AcModel);
            });
        }

        private static string Hex(byte[] bytes, int at, int count)
        {
            return BitConverter.ToString(bytes, at, count).Replace('-', ' ');
        }

        // The rule the alarm actions rest on: the 59-byte plan frame, three 5-byte action slots per group at fixed places.

        [Theory]
        // Group 1 (ceiling) at 10: power on, check byte 04^FF^08^08.
        [InlineData(0, 1, 10, "04 FF 08 08 FB")]
        // Humidity plan; group 2 (normal) at 25: the second mode in the list is sent as 3.
        [InlineData(1, 2, 25, "05 03 08 08 06")]
        // Group 3 (limit) at 44, full: fan 2, 26 °C, learned code 7 (00 00 fill).
        [InlineData(0, 3, 44, "07 02 08 08 05 06 1A 08 08 1C 86 07 00 00 81")]
        public void IrAlarmFrameHas59BytesAndFixedActionSlots(int tempOrHum, int group, int at, string actions)
        {
            DeviceSimulator d = Dev(47, "firmware=1W340G_V1.0");
            d.Start();
            try
            {
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(d.Ip, d.Port);
                DBVellanix.sockets[d.Ip] = socket;
                GeneralModel plan = new GeneralModel { TempOrHum = tempOrHum, CeilingTemp = "-5", CeilingHysteresisTemp = "-7.5", CommandCount = 4, CommandTime = 9 };
                if (group == 1) plan.Gb1Check1 = true;
                if (group == 2)
                {
                    plan.Gb2Check2 = true;
                    plan._2Function1 = "1";
                }
                if (group == 3)
                {
                    plan.Gb3Check3 = true;
                    plan._3Wind1 = "2";
                    plan.Gb3Check5 = true;
                    plan._3Temp1 = "26";
                    plan.Gb3Check6 = true;
                    plan._3Code1 = "7";
                }
                Assert.True(GeneralCommon.AlarmSendData(d.Ip, new TantouModel { TantouId = "A", GeneralClass = plan }));

                byte[] expected = new byte[59];
                // Header, count byte 55 (decimal), probe id A (hex), 3 | TempOrHum << 4, ceiling -50 and hysteresis -75 in tenths.
                new byte[] { 0xBB, 0x81, 0x21, 0x37, 0x0A, (byte)(3 | tempOrHum << 4), 0xFF, 0xCE, 0xFF, 0xB5 }.CopyTo(expected, 0);
                // Offline limits at 40: the defaults -40 and -35.
                new byte[] { 0xFE, 0x70, 0xFE, 0xA2 }.CopyTo(expected, 40);
                actions.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray().CopyTo(expected, at);
                Assert.Equal(Hex(expected, 0, 59), Hex(d.IrPlans[0x0A], 0, 59));
                Assert.Equal(new[] { 4, 9 }, new[] { d.IrCommandCount, d.IrCommandTime });
                socket.Close();
            }
            finally
            {
                DBVellanix.sockets.Remove(d.Ip);
                d.Stop();
            }
        }
    }
}
