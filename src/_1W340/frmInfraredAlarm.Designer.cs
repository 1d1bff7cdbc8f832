namespace _1W340
{
    partial class frmInfraredAlarm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfraredAlarm));
            this.txtLatemin = new System.Windows.Forms.TextBox();
            this.lblLatemin = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblmin = new System.Windows.Forms.Label();
            this.lblmax = new System.Windows.Forms.Label();
            this.lblLatemax = new System.Windows.Forms.Label();
            this.txtLatemax = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.gbSet = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudSendTime = new System.Windows.Forms.NumericUpDown();
            this.nudSendNumber = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.gb3cbbCode = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb3rbOFF = new System.Windows.Forms.RadioButton();
            this.gb3rbOpen = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.gb3cb5 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gb3cb6 = new System.Windows.Forms.CheckBox();
            this.gb3cb4 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gb3cb3 = new System.Windows.Forms.CheckBox();
            this.gb3cbFunction = new System.Windows.Forms.ComboBox();
            this.gb3txtTemp = new System.Windows.Forms.TextBox();
            this.gb3cb2 = new System.Windows.Forms.CheckBox();
            this.gb3cbwind = new System.Windows.Forms.ComboBox();
            this.gb3cb1 = new System.Windows.Forms.CheckBox();
            this.gb3cbShake = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.gb2cbbCode = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gb2rbOFF = new System.Windows.Forms.RadioButton();
            this.gb2rbOpen = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.gb2cb5 = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.gb2cb6 = new System.Windows.Forms.CheckBox();
            this.gb2cb4 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.gb2cb3 = new System.Windows.Forms.CheckBox();
            this.gb2cbFunction = new System.Windows.Forms.ComboBox();
            this.gb2txtTemp = new System.Windows.Forms.TextBox();
            this.gb2cb2 = new System.Windows.Forms.CheckBox();
            this.gb2cbwind = new System.Windows.Forms.ComboBox();
            this.gb2cb1 = new System.Windows.Forms.CheckBox();
            this.gb2cbShake = new System.Windows.Forms.ComboBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.gb1cbbCode = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb1rbOFF = new System.Windows.Forms.RadioButton();
            this.gb1rbOpen = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.gb1cb5 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gb1cb6 = new System.Windows.Forms.CheckBox();
            this.gb1cb4 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gb1cb3 = new System.Windows.Forms.CheckBox();
            this.gb1cbFunction = new System.Windows.Forms.ComboBox();
            this.gb1txtTemp = new System.Windows.Forms.TextBox();
            this.gb1cb2 = new System.Windows.Forms.CheckBox();
            this.gb1cbwind = new System.Windows.Forms.ComboBox();
            this.gb1cb1 = new System.Windows.Forms.CheckBox();
            this.gb1cbShake = new System.Windows.Forms.ComboBox();
            this.gbChoose = new System.Windows.Forms.GroupBox();
            this.cbbSet = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cbbmodel = new System.Windows.Forms.ComboBox();
            this.cbbBrand = new System.Windows.Forms.ComboBox();
            this.cbTantou = new System.Windows.Forms.ComboBox();
            this.ddrSeacIp = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSendNumber)).BeginInit();
            this.gb3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gb1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbChoose.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLatemin
            // 
            resources.ApplyResources(this.txtLatemin, "txtLatemin");
            this.txtLatemin.Name = "txtLatemin";
            this.txtLatemin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAll_KeyPress);
            this.txtLatemin.Leave += new System.EventHandler(this.txtAll_Leave);
            // 
            // lblLatemin
            // 
            resources.ApplyResources(this.lblLatemin, "lblLatemin");
            this.lblLatemin.Name = "lblLatemin";
            // 
            // txtMin
            // 
            resources.ApplyResources(this.txtMin, "txtMin");
            this.txtMin.Name = "txtMin";
            this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAll_KeyPress);
            this.txtMin.Leave += new System.EventHandler(this.txtAll_Leave);
            // 
            // lblmin
            // 
            resources.ApplyResources(this.lblmin, "lblmin");
            this.lblmin.Name = "lblmin";
            // 
            // lblmax
            // 
            resources.ApplyResources(this.lblmax, "lblmax");
            this.lblmax.Name = "lblmax";
            // 
            // lblLatemax
            // 
            resources.ApplyResources(this.lblLatemax, "lblLatemax");
            this.lblLatemax.Name = "lblLatemax";
            // 
            // txtLatemax
            // 
            resources.ApplyResources(this.txtLatemax, "txtLatemax");
            this.txtLatemax.Name = "txtLatemax";
            this.txtLatemax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAll_KeyPress);
            this.txtLatemax.Leave += new System.EventHandler(this.txtAll_Leave);
            // 
            // txtMax
            // 
            resources.ApplyResources(this.txtMax, "txtMax");
            this.txtMax.Name = "txtMax";
            this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAll_KeyPress);
            this.txtMax.Leave += new System.EventHandler(this.txtAll_Leave);
            // 
            // gbSet
            // 
            this.gbSet.Controls.Add(this.groupBox1);
            this.gbSet.Controls.Add(this.gb3);
            this.gbSet.Controls.Add(this.btnSave);
            this.gbSet.Controls.Add(this.gb2);
            this.gbSet.Controls.Add(this.txtMin);
            this.gbSet.Controls.Add(this.gb1);
            this.gbSet.Controls.Add(this.lblmin);
            this.gbSet.Controls.Add(this.txtMax);
            this.gbSet.Controls.Add(this.lblLatemin);
            this.gbSet.Controls.Add(this.txtLatemax);
            this.gbSet.Controls.Add(this.txtLatemin);
            this.gbSet.Controls.Add(this.lblLatemax);
            this.gbSet.Controls.Add(this.lblmax);
            resources.ApplyResources(this.gbSet, "gbSet");
            this.gbSet.Name = "gbSet";
            this.gbSet.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudSendTime);
            this.groupBox1.Controls.Add(this.nudSendNumber);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // nudSendTime
            // 
            resources.ApplyResources(this.nudSendTime, "nudSendTime");
            this.nudSendTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudSendTime.Name = "nudSendTime";
            this.nudSendTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudSendNumber
            // 
            resources.ApplyResources(this.nudSendNumber, "nudSendNumber");
            this.nudSendNumber.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudSendNumber.Name = "nudSendNumber";
            this.nudSendNumber.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.gb3cbbCode);
            this.gb3.Controls.Add(this.panel2);
            this.gb3.Controls.Add(this.label4);
            this.gb3.Controls.Add(this.gb3cb5);
            this.gb3.Controls.Add(this.label5);
            this.gb3.Controls.Add(this.gb3cb6);
            this.gb3.Controls.Add(this.gb3cb4);
            this.gb3.Controls.Add(this.label6);
            this.gb3.Controls.Add(this.gb3cb3);
            this.gb3.Controls.Add(this.gb3cbFunction);
            this.gb3.Controls.Add(this.gb3txtTemp);
            this.gb3.Controls.Add(this.gb3cb2);
            this.gb3.Controls.Add(this.gb3cbwind);
            this.gb3.Controls.Add(this.gb3cb1);
            this.gb3.Controls.Add(this.gb3cbShake);
            resources.ApplyResources(this.gb3, "gb3");
            this.gb3.Name = "gb3";
            this.gb3.TabStop = false;
            // 
            // gb3cbbCode
            // 
            this.gb3cbbCode.DropDownHeight = 120;
            this.gb3cbbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb3cbbCode.DropDownWidth = 53;
            this.gb3cbbCode.FormattingEnabled = true;
            resources.ApplyResources(this.gb3cbbCode, "gb3cbbCode");
            this.gb3cbbCode.Items.AddRange(new object[] {
            resources.GetString("gb3cbbCode.Items"),
            resources.GetString("gb3cbbCode.Items1"),
            resources.GetString("gb3cbbCode.Items2"),
            resources.GetString("gb3cbbCode.Items3"),
            resources.GetString("gb3cbbCode.Items4"),
            resources.GetString("gb3cbbCode.Items5"),
            resources.GetString("gb3cbbCode.Items6"),
            resources.GetString("gb3cbbCode.Items7"),
            resources.GetString("gb3cbbCode.Items8"),
            resources.GetString("gb3cbbCode.Items9"),
            resources.GetString("gb3cbbCode.Items10"),
            resources.GetString("gb3cbbCode.Items11"),
            resources.GetString("gb3cbbCode.Items12"),
            resources.GetString("gb3cbbCode.Items13"),
            resources.GetString("gb3cbbCode.Items14"),
            resources.GetString("gb3cbbCode.Items15"),
            resources.GetString("gb3cbbCode.Items16"),
            resources.GetString("gb3cbbCode.Items17"),
            resources.GetString("gb3cbbCode.Items18"),
            resources.GetString("gb3cbbCode.Items19"),
            resources.GetString("gb3cbbCode.Items20"),
            resources.GetString("gb3cbbCode.Items21"),
            resources.GetString("gb3cbbCode.Items22"),
            resources.GetString("gb3cbbCode.Items23"),
            resources.GetString("gb3cbbCode.Items24"),
            resources.GetString("gb3cbbCode.Items25"),
            resources.GetString("gb3cbbCode.Items26"),
            resources.GetString("gb3cbbCode.Items27"),
            resources.GetString("gb3cbbCode.Items28"),
            resources.GetString("gb3cbbCode.Items29"),
            resources.GetString("gb3cbbCode.Items30"),
            resources.GetString("gb3cbbCode.Items31"),
            resources.GetString("gb3cbbCode.Items32"),
            resources.GetString("gb3cbbCode.Items33"),
            resources.GetString("gb3cbbCode.Items34"),
            resources.GetString("gb3cbbCode.Items35"),
            resources.GetString("gb3cbbCode.Items36"),
            resources.GetString("gb3cbbCode.Items37"),
            resources.GetString("gb3cbbCode.Items38"),
            resources.GetString("gb3cbbCode.Items39"),
            resources.GetString("gb3cbbCode.Items40"),
            resources.GetString("gb3cbbCode.Items41"),
            resources.GetString("gb3cbbCode.Items42"),
            resources.GetString("gb3cbbCode.Items43"),
            resources.GetString("gb3cbbCode.Items44"),
            resources.GetString("gb3cbbCode.Items45"),
            resources.GetString("gb3cbbCode.Items46"),
            resources.GetString("gb3cbbCode.Items47"),
            resources.GetString("gb3cbbCode.Items48"),
            resources.GetString("gb3cbbCode.Items49"),
            resources.GetString("gb3cbbCode.Items50"),
            resources.GetString("gb3cbbCode.Items51"),
            resources.GetString("gb3cbbCode.Items52"),
            resources.GetString("gb3cbbCode.Items53"),
            resources.GetString("gb3cbbCode.Items54"),
            resources.GetString("gb3cbbCode.Items55"),
            resources.GetString("gb3cbbCode.Items56"),
            resources.GetString("gb3cbbCode.Items57"),
            resources.GetString("gb3cbbCode.Items58"),
            resources.GetString("gb3cbbCode.Items59"),
            resources.GetString("gb3cbbCode.Items60"),
            resources.GetString("gb3cbbCode.Items61"),
            resources.GetString("gb3cbbCode.Items62"),
            resources.GetString("gb3cbbCode.Items63"),
            resources.GetString("gb3cbbCode.Items64")});
            this.gb3cbbCode.Name = "gb3cbbCode";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gb3rbOFF);
            this.panel2.Controls.Add(this.gb3rbOpen);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // gb3rbOFF
            // 
            resources.ApplyResources(this.gb3rbOFF, "gb3rbOFF");
            this.gb3rbOFF.Name = "gb3rbOFF";
            this.gb3rbOFF.TabStop = true;
            this.gb3rbOFF.UseVisualStyleBackColor = true;
            // 
            // gb3rbOpen
            // 
            resources.ApplyResources(this.gb3rbOpen, "gb3rbOpen");
            this.gb3rbOpen.Name = "gb3rbOpen";
            this.gb3rbOpen.TabStop = true;
            this.gb3rbOpen.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gb3cb5
            // 
            resources.ApplyResources(this.gb3cb5, "gb3cb5");
            this.gb3cb5.Name = "gb3cb5";
            this.gb3cb5.UseVisualStyleBackColor = true;
            this.gb3cb5.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // gb3cb6
            // 
            resources.ApplyResources(this.gb3cb6, "gb3cb6");
            this.gb3cb6.Name = "gb3cb6";
            this.gb3cb6.UseVisualStyleBackColor = true;
            this.gb3cb6.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // gb3cb4
            // 
            resources.ApplyResources(this.gb3cb4, "gb3cb4");
            this.gb3cb4.Name = "gb3cb4";
            this.gb3cb4.UseVisualStyleBackColor = true;
            this.gb3cb4.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gb3cb3
            // 
            resources.ApplyResources(this.gb3cb3, "gb3cb3");
            this.gb3cb3.Name = "gb3cb3";
            this.gb3cb3.UseVisualStyleBackColor = true;
            this.gb3cb3.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // gb3cbFunction
            // 
            this.gb3cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb3cbFunction.FormattingEnabled = true;
            this.gb3cbFunction.Items.AddRange(new object[] {
            resources.GetString("gb3cbFunction.Items"),
            resources.GetString("gb3cbFunction.Items1"),
            resources.GetString("gb3cbFunction.Items2"),
            resources.GetString("gb3cbFunction.Items3")});
            resources.ApplyResources(this.gb3cbFunction, "gb3cbFunction");
            this.gb3cbFunction.Name = "gb3cbFunction";
            // 
            // gb3txtTemp
            // 
            resources.ApplyResources(this.gb3txtTemp, "gb3txtTemp");
            this.gb3txtTemp.Name = "gb3txtTemp";
            this.gb3txtTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gbtxtTemp_KeyPress);
            this.gb3txtTemp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gbtxtTemp_KeyUp);
            this.gb3txtTemp.Leave += new System.EventHandler(this.gbtxtTemp_Leave);
            // 
            // gb3cb2
            // 
            resources.ApplyResources(this.gb3cb2, "gb3cb2");
            this.gb3cb2.Name = "gb3cb2";
            this.gb3cb2.UseVisualStyleBackColor = true;
            this.gb3cb2.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // gb3cbwind
            // 
            this.gb3cbwind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb3cbwind.FormattingEnabled = true;
            this.gb3cbwind.Items.AddRange(new object[] {
            resources.GetString("gb3cbwind.Items"),
            resources.GetString("gb3cbwind.Items1"),
            resources.GetString("gb3cbwind.Items2"),
            resources.GetString("gb3cbwind.Items3")});
            resources.ApplyResources(this.gb3cbwind, "gb3cbwind");
            this.gb3cbwind.Name = "gb3cbwind";
            // 
            // gb3cb1
            // 
            resources.ApplyResources(this.gb3cb1, "gb3cb1");
            this.gb3cb1.Name = "gb3cb1";
            this.gb3cb1.UseVisualStyleBackColor = true;
            this.gb3cb1.CheckedChanged += new System.EventHandler(this.gb3cb6_CheckedChanged);
            // 
            // gb3cbShake
            // 
            this.gb3cbShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb3cbShake.FormattingEnabled = true;
            this.gb3cbShake.Items.AddRange(new object[] {
            resources.GetString("gb3cbShake.Items"),
            resources.GetString("gb3cbShake.Items1")});
            resources.ApplyResources(this.gb3cbShake, "gb3cbShake");
            this.gb3cbShake.Name = "gb3cbShake";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.gb2cbbCode);
            this.gb2.Controls.Add(this.panel5);
            this.gb2.Controls.Add(this.label21);
            this.gb2.Controls.Add(this.gb2cb5);
            this.gb2.Controls.Add(this.label22);
            this.gb2.Controls.Add(this.gb2cb6);
            this.gb2.Controls.Add(this.gb2cb4);
            this.gb2.Controls.Add(this.label23);
            this.gb2.Controls.Add(this.gb2cb3);
            this.gb2.Controls.Add(this.gb2cbFunction);
            this.gb2.Controls.Add(this.gb2txtTemp);
            this.gb2.Controls.Add(this.gb2cb2);
            this.gb2.Controls.Add(this.gb2cbwind);
            this.gb2.Controls.Add(this.gb2cb1);
            this.gb2.Controls.Add(this.gb2cbShake);
            resources.ApplyResources(this.gb2, "gb2");
            this.gb2.Name = "gb2";
            this.gb2.TabStop = false;
            // 
            // gb2cbbCode
            // 
            this.gb2cbbCode.DropDownHeight = 120;
            this.gb2cbbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb2cbbCode.DropDownWidth = 53;
            this.gb2cbbCode.FormattingEnabled = true;
            resources.ApplyResources(this.gb2cbbCode, "gb2cbbCode");
            this.gb2cbbCode.Items.AddRange(new object[] {
            resources.GetString("gb2cbbCode.Items"),
            resources.GetString("gb2cbbCode.Items1"),
            resources.GetString("gb2cbbCode.Items2"),
            resources.GetString("gb2cbbCode.Items3"),
            resources.GetString("gb2cbbCode.Items4"),
            resources.GetString("gb2cbbCode.Items5"),
            resources.GetString("gb2cbbCode.Items6"),
            resources.GetString("gb2cbbCode.Items7"),
            resources.GetString("gb2cbbCode.Items8"),
            resources.GetString("gb2cbbCode.Items9"),
            resources.GetString("gb2cbbCode.Items10"),
            resources.GetString("gb2cbbCode.Items11"),
            resources.GetString("gb2cbbCode.Items12"),
            resources.GetString("gb2cbbCode.Items13"),
            resources.GetString("gb2cbbCode.Items14"),
            resources.GetString("gb2cbbCode.Items15"),
            resources.GetString("gb2cbbCode.Items16"),
            resources.GetString("gb2cbbCode.Items17"),
            resources.GetString("gb2cbbCode.Items18"),
            resources.GetString("gb2cbbCode.Items19"),
            resources.GetString("gb2cbbCode.Items20"),
            resources.GetString("gb2cbbCode.Items21"),
            resources.GetString("gb2cbbCode.Items22"),
            resources.GetString("gb2cbbCode.Items23"),
            resources.GetString("gb2cbbCode.Items24"),
            resources.GetString("gb2cbbCode.Items25"),
            resources.GetString("gb2cbbCode.Items26"),
            resources.GetString("gb2cbbCode.Items27"),
            resources.GetString("gb2cbbCode.Items28"),
            resources.GetString("gb2cbbCode.Items29"),
            resources.GetString("gb2cbbCode.Items30"),
            resources.GetString("gb2cbbCode.Items31"),
            resources.GetString("gb2cbbCode.Items32"),
            resources.GetString("gb2cbbCode.Items33"),
            resources.GetString("gb2cbbCode.Items34"),
            resources.GetString("gb2cbbCode.Items35"),
            resources.GetString("gb2cbbCode.Items36"),
            resources.GetString("gb2cbbCode.Items37"),
            resources.GetString("gb2cbbCode.Items38"),
            resources.GetString("gb2cbbCode.Items39"),
            resources.GetString("gb2cbbCode.Items40"),
            resources.GetString("gb2cbbCode.Items41"),
            resources.GetString("gb2cbbCode.Items42"),
            resources.GetString("gb2cbbCode.Items43"),
            resources.GetString("gb2cbbCode.Items44"),
            resources.GetString("gb2cbbCode.Items45"),
            resources.GetString("gb2cbbCode.Items46"),
            resources.GetString("gb2cbbCode.Items47"),
            resources.GetString("gb2cbbCode.Items48"),
            resources.GetString("gb2cbbCode.Items49"),
            resources.GetString("gb2cbbCode.Items50"),
            resources.GetString("gb2cbbCode.Items51"),
            resources.GetString("gb2cbbCode.Items52"),
            resources.GetString("gb2cbbCode.Items53"),
            resources.GetString("gb2cbbCode.Items54"),
            resources.GetString("gb2cbbCode.Items55"),
            resources.GetString("gb2cbbCode.Items56"),
            resources.GetString("gb2cbbCode.Items57"),
            resources.GetString("gb2cbbCode.Items58"),
            resources.GetString("gb2cbbCode.Items59"),
            resources.GetString("gb2cbbCode.Items60"),
            resources.GetString("gb2cbbCode.Items61"),
            resources.GetString("gb2cbbCode.Items62"),
            resources.GetString("gb2cbbCode.Items63"),
            resources.GetString("gb2cbbCode.Items64")});
            this.gb2cbbCode.Name = "gb2cbbCode";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gb2rbOFF);
            this.panel5.Controls.Add(this.gb2rbOpen);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // gb2rbOFF
            // 
            resources.ApplyResources(this.gb2rbOFF, "gb2rbOFF");
            this.gb2rbOFF.Name = "gb2rbOFF";
            this.gb2rbOFF.TabStop = true;
            this.gb2rbOFF.UseVisualStyleBackColor = true;
            // 
            // gb2rbOpen
            // 
            resources.ApplyResources(this.gb2rbOpen, "gb2rbOpen");
            this.gb2rbOpen.Name = "gb2rbOpen";
            this.gb2rbOpen.TabStop = true;
            this.gb2rbOpen.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // gb2cb5
            // 
            resources.ApplyResources(this.gb2cb5, "gb2cb5");
            this.gb2cb5.Name = "gb2cb5";
            this.gb2cb5.UseVisualStyleBackColor = true;
            this.gb2cb5.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // gb2cb6
            // 
            resources.ApplyResources(this.gb2cb6, "gb2cb6");
            this.gb2cb6.Name = "gb2cb6";
            this.gb2cb6.UseVisualStyleBackColor = true;
            this.gb2cb6.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // gb2cb4
            // 
            resources.ApplyResources(this.gb2cb4, "gb2cb4");
            this.gb2cb4.Name = "gb2cb4";
            this.gb2cb4.UseVisualStyleBackColor = true;
            this.gb2cb4.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // gb2cb3
            // 
            resources.ApplyResources(this.gb2cb3, "gb2cb3");
            this.gb2cb3.Name = "gb2cb3";
            this.gb2cb3.UseVisualStyleBackColor = true;
            this.gb2cb3.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // gb2cbFunction
            // 
            this.gb2cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb2cbFunction.FormattingEnabled = true;
            this.gb2cbFunction.Items.AddRange(new object[] {
            resources.GetString("gb2cbFunction.Items"),
            resources.GetString("gb2cbFunction.Items1"),
            resources.GetString("gb2cbFunction.Items2"),
            resources.GetString("gb2cbFunction.Items3")});
            resources.ApplyResources(this.gb2cbFunction, "gb2cbFunction");
            this.gb2cbFunction.Name = "gb2cbFunction";
            // 
            // gb2txtTemp
            // 
            resources.ApplyResources(this.gb2txtTemp, "gb2txtTemp");
            this.gb2txtTemp.Name = "gb2txtTemp";
            this.gb2txtTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gbtxtTemp_KeyPress);
            this.gb2txtTemp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gbtxtTemp_KeyUp);
            this.gb2txtTemp.Leave += new System.EventHandler(this.gbtxtTemp_Leave);
            // 
            // gb2cb2
            // 
            resources.ApplyResources(this.gb2cb2, "gb2cb2");
            this.gb2cb2.Name = "gb2cb2";
            this.gb2cb2.UseVisualStyleBackColor = true;
            this.gb2cb2.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // gb2cbwind
            // 
            this.gb2cbwind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb2cbwind.FormattingEnabled = true;
            this.gb2cbwind.Items.AddRange(new object[] {
            resources.GetString("gb2cbwind.Items"),
            resources.GetString("gb2cbwind.Items1"),
            resources.GetString("gb2cbwind.Items2"),
            resources.GetString("gb2cbwind.Items3")});
            resources.ApplyResources(this.gb2cbwind, "gb2cbwind");
            this.gb2cbwind.Name = "gb2cbwind";
            // 
            // gb2cb1
            // 
            resources.ApplyResources(this.gb2cb1, "gb2cb1");
            this.gb2cb1.Name = "gb2cb1";
            this.gb2cb1.UseVisualStyleBackColor = true;
            this.gb2cb1.CheckedChanged += new System.EventHandler(this.gb2cb6_CheckedChanged);
            // 
            // gb2cbShake
            // 
            this.gb2cbShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb2cbShake.FormattingEnabled = true;
            this.gb2cbShake.Items.AddRange(new object[] {
            resources.GetString("gb2cbShake.Items"),
            resources.GetString("gb2cbShake.Items1")});
            resources.ApplyResources(this.gb2cbShake, "gb2cbShake");
            this.gb2cbShake.Name = "gb2cbShake";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.gb1cbbCode);
            this.gb1.Controls.Add(this.panel1);
            this.gb1.Controls.Add(this.label10);
            this.gb1.Controls.Add(this.gb1cb5);
            this.gb1.Controls.Add(this.label11);
            this.gb1.Controls.Add(this.gb1cb6);
            this.gb1.Controls.Add(this.gb1cb4);
            this.gb1.Controls.Add(this.label9);
            this.gb1.Controls.Add(this.gb1cb3);
            this.gb1.Controls.Add(this.gb1cbFunction);
            this.gb1.Controls.Add(this.gb1txtTemp);
            this.gb1.Controls.Add(this.gb1cb2);
            this.gb1.Controls.Add(this.gb1cbwind);
            this.gb1.Controls.Add(this.gb1cb1);
            this.gb1.Controls.Add(this.gb1cbShake);
            resources.ApplyResources(this.gb1, "gb1");
            this.gb1.Name = "gb1";
            this.gb1.TabStop = false;
            // 
            // gb1cbbCode
            // 
            this.gb1cbbCode.DropDownHeight = 120;
            this.gb1cbbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb1cbbCode.DropDownWidth = 53;
            this.gb1cbbCode.FormattingEnabled = true;
            resources.ApplyResources(this.gb1cbbCode, "gb1cbbCode");
            this.gb1cbbCode.Items.AddRange(new object[] {
            resources.GetString("gb1cbbCode.Items"),
            resources.GetString("gb1cbbCode.Items1"),
            resources.GetString("gb1cbbCode.Items2"),
            resources.GetString("gb1cbbCode.Items3"),
            resources.GetString("gb1cbbCode.Items4"),
            resources.GetString("gb1cbbCode.Items5"),
            resources.GetString("gb1cbbCode.Items6"),
            resources.GetString("gb1cbbCode.Items7"),
            resources.GetString("gb1cbbCode.Items8"),
            resources.GetString("gb1cbbCode.Items9"),
            resources.GetString("gb1cbbCode.Items10"),
            resources.GetString("gb1cbbCode.Items11"),
            resources.GetString("gb1cbbCode.Items12"),
            resources.GetString("gb1cbbCode.Items13"),
            resources.GetString("gb1cbbCode.Items14"),
            resources.GetString("gb1cbbCode.Items15"),
            resources.GetString("gb1cbbCode.Items16"),
            resources.GetString("gb1cbbCode.Items17"),
            resources.GetString("gb1cbbCode.Items18"),
            resources.GetString("gb1cbbCode.Items19"),
            resources.GetString("gb1cbbCode.Items20"),
            resources.GetString("gb1cbbCode.Items21"),
            resources.GetString("gb1cbbCode.Items22"),
            resources.GetString("gb1cbbCode.Items23"),
            resources.GetString("gb1cbbCode.Items24"),
            resources.GetString("gb1cbbCode.Items25"),
            resources.GetString("gb1cbbCode.Items26"),
            resources.GetString("gb1cbbCode.Items27"),
            resources.GetString("gb1cbbCode.Items28"),
            resources.GetString("gb1cbbCode.Items29"),
            resources.GetString("gb1cbbCode.Items30"),
            resources.GetString("gb1cbbCode.Items31"),
            resources.GetString("gb1cbbCode.Items32"),
            resources.GetString("gb1cbbCode.Items33"),
            resources.GetString("gb1cbbCode.Items34"),
            resources.GetString("gb1cbbCode.Items35"),
            resources.GetString("gb1cbbCode.Items36"),
            resources.GetString("gb1cbbCode.Items37"),
            resources.GetString("gb1cbbCode.Items38"),
            resources.GetString("gb1cbbCode.Items39"),
            resources.GetString("gb1cbbCode.Items40"),
            resources.GetString("gb1cbbCode.Items41"),
            resources.GetString("gb1cbbCode.Items42"),
            resources.GetString("gb1cbbCode.Items43"),
            resources.GetString("gb1cbbCode.Items44"),
            resources.GetString("gb1cbbCode.Items45"),
            resources.GetString("gb1cbbCode.Items46"),
            resources.GetString("gb1cbbCode.Items47"),
            resources.GetString("gb1cbbCode.Items48"),
            resources.GetString("gb1cbbCode.Items49"),
            resources.GetString("gb1cbbCode.Items50"),
            resources.GetString("gb1cbbCode.Items51"),
            resources.GetString("gb1cbbCode.Items52"),
            resources.GetString("gb1cbbCode.Items53"),
            resources.GetString("gb1cbbCode.Items54"),
            resources.GetString("gb1cbbCode.Items55"),
            resources.GetString("gb1cbbCode.Items56"),
            resources.GetString("gb1cbbCode.Items57"),
            resources.GetString("gb1cbbCode.Items58"),
            resources.GetString("gb1cbbCode.Items59"),
            resources.GetString("gb1cbbCode.Items60"),
            resources.GetString("gb1cbbCode.Items61"),
            resources.GetString("gb1cbbCode.Items62"),
            resources.GetString("gb1cbbCode.Items63"),
            resources.GetString("gb1cbbCode.Items64")});
            this.gb1cbbCode.Name = "gb1cbbCode";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gb1rbOFF);
            this.panel1.Controls.Add(this.gb1rbOpen);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gb1rbOFF
            // 
            resources.ApplyResources(this.gb1rbOFF, "gb1rbOFF");
            this.gb1rbOFF.Name = "gb1rbOFF";
            this.gb1rbOFF.TabStop = true;
            this.gb1rbOFF.UseVisualStyleBackColor = true;
            // 
            // gb1rbOpen
            // 
            resources.ApplyResources(this.gb1rbOpen, "gb1rbOpen");
            this.gb1rbOpen.Name = "gb1rbOpen";
            this.gb1rbOpen.TabStop = true;
            this.gb1rbOpen.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // gb1cb5
            // 
            resources.ApplyResources(this.gb1cb5, "gb1cb5");
            this.gb1cb5.Name = "gb1cb5";
            this.gb1cb5.UseVisualStyleBackColor = true;
            this.gb1cb5.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // gb1cb6
            // 
            resources.ApplyResources(this.gb1cb6, "gb1cb6");
            this.gb1cb6.Name = "gb1cb6";
            this.gb1cb6.UseVisualStyleBackColor = true;
            this.gb1cb6.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // gb1cb4
            // 
            resources.ApplyResources(this.gb1cb4, "gb1cb4");
            this.gb1cb4.Name = "gb1cb4";
            this.gb1cb4.UseVisualStyleBackColor = true;
            this.gb1cb4.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // gb1cb3
            // 
            resources.ApplyResources(this.gb1cb3, "gb1cb3");
            this.gb1cb3.Name = "gb1cb3";
            this.gb1cb3.UseVisualStyleBackColor = true;
            this.gb1cb3.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // gb1cbFunction
            // 
            this.gb1cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb1cbFunction.FormattingEnabled = true;
            this.gb1cbFunction.Items.AddRange(new object[] {
            resources.GetString("gb1cbFunction.Items"),
            resources.GetString("gb1cbFunction.Items1"),
            resources.GetString("gb1cbFunction.Items2"),
            resources.GetString("gb1cbFunction.Items3")});
            resources.ApplyResources(this.gb1cbFunction, "gb1cbFunction");
            this.gb1cbFunction.Name = "gb1cbFunction";
            // 
            // gb1txtTemp
            // 
            resources.ApplyResources(this.gb1txtTemp, "gb1txtTemp");
            this.gb1txtTemp.Name = "gb1txtTemp";
            this.gb1txtTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gbtxtTemp_KeyPress);
            this.gb1txtTemp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gbtxtTemp_KeyUp);
            this.gb1txtTemp.Leave += new System.EventHandler(this.gbtxtTemp_Leave);
            // 
            // gb1cb2
            // 
            resources.ApplyResources(this.gb1cb2, "gb1cb2");
            this.gb1cb2.Name = "gb1cb2";
            this.gb1cb2.UseVisualStyleBackColor = true;
            this.gb1cb2.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // gb1cbwind
            // 
            this.gb1cbwind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb1cbwind.FormattingEnabled = true;
            this.gb1cbwind.Items.AddRange(new object[] {
            resources.GetString("gb1cbwind.Items"),
            resources.GetString("gb1cbwind.Items1"),
            resources.GetString("gb1cbwind.Items2"),
            resources.GetString("gb1cbwind.Items3")});
            resources.ApplyResources(this.gb1cbwind, "gb1cbwind");
            this.gb1cbwind.Name = "gb1cbwind";
            // 
            // gb1cb1
            // 
            resources.ApplyResources(this.gb1cb1, "gb1cb1");
            this.gb1cb1.Name = "gb1cb1";
            this.gb1cb1.UseVisualStyleBackColor = true;
            this.gb1cb1.CheckedChanged += new System.EventHandler(this.gb1cb6_CheckedChanged);
            // 
            // gb1cbShake
            // 
            this.gb1cbShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gb1cbShake.FormattingEnabled = true;
            this.gb1cbShake.Items.AddRange(new object[] {
            resources.GetString("gb1cbShake.Items"),
            resources.GetString("gb1cbShake.Items1")});
            resources.ApplyResources(this.gb1cbShake, "gb1cbShake");
            this.gb1cbShake.Name = "gb1cbShake";
            // 
            // gbChoose
            // 
            this.gbChoose.Controls.Add(this.cbbSet);
            this.gbChoose.Controls.Add(this.label27);
            this.gbChoose.Controls.Add(this.btnYes);
            this.gbChoose.Controls.Add(this.label8);
            this.gbChoose.Controls.Add(this.cbbmodel);
            this.gbChoose.Controls.Add(this.cbbBrand);
            this.gbChoose.Controls.Add(this.cbTantou);
            this.gbChoose.Controls.Add(this.ddrSeacIp);
            this.gbChoose.Controls.Add(this.label1);
            resources.ApplyResources(this.gbChoose, "gbChoose");
            this.gbChoose.Name = "gbChoose";
            this.gbChoose.TabStop = false;
            // 
            // cbbSet
            // 
            this.cbbSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSet.FormattingEnabled = true;
            this.cbbSet.Items.AddRange(new object[] {
            resources.GetString("cbbSet.Items"),
            resources.GetString("cbbSet.Items1")});
            resources.ApplyResources(this.cbbSet, "cbbSet");
            this.cbbSet.Name = "cbbSet";
            this.cbbSet.SelectedIndexChanged += new System.EventHandler(this.cbbSet_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbbmodel
            // 
            this.cbbmodel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbmodel.FormattingEnabled = true;
            resources.ApplyResources(this.cbbmodel, "cbbmodel");
            this.cbbmodel.Name = "cbbmodel";
            // 
            // cbbBrand
            // 
            this.cbbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBrand.FormattingEnabled = true;
            resources.ApplyResources(this.cbbBrand, "cbbBrand");
            this.cbbBrand.Name = "cbbBrand";
            this.cbbBrand.SelectedIndexChanged += new System.EventHandler(this.cbbBrand_SelectedIndexChanged);
            // 
            // cbTantou
            // 
            this.cbTantou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTantou.FormattingEnabled = true;
            resources.ApplyResources(this.cbTantou, "cbTantou");
            this.cbTantou.Name = "cbTantou";
            this.cbTantou.SelectedIndexChanged += new System.EventHandler(this.cbTantou_SelectedIndexChanged);
            // 
            // ddrSeacIp
            // 
            this.ddrSeacIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddrSeacIp.FormattingEnabled = true;
            resources.ApplyResources(this.ddrSeacIp, "ddrSeacIp");
            this.ddrSeacIp.Name = "ddrSeacIp";
            this.ddrSeacIp.SelectedIndexChanged += new System.EventHandler(this.ddrSeacIp_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmInfraredAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbChoose);
            this.Controls.Add(this.gbSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfraredAlarm";
            this.Load += new System.EventHandler(this.frmInfraredAlarm_Load);
            this.gbSet.ResumeLayout(false);
            this.gbSet.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSendNumber)).EndInit();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbChoose.ResumeLayout(false);
            this.gbChoose.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtLatemin;
        private System.Windows.Forms.Label lblLatemin;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label lblmin;
        private System.Windows.Forms.Label lblmax;
        private System.Windows.Forms.Label lblLatemax;
        private System.Windows.Forms.TextBox txtLatemax;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.GroupBox gbSet;
        private System.Windows.Forms.GroupBox gbChoose;
        private System.Windows.Forms.ComboBox ddrSeacIp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTantou;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbbmodel;
        private System.Windows.Forms.ComboBox cbbBrand;
        private System.Windows.Forms.CheckBox gb1cb1;
        private System.Windows.Forms.CheckBox gb1cb6;
        private System.Windows.Forms.CheckBox gb1cb5;
        private System.Windows.Forms.CheckBox gb1cb4;
        private System.Windows.Forms.CheckBox gb1cb3;
        private System.Windows.Forms.CheckBox gb1cb2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton gb1rbOpen;
        private System.Windows.Forms.RadioButton gb1rbOFF;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox gb1txtTemp;
        private System.Windows.Forms.ComboBox gb1cbShake;
        private System.Windows.Forms.ComboBox gb1cbwind;
        private System.Windows.Forms.ComboBox gb1cbFunction;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.ComboBox gb1cbbCode;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.ComboBox gb2cbbCode;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton gb2rbOFF;
        private System.Windows.Forms.RadioButton gb2rbOpen;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox gb2cb5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox gb2cb6;
        private System.Windows.Forms.CheckBox gb2cb4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox gb2cb3;
        private System.Windows.Forms.ComboBox gb2cbFunction;
        private System.Windows.Forms.TextBox gb2txtTemp;
        private System.Windows.Forms.CheckBox gb2cb2;
        private System.Windows.Forms.ComboBox gb2cbwind;
        private System.Windows.Forms.CheckBox gb2cb1;
        private System.Windows.Forms.ComboBox gb2cbShake;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.ComboBox gb3cbbCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton gb3rbOFF;
        private System.Windows.Forms.RadioButton gb3rbOpen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox gb3cb5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox gb3cb6;
        private System.Windows.Forms.CheckBox gb3cb4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox gb3cb3;
        private System.Windows.Forms.ComboBox gb3cbFunction;
        private System.Windows.Forms.TextBox gb3txtTemp;
        private System.Windows.Forms.CheckBox gb3cb2;
        private System.Windows.Forms.ComboBox gb3cbwind;
        private System.Windows.Forms.CheckBox gb3cb1;
        private System.Windows.Forms.ComboBox gb3cbShake;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbbSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudSendTime;
        private System.Windows.Forms.NumericUpDown nudSendNumber;
        private System.Windows.Forms.Label label7;
    }
}
