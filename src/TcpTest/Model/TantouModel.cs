using _1W340;

namespace TcpTest.Model
{
    /// <summary>
    /// 探头信息
    /// </summary>
    public class TantouModel
    {
        /// <summary>
        /// 探头Id
        /// </summary>
        public string TantouId { get; set; }
        /// <summary>
        /// 探头类型: SH10, DS18B20, FM75, Max6675, AD, PIO, _A, _V
        /// </summary>
        public string TantouType { get; set; }
        /// <summary>
        /// 探头名称
        /// </summary>
        public string Tantouname { get; set; }
        /// <summary>
        /// 用户设置的探头名称
        /// </summary>
        public string ProbeUserName { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public double Tem { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public double? Hum { get; set; }
        /// <summary>
        /// 温度校验值
        /// </summary>
        public double Temxiaoyan { get; set; }
        /// <summary>
        /// 湿度校验值
        /// </summary>
        public double HumCalib { get; set; }
        /// <summary>
        /// AD校验值
        /// </summary>
        public double[] Adxiaoyan { get; set; }
        public double Maxtem { get; set; }
        public double Mintem { get; set; }
        public double Avgtem { get; set; }
        public double Maxhum { get; set; }
        public double Minhum { get; set; }
        public double Avghum { get; set; }
        /// <summary>
        /// 求平均值的次数
        /// </summary>
        public int Avgcount { get; set; }
        /// <summary>
        /// 报警值(上限)
        /// </summary>
        public double? AlarmValue { get; set; }
        /// <summary>
        /// 延迟值(下限)
        /// </summary>
        public double? DelayValue { get; set; }
        public double? HumiUpperlimit { get; set; }
        public double? HumiLowerlimit { get; set; }
        /// <summary>
        /// 是否已加载
        /// </summary>
        public bool Isload { get; set; }
        /// <summary>
        /// 红外报警设置
        /// </summary>
        public GeneralModel GeneralClass { get; set; }
        /// <summary>
        /// SH10湿度连续错误次数
        /// </summary>
        public int Shhumerrornum { get; set; }
        /// <summary>
        /// IO板备
        /// </summary>
        public string Iobanbei { get; set; }
        /// <summary>
        /// IO状态
        /// </summary>
        public int Iostate { get; set; }
    }
}
