/*
 * Turns each device's latest sensor readings into log rows and on-screen statistics, and prepares
 * the main window at startup. For non-"F" devices WriteLogFile, and BindShi in every case, find an
 * open child window whose Name equals the device's HideIp and whose Tag converts to 0, then write
 * into that window's grid or text box. WriteLogFile also builds an alarm string and hands finished
 * rows to CSVDemo, while BindShi keeps running max, min and average values on each probe.
 * MainForm_Load sets shared statics such as XMLOperating.mainform, computes the timer period, and
 * after a modal dialog either starts a thread running XMLOperating.SearchXML or shows the device
 * picker. LoadXML copies device names and probe limits from the XML file at xmlurl onto the
 * devices in ArryModel.devicelist, so it only affects devices already in that list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using _1W340.ADL;
using _1W340;
using TcpTest.Model;
using TcpTest.ADL;
using System.Xml ;
using _1W340.Properties;
using MultiHeaderDataGridView;
using Garvoria.LanguageLibrary;

namespace _1W340
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 1.检测网络连接，是否有网络
        /// <summary>
        /// Reports whether the machine has a network connection by passing through the result of
        /// the Win32 InternetGetConnectedState call; the flags it writes into Desc are read into a
        /// local and then discarded, and the reserved second argument is 0.
        /// </summary>
        public static bool IsConnectedInternet()
        {
            int Desc = 0;
            if (InternetGetConnectedState(out Desc, 0))
            {
                return true;
            }
            else
            {
                return false;
            } 
        }
        #endregion

        #region 6.写日志
        /// <summary>
        /// 写TEXT写日志
        /// </summary>
        /// <param name="device"></param>
        public void WriteLogFile(DeviceModel device)
        {
            // Type "F" devices take the voltage path: a row of four voltages is built and handed
            // to CSVDemo, and no log window or probe list is consulted.
            if(device.Type=="F")
            {
                // The row number is the counter value before the increment, and the counter
                // advances even when WriteDataText is off, so numbering keeps counting through
                // periods with no file output.
                int count = device.Voltagedatafilecount;
                device.Voltagedatafilecount++;
                object[] vs = null ;
                // VoltageUnit true writes raw volts with a "V" suffix; false scales by 1000 and
                // rounds to four decimals, e.g. 0.01234567 V becomes 12.3457 with "mV".
                if (Settings.Default.VoltageUnit)
                {
                     vs = new object[] { count, device.Voltage1 + "V", device.Voltage2 + "V", device.Voltage3 + "V", device.Voltage4 + "V", DateTime.Now.ToString() };
                }
                else
                {
                     vs = new object[] { count, Math.Round((device.Voltage1 * 1000),4) + "mV", Math.Round((device.Voltage2 * 1000),4) + "mV", Math.Round((device.Voltage3 * 1000),4) + "mV", Math.Round((device.Voltage4 * 1000),4) + "mV", DateTime.Now.ToString() };
                }
                if (Settings.Default.WriteDataText)
                {
                    // The array order is row number, the four voltages, then the local time from
                    // DateTime.Now.ToString(), which follows the current culture's format.
                    CSVDemo.WirteVolgateFile(device, this, vs);
                }
                
            }
            else
            {
                // Finds this device's log window: its Name must equal device.HideIp and its Tag
                // must convert to 0 (Convert.ToInt32 also gives 0 for a null Tag); only the first
                // match is filled, because of the break after writing.
                foreach (Form logForm in TcpTest.Model.LogForm.loglist)
                {
                    if (logForm.Name == device.HideIp && Convert.ToInt32(logForm.Tag) == 0)
                    {
                        // Indexing [0] throws if the window has no top-level control named "gv";
                        // the grid's column count fixes the size of both row arrays, so it must
                        // have room for the index, the time and every value column written below.
                        DataGridView gv = (DataGridView)logForm.Controls.Find("gv", false)[0];
                        object[] titles = new object[gv.Columns.Count];
                        object[] values = new object[gv.Columns.Count];
                        bool emailFlag = false;
                        bool emaildelimit = false;
                        string emailvalue = null;
                        int count = 0;
                        // A grid with only two columns has no room for probe values, so the whole
                        // method returns here without writing a row or advancing FileCount.
                        if(titles.Length == 2)
                        {
                            return;
                        }

                        // Same post-increment numbering as the voltage path: the row gets the old
                        // FileCount and the counter moves on whether or not a file is written.
                        count = device.FileCount;
                        device.FileCount++;
                        values[0] = count;
                        // values[0] holds the row number and values[1] the timestamp; titles gets
                        // the timestamp at index 1 but nothing at index 0.
                        values[1] = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                        titles[1] = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                        // k is the next free column; each probe adds one temperature column and,
                        // when the device reports humidity sensors, one humidity column.
                        int k = 2;
                        if (device.Tantoulist == null)
                        {
                            return;

                        }
                        foreach (TantouModel tantou in device.Tantoulist)
                        {
                            // min and max bound the accepted reading (both exclusive) and error is
                            // the exact value treated as a sensor error; a type not matched below
                            // keeps all three at 0, so each of its readings falls outside the
                            // range and shows "error" only when it is exactly 0, otherwise
                            // "Overflow".
                            double min = 0, max = 0, error = 0;
                            // For "Max6675" the limits depend on device type "E" or "G"; any other
                            // device type leaves the zero limits described above.
                            if (tantou.TantouType == "Max6675")
                            {
                                if (device.Type == "E")
                                {
                                    min = -210; max = 1023.4; error = 1023.75;
                                }
                                if (device.Type == "G")
                                {
                                    min = -199.4; max = 1799.4; error = 2000.0;
                                }
                            }
                            if (tantou.TantouType == "DS18B20")
                            {
                                min = -49.4; max = 119.4; error = -2048;
                            }
                            if (tantou.TantouType == "FM75")
                            {
                                min = -39.4; max = 119.4; error = 128;
                            }
                            if (tantou.TantouType == "SH10")
                            {
                                min = -39.4; max = 122.4; error = 287.68;
                            }
                            // "_A" and "_V" share the range -1000 to 1000; because the upper bound
                            // is exclusive, a reading of exactly 1000 fails the range test, equals
                            // error, and is logged as "error".
                            if(tantou.TantouType=="_A"||tantou.TantouType=="_V")
                            {
                                min = -1000; max = 1000; error = 1000;
                            }
                            // Example: a "DS18B20" reading of 25 lies inside (-49.4, 119.4) and is
                            // written as "25.00C" with Units set, or as 32 + 25 * canshu to two
                            // decimals with "F" when Units is off; titles gets the unit suffix
                            // while values keeps only the number.
                            if (tantou.Tem > min && tantou.Tem < max)
                            {
                                if (!Settings.Default.Units)
                                {
                                    titles[k] = (32 + tantou.Tem * canshu).ToString("F2") + "F";
                                    values[k] = (32 + tantou.Tem * canshu).ToString("F2");
                                }
                                else
                                {
                                    titles[k] = (tantou.Tem).ToString("F2") + "C";
                                    values[k] = (tantou.Tem).ToString("F2");
                                }
                                k++;
                            }
                            else
                            {
                                // Out of range, an exact match with the type's error value is
                                // logged as "error" and anything else as "Overflow"; either way
                                // the column is consumed.
                                if (error == tantou.Tem)
                                {
                                    titles[k] = "error";
                                    values[k] = "error";
                                }
                                else
                                {
                                    titles[k] = "Overflow";
                                    values[k] = "Overflow";
                                }
                                k++;
                            }
                            //报警值/延时值
                            if (Settings.Default.EmailDelimit)
                            {
                                if (tantou.AlarmValue != null)
                                {
                                    if (tantou.Tem != error)
                                    {
                                        if (tantou.Tem > tantou.AlarmValue)
                                        {
                                            if (tantou.AlarmValue != null)
                                            {
                                                emailFlag = true;
                                            }
                                        }
                                    }
                                }
                                if (tantou.DelayValue != null)
                                {
                                    if (tantou.Tem != error)
                                    {
                                        if (tantou.Tem < tantou.DelayValue)
                                        {
                                            if (tantou.DelayValue != null)
                                            {
                                                emailFlag = true;
                                            }
                                        }
                                    }
                                }
                            }
                           //全局值
                            if (Settings.Default.EmailAll)
                            {
                                if (Settings.Default.TemAlerting != "" && Settings.Default.TemAlerting != null)
                                {
                                    double d1 = Convert.ToDouble(Settings.Default.TemAlerting);
                                    if (tantou.Tem != error)
                                    {
                                        if (tantou.Tem > d1)
                                        {
                                            emailFlag = true;
                                        }
                                    }
                                }
                                if (Settings.Default.Emaildelaying != "" && Settings.Default.Emaildelaying != null)
                                {
                                    double d2 = Convert.ToDouble(Settings.Default.Emaildelaying);
                                    if (tantou.Tem != error)
                                    {
                                        if (tantou.Tem < d2)
                                        {
                                            emailFlag = true;
                                        }
                                    }
                                }
                            }
                            //匹配传感器
                            if (device.Sht10Count > 0)
                            {
                                // Readings from 1.0 up to but not including 100.0 are shown with
                                // two decimals; exactly 0.1 is treated as the humidity error
                                // marker.
                                if (tantou.Hum >= 1.0 && tantou.Hum < 100.0)
                                {
                                    titles[k] = tantou.Hum.Value.ToString("F2");
                                    values[k] = tantou.Hum.Value.ToString("F2");
                                }
                                else
                                {
                                    if (tantou.Hum == 0.1)
                                    {
                                        titles[k] = "error";
                                        values[k] = "error";
                                    }
                                    else if (tantou.Hum == null)
                                    {
                                        // A null humidity writes nothing: k is stepped back here
                                        // and forward again below, so the slot is reused by the
                                        // next probe's temperature.
                                        k--;
                                    }
                                    else
                                    {
                                        titles[k] = "Overflow";
                                        values[k] = "Overflow";
                                    }
                                }
                                // Humidity alarms mirror the temperature ones but set emaildelimit
                                // and exclude the 0.1 marker; with a null Hum the lifted
                                // comparisons are false, so no alarm is raised.
                                if (Settings.Default.EmailDelimit)
                                {
                                    if (tantou.HumiUpperlimit != null)
                                    {
                                        if (tantou.Hum != 0.1)
                                        {
                                            if (tantou.Hum > tantou.HumiUpperlimit)
                                            {
                                                emaildelimit = true;
                                            }
                                        }
                                    }
                                    if (tantou.HumiLowerlimit != null)
                                    {
                                        if (tantou.Hum != 0.1)
                                        {
                                            if (tantou.Hum < tantou.HumiLowerlimit)
                                            {
                                                emaildelimit = true;
                                            }
                                        }
                                    }
                                }
                                if (Settings.Default.EmailAll)
                                {
                                    if (Settings.Default.HumiUpper != "" && Settings.Default.HumiUpper != null)
                                    {
                                        double d1 = Convert.ToDouble(Settings.Default.HumiUpper);
                                        if (tantou.Hum != 0.1)
                                        {
                                            if (tantou.Hum > d1)
                                            {
                                                emaildelimit = true;
                                            }
                                        }
                                    }
                                    if (Settings.Default.HumiLower != "" && Settings.Default.HumiLower != null)
                                    {
                                        double d2 = Convert.ToDouble(Settings.Default.HumiLower);
                                        if (tantou.Hum != 0.1)
                                        {
                                            if (tantou.Hum < d2)
                                            {
                                                emaildelimit = true;
                                            }
                                        }
                                    }
                                }
                                k++;
                            }
                            // Both flags are cleared after use so each probe is judged only on its
                            // own readings; the alarm text starts with a comma and each entry ends
                            // with one, e.g. two alarms give ",P1-Temp：Alarm,P2-Hum：Alarm,".
                            if (emailFlag)
                            {
                                if (string.IsNullOrEmpty(emailvalue))
                                    emailvalue = "," + tantou.Tantouname + "-Temp：Alarm,";
                                else
                                    emailvalue = emailvalue + tantou.Tantouname + "-Temp：Alarm,";
                                emailFlag = !emailFlag;
                            }
                            if (emaildelimit)
                            {
                                if (string.IsNullOrEmpty(emailvalue))
                                    emailvalue = "," + tantou.Tantouname + "-Hum：Alarm,";
                                else
                                    emailvalue = emailvalue + tantou.Tantouname + "-Hum：Alarm,";
                                emaildelimit = !emaildelimit;
                            }
                        }
                        // The finished row, alarm text and grid go to CSVDemo only when
                        // WriteDataText is set; emailvalue stays null when no probe raised an
                        // alarm.
                        if (Settings.Default.WriteDataText)
                        {
                            CSVDemo.WriteTxt(device, values, emailvalue, gv, this,emailvalue);
                        }
                        break;

                    }
                }
            }
           

        }
        #endregion

        #region 7.百位数的实时温度显示
        /// <summary>
        /// 百位数的实时温度显示
        /// </summary>
        /// <param name="device"></param>
        public void BindShi(DeviceModel device)
        {
            // Shows each probe's current reading and its running maximum, average and minimum in
            // the matching statistics window; a device with no probe list is skipped.
            if (device.Tantoulist == null)
            {
                return;
            }
            // Same window match as the log path, here over LogForm.shilist: Name equals HideIp and
            // Tag converts to 0; there is no break, so every matching window is updated.
            foreach (Form logform in TcpTest.Model.LogForm.shilist)
            {
                if (logform.Name == device.HideIp && Convert.ToInt32(logform.Tag) == 0)
                {
                    GroupBox gbshi = (GroupBox)logform.Controls.Find("gbshi", false)[0];
                    GroupBox gbtongji = (GroupBox)logform.Controls.Find("gbtongji", false)[0];
                    // The controls are reached by position, so the layout must keep the grid first
                    // in gbtongji and, for type "B", the panel at index 0 and the text box at
                    // index 1 of gbshi.
                    DataGridView gv = (DataGridView)gbtongji.Controls[0];
                    RichTextBox rittem = null;
                    if (device.Type=="B")
                        rittem =(RichTextBox)gbshi.Controls[1];
                    else
                         rittem = (RichTextBox)gbshi.Controls[0];

                    // Each probe fills three slots in values (row number, name, current reading)
                    // and four in titles (name, then max, average and min), so both arrays are
                    // exactly full after the loop.
                    object[] values = new object[device.Tantoulist.Count * 3];
                    object[] titles = new object[device.Tantoulist.Count * 4];
                    Panel panel = null;
                    Label lblin = null;
                    Label lblout = null;
                    if (device.Type == "B")
                    {
                        panel = (Panel)gbshi.Controls[0];
                        lblin = (Label)panel.Controls.Find("InputIOValues", false)[0];
                        lblout = (Label)panel.Controls.Find("RelayValues", false)[0];
                    }
                    int i = 0;
                    int j = 0;
                    // For type "B" the input and relay status is fetched first and pushed to the
                    // labels through Invoke, which waits until the UI thread has updated them.
                    if (device.Type == "B")
                    {
                        IpDAL.GetDeviceState(device);
                        changlbl ui2 = new changlbl(changlbltext);
                        this.Invoke(ui2, new object[] { lblin, lblout, device.InPutStatus.ToString(), device.InRelayStatus.ToString() });
                    }
                    // index numbers the rows shown in the text box from 1 and advances for error
                    // rows too.
                    int index = 1;
                    foreach (TantouModel tantou in device.Tantoulist)
                    {
                        // On a probe's first valid reading, max, min and average are all set to
                        // that reading and Avgcount to 1; invalid readings leave Isload false, so
                        // statistics start from the first reading within -50 to 120 inclusive.
                        if (tantou.Isload == false)
                        {
                            if (tantou.Tem >= -50 && tantou.Tem <= 120)
                            {
                                titles[j] = tantou.Tantouname;
                                j++;
                                if (!Settings.Default.Units)
                                {
                                    tantou.Avgtem=tantou.Mintem=tantou.Maxtem = tantou.Tem;
                                    titles[j] = (32 + tantou.Tem * canshu).ToString("F2") + "F";
                                    j++;
                                    titles[j] = (32 + tantou.Tem * canshu).ToString("F2") + "F";
                                    j++;
                                    titles[j] = (32 + tantou.Tem * canshu).ToString("F2") + "F";
                                    j++;
                                }
                                else
                                {
                                    tantou.Avgtem = tantou.Mintem = tantou.Maxtem = tantou.Tem;
                                    titles[j] = tantou.Tem.ToString("F2") + "C";
                                    j++;
                                    titles[j] = tantou.Tem.ToString("F2") + "C";
                                    j++;
                                    titles[j] = tantou.Tem.ToString("F2") + "C";
                                    j++;
                                }
                                tantou.Isload = true;
                                tantou.Avgcount = 1;
                            }
                            else
                            {
                                titles[j] = tantou.Tantouname;
                                j++;
                                titles[j] = "error";
                                j++;
                                titles[j] = "error";
                                j++;
                                titles[j] = "error";
                                j++;
                            }
                        }
                        else
                        {
                            // Later valid readings widen max and min and move the running average
                            // by (reading - average) / Avgcount before Avgcount is incremented;
                            // e.g. average 20, Avgcount 2 and a reading of 24 give 22 and Avgcount
                            // 3.
                            if (tantou.Tem >= -50 && tantou.Tem <= 120)
                            {
                                if (!Settings.Default.Units)
                                {
                                    tantou.Maxtem = tantou.Maxtem < tantou.Tem ? tantou.Tem : tantou.Maxtem;
                                    tantou.Mintem = tantou.Mintem > tantou.Tem ? tantou.Tem : tantou.Mintem;
                                    tantou.Avgtem = ((tantou.Tem - tantou.Avgtem) / tantou.Avgcount) + tantou.Avgtem;
                                    titles[j] = tantou.Tantouname;
                                    j++;
                                    titles[j] = (32 + tantou.Maxtem * canshu).ToString("F2") + "F";
                                    j++;
                                    titles[j] = (32 + tantou.Avgtem * canshu).ToString("F2") + "F";
                                    j++;
                                    titles[j] = (32 + tantou.Mintem * canshu).ToString("F2") + "F";
                                    j++;
                                }
                                else
                                {
                                    tantou.Maxtem = tantou.Maxtem < tantou.Tem ? tantou.Tem : tantou.Maxtem;
                                    tantou.Mintem = tantou.Mintem > tantou.Tem ? tantou.Tem : tantou.Mintem;
                                    tantou.Avgtem = ((tantou.Tem - tantou.Avgtem) / tantou.Avgcount) + tantou.Avgtem;
                                    titles[j] = tantou.Tantouname;
                                    j++;
                                    titles[j] = (tantou.Maxtem).ToString("F2") + "C";
                                    j++;
                                    titles[j] = (tantou.Avgtem).ToString("F2") + "C";
                                    j++;
                                    titles[j] = (tantou.Mintem).ToString("F2") + "C";
                                    j++;
                                }
                                tantou.Avgcount++; 
                            }
                            else
                            {
                                // Out-of-range readings write "error" in all three statistic slots
                                // and leave the stored statistics and Avgcount unchanged.
                                titles[j] = tantou.Tantouname;
                                j++;
                                titles[j] = "error";
                                j++;
                                titles[j] = "error";
                                j++;
                                titles[j] = "error";
                                j++;
                            }
                        }
                        // The current-reading row uses the same -50 to 120 inclusive range,
                        // independent of the per-type limits used when logging.
                        if (tantou.Tem >= -50 && tantou.Tem <= 120)
                        {
                            if (!Settings.Default.Units)
                            {
                                values[i] = index;
                                i++;
                                values[i] = tantou.Tantouname;
                                i++;
                                values[i] = (32 + tantou.Tem * canshu).ToString("F2") + "F";
                                i++;
                            }
                            else
                            {
                                values[i] = index;
                                i++;
                                values[i] = tantou.Tantouname;
                                i++;
                                values[i] = (tantou.Tem).ToString("F2") + "C";
                                i++;
                            }
                            index++;
                        }
                        else
                        {
                            values[i] = index;
                            i++;
                            values[i] = tantou.Tantouname;
                            i++;
                            values[i] = "error";
                            i++;
                            index++;
                        }
                    }
                    // Rolls probe extremes up to the device: a device value of 0 counts as unset
                    // and is replaced by the probe's, then kept only until a later probe goes
                    // beyond it; probes never loaded contribute their stored values.
                    foreach (TantouModel tantou in device.Tantoulist)
                    {
                        if (device.Maxtem == 0)
                        {
                            device.Maxtem = tantou.Maxtem;
                        }
                        if (device.Mintem == 0)
                        {
                            device.Mintem = tantou.Mintem;
                        }
                        if (device.Maxtem < tantou.Maxtem)
                        {
                            device.Maxtem = tantou.Maxtem;
                        }
                        if (device.Mintem > tantou.Mintem)
                        {
                            device.Mintem = tantou.Mintem;
                        }
                    }
                    // An empty probe list skips the refresh. The grid is cleared with a blocking
                    // Invoke before the text box and statistics updates are queued with
                    // BeginInvoke, so the clear runs first and the queued calls run in posting
                    // order on the UI thread.
                    if (device.Tantoulist != null && device.Tantoulist.Count != 0)
                    {
                        cleargv ui = new cleargv(clearchang);
                        this.Invoke(ui, new object[] { null, gv });
                        changRtext ui1 = new changRtext(changrichtext);
                        this.BeginInvoke(ui1, new object[] { rittem, values });
                        changgv1 ui3 = new changgv1(Changtongji);
                        this.BeginInvoke(ui3, new object[] { gv, titles });
                    }
                }
            }
        }

        #endregion

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets XMLOperating's static references to this form and the message box colour
                // before any thread started below can run.
                XMLOperating.mainform = this;
                XMLOperating.tbxfont = this.tbxmessage.ForeColor;
                try
                {
                    // A missing or unreadable icon file is ignored and the default icon stays.
                    Icon = new Icon(Application.StartupPath + "/evleno.ico");
                }
                catch (Exception)
                {
                }
                // With IsEnableRestart, timer2 runs and a ShowTimeForm is opened; any exception in
                // this block is swallowed and loading continues.
                if (Settings.Default.IsEnableRestart)
                {
                    timer2.Enabled = true;
                    showtimeform = new ShowTimeForm();
                    showtimeform.Show();
                }
        
            }
            catch (System.Exception)
            {
            }
            createFile();
            try
            {
                int n1 = Settings.Default.TimeLag;
                int n2 = Settings.Default.TimeIntervalM;
                int n3 = Settings.Default.TimeIntervalH;
                // Adds the three setting parts to the existing time value in milliseconds: TimeLag
                // seconds, TimeIntervalM minutes and TimeIntervalH hours; e.g. 5, 2 and 0 add
                // 5,000 + 120,000 = 125,000 ms. If reading the settings throws, time becomes 2000
                // ms and the message is shown.
                time = time + n1 * 1000;
                time = time + n2 * 60 * 1000;
                time = time + n3 * 60 * 60 * 1000;
            }
            catch (Exception e1)
            {
                time = 2000;
                tbxmessage.AppendText(e1.Message);
            }
            // The real-time timer ticks every second; Start and Stop stay disabled here and are
            // enabled elsewhere.
            this.RealTempTimer.Interval = 1000;
            this.btnStop.Enabled = false;
            this.btnStart.Enabled = false;
            // Language true selects English resources and false Simplified Chinese, applied to
            // this form's controls.
            if (Settings.Default.Language)
            {
                SetLanguage.SetLang("en-US", this, typeof(MainForm));
            }
            else
            {
                SetLanguage.SetLang("zh-CHS", this, typeof(MainForm));
            }
            Model_Settings.ChangMainFrom(this);

            // The device picker, email form and real-time data window are created as MDI children
            // of this form; the picker and the email form get a back-reference to it.
            this.selectDevice = new SelectDevice();
            this.selectDevice.MdiParent = this;          selectDevice.mianForm = this;
            this.selectDevice.Hide();

            this.emial = new TEMPerV21.Email();
            this.emial.mainform = this;
            this.emial.MdiParent = this;

            this.gvtest = new Real_time_data();
            this.gvtest.MdiParent = this;
            this.gvtest.Show();
            ChangeLanguage();
            // When IsOneForm is off, the tsmshi menu item's Click handler is removed, so clicking
            // the item no longer runs it.
            if (!Properties.Settings.Default.IsOneForm)
            {
                this.tsmshi.Click -= new System.EventHandler(this.tsmshi_Click);
            }
            // ShowDialog blocks until the dialog closes, so the email setting checks and the
            // isLoad test below see the state left after it.
            ShowForm showform = new ShowForm();
            showform.mainForm = this;
            showform.ShowDialog();
            if (Settings.Default.Email_AlarmFlag || Settings.Default.Email_1by1Flag)
            {
                emial.Show();
            }
            else
            {
                emial.Hide();
            }
            // When isLoad is set, the device and settings menus are locked, a stop button is shown
            // and XMLOperating.SearchXML runs on a separate thread; otherwise the user picks
            // devices in the selection window.
            if (isLoad)
            {
                btnStopLoad.Visible = true;
                DeviceTSMItem.Enabled = false;
                SetTSMItem.Enabled = false;
                formthread = new Thread(_1W340.ADL.XMLOperating.SearchXML);
                formthread.Start();
            }
            else
            {
                selectDevice.Show();
            }
            this.Select();
            groupBox4.Location = new Point(3, 4);
            this.Text = "1W340 V4.9.4";

        }
        /// <summary>
        /// Applies saved names and limits to devices already in ArryModel.devicelist; a device
        /// matches an "address" element when its Ip or MAC equals the element's value attribute.
        /// </summary>
        public void LoadXML()
        {
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver stops the document from fetching external resources such as DTDs
            // while loading.
            doc.XmlResolver = null;
            doc.Load(xmlurl);
            XmlNodeList nodeList = doc.GetElementsByTagName("address");
            if (nodeList == null)
            {
                return;
            }
            foreach (XmlNode nodeaddress in nodeList)
            {
                foreach (DeviceModel device in ArryModel.devicelist)
                {
                    if (device == null)
                    {
                        continue;
                    }
                    // An address element without a value attribute throws here, outside any try,
                    // ending the whole load.
                    if (device.Ip == nodeaddress.Attributes["value"].Value || device.MAC == nodeaddress.Attributes["value"].Value)
                    {
                        try
                        {
                           // A missing DeviceName attribute is swallowed, and an empty one keeps
                           // the current name.
                           if (nodeaddress.Attributes["DeviceName"].Value!="")
                                device.DeviceName = nodeaddress.Attributes["DeviceName"].Value;
                        }
                        catch (Exception)
                        {
                        }
                        // Each child element of a matched address is compared with every probe, so
                        // a matched device must have a non-null Tantoulist.
                        foreach (XmlNode node in nodeaddress.ChildNodes)
                        {
                            foreach (TantouModel tantou in device.Tantoulist)
                            {
                                if (tantou == null)
                                {
                                    continue;
                                }
                                // Stored probe ids carry a type prefix: "F" for FM75, "S" for
                                // SH10, "M" for Max6675, none for other types; e.g. an FM75 probe
                                // with id "12" matches a child whose value is "F12".
                                string tantouId = tantou.TantouId;
                                if (tantou.TantouType == "FM75")
                                    tantouId = "F" + tantou.TantouId;
                                if (tantou.TantouType == "SH10")
                                    tantouId = "S" + tantou.TantouId;
                                if (tantou.TantouType == "Max6675")
                                    tantouId = "M" + tantou.TantouId;
                                if (tantouId == node.Attributes["value"].Value)
                                {
                                    try
                                    {
                                        // For Max6675 the element text holds "alarm,delay"; a
                                        // single space leaves that part unset, e.g. "85, " sets
                                        // AlarmValue to 85 only, and text without a comma throws
                                        // on values[1].
                                        if (tantou.TantouType == "Max6675")
                                        {
                                            string[] values = node.InnerText.Split(',');
                                            if (values[0] != " ")
                                            {
                                                double value = Convert.ToDouble(values[0]);
                                                tantou.AlarmValue = value;
                                            }
                                            if (values[1] != " ")
                                            {
                                                double value = Convert.ToDouble(values[1]);
                                                tantou.DelayValue = value;
                                            }
                                        }
                                        // A missing humidity attribute or an unparsable number
                                        // throws into the outer catch, which skips the rest of the
                                        // settings for that probe only; an empty attribute leaves
                                        // the limit as it was.
                                        if (node.Attributes["HumiLowerlimit"].Value != "")
                                        {
                                            tantou.HumiLowerlimit = Convert.ToDouble(node.Attributes["HumiLowerlimit"].Value);
                                        }
                                        if (node.Attributes["HumiUpperlimit"].Value != "")
                                        {
                                            tantou.HumiUpperlimit = Convert.ToDouble(node.Attributes["HumiUpperlimit"].Value);
                                        }
                                        // ProbeName has its own try, so a missing attribute does
                                        // not lose the limits already read.
                                        try
                                        {
                                            if (node.Attributes["ProbeName"].Value != "")
                                            {
                                                tantou.ProbeUserName = node.Attributes["ProbeName"].Value;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
