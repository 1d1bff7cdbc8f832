using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using TcpTest.Model;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using TcpTest.ADL;

namespace _1W340
{
    public class InterConnection : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBoxMessage;
        private System.Windows.Forms.GroupBox gpbLogin;
        private System.Windows.Forms.Label lblSucess;
        private System.Windows.Forms.LinkLabel btnCanl;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnSeach;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLogin;

        public MainForm mainForm = null;//公有导航窗体
        bool isaccomplish = false;//是所有任务结束标志
        bool isEn = _1W340.Properties.Settings.Default.Language; //默认false中文
        string UserName = string.Empty, Password = string.Empty, ServerIp = string.Empty;
        bool isLogin = false;
        int LoginTow = 0;//连接线程数限制
        public bool kongzhi = false;
        public bool isadd = false;//判断设备是否连成功
        public InterConnection()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterConnection));
            this.listBoxMessage = new System.Windows.Forms.ListBox();
            this.gpbLogin = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnSeach = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCanl = new System.Windows.Forms.LinkLabel();
            this.lblSucess = new System.Windows.Forms.Label();
            this.gpbLogin.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxMessage
            // 
            this.listBoxMessage.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxMessage, "listBoxMessage");
            this.listBoxMessage.Name = "listBoxMessage";
            // 
            // gpbLogin
            // 
            this.gpbLogin.Controls.Add(this.panel1);
            this.gpbLogin.Controls.Add(this.btnSeach);
            this.gpbLogin.Controls.Add(this.btnSetting);
            this.gpbLogin.Controls.Add(this.btnCanl);
            this.gpbLogin.Controls.Add(this.lblSucess);
            resources.ApplyResources(this.gpbLogin, "gpbLogin");
            this.gpbLogin.Name = "gpbLogin";
            this.gpbLogin.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtPwd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtLogin);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnLogin);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtPwd
            // 
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.txtPwd.Name = "txtPwd";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtLogin
            // 
            resources.ApplyResources(this.txtLogin, "txtLogin");
            this.txtLogin.Name = "txtLogin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnSeach
            // 
            resources.ApplyResources(this.btnSeach, "btnSeach");
            this.btnSeach.Name = "btnSeach";
            this.btnSeach.UseVisualStyleBackColor = true;
            this.btnSeach.Click += new System.EventHandler(this.btnSeach_Click);
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCanl
            // 
            resources.ApplyResources(this.btnCanl, "btnCanl");
            this.btnCanl.Name = "btnCanl";
            this.btnCanl.TabStop = true;
            this.btnCanl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnCanl_Click);
            // 
            // lblSucess
            // 
            resources.ApplyResources(this.lblSucess, "lblSucess");
            this.lblSucess.Name = "lblSucess";
            // 
            // InterConnection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbLogin);
            this.Controls.Add(this.listBoxMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterConnection";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.InterConnection_Load);
            this.gpbLogin.ResumeLayout(false);
            this.gpbLogin.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 登录--包括添加外网设备
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (!Verification())
                return;
            UserName = txtLogin.Text;
            Password = txtPwd.Text;
            this.listBoxMessage.Items.Clear();
            gpbLogin.Enabled = false;
            isaccomplish = false;
            thread = new Thread(THREADDATABIND);
            thread.IsBackground = true;
            thread.Start();
            LoginTow = 0;
        }
        #region 使用子线程调用登录
        private void LoginRun(string dir, Dictionary<string, string> diAry, ref string isSucess)
        {
            isSucess = HttpPostHelp.PostSend(dir, diAry);
            if (isSucess == null)
            {
                ListBoxCurre(isEn ? "The connection timeout, please login again." : "连接超时,请重新登录!");
            }
        }
        #endregion
        string strNetwork, strNetmask;
        int Prot;
        System.TimeSpan ts;
        System.Diagnostics.Stopwatch sw;
        #region 线程调用方法--登陆并执行相应的操作
        Thread thread;
        void THREADDATABIND()
        {
            try
            {
                ListBoxCurre(isEn ? "please wait...Login " : "登录中..请稍等");
                Login();
            }
            catch
            { }
            finally
            {
                isaccomplish = true;
                ListBoxCurre("");
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        private void Login()
        {
            #region HttpPost--登录
            string dir = _1W340.Properties.Settings.Default.LoginUrl;
            Dictionary<string, string> diAry = new Dictionary<string, string>();
            diAry.Add("ServiceUserLogin", DESEncrypt.Encrypt("YOUR_SERVICE_LOGIN_KEY"));
            diAry.Add("UserEmail", DESEncrypt.Encrypt(UserName));
            diAry.Add("UserPwd", DESEncrypt.Encrypt(Password));
            diAry.Add("DateTime", DateTime.Now.ToString());
            string isSucess = HttpPostHelp.PostSend(dir, diAry);
            #endregion
            #region 当超时多次执行线程，防止网络不太好的情况下，导致发送失败的情况
            if (isSucess == null)
            {
                LoginRun(dir, diAry, ref isSucess);
                if (isSucess == null)
                {
                    return;
                }
            }
            #endregion
            if (isSucess == ProtocolLoginKey.Error.ToString())
            {
                ListBoxCurre(isEn ? "Please submit the correct information!" : "请提交正确信息!");
            }
            else if (isSucess == ProtocolLoginKey.Success.ToString())
            {
                ListBoxCurre(isEn ? "Login successful!" : "登录成功!");
                ServerIp = _1W340.Properties.Settings.Default.ServerIp1;
                Prot = 16000;
                isLogin = true;
                this.BeginInvoke((ExecutedInvokeHeandle)delegate()
                {
                    lblSucess.Text = UserName + (isEn ? ",Welcome to use devices connected to the Internet!" : ",欢迎使用设备联网!");
                    lblSucess.Visible = true;
                    btnCanl.Visible = true;
                    btnSetting.Visible = true;
                    btnSeach.Visible = true;
                    panel1.Visible = false;
                    txtLogin.Text = "";
                    txtPwd.Text = "";
                    mainForm.Text = "1W340 V4.1 - 【" + UserName + "," + (isEn ? "logged" : "已登录")+"】";
                });

                strNetwork = NetIp.DefaultNetwork();
                strNetmask = NetIp.NetworkSubnet();

            }
            else if (isSucess == ProtocolLoginKey.PwdError.ToString())
            {
                MessageBox.Show((isEn ? "The user name or password error!" : "用户名或密码错误!"));
            }
            else if (isSucess == ProtocolLoginKey.NoExist.ToString())
            {
                MessageBox.Show( (isEn ? "User name does not exist!" : "用户名不存在!"));
            }
            else//存在未知错误重新登录一次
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
        #endregion
        //listBox的中文显示
        private void ListBoxCurre(string text)
        {
            READLBIND ra = new READLBIND(READLDATABIND);
            this.Invoke(ra, text);
        }
        private void READLDATABIND(string TXT)
        {
            if (this.InvokeRequired)
            {
                MsgRef hgg = new MsgRef(AddMessgae);
                this.Invoke(hgg, TXT);
            }
            else
                AddMessgae(TXT);
        }
        private delegate void READLBIND(string TXT);
        private void AddMessgae(string TXT)
        {
            listBoxMessage.Items.Add(TXT);
            listBoxMessage.SelectedIndex = listBoxMessage.Items.Count - 1;
            if (isaccomplish)
            {
                gpbLogin.Enabled = true;
            }
        }
        private delegate void MsgRef(string msg);
        private delegate void DELEGATEADD(string Adreip, int Adreport, string ExternalIP);
        private delegate void DEVICESSETADD(string Adreip, int Adreport, string ExternalIP);
        private delegate void ExecutedInvokeHeandle();



        //添加设备
        private void DEVICESADD(string Adreip, int Adreport, string ExternalIP)
        {
            if (this.InvokeRequired)
            {
                DEVICESSETADD ra = new DEVICESSETADD(SetAddDevices);
                this.Invoke(ra, Adreip, Adreport, ExternalIP);
            }
            else
                SetAddDevices(Adreip, Adreport, ExternalIP);
        }
        //登录验证
        bool Verification()
        {
            string err = string.Empty;
            bool iserr = true;
            if (txtLogin.Text.Trim().Length < 5)
            {
                err += (isEn ? "- Login Name at least 5." : "- 用户名长度至少5位.") + Environment.NewLine;
                iserr = false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtLogin.Text, "^[a-zA-Z0-9_]{5,16}$"))
            {
                err += (Properties.Settings.Default.Language ? "- User name only allow alphanumeric underline combination." : "- 用户名只允许字母数字下划线组合.") + Environment.NewLine;
                iserr = false;
            }
            if (txtPwd.Text.Length < 5)
            {
                err += (isEn ? "- password at least 5." : "- 密码长至少5位.") + Environment.NewLine;
                iserr = false;
            }
            if (!iserr)
            {
                MessageBox.Show(this, err, "1W340 Message", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return iserr;
            }
            return iserr;
        }
        //添加设备
        private void SetAddDevices(string Adreip, int Adreport, string ExternalIP)
        {
            ListBoxCurre(ExternalIP + (isEn ? "connection is successful" : "连接成功！"));
            ListBoxCurre((isEn ? "Load the data in the " + ExternalIP : "加载" + ExternalIP + "数据中..."));
            DeviceModel deviceModel = null;
            try
            {
                deviceModel = new DeviceModel(Adreip + "-" + Adreport, Adreport, "Remote-" + ExternalIP);
                deviceModel.DeviceName = (isEn ? "Remote-" : "远端-") + ExternalIP;
                LoadDevice(deviceModel);
                if (deviceModel.Type == "F")
                    IpDAL.SetLan2ADFormulaParameters(deviceModel);
                ArryModel.devicelist.Add(deviceModel);
                if (Properties.Settings.Default.IsOneForm)
                    mainForm.LoadRealTempForm(deviceModel);
                else
                    mainForm.NewLoadShi(deviceModel);
                mainForm.LoadLog(deviceModel);
                mainForm.Loadcur(deviceModel);
                TreeNode node = null;
                if (deviceModel.DeviceName == null)
                    node = mainForm.treeView1.Nodes[0].Nodes.Add(deviceModel.Ip, deviceModel.DeviceName);
                else
                    node = mainForm.treeView1.Nodes[0].Nodes.Add(deviceModel.Ip, deviceModel.DeviceName);
                node.ContextMenuStrip = mainForm.cmsTreeView;
                foreach (TantouModel model in deviceModel.Tantoulist)
                {
                    if (model.ProbeUserName != null)
                        node.Nodes.Add(model.TantouId, model.ProbeUserName).ContextMenuStrip = mainForm.cmsProbeedit;
                    else
                        node.Nodes.Add(model.TantouId, model.Tantouname).ContextMenuStrip = mainForm.cmsProbeedit;
                }
                mainForm.treeView1.ExpandAll();
                mainForm.RealTempTimer.Enabled = true;
                mainForm.btnStop.Enabled = true;
            }
            catch { }
        }
        #region 验证局域网设备
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="Adreip"></param>
        /// <param name="AdreProt"></param>
        public bool IPConnect(string Adreip, int AdreProt)
        {
            IPEndPoint model = null;
            try
            {
                model = new IPEndPoint(IPAddress.Parse(Adreip), AdreProt);
            }
            catch { return false; }
            string NamePwd = ProtocolKeys.UserName + ProtocolKeys.ColonSign + UserName + ProtocolKeys.ReturnWrap
                 + ProtocolKeys.Password + ProtocolKeys.ColonSign + Password + ProtocolKeys.ReturnWrap
                 + ProtocolKeys.ResetLogin + ProtocolKeys.ColonSign + ProtocolKeys.ResetLogin;
            ConnectServer(model, NamePwd);//连接1w340的IP 验证是否在线 
            return true;
        }
        #endregion
        #region 连接服务器并向服务器发送文本信息
        /// <summary>
        /// 连接服务器并将信息发送到服务器
        /// </summary>
        /// <param name="endpointToken">服务器ip及端口</param>
        /// <param name="NamePwd">用户名及密码信息</param>
        private void ConnectServer(IPEndPoint endpointToken, string NamePwd)
        {
            IPEndPoint endpoint = new IPEndPoint(endpointToken.Address, endpointToken.Port);
            Socket mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = mSocket.BeginConnect(endpoint, null, mSocket);
            bool success = result.AsyncWaitHandle.WaitOne(10000, true);//等待验证是否在线 
            Thread.Sleep(1000);
            if (mSocket.Connected)
            {
                try
                {

                    byte[] data = new byte[mSocket.ReceiveBufferSize];
                    int receiveCount = 0;
                    receiveCount = mSocket.Receive(data);//等待设备的回传call obtafen

                    if (Encoding.ASCII.GetString(data, 0, receiveCount) != "call obtafen!")
                        return;

                    byte[] bytes = new byte[] { 101 };//向设备发送回传指令101
                    mSocket.Send(bytes, bytes.Length, SocketFlags.None);
                    Thread.Sleep(500);

                    receiveCount = mSocket.Receive(data);//等待设备的回传  display configs!
                    if (Encoding.ASCII.GetString(data, 0, receiveCount) != "display configs!")
                        return;


                    byte[] sendData = Encoding.Default.GetBytes(NamePwd);
                    mSocket.Send(sendData, sendData.Length, SocketFlags.None);
                    Thread.Sleep(1500);

                    receiveCount = mSocket.Receive(data);//等待设备的回传信息
                    AssemblyInDataParser parser = new AssemblyInDataParser();
                    parser.DecodeProtocolText(Encoding.UTF8.GetString(data, 0, receiveCount));
                    string Ip = "";
                    parser.GetValue(ProtocolKeys.RemotDeviceIp, ref Ip);
                    if (Ip != "")
                    {
                        //验证成功
                        try
                        {
                            DBVellanix.sockets[Ip + "-" + endpoint.Port].Shutdown(SocketShutdown.Both);
                            DBVellanix.sockets[Ip + "-" + endpoint.Port].Close();
                            DBVellanix.sockets.Remove(Ip + "-" + endpoint.Port);
                        }
                        catch
                        { }
                        DBVellanix.sockets[Ip + "-" + endpoint.Port] = mSocket;//又开始采集
                        DELEGATEADD ra = new DELEGATEADD(DEVICESADD);
                        this.Invoke(ra, Ip, endpoint.Port, Ip);
                        NamePwd = ProtocolKeys.UserName + ProtocolKeys.ColonSign + UserName + ProtocolKeys.ReturnWrap
                                 + ProtocolKeys.Password + ProtocolKeys.ColonSign + Password;
                        ConnectServer(new IPEndPoint(endpointToken.Address, endpointToken.Port), NamePwd);
                    }
                    else
                    {
                        mSocket.Shutdown(SocketShutdown.Both);
                        mSocket.Close();
                        System.GC.Collect();
                        System.GC.Collect();
                    }

                }
                catch
                {
                    mSocket.Shutdown(SocketShutdown.Both);
                    mSocket.Close();
                    System.GC.Collect();
                    System.GC.Collect();
                }
            }
            else//反方向回传
            {
                try
                {

                    mSocket.Shutdown(SocketShutdown.Both);
                    mSocket.Close();
                    System.GC.Collect();
                    System.GC.Collect();
                    ConnectServer(endpoint, NamePwd);
                }
                catch
                {
                    System.GC.Collect();
                    System.GC.Collect();
                }
            }
        }
        #endregion
        /// <summary>
        /// 加载设备信息
        /// </summary>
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
            if(device.Type == "B")
            {
                IpDAL.GetRelayInfo(device);
            }
            if (device.Type == "E" || device.Type == "G" )/*增加G型版消警限制复位*/
            {


                IpDAL.Getlowerlimitalarm(device);
                IpDAL.Getupperlimitalarm(device);



            }
            if (device.Type == "F")
            {
                IpDAL.GetDeviceTM7705CalibValue(device);
                IpDAL.GetVoltageHeightAralmValue(device);
                IpDAL.GetVoltageLowerAralmValue(device);
            }
            if (device.MAC == null || device.MAC == "")
            {
                string mac = DBVellanix.GetRemoteMac(device.Ip);
                device.MAC = mac;
            }
        }
        #region tcp验证连接验证是否真正上线
        //tcp验证连接验证是否真正上线
        private bool TiconIP(string Adreip, int Adreprot)
        {
            Socket mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint endpoint = null;
            try
            {
                endpoint = new IPEndPoint(IPAddress.Parse(Adreip), Adreprot);
            }
            catch
            { return false; }
            IAsyncResult result = mSocket.BeginConnect(endpoint, null, mSocket);
            bool success = result.AsyncWaitHandle.WaitOne(3000, true);
            if (mSocket.Connected)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 设置网络
        /// <summary>
        /// 设置网络
        /// </summary>
        /// <param name="model"></param>
        private void SetNetwork(DeviceModel model)
        {
            try
            {
                if (IpDAL.UpdateDeviceGateway(model, strNetwork))
                    ListBoxCurre((isEn ? ("The default gateway test pass![" + model.HideIp + "]") : (" 默认网关检测通过... [" + model.HideIp + "]")));
                else if (IpDAL.UpdateDeviceGateway(model, strNetwork))
                    ListBoxCurre((isEn ? ("The default gateway test pass![" + model.HideIp + "]") : (" 默认网关检测通过... [" + model.HideIp + "]")));
                if (IpDAL.UpdateDeviceNetmask(model, strNetmask))
                    ListBoxCurre((isEn ? ("Subnet mask test pass![" + model.HideIp + "]") : (" 子网掩码检测通过... [" + model.HideIp + "]")));
                else if (IpDAL.UpdateDeviceNetmask(model, strNetmask))
                    ListBoxCurre((isEn ? ("Subnet mask test pass![" + model.HideIp + "]") : (" 子网掩码检测通过... [" + model.HideIp + "]")));
                if (IpDAL.UpdateHostAddress(model, ServerIp))
                    ListBoxCurre(isEn ? "Web host detection..." : " 网络主机检测...");
                else if (IpDAL.UpdateHostAddress(model, ServerIp))
                    ListBoxCurre(isEn ? "Web host detection..." : " 网络主机检测...");
                Socket soc = DBVellanix.sockets[model.Ip];
                byte[] reset = Encoding.Default.GetBytes(("device reset!").ToCharArray());
                ListBoxCurre((isEn ? ("In the device to restart...[" + model.HideIp + "]") : (" 设备重启中... [" + model.HideIp + "]")));
                soc.Send(reset, reset.Length, SocketFlags.None);
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// 注销登陆
        /// </summary>
        private void btnCanl_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            gpbLogin.Visible = true;
            lblSucess.Visible = false;
            btnCanl.Visible = false;
            panel1.Visible = true;
            btnSetting.Visible = false;
            btnSeach.Visible = false;
            isLogin = false;
            mainForm.Text = ("1W340 V4.1" + (isEn ? " - 【Not login】" : " - 【未登录】"));
        }
        /// <summary>
        /// 加边框
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.LightSeaGreen, 1, ButtonBorderStyle.Solid, Color.LightSeaGreen, 1, ButtonBorderStyle.Solid, Color.LightSeaGreen, 1, ButtonBorderStyle.Solid, Color.LightSeaGreen, 1, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 配置设备
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (ArryModel.devicelist.Count < 1)
            {
                MessageBox.Show(isEn ? "Please search need networking device!" : "请先搜索需要联网的设备!");
                return;
            }
            btnSetting.Enabled = false;
            btnSeach.Enabled = false;
            System.Threading.ThreadPool.QueueUserWorkItem(delegate(object o)
            {
                ListBoxCurre(isEn ? "Auto configuration device networking,please wait..." : "自动配置设备联网中,请稍等...");
                sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                foreach (DeviceModel model in ArryModel.devicelist)
                {
                    if (model.Ip.Contains("-")) continue;//网络连接
                    ListBoxCurre(">>>>>>>" + model.Ip + "<<<<<<<");
                    SettingDevice(model);
                    ListBoxCurre((isEn ? "Current time:" + sw.Elapsed.Minutes + "Minute " + sw.Elapsed.Seconds + " Seconds" : "当前耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒"));
                    ListBoxCurre(">>>>>>>>>>>>>><<<<<<<<<<<<<<");
                }
                if (ArryModel.devicelist.Count > 0) Thread.Sleep(15000);
                ListBoxCurre((isEn ? "Total time: " + sw.Elapsed.Minutes + " Minute " + sw.Elapsed.Seconds + " Seconds" : "总耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒"));
                BeginInvoke((ExecutedInvokeHeandle)delegate()
                {
                    btnSeach.Enabled = true;
                    btnSetting.Enabled = true;
                    sw.Stop();
                    ListBoxCurre((isEn ? "Configure devices." : "配置完成."));
                });
            });
        }
        /// <summary>
        /// 搜索内外网设备
        /// </summary>
        private void btnSeach_Click(object sender, EventArgs e)
        {
            btnSetting.Enabled = false;
            btnSeach.Enabled = false;
            System.Threading.ThreadPool.QueueUserWorkItem(delegate(object o)
            {
                ListBoxCurre(isEn ? "In the search device..." : "搜索设备中...");
                sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                IPConnect(ServerIp, Prot);//搜索内网设备
                ListBoxCurre(">>>>>>>>>>>>>><<<<<<<<<<<<<<");
                ListBoxCurre((isEn ? "Total time: " + sw.Elapsed.Minutes + " Minute " + sw.Elapsed.Seconds + " Seconds" : "总耗时:" + sw.Elapsed.Minutes + "分" + sw.Elapsed.Seconds + "秒"));
                ListBoxCurre((isEn ? "search end!" : "搜索完毕!"));
                BeginInvoke((ExecutedInvokeHeandle)delegate()
                {
                    btnSeach.Enabled = true;
                    btnSetting.Enabled = true;
                    mainForm.RealTempTimer.Enabled = true;
                    mainForm.btnStop.Enabled = true;
                    mainForm.btnStart.Enabled = false;
                });
            });
        }
        #region 配置指向设备网络
        /// <summary>
        /// 配置设备网络使得远程增加后能上线
        /// </summary>
        /// <param name="device"></param>
        private void SettingDevice(DeviceModel device)
        {
            Socket soc = DBVellanix.sockets[device.Ip];
            if (soc.Connected)
            {
                byte[] data = Encoding.Default.GetBytes(("call obtafen!").ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(600);
                data = Encoding.Default.GetBytes(("set device gateway:" + strNetwork).ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(600);
                data = Encoding.Default.GetBytes(("set device netmask:" + strNetmask).ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(600);
                data = Encoding.Default.GetBytes(("set host ipaddress:" + ServerIp).ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(600);
                data = Encoding.Default.GetBytes(("set user name:" + UserName).ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(600);
                data = Encoding.Default.GetBytes(("save configs!").ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
                Thread.Sleep(900);
                data = Encoding.Default.GetBytes(("device reset!").ToCharArray());
                soc.Send(data, data.Length, SocketFlags.None);
            }
        }
        #endregion

        /// <summary>
        /// 加载-显示登陆状况
        /// </summary>
        private void InterConnection_Load(object sender, EventArgs e)
        {
            if (mainForm.Text.Contains("logged") || mainForm.Text.Contains("已登录"))
            {
                lblSucess.Text = isEn ? "Welcome to use devices connected to the Internet!" : ",欢迎使用设备联网!";
                lblSucess.Visible = true;
                btnCanl.Visible = true;
                btnSetting.Visible = true;
                btnSeach.Visible = true;
                panel1.Visible = false;
                txtLogin.Text = "";
                txtPwd.Text = "";
                panel1.Visible = false;
            }
        }
    }
}
