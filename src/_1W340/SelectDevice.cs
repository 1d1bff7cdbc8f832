/*
 * Scans a range of IPv4 addresses on a worker thread, opening a TCP connection to port 5200 on
 * each address, and for each address that connects it builds a DeviceModel, reads its data through
 * the IpDAL calls, records it in the shared device list and socket table, and adds it to the main
 * form's tree. button1_Click validates the range, saves it to settings, clears earlier results and
 * child windows, then starts SearchIP. button3 and button4 pause and resume the scan through the
 * flag i and the event done, and button2 aborts it. The worker touches controls only through
 * Invoke with the delegates declared here. Closing the form only hides it, so its fields persist
 * between scans.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using _1W340.ADL;
using _1W340.Properties;
using TcpTest.ADL;
using TcpTest.Model;

namespace _1W340
{
    public partial class SelectDevice : Form
    {
        public SelectDevice()
        {
            InitializeComponent();
        }

        // 文本框赋值
        public void changtextbox(TextBox txttext, string ms)
        {
            txttext.AppendText(ms);
        }

        // 计算IP段内IP的个数，前段“0.0.0.#”到后段“0.0.0.#”的IP个数
        public int FindIPnum(string tBIPStart, string tBIPEnd)
        {
            int count = 0;
            string[] strOne = tBIPStart.Trim().Split('.'); // 前段IP
            string[] strAnother = tBIPEnd.Trim().Split('.'); // 后段IP
            count = (((int.Parse(strAnother[0]) - int.Parse(strOne[0])) * 256
                    + int.Parse(strAnother[1]) - int.Parse(strOne[1])) * 256
                    + int.Parse(strAnother[2]) - int.Parse(strOne[2])) * 256
                    + int.Parse(strAnother[3]) - int.Parse(strOne[3]) + 1;
            return count;
        }

        // 定义委托
        public delegate void HandlePbar();
        public delegate void HandleForm(DeviceModel device);
        public delegate void ShowTextIp(string ip);
        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <param name="command">要发给设备的命令</param>
        public void GetBanBen(byte[] command)
        {
            // 想设备发送命令
            ns.BeginWrite(command, 0, command.Length, new AsyncCallback(SendCallBack), ns);
            // BeginWrite and BeginRead return at once, so banben is set only when ReadData runs,
            // which may be after this method returns.
            ns.Flush();
            //接收握手信号
            refdata = new byte[tcpclient.ReceiveBufferSize];
            ns.BeginRead(refdata, 0, refdata.Length, new AsyncCallback(ReadData), tcpclient);

        }
        /// <summary>
        /// 版本读取完成后回调函数
        /// </summary>
        /// <param name="iar"></param>
        public void ReadData(IAsyncResult iar)
        {
            try
            {
                // EndRead gives the number of bytes actually received, and only that many bytes of
                // refdata are decoded.
                int recv = ns.EndRead(iar);
                //获取版本信息，并转换为string类型
                banben = System.Text.Encoding.ASCII.GetString(refdata, 0, recv);
            }
            catch (Exception)
            {
                MessageBox.Show("版本读取出错!");
            }
        }

        /// <summary>
        /// 发送数据完成后回调函数
        /// </summary>
        /// <param name="iar"></param>
        public void SendCallBack(IAsyncResult iar)
        {
            try
            {
                // Completes the write started by BeginWrite; any exception it raises is dropped.
                ns.EndWrite(iar);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 读取探头信息
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public List<TantouModel> Gettantou(byte[] command)
        {
            // 想设备发送命令
            ns.BeginWrite(command, 0, command.Length, new AsyncCallback(SendCallBack), ns);
            ns.Flush();
            //接收握手信号
            refdata = new byte[tcpclient.ReceiveBufferSize];
            ns.BeginRead(refdata, 0, refdata.Length, new AsyncCallback(ReadDatatantou), tcpclient);
            // Returns the shared list before the reply is parsed, so it may be empty or still
            // filling when the caller sees it. Entries from earlier calls also stay in it, because
            // the list is never cleared here.
            return list;
        }
        public void ReadDatatantou(IAsyncResult iar)
        {
            try
            {
                //结束读取并记录接收到的字节数
                int recv = ns.EndRead(iar);

                //依次记录每一个探头
                int j = 0;
                int nameb = 0;
                int namea = 0;
                int namep = 0;
                // Parses 8-byte probe records starting at byte 4. With recv = 21 the bound is 16,
                // so i takes 4 and 12 and the records are bytes 4..11 and 12..19. Each record gets
                // a per-kind running name: B0, B1… for family byte 0x28, A0… for 0x20 and P0… for
                // 0x3a. Any other first byte leaves the type and name unset.
                for (int i = 4; i < recv - 5; i = i + 8)
                {
                    int k = i;
                    j = k;
                    //记录起始字节的坐标，最终分割这四个字节为探头的地址信息
                    int temp2 = k + 8;
                    int first = 0;
                    TantouModel t = new TantouModel();
                    for (; k < temp2; k++)
                    {

                        // The flag makes the family check run once per record, on the record's
                        // first byte refdata[j].
                        if (first == 0)
                        {
                            if (refdata[j] == 0x28)
                            {
                                t.TantouType = "DS18B20";
                                t.Tantouname = "B" + nameb;
                                nameb++;
                            }
                            if (refdata[j] == 0x20)
                            {
                                t.TantouType = "AD";
                                t.Tantouname = "A" + namea;
                                namea++;
                            }
                            if (refdata[j] == 0x3a)
                            {
                                t.TantouType = "PIO";
                                t.Tantouname = "P" + namep;
                                namep++;
                            }
                            first = 1;
                        }
                        // The id is every byte of the record in decimal with a "-" after each one,
                        // for example "40-1-…-" with eight parts.
                        t.TantouId += refdata[k] + "-";
                    }
                    list.Add(t);
                }

            }
            catch (Exception ex)
            {
                // The error box is shown only when Settings.Default.Language is true.
                if (Settings.Default.Language)
                    MessageBox.Show("探头读取出错!");
            }
        }


        /// <summary>
        /// 搜索设备成功后的回调函数
        /// </summary>
        /// <param name="iar"></param>
        public void RequestCallBack(IAsyncResult iar)
        {
            // Copies ip1 when the callback runs, so the value is whatever address was last written
            // to that field.
            string ip = ip1;
            // allDone is signalled before EndConnect, so a waiter is released even if the
            // connection then fails.
            allDone.Set();
            try
            {
                if (iar != null)
                {
                    // AsyncState must be the TcpClient that started BeginConnect; the stream and
                    // tcpclient fields are then replaced for later GetBanBen/Gettantou calls.
                    tcpclient = (TcpClient)iar.AsyncState; // 使用TcpClient
                    tcpclient.EndConnect(iar); // 结束异步连接
                    ns = tcpclient.GetStream();
                    // 回调显示 已连接成功
                    string sms = ip + "连接成功\n";
                    DBVellanix.sockets.Add(ip, tcpclient.Client);
                    DeviceModel device = new DeviceModel(ip, 5200, banben, ip);
                    LoadDeviceData(device);
                    HandleForm DeviceBindTreeViewForm = new HandleForm(this.DeviceBindTreeViewForm);
                    // Tree binding touches controls, so it is marshalled to the UI thread. Any
                    // exception in these steps is swallowed, and a device that fails before this
                    // point is not added to devicelist even though its socket was already stored.
                    this.Invoke(DeviceBindTreeViewForm, new object[] { device });
                    ArryModel.devicelist.Add(device);



                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Re-reads the common data for every device already in devicelist. It does not do the
        /// alarm, calibration, MAC or edition reads that LoadDeviceData does.
        /// </summary>
        public void LoadDevice()
        {
            foreach (DeviceModel item in ArryModel.devicelist)
            {
                // 读取版本信息
                IpDAL.getAllVersion(item);
                // 读取工作状态
                IpDAL.GetDeviceState(item);
                // 读取探头信息
                IpDAL.GetTantou(item);
                //获取补偿信息
                IpDAL.Getxiaozhun(item);
                // Type "D" adds the LCD configuration, and both "D" and "B" read relay
                // information.
                if (item.Type == "D")
                {
                    IpDAL.GetLCDConfigs(item);
                    // 获取继电器信息
                    IpDAL.GetRelayInfo(item);
                }
                if (item.Type == "B")
                {
                    // 获取继电器信息
                    IpDAL.GetRelayInfo(item);
                }


            }
        }
        /// <summary>
        /// 重载设备连接
        /// </summary>
        /// <param name="device"></param>
        public void LoadDeviceData(DeviceModel device)
        {
            // 读取版本信息
            IpDAL.getAllVersion(device);
            // 读取工作状态
            IpDAL.GetDeviceState(device);
            // 读取探头信息
            IpDAL.GetTantou(device);
            //获取补偿信息
            IpDAL.Getxiaozhun(device);
           
            // The type checks come after the four common reads and add to them; they are
            // independent, so each matching branch runs.
            if (device.Type == "D")
            {
                IpDAL.GetLCDConfigs(device);
                // 获取继电器信息
                IpDAL.GetRelayInfo(device);
            }
            if (device.Type == "B")
            {
                // 获取继电器信息
                IpDAL.GetRelayInfo(device);
            }
            // 读取报警信息

            if (device.Type == "E" || device.Type == "G")
            {
                IpDAL.Getlowerlimitalarm(device);
                IpDAL.Getupperlimitalarm(device);
            }

            // Type "F" also reads the TM7705 calibration and the high and low voltage alarm
            // values.
            if (device.Type == "F")
            {
                IpDAL.GetDeviceTM7705CalibValue(device);
                IpDAL.GetVoltageHeightAralmValue(device);
                IpDAL.GetVoltageLowerAralmValue(device);
            }




            // Devices are keyed by Ip in DBVellanix.sockets and in the tree, so a repeated address
            // in one scan would collide.
            if ((device.MAC == null || device.MAC == ""))
            {
                // The MAC is looked up from the address only when none is set yet.
                string mac = DBVellanix.GetRemoteMac(device.Ip);
                device.MAC = mac;
            }
            // Edition-specific reads run last, after MAC resolution.
            LoadEditionData(device);
        }

        /// <summary>
        /// Reads what an edition adds: the infrared plans, the buzzer settings, and the current and
        /// voltage channels with their relay. The search and "Load saved devices" both call it.
        /// </summary>
        public static void LoadEditionData(DeviceModel device)
        {
            // Each test is a separate substring match on EditionInfo, so several groups can run
            // for one device. Both the F and H groups read relay information through IpDALH.
            // EditionInfo must be non-null, or Contains throws.
            if (device.EditionInfo.Contains("1W340G_V"))
            {
                GeneralCommon.GetData(device);
            }
            if (device.EditionInfo.Contains("1W340F_"))
            {
                IpDALBuzzer.GetData(device);
                IpDALH.GetRelayInfo(device);
            }
            if (device.EditionInfo.Contains("1W340H_"))
            {
                IpDALH.GetData(device);
                IpDALH.GetRelayInfo(device);
            }
        }
        // 绑定TreeView 以及初始化一些数据
        public void DeviceBindTreeViewForm(DeviceModel device)
        {
            // 读取MAC信息
            if (device.MAC == null || device.MAC == "")
            {
                // Same MAC fallback as in LoadDeviceData, for callers that skipped it.
                string mac = DBVellanix.GetRemoteMac(device.Ip);
                device.MAC = mac;
            }
            // 绑定TreeView
            TreeNode tn = null;
            // The node key is always the IP. The node shows DeviceName when it is set and
            // otherwise the IP.
            if (device.DeviceName == null)
                tn = mianForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.Ip);
            else
                tn = mianForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.DeviceName);
            tn.ContextMenuStrip = mianForm.cmsTreeView;
            if (tn != null)
            {
                // Each probe becomes a child node keyed by TantouId and labelled with
                // ProbeUserName when set, otherwise Tantouname. Tantoulist is iterated without a
                // null check here.
                foreach (TantouModel item in device.Tantoulist)
                {
                    if (item.ProbeUserName != null)
                        tn.Nodes.Add(item.TantouId, item.ProbeUserName).ContextMenuStrip = mianForm.cmsProbeedit;
                    else
                        tn.Nodes.Add(item.TantouId, item.Tantouname).ContextMenuStrip = mianForm.cmsProbeedit;

                }
            }
          
            // 设置LabelInfo的刷新时间
            mianForm.RealTempTimer.Interval = 1000;
            mianForm.isInterVal = true;
            mianForm.treeView1.ExpandAll(); // TreeView展开
         
            mianForm.LoadLog(device);
            // IsOneForm chooses between the single real-time form and the other display for this
            // device.
            if (Settings.Default.IsOneForm)
                mianForm.LoadRealTempForm(device);
            else
                mianForm.NewLoadShi(device);
            mianForm.Loadcur(device);

        }

        // 重置某些窗体属性和数据
        public void ResetForm()
        {
            // Called through Invoke when SearchIP finishes. It re-enables the menus and the timer,
            // hides the form, and returns the buttons to the idle layout of only Search visible.
            mianForm.DeviceTSMItem.Enabled = true;
            mianForm.SetTSMItem.Enabled = true;
            mianForm.treeView1.ExpandAll(); // TreeView展开
            this.Visible = false;
            pbar.Value = 0;
            mianForm.RealTempTimer.Enabled = true;
            mianForm.btnStop.Enabled = true;
            button1.Enabled = true;
            button1.Visible = true;
            button2.Visible = false;
            button3.Visible = false;
            button4.Visible = false;
            mianForm.isfouce = false;
            // The log line's language follows Settings.Default.Language.
            if (Settings.Default.Language)
                mianForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":run device...\n");
            else
                mianForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备...\n");
        }
        public void BindTreewive()
        {


            // Clears the device nodes first so that a rebuild from devicelist does not duplicate
            // them.
            mianForm.treeView1.Nodes[0].Nodes.Clear();
            TreeNode tn;
            foreach (var device in ArryModel.devicelist)
            {
                tn = null;
                if (device.DeviceName == null)
                    tn = mianForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.Ip);
                else
                    tn = mianForm.treeView1.Nodes[0].Nodes.Add(device.Ip, device.DeviceName);
                tn.ContextMenuStrip = mianForm.cmsTreeView;

                // A device without a probe list keeps its node with no children.
                if (device.Tantoulist == null)
                {
                    continue;
                }
                foreach (TantouModel item in device.Tantoulist)
                {
                    if (item.ProbeUserName != null)
                        tn.Nodes.Add(item.TantouId, item.ProbeUserName).ContextMenuStrip = mianForm.cmsProbeedit;
                    else
                        tn.Nodes.Add(item.TantouId, item.Tantouname).ContextMenuStrip = mianForm.cmsProbeedit;

                }

            }




            mianForm.treeView1.ExpandAll(); // TreeView展开
          
            this.Visible = false;
            pbar.Value = 0;
            // Starts timerload, where ResetForm instead starts RealTempTimer.
            mianForm.timerload.Enabled = true;
            button1.Enabled = true;
            mianForm.isfouce = false;

        }
        // 搜索设备按钮开始控件
        private void button1_Click(object sender, EventArgs e)
        {
            // Format is checked before order, so an invalid address is reported without comparing
            // the two ends.
            if (!IPClass.VaildIpv4(txtbeginSearchIP.Text, txtendSearchIP.Text))
            {
                if (Settings.Default.Language)
                    MessageBox.Show("The IP entered is invalid");
                else
                    MessageBox.Show("输入的IP无效");
            }
            else if (!IPClass.validateIP(txtbeginSearchIP.Text, txtendSearchIP.Text))
            {
                if (Settings.Default.Language)
                    MessageBox.Show("The starting IP is greater than the ending IP");
                else
                    MessageBox.Show("开始IP大于结束IP");
            }
            else
            {
                // Saves the message box colour so ShowText can restore it after the red/blue
                // flashing.
                textcolor = mianForm.tbxmessage.ForeColor;
                button1.Enabled = false;
                mianForm.RealTempTimer.Enabled = false;
                mianForm.btnStart.Enabled = false;
                mianForm.btnStop.Enabled = false;
                mianForm.deviceindex = 0;
                // The range is stored so SelectDevice_Load can refill the boxes next time.
                Settings.Default.beginIp = txtbeginSearchIP.Text;
                Settings.Default.endIp = txtendSearchIP.Text;
                Settings.Default.Save();
                // 定义IP每段数
                string[] strOne = txtbeginSearchIP.Text.Split('.'); // 前段IP
                string[] strAnother = txtendSearchIP.Text.Split('.'); // 后段IP
                num = FindIPnum(txtbeginSearchIP.Text, txtendSearchIP.Text); // 计算输入IP的个数
                // 前段IP
                oneIP1 = Convert.ToInt32(strOne[0]);
                oneIP2 = Convert.ToInt32(strOne[1]);
                oneIP3 = Convert.ToInt32(strOne[2]);
                oneIP4 = Convert.ToInt32(strOne[3]);
                // 后段IP
                twoIP1 = Convert.ToInt32(strAnother[0]);
                twoIP2 = Convert.ToInt32(strAnother[1]);
                twoIP3 = Convert.ToInt32(strAnother[2]);
                twoIP4 = Convert.ToInt32(strAnother[3]);
                // 初始化信息
                ArryModel.devicelist.Clear();
                LogForm.curlist.Clear();
                LogForm.loglist.Clear();
                LogForm.shilist.Clear();
                DBVellanix.sockets.Clear();

                // 定义临时窗体对象，循环关闭打开的窗体
                Form f;
                // Disposes every MDI child whose Name is not in this list. A child that throws
                // while disposing is skipped.
                foreach (var item in mianForm.MdiChildren)
                {
                    f = item;
                    if (f.Name != "Setting" && f.Name != "SelectDevice" && f.Name != "AddDevice" &&
                        f.Name != "Email" && f.Name != "Help" && f.Name != "CommunicationSet" &&
                        f.Name != "Showdata" && f.Name != "MSN" && f.Name != "TestSensor" &&
                        f.Name != "Real_time_data"&&f.Name!="frmItmesCurrev"&&f.Name!="DataShowTime") // 不关闭系统设置窗体、添加设备窗体、帮助窗体
                    {
                        try
                        {
                            f.Dispose();
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                }
                ArryModel.gvrows.Clear();
               
                ArryModel.gvVoltages.Clear();
                // 初始化菜单栏
                mianForm.tsmcurr.DropDownItems.Clear();
                mianForm.tsmlogin.DropDownItems.Clear();
                mianForm.tsmshi.DropDownItems.Clear();
                // 初始TreeView
                mianForm.treeView1.Nodes[0].Nodes.Clear();
                mianForm.SetTSMItem.Enabled = false;
                mianForm.DeviceTSMItem.Enabled = false;
                // 设置进度条
                pbar.Value = 0;
                // One address gives Maximum 1. Otherwise Maximum is num+1: for
                // 192.168.1.1..192.168.1.10, num = 10 and Maximum = 11, so the ten steps of
                // SearchIP stop the bar one short of full.
                if (txtbeginSearchIP.Text.Trim().Equals(txtendSearchIP.Text.Trim()))
                    pbar.Maximum = 1; // 只有一个IP时
                else
                    pbar.Maximum = num + 1;
                // 显示Log
                if (Settings.Default.Language)
                    mianForm.tbxmessage.AppendText("The program is initializing...\n");
                else
                    mianForm.tbxmessage.AppendText("程序数据初始化...\n");
                // 开始搜索
                lock (o)
                {
                    i = 0;
                }
                // The scan runs off the UI thread so the form stays responsive; Stop and Pause are
                // shown once it starts.
                thread = new Thread(SearchIP); // 新建一个线程开始搜索
                thread.Start(); // 启动线程
                button2.Visible = true;
                button3.Visible = true;
                button4.Visible = false;
            }
        }

        public void deviceLoad()
        {
            LoadDevice();

            // Binds the tree on the UI thread after the devices have been reloaded on the calling
            // thread.
            bindtreiw bindtreiw = new bindtreiw(BindTreewive);
            this.Invoke(bindtreiw);
            // Aborts whatever thread is stored in the thread field.
            thread.Abort();
        }
        // 改变进度条状态
        public void ChangPbarValue()
        {
            // Runs on the UI thread. SearchIP calls it only while Value < Maximum, because setting
            // Value above Maximum throws.
            pbar.Value += 1;
        }
        // 搜索IP核心功能
        public void SearchIP()
        {
            // A fresh unsignalled event for each scan; button3 resets it and button4 sets it.
            done = new ManualResetEvent(false);

            // Each segment starts at the begin value only while all higher segments equal their
            // begin values, otherwise at 0. It ends at the end value only while all higher
            // segments equal their end values, otherwise at 255. For 10.0.0.250..10.0.1.5 this
            // visits .0.250–.0.255 then .1.0–.1.5, twelve addresses, matching FindIPnum.
            for (int seg1 = oneIP1; seg1 <= twoIP1; seg1++) // 搜索区间第一段IP
            {
                for (int seg2 = (seg1 == oneIP1) ? oneIP2 : 0; seg2 <= ((seg1 == twoIP1) ? twoIP2 : 255); seg2++) // 搜索区间第二段IP
                {
                    for (int seg3 = (seg1 == oneIP1 && seg2 == oneIP2) ? oneIP3 : 0; seg3 <= ((seg1 == twoIP1 && seg2 == twoIP2) ? twoIP3 : 255); seg3++) // 搜索区间第三段IP
                    {
                        for (int seg4 = (seg1 == oneIP1 && seg2 == oneIP2 && seg3 == oneIP3) ? oneIP4 : 0; seg4 <= ((seg1 == twoIP1 && seg2 == twoIP2 && seg3 == twoIP3) ? twoIP4 : 255); seg4++) // 搜索区间第四段IP
                        {
                            // When paused, the worker blocks here before the next address until
                            // button4 sets done.
                            if (i == 1)  // 暂停时等待恢复搜索
                            {
                                done.WaitOne();


                            }
                            // Advances the bar and waits 50 ms per address when more than 20
                            // addresses are scanned, and 100 ms otherwise.
                            if (pbar.Value < pbar.Maximum)
                            {
                                HandlePbar handlepbar = new HandlePbar(ChangPbarValue);
                                this.Invoke(handlepbar); // 改变进度条
                                if (num > 20)
                                {
                                    Thread.Sleep(50); // 设置线程未响应时间

                                }
                                else
                                {
                                    Thread.Sleep(100); // 设置线程未响应时间
                                }

                            }
                            try
                            {
                                //实例化远程对象
                                ip1 = seg1.ToString() + "." + seg2.ToString() + "." + seg3.ToString() + "." + seg4.ToString();
                                // A new socket is created for every address, so no socket is
                                // shared across addresses.
                                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                                    ProtocolType.Tcp);
                                IPEndPoint ipt = new IPEndPoint(IPAddress.Parse(ip1), 5200);

                                // 异步连接IP，最多等待5秒，判断IP有无设备
                                IAsyncResult race = socket.BeginConnect(ipt, null, socket);
                                ShowTextIp ShowTextIp1 = new ShowTextIp(ShowText);
                                // The "connecting" text is shown before the wait, so it stays
                                // visible during the timeout.
                                this.Invoke(ShowTextIp1, (object)ip1);
                                bool success = race.AsyncWaitHandle.WaitOne(5000, true); // 设定5秒超时
                                // 成功打开设备
                                if (socket.Connected)
                                {
                                  
                                    // The connected socket is kept under its IP for the later
                                    // IpDAL reads.
                                    DBVellanix.sockets.Add(ip1, socket);
                                    DeviceModel device = new DeviceModel(ip1, 5200, banben, ip1);
                                    LoadDeviceData(device);
                                    // Saved settings for the device are read from its file after
                                    // the live data.
                                    ADL.XMLOperating.ReadDeviceFileByDevice(device);
                                   
                                    if (device.Type == "F")
                                    {
                                        // Type "F" devices also get their AD formula parameters
                                        // written.
                                        TcpTest.ADL.IpDAL.SetLan2ADFormulaParameters(device);
                                    }

                                    // Adding to the shared list is serialized on this form
                                    // instance.
                                    lock (this)
                                    {
                                        ArryModel.devicelist.Add(device);
                                    }
                                    ADL.XMLOperating.LoadXMLDevice(device);

                                    HandleForm Form = new HandleForm(DeviceBindTreeViewForm);
                                    // Tree binding and the per-device forms must run on the UI
                                    // thread, so they go through Invoke.
                                    this.Invoke(Form, new object[] { device });

                                }
                                else
                                {
                                    // Unreached addresses close their socket at once.
                                    socket.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                // On any exception the scan waits 500 ms and goes on with the next
                                // address.
                                Thread.Sleep(500);
                                continue;
                            }
                        }
                    }
                }
            }

            // 显示是否结束
            try
            {
                // An empty string tells ShowText to restore the saved colour instead of showing an
                // address.
                ShowTextIp ShowTextIp1 = new ShowTextIp(ShowText);
                this.Invoke(ShowTextIp1, (object)"");
            }
            catch (Exception ex)
            {

            }

            // ResetForm takes no arguments and returns void, so it fits the HandlePbar delegate.
            HandlePbar handlepbar1 = new HandlePbar(ResetForm);
            this.Invoke(handlepbar1);

        }
        // 显示正在连接的IP，并进行对应颜色的转换显示
        public void ShowText(string ip)
        {
           
            // Replaces rather than appends the message text, and switches between red and blue on
            // each call through isred.
            if (ip != "")
            {
                string temp = "";
                if (Settings.Default.Language)
                {
                    temp = "Being connected : " + ip + "...";
                }
                else
                {
                    temp = "正在连接:" + ip + "...";
                }
                mianForm.tbxmessage.Text = temp;
                if (isred)
                {
                    mianForm.tbxmessage.ForeColor = Color.Red;
                    isred = false;
                }
                else
                {
                    mianForm.tbxmessage.ForeColor = Color.Blue;
                    isred = true;
                }
            }
            else
            {
                // Restores the colour saved in button1_Click.
                mianForm.tbxmessage.ForeColor = textcolor;
            }
        }
        private void SelectDevice_Load(object sender, EventArgs e)
        {
            // Restores the range saved by the last started scan.
            txtbeginSearchIP.Text = Settings.Default.beginIp;
            txtendSearchIP.Text = Settings.Default.endIp;
        }

        // 关闭窗体时只隐藏
        private void SelectDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            mianForm.isfouce = false;
            // Cancelling keeps this instance alive, so mianForm can show it again with its state
            // intact.
            e.Cancel = true; //点击关闭窗体时，只执行隐藏的语句，不关闭
            this.Visible = false;
        }

        // 停止搜索
        private void button2_Click(object sender, EventArgs e)
        {
            // Does nothing if no scan was ever started.
            if (thread != null)
            {

                // 挂起和终止线程
                if (thread.ThreadState == System.Threading.ThreadState.Running ||
                    (thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
                    thread.Abort();
                else if (thread.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    // A suspended thread must be resumed before it can be aborted.
                    thread.Resume(); // 恢复挂起线程
                    thread.Abort(); // 强制终止线程
                }
                button2.Visible = false;
                button1.Visible = true;

                mianForm.treeView1.ExpandAll(); // TreeView展开
                pbar.Value = 0; // 进度条设置，进度条表示查找完成百分之多少

                mianForm.RealTempTimer.Enabled = true;
                mianForm.btnStop.Enabled = true;
                // Start stays disabled after a stop. i and done are left as they are; the next
                // button1_Click clears i, and SearchIP creates a new done.
                mianForm.btnStart.Enabled = false;
                mianForm.DeviceTSMItem.Enabled = true;
                mianForm.SetTSMItem.Enabled = true;
                button1.Enabled = true;
                mianForm.isfouce = false;
                button3.Visible = false;
                button4.Visible = false;
                mianForm.tbxmessage.ForeColor = textcolor;
            }
        }
        // 暂停搜索
        private void button3_Click(object sender, EventArgs e)
        {
            // The flag is set before done is reset, so the worker, which checks i before waiting,
            // blocks at its next address.
            lock (o)
            {
                i = 1;
            }
            if (done != null)
                done.Reset();

            // Start is enabled only when at least one device has been found.
            if (ArryModel.devicelist.Count > 0)
            {
                mianForm.btnStart.Enabled = true;
            }
            button1.Enabled = true;
            // Search is hidden while paused, leaving Stop and Resume.
            button1.Visible = false;
            button2.Visible = true;
            button3.Visible = false;
            button4.Visible = true;
        }
        // 恢复搜索
        private void button4_Click(object sender, EventArgs e)
        {

            if (thread != null)
            {
                // Acts only when paused. It clears the flag, then sets done to release a waiting
                // worker; done stays set until the next pause.
                if (i == 1)
                {
                    lock (o)
                    {
                        i = 0;
                    }

                    if (done != null)
                        done.Set();
                    button1.Visible = false;
                    button2.Visible = true;
                    button3.Visible = true;
                    button4.Visible = false;

                }
            }
        }
    }

}
