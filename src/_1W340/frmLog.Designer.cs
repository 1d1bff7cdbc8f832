namespace _1W340
{
    partial class frmLog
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
            this.lstAlarm = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstAlarm
            // 
            this.lstAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstAlarm.FormattingEnabled = true;
            this.lstAlarm.IntegralHeight = false;
            this.lstAlarm.Location = new System.Drawing.Point(12, 12);
            this.lstAlarm.Name = "lstAlarm";
            this.lstAlarm.Size = new System.Drawing.Size(460, 300);
            // 
            // frmLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 324);
            this.Controls.Add(this.lstAlarm);
            this.Name = "frmLog";
            this.Text = "Alarm";
            this.Load += new System.EventHandler(this.frmLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lstAlarm;
    }
}
