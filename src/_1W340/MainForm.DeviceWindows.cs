/*
 * Builds the main form's per-device MDI child windows for real-time data, logs and curves, and
 * handles their menu entries, curve refresh and relay commands. Each loader creates a form that is
 * not yet shown, names it by the device's HideIp, and adds a menu item with that same HideIp as
 * its Name. It then registers the form in LogForm.shilist, loglist or curlist, and cur_onclick,
 * shi_onclick and log_onclick scan those lists to show the forms whose Name matches the clicked
 * item. Bindcur has to follow Loadcur, because it finds the charts and series that Loadcur created
 * by name and by position, and it appends points through FindSeries and AddCurvePoint. The relay
 * handlers pause RealTempTimer and stop thread while a confirmation dialog is open, send the
 * command through IpDAL, and call RestoreRelayChoice to reset the radio buttons when the user
 * cancels or the command fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using _1W340.Properties;
using TcpTest.ADL;
using TcpTest.Model;

namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 创建实时数据弹窗
        /// </summary>
        /// <param name="device"></param>
        public void NewLoadShi(DeviceModel device)
        {
            //创建窗体
            Form NewShi = new Form();
            // The form's Name is the key that shi_onclick compares with the menu item's Name, and
            // that item also gets HideIp further down. Two devices with the same HideIp would both
            // be shown by one click.
            NewShi.Name = device.HideIp;
            string d = "";
            // Settings.Default.Language set to true selects the English strings and false selects
            // the Chinese ones. The same test picks every caption and message in this file.
            if (Settings.Default.Language)
            {
                d = " Real-time data";
            }
            else
            {
                d = " 实时数据";
            }
            // A null DeviceName leaves only HideIp in the title. A device named Oven gets the
            // title "Oven(" + HideIp + ") Real-time data".
            if (device.DeviceName == null)
                NewShi.Text = device.HideIp + d;
            else
                NewShi.Text = device.DeviceName + "(" + device.HideIp + ")" + d;
            NewShi.MaximizeBox = false;
            NewShi.MinimizeBox = false;
            NewShi.FormBorderStyle = FormBorderStyle.Fixed3D;
            // The width starts at 753, becomes 763 when the device has SHT10 probes, and becomes
            // 1000 for type F. The F test runs last, so an F device with Sht10Count 2 still ends
            // up 1000 wide.
            NewShi.Width = 753;

            if (device.Sht10Count > 0)
                NewShi.Width = 763;

            if (device.Type == "F")
            {
                NewShi.Width = 1000;
            }
            // If the icon file is missing or unreadable the exception is dropped and the form
            // keeps its default icon.
            try
            {
                NewShi.Icon = new Icon(Application.StartupPath + "/evleno.ico");
            }
            catch (Exception)
            {
            }
            //窗体内容
            GroupBox gbShi = new GroupBox();
            gbShi.Name = "gbshi";
            gbShi.Location = new Point(2, 2);
            // The group box follows the window's widths: 740, 750 with SHT10 probes, and 995 for
            // type F.
            gbShi.Size = new Size(740, 350);

            if (device.Sht10Count > 0)
                gbShi.Size = new Size(750, 350);

            if (device.Type == "F")
            {
                gbShi.Size = new Size(995, 350);
            }

            string e = "";
            if (Settings.Default.Language)
            {
                e = "Real-time Data";
            }
            else
            {
                e = "实时数据";
            }

            gbShi.Text = e;

            //画板
            Panel pl = new Panel();
            pl.Name = "pl";
            pl.Size = new Size(740, 120);
            // The panel sits just below gbShi. Because gbShi.Height is 350, its y is 352. Only
            // types B and D add this panel to the window.
            pl.Location = new Point(2, gbShi.Height + 2);
            pl.BorderStyle = BorderStyle.FixedSingle;

            Label lblRelay = new Label();//继电器状态
            lblRelay.Name = "Relay";
            lblRelay.Text = "INPUT_Status:";
            lblRelay.Font = new Font("Arial Black", 10);
            lblRelay.Location = new Point(140, 20);
            lblRelay.AutoSize = true;
            Label lblRelayValue = new Label();//继电器状态 值
            lblRelayValue.Name = "RelayValues";
            lblRelayValue.Text = "Data Load...";
            lblRelayValue.Font = new Font("Arial Black", 10);
            // Each value label is placed by adding to its title label's Width. Types B and D
            // recompute these positions once the labels are moved into their group boxes.
            lblRelayValue.Location = new Point(170 + lblRelay.Width, 20);
            lblRelayValue.AutoSize = true;
            lblRelayValue.ForeColor = Color.Red;

            RadioButton txtClose = new RadioButton();//不用btn 因为点了btnclose 之后 数据还会刷新导致btn效果消失
            txtClose.Text = "Colse";
            txtClose.Name = "colse";
            // Tag holds device.Ip so that the click handlers can fetch the DeviceModel through
            // IpDAL.GetDeviceModelByIp.
            txtClose.Tag = device.Ip;
            txtClose.Font = new Font("Arial Black", 10);
            txtClose.Location = new Point(20, 20);
            // Close is checked by default. For types B and D the checked state is then set again
            // from InRelayStatus.
            txtClose.Checked = true;
            txtClose.Click += new EventHandler(btncolse_onclick);

            RadioButton txtopen = new RadioButton();
            txtopen.Text = "Open";
            // RestoreRelayChoice looks this sibling up by the Name "open" from btncolse_onclick,
            // and the Close button by "colse" from btnopen_onclick. Renaming either button breaks
            // that lookup.
            txtopen.Name = "open";
            txtopen.Tag = device.Ip;
            txtopen.Font = new Font("Arial Black", 10);
            // Open is placed directly to the right of Close by adding Close's Width to its x.
            txtopen.Location = new Point(20 + txtClose.Width, 20);
            txtopen.Click += new EventHandler(btnopen_onclick);

            Label lblkongzhi = new Label();//控制
            lblkongzhi.Name = "konzhi";
            lblkongzhi.Text = "Control Relay Is:";
            lblkongzhi.Font = new Font("Arial Black", 10);
            lblkongzhi.AutoSize = true;
            // The Location values set here for the relay and alarm labels are replaced in the B/D
            // branch, which is the only branch that adds these labels to a container.
            lblkongzhi.Location = new Point(140, 100);

            Label lblkongzhivalue = new Label();//控制值
            lblkongzhivalue.Name = "lblkongzhivalue";
            lblkongzhivalue.Text = "Data Load...";
            lblkongzhivalue.AutoSize = true;
            lblkongzhivalue.ForeColor = Color.Red;
            lblkongzhivalue.Location = new Point(140 + lblkongzhi.Width + 33, 100);
            lblkongzhivalue.Font = new Font("Arial Black", 10);

            Label lblbaojin = new Label();//报警
            lblbaojin.Name = "lblbaojin";
            lblbaojin.Text = "Temperature Alarm:";
            lblbaojin.AutoSize = true;
            lblbaojin.Font = new Font("Arial Black", 10);
            lblbaojin.Location = new Point(140, 100 + lblkongzhi.Height + 2);

            Label lblbaojinvalue = new Label();//报警值
            lblbaojinvalue.Name = "lblbaojinvalue";
            lblbaojinvalue.Text = "Data Load...";
            lblbaojinvalue.ForeColor = Color.Red;
            lblbaojinvalue.AutoSize = true;
            lblbaojinvalue.Font = new Font("Arial Black", 10);
            lblbaojinvalue.Location = new Point(140 + lblbaojin.Width + 100, 100 + lblkongzhi.Height + 2);

            Label lblchizhi = new Label();//迟滞
            lblchizhi.Name = "lblchizhi";
            lblchizhi.AutoSize = true;
            lblchizhi.Text = "Hysteresis Temperature:";
            lblchizhi.Font = new Font("Arial Black", 10);
            lblchizhi.Location = new Point(140, 100 + lblkongzhi.Height + lblbaojin.Height + 2);

            Label lblchizhivalue = new Label();//迟滞值
            lblchizhivalue.Name = "lblchizhivalue";
            lblchizhivalue.Text = "Data Load...";
            lblchizhivalue.AutoSize = true;
            lblchizhivalue.ForeColor = Color.Red;
            lblchizhivalue.Font = new Font("Arial Black", 10);
            lblchizhivalue.Location = new Point(140 + lblchizhi.Width + 100, 100 + lblkongzhi.Height + lblbaojin.Height + 2);

            // The channel labels form a two-by-two grid, with channels 1 and 3 on the left,
            // channels 2 and 4 starting at x 350, and rows at y 15 and 40. Each value label sits
            // 53 pixels past its title's width.
            Label lblchangel1title = new Label();//通道 标题1
            lblchangel1title.Text = "Channel 1 voltage:";
            lblchangel1title.Name = "lblchangel1title";
            lblchangel1title.AutoSize = true;
            lblchangel1title.Font = new Font("Arial Black", 10);
            lblchangel1title.Location = new Point(5, 15);

            Label lblchannel1value = new Label();//通道 值1
            lblchannel1value.Text = "Data Load...";
            lblchannel1value.Name = "lblchannel1value";
            lblchannel1value.AutoSize = true;
            lblchannel1value.ForeColor = Color.Red;
            lblchannel1value.Font = new Font("Arial Black", 10);
            lblchannel1value.Location = new Point(lblchangel1title.Width + 53, 15);

            Label lblchangel2title = new Label();//通道 标题2
            lblchangel2title.Text = "Channel 2 voltatge:";
            lblchangel2title.Name = "lblchannel2title";
            lblchangel2title.AutoSize = true;
            lblchangel2title.Font = new Font("Arial Black", 10);
            lblchangel2title.Location = new Point(350, 15);

            Label lblchannel2value = new Label();//通道 值2
            lblchannel2value.Text = "Data Load...";
            lblchannel2value.Name = "lblchannel2value";
            lblchannel2value.AutoSize = true;
            lblchannel2value.ForeColor = Color.Red;
            lblchannel2value.Font = new Font("Arial Black", 10);
            lblchannel2value.Location = new Point(403 + lblchangel2title.Width, 15);

            Label lblchangel3title = new Label();//通道 标题3
            lblchangel3title.Text = "Channel 3 voltatge:";
            lblchangel3title.Name = "lblchannel3title";
            lblchangel3title.AutoSize = true;
            lblchangel3title.Font = new Font("Arial Black", 10);
            lblchangel3title.Location = new Point(1, 40);

            Label lblchannel3value = new Label();//通道 值3
            lblchannel3value.Text = "Data Load...";
            lblchannel3value.Name = "lblchannel3value";
            lblchannel3value.AutoSize = true;
            lblchannel3value.ForeColor = Color.Red;
            lblchannel3value.Font = new Font("Arial Black", 10);
            lblchannel3value.Location = new Point(lblchangel3title.Width + 53, 40);

            Label lblchangel4title = new Label();//通道 标题
            lblchangel4title.Text = "Channel 4 voltatge:";
            lblchangel4title.Name = "lblchannel4title";
            lblchangel4title.AutoSize = true;
            lblchangel4title.Font = new Font("Arial Black", 10);
            lblchangel4title.Location = new Point(350, 40);

            Label lblchannel4value = new Label();//通道 值
            lblchannel4value.Text = "Data Load...";
            lblchannel4value.Name = "lblchannel4value";
            lblchannel4value.AutoSize = true;
            lblchannel4value.ForeColor = Color.Red;
            lblchannel4value.Font = new Font("Arial Black", 10);
            lblchannel4value.Location = new Point(403 + lblchangel4title.Width, 40);

            // gbstate and gbkongzhi sit side by side inside the panel. gbkongzhi starts at 370 +
            // 15 = 385.
            GroupBox gbstate = new GroupBox();
            gbstate.Name = "gbstate";
            gbstate.Text = "Relay/Input State";
            gbstate.Size = new Size(370, 100);
            gbstate.Location = new Point(2, 8);

            GroupBox gbkongzhi = new GroupBox();
            gbkongzhi.Name = "gbkongzhi";
            gbkongzhi.Text = "Relay Control";
            gbkongzhi.Size = new Size(350, 100);
            gbkongzhi.Location = new Point(gbstate.Width + 15, 8);

            //内容
            RichTextBox rtich = new RichTextBox();
            rtich.Font = new Font("Tahoma", 14);
            rtich.Name = "tich";
            rtich.ForeColor = Color.Blue;
            // The text box width tracks the window: 730 by default, 740 with SHT10 probes, and 990
            // for type F.
            rtich.Size = new Size(730, 333);

            if (device.Sht10Count > 0)
                rtich.Size = new Size(740, 333);

            if (device.Type == "F")
                rtich.Size = new Size(990, 333);

            rtich.Location = new Point(5, 15);
            rtich.Enabled = true;
            // Because it is ReadOnly but still Enabled, the text can be selected and scrolled but
            // not edited.
            rtich.ReadOnly = true;
            // LoadShi also names its text box "tich", so both kinds of real-time window hold a box
            // under the same name.
            rtich.Text = "Data Load....";

            // The item under tsmshi calls shi_onclick. Its Name, not its Text, is what ties it to
            // the form, so the Text can carry the device name.
            ToolStripItem current = tsmshi.DropDownItems.Add(device.HideIp, null, shi_onclick);
            current.Name = device.HideIp;//ip
            if (device.DeviceName == null)
            {
                current.Text = device.HideIp;//ip
            }
            else
            {
                current.Text = device.DeviceName + "(" + device.HideIp + ")";//名称+ip
            }

            //加载控件

            //该数值代表继电器的状态,0为闭合状态，1为开启，默认为0

            if (device.Type == "F")
            {
                // A type F window has no relay panel, only the data group box, in a 450-high
                // window.
                NewShi.Height = 450;
            }
            else if (device.Type == "B" || device.Type == "D")
            {
                // For types B and D the input label moves below the radio buttons, at y =
                // txtClose.Height + 35.
                lblRelay.Location = new Point(15, txtClose.Height + 35);
                lblRelayValue.Location = new Point(40 + lblRelay.Width, txtClose.Height + 35);
                // An InRelayStatus of 0 checks Close and 1 checks Open. Any other value leaves the
                // default Close check in place.
                if (device.InRelayStatus == 0)
                {
                    txtClose.Checked = true;
                }
                if (device.InRelayStatus == 1)
                {
                    txtopen.Checked = true;
                }
                lblchizhi.Focus();
                // Both radio buttons share gbstate as their parent, so Windows Forms keeps only
                // one of them checked, and RestoreRelayChoice can find the sibling through
                // btn.Parent.Controls.
                gbstate.Controls.Add(txtClose);
                gbstate.Controls.Add(txtopen);
                gbstate.Controls.Add(lblRelay);
                gbstate.Controls.Add(lblRelayValue);


                // Inside gbkongzhi the three title labels stack from y 20, each one going down by
                // the heights of the labels above it.
                lblkongzhi.Location = new Point(5, 20);
                lblkongzhivalue.Location = new Point(40 + lblkongzhi.Width, 20);
                lblbaojin.Location = new Point(5, 20 + lblkongzhi.Height);
                lblbaojinvalue.Location = new Point(60 + lblbaojin.Width, 20 + lblkongzhi.Height);
                lblchizhi.Location = new Point(5, 20 + lblkongzhi.Height + lblbaojin.Height);
                lblchizhivalue.Location = new Point(100 + lblchizhi.Width, 20 + lblkongzhi.Height + lblbaojin.Height);
                gbkongzhi.Controls.Add(lblkongzhi);
                gbkongzhi.Controls.Add(lblkongzhivalue);
                gbkongzhi.Controls.Add(lblbaojin);
                gbkongzhi.Controls.Add(lblbaojinvalue);
                gbkongzhi.Controls.Add(lblchizhi);
                gbkongzhi.Controls.Add(lblchizhivalue);


                pl.Controls.Add(gbstate);
                pl.Controls.Add(gbkongzhi);

                NewShi.Controls.Add(pl);
                // A height of 505 leaves room for the panel, which runs from y 352 to 472, below
                // the data group box.
                NewShi.Height = 505;
            }
            else
            {
                // Types other than F, B and D get the plain 450-high window, with only the text
                // box.
                NewShi.Height = 450;
            }




            gbShi.Controls.Add(rtich);
            NewShi.Controls.Add(gbShi);
            NewShi.FormClosing += new FormClosingEventHandler(realTemp_FormClosing);
            // The form becomes an MDI child of this main form but is not shown here. shi_onclick
            // shows it when its menu item is clicked.
            NewShi.MdiParent = this;
            NewShi.Tag = 0;

            // Registering the form in LogForm.shilist is what lets shi_onclick find it by Name.
            LogForm.shilist.Add(NewShi);
        }

        /// <summary>
        /// 创建温度日志弹窗
        /// </summary>
        /// <param name="device"></param>
        public void LoadLog(DeviceModel device)
        {
            Form Log = new Form();
            // log_onclick finds the window through this Name and LogForm.loglist.
            Log.Name = device.HideIp;
            string d = "";
            if (Settings.Default.Language)
            {
                d = " Log";
            }
            else
            {
                d = " 日志";
            }

            if (device.DeviceName == null)
                Log.Text = device.HideIp + d;
            else
                Log.Text = device.DeviceName + "(" + device.HideIp + ")" + d;
            Log.MaximizeBox = false;
            Log.MinimizeBox = false;

            try
            {
                Log.Icon = new Icon(Application.StartupPath + "/evleno.ico");
            }
            catch (Exception)
            {
            }


            //内容
            DataGridView gv = new DataGridView();
            gv.Name = "gv";

            string NO = "NO";
            string time = "time";
            // The first two columns are NO and time, 49 and 115 pixels wide, and each probe adds
            // its columns after them.
            gv.Columns.Add("NO", NO);
            gv.Columns.Add("time", time);
            gv.Columns[0].Width = 49;
            gv.Columns[1].Width = 115;

            gv.BackgroundColor = Color.White;
            gv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            gv.MultiSelect = false;
            gv.Dock = DockStyle.Fill;//填充无间距

            int index;
            // When Tantoulist is null the grid keeps only the NO and time columns.
            if (device.Tantoulist != null)
            {
                foreach (TantouModel m in device.Tantoulist)
                {
                    index = 0;
                    // For _A and _V probes the column key is TantouId with no suffix. Other probes
                    // get "-Temp". ProbeUserName replaces Tantouname in the header but never in
                    // the key. When Sht10Count is above zero, a probe whose Tantouname contains an
                    // upper-case "H" gets an extra "-Hum" column. For example, TantouId "3" named
                    // "H1" gives the columns "3-Temp" and "3-Hum".
                    if (device.Sht10Count == 0)
                    {
                        if (m.ProbeUserName == null)
                        {
                            if (m.TantouType == "_A" || m.TantouType == "_V")//_A 做标记
                            {
                                index = gv.Columns.Add(m.TantouId, m.Tantouname);
                            }
                            else
                            {
                                index = gv.Columns.Add(m.TantouId + "-Temp", m.Tantouname + "-Temp");
                            }
                        }
                        else
                        {
                            if (m.TantouType == "_A" || m.TantouType == "_V")//_A 做标记
                            {
                                index = gv.Columns.Add(m.TantouId, m.ProbeUserName);
                            }
                            else
                            {
                                index = gv.Columns.Add(m.TantouId + "-Temp", m.ProbeUserName + "-Temp");
                            }
                        }
                    }
                    else
                    {
                        if (m.ProbeUserName == null)
                        {
                            if (m.TantouType == "_A" || m.TantouType == "_V")//_A 做标记
                            {
                                index = gv.Columns.Add(m.TantouId, m.Tantouname);
                            }
                            else
                            {
                                index = gv.Columns.Add(m.TantouId + "-Temp", m.Tantouname + "-Temp");
                                if (m.Tantouname.Contains("H"))
                                    index = gv.Columns.Add(m.TantouId + "-Hum", m.Tantouname + "-Hum");
                            }
                        }
                        else
                        {
                            if (m.TantouType == "_A" || m.TantouType == "_V")//_A 做标记
                            {
                                index = gv.Columns.Add(m.TantouId, m.ProbeUserName);
                            }
                            else
                            {
                                index = gv.Columns.Add(m.TantouId + "-Temp", m.ProbeUserName + "-Temp");
                                // The humidity test reads Tantouname even when the header uses
                                // ProbeUserName, so renaming a probe does not change which columns
                                // it gets.
                                if (m.Tantouname.Contains("H"))
                                    index = gv.Columns.Add(m.TantouId + "-Hum", m.ProbeUserName + "-Hum");
                            }
                        }
                    }
                    // The width of 74 goes to the column whose index was returned last for this
                    // probe. When a "-Hum" column was added, that is the "-Hum" column.
                    gv.Columns[index].Width = 74;
                }
            }


            // gvVoltage stays null for every type except F, and only F windows add it to the form.
            DataGridView gvVoltage = null;
            if (device.Type == "F")
            {
                gv.Dock = DockStyle.None;
                gv.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                gv.Size = new Size(800, 300);

                gvVoltage = new DataGridView();
                gvVoltage.Name = "gvVoltage";

                // The voltage grid has ten columns: No, Voltage 1 to 4, Value1 to Value4, and
                // DateTime.
                gvVoltage.Columns.Add("clNo", "No");
                gvVoltage.Columns.Add("clVoltage1", "Voltage 1");
                gvVoltage.Columns.Add("clVoltage2", "Voltage 2");
                gvVoltage.Columns.Add("clVoltage3", "Voltage 3");

                gvVoltage.Columns.Add("clVoltage4", "Voltage 4");
                gvVoltage.Columns.Add("clValue1", "Value1");
                gvVoltage.Columns.Add("clValue2", "Value2");
                gvVoltage.Columns.Add("clValue3", "Value3");
                gvVoltage.Columns.Add("clValue4", "Value4");
               

                int iClDateTimeIndex = gvVoltage.Columns.Add("clDateTime", "DateTime");


                // Every column is set to 70 pixels and DateTime is then widened to 100, for 9 × 70
                // + 100 = 730 in total.
                for (int i = 0; i < gvVoltage.Columns.Count; i++)
                {
                    gvVoltage.Columns[i].Width = 70;
                }
                gvVoltage.Columns[iClDateTimeIndex].Width = 100;

                gvVoltage.BackgroundColor = Color.White;
                gvVoltage.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                gvVoltage.Size = new Size(800, 370);
                gvVoltage.MultiSelect = false;
                gvVoltage.Location = new Point(5, 5);
                gvVoltage.Dock = DockStyle.Fill;//填充无间距

                // The grid is read-only and has no new-row line, so rows can only come from code.
                gvVoltage.ReadOnly = true;
                gvVoltage.AllowUserToAddRows = false;

            }
            // The item is created with device.Ip as its text, but that text is replaced below. Its
            // Name is set to HideIp to match Log.Name.
            ToolStripItem logins = tsmlogin.DropDownItems.Add(device.Ip, null, log_onclick);
            logins.Name = device.HideIp;//ip
            if (device.DeviceName == null)
            {
                logins.Text = device.HideIp;//ip
            }
            else
            {
                logins.Text = device.DeviceName + "(" + device.HideIp + ")";//名称+ip
            }

            //windows 窗体加载
            Log.MdiParent = this;
            Log.Width = 800;
            // Type F windows get the voltage grid and all other types get the probe grid. Both
            // windows are 800 by 400.
            if (device.Type == "F")
            {
                Log.Height = 400;
                Log.Controls.Add(gvVoltage);
            }
            else
            {
                Log.Controls.Add(gv);
                Log.Height = 400;
            }
            Log.FormClosing += new FormClosingEventHandler(realTemp_FormClosing);
            Log.Tag = 0;

            // Registering the form in LogForm.loglist lets log_onclick find it.
            LogForm.loglist.Add(Log);
        }

        /// <summary>
        /// 创建曲线弹窗
        /// </summary>
        /// <param name="device"></param>
        internal void Loadcur(DeviceModel device)
        {
            Form Cur = new Form();
            // Curve windows are also named by HideIp. cur_onclick matches them against the menu
            // item's Name.
            Cur.Name = device.HideIp;
            // Language selects the title suffix, as in the other loaders.
            string d = "";
            if (Settings.Default.Language)
            {
                d = " Curve";
            }
            else
            {
                d = " 曲线";
            }
            if (device.DeviceName == null)
                Cur.Text = device.HideIp + d;
            else
                Cur.Text = device.DeviceName + "(" + device.HideIp + ")" + d;
            Cur.MaximizeBox = false;
            Cur.MinimizeBox = false;

            try
            {
                Cur.Icon = new Icon(Application.StartupPath + "/evleno.ico");
            }
            catch (Exception)
            {
            }

            // Type "F" gets "CurveVoltage" and "CurveValue" with one series per channel. Other
            // types get "Curve" with one series per probe, plus "CurveHum" only when the device
            // has SHT10 probes: UpdateFormText looks "CurveHum" up whenever the window holds more
            // than one control. Probe series carry the TantouId in LabelsSource; the composite
            // charts of fic carry "HideIp-TantouId".
            AxTeeChart.AxTChart top = new AxTeeChart.AxTChart();
            // bottom stays null unless the device is type F or has SHT10 probes. A null bottom
            // later means one chart fills the window.
            AxTeeChart.AxTChart bottom = null;
            TeeChart.ISeries series;
            if (device.Type == "F")
            {
                top.Name = "CurveVoltage";
                bottom = new AxTeeChart.AxTChart();
                bottom.Name = "CurveValue";
                // Four series are added to each chart, with LabelsSource "1" to "4". Bindcur
                // addresses them by index 0 to 3, so this order is the channel order.
                for (int i = 1; i <= 4; i++)
                {
                    series = top.Series(top.AddSeries());
                    series.Title = "Voltage " + i;
                    series.LabelsSource = i.ToString();
                    series = bottom.Series(bottom.AddSeries());
                    series.Title = "Value" + i;
                    series.LabelsSource = i.ToString();
                }
            }
            else
            {
                top.Name = "Curve";
                if (device.Sht10Count > 0)
                {
                    bottom = new AxTeeChart.AxTChart();
                    bottom.Name = "CurveHum";
                }
                // A device loaded again (new search) starts with fresh composite series.
                DelItemsCurre(device.Ip);
                // Controls.Find returns an array, and [0] assumes that fic directly holds a chart
                // with this name. If it does not, the IndexOutOfRangeException leaves Loadcur.
                AxTeeChart.AxTChart axchartTemp = (AxTeeChart.AxTChart)fic.Controls.Find("axchartTemp", false)[0];
                AxTeeChart.AxTChart axchartHum = (AxTeeChart.AxTChart)fic.Controls.Find("axchartHum", false)[0];
                // The composite series titles use DeviceName when it is set and HideIp otherwise,
                // so series from several devices can be told apart in fic's charts.
                string devicename = device.DeviceName == null ? device.HideIp : device.DeviceName;
                // Series are added in Tantoulist order. For probes [SH10 "0", another type "0"],
                // Curve gets series 0 and 1, CurveHum gets series 0, and axchartTemp gets two
                // series that both have the source HideIp + "-0".
                foreach (TantouModel m in device.Tantoulist)
                {
                    string probename = m.ProbeUserName == null ? m.Tantouname : m.ProbeUserName;
                    string source = device.HideIp + "-" + m.TantouId;
                    series = top.Series(top.AddSeries());
                    // Only SH10 probes get the "-Temp" suffix, because only they also have a
                    // humidity series beside it.
                    series.Title = m.TantouType == "SH10" ? probename + "-Temp" : probename;
                    series.LabelsSource = m.TantouId;
                    series = axchartTemp.Series(axchartTemp.AddSeries());
                    series.Title = devicename + "-" + probename;
                    series.LabelsSource = source;
                    if (m.TantouType == "SH10" && bottom != null)
                    {
                        series = bottom.Series(bottom.AddSeries());
                        series.Title = probename + "-Hum";
                        series.LabelsSource = m.TantouId;
                        series = axchartHum.Series(axchartHum.AddSeries());
                        series.Title = devicename + "-" + probename;
                        series.LabelsSource = source;
                    }
                }
            }

            // The item under tsmcurr calls cur_onclick, which matches its Name against Cur.Name.
            ToolStripItem curs = tsmcurr.DropDownItems.Add(device.HideIp, null, cur_onclick);
            curs.Name = device.HideIp;//ip
            if (device.DeviceName == null)
            {
                curs.Text = device.HideIp;//ip
            }
            else
            {
                curs.Text = device.DeviceName + "(" + device.HideIp + ")";//名称+ip
            }

            //windows 窗体加载
            Cur.MdiParent = this;
            Cur.Width = 800;
            // With one chart, it fills an 800 by 400 window. With two, the top chart is 280 high,
            // the bottom chart fills the rest, and the window is 600 high.
            if (bottom == null)
            {
                top.Dock = DockStyle.Fill;
                Cur.Controls.Add(top);
                Cur.Height = 400;
            }
            else
            {
                // Added last, the top chart is docked first.
                top.Dock = DockStyle.Top;
                top.Height = 280;
                bottom.Dock = DockStyle.Fill;
                Cur.Controls.Add(bottom);
                Cur.Controls.Add(top);
                Cur.Height = 600;
            }
            Cur.FormClosing += new FormClosingEventHandler(realTemp_FormClosing);
            // The window is registered in LogForm.curlist, not shown. cur_onclick shows it later.
            Cur.Tag = 0;

            // Registering the form in LogForm.curlist is how cur_onclick and Bindcur find it by
            // HideIp.
            LogForm.curlist.Add(Cur);
        }

        /// <summary>
        /// 绑定曲线数据
        /// </summary>
        /// <param name="device"></param>
        private void Bindcur(DeviceModel device)
        {
            // CurShow.BeginInvoke runs this on a pool thread, so the charts are filled on the UI
            // thread.
            if (this.InvokeRequired)
            {
                // Invoke blocks until the call has run on the UI thread. There InvokeRequired is
                // false and Bindcur goes on to the normal path.
                this.Invoke(CurShow, device);
                return;
            }
            // Any exception, such as a missing chart or a series index beyond what Loadcur
            // created, is dropped, and that refresh adds no further points.
            try
            {
                // All points added in one refresh share this HH:mm:ss label.
                string time = DateTime.Now.ToString("HH:mm:ss");
                // Only the first curve window whose Name equals HideIp is filled, because the
                // break at the end of the match leaves the loop.
                foreach (Form form in LogForm.curlist)
                {
                    if (form.Name != device.HideIp)
                        continue;
                    if (device.Type == "F")
                    {
                        AxTeeChart.AxTChart voltage = (AxTeeChart.AxTChart)form.Controls.Find("CurveVoltage", false)[0];
                        AxTeeChart.AxTChart value = (AxTeeChart.AxTChart)form.Controls.Find("CurveValue", false)[0];
                        // The voltages are listed in channel order to match series 0 to 3, which
                        // were created as Voltage 1 to 4.
                        double[] voltages = { device.Voltage1, device.Voltage2, device.Voltage3, device.Voltage4 };
                        // In millivolts, a Voltage1 of 0.01234 becomes Math.Round(12.34, 4) =
                        // 12.34. In volts it is plotted unchanged.
                        for (int i = 0; i < 4; i++)
                        {
                            // Same unit as the log: V, or mV when VoltageUnit is off.
                            if (Settings.Default.VoltageUnit)
                                AddCurvePoint(voltage.Series(i), voltages[i], time);
                            else
                                AddCurvePoint(voltage.Series(i), Math.Round(voltages[i] * 1000, 4), time);
                            // A channel without a formula (ChannelValue1 null) or without a value
                            // gets no point.
                            if (device.ChannelValue1[i] != null && device.ChannelValue[i] != null)
                                AddCurvePoint(value.Series(i), device.ChannelValue[i].Value, time);
                        }
                    }
                    else
                    {
                        // Curve has one series per probe in list order, so the probe index k is
                        // also its series index.
                        AxTeeChart.AxTChart curve = (AxTeeChart.AxTChart)form.Controls.Find("Curve", false)[0];
                        AxTeeChart.AxTChart curveHum = null;
                        // CurveHum is looked up only when Sht10Count is above zero, which is the
                        // same condition under which Loadcur created it.
                        if (device.Sht10Count > 0)
                            curveHum = (AxTeeChart.AxTChart)form.Controls.Find("CurveHum", false)[0];
                        AxTeeChart.AxTChart axchartTemp = (AxTeeChart.AxTChart)fic.Controls.Find("axchartTemp", false)[0];
                        AxTeeChart.AxTChart axchartHum = (AxTeeChart.AxTChart)fic.Controls.Find("axchartHum", false)[0];
                        // Probe ids can repeat within a device (an SHT10 and an FM75 can both be
                        // "0"), so the window series are taken by position, in the order Loadcur
                        // made them, and a composite series by the occurrence of its key.
                        System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
                        // humids counts the SH10 probes seen so far. Humidity series exist only
                        // for those probes, so that count is the next CurveHum series index.
                        System.Collections.Generic.List<string> humids = new System.Collections.Generic.List<string>();
                        for (int k = 0; k < device.Tantoulist.Count; k++)
                        {
                            TantouModel m = device.Tantoulist[k];
                            string source = device.HideIp + "-" + m.TantouId;
                            double tem = m.Tem;
                            // When Units is off, every probe except _A and _V is rescaled as 32 +
                            // Tem * canshu, and the same value goes to both charts. _A and _V
                            // readings are plotted unchanged.
                            if (!Settings.Default.Units && m.TantouType != "_A" && m.TantouType != "_V")
                                tem = 32 + (m.Tem * canshu);
                            AddCurvePoint(curve.Series(k), tem, time);
                            // The skip passed in is the number of earlier probes with the same
                            // TantouId. A second probe with id "0" skips one match and gets the
                            // second HideIp + "-0" series. If no series matches, FindSeries
                            // returns null and AddCurvePoint ignores the point.
                            AddCurvePoint(FindSeries(axchartTemp, source, ids.FindAll(x => x == m.TantouId).Count), tem, time);
                            ids.Add(m.TantouId);
                            if (m.TantouType == "SH10" && curveHum != null)
                            {
                                // A null Hum adds no point, but humids still grows, so the SH10
                                // probes after it keep their own series positions.
                                if (m.Hum != null)
                                {
                                    AddCurvePoint(curveHum.Series(humids.Count), m.Hum.Value, time);
                                    AddCurvePoint(FindSeries(axchartHum, source, humids.FindAll(x => x == m.TantouId).Count), m.Hum.Value, time);
                                }
                                humids.Add(m.TantouId);
                            }
                        }
                    }
                    break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The series of chart whose LabelsSource equals source, skipping the first skip such
        /// series, or null.
        /// </summary>
        private TeeChart.ISeries FindSeries(AxTeeChart.AxTChart chart, string source, int skip)
        {
            // skip-- runs only when the source matches, because && short-circuits. With skip 1,
            // the first match turns skip from 1 to 0 and fails the test, and the second match
            // compares 0 and returns.
            for (int i = 0; i < chart.SeriesCount; i++)
            {
                if (chart.Series(i).LabelsSource == source && skip-- == 0)
                    return chart.Series(i);
            }
            return null;
        }

        /// <summary>
        /// Appends one point. Once a series holds MaxCurveNum points (0 means no limit), it is
        /// emptied when CurveIsClear is set, otherwise its oldest point is dropped.
        /// </summary>
        private void AddCurvePoint(TeeChart.ISeries series, double value, string time)
        {
            // A null series, such as an unmatched FindSeries result, drops the point silently.
            if (series == null)
                return;
            // With MaxCurveNum at 100 and 100 points held, CurveIsClear empties the series and the
            // new point becomes its only one. Otherwise point 0 is deleted and the count stays at
            // 100.
            if (Settings.Default.MaxCurveNum != 0 && series.Count >= Settings.Default.MaxCurveNum)
            {
                if (Settings.Default.CurveIsClear)
                    series.Clear();
                else
                    series.Delete(0);
            }
            // The time string becomes the point's label on the chart's x axis.
            series.Add(value, time);
        }

        /// <summary>
        /// 创建实时数据弹窗
        /// </summary>
        /// <param name="device"></param>
        public void LoadShi(DeviceModel device)
        {
            Form Shi = new Form();
            // This window is also named by HideIp and goes into the same shilist as the windows
            // from NewLoadShi, so shi_onclick shows whichever of them match.
            Shi.Name = device.HideIp;
            // No separator is placed between HideIp and "RealTime" in the title.
            Shi.Text = device.HideIp + "RealTime";
            Shi.MaximizeBox = false;
            Shi.MinimizeBox = false;
            Shi.FormBorderStyle = FormBorderStyle.Fixed3D;


            try
            {
                Shi.Icon = icon;
            }
            catch (Exception)
            { }




            //窗体内容
            bool ifshihua = false;
            // panel stays null and ifshihua stays false unless the device is type B.
            Panel panel = null;
            GroupBox gbShi = new GroupBox();
            gbShi.Name = "gbshi";
            // The real-time box, 340 high, and the statistics box, 270 high, are stacked
            // vertically.
            gbShi.Size = new Size(750, 340);

            GroupBox gbTongji = new GroupBox();
            gbTongji.Name = "gbtongji";
            gbTongji.Size = new Size(750, 270);

            //内容
            DataGridView gvcount = new DataGridView();
            gvcount.BackgroundColor = Color.White;
            gvcount.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            gvcount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvcount.MultiSelect = false;


            //内容
            RichTextBox tich = new RichTextBox();
            tich.Font = new Font("Tahoma", 14);
            tich.Name = "tich";
            tich.ForeColor = Color.Blue;
            tich.Size = new Size(300, 320);
            tich.Location = new Point(30, 15);
            tich.Enabled = true;
            tich.ReadOnly = true;
            tich.Text = "Data Load....";

            gvcount.Name = "gvcount";
            // The four columns are probe, maxtem, avgtem and mintem, each 160 wide, for 640 in
            // total inside a 700-wide grid.
            gvcount.Columns.Add("probe", "probe");
            gvcount.Columns.Add("maxtem", "maxtem");
            gvcount.Columns.Add("avgtem", "avgtem");
            gvcount.Columns.Add("mintem", "mintem");
            gvcount.Columns[0].Width = 160;
            gvcount.Columns[1].Width = 160;
            gvcount.Columns[2].Width = 160;
            gvcount.Columns[3].Width = 160;
            gvcount.DefaultCellStyle.Font = new Font("Tahoma", 14);

            //加载菜单
            tsmshi.DropDownItems.Add(device.HideIp, null, shi_onclick).Name = device.HideIp;

            //加载继电器
            if (device.Type == "B")
            {
                // Type B is the only type in this loader that gets the relay panel.
                ifshihua = true;
                panel = new Panel();
                panel.Size = new Size(410, 320);
                // The panel starts at 35 + 300 = 335, to the right of the 300-wide text box.
                panel.Location = new Point(35 + tich.Width, 10);
                panel.Name = "panel";

                Label lblRelay = new Label();//继电器状态
                lblRelay.Name = "Relay";
                lblRelay.Text = "INPUT_Status:";
                lblRelay.Font = new Font("Arial Black", 10);
                lblRelay.Location = new Point(20, 20);
                lblRelay.AutoSize = true;

                Label lblRelayValue = new Label();//继电器状态 值
                lblRelayValue.Name = "RelayValues";
                lblRelayValue.Text = "Data Load...";
                lblRelayValue.Font = new Font("Arial Black", 10);
                // Each value label is offset from its title's Width, as in NewLoadShi.
                lblRelayValue.Location = new Point(42 + lblRelay.Width, 20);
                lblRelayValue.AutoSize = true;
                lblRelayValue.ForeColor = Color.Red;

                Label lblkongzhi = new Label();//控制
                lblkongzhi.Name = "InputIO";
                lblkongzhi.Text = "InRelay_Status:";
                lblkongzhi.Font = new Font("Arial Black", 10);
                lblkongzhi.Location = new Point(20, 60);
                lblkongzhi.AutoSize = true;

                Label lblkongzhivalue = new Label();//控制
                lblkongzhivalue.Name = "InputIOValues";
                lblkongzhivalue.Text = "Data Load...";
                lblkongzhivalue.Font = new Font("Arial Black", 10);
                lblkongzhivalue.Location = new Point(43 + lblkongzhi.Width, 60);
                lblkongzhivalue.ForeColor = Color.Red;
                lblkongzhivalue.AutoSize = true;




                // Appearance.Button draws the radio buttons as push buttons, and sharing the panel
                // keeps only one of them checked. These buttons get no Name, so RestoreRelayChoice
                // finds no sibling here and resets only the clicked button.
                RadioButton txtClose = new RadioButton { Appearance = Appearance.Button };
                txtClose.Text = "关闭内部继电器";
                txtClose.AutoSize = true;
                txtClose.Height = 30;
                // Tag holds device.Ip for the relay handlers, as in NewLoadShi.
                txtClose.Tag = device.Ip;
                txtClose.Location = new Point(250, 20);
                txtClose.Click += new EventHandler(btncolse_onclick);

                RadioButton txtopen = new RadioButton { Appearance = Appearance.Button };
                txtopen.Text = "打开内容继电器";
                txtopen.Location = new Point(250, 55);
                txtopen.AutoSize = true;
                txtopen.Height = 30;
                txtopen.Tag = device.Ip;
                txtopen.Click += new EventHandler(btnopen_onclick);


                panel.Controls.Add(txtClose);
                panel.Controls.Add(txtopen);
                panel.Controls.Add(lblkongzhi);
                panel.Controls.Add(lblkongzhivalue);
                panel.Controls.Add(lblRelay);
                panel.Controls.Add(lblRelayValue);
            }

            //设置控件位置坐标，将控件添加到mdi中,设置mdi窗口大小
            if (ifshihua)
            {
                // Both branches place the boxes the same way. The only difference is that type B
                // also puts the relay panel inside gbShi.
                gbShi.Location = new Point(5, 5);
                // The statistics box starts below the real-time box, at 340 + 5 = 345.
                gbTongji.Location = new Point(5, gbShi.Height + 5);
                gbShi.Controls.Add(panel);
            }
            else
            {
                gbShi.Location = new Point(5, 5);
                gbTongji.Location = new Point(5, gbShi.Height + 5);

            }

            gvcount.Size = new Size(700, 250);
            gvcount.Location = new Point(25, 16);

            gbShi.Text = "实时温度";
            gbTongji.Text = "温度统计";


            gbShi.Controls.Add(tich);
            gbTongji.Controls.Add(gvcount);

            Shi.Controls.Add(gbShi);
            Shi.Controls.Add(gbTongji);

            Shi.Width = 780;

            //实时温度探头信息
            gvcount.Rows[0].Cells[0].Value = "Data Load...";
            // All four cells of the first grid row show the loading text until data arrives.
            gvcount.Rows[0].Cells[1].Value = "Data Load...";
            gvcount.Rows[0].Cells[2].Value = "Data Load...";
            gvcount.Rows[0].Cells[3].Value = "Data Load...";

            if (ifshihua)
            {
                // Both branches use 660, which holds 5 + 340 + 5 + 270 = 620 of content plus the
                // window frame.
                Shi.Height = 660;
            }
            else
            {
                Shi.Height = 660;
            }
            Shi.FormClosing += new FormClosingEventHandler(realTemp_FormClosing);
            // The form becomes an MDI child and is not shown here. shi_onclick shows it.
            Shi.MdiParent = this;
            Shi.Tag = 0;

            // Registering the form in LogForm.shilist is what shi_onclick searches.
            LogForm.shilist.Add(Shi);
        }


        /// <summary>
        /// 查看曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cur_onclick(object sender, EventArgs e)
        {
            // The sender is one of the menu items that Loadcur adds under tsmcurr, and its Name is
            // a HideIp.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            foreach (Form frm in LogForm.curlist)
            {
                // Each curve window with a matching Name is selected, moved to the top-left of the
                // MDI area and shown. TopMost is cleared on every other window.
                if (item.Name == frm.Name)
                {
                    frm.Select();

                    frm.Location = new Point(0, 0);
                    frm.Show();
                }
                else
                {
                    frm.TopMost = false;
                }
            }
        }

        /// <summary>
        /// 查看实时数据窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void shi_onclick(object sender, EventArgs e)
        {
            // The item comes from tsmshi, added by NewLoadShi or LoadShi.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            foreach (Form frm in LogForm.shilist)
            {
                // Both kinds of real-time window share shilist, so a device loaded by both loaders
                // has two windows shown by one click.
                if (item.Name == frm.Name)
                {
                    frm.Location = new Point(0, 0);
                    frm.Select();
                    frm.Show();


                }
                else
                {
                    frm.TopMost = false;
                }
            }

        }

        /// <summary>
        /// 查看log窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void log_onclick(object sender, EventArgs e)
        {
            // The item comes from tsmlogin, whose Name was set to HideIp by LoadLog.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            foreach (Form frm in LogForm.loglist)
            {
                // Each matching log window is selected, moved to the top-left and shown, and
                // TopMost is cleared on all others.
                if (item.Name == frm.Name)
                {
                    frm.Select();

                    frm.Location = new Point(0, 0);
                    frm.Show();
                }
                else
                {
                    frm.TopMost = false;
                }
            }
        }

        /// <summary>
        /// 打开继电器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnopen_onclick(object sender, EventArgs e)
        {
            DialogResult res;

            // The button's Tag holds the device's Ip, which IpDAL uses to find the current
            // DeviceModel.
            RadioButton btn = (RadioButton)sender;
            // By the time Click fires, the radio button is already checked, so the state that a
            // cancel or a failed command restores is taken from the device's relay status.
            DeviceModel d = IpDAL.GetDeviceModelByIp(btn.Tag.ToString());
            // The Open button counts as having been checked only when the device reports
            // InRelayStatus 1. A device that cannot be found gives false.
            bool btnName = d != null && d.InRelayStatus == 1;
            bool flag = false;
            // flag records whether RealTempTimer was running, so that it is restarted only in that
            // case once the dialog and the command are done.
            if (RealTempTimer.Enabled)
            {
                flag = true;
                RealTempTimer.Enabled = false;
            }
            // The worker in thread is stopped, and 200 ms pass before the prompt appears.
            if (thread != null)
            {
                thread.Abort();
            }
            Thread.Sleep(200);
            if (Settings.Default.Language)
            {
                res = MessageBox.Show("open the relay?", "Open tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            else
                res = MessageBox.Show("要打开继电器吗？", "打开提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (res == DialogResult.OK)
            {
                // Channljidianstate is sent 1 to open. btncolse_onclick sends 0 to close. The
                // returned bool decides between the success path and the restore path.
                if (IpDAL.Channljidianstate(d, 1))
                {
                    btn.Checked = true;
                    if (Settings.Default.Language)
                        MessageBox.Show("open succeed");
                    else
                        MessageBox.Show("打开成功");
                }
                else
                {
                    // On failure, the state read at the start of the handler is put back.
                    RestoreRelayChoice(btn, btnName, "colse");
                    if (Settings.Default.Language)
                        MessageBox.Show("open fail");
                    else
                        MessageBox.Show("打开失败");
                }
            }
            else
            {
                // Cancelling the dialog puts both radio buttons back to the state the device
                // reported.
                RestoreRelayChoice(btn, btnName, "colse");
            }
            // The timer is restarted only if it was running before the click.
            if (flag)
                RealTempTimer.Enabled = true;

        }

        /// <summary>
        /// 关闭继电器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncolse_onclick(object sender, EventArgs e)
        {
            DialogResult res;

            RadioButton btn = (RadioButton)sender;
            // The device is looked up again by the Ip in Tag, as in btnopen_onclick.
            DeviceModel d = IpDAL.GetDeviceModelByIp(btn.Tag.ToString());
            // This is the inverse of the Open case. Close counts as having been checked unless the
            // device reports 1, so a device that cannot be found gives true. With InRelayStatus 1,
            // a restore unchecks Close and checks the button named "open".
            bool btnName = d == null || d.InRelayStatus != 1;
            bool flag = false;
            // The timer and the worker thread are paused in the same way as in btnopen_onclick,
            // and flag restores the timer at the end.
            if (RealTempTimer.Enabled)
            {
                flag = true;
                RealTempTimer.Enabled = false;
            }
            if (thread != null)
            {
                thread.Abort();
            }

            Thread.Sleep(200);//休眠0.2s

            if (Settings.Default.Language)
            {
                res = MessageBox.Show("Close the relay?", "close tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            else
            {
                res = MessageBox.Show("要关闭继电器吗？", "关闭提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }

            if (res == DialogResult.OK)
            {
                // A result of true keeps Close checked. False sends the buttons back to the state
                // read at the start of the handler.
                if (IpDAL.Channljidianstate(d, 0))
                {
                    btn.Checked = true;
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("colse succeed");
                    }
                    else
                        MessageBox.Show("关闭成功");
                }
                else
                {
                    RestoreRelayChoice(btn, btnName, "open");
                    if (Settings.Default.Language)
                        MessageBox.Show("colse fail");
                    else
                        MessageBox.Show("关闭失败");
                }
            }
            else
            {
                // Cancelling sends the buttons back to the device's reported state, just as a
                // failed command does.
                RestoreRelayChoice(btn, btnName, "open");
            }
            if (flag)
                RealTempTimer.Enabled = true;

        }

        /// <summary>
        /// The clicked button is set to wasChecked and its sibling named otherName to the opposite.
        /// The sibling is found through the string indexer of btn.Parent.Controls, which yields
        /// null when no control has that name. In that case, as with the unnamed buttons from
        /// LoadShi, only the clicked button changes.
        /// </summary>
        private static void RestoreRelayChoice(RadioButton btn, bool wasChecked, string otherName)
        {
            btn.Checked = wasChecked;
            RadioButton other = btn.Parent == null ? null : btn.Parent.Controls[otherName] as RadioButton;
            if (other != null)
                other.Checked = !wasChecked;
        }
    }
}
