using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    public class TestSensor : Form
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSensor));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.btndsave = new System.Windows.Forms.Button();
            this.txtDv = new System.Windows.Forms.TextBox();
            this.txtDc = new System.Windows.Forms.TextBox();
            this.cboDsigae = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.btncsave = new System.Windows.Forms.Button();
            this.txtCv = new System.Windows.Forms.TextBox();
            this.cboCsigae = new System.Windows.Forms.ComboBox();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.btnbsave = new System.Windows.Forms.Button();
            this.txtBv = new System.Windows.Forms.TextBox();
            this.cbobsigae = new System.Windows.Forms.ComboBox();
            this.txtBc = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.txtvalue = new System.Windows.Forms.TextBox();
            this.cbofuhao = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.txtxishu = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.PanelFH = new System.Windows.Forms.Panel();
            this.txtLminTemp1 = new System.Windows.Forms.TextBox();
            this.btnSet1 = new System.Windows.Forms.Button();
            this.label87 = new System.Windows.Forms.Label();
            this.txtMinTemp1 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtLmaxTemp1 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtMaxTemp1 = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.lblProbeName = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.mtbchizhi = new System.Windows.Forms.TextBox();
            this.mtbbaoj = new System.Windows.Forms.TextBox();
            this.btnkongzhi = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblname = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbokongzhi = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rbtrelay2 = new System.Windows.Forms.RadioButton();
            this.rbtrelay1 = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rbtinput1 = new System.Windows.Forms.RadioButton();
            this.rbtinput0 = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProbeNameB = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.TestTtbJZ = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblbieming = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TestTempID = new System.Windows.Forms.ComboBox();
            this.TestTbtnSave = new System.Windows.Forms.Button();
            this.TestTlbTemp = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblProbeNameF = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnFMset = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFMxiaozhun = new System.Windows.Forms.TextBox();
            this.lblFMtemp = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblFMname = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboFMidlist = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblProbeNameS = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txthumcalib = new System.Windows.Forms.TextBox();
            this.txttempcalib = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblSHHum = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblSHTemp = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblSHProbeName = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cboSHProbeList = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.txtMax6675Calibration = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lblMax6675Temp = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblMax6675Name = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cboMax6675ID = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rdof = new System.Windows.Forms.RadioButton();
            this.rdoc = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdoallon = new System.Windows.Forms.RadioButton();
            this.rdooneon = new System.Windows.Forms.RadioButton();
            this.rdoalloff = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdoshow1 = new System.Windows.Forms.RadioButton();
            this.rdoshow0 = new System.Windows.Forms.RadioButton();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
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
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.btnVoltageCailbSet = new System.Windows.Forms.Button();
            this.txtcalib4 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtcalib3 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtcalib2 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtcalib1 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.gbTable8 = new System.Windows.Forms.GroupBox();
            this.txtH8 = new System.Windows.Forms.TextBox();
            this.cbHlAdd = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.HbtnSet8 = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.lblAV = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.gbTable91 = new System.Windows.Forms.GroupBox();
            this.testradbtnoff = new System.Windows.Forms.RadioButton();
            this.testradbtnOn = new System.Windows.Forms.RadioButton();
            this.testbtnSend9 = new System.Windows.Forms.Button();
            this.label83 = new System.Windows.Forms.Label();
            this.testnumerMoo = new System.Windows.Forms.NumericUpDown();
            this.label79 = new System.Windows.Forms.Label();
            this.testnumerSoundmax = new System.Windows.Forms.NumericUpDown();
            this.testnumerSoundmin = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.gbTable9 = new System.Windows.Forms.GroupBox();
            this.cbox9 = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.btnSave9 = new System.Windows.Forms.Button();
            this.numerSoundMax = new System.Windows.Forms.NumericUpDown();
            this.numerSoundmin = new System.Windows.Forms.NumericUpDown();
            this.numerMoo = new System.Windows.Forms.NumericUpDown();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.txtMinTemp9 = new System.Windows.Forms.TextBox();
            this.txtLminTemp9 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txtMaxTemp9 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtLmaxTemp9 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.TestIP = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblmac = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.PanelFH.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.gbTable8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.gbTable91.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerMoo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerSoundmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerSoundmin)).BeginInit();
            this.gbTable9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerSoundMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerSoundmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerMoo)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.groupBox12);
            this.groupBox5.Controls.Add(this.tabControl1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox12
            // 
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Controls.Add(this.panel4);
            this.groupBox12.Controls.Add(this.panel3);
            this.groupBox12.Controls.Add(this.panel2);
            this.groupBox12.Controls.Add(this.panel1);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.button9);
            this.panel4.Controls.Add(this.btndsave);
            this.panel4.Controls.Add(this.txtDv);
            this.panel4.Controls.Add(this.txtDc);
            this.panel4.Controls.Add(this.cboDsigae);
            this.panel4.Controls.Add(this.label55);
            this.panel4.Controls.Add(this.label56);
            this.panel4.Controls.Add(this.label57);
            this.panel4.Name = "panel4";
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.Tag = "3";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button6_Click);
            // 
            // btndsave
            // 
            resources.ApplyResources(this.btndsave, "btndsave");
            this.btndsave.Name = "btndsave";
            this.btndsave.UseVisualStyleBackColor = true;
            this.btndsave.Click += new System.EventHandler(this.btndsave_Click);
            // 
            // txtDv
            // 
            resources.ApplyResources(this.txtDv, "txtDv");
            this.txtDv.Name = "txtDv";
            // 
            // txtDc
            // 
            resources.ApplyResources(this.txtDc, "txtDc");
            this.txtDc.Name = "txtDc";
            // 
            // cboDsigae
            // 
            this.cboDsigae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDsigae, "cboDsigae");
            this.cboDsigae.FormattingEnabled = true;
            this.cboDsigae.Items.AddRange(new object[] {
            resources.GetString("cboDsigae.Items"),
            resources.GetString("cboDsigae.Items1")});
            this.cboDsigae.Name = "cboDsigae";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.button8);
            this.panel3.Controls.Add(this.btncsave);
            this.panel3.Controls.Add(this.txtCv);
            this.panel3.Controls.Add(this.cboCsigae);
            this.panel3.Controls.Add(this.txtCc);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Name = "panel3";
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.Tag = "2";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button6_Click);
            // 
            // btncsave
            // 
            resources.ApplyResources(this.btncsave, "btncsave");
            this.btncsave.Name = "btncsave";
            this.btncsave.UseVisualStyleBackColor = true;
            this.btncsave.Click += new System.EventHandler(this.btncsave_Click);
            // 
            // txtCv
            // 
            resources.ApplyResources(this.txtCv, "txtCv");
            this.txtCv.Name = "txtCv";
            // 
            // cboCsigae
            // 
            this.cboCsigae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCsigae, "cboCsigae");
            this.cboCsigae.FormattingEnabled = true;
            this.cboCsigae.Items.AddRange(new object[] {
            resources.GetString("cboCsigae.Items"),
            resources.GetString("cboCsigae.Items1")});
            this.cboCsigae.Name = "cboCsigae";
            // 
            // txtCc
            // 
            resources.ApplyResources(this.txtCc, "txtCc");
            this.txtCc.Name = "txtCc";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.btnbsave);
            this.panel2.Controls.Add(this.txtBv);
            this.panel2.Controls.Add(this.cbobsigae);
            this.panel2.Controls.Add(this.txtBc);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.label63);
            this.panel2.Name = "panel2";
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.Tag = "1";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnbsave
            // 
            resources.ApplyResources(this.btnbsave, "btnbsave");
            this.btnbsave.Name = "btnbsave";
            this.btnbsave.UseVisualStyleBackColor = true;
            this.btnbsave.Click += new System.EventHandler(this.btnbsave_Click);
            // 
            // txtBv
            // 
            resources.ApplyResources(this.txtBv, "txtBv");
            this.txtBv.Name = "txtBv";
            // 
            // cbobsigae
            // 
            this.cbobsigae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbobsigae, "cbobsigae");
            this.cbobsigae.FormattingEnabled = true;
            this.cbobsigae.Items.AddRange(new object[] {
            resources.GetString("cbobsigae.Items"),
            resources.GetString("cbobsigae.Items1")});
            this.cbobsigae.Name = "cbobsigae";
            // 
            // txtBc
            // 
            resources.ApplyResources(this.txtBc, "txtBc");
            this.txtBc.Name = "txtBc";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.txtvalue);
            this.panel1.Controls.Add(this.cbofuhao);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Controls.Add(this.txtxishu);
            this.panel1.Name = "panel1";
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.Tag = "0";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // txtvalue
            // 
            resources.ApplyResources(this.txtvalue, "txtvalue");
            this.txtvalue.Name = "txtvalue";
            // 
            // cbofuhao
            // 
            this.cbofuhao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbofuhao, "cbofuhao");
            this.cbofuhao.FormattingEnabled = true;
            this.cbofuhao.Items.AddRange(new object[] {
            resources.GetString("cbofuhao.Items"),
            resources.GetString("cbofuhao.Items1")});
            this.cbofuhao.Name = "cbofuhao";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // txtxishu
            // 
            resources.ApplyResources(this.txtxishu, "txtxishu");
            this.txtxishu.Name = "txtxishu";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox15);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Controls.Add(this.button1);
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Controls.Add(this.label14);
            this.groupBox15.Controls.Add(this.label13);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox16
            // 
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Controls.Add(this.PanelFH);
            this.groupBox16.Controls.Add(this.lblProbeName);
            this.groupBox16.Controls.Add(this.label33);
            this.groupBox16.Controls.Add(this.mtbchizhi);
            this.groupBox16.Controls.Add(this.mtbbaoj);
            this.groupBox16.Controls.Add(this.btnkongzhi);
            this.groupBox16.Controls.Add(this.label24);
            this.groupBox16.Controls.Add(this.label23);
            this.groupBox16.Controls.Add(this.lblname);
            this.groupBox16.Controls.Add(this.label21);
            this.groupBox16.Controls.Add(this.label20);
            this.groupBox16.Controls.Add(this.cbokongzhi);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            // 
            // PanelFH
            // 
            resources.ApplyResources(this.PanelFH, "PanelFH");
            this.PanelFH.Controls.Add(this.txtLminTemp1);
            this.PanelFH.Controls.Add(this.btnSet1);
            this.PanelFH.Controls.Add(this.label87);
            this.PanelFH.Controls.Add(this.txtMinTemp1);
            this.PanelFH.Controls.Add(this.label85);
            this.PanelFH.Controls.Add(this.txtLmaxTemp1);
            this.PanelFH.Controls.Add(this.label86);
            this.PanelFH.Controls.Add(this.txtMaxTemp1);
            this.PanelFH.Controls.Add(this.label84);
            this.PanelFH.Name = "PanelFH";
            // 
            // txtLminTemp1
            // 
            resources.ApplyResources(this.txtLminTemp1, "txtLminTemp1");
            this.txtLminTemp1.Name = "txtLminTemp1";
            this.txtLminTemp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl1_KeyPress);
            this.txtLminTemp1.Leave += new System.EventHandler(this.txtLminTemp1_Leave);
            // 
            // btnSet1
            // 
            resources.ApplyResources(this.btnSet1, "btnSet1");
            this.btnSet1.Name = "btnSet1";
            this.btnSet1.UseVisualStyleBackColor = true;
            this.btnSet1.Click += new System.EventHandler(this.btnSet1_Click);
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // txtMinTemp1
            // 
            resources.ApplyResources(this.txtMinTemp1, "txtMinTemp1");
            this.txtMinTemp1.Name = "txtMinTemp1";
            this.txtMinTemp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl1_KeyPress);
            this.txtMinTemp1.Leave += new System.EventHandler(this.txtLminTemp1_Leave);
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // txtLmaxTemp1
            // 
            resources.ApplyResources(this.txtLmaxTemp1, "txtLmaxTemp1");
            this.txtLmaxTemp1.Name = "txtLmaxTemp1";
            this.txtLmaxTemp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl1_KeyPress);
            this.txtLmaxTemp1.Leave += new System.EventHandler(this.txtLminTemp1_Leave);
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // txtMaxTemp1
            // 
            resources.ApplyResources(this.txtMaxTemp1, "txtMaxTemp1");
            this.txtMaxTemp1.Name = "txtMaxTemp1";
            this.txtMaxTemp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl1_KeyPress);
            this.txtMaxTemp1.Leave += new System.EventHandler(this.txtLminTemp1_Leave);
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // lblProbeName
            // 
            resources.ApplyResources(this.lblProbeName, "lblProbeName");
            this.lblProbeName.Name = "lblProbeName";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // mtbchizhi
            // 
            resources.ApplyResources(this.mtbchizhi, "mtbchizhi");
            this.mtbchizhi.Name = "mtbchizhi";
            // 
            // mtbbaoj
            // 
            resources.ApplyResources(this.mtbbaoj, "mtbbaoj");
            this.mtbbaoj.Name = "mtbbaoj";
            // 
            // btnkongzhi
            // 
            resources.ApplyResources(this.btnkongzhi, "btnkongzhi");
            this.btnkongzhi.Name = "btnkongzhi";
            this.btnkongzhi.UseVisualStyleBackColor = true;
            this.btnkongzhi.Click += new System.EventHandler(this.btnkongzhi_Click);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // lblname
            // 
            resources.ApplyResources(this.lblname, "lblname");
            this.lblname.Name = "lblname";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cbokongzhi
            // 
            this.cbokongzhi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbokongzhi.FormattingEnabled = true;
            resources.ApplyResources(this.cbokongzhi, "cbokongzhi");
            this.cbokongzhi.Name = "cbokongzhi";
            this.cbokongzhi.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.groupBox14);
            this.groupBox2.Controls.Add(this.groupBox13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox14
            // 
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Controls.Add(this.rbtrelay2);
            this.groupBox14.Controls.Add(this.rbtrelay1);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // rbtrelay2
            // 
            resources.ApplyResources(this.rbtrelay2, "rbtrelay2");
            this.rbtrelay2.Name = "rbtrelay2";
            this.rbtrelay2.TabStop = true;
            this.rbtrelay2.UseVisualStyleBackColor = true;
            // 
            // rbtrelay1
            // 
            resources.ApplyResources(this.rbtrelay1, "rbtrelay1");
            this.rbtrelay1.Name = "rbtrelay1";
            this.rbtrelay1.TabStop = true;
            this.rbtrelay1.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Controls.Add(this.rbtinput1);
            this.groupBox13.Controls.Add(this.rbtinput0);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // rbtinput1
            // 
            resources.ApplyResources(this.rbtinput1, "rbtinput1");
            this.rbtinput1.Name = "rbtinput1";
            this.rbtinput1.TabStop = true;
            this.rbtinput1.UseVisualStyleBackColor = true;
            this.rbtinput1.CheckedChanged += new System.EventHandler(this.rbtinput1_CheckedChanged);
            this.rbtinput1.Click += new System.EventHandler(this.rbtinput1_Click);
            // 
            // rbtinput0
            // 
            resources.ApplyResources(this.rbtinput0, "rbtinput0");
            this.rbtinput0.Name = "rbtinput0";
            this.rbtinput0.TabStop = true;
            this.rbtinput0.UseVisualStyleBackColor = true;
            this.rbtinput0.CheckedChanged += new System.EventHandler(this.rbtinput0_CheckedChanged);
            this.rbtinput0.Click += new System.EventHandler(this.rbtinput0_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblProbeNameB);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.TestTtbJZ);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblbieming);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TestTempID);
            this.groupBox1.Controls.Add(this.TestTbtnSave);
            this.groupBox1.Controls.Add(this.TestTlbTemp);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblProbeNameB
            // 
            resources.ApplyResources(this.lblProbeNameB, "lblProbeNameB");
            this.lblProbeNameB.Name = "lblProbeNameB";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // TestTtbJZ
            // 
            resources.ApplyResources(this.TestTtbJZ, "TestTtbJZ");
            this.TestTtbJZ.Name = "TestTtbJZ";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblbieming
            // 
            resources.ApplyResources(this.lblbieming, "lblbieming");
            this.lblbieming.Name = "lblbieming";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TestTempID
            // 
            this.TestTempID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TestTempID.FormattingEnabled = true;
            resources.ApplyResources(this.TestTempID, "TestTempID");
            this.TestTempID.Name = "TestTempID";
            this.TestTempID.SelectedIndexChanged += new System.EventHandler(this.TestTempID_SelectedIndexChanged_1);
            // 
            // TestTbtnSave
            // 
            resources.ApplyResources(this.TestTbtnSave, "TestTbtnSave");
            this.TestTbtnSave.Name = "TestTbtnSave";
            this.TestTbtnSave.UseVisualStyleBackColor = true;
            this.TestTbtnSave.Click += new System.EventHandler(this.TestTbtnSave_Click);
            // 
            // TestTlbTemp
            // 
            resources.ApplyResources(this.TestTlbTemp, "TestTlbTemp");
            this.TestTlbTemp.Name = "TestTlbTemp";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblProbeNameF);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnFMset);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtFMxiaozhun);
            this.groupBox3.Controls.Add(this.lblFMtemp);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lblFMname);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cboFMidlist);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblProbeNameF
            // 
            resources.ApplyResources(this.lblProbeNameF, "lblProbeNameF");
            this.lblProbeNameF.Name = "lblProbeNameF";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnFMset
            // 
            resources.ApplyResources(this.btnFMset, "btnFMset");
            this.btnFMset.Name = "btnFMset";
            this.btnFMset.UseVisualStyleBackColor = true;
            this.btnFMset.Click += new System.EventHandler(this.btnFMset_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtFMxiaozhun
            // 
            resources.ApplyResources(this.txtFMxiaozhun, "txtFMxiaozhun");
            this.txtFMxiaozhun.Name = "txtFMxiaozhun";
            // 
            // lblFMtemp
            // 
            resources.ApplyResources(this.lblFMtemp, "lblFMtemp");
            this.lblFMtemp.Name = "lblFMtemp";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblFMname
            // 
            resources.ApplyResources(this.lblFMname, "lblFMname");
            this.lblFMname.Name = "lblFMname";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cboFMidlist
            // 
            this.cboFMidlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMidlist.FormattingEnabled = true;
            resources.ApplyResources(this.cboFMidlist, "cboFMidlist");
            this.cboFMidlist.Name = "cboFMidlist";
            this.cboFMidlist.SelectedIndexChanged += new System.EventHandler(this.cboFMidlist_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.lblProbeNameS);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.txthumcalib);
            this.groupBox4.Controls.Add(this.txttempcalib);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.lblSHHum);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.lblSHTemp);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.lblSHProbeName);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.cboSHProbeList);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblProbeNameS
            // 
            resources.ApplyResources(this.lblProbeNameS, "lblProbeNameS");
            this.lblProbeNameS.Name = "lblProbeNameS";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txthumcalib
            // 
            resources.ApplyResources(this.txthumcalib, "txthumcalib");
            this.txthumcalib.Name = "txthumcalib";
            // 
            // txttempcalib
            // 
            resources.ApplyResources(this.txttempcalib, "txttempcalib");
            this.txttempcalib.Name = "txttempcalib";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // lblSHHum
            // 
            resources.ApplyResources(this.lblSHHum, "lblSHHum");
            this.lblSHHum.Name = "lblSHHum";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // lblSHTemp
            // 
            resources.ApplyResources(this.lblSHTemp, "lblSHTemp");
            this.lblSHTemp.Name = "lblSHTemp";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // lblSHProbeName
            // 
            resources.ApplyResources(this.lblSHProbeName, "lblSHProbeName");
            this.lblSHProbeName.Name = "lblSHProbeName";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // cboSHProbeList
            // 
            this.cboSHProbeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSHProbeList.FormattingEnabled = true;
            resources.ApplyResources(this.cboSHProbeList, "cboSHProbeList");
            this.cboSHProbeList.Name = "cboSHProbeList";
            this.cboSHProbeList.SelectedIndexChanged += new System.EventHandler(this.cboSHProbeList_SelectedIndexChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox9);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.button4);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Controls.Add(this.txtMax6675Calibration);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.lblMax6675Temp);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.lblMax6675Name);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Controls.Add(this.lblAlias);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.cboMax6675ID);
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // txtMax6675Calibration
            // 
            resources.ApplyResources(this.txtMax6675Calibration, "txtMax6675Calibration");
            this.txtMax6675Calibration.Name = "txtMax6675Calibration";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // lblMax6675Temp
            // 
            resources.ApplyResources(this.lblMax6675Temp, "lblMax6675Temp");
            this.lblMax6675Temp.Name = "lblMax6675Temp";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // lblMax6675Name
            // 
            resources.ApplyResources(this.lblMax6675Name, "lblMax6675Name");
            this.lblMax6675Name.Name = "lblMax6675Name";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // lblAlias
            // 
            resources.ApplyResources(this.lblAlias, "lblAlias");
            this.lblAlias.Name = "lblAlias";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // cboMax6675ID
            // 
            this.cboMax6675ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMax6675ID.FormattingEnabled = true;
            resources.ApplyResources(this.cboMax6675ID, "cboMax6675ID");
            this.cboMax6675ID.Name = "cboMax6675ID";
            this.cboMax6675ID.SelectedIndexChanged += new System.EventHandler(this.cboMax6675ID_SelectedIndexChanged);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button3);
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.rdof);
            this.groupBox8.Controls.Add(this.rdoc);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // rdof
            // 
            resources.ApplyResources(this.rdof, "rdof");
            this.rdof.Name = "rdof";
            this.rdof.TabStop = true;
            this.rdof.UseVisualStyleBackColor = true;
            // 
            // rdoc
            // 
            resources.ApplyResources(this.rdoc, "rdoc");
            this.rdoc.Name = "rdoc";
            this.rdoc.TabStop = true;
            this.rdoc.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.rdoallon);
            this.groupBox7.Controls.Add(this.rdooneon);
            this.groupBox7.Controls.Add(this.rdoalloff);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // rdoallon
            // 
            resources.ApplyResources(this.rdoallon, "rdoallon");
            this.rdoallon.Name = "rdoallon";
            this.rdoallon.TabStop = true;
            this.rdoallon.UseVisualStyleBackColor = true;
            // 
            // rdooneon
            // 
            resources.ApplyResources(this.rdooneon, "rdooneon");
            this.rdooneon.Name = "rdooneon";
            this.rdooneon.TabStop = true;
            this.rdooneon.UseVisualStyleBackColor = true;
            // 
            // rdoalloff
            // 
            resources.ApplyResources(this.rdoalloff, "rdoalloff");
            this.rdoalloff.Name = "rdoalloff";
            this.rdoalloff.TabStop = true;
            this.rdoalloff.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.rdoshow1);
            this.groupBox6.Controls.Add(this.rdoshow0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rdoshow1
            // 
            resources.ApplyResources(this.rdoshow1, "rdoshow1");
            this.rdoshow1.Name = "rdoshow1";
            this.rdoshow1.TabStop = true;
            this.rdoshow1.UseVisualStyleBackColor = true;
            // 
            // rdoshow0
            // 
            resources.ApplyResources(this.rdoshow0, "rdoshow0");
            this.rdoshow0.Name = "rdoshow0";
            this.rdoshow0.TabStop = true;
            this.rdoshow0.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox11);
            this.tabPage7.Controls.Add(this.groupBox10);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            resources.ApplyResources(this.groupBox11, "groupBox11");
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
            // 
            // btnVoltageAlarmSet
            // 
            resources.ApplyResources(this.btnVoltageAlarmSet, "btnVoltageAlarmSet");
            this.btnVoltageAlarmSet.Name = "btnVoltageAlarmSet";
            this.btnVoltageAlarmSet.UseVisualStyleBackColor = true;
            this.btnVoltageAlarmSet.Click += new System.EventHandler(this.btnVoltageAlarmSet_Click);
            // 
            // txtLVoltage4
            // 
            resources.ApplyResources(this.txtLVoltage4, "txtLVoltage4");
            this.txtLVoltage4.Name = "txtLVoltage4";
            // 
            // txtHVoltage4
            // 
            resources.ApplyResources(this.txtHVoltage4, "txtHVoltage4");
            this.txtHVoltage4.Name = "txtHVoltage4";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // txtLVoltage3
            // 
            resources.ApplyResources(this.txtLVoltage3, "txtLVoltage3");
            this.txtLVoltage3.Name = "txtLVoltage3";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtHVoltage3
            // 
            resources.ApplyResources(this.txtHVoltage3, "txtHVoltage3");
            this.txtHVoltage3.Name = "txtHVoltage3";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // txtLVoltage2
            // 
            resources.ApplyResources(this.txtLVoltage2, "txtLVoltage2");
            this.txtLVoltage2.Name = "txtLVoltage2";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // txtHVoltage2
            // 
            resources.ApplyResources(this.txtHVoltage2, "txtHVoltage2");
            this.txtHVoltage2.Name = "txtHVoltage2";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // txtLVoltage1
            // 
            resources.ApplyResources(this.txtLVoltage1, "txtLVoltage1");
            this.txtLVoltage1.Name = "txtLVoltage1";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // txtHVoltage1
            // 
            resources.ApplyResources(this.txtHVoltage1, "txtHVoltage1");
            this.txtHVoltage1.Name = "txtHVoltage1";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // groupBox10
            // 
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Controls.Add(this.label54);
            this.groupBox10.Controls.Add(this.label53);
            this.groupBox10.Controls.Add(this.label52);
            this.groupBox10.Controls.Add(this.label51);
            this.groupBox10.Controls.Add(this.btnVoltageCailbSet);
            this.groupBox10.Controls.Add(this.txtcalib4);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.txtcalib3);
            this.groupBox10.Controls.Add(this.label39);
            this.groupBox10.Controls.Add(this.txtcalib2);
            this.groupBox10.Controls.Add(this.label37);
            this.groupBox10.Controls.Add(this.txtcalib1);
            this.groupBox10.Controls.Add(this.label35);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // btnVoltageCailbSet
            // 
            resources.ApplyResources(this.btnVoltageCailbSet, "btnVoltageCailbSet");
            this.btnVoltageCailbSet.Name = "btnVoltageCailbSet";
            this.btnVoltageCailbSet.UseVisualStyleBackColor = true;
            this.btnVoltageCailbSet.Click += new System.EventHandler(this.btnVoltageCailbSet_Click);
            // 
            // txtcalib4
            // 
            resources.ApplyResources(this.txtcalib4, "txtcalib4");
            this.txtcalib4.Name = "txtcalib4";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // txtcalib3
            // 
            resources.ApplyResources(this.txtcalib3, "txtcalib3");
            this.txtcalib3.Name = "txtcalib3";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtcalib2
            // 
            resources.ApplyResources(this.txtcalib2, "txtcalib2");
            this.txtcalib2.Name = "txtcalib2";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtcalib1
            // 
            resources.ApplyResources(this.txtcalib1, "txtcalib1");
            this.txtcalib1.Name = "txtcalib1";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.gbTable8);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // gbTable8
            // 
            resources.ApplyResources(this.gbTable8, "gbTable8");
            this.gbTable8.Controls.Add(this.txtH8);
            this.gbTable8.Controls.Add(this.cbHlAdd);
            this.gbTable8.Controls.Add(this.label67);
            this.gbTable8.Controls.Add(this.HbtnSet8);
            this.gbTable8.Controls.Add(this.label68);
            this.gbTable8.Controls.Add(this.lblAV);
            this.gbTable8.Name = "gbTable8";
            this.gbTable8.TabStop = false;
            // 
            // txtH8
            // 
            resources.ApplyResources(this.txtH8, "txtH8");
            this.txtH8.Name = "txtH8";
            this.txtH8.Leave += new System.EventHandler(this.txtH8_Leave);
            // 
            // cbHlAdd
            // 
            this.cbHlAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHlAdd.FormattingEnabled = true;
            resources.ApplyResources(this.cbHlAdd, "cbHlAdd");
            this.cbHlAdd.Name = "cbHlAdd";
            this.cbHlAdd.SelectedIndexChanged += new System.EventHandler(this.cbHlAdd_SelectedIndexChanged);
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // HbtnSet8
            // 
            resources.ApplyResources(this.HbtnSet8, "HbtnSet8");
            this.HbtnSet8.Name = "HbtnSet8";
            this.HbtnSet8.UseVisualStyleBackColor = true;
            this.HbtnSet8.Click += new System.EventHandler(this.HbtnSet8_Click);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // lblAV
            // 
            resources.ApplyResources(this.lblAV, "lblAV");
            this.lblAV.Name = "lblAV";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.gbTable91);
            this.tabPage9.Controls.Add(this.gbTable9);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // gbTable91
            // 
            resources.ApplyResources(this.gbTable91, "gbTable91");
            this.gbTable91.Controls.Add(this.testradbtnoff);
            this.gbTable91.Controls.Add(this.testradbtnOn);
            this.gbTable91.Controls.Add(this.testbtnSend9);
            this.gbTable91.Controls.Add(this.label83);
            this.gbTable91.Controls.Add(this.testnumerMoo);
            this.gbTable91.Controls.Add(this.label79);
            this.gbTable91.Controls.Add(this.testnumerSoundmax);
            this.gbTable91.Controls.Add(this.testnumerSoundmin);
            this.gbTable91.Controls.Add(this.label80);
            this.gbTable91.Controls.Add(this.label81);
            this.gbTable91.Controls.Add(this.label82);
            this.gbTable91.Name = "gbTable91";
            this.gbTable91.TabStop = false;
            // 
            // testradbtnoff
            // 
            resources.ApplyResources(this.testradbtnoff, "testradbtnoff");
            this.testradbtnoff.Checked = true;
            this.testradbtnoff.Name = "testradbtnoff";
            this.testradbtnoff.TabStop = true;
            this.testradbtnoff.UseVisualStyleBackColor = true;
            // 
            // testradbtnOn
            // 
            resources.ApplyResources(this.testradbtnOn, "testradbtnOn");
            this.testradbtnOn.Name = "testradbtnOn";
            this.testradbtnOn.UseVisualStyleBackColor = true;
            // 
            // testbtnSend9
            // 
            resources.ApplyResources(this.testbtnSend9, "testbtnSend9");
            this.testbtnSend9.Name = "testbtnSend9";
            this.testbtnSend9.UseVisualStyleBackColor = true;
            this.testbtnSend9.Click += new System.EventHandler(this.testbtnSend9_Click);
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // testnumerMoo
            // 
            resources.ApplyResources(this.testnumerMoo, "testnumerMoo");
            this.testnumerMoo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.testnumerMoo.Name = "testnumerMoo";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // testnumerSoundmax
            // 
            resources.ApplyResources(this.testnumerSoundmax, "testnumerSoundmax");
            this.testnumerSoundmax.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.testnumerSoundmax.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.testnumerSoundmax.Name = "testnumerSoundmax";
            this.testnumerSoundmax.Value = new decimal(new int[] {
            880,
            0,
            0,
            0});
            // 
            // testnumerSoundmin
            // 
            resources.ApplyResources(this.testnumerSoundmin, "testnumerSoundmin");
            this.testnumerSoundmin.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.testnumerSoundmin.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.testnumerSoundmin.Name = "testnumerSoundmin";
            this.testnumerSoundmin.Value = new decimal(new int[] {
            440,
            0,
            0,
            0});
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.ForeColor = System.Drawing.Color.Red;
            this.label80.Name = "label80";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // gbTable9
            // 
            resources.ApplyResources(this.gbTable9, "gbTable9");
            this.gbTable9.Controls.Add(this.cbox9);
            this.gbTable9.Controls.Add(this.label78);
            this.gbTable9.Controls.Add(this.label77);
            this.gbTable9.Controls.Add(this.btnSave9);
            this.gbTable9.Controls.Add(this.numerSoundMax);
            this.gbTable9.Controls.Add(this.numerSoundmin);
            this.gbTable9.Controls.Add(this.numerMoo);
            this.gbTable9.Controls.Add(this.label74);
            this.gbTable9.Controls.Add(this.label75);
            this.gbTable9.Controls.Add(this.label76);
            this.gbTable9.Controls.Add(this.label70);
            this.gbTable9.Controls.Add(this.txtMinTemp9);
            this.gbTable9.Controls.Add(this.txtLminTemp9);
            this.gbTable9.Controls.Add(this.label73);
            this.gbTable9.Controls.Add(this.txtMaxTemp9);
            this.gbTable9.Controls.Add(this.label72);
            this.gbTable9.Controls.Add(this.txtLmaxTemp9);
            this.gbTable9.Controls.Add(this.label71);
            this.gbTable9.Controls.Add(this.label69);
            this.gbTable9.Name = "gbTable9";
            this.gbTable9.TabStop = false;
            // 
            // cbox9
            // 
            this.cbox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox9.FormattingEnabled = true;
            resources.ApplyResources(this.cbox9, "cbox9");
            this.cbox9.Name = "cbox9";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // btnSave9
            // 
            resources.ApplyResources(this.btnSave9, "btnSave9");
            this.btnSave9.Name = "btnSave9";
            this.btnSave9.UseVisualStyleBackColor = true;
            this.btnSave9.Click += new System.EventHandler(this.btnSave9_Click);
            // 
            // numerSoundMax
            // 
            resources.ApplyResources(this.numerSoundMax, "numerSoundMax");
            this.numerSoundMax.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numerSoundMax.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numerSoundMax.Name = "numerSoundMax";
            this.numerSoundMax.Value = new decimal(new int[] {
            880,
            0,
            0,
            0});
            // 
            // numerSoundmin
            // 
            resources.ApplyResources(this.numerSoundmin, "numerSoundmin");
            this.numerSoundmin.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numerSoundmin.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numerSoundmin.Name = "numerSoundmin";
            this.numerSoundmin.Value = new decimal(new int[] {
            440,
            0,
            0,
            0});
            // 
            // numerMoo
            // 
            resources.ApplyResources(this.numerMoo, "numerMoo");
            this.numerMoo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numerMoo.Name = "numerMoo";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Name = "label74";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // txtMinTemp9
            // 
            resources.ApplyResources(this.txtMinTemp9, "txtMinTemp9");
            this.txtMinTemp9.Name = "txtMinTemp9";
            this.txtMinTemp9.Leave += new System.EventHandler(this.txtTempAll_Leave);
            // 
            // txtLminTemp9
            // 
            resources.ApplyResources(this.txtLminTemp9, "txtLminTemp9");
            this.txtLminTemp9.Name = "txtLminTemp9";
            this.txtLminTemp9.Leave += new System.EventHandler(this.txtTempAll_Leave);
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // txtMaxTemp9
            // 
            resources.ApplyResources(this.txtMaxTemp9, "txtMaxTemp9");
            this.txtMaxTemp9.Name = "txtMaxTemp9";
            this.txtMaxTemp9.Leave += new System.EventHandler(this.txtTempAll_Leave);
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // txtLmaxTemp9
            // 
            resources.ApplyResources(this.txtLmaxTemp9, "txtLmaxTemp9");
            this.txtLmaxTemp9.Name = "txtLmaxTemp9";
            this.txtLmaxTemp9.Leave += new System.EventHandler(this.txtTempAll_Leave);
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // TestIP
            // 
            this.TestIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TestIP.FormattingEnabled = true;
            resources.ApplyResources(this.TestIP, "TestIP");
            this.TestIP.Name = "TestIP";
            this.TestIP.SelectedIndexChanged += new System.EventHandler(this.TestIP_SelectedIndexChanged_1);
            this.TestIP.RightToLeftChanged += new System.EventHandler(this.TestIP_RightToLeftChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblmac
            // 
            resources.ApplyResources(this.lblmac, "lblmac");
            this.lblmac.Name = "lblmac";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // TestSensor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.lblmac);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.TestIP);
            this.Controls.Add(this.label15);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestSensor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestSensor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestSensor_FormClosed);
            this.Load += new System.EventHandler(this.TestSensor_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.PanelFH.ResumeLayout(false);
            this.PanelFH.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.gbTable8.ResumeLayout(false);
            this.gbTable8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.gbTable91.ResumeLayout(false);
            this.gbTable91.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerMoo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerSoundmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnumerSoundmin)).EndInit();
            this.gbTable9.ResumeLayout(false);
            this.gbTable9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerSoundMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerSoundmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerMoo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Timer timer1;
          

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;



        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton rbtrelay2;
        private System.Windows.Forms.RadioButton rbtrelay1;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton rbtinput1;
        private System.Windows.Forms.RadioButton rbtinput0;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox TestTempID;
        private System.Windows.Forms.Button TestTbtnSave;
        private System.Windows.Forms.Label TestTlbTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public string CurIP = null;
        public int RelayNum = 0;
        private System.Windows.Forms.ComboBox TestIP;
        private System.Windows.Forms.Label label15;
        private byte[] GetTemp = new byte[] { 0xBB, 0x80, 0x00 };
        private byte[] GetCorrection = new byte[] { 0xBB, 0x82, 0x00 };
        private byte[] UpdCorrection = new byte[] { 0xBB, 0x81, 0x00, 0x01, 0x01, 0x01, 0xff };
        private byte[] GetRelayStatus = new byte[] { 0xBB, 0x80, 0x02 };
        private byte[] SetRelaySetting = new byte[] { 0xBB, 0x81, 0x02 };
        private byte[] GetRelaySetting = new byte[] { 0xBB, 0x82, 0x02 };
        private byte[] SetRelayCurrent = new byte[] { 0xBB, 0x83, 0x00 };

        private byte[] SetRealy1 = new byte[] { 0xBB, 0x83, 0x02, 0x01, 0x01 };
        private byte[] SetRealy2 = new byte[] { 0xBB, 0x83, 0x02, 0x01, 0x00 };
        private byte[] GetInputIO = new byte[] { 0xBB, 0x80, 0x03 };
        private System.Windows.Forms.Label label11;
        public MainForm mainForm = null;
        private System.Windows.Forms.Label lblmac;
        private System.Collections.ArrayList IPlist = null;
        private System.Windows.Forms.Label lblbieming;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Button btnkongzhi;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbokongzhi;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnFMset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFMxiaozhun;
        private System.Windows.Forms.Label lblFMtemp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblFMname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboFMidlist;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox TestTtbJZ;
        private System.Windows.Forms.TextBox mtbbaoj;
        private System.Windows.Forms.TextBox mtbchizhi;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txthumcalib;
        private System.Windows.Forms.TextBox txttempcalib;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblSHHum;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblSHTemp;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblSHProbeName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboSHProbeList;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rdof;
        private System.Windows.Forms.RadioButton rdoc;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rdoallon;
        private System.Windows.Forms.RadioButton rdooneon;
        private System.Windows.Forms.RadioButton rdoalloff;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rdoshow1;
        private System.Windows.Forms.RadioButton rdoshow0;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblProbeName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblProbeNameB;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblProbeNameF;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblProbeNameS;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtMax6675Calibration;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblMax6675Temp;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblMax6675Name;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cboMax6675ID;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage tabPage7;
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
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnVoltageCailbSet;
        private System.Windows.Forms.TextBox txtcalib4;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtcalib3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtcalib2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtcalib1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btndsave;
        private System.Windows.Forms.TextBox txtDv;
        private System.Windows.Forms.TextBox txtDc;
        private System.Windows.Forms.ComboBox cboDsigae;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btncsave;
        private System.Windows.Forms.TextBox txtCv;
        private System.Windows.Forms.ComboBox cboCsigae;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnbsave;
        private System.Windows.Forms.TextBox txtBv;
        private System.Windows.Forms.ComboBox cbobsigae;
        private System.Windows.Forms.TextBox txtBc;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txtvalue;
        private System.Windows.Forms.ComboBox cbofuhao;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox txtxishu;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox gbTable8;
        private System.Windows.Forms.Button HbtnSet8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox gbTable9;
        private System.Windows.Forms.TextBox txtMinTemp9;
        private System.Windows.Forms.TextBox txtLminTemp9;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtMaxTemp9;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtLmaxTemp9;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.NumericUpDown numerMoo;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Button btnSave9;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.NumericUpDown numerSoundMax;
        private System.Windows.Forms.NumericUpDown numerSoundmin;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.ComboBox cbox9;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.GroupBox gbTable91;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown testnumerMoo;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.NumericUpDown testnumerSoundmax;
        private System.Windows.Forms.NumericUpDown testnumerSoundmin;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button testbtnSend9;
        private System.Windows.Forms.RadioButton testradbtnoff;
        private System.Windows.Forms.RadioButton testradbtnOn;
        private System.Windows.Forms.TextBox txtH8;
        private System.Windows.Forms.ComboBox cbHlAdd;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblAV;
        private System.Windows.Forms.Panel PanelFH;
        private System.Windows.Forms.TextBox txtMaxTemp1;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtMinTemp1;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtLmaxTemp1;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txtLminTemp1;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Button btnSet1;
        public TestSensor()
        {
            InitializeComponent();
        }
        public TestSensor(System.Collections.ArrayList ip)
        {
            InitializeComponent();
            IPlist = ip;

        }
        public void ShowGbLAN2AD()
        {
            Boolean flag = false;
            foreach (TcpTest.Model.DeviceModel data in TcpTest.Model.ArryModel.devicelist)
            {
                if (data.Type == "F")
                {
                    flag = true;
                    break;
                }
            }
            this.groupBox12.Enabled = flag;
        }
        private void TestSensor_Load(object sender, EventArgs e)
        {
            try
            {

                Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + "/rding.ico");
                this.txtxishu.Text = Settings.Default.Coefficient1;
                this.txtBc.Text = Settings.Default.Coefficient2;
                this.txtCc.Text = Settings.Default.Coefficient3;
                this.txtDc.Text = Settings.Default.Coefficient4;

                this.txtvalue.Text = Settings.Default.Parameter1;
                this.txtBv.Text = Settings.Default.Parameter2;
                this.txtCv.Text = Settings.Default.Parameter3;
                this.txtDv.Text = Settings.Default.Parameter4;

                this.cbofuhao.Text = Settings.Default.Operator1;
                this.cbobsigae.Text = Settings.Default.Operator2;
                this.cboCsigae.Text = Settings.Default.Operator3;
                this.cboDsigae.Text = Settings.Default.Operator4;
                ShowGbLAN2AD();
            }
            catch (Exception) { }
            if (mainForm.btnStop.Enabled)
            {
                mainForm.RealTempTimer.Enabled = false;
                if (Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":Stop operation equipment\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":" + "停止读取设备" + "\n");

            }
            ComboBoxItem item = null;
            foreach (TcpTest.Model.DeviceModel data in TcpTest.Model.ArryModel.devicelist)
            {
                item = new ComboBoxItem();
                item.Text = data.HideIp;
                item.Value = data.Ip;
                this.TestIP.Items.Add(item);
            }
            //禁用GB按钮
            System.Windows.Forms.Control[] ctls = this.tabControl1.Controls.Find("tabPage1", true);
            ctls[0].Enabled = false;
            System.Windows.Forms.Control[] ctls2 = this.tabControl1.Controls.Find("tabPage2", true);
            ctls2[0].Enabled = false;
            System.Windows.Forms.Control[] ctls3 = this.tabControl1.Controls.Find("tabPage3", true);
            ctls3[0].Enabled = false;
            System.Windows.Forms.Control[] ctls4 = this.tabControl1.Controls.Find("tabPage4", true);
            ctls4[0].Enabled = false;
            System.Windows.Forms.Control[] ctls5 = this.tabControl1.Controls.Find("tabPage5", true);
            ctls5[0].Enabled = false;
            System.Windows.Forms.Control[] ctls6 = this.tabControl1.Controls.Find("tabPage6", true);
            ctls6[0].Enabled = false;
            System.Windows.Forms.Control[] ctls7 = this.tabControl1.Controls.Find("tabPage7", true);
            ctls7[0].Enabled = false;
        }
        private void DS2413Hide(bool b)
        {

            if (b)
            {
            }
            else
            {
            }
        }
        private void DS2450Hide(bool b)
        {

            if (b)
            {
            }
            else
            {
            }

        }
        private void testrbRIn1_Click(object sender, EventArgs e)
        {

            bool res = true;
            if (res)
            {
                MessageBox.Show("Succeed");

            }
            else
            {
                MessageBox.Show("Fail");
            }

        }

        private void testrbRIn2_Click(object sender, EventArgs e)
        {
        }

        private void testrbROut1_Click(object sender, EventArgs e)
        {

            byte RelayNumTemp = Convert.ToByte(this.RelayNum);

            bool res = true;
            if (res)
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Succeed");
                }
                else
                {
                    MessageBox.Show("成功");
                }
            }
            else
            {
                if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败");
            }
        }

        private void testrbROut2_Click(object sender, EventArgs e)
        {

        }

        private void TestAbtnJZ_Click(object sender, EventArgs e)
        {

        }

        private void TestAbtnSave_Click(object sender, EventArgs e)
        {


        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        public bool Control_Relay_State(string addressIP, int port, byte[] command)
        {
            bool res = false;
            return res;
        }

        public void ClearCheckbox()
        {
            rdoshow0.Checked = false;
            rdoshow1.Checked = false;
            rdooneon.Checked = false;
            rdoalloff.Checked = false;
            rdoallon.Checked = false;
            rdoc.Checked = false;
            rdof.Checked = false;
        }
        private void TestSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mainForm.btnStop.Enabled)
            {
                mainForm.RealTempTimer.Enabled = true;
                if (Settings.Default.Language) mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":run device...\n"); else mainForm.tbxmessage.AppendText(DateTime.Now.ToString() + ":" + "准备读取设备..." + "\n");
                e.Cancel = false;
            }
        }
        public void SetDeviceVoltageValue(TcpTest.Model.DeviceModel device)
        {
            if (device.Type == "F")
            {
                this.txtcalib1.Text = device.VoltageCalibValues[0].ToString();
                this.txtcalib2.Text = device.VoltageCalibValues[1].ToString();
                this.txtcalib3.Text = device.VoltageCalibValues[2].ToString();
                this.txtcalib4.Text = device.VoltageCalibValues[3].ToString();

                this.txtHVoltage1.Text = device.VoltageHeightAlarmValue[0].ToString();
                this.txtHVoltage2.Text = device.VoltageHeightAlarmValue[1].ToString();
                this.txtHVoltage3.Text = device.VoltageHeightAlarmValue[2].ToString();
                this.txtHVoltage4.Text = device.VoltageHeightAlarmValue[3].ToString();

                this.txtLVoltage1.Text = device.VoltageLowAlarmValue[0].ToString();
                this.txtLVoltage2.Text = device.VoltageLowAlarmValue[1].ToString();
                this.txtLVoltage3.Text = device.VoltageLowAlarmValue[2].ToString();
                this.txtLVoltage4.Text = device.VoltageLowAlarmValue[3].ToString();

                this.btnVoltageAlarmSet.Enabled = true;
                this.btnVoltageCailbSet.Enabled = true;
               
                
            }

            
        }

        private void TestIP_SelectedIndexChanged_1(object sender, EventArgs e)
        {

            ClearCheckbox();
            string ip = ((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString();
            this.rbtrelay1.Checked =
           this.rbtrelay2.Checked =
           this.rbtinput0.Checked =
           this.rbtinput1.Checked = false;
            this.lblbieming.Text = "null";
            this.TestTlbTemp.Text = "0.00";
            //绑定前都清除数据.
            this.TestTtbJZ.Text = "";

            this.TestTempID.Items.Clear();
            this.cboFMidlist.Items.Clear();
            this.cboMax6675ID.Items.Clear();
            this.cboSHProbeList.Items.Clear();
            this.cbox9.Items.Clear();
            this.btnFMset.Enabled = false;
            this.TestTbtnSave.Enabled = false;
            cbokongzhi.Items.Clear();
            this.cbHlAdd.Items.Clear();
            lblname.Text = "";
            string tantouname = null;
            if (IPClass.VaildIpv4(ip, ip))
            {

                foreach (TcpTest.Model.DeviceModel data in TcpTest.Model.ArryModel.devicelist)
                {
                    if (data.Ip == ip)
                    {
                        SetDeviceVoltageValue(data);
                        SetLCD(data);
                        lblmac.Text = data.MAC;
                        lblDeviceName.Text = data.DeviceName;

                         if (data.Kongzhitantou != null)
                         {
     
                     
                                label14.Text = data.Tantoulist[Convert.ToInt32(data.Kongzhitantou)].Tantouname;
                                button1.Enabled = true;

                           
                         }
                         else
                         {
                             label14.Text = "Empty";
                             button1.Enabled = false;
                         }
                         if (data.Type == "B" || data.Type == "D")
                         {
                             System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                             ctls1[0].Enabled = true;
                             if (data.InPutStatus == 0)
                             {
                                 this.rbtrelay2.Checked = true;
                             }
                             else if (data.InPutStatus == 1)
                             {
                                 this.rbtrelay1.Checked = true;

                             }
                             if (data.InRelayStatus == 0)
                             {
                                 this.rbtinput1.Checked = true;
                             }
                             else if (data.InRelayStatus == 1)
                             {
                                 this.rbtinput0.Checked = true;
                             }
                         }
                         else
                         {
                             System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                             ctls1[0].Enabled = false;
                         }
                         System.Windows.Forms.Control[] ctls2 = this.tabControl1.Controls.Find("tabPage2", true);
                         ctls2[0].Enabled = true;

                         System.Windows.Forms.Control[] ctls3 = this.tabControl1.Controls.Find("tabPage3", true);
                         ctls3[0].Enabled = true;

                         System.Windows.Forms.Control[] ctls4 = this.tabControl1.Controls.Find("tabPage4", true);
                         ctls4[0].Enabled = true;
             
                         if (data.Type == "D")
                         {
                             System.Windows.Forms.Control[] ctls5 = this.tabControl1.Controls.Find("tabPage5", true);
                             ctls5[0].Enabled = true;
                         }
                         else
                         {
                             System.Windows.Forms.Control[] ctls5 = this.tabControl1.Controls.Find("tabPage5", true);
                             ctls5[0].Enabled = false;
                         }
                         if (data.Type == "E" || data.Type == "G")
                         {
                             System.Windows.Forms.Control[] ctls6 = this.tabControl1.Controls.Find("tabPage6", true);
                             ctls6[0].Enabled = true;
                             System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                             ctls1[0].Enabled = false;
                             ctls2 = this.tabControl1.Controls.Find("tabPage2", true);
                             ctls2[0].Enabled = false;
                             ctls3 = this.tabControl1.Controls.Find("tabPage3", true);
                             ctls3[0].Enabled = false;
                             ctls4 = this.tabControl1.Controls.Find("tabPage4", true);
                             ctls4[0].Enabled = false;
                             System.Windows.Forms.Control[] ctls5 = this.tabControl1.Controls.Find("tabPage5", true);
                             ctls5[0].Enabled = false;
                             System.Windows.Forms.Control[] ctls7 = this.tabControl1.Controls.Find("tabPage7", true);
                             ctls7[0].Enabled = false;
                         }
                         else
                         {
                             System.Windows.Forms.Control[] ctls6 = this.tabControl1.Controls.Find("tabPage6", true);
                             ctls6[0].Enabled = false;
                         }
                         if (data.Type == "F")
                         {
                             System.Windows.Forms.Control[] ctls7 = this.tabControl1.Controls.Find("tabPage7", true);
                             ctls7[0].Enabled = true;


                             System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                             ctls1[0].Enabled = false;
                             ctls2 = this.tabControl1.Controls.Find("tabPage2", true);
                             ctls2[0].Enabled = false;
                             ctls3 = this.tabControl1.Controls.Find("tabPage3", true);
                             ctls3[0].Enabled = false;
                             ctls4 = this.tabControl1.Controls.Find("tabPage4", true);
                             ctls4[0].Enabled = false;
                             System.Windows.Forms.Control[] ctls5 = this.tabControl1.Controls.Find("tabPage5", true);
                             ctls5[0].Enabled = false;
                             System.Windows.Forms.Control[] ctls6 = this.tabControl1.Controls.Find("tabPage6", true);
                             ctls6[0].Enabled = false;
                         }
                         else
                         {
                             System.Windows.Forms.Control[] ctls7 = this.tabControl1.Controls.Find("tabPage7", true);
                             ctls7[0].Enabled = false;

                         }

                      
                        foreach (TcpTest.Model.TantouModel infomodel in data.Tantoulist)
                        {
                             if (infomodel.TantouType == "DS18B20")
                             {
                                 tantouname = infomodel.Tantouname;
                                 int index = this.TestTempID.Items.Add(tantouname);  //把探头名称加入下拉框
                                 this.TestTempID.SelectedIndex = 0;
                             }
                             else if (infomodel.TantouType == "AD")
                             {
                           
                             }
                             else if (infomodel.TantouType == "PIO")
                             {

                             }
                             else if (infomodel.TantouType == "FM75")
                             {
                                 this.cboFMidlist.Items.Add(infomodel.TantouId);
                                 this.cboFMidlist.SelectedIndex = 0;
                             }
                             else if (infomodel.TantouType == "SH10")
                             {
                                 this.cboSHProbeList.Items.Add(infomodel.TantouId);
                                 this.cboSHProbeList.SelectedIndex = 0;
                             }
                             else if (infomodel.TantouType == "Max6675")
                             {
                                 cboMax6675ID.Items.Add(infomodel.TantouId);
                                 cboMax6675ID.SelectedIndex = 0;
                             }
                             if (infomodel.TantouType == "_A" || infomodel.TantouType == "_V")
                             {

                             }
                             else
                             {
                                 if (infomodel.Tantouname.Contains("B"))
                                 {
                                     infomodel.TantouId = infomodel.Tantouname.Replace("B", "");

                                 }

                                 cbokongzhi.Items.Add(infomodel.TantouId);
                                 cbox9.Items.Add(infomodel.TantouId);
                             }
                         }
                     if (data.Kongzhitantou.HasValue)
                         cbokongzhi.SelectedIndex = Convert.ToInt32(data.Kongzhitantou);
                     else
                     {
                         if (cbokongzhi.Items.Count > 0)
                             cbokongzhi.SelectedIndex = 0;
                     }
                      
                           if (data.EditionInfo.Contains("1W340F_"))
                            {
                                System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                                ctls1[0].Enabled = true;
                             this.PanelFH.Visible
                                = this.gbTable9.Enabled
                                = this.gbTable91.Enabled = true;
                                if (data.Buzzer != null)
                                {
                                    try
                                    {
                                        CsBuzzer mb = data.Buzzer;
                                        cbox9.Text =  mb.TantouId == null ? "" : mb.TantouId;
                                        txtMaxTemp9.Text = mb.CeilingTemp == null ? "" : Convert.ToString(Convert.ToDouble(mb.CeilingTemp) / 10.0);
                                        txtLmaxTemp9.Text = mb.CeilingHysteresisTemp == null ? "" : Convert.ToString(Convert.ToDouble(mb.CeilingHysteresisTemp) / 10.0);
                                        txtMinTemp9.Text = mb.LowerTemp == null ? "" : Convert.ToString(Convert.ToDouble(mb.LowerTemp) / 10.0);
                                        txtLminTemp9.Text = mb.LowerHysteresisTemp == null ? "" : Convert.ToString(Convert.ToDouble(mb.LowerHysteresisTemp) / 10.0);
                                     numerMoo.Value = mb.NumMoo;

                                        numerSoundmin.Value = (decimal)mb.NumSoundMin;
                                        numerSoundMax.Value = (decimal)mb.NumSoundMax;
                                    }
                                    catch { }
                                }
                                if (data.Rlay != null)
                                {
                                    try
                                    {
                                        mRlay model = data.Rlay;
                                        cbokongzhi.Text = model.TantouId;
                                        txtMaxTemp1.Text = model.CeilingTemp == null ? "" : model.CeilingTemp;
                                        txtLmaxTemp1.Text = model.CeilingHysteresisTemp == null ? "" : model.CeilingHysteresisTemp;
                                        txtMinTemp1.Text = model.LowerTemp == null ? "" : model.LowerTemp;
                                        txtLminTemp1.Text = model.LowerHysteresisTemp == null ? "" : model.LowerHysteresisTemp;
                                    }
                                    catch { }
                                }

                            }
                      
                     if (data.EditionInfo.Contains("1W340H_"))
                         {
                             System.Windows.Forms.Control[] ctls1 = this.tabControl1.Controls.Find("tabPage1", true);
                             ctls1[0].Enabled = true;
                             this.PanelFH.Visible = true;
                             this.gbTable8.Enabled = true;
                             HControlAdd(data);
                             if (data.Rlay != null)
                             {
                                 try
                                 {
                                     mRlay model = data.Rlay;
                                     cbokongzhi.Text = model.TantouId;
                                     txtMaxTemp1.Text = model.CeilingTemp == null ? "" : model.CeilingTemp;
                                     txtLmaxTemp1.Text = model.CeilingHysteresisTemp == null ? "" : model.CeilingHysteresisTemp;
                                     txtMinTemp1.Text = model.LowerTemp == null ? "" : model.LowerTemp;
                                     txtLminTemp1.Text = model.LowerHysteresisTemp == null ? "" : model.LowerHysteresisTemp;
                                 }
                                 catch { }
                             }
                         }

              
                         break;
                    }


                }
            }

        }
        private void HControlAdd(TcpTest.Model.DeviceModel device)
        {
            ComboBoxItem item = null;
            foreach (TcpTest.Model.TantouModel data in device.Tantoulist)
            {

                if (data.TantouType == "_A" || data.TantouType == "_V")
                {
                    item = new ComboBoxItem();
                    item.Text = data.TantouId;
                    item.Value = data.TantouType;
                    this.cbHlAdd.Items.Add(item);
                }
            }
        }
        public void SetLCD(TcpTest.Model.DeviceModel device)
        {
            if (device.Show != null)
            {
                if (device.Show == 0)
                {
                    this.rdoshow1.Checked = true;
                }
                else if (device.Show == 1)
                {
                    this.rdoshow0.Checked = true;
                }
            }

            if (device.Units != null)
            {
                if (device.Units == 0)
                {
                    this.rdof.Checked = true;
                }
                else if (device.Units == 1)
                {
                    this.rdoc.Checked = true;
                }
            }
            if (device.BackLight != null)
            {
                if (device.BackLight == 0)
                {
                    this.rdoalloff.Checked = true;
                }
                else if (device.BackLight == 1)
                {
                    this.rdooneon.Checked = true;
                }
                else if (device.BackLight == 2)
                {
                    this.rdoallon.Checked = true;
                }
                button3.Enabled = true;
            }
            if (device.BackLight == null && device.Units == null && device.Show == null)
            {
                button3.Enabled = false;
            }
        }

        //绑定探头名称
        private void TestTempID_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            foreach (TcpTest.Model.TantouModel infomodel in device.Tantoulist)      //遍历所有实物类中的探头 
            {
                if (this.TestTempID.Text == infomodel.Tantouname)
                {
                    this.lblbieming.Text = infomodel.Tantouname;
                    lblProbeNameB.Text = infomodel.ProbeUserName;
                    if (infomodel.Tem >= -50 && infomodel.Tem <= 120)
                    {
                        if (!Settings.Default.Units)
                        {
                            double teme = 32 + (Convert.ToDouble(infomodel.Tem) * 1.8);
                            this.TestTlbTemp.Text = teme.ToString("F2") + "F";
                            this.TestTtbJZ.Text = infomodel.Temxiaoyan.ToString();  //实类-->实际界面
                        }
                        else
                        {
                            this.TestTlbTemp.Text = infomodel.Tem.ToString("F2") + "C";
                            this.TestTtbJZ.Text = infomodel.Temxiaoyan.ToString();
                        }
                    }
                    else
                    {
                        this.TestTlbTemp.Text = "Error";
                        this.TestTtbJZ.Text = infomodel.Temxiaoyan.ToString();
                    }
                    this.TestTbtnSave.Enabled = true;
                }
            }
        }
        private void TestRelayID_SelectedIndexChanged(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
        }

        private void TestTbtnJZ_Click_1(object sender, EventArgs e)
        {
            TestTtbJZ.ReadOnly = false;
            TestTbtnSave.Enabled = true;  //测试校准按钮
        }

        public int GetCalibraition(int value)
        {
            int res = 0;
            switch (value)
            {
                case -1:
                    res = 240;
                    break;
                case -2:
                    res = 224;
                    break;
                case -3:
                    res = 208;
                    break;
                case -4:
                    res = 192;
                    break;
                case -5:
                    res = 176;
                    break;
                case -6:
                    res = 160;
                    break;
                case -7:
                    res = 144;
                    break;
                case -8:
                    res = 128;
                    break;
                default:
                    res = value * 16;
                    break;
            }
            return res;
        }

        private void TestTbtnSave_Click(object sender, EventArgs e)
        {//设备校准
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            byte[] SetTempValue = new byte[6] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("00", 16), Convert.ToByte("01"), 00, 00 };
            int curindex = this.TestTempID.SelectedIndex;
            int xaio;

            bool Succeed;
            if (int.TryParse(this.TestTtbJZ.Text.Trim(), out xaio))
            {
                if (xaio > 7 || xaio < -7)
                {
                    this.TestTtbJZ.Focus();
                    this.TestTtbJZ.SelectAll();
                }
                else
                {
                    int dec = GetCalibraition(xaio);    //把-1到-8的校准值都加到了16基础上
                    SetTempValue[4] = Convert.ToByte(curindex.ToString());
                    SetTempValue[5] = Convert.ToByte(dec.ToString());

                    Succeed = TcpTest.ADL.IpDAL.Setxiaozhun(device, SetTempValue);     //发校准请求
                    if (Succeed)
                    {

                        foreach (TcpTest.Model.TantouModel infomodel in device.Tantoulist)  //把当前IP下的所有实物类中的探头遍历 
                        {
                            if (infomodel.Tantouname == this.TestTempID.Text)
                            {

                                infomodel.Temxiaoyan = xaio;

                            }
                        }

                        if (Settings.Default.Language) MessageBox.Show("Succeed"); else MessageBox.Show("成功!");
                    }
                    else
                    {
                        if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败!");
                    }

                }
            }
            else
            {
                if (Settings.Default.Language) MessageBox.Show("Error"); else MessageBox.Show("错误");
            }
        }

        private void TestbtnRChange1_Click(object sender, EventArgs e)
        {
            byte RelayNumTemp = Convert.ToByte(this.RelayNum);

            bool res = true;
            if (res)
            {
                MessageBox.Show("Succeed");
            }
            else
            {
                MessageBox.Show("Fail");
            }
        }

        private void TestbtnRChange2_Click(object sender, EventArgs e)
        {
            byte RelayNumTemp = Convert.ToByte(this.RelayNum);

            bool res = true;
            if (res)
            {
                MessageBox.Show("Succeed");

            }
            else
            {
                MessageBox.Show("Fail");
            }
        }

        public string StringsFormat(string str)
        {
            char[] tmparry = str.ToCharArray();
            int flag = 0;
            StringBuilder builder = new StringBuilder();
            foreach (char item in tmparry)
            {
                if (Char.IsDigit(item))
                {
                    builder.Append(item);
                    flag += 1;
                    if (flag == 2)
                    {
                        builder.Append("-");
                        flag = 0;
                    }
                }
            }
            return builder.ToString().Substring(0, builder.ToString().Length - 1);

        }

        private void rbtrelay1_CheckedChanged_1(object sender, EventArgs e)
        {
            CurIP = TestIP.SelectedItem.ToString();
            bool res = this.Control_Relay_State(CurIP, 5200, SetRealy1);
        }

        private void rbtrelay2_CheckedChanged_1(object sender, EventArgs e)
        {
            CurIP = TestIP.SelectedItem.ToString();
            bool res = this.Control_Relay_State(CurIP, 5200, SetRealy2);
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            CurIP = TestIP.SelectedItem.ToString();
        }

        private void TestADID_SelectedIndexChanged(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            foreach (TcpTest.Model.TantouModel infomodel in device.Tantoulist)      //遍历所有实物类中的探头 
            {
                if (this.TestTempID.Text == infomodel.TantouId)
                {
                }
            }
        }

        private void TestAbtnSave_Click_1(object sender, EventArgs e)
        {

            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            byte[] arrylist = new byte[9] { Convert.ToByte("bb", 16), Convert.ToByte("81", 16), Convert.ToByte("03", 16), Convert.ToByte("01"), 00, 00, 00, 00, 00 };
            int curindex = this.TestTempID.SelectedIndex;
            double a1, a2, a3, a4;
            a1 = a2 = a3 = a4 = 0.0;
            try
            {
                arrylist[4] = Convert.ToByte(curindex.ToString(), 16);
                arrylist[5] = Convert.ToByte(a1.ToString(), 16);
                arrylist[6] = Convert.ToByte(a2.ToString(), 16);
                arrylist[7] = Convert.ToByte(a3.ToString(), 16);
                arrylist[8] = Convert.ToByte(a4.ToString(), 16);
                Boolean result = TcpTest.ADL.IpDAL.Setxiaozhun(device, arrylist);
                if (result)
                {
                    if (Settings.Default.Language) MessageBox.Show("Succeed"); else MessageBox.Show("成功");
                }

                else
                {
                    if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败");
                }
            }
            catch (Exception)
            {
                if (Settings.Default.Language) MessageBox.Show("Data Error"); else MessageBox.Show("数据输有误!");
            }

        }

        private void TestSensor_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void rbtrelay1_Click(object sender, EventArgs e)
        {

        }

        private void rbtinput0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbtinput1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbtinput0_Click(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            if (rbtinput0.Checked)
            {
                bool result = TcpTest.ADL.IpDAL.Channljidianstate(device, 1);
                if (result)
                {
                    if (Settings.Default.Language) MessageBox.Show("Succeed"); else MessageBox.Show("成功");
                }
                else
                {
                    if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败");
                }
            }
        }

        private void rbtinput1_Click(object sender, EventArgs e)
        {

            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());

            if (rbtinput1.Checked)
            {
                bool result = TcpTest.ADL.IpDAL.Channljidianstate(device, 0);
                if (result)
                {
                    if (Settings.Default.Language) MessageBox.Show("Succeed"); else MessageBox.Show("成功");
                }
                else
                {
                    if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败");
                }
            }
        }

        public TcpTest.Model.TantouModel GetProtById(string id)
        {
            TcpTest.Model.TantouModel result = null;
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            for (int i = 0; i < device.Tantoulist.Count; i++)
            {
                if (device.Tantoulist[i].TantouId == id)
                {
                    result = device.Tantoulist[i];
                    break;
                }
            }
            return result;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnkongzhi.Enabled = true;
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            for (int i = 0; i < device.Tantoulist.Count; i++)
            {
                if (device.Tantoulist[i].TantouId == cbokongzhi.Text)  //根据ID查找控制方式
                {
                    lblname.Text = device.Tantoulist[i].Tantouname;     //添加控制方式的名称
                    lblProbeName.Text = device.Tantoulist[i].ProbeUserName;
                     mtbbaoj.Text = device.Paojintem.ToString();
                    mtbchizhi.Text = device.Chizhitem.ToString();
                    return;
                }
            }
        }

        public bool checkdata()
        {
            try
            {
                double baojing = Convert.ToDouble(this.mtbbaoj.Text);
                double chizhi = Convert.ToDouble(this.mtbchizhi.Text);
                return true;
            }
            catch (Exception)
            {
                this.mtbbaoj.SelectAll();
                this.mtbchizhi.SelectAll();
                return false;
            }
        }

        private void btnkongzhi_Click(object sender, EventArgs e)
        {
            if (mtbbaoj.Text != "" && mtbchizhi.Text != "")
            {
                if (!checkdata()) { return; }
                btnkongzhi.Enabled = false;
                TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
                {
                    string tyoe = device.Tantoulist[this.cbokongzhi.SelectedIndex].TantouType;
                    bool flg = false;
                    if (tyoe == "DS18B20") flg = TcpTest.ADL.IpDAL.SetRelayInfo(device, 0, this.cbokongzhi.SelectedIndex, Convert.ToDouble(this.mtbbaoj.Text), Convert.ToDouble(this.mtbchizhi.Text));
                    else if (tyoe == "FM75") flg = TcpTest.ADL.IpDAL.SetRelayInfo(device, 2, this.cbokongzhi.SelectedIndex, Convert.ToDouble(this.mtbbaoj.Text), Convert.ToDouble(this.mtbchizhi.Text));
                    else if (tyoe == "SH10") flg = TcpTest.ADL.IpDAL.SetRelayInfo(device, 3, this.cbokongzhi.SelectedIndex, Convert.ToDouble(this.mtbbaoj.Text), Convert.ToDouble(this.mtbchizhi.Text));
                
                
                    if (flg)
                    {
                        label14.Text =  device.Tantoulist[Convert.ToInt32(device.Kongzhitantou)].Tantouname;
                        button1.Enabled = true;
                        if (Settings.Default.Language)
                        {
                            MessageBox.Show("Succeed!");
                        }
                        else
                        {
                            MessageBox.Show("成功!");
                        }
                    }
                    else
                    {
                        if (Settings.Default.Language)
                        {
                            MessageBox.Show("Fail！");
                        }
                        else
                        {
                            MessageBox.Show("失败！");
                        }

                    }
                }
                btnkongzhi.Enabled = true;
            }

        }

        private void cboFMidlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFMidlist.SelectedIndex > -1)
            {
                TcpTest.Model.TantouModel model = GetProtById(cboFMidlist.Text);
                if (model != null)
                {
                    btnFMset.Enabled = true;
                    this.lblFMname.Text = model.Tantouname;
                    lblProbeNameF.Text = model.ProbeUserName;
                    if (!Settings.Default.Units)
                    {
                        double tems = 32 + (model.Tem * 1.8);
                        lblFMtemp.Text = tems.ToString("F2") + "F";
                    }
                    else lblFMtemp.Text = model.Tem.ToString("F2") + "C";
        
                    this.txtFMxiaozhun.Text = model.Temxiaoyan.ToString();
                }
                else
                {
                    if (!Settings.Default.Language) MessageBox.Show("探头不存在!"); else { MessageBox.Show("Probe does not exist"); }
                }
            }
        }

        public bool checkFMvalue()
        {
            bool res = false;
            try
            {
                double d = Convert.ToDouble(this.txtFMxiaozhun.Text); //如果能够转换，说明是数字.
                d = Math.Abs(d);
                res = true;
                string str1 = d.ToString();
                str1 = str1.Replace(".", "");
                if (str1.Length > 2)
                {
                    res = false;
                    this.txtFMxiaozhun.Focus();
                    this.txtFMxiaozhun.SelectAll();
                }
            }
            catch (Exception)
            {
                res = false;
                this.txtFMxiaozhun.Focus();
                this.txtFMxiaozhun.SelectAll();
            }
            return res;
        }
        public bool checkMax6675value()
        {
            bool res = false;
            try
            {
                double d = Convert.ToDouble(this.txtMax6675Calibration.Text); //如果能够转换，说明是数字.
                d = Math.Abs(d);
                res = true;
                string str1 = d.ToString();
                str1 = str1.Replace(".", "");
                if (str1.Length > 2)
                {
                    res = false;
                    this.txtMax6675Calibration.Focus();
                    this.txtMax6675Calibration.SelectAll();
                }
            }
            catch (Exception)
            {
                res = false;
                this.txtMax6675Calibration.Focus();
                this.txtMax6675Calibration.SelectAll();
            }
            return res;
        }

        //1W-340F校验
        public bool CheckTM7705CalibValue()
        {
            bool res = true;
            string[] strArray = new string[4];
            strArray[0] = txtcalib1.Text.Trim();
            strArray[1] = txtcalib2.Text.Trim();
            strArray[2] = txtcalib3.Text.Trim();
            strArray[3] = txtcalib4.Text.Trim();
            for (int i = 0; i < strArray.Length; i++)
            {
                try
                {
                    double dd = Convert.ToDouble(strArray[i]);
                    string dec = dd.ToString();
                    //限制只能为1.00以内
                    if (dd > 1 || dd < -1)
                    {
                        res = false;
                        if (Settings.Default.Language) MessageBox.Show("Voltage calibration values \u200B\u200Brange between -1 to 1"); else MessageBox.Show("电压校准值范围为-1到1之间");
                        return res;
                    }
                    //限制小数点后面两位。
                    int dot = dec.IndexOf('.');
                    if (dot > -1)
                    {
                        dot += 1;
                        string indection = dec.Substring(dot);
                        if (indection.Length > 2)
                        {
                            res = false;
                            if (Settings.Default.Language) MessageBox.Show("Decimal point followed by up two!"); else MessageBox.Show("小数点后面最多有两位!");
                            return res;
                        }
                        else res = true;
                    }
                    else res = true;
                }
                catch (Exception)
                {
                    if (Settings.Default.Language) MessageBox.Show("Please enter the number!"); else MessageBox.Show("请输入数字!");
                    return false;
                }
            }

            return res;
        }


        //获得小数点后面有多少位---有多少0去掉
        public int checkleng(double db)
        {
            string dec = db.ToString();
            int dot = dec.Length;
            int dot1 = dec.IndexOf('.');
            string indection = dec.Substring(dot1);
            for (int i = 0; i < indection.Length; i++)
            {
                int aa = indection.LastIndexOf('0');
                if (aa > -1)
                {
                    dot--;
                    indection = indection.Remove(aa, 1);
                }
            }
            return dot;
        }
        //获得探头的位置
        public int GetIndex(TcpTest.Model.TantouModel tantou, TcpTest.Model.DeviceModel device)
        {
            List<TcpTest.Model.TantouModel> fm75list1 = new List<TcpTest.Model.TantouModel>();
            List<TcpTest.Model.TantouModel> fm75list2 = new List<TcpTest.Model.TantouModel>();

            foreach (TcpTest.Model.TantouModel entity in device.Tantoulist)
            {
                if (entity.Tantouname.Contains("-1"))
                {
                    fm75list1.Add(entity);
                }
                if (entity.Tantouname.Contains("-2"))
                {
                    fm75list2.Add(entity);
                }
            }
            int index = 0;
            if (tantou.Tantouname.Contains("-1"))
            {
                foreach (TcpTest.Model.TantouModel entity in fm75list1)
                {
                    if (entity.Tantouname == tantou.Tantouname)
                        break;
                    index++;
                }
            }
            else if (tantou.Tantouname.Contains("2"))
            {
                foreach (TcpTest.Model.TantouModel entity in fm75list2)
                {
                    if (entity.Tantouname == tantou.Tantouname)
                        break;
                    index++;
                }
                index += 8;
            }
            return index;
        }
        private void btnFMset_Click(object sender, EventArgs e)
        {
            if (checkFMvalue())
            {
                int d = 0;
                int index = cboFMidlist.SelectedIndex;
                double d1 = Convert.ToDouble(this.txtFMxiaozhun.Text);
                //获得小数
                int d2 = 0;
                string str1 = Math.Abs(d1).ToString();
                string str2;
                int dot = str1.IndexOf('.');//找小数点
                string res = "";
                if (dot > -1)
                {
                    str2 = str1.Substring(dot + 1);
                    if (str2.Length > 0)
                    {
                        d2 = Convert.ToInt32(Math.Abs(d1) * (Math.Pow(10, str2.Length)));
                    }
                    if (d1 > 0 && d1 < 1)
                    {
                        res = res + d2.ToString() + "2";
                    }
                    if (d1 > 1)
                    {
                        res = res + d2.ToString() + "0";
                    }
                    if (d1 < -1)
                    {
                        res = res + d2.ToString() + "1";
                    }
                    if (d1 > -1 && d1 < 0)
                    {
                        res = res + d2.ToString() + "3";
                    }

                }
                else
                {
                    d2 = Convert.ToInt32(Math.Abs(d1));
                    if (d1 == 0)
                    {
                        res = "0";
                    }
                    else if (d1 > 0)
                    {
                        res = res + d2.ToString() + "4";
                    }
                    else
                    {
                        res = res + d2.ToString() + "5";
                    }
                }

                d = Convert.ToInt32(res);

                if (d > 255)
                {
                    if (!Settings.Default.Language) MessageBox.Show("数据太大或数据太小,请重新设置！"); else MessageBox.Show("Data is too large or too small data, please re-set!");
                }
                else
                {
                    TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
                    TcpTest.Model.TantouModel tantou = GetProtById(cboFMidlist.Text);
                    index = GetIndex(tantou, device);
                    if (device != null)
                    {
                        if (TcpTest.ADL.IpDAL.SetFMxiaozhun(device, 1, index, d))
                        {
                            tantou.Temxiaoyan = d1;
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("成功!");
                            }
                            else
                            {
                                MessageBox.Show("Success");
                            }

                        }
                        else
                        {
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("失败!");
                            }
                            else
                            {

                                MessageBox.Show("Failure!");
                            }

                        }
                    }
                    else
                    {
                        if (!Settings.Default.Language)
                        {
                            MessageBox.Show("系统存在错误，设备不存在！");
                        }
                        else
                        {
                            MessageBox.Show("System error, the device does not exist!");
                        }
                    }
                }

            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            bool result = TcpTest.ADL.IpDAL.RelayClear(device);
            if (result)
            {
                label14.Text = device.Tantoulist[Convert.ToInt32(device.Kongzhitantou)].Tantouname;
                mtbbaoj.Text = mtbchizhi.Text = "";
                device.Chizhitem = device.Paojintem = null;
                device.Kongzhitantou = null;
                button1.Enabled = false;
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Succeed!");
                }
                else
                {
                    MessageBox.Show("成功!");
                }
            }
            else
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Fail！");
                }
                else
                {
                    MessageBox.Show("失败！");
                }

            }
        }

        private void TestIP_RightToLeftChanged(object sender, EventArgs e)
        {

        }

        private void cboSHProbeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            TcpTest.Model.TantouModel model = GetProtById(cboSHProbeList.Text);
            if (model != null)
            {
                lblSHProbeName.Text = model.Tantouname;
                lblProbeNameS.Text = model.ProbeUserName;
                if (!Settings.Default.Units)
                {
                    double tems = 32 + (model.Tem * 1.8);
                    lblSHTemp.Text = tems.ToString("F2") + "F";
                }
                else lblSHTemp.Text = model.Tem.ToString("F2") + "C";
                if (model.Hum != null)
                    lblSHHum.Text = ((double)model.Hum).ToString("F2");
                this.txttempcalib.Text = model.Temxiaoyan.ToString();
                this.txthumcalib.Text = model.HumCalib.ToString();
                button2.Enabled = true;
            }
            else
            {
                button2.Enabled = true;
            }
        }




        public bool checkSHCalib()
        {
            bool res = false;
            try
            {
                int result1;
                bool result1Bool = int.TryParse(txttempcalib.Text, out result1);
                int result2;
                bool result2Bool = int.TryParse(txthumcalib.Text, out result2);
                if (result1 > -8 && result2 < 8 && result1Bool != false && result2Bool != false)
                {
                    res = true;
                }
                else
                {
                    res = false;
                    if (!Settings.Default.Language)
                    {
                        MessageBox.Show("请输入-8到8之间的整数!");
                    }
                    else
                    {
                        MessageBox.Show("Please enter an integer between -8 to 8!");
                    }
                }
            }
            catch (Exception)
            {
                res = false;
                if (!Settings.Default.Language)
                {
                    MessageBox.Show("请输入数字!");
                }
                else
                {
                    MessageBox.Show("Please enter the number");
                }
            }
            return res;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            if (checkSHCalib())
            {
                double d1 = Convert.ToDouble(this.txttempcalib.Text);
                double d2 = Convert.ToDouble(this.txthumcalib.Text);
                double d3 = 0;//此为温度
                double d4 = 0;//此为湿度
                if (d1 > -8 && d1 < 8)
                {
                    if (d2 > -8 && d2 < 8)
                    {
                        if (d1 >= 0)
                        {
                            d3 = ((double)d1) / 0.0625;
                        }
                        else
                        {
                            d3 = 256 + Convert.ToSByte(d1) / 0.0625;

                        }
                        if (d2 >= 0)
                        {
                            d4 = ((double)d2) / 0.0625;
                        }
                        else
                        {
                            d4 = 256 + Convert.ToSByte(d2 / 0.0625);
                        }
                        TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
                        if (device != null)
                        {
                            if (TcpTest.ADL.IpDAL.SetSH10Calib(device, 1, cboSHProbeList.SelectedIndex, d3, d4))
                            {
                                TcpTest.Model.TantouModel model = GetProtById(cboSHProbeList.Text);
                                if (model != null)
                                {
                                    model.HumCalib = d2;
                                    model.Temxiaoyan = d1;
                                    if (device.EditionInfo.Contains("firmware:LAN2LED_V1.0") || device.EditionInfo.Contains("firmware:1W340F_V1.0") || device.EditionInfo.Contains("firmware:1W340F_V1.1"))
                                    {
                                        bool blg = ADL.XMLOperating.changnode(MainForm.xmlurl);
                                    }
                                    if (Settings.Default.Language)
                                    {
                                        MessageBox.Show("Succeed!");
                                    }
                                    else
                                    {
                                        MessageBox.Show("成功!");
                                    }
                                }
                            }
                            else
                            {
                                if (Settings.Default.Language)
                                {
                                    MessageBox.Show("Fail！");
                                }
                                else
                                {
                                    MessageBox.Show("失败！");
                                }

                            }
                        }
                        else
                        {
                            if (!Settings.Default.Language) MessageBox.Show("探头不存在!"); else { MessageBox.Show("Probe does not exist"); }
                        }
                    }
                    else
                    {
                        if (!Settings.Default.Language)
                        {
                            MessageBox.Show("请输入-8到8之间的整数!");
                        }
                        else
                        {
                            MessageBox.Show("Please enter an integer between -8 to 8!");
                        }
                    }
                }
                else
                {
                    if (!Settings.Default.Language)
                    {
                        MessageBox.Show("请输入-8到8之间的整数!");
                    }
                    else
                    {
                        MessageBox.Show("Please enter an integer between -8 to 8!");
                    }
                }
            }



        }

        private void button3_Click(object sender, EventArgs e)
        {
            int lightcount = 0;
            int units = 0;
            int show = 0;

            if (rdoshow0.Checked)
            {
                show = 1;
            }
            if (rdoshow1.Checked)
            {
                show = 0;
            }
            if (rdoalloff.Checked)
            {
                lightcount = 0;
            }
            if (rdooneon.Checked)
            {
                lightcount = 1;
            }
            if (rdoallon.Checked)
            {
                lightcount = 2;
            }
            if (rdoc.Checked)
            {
                units = 1;
            }
            if (rdof.Checked)
            {
                units = 0;
            }

            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
            if (device != null)
            {
                bool result = TcpTest.ADL.IpDAL.SetLCDConfigs(device, show, units, lightcount);
                if (result)
                {
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Successfully set!");
                    }
                    else
                    {
                        MessageBox.Show("设置成功！");
                    }
                }
                else
                {
                    if (Settings.Default.Language)
                    {
                        MessageBox.Show("Set to fail");
                    }
                    else
                    {
                        MessageBox.Show("设置失败！");
                    }

                }
            }
            else
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Set to fail");
                }
                else
                {
                    MessageBox.Show("设置失败！");
                }

            }
        }

    

        private void button4_Click(object sender, EventArgs e)
        {
            if (checkMax6675value())
            {
                int d = 0;
                int index;
                double d1 = Convert.ToDouble(this.txtMax6675Calibration.Text);
                //获得小数
                int d2 = 0;
                string str1 = Math.Abs(d1).ToString();
                string str2;
                int dot = str1.IndexOf('.');//找小数点
                string res = "";
                if (dot > -1)
                {
                    str2 = str1.Substring(dot + 1);
                    if (str2.Length > 0)
                    {
                        d2 = Convert.ToInt32(Math.Abs(d1) * (Math.Pow(10, str2.Length)));
                    }
                    if (d1 > 0 && d1 < 1)
                    {
                        res = res + d2.ToString() + "2";
                    }
                    if (d1 > 1)
                    {
                        res = res + d2.ToString() + "0";
                    }
                    if (d1 < -1)
                    {
                        res = res + d2.ToString() + "1";
                    }
                    if (d1 > -1 && d1 < 0)
                    {
                        res = res + d2.ToString() + "3";
                    }

                }
                else
                {
                    d2 = Convert.ToInt32(Math.Abs(d1));
                    if (d1 == 0)
                    {
                        res = "0";
                    }
                    else if (d1 > 0)
                    {
                        res = res + d2.ToString() + "4";
                    }
                    else
                    {
                        res = res + d2.ToString() + "5";
                    }
                }

                d = Convert.ToInt32(res);

                if (d > 255)
                {
                    if (!Settings.Default.Language) MessageBox.Show("数据太大或数据太小,请重新设置！"); else MessageBox.Show("Data is too large or too small data, please re-set!");
                }
                else
                {
                    TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)this.TestIP.SelectedItem).Value.ToString());
                    TcpTest.Model.TantouModel tantou = GetProtById(cboMax6675ID.Text);
                    index = Convert.ToInt32(tantou.TantouId);
                    if (device != null)
                    {
                        if (TcpTest.ADL.IpDAL.SetFMxiaozhun(device, 1, index, d))
                        {
                            tantou.Temxiaoyan = d1;
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("成功!");
                            }
                            else
                            {
                                MessageBox.Show("Success");
                            }

                        }
                        else
                        {
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("失败!");
                            }
                            else
                            {

                                MessageBox.Show("Failure!");
                            }

                        }
                    }
                    else
                    {
                        if (!Settings.Default.Language)
                        {
                            MessageBox.Show("系统存在错误，设备不存在！");
                        }
                        else
                        {
                            MessageBox.Show("System error, the device does not exist!");
                        }
                    }
                }

            }
        }
        private void cboMax6675ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMax6675ID.SelectedIndex > -1)
            {
                TcpTest.Model.TantouModel model = GetProtById(cboMax6675ID.Text);
                if (model != null)
                {
                    button4.Enabled = true;
                    this.lblAlias.Text = model.Tantouname;
                    lblMax6675Name.Text = model.ProbeUserName;
                    if (model.Tem >= 0 && model.Tem <= 1024)
                    {
                        if (!Settings.Default.Units)
                        {
                            double tems = 32 + (model.Tem * 1.8);
                            lblMax6675Temp.Text = tems.ToString("F2") + "F";
                        }
                        else lblMax6675Temp.Text = model.Tem.ToString("F2") + "C";
                    }
                    else
                    {
                        lblMax6675Temp.Text = "error";
                    }
                    this.txtMax6675Calibration.Text = model.Temxiaoyan.ToString();
                }
                else
                {
                    if (!Settings.Default.Language) MessageBox.Show("探头不存在!"); else { MessageBox.Show("Probe does not exist"); }
                }
            }
        }

        //把带小数点的校准值转换为int类型的数据
        public double? ConverData(string CalibStr)
        {
            int d = 0;
            double d1 = Convert.ToDouble(CalibStr);
            //获得小数
            int d2 = 0;
            string str1 = Math.Abs(d1).ToString();
            string str2;
            int dot = str1.IndexOf('.');//找小数点
            string res = "";
            if (dot > -1)
            {
                str2 = str1.Substring(dot + 1);
                if (str2.Length > 0)
                {
                    d2 = Convert.ToInt32(Math.Abs(d1) * (Math.Pow(10, str2.Length)));
                }
                if (d1 > 0 && d1 < 1)
                {
                    res = res + d2.ToString() + "2";
                }
                if (d1 > 1)
                {
                    res = res + d2.ToString() + "0";
                }
                if (d1 < -1)
                {
                    res = res + d2.ToString() + "1";
                }
                if (d1 > -1 && d1 < 0)
                {
                    res = res + d2.ToString() + "3";
                }

            }
            else
            {
                d2 = Convert.ToInt32(Math.Abs(d1));
                if (d1 == 0)
                {
                    res = "0";
                }
                else if (d1 > 0)
                {
                    res = res + d2.ToString() + "4";
                }
                else
                {
                    res = res + d2.ToString() + "5";
                }
            }
            d = Convert.ToInt32(res);
            if (d > 255)
            {
                if (!Settings.Default.Language) MessageBox.Show("数据太大或数据太小,请重新设置！"); else MessageBox.Show("Data is too large or too small data, please re-set!");
                return null;
            }
            return d;

        }
        
        
        private void btnVoltageCailbSet_Click(object sender, EventArgs e)
        {
            if (CheckTM7705CalibValue())
            {
                double channl1Value = Convert.ToDouble(this.txtcalib1.Text.Trim());
                double channl2Value = Convert.ToDouble(this.txtcalib2.Text.Trim());
                double channl3Value = Convert.ToDouble(this.txtcalib3.Text.Trim());
                double channl4Value = Convert.ToDouble(this.txtcalib4.Text.Trim());
                double[] wataArray = new double[4];
                if (channl1Value > 0)
                {
                    wataArray[0] = 1;
                }
                else if (channl1Value < 0)
                {
                    wataArray[0] = 2;
                }
                if (channl2Value > 0)
                {
                    wataArray[1] = 1;
                }
                else if (channl2Value < 0)
                {
                    wataArray[1] = 2;
                }
                if (channl3Value > 0)
                {
                    wataArray[2] = 1;
                }
                else if (channl3Value < 0) { wataArray[2] = 2; }
                if (channl4Value > 0) { wataArray[3] = 1; }
                else if (channl4Value < 0)
                {
                    wataArray[3] = 2;
                }
                double[] localArrays1 = { channl1Value, channl2Value, channl3Value, channl4Value };
                double[] localArrays2 = { Math.Abs(channl1Value) * 100.0, Math.Abs(channl2Value) * 100.0, Math.Abs(channl3Value) * 100.0, Math.Abs(channl4Value) * 100.0 };
                TcpTest.Model.DeviceModel model = TcpTest.Model.ArryModel.GetDevice(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
                bool bls = TcpTest.ADL.IpDAL.SetDeviceTM7705CalibValue(((ComboBoxItem)TestIP.SelectedItem).Value.ToString(), localArrays2, wataArray);
                if (bls)
                {
                    model.VoltageCalibValues = localArrays1;
                    if (Settings.Default.Language) MessageBox.Show("Set successfully!"); else MessageBox.Show("设置成功！");


                }
                else
                {
                    if (Settings.Default.Language) MessageBox.Show("Setup failed！"); else MessageBox.Show("设置失败！");
                }
            }
        }

    
        public bool CheckVoltageAlarmValue()
        {
            if (this.txtHVoltage1.Text == null || this.txtHVoltage1.Text == "")
            {
                this.txtHVoltage1.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 1 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道1高报警值!");
                }
                return false;
            }
            if (this.txtHVoltage2.Text == null || this.txtHVoltage2.Text == "")
            {
                this.txtHVoltage2.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 2 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道2高报警值!");
                }
                return false;
            }
            if (this.txtHVoltage3.Text == null || this.txtHVoltage3.Text == "")
            {
                this.txtHVoltage3.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 3 high alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道3高报警值!");
                }
                return false;
            }
            if (this.txtHVoltage4.Text == null || this.txtHVoltage4.Text == "")
            {
                this.txtHVoltage4.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 4 high alarm value");
                }
                else
                {
                    MessageBox.Show("请输入通道4高报警值!");
                }
                return false;
            }
            if (this.txtLVoltage1.Text == null || this.txtLVoltage1.Text == "")
            {
                this.txtLVoltage1.Focus();
                if (Settings.Default.Language) MessageBox.Show("Please input channel 1 low alarm value!"); else MessageBox.Show("请输入通道1低报警值!");

                return false;
            }
            if (this.txtLVoltage2.Text == null || this.txtLVoltage2.Text == "")
            {
                this.txtLVoltage2.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 2 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道2低报警值!");
                }
                return false;
            }
            if (this.txtLVoltage3.Text == null || this.txtLVoltage3.Text == "")
            {
                this.txtLVoltage3.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 3 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道3低报警值!");
                }
                return false;
            }
            if (this.txtLVoltage4.Text == null || this.txtLVoltage4.Text == "")
            {
                this.txtLVoltage4.Focus();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input channel 4 low alarm value!");
                }
                else
                {
                    MessageBox.Show("请输入通道4低报警值!");
                }
                return false;
            }
            try
            {
                double hvalue1 = Convert.ToDouble(this.txtHVoltage1.Text);
                double lvalue1 = Convert.ToDouble(this.txtLVoltage1.Text);
                double hvalue2 = Convert.ToDouble(this.txtHVoltage2.Text);
                double lvalue2 = Convert.ToDouble(this.txtLVoltage2.Text);
                double hvalue3 = Convert.ToDouble(this.txtHVoltage3.Text);
                double lvalue3 = Convert.ToDouble(this.txtLVoltage3.Text);
                double hvalue4 = Convert.ToDouble(this.txtHVoltage4.Text);
                double lvalue4 = Convert.ToDouble(this.txtLVoltage4.Text);
                if (hvalue1 < lvalue1)
                {
                    if (Settings.Default.Language) MessageBox.Show("High alarm value should be greater than the low alarm value!"); else MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hvalue2 < lvalue2)
                {
                    if (Settings.Default.Language) MessageBox.Show("High alarm value should be greater than the low alarm value!"); else MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hvalue3 < lvalue3)
                {
                    if (Settings.Default.Language) MessageBox.Show("High alarm value should be greater than the low alarm value!"); else MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (hvalue4 < lvalue4)
                {
                    if (Settings.Default.Language) MessageBox.Show("High alarm value should be greater than the low alarm value!"); else MessageBox.Show("高报警值应大于低报警值！");
                    return false;
                }
                if (!CheckAlarmValuePoint(hvalue1))
                {
                    this.txtHVoltage1.Focus();
                    this.txtHVoltage1.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hvalue2))
                {
                    this.txtHVoltage2.Focus();
                    this.txtHVoltage2.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hvalue3))
                {
                    this.txtHVoltage3.Focus();
                    this.txtHVoltage3.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(hvalue4))
                {
                    this.txtHVoltage4.Focus();
                    this.txtHVoltage4.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lvalue1))
                {
                    this.txtLVoltage1.Focus();
                    this.txtLVoltage1.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lvalue2))
                {
                    this.txtLVoltage2.Focus();
                    this.txtLVoltage2.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lvalue3))
                {
                    this.txtLVoltage3.Focus();
                    this.txtLVoltage3.SelectAll();
                    return false;
                }
                if (!CheckAlarmValuePoint(lvalue4))
                {
                    this.txtLVoltage4.Focus();
                    this.txtLVoltage4.SelectAll();
                    return false;
                }
            }
            catch (Exception)
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please enter a legitimate digital!");
                }
                else
                {
                    MessageBox.Show("请输入合法的数字！");
                }
                return false;
            }
            return true;
        }
        public bool CheckAlarmValuePoint(double db)
        {
            bool res = true;
            string dec = db.ToString();
            //限制只能为5.00以内
            if (db > 5 || db < -5)
            {
                res = false;
                if (Settings.Default.Language) MessageBox.Show("The voltage alarm values \u200B\u200Brange from -5 to 5"); else MessageBox.Show("电压报警值范围为-5到5之间");
                return res;
            }
            //限制小数点后面两位。
            int dot = dec.IndexOf('.');
            if (dot > -1)
            {
                dot += 1;
                string indection = dec.Substring(dot);
                if (indection.Length > 2)
                {
                    res = false;
                    if (Settings.Default.Language) MessageBox.Show("Decimal point followed by up two!"); else MessageBox.Show("小数点后面最多有两位!");
                    return res;
                }
                else res = true;
            }
            else res = true;
            return res;
        }
        private void btnVoltageAlarmSet_Click(object sender, EventArgs e)
        {
            if (CheckVoltageAlarmValue())
            {
                TcpTest.Model.DeviceModel model = TcpTest.Model.ArryModel.GetDevice(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
                byte hflg = model.hVoltageAlarmFlg_bit;
                byte lflg = model.lVoltageAlarmFlg_bit;

                double hvalue1 = Convert.ToDouble(this.txtHVoltage1.Text);
                double lvalue1 = Convert.ToDouble(this.txtLVoltage1.Text);
                double hvalue2 = Convert.ToDouble(this.txtHVoltage2.Text);
                double lvalue2 = Convert.ToDouble(this.txtLVoltage2.Text);
                double hvalue3 = Convert.ToDouble(this.txtHVoltage3.Text);
                double lvalue3 = Convert.ToDouble(this.txtLVoltage3.Text);
                double hvalue4 = Convert.ToDouble(this.txtHVoltage4.Text);
                double lvalue4 = Convert.ToDouble(this.txtLVoltage4.Text);

                double[] dvalueArray =new double[]{ 
                	       hvalue1,
                           lvalue1,
                           hvalue2,
                           lvalue2,
                           hvalue3,
                           lvalue3,
                           hvalue4,
                           lvalue4};
                byte[] hvalueBytes = new byte[8];
                byte[] lvalueBytes = new byte[8];
                //判断高报警值的正负
                if (hvalue1 >= 0)
                {
                    hflg |= 0x01;
                }
                else
                {
                    hflg &= 0xFE;
                }
                if (hvalue2 >= 0)
                {
                    hflg |= 0x02;
                }
                else
                {
                    hflg &= 0xFD;
                }
                if (hvalue3 >= 0)
                {
                    hflg |= 0x04;
                }
                else
                {
                    hflg &= 0xFB;
                }
                if (hvalue4 >= 0)
                {
                    hflg |= 0x08;
                }
                else
                {
                    hflg &= 0xF7;
                }
                //判断低报警值的正负
                if (lvalue1 > 0)
                {
                    lflg |= 0x01;
                }
                else
                {
                    lflg &= 0xFE;
                }
                if (lvalue2 >= 0)
                {
                    lflg |= 0x02;
                }
                else
                {
                    lflg &= 0xFD;
                }
                if (lvalue3 >= 0)
                {
                    lflg |= 0x04;
                }
                else
                {
                    lflg &= 0xFB;
                }
                if (lvalue4 >= 0)
                {
                    lflg |= 0x08;
                }
                else
                {
                    lflg &= 0xF7;
                }
                int nn = 0;

                for (int i = 0; i < dvalueArray.Length; i++)
                {

                    //计算 
                    int value1 = (int)((Math.Abs(dvalueArray[i]) * 65535 / 1.25) / 40);
                    i = i + 1;
                    int value2 = (int)((Math.Abs(dvalueArray[i]) * 65535 / 1.25) / 40);

                    int temp1H_bit = value1 >> 8;
                    int temp1L_bit = value1 & 0x00ff;
                    int temp2H_bit = value2 >> 8;
                    int temp2L_bit = value2 & 0x00ff;
                    hvalueBytes[nn] = Convert.ToByte(temp1H_bit);
                    lvalueBytes[nn] = Convert.ToByte(temp2H_bit);
                    nn = nn + 1;
                    hvalueBytes[nn] = Convert.ToByte(temp1L_bit);
                    lvalueBytes[nn] = Convert.ToByte(temp2L_bit);
                    nn = nn + 1;

                }

                bool result1 = TcpTest.ADL.IpDAL.SetVoltageHeightAlarmValue(model.Ip, hvalueBytes, hflg);
                bool result2 = TcpTest.ADL.IpDAL.SetVoltageLowerAlarmValue(model.Ip, lvalueBytes, lflg);
                if (result1 && result2)
                {

                    model.VoltageHeightAlarmValue[0] = hvalue1;
                    model.VoltageHeightAlarmValue[1] = hvalue2;
                    model.VoltageHeightAlarmValue[2] = hvalue3;
                    model.VoltageHeightAlarmValue[3] = hvalue4;

                    model.VoltageLowAlarmValue[0] = lvalue1;
                    model.VoltageLowAlarmValue[1] = lvalue2;
                    model.VoltageLowAlarmValue[2] = lvalue3;
                    model.VoltageLowAlarmValue[3] = lvalue4;

                    if (Settings.Default.Language) MessageBox.Show("Set successfully!"); else MessageBox.Show("设置成功！");
                }
                else
                {
                    if (!result1)
                    {
                        if (!Settings.Default.Language) MessageBox.Show("高报警设置失败！"); else MessageBox.Show("High alarm settings fail!");
                    }
                    if (!result2)
                    {
                        if (Settings.Default.Language) MessageBox.Show("Low alarm settings failed!"); else MessageBox.Show("低报警设置失败！");

                    }
                }


            }

        }
        public bool CheckValue(string str1, string Operator, string str2)
        {
            bool res = false;
            if (str1 == null || str1 == "" || str2 == null || str2 == "")
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please input parameters, the parameters can not be empty!");
                }
                else
                {
                    MessageBox.Show("请输入参数,参数不能为空！");
                }
                return false;
            }
            try
            {
                double d = Convert.ToDouble(str1);
                res = true;
            }
            catch (Exception)
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please enter a legitimate digital!");
                }
                else
                {
                    MessageBox.Show("请输入合法的数字!");
                }
                return false;
            }
            if (Operator == null || Operator == "")
            {
                res = false;
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please select the operators!");
                }
                else
                {
                    MessageBox.Show("请选择运算符！");
                }
                return false;
            }
            try
            {
                double d = Convert.ToDouble(str2);
                res = true;
            }
            catch (Exception)
            {
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Please enter a legitimate digital!");
                }
                else
                {
                    MessageBox.Show("请输入合法的数字");
                }
                return false;
            }
            return res;
        }
        private void button5_Click(object sender, EventArgs e)
        {
            string xis = this.txtxishu.Text.Trim();
            string val = this.txtvalue.Text.Trim();
            string fuhao = this.cbofuhao.Text;
            if (CheckValue(xis, fuhao, val))
            {
                Settings.Default.Coefficient1 = xis;
                Settings.Default.Operator1 = fuhao;
                Settings.Default.Parameter1 = val;
                Settings.Default.Save();
                SetDeviceData();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Set successfully!");
                }
                else
                {
                    MessageBox.Show("设置成功！");
                }
            }
        }
        public void SetDeviceData()
        {
            foreach (TcpTest.Model.DeviceModel deivce in TcpTest.Model.ArryModel.devicelist)
            {
                if (deivce.Type == "F") TcpTest.ADL.IpDAL.SetLan2ADFormulaParameters(deivce);
            }
        }
        public void SetDeviceDataNull(int index)
        {
            foreach (TcpTest.Model.DeviceModel deivce in TcpTest.Model.ArryModel.devicelist)
            {
                if (deivce.Type == "F")
                {
                    deivce.ChannelValue1[index] = null;
                    deivce.ChannelValue2[index] = null;
                    deivce.ChannelOperator[index] = null;
                }
            }
        }
        private void btnbsave_Click(object sender, EventArgs e)
        {
            string xis = this.txtBc.Text.Trim();
            string val = this.txtBv.Text.Trim();
            string fuhao = this.cbobsigae.Text;
            if (CheckValue(xis, fuhao, val))
            {
                Settings.Default.Coefficient2 = xis;
                Settings.Default.Operator2 = fuhao;
                Settings.Default.Parameter2 = val;
                Settings.Default.Save();
                SetDeviceData();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Set successfully!");
                }
                else
                {
                    MessageBox.Show("设置成功！");
                }
            }
        }

        private void btncsave_Click(object sender, EventArgs e)
        {
            string xis = this.txtCc.Text.Trim();
            string val = this.txtCv.Text.Trim();
            string fuhao = this.cboCsigae.Text;
            if (CheckValue(xis, fuhao, val))
            {
                Settings.Default.Coefficient3 = xis;
                Settings.Default.Operator3 = fuhao;
                Settings.Default.Parameter3 = val;
                Settings.Default.Save();
                SetDeviceData();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Set successfully!");
                }
                else
                {
                    MessageBox.Show("设置成功！");
                }
            }
        }

        private void btndsave_Click(object sender, EventArgs e)
        {
            string xis = this.txtDc.Text.Trim();
            string val = this.txtDv.Text.Trim();
            string fuhao = this.cboDsigae.Text;
            if (CheckValue(xis, fuhao, val))
            {
                Settings.Default.Coefficient4 = xis;
                Settings.Default.Operator4 = fuhao;
                Settings.Default.Parameter4 = val;
                Settings.Default.Save();
                SetDeviceData();
                if (Settings.Default.Language)
                {
                    MessageBox.Show("Set successfully!");
                }
                else
                {
                    MessageBox.Show("设置成功！");
                }
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {

            Button btn = (Button)sender;
            int index = Convert.ToInt32(btn.Tag);
            SetDeviceDataNull(index);
            if (index == 0)
            {
                Settings.Default.Coefficient1 = "";
                Settings.Default.Operator1 = "";
                Settings.Default.Parameter1 = "";
                Settings.Default.Save();
                this.txtxishu.Text = null;
                this.txtvalue.Text = null;
                this.cbofuhao.Text = null;
            }
            if (index == 1)
            {
                Settings.Default.Coefficient2 = "";
                Settings.Default.Operator2 = "";
                Settings.Default.Parameter2 = "";
                Settings.Default.Save();
                this.txtBc.Text = null;
                this.txtBv.Text = null;
                this.cbobsigae.Text = null;
            }
            if (index == 2)
            {
                Settings.Default.Coefficient3 = "";
                Settings.Default.Operator3 = "";
                Settings.Default.Parameter3 = "";
                Settings.Default.Save();
                this.txtCc.Text = null;
                this.cboCsigae.Text = null;
                this.txtCv.Text = null;
            }
            if (index == 3)
            {
                Settings.Default.Coefficient4 = "";
                Settings.Default.Operator4 = "";
                Settings.Default.Parameter4 = "";
                Settings.Default.Save();
                this.txtDc.Text = null;
                this.cboDsigae.Text = null;
                this.txtDv.Text = null;
            }

            if (Settings.Default.Language)
            {
                MessageBox.Show("Set successfully!");
            }
            else
            {
                MessageBox.Show("设置成功！");
            }
        }

       

        private void Htxtvalue_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSave9_Click(object sender, EventArgs e)
        {
            try
            {
                double d1 = System.Convert.ToDouble(txtMaxTemp9.Text);
                double d2 = System.Convert.ToDouble(txtLmaxTemp9.Text);
                double d3 = System.Convert.ToDouble(txtMinTemp9.Text);
                double d4 = System.Convert.ToDouble(txtLminTemp9.Text);
                if (d1 < d2)
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("The high hysteretic temperature  not greater than  high temperature");
                    }
                    else
                    {
                        MessageBox.Show("[上限迟滞温度]不能大于[上限温度]!");
                    }
                    return;
                }
                if (d4 < d3)
                {

                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("The low temperature not greater than low hysteretic temperature");
                    }
                    else
                    {
                        MessageBox.Show("[下限温度]不能大于[下限迟滞温度]");
                    }
                    return;
                }
                if (d2 < d4)
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("The low hysteretic temperature not greater than high hysteretic temperature");
                    }
                    else
                    {
                        MessageBox.Show("[下限迟滞温度]不能大于[上限迟滞温度]");
                    }
                    return;
                }
                TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
                CsBuzzer buzzer = new CsBuzzer();
                buzzer.TantouId = this.cbox9.Text;
                buzzer.CeilingTemp = Convert.ToString(Math.Round(double.Parse(this.txtMaxTemp9.Text), 1) * 10);
                buzzer.CeilingHysteresisTemp = Convert.ToString(Math.Round(double.Parse(this.txtLmaxTemp9.Text), 1) * 10);
                buzzer.LowerTemp = Convert.ToString(Math.Round(double.Parse(this.txtMinTemp9.Text), 1) * 10);
                buzzer.LowerHysteresisTemp = Convert.ToString(Math.Round(double.Parse(this.txtLminTemp9.Text), 1) * 10);
                buzzer.NumMoo = Convert.ToInt32(numerMoo.Value);
                buzzer.NumSoundMin = Convert.ToInt32(numerSoundmin.Value);
                buzzer.NumSoundMax = Convert.ToInt32(numerSoundMax.Value);
                device.Buzzer = buzzer;
                IpDALBuzzer.SetData(device);
                if (Settings.Default.Language) MessageBox.Show("Succeed"); else MessageBox.Show("成功!");
            }
            catch { }
        }

        private void testbtnSend9_Click(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
            CsBuzzer buzzer = new CsBuzzer();
            buzzer.NumMoo = Convert.ToInt32(testnumerMoo.Value);
            buzzer.NumSoundMax = Convert.ToInt32(testnumerSoundmax.Value);
            buzzer.NumSoundMin = Convert.ToInt32(testnumerSoundmin.Value);

            if (!IpDALBuzzer.TestSetData(device, buzzer, testradbtnoff.Checked ? 0 : 1))
            {
                if (Settings.Default.Language) MessageBox.Show("Fail"); else MessageBox.Show("失败");
            }
        }

        private void txtTempAll_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            try
            {
                double.Parse(txt.Text);
            }
            catch
            {
                txt.Text = "0";
            }
        }

        private void HbtnSet8_Click(object sender, EventArgs e)
        {
            TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
            if (device != null)
            {
                TcpTest.Model.TantouModel tantou = GetProtById(cbHlAdd.Text);
                if (tantou == null) return;
                double temth= tantou.Temxiaoyan;
                tantou.Temxiaoyan = Convert.ToDouble(txtH8.Text);
             
                if (IpDALH.SetXiaoyanData(device))
                {
                    if (!Settings.Default.Language)
                    {
                        MessageBox.Show("成功!");
                    }
                    else
                    {
                        MessageBox.Show("Success");
                    }

                }
                else
                {
                    tantou.Temxiaoyan = temth;
                    if (!Settings.Default.Language)
                    {
                        MessageBox.Show("失败!");
                    }
                    else
                    {

                        MessageBox.Show("Failure!");
                    }

                }
            }
        }

        private void cbHlAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHlAdd.Text.Trim() != null)
            {
                lblAV.Text = ((ComboBoxItem)cbHlAdd.SelectedItem).Value.ToString().Replace("_", "");
                TcpTest.Model.TantouModel tantou = GetProtById(cbHlAdd.Text);
                txtH8.Text = tantou.Temxiaoyan.ToString();
            }
        }

        private void txtH8_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            try
            {
                double.Parse(txt.Text);
            }
            catch
            {
                txt.Text = "0";
            }
        }

        private void btnSet1_Click(object sender, EventArgs e)
        {
            double d1, d2, d3, d4;
            try
            {
                d1 = System.Convert.ToDouble(txtMaxTemp1.Text);
                d2 = System.Convert.ToDouble(txtLmaxTemp1.Text);
                d3 = System.Convert.ToDouble(txtMinTemp1.Text);
                d4 = System.Convert.ToDouble(txtLminTemp1.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show(Settings.Default.Language ? "Failure!" : "失败!");
                return;
            }
            if (d1 < d2)
            {
                if (Settings.Default.utils == 1)
                {
                    MessageBox.Show("The high hysteretic temperature  not greater than  high temperature");
                }
                else
                {
                    MessageBox.Show("[上限迟滞温度]不能大于[上限温度]!");
                }
            }
            else
                if (d4 < d3)
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("The low temperature not greater than low hysteretic temperature");
                    }
                    else
                    {
                        MessageBox.Show("[下限温度]不能大于[下限迟滞温度]");
                    }
                }
                else
                    if (d2 < d4)
                    {
                        if (Settings.Default.utils == 1)
                        {
                            MessageBox.Show("The low hysteretic temperature not greater than high hysteretic temperature");
                        }
                        else
                        {
                            MessageBox.Show("[下限迟滞温度]不能大于[上限迟滞温度]");
                        }
                    }
                    else
                    {
                        TcpTest.Model.DeviceModel device = TcpTest.ADL.IpDAL.GetDeviceModelByIp(((ComboBoxItem)TestIP.SelectedItem).Value.ToString());
                        string tyoe = device.Tantoulist[Convert.ToInt32(device.Kongzhitantou)].TantouType;
                        int index = 0;
                        try
                        {
                            index = Convert.ToInt32(this.cbokongzhi.Text);
                        }
                        catch
                        { }
                        mRlay relay = new mRlay();
                        relay.CeilingTemp = d1.ToString();
                        relay.CeilingHysteresisTemp = d2.ToString();
                        relay.LowerTemp = d3.ToString();
                        relay.LowerHysteresisTemp = d4.ToString();
                        relay.TantouId = index.ToString();

                        if (IpDALH.SetRelayInfo(device, index, relay))
                        {
                            device.Rlay = relay;
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("成功!");
                            }
                            else
                            {
                                MessageBox.Show("Success");
                            }


                        }
                        else
                        {
                            if (!Settings.Default.Language)
                            {
                                MessageBox.Show("失败!");
                            }
                            else
                            {
                                MessageBox.Show("Failure!");
                            }
                        }

                    }
        }

        private void txtLminTemp1_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            try
            {
                txt.Text = Convert.ToString(System.Convert.ToDouble(txt.Text)*10/10);
            }
            catch
            {
                txt.Text = "0";
            }
        }

        private void tabControl1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
