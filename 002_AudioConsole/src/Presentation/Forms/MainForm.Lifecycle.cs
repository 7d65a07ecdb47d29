/*
 * Runs the main window's start and several menu and toolbar commands. On first show it applies
 * configuration-driven interface changes, then chooses a start path from the configured program
 * interface: stand-alone, one of the file or web interfaces, NOAH, or test mode. Only after that
 * path has read its input is the device taken up and the control panel LEDs switched on. The
 * print, preview, PDF, setup and about handlers clear TopMost in tablet mode around their dialogs.
 * The closing handler asks for confirmation during a test, and every close that goes ahead runs
 * PerformCloseOperations; all of these share state through singleton managers such as
 * SessionManager and SetupManager.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Commands;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.UserControls;
using Quadetor.Common;

using System.IO.Ports;
using ATlib;
using System.Drawing.Printing;


using Quadetor;
using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;
using System.Xml.Serialization;

#endregion

namespace AudioConsole.Presentation.Forms
{
	public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
	{
		#region Protected and private methods

		/// <summary>
		/// Runs the whole start in a fixed order: layout, configuration tweaks, the
		/// interface-specific start, device take-up, then the LED and panel setup. A path that
		/// closes the window must return before the take-up step.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			// The shown window is laid out (and the audiogram gets its drawing buffers) before
			// anything below can pump messages and let the device's arrival draw into it.
			UpdateSize();

			// SpecialConfig is compared to single values, so at most one of these two
			// customization setups runs.
			if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 45)
			{
				CustomizeManager.GetInstance.GNUSSetup();
			}
			
			if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 64)
			{
				CustomizeManager.GetInstance.GNUKSetup();
			}

			// Tablet mode switches on the larger audiogram table and saves the layout at once
			// through UpdateAudiogramLayout.
			if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
			{
				UserSettingsManager.GetInstance.AudiogramLayout.IncreasedTableSize = true;
				UserSettingsManager.GetInstance.UpdateAudiogramLayout();
			}

			//hacky...
			if (!GeneralHelper.GetInstance.IsTeamviewerInstalled())
			{
				tsmiRemoteSupport.Visible = false;
				tsmiRemoteSupport.Enabled = false;
			}

			//hacky...
			if (SetupManager.GetInstance.AdvancedSettings.RemoveSettings)
			{
				tsbSetup.Visible = false;
				tsbSetup.Enabled = false;

				miSetup.Visible = false;
				miSetup.Enabled = false;
			}

			// No default case exists, so an interface value not listed here goes straight on to
			// the device take-up below.
			switch (SetupManager.GetInstance.ProgramInterface)
			{
				case ProgramInterfaces.DEFAULT:
					LogManager.GetInstance.AppendLineToLog("Running in stand-alone mode.");

					// In stand-alone mode the left panel starts empty with the start/stop test
					// button disabled, and the right panel is disabled.
					GetInstance.LeftControl.EnableDisableStartStopTestButton(false);
					GetInstance.LeftControl.ClearControl();
					GetInstance.RightControl.DisableRightControl();

					// Operator choice: the operator screen dialog if it is configured; otherwise a
					// DefaultOperatorIndex of 0 or more, e.g. 2 picks Operators[2]; otherwise
					// (e.g. -1) operator "999" is looked up by FindOperator.
					if (SetupManager.GetInstance.ShowOperatorScreen)
						StartForm.GetInstance.ShowDialog(this);
					else if(UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0)
					{
						SessionManager.GetInstance.CurrentOperatorIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
						SessionManager.GetInstance.CurrentOperator      =
							(Operator) SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex];
					}
					else
						SessionManager.GetInstance.CurrentOperator = SessionManager.GetInstance.FindOperator("999");

					//set control panel to standby
					if (InstrumentManager.GetInstance.Feature.TympControlpanel || InstrumentManager.GetInstance.Feature.USB200Controlpanel)
					{
						// The panel's G0 state is set to 100 here. The same state is set to 200
						// once the start has finished.
						USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 100;
						USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
					}

					if (InstrumentManager.GetInstance.D2.Feature.TympControlpanel)
					{
						USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 100;
						USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
					}

					// LoadOperators is guarded on CurrentOperator, so a null result from
					// FindOperator skips it. Mouse clicks and the cursor on the audiogram stay
					// disabled.
					ICommand checkForInactivityCommand = new StartPatientDatabaseCommand(this);
					checkForInactivityCommand.Execute();
					GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
					if(SessionManager.GetInstance.CurrentOperator != null) LoadOperators();
					break;

				case ProgramInterfaces.WEBAPI:

					// After the generic interface has read its input, Program.WebString is read as
					// fields whose positions come from WEBAPIInterfaceGateway.Tags.
					HandleGenericInterface(ProgramInterfaces.WEBAPI.ToString());
	
					// Lesen der Kurven (not after an aborted start, whose window is disposed)
					if (!IsDisposed && Program.WebString.Length > WEBAPIInterfaceGateway.Tags1NoShadow.Length + 1)
					{
						// The AudiogramView field is found by its index in Tags. "0" shows SA1 as
						// a shadow curve, "1" makes SA1 the current audiogram A1, and any other
						// value changes nothing.
						switch (Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView")])
						{
							case "0":
								if (SessionManager.GetInstance.SA1 != null)
								{
									RightControl.AudiogramDisplayControl.SetShadowAudiogram0(SessionManager.GetInstance.SA1);
									RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = true;
								}
								break;
							// A1 takes its patient, birth date, firm/school and department from
							// CurrentPatient. The age is computed from that patient afterwards, so
							// it must follow these assignments.
							case "1":
								// shadow
								SessionManager.GetInstance.A1 = SessionManager.GetInstance.SA1;
								
								// get current patien because SA1 have not all informations for width and height
								SessionManager.GetInstance.A1.Patient = SessionManager.GetInstance.CurrentPatient;
								SessionManager.GetInstance.A1.Patient.BirthDate = SessionManager.GetInstance.CurrentPatient.BirthDate;
								SessionManager.GetInstance.A1.FirmSchool = SessionManager.GetInstance.CurrentPatient.FirmSchool;
								SessionManager.GetInstance.A1.Department = SessionManager.GetInstance.CurrentPatient.Department;
				

								SessionManager.GetInstance.A1.PatientAge = SessionManager.GetInstance.A1.Patient.CalculateAge();


								// The display gets SA1 as audiogram 0 and the right panel loads
								// A1. The cursor is then switched off, so the result can only be
								// viewed.
								RightControl.AudiogramDisplayControl.SetAudiogram0(SessionManager.GetInstance.SA1);
								RightControl.LoadAudiogram(SessionManager.GetInstance.A1);


								LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, false);

								// load reports
								LoadReports(MeasureTypes.AudioSession);

								// disable display mode 
								RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
								RightControl.AudiogramDisplayControl.ShowCursor = false;
								break;
						}
					}
					
					break;
				
				

				// Only shows SA1 as a shadow curve, as the "0" case of WEBAPI does, and only when
				// SA1 is set.
				case ProgramInterfaces.XML:

					HandleGenericInterface(ProgramInterfaces.XML.ToString());

					
					if (SessionManager.GetInstance.SA1 != null)
					{
						RightControl.AudiogramDisplayControl.SetShadowAudiogram0(SessionManager.GetInstance.SA1);
						RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = true;

					}

					break;

				case ProgramInterfaces.XML2:

					HandleXML2Interface();

					break;

				case ProgramInterfaces.VAL:

					HandleGenericInterface(ProgramInterfaces.VAL.ToString());

					break;

				case ProgramInterfaces.GDT:

					HandleGDTinterface();

					break;

				case ProgramInterfaces.IDS:

					HandleGenericInterface(ProgramInterfaces.IDS.ToString());

					break;

				case ProgramInterfaces.TXT:

					HandleGenericInterface(ProgramInterfaces.TXT.ToString());

					break;

				case ProgramInterfaces.NOAH:
					HandleNOAH();

					break;               

				case ProgramInterfaces.TEST:

					RunInTestMode();

					break;

				// HandleXML3Interface returns false when the start must end. The window then
				// closes, and the return skips the device take-up and LED setup.
				case ProgramInterfaces.XML3:

					// Its input unread, the start ends.
					if (!HandleXML3Interface())
					{
						Close();
						return;
					}

					break;
			}

			// The device (found during the start or before) is taken up now that the window runs and
			// the interface's input is read; its own handlers close the window on a refused licence.
			if (IsDisposed || !Visible) return;
			// The early return keeps the take-up away from a window that one of the cases has
			// already closed or disposed. WindowClosed is checked for the same reason after the
			// take-up itself.
			RightControl.OperationControlContainer.TakeUpDevice();
			if (RightControl.OperationControlContainer.WindowClosed) return;

			// The repaint happens before A1's change event is raised, so listeners draw into a
			// window that is already laid out.
			this.Refresh();
			
			if (SessionManager.GetInstance.A1 != null)
			{
				SessionManager.GetInstance.A1.RaiseOnChangedEvent();
			}

			// Activate Control Panel LED
			if (InstrumentManager.GetInstance.Feature.TympControlpanel || InstrumentManager.GetInstance.Feature.USB200Controlpanel)
			{
				// State 200 is written to the same G0 register that the stand-alone path set to
				// 100.
				USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 200;
				USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
			}
			
			if (InstrumentManager.GetInstance.D2.Feature.TympControlpanel)
			{
				USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 200;
				USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
				// For the second device's tymp control panel, the button layout is set and its USB
				// connection is started under the name "D2".
				GetInstance.LeftControl.SetButtonLayout(1, 1);
				GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
			}
			

			// A transmit-only second device gets the same state and button layout but no USB
			// connection. If both second-device features are set, the layout is applied twice.
			if (InstrumentManager.GetInstance.D2.Feature.USB200_TransmitOnly)
			{
				USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 200;
				USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
				GetInstance.LeftControl.SetButtonLayout(1, 1);
			}
		}

		/// <summary>
		/// Called once the device is taken up (at the start or when it arrives later): the patient's
		/// measurements, read before the take-up loaded her speech results' material, are read again
		/// from where they came and listed (NOAH shows its selected measure again).
		/// </summary>
		public void ReloadPatientMeasures()
		{
			// The selected measure is saved before the reload because LoadTreeGridView rebuilds
			// the list; that measure is then selected and displayed again. Outside NOAH, nothing
			// happens unless there is a patient with at least one audiogram.
			if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
			{
				Measure shown = LeftControl.GetSelectedMeasure();
				LoadNoahMeasures();
				LeftControl.LoadTreeGridView();
				if (shown != null)
				{
					LeftControl.SelectMeasure(shown);
					LeftControl.SelectAndDisplayMeasure();
				}
			}
			else if (LeftControl.GetPatientData() != null && SessionManager.GetInstance.PatientAudiograms.Count > 0)
			{
				LeftControl.ReloadPatientAudiograms();
				LeftControl.LoadTreeGridView();
			}
		}

		/// <summary>
		/// Starts an audiometry test for a new, empty patient under operator "999", which is read
		/// through the operator database gateway, with interface functions disabled.
		/// </summary>
		private void RunInTestMode()
		{
			LeftControl.SetButtonLayout(0, 2);

			DisableFunctionsInInterfaceMode();

			// Load default operator and create new patient
			SessionManager.GetInstance.CurrentOperator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");

			var patient = new Patient();

			if (patient != null)
			{
				LeftControl.SetPatientData(patient, false);
				SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.AudioSession;
				SessionManager.GetInstance.CurrentPatient     = GetInstance.LeftControl.GetPatientData();
				// A1 is cleared before StartTest, and SetAudiogram0 then passes the instrument
				// whatever A1 holds after StartTest and the graphics engine setup.
				SessionManager.GetInstance.A1                 = null;
				SessionManager.GetInstance.ProgramState       = ProgramState.TestMode;
				RightControl.TabControl.Enabled               = true;
				RightControl.PureToneControlPanel.Tone    = false;
				RightControl.StartTest(MeasureTypes.AudioSession);
				RightControl.AudiogramDisplayControl.InitAudioGraphicsEngine(true);
				InstrumentManager.GetInstance.SetAudiogram0(SessionManager.GetInstance.A1);
			}
		}

        /// <summary>
        /// Only DEFAULT and NOAH require a selected measure before the preview; other interfaces
        /// preview the chosen report directly. An impedance measure has its tympanogram redrawn
        /// afterwards.
        /// </summary>
        private void tsbPrintPreview_Click(object sender, EventArgs e)
        {
            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while PrintPreview dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = false;

            switch (SetupManager.GetInstance.ProgramInterface)
            {
                case ProgramInterfaces.DEFAULT:
                case ProgramInterfaces.NOAH:
                    if (AnyMeasurementSelected())
                    {
                        ReportManager.GetInstance.HandleReport(ReportCombobox.SelectedItem, ReportAction.Preview);
                    }

                    break;
                default:
                    ReportManager.GetInstance.HandleReport(ReportCombobox.SelectedItem, ReportAction.Preview);

                    break;
            }

            if (_leftControl.GetSelectedMeasure() != null)
            {

                if (_leftControl.GetSelectedMeasure().Type == MeasureTypes.ImpedanceSession) _rightControl.TympanogramDisplayControl.refresh_Tympanogram();
            }

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = true;
        }

        /// <summary>
        /// Returns false and shows a message only when nothing is selected under DEFAULT or NOAH.
        /// Under any other interface it returns true even with no selection.
        /// </summary>
        private bool AnyMeasurementSelected()
        {
            Measure m = GetInstance.LeftControl.GetSelectedMeasure();
            if (m == null && (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT ||
                              SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH))
            {
                new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(LanguageIndex.NO_MEASUREMENTS_SELECTED),
                                       LanguageManager.GetInstance.GetItem(LanguageIndex.SELECT_MEASURE),
                                       MessageBoxIcons.QUESTION,
                                       MessageBoxDisplayTypes.OK) {StartPosition = FormStartPosition.CenterParent}.ShowDialog();
                return false;
            }

            return true;
        }

		/// <summary>
		/// Checks the selection for every interface, but AnyMeasurementSelected blocks printing
		/// only under DEFAULT and NOAH. The tympanogram is then redrawn as in the preview handler.
		/// </summary>
		private void tsbPrint_Click(object sender, EventArgs e)
		{
            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while PrintPreview dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = false;

            if (AnyMeasurementSelected()) HandlePrint();

            if (_leftControl.GetSelectedMeasure() != null)
            {
                if (_leftControl.GetSelectedMeasure().Type == MeasureTypes.ImpedanceSession ) 
                    _rightControl.TympanogramDisplayControl.refresh_Tympanogram();
            }

            // Workaround for Win7-Tablets - see above
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = true;
        }

		/// <summary>
		/// Prints only when at least one printer is installed; with an empty printer list the user
		/// gets a message and nothing is printed.
		/// </summary>
		public void HandlePrint()
		{
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				ReportManager.GetInstance.HandleReport(GetInstance.ReportCombobox.SelectedItem, ReportAction.Print);
			}
			else
			{
				new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(LanguageIndex.NO_PRINTER_INSTALLED),
									   LanguageManager.GetInstance.GetItem(LanguageIndex.NOT_AVAILABLE),
									   MessageBoxIcons.QUESTION,
									   MessageBoxDisplayTypes.OK) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike the print handlers, the PDF export leaves TopMost unchanged.
		/// </summary>
		private void tsbPdfExport_Click(object sender, EventArgs e)
		{
			if (AnyMeasurementSelected()) DisplayExportToPDFFileDialog();

			if (_leftControl.GetSelectedMeasure() != null)
			{
                if (_leftControl.GetSelectedMeasure().Type == MeasureTypes.ImpedanceSession) _rightControl.TympanogramDisplayControl.refresh_Tympanogram();
			}
		}

		/// <summary>
		/// The file name is read into ReportManager.ExportFilename before the dialog is disposed,
		/// so the two steps must stay in this order.
		/// </summary>
		private void _fileDialog_FileOk(object sender, CancelEventArgs e)
		{
			ReportManager.GetInstance.ExportFilename = _fileDialog.FileName;

			_fileDialog.Dispose();
		}

		/// <summary>
		/// The report index is stored as the default for the measure type now displayed, e.g. index
		/// 3 while a speech session is shown sets DefaultSpeechReportIndex to 3. Other types store
		/// nothing, but the settings are saved in every case.
		/// </summary>
		private void tsbReports_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SessionManager.GetInstance.DisplayMeasureType == MeasureTypes.ImpedanceSession)
				UserSettingsManager.GetInstance.GeneralSettings.DefaultTympReportIndex = tsbReports.SelectedIndex;
			
			if (SessionManager.GetInstance.DisplayMeasureType == MeasureTypes.AudioSession)
				UserSettingsManager.GetInstance.GeneralSettings.DefaultAudReportIndex = tsbReports.SelectedIndex;
			
			if (SessionManager.GetInstance.DisplayMeasureType == MeasureTypes.SpeechSession)
				UserSettingsManager.GetInstance.GeneralSettings.DefaultSpeechReportIndex = tsbReports.SelectedIndex;

			UserSettingsManager.GetInstance.UpdateGeneralSettings();
		}

		/// <summary>
		/// The menu version of preview skips the per-interface switch and the tympanogram redraw.
		/// </summary>
		private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while PrintPreview dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = false;

            if (AnyMeasurementSelected()) ReportManager.GetInstance.HandleReport(GetInstance.ReportCombobox.SelectedItem, ReportAction.Preview);

            // Workaround for Win7-Tablets - see above
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = true;
        }

		/// <summary>
		/// The menu version of print calls HandleReport directly, so it skips the printer count
		/// check in HandlePrint.
		/// </summary>
		private void miPrint_Click(object sender, EventArgs e)
		{
            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while PrintPreview dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = false;

            if (AnyMeasurementSelected()) ReportManager.GetInstance.HandleReport(GetInstance.ReportCombobox.SelectedItem, ReportAction.Print);

            // Workaround for Win7-Tablets - see above
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = true;
        }

		/// <summary>
		/// When settings are blocked, a password form is shown first, and its AccessSettings event
		/// opens the settings through HandleOpenSettings. Otherwise the settings dialog opens
		/// directly.
		/// </summary>
		private void tsbSetup_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			SettingsForm.GetInstance.StartPosition = FormStartPosition.CenterParent;

            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while Settings dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

			if (!SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings)
			{
				SettingsForm.GetInstance.ShowDialog();
				Cursor.Current = Cursors.Default;
			}
			else
			{
				SettingsForm.GetInstance.StartPosition = FormStartPosition.CenterParent;

				var pwdForm = new SettingsPasswordForm(SettingsForm.GetInstance);

				pwdForm.StartPosition = FormStartPosition.CenterParent;

				pwdForm.AccessSettings += HandleOpenSettings;

				pwdForm.ShowDialog();
			}

            // Workaround for Win7-Tablets - see above
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        /// <summary>
        /// The password form is closed before the form carried in the event data is shown, so the
        /// two dialogs are never open together. The wait cursor is reset afterwards.
        /// </summary>
        private void HandleOpenSettings(object sender, SettingsAccessEventArgs e)
        {
            ((SettingsPasswordForm)sender).Close();
            e.Data.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Workaround for Win7-Tablets: "Always on top" is to be deactivated while About dialog is open
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = false;

            (new SplashForm(SplashScreenRunModes.DisplayAbout) {StartPosition = FormStartPosition.CenterParent}).ShowDialog();

            // Workaround for Win7-Tablets - see above
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                 TopMost = true;
        }

		/// <summary>
		/// Questions are asked only when the user closes the window during a test or resumed test.
		/// Every close that goes ahead reaches PerformCloseOperations at the end.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ((SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
				 SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode) &&
				e.CloseReason == CloseReason.UserClosing)
			{
				// While the stop button is disabled, the close is refused with a message.
				if (!btnStopTest.Enabled)
				{
					MessageBox.Show(this, LanguageManager.GetInstance.GetItem(LanguageIndex.STOP_TEST_FIRST));
					e.Cancel = true;
					return;
				}

				if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
				{
					if (SetupManager.GetInstance.AdvancedSettings.CloseWarningDialog)
					{
						// With the close warning enabled, Yes runs PerformCloseOperations from its
						// click handler, and the method reaches it again at the end; a Cancel
						// result keeps the window open.
						FlexibleMessageBox confirmation = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
						confirmation.HeaderText      = LanguageManager.GetInstance.GetItem(LanguageIndex.CONFIRM);
						confirmation.MessageText     = LanguageManager.GetInstance.GetItem(LanguageIndex.READY_TO_QUIT);
						confirmation.Icon            = MessageBoxIcons.QUESTION;
						confirmation.BtnOneText      = LanguageManager.GetInstance.GetItem(LanguageIndex.YES);
						confirmation.BtnTwoText      = LanguageManager.GetInstance.GetItem(LanguageIndex.NO);
						confirmation.BtnOneClicked  += confirmation_BtnOneClicked;
						DialogResult res = confirmation.ShowDialog();
						if (res == DialogResult.Cancel)
						{
							e.Cancel = true;
							return;
						}
					}
				}
				else if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
				{
					// Under NOAH, Yes stops the test and closes, No ends the program state and
					// closes again, and a Cancel result keeps the window open but still runs
					// PerformCloseOperations.
					FlexibleMessageBox confirmation = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
					confirmation.HeaderText = LanguageManager.GetInstance.GetItem(LanguageIndex.NO_MEASUREMENTS_SELECTED);
					confirmation.MessageText = LanguageManager.GetInstance.GetItem(LanguageIndex.NOAH_WARNING_BEFORE_CLOSING);
					confirmation.Icon = MessageBoxIcons.QUESTION;
					confirmation.BtnOneText = LanguageManager.GetInstance.GetItem(LanguageIndex.YES);
					confirmation.BtnTwoText = LanguageManager.GetInstance.GetItem(LanguageIndex.NO);
					confirmation.BtnOneClicked += NoahSaveBeforeClose_BtnTwoClicked;
					confirmation.BtnTwoClicked += NoahNoSaveClose_BtnTwoClicked;
					DialogResult res = confirmation.ShowDialog();
					if (res == DialogResult.Cancel)
					{
						e.Cancel = true;
						PerformCloseOperations();
						return;
					}
				}
			}

			PerformCloseOperations();
		}

		private void confirmation_BtnOneClicked(object sender, EventArgs e)
		{
			PerformCloseOperations();
		}

		/// <summary>
		/// FinishedMode is set before Close, so when FormClosing runs again the test-state check no
		/// longer matches and the window closes without another question.
		/// </summary>
		private void NoahNoSaveClose_BtnTwoClicked(object sender, EventArgs e)
		{
			SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
			FlexibleMessageBox confirmation = sender as FlexibleMessageBox;
			confirmation.Close();
			Close();
		}

		/// <summary>
		/// The test is stopped through the stop button's click handler, as if it were clicked,
		/// before the close operations run. ProgramState is not changed here.
		/// </summary>
		private void NoahSaveBeforeClose_BtnTwoClicked(object sender, EventArgs e)
		{
			FlexibleMessageBox confirmation = sender as FlexibleMessageBox;
			confirmation.Close();
			btnStopTest_Click(this, EventArgs.Empty);
			PerformCloseOperations();
		}
		#endregion
	}
}
