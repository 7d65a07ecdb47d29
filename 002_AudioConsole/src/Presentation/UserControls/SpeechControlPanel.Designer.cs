using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Reflection.Emit;
using System.Threading;
using Quadetor;
using AudioConsole;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    public partial class SpeechControlPanel : System.Windows.Forms.UserControl, AudioConsole.Interfaces.IMultiLanguage
    {
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Panel_Masking = new System.Windows.Forms.Panel();
			btn_MaskingOutput = new System.Windows.Forms.Button();
			MaskingTypeDrobdown1 = new GlossyDrobDown();
			DisplayMaskingdB = new GlossyDisplay();
			buttonMaskingOnOff = new System.Windows.Forms.Button();
			buttonMaskingLevelDown = new System.Windows.Forms.Button();
			buttonMaskingLevelUp = new System.Windows.Forms.Button();
			LRB_TOP2 = new LRB_TOP();
			Panel_Speech = new System.Windows.Forms.Panel();
			pb_wait_loop = new System.Windows.Forms.PictureBox();
			attStepButton1 = new attStepButton();
			buttonPauseDk = new System.Windows.Forms.Button();
			buttonWordDown = new System.Windows.Forms.Button();
			buttonWordUp = new System.Windows.Forms.Button();
			label_group_index = new System.Windows.Forms.Label();
			buttonSelectWordList = new System.Windows.Forms.CheckBox();
			SpeechCurveTypeDrobDown = new GlossyDrobDown();
			lblWordList = new System.Windows.Forms.Label();
			SignalOutputDrobDown = new GlossyDrobDown();
			SourceDrobdown = new GlossyDrobDown();
			DisplaydB = new GlossyDisplay();
			panel_livevoiceTest = new System.Windows.Forms.Panel();
			speechLevelMeter1 = new SpeechLevelMeter();
			trackBar1 = new System.Windows.Forms.TrackBar();
			buttonSetup = new System.Windows.Forms.Button();
			wordListControl2 = new WordListControl();
			button_repeat = new System.Windows.Forms.Button();
			buttonStore = new System.Windows.Forms.Button();
			buttonLeftRight = new System.Windows.Forms.Button();
			buttonStartStopTest = new System.Windows.Forms.Button();
			buttonLevelDown = new System.Windows.Forms.Button();
			buttonLevelUp = new System.Windows.Forms.Button();
			buttonWrong = new System.Windows.Forms.Button();
			buttonHeardOk = new System.Windows.Forms.Button();
			LRB_TOP1 = new LRB_TOP();
			Display_RecognitionScore = new GlossyDisplay();
			Display_Mcl_Ucl = new GlossyDisplay();
			button_reset = new System.Windows.Forms.Button();
			PauseTimer = new System.Windows.Forms.Timer(components);
			VUlevelmeter = new System.Windows.Forms.Timer(components);
			WordDelay = new System.Windows.Forms.Timer(components);
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			Debug_listBox1 = new System.Windows.Forms.ListBox();
			_communicationControl1 = new CommunicationControl();
			Panel_Masking.SuspendLayout();
			Panel_Speech.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pb_wait_loop).BeginInit();
			panel_livevoiceTest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBar1).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// Panel_Masking
			// 
			Panel_Masking.Controls.Add(btn_MaskingOutput);
			Panel_Masking.Controls.Add(MaskingTypeDrobdown1);
			Panel_Masking.Controls.Add(DisplayMaskingdB);
			Panel_Masking.Controls.Add(buttonMaskingOnOff);
			Panel_Masking.Controls.Add(buttonMaskingLevelDown);
			Panel_Masking.Controls.Add(buttonMaskingLevelUp);
			Panel_Masking.Controls.Add(LRB_TOP2);
			Panel_Masking.Location = new System.Drawing.Point(576, 1);
			Panel_Masking.Margin = new System.Windows.Forms.Padding(3, 1, 3, 10);
			Panel_Masking.Name = "Panel_Masking";
			Panel_Masking.Size = new System.Drawing.Size(152, 151);
			Panel_Masking.TabIndex = 14;
			// 
			// btn_MaskingOutput
			// 
			btn_MaskingOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btn_MaskingOutput.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			btn_MaskingOutput.Location = new System.Drawing.Point(0, 69);
			btn_MaskingOutput.Name = "btn_MaskingOutput";
			btn_MaskingOutput.Size = new System.Drawing.Size(50, 24);
			btn_MaskingOutput.TabIndex = 51;
			btn_MaskingOutput.Tag = "Contra";
			btn_MaskingOutput.Text = "Contra";
			btn_MaskingOutput.UseVisualStyleBackColor = true;
			btn_MaskingOutput.Visible = false;
			btn_MaskingOutput.Click += btn_MaskingOutput_Click;
			// 
			// MaskingTypeDrobdown1
			// 
			MaskingTypeDrobdown1.ForeColor = System.Drawing.SystemColors.ControlDark;
			MaskingTypeDrobdown1.Location = new System.Drawing.Point(0, 22);
			MaskingTypeDrobdown1.Margin = new System.Windows.Forms.Padding(4);
			MaskingTypeDrobdown1.MouseClickEnabled = true;
			MaskingTypeDrobdown1.Name = "MaskingTypeDrobdown1";
			MaskingTypeDrobdown1.SelectedIndex = -1;
			MaskingTypeDrobdown1.Size = new System.Drawing.Size(50, 47);
			MaskingTypeDrobdown1.TabIndex = 50;
			MaskingTypeDrobdown1.OnSelectedIndexChanged += MaskingTypeDrobdown1_SelectedIndexChanged;
			MaskingTypeDrobdown1.Load += MaskingTypeDrobdown1_Load;
			// 
			// DisplayMaskingdB
			// 
			DisplayMaskingdB.BackColor = System.Drawing.Color.Black;
			DisplayMaskingdB.DisplayMode = 0;
			DisplayMaskingdB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			DisplayMaskingdB.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
			DisplayMaskingdB.ForeColor = System.Drawing.Color.White;
			DisplayMaskingdB.Location = new System.Drawing.Point(50, 22);
			DisplayMaskingdB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			DisplayMaskingdB.Name = "DisplayMaskingdB";
			DisplayMaskingdB.PenColor = System.Drawing.Color.Aqua;
			DisplayMaskingdB.ShowWarning = false;
			DisplayMaskingdB.Size = new System.Drawing.Size(102, 70);
			DisplayMaskingdB.TabIndex = 49;
			DisplayMaskingdB.Text_HL_SPL = "";
			DisplayMaskingdB.Text_RightAnswer = "66";
			DisplayMaskingdB.Text_Top_Samll_Color = System.Drawing.Color.Orange;
			DisplayMaskingdB.Text_Top_SMALL = "";
			DisplayMaskingdB.Text_WrongAnswer = "88";
			DisplayMaskingdB.TextString = "120 dB";
			DisplayMaskingdB.TextString_Unit = "dB";
			DisplayMaskingdB.UseRoundedCorners = false;
			// 
			// buttonMaskingOnOff
			// 
			buttonMaskingOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonMaskingOnOff.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonMaskingOnOff.Image = Properties.Resources.Icon_Masking;
			buttonMaskingOnOff.Location = new System.Drawing.Point(0, 92);
			buttonMaskingOnOff.Name = "buttonMaskingOnOff";
			buttonMaskingOnOff.Size = new System.Drawing.Size(50, 54);
			buttonMaskingOnOff.TabIndex = 28;
			buttonMaskingOnOff.UseVisualStyleBackColor = true;
			buttonMaskingOnOff.Click += buttonMaskingOnOff_Click;
			buttonMaskingOnOff.MouseDown += buttonMaskingOnOff_MouseDown;
			// 
			// buttonMaskingLevelDown
			// 
			buttonMaskingLevelDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonMaskingLevelDown.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonMaskingLevelDown.Image = Properties.Resources.Icon_arrow_Left;
			buttonMaskingLevelDown.Location = new System.Drawing.Point(49, 92);
			buttonMaskingLevelDown.Name = "buttonMaskingLevelDown";
			buttonMaskingLevelDown.Size = new System.Drawing.Size(52, 54);
			buttonMaskingLevelDown.TabIndex = 26;
			buttonMaskingLevelDown.UseVisualStyleBackColor = true;
			buttonMaskingLevelDown.Click += buttonMaskingLevelDown_Click;
			buttonMaskingLevelDown.MouseDown += buttonMaskingLevelDown_MouseDown;
			// 
			// buttonMaskingLevelUp
			// 
			buttonMaskingLevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonMaskingLevelUp.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonMaskingLevelUp.Image = Properties.Resources.Icon_arrow_Right;
			buttonMaskingLevelUp.Location = new System.Drawing.Point(100, 92);
			buttonMaskingLevelUp.Name = "buttonMaskingLevelUp";
			buttonMaskingLevelUp.Size = new System.Drawing.Size(51, 54);
			buttonMaskingLevelUp.TabIndex = 27;
			buttonMaskingLevelUp.UseVisualStyleBackColor = true;
			buttonMaskingLevelUp.Click += buttonMaskingLevelUp_Click;
			buttonMaskingLevelUp.MouseDown += buttonMaskingLevelUp_MouseDown;
			// 
			// LRB_TOP2
			// 
			LRB_TOP2.EarIndex = 1;
			LRB_TOP2.Location = new System.Drawing.Point(-1, -1);
			LRB_TOP2.Margin = new System.Windows.Forms.Padding(4);
			LRB_TOP2.MaximumSize = new System.Drawing.Size(1024, 22);
			LRB_TOP2.Name = "LRB_TOP2";
			LRB_TOP2.PatientResponseIndicator = false;
			LRB_TOP2.ResponseTxtStr = "Response";
			LRB_TOP2.Size = new System.Drawing.Size(153, 22);
			LRB_TOP2.TabIndex = 14;
			LRB_TOP2.TextLoaction = LRB_TOP.TextAlign.Leftside;
			LRB_TOP2.TextString = "";
			LRB_TOP2.ToneIndicator = false;
			LRB_TOP2.ToneTxtStr = "Tone";
			// 
			// Panel_Speech
			// 
			Panel_Speech.Controls.Add(pb_wait_loop);
			Panel_Speech.Controls.Add(attStepButton1);
			Panel_Speech.Controls.Add(buttonPauseDk);
			Panel_Speech.Controls.Add(buttonWordDown);
			Panel_Speech.Controls.Add(buttonWordUp);
			Panel_Speech.Controls.Add(label_group_index);
			Panel_Speech.Controls.Add(buttonSelectWordList);
			Panel_Speech.Controls.Add(SpeechCurveTypeDrobDown);
			Panel_Speech.Controls.Add(lblWordList);
			Panel_Speech.Controls.Add(SignalOutputDrobDown);
			Panel_Speech.Controls.Add(SourceDrobdown);
			Panel_Speech.Controls.Add(DisplaydB);
			Panel_Speech.Controls.Add(panel_livevoiceTest);
			Panel_Speech.Controls.Add(buttonSetup);
			Panel_Speech.Controls.Add(wordListControl2);
			Panel_Speech.Controls.Add(button_repeat);
			Panel_Speech.Controls.Add(buttonStore);
			Panel_Speech.Controls.Add(buttonLeftRight);
			Panel_Speech.Controls.Add(buttonStartStopTest);
			Panel_Speech.Controls.Add(buttonLevelDown);
			Panel_Speech.Controls.Add(buttonLevelUp);
			Panel_Speech.Controls.Add(buttonWrong);
			Panel_Speech.Controls.Add(buttonHeardOk);
			Panel_Speech.Controls.Add(LRB_TOP1);
			Panel_Speech.Controls.Add(Display_RecognitionScore);
			Panel_Speech.Controls.Add(Display_Mcl_Ucl);
			Panel_Speech.Controls.Add(button_reset);
			Panel_Speech.Location = new System.Drawing.Point(0, 1);
			Panel_Speech.Margin = new System.Windows.Forms.Padding(0, 1, 3, 10);
			Panel_Speech.Name = "Panel_Speech";
			Panel_Speech.Size = new System.Drawing.Size(570, 154);
			Panel_Speech.TabIndex = 8;
			Panel_Speech.Text = "groupBox2";
			// 
			// pb_wait_loop
			// 
			pb_wait_loop.Image = Properties.Resources.progress_black_small15;
			pb_wait_loop.Location = new System.Drawing.Point(428, 72);
			pb_wait_loop.Name = "pb_wait_loop";
			pb_wait_loop.Size = new System.Drawing.Size(15, 16);
			pb_wait_loop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pb_wait_loop.TabIndex = 70;
			pb_wait_loop.TabStop = false;
			pb_wait_loop.Visible = false;
			// 
			// attStepButton1
			// 
			attStepButton1.AttStepValue = 5;
			attStepButton1.BackColor = System.Drawing.Color.Black;
			attStepButton1.Border_Bottom = false;
			attStepButton1.Border_Left = false;
			attStepButton1.Border_Right = false;
			attStepButton1.Border_Top = false;
			attStepButton1.Location = new System.Drawing.Point(484, 74);
			attStepButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			attStepButton1.Name = "attStepButton1";
			attStepButton1.Size = new System.Drawing.Size(32, 17);
			attStepButton1.TabIndex = 52;
			attStepButton1.StepValueChanged += attStepButton1_StepValueChanged;
			// 
			// buttonPauseDk
			// 
			buttonPauseDk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonPauseDk.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonPauseDk.Image = Properties.Resources.Pause_48x48;
			buttonPauseDk.Location = new System.Drawing.Point(350, 92);
			buttonPauseDk.Name = "buttonPauseDk";
			buttonPauseDk.Size = new System.Drawing.Size(48, 54);
			buttonPauseDk.TabIndex = 67;
			buttonPauseDk.UseVisualStyleBackColor = true;
			buttonPauseDk.Visible = false;
			buttonPauseDk.Click += buttonPauseDk_Click;
			// 
			// buttonWordDown
			// 
			buttonWordDown.FlatAppearance.BorderSize = 0;
			buttonWordDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonWordDown.Image = Properties.Resources.Triangle_right;
			buttonWordDown.Location = new System.Drawing.Point(170, 22);
			buttonWordDown.Name = "buttonWordDown";
			buttonWordDown.Size = new System.Drawing.Size(23, 23);
			buttonWordDown.TabIndex = 56;
			buttonWordDown.UseVisualStyleBackColor = true;
			buttonWordDown.Click += button4_Click_1;
			buttonWordDown.MouseDown += buttonWordDown_MouseDown;
			// 
			// buttonWordUp
			// 
			buttonWordUp.FlatAppearance.BorderSize = 0;
			buttonWordUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonWordUp.Image = Properties.Resources.Triangle_left;
			buttonWordUp.Location = new System.Drawing.Point(214, 22);
			buttonWordUp.Name = "buttonWordUp";
			buttonWordUp.Size = new System.Drawing.Size(23, 23);
			buttonWordUp.TabIndex = 55;
			buttonWordUp.UseVisualStyleBackColor = true;
			buttonWordUp.Click += button3_Click;
			buttonWordUp.MouseDown += buttonWordUp_MouseDown;
			// 
			// label_group_index
			// 
			label_group_index.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label_group_index.Location = new System.Drawing.Point(190, 26);
			label_group_index.Name = "label_group_index";
			label_group_index.Size = new System.Drawing.Size(25, 14);
			label_group_index.TabIndex = 57;
			label_group_index.Text = "10";
			label_group_index.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonSelectWordList
			// 
			buttonSelectWordList.Appearance = System.Windows.Forms.Appearance.Button;
			buttonSelectWordList.FlatAppearance.BorderSize = 0;
			buttonSelectWordList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonSelectWordList.Image = Properties.Resources.browseFolder;
			buttonSelectWordList.Location = new System.Drawing.Point(237, 22);
			buttonSelectWordList.Name = "buttonSelectWordList";
			buttonSelectWordList.Size = new System.Drawing.Size(35, 23);
			buttonSelectWordList.TabIndex = 51;
			buttonSelectWordList.UseVisualStyleBackColor = true;
			buttonSelectWordList.CheckedChanged += buttonSelectWordList_CheckedChanged;
			// 
			// SpeechCurveTypeDrobDown
			// 
			SpeechCurveTypeDrobDown.Location = new System.Drawing.Point(0, 63);
			SpeechCurveTypeDrobDown.Margin = new System.Windows.Forms.Padding(4);
			SpeechCurveTypeDrobDown.MouseClickEnabled = true;
			SpeechCurveTypeDrobDown.Name = "SpeechCurveTypeDrobDown";
			SpeechCurveTypeDrobDown.SelectedIndex = -1;
			SpeechCurveTypeDrobDown.Size = new System.Drawing.Size(92, 41);
			SpeechCurveTypeDrobDown.TabIndex = 66;
			SpeechCurveTypeDrobDown.OnSelectedIndexChanged += SpeechCurveTypeDrobDown_OnSelectedIndexChanged;
			// 
			// lblWordList
			// 
			lblWordList.AutoSize = true;
			lblWordList.Location = new System.Drawing.Point(97, 26);
			lblWordList.Name = "lblWordList";
			lblWordList.Size = new System.Drawing.Size(52, 13);
			lblWordList.TabIndex = 37;
			lblWordList.Text = "WordList:";
			// 
			// SignalOutputDrobDown
			// 
			SignalOutputDrobDown.Location = new System.Drawing.Point(0, 23);
			SignalOutputDrobDown.Margin = new System.Windows.Forms.Padding(4);
			SignalOutputDrobDown.MouseClickEnabled = true;
			SignalOutputDrobDown.Name = "SignalOutputDrobDown";
			SignalOutputDrobDown.SelectedIndex = -1;
			SignalOutputDrobDown.Size = new System.Drawing.Size(92, 41);
			SignalOutputDrobDown.TabIndex = 45;
			SignalOutputDrobDown.OnSelectedIndexChanged += SignalOutputDrobDown_OnSelectedIndexChanged;
			SignalOutputDrobDown.Load += SignalOutputDrobDown_Load;
			// 
			// SourceDrobdown
			// 
			SourceDrobdown.Location = new System.Drawing.Point(0, 103);
			SourceDrobdown.Margin = new System.Windows.Forms.Padding(4);
			SourceDrobdown.MouseClickEnabled = true;
			SourceDrobdown.Name = "SourceDrobdown";
			SourceDrobdown.SelectedIndex = -1;
			SourceDrobdown.Size = new System.Drawing.Size(92, 41);
			SourceDrobdown.TabIndex = 65;
			SourceDrobdown.OnSelectedIndexChanged += SourceDrobdown_SelectedIndexChanged;
			// 
			// DisplaydB
			// 
			DisplaydB.BackColor = System.Drawing.Color.Black;
			DisplaydB.DisplayMode = 0;
			DisplaydB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			DisplaydB.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
			DisplaydB.ForeColor = System.Drawing.Color.White;
			DisplaydB.Location = new System.Drawing.Point(423, 22);
			DisplaydB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			DisplaydB.Name = "DisplaydB";
			DisplaydB.PenColor = System.Drawing.Color.Aqua;
			DisplaydB.ShowWarning = false;
			DisplaydB.Size = new System.Drawing.Size(94, 70);
			DisplaydB.TabIndex = 61;
			DisplaydB.Text_HL_SPL = "";
			DisplaydB.Text_RightAnswer = "66";
			DisplaydB.Text_Top_Samll_Color = System.Drawing.Color.Orange;
			DisplaydB.Text_Top_SMALL = "";
			DisplaydB.Text_WrongAnswer = "88";
			DisplaydB.TextString = "120";
			DisplaydB.TextString_Unit = "dB";
			DisplaydB.UseRoundedCorners = false;
			// 
			// panel_livevoiceTest
			// 
			panel_livevoiceTest.Controls.Add(speechLevelMeter1);
			panel_livevoiceTest.Controls.Add(trackBar1);
			panel_livevoiceTest.Location = new System.Drawing.Point(99, 63);
			panel_livevoiceTest.Name = "panel_livevoiceTest";
			panel_livevoiceTest.Size = new System.Drawing.Size(154, 108);
			panel_livevoiceTest.TabIndex = 58;
			panel_livevoiceTest.Visible = false;
			// 
			// speechLevelMeter1
			// 
			speechLevelMeter1.AmpFaktor = 5;
			speechLevelMeter1.BackColor = System.Drawing.Color.White;
			speechLevelMeter1.Location = new System.Drawing.Point(35, 2);
			speechLevelMeter1.Margin = new System.Windows.Forms.Padding(4);
			speechLevelMeter1.Name = "speechLevelMeter1";
			speechLevelMeter1.Size = new System.Drawing.Size(60, 108);
			speechLevelMeter1.TabIndex = 48;
			speechLevelMeter1.VertikalHorisontal = false;
			speechLevelMeter1.VUval = 0;
			// 
			// trackBar1
			// 
			trackBar1.Location = new System.Drawing.Point(71, -1);
			trackBar1.Maximum = 100;
			trackBar1.Name = "trackBar1";
			trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			trackBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			trackBar1.RightToLeftLayout = true;
			trackBar1.Size = new System.Drawing.Size(45, 114);
			trackBar1.TabIndex = 55;
			trackBar1.Value = 50;
			trackBar1.ValueChanged += trackBar1_ValueChanged;
			// 
			// buttonSetup
			// 
			buttonSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonSetup.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonSetup.Image = Properties.Resources.Icon_DeviceSetup;
			buttonSetup.Location = new System.Drawing.Point(517, 22);
			buttonSetup.Name = "buttonSetup";
			buttonSetup.Size = new System.Drawing.Size(52, 71);
			buttonSetup.TabIndex = 50;
			buttonSetup.UseVisualStyleBackColor = true;
			buttonSetup.Click += buttonSetup_Click;
			// 
			// wordListControl2
			// 
			wordListControl2.BackColor = System.Drawing.SystemColors.Control;
			wordListControl2.Location = new System.Drawing.Point(94, 43);
			wordListControl2.Margin = new System.Windows.Forms.Padding(4);
			wordListControl2.Name = "wordListControl2";
			wordListControl2.Size = new System.Drawing.Size(177, 102);
			wordListControl2.TabIndex = 33;
			// 
			// button_repeat
			// 
			button_repeat.Enabled = false;
			button_repeat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button_repeat.Image = Properties.Resources.Icon_Repeat;
			button_repeat.Location = new System.Drawing.Point(274, 67);
			button_repeat.Name = "button_repeat";
			button_repeat.Size = new System.Drawing.Size(48, 26);
			button_repeat.TabIndex = 45;
			button_repeat.UseVisualStyleBackColor = true;
			button_repeat.Click += button_repeat_Click;
			// 
			// buttonStore
			// 
			buttonStore.Enabled = false;
			buttonStore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonStore.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonStore.Image = Properties.Resources.Icon_Store;
			buttonStore.Location = new System.Drawing.Point(274, 92);
			buttonStore.Name = "buttonStore";
			buttonStore.Size = new System.Drawing.Size(48, 54);
			buttonStore.TabIndex = 31;
			buttonStore.UseVisualStyleBackColor = true;
			buttonStore.Click += buttonStore_Click;
			// 
			// buttonLeftRight
			// 
			buttonLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonLeftRight.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonLeftRight.Image = Properties.Resources.Icon_swap_LR;
			buttonLeftRight.Location = new System.Drawing.Point(517, 92);
			buttonLeftRight.Name = "buttonLeftRight";
			buttonLeftRight.Size = new System.Drawing.Size(52, 54);
			buttonLeftRight.TabIndex = 30;
			buttonLeftRight.UseVisualStyleBackColor = true;
			buttonLeftRight.Click += buttonLeftRight_Click;
			// 
			// buttonStartStopTest
			// 
			buttonStartStopTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonStartStopTest.Image = Properties.Resources.Icon_play;
			buttonStartStopTest.Location = new System.Drawing.Point(274, 22);
			buttonStartStopTest.Name = "buttonStartStopTest";
			buttonStartStopTest.Size = new System.Drawing.Size(48, 46);
			buttonStartStopTest.TabIndex = 26;
			buttonStartStopTest.UseVisualStyleBackColor = true;
			buttonStartStopTest.Click += buttonStartStopTest_Click;
			// 
			// buttonLevelDown
			// 
			buttonLevelDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonLevelDown.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonLevelDown.Image = Properties.Resources.Icon_arrow_Left;
			buttonLevelDown.Location = new System.Drawing.Point(423, 92);
			buttonLevelDown.Name = "buttonLevelDown";
			buttonLevelDown.Size = new System.Drawing.Size(48, 54);
			buttonLevelDown.TabIndex = 13;
			buttonLevelDown.UseVisualStyleBackColor = true;
			buttonLevelDown.Click += buttonLevelDown_Click;
			buttonLevelDown.MouseDown += buttonLevelDown_MouseDown;
			// 
			// buttonLevelUp
			// 
			buttonLevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonLevelUp.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonLevelUp.Image = Properties.Resources.Icon_arrow_Right;
			buttonLevelUp.Location = new System.Drawing.Point(470, 92);
			buttonLevelUp.Name = "buttonLevelUp";
			buttonLevelUp.Size = new System.Drawing.Size(48, 54);
			buttonLevelUp.TabIndex = 24;
			buttonLevelUp.UseVisualStyleBackColor = true;
			buttonLevelUp.Click += buttonLevelUp_Click;
			buttonLevelUp.MouseDown += buttonLevelUp_MouseDown;
			// 
			// buttonWrong
			// 
			buttonWrong.BackColor = System.Drawing.Color.White;
			buttonWrong.Enabled = false;
			buttonWrong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonWrong.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonWrong.Image = Properties.Resources.Icon_Wrong_red2;
			buttonWrong.Location = new System.Drawing.Point(368, 92);
			buttonWrong.Name = "buttonWrong";
			buttonWrong.Size = new System.Drawing.Size(49, 54);
			buttonWrong.TabIndex = 16;
			buttonWrong.UseVisualStyleBackColor = false;
			buttonWrong.Click += buttonWrong_Click;
			// 
			// buttonHeardOk
			// 
			buttonHeardOk.BackColor = System.Drawing.Color.White;
			buttonHeardOk.Enabled = false;
			buttonHeardOk.FlatAppearance.BorderSize = 0;
			buttonHeardOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonHeardOk.ForeColor = System.Drawing.SystemColors.ControlDark;
			buttonHeardOk.Image = Properties.Resources.Icon_correct_Green;
			buttonHeardOk.Location = new System.Drawing.Point(321, 92);
			buttonHeardOk.Name = "buttonHeardOk";
			buttonHeardOk.Size = new System.Drawing.Size(48, 54);
			buttonHeardOk.TabIndex = 14;
			buttonHeardOk.UseVisualStyleBackColor = false;
			buttonHeardOk.Click += buttonHeardOk_Click;
			// 
			// LRB_TOP1
			// 
			LRB_TOP1.EarIndex = 0;
			LRB_TOP1.Location = new System.Drawing.Point(-1, -1);
			LRB_TOP1.Margin = new System.Windows.Forms.Padding(4);
			LRB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
			LRB_TOP1.Name = "LRB_TOP1";
			LRB_TOP1.PatientResponseIndicator = false;
			LRB_TOP1.ResponseTxtStr = "Response";
			LRB_TOP1.Size = new System.Drawing.Size(571, 21);
			LRB_TOP1.TabIndex = 10;
			LRB_TOP1.TextLoaction = LRB_TOP.TextAlign.Leftside;
			LRB_TOP1.TextString = "";
			LRB_TOP1.ToneIndicator = false;
			LRB_TOP1.ToneTxtStr = "Tone";
			// 
			// Display_RecognitionScore
			// 
			Display_RecognitionScore.BackColor = System.Drawing.Color.Black;
			Display_RecognitionScore.DisplayMode = 1;
			Display_RecognitionScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Display_RecognitionScore.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
			Display_RecognitionScore.ForeColor = System.Drawing.Color.White;
			Display_RecognitionScore.Location = new System.Drawing.Point(322, 22);
			Display_RecognitionScore.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			Display_RecognitionScore.Name = "Display_RecognitionScore";
			Display_RecognitionScore.PenColor = System.Drawing.Color.Aqua;
			Display_RecognitionScore.ShowWarning = false;
			Display_RecognitionScore.Size = new System.Drawing.Size(95, 70);
			Display_RecognitionScore.TabIndex = 63;
			Display_RecognitionScore.Text_HL_SPL = "";
			Display_RecognitionScore.Text_RightAnswer = "-";
			Display_RecognitionScore.Text_Top_Samll_Color = System.Drawing.Color.Orange;
			Display_RecognitionScore.Text_Top_SMALL = "";
			Display_RecognitionScore.Text_WrongAnswer = "-";
			Display_RecognitionScore.TextString = "100";
			Display_RecognitionScore.TextString_Unit = "%";
			Display_RecognitionScore.UseRoundedCorners = false;
			// 
			// Display_Mcl_Ucl
			// 
			Display_Mcl_Ucl.BackColor = System.Drawing.Color.Black;
			Display_Mcl_Ucl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Display_Mcl_Ucl.DisplayMode = 0;
			Display_Mcl_Ucl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Display_Mcl_Ucl.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
			Display_Mcl_Ucl.ForeColor = System.Drawing.Color.White;
			Display_Mcl_Ucl.Location = new System.Drawing.Point(316, 24);
			Display_Mcl_Ucl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			Display_Mcl_Ucl.Name = "Display_Mcl_Ucl";
			Display_Mcl_Ucl.PenColor = System.Drawing.Color.Aqua;
			Display_Mcl_Ucl.ShowWarning = false;
			Display_Mcl_Ucl.Size = new System.Drawing.Size(95, 68);
			Display_Mcl_Ucl.TabIndex = 64;
			Display_Mcl_Ucl.Text_HL_SPL = "";
			Display_Mcl_Ucl.Text_RightAnswer = "66";
			Display_Mcl_Ucl.Text_Top_Samll_Color = System.Drawing.Color.Orange;
			Display_Mcl_Ucl.Text_Top_SMALL = "";
			Display_Mcl_Ucl.Text_WrongAnswer = "88";
			Display_Mcl_Ucl.TextString = "MCL/UCL";
			Display_Mcl_Ucl.TextString_Unit = "";
			Display_Mcl_Ucl.UseRoundedCorners = true;
			// 
			// button_reset
			// 
			button_reset.DialogResult = System.Windows.Forms.DialogResult.OK;
			button_reset.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			button_reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button_reset.ForeColor = System.Drawing.Color.Black;
			button_reset.Location = new System.Drawing.Point(274, 67);
			button_reset.Name = "button_reset";
			button_reset.Size = new System.Drawing.Size(49, 26);
			button_reset.TabIndex = 35;
			button_reset.Text = "Reset";
			button_reset.UseVisualStyleBackColor = true;
			button_reset.Visible = false;
			button_reset.Click += button_reset_Click;
			// 
			// PauseTimer
			// 
			PauseTimer.Tick += PauseTimer_Tick;
			// 
			// VUlevelmeter
			// 
			VUlevelmeter.Interval = 20;
			VUlevelmeter.Tick += VUlevelmeter_Tick;
			// 
			// WordDelay
			// 
			WordDelay.Interval = 50;
			WordDelay.Tick += WordDelay_Tick;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 573F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.Controls.Add(_communicationControl1, 2, 0);
			tableLayoutPanel1.Controls.Add(Panel_Masking, 1, 0);
			tableLayoutPanel1.Controls.Add(Panel_Speech, 0, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
			tableLayoutPanel1.Size = new System.Drawing.Size(826, 165);
			tableLayoutPanel1.TabIndex = 36;
			// 
			// Debug_listBox1
			// 
			Debug_listBox1.FormattingEnabled = true;
			Debug_listBox1.Location = new System.Drawing.Point(831, 5);
			Debug_listBox1.Name = "Debug_listBox1";
			Debug_listBox1.Size = new System.Drawing.Size(433, 147);
			Debug_listBox1.TabIndex = 52;
			// 
			// _communicationControl1
			// 
			_communicationControl1.Location = new System.Drawing.Point(735, 1);
			_communicationControl1.Margin = new System.Windows.Forms.Padding(4, 1, 4, 4);
			_communicationControl1.Name = "_communicationControl1";
			_communicationControl1.Size = new System.Drawing.Size(88, 151);
			_communicationControl1.StreamingEngineOprToPatientNew = null;
			_communicationControl1.StreamingEnginePatientToOprNew = null;
			_communicationControl1.TabIndex = 41;
			_communicationControl1.Visible = false;
			_communicationControl1.Load += _communicationControl1_Load;
			// 
			// SpeechControlPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(Debug_listBox1);
			Controls.Add(tableLayoutPanel1);
			DoubleBuffered = true;
			Name = "SpeechControlPanel";
			Size = new System.Drawing.Size(1285, 168);
			Load += SpeechControlPanel_Load;
			Panel_Masking.ResumeLayout(false);
			Panel_Speech.ResumeLayout(false);
			Panel_Speech.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pb_wait_loop).EndInit();
			panel_livevoiceTest.ResumeLayout(false);
			panel_livevoiceTest.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBar1).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
