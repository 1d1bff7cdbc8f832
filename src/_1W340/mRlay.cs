namespace _1W340
{
    /// <summary>
    /// 继电器的上下限温度与回差(1W340F/H)
    /// </summary>
    public class mRlay
    {
        /// <summary>
        /// 探头Id
        /// </summary>
        public string TantouId { get; set; }
        /// <summary>
        /// 上限温度值
        /// </summary>
        public string CeilingTemp { get; set; }
        /// <summary>
        /// 上限温度值回差温度
        /// </summary>
        public string CeilingHysteresisTemp { get; set; }
        /// <summary>
        /// 下限温度值
        /// </summary>
        public string LowerTemp { get; set; }
        /// <summary>
        /// 下限温度值回差温度
        /// </summary>
        public string LowerHysteresisTemp { get; set; }
    }
}
