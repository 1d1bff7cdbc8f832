using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace TcpTest.ADL
{
    /// <summary>
    /// TCP命令
    /// </summary>
    public class TcpCommand
    {
        /// <summary>
        /// 各设备的烟感状态, IP对应 "On" 或 "Off"
        /// </summary>
        public static Dictionary<string, string> smokes = new Dictionary<string, string>();

        /// <summary>
        /// 连接设备, 发送命令并返回应答; 失败返回 null
        /// </summary>
        public byte[] TcpGetData(byte[] send, string ip, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(ip, port);
                    Socket socket = client.Client;
                    socket.ReceiveTimeout = 5000;
                    socket.Send(send);
                    Thread.Sleep(100);
                    byte[] buffer = new byte[socket.ReceiveBufferSize];
                    int len = socket.Receive(buffer);
                    byte[] data = new byte[len];
                    Array.Copy(buffer, data, len);
                    return data;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
