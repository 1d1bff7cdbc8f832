namespace _1W340
{
    partial class ShowData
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
            this.components = new System.ComponentModel.Container();
            this.gvData = new System.Windows.Forms.DataGridView();
            this.colDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProbe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // gvData
            // 
            this.gvData.AllowUserToAddRows = false;
            this.gvData.AllowUserToDeleteRows = false;
            this.gvData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevice,
            this.colIp,
            this.colProbe,
            this.colTem,
            this.colHum});
            this.gvData.Location = new System.Drawing.Point(12, 12);
            this.gvData.Name = "gvData";
            this.gvData.ReadOnly = true;
            this.gvData.RowHeadersVisible = false;
            this.gvData.Size = new System.Drawing.Size(560, 340);
            // 
            // colDevice
            // 
            this.colDevice.HeaderText = "Device name";
            this.colDevice.Name = "colDevice";
            this.colDevice.ReadOnly = true;
            this.colDevice.Width = 120;
            // 
            // colIp
            // 
            this.colIp.HeaderText = "IP";
            this.colIp.Name = "colIp";
            this.colIp.ReadOnly = true;
            this.colIp.Width = 110;
            // 
            // colProbe
            // 
            this.colProbe.HeaderText = "Probe";
            this.colProbe.Name = "colProbe";
            this.colProbe.ReadOnly = true;
            this.colProbe.Width = 110;
            // 
            // colTem
            // 
            this.colTem.HeaderText = "Temperature";
            this.colTem.Name = "colTem";
            this.colTem.ReadOnly = true;
            this.colTem.Width = 90;
            // 
            // colHum
            // 
            this.colHum.HeaderText = "Humidity";
            this.colHum.Name = "colHum";
            this.colHum.ReadOnly = true;
            this.colHum.Width = 90;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ShowData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 364);
            this.Controls.Add(this.gvData);
            this.Name = "ShowData";
            this.Text = "Real-time data";
            this.Load += new System.EventHandler(this.ShowData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProbe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHum;
        private System.Windows.Forms.Timer timer1;
    }
}
