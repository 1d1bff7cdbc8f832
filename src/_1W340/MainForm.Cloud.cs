using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using MultiHeaderDataGridView;
using System.Net;
using Microsoft.Win32;
using System.Data;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Threading;
using TcpTest;
using TcpTest.Model;
using System.Linq;
using _1W340.ADL;
using TcpTest.ADL;
using System.Management;

namespace _1W340
{
    /// <summary>
    /// Main entry point of the Main window
    /// </summary>
    public partial class MainForm : Form
    {
        public static TreeNode node = null;
        public static bool isLoad=true;
        public static string DeviceFilePath = "";

        public delegate void InvokeOtherThead();//调用窗体
        public delegate void Showform(double db);
        public delegate void colseform();	//关闭
        public delegate void EventShowDataTime();
        public delegate void ChangVoltageData(Label lbl1, Label lbl2, Label lbl3, Label lbl4, DeviceModel device);
        private delegate void DELEGATEADD(string Adreip, int Adreport, string ExternalIP);
        private delegate void ExecutedInvokeHeandle();
        public delegate void emaildelege(string str);
        public delegate void tickevent();

        #region 登录
        private void Login()
        {

            string dir = Properties.Settings.Default.LoginUrl;
            Dictionary<string, string> diAry = new Dictionary<string, string>();
            diAry.Add("ServiceUserLogin", DESEncrypt.Encrypt("www.devicevendor.example"));
            diAry.Add("UserEmail", DESEncrypt.Encrypt(username));
            diAry.Add("UserPwd", DESEncrypt.Encrypt(password));
            diAry.Add("DateTime", DateTime.Now.ToString());

            string isSucess = HttpPostHelp.PostSend(dir, diAry);
            if (isSucess == null)
            {
                LoginRun(dir, diAry, ref isSucess);
                if (isSucess == null)
                {
                    return;
                }
            }
            if (isSucess == ProtocolLoginKey.Error.ToString())
            {
                ListBoxCurre(isEnglish ? "Please submit the correct information!" : "请提交正确信息!");
            }
            else if (isSucess == ProtocolLoginKey.Success.ToString())
            {

                ListBoxCurre(isEnglish ? "Login successful!" : "登录成功!");
                if (Properties.Settings.Default.Server == 1)
                {
                    ServerIp = Properties.Settings.Default.ServerIp1;
                }
                else if (Properties.Settings.Default.Server == 2)
                {
                    ServerIp = Properties.Settings.Default.ServerIp2;
                }
                Prot = 16000;
                this.BeginInvoke(new ExecutedInvokeHeandle(delegate
                {
                    if (CheckPassword.Checked)
                    {
                        Properties.Settings.Default.Username = username;
                        Properties.Settings.Default.PWD = DESEncrypt.Encrypt(password);
                        Properties.Settings.Default.Save();
                        //配置文件写入成功...
                    }
                    else
                    {
                        txtPassword.Text = "";
                        txtUserName.Text = "";
                    }
                    lblUsername.Text = username;
                    groupBox4.Visible = true;
                }));
                strNetwork = NetIp.DefaultNetwork();
                strNetmask = NetIp.NetworkSubnet();

            }
            else if (isSucess == ProtocolLoginKey.PwdError.ToString())
            {
                MessageBox.Show(isEnglish ? "The user name or password error!" : "用户名或密码错误!");
            }
            else if (isSucess == ProtocolLoginKey.NoExist.ToString())
            {
                MessageBox.Show(isEnglish ? "User name does not exist!" : "用户名不存在!");
            }
            else
            {
                LoginTow++;
                if (LoginTow > 1)
                {
                    MessageBox.Show(Properties.Settings.Default.Language ? "Connect to server error." : "连接服务器错误!");
                }
                else
                {
                    Login();
                }
            }
        }
        private void LoginRun(string dir, Dictionary<string, string> diAry, ref string isSucess)
        {
            isSucess = HttpPostHelp.PostSend(dir, diAry);
            if (isSucess == null)
            {

                ListBoxCurre(isEnglish ? "The connection timeout, please login again." : "连接超时,请重新登录!");

            }
        }
        /// <summary>
        /// 提示信息框
        /// </summary>
        /// <param name="text"></param>
        private void ListBoxCurre(string text)
        {
            this.Invoke(new ThreadStart(() =>
            {
                this.tbxmessage.AppendText(text + Environment.NewLine);
            }));

        }
        //注册
        private void LinkClickRegistered_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (showform("frmSend"))
            {
                frmSend fs = new frmSend();
                fs.MdiParent = this;
                fs.Show();
            }

        }
        //注销
        private void btnLogout_Click(object sender, EventArgs e)
        {
            groupBox3.Visible = true;
            groupBox4.Visible = false;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnLogin_Click(null, null);
        }

        #endregion

        //配置设备联网
        private void btnSetting_Click(object sender, EventArgs e)
        {

            if (ArryModel.devicelist.Count < 1)
            {
                MessageBox.Show(isEnglish ? "Please search need networking device!" : "请先搜索需要联网的设备!");
                return;
            }
            btnSetting.Enabled = false;
            btnSeach.Enabled = false;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                ListBoxCurre(isEnglish ? "Auto configuration device networking,please wait..." : "自动配置设备联网中,请稍等...");
                sw = new Stopwatch();
                sw.Start();
                foreach (DeviceModel device in ArryModel.devicelist)
                {
                    if (device.Ip.Contains("-"))
                    {
                        continue;
                    }
                    ListBoxCurre(">>>>>>>" + device.Ip + "<<<<<<<");
                    SettingDevice(device);
                    ListBoxCurre(isEnglish ? "Current time:" + sw.Elapsed.Minutes + "Minute " + sw.Elapsed.Seconds + " Seconds" : "当前耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒");
                    ListBoxCurre(">>>>>>>>>>>>>><<<<<<<<<<<<<<");
                }
                if (ArryModel.devicelist.Count > 0) Thread.Sleep(15000);//延了15秒..左右才关闭...让设备重启完成 连接远程.
                ListBoxCurre(isEnglish ? "Total time: " + sw.Elapsed.Minutes + " Minute " + sw.Elapsed.Seconds + " Seconds" : "总耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒");
                this.BeginInvoke(new ExecutedInvokeHeandle(() =>
                {
                    btnSeach.Enabled = true;
                    btnSetting.Enabled = true;
                    sw.Stop();
                    ListBoxCurre(isEnglish ? "Configure devices." : "配置完成.");
                }));
            });


        }
        /// <summary>
        /// 1写入网关子网掩码 ，服务端Ip地址  UserName
        /// </summary>
        /// <param name="device"></param>
        private void SettingDevice(DeviceModel device)
        {
            Socket tcpServer = DBVellanix.sockets[device.Ip];
            if (tcpServer.Connected)
            {
                byte[] buffer = Encoding.Default.GetBytes("call obtafen!");
                int num = tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(600);
                buffer = Encoding.Default.GetBytes("set device gateway:" + strNetwork);
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(600);
                buffer = Encoding.Default.GetBytes("set device netmask:" + strNetmask);
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(600);
                buffer = Encoding.Default.GetBytes("set host ipaddress:" + ServerIp);
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(600);
                buffer = Encoding.Default.GetBytes("set user name:" + username);
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(600);
                buffer = Encoding.Default.GetBytes("save configs!");
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);
                Thread.Sleep(900);
                buffer = Encoding.Default.GetBytes("device reset!");
                tcpServer.Send(buffer, buffer.Length, SocketFlags.None);


            }

        }





        /// <summary>
        /// 2连接Server查看是否在线
        /// </summary>
        private void btnSeach_Click(object sender, EventArgs e)
        {
            btnSetting.Enabled = false;
            btnSeach.Enabled = false;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                ListBoxCurre(isEnglish ? "In the search device..." : "搜索设备中...");
                sw = new Stopwatch();
                sw.Start();
                IPConnect(ServerIp, Prot);
                ListBoxCurre(">>>>>>>>>>>>>><<<<<<<<<<<<<<");
                ListBoxCurre(isEnglish ? "Total time: " + sw.Elapsed.Minutes + " Minute " + sw.Elapsed.Seconds + " Seconds" : "总耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒");
                ListBoxCurre(isEnglish ? "search end!" : "搜索完毕!");
                this.BeginInvoke(new ExecutedInvokeHeandle(() =>
                {
                    btnSeach.Enabled = true;
                    btnSetting.Enabled = true;
                    RealTempTimer.Enabled = true;
                    btnStop.Enabled = true;
                    btnStart.Enabled = false;
                }));
            });

        }
        /// <summary>
        /// 第一步第二步链接  Server
        /// </summary>
        /// <param name="Adreip"></param>
        /// <param name="AdreProt"></param>
        public bool IPConnect(string Adreip, int AdreProt)
        {

            IPEndPoint endpointToken = null;
            try
            {
                endpointToken = new IPEndPoint(IPAddress.Parse(Adreip), AdreProt);
            }
            catch
            {

                return false;
            }

            string NamePwd = ProtocolKeys.UserName + ProtocolKeys.ColonSign + username + ProtocolKeys.ReturnWrap + ProtocolKeys.Password + ProtocolKeys.ColonSign + password + ProtocolKeys.ReturnWrap + ProtocolKeys.ResetLogin + ProtocolKeys.ColonSign + ProtocolKeys.ResetLogin;
            ConnectServer(endpointToken, NamePwd);

            return true;
        }
        /// <summary>
        /// 连接Server
        /// </summary>
        /// <param name="endpointToken"></param>
        /// <param name="NamePwd"></param>
        private void ConnectServer(IPEndPoint endpointToken, string NamePwd)
        {
            IPEndPoint rep = new IPEndPoint(endpointToken.Address, endpointToken.Port);
            Socket mStreamSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = mStreamSocket.BeginConnect(rep, null, mStreamSocket);
            bool success = result.AsyncWaitHandle.WaitOne(10000, true);
            Thread.Sleep(1000);
            if (mStreamSocket.Connected)
            {
                try
                {
                    Byte[] EQRealTime = new Byte[mStreamSocket.ReceiveBufferSize];
                    int length = 0;
                    length = mStreamSocket.Receive(EQRealTime);//收到首次链接Server返回数据
                    if (Encoding.ASCII.GetString(EQRealTime, 0, length) != "call obtafen!") return;
                    byte[] sminfo = new byte[] { Convert.ToByte('e') };//确认操作
                    mStreamSocket.Send(sminfo, sminfo.Length, SocketFlags.None);
                    Thread.Sleep(500);
                    length = mStreamSocket.Receive(EQRealTime);//收到确认操作Server返回数据
                    if (Encoding.ASCII.GetString(EQRealTime, 0, length) != "display configs!") return;
                    byte[] buffer = Encoding.Default.GetBytes(NamePwd);//提交用户名与密码
                    mStreamSocket.Send(buffer, buffer.Length, SocketFlags.None);
                    Thread.Sleep(1500);
                    length = mStreamSocket.Receive(EQRealTime);
                    AssemblyInDataParser protocolParser = new AssemblyInDataParser();
                    protocolParser.DecodeProtocolText(Encoding.UTF8.GetString(EQRealTime, 0, length));
                    string IP = "";
                    protocolParser.GetValue(ProtocolKeys.RemotDeviceIp, ref IP);
                    if (IP != "")//判断是否获取到设备
                    {
                        try
                        {
                            DBVellanix.sockets[(IP + "-" + endpointToken.Port).ToString()].Shutdown(SocketShutdown.Both);
                            DBVellanix.sockets[(IP + "-" + endpointToken.Port).ToString()].Close();
                            DBVellanix.sockets.Remove((IP + "-" + endpointToken.Port).ToString());
                        }
                        catch
                        {
                        }
                        DBVellanix.sockets[(IP + "-" + endpointToken.Port).ToString()] = mStreamSocket;
                        DELEGATEADD dele = new DELEGATEADD(DEVICESADD);
                        this.Invoke(dele, new object[] { IP, endpointToken.Port, IP });
                        NamePwd = ProtocolKeys.UserName + ProtocolKeys.ColonSign + username + ProtocolKeys.ReturnWrap + ProtocolKeys.Password + ProtocolKeys.ColonSign + password;
                        ConnectServer(new IPEndPoint(endpointToken.Address, endpointToken.Port), NamePwd);
                    }
                    else
                    {
                        mStreamSocket.Shutdown(SocketShutdown.Both);
                        mStreamSocket.Close();
                        GC.Collect();
                        GC.Collect();
                    }
                }
                catch
                {
                    mStreamSocket.Shutdown(SocketShutdown.Both);
                    mStreamSocket.Close();
                    GC.Collect();
                    GC.Collect();
                }
            }
            else
            {
                try
                {
                    mStreamSocket.Shutdown(SocketShutdown.Both);
                    mStreamSocket.Close();
                    GC.Collect();
                    GC.Collect();
                    ConnectServer(rep, NamePwd);
                }
                catch
                {
                    GC.Collect();
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// 跨线程
        /// </summary>
        /// <param name="Adreip"></param>
        /// <param name="Adreport"></param>
        /// <param name="ExternalIP"></param>
        private void DEVICESADD(string Adreip, int Adreport, string ExternalIP)
        {
            this.Invoke(new ThreadStart(() =>
            SetAddDevices(Adreip, Adreport, ExternalIP)));
        }

        /// <summary>
        /// 监听连接设备
        /// </summary>
        /// <param name="Adreip"></param>
        /// <param name="Adreport"></param>
        /// <param name="ExternalIP"></param>
        private void SetAddDevices(string Adreip, int Adreport, string ExternalIP)
        {
            ListBoxCurre(ExternalIP + (isEnglish ? "connection is successful" : "连接成功！"));
            ListBoxCurre(isEnglish ? "Load the data in the " + ExternalIP : "加载" + ExternalIP + "数据中...");
            DeviceModel device = null;
            try
            {
                device = new DeviceModel(Adreip + "-" + Adreport, Adreport, "Remote-" + ExternalIP);
                LoadDevice(device);
                XMLOperating.LoadXMLDevice(device);
                if (device.Type == "F")
                {
                    IpDAL.SetLan2ADFormulaParameters(device);
                }
                ArryModel.devicelist.Add(device);
                if (Properties.Settings.Default.IsOneForm) LoadRealTempForm(device);
                else  NewLoadShi(device);
                LoadLog(device);//加载设备日志
              
                Loadcur(device);
                
                //加载树状列表
                TreeNode newnode = null;
                if (device.DeviceName == null) newnode = treeView1.Nodes[0].Nodes.Add(device.Ip, (isEnglish?"Remote-":"远端-") + ExternalIP);
                else newnode = treeView1.Nodes[0].Nodes.Add(device.Ip, device.DeviceName);
                newnode.ContextMenuStrip = cmsTreeView;
                foreach (TantouModel t in device.Tantoulist)
                {
                    if (t.ProbeUserName == null)
                        newnode.Nodes.Add(t.TantouId, t.Tantouname).ContextMenuStrip = cmsProbeedit;
                    else
                        newnode.Nodes.Add(t.TantouId, t.ProbeUserName).ContextMenuStrip = cmsProbeedit;
                }
                treeView1.ExpandAll();

                //开始启动计时器
                RealTempTimer.Enabled = true;
                btnStop.Enabled = true;
            }
            catch
            {

            }
        }

        public void LoadDevice(DeviceModel device)
        {
            IpDAL.getAllVersion(device);
            IpDAL.GetDeviceState(device);
            IpDAL.GetTantou(device);
            IpDAL.Getxiaozhun(device);
            if (device.Type == "D")
            {
                IpDAL.GetLCDConfigs(device);
                IpDAL.GetRelayInfo(device);
            }
            else if (device.Type == "B")
            {
                IpDAL.GetRelayInfo(device);
            }
            else if (device.Type == "E" || device.Type == "G")
            {
                IpDAL.Getlowerlimitalarm(device);
                IpDAL.Getupperlimitalarm(device);
            }
            else if (device.Type == "F")
            {
                IpDAL.GetDeviceTM7705CalibValue(device);
                IpDAL.GetVoltageHeightAralmValue(device);
                IpDAL.GetVoltageLowerAralmValue(device);
            }
            if (device.MAC == null || device.MAC == "")
            {
                string sMAC = DBVellanix.GetRemoteMac(device.Ip);
                device.MAC = sMAC;
            }
        }

        //菜单下拉事件

        private void DataShowTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (showform("DataShowTime"))
            {
                MinDataShow = new DataShowTime(this);
                MinDataShow.MdiParent = this;
                MinDataShow.Show();
            }

        }

        private void tsmlogin_Click(object sender, EventArgs e)
        {
        }




        private void 设备状态描述设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void tsmcurr_Click(object sender, EventArgs e)
        {
        }



      
       
        private void SetTSMItem_Click(object sender, EventArgs e)
        {
          
          
        }
     




        #region 排线info

        private void alarmWindow(string str)
        {

        }

        private void removeAlarm()
        {
            fl.removeAlarm();
            fl = null;
        }
        #endregion

      



        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }



    }

}
