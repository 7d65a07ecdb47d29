namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// AudioConsole user control
    /// </summary>
	public partial class PTA200ControlPanel : System.Windows.Forms.UserControl, Interfaces.IMultiLanguage
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.CH1_groupBox = new System.Windows.Forms.GroupBox();
            this.InterrupterCh1_attStep = new AudioConsole.Presentation.UserControls.attStepButton();
            this.btnTransmit = new System.Windows.Forms.Button();
            this.autoTest_dropdown1 = new AudioConsole.Presentation.UserControls.AutoTest_dropdown();
            this.CurveTypeDropDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.buttonStore = new System.Windows.Forms.Button();
            this.buttonAutoTest = new System.Windows.Forms.Button();
            this.InterrupterCh1_pulse = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.InterrupterCh1_normal = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.InterrupterCh1_constantOn = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.DisplayHL_CH1 = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.SignalInputDropDown_CH1 = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.SignalOutputDropDown_CH1 = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.buttonLR = new System.Windows.Forms.Button();
            this.buttonTone = new System.Windows.Forms.Button();
            this.buttondBlevelDown = new System.Windows.Forms.Button();
            this.buttondBlevelUp = new System.Windows.Forms.Button();
            this.Topbar_CH1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.button5 = new System.Windows.Forms.Button();
            this.CH2_groupBox = new System.Windows.Forms.GroupBox();
            this.button_LockMasking = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLarm2 = new System.Windows.Forms.Button();
            this.btnLarm1 = new System.Windows.Forms.Button();
            this.SignalOutputDropDown_CH2 = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.InterrupterCh2_normal = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.InterrupterCH2_1and2 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.InterrupterCh2_Toggle = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.button_Intr2 = new System.Windows.Forms.Button();
            this.buttondBlevelDown_CH2 = new System.Windows.Forms.Button();
            this.buttondBlevelUp_CH2 = new System.Windows.Forms.Button();
            this.SignalInputDropDown_CH2 = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.DisplayHL_CH2 = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.Topbar_CH2 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.Freq_groupBox = new System.Windows.Forms.GroupBox();
            this.InterrupterCh1_MouseCursorControl = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.DisplayFrequency = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.buttonFreqDown = new System.Windows.Forms.Button();
            this.buttonFreqUp = new System.Windows.Forms.Button();
            this.button_AIR_BONE = new System.Windows.Forms.Button();
            this.FixedToneLengthTimer = new System.Windows.Forms.Timer(this.components);
            this.PulseTimer = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox_setup = new System.Windows.Forms.GroupBox();
            this.button_ClearCompleteAudiogram = new System.Windows.Forms.Button();
            this.button_AudioSetup = new System.Windows.Forms.Button();
            this.lrB_TOP1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.panel_mode = new System.Windows.Forms.Panel();
            this.btnScreening = new System.Windows.Forms.Button();
            this.label_mode = new System.Windows.Forms.Label();
            this.pictureBox_mode = new System.Windows.Forms.PictureBox();
            this.earProtectionControl = new AudioConsole.Presentation.UserControls.EarProtectionControl();
            this.lrB_TOP_Freq = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.CH1_groupBox.SuspendLayout();
            this.CH2_groupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Freq_groupBox.SuspendLayout();
            this.groupBox_setup.SuspendLayout();
            this.panel_mode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mode)).BeginInit();
            this.SuspendLayout();
            // 
            // CH1_groupBox
            // 
            this.CH1_groupBox.BackColor = System.Drawing.SystemColors.Control;
            this.CH1_groupBox.Controls.Add(this.InterrupterCh1_attStep);
            this.CH1_groupBox.Controls.Add(this.btnTransmit);
            this.CH1_groupBox.Controls.Add(this.autoTest_dropdown1);
            this.CH1_groupBox.Controls.Add(this.CurveTypeDropDown);
            this.CH1_groupBox.Controls.Add(this.buttonStore);
            this.CH1_groupBox.Controls.Add(this.buttonAutoTest);
            this.CH1_groupBox.Controls.Add(this.InterrupterCh1_pulse);
            this.CH1_groupBox.Controls.Add(this.InterrupterCh1_normal);
            this.CH1_groupBox.Controls.Add(this.InterrupterCh1_constantOn);
            this.CH1_groupBox.Controls.Add(this.DisplayHL_CH1);
            this.CH1_groupBox.Controls.Add(this.SignalInputDropDown_CH1);
            this.CH1_groupBox.Controls.Add(this.SignalOutputDropDown_CH1);
            this.CH1_groupBox.Controls.Add(this.buttonLR);
            this.CH1_groupBox.Controls.Add(this.buttonTone);
            this.CH1_groupBox.Controls.Add(this.buttondBlevelDown);
            this.CH1_groupBox.Controls.Add(this.buttondBlevelUp);
            this.CH1_groupBox.Controls.Add(this.Topbar_CH1);
            this.CH1_groupBox.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CH1_groupBox.Location = new System.Drawing.Point(0, 4);
            this.CH1_groupBox.Name = "CH1_groupBox";
            this.CH1_groupBox.Size = new System.Drawing.Size(382, 179);
            this.CH1_groupBox.TabIndex = 48;
            this.CH1_groupBox.TabStop = false;
            this.CH1_groupBox.Text = "groupBoxCH1";
            // 
            // InterrupterCh1_attStep
            // 
            this.InterrupterCh1_attStep.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.InterrupterCh1_attStep.AttStepValue = 5;
            this.InterrupterCh1_attStep.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.InterrupterCh1_attStep.Border_Bottom = false;
            this.InterrupterCh1_attStep.Border_Left = true;
            this.InterrupterCh1_attStep.Border_Right = true;
            this.InterrupterCh1_attStep.Border_Top = true;
            this.InterrupterCh1_attStep.Location = new System.Drawing.Point(330, 92);
            this.InterrupterCh1_attStep.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_attStep.Name = "InterrupterCh1_attStep";
            this.InterrupterCh1_attStep.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_attStep.TabIndex = 67;
            // 
            // btnTransmit
            // 
            this.btnTransmit.BackgroundImage = global::AudioConsole.Properties.Resources.transmitTSM500;
            this.btnTransmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTransmit.Location = new System.Drawing.Point(5, 23);
            this.btnTransmit.Name = "btnTransmit";
            this.btnTransmit.Size = new System.Drawing.Size(53, 46);
            this.btnTransmit.TabIndex = 62;
            this.btnTransmit.UseVisualStyleBackColor = true;
            this.btnTransmit.Visible = false;
            this.btnTransmit.Click += new System.EventHandler(this.btnTransmit_Click);
            // 
            // autoTest_dropdown1
            // 
            this.autoTest_dropdown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoTest_dropdown1.Location = new System.Drawing.Point(5, 116);
            this.autoTest_dropdown1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoTest_dropdown1.MouseClickEnabled = true;
            this.autoTest_dropdown1.Name = "autoTest_dropdown1";
            this.autoTest_dropdown1.Size = new System.Drawing.Size(107, 54);
            this.autoTest_dropdown1.TabIndex = 66;
            this.autoTest_dropdown1.TestIndex = 1;
            this.autoTest_dropdown1.OnTestIndexChanged += new System.EventHandler(this.autoTest_dropdown1_OnTestIndexChanged);
            this.autoTest_dropdown1.Load += new System.EventHandler(this.autoTest_dropdown1_Load);
            // 
            // CurveTypeDropDown
            // 
            this.CurveTypeDropDown.Location = new System.Drawing.Point(5, 70);
            this.CurveTypeDropDown.Margin = new System.Windows.Forms.Padding(4);
            this.CurveTypeDropDown.MouseClickEnabled = true;
            this.CurveTypeDropDown.Name = "CurveTypeDropDown";
            this.CurveTypeDropDown.SelectedIndex = -1;
            this.CurveTypeDropDown.Size = new System.Drawing.Size(107, 46);
            this.CurveTypeDropDown.TabIndex = 65;
            this.CurveTypeDropDown.OnSelectedIndexChanged += new System.EventHandler(this.CurveTypeDropDown_OnSelectedIndexChanged);
            // 
            // buttonStore
            // 
            this.buttonStore.Image = global::AudioConsole.Properties.Resources.storesymbol_black;
            this.buttonStore.Location = new System.Drawing.Point(59, 23);
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.Size = new System.Drawing.Size(53, 46);
            this.buttonStore.TabIndex = 64;
            this.buttonStore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonStore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonStore.UseVisualStyleBackColor = true;
            this.buttonStore.Visible = false;
            this.buttonStore.Click += new System.EventHandler(this.buttonStore_Click);
            // 
            // buttonAutoTest
            // 
            this.buttonAutoTest.Image = global::AudioConsole.Properties.Resources.cogWheels;
            this.buttonAutoTest.Location = new System.Drawing.Point(111, 116);
            this.buttonAutoTest.Name = "buttonAutoTest";
            this.buttonAutoTest.Size = new System.Drawing.Size(54, 54);
            this.buttonAutoTest.TabIndex = 62;
            this.buttonAutoTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAutoTest.UseVisualStyleBackColor = true;
            this.buttonAutoTest.Click += new System.EventHandler(this.buttonAutoTest_Click);
            // 
            // InterrupterCh1_pulse
            // 
            this.InterrupterCh1_pulse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InterrupterCh1_pulse.BackColor = System.Drawing.Color.Black;
            this.InterrupterCh1_pulse.Border_Bottom = false;
            this.InterrupterCh1_pulse.Border_Left = true;
            this.InterrupterCh1_pulse.Border_Right = true;
            this.InterrupterCh1_pulse.Border_Top = true;
            this.InterrupterCh1_pulse.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_pulse.Checked = false;
            this.InterrupterCh1_pulse.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_pulse.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.pulse;
            this.InterrupterCh1_pulse.Location = new System.Drawing.Point(232, 92);
            this.InterrupterCh1_pulse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_pulse.Name = "InterrupterCh1_pulse";
            this.InterrupterCh1_pulse.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_pulse.TabIndex = 61;
            this.InterrupterCh1_pulse.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_pulse.Click += new System.EventHandler(this.InterupterCh1_pulse_Click);
            // 
            // InterrupterCh1_normal
            // 
            this.InterrupterCh1_normal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.InterrupterCh1_normal.BackColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_normal.Border_Bottom = false;
            this.InterrupterCh1_normal.Border_Left = true;
            this.InterrupterCh1_normal.Border_Right = true;
            this.InterrupterCh1_normal.Border_Top = true;
            this.InterrupterCh1_normal.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_normal.Checked = true;
            this.InterrupterCh1_normal.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_normal.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.steady;
            this.InterrupterCh1_normal.Location = new System.Drawing.Point(265, 92);
            this.InterrupterCh1_normal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_normal.Name = "InterrupterCh1_normal";
            this.InterrupterCh1_normal.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_normal.TabIndex = 60;
            this.InterrupterCh1_normal.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_normal.Load += new System.EventHandler(this.InterupterCh1_normal_Load);
            this.InterrupterCh1_normal.Click += new System.EventHandler(this.InterupterCh1_normal_Click);
            // 
            // InterrupterCh1_constantOn
            // 
            this.InterrupterCh1_constantOn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.InterrupterCh1_constantOn.BackColor = System.Drawing.Color.Black;
            this.InterrupterCh1_constantOn.Border_Bottom = false;
            this.InterrupterCh1_constantOn.Border_Left = true;
            this.InterrupterCh1_constantOn.Border_Right = true;
            this.InterrupterCh1_constantOn.Border_Top = true;
            this.InterrupterCh1_constantOn.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_constantOn.Checked = false;
            this.InterrupterCh1_constantOn.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_constantOn.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.ConstantOn;
            this.InterrupterCh1_constantOn.Location = new System.Drawing.Point(296, 92);
            this.InterrupterCh1_constantOn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_constantOn.Name = "InterrupterCh1_constantOn";
            this.InterrupterCh1_constantOn.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_constantOn.TabIndex = 59;
            this.InterrupterCh1_constantOn.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_constantOn.Click += new System.EventHandler(this.InterupterCh1_constantOn_Click);
            // 
            // DisplayHL_CH1
            // 
            this.DisplayHL_CH1.BackColor = System.Drawing.Color.Black;
            this.DisplayHL_CH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayHL_CH1.DisplayMode = 0;
            this.DisplayHL_CH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayHL_CH1.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.DisplayHL_CH1.ForeColor = System.Drawing.Color.White;
            this.DisplayHL_CH1.Location = new System.Drawing.Point(218, 24);
            this.DisplayHL_CH1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayHL_CH1.Name = "DisplayHL_CH1";
            this.DisplayHL_CH1.PenColor = System.Drawing.Color.Aqua;
            this.DisplayHL_CH1.Size = new System.Drawing.Size(158, 91);
            this.DisplayHL_CH1.TabIndex = 5;
            this.DisplayHL_CH1.Text_HL_SPL = "";
            this.DisplayHL_CH1.Text_RightAnswer = "66";
            this.DisplayHL_CH1.Text_WrongAnswer = "88";
            this.DisplayHL_CH1.TextString = "120 dB";
            this.DisplayHL_CH1.UseRoundedCorners = true;
            // 
            // SignalInputDropDown_CH1
            // 
            this.SignalInputDropDown_CH1.Location = new System.Drawing.Point(111, 70);
            this.SignalInputDropDown_CH1.Margin = new System.Windows.Forms.Padding(4);
            this.SignalInputDropDown_CH1.MouseClickEnabled = true;
            this.SignalInputDropDown_CH1.Name = "SignalInputDropDown_CH1";
            this.SignalInputDropDown_CH1.SelectedIndex = -1;
            this.SignalInputDropDown_CH1.Size = new System.Drawing.Size(107, 46);
            this.SignalInputDropDown_CH1.TabIndex = 55;
            this.SignalInputDropDown_CH1.OnSelectedIndexChanged += new System.EventHandler(this.SignalInputDropDown_CH1_OnSelectedIndexChanged);
            // 
            // SignalOutputDropDown_CH1
            // 
            this.SignalOutputDropDown_CH1.Location = new System.Drawing.Point(111, 23);
            this.SignalOutputDropDown_CH1.Margin = new System.Windows.Forms.Padding(4);
            this.SignalOutputDropDown_CH1.MouseClickEnabled = true;
            this.SignalOutputDropDown_CH1.Name = "SignalOutputDropDown_CH1";
            this.SignalOutputDropDown_CH1.SelectedIndex = -1;
            this.SignalOutputDropDown_CH1.Size = new System.Drawing.Size(107, 46);
            this.SignalOutputDropDown_CH1.TabIndex = 53;
            this.SignalOutputDropDown_CH1.OnSelectedIndexChanged += new System.EventHandler(this.SignalOutputDropDown_CH1_OnSelectedIndexChanged);
            // 
            // buttonLR
            // 
            this.buttonLR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLR.Image = global::AudioConsole.Properties.Resources.leftear;
            this.buttonLR.Location = new System.Drawing.Point(164, 116);
            this.buttonLR.Name = "buttonLR";
            this.buttonLR.Size = new System.Drawing.Size(54, 54);
            this.buttonLR.TabIndex = 51;
            this.buttonLR.Text = " L";
            this.buttonLR.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonLR.UseVisualStyleBackColor = true;
            this.buttonLR.Click += new System.EventHandler(this.buttonLR_Click);
            // 
            // buttonTone
            // 
            this.buttonTone.Image = global::AudioConsole.Properties.Resources.tone3;
            this.buttonTone.Location = new System.Drawing.Point(270, 116);
            this.buttonTone.Name = "buttonTone";
            this.buttonTone.Size = new System.Drawing.Size(54, 54);
            this.buttonTone.TabIndex = 50;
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
            this.buttondBlevelDown.Image = global::AudioConsole.Properties.Resources.ArrowUp;
            this.buttondBlevelDown.Location = new System.Drawing.Point(323, 116);
            this.buttondBlevelDown.Name = "buttondBlevelDown";
            this.buttondBlevelDown.Size = new System.Drawing.Size(54, 54);
            this.buttondBlevelDown.TabIndex = 7;
            this.buttondBlevelDown.UseVisualStyleBackColor = true;
            this.buttondBlevelDown.Click += new System.EventHandler(this.buttondBlevelDown_Click);
            // 
            // buttondBlevelUp
            // 
            this.buttondBlevelUp.Image = global::AudioConsole.Properties.Resources.ArrowDown;
            this.buttondBlevelUp.Location = new System.Drawing.Point(217, 116);
            this.buttondBlevelUp.Name = "buttondBlevelUp";
            this.buttondBlevelUp.Size = new System.Drawing.Size(54, 54);
            this.buttondBlevelUp.TabIndex = 6;
            this.buttondBlevelUp.UseVisualStyleBackColor = true;
            this.buttondBlevelUp.Click += new System.EventHandler(this.buttondBlevelUp_Click);
            // 
            // Topbar_CH1
            // 
            this.Topbar_CH1.EarIndex = 0;
            this.Topbar_CH1.Location = new System.Drawing.Point(0, 0);
            this.Topbar_CH1.Margin = new System.Windows.Forms.Padding(4);
            this.Topbar_CH1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.Topbar_CH1.Name = "Topbar_CH1";
            this.Topbar_CH1.PatientResponseIndicator = false;
            this.Topbar_CH1.ResponseTxtStr = "Response";
            this.Topbar_CH1.Size = new System.Drawing.Size(382, 22);
            this.Topbar_CH1.TabIndex = 47;
            this.Topbar_CH1.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.Topbar_CH1.TextString = "CH1 Pure Tone";
            this.Topbar_CH1.ToneIndicator = false;
            this.Topbar_CH1.ToneTxtStr = "Tone";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(90, 380);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 27);
            this.button5.TabIndex = 54;
            this.button5.Text = "USBdebug";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // CH2_groupBox
            // 
            this.CH2_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.CH2_groupBox.Controls.Add(this.button_LockMasking);
            this.CH2_groupBox.Controls.Add(this.panel1);
            this.CH2_groupBox.Controls.Add(this.SignalOutputDropDown_CH2);
            this.CH2_groupBox.Controls.Add(this.InterrupterCh2_normal);
            this.CH2_groupBox.Controls.Add(this.InterrupterCH2_1and2);
            this.CH2_groupBox.Controls.Add(this.InterrupterCh2_Toggle);
            this.CH2_groupBox.Controls.Add(this.button_Intr2);
            this.CH2_groupBox.Controls.Add(this.buttondBlevelDown_CH2);
            this.CH2_groupBox.Controls.Add(this.buttondBlevelUp_CH2);
            this.CH2_groupBox.Controls.Add(this.SignalInputDropDown_CH2);
            this.CH2_groupBox.Controls.Add(this.DisplayHL_CH2);
            this.CH2_groupBox.Controls.Add(this.Topbar_CH2);
            this.CH2_groupBox.Location = new System.Drawing.Point(535, 4);
            this.CH2_groupBox.Name = "CH2_groupBox";
            this.CH2_groupBox.Size = new System.Drawing.Size(276, 179);
            this.CH2_groupBox.TabIndex = 52;
            this.CH2_groupBox.TabStop = false;
            this.CH2_groupBox.Text = "groupBox2";
            // 
            // button_LockMasking
            // 
            this.button_LockMasking.Image = global::AudioConsole.Properties.Resources.UnlookMasking;
            this.button_LockMasking.Location = new System.Drawing.Point(165, 116);
            this.button_LockMasking.Name = "button_LockMasking";
            this.button_LockMasking.Size = new System.Drawing.Size(54, 54);
            this.button_LockMasking.TabIndex = 67;
            this.button_LockMasking.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_LockMasking.UseVisualStyleBackColor = true;
            this.button_LockMasking.Click += new System.EventHandler(this.button_LockMasking_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnLarm2);
            this.panel1.Controls.Add(this.btnLarm1);
            this.panel1.Location = new System.Drawing.Point(220, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(54, 54);
            this.panel1.TabIndex = 66;
            // 
            // btnLarm2
            // 
            this.btnLarm2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLarm2.Location = new System.Drawing.Point(0, 27);
            this.btnLarm2.Name = "btnLarm2";
            this.btnLarm2.Size = new System.Drawing.Size(54, 27);
            this.btnLarm2.TabIndex = 69;
            this.btnLarm2.Text = "Lärm II";
            this.btnLarm2.UseVisualStyleBackColor = true;
            this.btnLarm2.Click += new System.EventHandler(this.HandleLarmButtons);
            // 
            // btnLarm1
            // 
            this.btnLarm1.AutoSize = true;
            this.btnLarm1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLarm1.Location = new System.Drawing.Point(0, 0);
            this.btnLarm1.Name = "btnLarm1";
            this.btnLarm1.Size = new System.Drawing.Size(54, 30);
            this.btnLarm1.TabIndex = 68;
            this.btnLarm1.Text = "Lärm I";
            this.btnLarm1.UseVisualStyleBackColor = true;
            this.btnLarm1.Click += new System.EventHandler(this.HandleLarmButtons);
            // 
            // SignalOutputDropDown_CH2
            // 
            this.SignalOutputDropDown_CH2.Location = new System.Drawing.Point(163, 23);
            this.SignalOutputDropDown_CH2.Margin = new System.Windows.Forms.Padding(4);
            this.SignalOutputDropDown_CH2.MouseClickEnabled = true;
            this.SignalOutputDropDown_CH2.Name = "SignalOutputDropDown_CH2";
            this.SignalOutputDropDown_CH2.SelectedIndex = -1;
            this.SignalOutputDropDown_CH2.Size = new System.Drawing.Size(110, 46);
            this.SignalOutputDropDown_CH2.TabIndex = 65;
            this.SignalOutputDropDown_CH2.OnSelectedIndexChanged += new System.EventHandler(this.SignalOutputDropDown_CH2_OnSelectedIndexChanged);
            // 
            // InterrupterCh2_normal
            // 
            this.InterrupterCh2_normal.BackColor = System.Drawing.Color.Black;
            this.InterrupterCh2_normal.Border_Bottom = false;
            this.InterrupterCh2_normal.Border_Left = true;
            this.InterrupterCh2_normal.Border_Right = true;
            this.InterrupterCh2_normal.Border_Top = true;
            this.InterrupterCh2_normal.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh2_normal.Checked = false;
            this.InterrupterCh2_normal.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh2_normal.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.steady;
            this.InterrupterCh2_normal.Location = new System.Drawing.Point(39, 96);
            this.InterrupterCh2_normal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh2_normal.Name = "InterrupterCh2_normal";
            this.InterrupterCh2_normal.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh2_normal.TabIndex = 64;
            this.InterrupterCh2_normal.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh2_normal.Click += new System.EventHandler(this.InterupterCheckbox4_Click);
            // 
            // InterrupterCH2_1and2
            // 
            this.InterrupterCH2_1and2.BackColor = System.Drawing.Color.Black;
            this.InterrupterCH2_1and2.Border_Bottom = false;
            this.InterrupterCH2_1and2.Border_Left = true;
            this.InterrupterCH2_1and2.Border_Right = true;
            this.InterrupterCH2_1and2.Border_Top = true;
            this.InterrupterCH2_1and2.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCH2_1and2.Checked = false;
            this.InterrupterCH2_1and2.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCH2_1and2.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.Ch1_CH2;
            this.InterrupterCH2_1and2.Location = new System.Drawing.Point(101, 96);
            this.InterrupterCH2_1and2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCH2_1and2.Name = "InterrupterCH2_1and2";
            this.InterrupterCH2_1and2.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCH2_1and2.TabIndex = 63;
            this.InterrupterCH2_1and2.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // InterrupterCh2_Toggle
            // 
            this.InterrupterCh2_Toggle.BackColor = System.Drawing.Color.Gray;
            this.InterrupterCh2_Toggle.Border_Bottom = false;
            this.InterrupterCh2_Toggle.Border_Left = true;
            this.InterrupterCh2_Toggle.Border_Right = true;
            this.InterrupterCh2_Toggle.Border_Top = true;
            this.InterrupterCh2_Toggle.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh2_Toggle.Checked = true;
            this.InterrupterCh2_Toggle.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh2_Toggle.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.toggle;
            this.InterrupterCh2_Toggle.Location = new System.Drawing.Point(70, 96);
            this.InterrupterCh2_Toggle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh2_Toggle.Name = "InterrupterCh2_Toggle";
            this.InterrupterCh2_Toggle.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh2_Toggle.TabIndex = 62;
            this.InterrupterCh2_Toggle.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh2_Toggle.Click += new System.EventHandler(this.InterupterCh2_Toggle_Click);
            // 
            // button_Intr2
            // 
            this.button_Intr2.Image = global::AudioConsole.Properties.Resources.maskoff4;
            this.button_Intr2.Location = new System.Drawing.Point(58, 116);
            this.button_Intr2.Name = "button_Intr2";
            this.button_Intr2.Size = new System.Drawing.Size(54, 54);
            this.button_Intr2.TabIndex = 61;
            this.button_Intr2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_Intr2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Intr2.UseVisualStyleBackColor = true;
            this.button_Intr2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Intr2_MouseDown);
            // 
            // buttondBlevelDown_CH2
            // 
            this.buttondBlevelDown_CH2.Image = global::AudioConsole.Properties.Resources.ArrowUp;
            this.buttondBlevelDown_CH2.Location = new System.Drawing.Point(111, 116);
            this.buttondBlevelDown_CH2.Name = "buttondBlevelDown_CH2";
            this.buttondBlevelDown_CH2.Size = new System.Drawing.Size(54, 54);
            this.buttondBlevelDown_CH2.TabIndex = 60;
            this.buttondBlevelDown_CH2.UseVisualStyleBackColor = true;
            this.buttondBlevelDown_CH2.Click += new System.EventHandler(this.buttondBlevelDown_CH2_Click);
            // 
            // buttondBlevelUp_CH2
            // 
            this.buttondBlevelUp_CH2.Image = global::AudioConsole.Properties.Resources.ArrowDown;
            this.buttondBlevelUp_CH2.Location = new System.Drawing.Point(5, 116);
            this.buttondBlevelUp_CH2.Name = "buttondBlevelUp_CH2";
            this.buttondBlevelUp_CH2.Size = new System.Drawing.Size(54, 54);
            this.buttondBlevelUp_CH2.TabIndex = 59;
            this.buttondBlevelUp_CH2.UseVisualStyleBackColor = true;
            this.buttondBlevelUp_CH2.Click += new System.EventHandler(this.buttondBlevelUp_CH2_Click);
            // 
            // SignalInputDropDown_CH2
            // 
            this.SignalInputDropDown_CH2.Location = new System.Drawing.Point(163, 70);
            this.SignalInputDropDown_CH2.Margin = new System.Windows.Forms.Padding(4);
            this.SignalInputDropDown_CH2.MouseClickEnabled = true;
            this.SignalInputDropDown_CH2.Name = "SignalInputDropDown_CH2";
            this.SignalInputDropDown_CH2.SelectedIndex = -1;
            this.SignalInputDropDown_CH2.Size = new System.Drawing.Size(110, 46);
            this.SignalInputDropDown_CH2.TabIndex = 56;
            this.SignalInputDropDown_CH2.OnSelectedIndexChanged += new System.EventHandler(this.SignalInputDropDown_CH2_OnSelectedIndexChanged);
            // 
            // DisplayHL_CH2
            // 
            this.DisplayHL_CH2.BackColor = System.Drawing.Color.Black;
            this.DisplayHL_CH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayHL_CH2.DisplayMode = 0;
            this.DisplayHL_CH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayHL_CH2.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.DisplayHL_CH2.ForeColor = System.Drawing.Color.White;
            this.DisplayHL_CH2.Location = new System.Drawing.Point(5, 24);
            this.DisplayHL_CH2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayHL_CH2.Name = "DisplayHL_CH2";
            this.DisplayHL_CH2.PenColor = System.Drawing.Color.Aqua;
            this.DisplayHL_CH2.Size = new System.Drawing.Size(158, 91);
            this.DisplayHL_CH2.TabIndex = 52;
            this.DisplayHL_CH2.Text_HL_SPL = "";
            this.DisplayHL_CH2.Text_RightAnswer = "66";
            this.DisplayHL_CH2.Text_WrongAnswer = "88";
            this.DisplayHL_CH2.TextString = "";
            this.DisplayHL_CH2.UseRoundedCorners = true;
            // 
            // Topbar_CH2
            // 
            this.Topbar_CH2.EarIndex = 0;
            this.Topbar_CH2.Location = new System.Drawing.Point(0, 0);
            this.Topbar_CH2.Margin = new System.Windows.Forms.Padding(4);
            this.Topbar_CH2.MaximumSize = new System.Drawing.Size(1024, 22);
            this.Topbar_CH2.Name = "Topbar_CH2";
            this.Topbar_CH2.PatientResponseIndicator = false;
            this.Topbar_CH2.ResponseTxtStr = "Response";
            this.Topbar_CH2.Size = new System.Drawing.Size(275, 22);
            this.Topbar_CH2.TabIndex = 49;
            this.Topbar_CH2.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.Topbar_CH2.TextString = "CH2 Masking";
            this.Topbar_CH2.ToneIndicator = false;
            this.Topbar_CH2.ToneTxtStr = "Tone";
            // 
            // Freq_groupBox
            // 
            this.Freq_groupBox.Controls.Add(this.InterrupterCh1_MouseCursorControl);
            this.Freq_groupBox.Controls.Add(this.DisplayFrequency);
            this.Freq_groupBox.Controls.Add(this.buttonFreqDown);
            this.Freq_groupBox.Controls.Add(this.buttonFreqUp);
            this.Freq_groupBox.Location = new System.Drawing.Point(385, 24);
            this.Freq_groupBox.Name = "Freq_groupBox";
            this.Freq_groupBox.Size = new System.Drawing.Size(147, 159);
            this.Freq_groupBox.TabIndex = 53;
            this.Freq_groupBox.TabStop = false;
            // 
            // InterrupterCh1_MouseCursorControl
            // 
            this.InterrupterCh1_MouseCursorControl.BackColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_MouseCursorControl.Border_Bottom = false;
            this.InterrupterCh1_MouseCursorControl.Border_Left = true;
            this.InterrupterCh1_MouseCursorControl.Border_Right = true;
            this.InterrupterCh1_MouseCursorControl.Border_Top = true;
            this.InterrupterCh1_MouseCursorControl.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.InterrupterCh1_MouseCursorControl.Checked = true;
            this.InterrupterCh1_MouseCursorControl.CheckedBackgroundColor = System.Drawing.Color.Gray;
            this.InterrupterCh1_MouseCursorControl.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.MouseCursor;
            this.InterrupterCh1_MouseCursorControl.Location = new System.Drawing.Point(57, 72);
            this.InterrupterCh1_MouseCursorControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InterrupterCh1_MouseCursorControl.Name = "InterrupterCh1_MouseCursorControl";
            this.InterrupterCh1_MouseCursorControl.Size = new System.Drawing.Size(32, 14);
            this.InterrupterCh1_MouseCursorControl.TabIndex = 64;
            this.InterrupterCh1_MouseCursorControl.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.InterrupterCh1_MouseCursorControl.Click += new System.EventHandler(this.InterupterCh1_MouseCursorControl_Click);
            // 
            // DisplayFrequency
            // 
            this.DisplayFrequency.BackColor = System.Drawing.Color.Black;
            this.DisplayFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayFrequency.DisplayMode = 0;
            this.DisplayFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayFrequency.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.DisplayFrequency.ForeColor = System.Drawing.Color.White;
            this.DisplayFrequency.Location = new System.Drawing.Point(1, 4);
            this.DisplayFrequency.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayFrequency.Name = "DisplayFrequency";
            this.DisplayFrequency.PenColor = System.Drawing.Color.Aqua;
            this.DisplayFrequency.Size = new System.Drawing.Size(145, 91);
            this.DisplayFrequency.TabIndex = 1;
            this.DisplayFrequency.Text_HL_SPL = "";
            this.DisplayFrequency.Text_RightAnswer = "66";
            this.DisplayFrequency.Text_WrongAnswer = "88";
            this.DisplayFrequency.TextString = "1,5 KHz";
            this.DisplayFrequency.UseRoundedCorners = true;
            // 
            // buttonFreqDown
            // 
            this.buttonFreqDown.Image = global::AudioConsole.Properties.Resources.ArrowLeft2;
            this.buttonFreqDown.Location = new System.Drawing.Point(1, 96);
            this.buttonFreqDown.Name = "buttonFreqDown";
            this.buttonFreqDown.Size = new System.Drawing.Size(73, 54);
            this.buttonFreqDown.TabIndex = 3;
            this.buttonFreqDown.UseVisualStyleBackColor = true;
            this.buttonFreqDown.Click += new System.EventHandler(this.buttonFreqDown_Click);
            // 
            // buttonFreqUp
            // 
            this.buttonFreqUp.Image = global::AudioConsole.Properties.Resources.ArrowRight2;
            this.buttonFreqUp.Location = new System.Drawing.Point(73, 96);
            this.buttonFreqUp.Name = "buttonFreqUp";
            this.buttonFreqUp.Size = new System.Drawing.Size(73, 54);
            this.buttonFreqUp.TabIndex = 4;
            this.buttonFreqUp.UseVisualStyleBackColor = true;
            this.buttonFreqUp.Click += new System.EventHandler(this.buttonFreqUp_Click);
            // 
            // button_AIR_BONE
            // 
            this.button_AIR_BONE.Location = new System.Drawing.Point(9, 380);
            this.button_AIR_BONE.Name = "button_AIR_BONE";
            this.button_AIR_BONE.Size = new System.Drawing.Size(75, 27);
            this.button_AIR_BONE.TabIndex = 55;
            this.button_AIR_BONE.Text = "AIR";
            this.button_AIR_BONE.UseVisualStyleBackColor = true;
            this.button_AIR_BONE.Visible = false;
            this.button_AIR_BONE.Click += new System.EventHandler(this.button_AIR_BONE_Click);
            // 
            // FixedToneLengthTimer
            // 
            this.FixedToneLengthTimer.Tick += new System.EventHandler(this.FixedToneLengthTimer_Tick);
            // 
            // PulseTimer
            // 
            this.PulseTimer.Interval = 200;
            this.PulseTimer.Tick += new System.EventHandler(this.PulseTimer_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(180, 383);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 27);
            this.button1.TabIndex = 59;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // groupBox_setup
            // 
            this.groupBox_setup.Controls.Add(this.button_ClearCompleteAudiogram);
            this.groupBox_setup.Controls.Add(this.button_AudioSetup);
            this.groupBox_setup.Controls.Add(this.lrB_TOP1);
            this.groupBox_setup.Location = new System.Drawing.Point(813, 4);
            this.groupBox_setup.Name = "groupBox_setup";
            this.groupBox_setup.Size = new System.Drawing.Size(62, 179);
            this.groupBox_setup.TabIndex = 62;
            this.groupBox_setup.TabStop = false;
            // 
            // button_ClearCompleteAudiogram
            // 
            this.button_ClearCompleteAudiogram.Image = global::AudioConsole.Properties.Resources.delete21;
            this.button_ClearCompleteAudiogram.Location = new System.Drawing.Point(4, 62);
            this.button_ClearCompleteAudiogram.Name = "button_ClearCompleteAudiogram";
            this.button_ClearCompleteAudiogram.Size = new System.Drawing.Size(54, 54);
            this.button_ClearCompleteAudiogram.TabIndex = 63;
            this.button_ClearCompleteAudiogram.UseVisualStyleBackColor = true;
            this.button_ClearCompleteAudiogram.Click += new System.EventHandler(this.button_ClearCompleteAudiogram_Click);
            // 
            // button_AudioSetup
            // 
            this.button_AudioSetup.Image = global::AudioConsole.Properties.Resources.audiosetup2;
            this.button_AudioSetup.Location = new System.Drawing.Point(4, 116);
            this.button_AudioSetup.Name = "button_AudioSetup";
            this.button_AudioSetup.Size = new System.Drawing.Size(54, 54);
            this.button_AudioSetup.TabIndex = 56;
            this.button_AudioSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_AudioSetup.UseVisualStyleBackColor = true;
            this.button_AudioSetup.Click += new System.EventHandler(this.button_AudioSetup_Click);
            // 
            // lrB_TOP1
            // 
            this.lrB_TOP1.EarIndex = 0;
            this.lrB_TOP1.Location = new System.Drawing.Point(0, 0);
            this.lrB_TOP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lrB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP1.Name = "lrB_TOP1";
            this.lrB_TOP1.PatientResponseIndicator = false;
            this.lrB_TOP1.ResponseTxtStr = "Response";
            this.lrB_TOP1.Size = new System.Drawing.Size(62, 22);
            this.lrB_TOP1.TabIndex = 61;
            this.lrB_TOP1.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP1.TextString = "";
            this.lrB_TOP1.ToneIndicator = false;
            this.lrB_TOP1.ToneTxtStr = "Tone";
            // 
            // panel_mode
            // 
            this.panel_mode.Controls.Add(this.btnScreening);
            this.panel_mode.Controls.Add(this.label_mode);
            this.panel_mode.Controls.Add(this.pictureBox_mode);
            this.panel_mode.Location = new System.Drawing.Point(3, 191);
            this.panel_mode.Name = "panel_mode";
            this.panel_mode.Size = new System.Drawing.Size(1080, 186);
            this.panel_mode.TabIndex = 63;
            // 
            // btnScreening
            // 
            this.btnScreening.Location = new System.Drawing.Point(696, 16);
            this.btnScreening.Name = "btnScreening";
            this.btnScreening.Size = new System.Drawing.Size(110, 46);
            this.btnScreening.TabIndex = 2;
            this.btnScreening.Text = "Screening";
            this.btnScreening.UseVisualStyleBackColor = true;
            this.btnScreening.Visible = false;
            this.btnScreening.Click += new System.EventHandler(this.btnScreening_Click);
            // 
            // label_mode
            // 
            this.label_mode.AutoSize = true;
            this.label_mode.Location = new System.Drawing.Point(444, 72);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(61, 13);
            this.label_mode.TabIndex = 1;
            this.label_mode.Text = "label_mode";
            // 
            // pictureBox_mode
            // 
            this.pictureBox_mode.Location = new System.Drawing.Point(382, 53);
            this.pictureBox_mode.Name = "pictureBox_mode";
            this.pictureBox_mode.Size = new System.Drawing.Size(56, 52);
            this.pictureBox_mode.TabIndex = 0;
            this.pictureBox_mode.TabStop = false;
            // 
            // earProtectionControl
            // 
            this.earProtectionControl.Audiogram = null;
            this.earProtectionControl.CurveType = BusinessLogic.Concepts.CurveType.NoCurve;
            this.earProtectionControl.Location = new System.Drawing.Point(877, 4);
            this.earProtectionControl.Margin = new System.Windows.Forms.Padding(0);
            this.earProtectionControl.Name = "earProtectionControl";
            this.earProtectionControl.SignalOutput = BusinessLogic.Concepts.SignalOutput.Unknown;
            this.earProtectionControl.Size = new System.Drawing.Size(206, 179);
            this.earProtectionControl.TabIndex = 64;
            // 
            // lrB_TOP_Freq
            // 
            this.lrB_TOP_Freq.EarIndex = 2;
            this.lrB_TOP_Freq.Location = new System.Drawing.Point(385, 4);
            this.lrB_TOP_Freq.Margin = new System.Windows.Forms.Padding(4);
            this.lrB_TOP_Freq.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP_Freq.Name = "lrB_TOP_Freq";
            this.lrB_TOP_Freq.PatientResponseIndicator = false;
            this.lrB_TOP_Freq.ResponseTxtStr = "Response";
            this.lrB_TOP_Freq.Size = new System.Drawing.Size(147, 22);
            this.lrB_TOP_Freq.TabIndex = 60;
            this.lrB_TOP_Freq.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP_Freq.TextString = "Frequency";
            this.lrB_TOP_Freq.ToneIndicator = false;
            this.lrB_TOP_Freq.ToneTxtStr = "Tone";
            // 
            // PTA200ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.earProtectionControl);
            this.Controls.Add(this.panel_mode);
            this.Controls.Add(this.groupBox_setup);
            this.Controls.Add(this.lrB_TOP_Freq);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_AIR_BONE);
            this.Controls.Add(this.CH2_groupBox);
            this.Controls.Add(this.CH1_groupBox);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.Freq_groupBox);
            this.Name = "PTA200ControlPanel";
            this.Size = new System.Drawing.Size(1086, 410);
            this.Load += new System.EventHandler(this.PTA200ControlPanel_Load);
            this.CH1_groupBox.ResumeLayout(false);
            this.CH2_groupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Freq_groupBox.ResumeLayout(false);
            this.groupBox_setup.ResumeLayout(false);
            this.panel_mode.ResumeLayout(false);
            this.panel_mode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mode)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	}
}
