using _1W340.Properties;
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace TEMPerV21
{
    /// <summary>
    /// 报警邮件设置 (SMTP server, sender account, receivers) and sending of the alarm mail.
    /// </summary>
    public partial class Email : Form
    {
        public _1W340.MainForm mainform;

        public Email()
        {
            InitializeComponent();
        }

        private void Email_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "邮件设置";
                lblServer.Text = "SMTP服务器:";
                lblPort.Text = "端口:";
                lblSender.Text = "发件人账号:";
                lblPassword.Text = "密码:";
                lblReceivers.Text = "收件人(用;分隔):";
                chkAlarm.Text = "报警时发送邮件";
                chk1by1.Text = "逐个发送给每个收件人";
                btnSave.Text = "保存";
            }
            txtServer.Text = Settings.Default.SmtpServer;
            txtPort.Text = Settings.Default.SmtpPort.ToString();
            txtSender.Text = Settings.Default.EmailSender;
            txtPassword.Text = Settings.Default.EmailPassword;
            txtReceivers.Text = Settings.Default.EmailReceivers;
            chkAlarm.Checked = Settings.Default.Email_AlarmFlag;
            chk1by1.Checked = Settings.Default.Email_1by1Flag;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text.Trim(), out port))
            {
                lblMessage.Text = Settings.Default.Language ? "Please enter the correct port" : "请输入正确的端口";
                return;
            }
            Settings.Default.SmtpServer = txtServer.Text.Trim();
            Settings.Default.SmtpPort = port;
            Settings.Default.EmailSender = txtSender.Text.Trim();
            Settings.Default.EmailPassword = txtPassword.Text;
            Settings.Default.EmailReceivers = txtReceivers.Text.Trim();
            Settings.Default.Email_AlarmFlag = chkAlarm.Checked;
            Settings.Default.Email_1by1Flag = chk1by1.Checked;
            Settings.Default.Save();
            lblMessage.Text = Settings.Default.Language ? "Saved successfully!" : "保存成功!";
        }

        /// <summary>
        /// 邮件设置是否完整 (server, port, sender and receivers); an incomplete setup is reported in
        /// the main window's message box. Called on the UI thread (MainForm.Alarm).
        /// </summary>
        public bool AlertCheckeEmail()
        {
            bool complete = Settings.Default.SmtpServer != "" && Settings.Default.SmtpPort > 0
                && Settings.Default.EmailSender != "" && Settings.Default.EmailReceivers != "";
            if (!complete)
                mainform.tbxmessage.Text = DateTime.Now.ToString() + (Settings.Default.Language ? ": E-mail setup is incomplete (server, port, sender, receivers), no e-mail sent\n" : ":邮件设置不完整(服务器、端口、发件人、收件人)，未发送邮件\n");
            return complete;
        }

        /// <summary>
        /// 发送报警邮件. Runs off the UI thread (emaildelege.BeginInvoke); only when "send on
        /// alarm" is set. With Email_1by1Flag each receiver gets a mail of its own.
        /// </summary>
        public void SendbaojinMail(string body)
        {
            if (!Settings.Default.Email_AlarmFlag)
                return;
            try
            {
                using (SmtpClient client = new SmtpClient(Settings.Default.SmtpServer, Settings.Default.SmtpPort))
                {
                    if (Settings.Default.EmailPassword != "")
                        client.Credentials = new NetworkCredential(Settings.Default.EmailSender, Settings.Default.EmailPassword);
                    string[] receivers = Settings.Default.EmailReceivers.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Settings.Default.Email_1by1Flag)
                    {
                        foreach (string receiver in receivers)
                        {
                            Send(client, new string[] { receiver }, body);
                        }
                    }
                    else
                    {
                        Send(client, receivers, body);
                    }
                }
            }
            catch (Exception ex)
            {
                string text = DateTime.Now.ToString() + (Settings.Default.Language ? ": Send e-mail failed: " : ":发送邮件失败:") + ex.Message + "\n";
                mainform.Invoke(new MethodInvoker(delegate
                {
                    mainform.tbxmessage.AppendText(text);
                }));
            }
        }

        private void Send(SmtpClient client, string[] receivers, string body)
        {
            MailMessage message = new MailMessage();
            message.From = new MailAddress(Settings.Default.EmailSender);
            foreach (string receiver in receivers)
            {
                message.To.Add(receiver.Trim());
            }
            message.Subject = Settings.Default.Language ? "Alarm" : "报警";
            message.SubjectEncoding = Encoding.UTF8;
            message.Body = body;
            message.BodyEncoding = Encoding.UTF8;
            client.Send(message);
            message.Dispose();
        }
    }
}
