/*
 * Handles device alarms, display refreshes and startup loading for the main form. The alarm
 * methods check the four voltages against each device's high and low limits and build an alarm
 * text. That text is then e-mailed in the background and the configured sound file is played
 * through the embedded media player, depending on user settings. The refresh methods rewrite rich
 * text boxes, labels and data grids, and flip their colour or font on every call so that each
 * update is visible. chang adds numbered log rows under a per-device limit, and timerload_Tick
 * loads every device once before enabling RealTempTimer. Most status output replaces
 * tbxmessage.Text, and the Language setting picks English when true and Chinese when false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TEMPerV21;
using Microsoft.Win32;
using _1W340.ADL;
using TcpTest.Model;
using AxWMPLib;
using TcpTest.ADL;

namespace _1W340
{
    public partial class MainForm : Form
    {
        #region 设备报警
        /// <summary>
        /// Raises the sound and e-mail alarm for one device. It uses the text from sendmsg and does
        /// nothing beyond counting the call when checkset() returns false.
        /// </summary>
        public void Alarm(DeviceModel device)
        {
            // The counter is advanced before the checkset gate, so it counts every call, including
            // calls that go on to raise nothing.
            index++;
            if (!checkset())
            { }
            else
            {
                //report message warning
                string str1 = sendmsg(device);
                WMPLib.WMPPlayState str;
                if (Properties.Settings.Default.EmailFunction)
                {
                    // If sendmsg returned only the bare header with the device name and IP, there
                    // are no alarm details, and both the e-mail branch and the sound branch treat
                    // this as nothing to report.
                    if (str1 != "Read the data sent alarm\nDevice Name:" + device.DeviceName + "\nDevice IP:" + device.HideIp + "\n")
                    {
                        //开起发送邮件 
                        if (emial.AlertCheckeEmail())
                        {
                            // The timestamp is added only after the header comparison has already
                            // passed, so the sound check below gets the same outcome whether or
                            // not this line ran.
                            str1 += "DateTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                            //发送邮件,使用异步发送来防止界面卡死
                            baojinmail = new emaildelege(emial.SendbaojinMail);
                            // BeginInvoke runs SendbaojinMail on a thread-pool thread with no
                            // callback and no EndInvoke, so the UI does not wait for the send and
                            // its outcome is not seen here.
                            baojinmail.BeginInvoke(str1, null, null);
                            if (Properties.Settings.Default.Language)
                            {
                                // Assigning Text replaces the whole status box, so a later sound
                                // message in this same call overwrites this e-mail notice.
                                tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ": Equipment alarm has been sent e-mail!\n";
                            }
                            else
                            {
                                tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ":设备报警已发送邮件!\n";
                            }
                        }
                    }

                }
                if (Properties.Settings.Default.SoundFunction)
                {
                    if (str1 != "Read the data sent alarm\nDevice Name:" + device.DeviceName + "\nDevice IP:" + device.HideIp + "\n")
                    {
                        //开起声音报警
                        axWindowsMediaPlayer1.URL = Properties.Settings.Default.SoundPath;
                        // Starts the file named by SoundPath, and isplay records that an alarm
                        // sound is now running.
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                        str = axWindowsMediaPlayer1.playState;
                        isplay = true;
                        if (Properties.Settings.Default.Language)
                        {
                            tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ": Device sounds an alarm" + "\n";
                        }
                        else
                        {
                            tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ":设备报警已开启报警声音" + "\n";
                        }

                    }
                    else
                    {
                        // A call with no alarm details stops any sound that an earlier alarm
                        // started.
                        isplay = false;
                        axWindowsMediaPlayer1.Ctlcontrols.stop();
                    }
                }
                else
                {
                    isplay = false;
                    // Turning the sound setting off also silences a sound that is already playing
                    // on the next call.
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                }
            }
        }

        /// <summary>
        /// Returns true when any of the four voltages is strictly above its high limit or strictly
        /// below its low limit. Both limit arrays need at least four entries.
        /// </summary>
        public bool CheckVoltgateIsAlarm(DeviceModel device)
        {

            bool flag = false;
            int i = 0;
            // i and j always advance together, so pass j reads Voltage(j+1) and compares it with
            // the limits at index j.
            for (int j = 0; j < 4; j++)
            {

                double currValue = 0;

                if (i == 0)
                {
                    currValue = (double)device.Voltage1;
                }
                if (i == 1)
                {
                    currValue = (double)device.Voltage2;
                }
                if (i == 2)
                {
                    currValue = (double)device.Voltage3;
                }
                if (i == 3)
                {
                    currValue = (double)device.Voltage4;
                }

                // The comparisons are strict. For example, with VoltageHeightAlarmValue[1] = 5, a
                // Voltage2 of 5.1 sets the flag but a Voltage2 of exactly 5 does not.
                if (currValue > device.VoltageHeightAlarmValue[j])
                {

                    flag = true;

                }

                if (currValue < device.VoltageLowAlarmValue[j])
                {
                    flag = true;

                }
                i++;
            }

            // The loop does not stop at the first hit, but the result is the same, because once
            // the flag is set it is never cleared.
            return flag;

        }

        /// <summary>
        /// Builds a full reading report and raises the alarm when CheckVoltgateIsAlarm finds a
        /// voltage out of limits. Unlike Alarm, it skips the checkset gate, the index counter and
        /// the AlertCheckeEmail check.
        /// </summary>
        public void ReadDataAlarm(DeviceModel device)
        {
            if (CheckVoltgateIsAlarm(device))
            {
                // The report puts the timestamp right after the first line, then adds one voltage
                // line and then up to four value lines.
                string str = "Read the data sent alarm\nDateTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\nDevice Name:" + device.DeviceName + "\nDevice IP:" + device.HideIp + "\n";

                // Only readings strictly between -6 and 6 are printed, so a value of exactly ±6 or
                // beyond is reported as Overflow.
                if (device.Voltage1 < 6 && device.Voltage1 > -6)
                {

                    double void1 = (double)device.Voltage1;
                    string realVoltage1 = "";
                    if (Properties.Settings.Default.VoltageUnit == false)//false代表V不选中mv单位repot
                    {
                        // When VoltageUnit is false, volts are shown as millivolts rounded to four
                        // decimals. For example, 0.0123456789 V becomes 12.3456789, which is
                        // printed as 12.3457mV.
                        realVoltage1 = Math.Round(void1 * 1000, 4).ToString() + "mV";
                    }
                    else
                        realVoltage1 = void1.ToString() + "V";
                    // Channels 1 to 3 end with a tab and channel 4 ends with a newline, so the
                    // four voltages share one line.
                    str += "Voltage 1:" + realVoltage1 + "\t";
                }
                else
                {
                    str += "Voltage 1:Overflow" + "\t";
                }

                if (device.Voltage2 < 6 && device.Voltage2 > -6)
                {
                    double void1 = (double)device.Voltage2;
                    string realVoltage1 = "";
                    if (Properties.Settings.Default.VoltageUnit == false)//false代表V不选中mv单位repot
                    {
                        realVoltage1 = Math.Round(void1 * 1000, 4).ToString() + "mV";
                    }
                    else
                        realVoltage1 = void1.ToString() + "V";
                    str += "Voltage 2:" + realVoltage1 + "\t";
                }
                else
                {
                    str += "Voltage 2:Overflow" + "\t";
                }

                if (device.Voltage3 < 6 && device.Voltage3 > -6)
                {
                    double void1 = (double)device.Voltage3;
                    string realVoltage1 = "";
                    if (Properties.Settings.Default.VoltageUnit == false)//false代表V不选中mv单位repot
                    {
                        realVoltage1 = Math.Round(void1 * 1000, 4).ToString() + "mV";
                    }
                    else
                        realVoltage1 = void1.ToString() + "V";
                    str += "Voltage 3:" + realVoltage1 + "\t";
                }
                else
                {
                    str += "Voltage 3:Overflow" + "\t";
                }

                if (device.Voltage4 < 6 && device.Voltage4 > -6)
                {
                    double void1 = (double)device.Voltage4;
                    string realVoltage1 = "";
                    if (Properties.Settings.Default.VoltageUnit == false)//false代表V不选中mv单位repot
                    {
                        realVoltage1 = Math.Round(void1 * 1000, 4).ToString() + "mV";
                    }
                    else
                        realVoltage1 = void1.ToString() + "V";
                    str += "Voltage 4:" + realVoltage1 + "\n";
                }
                else
                {
                    str += "Voltage 4:Overflow" + "\n";
                }
                // A value line appears only when the ChannelValue1 entry exists. The number itself
                // comes from ChannelValue, and "error" is printed when that entry is null.
                if (device.ChannelValue1[0] != null)
                {
                    if (device.ChannelValue[0] != null)
                    {
                        if (Properties.Settings.Default.CustomUnits != "")
                        {
                            // A non-empty CustomUnits setting is appended directly after the
                            // number, with no space.
                            str += "Value1:" + device.ChannelValue[0].Value.ToString() + Properties.Settings.Default.CustomUnits + "\n";
                        }
                        else
                            str += "Value1:" + device.ChannelValue[0].Value.ToString() + "\n";

                    }
                    else
                    {
                        str += "Value1:error" + "\n";
                    }
                }

                if (device.ChannelValue1[1] != null)
                {
                    if (device.ChannelValue[1] != null)
                    {
                        if (Properties.Settings.Default.CustomUnits != "")
                        {
                            str += "Value2:" + device.ChannelValue[1].Value.ToString() + Properties.Settings.Default.CustomUnits + "\n";
                        }
                        else
                            str += "Value2:" + device.ChannelValue[1].Value.ToString() + "\n";
                    }
                    else
                    {
                        str += "Value2:error" + "\n";
                    }
                }

                if (device.ChannelValue1[2] != null)
                {
                    if (device.ChannelValue[2] != null)
                    {
                        if (Properties.Settings.Default.CustomUnits != "")
                        {
                            str += "Value3:" + device.ChannelValue[2].Value.ToString() + Properties.Settings.Default.CustomUnits + "\n";
                        }
                        else
                            str += "Value3:" + device.ChannelValue[2].Value.ToString() + "\n";
                    }
                    else
                    {
                        str += "Value3:error" + "\n";
                    }
                }

                if (device.ChannelValue1[3] != null)
                {
                    if (device.ChannelValue[3] != null)
                    {
                        if (Properties.Settings.Default.CustomUnits != "")
                        {
                            str += "Value4:" + device.ChannelValue[3].Value.ToString() + Properties.Settings.Default.CustomUnits + "\n";
                        }
                        else
                            str += "Value4:" + device.ChannelValue[3].Value.ToString() + "\n";
                    }
                    else
                    {
                        str += "Value4:error" + "\n";
                    }
                }

                // The e-mail is sent whenever the setting is on, with no AlertCheckeEmail check,
                // again on a background thread without waiting.
                if (Properties.Settings.Default.EmailFunction)
                {
                    //发送邮件,使用异步发送来防止界面卡死
                    baojinmail = new emaildelege(emial.SendbaojinMail);
                    baojinmail.BeginInvoke(str, null, null);
                    if (Properties.Settings.Default.Language)
                    {
                        tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ": Equipment alarm has been sent e-mail!\n";
                    }
                    else
                    {
                        tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ":设备报警已发送邮件!\n";
                    }
                }

                // As in Alarm, the sound notice replaces the e-mail notice in the status box.
                if (Properties.Settings.Default.SoundFunction)
                {
                    //开起声音报警
                    axWindowsMediaPlayer1.URL = Properties.Settings.Default.SoundPath;
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                    WMPLib.WMPPlayState state = axWindowsMediaPlayer1.playState;
                    isplay = true;
                    if (Properties.Settings.Default.Language)
                    {
                        tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ": Device sounds an alarm" + "\n";
                    }
                    else
                    {
                        tbxmessage.Text = DateTime.Now.ToString() + "  " + device.HideIp + ":设备报警已开启报警声音" + "\n";
                    }
                }
                else
                {
                    // With sound turned off, any playing alarm is stopped and isplay is cleared.
                    isplay = false;
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                }
            }
        }

        #endregion

        #region 更新数据显示

        /// <summary>
        ///更新RichTextBox列表，每次重置所有值
        /// </summary>
        /// <param name="shcount">判断是否是24小时统计表 不是观察值表为0 是24小时统计表则为1</param>
        public void newRtext(RichTextBox richtextbox, string[] strs, int shcount)
        {
            string str = "";
            if (Properties.Settings.Default.Language)
                str = "NO\t\tProbe\tTemp\t\tMaxTemp\t\tAvgTemp\t\tMinTemp\n";
            else
                str = "编号\t\t探头\t\t温度\t\t最大温度\t\t平均温度\t\t最小温度\n";
            // Any positive shcount switches to the ten-column header with both temperature and
            // humidity, and also to ten fields per row below.
            if (shcount > 0)
            {
                if (Properties.Settings.Default.Language)
                    str = "NO  Probe  Temp  MaxTemp  AvgTemp  MinTemp  Hum  MaxHum  AvgHum  MinHum\n";
                else
                    str = "编号  探头  温度 最大温度 平均温度 最小温度 湿度 最大湿度 平均湿度 最小湿度\n";
            }
            int k = 0;
            int j = 0;
            string str1 = null;

            if (shcount == 0)
            {
                // k is shared by all passes, so each pass continues where the previous one
                // stopped. For 12 items, pass 0 writes items 0–5 plus a newline and pass 1 writes
                // items 6–11. Items past the last full row are dropped.
                for (int i = 0; i < strs.Length / 6; i++)
                {

                    for (; k < strs.Length; k++)
                    {

                        // After six fields the row ends and the loop breaks without advancing k,
                        // so strs[k] opens the next row. The last row gets no trailing newline.
                        if (j > 5)
                        {
                            str1 += "\n";
                            j = 0;
                            break;
                        }
                        // The last field of a row gets no separator, and every other field gets
                        // two tabs.
                        if (j == 5)
                        {
                            str1 += strs[k];

                        }
                        else
                        {
                            str1 += strs[k] + "\t\t";
                        }
                        j++;
                    }

                }
            }
            else
            {
                for (int i = 0; i < strs.Length / 10; i++)
                {

                    for (; k < strs.Length; k++)
                    {

                        if (j > 9)
                        {
                            str1 += "\n";
                            j = 0;
                            break;
                        }
                        if (j == 9)
                        {
                            str1 += strs[k];

                        }
                        else
                        {
                            str1 += strs[k] + "     ";
                        }
                        j++;
                    }
                }

            }

            // Flipping between blue and red on every call makes each refresh visible. Any colour
            // other than blue becomes blue.
            if (richtextbox.ForeColor == Color.Blue)
            {
                richtextbox.ForeColor = Color.Red;
            }
            else
            {
                richtextbox.ForeColor = Color.Blue;
            }

            // When strs holds fewer items than one row, str1 stays null, and concatenating it
            // leaves only the header.
            str += str1;
            richtextbox.Text = str;
        }




        /// <summary>
        ///  数据采集表颜色闪烁
        /// </summary>
        public void SetVolagteRichText(RichTextBox richtextbox, string[] strs, int shcount)
        {
            // The ten-column voltage header is used whatever shcount is, although shcount still
            // decides whether rows hold six or ten fields.
            string str = "";
            if (Properties.Settings.Default.Language)
                str = "NO    Channel    Voltage    MaxVoltage    MinVoltage    AvgVoltage    Value     MaxValue    MinValue    AvgValue\n";
            else
                str = "编号   通道   电压   最大电压   最小电压   平均电压   定义值   最大值   最小值   平均值\n";
            int k = 0;
            int j = 0;
            string str1 = null;

            if (shcount == 0)
            {
                // The grouping is the same as in newRtext: a shared k, a newline after each full
                // row, and a dropped partial tail.
                for (int i = 0; i < strs.Length / 6; i++)
                {

                    for (; k < strs.Length; k++)
                    {

                        if (j > 5)
                        {
                            str1 += "\n";
                            j = 0;
                            break;
                        }
                        if (j == 5)
                        {
                            str1 += strs[k];
                        }
                        else
                        {
                            str1 += strs[k] + "\t";
                        }
                        j++;

                    }

                }
            }
            else
            {
                for (int i = 0; i < strs.Length / 10; i++)
                {

                    for (; k < strs.Length; k++)
                    {

                        if (j > 9)
                        {
                            str1 += "\n";
                            j = 0;
                            break;
                        }
                        if (j == 9)
                        {
                            str1 += strs[k];

                        }
                        else
                        {
                            // Ten-field rows use seven spaces between fields, while six-field rows
                            // use a single tab.
                            str1 += strs[k] + "       ";
                        }
                        j++;
                    }

                }
            }
            if (richtextbox.ForeColor == Color.Blue)
            {
                richtextbox.ForeColor = Color.Red;
            }
            else
            {
                richtextbox.ForeColor = Color.Blue;
            }

            str += str1;
            richtextbox.Text = str;
        }

        #endregion

        #region 数据信息显示
        public void setmsg(string msg)
        {
            // Replaces the whole status box with a timestamped message rather than appending to
            // it.
            tbxmessage.Text =  DateTime.Now.ToString()+":"+msg;
        }

        public void setvalue(string ip, string msg)
        {
            string value = DateTime.Now.ToString() + ":" + ip + ":" + msg + "\n";

            // Like setmsg, but it names the device IP and ends the line with a newline.
            tbxmessage.Text = value;
        }

        public void changrichtext(RichTextBox tichtextbox, object[] o)
        {
            string str = "NO\t\tprobe\tTem\t\t\n";

            int k = 0;
            int j = 0;
            string str1 = null;
            // Splits o into rows of three. Each element's ToString() is called, so a null element
            // throws.
            for (int i = 0; i < o.Length / 3; i++)
            {

                int a = 0;

                for (; k < o.Length; k++)
                {
                    if (j > 2)
                    {
                        str1 += "\n";
                        j = 0;
                        break;
                    }
                    // Here the third field also gets a trailing tab before the row's newline.
                    if (j == 2)
                        str1 += o[k].ToString() + "\t";
                    else
                        str1 += o[k].ToString() + "\t\t";
                    a++;
                    j++;
                }

            }

            if (tichtextbox.ForeColor == Color.Blue)
            {
                tichtextbox.ForeColor = Color.Red;
            }
            else
            {
                tichtextbox.ForeColor = Color.Blue;
            }

            str += str1;
            tichtextbox.Text = str;
        }

        /// <summary>
        /// Refreshes one device's status labels and relay radio buttons. Each of the four labels
        /// flips between red and gray on every call to show the update.
        /// </summary>
        public void changlbltext(RadioButton radio0, RadioButton radio1, Label lbl1, Label lblkongzhi, Label lblbaoji, Label lblchizhi,
            string lbltext1, string lbltext2, DeviceModel device)
        {
            if (lblbaoji.ForeColor == Color.Red)
            {
                lblbaoji.ForeColor = Color.Gray;
            }
            else
            {
                lblbaoji.ForeColor = Color.Red;
            }

            if (lblchizhi.ForeColor == Color.Red)
            {
                lblchizhi.ForeColor = Color.Gray;
            }
            else
            {
                lblchizhi.ForeColor = Color.Red;
            }

            if (lblkongzhi.ForeColor == Color.Red)
            {
                lblkongzhi.ForeColor = Color.Gray;
            }
            else
            {
                lblkongzhi.ForeColor = Color.Red;
            }
            if (lbl1.ForeColor == Color.Red)
            {
                lbl1.ForeColor = Color.Gray;
            }
            else
            {
                lbl1.ForeColor = Color.Red;
            }
            if (lblbaoji != null)
            {
                if (device.Paojintem != null)
                    lblbaoji.Text = device.Paojintem.ToString();
                else
                    lblbaoji.Text = "Empty";
            }
            if (lblchizhi != null)
            {
                if (device.Chizhitem != null)
                    lblchizhi.Text = device.Chizhitem.ToString();
                else
                    lblchizhi.Text = "Empty";
            }
            if (lblkongzhi != null)
            {
                if (device.Kongzhitantou == null)
                {
                    lblkongzhi.Text = "Empty";
                }
                else
                {
                    // Kongzhitantou is converted to an integer and used as an index into
                    // Tantoulist, so it has to be numeric and within that list.
                    int index = System.Convert.ToInt32(device.Kongzhitantou);
                    lblkongzhi.Text = device.Tantoulist[index].Tantouname;
                }

            }
            if (label1 != null)
            {

                lbl1.Text = device.InPutStatus.ToString();

            }
            // Marks the device as having had its message shown.
            device.Ismsg = true;
            // Only status 1 or 0 changes the radio pair, and any other value leaves the previous
            // choice as it was.
            if (device.InRelayStatus == 1)
            {
                radio1.Checked = true;
                radio0.Checked = false;
            }
            if (device.InRelayStatus == 0)
            {
                radio0.Checked = true;
                radio1.Checked = false;
            }
            // Focus is moved to the input-status label after the refresh.
            lbl1.Focus();
        }

        /// <summary>
        /// Writes the four raw voltages with a "V" suffix and flips each label between red and
        /// blue. Unlike the alarm report, there is no millivolt conversion and no overflow check
        /// here.
        /// </summary>
        public void ChangVoltageValue(Label lbl1, Label lbl2, Label lbl3, Label lbl4, DeviceModel device)
        {

            if (lbl1.ForeColor == Color.Red)
            {
                lbl1.ForeColor = Color.Blue;
            }
            else
            {
                lbl1.ForeColor = Color.Red;
            }
            lbl1.Text = device.Voltage1.ToString()+"V";

            if (lbl2.ForeColor == Color.Red)
            {
                lbl2.ForeColor = Color.Blue;
            }
            else
            {
                lbl2.ForeColor = Color.Red;
            }
            lbl2.Text = device.Voltage2.ToString()+"V";

            if (lbl3.ForeColor == Color.Red)
            {
                lbl3.ForeColor = Color.Blue;
            }
            else
            {
                lbl3.ForeColor = Color.Red;
            }
            lbl3.Text = device.Voltage3.ToString()+"V";

            if (lbl4.ForeColor == Color.Red)
            {
                lbl4.ForeColor = Color.Blue;
            }
            else
            {
                lbl4.ForeColor = Color.Red;
            }
            lbl4.Text = device.Voltage4.ToString()+"V";

        }

        /// <summary>
        /// 添加观察值数据
        /// </summary>
        public void chang(DeviceModel device, DataGridView gv, object[] o, object[] oo, string alrstring, string alrstringText)
        {
            object a = new object();

            // A grid whose only columns are "NO" and "time" is taken as having no data columns, so
            // nothing is counted or logged.
            if (gv.Columns[0].HeaderText == "NO" && gv.Columns[1].HeaderText == "time" && gv.Columns.Count == 2)
            {
                //表格没有数据跳出
            }
            else
            {
                try
                {
                    // FileCount rises on every logged reading, even when the grid row is not
                    // added, and numbers the record passed to the file writer through oo[0].
                    device.FileCount += 1;
                    oo[0] = device.FileCount;

                    bool islog = false;
                    // A MaxLogNum of 0 means there is no limit, so every reading gets the next
                    // Logid and a new row.
                    if (Properties.Settings.Default.MaxLogNum == 0)
                    {
                        device.Logid += 1;
                        logId = device.Logid;
                        o[0] = logId;
                        int currentIndex = gv.Rows.Add(o);//后来添加的数据显示在表中的底部
                        if (!string.IsNullOrEmpty(alrstring))
                        {
                            // Any column whose trimmed header text occurs in alrstring is shown in
                            // red. The match is by substring, so a header contained in another
                            // name also matches.
                            for (int i = 0; i < gv.Columns.Count; i++)
                            {
                                //单独验证报警一列，如果存在需要单独做一次报警字符串匹配
                                if (alrstring.Contains(gv.Columns[i].HeaderText.Trim()))
                                {
                                    gv.Rows[currentIndex].Cells[i].Style.ForeColor = Color.Red;
                                }
                            }
                        }
                        gv.Rows[currentIndex].Selected = true;
                        // Scrolling to the last row keeps the newest reading in view.
                        gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                    }

                    else if (Properties.Settings.Default.MaxLogNum < device.Logid + 1)
                    {
                        // This branch runs once the next id would pass the limit. For example,
                        // with MaxLogNum = 100, a Logid of 100 enters it but a Logid of 99 adds
                        // row 100 normally. With LogIsClear off, no row is added and a notice is
                        // shown instead.
                        if (Properties.Settings.Default.LogIsClear == false)
                        {
                            islog = true;
                            string txt = "";
                            if (Properties.Settings.Default.Language)
                            {
                                if (device.DeviceName == null)
                                    txt = device.HideIp + ": Reached the maximum number of log records log data will no longer\n";
                                else
                                    txt = device.DeviceName + "(" + device.HideIp + ") : Reached the maximum number of log records log data will no longer\n";
                            }
                            else
                            {
                                if (device.DeviceName == null)
                                    txt = device.HideIp + ":日志数据达到设置的最大值，将不再记录\n";
                                else
                                    txt = device.DeviceName + "(" + device.HideIp + "):日志数据达到设置的最大值，将不再记录\n";
                            }
                            tbxmessage.Text =  DateTime.Now.ToString()+txt;
                        }
                        else
                        {
                            // With LogIsClear on, the grid is emptied and numbering starts again,
                            // so the new row gets id 1.
                            device.Logid = 0;
                            gv.Rows.Clear();
                            device.Logid += 1;
                            logId = device.Logid;
                            o[0] = logId;
                            int currentIndex = gv.Rows.Add(o);//后来添加的数据显示在表中的底部

                            if (!string.IsNullOrEmpty(alrstring))
                            {
                                for (int i = 0; i < gv.Columns.Count; i++)
                                {
                                    //单独验证报警一列，如果存在需要单独做一次报警字符串匹配
                                    if (alrstring.Contains(gv.Columns[i].HeaderText.Trim()))
                                    {
                                        gv.Rows[currentIndex].Cells[i].Style.ForeColor = Color.Red;
                                    }
                                }
                            }
                            gv.Rows[currentIndex].Selected = true;
                            gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                        }
                    }
                    else
                    {
                        device.Logid += 1;
                        logId = device.Logid;
                        o[0] = logId;
                        int currentIndex = gv.Rows.Add(o);//后来添加的数据显示在表中的底部

                        if (!string.IsNullOrEmpty(alrstring))
                        {
                            for (int i = 0; i < gv.Columns.Count; i++)
                            {
                                //单独验证报警一列，如果存在需要单独做一次报警字符串匹配
                                if (alrstring.Contains(gv.Columns[i].HeaderText.Trim()))
                                {
                                    gv.Rows[currentIndex].Cells[i].Style.ForeColor = Color.Red;
                                }
                            }
                        }
                        gv.Rows[currentIndex].Selected = true;
                        gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                    }


                    // The file write runs even when the log limit stopped the grid row, so the
                    // file can keep growing past MaxLogNum.
                    if (Properties.Settings.Default.WriteDataText)
                    {
                        CSVDemo.WriteTxt(device, oo, alrstring, gv, this, alrstringText);
                    }

                    //告警窗口提示
                    
                    if (!string.IsNullOrEmpty(alarmStr))
                    {
                        // A pending alarm text opens the alarm window and is then cleared, so each
                        // text is shown only once. With no pending text, any alarm display is
                        // removed.
                        alarmWindow(alarmStr);
                        alarmStr = "";
                    }
                    else
                    {
                        // Any exception in the steps above ends the method silently, and the steps
                        // after it are skipped.
                        removeAlarm();
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// 温度表纵向滚动
        /// </summary>
        public void Changtongji(DataGridView gv, object[] o)
        {
            // Font.Equals compares the name, size, style and unit, so the default font flips
            // between Tahoma 14 and Tahoma 18 on each call.
            Font xinfont = new Font("Tahoma", 14);
            if (gv.DefaultCellStyle.Font.Equals(xinfont))
            {
                gv.DefaultCellStyle.Font = new Font("Tahoma", 18);
            }
            else
            {
                gv.DefaultCellStyle.Font = xinfont;
            }

            int k = 0;
            int j = 0;
            object[] ant = null;
            // Groups o into rows of four with a shared k, in the same way as the text tables.
            // Leftover items that do not fill a row are dropped.
            for (int i = 0; i < o.Length / 4; i++)
            {

                int a = 0;
                ant = new object[4];
                for (; k < o.Length; k++)
                {

                    if (j >= 4)
                    {
                        j = 0;
                        break;
                    }

                    ant[a] = o[k];

                    a++;
                    j++;
                }


                // Each row is added, selected and scrolled into view on its own. A failure skips
                // only that row and the loop moves on to the next one.
                try
                {
                    int currentIndex = gv.Rows.Add(ant);
                    gv.Rows[currentIndex].Selected = true;
                    gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// 温度表横向滚动
        /// </summary>
        public void changshi(DataGridView gv, object[] o)
        {

            // Flips the font size in the same way as Changtongji, before the placeholder-grid
            // check.
            Font xinfont = new Font("Tahoma", 14);
            if (gv.DefaultCellStyle.Font.Equals(xinfont))
            {
                gv.DefaultCellStyle.Font = new Font("Tahoma", 18);
            }
            else
            {
                gv.DefaultCellStyle.Font = xinfont;
            }

            try
            {

                // The placeholder check sits inside the try, so an error in it also ends the
                // method quietly.
                if (gv.Columns[0].HeaderText == "NO" && gv.Columns[1].HeaderText == "time" && gv.Columns.Count == 2)
                {
                    //表格没有数据跳出
                    return;
                }

                int k = 0;
                int j = 0;
                object[] ant = null;
                for (int i = 0; i < o.Length / 4; i++)
                {

                    int a = 0;
                    ant = new object[4];
                    for (; k < o.Length; k++)
                    {

                        if (j >= 4)
                        {
                            j = 0;
                            break;
                        }

                        ant[a] = o[k];

                        a++;
                        j++;
                    }

                    // Rows are added without being selected or scrolled, and one failure stops all
                    // the remaining rows.
                    gv.Rows.Add(ant);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 清空当前表格中记录
        /// </summary>
        public void clearchang(DataGridView gv1, DataGridView gv2)
        {
            // Only the second grid's rows are removed, and its columns stay as they are.
            gv2.Rows.Clear();
        }
        #endregion

        #region 更改搜索节点

        /// <summary>
        /// 尝试搜索
        /// </summary>
        private void 尝试搜索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps a single SelectDevice window. An existing one is reused, and a new one is
            // created only when none is found.
            isfouce = true;
            bool flag = false;
            foreach (Form childfom in MdiChildren)
            {
                if ((childfom as Form).Name == "SelectDevice")
                {
                    if (!childfom.Visible)
                    {
                        // A hidden instance is moved to the top-left of the MDI area before it is
                        // shown again.
                        childfom.Location = new Point(0, 0);
                        childfom.Visible = true;
                    }
                    childfom.Activate();
                    flag = true;
                    break;
                }
            }
            // The new window gets this form both as its MDI parent and through mianForm, so it can
            // call back into the main form.
            if (flag == false)
                new SelectDevice() { MdiParent = this, mianForm = this }.Show();
        }

        #endregion

        #region TimerLoad
        /// <summary>
        /// 窗体加载时启动获取日志和温度显示
        /// </summary>
        private void timerload_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this load run only once.
            timerload.Enabled = false;

            foreach (var item in ArryModel.devicelist)
            {
                try
                {
                    // A device with no MAC gets one looked up from its IP before its log and
                    // display forms are loaded.
                    if (item.MAC == null || item.MAC == "")
                    {
                        string a = DBVellanix.GetRemoteMac(item.Ip);
                        item.MAC = a;
                    }
                    LoadLog(item);

                    // IsOneForm picks between the single real-time form and the per-device
                    // display. Loadcur runs in both cases.
                    if (Properties.Settings.Default.IsOneForm)
                        LoadRealTempForm(item);
                    else
                        NewLoadShi(item);
                    Loadcur(item);
                }
                catch (Exception)
                {
                    // An error is reported for each device that fails, and the loop moves on to
                    // the remaining devices.
                    if (Properties.Settings.Default.Language == false)
                        MessageBox.Show("非常抱歉！系统加载窗体时出现意外的错误!");
                    else
                        MessageBox.Show("Sorry! System when loading the form unexpected error!");
                }
            }
            try
            {
                // The XML step runs once, after all devices are loaded, and its errors are shown
                // with their message.
                LoadXML();

                XMLOperating.changnode(xmlurl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Polling and the stop button are enabled only after loading, and here the status line
            // is appended rather than replaced.
            RealTempTimer.Enabled = true;
            btnStop.Enabled = true;
            if (Properties.Settings.Default.Language)
                tbxmessage.AppendText(DateTime.Now.ToString() + "run device...\n");
            else
                tbxmessage.AppendText(DateTime.Now.ToString() + "准备读取设备...\n");
        }
        #endregion
    }
}
