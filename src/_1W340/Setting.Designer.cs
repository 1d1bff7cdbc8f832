namespace _1W340
{
    partial class Setting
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.rbLanguage1 = new System.Windows.Forms.RadioButton();
            this.rbLanguage2 = new System.Windows.Forms.RadioButton();
            this.gbLan = new System.Windows.Forms.GroupBox();
            this.gbUnit = new System.Windows.Forms.GroupBox();
            this.rbUnits2 = new System.Windows.Forms.RadioButton();
            this.rbUnits1 = new System.Windows.Forms.RadioButton();
            this.gbIntever = new System.Windows.Forms.GroupBox();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lbInt = new System.Windows.Forms.Label();
            this.gbFliePath = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.txtSound = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnFilePath = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.gbRecord = new System.Windows.Forms.GroupBox();
            this.tbxMaxLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileMax = new System.Windows.Forms.TextBox();
            this.txtMaxCurve = new System.Windows.Forms.TextBox();
            this.lbMaxCurve = new System.Windows.Forms.Label();
            this.lbMaxFile = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtprotvalue = new System.Windows.Forms.TextBox();
            this.txtdelay = new System.Windows.Forms.TextBox();
            this.maskedTextBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.chbCurve = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.chbclear = new System.Windows.Forms.CheckBox();
            this.cbxDataWireText = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chball = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txthumimin = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txthumimax = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lbldelayunit = new System.Windows.Forms.Label();
            this.txtdelayAll = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblemailunit = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblUserProbeName = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHumiLowerlimit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHumiUpperlimit = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbldunit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblprobeunit = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cboportnames = new System.Windows.Forms.ComboBox();
            this.lblProbeName = new System.Windows.Forms.Label();
            this.cboips = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.chbdingyi = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cboAdIPs = new System.Windows.Forms.ComboBox();
            this.btnVoltageAlarmSet = new System.Windows.Forms.Button();
            this.txtLVoltage4 = new System.Windows.Forms.TextBox();
            this.txtHVoltage4 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtLVoltage3 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtHVoltage3 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtLVoltage2 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtHVoltage2 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtLVoltage1 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHVoltage1 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chbSound = new System.Windows.Forms.CheckBox();
            this.chbemial = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ckbAutoStart = new System.Windows.Forms.CheckBox();
            this.btnsetrestart = new System.Windows.Forms.Button();
            this.dtptime = new System.Windows.Forms.DateTimePicker();
            this.ckbTimingRestart = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdotxt = new System.Windows.Forms.RadioButton();
            this.rdocsv = new System.Windows.Forms.RadioButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.rdomv = new System.Windows.Forms.RadioButton();
            this.rdov = new System.Windows.Forms.RadioButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtCustomUnits = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gbLan.SuspendLayout();
            this.gbUnit.SuspendLayout();
            this.gbIntever.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.gbFliePath.SuspendLayout();
            this.gbRecord.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbLanguage1
            // 
            resources.ApplyResources(this.rbLanguage1, "rbLanguage1");
            this.rbLanguage1.Checked = true;
            this.rbLanguage1.Image = global::_1W340.Properties.Resources.Chinese1W;
            this.rbLanguage1.Name = "rbLanguage1";
            this.rbLanguage1.TabStop = true;
            this.toolTip1.SetToolTip(this.rbLanguage1, resources.GetString("rbLanguage1.ToolTip"));
            this.rbLanguage1.UseVisualStyleBackColor = true;
            // 
            // rbLanguage2
            // 
            resources.ApplyResources(this.rbLanguage2, "rbLanguage2");
            this.rbLanguage2.Image = global::_1W340.Properties.Resources.English1W;
            this.rbLanguage2.Name = "rbLanguage2";
            this.toolTip1.SetToolTip(this.rbLanguage2, resources.GetString("rbLanguage2.ToolTip"));
            this.rbLanguage2.UseVisualStyleBackColor = true;
            // 
            // gbLan
            // 
            resources.ApplyResources(this.gbLan, "gbLan");
            this.gbLan.Controls.Add(this.rbLanguage1);
            this.gbLan.Controls.Add(this.rbLanguage2);
            this.gbLan.Name = "gbLan";
            this.gbLan.TabStop = false;
            this.toolTip1.SetToolTip(this.gbLan, resources.GetString("gbLan.ToolTip"));
            // 
            // gbUnit
            // 
            resources.ApplyResources(this.gbUnit, "gbUnit");
            this.gbUnit.Controls.Add(this.rbUnits2);
            this.gbUnit.Controls.Add(this.rbUnits1);
            this.gbUnit.Name = "gbUnit";
            this.gbUnit.TabStop = false;
            this.toolTip1.SetToolTip(this.gbUnit, resources.GetString("gbUnit.ToolTip"));
            // 
            // rbUnits2
            // 
            resources.ApplyResources(this.rbUnits2, "rbUnits2");
            this.rbUnits2.Checked = true;
            this.rbUnits2.Name = "rbUnits2";
            this.rbUnits2.TabStop = true;
            this.toolTip1.SetToolTip(this.rbUnits2, resources.GetString("rbUnits2.ToolTip"));
            this.rbUnits2.UseVisualStyleBackColor = true;
            this.rbUnits2.CheckedChanged += new System.EventHandler(this.rbUnits2_CheckedChanged);
            this.rbUnits2.Click += new System.EventHandler(this.rbUnits2_Click);
            // 
            // rbUnits1
            // 
            resources.ApplyResources(this.rbUnits1, "rbUnits1");
            this.rbUnits1.Name = "rbUnits1";
            this.toolTip1.SetToolTip(this.rbUnits1, resources.GetString("rbUnits1.ToolTip"));
            this.rbUnits1.UseVisualStyleBackColor = true;
            this.rbUnits1.CheckedChanged += new System.EventHandler(this.rbUnits1_CheckedChanged);
            // 
            // gbIntever
            // 
            resources.ApplyResources(this.gbIntever, "gbIntever");
            this.gbIntever.Controls.Add(this.numericUpDown3);
            this.gbIntever.Controls.Add(this.label18);
            this.gbIntever.Controls.Add(this.numericUpDown2);
            this.gbIntever.Controls.Add(this.label17);
            this.gbIntever.Controls.Add(this.numericUpDown1);
            this.gbIntever.Controls.Add(this.lbInt);
            this.gbIntever.Name = "gbIntever";
            this.gbIntever.TabStop = false;
            this.toolTip1.SetToolTip(this.gbIntever, resources.GetString("gbIntever.ToolTip"));
            // 
            // numericUpDown3
            // 
            resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
            this.numericUpDown3.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.toolTip1.SetToolTip(this.numericUpDown3, resources.GetString("numericUpDown3.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
            this.numericUpDown2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.toolTip1.SetToolTip(this.numericUpDown2, resources.GetString("numericUpDown2.ToolTip"));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.toolTip1.SetToolTip(this.numericUpDown1, resources.GetString("numericUpDown1.ToolTip"));
            this.numericUpDown1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lbInt
            // 
            resources.ApplyResources(this.lbInt, "lbInt");
            this.lbInt.Name = "lbInt";
            this.toolTip1.SetToolTip(this.lbInt, resources.GetString("lbInt.ToolTip"));
            // 
            // gbFliePath
            // 
            resources.ApplyResources(this.gbFliePath, "gbFliePath");
            this.gbFliePath.Controls.Add(this.button3);
            this.gbFliePath.Controls.Add(this.txtSound);
            this.gbFliePath.Controls.Add(this.label9);
            this.gbFliePath.Controls.Add(this.label8);
            this.gbFliePath.Controls.Add(this.btnFilePath);
            this.gbFliePath.Controls.Add(this.txtFilePath);
            this.gbFliePath.Name = "gbFliePath";
            this.gbFliePath.TabStop = false;
            this.toolTip1.SetToolTip(this.gbFliePath, resources.GetString("gbFliePath.ToolTip"));
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.toolTip1.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // txtSound
            // 
            resources.ApplyResources(this.txtSound, "txtSound");
            this.txtSound.Name = "txtSound";
            this.toolTip1.SetToolTip(this.txtSound, resources.GetString("txtSound.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // btnFilePath
            // 
            resources.ApplyResources(this.btnFilePath, "btnFilePath");
            this.btnFilePath.Name = "btnFilePath";
            this.toolTip1.SetToolTip(this.btnFilePath, resources.GetString("btnFilePath.ToolTip"));
            this.btnFilePath.UseVisualStyleBackColor = true;
            this.btnFilePath.Click += new System.EventHandler(this.btnFilePath_Click);
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtFilePath, resources.GetString("txtFilePath.ToolTip"));
            // 
            // gbRecord
            // 
            resources.ApplyResources(this.gbRecord, "gbRecord");
            this.gbRecord.Controls.Add(this.tbxMaxLog);
            this.gbRecord.Controls.Add(this.label1);
            this.gbRecord.Controls.Add(this.txtFileMax);
            this.gbRecord.Controls.Add(this.txtMaxCurve);
            this.gbRecord.Controls.Add(this.lbMaxCurve);
            this.gbRecord.Controls.Add(this.lbMaxFile);
            this.gbRecord.Name = "gbRecord";
            this.gbRecord.TabStop = false;
            this.toolTip1.SetToolTip(this.gbRecord, resources.GetString("gbRecord.ToolTip"));
            // 
            // tbxMaxLog
            // 
            resources.ApplyResources(this.tbxMaxLog, "tbxMaxLog");
            this.tbxMaxLog.Name = "tbxMaxLog";
            this.toolTip1.SetToolTip(this.tbxMaxLog, resources.GetString("tbxMaxLog.ToolTip"));
            this.tbxMaxLog.TextChanged += new System.EventHandler(this.tbxLog_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txtFileMax
            // 
            resources.ApplyResources(this.txtFileMax, "txtFileMax");
            this.txtFileMax.Name = "txtFileMax";
            this.toolTip1.SetToolTip(this.txtFileMax, resources.GetString("txtFileMax.ToolTip"));
            // 
            // txtMaxCurve
            // 
            resources.ApplyResources(this.txtMaxCurve, "txtMaxCurve");
            this.txtMaxCurve.Name = "txtMaxCurve";
            this.toolTip1.SetToolTip(this.txtMaxCurve, resources.GetString("txtMaxCurve.ToolTip"));
            // 
            // lbMaxCurve
            // 
            resources.ApplyResources(this.lbMaxCurve, "lbMaxCurve");
            this.lbMaxCurve.Name = "lbMaxCurve";
            this.toolTip1.SetToolTip(this.lbMaxCurve, resources.GetString("lbMaxCurve.ToolTip"));
            // 
            // lbMaxFile
            // 
            resources.ApplyResources(this.lbMaxFile, "lbMaxFile");
            this.lbMaxFile.Name = "lbMaxFile";
            this.toolTip1.SetToolTip(this.lbMaxFile, resources.GetString("lbMaxFile.ToolTip"));
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // txtprotvalue
            // 
            resources.ApplyResources(this.txtprotvalue, "txtprotvalue");
            this.txtprotvalue.Name = "txtprotvalue";
            this.toolTip1.SetToolTip(this.txtprotvalue, resources.GetString("txtprotvalue.ToolTip"));
            this.txtprotvalue.TextChanged += new System.EventHandler(this.txtprotvalue_TextChanged);
            // 
            // txtdelay
            // 
            resources.ApplyResources(this.txtdelay, "txtdelay");
            this.txtdelay.Name = "txtdelay";
            this.toolTip1.SetToolTip(this.txtdelay, resources.GetString("txtdelay.ToolTip"));
            // 
            // maskedTextBox1
            // 
            resources.ApplyResources(this.maskedTextBox1, "maskedTextBox1");
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.toolTip1.SetToolTip(this.maskedTextBox1, resources.GetString("maskedTextBox1.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.chbCurve);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.chbclear);
            this.groupBox1.Controls.Add(this.cbxDataWireText);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.toolTip1.SetToolTip(this.radioButton2, resources.GetString("radioButton2.ToolTip"));
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // chbCurve
            // 
            resources.ApplyResources(this.chbCurve, "chbCurve");
            this.chbCurve.Checked = true;
            this.chbCurve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbCurve.Name = "chbCurve";
            this.toolTip1.SetToolTip(this.chbCurve, resources.GetString("chbCurve.ToolTip"));
            this.chbCurve.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton1, resources.GetString("radioButton1.ToolTip"));
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // chbclear
            // 
            resources.ApplyResources(this.chbclear, "chbclear");
            this.chbclear.Checked = true;
            this.chbclear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbclear.Name = "chbclear";
            this.toolTip1.SetToolTip(this.chbclear, resources.GetString("chbclear.ToolTip"));
            this.chbclear.UseVisualStyleBackColor = true;
            // 
            // cbxDataWireText
            // 
            resources.ApplyResources(this.cbxDataWireText, "cbxDataWireText");
            this.cbxDataWireText.Name = "cbxDataWireText";
            this.toolTip1.SetToolTip(this.cbxDataWireText, resources.GetString("cbxDataWireText.ToolTip"));
            this.cbxDataWireText.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.radioButton4);
            this.groupBox6.Controls.Add(this.radioButton3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton4, resources.GetString("radioButton4.ToolTip"));
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton3, resources.GetString("radioButton3.ToolTip"));
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.chball);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.chbdingyi);
            this.tabPage1.Name = "tabPage1";
            this.toolTip1.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chball
            // 
            resources.ApplyResources(this.chball, "chball");
            this.chball.Name = "chball";
            this.toolTip1.SetToolTip(this.chball, resources.GetString("chball.ToolTip"));
            this.chball.UseVisualStyleBackColor = true;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.txthumimin);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txthumimax);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.lbldelayunit);
            this.groupBox3.Controls.Add(this.txtdelayAll);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.lblemailunit);
            this.groupBox3.Controls.Add(this.maskedTextBox1);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // txthumimin
            // 
            resources.ApplyResources(this.txthumimin, "txthumimin");
            this.txthumimin.Name = "txthumimin";
            this.toolTip1.SetToolTip(this.txthumimin, resources.GetString("txthumimin.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // txthumimax
            // 
            resources.ApplyResources(this.txthumimax, "txthumimax");
            this.txthumimax.Name = "txthumimax";
            this.toolTip1.SetToolTip(this.txthumimax, resources.GetString("txthumimax.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // lbldelayunit
            // 
            resources.ApplyResources(this.lbldelayunit, "lbldelayunit");
            this.lbldelayunit.Name = "lbldelayunit";
            this.toolTip1.SetToolTip(this.lbldelayunit, resources.GetString("lbldelayunit.ToolTip"));
            // 
            // txtdelayAll
            // 
            resources.ApplyResources(this.txtdelayAll, "txtdelayAll");
            this.txtdelayAll.Name = "txtdelayAll";
            this.toolTip1.SetToolTip(this.txtdelayAll, resources.GetString("txtdelayAll.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // lblemailunit
            // 
            resources.ApplyResources(this.lblemailunit, "lblemailunit");
            this.lblemailunit.Name = "lblemailunit";
            this.toolTip1.SetToolTip(this.lblemailunit, resources.GetString("lblemailunit.ToolTip"));
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.lblDeviceName);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.lblUserProbeName);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtHumiLowerlimit);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtHumiUpperlimit);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.lbldunit);
            this.groupBox4.Controls.Add(this.txtdelay);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.lblprobeunit);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.txtprotvalue);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cboportnames);
            this.groupBox4.Controls.Add(this.lblProbeName);
            this.groupBox4.Controls.Add(this.cboips);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.maskedTextBox2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            this.toolTip1.SetToolTip(this.lblDeviceName, resources.GetString("lblDeviceName.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // lblUserProbeName
            // 
            resources.ApplyResources(this.lblUserProbeName, "lblUserProbeName");
            this.lblUserProbeName.Name = "lblUserProbeName";
            this.toolTip1.SetToolTip(this.lblUserProbeName, resources.GetString("lblUserProbeName.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // txtHumiLowerlimit
            // 
            resources.ApplyResources(this.txtHumiLowerlimit, "txtHumiLowerlimit");
            this.txtHumiLowerlimit.Name = "txtHumiLowerlimit";
            this.toolTip1.SetToolTip(this.txtHumiLowerlimit, resources.GetString("txtHumiLowerlimit.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // txtHumiUpperlimit
            // 
            resources.ApplyResources(this.txtHumiUpperlimit, "txtHumiUpperlimit");
            this.txtHumiUpperlimit.Name = "txtHumiUpperlimit";
            this.toolTip1.SetToolTip(this.txtHumiUpperlimit, resources.GetString("txtHumiUpperlimit.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // lbldunit
            // 
            resources.ApplyResources(this.lbldunit, "lbldunit");
            this.lbldunit.Name = "lbldunit";
            this.toolTip1.SetToolTip(this.lbldunit, resources.GetString("lbldunit.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // lblprobeunit
            // 
            resources.ApplyResources(this.lblprobeunit, "lblprobeunit");
            this.lblprobeunit.Name = "lblprobeunit";
            this.toolTip1.SetToolTip(this.lblprobeunit, resources.GetString("lblprobeunit.ToolTip"));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // cboportnames
            // 
            resources.ApplyResources(this.cboportnames, "cboportnames");
            this.cboportnames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboportnames.FormattingEnabled = true;
            this.cboportnames.Name = "cboportnames";
            this.toolTip1.SetToolTip(this.cboportnames, resources.GetString("cboportnames.ToolTip"));
            this.cboportnames.SelectedIndexChanged += new System.EventHandler(this.cboportnames_SelectedIndexChanged);
            // 
            // lblProbeName
            // 
            resources.ApplyResources(this.lblProbeName, "lblProbeName");
            this.lblProbeName.Name = "lblProbeName";
            this.toolTip1.SetToolTip(this.lblProbeName, resources.GetString("lblProbeName.ToolTip"));
            // 
            // cboips
            // 
            resources.ApplyResources(this.cboips, "cboips");
            this.cboips.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboips.FormattingEnabled = true;
            this.cboips.Name = "cboips";
            this.toolTip1.SetToolTip(this.cboips, resources.GetString("cboips.ToolTip"));
            this.cboips.SelectedIndexChanged += new System.EventHandler(this.cboips_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // maskedTextBox2
            // 
            resources.ApplyResources(this.maskedTextBox2, "maskedTextBox2");
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.toolTip1.SetToolTip(this.maskedTextBox2, resources.GetString("maskedTextBox2.ToolTip"));
            this.maskedTextBox2.ValidatingType = typeof(int);
            // 
            // chbdingyi
            // 
            resources.ApplyResources(this.chbdingyi, "chbdingyi");
            this.chbdingyi.Name = "chbdingyi";
            this.toolTip1.SetToolTip(this.chbdingyi, resources.GetString("chbdingyi.ToolTip"));
            this.chbdingyi.UseVisualStyleBackColor = true;
            this.chbdingyi.CheckedChanged += new System.EventHandler(this.chbdingyi_CheckedChanged);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Name = "tabPage2";
            this.toolTip1.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Controls.Add(this.label20);
            this.groupBox11.Controls.Add(this.cboAdIPs);
            this.groupBox11.Controls.Add(this.btnVoltageAlarmSet);
            this.groupBox11.Controls.Add(this.txtLVoltage4);
            this.groupBox11.Controls.Add(this.txtHVoltage4);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.txtLVoltage3);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.txtHVoltage3);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.txtLVoltage2);
            this.groupBox11.Controls.Add(this.label46);
            this.groupBox11.Controls.Add(this.txtHVoltage2);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Controls.Add(this.txtLVoltage1);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.txtHVoltage1);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox11, resources.GetString("groupBox11.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // cboAdIPs
            // 
            resources.ApplyResources(this.cboAdIPs, "cboAdIPs");
            this.cboAdIPs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdIPs.FormattingEnabled = true;
            this.cboAdIPs.Name = "cboAdIPs";
            this.toolTip1.SetToolTip(this.cboAdIPs, resources.GetString("cboAdIPs.ToolTip"));
            this.cboAdIPs.SelectedIndexChanged += new System.EventHandler(this.cboAdIPs_SelectedIndexChanged);
            // 
            // btnVoltageAlarmSet
            // 
            resources.ApplyResources(this.btnVoltageAlarmSet, "btnVoltageAlarmSet");
            this.btnVoltageAlarmSet.Name = "btnVoltageAlarmSet";
            this.toolTip1.SetToolTip(this.btnVoltageAlarmSet, resources.GetString("btnVoltageAlarmSet.ToolTip"));
            this.btnVoltageAlarmSet.UseVisualStyleBackColor = true;
            this.btnVoltageAlarmSet.Click += new System.EventHandler(this.btnVoltageAlarmSet_Click);
            // 
            // txtLVoltage4
            // 
            resources.ApplyResources(this.txtLVoltage4, "txtLVoltage4");
            this.txtLVoltage4.Name = "txtLVoltage4";
            this.toolTip1.SetToolTip(this.txtLVoltage4, resources.GetString("txtLVoltage4.ToolTip"));
            // 
            // txtHVoltage4
            // 
            resources.ApplyResources(this.txtHVoltage4, "txtHVoltage4");
            this.txtHVoltage4.Name = "txtHVoltage4";
            this.toolTip1.SetToolTip(this.txtHVoltage4, resources.GetString("txtHVoltage4.ToolTip"));
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            this.toolTip1.SetToolTip(this.label50, resources.GetString("label50.ToolTip"));
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            this.toolTip1.SetToolTip(this.label49, resources.GetString("label49.ToolTip"));
            // 
            // txtLVoltage3
            // 
            resources.ApplyResources(this.txtLVoltage3, "txtLVoltage3");
            this.txtLVoltage3.Name = "txtLVoltage3";
            this.toolTip1.SetToolTip(this.txtLVoltage3, resources.GetString("txtLVoltage3.ToolTip"));
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            this.toolTip1.SetToolTip(this.label48, resources.GetString("label48.ToolTip"));
            // 
            // txtHVoltage3
            // 
            resources.ApplyResources(this.txtHVoltage3, "txtHVoltage3");
            this.txtHVoltage3.Name = "txtHVoltage3";
            this.toolTip1.SetToolTip(this.txtHVoltage3, resources.GetString("txtHVoltage3.ToolTip"));
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.toolTip1.SetToolTip(this.label47, resources.GetString("label47.ToolTip"));
            // 
            // txtLVoltage2
            // 
            resources.ApplyResources(this.txtLVoltage2, "txtLVoltage2");
            this.txtLVoltage2.Name = "txtLVoltage2";
            this.toolTip1.SetToolTip(this.txtLVoltage2, resources.GetString("txtLVoltage2.ToolTip"));
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            this.toolTip1.SetToolTip(this.label46, resources.GetString("label46.ToolTip"));
            // 
            // txtHVoltage2
            // 
            resources.ApplyResources(this.txtHVoltage2, "txtHVoltage2");
            this.txtHVoltage2.Name = "txtHVoltage2";
            this.toolTip1.SetToolTip(this.txtHVoltage2, resources.GetString("txtHVoltage2.ToolTip"));
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            this.toolTip1.SetToolTip(this.label45, resources.GetString("label45.ToolTip"));
            // 
            // txtLVoltage1
            // 
            resources.ApplyResources(this.txtLVoltage1, "txtLVoltage1");
            this.txtLVoltage1.Name = "txtLVoltage1";
            this.toolTip1.SetToolTip(this.txtLVoltage1, resources.GetString("txtLVoltage1.ToolTip"));
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.toolTip1.SetToolTip(this.label44, resources.GetString("label44.ToolTip"));
            // 
            // txtHVoltage1
            // 
            resources.ApplyResources(this.txtHVoltage1, "txtHVoltage1");
            this.txtHVoltage1.Name = "txtHVoltage1";
            this.toolTip1.SetToolTip(this.txtHVoltage1, resources.GetString("txtHVoltage1.ToolTip"));
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.toolTip1.SetToolTip(this.label43, resources.GetString("label43.ToolTip"));
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.chbSound);
            this.groupBox5.Controls.Add(this.chbemial);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // chbSound
            // 
            resources.ApplyResources(this.chbSound, "chbSound");
            this.chbSound.Name = "chbSound";
            this.toolTip1.SetToolTip(this.chbSound, resources.GetString("chbSound.ToolTip"));
            this.chbSound.UseVisualStyleBackColor = true;
            this.chbSound.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // chbemial
            // 
            resources.ApplyResources(this.chbemial, "chbemial");
            this.chbemial.Name = "chbemial";
            this.toolTip1.SetToolTip(this.chbemial, resources.GetString("chbemial.ToolTip"));
            this.chbemial.UseVisualStyleBackColor = true;
            this.chbemial.CheckedChanged += new System.EventHandler(this.chbemial_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // ckbAutoStart
            // 
            resources.ApplyResources(this.ckbAutoStart, "ckbAutoStart");
            this.ckbAutoStart.Name = "ckbAutoStart";
            this.toolTip1.SetToolTip(this.ckbAutoStart, resources.GetString("ckbAutoStart.ToolTip"));
            this.ckbAutoStart.UseVisualStyleBackColor = true;
            this.ckbAutoStart.Click += new System.EventHandler(this.ckbAutoStart_Click);
            // 
            // btnsetrestart
            // 
            resources.ApplyResources(this.btnsetrestart, "btnsetrestart");
            this.btnsetrestart.Name = "btnsetrestart";
            this.toolTip1.SetToolTip(this.btnsetrestart, resources.GetString("btnsetrestart.ToolTip"));
            this.btnsetrestart.UseVisualStyleBackColor = true;
            this.btnsetrestart.Click += new System.EventHandler(this.btnsetrestart_Click);
            // 
            // dtptime
            // 
            resources.ApplyResources(this.dtptime, "dtptime");
            this.dtptime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtptime.Name = "dtptime";
            this.dtptime.ShowUpDown = true;
            this.toolTip1.SetToolTip(this.dtptime, resources.GetString("dtptime.ToolTip"));
            // 
            // ckbTimingRestart
            // 
            resources.ApplyResources(this.ckbTimingRestart, "ckbTimingRestart");
            this.ckbTimingRestart.Name = "ckbTimingRestart";
            this.toolTip1.SetToolTip(this.ckbTimingRestart, resources.GetString("ckbTimingRestart.ToolTip"));
            this.ckbTimingRestart.UseVisualStyleBackColor = true;
            this.ckbTimingRestart.CheckedChanged += new System.EventHandler(this.ckbTimingRestart_CheckedChanged);
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.rdotxt);
            this.groupBox7.Controls.Add(this.ckbAutoStart);
            this.groupBox7.Controls.Add(this.rdocsv);
            this.groupBox7.Controls.Add(this.btnsetrestart);
            this.groupBox7.Controls.Add(this.ckbTimingRestart);
            this.groupBox7.Controls.Add(this.dtptime);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            // 
            // rdotxt
            // 
            resources.ApplyResources(this.rdotxt, "rdotxt");
            this.rdotxt.Name = "rdotxt";
            this.rdotxt.TabStop = true;
            this.toolTip1.SetToolTip(this.rdotxt, resources.GetString("rdotxt.ToolTip"));
            this.rdotxt.UseVisualStyleBackColor = true;
            // 
            // rdocsv
            // 
            resources.ApplyResources(this.rdocsv, "rdocsv");
            this.rdocsv.Name = "rdocsv";
            this.rdocsv.TabStop = true;
            this.toolTip1.SetToolTip(this.rdocsv, resources.GetString("rdocsv.ToolTip"));
            this.rdocsv.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl2, resources.GetString("tabControl2.ToolTip"));
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.gbUnit);
            this.tabPage3.Name = "tabPage3";
            this.toolTip1.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Controls.Add(this.rdomv);
            this.tabPage4.Controls.Add(this.rdov);
            this.tabPage4.Name = "tabPage4";
            this.toolTip1.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip"));
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // rdomv
            // 
            resources.ApplyResources(this.rdomv, "rdomv");
            this.rdomv.Name = "rdomv";
            this.toolTip1.SetToolTip(this.rdomv, resources.GetString("rdomv.ToolTip"));
            this.rdomv.UseVisualStyleBackColor = true;
            // 
            // rdov
            // 
            resources.ApplyResources(this.rdov, "rdov");
            this.rdov.Checked = true;
            this.rdov.Name = "rdov";
            this.rdov.TabStop = true;
            this.toolTip1.SetToolTip(this.rdov, resources.GetString("rdov.ToolTip"));
            this.rdov.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Controls.Add(this.txtCustomUnits);
            this.tabPage5.Controls.Add(this.label21);
            this.tabPage5.Name = "tabPage5";
            this.toolTip1.SetToolTip(this.tabPage5, resources.GetString("tabPage5.ToolTip"));
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // txtCustomUnits
            // 
            resources.ApplyResources(this.txtCustomUnits, "txtCustomUnits");
            this.txtCustomUnits.Name = "txtCustomUnits";
            this.toolTip1.SetToolTip(this.txtCustomUnits, resources.GetString("txtCustomUnits.ToolTip"));
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1")});
            this.comboBox1.Name = "comboBox1";
            this.toolTip1.SetToolTip(this.comboBox1, resources.GetString("comboBox1.ToolTip"));
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // Setting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbRecord);
            this.Controls.Add(this.gbFliePath);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbIntever);
            this.Controls.Add(this.gbLan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setting_FormClosed);
            this.Load += new System.EventHandler(this.Setting_Load);
            this.gbLan.ResumeLayout(false);
            this.gbUnit.ResumeLayout(false);
            this.gbUnit.PerformLayout();
            this.gbIntever.ResumeLayout(false);
            this.gbIntever.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.gbFliePath.ResumeLayout(false);
            this.gbFliePath.PerformLayout();
            this.gbRecord.ResumeLayout(false);
            this.gbRecord.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbLanguage1;
        private System.Windows.Forms.RadioButton rbLanguage2;
        private System.Windows.Forms.GroupBox gbLan;
        private System.Windows.Forms.GroupBox gbUnit;
        private System.Windows.Forms.RadioButton rbUnits2;
        private System.Windows.Forms.RadioButton rbUnits1;
        private System.Windows.Forms.GroupBox gbIntever;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lbInt;
        private System.Windows.Forms.GroupBox gbFliePath;
        private System.Windows.Forms.Button btnFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.GroupBox gbRecord;
        private System.Windows.Forms.Label lbMaxFile;
        private System.Windows.Forms.TextBox txtFileMax;
        private System.Windows.Forms.TextBox txtMaxCurve;
        private System.Windows.Forms.Label lbMaxCurve;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tbxMaxLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxDataWireText;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.MaskedTextBox maskedTextBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chball;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbdingyi;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtprotvalue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboportnames;
        private System.Windows.Forms.Label lblProbeName;
        private System.Windows.Forms.ComboBox cboips;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox maskedTextBox1;
        private System.Windows.Forms.CheckBox chbclear;
        private System.Windows.Forms.CheckBox chbCurve;
        private System.Windows.Forms.Label lblprobeunit;
        private System.Windows.Forms.Label lblemailunit;
        private System.Windows.Forms.Label lbldunit;
        private System.Windows.Forms.TextBox txtdelay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbldelayunit;
        private System.Windows.Forms.TextBox txtdelayAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtSound;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chbSound;
        private System.Windows.Forms.CheckBox chbemial;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtHumiLowerlimit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtHumiUpperlimit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txthumimin;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txthumimax;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblUserProbeName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.CheckBox ckbAutoStart;
        private System.Windows.Forms.Button btnsetrestart;
        private System.Windows.Forms.DateTimePicker dtptime;
        private System.Windows.Forms.CheckBox ckbTimingRestart;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rdotxt;
        private System.Windows.Forms.RadioButton rdocsv;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnVoltageAlarmSet;
        private System.Windows.Forms.TextBox txtLVoltage4;
        private System.Windows.Forms.TextBox txtHVoltage4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtLVoltage3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtHVoltage3;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtLVoltage2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtHVoltage2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtLVoltage1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtHVoltage1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cboAdIPs;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RadioButton rdomv;
        private System.Windows.Forms.RadioButton rdov;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox txtCustomUnits;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label22;
    }
}
