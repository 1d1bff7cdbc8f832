using System.Linq;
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
            using (App app = App.Start(true, () => App.SaveAddresses(generic, relay), generic, relay))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(2, ArryModel.devicelist.Count);
                Assert.Equal(2, app.Main.treeView1.Nodes[0].Nodes.Count);
                Assert.Contains("Loading is complete", app.Main.tbxmessage.Text);
            }
        }
    }
}
