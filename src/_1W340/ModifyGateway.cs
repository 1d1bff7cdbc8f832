using System;
using System.Windows.Forms;
using TcpTest.ADL;
using TcpTest.Model;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Changes the gateway of one device, like ModifyHostAddress (UpdateNetmask changes the subnet mask
    /// the same way). Polling on the main form is paused while the window is open. mainForm must be
    /// assigned before the form is shown.
    /// </summary>
    public partial class ModifyGateway : Form
    {
        public MainForm mainForm = null;
        public DeviceModel device;
        public bool isbtn = false;
        public bool blend = false;
        public bool blstart = false;
        string part = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";

        public ModifyGateway()
        {
            InitializeComponent();
            if (Settings.Default.Language)
            {
                this.Text = "Modify the gateway";
                label1.Text = "Device:";
                label2.Text = "Device name:";
                label3.Text = "Current gateway:";
                label4.Text = "New gateway:";
                button1.Text = "Modify";
            }
        }

        private void ModifyGateway_Load(object sender, EventArgs e)
        {
            // Polling is paused only when the Stop button was enabled; isbtn makes FormClosed
            // restart it only in that case.
            if (mainForm.btnStop.Enabled)
            {
                isbtn = true;
                mainForm.RealTempTimer.Enabled = false;
                if (Settings.Default.Language)
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment\n");
                else
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":停止读取设备\n");
            }
            blend = mainForm.btnStop.Enabled;
            blstart = mainForm.btnStart.Enabled;
            mainForm.btnStop.Enabled = false;
            mainForm.btnStart.Enabled = false;
            foreach (DeviceModel item in ArryModel.devicelist)
            {
                ComboBoxItem cbi = new ComboBoxItem();
                cbi.Text = item.HideIp;
                cbi.Value = item.Ip;
                comboBox1.Items.Add(cbi);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            device = IpDAL.GetDeviceModelByIp(((ComboBoxItem)comboBox1.SelectedItem).Value.ToString());
            if (device != null)
            {
                lblDeviceName.Text = device.DeviceName;
                lblold.Text = Current(device);
                button1.Enabled = true;
            }
            else
            {
                button1.Enabled = false;
            }
        }

        /// <summary>The device's current value of the address this form changes.</summary>
        protected virtual string Current(DeviceModel device)
        {
            return device.Wangguan;
        }

        /// <summary>Sends the new value; UpdateDeviceGateway also stores it in device.Wangguan when it succeeds.</summary>
        protected virtual bool Send(DeviceModel device, string value)
        {
            return IpDAL.UpdateDeviceGateway(device, value);
        }

        public bool checknew()
        {
            bool bl = System.Text.RegularExpressions.Regex.IsMatch(txtnew.Text, part);
            if (!bl)
            {
                txtnew.Focus();
                txtnew.SelectAll();
            }
            return bl;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (checknew())
            {
                if (Send(device, txtnew.Text))
                {
                    lblold.Text = Current(device);
                    if (Settings.Default.Language)
                        MessageBox.Show("Successfully modified");
                    else
                        MessageBox.Show("修改成功!");
                }
                else
                {
                    if (Settings.Default.Language)
                        MessageBox.Show("Modification failed");
                    else
                        MessageBox.Show("修改失败!");
                }
            }
        }

        private void ModifyGateway_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isbtn)
            {
                mainForm.RealTempTimer.Enabled = true;
                if (Settings.Default.Language)
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Run Device...\n");
                else
                    mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":准备读取设备...\n");
            }
            mainForm.btnStop.Enabled = blend;
            mainForm.btnStart.Enabled = blstart;
            mainForm.isfouce = false;
        }
    }
}
