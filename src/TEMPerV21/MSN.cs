/*
 * Runs a window that signs into an MSN Messenger account through the DotMSN library and answers
 * chat messages with live readings from the devices in TcpTest.Model.ArryModel.devicelist. A login
 * click or saved auto-login settings start StartMSN on a thread-pool thread. While the blocking
 * Connect call runs, a background thread ticks a loading counter. Every control change from those
 * threads is marshalled back to the UI thread with BeginInvoke. After the contact list
 * synchronises, the account goes online and contacts fill the tree, and each new conversation gets
 * handlers that send a per-device report when "1" arrives. Closing only hides the form, so the
 * connection outlives it.
 */
using _1W340.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DotMSN;
using System.Runtime.InteropServices;
using System.Xml.XPath;

namespace TEMPerV21
{
    public class MSN : Form
    {
        /// <summary>
        /// Replaced by a fresh instance on every login attempt, by the click handler, by auto-login
        /// and again inside StartMSN; the logout handler and the synchronisation handler read
        /// whichever instance is current.
        /// </summary>
        private DotMSN.Messenger messenger;

        private System.Windows.Forms.CheckBox checkBox_msnAutoLogin;
        /// <summary>
        /// Wired to btn_MSNlogout_Click and made visible by ShowLoadingStringTips, so it is on
        /// screen while a login is running or active.
        /// </summary>
        private System.Windows.Forms.Button s;
        private System.Windows.Forms.Label lb_hellomsnloading;
        private System.Windows.Forms.Panel panel_login;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lloadTimeTips;
        private System.Windows.Forms.TextBox MSNname;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox MSNpassword;
        private System.Windows.Forms.Button btnMSNLoad;
        private System.Windows.Forms.TreeView tVContactor;
        private System.Windows.Forms.PictureBox picMSNLoading;
        private System.Windows.Forms.PictureBox picMSNOnline;
        private System.Windows.Forms.PictureBox picMSNOffline;

        /// <summary>
        /// WinINet call that returns true when the system reports an internet connection; dwFlag
        /// receives the connection-type flags, which the callers here ignore.
        /// </summary>
        [DllImport("winInet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// 主窗体类型.从其中扩展的类
        /// </summary>
        public _1W340.MainForm mainForm = null;

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it unless other code
        /// fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化MSN类.
        /// </summary>
        public MSN()
        {
            InitializeComponent();
        }

      

        #region MSNLOading

        /// <summary>
        /// 登陆MSN
        /// </summary>
        private void StartMSN()
        {
            // Stays null until the ticker thread is created, so the catch block can tell whether
            // there is a thread to abort.
            Thread tLoadTimeTips = null;

            // A new Messenger per call, replacing the instance the caller created before queuing
            // this method.
            messenger = new Messenger();

            try
            {
                if (!messenger.Connected)
                {
                    // Both handlers are attached before Connect and SynchronizeList run, so they
                    // are in place for the events those calls lead to.
                    messenger.SynchronizationCompleted += new Messenger.SynchronizationCompletedHandler(this.messenger_SynchronizationCompleted);
                    messenger.ConversationCreated += new Messenger.ConversationCreatedHandler(messenger_ConversationCreated);

                    // Background thread so it cannot keep the process alive; its loop never ends
                    // by itself and is stopped only by Abort.
                    tLoadTimeTips = new Thread(new ThreadStart(this.LoadTimeTipsFun));
                    tLoadTimeTips.IsBackground = true;
                    tLoadTimeTips.Start();

                    // Blocks this worker thread until the sign-in succeeds or throws; the ticker
                    // updates the label once a second meanwhile.
                    messenger.Connect(MSNname.Text, MSNpassword.Text);
                    tLoadTimeTips.Abort();

                    // Controls belong to the UI thread, so the status text is queued there rather
                    // than set from this worker.
                    this.BeginInvoke(new ShowLoadString(ShowLoadingStringTips), new object[] { MSNname.Text + " is OnLine." });

                    // Requests the contact list; its completion raises
                    // messenger_SynchronizationCompleted, which is what switches the icon to
                    // online.
                    messenger.SynchronizeList();
                }
            }
            catch (Exception)
            {
                // Calls ShowLoadingStringTips with an empty string, which hides the login panel
                // and shows the s button, then ShowOfflinepic restores the name and password
                // fields and the offline icon. The panel itself comes back only through the
                // handler wired to s.
                this.BeginInvoke(new ShowLoadString(ShowLoadingStringTips), new object[] { "" });
                this.BeginInvoke(new ShowOffline(ShowOfflinepic));

                // Language true selects English text and false selects Chinese, the same mapping
                // the click handler uses.
                if (_1W340.Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Login failed. Please login again.");
                }
                else
                {
                    MessageBox.Show("登录失败，请重新登录。");
                }

                // Covers a failure before the thread was created as well as one after Connect had
                // already returned.
                if (tLoadTimeTips != null)
                {
                    tLoadTimeTips.Abort();
                }
            }
        }

        /// <summary>
        /// 当时间与客户端发生时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void messenger_ConversationCreated(Messenger sender, ConversationEventArgs e)
        {
            // Each conversation is a separate object, so the join and message handlers are
            // attached to every new one as it is created.
            e.Conversation.ContactJoin += new Conversation.ContactJoinHandler(this.Conversation_ContactJoin);
            e.Conversation.MessageReceived += new Conversation.MessageReceivedHandler(Conversation_MessageReceived);
        }

        /// <summary>
        /// 当收到客户端发送的消息时发生.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Conversation_MessageReceived(Conversation sender, MessageEventArgs e)
        {
            // Only the exact text "1" triggers a report; "1 " or " 1" falls through to the hint
            // sent at the end.
            if (e.Message.Text == "1")
            {
                if (TcpTest.Model.ArryModel.devicelist.Count == 0)
                {
                    sender.SendMessage("Can't find divice or not begin to read temperature,please check device.");
                }
                else
                {
                    // Built up per device and sent as one message for each device, then reset for
                    // the next device.
                    string strlistr = "";
                    try
                    {
                        //z增加设备判断
                        for (int i = 0; i < TcpTest.Model.ArryModel.devicelist.Count; i++)
                        {
                            TcpTest.Model.DeviceModel cdm = TcpTest.Model.ArryModel.devicelist[i];
                            strlistr += "Device:" + cdm.Ip + "\n";
                            // Devices of type "F" are reported as four voltage channels plus
                            // optional values; every other type is reported from its list of
                            // probes.
                            if (cdm.Type == "F")
                            {
                                int channel = 1;
                                // j indexes the Max/Min/Avg arrays from 0 to 3 while channel
                                // counts 1 to 4 and selects which VoltageN property to print; each
                                // pass writes one line ending with the Avg entry's newline.
                                for (int j = 0; j < 4; j++)
                                {
                                    if (channel == 1)
                                    {

                                        // Readings outside ±6 inclusive print as error. With
                                        // VoltageUnit false, 0.0123 becomes Math.Round(12.3, 4)
                                        // and prints "Voltage 1:12.3mV".
                                        if (cdm.Voltage1 > 6 || cdm.Voltage1 < -6)
                                        {
                                            strlistr += string.Format("Voltage {0}:error\t", channel);
                                        }
                                        else
                                        {
                                            double sval = cdm.Voltage1;
                                            string voltageText = "";
                                            // VoltageUnit false means millivolts rounded to 4
                                            // decimals; true prints the live reading in volts
                                            // unrounded, while Max/Min/Avg in volts are rounded to
                                            // 4 decimals.
                                            if (!Settings.Default.VoltageUnit)
                                            {
                                                voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                            }
                                            else voltageText = sval.ToString() + "V";
                                            strlistr = strlistr + "Voltage " + channel + ":" + voltageText + "\t";
                                        }
                                    }
                                    if (channel == 2)
                                    {
                                        if (cdm.Voltage2 > 6 || cdm.Voltage2 < -6)
                                        {
                                            strlistr += string.Format("Voltage {0}:error\t", channel);
                                        }
                                        else
                                        {
                                            double sval = cdm.Voltage2;
                                            string voltageText = "";
                                            if (!Settings.Default.VoltageUnit)
                                            {
                                                voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                            }
                                            else voltageText = sval.ToString() + "V";
                                            strlistr = strlistr + "Voltage " + channel + ":" + voltageText + "\t";

                                        }
                                    }
                                    if (channel == 3)
                                    {
                                        if (cdm.Voltage3 > 6 || cdm.Voltage3 < -6)
                                        {
                                            strlistr += string.Format("Voltage {0}:error\t", channel);
                                        }
                                        else
                                        {
                                            double sval = cdm.Voltage3;
                                            string voltageText = "";
                                            if (!Settings.Default.VoltageUnit)
                                            {
                                                voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                            }
                                            else voltageText = sval.ToString() + "V";
                                            strlistr = strlistr + "Voltage " + channel + ":" + voltageText + "\t";

                                        }
                                    }
                                    if (channel == 4)
                                    {
                                        if (cdm.Voltage4 > 6 || cdm.Voltage4 < -6)
                                        {
                                            strlistr += string.Format("Voltage {0}:error\t", channel);
                                        }
                                        else
                                        {
                                            double sval = cdm.Voltage4;
                                            string voltageText = "";
                                            if (!Settings.Default.VoltageUnit)
                                            {
                                                voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                            }
                                            else voltageText = sval.ToString() + "V";
                                            strlistr = strlistr + "Voltage " + channel + ":" + voltageText + "\t";

                                        }
                                    }

                                    // A null entry means no maximum is available for this channel
                                    // and prints as error; Min and Avg below follow the same rule.
                                    if (!cdm.MaxVoltage[j].HasValue)
                                    {
                                        strlistr += "MaxVoltage:error\t";
                                    }
                                    else
                                    {
                                        double sval = cdm.MaxVoltage[j].Value;
                                        string voltageText = "";
                                        if (!Settings.Default.VoltageUnit)
                                        {
                                            voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                        }
                                        else voltageText = Math.Round(sval, 4) + "V";
                                        strlistr = strlistr + "MaxVoltage:" + voltageText + "\t";

                                    }

                                    if (!cdm.MinVoltage[j].HasValue)
                                    {
                                        strlistr += "MinVoltage:error\t";
                                    }
                                    else
                                    {
                                        double sval = cdm.MinVoltage[j].Value;
                                        string voltageText = "";
                                        if (!Settings.Default.VoltageUnit)
                                        {
                                            voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                        }
                                        else voltageText = Math.Round(sval, 4) + "V";
                                        strlistr = strlistr + "MinVoltage:" + voltageText + "\t";

                                    }

                                    if (!cdm.AvgVoltage[j].HasValue)
                                    {
                                        // Ends the channel line, so a device prints as four lines,
                                        // for example "Voltage
                                        // 1:12.3mV\tMaxVoltage:...\tMinVoltage:...\tAvgVoltage:...\n".
                                        strlistr += "AvgVoltage:error\n";
                                    }
                                    else
                                    {
                                        double sval = cdm.AvgVoltage[j].Value;
                                        string voltageText = "";
                                        if (!Settings.Default.VoltageUnit)
                                        {
                                            voltageText = Math.Round(sval * 1000, 4).ToString() + "mV";
                                        }
                                        else voltageText = Math.Round(sval, 4) + "V";
                                        strlistr = strlistr + "AvgVoltage:" + voltageText + "\n";

                                    }
                                    channel++;
                                }

                                // ChannelValue1 only decides whether a Value line appears at all;
                                // the printed number comes from ChannelValue, and a missing value
                                // there prints error.
                                if (cdm.ChannelValue1[0].HasValue)
                                {
                                    if (!cdm.ChannelValue[0].HasValue)
                                    {
                                        strlistr += "Value1:error\n";
                                    }
                                    else
                                    {
                                        // A non-empty CustomUnits setting is appended directly
                                        // after the number with no space.
                                        if (Settings.Default.CustomUnits != "")
                                        {
                                            strlistr = strlistr + "Value1:" + cdm.ChannelValue[0].Value.ToString() + Settings.Default.CustomUnits + "\n";
                                        }
                                        else
                                            strlistr = strlistr + "Value1:" + cdm.ChannelValue[0].Value.ToString() + "\n";
                                    }
                                }
                                if (cdm.ChannelValue1[1].HasValue)
                                {
                                    if (!cdm.ChannelValue[1].HasValue)
                                    {
                                        strlistr += "Value2:error\n";
                                    }
                                    else
                                    {
                                        if (Settings.Default.CustomUnits != "")
                                        {
                                            strlistr = strlistr + "Value2:" + cdm.ChannelValue[1].Value.ToString() + Settings.Default.CustomUnits + "\n";
                                        }
                                        else
                                            strlistr = strlistr + "Value2:" + cdm.ChannelValue[1].Value.ToString() + "\n";
                                    }
                                }
                                if (cdm.ChannelValue1[2].HasValue)
                                {
                                    if (!cdm.ChannelValue[2].HasValue)
                                    {
                                        strlistr += "Value3:error\n";
                                    }
                                    else
                                    {
                                        if (Settings.Default.CustomUnits != "")
                                        {
                                            strlistr = strlistr + "Value3:" + cdm.ChannelValue[2].Value.ToString() + Settings.Default.CustomUnits + "\n";
                                        }
                                        else
                                            strlistr = strlistr + "Value3:" + cdm.ChannelValue[2].Value.ToString() + "\n";
                                    }
                                }
                                if (cdm.ChannelValue1[3].HasValue)
                                {
                                    if (!cdm.ChannelValue[3].HasValue)
                                    {
                                        strlistr += "Value4:error\n";
                                    }
                                    else
                                    {
                                        if (Settings.Default.CustomUnits != "")
                                        {
                                            strlistr = strlistr + "Value4:" + cdm.ChannelValue[3].Value.ToString() + Settings.Default.CustomUnits + "\n";
                                        }
                                        else
                                            strlistr = strlistr + "Value4:" + cdm.ChannelValue[3].Value.ToString() + "\n";
                                    }
                                }
                                // One chat message per device; the 100 ms sleep that follows
                                // blocks the thread that raised MessageReceived between devices.
                                sender.SendMessage(strlistr);
                                strlistr = "";
                                //设备之间延时0.1秒
                                Thread.Sleep(100);
                            }
                            else
                            {
                                // Builds one block per probe, for example
                                // "ID:...\tTemp:23.50\tMaxTem:...\tAvgTem:...\tMinTem:...\n", with
                                // a humidity line added for SH10 probes.
                                for (int j = 0; j < cdm.Tantoulist.Count; j++)
                                {
                                    TcpTest.Model.TantouModel cm = cdm.Tantoulist[j];
                                    double mintem = 0;
                                    double maxtem = 0;
                                    double overtem = 0;
                                    // Picks the accepted range and the error reading for each
                                    // probe type. An unmatched type, or a Max6675 on a device that
                                    // is neither "E" nor "G", leaves all three at 0, so any
                                    // nonzero reading prints Overflow.
                                    if (cm.TantouType == "Max6675")
                                    {
                                        if (cdm.Type == "E")
                                        {
                                            mintem = 0.4;
                                            maxtem = 1023.4;
                                            overtem = 1023.75;
                                        }
                                        if (cdm.Type == "G")
                                        {
                                            mintem = -199.4;
                                            maxtem = 1799.4;
                                            overtem = 2000;
                                        }
                                    }
                                    else if (cm.TantouType == "DS18B20")
                                    {
                                        mintem = -49.4;
                                        maxtem = 119.4;
                                        overtem = -2048;
                                    }
                                    else if (cm.TantouType == "FM75")
                                    {
                                        mintem = -39.4;
                                        maxtem = 119.4;
                                        overtem = 128;
                                    }
                                    else if (cm.TantouType == "SH10")
                                    {
                                        mintem = -39.4;
                                        maxtem = 122.4;
                                        overtem = 287.68;
                                    }
                                    strlistr = strlistr + "ID:" + cm.TantouId + "\t";

                                    // A reading outside the range prints error only when it equals
                                    // overtem exactly, otherwise Overflow. Example for DS18B20:
                                    // 125 is above 119.4 and is not -2048, so it prints
                                    // "Temp:Overflow".
                                    if (cm.Tem > maxtem || cm.Tem < mintem)
                                    {
                                        if (cm.Tem == overtem)
                                        {
                                            strlistr += "Temp:error\t";

                                        }
                                        else
                                        {
                                            strlistr += "Temp:Overflow\t";
                                        }
                                    }
                                    else
                                    {
                                        strlistr = strlistr + "Temp:" + cm.Tem.ToString("F2") + "\t";
                                    }
                                    // The statistics print whether or not the current reading was
                                    // valid.
                                    strlistr = strlistr + "MaxTem:" + cm.Maxtem.ToString("F2") + "\tAvgTem:" + cm.Avgtem.ToString("F2") + "\tMinTem:" + cm.Mintem.ToString("F2") + "\n";

                                    if (cm.TantouType == "SH10")
                                    {
                                        // Hum is nullable. A null value fails both comparisons
                                        // here and the 0.1 test, so it prints "Hum:Overflow";
                                        // values from 1 to 100 print with two decimals.
                                        if (cm.Hum <= 100 && cm.Hum >= 1)
                                        {
                                            strlistr = strlistr + "Hum:" + cm.Hum.Value.ToString("F2") + "\t";
                                        }
                                        else
                                        {
                                            if (cm.Hum == 0.1)
                                            {
                                                strlistr += "Hum:error\t";

                                            }
                                            else
                                            {
                                                strlistr += "Hum:Overflow\t";
                                            }
                                        }

                                        strlistr = strlistr + "MaxHum:" + cm.Maxhum.ToString("F2") + "\tAvgHum:" + cm.Avghum.ToString("F2") + "\tMinHum:" + cm.Minhum.ToString("F2") + "\n";
                                    }

                                }
                                sender.SendMessage(strlistr);
                                strlistr = "";
                                //设备之间延时0.1秒
                                Thread.Sleep(100);
                            }
                        }

                    }
                    catch (Exception exp)
                    {
                        // The catch wraps the whole device loop, so an exception sends its message
                        // and skips any devices not yet reported.
                        sender.SendMessage(exp.Message);
                    }
                }
            }
            else
            {
                sender.SendMessage("view realtime data please send  1 ");
            }
        }

        private void Conversation_ContactJoin(Conversation sender, ContactEventArgs e)
        {
            // Sent to every contact who joins a conversation, telling them which message triggers
            // the report.
            sender.SendMessage("Real-time data, send 1.");
        }

        /// <summary>
        /// 当消息列表同步完成时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void messenger_SynchronizationCompleted(Messenger sender, EventArgs e)
        {
            // Runs only after SynchronizeList completes; the UI icon change is queued to the UI
            // thread, while the status is set directly on the messenger.
            messenger.Owner.Status = MSNStatus.Online;
            this.BeginInvoke(new ShowOnlinepic(OnlinePicShow));
            // Each contact name is queued separately; addAllContactor removes the placeholder
            // child before the first of them is added.
            foreach (Contact tu in messenger.AllList)
            {
                this.BeginInvoke(new addtree(addAllContactor), new Object[] { "allcontactor", "null", tu.Name });
            }
        }

        #endregion

        #region 界面按钮处理


        /// <summary>
        /// 登陆时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMSNLoad_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The name is saved before any checks, so even a rejected attempt remembers it.
                Settings.Default.MSNname = MSNname.Text.ToString();
                Settings.Default.Save();
                int chktyp = 0;
                if (InternetGetConnectedState(ref chktyp, 0))
                {
                    // Needs an "@" in the name and a password of at least 6 characters; "a@b" with
                    // "12345" is rejected.
                    if (MSNname.Text.Contains("@") && MSNpassword.Text.Length > 5)
                    {
                        messenger = new Messenger();

                        MSNname.Hide();
                        MSNpassword.Hide();
                        picMSNOffline.Hide();
                        picMSNOnline.Hide();

                        picMSNLoading.Show();

                        // The delegate's BeginInvoke runs StartMSN on a thread-pool thread and
                        // returns at once, so the window keeps responding during the blocking
                        // Connect.
                        MSNLoad mL = new MSNLoad(this.StartMSN);
                        IAsyncResult ir = mL.BeginInvoke(null, null);
                    }
                    else
                    {
                        if (!Settings.Default.Language)
                        {
                            MessageBox.Show("用户名或者密码无效，请重新输入");
                        }
                        else
                        {
                            MessageBox.Show("User name or password is invalid, please enter again.");
                        }
                        
                    }
                }
                else
                {
                    if (!Settings.Default.Language)
                    {
                        MessageBox.Show("网络连接异常，请检查。");
                    }
                    else
                    {
                        MessageBox.Show("Network connection abnormalities, please check.");
                    }
                   
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// 退出登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MSNlogout_Click(object sender, EventArgs e)
        {
            // Throws if no login has ever created a messenger, because the field starts null.
            if (messenger.Connected)
            {
                this.messenger.Owner.Status = MSNStatus.Offline;
                this.messenger.CloseConnection();

                picMSNOnline.Hide();
                picMSNOffline.Show();

                MSNname.Show();
                MSNpassword.Show();

                // Nodes[0] is the single root node loaded from resources; only its children, the
                // contacts, are removed.
                if (tVContactor.Nodes[0].Nodes.Count != 0)
                {
                    tVContactor.Nodes[0].Nodes.Clear();
                }
            }

            // Runs whether or not a connection existed, returning the window to its logged-out
            // layout; this also recovers the login panel after a failed login.
            picMSNLoading.Hide();
            picMSNOnline.Hide();
            picMSNOffline.Show();

            MSNname.Show();
            MSNpassword.Show();
            lloadTimeTips.Hide();

            // Reverses ShowLoadingStringTips: the login panel returns and the status label and s
            // button hide.
            panel_login.Visible = true;
            lb_hellomsnloading.Visible = false;
            s.Visible = false;
        }

        #endregion

        #region 线程委托

        /// <summary>
        /// 登陆MSN委托
        /// </summary>
        private delegate void MSNLoad();


        /// <summary>
        /// 显示在线图片线程委托
        /// </summary>
        private delegate void ShowOnlinepic();

        /// <summary>
        /// 将某节点添加到另一节点
        /// </summary>
        /// <param name="Sroot"></param>
        /// <param name="SdelChild"></param>
        /// <param name="SaddChild"></param>
        private delegate void addtree(string Sroot, string SdelChild, string SaddChild);

       

        /// <summary>
        /// 显示离线图片线程委托
        /// </summary>
        private delegate void ShowOffline();




        #endregion

        #region  线程处理

        /// <summary>
        /// 在线图片显示
        /// </summary>
        private void OnlinePicShow()
        {
            picMSNLoading.Hide();
            picMSNOnline.Show();
        }

        /// <summary>
        /// 添加好友列表
        /// </summary>
        /// <param name="Sroot"></param>
        /// <param name="SdelChild"></param>
        /// <param name="SaddChild"></param>
        private void addAllContactor(string Sroot, string SdelChild, string SaddChild)
        {
            // Only the first child is checked, because the placeholder from resources, "null" or
            // "空", can only be there before any real contact has been added.
            if (tVContactor.Nodes[0].Nodes.Count != 0)
            {
                if (tVContactor.Nodes[0].Nodes[0].Text == "null" || tVContactor.Nodes[0].Nodes[0].Text == "空")
                {
                    tVContactor.Nodes[0].Nodes.RemoveAt(0);
                }
            }

            tVContactor.Nodes[0].Nodes.Add(SaddChild);
        }

        /// <summary>
        /// 离线图片显示
        /// </summary>
        private void ShowOfflinepic()
        {
            // Leaves panel_login as it is; a failed login has hidden it through
            // ShowLoadingStringTips, and the s handler shows it again.
            picMSNLoading.Hide();
            picMSNOnline.Hide();
            picMSNOffline.Show();

            MSNname.Show();
            MSNpassword.Show();
            lloadTimeTips.Hide();
        }

        #endregion

        #region 加载等待处理

        /// <summary>
        /// 加载等待时间处理
        /// </summary>
        private void LoadTimeTipsFun()
        {
            string strTip = "";
            int it = 1;
            while (true)
            {
                // The counter starts at 1 and grows by one per second, so the third tick shows "3
                // Loading......".
                strTip = it.ToString() + "     Loading......";
                // Queued to the UI thread because this loop runs on the background ticker thread.
                this.BeginInvoke(new ShowLoadString2(ShowLoadingStringTips), new object[] { strTip });

                it = it + 1;

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 加载等待提示信息显示处理
        /// </summary>
        /// <param name="Svalue"></param>
        private delegate void ShowLoadString(string Svalue);
        /// <summary>
        /// Same signature as ShowLoadString; LoadTimeTipsFun binds it to ShowLoadingStringTips, so
        /// each tick appears in lb_hellomsnloading.
        /// </summary>
        private delegate void ShowLoadString2(string Svalue);

        /// <summary>
        /// 将出世状态变为显示实际值的函数
        /// </summary>
        private void ShowLoadingStringTips(string Svalue)
        {
            // Swaps the login panel for the status label and the s button; the first tick and the
            // login result both pass through here.
            panel_login.Visible = false;
            lb_hellomsnloading.Visible = true;

            s.Visible = true;
            lb_hellomsnloading.Text = Svalue;
        }

        /// <summary>
        /// 加载提示信息提示实际
        /// </summary>
        /// <param name="Svalue"></param>
        private void ShowLoadingStringTips2(string Svalue)
        {
            // Disables the login button and writes the text into lloadTimeTips inside the login
            // panel.
            btnMSNLoad.Enabled = false;
            lloadTimeTips.Text = Svalue;
        }
 
        #endregion

        #region 自动登录

        /// <summary>
        /// 是否自动登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_msnAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the Click event, which fires after a user toggle has already updated
            // Checked. Checked stores the name, the password and the flag; unchecked clears the
            // stored password and the flag but keeps the name.
            if (checkBox_msnAutoLogin.Checked)
            {
                _1W340.Properties.Settings.Default.MSNAutoLogin = true;
                _1W340.Properties.Settings.Default.MSNname = MSNname.Text.ToString();
                _1W340.Properties.Settings.Default.MSNpassword = MSNpassword.Text.ToString();
                _1W340.Properties.Settings.Default.Save();
            }
            else
            {
                _1W340.Properties.Settings.Default.MSNAutoLogin = false;
                _1W340.Properties.Settings.Default.MSNpassword = "";
                _1W340.Properties.Settings.Default.Save();
            }
        }
        
        /// <summary>
        /// 自动登录
        /// </summary>
        private void msnautologin()
        {
            // Setting Checked in code does not raise Click, so restoring the checkbox here does
            // not call the handler above or save again.
            MSNname.Text = _1W340.Properties.Settings.Default.MSNname;
            MSNpassword.Text = _1W340.Properties.Settings.Default.MSNpassword;
            checkBox_msnAutoLogin.Checked = _1W340.Properties.Settings.Default.MSNAutoLogin;

           // Follows the click handler's path but skips its name and password checks, and shows
           // nothing when there is no connection.
           if (_1W340.Properties.Settings.Default.MSNAutoLogin)
            {
                try
                {
                    int chktyp = 0;
                    if (InternetGetConnectedState(ref chktyp, 0))
                    {
                            messenger = new Messenger();

                            MSNname.Hide();
                            MSNpassword.Hide();
                            picMSNOffline.Hide();
                            picMSNOnline.Hide();

                            picMSNLoading.Show();

                            MSNLoad mL = new MSNLoad(this.StartMSN);
                            IAsyncResult ir = mL.BeginInvoke(null, null);
                    }
                    else
                    {
                       
                    }
                }
                catch (Exception exp)
                {
                    // Exceptions from auto-login are discarded, so a failed start leaves the form
                    // in its current state without a message.
                    exp.Message.ToString();
                }
            }
        }



        #endregion
        /// <summary>
        /// Runs once when the form first loads. A missing or bad icon file is ignored and the
        /// default icon stays; the status label and s button are hidden before auto-login can show
        /// them.
        /// </summary>
        private void MSN_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "/evleno.ico");
            }
            catch (Exception)
            {
            }
            s.Visible = false;
            lb_hellomsnloading.Visible = false;
            msnautologin();//自动登录
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MSN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // mainForm must be set before the user closes the window, or this line throws.
            mainForm.isfouce = false;
            this.Hide();
            // Cancelling the close and hiding keeps this instance, its controls and any live
            // messenger connection available to be shown again.
            e.Cancel = true;
        }

        /// <summary>
        /// Disposes the component container when disposing is true, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their localized properties from the form's resources.
        /// The tree view's single root node also comes from resources, which is what the contact
        /// code's Nodes[0] relies on. AcceptButton makes Enter trigger a login.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MSN));
            this.checkBox_msnAutoLogin = new System.Windows.Forms.CheckBox();
            this.s = new System.Windows.Forms.Button();
            this.lb_hellomsnloading = new System.Windows.Forms.Label();
            this.panel_login = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.lloadTimeTips = new System.Windows.Forms.Label();
            this.MSNname = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.MSNpassword = new System.Windows.Forms.TextBox();
            this.btnMSNLoad = new System.Windows.Forms.Button();
            this.tVContactor = new System.Windows.Forms.TreeView();
            this.picMSNLoading = new System.Windows.Forms.PictureBox();
            this.picMSNOnline = new System.Windows.Forms.PictureBox();
            this.picMSNOffline = new System.Windows.Forms.PictureBox();
            this.panel_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOffline)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_msnAutoLogin
            // 
            resources.ApplyResources(this.checkBox_msnAutoLogin, "checkBox_msnAutoLogin");
            this.checkBox_msnAutoLogin.Name = "checkBox_msnAutoLogin";
            this.checkBox_msnAutoLogin.UseVisualStyleBackColor = true;
            this.checkBox_msnAutoLogin.Click += new System.EventHandler(this.checkBox_msnAutoLogin_CheckedChanged);
            // 
            // s
            // 
            resources.ApplyResources(this.s, "s");
            this.s.Name = "s";
            this.s.UseVisualStyleBackColor = true;
            this.s.Click += new System.EventHandler(this.btn_MSNlogout_Click);
            // 
            // lb_hellomsnloading
            // 
            resources.ApplyResources(this.lb_hellomsnloading, "lb_hellomsnloading");
            this.lb_hellomsnloading.Name = "lb_hellomsnloading";
            // 
            // panel_login
            // 
            resources.ApplyResources(this.panel_login, "panel_login");
            this.panel_login.Controls.Add(this.label21);
            this.panel_login.Controls.Add(this.lloadTimeTips);
            this.panel_login.Controls.Add(this.MSNname);
            this.panel_login.Controls.Add(this.label20);
            this.panel_login.Controls.Add(this.MSNpassword);
            this.panel_login.Controls.Add(this.btnMSNLoad);
            this.panel_login.Name = "panel_login";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lloadTimeTips
            // 
            resources.ApplyResources(this.lloadTimeTips, "lloadTimeTips");
            this.lloadTimeTips.ForeColor = System.Drawing.Color.Maroon;
            this.lloadTimeTips.Name = "lloadTimeTips";
            // 
            // MSNname
            // 
            resources.ApplyResources(this.MSNname, "MSNname");
            this.MSNname.Name = "MSNname";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // MSNpassword
            // 
            resources.ApplyResources(this.MSNpassword, "MSNpassword");
            this.MSNpassword.Name = "MSNpassword";
            // 
            // btnMSNLoad
            // 
            resources.ApplyResources(this.btnMSNLoad, "btnMSNLoad");
            this.btnMSNLoad.Name = "btnMSNLoad";
            this.btnMSNLoad.UseVisualStyleBackColor = true;
            this.btnMSNLoad.Click += new System.EventHandler(this.btnMSNLoad_Click_1);
            // 
            // tVContactor
            // 
            resources.ApplyResources(this.tVContactor, "tVContactor");
            this.tVContactor.Name = "tVContactor";
            this.tVContactor.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tVContactor.Nodes")))});
            // 
            // picMSNLoading
            // 
            resources.ApplyResources(this.picMSNLoading, "picMSNLoading");
            this.picMSNLoading.Name = "picMSNLoading";
            this.picMSNLoading.TabStop = false;
            // 
            // picMSNOnline
            // 
            resources.ApplyResources(this.picMSNOnline, "picMSNOnline");
            this.picMSNOnline.Name = "picMSNOnline";
            this.picMSNOnline.TabStop = false;
            // 
            // picMSNOffline
            // 
            resources.ApplyResources(this.picMSNOffline, "picMSNOffline");
            this.picMSNOffline.Name = "picMSNOffline";
            this.picMSNOffline.TabStop = false;
            // 
            // MSN
            // 
            this.AcceptButton = this.btnMSNLoad;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_msnAutoLogin);
            this.Controls.Add(this.s);
            this.Controls.Add(this.lb_hellomsnloading);
            this.Controls.Add(this.panel_login);
            this.Controls.Add(this.tVContactor);
            this.Controls.Add(this.picMSNLoading);
            this.Controls.Add(this.picMSNOnline);
            this.Controls.Add(this.picMSNOffline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MSN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MSN_FormClosing);
            this.Load += new System.EventHandler(this.MSN_Load);
            this.panel_login.ResumeLayout(false);
            this.panel_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOffline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
