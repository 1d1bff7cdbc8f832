// Stands in for the 1W340 sensor device (LAN2/LAN3 module family): listens on TCP 5200 at its own
// address and answers the text configuration protocol and the binary BB 80/81/82/83/84 commands
// the way the program's IpDAL, IpDALH, IpDALBuzzer and GeneralCommon code sends and parses them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServers
{
    /// <summary>
    /// A simulated sensor device. Build it with Parse (config text) or Load (config file), then
    /// Start. All public state may be read and changed while it runs.
    /// </summary>
    public partial class DeviceSimulator : IDisposable
    {
        private readonly object sync = new object();
        private readonly Random random = new Random();
        private readonly List<Socket> connections = new List<Socket>();
        private TcpListener listener;
        private bool running, offline;
        private string pendingIp, pendingNetmask, pendingGateway, pendingHost, pendingUser, savedIp;

        public DeviceSimulator()
        {
            Ip = "127.0.0.2";
            Port = 5200;
            Netmask = "255.255.255.0";
            Gateway = "127.0.0.1";
            HostAddress = "203.0.113.10";
            UserName = "";
            Firmware = "1W340B_V1.0";
            Sht = 10;
            Probes = new List<SimProbe>();
            LearnedCodes = new HashSet<int>();
            IrPlans = new Dictionary<int, byte[]>();
            RelayValues = new byte[4];
            BuzzerTestStatus = -1;
        }

        /// <summary>Address the device listens on; changed by "set device ipaddress:" + "save configs!" + "device reset!".</summary>
        public string Ip { get; set; }
        public int Port { get; set; }
        /// <summary>MAC text as the device reports it, with '-' separators.</summary>
        public string Mac { get; set; }
        /// <summary>The firmware edition text after "firmware:", e.g. 1W340B_V1.0; it decides the personality.</summary>
        public string Firmware { get; set; }
        public string Netmask { get; set; }
        public string Gateway { get; set; }
        public string HostAddress { get; set; }
        public string UserName { get; set; }
        /// <summary>Humidity chip of the SH10 probes: 10 (SHT10) or 20 (SHT20).</summary>
        public int Sht { get; set; }
        public List<SimProbe> Probes { get; private set; }

        /// <summary>Smoke detector state (1W340K): true reports On.</summary>
        public bool Smoke { get; set; }
        /// <summary>Digital input state byte (BB 80 03 byte 4).</summary>
        public int InputState { get; set; }
        /// <summary>Relay state byte (BB 80 03 byte 5), switched by BB 83 02 01 &lt;state&gt;.</summary>
        public int RelayState { get; set; }
        /// <summary>B/D relay control byte: 0x80 | probe type &lt;&lt; 4 | probe index; 0 means no control probe.</summary>
        public byte RelayControl { get; set; }
        /// <summary>B/D relay: the four value bytes (hysteresis hi lo, alarm hi lo) as the program wrote them.</summary>
        public byte[] RelayValues { get; private set; }
        /// <summary>F/H relay (mRlay): limits in °C, one decimal.</summary>
        public double RelayLower { get; set; }
        public double RelayCeiling { get; set; }
        public double RelayCeilingHysteresis { get; set; }
        public double RelayLowerHysteresis { get; set; }
        public int RelayChannel { get; set; }

        /// <summary>D: LCD show (0/1), backlight (0-3), units (0/1).</summary>
        public int LcdShow { get; set; }
        public int LcdBacklight { get; set; }
        public int LcdUnits { get; set; }

        /// <summary>1W340F buzzer settings as the raw signed numbers of BB 81 11.</summary>
        public int BuzzerProbe { get; set; }
        public int BuzzerNumMoo { get; set; }
        public int BuzzerCeiling { get; set; }
        public int BuzzerCeilingHysteresis { get; set; }
        public int BuzzerLower { get; set; }
        public int BuzzerLowerHysteresis { get; set; }
        public int BuzzerSoundMax { get; set; }
        public int BuzzerSoundMin { get; set; }
        /// <summary>Status byte of the last buzzer test (BB 83 11); -1 before any.</summary>
        public int BuzzerTestStatus { get; set; }

        /// <summary>1W340G infrared air-conditioner state.</summary>
        public int AcModel { get; set; }
        public bool AcPower { get; set; }
        public int AcMode { get; set; }
        public int AcTemperature { get; set; }
        public int AcWind { get; set; }
        public int AcSwing { get; set; }
        public HashSet<int> LearnedCodes { get; private set; }
        /// <summary>Function code of the last accepted IR command (0x02, 0x04 … 0x86, 0x88); 0 before any.</summary>
        public int LastIrCommand { get; set; }
        /// <summary>Code slot sent by the last 0x86 (launch learned code); -1 before any.</summary>
        public int LastLaunchedCode { get; set; } = -1;
        /// <summary>IR alarm plans by probe id byte: the 59-byte BB 81 21 frame as written.</summary>
        public Dictionary<int, byte[]> IrPlans { get; private set; }
        public int IrCommandCount { get; set; }
        public int IrCommandTime { get; set; }

        /// <summary>Times "device reset!" was obeyed.</summary>
        public int ResetCount { get; private set; }
        /// <summary>Hex text of the last command received.</summary>
        public string LastCommand { get; private set; }
        /// <summary>Where to log traffic; null logs nothing.</summary>
        public TextWriter Log { get; set; }

        /// <summary>
        /// A device that stops answering: while true the listener is closed (new connects are
        /// refused) and open connections get no replies.
        /// </summary>
        public bool Offline
        {
            get { lock (sync) return offline; }
            set
            {
                lock (sync)
                {
                    if (offline == value) return;
                    offline = value;
                    if (!running) return;
                    if (offline) CloseListener(); else OpenListener();
                }
            }
        }

        public bool IsThermocouple { get { return Firmware.Contains("LAN2thermocouple") || Firmware.Contains("LAN3thermocouple"); } }
        public bool IsVoltage { get { return Firmware.StartsWith("LAN2AD", StringComparison.Ordinal); } }
        public bool IsLcd { get { return Firmware.StartsWith("1W340D", StringComparison.Ordinal); } }
        /// <summary>1W340F_ (buzzer) and 1W340H_ (current/voltage) use the 16-byte relay layout.</summary>
        public bool HasLimitRelay { get { return Firmware.Contains("1W340F_") || Firmware.Contains("1W340H_"); } }
        /// <summary>LAN2AD1 is the ±5 V model, LAN2AD2 the ±20 V one.</summary>
        public int VoltageMultiple { get { return Firmware.StartsWith("LAN2AD2", StringComparison.Ordinal) ? 20 : 5; } }

        public SimProbe FindProbe(string kind, int index)
        {
            return Ordered(kind).ElementAtOrDefault(index);
        }

        public static DeviceSimulator Load(string path)
        {
            return Parse(File.ReadAllText(path));
        }

        /// <summary>
        /// Reads "key=value" lines ('#' starts a comment). Probe lines are
        /// "probe=KIND key=value ...". See devices/*.cfg for every key.
        /// </summary>
        public static DeviceSimulator Parse(string text)
        {
            DeviceSimulator d = new DeviceSimulator();
            double drift = 0.3;
            List<string[]> probeLines = new List<string[]>();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash);
                line = line.Trim();
                if (line == "") continue;
                if (line.StartsWith("probe=", StringComparison.Ordinal))
                {
                    probeLines.Add(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                    continue;
                }
                string key = KeyOf(line), value = ValueOf(line);
                switch (key)
                {
                    case "ip": d.Ip = value; break;
                    case "port": d.Port = int.Parse(value); break;
                    case "mac": d.Mac = value; break;
                    case "firmware": d.Firmware = value; break;
                    case "netmask": d.Netmask = value; break;
                    case "gateway": d.Gateway = value; break;
                    case "host": d.HostAddress = value; break;
                    case "user": d.UserName = value; break;
                    case "sht": d.Sht = int.Parse(value); break;
                    case "drift": drift = Num(value); break;
                    case "smoke": d.Smoke = value == "on"; break;
                    case "input": d.InputState = int.Parse(value); break;
                    case "relay": d.RelayState = int.Parse(value); break;
                    case "relaycontrol":
                        {
                            string[] p = value.Split(',');
                            d.SetRelayControl(int.Parse(p[0]), int.Parse(p[1]), Num(p[2]), Num(p[3]));
                            break;
                        }
                    case "lcd":
                        {
                            string[] p = value.Split(',');
                            d.LcdShow = int.Parse(p[0]); d.LcdBacklight = int.Parse(p[1]); d.LcdUnits = int.Parse(p[2]);
                            break;
                        }
                    case "acmodel": d.AcModel = int.Parse(value); break;
                    case "ircodes":
                        foreach (string c in value.Split(',')) d.LearnedCodes.Add(int.Parse(c));
                        break;
                    default: throw new FormatException("unknown device key '" + key + "'");
                }
            }
            foreach (string[] tokens in probeLines)
            {
                SimProbe p = new SimProbe(ValueOf(tokens[0]));
                p.Drift = p.Kind == SimProbe.TM7705 || p.Kind == SimProbe.Current || p.Kind == SimProbe.Voltage ? drift / 50 : drift;
                bool hasChannel = false;
                foreach (string token in tokens.Skip(1))
                {
                    string value = ValueOf(token);
                    switch (KeyOf(token))
                    {
                        case "ch": p.Channel = int.Parse(value); hasChannel = true; break;
                        case "bus": p.Bus = int.Parse(value); break;
                        case "id":
                            if (p.Kind == SimProbe.DS18B20) p.Rom = value; else p.Name = value;
                            break;
                        case "temp": case "volt": case "amp": case "value": p.Value = Num(value); break;
                        case "hum": p.Humidity = Num(value); break;
                        case "cal": p.Calibration = Num(value); break;
                        case "humcal": p.HumidityCalibration = Num(value); break;
                        case "high": p.HighLimit = Num(value); break;
                        case "low": p.LowerLimit = Num(value); break;
                        case "drift": p.Drift = Num(value); break;
                        default: throw new FormatException("unknown probe key '" + KeyOf(token) + "'");
                    }
                }
                // Without ch= a probe takes the next free place among its kind (on its bus for FM75).
                if (!hasChannel) p.Channel = d.Ordered(p.Kind).Count(q => q.Bus == p.Bus);
                d.Probes.Add(p);
            }
            d.Complete();
            // Every calibration must have a device encoding.
            foreach (SimProbe p in d.Probes)
                if (p.Kind == SimProbe.FM75 || p.Kind == SimProbe.Max6675) SimProbe.DecimalCalCode(p.Calibration);
            return d;
        }

        private static string KeyOf(string s)
        {
            int eq = s.IndexOf('=');
            if (eq < 0) throw new FormatException("expected key=value: '" + s + "'");
            return s.Substring(0, eq).Trim();
        }

        private static string ValueOf(string s)
        {
            return s.Substring(s.IndexOf('=') + 1).Trim();
        }

        private static double Num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>Fills the MAC and the DS18B20 ROMs that were not given, and checks the first ROM.</summary>
        private void Complete()
        {
            if (string.IsNullOrEmpty(Mac))
            {
                byte[] a = IPAddress.Parse(Ip).GetAddressBytes();
                Mac = string.Format("02-1A-{0:X2}-{1:X2}-{2:X2}-{3:X2}", a[0], a[1], a[2], a[3]);
            }
            foreach (SimProbe p in Probes)
            {
                // Discovery reports ports in one mask byte per bus.
                bool portKind = p.Kind != SimProbe.TM7705 && p.Kind != SimProbe.Current && p.Kind != SimProbe.Voltage;
                if (portKind && (p.Channel < 0 || p.Channel > 7) || p.Bus < 1 || p.Bus > 2)
                    throw new FormatException(p.Kind + " ch=" + p.Channel + " bus=" + p.Bus + " is out of range (ch 0-7, bus 1-2)");
            }
            List<SimProbe> ds = Ordered(SimProbe.DS18B20).ToList();
            int mask = PortMask(ds);
            byte[] mac = Mac.Split('-', ':').Select(h => Convert.ToByte(h, 16)).ToArray();
            for (int i = 0; i < ds.Count; i++)
            {
                if (ds[i].Rom != null) continue;
                byte[] rom = { 0x28, (byte)(i == 0 ? mask : 0x10 + ds[i].Channel), mac[2], mac[3], mac[4], mac[5], (byte)ds[i].Channel, 0 };
                rom[7] = Crc8(rom, 7);
                ds[i].Rom = string.Join("-", rom.Select(b => b.ToString()));
            }
            // The program reads the port mask from the second byte of the first ROM record.
            if (ds.Count > 0 && RomBytes(ds[0])[1] != mask)
                throw new FormatException("the second byte of the first DS18B20 id (" + ds[0].Rom + ") must be the port mask " + mask);
        }

        private static byte Crc8(byte[] data, int count)
        {
            byte crc = 0;
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                for (int k = 0; k < 8; k++)
                {
                    bool mix = ((crc ^ b) & 1) != 0;
                    crc >>= 1;
                    if (mix) crc ^= 0x8C;
                    b >>= 1;
                }
            }
            return crc;
        }

        internal static byte[] RomBytes(SimProbe p)
        {
            return p.Rom.Split('-').Select(byte.Parse).ToArray();
        }

        private static int PortMask(IEnumerable<SimProbe> probes)
        {
            int mask = 0;
            foreach (SimProbe p in probes) mask |= 1 << p.Channel;
            return mask & 0xFF;
        }

        /// <summary>Probes of one kind in the order the device reports them.</summary>
        internal IEnumerable<SimProbe> Ordered(string kind)
        {
            if (kind == SimProbe.Current || kind == SimProbe.Voltage)
                return Probes.Where(p => p.Kind == SimProbe.Current || p.Kind == SimProbe.Voltage).OrderBy(p => p.Channel);
            return Probes.Where(p => p.Kind == kind).OrderBy(p => p.Bus).ThenBy(p => p.Channel);
        }

        /// <summary>B/D relay: encodes the control probe and values the way the program's SetRelayInfo does (type 0 DS18B20, 2 FM75, 3 SH10).</summary>
        public void SetRelayControl(int type, int index, double hysteresis, double alarm)
        {
            RelayControl = (byte)(0x80 | type << 4 | index);
            if (type == 3)
            {
                SimProbe.Put16(RelayValues, 0, (int)Math.Round((hysteresis + 40) * 100));
                SimProbe.Put16(RelayValues, 2, (int)Math.Round((alarm + 40) * 100));
            }
            else if (type == 2)
            {
                RelayValues[0] = (byte)(int)hysteresis;
                RelayValues[1] = (byte)((int)Math.Round((hysteresis - (int)hysteresis) * 16) << 4);
                RelayValues[2] = (byte)((int)Math.Round((alarm - (int)alarm) * 16) << 4);
                RelayValues[3] = (byte)(int)alarm;
            }
            else
            {
                SimProbe.Put16(RelayValues, 0, (int)Math.Round(hysteresis / 0.0625) & 0xFFFF);
                SimProbe.Put16(RelayValues, 2, (int)Math.Round(alarm / 0.0625) & 0xFFFF);
            }
        }

        /// <summary>B/D relay: the hysteresis value decoded the way the program's GetRelayInfo does.</summary>
        public double RelayHysteresis
        {
            get
            {
                byte[] v = RelayValues;
                switch (RelayControl & 0x70)
                {
                    case 0x20: return (sbyte)v[0] + ((v[1] >> 4) & 0xF) * 0.0625;
                    case 0x30: return (v[0] * 256 + v[1]) * 0.01 - 40;
                    default: return (short)(v[0] * 256 + v[1]) * 0.0625;
                }
            }
        }

        /// <summary>B/D relay: the alarm value decoded the way the program's GetRelayInfo does.</summary>
        public double RelayAlarm
        {
            get
            {
                byte[] v = RelayValues;
                switch (RelayControl & 0x70)
                {
                    case 0x20: return (sbyte)v[3] + ((v[2] >> 4) & 0xF) * 0.0625;
                    case 0x30: return (v[2] * 256 + v[3]) * 0.01 - 40;
                    default: return (short)(v[2] * 256 + v[3]) * 0.0625;
                }
            }
        }

        /// <summary>The reply to "display configs!".</summary>
        public string DisplayConfigs()
        {
            lock (sync)
            {
                return "MAC address:" + Mac + "\r\n"
                    + "device netmask:" + Netmask + "\r\n"
                    + "device gateway:" + Gateway + "\r\n"
                    + "host ipaddress:" + HostAddress + "\r\n"
                    + "device ipaddress:" + Ip + "\r\n"
                    + "user name:" + UserName + "\r\n"
                    + "firmware:" + Firmware + "\r\n";
            }
        }

        public void Start()
        {
            lock (sync)
            {
                if (running) return;
                Complete();
                running = true;
                if (!offline) OpenListener();
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                running = false;
                CloseListener();
                foreach (Socket s in connections.ToArray())
                {
                    try { s.Close(); } catch (Exception) { }
                }
                connections.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void OpenListener()
        {
            TcpListener l = new TcpListener(IPAddress.Parse(Ip), Port);
            try
            {
                l.Start(32);
            }
            catch (SocketException e)
            {
                Write("cannot listen on " + Ip + ":" + Port + ": " + e.Message);
                return;
            }
            listener = l;
            Write("listening on " + Ip + ":" + Port + " as firmware:" + Firmware);
            Thread t = new Thread(() => AcceptLoop(l));
            t.IsBackground = true;
            t.Name = "device " + Ip + " accept";
            t.Start();
        }

        private void CloseListener()
        {
            if (listener == null) return;
            listener.Stop();
            listener = null;
        }

        private void AcceptLoop(TcpListener l)
        {
            while (true)
            {
                Socket s;
                try
                {
                    s = l.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                lock (sync)
                {
                    if (l != listener)
                    {
                        s.Close();
                        return;
                    }
                    connections.Add(s);
                }
                s.NoDelay = true;
                Thread t = new Thread(() => Serve(s));
                t.IsBackground = true;
                t.Name = "device " + Ip + " connection";
                t.Start();
            }
        }

        private void Serve(Socket s)
        {
            byte[] buffer = new byte[8192];
            try
            {
                while (true)
                {
                    int n = s.Receive(buffer);
                    if (n <= 0) break;
                    byte[] command = new byte[n];
                    Array.Copy(buffer, command, n);
                    byte[] reply;
                    bool reset = false;
                    lock (sync)
                    {
                        if (offline) continue;
                        LastCommand = Hex(command);
                        try
                        {
                            reply = Handle(command, ref reset);
                        }
                        catch (Exception e)
                        {
                            Write("cannot answer " + Hex(command) + ": " + e.Message);
                            reply = null;
                        }
                    }
                    Write("<- " + Describe(command) + (reply != null ? "   -> " + Describe(reply) : reset ? "   -> reset" : "   (no reply)"));
                    if (reset)
                    {
                        Reboot(s);
                        return;
                    }
                    if (reply != null) s.Send(reply);
                }
            }
            catch (Exception)
            {
            }
            lock (sync) connections.Remove(s);
            try { s.Close(); } catch (Exception) { }
        }

        /// <summary>
        /// "device reset!": the connection that sent it is reset with RST (the program counts a
        /// Receive that throws as success). A saved new address then takes effect, and every
        /// connection to the old address is reset too.
        /// </summary>
        private void Reboot(Socket s)
        {
            lock (sync)
            {
                ResetCount++;
                List<Socket> dropped = new List<Socket> { s };
                if (savedIp != null && savedIp != Ip)
                {
                    dropped = connections.ToList();
                    CloseListener();
                    Ip = savedIp;
                    if (running && !offline) OpenListener();
                }
                savedIp = null;
                foreach (Socket c in dropped)
                {
                    try
                    {
                        c.LingerState = new LingerOption(true, 0);
                        c.Close();
                    }
                    catch (Exception) { }
                    connections.Remove(c);
                }
            }
        }

        /// <summary>
        /// The reply the device gives to one command (text or binary), or null when it gives none;
        /// for stand-ins that carry device traffic over another link (the relay server).
        /// </summary>
        public byte[] Answer(byte[] command)
        {
            bool reset = false;
            lock (sync) return Handle(command, ref reset);
        }

        private byte[] Handle(byte[] c, ref bool reset)
        {
            if (c.Length >= 3 && c[0] == 0xBB) return HandleBinary(c);
            string text = Encoding.ASCII.GetString(c).Trim('\0', '\r', '\n', ' ');
            if (text == "call obtafen!") return Ascii("enter config state.\r\n");
            if (text == "display configs!") return Ascii(DisplayConfigs());
            if (text == "bye obtafen!") return Ascii("exit config state.\r\n");
            if (text == "save configs!")
            {
                if (pendingNetmask != null) Netmask = pendingNetmask;
                if (pendingGateway != null) Gateway = pendingGateway;
                if (pendingHost != null) HostAddress = pendingHost;
                if (pendingUser != null) UserName = pendingUser;
                if (pendingIp != null) savedIp = pendingIp;
                pendingIp = pendingNetmask = pendingGateway = pendingHost = pendingUser = null;
                return Ascii("save configs ok.\r\n");
            }
            if (text == "device reset!")
            {
                reset = true;
                return null;
            }
            // A "set" reply is shorter than the command: UpdateGateway/Netmask/HostAddress read it
            // into a buffer the size of the command.
            if (text.StartsWith("set ", StringComparison.Ordinal) && text.Contains(":"))
            {
                string key = text.Substring(4, text.IndexOf(':') - 4), value = text.Substring(text.IndexOf(':') + 1).Trim();
                switch (key)
                {
                    case "device ipaddress": pendingIp = value; break;
                    case "device netmask": pendingNetmask = value; break;
                    case "device gateway": pendingGateway = value; break;
                    case "host ipaddress": pendingHost = value; break;
                    case "user name": pendingUser = value; break;
                    default: return null;
                }
                return Ascii(key + ":" + value + "\n");
            }
            return null;
        }

        private static byte[] Ascii(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        private static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace('-', ' ');
        }

        private static string Describe(byte[] b)
        {
            if (b.Length > 0 && (b[0] == 0xBB || b[0] == 0x81 || b[0] == 0x83)) return Hex(b);
            return "\"" + Encoding.ASCII.GetString(b).Replace("\r", "").Replace("\n", "|") + "\"";
        }

        private void Write(string message)
        {
            TextWriter log = Log;
            if (log != null) log.WriteLine("[" + DateTime.Now.ToString("HH:mm:ss.fff") + " " + Ip + "] " + message);
        }
    }
}
