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
        /// 刷新数据. Copies the lists first, because the polling threads change them. Names, and a
        /// voltage device's channels, are shown as the main real-time table shows them.
        /// </summary>
        private void BindData()
        {
            gvData.Rows.Clear();
            DataGridViewRow row;
            foreach (DeviceModel device in ArryModel.devicelist.ToArray())
            {
                if (device.Type == "F")
                {
                    for (int i = 1; i < 5; i++)
                    {
                        if (ArryModel.gvVoltages.TryGetValue(device.MAC + "_" + i, out row))
                            gvData.Rows.Add(row.Cells[0].Value, device.HideIp, row.Cells[2].Value, row.Cells["clVoltage"].Value, "");
                    }
                    continue;
                }
                if (device.Tantoulist == null)
                    continue;
                foreach (TantouModel probe in device.Tantoulist.ToArray())
                {
                    string tem;
                    if (Settings.Default.Units)
                        tem = probe.Tem.ToString("F2") + "C";
                    else
                        tem = (32 + (probe.Tem * 1.8)).ToString("F2") + "F";
                    // Only SH10 probes measure humidity.
                    string hum = probe.TantouType == "SH10" && probe.Hum != null ? probe.Hum.Value.ToString("F2") + "%" : "";
                    object name = ArryModel.gvrows.TryGetValue(device.HideIp + ":" + probe.Tantouname, out row) ? row.Cells[0].Value : device.DeviceName;
                    gvData.Rows.Add(name, device.HideIp,
                        probe.ProbeUserName == null ? probe.Tantouname : probe.ProbeUserName, tem, hum);
                }
            }
        }
    }
}
