namespace _1W340
{
    partial class Model_Settings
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbRealtimedata = new System.Windows.Forms.CheckBox();
            this.ckbLog = new System.Windows.Forms.CheckBox();
            this.ckbRealCurve = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbRealCurve);
            this.groupBox1.Controls.Add(this.ckbLog);
            this.groupBox1.Controls.Add(this.ckbRealtimedata);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模块";
            // 
            // ckbRealtimedata
            // 
            this.ckbRealtimedata.AutoSize = true;
            this.ckbRealtimedata.Location = new System.Drawing.Point(20, 25);
            this.ckbRealtimedata.Name = "ckbRealtimedata";
            this.ckbRealtimedata.Size = new System.Drawing.Size(72, 16);
            this.ckbRealtimedata.TabIndex = 0;
            this.ckbRealtimedata.Text = "实时数据";
            this.ckbRealtimedata.UseVisualStyleBackColor = true;
            // 
            // ckbLog
            // 
            this.ckbLog.AutoSize = true;
            this.ckbLog.Location = new System.Drawing.Point(20, 52);
            this.ckbLog.Name = "ckbLog";
            this.ckbLog.Size = new System.Drawing.Size(48, 16);
            this.ckbLog.TabIndex = 1;
            this.ckbLog.Text = "日志";
            this.ckbLog.UseVisualStyleBackColor = true;
            // 
            // ckbRealCurve
            // 
            this.ckbRealCurve.AutoSize = true;
            this.ckbRealCurve.Location = new System.Drawing.Point(20, 79);
            this.ckbRealCurve.Name = "ckbRealCurve";
            this.ckbRealCurve.Size = new System.Drawing.Size(72, 16);
            this.ckbRealCurve.TabIndex = 2;
            this.ckbRealCurve.Text = "实时曲线";
            this.ckbRealCurve.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(162, 132);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Model_Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 170);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Model_Settings";
            this.Text = "模块设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbRealtimedata;
        private System.Windows.Forms.CheckBox ckbLog;
        private System.Windows.Forms.CheckBox ckbRealCurve;
        private System.Windows.Forms.Button btnSave;
    }
}
