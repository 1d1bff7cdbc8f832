/*
 * Lets the user pick a registered device by IP from a drop-down and remove it from every place the
 * main form tracks it. On load the form stops the main form's RealTempTimer and disables its Start
 * and Stop buttons, saving their earlier states in isbtn, blend and blstart. On closing it
 * restores them, so mainform must be set before the form is shown. The delete button looks up the
 * DeviceModel for the selected IP and passes it to DltDevice. DltDevice removes the device from
 * the shared device list, the log lists, the MDI windows, the menus, the tree view, the XML file
 * and the socket table, then rebuilds the drop-down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using TcpTest.ADL;
using TcpTest.Model;
using System.Net.Sockets;
namespace _1W340
{
    public partial class DeleteDevice : Form
    {
        #region 成员变量
        /// <summary>
        /// Owning main form; every handler reads or writes its controls, timer and menus, so it
        /// must be assigned before Load runs.
        /// </summary>
        public MainForm mainform;
        /// <summary>
        /// Enabled state of mainform.btnStop, captured in Load and written back in FormClosing.
        /// </summary>
        public bool blend = false;
        /// <summary>
        /// Enabled state of mainform.btnStart, captured in Load and written back in FormClosing.
        /// </summary>
        public bool blstart = false;
        /// <summary>
        /// True when Load found RealTempTimer running and stopped it; FormClosing restarts the
        /// timer only then. It stays false if both buttons were disabled at load, because the timer
        /// state is not captured in that case.
        /// </summary>
        public bool isbtn = false;
        #endregion
        #region 构造函数
        public DeleteDevice()
        {
            InitializeComponent();
        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// 关闭设备对应的窗口
        /// </summary>
        public void CloseForm(string ip)
        {
            // Device windows are found by their Name, which equals the device IP; each matching
            // MDI child of the main form is closed and disposed.
            foreach (Form item in mainform.MdiChildren)
            {
                if (item.Name == ip)
                {
                    item.Close();
                    item.Dispose();
                }
                if (item.Name == ip)
                {
                    item.Close();
                    item.Dispose();
                }
                if (item.Name == ip)
                {
                    item.Close();
                    item.Dispose();
                }
            }
        }
        #endregion
        #region 事件
        /// <summary>
        /// 删除按钮
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example when the list is empty, there is nothing to
            // delete.
            if (cboips.SelectedItem == null) return;
            // Each drop-down item carries the device IP as its Value; its visible Text is the
            // HideIp form.
            string ip = ((ComboBoxItem)cboips.SelectedItem).Value.ToString();
            // The model fetched by IP is the object that DltDevice removes from
            // ArryModel.devicelist and uses for the XML and socket cleanup.
            DeviceModel deletedevice = IpDAL.GetDeviceModelByIp(ip);
            DltDevice(deletedevice);
        }
        /// <summary>
        /// 删除设备执行方法
        /// </summary>
        public void DltDevice(DeviceModel device)
        {         
            // Cleanup runs only if removal from the shared device list reports success; otherwise
            // the failure message is shown and nothing else changes.
            if (ArryModel.devicelist.Remove(device))
            {
                // Every step below reads the IP again from cboips.SelectedItem, so the selection
                // must not change until the tree node is removed; the combo is cleared only
                // afterwards. An exception in any step jumps to the catch below and skips the
                // remaining steps, while the device stays out of devicelist.
                try
                {                    
                      
                            //shilist
                            LogForm.DeleteFormByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString(), LogForm.shilist);
                            //curlist
                            LogForm.DeleteFormByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString(), LogForm.curlist);
                            // loglist
                            LogForm.DeleteFormByIp(((ComboBoxItem)cboips.SelectedItem).Value.ToString(), LogForm.loglist);                                                                         
                                   
                            //2关闭窗口
                            CloseForm(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                            //3删除主菜单
                            mainform.tsmcurr.DropDownItems.RemoveByKey(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                            //4删除主菜单
                            mainform.tsmlogin.DropDownItems.RemoveByKey(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                            //5删除主菜单
                            if (!Properties.Settings.Default.IsOneForm) mainform.tsmshi.DropDownItems.RemoveByKey(((ComboBoxItem)cboips.SelectedItem).Value.ToString());
                            //6目录树中删除此设备
                            TreeNode[] nodes;
                            // Searches every level under the first root node for nodes keyed by
                            // the IP; only the first match is emptied and removed. An empty result
                            // makes nodes[0] throw, which lands in the catch.
                            nodes = this.mainform.treeView1.Nodes[0].Nodes.Find(((ComboBoxItem)cboips.SelectedItem).Value.ToString(), true);                           
                            nodes[0].Nodes.Clear();
                            nodes[0].Remove();
                            // In single-form mode the device has a grid row on the main form
                            // instead of the tsmshi menu entry removed above.
                            if (Properties.Settings.Default.IsOneForm) mainform.RemoveGvRow(device);                             
                     
                    //7删除xml                  
                    RemoveXML(MainForm.xmlurl, device);
                   
                    // Shutdown and Close errors are ignored so the socket entry is still removed
                    // and the drop-down still refreshed.
                    try
                    {
                        DBVellanix.sockets[device.Ip].Shutdown(SocketShutdown.Both);
                        DBVellanix.sockets[device.Ip].Close();
                    }
                    catch
                    {
                    }
                    // Drops the device's socket from the shared table keyed by IP.
                    DBVellanix.sockets.Remove(device.Ip);
                    // Rebuilds the drop-down from the remaining devices, in the same Text and
                    // Value form that Load uses.
                    this.cboips.Items.Clear();
                    foreach (DeviceModel item in ArryModel.devicelist)
                    {
                        ComboBoxItem items = new ComboBoxItem();
                        items.Text = item.HideIp;
                        items.Value = item.Ip;
                        cboips.Items.Add(items);
                    }                  
                    // Language true selects English messages and false selects Chinese; every
                    // message and log line in this form uses the same switch.
                    if (Properties.Settings.Default.Language)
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
                     if (Properties.Settings.Default.Language)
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
                 if (Properties.Settings.Default.Language)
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
        /// 删除数据库配置文件中的设备信息
        /// </summary>
        public void RemoveXML(string xml,DeviceModel device)
        {
            // Loads the whole file, removes the first address element whose value attribute equals
            // the device IP or its MAC, and writes the file back. The break leaves any later match
            // in place, and the file is saved even when nothing matched.
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            XmlNodeList xmlnodelist = doc.GetElementsByTagName("address");
            foreach (XmlNode node in xmlnodelist)
            {
                if (node.Attributes["value"].Value == device.Ip || node.Attributes["value"].Value == device.MAC)
                {
                    node.ParentNode.RemoveChild(node);
                    break;
                }
            }
            doc.Save(xml);
        }
        private void DeleteDevice_Load(object sender, EventArgs e)
        {
            try
            {
                // The icon is optional: a missing or unreadable icon file leaves the default icon.
                this.Icon = new Icon(Application.StartupPath + "/evleno.ico");
            }
            catch (Exception)
            {
            }
            // The timer is stopped only if one of the main form's buttons is enabled, and isbtn
            // then records whether it had been running so that FormClosing can restart it.
            if (this.mainform.btnStop.Enabled || this.mainform.btnStart.Enabled)
            {
                isbtn = this.mainform.RealTempTimer.Enabled;
                this.mainform.RealTempTimer.Enabled = false;//取消读取设备
                if (Properties.Settings.Default.Language)
                    this.mainform.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment" + "\n");                
                else
                    this.mainform.tbxmessage.AppendText(DateTime.Now.ToString()+":停止读取设备" + "\n"); 
            }
            
            // Button states are saved before both buttons are disabled, so reading cannot be
            // started or stopped while this dialog is open; FormClosing writes these values back.
            blend = this.mainform.btnStop.Enabled;
            blstart = this.mainform.btnStart.Enabled;
            this.mainform.btnStop.Enabled = false;
            this.mainform.btnStart.Enabled = false;                   
            // One item per device: HideIp is shown and Ip is kept as the Value.
            foreach (DeviceModel item in ArryModel.devicelist)
            {
                ComboBoxItem items = new ComboBoxItem();
                items.Text = item.HideIp;
                items.Value = item.Ip;
                cboips.Items.Add(items);
            }
            // With no devices, delete is disabled.
            if (ArryModel.devicelist.Count == 0)
            {
                button1.Enabled = false;
            }           
        }
        /// <summary>
        ///  显示设备名称
        /// </summary>
        private void cboips_SelectedIndexChanged(object sender, EventArgs e)
        {           
            // Runs after Items.Clear in DltDevice too, if a selection existed. SelectedItem may
            // then be null, so the handler returns.
            if (cboips.SelectedItem == null) return;
            // The name is looked up again by IP through IpDAL rather than taken from the list
            // item.
            string ip=((ComboBoxItem)cboips.SelectedItem).Value.ToString();
            DeviceModel devicel = IpDAL.GetDeviceModelByIp(ip);
            lblDeviceName.Text = devicel.DeviceName;
        }
        /// <summary>
        /// 关闭页面
        /// </summary>
        private void DeleteDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restarts reading only if Load stopped a running timer.
            if (isbtn)
            {                
                this.mainform.RealTempTimer.Enabled = true;                
                if (Properties.Settings.Default.Language)
                    this.mainform.tbxmessage.AppendText(DateTime.Now.ToString() + ":Run Device..." + "\n");          
                else
                    this.mainform.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备..." + "\n");
            }           
            // Puts both buttons back as they were before the dialog opened, then clears the main
            // form's isfouce flag.
            this.mainform.btnStop.Enabled = blend;
            this.mainform.btnStart.Enabled = blstart;
            this.mainform.isfouce = false;          
        }
        #endregion
    }
}
