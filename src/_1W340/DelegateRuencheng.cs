/*
 * Declares only delegate types with no code. Each fixes the parameter list that a matching method
 * must have, mostly WinForms controls paired with values or a DeviceModel.
 */
using System.Windows.Forms;
using MultiHeaderDataGridView;
using TcpTest.Model;


namespace _1W340
{
    #region 委托
    public delegate void cleargv(DataGridView gv1, DataGridView gv2);
    public delegate void labelText(int zongshu, int value);
    /// <summary>
    /// 设置TexTbox值
    /// </summary>
    /// <param name="txttext">textbox</param>
    /// <param name="ms">值</param>
    public delegate void changtext1(TextBox txttext, string ms);
    public delegate void changgv1(DataGridView gv, object[] o);

    /// <summary>
    /// 绑定树
    /// </summary>
    public delegate void bindtreiw();
    public delegate void changRtext(RichTextBox richtextbox, object[] textvalue);
    /// <summary>
    /// Unlike changRtext, this takes text as a string array plus an int count.
    /// </summary>
    public delegate void newchangRtext(RichTextBox richtextbox, string[] strs, int shcount);
    public delegate void changgv(DeviceModel device, DataGridView gv, object[] o, object[] oo);
    /// <summary>
    /// CurDeleg and AlarmFunction have the same signature but are distinct types, so an instance of
    /// one cannot be assigned to the other directly.
    /// </summary>
    public delegate void CurDeleg(DeviceModel device);
    /// <summary>
    /// 改变label的值
    /// </summary>
    public delegate void changlbl(RadioButton radio0, RadioButton radio1, Label lbl1, Label kongzhi, Label lblbaojin, Label lblchizhi, string lbltext1, string lbltext2, DeviceModel device);
    /// <summary>
    /// Shares changgv's first four parameters and adds two strings.
    /// </summary>
    public delegate void changgvt(DeviceModel device, DataGridView gv, object[] o, object[] oo, string str, string changgvtText);
    public delegate void AlarmFunction(DeviceModel device);
    /// <summary>
    /// 展示树
    /// </summary>
    /// <param name="index"></param>
    public delegate void SelNode(int index);
    public delegate void set(string ip, string msg);

    #endregion
}
