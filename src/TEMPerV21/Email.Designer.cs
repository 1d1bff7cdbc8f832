namespace TEMPerV21
{
    partial class Email
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblSender = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblReceivers = new System.Windows.Forms.Label();
            this.txtReceivers = new System.Windows.Forms.TextBox();
            this.chkAlarm = new System.Windows.Forms.CheckBox();
            this.chk1by1 = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 18);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(125, 20);
            this.lblServer.Text = "SMTP server:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(140, 15);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(240, 21);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 48);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(125, 20);
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(140, 45);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 21);
            // 
            // lblSender
            // 
            this.lblSender.Location = new System.Drawing.Point(12, 78);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(125, 20);
            this.lblSender.Text = "Sender account:";
            // 
            // txtSender
            // 
            this.txtSender.Location = new System.Drawing.Point(140, 75);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(240, 21);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(125, 20);
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(140, 105);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(240, 21);
            // 
            // lblReceivers
            // 
            this.lblReceivers.Location = new System.Drawing.Point(12, 138);
            this.lblReceivers.Name = "lblReceivers";
            this.lblReceivers.Size = new System.Drawing.Size(125, 20);
            this.lblReceivers.Text = "Receivers (use ;):";
            // 
            // txtReceivers
            // 
            this.txtReceivers.Location = new System.Drawing.Point(140, 135);
            this.txtReceivers.Name = "txtReceivers";
            this.txtReceivers.Size = new System.Drawing.Size(240, 21);
            // 
            // chkAlarm
            // 
            this.chkAlarm.Location = new System.Drawing.Point(140, 165);
            this.chkAlarm.Name = "chkAlarm";
            this.chkAlarm.Size = new System.Drawing.Size(240, 22);
            this.chkAlarm.Text = "Send e-mail on alarm";
            this.chkAlarm.UseVisualStyleBackColor = true;
            // 
            // chk1by1
            // 
            this.chk1by1.Location = new System.Drawing.Point(140, 190);
            this.chk1by1.Name = "chk1by1";
            this.chk1by1.Size = new System.Drawing.Size(240, 22);
            this.chk1by1.Text = "Send to each receiver one by one";
            this.chk1by1.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(305, 222);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 227);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(285, 20);
            // 
            // Email
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 260);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chk1by1);
            this.Controls.Add(this.chkAlarm);
            this.Controls.Add(this.txtReceivers);
            this.Controls.Add(this.lblReceivers);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtSender);
            this.Controls.Add(this.lblSender);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Email";
            this.Text = "E-mail settings";
            this.Load += new System.EventHandler(this.Email_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblReceivers;
        private System.Windows.Forms.TextBox txtReceivers;
        private System.Windows.Forms.CheckBox chkAlarm;
        private System.Windows.Forms.CheckBox chk1by1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMessage;
    }
}
