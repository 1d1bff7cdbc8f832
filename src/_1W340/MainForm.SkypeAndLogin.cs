using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace _1W340
{
    public partial class MainForm : Form
    {
      
        //处理最小化托盘事件
        private void MainForm_SizeChanged_1(object sender, EventArgs e)
        {
            // On minimize, the data window is detached from the MDI parent and shown on its own.
            // This only happens with one-form mode, the all-devices option, at least one device,
            // and the real-time timer running. isshow records that it was detached.
            if (WindowState == FormWindowState.Minimized)
            {
                if (Properties.Settings.Default.IsOneForm)
                {
                    if (TcpTest.Model.ArryModel.devicelist.Count > 0 && RealTempTimer.Enabled)
                    {
                        if (Properties.Settings.Default.IsAll)
                        {
                            isshow = true;
                            if (MinDataShow != null)
                            {
                                MinDataShow.MdiParent = null;
                                MinDataShow.Show();
                            }
                            else
                            {
                                // Creates MinDataShow through the menu handler. The code below
                                // assumes this assigns MinDataShow; otherwise it would be
                                // dereferenced while null.
                                DataShowTimeToolStripMenuItem_Click(null, null);
                            }
                            if (MinDataShow.WindowState == FormWindowState.Maximized || MinDataShow.WindowState == FormWindowState.Minimized)
                                MinDataShow.WindowState = FormWindowState.Normal;
                            MinDataShow.Select();

                        }
                    }
                }
            }
            else if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {
                // On restore, the detached window is attached to this form again at a fixed
                // position.
                if (isshow)
                {
                    if (MinDataShow != null)
                    {
                        MinDataShow.MdiParent = this;
                        MinDataShow.Location = new Point(70, 40);
                        MinDataShow.Select();
                        if (MinDataShow.WindowState == FormWindowState.Maximized || MinDataShow.WindowState == FormWindowState.Minimized)
                            MinDataShow.WindowState = FormWindowState.Normal;
                    }
                    isshow = true;
                }

            }
        }
        //打开skype监控
        private void skypeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // If the helper process is already running, it is only asked to show itself and no
            // second copy is started. p is null until StartSkype has run once.
            if (p != null && !p.HasExited)
            {
                ProcessMessage.SendMsg(SkypeHandle, "Show");
            }
            else
            {
                // When the reminder is not switched off, a dialog is shown instead and the helper
                // is not started from this handler.
                if (!Properties.Settings.Default.IsNotRemind)
                {
                    ShowSkypeText ss = new ShowSkypeText();
                    ss.temper = this;
                    ss.ShowDialog();

                }
                else
                {
                    
                    StartSkypeArguments arg = new StartSkypeArguments();
                    arg.FileName = "SkypeForWindows.exe";
                    // The handle is passed as a 32-bit int. The helper and StartSkype both turn it
                    // back into a window handle from that value.
                    arg.Handle = this.Handle.ToInt32();
                    if (Properties.Settings.Default.Language)
                        arg.Language = "Chinese";
                    else
                        arg.Language = "English";
                    Thread startSkypeThread = new Thread(StartSkype);
                    startSkypeThread.Start(arg);
                   

                }



            }

        }
        /// <summary>
        /// Thread body started from the menu handler. The argument must be a StartSkypeArguments,
        /// passed as object because ParameterizedThreadStart requires it. Any exception, including
        /// a missing executable, is shown in a message box instead of ending the thread.
        /// </summary>
        public void StartSkype(Object o)
        {
            try
            {
                StartSkypeArguments arg = o as StartSkypeArguments;
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                string path = Application.StartupPath + @"\" + arg.FileName;
                // The helper receives two command-line arguments: this window's handle as a
                // decimal number, then the language word. For example, "132456 Chinese".
                info.Arguments = arg.Handle.ToString() + " " + arg.Language;
                info.FileName = path;

                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                p = System.Diagnostics.Process.Start(info);
                // Waits a fixed 6 seconds, then for input idle, before re-parenting. SkypeHandle
                // is only assigned when the helper sends back its "id:" message through WndProc.
                // Until that arrives, SetParent uses whatever value SkypeHandle held before.
                Thread.Sleep(6000);
                p.WaitForInputIdle();
                IntPtr igf1 = (IntPtr)arg.Handle;
                ProcessMessage.SetParent((IntPtr)SkypeHandle, igf1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the text summary for one device. Type 1 gives current readings and type 2 gives
        /// max, min and average. Any other type gives only the IP line and, for temperature
        /// devices, the probe names and unit line. Device type "F" is treated as a voltage logger
        /// and every other type goes through the probe list.
        /// </summary>
        public string GetDeviceDataByType(int type, TcpTest.Model.DeviceModel device)
        {
            string msg = "IP:" + device.HideIp + "\n";
            //数据采集
            if (device.Type == "F")//电压设备
            {
                int flag = 1;
                // There are four voltage channels; flag numbers the channel of each pass.
                for (int i = 0; i < 4; i++)
                {
                    if (type == 1)
                    {
                        if (flag == 1)
                        {
                            // Readings outside ±6 V are reported as "error" instead of a value.
                            if (device.Voltage1 > 6 || device.Voltage1 < -6)
                            {
                                msg += string.Format("Voltage {0}:error\t", flag);
                            }
                            else
                            {
                                double value = device.Voltage1;
                                string svalue = "";
                                if (!Properties.Settings.Default.VoltageUnit)
                                {
                                    // When VoltageUnit is false, values are shown in millivolts
                                    // rounded to 4 decimals. For example, 1.23456789 V becomes
                                    // 1234.5679mV. The volt branch for current readings is not
                                    // rounded.
                                    double parse = Math.Round(value * 1000, 4);
                                    svalue = parse + "mV";
                                }
                                else
                                    svalue = value + "V";

                                msg += "Voltage " + flag + ":" + svalue + "\t";
                            }
                        }
                        if (flag == 2)
                        {
                            if (device.Voltage2 > 6 || device.Voltage2 < -6)
                            {
                                msg += string.Format("Voltage {0}:error\t", flag);
                            }
                            else
                            {
                                double value = device.Voltage2;
                                string svalue = "";
                                if (!Properties.Settings.Default.VoltageUnit)
                                {
                                    double parse = Math.Round(value * 1000, 4);
                                    svalue = parse + "mV";
                                }
                                else
                                    svalue = value + "V";

                                msg += "Voltage " + flag + ":" + svalue + "\t";
                            }
                        }
                        if (flag == 3)
                        {
                            if (device.Voltage3 > 6 || device.Voltage3 < -6)
                            {
                                msg += string.Format("Voltage {0}:error\t", flag);
                            }
                            else
                            {
                                double value = device.Voltage3;
                                string svalue = "";
                                if (!Properties.Settings.Default.VoltageUnit)
                                {
                                    double parse = Math.Round(value * 1000, 4);
                                    svalue = parse + "mV";
                                }
                                else
                                    svalue = value + "V";

                                msg += "Voltage " + flag + ":" + svalue + "\t";
                            }

                        }
                        if (flag == 4)
                        {
                            if (device.Voltage4 > 6 || device.Voltage4 < -6)
                            {
                                msg += string.Format("Voltage {0}:error\t", flag);
                            }
                            else
                            {
                                double value = device.Voltage4;
                                string svalue = "";
                                if (!Properties.Settings.Default.VoltageUnit)
                                {
                                    double parse = Math.Round(value * 1000, 4);
                                    svalue = parse + "mV";
                                }
                                else
                                    svalue = value + "V";

                                msg += "Voltage " + flag + ":" + svalue + "\t";
                            }
                        }

                    }
                    if (type == 2)
                    {
                        // Statistics are nullable per channel. A null slot prints "error", and the
                        // average entry ends the channel's line with a newline.
                        if (device.MaxVoltage[i] == null)
                        {
                            msg += "MaxVoltage:error\t";
                        }
                        else
                        {
                            double value = device.MaxVoltage[i].Value;
                            string svalue = "";
                            if (!Properties.Settings.Default.VoltageUnit)
                            {
                                double parse = Math.Round(value * 1000, 4);
                                svalue = parse + "mV";
                            }
                            else
                                svalue = Math.Round(value, 4) + "V";
                            msg += "MaxVoltage:" + svalue + "\t";
                        }
                        if (device.MinVoltage[i] == null)
                        {
                            msg += "MinVoltage:error\t";
                        }
                        else
                        {
                            double value = device.MinVoltage[i].Value;
                            string svalue = "";
                            if (!Properties.Settings.Default.VoltageUnit)
                            {
                                double parse = Math.Round(value * 1000, 4);
                                svalue = parse + "mV";
                            }
                            else
                                svalue = Math.Round(value, 4) + "V";
                            msg += "MinVoltage:" + svalue + "\t";
                        }
                        if (device.AvgVoltage[i] == null)
                        {
                            msg += "AvgVoltage:error\n";
                        }
                        else
                        {
                            double value = device.AvgVoltage[i].Value;
                            string svalue = "";
                            if (!Properties.Settings.Default.VoltageUnit)
                            {
                                double parse = Math.Round(value * 1000, 4);
                                svalue = parse + "mV";
                            }
                            else
                                svalue = Math.Round(value, 4) + "V";
                            msg += "AvgVoltage:" + svalue + "\n";
                        }
                    }
                    flag++;
                }
                //非特别字段
                if (device.ChannelValue1[0] != null)
                {
                    if (type == 1)
                    {
                        if (device.ChannelValue[0] != null)
                        {
                            // CustomUnits is added after the value only when it is not empty.
                            // Otherwise the bare number is written.
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "Value1:" + device.ChannelValue[0] + Properties.Settings.Default.CustomUnits + "\n";
                            else
                                msg += "Value1:" + device.ChannelValue[0] + "\n";
                        }
                        else
                        {
                            msg += "Value1:error\n";
                        }
                    }
                    if (type == 2)
                    {
                        if (device.ChannelMaxValue[0] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MaxValue1:" + device.ChannelMaxValue[0] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MaxValue1:" + device.ChannelMaxValue[0] + "\t";
                        }

                        if (device.ChannelMinValue[0] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MinValue1:" + device.ChannelMinValue[0] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MinValue1:" + device.ChannelMinValue[0] + "\t";
                        }

                        if (device.ChannelAvgValue[0] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "AvgValue1:" + device.ChannelAvgValue[0] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "AvgValue1:" + device.ChannelAvgValue[0] + "\t";
                        }
                    }
                }
                if (device.ChannelValue1[1] != null)
                {
                    if (type == 1)
                    {
                        if (device.ChannelValue[1] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "Value2:" + device.ChannelValue[1] + Properties.Settings.Default.CustomUnits + "\n";
                            else
                                msg += "Value2:" + device.ChannelValue[1] + "\n";
                        }
                        else
                        {
                            msg += "Value2:error\n";
                        }
                    }
                    if (type == 2)
                    {
                        if (device.ChannelMaxValue[1] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MaxValue2:" + device.ChannelMaxValue[1] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MaxValue2:" + device.ChannelMaxValue[1] + "\t";
                        }
                        if (device.ChannelMinValue[1] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MinValue2:" + device.ChannelMinValue[1] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MinValue2:" + device.ChannelMinValue[1] + "\t";
                        }
                        if (device.ChannelAvgValue[1] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "AvgValue2:" + device.ChannelAvgValue[1] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "AvgValue2:" + device.ChannelAvgValue[1] + "\t";
                        }
                    }
                }
                if (device.ChannelValue1[2] != null)
                {
                    if (type == 1)
                    {
                        if (device.ChannelValue[2] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "Value3:" + device.ChannelValue[2] + Properties.Settings.Default.CustomUnits + "\n";
                            else
                                msg += "Value3:" + device.ChannelValue[2] + "\n";
                        }
                        else
                        {
                            msg += "Value3:error\n";
                        }
                    }
                    if (type == 2)
                    {
                        if (device.ChannelMaxValue[2] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MaxValue3:" + device.ChannelMaxValue[2] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MaxValue3:" + device.ChannelMaxValue[2] + "\t";
                        }
                        if (device.ChannelMinValue[2] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MinValue3:" + device.ChannelMinValue[2] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MinValue3:" + device.ChannelMinValue[2] + "\t";
                        }
                        if (device.ChannelAvgValue[2] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "AvgValue3:" + device.ChannelAvgValue[2] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "AvgValue3:" + device.ChannelAvgValue[2] + "\t";
                        }
                    }
                }
                if (device.ChannelValue1[3] != null)
                {
                    if (type == 1)
                    {
                        if (device.ChannelValue[3] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "Value4:" + device.ChannelValue[3] + Properties.Settings.Default.CustomUnits + "\n";
                            else
                                msg += "Value4:" + device.ChannelValue[3] + "\n";
                        }
                        else
                        {
                            msg += "Value4:error\n";
                        }
                    }
                    if (type == 2)
                    {
                        if (device.ChannelMaxValue[3] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MaxValue4:" + device.ChannelMaxValue[3] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MaxValue4:" + device.ChannelMaxValue[3] + "\t";
                        }
                        if (device.ChannelMinValue[3] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "MinValue4:" + device.ChannelMinValue[3] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "MinValue4:" + device.ChannelMinValue[3] + "\t";
                        }
                        if (device.ChannelAvgValue[3] != null)
                        {
                            if (Properties.Settings.Default.CustomUnits != "")
                                msg += "AvgValue4:" + device.ChannelAvgValue[3] + Properties.Settings.Default.CustomUnits + "\t";
                            else
                                msg += "AvgValue4:" + device.ChannelAvgValue[3] + "\t";
                        }
                    }
                }
                msg += "\n";

            }
            else//温度设备
            {
                foreach (TcpTest.Model.TantouModel t in device.Tantoulist)
                {
                    // These are per-probe limits. A reading inside [OverTem, OverTemMax] is
                    // printed. A reading outside equal to errtemp is the probe's error value, and
                    // any other outside reading is "Overflow". Probe types not listed keep all
                    // three at 0, so only an exact 0 reading is printed and 0 also counts as the
                    // error value.
                    double errtemp = 0;
                    // Humidity is printed only when strictly between 1 and 100. A value of exactly
                    // 0.1 is "error", and any other outside value, including exactly 1 or 100, is
                    // "Overflow".
                    double errhum = 0.1;
                    double OverTem = 0.0;
                    double OverTemMax = 0.0;
                    // Max6675 limits depend on the device type. For types other than "E" and "G"
                    // they stay at 0.
                    if (t.TantouType == "Max6675")
                    {
                        if (device.Type == "E")
                        {
                            OverTem = -210;
                            OverTemMax = 1023.4;
                            errtemp = 1023.75;

                        }
                        if (device.Type == "G")
                        {
                            OverTem = -199.4;
                            OverTemMax = 1799.4;
                            errtemp = 2000;
                        }
                    }
                    else if (t.TantouType == "DS18B20")
                    {
                        OverTem = -49.4;
                        OverTemMax = 119.4;
                        errtemp = -2048;
                    }
                    else if (t.TantouType == "FM75")
                    {
                        OverTem = -39.4;
                        OverTemMax = 119.4;
                        errtemp = 128;
                    }
                    else if (t.TantouType == "SH10")
                    {
                        OverTem = -39.4;
                        OverTemMax = 122.4;
                        errtemp = 287.68;
                    }
                    else if (t.TantouType == "_A" || t.TantouType == "_V")
                    {

                        OverTem = -1000;
                        OverTemMax = 1000;
                        errtemp = 1000;
                    }
                    msg += "ProbeName:" + t.Tantouname + "\t";
                    if (type == 1)
                    {
                        string temp = "";
                        if (t.Tem >= OverTem && t.Tem <= OverTemMax)
                        {
                            if (Properties.Settings.Default.Units)
                            {
                                temp = (t.Tem).ToString("F2");
                            }
                            else
                            {
                                // Fahrenheit output multiplies by canshu and adds 32. With canshu
                                // = 1.8, 25 °C prints as 77.00.
                                temp = (t.Tem * canshu + 32).ToString("F2");
                            }
                        }
                        else
                        {
                            if (errtemp == t.Tem)
                            {
                                temp = "error";
                            }
                            else
                            {
                                temp = "Overflow";
                            }
                        }
                        msg += "Temp:" + temp;
                        if (t.Hum != null)
                        {
                            if (t.Hum > 1 && t.Hum < 100)
                            {
                                msg += "\tHum:" + t.Hum.Value.ToString("F2");
                            }
                            else
                            {
                                if (errhum == t.Hum)
                                {
                                    msg += "\tHum:error";
                                }
                                else
                                {
                                    msg += "\tHum:Overflow";
                                }
                            }

                        }

                    }
                    else if (type == 2)
                    {
                        // Statistics are printed without the range and error checks applied to
                        // live readings.
                        string maxtemp = "";
                        string mintemp = "";
                        string avgtemp = "";

                        if (Properties.Settings.Default.Units)
                        {
                            maxtemp = (t.Maxtem).ToString("F2");
                            mintemp = (t.Mintem).ToString("F2");
                            avgtemp = (t.Avgtem).ToString("F2");

                        }
                        else
                        {
                            maxtemp = (t.Maxtem * canshu + 32).ToString("F2");
                            mintemp = (t.Mintem * canshu + 32).ToString("F2");
                            avgtemp = (t.Avgtem * canshu + 32).ToString("F2");

                        }
                        msg += "MaxTemp:" + maxtemp + "\tMinTemp:" + mintemp + "\tAvgTemp:" + avgtemp;
                        if (t.Hum != null)
                        {
                            msg += "\nMaxHum:" + (t.Maxhum).ToString("F2") + "\tMinHum:" + (t.Minhum).ToString("F2") + "\tAvgHum:" + (t.Avghum).ToString("F2");
                        }
                    }
                    msg += "\n";
                }
                // One unit line per device, taken from the same Units setting used for the values
                // above.
                string unitstr = "";
                if (Properties.Settings.Default.Units)
                {
                    unitstr = "Units:C\n";
                }
                else
                {
                    unitstr = "Units:F\n";
                }
                msg += unitstr;


            }
            return msg;
        }
        /// <summary>
        /// Runs on a pool thread and sends one summary per device. Type 1 uses message code 101 and
        /// type 2 uses 102. The helper therefore tells live data from statistics by the code, not
        /// by the text.
        /// </summary>
        public void SendMessage(object o)
        {
            int type = (int)o;
            // With no devices, one "No Device" message is sent under the same code the request
            // would have used. The loop below then runs zero times.
            if (TcpTest.Model.ArryModel.devicelist.Count == 0)
            {//无采集器

                if (type == 1)
                    ProcessMessage.SendMsg(SkypeHandle, "No Device", 101);
                else
                    ProcessMessage.SendMsg(SkypeHandle, "No Device", 102);
            }
            //数据采集
            for (int k = 0; k < TcpTest.Model.ArryModel.devicelist.Count; k++)
            {
                TcpTest.Model.DeviceModel device = TcpTest.Model.ArryModel.devicelist[k];
                string msg = GetDeviceDataByType(type, device);
                if (type == 1)
                    ProcessMessage.SendMsg(SkypeHandle, msg, 101);
                else
                    ProcessMessage.SendMsg(SkypeHandle, msg, 102);
                // Puts a 50 ms gap between devices, so ten devices take at least half a second.
                // The helper then receives the messages one at a time rather than in a burst.
                Thread.Sleep(50);
            }


        }
        /// <summary>
        /// Handles WM_COPYDATA (0x004A) from the messaging helper. Every branch matches the payload
        /// with Equals or Contains, so one string can trigger more than one branch. For example, a
        /// payload holding both "id" and "SkypeHandle" runs both split branches. The case returns
        /// without calling base.WndProc; any other message falls through to it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case ProcessMessage.WM_COPYDATA:

                    MessageStruct.COPYDATASTRUCT cpd = new MessageStruct.COPYDATASTRUCT();
                    Type t = cpd.GetType();
                    //获取参数对象
                    object o = m.GetLParam(t);
                    cpd = (MessageStruct.COPYDATASTRUCT)o;
                    if (cpd.lpData.Equals("GetRealData"))
                    {

                        // The summaries are built and sent on a pool thread so the window
                        // procedure returns right away. The boxed 1 or 2 becomes the type argument
                        // of SendMessage.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.SendMessage), 1);
                    }
                    if (cpd.lpData.Equals("Getstatistics"))
                    {

                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.SendMessage), 2);


                    }
                    // The payload is expected as "name:number". Split(':') takes the part after
                    // the first colon, so "id:1234" stores 1234 as SkypeHandle. A payload with no
                    // colon makes arry[1] throw, and a non-numeric part makes Convert.ToInt32
                    // throw.
                    if (cpd.lpData.Contains("id"))
                    {
                        string[] arry = cpd.lpData.Split(':');
                        SkypeHandle = Convert.ToInt32(arry[1]);

                    }
                    if (cpd.lpData.Contains("SkypeHandle"))
                    {

                        string[] arry = cpd.lpData.Split(':');
                        int skype = Convert.ToInt32(arry[1]);
                        // Re-parenting happens at most once. issetbl is set only when SetParent
                        // returns this form's handle, so a failed attempt is retried on the next
                        // "SkypeHandle" message.
                        if (!issetbl)
                        {
                            int ret = ProcessMessage.SetParent((IntPtr)skype, this.Handle);
                            if (ret == this.Handle.ToInt32())
                            {
                                issetbl = true;
                            }
                        }

                    }
                    if (cpd.lpData.Equals("Show"))
                    {
                        p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        ProcessMessage.ShowWindow((IntPtr)SkypeHandle, 4);
                    }
                    return;
            }
            base.WndProc(ref m);
        }

        //接口设置
        private void StripInterAdd_Click(object sender, EventArgs e)
        {
            if (showform("frmSend"))
            {
                frmSend fs = new frmSend();
                fs.MdiParent = this;
                fs.Show();
            }
        }

        //连接
        private void ToolStripMenuItemConnction_Click(object sender, EventArgs e)
        {
            if (showform("InterConnection"))
            {
                InterConnection ic = new InterConnection();
                ic.mainForm = this;
                ic.MdiParent = this;
                ic.Show(); 

            }
        }
        //更新
        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PubMethod.HasUpdate())
            {
                // Language true means English text, false means Chinese.
                DialogResult rsult = MessageBox.Show(Properties.Settings.Default.Language?"Program detects a new version, whether the update immediately?":"程序检测到新版本，是否立即更新？", "1W340", MessageBoxButtons.YesNo);
                if (rsult == DialogResult.Yes)
                {
                    // The updater runs only if its executable sits next to this program. Once it
                    // starts, this process exits immediately with code 0 so the updater can
                    // replace files.
                    if (System.IO.File.Exists(Application.StartupPath + "/EvleNoWebUpdate.exe"))
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "/EvleNoWebUpdate.exe");
                        Environment.Exit(0);

                    }
                }
            }
            else
            {
                
                MessageBox.Show(Properties.Settings.Default.Language?"This version is the latest version！":"此版本是最新版本！", "1W340");
            }
        }
        //展示烟感告警状态
        private void TSMalarmAir_Click(object sender, EventArgs e)
        {
            if (showform("frmModulator"))
            {
                frmModulator frm = new frmModulator();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        //展示红外告警状态
        private void TSMalarm_Click(object sender, EventArgs e)
        {
            if (showform("frmInfraredAlarm"))
            {
                frmInfraredAlarm frm = new frmInfraredAlarm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        
        private void splitter1_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering over the splitter widens it to a fixed 225×484 and shows panel1.
            splitter1.Size = new Size(225, 484);
            panel1.Visible = true;
        }

        /// <summary>
        /// 打开组态曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolCompositeCurve_Click(object sender, EventArgs e)
        {
            // The composite curve needs at least one child under the first tree node. Otherwise
            // the click is ignored.
            if (treeView1.Nodes[0].Nodes.Count < 1)
                return;

            if (showform("frmItmesCurrev"))
            {
                fic.Select();
                fic.MdiParent = this;
                fic.Show();
            }

            

        }

        //读取txt文件方式工具按钮
        private void ToolStripMenuSelectFile_Click(object sender, EventArgs e)
        {
            frmFilesOpen frm = new frmFilesOpen();
            frm.Show();
        }

        //帮助信息
        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            if (showform("Help"))
            {
                Help frmhf = new Help();
                frmhf.MdiParent = this;
                frmhf.mainForm = this;
                frmhf.Show();
            }
        }

        private void 说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The existing HelpForm is reused when ShowForm finds one, and a new one is made only
            // when it returns null.
            HelpForm frmhf = this.ShowForm("HelpForm") as HelpForm;
            if (frmhf == null)
            {
                frmhf = new HelpForm();
                frmhf.MdiParent = this;
                frmhf.Show();
            }
      
        }

        //告警日志
        private void AlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlramLog alarm = new AlramLog();
            alarm.Show();
            
        }

        #region  登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Input is checked before any work. On failure the message box has already been shown
            // and no login thread is started.
            bool mm = this.Verification(); if (!mm) { return; };
            username = txtUserName.Text.Trim();
            password = txtPassword.Text;
            // Login runs on a background thread so the UI stays responsive and the thread does not
            // keep the process alive on exit. Any exception is swallowed, and the status text is
            // always cleared in finally.
            threaduser = new Thread(Thread_UserLogin);
            threaduser.IsBackground = true;
            threaduser.Start();

        }

        private bool Verification()
        {
            string message = string.Empty;
            bool result = true;
            //校验用户名
            if (txtUserName.Text.Trim().Length < 5)
            {
                message += (isEnglish ? "- Login Name at least 5." : "- 用户名长度至少5位.") + Environment.NewLine;
                result = false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtUserName.Text, "^[a-zA-Z0-9_]{5,16}$"))
            {
                message += (Properties.Settings.Default.Language ? "- User name only allow alphanumeric underline combination.":"- 用户名只允许字母数字下划线组合.") + Environment.NewLine;
                result = false;
            }
            // The password is not trimmed, so leading and trailing spaces count toward the
            // 5-character minimum.
            if (txtPassword.Text.Length < 5)
            {
                message += (isEnglish ? "- password at least 5." : "- 密码长至少5位.") + Environment.NewLine;
                result = false;
            }
            if (!result)
            {
                MessageBox.Show(this, message, "1W340 Message", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return result;
            }
            else
                return result;
        }
        private void Thread_UserLogin()
        {
            try
            {

                ListBoxCurre(isEnglish ?"please wait...Login ":"登录中..请稍等");
                Login( );
                
                
                
                
            }
            catch
            {
            }
            finally
            {
                ListBoxCurre("");
            }
        }

        #endregion
    }
}
