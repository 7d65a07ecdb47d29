/*
 * A Windows Forms panel that shows whether three kinds of instrument are connected (the USB
 * audiometer row, the SM row and the TSM row), each as a picture with two status labels, plus a
 * COM port selector. When the control loads, it hands its pictures and labels to the
 * InstrumentManager singleton, which updates them from then on. It also clears that manager's SM
 * and TSM found flags, writes localised status text and asks the manager to refresh the display.
 * Clicking a picture opens a modal info box built from USBManager's ConnectedDevice, and hovering
 * shows a calibration tooltip when the manager flags a warning. Data received on either COM port
 * is passed straight to InstrumentManager.ParseCOMData.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
	/// <summary>
	/// Summary description for InstrumentManager.
	/// </summary>
	public class InstrumentManagerControl : UserControl
	{
		/// <summary>
		/// Declared as a Panel despite its name; SetLanguage still writes the localised title into
		/// its Text property.
		/// </summary>
		private System.Windows.Forms.Panel groupBox1;
		#region Private member variables
		/// <summary>
		/// Created when the type is first used, so the constructor runs then, including
		/// InitializeComponent and SetLanguage. GetInstance returns this object.
		/// </summary>
		private static InstrumentManagerControl _instance = new InstrumentManagerControl();

		// Setupmanager instance
		SetupManager setupmanager = SetupManager.GetInstance;
        private System.Windows.Forms.Label USBxxxLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label SMxxxLabel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label TSMxxxLabel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Label USBxxxLabel2;
        private Label SMxxxLabel2;
        private Label TSMxxxLabel2;
        private ComPortControl comPortControl1;
        private Label lblCOMPorts;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Panel panel1;
        private Panel panel5;
        private Panel panel2;
        private ToolTip calibWarningToolTip;
		/// <summary>
		/// Guard for DisplayNotReadyMsgBox: it is set when the box is shown and cleared only by
		/// ErrorMsgBoxOk_Click, so the box cannot be opened again while this flag is still set.
		/// </summary>
		private bool _errMsgDisplayed = false;
        /// <summary>
        /// Built once on first need and reused by every later DisplayNotReadyMsgBox call.
        /// </summary>
        FlexibleMessageBox mBox = null;
        private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor and GUI related
		/// <summary>
		/// Constructor
		/// </summary>
		public InstrumentManagerControl()
		{
			// Must run before SetLanguage, because SetLanguage writes to the Text of labels that
			// InitializeComponent creates.
			InitializeComponent();

			SetLanguage();
		}

		/// <summary>
		/// Initializes a comport via ComportControl GUI component
		/// </summary>
		public void InitComport()
		{
			// The scan for free ports runs only when at least one port is enabled in the settings;
			// when neither is, port B is closed here and both ports are closed again by the
			// branches below. Example: ComA enabled, ComB disabled, one free port found: the scan
			// fills ComportList, A opens on ComAPort and B is closed.
			if (setupmanager.ComPortSettings.ComAEnabled | setupmanager.ComPortSettings.ComBEnabled)
				this.comPortControl1.GetFreeComports();
			else
				this.comPortControl1.CloseComportB();

			// A port opens only when it is enabled and the scan found at least one port; an empty
			// list closes it even when it is enabled.
			if (setupmanager.ComPortSettings.ComAEnabled & !(this.comPortControl1.ComportList.Count == 0))
				this.comPortControl1.SetAndOpenComportA(setupmanager.ComPortSettings.ComAPort);
			else
				this.comPortControl1.CloseComportA();

			if (setupmanager.ComPortSettings.ComBEnabled & !(comPortControl1.ComportList.Count == 0))
				this.comPortControl1.SetAndOpenComportB(setupmanager.ComPortSettings.ComBPort);
			else
				this.comPortControl1.CloseComportB();
		}

		/// <summary>
		/// Changes the language according the language file added to the Localization directory
		/// </summary>
		public void SetLanguage()
		{
            // Title
            this.groupBox1.Text = BusinessLogic.LanguageManager.GetInstance.GetItem((int)(Localisation_IDs.Enum_LocalisationIDs.LangID_InstrumentManager));

			//  Labels setting
			InstrumentManager.GetInstance.TextNoComportFound = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_NoComportFound);
			// These strings are stored on InstrumentManager, so the status text it writes later
			// into the shared labels follows the current language.
			InstrumentManager.GetInstance.TextTSMxxxNotFound = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_TSMxxxNotFound);
			InstrumentManager.GetInstance.TextConnectAndPowerOn = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ConnectAndPowerOn);
			InstrumentManager.GetInstance.TextSMxxxNotFound = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_SMxxxNotFound);
			InstrumentManager.GetInstance.TextConnectDevice = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ConnectDevice);
			InstrumentManager.GetInstance.TextUSBxxxNotFound = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_USBxxxNotFound);
			InstrumentManager.GetInstance.TextNovalidLicenceKeyTymp = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_NovalidLicenceKeyTymp);
			InstrumentManager.GetInstance.TextNovalidLicenceKeyAudio = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_NovalidLicenceKeyAudio);
			InstrumentManager.GetInstance.TextTheDeviceNotFound = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_TheDeviceNotFound);				
			InstrumentManager.GetInstance.TextNoValid = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_NoValid);
            InstrumentManager.GetInstance.TextLicenseKeyOk = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_LicenseKeyOk);

            // The localised caption gets a colon appended before the port selector.
            this.lblCOMPorts.Text = BusinessLogic.LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_COMPorts) + ":";

            // Any exception while reading the USB device state is swallowed, and the USB labels
            // keep their current text.
            try
            {
                if (USBManager.GetInstance.ConnectedDevice != null)
                {
                    // The USB row is switched to its not-found text only when a device object
                    // exists but is not ready. A null ConnectedDevice leaves the labels unchanged
                    // here.
                    if (!USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
                    {
                        this.USBxxxLabel2.Text = InstrumentManager.GetInstance.TextConnectDevice;
                        this.USBxxxLabel1.Text = InstrumentManager.GetInstance.TextUSBxxxNotFound;
                    }
                }
            }
            catch (Exception)
            {
            }

            // The SM labels show not-found only if no SM device can be seen over USB either.
            // Example: UsbDeviceType "SM450FF" starts with "SM" but is excluded by the last test,
            // so the labels still read not-found; pictureBox1_Click treats that type as part of
            // the USB row.
            if (!InstrumentManager.GetInstance.SMxxxDeviceFound)  // if SM350 is not connected
            {
                // but SM350 can be conected with USB350 - without comports - so in that case it will say there is no SM350
                if ((USBManager.GetInstance.ConnectedDevice == null) || !USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady
                    || !USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM") || USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM450FF"))
                {
                    this.SMxxxLabel1.Text = InstrumentManager.GetInstance.TextSMxxxNotFound;
                    this.SMxxxLabel2.Text = InstrumentManager.GetInstance.TextConnectAndPowerOn ;
                }
            }
            // Unlike the SM row, the TSM row has no USB override: a false TSMxxxDeviceFound always
            // writes the not-found text.
            if (!InstrumentManager.GetInstance.TSMxxxDeviceFound)
            {
                this.TSMxxxLabel1.Text = InstrumentManager.GetInstance.TextTSMxxxNotFound;
                this.TSMxxxLabel2.Text = InstrumentManager.GetInstance.TextConnectAndPowerOn ;
            }
		}      

		/// <summary>
		/// Refreshes the current selected audiogram according to the current program state
		/// </summary>
		public void RefreshAudiogram(AudioSession a)
		{ 
			// The audiogram is re-raised only in TestMode or ResumeTestMode. In any other state
			// the user gets the not-ready message instead.
			if ((SessionManager.GetInstance.ProgramState == ProgramState.TestMode) || (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)) 
				a.RaiseOnChangedEvent();
			else 
                DisplayNotReadyMsgBox(); 
       
		}

        /// <summary>
        /// Function to display information message box in case the user presses Food over normal process.
        /// </summary>
        public void DisplayNotReadyMsgBox()
        {
            // Stops a second not-ready box from opening until OK has been clicked and the flag has
            // been cleared.
            if (!_errMsgDisplayed)
            {
                _errMsgDisplayed = true;
                if (mBox == null) mBox = new FlexibleMessageBox(Forms.MessageBoxDisplayTypes.OK);
                mBox.HeaderText = "AudioConsole";
                mBox.MessageText = LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ErrorMessageNotReady444);
                // The OK button of the OK-type box is reported through BtnTwoClicked; its handler
                // resets _errMsgDisplayed.
                mBox.BtnTwoClicked += new Forms.FlexibleMessageBox.BtnTwoClickedHandler(this.ErrorMsgBoxOk_Click);
                mBox.Icon = FlexibleMessageBox.MESSAGEBOX_ICONS.MESSAGEBOX_ICON_INFORMATION;
                mBox.Owner = Presentation.Forms.MainForm.GetInstance;
                mBox.StartPosition = FormStartPosition.CenterParent;
                // Modal, owned by MainForm and centred on it, so this call returns only after the
                // box closes.
                mBox.ShowDialog();
            }

        }
		#endregion

		#region GUI Event handlers

        private void DisplayUSBMsgBox()
        {
            // Builds a new modal box on every call with the device's serial number, firmware and
            // calibration date. Its size is passed through GetDPICorrectedVal.
            FlexibleMessageBox aForm = new FlexibleMessageBox(Forms.MessageBoxDisplayTypes.OK);
            aForm.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(450);
            aForm.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(400);
            aForm.HeaderText = "Auralyn USB Audiometer";
            string s = "Serial number: " + USBManager.GetInstance.ConnectedDevice.Serielnumber + "\r\n" + "Firmware version: " + USBManager.GetInstance.ConnectedDevice.FirmwareVersion +
                                           "\r\n" + "Calibration date: " + USBManager.GetInstance.ConnectedDevice.CalibrationDate;

            // The speech, transducer and free-field lines are added only for device types
            // "USB-350SP" and "SM450FF". Other types show just the three base lines.
            if ((USBManager.GetInstance.ConnectedDevice.UsbDeviceType == "USB-350SP") || ( USBManager.GetInstance.ConnectedDevice.UsbDeviceType == "SM450FF"))
            {
                // An empty CalWavFileName means no speech calibration file, so no line is added.
                if(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName != "")
                {
                    s += "\r\n" + "Speech calibration file: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName;
                }

                // The card ID and the three per-transducer speech offsets (PH1, FF, PH2) of the
                // current speech material are listed only when a speech card ID is present.
                if (USBManager.GetInstance.ConnectedDevice.SpeechCardID != "")
                {
                    s += "\r\n" + "Speech Card Id: " + USBManager.GetInstance.ConnectedDevice.SpeechCardID;
                    s += "\r\n" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialFriendlyName + " Speech Offset (PH1): " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FriendlyString.ToString();
                    s += "\r\n" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialFriendlyName + " Speech Offset (FF): " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FF_FriendlyString.ToString();
                    s += "\r\n" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialFriendlyName + " Speech Offset (PH2): " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_phone2_FriendlyString.ToString();

                }
                                
                if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSetFriendlyString.ToString() != "")
                {
                  s += "\r\n" + "Speech Calibration file level offset: " +  SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSetFriendlyString.ToString();                     
                }

                // A zero card playback offset is left out. Any other value is shown through its
                // friendly string.
                if (USBManager.GetInstance.ConnectedDevice.CardPlaybackLevelCalibrationOffset != 0)
                {
                    s += "\r\n" + "Final Speech Calibration Offset: " + USBManager.GetInstance.ConnectedDevice.CardPlaybackLevelCalibrationOffsetFriendlyString.ToString();
                }

                s += "\r\n" + "Headphone: " + TransducerManager.GetInstance.Headphone1.Name;

                // No bone transducer line is added for types "USB-310", "USB-330", "USB-100" and
                // "USB-300".
                if ((USBManager.GetInstance.ConnectedDevice.UsbDeviceType != "USB-310") && (USBManager.GetInstance.ConnectedDevice.UsbDeviceType != "USB-330") && (USBManager.GetInstance.ConnectedDevice.UsbDeviceType != "USB-100" && USBManager.GetInstance.ConnectedDevice.UsbDeviceType != "USB-300"))
                {
                    s += "\r\n" + "Bone: " + TransducerManager.GetInstance.Bone.Name;
                }
               // Only "SM450FF" adds the free-field speaker name and its angle.
               if( USBManager.GetInstance.ConnectedDevice.UsbDeviceType == "SM450FF")
                {
                    s += "\r\n" + "FreeField speaker: " + TransducerManager.GetInstance.FF_speaker1.Name;
                    s += "\r\n" + "FreeField speaker Angle: " + TransducerManager.GetInstance.FreeFieldAngle.Friendly_name;
                }
            }

            aForm.MessageText = s;
            aForm.StartPosition = FormStartPosition.CenterParent;
            aForm.ShowDialog();

        }

        /// <summary>
        /// Builds a new box sized through GetDPICorrectedVal. When the readiness flag read through
        /// ConnectedDevice.D2 is set, the title and fields come from D2. Otherwise they come from
        /// ConnectedDevice itself, under the combined audiometer/tympanometer title.
        /// </summary>
        private void DisplayUSBTSMMsgBox()
        {
            FlexibleMessageBox aForm = new FlexibleMessageBox(Forms.MessageBoxDisplayTypes.OK);
            aForm.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(250);
            aForm.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(375);
            string s = "";
            if (USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady)
            {
                aForm.HeaderText = "Auralyn USB Tympanometer";
                s =  "Serial number: " + USBManager.GetInstance.ConnectedDevice.D2.Serielnumber + "\r\n" + "Firmware version: " + USBManager.GetInstance.ConnectedDevice.D2.FirmwareVersion +
                  "\r\n" + "Calibration date: " + USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate;
            }
            else
            {
                aForm.HeaderText = "Auralyn USB Audiometer/Tympanometer";
                s = "Serial number: " + USBManager.GetInstance.ConnectedDevice.Serielnumber + "\r\n" + "Firmware version: " + USBManager.GetInstance.ConnectedDevice.FirmwareVersion +
                  "\r\n" + "Calibration date: " + USBManager.GetInstance.ConnectedDevice.CalibrationDate;
            }
            
            aForm.MessageText = s;
            aForm.StartPosition = FormStartPosition.CenterParent;
            aForm.ShowDialog();
        }

		/// <summary>
		/// Our GUI comports list.
		/// </summary>
		public ArrayList Comportlist
		{
			// Each read rescans for free ports before returning the list, so the result can change
			// between calls.
			get
			{
				this.comPortControl1.GetFreeComports();
				return this.comPortControl1.ComportList;
			}
		}

		
		/// <summary>
		/// Public acces to TableLayout panel, spot on!
		/// </summary>
		public TableLayoutPanel TableLayoutPanel
		{
			get{return this.tableLayoutPanel1;}			
		}


        /// <summary>
        /// These setters replace the control's own field, so a new PictureBox assigned here is not
        /// placed on the form by this code.
        /// </summary>
        public PictureBox Picturebox1_USB { get => pictureBox1; set => pictureBox1 = value; }
        public PictureBox Picturebox2_SM { get => pictureBox2; set => pictureBox2 = value; }
        public PictureBox Picturebox3_Txxx { get => pictureBox3; set => pictureBox3 = value; }

        /// <summary>
        /// Runs on the Load event. The COM selector starts disabled in InitializeComponent and is
        /// only enabled here.
        /// </summary>
        private void InstrumentManager_Load(object sender, System.EventArgs e)
		{
            // Activate the comports
            this.comPortControl1.Enabled = true;
            Header.State = 1;

            // The manager keeps references to this control's pictures and labels and writes status
            // into them directly from then on.
            InstrumentManager.GetInstance.ImcGUI = this;
            InstrumentManager.GetInstance.PictureBox1 = this.pictureBox1;
            InstrumentManager.GetInstance.PictureBox2 = this.pictureBox2;
            InstrumentManager.GetInstance.PictureBox3 = this.pictureBox3;
            InstrumentManager.GetInstance.SMxxxLabel1 = this.SMxxxLabel1;
            InstrumentManager.GetInstance.SMxxxLabel2 = this.SMxxxLabel2;
            InstrumentManager.GetInstance.TSMxxxLabel1 = this.TSMxxxLabel1;
            InstrumentManager.GetInstance.TSMxxxLabel2 = this.TSMxxxLabel2;
            InstrumentManager.GetInstance.USBxxxLabel1 = this.USBxxxLabel1;
            InstrumentManager.GetInstance.USBxxxLabel2 = this.USBxxxLabel2;

            // Resetting both flags before SetLanguage makes it write the SM and TSM not-found
            // text. The SM text is skipped if a ready SM device other than SM450FF is seen over
            // USB. UpdateInstrumentDisplayInformation then refreshes the display from the
            // manager's side.
            InstrumentManager.GetInstance.TSMxxxDeviceFound = false;
            InstrumentManager.GetInstance.SMxxxDeviceFound = false;

            this.SetLanguage();
            InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
            return;
        }

        public static InstrumentManagerControl GetInstance
        {
            get { return _instance; }
        }


        /// <summary>
        /// Hanldes, when USB device is removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void USBcon_OnQuadetorDeviceRemoved(object sender, EventArgs e)
        {
            // Puts the USB row back to its not-found text and a disabled picture. The picture used
            // depends on MainForm's NewGuiLook setting.
            this.USBxxxLabel1.Text = InstrumentManager.GetInstance.TextUSBxxxNotFound;
            this.USBxxxLabel2.Text = InstrumentManager.GetInstance.TextConnectDevice;

            if (Presentation.Forms.MainForm.GetInstance.NewGuiLook)
            {
                // The disabled icon is redrawn as a square whose side equals the height of the
                // image currently shown.
                this.pictureBox1.Image  = ResizeImage(Properties.Resources.Icon_Axx__disablet, new System.Drawing.Size(pictureBox1.Image.Height, pictureBox1.Image.Height));
            }
            else
            {
                // The older look passes the USBxxx resource to the manager's GrayPic along with a
                // reference to the picture field.
                InstrumentManager.GetInstance.GrayPic(ref this.pictureBox1, AudioConsole.Properties.Resources.USBxxx, false);
            }
        }

        /// <summary>
        /// Draws the image scaled to fill a new bitmap of the given size, using high-quality
        /// bicubic interpolation, smoothing and pixel offset. The Graphics object is disposed, and
        /// the new bitmap is returned to the caller.
        /// </summary>
        private Image ResizeImage(Image image, Size size)
        {
            var destImage = new Bitmap(size.Width, size.Height);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                graphics.DrawImage(image, new Rectangle(Point.Empty, size));
            }

            return destImage;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            this.comPortControl1.SetAndOpenComportA(1);
        }

        /// <summary>
        /// Pictureboxes clicks
        /// </summary>
        #region Pictureboxes Clicks

        private void pictureBox3_Click(object sender, EventArgs e)
        {
           // check if USB connected
           if ((USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady && USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType.StartsWith("TSM")) 
               || (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("TSM")))
           {
                // Runs when a ready device reporting a type starting with "TSM" is found, either
                // through D2 or on ConnectedDevice itself.
                DisplayUSBTSMMsgBox();
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // check if USB connected
            if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM") && !USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM450FF"))
            {
                // Only a ready SM-type device other than SM450FF shows info from the SM picture.
                DisplayUSBMsgBox();
            }
         }

        /// <summary>
        /// An ATM4 device gets its own non-modal info form. For other devices, the info box opens
        /// only when a ready device is neither SM-type (SM450FF excepted) nor TSM-type.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Check for ATM4
            if ( USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                ATM4_Device_Info_Form ATM4_Form = new ATM4_Device_Info_Form();
                ATM4_Form.Show();
            }
            else
            {

                // check if USB AMxxx connected
                if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady
                    && ((!USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM")) || USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM450FF"))
                    && (!USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("TSM")))
                {
                    DisplayUSBMsgBox();
                }
            }
        }

        #endregion


        private void USBxxxLabel1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Same state check as RefreshAudiogram, but it re-raises Audiogram01 from the manager. It
        /// also builds a fresh box on each click, without the _errMsgDisplayed guard.
        /// </summary>
        private void button_RefreshAudioGram_Click(object sender, EventArgs e)
        {
           
            if ((SessionManager.GetInstance.ProgramState == ProgramState.TestMode) || (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode))
                InstrumentManager.GetInstance.Audiogram01.RaiseOnChangedEvent();  //  - update the graph here ,
            else
            {
                FlexibleMessageBox aForm = new FlexibleMessageBox(Forms.MessageBoxDisplayTypes.OK);
                aForm.HeaderText = "AudioConsole";
                aForm.MessageText = LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ErrorMessageNotReady444);
                aForm.Icon = FlexibleMessageBox.MESSAGEBOX_ICONS.MESSAGEBOX_ICON_INFORMATION;

                aForm.StartPosition = FormStartPosition.CenterParent;
                aForm.ShowDialog();
            }
            
        }

      

        /// <summary>
        /// It is important to understand that this event is raised by the ComportControl only if
        /// RaiseDataRecivedEventEnabled is enabled in ComportControl (allways disabled by default)
        /// This function parse the data that has been recieved by the Comportcontrol component (two of them!)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comPortControl1_DataRecivedEventPortA(object sender, System.EventArgs e)
        {
            // Port A and port B both go through ComPort_DataRecived, so the parser tells them
            // apart only by the sender control.
            this.ComPort_DataRecived(sender, EventArgs.Empty);
        }

        /// <summary>
        /// It is important to understand that this event is raised by the ComportControl only if
        /// RaiseDataRecivedEventEnabled is enabled in ComportControl (allways disabled by default)
        /// This function parse the data that has been recieved by the Comportcontrol component (two of them!)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comPortControl1_DataRecivedEventPortB(object sender, System.EventArgs e)
        {
            this.ComPort_DataRecived(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The sender is cast with "as", so a sender that is not a ComPortControl reaches
        /// ParseCOMData as null.
        /// </summary>
        private void ComPort_DataRecived(object sender, System.EventArgs e)
        {
            // Tell our instrument manager to handle the incoming data
            InstrumentManager.GetInstance.ParseCOMData(sender as ComPortControl);
            return;
        }

        private void ErrorMsgBoxOk_Click(object sender, EventArgs e)
        {
            // Clearing the flag lets DisplayNotReadyMsgBox show its box again.
            _errMsgDisplayed = false;
        }

        #region calibration MouseHovers
        /// <summary>
        /// The tooltip appears only while the manager's USB calibration warning is set, and the
        /// Leave handler below hides it either way.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            if (InstrumentManager.GetInstance.USBCalibWarning)
                calibWarningToolTip.Show(LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ErrorMessageNotReady1014), this.pictureBox1);
        }

        /// <summary>
        /// Same as the USB row, but driven by the SM calibration warning flag.
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            if (InstrumentManager.GetInstance.SMCalibWarning)
                calibWarningToolTip.Show(LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ErrorMessageNotReady1014), this.pictureBox2);
        }

        /// <summary>
        /// Same again, driven by the TSM calibration warning flag.
        /// </summary>
        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            if (InstrumentManager.GetInstance.TSMCalibWarning)
                calibWarningToolTip.Show(LanguageManager.GetInstance.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.LangID_ErrorMessageNotReady1014), this.pictureBox3);
        }

        /// <summary>
        /// The tooltip is hidden without checking the warning flag, so it also closes after the
        /// flag has been cleared.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            calibWarningToolTip.Hide(this.pictureBox1);
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            calibWarningToolTip.Hide(this.pictureBox2);
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            calibWarningToolTip.Hide(this.pictureBox3);
        }
        #endregion 

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, and then the base control and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table with four rows: USB at row 0, SM at row 1, TSM at row 2, and
        /// the COM label and selector in the shorter row 3. It wires click, hover and leave
        /// handlers to every picture, connects both port data events and hooks Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.SMxxxLabel2 = new System.Windows.Forms.Label();
            this.SMxxxLabel1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCOMPorts = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.TSMxxxLabel2 = new System.Windows.Forms.Label();
            this.TSMxxxLabel1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.USBxxxLabel2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.USBxxxLabel1 = new System.Windows.Forms.Label();
            this.calibWarningToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comPortControl1 = new AudioConsole.Presentation.UserControls.ComPortControl();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 178);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Instrument Manager";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.79543F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.79543F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.79543F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6137F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(183, 159);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.SMxxxLabel2);
            this.panel3.Controls.Add(this.SMxxxLabel1);
            this.panel3.Location = new System.Drawing.Point(0, 47);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(182, 37);
            this.panel3.TabIndex = 12;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AudioConsole.Properties.Resources.SMxxx;
            this.pictureBox2.Location = new System.Drawing.Point(7, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 34);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.MouseHover += new System.EventHandler(this.pictureBox2_MouseHover);
            // 
            // SMxxxLabel2
            // 
            this.SMxxxLabel2.AutoSize = true;
            this.SMxxxLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SMxxxLabel2.Location = new System.Drawing.Point(60, 15);
            this.SMxxxLabel2.Name = "SMxxxLabel2";
            this.SMxxxLabel2.Size = new System.Drawing.Size(96, 12);
            this.SMxxxLabel2.TabIndex = 10;
            this.SMxxxLabel2.Text = "ConnectAndPowerOn";
            // 
            // SMxxxLabel1
            // 
            this.SMxxxLabel1.AutoSize = true;
            this.SMxxxLabel1.BackColor = System.Drawing.Color.Transparent;
            this.SMxxxLabel1.Location = new System.Drawing.Point(59, 2);
            this.SMxxxLabel1.Name = "SMxxxLabel1";
            this.SMxxxLabel1.Size = new System.Drawing.Size(120, 13);
            this.SMxxxLabel1.TabIndex = 6;
            this.SMxxxLabel1.Text = "Auralyn SMxxx not found";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.comPortControl1);
            this.panel1.Controls.Add(this.lblCOMPorts);
            this.panel1.Location = new System.Drawing.Point(0, 132);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(183, 26);
            this.panel1.TabIndex = 13;
            // 
            // lblCOMPorts
            // 
            this.lblCOMPorts.AutoSize = true;
            this.lblCOMPorts.Location = new System.Drawing.Point(5, 7);
            this.lblCOMPorts.Name = "lblCOMPorts";
            this.lblCOMPorts.Size = new System.Drawing.Size(54, 13);
            this.lblCOMPorts.TabIndex = 11;
            this.lblCOMPorts.Text = "Comports:";
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.pictureBox3);
            this.panel5.Controls.Add(this.TSMxxxLabel2);
            this.panel5.Controls.Add(this.TSMxxxLabel1);
            this.panel5.Location = new System.Drawing.Point(0, 91);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(159, 37);
            this.panel5.TabIndex = 13;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::AudioConsole.Properties.Resources.TSMxxx;
            this.pictureBox3.Location = new System.Drawing.Point(8, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 34);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.pictureBox3.MouseHover += new System.EventHandler(this.pictureBox3_MouseHover);
            // 
            // TSMxxxLabel2
            // 
            this.TSMxxxLabel2.AutoSize = true;
            this.TSMxxxLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSMxxxLabel2.Location = new System.Drawing.Point(60, 18);
            this.TSMxxxLabel2.Name = "TSMxxxLabel2";
            this.TSMxxxLabel2.Size = new System.Drawing.Size(96, 12);
            this.TSMxxxLabel2.TabIndex = 11;
            this.TSMxxxLabel2.Text = "ConnectAndPowerOn";
            // 
            // TSMxxxLabel1
            // 
            this.TSMxxxLabel1.AutoSize = true;
            this.TSMxxxLabel1.BackColor = System.Drawing.Color.Transparent;
            this.TSMxxxLabel1.Location = new System.Drawing.Point(59, 3);
            this.TSMxxxLabel1.Name = "TSMxxxLabel1";
            this.TSMxxxLabel1.Size = new System.Drawing.Size(93, 13);
            this.TSMxxxLabel1.TabIndex = 5;
            this.TSMxxxLabel1.Text = "TSMxxx not found";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.USBxxxLabel2);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.USBxxxLabel1);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 37);
            this.panel2.TabIndex = 12;
            // 
            // USBxxxLabel2
            // 
            this.USBxxxLabel2.AutoSize = true;
            this.USBxxxLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBxxxLabel2.Location = new System.Drawing.Point(60, 17);
            this.USBxxxLabel2.Name = "USBxxxLabel2";
            this.USBxxxLabel2.Size = new System.Drawing.Size(72, 12);
            this.USBxxxLabel2.TabIndex = 9;
            this.USBxxxLabel2.Text = "Connect Device";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.USBxxx;
            this.pictureBox1.Location = new System.Drawing.Point(7, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // USBxxxLabel1
            // 
            this.USBxxxLabel1.AutoSize = true;
            this.USBxxxLabel1.BackColor = System.Drawing.Color.Transparent;
            this.USBxxxLabel1.Location = new System.Drawing.Point(58, 4);
            this.USBxxxLabel1.Name = "USBxxxLabel1";
            this.USBxxxLabel1.Size = new System.Drawing.Size(110, 13);
            this.USBxxxLabel1.TabIndex = 8;
            this.USBxxxLabel1.Text = "USBxxx not found222";
            this.USBxxxLabel1.Click += new System.EventHandler(this.USBxxxLabel1_Click);
            // 
            // comPortControl1
            // 
            this.comPortControl1.BackColor = System.Drawing.Color.Transparent;
            this.comPortControl1.DataByte = -1;
            this.comPortControl1.Enabled = false;
            this.comPortControl1.ForeColor = System.Drawing.Color.Transparent;
            this.comPortControl1.Location = new System.Drawing.Point(82, 7);
            this.comPortControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comPortControl1.Name = "comPortControl1";
            this.comPortControl1.Size = new System.Drawing.Size(100, 14);
            this.comPortControl1.TabIndex = 6;
            this.comPortControl1.DataRecivedEventPortA += new System.EventHandler(this.comPortControl1_DataRecivedEventPortA);
            this.comPortControl1.DataRecivedEventPortB += new System.EventHandler(this.comPortControl1_DataRecivedEventPortB);
            // 
            // InstrumentManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InstrumentManagerControl";
            this.Size = new System.Drawing.Size(189, 178);
            this.Load += new System.EventHandler(this.InstrumentManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
