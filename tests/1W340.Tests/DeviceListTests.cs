using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TcpTest.Model;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>Searching, adding, deleting and renaming devices.</summary>
    public class DeviceListTests
    {
        private static string AddressXml()
        {
            return File.ReadAllText(Path.Combine(App.DataRoot, "1W340 V4.9.4", "Address.xml"));
        }

        private static T Child<T>(App app) where T : Form
        {
            Ui.PumpUntil(() => app.Main.MdiChildren.OfType<T>().Any(f => f.Visible), 5000);
            return app.Main.MdiChildren.OfType<T>().First(f => f.Visible);
        }

        /// <summary>Stops polling and lets a poll under way end before the program is disposed.</summary>
        private static void StopPolling(App app)
        {
            app.Main.RealTempTimer.Enabled = false;
            Thread poll = (Thread)Ui.Field(app.Main, "thread");
            Ui.PumpUntil(() => poll == null || !poll.IsAlive, 10000);
        }

        [Fact]
        public void SearchFindsDevicesAddsThemSavesAndPolls()
        {
            var generic = App.Device("1-generic-smoke", 2);
            var relay = App.Device("2-relay-b", 5);
            var far = App.Device("1-generic-smoke", 252);
            using (App app = App.Start(false, null, generic, relay, far))
            try
            {
                SelectDevice search = Child<SelectDevice>(app);
                TextBox begin = Ui.Find<TextBox>(search, "txtbeginSearchIP");
                TextBox end = Ui.Find<TextBox>(search, "txtendSearchIP");
                begin.Text = App.Ip(1);
                end.Text = App.Ip(256);
                Ui.Click(search, "button1_Click");
                Assert.True(app.Dialogs.Saw("The IP entered is invalid"));
                Assert.Empty(ArryModel.devicelist);

                end.Text = App.Ip(6);
                Ui.Click(search, "button1_Click");
                Assert.True(Ui.PumpUntil(() => app.Polling, 60000), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(new[] { App.Ip(2), App.Ip(5) }, ArryModel.devicelist.Select(d => d.Ip).OrderBy(ip => ip));
                TreeNodeCollection nodes = app.Main.treeView1.Nodes[0].Nodes;
                Assert.Equal(generic.Probes.Count, nodes[App.Ip(2)].Nodes.Count);
                Assert.Equal(relay.Probes.Count, nodes[App.Ip(5)].Nodes.Count);
                string xml = AddressXml();
                Assert.Contains(generic.Mac, xml);
                Assert.Contains(relay.Mac, xml);

                // a range across the third octet, e.g. 127.0.0.250-127.0.1.1
                string[] net = App.Net.Split('.');
                begin.Text = App.Ip(250);
                end.Text = net[0] + "." + net[1] + "." + (int.Parse(net[2]) + 1) + ".1";
                Ui.Click(search, "button1_Click");
                Assert.True(Ui.PumpUntil(() => app.Polling, 60000), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(new[] { far.Ip }, ArryModel.devicelist.Select(d => d.Ip));

                // stop ends the scan
                begin.Text = App.Ip(7);
                end.Text = App.Ip(200);
                Ui.Click(search, "button1_Click");
                Thread scan = (Thread)Ui.Field(search, "thread");
                Ui.Pump(1500);
                Ui.Click(search, "button2_Click");
                Assert.True(Ui.PumpUntil(() => !scan.IsAlive, 5000));
            }
            finally { StopPolling(app); }
        }

        [Fact]
        public void AddDeviceByIpAndPortRefusesDuplicate()
        {
            var relay = App.Device("2-relay-b");
            relay.Port = 5210;
            using (App app = App.Start(false, null, relay))
            try
            {
                Ui.Click(app.Main, "添加设备ToolStripMenuItem_Click");
                AddDevice add = Child<AddDevice>(app);
                Ui.Find<TextBox>(add, "textBox1").Text = relay.Ip;
                Ui.Find<TextBox>(add, "textBox2").Text = "5210";
                Ui.Click(add, "button1_Click");
                Assert.True(app.Dialogs.Saw("Device successfully added"), string.Join("|", app.Dialogs.Messages));
                Assert.Single(ArryModel.devicelist);
                Assert.Equal(relay.Probes.Count, app.Main.treeView1.Nodes[0].Nodes[relay.Ip].Nodes.Count);
                Assert.Contains(relay.Mac, AddressXml());

                Ui.Click(add, "button1_Click");
                Assert.True(app.Dialogs.Saw("The device already exists!"));
                Assert.Single(ArryModel.devicelist);
            }
            finally { StopPolling(app); }
        }

        private static void AssertGone(App app, DeviceModel device)
        {
            Assert.DoesNotContain(device, ArryModel.devicelist);
            Assert.Empty(app.Main.treeView1.Nodes[0].Nodes.Find(device.Ip, false));
            Assert.DoesNotContain(app.Main.MdiChildren, f => f.Name == device.Ip && !f.IsDisposed);
            Assert.DoesNotContain(ArryModel.gvrows.Keys, k => k.Contains(device.Ip));
            Assert.DoesNotContain(device.MAC, AddressXml());
        }

        [Fact]
        public void DeleteDeviceFromTreeMenuAndDeleteForm()
        {
            var generic = App.Device("1-generic-smoke");
            var relay = App.Device("2-relay-b");
            using (App app = App.Start(true, () => App.SaveAddresses(generic, relay), generic, relay))
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
                DeviceModel first = ArryModel.GetDevice(generic.Ip);
                DeviceModel second = ArryModel.GetDevice(relay.Ip);
                Assert.Contains(ArryModel.gvrows.Keys, k => k.Contains(first.Ip));

                app.Main.treeView1.SelectedNode = app.Main.treeView1.Nodes[0].Nodes[first.Ip];
                app.Dialogs.Answer = DialogResult.Yes;
                Ui.Click(app.Main, "删除ToolStripMenuItem_Click");
                Assert.True(app.Dialogs.Saw("Deleted successfully!"), string.Join("|", app.Dialogs.Messages));
                AssertGone(app, first);

                app.Dialogs.Answer = DialogResult.OK;
                // the icon file is missing here: the form still lists the devices and pauses polling
                DeleteDevice form = null;
                App.WithoutIcon(() =>
                {
                    Ui.Click(app.Main, "deleteDeviceToolStripMenuItem_Click");
                    form = Child<DeleteDevice>(app);
                });
                Assert.False(app.Polling);
                ComboBox ips = Ui.Find<ComboBox>(form, "cboips");
                Ui.Click(form, "button1_Click");
                Assert.Single(ArryModel.devicelist);
                ips.SelectedIndex = 0;
                Ui.Click(form, "button1_Click");
                Assert.Equal(2, app.Dialogs.Messages.Count(m => m.Contains("Deleted successfully!")));
                AssertGone(app, second);
                Assert.Empty(ArryModel.devicelist);
            }
            finally { StopPolling(app); }
        }

        [Fact]
        public void RenameDeviceAndProbeInTree()
        {
            var generic = App.Device("1-generic-smoke");
            using (App app = App.Start(true, () => App.SaveAddresses(generic), generic))
            try
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000), string.Join("|", app.Dialogs.Messages));
                DeviceModel device = ArryModel.GetDevice(generic.Ip);
                TreeNode node = app.Main.treeView1.Nodes[0].Nodes[device.Ip];

                Rename(app, node, "Cellar", "编辑ToolStripMenuItem1_Click");
                Assert.Equal("Cellar", device.DeviceName);
                Assert.Contains(app.Main.MdiChildren, f => f.Name == device.Ip && f.Text.StartsWith("Cellar("));
                Assert.Equal("Cellar(" + device.Ip + ")", app.Main.tsmlogin.DropDownItems[device.Ip].Text);
                Assert.Contains(ArryModel.gvrows.Values, r => (string)r.Cells[0].Value == "Cellar");
                Assert.Contains("DeviceName=\"Cellar\"", AddressXml());

                TantouModel probe = device.Tantoulist[0];
                Rename(app, node.Nodes[probe.TantouId], "Door", "编辑ToolStripMenuItem_Click");
                Assert.Equal("Door", probe.ProbeUserName);
                Assert.Contains(ArryModel.gvrows.Values, r => (string)r.Cells[2].Value == "Door");
                Assert.Contains("ProbeName=\"Door\"", AddressXml());
            }
            finally { StopPolling(app); }
        }

        /// <summary>Right-clicks the node, picks the menu's edit item, types the name and ends the edit.</summary>
        private static void Rename(App app, TreeNode node, string name, string handler)
        {
            TreeView tree = app.Main.treeView1;
            Ui.Call(app.Main, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
            Ui.Click(app.Main, handler);
            Ui.Pump(100);
            tree.Controls.OfType<TextBox>().First(t => t.Visible).Text = name;
            node.EndEdit(false);
            Ui.Pump(100);
        }

        [Theory]
        [InlineData("127.0.0.1", "127.0.0.6", true, true)]
        // a range of one address
        [InlineData("192.168.1.10", "192.168.1.10", true, true)]
        // a first octet of 200-249 is valid too (the pattern missed 2[0-4]\d there)
        [InlineData("210.12.0.1", "210.12.0.9", true, true)]
        [InlineData("127.0.0.9", "127.0.0.1", true, false)]
        // either end alone being malformed refuses the range
        [InlineData("127.0.0.1", "127.0.0.256", false, false)]
        [InlineData("127.0.0", "127.0.0.6", false, false)]
        public void SearchRangeChecks(string begin, string end, bool valid, bool ordered)
        {
            Assert.Equal(valid, IPClass.VaildIpv4(begin, end));
            if (valid) Assert.Equal(ordered, IPClass.validateIP(begin, end));
        }
    }
}
