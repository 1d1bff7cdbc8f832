using System;
using System.Windows.Forms;
using _1W340.Properties;
using TcpTest.Model;

namespace _1W340
{
    /// <summary>
    /// 实时数据: the current readings of every probe of every device, refreshed each second.
    /// </summary>
    public partial class ShowData : Form
    {
        public MainForm mianForm;

        public ShowData()
        {
            InitializeComponent();
        }

        private void ShowData_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "实时数据";
                colDevice.HeaderText = "设备名称";
                colProbe.HeaderText = "探头";
                colTem.HeaderText = "温度";
                colHum.HeaderText = "湿度";
            }
            BindData();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 刷新数据. Copies the lists first, because the polling threads change them.
        /// </summary>
        private void BindData()
        {
            gvData.Rows.Clear();
            foreach (DeviceModel device in ArryModel.devicelist.ToArray())
            {
                if (device.Tantoulist == null)
                    continue;
                foreach (TantouModel probe in device.Tantoulist.ToArray())
                {
                    string tem;
                    if (Settings.Default.Units)
                        tem = probe.Tem.ToString("F2") + "C";
                    else
                        tem = (32 + (probe.Tem * 1.8)).ToString("F2") + "F";
                    string hum = probe.Hum != null ? probe.Hum.Value.ToString("F2") + "%" : "";
                    gvData.Rows.Add(device.DeviceName, device.HideIp,
                        probe.ProbeUserName == null ? probe.Tantouname : probe.ProbeUserName, tem, hum);
                }
            }
        }
    }
}
