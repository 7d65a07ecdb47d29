/*
 * Runs the on-screen side of an automatic hearing test. init creates an AutoTestClass engine and
 * SetupAutoTest loads it from user settings for mode 1 to 5. Play/pause, stop, cancel and
 * patient-response input then reach the engine, whether it comes from the buttons or from the
 * three external OnValOn events hooked in the constructor. The engine calls back through events:
 * it arms a one-shot timer, pushes frequency and level to the two displays, asks for redraws, and
 * signals end or cancel. DrawTestsekvens paints the test sequence into a bitmap. init must run
 * before any handler that touches auto, and cancel sets auto to null and hides the control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using AudioConsole.BusinessLogic;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.Forms;
using Quadetor.Presentation;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace AudioConsole.Presentation.UserControls
{
	/// <summary>
	/// Summary description for AutotestGUI.
	/// </summary>
	public class AutotestGUI : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Canvas for the bitmap built by DrawTestsekvens; its current width and height size that
		/// bitmap on every redraw.
		/// </summary>
		private PictureBox AutotestpictureBox;
		/// <summary>
		/// Shows elapsed time as m:ss; when a finished test is cancelled out, this text is copied
		/// into the session record.
		/// </summary>
		private Label label_timeClock;
		/// <summary>
		/// One button for start, pause and resume; its image is swapped between play and pause to
		/// match auto.TestState.
		/// </summary>
		private Button button_Play_Pause;
		/// <summary>
		/// One-shot timer for the engine: auto_SetAndStartTime arms it, and timer1_Tick disables it
		/// before stepping the state machine, so each arming gives at most one step.
		/// </summary>
		private Timer timer1;
		private Button button_PatientResponse;
		private Button button_Cancel_AutTest;
		/// <summary>
		/// Ticks every 400 ms while paused and toggles PauseBlink, so the Pause caption flashes.
		/// </summary>
		private Timer timerPauseBlink;
		/// <summary>
		/// Ticks every 1000 ms while a test runs and advances Seconds.
		/// </summary>
		private Timer timer_clock;
		/// <summary>
		/// Elapsed running seconds. It is reset only when a test starts from Ready, so a pause and
		/// resume keeps counting.
		/// </summary>
		private int Seconds = 0;
		/// <summary>
		/// When true, DrawTestsekvens draws the Pause caption. The blink timer toggles it, and
		/// resume and init clear it.
		/// </summary>
		private bool PauseBlink;
		/// <summary>
		/// Hidden label that auto_OnStateChange fills with the engine's numeric state.
		/// </summary>
		private Label label1;
		private PictureBox pictureBox1;
		/// <summary>
		/// Disabled until a test starts. Pausing, stopping and the end of a test disable it again.
		/// </summary>
		private Button button_Stop;
        /// <summary>
        /// Shows the current tone frequency as formatted by Friendly_string_Khz.
        /// </summary>
        private GlossyDisplay DisplayFrequency;
        /// <summary>
        /// Engine for the current session. init replaces it, and cancel sets it to null. Most
        /// handlers use it without a null check, so they rely on init having run.
        /// </summary>
        public AutoTestClass auto;
        /// <summary>
        /// Shows the current level with a " dB" suffix, set by the engine callback, by stop and by
        /// the trackbar handler.
        /// </summary>
        private GlossyDisplay DisplaydB;
		private int Frequency;
		private int dB_level;
		/// <summary>
		/// Test mode selector. Its TestIndex is the mode number 1 to 5 passed to SetupAutoTest, and
		/// TestIndex minus one indexes the instrument's AutoTests list.
		/// </summary>
		private AutoTest_dropdown autoTest_dropdown1;
        private Label label_test;
		/// <summary>
		/// Visible only when BlockAudiometerSettings is set. Setup, play/pause and stop check this
		/// visibility before touching the trackbars, and init narrows the control when it is
		/// hidden.
		/// </summary>
		private Panel panelTrackbars;
		private Label lblMaxLvl;
		/// <summary>
		/// Start level in 5 dB steps over 0 to 7, so 0 to 35 dB.
		/// </summary>
		private TrackBar trackbarStart;
		private Label lblMaxLeveldB;
		/// <summary>
		/// Maximum level in 5 dB steps over 8 to 19, so 40 to 95 dB. It shares the start trackbar's
		/// ValueChanged handler.
		/// </summary>
		private TrackBar trackbarMax;
		private Label lblStartLvl;
		private Label lblStartLvldB;

		/// <summary>
		/// Caption strings for the drawn sequence. DrawTestsekvens assigns _TextPause and
		/// _TextRunning on each redraw before measuring them.
		/// </summary>
		private string _TextFrequency;
		private string _TextHearingLevel;
		private string _TextLeft;
		private string _TextRight;
		private string _TextSteady;
		private string _TextPulse;
		private string _TextResponse;
		private string _TextAutomaticTest;
		private string _TextAutomaticNotCompleted;
		private string _TextAutomaticCompleted;
		private string _TextPauseAutoTest;
		private string _TextRunning;

		private string _TextContinueAutoTest;
		private string _TextPause;
		private string _TextStart;
		private string _TextFinal;
		private string _TextPreTest;
		private string _TextEar;
		private string _TextSISItest;
		private string _TextSISItestComplete;
		private string _TextSep;
		private string _TextComm;
		private string _TextTreshold;


		/// <summary>
		/// Raised through auto.RaiseEvent during cancel, after the external subscriptions are
		/// removed.
		/// </summary>
		public System.EventHandler ExitAutoTest;
		/// <summary>
		/// Raised through auto when a test starts from Ready, before State is set and the state
		/// machine runs.
		/// </summary>
		public System.EventHandler ClearCurrentAudiogram;
        /// <summary>
        /// Raised through auto on mouse down and mouse up of the response button, so a press and
        /// its release arrive as two separate events.
        /// </summary>
        public EventHandler RaisePatientResponse_Down;
        public EventHandler RaisePatientResponse_Up;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the child controls, then subscribes to three external OnValOn events. Hardware
		/// input then uses the same exit, play/pause and stop paths as the screen buttons.
		/// button_Cancel_AutTest_Click is where these subscriptions are removed.
		/// </summary>
		public AutotestGUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.StopAutoTest.OnValOn += new EventHandler(StopAutoTest_OnValOn);
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.AutoTest_Start_button.OnValOn += new EventHandler(AutoTest_Start_button_OnValOn);
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.ExitAutoTest.OnValOn += new EventHandler(ExitAutoTest_OnValOn);
		}

		/// <summary>
		/// Sends the external exit signal down the same path as the on-screen cancel button.
		/// </summary>
		private void ExitAutoTest_OnValOn(object sender, EventArgs e)
		{
			this.button_Cancel_AutTest_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// The external start signal acts exactly like a play/pause click, so it starts, pauses or
		/// resumes depending on auto.TestState.
		/// </summary>
		private void AutoTest_Start_button_OnValOn(object sender, EventArgs e)
		{
			this.button_Play_Pause_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// The external stop signal runs the stop click path, which uses auto directly and so needs
		/// init to have run.
		/// </summary>
		private void StopAutoTest_OnValOn(object sender, EventArgs e)
		{
			this.button_Stop_Click(this, EventArgs.Empty);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the designer container also disposes the three timers, because they were
			// created with it as their container.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label_timeClock = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timerPauseBlink = new System.Windows.Forms.Timer(this.components);
			this.timer_clock = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.button_Stop = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.button_Cancel_AutTest = new System.Windows.Forms.Button();
			this.button_PatientResponse = new System.Windows.Forms.Button();
			this.button_Play_Pause = new System.Windows.Forms.Button();
			this.AutotestpictureBox = new System.Windows.Forms.PictureBox();
			this.label_test = new System.Windows.Forms.Label();
			this.panelTrackbars = new System.Windows.Forms.Panel();
			this.lblMaxLvl = new System.Windows.Forms.Label();
			this.trackbarStart = new System.Windows.Forms.TrackBar();
			this.lblMaxLeveldB = new System.Windows.Forms.Label();
			this.trackbarMax = new System.Windows.Forms.TrackBar();
			this.lblStartLvl = new System.Windows.Forms.Label();
			this.lblStartLvldB = new System.Windows.Forms.Label();
			this.autoTest_dropdown1 = new AutoTest_dropdown();
			this.DisplaydB = new GlossyDisplay();
			this.DisplayFrequency = new GlossyDisplay();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AutotestpictureBox)).BeginInit();
			this.panelTrackbars.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackbarStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackbarMax)).BeginInit();
			this.SuspendLayout();
			// 
			// label_timeClock
			// 
			this.label_timeClock.AutoSize = true;
			this.label_timeClock.Location = new System.Drawing.Point(612, 123);
			this.label_timeClock.Name = "label_timeClock";
			this.label_timeClock.Size = new System.Drawing.Size(28, 13);
			this.label_timeClock.TabIndex = 8;
			this.label_timeClock.Text = "0:00";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerPauseBlink
			// 
			this.timerPauseBlink.Interval = 400;
			this.timerPauseBlink.Tick += new System.EventHandler(this.timerPauseBlink_Tick);
			// 
			// timer_clock
			// 
			this.timer_clock.Interval = 1000;
			this.timer_clock.Tick += new System.EventHandler(this.timer_clock_Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 263);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "State debug";
			this.label1.Visible = false;
			// 
			// button_Stop
			// 
			this.button_Stop.Enabled = false;
			this.button_Stop.Image = AudioConsole.Properties.Resources.Stop_48x48;
			this.button_Stop.Location = new System.Drawing.Point(107, 122);
			this.button_Stop.Name = "button_Stop";
			this.button_Stop.Size = new System.Drawing.Size(100, 49);
			this.button_Stop.TabIndex = 23;
			this.button_Stop.UseVisualStyleBackColor = true;
			this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = AudioConsole.Properties.Resources.clock_11x11;
			this.pictureBox1.Location = new System.Drawing.Point(598, 125);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(22, 18);
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// button_Cancel_AutTest
			// 
			this.button_Cancel_AutTest.Image = AudioConsole.Properties.Resources.black_cross;
			this.button_Cancel_AutTest.Location = new System.Drawing.Point(733, 137);
			this.button_Cancel_AutTest.Name = "button_Cancel_AutTest";
			this.button_Cancel_AutTest.Size = new System.Drawing.Size(49, 34);
			this.button_Cancel_AutTest.TabIndex = 14;
			this.button_Cancel_AutTest.UseVisualStyleBackColor = true;
			this.button_Cancel_AutTest.Click += new System.EventHandler(this.button_Cancel_AutTest_Click);
			// 
			// button_PatientResponse
			// 
			this.button_PatientResponse.Enabled = false;
			this.button_PatientResponse.Image = AudioConsole.Properties.Resources.PatientResponseButton_48x48;
			this.button_PatientResponse.Location = new System.Drawing.Point(210, 122);
			this.button_PatientResponse.Name = "button_PatientResponse";
			this.button_PatientResponse.Size = new System.Drawing.Size(108, 49);
			this.button_PatientResponse.TabIndex = 13;
			this.button_PatientResponse.UseVisualStyleBackColor = true;
			this.button_PatientResponse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_PatientResponse_MouseDown);
			this.button_PatientResponse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_PatientResponse_MouseUp);
			// 
			// button_Play_Pause
			// 
			this.button_Play_Pause.Image = AudioConsole.Properties.Resources.play_48x48;
			this.button_Play_Pause.Location = new System.Drawing.Point(2, 122);
			this.button_Play_Pause.Name = "button_Play_Pause";
			this.button_Play_Pause.Size = new System.Drawing.Size(102, 49);
			this.button_Play_Pause.TabIndex = 7;
			this.button_Play_Pause.UseVisualStyleBackColor = true;
			this.button_Play_Pause.Click += new System.EventHandler(this.button_Play_Pause_Click);
			// 
			// AutotestpictureBox
			// 
			this.AutotestpictureBox.BackColor = System.Drawing.Color.Black;
			this.AutotestpictureBox.Location = new System.Drawing.Point(4, 3);
			this.AutotestpictureBox.Name = "AutotestpictureBox";
			this.AutotestpictureBox.Size = new System.Drawing.Size(634, 118);
			this.AutotestpictureBox.TabIndex = 6;
			this.AutotestpictureBox.TabStop = false;
			// 
			// label_test
			// 
			this.label_test.AutoSize = true;
			this.label_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_test.Location = new System.Drawing.Point(346, 123);
			this.label_test.Name = "label_test";
			this.label_test.Size = new System.Drawing.Size(50, 13);
			this.label_test.TabIndex = 27;
			this.label_test.Text = "Aut. Test";
			// 
			// panelTrackbars
			// 
			this.panelTrackbars.Controls.Add(this.lblMaxLvl);
			this.panelTrackbars.Controls.Add(this.trackbarStart);
			this.panelTrackbars.Controls.Add(this.lblMaxLeveldB);
			this.panelTrackbars.Controls.Add(this.trackbarMax);
			this.panelTrackbars.Controls.Add(this.lblStartLvl);
			this.panelTrackbars.Controls.Add(this.lblStartLvldB);
			this.panelTrackbars.Location = new System.Drawing.Point(786, 6);
			this.panelTrackbars.Name = "panelTrackbars";
			this.panelTrackbars.Size = new System.Drawing.Size(117, 118);
			this.panelTrackbars.TabIndex = 40;
			// 
			// lblMaxLvl
			// 
			this.lblMaxLvl.AutoSize = true;
			this.lblMaxLvl.Location = new System.Drawing.Point(3, 60);
			this.lblMaxLvl.Name = "lblMaxLvl";
			this.lblMaxLvl.Size = new System.Drawing.Size(55, 13);
			this.lblMaxLvl.TabIndex = 54;
			this.lblMaxLvl.Text = "Max. level";
			// 
			// trackbarStart
			// 
			this.trackbarStart.LargeChange = 1;
			this.trackbarStart.Location = new System.Drawing.Point(0, 16);
			this.trackbarStart.Maximum = 7;
			this.trackbarStart.Name = "trackbarStart";
			this.trackbarStart.Size = new System.Drawing.Size(116, 45);
			this.trackbarStart.TabIndex = 51;
			this.trackbarStart.ValueChanged += new System.EventHandler(this.trackbarStart_ValueChanged);
			// 
			// lblMaxLeveldB
			// 
			this.lblMaxLeveldB.BackColor = System.Drawing.Color.Transparent;
			this.lblMaxLeveldB.Location = new System.Drawing.Point(70, 53);
			this.lblMaxLeveldB.Name = "lblMaxLeveldB";
			this.lblMaxLeveldB.Size = new System.Drawing.Size(44, 21);
			this.lblMaxLeveldB.TabIndex = 56;
			this.lblMaxLeveldB.Text = "--";
			this.lblMaxLeveldB.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// trackbarMax
			// 
			this.trackbarMax.Location = new System.Drawing.Point(0, 76);
			this.trackbarMax.Maximum = 19;
			this.trackbarMax.Minimum = 8;
			this.trackbarMax.Name = "trackbarMax";
			this.trackbarMax.Size = new System.Drawing.Size(116, 45);
			this.trackbarMax.TabIndex = 52;
			this.trackbarMax.Value = 10;
			this.trackbarMax.ValueChanged += new System.EventHandler(this.trackbarStart_ValueChanged);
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
			// lblStartLvldB
			// 
			this.lblStartLvldB.BackColor = System.Drawing.Color.Transparent;
			this.lblStartLvldB.Location = new System.Drawing.Point(70, -3);
			this.lblStartLvldB.Name = "lblStartLvldB";
			this.lblStartLvldB.Size = new System.Drawing.Size(44, 17);
			this.lblStartLvldB.TabIndex = 55;
			this.lblStartLvldB.Text = "--";
			this.lblStartLvldB.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// autoTest_dropdown1
			// 
			this.autoTest_dropdown1.Enabled = false;
			this.autoTest_dropdown1.Location = new System.Drawing.Point(349, 137);
			this.autoTest_dropdown1.Margin = new System.Windows.Forms.Padding(4);
			this.autoTest_dropdown1.MouseClickEnabled = true;
			this.autoTest_dropdown1.Name = "autoTest_dropdown1";
			this.autoTest_dropdown1.Size = new System.Drawing.Size(120, 34);
			this.autoTest_dropdown1.TabIndex = 26;
			this.autoTest_dropdown1.TestIndex = 1;
			this.autoTest_dropdown1.OnTestIndexChanged += new System.EventHandler(this.autoTest_dropdown1_OnTestIndexChanged);
			// 
			// DisplaydB
			// 
			this.DisplaydB.BackColor = System.Drawing.Color.Black;
			this.DisplaydB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DisplaydB.DisplayMode = 0;
			this.DisplaydB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplaydB.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
			this.DisplaydB.ForeColor = System.Drawing.Color.White;
			this.DisplaydB.Location = new System.Drawing.Point(641, 63);
			this.DisplaydB.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.DisplaydB.Name = "DisplaydB";
			this.DisplaydB.PenColor = System.Drawing.Color.Aqua;
			this.DisplaydB.Size = new System.Drawing.Size(141, 58);
			this.DisplaydB.TabIndex = 25;
			this.DisplaydB.Text_HL_SPL = "";
			this.DisplaydB.Text_RightAnswer = "66";
			this.DisplaydB.Text_WrongAnswer = "88";
			this.DisplaydB.TextString = "";
			this.DisplaydB.UseRoundedCorners = true;
			// 
			// DisplayFrequency
			// 
			this.DisplayFrequency.BackColor = System.Drawing.Color.Black;
			this.DisplayFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DisplayFrequency.DisplayMode = 0;
			this.DisplayFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayFrequency.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
			this.DisplayFrequency.ForeColor = System.Drawing.Color.White;
			this.DisplayFrequency.Location = new System.Drawing.Point(641, 3);
			this.DisplayFrequency.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.DisplayFrequency.Name = "DisplayFrequency";
			this.DisplayFrequency.PenColor = System.Drawing.Color.Aqua;
			this.DisplayFrequency.Size = new System.Drawing.Size(141, 58);
			this.DisplayFrequency.TabIndex = 24;
			this.DisplayFrequency.Text_HL_SPL = "";
			this.DisplayFrequency.Text_RightAnswer = "66";
			this.DisplayFrequency.Text_WrongAnswer = "88";
			this.DisplayFrequency.TextString = "";
			this.DisplayFrequency.UseRoundedCorners = true;
			// 
			// AutotestGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.panelTrackbars);
			this.Controls.Add(this.label_test);
			this.Controls.Add(this.autoTest_dropdown1);
			this.Controls.Add(this.DisplaydB);
			this.Controls.Add(this.DisplayFrequency);
			this.Controls.Add(this.button_Stop);
			this.Controls.Add(this.label_timeClock);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_Cancel_AutTest);
			this.Controls.Add(this.button_PatientResponse);
			this.Controls.Add(this.button_Play_Pause);
			this.Controls.Add(this.AutotestpictureBox);
			this.Name = "AutotestGUI";
			this.Size = new System.Drawing.Size(906, 424);
			this.Load += new System.EventHandler(this.AutotestGUI_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AutotestpictureBox)).EndInit();
			this.panelTrackbars.ResumeLayout(false);
			this.panelTrackbars.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackbarStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackbarMax)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Copies the settings for test mode 1 to 5 from user settings into auto.Settings, then
		/// copies the air-frequency flags, rebuilds the engine tables and redraws. Modes 1, 2 and 4
		/// need one answer and, when the trackbar panel is shown, lock the start trackbar at step 4
		/// (20 dB). Modes 3 and 5 leave it editable. Only mode 3 sets MinLevel, uses the
		/// Hughson-Westlake answer count and starts on the last threshold. Modes 2 and 5 mix up
		/// frequencies.
		/// </summary>
		private void SetupAutoTest(int Autotest)
		{
			switch(Autotest)
			{
				// Mode 1 fixes StartLevel at 20 dB and takes the rest of its timing from the
				// automatic-test settings.
				case 1:		
					//Automatic 1
					auto.Settings.StartLevel = 20;
					auto.Settings.MaxLevel = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;

					auto.Settings.RandomMinTime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds;
                    auto.Settings.RandomMaxTime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds;
                    auto.Settings.ToneOnTime = (int)UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds;
                    auto.Settings.ResponseTime = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds;

                    auto.Settings.NeededCorrectAnswer = 1;
					auto.Settings.TotalAnswer =  1;
					auto.Settings.MixUpFrequencies = false;
					auto.Settings.PatientResponseCheaterAlarm = true;

					auto.Settings.StartTestOnLastTreshold = false;
					auto.Settings.StartEarIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
                    
					// The explicit handler call is needed because setting Value to the value it
					// already holds raises no ValueChanged. The handler also saves StartLevelDB,
					// so picking this mode with the panel shown stores 20 dB as the start level.
					if (panelTrackbars.Visible)
					{
						trackbarStart.Enabled = false;
						this.trackbarStart.Value = 4; // 20 dB
                        trackbarStart_ValueChanged(this, EventArgs.Empty);
                    }

					break;
				case 2:
					//Automatic 2
					auto.Settings.StartLevel = 20;
					auto.Settings.MaxLevel = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;
					auto.Settings.RandomMinTime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds;
                    auto.Settings.RandomMaxTime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds;
                    auto.Settings.ToneOnTime = (int)UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds;
                    auto.Settings.ResponseTime = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds;

                    auto.Settings.NeededCorrectAnswer = 1;
					auto.Settings.TotalAnswer =  1;
					auto.Settings.MixUpFrequencies = true;
					auto.Settings.PatientResponseCheaterAlarm = true;

					auto.Settings.StartTestOnLastTreshold = false;
					auto.Settings.StartEarIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
					if (panelTrackbars.Visible)
					{
						trackbarStart.Enabled = false;
						this.trackbarStart.Value = 4; // 20 dB
                        trackbarStart_ValueChanged(this, EventArgs.Empty);
                    }
					break;
				case 3:
					//Automatic 3 Hughson-Westlake
					auto.Settings.StartLevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
					auto.Settings.MaxLevel = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;
					auto.Settings.MinLevel = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB;
					auto.Settings.RandomMinTime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds;
                    auto.Settings.RandomMaxTime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds;
                    auto.Settings.ToneOnTime = (int)UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds;
                    auto.Settings.ResponseTime = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds;

                    auto.Settings.NeededCorrectAnswer = UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers;
					// Total answers are one more than the needed correct answers. For example, a
					// setting of 2 gives 2 needed out of 3 presentations.
					auto.Settings.TotalAnswer =  auto.Settings.NeededCorrectAnswer +1;
					auto.Settings.MixUpFrequencies = false;
					auto.Settings.PatientResponseCheaterAlarm = true;

					auto.Settings.StartTestOnLastTreshold = true;
					auto.Settings.StartEarIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
					// Modes 1, 2 and 4 disable the start trackbar, so mode 3 re-enables it here.
					if (panelTrackbars.Visible)
						trackbarStart.Enabled = true;
					break;	
				case 4:
					//Automatic 4
					auto.Settings.StartLevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
					auto.Settings.MaxLevel = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;
					auto.Settings.RandomMinTime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds;
                    auto.Settings.RandomMaxTime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds;
                    auto.Settings.ToneOnTime = (int)UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds;
                    auto.Settings.ResponseTime = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds;

                    auto.Settings.NeededCorrectAnswer = 1;
					auto.Settings.TotalAnswer =  1;
					auto.Settings.MixUpFrequencies = false;
					auto.Settings.PatientResponseCheaterAlarm = true;

					auto.Settings.StartTestOnLastTreshold = false;
					auto.Settings.StartEarIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;

					// Mode 4 first reads StartLevel from settings. With the panel shown, the
					// forced step 4 then sets it to 20 dB through the handler.
					if (panelTrackbars.Visible)
					{
						trackbarStart.Enabled = false;
						this.trackbarStart.Value = 4; // 20 dB
                        trackbarStart_ValueChanged(this, EventArgs.Empty);
                    }
					break;
				case 5:
					//Automatic 5
					auto.Settings.StartLevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
					auto.Settings.MaxLevel = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;
					auto.Settings.RandomMinTime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds;
                    auto.Settings.RandomMaxTime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds;
                    auto.Settings.ToneOnTime = (int)UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds;
                    auto.Settings.ResponseTime = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds;

                    auto.Settings.NeededCorrectAnswer = 1;
					auto.Settings.TotalAnswer =  1;
					auto.Settings.MixUpFrequencies = true;
					auto.Settings.PatientResponseCheaterAlarm = true;

					auto.Settings.StartTestOnLastTreshold = false;
					auto.Settings.StartEarIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;

					// Like mode 3, mode 5 keeps the start trackbar editable, so its start level
					// follows the trackbar.
					if (panelTrackbars.Visible)
						trackbarStart.Enabled = true;
					break;					
				// Any other index only shows a message. The frequency copy, table rebuild and
				// redraw below still run with whatever settings auto already holds.
				default:
					MessageBox.Show(this, "No Auto test was selected");
					break;


			}
			// Copies the 11 air-frequency flags. A stored value of exactly 1 enables that
			// frequency, and any other value disables it.
			for(int i = 0; i < 11;i++)
			{
                if ( UserSettingsManager.GetInstance.AirFrequencies[i] == 1 )
    				auto.Settings.AirFrequencyEnabled[i]= true;
				else
					auto.Settings.AirFrequencyEnabled[i]= false;
			}

			// The tables are initialised after every setting is in place, and the redraw runs
			// after them because it reads auto.AutTestTable and auto.MemoAutTable.
			auto.InitMemoTable();
			auto.InitAutTestTable();
			DrawTestsekvens();
		}


		/// <summary>
		/// Sets up a session. The width starts at a DPI-corrected 965. When the trackbar panel is
		/// hidden, the panel's width plus a DPI-corrected 3 is subtracted, so at unchanged scale
		/// with a 117-wide panel the width is 965 − (3 + 117) = 845. The width is stored on the
		/// instrument manager before the right-hand control updates its size. A fresh engine is
		/// then created, the trackbars are seeded, the mode is selected and configured, and finally
		/// the engine's events are attached.
		/// </summary>
		public void init(int Autotest)
		{
			int testPanelWidth;

			testPanelWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(965);
			// Panel visibility follows the block flag and is read later by SetupAutoTest,
			// play/pause, stop and StartTest.
			this.panelTrackbars.Visible = SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings;
			if (!panelTrackbars.Visible)
			{
				// Shortening testpanel when trackbars not displayed
				testPanelWidth -= (Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3) + panelTrackbars.Width);
			}


            RescaleDPISensitiveControls();

            this.Width = testPanelWidth;
			InstrumentManager.GetInstance.OperationControlPanelWidthPTA200 = testPanelWidth;
			MainForm.GetInstance.RightControl.UpdateSize();
			this.PauseBlink = false;

			this.label_test.Text  = LanguageManager.GetInstance.GetItem(317);
			this.lblStartLvl.Text = LanguageManager.GetInstance.GetItem(340);
			this.lblMaxLvl.Text = LanguageManager.GetInstance.GetItem(341);


            // The engine must exist before the trackbar values are set below. Changing a Value
            // raises ValueChanged, and that handler writes into auto.Settings.
            auto = new AutoTestClass();
			if (panelTrackbars.Visible)
			{
				// Stored dB values become trackbar steps by integer division by 5, so both 25 dB
				// and 27 dB map to step 5. Stored values must fall within the trackbar ranges
				// (start 0 to 35 dB, max 40 to 95 dB), because the TrackBar Value setter throws
				// outside Minimum..Maximum.
				int startStep = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
				int maxStep = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
				trackbarStart.Value = startStep;
				trackbarMax.Value = maxStep;
			}
			// The dropdown is initialised before its TestIndex is set to the requested mode.
			autoTest_dropdown1.Init();
			autoTest_dropdown1.TestIndex = Autotest;
			 
			SetupAutoTest(Autotest);

			// These subscriptions are how the engine drives this control: timer requests, display
			// text, redraws, the response alarm, end, cancel and timer kill.
			auto.OnStateChange += new EventHandler(auto_OnStateChange);
			auto.SetAndStartTimeEvent += new AutoTestClass.EventHandlerTimer(auto_SetAndStartTime);
			auto.SetFreqAndAtt += new AutoTestClass.EventHandlerAttFreq(auto_SetFreqAndAtt);
			auto.UpdateGraphics += new EventHandler(auto_UpdateGraphics);
			auto.AlarmForResponseButton += new EventHandler(auto_AlarmForResponseButton);
			auto.EndOfTest += new EventHandler(auto_EndOfTest);
			auto.CancelTest += new EventHandler(auto_CancelTest);
			auto.KillTimer += new EventHandler(auto_KillTimer);
		}
        /// <summary>
        /// Bilder skal rescales på baggrund af den valgte DPI-indstilling
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            // play/pause- og stop-knapperne ser lidt pixelerede ud her, selvom de i designeren bliver lidt større end pilen.
            this.button_Play_Pause.Image =
                                        Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48,
                                        Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true,
                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            // Each image is resized from its original resource to that resource's DPI-corrected
            // size with bicubic interpolation, so scaling always starts from the unscaled source.
            this.button_Stop.Image =
                                        Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Stop_48x48,
                                        Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Stop_48x48.Size), true,
                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            this.button_PatientResponse.Image =
                                        Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.PatientResponseButton_48x48,
                                        Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.PatientResponseButton_48x48.Size), true,
                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            this.pictureBox1.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.clock_11x11,
                                        Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.clock_11x11.Size), true,
                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            this.button_Cancel_AutTest.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.black_cross,
                                        Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.black_cross.Size), true,
                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
        }

		/// <summary>
		/// Shows the engine's current tone: the frequency is formatted by Friendly_string_Khz, and
		/// the level gets a " dB" suffix.
		/// </summary>
		private void auto_SetFreqAndAtt(int dB, int freq, int Ear)
		{
			DisplayFrequency.TextString = this.Friendly_string_Khz(freq);
			DisplaydB.TextString = dB.ToString()+ " dB";
		}
		
		/// <summary>
		/// Below 1000 the value is shown as whole hertz. From 1000 up it is divided by 1000 and
		/// shown with at most one decimal using "#.#". Examples: 500 gives "500 Hz", 2000 gives "2
		/// KHz", 1500 gives "1.5 KHz". The decimal separator follows the current culture.
		/// </summary>
		public string Friendly_string_Khz(int _Hz)
		{
			string tempStr;
			double Temp = (double)_Hz;
			if (_Hz < 1000)
			{
				tempStr = _Hz.ToString() + " Hz";
			}
			else
			{
				tempStr =  (Temp/1000).ToString("#.#") + " KHz";
			}
			return tempStr;
		}
		/// <summary>
		/// Without the block flag, a play click is simulated so the test starts at once. With it,
		/// the trackbars are re-seeded from stored levels and their handler runs once to push them
		/// into settings and the cursor. The dropdown is then enabled unless console settings are
		/// blocked or the edition is BAD, and the user presses play.
		/// </summary>
		public void StartTest() 
		{
			if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
				button_Play_Pause_Click(this, EventArgs.Empty);
			else
			{
				int startStep = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
				int maxStep = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
				trackbarStart.Value = startStep;
				trackbarMax.Value = maxStep;
				// Called explicitly because assigning a Value equal to the current one raises no
				// ValueChanged.
				trackbarStart_ValueChanged(this, EventArgs.Empty);

				autoTest_dropdown1.Enabled = true;
				if (SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings || SetupManager.GetInstance.SpecialEdition == SpecialEditionEnum.BAD)
					autoTest_dropdown1.Enabled = false;
			}

		}

		/// <summary>
		/// Puts the control back into a startable state when the engine cancels. Setting TestState
		/// to Ready makes the next play click take the start branch.
		/// </summary>
		private void auto_CancelTest(object sender, EventArgs e)
		{
			this.timer_clock.Enabled = false;
			this.button_PatientResponse.Enabled = false;
			button_Play_Pause.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
			this.auto.TestState = AutoTestClass.TestStateEnum.Ready;
		}

        /// <summary>
        /// Stops any pending engine step without running the state machine.
        /// </summary>
        public void auto_KillTimer(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
        }

        /// <summary>
        /// Handles the engine's end of test. The control resets, marks the engine Ready, redraws
        /// with the final statuses, and leaves through the cancel path. That path records the
        /// result when State is 100 and hides the control.
        /// </summary>
        private void auto_EndOfTest(object sender, EventArgs e)
		{
			// Close does not return from this method, so the reset and cancel steps below run in
			// either case.
			if (XMLParameters.GetInstance.AutoCompleted == XMLParameter.AUTO)
				MainForm.GetInstance.Close();

			this.timer_clock.Enabled = false;
			this.button_Stop.Enabled = false;
			this.button_PatientResponse.Enabled = false;
			button_Play_Pause.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
			this.auto.TestState = AutoTestClass.TestStateEnum.Ready;
			DrawTestsekvens();

			this.button_Cancel_AutTest_Click(this, EventArgs.Empty);
		}


		/// <summary>
		/// Raised by the engine. Every mode sets PatientResponseCheaterAlarm to true, so this path
		/// is armed in every mode.
		/// </summary>
		private void auto_AlarmForResponseButton(object sender, EventArgs e)
		{
			MessageBox.Show(this, "Alarm");
		}


		private void auto_UpdateGraphics(object sender, EventArgs e)
		{
			if (this != null)
			{
				DrawTestsekvens();
			}
		}



		/// <summary>
		/// Copies the engine's numeric state into the hidden debug label.
		/// </summary>
		private void auto_OnStateChange(object sender, EventArgs e)
		{
			if (auto != null)
				label1.Text = auto.State.ToString();
		}


		/// <summary>
		/// Arms timer1 for one interval in milliseconds. TimeInterval must be at least 1, the
		/// lowest value Timer.Interval accepts.
		/// </summary>
		private void auto_SetAndStartTime(int TimeInterval)
		{
			timer1.Interval = TimeInterval;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Disabling first makes the timer one-shot. The engine is stepped with a Timer sender only
		/// while auto exists, so a tick after cancel does nothing.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			if (auto != null)
				this.auto.StateMachine(autosender.Timer);
		}

		private void timerPauseBlink_Tick(object sender, EventArgs e)
		{
			PauseBlink = !PauseBlink;
			DrawTestsekvens();
		}


		/// <summary>
		/// Formats Seconds as m:ss with the seconds zero-padded. For example, 125 gives 2 minutes
		/// and 5 seconds, shown as "2:05". Minutes are not capped, so 3600 shows "60:00".
		/// </summary>
		private void timer_clock_Tick(object sender, EventArgs e)
		{
			Seconds++;

			int tmpMin = Seconds / 60;
			int tmpSec = Seconds - tmpMin*60;
			string tmpsecStr = tmpSec.ToString();
			if ( tmpSec < 10 )
				tmpsecStr = "0" + tmpSec.ToString();

			label_timeClock.Text = tmpMin.ToString() + ":" + tmpsecStr; 
		}

		/// <summary>
		/// A three-way toggle on auto.TestState. Ready starts a test by resetting the clock,
		/// enabling stop and response, clearing the audiogram, setting State to 1 and running the
		/// engine. Running pauses: it stops the clock and the pending engine step, starts the
		/// blink, and disables response and stop. Pause resumes by restoring those controls,
		/// setting State to 3 and running the engine. Every branch locks the dropdown and trackbar
		/// panel; stop unlocks them.
		/// </summary>
		private void button_Play_Pause_Click(object sender, EventArgs e)
		{
			this.autoTest_dropdown1.Enabled = false;
			if (panelTrackbars.Visible)
				panelTrackbars.Enabled = false;
			

			switch(auto.TestState)
			{
				case AutoTestClass.TestStateEnum.Ready:


					// Seconds is reset only in this branch, which is why pause and resume continue
					// the same count.
					Seconds = 0;
					this.timer_clock.Enabled = true;
					button_Play_Pause.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Pause_48x48, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Pause_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
					this.timerPauseBlink.Enabled = false;
					this.button_Stop.Enabled = true;
					this.button_PatientResponse.Enabled = true;
					this.auto.RaiseEvent(ClearCurrentAudiogram);
					this.auto.State = 1;
					auto.StateMachine();
				
					
					break;
				case AutoTestClass.TestStateEnum.Running:
					button_Play_Pause.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
					auto.TestState = AutoTestClass.TestStateEnum.Pause;
					this.timer_clock.Enabled = false;
					// Stopping timer1 drops any pending engine step. Resume restarts the engine
					// directly with State 3 instead of waiting for that step.
					this.timer1.Enabled = false;
					this.timerPauseBlink.Enabled = true;
					this.button_PatientResponse.Enabled = false;
					this.button_Stop.Enabled = false;

					break;
				case AutoTestClass.TestStateEnum.Pause:
					button_Play_Pause.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Pause_48x48, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Pause_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
					auto.TestState = AutoTestClass.TestStateEnum.Running;
					this.button_PatientResponse.Enabled = true;	
					this.timerPauseBlink.Enabled = false;
					this.PauseBlink = false;
					this.button_Stop.Enabled = true;
					this.timer_clock.Enabled = true;
					
					auto.State = 3;
					auto.StateMachine();

					break;
			}
		}


		
		
		/// <summary>
		/// Ends the session. It stops the state and blink timers and removes the constructor's
		/// external subscriptions. It raises SetInterupterOff and ExitAutoTest through the engine,
		/// records the result if State is 100, then clears auto and hides the control. After this,
		/// init must run again before any handler that uses auto.
		/// </summary>
		private void button_Cancel_AutTest_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			timerPauseBlink.Enabled = false;
			// Removing with a newly created delegate works because delegates for the same method
			// on the same instance compare equal.
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.StopAutoTest.OnValOn -= new EventHandler(StopAutoTest_OnValOn);
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.AutoTest_Start_button.OnValOn -= new EventHandler(AutoTest_Start_button_OnValOn);
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G100.ExitAutoTest.OnValOn -= new EventHandler(ExitAutoTest_OnValOn);
			

			auto.RaiseEvent(auto.SetInterupterOff);
			auto.RaiseEvent(this.ExitAutoTest);

			// State 100 is treated as a finished test. Only then are the test name and elapsed
			// time recorded in the session. The name comes from the mode picked in the dropdown,
			// whose test index is the AutoTests index plus one.
			if (this.auto.State == 100)
			{
				string sDescription = InstrumentManager.GetInstance.AutoTests[this.autoTest_dropdown1.TestIndex - 1].FriendlyName;

				// AutoTestInfo holds a language caption, the mode name and the clock text. These
				// are joined as "caption: name, time", so a mode named X that ran 4:07 shows as
				// "caption: X, 4:07".
				SessionManager.GetInstance.A1.AutoTestInfo[0] = LanguageManager.GetInstance.GetItem(306);
				SessionManager.GetInstance.A1.AutoTestInfo[1] = sDescription;
				SessionManager.GetInstance.A1.AutoTestInfo[2] = label_timeClock.Text;
                MainForm.GetInstance.RightControl.TestMethod = string.Format("{0}: {1}, {2}",
                    SessionManager.GetInstance.A1.AutoTestInfo[0],
                    SessionManager.GetInstance.A1.AutoTestInfo[1],
                    SessionManager.GetInstance.A1.AutoTestInfo[2]);
			}
			// Cleared only after every use of auto above, including the two raised events.
			this.auto = null;
			this.Hide();		
		}

		/// <summary>
		/// Public entry point for a keyboard stop; it uses the same logic as the stop button.
		/// </summary>
		public void Keypress_StopAutoTest()
		{
			this.button_Stop_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sets State to 200 and runs the engine, then unlocks the dropdown. With the trackbars
		/// shown, their handler re-applies and saves their levels and moves the cursor. Without
		/// them, the stored start level goes back into the engine and onto the channel cursor of
		/// control panel index 3, and the display is updated to match.
		/// </summary>
		private void button_Stop_Click(object sender, EventArgs e)
		{
			this.button_Stop.Enabled = false;
			auto.State = 200;
			this.auto.StateMachine();
			
			this.autoTest_dropdown1.Enabled = true;
			DisplaydB.TextString = this.auto.Settings.StartLevel.ToString() + " dB";

			if (panelTrackbars.Visible)
			{
				panelTrackbars.Enabled = true;
				this.trackbarStart_ValueChanged(this, EventArgs.Empty);
			}
			else
			{
				// Restores the stored start level, because a mode may have left a different
				// StartLevel in the engine settings.
				this.auto.Settings.StartLevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
				((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).Acon.G0.CH1.Cursor_dB.dB =  Convert.ToInt16(UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB);
				((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).Acon.G0.Execute();
				((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).UpdateCursor(false);

				DisplaydB.TextString = this.auto.Settings.StartLevel.ToString() + " dB";
			}
		}

		/// <summary>
		/// Press and release are forwarded as separate events through the engine.
		/// </summary>
		private void button_PatientResponse_MouseDown(object sender, MouseEventArgs e)
		{
			this.auto.RaiseEvent(RaisePatientResponse_Down);
		}

		private void button_PatientResponse_MouseUp(object sender, MouseEventArgs e)
		{
			this.auto.RaiseEvent(RaisePatientResponse_Up);
		}

		/// <summary>
		/// Draws the whole sequence into a new bitmap the size of the picture box, then assigns it
		/// and refreshes. From left to right: the rotated Start caption, a white baseline, one
		/// column per TestTable entry, and the rotated Final caption after the last column. Each
		/// column has a bar colored by leftRight, a frequency label and a status symbol. Underneath
		/// come Pause or Running and, when more than one correct answer is needed, a numbered memo
		/// list. Nothing is drawn while auto is null.
		/// </summary>
		private void DrawTestsekvens()
		{
			if (auto != null)
			{
				_TextPause = "Pause";
				_TextRunning = "Running";

				int marg = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);
				int FreqStart = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10);

				Bitmap BoxMask = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)); 
				Bitmap BlackMask = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
				BoxMask.SetPixel(0,0, this.BackColor);
				BlackMask.SetPixel(0,0, Color.Black);
				ArrayList TestTable =  auto.AutTestTable;



				Bitmap bm = new Bitmap(AutotestpictureBox.Width , AutotestpictureBox.Height);    
				Graphics g= Graphics.FromImage(bm);   
				

				// The gradient fills only the upper half as a glossy band, fading from white at
				// alpha 110 to alpha 10.
				LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0,0,AutotestpictureBox.Width ,AutotestpictureBox.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5)),Color.FromArgb(110, Color.White), Color.FromArgb(10, Color.White), LinearGradientMode.Vertical);
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.None;
				g.FillRectangle(br, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), AutotestpictureBox.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(6), ((AutotestpictureBox.Height /2 )- Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5)));
				Font SmallFont = new Font("Arial", 9, FontStyle.Bold);
				Font BigFont = new Font("Arial", 11, FontStyle.Bold);
				Pen BorderPen = new Pen (Brushes.White,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
				StringFormat DrawFontStringFormat = new StringFormat();
				// Vertical direction rotates the captions and frequency labels so they run down
				// the strip.
				DrawFontStringFormat.FormatFlags =  StringFormatFlags.DirectionVertical;
				DrawFontStringFormat.FormatFlags =  StringFormatFlags.DirectionVertical;

				SizeF FontStringSizeStart = g.MeasureString(this._TextStart, BigFont);
				// Startpos1 is the caption height less 8 and is the left offset of the columns.
				// Startpos2 centers the rotated caption on y = 34 using its measured width, and is
				// clamped so it never starts above y = 2.
				int Startpos1 = (int) FontStringSizeStart.Height- Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8);
				int Startpos2 = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(34) - (int) FontStringSizeStart.Width/2;
                if (Startpos2 < Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
					Startpos2 = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
				g.DrawString(this._TextStart, BigFont, System.Drawing.Brushes.White , 5, Startpos2, DrawFontStringFormat);

				int End = (int) FontStringSizeStart.Height + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8);
				// FinalTestPos places the Final caption after the last column: count × 21, plus
				// the caption height, plus 8 and 8. With 8 entries, a caption height of 18 and no
				// DPI scaling, that is 168 + 18 + 16 = 202.
				int FinalTestPos = (TestTable.Count *  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)) + ((int) FontStringSizeStart.Height + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8)) + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8);
				
				g.DrawLine(BorderPen, End + FreqStart , Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(34) + marg, FinalTestPos + FreqStart , Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(34) + marg);
				SizeF FontStringSizeFinal = g.MeasureString(_TextFinal, BigFont);
				Startpos2 = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(34) - (int) FontStringSizeFinal.Width/2;
				if (Startpos2 < Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
					Startpos2 = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
				g.DrawString(_TextFinal, BigFont, System.Drawing.Brushes.White , FinalTestPos + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), Startpos2, DrawFontStringFormat);


				Rectangle rectSrcCheck = new Rectangle(0, 0, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tjekpoint.Size).Width, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tjekpoint.Size).Height);
				// Column i starts at Startpos1 + 21·i + FreqStart, so columns are 21 units apart
				// and each bar is 16 wide and 53 tall. Because i starts at 1, the first column
				// sits one step right of Startpos1.
				for(int i=1;i<=TestTable.Count;i++)
				{
					AutoTestClass.TestDataSet Test = (AutoTestClass.TestDataSet) TestTable[i-1];
					// leftRight 0 fills blue and 1 fills red. Any other value leaves the column
					// unfilled.
					if (Test.leftRight == 0)
						g.FillRectangle(System.Drawing.Brushes.Blue  , Startpos1 + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + FreqStart, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40) + marg, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(16), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(53));
					if (Test.leftRight == 1)
						g.FillRectangle(System.Drawing.Brushes.Red  , Startpos1 + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + FreqStart, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40) + marg, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(16), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(53));
					
					g.DrawLine(BorderPen, FontStringSizeFinal.Height+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + FreqStart , (Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30) + marg), FontStringSizeFinal.Height+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + FreqStart, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(38) + marg);
					g.DrawString(Test.Freq.ToString() + "Hz", SmallFont, System.Drawing.Brushes.White , FontStringSizeFinal.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(9) + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i+ Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1) + FreqStart, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(42) + marg, DrawFontStringFormat);

					// A status outside 1 to 5 draws no symbol. The check image is resized from its
					// resource on every redraw.
					if (Test.Status == 2) //Draw check mark to indicate that it is true
                        g.DrawImage(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tjekpoint, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tjekpoint.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                                    Startpos1+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + FreqStart , Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3) + marg, rectSrcCheck, GraphicsUnit.Pixel);
					if (Test.Status == 1) //Draw test frame
						DrawTestArrow(ref g, Startpos1+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + FreqStart  ,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5) + marg);
					if (Test.Status == 3)//Draw Air Left
						DrawAirL(ref g, Startpos1+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + FreqStart, + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10) + marg);
					if (Test.Status == 4)//Draw Air Right
						DrawAirR(ref g, Startpos1+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + FreqStart, + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10) + marg);
					if (Test.Status == 5) //Draw test frame with Gray
						DrawDarkTestArrow(ref g, Startpos1+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21)*i + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + FreqStart  ,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5) + marg);
		      	
				}


                // Smaller gap in between frequency and command
                int StrPosX = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(52);
				
				// Pause is drawn only while PauseBlink is true. Pause and Running are both
				// centered on x = 52, 20 units above the bottom.
				SizeF FontString = g.MeasureString(this._TextPause, BigFont);
				if(PauseBlink)
					g.DrawString(this._TextPause, BigFont, Brushes.White, StrPosX - FontString.Width/2,AutotestpictureBox.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20));
			
				if (auto.TestState == AutoTestClass.TestStateEnum.Running)
				{
					FontString = g.MeasureString(this._TextRunning, BigFont);
					g.DrawString(this._TextRunning, BigFont, Brushes.White, StrPosX - FontString.Width/2,AutotestpictureBox.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20));
				}

				// Only mode 3 can set NeededCorrectAnswer above 1, so the memo list appears only
				// there, and only when its answer setting exceeds 1.
				if(auto.Settings.NeededCorrectAnswer > 1)
				{
					int StrPosXAnsw = AutotestpictureBox.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(80) ;
					int StrPosYAnsw = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(16);



					// Entries are numbered from 1 and spaced 15 units down from y = 16. At
					// unchanged scale, entry 2 sits at y = 16 + 30 = 46.
					for(int i=1;i<=auto.MemoAutTable.Length;i++)
					{
						string FreindlyTable = i.ToString() + ":  " + auto.GetFreindlyValueFromMemoTable(i-1);

						g.DrawString(FreindlyTable, BigFont, Brushes.White, StrPosXAnsw, StrPosYAnsw + i*Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15)  );	
					}
				}
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.None;
				// Corners are masked last, after all other drawing on the bitmap.
				RoundCorners(g,AutotestpictureBox.Width,AutotestpictureBox.Height);
				AutotestpictureBox.Image=bm;
				AutotestpictureBox.Refresh();
				// The Graphics is disposed after the bitmap has been handed to the picture box;
				// the bitmap stays in use as its Image.
				g.Dispose();
			}
		}

		/// <summary>
		/// Simulates rounded corners by stamping single pixels onto the bitmap. Each corner gets
		/// three pixels in the control's back color, and each top corner also gets one black pixel
		/// just inside it. Each mask is a DPI-corrected 1-by-1 bitmap, but only pixel (0,0) is set.
		/// </summary>
		private void RoundCorners(Graphics g, int BoxWidth, int BoxHeight)
		{
			

			Bitmap BoxMask = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)); 
			Bitmap BlackMask = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
			BoxMask.SetPixel(0,0, this.BackColor);
			BlackMask.SetPixel(0,0, Color.Black);

			g.DrawImageUnscaled(BoxMask, 0,0);
			g.DrawImageUnscaled(BoxMask, 0, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
			g.DrawImageUnscaled(BoxMask, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), 0);
			g.DrawImageUnscaled(BlackMask, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3));

			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), 0);
			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), 0);
			g.DrawImageUnscaled(BlackMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3));

			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			g.DrawImageUnscaled(BoxMask, BoxWidth - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));

			g.DrawImageUnscaled(BoxMask, 0,                        BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
			g.DrawImageUnscaled(BoxMask, 0,                        BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			g.DrawImageUnscaled(BoxMask, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), BoxHeight - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));


		}
		
		/// <summary>
		/// Draws a yellow downward arrow centered on x. The shaft is 5 wide from y to y+18, and two
		/// 3-wide barbs start 7 either side at y+11 and meet at the tip.
		/// </summary>
		private void DrawTestArrow(ref Graphics g, int x, int y)
		{
			Pen ArrowPen = new Pen(Brushes.Yellow, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5));
			Pen ArrowFederPen = new Pen(Brushes.Yellow, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3));
			ArrowPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowPen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			ArrowFederPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowFederPen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			g.DrawLine(ArrowPen ,x, y, x, y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
			g.DrawLine(ArrowFederPen ,x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
			g.DrawLine(ArrowFederPen ,x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
		}

		/// <summary>
		/// Same geometry as DrawTestArrow, drawn in gray for status 5.
		/// </summary>
		private void DrawDarkTestArrow(ref Graphics g, int x, int y)
		{
			Pen ArrowPen = new Pen(Brushes.Gray, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5));
			Pen ArrowFederPen = new Pen(Brushes.Gray, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3));
			ArrowPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowPen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			ArrowFederPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowFederPen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			g.DrawLine(ArrowPen ,x, y, x, y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
			g.DrawLine(ArrowFederPen ,x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
			g.DrawLine(ArrowFederPen ,x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18));
		}

		
		/// <summary>
		/// Draws a red horizontal bar 5 wide from x−7 to x+7 at y+11, with round caps.
		/// </summary>
		private void DrawTestMinusSymbol(ref Graphics g, int x, int y)
		{
			Pen ArrowPen = new Pen(System.Drawing.Brushes.Red, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5));
			Pen ArrowFederPen = new Pen(Brushes.Yellow, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3));
			ArrowPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowFederPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			ArrowFederPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

			g.DrawLine(ArrowPen ,x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11), x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11));
		}



		/// <summary>
		/// Draws the right-ear mark: a diagonal from the upper right to the lower left, plus a
		/// short vertical stroke and a horizontal stroke meeting at the lower-left corner. The
		/// strokes are drawn first with a 4-wide white pen as an outline, then with a 2-wide red
		/// pen on top. Smoothing is on for these lines and is set back to None afterwards for the
		/// rest of the drawing.
		/// </summary>
		private void DrawAirR(ref Graphics g, int x, int y)
		{
			Pen RedPen1 = new Pen(Brushes.White , Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4));
			Pen RedPen = new Pen(System.Drawing.Brushes.Red, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			RedPen1.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			RedPen1.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			RedPen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			RedPen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.DrawLine(RedPen1 , x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y , x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(RedPen1 , x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7),y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4), x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(RedPen1 , x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.DrawLine(RedPen, x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(RedPen, x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7),y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5), x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(RedPen, x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			
		}
		
		/// <summary>
		/// The mirror of DrawAirR in blue: the diagonal runs from the upper left to the lower
		/// right, and the vertical and horizontal strokes meet at the lower-right corner. The white
		/// outline is drawn first, and smoothing is reset to None at the end.
		/// </summary>
		private void DrawAirL(ref Graphics g, int x, int y)
		{
			Pen BluePen1 = new Pen(Brushes.White , Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4));
			Pen BluePen=new Pen(System.Drawing.Brushes.Blue, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			BluePen1.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			BluePen1.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			BluePen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			BluePen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.DrawLine(BluePen1 , x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y , x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(BluePen1 , x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7),y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4), x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(BluePen1 , x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.DrawLine(BluePen,x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(BluePen,x - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12), x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(BluePen,x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4), x + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7), y +  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
		}
	
		/// <summary>
		/// A new mode is sent out first: the index, cast to a byte (1 to 5 fits), is written to
		/// AutTestMode and executed. The engine is then reconfigured for that mode.
		/// </summary>
		private void autoTest_dropdown1_OnTestIndexChanged(object sender, EventArgs e)
		{
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G0.AutTestMode.Value = (Byte)this.autoTest_dropdown1.TestIndex;
			Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G0.Execute();
			SetupAutoTest(autoTest_dropdown1.TestIndex);
		}

		/// <summary>
		/// Shared by both trackbars. Steps are multiplied by 5 to give dB; for example, start step
		/// 4 gives 20 dB and max step 10 gives 50 dB. Both values are shown, saved to user settings
		/// and the config file, the channel cursor on control panel index 3 moves to the start
		/// level, and the engine gets start, max and min. It uses auto, so it must not fire before
		/// init creates the engine.
		/// </summary>
		private void trackbarStart_ValueChanged(object sender, EventArgs e)
		{
			int tmpVal = trackbarStart.Value * 5;
			lblStartLvldB.Text = tmpVal.ToString() + " dB";

			int tmpValMax = trackbarMax.Value * 5;
			lblMaxLeveldB.Text = tmpValMax.ToString() + " dB";

			// Set Min level lower than start level in same test
			if (UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB + 5 > tmpVal)
				UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB -= 5;

			// The adjustment above lowers MinLevelDB by only one 5 dB step. With min 10 and start
			// 10, 10 + 5 > 10, so min becomes 5. With min 20 and start 10, it becomes 15.
			UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = tmpVal;
			UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = tmpValMax;
			UserSettingsManager.GetInstance.UpdateAutomaticTest();
			UserSettingsManager.GetInstance.SaveConfigFile();

			((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).Acon.G0.CH1.Cursor_dB.dB = Convert.ToInt16(tmpVal);
			((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).Acon.G0.Execute();
			((PTA200ControlPanel)MainForm.GetInstance.RightControl.OperationControlContainer.ControlPanels[3]).UpdateCursor(false);

			// The engine receives the same values that were just saved, so the stored and active
			// levels agree.
			auto.Settings.StartLevel = tmpVal;
			auto.Settings.MaxLevel = tmpValMax;
			auto.Settings.MinLevel = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB;
			DisplaydB.TextString = tmpVal.ToString() + " dB";
		}

		private void AutotestGUI_Load(object sender, EventArgs e)
		{
		
		}
	}
}
