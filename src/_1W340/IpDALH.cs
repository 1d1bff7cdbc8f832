/*
 * Exchanges short binary command frames with devices over sockets that DBVellanix.sockets keeps
 * per IP. It also holds a relay-threshold settings class and a dialog for changing a device's host
 * address. Every frame starts with byte BB, and each exchange is one Send, a fixed sleep, then one
 * Receive; replies carry a channel count at offset 4 followed by per-channel fields, with numbers
 * as 16-bit big-endian signed values that StringToHexBytes and byteToHexStr encode and decode.
 * GetData has to run first: it builds device.Tantoulist from channel names, sets VoltageCureeCount
 * and calls GetXioayan for each channel's offset, and GetCurreData and SetXiaoyanData match
 * entries by the number in their ids. SetXiaoyanData and SetRelayInfo write settings and compare
 * the reply with 81 55 55 55, while GetRelayInfo reads thresholds back into device.Rlay.
 * ModifyHostAddress pauses the main form's RealTempTimer and disables its Start and Stop buttons
 * while open, restoring them on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Data;
using System.Windows.Forms;

using TcpTest.ADL;
using TcpTest.Model;


using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Static helpers only; each exchange parses whatever the single Receive after the sleep
    /// returned, into a buffer sized by the socket's ReceiveBufferSize.
    /// </summary>
    public class IpDALH
    {
        /// <summary>
        /// 字节转2进制字符
        /// </summary>
        public static string byteToBit(byte b)
        {
            // Emits the eight bits most significant first, e.g. 0xA5 gives "10100101"; starting
            // from "" makes each (byte) digit append as text.
            return ""
                + (byte)((b >> 7) & 0x1) + (byte)((b >> 6) & 0x1)
                + (byte)((b >> 5) & 0x1) + (byte)((b >> 4) & 0x1)
                + (byte)((b >> 3) & 0x1) + (byte)((b >> 2) & 0x1)
                + (byte)((b >> 1) & 0x1) + (byte)((b >> 0) & 0x1);
        }
        /// <summary>
        /// 将十进制的字符串转十六进制数组
        /// </summary>
        public static byte[] StringToHexBytes(string inputstring)
        {
            // Parses decimal text to int and returns its low 16 bits as two big-endian bytes:
            // "255" becomes 00 FF. Text that is not an integer, such as "25.5", or is outside int
            // range returns null instead of throwing.
            try
            {
                int d = Convert.ToInt32(inputstring);
                string temp = string.Format("{0:X4}", d);
                // Values above FFFF or below zero format wider than four digits (-5 gives
                // FFFFFFFB), so only the last four are kept: -5 is sent as FF FB and 70000 wraps
                // to 11 70.
                if (temp.Length > 4)
                {
                    temp = temp.Substring(temp.Length - 4, 4);
                }
                byte[] buffer = new byte[2];
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = Convert.ToByte(Convert.ToInt32(temp.Substring(i * 2, 2), 16));
                }
                return buffer;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the bytes as one big-endian two's-complement number and returns it as decimal
        /// text; it is built for two bytes, since the negative path pads and flips exactly 16 bits.
        /// Null gives an empty string, and an empty array throws from Substring.
        /// </summary>
        public static string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            try
            {
                if (bytes != null)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        returnStr += bytes[i].ToString("X2");
                    }
                    string str = returnStr.Substring(0, 2);//获取高位字节
                    // Masking with 0x80 yields 0 or 128, so this is true exactly when the first
                    // byte's top bit is set.
                    if (((Convert.ToInt32(returnStr.Substring(0, 2), 16)) & 0x80) > 127)
                    {
                        string strbinstr = String.Empty;
                        // Negates by hand: each bit is flipped (character 48 is '0') and one is
                        // added, e.g. FF FB is 1111111111111011, flips to 4, plus 1 gives "-5".
                        foreach (char var in Convert.ToString(Convert.ToInt32(returnStr, 16), 2).PadLeft(16, '0').ToArray())
                        {
                            if (Convert.ToInt32(var) == 48)
                            {
                                strbinstr += "1";
                            }
                            else
                            {
                                strbinstr += "0";
                            }
                        }
                        Int32 reStr = Convert.ToInt32(strbinstr, 2) + 1;
                        returnStr = "-" + reStr;
                    }
                    else
                        returnStr = Convert.ToString(Convert.ToInt32(returnStr, 16));

                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return returnStr;
        }
        /// <summary>
        /// 获取组件信息
        /// </summary>
        public static void GetData(DeviceModel device)
        {
            // The socket lookup and the Connected check sit outside the try, so a failure there
            // reaches the caller; everything after Send is swallowed by the empty catch.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            // Query frame BB 84 10 01 asks for the channel name list.
            byte[] st = new byte[4] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("10", 16), Convert.ToByte("01", 16) };

            //等待与主机建立连接
            if (clienttest.Connected)
            {
                {
                    try
                    {
                        byte[] resultData = new byte[clienttest.ReceiveBufferSize];
                        int byteCount = 0;
                        clienttest.Send(st, st.Length, SocketFlags.None);
                        Thread.Sleep(200);
                        byteCount = clienttest.Receive(resultData);
                        if (byteCount > 4)
                        {
                            // Reply layout: byte 4 is the channel count and channel i's 8-byte
                            // name field starts at 6 + 8*i; byte 5 is not read. With count 2,
                            // channel 1's name is bytes 14..21.
                            int tantouNum = Convert.ToInt32(resultData[4]);
                            for (int i = 0; i < tantouNum; i++)
                            {
                                TantouModel t = new TantouModel();
                                string s = "";
                                for (int j = 0; j < 8; j++)
                                {
                                    // Stops at the received length, so a truncated reply leaves
                                    // later channels without an entry instead of reading stale
                                    // buffer bytes.
                                    if (6 + i * 8 + j >= byteCount)
                                    {
                                        break;
                                    }
                                    // Zero bytes are padding inside the name field and are
                                    // skipped.
                                    if (resultData[6 + i * 8 + j] == 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        s += Encoding.ASCII.GetString(new byte[] { resultData[6 + i * 8 + j] });
                                        // After each nonzero byte the text so far is tested for A
                                        // before V, and the first such letter in the field sets
                                        // the type, e.g. 'V','A',0... gives V_i; a field with
                                        // neither letter adds no entry for that channel.
                                        if (s.Contains("A"))
                                        {
                                            t.TantouType = "_A";
                                            t.TantouId = "A_" + i;
                                            t.Tantouname = "A_" + i;
                                            device.Tantoulist.Add(t);
                                            break;
                                        }
                                        if (s.Contains("V"))
                                        {
                                            t.TantouType = "_V";
                                            t.TantouId = "V_" + i;
                                            t.Tantouname = "V_" + i;
                                            device.Tantoulist.Add(t);
                                            break;
                                        }
                                    }
                                }
                            }
                            // The count includes channels that got no entry, so it can exceed
                            // Tantoulist.Count; SetXiaoyanData sizes its frame by it. The offsets
                            // are then fetched on the same socket.
                            device.VoltageCureeCount = tantouNum; ;
                            //接受校验信息
                            GetXioayan(clienttest, device.Tantoulist);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 获取探头信息
        /// </summary>
        /// <param name="clienttest">设备连接</param>
        /// <param name="tantoulist">探头集合</param>
        public static void GetCurreData(Socket clienttest, List<TantouModel> tantoulist)
        {
            // Sends BB 80 10 01 and has no catch, so socket errors and unparsable ids reach the
            // caller.
            byte[] st = new byte[4] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("10", 16), Convert.ToByte("01", 16) };
            byte[] resultData = new byte[clienttest.ReceiveBufferSize];
            int byteCount = 0;
            clienttest.Send(st, st.Length, SocketFlags.None);
            Thread.Sleep(200);
            byteCount = clienttest.Receive(resultData);
            Thread.Sleep(100);
            if (byteCount > 4)
            {
                // Byte 4 is the channel count and channel i's raw reading is the big-endian pair
                // at 5 + 2i and 6 + 2i; the loop stops at the first pair whose second byte was not
                // received.
                int tantouNum = resultData[4];
                for (int i = 0; i < tantouNum; i++)
                {
                    if (i * 2 + 6 >= byteCount)
                    {
                        break;
                    }
                    double k = 0;
                    foreach (TantouModel m in tantoulist)
                    {
                        // The number after A_ or V_ in the id selects the entry, so the list must
                        // come from GetData; an id without that form makes Convert.ToInt32 throw.
                        if (Convert.ToInt32(m.TantouId.Replace("V_", "").Replace("A_", "")) == i)
                        {
                            if (m.TantouType == "_A")
                            {
                                // Scaled as raw / 1025 * 2.4 * 0.707 * 20 plus the stored offset:
                                // raw 1025 with offset 0 gives 33.936.
                                k = (resultData[i * 2 + 5] * 256 + resultData[i * 2 + 6]) / (1023.0 + 2) * 2.4 * 0.707 * 20+m.Temxiaoyan;
                                // A reading above Maxtem raises it; only otherwise is it tested
                                // against Mintem, and Tem takes the latest value either way.
                                if (m.Maxtem < k)
                                    m.Maxtem = k;
                                else if (m.Mintem > k)
                                    m.Mintem = k;
                                m.Tem = k;
                                break;
                            }
                            else if (m.TantouType == "_V")
                            {
                                // Scaled as raw / 1024 * 2.4 * 0.707 * 220 plus the offset: raw
                                // 512 gives 0.5 * 1.6968 * 220 = 186.648.
                                k = (resultData[i * 2 + 5] * 256 + resultData[i * 2 + 6]) / (1023.0 + 1) * 2.4 * 0.707 * 220 + m.Temxiaoyan;
                                if (m.Maxtem < k)
                                    m.Maxtem = k;
                                else if (m.Mintem > k)
                                    m.Mintem = k;
                                m.Tem = k;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 接受校验信息
        /// </summary>
        public static void GetXioayan(System.Net.Sockets.Socket clienttest, List<TantouModel> tantoulist)
        {
            // Sends BB 82 10 01; there is no catch here, so errors go to the caller, which in
            // GetData is swallowed.
            byte[] zhiling = new byte[4] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("10", 16), Convert.ToByte("01", 16) };

            byte[] resultData = new byte[clienttest.ReceiveBufferSize];
            int byteCount = 0;
            clienttest.Send(zhiling, zhiling.Length, System.Net.Sockets.SocketFlags.None);
            Thread.Sleep(200);
            byteCount = clienttest.Receive(resultData);
            if (byteCount > 4)
            {
                int tantouNum = resultData[4];
                for (int i = 0; i < tantouNum; i++)
                {
                    if (i * 2 + 6 >= byteCount)
                    {
                        break;
                    }
                    // Only _A and _V entries take an offset, matched by the number in their id.
                    foreach (TantouModel m in tantoulist)
                    {
                        if (m.TantouType == "_V" || m.TantouType == "_A")
                        {
                            if (Convert.ToInt32(m.TantouId.Replace("V_", "").Replace("A_", "")) == i)
                            {
                                // Each offset is a signed 16-bit value in hundredths at 5 + 2i:
                                // bytes FF E7 decode to -25 and store -0.25.
                                m.Temxiaoyan = Convert.ToDouble(byteToHexStr(new byte[2] { resultData[i * 2 + 5], resultData[i * 2 + 6] })) / 100;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置组件温度校准值
        /// </summary>
        /// <param name="device">设备对象（含组件集合）</param>
        public static bool SetXiaoyanData(DeviceModel device)
        {
            // Any exception, from the socket lookup, an id, the count byte or the exchange,
            // returns false.
            try
            {
                Socket clienttest = DBVellanix.sockets[device.Ip];

                // The array is sized by the reported channel count and each typed channel fills
                // the slot given by the number in its id. Unclassified slots stay 0. An id outside
                // the count throws, which returns false.
                double[] temxioayans = new double[device.VoltageCureeCount];
                for (int i = 0; i < device.Tantoulist.Count; i++)
                {
                    if (device.Tantoulist[i].TantouType == "_A" || device.Tantoulist[i].TantouType == "_V")
                    {
                        temxioayans[Convert.ToInt32(device.Tantoulist[i].TantouId.Replace("V_", "").Replace("A_", ""))] = device.Tantoulist[i].Temxiaoyan;
                    }
                }
                // Frame: BB 81 10 01, the channel count, two bytes per channel, then FF; two
                // channels give 5 + 4 + 1 = 10 bytes.
                byte[] xiaoyanzhi = new byte[5 + temxioayans.Length * 2 + 1];
                xiaoyanzhi[0] = Convert.ToByte("bb", 16);
                xiaoyanzhi[1] = Convert.ToByte("81", 16);
                xiaoyanzhi[2] = Convert.ToByte("10", 16);
                xiaoyanzhi[3] = Convert.ToByte("01", 16);
                // Convert.ToByte throws above 255 channels, which the catch turns into false.
                xiaoyanzhi[4] = Convert.ToByte(temxioayans.Length);
                for (int i = 0; i < temxioayans.Length; i++)
                {
                    // Offsets go out in hundredths, rounded by Convert.ToInt32: -0.25 becomes -25,
                    // sent as FF E7, the encoding GetXioayan reads back.
                    int temelec = Convert.ToInt32(temxioayans[i] * 100);
                    byte[] bb = StringToHexBytes(temelec.ToString());
                    xiaoyanzhi[i * 2 + 5] = bb[0];
                    xiaoyanzhi[i * 2 + 6] = bb[1];
                }
                xiaoyanzhi[xiaoyanzhi.Length - 1] = Convert.ToByte("FF", 16);
                byte[] zhilingback = new byte[4] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };

                if (clienttest.Connected)
                {
                    byte[] resultDatass = new byte[clienttest.ReceiveBufferSize];
                    clienttest.Send(xiaoyanzhi, xiaoyanzhi.Length, System.Net.Sockets.SocketFlags.None);
                    Thread.Sleep(200);
                    int byteCount = clienttest.Receive(resultDatass);
                    // The acknowledgement's four bytes are compared only when more than three
                    // arrive; a shorter reply falls through to true.
                    if (byteCount > 3)
                    {
                        for (int i = 0; i < zhilingback.Length; i++)
                        {
                            if (zhilingback[i] != resultDatass[i])
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 设置继电器信息
        /// </summary>
        /// <param name="devicemodel">设备对象</param>
        /// <param name="index">探头序号</param>
        /// <param name="mrlay">继电器设置</param>
        public static bool SetRelayInfo(DeviceModel devicemodel, int index, mRlay mrlay)
        {
            // Fixed 17-byte frame: BB 81 04 0C 00 80, four 2-byte thresholds at bytes 6..13 in the
            // order lower, ceiling, ceiling hysteresis, lower hysteresis, then 01, the channel
            // index and the end byte FF.
            byte[] kaiguanzhi = new byte[17];
            kaiguanzhi[0] = Convert.ToByte("bb", 16);
            kaiguanzhi[1] = Convert.ToByte("81", 16);
            kaiguanzhi[2] = Convert.ToByte("04", 16);
            kaiguanzhi[3] = Convert.ToByte("0C", 16);
            kaiguanzhi[4] = Convert.ToByte("00", 16);
            kaiguanzhi[5] = Convert.ToByte(128);
            // Each threshold times ten must be a whole number. "25.5" becomes 255, sent as bytes
            // 00 FF. A fractional result, for which StringToHexBytes returns null, or text that is
            // not a number makes the method return false.
            try
            {
                byte[] temstrs = StringToHexBytes(Convert.ToString(Convert.ToDouble(mrlay.LowerTemp) * 10));
                kaiguanzhi[6] = temstrs[0];
                kaiguanzhi[7] = temstrs[1];
                temstrs = StringToHexBytes(Convert.ToString(Convert.ToDouble(mrlay.CeilingTemp) * 10));
                kaiguanzhi[8] = temstrs[0];
                kaiguanzhi[9] = temstrs[1];
                temstrs = StringToHexBytes(Convert.ToString(Convert.ToDouble(mrlay.CeilingHysteresisTemp) * 10));
                kaiguanzhi[10] = temstrs[0];
                kaiguanzhi[11] = temstrs[1];
                temstrs = StringToHexBytes(Convert.ToString(Convert.ToDouble(mrlay.LowerHysteresisTemp) * 10));
                kaiguanzhi[12] = temstrs[0];
                kaiguanzhi[13] = temstrs[1];
            }
            catch
            {
                return false;
            }
            kaiguanzhi[14] = Convert.ToByte(1);
            // Convert.ToByte throws for an index outside 0..255, and this line is outside any try,
            // so that exception reaches the caller.
            kaiguanzhi[15] = Convert.ToByte(index);
            kaiguanzhi[16] = Convert.ToByte("FF", 16);
            byte[] zhilingback = new byte[4] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };

            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            // The timeout stays set on the shared socket and applies to later Receive calls made
            // through it by the other methods; a Receive that times out here throws and returns
            // false.
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] resultDatass = new byte[clienttest.ReceiveBufferSize];
                try
                {
                    clienttest.Send(kaiguanzhi, kaiguanzhi.Length, System.Net.Sockets.SocketFlags.None);
                    Thread.Sleep(100);
                    int byteCount = 0;
                    byteCount = clienttest.Receive(resultDatass);
                    bool fg = true;
                    // Only the bytes actually received are compared: an empty reply or one
                    // matching 81 55 55 55 as far as it goes returns true, and one longer than
                    // four bytes indexes past zhilingback, which the catch turns into false.
                    for (int i = 0; i < byteCount; i++)
                    {
                        if (zhilingback[i] != resultDatass[i])
                        {
                            fg = false;
                            break;
                        }
                    }
                    return fg;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取继电器开关信息
        /// </summary>
        public static void GetRelayInfo(DeviceModel device)
        {
            Socket clienttest = DBVellanix.sockets[device.Ip];
            // Three-byte query BB 82 04 asks for the relay settings.
            byte[] kaiguanzhi = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("04", 16) };

            if (clienttest.Connected)
            {
                try
                {
                    byte[] resultDatass = new byte[clienttest.ReceiveBufferSize];
                    int byteCount = 0;
                    clienttest.Send(kaiguanzhi, kaiguanzhi.Length, System.Net.Sockets.SocketFlags.None);
                    Thread.Sleep(200);
                    byteCount = clienttest.Receive(resultDatass);
                    // Needs at least 15 bytes so byte 14 can be read. The thresholds are signed
                    // pairs at 5..12 in the same order SetRelayInfo writes them, one byte earlier
                    // than in the sent frame; byte 13 is not read.
                    if (byteCount > 14)
                    {
                        mRlay mRlys = new mRlay();
                        // Tenths back to text: 00 FF gives 255 and "25.5"; FF FB gives -5 and
                        // "-0.5".
                        mRlys.LowerTemp = Convert.ToString(Convert.ToDouble(byteToHexStr(new byte[2] { resultDatass[5], resultDatass[6] })) / 10);
                        mRlys.CeilingTemp = Convert.ToString(Convert.ToDouble(byteToHexStr(new byte[2] { resultDatass[7], resultDatass[8] })) / 10);
                        mRlys.CeilingHysteresisTemp = Convert.ToString(Convert.ToDouble(byteToHexStr(new byte[2] { resultDatass[9], resultDatass[10] })) / 10);
                        mRlys.LowerHysteresisTemp = Convert.ToString(Convert.ToDouble(byteToHexStr(new byte[2] { resultDatass[11], resultDatass[12] })) / 10);
                        // Byte 14, the channel number, is stored as decimal text.
                        mRlys.TantouId = Convert.ToString(resultDatass[14]);
                        device.Rlay = mRlys;
                    }
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Plain holder for per-channel alarm settings: thresholds kept as text like those in mRlay,
    /// plus action and tone counts.
    /// </summary>
    public class CsBuzzer
    {
        private string _tantouId;
        /// <summary>
        /// 探头Id
        /// </summary>
        public string TantouId
        {
            get { return _tantouId; }
            set { _tantouId = value; }
        }
        private string _ceilingTemp;
        /// <summary>
        /// 上限温度值
        /// </summary>
        public string CeilingTemp
        {
            get { return _ceilingTemp; }
            set { _ceilingTemp = value; }
        }
        private string _ceilingHysteresisTemp;

        /// <summary>
        /// 上限温度值回差温度
        /// </summary>
        public string CeilingHysteresisTemp
        {
            get { return _ceilingHysteresisTemp; }
            set { _ceilingHysteresisTemp = value; }
        }
        private string _lowerTemp;

        /// <summary>
        /// 下限温度值
        /// </summary>
        public string LowerTemp
        {
            get { return _lowerTemp; }
            set { _lowerTemp = value; }
        }
        private string _lowerHysteresisTemp;

        /// <summary>
        /// 下限温度值回差温度
        /// </summary>
        public string LowerHysteresisTemp
        {
            get { return _lowerHysteresisTemp; }
            set { _lowerHysteresisTemp = value; }
        }
        private int _numMoo;
        /// <summary>
        /// 电磁铁动作次数(0=一次有效 非0=连续)
        /// </summary>
        public int NumMoo
        {
            get { return _numMoo; }
            set { _numMoo = value; }
        }
        private int _numSoundMin;
        /// <summary>
        /// 最低温度提示音播放次数
        /// </summary>
        public int NumSoundMin
        {
            get { return _numSoundMin; }
            set { _numSoundMin = value; }
        }
        private int _numSoundMax;
        /// <summary>
        /// 最高温度提示音播放次数
        /// </summary>
        public int NumSoundMax
        {
            get { return _numSoundMax; }
            set { _numSoundMax = value; }
        }
    }

    /// <summary>
    /// Dialog for choosing a listed device and sending it a new IPv4 host address; mainForm must be
    /// set before it is shown.
    /// </summary>
    public class ModifyHostAddress : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblhostip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtnewhostip;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDeviceName;
        public TcpTest.Model.DeviceModel device;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; texts and positions come from the form's resources, and it attaches the
        /// combo selection, button click, Load and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyHostAddress));
            label1 = new System.Windows.Forms.Label();
            comboBox1 = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            lblhostip = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtnewhostip = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            lblDeviceName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBox1
            // 
            resources.ApplyResources(comboBox1, "comboBox1");
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Name = "comboBox1";
            comboBox1.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // lblhostip
            // 
            resources.ApplyResources(lblhostip, "lblhostip");
            lblhostip.Name = "lblhostip";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // txtnewhostip
            // 
            resources.ApplyResources(txtnewhostip, "txtnewhostip");
            txtnewhostip.Name = "txtnewhostip";
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(lblDeviceName, "lblDeviceName");
            lblDeviceName.Name = "lblDeviceName";
            // 
            // ModifyHostAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtnewhostip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblhostip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyHostAddress";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(ModifyHostAddress_FormClosed);
            this.Load += new System.EventHandler(ModifyHostAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True only when Load paused polling, telling FormClosed to restart RealTempTimer.
        /// </summary>
        public bool isbtn = false;
        /// <summary>
        /// Load and FormClosed dereference this without a null check.
        /// </summary>
        public MainForm mainForm = null;
        /// <summary>
        /// blend and blstart hold the Stop and Start button states from before Load disabled both;
        /// FormClosed puts them back.
        /// </summary>
        public bool blend = false;
        public bool blstart = false;
        string part = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
        public ModifyHostAddress()
        {
            InitializeComponent();
        }

        private void ModifyHostAddress_Load(object sender, EventArgs e)
        {
            // Polling is paused only when the Stop button was enabled. isbtn records this so
            // that FormClosed restarts the timer only in that case.
            if (mainForm.btnStop.Enabled)
            {
                isbtn = true;
                mainForm.RealTempTimer.Enabled = false;
                if (Settings.Default.Language)
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment\n");
                else
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备\n");
            }
            // The states are saved before both buttons are disabled, so closing restores what the
            // main form had.
            blend = mainForm.btnStop.Enabled;
            blstart = mainForm.btnStart.Enabled;
            mainForm.btnStop.Enabled = false;
            mainForm.btnStart.Enabled = false;
            BindIp();
        }
        /// <summary>
        /// Each device in ArryModel.devicelist becomes an item showing HideIp and carrying Ip as
        /// its value; items are added without clearing existing ones.
        /// </summary>
        public void BindIp()
        {
            foreach (TcpTest.Model.DeviceModel item in TcpTest.Model.ArryModel.devicelist)
            {
                ComboBoxItem cbi = new ComboBoxItem();
                cbi.Text = item.HideIp;
                cbi.Value = item.Ip;
                comboBox1.Items.Add(cbi);
            }

        }

        /// <summary>
        /// The selected item's Ip looks up the device; the button is enabled only when one is
        /// found, and device keeps that choice for button1_Click.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text != "")
            {
                string str = ((ComboBoxItem)comboBox1.SelectedItem).Value.ToString();
                device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(str);
                if (device != null)
                {
                    lblhostip.Text = device.HostAddress;
                    // When the Ip value is not a dotted quad, HideIp is shown in place of
                    // HostAddress.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(str, part))
                    {
                        lblhostip.Text = device.HideIp;
                    }
                    lblDeviceName.Text = device.DeviceName;
                    button1.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Empty text fails without selecting; text not matching the pattern fails with focus and
        /// all text selected so the user can retype.
        /// </summary>
        public bool checknewip()
        {
            bool bl = false;
            if (txtnewhostip.Text == "")
            {
                txtnewhostip.Focus();
                bl = false;
                return bl;
            }
            else
            {
                bl = System.Text.RegularExpressions.Regex.IsMatch(txtnewhostip.Text, part);
                if (!bl)
                {
                    txtnewhostip.Focus();
                    txtnewhostip.SelectAll();
                }
                return bl;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            if (checknewip())
            {
                // Sends the validated text for the device picked in the combo; only the boolean
                // result is reported, in English when Settings.Default.Language is true.
                bool newbool = TcpTest.ADL.IpDAL.UpdateHostAddress(device, txtnewhostip.Text);
                if (newbool)
                {
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Successfully modified");
                    }
                    else
                    {
                        MessageBox.Show("修改成功!");
                    }
                }
                else
                {
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Modification failed");
                    }
                    else
                    {
                        MessageBox.Show("修改失败!");
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the close and hides the form, so the instance is kept and the FormClosed restore
        /// logic does not run for that close.
        /// </summary>
        private void ModifyHostAddress_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Restarts polling only if Load paused it, then restores both buttons to their saved
        /// states.
        /// </summary>
        private void ModifyHostAddress_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isbtn)
            {
                mainForm.RealTempTimer.Enabled = true;
                if (Settings.Default.Language)
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Run Device...\n");
                else
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备...\n");
            }
            mainForm.btnStop.Enabled = blend;
            mainForm.btnStart.Enabled = blstart;
            // Also resets the main form's isfouce flag on every close.
            mainForm.isfouce = false;

        }
    }
}
