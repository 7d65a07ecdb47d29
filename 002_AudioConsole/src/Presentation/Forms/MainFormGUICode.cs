/*
 * Runs the main form's shutdown sequence, builds the WebAPI result upload, and handles a few form
 * events and the optional new toolbar layout. PerformCloseOperations exports session data through
 * the configured program interface, then sends a PDF report where one has not been sent yet. It
 * then puts connected devices into their closing state, restores the taskbar and saves user and
 * setup settings, in that order. HandleWEBAPIClose turns the pure-tone curves of SessionManager's
 * A1 session into one pipe- or code-delimited string and POSTs it. MainForm_Load applies language,
 * DPI and interface-dependent visibility; when NewGuiLook is set it calls UpdateToNewGUI, which
 * resizes toolbar buttons from GetDpiScalingFactor.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.Interface;
using Quadetor;
using Quadetor.Common;
using System.Net;
using System.IO;
using ATlib;
using Himsa.Noah.Modules;
using AudioConsole.Interfaces;
using System.Drawing;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : IMultiLanguage, ICallbackHandler
    {
		#region Public methods

		/// <summary>
		/// Called at application shutdown. Data export comes first, while the session objects A1
		/// and T1 and the device connections are still usable; device shutdown and settings saving
		/// follow.
		/// </summary>
		public void PerformCloseOperations()
		{
            LogManager.GetInstance.AppendLineToLog("AudioConsole is closing...");
            
            // Set only by the GDT branch, which exports its PDF itself. A true value stops the
            // generic PDF export after the payload region from sending a second report.
            bool resultTypeExportSend = false; 

            #region payload
            // Only GDT, XML3, WEBAPI and the generic gateway export here. XML2 and NOAH are
            // handled separately below, and DEFAULT and TEST export nothing.
            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.XML2
                    && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.TEST)
			{
				// GDT sends its PDF before any data export, then writes either a tympanogram or an
				// audiogram, depending on the receiver named in the input file.
				if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
				{
                    ExportPDFFromInterface();
                    resultTypeExportSend = true; 
					GDTInterfaceGateway gateway = new GDTInterfaceGateway();
					GDTInterfaceSettings settings = SetupManager.GetInstance.InterfaceSettings[ProgramInterfaces.GDT.ToString()] as GDTInterfaceSettings;
					// When the input file names a tympanometry receiver, only T1 is exported and
					// A1 is ignored, even if it holds data.
					if (gateway.IsReceiverTymp(settings.InputFilename))
					{
                        gateway.ExportTympanogram(SessionManager.GetInstance.T1);
					}
					else
					{
						if (SessionManager.GetInstance.A1 != null)
						{
							string gdttype = gateway.GetGdtType(settings.InputFilename);
							// Only GDT record types "6301" and "6302" produce an audiogram export;
							// any other type read from the input file exports nothing.
							if (gdttype == "6301" || gdttype == "6302")
							{
								// The local DB copy is made before the GDT export, so a failing
								// export still leaves the session stored.
								if (settings.StoreDataInLocalDB)
								{
									IAudioSessionDBGateway sessionDBGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
									sessionDBGateway.CreateAudioSession(SessionManager.GetInstance.A1);
								}
								gateway.ExportAudiogram(SessionManager.GetInstance.A1, false);
							}
						}
					}
					// The input file is deleted after the export, whichever branch ran, including
					// when nothing was exported.
					if (settings.RemoveInputFile)
						System.IO.File.Delete(settings.InputFilename);
				}
				else if(SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3)
                {
                    // XML3 writes its close data first and then sends the quit command, so the
                    // receiving program gets the results before it is told the session ended.
                    HandleXML3Close(true);
                    CommandXmlHandler.GetInstance.SendQuitProgram();
				}
                else if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.WEBAPI)
                {
                    // With no A1 session, nothing is posted for WEBAPI. The PDF export below still
                    // runs.
                    if (SessionManager.GetInstance.A1 != null)
                        HandleWEBAPIClose();
                }
				else
				{
					// Fallback for any other interface: the gateway from PersistenceManager
					// exports A1, passing the DataEncryption setting through.
					if (SessionManager.GetInstance.A1 != null)
                        PersistenceManager.GetInstance.GetInterfaceGateway().ExportAudiogram(SessionManager.GetInstance.A1, DataEncryption);
				}
			}
            // XML2 exports when either an audiogram or a tympanogram exists, unlike the other
            // branches, which mostly check A1 alone.
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2
                    && (SessionManager.GetInstance.A1 != null || SessionManager.GetInstance.T1 != null))
			{
                HandleXML2Close();
			}

            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
            {
                // Any exception from the Noah disconnect is swallowed, so shutdown continues to
                // device closing and settings saving.
                try
                {
                    DisconnectFromNoah();
                }
                catch (Exception)
                {
                }
            }
            #endregion payload

            // Reaches every interface except DEFAULT and NOAH that has not already exported a report,
            // so XML2, XML3, WEBAPI, TEST and the generic case all get one here.
            if ((SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH) && resultTypeExportSend == false) 
            { 
                // DEFAULT and NOAH never reach this line. GDT is skipped because
                // resultTypeExportSend is true, so each remaining interface sends at most one
                // report.
                ExportPDFFromInterface();
            }

            #region USB

            // The pure-tone panel is hidden before the Puretone200 session ends. The null check
            // allows for a container that never created that panel.
            GetInstance.RightControl.PureToneControlPanel.ShowControlpanel(false);
            
            if (GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel != null)
            {
                GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.End_Session();
            }

			#region close device tymp
			
			// The first device gets the close state only when a tymp or USB200 panel feature is
			// present and the device reports it is arrived and ready.
			if (InstrumentManager.GetInstance.Feature.TympControlpanel || InstrumentManager.GetInstance.Feature.USB200Controlpanel)
			{	
	            if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
	            {
                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = (short)51;
                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
	            }
			}
            
			if (USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady)
			{
				// The D2 close command is sent only when its G4.Security value is 0; otherwise D2
				// is left as it is.
				if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
				{
					USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = (short)51;
					USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
				}
			}

            #endregion close device tymp

            #region desktop

            Taskbar taskbar = new Taskbar();

            // When the taskbar is set to auto-hide, it is shown again before the application
            // exits.
            if (taskbar.AutoHide)
                GeneralHelper.ShowTaskBar();

            #endregion desktop
            #endregion USB

            #region Settings
            // The speech table mode is copied from the live graphics control into the settings
            // object before the Update calls, so SaveConfigFile writes the current mode.
            UserSettingsManager.GetInstance.SpeechSettings.SpeechTableIndex = GetInstance.RightControl.MainSpeechGraphics.TableMode;

            // All Update calls must come before SaveConfigFile; otherwise the file keeps the
            // values from the previous run.
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            UserSettingsManager.GetInstance.UpdateSpeechSettings();
            UserSettingsManager.GetInstance.UpdateSpeechAudiogramLayout();
            UserSettingsManager.GetInstance.UpdateGeneralSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();
            #endregion Settings

			#region SETUP

            // Interface settings are refreshed before saving, matching the order used for user
            // settings above.
            SetupManager.GetInstance.UpdateInterfaces();
            SetupManager.GetInstance.SaveConfigFile();
            
            #endregion SETUP

            #region
            

            // The log is closed at this point, before the speech panels and ATM4 device are shut
            // down.
            LogManager.GetInstance.AppendLineToLog("AudioConsole has closed.");
            LogManager.GetInstance.CloseLog();
            // Each speech panel ends its session before its streaming is closed. Both panels are
            // optional, so each is null-checked.
            if (GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel != null)
            {
                GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.End_Session();
                GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.CloseDownStreaming();
            }
            /// Dual Speech
            if (GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel != null)
            {
                GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.EndSession();
                GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.CloseDownStreaming();
            }
            #endregion

            // ATM4 devices get an explicit shutdown: interrupts are cleared on all four channels
            // and applied with one Execute call, then the connect state is set to 0.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH4.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C1.connectState.Value = 0;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C1.Execute();
                // The LED is set to the dim grey RGB(16, 16, 16) and applied with its own Execute
                // call, because each command group is sent only when executed.
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.LedColor = Color.FromArgb(16, 16, 16);
				USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.Execute();
            }
        }

        #endregion Public methods

        #region Private methods
		/// <summary>
		/// Builds the result string from A1 and POSTs it to the configured path. It needs a
		/// non-null A1, which the only caller in this file checks. The string always starts with
		/// the RecordID tag value, a "|", and the session time as yyyyMMdd_HHmmss; version-specific
		/// curve data is appended after that. Any WebApiVersion other than 1 or 2 sends only that
		/// prefix.
		/// </summary>
		private void HandleWEBAPIClose()
        {
            String retVal = Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "RecordID")] + "|" + SessionManager.GetInstance.A1.DateAndTime.ToString("yyyyMMdd_HHmmss");
            AudioPoint ap;
            if (WEBAPIInterfaceGateway.WebApiVersion == 1)
            {
                // Version 1 writes every point of the unaided left air curve, then the right, each
                // point after a "|". For a NoResponse point, "NH" comes before the level, so a
                // level of 90 gives "|NH90". A dBLevel of -3276 is written as "--", so a
                // NoResponse point with that level gives "|NH--".
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorLeft,
                    CurveType.HL_UnAided))
                {
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft,
                        CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        if (retVal != string.Empty)
                            retVal += "|";
                        if (ap.Status == AudioPointStatus.NoResponse)
                            retVal += "NH";
                        if (ap.dBLevel == -3276)
                            retVal += "--";
                        else
                            retVal += ap.dBLevel;
                    }
                }
                else
                {
                    // A missing curve is replaced by eleven "--" fields. The receiver therefore
                    // gets a fixed number of fields per ear only if stored curves also have eleven
                    // points.
                    retVal += "|--|--|--|--|--|--|--|--|--|--|--";
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorRight,
                    CurveType.HL_UnAided))
                {
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight,
                        CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        if (retVal != string.Empty)
                            retVal += "|";
                        if (ap.Status == AudioPointStatus.NoResponse)
                            retVal += "NH";
                        if (ap.dBLevel == -3276)
                            retVal += "--";
                        else
                            retVal += ap.dBLevel;
                    }
                }
                else
                {
                    retVal += "|--|--|--|--|--|--|--|--|--|--|--";
                }
            }
            else if (WEBAPIInterfaceGateway.WebApiVersion == 2)
            {
                // Version 2 has no separator between sections. Each curve that exists adds a
                // one-character section code and then the converted points: 0/1 for unaided air
                // left/right, 4/5 for bone left/right, 8/9 for User1, and A/B for User2.
                retVal += "|";
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorLeft, CurveType.HL_UnAided))
                {
                    retVal += "0";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorRight, CurveType.HL_UnAided))
                {
                    retVal += "1";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                // The masked sections 2, 3, 6 and 7 are written only when at least one point in
                // the curve has MaskingEnabled, and they repeat the whole curve. For example, a
                // left air curve with one masked point is written twice, once after "0" and once
                // after "2".
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorLeft, CurveType.HL_UnAided))
                {
                    bool masking = false;
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        masking = ap.MaskingEnabled;
                        // The loop stops at the first masked point, so masking stays true only
                        // when such a point was found.
                        if (masking) { break; }
                    }
                    if(masking) 
                    {
                        retVal += "2"; 
                        foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided).Curve)
                        {
                            ap = ap1;
                            retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                        }
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorRight, CurveType.HL_UnAided))
                {
                    bool masking = false;
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        masking = ap.MaskingEnabled;
                        if (masking) { break; }
                    }
                    if(masking) 
                    {
                        retVal += "3";
                        foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided).Curve)
                        {
                            ap = ap1;
                            retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                        }
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided))
                {
                    retVal += "4";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.BoneConductorRight, CurveType.HL_UnAided))
                {
                    retVal += "5";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided))
                {
                    bool masking = false;
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        masking = ap.MaskingEnabled;
                        if (masking) { break; }
                    }
                    if(masking) 
                    {
                        retVal += "6"; 
                        foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided).Curve)
                        {
                            ap = ap1;
                            retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                        }
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.BoneConductorRight, CurveType.HL_UnAided))
                {
                    bool masking = false;
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided).Curve)
                    {
                        ap = ap1;
                        masking = ap.MaskingEnabled;
                        if (masking) { break; }
                    }
                    if(masking) 
                    {
                        retVal += "7";
                        foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided).Curve)
                        {
                            ap = ap1;
                            retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                        }
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorLeft, CurveType.User1))
                {
                    retVal += "8";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.User1).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorRight, CurveType.User1))
                {
                    retVal += "9";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.User1).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorLeft, CurveType.User2))
                {
                    retVal += "A";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.User2).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
                if (SessionManager.GetInstance.A1.PureToneAudiogramExist(SignalOutput.AirConductorRight, CurveType.User2))
                {
                    retVal += "B";
                    foreach (AudioPoint ap1 in SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.User2).Curve)
                    {
                        ap = ap1;
                        retVal += WEBAPIInterfaceGateway.ConvertMeasurementToWebAPI2ReturnType(ap);
                    }
                }
            }

            // Exceptions from reading tags and from both POST calls are caught below. On failure,
            // the user is told and a print preview opens instead.
            try
            {
                bool headerVariable = false;
                try
                {
                    // The AudiogramView value must be exactly "1" to skip the POST. Any exception
                    // while reading the value, for example when the tag is not found, counts as
                    // "not 1" and the POST goes ahead.
                    headerVariable = Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView")] == "1";
                }
                catch
                {
                    headerVariable = false;
                }
                if (headerVariable == false)
                {
                    // With a non-empty HeaderName, the request carries that header with the
                    // HeaderVal value; otherwise it is sent without one. The payload is
                    // URI-escaped in both cases, so the "|" separators are percent-encoded.
                    if (Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "HeaderName")].Length > 0)
                        WM.HttpPostRequest(Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "Path")], Uri.EscapeDataString(retVal), Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "HeaderName")], Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "HeaderVal")]);
                    else
                        WM.HttpPostRequest(Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "Path")], Uri.EscapeDataString(retVal));
                }
            }
            catch (Exception ex)
            {
                if (LogManager.GetInstance.LoggingEnabled)
                {
                    LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "WebAPI Post of results: ", ex);
                    // For an HTTP error response, the response URI and headers are logged as well,
                    // but only when logging is enabled.
                    if (ex is WebException)
                    {
                        WebException wex = ex as WebException;
                        if (wex.Response is HttpWebResponse)
                        {
                            HttpWebResponse hwr = wex.Response as HttpWebResponse;
                            LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "WebAPI Post error of results to url: " + hwr.ResponseUri + " with headers: " + hwr.Headers + "\n");
                        }
                    }
                }
                // After the message, the print preview opens through the same handler as the
                // toolbar button, so the results can still be seen before the application closes.
                MessageBox.Show("Unable to send response data to server" + Environment.NewLine + ex.Message + Environment.NewLine + "Will close application now" + Environment.NewLine + "Opening in PDF preview..");
                tsbPrintPreview_Click(this, EventArgs.Empty);
            }
        }
        #region Forms

        /// <summary>
        /// In tablet mode the main form is topmost. TopMost is cleared for the time the modal
        /// dialog is open and set again after ShowDialog returns.
        /// </summary>
        private void manageOperatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
				TopMost = false;
            new ManageOperatorsForm(this, "MANAGE").ShowDialog();

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
				TopMost = true;
        }
        #endregion Forms

        #region NewGUIElements
        /// <summary>
        /// Derives the scale from the horizontal DPI of a Graphics object created for this form,
        /// relative to 96. For example, 144 DPI gives 1.5 and 120 DPI gives 1.25; the vertical DPI
        /// is not used.
        /// </summary>
        float GetDpiScalingFactor()
        {
            float scalingFactor = 1.0f; // Default to 1.0 for no scaling

            using (Graphics graphics = this.CreateGraphics())
            {
                // Calculate the scaling factor based on the current DPI
                float dpiX = graphics.DpiX;
                scalingFactor = dpiX / 96.0f; // 96 DPI is the standard DPI
            }

            return scalingFactor;
        }

        /// <summary>
        /// Switches to the icon-only toolbar. The menu bar is hidden, and each visible button is
        /// made a square whose side is 45 pixels scaled by DPI.
        /// </summary>
        void UpdateToNewGUI()
        {
            _menu.Visible=false;

            float scalingFactor = GetDpiScalingFactor();
            float targetHeight = scalingFactor * 45;
            // Math.Round uses banker's rounding. At a factor of 1.5, 67.5 becomes 68, so buttons
            // are 68 pixels and images 63; at 1.25, 56.25 becomes 56 and images are 51.
            int adjustedHeight = (int)Math.Round(targetHeight);
            
            _toolMenu.AutoSize = false;
            _toolMenu.Height = adjustedHeight;
            // Images are 5 pixels smaller than the button side, which leaves a small margin inside
            // each square button.
            _toolMenu.ImageScalingSize = new System.Drawing.Size(adjustedHeight-5, adjustedHeight-5);

            tsbPrint.AutoSize = false;
            tsbPrint.Width = adjustedHeight;
            tsbPrint.Height = adjustedHeight;
            tsbPrint.Image = AudioConsole.Properties.Resources.Icon_printer2;

            tsbPrintPreview.AutoSize = false;
            tsbPrintPreview.Width = adjustedHeight;
            tsbPrintPreview.Height = adjustedHeight;
            tsbPrintPreview.Image = AudioConsole.Properties.Resources.Icon_Preview3;

            tsbPdfExport.AutoSize = false;
            tsbPdfExport.Width = adjustedHeight;
            tsbPdfExport.Height = adjustedHeight;
            tsbPdfExport.Image = AudioConsole.Properties.Resources.Icon_PDF_document;
            
            tsbCombiReports.AutoSize = false;
            tsbCombiReports.Width = adjustedHeight;
            tsbCombiReports.Height = adjustedHeight;
            tsbCombiReports.Image = AudioConsole.Properties.Resources.Icon_combi_document;

            // These items are hidden rather than removed, so the item indexes of the toolbar stay
            // the same for the Insert below.
            tsbManageAudiogram.Visible = false;
            toolStripSeparator1.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator4.Visible = false;

            tsbSetup.AutoSize = false;
            tsbSetup.Width = adjustedHeight;
            tsbSetup.Height = adjustedHeight;
            tsbSetup.Image = AudioConsole.Properties.Resources.Icon_Tools;
            
            tsmHandleOperators.AutoSize = false;
            tsmHandleOperators.Width = adjustedHeight;
            tsmHandleOperators.Height = adjustedHeight;
            tsmHandleOperators.Image = AudioConsole.Properties.Resources.Icon_doctor2;

            tsmCreateNewOperator.Visible = false;

            // The help button is created here rather than in the designer. Insert at index 6 needs
            // at least six existing items in _toolMenu.Items.
            tsbHelp = new System.Windows.Forms.ToolStripButton();
            tsbHelp.AutoSize = false;
            tsbHelp.Width = adjustedHeight;
            tsbHelp.Height = adjustedHeight;
            tsbHelp.Image = AudioConsole.Properties.Resources.Icon_Help_circle;
            tsbHelp.Click += tsbHelp_Click;
            _toolMenu.Items.Insert(6, tsbHelp);

            tsmCreateNewOperator.Visible = false;
        }

		/// <summary>
		/// The using block disposes the help form once its modal dialog closes.
		/// </summary>
		private void tsbHelp_Click(object sender, EventArgs e)
		{
            using (Help_and_About form = new Help_and_About())
            {
                form.ShowDialog();
            }
		}

        /// <summary>
        /// SetLanguage and the DPI rescale run before UpdateToNewGUI, so the new-GUI sizes are
        /// applied last and are not overwritten.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetLanguage();

            RescaleDPISensitiveControls();

            if (NewGuiLook) 
                UpdateToNewGUI();
            
            // The same T1 session object is passed to both the display control and the
            // InstrumentManager.
            RightControl.TympanogramDisplayControl.SetTympanogram(SessionManager.GetInstance.T1);
            InstrumentManager.GetInstance.SetTymapnogram0(SessionManager.GetInstance.T1);

            RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;

            // Combined reports are offered only for DEFAULT and NOAH, the two interfaces that
            // PerformCloseOperations excludes from its automatic PDF export.
            tsbCombiReports.Visible = SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH;
            
            this.Text = "AudioConsole";
			if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
			{
                // The check-for-device button appears only with the GDT interface, the German
                // language file loaded, and neither the D1 USB device nor an ATM4 device ready.
                if (LanguageManager.GetInstance.GetLanguageFile == "German.xml")
                {
                    if (!USBManager.GetInstance.ConnectedDevice.USB_D1_ArrivedAndReady && !USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        GetInstance.RightControl.ShowCheckForDeviceButton(true);
                    }
                }
			}

		}
		#endregion
        #endregion Private methods
    }
}
