using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using StandInServers;
using TcpTest.ADL;
using TcpTest.Model;
using _1W340.Properties;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>The account login, configuring devices for the relay, remote devices, registration.</summary>
    public class CloudTests
    {
        const string User = "cloud_user", Password = "secret1";

        static string LoginPrefix
        {
            get { return "http://" + App.Ip(1) + ":18080/"; }
        }

        /// <summary>The settings pointed at the stand-ins on this machine (the relay on App.Ip(1):16000).</summary>
        static void PointAtStandIns()
        {
            Settings.Default.LoginUrl = LoginPrefix + "WebRemoteAsmx/u/ServiceUserLogin.asmx/Login";
            Settings.Default.RegisterUrl = LoginPrefix + "WebRemoteAsmx/u/ServiceUserLogin.asmx/Register";
            Settings.Default.ServerIp1 = App.Ip(1);
        }

        /// <summary>The login service and the relay server, sharing one account list.</summary>
        sealed class Cloud : IDisposable
        {
            public readonly Dictionary<string, string> Accounts = new Dictionary<string, string> { { User, Password } };
            public readonly LoginService Login;
            public readonly RelayServer Relay;

            public Cloud(params DeviceSimulator[] remote)
            {
                foreach (DeviceSimulator d in remote)
                {
                    d.UserName = User;
                    d.HostAddress = App.Ip(1);
                }
                Login = new LoginService(LoginPrefix, Accounts);
                Relay = new RelayServer(App.Ip(1), 16000, Accounts, remote);
                Login.Start();
                Relay.Start();
            }

            public void Dispose()
            {
                Login.Stop();
                Relay.Stop();
            }
        }

        static void LogIn(MainForm main, string user, string password)
        {
            Ui.Find<TextBox>(main, "txtUserName").Text = user;
            Ui.Find<TextBox>(main, "txtPassword").Text = password;
            Ui.Click(main, "btnLogin_Click");
            WaitForLoginThread(main);
        }

        /// <summary>The login thread ends with a message line; the form must outlive it.</summary>
        static void WaitForLoginThread(MainForm main)
        {
            Thread login = (Thread)Ui.Field(main, "threaduser");
            Assert.True(Ui.PumpUntil(() => login == null || !login.IsAlive, 30000));
        }

        static bool LoggedIn(MainForm main)
        {
            return Ui.Find<GroupBox>(main, "groupBox4").Visible;
        }

        [Fact]
        public void LogInFromMainWindowAndRemember()
        {
            using (Cloud cloud = new Cloud())
            using (App app = App.Start(false, PointAtStandIns))
            {
                LogIn(app.Main, User, "wrong_pw");
                Assert.True(app.Dialogs.Saw("The user name or password error!"));
                LogIn(app.Main, "nobody_here", Password);
                Assert.True(app.Dialogs.Saw("User name does not exist!"));
                int requests = cloud.Login.Requests;
                LogIn(app.Main, "bad name", Password);
                Assert.True(app.Dialogs.Saw("- User name only allow alphanumeric underline combination."));
                Assert.Equal(requests, cloud.Login.Requests);
                Assert.False(LoggedIn(app.Main));

                // Remember the password, then press Enter in the password box.
                Ui.Find<CheckBox>(app.Main, "CheckPassword").Checked = true;
                Ui.Find<TextBox>(app.Main, "txtUserName").Text = User;
                TextBox box = Ui.Find<TextBox>(app.Main, "txtPassword");
                box.Text = Password;
                Ui.Call(app.Main, "txtPassword_KeyDown", box, new KeyEventArgs(Keys.Return));
                WaitForLoginThread(app.Main);
                Assert.True(Ui.PumpUntil(() => LoggedIn(app.Main), 10000), string.Join("|", app.Dialogs.Messages));
                Assert.Equal(User, Ui.Find<Label>(app.Main, "lblUsername").Text);
                Assert.Contains("Login successful!", app.Main.tbxmessage.Text);

                // The next start reads what was saved.
                Settings.Default.Reload();
                Assert.Equal(User, Settings.Default.Username);
                Assert.Equal(Password, DESEncrypt.Decrypt(Settings.Default.PWD));
                using (MainForm next = new MainForm())
                {
                    Assert.Equal(User, Ui.Find<TextBox>(next, "txtUserName").Text);
                    Assert.Equal(Password, Ui.Find<TextBox>(next, "txtPassword").Text);
                    Assert.True(Ui.Find<CheckBox>(next, "CheckPassword").Checked);
                }

                Ui.Click(app.Main, "btnLogout_Click");
                Assert.False(LoggedIn(app.Main));
                Assert.True(Ui.Find<GroupBox>(app.Main, "groupBox3").Visible);
            }
        }

        [Fact]
        public void ConfigureLanDevicesForTheRelay()
        {
            DeviceSimulator device = App.Device("2-relay-b");
            using (Cloud cloud = new Cloud())
            using (App app = App.Start(true, () => { App.SaveAddresses(device); PointAtStandIns(); }, device))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000));
                Ui.Click(app.Main, "btnStop_Click");
                Ui.Pump(1500);
                LogIn(app.Main, User, Password);
                Assert.True(Ui.PumpUntil(() => LoggedIn(app.Main), 10000));

                Ui.Click(app.Main, "btnSetting_Click");
                Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("Configure devices."), 40000));
                Assert.Equal(NetIp.DefaultNetwork(), device.Gateway);
                Assert.Equal(NetIp.NetworkSubnet(), device.Netmask);
                Assert.Equal(App.Ip(1), device.HostAddress);
                Assert.Equal(User, device.UserName);
                Assert.Equal(1, device.ResetCount);
            }
        }

        [Fact]
        public void FetchRemoteDevicesThroughTheRelay()
        {
            DeviceSimulator relayB = App.Device("2-relay-b", 12), thermo = App.Device("3-thermocouple-e", 13);
            DeviceSimulator other = App.Device("1-generic-smoke", 14);
            using (Cloud cloud = new Cloud(relayB, thermo))
            using (App app = App.Start(false, PointAtStandIns))
            {
                other.UserName = "someone_else"; // dials in to the relay under another account
                other.HostAddress = App.Ip(1);
                LogIn(app.Main, User, Password);
                Assert.True(Ui.PumpUntil(() => LoggedIn(app.Main), 10000));
                // the socket of an earlier link of the device, no longer connected
                DBVellanix.sockets[relayB.Ip + "-16000"] = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                Ui.Click(app.Main, "btnSeach_Click");
                Assert.True(Ui.PumpUntil(() => app.Main.tbxmessage.Text.Contains("search end!") && Ui.Find<Button>(app.Main, "btnSeach").Enabled, 60000));
                Assert.Equal(new[] { "Remote-" + relayB.Ip, "Remote-" + thermo.Ip }, ArryModel.devicelist.Select(d => d.HideIp));
                TreeNodeCollection nodes = app.Main.treeView1.Nodes[0].Nodes;
                Assert.Equal(new[] { "Remote-" + relayB.Ip, "Remote-" + thermo.Ip }, nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(relayB.Probes.Count, nodes[0].Nodes.Count);
                Assert.Equal(thermo.Probes.Count, nodes[1].Nodes.Count);

                // Polled through the relay: readings arrive, and each poll ends with a heartbeat.
                Assert.True(app.Polling);
                Assert.True(Ui.PumpUntil(() => cloud.Relay.Heartbeats >= 2
                    && ArryModel.devicelist.All(d => d.Tantoulist.All(t => t.Tem != 0)), 30000));
            }
        }

        [Fact]
        public void InterConnectionWindowLogsInConfiguresAndFetches()
        {
            DeviceSimulator lan = App.Device("2-relay-b"), remote = App.Device("3-thermocouple-e", 13);
            using (Cloud cloud = new Cloud(remote))
            using (App app = App.Start(true, () => { App.SaveAddresses(lan); PointAtStandIns(); }, lan))
            {
                Assert.True(Ui.PumpUntil(() => app.Polling, 40000));
                Ui.Click(app.Main, "btnStop_Click");
                Ui.Pump(1500);
                Ui.Click(app.Main, "ToolStripMenuItemConnction_Click");
                InterConnection window = app.Main.MdiChildren.OfType<InterConnection>().Single();
                Ui.Find<TextBox>(window, "txtLogin").Text = User;
                Ui.Find<TextBox>(window, "txtPwd").Text = Password;
                Ui.Click(window, "btnLogin_Click");
                Thread login = (Thread)Ui.Field(window, "thread");
                Assert.True(Ui.PumpUntil(() => !login.IsAlive, 30000));
                Assert.True(Ui.Find<Button>(window, "btnSeach").Visible);
                Assert.Contains(User + ",logged", app.Main.Text);

                ListBox messages = Ui.Find<ListBox>(window, "listBoxMessage");
                Ui.Click(window, "btnSetting_Click");
                Assert.True(Ui.PumpUntil(() => messages.Items.Contains("Configure devices."), 40000));
                Assert.Equal(App.Ip(1), lan.HostAddress);
                Assert.Equal(User, lan.UserName);
                Assert.Equal(1, lan.ResetCount);

                Ui.Click(window, "btnSeach_Click");
                Assert.True(Ui.PumpUntil(() => messages.Items.Contains("search end!") && Ui.Find<Button>(window, "btnSeach").Enabled, 60000));
                Assert.Contains(ArryModel.devicelist, d => d.HideIp == "Remote-" + remote.Ip && d.Tantoulist.Count == remote.Probes.Count);
                Assert.True(app.Polling);

                Ui.Call(window, "btnCanl_Click", null, null);
                Assert.True(Ui.Find<Panel>(window, "panel1").Visible);
                Assert.Contains("Not login", app.Main.Text);
            }
        }

        [Fact]
        public void RegisterAnAccount()
        {
            using (Cloud cloud = new Cloud())
            using (App app = App.Start(false, PointAtStandIns))
            {
                Ui.Call(app.Main, "LinkClickRegistered_LinkClicked", null, null);
                frmSend form = app.Main.MdiChildren.OfType<frmSend>().Single();
                Ui.Find<TextBox>(form, "txtUserName").Text = "new_user";
                Ui.Find<TextBox>(form, "txtPassword").Text = "secret2";
                Ui.Find<TextBox>(form, "txtConfirm").Text = "secret2";
                Ui.Find<TextBox>(form, "txtEmail").Text = "new_user@example.com";
                Ui.Click(form, "btnRegister_Click");
                Assert.Equal("Registration successful!", Ui.Find<Label>(form, "lblMessage").Text);
                Assert.Equal("secret2", cloud.Accounts["new_user"]);
                Ui.Click(form, "btnRegister_Click");
                Assert.Equal("User name already exists!", Ui.Find<Label>(form, "lblMessage").Text);
            }
        }

        /// <summary>The reply codes the login service can give besides success, wrong password and no such user.</summary>
        [Theory]
        [InlineData("-1", "Please submit the correct information!", false, 1)]
        [InlineData("12", "Connect to server error.", true, 2)] // any other code: one retry, then the error
        [InlineData(null, "The connection timeout, please login again.", false, 0)] // no service
        public void LoginResultCodes(string code, string message, bool dialog, int requests)
        {
            HttpListener service = new HttpListener();
            service.Prefixes.Add(LoginPrefix);
            int served = 0;
            if (code != null)
            {
                service.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext c = service.GetContext();
                            served++;
                            byte[] body = Encoding.UTF8.GetBytes("<string xmlns=\"http://tempuri.org/\">" + code + "</string>");
                            c.Response.OutputStream.Write(body, 0, body.Length);
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }
            try
            {
                using (App app = App.Start(false, PointAtStandIns))
                {
                    LogIn(app.Main, User, Password);
                    Assert.True(dialog ? app.Dialogs.Saw(message) : app.Main.tbxmessage.Text.Contains(message));
                    Assert.Equal(requests, served);
                    Assert.False(LoggedIn(app.Main));
                }
            }
            finally
            {
                service.Close();
            }
        }

        [Theory]
        [InlineData("abcd", "secret1", "- Login Name at least 5.|- User name only allow alphanumeric underline combination.")]
        [InlineData("abcdefghijklmnopq", "secret1", "- User name only allow alphanumeric underline combination.")] // 17 characters
        [InlineData("user-name", "secret1", "- User name only allow alphanumeric underline combination.")]
        [InlineData("User_1234", "1234", "- password at least 5.")]
        [InlineData("User_1234", "  1  ", null)] // spaces count in the password
        [InlineData("abcde", "12345", null)]
        public void LoginInputRules(string user, string password, string messages)
        {
            using (App app = App.Start(false, PointAtStandIns))
            {
                Ui.Find<TextBox>(app.Main, "txtUserName").Text = user;
                Ui.Find<TextBox>(app.Main, "txtPassword").Text = password;
                bool ok = (bool)Ui.Call(app.Main, "Verification");
                Assert.Equal(messages == null, ok);
                if (messages != null) Assert.Equal(messages.Replace("|", Environment.NewLine) + Environment.NewLine, app.Dialogs.Messages.Single());
            }
        }
    }
}
