namespace Quadetor.Presentation
{
	partial class USBForm
	{
		/// <summary>
		/// Creates the service window's controls, timers and HID ports named by the form's fields, and wires its handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button10 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.button24 = new System.Windows.Forms.Button();
			this.button23 = new System.Windows.Forms.Button();
			this.button22 = new System.Windows.Forms.Button();
			this.button20 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.numericUpDown_TalkThrough_Volume_dB = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown_TalkBackMic_Volume = new System.Windows.Forms.NumericUpDown();
			this.label_Monitor_weavfile_Volume = new System.Windows.Forms.Label();
			this.numericUpDown_Monitor_weavfile_Volume = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_waveAttCh2 = new System.Windows.Forms.NumericUpDown();
			this.label_TimerStartUsb = new System.Windows.Forms.Label();
			this.label_Transducer = new System.Windows.Forms.Label();
			this.LR_Indicator = new System.Windows.Forms.Label();
			this.PulseIndicator = new System.Windows.Forms.Label();
			this.MaskIndicator = new System.Windows.Forms.Label();
			this.BoneIndicator = new System.Windows.Forms.Label();
			this.button19 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.numericUpDown_controlByte = new System.Windows.Forms.NumericUpDown();
			this.button15 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.label_CalibrationDate = new System.Windows.Forms.Label();
			this.button13 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.label_mask_att = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label_att = new System.Windows.Forms.Label();
			this.label_freq = new System.Windows.Forms.Label();
			this.label_ChannelSelector = new System.Windows.Forms.Label();
			this.label_UsbDeviceType = new System.Windows.Forms.Label();
			this.label_Transducer2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Playing_indicator = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label_WavOutput2 = new System.Windows.Forms.Label();
			this.label_WavInput2 = new System.Windows.Forms.Label();
			this.button_set_ATT = new System.Windows.Forms.Button();
			this.button_settimePlay = new System.Windows.Forms.Button();
			this.button_cardOpenFile = new System.Windows.Forms.Button();
			this.textBox_WavTrack = new System.Windows.Forms.TextBox();
			this.button_ChangeWavInput = new System.Windows.Forms.Button();
			this.button_ChangeWaveOutput = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.numericUpDownStartTime = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.numericUpDownPlayTime = new System.Windows.Forms.NumericUpDown();
			this.AutoSend = new System.Windows.Forms.CheckBox();
			this.label_waveAtt = new System.Windows.Forms.Label();
			this.numericUpDown_volume = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label_WavOutput = new System.Windows.Forms.Label();
			this.label_WavTrack = new System.Windows.Forms.Label();
			this.label_SpeechCardID = new System.Windows.Forms.Label();
			this.label_FirmwareVersion = new System.Windows.Forms.Label();
			this.label_SerielNumber = new System.Windows.Forms.Label();
			this.label_CommunicationMode = new System.Windows.Forms.Label();
			this.PatientResponseIndicator = new System.Windows.Forms.Label();
			this.ToneIndicator = new System.Windows.Forms.Label();
			this.label_HWPrinttype = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.MarkComByte = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button6 = new System.Windows.Forms.Button();
			this.checkBoxDebug = new System.Windows.Forms.CheckBox();
			this.CommandTimeOut = new System.Windows.Forms.Timer(this.components);
			this.ReadCalTimeOut = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.TimerStartUsb = new System.Windows.Forms.Timer(this.components);
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.button21 = new System.Windows.Forms.Button();
			this.label_FF_angle = new System.Windows.Forms.Label();
			this.MaxShowenValues = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button_Execute = new System.Windows.Forms.Button();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.FrequencyUpDown = new System.Windows.Forms.NumericUpDown();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.cb_warble = new System.Windows.Forms.CheckBox();
			this.button26 = new System.Windows.Forms.Button();
			this.button25 = new System.Windows.Forms.Button();
			this.label_Numbers_Of_Transactions = new System.Windows.Forms.Label();
			this.PatientResponse = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.button27 = new System.Windows.Forms.Button();
			this.button28 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
			this.label38 = new System.Windows.Forms.Label();
			this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
			this.CH1_GUI = new Quadetor.Presentation.UserControls.ChannelGUI();
			this.Cursor_Frequency = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.CH2_GUI = new Quadetor.Presentation.UserControls.ChannelGUI();
			this.tabControl3 = new System.Windows.Forms.TabControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.tabControl4 = new System.Windows.Forms.TabControl();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.button29 = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.Gui_M200_G0_state = new System.Windows.Forms.NumericUpDown();
			this.tabControl5 = new System.Windows.Forms.TabControl();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.label31 = new System.Windows.Forms.Label();
			this.button30 = new System.Windows.Forms.Button();
			this.Gui_M100_G2_LastIndex = new System.Windows.Forms.NumericUpDown();
			this.Gui_M100_G2_FirstIndex = new System.Windows.Forms.NumericUpDown();
			this.Gui_M100_G2_type = new System.Windows.Forms.NumericUpDown();
			this.button31 = new System.Windows.Forms.Button();
			this.Gui_M100_G1_listBox = new System.Windows.Forms.ListBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.button33 = new System.Windows.Forms.Button();
			this.label45 = new System.Windows.Forms.Label();
			this.button32 = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label_OperatorHeadset = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.button34 = new System.Windows.Forms.Button();
			this.OutputTextboxArray = new Quadetor.Presentation.Utility.NumbersInput64();
			this.debugByteHeader1 = new Quadetor.Presentation.Utility.DebugByteHeader();
			this.button_resetAllOutput = new System.Windows.Forms.Button();
			this.button35 = new System.Windows.Forms.Button();
			this.tabPage13 = new System.Windows.Forms.TabPage();
			this.button37 = new System.Windows.Forms.Button();
			this.button36 = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.UsbQuadetor = new UsbLibrary.UsbHidPort(this.components);
			this.UsbQuadetorD2 = new UsbLibrary.UsbHidPort(this.components);
			this.Tab_D2 = new System.Windows.Forms.TabPage();
			this.comboBo_USBDevices = new System.Windows.Forms.ComboBox();
			this.button38 = new System.Windows.Forms.Button();
			this.label_UsbDeviceType_D2 = new System.Windows.Forms.Label();
			this.label_HWPrinttype_D2 = new System.Windows.Forms.Label();
			this.label_SerielNumber_D2 = new System.Windows.Forms.Label();
			this.label_FirmwareVersion_D2 = new System.Windows.Forms.Label();
			this.label_CalibrationDate_D2 = new System.Windows.Forms.Label();
			this.TimerStartUsb_D2 = new System.Windows.Forms.Timer(this.components);
			this.SambaDevice = new UsbLibrary.UsbHidPort(this.components);
			this.SuspendLayout();
			// splitContainer1
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			// tabControl1
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
			// splitContainer2
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			// checkBoxDebug
			this.checkBoxDebug.Name = "checkBoxDebug";
			this.checkBoxDebug.Text = "checkBoxDebug";
			this.checkBoxDebug.Location = new System.Drawing.Point(6, 18);
			this.checkBoxDebug.Size = new System.Drawing.Size(110, 24);
			this.splitContainer2.Panel1.Controls.Add(this.checkBoxDebug);
			// button6
			this.button6.Name = "button6";
			this.button6.Text = "button6";
			this.button6.Location = new System.Drawing.Point(241, 18);
			this.button6.Size = new System.Drawing.Size(110, 24);
			this.splitContainer2.Panel1.Controls.Add(this.button6);
			// label3
			this.label3.Name = "label3";
			this.label3.Text = "label3";
			this.label3.Location = new System.Drawing.Point(476, 18);
			this.label3.Size = new System.Drawing.Size(220, 20);
			this.splitContainer2.Panel1.Controls.Add(this.label3);
			// MaxShowenValues
			this.MaxShowenValues.Name = "MaxShowenValues";
			this.MaxShowenValues.Location = new System.Drawing.Point(711, 18);
			this.MaxShowenValues.Size = new System.Drawing.Size(80, 22);
			this.splitContainer2.Panel1.Controls.Add(this.MaxShowenValues);
			// label5
			this.label5.Name = "label5";
			this.label5.Text = "label5";
			this.label5.Location = new System.Drawing.Point(6, 46);
			this.label5.Size = new System.Drawing.Size(220, 20);
			this.splitContainer2.Panel1.Controls.Add(this.label5);
			// MarkComByte
			this.MarkComByte.Name = "MarkComByte";
			this.MarkComByte.Location = new System.Drawing.Point(241, 46);
			this.MarkComByte.Size = new System.Drawing.Size(120, 22);
			this.splitContainer2.Panel1.Controls.Add(this.MarkComByte);
			// label12
			this.label12.Name = "label12";
			this.label12.Text = "label12";
			this.label12.Location = new System.Drawing.Point(476, 46);
			this.label12.Size = new System.Drawing.Size(220, 20);
			this.splitContainer2.Panel1.Controls.Add(this.label12);
			// label_Numbers_Of_Transactions
			this.label_Numbers_Of_Transactions.Name = "label_Numbers_Of_Transactions";
			this.label_Numbers_Of_Transactions.Text = "label_Numbers_Of_Transactions";
			this.label_Numbers_Of_Transactions.Location = new System.Drawing.Point(711, 46);
			this.label_Numbers_Of_Transactions.Size = new System.Drawing.Size(220, 20);
			this.splitContainer2.Panel1.Controls.Add(this.label_Numbers_Of_Transactions);
			// comboBo_USBDevices
			this.comboBo_USBDevices.Name = "comboBo_USBDevices";
			this.comboBo_USBDevices.Location = new System.Drawing.Point(6, 74);
			this.comboBo_USBDevices.Size = new System.Drawing.Size(120, 22);
			this.splitContainer2.Panel1.Controls.Add(this.comboBo_USBDevices);
			// button21
			this.button21.Name = "button21";
			this.button21.Text = "button21";
			this.button21.Location = new System.Drawing.Point(241, 74);
			this.button21.Size = new System.Drawing.Size(110, 24);
			this.splitContainer2.Panel1.Controls.Add(this.button21);
			// button_resetAllOutput
			this.button_resetAllOutput.Name = "button_resetAllOutput";
			this.button_resetAllOutput.Text = "button_resetAllOutput";
			this.button_resetAllOutput.Location = new System.Drawing.Point(476, 74);
			this.button_resetAllOutput.Size = new System.Drawing.Size(110, 24);
			this.splitContainer2.Panel1.Controls.Add(this.button_resetAllOutput);
			// debugByteHeader1
			this.debugByteHeader1.Name = "debugByteHeader1";
			this.debugByteHeader1.Location = new System.Drawing.Point(711, 74);
			this.debugByteHeader1.Size = new System.Drawing.Size(240, 140);
			this.splitContainer2.Panel1.Controls.Add(this.debugByteHeader1);
			// OutputTextboxArray
			this.OutputTextboxArray.Name = "OutputTextboxArray";
			this.OutputTextboxArray.Location = new System.Drawing.Point(6, 102);
			this.OutputTextboxArray.Size = new System.Drawing.Size(240, 140);
			this.splitContainer2.Panel1.Controls.Add(this.OutputTextboxArray);
			// listBox1
			this.listBox1.Name = "listBox1";
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Panel2.Controls.Add(this.listBox1);
			// tabPage1
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "tabPage1";
			this.tabControl1.Controls.Add(this.tabPage1);
			// tabPage2
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "tabPage2";
			this.tabControl1.Controls.Add(this.tabPage2);
			// tabPage13
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.Text = "tabPage13";
			this.tabControl1.Controls.Add(this.tabPage13);
			// Tab_D2
			this.Tab_D2.Name = "Tab_D2";
			this.Tab_D2.Text = "Tab_D2";
			this.tabControl1.Controls.Add(this.Tab_D2);
			// splitContainer3
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage1.Controls.Add(this.splitContainer3);
			// groupBox1
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Size = new System.Drawing.Size(470, 330);
			this.splitContainer3.Panel2.Controls.Add(this.groupBox1);
			// groupBox2
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Location = new System.Drawing.Point(486, 6);
			this.groupBox2.Size = new System.Drawing.Size(470, 330);
			this.splitContainer3.Panel2.Controls.Add(this.groupBox2);
			// splitContainer4
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage2.Controls.Add(this.splitContainer4);
			// CH1_GUI
			this.CH1_GUI.Name = "CH1_GUI";
			this.CH1_GUI.Location = new System.Drawing.Point(6, 18);
			this.CH1_GUI.Location = new System.Drawing.Point(6, 6);
			this.CH1_GUI.Size = new System.Drawing.Size(240, 140);
			this.splitContainer4.Panel1.Controls.Add(this.CH1_GUI);
			// CH2_GUI
			this.CH2_GUI.Name = "CH2_GUI";
			this.CH2_GUI.Location = new System.Drawing.Point(241, 18);
			this.CH2_GUI.Location = new System.Drawing.Point(256, 6);
			this.CH2_GUI.Size = new System.Drawing.Size(240, 140);
			this.splitContainer4.Panel1.Controls.Add(this.CH2_GUI);
			// groupBox3
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Location = new System.Drawing.Point(6, 6);
			this.groupBox3.Size = new System.Drawing.Size(470, 330);
			this.splitContainer4.Panel1.Controls.Add(this.groupBox3);
			// tabControl2
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Panel2.Controls.Add(this.tabControl2);
			// tabPage3
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Text = "tabPage3";
			this.tabControl2.Controls.Add(this.tabPage3);
			// tabPage4
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Text = "tabPage4";
			this.tabControl2.Controls.Add(this.tabPage4);
			// tabControl3
			this.tabControl3.Name = "tabControl3";
			this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage3.Controls.Add(this.tabControl3);
			// tabPage5
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Text = "tabPage5";
			this.tabControl3.Controls.Add(this.tabPage5);
			// tabPage6
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Text = "tabPage6";
			this.tabControl3.Controls.Add(this.tabPage6);
			// tabPage7
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Text = "tabPage7";
			this.tabControl3.Controls.Add(this.tabPage7);
			// tabControl4
			this.tabControl4.Name = "tabControl4";
			this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage4.Controls.Add(this.tabControl4);
			// tabPage8
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Text = "tabPage8";
			this.tabControl4.Controls.Add(this.tabPage8);
			// tabPage9
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Text = "tabPage9";
			this.tabControl4.Controls.Add(this.tabPage9);
			// tabControl5
			this.tabControl5.Name = "tabControl5";
			this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage9.Controls.Add(this.tabControl5);
			// tabPage10
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Text = "tabPage10";
			this.tabControl5.Controls.Add(this.tabPage10);
			// tabPage11
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Text = "tabPage11";
			this.tabControl5.Controls.Add(this.tabPage11);
			// tabPage12
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Text = "tabPage12";
			this.tabControl5.Controls.Add(this.tabPage12);
			// button36
			this.button36.Name = "button36";
			this.button36.Text = "button36";
			this.button36.Location = new System.Drawing.Point(6, 18);
			this.button36.Size = new System.Drawing.Size(110, 24);
			this.tabPage13.Controls.Add(this.button36);
			// button37
			this.button37.Name = "button37";
			this.button37.Text = "button37";
			this.button37.Location = new System.Drawing.Point(241, 18);
			this.button37.Size = new System.Drawing.Size(110, 24);
			this.tabPage13.Controls.Add(this.button37);
			// listBox2
			this.listBox2.Name = "listBox2";
			this.listBox2.Location = new System.Drawing.Point(476, 18);
			this.listBox2.Size = new System.Drawing.Size(440, 260);
			this.tabPage13.Controls.Add(this.listBox2);
			// button38
			this.button38.Name = "button38";
			this.button38.Text = "button38";
			this.button38.Location = new System.Drawing.Point(6, 18);
			this.button38.Size = new System.Drawing.Size(110, 24);
			this.Tab_D2.Controls.Add(this.button38);
			// label_UsbDeviceType_D2
			this.label_UsbDeviceType_D2.Name = "label_UsbDeviceType_D2";
			this.label_UsbDeviceType_D2.Text = "label_UsbDeviceType_D2";
			this.label_UsbDeviceType_D2.Location = new System.Drawing.Point(241, 18);
			this.label_UsbDeviceType_D2.Size = new System.Drawing.Size(220, 20);
			this.Tab_D2.Controls.Add(this.label_UsbDeviceType_D2);
			// label_HWPrinttype_D2
			this.label_HWPrinttype_D2.Name = "label_HWPrinttype_D2";
			this.label_HWPrinttype_D2.Text = "label_HWPrinttype_D2";
			this.label_HWPrinttype_D2.Location = new System.Drawing.Point(476, 18);
			this.label_HWPrinttype_D2.Size = new System.Drawing.Size(220, 20);
			this.Tab_D2.Controls.Add(this.label_HWPrinttype_D2);
			// label_SerielNumber_D2
			this.label_SerielNumber_D2.Name = "label_SerielNumber_D2";
			this.label_SerielNumber_D2.Text = "label_SerielNumber_D2";
			this.label_SerielNumber_D2.Location = new System.Drawing.Point(711, 18);
			this.label_SerielNumber_D2.Size = new System.Drawing.Size(220, 20);
			this.Tab_D2.Controls.Add(this.label_SerielNumber_D2);
			// label_FirmwareVersion_D2
			this.label_FirmwareVersion_D2.Name = "label_FirmwareVersion_D2";
			this.label_FirmwareVersion_D2.Text = "label_FirmwareVersion_D2";
			this.label_FirmwareVersion_D2.Location = new System.Drawing.Point(6, 46);
			this.label_FirmwareVersion_D2.Size = new System.Drawing.Size(220, 20);
			this.Tab_D2.Controls.Add(this.label_FirmwareVersion_D2);
			// label_CalibrationDate_D2
			this.label_CalibrationDate_D2.Name = "label_CalibrationDate_D2";
			this.label_CalibrationDate_D2.Text = "label_CalibrationDate_D2";
			this.label_CalibrationDate_D2.Location = new System.Drawing.Point(241, 46);
			this.label_CalibrationDate_D2.Size = new System.Drawing.Size(220, 20);
			this.Tab_D2.Controls.Add(this.label_CalibrationDate_D2);
			// label_WavTrack
			this.label_WavTrack.Name = "label_WavTrack";
			this.label_WavTrack.Text = "label_WavTrack";
			this.label_WavTrack.Location = new System.Drawing.Point(6, 18);
			this.label_WavTrack.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_WavTrack);
			// textBox_WavTrack
			this.textBox_WavTrack.Name = "textBox_WavTrack";
			this.textBox_WavTrack.Location = new System.Drawing.Point(241, 18);
			this.textBox_WavTrack.Size = new System.Drawing.Size(120, 22);
			this.groupBox1.Controls.Add(this.textBox_WavTrack);
			// button_cardOpenFile
			this.button_cardOpenFile.Name = "button_cardOpenFile";
			this.button_cardOpenFile.Text = "button_cardOpenFile";
			this.button_cardOpenFile.Location = new System.Drawing.Point(476, 18);
			this.button_cardOpenFile.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button_cardOpenFile);
			// label_WavInput2
			this.label_WavInput2.Name = "label_WavInput2";
			this.label_WavInput2.Text = "label_WavInput2";
			this.label_WavInput2.Location = new System.Drawing.Point(6, 46);
			this.label_WavInput2.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_WavInput2);
			// button_ChangeWavInput
			this.button_ChangeWavInput.Name = "button_ChangeWavInput";
			this.button_ChangeWavInput.Text = "button_ChangeWavInput";
			this.button_ChangeWavInput.Location = new System.Drawing.Point(241, 46);
			this.button_ChangeWavInput.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button_ChangeWavInput);
			// label_WavOutput
			this.label_WavOutput.Name = "label_WavOutput";
			this.label_WavOutput.Text = "label_WavOutput";
			this.label_WavOutput.Location = new System.Drawing.Point(476, 46);
			this.label_WavOutput.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_WavOutput);
			// label_WavOutput2
			this.label_WavOutput2.Name = "label_WavOutput2";
			this.label_WavOutput2.Text = "label_WavOutput2";
			this.label_WavOutput2.Location = new System.Drawing.Point(6, 74);
			this.label_WavOutput2.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_WavOutput2);
			// button_ChangeWaveOutput
			this.button_ChangeWaveOutput.Name = "button_ChangeWaveOutput";
			this.button_ChangeWaveOutput.Text = "button_ChangeWaveOutput";
			this.button_ChangeWaveOutput.Location = new System.Drawing.Point(241, 74);
			this.button_ChangeWaveOutput.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button_ChangeWaveOutput);
			// label14
			this.label14.Name = "label14";
			this.label14.Text = "label14";
			this.label14.Location = new System.Drawing.Point(476, 74);
			this.label14.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label14);
			// numericUpDownPlayTime
			this.numericUpDownPlayTime.Name = "numericUpDownPlayTime";
			this.numericUpDownPlayTime.Location = new System.Drawing.Point(6, 102);
			this.numericUpDownPlayTime.Size = new System.Drawing.Size(80, 22);
			this.groupBox1.Controls.Add(this.numericUpDownPlayTime);
			// label15
			this.label15.Name = "label15";
			this.label15.Text = "label15";
			this.label15.Location = new System.Drawing.Point(241, 102);
			this.label15.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label15);
			// numericUpDownStartTime
			this.numericUpDownStartTime.Name = "numericUpDownStartTime";
			this.numericUpDownStartTime.Location = new System.Drawing.Point(476, 102);
			this.numericUpDownStartTime.Size = new System.Drawing.Size(80, 22);
			this.groupBox1.Controls.Add(this.numericUpDownStartTime);
			// button_settimePlay
			this.button_settimePlay.Name = "button_settimePlay";
			this.button_settimePlay.Text = "button_settimePlay";
			this.button_settimePlay.Location = new System.Drawing.Point(6, 130);
			this.button_settimePlay.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button_settimePlay);
			// label_waveAtt
			this.label_waveAtt.Name = "label_waveAtt";
			this.label_waveAtt.Text = "label_waveAtt";
			this.label_waveAtt.Location = new System.Drawing.Point(241, 130);
			this.label_waveAtt.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_waveAtt);
			// numericUpDown_volume
			this.numericUpDown_volume.Name = "numericUpDown_volume";
			this.numericUpDown_volume.Location = new System.Drawing.Point(476, 130);
			this.numericUpDown_volume.Size = new System.Drawing.Size(80, 22);
			this.groupBox1.Controls.Add(this.numericUpDown_volume);
			// numericUpDown_waveAttCh2
			this.numericUpDown_waveAttCh2.Name = "numericUpDown_waveAttCh2";
			this.numericUpDown_waveAttCh2.Location = new System.Drawing.Point(6, 158);
			this.numericUpDown_waveAttCh2.Size = new System.Drawing.Size(80, 22);
			this.groupBox1.Controls.Add(this.numericUpDown_waveAttCh2);
			// button_set_ATT
			this.button_set_ATT.Name = "button_set_ATT";
			this.button_set_ATT.Text = "button_set_ATT";
			this.button_set_ATT.Location = new System.Drawing.Point(241, 158);
			this.button_set_ATT.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button_set_ATT);
			// label18
			this.label18.Name = "label18";
			this.label18.Text = "label18";
			this.label18.Location = new System.Drawing.Point(476, 158);
			this.label18.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label18);
			// Playing_indicator
			this.Playing_indicator.Name = "Playing_indicator";
			this.Playing_indicator.Text = "Playing_indicator";
			this.Playing_indicator.Location = new System.Drawing.Point(6, 186);
			this.Playing_indicator.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.Playing_indicator);
			// label_SpeechCardID
			this.label_SpeechCardID.Name = "label_SpeechCardID";
			this.label_SpeechCardID.Text = "label_SpeechCardID";
			this.label_SpeechCardID.Location = new System.Drawing.Point(241, 186);
			this.label_SpeechCardID.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label_SpeechCardID);
			// label2
			this.label2.Name = "label2";
			this.label2.Text = "label2";
			this.label2.Location = new System.Drawing.Point(476, 186);
			this.label2.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label2);
			// button20
			this.button20.Name = "button20";
			this.button20.Text = "button20";
			this.button20.Location = new System.Drawing.Point(6, 214);
			this.button20.Size = new System.Drawing.Size(110, 24);
			this.groupBox1.Controls.Add(this.button20);
			// label1
			this.label1.Name = "label1";
			this.label1.Text = "label1";
			this.label1.Location = new System.Drawing.Point(241, 214);
			this.label1.Size = new System.Drawing.Size(220, 20);
			this.groupBox1.Controls.Add(this.label1);
			// label13
			this.label13.Name = "label13";
			this.label13.Text = "label13";
			this.label13.Location = new System.Drawing.Point(6, 18);
			this.label13.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label13);
			// numericUpDown_TalkThrough_Volume_dB
			this.numericUpDown_TalkThrough_Volume_dB.Name = "numericUpDown_TalkThrough_Volume_dB";
			this.numericUpDown_TalkThrough_Volume_dB.Location = new System.Drawing.Point(241, 18);
			this.numericUpDown_TalkThrough_Volume_dB.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown_TalkThrough_Volume_dB);
			// button24
			this.button24.Name = "button24";
			this.button24.Text = "button24";
			this.button24.Location = new System.Drawing.Point(476, 18);
			this.button24.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button24);
			// label4
			this.label4.Name = "label4";
			this.label4.Text = "label4";
			this.label4.Location = new System.Drawing.Point(6, 46);
			this.label4.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label4);
			// numericUpDown_TalkBackMic_Volume
			this.numericUpDown_TalkBackMic_Volume.Name = "numericUpDown_TalkBackMic_Volume";
			this.numericUpDown_TalkBackMic_Volume.Location = new System.Drawing.Point(241, 46);
			this.numericUpDown_TalkBackMic_Volume.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown_TalkBackMic_Volume);
			// button23
			this.button23.Name = "button23";
			this.button23.Text = "button23";
			this.button23.Location = new System.Drawing.Point(476, 46);
			this.button23.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button23);
			// label_Monitor_weavfile_Volume
			this.label_Monitor_weavfile_Volume.Name = "label_Monitor_weavfile_Volume";
			this.label_Monitor_weavfile_Volume.Text = "label_Monitor_weavfile_Volume";
			this.label_Monitor_weavfile_Volume.Location = new System.Drawing.Point(6, 74);
			this.label_Monitor_weavfile_Volume.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label_Monitor_weavfile_Volume);
			// numericUpDown_Monitor_weavfile_Volume
			this.numericUpDown_Monitor_weavfile_Volume.Name = "numericUpDown_Monitor_weavfile_Volume";
			this.numericUpDown_Monitor_weavfile_Volume.Location = new System.Drawing.Point(241, 74);
			this.numericUpDown_Monitor_weavfile_Volume.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown_Monitor_weavfile_Volume);
			// button22
			this.button22.Name = "button22";
			this.button22.Text = "button22";
			this.button22.Location = new System.Drawing.Point(476, 74);
			this.button22.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button22);
			// label_OperatorHeadset
			this.label_OperatorHeadset.Name = "label_OperatorHeadset";
			this.label_OperatorHeadset.Text = "label_OperatorHeadset";
			this.label_OperatorHeadset.Location = new System.Drawing.Point(6, 102);
			this.label_OperatorHeadset.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label_OperatorHeadset);
			// label17
			this.label17.Name = "label17";
			this.label17.Text = "label17";
			this.label17.Location = new System.Drawing.Point(241, 102);
			this.label17.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label17);
			// label19
			this.label19.Name = "label19";
			this.label19.Text = "label19";
			this.label19.Location = new System.Drawing.Point(476, 102);
			this.label19.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label19);
			// label20
			this.label20.Name = "label20";
			this.label20.Text = "label20";
			this.label20.Location = new System.Drawing.Point(6, 130);
			this.label20.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label20);
			// label21
			this.label21.Name = "label21";
			this.label21.Text = "label21";
			this.label21.Location = new System.Drawing.Point(241, 130);
			this.label21.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label21);
			// label22
			this.label22.Name = "label22";
			this.label22.Text = "label22";
			this.label22.Location = new System.Drawing.Point(476, 130);
			this.label22.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label22);
			// numericUpDown1
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Location = new System.Drawing.Point(6, 158);
			this.numericUpDown1.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown1);
			// label23
			this.label23.Name = "label23";
			this.label23.Text = "label23";
			this.label23.Location = new System.Drawing.Point(241, 158);
			this.label23.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label23);
			// numericUpDown2
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Location = new System.Drawing.Point(476, 158);
			this.numericUpDown2.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown2);
			// label24
			this.label24.Name = "label24";
			this.label24.Text = "label24";
			this.label24.Location = new System.Drawing.Point(6, 186);
			this.label24.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label24);
			// numericUpDown3
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Location = new System.Drawing.Point(241, 186);
			this.numericUpDown3.Size = new System.Drawing.Size(80, 22);
			this.groupBox2.Controls.Add(this.numericUpDown3);
			// label25
			this.label25.Name = "label25";
			this.label25.Text = "label25";
			this.label25.Location = new System.Drawing.Point(476, 186);
			this.label25.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label25);
			// label26
			this.label26.Name = "label26";
			this.label26.Text = "label26";
			this.label26.Location = new System.Drawing.Point(6, 214);
			this.label26.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label26);
			// label27
			this.label27.Name = "label27";
			this.label27.Text = "label27";
			this.label27.Location = new System.Drawing.Point(241, 214);
			this.label27.Size = new System.Drawing.Size(220, 20);
			this.groupBox2.Controls.Add(this.label27);
			// button7
			this.button7.Name = "button7";
			this.button7.Text = "button7";
			this.button7.Location = new System.Drawing.Point(476, 214);
			this.button7.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button7);
			// button8
			this.button8.Name = "button8";
			this.button8.Text = "button8";
			this.button8.Location = new System.Drawing.Point(6, 242);
			this.button8.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button8);
			// button9
			this.button9.Name = "button9";
			this.button9.Text = "button9";
			this.button9.Location = new System.Drawing.Point(241, 242);
			this.button9.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button9);
			// textBox1
			this.textBox1.Name = "textBox1";
			this.textBox1.Location = new System.Drawing.Point(476, 242);
			this.textBox1.Size = new System.Drawing.Size(120, 22);
			this.groupBox2.Controls.Add(this.textBox1);
			// button10
			this.button10.Name = "button10";
			this.button10.Text = "button10";
			this.button10.Location = new System.Drawing.Point(6, 270);
			this.button10.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button10);
			// button11
			this.button11.Name = "button11";
			this.button11.Text = "button11";
			this.button11.Location = new System.Drawing.Point(241, 270);
			this.button11.Size = new System.Drawing.Size(110, 24);
			this.groupBox2.Controls.Add(this.button11);
			// label35
			this.label35.Name = "label35";
			this.label35.Text = "label35";
			this.label35.Location = new System.Drawing.Point(6, 18);
			this.label35.Size = new System.Drawing.Size(220, 20);
			this.groupBox3.Controls.Add(this.label35);
			// FrequencyUpDown
			this.FrequencyUpDown.Name = "FrequencyUpDown";
			this.FrequencyUpDown.Location = new System.Drawing.Point(241, 18);
			this.FrequencyUpDown.Size = new System.Drawing.Size(80, 22);
			this.groupBox3.Controls.Add(this.FrequencyUpDown);
			// button25
			this.button25.Name = "button25";
			this.button25.Text = "button25";
			this.button25.Location = new System.Drawing.Point(476, 18);
			this.button25.Size = new System.Drawing.Size(110, 24);
			this.groupBox3.Controls.Add(this.button25);
			// button26
			this.button26.Name = "button26";
			this.button26.Text = "button26";
			this.button26.Location = new System.Drawing.Point(6, 46);
			this.button26.Size = new System.Drawing.Size(110, 24);
			this.groupBox3.Controls.Add(this.button26);
			// cb_warble
			this.cb_warble.Name = "cb_warble";
			this.cb_warble.Text = "cb_warble";
			this.cb_warble.Location = new System.Drawing.Point(241, 46);
			this.cb_warble.Size = new System.Drawing.Size(110, 24);
			this.groupBox3.Controls.Add(this.cb_warble);
			// label39
			this.label39.Name = "label39";
			this.label39.Text = "label39";
			this.label39.Location = new System.Drawing.Point(476, 46);
			this.label39.Size = new System.Drawing.Size(220, 20);
			this.groupBox3.Controls.Add(this.label39);
			// Cursor_Frequency
			this.Cursor_Frequency.Name = "Cursor_Frequency";
			this.Cursor_Frequency.Location = new System.Drawing.Point(6, 74);
			this.Cursor_Frequency.Size = new System.Drawing.Size(80, 22);
			this.groupBox3.Controls.Add(this.Cursor_Frequency);
			// label36
			this.label36.Name = "label36";
			this.label36.Text = "label36";
			this.label36.Location = new System.Drawing.Point(241, 74);
			this.label36.Size = new System.Drawing.Size(220, 20);
			this.groupBox3.Controls.Add(this.label36);
			// numericUpDown4
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Location = new System.Drawing.Point(476, 74);
			this.numericUpDown4.Size = new System.Drawing.Size(80, 22);
			this.groupBox3.Controls.Add(this.numericUpDown4);
			// button_Execute
			this.button_Execute.Name = "button_Execute";
			this.button_Execute.Text = "button_Execute";
			this.button_Execute.Location = new System.Drawing.Point(6, 102);
			this.button_Execute.Size = new System.Drawing.Size(110, 24);
			this.groupBox3.Controls.Add(this.button_Execute);
			// groupBox4
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Location = new System.Drawing.Point(6, 6);
			this.groupBox4.Size = new System.Drawing.Size(470, 330);
			this.tabPage5.Controls.Add(this.groupBox4);
			// button27
			this.button27.Name = "button27";
			this.button27.Text = "button27";
			this.button27.Location = new System.Drawing.Point(6, 18);
			this.button27.Size = new System.Drawing.Size(110, 24);
			this.groupBox4.Controls.Add(this.button27);
			// button28
			this.button28.Name = "button28";
			this.button28.Text = "button28";
			this.button28.Location = new System.Drawing.Point(241, 18);
			this.button28.Size = new System.Drawing.Size(110, 24);
			this.groupBox4.Controls.Add(this.button28);
			// checkBox1
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Text = "checkBox1";
			this.checkBox1.Location = new System.Drawing.Point(476, 18);
			this.checkBox1.Size = new System.Drawing.Size(110, 24);
			this.groupBox4.Controls.Add(this.checkBox1);
			// label37
			this.label37.Name = "label37";
			this.label37.Text = "label37";
			this.label37.Location = new System.Drawing.Point(6, 46);
			this.label37.Size = new System.Drawing.Size(220, 20);
			this.groupBox4.Controls.Add(this.label37);
			// numericUpDown5
			this.numericUpDown5.Name = "numericUpDown5";
			this.numericUpDown5.Location = new System.Drawing.Point(241, 46);
			this.numericUpDown5.Size = new System.Drawing.Size(80, 22);
			this.groupBox4.Controls.Add(this.numericUpDown5);
			// label38
			this.label38.Name = "label38";
			this.label38.Text = "label38";
			this.label38.Location = new System.Drawing.Point(476, 46);
			this.label38.Size = new System.Drawing.Size(220, 20);
			this.groupBox4.Controls.Add(this.label38);
			// numericUpDown6
			this.numericUpDown6.Name = "numericUpDown6";
			this.numericUpDown6.Location = new System.Drawing.Point(6, 74);
			this.numericUpDown6.Size = new System.Drawing.Size(80, 22);
			this.groupBox4.Controls.Add(this.numericUpDown6);
			// PatientResponse
			this.PatientResponse.Name = "PatientResponse";
			this.PatientResponse.Text = "PatientResponse";
			this.PatientResponse.Location = new System.Drawing.Point(241, 74);
			this.PatientResponse.Size = new System.Drawing.Size(220, 20);
			this.groupBox4.Controls.Add(this.PatientResponse);
			// button32
			this.button32.Name = "button32";
			this.button32.Text = "button32";
			this.button32.Location = new System.Drawing.Point(6, 18);
			this.button32.Size = new System.Drawing.Size(110, 24);
			this.tabPage6.Controls.Add(this.button32);
			// pictureBox1
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Location = new System.Drawing.Point(241, 18);
			this.pictureBox1.Size = new System.Drawing.Size(200, 30);
			this.tabPage6.Controls.Add(this.pictureBox1);
			// label46
			this.label46.Name = "label46";
			this.label46.Text = "label46";
			this.label46.Location = new System.Drawing.Point(476, 18);
			this.label46.Size = new System.Drawing.Size(220, 20);
			this.tabPage6.Controls.Add(this.label46);
			// label47
			this.label47.Name = "label47";
			this.label47.Text = "label47";
			this.label47.Location = new System.Drawing.Point(711, 18);
			this.label47.Size = new System.Drawing.Size(220, 20);
			this.tabPage6.Controls.Add(this.label47);
			// button34
			this.button34.Name = "button34";
			this.button34.Text = "button34";
			this.button34.Location = new System.Drawing.Point(6, 46);
			this.button34.Size = new System.Drawing.Size(110, 24);
			this.tabPage6.Controls.Add(this.button34);
			// button35
			this.button35.Name = "button35";
			this.button35.Text = "button35";
			this.button35.Location = new System.Drawing.Point(241, 46);
			this.button35.Size = new System.Drawing.Size(110, 24);
			this.tabPage6.Controls.Add(this.button35);
			// label40
			this.label40.Name = "label40";
			this.label40.Text = "label40";
			this.label40.Location = new System.Drawing.Point(6, 18);
			this.label40.Size = new System.Drawing.Size(220, 20);
			this.tabPage7.Controls.Add(this.label40);
			// label41
			this.label41.Name = "label41";
			this.label41.Text = "label41";
			this.label41.Location = new System.Drawing.Point(241, 18);
			this.label41.Size = new System.Drawing.Size(220, 20);
			this.tabPage7.Controls.Add(this.label41);
			// label43
			this.label43.Name = "label43";
			this.label43.Text = "label43";
			this.label43.Location = new System.Drawing.Point(476, 18);
			this.label43.Size = new System.Drawing.Size(220, 20);
			this.tabPage7.Controls.Add(this.label43);
			// label45
			this.label45.Name = "label45";
			this.label45.Text = "label45";
			this.label45.Location = new System.Drawing.Point(711, 18);
			this.label45.Size = new System.Drawing.Size(220, 20);
			this.tabPage7.Controls.Add(this.label45);
			// label30
			this.label30.Name = "label30";
			this.label30.Text = "label30";
			this.label30.Location = new System.Drawing.Point(6, 18);
			this.label30.Size = new System.Drawing.Size(220, 20);
			this.tabPage8.Controls.Add(this.label30);
			// Gui_M200_G0_state
			this.Gui_M200_G0_state.Name = "Gui_M200_G0_state";
			this.Gui_M200_G0_state.Location = new System.Drawing.Point(241, 18);
			this.Gui_M200_G0_state.Size = new System.Drawing.Size(80, 22);
			this.tabPage8.Controls.Add(this.Gui_M200_G0_state);
			// button29
			this.button29.Name = "button29";
			this.button29.Text = "button29";
			this.button29.Location = new System.Drawing.Point(476, 18);
			this.button29.Size = new System.Drawing.Size(110, 24);
			this.tabPage8.Controls.Add(this.button29);
			// Gui_M100_G1_listBox
			this.Gui_M100_G1_listBox.Name = "Gui_M100_G1_listBox";
			this.Gui_M100_G1_listBox.Location = new System.Drawing.Point(6, 18);
			this.Gui_M100_G1_listBox.Size = new System.Drawing.Size(440, 260);
			this.tabPage10.Controls.Add(this.Gui_M100_G1_listBox);
			// button31
			this.button31.Name = "button31";
			this.button31.Text = "button31";
			this.button31.Location = new System.Drawing.Point(241, 18);
			this.button31.Size = new System.Drawing.Size(110, 24);
			this.tabPage10.Controls.Add(this.button31);
			// button33
			this.button33.Name = "button33";
			this.button33.Text = "button33";
			this.button33.Location = new System.Drawing.Point(476, 18);
			this.button33.Size = new System.Drawing.Size(110, 24);
			this.tabPage10.Controls.Add(this.button33);
			// label31
			this.label31.Name = "label31";
			this.label31.Text = "label31";
			this.label31.Location = new System.Drawing.Point(711, 18);
			this.label31.Size = new System.Drawing.Size(220, 20);
			this.tabPage10.Controls.Add(this.label31);
			// label32
			this.label32.Name = "label32";
			this.label32.Text = "label32";
			this.label32.Location = new System.Drawing.Point(6, 18);
			this.label32.Size = new System.Drawing.Size(220, 20);
			this.tabPage11.Controls.Add(this.label32);
			// Gui_M100_G2_type
			this.Gui_M100_G2_type.Name = "Gui_M100_G2_type";
			this.Gui_M100_G2_type.Location = new System.Drawing.Point(241, 18);
			this.Gui_M100_G2_type.Size = new System.Drawing.Size(80, 22);
			this.tabPage11.Controls.Add(this.Gui_M100_G2_type);
			// label33
			this.label33.Name = "label33";
			this.label33.Text = "label33";
			this.label33.Location = new System.Drawing.Point(476, 18);
			this.label33.Size = new System.Drawing.Size(220, 20);
			this.tabPage11.Controls.Add(this.label33);
			// Gui_M100_G2_FirstIndex
			this.Gui_M100_G2_FirstIndex.Name = "Gui_M100_G2_FirstIndex";
			this.Gui_M100_G2_FirstIndex.Location = new System.Drawing.Point(711, 18);
			this.Gui_M100_G2_FirstIndex.Size = new System.Drawing.Size(80, 22);
			this.tabPage11.Controls.Add(this.Gui_M100_G2_FirstIndex);
			// label34
			this.label34.Name = "label34";
			this.label34.Text = "label34";
			this.label34.Location = new System.Drawing.Point(6, 46);
			this.label34.Size = new System.Drawing.Size(220, 20);
			this.tabPage11.Controls.Add(this.label34);
			// Gui_M100_G2_LastIndex
			this.Gui_M100_G2_LastIndex.Name = "Gui_M100_G2_LastIndex";
			this.Gui_M100_G2_LastIndex.Location = new System.Drawing.Point(241, 46);
			this.Gui_M100_G2_LastIndex.Size = new System.Drawing.Size(80, 22);
			this.tabPage11.Controls.Add(this.Gui_M100_G2_LastIndex);
			// button30
			this.button30.Name = "button30";
			this.button30.Text = "button30";
			this.button30.Location = new System.Drawing.Point(476, 46);
			this.button30.Size = new System.Drawing.Size(110, 24);
			this.tabPage11.Controls.Add(this.button30);
			// label_TimerStartUsb
			this.label_TimerStartUsb.Name = "label_TimerStartUsb";
			this.label_TimerStartUsb.Text = "label_TimerStartUsb";
			this.label_TimerStartUsb.Location = new System.Drawing.Point(6, 8);
			this.label_TimerStartUsb.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_TimerStartUsb);
			// label_Transducer
			this.label_Transducer.Name = "label_Transducer";
			this.label_Transducer.Text = "label_Transducer";
			this.label_Transducer.Location = new System.Drawing.Point(241, 8);
			this.label_Transducer.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_Transducer);
			// LR_Indicator
			this.LR_Indicator.Name = "LR_Indicator";
			this.LR_Indicator.Text = "LR_Indicator";
			this.LR_Indicator.Location = new System.Drawing.Point(6, 36);
			this.LR_Indicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.LR_Indicator);
			// PulseIndicator
			this.PulseIndicator.Name = "PulseIndicator";
			this.PulseIndicator.Text = "PulseIndicator";
			this.PulseIndicator.Location = new System.Drawing.Point(241, 36);
			this.PulseIndicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.PulseIndicator);
			// MaskIndicator
			this.MaskIndicator.Name = "MaskIndicator";
			this.MaskIndicator.Text = "MaskIndicator";
			this.MaskIndicator.Location = new System.Drawing.Point(6, 64);
			this.MaskIndicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.MaskIndicator);
			// BoneIndicator
			this.BoneIndicator.Name = "BoneIndicator";
			this.BoneIndicator.Text = "BoneIndicator";
			this.BoneIndicator.Location = new System.Drawing.Point(241, 64);
			this.BoneIndicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.BoneIndicator);
			// button19
			this.button19.Name = "button19";
			this.button19.Text = "button19";
			this.button19.Location = new System.Drawing.Point(6, 92);
			this.button19.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button19);
			// button5
			this.button5.Name = "button5";
			this.button5.Text = "button5";
			this.button5.Location = new System.Drawing.Point(241, 92);
			this.button5.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button5);
			// button18
			this.button18.Name = "button18";
			this.button18.Text = "button18";
			this.button18.Location = new System.Drawing.Point(6, 120);
			this.button18.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button18);
			// button17
			this.button17.Name = "button17";
			this.button17.Text = "button17";
			this.button17.Location = new System.Drawing.Point(241, 120);
			this.button17.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button17);
			// button16
			this.button16.Name = "button16";
			this.button16.Text = "button16";
			this.button16.Location = new System.Drawing.Point(6, 148);
			this.button16.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button16);
			// numericUpDown_controlByte
			this.numericUpDown_controlByte.Name = "numericUpDown_controlByte";
			this.numericUpDown_controlByte.Location = new System.Drawing.Point(241, 148);
			this.numericUpDown_controlByte.Size = new System.Drawing.Size(80, 22);
			this.splitContainer3.Panel1.Controls.Add(this.numericUpDown_controlByte);
			// button15
			this.button15.Name = "button15";
			this.button15.Text = "button15";
			this.button15.Location = new System.Drawing.Point(6, 176);
			this.button15.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button15);
			// button14
			this.button14.Name = "button14";
			this.button14.Text = "button14";
			this.button14.Location = new System.Drawing.Point(241, 176);
			this.button14.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button14);
			// label_CalibrationDate
			this.label_CalibrationDate.Name = "label_CalibrationDate";
			this.label_CalibrationDate.Text = "label_CalibrationDate";
			this.label_CalibrationDate.Location = new System.Drawing.Point(6, 204);
			this.label_CalibrationDate.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_CalibrationDate);
			// button13
			this.button13.Name = "button13";
			this.button13.Text = "button13";
			this.button13.Location = new System.Drawing.Point(241, 204);
			this.button13.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button13);
			// button12
			this.button12.Name = "button12";
			this.button12.Text = "button12";
			this.button12.Location = new System.Drawing.Point(6, 232);
			this.button12.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button12);
			// button3
			this.button3.Name = "button3";
			this.button3.Text = "button3";
			this.button3.Location = new System.Drawing.Point(241, 232);
			this.button3.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button3);
			// button2
			this.button2.Name = "button2";
			this.button2.Text = "button2";
			this.button2.Location = new System.Drawing.Point(6, 260);
			this.button2.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button2);
			// button1
			this.button1.Name = "button1";
			this.button1.Text = "button1";
			this.button1.Location = new System.Drawing.Point(241, 260);
			this.button1.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button1);
			// label29
			this.label29.Name = "label29";
			this.label29.Text = "label29";
			this.label29.Location = new System.Drawing.Point(6, 288);
			this.label29.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label29);
			// label_mask_att
			this.label_mask_att.Name = "label_mask_att";
			this.label_mask_att.Text = "label_mask_att";
			this.label_mask_att.Location = new System.Drawing.Point(241, 288);
			this.label_mask_att.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_mask_att);
			// label28
			this.label28.Name = "label28";
			this.label28.Text = "label28";
			this.label28.Location = new System.Drawing.Point(6, 316);
			this.label28.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label28);
			// label16
			this.label16.Name = "label16";
			this.label16.Text = "label16";
			this.label16.Location = new System.Drawing.Point(241, 316);
			this.label16.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label16);
			// label_att
			this.label_att.Name = "label_att";
			this.label_att.Text = "label_att";
			this.label_att.Location = new System.Drawing.Point(6, 344);
			this.label_att.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_att);
			// label_freq
			this.label_freq.Name = "label_freq";
			this.label_freq.Text = "label_freq";
			this.label_freq.Location = new System.Drawing.Point(241, 344);
			this.label_freq.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_freq);
			// label_ChannelSelector
			this.label_ChannelSelector.Name = "label_ChannelSelector";
			this.label_ChannelSelector.Text = "label_ChannelSelector";
			this.label_ChannelSelector.Location = new System.Drawing.Point(6, 372);
			this.label_ChannelSelector.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_ChannelSelector);
			// label_UsbDeviceType
			this.label_UsbDeviceType.Name = "label_UsbDeviceType";
			this.label_UsbDeviceType.Text = "label_UsbDeviceType";
			this.label_UsbDeviceType.Location = new System.Drawing.Point(241, 372);
			this.label_UsbDeviceType.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_UsbDeviceType);
			// label_Transducer2
			this.label_Transducer2.Name = "label_Transducer2";
			this.label_Transducer2.Text = "label_Transducer2";
			this.label_Transducer2.Location = new System.Drawing.Point(6, 400);
			this.label_Transducer2.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_Transducer2);
			// AutoSend
			this.AutoSend.Name = "AutoSend";
			this.AutoSend.Text = "AutoSend";
			this.AutoSend.Location = new System.Drawing.Point(241, 400);
			this.AutoSend.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.AutoSend);
			// label_FirmwareVersion
			this.label_FirmwareVersion.Name = "label_FirmwareVersion";
			this.label_FirmwareVersion.Text = "label_FirmwareVersion";
			this.label_FirmwareVersion.Location = new System.Drawing.Point(6, 428);
			this.label_FirmwareVersion.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_FirmwareVersion);
			// label_SerielNumber
			this.label_SerielNumber.Name = "label_SerielNumber";
			this.label_SerielNumber.Text = "label_SerielNumber";
			this.label_SerielNumber.Location = new System.Drawing.Point(241, 428);
			this.label_SerielNumber.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_SerielNumber);
			// label_CommunicationMode
			this.label_CommunicationMode.Name = "label_CommunicationMode";
			this.label_CommunicationMode.Text = "label_CommunicationMode";
			this.label_CommunicationMode.Location = new System.Drawing.Point(6, 456);
			this.label_CommunicationMode.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_CommunicationMode);
			// PatientResponseIndicator
			this.PatientResponseIndicator.Name = "PatientResponseIndicator";
			this.PatientResponseIndicator.Text = "PatientResponseIndicator";
			this.PatientResponseIndicator.Location = new System.Drawing.Point(241, 456);
			this.PatientResponseIndicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.PatientResponseIndicator);
			// ToneIndicator
			this.ToneIndicator.Name = "ToneIndicator";
			this.ToneIndicator.Text = "ToneIndicator";
			this.ToneIndicator.Location = new System.Drawing.Point(6, 484);
			this.ToneIndicator.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.ToneIndicator);
			// label_HWPrinttype
			this.label_HWPrinttype.Name = "label_HWPrinttype";
			this.label_HWPrinttype.Text = "label_HWPrinttype";
			this.label_HWPrinttype.Location = new System.Drawing.Point(241, 484);
			this.label_HWPrinttype.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_HWPrinttype);
			// button4
			this.button4.Name = "button4";
			this.button4.Text = "button4";
			this.button4.Location = new System.Drawing.Point(6, 512);
			this.button4.Size = new System.Drawing.Size(110, 24);
			this.splitContainer3.Panel1.Controls.Add(this.button4);
			// label_FF_angle
			this.label_FF_angle.Name = "label_FF_angle";
			this.label_FF_angle.Text = "label_FF_angle";
			this.label_FF_angle.Location = new System.Drawing.Point(241, 512);
			this.label_FF_angle.Size = new System.Drawing.Size(220, 20);
			this.splitContainer3.Panel1.Controls.Add(this.label_FF_angle);
			// ranges the form's properties need
			this.numericUpDown_volume.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.numericUpDown_volume.Maximum = new decimal(120);
			this.numericUpDown_volume.Value = new decimal(50);
			this.numericUpDown_waveAttCh2.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.numericUpDown_waveAttCh2.Maximum = new decimal(120);
			this.numericUpDown_waveAttCh2.Value = new decimal(50);
			this.numericUpDown_TalkThrough_Volume_dB.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.numericUpDown_TalkThrough_Volume_dB.Maximum = new decimal(120);
			this.numericUpDown_TalkThrough_Volume_dB.Value = new decimal(50);
			this.numericUpDown_TalkBackMic_Volume.Minimum = new decimal(0);
			this.numericUpDown_TalkBackMic_Volume.Maximum = new decimal(255);
			this.numericUpDown_TalkBackMic_Volume.Value = new decimal(128);
			this.numericUpDown_Monitor_weavfile_Volume.Minimum = new decimal(0);
			this.numericUpDown_Monitor_weavfile_Volume.Maximum = new decimal(255);
			this.numericUpDown_Monitor_weavfile_Volume.Value = new decimal(128);
			this.numericUpDownStartTime.Minimum = new decimal(0);
			this.numericUpDownStartTime.Maximum = new decimal(16777215);
			this.numericUpDownPlayTime.Minimum = new decimal(0);
			this.numericUpDownPlayTime.Maximum = new decimal(16777215);
			this.numericUpDown_controlByte.Minimum = new decimal(0);
			this.numericUpDown_controlByte.Maximum = new decimal(255);
			this.MaxShowenValues.Minimum = new decimal(1);
			this.MaxShowenValues.Maximum = new decimal(64);
			this.MaxShowenValues.Value = new decimal(10);
			this.FrequencyUpDown.Minimum = new decimal(0);
			this.FrequencyUpDown.Maximum = new decimal(20000);
			this.Cursor_Frequency.Minimum = new decimal(0);
			this.Cursor_Frequency.Maximum = new decimal(20000);
			this.Gui_M200_G0_state.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
			this.Gui_M200_G0_state.Maximum = new decimal(32767);
			this.Gui_M100_G2_type.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
			this.Gui_M100_G2_type.Maximum = new decimal(32767);
			this.Gui_M100_G2_FirstIndex.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
			this.Gui_M100_G2_FirstIndex.Maximum = new decimal(32767);
			this.Gui_M100_G2_LastIndex.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
			this.Gui_M100_G2_LastIndex.Maximum = new decimal(32767);
			this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBox1.BackColor = System.Drawing.Color.Black;
			this.listBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBox2.BackColor = System.Drawing.Color.Black;
			this.checkBoxDebug.Text = "Debug";
			this.AutoSend.Text = "AutoSend";
			this.MarkComByte.Text = "000";
			this.Tab_D2.Text = "D2";
			this.OutputTextboxArray.Location = new System.Drawing.Point(6, 130);
			this.OutputTextboxArray.Size = new System.Drawing.Size(770, 96);
			this.debugByteHeader1.Location = new System.Drawing.Point(6, 230);
			this.debugByteHeader1.Size = new System.Drawing.Size(770, 56);
			this.splitContainer3.SplitterDistance = 480;
			this.splitContainer3.Panel1.AutoScroll = true;
			this.splitContainer3.Panel2.AutoScroll = true;
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.SplitterDistance = 420;
			// timers
			this.TimerStartUsb.Interval = 500;
			this.TimerStartUsb_D2.Interval = 500;
			this.CommandTimeOut.Interval = 200;
			this.ReadCalTimeOut.Interval = 100;
			this.timer1.Interval = 500;
			this.timer1.Enabled = true;
			this.timer2.Interval = 100;
			// handlers
			this.TimerStartUsb.Tick += new System.EventHandler(this.TimerStartUsb_Tick_1);
			this.TimerStartUsb_D2.Tick += new System.EventHandler(this.TimerStartUsb_D2_Tick);
			this.CommandTimeOut.Tick += new System.EventHandler(this.CommandTimeOut_Tick);
			this.ReadCalTimeOut.Tick += new System.EventHandler(this.ReadCalTimeOut_Tick);
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			this.UsbQuadetor.OnSpecifiedDeviceArrived += new System.EventHandler(this.usb1_OnQuadetorDeviceArrived);
			this.UsbQuadetor.OnSpecifiedDeviceRemoved += new System.EventHandler(this.usb1_OnQuadetorDeviceRemoved);
			this.UsbQuadetor.OnDeviceArrived += new System.EventHandler(this.usb1_OnDeviceArrived_1);
			this.UsbQuadetor.OnDeviceRemoved += new System.EventHandler(this.usb1_OnDeviceRemoved);
			this.UsbQuadetor.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.usb1_OnDataRecieved);
			this.UsbQuadetor.OnDataSend += new UsbLibrary.DataSendEventHandler(this.usb1_OnDataSend);
			this.UsbQuadetorD2.OnSpecifiedDeviceArrived += new System.EventHandler(this.UsbQuadetorD2_OnSpecifiedDeviceArrived);
			this.UsbQuadetorD2.OnDeviceArrived += new System.EventHandler(this.UsbQuadetorD2_OnDeviceArrived);
			this.UsbQuadetorD2.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.UsbQuadetorD2_OnDataRecieved);
			this.UsbQuadetorD2.OnDataSend += new UsbLibrary.DataSendEventHandler(this.UsbQuadetorD2_OnDataSend);
			this.SambaDevice.OnSpecifiedDeviceArrived += new System.EventHandler(this.SambaDevice_OnSpecifiedDeviceArrived);
			this.SambaDevice.OnSpecifiedDeviceRemoved += new System.EventHandler(this.SambaDevice_OnSpecifiedDeviceRemoved);
			this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
			this.listBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox2_DrawItem);
			this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
			this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
			this.cb_warble.CheckedChanged += new System.EventHandler(this.cb_warble_CheckedChanged);
			this.button5.Click += new System.EventHandler(this.button5_Click_1);
			this.button21.Click += new System.EventHandler(this.button21_Click_1);
			this.button_settimePlay.Click += new System.EventHandler(this.button_settime_Click);
			this.ToneIndicator.Click += new System.EventHandler(this.ToneIndicator_Click);
			this.label13.Click += new System.EventHandler(this.label13_Click);
			this.label30.Click += new System.EventHandler(this.label30_Click);
			this.label_CommunicationMode.Click += new System.EventHandler(this.label_CommunicationMode_Click);
			this.label_FF_angle.Click += new System.EventHandler(this.label_FF_angle_Click);
			this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
			this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
			this.tabPage8.Click += new System.EventHandler(this.tabPage8_Click);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button22.Click += new System.EventHandler(this.button22_Click);
			this.button23.Click += new System.EventHandler(this.button23_Click);
			this.button24.Click += new System.EventHandler(this.button24_Click);
			this.button25.Click += new System.EventHandler(this.button25_Click);
			this.button26.Click += new System.EventHandler(this.button26_Click);
			this.button29.Click += new System.EventHandler(this.button29_Click);
			this.button30.Click += new System.EventHandler(this.button30_Click);
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button32.Click += new System.EventHandler(this.button32_Click);
			this.button33.Click += new System.EventHandler(this.button33_Click);
			this.button34.Click += new System.EventHandler(this.button34_Click);
			this.button35.Click += new System.EventHandler(this.button35_Click);
			this.button36.Click += new System.EventHandler(this.button36_Click);
			this.button37.Click += new System.EventHandler(this.button37_Click);
			this.button38.Click += new System.EventHandler(this.button38_Click);
			this.button_ChangeWavInput.Click += new System.EventHandler(this.button_ChangeWavInput_Click);
			this.button_ChangeWaveOutput.Click += new System.EventHandler(this.button_ChangeWaveOutput_Click);
			this.button_Execute.Click += new System.EventHandler(this.button_Execute_Click);
			this.button_cardOpenFile.Click += new System.EventHandler(this.button_cardOpenFile_Click);
			this.button_resetAllOutput.Click += new System.EventHandler(this.button_resetAllOutput_Click);
			this.button_set_ATT.Click += new System.EventHandler(this.button_set_ATT_Click);
			this.numericUpDown_volume.ValueChanged += new System.EventHandler(this.numericUpDown_volume_ValueChanged);
			this.numericUpDownPlayTime.ValueChanged += new System.EventHandler(this.numericUpDownPlayTime_ValueChanged);
			this.numericUpDownStartTime.ValueChanged += new System.EventHandler(this.numericUpDownStartTime_ValueChanged);
			this.numericUpDown_TalkBackMic_Volume.ValueChanged += new System.EventHandler(this.numericUpDown_TalkBackMic_Volume_ValueChanged);
			this.numericUpDown_Monitor_weavfile_Volume.ValueChanged += new System.EventHandler(this.numericUpDown_Monitor_weavfile_Volume_ValueChanged);
			this.numericUpDown_TalkThrough_Volume_dB.ValueChanged += new System.EventHandler(this.numericUpDown_TalkThrough_Volume_dB_ValueChanged);
			// USBForm
			this.ClientSize = new System.Drawing.Size(1200, 720);
			this.Controls.Add(this.splitContainer1);
			this.Name = "USBForm";
			this.Text = "USBForm";
			this.Load += new System.EventHandler(this.USBForm_Load);
			this.Shown += new System.EventHandler(this.USBForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.USBForm_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
