namespace AudioConsole.Presentation.Forms
{
    partial class UsbSetup200PTA
    {
        /// <summary>
        /// Designer-genereret kode. Innehaanden skal indeholde initialisering af formularen
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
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
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox_ControlKeys_ch2 = new System.Windows.Forms.GroupBox();
            this.keypressControl_CH2 = new AudioConsole.Presentation.UserControls.KeypressControl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.keypressControlmain = new AudioConsole.Presentation.UserControls.KeypressControl();
            this.groupBox_ControlKeys_ch1 = new System.Windows.Forms.GroupBox();
            this.keypressControl_CH1 = new AudioConsole.Presentation.UserControls.KeypressControl();
            this.buttonDefaultControlKeys = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBoxWeber = new System.Windows.Forms.GroupBox();
            this.lblStartLvlWeber = new System.Windows.Forms.Label();
            this.cmbStartFreqWeber = new System.Windows.Forms.ComboBox();
            this.lblStartLvlWeberVal = new System.Windows.Forms.Label();
            this.lblStartFreqWeber = new System.Windows.Forms.Label();
            this.trackBarStartLvlWeber = new System.Windows.Forms.TrackBar();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.interrupterCheckbox9 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.interrupterCheckbox10 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_TurnOffTone = new System.Windows.Forms.CheckBox();
            this.CB_TonePermanentOn = new System.Windows.Forms.CheckBox();
            this.CB_MouseCursorControl = new System.Windows.Forms.CheckBox();
            this.TB_CursorOffsetLevel = new System.Windows.Forms.TrackBar();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.CB_MoveCursorOffsetDB = new System.Windows.Forms.CheckBox();
            this.CB_MoveCursorStartDB = new System.Windows.Forms.CheckBox();
            this.CB_InsertSymbolsManually = new System.Windows.Forms.CheckBox();
            this.CB_MoveCursorStartFreq = new System.Windows.Forms.CheckBox();
            this.gbMaskingAssistant = new System.Windows.Forms.GroupBox();
            this.cbMaskingAssistant = new System.Windows.Forms.CheckBox();
            this.tlpMaskingAssistant = new System.Windows.Forms.TableLayoutPanel();
            this.pnlColumnPlaceholder = new System.Windows.Forms.Panel();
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
            this.lblDB = new System.Windows.Forms.Label();
            this.lblDB2 = new System.Windows.Forms.Label();
            this.lblDB3 = new System.Windows.Forms.Label();
            this.lblBone = new System.Windows.Forms.Label();
            this.txtBone = new System.Windows.Forms.TextBox();
            this.lblHz = new System.Windows.Forms.Label();
            this.groupBox_CH2 = new System.Windows.Forms.GroupBox();
            this.cbMask20dBOffset = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox8 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_normal_intr_stenger = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox5 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH2_TonePermanentOnStartup = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox6 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH2_Pulse = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox7 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH2_normal_intr = new System.Windows.Forms.CheckBox();
            this.CH2_startlevelAtt = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.groupBox_CH1 = new System.Windows.Forms.GroupBox();
            this.interrupterCheckbox4 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH1_TonePermanentOnStartup = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox3 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH1_Pulse = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox2 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_CH1_normal_intr = new System.Windows.Forms.CheckBox();
            this.interrupterCheckbox1 = new AudioConsole.Presentation.UserControls.InterupterCheckbox();
            this.CB_TestEarStartUp = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox_FixedToneLength = new System.Windows.Forms.GroupBox();
            this.CH1_fixedToneLength = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.CB_FixedToneLength = new System.Windows.Forms.CheckBox();
            this.CB_StartFrequency = new System.Windows.Forms.ComboBox();
            this.CB_MouseCursorControlStartup = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CH1_startlevelAtt = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.groupBox_Masking = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.TB_StartLevelAttMasking = new System.Windows.Forms.TrackBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_PatientAnswer = new System.Windows.Forms.GroupBox();
            this.radioButton3of4 = new System.Windows.Forms.RadioButton();
            this.radioButton2of3 = new System.Windows.Forms.RadioButton();
            this.autoTest_dropdown1 = new AudioConsole.Presentation.UserControls.AutoTest_dropdown();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Aut_MinLevel = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_MaxLevel = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_StartLevel = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_MaxRndInterval = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_MinRndInterval = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_ResponseTime = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.Aut_Tonelength = new AudioConsole.Presentation.UserControls.dBlevelTrackbar();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSetNotHeardNote = new System.Windows.Forms.Label();
            this.cb_SetNotHeardSymbol = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox_ControlKeys_ch2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox_ControlKeys_ch1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxWeber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartLvlWeber)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_CursorOffsetLevel)).BeginInit();
            this.gbMaskingAssistant.SuspendLayout();
            this.tlpMaskingAssistant.SuspendLayout();
            this.groupBox_CH2.SuspendLayout();
            this.groupBox_CH1.SuspendLayout();
            this.groupBox_FixedToneLength.SuspendLayout();
            this.groupBox_Masking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_StartLevelAttMasking)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_PatientAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1140, 725);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 677);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1134, 45);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Location = new System.Drawing.Point(912, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(218, 38);
            this.panel1.TabIndex = 6;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(3, 3);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(103, 34);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(110, 3);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(103, 34);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "Ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1134, 668);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1126, 642);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1120, 636);
            this.tableLayoutPanel4.TabIndex = 6;
            this.tableLayoutPanel4.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel4_Paint);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(992, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(125, 594);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frequency Selecting";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_10, 0, 10);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_9, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_8, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_7, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_6, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_5, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_4, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_3, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.FreqSelect_0, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(24, 44);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 11;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(86, 242);
            this.tableLayoutPanel3.TabIndex = 1;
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
            this.FreqSelect_0.Click += new System.EventHandler(this.FreqSelect_0_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox_ControlKeys_ch2);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.groupBox_ControlKeys_ch1);
            this.groupBox4.Controls.Add(this.buttonDefaultControlKeys);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(983, 594);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shortcut for Controlkeys";
            // 
            // groupBox_ControlKeys_ch2
            // 
            this.groupBox_ControlKeys_ch2.Controls.Add(this.keypressControl_CH2);
            this.groupBox_ControlKeys_ch2.Location = new System.Drawing.Point(23, 320);
            this.groupBox_ControlKeys_ch2.Name = "groupBox_ControlKeys_ch2";
            this.groupBox_ControlKeys_ch2.Size = new System.Drawing.Size(350, 217);
            this.groupBox_ControlKeys_ch2.TabIndex = 41;
            this.groupBox_ControlKeys_ch2.TabStop = false;
            this.groupBox_ControlKeys_ch2.Text = "CH2";
            // 
            // keypressControl_CH2
            // 
            this.keypressControl_CH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keypressControl_CH2.KeyGroup = AudioConsole.Presentation.UserControls.ControlkeyType_enum.PTA_Controlkeys;
            this.keypressControl_CH2.Location = new System.Drawing.Point(3, 16);
            this.keypressControl_CH2.Margin = new System.Windows.Forms.Padding(4);
            this.keypressControl_CH2.Name = "keypressControl_CH2";
            this.keypressControl_CH2.Size = new System.Drawing.Size(344, 198);
            this.keypressControl_CH2.TabIndex = 37;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.keypressControlmain);
            this.groupBox6.Location = new System.Drawing.Point(391, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(350, 290);
            this.groupBox6.TabIndex = 40;
            this.groupBox6.TabStop = false;
            // 
            // keypressControlmain
            // 
            this.keypressControlmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keypressControlmain.KeyGroup = AudioConsole.Presentation.UserControls.ControlkeyType_enum.PTA_Controlkeys;
            this.keypressControlmain.Location = new System.Drawing.Point(3, 16);
            this.keypressControlmain.Margin = new System.Windows.Forms.Padding(4);
            this.keypressControlmain.Name = "keypressControlmain";
            this.keypressControlmain.Size = new System.Drawing.Size(344, 271);
            this.keypressControlmain.TabIndex = 37;
            // 
            // groupBox_ControlKeys_ch1
            // 
            this.groupBox_ControlKeys_ch1.Controls.Add(this.keypressControl_CH1);
            this.groupBox_ControlKeys_ch1.Location = new System.Drawing.Point(23, 24);
            this.groupBox_ControlKeys_ch1.Name = "groupBox_ControlKeys_ch1";
            this.groupBox_ControlKeys_ch1.Size = new System.Drawing.Size(350, 290);
            this.groupBox_ControlKeys_ch1.TabIndex = 38;
            this.groupBox_ControlKeys_ch1.TabStop = false;
            this.groupBox_ControlKeys_ch1.Text = "CH1";
            // 
            // keypressControl_CH1
            // 
            this.keypressControl_CH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keypressControl_CH1.KeyGroup = AudioConsole.Presentation.UserControls.ControlkeyType_enum.PTA_Controlkeys;
            this.keypressControl_CH1.Location = new System.Drawing.Point(3, 16);
            this.keypressControl_CH1.Margin = new System.Windows.Forms.Padding(4);
            this.keypressControl_CH1.Name = "keypressControl_CH1";
            this.keypressControl_CH1.Size = new System.Drawing.Size(344, 271);
            this.keypressControl_CH1.TabIndex = 37;
            // 
            // buttonDefaultControlKeys
            // 
            this.buttonDefaultControlKeys.Location = new System.Drawing.Point(588, 514);
            this.buttonDefaultControlKeys.Name = "buttonDefaultControlKeys";
            this.buttonDefaultControlKeys.Size = new System.Drawing.Size(150, 23);
            this.buttonDefaultControlKeys.TabIndex = 36;
            this.buttonDefaultControlKeys.Text = "Set shortcuts to default";
            this.buttonDefaultControlKeys.UseVisualStyleBackColor = true;
            this.buttonDefaultControlKeys.Click += new System.EventHandler(this.buttonDefaultControlKeys_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1126, 642);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Manual hearingtest";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBoxWeber);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.gbMaskingAssistant);
            this.groupBox3.Controls.Add(this.groupBox_CH2);
            this.groupBox3.Controls.Add(this.groupBox_CH1);
            this.groupBox3.Controls.Add(this.groupBox_Masking);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1120, 636);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Startup settings";
            // 
            // groupBoxWeber
            // 
            this.groupBoxWeber.Controls.Add(this.lblStartLvlWeber);
            this.groupBoxWeber.Controls.Add(this.cmbStartFreqWeber);
            this.groupBoxWeber.Controls.Add(this.lblStartLvlWeberVal);
            this.groupBoxWeber.Controls.Add(this.lblStartFreqWeber);
            this.groupBoxWeber.Controls.Add(this.trackBarStartLvlWeber);
            this.groupBoxWeber.Location = new System.Drawing.Point(662, 318);
            this.groupBoxWeber.Name = "groupBoxWeber";
            this.groupBoxWeber.Size = new System.Drawing.Size(452, 125);
            this.groupBoxWeber.TabIndex = 50;
            this.groupBoxWeber.TabStop = false;
            this.groupBoxWeber.Text = "Weber";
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
            this.trackBarStartLvlWeber.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trackBarStartLvlWeber.Location = new System.Drawing.Point(2, 73);
            this.trackBarStartLvlWeber.Maximum = 9;
            this.trackBarStartLvlWeber.Minimum = 1;
            this.trackBarStartLvlWeber.Name = "trackBarStartLvlWeber";
            this.trackBarStartLvlWeber.Size = new System.Drawing.Size(297, 45);
            this.trackBarStartLvlWeber.TabIndex = 45;
            this.trackBarStartLvlWeber.Value = 2;
            this.trackBarStartLvlWeber.ValueChanged += new System.EventHandler(this.trackBarStartLvlWeber_ValueChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.interrupterCheckbox9);
            this.groupBox5.Controls.Add(this.interrupterCheckbox10);
            this.groupBox5.Controls.Add(this.CB_TurnOffTone);
            this.groupBox5.Controls.Add(this.CB_TonePermanentOn);
            this.groupBox5.Controls.Add(this.CB_MouseCursorControl);
            this.groupBox5.Controls.Add(this.TB_CursorOffsetLevel);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.label38);
            this.groupBox5.Controls.Add(this.CB_MoveCursorOffsetDB);
            this.groupBox5.Controls.Add(this.CB_MoveCursorStartDB);
            this.groupBox5.Controls.Add(this.CB_InsertSymbolsManually);
            this.groupBox5.Controls.Add(this.CB_MoveCursorStartFreq);
            this.groupBox5.Location = new System.Drawing.Point(662, 19);
            this.groupBox5.MinimumSize = new System.Drawing.Size(452, 293);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(452, 293);
            this.groupBox5.TabIndex = 49;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cursor Control";
            // 
            // interrupterCheckbox9
            // 
            this.interrupterCheckbox9.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox9.Border_Bottom = false;
            this.interrupterCheckbox9.Border_Left = false;
            this.interrupterCheckbox9.Border_Right = false;
            this.interrupterCheckbox9.Border_Top = false;
            this.interrupterCheckbox9.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox9.Checked = true;
            this.interrupterCheckbox9.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox9.Enabled = false;
            this.interrupterCheckbox9.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.MouseCursor;
            this.interrupterCheckbox9.Location = new System.Drawing.Point(141, 29);
            this.interrupterCheckbox9.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox9.Name = "interrupterCheckbox9";
            this.interrupterCheckbox9.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox9.TabIndex = 59;
            this.interrupterCheckbox9.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // interrupterCheckbox10
            // 
            this.interrupterCheckbox10.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox10.Border_Bottom = false;
            this.interrupterCheckbox10.Border_Left = false;
            this.interrupterCheckbox10.Border_Right = false;
            this.interrupterCheckbox10.Border_Top = false;
            this.interrupterCheckbox10.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox10.Checked = true;
            this.interrupterCheckbox10.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox10.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.ConstantOn;
            this.interrupterCheckbox10.Location = new System.Drawing.Point(141, 51);
            this.interrupterCheckbox10.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox10.Name = "interrupterCheckbox10";
            this.interrupterCheckbox10.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox10.TabIndex = 61;
            this.interrupterCheckbox10.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // CB_TurnOffTone
            // 
            this.CB_TurnOffTone.AutoSize = true;
            this.CB_TurnOffTone.Location = new System.Drawing.Point(34, 73);
            this.CB_TurnOffTone.Name = "CB_TurnOffTone";
            this.CB_TurnOffTone.Size = new System.Drawing.Size(239, 17);
            this.CB_TurnOffTone.TabIndex = 34;
            this.CB_TurnOffTone.Text = "Turn off tone at previously tested frequencies";
            this.CB_TurnOffTone.UseVisualStyleBackColor = true;
            // 
            // CB_TonePermanentOn
            // 
            this.CB_TonePermanentOn.AutoSize = true;
            this.CB_TonePermanentOn.Location = new System.Drawing.Point(12, 51);
            this.CB_TonePermanentOn.Name = "CB_TonePermanentOn";
            this.CB_TonePermanentOn.Size = new System.Drawing.Size(119, 17);
            this.CB_TonePermanentOn.TabIndex = 60;
            this.CB_TonePermanentOn.Text = "Tone permanent on";
            this.CB_TonePermanentOn.UseVisualStyleBackColor = true;
            this.CB_TonePermanentOn.CheckedChanged += new System.EventHandler(this.CB_TonePermanentOn_CheckedChanged);
            // 
            // CB_MouseCursorControl
            // 
            this.CB_MouseCursorControl.AutoSize = true;
            this.CB_MouseCursorControl.Location = new System.Drawing.Point(12, 29);
            this.CB_MouseCursorControl.Name = "CB_MouseCursorControl";
            this.CB_MouseCursorControl.Size = new System.Drawing.Size(125, 17);
            this.CB_MouseCursorControl.TabIndex = 58;
            this.CB_MouseCursorControl.Text = "Mouse cursor control";
            this.CB_MouseCursorControl.UseVisualStyleBackColor = true;
            this.CB_MouseCursorControl.CheckedChanged += new System.EventHandler(this.CB_MouseCursorControl_CheckedChanged);
            // 
            // TB_CursorOffsetLevel
            // 
            this.TB_CursorOffsetLevel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TB_CursorOffsetLevel.Location = new System.Drawing.Point(26, 190);
            this.TB_CursorOffsetLevel.Maximum = 9;
            this.TB_CursorOffsetLevel.Minimum = 3;
            this.TB_CursorOffsetLevel.Name = "TB_CursorOffsetLevel";
            this.TB_CursorOffsetLevel.Size = new System.Drawing.Size(276, 45);
            this.TB_CursorOffsetLevel.TabIndex = 57;
            this.TB_CursorOffsetLevel.Value = 3;
            this.TB_CursorOffsetLevel.ValueChanged += new System.EventHandler(this.TB_CursorOffsetLevel_ValueChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(244, 174);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 13);
            this.label39.TabIndex = 56;
            this.label39.Text = "label39";
            this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;           
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(27, 173);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 13);
            this.label38.TabIndex = 55;
            this.label38.Text = "Offset level";
            // 
            // CB_MoveCursorOffsetDB
            // 
            this.CB_MoveCursorOffsetDB.AutoSize = true;
            this.CB_MoveCursorOffsetDB.Location = new System.Drawing.Point(12, 151);
            this.CB_MoveCursorOffsetDB.Name = "CB_MoveCursorOffsetDB";
            this.CB_MoveCursorOffsetDB.Size = new System.Drawing.Size(262, 17);
            this.CB_MoveCursorOffsetDB.TabIndex = 54;
            this.CB_MoveCursorOffsetDB.Text = "Move Cursor to Offset dB level when freq. change";
            this.CB_MoveCursorOffsetDB.UseVisualStyleBackColor = true;
            this.CB_MoveCursorOffsetDB.CheckedChanged += new System.EventHandler(this.CB_MoveCursorOffsetDB_CheckedChanged);
            // 
            // CB_MoveCursorStartDB
            // 
            this.CB_MoveCursorStartDB.AutoSize = true;
            this.CB_MoveCursorStartDB.BackColor = System.Drawing.Color.Transparent;
            this.CB_MoveCursorStartDB.Location = new System.Drawing.Point(12, 129);
            this.CB_MoveCursorStartDB.Name = "CB_MoveCursorStartDB";
            this.CB_MoveCursorStartDB.Size = new System.Drawing.Size(256, 17);
            this.CB_MoveCursorStartDB.TabIndex = 53;
            this.CB_MoveCursorStartDB.Text = "Move Cursor to Start dB level when freq. change";
            this.CB_MoveCursorStartDB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.CB_MoveCursorStartDB.UseVisualStyleBackColor = false;
            this.CB_MoveCursorStartDB.CheckedChanged += new System.EventHandler(this.CB_MoveCursorStartDB_CheckedChanged);
            // 
            // CB_InsertSymbolsManually
            // 
            this.CB_InsertSymbolsManually.AutoSize = true;
            this.CB_InsertSymbolsManually.Location = new System.Drawing.Point(12, 235);
            this.CB_InsertSymbolsManually.Name = "CB_InsertSymbolsManually";
            this.CB_InsertSymbolsManually.Size = new System.Drawing.Size(136, 17);
            this.CB_InsertSymbolsManually.TabIndex = 52;
            this.CB_InsertSymbolsManually.Text = "Insert symbols manually";
            this.CB_InsertSymbolsManually.UseVisualStyleBackColor = true;
            // 
            // CB_MoveCursorStartFreq
            // 
            this.CB_MoveCursorStartFreq.AutoSize = true;
            this.CB_MoveCursorStartFreq.BackColor = System.Drawing.Color.Transparent;
            this.CB_MoveCursorStartFreq.Location = new System.Drawing.Point(12, 107);
            this.CB_MoveCursorStartFreq.Name = "CB_MoveCursorStartFreq";
            this.CB_MoveCursorStartFreq.Size = new System.Drawing.Size(259, 17);
            this.CB_MoveCursorStartFreq.TabIndex = 33;
            this.CB_MoveCursorStartFreq.Text = "Move Cursor to Start frequency when ear change";
            this.CB_MoveCursorStartFreq.UseVisualStyleBackColor = false;
            // 
            // gbMaskingAssistant
            // 
            this.gbMaskingAssistant.Controls.Add(this.cbMaskingAssistant);
            this.gbMaskingAssistant.Controls.Add(this.tlpMaskingAssistant);
            this.gbMaskingAssistant.Location = new System.Drawing.Point(8, 449);
            this.gbMaskingAssistant.Name = "gbMaskingAssistant";
            this.gbMaskingAssistant.Size = new System.Drawing.Size(648, 175);
            this.gbMaskingAssistant.TabIndex = 48;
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
            this.tlpMaskingAssistant.Controls.Add(this.pnlColumnPlaceholder, 1, 3);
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
            this.tlpMaskingAssistant.Controls.Add(this.lblDB, 12, 1);
            this.tlpMaskingAssistant.Controls.Add(this.lblDB2, 12, 2);
            this.tlpMaskingAssistant.Controls.Add(this.lblDB3, 12, 3);
            this.tlpMaskingAssistant.Controls.Add(this.lblBone, 0, 3);
            this.tlpMaskingAssistant.Controls.Add(this.txtBone, 11, 3);
            this.tlpMaskingAssistant.Controls.Add(this.lblHz, 12, 0);
            this.tlpMaskingAssistant.Location = new System.Drawing.Point(9, 42);
            this.tlpMaskingAssistant.Name = "tlpMaskingAssistant";
            this.tlpMaskingAssistant.RowCount = 4;
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMaskingAssistant.Size = new System.Drawing.Size(639, 121);
            this.tlpMaskingAssistant.TabIndex = 0;
            // 
            // pnlColumnPlaceholder
            // 
            this.pnlColumnPlaceholder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlColumnPlaceholder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlpMaskingAssistant.SetColumnSpan(this.pnlColumnPlaceholder, 10);
            this.pnlColumnPlaceholder.Location = new System.Drawing.Point(118, 95);
            this.pnlColumnPlaceholder.Name = "pnlColumnPlaceholder";
            this.pnlColumnPlaceholder.Size = new System.Drawing.Size(444, 20);
            this.pnlColumnPlaceholder.TabIndex = 40;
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
            // lblDB
            // 
            this.lblDB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new System.Drawing.Point(613, 38);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(20, 13);
            this.lblDB.TabIndex = 35;
            this.lblDB.Text = "dB";
            // 
            // lblDB2
            // 
            this.lblDB2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB2.AutoSize = true;
            this.lblDB2.Location = new System.Drawing.Point(613, 68);
            this.lblDB2.Name = "lblDB2";
            this.lblDB2.Size = new System.Drawing.Size(20, 13);
            this.lblDB2.TabIndex = 36;
            this.lblDB2.Text = "dB";
            // 
            // lblDB3
            // 
            this.lblDB3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDB3.AutoSize = true;
            this.lblDB3.Location = new System.Drawing.Point(613, 99);
            this.lblDB3.Name = "lblDB3";
            this.lblDB3.Size = new System.Drawing.Size(20, 13);
            this.lblDB3.TabIndex = 37;
            this.lblDB3.Text = "dB";
            // 
            // lblBone
            // 
            this.lblBone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBone.AutoSize = true;
            this.lblBone.Location = new System.Drawing.Point(3, 99);
            this.lblBone.Name = "lblBone";
            this.lblBone.Size = new System.Drawing.Size(84, 13);
            this.lblBone.TabIndex = 38;
            this.lblBone.Text = "Bone Conductor";
            // 
            // txtBone
            // 
            this.txtBone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBone.Location = new System.Drawing.Point(568, 95);
            this.txtBone.MaxLength = 2;
            this.txtBone.Name = "txtBone";
            this.txtBone.Size = new System.Drawing.Size(39, 20);
            this.txtBone.TabIndex = 39;
            this.txtBone.Text = "10";
            this.txtBone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBone.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtBone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxes_KeyPress);
            // 
            // lblHz
            // 
            this.lblHz.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblHz.AutoSize = true;
            this.lblHz.Location = new System.Drawing.Point(613, 17);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(20, 13);
            this.lblHz.TabIndex = 41;
            this.lblHz.Text = "Hz";
            // 
            // groupBox_CH2
            // 
            this.groupBox_CH2.Controls.Add(this.cbMask20dBOffset);
            this.groupBox_CH2.Controls.Add(this.interrupterCheckbox8);
            this.groupBox_CH2.Controls.Add(this.CB_normal_intr_stenger);
            this.groupBox_CH2.Controls.Add(this.interrupterCheckbox5);
            this.groupBox_CH2.Controls.Add(this.CB_CH2_TonePermanentOnStartup);
            this.groupBox_CH2.Controls.Add(this.interrupterCheckbox6);
            this.groupBox_CH2.Controls.Add(this.CB_CH2_Pulse);
            this.groupBox_CH2.Controls.Add(this.interrupterCheckbox7);
            this.groupBox_CH2.Controls.Add(this.CB_CH2_normal_intr);
            this.groupBox_CH2.Controls.Add(this.CH2_startlevelAtt);
            this.groupBox_CH2.Location = new System.Drawing.Point(390, 19);
            this.groupBox_CH2.Name = "groupBox_CH2";
            this.groupBox_CH2.Size = new System.Drawing.Size(266, 293);
            this.groupBox_CH2.TabIndex = 47;
            this.groupBox_CH2.TabStop = false;
            this.groupBox_CH2.Text = "CH2";
            // 
            // cbMask20dBOffset
            // 
            this.cbMask20dBOffset.AutoSize = true;
            this.cbMask20dBOffset.Location = new System.Drawing.Point(170, 87);
            this.cbMask20dBOffset.Name = "cbMask20dBOffset";
            this.cbMask20dBOffset.Size = new System.Drawing.Size(83, 17);
            this.cbMask20dBOffset.TabIndex = 46;
            this.cbMask20dBOffset.Text = "20 dB offset";
            this.cbMask20dBOffset.UseVisualStyleBackColor = true;
            this.cbMask20dBOffset.Visible = false;
            // 
            // interrupterCheckbox8
            // 
            this.interrupterCheckbox8.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox8.Border_Bottom = false;
            this.interrupterCheckbox8.Border_Left = false;
            this.interrupterCheckbox8.Border_Right = false;
            this.interrupterCheckbox8.Border_Top = false;
            this.interrupterCheckbox8.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox8.Checked = true;
            this.interrupterCheckbox8.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox8.Enabled = false;
            this.interrupterCheckbox8.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.Ch1_CH2;
            this.interrupterCheckbox8.Location = new System.Drawing.Point(8, 170);
            this.interrupterCheckbox8.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox8.Name = "interrupterCheckbox8";
            this.interrupterCheckbox8.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox8.TabIndex = 59;
            this.interrupterCheckbox8.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.interrupterCheckbox8.Visible = false;
            // 
            // CB_normal_intr_stenger
            // 
            this.CB_normal_intr_stenger.AutoSize = true;
            this.CB_normal_intr_stenger.Location = new System.Drawing.Point(42, 169);
            this.CB_normal_intr_stenger.Name = "CB_normal_intr_stenger";
            this.CB_normal_intr_stenger.Size = new System.Drawing.Size(59, 17);
            this.CB_normal_intr_stenger.TabIndex = 58;
            this.CB_normal_intr_stenger.Text = "Normal";
            this.CB_normal_intr_stenger.UseVisualStyleBackColor = true;
            this.CB_normal_intr_stenger.Visible = false;
            // 
            // interrupterCheckbox5
            // 
            this.interrupterCheckbox5.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox5.Border_Bottom = false;
            this.interrupterCheckbox5.Border_Left = false;
            this.interrupterCheckbox5.Border_Right = false;
            this.interrupterCheckbox5.Border_Top = false;
            this.interrupterCheckbox5.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox5.Checked = true;
            this.interrupterCheckbox5.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox5.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.ConstantOn;
            this.interrupterCheckbox5.Location = new System.Drawing.Point(8, 236);
            this.interrupterCheckbox5.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox5.Name = "interrupterCheckbox5";
            this.interrupterCheckbox5.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox5.TabIndex = 57;
            this.interrupterCheckbox5.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.interrupterCheckbox5.Visible = false;
            // 
            // CB_CH2_TonePermanentOnStartup
            // 
            this.CB_CH2_TonePermanentOnStartup.AutoSize = true;
            this.CB_CH2_TonePermanentOnStartup.Location = new System.Drawing.Point(42, 235);
            this.CB_CH2_TonePermanentOnStartup.Name = "CB_CH2_TonePermanentOnStartup";
            this.CB_CH2_TonePermanentOnStartup.Size = new System.Drawing.Size(166, 17);
            this.CB_CH2_TonePermanentOnStartup.TabIndex = 56;
            this.CB_CH2_TonePermanentOnStartup.Text = "Tone permanent on at startup";
            this.CB_CH2_TonePermanentOnStartup.UseVisualStyleBackColor = true;
            this.CB_CH2_TonePermanentOnStartup.Visible = false;
            // 
            // interrupterCheckbox6
            // 
            this.interrupterCheckbox6.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox6.Border_Bottom = false;
            this.interrupterCheckbox6.Border_Left = false;
            this.interrupterCheckbox6.Border_Right = false;
            this.interrupterCheckbox6.Border_Top = false;
            this.interrupterCheckbox6.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox6.Checked = true;
            this.interrupterCheckbox6.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox6.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.pulse;
            this.interrupterCheckbox6.Location = new System.Drawing.Point(8, 214);
            this.interrupterCheckbox6.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox6.Name = "interrupterCheckbox6";
            this.interrupterCheckbox6.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox6.TabIndex = 55;
            this.interrupterCheckbox6.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.interrupterCheckbox6.Visible = false;
            // 
            // CB_CH2_Pulse
            // 
            this.CB_CH2_Pulse.AutoSize = true;
            this.CB_CH2_Pulse.Location = new System.Drawing.Point(42, 213);
            this.CB_CH2_Pulse.Name = "CB_CH2_Pulse";
            this.CB_CH2_Pulse.Size = new System.Drawing.Size(52, 17);
            this.CB_CH2_Pulse.TabIndex = 54;
            this.CB_CH2_Pulse.Text = "Pulse";
            this.CB_CH2_Pulse.UseVisualStyleBackColor = true;
            this.CB_CH2_Pulse.Visible = false;
            // 
            // interrupterCheckbox7
            // 
            this.interrupterCheckbox7.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox7.Border_Bottom = false;
            this.interrupterCheckbox7.Border_Left = false;
            this.interrupterCheckbox7.Border_Right = false;
            this.interrupterCheckbox7.Border_Top = false;
            this.interrupterCheckbox7.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox7.Checked = true;
            this.interrupterCheckbox7.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox7.Enabled = false;
            this.interrupterCheckbox7.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.steady;
            this.interrupterCheckbox7.Location = new System.Drawing.Point(8, 192);
            this.interrupterCheckbox7.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox7.Name = "interrupterCheckbox7";
            this.interrupterCheckbox7.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox7.TabIndex = 53;
            this.interrupterCheckbox7.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            this.interrupterCheckbox7.Visible = false;
            // 
            // CB_CH2_normal_intr
            // 
            this.CB_CH2_normal_intr.AutoSize = true;
            this.CB_CH2_normal_intr.Location = new System.Drawing.Point(42, 191);
            this.CB_CH2_normal_intr.Name = "CB_CH2_normal_intr";
            this.CB_CH2_normal_intr.Size = new System.Drawing.Size(59, 17);
            this.CB_CH2_normal_intr.TabIndex = 52;
            this.CB_CH2_normal_intr.Text = "Normal";
            this.CB_CH2_normal_intr.UseVisualStyleBackColor = true;
            this.CB_CH2_normal_intr.Visible = false;
            // 
            // CH2_startlevelAtt
            // 
            this.CH2_startlevelAtt.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CH2_startlevelAtt.DivideShownResult = 1;
            this.CH2_startlevelAtt.DivideValue = 1;
            this.CH2_startlevelAtt.Location = new System.Drawing.Point(1, 20);
            this.CH2_startlevelAtt.Margin = new System.Windows.Forms.Padding(4);
            this.CH2_startlevelAtt.MaxVal = 60;
            this.CH2_startlevelAtt.MinVal = 0;
            this.CH2_startlevelAtt.Name = "CH2_startlevelAtt";
            this.CH2_startlevelAtt.Size = new System.Drawing.Size(259, 60);
            this.CH2_startlevelAtt.StepSize = 5;
            this.CH2_startlevelAtt.TabIndex = 44;
            this.CH2_startlevelAtt.TextString = "Start level att.";
            this.CH2_startlevelAtt.Value = 0;
            this.CH2_startlevelAtt.ValueDecimal = 0D;
            this.CH2_startlevelAtt.ValueString = " dB";
            // 
            // groupBox_CH1
            // 
            this.groupBox_CH1.Controls.Add(this.interrupterCheckbox4);
            this.groupBox_CH1.Controls.Add(this.CB_CH1_TonePermanentOnStartup);
            this.groupBox_CH1.Controls.Add(this.interrupterCheckbox3);
            this.groupBox_CH1.Controls.Add(this.CB_CH1_Pulse);
            this.groupBox_CH1.Controls.Add(this.interrupterCheckbox2);
            this.groupBox_CH1.Controls.Add(this.CB_CH1_normal_intr);
            this.groupBox_CH1.Controls.Add(this.interrupterCheckbox1);
            this.groupBox_CH1.Controls.Add(this.CB_TestEarStartUp);
            this.groupBox_CH1.Controls.Add(this.label12);
            this.groupBox_CH1.Controls.Add(this.groupBox_FixedToneLength);
            this.groupBox_CH1.Controls.Add(this.CB_StartFrequency);
            this.groupBox_CH1.Controls.Add(this.CB_MouseCursorControlStartup);
            this.groupBox_CH1.Controls.Add(this.label13);
            this.groupBox_CH1.Controls.Add(this.CH1_startlevelAtt);
            this.groupBox_CH1.Location = new System.Drawing.Point(8, 17);
            this.groupBox_CH1.Name = "groupBox_CH1";
            this.groupBox_CH1.Size = new System.Drawing.Size(376, 426);
            this.groupBox_CH1.TabIndex = 46;
            this.groupBox_CH1.TabStop = false;
            this.groupBox_CH1.Text = "CH1";
            // 
            // interrupterCheckbox4
            // 
            this.interrupterCheckbox4.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox4.Border_Bottom = false;
            this.interrupterCheckbox4.Border_Left = false;
            this.interrupterCheckbox4.Border_Right = false;
            this.interrupterCheckbox4.Border_Top = false;
            this.interrupterCheckbox4.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox4.Checked = true;
            this.interrupterCheckbox4.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox4.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.ConstantOn;
            this.interrupterCheckbox4.Location = new System.Drawing.Point(5, 236);
            this.interrupterCheckbox4.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox4.Name = "interrupterCheckbox4";
            this.interrupterCheckbox4.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox4.TabIndex = 51;
            this.interrupterCheckbox4.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // CB_CH1_TonePermanentOnStartup
            // 
            this.CB_CH1_TonePermanentOnStartup.AutoSize = true;
            this.CB_CH1_TonePermanentOnStartup.Location = new System.Drawing.Point(39, 235);
            this.CB_CH1_TonePermanentOnStartup.Name = "CB_CH1_TonePermanentOnStartup";
            this.CB_CH1_TonePermanentOnStartup.Size = new System.Drawing.Size(166, 17);
            this.CB_CH1_TonePermanentOnStartup.TabIndex = 50;
            this.CB_CH1_TonePermanentOnStartup.Text = "Tone permanent on at startup";
            this.CB_CH1_TonePermanentOnStartup.UseVisualStyleBackColor = true;
            this.CB_CH1_TonePermanentOnStartup.CheckedChanged += new System.EventHandler(this.CB_CH1_TonePermanentOnStartup_CheckedChanged);
            // 
            // interrupterCheckbox3
            // 
            this.interrupterCheckbox3.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox3.Border_Bottom = false;
            this.interrupterCheckbox3.Border_Left = false;
            this.interrupterCheckbox3.Border_Right = false;
            this.interrupterCheckbox3.Border_Top = false;
            this.interrupterCheckbox3.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox3.Checked = true;
            this.interrupterCheckbox3.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox3.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.pulse;
            this.interrupterCheckbox3.Location = new System.Drawing.Point(5, 214);
            this.interrupterCheckbox3.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox3.Name = "interrupterCheckbox3";
            this.interrupterCheckbox3.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox3.TabIndex = 49;
            this.interrupterCheckbox3.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // CB_CH1_Pulse
            // 
            this.CB_CH1_Pulse.AutoSize = true;
            this.CB_CH1_Pulse.Location = new System.Drawing.Point(39, 213);
            this.CB_CH1_Pulse.Name = "CB_CH1_Pulse";
            this.CB_CH1_Pulse.Size = new System.Drawing.Size(52, 17);
            this.CB_CH1_Pulse.TabIndex = 48;
            this.CB_CH1_Pulse.Text = "Pulse";
            this.CB_CH1_Pulse.UseVisualStyleBackColor = true;
            this.CB_CH1_Pulse.CheckedChanged += new System.EventHandler(this.CB_CH1_Pulse_CheckedChanged);
            // 
            // interrupterCheckbox2
            // 
            this.interrupterCheckbox2.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox2.Border_Bottom = false;
            this.interrupterCheckbox2.Border_Left = false;
            this.interrupterCheckbox2.Border_Right = false;
            this.interrupterCheckbox2.Border_Top = false;
            this.interrupterCheckbox2.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox2.Checked = true;
            this.interrupterCheckbox2.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox2.Enabled = false;
            this.interrupterCheckbox2.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.steady;
            this.interrupterCheckbox2.Location = new System.Drawing.Point(5, 192);
            this.interrupterCheckbox2.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox2.Name = "interrupterCheckbox2";
            this.interrupterCheckbox2.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox2.TabIndex = 47;
            this.interrupterCheckbox2.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // CB_CH1_normal_intr
            // 
            this.CB_CH1_normal_intr.AutoSize = true;
            this.CB_CH1_normal_intr.Location = new System.Drawing.Point(39, 191);
            this.CB_CH1_normal_intr.Name = "CB_CH1_normal_intr";
            this.CB_CH1_normal_intr.Size = new System.Drawing.Size(59, 17);
            this.CB_CH1_normal_intr.TabIndex = 46;
            this.CB_CH1_normal_intr.Text = "Normal";
            this.CB_CH1_normal_intr.UseVisualStyleBackColor = true;
            this.CB_CH1_normal_intr.CheckedChanged += new System.EventHandler(this.CB_normal_intr_CheckedChanged);
            // 
            // interrupterCheckbox1
            // 
            this.interrupterCheckbox1.BackColor = System.Drawing.Color.Black;
            this.interrupterCheckbox1.Border_Bottom = false;
            this.interrupterCheckbox1.Border_Left = false;
            this.interrupterCheckbox1.Border_Right = false;
            this.interrupterCheckbox1.Border_Top = false;
            this.interrupterCheckbox1.ButtonStyle = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationStyle.normal;
            this.interrupterCheckbox1.Checked = true;
            this.interrupterCheckbox1.CheckedBackgroundColor = System.Drawing.Color.Transparent;
            this.interrupterCheckbox1.Enabled = false;
            this.interrupterCheckbox1.Icon = AudioConsole.Presentation.UserControls.InterupterCheckbox.PresentationIcon.MouseCursor;
            this.interrupterCheckbox1.Location = new System.Drawing.Point(5, 170);
            this.interrupterCheckbox1.Margin = new System.Windows.Forms.Padding(4);
            this.interrupterCheckbox1.Name = "interrupterCheckbox1";
            this.interrupterCheckbox1.Size = new System.Drawing.Size(34, 16);
            this.interrupterCheckbox1.TabIndex = 45;
            this.interrupterCheckbox1.UnCheckedBackgroundColor = System.Drawing.Color.Black;
            // 
            // CB_TestEarStartUp
            // 
            this.CB_TestEarStartUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TestEarStartUp.FormattingEnabled = true;
            this.CB_TestEarStartUp.Location = new System.Drawing.Point(156, 120);
            this.CB_TestEarStartUp.Name = "CB_TestEarStartUp";
            this.CB_TestEarStartUp.Size = new System.Drawing.Size(119, 21);
            this.CB_TestEarStartUp.TabIndex = 44;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Start frequency";
            // 
            // groupBox_FixedToneLength
            // 
            this.groupBox_FixedToneLength.Controls.Add(this.CH1_fixedToneLength);
            this.groupBox_FixedToneLength.Controls.Add(this.CB_FixedToneLength);
            this.groupBox_FixedToneLength.Location = new System.Drawing.Point(11, 301);
            this.groupBox_FixedToneLength.Name = "groupBox_FixedToneLength";
            this.groupBox_FixedToneLength.Size = new System.Drawing.Size(352, 109);
            this.groupBox_FixedToneLength.TabIndex = 40;
            this.groupBox_FixedToneLength.TabStop = false;
            this.groupBox_FixedToneLength.Text = "Fixed Tone Length";
            this.groupBox_FixedToneLength.Visible = false;
            // 
            // CH1_fixedToneLength
            // 
            this.CH1_fixedToneLength.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CH1_fixedToneLength.DivideShownResult = 1000;
            this.CH1_fixedToneLength.DivideValue = 1000;
            this.CH1_fixedToneLength.Location = new System.Drawing.Point(9, 45);
            this.CH1_fixedToneLength.Margin = new System.Windows.Forms.Padding(4);
            this.CH1_fixedToneLength.MaxVal = 2500;
            this.CH1_fixedToneLength.MinVal = 300;
            this.CH1_fixedToneLength.Name = "CH1_fixedToneLength";
            this.CH1_fixedToneLength.Size = new System.Drawing.Size(337, 60);
            this.CH1_fixedToneLength.StepSize = 100;
            this.CH1_fixedToneLength.TabIndex = 46;
            this.CH1_fixedToneLength.TextString = "Tone Length in seconds:";
            this.CH1_fixedToneLength.Value = 300;
            this.CH1_fixedToneLength.ValueDecimal = 0.3D;
            this.CH1_fixedToneLength.ValueString = " s.";
            // 
            // CB_FixedToneLength
            // 
            this.CB_FixedToneLength.AutoSize = true;
            this.CB_FixedToneLength.Location = new System.Drawing.Point(9, 19);
            this.CB_FixedToneLength.Name = "CB_FixedToneLength";
            this.CB_FixedToneLength.Size = new System.Drawing.Size(115, 17);
            this.CB_FixedToneLength.TabIndex = 30;
            this.CB_FixedToneLength.Text = "Fixed Tone Length";
            this.CB_FixedToneLength.UseVisualStyleBackColor = true;
            this.CB_FixedToneLength.CheckedChanged += new System.EventHandler(this.CB_FixedToneLength_CheckedChanged);
            // 
            // CB_StartFrequency
            // 
            this.CB_StartFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_StartFrequency.FormattingEnabled = true;
            this.CB_StartFrequency.Location = new System.Drawing.Point(156, 93);
            this.CB_StartFrequency.Name = "CB_StartFrequency";
            this.CB_StartFrequency.Size = new System.Drawing.Size(119, 21);
            this.CB_StartFrequency.TabIndex = 1;
            // 
            // CB_MouseCursorControlStartup
            // 
            this.CB_MouseCursorControlStartup.AutoSize = true;
            this.CB_MouseCursorControlStartup.Location = new System.Drawing.Point(39, 169);
            this.CB_MouseCursorControlStartup.Name = "CB_MouseCursorControlStartup";
            this.CB_MouseCursorControlStartup.Size = new System.Drawing.Size(172, 17);
            this.CB_MouseCursorControlStartup.TabIndex = 31;
            this.CB_MouseCursorControlStartup.Text = "Mouse cursor control at startup";
            this.CB_MouseCursorControlStartup.UseVisualStyleBackColor = true;
            this.CB_MouseCursorControlStartup.CheckedChanged += new System.EventHandler(this.CB_MouseCursorControlStartup_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 123);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Test ear at startup";
            // 
            // CH1_startlevelAtt
            // 
            this.CH1_startlevelAtt.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CH1_startlevelAtt.DivideShownResult = 1;
            this.CH1_startlevelAtt.DivideValue = 1;
            this.CH1_startlevelAtt.Location = new System.Drawing.Point(2, 22);
            this.CH1_startlevelAtt.Margin = new System.Windows.Forms.Padding(4);
            this.CH1_startlevelAtt.MaxVal = 60;
            this.CH1_startlevelAtt.MinVal = -10;
            this.CH1_startlevelAtt.Name = "CH1_startlevelAtt";
            this.CH1_startlevelAtt.Size = new System.Drawing.Size(361, 60);
            this.CH1_startlevelAtt.StepSize = 5;
            this.CH1_startlevelAtt.TabIndex = 43;
            this.CH1_startlevelAtt.TextString = "Start level att.";
            this.CH1_startlevelAtt.Value = 0;
            this.CH1_startlevelAtt.ValueDecimal = 0D;
            this.CH1_startlevelAtt.ValueString = " dB";
            // 
            // groupBox_Masking
            // 
            this.groupBox_Masking.Controls.Add(this.label27);
            this.groupBox_Masking.Controls.Add(this.label28);
            this.groupBox_Masking.Controls.Add(this.TB_StartLevelAttMasking);
            this.groupBox_Masking.Location = new System.Drawing.Point(391, 318);
            this.groupBox_Masking.Name = "groupBox_Masking";
            this.groupBox_Masking.Size = new System.Drawing.Size(265, 125);
            this.groupBox_Masking.TabIndex = 41;
            this.groupBox_Masking.TabStop = false;
            this.groupBox_Masking.Text = "Masking";
            this.groupBox_Masking.Visible = false;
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
            this.label28.Location = new System.Drawing.Point(196, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 13);
            this.label28.TabIndex = 44;
            this.label28.Text = "label28";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TB_StartLevelAttMasking
            // 
            this.TB_StartLevelAttMasking.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TB_StartLevelAttMasking.Location = new System.Drawing.Point(4, 38);
            this.TB_StartLevelAttMasking.Maximum = 15;
            this.TB_StartLevelAttMasking.Minimum = 3;
            this.TB_StartLevelAttMasking.Name = "TB_StartLevelAttMasking";
            this.TB_StartLevelAttMasking.Size = new System.Drawing.Size(250, 45);
            this.TB_StartLevelAttMasking.TabIndex = 43;
            this.TB_StartLevelAttMasking.Value = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1126, 642);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Automatic hearingtest";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox_PatientAnswer);
            this.groupBox1.Controls.Add(this.autoTest_dropdown1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.Aut_MinLevel);
            this.groupBox1.Controls.Add(this.Aut_MaxLevel);
            this.groupBox1.Controls.Add(this.Aut_StartLevel);
            this.groupBox1.Controls.Add(this.Aut_MaxRndInterval);
            this.groupBox1.Controls.Add(this.Aut_MinRndInterval);
            this.groupBox1.Controls.Add(this.Aut_ResponseTime);
            this.groupBox1.Controls.Add(this.Aut_Tonelength);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1118, 626);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup settings";
            // 
            // groupBox_PatientAnswer
            // 
            this.groupBox_PatientAnswer.Controls.Add(this.radioButton3of4);
            this.groupBox_PatientAnswer.Controls.Add(this.radioButton2of3);
            this.groupBox_PatientAnswer.Location = new System.Drawing.Point(414, 419);
            this.groupBox_PatientAnswer.Name = "groupBox_PatientAnswer";
            this.groupBox_PatientAnswer.Size = new System.Drawing.Size(282, 69);
            this.groupBox_PatientAnswer.TabIndex = 61;
            this.groupBox_PatientAnswer.TabStop = false;
            this.groupBox_PatientAnswer.Text = "Answer of patient to confirm";
            // 
            // radioButton3of4
            // 
            this.radioButton3of4.AutoSize = true;
            this.radioButton3of4.Location = new System.Drawing.Point(9, 42);
            this.radioButton3of4.Name = "radioButton3of4";
            this.radioButton3of4.Size = new System.Drawing.Size(52, 17);
            this.radioButton3of4.TabIndex = 40;
            this.radioButton3of4.TabStop = true;
            this.radioButton3of4.Text = "3 of 4";
            this.radioButton3of4.UseVisualStyleBackColor = true;
            // 
            // radioButton2of3
            // 
            this.radioButton2of3.AutoSize = true;
            this.radioButton2of3.Location = new System.Drawing.Point(9, 19);
            this.radioButton2of3.Name = "radioButton2of3";
            this.radioButton2of3.Size = new System.Drawing.Size(52, 17);
            this.radioButton2of3.TabIndex = 39;
            this.radioButton2of3.TabStop = true;
            this.radioButton2of3.Text = "2 of 3";
            this.radioButton2of3.UseVisualStyleBackColor = true;
            // 
            // autoTest_dropdown1
            // 
            this.autoTest_dropdown1.Location = new System.Drawing.Point(134, 35);
            this.autoTest_dropdown1.Margin = new System.Windows.Forms.Padding(4);
            this.autoTest_dropdown1.MouseClickEnabled = true;
            this.autoTest_dropdown1.Name = "autoTest_dropdown1";
            this.autoTest_dropdown1.Size = new System.Drawing.Size(173, 25);
            this.autoTest_dropdown1.TabIndex = 60;
            this.autoTest_dropdown1.TestIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 59;
            this.label1.Text = "Automatic Test";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pictureBox2.Location = new System.Drawing.Point(414, 77);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(282, 138);
            this.pictureBox2.TabIndex = 58;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pictureBox1.Location = new System.Drawing.Point(25, 77);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(282, 138);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // Aut_MinLevel
            // 
            this.Aut_MinLevel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_MinLevel.DivideShownResult = 1;
            this.Aut_MinLevel.DivideValue = 1;
            this.Aut_MinLevel.Location = new System.Drawing.Point(410, 353);
            this.Aut_MinLevel.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_MinLevel.MaxVal = 30;
            this.Aut_MinLevel.MinVal = -10;
            this.Aut_MinLevel.Name = "Aut_MinLevel";
            this.Aut_MinLevel.Size = new System.Drawing.Size(286, 60);
            this.Aut_MinLevel.StepSize = 5;
            this.Aut_MinLevel.TabIndex = 54;
            this.Aut_MinLevel.TextString = "Min. Level";
            this.Aut_MinLevel.Value = 0;
            this.Aut_MinLevel.ValueDecimal = 0D;
            this.Aut_MinLevel.ValueString = " dB";
            this.Aut_MinLevel.ValueChanged += new System.EventHandler(this.Aut_MinLevel_ValueChanged);
            // 
            // Aut_MaxLevel
            // 
            this.Aut_MaxLevel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_MaxLevel.DivideShownResult = 1;
            this.Aut_MaxLevel.DivideValue = 1;
            this.Aut_MaxLevel.Location = new System.Drawing.Point(410, 287);
            this.Aut_MaxLevel.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_MaxLevel.MaxVal = 95;
            this.Aut_MaxLevel.MinVal = 40;
            this.Aut_MaxLevel.Name = "Aut_MaxLevel";
            this.Aut_MaxLevel.Size = new System.Drawing.Size(286, 60);
            this.Aut_MaxLevel.StepSize = 5;
            this.Aut_MaxLevel.TabIndex = 53;
            this.Aut_MaxLevel.TextString = "Max. Level";
            this.Aut_MaxLevel.Value = 80;
            this.Aut_MaxLevel.ValueDecimal = 80D;
            this.Aut_MaxLevel.ValueString = " dB";
            this.Aut_MaxLevel.ValueChanged += new System.EventHandler(this.Aut_MaxLevel_ValueChanged);
            // 
            // Aut_StartLevel
            // 
            this.Aut_StartLevel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_StartLevel.DivideShownResult = 1;
            this.Aut_StartLevel.DivideValue = 1;
            this.Aut_StartLevel.Location = new System.Drawing.Point(410, 221);
            this.Aut_StartLevel.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_StartLevel.MaxVal = 60;
            this.Aut_StartLevel.MinVal = -10;
            this.Aut_StartLevel.Name = "Aut_StartLevel";
            this.Aut_StartLevel.Size = new System.Drawing.Size(286, 60);
            this.Aut_StartLevel.StepSize = 5;
            this.Aut_StartLevel.TabIndex = 52;
            this.Aut_StartLevel.TextString = "Start level att.";
            this.Aut_StartLevel.Value = 0;
            this.Aut_StartLevel.ValueDecimal = 0D;
            this.Aut_StartLevel.ValueString = " dB";
            this.Aut_StartLevel.ValueChanged += new System.EventHandler(this.Aut_StartLevel_ValueChanged);
            // 
            // Aut_MaxRndInterval
            // 
            this.Aut_MaxRndInterval.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_MaxRndInterval.DivideShownResult = 1000;
            this.Aut_MaxRndInterval.DivideValue = 1000;
            this.Aut_MaxRndInterval.Location = new System.Drawing.Point(34, 419);
            this.Aut_MaxRndInterval.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_MaxRndInterval.MaxVal = 7000;
            this.Aut_MaxRndInterval.MinVal = 0;
            this.Aut_MaxRndInterval.Name = "Aut_MaxRndInterval";
            this.Aut_MaxRndInterval.Size = new System.Drawing.Size(262, 60);
            this.Aut_MaxRndInterval.StepSize = 1000;
            this.Aut_MaxRndInterval.TabIndex = 51;
            this.Aut_MaxRndInterval.TextString = "Max. Random Interval";
            this.Aut_MaxRndInterval.Value = 2000;
            this.Aut_MaxRndInterval.ValueDecimal = 2D;
            this.Aut_MaxRndInterval.ValueString = " s.";
            this.Aut_MaxRndInterval.ValueChanged += new System.EventHandler(this.Aut_MaxRndInterval_ValueChanged);
            // 
            // Aut_MinRndInterval
            // 
            this.Aut_MinRndInterval.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_MinRndInterval.DivideShownResult = 1000;
            this.Aut_MinRndInterval.DivideValue = 1000;
            this.Aut_MinRndInterval.Location = new System.Drawing.Point(34, 353);
            this.Aut_MinRndInterval.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_MinRndInterval.MaxVal = 7000;
            this.Aut_MinRndInterval.MinVal = 0;
            this.Aut_MinRndInterval.Name = "Aut_MinRndInterval";
            this.Aut_MinRndInterval.Size = new System.Drawing.Size(262, 60);
            this.Aut_MinRndInterval.StepSize = 1000;
            this.Aut_MinRndInterval.TabIndex = 50;
            this.Aut_MinRndInterval.TextString = "Min. Random Interval";
            this.Aut_MinRndInterval.Value = 2000;
            this.Aut_MinRndInterval.ValueDecimal = 2D;
            this.Aut_MinRndInterval.ValueString = " s.";
            this.Aut_MinRndInterval.ValueChanged += new System.EventHandler(this.Aut_MinRndInterval_ValueChanged);
            // 
            // Aut_ResponseTime
            // 
            this.Aut_ResponseTime.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_ResponseTime.DivideShownResult = 1000;
            this.Aut_ResponseTime.DivideValue = 1000;
            this.Aut_ResponseTime.Location = new System.Drawing.Point(34, 287);
            this.Aut_ResponseTime.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_ResponseTime.MaxVal = 7000;
            this.Aut_ResponseTime.MinVal = 1000;
            this.Aut_ResponseTime.Name = "Aut_ResponseTime";
            this.Aut_ResponseTime.Size = new System.Drawing.Size(262, 60);
            this.Aut_ResponseTime.StepSize = 1000;
            this.Aut_ResponseTime.TabIndex = 48;
            this.Aut_ResponseTime.TextString = "Response Time:";
            this.Aut_ResponseTime.Value = 1000;
            this.Aut_ResponseTime.ValueDecimal = 1D;
            this.Aut_ResponseTime.ValueString = " s.";
            this.Aut_ResponseTime.ValueChanged += new System.EventHandler(this.Aut_ResponseTime_ValueChanged);
            // 
            // Aut_Tonelength
            // 
            this.Aut_Tonelength.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Aut_Tonelength.DivideShownResult = 1000;
            this.Aut_Tonelength.DivideValue = 1000;
            this.Aut_Tonelength.Location = new System.Drawing.Point(34, 221);
            this.Aut_Tonelength.Margin = new System.Windows.Forms.Padding(4);
            this.Aut_Tonelength.MaxVal = 2500;
            this.Aut_Tonelength.MinVal = 300;
            this.Aut_Tonelength.Name = "Aut_Tonelength";
            this.Aut_Tonelength.Size = new System.Drawing.Size(262, 60);
            this.Aut_Tonelength.StepSize = 100;
            this.Aut_Tonelength.TabIndex = 47;
            this.Aut_Tonelength.TextString = "Tone Length in seconds:";
            this.Aut_Tonelength.Value = 300;
            this.Aut_Tonelength.ValueDecimal = 0.3D;
            this.Aut_Tonelength.ValueString = " s.";
            this.Aut_Tonelength.ValueChanged += new System.EventHandler(this.Aut_Tonelenght_ValueChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.87182F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.12818F));
            this.tableLayoutPanel5.Controls.Add(this.cb_SetNotHeardSymbol, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblSetNotHeardNote, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 603);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(983, 30);
            this.tableLayoutPanel5.TabIndex = 27;
            // 
            // lblSetNotHeardNote
            // 
            this.lblSetNotHeardNote.AutoSize = true;
            this.lblSetNotHeardNote.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSetNotHeardNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetNotHeardNote.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSetNotHeardNote.Location = new System.Drawing.Point(217, 0);
            this.lblSetNotHeardNote.Name = "lblSetNotHeardNote";
            this.lblSetNotHeardNote.Size = new System.Drawing.Size(238, 30);
            this.lblSetNotHeardNote.TabIndex = 53;
            this.lblSetNotHeardNote.Text = "Please note: this setting will disable the patient response.";
            this.lblSetNotHeardNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_SetNotHeardSymbol
            // 
            this.cb_SetNotHeardSymbol.AutoSize = true;
            this.cb_SetNotHeardSymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.cb_SetNotHeardSymbol.Location = new System.Drawing.Point(3, 3);
            this.cb_SetNotHeardSymbol.Name = "cb_SetNotHeardSymbol";
            this.cb_SetNotHeardSymbol.Size = new System.Drawing.Size(159, 24);
            this.cb_SetNotHeardSymbol.TabIndex = 54;
            this.cb_SetNotHeardSymbol.Text = "Set \'Not heard\' when testing";
            this.cb_SetNotHeardSymbol.UseVisualStyleBackColor = true;
            this.cb_SetNotHeardSymbol.CheckedChanged += new System.EventHandler(this.cb_SetNotHeardSymbol_CheckedChanged);
            // 
            // UsbSetup200PTA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 725);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsbSetup200PTA";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audiometer Setup";
            this.Load += new System.EventHandler(this.UsbSetup200PTA_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox_ControlKeys_ch2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox_ControlKeys_ch1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBoxWeber.ResumeLayout(false);
            this.groupBoxWeber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartLvlWeber)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_CursorOffsetLevel)).EndInit();
            this.gbMaskingAssistant.ResumeLayout(false);
            this.gbMaskingAssistant.PerformLayout();
            this.tlpMaskingAssistant.ResumeLayout(false);
            this.tlpMaskingAssistant.PerformLayout();
            this.groupBox_CH2.ResumeLayout(false);
            this.groupBox_CH2.PerformLayout();
            this.groupBox_CH1.ResumeLayout(false);
            this.groupBox_CH1.PerformLayout();
            this.groupBox_FixedToneLength.ResumeLayout(false);
            this.groupBox_FixedToneLength.PerformLayout();
            this.groupBox_Masking.ResumeLayout(false);
            this.groupBox_Masking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_StartLevelAttMasking)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_PatientAnswer.ResumeLayout(false);
            this.groupBox_PatientAnswer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
