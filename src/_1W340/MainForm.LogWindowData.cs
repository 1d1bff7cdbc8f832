/*
 * Builds display rows from one device's latest readings and pushes them into the grid of the
 * matching open log window. BindLog scans the open log forms for one whose Name equals the
 * device's HideIp and whose Tag converts to 0, then takes one of two paths. Type "F" devices get
 * voltage and channel rows, which go to ChangVoltage. All other devices get per-probe temperature
 * and humidity rows, alarm flags and alarm text, which go to chang. Both hand-offs go through
 * Invoke, so grid updates run on the form's thread, and any exception ends the call silently.
 */
using System;
using System.Windows.Forms;
using TcpTest.Model;
using System.IO.Ports;
using System.Net.Sockets;
using TcpTest.ADL;
using MultiHeaderDataGridView;
using MessageStruct;
using DotMSN;
using System.Linq;
using System.Management;

using System.Timers;
using System.Web;


namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 过滤表格数据
        /// </summary>
        /// <param name="device">设备</param>
    public  void BindLog(DeviceModel device)
        {
            try
            {
                // LogForm.loglist holds the open log windows. The loop stops at the first window
                // that matches, either by the return in the voltage branch or by the break at the
                // end.
                foreach (Form form in LogForm.loglist)
                {                   
                    // A window matches when its Name equals device.HideIp and its Tag converts to
                    // 0. Convert.ToInt32 returns 0 for a null Tag, so an untagged window with the
                    // right name also matches, while a Tag that cannot be converted throws and
                    // ends the call.
                    if (form.Name== device.HideIp && Convert.ToInt32(form.Tag) == 0)//电压

                    {               //电压
                       // Only one of these two grids is looked up per call: dataGridView in the
                       // Type "F" branch and dataGridView1 in the probe branch.
                       DataGridView dataGridView = null;
                        DataGridView dataGridView1;
                        // objvas has ten slots: slot 0 is never written, 1 to 4 take the four
                        // voltages, 5 to 8 the four channel values and 9 the time. wei below holds
                        // the same values in a second order.
                        object[] objvas = new object[10];

                        // Type "F" devices take the voltage path and return from inside it, so the
                        // probe code after this block never runs for them.
                        if (device.Type == "F")//电压
                        {                                            //电压改进已经有的空间
                            // Controls.Find with false searches only the form's direct children.
                            // If no "gvVoltage" grid is there, indexing [0] throws and the catch
                            // swallows it.
                            dataGridView = (DataGridView)(form.Controls.Find("gvVoltage", false)[0]);
                            // Bounds are strict, so a reading equal to Lowervoltage or
                            // VoltageCeiling also shows Overflow. In millivolt mode 1.23456789 V
                            // becomes Math.Round(1234.56789, 4) = 1234.5679, and the cell reads
                            // "1234.5679mV". In volt mode the double is shown unrounded with "V".
                            if ((device.Voltage1 > Lowervoltage) && (device.Voltage1 < VoltageCeiling))
                            {
                                // VoltageUnit true selects volts and false selects millivolts. The
                                // same test repeats for voltages 2 to 4 and again for the wei row
                                // below.
                                if (Properties.Settings.Default.VoltageUnit)
                                { objvas[1] = device.Voltage1 + "V"; }
                                else
                                { objvas[1] = Math.Round(device.Voltage1 * 1000, 4) + "mV"; }

                            }
                            else { objvas[1] = "Overflow"; }
                            if ((device.Voltage2 > Lowervoltage) && (device.Voltage2 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { objvas[2] = device.Voltage2 + "V"; }
                                else
                                { objvas[2] = Math.Round(device.Voltage2 * 1000, 4) + "mV"; }

                            }
                            else { objvas[2] = "Overflow"; }
                            if ((device.Voltage3 > Lowervoltage) && (device.Voltage3 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { objvas[3] = device.Voltage3 + "V"; }
                                else
                                { objvas[3] = Math.Round(device.Voltage3 * 1000, 4) + "mV"; }

                            }
                            else { objvas[3] = "Overflow"; }
                            // Voltage4 fills the last voltage slot, 4, and channel values start at
                            // slot 5.
                            if ((device.Voltage4 > Lowervoltage) && (device.Voltage4 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { objvas[4] = device.Voltage4 + "V"; }
                                else
                                { objvas[4] = Math.Round(device.Voltage4 * 1000, 4) + "mV"; }

                            }
                            else { objvas[4] = "Overflow"; }//

                            // A channel slot is filled only when ChannelValue1 has an entry at
                            // that index. If that entry is null, the slot stays null and the grid
                            // cell receives nothing, whereas a present ChannelValue1 entry with a
                            // null ChannelValue gives "error".
                            if (device.ChannelValue1[0] != null)//有几个传感器 需要检查
                            {
                                if (device.ChannelValue[0] != null)
                                {
                                    // A non-empty CustomUnits setting is appended as a suffix, so
                                    // a value of 12.5 with suffix "kPa" gives "12.5kPa". An empty
                                    // setting leaves the raw value object in the slot without
                                    // turning it into text.
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        objvas[5] = device.ChannelValue[0] + Properties.Settings.Default.CustomUnits;
                                    else
                                        objvas[5] = device.ChannelValue[0];
                                }
                                else
                                {
                                    // "error" marks a channel that is present but has a null
                                    // value, and it is written whatever CustomUnits holds.
                                    objvas[5] = "error";
                                }

                            }
                            
                            if (device.ChannelValue1[1] != null)
                            {
                                if (device.ChannelValue[1] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        objvas[6] = device.ChannelValue[1] + Properties.Settings.Default.CustomUnits;
                                    else
                                        objvas[6] = device.ChannelValue[1];
                                }
                                else
                                {
                                    objvas[6] = "error";
                                }
                            }
                            
                            if (device.ChannelValue1[2] != null)
                            {
                                if (device.ChannelValue[2] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        objvas[7] = device.ChannelValue[2] + Properties.Settings.Default.CustomUnits;
                                    else
                                        objvas[7] = device.ChannelValue[2];
                                }
                                else
                                {
                                    objvas[7] = "error";
                                }
                            }
                            // Index 3 is the last channel read, so any further entries in either
                            // channel list are ignored.
                            if (device.ChannelValue1[3] != null)
                            {
                                if (device.ChannelValue[3] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        objvas[8] = device.ChannelValue[3] + Properties.Settings.Default.CustomUnits;
                                    else
                                        objvas[8] = device.ChannelValue[3];
                                }
                                else
                                {
                                    objvas[8] = "error";
                                }
                            }
                            // The time goes last in objvas and uses DateTime.Now's default culture
                            // format, unlike the fixed "yyyy-MM-dd-HH-mm-ss" used on the probe
                            // path.
                            objvas[9] = DateTime.Now.ToString();






                            // wei carries the same readings as objvas shifted by one: the time
                            // moves to slot 1, the voltages to 2 to 5 and the channels to 6 to 9,
                            // and slot 0 is again left null. Its own DateTime.Now call can differ
                            // slightly from objvas[9].
                            object[] wei = new object[10];
                            wei[1] = DateTime.Now.ToString();
                            // The same strict range and unit rules as for objvas[1] apply, but
                            // each reading is evaluated again for this row.
                            if ((device.Voltage1 > Lowervoltage) && (device.Voltage1 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { wei[2] = device.Voltage1 + "V"; }
                                else
                                { wei[2] = Math.Round(device.Voltage1 * 1000, 4) + "mV"; }

                            }
                            else { wei[2] = "Overflow"; }
                            if ((device.Voltage2 > Lowervoltage) && (device.Voltage2 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { wei[3] = device.Voltage2 + "V"; }
                                else
                                { wei[3] = Math.Round(device.Voltage2 * 1000, 4) + "mV"; }

                            }
                            else { wei[3] = "Overflow"; }
                            if ((device.Voltage3 > Lowervoltage) && (device.Voltage3 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { wei[4] = device.Voltage3 + "V"; }
                                else
                                { wei[4] = Math.Round(device.Voltage3 * 1000, 4) + "mV"; }

                            }
                            else { wei[4] = "Overflow"; }
                            if ((device.Voltage4 > Lowervoltage) && (device.Voltage4 < VoltageCeiling))
                            {
                                if (Properties.Settings.Default.VoltageUnit)
                                { wei[5] = device.Voltage4 + "V"; }
                                else
                                { wei[5] = Math.Round(device.Voltage4 * 1000, 4) + "mV"; }

                            }
                            else { wei[5] = "Overflow"; }

                            // This uses the same presence test as objvas[5], so a missing channel
                            // leaves objvas and wei null at matching positions.
                            if (device.ChannelValue1[0] != null)//有几个传感器 需要检查
                            {
                                if (device.ChannelValue[0] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        wei[6] = device.ChannelValue[0] + Properties.Settings.Default.CustomUnits;
                                    else
                                        wei[6] = device.ChannelValue[0];
                                }
                                else
                                {
                                    wei[6] = "error";
                                }

                            }


                            if (device.ChannelValue1[1] != null)
                            {
                                if (device.ChannelValue[1] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        wei[7] = device.ChannelValue[1] + Properties.Settings.Default.CustomUnits;
                                    else
                                        wei[7] = device.ChannelValue[1];
                                }
                                else
                                {
                                    wei[7] = "error";
                                }
                            }

                            if (device.ChannelValue1[2] != null)
                            {
                                if (device.ChannelValue[2] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        wei[8] = device.ChannelValue[2] + Properties.Settings.Default.CustomUnits;
                                    else
                                        wei[8] = device.ChannelValue[2];
                                }
                                else
                                {
                                    wei[8] = "error";
                                }
                            }

                            if (device.ChannelValue1[3] != null)
                            {
                                if (device.ChannelValue[3] != null)
                                {
                                    if (Properties.Settings.Default.CustomUnits != "")
                                        wei[9] = device.ChannelValue[3] + Properties.Settings.Default.CustomUnits;
                                    else
                                        wei[9] = device.ChannelValue[3];
                                }
                                else
                                {
                                    wei[9] = "error";
                                }
                            }

                                // changgv wraps ChangVoltage so that Invoke can run it with the
                                // device, the voltage grid and both rows as arguments.
                                changgv ganche = new changgv(ChangVoltage);
                            // Invoke blocks until the form's thread has run ChangVoltage. An
                            // exception thrown there comes back to this call and is swallowed by
                            // the catch.
                            this.Invoke(ganche, new object[] {device,dataGridView, objvas, wei });
                            // Returning here skips the break below and every remaining log window,
                            // so this branch updates one window per call.
                            return;

                        }

                             // Devices other than Type "F" use the grid named "gv". Both row
                             // arrays are sized from its column count, so the number of probe
                             // cells that fit is Columns.Count minus 2.
                             dataGridView1 = (DataGridView)(form.Controls.Find("gv", false)[0]);
                        // Objwangtu holds bare values without units, while velues holds display
                        // strings ending in "C", "F", "A" or "V". Both go to chang, so slot
                        // positions must stay in step between them.
                        object[] Objwangtu = new object[dataGridView1.Columns.Count];//数据集合
                        object[] velues = new object[dataGridView1.Columns.Count];//数据集合
                        // These two flags record whether the current probe raised a temperature or
                        // a humidity alarm. They are set in the alarm checks and cleared after the
                        // probe's flags are added to alarmFlags.
                        bool zibaoao = false;//报警反馈
                        bool zibaosh = false;//报警反馈
                        // alarmText stays null until the first alarm line. Concatenating null with
                        // Environment.NewLine gives just the newline, so non-null alarm text
                        // always starts with a line break.
                        string alarmText = null;
                        string alarmFlags = null;
                        // A grid with exactly two columns has room only for slot 0 and the time in
                        // slot 1, so nothing is sent. A grid with fewer columns throws on the time
                        // write below and ends in the catch.
                        if (Objwangtu.Length == 2)
                        {
                            return;
                        }

                        // Slot 0 is never filled in either row, slot 1 holds the time, and probes
                        // start at slot 2.
                        velues[1] = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");//赋予数据集合第一项
                        Objwangtu[1] = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                        // k is the next free slot. Each probe advances it once for temperature
                        // and, for an SH probe with a humidity reading, once more.
                        int k = 2;//记录添加的东哥数量


                        // A device without a probe list sends nothing at all, not even the time
                        // row.
                        if (device.Tantoulist == null)//判断是否为空，为空不操作
                        {
                            return;
                        }
                        // Probes fill slots in list order, so their order must match the grid's
                        // column order. If the probes need more slots than the arrays have, a
                        // write throws and the whole update is dropped.
                        foreach (var v_TantouModel in device.Tantoulist)//分支走一个传感器的所有数据集合
                        {
                            // chushi and chushia are the lowest and highest readings shown as
                            // values, and ShH is the reading treated as "error". All three stay 0
                            // for an unlisted TantouType or for a Max6675 on a device that is
                            // neither "E" nor "G"; then only a reading of exactly 0 is shown and
                            // any other becomes Overflow.
                            double  chushi = 0, chushia = 0 ,ShH=0 ;
                            // U stays empty for temperature probes and becomes "A" or "V" for the
                            // two non-temperature types, which then skip the Celsius or Fahrenheit
                            // choice.
                            string U = "";
                            //设置最大最下项目  超出显示Overflow error没接电
                            if (v_TantouModel.TantouType == "Max6675")//有两个type文件
                            {
                                if (device.Type == "E")
                                {
                                    // 1000-1210 is -210, so type "E" shows readings from -210 to
                                    // 1023.4, and its error reading of 1023.75 lies above that
                                    // range.
                                    chushi =1000-1210;
                                    chushia = 1023.4;//最大的
                                    ShH = 1023.75;
                                }
                                // For type "G" the error reading of 2000 also lies above the shown
                                // range of -199.4 to 1799.4.
                                if (device.Type == "G")
                                {
                                    chushi = -199.4;
                                    chushia = 1799.4;//最大
                                    ShH =2000;
                                }
                            }
                            else if (v_TantouModel.TantouType == "DS18B20")
                            {
                                // The error reading of -2048 is far below the shown range, so it
                                // never passes the range test and lands in the error branch.
                                chushi = -49.4;
                                chushia = 119.4;
                                ShH = -2048;
                            }
                            else if (v_TantouModel.TantouType == "FM75")
                            {
                                // Range is -39.4 to 119.4, and the error reading of 128 lies above
                                // it.
                                chushi = -39.4;
                                chushia = 119.4;
                                ShH = 128;
                            }
                            else if (v_TantouModel.TantouType == "SH10")
                            {
                                // SH10 probes also carry humidity, which is handled further down
                                // when the device has Sht10Count above 0 and the type contains
                                // "SH".
                                chushi = -39.4;
                                chushia =122.4;
                                ShH = 287.68;
                            }
                            else if (v_TantouModel.TantouType == "_A")
                            {
                                // "_A" probes get the same range as SH10, with "A" appended to the
                                // value.
                                chushi = -39.4;
                                chushia = 122.4;
                                ShH = 1000;
                                U = "A";
                            }
                            else if (v_TantouModel.TantouType == "_V")
                            {
                                // Here the error reading of 1000 equals the upper bound, which is
                                // why the range test also requires Tem != ShH when U is set. A
                                // reading of exactly 1000 therefore shows "error" instead of
                                // "1000.00V".
                                chushi = 0 - 1000;
                                chushia = 1000;
                                ShH = 1000;
                                U = "V";
                            }
                            ///////////////



                            if ((v_TantouModel.Tem >= chushi) && (v_TantouModel.Tem <= chushia) && (U.Length == 0 || v_TantouModel.Tem != ShH))//判断是否在这个规定的范围中
                            {
                                // Reaching here needs chushi <= Tem <= chushia, inclusive at both
                                // ends, unlike the strict voltage test. For example, a DS18B20
                                // reading of 119.4 is shown, while 119.5 is Overflow.
                                if (U.Length > 0)//判断是不是温度类型
                                {
                                    velues[k] = v_TantouModel.Tem.ToString("F2") + U;
                                    Objwangtu[k] = v_TantouModel.Tem.ToString("F2");
                                }
                                else if (!Properties.Settings.Default.Units )//单位切换  自己添加、默认设置都行
                                {
                                    // When Units is false, the reading is shown as 32 + Tem ×
                                    // canshu with two decimals and "F". Objwangtu gets the same
                                    // converted number without the suffix, so both rows stay in
                                    // the chosen unit.
                                    velues[k] = (32 + v_TantouModel.Tem * canshu).ToString("F2") + "F";
                                    Objwangtu[k] = (32 + v_TantouModel.Tem * canshu).ToString("F2");
                                }
                                else
                                {
                                    // With Units true, a reading of 25.456 appears as "25.46C" in
                                    // velues and "25.46" in Objwangtu.
                                    velues[k] = v_TantouModel.Tem.ToString("F2") + "C";
                                    Objwangtu[k] = v_TantouModel.Tem.ToString("F2");
                                }
                                k++;
                            }
                            else
                            {
                                // Outside the shown range, a reading equal to ShH means "error"
                                // and anything else means "Overflow". For example, a DS18B20 at
                                // -2048 gives "error" and at -60 gives "Overflow", and either way
                                // the slot is used.
                                if (v_TantouModel.Tem == ShH)
                                {
                                    velues[k] = "error";
                                    Objwangtu[k] = "error";
                                }
                                else
                                {
                                    velues[k] = "Overflow";
                                    Objwangtu[k] = "Overflow";
                                }
                                k++;
                            }

                        


                            //////////////////////////////////////
                            ////温度 //////报警指示

                            if (Properties.Settings.Default.EmailDelimit)
                            {
                                // Per-probe limits need both AlarmValue and DelayValue set, and
                                // the reading must not equal ShH. AlarmValue acts as the upper
                                // limit and DelayValue as the lower, and since they are tested
                                // with else if, at most one of them fires per probe.
                                if (v_TantouModel.AlarmValue != null)
                                {
                                    if ((v_TantouModel.Tem != ShH) && (v_TantouModel.DelayValue != null))
                                    {
                                        // alarmTextStart is taken before the append. With a null
                                        // alarmText it is 0, so Substring copies the whole new
                                        // text.
                                        int alarmTextStart = alarmText == null ? 0 : alarmText.Length;
                                        // The comparison is strict, so a reading equal to
                                        // AlarmValue raises nothing. With AlarmValue 30, a reading
                                        // of 30.5 adds a line naming the device, its HideIp, the
                                        // slot-1 time, the probe, 30.5 and 30.
                                        if (v_TantouModel.Tem > v_TantouModel.AlarmValue)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                // The line text is Chinese when the Language setting
                                                // is false and English when it is true. The layout,
                                                // including the trailing colon, is the same in both.
                                                alarmText = alarmText + Environment.NewLine +
                                                   device.DeviceName + "(" + device.HideIp + ")" + ":" + Objwangtu[1] + ":[" +
                                                   v_TantouModel.Tantouname + " 温度 " + v_TantouModel.Tem + " ,高温报警温度 " + v_TantouModel.AlarmValue + "]" + ":";
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                                   device.DeviceName + "(" + device.HideIp + ")" + ":" + Objwangtu[1] + ":[" +
                                                   v_TantouModel.Tantouname + " Temp " + v_TantouModel.Tem + " , top Alarm temp " + v_TantouModel.AlarmValue + "]" + ":";
                                            }
                                            zibaoao = true;
                                            // alarmText keeps growing across all probes of this device
                                            // and is never reset inside the loop. Only the line
                                            // just added is appended to alarmStr here.
                                            alarmStr += alarmText.Substring(alarmTextStart);
                                        }
                                        else if (v_TantouModel.Tem < v_TantouModel.DelayValue)
                                        {
                                            // The low-limit line uses DelayValue as its bound, and
                                            // a reading equal to it raises nothing.
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                               device.DeviceName + "(" + device.HideIp + ")" + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 温度 "
                                    + v_TantouModel.Tem + " ,低温报警温度 " + v_TantouModel.DelayValue + "]" + ":";
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                       device.DeviceName + "(" + device.HideIp + ")" + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Temp "
                            + v_TantouModel.Tem + " , Down Alarm temp " + v_TantouModel.DelayValue + "]" + ":";
                                            }
                                            zibaoao = true;
                                            // Like the high-limit case, the low-limit line reaches
                                            // alarmStr as well as alarmText.
                                            alarmStr += alarmText.Substring(alarmTextStart);
                                        }
                                    }
                                }
                            }
                            ///////////
                            ///温度邮箱报警计算
                            if (Properties.Settings.Default.EmailAll)
                            {
                                // Global limits under EmailAll apply to every probe on top of the
                                // per-probe ones, so one reading can add two lines. These lines
                                // omit the device name and go into alarmText only, not alarmStr.
                                if ((Properties.Settings.Default.TemAlerting != "") && (Properties.Settings.Default.TemAlerting != null))
                                {
                                    double warnask = Convert.ToDouble(Properties.Settings.Default.TemAlerting);
                                    // A reading equal to ShH is skipped, so the error reading
                                    // raises no temperature alarm.
                                    if (v_TantouModel.Tem != ShH)
                                    {
                                        if (v_TantouModel.Tem > warnask)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                              device.HideIp + ":" + Objwangtu[1] + ":[" +
                                              v_TantouModel.Tantouname + " 温度 " + v_TantouModel.Tem + " ,高温报警温度 " + warnask + "]" + ":";
                                                                                                   }
            else
                                    {
                                        alarmText = alarmText + Environment.NewLine +
                                                   device.HideIp + ":" + Objwangtu[1] + ":[" +
                                                   v_TantouModel.Tantouname + " Temp " + v_TantouModel.Tem + " , top Alarm temp " + warnask + "]" + ":";
                                            }
                                            // zibaoao is shared by the per-probe and global
                                            // checks, so either one, or both, adds a single Temp
                                            // flag for this probe.
                                            zibaoao = true;
                                        }
                                    }
                                }


                                // The global upper and lower checks are separate ifs, so both fire
                                // only if the lower setting exceeds the upper one.
                                if ((Properties.Settings.Default.Emaildelaying != "") && (Properties.Settings.Default.Emaildelaying != null))
                                {
                                    // The same parsing rule applies as for TemAlerting: an
                                    // unreadable value ends the call.
                                    double warskda = Convert.ToDouble(Properties.Settings.Default.Emaildelaying);
                                    if (v_TantouModel.Tem != ShH)
                                    {
                                        if (v_TantouModel.Tem < warskda)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                                    device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 温度 "
                                                     + v_TantouModel.Tem + " ,低温报警温度 " + warskda + "]" + ":";  
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                                            device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Temp "
                                                                 + v_TantouModel.Tem + " , Down Alarm temp " + warskda + "]" + ":";
                                            }
                                            zibaoao = true;
                                        }
                                    }
                                }
                            }
                            ////湿度  ////报警指示
                            if(device.Sht10Count> 0 && v_TantouModel.TantouType.Contains("SH"))
                            {

                            // Humidity is shown when 1 <= Hum < 100, without a unit suffix. A
                            // value of exactly 100 counts as Overflow, and a null Hum fails this
                            // test and falls to the checks below.
                            if ((v_TantouModel.Hum >= 1) && (v_TantouModel.Hum < 100))//判断是否在这个规定的范围中
                            {
                                velues[k] = v_TantouModel.Hum.Value.ToString("F2");
                                Objwangtu[k] = v_TantouModel.Hum.Value.ToString("F2");
                            }
                            else
                            {
                                // 0.1 is treated as the humidity error reading. Any other
                                // out-of-range value, such as 0.5 or 100, shows Overflow.
                                if (v_TantouModel.Hum == 0.1)
                                {
                                    velues[k] = "error";
                                    Objwangtu[k] = "error";
                                }
                                else if (v_TantouModel.Hum == null)
                                {
                                    // For a missing humidity reading, k is stepped back here and
                                    // forward again by the k++ at the end of this block. No slot
                                    // is used, and the next probe's temperature takes the slot
                                    // this humidity would have had.
                                    k--;
                                }
                                else
                                {
                                    velues[k] = "Overflow";
                                    Objwangtu[k] = "Overflow";
                                }
                            }

                            ///////
                            /////湿度   报警指示
                            if (Properties.Settings.Default.EmailDelimit)
                            {
                                // The two per-probe humidity limits are tested independently, and
                                // each needs only its own limit set. A null Hum makes the
                                // comparisons false, so no line is added.
                                if (v_TantouModel.HumiUpperlimit != null)
                                {
                                    if (v_TantouModel.Hum != 0.1)//错误干扰  从掉线到重新插上报错误
                                    {
                                        if (v_TantouModel.Hum > v_TantouModel.HumiUpperlimit)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                           device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 湿度 "
                                                + v_TantouModel.Hum + " ,报警湿度 " + v_TantouModel.HumiUpperlimit + "]" + ":"; 
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                              device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Humm "
                                               + v_TantouModel.Hum + " , Alarm Hum " + v_TantouModel.HumiUpperlimit + "]" + ":";
                                            }
                                            zibaosh = true;
                                        }
                                    }
                                }
                                // The lower limit is strict too, so a reading equal to
                                // HumiLowerlimit adds nothing.
                                if (v_TantouModel.HumiLowerlimit != null)
                                {
                                    if (v_TantouModel.Hum != 0.1)//错误干扰  从掉线到重新插上报错误
                                    {
                                        if (v_TantouModel.Hum < v_TantouModel.HumiLowerlimit)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                           device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 湿度 "
                                                + v_TantouModel.Hum + " ,报警湿度 " + v_TantouModel.HumiLowerlimit + "]" + ":";
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                                device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Hum "
                                                 + v_TantouModel.Hum + " , Alarm HumTemp " + v_TantouModel.HumiLowerlimit + "]" + ":";
                                            }
                                            zibaosh = true;
                                        }
                                    }
                                }
                            }

                            // Global humidity limits from HumiUpper and HumiLower work like the
                            // global temperature ones. They are parsed per probe, a parse failure
                            // ends the call, and their lines go to alarmText only.
                            if (Properties.Settings.Default.EmailAll)
                            {
                                // Both null and empty settings skip the check, so clearing a
                                // setting turns off that global limit.
                                if ((Properties.Settings.Default.HumiUpper != "") && (Properties.Settings.Default.HumiUpper != null))
                                {
                                    double warnask = Convert.ToDouble(Properties.Settings.Default.HumiUpper);
                                    if (v_TantouModel.Hum != 0.1)//错误干扰  从掉线到重新插上报错误
                                    {
                                        if (v_TantouModel.Hum > warnask)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                           device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 湿度 "
                                                + v_TantouModel.Hum + " ,报警湿度 " + warnask + "]" + ":";
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                                device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Hum "
                                                 + v_TantouModel.Hum + " , Alarm HumTemp " + warnask + "]" + ":";
                                            }
                                            zibaosh = true;
                                        }
                                    }
                                }

                                if ((Properties.Settings.Default.HumiLower != "") && (Properties.Settings.Default.HumiLower != null))
                                {
                                    double warskda = Convert.ToDouble(Properties.Settings.Default.HumiLower);
                                    if (v_TantouModel.Hum != 0.1)//错误干扰  从掉线到重新插上报错误
                                    {
                                        if (v_TantouModel.Hum < warskda)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                            {
                                               alarmText = alarmText + Environment.NewLine +
                                            device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " 湿度 "
                                                 + v_TantouModel.Hum + " ,报警湿度 " + warskda + "]" + ":";
                                            }
                                            else
                                            {
                                                alarmText = alarmText + Environment.NewLine +
                                            device.HideIp + ":" + Objwangtu[1] + ":[" + v_TantouModel.Tantouname + " Hum "
                                                + v_TantouModel.Hum + " , Alarm HumTemp " + warskda + "]" + ":";
                                            }
                                            zibaosh = true;
                                        }
                                    }
                                }
                            }
                            // This k++ moves past the humidity slot. It sits inside the SH block,
                            // so probes of other types use only one slot.
                            k++;
                                  }

                                  // alarmFlags gathers a short flag list for the grid. The first entry
                                  // starts with a comma, giving text like
                                  // ",P1-Temp：Alarm,P1-Hum：Alarm,". Both flags are cleared here,
                                  // so each probe starts without an alarm.
                                  if (zibaoao)// 温度
                                {
                                    if (string.IsNullOrEmpty(alarmFlags))
                                        alarmFlags = "," + v_TantouModel.Tantouname + "-Temp：Alarm,";
                                    else
                                        alarmFlags = alarmFlags + v_TantouModel.Tantouname + "-Temp：Alarm,";

                                    zibaoao = !zibaoao;
                                }
                                // A probe with both alarms adds a Temp flag and then a Hum flag,
                                // in that order.
                                if (zibaosh)//湿度
                                {
                                    if (string.IsNullOrEmpty(alarmFlags))
                                        alarmFlags = "," + v_TantouModel.Tantouname + "-Hum：Alarm,";
                                    else
                                        alarmFlags = alarmFlags + v_TantouModel.Tantouname + "-Hum：Alarm,";

                                    zibaosh = !zibaosh;
                                }
                            ////////////////////////
                        }
                        ///设备端报警
                        if (TcpCommand.smokes.ContainsKey(device.Ip))
                        {
                            // smokes is keyed by device.Ip, not HideIp. When its entry contains
                            // "On", ",On" is appended; if no probe was flagged, the list becomes
                            // just ",On", because null plus a string yields the string.
                            if (TcpCommand.smokes[device.Ip].Contains("On"))
                            {
                                alarmFlags += ",On";
                            }
                        }
                        //////
                        changgvt wgc = new changgvt(chang);
                        // Both rows, the flag list and the accumulated alarm text are handed to
                        // chang on the UI thread. alarmText is null when no alarm fired.
                        this.Invoke(wgc, new object[] { device, dataGridView1, velues, Objwangtu, alarmFlags, alarmText });
                        // break ends the scan after the first matching window, so other windows
                        // with the same name and tag are not updated.
                        break;
                    }
                }
            }
            catch
            {
                //指针指向空？
            }
        }
    }
}
