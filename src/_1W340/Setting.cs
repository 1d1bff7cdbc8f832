/*
 * Runs the settings dialog for the main form. Setting_Load copies values from
 * Properties.Settings.Default into the controls and pauses the main form's RealTempTimer;
 * Setting_FormClosed resumes it; btnSave_Click validates the boxes, writes them back, saves and
 * closes. Many check boxes and pickers save their own setting the moment they change, so those
 * values persist even if the dialog is closed without pressing Save. Temperature alarm limits are
 * kept in Celsius in settings and in probe models, and are converted to Fahrenheit only for
 * display when Units is false. Devices come from ArryModel.devicelist: Type "F" devices fill the
 * voltage tab and every other type fills the temperature tab, and the alarm buttons encode limits
 * into byte frames sent through IpDAL.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _1W340.ADL;
using TcpTest.Model;
using TcpTest.ADL;
using Microsoft.Win32;
using AxTeeChart;

namespace _1W340
{
    public partial class Setting : Form
    {
        /// <summary>
        /// Owning main form; the caller must assign it before the dialog is shown. Setting_Load,
        /// Setting_FormClosed, btnSave_Click and the restart handlers all dereference it directly
        /// to reach RealTempTimer, btnStop, tbxmessage, timer2 and showtimeform.
        /// </summary>
        public MainForm mianform = null;
        
        /// <summary>
        /// The constructor only builds the designer controls and wires their events; every stored
        /// value is loaded later in Setting_Load, once mianform has been assigned.
        /// </summary>
        public Setting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 清空所有曲线
        /// </summary>
        public void celartcurt()
        {
            // Walks every open curve form in LogForm.curlist and empties all series of its charts,
            // so points drawn in the old unit are not mixed with new ones. It is called whenever
            // the temperature unit (C/F) or the voltage unit (V/mV) actually changes.
            foreach (Form frm in LogForm.curlist)
            {
                // The form's Name is the key passed to ArryModel.GetDevice, so each curve form
                // must be named after a device that the lookup can find.
                DeviceModel device = ArryModel.GetDevice(frm.Name);
                // Non-"F" devices plot on a single chart named "Curve"; "F" devices have two
                // charts, "CurveVoltage" and "CurveValue", and both are cleared.
                if (device.Type != "F")
                {
                    // Find with searchAllChildren false looks only at direct children, and [0]
                    // takes the first match, so the chart must sit directly on the form under
                    // exactly this name or the indexing throws.
                    AxTChart axTChart = (AxTChart)frm.Controls.Find("Curve", false)[0];
                    for (int i = 0; i < axTChart.SeriesCount; i++)
                    {
                        axTChart.Series(i).Clear();
                    }
                    // Curid is reset to 0 along with the cleared series, so the next plotted point
                    // starts the device's counter from the beginning.
                    device.Curid = 0;
                }
                else
                {
                    AxTChart axTChart2 = (AxTChart)frm.Controls.Find("CurveVoltage", false)[0];
                    AxTChart axTChart3 = (AxTChart)frm.Controls.Find("CurveValue", false)[0];
                    for (int i = 0; i < axTChart2.SeriesCount; i++)
                    {
                        axTChart2.Series(i).Clear();
                    }
                    for (int i = 0; i < axTChart3.SeriesCount; i++)
                    {
                        axTChart3.Series(i).Clear();
                    }
                    device.Curid = 0;
                }
            }
        }


        #region 界面上的事件
        /// <summary>
        /// 保存设置
        /// </summary>
        public static bool SetSave=true;
        /// <summary>
        /// Validates and saves every setting that waits for the Save button, then closes the form.
        /// SetSave (static, so other code can read it) is false while the dialog is open and true
        /// after a completed save. Each failed check returns early and leaves the form open. Values
        /// already assigned to Settings.Default stay assigned in memory, and any other handler that
        /// calls Save() before the dialog closes writes them to disk as well.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //文件最大记录数
            if (IsNum(txtFileMax.Text.Trim()))
            {
               
                // IsNum has just confirmed that the trimmed text parses as an int, so
                // Convert.ToInt32 cannot throw here. Negative numbers pass too; zero is the only
                // number this block rejects, with a message.
                Properties.Settings.Default.MaxFileNum = Convert.ToInt32(txtFileMax.Text.Trim());
                if (Properties.Settings.Default.MaxFileNum == 0)
                {
                    txtFileMax.Focus();
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("Maximum number of records the file can not be 0");
                    else
                        MessageBox.Show("文件最大记录数不能为0");
                    return;
                }
            }
            else
            {
                // A blank box stores 0. Setting_Load treats 0 as "not set" and leaves the box
                // empty next time, so blank round-trips as blank.
                if (txtFileMax.Text == "" || txtFileMax.Text == null)
                {
                    Properties.Settings.Default.MaxFileNum = 0;
                }
                else
                {
                    // Text that is neither blank nor an int, such as "12a" or "1.5", is only
                    // focused and selected; the method returns without a message.
                    txtFileMax.Focus();
                    txtFileMax.SelectAll();
                    return;
                }
            }
            //日志最大记录数
            if (IsNum(tbxMaxLog.Text.Trim()))
            {
                // Same three-way rule as the file limit: an int is stored, with 0 rejected by
                // message; blank stores 0; anything else is focused and the save is aborted.
                Properties.Settings.Default.MaxLogNum = Convert.ToInt32(tbxMaxLog.Text.Trim());
                if (Properties.Settings.Default.MaxLogNum == 0)
                {
                    tbxMaxLog.Focus();
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("Maximum number of log records can not be 0");
                    else
                        MessageBox.Show("日志最大记录数不能为0");
                    return;
                }
            }
            else
            {
                if (tbxMaxLog.Text == "" || tbxMaxLog.Text == null)
                {
                    Properties.Settings.Default.MaxLogNum = 0;
                }
                else
                {
                    tbxMaxLog.Focus();
                    tbxMaxLog.SelectAll();
                    return;
                }
            }
            //曲线最大记录数
            if (IsNum(txtMaxCurve.Text.Trim()))
            {
                // The curve limit follows the same rule. These three checks run in a fixed order,
                // so only the first bad box in file, log, curve order gets focus.
                Properties.Settings.Default.MaxCurveNum =Convert.ToInt32(txtMaxCurve.Text.Trim());
                if (Properties.Settings.Default.MaxCurveNum == 0)
                {
                    txtMaxCurve.Focus();
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("Curve maximum number of records can not be 0");
                    else
                        MessageBox.Show("曲线最大记录数不能为0");
                    return;
                }
            }
            else
            {
                if (txtMaxCurve.Text == "" || txtMaxCurve.Text == null)
                {
                    Properties.Settings.Default.MaxCurveNum = 0;
                }
                else
                {
                    txtMaxCurve.Focus();
                    txtMaxCurve.SelectAll();
                    return;
                }
            }
            if(rdocsv.Checked)
            {
                // With CSV output chosen, a file limit above 65536 is clamped in both the box and
                // the setting. For example, 100000 becomes 65536, while 500 is left alone.
                if(IsNum(txtFileMax.Text.Trim()) && Convert.ToInt32(txtFileMax.Text.Trim())>65536)
                {
                    txtFileMax.Text = "65536";
                    Properties.Settings.Default.MaxFileNum = 65536;
                }
            }
            //读取设备时间间隔
            int numlag = Convert.ToInt32(numericUpDown1.Value);
            // The three up-downs hold seconds (numericUpDown1, 0–59, designer default 3), minutes
            // (numericUpDown2, 0–59) and hours (numericUpDown3, 0–24), and together they form the
            // polling interval of the main form.
            int numintervalm = Convert.ToInt32(numericUpDown2.Value);
            int numintervalh = Convert.ToInt32(numericUpDown3.Value);
            // An all-zero interval shows a message but does not return. Everything that follows
            // sits in the else branch, so nothing more is stored and the form stays open.
            if(numlag==0&&numintervalm==0&&numintervalh==0)
            {
                numericUpDown1.Focus();
                if (Properties.Settings.Default.Language)
                    MessageBox.Show("Please enter the read data interval!");
                else
                    MessageBox.Show("请输入读取数据时间间隔!");
            }
            else
            {
                // The two-second minimum applies only when minutes and hours are both zero. For
                // example, 0 h 0 m 1 s is rejected, while 0 h 1 m 0 s is accepted.
                if(numintervalm==0&&numintervalh==0)
                {
                    if(numlag<2)
                    {
                        numericUpDown1.Focus();
                        if (Properties.Settings.Default.Language)
                            MessageBox.Show("Read data interval should be greater than or equal to two seconds!");
                        else
                            MessageBox.Show("读取数据时间间隔应大于或等于2秒!");
                        return;
                    }
                }
                //收件人
                Properties.Settings.Default.EmailAll = chball.Checked;
                //自定义收件人
                Properties.Settings.Default.EmailDelimit = chbdingyi.Checked;
                //清除日志
                Properties.Settings.Default.LogIsClear = chbclear.Checked;
                //清除曲线
                Properties.Settings.Default.CurveIsClear = chbCurve.Checked;
                bool islanguagechanged = false;

                // Language true selects the English message strings used throughout this class and
                // rbLanguage2 maps to it; rbLanguage1 maps to false, which selects the Chinese
                // strings.
                if (rbLanguage2.Checked)
                {
                    if (!Properties.Settings.Default.Language)
                    {
                        islanguagechanged = true;
                    }
                    Properties.Settings.Default.Language = true;
                }
                else
                {
                    if (Properties.Settings.Default.Language)
                    {
                        islanguagechanged = true;
                    }
                    Properties.Settings.Default.Language = false;
                }
                //电压单位
                if (rdov.Checked)
                {
                    // VoltageUnit true means volts (rdov) and false means millivolts (rdomv).
                    // Curves are cleared only when the stored unit really changes, and before the
                    // flag is overwritten.
                    if (!Properties.Settings.Default.VoltageUnit)
                    {
                        celartcurt();
                    }
                    Properties.Settings.Default.VoltageUnit = true;
                }
                if (rdomv.Checked)
                {
                    if (Properties.Settings.Default.VoltageUnit)
                    {
                        celartcurt();
                    }
                    Properties.Settings.Default.VoltageUnit = false;
                }
                // Custom units are overwritten only with non-empty text, so clearing the box keeps
                // the previous stored value instead of erasing it.
                if (txtCustomUnits.Text != "" && txtCustomUnits.Text != null)
                    Properties.Settings.Default.CustomUnits = txtCustomUnits.Text.Trim();
                //是否保存数据文件
                if (cbxDataWireText.Checked)
                {
                    Properties.Settings.Default.WriteDataText = true;
                }
                else
                {
                    Properties.Settings.Default.WriteDataText = false;
                }

                // SelectedPath keeps whatever the folder dialog last returned in this session. A
                // folder picked earlier through btnFilePath_Click, which already saved it, is
                // written again here.
                if (folderBrowserDialog1.SelectedPath != "")
                {
                    txtFilePath.Text = folderBrowserDialog1.SelectedPath;
                    Properties.Settings.Default.FilePath = folderBrowserDialog1.SelectedPath;
                }
                // If neither rdocsv nor rdotxt is checked, FileExtension keeps its earlier value.
                if(rdocsv.Checked)
                {
                    Properties.Settings.Default.FileExtension = ".csv";
                }
                if(rdotxt.Checked)
                {
                    Properties.Settings.Default.FileExtension = ".txt";
                }
                // SHT is 10 only when radioButton3 is checked and 20 otherwise, including when
                // neither is checked. Setting_Load mirrors this, checking radioButton4 only for a
                // stored 20.
                if (radioButton3.Checked)
                {
                    Properties.Settings.Default.SHT = 10;
                }
                else
                {
                    Properties.Settings.Default.SHT = 20;
                }
                try
                {
                    // The stored parts are combined into milliseconds for the main form's timer.
                    // For example, 3 s, 1 min and 0 h give 3000 + 60000 = 63000 ms. The largest
                    // input, 24 h 59 m 59 s, is 89,999,000 ms, which still fits in an int.
                    Properties.Settings.Default.TimeLag = Convert.ToInt32(numericUpDown1.Value);

                    Properties.Settings.Default.TimeIntervalM = Convert.ToInt32(numericUpDown2.Value);
                    Properties.Settings.Default.TimeIntervalH = Convert.ToInt32(numericUpDown3.Value);
                    int totaltime = 0;
                    int seconds = Properties.Settings.Default.TimeLag;
                    int minutes = Properties.Settings.Default.TimeIntervalM;
                    int hours = Properties.Settings.Default.TimeIntervalH;
                    totaltime += (seconds * 1000);
                    totaltime += (minutes * 60 * 1000);
                    totaltime += (hours * 60 * 60 * 1000);
                    // An interval of zero cannot reach this line because the all-zero case was
                    // excluded above. Any exception in this block is only shown in a message box,
                    // and saving continues.
                    mianform.RealTempTimer.Interval = totaltime;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Settings reach disk here, after every field above is assigned. ChangeLanguage is
                // called whether or not the language changed, and Close then raises
                // Setting_FormClosed, which restarts polling.
                Properties.Settings.Default.Save();
                SetSave = true;
                mianform.ChangeLanguage();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Success! Please re-open the software,\n the main form language to take effect.");
                }
                else
                {
                    MessageBox.Show("成功！请重新打开软件，\n主窗体语言即可生效。");
                }
                Close();
            }

           
        }
        #endregion

        #region 绑定
        /// <summary>
        /// 绑定探头
        /// </summary>
        /// <param name="model"></param>
        public void BindTantou(DeviceModel model)
        {
            // Refills the probe combo for one device with probes of the types DS18B20, FM75, SH10
            // or Max6675; probes of any other type are not offered. Clearing the items also drops
            // the selection, so the old probe's values cannot be edited against the new device.
            cboportnames.Items.Clear();
            foreach (TantouModel tantou in model.Tantoulist)
            {
                if (tantou.TantouType == "DS18B20"||tantou.TantouType=="FM75"
                    || tantou.TantouType == "SH10" 
                    || tantou.TantouType == "Max6675")
                {
                    cboportnames.Items.Add(tantou.Tantouname);
                }
            }
            if (cboportnames.Items.Count > 0)
            {
                // Selecting index 0 raises cboportnames_SelectedIndexChanged, which fills the
                // alarm and humidity boxes for the first probe. With no matching probes, nothing
                // is selected and those boxes keep their earlier text.
                cboportnames.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 绑定仪表
        /// </summary>
        public void BindDevices()
        {
            // Splits devices between the two combos: Type "F" goes to cboAdIPs on the voltage tab,
            // every other type to cboips. Each entry shows HideIp and carries Ip as its Value.
            // Items are appended without clearing, so this is meant to run once, from
            // Setting_Load.
            ComboBoxItem cbo;
            foreach (DeviceModel model in ArryModel.devicelist)
            {
                if (model.Type != "F")
                {
                    cbo = new ComboBoxItem();
                    cbo.Text = model.HideIp;
                    cbo.Value = model.Ip;
                    cboips.Items.Add(cbo);
                }
                else
                {
                    cbo = new ComboBoxItem();
                    cbo.Text = model.HideIp;
                    cbo.Value = model.Ip;
                    cboAdIPs.Items.Add(cbo);
                }
            }
        }
        /// <summary>
        /// Copies the four high and four low voltage limits of an "F" device into the channel
        /// boxes, indexes 0 to 3 being channels 1 to 4, and enables the set button. For other
        /// device types nothing changes.
        /// </summary>
        public void SetDeviceVoltageValue(DeviceModel device)
        {
            if (device.Type == "F")
            {
                txtHVoltage1.Text = device.VoltageHeightAlarmValue[0].ToString();
                txtHVoltage2.Text = device.VoltageHeightAlarmValue[1].ToString();
                txtHVoltage3.Text = device.VoltageHeightAlarmValue[2].ToString();
                txtHVoltage4.Text = device.VoltageHeightAlarmValue[3].ToString();

                txtLVoltage1.Text = device.VoltageLowAlarmValue[0].ToString();
                txtLVoltage2.Text = device.VoltageLowAlarmValue[1].ToString();
                txtLVoltage3.Text = device.VoltageLowAlarmValue[2].ToString();
                txtLVoltage4.Text = device.VoltageLowAlarmValue[3].ToString();
                btnVoltageAlarmSet.Enabled = true;
            }
        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// 返回是否是AD设备 获取设备类型
        /// </summary>
        /// <returns></returns>
        public int GetADDevice()
        {
            // Classifies the device list. temisin is set by any Type "F" device and adisin by any
            // other type. The result is 1 when both kinds exist, 2 when only "F" devices exist, 3
            // when only non-"F" devices exist, and 0 for an empty list.
            bool temisin=false;
            bool adisin=false;
            int returnint = 0;
            foreach (DeviceModel item in ArryModel.devicelist)
            {
                if (item.Type== "F")
                {
                    temisin = true;
                }
                else
                {
                    adisin = true;
                }
            }
            if(temisin && adisin)
            {
                returnint = 1;//都有
            }
            else if(temisin && !adisin)
            {
                returnint = 2; //只有AD
            }
            else if(!temisin && adisin)
            {
                returnint = 3; //只有温度
            }
            return returnint;
        }
        #region 窗体数据初始化
        /// <summary>
        /// Setting_Load fills c with rbUnits2's Image and f with rbUnits1's Image.
        /// </summary>
        public Image c=null;
        public Image f = null;
        /// <summary>
        /// Loads stored settings into the controls. Assigning Checked raises the matching
        /// CheckedChanged handlers, which write back and Save; for example, restoring
        /// IsEnableRestart runs ckbTimingRestart_CheckedChanged, which starts timer2 and shows
        /// ShowTimeForm. ckbAutoStart is wired to Click rather than CheckedChanged, so restoring it
        /// does not touch the registry.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            try
            {
                c = rbUnits2.Image;
                f = rbUnits1.Image;
                // A missing or unreadable icon file is ignored, and the form keeps the default icon.
                // If a later step in this try throws, the empty catch skips the rest of the block,
                // leaving those controls at designer defaults.
                try
                {
                    this.Icon = new Icon(Application.StartupPath + "/evleno.ico");
                }
                catch (Exception)
                {
                }
                // Devices are bound first, so the tab enabling further down and the combo
                // selection handlers see populated lists.
                BindDevices();
                chball.Checked = Properties.Settings.Default.EmailAll;
                chbdingyi.Checked = Properties.Settings.Default.EmailDelimit;
                chbclear.Checked = Properties.Settings.Default.LogIsClear;
                chbCurve.Checked = Properties.Settings.Default.CurveIsClear;
                txtSound.Text = Properties.Settings.Default.SoundPath;
                chbemial.Checked = Properties.Settings.Default.EmailFunction;
                chbSound.Checked = Properties.Settings.Default.SoundFunction;
                txthumimax.Text = Properties.Settings.Default.HumiUpper;
                txthumimin.Text = Properties.Settings.Default.HumiLower;
                ckbAutoStart.Checked= Properties.Settings.Default.AutoStart;
                ckbTimingRestart.Checked = Properties.Settings.Default.IsEnableRestart;
                // RestartTime is the text btnsetrestart_Click saved from dtptime. If it does not
                // parse, Convert.ToDateTime throws and the outer catch skips every later
                // assignment in this try.
                dtptime.Value = Convert.ToDateTime(Properties.Settings.Default.RestartTime);
                // The stored Server number is appended to a language-dependent prefix. With
                // DropDownList style, the text only takes effect through a matching item, and such
                // a selection fires comboBox1_SelectedIndexChanged, which writes Server back.
                comboBox1.Text = (Properties.Settings.Default.Language ? "Server":"服务器") + Properties.Settings.Default.Server;
                if(Properties.Settings.Default.SHT== 20)
                {
                    radioButton4.Checked = true;
                }
                else
                {
                    radioButton3.Checked = true;
                }
                // Restoring the file mode raises radioButton1_CheckedChanged, which also rewrites
                // the "date"/"row" part of FilePath to match the mode.
                if(Properties.Settings.Default.ModelFile == "date")
                {
                    radioButton2.Checked = true;
                }
                if (Properties.Settings.Default.ModelFile == "count")
                {
                    radioButton1.Checked = true;
                }
                if(Properties.Settings.Default.FileExtension == ".csv")
                {
                    rdocsv.Checked = true;
                }
                if(Properties.Settings.Default.FileExtension==".txt")
                {
                    rdotxt.Checked = true;
                }
                if (Properties.Settings.Default.VoltageUnit)
                {
                    rdov.Checked = true;
                }
                else
                {
                    rdomv.Checked = true;
                }
                // Tabs are disabled by device mix: only "F" devices disables tabPage1 (temperature
                // probes), only other types disables tabPage2 (voltage), and no devices disables
                // both.
                int adtemint = GetADDevice();
                if(adtemint==2)
                {
                    tabControl1.Controls.Find("tabPage1", false)[0].Enabled = false;
                }
                if (adtemint == 3)
                {
                    tabControl1.Controls.Find("tabPage2", false)[0].Enabled = false;
                }
                if (adtemint == 0)
                {
                    tabControl1.Controls.Find("tabPage1", false)[0].Enabled = false;
                    tabControl1.Controls.Find("tabPage2", false)[0].Enabled = false;
                }

            }
            catch (Exception)
            {
               
            }
            // Outside the try, so it runs even if loading failed. While the main form is polling
            // (btnStop enabled), its timer is paused and a stop line is logged; Setting_FormClosed
            // reverses this under the same condition.
            if (mianform.btnStop.Enabled)
            {
                mianform.RealTempTimer.Enabled = false;
                if (Properties.Settings.Default.Language)
                    mianform.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment\n");
                else
                    mianform.tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备\n");
            }
            // SetSave stays false until btnSave_Click completes, marking the dialog as open with
            // unsaved changes.
            SetSave = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(10, 10);
            // A stored TemDelaying of 0 is treated as unset, and the box stays blank.
            if (Properties.Settings.Default.TemDelaying != 0)
            {
                maskedTextBox2.Text = Properties.Settings.Default.TemDelaying.ToString();
            }
            if (Properties.Settings.Default.Language)
            {
                rbLanguage2.Checked = true;
            }
            else
            {
                rbLanguage1.Checked = true;
            }
            // Units true means Celsius. The stored alarm strings are already in Celsius and are
            // shown unchanged. When Units is false, checking rbUnits1 below raises
            // rbUnits1_CheckedChanged, which also saves and clears every curve through celartcurt.
            if (Properties.Settings.Default.Units)
            {
                rbUnits2.Checked = true;
                lblemailunit.Text = "C";
                lblprobeunit.Text = "C";
                lbldelayunit.Text = "C";
                lbldunit.Text = "C";
                maskedTextBox1.Text = Properties.Settings.Default.TemAlerting;
                txtdelayAll.Text = Properties.Settings.Default.Emaildelaying;
            }
            else
            {
                rbUnits1.Checked = true;
                lblemailunit.Text = "F";
                lblprobeunit.Text = "F";
                lbldelayunit.Text = "F";
                lbldunit.Text = "F";
                try
                {
                    // Stored Celsius values are shown as Fahrenheit: 30 becomes 30 × 1.8 + 32 =
                    // 86. A null string converts to 0 and shows as 32. Both boxes are written only
                    // after both conversions succeed, so one unparsable value leaves both boxes as
                    // they were.
                    double C = Convert.ToDouble(Properties.Settings.Default.TemAlerting);
                    C = C * 1.8 + 32;
                    double C2 = Convert.ToDouble(Properties.Settings.Default.Emaildelaying);
                    C2 = C2 * 1.8 + 32;
                    maskedTextBox1.Text = C.ToString();
                    txtdelayAll.Text = C2.ToString();
                }
                catch (Exception ee)
                {

                }
            }
            txtFilePath.Text = Properties.Settings.Default.FilePath;
            cbxDataWireText.Checked =  Properties.Settings.Default.WriteDataText;
            try
            {
                // A stored value outside an up-down's range, such as an hour above 24, makes
                // setting Value throw. The empty catch then skips the remaining up-downs, leaving
                // them at their designer values.
                numericUpDown1.Value = decimal.Parse(Properties.Settings.Default.TimeLag.ToString());
                numericUpDown2.Value = decimal.Parse(Properties.Settings.Default.TimeIntervalM.ToString());
                numericUpDown3.Value = decimal.Parse(Properties.Settings.Default.TimeIntervalH.ToString());
            }
            catch (Exception ex)
            {
            }
            //文件最大记录数
            if (Properties.Settings.Default.MaxFileNum!=0)
            {
                txtFileMax.Text = Properties.Settings.Default.MaxFileNum.ToString();
            }
            //曲线最大记录数
            if(Properties.Settings.Default.MaxCurveNum!=0)
            {
                txtMaxCurve.Text = Properties.Settings.Default.MaxCurveNum.ToString();
            }
            //日志最大记录数
            if (Properties.Settings.Default.MaxLogNum!=0)
            {
                tbxMaxLog.Text = Properties.Settings.Default.MaxLogNum.ToString();
            }
        }
        #endregion
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-posts itself with BeginInvoke, so
        /// Invalidate only ever runs on the thread that owns the form.
        /// </summary>
        private void OnFrameChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(OnFrameChanged), new object[] { sender, e });
            }
            else
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// setting 窗口曲线数据保存文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFilePath_Click(object sender, EventArgs e)
        {
            //选择文件保存文件夹
            folderBrowserDialog1.ShowDialog();
            // The dialog result is not checked, so after Cancel SelectedPath still holds the
            // previous choice and is stored again. The path is saved at once, independent of the
            // Save button.
            if (folderBrowserDialog1.SelectedPath != "")
            {
                txtFilePath.Text = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.FilePath = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// 判断文本框内容是否为数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsNum(string str)
        {
            // int.TryParse accepts an optional sign and surrounding white space, and rejects
            // decimals and out-of-range values. For example, "-5" passes, while "1.5" and
            // "3000000000" fail. btnSave_Click relies on this so that its Convert.ToInt32 calls
            // cannot throw.
            int i;
            if (int.TryParse(str, out i))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void tbxLog_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 设置关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mirrors the pause in Setting_Load: if the main form is still in polling state, its
            // timer is re-enabled and a resume line is logged. Because this runs on every close,
            // pressing Save is not needed for polling to resume.
            if (mianform.btnStop.Enabled)
            {
                mianform.RealTempTimer.Enabled = true;
                if (Properties.Settings.Default.Language)
                    mianform.tbxmessage.AppendText(DateTime.Now.ToString() + ":Run Device...\n");
                else
                    mianform.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备...\n");
            }
        }

        /// <summary>
        /// 验证数值
        /// </summary>
        /// <returns></returns>
        public bool checkemailvalu(TextBox txtbox)
        {
            bool retrun = true;
            try
            {
                if(txtbox.Text.Trim()=="")
                {
                    retrun = true;
                    return retrun;
                }
                
                double db = Convert.ToDouble(txtbox.Text.Trim());
                retrun = true;
            }
            catch (Exception ex)
            {
                retrun = false;
                txtbox.Focus();
                txtbox.SelectAll();
                if (!Properties.Settings.Default.Language)
                    MessageBox.Show("请输入合法的数值");
                else
                    MessageBox.Show("Please enter a valid value");
            }
            return retrun;
        }
        public void changunit(string unit)
        {
            // Sets all four alarm unit labels on the temperature tab to the given letter.
            lbldelayunit.Text = unit;
            lbldunit.Text = unit;
            lblemailunit.Text = unit;
            lblprobeunit.Text = unit;
        }
        /// <summary>
        /// Checks one new limit against the probe's opposite stored limit, both in Celsius. The
        /// result is true when h is at or below DelayValue, the stored low, or when l is at or
        /// above AlarmValue, the stored high. Nullable comparisons are false when either side is
        /// null, so a probe with no stored limit never fails. For example, with DelayValue 10, h =
        /// 8 gives true.
        /// </summary>
        public bool CheckedMaxProbe(TantouModel tantou,double? h,double? l)
        {
            bool retrun = false;
            if(h!=null)
            {
                
                if (h <= tantou.DelayValue && h != null && tantou.DelayValue != null)
                {
                    retrun = true;
                }
            }
            if (l!=null)
            {
                
                if (tantou.AlarmValue <= l && l != null && tantou.AlarmValue != null)
                {
                    retrun = true;
                }
            }
            return retrun;
        }
        /// <summary>
        /// Returns true when the pair is invalid. For both "E" and "G" types the bounds are -200 to
        /// 1800, and for every type h must be above l (h = 50, l = 50 fails). isshow lets only the
        /// first failure in one button1_Click run show a message; every failure then clears it.
        /// </summary>
        public bool CheckeAlarmValue(double h,double l,string type)
        {
            if(type=="E")
            {
                if(h<-200 || l< -200)
                {
                    if(isshow)
                    {
                        if (!Properties.Settings.Default.Language)
                            MessageBox.Show("热电偶报警值不能小于0摄氏度!");
                        else
                            MessageBox.Show("Thermocouple alarm value can not be less than 0 degrees Celsius!");
                    }
                    isshow = false;
                    return true;

                }
                if(h>1800 || l>1800)
                {
                    if (isshow)
                    {
                        if (!Properties.Settings.Default.Language)
                            MessageBox.Show("热电偶报警值不能大于1023摄氏度!");
                        else
                            MessageBox.Show("Thermocouple alarm value can not be greater than 1023 degrees Celsius!");
                    }
                    isshow = false;
                    return true;
                }
            }
            if(type=="G")
            {
                if (h < -200 || l < -200)
                {
                    if (isshow)
                    {
                        if (!Properties.Settings.Default.Language)
                            MessageBox.Show("热电偶报警值不能小于-200摄氏度!");
                        else
                            MessageBox.Show("Thermocouple alarm value can not be less than -200 degrees Celsius!");
                    }
                    isshow = false;
                    return true;
                }
                if (h > 1800 || l > 1800)
                {
                    if (isshow)
                    {
                        if (!Properties.Settings.Default.Language)
                            MessageBox.Show("热电偶报警值不能大于1800摄氏度!");
                        else
                            MessageBox.Show("Thermocouple alarm value can not be greater than 1800 degrees Celsius!");
                    }
                    isshow = false;
                    return true;
                }
            }
            if (h <= l)
            {
                if (isshow)
                {
                    if (!Properties.Settings.Default.Language)
                        MessageBox.Show("热电偶上限报警值应大于下限报警值！");
                    else
                        MessageBox.Show("Thermocouple limit alarm values should be greater than the lower limit alarm value");
                }
                isshow = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set to true at the start of each button1_Click run and cleared by CheckeAlarmValue after
        /// the first failure it reports, so later devices fail silently.
        /// </summary>
        public bool isshow = false;
        /// <summary>
        /// Applies one high/low temperature alarm pair to every probe of every "E" and "G" device.
        /// It stores the pair in settings, in Celsius, then builds a high frame and a low frame per
        /// device and sends them through IpDAL. The failed flag collects skipped devices and
        /// rejected frames into a single summary message at the end.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            isshow = true;
            if (checkemailvalu(maskedTextBox1)&&checkemailvalu(txtdelayAll)
                && checkemailvalu(txthumimax)&&(checkemailvalu(txthumimin)))
            {
                if (maskedTextBox1.Text.Trim() != "")
                {
                    double db = Convert.ToDouble(maskedTextBox1.Text.Trim());
                    if (!Properties.Settings.Default.Units)
                    {
                        // Fahrenheit input is stored as Celsius, for example 86 → (86 − 32) / 1.8
                        // = 30. A blank box stores null, which Setting_Load later shows as 32 in
                        // Fahrenheit mode.
                        db = (db - 32) / 1.8;
                    }
                    Properties.Settings.Default.TemAlerting = db.ToString();
                }
                else
                    Properties.Settings.Default.TemAlerting = null;
                if (txtdelayAll.Text.Trim() != "")
                {
                    double db2 = Convert.ToDouble(txtdelayAll.Text.Trim());
                    if (!Properties.Settings.Default.Units)
                    {
                        db2 = (db2 - 32) / 1.8;
                    }
                    Properties.Settings.Default.Emaildelaying = db2.ToString();
                }
                else
                    Properties.Settings.Default.Emaildelaying = null;
                
                // Humidity limits are stored as entered, with no unit conversion. They are only
                // saved here and are not sent to any device.
                if (txthumimax.Text.Trim() != "")
                {
                    double db = Convert.ToDouble(txthumimax.Text.Trim());
                    Properties.Settings.Default.HumiUpper = db.ToString();
                }
                else
                    Properties.Settings.Default.HumiUpper = null;
                if (txthumimin.Text.Trim() != "")
                {
                    double db = Convert.ToDouble(txthumimin.Text.Trim());
                    Properties.Settings.Default.HumiLower = db.ToString();
                }
                else
                    Properties.Settings.Default.HumiLower = null;
                
                // Settings are saved before any device is contacted, so the stored pair persists
                // even if every device rejects its frames.
                Properties.Settings.Default.Save();
                bool ishigh = false;
                bool islow = false;
                double hh = 0;
                try
                {
                    hh = Convert.ToDouble(maskedTextBox1.Text.Trim());
                    ishigh = true;
                }
                catch (Exception ex)
                {
                    
                }
                double ll = 0;
                try
                {
                    ll = Convert.ToDouble(txtdelayAll.Text.Trim());
                    islow = true;
                }
                catch (Exception ex)
                {
                    

                }
                // Conversion to Celsius is done again because hh and ll were parsed from the raw
                // display text.
                if (!Properties.Settings.Default.Units)
                {
                    hh = (hh - 32) / 1.8;
                    ll = (ll - 32) / 1.8;
                }
                    // Limits travel in quarter degrees, split into a high byte and a low byte of
                    // the magnitude. For example, 30 °C → 120 → 0x00, 0x78; 100.5 °C → 402 → 0x01,
                    // 0x92. The largest accepted value, 1800 °C, gives 7200, whose high byte 0x1C
                    // leaves bit 7 free for the sign.
                    int intH = (int)(Math.Abs(hh) * 4);
                    int intL = (int)(Math.Abs(ll) * 4);
                
                    int hh169 = intH >> 8;
                    int hh16 = intH & 0x00ff;
                    int ll169 = intL >> 8;
                    int ll16 = intL & 0x00ff;
                // Set when a device is skipped or a frame it was sent is not accepted.
                bool failed = false;
                // Only "E" and "G" devices that have at least one probe receive frames; every
                // other device is skipped without changing failed.
                foreach (DeviceModel model in ArryModel.devicelist)
                {
                    if ((model.Type == "E" || model.Type == "G") && model.Tantoulist.Count > 0)
                    {
                        // With both limits given, the pair is range-checked once per device; a bad
                        // pair skips the whole device. With only one limit, the check is done per
                        // probe against that probe's stored opposite limit.
                        if(ishigh && islow)
                        {
                            if (CheckeAlarmValue(hh, ll, model.Type))
                            {
                                failed = true;
                                continue;
                            }
                        }
                        // Frame layout: three fixed header bytes, a probe count, three bytes per
                        // probe, then 0xFF. For example, 2 probes give 5 + 6 = 11 bytes. Only
                        // header byte 2 differs between the high and low frames and between device
                        // types.
                        int HModeNum = 5;
                        int Max = model.Tantoulist.Count * 3;
                        byte[] lowsetarry = new byte[HModeNum + Max];
                        byte[] hightsetarry = new byte[HModeNum + Max];

                        lowsetarry[0] = Convert.ToByte("bb", 16);
                        lowsetarry[1] = Convert.ToByte("81", 16);
                        if (model.Type == "E")
                            lowsetarry[2] = Convert.ToByte("0a", 16);
                        else if (model.Type == "G")
                            lowsetarry[2] = Convert.ToByte("11", 16);
                        // This count is provisional; after the loop, the count and the closing
                        // byte are rewritten for the probes actually accepted.
                        lowsetarry[3] = Convert.ToByte(model.Tantoulist.Count);
                        lowsetarry[lowsetarry.Length - 1] = Convert.ToByte("ff", 16);

                        hightsetarry[0] = Convert.ToByte("bb", 16);
                        hightsetarry[1] = Convert.ToByte("81", 16);
                        if (model.Type == "E")
                            hightsetarry[2] = Convert.ToByte("09", 16);
                        else if (model.Type == "G")
                            hightsetarry[2] = Convert.ToByte("10", 16);
                        hightsetarry[3] = Convert.ToByte(model.Tantoulist.Count);
                        hightsetarry[hightsetarry.Length - 1] = Convert.ToByte("ff", 16);
                        // Probe records start right after the four header and count bytes.
                        int index = 4;

                        for (int i = 0; i < model.Tantoulist.Count; i++)
                        {
                            TantouModel tantou = model.Tantoulist[i];
                            // When both limits are given, the pair was already checked for the
                            // device, so every probe is included without a per-probe check.
                            if((ishigh && islow))
                            {
                                
                            }
                            else 
                            {
                                if (ishigh)
                                {
                                    if (CheckedMaxProbe(tantou, hh, null))
                                    {
                                        if (!Properties.Settings.Default.Language)
                                        {
                                            MessageBox.Show(model.HideIp + ":热电偶的高温报警值应大于低温报警值");
                                        }
                                        else
                                        {
                                            MessageBox.Show(model.HideIp + ":Thermocouple temperature alarm value should be greater than the low temperature alarm value");
                                        }
                                        // continue leaves index where it was. The next accepted
                                        // probe's record takes this slot, and the frame is cut
                                        // after the last record below.
                                        continue;
                                    }
                                }
                                if (islow)
                                {
                                    if (CheckedMaxProbe(tantou, null, ll))
                                    {
                                        if (!Properties.Settings.Default.Language)
                                        {
                                            MessageBox.Show(model.HideIp + ":热电偶的低温报警值应小于高温报警值");
                                        }
                                        else
                                        {
                                            MessageBox.Show(model.HideIp + ":Thermocouple temperature alarm value should be less than the high temperature alarm value");
                                        }
                                        continue;
                                    }
                                }
                                
                            }
                            // Because Abs is taken first, each split value is at least 0, so the
                            // ToSByte branches below run only for a zero part and then produce 0.
                            byte byte1 = 0x00;
                            byte byte2 = 0x00;
                            byte byte3 = 0x00;
                            byte byte4 = 0x00;
                            //低温报警
                            if (ll169 > 0)
                            {
                                byte1 = Convert.ToByte(ll169);
                            }
                            else
                            {
                                byte1 = Convert.ToByte(Convert.ToSByte(ll169));
                            }
                            if (ll16 > 0)
                            {
                                byte2 = Convert.ToByte(ll16);
                            }
                            else
                            {
                                byte2 = Convert.ToByte(Convert.ToSByte(ll16));
                            }
                            //高位报警
                            if (hh169 > 0)
                            {
                                byte3 = Convert.ToByte(hh169);
                            }
                            else
                            {
                                byte3= Convert.ToByte(Convert.ToSByte(hh169));
                            } 
                            if (hh16 > 0)
                            {
                                byte4 = Convert.ToByte(hh16);
                            }
                            else
                            {
                                byte4 = Convert.ToByte(Convert.ToSByte(hh16));
                            }

                            // Bit 7 of each high byte carries the sign and is set for zero or
                            // negative limits. For example, -10 °C → 40 → 0x00, 0x28 → 0x80, 0x28.
                            if (ll > 0)
                            {
                                byte1 = (byte)(byte1 & 0x7f);
                            }
                            else
                            {
                                byte1 = (byte)(byte1 | 0x80);
                            }
                            if (hh > 0)
                            {
                                byte3 = (byte)(byte3 & 0x7f);
                            }
                            else
                            {
                                byte3 = (byte)(byte3 | 0x80);
                            }
                            
                            // Each record is the probe id followed by the high byte and the low
                            // byte. The high frame carries the high limit and the low frame the
                            // low limit, at the same offsets.
                            int tt = Convert.ToInt32(tantou.TantouId);
                            hightsetarry[index] = Convert.ToByte(tt);
                            lowsetarry[index] = Convert.ToByte(tt);
                            index++;
                            hightsetarry[index] = Convert.ToByte(byte3);
                            lowsetarry[index] = Convert.ToByte(byte1);
                            index++;
                            hightsetarry[index] = Convert.ToByte(byte4);
                            lowsetarry[index] = Convert.ToByte(byte2);
                            index++;
                        }
                        // The count and the closing 0xFF follow the records of the probes accepted.
                        Array.Resize(ref hightsetarry, index + 1);
                        Array.Resize(ref lowsetarry, index + 1);
                        // For example, 3 probes with one rejected leave index at 4 + 6 = 10, so
                        // the frames are cut to 11 bytes with count (10 − 4) / 3 = 2 and 0xFF at
                        // offset 10.
                        hightsetarry[3] = lowsetarry[3] = Convert.ToByte((index - 4) / 3);
                        hightsetarry[index] = lowsetarry[index] = Convert.ToByte("ff", 16);
                        bool high = false;
                        bool low = false;
                        // A frame is sent only for a limit that was entered. Its result counts as
                        // success only when true; a requested send that returns false marks the
                        // run as failed.
                        if(ishigh)
                             high= IpDAL.SetAllHAlarmValue(hightsetarry, model);
                        if (islow)
                            low = IpDAL.SetAllLAlarmValue(lowsetarry, model);
                        if (ishigh != high || islow != low)
                            failed = true;
                        // A probe's stored limits change only for a frame the device accepted and
                        // a probe the check above let through. AlarmValue is the high limit and
                        // DelayValue the low limit, both in Celsius.
                        if (high || low)
                        {
                            foreach (TantouModel item in model.Tantoulist)
                            {
                                TantouModel t = item;
                                if(high && (islow || !CheckedMaxProbe(t, hh, null)))
                                {
                                    t.AlarmValue = hh;
                                }
                                if(low && (ishigh || !CheckedMaxProbe(t, null, ll)))
                                {
                                    t.DelayValue = ll;
                                }
                            }
                        }
                    }
                }
                    
                // With both boxes blank nothing is sent, failed stays false, and the success
                // message appears.
                if (failed)
                {
                    MessageBox.Show(Properties.Settings.Default.Language ? "Failure!" : "失败!");
                }
                else if (!Properties.Settings.Default.Language)
                {
                    MessageBox.Show("成功!");
                }
                else
                {
                    MessageBox.Show("Success");
                }
            }
        }
        /// <summary>
        /// Sends one probe's high and/or low alarm, given in Celsius, to a single device and
        /// updates the probe model for each send that succeeds. It uses the same quarter-degree
        /// encoding as button1_Click. On any success the probe data is written back through
        /// XMLOperating.changnode, then a message is shown; when nothing succeeds no message
        /// appears.
        /// </summary>
        public void SetAlarmValue(DeviceModel device,double h,double l,TantouModel tantou,bool ish,bool isl)
        {
            // For example, h = 250.25 → 1001 → byte1 0x03, byte2 0xE9; l = -10.25 → 41 → 0x00,
            // 0x29.
            int intH = (int)(Math.Abs(h) * 4);
            int intL = (int)(Math.Abs(l) * 4);

            int hh169 = intH >> 8;
            int hh16 = intH & 0x00ff;
            int ll169 = intL >> 8;
            int ll16 = intL & 0x00ff;
            int tantouId = Convert.ToInt32(tantou.TantouId);
            bool low = false;
            bool high = false;
            //低温报警 设置
            if (isl)
            {
                byte byte1 = 0x00;
                byte byte2 = 0x00;
                if (ll169 > 0)
                {
                    byte1 = Convert.ToByte(ll169);
                }
                else
                {
                    byte1 = Convert.ToByte(Convert.ToSByte(ll169));
                }
                if (ll16 > 0)
                {
                    byte2 = Convert.ToByte(ll16);
                }
                else
                {
                    byte2 = Convert.ToByte(Convert.ToSByte(ll16));
                }
                // Only "G" devices, and devices whose editionInfo contains "LAN3", get the sign in
                // bit 7. Other devices receive the bare magnitude, which is why button2_Click
                // limits them to 0–1023.
                if (device.Type == "G" || device.editionInfo.Contains("LAN3"))
                {
                    if(l>0)
                    {
                        byte1 = (byte)(byte1 & 0x7f);
                    }
                    else
                    {
                        byte1 = (byte)(byte1 | 0x80);
                    }
                }
                // isl and ish come from the caller and tell which box held a number; a limit that
                // was not entered is never sent and its stored value is left untouched.
                low = IpDAL.Setlowerlimitalarm(device, 1, tantouId, byte1, byte2);
            }
            //高温报警设置
            if (ish)
            {
                byte byte1 = 0x00;
                byte byte2 = 0x00;
                if (hh169 > 0)
                {
                    byte1 = Convert.ToByte(hh169);
                }
                else
                {
                    byte1 = Convert.ToByte(Convert.ToSByte(hh169));
                }
                if (hh16 > 0)
                {
                    byte2 = Convert.ToByte(hh16);
                }
                else
                {
                    byte2 = Convert.ToByte(Convert.ToSByte(hh16));
                }
                if (device.Type == "G" || device.editionInfo.Contains("LAN3"))
                {
                    if (h > 0)
                    {
                        byte1 = (byte)(byte1 & 0x7f);
                    }
                    else
                    {
                        byte1 = (byte)(byte1 | 0x80);
                    }
                }
                high = IpDAL.Setupperlimitalarm(device, 1, tantouId, byte1, byte2);
            }

            if (!high)
            {
            }
            else
            {
                // The model is updated per limit, so a successful high send with a failed low send
                // changes only AlarmValue.
                tantou.AlarmValue = h;
            }
            if (!low)
            {
            }
            else
            {
                tantou.DelayValue = l;
            }
            if (high || low)
            {
                XMLOperating.changnode(MainForm.xmlurl);
                if (!Properties.Settings.Default.Language)
                    MessageBox.Show("设置成功!");
                else
                    MessageBox.Show("Set successfully!");
            }

        }
        /// <summary>
        /// Sets the alarm for the probe chosen in the two combos. Max6675 probes are range-checked
        /// and sent to the device through SetAlarmValue. Every other probe type only has its limits
        /// and humidity limits changed in memory and persisted with XMLOperating.changnode, without
        /// contacting the device.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (checkemailvalu(txtprotvalue) && checkemailvalu(txtdelay)&&checkemailvalu(txtHumiLowerlimit) && checkemailvalu(txtHumiUpperlimit))
            {

                if (cboportnames.Text=="")
                {
                    if (Properties.Settings.Default.Language)
                    { 
                        MessageBox.Show("Probe error!Failure to set the alarm value。");
                    }
                    else
                    {
                        MessageBox.Show("探头错误！未能设置报警值。");
                    }
                }
                else
                {
                    // The probe is looked up by its displayed name plus the device Ip carried in
                    // the ComboBoxItem, so cboips must have a selected device here.
                    TantouModel tantou = TcpTest.ADL.IpDAL.GetProtByName(cboportnames.Text, ((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                    if (tantou.TantouType == "Max6675")
                    {
                        DeviceModel device = IpDAL.GetDeviceModelByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                        bool h = false;
                        bool l = false;
                        double high = 0;
                        try
                        {
                            // A blank or non-numeric box throws and leaves its flag false, so h
                            // and l record which limits the user actually entered.
                            high = Convert.ToDouble(txtprotvalue.Text.Trim());
                            h = true;

                        }
                        catch (Exception ex)
                        {
                        }
                        double low = 0;
                        try
                        {
                            low = Convert.ToDouble(txtdelay.Text.Trim());
                            l = true;

                        }
                        catch (Exception ex)
                        {
                        }
                        // Range checks run on the Celsius values: "G" devices and "LAN3" editions
                        // of "E" allow -200 to 1800, other "E" devices 0 to 1023. The
                        // high-above-low test then compares the two entries in the unit they were
                        // typed in, which gives the same order.
                        if(l && h)
                        {
                            double hi = 0;
                            double lo = 0;
                            if (!Properties.Settings.Default.Units)
                            {
                                hi = (high - 32) / 1.8;
                                lo = (low - 32) / 1.8;
                            }
                            else
                            {
                                hi = high;
                                lo = low;
                            }
                            if (device.Type == "G")
                            {
                                if (hi < -200 || hi > 1800)
                                {
                                    if (!Properties.Settings.Default.Language)
                                        MessageBox.Show("热电偶报警值不能小于-200摄氏度并且不能大于1800摄氏度!");
                                    else
                                        MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                    return;
                                }
                                if (lo < -200 || lo > 1800)
                                {
                                    if (!Properties.Settings.Default.Language)
                                        MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                    else
                                        MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                    return;
                                }
                            }
                            if(device.Type== "E")
                            {
                                if (device.editionInfo.Contains("LAN3"))
                                {
                                    if (hi < -200 || hi > 1800)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于-200摄氏度并且不能大于1800摄氏度!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                        return;
                                    }
                                    if (lo < -200 || lo > 1800)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                        return;
                                    }
                                }
                                else
                                {
                                    if (hi < 0 || hi > 1023)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于0摄氏度并且不能大于1023摄氏度!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                        return;
                                    }
                                    if (lo < 0 || lo > 1023)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于0摄氏度并且不能大于1023摄氏度!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than 0 and can not be greater than 1023!");
                                        return;
                                    }

                                }
                            }
                            
                            if (high <= low)
                            {
                                if (!Properties.Settings.Default.Language)
                                    MessageBox.Show("热电偶上限报警值应大于下限报警值！");
                                else
                                    MessageBox.Show("Thermocouple limit alarm values should be greater than the lower limit alarm value");
                                return;
                            }
                        }
                        else
                        {
                            // With a single limit, the new value must stay on the right side of
                            // the probe's stored opposite limit. For example, in Fahrenheit mode
                            // an entry of 212 becomes 100; with a stored DelayValue of 120 it is
                            // rejected. A null stored limit makes the comparison false, so the
                            // entry is allowed.
                            if(h)
                            {
                                double hi = 0;
                                if (!Properties.Settings.Default.Units)
                                {
                                    hi = (high - 32) / 1.8;
                                }
                                else
                                {
                                    hi = high;
                                }
                                if(device.Type=="G")
                                {
                                    if (hi < -200 || hi > 1800)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                        return;
                                    }
                                }
                                if (device.Type == "E")
                                {
                                    if (device.editionInfo.Contains("LAN3"))
                                    {
                                        if (hi < -200 || hi > 1800)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                                MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                            else
                                                MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (hi < 0 || hi > 1023)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                                MessageBox.Show("热电偶报警值不能小于0摄氏度并且不能大于1023摄氏度!");
                                            else
                                                MessageBox.Show("Thermocouple alarm value can not be less than 0 and can not be greater than 1023!");
                                            return;
                                        }
                                    }
                                }

                                if (hi <= tantou.DelayValue)
                                {
                                    if (!Properties.Settings.Default.Language)
                                        MessageBox.Show("热电偶上限报警应大于下限报警值!");
                                    else
                                        MessageBox.Show("Upper limit alarm thermocouple should be larger than the lower limit alarm value!");
                                    return;
                                }

                            }
                            if (l)
                            {
                                double lo = 0;
                                if (!Properties.Settings.Default.Units)
                                {
                                    lo = (low - 32) / 1.8;
                                }
                                else
                                {
                                    lo = low;
                                }
                                if (device.Type == "G")
                                {
                                    if (lo < -200 || lo > 1800)
                                    {
                                        if (!Properties.Settings.Default.Language)
                                            MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                        else
                                            MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                        return;
                                    }
                                }
                                if (device.Type == "E")
                                {
                                    if (device.editionInfo.Contains("LAN3"))
                                    {
                                        if (lo < -200 || lo > 1800)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                                MessageBox.Show("热电偶报警值不能小于-200并且不能大于1800!");
                                            else
                                                MessageBox.Show("Thermocouple alarm value can not be less than -200 and can not be greater than 1800!");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (lo < 0 || lo > 1023)
                                        {
                                            if (!Properties.Settings.Default.Language)
                                                MessageBox.Show("热电偶报警值不能小于0摄氏度并且不能大于1023摄氏度!");
                                            else
                                                MessageBox.Show("Thermocouple alarm value can not be less than 0 and can not be greater than 1023!");
                                            return;
                                        }
                                    }
                                }
                                if (lo >= tantou.AlarmValue)
                                {
                                    if (!Properties.Settings.Default.Language)
                                        MessageBox.Show("热电偶下限报警值应小于上限报警值!");
                                    else
                                        MessageBox.Show("Thermocouple alarm threshold value should be less than the upper limit alarm value!");
                                    return;
                                }

                            }
                        }
                        // SetAlarmValue expects Celsius, so Fahrenheit entries are converted here,
                        // after validation. A blank side converts its 0 as well, but its flag
                        // keeps it from being sent.
                        if (!Properties.Settings.Default.Units)
                        {
                            high = (high - 32) / 1.8;
                            low = (low - 32) / 1.8;
                        }
                        SetAlarmValue(device, high, low, tantou, h, l);

                    }
                    else
                    {
                        // For non-Max6675 probes each box is applied independently: a valid number
                        // is stored in Celsius, while blank or invalid text sets the limit to
                        // null, which clears it.
                        try
                        {
                            double dbHigh = Convert.ToDouble(txtprotvalue.Text.Trim());
                            if (!Properties.Settings.Default.Units)
                            {
                                dbHigh = (dbHigh - 32) / 1.8;
                            }
                            tantou.AlarmValue = dbHigh;
                        }
                        catch (Exception ex)
                        {
                            tantou.AlarmValue = null;
                        }
                        try
                        {
                            double dbHigh = Convert.ToDouble(txtdelay.Text.Trim());
                            if (!Properties.Settings.Default.Units)
                            {
                                dbHigh = (dbHigh - 32) / 1.8;
                            }
                            tantou.DelayValue = dbHigh;
                        }
                        catch (Exception ex)
                        {
                            tantou.DelayValue = null;
                        }
                        // Humidity limits are stored as typed, with no unit conversion, and blank
                        // clears them to null just like the temperature limits.
                        try
                        {
                            double dbHigh = Convert.ToDouble(txtHumiLowerlimit.Text.Trim());
                            tantou.HumiLowerlimit = dbHigh;
                        }
                        catch (Exception ex)
                        {
                            tantou.HumiLowerlimit = null;
                        }
                        try
                        {
                            double dbHigh = Convert.ToDouble(txtHumiUpperlimit.Text.Trim());
                            tantou.HumiUpperlimit = dbHigh;
                        }
                        catch (Exception ex)
                        {
                            tantou.HumiUpperlimit = null;
                        }
                        // The success message depends only on whether the XML write succeeded; the
                        // in-memory changes above stay applied either way.
                        bool b = XMLOperating.changnode(MainForm.xmlurl);
                        if (b)
                        {
                            if (!Properties.Settings.Default.Language)
                                MessageBox.Show("设置成功！");
                            else
                                MessageBox.Show("Setting success!");
                        }
                        else
                        {
                            if (!Properties.Settings.Default.Language)
                                MessageBox.Show("设置失败！");
                            else
                                MessageBox.Show("Setting failure!");
                        }
                    }
                    
                }

            }
        }
         /// <summary>
         /// 温度设备下拉框事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void cboips_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Shows the chosen device's name, blank when none is stored, and rebinds its probes.
            // BindTantou selects the first probe, which in turn refreshes the alarm boxes.
            if (cboips.Text != "" )
            {
                DeviceModel device = IpDAL.GetDeviceModelByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                if(device.DeviceName!=null)
                    lblDeviceName.Text = device.DeviceName;
                else
                    lblDeviceName.Text = "";
                BindTantou(device);
            }
        }
        /// <summary>
        /// Refreshes only the two temperature alarm boxes for the current probe in the current
        /// unit; the unit handlers call it right after Units changes. In Fahrenheit mode a stored
        /// 25 shows as 77. A null side throws in the cast, and the empty catch leaves that box's
        /// earlier text.
        /// </summary>
        public void changportvalue()
        {
            if(cboips.Text != ""&& cboportnames.Text != "")
            {
                TantouModel tantou = TcpTest.ADL.IpDAL.GetProtByName(cboportnames.Text, ((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                if (tantou != null)
                {
                    button2.Enabled = true;
                    
                }
                else { button2.Enabled = false; }
                // Both boxes are cleared only when both limits are null; when just one is null,
                // Celsius mode shows it as empty text.
                if (tantou.AlarmValue == null && tantou.DelayValue == null)
                {
                    txtprotvalue.Text = "";
                    txtdelay.Text = "";

                }
                else
                {
                    if (Properties.Settings.Default.Units)
                    {
                        txtprotvalue.Text = tantou.AlarmValue.ToString();
                        txtdelay.Text = tantou.DelayValue.ToString();
                    }
                    else
                    {
                        try
                        {
                            double d = (double)tantou.AlarmValue * 1.8 + 32;
                            txtprotvalue.Text = d.ToString();
                        }
                        catch (Exception ex) { }
                        try
                        {
                            double d2 = (double)tantou.DelayValue * 1.8 + 32;
                            txtdelay.Text = d2.ToString();
                        }
                        catch (Exception ex) { }
                    }
                }
            }
        }
        /// <summary>
        /// 探头下拉框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboportnames_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Fills every box for the newly chosen probe: the user name, the humidity limits as
            // stored, and the temperature limits in the current unit, with the same null handling
            // as changportvalue. button2 is enabled only when the probe lookup returns a model.
            if (cboips.Text != "" && cboportnames.Text != "")
            {
                TantouModel tantou = TcpTest.ADL.IpDAL.GetProtByName(cboportnames.Text, ((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                if (tantou != null)
                {
                    button2.Enabled = true;
                    if (tantou.ProbeUserName!=null)
                        lblUserProbeName.Text = tantou.ProbeUserName;
                    else
                        lblUserProbeName.Text = "";
                }
                else { button2.Enabled = false; }
                if (tantou.HumiUpperlimit == null)
                {
                    txtHumiUpperlimit.Text = "";
                }
                else
                {
                    txtHumiUpperlimit.Text = tantou.HumiUpperlimit.Value.ToString();
                }
                if (tantou.HumiLowerlimit == null)
                {
                    txtHumiLowerlimit.Text = "";
                }
                else
                {
                    txtHumiLowerlimit.Text = tantou.HumiLowerlimit.Value.ToString();
                }
                if (tantou.AlarmValue == null && tantou.DelayValue == null)
                {
                    txtprotvalue.Text = "";
                    txtdelay.Text = "";

                }
                else
                {
                    if (Properties.Settings.Default.Units)
                    {
                        txtprotvalue.Text = tantou.AlarmValue.ToString();
                        txtdelay.Text = tantou.DelayValue.ToString();
                    }
                    else
                    {
                        try
                        {
                            double d = (double)tantou.AlarmValue * 1.8 + 32;
                            txtprotvalue.Text = d.ToString();
                        }
                        catch (Exception ex) { }
                        try
                        {
                            double d2 = (double)tantou.DelayValue * 1.8 + 32;
                            txtdelay.Text = d2.ToString();
                        }
                        catch (Exception ex) { }
                    }
                }
            }
        }
        /// <summary>
        /// 转换单位
        /// </summary>
        /// <param name="type"></param>
        public void ChangValueUnit(int type)
        {
            // Converts the Maxtem, Mintem and Avgtem of every probe of every device in place: type
            // 1 goes from Fahrenheit to Celsius (212 → 100), type 2 the other way (100 → 212), and
            // any other type changes nothing. The caller must track the current unit, since
            // running the same type twice converts twice.
            foreach (DeviceModel d in ArryModel.devicelist)
            {
                foreach (TantouModel t in d.Tantoulist)
                {
                    if (type == 1)
                    {
                        t.Maxtem = (t.Maxtem - 32) / 1.8;
                        t.Mintem = (t.Mintem - 32) / 1.8;
                        t.Avgtem = (t.Avgtem - 32) / 1.8;
                    }
                    else if (type == 2)
                    {
                        t.Maxtem = t.Maxtem * 1.8 + 32;
                        t.Mintem = t.Mintem * 1.8 + 32;
                        t.Avgtem = t.Avgtem*1.8 + 32;
                    }
                }
            }
        }
        /// <summary>
        /// 摄氏度

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbUnits2_CheckedChanged(object sender, EventArgs e)
        {
            // Raised on both checking and unchecking, so it acts only when rbUnits2 becomes
            // checked. The stored alarm strings are already Celsius and are copied back unchanged
            // into the boxes that held text. Units is written and saved at once, before
            // changportvalue reads it to choose the display unit; all curves are then cleared.
            if (rbUnits2.Checked)
            {
                if (!Properties.Settings.Default.Units)
                { 
                    if (maskedTextBox1.Text != "" && maskedTextBox1.Text != null)
                    {
                        try
                        {
                            maskedTextBox1.Text = Properties.Settings.Default.TemAlerting;
                        }
                        catch (Exception ex)
                        {
                            maskedTextBox1.Text = "";
                        }
                    }
                    if (txtdelayAll.Text != "")
                    {
                        try
                        {
                            txtdelayAll.Text = Properties.Settings.Default.Emaildelaying;
                        }
                        catch (Exception ex)
                        {
                            txtdelayAll.Text = "";
                        }
                    }
                    changunit("C");
                }
                Properties.Settings.Default.Units = true;
                Properties.Settings.Default.Save();
                changportvalue();
                celartcurt();
            }
        }
        /// <summary>
        /// 华氏度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbUnits1_CheckedChanged(object sender, EventArgs e)
        {
            // Converts the stored Celsius alarms into Fahrenheit for the boxes that held text, for
            // example 30 → 86, and leaves a box blank when its stored value cannot be parsed. The
            // labels switch to "F" even when Units was already false. As with Celsius, Units is
            // saved before changportvalue runs, and the curves are cleared.
            if (rbUnits1.Checked)
            {
                if (Properties.Settings.Default.Units)
                {
                    if (maskedTextBox1.Text != "" && maskedTextBox1.Text != null)
                    {
                        try
                        {
                            double ff = Convert.ToDouble(Properties.Settings.Default.TemAlerting);
                            ff = ff * 1.8 + 32;
                            maskedTextBox1.Text = ff.ToString();
                        }
                        catch (Exception ex)
                        {
                            maskedTextBox1.Text = "";
                        }
                    }
                    if (txtdelayAll.Text != "")
                    {
                        try
                        {
                            double ff = Convert.ToDouble(Properties.Settings.Default.Emaildelaying);
                            ff = ff * 1.8 + 32;
                            txtdelayAll.Text = ff.ToString();
                        }
                        catch (Exception ex)
                        {
                            txtdelayAll.Text = "";
                        }
                    }
                }
                changunit("F");
                Properties.Settings.Default.Units = false;
                Properties.Settings.Default.Save();
                changportvalue();
                celartcurt();
            }
        }
        #region Email

        #region 收件人事件
        /// <summary>
        /// 收件人全部
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            // Saved at once on every change, including the change raised when Setting_Load
            // restores it; btnSave_Click writes the same value again.
            Properties.Settings.Default.EmailAll = chball.Checked;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 自定义收件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbdingyi_CheckedChanged(object sender, EventArgs e)
        {
            // Same immediate save as the recipients-all check box, for the custom-recipients flag.
            Properties.Settings.Default.EmailDelimit = chbdingyi.Checked;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 温度单位事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbUnits2_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
        #endregion

        #region 声音报警
        /// <summary>
        /// 选择声音文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // The filter offers two choices, *.wma and *.mp3. The path is saved immediately, and
            // only when the dialog returns OK with a file name.
            openFileDialog1.Filter = "WMA文件(*.wma)|*.wma|*.mp3|*.mp3";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;

                if (filename != "")
                {
                    txtSound.Text = filename;
                    Properties.Settings.Default.SoundPath = filename;
                    Properties.Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// 电子邮件报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbemial_CheckedChanged(object sender, EventArgs e)
        {
            // Email alarming is switched on or off and saved immediately.
            Properties.Settings.Default.EmailFunction = chbemial.Checked;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 声音报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to chbSound in the designer despite its name; saves the sound alarm flag
            // immediately.
            Properties.Settings.Default.SoundFunction = chbSound.Checked;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region 定时重启
        private void ckbTimingRestart_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the restart option on saves the flag, enables the set button, starts the
            // main form's timer2 and makes sure a live ShowTimeForm is shown, creating one if
            // there is none or it was disposed. Turning it off stops timer2 and closes and
            // disposes that form. This also runs from Setting_Load when IsEnableRestart is
            // restored as true.
            if (ckbTimingRestart.Checked)
            {
                Properties.Settings.Default.IsEnableRestart = true;
                btnsetrestart.Enabled = true;
                if (!mianform.timer2.Enabled) mianform.timer2.Enabled = true;
                if (mianform.showtimeform != null)
                {
                    if (mianform.showtimeform.IsDisposed)
                    {
                        mianform.showtimeform = new ShowTimeForm();
                        mianform.showtimeform.Show();
                    }
                }
                else
                {
                    mianform.showtimeform = new ShowTimeForm();
                    mianform.showtimeform.Show();
                }
            }
            else
            {
                Properties.Settings.Default.IsEnableRestart = false;
                if (mianform.timer2.Enabled) mianform.timer2.Enabled = false;
                btnsetrestart.Enabled = false;
                if (mianform.showtimeform != null)
                {
                    if (!mianform.showtimeform.IsDisposed)
                    {
                        mianform.showtimeform.Close();
                        mianform.showtimeform.Dispose();
                    }
                }
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 重启事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsetrestart_Click(object sender, EventArgs e)
        {
            // RestartTime is saved as the picker's formatted text, which Setting_Load later parses
            // with Convert.ToDateTime, so the custom format must stay parseable. A disposed
            // countdown form is replaced; a hidden live one is shown again with its i reset to 0;
            // with no form at all nothing is shown.
            Properties.Settings.Default.RestartTime = dtptime.Text;
            Properties.Settings.Default.Save();
            if (mianform.showtimeform != null)
            {
                if (mianform.showtimeform.IsDisposed)
                {
                    mianform.showtimeform = new ShowTimeForm();
                    mianform.showtimeform.Show();
                }
                else
                {
                    if (!mianform.showtimeform.Visible)
                    {
                        mianform.showtimeform.Show();
                        mianform.showtimeform.i = 0;
                    }
                }
            }
            if (Properties.Settings.Default.Language)
                MessageBox.Show("Set successfully!");
            else
                MessageBox.Show("设置成功!");
        }
        /// <summary>
        /// 开机自启动
        /// </summary>
        /// <param name="bl">true=启动   false取消</param>
        public void runAtStart(bool bl)
        {
            // Adds or removes a value named after Application.ProductName under the machine-wide
            // Run key, with the executable path in quotes so that paths containing spaces still
            // start. Writing under HKEY_LOCAL_MACHINE needs administrator rights. Failures in
            // SetValue and DeleteValue, including deleting a value that does not exist, are
            // swallowed.
            string path = Application.ExecutablePath;
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rk2 = rk.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            if (rk2 == null)
            {
                rk2 = rk.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            }
            //创建一个指向程序名称的键值  
            if (bl)
            {
                //如果是运行开机运行程序
                try
                {
                    rk2.SetValue(Application.ProductName, "\"" + path + "\"");
                    rk.Close();
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                //取消开机自由运行程序
                try
                {
                    rk2.DeleteValue(Application.ProductName);
                }
                catch (Exception ex)
                {

                }
            }
        }
        private void ckbAutoStart_Click(object sender, EventArgs e)
        {
            // Wired to Click, which fires after the user's toggle has changed Checked, so the new
            // state is read here and applied to both the setting and the registry.
            if (ckbAutoStart.Checked)
            {
                Properties.Settings.Default.AutoStart = true;
                runAtStart(true);
            }
            else
            {
                Properties.Settings.Default.AutoStart = false;
                runAtStart(false);
            }
            Properties.Settings.Default.Save();
        }
        #endregion

        #region 电压报警
        private void cboAdIPs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The device is looked up by the displayed text, which is HideIp, not by the Ip stored
            // in the item's Value.
            DeviceModel device = null;
            if (cboAdIPs.Text != "" && cboAdIPs.Text != null)
            {
                device = ArryModel.GetDevice(cboAdIPs.Text);
            }
            SetDeviceVoltageValue(device);
        }
        /// <summary>
        /// 检测数据小数点位数
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public bool CheckAlarmValuePoint(double db, DeviceModel device)
        {
            // Accepts a voltage limit within ±VoltageMultiples that has at most two decimal
            // places. For example, 1.234 fails because "234" is three digits long, while 2.5
            // passes. The decimal count is read from db.ToString() and looks for '.' as the
            // separator.
            bool result = true;
            string str = db.ToString();
            double high = device.VoltageMultiples;
            double low = -1 * device.VoltageMultiples;
            if (db > high || db < low)
            {
                result = false;
                if (Properties.Settings.Default.Language)
                    MessageBox.Show("The voltage alarm values \u200B\u200Brange from -5 to 5");
                else
                    MessageBox.Show("电压报警值范围为-5到5之间");
                return result;
            }
            else
            {
                int point = str.IndexOf('.');
                if (point > -1)
                {
                    point++;
                    string p = str.Substring(point);
                    if (p.Length > 2)
                    {
                        result = false;
                        if (Properties.Settings.Default.Language)
                            MessageBox.Show("Decimal point followed by up two!");
                        else
                            MessageBox.Show("小数点后面最多有两位!");
                        return result;
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
                return result;
            }


        }
        private void btnVoltageAlarmSet_Click(object sender, EventArgs e)
        {
            // Validation runs first and shows its own messages; the boxes are parsed again here
            // because CheckVoltageAlarmValue returns only a bool.
            if (CheckVoltageAlarmValue())
            {
                DeviceModel device = ArryModel.GetDevice(cboAdIPs.Text);
                // Bits 0 to 3 of each flag byte mark channels 1 to 4; the other bits are kept from
                // the device's stored flags.
                byte hADbit = device.hVoltageAlarmFlg_bit;
                byte lADbit = device.lVoltageAlarmFlg_bit;
                double hch1 = Convert.ToDouble(txtHVoltage1.Text);
                double lch1 = Convert.ToDouble(txtLVoltage1.Text);
                double hch2 = Convert.ToDouble(txtHVoltage2.Text);
                double lch2 = Convert.ToDouble(txtLVoltage2.Text);
                double hch3 = Convert.ToDouble(txtHVoltage3.Text);
                double lch3 = Convert.ToDouble(txtLVoltage3.Text);
                double hch4 = Convert.ToDouble(txtHVoltage4.Text);
                double lch4 = Convert.ToDouble(txtLVoltage4.Text);
                double[] setdb = new double[8] { hch1, lch1, hch2, lch2, hch3, lch3, hch4, lch4 };
                byte[] hsetarry = new byte[8];
                byte[] lsetarry = new byte[8];
                // A high flag bit is set when that channel's high limit is at least 0 and cleared
                // otherwise; masks 254, 253, 251 and 247 each clear one of bits 0 to 3.
                if (hch1 >= 0)
                {
                    hADbit = (byte)(hADbit | 0x01);
                }
                else
                {
                    hADbit = (byte)(hADbit & 254);
                }
                if (hch2 >= 0)
                {
                    hADbit = (byte)(hADbit | 0x02);
                }
                else
                {
                    hADbit = (byte)(hADbit & 253);
                }
                if (hch3 >= 0)
                {
                    hADbit = (byte)(hADbit | 0x04);
                }
                else
                {
                    hADbit = (byte)(hADbit & 251);
                }
                if (hch4 >= 0)
                {
                    hADbit = (byte)(hADbit | 0x08);
                }
                else
                {
                    hADbit = (byte)(hADbit & 247);
                }
                // Low flags follow the same pattern, except that channel 1 needs a value above 0
                // rather than at least 0 to set its bit.
                if (lch1 > 0)
                {
                    lADbit = (byte)(lADbit | 0x01);
                }
                else
                {
                    lADbit = (byte)(lADbit & 254);
                }
                if (lch2 >= 0)
                {
                    lADbit = (byte)(lADbit | 0x02);
                }
                else
                {
                    lADbit = (byte)(lADbit & 253);
                }
                if (lch3 >= 0)
                {
                    lADbit = (byte)(lADbit | 0x04);
                }
                else
                {
                    lADbit = (byte)(lADbit & 251);
                }
                if (lch4 >= 0)
                {
                    lADbit = (byte)(lADbit | 0x08);
                }
                else
                {
                    lADbit = (byte)(lADbit & 247);
                }

                // setdb interleaves high and low per channel, and the inner i++ takes two entries
                // per pass, so four passes fill bytes 0 to 7 of each array, high byte first. For
                // example, 2.5 V with VoltageMultiples 5: 2.5 × 65535 / 1.25 = 131070, /40 = 3276
                // → 0x0C, 0xCC.
                int index = 0;
                for (int i = 0; i < setdb.Length; i++)
                {
                    int intdata = (int)(Math.Abs(setdb[i]) * 65535 / 1.25);

                    // The division applies only for VoltageMultiples 5 (÷40) or 20 (÷160); for any
                    // other value the scaled number is used unchanged.
                    if (device.VoltageMultiples == 5)
                    {
                        intdata = intdata / 40;
                    }
                    else if (device.VoltageMultiples == 20)
                    {
                        intdata = intdata / 160;
                    }

                    i++;
                    int intdata2 = (int)(Math.Abs(setdb[i]) * 65535 / 1.25);
                    if (device.VoltageMultiples == 5)
                    {
                        intdata2 = intdata2 / 40;
                    }
                    else if (device.VoltageMultiples == 20)
                    {
                        intdata2 = intdata2 / 160;
                    }

                    int highh = intdata >> 8;
                    int highl = intdata & 255;

                    int lowh = intdata2 >> 8;
                    int lowl = intdata2 & 255;
                    hsetarry[index] = Convert.ToByte(highh);
                    lsetarry[index] = Convert.ToByte(lowh);
                    index++;
                    hsetarry[index] = Convert.ToByte(highl);
                    lsetarry[index] = Convert.ToByte(lowl);
                    index++;
                }
                // Both frames are always sent. The cached device limits change only when both
                // succeed; otherwise each failing side gets its own message and the device keeps
                // its old values.
                bool hb = IpDAL.SetVoltageHeightAlarmValue(device.Ip, hsetarry, hADbit);
                bool lb = IpDAL.SetVoltageLowerAlarmValue(device.Ip, lsetarry, lADbit);
                if (hb && lb)
                {
                    device.VoltageHeightAlarmValue[0] = hch1;
                    device.VoltageHeightAlarmValue[1] = hch2;
                    device.VoltageHeightAlarmValue[2] = hch3;
                    device.VoltageHeightAlarmValue[3] = hch4;
                    device.VoltageLowAlarmValue[0] = lch1;
                    device.VoltageLowAlarmValue[1] = lch2;
                    device.VoltageLowAlarmValue[2] = lch3;
                    device.VoltageLowAlarmValue[3] = lch4;
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("Set successfully!");
                    else
                        MessageBox.Show("设置成功！");
                }
                else
                {
                    if (!hb)
                    {
                        if (!Properties.Settings.Default.Language)
                            MessageBox.Show("高报警设置失败！");
                        else
                            MessageBox.Show("High alarm settings fail!");
                    }
                    if (!lb)
                    {
                        if (Properties.Settings.Default.Language)
                            MessageBox.Show("Low alarm settings failed!");
                        else
                            MessageBox.Show("低报警设置失败！");
                    }
                }
            }
        }
        public bool CheckVoltageAlarmValue()
        {
            // Checks run in a fixed order: all eight boxes must be non-empty (high 1–4, then low
            // 1–4); all must parse, or a general message appears; each channel's high must not be
            // below its low (equal passes); then each value is range- and decimal-checked, with
            // focus moved to the offending box.
            if (txtHVoltage1.Text == null || txtHVoltage1.Text == "")
            {

                txtHVoltage1.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 1 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道1高报警值!");
                }
                return false;
            }
            if (txtHVoltage2.Text == null || txtHVoltage2.Text == "")
            {

                txtHVoltage2.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 2 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道2高报警值!");
                }
                return false;
            }
            if (txtHVoltage3.Text == null || txtHVoltage3.Text == "")
            {

                txtHVoltage3.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 3 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道3高报警值!");
                }
                return false;
            }
            if (txtHVoltage4.Text == null || txtHVoltage4.Text == "")
            {

                txtHVoltage4.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 4 high alarm value");
                }
                else
                {
                    MessageBox.Show("请输入通道4高报警值!");
                }
                return false;
            }
            if (txtLVoltage1.Text == null || txtLVoltage1.Text == "")
            {

                txtLVoltage1.Focus();
                if (Properties.Settings.Default.Language)
                    MessageBox.Show("Please input channel 1 low alarm value!");
                else
                    MessageBox.Show("请输入通道1低报警值!");

                return false;
            }
            if (txtLVoltage2.Text == null || txtLVoltage2.Text == "")
            {

                txtLVoltage2.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 2 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道2低报警值!");
                }
                return false;
            }
            if (txtLVoltage3.Text == null || txtLVoltage3.Text == "")
            {

                txtLVoltage3.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 3 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道3低报警值!");
                }
                return false;
            }
            if (txtLVoltage4.Text == null || txtLVoltage4.Text == "")
            {

                txtLVoltage4.Focus();
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 4 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道4低报警值!");
                }
                return false;
            }

            try
            {
                double hch1 = Convert.ToDouble(txtHVoltage1.Text);
                double lch1 = Convert.ToDouble(txtLVoltage1.Text);

                double hch2 = Convert.ToDouble(txtHVoltage2.Text);
                double lch2 = Convert.ToDouble(txtLVoltage2.Text);

                double hch3 = Convert.ToDouble(txtHVoltage3.Text);
                double lch3 = Convert.ToDouble(txtLVoltage3.Text);

                double hch4 = Convert.ToDouble(txtHVoltage4.Text);
                double lch4 = Convert.ToDouble(txtLVoltage4.Text);
                if (hch1 < lch1)
                {
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("High alarm value should be greater than the low alarm value!");
                    else
                        MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hch2 < lch2)
                {
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("High alarm value should be greater than the low alarm value!");
                    else
                        MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hch3 < lch3)
                {
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("High alarm value should be greater than the low alarm value!");
                    else
                        MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hch4 < lch4)
                {
                    if (Properties.Settings.Default.Language)
                        MessageBox.Show("High alarm value should be greater than the low alarm value!");
                    else
                        MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                // The device is resolved from the combo text again here, because the limit range
                // comes from its VoltageMultiples.
                DeviceModel device = ArryModel.GetDevice(cboAdIPs.Text);
                if (!CheckAlarmValuePoint(hch1, device))
                {
                    txtHVoltage1.Focus();
                    txtHVoltage1.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hch2, device))
                {
                    txtHVoltage2.Focus();
                    txtHVoltage2.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hch3, device))
                {
                    txtHVoltage3.Focus();
                    txtHVoltage3.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hch4, device))
                {
                    txtHVoltage4.Focus();
                    txtHVoltage4.SelectAll();
                    return false;
                }

                if (!CheckAlarmValuePoint(lch1, device))
                {
                    txtLVoltage1.Focus();
                    txtLVoltage1.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lch2, device))
                {
                    txtLVoltage2.Focus();
                    txtLVoltage2.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lch3, device))
                {
                    txtLVoltage3.Focus();
                    txtLVoltage3.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lch4, device))
                {
                    txtLVoltage4.Focus();
                    txtLVoltage4.SelectAll();
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Please enter a legitimate digital!");
                }
                else
                {
                    MessageBox.Show("请输入合法的数字！");
                }
                return false;
            }
            return true;
        }
        #endregion

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by radioButton1 and radioButton2. It records the file mode and swaps every
            // "date" substring in FilePath for "row", or the reverse. For example, a folder ending
            // in "date" becomes one ending in "row". Nothing is saved here; the change reaches
            // disk with the next Save() call.
            if(radioButton1.Checked)
            {
                Properties.Settings.Default.ModelFile = "count";
                Properties.Settings.Default.FilePath= Properties.Settings.Default.FilePath.Replace("date", "row");
            }else if(radioButton2.Checked)
            {
                Properties.Settings.Default.ModelFile = "date"; 
                Properties.Settings.Default.FilePath = Properties.Settings.Default.FilePath.Replace("row", "date");
            }
        }

        private void txtprotvalue_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the one-based server number, so the first item gives 1, and saves at once;
            // Setting_Load rebuilds the displayed text from this number.
            Properties.Settings.Default.Server = comboBox1.SelectedIndex + 1;
            Properties.Settings.Default.Save();
        }
        #endregion


    }
}
