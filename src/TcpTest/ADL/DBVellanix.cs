/*
 * Static network helpers: open a TCP socket with a bounded connect wait, test whether a local
 * endpoint can be bound, pick the machine's first IPv4 address, and resolve an IPv4 address to a
 * MAC string through ARP. GetRemoteMac relies on GetMyIPAddress for loopback input and on the two
 * native imports at the end of the class. The class keeps no instance state; its only shared state
 * is the static sockets map.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using _1W340;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TcpTest.ADL
{
    public class DBVellanix
    {
        /// <summary>
        /// One static map shared by every caller in the process, keyed by string.
        /// </summary>
        public static Dictionary<string, Socket> sockets = new Dictionary<string, Socket>();
        #region 返回Socket
        /// <summary>
        /// 返回Socket
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static Socket GetSocket(string ip, int port)
        {
            // IPAddress.Parse below throws FormatException for text that is not an address, before
            // any connect starts.
            Socket sk = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            //获取网络的地址
            IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(ip), port);
            //终结点
            IAsyncResult result = sk.BeginConnect(ipe, null, sk);
            //是否连接成功
            bool issuccess = result.AsyncWaitHandle.WaitOne(3000, true);

            return sk;
        }
        #endregion

        #region 是否可用
        /// <summary>
        /// 是否可用
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="port"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsAvaliable(Socket sk, int port, IPAddress ip)
        {
            bool isok = false;
            try
            {
                // A successful Bind leaves sk bound to that endpoint; any exception, such as a
                // port that is already in use, yields false.
                sk.Bind(new IPEndPoint(ip, port));
                isok = true;
            }
            catch
            {
                isok = false;
            }
            return isok;
        }
        #endregion


        #region 获取本机IP
        /// <summary>
        /// 获取本机IP
        /// </summary>
        /// <returns></returns>
        public static string GetMyIPAddress()
        {
            //查询机器名称
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
            StringCollection ipcol = new StringCollection();
            foreach (IPAddress ip in ips)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    ipcol.Add(ip.ToString());
            }
            string[] ipse = new string[ipcol.Count];
            ipcol.CopyTo(ipse, 0);
            // Returns the first IPv4 address in DNS order; if there is none, the array is empty
            // and this index throws IndexOutOfRangeException.
            return ipse[0];
        }
        #endregion end GetMyIPAddress

        #region 根据IP查询MAC
        /// <summary>
        /// 根据IP查询MAC
        /// </summary>
        /// <param name="clientIP"></param>
        /// <returns></returns>
        public static string GetRemoteMac(string clientIP)
        {
            string ip = clientIP;
            // Loopback is replaced by the machine's own IPv4 address before the ARP lookup.
            if (ip == "127.0.0.1") ip = GetMyIPAddress();

            // inet_addr turns dotted text into the 32-bit network-order value that SendARP
            // expects.
            int dest = inet_addr(ip);

            long macInfo = 0;
            // macLength gives SendARP the 6-byte buffer size, and SendARP writes the address bytes
            // into macInfo.
            int macLength = 6;
            try
            {
                //DLL调用
                int res = SendARP(dest, 0, ref macInfo, ref macLength);
            }
            catch { return ""; }

            //long->Hex
            string macAddr = Convert.ToString(macInfo, 16);

            //长度补齐
            if (macAddr.Length < 12) { macAddr = macAddr.PadLeft(12, '0'); }
            string mac;
            //格式整理
            if (macAddr != "000000000000" && macAddr.Length == 12)
            {
                // The bytes sit in macInfo low byte first on little-endian Windows, so hex pairs
                // are read from the right. For example, 0x0A0B0C0D0E0F gives "0A0B0C0D0E0F", which
                // becomes "0F-0E-0D-0C-0B-0A".
                string six = macAddr.Substring(10, 2);
                string five = macAddr.Substring(8, 2);
                string four = macAddr.Substring(6, 2);
                string three = macAddr.Substring(4, 2);
                string two = macAddr.Substring(2, 2);
                string one = macAddr.Substring(0, 2);

                mac = six + "-" + five + "-" + four + "-" + three + "-" + two + "-" + one;
            }
            else { mac = ""; }
            // Convert.ToString gives lowercase hex digits, so ToUpper produces the final form; the
            // empty string covers all-zero or over-long values.
            return mac.ToUpper();
        }
        #endregion

        #region SendARP_DLL
        //DLL调用
        [DllImport("Iphlpapi.dll", EntryPoint = "SendARP")]
        static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);

        //获取网络地址
        [DllImport("Ws2_32.dll", EntryPoint = "inet_addr")]
        static extern int inet_addr(string ip);
        #endregion

    }
    /// <summary>
    /// An empty class with only a parameterless constructor that does nothing.
    /// </summary>
    class BegingConnection
    {
        public BegingConnection()
        {

        }
    }
}
