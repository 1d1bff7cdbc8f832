namespace _1W340
{
    partial class Help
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
                "1W340 用于监控网络中的温度、湿度和电压设备。\r\n\r\n" +
                "设备: 在网络中搜索设备, 或按IP地址添加设备; 设备会被保存, 下次启动时可以加载。可以修改设备名称、删除设备, 以及修改设备的网络设置(主机地址、网关、子网掩码)。\r\n\r\n" +
                "启动/停止: 启动后按设定的间隔读取所有设备, 停止则暂停读取。\r\n\r\n" +
                "窗口: 实时数据、日志和曲线窗口显示每台设备的读数。\r\n\r\n" +
                "设置: 读取间隔、单位、日志文件、探头上下限、定时重启和语言。\r\n\r\n" +
                "告警: 读数超出上限或下限时, 程序可以播放声音并发送邮件; 告警日志列出以往的告警。";
            // 
            // Help
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.txtHelp);
            this.Name = "Help";
            this.Text = "帮助";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Help_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
    }
}
