using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// 注册账号: posts the new account to Settings.RegisterUrl and shows the ProtocolRegisteredKey reply.
    /// </summary>
    public partial class frmSend : Form
    {
        public frmSend()
        {
            InitializeComponent();
        }

        private void frmSend_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "注册";
                lblUserName.Text = "用户名:";
                lblPassword.Text = "密码:";
                lblConfirm.Text = "确认密码:";
                lblEmail.Text = "邮箱:";
                btnRegister.Text = "注册";
            }
        }

        //注册
        private void btnRegister_Click(object sender, EventArgs e)
        {
            bool isEn = Settings.Default.Language;
            // Same rules as MainForm.Verification, plus the confirmation.
            string message = string.Empty;
            if (txtUserName.Text.Trim().Length < 5)
                message += (isEn ? "- Login Name at least 5." : "- 用户名长度至少5位.") + Environment.NewLine;
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtUserName.Text, "^[a-zA-Z0-9_]{5,16}$"))
                message += (isEn ? "- User name only allow alphanumeric underline combination." : "- 用户名只允许字母数字下划线组合.") + Environment.NewLine;
            if (txtPassword.Text.Length < 5)
                message += (isEn ? "- password at least 5." : "- 密码长至少5位.") + Environment.NewLine;
            if (txtPassword.Text != txtConfirm.Text)
                message += (isEn ? "- The two passwords do not match." : "- 两次输入的密码不一致.") + Environment.NewLine;
            if (txtEmail.Text.Trim() == "")
                message += (isEn ? "- Please enter the e-mail." : "- 请输入邮箱.") + Environment.NewLine;
            if (message != "")
            {
                lblMessage.Text = message;
                return;
            }

            Dictionary<string, string> diAry = new Dictionary<string, string>();
            diAry.Add("UserEmail", DESEncrypt.Encrypt(txtUserName.Text.Trim()));
            diAry.Add("UserPwd", DESEncrypt.Encrypt(txtPassword.Text));
            diAry.Add("Email", DESEncrypt.Encrypt(txtEmail.Text.Trim()));
            diAry.Add("DateTime", DateTime.Now.ToString());
            string isSucess = HttpPostHelp.PostSend(Settings.Default.RegisterUrl, diAry);

            if (isSucess == ProtocolRegisteredKey.Success.ToString())
                lblMessage.Text = isEn ? "Registration successful!" : "注册成功!";
            else if (isSucess == ProtocolRegisteredKey.Exist.ToString())
                lblMessage.Text = isEn ? "User name already exists!" : "用户名已存在!";
            else if (isSucess == ProtocolRegisteredKey.Failure.ToString())
                lblMessage.Text = isEn ? "Registration failed!" : "注册失败!";
            else if (isSucess == ProtocolRegisteredKey.Error.ToString())
                lblMessage.Text = isEn ? "Please submit the correct information!" : "请提交正确信息!";
            else
                lblMessage.Text = isEn ? "Connect to server error." : "连接服务器错误!";
        }
    }
}
