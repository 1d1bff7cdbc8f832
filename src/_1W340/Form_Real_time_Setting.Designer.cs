namespace _1W340
{
    partial class Form_Real_time_Setting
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
            this.ckbIsOneForm = new System.Windows.Forms.CheckBox();
            this.ckbIsAll = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckbIsOneForm
            // 
            this.ckbIsOneForm.AutoSize = true;
            this.ckbIsOneForm.Location = new System.Drawing.Point(20, 20);
            this.ckbIsOneForm.Name = "ckbIsOneForm";
            this.ckbIsOneForm.Size = new System.Drawing.Size(168, 16);
            this.ckbIsOneForm.TabIndex = 0;
            this.ckbIsOneForm.Text = "所有设备显示在一个表格中";
            this.ckbIsOneForm.UseVisualStyleBackColor = true;
            // 
            // ckbIsAll
            // 
            this.ckbIsAll.AutoSize = true;
            this.ckbIsAll.Location = new System.Drawing.Point(20, 50);
            this.ckbIsAll.Name = "ckbIsAll";
            this.ckbIsAll.Size = new System.Drawing.Size(204, 16);
            this.ckbIsAll.TabIndex = 1;
            this.ckbIsAll.Text = "主窗口最小化时显示大字数据窗口";
            this.ckbIsAll.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(252, 85);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Form_Real_time_Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 125);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ckbIsAll);
            this.Controls.Add(this.ckbIsOneForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Real_time_Setting";
            this.Text = "实时界面设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox ckbIsOneForm;
        private System.Windows.Forms.CheckBox ckbIsAll;
        private System.Windows.Forms.Button btnSave;
    }
}
