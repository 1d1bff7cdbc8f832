/*
 * Polls and configures networked acquisition modules over TCP, using sockets kept in
 * DBVellanix.sockets and keyed by each device's Ip string. Binary requests are short byte arrays.
 * Many readers take a count from reply byte 3 and a payload from byte 4 onward, and setters treat
 * the four-byte reply 81 55 55 55 as an acknowledgement. A plain-text configuration session (open,
 * set, save, reset) is used for version discovery and network changes. getAllVersion sets
 * DeviceModel.Type and GetTantou builds Tantoulist; the polling, alarm and calibration readers
 * branch on that Type and map reply values onto that list in order, so both must be filled first.
 * When a pooled socket fails, the retry helpers open fresh sockets through DBVellanix.GetSocket
 * and swap the one that works into the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TcpTest.Model;
using _1W340;
using System.Text.RegularExpressions;

namespace TcpTest.ADL
{
    /// <summary>
    /// All members are static. Shared state lives in the four static fields below, in
    /// DBVellanix.sockets, and in the DeviceModel and TantouModel objects the methods write to, so
    /// calls for one device all act on the same socket and the same model objects.
    /// </summary>
    public class IpDAL
    {
        /// <summary>
        /// Counts connection attempts. GetDeviceTM7705Voltage adds one on a pooled-socket success
        /// and one for each fresh socket that fails to connect. GetMax6565Temp and GetTemdata add
        /// one per call, and the reconnect loops add one per socket that did not connect. Nothing
        /// in this class resets it.
        /// </summary>
        public static int conncount = 0;//连接次数
        /// <summary>
        /// Counts successful reads. GetDeviceTM7705Voltage and GetTem increment it when a read or a
        /// reconnect succeeds; it is only ever incremented here.
        /// </summary>
        public static int truecount = 0;
        /// <summary>
        /// Set by Conntion and Connection just before ConnectServer runs. ConnectServer reads both
        /// fields again to rebuild the credential text for its follow-up call, so they must hold
        /// values before that method recurses.
        /// </summary>
        private static string username;
        /// <summary>
        /// Holds the password setting after DESEncrypt.Decrypt, kept in plain form for the
        /// follow-up logins that ConnectServer makes.
        /// </summary>
        private static string password;

        public static void SetLan2ADFormulaParameters(DeviceModel device)
        {
            if (_1W340.Properties.Settings.Default.Coefficient1 != null && _1W340.Properties.Settings.Default.Coefficient1 != "")
            {
                // Example: Coefficient1 "2.5" gives ChannelValue1[0] = 2.5, while an empty
                // Coefficient1 keeps whatever ChannelValue1[0] held before.
                device.ChannelValue1[0] = Convert.ToDouble(_1W340.Properties.Settings.Default.Coefficient1);
            }
            if (_1W340.Properties.Settings.Default.Coefficient2 != null && _1W340.Properties.Settings.Default.Coefficient2 != "")
            {
                device.ChannelValue1[1] = Convert.ToDouble(_1W340.Properties.Settings.Default.Coefficient2);
            }
            if (_1W340.Properties.Settings.Default.Coefficient3 != null && _1W340.Properties.Settings.Default.Coefficient3 != "")
            {
                device.ChannelValue1[2] = Convert.ToDouble(_1W340.Properties.Settings.Default.Coefficient3);
            }
            if (_1W340.Properties.Settings.Default.Coefficient4 != null && _1W340.Properties.Settings.Default.Coefficient4 != "")
            {
                device.ChannelValue1[3] = Convert.ToDouble(_1W340.Properties.Settings.Default.Coefficient4);
            }
            if (_1W340.Properties.Settings.Default.Operator1 != null && _1W340.Properties.Settings.Default.Operator1 != "")
            {
                // Operators are stored as the raw setting text, and their content is not checked
                // here.
                device.ChannelOperator[0] = _1W340.Properties.Settings.Default.Operator1;
            }
            if (_1W340.Properties.Settings.Default.Operator2 != null && _1W340.Properties.Settings.Default.Operator2 != "")
            {
                device.ChannelOperator[1] = _1W340.Properties.Settings.Default.Operator2;
            }
            if (_1W340.Properties.Settings.Default.Operator3 != null && _1W340.Properties.Settings.Default.Operator3 != "")
            {
                device.ChannelOperator[2] = _1W340.Properties.Settings.Default.Operator3;
            }
            if (_1W340.Properties.Settings.Default.Operator4 != null && _1W340.Properties.Settings.Default.Operator4 != "")
            {
                device.ChannelOperator[3] = _1W340.Properties.Settings.Default.Operator4;
            }
            if (_1W340.Properties.Settings.Default.Parameter1 != null && _1W340.Properties.Settings.Default.Parameter1 != "")
            {
                device.ChannelValue2[0] = Convert.ToDouble(_1W340.Properties.Settings.Default.Parameter1);
            }
            if (_1W340.Properties.Settings.Default.Parameter2 != null && _1W340.Properties.Settings.Default.Parameter2 != "")
            {
                device.ChannelValue2[1] = Convert.ToDouble(_1W340.Properties.Settings.Default.Parameter2);
            }
            if (_1W340.Properties.Settings.Default.Parameter3 != null && _1W340.Properties.Settings.Default.Parameter3 != "")
            {
                device.ChannelValue2[2] = Convert.ToDouble(_1W340.Properties.Settings.Default.Parameter3);
            }
            if (_1W340.Properties.Settings.Default.Parameter4 != null && _1W340.Properties.Settings.Default.Parameter4 != "")
            {
                device.ChannelValue2[3] = Convert.ToDouble(_1W340.Properties.Settings.Default.Parameter4);
            }
        }

        //获取TM7705设备回值值
        public static void GetDeviceTM7705Voltage(DeviceModel devicemodel,ref string msg)
        {
            // Reads channel voltages through the pooled socket first and falls back to up to four
            // fresh connections. msg is written only when every fallback attempt fails; on success
            // it stays as the caller passed it. The whole body sits in a try with an empty catch,
            // so a missing pool key (KeyNotFoundException) or a failure inside GetSocket ends the
            // call silently with msg unchanged.
            try
            {
                // The first attempt always uses the pooled socket as it is. The Connected check is
                // left to GetDeivceVoltageBySocket, which returns false for a disconnected socket.
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                // A false result covers both a disconnected socket and any exception during the
                // exchange, and either one starts the reconnect path below.
                bool b = GetDeivceVoltageBySocket(devicemodel, clienttest);
                if (b == true)
                {
                    truecount++;
                    conncount++;
                }
                else
                {
                    bool sbreak = false;
                    bool istrue = false;
                    // At most four attempts. Each one asks DBVellanix.GetSocket for a new
                    // connection and waits 100 ms before it checks Connected.
                    for (int i = 0; i < 4; i++)
                    {
                        Socket clienttest1 = DBVellanix.GetSocket(devicemodel.Ip, devicemodel.Duankong);
                        Thread.Sleep(100);
                        // A socket that connected but then failed to read does not add to
                        // conncount; only sockets that never connect are counted.
                        if (clienttest1.Connected)
                        {
                            sbreak = GetDeivceVoltageBySocket(devicemodel, clienttest1);
                            if (sbreak == true)
                            {
                                istrue = true;
                                // Remove followed by Add swaps the working socket into the pool
                                // under the same key, so later calls use it. Add alone would throw
                                // while the old key is still present. The old socket is not closed
                                // here.
                                DBVellanix.sockets.Remove(devicemodel.Ip);
                                DBVellanix.sockets.Add(devicemodel.Ip, clienttest1);
                                break;
                            }
                        }
                        else
                        {
                            conncount++;
                        }
                    }
                      // istrue stays false when all four attempts either failed to connect or
                      // failed to read.
                      if (istrue == false)
                    {
                        msg = devicemodel.Ip + "连接失败";
                    }
                    else
                    {
                        truecount++;
                    }
                }



            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends bb 80 07 through ReadData and decodes the reply. Byte 3 is the channel count, byte
        /// 4 a sign bitmap, and from byte 5 there are two bytes per channel, high byte first.
        /// Returns true once decoding finishes. Returns false if the socket is not connected or if
        /// anything throws, including a null reply from ReadData or a reply shorter than its count
        /// implies.
        /// </summary>
        public static bool GetDeivceVoltageBySocket(DeviceModel devicemodel, Socket socket)
        {
            bool flag = false;
            try
            {
                byte[] cmdbytes = new byte[3]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("80",16),
                    Convert.ToByte("07",16)
                };
                // ReadData does not check Connected itself, so the check is made here. ReadData
                // also blocks for a fixed second before receiving, so each successful call takes
                // at least that long.
                if (socket.Connected)
                {
                    //获取数据
                    byte[] data = ReadData(socket, cmdbytes);
                    //通道数
                    byte num = data[3];
                    //正负符号标志
                    byte b = data[4];
                    // GetFig_Bit returns the bits least-significant first and padded to four, so
                    // bitlieat[n] is the sign of channel n: '1' keeps the value positive and
                    // anything else negates it. Example: sign byte 5 gives ['1','0','1','0'], so
                    // channels 0 and 2 are positive and channels 1 and 3 negative.
                    char[] bitlieat = GetFig_Bit(b);
                    int r = 5;
                    // Only the first four channels have a target field. A larger count is still
                    // walked two bytes at a time, but nothing is stored for the extra channels.
                    for (int i = 0; i < (int)num; i++)
                    {
                        byte bh = data[r];
                        r++;
                        byte bl = data[r];
                        r++;
                        // Scales the 16-bit raw reading to the range 0–1.25 and multiplies by
                        // VoltageMultiples. Example: raw 0x8000 (32768) with VoltageMultiples 5
                        // gives 32768 × 1.25 / 65535 × 5 ≈ 3.12505, which rounds to 3.125 below.
                        double result = ((double)(bh * 256 + bl) * 1.25 / 65535 * devicemodel.VoltageMultiples);
                     
                        // Math.Round without a mode rounds midpoints to even, here at four decimal
                        // places.
                        result = Math.Round(result, 4);
                        if (i == 0)
                        {
                            // The calibration offset from VoltageCalibValues is added after the
                            // sign is applied, so it shifts the reading the same way whatever its
                            // sign. GetDeviceTM7705CalibValue is what fills that array.
                            double dbs = devicemodel.VoltageCalibValues[0];
                            if (bitlieat[0] == '1') devicemodel.Voltage1 = result+dbs;
                            else devicemodel.Voltage1 = -result + dbs;
                        }
                        if (i == 1)
                        {
                            double dbs = devicemodel.VoltageCalibValues[1];
                            if (bitlieat[1] == '1') devicemodel.Voltage2 = result + dbs;
                            else devicemodel.Voltage2 = -result + dbs;
                        }
                        if (i == 2)
                        {
                            double dbs = devicemodel.VoltageCalibValues[2];
                            if (bitlieat[2] == '1') devicemodel.Voltage3 = result + dbs;
                            else devicemodel.Voltage3 = -result + dbs;
                        }
                        if (i == 3)
                        {
                            double dbs = devicemodel.VoltageCalibValues[3];
                            if (bitlieat[3] == '1') devicemodel.Voltage4 = result + dbs;
                            else devicemodel.Voltage4 = -result + dbs;
                        }

                    }
                    // A reply with channel count 0 still returns true and leaves Voltage1–4
                    // unchanged.
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                flag = false;
            }
            return flag;

        }

        /// <summary>
        /// Reads per-channel voltage offsets with bb 82 0c into devicemodel.VoltageCalibValues,
        /// which GetDeivceVoltageBySocket adds to each reading. Exceptions, including a missing
        /// pool key, are swallowed and leave the array partly or wholly unchanged.
        /// </summary>
        public static void GetDeviceTM7705CalibValue(DeviceModel devicemodel)
        {
            try
            {
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                //获取数据
                byte[] cmdbytes = new byte[3]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("82",16),
                    Convert.ToByte("0c",16)
                };

                if (clienttest.Connected)
                {

                    // ReadData returns null on failure. The data[3] read then throws
                    // NullReferenceException into the empty catch, and VoltageCalibValues stays as
                    // it was.
                    byte[] data = ReadData(clienttest, cmdbytes);

                    // Byte 3 acts only as a gate: any nonzero count starts parsing. The loop below
                    // is bounded by the reply length, not by this count.
                    if (data[3] > 0)
                    {
                        int xuhao = 0;
                        // Walks (mark, value) pairs from byte 4. The extra i++ in the body plus
                        // the loop's own i++ advance two bytes per pair. The bound data.Length - 1
                        // leaves the last byte unread. Example: a 13-byte reply covers the pairs
                        // at 4–5, 6–7, 8–9 and 10–11, and byte 12 is never read.
                        for (int i = 4; i < data.Length - 1; i++)
                        {
                            byte b = data[i];
                            i++;
                            double d1 = Convert.ToDouble(data[i]);
                            // Mark 0 sets the offset to zero, 1 to +value/100 and 2 to −value/100.
                            // Any other mark leaves the slot unchanged but still advances xuhao.
                            // Example: the pair (2, 35) stores −0.35.
                            if (b == 0)
                            {
                                devicemodel.VoltageCalibValues[xuhao] = 0;
                            }

                            if (b == 1)
                            {
                                devicemodel.VoltageCalibValues[xuhao] = Convert.ToDouble(d1 / 100);
                            }
                            if (b == 2)
                            {
                                devicemodel.VoltageCalibValues[xuhao] = Convert.ToDouble(-(d1 / 100));
                            }
                            // xuhao counts pairs. More pairs than the array has slots throws
                            // IndexOutOfRangeException, which the outer catch absorbs after the
                            // earlier slots were written.
                            xuhao++;

                        }
                    }

                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes four channel offsets in one 16-byte command: bb 81 0c 04, then for channels 0–3
        /// the channel number, its mark and its value byte. marks and dbs each need four elements
        /// and use the mark encoding that GetDeviceTM7705CalibValue reads (0 zero, 1 positive
        /// hundredths, 2 negative hundredths). Returns true only for the four-byte reply 81 55 55
        /// 55.
        /// </summary>
        public static bool SetDeviceTM7705CalibValue(string ip, double[] dbs,double[] marks)
        {
            bool flag = true;
            try
            {
                Socket clienttest = DBVellanix.sockets[ip];
                // Convert.ToByte(double) rounds to the nearest integer, with midpoints to even,
                // and throws OverflowException outside 0–255. The catch turns that into false
                // before anything is sent. Example: an offset of −0.35 is passed as mark 2 and dbs
                // 35.
                byte[] cmdbytes = new byte[16]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("81",16),
                    Convert.ToByte("0c",16),
                    Convert.ToByte("04",16),
                    //标记 0正，1正点0.xx，2负0.xx
                    Convert.ToByte(0),
                    Convert.ToByte(marks[0]),
                    Convert.ToByte(dbs[0]),
                    Convert.ToByte(1),
                    Convert.ToByte(marks[1]),
                    Convert.ToByte(dbs[1]),
                    Convert.ToByte(2),
                    Convert.ToByte(marks[2]),
                    Convert.ToByte(dbs[2]),
                    Convert.ToByte(3),
                    Convert.ToByte(marks[3]),
                    Convert.ToByte(dbs[3])
                };
                // A null reply from ReadData makes data.Length throw, and the catch returns false.
                byte[] data = ReadData(clienttest, cmdbytes);
                byte[] da = new byte[4]
                {
                    Convert.ToByte("81",16),
                    Convert.ToByte("55",16),
                    Convert.ToByte("55",16),
                    Convert.ToByte("55",16)
                };
                // The reply must be exactly four bytes. Every byte is compared, and any mismatch
                // leaves flag false.
                if (data.Length == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (da[i] != data[i])
                        {
                            flag = false;
                        }
                    }
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reads the four upper alarm thresholds with bb 82 0d into VoltageHeightAlarmValue and
        /// keeps the raw sign byte in hVoltageAlarmFlg_bit. The layout matches the live voltage
        /// reply: count at byte 3, sign bitmap at byte 4, then high/low pairs from byte 5. No
        /// Connected check is made, and any failure is caught and ignored.
        /// </summary>
        public static void GetVoltageHeightAralmValue(DeviceModel devicemodel)
        {
            try
            {
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                //获取数据
                byte[] cmdbytes = new byte[3]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("82",16),
                    Convert.ToByte("0d",16)
                };

                byte[] data = ReadData(clienttest, cmdbytes);
                //通道数
                byte num = data[3];
                // The sign byte is kept whole so the caller can send the same bits back as the
                // Flag_bit of SetVoltageHeightAlarmValue.
                byte b = data[4];
                //正负符号标志
                devicemodel.hVoltageAlarmFlg_bit = b;
                char[] bitlieat = GetFig_Bit(b);
                int r = 5;
                for (int i = 0; i < (int)num; i++)
                {
                    byte bh = data[r];
                    r++;
                    byte bl = data[r];
                    r++;
                    double result = 0;
                    // The range factor depends on VoltageMultiples: 5 scales by 40 and 20 scales
                    // by 160. Any other value leaves result at 0, so VoltageMultiples, which
                    // getAllVersion sets from the firmware text, must be known first. Example: raw
                    // 65535 with multiples 5 gives 1.25 × 40 = 50.0, and raw 32768 gives about
                    // 25.0004, which rounds to 25.0.
                    if (devicemodel.VoltageMultiples == 5)
                        result = ((double)(bh * 256 + bl) * 1.25 / 65535 * 40);
                    else if (devicemodel.VoltageMultiples == 20)
                        result = ((double)(bh * 256 + bl) * 1.25 / 65535 * 160);
                    // Rounded to two places, unlike the four places used for live voltages.
                    result = Math.Round(result, 2);
                    if (i == 0)
                    {
                        // '1' keeps the threshold positive, anything else negates it. GetFig_Bit
                        // pads short bitmaps, so indexes 0–3 always exist.
                        if (bitlieat[0] == '1') devicemodel.VoltageHeightAlarmValue[0] = result;
                        else devicemodel.VoltageHeightAlarmValue[0] = -result;
                    }
                    if (i == 1)
                    {
                        if (bitlieat[1] == '1') devicemodel.VoltageHeightAlarmValue[1] = result;
                        else devicemodel.VoltageHeightAlarmValue[1] = -result;
                    }
                    if (i == 2)
                    {
                        if (bitlieat[2] == '1') devicemodel.VoltageHeightAlarmValue[2] = result;
                        else devicemodel.VoltageHeightAlarmValue[2] = -result;
                    }
                    if (i == 3)
                    {
                        if (bitlieat[3] == '1') devicemodel.VoltageHeightAlarmValue[3] = result;
                        else devicemodel.VoltageHeightAlarmValue[3] = -result;
                    }

                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same decoding as GetVoltageHeightAralmValue, with command bb 82 0e. It fills
        /// VoltageLowAlarmValue and lVoltageAlarmFlg_bit, using the same scale, rounding and sign
        /// rules.
        /// </summary>
        public static void GetVoltageLowerAralmValue(DeviceModel devicemodel)
        {
            try
            {
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                //获取数据
                byte[] cmdbytes = new byte[3]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("82",16),
                    Convert.ToByte("0e",16)
                };

                byte[] data = ReadData(clienttest, cmdbytes);
                //通道数
                byte num = data[3];
                // Kept as the whole byte so the caller can send it back as the Flag_bit of
                // SetVoltageLowerAlarmValue.
                byte b = data[4];
                //正负符号标志
                devicemodel.lVoltageAlarmFlg_bit = b;
                char[] bitlieat = GetFig_Bit(b);
                int r = 5;
                for (int i = 0; i < (int)num; i++)
                {
                    byte bh = data[r];
                    r++;
                    byte bl = data[r];
                    r++;
                    double result = 0;
                    // The same two ranges apply as for the upper limits: 40 for multiples 5 and
                    // 160 for multiples 20. Any other VoltageMultiples leaves the threshold at 0.
                    if (devicemodel.VoltageMultiples == 5)
                        result = ((double)(bh * 256 + bl) * 1.25 / 65535 * 40);
                    else if (devicemodel.VoltageMultiples == 20)
                        result = ((double)(bh * 256 + bl) * 1.25 / 65535 * 160);
                    result = Math.Round(result, 2);
                    if (i == 0)
                    {
                        if (bitlieat[0] == '1') devicemodel.VoltageLowAlarmValue[0] = result;
                        else devicemodel.VoltageLowAlarmValue[0] = -result;
                    }
                    if (i == 1)
                    {
                        if (bitlieat[1] == '1') devicemodel.VoltageLowAlarmValue[1] = result;
                        else devicemodel.VoltageLowAlarmValue[1] = -result;
                    }
                    if (i == 2)
                    {
                        if (bitlieat[2] == '1') devicemodel.VoltageLowAlarmValue[2] = result;
                        else devicemodel.VoltageLowAlarmValue[2] = -result;
                    }
                    if (i == 3)
                    {
                        if (bitlieat[3] == '1') devicemodel.VoltageLowAlarmValue[3] = result;
                        else devicemodel.VoltageLowAlarmValue[3] = -result;
                    }

                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes four upper thresholds in one 18-byte command: bb 81 0d 04, then Flag_bit, then
        /// the channel number plus high and low byte for channels 0–3, and a closing ff. data must
        /// hold eight bytes in channel order, high then low for each channel. Returns true only for
        /// the reply 81 55 55 55. A null reply from ReadData returns false.
        /// </summary>
        public static bool SetVoltageHeightAlarmValue(string ip, byte[] data, byte Flag_bit)
        {
            bool flag = true;


            // This command ends with ff, so it is 18 bytes, while the lower-limit command has no
            // trailing byte and is 17.
            byte[] cmdbytes = new byte[18]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("81",16),
                    Convert.ToByte("0d",16),
                    Convert.ToByte("04",16),
                    //使能标志
                    Convert.ToByte(Flag_bit),
                    //需要设置的上限值
                    //传感器 0
                    Convert.ToByte("00",16),
                        Convert.ToByte(data[0]), 
                        Convert.ToByte(data[1]),
                    //传感器 1
                    Convert.ToByte("01",16),
                        Convert.ToByte(data[2]), 
                        Convert.ToByte(data[3]),
                    //传感器 2
                    Convert.ToByte("02",16),
                        Convert.ToByte(data[4]), 
                        Convert.ToByte(data[5]),

                    //传感器 3
                    Convert.ToByte("03",16),
                        Convert.ToByte(data[6]), 
                        Convert.ToByte(data[7]),
                        //固定值OxFF
                        Convert.ToByte("ff",16)
                };
            byte[] da = new byte[4]
            {
                Convert.ToByte("81",16),
                Convert.ToByte("55",16),
                Convert.ToByte("55",16),
                Convert.ToByte("55",16)
            };
            // The pool lookup and the byte conversions sit outside any try, so a missing key
            // throws KeyNotFoundException to the caller. Socket errors inside ReadData come back
            // as a null reply instead.
            Socket clienttest = DBVellanix.sockets[ip];
            byte[] tdata = ReadData(clienttest, cmdbytes);

            if (tdata == null)
            {
                return false;
            }
            else if (tdata.Length == 4)
            {
                // Every byte is compared without an early break. Any mismatch leaves flag false.
                for (int i = 0; i < 4; i++)
                {
                    if (da[i] != tdata[i])
                    {
                        flag = false;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Counterpart of SetVoltageHeightAlarmValue that uses bb 81 0e and 17 bytes with no
        /// trailing ff. data holds the eight threshold bytes in the same channel order, and the
        /// reply must be 81 55 55 55.
        /// </summary>
        public static bool SetVoltageLowerAlarmValue(string ip, byte[] data, byte Flag_bit)
        {
            bool flag = true;

            byte[] cmdbytes = new byte[17]
                {
                    Convert.ToByte("bb",16),
                    Convert.ToByte("81",16),
                    Convert.ToByte("0e",16),
                    Convert.ToByte("04",16),
                    //使能标志
                    Convert.ToByte(Flag_bit),
                    //需要设置的下限值
                    //传感器 0
                    Convert.ToByte("00",16),
                        Convert.ToByte(data[0]), 
                        Convert.ToByte(data[1]),
                    //传感器 1
                    Convert.ToByte("01",16),
                        Convert.ToByte(data[2]), 
                        Convert.ToByte(data[3]),
                    //传感器 2
                    Convert.ToByte("02",16),
                        Convert.ToByte(data[4]), 
                        Convert.ToByte(data[5]),

                    //传感器 3
                    Convert.ToByte("03",16),
                        Convert.ToByte(data[6]), 
                        Convert.ToByte(data[7])
                };
            byte[] da = new byte[4]
            {
                Convert.ToByte("81",16),
                Convert.ToByte("55",16),
                Convert.ToByte("55",16),
                Convert.ToByte("55",16)
            };
            // As in the upper-limit setter, a missing pool key throws to the caller, while
            // ReadData reports socket failures as null.
            Socket clienttest = DBVellanix.sockets[ip];
            byte[] tdata = ReadData(clienttest, cmdbytes);
            if (tdata == null)
            {
                return false;
            }
            else if (tdata.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (da[i] != tdata[i])
                    {
                        flag = false;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
     
        /// <summary>
        /// Reads the display settings with bb 82 07 and stores Show, BackLight and Units on
        /// devicemodel. It makes at most two attempts. An exception calls AddDevice.CkeckSocket and
        /// loops again, while a completed exchange returns whether or not the reply had the
        /// expected six bytes. If the pooled socket reports not connected, that pass does nothing
        /// and the loop tries once more.
        /// </summary>
        public static void GetLCDConfigs(DeviceModel devicemodel)
        {
            byte[] bytes6 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("07", 16) };
            for (int k = 0; k < 2; k++)
            {
                // The socket is fetched from the pool on each pass, so an entry replaced between
                // passes is used by the second attempt.
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                // With a five-second receive timeout, a silent device raises SocketException, and
                // that exception is the path to the second attempt.
                clienttest.ReceiveTimeout = 5000;
                if (clienttest.Connected)
                {
                    try
                    {
                        byte[] bytes = new byte[clienttest.ReceiveBufferSize];
                        clienttest.Send(bytes6, bytes6.Length, SocketFlags.None);
                        Thread.Sleep(100);
                        // A single Receive is taken after a 100 ms pause, so bytes that arrive
                        // later are not collected.
                        int bytenum = clienttest.Receive(bytes);
                        byte[] newByte = new byte[bytenum];
                        for (int i = 0; i < bytenum; i++)
                        {
                            newByte[i] = bytes[i];
                        }
                        if (newByte.Length == 6)
                        {
                            //第五个字节为显示、背光、单位设置
                            char[] bits = GetBits(newByte[4]);
                            // GetBits drops leading zeros and lists bits least-significant first,
                            // so they are copied into an eight-slot array padded with '0'.
                            // Example: byte 0x0D (binary 1101) gives allbits
                            // ['1','0','1','1','0','0','0','0'].
                            char[] allbits = new char[8] { '0', '0', '0', '0', '0', '0', '0', '0' };
                            for (int i = 0; i < bits.Length; i++)
                            {
                                allbits[i] = bits[i];
                            }
                            int units = 0;
                            // Bit 0 is Show (0 or 1). Bits 1 and 2 form BackLight with weights 1
                            // and 2 (range 0–3), and bit 3 is Units. Continuing the example, 0x0D
                            // yields Show 1, BackLight 0 + 2 = 2 and Units 1.
                            int show = Convert.ToInt32(allbits[0].ToString());
                            int backlow = 0;
                            int backhigh = 0;
                            if (allbits[1] == '1')
                            {
                                backlow = 1;
                            }
                            else
                            {
                                backlow = 0;
                            }
                            if (allbits[2] == '1')
                            {
                                backhigh = 2;
                            }
                            else
                            {
                                backhigh = 0;
                            }
                            int backlight = backlow + backhigh;
                            units = Convert.ToInt32(allbits[3].ToString());
                            devicemodel.Show = show;
                            devicemodel.BackLight = backlight;
                            devicemodel.Units = units;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        AddDevice.CkeckSocket(devicemodel.Ip);
                        continue;
                    }
                    // Reached after any exchange that did not throw, even one with the wrong reply
                    // length, so such a reply is not retried.
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the display settings with bb 81 07 01, the packed settings byte and ff. device is
        /// updated only if the reply is exactly 81 55 55 55. On an exception it calls
        /// AddDevice.CkeckSocket and also shows the exception text in a MessageBox.
        /// </summary>
        public static bool SetLCDConfigs(DeviceModel device, int show, int units, int backline)
        {
            bool flag = true;
            // Packs the settings in the layout GetLCDConfigs decodes: show in bit 0, backline in
            // bits 1–2, units from bit 3. Example: show 1, backline 2, units 1 gives 8 | 4 | 1 =
            // 13 (0x0D). Convert.ToByte throws OverflowException above 255, and because this
            // happens before the try, that error reaches the caller.
            byte set = Convert.ToByte(((units << 3) | (backline << 1) | show));
            byte[] bytes6 = new byte[6] 
               {
                   Convert.ToByte("bb",16), 
                   Convert.ToByte("81",16), 
                   Convert.ToByte("07",16), 
                   Convert.ToByte("01",16), 
                   Convert.ToByte(set),
                   Convert.ToByte("ff",16)
               };
            byte[] resquestByte = new byte[4] 
                {
                    Convert.ToByte("81",16), 
                    Convert.ToByte("55",16), 
                    Convert.ToByte("55",16),
                    Convert.ToByte("55",16)
                };
            // The pool lookup is outside the try, so an unknown Ip throws KeyNotFoundException to
            // the caller.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                try
                {
                    byte[] bytes = new byte[clienttest.ReceiveBufferSize];
                    clienttest.Send(bytes6, bytes6.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    int bytenum = clienttest.Receive(bytes);
                    byte[] newByte = new byte[bytenum];
                    for (int i = 0; i < bytenum; i++)
                    {
                        newByte[i] = bytes[i];
                    }
                    // Only an exact four-byte reply can succeed, and every byte is compared
                    // against the acknowledgement.
                    if (newByte.Length == 4)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            if (newByte[i] != resquestByte[i])
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                catch (System.Exception ex)
                {
                    flag = false;
                    AddDevice.CkeckSocket(device.Ip);
                    MessageBox.Show(ex.Message);
                }
                // The cached values change only after the device has acknowledged, which keeps
                // devicemodel in step with what the module stores.
                if (flag)
                {
                    device.Show = show;
                    device.BackLight = backline;
                    device.Units = units;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 获取继电器开关与输入实时状态
        /// </summary>
        /// <param name="devicemodel"></param>
        public static void GetDeviceState(DeviceModel devicemodel)
        {
            // Reads live input and relay states with bb 80 03: reply byte 4 goes to InPutStatus
            // and byte 5 to InRelayStatus. It waits a fixed two seconds before receiving. It falls
            // back to connection(), which tries fresh sockets, when the receive throws or the
            // pooled socket is not connected. All other exceptions, including a missing pool key,
            // are swallowed.
            try
            {
                //因为获取对象改变，多只需增加 if 条件语句
                byte[] bytes6 = new byte[3] 
                { Convert.ToByte("bb",16), Convert.ToByte("80",16), Convert.ToByte("03",16) };
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                // A ten-second timeout here, twice the five seconds set by reads such as
                // GetLCDConfigs.
                clienttest.ReceiveTimeout = 10000;
                if (clienttest.Connected)
                {
                    byte[] bytes = new byte[clienttest.ReceiveBufferSize];
                    clienttest.Send(bytes6, bytes6.Length, SocketFlags.None);
                    Thread.Sleep(2000);
                    int bytenum = 0;
                    try
                    {
                        bytenum = clienttest.Receive(bytes);
                    }
                    catch (System.Exception ex)
                    {
                        // After a failed receive, bytenum stays 0 when connection() returns, so in
                        // that case only connection() sets the state fields.
                        connection(devicemodel, bytes6);
                    }
                    // Any nonzero byte count is accepted. A reply shorter than six bytes still
                    // reads bytes 4 and 5 of the receive buffer, which hold zero unless the reply
                    // filled them.
                    if (bytenum > 0)
                    {
                        devicemodel.InPutStatus = (int)bytes[4];
                        devicemodel.InRelayStatus = (int)bytes[5];
                    }
                }
                else
                {
                    connection(devicemodel, bytes6);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Retry helper for GetDeviceState. It tries up to three fresh sockets from
        /// DBVellanix.GetSocket, gives each 100 ms to connect, and resends bytes on it. State bytes
        /// 4 and 5 come from the first non-empty reply, and that socket then replaces the pooled
        /// entry under devicemodel.Ip. The old pooled socket is not closed here.
        /// </summary>
        public static void connection(DeviceModel devicemodel, byte[] bytes)
        {
            for (int i = 0; i < 3; i++)
            {
                Socket clienttest = DBVellanix.GetSocket(devicemodel.Ip, devicemodel.Duankong);
                Thread.Sleep(100);
                if (clienttest.Connected)
                {
                    byte[] bytes1 = new byte[clienttest.ReceiveBufferSize];
                    clienttest.Send(bytes, bytes.Length, SocketFlags.None);
                    int bytenum = 0;
                    try
                    {
                        bytenum = clienttest.Receive(bytes1);
                    }
                    catch (System.Exception ex)
                    {
                        // A receive error moves on to the next attempt, and so does a zero-byte
                        // reply, which falls past the check below.
                        continue;
                    }
                    if (bytenum > 0)
                    {
                        devicemodel.InPutStatus = (int)bytes1[4];
                        devicemodel.InRelayStatus = (int)bytes1[5];

                        // Remove followed by Add keeps one entry per Ip. Add alone would throw
                        // ArgumentException while the old key exists.
                        DBVellanix.sockets.Remove(devicemodel.Ip);
                        DBVellanix.sockets.Add(devicemodel.Ip, clienttest);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 获取设备
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static DeviceModel GetDeviceModelByIp(string ip)
        {
            // Linear scan of ArryModel.devicelist using ordinal string equality on Ip. The first
            // match wins, and callers receive null when no device has that Ip.
            foreach (DeviceModel device in TcpTest.Model.ArryModel.devicelist)
            {
                if (device.Ip == ip)
                {
                    return device;
                }
            }
            return null;
        }


        /// <summary>
        /// 获取继电器开关、输出状态
        /// </summary>
        /// <param name="devicemodel"></param>

        public static void Getdevicestate(DeviceModel devicemodel)
        {
            //因为要实时获取
            return;
        }

        /// <summary>
        /// 获取Sht10探头
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="tantoulist"></param>
        /// <param name="Sht10Count"></param>
        public static void GetSht10(Socket socket, List<TantouModel> tantoulist, ref int Sht10Count)
        {
            // Discovers humidity probes with bb 84 04. Only a reply of exactly seven bytes is
            // used: byte 3 is written to Sht10Count, and each set bit of byte 5 adds one probe to
            // tantoulist. Errors and other reply lengths leave tantoulist and Sht10Count as they
            // were.
            byte[] bytes1 = new byte[] 
            {
                Convert.ToByte("bb",16),Convert.ToByte("84",16),
                Convert.ToByte("04",16)
            };
            if (socket.Connected)
            {
                try
                {
                    byte[] bytes = new byte[socket.ReceiveBufferSize];
                    socket.Send(bytes1, bytes1.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    int i = socket.Receive(bytes);
                    byte[] newbytes = new byte[i];
                    for (int j = 0; j < i; j++)
                    {
                        newbytes[j] = bytes[j];
                    }
                    if (newbytes.Length == 7)
                    {
                        Sht10Count = (int)newbytes[3];
                        // GetBits lists bits least-significant first, so num is the bit position.
                        // Example: byte 5 = 0b101 adds probes with TantouId "0" and "2", named H0
                        // and H2, both typed SH10.
                        char[] intostr = GetBits(newbytes[5]);
                        int num = 0;
                        foreach (char c in intostr)
                        {
                            if (c == '1')
                            {
                                TantouModel antou = new TantouModel();
                                antou.TantouId = num.ToString();
                                antou.Tantouname = "H" + num;
                                antou.TantouType = "SH10";
                                tantoulist.Add(antou);
                            }
                            num++;
                        }
                    }
                }
                catch (System.Exception ex)
                {

                }
            }


        }
        /// <summary>
        /// 获取探头列表名称
        /// </summary>
        /// <param name="devicemodel"></param>
        public static void GetTantou(DeviceModel devicemodel)
        {
            // Builds devicemodel.Tantoulist from scratch by querying each probe family in turn,
            // and records per-family counts. The order matters. GetFM75RID runs first, and for
            // Type E or G it is the only query. Otherwise GetSht10 follows, then the three record
            // queries bb 84 00, 01 and 02. CheckAlarmTemp, GetTem and the calibration readers
            // later split this list by TantouType, so its content and order decide which reply
            // value lands on which probe.
            try
            {
                //读取温度
                byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("00", 16) };
                //读开关量状态
                byte[] bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("01", 16) };
                byte[] bytes2 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("02", 16) };
                ArrayList arraylist = new ArrayList();
                arraylist.Add(bytes1);
                arraylist.Add(bytes);
                arraylist.Add(bytes2);
                List<TantouModel> tantoulist = new List<TantouModel>();
                // A five-second receive timeout. If a receive fails in the record loop, the method
                // returns at once, before Tantoulist or the counts are assigned, so the device
                // keeps its previous list.
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                clienttest.ReceiveTimeout = 5000;
                //温度探头Ds18b20
                int adcount = 0;
                int bcount = 0;
                int iocount = 0;
                int count = 0;
                if (clienttest.Connected)
                {
                    //单个FM型探头的返回值
                    GetFM75RID(clienttest, tantoulist, devicemodel);
                    // Type E and G devices store only the list from GetFM75RID and leave IoCount,
                    // BCount, AdCount and Sht10Count untouched.
                    if (devicemodel.Type == "E" || devicemodel.Type == "G")
                    {
                        devicemodel.Tantoulist = tantoulist;
                        return;
                    }
                    //Sht10温度湿度探头
                    GetSht10(clienttest, tantoulist, ref count);


                    // The three record requests share one reply layout, so a single loop handles
                    // them, and records from all three are appended to the same list in request
                    // order.
                    foreach (object bytes3 in arraylist)
                    {
                        byte[] rbytes = (byte[])bytes3;
                        byte[] newbytes1 = new byte[clienttest.ReceiveBufferSize];
                        clienttest.Send(rbytes, rbytes.Length, SocketFlags.None);
                        Thread.Sleep(100);
                        int bytenum = 0;
                        try
                        {
                            bytenum = clienttest.Receive(newbytes1);
                        }
                        catch (System.Exception ex)
                        {
                            return;
                        }
                        // Byte 3 is the record count, and zero skips this reply. Records are eight
                        // bytes each, starting at byte 4.
                        if (Convert.ToInt16(newbytes1[3]) != 0)
                        {
                            int tantouid = 0;
                            int id = 0;
                            int num = 0;
                            // Byte 5 serves as a bitmap of probe positions. While every earlier
                            // record was matched, each record claims the lowest set bit still
                            // present, and that bit is then cleared so the next record takes the
                            // next one.
                            byte tantoudata = newbytes1[5];
                            TantouModel antou = null;
                            // Steps through records while at least five bytes remain past the
                            // start of the next one, so a trailing partial record is not read.
                            for (int i = 4; i < bytenum - 5; i += 8)
                            {
                                int index = i;
                                tantouid = index;
                                int c = index + 8;
                                int tantouindex = -1;
                                antou = new TantouModel();
                                // qidian is the start of record number num, where num counts the
                                // records already given a type, so index - qidian runs 0–7 as long
                                // as every earlier record matched. Example: tantoudata 0b0110
                                // gives the first record position 1 (bit 1 is cleared, leaving
                                // 0b0100) and the second record position 2, so two type-40 records
                                // become B1 and B2.
                                int qidian = 4 + 8 * num;
                                for (; index < c; index++)
                                {
                                    if (tantouindex == -1)
                                    {
                                        if ((tantoudata & (1 << (index - qidian))) == (1 << (index - qidian)))
                                        {
                                            tantouindex = index - qidian;
                                            // Clearing the claimed bit keeps two records from
                                            // receiving the same position number.
                                            tantoudata -= (byte)(1 << tantouindex);
                                        }
                                    }
                                    // The first byte of the record picks the type: 40 → DS18B20,
                                    // 32 → AD, 58 → PIO. The check on newbytes[4] > 0 makes
                                    // DS18B20 the result for any record that is not AD or PIO.
                                    // id makes only the first match count.
                                    if (newbytes1[tantouid] == 40 && (tantouindex != -1 && id == 0))
                                    {
                                        antou.TantouType = "DS18B20";
                                        antou.Tantouname = "B" + tantouindex;
                                        bcount++;
                                        id++;
                                        num++;
                                    }
                                    if (newbytes1[4] > 0 && newbytes1[tantouid] != 32 && newbytes1[tantouid] != 58 && ((tantouindex != -1 && id == 0)))
                                    {
                                        antou.TantouType = "DS18B20";
                                        antou.Tantouname = "B" + tantouindex;
                                        bcount++;
                                        id++;
                                        num++;
                                    }
                                    if (newbytes1[tantouid] == 32 && (tantouindex != -1 && id == 0))
                                    {
                                        antou.TantouType = "AD";
                                        antou.Tantouname = "A" + tantouindex;
                                        adcount++;
                                        id++;
                                        num++;
                                    }
                                    if (newbytes1[tantouid] == 58 && (tantouindex != -1 && id == 0))
                                    {
                                        antou.TantouType = "PIO";
                                        antou.Tantouname = "P" + tantouindex;
                                        iocount++;
                                        id++;
                                        num++;
                                    }
                                    // TantouId becomes the record's eight bytes as decimal text
                                    // joined by '-'. Example: bytes 40 1 2 3 4 5 6 7 give
                                    // "40-1-2-3-4-5-6-7", and the null starting value concatenates
                                    // as empty. GetProtById and GetFMxiaozhun match probes by this
                                    // text.
                                    if (index + 1 == c)
                                    {

                                        antou.TantouId = antou.TantouId + newbytes1[index].ToString();
                                    }
                                    else
                                    {
                                        antou.TantouId = antou.TantouId + newbytes1[index].ToString() + "-";
                                    }
                                }

                                tantoulist.Add(antou);
                                // id is reset so that the next record can be typed, and counted,
                                // once.
                                id = 0;
                            }
                        }
                    }

                }
                //设备的探头个数
                devicemodel.IoCount = iocount;
                // The counts are assigned only after all three queries have completed. Sht10Count
                // comes from GetSht10; the other three are raised only in the record loop above.
                devicemodel.BCount = bcount;
                devicemodel.AdCount = adcount;
                devicemodel.Sht10Count = count;
                devicemodel.Tantoulist = tantoulist;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取FM探头温度
        /// </summary>
        /// <param name="clienttest"></param>
        /// <param name="tantoulist"></param>
        /// <param name="device"></param>
        public static void GetFM75RID(Socket clienttest, List<TantouModel> tantoulist, DeviceModel device)
        {

            // Discovers probes reported as two bitmaps. Type E sends bb 84 05, Type G sends bb 84
            // 07, and any other type sends bb 84 03. A nine-byte reply stores byte 3 as
            // Max6675Count (E, G) or RFCount (other types) and turns each set bit in bytes 5 and 7
            // into a probe. Any other reply length or an exception adds nothing.
            byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("03", 16) };
            byte[] bytes6 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("05", 16) };
            byte[] bytes7 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("07", 16) };
            int bytenum = 0;
            // The receive buffer is sized from ReceiveBufferSize, which also bounds how much one
            // Receive can return.
            byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
            try
            {
                if (device.Type == "E") clienttest.Send(bytes6, bytes6.Length, SocketFlags.None);
                else if (device.Type == "G") clienttest.Send(bytes7, bytes7.Length, SocketFlags.None);
                else clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
                Thread.Sleep(100);
                bytenum = clienttest.Receive(newbytes);
                byte[] newbytes1 = new byte[bytenum];
                for (int j = 0; j < bytenum; j++)
                {
                    newbytes1[j] = newbytes[j];
                }
                if (newbytes1.Length == 9)
                {
                    if (device.Type == "E" || device.Type == "G") device.Max6675Count = newbytes1[3];
                    else device.RFCount = newbytes1[3];
                    // bytes1 is reused to hold the two bitmaps. antouCount numbers them 1 and 2,
                    // and that number becomes the port suffix in probe names.
                    bytes1 = new byte[] { newbytes1[5], newbytes1[7] };
                    int antouCount = 0;
                    for (int j = 0; j < bytes1.Length; j++)
                    {
                        antouCount++;
                        char[] tantouy = GetBits(bytes1[j]);
                        int k = 0;
                        foreach (char c in tantouy)
                        {
                            if (c == '1')
                            {
                                TantouModel antou = new TantouModel();
                                antou.TantouId = k.ToString();
                                if (device.Type != "E" && device.Type != "G")
                                {
                                    // Names carry the bitmap number after a dash. Example: byte 5
                                    // = 0b11 and byte 7 = 0b1 give F0-1, F1-1 and F0-2, and
                                    // GetFMModellist later separates the ports by the "-1" and
                                    // "-2" text. TantouId is only the bit position, so F0-1 and
                                    // F0-2 share the id "0".
                                    antou.Tantouname = "F" + k + "-" + (antouCount);
                                    antou.TantouType = "FM75";
                                }
                                else
                                {
                                    // Type E and G probes are named TH plus the bit position, with
                                    // no port suffix.
                                    antou.Tantouname = "TH" + k.ToString();
                                    antou.TantouType = "Max6675";
                                }
                                tantoulist.Add(antou);
                            }
                            k++;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads thermocouple values: two bytes per probe from byte 4, counted by byte 3. Values
        /// map in order onto device.Tantoulist, so that list must hold the thermocouple probes in
        /// module order. Any failure shuts the socket down and sets sbreak.
        /// </summary>
        private static void GetMax6565Temp(byte[] by, Socket clienttest, DeviceModel device, ref bool sbreak)
        {
            // Every call counts as one attempt, whether or not it succeeds.
            conncount++;
            try
            {
                //读温度最新数据
                byte[] bytes6 = by;
                int bytenum = 0;
                byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
                clienttest.Send(bytes6, bytes6.Length, SocketFlags.None); Thread.Sleep(100);
                bytenum = clienttest.Receive(newbytes);
                int antoucount = 0;
                // newbytes[3] gives the number of readings, each two bytes from byte 4. Reading
                // number n is stored on Tantoulist[n], so more readings than list entries throws
                // ArgumentOutOfRangeException, which the catch below treats like a socket failure.
                for (int j = 0, xuhao = 0, id = 4; xuhao < newbytes[3]; xuhao++, id += 2)
                {
                    TantouModel tantou = device.Tantoulist[antoucount];
                    double outtem = 0;
                    // Entries whose type is not Max6675 still take up a reading slot and are set
                    // to Tem 0.
                    if (tantou.TantouType == "Max6675")
                    {
                        if (device.Type == "G")
                        {
                            byte h = newbytes[id];
                            byte l = newbytes[id + 1];
                            // Bit 5 of the high byte marks a negative value, and the low 14 bits
                            // are then read as two's complement by flipping them and adding one.
                            // Example: 0x01 0x90 is 400, which the 0.25 step below turns into
                            // 100.0 degrees. 0x3F 0xFC flips to 0x0003, +1 gives 4, so the result
                            // is −4 → −1.0.
                            outtem = h * 256 + l;

                            if (((h >> 5) & 1) == 1)
                            {
                                outtem = h ^ 0x3F;
                                outtem *= 256;
                                outtem += (l ^ 0xFF);
                                outtem += 1;
                                outtem *= -1;
                            }
                            outtem *= 0.25;
                            // Temxiaoyan is the per-probe offset filled by GetFMxiaozhun, and it
                            // is added after scaling.
                            outtem += tantou.Temxiaoyan;
                        }
                        // The E branch repeats the G decoding step for step, so both types use one
                        // reading format.
                        if (device.Type == "E")
                        {
                            byte h = newbytes[id];
                            byte l = newbytes[id + 1];
                            outtem = h * 256 + l;

                            if (((h >> 5) & 1) == 1)
                            {
                                outtem = h ^ 0x3F;
                                outtem *= 256;
                                outtem += (l ^ 0xFF);
                                outtem += 1;
                                outtem *= -1;
                            }
                            outtem *= 0.25;
                            outtem += tantou.Temxiaoyan;
                        }
                    }
                    tantou.Tem = outtem;
                    antoucount++;
                }
            }
            catch (System.Exception ex)
            {
                sbreak = true;
                // sbreak is what makes GetTem and Conntion try another connection. The shut-down
                // socket stays wherever it is held until a retry replaces it.
                clienttest.Shutdown(SocketShutdown.Both);
            }
        }

        /// <summary>
        /// Reads live values for every non-thermocouple probe family over one socket. arraylist
        /// holds one request per family in a fixed order, matched by type: 0 → blist, 1 → alist, 2
        /// → plist, 3 → rlist, 4 → slist. A sixth entry, which GetTem passes, serves only the smoke
        /// flag. A family with no probes is skipped without sending. Each reply maps readings onto
        /// its list in list order, so each list must follow the module's probe order.
        /// </summary>
        private static void GetTemdata(string ip, ArrayList arraylist, List<TantouModel> blist, List<TantouModel> alist, List<TantouModel> plist, List<TantouModel> rlist, List<TantouModel> slist, Socket clienttest, ref bool sbreak)
        {
            conncount++;
            int type = 0;
            foreach (object bytes3 in arraylist)
            {
                byte[] rbytes = (byte[])bytes3;
                byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
                int bytenum = 0;
                try
                {
                    // Skipping advances type, so the next request still lines up with its list. A
                    // send or receive failure sets sbreak and continues without advancing type.
                    if (blist.Count == 0 && type == 0)
                    {
                        type++;
                        continue;
                    }
                    if (alist.Count == 0 && type == 1)
                    {
                        type++;
                        continue;
                    }
                    if (plist.Count == 0 && type == 2)
                    {
                        type++;
                        continue;
                    }
                    if (rlist.Count == 0 && type == 3)
                    {
                        type++;
                        continue;
                    }
                    if (slist.Count == 0 && type == 4)
                    {
                        type++;
                        continue;
                    }
                    clienttest.Send(rbytes, rbytes.Length, SocketFlags.None); Thread.Sleep(100);
                    bytenum = clienttest.Receive(newbytes);
                }
                catch (System.Exception ex)
                {
                    sbreak = true;
                    continue;
                }
                try
                {
                    try
                    {
                        // When reply byte 2 is 0x11, a byte 4 of 0 or 0xff sets TcpCommand.smokes
                        // for this ip to "Off" or "On". The test runs on every reply, and other
                        // byte values leave the entry unchanged.
                        if (newbytes[2] == 0x11 && newbytes[4] == 0)
                        {
                            if (TcpCommand.smokes.ContainsKey(ip))
                            {
                                TcpCommand.smokes[ip] = "Off";
                            }
                            else
                            {
                                TcpCommand.smokes.Add(ip, "Off");
                            }
                        }
                        if (newbytes[2] == 0x11 && newbytes[4] == 0xff)
                        {
                            if (TcpCommand.smokes.ContainsKey(ip))
                            {
                                TcpCommand.smokes[ip] = "On";
                            }
                            else
                            {
                                TcpCommand.smokes.Add(ip, "On");
                            }
                        }
                    }
                    catch { }
                    int antoucount = 0;
                    // Two bytes per reading from byte 4, with the count at byte 3. The list index
                    // is the reading number, so a reply with more readings than list entries
                    // throws, and the outer catch then drops the rest of that reply and leaves
                    // type where it was.
                    for (int j = 0, xuhao = 0, id = 4; xuhao < newbytes[3]; xuhao++, id += 2)
                    {
                        TantouModel tantou = null;
                        if (type == 0)
                        {
                            // These Count checks are reached only for empty lists, which the skip
                            // logic above already filters out for types 0–4.
                            if (blist.Count == 0)
                            {
                                break;
                            }
                            tantou = blist[antoucount];
                        }
                        if (type == 1)
                        {
                            if (alist.Count == 0)
                            {

                                break;
                            }
                            tantou = alist[antoucount];
                        }
                        if (type == 2)
                        {
                            if (plist.Count == 0)
                            {
                                break;
                            }

                            tantou = plist[antoucount];
                        }
                        if (type == 3)
                        {
                            if (rlist.Count == 0)
                            {

                                break;
                            }
                            tantou = rlist[antoucount];
                        }
                        if (type == 4)
                        {
                            // Type 4 replies use four bytes per probe and are handled by the
                            // separate loop below.
                            break;
                        }
                        if (type == 0)
                        {
                            if (tantou.TantouType == "DS18B20")
                            {
                                double temresult = 0;
                                // Readings are 16-bit two's complement in 1/16-degree steps, and a
                                // high byte above 7 marks a negative value. Example: 0x01 0x90 =
                                // 400 → 25.0, while 0xFF 0x5E = 65374 → −(65536 − 65374) × 0.0625
                                // = −10.125.
                                if (newbytes[id] <= 0X07)
                                {
                                    temresult = ((Convert.ToInt32(newbytes[id]) * 256 + Convert.ToInt32(newbytes[id + 1])) * 0.0625 + tantou.Temxiaoyan);

                                }
                                else
                                {
                                    temresult = -1 * (65536 - (Convert.ToInt32(newbytes[id]) * 256 + Convert.ToInt32(newbytes[id + 1]))) * 0.0625 + tantou.Temxiaoyan;
                                }
                                tantou.Tem = temresult;
                            }
                        }
                        if (type == 2)
                        {
                            // Bit 2 clear sets Iobanbei to "B" and bit 0 clear sets it to "A".
                            // When both are clear, "A" wins because it is assigned last, and when
                            // neither is clear the previous value stays. Iostate keeps the whole
                            // low byte.
                            if ((newbytes[id + 1] & 0x04) == 0)
                            {
                                tantou.Iobanbei = "B";
                            }
                            if ((newbytes[id + 1] & 0x01) == 0)
                            {
                                tantou.Iobanbei = "A";
                            }
                            tantou.Iostate = Convert.ToInt32(newbytes[id + 1]);
                        }
                        if (type == 3)
                        {
                            if (tantou.TantouType == "FM75")
                            {

                                double temresult = 0;
                                // The high byte is signed whole degrees and the top nibble of the
                                // low byte is sixteenths. Example: 0x19 0x80 → 25 + 8 × 0.0625 =
                                // 25.5. For a high byte above 0x80 the value is −(256 − high) plus
                                // the nibble's sixteenths, so 0xF6 0x40 → −(10 − 4 × 0.0625) =
                                // −9.75.
                                if (newbytes[id] <= 0X80)
                                    temresult = newbytes[id] + ((newbytes[id + 1] >> 4) & 0xF) * 0.0625 + tantou.Temxiaoyan;
                                else
                                    temresult = -1 * (Convert.ToDouble((0x100 - newbytes[id])) + (((~((newbytes[id + 1] >> 4) & 0xF)) + 1) * 0.0625)) + tantou.Temxiaoyan;
                                tantou.Tem = temresult;
                            }

                        }


                        antoucount++;
                    }

                    if (type == 4)
                    {
                        int antoucount1 = 0;
                        // SH10 readings take four bytes each: temperature high and low at id and
                        // id + 1, humidity high and low at id + 2 and id + 3.
                        for (int j = 0, xuhao = 0, id = 4; xuhao < newbytes[3]; xuhao++, id += 4)
                        {
                            TantouModel tantou = slist[antoucount1];
                            if (tantou.TantouType == "SH10")
                            {
                                double temresult = 0;
                                double humresult = 0;
                                // Settings.SHT selects the conversion: 10 uses the 0.01-step
                                // formula, and any other value uses the second formula below.
                                // Example for 10: raw 6500 → 65.00 − 40 = 25.0 degrees before the
                                // offset is added.
                                if (_1W340.Properties.Settings.Default.SHT == 10)
                                {
                                    temresult = (newbytes[id] * 256 + newbytes[id + 1]) * 0.01 - 40.00 + tantou.Temxiaoyan;
                                    // GetHUM receives tantou.Tem, which at this point still holds
                                    // the previous poll's temperature, because Tem is assigned
                                    // only after this branch.
                                    humresult = GetHUM(tantou.Tem, newbytes[id + 2], newbytes[id + 3]) + tantou.HumCalib;
                                }
                                else
                                {
                                    //SHT20
                                    #region SHT20 计算方式
                                    double ceshu2 = Convert.ToInt32(newbytes[id + 2] * 256 + newbytes[id + 3] );
                                    double ceshu = Convert.ToInt32(newbytes[id] * 256 + newbytes[id + 1]);
                                    // Example for the other setting: a temperature raw value of
                                    // 6700 gives (6700 × 1.07 − 4685) / 100 = 24.84, and a
                                    // humidity raw value of 3000 gives (3000 × 3.05 − 600) / 100 =
                                    // 85.5.
                                    double tempput = (ceshu * 1.07 - 4685) / 100.0;
                                    double humput = (double)(ceshu2 * 3.05 - 600) / 100.0;
                                    humresult = Math.Round(humput, 2)+tantou.HumCalib;
                                    temresult = tempput+ tantou.Temxiaoyan;
                                    #endregion
                                }
                               
                                tantou.Tem = temresult;
                                // A humidity of 100 or more is stored only on every fourth such
                                // reading. Shhumerrornum counts these readings and is cleared only
                                // when one is stored; readings below 100 do not clear it.
                                if (humresult >= 100)
                                {
                                    tantou.Shhumerrornum += 1;
                                    if (tantou.Shhumerrornum == 4)
                                    {
                                        tantou.Hum = humresult;
                                        tantou.Shhumerrornum = 0;
                                    }
                                }
                                else
                                {
                                    tantou.Hum = humresult;
                                }
                            }
                            antoucount1++;
                        }
                    }
                    // type advances only after a reply was parsed without an exception.
                    type += 1;
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Converts a 16-bit raw humidity value with a quadratic, adds a term for the temperature's
        /// distance from 25 degrees, then clamps the result to 0.1–100. Example: raw 1500 at 25
        /// degrees gives cc = −0.0000028 × 1500² + 0.0405 × 1500 − 4 = −6.3 + 60.75 − 4 = 50.45,
        /// and the temperature term is zero, so the result is 50.45.
        /// </summary>
        public static double GetHUM(double temp, byte humg, byte humd)
        {
            double mm = 0;
            mm = Convert.ToInt32(humg) * 256 + humd;
            double cc = -0.0000028 * mm * mm + 0.0405 * mm + (-4.00);
            double result = (temp - 25) * (0.0100 + 0.00008 * (Convert.ToInt32(humg) * 256 + humd)) + cc;
            if (result > 100)
                result = 100;
            if (result < 0.1)
                result = 0.1;
            return result;
        }

        /// <summary>
        /// Polls probe values once through the pooled socket, like GetTem but without reconnecting
        /// and without touching the counters or a message. sbreak may be set by the readers but is
        /// not acted on here. Type E goes to GetMax6565Temp with bb 80 06, and every other type
        /// goes through GetTemdata with the first five requests. A missing pool key throws to the
        /// caller, since there is no try.
        /// </summary>
        public static void CheckAlarmTemp(DeviceModel devicemodel)
        {
            Socket socket = DBVellanix.sockets[devicemodel.Ip];
            //读取温度
            byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("00", 16) };
            //读开关量状态
            byte[] bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("01", 16) };
            byte[] bytes2 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("02", 16) };
            //建立
            byte[] bytes3 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("04", 16) };
            //添加下载模拟量
            byte[] bytes4 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("05", 16) };
            //添加下载MAX6675
            byte[] bytes5 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("06", 16) };
            // The request order must match GetTemdata's type numbering: 80 00, 80 01, 80 02, 80 04
            // and 80 05 serve types 0 to 4. bytes5 (80 06) is kept out of the list for the Type E
            // reader.
            ArrayList arraylist = new ArrayList();
            bool sbreak = false;
            arraylist.Add(bytes1);
            arraylist.Add(bytes);
            arraylist.Add(bytes2);
            arraylist.Add(bytes3);
            arraylist.Add(bytes4);
            List<TantouModel> blist = new List<TantouModel>();
            List<TantouModel> alist = new List<TantouModel>();
            List<TantouModel> plist = new List<TantouModel>();
            List<TantouModel> rlist = new List<TantouModel>();
            List<TantouModel> slist = new List<TantouModel>();
            // A device never scanned by GetTantou has no list and is not polled.
            if (devicemodel.Tantoulist == null)
            {
                return;
            }
            // Each probe goes to the list for its TantouType. Probes of any other type are read by
            // no request here.
            foreach (TantouModel tantou in devicemodel.Tantoulist)
            {
                if (tantou.TantouType == "DS18B20")
                {
                    blist.Add(tantou);
                }
                if (tantou.TantouType == "AD")
                {
                    alist.Add(tantou);
                }
                if (tantou.TantouType == "PIO")
                {
                    plist.Add(tantou);
                }
                if (tantou.TantouType == "FM75")
                {
                    rlist.Add(tantou);
                }
                if (tantou.TantouType == "SH10")
                {
                    slist.Add(tantou);
                }
            }
            socket.ReceiveTimeout = 5000;
            if (socket.Connected)
            {
                if (devicemodel.Type != "E")
                    GetTemdata(devicemodel.Ip, arraylist, blist, alist, plist, rlist, slist, socket, ref sbreak);  //获取探头的数据
                else
                    GetMax6565Temp(bytes5, socket, devicemodel, ref sbreak);
            }
        }

        /// <summary>
        /// Reconnect routine for thermocouple devices. For an Ip containing "-16000" it logs in
        /// through ConnectServer with a reset-login credential text and returns 0. Otherwise it
        /// tries up to five fresh sockets, reading with bytes6 through GetMax6565Temp, and swaps
        /// the first one that reads without error into the pool. The return value counts the failed
        /// attempts before success: 0 on the first try, 5 if none worked.
        /// </summary>
        public static int Conntion(DeviceModel devicemodel, byte[] bytes6, Socket clienttest, ref bool sbreak)
        {
            int isreconnection = 0;
            if (devicemodel.Ip.Contains("-16000"))
            {
                string serverip = "";
                //服务器端口
                int endport = 16000;
                // Settings.Server picks which configured server address to use, 1 or 2. Any other
                // value leaves serverip empty, and IPAddress.Parse then throws FormatException to
                // the caller.
                if (_1W340.Properties.Settings.Default.Server == 1)
                {
                    serverip = _1W340.Properties.Settings.Default.ServerIp1;//测试
                }
                else if (_1W340.Properties.Settings.Default.Server == 2)
                {
                    serverip = _1W340.Properties.Settings.Default.ServerIp2;//生产
                }
                username = _1W340.Properties.Settings.Default.Username;
                // The stored password setting is decrypted with DESEncrypt.Decrypt. Both values
                // stay in the static fields for the follow-up logins that ConnectServer makes.
                password = DESEncrypt.Decrypt(_1W340.Properties.Settings.Default.PWD);
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint(IPAddress.Parse(serverip), endport);
                // The credential text is a series of key, colon sign and value, joined by
                // ProtocolKeys.ReturnWrap, and ending with the ResetLogin key paired with itself.
                // ConnectServer leaves out that last pair on its follow-up calls.
                string IpUs = ProtocolKeys.UserName + ProtocolKeys.ColonSign + username + ProtocolKeys.ReturnWrap + ProtocolKeys.Password + ProtocolKeys.ColonSign + password + ProtocolKeys.ReturnWrap + ProtocolKeys.ResetLogin + ProtocolKeys.ColonSign + ProtocolKeys.ResetLogin;
                ConnectServer(endPoint, IpUs);
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    Socket clienttest1 = DBVellanix.GetSocket(devicemodel.Ip, devicemodel.Duankong);
                    Thread.Sleep(100);
                    if (clienttest1.Connected)
                    {
                        // The read is sent on clienttest1, the new connection. On success,
                        // clienttest1 is what replaces the pooled entry.
                        sbreak = false;
                        // sbreak is reset before each read so that only this attempt's outcome
                        // decides whether the loop stops.
                        GetMax6565Temp(bytes6, clienttest1, devicemodel, ref sbreak);
                        if (!sbreak)
                        {
                            DBVellanix.sockets.Remove(devicemodel.Ip);
                            DBVellanix.sockets.Add(devicemodel.Ip, clienttest1);
                            break;
                        }
                    }
                    else
                    {
                        conncount++;
                    }
                    isreconnection++;
                }
            }
            return isreconnection;
        }

        /// <summary>
        /// 获取实时温度
        /// </summary>
        /// <param name="devicemodel"></param>
        public static void GetTem(DeviceModel devicemodel, ref string msg)
        {
            // Main live-poll entry. It groups Tantoulist by type and reads through the pooled
            // socket. If the read sets sbreak or the socket is not connected, it runs a reconnect
            // routine: Connection for ordinary types, Conntion for E and G. truecount rises on
            // success, and msg gets the failure text by the rules below. The pool lookup sits
            // outside the try, so an unknown Ip throws to the caller; later exceptions shut that
            // socket down.
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            try
            {
                //读取温度
                byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("00", 16) };
                //读开关量状态
                byte[] bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("01", 16) };
                byte[] bytes2 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("02", 16) };
                byte[] bytes4 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("04", 16) };
                byte[] bytes5 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("05", 16) };
                //添加下载MAX6675
                byte[] bytes6 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("06", 16) };
                //MAX6672 D #
                byte[] bytes7 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("08", 16) };
                byte[] bytes8 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("11", 16) };
                ArrayList arraylist = new ArrayList();
                  bool sbreak = false;
                arraylist.Add(bytes1);
                arraylist.Add(bytes);
                arraylist.Add(bytes2);
                arraylist.Add(bytes4);
                arraylist.Add(bytes5);
                // Six requests in GetTemdata's order. The last one, bb 80 11, is what GetTemdata
                // reads for the smoke flag. bytes6 and bytes7 stay out of the list because they
                // serve the E and G readers.
                arraylist.Add(bytes8);
                List<TantouModel> blist = new List<TantouModel>();
                List<TantouModel> alist = new List<TantouModel>();
                List<TantouModel> plist = new List<TantouModel>();
                List<TantouModel> rlist = new List<TantouModel>();
                List<TantouModel> tmlist=new List<TantouModel>();
                List<TantouModel> slist = new List<TantouModel>();
                if (devicemodel.Tantoulist == null)
                {
                    return;
                }

                foreach (TantouModel tantou in devicemodel.Tantoulist)
                {
                    if (tantou.TantouType == "DS18B20")
                    {
                        blist.Add(tantou);
                    }
                    if (tantou.TantouType == "AD")
                    {
                        alist.Add(tantou);
                    }
                    if (tantou.TantouType == "PIO")
                    {
                        plist.Add(tantou);
                    }
                    if (tantou.TantouType == "FM75")
                    {
                        rlist.Add(tantou);
                    }
                    if (tantou.TantouType == "SH10")
                    {
                        slist.Add(tantou);
                    }
                    // Types containing "_A" or "_V" go into tmlist, which IpDALH.GetCurreData
                    // receives after GetTemdata, over the same socket.
                    if (tantou.TantouType.Contains("_A")||tantou.TantouType.Contains("_V"))
                    {
                        tmlist.Add(tantou);
                    }
                }
                clienttest.ReceiveTimeout = 5000;
                if (clienttest.Connected)
                {
                    if (devicemodel.Type != "E" && devicemodel.Type != "G")
                    {
                        Thread.Sleep(100);
                        GetTemdata(devicemodel.Ip, arraylist, blist, alist, plist, rlist, slist, clienttest, ref sbreak);  //获取探头的数据
                       //7705
                        IpDALH.GetCurreData(clienttest, tmlist);
                    }
                    else
                    {
                        // Type E reads with bb 80 06 and Type G with bb 80 08, both through
                        // GetMax6565Temp.
                        if (devicemodel.Type == "E") GetMax6565Temp(bytes6, clienttest, devicemodel, ref sbreak);
                        else if (devicemodel.Type == "G") GetMax6565Temp(bytes7, clienttest, devicemodel, ref sbreak);
                    }
                    if (sbreak)
                    {
                        int isreconnection = 0;
                        if (devicemodel.Type != "E" && devicemodel.Type != "G")
                        {
                            isreconnection = Connection(arraylist, blist, alist, plist, rlist,slist, devicemodel);//连接设备
                        }
                        else
                        {
                            isreconnection = Conntion(devicemodel, bytes6, clienttest, ref sbreak);
                        }
                        // Connection returns 4 when all four of its attempts failed, and that
                        // value triggers the failure message.
                        if (isreconnection == 4)
                        {
                            msg = devicemodel.Ip + "连接失败";
                        }
                        else
                        {
                            truecount++;
                        }
                    }
                    else
                    {
                        truecount++;
                    }
                }
                else
                {

                    int isreconnection = 0;
                    if (devicemodel.Type != "E" && devicemodel.Type != "G")
                        isreconnection = Connection(arraylist, blist, alist, plist, rlist,slist, devicemodel);//连接设备
                    else
                        isreconnection = Conntion(devicemodel, bytes6, clienttest, ref sbreak);
                    // On this path msg is set before the result is checked, so it carries the
                    // failure text even when a reconnect then succeeds and truecount rises.
                    msg = devicemodel.Ip + "连接失败";
                    if (isreconnection == 4)
                    {
                    }
                    else
                    {
                        truecount++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any other failure shuts the pooled socket down, and the socket stays in the
                // pool.
                clienttest.Shutdown(SocketShutdown.Both);
            }
        }

        /// <summary>
        /// 重新连接设备并获取探头数据
        /// </summary>
        /// <param name="arraylist"></param>
        /// <param name="blist"></param>
        /// <param name="alist"></param>
        /// <param name="plist"></param>
        /// <param name="rlist"></param>
        /// <param name="slist"></param>
        /// <param name="devicemodel"></param>
        /// <returns></returns>
        public static int Connection(ArrayList arraylist, List<TantouModel> blist, List<TantouModel> alist, List<TantouModel> plist, List<TantouModel> rlist, List<TantouModel> slist, DeviceModel devicemodel)
        {
            // Reconnect routine for non-thermocouple types. The "-16000" path logs in through
            // ConnectServer and returns 0, as in Conntion. Otherwise up to four fresh sockets are
            // tried with GetTemdata. The loop stops early only when a pass leaves sbreak false,
            // and that socket then replaces the pooled entry. The result is the number of failed
            // attempts, 4 when none succeeded.
            bool sbreak = false;
            int isreconnection = 0;
            if (devicemodel.Ip.Contains("-16000"))
            {
                string serverip = "";
                //服务器端口
                int endport = 16000;
                if (_1W340.Properties.Settings.Default.Server == 1)
                {
                    serverip = _1W340.Properties.Settings.Default.ServerIp1;//测试
                }
                else if (_1W340.Properties.Settings.Default.Server == 2)
                {
                    serverip = _1W340.Properties.Settings.Default.ServerIp2;//生产
                }
                username = _1W340.Properties.Settings.Default.Username;
                password = DESEncrypt.Decrypt(_1W340.Properties.Settings.Default.PWD);
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint(IPAddress.Parse(serverip), endport);
                string IpUs = ProtocolKeys.UserName + ProtocolKeys.ColonSign + username + ProtocolKeys.ReturnWrap + ProtocolKeys.Password + ProtocolKeys.ColonSign + password + ProtocolKeys.ReturnWrap + ProtocolKeys.ResetLogin + ProtocolKeys.ColonSign + ProtocolKeys.ResetLogin;
                ConnectServer(endPoint, IpUs);
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // Each attempt gets a new socket from DBVellanix.GetSocket and a 100 ms pause
                    // before Connected is checked.
                    Socket clienttest = DBVellanix.GetSocket(devicemodel.Ip, devicemodel.Duankong);
                    Thread.Sleep(100);
                    if (clienttest.Connected)
                    {
                        GetTemdata(devicemodel.Ip, arraylist, blist, alist, plist, rlist, slist, clienttest, ref sbreak);
                        if (!sbreak)
                        {
                            // Remove followed by Add replaces the pooled socket, so GetTem's next
                            // poll uses the connection that worked.
                            DBVellanix.sockets.Remove(devicemodel.Ip);
                            DBVellanix.sockets.Add(devicemodel.Ip, clienttest);
                            break;
                        }
                    }
                    else
                    {
                        conncount++;
                    }
                    isreconnection++;
                }
            }
            return isreconnection;
        }

        /// <summary>
        /// 连接远程设备
        /// </summary>
        /// <param name="endpointToken">服务器地址与端口</param>
        /// <param name="NamePwd">用户名与密码字符串</param>
        private static void ConnectServer(System.Net.IPEndPoint endpointToken, string NamePwd)
        {

            // Logs in to a relay server and registers each device it reports. It connects with a
            // 10-second wait, expects exactly "call obtafen!", sends byte 101, expects exactly
            // "display configs!", sends NamePwd, then parses the answer with AssemblyInDataParser
            // for the RemotDeviceIp key. When an ip comes back, this socket is stored under ip +
            // "-" + port, and the method calls itself with a login text that lacks the reset pair,
            // so each call can register one more device. An empty ip closes the socket and ends
            // the chain.
            IPEndPoint endpoint = new IPEndPoint(endpointToken.Address, endpointToken.Port);

            Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // 开始同一个异步连接请求，并且捕获返回的套接字来检查错误     

            IAsyncResult result = clientSocket.BeginConnect(endpoint, null, clientSocket);
            // success is not checked; whether the socket is Connected after a further one-second
            // pause decides the path.
            bool success = result.AsyncWaitHandle.WaitOne(10000, true); // 等待10秒    
            Thread.Sleep(1000);
            if (clientSocket.Connected)
            {
                try
                {
                    byte[] bBuffer = new byte[clientSocket.ReceiveBufferSize];
                    int len = 0;
                    len = clientSocket.Receive(bBuffer);
                    string readedString = Encoding.ASCII.GetString(bBuffer, 0, len);
                    // Replies are compared as whole ASCII strings, so any extra bytes, such as a
                    // trailing line break, make the method return here.
                    if (readedString.ToString() != "call obtafen!") return;
                    byte[] readedCodeByte = new byte[] { 101 };
                    clientSocket.Send(readedCodeByte, readedCodeByte.Length, SocketFlags.None);
                    Thread.Sleep(500);
                    len = clientSocket.Receive(bBuffer);
                    readedString = Encoding.ASCII.GetString(bBuffer, 0, len);
                    if (readedString.ToString() != ("display configs!")) return;
                    //发送用户名与密码
                    byte[] IpUs = Encoding.Default.GetBytes(NamePwd);
                    // Credentials are encoded with Encoding.Default, the system code page, while
                    // the answer is decoded as UTF-8.
                    clientSocket.Send(IpUs, IpUs.Length, SocketFlags.None);
                    Thread.Sleep(1500);
                    len = clientSocket.Receive(bBuffer);
                    _1W340.AssemblyInDataParser parser = new _1W340.AssemblyInDataParser();
                    parser.DecodeProtocolText(Encoding.UTF8.GetString(bBuffer, 0, len));
                    string ip = "";
                    parser.GetValue(ProtocolKeys.RemotDeviceIp, ref ip);
                    if (ip != "")
                    {
                        try
                        {
                            // Any earlier socket stored under the same "ip-port" key is shut down
                            // and removed first. The catch covers the case where no earlier socket
                            // exists or it is no longer connected; the new socket replaces it.
                            DBVellanix.sockets[ip + "-" + endpoint.Port].Shutdown(SocketShutdown.Both);

                            DBVellanix.sockets[ip + "-" + endpoint.Port].Close();
                            DBVellanix.sockets.Remove(ip + "-" + endpoint.Port);
                        }
                        catch
                        {


                        }
                        // Key example: a reported ip X on port 16000 is stored as "X-16000". This
                        // matches the "-16000" test the reconnect routines apply to DeviceModel.Ip
                        // and the '-' test in DaemonThreadBytes.
                        DBVellanix.sockets[ip + "-" + endpoint.Port] = clientSocket;
                        NamePwd = ProtocolKeys.UserName + ProtocolKeys.ColonSign + username + ProtocolKeys.ReturnWrap + ProtocolKeys.Password + ProtocolKeys.ColonSign + password;
                        ConnectServer(new System.Net.IPEndPoint(endpointToken.Address, endpointToken.Port), NamePwd);
                    }
                    else
                    {
                        clientSocket.Shutdown(SocketShutdown.Both);
                        clientSocket.Close();
                        GC.Collect();
                        GC.Collect();

                    }

                }
                catch
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();
                    GC.Collect();
                    GC.Collect();
                }
            }
            else
            {
                try
                {
                    // Shutdown on a socket that never connected throws SocketException. Control
                    // then lands in the catch, and the recursive call at the end of this try is
                    // skipped.
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();
                    GC.Collect();
                    GC.Collect();
                    ConnectServer(endpoint, NamePwd);
                }
                catch
                {
                    GC.Collect();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// 获取所有版本信息
        /// </summary>
        /// <param name="devicemodel"></param>
        public static void getAllVersion(DeviceModel devicemodel)
        {
            // Reads the module's configuration text and derives device fields from it. The session
            // sends "call obtafen!", requires a reply containing "enter config state.", sends
            // "display configs!", parses the lines, then sends "bye obtafen!". The collected text
            // becomes EditionInfo. Its firmware tag sets Type, and for LAN2AD firmware also
            // VoltageMultiples and the voltage range, which the binary readers branch on.
            try
            {
                Socket socket = DBVellanix.sockets[devicemodel.Ip];
                String reMsg = "";
                socket.ReceiveTimeout = 5000;
                if (socket.Connected)
                {
                    // A fixed 4000-byte buffer, so the configuration listing must arrive in one
                    // Receive of at most that size.
                    byte[] buffer = new byte[4000];
                    int reNum = 0;
                    byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                    try
                    {
                        socket.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                        Thread.Sleep(100);
                        reNum = socket.Receive(buffer);

                    }
                    catch (Exception e)
                    {
                        devicemodel.EditionInfo = "error";
                        return;
                    }
                    string reString = Encoding.ASCII.GetString(buffer, 0, reNum);
                    // If the greeting does not match, reMsg becomes "error" and no configs are
                    // read. EditionInfo is then set to "error" below, and Type stays unchanged.
                    if (!reString.Contains("enter config state."))
                    {
                        reMsg = "error";
                    }
                    else
                    {
                        sendBytes = Encoding.Default.GetBytes("display configs!".ToCharArray());
                        try
                        {
                            socket.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                            Thread.Sleep(100);
                            reNum = socket.Receive(buffer);
                        }
                        catch (Exception e)
                        {
                            devicemodel.EditionInfo = reMsg;
                            return;
                        }
                        try
                        {
                            reMsg += Encoding.ASCII.GetString(buffer, 0, reNum);
                            string[] reMsgs = (reMsg).Split('\n');
                            String zcgw = reMsgs[2];
                            string zcpm = reMsgs[3];
                            string gw = reMsgs[1];
                            String zcybgw = reMsgs[2];
                            String wskzq = reMsgs[0];
                            if (wskzq.Contains("MAC"))
                            {
                                string[] aMac = wskzq.Split(':');
                                devicemodel.MAC = aMac[1].Trim();
                            }
                            string hostip = reMsgs[3];
                            string hostip1 = reMsgs[4];
                            if (hostip.Contains("host ipaddress:"))
                            {
                                string[] aMac = hostip.Split(':');
                                devicemodel.HostAddress = aMac[1].Trim();
                            }
                            if (hostip1.Contains("host ipaddress:"))
                            {
                                string[] aMac = hostip1.Split(':');
                                devicemodel.HostAddress = aMac[1].Trim();
                            }
                            string[] zcgws = zcgw.Split(':');
                            if (zcgws[0].Contains("device gateway")) devicemodel.Wangguan = zcgws[1].Trim();
                            string[] zcpms = zcpm.Split(':');
                            if (zcpms[0].Contains("device gateway")) devicemodel.Wangguan = zcpms[1].Trim();
                            string[] bygw = gw.Split(':');
                            string[] zcybgws = zcybgw.Split(':');
                            if (bygw[0].Contains("device netmask"))
                            {
                                devicemodel.Netmask = bygw[1];
                            }
                            if (zcybgws[0].Contains("device netmask"))
                            {
                                devicemodel.Netmask = zcybgws[1];
                            }
                        }
                        catch (Exception e)
                        {

                        }
                        sendBytes = Encoding.Default.GetBytes("bye obtafen!".ToCharArray());
                        socket.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                        Thread.Sleep(100);
                        try
                        {
                            reNum = socket.Receive(buffer);
                        }
                        catch (Exception e)
                        {
                        }
                        reString = Encoding.ASCII.GetString(buffer, 0, reNum);
                    }
                }
                else
                {
                    reMsg = "error";
                }
                //判断是1W340
                if (reMsg.Contains("firmware:1W340A"))
                {
                    // Firmware tags are tested in order and the first match sets Type. reMsg is
                    // searched as a whole, so a tag anywhere in the listing counts.
                    devicemodel.Type = "A";
                }
                else if (reMsg.Contains("firmware:1W340B"))
                {
                    devicemodel.Type = "B";
                }
                else if (reMsg.Contains("firmware:1W340C"))
                {
                    devicemodel.Type = "C";
                }
                else if (reMsg.Contains("firmware:1W340D"))
                {
                    devicemodel.Type = "D";
                }
                else if (reMsg.Contains("firmware:LAN2thermocouple") || reMsg.Contains("firmware:LAN3thermocouple"))
                {
                    devicemodel.Type = "E";
                }
                else if (reMsg.Contains("firmware:LAN3thermocouple"))
                {
                    devicemodel.Type = "G";
                }
                else if (reMsg.Contains("firmware:LAN2LED_V1.0"))
                {
                    devicemodel.Type = "FF";
                }
                else if (reMsg.Contains("firmware:LAN2AD"))
                {
                    // LAN2AD firmware sets Type F, and the digit after it picks the range: LAN2AD1
                    // gives VoltageMultiples 5 and limits of ±5, LAN2AD2 gives 20 and ±20, and
                    // LAN2AD3 changes nothing further. GetDeivceVoltageBySocket and the voltage
                    // alarm readers use VoltageMultiples.
                    devicemodel.Type = "F";
                    //5v
                    if (reMsg.Contains("firmware:LAN2AD1"))
                    {
                        devicemodel.VoltageMultiples = 5;
                        devicemodel.MaxVoltage1 = 5;
                        devicemodel.MinVoltage1 = -5;
                    }
                    //20v
                    if (reMsg.Contains("firmware:LAN2AD2"))
                    {
                        devicemodel.VoltageMultiples = 20;
                        devicemodel.MaxVoltage1 = 20;
                        devicemodel.MinVoltage1 = -20;
                    }
                    if (reMsg.Contains("firmware:LAN2AD3"))
                    {
                    }
                }
                // EditionInfo keeps the raw listing. UpdateGateway and the other update methods
                // edit this text in place after a change.
                devicemodel.EditionInfo = reMsg;

            }
            catch
            {
            }

        }

        /// <summary>
        /// 多个继电器开关
        /// </summary>
        /// <param name="devicemodel"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool Channljidianstate(DeviceModel devicemodel, int state)
        {
            // Sets all relays at once with bb 83 02 01 and a state byte. state is recorded in
            // InRelayStatus only when the first four reply bytes equal 83 55 55 55. The pool
            // lookup is outside any try, so an unknown Ip throws to the caller, while send or
            // receive errors return false.
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            // state is formatted in decimal and that text is parsed as hexadecimal, so state 11 is
            // sent as 0x11 (17) and state 5 as 0x05. Any state of 100 or more parses above 255 and
            // throws OverflowException.
            byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("02", 16), Convert.ToByte("01", 16), Convert.ToByte(state.ToString(), 16) };
            bool flag = false;
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] bytes = new byte[clienttest.ReceiveBufferSize];
                byte[] lb = new byte[] { Convert.ToByte("83", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
                byte[] null1 = new byte[] { Convert.ToByte("83", 16), Convert.ToByte("FF", 16), Convert.ToByte("FF", 16), Convert.ToByte("FF", 16) };
                int bytenum = 0;
                try
                {
                    clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
                    Thread.Sleep(200);
                    bytenum = clienttest.Receive(bytes);
                }
                catch (Exception ex)
                {
                    return false;
                }
                byte[] newbytes = new byte[bytenum];
                // Only the first four received bytes are compared. A reply shorter than four bytes
                // keeps its received length, fails the length test and returns false.
                if (bytenum >= 4)
                {
                    newbytes = new byte[4];
                    int i = 0;
                    for (; i < 4; i++)
                    {
                        newbytes[i] = bytes[i];
                    }
                }
                bool mismatch = false;
                if (newbytes.Length == 4)
                {
                    for (int i = 0; i < newbytes.Length; i++)
                    {
                        if (lb[i] != newbytes[i])
                        {
                            mismatch = true;
                        }
                    }
                }
                if (!mismatch && newbytes.Length==4)
                {
                    flag = true;
                    devicemodel.InRelayStatus = state;
                }
            }
            return flag;
        }

        /// <summary>
        /// 更新设备网关（新建连接）
        /// </summary>
        /// <param name="device"></param>
        /// <param name="newgateway"></param>
        /// <returns></returns>
        public static bool UpdateGateway(DeviceModel device, string newgateway)
        {
            // Opens a new connection rather than reusing the pooled socket in DBVellanix.sockets.
            // The reset at the end takes the module offline.
            Socket clienttest = DBVellanix.GetSocket(device.Ip, device.Duankong);
            // Sends the text session on the new socket: "call obtafen!", then "set device
            // gateway:" plus the value, then "save configs!" and "device reset!". The method
            // returns true only when the last exchange throws, which happens when the module drops
            // the connection while it resets. A normal reply to the reset returns false, and an
            // earlier failure returns false without running the later steps.
            clienttest.ReceiveTimeout = 5000;
            int reNum = 0;
            string msg = "";
            if (clienttest.Connected)
            {
                string setdevgw = "set device gateway:" + newgateway;
                byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                //发送设置
                sendBytes = Encoding.Default.GetBytes(setdevgw.ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("save configs!".ToCharArray());//保存
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("device reset!".ToCharArray());//重启
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    device.Wangguan = newgateway;
                    string zingcp = device.EditionInfo;
                    string[] aMac = zingcp.Split('\n');
                    string guazai = aMac[2];
                    string[] guazaiz = guazai.Split(':');
                    string zhong = guazaiz[0];
                    string newguazai = newgateway + "\r";
                    string wancheng = zhong + ":" + newguazai;
                    aMac[2] = wancheng;
                    string lastmag = "";
                    foreach (string bytess in aMac)
                    {
                        lastmag = lastmag + bytess + "\n";
                    }
                    device.EditionInfo = lastmag;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same four-step text session as UpdateGateway, but over the pooled socket, and with the
        /// same rule that only an exception on the reset step returns true. EditionInfo is updated
        /// by replacing "device gateway:" plus the old Wangguan with the new value. If that exact
        /// text is not present, EditionInfo stays as it was while Wangguan still changes.
        /// </summary>
        public static bool UpdateDeviceGateway(DeviceModel device, string Gateway)
        {
            // The pool lookup is outside any try, so an unknown Ip throws KeyNotFoundException to
            // the caller.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            clienttest.ReceiveTimeout = 5000;
            int reNum = 0;
            string msg = "";
            if (clienttest.Connected)
            {
                string setdevgw = "set device gateway:" + Gateway;
                byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                //发送设置
                sendBytes = Encoding.Default.GetBytes(setdevgw.ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("save configs!".ToCharArray());//保存
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("device reset!".ToCharArray());//重启
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    string zingcp = device.EditionInfo;
                    string zhong = "device gateway:" + device.Wangguan;
                    string newguazai = "device gateway:" + Gateway;
                    zingcp = zingcp.Replace(zhong, newguazai);
                    device.EditionInfo = zingcp;
                    device.Wangguan = Gateway;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same session and success rule, sending "set device netmask:". On success the "device
        /// netmask:" text in EditionInfo is replaced by plain string matching, and Netmask is
        /// updated.
        /// </summary>
        public static bool UpdateDeviceNetmask(DeviceModel device, string netmask)
        {
            Socket clienttest = DBVellanix.sockets[device.Ip];
            clienttest.ReceiveTimeout = 5000;
            int reNum = 0;
            string msg = "";
            if (clienttest.Connected)
            {
                string setdevnetmask = "set device netmask:" + netmask;
                byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                //发送设置
                sendBytes = Encoding.Default.GetBytes(setdevnetmask.ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("save configs!".ToCharArray());//保存
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("device reset!".ToCharArray());//重启
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    string zingcp = device.EditionInfo;
                    string zhong = "device netmask:" + device.Netmask;
                    string newguazai = "device netmask:" + netmask;
                    zingcp = zingcp.Replace(zhong, newguazai);
                    device.EditionInfo = zingcp;
                    device.Netmask = netmask;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 更新计算机IP
        /// </summary>
        /// <param name="device"></param>
        /// <param name="hostip"></param>
        /// <returns></returns>
        public static bool UpdateHostAddress(DeviceModel device, string hostip)
        {
            // Same session and success rule, sending "set host ipaddress:". On success the
            // matching "host ipaddress:" text in EditionInfo is replaced, and HostAddress is
            // updated.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            clienttest.ReceiveTimeout = 5000;
            int reNum = 0;
            string msg = "";
            if (clienttest.Connected)
            {
                string sethostip = "set host ipaddress:" + hostip;
                byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                //发送设置
                sendBytes = Encoding.Default.GetBytes(sethostip.ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("save configs!".ToCharArray());//保存
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("device reset!".ToCharArray());//重启
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(sendBytes);
                }
                catch (Exception e)
                {
                    string zingcp = device.EditionInfo;
                    string zhong = "host ipaddress:" + device.HostAddress;
                    string newguazai = "host ipaddress:" + hostip;
                    zingcp = zingcp.Replace(zhong, newguazai);
                    device.EditionInfo = zingcp;
                    device.HostAddress = hostip;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 更新设置的IP
        /// </summary>
        /// <param name="devicemodel"></param>
        /// <param name="newip"></param>
        /// <returns></returns>
        public static bool UpdateIp(DeviceModel devicemodel, string newip)
        {
            // Changes the module's address with the same four-step text session, run on a fresh
            // socket from DBVellanix.GetSocket, with an extra 50 ms pause after each exchange. As
            // in the other update methods, only an exception on the reset step counts as success,
            // and devicemodel.Ip then takes the new address. EditionInfo is not changed, and the
            // DBVellanix.sockets entry under the old Ip is not touched here.
            Socket clienttest = DBVellanix.GetSocket(devicemodel.Ip, devicemodel.Duankong);
            string msg = "";
            int reNum = 0;
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                string sethostip = "set device ipaddress:" + newip;
                byte[] sendBytes = Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                    Thread.Sleep(50);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                //发送设置
                sendBytes = Encoding.Default.GetBytes(sethostip.ToCharArray());
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                    Thread.Sleep(50);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("save configs!".ToCharArray());//保存
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                    Thread.Sleep(50);
                }
                catch (Exception e)
                {
                    return false;
                }
                msg += Encoding.ASCII.GetString(buffer, 0, reNum);
                sendBytes = Encoding.Default.GetBytes("device reset!".ToCharArray());//重启
                try
                {
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                    Thread.Sleep(50);
                }
                catch (Exception e)
                {
                    devicemodel.Ip = newip;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 将系统连接的FM探头分配到一个一个链表
        /// </summary>
        /// <param name="devicemodel"></param>
        /// <param name="FM1">接口为PA探头</param>
        /// <param name="FM2">接口为PB探头</param>
        public static void GetFMModellist(DeviceModel devicemodel, ref List<TantouModel> FM1, ref List<TantouModel> FM2)
        {
            // Splits FM75-typed probes by the port suffix that GetFM75RID put in their names: "-1"
            // into FM1 and "-2" into FM2. Tantoulist order is kept, and GetFMxiaozhun pairs
            // calibration bytes with the probes in that order. Other types are ignored, and the
            // lists are appended to rather than cleared.
            foreach (TantouModel antou in devicemodel.Tantoulist)
            {
                if (antou.TantouType == "FM75")
                {
                    if (antou.Tantouname.Contains("-1"))
                    {
                        FM1.Add(antou);
                    }
                    if (antou.Tantouname.Contains("-2"))
                    {
                        FM2.Add(antou);
                    }
                }
            }
        }

        /// <summary>
        /// 通过连接发送命令字符串获取返回的字节
        /// </summary>
        /// <param name="clienttest"></param>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] ReadData(Socket clienttest, byte[] bytes)
        {
            // Shared request/response helper. It sends bytes, sleeps a fixed second, takes one
            // Receive and returns exactly the received bytes. Any exception (send failure, receive
            // timeout, closed socket) returns null, and a zero-byte receive returns an empty
            // array, so callers must handle both. It does not check Connected or set a timeout;
            // callers that want a timeout set ReceiveTimeout first.
            byte[] data = null;
            try
            {
                //设置接收数据缓冲区
                int bytenum = 0;
                // One Receive returns at most ReceiveBufferSize bytes, and only what has arrived
                // by then is copied.
                byte[] bytes6 = new byte[clienttest.ReceiveBufferSize];
                //发送命令字符串
                clienttest.Send(bytes, bytes.Length, SocketFlags.None); Thread.Sleep(1000);
                bytenum = clienttest.Receive(bytes6);
                data = new byte[bytenum];
                for (int j = 0; j < bytenum; j++)
                {
                    data[j] = bytes6[j];
                }
            }
            catch (System.Exception ex)
            {

            }
            return data;
        }

        /// <summary>
        /// 设置探头校准值
        /// </summary>
        /// <param name="devicemodel"></param>
        /// <param name="num"></param>
        /// <param name="tempindex"></param>
        /// <param name="tempcalib"></param>
        /// <returns></returns>
        public static bool SetFMxiaozhun(DeviceModel devicemodel, int num, int tempindex, int tempcalib)
        {
            // Writes one probe's calibration byte: bb 81, then 05 for ordinary types, 08 for Type
            // E or 0f for Type G, followed by num, tempindex, tempcalib and ff. Returns true only
            // for the reply 81 55 55 55. Convert.ToByte throws OverflowException for values
            // outside 0–255 before anything is sent, and the pool lookup is outside any try, so
            // both errors reach the caller.
            bool flag = true;
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            byte[] bytes1 = new byte[7] 
            { 
                Convert.ToByte("bb",16),
                Convert.ToByte("81",16),
                Convert.ToByte("05",16),
                Convert.ToByte(num),
                Convert.ToByte(tempindex),
                Convert.ToByte(tempcalib),
                Convert.ToByte("ff",16)
            };
            byte[] bytes2 = new byte[7]
            {
                Convert.ToByte("bb",16),
                Convert.ToByte("81",16),
                //热电偶设备支持通道校准指令
                Convert.ToByte("08",16),
                Convert.ToByte(num),
                Convert.ToByte(tempindex),
                Convert.ToByte(tempcalib),
                Convert.ToByte("ff",16)
            };
            byte[] bytes3 = new byte[7]
            {
                Convert.ToByte("bb",16),
                Convert.ToByte("81",16),
                //LAN3设备支持通道校准指令
                Convert.ToByte("0f",16),
                Convert.ToByte(num),
                Convert.ToByte(tempindex),
                Convert.ToByte(tempcalib),
                Convert.ToByte("ff",16)
            };
            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16)
            };
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] newbyte = null;
                //普通设备
                if (devicemodel.Type == "E") newbyte = ReadData(clienttest, bytes2);
                else if (devicemodel.Type == "G") newbyte = ReadData(clienttest, bytes3);
                else newbyte = ReadData(clienttest, bytes1);
                if (newbyte != null)
                {
                    // The reply must be exactly four bytes, and every byte is compared without an
                    // early break.
                    if (newbyte.Length == 4)
                    {
                        for (int i = 0; i < newbyte.Length; i++)
                        {
                            if (da[i] != newbyte[i])
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// 通过id名字获取探头
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static TantouModel GetProtById(string id, string ip)
        {
            // Finds the first probe on device ip whose TantouId equals id, and returns null when
            // none matches. A null device from GetDeviceModelByIp, or a null Tantoulist, throws
            // NullReferenceException to the caller. FM75 ids are bit positions and can repeat
            // across ports, and then the earlier entry is returned.
            TantouModel tantou = null;
            DeviceModel device = GetDeviceModelByIp(ip);
            for (int i = 0; i < device.Tantoulist.Count; i++)
            {
                if (device.Tantoulist[i].TantouId == id)
                {
                    tantou = device.Tantoulist[i];
                    break;
                }
            }
            return tantou;
        }
        /// <summary>
        /// 通过名字获取探头
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static TantouModel GetProtByName(string name, string ip)
        {
            // Same as GetProtById but matches on Tantouname, such as "B1" or "F0-2". Names include
            // the port suffix, so they tell FM75 ports apart where ids do not.
            TantouModel tantou = null;
            DeviceModel device = GetDeviceModelByIp(ip);
            for (int i = 0; i < device.Tantoulist.Count; i++)
            {
                if (device.Tantoulist[i].Tantouname == name)
                {
                    tantou = device.Tantoulist[i];
                    break;
                }
            }
            return tantou;
        }
        /// <summary>
        /// 获取Sh10的探头温度校准值与湿度校准值
        /// </summary>
        /// <param name="clienttest"></param>
        /// <param name="devicemodel"></param>
        public static void GetSH10Calib(Socket clienttest, DeviceModel devicemodel)
        {
            // Reads SH10 temperature and humidity offsets with bb 82 06 and stores them on the
            // SH10 probes in Tantoulist order. From byte 4, each pair is (temperature offset,
            // humidity offset), each a signed byte in 1/16 steps, and the last byte is not read.
            // Errors are swallowed.
            try
            {
                byte[] sendBytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("06", 16) };
                if (clienttest.Connected)
                {
                    int reNum = 0;
                    byte[] buffer = new byte[clienttest.ReceiveBufferSize];
                    clienttest.Send(sendBytes, sendBytes.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    reNum = clienttest.Receive(buffer);
                    //创建一个新的字节集来取得当前的字符
                    byte[] newbytes = new byte[reNum];
                    for (int i = 0; i < reNum; i++)
                    {
                        newbytes[i] = buffer[i];
                    }
                    int j = 0;
                    //第五个字符开始取值
                    if (newbytes.Length > 4)
                    {
                        TantouModel tantou = null;
                        for (int i = 4; i < newbytes.Length - 1; i += 2)
                        {
                            // j scans Tantoulist from its current position to the next SH10 probe.
                            // The j++ after each pair then moves past that probe, so each pair
                            // goes to the following SH10 probe.
                            for (int k = j; k < devicemodel.Tantoulist.Count; k++)
                            {
                                if (devicemodel.Tantoulist[k].TantouType == "SH10")
                                {
                                    tantou = devicemodel.Tantoulist[k];
                                    break;
                                }
                                j++;
                            }
                            if (tantou.TantouType == "SH10")
                            {
                                int temgw;
                                // Example: 0x10 → 16 × 0.0625 = 1.0, and 0xF0 → −(256 − 240) ×
                                // 0.0625 = −1.0. The humidity byte uses the same rule.
                                if (newbytes[i] <= 0x7F)
                                {
                                    tantou.Temxiaoyan = Convert.ToDouble(newbytes[i] * 0.0625);
                                }
                                else
                                {
                                    temgw = (0x100 - newbytes[i]);
                                    tantou.Temxiaoyan = -1 * (Convert.ToDouble(temgw * 0.0625));
                                }
                                if (newbytes[i + 1] <= 0x7F)
                                {
                                    tantou.HumCalib = Convert.ToDouble(newbytes[i + 1] * 0.0625);
                                }
                                else
                                {
                                    temgw = (0x100 - newbytes[i + 1]);
                                    tantou.HumCalib = -1 * (Convert.ToDouble(temgw * 0.0625));
                                }
                            }
                            j++;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 使用TCP下载SH10探头校准值
        /// </summary>
        /// <param name="device"></param>
        /// <param name="num">设备路数</param>
        /// <param name="probeindex">探头索引</param>
        /// <param name="tempcalib">温度校准值</param>
        /// <param name="humcalib">湿度校准值</param>
        public static bool SetSH10Calib(DeviceModel device, int num, int probeindex, double tempcalib, double humcalib)
        {
            // Writes one SH10 probe's offsets with bb 81 06, num, probeindex, the temperature and
            // humidity bytes, and ff. Returns true only for the reply 81 55 55 55, and false also
            // when the socket is not connected. tempcalib and humcalib go through
            // Convert.ToByte(double), which rounds to the nearest whole number and throws
            // OverflowException for negatives or values above 255.
            bool flag = false;
            byte[] bytes = new byte[8] { 
                                        Convert.ToByte("bb",16), Convert.ToByte("81",16), 
                                        Convert.ToByte("06",16),  Convert.ToByte(num),
                                        Convert.ToByte(probeindex), Convert.ToByte(tempcalib), 
                                        Convert.ToByte(humcalib), Convert.ToByte("ff",16) 
                                    };
            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16) 
            };
            // The pool lookup and the byte conversions sit outside any try, so their exceptions
            // reach the caller.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] newbyte = ReadData(clienttest, bytes);
                if (newbyte != null)
                {
                    if (newbyte.Length == 4)
                    {
                        flag = true;
                        for (int i = 0; i < newbyte.Length; i++)
                        {
                            if (newbyte[i] != da[i])
                            {
                                flag = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                }
            }

            return flag;
        }
        /// <summary>
        /// 获取FM型探头校准值
        /// </summary>
        /// <param name="clienttest"></param>
        /// <param name="devicemodel"></param>
        public static void GetFMxiaozhun(Socket clienttest, DeviceModel devicemodel)
        {
            // Reads FM75 or thermocouple calibration offsets into Temxiaoyan. Ordinary types send
            // bb 82 05 00 with the port (0, then 1) in the last byte, and pair the replies with
            // port-1 and then port-2 probes from GetFMModellist. Type E sends bb 82 07 and Type G
            // sends bb 82 0f, once each, pairing with the whole Tantoulist. Each value byte maps
            // to the next probe in list order, and the value is also copied to every Tantoulist
            // entry with the same TantouId.
            byte[] bytes1 = new byte[5] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("05", 16), Convert.ToByte("00"), 0 };
            byte[] bytes2 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("07", 16) };
            byte[] bytes3 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("0f", 16) };
            List<TantouModel> FMlist = new List<TantouModel>();
            List<TantouModel> FM1 = new List<TantouModel>();
            List<TantouModel> FM2 = new List<TantouModel>();
            if (devicemodel.Type == "E" || devicemodel.Type == "G")
            {
                FMlist = devicemodel.Tantoulist;
            }
            else
            {
                GetFMModellist(devicemodel, ref FMlist, ref FM2);
            }
            for (int idindex = 0; idindex < 2; idindex++)
            {
                int bytenum = 0;
                byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
                byte[] newbyte = null;
                // Only bytes1 carries the port number. The E and G requests have no port field and
                // run a single pass.
                bytes1[4] = Convert.ToByte(idindex);
                try
                {
                    if (devicemodel.Type == "E") clienttest.Send(bytes2, bytes2.Length, SocketFlags.None);
                    else if (devicemodel.Type == "G") clienttest.Send(bytes3, bytes3.Length, SocketFlags.None);
                    else clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
                    Thread.Sleep(100);
                    bytenum = clienttest.Receive(newbytes);
                }
                catch (Exception ex)
                {
                    continue;
                }
                newbyte = new byte[bytenum];
                for (int i = 0; i < bytenum; i++)
                {
                    newbyte[i] = newbytes[i];
                }
                // A reply with a count byte of zero is skipped. A receive error skips this port
                // through the continue above.
                if (newbyte[3] > 0)
                {
                    int j = 0;
                    // Value bytes run from byte 4 to the second-to-last byte. j counts the value
                    // bytes consumed, and an index past the end of the list throws into the catch
                    // below.
                    for (int i = 4; i < bytenum - 1; i++)
                    {
                        try
                        {
                            // Each value byte is read as decimal text: the last digit is a code
                            // and the digits before it are the magnitude. Codes 4 and 5 mean a
                            // whole number, codes 0 and 1 one decimal fewer than the magnitude has
                            // digits, and codes 2 and 3 as many decimals as digits; even codes are
                            // positive, odd codes negative. Examples: 34 → +3, 121 → −1.2, 52 →
                            // +0.5, 122 → +0.12.
                            string ss = newbyte[i].ToString();
                            string index = ss.Substring(ss.Length - 1, 1);
                            string tempput = "";
                            tempput = ss.Substring(0, ss.Length - 1);
                            int indexi = 0;
                            if (tempput.Length >= 1)
                            {
                                if (index == "0" || index == "1")
                                {
                                    indexi = tempput.Length - 1;
                                }
                                else if (index == "2" || index == "3")
                                {
                                    indexi = tempput.Length;
                                }
                                else if (index == "4" || index == "5")
                                {
                                    indexi = 0;
                                }
                            }
                            int indexintput = 0;
                            try
                            {
                                indexintput = Convert.ToInt32(tempput);
                            }
                            catch (Exception ex)
                            { }
                            if (idindex == 0)
                            {
                                // An empty list skips the byte without advancing j.
                                if (FMlist.Count == 0)
                                {
                                    continue;
                                }
                                // Byte 0 and any single-digit byte, whose magnitude text is empty,
                                // both give an offset of 0. In the whole-number branch, codes
                                // other than 4 and 5 also give 0.
                                if (indexi == 0)
                                {
                                    if (newbyte[i] == 0)
                                        FMlist[j].Temxiaoyan = 0;
                                    else if (tempput == "")
                                        FMlist[j].Temxiaoyan = 0;
                                    else
                                    {
                                        if (index == "4")
                                            FMlist[j].Temxiaoyan = indexintput;
                                        else if (index == "5")
                                            FMlist[j].Temxiaoyan = -indexintput;
                                        else
                                            FMlist[j].Temxiaoyan = 0;
                                    }
                                }
                                else
                                {
                                    if (newbyte[i] == 0)
                                        FMlist[j].Temxiaoyan = 0;
                                    else if (tempput == "")
                                        FMlist[j].Temxiaoyan = 0;
                                    else
                                    {
                                        if (index == "0" || index == "2")
                                            FMlist[j].Temxiaoyan = Convert.ToDouble(indexintput / Math.Pow(10, indexi));
                                        else if (index == "1" || index == "3")
                                            FMlist[j].Temxiaoyan = -Convert.ToDouble(indexintput / Math.Pow(10, indexi));
                                        else
                                            FMlist[j].Temxiaoyan = 0;
                                    }
                                }
                                FM1.Add(FMlist[j]);
                                for (int k = 0; k < devicemodel.Tantoulist.Count; k++)
                                {
                                    if (devicemodel.Tantoulist[k].TantouId == FMlist[j].TantouId)
                                    {
                                        devicemodel.Tantoulist[k].Temxiaoyan = FMlist[j].Temxiaoyan;
                                    }
                                }
                            }
                            else if (idindex == 1)
                            {
                                if (FM2.Count == 0)
                                {
                                    continue;
                                }
                                if (indexi == 0)
                                {
                                    if (newbyte[i] == 0)
                                        FM2[j].Temxiaoyan = 0;
                                    else if (tempput == "")
                                        FM2[j].Temxiaoyan = 0;
                                    else
                                    {
                                        if (index == "4")
                                            FM2[j].Temxiaoyan = indexintput;
                                        else if (index == "5")
                                            FM2[j].Temxiaoyan = -indexintput;
                                        else
                                            FM2[j].Temxiaoyan = 0;
                                    }
                                }
                                else
                                {
                                    if (newbyte[i] == 0)
                                        FM2[j].Temxiaoyan = 0;
                                    else if (tempput == "")
                                        FM2[j].Temxiaoyan = 0;
                                    else
                                    {
                                        if (index == "0" || index == "2")
                                            FM2[j].Temxiaoyan = Convert.ToDouble(indexintput / Math.Pow(10, indexi));
                                        else if (index == "1" || index == "3")
                                        {
                                            FM2[j].Temxiaoyan = -Convert.ToDouble(indexintput / Math.Pow(10, indexi));
                                        }
                                        else
                                            FM2[j].Temxiaoyan = 0;
                                    }
                                }
                                for (int k = 0; k < devicemodel.Tantoulist.Count; k++)
                                {
                                    if (devicemodel.Tantoulist[k].TantouId == FM2[j].TantouId)
                                    {
                                        devicemodel.Tantoulist[k].Temxiaoyan = FM2[j].Temxiaoyan;
                                    }
                                }
                                FM1.Add(FM2[j]);
                            }
                            j++;
                        }
                        catch (Exception ex)
                        {
                            // Only exceptions whose message contains "Index" raise the message
                            // box, in English or Chinese depending on Settings.Language. Other
                            // exceptions are skipped silently.
                            if (ex.Message.Contains("Index"))
                            {
                                if (_1W340.Properties.Settings.Default.Language)
                                    MessageBox.Show("Get probe calibration value error!");
                                else MessageBox.Show("获取探头校准值出错！");
                            }
                        }
                    }
                }
                // Type E and G need only one pass because their request covers all probes.
                if (devicemodel.Type == "E" || devicemodel.Type == "G")
                {
                    break;
                }
            }
        }
        /// <summary>
        /// 获取探头的高温限值报警值
        /// </summary>
        /// <param name="device"></param>
        public static void Getupperlimitalarm(DeviceModel device)
        {
            //高温报警（E型设备）
            byte[] bytes1 = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("09", 16) };
            //高温报警（G型设备）
            byte[] bytes2 = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("10", 16) };
            // Reads upper alarm temperatures for thermocouple devices into
            // Tantoulist[i].AlarmValue, in list order. Type E sends bb 82 09 and Type G bb 82 10;
            // any other type sends nothing and returns. Byte 3 is the count, and each value is two
            // bytes from byte 4 in 0.25-degree steps. A null reply from ReadData skips the update.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] tdata = null;
            if (device.Type == "E") tdata = ReadData(clienttest, bytes1);
            else if (device.Type == "G") tdata = ReadData(clienttest, bytes2);
            if (tdata != null && tdata[3] > 0)
            {
                int num = tdata[3];
                int j = 4;
                for (int i = 0; i < num; i++)
                {
                    if (device.Type == "G")
                    {
                        byte bh = tdata[j];
                        byte bl = tdata[j + 1];
                        int int1 = bh;
                        bool bh1 = false;
                        // Type G, and Type E whose editionInfo contains "LAN3", use bit 7 of the
                        // high byte as a sign over a 15-bit magnitude. Example: 0x81 0x90 → (1 ×
                        // 256 + 144) × 0.25 = 100, negated to −100, while 0x01 0x90 gives +100.
                        // Other Type E devices read the two bytes unsigned.
                        if ((int1 & 0x80) == 0x80)
                        {
                            int1 = (int1 & 0x7F);
                            bh1 = true;
                        }
                        if (bh1) device.Tantoulist[i].AlarmValue = -((int1 * 256 + bl) * 0.25);
                        else device.Tantoulist[i].AlarmValue = (int1 * 256 + bl) * 0.25;
                    }
                    if (device.Type == "E")
                    {
                        if (device.editionInfo.Contains("LAN3"))
                        {
                            byte bh = tdata[j];
                            byte bl = tdata[j + 1];
                            int int1 = bh;
                            bool bh1 = false;
                            if ((int1 & 0x80) == 0x80)
                            {
                                int1 = (int1 & 0x7F);
                                bh1 = true;
                            }
                            if (bh1) device.Tantoulist[i].AlarmValue = -((int1 * 256 + bl) * 0.25);
                            else device.Tantoulist[i].AlarmValue = (int1 * 256 + bl) * 0.25;
                        }
                        else
                        {
                            byte bh = tdata[j];
                            byte bl = tdata[j + 1];
                            int int1 = bh;
                            device.Tantoulist[i].AlarmValue = (int1 * 256 + bl) * 0.25;
                        }
                    }
                    j += 2;
                }
            }
        }
        /// <summary>
        /// 获取探头的低温限值报警值
        /// </summary>
        /// <param name="device"></param>
        public static void Getlowerlimitalarm(DeviceModel device)
        {
            //低温报警（E型设备）
            byte[] bytes1 = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("0a", 16) };
            //低温报警（G型设备）
            byte[] bytes2 = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("11", 16) };
            // Reads lower alarm temperatures into Tantoulist[i].DelayValue, with the same layout
            // and sign rules as Getupperlimitalarm. Type E sends bb 82 0a, and every other type
            // sends the Type G request bb 82 11, but only E and G replies are decoded. It sends
            // and receives directly rather than through ReadData, with a 100 ms pause and no try,
            // so socket errors reach the caller.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
            if (device.Type == "E") clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
            else clienttest.Send(bytes2, bytes2.Length, SocketFlags.None);
            Thread.Sleep(100);
            int num = clienttest.Receive(newbytes);
            byte[] tdata = new byte[num];
            for (int i = 0; i < num; i++)
            {
                tdata[i] = newbytes[i];
            }
            if (tdata[3] > 0)
            {
                int pl = tdata[3];
                int j = 4;
                for (int i = 0; i < pl; i++)
                {
                    if (device.Type == "G")
                    {
                        byte bh = tdata[j];
                        byte bl = tdata[j + 1];
                        int int1 = bh;
                        bool bh1 = false;
                        if ((int1 & 0x80) == 0x80)
                        {
                            int1 = (int1 & 0x7F);
                            bh1 = true;
                        }
                        if (bh1) device.Tantoulist[i].DelayValue = -((int1 * 256 + bl) * 0.25);
                        else device.Tantoulist[i].DelayValue = (int1 * 256 + bl) * 0.25;
                    }
                    if (device.Type == "E")
                    {
                        if (device.editionInfo.Contains("LAN3"))
                        {
                            byte bh = tdata[j];
                            byte bl = tdata[j + 1];
                            int int1 = bh;
                            bool bh1 = false;
                            if ((int1 & 0x80) == 0x80)
                            {
                                int1 = (int1 & 0x7F);
                                bh1 = true;
                            }
                            if (bh1) device.Tantoulist[i].DelayValue = -((int1 * 256 + bl) * 0.25);
                            else device.Tantoulist[i].DelayValue = (int1 * 256 + bl) * 0.25;
                        }
                        else
                        {
                            byte bh = tdata[j];
                            byte bl = tdata[j + 1];
                            int int1 = bh;
                            device.Tantoulist[i].DelayValue = (int1 * 256 + bl) * 0.25;
                        }
                    }
                    j += 2;
                }
            }
        }
        /// <summary>
        /// 设置探头高温报警值
        /// </summary>
        /// <param name="device"></param>
        /// <param name="num"></param>
        /// <param name="index"></param>
        public static bool Setupperlimitalarm(DeviceModel device, int num, int index, byte h, byte l)
        {
            //高温报警（E型设备）
            byte[] bytes1 = new byte[8] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("09", 16), Convert.ToByte(num), Convert.ToByte(index), h, l, Convert.ToByte("ff", 16) };
            //高温报警（G型设备）
            byte[] bytes2 = new byte[8] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("10", 16), Convert.ToByte(num), Convert.ToByte(index), h, l, Convert.ToByte("ff", 16) };
            // Writes one upper alarm value: bb 81 09 (Type E) or bb 81 10 (Type G), then num,
            // index, the high and low bytes already encoded by the caller, and ff. Other types
            // send nothing and get false. Returns true only when the reply is exactly 81 55 55 55.
            byte[] da = new byte[4] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] newbytes = null;
            if (device.Type == "E") newbytes = ReadData(clienttest, bytes1);
            else if (device.Type == "G") newbytes = ReadData(clienttest, bytes2);
            bool flag = false;
            // flag ends true only if all four bytes match; the first mismatch sets it false and
            // stops the loop.
            if (newbytes != null && newbytes.Length == 4)
            {
                for (int i = 0; i < da.Length; i++)
                {
                    if (da[i].Equals(newbytes[i]))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 设置所有的高温报警值
        /// </summary>
        /// <param name="command"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool SetAllHAlarmValue(byte[] command, DeviceModel device)
        {
            // Sends a caller-built command for all upper alarm values without changing it. Returns
            // true only for the four-byte reply 81 55 55 55; a null reply or any other length
            // gives false.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16)
            };
            byte[] newbytes = ReadData(clienttest, command);
            bool flag = false;
            if (newbytes != null && newbytes.Length == 4)
            {
                for (int i = 0; i < da.Length; i++)
                {
                    if (da[i].Equals(newbytes[i]))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 下载所有探头的低温限值报警值
        /// </summary>
        /// <param name="command"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool SetAllLAlarmValue(byte[] command, DeviceModel device)
        {
            // Lower-limit counterpart of SetAllHAlarmValue. The caller-built command is sent
            // without changes, and success needs the exact four-byte acknowledgement.
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16)
            };
            byte[] newbytes = ReadData(clienttest, command);
            bool flag = false;
            if (newbytes != null && newbytes.Length == 4)
            {
                for (int i = 0; i < da.Length; i++)
                {
                    if (da[i].Equals(newbytes[i]))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 设置探头低温报警值
        /// </summary>
        /// <param name="device"></param>
        /// <param name="num"></param>
        /// <param name="index"></param>
        /// <param name="h"></param>
        /// <param name="l"></param>
        public static bool Setlowerlimitalarm(DeviceModel device, int num, int index, byte h, byte l)
        {
            //低温报警（E型设备）
            byte[] bytes1 = new byte[8] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("0a", 16), Convert.ToByte(num), Convert.ToByte(index), h, l, Convert.ToByte("ff", 16) };
            //低温报警（G型设备）
            byte[] bytes2 = new byte[8] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("11", 16), Convert.ToByte(num), Convert.ToByte(index), h, l, Convert.ToByte("ff", 16) };
            // Lower-limit counterpart of Setupperlimitalarm: bb 81 0a for Type E or bb 81 11 for
            // Type G, with the same fields and the same acknowledgement rule.
            byte[] da = new byte[4] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
            Socket clienttest = DBVellanix.sockets[device.Ip];
            byte[] newbytes = null;
            if (device.Type == "E") newbytes = ReadData(clienttest, bytes1);
            else if (device.Type == "G") newbytes = ReadData(clienttest, bytes2);
            bool flag = false;
            if (newbytes != null && newbytes.Length == 4)
            {
                for (int i = 0; i < da.Length; i++)
                {
                    if (da[i].Equals(newbytes[i]))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 实现校准值算法
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetCalibraition(int value)
        {
            // Treats value as a signed 4-bit number: 8–15 become −8 to −1, and any other value is
            // returned unchanged. Example: 13 → −3, 5 → 5. Getxiaozhun feeds it the high nibble of
            // a calibration byte.
            int num = 0;
            switch (value)
            {
                case 15:
                    num = -1;
                    break;
                case 14:
                    num = -2;
                    break;
                case 13:
                    num = -3;
                    break;
                case 12:
                    num = -4;
                    break;
                case 11:
                    num = -5;
                    break;
                case 10:
                    num = -6;
                    break;
                case 9:
                    num = -7;
                    break;
                case 8:
                    num = -8;
                    break;
                default:
                    //正数
                    num = value;
                    break;
            }
            return num;
        }
        /// <summary>
        /// 获取探头校准值
        /// </summary>
        /// <param name="devicemodel"></param>
        public static void Getxiaozhun(DeviceModel devicemodel)
        {
            // Loads calibration offsets for every probe family. GetFMxiaozhun runs first, and Type
            // E and G stop there. Other types then read SH10 offsets with GetSH10Calib and send bb
            // 82 00 (type 0, DS18B20-typed probes) and bb 82 03 (type 1, AD-typed probes), walking
            // Tantoulist in order with a byte cursor that starts at byte 4. A send or receive
            // failure ends both requests.
            try
            {
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                byte[] bytes1 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("00", 16) };
                byte[] bytes2 = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("03", 16) };
                ArrayList bytesarr = new ArrayList();
                bytesarr.Add(bytes1);
                bytesarr.Add(bytes2);
                byte[] newbytes1 = null;
                clienttest.ReceiveTimeout = 5000;
                if (clienttest.Connected)
                {
                    GetFMxiaozhun(clienttest, devicemodel);
                    if (devicemodel.Type == "E" || devicemodel.Type == "G")
                    {
                        return;
                    }
                    //sht10探头
                    GetSH10Calib(clienttest, devicemodel);

                    int type = 0;
                    foreach (object bytes3 in bytesarr)
                    {
                        byte[] rbytes = (byte[])bytes3;
                        byte[] newbytes = new byte[clienttest.ReceiveBufferSize];
                        int bytenum = 0;
                        try
                        {
                            clienttest.Send(rbytes, rbytes.Length, SocketFlags.None);
                            Thread.Sleep(100);
                            bytenum = clienttest.Receive(newbytes);
                        }
                        catch (Exception ex)
                        {
                            break;

                        }
                        newbytes1 = new byte[bytenum];
                        for (int j = 0; j < bytenum; j++)
                        {
                            newbytes1[j] = newbytes[j];
                        }
                        // A count of zero skips the reply, and type still advances so the second
                        // request keeps mapping to AD probes.
                        if (Convert.ToInt32(newbytes1[3]) == 0) { type++; continue; }
                        if (devicemodel.Tantoulist == null)
                        {
                            return;
                        }
                        //第五个字符开始获取探头与校准值
                        int xuhao = 4;
                        foreach (TantouModel antou in devicemodel.Tantoulist)
                        {
                            if (type == 0)
                            {
                                if (antou.TantouType == "DS18B20")
                                {
                                    try
                                    {
                                        //DS18B20探头
                                        int result = newbytes[xuhao] / 16;
                                        // Each DS18B20-typed probe takes one byte and uses its
                                        // high nibble as a signed offset. Example: 0xD0 = 208 →
                                        // 208 / 16 = 13, and GetCalibraition turns that into −3
                                        // degrees.
                                        int user = GetCalibraition(result);
                                        antou.Temxiaoyan = user;
                                    }
                                    catch (Exception ex)
                                    {
                                        antou.Temxiaoyan = 0;
                                    }
                                    xuhao++;
                                }
                            }
                            if (type == 1)
                            {
                                if (antou.TantouType == "AD")
                                {
                                    // Each AD-typed probe takes four consecutive unsigned bytes
                                    // into Adxiaoyan[0–3], so that array needs four slots.
                                    for (int k = 0; k < 4; k++)
                                    {
                                        antou.Adxiaoyan[k] = Convert.ToDouble(newbytes1[xuhao]);
                                        xuhao++;
                                    }
                                }
                            }
                        }
                        type++;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends a caller-built calibration command. It succeeds only if the reply, formatted as
        /// decimal bytes each followed by a space, equals "129 85 85 85 ", the decimal form of 81
        /// 55 55 55. A send error is ignored and the receive then decides. A receive error leaves
        /// bytenum 0 and gives false, and extra reply bytes also give false.
        /// </summary>
        public static bool Setxiaozhun(DeviceModel devicemodel, byte[] command)
        {
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            clienttest.ReceiveTimeout = 5000;
            string send = Convert.ToByte("81", 16).ToString() + " "
                    + Convert.ToByte("55", 16).ToString() + " "
                    + Convert.ToByte("55", 16).ToString() + " "
                    + Convert.ToByte("55", 16).ToString() + " ";
            if (clienttest.Connected)
            {

                string point = "";
                byte[] bytes7 = new byte[clienttest.ReceiveBufferSize];
                //发送校准值命令
                try
                {
                    clienttest.Send(command, command.Length, SocketFlags.None);
                }
                catch (Exception ex)
                {

                }
                Thread.Sleep(100);
                int bytenum = 0;
                try
                {
                    bytenum = clienttest.Receive(bytes7);
                }
                catch (Exception ex)
                {

                }
                for (int j = 0; j < bytenum; j++)
                {
                    point = point + bytes7[j].ToString() + " ";
                }
                if (point == send)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        //继电器清除
        public static bool RelayClear(DeviceModel devicemodel)
        {
            // Clears the relay control rule by sending bb 81 04 06 with a zero probe count and
            // zero selector and threshold bytes, the same ten-byte layout that SetRelayInfo fills
            // in.
            byte[] bytes1 = new byte[10]
                    {
                        Convert.ToByte("bb",16),
                        Convert.ToByte("81",16),
                        Convert.ToByte("04",16),
                        Convert.ToByte("06",16),
                        //控制探头数量
                        Convert.ToByte("00",16),
                        //探头信息
                        //探头类型和探头号
                        Convert.ToByte(0),
                        0,
                        0,
                        0,
                        0
                    };

            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16)
            };
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {

                byte[] bytes2 = new byte[clienttest.ReceiveBufferSize];
                //发送命令

                try
                {
                    clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
                }
                catch (Exception ex)
                {

                }
                Thread.Sleep(100);
                int bytenum = 0;
                try
                {
                    bytenum = clienttest.Receive(bytes2);
                }
                catch (Exception ex)
                {
                    return false;
                }
                bool flag = true;
                // Received bytes are compared position by position with 81 55 55 55.
                for (int j = 0; j < bytenum; j++)
                {
                    if (bytes2[j] != da[j])
                    {
                        flag = false;
                    }
                }
                return flag;
            }
            else
            {
                return false;
            }
        }
        //设置继电器状态
        public static bool SetRelayInfo(DeviceModel devicemodel, int type, int index, double paojintem, double chizhitem)
        {
            // Binds the relay to one probe with two thresholds, chizhitem and paojintem, encoded
            // by probe type. The ten-byte command is bb 81 04 06 00, followed by the selector byte
            // and four value bytes. On the acknowledgement 81 55 55 55, the thresholds and index
            // are stored on devicemodel, and GetRelayInfo reads them back in the same layout.
            byte[] bytes1 = new byte[10]
                    {
                        Convert.ToByte("bb",16),
                        Convert.ToByte("81",16),
                        Convert.ToByte("04",16),
                        Convert.ToByte("06",16), 
                        Convert.ToByte("00",16),
                        0,
                        0,
                        0,
                        0,
                        0
                    };
            // Selector byte: 0x80 | type << 4 | index. Example: type 2, index 3 → 0x80 | 0x20 | 3
            // = 0xA3 (163). GetRelayInfo takes the index back from the low nibble and the type
            // from bits 4–6.
            int la = 0x80 | type << 4 | index;
            int l = 0;
            int l1 = 0;
            int h = 0;
            int h1 = 0;
            if (type == 0)
            {
                if (chizhitem > 0)
                {
                    // Type 0 values are in 1/16 degree steps split into high and low bytes: 25.0 →
                    // 400 → high 1, low 144. Non-positive values are written as a 16-bit two's
                    // complement.
                    l = (int)(chizhitem / 0.0625 / 256);
                    l1 = (int)(chizhitem / 0.0625 % 256);
                }
                else
                {
                    // Example for a negative value: −10.0 is −160 sixteenths, which masks to
                    // 0xFF60, so the high byte is 0xFF and the low byte 0x60. GetRelayInfo's short
                    // cast restores −160 × 0.0625 = −10.0.
                    int steps = (int)(chizhitem / 0.0625) & 0xFFFF;
                    l = steps >> 8;
                    l1 = steps & 0xFF;
                }
                if (paojintem > 0)
                {
                    // paojintem uses the same scaling, but here h holds the low byte and h1 the
                    // high byte; the placement step below still sends the high byte first.
                    h = (int)(paojintem / 0.0625 % 256);
                    h1 = (int)(paojintem / 0.0625 / 256);
                }
                else
                {
                    int steps = (int)(paojintem / 0.0625) & 0xFFFF;
                    h = steps & 0xFF;
                    h1 = steps >> 8;
                }
            }
            if (type == 2)
            {
                if (chizhitem > 0)
                {
                    l = (int)chizhitem;
                    // Type 2 sends signed whole degrees in one byte and the fraction as a nibble
                    // of sixteenths in the high half of the other. Example: 25.5 → 25 and 8 << 4 =
                    // 128. For −10.25, −164 sixteenths shifted left four and masked is 0xF5C0,
                    // giving 0xF5 and 0xC0, which GetRelayInfo reads as −11 + 12 × 0.0625 =
                    // −10.25.
                    l1 = ((int)((chizhitem - l) / 0.0625) & 0xF) << 4;
                }
                else
                {
                    int steps = ((int)(chizhitem / 0.0625) << 4) & 0xFFFF;
                    l = steps >> 8;
                    l1 = steps & 0xFF;
                }
                if (paojintem > 0)
                {
                    h = (int)paojintem;
                    h1 = ((int)((paojintem - h) / 0.0625) & 0xF) << 4;
                }
                else
                {
                    int steps = ((int)(paojintem / 0.0625) << 4) & 0xFFFF;
                    h = steps >> 8;
                    h1 = steps & 0xFF;
                }
            }
            if (type == 3)
            {
                // Type 3 sends (value + 40) × 100 as a 16-bit number. Example: 25.0 → 6500 → high
                // 0x19 (25), low 0x64 (100). Convert.ToInt32 rounds to the nearest integer, with
                // midpoints to even.
                int chi1 = Convert.ToInt32((chizhitem + 40) * 100);
                int pao1 = Convert.ToInt32((paojintem + 40) * 100);
                l1 = (chi1 >> 8 & 0xFF);
                l = chi1 & 0xFF;
                h = pao1 >> 8 & 0xFF;
                h1 = pao1 & 0xFF;

            }


            bytes1[5] = Convert.ToByte(la);
            // Byte placement differs by type so that bytes 6–7 always carry chizhitem and bytes
            // 8–9 carry paojintem, in the order GetRelayInfo expects. Types 0 and 3 send high then
            // low. For type 2, chizhitem goes whole-then-fraction and paojintem
            // fraction-then-whole.
            if (type == 3)
            {
                bytes1[7] = Convert.ToByte(l);
                bytes1[6] = Convert.ToByte(l1);
                bytes1[8] = Convert.ToByte(h);
                bytes1[9] = Convert.ToByte(h1);
            }
            else
            {
                bytes1[7] = Convert.ToByte(l1);
                bytes1[6] = Convert.ToByte(l);
                bytes1[8] = Convert.ToByte(h1);
                bytes1[9] = Convert.ToByte(h);
            }
            byte[] da = new byte[4] 
            { 
                Convert.ToByte("81",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16), 
                Convert.ToByte("55",16)
            };
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {

                byte[] bytes2 = new byte[clienttest.ReceiveBufferSize];
                //发送命令

                try
                {
                    clienttest.Send(bytes1, bytes1.Length, SocketFlags.None);
                }
                catch (Exception ex)
                {

                }
                Thread.Sleep(100);
                int bytenum = 0;
                try
                {
                    bytenum = clienttest.Receive(bytes2);
                }
                catch (Exception ex)
                {
                    return false;
                }
                bool flag = true;
                for (int j = 0; j < bytenum; j++)
                {
                    if (bytes2[j] != da[j])
                    {
                        flag = false;
                    }
                }
                // The cached thresholds and Kongzhitantou change only after the device has
                // acknowledged.
                if (flag)
                {
                    devicemodel.Chizhitem = chizhitem;
                    devicemodel.Paojintem = paojintem;
                    devicemodel.Kongzhitantou = index;
                }
                return flag;
            }
            else return false;
        }

        //获取继电器关系
        public static void GetRelayInfo(DeviceModel devicemodel)
        {
            // Reads the relay rule with bb 82 04 into Kongzhitantou, Chizhitem and Paojintem. In
            // the reply, byte 4 is the selector that SetRelayInfo sent and bytes 5–8 are the two
            // thresholds. A zero selector, or four zero value bytes, means no rule, and
            // Kongzhitantou is set to null. A receive error returns without changes; a send error
            // is ignored and the receive decides.
            byte[] bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("04", 16) };
            Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
            clienttest.ReceiveTimeout = 5000;
            if (clienttest.Connected)
            {
                byte[] bytes6 = new byte[clienttest.ReceiveBufferSize];
                try
                {
                    clienttest.Send(bytes, bytes.Length, SocketFlags.None);
                }
                catch (Exception ex)
                {
                }
                Thread.Sleep(100);
                int bytenum = 0;
                try
                {
                    bytenum = clienttest.Receive(bytes6);
                }
                catch (Exception ex)
                {
                    return;
                }
                if (bytes6[4] == 0)
                {
                    devicemodel.Kongzhitantou = null;
                }
                else
                {
                    if (bytes6[5] == 0 && bytes6[6] == 0 && bytes6[7] == 0 && bytes6[8] == 0)
                    {
                        devicemodel.Kongzhitantou = null;
                    }
                    else
                    {
                        // Convert.ToString with base 2 drops leading zeros, so Substring(4, 4)
                        // picks the low nibble when the text has eight digits, that is, when bit 7
                        // is set, as SetRelayInfo sets it. Example: 0xA3 → "10100011" → "0011" →
                        // zhuanhuan → index 3.
                        string vdwd = (Convert.ToString(bytes6[4], 2));
                        string vdwd1 = (vdwd.Substring(4, 4));
                        string[] ttt = new string[] { vdwd1.Substring(0, 1), vdwd1.Substring(1, 1), vdwd1.Substring(2, 1), vdwd1.Substring(3, 1) };
                        int dwdw = zhuanhuan(ttt);
                        devicemodel.Kongzhitantou = dwdw;
                        // Masking with 112 (0x70) keeps bits 4–6, which is type << 4. A type other
                        // than 0, 2 or 3 leaves the thresholds unchanged.
                        int probeType = (bytes6[4] & 112);
                        if (probeType == 0)
                        {
                            // Type 0: signed 1/16 degree steps, 400 → 25.0. Type 2 (32): signed
                            // whole degrees plus a nibble of sixteenths. Type 3 (48): raw·0.01 − 40,
                            // the reverse of SetRelayInfo.
                            devicemodel.Chizhitem = (short)(bytes6[5] * 256 + bytes6[6]) * 0.0625;
                            devicemodel.Paojintem = (short)(bytes6[7] * 256 + bytes6[8]) * 0.0625;
                        }
                        else if (probeType == 32)
                        {
                            devicemodel.Chizhitem = (sbyte)bytes6[5] + ((bytes6[6] >> 4) & 0xf) * 0.0625;
                            devicemodel.Paojintem = (sbyte)bytes6[8] + ((bytes6[7] >> 4) & 0xf) * 0.0625;
                        }
                        else if (probeType == 48)
                        {
                            devicemodel.Chizhitem = (bytes6[5] * 256 + bytes6[6]) * 0.01 - 40.00;
                            devicemodel.Paojintem = (bytes6[7] * 256 + bytes6[8]) * 0.01 - 40.00;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取一个字节的8个bit
        /// </summary>
        /// <param name="by"></param>
        /// <returns></returns>
        public static char[] GetBits(byte by)
        {
            // Returns the significant bits of by, least-significant first and without padding, so
            // the length varies: 6 → "110" → ['0','1','1'], and 0 → ['0']. Callers that index
            // fixed positions, such as GetLCDConfigs, pad the result themselves.
            string a = System.Convert.ToString(by, 2);
            char[] b = new char[a.Length];
            int i = 0;
            foreach (var pic in a)
            {
                b[b.Length - (i + 1)] = pic;
                i++;
            }
            return b;
        }

        /// <summary>
        /// 获取一个字节的4个bit
        /// </summary>
        /// <param name="by"></param>
        /// <returns></returns>
        public static char[] GetFig_Bit(byte by)
        {
            // Same bit order as GetBits, but padded to at least four entries, so indexes 0–3 are
            // always valid for the four-channel sign bitmaps. Example: 2 → "10" →
            // ['0','1','0','0']. A byte with more than four significant bits returns all of them.
            string a = System.Convert.ToString(by, 2);
            char[] b = new char[a.Length];
            int i = 0;
            foreach (var pic in a)
            {
                b[b.Length - (i + 1)] = pic;
                i++;
            }
            if (b.Length < 4)
            {
                char[] b1 = new char[4] { '0', '0', '0', '0' };
                for (int i1 = 0; i1 < b.Length; i1++)
                {
                    b1[i1] = b[i1];

                }
                return b1;
            }
            return b;
        }

        /// <summary>
        /// 区分有效字节高低位为每个Bit
        /// </summary>
        /// <param name="by">待区分的字节，切记：参数只能为数字</param>
        /// <returns>返回int数组存储的按高低位排序的Bit</returns>
        public static int[] GetBitsBybyte(byte by)
        {
            // Returns each bit masked in place rather than as 0 or 1, so iResult[i] is either 0 or
            // 2^i. Example: 5 → [1, 0, 4, 0, 0, 0, 0, 0].
            int[] iResult = new int[8];

            for (int i = 0; i < 8; i++)
            {
                iResult[i] = by & (1 << i);
            }
            return iResult;
        }
        /// <summary>
        /// 二进制数转数字
        /// </summary>
        /// <param name="strs">二进制数数组"0"/"1"</param>
        /// <returns></returns>
        public static int zhuanhuan(string[] strs)
        {
            // Reads the array as binary digits, most significant first, by doubling and adding.
            // Example: ["0","0","1","1"] goes 0, 0, 1, 3. Non-numeric entries throw
            // FormatException. Other digits are accepted and weighted the same way, so ["2"] gives
            // 2.
            int count = 0;
            int a = 0;
            int[] aa = new int[strs.Length];
            while (a <= aa.Length - 1)
            {
                aa[a] = int.Parse(strs[a]);
                count = count * 2 + aa[a];
                a++;
            }
            return count;

        }


        /// <summary>
        /// 获取远程MAC
        /// </summary>
        /// <param name="clientIP"></param>
        public static string GetRemoteMacByNetBIOS(string clientIP)
        {
            // Runs nbtstat -A against an address and extracts the text after "Mac Address =". The
            // address actually queried is DBVellanix.GetMyIPAddress(), which replaces clientIP
            // before use, and an address that does not parse returns "". Line breaks and tabs are
            // stripped from the output and a "__MAC" marker is appended, so the lazy capture runs
            // to the end of the output. The match is upper-cased. Exceptions are rethrown
            // unchanged.
            try
            {
                string dstip = clientIP;
                //当LAN2通过公网地址连接到服务器后，
                //服务器虽然收到是该地址发过来的网络数据，但实际上是LAN2发送的
                //将真正的IP传给服务器，所以有下面的代码
                dstip = DBVellanix.GetMyIPAddress();
                IPAddress checkedIp;
                // TryParse gates the command-line argument: only text that parses as an IP address
                // is passed to the process, in its normalized ToString form.
                if (!IPAddress.TryParse(dstip, out checkedIp))
                {
                    return "";
                }
                string result = "";
                ProcessStartInfo start = new ProcessStartInfo();
                Process p = new Process();
                start.FileName = "nbtstat.exe";
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                start.Arguments = "-A " + checkedIp.ToString();
                start.UseShellExecute = false;
                p = Process.Start(start);
                result = p.StandardOutput.ReadToEnd();
                string errinfo = p.StandardError.ReadToEnd();
                p.WaitForExit();
                result = result.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                //截取#&&#之间的部分作为key匹配

                Regex regex = new Regex("Mac[ ]{0,}Address[ ]{0,}=[ ]{0,}(?<key>(.)*?)__MAC", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match match = regex.Match(result + "__MAC");

                if (match.Success)
                {
                    return match.Groups["key"].Value.ToUpper();
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Sends a three-byte heartbeat (187, 153, 5, that is bb 99 05) on the pooled socket of a
        /// remote device. Only Ip values containing '-' are handled, which is the "ip-port" key
        /// form that ConnectServer stores; other devices return at once. No receive follows the
        /// send, and all errors are swallowed.
        /// </summary>
        public static void DaemonThreadBytes(DeviceModel devicemodel)
        {
            try
            {
                //判断是否远程连接设备
                if (!devicemodel.Ip.Contains("-"))
                    return;
                Socket clienttest = DBVellanix.sockets[devicemodel.Ip];
                if (clienttest.Connected)
                {
                    //发送的心跳15秒检测
                    clienttest.Send(new byte[] { (187), (153), (5) }); //发送检测心跳
                }
            }
            catch { }
        }

    }
}
