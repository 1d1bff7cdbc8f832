namespace _1W340
{
    partial class SelectDevice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDevice));
            this.button1 = new System.Windows.Forms.Button();
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.txtendSearchIP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbeginSearchIP = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pbar
            // 
            resources.ApplyResources(this.pbar, "pbar");
            this.pbar.Name = "pbar";
            // 
            // txtendSearchIP
            // 
            resources.ApplyResources(this.txtendSearchIP, "txtendSearchIP");
            this.txtendSearchIP.Name = "txtendSearchIP";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtbeginSearchIP
            // 
            resources.ApplyResources(this.txtbeginSearchIP, "txtbeginSearchIP");
            this.txtbeginSearchIP.Name = "txtbeginSearchIP";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // SelectDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pbar);
            this.Controls.Add(this.txtendSearchIP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtbeginSearchIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectDevice_FormClosing);
            this.Load += new System.EventHandler(this.SelectDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar pbar;
        private System.Windows.Forms.TextBox txtendSearchIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbeginSearchIP;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        public  System.Net.Sockets.TcpClient tcpclient;
        private System.Threading.ManualResetEvent done;
        public System.Net.Sockets.NetworkStream ns;
        private System.Threading.ManualResetEvent allDone = new System.Threading.ManualResetEvent(false); // 是否停止所有连接设备
        private IPClass ipclass = new IPClass(); // 开始IP对象
        public MainForm mianForm; // 设置父窗体对象
        private System.Threading.Thread thread;
        public byte[] refdata;
        public string banben;
        public System.Collections.Generic.List<TcpTest.Model.TantouModel> list = new System.Collections.Generic.List<TcpTest.Model.TantouModel>();
        public byte[] tantou;
        private int i = 0; // 设置标志标识是否暂停
        private object o = new object(); // 同步标识
        private string ip1; // 当前连接的ip地址
        private int num; // 输入的ip个数
        private int oneIP1; // 前4个ip段
        private int oneIP2;
        private int oneIP3;
        private int oneIP4;
        private int twoIP1; // 后4个ip段
        private int twoIP2;
        private int twoIP3;
        private int twoIP4;
        private System.Windows.Forms.Button button4;
        public System.Drawing.Color textcolor;
        public bool isred=false;
    }
}
