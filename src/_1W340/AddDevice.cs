/*
 * Dialog that adds a networked device by IP address and port. checkip validates the typed address,
 * rejects one already in ArryModel.devicelist and opens a TCP connection, which checklianjie
 * registers in DBVellanix.sockets under that IP. On success button1_Click builds a DeviceModel,
 * fills it through LoadDevice and the XML store, appends it to the device list and adds its views
 * and tree nodes to the owning MainForm. Load pauses the main form's timer and saves, then
 * disables, its Start and Stop buttons; FormClosed resumes the timer and restores or keeps those
 * states. mainForm must be assigned before the form is shown, since Load reads it at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using TcpTest;
using TcpTest.ADL;
using TcpTest.Model;

namespace _1W340
{
    public partial class AddDevice : Form
    {
        /// <summary>
        /// The designer's Dispose disposes this container only when it is non-null, and
        /// InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用于线程之间同步数据 
        /// </summary>
        private ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// 实例化父窗体
        /// </summary>
        public MainForm mainForm = null;
        /// <summary>
        /// 添加设备显示
        /// </summary>
        public bool isadd = false;     
        /// <summary>
        /// isrun records that the main form was reading devices when this dialog opened; blend and
        /// blstart hold the Stop and Start Enabled states captured at Load so FormClosed can put
        /// them back.
        /// </summary>
        public bool isrun = false;
        public bool blend = false;
        public bool blstart = false;
        /// <summary>
        /// 空转是否开启
        /// </summary>
        public bool kongzhi = false; 
        /// <summary>
        /// 实例化
        /// </summary>
        public AddDevice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 检查ip是否连通2014.11.27
        /// </summary>
        public static bool CkeckSocket(string ip)
        {
            //判断设置的IP地址是否连接上设备
            try
            {
                //有一个参数需要设置IP，所以首先创建一个Socket对象，然后实例化一个EndPoint终结点。
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Static counterpart of checklianjie with a fixed port of 5200: it connects to ip,
                // waits at most 5000 ms and, once connected, stores the socket in
                // DBVellanix.sockets; a malformed ip or any exception returns false.
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(ip), 5200);
                //定义一个IAsyncResuit对象保存服务器的返回值，并为用户定义的状态对象提供用户定义的对象result（可以为空引用） 
                IAsyncResult result = socket.BeginConnect(endpoint, null, socket);
                //把result中的System.Threading.WaitHandle.WaitOne方法阻止当前线程，直到当前实例收到信号。返回true说明没等到信号超过时间  
                bool success = result.AsyncWaitHandle.WaitOne(5000, true);
                // The outcome is decided by socket.Connected after the wait, not by the value
                // WaitOne returns, so a connect still pending at 5000 ms counts as failure.
                if (socket.Connected)
                {
                    try
                    {
                        DBVellanix.sockets.Add(ip, socket);
                    }
                    catch (Exception )
                    {
                        // If Add throws, the entry under ip is removed and this socket stored in
                        // its place, so the map ends holding the newest socket for the address.
                        DBVellanix.sockets.Remove(ip);
                        DBVellanix.sockets.Add(ip, socket);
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
        /// 上位机是否连接下位机
        /// </summary>
        public bool checklianjie(string ip)
        {

            // Unlike CkeckSocket, the port comes from textBox2, the same text button1_Click later
            // parses into the DeviceModel.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint endpoint = null;
            try
            {
                // IPAddress.Parse or int.Parse failing on either the address or the port text, or
                // a port outside 0–65535, lands in the catch, which returns false before any
                // connection is tried.
                endpoint = new IPEndPoint(IPAddress.Parse(ip), int.Parse(textBox2.Text));
            }
            catch (Exception)
            {
                if (_1W340.Properties.Settings.Default.Language) MessageBox.Show("Please enter the correct IP address"); else MessageBox.Show("请输入正确的IP");
                return false;
            }            
            IAsyncResult result = socket.BeginConnect(endpoint, null, socket);
            bool success = result.AsyncWaitHandle.WaitOne(5000, true);
            // On success the open socket stays registered under ip, replacing any earlier socket
            // for it through the catch below.
            if (socket.Connected)
            {
                try
                {
                    
                    DBVellanix.sockets.Add(ip,socket);
                }
                catch (Exception )
                {
                    
                    DBVellanix.sockets.Remove(ip);
                    DBVellanix.sockets.Add(ip, socket);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ip段验证
        /// </summary>
        public bool checkip()
        {
            // Checks run in order and stop at the first failure: empty text, invalid IPv4, an IP
            // already in the device list, then a live connection; each failure shows a message in
            // English when Settings.Default.Language is true, otherwise in Chinese, and returns
            // false.
            if (textBox1.Text == "")
            {
                if(_1W340.Properties.Settings.Default .Language) MessageBox.Show("Please enter the IP address"); else MessageBox.Show("请输入IP");
                return false;
            }
            else if (!IPClass.VaildIpv4(textBox1.Text, textBox1.Text))
            {
                if(_1W340.Properties.Settings.Default .Language) MessageBox.Show("Please enter the correct IP address"); else MessageBox.Show("请输入正确的IP");
                return false;
            }
            else
            {
                // The duplicate test compares exact strings and runs before connecting, so a
                // listed device never gets a second connection attempt from this dialog.
                foreach (DeviceModel m in ArryModel.devicelist)
                {
                    if (m.Ip == textBox1.Text)
                    {
                        if(_1W340.Properties.Settings.Default .Language) MessageBox.Show("The device already exists!"); else MessageBox.Show("该设备已存在!");
                        return false;
                    }
                }
                //连接IP
                if (!checklianjie(textBox1.Text))
                {
                    if (_1W340.Properties.Settings.Default.Language) MessageBox.Show("No device found at " + textBox1.Text + " Please check network connections."); else
                    MessageBox.Show(textBox1.Text + " 连接不到设备请检查设备和网络!");
                    return false;
                }
                return true;
            }

        }
        /// <summary>
        /// 加载设备信息
        /// </summary>
        public void LoadDevice(DeviceModel device)
        {
            //获取设备信息            
            TcpTest.ADL.IpDAL.getAllVersion(device);
            // These reads run for every device; the blocks below add reads keyed first by
            // device.Type (D: LCD configs and relays; B: relays; E or G: lower and upper limit
            // alarms; F: calibration and voltage alarms) and then by markers inside EditionInfo.
            TcpTest.ADL.IpDAL.GetDeviceState(device);
            TcpTest.ADL.IpDAL.GetTantou(device);            
            TcpTest.ADL.IpDAL.Getxiaozhun(device);
            if (device.Type == "D")
            {
                TcpTest.ADL.IpDAL.GetLCDConfigs(device);
                TcpTest.ADL.IpDAL.GetRelayInfo(device);
            }
            //40x,30x,10x
            if (device.Type == "B")
            {
                TcpTest.ADL.IpDAL.GetRelayInfo(device);
            }
            if (device.Type == "E" || device.Type == "G")
            {
                TcpTest.ADL.IpDAL.Getlowerlimitalarm(device);
                TcpTest.ADL.IpDAL.Getupperlimitalarm(device);
            }
            if (device.Type == "F")
            {
                TcpTest.ADL.IpDAL.GetDeviceTM7705CalibValue(device);
                TcpTest.ADL.IpDAL.GetVoltageHeightAralmValue(device);
                TcpTest.ADL.IpDAL.GetVoltageLowerAralmValue(device);
            }
            // The MAC is fetched by IP only when it is null or empty, so a MAC already set is
            // kept.
            if (device.MAC == null || device.MAC == "")
            {
                string DeviceMac = DBVellanix.GetRemoteMac(device.Ip);   
                device.MAC = DeviceMac;
            }
            // The edition checks are separate ifs, not else-if, so an EditionInfo containing
            // several markers runs every matching block; with both 1W340H_ and 1W340F_ present,
            // relay info is read twice.
            if(device.EditionInfo.Contains("1W340G_"))
            {
                GeneralCommon.GetData(device);
            }
            if (device.EditionInfo.Contains("1W340H_"))
            {
                IpDALH.GetData(device);
                IpDALH.GetRelayInfo(device);
            }
            if (device.EditionInfo.Contains("1W340F_"))
            {
                IpDALH.GetRelayInfo(device);
                IpDALBuzzer.GetData(device);
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Everything after a passing checkip sits in one try, so an exception from parsing the
            // port, the device reads, the XML load or any main form update shows the failure
            // message instead of the success one.
            if (checkip())
            {
                DeviceModel device = null;
                try
                {                    
                    //初始化设备信息，每次有一个设备连上时都初始化到数组                    
                    device = new DeviceModel(textBox1.Text, int.Parse(textBox2.Text), textBox1.Text);
                    // The DeviceModel takes the typed IP for both its first and third arguments
                    // and the port from textBox2; LoadDevice then fills it from the device.
                    LoadDevice(device);
                    //读取XML文件里面对应设备的叠加值、系数值
                    _1W340.ADL.XMLOperating.LoadXMLDevice(device);
                    // For type F the formula parameters call comes after LoadXMLDevice, so it sees
                    // the values read from XML.
                    if (device.Type == "F")
                    {
                        TcpTest.ADL.IpDAL.SetLan2ADFormulaParameters(device);
                    }
                    // The device joins the shared list before any view is built, and from here on
                    // checkip treats its IP as a duplicate.
                    TcpTest.Model.ArryModel.devicelist.Add(device);
                    //添加Grid数据
                    if (_1W340.Properties.Settings.Default.IsOneForm)
                        mainForm.LoadRealTempForm(device);
                    else                        
                        mainForm.NewLoadShi(device);                
                    // The log and curve views are loaded whichever real-time view IsOneForm chose
                    // above.
                    mainForm.LoadLog(device);
                    mainForm.Loadcur(device);
                    //增加新节点到文件树形控件                    
                    TreeNode tn = null;
                    // The device node is keyed by IP and shows DeviceName when set; probe children
                    // are keyed by TantouId and show ProbeUserName, or Tantouname when that is
                    // null, each with the probe context menu.
                    if(device.DeviceName==null)
                        tn = mainForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.Ip);
                    else
                        tn = mainForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.DeviceName);
                    tn.ContextMenuStrip = mainForm.cmsTreeView;                    
                    foreach (TcpTest.Model.TantouModel tan in device.Tantoulist)
                    {
                        if(tan.ProbeUserName==null)
                            tn.Nodes.Add(tan.TantouId, tan.Tantouname).ContextMenuStrip = mainForm.cmsProbeedit;
                        else
                            tn.Nodes.Add(tan.TantouId, tan.ProbeUserName).ContextMenuStrip = mainForm.cmsProbeedit;
                    }                    
                    mainForm.treeView1.ExpandAll();
                    // In the idle state detected at Load, a new device enables Start, and
                    // FormClosed then leaves the buttons as they are.
                    if (kongzhi)
                    {
                        mainForm.btnStart.Enabled = true;
                    }
                    // isadd tells FormClosed whether a device was added during this dialog.
                    isadd = true;
                    _1W340.ADL.XMLOperating.changnode(MainForm.xmlurl);
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("Device successfully added.\nClick Start to run program.");
                    else
                        MessageBox.Show("添加成功!");
                }
                catch (Exception)
                {
                    if(Properties.Settings.Default.Language)
                        MessageBox.Show("Device fail added!");
                    else
                        MessageBox.Show("添加失败！");
                }
            }            
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void AddDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Example: opened while running, Load paused the timer and set isrun, so closing
            // restarts it. Buttons: nothing added, saved states restored; added while not idle,
            // saved states restored; added while idle, Start stays enabled from button1_Click and
            // Stop stays disabled from Load.
            if (isrun)
            {
                mainForm.RealTempTimer.Enabled = true;
                if (_1W340.Properties.Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":run device..." + "\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备..." + "\n");
            }
            if (isadd && !kongzhi)
            {
                mainForm.btnStop.Enabled = blend;
                mainForm.btnStart.Enabled = blstart;
            }
            //空转时不更改启动和停止按钮
            else if (!isadd)
            {
                mainForm.btnStop.Enabled = blend;
                mainForm.btnStart.Enabled = blstart;
            }
            mainForm.isfouce = false;
        }
        /// <summary>
        /// 加载窗体
        /// </summary>
        private void AddDevice_Load(object sender, EventArgs e)
        {
            // An enabled Stop button is taken to mean devices are being read, so the real-time
            // timer is paused for the dialog's lifetime and isrun remembers to resume it.
            if (mainForm.btnStop.Enabled)
            {
                isrun = true;
                mainForm.RealTempTimer.Enabled = false;
                if (_1W340.Properties.Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment" + "\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备" + "\n");
            }
            if (!mainForm.btnStart.Enabled && !mainForm.btnStop.Enabled)
            {
                //说明是空转状态
                kongzhi = true;
            }
            // The states are saved before both buttons are disabled; in the other order the saved
            // values would always be false and FormClosed would leave both buttons off.
            blend = mainForm.btnStop.Enabled;
            blstart = mainForm.btnStart.Enabled;
            mainForm.btnStop.Enabled = false;
            mainForm.btnStart.Enabled = false;
        }
    }
}
