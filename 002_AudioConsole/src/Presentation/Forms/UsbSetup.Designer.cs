using System;
using System.Drawing;

using System.Windows.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole;

namespace AudioConsole.Presentation.Forms
{

	///     
	///     Summary description for UsbSetup.
	///     
	public partial class UsbSetup : Form
	{
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbSetup));
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Panel_Hughson_answers = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.radioButton2of3 = new System.Windows.Forms.RadioButton();
            this.radioButton3of4 = new System.Windows.Forms.RadioButton();
            this.trackBar5 = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbPreserveDataOnCancel = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel_LowerTh_Retest = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.trackBar16 = new System.Windows.Forms.TrackBar();
            this.label43 = new System.Windows.Forms.Label();
            this.CB_Suggest_Reset = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.trackBar15 = new System.Windows.Forms.TrackBar();
            this.label20 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.label24 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.trackBar4 = new System.Windows.Forms.TrackBar();
            this.trackBar9 = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBar8 = new System.Windows.Forms.TrackBar();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FreqSelect_10 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_9 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_8 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_7 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_6 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_5 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_4 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_3 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_2 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_1 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_0 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.trackBar17 = new System.Windows.Forms.TrackBar();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblStartLvlWeber = new System.Windows.Forms.Label();
            this.cmbStartFreqWeber = new System.Windows.Forms.ComboBox();
            this.lblStartLvlWeberVal = new System.Windows.Forms.Label();
            this.lblStartFreqWeber = new System.Windows.Forms.Label();
            this.trackBarStartLvlWeber = new System.Windows.Forms.TrackBar();
            this.gbMaskingAssistant = new System.Windows.Forms.GroupBox();
            this.cbMaskingAssistant = new System.Windows.Forms.CheckBox();
            this.tlpMaskingAssistant = new System.Windows.Forms.TableLayoutPanel();
            this.lblDB1 = new System.Windows.Forms.Label();
            this.lblEarPhones = new System.Windows.Forms.Label();
            this.lblInsertPhones = new System.Windows.Forms.Label();
            this.lbl125 = new System.Windows.Forms.Label();
            this.lbl250 = new System.Windows.Forms.Label();
            this.lbl500 = new System.Windows.Forms.Label();
            this.txtEar125 = new System.Windows.Forms.TextBox();
            this.txtEar250 = new System.Windows.Forms.TextBox();
            this.txtEar500 = new System.Windows.Forms.TextBox();
            this.txtInsert125 = new System.Windows.Forms.TextBox();
            this.txtInsert250 = new System.Windows.Forms.TextBox();
            this.txtInsert500 = new System.Windows.Forms.TextBox();
            this.lbl2K = new System.Windows.Forms.Label();
            this.txtEar2K = new System.Windows.Forms.TextBox();
            this.txtInsert2K = new System.Windows.Forms.TextBox();
            this.lbl1K = new System.Windows.Forms.Label();
            this.txtEar1K = new System.Windows.Forms.TextBox();
            this.txtInsert1K = new System.Windows.Forms.TextBox();
            this.lbl750 = new System.Windows.Forms.Label();
            this.lbl1p5K = new System.Windows.Forms.Label();
            this.lbl3K = new System.Windows.Forms.Label();
            this.lbl4K = new System.Windows.Forms.Label();
            this.lbl6K = new System.Windows.Forms.Label();
            this.lbl8K = new System.Windows.Forms.Label();
            this.txtEar750 = new System.Windows.Forms.TextBox();
            this.txtInsert750 = new System.Windows.Forms.TextBox();
            this.txtEar1p5K = new System.Windows.Forms.TextBox();
            this.txtInsert1p5K = new System.Windows.Forms.TextBox();
            this.txtEar3K = new System.Windows.Forms.TextBox();
            this.txtInsert3K = new System.Windows.Forms.TextBox();
            this.txtEar4K = new System.Windows.Forms.TextBox();
            this.txtInsert4K = new System.Windows.Forms.TextBox();
            this.txtEar6K = new System.Windows.Forms.TextBox();
            this.txtInsert6K = new System.Windows.Forms.TextBox();
            this.txtEar8K = new System.Windows.Forms.TextBox();
            this.txtInsert8K = new System.Windows.Forms.TextBox();
            this.lblDB2 = new System.Windows.Forms.Label();
            this.lblBone = new System.Windows.Forms.Label();
            this.txtBone = new System.Windows.Forms.TextBox();
            this.lblDB3 = new System.Windows.Forms.Label();
            this.pnlColumnPlaceholder = new System.Windows.Forms.Panel();
            this.lblHz = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.trackBar10 = new System.Windows.Forms.TrackBar();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cb20dBMaskOffset = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.trackBar11 = new System.Windows.Forms.TrackBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxFixedTonelength = new System.Windows.Forms.CheckBox();
            this.trackBar7 = new System.Windows.Forms.TrackBar();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.trackBar6 = new System.Windows.Forms.TrackBar();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxRightStartUp = new System.Windows.Forms.CheckBox();
            this.checkBoxLeftStartUp = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblSetNotHeardNote = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ContKeyDrobDown27 = new System.Windows.Forms.ComboBox();
            this.labelContKey27 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown26 = new System.Windows.Forms.ComboBox();
            this.labelContKey26 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown25 = new System.Windows.Forms.ComboBox();
            this.labelContKey25 = new System.Windows.Forms.Label();
            this.labelContKey20 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown24 = new System.Windows.Forms.ComboBox();
            this.labelContKey12 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown23 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown21 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown6 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown20 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown7 = new System.Windows.Forms.ComboBox();
            this.labelContKey17 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelContKey18 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown8 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown18 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown22 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown17 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown9 = new System.Windows.Forms.ComboBox();
            this.labelContKey15 = new System.Windows.Forms.Label();
            this.labelContKey14 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown10 = new System.Windows.Forms.ComboBox();
            this.labelContKey13 = new System.Windows.Forms.Label();
            this.labelContKey6 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown15 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown11 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown14 = new System.Windows.Forms.ComboBox();
            this.buttonDefaultControlKeys = new System.Windows.Forms.Button();
            this.ContKeyDrobDown13 = new System.Windows.Forms.ComboBox();
            this.labelContKey7 = new System.Windows.Forms.Label();
            this.labelContKey5 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown19 = new System.Windows.Forms.ComboBox();
            this.labelContKey4 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown12 = new System.Windows.Forms.ComboBox();
            this.labelContKey3 = new System.Windows.Forms.Label();
            this.labelContKey19 = new System.Windows.Forms.Label();
            this.labelContKey2 = new System.Windows.Forms.Label();
            this.labelContKey8 = new System.Windows.Forms.Label();
            this.labelContKey1 = new System.Windows.Forms.Label();
            this.labelContKey9 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown5 = new System.Windows.Forms.ComboBox();
            this.labelContKey10 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown3 = new System.Windows.Forms.ComboBox();
            this.labelContKey11 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown4 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown16 = new System.Windows.Forms.ComboBox();
            this.ContKeyDrobDown1 = new System.Windows.Forms.ComboBox();
            this.labelContKey16 = new System.Windows.Forms.Label();
            this.ContKeyDrobDown2 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.trackBar14 = new System.Windows.Forms.TrackBar();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.trackBar13 = new System.Windows.Forms.TrackBar();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.trackBar12 = new System.Windows.Forms.TrackBar();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.Panel_Hughson_answers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.panel_LowerTh_Retest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar17)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartLvlWeber)).BeginInit();
            this.gbMaskingAssistant.SuspendLayout();
            this.tlpMaskingAssistant.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar1.Location = new System.Drawing.Point(4, 28);
            this.trackBar1.Maximum = 20;
            this.trackBar1.Minimum = 3;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(276, 45);
            this.trackBar1.TabIndex = 15;
            this.trackBar1.Value = 20;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Panel_Hughson_answers);
            this.groupBox1.Controls.Add(this.cbPreserveDataOnCancel);
            this.groupBox1.Controls.Add(this.checkBox7);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 528);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup settings";
            // 
            // Panel_Hughson_answers
            // 
            this.Panel_Hughson_answers.Controls.Add(this.label35);
            this.Panel_Hughson_answers.Controls.Add(this.radioButton2of3);
            this.Panel_Hughson_answers.Controls.Add(this.radioButton3of4);
            this.Panel_Hughson_answers.Controls.Add(this.trackBar5);
            this.Panel_Hughson_answers.Controls.Add(this.label10);
            this.Panel_Hughson_answers.Controls.Add(this.label11);
            this.Panel_Hughson_answers.Location = new System.Drawing.Point(424, 70);
            this.Panel_Hughson_answers.Name = "Panel_Hughson_answers";
            this.Panel_Hughson_answers.Size = new System.Drawing.Size(290, 115);
            this.Panel_Hughson_answers.TabIndex = 39;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 67);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(138, 13);
            this.label35.TabIndex = 35;
            this.label35.Text = "Answer of patient to confirm";
            // 
            // radioButton2of3
            // 
            this.radioButton2of3.AutoSize = true;
            this.radioButton2of3.Location = new System.Drawing.Point(225, 67);
            this.radioButton2of3.Name = "radioButton2of3";
            this.radioButton2of3.Size = new System.Drawing.Size(52, 17);
            this.radioButton2of3.TabIndex = 37;
            this.radioButton2of3.TabStop = true;
            this.radioButton2of3.Text = "2 of 3";
            this.radioButton2of3.UseVisualStyleBackColor = true;
            // 
            // radioButton3of4
            // 
            this.radioButton3of4.AutoSize = true;
            this.radioButton3of4.Location = new System.Drawing.Point(225, 90);
            this.radioButton3of4.Name = "radioButton3of4";
            this.radioButton3of4.Size = new System.Drawing.Size(52, 17);
            this.radioButton3of4.TabIndex = 38;
            this.radioButton3of4.TabStop = true;
            this.radioButton3of4.Text = "3 of 4";
            this.radioButton3of4.UseVisualStyleBackColor = true;
            // 
            // trackBar5
            // 
            this.trackBar5.LargeChange = 1;
            this.trackBar5.Location = new System.Drawing.Point(6, 19);
            this.trackBar5.Maximum = 9;
            this.trackBar5.Minimum = 1;
            this.trackBar5.Name = "trackBar5";
            this.trackBar5.Size = new System.Drawing.Size(276, 45);
            this.trackBar5.TabIndex = 29;
            this.trackBar5.Value = 1;
            this.trackBar5.Scroll += new System.EventHandler(this.trackBar5_Scroll);
            this.trackBar5.ValueChanged += new System.EventHandler(this.trackBar5_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 30;
            this.label10.Text = "Min. level";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(211, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 12);
            this.label11.TabIndex = 31;
            this.label11.Text = "label11";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPreserveDataOnCancel
            // 
            this.cbPreserveDataOnCancel.AutoSize = true;
            this.cbPreserveDataOnCancel.Location = new System.Drawing.Point(318, 47);
            this.cbPreserveDataOnCancel.Name = "cbPreserveDataOnCancel";
            this.cbPreserveDataOnCancel.Size = new System.Drawing.Size(187, 17);
            this.cbPreserveDataOnCancel.TabIndex = 41;
            this.cbPreserveDataOnCancel.Text = "Preserve data on test cancellation";
            this.cbPreserveDataOnCancel.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(318, 23);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(381, 17);
            this.checkBox7.TabIndex = 40;
            this.checkBox7.Text = "Enable Alarm when the patient presses the response button before the tone";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel_LowerTh_Retest);
            this.groupBox8.Controls.Add(this.CB_Suggest_Reset);
            this.groupBox8.Controls.Add(this.label40);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Controls.Add(this.trackBar15);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.trackBar1);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.trackBar2);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.trackBar3);
            this.groupBox8.Controls.Add(this.trackBar4);
            this.groupBox8.Controls.Add(this.trackBar9);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.trackBar8);
            this.groupBox8.Location = new System.Drawing.Point(25, 187);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(700, 335);
            this.groupBox8.TabIndex = 39;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Settings";
            // 
            // panel_LowerTh_Retest
            // 
            this.panel_LowerTh_Retest.Controls.Add(this.label42);
            this.panel_LowerTh_Retest.Controls.Add(this.trackBar16);
            this.panel_LowerTh_Retest.Controls.Add(this.label43);
            this.panel_LowerTh_Retest.Location = new System.Drawing.Point(406, 232);
            this.panel_LowerTh_Retest.Name = "panel_LowerTh_Retest";
            this.panel_LowerTh_Retest.Size = new System.Drawing.Size(283, 76);
            this.panel_LowerTh_Retest.TabIndex = 42;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 10);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(155, 13);
            this.label42.TabIndex = 39;
            this.label42.Text = "Lower threshold value for retest";
            // 
            // trackBar16
            // 
            this.trackBar16.LargeChange = 1;
            this.trackBar16.Location = new System.Drawing.Point(6, 24);
            this.trackBar16.Maximum = 12;
            this.trackBar16.Name = "trackBar16";
            this.trackBar16.Size = new System.Drawing.Size(276, 45);
            this.trackBar16.TabIndex = 38;
            this.trackBar16.Value = 1;
            this.trackBar16.ValueChanged += new System.EventHandler(this.trackBar16_ValueChanged);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(215, 13);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(64, 12);
            this.label43.TabIndex = 40;
            this.label43.Text = "label43";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CB_Suggest_Reset
            // 
            this.CB_Suggest_Reset.AutoSize = true;
            this.CB_Suggest_Reset.Location = new System.Drawing.Point(417, 192);
            this.CB_Suggest_Reset.Name = "CB_Suggest_Reset";
            this.CB_Suggest_Reset.Size = new System.Drawing.Size(166, 17);
            this.CB_Suggest_Reset.TabIndex = 41;
            this.CB_Suggest_Reset.Text = "Automatically suggest a retest";
            this.CB_Suggest_Reset.UseVisualStyleBackColor = true;
            this.CB_Suggest_Reset.CheckedChanged += new System.EventHandler(this.CB_Suggest_Reset_CheckedChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(415, 130);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 13);
            this.label40.TabIndex = 36;
            this.label40.Text = "Preliminary test start level";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(618, 133);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 12);
            this.label41.TabIndex = 37;
            this.label41.Text = "label41";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trackBar15
            // 
            this.trackBar15.LargeChange = 1;
            this.trackBar15.Location = new System.Drawing.Point(413, 144);
            this.trackBar15.Maximum = 12;
            this.trackBar15.Minimum = 2;
            this.trackBar15.Name = "trackBar15";
            this.trackBar15.Size = new System.Drawing.Size(276, 45);
            this.trackBar15.TabIndex = 35;
            this.trackBar15.Value = 4;
            this.trackBar15.ValueChanged += new System.EventHandler(this.trackBar15_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 129);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Min. Random interval";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(415, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Max. level";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(223, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 13);
            this.label23.TabIndex = 33;
            this.label23.Text = "label23";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 13);
            this.label22.TabIndex = 34;
            this.label22.Text = "Response Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tone Length";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(626, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 16);
            this.label7.TabIndex = 25;
            this.label7.Text = "label7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(222, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(4, 199);
            this.trackBar2.Maximum = 7;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(276, 45);
            this.trackBar2.TabIndex = 17;
            this.trackBar2.Value = 2;
            this.trackBar2.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(620, 67);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 18);
            this.label24.TabIndex = 27;
            this.label24.Text = "label24";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(219, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar3
            // 
            this.trackBar3.LargeChange = 1;
            this.trackBar3.Location = new System.Drawing.Point(413, 28);
            this.trackBar3.Maximum = 12;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new System.Drawing.Size(276, 45);
            this.trackBar3.TabIndex = 20;
            this.trackBar3.ValueChanged += new System.EventHandler(this.trackBar3_ValueChanged);
            // 
            // trackBar4
            // 
            this.trackBar4.Location = new System.Drawing.Point(413, 83);
            this.trackBar4.Maximum = 19;
            this.trackBar4.Minimum = 7;
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Size = new System.Drawing.Size(276, 45);
            this.trackBar4.TabIndex = 21;
            this.trackBar4.Value = 10;
            this.trackBar4.ValueChanged += new System.EventHandler(this.trackBar3_ValueChanged);
            this.trackBar4.Scroll += new System.EventHandler(this.trackBar4_Scroll);
            // 
            // trackBar9
            // 
            this.trackBar9.Location = new System.Drawing.Point(8, 83);
            this.trackBar9.Maximum = 7;
            this.trackBar9.Minimum = 1;
            this.trackBar9.Name = "trackBar9";
            this.trackBar9.Size = new System.Drawing.Size(276, 45);
            this.trackBar9.TabIndex = 32;
            this.trackBar9.Value = 2;
            this.trackBar9.ValueChanged += new System.EventHandler(this.trackBar9_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 186);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Max. Random interval";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(415, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Start level";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(220, 129);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "label21";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(620, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 18);
            this.label8.TabIndex = 26;
            this.label8.Text = "label8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trackBar8
            // 
            this.trackBar8.Location = new System.Drawing.Point(5, 142);
            this.trackBar8.Maximum = 7;
            this.trackBar8.Name = "trackBar8";
            this.trackBar8.Size = new System.Drawing.Size(276, 45);
            this.trackBar8.TabIndex = 23;
            this.trackBar8.Value = 2;
            this.trackBar8.ValueChanged += new System.EventHandler(this.trackBar8_ValueChanged);
            this.trackBar8.Scroll += new System.EventHandler(this.trackBar8_Scroll);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Automatic Test:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(144, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(154, 21);
            this.comboBox1.TabIndex = 27;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pictureBox1.Location = new System.Drawing.Point(22, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(282, 138);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(659, 572);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 34);
            this.button1.TabIndex = 2;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(547, 572);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(103, 34);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(621, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(125, 471);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frequency Selecting";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_10, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_9, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_8, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.FreqSelect_0, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(24, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(86, 242);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // FreqSelect_10
            // 
            this.FreqSelect_10.AutoSize = true;
            this.FreqSelect_10.Location = new System.Drawing.Point(3, 223);
            this.FreqSelect_10.Name = "FreqSelect_10";
            this.FreqSelect_10.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_10.TabIndex = 10;
            this.FreqSelect_10.Tag = "10";
            this.FreqSelect_10.Text = "8 KHz";
            this.FreqSelect_10.UseVisualStyleBackColor = true;
            this.FreqSelect_10.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_9
            // 
            this.FreqSelect_9.AutoSize = true;
            this.FreqSelect_9.Location = new System.Drawing.Point(3, 201);
            this.FreqSelect_9.Name = "FreqSelect_9";
            this.FreqSelect_9.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_9.TabIndex = 9;
            this.FreqSelect_9.Tag = "9";
            this.FreqSelect_9.Text = "6 KHz";
            this.FreqSelect_9.UseVisualStyleBackColor = true;
            this.FreqSelect_9.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_8
            // 
            this.FreqSelect_8.AutoSize = true;
            this.FreqSelect_8.Location = new System.Drawing.Point(3, 179);
            this.FreqSelect_8.Name = "FreqSelect_8";
            this.FreqSelect_8.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_8.TabIndex = 8;
            this.FreqSelect_8.Tag = "8";
            this.FreqSelect_8.Text = "4 KHz";
            this.FreqSelect_8.UseVisualStyleBackColor = true;
            this.FreqSelect_8.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_7
            // 
            this.FreqSelect_7.AutoSize = true;
            this.FreqSelect_7.Location = new System.Drawing.Point(3, 157);
            this.FreqSelect_7.Name = "FreqSelect_7";
            this.FreqSelect_7.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_7.TabIndex = 7;
            this.FreqSelect_7.Tag = "7";
            this.FreqSelect_7.Text = "3 KHz";
            this.FreqSelect_7.UseVisualStyleBackColor = true;
            this.FreqSelect_7.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_6
            // 
            this.FreqSelect_6.AutoSize = true;
            this.FreqSelect_6.Location = new System.Drawing.Point(3, 135);
            this.FreqSelect_6.Name = "FreqSelect_6";
            this.FreqSelect_6.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_6.TabIndex = 6;
            this.FreqSelect_6.Tag = "6";
            this.FreqSelect_6.Text = "2 KHz";
            this.FreqSelect_6.UseVisualStyleBackColor = true;
            this.FreqSelect_6.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_5
            // 
            this.FreqSelect_5.AutoSize = true;
            this.FreqSelect_5.Location = new System.Drawing.Point(3, 113);
            this.FreqSelect_5.Name = "FreqSelect_5";
            this.FreqSelect_5.Size = new System.Drawing.Size(64, 16);
            this.FreqSelect_5.TabIndex = 5;
            this.FreqSelect_5.Tag = "5";
            this.FreqSelect_5.Text = "1.5 KHz";
            this.FreqSelect_5.UseVisualStyleBackColor = true;
            this.FreqSelect_5.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_4
            // 
            this.FreqSelect_4.AutoSize = true;
            this.FreqSelect_4.Checked = true;
            this.FreqSelect_4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FreqSelect_4.Enabled = false;
            this.FreqSelect_4.Location = new System.Drawing.Point(3, 91);
            this.FreqSelect_4.Name = "FreqSelect_4";
            this.FreqSelect_4.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_4.TabIndex = 4;
            this.FreqSelect_4.Tag = "4";
            this.FreqSelect_4.Text = "1 KHz";
            this.FreqSelect_4.UseVisualStyleBackColor = true;
            this.FreqSelect_4.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_3
            // 
            this.FreqSelect_3.AutoSize = true;
            this.FreqSelect_3.Location = new System.Drawing.Point(3, 69);
            this.FreqSelect_3.Name = "FreqSelect_3";
            this.FreqSelect_3.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_3.TabIndex = 3;
            this.FreqSelect_3.Tag = "3";
            this.FreqSelect_3.Text = "750 Hz";
            this.FreqSelect_3.UseVisualStyleBackColor = true;
            this.FreqSelect_3.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_2
            // 
            this.FreqSelect_2.AutoSize = true;
            this.FreqSelect_2.Location = new System.Drawing.Point(3, 47);
            this.FreqSelect_2.Name = "FreqSelect_2";
            this.FreqSelect_2.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_2.TabIndex = 2;
            this.FreqSelect_2.Tag = "2";
            this.FreqSelect_2.Text = "500 Hz";
            this.FreqSelect_2.UseVisualStyleBackColor = true;
            this.FreqSelect_2.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_1
            // 
            this.FreqSelect_1.AutoSize = true;
            this.FreqSelect_1.Location = new System.Drawing.Point(3, 25);
            this.FreqSelect_1.Name = "FreqSelect_1";
            this.FreqSelect_1.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_1.TabIndex = 1;
            this.FreqSelect_1.Tag = "1";
            this.FreqSelect_1.Text = "250 Hz";
            this.FreqSelect_1.UseVisualStyleBackColor = true;
            this.FreqSelect_1.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // FreqSelect_0
            // 
            this.FreqSelect_0.AutoSize = true;
            this.FreqSelect_0.Location = new System.Drawing.Point(3, 3);
            this.FreqSelect_0.Name = "FreqSelect_0";
            this.FreqSelect_0.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_0.TabIndex = 0;
            this.FreqSelect_0.Tag = "0";
            this.FreqSelect_0.Text = "125 Hz";
            this.FreqSelect_0.UseVisualStyleBackColor = true;
            this.FreqSelect_0.CheckedChanged += new System.EventHandler(this.FreqSelect_0_CheckedChanged);
            this.FreqSelect_0.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox11);
            this.groupBox3.Controls.Add(this.groupBox10);
            this.groupBox3.Controls.Add(this.gbMaskingAssistant);
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.checkBox3);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.trackBar6);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.checkBoxRightStartUp);
            this.groupBox3.Controls.Add(this.checkBoxLeftStartUp);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.comboBox2);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(741, 633);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Startup settings";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.trackBar17);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Location = new System.Drawing.Point(6, 364);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(338, 80);
            this.groupBox11.TabIndex = 45;
            this.groupBox11.TabStop = false;
            // 
            // trackBar17
            // 
            this.trackBar17.Location = new System.Drawing.Point(2, 26);
            this.trackBar17.Maximum = 25;
            this.trackBar17.Name = "trackBar17";
            this.trackBar17.Size = new System.Drawing.Size(330, 45);
            this.trackBar17.TabIndex = 26;
            this.trackBar17.Value = 5;
            this.trackBar17.ValueChanged += new System.EventHandler(this.trackBar17_ValueChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(276, 13);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(56, 13);
            this.label44.TabIndex = 27;
            this.label44.Text = "0 ms.";
            this.label44.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(3, 13);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(144, 13);
            this.label45.TabIndex = 28;
            this.label45.Text = "Response indicator off delay:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblStartLvlWeber);
            this.groupBox10.Controls.Add(this.cmbStartFreqWeber);
            this.groupBox10.Controls.Add(this.lblStartLvlWeberVal);
            this.groupBox10.Controls.Add(this.lblStartFreqWeber);
            this.groupBox10.Controls.Add(this.trackBarStartLvlWeber);
            this.groupBox10.Location = new System.Drawing.Point(350, 305);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(380, 138);
            this.groupBox10.TabIndex = 44;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Weber";
            // 
            // lblStartLvlWeber
            // 
            this.lblStartLvlWeber.AutoSize = true;
            this.lblStartLvlWeber.Location = new System.Drawing.Point(7, 56);
            this.lblStartLvlWeber.Name = "lblStartLvlWeber";
            this.lblStartLvlWeber.Size = new System.Drawing.Size(54, 13);
            this.lblStartLvlWeber.TabIndex = 47;
            this.lblStartLvlWeber.Text = "Start level";
            // 
            // cmbStartFreqWeber
            // 
            this.cmbStartFreqWeber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartFreqWeber.FormattingEnabled = true;
            this.cmbStartFreqWeber.Location = new System.Drawing.Point(172, 21);
            this.cmbStartFreqWeber.Name = "cmbStartFreqWeber";
            this.cmbStartFreqWeber.Size = new System.Drawing.Size(119, 21);
            this.cmbStartFreqWeber.TabIndex = 46;
            this.cmbStartFreqWeber.SelectedIndexChanged += new System.EventHandler(this.cmbStartFreqWeber_SelectedIndexChanged);
            // 
            // lblStartLvlWeberVal
            // 
            this.lblStartLvlWeberVal.Location = new System.Drawing.Point(235, 56);
            this.lblStartLvlWeberVal.Name = "lblStartLvlWeberVal";
            this.lblStartLvlWeberVal.Size = new System.Drawing.Size(56, 13);
            this.lblStartLvlWeberVal.TabIndex = 46;
            this.lblStartLvlWeberVal.Text = "label42";
            this.lblStartLvlWeberVal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStartFreqWeber
            // 
            this.lblStartFreqWeber.AutoSize = true;
            this.lblStartFreqWeber.Location = new System.Drawing.Point(6, 24);
            this.lblStartFreqWeber.Name = "lblStartFreqWeber";
            this.lblStartFreqWeber.Size = new System.Drawing.Size(79, 13);
            this.lblStartFreqWeber.TabIndex = 45;
            this.lblStartFreqWeber.Text = "Start frequency";
            // 
            // trackBarStartLvlWeber
            // 
            this.trackBarStartLvlWeber.Location = new System.Drawing.Point(2, 75);
            this.trackBarStartLvlWeber.Maximum = 9;
            this.trackBarStartLvlWeber.Minimum = 1;
            this.trackBarStartLvlWeber.Name = "trackBarStartLvlWeber";
            this.trackBarStartLvlWeber.Size = new System.Drawing.Size(297, 45);
            this.trackBarStartLvlWeber.TabIndex = 45;
            this.trackBarStartLvlWeber.Value = 2;
            this.trackBarStartLvlWeber.ValueChanged += new System.EventHandler(this.trackBarStartLvlWeber_ValueChanged);
            // 
            // gbMaskingAssistant
            // 
            this.gbMaskingAssistant.Controls.Add(this.cbMaskingAssistant);
            this.gbMaskingAssistant.Controls.Add(this.tlpMaskingAssistant);
            this.gbMaskingAssistant.Location = new System.Drawing.Point(6, 449);
            this.gbMaskingAssistant.Name = "gbMaskingAssistant";
            this.gbMaskingAssistant.Size = new System.Drawing.Size(724, 179);
            this.gbMaskingAssistant.TabIndex = 43;
            this.gbMaskingAssistant.TabStop = false;
            this.gbMaskingAssistant.Text = "Masking Assistant";
            // 
            // cbMaskingAssistant
            // 
            this.cbMaskingAssistant.AutoSize = true;
            this.cbMaskingAssistant.Location = new System.Drawing.Point(9, 19);
            this.cbMaskingAssistant.Name = "cbMaskingAssistant";
            this.cbMaskingAssistant.Size = new System.Drawing.Size(147, 17);
            this.cbMaskingAssistant.TabIndex = 1;
            this.cbMaskingAssistant.Text = "Enable Masking Assistant";
            this.cbMaskingAssistant.UseVisualStyleBackColor = true;
            this.cbMaskingAssistant.CheckStateChanged += new System.EventHandler(this.cbMaskingAssistant_CheckStateChanged);
            // 
            // tlpMaskingAssistant
            // 
            this.tlpMaskingAssistant.ColumnCount = 13;
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMaskingAssistant.Controls.Add(this.lblDB1, 12, 1);
            this.tlpMaskingAssistant.Controls.Add(this.lblEarPhones, 0, 1);
            this.tlpMaskingAssistant.Controls.Add(this.lblInsertPhones, 0, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lbl125, 1, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl250, 2, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl500, 3, 0);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar125, 1, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar250, 2, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar500, 3, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert125, 1, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert250, 2, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert500, 3, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lbl2K, 7, 0);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar2K, 7, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert2K, 7, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lbl1K, 5, 0);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar1K, 5, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert1K, 5, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lbl750, 4, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl1p5K, 6, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl3K, 8, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl4K, 9, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl6K, 10, 0);
            this.tlpMaskingAssistant.Controls.Add(this.lbl8K, 11, 0);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar750, 4, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert750, 4, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar1p5K, 6, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert1p5K, 6, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar3K, 8, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert3K, 8, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar4K, 9, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert4K, 9, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar6K, 10, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert6K, 10, 2);
            this.tlpMaskingAssistant.Controls.Add(this.txtEar8K, 11, 1);
            this.tlpMaskingAssistant.Controls.Add(this.txtInsert8K, 11, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lblDB2, 12, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lblBone, 0, 3);
            this.tlpMaskingAssistant.Controls.Add(this.txtBone, 11, 3);
            this.tlpMaskingAssistant.Controls.Add(this.lblDB3, 12, 3);
            this.tlpMaskingAssistant.Controls.Add(this.pnlColumnPlaceholder, 1, 3);
            this.tlpMaskingAssistant.Controls.Add(this.lblHz, 12, 0);
            this.tlpMaskingAssistant.Location = new System.Drawing.Point(9, 42);
            this.tlpMaskingAssistant.Name = "tlpMaskingAssistant";
            this.tlpMaskingAssistant.RowCount = 4;
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.Size = new System.Drawing.Size(634, 122);
            this.tlpMaskingAssistant.TabIndex = 0;
            // 
            // lblDB1
            // 
            this.lblDB1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB1.AutoSize = true;
            this.lblDB1.Location = new System.Drawing.Point(613, 38);
            this.lblDB1.Name = "lblDB1";
            this.lblDB1.Size = new System.Drawing.Size(20, 13);
            this.lblDB1.TabIndex = 5;
            this.lblDB1.Text = "dB";
            // 
            // lblEarPhones
            // 
            this.lblEarPhones.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEarPhones.AutoSize = true;
            this.lblEarPhones.Location = new System.Drawing.Point(3, 38);
            this.lblEarPhones.Name = "lblEarPhones";
            this.lblEarPhones.Size = new System.Drawing.Size(58, 13);
            this.lblEarPhones.TabIndex = 0;
            this.lblEarPhones.Text = "Earphones";
            // 
            // lblInsertPhones
            // 
            this.lblInsertPhones.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInsertPhones.AutoSize = true;
            this.lblInsertPhones.Location = new System.Drawing.Point(3, 68);
            this.lblInsertPhones.Name = "lblInsertPhones";
            this.lblInsertPhones.Size = new System.Drawing.Size(72, 13);
            this.lblInsertPhones.TabIndex = 1;
            this.lblInsertPhones.Text = "Insert Phones";
            // 
            // lbl125
            // 
            this.lbl125.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl125.AutoSize = true;
            this.lbl125.Location = new System.Drawing.Point(125, 17);
            this.lbl125.Name = "lbl125";
            this.lbl125.Size = new System.Drawing.Size(25, 13);
            this.lbl125.TabIndex = 2;
            this.lbl125.Text = "125";
            // 
            // lbl250
            // 
            this.lbl250.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl250.AutoSize = true;
            this.lbl250.Location = new System.Drawing.Point(170, 17);
            this.lbl250.Name = "lbl250";
            this.lbl250.Size = new System.Drawing.Size(25, 13);
            this.lbl250.TabIndex = 3;
            this.lbl250.Text = "250";
            // 
            // lbl500
            // 
            this.lbl500.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl500.AutoSize = true;
            this.lbl500.Location = new System.Drawing.Point(215, 17);
            this.lbl500.Name = "lbl500";
            this.lbl500.Size = new System.Drawing.Size(25, 13);
            this.lbl500.TabIndex = 4;
            this.lbl500.Text = "500";
            // 
            // txtEar125
            // 
            this.txtEar125.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar125.Location = new System.Drawing.Point(118, 35);
            this.txtEar125.MaxLength = 2;
            this.txtEar125.Name = "txtEar125";
            this.txtEar125.Size = new System.Drawing.Size(39, 20);
            this.txtEar125.TabIndex = 7;
            this.txtEar125.Text = "40";
            this.txtEar125.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar125.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar125.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar250
            // 
            this.txtEar250.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar250.Location = new System.Drawing.Point(163, 35);
            this.txtEar250.MaxLength = 2;
            this.txtEar250.Name = "txtEar250";
            this.txtEar250.Size = new System.Drawing.Size(39, 20);
            this.txtEar250.TabIndex = 8;
            this.txtEar250.Text = "40";
            this.txtEar250.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar250.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar250.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar500
            // 
            this.txtEar500.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar500.Location = new System.Drawing.Point(208, 35);
            this.txtEar500.MaxLength = 2;
            this.txtEar500.Name = "txtEar500";
            this.txtEar500.Size = new System.Drawing.Size(39, 20);
            this.txtEar500.TabIndex = 9;
            this.txtEar500.Text = "40";
            this.txtEar500.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar500.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar500.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert125
            // 
            this.txtInsert125.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert125.Location = new System.Drawing.Point(118, 65);
            this.txtInsert125.MaxLength = 2;
            this.txtInsert125.Name = "txtInsert125";
            this.txtInsert125.Size = new System.Drawing.Size(39, 20);
            this.txtInsert125.TabIndex = 12;
            this.txtInsert125.Text = "40";
            this.txtInsert125.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert125.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert125.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert250
            // 
            this.txtInsert250.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert250.Location = new System.Drawing.Point(163, 65);
            this.txtInsert250.MaxLength = 2;
            this.txtInsert250.Name = "txtInsert250";
            this.txtInsert250.Size = new System.Drawing.Size(39, 20);
            this.txtInsert250.TabIndex = 13;
            this.txtInsert250.Text = "40";
            this.txtInsert250.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert250.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert250.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert500
            // 
            this.txtInsert500.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert500.Location = new System.Drawing.Point(208, 65);
            this.txtInsert500.MaxLength = 2;
            this.txtInsert500.Name = "txtInsert500";
            this.txtInsert500.Size = new System.Drawing.Size(39, 20);
            this.txtInsert500.TabIndex = 14;
            this.txtInsert500.Text = "40";
            this.txtInsert500.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert500.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert500.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lbl2K
            // 
            this.lbl2K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl2K.AutoSize = true;
            this.lbl2K.Location = new System.Drawing.Point(392, 17);
            this.lbl2K.Name = "lbl2K";
            this.lbl2K.Size = new System.Drawing.Size(31, 13);
            this.lbl2K.TabIndex = 6;
            this.lbl2K.Text = "2000";
            // 
            // txtEar2K
            // 
            this.txtEar2K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar2K.Location = new System.Drawing.Point(388, 35);
            this.txtEar2K.MaxLength = 2;
            this.txtEar2K.Name = "txtEar2K";
            this.txtEar2K.Size = new System.Drawing.Size(39, 20);
            this.txtEar2K.TabIndex = 11;
            this.txtEar2K.Text = "40";
            this.txtEar2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar2K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar2K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert2K
            // 
            this.txtInsert2K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert2K.Location = new System.Drawing.Point(388, 65);
            this.txtInsert2K.MaxLength = 2;
            this.txtInsert2K.Name = "txtInsert2K";
            this.txtInsert2K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert2K.TabIndex = 16;
            this.txtInsert2K.Text = "40";
            this.txtInsert2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert2K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert2K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lbl1K
            // 
            this.lbl1K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl1K.AutoSize = true;
            this.lbl1K.Location = new System.Drawing.Point(302, 17);
            this.lbl1K.Name = "lbl1K";
            this.lbl1K.Size = new System.Drawing.Size(31, 13);
            this.lbl1K.TabIndex = 5;
            this.lbl1K.Text = "1000";
            // 
            // txtEar1K
            // 
            this.txtEar1K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar1K.Location = new System.Drawing.Point(298, 35);
            this.txtEar1K.MaxLength = 2;
            this.txtEar1K.Name = "txtEar1K";
            this.txtEar1K.Size = new System.Drawing.Size(39, 20);
            this.txtEar1K.TabIndex = 10;
            this.txtEar1K.Text = "40";
            this.txtEar1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar1K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar1K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert1K
            // 
            this.txtInsert1K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert1K.Location = new System.Drawing.Point(298, 65);
            this.txtInsert1K.MaxLength = 2;
            this.txtInsert1K.Name = "txtInsert1K";
            this.txtInsert1K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert1K.TabIndex = 15;
            this.txtInsert1K.Text = "40";
            this.txtInsert1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert1K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert1K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lbl750
            // 
            this.lbl750.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl750.AutoSize = true;
            this.lbl750.Location = new System.Drawing.Point(260, 17);
            this.lbl750.Name = "lbl750";
            this.lbl750.Size = new System.Drawing.Size(25, 13);
            this.lbl750.TabIndex = 17;
            this.lbl750.Text = "750";
            // 
            // lbl1p5K
            // 
            this.lbl1p5K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl1p5K.AutoSize = true;
            this.lbl1p5K.Location = new System.Drawing.Point(347, 17);
            this.lbl1p5K.Name = "lbl1p5K";
            this.lbl1p5K.Size = new System.Drawing.Size(31, 13);
            this.lbl1p5K.TabIndex = 18;
            this.lbl1p5K.Text = "1500";
            // 
            // lbl3K
            // 
            this.lbl3K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl3K.AutoSize = true;
            this.lbl3K.Location = new System.Drawing.Point(437, 17);
            this.lbl3K.Name = "lbl3K";
            this.lbl3K.Size = new System.Drawing.Size(31, 13);
            this.lbl3K.TabIndex = 19;
            this.lbl3K.Text = "3000";
            // 
            // lbl4K
            // 
            this.lbl4K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl4K.AutoSize = true;
            this.lbl4K.Location = new System.Drawing.Point(482, 17);
            this.lbl4K.Name = "lbl4K";
            this.lbl4K.Size = new System.Drawing.Size(31, 13);
            this.lbl4K.TabIndex = 20;
            this.lbl4K.Text = "4000";
            // 
            // lbl6K
            // 
            this.lbl6K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl6K.AutoSize = true;
            this.lbl6K.Location = new System.Drawing.Point(527, 17);
            this.lbl6K.Name = "lbl6K";
            this.lbl6K.Size = new System.Drawing.Size(31, 13);
            this.lbl6K.TabIndex = 21;
            this.lbl6K.Text = "6000";
            // 
            // lbl8K
            // 
            this.lbl8K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl8K.AutoSize = true;
            this.lbl8K.Location = new System.Drawing.Point(572, 17);
            this.lbl8K.Name = "lbl8K";
            this.lbl8K.Size = new System.Drawing.Size(31, 13);
            this.lbl8K.TabIndex = 22;
            this.lbl8K.Text = "8000";
            // 
            // txtEar750
            // 
            this.txtEar750.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar750.Location = new System.Drawing.Point(253, 35);
            this.txtEar750.MaxLength = 2;
            this.txtEar750.Name = "txtEar750";
            this.txtEar750.Size = new System.Drawing.Size(39, 20);
            this.txtEar750.TabIndex = 23;
            this.txtEar750.Text = "40";
            this.txtEar750.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar750.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar750.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert750
            // 
            this.txtInsert750.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert750.Location = new System.Drawing.Point(253, 65);
            this.txtInsert750.MaxLength = 2;
            this.txtInsert750.Name = "txtInsert750";
            this.txtInsert750.Size = new System.Drawing.Size(39, 20);
            this.txtInsert750.TabIndex = 24;
            this.txtInsert750.Text = "40";
            this.txtInsert750.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert750.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert750.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar1p5K
            // 
            this.txtEar1p5K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar1p5K.Location = new System.Drawing.Point(343, 35);
            this.txtEar1p5K.MaxLength = 2;
            this.txtEar1p5K.Name = "txtEar1p5K";
            this.txtEar1p5K.Size = new System.Drawing.Size(39, 20);
            this.txtEar1p5K.TabIndex = 25;
            this.txtEar1p5K.Text = "40";
            this.txtEar1p5K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar1p5K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar1p5K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert1p5K
            // 
            this.txtInsert1p5K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert1p5K.Location = new System.Drawing.Point(343, 65);
            this.txtInsert1p5K.MaxLength = 2;
            this.txtInsert1p5K.Name = "txtInsert1p5K";
            this.txtInsert1p5K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert1p5K.TabIndex = 26;
            this.txtInsert1p5K.Text = "40";
            this.txtInsert1p5K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert1p5K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert1p5K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar3K
            // 
            this.txtEar3K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar3K.Location = new System.Drawing.Point(433, 35);
            this.txtEar3K.MaxLength = 2;
            this.txtEar3K.Name = "txtEar3K";
            this.txtEar3K.Size = new System.Drawing.Size(39, 20);
            this.txtEar3K.TabIndex = 27;
            this.txtEar3K.Text = "40";
            this.txtEar3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar3K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar3K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert3K
            // 
            this.txtInsert3K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert3K.Location = new System.Drawing.Point(433, 65);
            this.txtInsert3K.MaxLength = 2;
            this.txtInsert3K.Name = "txtInsert3K";
            this.txtInsert3K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert3K.TabIndex = 28;
            this.txtInsert3K.Text = "40";
            this.txtInsert3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert3K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert3K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar4K
            // 
            this.txtEar4K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar4K.Location = new System.Drawing.Point(478, 35);
            this.txtEar4K.MaxLength = 2;
            this.txtEar4K.Name = "txtEar4K";
            this.txtEar4K.Size = new System.Drawing.Size(39, 20);
            this.txtEar4K.TabIndex = 29;
            this.txtEar4K.Text = "40";
            this.txtEar4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar4K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar4K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert4K
            // 
            this.txtInsert4K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert4K.Location = new System.Drawing.Point(478, 65);
            this.txtInsert4K.MaxLength = 2;
            this.txtInsert4K.Name = "txtInsert4K";
            this.txtInsert4K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert4K.TabIndex = 30;
            this.txtInsert4K.Text = "40";
            this.txtInsert4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert4K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert4K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar6K
            // 
            this.txtEar6K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar6K.Location = new System.Drawing.Point(523, 35);
            this.txtEar6K.MaxLength = 2;
            this.txtEar6K.Name = "txtEar6K";
            this.txtEar6K.Size = new System.Drawing.Size(39, 20);
            this.txtEar6K.TabIndex = 31;
            this.txtEar6K.Text = "40";
            this.txtEar6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar6K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar6K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert6K
            // 
            this.txtInsert6K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert6K.Location = new System.Drawing.Point(523, 65);
            this.txtInsert6K.MaxLength = 2;
            this.txtInsert6K.Name = "txtInsert6K";
            this.txtInsert6K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert6K.TabIndex = 32;
            this.txtInsert6K.Text = "40";
            this.txtInsert6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert6K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert6K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtEar8K
            // 
            this.txtEar8K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEar8K.Location = new System.Drawing.Point(568, 35);
            this.txtEar8K.MaxLength = 2;
            this.txtEar8K.Name = "txtEar8K";
            this.txtEar8K.Size = new System.Drawing.Size(39, 20);
            this.txtEar8K.TabIndex = 33;
            this.txtEar8K.Text = "40";
            this.txtEar8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEar8K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtEar8K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // txtInsert8K
            // 
            this.txtInsert8K.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInsert8K.Location = new System.Drawing.Point(568, 65);
            this.txtInsert8K.MaxLength = 2;
            this.txtInsert8K.Name = "txtInsert8K";
            this.txtInsert8K.Size = new System.Drawing.Size(39, 20);
            this.txtInsert8K.TabIndex = 34;
            this.txtInsert8K.Text = "40";
            this.txtInsert8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsert8K.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtInsert8K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lblDB2
            // 
            this.lblDB2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB2.AutoSize = true;
            this.lblDB2.Location = new System.Drawing.Point(613, 68);
            this.lblDB2.Name = "lblDB2";
            this.lblDB2.Size = new System.Drawing.Size(20, 13);
            this.lblDB2.TabIndex = 35;
            this.lblDB2.Text = "dB";
            // 
            // lblBone
            // 
            this.lblBone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBone.AutoSize = true;
            this.lblBone.Location = new System.Drawing.Point(3, 99);
            this.lblBone.Name = "lblBone";
            this.lblBone.Size = new System.Drawing.Size(84, 13);
            this.lblBone.TabIndex = 36;
            this.lblBone.Text = "Bone Conductor";
            // 
            // txtBone
            // 
            this.txtBone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBone.Location = new System.Drawing.Point(568, 96);
            this.txtBone.MaxLength = 2;
            this.txtBone.Name = "txtBone";
            this.txtBone.Size = new System.Drawing.Size(39, 20);
            this.txtBone.TabIndex = 37;
            this.txtBone.Text = "10";
            this.txtBone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBone.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtBone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lblDB3
            // 
            this.lblDB3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB3.AutoSize = true;
            this.lblDB3.Location = new System.Drawing.Point(613, 99);
            this.lblDB3.Name = "lblDB3";
            this.lblDB3.Size = new System.Drawing.Size(20, 13);
            this.lblDB3.TabIndex = 38;
            this.lblDB3.Text = "dB";
            // 
            // pnlColumnPlaceholder
            // 
            this.pnlColumnPlaceholder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlColumnPlaceholder.BackColor = System.Drawing.Color.LightGray;
            this.tlpMaskingAssistant.SetColumnSpan(this.pnlColumnPlaceholder, 10);
            this.pnlColumnPlaceholder.Location = new System.Drawing.Point(118, 96);
            this.pnlColumnPlaceholder.Name = "pnlColumnPlaceholder";
            this.pnlColumnPlaceholder.Size = new System.Drawing.Size(444, 20);
            this.pnlColumnPlaceholder.TabIndex = 39;
            // 
            // lblHz
            // 
            this.lblHz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHz.AutoSize = true;
            this.lblHz.Location = new System.Drawing.Point(613, 17);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(20, 13);
            this.lblHz.TabIndex = 40;
            this.lblHz.Text = "Hz";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBox12);
            this.groupBox9.Controls.Add(this.checkBox11);
            this.groupBox9.Controls.Add(this.checkBox8);
            this.groupBox9.Controls.Add(this.checkBox10);
            this.groupBox9.Controls.Add(this.trackBar10);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.checkBox9);
            this.groupBox9.Controls.Add(this.checkBox6);
            this.groupBox9.Controls.Add(this.checkBox2);
            this.groupBox9.Controls.Add(this.checkBox4);
            this.groupBox9.Controls.Add(this.checkBox5);
            this.groupBox9.Location = new System.Drawing.Point(350, 42);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(380, 257);
            this.groupBox9.TabIndex = 42;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Key Control";
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(188, 18);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(144, 17);
            this.checkBox12.TabIndex = 45;
            this.checkBox12.Text = "Show interrupter shortcut";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(9, 128);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(189, 17);
            this.checkBox11.TabIndex = 51;
            this.checkBox11.Text = "Freq. jump 8K to 1K and 125 to 1K";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(9, 217);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(136, 17);
            this.checkBox8.TabIndex = 35;
            this.checkBox8.Text = "Insert symbols manually";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(31, 65);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(174, 17);
            this.checkBox10.TabIndex = 50;
            this.checkBox10.Text = "Warn user on dB level increase";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // trackBar10
            // 
            this.trackBar10.Location = new System.Drawing.Point(23, 185);
            this.trackBar10.Maximum = 9;
            this.trackBar10.Minimum = 3;
            this.trackBar10.Name = "trackBar10";
            this.trackBar10.Size = new System.Drawing.Size(276, 45);
            this.trackBar10.TabIndex = 49;
            this.trackBar10.Value = 3;
            this.trackBar10.ValueChanged += new System.EventHandler(this.trackBar10_ValueChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(237, 173);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 13);
            this.label39.TabIndex = 48;
            this.label39.Text = "label39";
            this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(26, 170);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 13);
            this.label38.TabIndex = 46;
            this.label38.Text = "Offset level";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(9, 150);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(288, 17);
            this.checkBox9.TabIndex = 30;
            this.checkBox9.Text = "Move Cursor to Offset dB level when frequency change";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(31, 41);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(239, 17);
            this.checkBox6.TabIndex = 34;
            this.checkBox6.Text = "Turn off tone at previously tested frequencies";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(9, 18);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(119, 17);
            this.checkBox2.TabIndex = 30;
            this.checkBox2.Text = "Tone permanent on";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(9, 108);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(282, 17);
            this.checkBox4.TabIndex = 32;
            this.checkBox4.Text = "Move Cursor to Start dB level when frequency change";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.Color.Transparent;
            this.checkBox5.Location = new System.Drawing.Point(9, 85);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(262, 17);
            this.checkBox5.TabIndex = 33;
            this.checkBox5.Text = "Move Cursor to Start frequency when ear change ";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cb20dBMaskOffset);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.trackBar11);
            this.groupBox7.Location = new System.Drawing.Point(6, 166);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(338, 83);
            this.groupBox7.TabIndex = 41;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Masking";
            // 
            // cb20dBMaskOffset
            // 
            this.cb20dBMaskOffset.AutoSize = true;
            this.cb20dBMaskOffset.Location = new System.Drawing.Point(234, 20);
            this.cb20dBMaskOffset.Name = "cb20dBMaskOffset";
            this.cb20dBMaskOffset.Size = new System.Drawing.Size(83, 17);
            this.cb20dBMaskOffset.TabIndex = 46;
            this.cb20dBMaskOffset.Text = "20 dB offset";
            this.cb20dBMaskOffset.UseVisualStyleBackColor = true;
            this.cb20dBMaskOffset.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(115, 13);
            this.label27.TabIndex = 45;
            this.label27.Text = "Start level att. Masking";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(167, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 13);
            this.label28.TabIndex = 44;
            this.label28.Text = "label28";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar11
            // 
            this.trackBar11.Location = new System.Drawing.Point(4, 34);
            this.trackBar11.Maximum = 15;
            this.trackBar11.Minimum = 3;
            this.trackBar11.Name = "trackBar11";
            this.trackBar11.Size = new System.Drawing.Size(222, 45);
            this.trackBar11.TabIndex = 43;
            this.trackBar11.Value = 3;
            this.trackBar11.ValueChanged += new System.EventHandler(this.trackBar11_ValueChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxFixedTonelength);
            this.groupBox6.Controls.Add(this.trackBar7);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Location = new System.Drawing.Point(6, 253);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(338, 102);
            this.groupBox6.TabIndex = 40;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Fixed Tone Length";
            // 
            // checkBoxFixedTonelength
            // 
            this.checkBoxFixedTonelength.AutoSize = true;
            this.checkBoxFixedTonelength.Location = new System.Drawing.Point(9, 17);
            this.checkBoxFixedTonelength.Name = "checkBoxFixedTonelength";
            this.checkBoxFixedTonelength.Size = new System.Drawing.Size(115, 17);
            this.checkBoxFixedTonelength.TabIndex = 30;
            this.checkBoxFixedTonelength.Text = "Fixed Tone Length";
            this.checkBoxFixedTonelength.UseVisualStyleBackColor = true;
            this.checkBoxFixedTonelength.CheckedChanged += new System.EventHandler(this.checkBoxFixedTonelength_CheckStateChanged);
            // 
            // trackBar7
            // 
            this.trackBar7.Location = new System.Drawing.Point(2, 54);
            this.trackBar7.Maximum = 25;
            this.trackBar7.Minimum = 3;
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new System.Drawing.Size(330, 45);
            this.trackBar7.TabIndex = 26;
            this.trackBar7.Value = 5;
            this.trackBar7.ValueChanged += new System.EventHandler(this.trackBar7_ValueChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(276, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 27;
            this.label19.Text = "label19";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 41);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(121, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Tone length in seconds:";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(359, 20);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(126, 17);
            this.checkBox3.TabIndex = 31;
            this.checkBox3.Text = "Mouse Cursor control";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(117, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Start level att. Air/Bone";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(275, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "label17";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar6
            // 
            this.trackBar6.Location = new System.Drawing.Point(9, 125);
            this.trackBar6.Minimum = 1;
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Size = new System.Drawing.Size(329, 45);
            this.trackBar6.TabIndex = 23;
            this.trackBar6.Value = 2;
            this.trackBar6.ValueChanged += new System.EventHandler(this.trackBar6_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(213, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Right";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(164, 68);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(25, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Left";
            // 
            // checkBoxRightStartUp
            // 
            this.checkBoxRightStartUp.AutoSize = true;
            this.checkBoxRightStartUp.Location = new System.Drawing.Point(223, 84);
            this.checkBoxRightStartUp.Name = "checkBoxRightStartUp";
            this.checkBoxRightStartUp.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRightStartUp.TabIndex = 4;
            this.checkBoxRightStartUp.UseVisualStyleBackColor = true;
            this.checkBoxRightStartUp.CheckedChanged += new System.EventHandler(this.checkBoxRightStartUp_CheckedChanged);
            // 
            // checkBoxLeftStartUp
            // 
            this.checkBoxLeftStartUp.AutoSize = true;
            this.checkBoxLeftStartUp.Location = new System.Drawing.Point(169, 84);
            this.checkBoxLeftStartUp.Name = "checkBoxLeftStartUp";
            this.checkBoxLeftStartUp.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLeftStartUp.TabIndex = 3;
            this.checkBoxLeftStartUp.UseVisualStyleBackColor = true;
            this.checkBoxLeftStartUp.CheckedChanged += new System.EventHandler(this.checkBoxLeftStartUp_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Test ear at startup";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(157, 30);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(119, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Start frequency";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(6, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(775, 562);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.lblSetNotHeardNote);
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(767, 536);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // lblSetNotHeardNote
            // 
            this.lblSetNotHeardNote.AutoSize = true;
            this.lblSetNotHeardNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetNotHeardNote.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSetNotHeardNote.Location = new System.Drawing.Point(17, 503);
            this.lblSetNotHeardNote.Name = "lblSetNotHeardNote";
            this.lblSetNotHeardNote.Size = new System.Drawing.Size(238, 12);
            this.lblSetNotHeardNote.TabIndex = 52;
            this.lblSetNotHeardNote.Text = "Please note: this setting will disable the patient response.";
            this.lblSetNotHeardNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.51058F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.48942F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(-2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 477F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(749, 477);
            this.tableLayoutPanel2.TabIndex = 26;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(612, 471);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shortcut for Controlkeys";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ContKeyDrobDown27);
            this.panel1.Controls.Add(this.labelContKey27);
            this.panel1.Controls.Add(this.ContKeyDrobDown26);
            this.panel1.Controls.Add(this.labelContKey26);
            this.panel1.Controls.Add(this.ContKeyDrobDown25);
            this.panel1.Controls.Add(this.labelContKey25);
            this.panel1.Controls.Add(this.labelContKey20);
            this.panel1.Controls.Add(this.ContKeyDrobDown24);
            this.panel1.Controls.Add(this.labelContKey12);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.ContKeyDrobDown23);
            this.panel1.Controls.Add(this.ContKeyDrobDown21);
            this.panel1.Controls.Add(this.ContKeyDrobDown6);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.ContKeyDrobDown20);
            this.panel1.Controls.Add(this.ContKeyDrobDown7);
            this.panel1.Controls.Add(this.labelContKey17);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.labelContKey18);
            this.panel1.Controls.Add(this.ContKeyDrobDown8);
            this.panel1.Controls.Add(this.ContKeyDrobDown18);
            this.panel1.Controls.Add(this.ContKeyDrobDown22);
            this.panel1.Controls.Add(this.ContKeyDrobDown17);
            this.panel1.Controls.Add(this.ContKeyDrobDown9);
            this.panel1.Controls.Add(this.labelContKey15);
            this.panel1.Controls.Add(this.labelContKey14);
            this.panel1.Controls.Add(this.ContKeyDrobDown10);
            this.panel1.Controls.Add(this.labelContKey13);
            this.panel1.Controls.Add(this.labelContKey6);
            this.panel1.Controls.Add(this.ContKeyDrobDown15);
            this.panel1.Controls.Add(this.ContKeyDrobDown11);
            this.panel1.Controls.Add(this.ContKeyDrobDown14);
            this.panel1.Controls.Add(this.buttonDefaultControlKeys);
            this.panel1.Controls.Add(this.ContKeyDrobDown13);
            this.panel1.Controls.Add(this.labelContKey7);
            this.panel1.Controls.Add(this.labelContKey5);
            this.panel1.Controls.Add(this.ContKeyDrobDown19);
            this.panel1.Controls.Add(this.labelContKey4);
            this.panel1.Controls.Add(this.ContKeyDrobDown12);
            this.panel1.Controls.Add(this.labelContKey3);
            this.panel1.Controls.Add(this.labelContKey19);
            this.panel1.Controls.Add(this.labelContKey2);
            this.panel1.Controls.Add(this.labelContKey8);
            this.panel1.Controls.Add(this.labelContKey1);
            this.panel1.Controls.Add(this.labelContKey9);
            this.panel1.Controls.Add(this.ContKeyDrobDown5);
            this.panel1.Controls.Add(this.labelContKey10);
            this.panel1.Controls.Add(this.ContKeyDrobDown3);
            this.panel1.Controls.Add(this.labelContKey11);
            this.panel1.Controls.Add(this.ContKeyDrobDown4);
            this.panel1.Controls.Add(this.ContKeyDrobDown16);
            this.panel1.Controls.Add(this.ContKeyDrobDown1);
            this.panel1.Controls.Add(this.labelContKey16);
            this.panel1.Controls.Add(this.ContKeyDrobDown2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 452);
            this.panel1.TabIndex = 56;
            // 
            // ContKeyDrobDown27
            // 
            this.ContKeyDrobDown27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown27.FormattingEnabled = true;
            this.ContKeyDrobDown27.Location = new System.Drawing.Point(485, 261);
            this.ContKeyDrobDown27.Name = "ContKeyDrobDown27";
            this.ContKeyDrobDown27.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown27.TabIndex = 63;
            this.ContKeyDrobDown27.Tag = "Binaural";
            this.ContKeyDrobDown27.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown27.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey27
            // 
            this.labelContKey27.AutoSize = true;
            this.labelContKey27.Location = new System.Drawing.Point(300, 264);
            this.labelContKey27.Name = "labelContKey27";
            this.labelContKey27.Size = new System.Drawing.Size(45, 13);
            this.labelContKey27.TabIndex = 62;
            this.labelContKey27.Text = "Binaural";
            // 
            // ContKeyDrobDown26
            // 
            this.ContKeyDrobDown26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown26.FormattingEnabled = true;
            this.ContKeyDrobDown26.Location = new System.Drawing.Point(151, 261);
            this.ContKeyDrobDown26.Name = "ContKeyDrobDown26";
            this.ContKeyDrobDown26.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown26.TabIndex = 61;
            this.ContKeyDrobDown26.Tag = "Right";
            this.ContKeyDrobDown26.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown26.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey26
            // 
            this.labelContKey26.AutoSize = true;
            this.labelContKey26.Location = new System.Drawing.Point(12, 264);
            this.labelContKey26.Name = "labelContKey26";
            this.labelContKey26.Size = new System.Drawing.Size(32, 13);
            this.labelContKey26.TabIndex = 60;
            this.labelContKey26.Text = "Right";
            // 
            // ContKeyDrobDown25
            // 
            this.ContKeyDrobDown25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown25.FormattingEnabled = true;
            this.ContKeyDrobDown25.Location = new System.Drawing.Point(485, 234);
            this.ContKeyDrobDown25.Name = "ContKeyDrobDown25";
            this.ContKeyDrobDown25.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown25.TabIndex = 59;
            this.ContKeyDrobDown25.Tag = "Left";
            this.ContKeyDrobDown25.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown25.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey25
            // 
            this.labelContKey25.AutoSize = true;
            this.labelContKey25.Location = new System.Drawing.Point(300, 237);
            this.labelContKey25.Name = "labelContKey25";
            this.labelContKey25.Size = new System.Drawing.Size(25, 13);
            this.labelContKey25.TabIndex = 58;
            this.labelContKey25.Text = "Left";
            // 
            // labelContKey20
            // 
            this.labelContKey20.AutoSize = true;
            this.labelContKey20.Location = new System.Drawing.Point(300, 343);
            this.labelContKey20.Name = "labelContKey20";
            this.labelContKey20.Size = new System.Drawing.Size(70, 13);
            this.labelContKey20.TabIndex = 57;
            this.labelContKey20.Text = "Insert Symbol";
            // 
            // ContKeyDrobDown24
            // 
            this.ContKeyDrobDown24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown24.FormattingEnabled = true;
            this.ContKeyDrobDown24.Location = new System.Drawing.Point(485, 340);
            this.ContKeyDrobDown24.Name = "ContKeyDrobDown24";
            this.ContKeyDrobDown24.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown24.TabIndex = 56;
            this.ContKeyDrobDown24.Tag = "InsertSymbol";
            this.ContKeyDrobDown24.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown24.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey12
            // 
            this.labelContKey12.AutoSize = true;
            this.labelContKey12.Location = new System.Drawing.Point(300, 22);
            this.labelContKey12.Name = "labelContKey12";
            this.labelContKey12.Size = new System.Drawing.Size(49, 13);
            this.labelContKey12.TabIndex = 35;
            this.labelContKey12.Text = "Air/Bone";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 342);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 51;
            this.label26.Text = "Curve Type";
            // 
            // ContKeyDrobDown23
            // 
            this.ContKeyDrobDown23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown23.FormattingEnabled = true;
            this.ContKeyDrobDown23.Location = new System.Drawing.Point(485, 314);
            this.ContKeyDrobDown23.Name = "ContKeyDrobDown23";
            this.ContKeyDrobDown23.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown23.TabIndex = 55;
            this.ContKeyDrobDown23.Tag = "TalkThrough";
            this.ContKeyDrobDown23.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown23.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown21
            // 
            this.ContKeyDrobDown21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown21.FormattingEnabled = true;
            this.ContKeyDrobDown21.Location = new System.Drawing.Point(151, 339);
            this.ContKeyDrobDown21.Name = "ContKeyDrobDown21";
            this.ContKeyDrobDown21.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown21.TabIndex = 50;
            this.ContKeyDrobDown21.Tag = "Curvetype";
            this.ContKeyDrobDown21.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown21.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown6
            // 
            this.ContKeyDrobDown6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown6.FormattingEnabled = true;
            this.ContKeyDrobDown6.Location = new System.Drawing.Point(485, 73);
            this.ContKeyDrobDown6.Name = "ContKeyDrobDown6";
            this.ContKeyDrobDown6.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown6.TabIndex = 13;
            this.ContKeyDrobDown6.Tag = "MaskingOnOff";
            this.ContKeyDrobDown6.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown6.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 317);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 13);
            this.label25.TabIndex = 49;
            this.label25.Text = "Toggle Symbol";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(300, 316);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(71, 13);
            this.label36.TabIndex = 54;
            this.label36.Text = "Talk Through";
            // 
            // ContKeyDrobDown20
            // 
            this.ContKeyDrobDown20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown20.FormattingEnabled = true;
            this.ContKeyDrobDown20.Location = new System.Drawing.Point(151, 314);
            this.ContKeyDrobDown20.Name = "ContKeyDrobDown20";
            this.ContKeyDrobDown20.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown20.TabIndex = 48;
            this.ContKeyDrobDown20.Tag = "Toggle_Heard_NotHeard";
            this.ContKeyDrobDown20.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown20.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown7
            // 
            this.ContKeyDrobDown7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown7.FormattingEnabled = true;
            this.ContKeyDrobDown7.Location = new System.Drawing.Point(485, 100);
            this.ContKeyDrobDown7.Name = "ContKeyDrobDown7";
            this.ContKeyDrobDown7.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown7.TabIndex = 14;
            this.ContKeyDrobDown7.Tag = "MaskingDBLevelUp";
            this.ContKeyDrobDown7.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown7.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey17
            // 
            this.labelContKey17.AutoSize = true;
            this.labelContKey17.Location = new System.Drawing.Point(12, 237);
            this.labelContKey17.Name = "labelContKey17";
            this.labelContKey17.Size = new System.Drawing.Size(50, 13);
            this.labelContKey17.TabIndex = 45;
            this.labelContKey17.Text = "Left/right";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(300, 291);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(56, 13);
            this.label37.TabIndex = 53;
            this.label37.Text = "Talk Back";
            // 
            // labelContKey18
            // 
            this.labelContKey18.AutoSize = true;
            this.labelContKey18.Location = new System.Drawing.Point(12, 291);
            this.labelContKey18.Name = "labelContKey18";
            this.labelContKey18.Size = new System.Drawing.Size(75, 13);
            this.labelContKey18.TabIndex = 43;
            this.labelContKey18.Text = "Delete Symbol";
            // 
            // ContKeyDrobDown8
            // 
            this.ContKeyDrobDown8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown8.FormattingEnabled = true;
            this.ContKeyDrobDown8.Location = new System.Drawing.Point(485, 127);
            this.ContKeyDrobDown8.Name = "ContKeyDrobDown8";
            this.ContKeyDrobDown8.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown8.TabIndex = 15;
            this.ContKeyDrobDown8.Tag = "MaskingDBLevelDown";
            this.ContKeyDrobDown8.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown8.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown18
            // 
            this.ContKeyDrobDown18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown18.FormattingEnabled = true;
            this.ContKeyDrobDown18.Location = new System.Drawing.Point(151, 288);
            this.ContKeyDrobDown18.Name = "ContKeyDrobDown18";
            this.ContKeyDrobDown18.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown18.TabIndex = 42;
            this.ContKeyDrobDown18.Tag = "DeleteSymbol";
            this.ContKeyDrobDown18.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown18.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown22
            // 
            this.ContKeyDrobDown22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown22.FormattingEnabled = true;
            this.ContKeyDrobDown22.Location = new System.Drawing.Point(485, 288);
            this.ContKeyDrobDown22.Name = "ContKeyDrobDown22";
            this.ContKeyDrobDown22.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown22.TabIndex = 52;
            this.ContKeyDrobDown22.Tag = "TalkBack";
            this.ContKeyDrobDown22.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown22.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown17
            // 
            this.ContKeyDrobDown17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown17.FormattingEnabled = true;
            this.ContKeyDrobDown17.Location = new System.Drawing.Point(151, 234);
            this.ContKeyDrobDown17.Name = "ContKeyDrobDown17";
            this.ContKeyDrobDown17.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown17.TabIndex = 41;
            this.ContKeyDrobDown17.Tag = "LeftRight";
            this.ContKeyDrobDown17.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown17.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown9
            // 
            this.ContKeyDrobDown9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown9.FormattingEnabled = true;
            this.ContKeyDrobDown9.Location = new System.Drawing.Point(485, 154);
            this.ContKeyDrobDown9.Name = "ContKeyDrobDown9";
            this.ContKeyDrobDown9.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown9.TabIndex = 16;
            this.ContKeyDrobDown9.Tag = "MaskingLockOnOff";
            this.ContKeyDrobDown9.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown9.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey15
            // 
            this.labelContKey15.AutoSize = true;
            this.labelContKey15.Location = new System.Drawing.Point(12, 22);
            this.labelContKey15.Name = "labelContKey15";
            this.labelContKey15.Size = new System.Drawing.Size(91, 13);
            this.labelContKey15.TabIndex = 39;
            this.labelContKey15.Text = "Stimulus Air/Bone";
            // 
            // labelContKey14
            // 
            this.labelContKey14.AutoSize = true;
            this.labelContKey14.Location = new System.Drawing.Point(12, 184);
            this.labelContKey14.Name = "labelContKey14";
            this.labelContKey14.Size = new System.Drawing.Size(65, 13);
            this.labelContKey14.TabIndex = 38;
            this.labelContKey14.Text = "Audio Setup";
            // 
            // ContKeyDrobDown10
            // 
            this.ContKeyDrobDown10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown10.FormattingEnabled = true;
            this.ContKeyDrobDown10.Location = new System.Drawing.Point(485, 181);
            this.ContKeyDrobDown10.Name = "ContKeyDrobDown10";
            this.ContKeyDrobDown10.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown10.TabIndex = 17;
            this.ContKeyDrobDown10.Tag = "MaskingLockUp";
            this.ContKeyDrobDown10.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown10.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey13
            // 
            this.labelContKey13.AutoSize = true;
            this.labelContKey13.Location = new System.Drawing.Point(12, 208);
            this.labelContKey13.Name = "labelContKey13";
            this.labelContKey13.Size = new System.Drawing.Size(66, 13);
            this.labelContKey13.TabIndex = 37;
            this.labelContKey13.Text = "StartAutTest";
            // 
            // labelContKey6
            // 
            this.labelContKey6.AutoSize = true;
            this.labelContKey6.Location = new System.Drawing.Point(300, 76);
            this.labelContKey6.Name = "labelContKey6";
            this.labelContKey6.Size = new System.Drawing.Size(83, 13);
            this.labelContKey6.TabIndex = 29;
            this.labelContKey6.Text = "Masking On/Off";
            // 
            // ContKeyDrobDown15
            // 
            this.ContKeyDrobDown15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown15.FormattingEnabled = true;
            this.ContKeyDrobDown15.Location = new System.Drawing.Point(152, 19);
            this.ContKeyDrobDown15.Name = "ContKeyDrobDown15";
            this.ContKeyDrobDown15.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown15.TabIndex = 22;
            this.ContKeyDrobDown15.Tag = "ButtonTone";
            this.ContKeyDrobDown15.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown15.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown11
            // 
            this.ContKeyDrobDown11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown11.FormattingEnabled = true;
            this.ContKeyDrobDown11.Location = new System.Drawing.Point(485, 208);
            this.ContKeyDrobDown11.Name = "ContKeyDrobDown11";
            this.ContKeyDrobDown11.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown11.TabIndex = 18;
            this.ContKeyDrobDown11.Tag = "MaskingLockDown";
            this.ContKeyDrobDown11.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown11.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown14
            // 
            this.ContKeyDrobDown14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown14.FormattingEnabled = true;
            this.ContKeyDrobDown14.Location = new System.Drawing.Point(151, 181);
            this.ContKeyDrobDown14.Name = "ContKeyDrobDown14";
            this.ContKeyDrobDown14.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown14.TabIndex = 21;
            this.ContKeyDrobDown14.Tag = "AudioSetup";
            this.ContKeyDrobDown14.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown14.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // buttonDefaultControlKeys
            // 
            this.buttonDefaultControlKeys.Location = new System.Drawing.Point(439, 413);
            this.buttonDefaultControlKeys.Name = "buttonDefaultControlKeys";
            this.buttonDefaultControlKeys.Size = new System.Drawing.Size(150, 23);
            this.buttonDefaultControlKeys.TabIndex = 36;
            this.buttonDefaultControlKeys.Text = "Set shortcuts to default";
            this.buttonDefaultControlKeys.UseVisualStyleBackColor = true;
            this.buttonDefaultControlKeys.Click += new System.EventHandler(this.buttonDefaultControlKeys_Click);
            // 
            // ContKeyDrobDown13
            // 
            this.ContKeyDrobDown13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown13.FormattingEnabled = true;
            this.ContKeyDrobDown13.Location = new System.Drawing.Point(151, 207);
            this.ContKeyDrobDown13.Name = "ContKeyDrobDown13";
            this.ContKeyDrobDown13.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown13.TabIndex = 20;
            this.ContKeyDrobDown13.Tag = "StartAutTest";
            this.ContKeyDrobDown13.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown13.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey7
            // 
            this.labelContKey7.AutoSize = true;
            this.labelContKey7.Location = new System.Drawing.Point(300, 103);
            this.labelContKey7.Name = "labelContKey7";
            this.labelContKey7.Size = new System.Drawing.Size(109, 13);
            this.labelContKey7.TabIndex = 30;
            this.labelContKey7.Text = "Masking dB Level Up";
            // 
            // labelContKey5
            // 
            this.labelContKey5.AutoSize = true;
            this.labelContKey5.Location = new System.Drawing.Point(12, 157);
            this.labelContKey5.Name = "labelContKey5";
            this.labelContKey5.Size = new System.Drawing.Size(106, 13);
            this.labelContKey5.TabIndex = 28;
            this.labelContKey5.Text = "Pulse Steady Warble";
            // 
            // ContKeyDrobDown19
            // 
            this.ContKeyDrobDown19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown19.FormattingEnabled = true;
            this.ContKeyDrobDown19.Location = new System.Drawing.Point(485, 366);
            this.ContKeyDrobDown19.Name = "ContKeyDrobDown19";
            this.ContKeyDrobDown19.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown19.TabIndex = 47;
            this.ContKeyDrobDown19.Tag = "ToneLock";
            this.ContKeyDrobDown19.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown19.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey4
            // 
            this.labelContKey4.AutoSize = true;
            this.labelContKey4.Location = new System.Drawing.Point(12, 130);
            this.labelContKey4.Name = "labelContKey4";
            this.labelContKey4.Size = new System.Drawing.Size(59, 13);
            this.labelContKey4.TabIndex = 27;
            this.labelContKey4.Text = "Freq Down";
            // 
            // ContKeyDrobDown12
            // 
            this.ContKeyDrobDown12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown12.FormattingEnabled = true;
            this.ContKeyDrobDown12.Location = new System.Drawing.Point(485, 19);
            this.ContKeyDrobDown12.Name = "ContKeyDrobDown12";
            this.ContKeyDrobDown12.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown12.TabIndex = 19;
            this.ContKeyDrobDown12.Tag = "SignalOutput";
            this.ContKeyDrobDown12.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown12.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey3
            // 
            this.labelContKey3.AutoSize = true;
            this.labelContKey3.Location = new System.Drawing.Point(12, 103);
            this.labelContKey3.Name = "labelContKey3";
            this.labelContKey3.Size = new System.Drawing.Size(45, 13);
            this.labelContKey3.TabIndex = 26;
            this.labelContKey3.Text = "Freq Up";
            // 
            // labelContKey19
            // 
            this.labelContKey19.AutoSize = true;
            this.labelContKey19.Location = new System.Drawing.Point(300, 368);
            this.labelContKey19.Name = "labelContKey19";
            this.labelContKey19.Size = new System.Drawing.Size(56, 13);
            this.labelContKey19.TabIndex = 46;
            this.labelContKey19.Text = "LockTone";
            // 
            // labelContKey2
            // 
            this.labelContKey2.AutoSize = true;
            this.labelContKey2.Location = new System.Drawing.Point(12, 76);
            this.labelContKey2.Name = "labelContKey2";
            this.labelContKey2.Size = new System.Drawing.Size(68, 13);
            this.labelContKey2.TabIndex = 25;
            this.labelContKey2.Text = "DB Level Up";
            // 
            // labelContKey8
            // 
            this.labelContKey8.AutoSize = true;
            this.labelContKey8.Location = new System.Drawing.Point(300, 130);
            this.labelContKey8.Name = "labelContKey8";
            this.labelContKey8.Size = new System.Drawing.Size(123, 13);
            this.labelContKey8.TabIndex = 31;
            this.labelContKey8.Text = "Masking dB Level Down";
            // 
            // labelContKey1
            // 
            this.labelContKey1.AutoSize = true;
            this.labelContKey1.Location = new System.Drawing.Point(12, 48);
            this.labelContKey1.Name = "labelContKey1";
            this.labelContKey1.Size = new System.Drawing.Size(82, 13);
            this.labelContKey1.TabIndex = 24;
            this.labelContKey1.Text = "DB Level Down";
            // 
            // labelContKey9
            // 
            this.labelContKey9.AutoSize = true;
            this.labelContKey9.Location = new System.Drawing.Point(300, 157);
            this.labelContKey9.Name = "labelContKey9";
            this.labelContKey9.Size = new System.Drawing.Size(110, 13);
            this.labelContKey9.TabIndex = 32;
            this.labelContKey9.Text = "Masking Lock On/Off";
            // 
            // ContKeyDrobDown5
            // 
            this.ContKeyDrobDown5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown5.FormattingEnabled = true;
            this.ContKeyDrobDown5.Location = new System.Drawing.Point(151, 154);
            this.ContKeyDrobDown5.Name = "ContKeyDrobDown5";
            this.ContKeyDrobDown5.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown5.TabIndex = 12;
            this.ContKeyDrobDown5.Tag = "PulseSteadyWarble";
            this.ContKeyDrobDown5.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown5.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey10
            // 
            this.labelContKey10.AutoSize = true;
            this.labelContKey10.Location = new System.Drawing.Point(300, 184);
            this.labelContKey10.Name = "labelContKey10";
            this.labelContKey10.Size = new System.Drawing.Size(116, 13);
            this.labelContKey10.TabIndex = 33;
            this.labelContKey10.Text = "Masking Lock level Up";
            // 
            // ContKeyDrobDown3
            // 
            this.ContKeyDrobDown3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown3.FormattingEnabled = true;
            this.ContKeyDrobDown3.Location = new System.Drawing.Point(151, 100);
            this.ContKeyDrobDown3.Name = "ContKeyDrobDown3";
            this.ContKeyDrobDown3.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown3.TabIndex = 10;
            this.ContKeyDrobDown3.Tag = "FreqUp";
            this.ContKeyDrobDown3.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown3.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey11
            // 
            this.labelContKey11.AutoSize = true;
            this.labelContKey11.Location = new System.Drawing.Point(300, 211);
            this.labelContKey11.Name = "labelContKey11";
            this.labelContKey11.Size = new System.Drawing.Size(130, 13);
            this.labelContKey11.TabIndex = 34;
            this.labelContKey11.Text = "Masking Lock level Down";
            // 
            // ContKeyDrobDown4
            // 
            this.ContKeyDrobDown4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown4.FormattingEnabled = true;
            this.ContKeyDrobDown4.Location = new System.Drawing.Point(151, 127);
            this.ContKeyDrobDown4.Name = "ContKeyDrobDown4";
            this.ContKeyDrobDown4.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown4.TabIndex = 11;
            this.ContKeyDrobDown4.Tag = "FreqDown";
            this.ContKeyDrobDown4.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown4.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown16
            // 
            this.ContKeyDrobDown16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown16.FormattingEnabled = true;
            this.ContKeyDrobDown16.Location = new System.Drawing.Point(485, 45);
            this.ContKeyDrobDown16.Name = "ContKeyDrobDown16";
            this.ContKeyDrobDown16.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown16.TabIndex = 23;
            this.ContKeyDrobDown16.Tag = "StartSisiTest";
            this.ContKeyDrobDown16.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown16.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // ContKeyDrobDown1
            // 
            this.ContKeyDrobDown1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown1.FormattingEnabled = true;
            this.ContKeyDrobDown1.Location = new System.Drawing.Point(151, 46);
            this.ContKeyDrobDown1.Name = "ContKeyDrobDown1";
            this.ContKeyDrobDown1.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown1.TabIndex = 7;
            this.ContKeyDrobDown1.Tag = "DBLevelDown";
            this.ContKeyDrobDown1.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown1.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // labelContKey16
            // 
            this.labelContKey16.AutoSize = true;
            this.labelContKey16.Location = new System.Drawing.Point(300, 49);
            this.labelContKey16.Name = "labelContKey16";
            this.labelContKey16.Size = new System.Drawing.Size(69, 13);
            this.labelContKey16.TabIndex = 40;
            this.labelContKey16.Text = "Start SisiTest";
            // 
            // ContKeyDrobDown2
            // 
            this.ContKeyDrobDown2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContKeyDrobDown2.FormattingEnabled = true;
            this.ContKeyDrobDown2.Location = new System.Drawing.Point(151, 73);
            this.ContKeyDrobDown2.Name = "ContKeyDrobDown2";
            this.ContKeyDrobDown2.Size = new System.Drawing.Size(104, 21);
            this.ContKeyDrobDown2.TabIndex = 9;
            this.ContKeyDrobDown2.Tag = "DBLevelUp";
            this.ContKeyDrobDown2.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.ContKeyDrobDown2.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(19, 483);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(165, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Set \"Not heard\" when testing";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(767, 536);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Manual hearingtest";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(767, 536);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Automatic hearingtest";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(767, 536);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "SiSi test";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.trackBar14);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.trackBar13);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.trackBar12);
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(382, 275);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "SISI Test";
            this.groupBox5.Enter += new System.EventHandler(this.groupBox5_Enter);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(342, 220);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(34, 17);
            this.label33.TabIndex = 10;
            this.label33.Text = "1s.";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.Click += new System.EventHandler(this.label33_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 219);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(41, 13);
            this.label34.TabIndex = 9;
            this.label34.Text = "label34";
            this.label34.Click += new System.EventHandler(this.label34_Click);
            // 
            // trackBar14
            // 
            this.trackBar14.Location = new System.Drawing.Point(180, 214);
            this.trackBar14.Maximum = 6;
            this.trackBar14.Name = "trackBar14";
            this.trackBar14.Size = new System.Drawing.Size(168, 45);
            this.trackBar14.TabIndex = 8;
            this.trackBar14.Value = 1;
            this.trackBar14.Scroll += new System.EventHandler(this.trackBar14_Scroll);
            this.trackBar14.ValueChanged += new System.EventHandler(this.trackBar14_ValueChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(342, 186);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(34, 17);
            this.label31.TabIndex = 7;
            this.label31.Text = "1s.";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.Click += new System.EventHandler(this.label31_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 185);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "label32";
            this.label32.Click += new System.EventHandler(this.label32_Click);
            // 
            // trackBar13
            // 
            this.trackBar13.Location = new System.Drawing.Point(180, 180);
            this.trackBar13.Maximum = 5;
            this.trackBar13.Minimum = 1;
            this.trackBar13.Name = "trackBar13";
            this.trackBar13.Size = new System.Drawing.Size(168, 45);
            this.trackBar13.TabIndex = 5;
            this.trackBar13.Value = 1;
            this.trackBar13.Scroll += new System.EventHandler(this.trackBar13_Scroll);
            this.trackBar13.ValueChanged += new System.EventHandler(this.trackBar13_ValueChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(342, 153);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(34, 17);
            this.label30.TabIndex = 3;
            this.label30.Text = "1s.";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 152);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "label29";
            // 
            // trackBar12
            // 
            this.trackBar12.Location = new System.Drawing.Point(180, 147);
            this.trackBar12.Maximum = 5;
            this.trackBar12.Minimum = 1;
            this.trackBar12.Name = "trackBar12";
            this.trackBar12.Size = new System.Drawing.Size(168, 45);
            this.trackBar12.TabIndex = 1;
            this.trackBar12.Value = 1;
            this.trackBar12.ValueChanged += new System.EventHandler(this.trackBar12_ValueChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = this.label29.BackColor;
            this.pictureBox2.Location = new System.Drawing.Point(6, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(370, 122);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // UsbSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 619);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsbSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Audiometer Setup";
            this.Load += new System.EventHandler(this.UsbSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Panel_Hughson_answers.ResumeLayout(false);
            this.Panel_Hughson_answers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel_LowerTh_Retest.ResumeLayout(false);
            this.panel_LowerTh_Retest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar17)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartLvlWeber)).EndInit();
            this.gbMaskingAssistant.ResumeLayout(false);
            this.gbMaskingAssistant.PerformLayout();
            this.tlpMaskingAssistant.ResumeLayout(false);
            this.tlpMaskingAssistant.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
