using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace TcpTest.Model
{
    /// <summary>
    /// 全局的设备集合
    /// </summary>
    public class ArryModel
    {
        public static List<DeviceModel> devicelist = new List<DeviceModel>();
        /// <summary>
        /// 实时数据表的行, 按 HideIp:探头名 或 MAC_n
        /// </summary>
        public static Dictionary<string, DataGridViewRow> gvrows = new Dictionary<string, DataGridViewRow>();
        public static Dictionary<string, DataGridViewRow> gvVoltages = new Dictionary<string, DataGridViewRow>();
        public static List<ManualResetEvent> manuals = new List<ManualResetEvent>();
        /// <summary>
        /// 线程Id对应的设备序号
        /// </summary>
        public static Dictionary<int, int> threadreadindex = new Dictionary<int, int>();

        /// <summary>
        /// 按 Ip 或 HideIp 找设备
        /// </summary>
        public static DeviceModel GetDevice(string ip)
        {
            foreach (DeviceModel device in devicelist)
            {
                if (device.Ip == ip || device.HideIp == ip) return device;
            }
            return null;
        }

        public static TantouModel GetProbe(string deviceIp, string probeId)
        {
            DeviceModel device = GetDevice(deviceIp);
            if (device == null || device.Tantoulist == null) return null;
            foreach (TantouModel probe in device.Tantoulist)
            {
                if (probe.TantouId == probeId) return probe;
            }
            return null;
        }
    }
}
