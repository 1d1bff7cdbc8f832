/*
 * Reads and writes a buzzer device's settings over an already-open TCP socket, taken from
 * DBVellanix.sockets by the device IP. GetData sends a 3-byte query and decodes the reply into a
 * new CsBuzzer on the device. SetData encodes device.Buzzer into a 20-byte write frame, and
 * TestSetData sends an 11-byte frame built from a Status code and a given CsBuzzer. Each exchange
 * is one Send, a 200 ms pause, then one Receive into a buffer of ReceiveBufferSize bytes. 16-bit
 * values travel as big-endian two's complement: StringToHexBytes encodes decimal strings and
 * byteToHexStr decodes byte pairs back to signed decimal strings.
 */
using System;
using System.Linq;
using TcpTest.Model;
using System.Net.Sockets;
using TcpTest.ADL;
using System.Threading;

namespace _1W340
{
    public class IpDALBuzzer
    {
        /// <summary>
        /// Turns a decimal string into two big-endian bytes holding its low 16 bits. X4 pads to at
        /// least four hex digits, and a negative number formats as eight digits, so only the last
        /// four are kept: "-5" -&gt; "FFFFFFFB" -&gt; "FFFB" -&gt; {0xFF, 0xFB}, and 70000 -&gt;
        /// "11170" -&gt; "1170" -&gt; {0x11, 0x70}. A string that does not parse as an int gives
        /// null.
        /// </summary>
        public static byte[] StringToHexBytes(string inputstring)
        {
            try
            {
                int inputInt = Convert.ToInt32(inputstring);
                string hexString = string.Format("{0:X4}", inputInt);
                if (hexString.Length > 4)
                {
                    hexString = hexString.Substring(hexString.Length - 4, 4);
                }
                byte[] buffer = new byte[2];
                for (int i = 0; i < buffer.Length; i++)
                {
                    // Each pass parses two hex digits: i = 0 gives the high byte and i = 1 the low
                    // byte.
                    buffer[i] = System.Convert.ToByte(System.Convert.ToInt32(hexString.Substring(i * 2, 2), 16));
                }
                return buffer;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 将16进制传转成10进制,2个字节
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string byteToHexStr(byte[] bytes)
        {
            // The result stays empty when bytes is null.
            string returnStr = "";
            try
            {
                if (bytes != null)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        returnStr += bytes[i].ToString("X2");
                    }
                    // A first byte above 0x7F marks a negative 16-bit value, which is decoded by
                    // flipping the bits and adding one: {0xFF, 0xFB} -> "FFFB" -> 1111111111111011
                    // -> 0000000000000100 = 4 -> 5 -> "-5". Otherwise the hex is read as unsigned,
                    // so {0x00, 0x64} -> "100". The 16-bit padding fits the byte pairs GetData
                    // passes in.
                    var tmp = returnStr.Substring(0, 2);
                    if (Convert.ToInt32(tmp, 16) > 127)
                    {
                        var newb = string.Empty;
                        char[] trues = Convert.ToString(Convert.ToInt32(returnStr, 16), 2).PadLeft(16, '0').ToArray();
                        foreach (var c in trues)
                        {
                            // 48 is the character code of '0', so each bit is flipped.
                            if (Convert.ToInt32(c) == 48)
                            {
                                newb += "1";
                            }
                            else
                            {
                                newb += "0";
                            }
                        }
                        int trun = Convert.ToInt32(newb, 2) + 1;
                        returnStr = "-" + trun;
                    }
                    else
                        returnStr = Convert.ToString(Convert.ToInt32(returnStr, 16));
                    //返回十进制字符串
                }
            }
            catch (Exception ex)
            {
                throw;//错误捕捉
            }

            return returnStr;
        }

         //获取设备数据
        public static void GetData(DeviceModel device)
        {
            // The lookup is outside the try, so an IP with no entry in DBVellanix.sockets throws
            // to the caller.
            Socket s = DBVellanix.sockets[device.Ip];//这里是获取所有连接
            byte[] Data = new byte[3] { Convert.ToByte("bb", 16), Convert.ToByte("82", 16), Convert.ToByte("11", 16) };//查询数据
            if (s.Connected)
            {
                try
                {
                    byte[] arrClientRecMsg = new byte[s.ReceiveBufferSize];
                    int length = 0;
                    int num = s.Send(Data, Data.Length, SocketFlags.None);
                    Thread.Sleep(200);//睡200毫秒再接收消息
                    length = s.Receive(arrClientRecMsg);//服务端返回的数据
                    // Bytes up to index 18 are read, so a reply shorter than 19 bytes is ignored
                    // and the old Buzzer is kept.
                    if (length > 18)
                    {
                        CsBuzzer buzzer = new CsBuzzer();
                        // Offsets 5 and 6 are single bytes, and TantouId keeps byte 5 as decimal
                        // text, so 0x0C becomes "12".
                        buzzer.TantouId = Convert.ToString(arrClientRecMsg[5]);
                        buzzer.NumMoo = Convert.ToInt32(arrClientRecMsg[6]);
                        buzzer.CeilingTemp = byteToHexStr(new byte[] { arrClientRecMsg[7], arrClientRecMsg[8] });
                        buzzer.CeilingHysteresisTemp = byteToHexStr(new byte[] { arrClientRecMsg[9], arrClientRecMsg[10] });
                        buzzer.LowerTemp = byteToHexStr(new byte[] { arrClientRecMsg[11], arrClientRecMsg[12] });
                        buzzer.LowerHysteresisTemp = byteToHexStr(new byte[] { arrClientRecMsg[13], arrClientRecMsg[14] });
                        // The sound limits pass through the same signed decoding and are then
                        // parsed back to int, so {0xFF, 0xFF} yields -1.
                        buzzer.NumSoundMax = Convert.ToInt32(byteToHexStr(new byte[] { arrClientRecMsg[15], arrClientRecMsg[16] }));
                        buzzer.NumSoundMin = Convert.ToInt32(byteToHexStr(new byte[] { arrClientRecMsg[17], arrClientRecMsg[18] }));
                        // The device gets the new object only after every field has decoded. Any
                        // exception is swallowed and leaves the previous Buzzer in place.
                        device.Buzzer = buzzer;
                    }
                }
                catch
                {
                }
            }
        }


        //设置
        public static bool SetData(DeviceModel device)
        {
            // Returns true only when the socket is connected and the exchange completes without
            // throwing. Any exception becomes false, including a null pair from StringToHexBytes
            // or a TantouId outside 0..255.
            try
            {
                Socket s = DBVellanix.sockets[device.Ip];
                CsBuzzer buzzer = device.Buzzer;
                byte[] btratio = StringToHexBytes(buzzer.CeilingTemp);
                byte[] btviaration = StringToHexBytes(buzzer.CeilingHysteresisTemp);
                byte[] bttransNO = StringToHexBytes(buzzer.LowerTemp);
                byte[] btmeterNO = StringToHexBytes(buzzer.LowerHysteresisTemp);
                byte[] btdatamaxno = StringToHexBytes(buzzer.NumSoundMax.ToString());
                byte[] btdtasendtime = StringToHexBytes(buzzer.NumSoundMin.ToString());
                // Bytes 5 to 18 use the same layout GetData reads back, so values written here
                // return at the same offsets.
                byte[] Data = new byte[20] {
            Convert.ToByte("bb", 16), //头
            Convert.ToByte("81", 16), //参数设置
            Convert.ToByte("11", 16), //长度

            Convert.ToByte("13", 16), //操作码
            Convert.ToByte("00", 16), //写参数
            Convert.ToByte(buzzer.TantouId),//班组
            Convert.ToByte(buzzer.NumMoo),//号码
            btratio[0],btratio[1],//上限温度
            btviaration[0],btviaration[1],//上限回差温度
            bttransNO[0],bttransNO[1],//下限温度
            btmeterNO[0],btmeterNO[1],//下限回差温度
            btdatamaxno[0],btdatamaxno[1],//声音最大值
            btdtasendtime[0],btdtasendtime[1],//声音最小值
            Convert.ToByte("FF", 16)													 };
                byte[] RetSetSuccess = new byte[4] { Convert.ToByte("81", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
                if (s.Connected)//设置参数
                {
                    byte[] arrClientRecMsg = new byte[s.ReceiveBufferSize];
                    int length = 0;
                    int num = s.Send(Data, Data.Length, SocketFlags.None);
                    Thread.Sleep(200);//睡200毫秒再接收消息
                    length = s.Receive(arrClientRecMsg);//服务端返回的数据
                    // A reply longer than three bytes must start with 81 55 55 55 to count as
                    // success. A reply of three bytes or fewer falls through to true.
                    if (length > 3)
                    {
                        //判断成功返回消息
                        for (int i = 0; i < RetSetSuccess.Length; i++)
                        {
                            if (RetSetSuccess[i] != arrClientRecMsg[i])
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the buzzer passed in, not device.Buzzer, and checks for the 83 55 55 55
        /// acknowledgement the same way SetData does. Status must fit in a byte, or Convert.ToByte
        /// throws and the result is false.
        /// </summary>
        public static bool TestSetData(DeviceModel device,CsBuzzer buzzer,int Status)
        {
            try
            {
                Socket s = DBVellanix.sockets[device.Ip];
                byte[] btdatamaxno = StringToHexBytes(buzzer.NumSoundMax.ToString());
                byte[] btdtasendtime = StringToHexBytes(buzzer.NumSoundMin.ToString());
                byte[] Data = new byte[11] {
            Convert.ToByte("bb", 16), //头
            Convert.ToByte("83", 16), //参数设置
            Convert.ToByte("11", 16), //长度
            Convert.ToByte("06", 16), //操作码
            Convert.ToByte(Status), //类型
            Convert.ToByte(buzzer.NumMoo),//号码
            btdatamaxno[0],btdatamaxno[1],//声音最大值
            btdtasendtime[0],btdtasendtime[1],//声音最小值
            Convert.ToByte("FF", 16)													 };
                byte[] RetSetSuccess = new byte[4] { Convert.ToByte("83", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16), Convert.ToByte("55", 16) };
                if (s.Connected)//设置参数
                {
                    byte[] arrClientRecMsg = new byte[s.ReceiveBufferSize];
                    int length = 0;
                    int num = s.Send(Data, Data.Length, SocketFlags.None);
                    Thread.Sleep(200);//睡200毫秒再接收消息
                    length = s.Receive(arrClientRecMsg);//服务端返回的数据
                    if (length > 3)
                    {
                        //判断成功返回消息
                        for (int i = 0; i < RetSetSuccess.Length; i++)
                        {
                            if (RetSetSuccess[i] != arrClientRecMsg[i])
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
