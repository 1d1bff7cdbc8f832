using TcpTest.ADL;
using TcpTest.Model;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// Changes the subnet mask of one device: the gateway form with its own captions and value.
    /// </summary>
    public class UpdateNetmask : ModifyGateway
    {
        public UpdateNetmask()
        {
            Name = "UpdateNetmask";
            bool english = Settings.Default.Language;
            Text = english ? "Modify the subnet mask" : "修改子网掩码";
            label3.Text = english ? "Current subnet mask:" : "当前子网掩码:";
            label4.Text = english ? "New subnet mask:" : "新子网掩码:";
        }

        protected override string Current(DeviceModel device)
        {
            return device.Netmask;
        }

        /// <summary>
        /// UpdateDeviceNetmask stores the new value in device.Netmask when the device accepted it.
        /// </summary>
        protected override bool Send(DeviceModel device, string value)
        {
            return IpDAL.UpdateDeviceNetmask(device, value);
        }
    }
}
