// Stands in for one probe or measuring channel of the 1W340 sensor device (DS18B20, FM75, SH10,
// Max6675 thermocouple, TM7705 voltage input, current/voltage transformer channel), with the raw
// encodings the device puts on the wire.
using System;

namespace StandInServers
{
    /// <summary>
    /// One probe of a simulated device. Value is the reading in its own unit (°C, V or A) and
    /// drifts a little around the value last set, up to Drift either way.
    /// </summary>
    public class SimProbe
    {
        public const string DS18B20 = "DS18B20", FM75 = "FM75", SH10 = "SH10", Max6675 = "Max6675",
            TM7705 = "TM7705", Current = "Current", Voltage = "Voltage";

        private double value, baseValue, humidity, baseHumidity;

        public SimProbe(string kind)
        {
            switch (kind)
            {
                case DS18B20: case FM75: case SH10: case Max6675: case TM7705: case Current: case Voltage:
                    Kind = kind;
                    break;
                default:
                    throw new FormatException("unknown probe kind '" + kind + "'");
            }
            Bus = 1;
        }

        /// <summary>DS18B20, FM75, SH10, Max6675, TM7705, Current or Voltage.</summary>
        public string Kind { get; private set; }
        /// <summary>Port bit (DS18B20, FM75, SH10), channel (Max6675, TM7705) or slot (Current, Voltage).</summary>
        public int Channel { get; set; }
        /// <summary>FM75 only: bus 1 (port A) or 2 (port B).</summary>
        public int Bus { get; set; }
        /// <summary>DS18B20 only: the 8-byte 1-Wire ROM as decimal bytes joined by '-' (the program's TantouId).</summary>
        public string Rom { get; set; }
        /// <summary>Current/Voltage only: the channel name sent in the 8-byte name block.</summary>
        public string Name { get; set; }
        /// <summary>Largest drift away from the set value, in the reading's unit. 0 keeps readings exact.</summary>
        public double Drift { get; set; }

        /// <summary>The reading: °C, or V for TM7705/Voltage, or A for Current. Setting it also sets the drift centre.</summary>
        public double Value
        {
            get { return value; }
            set { this.value = baseValue = value; }
        }

        /// <summary>SH10 only: relative humidity in %.</summary>
        public double Humidity
        {
            get { return humidity; }
            set { humidity = baseHumidity = value; }
        }

        /// <summary>Calibration held in the device: temperature offset (°C), TM7705 offset (V), or Current/Voltage offset.</summary>
        public double Calibration { get; set; }
        /// <summary>SH10 only: humidity calibration held in the device.</summary>
        public double HumidityCalibration { get; set; }
        /// <summary>Max6675 and TM7705: upper alarm limit held in the device.</summary>
        public double HighLimit { get; set; }
        /// <summary>Max6675 and TM7705: lower alarm limit held in the device.</summary>
        public double LowerLimit { get; set; }

        /// <summary>The TantouId the program gives this probe.</summary>
        public string Id
        {
            get
            {
                if (Kind == DS18B20) return Rom;
                if (Kind == Current) return "A_" + Channel;
                if (Kind == Voltage) return "V_" + Channel;
                return Channel.ToString();
            }
        }

        internal void Step(Random random)
        {
            if (Drift <= 0) return;
            value = Math.Max(baseValue - Drift, Math.Min(baseValue + Drift, value + (random.NextDouble() - 0.5) * Drift / 2));
            if (Kind == SH10)
                humidity = Math.Max(Math.Max(0.5, baseHumidity - Drift), Math.Min(Math.Min(99.5, baseHumidity + Drift), humidity + (random.NextDouble() - 0.5) * Drift / 2));
        }

        internal static void Put16(byte[] b, int at, int raw)
        {
            b[at] = (byte)((raw >> 8) & 0xFF);
            b[at + 1] = (byte)(raw & 0xFF);
        }

        internal static int Signed16(byte hi, byte lo)
        {
            return (short)(hi << 8 | lo);
        }

        /// <summary>DS18B20: 1/16 °C two's complement.</summary>
        internal static int Ds18b20Raw(double t)
        {
            return (int)Math.Round(t * 16) & 0xFFFF;
        }

        /// <summary>FM75: 12-bit two's complement in 1/16 °C, left-justified in 16 bits.</summary>
        internal static int Fm75Raw(double t)
        {
            return ((int)Math.Round(t * 16) << 4) & 0xFFFF;
        }

        /// <summary>Max6675 family: 14-bit two's complement in 1/4 °C.</summary>
        internal static int ThermocoupleRaw(double t)
        {
            return (int)Math.Round(t * 4) & 0x3FFF;
        }

        /// <summary>SHT10 temperature: raw·0.01 − 40; SHT20: (raw·1.07 − 4685)/100.</summary>
        internal static int ShtTemperatureRaw(double t, int sht)
        {
            double raw = sht == 10 ? (t + 40) * 100 : (t * 100 + 4685) / 1.07;
            return Math.Max(0, Math.Min(0xFFFF, (int)Math.Round(raw)));
        }

        /// <summary>
        /// SHT10 humidity: the raw count that the program's GetHUM turns into rh at temperature t
        /// (searched on the rising part of its curve). SHT20: (raw·3.05 − 600)/100.
        /// </summary>
        internal static int ShtHumidityRaw(double rh, double t, int sht)
        {
            if (sht != 10) return Math.Max(0, Math.Min(0xFFFF, (int)Math.Round((rh * 100 + 600) / 3.05)));
            int lo = 0, hi = 7000;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (Sht10Humidity(t, mid) < rh) lo = mid; else hi = mid;
            }
            return Math.Abs(Sht10Humidity(t, lo) - rh) <= Math.Abs(Sht10Humidity(t, hi) - rh) ? lo : hi;
        }

        private static double Sht10Humidity(double t, int m)
        {
            return (t - 25) * (0.01 + 0.00008 * m) + (-0.0000028 * m * m + 0.0405 * m - 4.00);
        }

        /// <summary>DS18B20 calibration byte: −8…7 °C in the high nibble (8…15 mean −8…−1).</summary>
        internal static byte Ds18b20CalCode(double cal)
        {
            int c = (int)Math.Round(cal);
            return (byte)((c < 0 ? 16 + c : c) * 16);
        }

        internal static double Ds18b20Cal(byte code)
        {
            int n = code / 16;
            return n >= 8 ? n - 16 : n;
        }

        /// <summary>
        /// FM75/thermocouple calibration byte: decimal digits, the last one a code (0/2 +, 1/3 −,
        /// with the point before the last digit or before all digits; 4/5 a whole ±).
        /// </summary>
        internal static byte DecimalCalCode(double cal)
        {
            if (cal == 0) return 0;
            double a = Math.Abs(cal);
            string text = a.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture);
            string code;
            int dot = text.IndexOf('.');
            if (dot < 0)
                code = text + (cal > 0 ? "4" : "5");
            else
            {
                string digits = Math.Round(a * Math.Pow(10, text.Length - dot - 1)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (a < 1) code = digits + (cal > 0 ? "2" : "3");
                else if (text.Length - dot - 1 == 1) code = digits + (cal > 0 ? "0" : "1");
                else code = "999";
            }
            int n = int.Parse(code);
            if (n > 255 || DecimalCal((byte)n) != cal) throw new FormatException("calibration " + cal + " has no device code");
            return (byte)n;
        }

        internal static double DecimalCal(byte code)
        {
            string s = code.ToString();
            string last = s.Substring(s.Length - 1);
            string digits = s.Substring(0, s.Length - 1);
            if (digits == "") return 0;
            int n = int.Parse(digits);
            switch (last)
            {
                case "0": return digits.Length > 1 ? n / Math.Pow(10, digits.Length - 1) : 0;
                case "1": return digits.Length > 1 ? -n / Math.Pow(10, digits.Length - 1) : 0;
                case "2": return n / Math.Pow(10, digits.Length);
                case "3": return -n / Math.Pow(10, digits.Length);
                case "4": return n;
                case "5": return -n;
                default: return 0;
            }
        }

        /// <summary>SH10 calibration byte: signed, 1/16 steps.</summary>
        internal static byte ShtCalCode(double cal)
        {
            return (byte)(sbyte)Math.Round(cal * 16);
        }

        internal static double ShtCal(byte code)
        {
            return (sbyte)code * 0.0625;
        }
    }
}
