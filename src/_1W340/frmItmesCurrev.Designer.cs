namespace _1W340
{
    partial class frmItmesCurrev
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItmesCurrev));
            this.axchartHum = new AxTeeChart.AxTChart();
            this.axchartTemp = new AxTeeChart.AxTChart();
            ((System.ComponentModel.ISupportInitialize)(this.axchartHum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axchartTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // axchartHum
            // 
            resources.ApplyResources(this.axchartHum, "axchartHum");
            this.axchartHum.Name = "axchartHum";
            this.axchartHum.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axchartHum.OcxState")));
            // 
            // axchartTemp
            // 
            resources.ApplyResources(this.axchartTemp, "axchartTemp");
            this.axchartTemp.Name = "axchartTemp";
            this.axchartTemp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axchartTemp.OcxState")));
            // 
            // frmItmesCurrev
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.axchartHum);
            this.Controls.Add(this.axchartTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmItmesCurrev";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItmesCurrev_FormClosing);
            this.Load += new System.EventHandler(this.frmItmesCurrev_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axchartHum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axchartTemp)).EndInit();
            this.ResumeLayout(false);
        }

        private AxTeeChart.AxTChart axchartTemp;
        private AxTeeChart.AxTChart axchartHum;
    }
}
