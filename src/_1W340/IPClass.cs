/*
 * Probes network devices over TCP. It checks and counts IP ranges, scans ranges for addresses that
 * accept a connection, and runs port-5200 exchanges that read a device's configuration text, its
 * probe list and its input and relay status. Scans walk each octet from its start to its end value
 * in nested loops and wait up to 500 ms per connect. The asynchronous version read in
 * getallversion is split across RequestCallBack, SendCallBack and ReadData. These share the static
 * tcpclient, ns, allDone and ip1 fields and the instance fields refdata and banben, and each call
 * replaces them. GetTantou and GetTantous decode the same 8-byte probe records from a reply.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using TcpTest.ADL;
using TcpTest.Model;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;
using System.Management;
using Microsoft.Win32;
namespace _1W340
{
    public class IPClass
    {
        #region 成员变量

        /// <summary>
        /// RequestCallBack signals this as soon as the connect attempt completes, whether or not it
        /// succeeded; getallversion resets it before connecting and then waits on it.
        /// </summary>
        public static System.Threading.ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Client of the asynchronous version read: created in getallversion, replaced with the
        /// callback's state, and closed in ReadData.
        /// </summary>
        public static TcpClient tcpclient;
        /// <summary>
        /// This class only ever sets it to false, when RequestCallBack fails.
        /// </summary>
        public static bool Connectbl = false;
        /// <summary>
        /// Used by GetTantous to send its command and receive the reply.
        /// </summary>
        public static TcpCommand tcpcommand = new TcpCommand();
        /// <summary>
        /// Address being probed by the progress-bar scan; RequestCallBack names it in its failure
        /// message.
        /// </summary>
        public static string ip1;
        /// <summary>
        /// Must be set before RequestCallBack can report a failure, since the message is posted
        /// through its BeginInvoke.
        /// </summary>
        public static MainForm mainForm;
        /// <summary>
        /// Stream of tcpclient, shared by the send and read callbacks.
        /// </summary>
        public static NetworkStream ns;
       
        /// <summary>
        /// Reply text filled by ReadData and returned by getallversion.
        /// </summary>
        public string banben;
        /// <summary>
        /// Receive buffer for the asynchronous read, sized to the client's ReceiveBufferSize.
        /// </summary>
        public byte[] refdata;
        /// <summary>
        /// Unanchored pattern text for a dotted IPv4 address; VaildIpv4 declares its own local
        /// pattern of the same name, which hides this field.
        /// </summary>
        public static string ip = @"(2[5][0-5]|2[0-4]\d|1\d{2}|\d{1,2})\.(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2})\.(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2})\.(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2})";        
        #endregion
        #region 成员方法
        /// <summary>
        /// 判断是否是合法的IP地址
        /// </summary>
        public static  bool validateIP(string startIP,string endIP)
        {
            string[] sip = startIP.Split(new char[]{'.'});
            string[] eip = endIP.Split(new char[]{'.'});
            long[] siparr=new long[4];
            long[] eiparr=new long[4];
            for(int i=0;i<4;i++)
            {
                siparr[i]=long.Parse(sip[i].Trim());
                eiparr[i]=long.Parse(eip[i].Trim());             
            }
            long sipnum=siparr[0]*256*256*256+siparr[1]*256*256+siparr[2]*256+siparr[3];
            long eipnum=eiparr[0]*256*256*256+eiparr[1]*256*256+eiparr[2]*256+eiparr[3];     
            if(sipnum>eipnum)            
            return false;
            return true;
        }
     
       
        /// <summary>
        /// 验证IP地址(是否是合法的IP，数值是否在范围内)
        /// </summary>
        public static  bool VaildIpv4(string startIP,string endIP)
        {
            // Both strings must match the whole pattern: a first octet of 1 to 253 with no leading
            // zero, then three octets of 0 to 255. The order of the two addresses is not checked
            // here.
            string ip = @"^((25[0-3]|2[0-4]\d|1\d{2}|[1-9]\d|[1-9])\.)((25[0-5]|2[0-4]\d|1?\d{1,2})\.){2}((25[0-5]|2[0-4]\d|1?\d{1,2}))$";
            bool userok = System.Text.RegularExpressions.Regex.IsMatch(startIP,ip);
            bool useUed = System.Text.RegularExpressions.Regex.IsMatch(endIP,ip);
            if (userok && useUed)
            return true;
            return false;
        }
        /// <summary>
        /// 验证IP地址：（是否合法的IP，IP数值范围是否合法）
        /// </summary>
      
        public static int IsIPAddressAvailabel(string strIPStart, string strIPEnd)
        {
            IPAddress ipe = null;
            IPAddress ipa = null;
            if ((IPAddress.TryParse(strIPStart, out ipa))
                && (IPAddress.TryParse(strIPEnd, out ipe)))//IP地址合法地地
            {
                string[] ipstarry = strIPStart.Split('.');
                string[] ipendarry = strIPEnd.Split('.');
                if ((int.Parse(ipstarry[0]) > int.Parse(ipendarry[0]))
                     || (int.Parse(ipstarry[1]) > int.Parse(ipendarry[1]))
                     || (int.Parse(ipstarry[2]) > int.Parse(ipendarry[2]))
                     || (int.Parse(ipstarry[3]) > int.Parse(ipendarry[3]))
                    )
                {
                    return -1;//IP 大小不和法
                }
                else
                {
                    return 0;//成功了
                }

            }
            else
            {
                return 1;//不是合法的Ip地址
            }
           
        }
        /// <summary>
        /// 搜索(只获的IP)
        /// </summary>
        /// <param name="beginSearchIP">开始Ip</param>
        /// <param name="endSearchIP">结束IP</param>
        /// <param name="port">端口号</param>
        /// <returns>Ip LIst</returns>
       
        public static ArrayList Find_Device_IP(string beginSearchIP, string endSearchIP, int port)
        {
                string[] ipstartarr = beginSearchIP.Split(@".".ToCharArray());
                string[] ipendarr = endSearchIP.Split(@".".ToCharArray());
                int startip1 = Convert.ToInt32(ipstartarr[0]);
                int startip2 = Convert.ToInt32(ipstartarr[1]);
                int startip3 = Convert.ToInt32(ipstartarr[2]);
                int startip4 = Convert.ToInt32(ipstartarr[3]);
                int endip1 = Convert.ToInt32(ipendarr[0]);
                int endip2 = Convert.ToInt32(ipendarr[1]);
                int endip3 = Convert.ToInt32(ipendarr[2]);
                int endip4 = Convert.ToInt32(ipendarr[3]);  
                bool connectDone = false;               
       
                ArrayList list = new ArrayList();
                int count = 0;
                for (int ip_1 = startip1; ip_1 <= endip1; ip_1++)
                {
                    for (int ip_2 = startip2; ip_2 <= endip2; ip_2++)
                    {
                        for (int ip_3 = startip3; ip_3 <= endip3; ip_3++)
                        {
                            for (int ip_4 = startip4; ip_4 <= endip4; ip_4++)
                            {
                               
                                try
                                {
                                    string ipaddress = ip_1.ToString() + "." + ip_2.ToString() + "." + ip_3.ToString() + "." + ip_4.ToString();
                                    #region
                                    IPEndPoint ipend = new IPEndPoint(IPAddress.Parse(ipaddress), port);                                   
                                    Socket scanSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); 
                                    // Waits up to 500 ms for the connect; the socket's Connected
                                    // state, not the wait result, decides whether the address is
                                    // kept.
                                    IAsyncResult result = scanSocket.BeginConnect(ipend, null, scanSocket);
                                    connectDone = result.AsyncWaitHandle.WaitOne(500, true);//设置超时时间.500毫秒.                       
                                    #endregion 
                                    if (scanSocket.Connected)
                                    {
                                        list.Add(ipaddress);                                       
                                        count++;
                                        scanSocket.Close();
                                       
                                    }
                                    else
                                    {
                                        // Sockets that fail to connect are closed as well.
                                        scanSocket.Close();
                                    }
                                  
                                }
                                catch (Exception)
                                {
                                   
                                }
                               
                            }
                        }
                    }
                }
                 
            // Returns the addresses that accepted a connection, in scan order; exceptions for a
            // single address are ignored so the scan goes on.
            return list;                 
        }
        /// <summary>
        /// 搜索（获得IP及，版本号）
        /// </summary>
        /// <param name="beginSearchIP">开始IP</param>
        /// <param name="endSearchIP">结束IP</param>
        /// <param name="port">端口号</param> 
        public static ArrayList Find_Device_IP(string beginSearchIP, string endSearchIP, int port,int num,ProgressBar pbar)
        {
                // Uses the same octet-by-octet scan as the overload above, but also drives pbar
                // and gives slow devices extra time. The bar is reset to 0, and num becomes its
                // Maximum.
                string[] ipstartarr = beginSearchIP.Split(@".".ToCharArray());
                string[] ipendarr = endSearchIP.Split(@".".ToCharArray());
                int startip1 = Convert.ToInt32(ipstartarr[0]);
                int startip2 = Convert.ToInt32(ipstartarr[1]);
                int startip3 = Convert.ToInt32(ipstartarr[2]);
                int startip4 = Convert.ToInt32(ipstartarr[3]);
                int endip1 = Convert.ToInt32(ipendarr[0]);
                int endip2 = Convert.ToInt32(ipendarr[1]);
                int endip3 = Convert.ToInt32(ipendarr[2]);
                int endip4 = Convert.ToInt32(ipendarr[3]);  
                bool connectDone = false;               
                
                ArrayList list = new ArrayList();
                pbar.Value = 0;
                pbar.Maximum=num;
                for (int ip_1 = startip1; ip_1 <= endip1; ip_1++)
                {
                    for (int ip_2 = startip2; ip_2 <= endip2; ip_2++)
                    {
                        for (int ip_3 = startip3; ip_3 <= endip3; ip_3++)
                        {
                            for (int ip_4 = startip4; ip_4 <= endip4; ip_4++)
                            {
                                // The bar advances one step per address until it reaches num, with
                                // a 50 ms pause per step when num is over 20 and 100 ms otherwise;
                                // once the bar is full there are no more pauses.
                                if (pbar.Value < pbar.Maximum)
                                {
                                    if (num > 20)
                                    {
                                        pbar.Value += 1;
                                        Thread.Sleep(50);
                                    }
                                    else
                                    {
                                        pbar.Value += 1;
                                        Thread.Sleep(100);
                                    }
                                }
                                try
                                {
                                    // Stored in the static ip1, where RequestCallBack's failure
                                    // message reads it.
                                    ip1 = ip_1.ToString() + "." + ip_2.ToString() + "." + ip_3.ToString() + "." + ip_4.ToString();
                                     #region
                                    IPEndPoint ipend = new IPEndPoint(IPAddress.Parse(ip1), port);
                                    Socket scanSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); 
                                    IAsyncResult result = scanSocket.BeginConnect(ipend, null, scanSocket);
                                    connectDone = result.AsyncWaitHandle.WaitOne(500, true);//设置超时时间.500毫秒.                       
                                    #endregion                                   
                                    if (scanSocket.Connected)
                                    {
                                        list.Add(ip1);                                        
                                        scanSocket.Close();                                                                            
                                    }
                                    else
                                    {
                                       // A connect that has not finished within 500 ms gets five
                                       // more checks 200 ms apart, up to one extra second. The
                                       // address is kept and the socket closed as soon as it
                                       // connects; otherwise the socket is closed on the fifth
                                       // check.
                                       for (int i = 0; i < 5; i++)
                                        {
                                            Thread.Sleep(200);
                                            if (i == 4 && !scanSocket.Connected)
                                            {
                                                scanSocket.Close();
                                            }
                                            if (scanSocket.Connected)
                                            {
                                                list.Add(ip1);                                               
                                                scanSocket.Close();                                               
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                  
                                }
                               
                            }
                        }
                    }
                }
                 
            // Returns the responsive addresses in scan order; exceptions for a single address are
            // ignored.
            return list;                 
        }
       
        #region 异步获得版本号
        /// <summary>
        /// 异步回调
        /// </summary>
        public  void RequestCallBack(IAsyncResult iar)
        {
            // Signals first, so the wait in getallversion ends as soon as the connect attempt
            // completes, even if the steps below fail.
            allDone.Set();
            try
            {
                tcpclient = (TcpClient)iar.AsyncState;
                tcpclient.EndConnect(iar);
                ns = tcpclient.GetStream();
                // Sends the display command asynchronously and, without waiting for the write to
                // finish, starts one read whose completion ReadData handles.
                byte[] sharring = System.Text.Encoding.Default.GetBytes("display configs!".ToCharArray());
                ns.BeginWrite(sharring, 0, sharring.Length, new AsyncCallback(SendCallBack), ns);
                ns.Flush();


                this.refdata = new byte[tcpclient.ReceiveBufferSize];
                ns.BeginRead(refdata, 0, refdata.Length, new AsyncCallback(ReadData), tcpclient);
                // The client is closed by ReadData once the read completes.
             
            }
            catch (Exception)
            {
                // The failure message is posted to the UI thread with BeginInvoke, because this
                // callback runs on a pool thread. ip1 is copied first so the message keeps the
                // failing address even if ip1 changes before the delegate runs.
                Connectbl = false;
                string failip = ip1;
                mainForm.BeginInvoke(new MethodInvoker(delegate { mainForm.tbxmessage.AppendText(failip + "连接失败" + "\n"); }));
            }

        }

        /// <summary>
        /// 异步回调读数据
        /// </summary>
        public void ReadData(IAsyncResult iar)
        {
            try
            {
                // Only the bytes actually received by this single read are decoded, as ASCII; the
                // finally closes the client whether or not the read succeeded.
                int iRx = ns.EndRead(iar);//iRx为接收数据的字节数 
                banben = System.Text.Encoding.ASCII.GetString(refdata, 0, iRx);
            }
            catch (Exception)
            {
            }
            finally
            {
                ((TcpClient)iar.AsyncState).Close();
            }
        }
        /// <summary>
        /// 异步发送
        /// </summary>
        public void SendCallBack(IAsyncResult iar)
        {
            try
            {
                // Completes the write and ignores any error; the read started in RequestCallBack
                // runs independently.
                ns.EndWrite(iar);

            }
            catch (Exception)
            {       
            }
        }
        public  string getallversion(string ip)
        {
            // Resets allDone before BeginConnect so that a signal from an earlier call cannot end
            // this wait. It then waits up to 3 s for the connect callback and a fixed 2 s for the
            // reply. It returns whatever banben holds at that point, which is null on a new
            // instance if no reply arrived.
            tcpclient = new TcpClient(AddressFamily.InterNetwork);
            AsyncCallback callback = new AsyncCallback(RequestCallBack);
            allDone.Reset();
            tcpclient.BeginConnect(IPAddress.Parse(ip), 5200, callback, tcpclient);
            allDone.WaitOne((3000), false);//等待3秒
            System.Threading.Thread.Sleep(2000);          
            return this.banben;
        }
        /// <summary>
        /// IP对应的验证连接
        /// </summary>
        /// <returns>error连接失败,成功时返回error加配置信息</returns>
        public static string getAllVersion(string ip)
        {
            // Synchronous exchange on port 5200 with a 3 s connect wait: three commands, each send
            // followed by a 100 ms pause and one Receive of up to 4000 bytes.
            Socket scanSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint scan_IPEnd = new IPEndPoint(IPAddress.Parse(ip), 5200);
            IAsyncResult result = scanSocket.BeginConnect(scan_IPEnd, null, scanSocket);
            bool success = result.AsyncWaitHandle.WaitOne(3000, true);//设置超时时间
            // A bare "error" means failure; on success the display reply is appended, so callers
            // tell the cases apart by what follows the prefix.
            string tempip = "error";
            if (scanSocket.Connected)
            {
                string st;
                int iRx;

                byte[] cvbv = new Byte[4000];
                byte[] enterconfigs = System.Text.Encoding.Default.GetBytes("call obtafen!".ToCharArray());
                scanSocket.Send(enterconfigs, enterconfigs.Length, SocketFlags.None);
                System.Threading.Thread.Sleep(100);
                iRx = scanSocket.Receive(cvbv);
                st = Encoding.ASCII.GetString(cvbv, 0, iRx);
                // The session continues only if the first reply contains the enter-config
                // confirmation; otherwise a bare "error" is returned at once.
                if (!st.Contains("enter config state."))
                {
                    return tempip;
                }
                else
                {
                    byte[] sharring = System.Text.Encoding.Default.GetBytes("display configs!".ToCharArray());
                    scanSocket.Send(sharring, sharring.Length, SocketFlags.None);
                    System.Threading.Thread.Sleep(100);
                    iRx = scanSocket.Receive(cvbv);
                    tempip += System.Text.Encoding.ASCII.GetString(cvbv, 0, iRx);

                    // Leaves config state with the exit command; its reply is read but not used,
                    // and the socket is then closed.
                    byte[] exitconfigs = System.Text.Encoding.Default.GetBytes("bye obtafen!".ToCharArray());
                    scanSocket.Send(exitconfigs, exitconfigs.Length, SocketFlags.None);
                    System.Threading.Thread.Sleep(100);
                    iRx = scanSocket.Receive(cvbv);
                    st = Encoding.ASCII.GetString(cvbv, 0, iRx);
                    scanSocket.Close();                
                }
            }
            else
            {
                tempip = "error";
            }
            return tempip;           
        }
        #endregion
        #endregion
        /// <summary>
        /// 获得探头信息
        /// </summary>
        public static  List<TantouModel> GetTantous(string ip, int port)
        {
            // Sends a fixed three-byte command through tcpcommand and decodes the reply into probe
            // entries; a null reply gives an empty list.
            byte[] Send = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("84", 16), Convert.ToByte("00", 16) };
            byte[] recvermsg = tcpcommand.TcpGetData(Send, ip, port);
            List<TantouModel> tantouList = new List<TantouModel>();
            if (recvermsg != null)
            {
                int len = recvermsg.Length;
                int n = 0;
                // Records are 8 bytes long, start at offset 4 and are read while the start is
                // below len - 5. A 33-byte reply yields records at 4, 12 and 20 and leaves its
                // last 5 bytes undecoded. index counts every record, so names of all types share
                // one sequence.
                for (int index = 0, i = 4; i < len - 5; i += 8)
                {
                    int j = i;

                    n = j;
                    int recordEnd = j + 8;
                    int flag = 0;
                    TantouModel tt = new TantouModel();
                    for (; j < recordEnd; j++)
                    {
                        // Only the record's first byte, recvermsg[n], is tested. '(' gives a
                        // DS18B20 named B<index>, a space gives an AD named A<index>, and ':'
                        // gives a PIO named P<index>; any other byte leaves type and name unset.
                        if (flag == 0)
                        {
                            if (recvermsg[n] == Convert.ToChar(@"("))
                            {
                                tt.TantouType = "DS18B20";
                                tt.Tantouname = "B" + index;
                            }
                            if (recvermsg[n] == Convert.ToChar(@" "))
                            {
                                tt.TantouType = "AD";
                                tt.Tantouname = "A" + index;
                            }

                            if (recvermsg[n] == Convert.ToChar(@":"))
                            {
                                tt.TantouType = "PIO";
                                tt.Tantouname = "P" + index;
                            }
                            flag = 1;
                        }
                        // TantouId lists all 8 bytes as decimal values, each followed by a dash:
                        // bytes 40, 1, 2, 3, 4, 5, 6, 7 give "40-1-2-3-4-5-6-7-".
                        tt.TantouId += recvermsg[j] + "-";
                    }                 
                    index++;
                    tantouList.Add(tt);
                }     
            }
            return tantouList;
        }
        /// <summary>
        /// 获得设备状态
        /// </summary>
        /// <param name="devicemodel">设备</param>
        
        public static  void GetDeviceState(DeviceModel devicemodel)
        {
            // Connects to port 5200 with a 3 s wait, sends a fixed three-byte status command and
            // stores reply bytes 4 and 5 in InPutStatus and InRelayStatus. If the connect does not
            // complete, the model is left unchanged.
            List<TantouModel> devicei = new List<TantouModel>();
            Socket scanSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);            
            byte[] Send = new byte[] { Convert.ToByte("bb", 16), Convert.ToByte("80", 16), Convert.ToByte("03", 16) };            
            IPEndPoint scan_IPEnd = new IPEndPoint(IPAddress.Parse(devicemodel.Ip), 5200);
            IAsyncResult result = scanSocket.BeginConnect(scan_IPEnd, null, scanSocket);
            bool success = result.AsyncWaitHandle.WaitOne(3000, true);//设置超时时间
            if (scanSocket.Connected)
            {
                byte[] recvermsg = new byte[scanSocket.ReceiveBufferSize];
                scanSocket.Send(Send, Send.Length, SocketFlags.None);
                // Only one Receive is taken. A reply of fewer than 6 bytes leaves the unread
                // buffer positions at their zero initial value, so the missing status becomes 0.
                int len = scanSocket.Receive(recvermsg);
                if (len > 0)
                {                                                       
                    devicemodel.InPutStatus = Convert.ToInt32(recvermsg[4]);
                    devicemodel.InRelayStatus = Convert.ToInt32(recvermsg[5]);
                }                
                scanSocket.Close();
              
            }                  
        }
        /// <summary>
        /// Uses the same probe request and record decoding as GetTantous, but over its own socket
        /// to port 5200 with a 3 s connect wait and a single Receive. A failed connect or an empty
        /// reply gives an empty list.
        /// </summary>
        public static List<TantouModel> GetTantou(string ip)
        {
            List<TantouModel> tantouList = new List<TantouModel>();
            Socket scanSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            byte[] Send = new byte[] { Convert.ToByte("bb",16), Convert.ToByte("84", 16), Convert.ToByte("00", 16) };
            System.Net.IPEndPoint scan_IPEnd = new System.Net.IPEndPoint(IPAddress.Parse(ip), 5200);
            IAsyncResult result = scanSocket.BeginConnect(scan_IPEnd, null, scanSocket);
            bool success = result.AsyncWaitHandle.WaitOne(3000, true);//设置超时时间
           
            if (scanSocket.Connected)
            {
                byte[] recvermsg = new byte[scanSocket.ReceiveBufferSize];
                scanSocket.Send(Send, Send.Length, SocketFlags.None);
                int len = scanSocket.Receive(recvermsg);
                if (len > 0)
                {                  
                    int n = 0;
                    // Only the len bytes received are decoded, with the same 8-byte record layout
                    // starting at offset 4.
                    for (int index = 0, i = 4; i < len - 5; i += 8)
                    {
                        int j = i;
                        n = j;
                       
                        int recordEnd = j + 8;
                        int flag = 0;
                        TantouModel tt = new TantouModel();
                        for (; j < recordEnd; j++)
                        {
                            if (flag == 0)
                            {
                                if (recvermsg[n] == Convert.ToChar(@"("))
                                {
                                    tt.TantouType = "DS18B20";
                                    tt.Tantouname = "B" + index;
                                }
                                if (recvermsg[n] == Convert.ToChar(@" "))
                                {
                                    tt.TantouType = "AD";
                                    tt.Tantouname = "A" + index;
                                }
                                if (recvermsg[n] == Convert.ToChar(@":"))
                                {
                                    tt.TantouType = "PIO";
                                    tt.Tantouname = "P" + index;
                                }
                                flag = 1;
                            }
                            tt.TantouId += recvermsg[j] + "-";
                        }
                        index++;
                        tantouList.Add(tt);
                    }                                       
                }
                scanSocket.Close();
            }         
            return tantouList;
        }
       
        /// <summary>
        /// 计算搜索IP总数
        /// </summary>
        public static int FindIPnum(string tBIPStart,string tBIPEnd)
        {
            int allcount = 0;
            string[] iparry = tBIPStart.Trim().Split('.');
            string[] iparryend = tBIPEnd.Trim().Split('.');
            int pp1 = int.Parse(iparryend[0]) - int.Parse(iparry[0]) == 0 ? 1 : int.Parse(iparryend[0]) - int.Parse(iparry[0]);
            int pp2 = int.Parse(iparryend[1]) - int.Parse(iparry[1]) == 0 ? 1 : int.Parse(iparryend[1]) - int.Parse(iparry[1]);
            int pp3 = int.Parse(iparryend[2]) - int.Parse(iparry[2]) == 0 ? 1 : int.Parse(iparryend[2]) - int.Parse(iparry[2]);
            int pp4 = int.Parse(iparryend[3]) - int.Parse(iparry[3]) == 0 ? 1 : int.Parse(iparryend[3]) - int.Parse(iparry[3]);
            allcount = pp1 * pp2 * pp3 * pp4;
            return allcount;
        }
    }
}
