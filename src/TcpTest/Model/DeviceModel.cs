/*
 * Holds the state of one networked device as plain mutable fields and pass-through properties,
 * with no logic beyond default values. The constructors fill only the identity fields (address,
 * port, hidden address and, in one overload, edition info); every other member keeps its declared
 * default until some caller assigns it. Per-channel readings, statistics, calibration and alarm
 * thresholds are stored in public arrays of four slots. Because those arrays and several flag
 * fields are public, any code holding the instance reads and writes the same storage directly.
 * Nothing here synchronizes access or checks that values are consistent with each other.
 */
using _1W340;
using System;
using System.Collections.Generic;
using TcpTest;

namespace TcpTest.Model
{
    /// <summary>
    /// 封装设备信息
    /// </summary>
    public class DeviceModel
    {
        /// <summary>
        /// Leaves Ip, HideIp, EditionInfo and Tantoulist null and Duankong at 0, so a caller using
        /// this overload must assign the identity fields itself.
        /// </summary>
        public DeviceModel()
        {
        }
        /// <summary>
        /// Sets address, port and hidden address only; EditionInfo stays null with this overload.
        /// </summary>
        public DeviceModel(string ip,int duankong,string hideIp)
        {
            Ip = ip;
            Duankong = duankong;
            // The this. qualifier is required because the parameter has the same name as the
            // field; without it the value would be assigned to the parameter and the field would
            // stay null.
            this.hideIp = hideIp;
        }
        /// <summary>
        /// Same as the three-argument overload plus EditionInfo; argument order is address, port,
        /// edition, hidden address, so a swap of the two strings would compile without error.
        /// </summary>
        public DeviceModel(string ip, int duankong,string editionInfo,string hideIp)
        {
            Ip = ip;
            Duankong = duankong;
            EditionInfo = editionInfo;
            this.hideIp = hideIp;
        }

        /// <summary>
        /// Kept as a string with default "0" rather than a number, so callers that need arithmetic
        /// must parse it themselves.
        /// </summary>
        private String filenum = "0";

        public String Filenum
        {
            get { return filenum; }
            set { filenum = value; }
        }



        /// <summary>
        /// Nullable, so null means never assigned, which is distinct from an assigned 0; the same
        /// holds for BackLight and Units below.
        /// </summary>
        private int? show;

        public int? Show
        {
            get { return show; }
            set { show = value; }
        }

        private int? backLight;

        public int? BackLight
        {
            get { return backLight; }
            set { backLight = value; }
        }

        private int? units;

        public int? Units
        {
            get { return units; }
            set { units = value; }
        }

        private String netmask;

        public String Netmask
        {
            get { return netmask; }
            set { netmask = value; }
        }

        private String hostAddress;

        public String HostAddress
        {
            get { return hostAddress; }
            set { hostAddress = value; }
        }

        private String mAC;

        public String MAC
        {
            get { return mAC; }
            set { mAC = value; }
        }

        /// <summary>
        /// These sensor counts are plain ints defaulting to 0, so a fresh instance reports zero of
        /// every kind until set.
        /// </summary>
        private int sht10Count;

        public int Sht10Count
        {
            get { return sht10Count; }
            set { sht10Count = value; }
        }

        private int rFCount;

        public int RFCount
        {
            get { return rFCount; }
            set { rFCount = value; }
        }

        private int ioCount;

        public int IoCount
        {
            get { return ioCount; }
            set { ioCount = value; }
        }

        private int bCount;

        public int BCount
        {
            get { return bCount; }
            set { bCount = value; }
        }

        private int adCount;

        public int AdCount
        {
            get { return adCount; }
            set { adCount = value; }
        }

        private int max6675Count;

        public int Max6675Count
        {
            get { return max6675Count; }
            set { max6675Count = value; }
        }

        private String wangguan;

        public String Wangguan
        {
            get { return wangguan; }
            set { wangguan = value; }
        }

        private String deviceName;

        public String DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// 显示弹仓数据有效 true  则无效 false
        /// </summary>
        private bool ismsg = true;

        /// <summary>
        /// Starts true, so a new instance is treated as having valid data until something sets it
        /// false.
        /// </summary>
        public bool Ismsg
        {
            get { return ismsg; }
            set { ismsg = value; }

        }


        /// <summary>
        /// 所有传感器温度数据最高温
        /// </summary>
        private double maxtem = 0.0;

        /// <summary>
        /// Defaults to 0.0, which by value alone cannot be told apart from a real reading of
        /// exactly 0.0; Mintem has the same default.
        /// </summary>
        public double Maxtem
        {
            get { return maxtem; }
            set { maxtem = value; }
        }

        /// <summary>
        /// 所有传感器温度数据最低温
        /// </summary>
        private double mintem = 0.0;

        public double Mintem
        {
            get { return mintem; }
            set { mintem = value; }
        }


        /// <summary>
        /// 电压数据取值位置
        /// </summary>
        private int logid = 0;

        /// <summary>
        /// 电压数据取值位置
        /// </summary>
        public int Logid
        {
            // Logid and Curid both start at 0 and are simple stored positions; nothing here keeps
            // them ordered relative to each other.
            get { return logid; }
            set { logid = value; }
        }

        /// <summary>
        /// 电压数据取值位置
        /// </summary>
        private int curid = 0;

        /// <summary>
        /// 电压数据取值位置
        /// </summary>
        public int Curid
        {
            get { return curid; }
            set { curid = value; }
        }

        /// <summary>
        /// 多少自动化采样数据文件
        /// </summary>
        private int voltagedatafilecount = 0;

        /// <summary>
        /// 多少自动化采样数据文件
        /// </summary>
        public int Voltagedatafilecount
        {
            get { return voltagedatafilecount; }
            set { voltagedatafilecount = value; }
        }

        /// <summary>
        /// 采样曲线数据一次加载条数
        /// </summary>
        private int fileCount = 0;

        /// <summary>
        /// 控制曲线数据加载条数
        /// </summary>
        public int FileCount
        {
            get { return fileCount; }
            set { fileCount = value; }
        }

        //本地操作

        #region 默认属性

        private System.Nullable<int> inPutStatus = null;
        /// <summary>
        /// Null means the status has not been received or assigned; InRelayStatus follows the same
        /// convention.
        /// </summary>
        public System.Nullable<int> InPutStatus
        {
            get { return inPutStatus; }
            set { inPutStatus = value; }
        }

        private System.Nullable<int> inRelayStatus = null;
        public System.Nullable<int> InRelayStatus
        {
            get { return inRelayStatus; }
            set { inRelayStatus = value; }
        }

        /// <summary>
        /// The type is kept as a free string with no fixed set of allowed values enforced here.
        /// </summary>
        string type = null;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        bool iszidong = false;
        /// <summary>
        /// 是否设置温度自动开盘
        /// </summary>
        public bool Iszidong
        {
            get { return iszidong; }
            set { iszidong = value; }
        }
        bool isloadwrite = false;
        /// <summary>
        /// 是否刷卡
        /// </summary>
        public bool Isloadwrite
        {
            get { return isloadwrite; }
            set { isloadwrite = value; }
        }
        /// <summary>
        /// Nullable like the other optional values in this region, so null marks an unset value
        /// rather than 0.
        /// </summary>
        System.Nullable<int> kongzhitantou = null;
        public System.Nullable<int> Kongzhitantou
        {
            get { return kongzhitantou; }
            set { kongzhitantou = value; }
        }

        /// <summary>
        /// Both temperature values here are nullable doubles, so a missing value is null rather
        /// than 0.0.
        /// </summary>
        System.Nullable<double> paojintem = null;
        /// <summary>
        /// 跑近温度
        /// </summary>
        public System.Nullable<double> Paojintem
        {
            get { return paojintem; }
            set { paojintem = value; }
        }

        System.Nullable<double> chizhitem = null;
        /// <summary>
        /// 持制器温度
        /// </summary>
        public System.Nullable<double> Chizhitem
        {
            get { return chizhitem; }
            set { chizhitem = value; }
        }

        private string deviceDescription;

        public string DeviceDescription
        {
            get { return deviceDescription; }
            set { deviceDescription = value; }
        }

        #endregion

        #region 采集仪属性

        #region 电压数据属性
        /// <summary>
        /// 通道值
        /// </summary>
        public System.Nullable<double>[] ChannelValue = new System.Nullable<double>[4];
        /// <summary>
        /// Unlike ChannelValue this array holds non-nullable doubles, so every slot starts at 0
        /// instead of null.
        /// </summary>
        public double[] ChannelValueCount = new double[4];

        /// <summary>
        /// Each per-channel array has exactly four slots, indexes 0 to 3; index 4 throws
        /// IndexOutOfRangeException. Since these are public fields, a caller can also replace an
        /// array with one of another length.
        /// </summary>
        public System.Nullable<Double>[] ChannelMaxValue = new double?[4];

        public System.Nullable<Double>[] ChannelMinValue = new double?[4];

        public System.Nullable<Double>[] ChannelAvgValue = new double?[4];

        public System.Nullable<Double>[] ChannelValue1 = new double?[4];

        public System.Nullable<Double>[] ChannelValue2 = new double?[4];

        /// <summary>
        /// Slots start null until assigned.
        /// </summary>
        public string[] ChannelOperator = new string[4];

        private double voltage1;
        public double Voltage1
        {
            get { return voltage1; }
            set { voltage1 = value; }
        }

        private double voltage2;
        public double Voltage2
        {
            get { return voltage2; }
            set { voltage2 = value; }
        }

        private double voltage3;
        public double Voltage3
        {
            get { return voltage3; }
            set { voltage3 = value; }
        }

        private double voltage4;
        public double Voltage4
        {
            get { return voltage4; }
            set { voltage4 = value; }
        }

        private int voltageMultiples;
        public int VoltageMultiples
        {
            get { return voltageMultiples; }
            set { voltageMultiples = value; }
        }

        /// <summary>
        /// 电压 
        /// </summary>
        private int maxVoltage;

        /// <summary>
        /// 电压 
        /// </summary>
        public int MaxVoltage1
        {
            // MaxVoltage1 and MinVoltage1 wrap single ints, separate from the four-slot MaxVoltage
            // and MinVoltage arrays declared below; writing one does not change the other.
            get { return maxVoltage; }
            set { maxVoltage = value; }
        }

        /// <summary>
        /// 电压 
        /// </summary>
        private int minVoltage;

        /// <summary>
        /// 电压 
        /// </summary>
        public int MinVoltage1
        {
            get { return minVoltage; }
            set { minVoltage = value; }
        }

        /// <summary>
        /// 最大电压最大值
        /// </summary>
        public System.Nullable<double>[] MaxVoltage = new double?[4];

        /// <summary>
        /// 最小电压最小值
        /// </summary>
        public System.Nullable<double>[] MinVoltage = new double?[4];    
     
        /// <summary>
        /// 平均值
        /// </summary>
        public System.Nullable<double>[] AvgVoltage = new double?[4];

        /// <summary>
        /// 校准值
        /// </summary>
        public double[] VoltageCalibValues = new double[4];

        /// <summary>
        /// 高电压报警
        /// </summary>
        public double[] VoltageHeightAlarmValue = new double[4];
        /// <summary>
        /// Starts at 0x00 with no bits set; being a public field, callers update it directly.
        /// </summary>
        public byte hVoltageAlarmFlg_bit = 0x00;


        /// <summary>
        /// 低电压报警
        /// </summary>
        public double[] VoltageLowAlarmValue = new double[4];
        /// <summary>
        /// Kept apart from hVoltageAlarmFlg_bit, so the low-alarm and high-alarm bits are tracked
        /// in two separate bytes.
        /// </summary>
        public byte lVoltageAlarmFlg_bit = 0x00;


        #endregion

        #region 电压曲线属性
        /// <summary>
        /// 电压曲线数据一次加载条数
        /// </summary>
        private int voltageCurvecount;

        /// <summary>
        /// 电压曲线数据一次加载条数
        /// </summary>
        public int VoltageCurvecount
        {
            get { return voltageCurvecount; }
            set { voltageCurvecount = value; }
        }

        /// <summary>
        /// 电压图像显示密度
        /// </summary>
        private int voltageX;

        /// <summary>
        /// 电压图像显示密度
        /// </summary>
        public int VoltageX
        {
            get { return voltageX; }
            set { voltageX = value; }
        }

        /// <summary>
        /// 示波器状态
        /// </summary>
        public int changelvaluex = 0;

        /// <summary>
        /// CMS2010的LogId编码，用来记录最后显示的位置
        /// </summary>
        private int voltageLogId;

        /// <summary>
        /// CMS2010的LogId编码，用来记录最后显示的位置
        /// </summary>
        public int VoltageLogId
        {
            // Only stores the value; advancing or resetting it is left to callers.
            get { return voltageLogId; }
            set { voltageLogId = value; }
        }

        /// <summary>
        /// 电压曲线是否加载过//背透明  选中图  波形图
        /// 返回 True 已加载过 false 未加载过
        /// </summary>
        private bool voltageIsLoadWrite;

        /// <summary>
        /// 电压曲线是否加载过
        /// 返回 True 已加载过 false 未加载过
        /// </summary>
        public bool VoltageIsLoadWrite
        {
            get { return voltageIsLoadWrite; }
            set { voltageIsLoadWrite = value; }
        }
        #endregion

        #endregion

        #region 控制器属性

        /// <summary>
        /// A separate counter from VoltageCurvecount above, with a different spelling; the two are
        /// not linked.
        /// </summary>
        private int _VoltageCureeCount;
        public int VoltageCureeCount
        {
            get { return _VoltageCureeCount; }
            set { _VoltageCureeCount = value; }
        }
        /// <summary>
        /// 发送电压控制的值
        /// </summary>
        private string conditioningType = "000";
        /// <summary>
        /// Default is the three-character string "000"; any other value is stored as given without
        /// a format check.
        /// </summary>
        public string ConditioningType
        {
            get { return conditioningType; }
            set { conditioningType = value; }
        }


        /// <summary>
        /// 蜂鸣器
        /// </summary>
        private CsBuzzer _buzzer;
        /// <summary>
        /// Null until assigned, because no constructor creates it; callers must check before use.
        /// Rlay follows the same rule.
        /// </summary>
        public CsBuzzer Buzzer
        {
            get { return _buzzer; }
            set { _buzzer = value; }
        }

        /// <summary>
        /// 继电器
        /// </summary>
        private mRlay _rlay;
        public mRlay Rlay
        {
            get { return _rlay; }
            set { _rlay = value; }
        }

        /// <summary>
        /// 烟感状态
        /// </summary>
        private string smoke_state;
        public string Smoke_state
        {
            get { return smoke_state; }
            set { smoke_state = value; }
        }


        #endregion

        #region 设备属性

        /// <summary>
        /// 设备IP
        /// </summary>
        private String ip;

        /// <summary>
        /// 设备IP
        /// </summary>
        public String Ip
        {
            // Set by both argument-taking constructors; with the parameterless one it stays null.
            get { return ip; }
            set { ip = value; }
        }

        private string hideIp;

        public string HideIp
        {
            get { return hideIp; }
            set { hideIp = value; }
        }

        /// <summary>
        /// The field is public and also wrapped by EditionInfo, so writes through either one change
        /// the same value.
        /// </summary>
        public string editionInfo;

        public string EditionInfo
        {
            get { return editionInfo; }
            set { editionInfo = value; }
        }

        /// <summary>
        /// 设备端口
        /// </summary>
        private int duankong;

        /// <summary>
        /// 设备端口
        /// </summary>
        public int Duankong
        {
            // Defaults to 0 when the parameterless constructor is used, which is not a usable port
            // number for a connection.
            get { return duankong; }
            set { duankong = value; }
        }

        private List<TantouModel> tantoulist;
        /// <summary>
        /// Internal, so only code in the same assembly can reach it. It starts null because no
        /// constructor creates the list, so callers must assign a list before adding to it.
        /// </summary>
        internal List<TantouModel> Tantoulist
        {
            get { return tantoulist; }
            set { tantoulist = value; }
        }

        #endregion
    }
}
