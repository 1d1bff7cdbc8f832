namespace _1W340
{
    partial class HelpForm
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.BackColor = System.Drawing.SystemColors.Window;
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.Location = new System.Drawing.Point(0, 0);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(480, 320);
            this.txtHelp.TabIndex = 0;
            this.txtHelp.Text =
                "1. 启动时选择\"加载已保存的设备\"连接上次保存的设备, 或选择\"搜索设备\"在网络中查找设备。\r\n\r\n" +
                "2. 选择找到的设备并添加; 也可以在设备菜单中按IP地址添加设备。\r\n\r\n" +
                "3. 点击启动开始读取设备, 点击停止暂停读取。读取间隔在设置中设定。\r\n\r\n" +
                "4. 在设置中设定探头的上下限; 读数超出上下限时产生告警(如已开启, 播放声音并发送邮件)。\r\n\r\n" +
                "5. 读数显示在实时数据、日志和曲线窗口中, 并写入数据文件。";
            // 
            // HelpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.txtHelp);
            this.Name = "HelpForm";
            this.Text = "说明";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
    }
}
