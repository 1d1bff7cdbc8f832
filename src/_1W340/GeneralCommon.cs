/*
 * Exchanges short binary frames, each starting with 0xBB and a frame-type byte, with devices over
 * TCP sockets that are already open and are looked up by IP in DBVellanix.sockets. SendData sends
 * one command. AlarmSendData sends a 59-byte settings block and then a timing frame, and
 * GetData(DeviceModel) reads the same 59-byte layout back into a GeneralModel for each
 * TantouModel, after GetName has filled ConditioningType. Every exchange sets a 5000 ms receive
 * timeout, sends, sleeps 200 ms and makes one Receive call. StringToHexBytes and byteToHexStr
 * convert between decimal text and 16-bit big-endian values, with readings carried as tenths.
 * BytesContrastConncom and ReturnBytesContrastConncom write and read the same slots at offsets 10,
 * 25 and 44.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using TcpTest.ADL;
using TcpTest.Model;
using System.Threading;

namespace _1W340
{
    public class GeneralCommon
    {
        private static global::_1W340.Properties.Resources res1 = new global::_1W340.Properties.Resources();

        /// <summary>
        /// Loads the Brand XML resource through XMLOperator and returns the DataSet it produces for
        /// "Brands". A new XMLOperator is created on every call.
        /// </summary>
        public static DataSet GetData()
        {
            XMLOperator xmlOp = new XMLOperator(global::_1W340.Properties.Resources.Brand);
            DataSet ds = xmlOp.GetDs("Brands");
            return ds;
        }

        /// <summary>
        /// Renders a byte as eight '0'/'1' characters, most significant bit first, by shifting each
        /// bit down to position 0 and masking it, so 0xA5 gives "10100101". The leading "" makes
        /// every + a string concatenation instead of adding the bit values.
        /// </summary>
        public static string byteToBit(byte b)
        {
            return "" + (byte)((b >> 7) & 0x1) + (byte)((b >> 6) & 0x1) + (byte)((b >> 5) & 0x1) + (byte)((b >> 4) & 0x1) + (byte)((b >> 3) & 0x1) + (byte)((b >> 2) & 0x1) + (byte)((b >> 1) & 0x1) + (byte)((b >> 0) & 0x1);
        }

        /// <summary>
        /// Turns decimal text into two big-endian bytes holding its low 16 bits. "300" formats as
        /// "012C" and yields {0x01, 0x2C}. "-5" formats as "FFFFFFFB", is cut to "FFFB" and yields
        /// {0xFF, 0xFB}, the 16-bit two's complement that byteToHexStr turns back into "-5". Text
        /// with a decimal point fails Convert.ToInt32, which is why callers scale one-decimal
        /// readings by ten first.
        /// </summary>
        public static byte[] StringToHexBytes(string inputstring)
        {
            try
            { 
                // Empty, non-numeric, fractional or out-of-Int32 text throws here and lands in the
                // catch below.
                int num = Convert.ToInt32(inputstring);
                string str = String.Format("{0:X4}", num);

                // Values above 0xFFFF and all negative values format to more than four digits.
                // Keeping the last four keeps the low 16 bits, so 70000 ("11170") becomes "1170".
                if (str.Length > 4)
                {
                    str = str.Substring(str.Length - 4, 4); 
                }
                byte[] data = new byte[2];

                for (int i = 0; i < data.Length; i++)
                {
                    // Each pass reads one two-digit hex pair, high byte first.
                    data[i] = Convert.ToByte(Convert.ToInt32(str.Substring(i * 2, 2), 16));
                }

                return data;
            }
            catch (Exception ex)
            {
                // A parse error is shown in a message box and null is returned instead of an
                // exception.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the bytes as one big-endian number and returns it as signed decimal text, treating
        /// the top bit of the first byte as the sign. With the two bytes every caller here passes,
        /// {0x01, 0x2C} gives "300" and {0xFF, 0x9C} gives "-100". A null array yields the empty
        /// string. An empty array throws from Substring, and the catch rethrows that exception
        /// unchanged.
        /// </summary>
        public static string byteToHexStr(byte[] bytes)
        {
            string retval = "";
            try
            {
                if (bytes!=null)
                {

                    for (int i = 0; i < bytes.Length; i++)
                    {
                        retval += bytes[i].ToString("X2");
                    }
                    // The first two hex digits are the leading byte, and its 0x80 bit decides the
                    // sign.
                    string isMinus = retval.Substring(0, 2);
                    // The masked value is either 0 or 128, so "> 127" is true exactly when the
                    // sign bit is set.
                    if ((Convert.ToInt32(isMinus, 16) & 0x80) > 127)
                    {
                        string reval = string.Empty;

                        // Computes the two's-complement magnitude by hand: write the value as 16
                        // binary digits, flip each digit, then add one. For "FF9C" that is 65436,
                        // "1111111110011100", flipped to "0000000001100011" = 99, plus one = 100,
                        // giving "-100".
                        foreach (var item in Convert.ToString(Convert.ToInt32(retval, 16), 2).PadLeft(16, '0').ToArray())
                        {
                            // Convert.ToInt32 on a char gives its character code, and 48 is '0',
                            // so each 0 becomes 1 and each 1 becomes 0.
                            if (Convert.ToInt32(item) == 48)
                            {
                                reval += "1";
                            }
                            else
                            {
                                reval += "0";
                            }
                        }
                        int j = (Convert.ToInt32(reval, 2)) + 1;
                        retval = "-" + j;
                    }
                    else
                        retval = Convert.ToString(Convert.ToInt32(retval, 16));//返回代表值
                }

            }
            catch (Exception)
            {

                throw;
            }
            return retval;

        }

        /// <summary>
        /// 用于发下各种控制指令
        /// </summary>
        /// <param name="txtIp">IP</param>
        /// <param name="CMD">指令类型</param>
        /// <param name="data0">内容</param>
        /// <returns>发送成功与否</returns>
        public static bool SendData(string txtIp, string CMD, string data0)
        {
            // The socket must already be registered under this IP; this method neither opens nor
            // closes it.
            Socket sockets = DBVellanix.sockets[txtIp];

            byte[] bytes, bytes2;

            // Every branch builds the same nine-byte frame: BB 83 20 05, the command byte, three
            // data bytes, then a check byte. The check byte is the XOR of the command and the
            // three data bytes; the header is left out. For CMD "0x06" with data0 "25", it is 0x06
            // ^ 0x19 ^ 0x08 ^ 0x08 = 0x1F. Convert.ToByte with base 16 accepts the "0x" prefix in
            // CMD.
            if (CMD == "0x02")
            {
                // For 0x02 the decimal value is split into two bytes, high byte first, followed by
                // a fixed 08. The same two bytes go out again in the follow-up frame below.
                bytes2 = StringToHexBytes(data0);
                bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("20", 16), Convert.ToByte("05", 16), Convert.ToByte(CMD, 16), bytes2[0], bytes2[1], Convert.ToByte("08", 16), Convert.ToByte(Convert.ToByte(CMD, 16) ^ bytes2[0] ^ bytes2[1] ^ Convert.ToByte("08", 16)) };
            }
            else if (CMD == "0x88" || CMD == "0x86")
            {
                // 0x88 and 0x86 take data0 as a decimal byte and pad with 00 00 instead of 08 08.
                bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("20", 16), Convert.ToByte("05", 16), Convert.ToByte(CMD, 16), Convert.ToByte(data0), Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte(Convert.ToByte(CMD, 16) ^ Convert.ToByte(data0) ^ Convert.ToByte("00", 16) ^ Convert.ToByte("00", 16)) };
            }
            else if (CMD == "0x06")
            {
                // 0x06 also reads data0 as decimal, but the fallback branch below reads it as hex,
                // so "25" means 25 here and 0x25 (37) there.
                bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("20", 16), Convert.ToByte("05", 16), Convert.ToByte(CMD, 16), Convert.ToByte(data0), Convert.ToByte("08", 16), Convert.ToByte("08", 16), Convert.ToByte(Convert.ToByte(CMD, 16) ^ Convert.ToByte(data0) ^ Convert.ToByte("08", 16) ^ Convert.ToByte("08", 16)) };
            }
            else
            {
                bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("20", 16), Convert.ToByte("05", 16), Convert.ToByte(CMD, 16), Convert.ToByte(data0,16), Convert.ToByte("08", 16), Convert.ToByte("08", 16), Convert.ToByte(Convert.ToByte(CMD, 16) ^ Convert.ToByte(data0,16) ^ Convert.ToByte("08", 16) ^ Convert.ToByte("08", 16)) };
            }

            // Exceptions from building the frame above happen outside the try and reach the
            // caller; only the send and receive below are turned into false. The timeout is in
            // milliseconds, so a silent device makes Receive throw after five seconds, and the
            // catch reports that as false.
            sockets.ReceiveTimeout = 5000;
            if (sockets.Connected)
            {
                byte[] data = new byte[sockets.ReceiveBufferSize];
                // A reply counts as an acknowledgement when it is longer than three bytes and
                // starts with 83 55 55 55. Bytes after those four are not inspected.
                byte[] judgeBytes = new byte[] { Convert.ToByte("83", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
                int j = 0;

                try
                {
                    sockets.Send(bytes, bytes.Length, SocketFlags.None);
                    // The 200 ms pause gives the device time to answer before the single Receive
                    // call, which returns whatever has arrived by then.
                    Thread.Sleep(200);
                    j = sockets.Receive(data);

                    if (j > 3)
                    {
                        for (int i = 0; i < judgeBytes.Length; i++)
                        {
                            if (judgeBytes[i] != data[i])
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    // Command 0x02 needs a second 12-byte frame: BB 83 21 01, the same two value
                    // bytes and six zero bytes. It is acknowledged the same way, and true is
                    // returned only if both replies pass.
                    if (CMD == "0x02")
                    {
                        Thread.Sleep(200);
                        bytes2 = StringToHexBytes(data0);
                        bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("83", 16), Convert.ToByte("21", 16), Convert.ToByte("01", 16), bytes2[0], bytes2[1], Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16) };
                        sockets.Send(bytes, bytes.Length, SocketFlags.None);
                        Thread.Sleep(200);
                        j = sockets.Receive(data);

                        if (j > 3)
                        {
                            for (int i = 0; i < judgeBytes.Length; i++)
                            {
                                if (judgeBytes[i] != data[i])
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 下发闹铃指令，到定时开关机周期
        /// </summary>
        public static bool AlarmSendData(string txtIp, TantouModel tantou)
        {
            // Uses the same socket lookup as SendData; a missing key fails here, outside the try.
            Socket sockets = DBVellanix.sockets[txtIp];

            GeneralModel gm = tantou.GeneralClass;
            // Layout of the 59-byte frame: 0-3 header, 4 TantouId, 5 mode, 6-9 CeilingTemp and
            // CeilingHysteresisTemp, 10-24 group-1 slots, 25-39 group-2 slots, 40-43 offline
            // temperature and hysteresis, 44-58 group-3 slots. GetData reads replies at the same
            // offsets.
            byte[] bytes = new byte[59];
            bytes[0] = Convert.ToByte("bb", 16);
            bytes[1] = Convert.ToByte("81", 16);
            bytes[2] = Convert.ToByte("21", 16);
            bytes[3] = Convert.ToByte("55");
            // TantouId is hex text, so "0A" gives 10.
            bytes[4] = Convert.ToByte(tantou.TantouId, 16);
            // The low nibble is fixed at 3 and TempOrHum sits in the high nibble, so TempOrHum 1
            // gives 0x13 (19). These are the same two mode bytes GetData puts at the end of its
            // read request, and GetData sets TempOrHum to 1 when only the 19 request returns
            // non-zero values.
            bytes[5] = Convert.ToByte(3 | gm.TempOrHum << 4);
            // Scaling by ten turns a one-decimal reading into an integer, so "25.5" becomes "255"
            // and is sent as 00 FF. A negative reading becomes its 16-bit two's complement.
            string CeilingTemp = Convert.ToString(double.Parse(gm.CeilingTemp) * 10);
            byte[] bytes2 = StringToHexBytes(CeilingTemp);

            bytes[6] = bytes2[0];
            bytes[7] = bytes2[1];
            string CeilingHysteresisTemp = Convert.ToString(double.Parse(gm.CeilingHysteresisTemp) * 10);
            bytes2 = StringToHexBytes(CeilingHysteresisTemp);
            bytes[8] = bytes2[0];
            bytes[9] = bytes2[1];
            // Fills everything from offset 10 to the end. It runs outside the try, so an
            // unconvertible setting throws to the caller instead of returning false.
            BytesContrastConncom(bytes, gm);

            sockets.ReceiveTimeout = 5000;
            if (sockets.Connected)
            {
                byte[] data = new byte[sockets.ReceiveBufferSize];
                // Replies to this frame type are acknowledged with 81 55 55 55 instead of 83 55 55
                // 55.
                byte[] judgeBytes = new byte[] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
                int j = 0;
                try
                {
                    sockets.Send(bytes, bytes.Length, SocketFlags.None);
                    Thread.Sleep(200);
                    j = sockets.Receive(data);
                    if (j > 3)
                    {
                        for (int i = 0; i < judgeBytes.Length; i++)
                        {
                            if (judgeBytes[i] != data[i])
                            {
                                return false;
                            }
                        }
                        // The eight-byte frame BB 81 22 04 is sent only after the settings block
                        // is acknowledged. It carries CommandTime at offset 5 and CommandCount at
                        // offset 7, each preceded by a zero byte. Convert.ToByte throws for values
                        // outside 0-255, and the catch turns that into false.
                        Thread.Sleep(200);
                        bytes = new byte[] { 
                                      Convert.ToByte("bb", 16), Convert.ToByte("81", 16), 
                                      Convert.ToByte("22", 16), Convert.ToByte("04", 16),Convert.ToByte("00",16), Convert.ToByte(gm.CommandTime),Convert.ToByte("00",16),Convert.ToByte(gm.CommandCount)};

                        sockets.Send(bytes, bytes.Length, SocketFlags.None);
                        Thread.Sleep(200);
                        j = sockets.Receive(data);
                        if (j > 3)
                        {
                            for (int i = 0; i < judgeBytes.Length; i++)
                            {
                                if (judgeBytes[i] != data[i])
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    // True means both frames were acknowledged.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Writes three groups of three five-byte slots into the settings frame, at offsets 10, 25
        /// and 44, with the offline values at 40-43 between the second and third groups. Each
        /// enabled option takes the next slot in a fixed order: on/off, function, wind, shake,
        /// temperature, code. Unused slots are zero-filled so the next group starts at its fixed
        /// offset. At most three options per group may be enabled: a fourth shifts later data past
        /// its offset, and in the third group it writes past index 58 and throws.
        /// </summary>
        private static void BytesContrastConncom(byte[] bytes, GeneralModel gm)
        {
            // k is the write cursor; each branch and each padding pass advances it by exactly
            // five.
            int k = 10;
            int count = 0;
            byte v;
            if (gm.Gb1Check1)
            {
                // Slot layout is option code, value, 08, 08, then the XOR of those four bytes, the
                // same five bytes SendData puts after its header. Open gives 04 FF 08 08 FB;
                // closed gives 04 00 08 08 04.
                bytes[k] = 4; k++;
                if (gm._1isOpen1) v = 0xFF; else v = 0x0;
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(4 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb1Check2)
            {
                bytes[k] = 5; k++;
                v = 0x0;
                // The function choice is remapped, not sent as-is: "0"→1, "1"→3, "2"→2, "3"→4, and
                // anything else sends 0. ReturnBytesContrastConncom applies the reverse table.
                switch (gm._1Function1)
                {
                    case "0": v = 0x1; break;
                    case "1": v = 0x3; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x4; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(5 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb1Check3)
            {
                bytes[k] = 7; k++;
                v = 0x0;
                // Wind choices "0" to "3" go out as 0 to 3; anything else sends 0.
                switch (gm._1Wind1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x3; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(7 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb1Check4)
            {
                bytes[k] = 8; k++;
                v = 0x0;
                // Shake "1" sends 1; "0" and anything else send 0.
                switch (gm._1Shake1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                // Two of the three 8s cancel, so the check byte is v ^ 8, for example 09 for shake
                // on.
                bytes[k] = Convert.ToByte(8 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb1Check5)
            {
                bytes[k] = 6; k++;
                // The temperature text is parsed as a decimal byte, and Convert.ToByte throws for
                // anything outside 0-255 or fractional, such as "-1" or "25.5".
                v = Convert.ToByte(gm._1Temp1);
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(6 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb1Check6)
            {
                // Code slots use option byte 0x86 and padding 00 00, matching SendData's 0x86
                // form, so the check byte is simply 0x86 ^ v.
                bytes[k] = 0x86; k++;
                v = Convert.ToByte(gm._1Code1);
                bytes[k] = v; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = Convert.ToByte(0x86 ^ v ^ 0x00 ^ 0x00); k++;
                count++;
            }
            // Fills each remaining slot of the group with five zero bytes, so with one option set,
            // two blank slots cover offsets 15-24. When three or more options are set, the loop
            // does not run.
            for (int i = count; i < 3; i++)
            {
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
            }
            count = 0;
            // Group 2 repeats the same six options in the same order, starting at offset 25.
            if (gm.Gb2Check1)
            {
                bytes[k] = 4; k++;
                if (gm._2isOpen1) v = 0xFF; else v = 0x0;
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(4 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb2Check2)
            {
                bytes[k] = 5; k++;
                v = 0x0;
                switch (gm._2Function1)
                {
                    case "0": v = 0x1; break;
                    case "1": v = 0x3; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x4; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(5 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb2Check3)
            {
                bytes[k] = 7; k++;
                v = 0x0;
                switch (gm._2Wind1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x3; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(7 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb2Check4)
            {
                bytes[k] = 8; k++;
                v = 0x0;
                switch (gm._2Shake1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(8 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb2Check5)
            {
                bytes[k] = 6; k++;
                v = Convert.ToByte(gm._2Temp1);
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(6 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb2Check6)
            {
                bytes[k] = 0x86; k++;
                v = Convert.ToByte(gm._2Code1);
                bytes[k] = v; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = Convert.ToByte(0x86 ^ v ^ 0x00 ^ 0x00); k++;
                count++;
            }
            for (int i = count; i < 3; i++)
            {
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
            }
            count = 0;
            // The offline temperature and its hysteresis are each scaled by ten and written high
            // byte first at offsets 40-41 and 42-43; GetData decodes them from the same positions.
            string temp = Convert.ToString(double.Parse(gm.OfflineTemp) * 10);
            byte[] Tbytes = StringToHexBytes(temp);
            bytes[k] = Tbytes[0]; k++;
            bytes[k] = Tbytes[1]; k++;

            temp = Convert.ToString(double.Parse(gm.OfflineHysteresisTemp) * 10);
            Tbytes = StringToHexBytes(temp);
            bytes[k] = Tbytes[0]; k++;
            bytes[k] = Tbytes[1]; k++;
            // Group 3 starts at offset 44 and ends at 58, the last byte of the 59-byte frame.
            if (gm.Gb3Check1)
            {
                bytes[k] = 4; k++;
                if (gm._3isOpen1) v = 0xFF; else v = 0x0;
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(4 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb3Check2)
            {
                bytes[k] = 5; k++;
                v = 0x0;
                switch (gm._3Function1)
                {
                    case "0": v = 0x1; break;
                    case "1": v = 0x3; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x4; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(5 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb3Check3)
            {
                bytes[k] = 7; k++;
                v = 0x0;
                switch (gm._3Wind1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    case "2": v = 0x2; break;
                    case "3": v = 0x3; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(7 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb3Check4)
            {
                bytes[k] = 8; k++;
                v = 0x0;
                switch (gm._3Shake1)
                {
                    case "0": v = 0x0; break;
                    case "1": v = 0x1; break;
                    default: break;
                }
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(8 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb3Check5)
            {
                bytes[k] = 6; k++;
                v = Convert.ToByte(gm._3Temp1);
                bytes[k] = v; k++;
                bytes[k] = 8; k++;
                bytes[k] = 8; k++;
                bytes[k] = Convert.ToByte(6 ^ v ^ 8 ^ 8); k++;
                count++;
            }
            if (gm.Gb3Check6)
            {
                bytes[k] = 0x86; k++;
                v = Convert.ToByte(gm._3Code1);
                bytes[k] = v; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = Convert.ToByte(0x86 ^ v ^ 0x00 ^ 0x00); k++;
                count++;
            }
            for (int i = count; i < 3; i++)
            {
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
                bytes[k] = 0x00; k++;
            }
        }

        /// <summary>
        /// Reads option slots back from a reply laid out like the settings frame and sets the
        /// matching GbNCheckM flag and value on gm. A slot's first byte selects the option, its
        /// second byte is decoded with the reverse of BytesContrastConncom's tables, and its other
        /// three bytes are not read. Flags are only set to true here, never cleared, so options
        /// absent from the reply keep whatever gm already holds.
        /// </summary>
        private static void ReturnBytesContrastConncom(byte[] bytes, GeneralModel gm)
        {
            int k = 10;
            // The loop allows four passes, but the k > 24 guard stops it after offsets 10, 15 and
            // 20, the three group-1 slots. The other two groups use the same pattern with limits
            // 39 and 58.
            for (int a = 1; a < 5; a++)
            {
                if (k > 24)
                {
                    break;
                }
                // A zero-filled padding slot hits the default case and changes nothing. An unknown
                // value, such as function byte 0x07, still sets the check flag but leaves the
                // value field as it was.
                switch (bytes[k])
                {
                    case 0x04:
                        gm.Gb1Check1 = true;
                        if (bytes[k + 1] == 0xFF)
                            gm._1isOpen1 = true;
                        else
                            gm._1isOpen1 = false;
                        break;
                    case 0x05:
                        gm.Gb1Check2 = true;
                        if (bytes[k + 1] == 0x1)
                            gm._1Function1 = "0";
                        else if (bytes[k + 1] == 0x3)
                            gm._1Function1 = "1";
                        else if (bytes[k + 1] == 0x2)
                            gm._1Function1 = "2";
                        else if (bytes[k + 1] == 0x4)
                            gm._1Function1 = "3";
                        break;
                    case 0x07:
                        gm.Gb1Check3 = true;
                        if (bytes[k + 1] == 0)
                            gm._1Wind1 = "0";
                        else if (bytes[k + 1] == 0x1)
                            gm._1Wind1 = "1";
                        else if (bytes[k + 1] == 0x2)
                            gm._1Wind1 = "2";
                        else if (bytes[k + 1] == 0x3)
                            gm._1Wind1 = "3";
                        break;
                    case 0x08:
                        gm.Gb1Check4 = true;
                        if (bytes[k + 1] == 0)
                            gm._1Shake1 = "0";
                        else if (bytes[k + 1] == 0x1)
                            gm._1Shake1 = "1";
                        break;
                    case 0x06:
                        gm.Gb1Check5 = true;
                        // Masking a byte with 0xFF leaves it unchanged. The value comes back as
                        // decimal text, so 0x19 gives "25", the inverse of the Convert.ToByte used
                        // when sending.
                        gm._1Temp1 = Convert.ToString(bytes[k+1] & 0xFF);
                        break;
                    case 0x86:
                        gm.Gb1Check6 = true;
                        gm._1Code1 = Convert.ToString(bytes[k + 1] & 0xFF);
                        break;
                    default: break;
                }
                k = k + 5;
            }
            // Group 2 slots sit at 25, 30 and 35. Bytes 40-43 after them hold the offline values,
            // which GetData decodes separately.
            k = 25;
            for (int a = 1; a < 5; a++)
            {
                if (k > 39)
                {
                    break;
                }
                switch (bytes[k])
                {
                    case 0x04:
                        gm.Gb2Check1 = true;
                        if (bytes[k + 1] == 0xFF)
                            gm._2isOpen1 = true;
                        else
                            gm._2isOpen1 = false;
                        break;
                    case 0x05:
                        gm.Gb2Check2 = true;
                        if (bytes[k + 1] == 0x1)
                            gm._2Function1 = "0";
                        else if (bytes[k + 1] == 0x3)
                            gm._2Function1 = "1";
                        else if (bytes[k + 1] == 0x2)
                            gm._2Function1 = "2";
                        else if (bytes[k + 1] == 0x4)
                            gm._2Function1 = "3";
                        break;
                    case 0x07:
                        gm.Gb2Check3 = true;
                        if (bytes[k + 1] == 0)
                            gm._2Wind1 = "0";
                        else if (bytes[k + 1] == 0x1)
                            gm._2Wind1 = "1";
                        else if (bytes[k + 1] == 0x2)
                            gm._2Wind1 = "2";
                        else if (bytes[k + 1] == 0x3)
                            gm._2Wind1 = "3";
                        break;
                    case 0x08:
                        gm.Gb2Check4 = true;
                        if (bytes[k + 1] == 0)
                            gm._2Shake1 = "0";
                        else if (bytes[k + 1] == 0x1)
                            gm._2Shake1 = "1";
                        break;
                    case 0x06:
                        gm.Gb2Check5 = true;
                        gm._2Temp1 = Convert.ToString(bytes[k + 1] & 0xFF);
                        break;
                    case 0x86:
                        gm.Gb2Check6 = true;
                        gm._2Code1 = Convert.ToString(bytes[k + 1] & 0xFF);
                        break;
                    default: break;
                }
                k = k + 5;
            }
            // Group 3 slots sit at 44, 49 and 54.
            k = 44;
            for (int a = 1; a < 5; a++)
            {
                if (k > 58)
                {
                    break;
                }
                switch (bytes[k])
                    {
                        case 0x04:
                            gm.Gb3Check1 = true;
                            if (bytes[k + 1] == 0xFF)
                                gm._3isOpen1 = true;
                            else
                                gm._3isOpen1 = false;
                            break;
                        case 0x05:
                            gm.Gb3Check2 = true;
                            if (bytes[k + 1] == 0x1)
                                gm._3Function1 = "0";
                            else if (bytes[k + 1] == 0x3)
                                gm._3Function1 = "1";
                            else if (bytes[k + 1] == 0x2)
                                gm._3Function1 = "2";
                            else if (bytes[k + 1] == 0x4)
                                gm._3Function1 = "3";
                            break;
                        case 0x07:
                            gm.Gb3Check3 = true;
                            if (bytes[k + 1] == 0)
                                gm._3Wind1 = "0";
                            else if (bytes[k + 1] == 0x1)
                                gm._3Wind1 = "1";
                            else if (bytes[k + 1] == 0x2)
                                gm._3Wind1 = "2";
                            else if (bytes[k + 1] == 0x3)
                                gm._3Wind1 = "3";
                            break;
                        case 0x08:
                            gm.Gb3Check4 = true;
                            if (bytes[k + 1] == 0)
                                gm._3Shake1 = "0";
                            else if (bytes[k + 1] == 0x1)
                                gm._3Shake1 = "1";
                            break;
                        case 0x06:
                            gm.Gb3Check5 = true;
                            gm._3Temp1 = Convert.ToString(bytes[k + 1] & 0xFF);
                            break;
                        case 0x86:
                            gm.Gb3Check6 = true;
                            gm._3Code1 = Convert.ToString(bytes[k + 1] & 0xFF);
                            break;
                        default: break;
                    }
                k = k + 5;
            }
        }

        /// <summary>
        /// 获取数据值
        /// </summary>
        /// <param name="device">设备</param>
        public static bool GetData(DeviceModel device)
        {
            // The outer catch covers the socket lookup and GetName; failures inside the per-item
            // exchange return false from the inner catch.
            try
            {
                Socket sockets = DBVellanix.sockets[device.Ip];
                // GetName runs first on the same socket, so its request and reply come before
                // every per-item exchange.
                device.ConditioningType = GetName(sockets);
                byte[] bytes,bytes2;

                // Each item's requests are BB 82 20, the hex TantouId and a mode byte: 3 first,
                // and 19 (0x13) as a fallback.
                foreach (TantouModel tantou in device.Tantoulist)
                {
                    bytes = new byte[5] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("20", 16), Convert.ToByte(tantou.TantouId,16), Convert.ToByte(3) };
                    bytes2 = new byte[5] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("20", 16), Convert.ToByte(tantou.TantouId,16), Convert.ToByte(19) };

                    sockets.ReceiveTimeout = 5000;

                    // If the socket is not connected, items are skipped without touching
                    // GeneralClass, and the method still returns true.
                    if (sockets.Connected)
                    {

                        byte[] data = new byte[sockets.ReceiveBufferSize];
                        int j = 0;
                        try
                        {
                            sockets.Send(bytes, bytes.Length, SocketFlags.None);
                            Thread.Sleep(200);
                            j = sockets.Receive(data);
                            GeneralModel gm = new GeneralModel();
                            bool IsSucceed = true;
                            // A reply of ten bytes or fewer leaves gm empty, but gm is still
                            // assigned to GeneralClass below.
                            if (j > 10)
                            {
                                // Offsets 6-9 hold two signed 16-bit values in tenths: 00 FA
                                // decodes to "250" and then 25.0, and FF 9C decodes to "-100" and
                                // then -10.0.
                                string b = byteToHexStr(new byte[] { data[6], data[7] });
                                string g = byteToHexStr(new byte[] { data[8], data[9] });
                                double d = double.Parse(b) / 10;
                                double h = double.Parse(g) / 10;

                                // If both values are zero under mode 3, the request is retried
                                // with mode 19. If the retry returns two non-zero values,
                                // TempOrHum becomes 1, so AlarmSendData would encode 0x13 in byte
                                // 5. Otherwise IsSucceed becomes false, which skips decoding the
                                // option slots, and the temperature fields keep whatever d and h
                                // hold at this point.
                                if (d == 0 && h == 0)
                                {
                                    sockets.Send(bytes2, bytes2.Length, SocketFlags.None);
                                    Thread.Sleep(200);
                                    // The retry reply is written into the same buffer, so the
                                    // reads below see its bytes.
                                    j = sockets.Receive(data);
                                    if (j > 10)
                                    {
                                         b = byteToHexStr(new byte[] { data[6], data[7] });
                                         g = byteToHexStr(new byte[] { data[8], data[9] });
                                         d = double.Parse(b) / 10;
                                         h = double.Parse(g) / 10;
                                         if (d != 0 && h != 0)
                                         {
                                             gm.TempOrHum = 1;
                                         }
                                         else
                                         {
                                             IsSucceed = false;
                                         }
                                    }
                                    else
                                    {
                                        IsSucceed = false;
                                    }
                                }
                                gm.CeilingTemp = Convert.ToString(d); gm.CeilingHysteresisTemp = Convert.ToString(h);
                                // Offsets 40-43 carry the offline temperature and hysteresis, at
                                // the same positions AlarmSendData writes them.
                                b = byteToHexStr(new byte[] { data[40], data[41] });
                                g = byteToHexStr(new byte[] { data[42], data[43] });
                                d = double.Parse(b) / 10;
                                h = double.Parse(g) / 10;
                                gm.OfflineTemp = Convert.ToString(d); gm.OfflineHysteresisTemp = Convert.ToString(h);

                                // Option slots at 10, 25 and 44 are decoded only when a usable
                                // temperature pair was found.
                                if (IsSucceed)
                                    ReturnBytesContrastConncom(data, gm);

                                Thread.Sleep(200);
                                // The three-byte request BB 81 21 fetches the timing values.
                                // Offsets 5 and 7 of its reply are read as unsigned bytes (0-255)
                                // into CommandCount and CommandTime.
                                byte[] bt = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("21", 16) };
                                sockets.Send(bt, bt.Length, SocketFlags.None);
                                Thread.Sleep(200);
                                j = sockets.Receive(data);

                                gm.CommandCount = Convert.ToInt32(data[5]);
                                gm.CommandTime = Convert.ToInt32(data[7]);
                            }
                            // Assigned even when the first reply was too short, replacing any
                            // earlier GeneralClass with an empty model.
                            tantou.GeneralClass = gm;
                        }
                        catch
                        {
                            // A failure on one item returns false at once: later items are left
                            // untouched, and earlier ones keep their new values.
                            return false;
                        }
                    }
                }
                // True means no exception occurred, not that every item returned data.
                return true;
            }
            catch
            {
                return false;
            }
       }

        /// <summary>
        /// 获取机型的名字
        /// </summary>
        public static String GetName(Socket  clienttests)
        {
            // "000" is the result whenever the exchange does not produce an answer: socket not
            // connected, a timeout or other exception, or a reply of three bytes or fewer.
            string typename = "000";
            try
            {
                Socket socket = clienttests;
                // The request frame is BB 84 23, and bytes 4 and 5 of the reply hold a big-endian
                // 16-bit number.
                byte[] bytes = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("23", 16) };
                socket.ReceiveTimeout = 5000;
                if (socket.Connected)
                {
                    byte[] data = new byte[socket.ReceiveBufferSize];
                    int j = 0;
                    try
                    {
                        socket.Send(bytes, bytes.Length, SocketFlags.None);
                        Thread.Sleep(200);
                        j = socket.Receive(data);
                        if (j > 3)
                        {

                            // Each byte is written as two hex digits before the two are joined.
                            // For example, 01 and 2C give "012C", which is 300 in decimal.
                            typename = data[4].ToString("X2") + data[5].ToString("X2");
                            // Converts the hex pair to the decimal text of that number.
                            typename = Convert.ToInt32(typename, 16).ToString();

                            // Pads on the left to at least three digits, so 0x0005 gives "005",
                            // while longer values such as 1234 pass unchanged.
                            for (int i = typename.Length; i < 3; i++)
                            {
                                typename = "0" + typename;
                            }
                        }
                        return typename;
                    }
                    catch
                    {
                        
                        return typename;
                    }
                }
                return typename;
            }
            catch
            {
                return typename;
            }
        }
    }
}
