// Stands in for the 1W340 sensor device: its binary command set (BB 80 reads, BB 84 probe
// discovery, BB 82 settings reads, BB 81 settings writes, BB 83 controls), with every reply laid
// out the way the program's parsing code reads it and sent in one write.
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandInServers
{
    public partial class DeviceSimulator
    {
        private static readonly byte[] Ack81 = { 0x81, 0x55, 0x55, 0x55 };
        private static readonly byte[] Nak81 = { 0x81, 0xFF, 0xFF, 0xFF };
        private static readonly byte[] Ack83 = { 0x83, 0x55, 0x55, 0x55 };
        private static readonly byte[] Nak83 = { 0x83, 0xFF, 0xFF, 0xFF };

        private byte[] HandleBinary(byte[] c)
        {
            switch (c[1])
            {
                case 0x80: return Read(c);
                case 0x84: return Discover(c);
                case 0x82: return ReadSettings(c);
                case 0x81:
                    try
                    {
                        return WriteSettings(c);
                    }
                    catch (Exception)
                    {
                        // No such probe or a short frame.
                        return Nak81;
                    }
                case 0x83: return Control(c);
                default: return null; // BB 99 05, the relay heartbeat, is never answered
            }
        }

        /// <summary>Header (the command's first three bytes), a count byte, then the data.</summary>
        private static byte[] Frame(byte[] c, int count, IEnumerable<byte> data)
        {
            List<byte> b = new List<byte> { c[0], c[1], c[2], (byte)count };
            b.AddRange(data);
            return b.ToArray();
        }

        private static IEnumerable<byte> Pair(int raw)
        {
            yield return (byte)((raw >> 8) & 0xFF);
            yield return (byte)(raw & 0xFF);
        }

        private List<SimProbe> Stepped(string kind)
        {
            List<SimProbe> list = Ordered(kind).ToList();
            foreach (SimProbe p in list) p.Step(random);
            return list;
        }

        // BB 80 xx: readings.
        private byte[] Read(byte[] c)
        {
            switch (c[2])
            {
                case 0x00:
                    {
                        List<SimProbe> ds = Stepped(SimProbe.DS18B20);
                        return Frame(c, ds.Count, ds.SelectMany(p => Pair(SimProbe.Ds18b20Raw(p.Value))));
                    }
                case 0x01: case 0x02: return Frame(c, 0, new byte[0]); // AD and PIO probes: none
                case 0x03: return Frame(c, 2, new[] { (byte)InputState, (byte)RelayState });
                case 0x04:
                    {
                        List<SimProbe> fm = Stepped(SimProbe.FM75);
                        return Frame(c, fm.Count, fm.SelectMany(p => Pair(SimProbe.Fm75Raw(p.Value))));
                    }
                case 0x05:
                    {
                        List<SimProbe> sh = Stepped(SimProbe.SH10);
                        return Frame(c, sh.Count, sh.SelectMany(p => Pair(SimProbe.ShtTemperatureRaw(p.Value, Sht))
                            .Concat(Pair(SimProbe.ShtHumidityRaw(p.Humidity, p.Value, Sht)))));
                    }
                case 0x06:
                    {
                        List<SimProbe> tc = Stepped(SimProbe.Max6675);
                        return Frame(c, tc.Count, tc.SelectMany(p => Pair(SimProbe.ThermocoupleRaw(p.Value))));
                    }
                case 0x07:
                    {
                        // Byte 4: bit i set means channel i is positive; 16-bit magnitudes of 1.25·multiple full scale.
                        List<SimProbe> ad = Stepped(SimProbe.TM7705);
                        int signs = 0;
                        List<byte> data = new List<byte>();
                        for (int i = 0; i < ad.Count; i++)
                        {
                            if (ad[i].Value >= 0) signs |= 1 << i;
                            data.AddRange(Pair(Math.Min(65535, (int)Math.Round(Math.Abs(ad[i].Value) / (1.25 * VoltageMultiple) * 65535))));
                        }
                        data.Insert(0, (byte)signs);
                        return Frame(c, ad.Count, data);
                    }
                case 0x10:
                    {
                        // BB 80 10 01: current/voltage channels, count at byte 4, values from byte 5.
                        List<SimProbe> ch = Stepped(SimProbe.Current);
                        List<byte> data = new List<byte> { (byte)ch.Count };
                        foreach (SimProbe p in ch)
                        {
                            double raw = p.Kind == SimProbe.Current ? p.Value * 1025 / (2.4 * 0.707 * 20) : p.Value * 1024 / (2.4 * 0.707 * 220);
                            data.AddRange(Pair(Math.Max(0, Math.Min(65535, (int)Math.Round(raw)))));
                        }
                        return Frame(c, c.Length > 3 ? c[3] : 1, data);
                    }
                case 0x11: return Frame(c, 0, new[] { (byte)(Smoke ? 0xFF : 0x00) });
                default: return null;
            }
        }

        // BB 84 xx: probe discovery.
        private byte[] Discover(byte[] c)
        {
            switch (c[2])
            {
                case 0x00:
                    {
                        // 8-byte ROM records from byte 4, then FF (8n+5 bytes). The program takes
                        // byte 5, the first ROM's second byte, as the port mask.
                        List<SimProbe> ds = Ordered(SimProbe.DS18B20).ToList();
                        if (ds.Count == 0) return Frame(c, 0, new byte[0]);
                        return Frame(c, ds.Count, ds.SelectMany(RomBytes).Concat(new byte[] { 0xFF }));
                    }
                case 0x01: case 0x02: return Frame(c, 0, new byte[0]);
                case 0x03:
                    {
                        // Exactly 9 bytes: count, then bus 1 mask at byte 5 and bus 2 mask at byte 7.
                        List<SimProbe> fm = Ordered(SimProbe.FM75).ToList();
                        return Frame(c, fm.Count, new byte[] { 1, (byte)PortMask(fm.Where(p => p.Bus == 1)), 2, (byte)PortMask(fm.Where(p => p.Bus == 2)), 0xFF });
                    }
                case 0x04:
                    {
                        // Exactly 7 bytes: count, then the SH10 mask at byte 5.
                        List<SimProbe> sh = Ordered(SimProbe.SH10).ToList();
                        return Frame(c, sh.Count, new byte[] { 1, (byte)PortMask(sh), 0xFF });
                    }
                case 0x05:
                    {
                        List<SimProbe> tc = Ordered(SimProbe.Max6675).ToList();
                        return Frame(c, tc.Count, new byte[] { 1, (byte)PortMask(tc), 2, 0, 0xFF });
                    }
                case 0x10:
                    {
                        // BB 84 10 01: channel count at byte 4, 8-byte zero-padded names from byte 6.
                        List<SimProbe> ch = Ordered(SimProbe.Current).ToList();
                        List<byte> data = new List<byte> { (byte)ch.Count, 0 };
                        foreach (SimProbe p in ch)
                        {
                            byte[] name = new byte[8];
                            string text = p.Name ?? (p.Kind == SimProbe.Current ? "A" : "V") + (p.Channel + 1);
                            System.Text.Encoding.ASCII.GetBytes(text, 0, Math.Min(8, text.Length), name, 0);
                            data.AddRange(name);
                        }
                        data.Add(0xFF);
                        return Frame(c, c.Length > 3 ? c[3] : 1, data);
                    }
                case 0x23: return Frame(c, 2, Pair(AcModel));
                default: return null;
            }
        }

        // BB 82 xx: settings reads.
        private byte[] ReadSettings(byte[] c)
        {
            switch (c[2])
            {
                case 0x00:
                    {
                        List<SimProbe> ds = Ordered(SimProbe.DS18B20).ToList();
                        return Frame(c, ds.Count, ds.Select(p => SimProbe.Ds18b20CalCode(p.Calibration)));
                    }
                case 0x03: return Frame(c, 0, new byte[0]);
                case 0x04:
                    if (HasLimitRelay)
                    {
                        // 16 bytes: four signed tenths at 5-12, 01, the channel at 14, FF.
                        List<byte> data = new List<byte> { 0x80 };
                        foreach (double v in new[] { RelayLower, RelayCeiling, RelayCeilingHysteresis, RelayLowerHysteresis })
                            data.AddRange(Pair((int)Math.Round(v * 10) & 0xFFFF));
                        data.AddRange(new byte[] { 1, (byte)RelayChannel, 0xFF });
                        return Frame(c, 0x0C, data);
                    }
                    return Frame(c, 5, new[] { RelayControl }.Concat(RelayValues));
                case 0x05:
                    {
                        // BB 82 05 00 <port>: one code per FM75 on that bus, then FF.
                        int bus = c.Length > 4 ? c[4] + 1 : 1;
                        List<SimProbe> fm = Ordered(SimProbe.FM75).Where(p => p.Bus == bus).ToList();
                        if (fm.Count == 0) return Frame(c, 0, new byte[0]);
                        return Frame(c, fm.Count, fm.Select(p => SimProbe.DecimalCalCode(p.Calibration)).Concat(new byte[] { 0xFF }));
                    }
                case 0x06:
                    {
                        List<SimProbe> sh = Ordered(SimProbe.SH10).ToList();
                        if (sh.Count == 0) return Frame(c, 0, new byte[0]);
                        return Frame(c, sh.Count, sh.SelectMany(p => new[] { SimProbe.ShtCalCode(p.Calibration), SimProbe.ShtCalCode(p.HumidityCalibration) }).Concat(new byte[] { 0xFF }));
                    }
                case 0x07:
                    {
                        if (IsLcd) return Frame(c, 1, new[] { (byte)(LcdUnits << 3 | LcdBacklight << 1 | LcdShow), (byte)0xFF });
                        List<SimProbe> tc = Ordered(SimProbe.Max6675).ToList();
                        if (tc.Count == 0) return Frame(c, 0, new byte[0]);
                        return Frame(c, tc.Count, tc.Select(p => SimProbe.DecimalCalCode(p.Calibration)).Concat(new byte[] { 0xFF }));
                    }
                case 0x09:
                case 0x0A:
                    {
                        List<SimProbe> tc = Ordered(SimProbe.Max6675).ToList();
                        return Frame(c, tc.Count, tc.SelectMany(p => Pair(LimitRaw(c[2] == 0x09 ? p.HighLimit : p.LowerLimit))));
                    }
                case 0x0C:
                    {
                        // (mark, hundredths) per channel: mark 0 zero, 1 positive, 2 negative.
                        List<SimProbe> ad = Ordered(SimProbe.TM7705).ToList();
                        List<byte> data = new List<byte>();
                        foreach (SimProbe p in ad)
                        {
                            int v = (int)Math.Round(Math.Abs(p.Calibration) * 100);
                            data.Add((byte)(v == 0 ? 0 : p.Calibration > 0 ? 1 : 2));
                            data.Add((byte)v);
                        }
                        data.Add(0xFF);
                        return Frame(c, ad.Count, data);
                    }
                case 0x0D:
                case 0x0E:
                    {
                        // Sign flags at byte 4 (bit i set: positive), magnitudes from byte 5.
                        List<SimProbe> ad = Ordered(SimProbe.TM7705).ToList();
                        double scale = VoltageMultiple == 20 ? 160 : 40;
                        int flags = 0;
                        List<byte> data = new List<byte>();
                        for (int i = 0; i < ad.Count; i++)
                        {
                            double v = c[2] == 0x0D ? ad[i].HighLimit : ad[i].LowerLimit;
                            if (v >= 0) flags |= 1 << i;
                            data.AddRange(Pair(Math.Min(65535, (int)Math.Round(Math.Abs(v) * 65535 / 1.25 / scale))));
                        }
                        data.Insert(0, (byte)flags);
                        return Frame(c, ad.Count, data);
                    }
                case 0x10:
                    {
                        // BB 82 10 01: offsets as signed hundredths, count at byte 4.
                        List<SimProbe> ch = Ordered(SimProbe.Current).ToList();
                        List<byte> data = new List<byte> { (byte)ch.Count };
                        foreach (SimProbe p in ch) data.AddRange(Pair((int)Math.Round(p.Calibration * 100) & 0xFFFF));
                        data.Add(0xFF);
                        return Frame(c, c.Length > 3 ? c[3] : 1, data);
                    }
                case 0x11:
                    {
                        // 1W340F buzzer: 20 bytes laid out like the BB 81 11 write.
                        List<byte> data = new List<byte> { 0x00, (byte)BuzzerProbe, (byte)BuzzerNumMoo };
                        foreach (int v in new[] { BuzzerCeiling, BuzzerCeilingHysteresis, BuzzerLower, BuzzerLowerHysteresis, BuzzerSoundMax, BuzzerSoundMin })
                            data.AddRange(Pair(v & 0xFFFF));
                        data.Add(0xFF);
                        return Frame(c, 0x13, data);
                    }
                case 0x20:
                    {
                        // BB 82 20 <probe> <3 | TempOrHum << 4>: the 59-byte alarm plan, zeros
                        // when none was written for that query.
                        if (c.Length < 5) return null;
                        byte[] reply = new byte[59];
                        byte[] plan;
                        if (IrPlans.TryGetValue(c[3], out plan) && plan[5] == c[4]) Array.Copy(plan, reply, 59);
                        reply[0] = 0xBB; reply[1] = 0x82; reply[2] = 0x20; reply[3] = 0x37; reply[4] = c[3]; reply[5] = c[4];
                        return reply;
                    }
                default: return null;
            }
        }

        /// <summary>Thermocouple limits: LAN3 firmware uses sign and magnitude (bit 7 of the high byte), LAN2 plain, both in 1/4 °C.</summary>
        private int LimitRaw(double v)
        {
            if (!Firmware.Contains("LAN3")) return (int)Math.Round(v * 4) & 0xFFFF;
            return ((int)Math.Round(Math.Abs(v) * 4) & 0x7FFF) | (v < 0 ? 0x8000 : 0);
        }

        private double LimitValue(byte hi, byte lo)
        {
            if (!Firmware.Contains("LAN3")) return (hi * 256 + lo) * 0.25;
            double v = ((hi & 0x7F) * 256 + lo) * 0.25;
            return (hi & 0x80) != 0 ? -v : v;
        }

        // BB 81 xx: settings writes, acknowledged with 81 55 55 55 (exactly 4 bytes).
        private byte[] WriteSettings(byte[] c)
        {
            switch (c[2])
            {
                case 0x00: // BB 81 00 01 <index> <code>: DS18B20 calibration
                    Ordered(SimProbe.DS18B20).ElementAt(c[4]).Calibration = SimProbe.Ds18b20Cal(c[5]);
                    return Ack81;
                case 0x03: // AD calibration: no AD probes to hold it
                    return Ack81;
                case 0x04:
                    if (c[3] == 0x0C)
                    {
                        // BB 81 04 0C 00 80 L C CH LH 01 <index> FF
                        RelayLower = SimProbe.Signed16(c[6], c[7]) / 10.0;
                        RelayCeiling = SimProbe.Signed16(c[8], c[9]) / 10.0;
                        RelayCeilingHysteresis = SimProbe.Signed16(c[10], c[11]) / 10.0;
                        RelayLowerHysteresis = SimProbe.Signed16(c[12], c[13]) / 10.0;
                        RelayChannel = c[15];
                        return Ack81;
                    }
                    // BB 81 04 06 00 <control> v0 v1 v2 v3
                    RelayControl = c[5];
                    Array.Copy(c, 6, RelayValues, 0, 4);
                    return Ack81;
                case 0x05:
                    {
                        // BB 81 05 <n> <index> <code> FF: index 0-7 bus 1, 8-15 bus 2, by place on the bus.
                        int bus = c[4] < 8 ? 1 : 2;
                        Ordered(SimProbe.FM75).Where(p => p.Bus == bus).ElementAt(c[4] % 8).Calibration = SimProbe.DecimalCal(c[5]);
                        return Ack81;
                    }
                case 0x06:
                    {
                        SimProbe p = Ordered(SimProbe.SH10).ElementAt(c[4]);
                        p.Calibration = SimProbe.ShtCal(c[5]);
                        p.HumidityCalibration = SimProbe.ShtCal(c[6]);
                        return Ack81;
                    }
                case 0x07:
                    LcdShow = c[4] & 1;
                    LcdBacklight = (c[4] >> 1) & 3;
                    LcdUnits = (c[4] >> 3) & 1;
                    return Ack81;
                case 0x08: // thermocouple calibration, by channel number
                    Ordered(SimProbe.Max6675).First(p => p.Channel == c[4]).Calibration = SimProbe.DecimalCal(c[5]);
                    return Ack81;
                case 0x09:
                case 0x0A:
                    {
                        // BB 81 09|0A <n> (<channel> hi lo)×n FF
                        List<SimProbe> tc = Ordered(SimProbe.Max6675).ToList();
                        for (int i = 0; i < c[3]; i++)
                        {
                            SimProbe p = tc.First(q => q.Channel == c[4 + 3 * i]);
                            double v = LimitValue(c[5 + 3 * i], c[6 + 3 * i]);
                            if (c[2] == 0x09) p.HighLimit = v; else p.LowerLimit = v;
                        }
                        return Ack81;
                    }
                case 0x0C:
                    {
                        // BB 81 0C 04 (<channel> <mark> <hundredths>)×4
                        List<SimProbe> ad = Ordered(SimProbe.TM7705).ToList();
                        for (int i = 0; i < c[3]; i++)
                        {
                            SimProbe p = ad.FirstOrDefault(q => q.Channel == c[4 + 3 * i]);
                            if (p == null) continue;
                            byte mark = c[5 + 3 * i], v = c[6 + 3 * i];
                            p.Calibration = mark == 1 ? v / 100.0 : mark == 2 ? -v / 100.0 : 0;
                        }
                        return Ack81;
                    }
                case 0x0D:
                case 0x0E:
                    {
                        // BB 81 0D|0E 04 <sign flags> (<channel> hi lo)×4 [FF]
                        List<SimProbe> ad = Ordered(SimProbe.TM7705).ToList();
                        double scale = VoltageMultiple == 20 ? 160 : 40;
                        for (int i = 0; i < c[3]; i++)
                        {
                            int channel = c[5 + 3 * i];
                            SimProbe p = ad.FirstOrDefault(q => q.Channel == channel);
                            if (p == null) continue;
                            double v = Math.Round((c[6 + 3 * i] * 256 + c[7 + 3 * i]) * 1.25 / 65535 * scale, 2);
                            if ((c[4] & (1 << channel)) == 0) v = -v;
                            if (c[2] == 0x0D) p.HighLimit = v; else p.LowerLimit = v;
                        }
                        return Ack81;
                    }
                case 0x10:
                    {
                        // BB 81 10 01 <n> (hi lo)×n FF: current/voltage offsets in signed hundredths.
                        List<SimProbe> ch = Ordered(SimProbe.Current).ToList();
                        for (int i = 0; i < c[4] && i < ch.Count; i++)
                            ch[i].Calibration = SimProbe.Signed16(c[5 + 2 * i], c[6 + 2 * i]) / 100.0;
                        return Ack81;
                    }
                case 0x11:
                    // BB 81 11 13 00 <probe> <NumMoo> six signed 16-bit values FF
                    BuzzerProbe = c[5];
                    BuzzerNumMoo = c[6];
                    BuzzerCeiling = SimProbe.Signed16(c[7], c[8]);
                    BuzzerCeilingHysteresis = SimProbe.Signed16(c[9], c[10]);
                    BuzzerLower = SimProbe.Signed16(c[11], c[12]);
                    BuzzerLowerHysteresis = SimProbe.Signed16(c[13], c[14]);
                    BuzzerSoundMax = SimProbe.Signed16(c[15], c[16]);
                    BuzzerSoundMin = SimProbe.Signed16(c[17], c[18]);
                    return Ack81;
                case 0x21:
                    if (c.Length == 3) // read back command count (byte 5) and time (byte 7)
                        return Frame(c, 4, new byte[] { 0, (byte)IrCommandCount, 0, (byte)IrCommandTime });
                    {
                        // The 59-byte alarm plan for probe c[4], query c[5].
                        byte[] plan = new byte[59];
                        Array.Copy(c, plan, Math.Min(59, c.Length));
                        IrPlans[c[4]] = plan;
                        return Ack81;
                    }
                case 0x22: // BB 81 22 04 00 <time> 00 <count>
                    IrCommandTime = c[5];
                    IrCommandCount = c[7];
                    return Ack81;
                default:
                    return null;
            }
        }

        // BB 83 xx: controls, acknowledged with 83 55 55 55.
        private byte[] Control(byte[] c)
        {
            switch (c[2])
            {
                case 0x02: // BB 83 02 01 <state>
                    if (c.Length < 5) return Nak83;
                    RelayState = c[4];
                    return Ack83;
                case 0x11: // BB 83 11 06 <status> <NumMoo> max(2) min(2) FF: buzzer test
                    if (c.Length < 6) return Nak83;
                    BuzzerTestStatus = c[4];
                    return Ack83;
                case 0x20:
                    {
                        // BB 83 20 05 <code> d0 d1 d2 <xor>: infrared command
                        if (c.Length < 9 || (c[4] ^ c[5] ^ c[6] ^ c[7]) != c[8]) return Nak83;
                        switch (c[4])
                        {
                            case 0x02: AcModel = c[5] * 256 + c[6]; break;
                            case 0x04: AcPower = c[5] == 0xFF; break;
                            case 0x05: AcMode = c[5]; break;
                            case 0x06: AcTemperature = c[5]; break;
                            case 0x07: AcWind = c[5]; break;
                            case 0x08: AcSwing = c[5]; break;
                            case 0x88: LearnedCodes.Add(c[5]); break;
                            case 0x86:
                                if (!LearnedCodes.Contains(c[5])) return Nak83;
                                LastLaunchedCode = c[5];
                                break;
                            default: return Nak83;
                        }
                        LastIrCommand = c[4];
                        return Ack83;
                    }
                case 0x21: // BB 83 21 01 hi lo 00×6: second frame of the model command
                    if (c.Length < 6) return Nak83;
                    AcModel = c[4] * 256 + c[5];
                    return Ack83;
                default:
                    return null;
            }
        }
    }
}
