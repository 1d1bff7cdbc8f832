/*
 * Part of the main form that keeps its on-screen views in step with each DeviceModel. It renames
 * the log, curve and real-time windows and the menu entries, and retitles chart series. It builds
 * the grid rows for a device and later recolours or marks those rows offline. The rows are found
 * again through the ArryModel.gvrows and ArryModel.gvVoltages keys that LoadRealTempForm
 * registers, so LoadRealTempForm must run for a device before ReadTempChangColor or
 * SetDeviceoffText. The rest of the file holds the restart and exit menu handlers, running
 * min/max/average voltage statistics and three small expression helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MultiHeaderDataGridView;
using TcpTest;
using TcpTest.Model;
using TcpTest.ADL;
using System.Data.SqlClient;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Management;
using System.Reflection;
using System.Resources;
using AxTeeChart;

namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Retitles every open window tied to the device, using DeviceName when it is set and
        /// HideIp otherwise. Log forms are matched on device.Ip, while curve and real-time forms
        /// are matched on HideIp. Each loop stops at the first form whose Name matches.
        /// </summary>
        public void UpdateFormText(DeviceModel device)
        {
            foreach (Form form in LogForm.loglist)
            {
                if (form.Name == device.Ip)
                {
                    if (device.DeviceName == null)
                    {
                        form.Text = device.HideIp + " Log";
                    }
                    else
                    {
                        form.Text = device.DeviceName + "(" + device.HideIp + ") Log";
                    }
                    break;
                }
            }
            // The curve work is skipped entirely while ChartError is set. The combined charts on
            // fic must exist here, because Find(...)[0] on an empty result throws
            // IndexOutOfRangeException, which the catch rethrows.
            if (!ChartError)
            {
                AxTChart axChart = null, axChart1 = null;
                try
                {
                    axChart = (AxTChart)fic.Controls.Find("axchartTemp", false)[0];
                    axChart1 = (AxTChart)fic.Controls.Find("axchartHum", false)[0];
                }
                catch
                {
                    throw;
                }
                foreach (Form form in LogForm.curlist)
                {
                    if (form.Name == device.HideIp)
                    {
                        if (device.DeviceName == null)
                        {
                            form.Text = device.HideIp + " Curve";
                        }
                        else
                        {
                            form.Text = device.DeviceName + "(" + device.HideIp  + ") Curve";
                        }
                        // Devices of type "F" get only a new window title; their series titles are
                        // left alone.
                        if (device.Type != "F")
                        {
                            AxTChart axChart2 = (AxTChart)form.Controls.Find("Curve", false)[0];
                            AxTChart axChart3 = null;
                            // The humidity chart is looked up when the form holds more than one
                            // control or the device reports SHT10 probes. Find(...)[0] throws if
                            // neither condition matches a control named "CurveHum".
                            if (form.Controls.Count > 1 || device.Sht10Count > 0) axChart3 = (AxTChart)form.Controls.Find("CurveHum", false)[0];
                            // In the per-device curve form, each series' LabelsSource holds the
                            // bare TantouId, so it is compared directly with each probe's
                            // TantouId. ProbeUserName overrides Tantouname, and SH10 probes get a
                            // "-Temp" suffix to tell them apart from their humidity series.
                            for (int m = 0; m < axChart2.SeriesCount; m++)
                            {
                                string str = axChart2.Series(m).LabelsSource;
                                foreach (TantouModel model in device.Tantoulist)
                                {
                                    if (model.TantouId == str)
                                    {
                                        if (model.ProbeUserName == null)
                                        {
                                            if (model.TantouType != "SH10") axChart2.Series(m).Title = model.Tantouname; else axChart2.Series(m).Title = model.Tantouname + "-Temp";
                                        }
                                        else
                                        {
                                            if (model.TantouType != "SH10") axChart2.Series(m).Title = model.ProbeUserName; else axChart2.Series(m).Title = model.ProbeUserName + "-Temp";
                                        }
                                        break;
                                    }
                                }
                            }
                            // Same matching for the humidity chart, with the "-Hum" suffix for
                            // SH10 probes.
                            if (axChart3 != null)
                            {
                                for (int m = 0; m < axChart3.SeriesCount; m++)
                                {
                                    string str = axChart3.Series(m).LabelsSource;
                                    foreach (TantouModel model in device.Tantoulist)
                                    {
                                        if (model.TantouId == str)
                                        {
                                            if (model.ProbeUserName == null)
                                            {
                                                if (model.TantouType != "SH10") axChart3.Series(m).Title = model.Tantouname; else axChart3.Series(m).Title = model.Tantouname + "-Hum";
                                            }
                                            else
                                            {
                                                if (model.TantouType != "SH10") axChart3.Series(m).Title = model.ProbeUserName; else axChart3.Series(m).Title = model.ProbeUserName + "-Hum";
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            // The combined temperature chart holds series from all devices, so its
                            // LabelsSource is "HideIp-TantouId". For example, HideIp "A" and
                            // TantouId "3" match "A-3". The title is prefixed with DeviceName or
                            // HideIp so series from different devices stay distinct. This update
                            // only runs inside a matching curve form for a device not of type "F".
                            for (int m = 0; m < axChart.SeriesCount; m++)
                            {
                                foreach (TantouModel item in device.Tantoulist)
                                {
                                    string source = axChart.Series(m).LabelsSource;
                                    string deviceSource = device.HideIp + "-" + item.TantouId;
                                    if (deviceSource == source)
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            if (item.ProbeUserName == null) axChart.Series(m).Title = device.HideIp + "-" + item.Tantouname;
                                            else axChart.Series(m).Title = device.HideIp + "-" + item.ProbeUserName;
                                        }
                                        else
                                        {
                                            if (item.ProbeUserName == null) axChart.Series(m).Title = device.DeviceName + "-" + item.Tantouname;
                                            else axChart.Series(m).Title = device.DeviceName + "-" + item.ProbeUserName;
                                        }
                                        break;
                                    }
                                }
                            }
                            // Same retitling for the combined humidity chart on fic.
                            for (int m = 0; m < axChart1.SeriesCount; m++)
                            {
                                foreach (TantouModel item in device.Tantoulist)
                                {
                                    string source = axChart1.Series(m).LabelsSource;
                                    string deviceSource = device.HideIp + "-" + item.TantouId; ;
                                    if (deviceSource == source)
                                    {
                                        if (device.DeviceName == null)
                                        {
                                            if (item.ProbeUserName == null) axChart1.Series(m).Title = device.HideIp + "-" + item.Tantouname;
                                            else axChart1.Series(m).Title = device.HideIp + "-" + item.ProbeUserName;
                                        }
                                        else
                                        {
                                            if (item.ProbeUserName == null) axChart1.Series(m).Title = device.DeviceName + "-" + item.Tantouname;
                                            else axChart1.Series(m).Title = device.DeviceName + "-" + item.ProbeUserName;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            foreach (Form form in LogForm.shilist)
            {
                if (device.HideIp == form.Name)
                {
                    if (device.DeviceName == null)
                    {
                        form.Text = device.HideIp + " Real-time";
                    }
                    else
                    {
                        form.Text = device.DeviceName + "(" + device.HideIp + ") Real-time";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Renames the device's entries in the three drop-down menus, whose item Name is HideIp. A
        /// missing item makes items[0] throw. When the IsOneForm setting is true, the real-time
        /// menu entry is not touched.
        /// </summary>
        public void UpdateToolStrip(DeviceModel device)
        {
            ToolStripItem[] items = tsmshi.DropDownItems.Find(device.HideIp, false);
            ToolStripItem[] items1 = tsmlogin.DropDownItems.Find(device.HideIp, false);
            ToolStripItem[] items2 = tsmcurr.DropDownItems.Find(device.HideIp, false);
            if (device.DeviceName == null)
            {
                if (!Properties.Settings.Default.IsOneForm) items[0].Text = device.HideIp;
                items1[0].Text = device.HideIp;
                items2[0].Text = device.HideIp;
            }
            else
            {
                if (!Properties.Settings.Default.IsOneForm) items[0].Text = device.DeviceName + "(" + device.HideIp + ")";
                items1[0].Text = device.DeviceName + "(" + device.HideIp + ")";
                items2[0].Text = device.DeviceName + "(" + device.HideIp + ")";
            }
        }
        /// <summary>
        /// Only clicks on nodes at depth 1 or 2 move the tree's selection to the clicked node.
        /// Root-level clicks leave the selection unchanged.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 1 || e.Node.Level == 2)//第二层或者第三层
            {
                treeView1.SelectedNode = e.Node;
            }
        }
        /// <summary>
        /// Restart: asks for confirmation in Chinese or English, depending on the Language setting.
        /// On Yes it launches a new instance from the executing assembly's path before shutting
        /// this one down.
        /// </summary>
        private void 重启ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "", str1 = "";
            if (!Properties.Settings.Default.Language) { str = "要重新启动吗？"; str1 = "提示"; } else { str = "To restart?"; str1 = "Prompt"; }
            if (MessageBox.Show(str, str1, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The worker thread is aborted before Application.Exit so it cannot keep the old
                // process alive next to the new instance.
                if (thread != null) thread.Abort();
                Application.Exit();
            }

        }

        /// <summary>
        /// Exit: after confirmation it kills the current process outright. Unlike the restart
        /// handler, form closing events and Application.Exit shutdown steps do not run.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "要退出系统吗？", str1 = "提示";
            if (Properties.Settings.Default.Language) { str = "To exit the system"; str1 = "Prompt"; }
            DialogResult result = MessageBox.Show(str, str1, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        #region 本类方法


        /// <summary>
        /// Returns true as soon as any device in ArryModel.devicelist has type "F". An empty list
        /// gives false.
        /// </summary>
        public bool GetDeviceVoltageIsShow()
        {
            for (int i = 0; i < ArryModel.devicelist.Count; i++)
            {
                var device = ArryModel.devicelist[i];
                if (device.Type == "F")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Classifies the device list for grid layout. It returns 1 when both "F" and other devices
        /// are present, 2 when only "F" devices are present, 3 when only other devices are present,
        /// and 0 when the list is empty. The flags only record presence, so counts do not matter.
        /// </summary>
        public int GetADDevice()
        {
            int isF = 0;
            int notIsF = 0;
            foreach (var device in ArryModel.devicelist)
            {
                if (device.Type == "F") { isF = 1; }
                else { notIsF = 1; }
            }
            if (isF == 1 && notIsF == 1) { return 1; } else if (isF == 1 && notIsF == 0) { return 2; } else if (isF == 0 && notIsF == 1) { return 3; } else return 0;
        }
        /// <summary>
        /// Adds the device's rows to the real-time grid and arranges the two sub-grids.
        /// rowUnitView2 holds voltage rows for "F" devices, and rowUnitView1 holds probe rows for
        /// the others. Each row is also registered in an ArryModel lookup under its Tag, so later
        /// methods can find it.
        /// </summary>
        public void LoadRealTempForm(DeviceModel device)
        {
            string dName = "";
            // Unnamed devices get a numbered placeholder, and namecout only advances when that
            // placeholder is used. For example, two unnamed devices in a row become "Unnamed0" and
            // "Unnamed1" if namecout starts at 0.
            if (!Properties.Settings.Default.Language) dName = "未命名" + namecout.ToString(); else dName = "Unnamed" + namecout.ToString();
            if (device.DeviceName != null && device.DeviceName != "")
            {
                dName = device.DeviceName;
            }
            else
            {
                namecout++;
            }
            // The layout depends on the whole device list at this moment, so this device is
            // assumed to be in ArryModel.devicelist already.
            int isADis = GetADDevice();
            if (device.Type == "F")
            {
                if (!gvtest.rowUnitView2.Visible)
                {
                    // Only "F" devices exist: the probe grid is hidden, and the voltage grid takes
                    // its place and fills the container.
                    if (isADis == 2)
                    {
                        gvtest.rowUnitView1.Visible = false;
                        Point position = gvtest.rowUnitView1.Location;
                        gvtest.rowUnitView2.Visible = true;
                        gvtest.rowUnitView2.Location = position;
                        gvtest.rowUnitView2.Dock = DockStyle.Fill;
                    }
                    else if (isADis == 1)
                    {
                        gvtest.rowUnitView2.Dock = DockStyle.None;
                        gvtest.rowUnitView1.Dock = DockStyle.None;
                        gvtest.rowUnitView1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        gvtest.rowUnitView2.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        gvtest.rowUnitView2.Visible = true;
                        gvtest.rowUnitView1.Visible = true;
                        int x = 1;
                        int y = gvtest.rowUnitView1.Height + 3;
                        gvtest.rowUnitView2.Location = new Point(x, y);
                        gvtest.rowUnitView2.Width = 835;
                        gvtest.rowUnitView2.Height = 242;
                        gvtest.Size = new Size(854, 473 );
                        gvtest.Height += 252;
                        gvtest.rowUnitView2.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
                        gvtest.rowUnitView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    }
                }
                else
                {
                    if (isADis == 2)
                    {
                        gvtest.rowUnitView1.Visible = false;
                        Point position = gvtest.rowUnitView1.Location;
                        gvtest.rowUnitView2.Visible = true;
                        gvtest.rowUnitView2.Location = position;
                        gvtest.rowUnitView2.Dock = DockStyle.Fill;
                    }
                }
                // Every "F" device gets exactly four rows, "Voltage 1" to "Voltage 4", each tagged
                // MAC + "_" + channel, such as "MAC_1". These are the keys ReadTempChangColor and
                // SetDeviceoffText rebuild.
                for (int i = 1; i < 5; i++)
                {
                    string tantouname = "Voltage " + i;
                    DataGridViewRow row = new DataGridViewRow();
                    // Only the first three cells (name, HideIp, channel label) are filled; the
                    // remaining cells start empty until readings arrive.
                    object[] objs = new object[8];
                    objs[0] = dName;
                    objs[1] = device.HideIp;
                    objs[2] = tantouname;
                    row.CreateCells(gvtest.rowUnitView2, objs);
                    row.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvtest.rowUnitView2.Rows.Add(row);
                    // The Tag is assigned after Rows.Add and is then used as the lookup key in
                    // gvVoltages.
                    row.Tag = device.MAC + "_" + i;
                    row.Selected = false;
                    ArryModel.gvVoltages.Add(row.Tag.ToString(), row);
                }
            }
            else
            {
                // A non-"F" device in a mixed or "F"-only list re-runs the stacked layout, but
                // only if one of the grids is currently hidden, so an existing split is not
                // resized again.
                if (isADis == 1 || isADis == 2)
                {
                    if (!gvtest.rowUnitView1.Visible || !gvtest.rowUnitView2.Visible)
                    {
                        gvtest.rowUnitView1.Dock = DockStyle.None;
                        gvtest.rowUnitView2.Dock = DockStyle.None;
                        gvtest.rowUnitView1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        gvtest.rowUnitView2.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        gvtest.rowUnitView1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                        gvtest.rowUnitView2.Visible = true;
                        gvtest.rowUnitView1.Visible = true;
                        int x = 1;
                        int y = gvtest.rowUnitView1.Height + 3;
                        gvtest.rowUnitView2.Location = new Point(x, y);
                        gvtest.rowUnitView2.Width = 835;
                        gvtest.rowUnitView2.Height = 242;
                        gvtest.Size = new Size(854, 473 );
                        gvtest.Height += 252;
                        gvtest.rowUnitView2.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
                    }
                }
                else if (isADis == 3)
                {
                    gvtest.rowUnitView2.Visible = false;
                    gvtest.rowUnitView1.Visible = true;
                    gvtest.rowUnitView1.Dock = DockStyle.Fill;
                }
                // A device without probes still gets one placeholder row, keyed by HideIp alone.
                if (device.Tantoulist.Count == 0)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    string tantouname = "";
                    object[] objs = new object[7];
                    objs[0] = dName;
                    objs[1] = device.HideIp;
                    objs[2] = tantouname;
                    row.CreateCells(gvtest.rowUnitView1, objs);
                    row.Tag = device.HideIp;
                    row.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvtest.rowUnitView1.Rows.Add(row);
                    row.Selected = false;
                    ArryModel.gvrows.Add(row.Tag.ToString(), row);
                }
                else
                {
                    // One row per probe, keyed HideIp + ":" + Tantouname. The displayed name
                    // prefers a non-empty ProbeUserName, but the key always uses Tantouname, so
                    // renaming a probe does not change its key.
                    foreach (var tantou in device.Tantoulist)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        string tantouname = "";
                        if (tantou.ProbeUserName != "" && tantou.ProbeUserName != null)
                        {
                            tantouname = tantou.ProbeUserName;
                        }
                        else
                        {
                            tantouname = tantou.Tantouname;
                        }
                        object[] objs = new object[7];
                        objs[0] = dName;
                        objs[1] = device.HideIp;
                        objs[2] = tantouname;
                        row.CreateCells(gvtest.rowUnitView1, objs);
                        row.Tag = device.HideIp + ":" + tantou.Tantouname;
                        row.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        row.Height = 30;
                        row.DefaultCellStyle.Font = new Font("微软雅黑", 11, FontStyle.Regular);
                        gvtest.rowUnitView1.Rows.Add(row);
                        row.Selected = false;
                        ArryModel.gvrows.Add(row.Tag.ToString(), row);
                    }
                }
                // Firmware whose EditionInfo contains "1W340H_" widens column 3 and relabels its
                // header, because that column then carries mixed readings.
                if (device.EditionInfo.Contains("1W340H_"))
                {
                    gvtest.rowUnitView1.Columns[3].Width = 180;
                    if (Properties.Settings.Default.Language) gvtest.rowUnitView1.Columns[3].HeaderText = "Temp/Voltage(V)/Currents(A)";
                    else gvtest.rowUnitView1.Columns[3].HeaderText = "温度/电流(A)/电压(V)";
                }
            }
        }

        /// <summary>
        /// Marks a device's rows pink with blue text, using the same keys LoadRealTempForm
        /// registered. "F" devices colour their four voltage rows and return. Other devices colour
        /// one row per probe, or the single HideIp row when there are no probes. Any exception
        /// during the lookups is swallowed, which leaves the remaining rows uncoloured.
        /// </summary>
        public void ReadTempChangColor(DeviceModel device)
        {
            try
            {
                if (device.Type == "F")
                {
                    for (int i = 1; i < 5; i++)
                    {
                        ArryModel.gvVoltages[device.MAC + "_" + i].DefaultCellStyle.BackColor = Color.LightPink;
                        ArryModel.gvVoltages[device.MAC + "_" + i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    return;
                }
                if (device.Tantoulist.Count > 0)
                {
                    foreach (var tantou in device.Tantoulist)
                    {
                        string strRow = device.HideIp + ":" + tantou.Tantouname;
                        ArryModel.gvrows[strRow].DefaultCellStyle.BackColor = Color.LightPink;
                        ArryModel.gvrows[strRow].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                }
                else
                {
                    ArryModel.gvrows[device.HideIp].DefaultCellStyle.BackColor = Color.LightPink;
                    ArryModel.gvrows[device.HideIp].DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows "off line" in the device's rows and raises an alarm. "F" devices only update their
        /// four voltage rows, with no alarm text. Other devices write into cell 3 and colour the
        /// row text green. Exceptions are swallowed, so a failed lookup stops the remaining rows
        /// silently.
        /// </summary>
        public void SetDeviceoffText(DeviceModel device)
        {
            try
            {
                if (device.Type == "F")
                {
                    for (int i = 1; i < 5; i++)
                    {
                        ArryModel.gvVoltages[device.MAC + "_" + i].Cells["clVoltage"].Value = "off line";
                        ArryModel.gvVoltages[device.MAC + "_" + i].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                    }
                    return;
                }
                if (device.Tantoulist.Count == 0)
                {
                    ArryModel.gvrows[device.HideIp].Cells[3].Value = "off line";
                    ArryModel.gvrows[device.HideIp].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                    // The alarm line is "DeviceName(Ip):timestamp:[ is OffLine]:" followed by
                    // CRLF. The timestamp is in yyyy-MM-dd-HH-mm-ss form. alarmStr is cleared
                    // straight after, so each alarm shows only this line.
                    string str = device.DeviceName + "(" + device.Ip + "):" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ":[ is OffLine]:\r\n";
                    alarmStr += str;
                    alarmWindow(alarmStr);
                    alarmStr = "";
                }
                else
                {
                    foreach (var tantou in device.Tantoulist)
                    {
                        string sensorName = device.HideIp + ":" + tantou.Tantouname;
                        ArryModel.gvrows[sensorName].Cells[3].Value = "off line";
                        ArryModel.gvrows[sensorName].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                        string str = device.DeviceName + "(" + device.Ip + "):" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ":[" + tantou.Tantouname + " is OffLine]:\r\n";
                        alarmStr += str;
                        // For probes the alarm window is reached through Invoke, which runs the
                        // delegate on the UI thread and waits for it. That is why alarmStr still
                        // holds the line when it is read, before the reset on the next line. Each
                        // probe's line is also written out through CSVDemo.writeOff.
                        this.Invoke(new EventHandler((c, d) => { alarmWindow(alarmStr); }));
                        alarmStr = "";
                        CSVDemo.writeOff(str);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Updates the device's per-channel running max, min and average for Voltage1 to Voltage4.
        /// The ceiling and floor fields are taken from channel 1's limits and applied to all four
        /// channels. i and j advance together, so channel j always reads Voltage(j+1).
        /// </summary>
        public void GetVoltageStatisticsValue(DeviceModel device)
        {
            VoltageCeiling = device.MaxVoltage1;
            Lowervoltage = device.MinVoltage1;
            int i = 0;
            for (int j = 0; j < 4; j++)
            {
                double str = 0;
                if (i == 0)
                {
                    str = device.Voltage1;
                }
                if (i == 1)
                {
                    str = device.Voltage2;
                }
                if (i == 2)
                {
                    str = device.Voltage3;
                }
                if (i == 3)
                {
                    str = device.Voltage4;
                }
                // The bounds are exclusive: a reading equal to either limit is ignored and leaves
                // the statistics unchanged.
                if (str < VoltageCeiling && str > Lowervoltage)
                {
                    // A null entry means no reading has been accepted yet, so the first in-range
                    // value seeds max, min and average alike.
                    if (device.MaxVoltage[j] != null)
                    {
                        if (str > device.MaxVoltage[j]) { device.MaxVoltage[j] = str; }
                    }
                    else { device.MaxVoltage[j] = str; }
                    if (device.MinVoltage[j] != null)
                    {
                        if (str < device.MinVoltage[j]) { device.MinVoltage[j] = str; }
                    }
                    else { device.MinVoltage[j] = str; }
                    if (device.AvgVoltage[j] != null)
                    {
                        // Incremental mean: avg += (x - avg) / VoltageLogId, which treats
                        // VoltageLogId as the sample count. For example, avg 10, x 13 and
                        // VoltageLogId 3 give 11.
                        device.AvgVoltage[j] = (str - device.AvgVoltage[j]) / device.VoltageLogId + device.AvgVoltage[j];
                    }
                    else { device.AvgVoltage[j] = str; }
                }
                i++;
            }
        }

        /// <summary>
        /// Evaluates an arithmetic or logical expression through a computed DataColumn on a one-row
        /// table. Because the column type is string, the result comes back as a string; for
        /// example, "1+2" returns "3". An invalid expression throws when the column is created or
        /// added.
        /// </summary>
        public static object Eval(string expression)
        {
            DataTable table = new DataTable();
            DataColumn column = new DataColumn("col1", typeof(string), expression);
            table.Columns.Add(column);
            table.Rows.Add(new object[] { "" });
            return table.Rows[0][0];
        }
        /// <summary>
        /// Evaluates a C# expression by compiling it in memory. The placeholder in a template class
        /// is replaced with the text, the result is compiled against System.dll, and the static
        /// CalcExp.Calc is called. For example, "2*3" returns a boxed int 6. Any compile error
        /// returns null instead of throwing.
        /// </summary>
        protected static object MathCalculate(string expression)
        {
            object obj1 = null;
            //vb的编译器
            Microsoft.VisualBasic.VBCodeProvider vbP = new Microsoft.VisualBasic.VBCodeProvider();


            Microsoft.CSharp.CSharpCodeProvider csP = new Microsoft.CSharp.CSharpCodeProvider();
            //编译器的传入参数
            CompilerParameters paras = new CompilerParameters(new string[] { "System.dll" });

            StringBuilder sb = new StringBuilder("using System;class CalcExp{public static object Calc(){ return \"expression\";}}");
            // The expression replaces the quoted placeholder verbatim, so it must be a valid C#
            // expression of any type that converts to object.
            sb.Replace("\"expression\"", expression);
            //将c#代码保存在字符串中
            string bx = sb.ToString();


            CompilerResults result4 = csP.CompileAssemblyFromSource(paras, new string[] { bx });

            if (result4.Errors.HasErrors)//错误判断
            {
                obj1 = null;
            }
            else
            {
                Assembly assembly4 = result4.CompiledAssembly;
                Type type4 = assembly4.GetType("CalcExp");
                // Invoked by reflection with a null target because Calc is static and takes no
                // arguments.
                obj1 = type4.InvokeMember("Calc", BindingFlags.InvokeMethod | BindingFlags.Static |
                  BindingFlags.Public, null, null, null);
            }


            return obj1;
        }
        public double MathCalculate(double data, string str1, string str2, string Operator)
        {
            double temp = 0;

            temp = data * Convert.ToDouble(str1);
            switch (Operator)
            {
                case "+":
                    temp += Convert.ToDouble(str2);
                    break;
                case "-":
                    temp -= Convert.ToDouble(str2);
                    break;
            }
            return temp;
        }
        #endregion
    }
}
