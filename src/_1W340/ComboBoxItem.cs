namespace _1W340
{
    /// <summary>
    /// 下拉框的项: 显示文字与对应的值
    /// </summary>
    public class ComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
