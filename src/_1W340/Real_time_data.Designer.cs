namespace _1W340
{
    partial class Real_time_data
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Real_time_data));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rowUnitView1 = new MultiHeaderDataGridView.RowUnitView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowUnitView2 = new MultiHeaderDataGridView.RowUnitView();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMaxVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMinVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAvgVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAvgValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitView2)).BeginInit();
            this.SuspendLayout();
            // 
            // rowUnitView1
            // 
            this.rowUnitView1.AllowUserToAddRows = false;
            this.rowUnitView1.AllowUserToDeleteRows = false;
            this.rowUnitView1.AllowUserToOrderColumns = true;
            this.rowUnitView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.rowUnitView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.rowUnitView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rowUnitView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.rowUnitView1, "rowUnitView1");
            this.rowUnitView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.rowUnitView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12});
            this.rowUnitView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowUnitView1.MultiSelect = false;
            this.rowUnitView1.Name = "rowUnitView1";
            this.rowUnitView1.ReadOnly = true;
            this.rowUnitView1.RowHeadersVisible = false;
            this.rowUnitView1.RowTemplate.Height = 26;
            this.rowUnitView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.rowUnitView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.rowUnitView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rowUnitView1_CellContentClick);
            this.rowUnitView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rowUnitView1_KeyPress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MaxToolStripMenuItem,
            this.MinToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // MaxToolStripMenuItem
            // 
            this.MaxToolStripMenuItem.Name = "MaxToolStripMenuItem";
            resources.ApplyResources(this.MaxToolStripMenuItem, "MaxToolStripMenuItem");
            this.MaxToolStripMenuItem.Click += new System.EventHandler(this.MaxToolStripMenuItem_Click);
            // 
            // MinToolStripMenuItem
            // 
            this.MinToolStripMenuItem.Name = "MinToolStripMenuItem";
            resources.ApplyResources(this.MinToolStripMenuItem, "MinToolStripMenuItem");
            this.MinToolStripMenuItem.Click += new System.EventHandler(this.MinToolStripMenuItem_Click);
            // 
            // rowUnitView2
            // 
            this.rowUnitView2.AllowUserToAddRows = false;
            this.rowUnitView2.AllowUserToDeleteRows = false;
            this.rowUnitView2.AllowUserToResizeRows = false;
            this.rowUnitView2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rowUnitView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.rowUnitView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowUnitView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clName,
            this.clIp,
            this.dataGridViewTextBoxColumn3,
            this.clVoltage,
            this.clMaxVoltage,
            this.clMinVoltage,
            this.clAvgVoltage,
            this.clValue,
            this.clMaxValue,
            this.clMinValue,
            this.clAvgValue});
            resources.ApplyResources(this.rowUnitView2, "rowUnitView2");
            this.rowUnitView2.MultiSelect = false;
            this.rowUnitView2.Name = "rowUnitView2";
            this.rowUnitView2.ReadOnly = true;
            this.rowUnitView2.RowHeadersVisible = false;
            this.rowUnitView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // clName
            // 
            this.clName.FillWeight = 54.16244F;
            resources.ApplyResources(this.clName, "clName");
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // clIp
            // 
            this.clIp.FillWeight = 558.3756F;
            resources.ApplyResources(this.clIp, "clIp");
            this.clIp.Name = "clIp";
            this.clIp.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 54.16244F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // clVoltage
            // 
            this.clVoltage.FillWeight = 54.16244F;
            resources.ApplyResources(this.clVoltage, "clVoltage");
            this.clVoltage.Name = "clVoltage";
            this.clVoltage.ReadOnly = true;
            // 
            // clMaxVoltage
            // 
            this.clMaxVoltage.FillWeight = 54.16244F;
            resources.ApplyResources(this.clMaxVoltage, "clMaxVoltage");
            this.clMaxVoltage.Name = "clMaxVoltage";
            this.clMaxVoltage.ReadOnly = true;
            // 
            // clMinVoltage
            // 
            this.clMinVoltage.FillWeight = 54.16244F;
            resources.ApplyResources(this.clMinVoltage, "clMinVoltage");
            this.clMinVoltage.Name = "clMinVoltage";
            this.clMinVoltage.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 558.3756F;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // clAvgVoltage
            // 
            this.clAvgVoltage.FillWeight = 54.16244F;
            resources.ApplyResources(this.clAvgVoltage, "clAvgVoltage");
            this.clAvgVoltage.Name = "clAvgVoltage";
            this.clAvgVoltage.ReadOnly = true;
            // 
            // clValue
            // 
            resources.ApplyResources(this.clValue, "clValue");
            this.clValue.Name = "clValue";
            this.clValue.ReadOnly = true;
            // 
            // clMaxValue
            // 
            resources.ApplyResources(this.clMaxValue, "clMaxValue");
            this.clMaxValue.Name = "clMaxValue";
            this.clMaxValue.ReadOnly = true;
            // 
            // clMinValue
            // 
            resources.ApplyResources(this.clMinValue, "clMinValue");
            this.clMinValue.Name = "clMinValue";
            this.clMinValue.ReadOnly = true;
            // 
            // clAvgValue
            // 
            resources.ApplyResources(this.clAvgValue, "clAvgValue");
            this.clAvgValue.Name = "clAvgValue";
            this.clAvgValue.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.FillWeight = 54.16244F;
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            resources.ApplyResources(this.Column12, "Column12");
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Real_time_data
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rowUnitView2);
            this.Controls.Add(this.rowUnitView1);
            this.Name = "Real_time_data";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Real_time_data_FormClosing);
            this.Load += new System.EventHandler(this.Real_time_data_Load);
            this.Resize += new System.EventHandler(this.Real_time_data_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMaxVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMinVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAvgVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAvgValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MinToolStripMenuItem;
        public MultiHeaderDataGridView.RowUnitView rowUnitView1;
        public MultiHeaderDataGridView.RowUnitView rowUnitView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    }
}
