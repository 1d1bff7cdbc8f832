using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using StandInServers;
using TcpTest.Model;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>
    /// The real-time table, the per-device real-time window and its relay, the log and
    /// curve windows, the composite curve and the live tiles; and the table rules they rest on.
    /// </summary>
    public class DisplayTests
    {
        /// <summary>Starts the program on the saved devices, polling once a second.</summary>
        private static App Start(Action setup, params DeviceSimulator[] devices)
        {
            return App.Start(true, () =>
            {
                App.SaveAddresses(devices);
                Settings.Default.TimeLag = 1;
                if (setup != null) setup();
            }, devices);
        }

        /// <summary>Stops polling and waits for the poll thread, so no poll reaches the disposed window.</summary>
        private static void Quiet(App app)
        {
            app.Main.RealTempTimer.Enabled = false;
            Ui.PumpUntil(() =>
            {
                Thread poll = (Thread)Ui.Field(app.Main, "thread");
                return poll == null || !poll.IsAlive;
            }, 15000);
        }

        [Fact]
        public void RealTimeTableShowsProbeRowsAlarmsAndVoltageChannels()
        {
            var generic = App.Device("1-generic-smoke");
            var voltage = App.Device("4-voltage-f");
            using (App app = Start(() => Settings.Default.TemAlerting = "25", generic, voltage))
            try
            {
                Real_time_data table = (Real_time_data)Ui.Field(app.Main, "gvtest");
                string ip = generic.Ip;
                Assert.True(Ui.PumpUntil(() => ArryModel.gvrows.Count == 4 && ArryModel.gvVoltages.Count == 4
                    && ArryModel.gvrows.Values.All(r => ("" + r.Cells[3].Value).EndsWith("C"))
                    && ArryModel.gvVoltages.Values.All(r => ("" + r.Cells["clVoltage"].Value).EndsWith("V"))
                    && ArryModel.gvrows[ip + ":H0"].DefaultCellStyle.ForeColor == Color.Red, 30000),
                    string.Join("|", ArryModel.gvrows.Keys) + string.Join("|", app.Dialogs.Messages));

                // one row per probe; the SH10 (25.4 °C) is above the 25 °C limit, the DS18B20 (23.5 °C) is not
                Assert.Equal(4, table.rowUnitView1.Rows.Count);
                Assert.NotEqual(Color.Red, ArryModel.gvrows[ip + ":B0"].DefaultCellStyle.ForeColor);
                Assert.NotEqual("", ArryModel.gvrows[ip + ":H0"].Cells[7].Value);
                // the F device's four channels in the second grid
                Assert.True(table.rowUnitView2.Visible);
                Assert.Equal(4, table.rowUnitView2.Rows.Count);
                Assert.Equal(new[] { "Voltage 1", "Voltage 2", "Voltage 3", "Voltage 4" },
                    table.rowUnitView2.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));

                // font zoom: the context menu and the +/- keys
                table.rowUnitView1.ContextMenuStrip.Items["MaxToolStripMenuItem"].PerformClick();
                Assert.All(ArryModel.gvrows.Values, r => Assert.Equal(13f, r.DefaultCellStyle.Font.Size));
                Ui.Call(table, "rowUnitView1_KeyPress", table.rowUnitView1, new KeyPressEventArgs('+'));
                Assert.Equal(15f, ArryModel.gvrows[ip + ":B0"].DefaultCellStyle.Font.Size);
                Ui.Call(table, "rowUnitView1_KeyPress", table.rowUnitView1, new KeyPressEventArgs('-'));
                table.rowUnitView1.ContextMenuStrip.Items["MinToolStripMenuItem"].PerformClick();
                Assert.Equal(11f, ArryModel.gvrows[ip + ":B0"].DefaultCellStyle.Font.Size);

                // closing only hides the table; the "Real-time data" menu brings it back
                table.Close();
                Assert.False(table.IsDisposed || table.Visible);
                app.Main.tsmshi.PerformClick();
                Assert.True(table.Visible);
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void MenuShowsDeviceRealTimeWindowInMultiFormMode()
        {
            var relay = App.Device("2-relay-b");
            var generic = App.Device("1-generic-smoke");
            using (App app = Start(() => Settings.Default.IsOneForm = false, relay, generic))
            try
            {
                Assert.True(Ui.PumpUntil(() => LogForm.shilist.Count == 2, 30000), string.Join("|", app.Dialogs.Messages));
                Form window = LogForm.shilist.Single(f => f.Name == relay.Ip);
                Assert.False(window.Visible);

                app.Main.tsmshi.DropDownItems[relay.Ip].PerformClick();

                Assert.True(window.Visible);
                Assert.Equal(relay.Ip + " Real-time data", window.Text);
                RichTextBox text = Ui.Find<RichTextBox>(window, "tich");
                Label input = Ui.Find<Label>(window, "RelayValues");
                // the polls fill the readings of the three probes and the relay panel
                Assert.True(Ui.PumpUntil(() => text.Text.Contains("B0") && input.Text == "0", 20000), text.Text + "|" + input.Text);
                Assert.Contains("F1-1", text.Text);
                Assert.Contains("B2", text.Text);

                // with an SH10 among the probes, every row takes the ten columns
                RichTextBox mixed = Ui.Find<RichTextBox>(LogForm.shilist.Single(f => f.Name == generic.Ip), "tich");
                Assert.True(Ui.PumpUntil(() => mixed.Lines.Length == 5, 20000), mixed.Text);
                Assert.Equal(new[] { "1", "2", "3", "4" }, mixed.Lines.Skip(1).Select(l => l.Split(' ')[0]));
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void RelaySwitchesFromRealTimeWindowAndRefusalRestoresRadio()
        {
            var relay = App.Device("2-relay-b");
            using (App app = Start(() => Settings.Default.IsOneForm = false, relay))
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling && LogForm.shilist.Count == 1, 30000), string.Join("|", app.Dialogs.Messages));
                app.Main.tsmshi.DropDownItems[relay.Ip].PerformClick();
                Form window = LogForm.shilist[0];
                RadioButton open = Ui.Find<RadioButton>(window, "open");
                RadioButton close = Ui.Find<RadioButton>(window, "colse");
                Assert.True(close.Checked);

                open.PerformClick();
                Assert.True(app.Dialogs.Saw("open succeed"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(1, relay.RelayState);
                Assert.True(open.Checked && !close.Checked);

                // the device stops answering: the command fails and the relay stays open
                relay.Offline = true;
                close.PerformClick();
                Assert.True(app.Dialogs.Saw("colse fail"), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(1, relay.RelayState);
                Assert.True(open.Checked && !close.Checked);
                // polling resumes and puts the radio buttons back to the relay's real state
                relay.Offline = false;
                Assert.True(Ui.PumpUntil(() => open.Checked && !close.Checked, 20000));
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void LogMenuShowsLogTableFilledByPolls()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = Start(null, generic))
            try
            {
                Assert.True(Ui.PumpUntil(() => LogForm.loglist.Count == 1, 30000), string.Join("|", app.Dialogs.Messages));
                Form log = LogForm.loglist[0];
                app.Main.tsmlogin.DropDownItems[generic.Ip].PerformClick();
                Assert.True(log.Visible);
                Assert.Equal(generic.Ip + " Log", log.Text);
                DataGridView grid = Ui.Find<DataGridView>(log, "gv");
                Assert.Equal(new[] { "NO", "time", "F0-1-Temp", "H0-Temp", "H0-Hum", "B0-Temp", "B1-Temp" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // each poll adds a row holding every probe's reading
                Assert.True(Ui.PumpUntil(() => grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow) >= 2, 20000));
                Assert.Equal(1, grid.Rows[0].Cells[0].Value);
                Assert.Equal(2, grid.Rows[1].Cells[0].Value);
                Assert.Equal(23.5, double.Parse(((string)grid.Rows[1].Cells[5].Value).TrimEnd('C')), 0.5);
                Assert.Equal(41.5, double.Parse("" + grid.Rows[1].Cells[4].Value), 0.5);
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void CurveMenuShowsChartsHoldingPolledReadings()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = Start(null, generic))
            try
            {
                Assert.True(Ui.PumpUntil(() => LogForm.curlist.Count == 1, 30000), string.Join("|", app.Dialogs.Messages));
                Form curve = LogForm.curlist[0];
                app.Main.tsmcurr.DropDownItems[generic.Ip].PerformClick();
                Assert.True(curve.Visible);
                AxTeeChart.AxTChart temp = Ui.Find<AxTeeChart.AxTChart>(curve, "Curve");
                AxTeeChart.AxTChart hum = Ui.Find<AxTeeChart.AxTChart>(curve, "CurveHum");
                Assert.Equal(new[] { "F0-1", "H0-Temp", "B0", "B1" }, Enumerable.Range(0, temp.SeriesCount).Select(i => temp.Series(i).Title));
                Assert.Equal("H0-Hum", hum.Series(0).Title);
                // every poll adds a point to each series
                Assert.True(Ui.PumpUntil(() => Enumerable.Range(0, temp.SeriesCount).All(i => temp.Series(i).Count >= 2) && hum.Series(0).Count >= 2, 20000));
                Assert.Equal(23.5, temp.Series(2).YValue(1), 0.5);
                Assert.Equal(-3.25, temp.Series(3).YValue(1), 0.5);
                Assert.Equal(41.5, hum.Series(0).YValue(1), 0.5);
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void CompositeCurveHoldsEveryDevicesReadings()
        {
            var generic = App.Device("1-generic-smoke");
            var relay = App.Device("2-relay-b");
            using (App app = Start(null, generic, relay))
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000), string.Join("|", app.Dialogs.Messages));
                ((ToolStripItem)Ui.Field(app.Main, "ToolCompositeCurve")).PerformClick();
                Assert.True(app.Main.fic.Visible);
                AxTeeChart.AxTChart temp = Ui.Find<AxTeeChart.AxTChart>(app.Main.fic, "axchartTemp");
                AxTeeChart.AxTChart hum = Ui.Find<AxTeeChart.AxTChart>(app.Main.fic, "axchartHum");
                // one series per probe of both devices, each filled by the polls
                Assert.Equal(7, temp.SeriesCount);
                Assert.Equal(1, hum.SeriesCount);
                Assert.True(Ui.PumpUntil(() => Enumerable.Range(0, temp.SeriesCount).All(i => temp.Series(i).Count >= 1) && hum.Series(0).Count >= 1, 30000));
                var titles = Enumerable.Range(0, temp.SeriesCount).Select(i => temp.Series(i).Title).ToList();
                Assert.Equal(23.5, temp.Series(titles.IndexOf(generic.Ip + "-B0")).YValue(0), 0.5);
                Assert.Equal(26.0, temp.Series(titles.IndexOf(relay.Ip + "-B0")).YValue(0), 0.5);
                Assert.Equal(generic.Ip + "-H0", hum.Series(0).Title);
                // closing only hides the chart; the menu shows it again
                app.Main.fic.Close();
                Assert.False(app.Main.fic.Visible);
                ((ToolStripItem)Ui.Field(app.Main, "ToolCompositeCurve")).PerformClick();
                Assert.True(app.Main.fic.Visible);
            }
            finally { Quiet(app); }
        }

        [Fact]
        public void DataShowTilesShowLiveReadingsAndResize()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = Start(null, generic))
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 30000), string.Join("|", app.Dialogs.Messages));
                ((ToolStripItem)Ui.Field(app.Main, "DataShowTimeToolStripMenuItem")).PerformClick();
                Form show = (Form)Ui.Field(app.Main, "MinDataShow");
                Assert.True(show.Visible);
                Panel items = Ui.Find<Panel>(show, "panelItems");
                Assert.True(Ui.PumpUntil(() => items.Controls.OfType<Panel>().Count() == 4
                    && items.Controls.OfType<Panel>().All(p => ("" + ((UserControlLoadData)p.Controls[0]).CtorldataView.Rows[1].Cells[0].Value).EndsWith("℃")), 20000));
                Panel tile = Ui.Find<Panel>(items, generic.Ip + "_H0");
                DataGridView cells = ((UserControlLoadData)tile.Controls[0]).CtorldataView;
                Assert.EndsWith("%", (string)cells.Rows[1].Cells[1].Value);

                // size buttons: a click on a tile selects it for the width and height buttons
                Ui.Call(cells, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
                ToolStripItemCollection buttons = Ui.Find<StatusStrip>(show, "statusStrip1").Items;
                Size size = tile.Size;
                buttons["toolStripStatusLabel11"].PerformClick();
                buttons["toolStripStatusLabel15"].PerformClick();
                Assert.Equal(new Size(size.Width + 10, size.Height + 10), tile.Size);
                buttons["toolStripStatusLabel10"].PerformClick();
                buttons["toolStripStatusLabel12"].PerformClick();
                Assert.Equal(size, tile.Size);
                float value = cells.Rows[1].DefaultCellStyle.Font.Size;
                buttons["toolStripStatusLabel2"].PerformClick();
                Assert.Equal(value + 3, cells.Rows[1].DefaultCellStyle.Font.Size);
                buttons["toolStripStatusLabel5"].PerformClick();
                Assert.Equal(value, cells.Rows[1].DefaultCellStyle.Font.Size);
                buttons["toolStripStatusLabel4"].PerformClick();
                Assert.Equal(12f, cells.Rows[0].DefaultCellStyle.Font.Size);
                buttons["toolStripStatusLabel7"].PerformClick();
                Assert.Equal(10f, cells.Rows[3].DefaultCellStyle.Font.Size);

                // closing only hides the tiles; the menu shows the same window again
                show.Close();
                Assert.False(show.Visible);
                ((ToolStripItem)Ui.Field(app.Main, "DataShowTimeToolStripMenuItem")).PerformClick();
                Assert.Same(show, Ui.Field(app.Main, "MinDataShow"));
                Assert.True(show.Visible);
            }
            finally { Quiet(app); }
        }

        /// <summary>A main window that is not started, with its real-time table, for the table rules.</summary>
        private sealed class Table : IDisposable
        {
            public readonly MainForm Main;
            public readonly Real_time_data Grid = new Real_time_data();

            public Table()
            {
                App.Reset();
                Main = new MainForm();
                typeof(MainForm).GetField("gvtest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, Grid);
                Grid.Show();
            }

            /// <summary>A device with one probe, listed and given its table rows as the program does.</summary>
            public DeviceModel Add(string type, int last, TantouModel probe = null)
            {
                DeviceModel device = new DeviceModel(App.Ip(last), 5200, type == "F" ? "firmware:LAN2AD1" : "firmware:1W340" + type, App.Ip(last));
                device.Type = type;
                device.MAC = "00-1A-2B-3C-4D-" + last.ToString("X2");
                device.Tantoulist = new List<TantouModel>();
                if (probe != null)
                {
                    device.Tantoulist.Add(probe);
                    if (probe.TantouType == "SH10") device.Sht10Count = 1;
                }
                ArryModel.devicelist.Add(device);
                Main.LoadRealTempForm(device);
                return device;
            }

            public void Dispose()
            {
                Grid.Dispose();
                Main.Dispose();
                App.Reset();
            }
        }

        [Theory]
        // global limits: above TemAlerting, below Emaildelaying; the DS18B20 error marker -2048 is never compared
        [InlineData("A", "DS18B20", 26.0, null, null, "25", "", true)]
        [InlineData("A", "DS18B20", 24.0, null, null, "25", "", false)]
        [InlineData("A", "DS18B20", 10.0, null, null, "", "15", true)]
        [InlineData("A", "DS18B20", -2048.0, null, null, "", "15", false)]
        // a reading past the probe's range that is not the marker is compared
        [InlineData("A", "DS18B20", 130.0, null, null, "25", "", true)]
        // the probe's own limits
        [InlineData("A", "FM75", 31.0, 30.0, null, "", "", true)]
        [InlineData("A", "FM75", 29.0, 30.0, 20.0, "", "", false)]
        // the SH10 humidity (50 %) against its own limits
        [InlineData("A", "SH10", 25.0, 40.0, null, "", "", true)]
        [InlineData("A", "SH10", 25.0, null, 60.0, "", "", true)]
        [InlineData("A", "SH10", 25.0, 60.0, 40.0, "", "", false)]
        // humidity past 100 % is compared as it is read
        [InlineData("A", "SH10", 25.0, 90.0, null, "", "", true, 150.0)]
        // type E only heeds the probe's limits
        [InlineData("E", "Max6675", 350.0, 300.0, -10.0, "", "", true)]
        [InlineData("E", "Max6675", 350.0, null, null, "25", "", false)]
        public void AlarmRowsAreRedAgainstTheLimits(string type, string kind, double temp, double? upper, double? lower,
            string temAlerting, string emailDelaying, bool red, double hum = 50)
        {
            using (Table table = new Table())
            {
                Settings.Default.TemAlerting = temAlerting;
                Settings.Default.Emaildelaying = emailDelaying;
                TantouModel probe = new TantouModel { TantouId = "0", TantouType = kind, Tantouname = "P0", Tem = temp };
                if (kind == "SH10")
                {
                    probe.Hum = hum;
                    probe.HumiUpperlimit = upper;
                    probe.HumiLowerlimit = lower;
                }
                else
                {
                    probe.AlarmValue = upper;
                    probe.DelayValue = lower;
                }
                DeviceModel device = table.Add(type, 7, probe);

                table.Main.BindRealTemp(device);

                Assert.Equal(red ? Color.Red : Color.Green, ArryModel.gvrows[device.HideIp + ":P0"].DefaultCellStyle.ForeColor);
            }
        }

        [Theory]
        [InlineData("DS18B20", true, 25.0, "25.00C", "26.00C")]
        [InlineData("DS18B20", false, 25.0, "77.00F", "78.80F")]
        [InlineData("DS18B20", false, -40.0, "-40.00F", "-38.20F")]
        // a current probe keeps its own value in °F
        [InlineData("_A", false, 3.5, "3.50A", "4.50A")]
        public void TableShowsCelsiusOrFahrenheit(string probeType, bool celsius, double temp, string first, string next)
        {
            using (Table table = new Table())
            {
                Settings.Default.Units = celsius;
                string name = probeType == "_A" ? "A_0" : "B0";
                TantouModel probe = new TantouModel { TantouId = "0", TantouType = probeType, Tantouname = name, Tem = temp };
                DeviceModel device = table.Add("A", 7, probe);
                DataGridViewRow row = ArryModel.gvrows[device.HideIp + ":" + name];

                table.Main.BindRealTemp(device);
                Assert.Equal(first, row.Cells[3].Value);
                // the next reading (one degree up) becomes the maximum; the first stays the minimum
                probe.Tem = temp + 1;
                table.Main.BindRealTemp(device);
                Assert.Equal(new[] { next, next, first }, new[] { row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value });
            }
        }

        [Theory]
        // only voltage devices: the voltage grid takes the probe grid's place; mixed: both grids
        [InlineData("F", true, false)]
        [InlineData("FF", true, false)]
        [InlineData("AF", true, true)]
        [InlineData("FA", true, true)]
        public void VoltageChannelRowsAreKeyedByMac(string types, bool voltageGrid, bool probeGrid)
        {
            using (Table table = new Table())
            {
                var devices = types.Select((type, n) => table.Add(type.ToString(), 7 + n,
                    type == 'F' ? null : new TantouModel { TantouId = "0", TantouType = "DS18B20", Tantouname = "B0", Tem = 20 })).ToList();

                Assert.Equal(voltageGrid, table.Grid.rowUnitView2.Visible);
                Assert.Equal(probeGrid, table.Grid.rowUnitView1.Visible);
                var voltages = devices.Where(d => d.Type == "F").ToList();
                Assert.Equal(4 * voltages.Count, table.Grid.rowUnitView2.Rows.Count);
                foreach (DeviceModel d in voltages)
                {
                    d.MaxVoltage1 = 5;
                    d.MinVoltage1 = -5;
                    d.Voltage1 = 1.25;
                    d.Voltage4 = -2.5;
                    table.Main.BindDeviceVoltage(d);
                    Assert.Equal("1.25V", ArryModel.gvVoltages[d.MAC + "_1"].Cells["clVoltage"].Value);
                    Assert.Equal("-2.5V", ArryModel.gvVoltages[d.MAC + "_4"].Cells["clVoltage"].Value);
                    Assert.Equal(d.HideIp, ArryModel.gvVoltages[d.MAC + "_4"].Cells[1].Value);
                }
                // a device that stops answering marks only its own four rows
                table.Main.SetDeviceoffText(voltages[0]);
                Assert.All(Enumerable.Range(1, 4), i => Assert.Equal("off line", ArryModel.gvVoltages[voltages[0].MAC + "_" + i].Cells["clVoltage"].Value));
                if (voltages.Count > 1) Assert.Equal("1.25V", ArryModel.gvVoltages[voltages[1].MAC + "_1"].Cells["clVoltage"].Value);
            }
        }
    }
}
