using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using _1W340.ADL;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>
    /// The device jobs through IpDAL as the program joins them, against the device stand-in: the read
    /// when a device is added, one poll, one set command per device family, the failure
    /// paths, and the decoding rules of signed readings.
    /// </summary>
    public class DeviceProtocolTests
    {
        [Theory]
        [InlineData("1-generic-smoke", null, 2)]
        [InlineData("2-relay-b", "B", 3)]
        [InlineData("3-thermocouple-e", "E", 4)]
        [InlineData("4-voltage-f", "F", 5)]
        public void AddedDeviceIsReadAsTheDeviceHoldsIt(string config, string type, int last)
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device(config, last);
                DeviceModel device = bench.Add(sim);

                Assert.Contains("firmware:" + sim.Firmware, device.EditionInfo);
                Assert.Equal(Held(sim, type), Seen(device));
            }
        }

        // GetTem's sweep (DS18B20, FM75, SH10, smoke), its thermocouple read, and the voltage read.
        [Theory]
        [InlineData("1-generic-smoke", 12)]
        [InlineData("3-thermocouple-e", 14)]
        [InlineData("4-voltage-f", 15)]
        public void PollReadsTheDevicesReadings(string config, int last)
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device(config, last);
                foreach (SimProbe p in sim.Probes) p.Drift = 0;
                DeviceModel device = bench.Add(sim);

                Assert.Equal("", Poll(device));
                Assert.Equal(Expected(sim, device.Type), Readings(device));
                // Humidity goes through the SHT10 formula with the temperature of the poll before
                // (bintem reads twice), so it matches up to the device's raw resolution.
                foreach (SimProbe p in sim.Probes.Where(p => p.Kind == SimProbe.SH10))
                    Assert.InRange(device.Tantoulist.Single(t => t.Tantouname == Name(p)).Hum.Value,
                        p.Humidity + p.HumidityCalibration - 0.05, p.Humidity + p.HumidityCalibration + 0.05);
            }
        }

        [Fact]
        public void Ds18b20CalibrationIsAcknowledgedAndReadBack()
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device("1-generic-smoke", 22);
                DeviceModel device = bench.Add(sim);

                // As TestTbtnSave_Click sends it: the second DS18B20, -3 °C coded by
                // TestSensor.GetCalibraition as 208.
                Assert.True(IpDAL.Setxiaozhun(device, new byte[] { 0xBB, 0x81, 0x00, 0x01, 1, 208 }));
                IpDAL.Getxiaozhun(device);

                Assert.Equal(-3, sim.FindProbe(SimProbe.DS18B20, 1).Calibration);
                Assert.Equal(-3, device.Tantoulist.Single(t => t.Tantouname == "B1").Temxiaoyan);
            }
        }

        [Fact]
        public void RelayControlIsAcknowledgedAndReadBack()
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device("2-relay-b", 23);
                DeviceModel device = bench.Add(sim);

                // The relay follows the DS18B20 at index 1: alarm at 35.5 °C, hysteresis 1.5 °C.
                Assert.True(IpDAL.SetRelayInfo(device, 0, 1, 35.5, 1.5));
                DeviceModel readBack = new DeviceModel(device.Ip, 5200, device.Ip);
                IpDAL.GetRelayInfo(readBack);

                Assert.Equal("0x81 1.5 35.5", "0x" + sim.RelayControl.ToString("X2") + " " + N(sim.RelayHysteresis) + " " + N(sim.RelayAlarm));
                Assert.Equal("1 1.5 35.5", readBack.Kongzhitantou + " " + N(readBack.Chizhitem) + " " + N(readBack.Paojintem));

                // a hysteresis of 0 °C, for a DS18B20 and for an FM75, whose alarm keeps its sixteenths
                Assert.True(IpDAL.SetRelayInfo(device, 0, 1, 35.5, 0));
                Assert.Equal("0 35.5", N(sim.RelayHysteresis) + " " + N(sim.RelayAlarm));
                Assert.True(IpDAL.SetRelayInfo(device, 2, 0, 30.5, 0));
                Assert.Equal("0xA0 0 30.5", "0x" + sim.RelayControl.ToString("X2") + " " + N(sim.RelayHysteresis) + " " + N(sim.RelayAlarm));

                // a negative alarm reads back signed, for a DS18B20 and for an FM75
                Assert.True(IpDAL.SetRelayInfo(device, 0, 1, -5.5, 0));
                IpDAL.GetRelayInfo(readBack);
                Assert.Equal("-5.5 0 -5.5", N(sim.RelayAlarm) + " " + N(readBack.Chizhitem) + " " + N(readBack.Paojintem));
                Assert.True(IpDAL.SetRelayInfo(device, 2, 0, -5.5, 0));
                IpDAL.GetRelayInfo(readBack);
                Assert.Equal("-5.5 0 -5.5", N(sim.RelayAlarm) + " " + N(readBack.Chizhitem) + " " + N(readBack.Paojintem));
            }
        }

        [Fact]
        public void ThermocoupleLowerLimitIsAcknowledgedAndReadBack()
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device("3-thermocouple-e", 24);
                DeviceModel device = bench.Add(sim);

                // As Setting.SetAlarmValue codes it for a LAN3 edition: |t|·4, the sign in bit 7
                // of the high byte; -20.75 °C gives 0x80 0x53.
                Assert.True(IpDAL.Setlowerlimitalarm(device, 1, 1, 0x80, 0x53));
                IpDAL.Getlowerlimitalarm(device);

                Assert.Equal(-20.75, sim.FindProbe(SimProbe.Max6675, 1).LowerLimit);
                Assert.Equal(-20.75, device.Tantoulist.Single(t => t.Tantouname == "TH1").DelayValue);
            }
        }

        [Fact]
        public void VoltageAlarmLimitsAreAcknowledgedAndReadBack()
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device("4-voltage-f", 25);
                DeviceModel device = bench.Add(sim);

                // As btnVoltageAlarmSet_Click codes them for the 5 V model: |v|·65535/1.25/40 per
                // channel, sign flag bit i set when channel i is not negative.
                double[] high = { 4, -1, 2.5, 0.5 };
                byte[] data = new byte[8];
                byte flags = 0;
                for (int i = 0; i < 4; i++)
                {
                    int raw = (int)(Math.Abs(high[i]) * 65535 / 1.25 / 40);
                    data[2 * i] = (byte)(raw >> 8);
                    data[2 * i + 1] = (byte)raw;
                    if (high[i] >= 0) flags |= (byte)(1 << i);
                }
                Assert.True(IpDAL.SetVoltageHeightAlarmValue(device.Ip, data, flags));
                IpDAL.GetVoltageHeightAralmValue(device);

                Assert.Equal(high, sim.Probes.Select(p => p.HighLimit));
                Assert.Equal(high, device.VoltageHeightAlarmValue);
            }
        }

        [Fact]
        public void AddressWhereNothingListensIsNotAdded()
        {
            using (new Bench())
            {
                string ip = App.Ip(30);
                Assert.False(AddDevice.CkeckSocket(ip));
                Assert.False(DBVellanix.sockets.ContainsKey(ip));
            }
        }

        // A silent voltage device fails in one poll: the pooled socket's receive times out and
        // the new connections are refused. (GetTem against a silent device spends about 36 s in
        // 5 s timeouts, throws on the next call, and only the call after that returns the failure.)
        [Fact]
        public void DeviceThatStopsAnsweringFailsThePoll()
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = App.Device("4-voltage-f", 31);
                DeviceModel device = bench.Add(sim);
                Assert.Equal("", Poll(device));

                sim.Offline = true;

                Assert.Equal(device.Ip + "连接失败", Poll(device));
            }
        }

        [Theory]
        // DS18B20: a high byte above 0x07 is two's complement; 0xFFFF is -1/16 °C.
        [InlineData("1W340K_V1.0", "DS18B20 temp=-0.0625", -0.0625)]
        // FM75: a high byte above 0x80 counts down from 0x100, and the sixteenths nibble back up;
        // 0xFF 0x80 is -0.5 °C.
        [InlineData("1W340K_V1.0", "FM75 temp=-0.5", -0.5)]
        // Max6675: bit 5 of the high byte marks a negative 14-bit value; 0x3F 0xFF is -0.25 °C.
        [InlineData("LAN2thermocouple_V1.0", "Max6675 temp=-0.25", -0.25)]
        // Voltage: sign bit i clear makes channel i negative; the sign byte 0x07 has only three
        // binary digits, so the fourth channel's bit comes from the padding.
        [InlineData("LAN2AD1_V1.0", "TM7705 volt=1;TM7705 volt=2;TM7705 volt=0.5;TM7705 volt=-1.5", -1.5)]
        public void SignedReadingsDecode(string firmware, string probes, double expected)
        {
            using (Bench bench = new Bench())
            {
                DeviceSimulator sim = DeviceSimulator.Parse("firmware=" + firmware + "\ndrift=0\n"
                    + string.Join("\n", probes.Split(';').Select(p => "probe=" + p)));
                sim.Ip = App.Ip(40);
                DeviceModel device = bench.Connect(sim);
                IpDAL.getAllVersion(device);
                IpDAL.GetTantou(device);

                Assert.Equal("", Poll(device));
                Assert.Equal(expected, device.Type == "F" ? device.Voltage4 : device.Tantoulist.Single().Tem, 6);
            }
        }

        /// <summary>One poll of a device that is not B/D, as MainForm.bintem makes it; returns bintem's failure text.</summary>
        private static string Poll(DeviceModel device)
        {
            string failure = "";
            if (device.Type == "F")
            {
                IpDAL.GetDeviceTM7705Voltage(device, ref failure);
            }
            else
            {
                IpDAL.GetTem(device, ref failure);
                IpDAL.GetTem(device, ref failure);
            }
            return failure;
        }

        /// <summary>The program's name of a stand-in probe (GetTantou).</summary>
        private static string Name(SimProbe p)
        {
            switch (p.Kind)
            {
                case SimProbe.DS18B20: return "B" + p.Channel;
                case SimProbe.FM75: return "F" + p.Channel + "-" + p.Bus;
                case SimProbe.SH10: return "H" + p.Channel;
                case SimProbe.Max6675: return "TH" + p.Channel;
                default: return "V" + p.Channel;
            }
        }

        /// <summary>What the stand-in holds, in the words of <see cref="Seen"/>.</summary>
        private static List<string> Held(DeviceSimulator sim, string type)
        {
            List<string> held = new List<string>
            {
                "type " + type, "mac " + sim.Mac, "host " + sim.HostAddress + " gateway " + sim.Gateway,
                "input " + sim.InputState + " relay " + sim.RelayState
            };
            foreach (SimProbe p in sim.Probes)
            {
                string line = Name(p) + " " + p.Kind + " id " + p.Id + " cal " + N(p.Calibration);
                if (p.Kind == SimProbe.SH10) line += "/" + N(p.HumidityCalibration);
                if (p.Kind == SimProbe.Max6675) line += " limits " + N(p.LowerLimit) + ".." + N(p.HighLimit);
                if (p.Kind == SimProbe.TM7705)
                    line = Name(p) + " range " + sim.VoltageMultiple + " cal " + N(p.Calibration) + " limits " + N(p.LowerLimit) + ".." + N(p.HighLimit);
                held.Add(line);
            }
            if (type == "B") held.Add("relay probe " + (sim.RelayControl & 0x0F) + " hysteresis " + N(sim.RelayHysteresis) + " alarm " + N(sim.RelayAlarm));
            held.Sort(StringComparer.Ordinal);
            return held;
        }

        /// <summary>What the program took in from the device.</summary>
        private static List<string> Seen(DeviceModel d)
        {
            List<string> seen = new List<string>
            {
                "type " + d.Type, "mac " + d.MAC, "host " + d.HostAddress + " gateway " + d.Wangguan,
                "input " + d.InPutStatus + " relay " + d.InRelayStatus
            };
            foreach (TantouModel t in d.Tantoulist)
            {
                string line = t.Tantouname + " " + t.TantouType + " id " + t.TantouId + " cal " + N(t.Temxiaoyan);
                if (t.TantouType == "SH10") line += "/" + N(t.HumCalib);
                if (t.TantouType == "Max6675") line += " limits " + N(t.DelayValue) + ".." + N(t.AlarmValue);
                seen.Add(line);
            }
            if (d.Type == "F")
                for (int i = 0; i < 4; i++)
                    seen.Add("V" + i + " range " + d.VoltageMultiples + " cal " + N(d.VoltageCalibValues[i]) + " limits " + N(d.VoltageLowAlarmValue[i]) + ".." + N(d.VoltageHeightAlarmValue[i]));
            if (d.Type == "B") seen.Add("relay probe " + d.Kongzhitantou + " hysteresis " + N(d.Chizhitem) + " alarm " + N(d.Paojintem));
            seen.Sort(StringComparer.Ordinal);
            return seen;
        }

        /// <summary>The stand-in's readings as the program shows them (reading plus the calibration held in the device).</summary>
        private static List<string> Expected(DeviceSimulator sim, string type)
        {
            List<string> expected = sim.Probes.Select(p => Name(p) + " " + N(p.Value + p.Calibration)).ToList();
            if (type != "E" && type != "F") expected.Add("smoke " + (sim.Smoke ? "On" : "Off"));
            expected.Sort(StringComparer.Ordinal);
            return expected;
        }

        private static List<string> Readings(DeviceModel d)
        {
            List<string> readings = d.Tantoulist.Select(t => t.Tantouname + " " + N(t.Tem)).ToList();
            if (d.Type == "F")
            {
                double[] volts = { d.Voltage1, d.Voltage2, d.Voltage3, d.Voltage4 };
                for (int i = 0; i < 4; i++) readings.Add("V" + i + " " + N(volts[i]));
            }
            string smoke;
            if (TcpCommand.smokes.TryGetValue(d.Ip, out smoke)) readings.Add("smoke " + smoke);
            readings.Sort(StringComparer.Ordinal);
            return readings;
        }

        private static string N(double? value)
        {
            return value == null ? "none" : value.Value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>Stand-in devices of one test; clears the program's pooled sockets and stops them at the end.</summary>
        private sealed class Bench : IDisposable
        {
            private readonly List<DeviceSimulator> devices = new List<DeviceSimulator>();

            public Bench()
            {
                App.Reset();
            }

            /// <summary>Starts the device and pools a socket to it as AddDevice.CkeckSocket does.</summary>
            public DeviceModel Connect(DeviceSimulator sim)
            {
                devices.Add(sim);
                sim.Start();
                Assert.True(AddDevice.CkeckSocket(sim.Ip));
                return new DeviceModel(sim.Ip, 5200, sim.Ip);
            }

            /// <summary>Adds the device as XMLOperating.SearchXML does: pooled socket, then the read sequence.</summary>
            public DeviceModel Add(DeviceSimulator sim)
            {
                DeviceModel device = Connect(sim);
                XMLOperating.LoadDevice(device);
                return device;
            }

            public void Dispose()
            {
                App.Reset();
                foreach (DeviceSimulator sim in devices) sim.Stop();
            }
        }
    }
}
