/*
 * Keeps the main window's menus, grids, device list and data files in step with the user's
 * actions. ChangeLanguage rewrites grid headers and every open per-device window title from
 * Settings.Default.Language. createFile prepares the data folders, the address XML and a hidden
 * device file under the user's Documents folder. The menu handlers open MDI child windows through
 * showform, which returns true only when no child with that Name is open, so each handler creates
 * at most one window of that kind. Deleting a device removes it from devicelist first and then
 * from the open windows, menus, tree, grid, XML, chart series and socket table. Renaming a tree
 * node saves the new name to the address XML and then refreshes titles, menus and grid rows.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Web;
using System.Security.Cryptography;
using _1W340.Properties;
using _1W340.ADL;

namespace _1W340
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Applies the current language choice: a true Settings.Default.Language selects English
        /// text and false selects Chinese. Column headers are set by fixed index, so rowUnitView1
        /// must have at least 12 columns and rowUnitView2 at least 11, or the indexer throws.
        /// </summary>
        public void ChangeLanguage()
        {
            if (Settings.Default.Language)
            {
                //Real-time data Title
                gvtest.rowUnitView1.Columns[0].HeaderText = "Name";
                gvtest.rowUnitView1.Columns[1].HeaderText = "IP";
                gvtest.rowUnitView1.Columns[2].HeaderText = "Probe";
                gvtest.rowUnitView1.Columns[3].HeaderText = "Temp";
                gvtest.rowUnitView1.Columns[4].HeaderText = "MaxTemp";
                gvtest.rowUnitView1.Columns[5].HeaderText = "MinTemp";
                gvtest.rowUnitView1.Columns[6].HeaderText = "AvgTemp";
                gvtest.rowUnitView1.Columns[7].HeaderText = "Hum";
                gvtest.rowUnitView1.Columns[8].HeaderText = "MaxHum";
                gvtest.rowUnitView1.Columns[9].HeaderText = "MinHum";
                gvtest.rowUnitView1.Columns[10].HeaderText = "AvgHum";
                gvtest.rowUnitView1.Columns[11].HeaderText = "Smoke";

                // The second grid lists voltage channels, so its columns from index 2 onward
                // describe channels and custom values rather than probes.
                gvtest.rowUnitView2.Columns[0].HeaderText = "Name";
                gvtest.rowUnitView2.Columns[1].HeaderText = "IP";
                gvtest.rowUnitView2.Columns[2].HeaderText = "Channel";
                gvtest.rowUnitView2.Columns[3].HeaderText = "Voltage";
                gvtest.rowUnitView2.Columns[4].HeaderText = "MaxVoltage";
                gvtest.rowUnitView2.Columns[5].HeaderText = "MinVoltage";
                gvtest.rowUnitView2.Columns[6].HeaderText = "AvgVoltage";
                gvtest.rowUnitView2.Columns[7].HeaderText = "CustomValue";
                gvtest.rowUnitView2.Columns[8].HeaderText = "MaxValue";
                gvtest.rowUnitView2.Columns[9].HeaderText = "MinValue";
                gvtest.rowUnitView2.Columns[10].HeaderText = "AvgValue";
                gvtest.Text = "Real-time data";
            }
            else
            {
                //Real-time data Title
                gvtest.rowUnitView1.Columns[0].HeaderText = "设备名";
                gvtest.rowUnitView1.Columns[1].HeaderText = "IP";
                gvtest.rowUnitView1.Columns[2].HeaderText = "探头名";
                gvtest.rowUnitView1.Columns[3].HeaderText = "温度";
                gvtest.rowUnitView1.Columns[4].HeaderText = "最大温度";
                gvtest.rowUnitView1.Columns[5].HeaderText = "最小温度";
                gvtest.rowUnitView1.Columns[6].HeaderText = "平均温度";
                gvtest.rowUnitView1.Columns[7].HeaderText = "湿度";
                gvtest.rowUnitView1.Columns[8].HeaderText = "最大湿度";
                gvtest.rowUnitView1.Columns[9].HeaderText = "最小湿度";
                gvtest.rowUnitView1.Columns[10].HeaderText = "平均湿度";
                gvtest.rowUnitView1.Columns[11].HeaderText = "烟雾";

                gvtest.rowUnitView2.Columns[0].HeaderText = "设备名";
                gvtest.rowUnitView2.Columns[1].HeaderText = "IP";
                gvtest.rowUnitView2.Columns[2].HeaderText = "通道";
                gvtest.rowUnitView2.Columns[3].HeaderText = "电压";
                gvtest.rowUnitView2.Columns[4].HeaderText = "最大电压";
                gvtest.rowUnitView2.Columns[5].HeaderText = "最小电压";
                gvtest.rowUnitView2.Columns[6].HeaderText = "平均电压";
                gvtest.rowUnitView2.Columns[7].HeaderText = "定义值";
                gvtest.rowUnitView2.Columns[8].HeaderText = "最大值";
                gvtest.rowUnitView2.Columns[9].HeaderText = "最小值";
                gvtest.rowUnitView2.Columns[10].HeaderText = "平均值";
                gvtest.Text = "实时数据";
            }

            // Each window in curlist is named after its device key, so GetDevice(form.Name) finds
            // the device whose name and address go into the title. Windows whose device is no
            // longer found keep their old title.
            foreach (Form fm in TcpTest.Model.LogForm.curlist)
            {
                Form curform = fm;
                string name = "";
                TcpTest.Model.DeviceModel device = TcpTest.Model.ArryModel.GetDevice(curform.Name);
                if (device != null)
                {
                    if (Settings.Default.Language)
                        name = " Curve";
                    else
                        name = " 曲线";
                    if (device.DeviceName == null)
                        curform.Text = device.HideIp + name;
                    else curform.Text = device.DeviceName + "(" + device.HideIp + ")" + name;
                }
            }

            // Log windows are titled the same way, but they show device.Ip where the curve and
            // real-time windows show device.HideIp.
            foreach (Form fm in TcpTest.Model.LogForm.loglist)
            {
                Form logform = fm;
                string name = "";
                TcpTest.Model.DeviceModel device = TcpTest.Model.ArryModel.GetDevice(logform.Name);
                if (device != null)
                {
                    if (Settings.Default.Language)
                        name = " Log";
                    else
                        name = " 日志";

                    if (device.DeviceName == null)
                        logform.Text = device.Ip + name;
                    else logform.Text = device.DeviceName + "(" + device.Ip + ")" + name;

                }

            }
            // Real-time windows also hold a GroupBox named gbshi whose caption is set to the bare
            // suffix.
            foreach (Form fm in TcpTest.Model.LogForm.shilist)
            {
                Form shiform = fm;
                string name = "";
                TcpTest.Model.DeviceModel device = TcpTest.Model.ArryModel.GetDevice(shiform.Name);
                if (device != null)
                {
                    if (Settings.Default.Language)
                        name = " Real-time data";
                    else
                        name = " 实时数据";
                    if (device.DeviceName == null)
                        shiform.Text = device.HideIp + name;
                    else shiform.Text = device.DeviceName + "(" + device.HideIp + ")" + name;
                    // Find(...)[0] throws if the window has no direct child named gbshi, which
                    // would stop the loop for the remaining windows.
                    GroupBox groupBox = (GroupBox)shiform.Controls.Find("gbshi", false)[0];
                    groupBox.Text = name;
                }
            }

        }


        /// <summary>
        /// Builds a borderless, centred "loading" dialog and keeps it in the form field so that
        /// formclose can close it. ShowDialog blocks this call until the dialog closes, so the 200
        /// ms sleep runs only after that.
        /// </summary>
        public void tishi()
        {
         
            form = new Form();
            Label lb = new Label();
            if (!Settings.Default.Language)
                lb.Text = "正在加载数据中，请稍后......";
            else
                lb.Text = "Loading data, Please wait ......";
            lb.TextAlign = ContentAlignment.MiddleCenter;
            lb.Width = 200;
            lb.FlatStyle = FlatStyle.Standard;
            lb.BackColor = Color.FromArgb(204, 232, 207);
            lb.Location = new Point(50, 66);
            form.ControlBox = false;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.BackColor = Color.Coral;
            form.Height = 150;

            form.Controls.Add(lb);
            form.ShowDialog();
            Thread.Sleep(200);
        }

        /// <summary>
        /// Closes the dialog that tishi stored in the form field; tishi must have run first, or
        /// form holds whatever it held before.
        /// </summary>
        public void formclose()
        {
            this.form.Close();

        }
        /// <summary>
        /// Fades the main window in and then starts polling. Each pass uses Invoke to run
        /// setOpacity on the thread that owns the form, waits 300 ms and adds 0.1. Starting at 0.1,
        /// that takes about ten steps, or roughly three seconds, to reach full opacity.
        /// </summary>
        public void whileshowform()
        {
            double i = 0.1;
            while (true)
            {
                Showform d = new Showform(setOpacity);//实例化一个代理
                this.Invoke(d, i);//关键是Invoke方法
                Thread.Sleep(300);
                i = i + 0.1;
                // The loop ends only once the form reports an opacity of exactly 1.
                if (this.Opacity == 1)
                    break;

            }
            // StartTick is also run through Invoke, because it touches controls and the timer.
            tickevent e = new tickevent(StartTick);
            this.Invoke(e);

        }
        /// <summary>
        /// Ends the loading phase: it removes btnStopLoad from panel1 and unlocks the device and
        /// settings menus. Polling starts only if devicelist has at least one device; with none,
        /// the selectDevice window is shown instead. Any exception is swallowed, which can leave
        /// the menus disabled.
        /// </summary>
        public void StartTick()
        {
            
            try
            {
                
                this.panel1.Controls.Remove(btnStopLoad);
                if (TcpTest.Model.ArryModel.devicelist.Count > 0)
                {
                    RealTempTimer.Enabled = true;
                    btnStop.Enabled = true;
                }
                else
                {
                    selectDevice.Show();
                }
                DeviceTSMItem.Enabled = true;
                SetTSMItem.Enabled = true;

            }
            catch { }
        }
        /// <summary>
        /// Target of the Showform delegate used by whileshowform.
        /// </summary>
        public void setOpacity(double db)
        {
            this.Opacity = db;
        }
        //create File
        public void createFile()
        {

            try
            {

                // An empty or null sound path falls back to maxalart.wma in the Sound folder
                // beside the executable, and the setting is saved.
                if (Settings.Default.SoundPath == "" || Settings.Default.SoundPath == null)
                {
                    Settings.Default.SoundPath = Application.StartupPath + @"\Sound\maxalart.wma";
                    Settings.Default.Save();
                }
                // The Personal special folder is the user's Documents folder. The address XML and
                // the device file below always live there, whatever FilePath says.
                String local = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                string url = Settings.Default.FilePath;
                string folder;
                if (url == "" || url == null)
                {
                    // The default data folder is Documents\ObtaFen\<window title>\Data\, and it
                    // gets encryption\row and encryption\date subfolders. folder already ends in a
                    // backslash, so the joined paths contain a doubled separator, which Windows
                    // path APIs accept.
                    folder = local + "\\ObtaFen\\" + this.Text + "\\Data\\";



                    Directory.CreateDirectory(folder);
                    Directory.CreateDirectory(folder + "\\encryption\\");
                    Directory.CreateDirectory(folder + "\\encryption\\row\\");
                    Directory.CreateDirectory(folder + "\\encryption\\date\\");

                    Settings.Default.FilePath = folder;
                    Settings.Default.Save();
                }
                else
                {
                    // A user-chosen data path gets each missing folder created separately.
                    // Existing folders and their contents are left alone.
                    if (!Directory.Exists(url))
                    {
                        Directory.CreateDirectory(url);
                    }
                    if (!Directory.Exists(url + "\\encryption\\"))
                    {
                        Directory.CreateDirectory(url + "\\encryption\\");
                    }
                    if (!Directory.Exists(url + "\\encryption\\date\\"))
                    {
                        Directory.CreateDirectory(url + "\\encryption\\date\\");
                    }
                    if (!Directory.Exists(url + "\\encryption\\row\\"))
                    {
                        Directory.CreateDirectory(url + "\\encryption\\row\\");
                    }


                }

                // xmlurl and DeviceFilePath are built from this.Text, so a different window title
                // points at a different set of files.
                xmlurl = local + "\\ObtaFen\\" + this.Text + "\\Address.xml";
                if (!File.Exists(xmlurl))
                {
                    Directory.CreateDirectory(local + "\\ObtaFen\\" + this.Text);
                    FileStream xml = File.Create(xmlurl);
                    xml.Close();
                    XMLOperating.CreateXML(xmlurl);
                }
                DeviceFilePath = local + "\\ObtaFen\\" + this.Text + "\\DeviceFileNum.dat";
                // The device file is created empty and marked hidden; its contents are written
                // elsewhere.
                if (!File.Exists(DeviceFilePath))
                {
                    Directory.CreateDirectory(local + "\\ObtaFen\\" + this.Text);
                    FileStream xml = File.Create(DeviceFilePath);
                    xml.Close();
                    FileInfo fi = new FileInfo(DeviceFilePath);
                    fi.Attributes = FileAttributes.Hidden;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an unwritable path, is only reported in a message box, so
                // the fields set before the failure keep their values.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Hides the side panel and shrinks the splitter to a 9-pixel strip.
        /// </summary>
        private void btMove_Click(object sender, EventArgs e)
        {
            splitter1.Size = new Size(9, 484);
            this.panel1.Visible = false;
        }

        // communication Settings Toolstrip
        private void 通讯设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            // showform returns false when a window with this name is already open; it then brings
            // that window forward instead of opening a second one.
            if (this.showform("CommunicationSet"))
            {
                new CommunicationSet
                {
                    MdiParent = this,
                    mainForm = this

                }.Show();
            }
        }

        //Sensor Test Toolstrip
        private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showform("TestSensor"))
            {
                new TestSensor
                {
                    MdiParent = this,
                    mainForm = this

                }.Show();
            }
        }

        //Form Close Event
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running worker thread is aborted and polling is stopped before the process ends.
            if (thread != null)
            {
                thread.Abort();
                this.RealTempTimer.Enabled = false;


            }
            // The external process p is killed only if it was started and is still running.
            if (p != null && p.HasExited == false)
            {
                p.Kill();
            }
            // Killing the current process ends the application at once, so the close cannot be
            // cancelled and nothing after this handler runs.
            Process.GetCurrentProcess().Kill();
        }
        //Add Device Toolstrip
        private void 添加设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            if (this.showform("AddDevice"))
            {
                new AddDevice
                {
                    mainForm = this,
                    MdiParent = this
                }.Show();
            }

        }

        //起动
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts polling: the timer drives the reads, and the Start and Stop buttons are
            // toggled so that only one of them is usable at a time.
            RealTempTimer.Enabled = true;
            btnStop.Enabled = true;
            btnStart.Enabled = false;
            if (Settings.Default.Language)
                tbxmessage.AppendText(DateTime.Now.ToString() + ":run device...\n");
            else
                tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备...\n");
        }
        //停止
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            RealTempTimer.Enabled = false;
            if (Settings.Default.Language)
                tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment\n");
            else
                tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备\n");
            // Stopping also silences the media player, which plays the alarm sound.
            axWindowsMediaPlayer1.Ctlcontrols.stop();

        }

        //Setting Toolstrip
        private void 通用设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showform("Setting"))
            {
                new Setting
                {
                    MdiParent = this,
                    mianform = this
                }.Show();
            }
        }
        //help Toolstrip
        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            if (this.showform("Help"))
            {
                new Help
                {
                    MdiParent = this,
                    mainForm = this

                }.Show();
            }
        }

        //real-time data toolstrip
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            isfouce = true;
            if (this.showform("ShowData"))
            {
                new ShowData
                {
                    MdiParent = this,
                   mianForm=this
                }.Show();
            }

        }
        //check the Form is open
        public bool showform(string name)
        {
            bool IsMdi = true;
            foreach (var MdiChild in this.MdiChildren)
            {
                if (MdiChild.Name == name)
                {
                    MdiChild.Location = new Point(0, 0);
                    MdiChild.Show();
                    MdiChild.Select();
                    IsMdi = false;
                    break;
                }

            }
            return IsMdi;
        }

        /// <summary>
        /// Like showform, but it returns the matching child itself, or null when none exists. It
        /// moves and selects the child but does not call Show on it.
        /// </summary>
        public Form ShowForm(string name)
        {
     
            foreach (var MdiChild in this.MdiChildren)
            {
              
                if (MdiChild.Name == name)
                {
                    MdiChild.Location = new Point(0, 0);
                    MdiChild.Select();
                    return MdiChild;
                }
            }
            return null;
        }
        //email Toolstrip
        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            // Here the flag means "already open", the reverse of showform's result. A new Email
            // window is kept in the emial field.
            bool IsMdi = false;
            foreach (var MdiChild in this.MdiChildren)
            {
                if (MdiChild.Name == "Email")
                {
                    MdiChild.Select();
                    MdiChild.Show();
                    IsMdi = true;
                    break;
                }
            }

            if (!IsMdi)
            {
                emial = new TEMPerV21.Email();
                emial.MdiParent = this;
                emial.mainform = this;
                emial.Show();
                
            }
        }
        //msn Toolstrip
        private void mSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            // Same pattern as the email handler, for the MSN window; the new window is not kept in
            // a field.
            bool IsMdi = false;
            foreach (var MdiChild in this.MdiChildren)
            {
                if (MdiChild.Name == "MSN")
                {
                    MdiChild.Select();
                    MdiChild.Show();
                    IsMdi = true;
                    break;

                }
            }

            if (!IsMdi)
            {

                new TEMPerV21.MSN
                {
                    MdiParent = this,
                    mainForm = this
                }.Show();

            }
        }

        private void 设备设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same TestSensor window as the sensor test menu, so both menus share one
            // instance.
            if(this.showform("TestSensor"))
            {
                new TestSensor
                {
                    MdiParent = this,
                    mainForm = this

                }.Show();
            }
        }

        private void 修改设备网关ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;

            if (this.showform("ModifyGateway"))
            {
                new ModifyGateway
                {
                    MdiParent = this,
                    mainForm = this

                }.Show();
            }
        }

        private void 修改主机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isfouce = true;
            if (this.showform("ModifyHostAddress"))
            {
                new ModifyHostAddress
                {
                    mainForm = this,
                    MdiParent = this

                }.Show();

            }
        }
        private void deleteDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No open-window check is made here, so each click opens another DeleteDevice window.
            new DeleteDevice { mainform = this, MdiParent = this }.Show();
        }
        private void moduleSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showform("Model_Settings"))
            {
                new Model_Settings { mainForm = this, MdiParent = this }.Show();
            }
        }
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

            }


        }
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Tree level 1 holds devices, keyed by IP in node.Name. Level 0 is the root and level
            // 2 holds probes, so any other selection just hides the context menu.
            string name = treeView1.SelectedNode == null ? null : treeView1.SelectedNode.Name;

            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Level != 1)
            {
                cmsTreeView.Hide();

                return;
            }

            // An IP with no matching device ends the handler without a message.
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(name);


            if (device == null)
            {
                return;
            }
            string text = "";
            string caption = "";
            if (!Settings.Default.Language)
            {
                caption = "删除提示";
                text += "您确定要删除 \n IP: " + device.HideIp + "\n";
            }
            else
            {
                caption = "Delete prompt";
                text += "Are you sure you want to delete \n IP: " + device.HideIp + "\n";
            }
            // The device name line is added only when the device has a user-given name.
            if (device.DeviceName != null)
            {
                if (!Settings.Default.Language)
                    text += "设备名称：" + device.DeviceName + "\n";
                else
                    text += "DeviceName:" + device.DeviceName + "\n";
            }


            if (!Settings.Default.Language)
            {
                text += "该设备吗？";
            }
            else
            {
                text += "the device ?";
            }


            DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
           

            // Deletion happens only when the user confirms with Yes.
            if (result == DialogResult.Yes)
            {
                DeleteDevice(device);
            }

        }

        /// <summary>
        /// Removes a device from every place the program tracks it. Removal from devicelist comes
        /// first and decides success: a device that is not in the list leads straight to the
        /// failure message with nothing else touched. Later steps run in order, and an exception in
        /// any of them (for example a missing tree node or chart) skips the rest and shows the
        /// failure message.
        /// </summary>
        public void DeleteDevice(TcpTest.Model.DeviceModel device)
        {
            if (TcpTest.Model.ArryModel.devicelist.Remove(device))
            {
                try
                {

                    // This DeleteDevice instance is created only so that its RemoveXML can be
                    // called below.
                    DeleteDevice del = new DeleteDevice();
                    TcpTest.Model.LogForm.DeleteFormByIp(device.Ip, TcpTest.Model.LogForm.shilist);
                    TcpTest.Model.LogForm.DeleteFormByIp(device.Ip, TcpTest.Model.LogForm.curlist);
                    TcpTest.Model.LogForm.DeleteFormByIp(device.Ip, TcpTest.Model.LogForm.loglist);

                    // Windows are matched by device.Ip, while the curve, log and real-time menu
                    // items are keyed by device.HideIp.
                    CloseForm(device.Ip);
                    tsmcurr.DropDownItems.RemoveByKey(device.HideIp);
                    tsmlogin.DropDownItems.RemoveByKey(device.HideIp);
                    // The per-device real-time menu exists only in multi-window mode, and the
                    // single grid row exists only in one-form mode, so each mode cleans up only
                    // its own element.
                    if (!Settings.Default.IsOneForm) tsmshi.DropDownItems.RemoveByKey(device.HideIp);
                    // The search looks under the root's children recursively. If no node has this
                    // IP, tn is empty and tn[0] throws.
                    TreeNode[] tn = treeView1.Nodes[0].Nodes.Find(device.Ip, true);
                    tn[0].Nodes.Clear();

                    tn[0].Remove();
                    if (Settings.Default.IsOneForm) RemoveGvRow(device);

                    del.RemoveXML(xmlurl, device);
                    DelItemsCurre(device.Ip);


                    // Closing the socket is best effort. A missing entry or an already closed
                    // socket is ignored, so the entry is still removed from the sockets table.
                    try
                    {

                        TcpTest.ADL.DBVellanix.sockets[device.Ip].Shutdown(SocketShutdown.Both);
                        TcpTest.ADL.DBVellanix.sockets[device.Ip].Close();
                    }
                    catch { }
                    TcpTest.ADL.DBVellanix.sockets.Remove(device.Ip);
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Deleted successfully!");
                    }
                    else
                    {
                        MessageBox.Show("删除成功!");
                    }
                }
                catch (Exception)
                {
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Deleted failed!");
                    }
                    else
                    {
                        MessageBox.Show("删除失败!");

                    }
                }
            }
            else
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Deleted failed!");
                }
                else
                {
                    MessageBox.Show("删除失败!");

                }
            }

        }

        /// <summary>
        /// Removes from the temperature and humidity charts on fic every series belonging to the
        /// given IP. A series' LabelsSource starts with the IP followed by "-", and the part before
        /// the first "-" is compared. If either chart control is missing, Find(...)[0] throws, and
        /// the exception reaches DeleteDevice's handler.
        /// </summary>
        private void DelItemsCurre(string ip)
        {
            AxTeeChart.AxTChart axchartTemp = null;
            AxTeeChart.AxTChart axchartHum = null;
            try
            {

                axchartTemp = (AxTeeChart.AxTChart)fic.Controls.Find("axchartTemp", false)[0];
                axchartHum = (AxTeeChart.AxTChart)fic.Controls.Find("axchartHum", false)[0];
            }
            catch { throw; }
            if (axchartTemp != null)
            {

                for (int i = 0; i < axchartTemp.SeriesCount; i++)
                {
                    string colorEachLine = axchartTemp.Series(i).LabelsSource;

                    string str = colorEachLine.Split('-')[0];
                    if (str == ip)
                    {
                        axchartTemp.RemoveSeries(i);
                        i--;
                    }
                }
            }
            if (axchartHum != null)
            {

                for (int i = 0; i < axchartHum.SeriesCount; i++)
                {
                    string colorEachLine = axchartHum.Series(i).LabelsSource;
                    string str = colorEachLine.Split('-')[0];
                    if (str == ip)
                    {
                        axchartHum.RemoveSeries(i);
                        i--;
                    }
                }
            }
        }
        /// <summary>
        /// Closes and disposes every MDI child whose Name equals the IP, the naming used by the
        /// per-device windows.
        /// </summary>
        public void CloseForm(string ip)
        {
            foreach (var MdiChild in this.MdiChildren)
            {
                if (MdiChild.Name == ip)
                {
                    MdiChild.Close();
                    MdiChild.Dispose();
                }
                if (MdiChild.Name == ip)
                {
                    MdiChild.Close();
                    MdiChild.Dispose();
                }
                if (MdiChild.Name == ip)
                {
                    MdiChild.Close();
                    MdiChild.Dispose();
                }
            }

        }

        /// <summary>
        /// Sets the name cell in every voltage grid row whose key contains the MAC as a substring,
        /// so all channel rows of one device are renamed together.
        /// </summary>
        public void UpdateRealVoltageGv(string mac,string nwename)
        {
       
            foreach (string key in TcpTest.Model.ArryModel.gvVoltages.Keys)
            {
                if (key.Contains(mac))
                {
                    TcpTest.Model.ArryModel.gvVoltages[key].Cells["clName"].Value = nwename;
                }
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // An empty label is rejected and the old text kept. A null label means the edit ended
            // with no change, so there is nothing to save.
            if (e.Label == "")
            {
                e.CancelEdit = true;
            }
            else if (e.Label == null)
            {
                return;
            }
            else
            {
                
                // The root node cannot be renamed.
                if (e.Node.Level == 0)
                {
                    e.CancelEdit = true;
                }
                else
                {
                    TcpTest.Model.DeviceModel device = null;
                    TcpTest.Model.TantouModel probe = null;
                    // A level 1 node renames its device. Deeper nodes rename a probe, found by the
                    // parent device's node name plus the probe node's name, and device still
                    // refers to the parent so that its displays are refreshed.
                    if (e.Node.Level == 1)
                    {
                        device = TcpTest.Model.ArryModel.GetDevice(e.Node.Name);
                        device.DeviceName = e.Label;
                    }
                    else
                    {
                        TreeNode todenode = e.Node.Parent;
                        device = TcpTest.Model.ArryModel.GetDevice(todenode.Name);
                        probe = TcpTest.Model.ArryModel.GetProbe(todenode.Name, e.Node.Name);
                        probe.ProbeUserName = e.Label;
                    }
                    // The in-memory rename is written to the address XML. Titles, menus and grid
                    // rows are refreshed only if that write succeeds.
                    bool IsOk = XMLOperating.changnode(xmlurl);
                    if (IsOk)
                    {
                        UpdateFormText(device);
                        UpdateToolStrip(device);
                        if (Settings.Default.IsOneForm)
                        {
                            // In one-form mode, devices of type "F" appear in the voltage grid and
                            // all others in the temperature grid, so the matching grid is updated.
                            if (device.Type != "F")
                                UpdateRealTemp(device);
                            else
                                UpdateRealVoltageGv(device.MAC,device.DeviceName);
                        }

                        // Clearing the selection after a successful save leaves no node
                        // highlighted.
                        treeView1.SelectedNode = null;
                    }
                }
            }
        }




    }
}
