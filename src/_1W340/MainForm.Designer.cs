using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _1W340
{
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        public double canshu = 1.8;
        public bool loadbl = false;
        public int logId = 0;
        public Icon icon = null;
        public bool isplay = false;
        public TEMPerV21.Email emial = null;
        public System.Threading.Thread GetQueueThread = null;
        public bool istishi = false;
        emaildelege baojinmail = null;
        private int index = 1;
        private bool lianxu = true;
        
        public int count = 0;
        public bool ChartError = false;
        int ii = 0;
        int jj = 0;
        public bool isfouce = false;
        public int deviceindex = 0;//当前所选中显示的设备index

        private Queue<int> indexqueue = new Queue<int>();//队列，表示当前哪些索引正在被扫描，从高到低排序

        public bool isInterVal = true;
        private bool IsRunReadData = false;
        private bool isunconn = false;//是否未连接
        private object oo = new object();

        private double MaxVoltage = 6.0;
        private double MinVoltage = -6.0;

        private double maxmv = 1;
        private double minmv = -1; 

        private Nullable<double> maxvalue = null;
        private Nullable<double> minvalue = null;

        private bool isShow = true;

        public System.Threading.Thread formthread = null;//自定义显示窗口线程
        public ShowTimeForm showtimeform = null;//自定义显示窗体
       
        private int time = 0;

        public frmLog fl = null;

        private Form form = null;

        public bool isvaile = true;

        private double VoltageCeiling = 6.0;
        private double Lowervoltage = -6.0;
        private bool IsLoad = false;
        private bool isshow = false;
        public frmItmesCurrev fic = new frmItmesCurrev();
        private bool isficIn = true;
        private bool isEnglish = false;
        private string username = string.Empty;
        private string password = string.Empty;

        private SelectDevice selectDevice = null;
        private Real_time_data gvtest = null;
        private DataShowTime MinDataShow = null;
        internal static string xmlurl = null;//Address.xml
        private EventShowDataTime ab = null;
        private CurDeleg CurShow = null;
        private System.Threading.Thread thread = null;
        private System.Threading.Thread threaduser = null;
        private System.Diagnostics.Process p = null;
        private System.Diagnostics.Stopwatch sw = null;
        private int SkypeHandle = 0;
        private bool issetbl = false;
        private string ServerIp = string.Empty;
        private int Prot = 0;
        private string strNetwork = string.Empty;
        private string strNetmask = string.Empty;
        private int LoginTow = 0;
        private string alarmStr = "";
        private int namecout = 1;
        private string yanwu = string.Empty;
        private double CurreHum = 0;
        private double CurreTem = 0;
        private string _caption = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reserved);

        public MainForm()
        {
            OtherLanguage();
            InitializeComponent();
            CurShow = new CurDeleg(Bindcur);//实例化委托
            isEnglish = _1W340.Properties.Settings.Default.Language;
            if (_1W340.Properties.Settings.Default.Language)
            {
                this.treeView1.Nodes[0].Text = "Device";
            }
            try
            {
                txtUserName.Text = username = _1W340.Properties.Settings.Default.Username;
                txtPassword.Text = password = DESEncrypt.Decrypt(_1W340.Properties.Settings.Default.PWD); 
                
                if (password.Length>0)
                {
                    this.CheckPassword.Checked = true;
                }
            }
            catch { }
            this.Text = "1W340 V4.9.4";
        }

        /// <summary>
        /// 首次运行时根据系统语言设置界面语言
        /// </summary>
        private void OtherLanguage()
        {
            if (!_1W340.Properties.Settings.Default.isLoadLanguage)
            {
                string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (culture.Contains("zh"))
                    _1W340.Properties.Settings.Default.Language = false;
                else
                    _1W340.Properties.Settings.Default.Language = true;
                _1W340.Properties.Settings.Default.isLoadLanguage = true;
                _1W340.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// 判断是否配置好了 邮箱报警、预警值
        /// </summary>
        public bool checkset()
        {
            bool b = false;
            if (_1W340.Properties.Settings.Default.EmailAll || _1W340.Properties.Settings.Default.EmailDelimit)
            {
                if (_1W340.Properties.Settings.Default.EmailAll)
                {
                    if ((_1W340.Properties.Settings.Default.TemAlerting == null || _1W340.Properties.Settings.Default.TemAlerting == "") &&
                        (_1W340.Properties.Settings.Default.Emaildelaying == "" || _1W340.Properties.Settings.Default.Emaildelaying == null))
                    {
                        b = false;
                        if (!istishi)
                        {
                            istishi = true;
                            if (_1W340.Properties.Settings.Default.Language)
                                MessageBox.Show("All probe alarm value is not set!");
                            else
                                MessageBox.Show("没有设置所有探头预警值!");

                        }
                    }
                    else
                    {
                        b = true;
                        istishi = false;
                    }
                }
                else
                {
                    b = true;
                }
            }
            else
            {
                b = false;
            }
            return b;
        }


        public string sendmsg(TcpTest.Model.DeviceModel deivce)
        {
            string tempa = "";//当前温度
            string tempmax = "";//历史最高温度
            string tempmin = "";//历史最低温度
            string avamin = "";//历史平均温度
            double jisuancha = 0;
            double jisuanhuan = 0;
            double jisuanyichang = 0;
            string m = "Read the data sent alarm\nDevice Name:" + deivce.DeviceName + "\nDevice IP:" + deivce.HideIp + "\n";
            for (int j = 0; j < deivce.Tantoulist.Count; j++)
            {
                TcpTest.Model.TantouModel tm = deivce.Tantoulist[j];

                #region 测量范围标记
                if (tm.TantouType == "Max6675")
                {
                    if (deivce.Type == "E")
                    {
                        jisuancha = 0.4;
                        jisuanhuan = 1023.4;
                        jisuanyichang = 1023.75;
                    }

                    if (deivce.Type == "G")
                    {
                        jisuanhuan = 1799.4;
                        jisuancha = -199.4;
                        jisuanyichang = 2000;
                    }
                }
                else if (tm.TantouType == "DS18B20")
                {
                    jisuancha = -49.4;
                    jisuanhuan = 119.4;
                    jisuanyichang = -2048;
                }
                else if (tm.TantouType == "FM75")
                {
                    jisuancha = -39.4;
                    jisuanhuan = 119.4;
                    jisuanyichang = 128;
                }

                else if (tm.TantouType == "SH10")
                {
                    jisuancha = -39.4;
                    jisuanhuan = 122.4;
                    jisuanyichang = 287.68;
                }
                else if (tm.TantouType=="_A"||tm.TantouType=="_V")
                {
                    
                    jisuancha = -1000;
                    jisuanhuan = 1000;
                    jisuanyichang = 1000;
                }
                #endregion
                bool isp = false;
                bool isdel = false;

                if (tm.Tem >= jisuancha && tm.Tem <= jisuanhuan)
                {
                    if (!_1W340.Properties.Settings.Default.Units)
                    {
                        double attt = tm.Tem * 1.8 + 32;
                        double buuu = tm.Maxtem * 1.8 + 32;
                        double cc = tm.Mintem * 1.8 + 32;
                        double dd = tm.Avgtem * 1.8 + 32;

                        tempa = attt.ToString("F2") + "F";
                        tempmin = cc.ToString("F2") + "F";
                        avamin = dd.ToString("F2") + "F";
                        tempmax = buuu.ToString("F2") + "F";
                    }
                    else
                    {
                        double attt = tm.Tem;
                        tempa = attt.ToString("F2") + "C";

                        double cc = tm.Mintem;
                        tempmin = cc.ToString("F2") + "C";

                        double buuu = tm.Maxtem;
                        tempmax = buuu.ToString("F2") + "C";

                        double dd = tm.Avgtem;
                        avamin = dd.ToString("F2") + "C";
                    }
                }
                else
                {
                    if (tm.Tem == jisuanyichang)
                    {
                        tempa = "error";
                        tempmax = "error";
                        tempmin = "error";
                        avamin = "error";
                    }
                    else
                    {
                        tempa = "Overflow";
                        tempmax = "Overflow";
                        tempmin = "Overflow";
                        avamin = "Overflow";

                    }
                    isdel = true;
                }

                if (Properties.Settings.Default.EmailDelimit)
                {
                    if (tm.AlarmValue != null && !isdel && tm.Tem != jisuanyichang)
                    {
                        if (tm.Tem > tm.AlarmValue && tm.AlarmValue != null)
                        {
                            m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                            if (tm.TantouType == "SH10")
                            {
                                m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                            }
                            m += "\n";
                        }
                        else
                        {
                            if (tm.Tem > tm.DelayValue && tm.DelayValue != null)
                            {
                                time = 0;
                                int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                time += temintertval * 1000;
                                time += mintertval * 60 * 1000;
                                time += hinterval * 60 * 60 * 1000;
                                this.RealTempTimer.Interval = time;
                            }
                        }
                        isp = true;
                    }
                    if (tm.DelayValue != null && !isdel && tm.Tem != jisuanyichang)
                    {
                        if (tm.Tem < tm.DelayValue && tm.DelayValue != null)
                        {
                            m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                            if (tm.TantouType == "SH10")
                            {
                                m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                            }
                            m += "\n";
                        }
                        else
                        {
                            if (tm.Tem < tm.AlarmValue && tm.AlarmValue != null)
                            {
                                time = 0;
                                int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                time += temintertval * 1000;
                                time += mintertval * 60 * 1000;
                                time += hinterval * 60 * 60 * 1000;
                                this.RealTempTimer.Interval = time;
                            }
                        }
                        isp = true;
                    }


                    if (tm.Hum != null)//添加湿度报警预警
                    {
                        if (tm.HumiUpperlimit != null)
                        {
                            if (tm.Hum != 0.1 && tm.Hum != null)
                            {
                                if (tm.Hum > tm.HumiUpperlimit && tm.Hum != null && tm.HumiUpperlimit!=null )
                                {
                                    m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                    m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t\n";
                                }
                                else
                                {
                                    if (tm.Hum > tm.HumiLowerlimit && tm.Hum != null && tm.HumiLowerlimit != null)
                                    {
                                        time = 0;
                                        int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                        int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                        int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                        time += temintertval * 1000;
                                        time += mintertval * 60 * 1000;
                                        time += hinterval * 60 * 60 * 1000;
                                        this.RealTempTimer.Interval = time;
                                    }
                                }
                                isp = true;
                            }
                        }
                        if (tm.HumiLowerlimit != null)
                        {
                            if (tm.Hum != 0.1 && tm.Hum != null)
                            {
                                if (tm.Hum < tm.HumiLowerlimit && tm.Hum != null && tm.HumiLowerlimit!=null)
                                {
                                    m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                    m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t\n";
                                }
                                else
                                {
                                    if (tm.Hum < tm.HumiUpperlimit && tm.Hum != null && tm.HumiUpperlimit!=null)
                                    {
                                        time = 0;
                                        int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                        int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                        int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                        time += temintertval * 1000;
                                        time += mintertval * 60 * 1000;
                                        time += hinterval * 60 * 60 * 1000;
                                        this.RealTempTimer.Interval = time;
                                    }
                                }
                                isp = true;
                            }
                        }
                    }
                }
                if (!isp)
                {
                    if (deivce.Type == "E")
                    {
                        if (!isdel && tm.Tem != jisuanyichang)
                        {
                            if (tm.AlarmValue != null || tm.DelayValue != null)
                            {
                                if (tm.Tem > tm.AlarmValue && tm.AlarmValue != null || tm.Tem < tm.DelayValue && tm.DelayValue != null)
                                {
                                    RealTempTimer.Interval = 120000;
                                    m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t\n";
                                }
                                else
                                {
                                    time = 0;
                                    int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                    int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                    int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                    time += temintertval * 1000;
                                    time += mintertval * 60 * 1000;
                                    time += hinterval * 60 * 60 * 1000;
                                    this.RealTempTimer.Interval = time;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_1W340.Properties.Settings.Default.TemAlerting != "" && _1W340.Properties.Settings.Default.TemAlerting != null)
                        {
                            double d = Convert.ToDouble(_1W340.Properties.Settings.Default.TemAlerting);
                            if (!isdel && tm.Tem != jisuanyichang)
                            {
                                if (tm.Tem > d)
                                {
                                    m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                    if (tm.TantouType == "SH10")
                                    {
                                        m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                                    }
                                    m += "\n";
                                }
                            }
                        }
                        if (_1W340.Properties.Settings.Default.Emaildelaying != "" && _1W340.Properties.Settings.Default.Emaildelaying != null)
                        {
                            double d = Convert.ToDouble(_1W340.Properties.Settings.Default.Emaildelaying);
                            if (!isdel && tm.Tem != jisuanyichang)
                            {
                                if (tm.Tem < d)
                                {
                                    m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                    if (tm.TantouType == "SH10")
                                    {
                                        m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                                    }
                                    m += "\n";
                                }
                            }
                        }

                        if (tm.Hum != null)//添加湿度报警
                        {
                            if (_1W340.Properties.Settings.Default.HumiLower!="" && _1W340.Properties.Settings.Default.HumiLower!=null)
                            {
                                double d = Convert.ToDouble(_1W340.Properties.Settings.Default.HumiLower);
                                double d2 = string.IsNullOrEmpty(_1W340.Properties.Settings.Default.HumiUpper) ? double.MaxValue : Convert.ToDouble(_1W340.Properties.Settings.Default.HumiUpper);
                                if (tm.Hum != 0.1 && tm.Hum != null)
                                {
                                    if (tm.Hum < d)
                                    {
                                        m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                        if (tm.TantouType == "SH10")
                                        {
                                            m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                                        }
                                        m += "\n";
                                    }
                                    else
                                    {
                                        if (tm.Hum < d2)
                                        {
                                            time = 0;
                                            int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                            int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                            int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                            time += temintertval * 1000;
                                            time += mintertval * 60 * 1000;
                                            time += hinterval * 60 * 60 * 1000;
                                            this.RealTempTimer.Interval = time;
                                        }
                                    }
                                }
                            }
                            if (_1W340.Properties.Settings.Default.HumiUpper != "" && _1W340.Properties.Settings.Default.HumiUpper != null)
                            {
                                double d = Convert.ToDouble(_1W340.Properties.Settings.Default.HumiUpper);
                                double d2 = string.IsNullOrEmpty(_1W340.Properties.Settings.Default.HumiLower) ? double.MinValue : Convert.ToDouble(_1W340.Properties.Settings.Default.HumiLower);
                                if (tm.Hum != 0.1 && tm.Hum != null)
                                {
                                    if (tm.Hum > d)
                                    {
                                        m = m + "ID:" + tm.TantouId + "\tAlias:" + tm.ProbeUserName + "\tName:" + tm.Tantouname + "\tTemp:" + tempa + "\tMaxTemp:" + tempmax + "\tMinTemp:" + tempmin + "\t" + avamin + "\t";
                                        if (tm.TantouType == "SH10")
                                        {
                                            m = m + "Hum:" + tm.Hum.Value.ToString("F2") + "\tMaxHum:" + tm.Maxhum.ToString("F2") + "\tMinHum:" + tm.Minhum.ToString("F2") + "\tAvgHum:" + tm.Avghum.ToString("F2") + "\t";
                                        }
                                        m += "\n";
                                    }
                                    else
                                    {
                                        if (tm.Hum > d2)
                                        {
                                            time = 0;
                                            int temintertval = _1W340.Properties.Settings.Default.TimeLag;
                                            int mintertval = _1W340.Properties.Settings.Default.TimeIntervalM;
                                            int hinterval = _1W340.Properties.Settings.Default.TimeIntervalH;
                                            time += temintertval * 1000;
                                            time += mintertval * 60 * 1000;
                                            time += hinterval * 60 * 60 * 1000;
                                            this.RealTempTimer.Interval = time;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return m;



        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("设备");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.SystemTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重启ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.尝试搜索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备状态描述设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通用设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通讯设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改设备网关ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改子网掩码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改主机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.实时界面设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmshi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmlogin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmcurr = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DataShowTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolCompositeCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuSelectFile = new System.Windows.Forms.ToolStripMenuItem();
            this.AlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMalarmAir = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMalarm = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloudTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemConnction = new System.Windows.Forms.ToolStripMenuItem();
            this.StripInterAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改设备IPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsProbeedit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.CheckPassword = new System.Windows.Forms.CheckBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.LinkClickRegistered = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnSeach = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.btMove = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblintervalue = new System.Windows.Forms.Label();
            this.tbxmessage = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnStopLoad = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.RealTempTimer = new System.Windows.Forms.Timer(this.components);
            this.timerload = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.cmsTreeView.SuspendLayout();
            this.cmsProbeedit.SuspendLayout();
            this.cmsNotify.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SystemTSMItem,
            this.DeviceTSMItem,
            this.SetTSMItem,
            this.tsmshi,
            this.tsmlogin,
            this.tsmcurr,
            this.ToolTSMItem,
            this.configToolStripMenuItem,
            this.CloudTSMItem,
            this.HelpTSMItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // SystemTSMItem
            // 
            this.SystemTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.重启ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.SystemTSMItem.Name = "SystemTSMItem";
            this.SystemTSMItem.Text = "System";
            // 
            // 重启ToolStripMenuItem
            // 
            this.重启ToolStripMenuItem.Name = "重启ToolStripMenuItem";
            this.重启ToolStripMenuItem.Text = "Restart";
            this.重启ToolStripMenuItem.Click += new System.EventHandler(this.重启ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "Exit";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // DeviceTSMItem
            // 
            this.DeviceTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加设备ToolStripMenuItem,
            this.尝试搜索ToolStripMenuItem,
            this.deleteDeviceToolStripMenuItem,
            this.设备状态描述设置ToolStripMenuItem});
            this.DeviceTSMItem.Name = "DeviceTSMItem";
            this.DeviceTSMItem.Text = "Device";
            // 
            // 添加设备ToolStripMenuItem
            // 
            this.添加设备ToolStripMenuItem.Name = "添加设备ToolStripMenuItem";
            this.添加设备ToolStripMenuItem.Text = "Add device";
            this.添加设备ToolStripMenuItem.Click += new System.EventHandler(this.添加设备ToolStripMenuItem_Click);
            // 
            // 尝试搜索ToolStripMenuItem
            // 
            this.尝试搜索ToolStripMenuItem.Name = "尝试搜索ToolStripMenuItem";
            this.尝试搜索ToolStripMenuItem.Text = "Search devices";
            this.尝试搜索ToolStripMenuItem.Click += new System.EventHandler(this.尝试搜索ToolStripMenuItem_Click);
            // 
            // deleteDeviceToolStripMenuItem
            // 
            this.deleteDeviceToolStripMenuItem.Name = "deleteDeviceToolStripMenuItem";
            this.deleteDeviceToolStripMenuItem.Text = "Delete device";
            this.deleteDeviceToolStripMenuItem.Click += new System.EventHandler(this.deleteDeviceToolStripMenuItem_Click);
            // 
            // 设备状态描述设置ToolStripMenuItem
            // 
            this.设备状态描述设置ToolStripMenuItem.Name = "设备状态描述设置ToolStripMenuItem";
            this.设备状态描述设置ToolStripMenuItem.Text = "Device status description";
            this.设备状态描述设置ToolStripMenuItem.Click += new System.EventHandler(this.设备状态描述设置ToolStripMenuItem_Click);
            // 
            // SetTSMItem
            // 
            this.SetTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.通用设置ToolStripMenuItem,
            this.通讯设置ToolStripMenuItem,
            this.修改设备网关ToolStripMenuItem,
            this.修改子网掩码ToolStripMenuItem,
            this.修改主机ToolStripMenuItem,
            this.测试ToolStripMenuItem,
            this.设备设置ToolStripMenuItem,
            this.moduleSettingsToolStripMenuItem,
            this.实时界面设置ToolStripMenuItem});
            this.SetTSMItem.Name = "SetTSMItem";
            this.SetTSMItem.Text = "Settings";
            this.SetTSMItem.Click += new System.EventHandler(this.SetTSMItem_Click);
            // 
            // 通用设置ToolStripMenuItem
            // 
            this.通用设置ToolStripMenuItem.Name = "通用设置ToolStripMenuItem";
            this.通用设置ToolStripMenuItem.Text = "General settings";
            this.通用设置ToolStripMenuItem.Click += new System.EventHandler(this.通用设置ToolStripMenuItem_Click);
            // 
            // 通讯设置ToolStripMenuItem
            // 
            this.通讯设置ToolStripMenuItem.Name = "通讯设置ToolStripMenuItem";
            this.通讯设置ToolStripMenuItem.Text = "Communication settings";
            this.通讯设置ToolStripMenuItem.Click += new System.EventHandler(this.通讯设置ToolStripMenuItem_Click);
            // 
            // 修改设备网关ToolStripMenuItem
            // 
            this.修改设备网关ToolStripMenuItem.Name = "修改设备网关ToolStripMenuItem";
            this.修改设备网关ToolStripMenuItem.Text = "Modify device gateway";
            this.修改设备网关ToolStripMenuItem.Click += new System.EventHandler(this.修改设备网关ToolStripMenuItem_Click);
            // 
            // 修改子网掩码ToolStripMenuItem
            // 
            this.修改子网掩码ToolStripMenuItem.Name = "修改子网掩码ToolStripMenuItem";
            this.修改子网掩码ToolStripMenuItem.Text = "Modify subnet mask";
            this.修改子网掩码ToolStripMenuItem.Click += new System.EventHandler(this.修改子网掩码ToolStripMenuItem_Click);
            // 
            // 修改主机ToolStripMenuItem
            // 
            this.修改主机ToolStripMenuItem.Name = "修改主机ToolStripMenuItem";
            this.修改主机ToolStripMenuItem.Text = "Modify host address";
            this.修改主机ToolStripMenuItem.Click += new System.EventHandler(this.修改主机ToolStripMenuItem_Click);
            // 
            // 测试ToolStripMenuItem
            // 
            this.测试ToolStripMenuItem.Name = "测试ToolStripMenuItem";
            this.测试ToolStripMenuItem.Text = "Test";
            this.测试ToolStripMenuItem.Click += new System.EventHandler(this.测试ToolStripMenuItem_Click);
            // 
            // 设备设置ToolStripMenuItem
            // 
            this.设备设置ToolStripMenuItem.Name = "设备设置ToolStripMenuItem";
            this.设备设置ToolStripMenuItem.Text = "Device settings";
            this.设备设置ToolStripMenuItem.Click += new System.EventHandler(this.设备设置ToolStripMenuItem_Click);
            // 
            // moduleSettingsToolStripMenuItem
            // 
            this.moduleSettingsToolStripMenuItem.Name = "moduleSettingsToolStripMenuItem";
            this.moduleSettingsToolStripMenuItem.Text = "Module settings";
            this.moduleSettingsToolStripMenuItem.Click += new System.EventHandler(this.moduleSettingsToolStripMenuItem_Click);
            // 
            // 实时界面设置ToolStripMenuItem
            // 
            this.实时界面设置ToolStripMenuItem.Name = "实时界面设置ToolStripMenuItem";
            this.实时界面设置ToolStripMenuItem.Text = "Real-time view settings";
            this.实时界面设置ToolStripMenuItem.Click += new System.EventHandler(this.实时界面设置ToolStripMenuItem_Click);
            // 
            // tsmshi
            // 
            this.tsmshi.Name = "tsmshi";
            this.tsmshi.Text = "Real-time data";
            this.tsmshi.Click += new System.EventHandler(this.tsmshi_Click);
            // 
            // tsmlogin
            // 
            this.tsmlogin.Name = "tsmlogin";
            this.tsmlogin.Text = "Log";
            this.tsmlogin.Click += new System.EventHandler(this.tsmlogin_Click);
            // 
            // tsmcurr
            // 
            this.tsmcurr.Name = "tsmcurr";
            this.tsmcurr.Text = "Curve";
            this.tsmcurr.Click += new System.EventHandler(this.tsmcurr_Click);
            // 
            // ToolTSMItem
            // 
            this.ToolTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.DataShowTimeToolStripMenuItem,
            this.ToolCompositeCurve,
            this.ToolStripMenuSelectFile,
            this.AlarmToolStripMenuItem,
            this.TSMalarmAir,
            this.TSMalarm});
            this.ToolTSMItem.Name = "ToolTSMItem";
            this.ToolTSMItem.Text = "Tools";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Show data";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // DataShowTimeToolStripMenuItem
            // 
            this.DataShowTimeToolStripMenuItem.Name = "DataShowTimeToolStripMenuItem";
            this.DataShowTimeToolStripMenuItem.Text = "Data display";
            this.DataShowTimeToolStripMenuItem.Click += new System.EventHandler(this.DataShowTimeToolStripMenuItem_Click);
            // 
            // ToolCompositeCurve
            // 
            this.ToolCompositeCurve.Name = "ToolCompositeCurve";
            this.ToolCompositeCurve.Text = "Composite curve";
            this.ToolCompositeCurve.Click += new System.EventHandler(this.ToolCompositeCurve_Click);
            // 
            // ToolStripMenuSelectFile
            // 
            this.ToolStripMenuSelectFile.Name = "ToolStripMenuSelectFile";
            this.ToolStripMenuSelectFile.Text = "Open data file";
            this.ToolStripMenuSelectFile.Click += new System.EventHandler(this.ToolStripMenuSelectFile_Click);
            // 
            // AlarmToolStripMenuItem
            // 
            this.AlarmToolStripMenuItem.Name = "AlarmToolStripMenuItem";
            this.AlarmToolStripMenuItem.Text = "Alarm log";
            this.AlarmToolStripMenuItem.Click += new System.EventHandler(this.AlarmToolStripMenuItem_Click);
            // 
            // TSMalarmAir
            // 
            this.TSMalarmAir.Name = "TSMalarmAir";
            this.TSMalarmAir.Text = "Air conditioner";
            this.TSMalarmAir.Click += new System.EventHandler(this.TSMalarmAir_Click);
            // 
            // TSMalarm
            // 
            this.TSMalarm.Name = "TSMalarm";
            this.TSMalarm.Text = "Infrared alarm";
            this.TSMalarm.Click += new System.EventHandler(this.TSMalarm_Click);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailToolStripMenuItem,
            this.mSNToolStripMenuItem,
            this.skypeToolStripMenuItem});
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Text = "Alarm";
            this.configToolStripMenuItem.Click += new System.EventHandler(this.configToolStripMenuItem_Click);
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Text = "Email";
            this.emailToolStripMenuItem.Click += new System.EventHandler(this.emailToolStripMenuItem_Click);
            // 
            // mSNToolStripMenuItem
            // 
            this.mSNToolStripMenuItem.Name = "mSNToolStripMenuItem";
            this.mSNToolStripMenuItem.Text = "MSN";
            this.mSNToolStripMenuItem.Click += new System.EventHandler(this.mSNToolStripMenuItem_Click);
            // 
            // skypeToolStripMenuItem
            // 
            this.skypeToolStripMenuItem.Name = "skypeToolStripMenuItem";
            this.skypeToolStripMenuItem.Text = "Skype";
            this.skypeToolStripMenuItem.Click += new System.EventHandler(this.skypeToolStripMenuItem_Click);
            // 
            // CloudTSMItem
            // 
            this.CloudTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemConnction,
            this.StripInterAdd});
            this.CloudTSMItem.Name = "CloudTSMItem";
            this.CloudTSMItem.Text = "Cloud";
            // 
            // ToolStripMenuItemConnction
            // 
            this.ToolStripMenuItemConnction.Name = "ToolStripMenuItemConnction";
            this.ToolStripMenuItemConnction.Text = "Connection";
            this.ToolStripMenuItemConnction.Click += new System.EventHandler(this.ToolStripMenuItemConnction_Click);
            // 
            // StripInterAdd
            // 
            this.StripInterAdd.Name = "StripInterAdd";
            this.StripInterAdd.Text = "Interface settings";
            this.StripInterAdd.Click += new System.EventHandler(this.StripInterAdd_Click);
            // 
            // HelpTSMItem
            // 
            this.HelpTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem,
            this.HelpToolStripMenuItem,
            this.帮助ToolStripMenuItem1,
            this.说明ToolStripMenuItem,
            this.UpdateToolStripMenuItem});
            this.HelpTSMItem.Name = "HelpTSMItem";
            this.HelpTSMItem.Text = "Help";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "Help";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Text = "Help information";
            this.HelpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Text = "Help topics";
            this.帮助ToolStripMenuItem1.Click += new System.EventHandler(this.帮助ToolStripMenuItem1_Click);
            // 
            // 说明ToolStripMenuItem
            // 
            this.说明ToolStripMenuItem.Name = "说明ToolStripMenuItem";
            this.说明ToolStripMenuItem.Text = "Instructions";
            this.说明ToolStripMenuItem.Click += new System.EventHandler(this.说明ToolStripMenuItem_Click);
            // 
            // UpdateToolStripMenuItem
            // 
            this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
            this.UpdateToolStripMenuItem.Text = "Check for updates";
            this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click);
            // 
            // cmsTreeView
            // 
            this.cmsTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem1,
            this.删除ToolStripMenuItem,
            this.修改设备IPToolStripMenuItem});
            this.cmsTreeView.Name = "cmsTreeView";
            this.cmsTreeView.Size = new System.Drawing.Size(170, 70);
            // 
            // 编辑ToolStripMenuItem1
            // 
            this.编辑ToolStripMenuItem1.Name = "编辑ToolStripMenuItem1";
            this.编辑ToolStripMenuItem1.Text = "Edit";
            this.编辑ToolStripMenuItem1.Click += new System.EventHandler(this.编辑ToolStripMenuItem1_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Text = "Delete";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 修改设备IPToolStripMenuItem
            // 
            this.修改设备IPToolStripMenuItem.Name = "修改设备IPToolStripMenuItem";
            this.修改设备IPToolStripMenuItem.Text = "Modify device IP";
            this.修改设备IPToolStripMenuItem.Click += new System.EventHandler(this.修改设备IPToolStripMenuItem_Click);
            // 
            // cmsProbeedit
            // 
            this.cmsProbeedit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem});
            this.cmsProbeedit.Name = "cmsProbeedit";
            this.cmsProbeedit.Size = new System.Drawing.Size(100, 26);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Text = "Edit";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem1});
            this.cmsNotify.Name = "cmsNotify";
            this.cmsNotify.Size = new System.Drawing.Size(100, 26);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Text = "Exit";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem1_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.cmsNotify;
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Text = "1W340 V4.9.4";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btMove);
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblintervalue);
            this.panel1.Controls.Add(this.tbxmessage);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnStopLoad);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 676);
            this.panel1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtUserName);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtPassword);
            this.groupBox3.Controls.Add(this.CheckPassword);
            this.groupBox3.Controls.Add(this.btnLogin);
            this.groupBox3.Controls.Add(this.LinkClickRegistered);
            this.groupBox3.Location = new System.Drawing.Point(3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(214, 132);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Login";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(75, 17);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(130, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(75, 43);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(130, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // CheckPassword
            // 
            this.CheckPassword.AutoSize = true;
            this.CheckPassword.Location = new System.Drawing.Point(9, 71);
            this.CheckPassword.Name = "CheckPassword";
            this.CheckPassword.Size = new System.Drawing.Size(125, 17);
            this.CheckPassword.TabIndex = 4;
            this.CheckPassword.Text = "Remember password";
            this.CheckPassword.UseVisualStyleBackColor = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(9, 97);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 25);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // LinkClickRegistered
            // 
            this.LinkClickRegistered.AutoSize = true;
            this.LinkClickRegistered.Location = new System.Drawing.Point(110, 103);
            this.LinkClickRegistered.Name = "LinkClickRegistered";
            this.LinkClickRegistered.Size = new System.Drawing.Size(46, 13);
            this.LinkClickRegistered.TabIndex = 6;
            this.LinkClickRegistered.TabStop = true;
            this.LinkClickRegistered.Text = "Register";
            this.LinkClickRegistered.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClickRegistered_LinkClicked);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblUsername);
            this.groupBox4.Controls.Add(this.btnSetting);
            this.groupBox4.Controls.Add(this.btnSeach);
            this.groupBox4.Controls.Add(this.btnLogout);
            this.groupBox4.Location = new System.Drawing.Point(3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(214, 132);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Cloud";
            this.groupBox4.Visible = false;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(6, 21);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(0, 13);
            this.lblUsername.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(9, 45);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(95, 25);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "Configure";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnSeach
            // 
            this.btnSeach.Location = new System.Drawing.Point(110, 45);
            this.btnSeach.Name = "btnSeach";
            this.btnSeach.Size = new System.Drawing.Size(95, 25);
            this.btnSeach.TabIndex = 2;
            this.btnSeach.Text = "Search";
            this.btnSeach.UseVisualStyleBackColor = true;
            this.btnSeach.Click += new System.EventHandler(this.btnSeach_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(9, 97);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(75, 25);
            this.btnLogout.TabIndex = 3;
            this.btnLogout.Text = "Logout";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btMove
            // 
            this.btMove.Location = new System.Drawing.Point(3, 140);
            this.btMove.Name = "btMove";
            this.btMove.Size = new System.Drawing.Size(214, 23);
            this.btMove.TabIndex = 2;
            this.btMove.Text = "<< Hide";
            this.btMove.UseVisualStyleBackColor = true;
            this.btMove.Click += new System.EventHandler(this.btMove_Click);
            // 
            // treeView1
            // 
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(3, 167);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Text = "设备";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.Size = new System.Drawing.Size(214, 217);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(3, 390);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(104, 28);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(113, 390);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(104, 28);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 426);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Success rate(%):";
            // 
            // lblintervalue
            // 
            this.lblintervalue.AutoSize = true;
            this.lblintervalue.Location = new System.Drawing.Point(110, 426);
            this.lblintervalue.Name = "lblintervalue";
            this.lblintervalue.Size = new System.Drawing.Size(0, 13);
            this.lblintervalue.TabIndex = 7;
            // 
            // tbxmessage
            // 
            this.tbxmessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxmessage.BackColor = System.Drawing.SystemColors.Window;
            this.tbxmessage.Location = new System.Drawing.Point(3, 446);
            this.tbxmessage.Multiline = true;
            this.tbxmessage.Name = "tbxmessage";
            this.tbxmessage.ReadOnly = true;
            this.tbxmessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxmessage.Size = new System.Drawing.Size(214, 194);
            this.tbxmessage.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(3, 646);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 25);
            this.button1.TabIndex = 9;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnStopLoad
            // 
            this.btnStopLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStopLoad.Location = new System.Drawing.Point(113, 646);
            this.btnStopLoad.Name = "btnStopLoad";
            this.btnStopLoad.Size = new System.Drawing.Size(104, 25);
            this.btnStopLoad.TabIndex = 10;
            this.btnStopLoad.Text = "Stop loading";
            this.btnStopLoad.UseVisualStyleBackColor = true;
            this.btnStopLoad.Visible = false;
            this.btnStopLoad.Click += new System.EventHandler(this.button2_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(225, 676);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseMove);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(1050, 650);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(30, 30);
            this.axWindowsMediaPlayer1.TabIndex = 3;
            this.axWindowsMediaPlayer1.Visible = false;
            // 
            // RealTempTimer
            // 
            this.RealTempTimer.Interval = 1000;
            this.RealTempTimer.Tick += new System.EventHandler(this.RealTempTimer_Tick);
            // 
            // timerload
            // 
            this.timerload.Interval = 500;
            this.timerload.Tick += new System.EventHandler(this.timerload_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "1W340 V4.9.4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged_1);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmsTreeView.ResumeLayout(false);
            this.cmsProbeedit.ResumeLayout(false);
            this.cmsNotify.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SystemTSMItem;
        private System.Windows.Forms.ToolStripMenuItem 重启ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem DeviceTSMItem;
        private System.Windows.Forms.ToolStripMenuItem 添加设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 尝试搜索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设备状态描述设置ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem SetTSMItem;
        private System.Windows.Forms.ToolStripMenuItem 通用设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 通讯设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改设备网关ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改子网掩码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改主机ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设备设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moduleSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 实时界面设置ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tsmshi;
        public System.Windows.Forms.ToolStripMenuItem tsmlogin;
        public System.Windows.Forms.ToolStripMenuItem tsmcurr;
        private System.Windows.Forms.ToolStripMenuItem ToolTSMItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem DataShowTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolCompositeCurve;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuSelectFile;
        private System.Windows.Forms.ToolStripMenuItem AlarmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMalarmAir;
        private System.Windows.Forms.ToolStripMenuItem TSMalarm;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloudTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConnction;
        private System.Windows.Forms.ToolStripMenuItem StripInterAdd;
        private System.Windows.Forms.ToolStripMenuItem HelpTSMItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 说明ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip cmsTreeView;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改设备IPToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip cmsProbeedit;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsNotify;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox CheckPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.LinkLabel LinkClickRegistered;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnSeach;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.Button btMove;
        public System.Windows.Forms.TreeView treeView1;
        public System.Windows.Forms.Button btnStart;
        public System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblintervalue;
        public System.Windows.Forms.TextBox tbxmessage;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnStopLoad;
        private System.Windows.Forms.Splitter splitter1;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        public System.Windows.Forms.Timer RealTempTimer;
        public System.Windows.Forms.Timer timerload;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
    }
}
