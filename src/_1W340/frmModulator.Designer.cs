namespace _1W340
{
    partial class frmModulator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModulator));
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLearning = new System.Windows.Forms.Button();
            this.btnCold = new System.Windows.Forms.Button();
            this.btnWet = new System.Windows.Forms.Button();
            this.btnHot = new System.Windows.Forms.Button();
            this.btnwind = new System.Windows.Forms.Button();
            this.btnSpeed = new System.Windows.Forms.Button();
            this.btnSpeed1 = new System.Windows.Forms.Button();
            this.btnSpeed3 = new System.Windows.Forms.Button();
            this.btnSpeed2 = new System.Windows.Forms.Button();
            this.btnTo = new System.Windows.Forms.Button();
            this.btnTomanual = new System.Windows.Forms.Button();
            this.cbbBrand = new System.Windows.Forms.ComboBox();
            this.cbbmodel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTemAdjust = new System.Windows.Forms.Button();
            this.gbEnter1 = new System.Windows.Forms.GroupBox();
            this.txtMom = new System.Windows.Forms.TextBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtC = new System.Windows.Forms.TextBox();
            this.txtCvalue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbEnter2 = new System.Windows.Forms.GroupBox();
            this.LVCodeItem = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCodeName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbCode = new System.Windows.Forms.ComboBox();
            this.btnLaunch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ddrSeacIp = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbEnter1.SuspendLayout();
            this.gbEnter2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnLearning
            // 
            resources.ApplyResources(this.btnLearning, "btnLearning");
            this.btnLearning.Name = "btnLearning";
            this.btnLearning.UseVisualStyleBackColor = true;
            this.btnLearning.Click += new System.EventHandler(this.btnLearning_Click);
            // 
            // btnCold
            // 
            resources.ApplyResources(this.btnCold, "btnCold");
            this.btnCold.Name = "btnCold";
            this.btnCold.UseVisualStyleBackColor = true;
            this.btnCold.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnWet
            // 
            resources.ApplyResources(this.btnWet, "btnWet");
            this.btnWet.Name = "btnWet";
            this.btnWet.UseVisualStyleBackColor = true;
            this.btnWet.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnHot
            // 
            resources.ApplyResources(this.btnHot, "btnHot");
            this.btnHot.Name = "btnHot";
            this.btnHot.UseVisualStyleBackColor = true;
            this.btnHot.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnwind
            // 
            resources.ApplyResources(this.btnwind, "btnwind");
            this.btnwind.Name = "btnwind";
            this.btnwind.UseVisualStyleBackColor = true;
            this.btnwind.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnSpeed
            // 
            resources.ApplyResources(this.btnSpeed, "btnSpeed");
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.UseVisualStyleBackColor = true;
            this.btnSpeed.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnSpeed1
            // 
            resources.ApplyResources(this.btnSpeed1, "btnSpeed1");
            this.btnSpeed1.Name = "btnSpeed1";
            this.btnSpeed1.UseVisualStyleBackColor = true;
            this.btnSpeed1.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnSpeed3
            // 
            resources.ApplyResources(this.btnSpeed3, "btnSpeed3");
            this.btnSpeed3.Name = "btnSpeed3";
            this.btnSpeed3.UseVisualStyleBackColor = true;
            this.btnSpeed3.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnSpeed2
            // 
            resources.ApplyResources(this.btnSpeed2, "btnSpeed2");
            this.btnSpeed2.Name = "btnSpeed2";
            this.btnSpeed2.UseVisualStyleBackColor = true;
            this.btnSpeed2.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnTo
            // 
            resources.ApplyResources(this.btnTo, "btnTo");
            this.btnTo.Name = "btnTo";
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // btnTomanual
            // 
            resources.ApplyResources(this.btnTomanual, "btnTomanual");
            this.btnTomanual.Name = "btnTomanual";
            this.btnTomanual.UseVisualStyleBackColor = true;
            this.btnTomanual.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // cbbBrand
            // 
            this.cbbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBrand.FormattingEnabled = true;
            resources.ApplyResources(this.cbbBrand, "cbbBrand");
            this.cbbBrand.Name = "cbbBrand";
            this.cbbBrand.SelectedIndexChanged += new System.EventHandler(this.cbbBrand_SelectedIndexChanged);
            // 
            // cbbmodel
            // 
            this.cbbmodel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbmodel.FormattingEnabled = true;
            resources.ApplyResources(this.cbbmodel, "cbbmodel");
            this.cbbmodel.Name = "cbbmodel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnTemAdjust
            // 
            resources.ApplyResources(this.btnTemAdjust, "btnTemAdjust");
            this.btnTemAdjust.Name = "btnTemAdjust";
            this.btnTemAdjust.UseVisualStyleBackColor = true;
            this.btnTemAdjust.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // gbEnter1
            // 
            this.gbEnter1.Controls.Add(this.txtMom);
            this.gbEnter1.Controls.Add(this.btnYes);
            this.gbEnter1.Controls.Add(this.label7);
            this.gbEnter1.Controls.Add(this.txtC);
            this.gbEnter1.Controls.Add(this.txtCvalue);
            this.gbEnter1.Controls.Add(this.label5);
            this.gbEnter1.Controls.Add(this.btnSpeed3);
            this.gbEnter1.Controls.Add(this.btnTemAdjust);
            this.gbEnter1.Controls.Add(this.label1);
            this.gbEnter1.Controls.Add(this.btnOpen);
            this.gbEnter1.Controls.Add(this.cbbmodel);
            this.gbEnter1.Controls.Add(this.cbbBrand);
            this.gbEnter1.Controls.Add(this.btnCold);
            this.gbEnter1.Controls.Add(this.btnSpeed);
            this.gbEnter1.Controls.Add(this.btnTo);
            this.gbEnter1.Controls.Add(this.btnClose);
            this.gbEnter1.Controls.Add(this.btnSpeed2);
            this.gbEnter1.Controls.Add(this.btnWet);
            this.gbEnter1.Controls.Add(this.btnwind);
            this.gbEnter1.Controls.Add(this.btnSpeed1);
            this.gbEnter1.Controls.Add(this.btnTomanual);
            this.gbEnter1.Controls.Add(this.btnHot);
            resources.ApplyResources(this.gbEnter1, "gbEnter1");
            this.gbEnter1.Name = "gbEnter1";
            this.gbEnter1.TabStop = false;
            // 
            // txtMom
            // 
            resources.ApplyResources(this.txtMom, "txtMom");
            this.txtMom.Name = "txtMom";
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Name = "label7";
            // 
            // txtC
            // 
            this.txtC.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txtC, "txtC");
            this.txtC.Name = "txtC";
            this.txtC.ReadOnly = true;
            this.txtC.Enter += new System.EventHandler(this.txtC_Enter);
            // 
            // txtCvalue
            // 
            resources.ApplyResources(this.txtCvalue, "txtCvalue");
            this.txtCvalue.Name = "txtCvalue";
            this.txtCvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCvalue_KeyPress);
            this.txtCvalue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCvalue_KeyUp);
            this.txtCvalue.Leave += new System.EventHandler(this.txtCvalue_Leave);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // gbEnter2
            // 
            this.gbEnter2.Controls.Add(this.LVCodeItem);
            this.gbEnter2.Controls.Add(this.label4);
            this.gbEnter2.Controls.Add(this.label12);
            this.gbEnter2.Controls.Add(this.txtCodeName);
            this.gbEnter2.Controls.Add(this.label3);
            this.gbEnter2.Controls.Add(this.cbbCode);
            this.gbEnter2.Controls.Add(this.btnLaunch);
            this.gbEnter2.Controls.Add(this.btnLearning);
            this.gbEnter2.Controls.Add(this.label2);
            resources.ApplyResources(this.gbEnter2, "gbEnter2");
            this.gbEnter2.Name = "gbEnter2";
            this.gbEnter2.TabStop = false;
            // 
            // LVCodeItem
            // 
            this.LVCodeItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.LVCodeItem.FullRowSelect = true;
            this.LVCodeItem.GridLines = true;
            resources.ApplyResources(this.LVCodeItem, "LVCodeItem");
            this.LVCodeItem.MultiSelect = false;
            this.LVCodeItem.Name = "LVCodeItem";
            this.LVCodeItem.UseCompatibleStateImageBehavior = false;
            this.LVCodeItem.View = System.Windows.Forms.View.Details;
            this.LVCodeItem.Click += new System.EventHandler(this.LVCodeItem_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtCodeName
            // 
            resources.ApplyResources(this.txtCodeName, "txtCodeName");
            this.txtCodeName.Name = "txtCodeName";
            this.txtCodeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodeName_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbbCode
            // 
            this.cbbCode.DropDownHeight = 120;
            this.cbbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCode.DropDownWidth = 53;
            this.cbbCode.FormattingEnabled = true;
            resources.ApplyResources(this.cbbCode, "cbbCode");
            this.cbbCode.Items.AddRange(new object[] {
            resources.GetString("cbbCode.Items"),
            resources.GetString("cbbCode.Items1"),
            resources.GetString("cbbCode.Items2"),
            resources.GetString("cbbCode.Items3"),
            resources.GetString("cbbCode.Items4"),
            resources.GetString("cbbCode.Items5"),
            resources.GetString("cbbCode.Items6"),
            resources.GetString("cbbCode.Items7"),
            resources.GetString("cbbCode.Items8"),
            resources.GetString("cbbCode.Items9"),
            resources.GetString("cbbCode.Items10"),
            resources.GetString("cbbCode.Items11"),
            resources.GetString("cbbCode.Items12"),
            resources.GetString("cbbCode.Items13"),
            resources.GetString("cbbCode.Items14"),
            resources.GetString("cbbCode.Items15"),
            resources.GetString("cbbCode.Items16"),
            resources.GetString("cbbCode.Items17"),
            resources.GetString("cbbCode.Items18"),
            resources.GetString("cbbCode.Items19"),
            resources.GetString("cbbCode.Items20"),
            resources.GetString("cbbCode.Items21"),
            resources.GetString("cbbCode.Items22"),
            resources.GetString("cbbCode.Items23"),
            resources.GetString("cbbCode.Items24"),
            resources.GetString("cbbCode.Items25"),
            resources.GetString("cbbCode.Items26"),
            resources.GetString("cbbCode.Items27"),
            resources.GetString("cbbCode.Items28"),
            resources.GetString("cbbCode.Items29"),
            resources.GetString("cbbCode.Items30"),
            resources.GetString("cbbCode.Items31"),
            resources.GetString("cbbCode.Items32"),
            resources.GetString("cbbCode.Items33"),
            resources.GetString("cbbCode.Items34"),
            resources.GetString("cbbCode.Items35"),
            resources.GetString("cbbCode.Items36"),
            resources.GetString("cbbCode.Items37"),
            resources.GetString("cbbCode.Items38"),
            resources.GetString("cbbCode.Items39"),
            resources.GetString("cbbCode.Items40"),
            resources.GetString("cbbCode.Items41"),
            resources.GetString("cbbCode.Items42"),
            resources.GetString("cbbCode.Items43"),
            resources.GetString("cbbCode.Items44"),
            resources.GetString("cbbCode.Items45"),
            resources.GetString("cbbCode.Items46"),
            resources.GetString("cbbCode.Items47"),
            resources.GetString("cbbCode.Items48"),
            resources.GetString("cbbCode.Items49"),
            resources.GetString("cbbCode.Items50"),
            resources.GetString("cbbCode.Items51"),
            resources.GetString("cbbCode.Items52"),
            resources.GetString("cbbCode.Items53"),
            resources.GetString("cbbCode.Items54"),
            resources.GetString("cbbCode.Items55"),
            resources.GetString("cbbCode.Items56"),
            resources.GetString("cbbCode.Items57"),
            resources.GetString("cbbCode.Items58"),
            resources.GetString("cbbCode.Items59"),
            resources.GetString("cbbCode.Items60"),
            resources.GetString("cbbCode.Items61"),
            resources.GetString("cbbCode.Items62"),
            resources.GetString("cbbCode.Items63"),
            resources.GetString("cbbCode.Items64")});
            this.cbbCode.Name = "cbbCode";
            // 
            // btnLaunch
            // 
            resources.ApplyResources(this.btnLaunch, "btnLaunch");
            this.btnLaunch.Name = "btnLaunch";
            this.btnLaunch.UseVisualStyleBackColor = true;
            this.btnLaunch.Click += new System.EventHandler(this.btnbtnAll_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ddrSeacIp
            // 
            this.ddrSeacIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddrSeacIp.FormattingEnabled = true;
            resources.ApplyResources(this.ddrSeacIp, "ddrSeacIp");
            this.ddrSeacIp.Name = "ddrSeacIp";
            this.ddrSeacIp.SelectedIndexChanged += new System.EventHandler(this.ddrSeacIp_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // frmModulator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEnter2);
            this.Controls.Add(this.gbEnter1);
            this.Controls.Add(this.ddrSeacIp);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModulator";
            this.Load += new System.EventHandler(this.frmModulator_Load);
            this.gbEnter1.ResumeLayout(false);
            this.gbEnter1.PerformLayout();
            this.gbEnter2.ResumeLayout(false);
            this.gbEnter2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLearning;
        private System.Windows.Forms.Button btnCold;
        private System.Windows.Forms.Button btnWet;
        private System.Windows.Forms.Button btnHot;
        private System.Windows.Forms.Button btnwind;
        private System.Windows.Forms.Button btnSpeed;
        private System.Windows.Forms.Button btnSpeed1;
        private System.Windows.Forms.Button btnSpeed3;
        private System.Windows.Forms.Button btnSpeed2;
        private System.Windows.Forms.Button btnTo;
        private System.Windows.Forms.Button btnTomanual;
        private System.Windows.Forms.ComboBox cbbBrand;
        private System.Windows.Forms.ComboBox cbbmodel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTemAdjust;
        private System.Windows.Forms.GroupBox gbEnter1;
        private System.Windows.Forms.GroupBox gbEnter2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbbCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCodeName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnLaunch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView LVCodeItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox ddrSeacIp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCvalue;
        private System.Windows.Forms.TextBox txtC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMom;
        private System.Windows.Forms.Button btnYes;
    }
}
