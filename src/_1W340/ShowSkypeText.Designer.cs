namespace _1W340
{
    partial class ShowSkypeText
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
            this.label1 = new System.Windows.Forms.Label();
            this.ckbNotRemind = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(520, 60);
            this.label1.Text = "Skype监控需要程序目录中的辅助程序 SkypeForWindows.exe,\r\n" +
                               "并且需要安装并登录Skype。\r\n" +
                               "之后Skype联系人可以通过辅助程序查询设备的当前读数和统计数据。";
            // 
            // ckbNotRemind
            // 
            this.ckbNotRemind.AutoSize = true;
            this.ckbNotRemind.Location = new System.Drawing.Point(22, 95);
            this.ckbNotRemind.Name = "ckbNotRemind";
            this.ckbNotRemind.Size = new System.Drawing.Size(84, 16);
            this.ckbNotRemind.TabIndex = 1;
            this.ckbNotRemind.Text = "不再提醒";
            this.ckbNotRemind.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(450, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ShowSkypeText
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 130);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ckbNotRemind);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowSkypeText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbNotRemind;
        private System.Windows.Forms.Button btnOK;
    }
}
