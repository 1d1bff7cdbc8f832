/*
 * Refreshes a device's log window. It finds the log form whose Name matches the device's HideIp,
 * updates the relay and control labels for type B or D devices, and formats four voltage channels
 * and their derived values for type F devices. It then formats every temperature and humidity
 * probe into a flat string array. Running maximum, minimum and average values are stored on the
 * device and probe models, so each call extends the statistics left by earlier calls. Text reaches
 * the UI-thread controls through Invoke or BeginInvoke delegates.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;
using TcpTest.Model;
using System.Media;
using System.Web;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing.Design;


namespace _1W340
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {

        //刷新日志!
        /// <summary>
        /// 刷新日志
        /// </summary>
        /// <param name="device"></param>
        public void NewBindShi(DeviceModel device)
        {


            // Everything below runs inside one try whose catch is empty. A failed control lookup
            // (Find(...)[0] on an empty result), a null field or an array overrun ends the refresh
            // silently, with no text appended.
            try
            {
                // With no probe list there is nothing to format, and the probe array below is
                // sized from Tantoulist.Count, so the method stops early.
                if (device.Tantoulist == null)
                {
                    return;
                }
                // These stay null unless a log form matches the device; a null richtextshi later
                // skips the probe append.
                GroupBox gbshi = null;
                RichTextBox richtextshi = null;
                Form f1 = null; ;
                // Log forms are matched by their Name against HideIp, and the break at the end of
                // the block means only the first match is used.
                foreach (Form f in LogForm.shilist)
                {
                    if (f.Name == device.HideIp)
                    {
                        f1 = f;
                        // The group box is searched for only among the form's direct children
                        // (searchAllChildren is false), and the rich text box is taken to be its
                        // first control.
                        gbshi = (GroupBox)f.Controls.Find("gbshi", false)[0];
                        richtextshi = (RichTextBox)gbshi.Controls[0];
                        Panel pl = null;
                        Label outputIO = null;
              
                        Label lblkongzhivalue = null;

                        Label lblbaojinvalue = null;
                        Label lblchizhivalue = null;
                        if (device.Type != null)
                        {

                            if (device.Type == "B" || device.Type == "D")
                            {
                               
                                // Controls for relay devices sit inside the panel pl, two levels
                                // below the form.
                                pl = (Panel)f.Controls.Find("pl", false)[0];

                                GroupBox gbstate = (GroupBox)pl.Controls.Find("gbstate", false)[0];
                                GroupBox gbkongzhi = (GroupBox)pl.Controls.Find("gbkongzhi", false)[0];
                                RadioButton colse = (RadioButton)gbstate.Controls.Find("colse", false)[0];
                                RadioButton open = (RadioButton)gbstate.Controls.Find("open", false)[0];


                                outputIO = (Label)gbstate.Controls.Find("RelayValues", false)[0];


                              
                                lblkongzhivalue = (Label)gbkongzhi.Controls.Find("lblkongzhivalue", false)[0];
                                lblbaojinvalue = (Label)gbkongzhi.Controls.Find("lblbaojinvalue", false)[0];
                                lblchizhivalue = (Label)gbkongzhi.Controls.Find("lblchizhivalue", false)[0];

                                // GetDeviceState runs before the delegate, so the InPutStatus and
                                // InRelayStatus values passed below come from this fresh reading.
                                TcpTest.ADL.IpDAL.GetDeviceState(device);
                                changlbl method4 = new changlbl(changlbltext);
                                // Invoke waits until changlbltext has run on the UI thread, so the
                                // label update finishes before probe formatting continues.
                                this.Invoke(method4, colse, open, outputIO, lblkongzhivalue, lblbaojinvalue, lblchizhivalue, device.InPutStatus.ToString(), device.InRelayStatus.ToString(), device);

                            }
                          // Voltage devices use four channels of ten slots each, so 4 × 10 fills
                          // the 40-entry array exactly.
                          if (device.Type == "F")
                            {

                                // GetVoltageStatisticsValue runs on the device before any voltage,
                                // max, min or average field is read below.
                                GetVoltageStatisticsValue(device);

                               

                                // Per channel the slots are: serial, label "VoltageN", live
                                // voltage, max, min, avg, then the derived value, max, min, avg
                                // (or four blanks). Channel 1 fills str[0..9], channel 2 fills
                                // str[10..19], and so on.
                                string[] str = new string[40];

                                int Number = 1;
                                int serial = 1;
                                int a = 0;
                                // i indexes the per-channel arrays from 0, while Number and serial
                                // count from 1; all three advance together on each pass.
                                for (int i = 0; i < 4; i++)
                                {

                                    str[a] = serial.ToString();
                                    a++;
                                    str[a] = "Voltage" + Number;
                                    a++;
                                    #region 电压
                                    double voltage = 0;
                                    // Number selects which of the four scalar voltage fields this
                                    // pass reads.
                                    if (Number == 1)
                                    {
                                        voltage = device.Voltage1;
                                    }
                                    if (Number == 2)
                                    {
                                        voltage = device.Voltage2;
                                    }
                                    if (Number == 3)
                                    {
                                        voltage = device.Voltage3;
                                    }
                                    if (Number == 4)
                                    {
                                        voltage = device.Voltage4;
                                    }
                                        // Both bounds are exclusive, so a reading equal to
                                        // Lowervoltage or VoltageCeiling shows as Overflow.
                                        // VoltageUnit true shows volts; otherwise the value is
                                        // scaled by 1000 and rounded to 4 places, e.g. 0.0123456 V
                                        // becomes 12.3456mV.
                                        if (voltage > Lowervoltage && voltage < VoltageCeiling)
                                        {
                                            if (Properties.Settings.Default.VoltageUnit) str[a] = voltage.ToString() + "V";
                                            else str[a] = Math.Round(voltage * 1000, 4).ToString() + "mV";
                                        }
                                        else str[a] = "Overflow";
                                    a++;
                                    // A null statistic shows as Overflow, and the same rule
                                    // applies to the min and avg slots that follow.
                                    if (device.MaxVoltage[i] != null)
                                    {
                                        if (Properties.Settings.Default.VoltageUnit) str[a] = Math.Round(device.MaxVoltage[i].Value, 4) + "V";
                                        else str[a] = Math.Round(device.MaxVoltage[i].Value * 1000, 4).ToString() + "mV";
                                    }
                                    else str[a] = "Overflow";
                                    a++;
                                    if (device.MinVoltage[i] != null)
                                    {
                                        if (Properties.Settings.Default.VoltageUnit) str[a] = Math.Round(device.MinVoltage[i].Value, 4) + "V";
                                        else str[a] = Math.Round(device.MinVoltage[i].Value * 1000, 4).ToString() + "mV";
                                    }
                                    else str[a] = "Overflow";
                                    a++;
                                    if (device.AvgVoltage[i] != null)
                                    {
                                        if (Properties.Settings.Default.VoltageUnit) str[a] = Math.Round(device.AvgVoltage[i].Value, 4) + "V";
                                        else str[a] = Math.Round(device.AvgVoltage[i].Value * 1000, 4).ToString() + "mV";
                                    }
                                    else str[a] = "Overflow";
                                    a++;
                                    // The derived channel is computed only when its first operand
                                    // is set; otherwise the else branch fills its four slots with
                                    // blanks.
                                    if (device.ChannelValue1[i] != null)
                                    {
                                        double Unit = 0;
                                        string valuend2 = null;
                                        // In millivolt mode the voltage itself is rescaled here,
                                        // so MathCalculate receives millivolts. Unit holds the
                                        // volts reading only in volt mode and stays 0 otherwise.
                                        if (Properties.Settings.Default.VoltageUnit)
                                        {
                                            Unit = voltage;
                                        }
                                        else
                                        {
                                            voltage = Math.Round((voltage * 1000), 4);
                                        }
                                        valuend2 = voltage.ToString() + "*" + device.ChannelValue1[1] + device.ChannelOperator[1] + device.ChannelValue2[1];
                                        // MathCalculate combines the voltage with both operands
                                        // and the channel's operator, and the result, rounded to 4
                                        // places, becomes the live channel value.
                                        // ChannelValueCount counts these samples and is the
                                        // divisor of the running average below.
                                        device.ChannelValue[i] = Math.Round(MathCalculate(voltage, device.ChannelValue1[i].Value.ToString(), device.ChannelValue2[i].Value.ToString(), device.ChannelOperator[i]), 4);
                                        device.ChannelValueCount[i]++;



                                        // A null max or min means this is the first sample, which
                                        // seeds it; later samples can only widen the range.
                                        if (device.ChannelMaxValue[i] != null)
                                        {
                                            if (device.ChannelValue[i] > device.ChannelMaxValue[i])
                                            {
                                                device.ChannelMaxValue[i] = device.ChannelValue[i];
                                            }
                                        }
                                        else
                                        {
                                            device.ChannelMaxValue[i] = device.ChannelValue[i];
                                        }
                                        if (device.ChannelMinValue[i] != null)
                                        {
                                            if (device.ChannelValue[i] < device.ChannelMinValue[i])
                                            {
                                                device.ChannelMinValue[i] = device.ChannelValue[i];
                                            }
                                        }
                                        else
                                        {
                                            device.ChannelMinValue[i] = device.ChannelValue[i];
                                        }
                                        if (device.ChannelAvgValue[i] != null)
                                        {

                                            // Incremental mean with Unit as the sample: new avg =
                                            // old avg + (sample − old avg) / count, e.g. old avg
                                            // 2, sample 5, count 3 gives 2 + 1 = 3. Rounding to 4
                                            // places each time carries into later updates.
                                            device.ChannelAvgValue[i] = ((Convert.ToDouble(Unit) - device.ChannelAvgValue[i]) / device.ChannelValueCount[i] + device.ChannelAvgValue[i]);
                                            device.ChannelAvgValue[i] = Math.Round(device.ChannelAvgValue[i].Value, 4);
                                        }
                                        else
                                        {
                                            device.ChannelAvgValue[i] = device.ChannelValue[i];
                                        }
                                        if (device.ChannelValue[i] != null)
                                        {

                                            // A non-empty CustomUnits setting is appended as a
                                            // suffix; an empty one leaves the bare number.
                                            if (Properties.Settings.Default.CustomUnits != "") str[a] = device.ChannelValue[i] + Properties.Settings.Default.CustomUnits;
                                            else str[a] = device.ChannelValue[i].Value.ToString();

                                        }
                                        else
                                        {
                                            str[a] = "Overflow";
                                        }
                                        a++;
                                        // Unlike the voltage statistics above, missing derived
                                        // statistics show "error" rather than Overflow.
                                        if (device.ChannelMaxValue[i] != null)
                                        {
                                            if (Properties.Settings.Default.CustomUnits != "") str[a] = device.ChannelMaxValue[i] + Properties.Settings.Default.CustomUnits;
                                            else str[a] = device.ChannelMaxValue[i].Value.ToString();

                                        }
                                        else
                                        {
                                            str[a] = "error";
                                        }
                                        a++;
                                        if (device.ChannelMinValue[i] != null)
                                        {
                                            if (Properties.Settings.Default.CustomUnits != "") str[a] = device.ChannelMinValue[i] + Properties.Settings.Default.CustomUnits;
                                            else str[a] = device.ChannelMinValue[i].Value.ToString();

                                        }
                                        else
                                        {
                                            str[a] = "error";
                                        }
                                        a++;
                                        if (device.ChannelAvgValue[i] != null)
                                        {
                                            if (Properties.Settings.Default.CustomUnits != "") str[a] = device.ChannelAvgValue[i] + Properties.Settings.Default.CustomUnits;
                                            else str[a] = device.ChannelAvgValue[i].Value.ToString();

                                        }
                                        else
                                        {
                                            str[a] = "error";
                                        }
                                    }
                                    #endregion
                                    else
                                    {
                                        // Only three increments happen here. The shared a++ after
                                        // the if/else supplies the fourth, just as it does for the
                                        // derived branch, whose last slot also has no increment of
                                        // its own.
                                        str[a] = "    ";
                                        a++;
                                        str[a] = "    ";
                                        a++;
                                        str[a] = "    ";
                                        a++;
                                        str[a] = "    ";
                                    }
                                    a++;
                                    serial++;
                                    Number++;
                                }
                                //封装传感器的值为字符串，在RichTextBox追加
                                newchangRtext method4 = new newchangRtext(SetVolagteRichText);
                                // BeginInvoke posts SetVolagteRichText to the UI thread without
                                // waiting; the third argument is fixed at 1 for voltage output.
                                this.BeginInvoke(method4, richtextshi, str, 1);

                            }

                        }

                        // Stop at the first matching form; f1, gbshi and richtextshi now refer to
                        // it.
                        break;
                    }
                }
                // The probe table is built for every device, whether or not a form matched and
                // whatever the device type.
                int serial1 = 1;
                int a1 = 0;

                string[] str1 = null;
                // Each probe takes 6 slots (serial, name, four temperatures), plus 4 humidity
                // slots when Sht10Count is nonzero. For example, 3 probes with Sht10Count 1 give
                // 30 entries.
                if (device.Sht10Count == 0)
                    str1 = new string[device.Tantoulist.Count * 6];
                else
                    str1 = new string[device.Tantoulist.Count * 10];
                foreach (TantouModel senor in device.Tantoulist)
                {
                    str1[a1] = serial1.ToString();
                    a1++;
                    // Each probe type sets a valid range [temMin, temMax] and temFace, the reading
                    // treated as a disconnected probe. An unlisted type, or a Max6675 on a device
                    // other than E or G, keeps all three at 0.
                    double temMin = 0, temMax = 0, temFace = 0;
                    //-199.4 到-------1799.4
                    if (senor.TantouType == "Max6675")
                    {
                        if (device.Type == "E")
                        {
                            temMin = 0.4;

                            temMax = 1023.4;

                            temFace = 1023.75;
                        }
                        if (device.Type == "G")
                        {
                            temMin = -199.4;

                            temMax = 1799.4;

                            temFace = 2000;
                        }
                    }
                    if (senor.TantouType == "DS18B20")
                    {
                        temMin = -49.4;
                        temMax = 119.4;
                        temFace = -2048;
                    }

                    if (senor.TantouType == "FM75")
                    {
                        temMin = -39.4;

                        temMax = 119.4;

                        temFace = 128;
                    }

                    if (senor.TantouType == "SH10")
                    {
                        temMin = -39.4;

                        temMax = 122.4;

                        temFace = 287.68;
                    }

                    // Isload false means this probe's statistics have not been seeded yet.
                    if (!senor.Isload)
                    {
                        // Bounds are inclusive here. An out-of-range reading leaves Isload false,
                        // so seeding waits for the first in-range value.
                        if (senor.Tem >= temMin && senor.Tem <= temMax)
                        {
                            if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                            else str1[a1] = senor.ProbeUserName;

                            a1++;
                            // Units false selects Fahrenheit, computed as 32 + Tem × canshu; Units
                            // true shows Celsius directly. Both are printed to two decimals.
                            if (Properties.Settings.Default.Units == false)
                            {

                                // Max, min and average all start at this first reading, so the
                                // four displayed values are identical.
                                senor.Avgtem = senor.Maxtem = senor.Mintem = senor.Tem;

                                str1[a1] = (32 + senor.Tem * canshu).ToString("F2") + "F"; a1++;//温度值
                                str1[a1] = (32 + senor.Tem * canshu).ToString("F2") + "F"; a1++;//温度自动最大值
                                str1[a1] = (32 + senor.Tem * canshu).ToString("F2") + "F"; a1++;//温度自动平均值
                                str1[a1] = (32 + senor.Tem * canshu).ToString("F2") + "F"; a1++;//温度自动最小值

                            }
                            else
                            {

                                senor.Avgtem = senor.Maxtem = senor.Mintem = senor.Tem;

                                str1[a1] = senor.Tem.ToString("F2") + "C"; a1++;//温度值
                                str1[a1] = senor.Tem.ToString("F2") + "C"; a1++;//温度自动最大值
                                str1[a1] = senor.Tem.ToString("F2") + "C"; a1++;//温度自动平均值
                                str1[a1] = senor.Tem.ToString("F2") + "C"; a1++;//温度自动最小值



                            }
                            // Avgcount 1 means the next in-range reading moves the average halfway
                            // toward itself.
                            senor.Isload = true;
                            senor.Avgcount = 1;
                        }
                        else
                        { //探头未连接时的特征值显示error
                            // A reading exactly equal to temFace shows "error" in all four slots,
                            // and any other out-of-range value shows Overflow. Neither case
                            // touches the stored statistics.
                            if (temFace == senor.Tem)
                            {
                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                            }
                            else //超出量程显示Overflow
                            {
                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                            }
                        }
                        // Humidity slots are written only for SH10 probes. Other probes in a mixed
                        // list skip their 4 humidity slots, which stay null.
                        if (senor.TantouType == "SH10")
                        {
                            // Valid humidity runs from 1 inclusive to 100 exclusive, and the first
                            // pass seeds max, min and average from it. A null Hum already fails
                            // the lifted comparisons before the null check is reached.
                            if (senor.Hum >= 1 && senor.Hum<100 && senor.Hum != null)
                            {
                                senor.Maxhum = senor.Minhum = senor.Avghum = (double)senor.Hum;
                                str1[a1] = ((double)senor.Hum).ToString("F2"); a1++;
                                str1[a1] = senor.Maxhum.ToString("F2"); a1++;//最大值
                                str1[a1] = senor.Avghum.ToString("F2"); a1++;//平均值
                                str1[a1] = senor.Minhum.ToString("F2"); a1++;//最小值


                            }
                            else
                            {
                                // Exactly 0.1 is treated as the error marker; every other invalid
                                // value, including null, shows Overflow.
                                if (senor.Hum == 0.1)
                                {
                                    str1[a1] = "error"; a1++;//湿度值
                                    str1[a1] = "error"; a1++;//湿度自动最大值
                                    str1[a1] = "error"; a1++;//湿度自动平均值
                                    str1[a1] = "error"; a1++;//湿度自动最小值
                                }
                                else
                                {
                                    str1[a1] = "Overflow"; a1++;//湿度值
                                    str1[a1] = "Overflow"; a1++;//湿度自动最大值
                                    str1[a1] = "Overflow"; a1++;//湿度自动平均值
                                    str1[a1] = "Overflow"; a1++;//湿度自动最小值
                                }

                            }
                        }
                        else if (device.Sht10Count > 0) a1 += 4;
                        serial1++;

                    }
                    else
                    {
                        // Later readings update the statistics only when the temperature is in
                        // range. Out-of-range readings are shown as error or Overflow and leave
                        // the stored values unchanged.
                        if (senor.Tem >= temMin && senor.Tem <= temMax)
                        {

                            // If incrementing Avgcount throws, the count is reset to 2 and the
                            // message appears in a dialog that blocks until it is dismissed.
                            try
                            {
                                senor.Avgcount = senor.Avgcount + 1;
                            }
                            catch (Exception e)
                            {
                                senor.Avgcount = 2;
                                MessageBox.Show(e.Message);
                            }
                            if (Properties.Settings.Default.Units == false)
                            {
                                // This uses the same incremental mean as the voltage channels,
                                // e.g. Avgtem 20, Tem 26, Avgcount 3 gives 20 + 6/3 = 22. Stored
                                // statistics stay in Celsius, and only the displayed text is
                                // converted.
                                senor.Maxtem = senor.Maxtem < senor.Tem ? senor.Tem : senor.Maxtem;
                                senor.Mintem = senor.Mintem > senor.Tem ? senor.Tem : senor.Mintem;
                                senor.Avgtem = ((senor.Tem - senor.Avgtem) / senor.Avgcount + senor.Avgtem);


                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = (32 + senor.Tem * canshu).ToString("F2") + "F"; a1++;//温度值
                                str1[a1] = (32 + senor.Maxtem * canshu).ToString("F2") + "F"; a1++;//温度自动最大值
                                str1[a1] = (32 + senor.Avgtem * canshu).ToString("F2") + "F"; a1++;//温度自动平均值
                                str1[a1] = (32 + senor.Mintem * canshu).ToString("F2") + "F"; a1++;//温度自动最小值

                            }
                            else
                            {
                                // Same statistic update as the Fahrenheit branch; only the display
                                // differs.
                                senor.Maxtem = senor.Maxtem < senor.Tem ? senor.Tem : senor.Maxtem;
                                senor.Mintem = senor.Mintem > senor.Tem ? senor.Tem : senor.Mintem;
                                senor.Avgtem = ((senor.Tem - senor.Avgtem) / senor.Avgcount + senor.Avgtem);

                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = senor.Tem.ToString("F2") + "C"; a1++;//温度值
                                str1[a1] = senor.Maxtem.ToString("F2") + "C"; a1++;//温度自动最大值
                                str1[a1] = senor.Avgtem.ToString("F2") + "C"; a1++;//温度自动平均值
                                str1[a1] = senor.Mintem.ToString("F2") + "C"; a1++;//温度自动最小值


                            }

                        }
                        else
                        {          //探头未连接时的特征值显示error
                            if (temFace == senor.Tem)
                            {
                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                                str1[a1] = "error";
                                a1++;
                            }
                            else
                            {
                                if (senor.ProbeUserName == null) str1[a1] = senor.Tantouname;
                                else str1[a1] = senor.ProbeUserName;
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                                str1[a1] = "Overflow";
                                a1++;
                            }
                        }
                        if (senor.TantouType == "SH10")
                        {
                            // Humidity shares Avgcount with temperature, so its average divides by
                            // a count that advances only on in-range temperature readings.
                            if (senor.Hum >= 1 && senor.Hum < 100 && senor.Hum != null)
                            {
                                // Hum.Value is read only after the range check has passed, so Hum
                                // is non-null here.
                                senor.Maxhum = senor.Maxhum >= senor.Hum ? senor.Maxhum : senor.Hum.Value;
                                senor.Minhum = senor.Minhum <= senor.Hum ? senor.Minhum : senor.Hum.Value;
                                senor.Avghum = ((senor.Hum.Value - senor.Avghum) / senor.Avgcount + senor.Avghum);
                                str1[a1] = ((double)senor.Hum).ToString("F2"); a1++;//湿度值
                                str1[a1] = senor.Maxhum.ToString("F2"); a1++;//湿度自动最大值
                                str1[a1] = senor.Avghum.ToString("F2"); a1++;//湿度自动平均值
                                str1[a1] = senor.Minhum.ToString("F2"); a1++;//湿度自动最小值
                            }
                            else
                            {
                                if (senor.Hum == 0.1)
                                {
                                    str1[a1] = "error"; a1++;//湿度值
                                    str1[a1] = "error"; a1++;//湿度自动最大值
                                    str1[a1] = "error"; a1++;//湿度自动平均值
                                    str1[a1] = "error"; a1++;//湿度自动最小值
                                }
                                else
                                {
                                    str1[a1] = "Overflow"; a1++;//湿度值
                                    str1[a1] = "Overflow"; a1++;//湿度自动最大值
                                    str1[a1] = "Overflow"; a1++;//湿度自动平均值
                                    str1[a1] = "Overflow"; a1++;//湿度自动最小值
                                }
                            }
                        }
                        else if (device.Sht10Count > 0) a1 += 4;
                        serial1++;
                    }

                }

                #region 设备的所有通道中最高的和最低的值！进行赋值！
                // Device-wide extremes are taken across all probes and kept on the device between
                // calls.
                foreach (TantouModel tan in device.Tantoulist)
                {
                    #region 用来赋初值
                    // A stored 0 is treated as unset and reseeded from the current probe, so a
                    // genuine extreme of exactly 0 is replaced by that probe's value.
                    if (device.Maxtem == 0)
                    {
                        device.Maxtem = tan.Maxtem;
                    }
                    if (device.Mintem == 0)
                    {
                        device.Mintem = tan.Mintem;
                    }
                    #endregion
                    // Only widens the range: the device max can only grow and the min can only
                    // shrink.
                    if (device.Maxtem < tan.Maxtem)
                    {
                        device.Maxtem = tan.Maxtem;
                    }
                    if (device.Mintem > tan.Mintem)
                    {
                        device.Mintem = tan.Mintem;
                    }
                }
                #endregion
                // Convert.ToInt32 turns a null Tag into 0, so untagged forms proceed, while any
                // nonzero Tag skips the append. If no form matched, f1 is null and this access
                // throws; the empty catch then ends the call after the statistics above have been
                // updated.
                if (Convert.ToInt32(f1.Tag) != 0)
                {
                    return;
                }
                // Nothing is posted when no form matched or the probe list is empty.
                if (richtextshi != null && device.Tantoulist.Count != 0)
                {
                    //调用delegate封装传感器的值为字符串，在RichTextBox追加
                    newchangRtext method3 = new newchangRtext(newRtext);
                    // Sht10Count travels with the array because it set the per-probe stride of 6
                    // or 10 slots above.
                    this.BeginInvoke(method3, richtextshi, str1, device.Sht10Count);

                }
            }
            catch (Exception)
            {
            }

        }




      
        
    }
}
