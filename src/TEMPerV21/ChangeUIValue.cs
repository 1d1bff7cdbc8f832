using System.Collections.Generic;
using System.Windows.Forms;
using TcpTest.Model;


namespace TEMPerV21
{
    /// <summary>
    /// 修改UI的值
    /// </summary>
    /// <param name="lblTxt">label的值</param>
    /// <param name="ii">对应的List位置</param>
    /// <param name="jj">对应的联级按钮位置</param>
    /// <param name="msg">显示内容</param>
    public delegate void changeUIValue(Label lblTxt, int ii, int jj, string msg);
    /// <summary>
    /// Passes alarm data per address so that mail can be sent off the UI thread.
    /// </summary>
    public delegate void mysendmail(string ip, Dictionary<string, List<TantouModel>> tantou);
    public delegate void xianshijindu();
}
