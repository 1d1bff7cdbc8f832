/*
 * Dialog that changes the IP of a device already in ArryModel.devicelist. Load pauses the main
 * form's timer, saves and disables its Start and Stop buttons, and fills the combo with each
 * device, showing HideIp and carrying Ip as value. On Save, checkip vets the new text,
 * IpDAL.UpdateIp applies it, and on success the socket entry is rekeyed to the new IP and each
 * view naming the old one is renamed: menus, log, curve and real-time forms, the tree node, the
 * XML address entry and voltage grid rows. FormClosed restores the saved buttons and resumes a
 * paused timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using TcpTest.ADL;
using System.Xml;

namespace _1W340
{
    public partial class CommunicationSet : Form
    {
        /// <summary>
        /// Start and Stop Enabled states captured at Load and written back unconditionally at
        /// FormClosed.
        /// </summary>
        public bool blstart;
        public bool blend;

        /// <summary>
        /// 实例化父窗体
        /// </summary>
        public MainForm mainForm = null;
       /// <summary>
       /// 是否在运行
       /// </summary>
        public bool isrun = false;
        public CommunicationSet()
        {
            InitializeComponent();

            // This property is static, so it turns off the cross-thread access check for every
            // control in the process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void UpdateIp_Load(object sender, EventArgs e)
        {
            // The icon is read from the application folder on every load; the Icon constructor
            // throws if the file is missing or not an icon, before the buttons are saved and the
            // combo filled.
            Icon = new System.Drawing.Icon(Application.StartupPath + "/rding.ico");

            // Same pause rule as AddDevice: an enabled Stop button means reads are active, so the
            // timer is stopped and isrun set for FormClosed.
            if (mainForm.btnStop.Enabled)
            {
                isrun = true;
                mainForm.RealTempTimer.Enabled = false;
                if (_1W340.Properties.Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment" + "\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备" + "\n");
            }
            blstart = mainForm.btnStart.Enabled;
            blend = mainForm.btnStop.Enabled;
            mainForm.btnStop.Enabled = false;
            mainForm.btnStart.Enabled = false;
            // Items show HideIp but carry Ip as Value; button1_Click matches menus, tree nodes and
            // forms by the shown text, cboips.Text, and looks up the device and its socket by
            // Value.
            ComboBoxItem devicetemp;
            foreach (TcpTest.Model.DeviceModel m in TcpTest.Model.ArryModel.devicelist)
            {
                devicetemp = new ComboBoxItem();
                devicetemp.Text = m.HideIp;
                devicetemp.Value = m.Ip;
                cboips.Items.Add(devicetemp);
            }
        }
        /// <summary>
        /// IP检验
        /// </summary>
        public bool checkip()
        {
            // The sense is inverted from AddDevice.checkip: true means the text is empty or not
            // valid IPv4, and button1_Click proceeds only on false. No duplicate or connection
            // check is made here.
            bool isp = false;
            if (txtip.Text == "")
            {
                isp = true;
                if (_1W340.Properties.Settings.Default.Language) MessageBox.Show("Please enter the IP address"); else MessageBox.Show("请输入IP");
            }
            else if (!IPClass.VaildIpv4(txtip.Text, txtip.Text))
            {
                isp = true;
                if (_1W340.Properties.Settings.Default.Language) MessageBox.Show("Please enter the correct IP address"); else MessageBox.Show("请输入正确的IP");            

            }
            return isp;
        }
        /// <summary>
        /// 更改XML文件
        /// </summary>
        public void UpdateXML(string xmlurl, string mac, string newip)
        {
            //创建操作xml文档对象
            XmlDocument xmldoc = new XmlDocument();
            //加载XML文档文件
            xmldoc.Load(xmlurl);
            //获取所有name为address的节点
            XmlNodeList nodes = xmldoc.GetElementsByTagName("address");
            //遍历获取每个节点并设置相应的属性值
            foreach (XmlNode xmlnode in nodes)
            {
                // The first address element whose value attribute equals the MAC gets its IP
                // attribute rewritten; each address element must carry a value attribute, since a
                // missing one makes the indexer return null. The file is saved even when nothing
                // matched.
                if (xmlnode.Attributes["value"].Value == mac)
                {
                    xmlnode.Attributes["IP"].Value = newip;
                    break;
                }

            }
            //保存XML文件
            xmldoc.Save(xmlurl);
        }
        public void UpdateRealVoltageGv(string mac,string newip)
        {
            // Every key containing the MAC as a substring is updated, not only the first; only a
            // cell of the row changes, never the dictionary, so writing while enumerating Keys is
            // allowed.
            foreach (string key in TcpTest.Model.ArryModel.gvVoltages.Keys)
            {
                if (key.Contains(mac))
                {
                    TcpTest.Model.ArryModel.gvVoltages[key].Cells["clIp"].Value = newip;
                }
            }
        }
        /// <summary>
        /// 确定修改
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!checkip())
                {
                    // Save stays disabled while the change runs and is re-enabled near the end, a
                    // line an exception reaching the outer catch skips. When the shown HideIp
                    // equals the new text, success is reported without contacting the device.
                    btnSave.Enabled = false;
                    //修改前后IP一样 
                    if (cboips.Text == txtip.Text)
                    {
                        if (_1W340.Properties.Settings.Default.Language)
                        {
                            MessageBox.Show("Successfully modified");
                        }
                        else
                        {
                            MessageBox.Show("修改成功!");
                        }
                    }
                    else {
                        // The device is found by the selected item's Value, the Ip it had when the
                        // dialog loaded; UpdateIp's result chooses between the rebuild below and
                        // the failure message.
                        TcpTest.Model.DeviceModel device = IpDAL.GetDeviceModelByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                        //更改ip
                        bool flag = IpDAL.UpdateIp(device, txtip.Text);
                        if (flag)
                        {
                            try
                            {
                                // The socket map is rekeyed: the entry under the old Ip is dropped
                                // and a new socket to the new address on port 5200 stored under
                                // the trimmed text, followed by a 100 ms pause before the version
                                // is read again.
                                DBVellanix.sockets.Remove(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                                Socket hostSocket = DBVellanix.GetSocket(txtip.Text, 5200);
                                DBVellanix.sockets.Add(txtip.Text.Trim(), hostSocket);
                                System.Threading.Thread.Sleep(100);
                                IpDAL.getAllVersion(device);
                                // selipday keeps the old Ip for UpdateRealTemp, since the combo
                                // item still holds it.
                                string selipday = ((ComboBoxItem)cboips.SelectedItem).Value.ToString();
                                //修改登陆里面的IP
                                ToolStripItemCollection ts = null;
                                ts = mainForm.tsmlogin.DropDownItems;
                                // Menus are matched by the old shown text; the real-time menu is
                                // renamed only when IsOneForm is off, the same mode in which
                                // AddDevice calls NewLoadShi.
                                Updatetools(cboips.Text.Trim(), txtip.Text.Trim(), ts, device);                                
                                //修改参数修改里面的IP                                
                                ts = mainForm.tsmcurr.DropDownItems;
                                Updatetools(cboips.Text.Trim(), txtip.Text.Trim(), ts, device);                                
                                ts = mainForm.tsmshi.DropDownItems;
                                //修改是否禁用文件夹查看
                                if (!_1W340.Properties.Settings.Default.IsOneForm)
                                    Updatetools(cboips.Text.Trim(), txtip.Text.Trim(), ts, device);
                                //删除文件夹里面的节点
                                TreeNode[] removenode = mainForm.treeView1.Nodes[0].Nodes.Find(cboips.Text.Trim(), false);
                                // Find returns the nodes keyed by the old shown text; an empty
                                // result makes removenode[0] throw into the inner catch.
                                mainForm.treeView1.Nodes[0].Nodes.Remove(removenode[0]);
                                //修改里面窗体的名字
                                UpdateForm(cboips.Text.Trim(), txtip.Text.Trim(), device);  
                                //更改实时窗体里面的ip和grid
                                if (_1W340.Properties.Settings.Default.IsOneForm)mainForm.UpdateRealTemp(selipday, txtip.Text);                                
                                //增加新节点到文件树形控件                    
                                TreeNode tn = null;
                                // HideIp is reset from device.Ip before the replacement node is
                                // built and keyed by it; Sort then reorders the device nodes by
                                // text.
                                device.HideIp = device.Ip;
                                if(device.DeviceName==null)
                                    tn = mainForm.treeView1.Nodes[0].Nodes.Add(device.HideIp, device.HideIp);
                                else
                                    tn = mainForm.treeView1.Nodes[0].Nodes.Add(device.HideIp, device.DeviceName);
                                tn.ContextMenuStrip = mainForm.cmsTreeView;
                                foreach (TcpTest.Model.TantouModel tan in device.Tantoulist)
                                {
                                    if(tan.ProbeUserName==null)
                                        tn.Nodes.Add(tan.TantouId, tan.Tantouname).ContextMenuStrip = mainForm.cmsProbeedit;
                                    else
                                        tn.Nodes.Add(tan.TantouId, tan.ProbeUserName).ContextMenuStrip = mainForm.cmsProbeedit;
                                }                              
                                mainForm.treeView1.Sort();
                                mainForm.treeView1.ExpandAll();
                                //更改XML文件                        
                                UpdateXML(MainForm.xmlurl, device.MAC, txtip.Text.Trim());
                                //更改实电压电压值
                                if (_1W340.Properties.Settings.Default.IsOneForm) UpdateRealVoltageGv(device.MAC, txtip.Text.Trim());
                                if (_1W340.Properties.Settings.Default.Language)
                                {
                                    MessageBox.Show("Successfully modified");
                                }
                                else
                                {
                                    MessageBox.Show("修改成功!");
                                }
                            }
                            catch (Exception)
                            {
                                if (_1W340.Properties.Settings.Default.Language)
                                {
                                    MessageBox.Show("Modification failed");
                                }
                                else
                                {
                                    MessageBox.Show("修改失败!");
                                }
                            }                            
                        }
                        else
                        {
                            if (_1W340.Properties.Settings.Default.Language)
                            {
                                MessageBox.Show("Modification failed");
                            }
                            else
                            {
                                MessageBox.Show("修改失败!");
                            }
                        }
                    }                    
                }
                btnSave.Enabled = true;
            }
            catch
            {
                if (_1W340.Properties.Settings.Default.Language)
                {
                    MessageBox.Show("Modification failed");
                }
                else
                {
                    MessageBox.Show("修改失败!");
                }
            }
        }
        /// <summary>
        /// 更改form对应的表单
        /// </summary>
        public void UpdateForm(string oldip,string newip, TcpTest.Model.DeviceModel device)
        {
            // Each of the three lists renames only its first form whose Name equals oldip: Name
            // becomes the new IP and Text is rebuilt, so DeviceName Oven gives "Oven(newip) Log"
            // and a null name gives "newip Log"; curve and real-time forms end in " Curve" and "
            // RealTime".
            Form vform;
            foreach (Form fm in TcpTest.Model.LogForm.loglist)
            {
                vform = fm;
                if (vform.Name == oldip)
                {
                    vform.Name = newip;
                    if (device.DeviceName == null)
                        vform.Text = newip + " Log";
                    else
                        vform.Text = device.DeviceName + "(" + newip + ")" + " Log";
                    break;
                }
            }
            foreach (Form fm in TcpTest.Model.LogForm.curlist)
            {
                vform = fm;
                if (vform.Name == oldip)
                {
                    vform.Name = newip;
                    if (device.DeviceName == null) 
                        vform.Text = newip + " Curve";
                    else
                        vform.Text = device.DeviceName + "(" + newip + ")" + " Curve";
                    break;
                }
            }
            foreach (Form fm in TcpTest.Model.LogForm.shilist)
            {
                vform = fm;
                if (vform.Name == oldip)
                {
                    vform.Name = newip;
                    if (device.DeviceName == null)
                        vform.Text = newip + " RealTime";
                    else
                        vform.Text = device.DeviceName + "(" + newip + ")" + " RealTime";
                    break;
                }
            }
        }
        /// <summary>
        /// 根据hideip更改上部参数修改登陆和记录器的菜单
        /// </summary>
        public void Updatetools(string oldip,string newip, ToolStripItemCollection tools,TcpTest.Model.DeviceModel device)
        {
            // Renames only the first menu item whose text is the old IP, or the device name
            // followed by the old IP in parentheses.
            for (int i = 0; i < tools.Count; i++)
            {
                // The parenthesised form is tried only when DeviceName is non-null, and the new
                // text keeps the same shape as the old one.
                if (tools[i].Text == oldip || (device.DeviceName != null && tools[i].Text == device.DeviceName + "(" + oldip + ")"))
                {
                    if (device.DeviceName == null)
                        tools[i].Text = newip;
                    else
                        tools[i].Text = device.DeviceName + "(" + newip + ")";
                    // Name becomes the bare new IP in either text format.
                    tools[i].Name = newip;
                    break;
                }                
            }
        }

        /// <summary>
        /// 选择改变事件
        /// </summary>
        private void cboips_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo uses DropDownList style, so non-empty text means an existing item is
            // selected and Save can be enabled.
            if (cboips.Text != "")
            {
                btnSave.Enabled = true;
            }
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void CommunicationSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unlike AddDevice, the saved states are always restored, because this dialog never
            // changes the buttons itself.
            if (isrun)
            {
                mainForm.RealTempTimer.Enabled = true;
                if (_1W340.Properties.Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":run device..." + "\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备..." + "\n");
            }            
            mainForm.btnStop.Enabled = blend;
            mainForm.btnStart.Enabled = blstart;
        
            mainForm.isfouce = false;
        }
    }
}
