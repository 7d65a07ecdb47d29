namespace AudioConsole.Presentation.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Interfaces;
    using AudioConsole.Properties;
    using Microsoft.Win32;

    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTAControlPanel));
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button_AudioSetup1 = new System.Windows.Forms.Button();
            this.buttonLR = new System.Windows.Forms.Button();
            this.buttonSisiTest = new System.Windows.Forms.Button();
            this.buttonAutoTest = new System.Windows.Forms.Button();
            this.buttonTone = new System.Windows.Forms.Button();
            this.buttondBlevelDown = new System.Windows.Forms.Button();
            this.buttonFreqUp = new System.Windows.Forms.Button();
            this.buttondBlevelUp = new System.Windows.Forms.Button();
            this.buttonFreqDown = new System.Windows.Forms.Button();
            this.cbPermanent = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBoxMasking = new System.Windows.Forms.Panel();
            this.button_Masking_common_separated = new System.Windows.Forms.Button();
            this.button_LockMasking = new System.Windows.Forms.Button();
            this.button_maskOnOff = new System.Windows.Forms.Button();
            this.button_MaskingdBlevelDown = new System.Windows.Forms.Button();
            this.button_MaskingdBlevelUp = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.button3 = new System.Windows.Forms.Button();
            this.DisplayMaskingFreq = new System.Windows.Forms.Label();
            this.FrameAutotest = new System.Windows.Forms.Panel();
            this.ReTest_Box_21 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_20 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_19 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_18 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_17 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_16 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_15 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_14 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_13 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_12 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_11 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_10 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_9 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_8 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_7 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_6 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_5 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_4 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_3 = new System.Windows.Forms.PictureBox();
            this.button_PauseAutTest = new System.Windows.Forms.Button();
            this.ReTest_Box_2 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_1 = new System.Windows.Forms.PictureBox();
            this.ReTest_Box_0 = new System.Windows.Forms.PictureBox();
            this.button_StopAutTest = new System.Windows.Forms.Button();
            this.pictureBox_clock = new System.Windows.Forms.PictureBox();
            this.btnAutResponse = new Button();
            this.label_timeClock = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.AutDisplaydB = new System.Windows.Forms.Label();
            this.AutotestpictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button8 = new System.Windows.Forms.Button();
            this.panelTrackbars = new System.Windows.Forms.Panel();
            this.lblToneLength = new System.Windows.Forms.Label();
            this.lblToneLengthSec = new System.Windows.Forms.Label();
            this.lblMaxLvl = new System.Windows.Forms.Label();
            this.lblStartLvl = new System.Windows.Forms.Label();
            this.lblMaxLeveldB = new System.Windows.Forms.Label();
            this.lblStartLvldB = new System.Windows.Forms.Label();
            this.trackbarStart = new System.Windows.Forms.TrackBar();
            this.trackbarMax = new System.Windows.Forms.TrackBar();
            this.trackBarToneLength = new System.Windows.Forms.TrackBar();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.AutTestT1 = new System.Windows.Forms.Timer(this.components);
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.BlinkTextTimer = new System.Windows.Forms.Timer(this.components);
            this.FixedToneLengthTimer = new System.Windows.Forms.Timer(this.components);
            this.timerDebug = new System.Windows.Forms.Timer(this.components);
            this.FrameSiSiTest = new System.Windows.Forms.Panel();
            this.SiSitestpictureBox = new System.Windows.Forms.PictureBox();
            this.SISI_label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_SiSi_Test_values = new System.Windows.Forms.Label();
            this.SisibuttonLeftRight = new Button();
            this.SisiFreqDrobDown = new System.Windows.Forms.ComboBox();
            this.LabelLeftSisi = new System.Windows.Forms.Label();
            this.LabelRightSisi = new System.Windows.Forms.Label();
            this.buttonCanselSiSi = new System.Windows.Forms.Button();
            this.buttonStartSiSi = new System.Windows.Forms.Button();
            this.groupBoxDebug = new System.Windows.Forms.GroupBox();
            this.radioResponse = new System.Windows.Forms.RadioButton();
            this.timerPatientResponseError = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnLarm2 = new Button();
            this.btnLarm1 = new Button();
            this.btnScreening = new Button();
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.PulseTimer = new System.Windows.Forms.Timer(this.components);
            this.button9 = new System.Windows.Forms.Button();
            this.InterrupterCh1_normal = new InterupterCheckbox();
            this.InterrupterCh1_constantOn = new InterupterCheckbox();
            this.attStepButton1 = new AudioConsole.Presentation.UserControls.attStepButton();
            this.lrB_TOP1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.CurveTypeDrobDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.PresentationToneTypeDropDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.DisplayFreq = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.SignalOutputDrobDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.DisplaydB = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.toneSlider = new AudioConsole.Presentation.UserControls.SliderControl();
            this.cmbMaskSignalOutput = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.lrB_TOP2 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.DisplayMaskingdB = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.communicationControl1 = new AudioConsole.Presentation.UserControls.CommunicationControl();
            this.earProtectionControl = new AudioConsole.Presentation.UserControls.EarProtectionControl();
            this.selectSymbolButton1 = new AudioConsole.Presentation.UserControls.Modules.SelectSymbolButton();
            this.autoTestDisplay1 = new AudioConsole.Presentation.UserControls.AutoTestDisplay();
            this.groupBox1.SuspendLayout();
            this.groupBoxMasking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.FrameAutotest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_clock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutotestpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelTrackbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarToneLength)).BeginInit();
            this.FrameSiSiTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SiSitestpictureBox)).BeginInit();
            this.groupBoxDebug.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.InterrupterCh1_normal);
            this.groupBox1.Controls.Add(this.InterrupterCh1_constantOn);
            this.groupBox1.Controls.Add(this.attStepButton1);
            this.groupBox1.Controls.Add(this.button7);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.lrB_TOP1);
            this.groupBox1.Controls.Add(this.CurveTypeDrobDown);
            this.groupBox1.Controls.Add(this.PresentationToneTypeDropDown);
            this.groupBox1.Controls.Add(this.DisplayFreq);
            this.groupBox1.Controls.Add(this.SignalOutputDrobDown);
            this.groupBox1.Controls.Add(this.DisplaydB);
            this.groupBox1.Controls.Add(this.button_AudioSetup1);
            this.groupBox1.Controls.Add(this.buttonLR);
            this.groupBox1.Controls.Add(this.buttonSisiTest);
            this.groupBox1.Controls.Add(this.buttonAutoTest);
            this.groupBox1.Controls.Add(this.buttonTone);
            this.groupBox1.Controls.Add(this.buttondBlevelDown);
            this.groupBox1.Controls.Add(this.buttonFreqUp);
            this.groupBox1.Controls.Add(this.buttondBlevelUp);
            this.groupBox1.Controls.Add(this.buttonFreqDown);
            this.groupBox1.Controls.Add(this.toneSlider);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 149);
            this.groupBox1.TabIndex = 0;
            //
            // button7
            //
            this.button7.Location = new System.Drawing.Point(389, 54);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(29, 25);
            this.button7.TabIndex = 50;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            //
            // button6
            //
            this.button6.Location = new System.Drawing.Point(386, 24);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(33, 24);
            this.button6.TabIndex = 47;
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            //
            // button_AudioSetup1
            //
            this.button_AudioSetup1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AudioSetup1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.button_AudioSetup1.Image = global::AudioConsole.Properties.Resources.Icon_DeviceSetup;
            this.button_AudioSetup1.Location = new System.Drawing.Point(426, 22);
            this.button_AudioSetup1.Name = "button_AudioSetup1";
            this.button_AudioSetup1.Size = new System.Drawing.Size(57, 62);
            this.button_AudioSetup1.TabIndex = 20;
            this.button_AudioSetup1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_AudioSetup1.UseVisualStyleBackColor = true;
            this.button_AudioSetup1.Click += new System.EventHandler(this.button_AudioSetup2_Click);
            //
            // buttonLR
            //
            this.buttonLR.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buttonLR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLR.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonLR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonLR.Image = global::AudioConsole.Properties.Resources.leftear;
            this.buttonLR.Location = new System.Drawing.Point(314, 83);
            this.buttonLR.Name = "buttonLR";
            this.buttonLR.Size = new System.Drawing.Size(57, 60);
            this.buttonLR.TabIndex = 12;
            this.buttonLR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLR.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonLR.UseVisualStyleBackColor = true;
            this.buttonLR.Click += new System.EventHandler(this.buttonLR_Click);
            //
            // buttonSisiTest
            //
            this.buttonSisiTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSisiTest.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonSisiTest.Image = global::AudioConsole.Properties.Resources.SISI_2;
            this.buttonSisiTest.Location = new System.Drawing.Point(426, 83);
            this.buttonSisiTest.Name = "buttonSisiTest";
            this.buttonSisiTest.Size = new System.Drawing.Size(57, 60);
            this.buttonSisiTest.TabIndex = 18;
            this.buttonSisiTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSisiTest.UseVisualStyleBackColor = true;
            this.buttonSisiTest.Click += new System.EventHandler(this.buttonSisiTest_Click);
            //
            // buttonAutoTest
            //
            this.buttonAutoTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAutoTest.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonAutoTest.Image = global::AudioConsole.Properties.Resources.cogWheels;
            this.buttonAutoTest.Location = new System.Drawing.Point(370, 83);
            this.buttonAutoTest.Name = "buttonAutoTest";
            this.buttonAutoTest.Size = new System.Drawing.Size(57, 60);
            this.buttonAutoTest.TabIndex = 13;
            this.buttonAutoTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAutoTest.UseVisualStyleBackColor = true;
            this.buttonAutoTest.Click += new System.EventHandler(this.buttonAutoTest_Click);
            //
            // buttonTone
            //
            this.buttonTone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTone.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonTone.Image = global::AudioConsole.Properties.Resources.Icon_Speaker;
            this.buttonTone.Location = new System.Drawing.Point(85, 83);
            this.buttonTone.Name = "buttonTone";
            this.buttonTone.Size = new System.Drawing.Size(82, 60);
            this.buttonTone.TabIndex = 8;
            this.buttonTone.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonTone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonTone.UseVisualStyleBackColor = true;
            this.buttonTone.Click += new System.EventHandler(this.buttonTone_Click);
            this.buttonTone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTone_MouseDown);
            this.buttonTone.MouseEnter += new System.EventHandler(this.buttonTone_MouseEnter);
            this.buttonTone.MouseLeave += new System.EventHandler(this.buttonTone_MouseLeave);
            this.buttonTone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTone_MouseUp);
            //
            // buttondBlevelDown
            //
            this.buttondBlevelDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttondBlevelDown.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttondBlevelDown.Image = global::AudioConsole.Properties.Resources.Icon_arrow_up;
            this.buttondBlevelDown.Location = new System.Drawing.Point(215, 22);
            this.buttondBlevelDown.Name = "buttondBlevelDown";
            this.buttondBlevelDown.Size = new System.Drawing.Size(51, 62);
            this.buttondBlevelDown.TabIndex = 3;
            this.buttondBlevelDown.UseVisualStyleBackColor = true;
            this.buttondBlevelDown.Click += new System.EventHandler(this.buttondBlevelDown_Click);
            //
            // buttonFreqUp
            //
            this.buttonFreqUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFreqUp.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonFreqUp.Image = global::AudioConsole.Properties.Resources.Icon_arrow_Right;
            this.buttonFreqUp.Location = new System.Drawing.Point(265, 83);
            this.buttonFreqUp.Name = "buttonFreqUp";
            this.buttonFreqUp.Size = new System.Drawing.Size(50, 60);
            this.buttonFreqUp.TabIndex = 2;
            this.buttonFreqUp.UseVisualStyleBackColor = true;
            this.buttonFreqUp.Click += new System.EventHandler(this.buttonFreqUp_Click);
            //
            // buttondBlevelUp
            //
            this.buttondBlevelUp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttondBlevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttondBlevelUp.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttondBlevelUp.Image = global::AudioConsole.Properties.Resources.Icon_arrow_down;
            this.buttondBlevelUp.Location = new System.Drawing.Point(215, 83);
            this.buttondBlevelUp.Name = "buttondBlevelUp";
            this.buttondBlevelUp.Size = new System.Drawing.Size(51, 60);
            this.buttondBlevelUp.TabIndex = 1;
            this.buttondBlevelUp.UseVisualStyleBackColor = true;
            this.buttondBlevelUp.Click += new System.EventHandler(this.buttondBlevelUp_Click);
            //
            // buttonFreqDown
            //
            this.buttonFreqDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonFreqDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFreqDown.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonFreqDown.Image = global::AudioConsole.Properties.Resources.Icon_arrow_Left;
            this.buttonFreqDown.Location = new System.Drawing.Point(166, 83);
            this.buttonFreqDown.Name = "buttonFreqDown";
            this.buttonFreqDown.Size = new System.Drawing.Size(50, 60);
            this.buttonFreqDown.TabIndex = 0;
            this.buttonFreqDown.UseVisualStyleBackColor = true;
            this.buttonFreqDown.Click += new System.EventHandler(this.buttonFreqDown_Click);
            //
            // cbPermanent
            //
            this.cbPermanent.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPermanent.Image = ((System.Drawing.Image)(resources.GetObject("cbPermanent.Image")));
            this.cbPermanent.Location = new System.Drawing.Point(1067, 333);
            this.cbPermanent.Name = "cbPermanent";
            this.cbPermanent.Size = new System.Drawing.Size(82, 30);
            this.cbPermanent.TabIndex = 31;
            this.cbPermanent.Text = "ständige";
            this.cbPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbPermanent.UseCompatibleTextRendering = true;
            this.cbPermanent.UseVisualStyleBackColor = true;
            this.cbPermanent.Visible = false;
            this.cbPermanent.CheckedChanged += new System.EventHandler(this.cbPermanent_CheckedChanged);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(1381, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(68, 47);
            this.button2.TabIndex = 30;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            //
            // groupBoxMasking
            //
            this.groupBoxMasking.Controls.Add(this.cmbMaskSignalOutput);
            this.groupBoxMasking.Controls.Add(this.lrB_TOP2);
            this.groupBoxMasking.Controls.Add(this.DisplayMaskingdB);
            this.groupBoxMasking.Controls.Add(this.button_Masking_common_separated);
            this.groupBoxMasking.Controls.Add(this.button_LockMasking);
            this.groupBoxMasking.Controls.Add(this.button_maskOnOff);
            this.groupBoxMasking.Controls.Add(this.button_MaskingdBlevelDown);
            this.groupBoxMasking.Controls.Add(this.button_MaskingdBlevelUp);
            this.groupBoxMasking.Controls.Add(this.trackBar1);
            this.groupBoxMasking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMasking.Location = new System.Drawing.Point(490, 3);
            this.groupBoxMasking.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxMasking.Name = "groupBoxMasking";
            this.groupBoxMasking.Size = new System.Drawing.Size(204, 149);
            this.groupBoxMasking.TabIndex = 20;
            this.groupBoxMasking.Visible = false;
            //
            // button_Masking_common_separated
            //
            this.button_Masking_common_separated.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button_Masking_common_separated.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Masking_common_separated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Masking_common_separated.Image = ((System.Drawing.Image)(resources.GetObject("button_Masking_common_separated.Image")));
            this.button_Masking_common_separated.Location = new System.Drawing.Point(0, 60);
            this.button_Masking_common_separated.Name = "button_Masking_common_separated";
            this.button_Masking_common_separated.Size = new System.Drawing.Size(55, 24);
            this.button_Masking_common_separated.TabIndex = 25;
            this.button_Masking_common_separated.UseVisualStyleBackColor = true;
            this.button_Masking_common_separated.Click += new System.EventHandler(this.button_Masking_common_separated_Click);
            //
            // button_LockMasking
            //
            this.button_LockMasking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LockMasking.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.button_LockMasking.Image = global::AudioConsole.Properties.Resources.UnlookMasking;
            this.button_LockMasking.Location = new System.Drawing.Point(148, 83);
            this.button_LockMasking.Name = "button_LockMasking";
            this.button_LockMasking.Size = new System.Drawing.Size(56, 60);
            this.button_LockMasking.TabIndex = 23;
            this.button_LockMasking.Text = "+ 0dB";
            this.button_LockMasking.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_LockMasking.UseVisualStyleBackColor = true;
            this.button_LockMasking.Click += new System.EventHandler(this.button_LockMasking_Click);
            //
            // button_maskOnOff
            //
            this.button_maskOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_maskOnOff.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.button_maskOnOff.Image = ((System.Drawing.Image)(resources.GetObject("button_maskOnOff.Image")));
            this.button_maskOnOff.Location = new System.Drawing.Point(0, 83);
            this.button_maskOnOff.Name = "button_maskOnOff";
            this.button_maskOnOff.Size = new System.Drawing.Size(55, 60);
            this.button_maskOnOff.TabIndex = 21;
            this.button_maskOnOff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_maskOnOff.UseVisualStyleBackColor = true;
            this.button_maskOnOff.Click += new System.EventHandler(this.button_maskOnOff_Click);
            //
            // button_MaskingdBlevelDown
            //
            this.button_MaskingdBlevelDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_MaskingdBlevelDown.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.button_MaskingdBlevelDown.Image = ((System.Drawing.Image)(resources.GetObject("button_MaskingdBlevelDown.Image")));
            this.button_MaskingdBlevelDown.Location = new System.Drawing.Point(101, 83);
            this.button_MaskingdBlevelDown.Name = "button_MaskingdBlevelDown";
            this.button_MaskingdBlevelDown.Size = new System.Drawing.Size(48, 60);
            this.button_MaskingdBlevelDown.TabIndex = 19;
            this.button_MaskingdBlevelDown.UseVisualStyleBackColor = true;
            this.button_MaskingdBlevelDown.Click += new System.EventHandler(this.button_MaskingdBlevelDown_Click);
            //
            // button_MaskingdBlevelUp
            //
            this.button_MaskingdBlevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_MaskingdBlevelUp.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.button_MaskingdBlevelUp.Image = ((System.Drawing.Image)(resources.GetObject("button_MaskingdBlevelUp.Image")));
            this.button_MaskingdBlevelUp.Location = new System.Drawing.Point(54, 83);
            this.button_MaskingdBlevelUp.Name = "button_MaskingdBlevelUp";
            this.button_MaskingdBlevelUp.Size = new System.Drawing.Size(48, 60);
            this.button_MaskingdBlevelUp.TabIndex = 18;
            this.button_MaskingdBlevelUp.UseVisualStyleBackColor = true;
            this.button_MaskingdBlevelUp.Click += new System.EventHandler(this.button_MaskingdBlevelUp_Click);
            //
            // trackBar1
            //
            this.trackBar1.Location = new System.Drawing.Point(155, 28);
            this.trackBar1.Maximum = 9;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trackBar1.RightToLeftLayout = true;
            this.trackBar1.Size = new System.Drawing.Size(45, 56);
            this.trackBar1.SmallChange = 5;
            this.trackBar1.TabIndex = 24;
            this.trackBar1.Value = 9;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(20, 121);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(152, 23);
            this.button3.TabIndex = 30;
            this.button3.Text = "debug Audiogram0.Values";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            //
            // DisplayMaskingFreq
            //
            this.DisplayMaskingFreq.BackColor = System.Drawing.Color.Black;
            this.DisplayMaskingFreq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DisplayMaskingFreq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.DisplayMaskingFreq.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.DisplayMaskingFreq.Location = new System.Drawing.Point(1381, 161);
            this.DisplayMaskingFreq.Name = "DisplayMaskingFreq";
            this.DisplayMaskingFreq.Size = new System.Drawing.Size(120, 18);
            this.DisplayMaskingFreq.TabIndex = 22;
            this.DisplayMaskingFreq.Text = "8000 Hz";
            this.DisplayMaskingFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DisplayMaskingFreq.Visible = false;
            //
            // FrameAutotest
            //
            this.FrameAutotest.Controls.Add(this.ReTest_Box_21);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_20);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_19);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_18);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_17);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_16);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_15);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_14);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_13);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_12);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_11);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_10);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_9);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_8);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_7);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_6);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_5);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_4);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_3);
            this.FrameAutotest.Controls.Add(this.autoTestDisplay1);
            this.FrameAutotest.Controls.Add(this.button_PauseAutTest);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_2);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_1);
            this.FrameAutotest.Controls.Add(this.ReTest_Box_0);
            this.FrameAutotest.Controls.Add(this.button_StopAutTest);
            this.FrameAutotest.Controls.Add(this.pictureBox_clock);
            this.FrameAutotest.Controls.Add(this.btnAutResponse);
            this.FrameAutotest.Controls.Add(this.label_timeClock);
            this.FrameAutotest.Controls.Add(this.listBox1);
            this.FrameAutotest.Controls.Add(this.AutDisplaydB);
            this.FrameAutotest.Controls.Add(this.AutotestpictureBox);
            this.FrameAutotest.Location = new System.Drawing.Point(9, 186);
            this.FrameAutotest.Name = "FrameAutotest";
            this.FrameAutotest.Size = new System.Drawing.Size(950, 186);
            this.FrameAutotest.TabIndex = 26;
            this.FrameAutotest.Text = "Autotest";
            //
            // ReTest_Box_21
            //
            this.ReTest_Box_21.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_21.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_21.Location = new System.Drawing.Point(646, 147);
            this.ReTest_Box_21.Name = "ReTest_Box_21";
            this.ReTest_Box_21.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_21.TabIndex = 71;
            this.ReTest_Box_21.TabStop = false;
            this.ReTest_Box_21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_20
            //
            this.ReTest_Box_20.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_20.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_20.Location = new System.Drawing.Point(619, 147);
            this.ReTest_Box_20.Name = "ReTest_Box_20";
            this.ReTest_Box_20.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_20.TabIndex = 70;
            this.ReTest_Box_20.TabStop = false;
            this.ReTest_Box_20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_19
            //
            this.ReTest_Box_19.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_19.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_19.Location = new System.Drawing.Point(592, 147);
            this.ReTest_Box_19.Name = "ReTest_Box_19";
            this.ReTest_Box_19.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_19.TabIndex = 69;
            this.ReTest_Box_19.TabStop = false;
            this.ReTest_Box_19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_18
            //
            this.ReTest_Box_18.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_18.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_18.Location = new System.Drawing.Point(566, 147);
            this.ReTest_Box_18.Name = "ReTest_Box_18";
            this.ReTest_Box_18.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_18.TabIndex = 68;
            this.ReTest_Box_18.TabStop = false;
            this.ReTest_Box_18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_17
            //
            this.ReTest_Box_17.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_17.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_17.Location = new System.Drawing.Point(539, 147);
            this.ReTest_Box_17.Name = "ReTest_Box_17";
            this.ReTest_Box_17.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_17.TabIndex = 67;
            this.ReTest_Box_17.TabStop = false;
            this.ReTest_Box_17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_16
            //
            this.ReTest_Box_16.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_16.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_16.Location = new System.Drawing.Point(513, 147);
            this.ReTest_Box_16.Name = "ReTest_Box_16";
            this.ReTest_Box_16.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_16.TabIndex = 66;
            this.ReTest_Box_16.TabStop = false;
            this.ReTest_Box_16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_15
            // 
            this.ReTest_Box_15.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_15.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_15.Location = new System.Drawing.Point(488, 147);
            this.ReTest_Box_15.Name = "ReTest_Box_15";
            this.ReTest_Box_15.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_15.TabIndex = 65;
            this.ReTest_Box_15.TabStop = false;
            this.ReTest_Box_15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_14
            // 
            this.ReTest_Box_14.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_14.Image = global::AudioConsole.Properties.Resources.Icon_Retest_green;
            this.ReTest_Box_14.Location = new System.Drawing.Point(464, 147);
            this.ReTest_Box_14.Name = "ReTest_Box_14";
            this.ReTest_Box_14.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_14.TabIndex = 64;
            this.ReTest_Box_14.TabStop = false;
            this.ReTest_Box_14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_13
            //
            this.ReTest_Box_13.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_13.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_13.Location = new System.Drawing.Point(437, 147);
            this.ReTest_Box_13.Name = "ReTest_Box_13";
            this.ReTest_Box_13.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_13.TabIndex = 63;
            this.ReTest_Box_13.TabStop = false;
            this.ReTest_Box_13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_12
            //
            this.ReTest_Box_12.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_12.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_12.Location = new System.Drawing.Point(410, 147);
            this.ReTest_Box_12.Name = "ReTest_Box_12";
            this.ReTest_Box_12.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_12.TabIndex = 62;
            this.ReTest_Box_12.TabStop = false;
            this.ReTest_Box_12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_11
            // 
            this.ReTest_Box_11.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_11.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_11.Location = new System.Drawing.Point(384, 147);
            this.ReTest_Box_11.Name = "ReTest_Box_11";
            this.ReTest_Box_11.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_11.TabIndex = 61;
            this.ReTest_Box_11.TabStop = false;
            this.ReTest_Box_11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_10
            // 
            this.ReTest_Box_10.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_10.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_10.Location = new System.Drawing.Point(357, 147);
            this.ReTest_Box_10.Name = "ReTest_Box_10";
            this.ReTest_Box_10.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_10.TabIndex = 60;
            this.ReTest_Box_10.TabStop = false;
            this.ReTest_Box_10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_9
            // 
            this.ReTest_Box_9.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_9.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_9.Location = new System.Drawing.Point(331, 147);
            this.ReTest_Box_9.Name = "ReTest_Box_9";
            this.ReTest_Box_9.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_9.TabIndex = 59;
            this.ReTest_Box_9.TabStop = false;
            this.ReTest_Box_9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_8
            // 
            this.ReTest_Box_8.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_8.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_8.Location = new System.Drawing.Point(306, 147);
            this.ReTest_Box_8.Name = "ReTest_Box_8";
            this.ReTest_Box_8.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_8.TabIndex = 58;
            this.ReTest_Box_8.TabStop = false;
            this.ReTest_Box_8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_7
            // 
            this.ReTest_Box_7.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_7.Image = global::AudioConsole.Properties.Resources.Icon_Retest_green;
            this.ReTest_Box_7.Location = new System.Drawing.Point(282, 147);
            this.ReTest_Box_7.Name = "ReTest_Box_7";
            this.ReTest_Box_7.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_7.TabIndex = 57;
            this.ReTest_Box_7.TabStop = false;
            this.ReTest_Box_7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_6
            // 
            this.ReTest_Box_6.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_6.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_6.Location = new System.Drawing.Point(253, 147);
            this.ReTest_Box_6.Name = "ReTest_Box_6";
            this.ReTest_Box_6.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_6.TabIndex = 56;
            this.ReTest_Box_6.TabStop = false;
            this.ReTest_Box_6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_5
            //
            this.ReTest_Box_5.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_5.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_5.Location = new System.Drawing.Point(226, 147);
            this.ReTest_Box_5.Name = "ReTest_Box_5";
            this.ReTest_Box_5.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_5.TabIndex = 55;
            this.ReTest_Box_5.TabStop = false;
            this.ReTest_Box_5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_4
            // 
            this.ReTest_Box_4.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_4.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_4.Location = new System.Drawing.Point(200, 147);
            this.ReTest_Box_4.Name = "ReTest_Box_4";
            this.ReTest_Box_4.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_4.TabIndex = 54;
            this.ReTest_Box_4.TabStop = false;
            this.ReTest_Box_4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_3
            // 
            this.ReTest_Box_3.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_3.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_3.Location = new System.Drawing.Point(173, 147);
            this.ReTest_Box_3.Name = "ReTest_Box_3";
            this.ReTest_Box_3.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_3.TabIndex = 53;
            this.ReTest_Box_3.TabStop = false;
            this.ReTest_Box_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // button_PauseAutTest
            //
            this.button_PauseAutTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PauseAutTest.Image = global::AudioConsole.Properties.Resources.Icon_pause;
            this.button_PauseAutTest.Location = new System.Drawing.Point(789, 61);
            this.button_PauseAutTest.Name = "button_PauseAutTest";
            this.button_PauseAutTest.Size = new System.Drawing.Size(160, 62);
            this.button_PauseAutTest.TabIndex = 35;
            this.button_PauseAutTest.Text = "Pause test";
            this.button_PauseAutTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_PauseAutTest.UseVisualStyleBackColor = true;
            this.button_PauseAutTest.Click += new System.EventHandler(this.button_PauseAutTest_Click);
            //
            // ReTest_Box_2
            // 
            this.ReTest_Box_2.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_2.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_2.Location = new System.Drawing.Point(147, 147);
            this.ReTest_Box_2.Name = "ReTest_Box_2";
            this.ReTest_Box_2.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_2.TabIndex = 52;
            this.ReTest_Box_2.TabStop = false;
            this.ReTest_Box_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_1
            //
            this.ReTest_Box_1.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_1.Image = global::AudioConsole.Properties.Resources.Icon_Retest_gray;
            this.ReTest_Box_1.Location = new System.Drawing.Point(122, 147);
            this.ReTest_Box_1.Name = "ReTest_Box_1";
            this.ReTest_Box_1.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_1.TabIndex = 51;
            this.ReTest_Box_1.TabStop = false;
            this.ReTest_Box_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // ReTest_Box_0
            // 
            this.ReTest_Box_0.BackColor = System.Drawing.Color.Black;
            this.ReTest_Box_0.Image = global::AudioConsole.Properties.Resources.Icon_Retest_green;
            this.ReTest_Box_0.Location = new System.Drawing.Point(98, 147);
            this.ReTest_Box_0.Name = "ReTest_Box_0";
            this.ReTest_Box_0.Size = new System.Drawing.Size(25, 25);
            this.ReTest_Box_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ReTest_Box_0.TabIndex = 50;
            this.ReTest_Box_0.TabStop = false;
            this.ReTest_Box_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReTest_Box_0_MouseDown);
            //
            // button_StopAutTest
            //
            this.button_StopAutTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_StopAutTest.Image = global::AudioConsole.Properties.Resources.Icon_Wrong;
            this.button_StopAutTest.Location = new System.Drawing.Point(789, 0);
            this.button_StopAutTest.Name = "button_StopAutTest";
            this.button_StopAutTest.Size = new System.Drawing.Size(160, 62);
            this.button_StopAutTest.TabIndex = 27;
            this.button_StopAutTest.Text = "Cancel test";
            this.button_StopAutTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_StopAutTest.UseVisualStyleBackColor = true;
            this.button_StopAutTest.Click += new System.EventHandler(this.button_StopAutTest_Click);
            //
            // pictureBox_clock
            //
            this.pictureBox_clock.BackColor = System.Drawing.Color.Black;
            this.pictureBox_clock.Image = global::AudioConsole.Properties.Resources.Icon_Time;
            this.pictureBox_clock.Location = new System.Drawing.Point(725, 158);
            this.pictureBox_clock.Name = "pictureBox_clock";
            this.pictureBox_clock.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_clock.TabIndex = 47;
            this.pictureBox_clock.TabStop = false;
            //
            // btnAutResponse
            //
            this.btnAutResponse.BackgroundImageLayout = ImageLayout.None;
            this.btnAutResponse.FlatStyle = FlatStyle.Flat;
            this.btnAutResponse.Image = global::AudioConsole.Properties.Resources.patient_response_16x16;
            this.btnAutResponse.Location = new System.Drawing.Point(789, 122);
            this.btnAutResponse.Name = "btnAutResponse";
            this.btnAutResponse.Size = new System.Drawing.Size(160, 62);
            this.btnAutResponse.TabIndex = 46;
            this.btnAutResponse.Text = "Patient Response";
            this.btnAutResponse.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAutResponse.UseVisualStyleBackColor = true;
            this.btnAutResponse.MouseDown += this.btnAutResponse_MouseDown;
            this.btnAutResponse.MouseUp += this.btnAutResponse_MouseUp;
            //
            // label_timeClock
            //
            this.label_timeClock.AutoSize = true;
            this.label_timeClock.BackColor = System.Drawing.Color.Black;
            this.label_timeClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_timeClock.ForeColor = System.Drawing.Color.White;
            this.label_timeClock.Location = new System.Drawing.Point(749, 162);
            this.label_timeClock.Name = "label_timeClock";
            this.label_timeClock.Size = new System.Drawing.Size(32, 13);
            this.label_timeClock.TabIndex = 44;
            this.label_timeClock.Text = "0:00";
            //
            // listBox1
            //
            this.listBox1.BackColor = System.Drawing.Color.Black;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.ForeColor = System.Drawing.Color.White;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(715, 43);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(71, 104);
            this.listBox1.TabIndex = 36;
            //
            // AutDisplaydB
            //
            this.AutDisplaydB.BackColor = System.Drawing.Color.Black;
            this.AutDisplaydB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutDisplaydB.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.AutDisplaydB.ForeColor = System.Drawing.Color.White;
            this.AutDisplaydB.Location = new System.Drawing.Point(463, 2);
            this.AutDisplaydB.Name = "AutDisplaydB";
            this.AutDisplaydB.Size = new System.Drawing.Size(101, 30);
            this.AutDisplaydB.TabIndex = 32;
            this.AutDisplaydB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // AutotestpictureBox
            //
            this.AutotestpictureBox.BackColor = System.Drawing.Color.Black;
            this.AutotestpictureBox.Location = new System.Drawing.Point(0, 0);
            this.AutotestpictureBox.Name = "AutotestpictureBox";
            this.AutotestpictureBox.Size = new System.Drawing.Size(792, 184);
            this.AutotestpictureBox.TabIndex = 26;
            this.AutotestpictureBox.TabStop = false;
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(976, 291);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(77, 145);
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            //
            // button8
            //
            this.button8.Location = new System.Drawing.Point(996, 291);
            this.button8.Margin = new System.Windows.Forms.Padding(2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(34, 27);
            this.button8.TabIndex = 48;
            this.button8.Text = "button8";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            // panelTrackbars
            //
            this.panelTrackbars.Controls.Add(this.lblToneLength);
            this.panelTrackbars.Controls.Add(this.lblToneLengthSec);
            this.panelTrackbars.Controls.Add(this.lblMaxLvl);
            this.panelTrackbars.Controls.Add(this.lblStartLvl);
            this.panelTrackbars.Controls.Add(this.lblMaxLeveldB);
            this.panelTrackbars.Controls.Add(this.lblStartLvldB);
            this.panelTrackbars.Controls.Add(this.trackbarStart);
            this.panelTrackbars.Controls.Add(this.trackbarMax);
            this.panelTrackbars.Controls.Add(this.trackBarToneLength);
            this.panelTrackbars.Location = new System.Drawing.Point(1205, 288);
            this.panelTrackbars.Name = "panelTrackbars";
            this.panelTrackbars.Size = new System.Drawing.Size(117, 145);
            this.panelTrackbars.TabIndex = 39;
            this.panelTrackbars.Visible = false;
            //
            // lblToneLength
            //
            this.lblToneLength.AutoSize = true;
            this.lblToneLength.Location = new System.Drawing.Point(3, 91);
            this.lblToneLength.Name = "lblToneLength";
            this.lblToneLength.Size = new System.Drawing.Size(64, 13);
            this.lblToneLength.TabIndex = 58;
            this.lblToneLength.Text = "Tone length";
            //
            // lblToneLengthSec
            //
            this.lblToneLengthSec.BackColor = System.Drawing.Color.Transparent;
            this.lblToneLengthSec.Location = new System.Drawing.Point(67, 83);
            this.lblToneLengthSec.Name = "lblToneLengthSec";
            this.lblToneLengthSec.Size = new System.Drawing.Size(44, 21);
            this.lblToneLengthSec.TabIndex = 59;
            this.lblToneLengthSec.Text = "--";
            this.lblToneLengthSec.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            // lblMaxLvl
            //
            this.lblMaxLvl.AutoSize = true;
            this.lblMaxLvl.Location = new System.Drawing.Point(3, 47);
            this.lblMaxLvl.Name = "lblMaxLvl";
            this.lblMaxLvl.Size = new System.Drawing.Size(55, 13);
            this.lblMaxLvl.TabIndex = 54;
            this.lblMaxLvl.Text = "Max. level";
            //
            // lblStartLvl
            //
            this.lblStartLvl.AutoSize = true;
            this.lblStartLvl.Location = new System.Drawing.Point(3, 0);
            this.lblStartLvl.Name = "lblStartLvl";
            this.lblStartLvl.Size = new System.Drawing.Size(54, 13);
            this.lblStartLvl.TabIndex = 53;
            this.lblStartLvl.Text = "Start level";
            //
            // lblMaxLeveldB
            //
            this.lblMaxLeveldB.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxLeveldB.Location = new System.Drawing.Point(69, 40);
            this.lblMaxLeveldB.Name = "lblMaxLeveldB";
            this.lblMaxLeveldB.Size = new System.Drawing.Size(42, 21);
            this.lblMaxLeveldB.TabIndex = 56;
            this.lblMaxLeveldB.Text = "--";
            this.lblMaxLeveldB.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            // lblStartLvldB
            //
            this.lblStartLvldB.BackColor = System.Drawing.Color.Transparent;
            this.lblStartLvldB.Location = new System.Drawing.Point(67, -4);
            this.lblStartLvldB.Name = "lblStartLvldB";
            this.lblStartLvldB.Size = new System.Drawing.Size(44, 17);
            this.lblStartLvldB.TabIndex = 55;
            this.lblStartLvldB.Text = "--";
            this.lblStartLvldB.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            // trackbarStart
            //
            this.trackbarStart.LargeChange = 1;
            this.trackbarStart.Location = new System.Drawing.Point(1, 16);
            this.trackbarStart.Maximum = 7;
            this.trackbarStart.Name = "trackbarStart";
            this.trackbarStart.Size = new System.Drawing.Size(116, 45);
            this.trackbarStart.TabIndex = 51;
            this.trackbarStart.ValueChanged += new System.EventHandler(this.trackbarStart_ValueChanged);
            //
            // trackbarMax
            //
            this.trackbarMax.Location = new System.Drawing.Point(1, 63);
            this.trackbarMax.Maximum = 19;
            this.trackbarMax.Minimum = 8;
            this.trackbarMax.Name = "trackbarMax";
            this.trackbarMax.Size = new System.Drawing.Size(116, 45);
            this.trackbarMax.TabIndex = 52;
            this.trackbarMax.Value = 10;
            this.trackbarMax.ValueChanged += new System.EventHandler(this.trackbarStart_ValueChanged);
            //
            // trackBarToneLength
            //
            this.trackBarToneLength.Location = new System.Drawing.Point(0, 107);
            this.trackBarToneLength.Maximum = 20;
            this.trackBarToneLength.Minimum = 3;
            this.trackBarToneLength.Name = "trackBarToneLength";
            this.trackBarToneLength.Size = new System.Drawing.Size(116, 45);
            this.trackBarToneLength.TabIndex = 57;
            this.trackBarToneLength.Value = 20;
            this.trackBarToneLength.ValueChanged += new System.EventHandler(this.trackBarToneLength_ValueChanged);
            //
            // listBox3
            //
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(1007, 247);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(142, 17);
            this.listBox3.TabIndex = 38;
            this.listBox3.Visible = false;
            //
            // AutTestT1
            //
            this.AutTestT1.Tick += new System.EventHandler(this.AutTestT1_Tick);
            //
            // listBox2
            //
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(10, 14);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(200, 108);
            this.listBox2.TabIndex = 31;
            //
            // BlinkTextTimer
            //
            this.BlinkTextTimer.Interval = 500;
            this.BlinkTextTimer.Tick += new System.EventHandler(this.BlinkTextTimer_Tick);
            //
            // FixedToneLengthTimer
            //
            this.FixedToneLengthTimer.Tick += new System.EventHandler(this.FixedToneLengthTimer_Tick);
            //
            // timerDebug
            //
            this.timerDebug.Tick += new System.EventHandler(this.timerDebug_Tick);
            //
            // FrameSiSiTest
            //
            this.FrameSiSiTest.Controls.Add(this.SiSitestpictureBox);
            this.FrameSiSiTest.Controls.Add(this.SISI_label);
            this.FrameSiSiTest.Controls.Add(this.label2);
            this.FrameSiSiTest.Controls.Add(this.label_SiSi_Test_values);
            this.FrameSiSiTest.Controls.Add(this.SisibuttonLeftRight);
            this.FrameSiSiTest.Controls.Add(this.SisiFreqDrobDown);
            this.FrameSiSiTest.Controls.Add(this.LabelLeftSisi);
            this.FrameSiSiTest.Controls.Add(this.LabelRightSisi);
            this.FrameSiSiTest.Controls.Add(this.buttonCanselSiSi);
            this.FrameSiSiTest.Controls.Add(this.buttonStartSiSi);
            this.FrameSiSiTest.Location = new System.Drawing.Point(3, 376);
            this.FrameSiSiTest.Name = "FrameSiSiTest";
            this.FrameSiSiTest.Size = new System.Drawing.Size(955, 154);
            this.FrameSiSiTest.TabIndex = 32;
            this.FrameSiSiTest.Text = "SisiTest";
            //
            // SiSitestpictureBox
            //
            this.SiSitestpictureBox.BackColor = System.Drawing.Color.Black;
            this.SiSitestpictureBox.Location = new System.Drawing.Point(4, 37);
            this.SiSitestpictureBox.Name = "SiSitestpictureBox";
            this.SiSitestpictureBox.Size = new System.Drawing.Size(792, 108);
            this.SiSitestpictureBox.TabIndex = 0;
            this.SiSitestpictureBox.TabStop = false;
            //
            // SISI_label
            //
            this.SISI_label.AutoSize = true;
            this.SISI_label.BackColor = System.Drawing.Color.Transparent;
            this.SISI_label.Location = new System.Drawing.Point(3, 5);
            this.SISI_label.Name = "SISI_label";
            this.SISI_label.Size = new System.Drawing.Size(47, 13);
            this.SISI_label.TabIndex = 37;
            this.SISI_label.Text = "SISI-test";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(393, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "label2";
            this.label2.Visible = false;
            //
            // label_SiSi_Test_values
            //
            this.label_SiSi_Test_values.AutoSize = true;
            this.label_SiSi_Test_values.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SiSi_Test_values.Location = new System.Drawing.Point(205, 5);
            this.label_SiSi_Test_values.Name = "label_SiSi_Test_values";
            this.label_SiSi_Test_values.Size = new System.Drawing.Size(41, 13);
            this.label_SiSi_Test_values.TabIndex = 35;
            this.label_SiSi_Test_values.Text = "label1";
            //
            // SisibuttonLeftRight
            //
            this.SisibuttonLeftRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SisibuttonLeftRight.Location = new System.Drawing.Point(806, 5);
            this.SisibuttonLeftRight.Name = "SisibuttonLeftRight";
            this.SisibuttonLeftRight.Size = new System.Drawing.Size(69, 26);
            this.SisibuttonLeftRight.TabIndex = 33;
            this.SisibuttonLeftRight.Text = "L/R";
            this.SisibuttonLeftRight.UseVisualStyleBackColor = true;
            this.SisibuttonLeftRight.Visible = false;
            this.SisibuttonLeftRight.Click += new System.EventHandler(this.SisibuttonLeftRight_Click);
            //
            // SisiFreqDrobDown
            //
            this.SisiFreqDrobDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SisiFreqDrobDown.FormattingEnabled = true;
            this.SisiFreqDrobDown.Location = new System.Drawing.Point(881, 7);
            this.SisiFreqDrobDown.Name = "SisiFreqDrobDown";
            this.SisiFreqDrobDown.Size = new System.Drawing.Size(62, 21);
            this.SisiFreqDrobDown.TabIndex = 32;
            this.SisiFreqDrobDown.Visible = false;
            this.SisiFreqDrobDown.SelectedIndexChanged += new System.EventHandler(this.SisiFreqDrobDown_SelectedIndexChanged);
            //
            // LabelLeftSisi
            //
            this.LabelLeftSisi.AutoSize = true;
            this.LabelLeftSisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLeftSisi.Location = new System.Drawing.Point(640, 5);
            this.LabelLeftSisi.Name = "LabelLeftSisi";
            this.LabelLeftSisi.Size = new System.Drawing.Size(58, 13);
            this.LabelLeftSisi.TabIndex = 31;
            this.LabelLeftSisi.Text = "Left: -- %";
            this.LabelLeftSisi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // LabelRightSisi
            //
            this.LabelRightSisi.AutoSize = true;
            this.LabelRightSisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelRightSisi.Location = new System.Drawing.Point(504, 5);
            this.LabelRightSisi.Name = "LabelRightSisi";
            this.LabelRightSisi.Size = new System.Drawing.Size(66, 13);
            this.LabelRightSisi.TabIndex = 30;
            this.LabelRightSisi.Text = "Right: -- %";
            this.LabelRightSisi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // buttonCanselSiSi
            //
            this.buttonCanselSiSi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCanselSiSi.Image = global::AudioConsole.Properties.Resources.Icon_Wrong;
            this.buttonCanselSiSi.Location = new System.Drawing.Point(795, 90);
            this.buttonCanselSiSi.Name = "buttonCanselSiSi";
            this.buttonCanselSiSi.Size = new System.Drawing.Size(160, 55);
            this.buttonCanselSiSi.TabIndex = 28;
            this.buttonCanselSiSi.Text = "Cancel test";
            this.buttonCanselSiSi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCanselSiSi.UseVisualStyleBackColor = true;
            this.buttonCanselSiSi.Click += new System.EventHandler(this.buttonCanselSiSi_Click);
            //
            // buttonStartSiSi
            //
            this.buttonStartSiSi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStartSiSi.Location = new System.Drawing.Point(795, 37);
            this.buttonStartSiSi.Name = "buttonStartSiSi";
            this.buttonStartSiSi.Size = new System.Drawing.Size(160, 54);
            this.buttonStartSiSi.TabIndex = 1;
            this.buttonStartSiSi.Text = "Start";
            this.buttonStartSiSi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonStartSiSi.UseVisualStyleBackColor = true;
            this.buttonStartSiSi.Click += new System.EventHandler(this.buttonStartSiSi_Click);
            //
            // groupBoxDebug
            //
            this.groupBoxDebug.Controls.Add(this.button3);
            this.groupBoxDebug.Controls.Add(this.listBox2);
            this.groupBoxDebug.Location = new System.Drawing.Point(1195, 13);
            this.groupBoxDebug.Name = "groupBoxDebug";
            this.groupBoxDebug.Size = new System.Drawing.Size(219, 150);
            this.groupBoxDebug.TabIndex = 33;
            this.groupBoxDebug.TabStop = false;
            this.groupBoxDebug.Text = "Debug";
            this.groupBoxDebug.Visible = false;
            //
            // radioResponse
            // 
            this.radioResponse.AutoSize = true;
            this.radioResponse.Location = new System.Drawing.Point(23, 683);
            this.radioResponse.Name = "radioResponse";
            this.radioResponse.Size = new System.Drawing.Size(85, 17);
            this.radioResponse.TabIndex = 39;
            this.radioResponse.TabStop = true;
            this.radioResponse.Text = "radioButton1";
            this.radioResponse.UseVisualStyleBackColor = true;
            //
            // timerPatientResponseError
            //
            this.timerPatientResponseError.Enabled = true;
            this.timerPatientResponseError.Interval = 20;
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(1215, 202);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 25);
            this.button1.TabIndex = 40;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // button4
            //
            this.button4.Location = new System.Drawing.Point(1288, 203);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(48, 23);
            this.button4.TabIndex = 41;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_2);
            //
            // button5
            //
            this.button5.Location = new System.Drawing.Point(1288, 242);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(48, 19);
            this.button5.TabIndex = 43;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 487F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 324F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxMasking, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.communicationControl1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.earProtectionControl, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1117, 162);
            this.tableLayoutPanel1.TabIndex = 39;
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnLarm2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnLarm1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnScreening, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1010, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.60606F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.39394F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(84, 149);
            this.tableLayoutPanel2.TabIndex = 45;
            //
            // btnLarm2
            //
            this.btnLarm2.BackColor = System.Drawing.Color.Transparent;
            this.btnLarm2.FlatStyle = FlatStyle.Flat;
            this.btnLarm2.Location = new System.Drawing.Point(3, 115);
            this.btnLarm2.Name = "btnLarm2";
            this.btnLarm2.Size = new System.Drawing.Size(77, 28);
            this.btnLarm2.TabIndex = 1;
            this.btnLarm2.Text = "Lärm II";
            this.btnLarm2.UseVisualStyleBackColor = false;
            this.btnLarm2.Click += new System.EventHandler(this.HandleLarmButtons);
            //
            // btnLarm1
            //
            this.btnLarm1.BackColor = System.Drawing.Color.Transparent;
            this.btnLarm1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLarm1.FlatStyle = FlatStyle.Flat;
            this.btnLarm1.Location = new System.Drawing.Point(3, 81);
            this.btnLarm1.Name = "btnLarm1";
            this.btnLarm1.Size = new System.Drawing.Size(78, 28);
            this.btnLarm1.TabIndex = 0;
            this.btnLarm1.Text = "Lärm I";
            this.btnLarm1.UseVisualStyleBackColor = false;
            this.btnLarm1.Click += new System.EventHandler(this.HandleLarmButtons);
            //
            // btnScreening
            //
            this.btnScreening.Dock = DockStyle.Top;
            this.btnScreening.FlatStyle = FlatStyle.Flat;
            this.btnScreening.Location = new System.Drawing.Point(3, 3);
            this.btnScreening.Name = "btnScreening";
            this.btnScreening.Size = new System.Drawing.Size(78, 29);
            this.btnScreening.TabIndex = 2;
            this.btnScreening.Text = "Screening";
            this.btnScreening.UseVisualStyleBackColor = true;
            this.btnScreening.Visible = false;
            this.btnScreening.Click += new System.EventHandler(this.btnScreening_Click);
            //
            // clockTimer
            //
            this.clockTimer.Interval = 1000;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            //
            // PulseTimer
            //
            this.PulseTimer.Interval = 200;
            this.PulseTimer.Tick += new System.EventHandler(this.PulseTimer_Tick);
            //
            // button9
            //
            this.button9.Location = new System.Drawing.Point(976, 203);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(107, 28);
            this.button9.TabIndex = 49;
            this.button9.Text = "button9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // InterrupterCh1_normal
            //
            this.InterrupterCh1_normal.Anchor = AnchorStyles.Bottom;
            this.InterrupterCh1_normal.BackColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_normal.Border_Bottom = false;
            this.InterrupterCh1_normal.Border_Left = true;
            this.InterrupterCh1_normal.Border_Right = true;
            this.InterrupterCh1_normal.Border_Top = true;
            this.InterrupterCh1_normal.ButtonStyle = InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_normal.Checked = true;
            this.InterrupterCh1_normal.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_normal.Icon = InterupterCheckbox.PresentationIcon.steady;
            this.InterrupterCh1_normal.Location = new System.Drawing.Point(94, 66);
            this.InterrupterCh1_normal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_normal.Name = "InterrupterCh1_normal";
            this.InterrupterCh1_normal.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_normal.TabIndex = 61;
            this.InterrupterCh1_normal.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_normal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InterrupterCh1_normal_MouseDown);
            //
            // InterrupterCh1_constantOn
            //
            this.InterrupterCh1_constantOn.Anchor = AnchorStyles.Bottom;
            this.InterrupterCh1_constantOn.BackColor = System.Drawing.Color.Black;
            this.InterrupterCh1_constantOn.Border_Bottom = false;
            this.InterrupterCh1_constantOn.Border_Left = true;
            this.InterrupterCh1_constantOn.Border_Right = true;
            this.InterrupterCh1_constantOn.Border_Top = true;
            this.InterrupterCh1_constantOn.ButtonStyle = InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_constantOn.Checked = false;
            this.InterrupterCh1_constantOn.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_constantOn.Icon = InterupterCheckbox.PresentationIcon.ConstantOn;
            this.InterrupterCh1_constantOn.Location = new System.Drawing.Point(126, 68);
            this.InterrupterCh1_constantOn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_constantOn.Name = "InterrupterCh1_constantOn";
            this.InterrupterCh1_constantOn.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_constantOn.TabIndex = 60;
            this.InterrupterCh1_constantOn.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_constantOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InterrupterCh1_constantOn_MouseDown);
            //
            // attStepButton1
            //
            this.attStepButton1.AttStepValue = 5;
            this.attStepButton1.BackColor = System.Drawing.Color.Black;
            this.attStepButton1.Border_Bottom = false;
            this.attStepButton1.Border_Left = false;
            this.attStepButton1.Border_Right = false;
            this.attStepButton1.Border_Top = false;
            this.attStepButton1.Location = new System.Drawing.Point(351, 65);
            this.attStepButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.attStepButton1.Name = "attStepButton1";
            this.attStepButton1.Size = new System.Drawing.Size(32, 17);
            this.attStepButton1.TabIndex = 51;
            //
            // lrB_TOP1
            //
            this.lrB_TOP1.EarIndex = 0;
            this.lrB_TOP1.Location = new System.Drawing.Point(-1, -1);
            this.lrB_TOP1.Margin = new System.Windows.Forms.Padding(4);
            this.lrB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP1.Name = "lrB_TOP1";
            this.lrB_TOP1.PatientResponseIndicator = false;
            this.lrB_TOP1.ResponseTxtStr = "Response";
            this.lrB_TOP1.Size = new System.Drawing.Size(484, 22);
            this.lrB_TOP1.TabIndex = 46;
            this.lrB_TOP1.TextLoaction = LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP1.TextString = "";
            this.lrB_TOP1.ToneIndicator = false;
            this.lrB_TOP1.ToneTxtStr = "Tone";
            //
            // CurveTypeDrobDown
            //
            this.CurveTypeDrobDown.Location = new System.Drawing.Point(0, 62);
            this.CurveTypeDrobDown.Margin = new System.Windows.Forms.Padding(4);
            this.CurveTypeDrobDown.MouseClickEnabled = true;
            this.CurveTypeDrobDown.Name = "CurveTypeDrobDown";
            this.CurveTypeDrobDown.SelectedIndex = -1;
            this.CurveTypeDrobDown.Size = new System.Drawing.Size(86, 41);
            this.CurveTypeDrobDown.TabIndex = 45;
            this.CurveTypeDrobDown.OnSelectedIndexChanged += new System.EventHandler(this.CurveTypeDrobDown_OnSelectedIndexChanged);
            //
            // PresentationToneTypeDropDown
            //
            this.PresentationToneTypeDropDown.Location = new System.Drawing.Point(0, 102);
            this.PresentationToneTypeDropDown.Margin = new System.Windows.Forms.Padding(4);
            this.PresentationToneTypeDropDown.MouseClickEnabled = true;
            this.PresentationToneTypeDropDown.Name = "PresentationToneTypeDropDown";
            this.PresentationToneTypeDropDown.SelectedIndex = -1;
            this.PresentationToneTypeDropDown.Size = new System.Drawing.Size(86, 41);
            this.PresentationToneTypeDropDown.TabIndex = 36;
            this.PresentationToneTypeDropDown.OnSelectedIndexChanged += new System.EventHandler(this.glossyDrobDown1_OnSelectedIndexChanged);
            //
            // DisplayFreq
            //
            this.DisplayFreq.BackColor = System.Drawing.Color.Black;
            this.DisplayFreq.DisplayMode = 0;
            this.DisplayFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayFreq.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplayFreq.ForeColor = System.Drawing.Color.White;
            this.DisplayFreq.Location = new System.Drawing.Point(85, 22);
            this.DisplayFreq.Margin = new System.Windows.Forms.Padding(0);
            this.DisplayFreq.Name = "DisplayFreq";
            this.DisplayFreq.PenColor = System.Drawing.Color.Aqua;
            this.DisplayFreq.ShowWarning = false;
            this.DisplayFreq.Size = new System.Drawing.Size(130, 62);
            this.DisplayFreq.TabIndex = 35;
            this.DisplayFreq.Text_HL_SPL = "";
            this.DisplayFreq.Text_RightAnswer = "66";
            this.DisplayFreq.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplayFreq.Text_Top_SMALL = "";
            this.DisplayFreq.Text_WrongAnswer = "88";
            this.DisplayFreq.TextString = "1";
            this.DisplayFreq.TextString_Unit = "Hz";
            this.DisplayFreq.UseRoundedCorners = false;
            //
            // SignalOutputDrobDown
            //
            this.SignalOutputDrobDown.Location = new System.Drawing.Point(0, 22);
            this.SignalOutputDrobDown.Margin = new System.Windows.Forms.Padding(4);
            this.SignalOutputDrobDown.MouseClickEnabled = true;
            this.SignalOutputDrobDown.Name = "SignalOutputDrobDown";
            this.SignalOutputDrobDown.SelectedIndex = -1;
            this.SignalOutputDrobDown.Size = new System.Drawing.Size(86, 41);
            this.SignalOutputDrobDown.TabIndex = 44;
            this.SignalOutputDrobDown.OnSelectedIndexChanged += new System.EventHandler(this.SignalOutputDrobDown_OnSelectedIndexChanged);
            //
            // DisplaydB
            //
            this.DisplaydB.BackColor = System.Drawing.Color.Black;
            this.DisplaydB.DisplayMode = 0;
            this.DisplaydB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaydB.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplaydB.ForeColor = System.Drawing.Color.White;
            this.DisplaydB.Location = new System.Drawing.Point(266, 22);
            this.DisplaydB.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.DisplaydB.Name = "DisplaydB";
            this.DisplaydB.PenColor = System.Drawing.Color.Aqua;
            this.DisplaydB.ShowWarning = false;
            this.DisplaydB.Size = new System.Drawing.Size(129, 62);
            this.DisplaydB.TabIndex = 34;
            this.DisplaydB.Text_HL_SPL = "";
            this.DisplaydB.Text_RightAnswer = "66";
            this.DisplaydB.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplaydB.Text_Top_SMALL = "";
            this.DisplaydB.Text_WrongAnswer = "88";
            this.DisplaydB.TextString = "120";
            this.DisplaydB.TextString_Unit = "";
            this.DisplaydB.UseRoundedCorners = false;
            //
            // toneSlider
            //
            this.toneSlider.BackColor = System.Drawing.Color.Transparent;
            this.toneSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toneSlider.Location = new System.Drawing.Point(339, 21);
            this.toneSlider.Margin = new System.Windows.Forms.Padding(4);
            this.toneSlider.Name = "toneSlider";
            this.toneSlider.Size = new System.Drawing.Size(112, 123);
            this.toneSlider.TabIndex = 49;
            this.toneSlider.Visible = false;
            this.toneSlider.OnToneOn += new System.EventHandler(this.toneSlider_OnToneOn);
            this.toneSlider.OnToneOff += new System.EventHandler(this.toneSlider_OnToneOff);
            //
            // cmbMaskSignalOutput
            //
            this.cmbMaskSignalOutput.Location = new System.Drawing.Point(0, 22);
            this.cmbMaskSignalOutput.Margin = new System.Windows.Forms.Padding(4);
            this.cmbMaskSignalOutput.MouseClickEnabled = true;
            this.cmbMaskSignalOutput.Name = "cmbMaskSignalOutput";
            this.cmbMaskSignalOutput.SelectedIndex = -1;
            this.cmbMaskSignalOutput.Size = new System.Drawing.Size(55, 39);
            this.cmbMaskSignalOutput.TabIndex = 45;
            this.cmbMaskSignalOutput.OnSelectedIndexChanged += new System.EventHandler(this.cmbMaskSignalOutput_OnSelectedIndexChanged);
            //
            // lrB_TOP2
            //
            this.lrB_TOP2.EarIndex = 1;
            this.lrB_TOP2.Location = new System.Drawing.Point(-1, -1);
            this.lrB_TOP2.Margin = new System.Windows.Forms.Padding(4);
            this.lrB_TOP2.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP2.Name = "lrB_TOP2";
            this.lrB_TOP2.PatientResponseIndicator = false;
            this.lrB_TOP2.ResponseTxtStr = "Response";
            this.lrB_TOP2.Size = new System.Drawing.Size(205, 22);
            this.lrB_TOP2.TabIndex = 36;
            this.lrB_TOP2.TextLoaction = LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP2.TextString = "";
            this.lrB_TOP2.ToneIndicator = false;
            this.lrB_TOP2.ToneTxtStr = "Tone";
            //
            // DisplayMaskingdB
            //
            this.DisplayMaskingdB.BackColor = System.Drawing.Color.Black;
            this.DisplayMaskingdB.DisplayMode = 0;
            this.DisplayMaskingdB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayMaskingdB.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplayMaskingdB.ForeColor = System.Drawing.Color.White;
            this.DisplayMaskingdB.Location = new System.Drawing.Point(54, 22);
            this.DisplayMaskingdB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DisplayMaskingdB.Name = "DisplayMaskingdB";
            this.DisplayMaskingdB.PenColor = System.Drawing.Color.Aqua;
            this.DisplayMaskingdB.ShowWarning = false;
            this.DisplayMaskingdB.Size = new System.Drawing.Size(117, 62);
            this.DisplayMaskingdB.TabIndex = 35;
            this.DisplayMaskingdB.Text_HL_SPL = "";
            this.DisplayMaskingdB.Text_RightAnswer = "66";
            this.DisplayMaskingdB.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplayMaskingdB.Text_Top_SMALL = "";
            this.DisplayMaskingdB.Text_WrongAnswer = "88";
            this.DisplayMaskingdB.TextString = "120";
            this.DisplayMaskingdB.TextString_Unit = "";
            this.DisplayMaskingdB.UseRoundedCorners = false;
            //
            // communicationControl1
            //
            this.communicationControl1.Location = new System.Drawing.Point(915, 4);
            this.communicationControl1.Margin = new System.Windows.Forms.Padding(4);
            this.communicationControl1.Name = "communicationControl1";
            this.communicationControl1.Size = new System.Drawing.Size(88, 149);
            this.communicationControl1.StreamingEngineOprToPatientNew = null;
            this.communicationControl1.StreamingEnginePatientToOprNew = null;
            this.communicationControl1.TabIndex = 44;
            this.communicationControl1.Visible = false;
            //
            // earProtectionControl
            //
            this.earProtectionControl.Audiogram = null;
            this.earProtectionControl.CurveType = AudioConsole.BusinessLogic.Concepts.CurveType.NoCurve;
            this.earProtectionControl.Location = new System.Drawing.Point(701, 4);
            this.earProtectionControl.Margin = new System.Windows.Forms.Padding(4);
            this.earProtectionControl.Name = "earProtectionControl";
            this.earProtectionControl.SignalOutput = AudioConsole.BusinessLogic.Concepts.SignalOutput.Unknown;
            this.earProtectionControl.Size = new System.Drawing.Size(206, 149);
            this.earProtectionControl.TabIndex = 46;
            //
            // selectSymbolButton1
            //
            this.selectSymbolButton1.Location = new System.Drawing.Point(1215, 234);
            this.selectSymbolButton1.Margin = new System.Windows.Forms.Padding(4);
            this.selectSymbolButton1.Name = "selectSymbolButton1";
            this.selectSymbolButton1.Size = new System.Drawing.Size(98, 47);
            this.selectSymbolButton1.SymbolId = 201;
            this.selectSymbolButton1.TabIndex = 42;
            this.selectSymbolButton1.OnClick += new System.EventHandler(this.selectSymbolButton1_OnClick);
            //
            // autoTestDisplay1
            //
            this.autoTestDisplay1.BackColor = System.Drawing.Color.Black;
            this.autoTestDisplay1.dBlevel = 0;
            this.autoTestDisplay1.Ear_LR_index = 0;
            this.autoTestDisplay1.Frequency_str = "1.5k";
            this.autoTestDisplay1.Location = new System.Drawing.Point(461, 2);
            this.autoTestDisplay1.Margin = new System.Windows.Forms.Padding(6);
            this.autoTestDisplay1.Name = "autoTestDisplay1";
            this.autoTestDisplay1.ResponseIndicator = false;
            this.autoTestDisplay1.Size = new System.Drawing.Size(324, 30);
            this.autoTestDisplay1.TabIndex = 50;
            this.autoTestDisplay1.ToneIndicator = false;
            //
            // PTAControlPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button9);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.selectSymbolButton1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioResponse);
            this.Controls.Add(this.groupBoxDebug);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.panelTrackbars);
            this.Controls.Add(this.FrameSiSiTest);
            this.Controls.Add(this.DisplayMaskingFreq);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.FrameAutotest);
            this.Controls.Add(this.cbPermanent);
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "PTAControlPanel";
            this.Size = new System.Drawing.Size(1596, 590);
            this.Load += new System.EventHandler(this.USBoperationPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxMasking.ResumeLayout(false);
            this.groupBoxMasking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.FrameAutotest.ResumeLayout(false);
            this.FrameAutotest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReTest_Box_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_clock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutotestpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelTrackbars.ResumeLayout(false);
            this.panelTrackbars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarToneLength)).EndInit();
            this.FrameSiSiTest.ResumeLayout(false);
            this.FrameSiSiTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SiSitestpictureBox)).EndInit();
            this.groupBoxDebug.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
