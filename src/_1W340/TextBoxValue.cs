using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// 设置TexTbox值
    /// </summary>
    /// <param name="msg"></param>
    public delegate void settextmsg(string msg);
}
