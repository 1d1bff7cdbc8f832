using System.Linq;
using System.Windows.Forms;
using StandInServers;
using TcpTest.Model;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>Start-up, restoring the saved devices, and polling.</summary>
    public class StartupTests
    {
        [Fact]
        public void StartRestoresSavedDevicesAndPolls()
        {
            var generic = App.Device("1-generic-smoke");
            var relay = App.Device("2-relay-b");
            var meter = DeviceSimulator.Parse("ip=" + App.Ip(45) + "\nfirmware=1W340H_V1.0\nprobe=Current ch=0 amp=3.5\nprobe=Voltage ch=1 volt=220.5");
            using (App app = App.Start(true, () => App.SaveAddresses(generic, relay, meter), generic, relay, meter))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(3, ArryModel.devicelist.Count);
                Assert.Equal(3, app.Main.treeView1.Nodes[0].Nodes.Count);
                // a 1W340H device keeps its current and voltage channels
                Assert.Equal(new[] { "A_0", "V_1" }, app.Main.treeView1.Nodes[0].Nodes[meter.Ip].Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
                Assert.Contains("Loading is complete", app.Main.tbxmessage.Text);
            }
        }
    }
}
