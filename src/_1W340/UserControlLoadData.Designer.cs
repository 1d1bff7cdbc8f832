namespace _1W340
{
    partial class UserControlLoadData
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CtorldataView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CtorldataView)).BeginInit();
            this.SuspendLayout();
            // 
            // CtorldataView
            // 
            this.CtorldataView.AllowUserToAddRows = false;
            this.CtorldataView.AllowUserToDeleteRows = false;
            this.CtorldataView.AllowUserToResizeColumns = false;
            this.CtorldataView.AllowUserToResizeRows = false;
            this.CtorldataView.BackgroundColor = System.Drawing.Color.White;
            this.CtorldataView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CtorldataView.ColumnHeadersVisible = false;
            this.CtorldataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.CtorldataView.DefaultCellStyle = dataGridViewCellStyle1;
            this.CtorldataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtorldataView.Location = new System.Drawing.Point(0, 0);
            this.CtorldataView.MultiSelect = false;
            this.CtorldataView.Name = "CtorldataView";
            this.CtorldataView.ReadOnly = true;
            this.CtorldataView.RowHeadersVisible = false;
            this.CtorldataView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CtorldataView.Size = new System.Drawing.Size(200, 150);
            this.CtorldataView.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserControlLoadData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CtorldataView);
            this.Name = "UserControlLoadData";
            this.Size = new System.Drawing.Size(200, 150);
            ((System.ComponentModel.ISupportInitialize)(this.CtorldataView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DataGridView CtorldataView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
