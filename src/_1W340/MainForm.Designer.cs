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
                                double d2 = Convert.ToDouble(_1W340.Properties.Settings.Default.HumiUpper);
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
                                double d2 = Convert.ToDouble(_1W340.Properties.Settings.Default.HumiLower);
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
    }
}
