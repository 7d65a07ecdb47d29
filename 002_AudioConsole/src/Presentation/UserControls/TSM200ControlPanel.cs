/*
 * Operates a USB tympanometer from a Windows Forms panel. StartUsbCon takes the device handle for
 * D1 or D2, stamps instrument data on the session tympanogram and attaches handlers to the
 * device's value flags and curve events; StopUsbCon detaches them again. Device events may arrive
 * off the UI thread, so each handler re-enters itself through Invoke before touching controls,
 * then updates the status display, buttons, assistant picture and stored results. Curve start
 * reports set CurvDataPointer, which later decides where a whole block of curve data is stored and
 * drawn, while live chunks go through FillAndDrawLiveCurve into a 160-sample buffer kept as hex
 * text. StartUsbCon must run before InitForEachSession or any button method, because usb200, T1
 * and TGE are unset until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;

using Quadetor.Common;

using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System.Globalization;


namespace AudioConsole.Presentation.UserControls
{
	/// <summary>
	/// User control for operating a connected tympanometer.
	/// </summary>
	public class TSM200ControlPanel : System.Windows.Forms.UserControl, IMultiLanguage
	{
		
		/// <summary>
		/// Off-screen image for the assistant picture. Draw_assistant allocates a new one sized to
		/// pictureBox_assistant on each call, paints it completely and then hands it to the picture
		/// box.
		/// </summary>
		private System.Drawing.Bitmap assistantBMP;
		/// <summary>
		/// Device handle taken from the connected D1 or D2 in StartUsbCon and null until then.
		/// Every handler, button method and InitForEachSession dereferences it without a check, so
		/// they all rely on StartUsbCon having run first.
		/// </summary>
		private USB200_class usb200;
		/// <summary>
		/// Cached reference to the session's Tympanogram, set in StartUsbCon. Some methods write
		/// through this field and others through SessionManager.GetInstance.T1; both reach the same
		/// object only while the session keeps the instance that was current at connect time.
		/// </summary>
		private AudioConsole.BusinessLogic.Concepts.Tympanogram T1;
		/// <summary>
		/// Cached tympanogram display control from the main form's right side, set in StartUsbCon.
		/// DataReady_OnValOn, G4_OnReflexValueReady, button10_Click and the clear routine draw
		/// through it.
		/// </summary>
		private TympGraphicsEngine1 TGE;
		/// <summary>
		/// True from the start of a reflex curve in G4_OnReflexValueReady until that curve's
		/// status-4 end, Ready_OnValChange or a completed import. Draw_assistant uses it to draw
		/// the probe in the ear.
		/// </summary>
		private Boolean Testing_Reflex=false;
		/// <summary>
		/// Set when a compliance curve starts or Testing_Compliance turns on; cleared by
		/// Ready_OnValChange and after a completed import. Draw_assistant treats it the same way as
		/// Testing_Reflex.
		/// </summary>
		private Boolean Testing_Compliance=false;
		/// <summary>
		/// Public connection flag. It is set true at the end of StartUsbCon, after every handler is
		/// attached, and false as the first step of StopUsbCon.
		/// </summary>
		public bool UsbCon = false;
		/// <summary>
		/// One-shot flag set by button_clear_All_Click. Draw_assistant consumes it by drawing the
		/// probe beside the ear, but only once button_clear_All is enabled again, which the clear
		/// itself has just switched off.
		/// </summary>
		private bool TympCleared = false;
		/// <summary>
		/// Filled by G21_OnMeassureListReady with one cloned entry for each measure slot the device
		/// reports as found.
		/// </summary>
		private System.Collections.Generic.List<object> MeasuresList = new System.Collections.Generic.List<object>();
		/// <summary>
		/// Chooses the slot for the next block handled by DataReady_OnValOn. 1 and 2 are left and
		/// right compliance; 3 to 12 are ipsi and 13 to 22 contra reflex at 500, 1000, 2000, 3000
		/// and 4000 Hz, with left on odd and right on even numbers. 0 means no slot and is set when
		/// a compliance curve ends. FillAndDrawLiveCurve's curveId uses the same numbering.
		/// </summary>
		private short CurvDataPointer =0;
		/// <summary>
		/// Guards DrawCavitydebugInit so its docking change runs at most once per control instance.
		/// </summary>
		private bool DrawCavitydebugInitOnce=false;
		/// <summary>
		/// Call counter in DrawCavitydebug, set back to 1 on each draw.
		/// </summary>
		private int numbersOfLevels=0;
		private int Xindex = 0;
        /// <summary>
        /// Smoothed cavity level kept across calls by DrawCavitydebug; the value 0 also means "not
        /// yet seeded".
        /// </summary>
        private int middleLevel = 0;
        private string tt3= "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		private string[] arraybuffer = new string[160];
		/// <summary>
		/// 160-sample live curve buffer, one byte per sample, written by FillAndDrawLiveCurve at
		/// each chunk's StartIndex. A fresh zeroed array is assigned when a compliance or reflex
		/// curve starts and when all curves are cleared, so a new curve does not show samples left
		/// from the previous one.
		/// </summary>
		private byte[] liveBufArray = new byte[160];
		/// <summary>
		/// Measure list entry read by StateMachine_GetTympCurvs. Its MeasuresL and MeasuresR bits
		/// decide which curves are requested, and its RecordID is sent with each request.
		/// </summary>
		private Quadetor.Common.USB200_class.MeasureList_T_class My_Current_Tymp;
		/// <summary>
		/// 160 values, filled from the fixed table in Init_DA.
		/// </summary>
		private short[] da = new short[160];
		private byte[] bytearray = new byte[160];
		/// <summary>
		/// Gate for StateMachine_GetTympCurvs. The method does nothing while the gate is false, and
		/// the completion branches in the G3 and G4 handlers advance the chain only while it is
		/// true. State 1000 sets it back to false.
		/// </summary>
		private bool StateMachine_GetTympCurvs_Activ=false;
			
		/// <summary>
		/// Only builds the designer controls. The device is attached later through StartUsbCon, and
		/// per-session defaults are applied in InitForEachSession.
		/// </summary>
		public TSM200ControlPanel()
		{
			InitializeComponent();
			
		}
		
		/// <summary>
		/// Starts in normal mode with the mode panel hidden. The designer places panel_mode below
		/// the normal panel at y 191; moving it to 0,0 puts it in the same spot, so setup, print
		/// and calibration can swap the two panels in place. label3 is emptied for the cavity level
		/// readout.
		/// </summary>
		private void TSM200ControlPanel_Load(object sender, System.EventArgs e)
		{
	
			panel_normalControl.Visible = true;
			panel_mode.Visible = false;
			panel_mode.Top = 0;
			panel_mode.Left = 0;
			label3.Text="";
			RescaleDPISensitiveControls();
		}
		
		// Called from mainform when switching session to see if new device is of this type
		public void StartUsbCon(string _CurrentDevice) 
		{

			// The device string picks which connected device supplies the handle and instrument
			// data. On a first call, any value other than D1 or D2 leaves usb200 null, and the
			// event hookups below would throw.
			if (_CurrentDevice=="D1") 
			{	
				
				// Extract single instance and place in a local obbject. Some of these are usd extensively in the code
				// and this is for optimizing code execution.
				usb200 = BusinessLogic.USBManager.GetInstance.ConnectedDevice.USB200;
				
				// Calibration date, serial number and instrument type are written onto the session
				// tympanogram so that they travel with the measurement.
				SessionManager.GetInstance.T1.InstrumentCalibrationDate = USBManager.GetInstance.ConnectedDevice.CalibrationDate;
				SessionManager.GetInstance.T1.InstrumentSerialNumber = USBManager.GetInstance.ConnectedDevice.Serielnumber;
				SessionManager.GetInstance.T1.InstrumentType = USBManager.GetInstance.ConnectedDevice.UsbDeviceType + " Tympanometer";
	
				btnTransmit.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.transmitTSM500,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.transmitTSM500.Size),true);
				// In this branch the transmit button follows the D1 feature set; the D2 branch
				// below uses the D2 feature set instead.
				btnTransmit.Enabled=InstrumentManager.GetInstance.Feature.TransmitSingleStandaloneMeasurement;
			}
			if (_CurrentDevice == "D2")
			{
				// Extract single instance and place in a local obbject. Some of these are usd extensively in the code
				// and this is for optimizing code execution.
				usb200 = BusinessLogic.USBManager.GetInstance.ConnectedDevice.D2.USB200;

				SessionManager.GetInstance.T1.InstrumentCalibrationDate = USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate;
				SessionManager.GetInstance.T1.InstrumentSerialNumber = USBManager.GetInstance.ConnectedDevice.D2.Serielnumber;
				// When the device reports an empty type string, a fixed default name is stored
				// instead of one built from the type.
				SessionManager.GetInstance.T1.InstrumentType = USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType != string.Empty ? "Sonivex" + " " + USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType + " " + "Tympanometer" : "Sonivex TSM400 Tympanometer";
				
				btnTransmit.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.transmitTSM400,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.transmitTSM400.Size),true);

				btnTransmit.Enabled=InstrumentManager.GetInstance.D2.Feature.TransmitSingleStandaloneMeasurement;
			}

			// Extract single instance and place in a local obbject. Some of these are usd extensively in the code
			// and this is for optimizing code execution.
			TGE = MainForm.GetInstance.RightControl.TympanogramDisplayControl;
			// TGE and T1 are assigned before any handler is attached, so an event that fires as
			// soon as it is hooked already finds both set.
			T1 = SessionManager.GetInstance.T1;
			
			// Hook up events to methods
			usb200.M200.G10.DataReady.OnValOn += new System.EventHandler(DataReady_OnValOn);

			// Changes of probe ear or stimulus repaint the button texts, the colours and the
			// assistant picture.
			usb200.M100.G0.ProbeEar.OnChanged += new System.EventHandler(ProbeEar_OnChanged);
			usb200.M100.G0.Stimulus.OnChanged += new System.EventHandler(Stimulus_OnChanged);
			usb200.M100.G10.DataReady.OnValOn += new System.EventHandler(LiveCurveDataReady);

			// Start and end reports for compliance (G3) and reflex (G4) curves set CurvDataPointer
			// and store the measured values.
			usb200.M100.G3.OnComplianceValueReady += new USB200_class.ComplCurvEventHandler(G3_OnComplianceValueReady);
			usb200.M100.G4.OnReflexValueReady += new USB200_class.ReflexCurvEventHandler(G4_OnReflexValueReady);
			usb200.M100.G21.OnMeassureListReady += new System.EventHandler(G21_OnMeassureListReady);

			// Removing before adding keeps these two handlers at a single subscription if
			// StartUsbCon runs again without StopUsbCon. Removing a handler that is not attached
			// has no effect.
			usb200.M100.G100.Button_Probe_LR.OnValOn -= new System.EventHandler(Button_Probe_LR_OnValOn);
			usb200.M100.G100.Button_Stim_ICB.OnValOn -= new System.EventHandler(Button_Stim_ICB_OnValOn);
			usb200.M100.G100.Button_Probe_LR.OnValOn += new System.EventHandler(Button_Probe_LR_OnValOn);
			usb200.M100.G100.Button_Stim_ICB.OnValOn += new System.EventHandler(Button_Stim_ICB_OnValOn);
			// Each device-panel button is routed to the method the matching on-screen button uses.
			// That method checks the on-screen button's Enabled and Visible state, so a device
			// press follows the same rules.
			usb200.M100.G100.Button_Setup.OnValOn += new System.EventHandler(Button_Setup_OnValOn);
			usb200.M100.G100.Button_Print.OnValOn += new System.EventHandler(Button_Print_OnValOn);
			usb200.M100.G100.Button_ClearTymp.OnValOn += new System.EventHandler(Button_ClearTymp_OnValOn);
			usb200.M100.G100.Button_StartCavityCalibration.OnValOn += new System.EventHandler(Button_StartCavityCalibration_OnValOn);
			usb200.M100.G100.Button_ExitSave.OnValOn += new System.EventHandler(Button_ExitSave_OnValOn);
			usb200.M100.G100.Button_ShiftKey.OnValOn += new System.EventHandler(Button_ShiftKey_OnValOn);
			usb200.M100.G100.Button_ShiftKey.OnValrOff += new System.EventHandler(Button_ShiftKey_OnValrOff);

			usb200.M100.G100.Button_TransmitCurrentTymp.OnValOn += new EventHandler(Button_TransmitCurrentTymp_OnValOn);
			
			// Ready raises its handler on any change, while the other state flags below raise
			// theirs only on turning on.
			usb200.M100.G100.Ready.OnValChange += new System.EventHandler(Ready_OnValChange);
			usb200.M100.G100.Blocked.OnValOn += new System.EventHandler(Blocked_OnValChange);
			usb200.M100.G100.Leake.OnValOn += new System.EventHandler(Leak_OnValOn);
			usb200.M100.G100.RemoveProbe.OnValOn += new System.EventHandler(RemoveProbe_OnValOn);
			usb200.M100.G100.Testing_Compliance.OnValChange += new System.EventHandler(Testing_OnValChange);
			
			// Four completion flags share one handler, which returns the panel to normal mode.
			usb200.M100.G100.SettingsComplete.OnValOn += new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.PrintingComplete.OnValOn += new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.DeleteTympComplete.OnValOn += new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.CavityCalibrationComplete.OnValOn += new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G255.DataReady.OnValOn += new System.EventHandler(CavityLevel_DataReady_OnValOn);


			// Initial settings

			usb200.M100.G0.ProbeEar.Value = 0;
			usb200.M100.G0.Stimulus.Value = 1;

			// The unit is marked ready before UsbCon is set true.
			usb200.M100.G100.Ready.Value = true;
			// Now connected
			UsbCon = true;
		}

		/// <summary>
		/// There is no InvokeRequired check because this handler touches only usb200 and no
		/// control. It sets G20 Function to 3 and executes.
		/// </summary>
		private void Button_TransmitCurrentTymp_OnValOn(object sender, EventArgs e)
		{
			usb200.M100.G20.Function.Value = 3;
			usb200.M100.G20.Execute();
		}
		
		/// <summary>
		/// Handles release of the shift key. Paired with Button_ShiftKey_OnValOn, a press and
		/// release send Action 5 and then Action 6 to G1.
		/// </summary>
		private void Button_ShiftKey_OnValrOff(object sender, EventArgs e)
		{
			// Device events can arrive off the UI thread. Invoke re-runs this same handler on the
			// UI thread and waits for it to finish. Any exception from that call, including one
			// from Invoke when the control handle no longer exists, is caught and dropped, and the
			// event then has no effect. Every marshalling handler below follows this pattern.
			if (InvokeRequired) 
			{
				try {
					Invoke(new EventHandler(Button_ShiftKey_OnValrOff),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				usb200.M100.G1.Action.Value = 6;	    //Exit Cavity Calibration
				usb200.M100.G1.Execute();	        // Execute with the current settings. 
			}
		}
		
		/// <summary>
		/// Handles a press of the shift key and sends Action 5 through G1.
		/// </summary>
		private void Button_ShiftKey_OnValOn(object sender, EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_ShiftKey_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				usb200.M100.G1.Action.Value = 5;	    //Set Cavity Calibration
				usb200.M100.G1.Execute();	        // Execute with the current settings. 
			}
		}
		
		/// <summary>
		/// Walks the three measure slots in the order 1, 2, 3 and appends a copy of each slot whose
		/// MeasureFound is set. One event can therefore add zero to three entries.
		/// </summary>
		private void G21_OnMeassureListReady(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(G21_OnMeassureListReady),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				USB200_class.MeasureList_T_class TestClone;
				
				if(usb200.M100.G21.Measure1.MeasureFound==true)
				{
					// The new instance is replaced by the Clone result on the next line. MeasuresL
					// and MeasuresR are then assigned their own Clone results, taken from the same
					// device slot.
					TestClone = new Quadetor.Common.USB200_class.MeasureList_T_class();
					TestClone = (USB200_class.MeasureList_T_class) (usb200.M100.G21.Measure1).Clone();
					TestClone.MeasuresL = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure1.MeasuresL.Clone();
					TestClone.MeasuresR = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure1.MeasuresR.Clone();
					MeasuresList.Add(TestClone);
				}
				
				if(usb200.M100.G21.Measure2.MeasureFound==true)
				{
					TestClone = new Quadetor.Common.USB200_class.MeasureList_T_class();
					TestClone = (USB200_class.MeasureList_T_class) (usb200.M100.G21.Measure2).Clone();
					TestClone.MeasuresL = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure2.MeasuresL.Clone();
					TestClone.MeasuresR = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure2.MeasuresR.Clone();
					MeasuresList.Add(TestClone);
				}
				
				if(usb200.M100.G21.Measure3.MeasureFound==true)
				{
					TestClone = new Quadetor.Common.USB200_class.MeasureList_T_class();
					TestClone = (USB200_class.MeasureList_T_class) (usb200.M100.G21.Measure3).Clone();
					TestClone.MeasuresL = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure3.MeasuresL.Clone();
					TestClone.MeasuresR = (USB200_class.Tymp_Measures_class) usb200.M100.G21.Measure3.MeasuresR.Clone();
					MeasuresList.Add(TestClone);
				}
			}
		}
		
		/// <summary>
		/// The session tympanogram's time is set before StopTest runs, and the main form is resized
		/// afterwards.
		/// </summary>
		private void Button_ExitSave_OnValOn(object sender, EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_ExitSave_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				// Touching "Exit" button in TSMview after a "Live Measure" will fire this event
				SessionManager.GetInstance.T1.DateAndTime = System.DateTime.Now;
				MainForm.GetInstance.LeftControl.StopTest();
				MainForm.GetInstance.UpdateSize(); // to counter weird events
			}
		}
		
		
		/// <summary>
		/// Shared by the settings, printing, delete and cavity calibration completion flags. It
		/// shows the normal panel again, which the setup, print and calibration methods hid, and
		/// then sends Action 0 through G1.
		/// </summary>
		private void ModeComplete_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(ModeComplete_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				panel_mode.Visible = false;
				panel_normalControl.Visible = true;
				
				usb200.M100.G1.Action.Value = 0;	    //End current mode
				usb200.M100.G1.Execute();	        // Execute with the current settings.
			}
		}
		
		/// <summary>
		/// This handler and the device-button handlers below call the on-screen click methods
		/// directly with this control as sender. Those methods check Enabled and Visible, so a
		/// device press is ignored while the on-screen button is disabled, for example during a
		/// compliance test.
		/// </summary>
		private void Button_StartCavityCalibration_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_StartCavityCalibration_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_cavityCalibration_Click(this, EventArgs.Empty);
			}
		}
		
		private void Button_ClearTymp_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_ClearTymp_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_clear_All_Click(this, EventArgs.Empty);
			}
		}
		
		private void Button_Print_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_Print_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_PrintOut_Click(this, EventArgs.Empty);
			}
		}
		
		private void Button_Setup_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_Setup_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_setup_Click(this, EventArgs.Empty);
			}
		}
		
		private void Button_Stim_ICB_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_Stim_ICB_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_Stim_Click(this, EventArgs.Empty);
			}
		}
		
		private void Button_Probe_LR_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Button_Probe_LR_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				button_Probe_LR_Click(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Shows the raw level in label3 and clears the device's DataReady flag after reading it.
		/// It then docks the cavity picture the first time and draws the smoothed level.
		/// </summary>
		private void CavityLevel_DataReady_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(CavityLevel_DataReady_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				label3.Text=usb200.M100.G255.LevelInput.ToString();
				usb200.M100.G255.DataReady.Value = false;
				DrawCavitydebugInit();
				DrawCavitydebug(usb200.M100.G255.LevelInput);
				
			}
		}	
		
		/// <summary>
		/// Replaces each button image with a copy resized for the current DPI. btnTransmit gets the
		/// same image StartUsbCon uses for D2; StartUsbCon later sets the image for the actual
		/// device.
		/// </summary>
		private void RescaleDPISensitiveControls() {
			button_PrintOut.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.printer,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.printer.Size),true);
			button_setup.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.settings3,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.settings3.Size),true);
			button_clear_All.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.delete21,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.delete21.Size),true);
			button_cavityCalibration.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.cavityCalibration,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.cavityCalibration.Size),true);
			btnTransmit.Image=Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.transmitTSM400,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.transmitTSM400.Size),true);
		}
		
		/// <summary>
		/// Docks pictureBoxCavity to fill panel_mode on the first cavity reading. A Dock value
		/// other than None is left unchanged, and the flag stops the check from running again.
		/// </summary>
		private void DrawCavitydebugInit()
		{
			if (DrawCavitydebugInitOnce==false)
			{
				DrawCavitydebugInitOnce=true;
				if (pictureBoxCavity.Dock == DockStyle.None)
					pictureBoxCavity.Dock = DockStyle.Fill;
			}
		}
		
		/// <summary>
		/// Keeps a running average of the cavity level and writes it, with the picture size and a
		/// scaled value, as text onto pictureBoxCavity.
		/// </summary>
		private void DrawCavitydebug(int level)
		{
            // With middleLevel at 0, the first reading is taken as the start value, so the average
            // does not begin from zero. A smoothed value that falls back to exactly 0 is seeded
            // the same way again.
            if (middleLevel == 0)
                middleLevel = level;

            int filter = 5;

            // Weights the old value by 4/5 and the new reading by 1/5, using integer division on
            // each part. For example, seeded at 1000 with a new level of 500: (1000/5)*4 + 500/5 =
            // 800 + 100 = 900, and a second 500 gives 720 + 100 = 820. Each division truncates, so
            // a level of 4 adds 0.
            middleLevel = (((middleLevel/filter)*(filter-1)) + (level/filter));
            
			numbersOfLevels = numbersOfLevels + 1;
			// numbersOfLevels is at least 1 after the increment, so this branch runs on every call
			// and the counter returns to 1.
			if (numbersOfLevels>10 | numbersOfLevels>0)
			{
				numbersOfLevels = 1;
				// Refresh repaints the box first, then the text is drawn directly onto its surface
				// through CreateGraphics. That text is not kept, so any later repaint removes it
				// until the next reading draws it again.
				pictureBoxCavity.Refresh();
				Graphics g = pictureBoxCavity.CreateGraphics();
				Int32 pbw = pictureBoxCavity.Width;
				Int32 pbh = pictureBoxCavity.Height;
				Font noFont = new Font("Arial", 7, FontStyle.Regular);
				Pen greenPen = new Pen(Brushes.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
				// Divides the level by the box height over 400. With a height of 200 the divisor
				// is 0.5, so a level of 900 gives 1800.
				Int32 _y = (Int32)(middleLevel/(pbh/400.0));
				// The text shows width x height, the smoothed level and the scaled value, placed
				// at a DPI-corrected 10,10.
				g.DrawString(pbw + "x" + pbh + " level:" + middleLevel + "  Ylevel:" + _y, noFont, Brushes.Black,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10));
				Xindex++;
				greenPen.Dispose();
				g.Dispose();
			}
		}
		
		/// <summary>
		/// Stores a complete curve block. CurvDataPointer, set by the start branches of the G3 and
		/// G4 handlers, picks the tympanogram slot. The block becomes hex text with two characters
		/// per byte, and the matching BitBlip_only_* and Nativ_Draw_* methods are then called with
		/// that ear's flags. A pointer of 0 or above 22 stores nothing, but the picture box is
		/// still refreshed.
		/// </summary>
		private void DataReady_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(DataReady_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				switch(CurvDataPointer)
				{
					// Compliance slots: the left ear draws with the flags (true,false) and the
					// right ear with (false,true), in the same order for both calls.
					case 1:
						T1.LeftCompl.ComplCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_tymp(true,false);
						TGE.Nativ_Draw_tympanogram(true,false);
						break;
					case 2:
						T1.RightCompl.ComplCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_tymp(false,true);
						TGE.Nativ_Draw_tympanogram(false,true);
						break;
					// Ipsi slots 3 to 12 and contra slots 13 to 22 write their own fields, but
					// both draw through the same per-frequency BitBlip_only_Reflex_* call and
					// Nativ_Draw_reflextest.
					case 3:
						T1.LeftIpsi500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_500Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
                        break;
					case 4:
						T1.RightIpsi500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_500Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 5:
						T1.LeftIpsi1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_1000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 6:
						T1.RightIpsi1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_1000Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 7:
						T1.LeftIpsi2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_2000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 8:
						T1.RightIpsi2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_2000Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 9:
                        T1.LeftIpsi3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_3000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 10:
                        T1.RightIpsi3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_3000Hz(false,true);
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 11:
                        T1.LeftIpsi4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_4000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 12:
                        T1.RightIpsi4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_4000Hz(false,true);
						TGE.Nativ_Draw_reflextest(false,true);
						break;
							
					case 13:
                        T1.LeftContra500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_500Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 14:
                        T1.RightContra500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_500Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 15:
                        T1.LeftContra1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_1000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 16:
                        T1.RightContra1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_1000Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 17:
                        T1.LeftContra2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_2000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 18:
                        T1.RightContra2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_2000Hz(false,true);																
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 19:
                        T1.LeftContra3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_3000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 20:
                        T1.RightContra3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_3000Hz(false,true);
						TGE.Nativ_Draw_reflextest(false,true);
						break;
					case 21:
                        T1.LeftContra4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_4000Hz(true,false);
						TGE.Nativ_Draw_reflextest(true,false);
						break;
					case 22:
                        T1.RightContra4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(usb200.M200.G10.BlockMoverArray);
						TGE.BitBlip_only_Reflex_4000Hz(false,true);
						TGE.Nativ_Draw_reflextest(false,true);
						break;
				}
				// Runs after every case, including when no case matched.
				TGE.Nativ_PictureBoxRefresh();
			}
		}
		
		/// <summary>
		/// These status methods do no marshalling, so they must be called on the UI thread. Item
		/// 963 is the text G4_OnReflexValueReady shows for contra runs; the frequency is appended
		/// as literal text.
		/// </summary>
		private void Testing_Contra_Reflex_3000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(963) + " " + "3000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Contra_Reflex_2000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(963) + " " + "2000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Contra_Reflex_1000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(963) + " " + "1000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Contra_Reflex_500_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(963) + " " + "500Hz";
			Draw_assistant();
		}
		
		/// <summary>
		/// Item 964 is the text G4_OnReflexValueReady shows for ipsi runs, followed here by the
		/// frequency.
		/// </summary>
		private void Testing_Ipsi_Reflex_4000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964) + " " + "4000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Ipsi_Reflex_3000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964) + " " + "3000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Ipsi_Reflex_2000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964) + " " + "2000 Hz";
			Draw_assistant();
		}
		
		private void Testing_Ipsi_Reflex_500_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964) + " " + "500 Hz";
			Draw_assistant();
		}
		
		private void Testing_Ipsi_Reflex_1000_OnValOn(object sender, System.EventArgs e)
		{
			DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964) + " " + "1000 Hz";
			Draw_assistant();
		}
		
		/// <summary>
		/// Shows status item 965 and leaves the second line, the buttons and the assistant picture
		/// unchanged.
		/// </summary>
		private void Leak_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Leak_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(965);
			}
		}
		
		/// <summary>
		/// StartUsbCon subscribes this handler to Blocked's OnValOn. It shows status item 966 and
		/// changes nothing else.
		/// </summary>
		private void Blocked_OnValChange(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Blocked_OnValChange),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(966);
			}
		}
		
		/// <summary>
		/// Only the change to true acts on state here: it locks the action buttons while a
		/// compliance test runs. A change to false only redraws the assistant; the buttons come
		/// back through Ready_OnValChange.
		/// </summary>
		private void Testing_OnValChange(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Testing_OnValChange),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				if (usb200.M100.G100.Testing_Compliance.Value==true)
				{
					Testing_Compliance = true;
					DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(967);
					Statusdisplay_label_line2.Text = "";
					button_Stimulus.Enabled = false;
					button_Probe_LR.Enabled = false;
					button_clear_All.Enabled = false;
					button_PrintOut.Enabled = false;
					button_setup.Enabled =false;
					button_clear_All.Enabled = false;
					button_cavityCalibration.Enabled = false;
					btnTransmit.Enabled=false;
				}
				Draw_assistant();
			}
		}
		
		/// <summary>
		/// Shows item 968 and clears the second line. The redraw then adds the removal arrow and
		/// the withdrawn probe, because RemoveProbe is set at this point.
		/// </summary>
		private void RemoveProbe_OnValOn(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(RemoveProbe_OnValOn),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(968);
				Statusdisplay_label_line2.Text = "";
				Draw_assistant();
			}
		}
		
		/// <summary>
		/// Runs on every change of Ready, so a change to false also resets the test flags and
		/// re-enables the buttons. The stimulus button comes back only when reflex tests are not
		/// disabled in setup.
		/// </summary>
		private void Ready_OnValChange(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Ready_OnValChange),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				Testing_Reflex = false;
				Testing_Compliance = false;
				DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(969);
				Statusdisplay_label_line2.Text = "";
				if (SetupManager.GetInstance.AdvancedSettings.DisableReflexTests==false) button_Stimulus.Enabled = true;
				button_Probe_LR.Enabled = true;
				button_clear_All.Enabled = true;
				button_PrintOut.Enabled = true;
				button_setup.Enabled =true;
				button_cavityCalibration.Enabled = true;
				// The transmit button follows the first feature set, checking D1 before D2, that
				// has TympControlpanel. If neither has it, the button keeps its current state.
				if (InstrumentManager.GetInstance.Feature.TympControlpanel)
				btnTransmit.Enabled=InstrumentManager.GetInstance.Feature.TransmitSingleStandaloneMeasurement;
				else
				if (InstrumentManager.GetInstance.D2.Feature.TympControlpanel)
				btnTransmit.Enabled=InstrumentManager.GetInstance.D2.Feature.TransmitSingleStandaloneMeasurement;
				
				// Clearing RemoveProbe makes the redraw below drop the removal arrow and the
				// withdrawn-probe drawing.
				usb200.M100.G100.RemoveProbe.Value=false;
				Draw_assistant();
			}
		}
		
		/// <summary>
		/// Ear 0 gets label item 970 with the colour 150,165,229; any other value gets item 971
		/// with 228,149,149. Stimulus_OnChanged is called at the end because the stimulus button's
		/// colour for values 1 and 2 depends on the ear.
		/// </summary>
		private void ProbeEar_OnChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(ProbeEar_OnChanged),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				if  (usb200.M100.G0.ProbeEar.Value==0)
				{
					button_Probe_LR.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(970);
					button_Probe_LR.ButtonBackColor = Color.FromArgb(150, 165, 229);
					// draw assi with probe in left ear
					Draw_assistant();
				}
				else
				{
					button_Probe_LR.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(971);
					button_Probe_LR.ButtonBackColor = Color.FromArgb(228, 149, 149);
					Draw_assistant();
				}
				Stimulus_OnChanged(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Maps Stimulus 0 to 3 to button text and colour: 0 is grey, 1 takes the ear's colour, 2
		/// has its own colour for each ear, and 3 has one fixed colour. Values 2 and 3 need
		/// ContraReflex in the D2 or D1 feature set; without it the value is set back to 0. A value
		/// outside 0 to 3 leaves the button as it was. The closing redraw adds the contra headset
		/// for 2 and 3.
		/// </summary>
		private void Stimulus_OnChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(Stimulus_OnChanged),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				if (usb200.M100.G0.Stimulus.Value == 0)
				{
					button_Stimulus.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(972);
					button_Stimulus.ButtonBackColor = Color.FromArgb(200, 200, 200);
				}
			
				if (usb200.M100.G0.Stimulus.Value == 1)
				{
					button_Stimulus.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(973);
					// With a probe ear other than 0 or 1, no colour is set and the button keeps
					// its previous colour.
					if  (usb200.M100.G0.ProbeEar.Value==0) button_Stimulus.ButtonBackColor = Color.FromArgb(150, 165, 229);
					if  (usb200.M100.G0.ProbeEar.Value==1) button_Stimulus.ButtonBackColor  = Color.FromArgb(228, 149, 149);
				}
			
				if (usb200.M100.G0.Stimulus.Value == 2)
				{
					if (InstrumentManager.GetInstance.D2.Feature.ContraReflex || InstrumentManager.GetInstance.Feature.ContraReflex)
					{
						button_Stimulus.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(974);

						if  (usb200.M100.G0.ProbeEar.Value==0) 
							button_Stimulus.ButtonBackColor = Color.FromArgb(230, 142, 231);

						if  (usb200.M100.G0.ProbeEar.Value==1) 
							button_Stimulus.ButtonBackColor = Color.FromArgb(142, 217, 231);
					
					}
					else usb200.M100.G0.Stimulus.Value = 0;
				}
			
				if (usb200.M100.G0.Stimulus.Value == 3)
				{
					if (InstrumentManager.GetInstance.D2.Feature.ContraReflex || InstrumentManager.GetInstance.Feature.ContraReflex)
					{
						button_Stimulus.BtnText = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(975);
						button_Stimulus.ButtonBackColor  = Color.FromArgb(158, 209, 82);
					}
					else usb200.M100.G0.Stimulus.Value = 0;
				}

				Draw_assistant();
			}
		}

		/// <summary>
		/// Prepares the graphics for a compliance shot depending on what ear the probe is in.
		/// </summary>
		private void G3_OnComplianceValueReady(object sender, USB200_class.ComplCurvDataSendEventArgs args)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new USB200_class.ComplCurvEventHandler(G3_OnComplianceValueReady), new object[] {this, args});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				// Ear 0 is the left ear; every other value is treated as the right ear.
				Boolean LeftEar = false;
				Boolean RightEar = false;
				
				if(args.curv.Ear==0)//Left Ear
				{
					LeftEar = true;
					RightEar = false;
				}
				else //Right Ear
				{
					LeftEar = false;
					RightEar = true;
				}
				// Statuses 1 and 3 start a curve and statuses 2 and 4 end it; any other status
				// does nothing.
				switch(args.curv.TransmissionStatus)
				{
					case 1:
					case 3:
						// A fresh buffer means the live chunks of this curve start from zero.
						liveBufArray = new byte[160];
						Testing_Compliance = true;
						T1.ProbeFreq = args.curv.ProbeFreq;
						T1.FirmwareVersion = args.curv.FirmwareVersion;

						// 1 + Ear gives 1 for the left ear and 2 for the right, the compliance
						// cases in DataReady_OnValOn. An Ear above 1 would give 3 or more, which
						// that handler reads as a reflex slot.
						short _curvPointer=1;
						_curvPointer = (short) (_curvPointer+args.curv.Ear);
						
						CurvDataPointer = _curvPointer; // make pointer global

						// The ear's stored results are zeroed here and filled again only when the
						// curve ends with status 2 or 4.
						if (LeftEar == true)
						{
							SessionManager.GetInstance.T1.LeftCompl.Pressure = 0;
							SessionManager.GetInstance.T1.LeftCompl.EarVolume = 0;
							SessionManager.GetInstance.T1.LeftCompl.TympWidth = 0;
							SessionManager.GetInstance.T1.LeftCompl.Compliance = 0;
						}
						if (RightEar == true) 
						{
							SessionManager.GetInstance.T1.RightCompl.Pressure = 0;
							SessionManager.GetInstance.T1.RightCompl.EarVolume = 0;
							SessionManager.GetInstance.T1.RightCompl.TympWidth = 0;
							SessionManager.GetInstance.T1.RightCompl.Compliance = 0;
						}
						break;
					case 2:
					case 4:
						// A pointer of 0 means a later block in DataReady_OnValOn writes to no
						// slot.
						CurvDataPointer = 0;
						if (LeftEar == true)
						{
							SessionManager.GetInstance.T1.LeftCompl.Pressure = args.curv.Pressure;
							// Canal volume and maximum compliance pass through MicroToMilli, which
							// divides by 100, so 125 becomes 1.25. Pressure and gradient are
							// stored as received.
							SessionManager.GetInstance.T1.LeftCompl.EarVolume = MicroToMilli( args.curv.CanalVolume);
							SessionManager.GetInstance.T1.LeftCompl.TympWidth = args.curv.Gradient;
							SessionManager.GetInstance.T1.LeftCompl.Compliance = MicroToMilli(args.curv.MaxCompl);
							
							// While the download chain is active, the end of a left-ear curve
							// moves it to state 20 (right compliance) and the end of a right-ear
							// curve to state 30 (left contra 500 Hz).
							if (StateMachine_GetTympCurvs_Activ==true)
							StateMachine_GetTympCurvs(20);
						}
						if (RightEar == true) 
						{
							SessionManager.GetInstance.T1.RightCompl.Pressure = args.curv.Pressure;
							SessionManager.GetInstance.T1.RightCompl.EarVolume = MicroToMilli( args.curv.CanalVolume);
							SessionManager.GetInstance.T1.RightCompl.TympWidth = args.curv.Gradient;
							SessionManager.GetInstance.T1.RightCompl.Compliance = MicroToMilli( args.curv.MaxCompl);
							
							if (StateMachine_GetTympCurvs_Activ==true)
							StateMachine_GetTympCurvs(30);
						}
						
						// The table is refreshed once, whichever ear ended.
						MainForm.GetInstance.RightControl.TympanogramTableControl.refresh_TympanogramTable();
						break;
				}
			}
		}
		
		/// <summary>
		/// Prepares the graph for the incoming reflex signal.
		/// </summary>
		private void G4_OnReflexValueReady(object sender, USB200_class.ReflexCurvDataSendEventArgs args)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new USB200_class.ReflexCurvEventHandler(G4_OnReflexValueReady), new object[] {this, args});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{

				// _ipsi_contra becomes 0 for SignalOutput 1 and 1 for SignalOutput 2;
				// _stimuli_freq becomes 0 to 4 for 500 to 4000 Hz. Both stay 0 for any other
				// value, so an unknown output or frequency is drawn as ipsi or as 500 Hz.
				Boolean LeftEar = false;
				Boolean RightEar = false;
				int _ipsi_contra=0;
				int _stimuli_freq=0;
				
				
				if(args.curv.Ear==0)//Left Ear
				{
					LeftEar = true;
					RightEar = false;
				}
				else //Right Ear
				{
					LeftEar = false;
					RightEar = true;
				}
				
				if(args.curv.SignalOutput == 1)
				_ipsi_contra=0;
				
				if(args.curv.SignalOutput == 2)
				_ipsi_contra=1;
				
				
				if(args.curv.Frequency == 500)
				_stimuli_freq=0;
				if(args.curv.Frequency == 1000)
				_stimuli_freq=1;
				if(args.curv.Frequency == 2000)
				_stimuli_freq=2;
				if(args.curv.Frequency == 3000)
				_stimuli_freq=3;
				if(args.curv.Frequency == 4000)
				_stimuli_freq=4;
				
				
				switch (args.curv.TransmissionStatus)
				{
					case 1:
					case 3:
						liveBufArray = new byte[160];
						// The base pointer is 3, 5, 7, 9 or 11 for 500 to 4000 Hz. Only these five
						// frequencies set a base, and any other leaves it at 0. The matching
						// ReflexLevel is stored for the reported ear and output.
						short _curvPointer=0;
						
						if(args.curv.Frequency == 500)
						{
							_curvPointer=3;
							if ((args.curv.SignalOutput == 1) && (LeftEar==true)) T1.LeftIpsi500Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (LeftEar==true)) T1.LeftContra500Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 1) && (RightEar==true)) T1.RightIpsi500Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (RightEar==true)) T1.RightContra500Hz.ReflexLevel=args.curv.SignalLevel;
						}
						if(args.curv.Frequency == 1000)
						{
							_curvPointer=5;
							if ((args.curv.SignalOutput == 1) && (LeftEar==true)) T1.LeftIpsi1000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (LeftEar==true)) T1.LeftContra1000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 1) && (RightEar==true)) T1.RightIpsi1000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (RightEar==true)) T1.RightContra1000Hz.ReflexLevel=args.curv.SignalLevel;
						}
						if(args.curv.Frequency == 2000)
						{
							_curvPointer=7;
							if ((args.curv.SignalOutput == 1) && (LeftEar==true)) T1.LeftIpsi2000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (LeftEar==true)) T1.LeftContra2000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 1) && (RightEar==true)) T1.RightIpsi2000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (RightEar==true)) T1.RightContra2000Hz.ReflexLevel=args.curv.SignalLevel;
						}
						if(args.curv.Frequency == 3000)
						{
							_curvPointer=9;
							if ((args.curv.SignalOutput == 1) && (LeftEar==true)) T1.LeftIpsi3000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (LeftEar==true)) T1.LeftContra3000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 1) && (RightEar==true)) T1.RightIpsi3000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (RightEar==true)) T1.RightContra3000Hz.ReflexLevel=args.curv.SignalLevel;
						}
						if(args.curv.Frequency == 4000)
						{
							_curvPointer=11;
							if ((args.curv.SignalOutput == 1) && (LeftEar==true)) T1.LeftIpsi4000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (LeftEar==true)) T1.LeftContra4000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 1) && (RightEar==true)) T1.RightIpsi4000Hz.ReflexLevel=args.curv.SignalLevel;
							if ((args.curv.SignalOutput == 2) && (RightEar==true)) T1.RightContra4000Hz.ReflexLevel=args.curv.SignalLevel;
						}
						
						
						// The stimulus level marker is drawn for ear, output and frequency index
						// before the pointer is adjusted below.
						TGE.Nativ_DrawReflex_StimuliLevel(LeftEar,RightEar,_ipsi_contra,_stimuli_freq);
						
						
						if(args.curv.SignalOutput == 2) //Contra
						{
							// Contra slots add 10 for Ear 0 and 11 for Ear 1. Example at 500 Hz:
							// Ear 0 gives 3 + 10 = 13 and Ear 1 gives 3 + 11 = 14. The result then
							// indexes the cases in DataReady_OnValOn as is.
							if(args.curv.Ear==0) _curvPointer= (short)(_curvPointer + 10);  //LEFT
							if(args.curv.Ear==1) _curvPointer= (short)(_curvPointer + 11);  //RIGHT
							DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(963);
						}
						else //IPSI
						{
							// Ipsi adds the ear to the base. For example, 1000 Hz on the right ear
							// gives 5 + 1 = 6, which is case 6, RightIpsi1000Hz, in
							// DataReady_OnValOn.
							_curvPointer = (short)(_curvPointer + args.curv.Ear);
							DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(964);
						}
						
						CurvDataPointer = _curvPointer;
						Testing_Reflex = true;
						// The level is divided by 10 with integer division for the second status
						// line. For example, 1000 Hz at level 855 shows "1000Hz 85dB".
						int _signallevel = args.curv.SignalLevel/10;
						Statusdisplay_label_line2.Text = args.curv.Frequency.ToString()+ "Hz "+_signallevel.ToString()+ "dB";
						Draw_assistant();
						break;
					case 2:
					case 4:
						// End of a reflex curve: stores the sensitivity and the ReflexResult for
						// the slot chosen by output, frequency and ear. Any output other than 2
						// counts as ipsi here, and an Ear other than 0 or 1 stores no result.
						T1.ReflexSensitivity = args.curv.ReflxResSens;
						if(args.curv.SignalOutput == 2) //Contra
						{
							if((args.curv.Frequency == 500) && (args.curv.Ear==0)) T1.LeftContra500Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 500) && (args.curv.Ear==1)) T1.RightContra500Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 1000) && (args.curv.Ear==0)) T1.LeftContra1000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 1000) && (args.curv.Ear==1)) T1.RightContra1000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 2000) && (args.curv.Ear==0)) T1.LeftContra2000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 2000) && (args.curv.Ear==1)) T1.RightContra2000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 3000) && (args.curv.Ear==0)) T1.LeftContra3000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 3000) && (args.curv.Ear==1)) T1.RightContra3000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 4000) && (args.curv.Ear==0)) T1.LeftContra4000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 4000) && (args.curv.Ear==1)) T1.RightContra4000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
						}
						else //IPSI
						{
							if((args.curv.Frequency == 500) && (args.curv.Ear==0)) T1.LeftIpsi500Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 500) && (args.curv.Ear==1)) T1.RightIpsi500Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 1000) && (args.curv.Ear==0)) T1.LeftIpsi1000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 1000) && (args.curv.Ear==1)) T1.RightIpsi1000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 2000) && (args.curv.Ear==0)) T1.LeftIpsi2000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 2000) && (args.curv.Ear==1)) T1.RightIpsi2000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 3000) && (args.curv.Ear==0)) T1.LeftIpsi3000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 3000) && (args.curv.Ear==1)) T1.RightIpsi3000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
							if((args.curv.Frequency == 4000) && (args.curv.Ear==0)) T1.LeftIpsi4000Hz.ReflexResult=args.curv.ReflexResult; //Left
							if((args.curv.Frequency == 4000) && (args.curv.Ear==1)) T1.RightIpsi4000Hz.ReflexResult=args.curv.ReflexResult;  //RIGHT
						}
						
						// Statuses 2 and 4 both draw the result indicator and refresh the
						// tympanogram display.
						TGE.Nativ_DrawReflex_Indicator(LeftEar,RightEar,_ipsi_contra,_stimuli_freq);

						MainForm.GetInstance.RightControl.TympanogramDisplayControl.refresh_Tympanogram();
					
						// Only status 4 clears Testing_Reflex and advances the chain to the state
						// that requests the next curve. For example, the end of left contra 500 Hz
						// goes to 40 (right contra 500 Hz), and the end of right contra 4000 Hz
						// goes to 130 (left ipsi 500 Hz).
						if (args.curv.TransmissionStatus==4)
						{
							Testing_Reflex = false;
							if(args.curv.SignalOutput == 2) //Contra
							{
								if((args.curv.Frequency == 500) && (args.curv.Ear==0)) 
									if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(40);
								
								if((args.curv.Frequency == 500) && (args.curv.Ear==1)) 
									if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(50);
								
								if((args.curv.Frequency == 1000) && (args.curv.Ear==0)) 
									if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(60);
								
								if((args.curv.Frequency == 1000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(70);
								
								if((args.curv.Frequency == 2000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(80);
								
								if((args.curv.Frequency == 2000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(90);
								
								if((args.curv.Frequency == 3000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(100);
								
								if((args.curv.Frequency == 3000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(110);
								
								if((args.curv.Frequency == 4000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(120);
								
								if((args.curv.Frequency == 4000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(130);

							}
							else //IPSI
							{
								if((args.curv.Frequency == 500) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(140);
								
								if((args.curv.Frequency == 500) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(150);
								
								if((args.curv.Frequency == 1000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(160);
								
								if((args.curv.Frequency == 1000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(170);
								
								if((args.curv.Frequency == 2000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(180);
								
								if((args.curv.Frequency == 2000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(190);
								
								if((args.curv.Frequency == 3000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(200);
								
								if((args.curv.Frequency == 3000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(210);
								
								if((args.curv.Frequency == 4000) && (args.curv.Ear==0)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(220);
								
								if((args.curv.Frequency == 4000) && (args.curv.Ear==1)) 
										if (StateMachine_GetTympCurvs_Activ==true)
								StateMachine_GetTympCurvs(230);
							}
						}
						break;
				}
			}
		}
		/// <summary>
		/// Returns val divided by 100 as a double, so 125 gives 1.25 and -40 gives -0.4. Converting
		/// to double first keeps the fraction that integer division would drop.
		/// </summary>
		private double MicroToMilli(short val)
		{
			double _x = val;
			return (_x /100); 
		}
		
		
		// Called when line gets tested for "disconnect"
		public void StopUsbCon()
		{
			// UsbCon is cleared first, then each handler StartUsbCon attached is detached. A new
			// delegate for the same method on this instance compares equal to the attached one, so
			// -= removes it. usb200 must be set, so calling this before StartUsbCon throws.
			UsbCon = false;

			usb200.M200.G10.DataReady.OnValOn -= new System.EventHandler(DataReady_OnValOn);

			usb200.M100.G0.ProbeEar.OnChanged -= new System.EventHandler(ProbeEar_OnChanged);
			usb200.M100.G0.Stimulus.OnChanged -= new System.EventHandler(Stimulus_OnChanged);
			usb200.M100.G10.DataReady.OnValOn -= new System.EventHandler(LiveCurveDataReady);

			usb200.M100.G3.OnComplianceValueReady -= new USB200_class.ComplCurvEventHandler(G3_OnComplianceValueReady);
			usb200.M100.G4.OnReflexValueReady -= new USB200_class.ReflexCurvEventHandler(G4_OnReflexValueReady);
			usb200.M100.G21.OnMeassureListReady -= new System.EventHandler(G21_OnMeassureListReady);

			usb200.M100.G100.Button_Probe_LR.OnValOn -= new System.EventHandler(Button_Probe_LR_OnValOn);
			usb200.M100.G100.Button_Stim_ICB.OnValOn -= new System.EventHandler(Button_Stim_ICB_OnValOn);
			usb200.M100.G100.Button_ShiftKey.OnValOn -= new System.EventHandler(Button_ShiftKey_OnValOn);
			usb200.M100.G100.Button_ShiftKey.OnValrOff -= new System.EventHandler(Button_ShiftKey_OnValrOff);
			usb200.M100.G100.Button_Setup.OnValOn -= new System.EventHandler(Button_Setup_OnValOn);
			usb200.M100.G100.Button_Print.OnValOn -= new System.EventHandler(Button_Print_OnValOn);
			usb200.M100.G100.Button_ClearTymp.OnValOn -= new System.EventHandler(Button_ClearTymp_OnValOn);
			usb200.M100.G100.Button_StartCavityCalibration.OnValOn -= new System.EventHandler(Button_StartCavityCalibration_OnValOn);
			usb200.M100.G100.Button_ExitSave.OnValOn -= new System.EventHandler(Button_ExitSave_OnValOn);

			usb200.M100.G100.Ready.OnValChange -= new System.EventHandler(Ready_OnValChange);
			usb200.M100.G100.Blocked.OnValOn -= new System.EventHandler(Blocked_OnValChange);
			usb200.M100.G100.Leake.OnValOn -= new System.EventHandler(Leak_OnValOn);
			usb200.M100.G100.RemoveProbe.OnValOn -= new System.EventHandler(RemoveProbe_OnValOn);
			usb200.M100.G100.Testing_Compliance.OnValChange -= new System.EventHandler(Testing_OnValChange);

			usb200.M100.G100.SettingsComplete.OnValOn -= new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.PrintingComplete.OnValOn -= new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.DeleteTympComplete.OnValOn -= new System.EventHandler(ModeComplete_OnValOn);
			usb200.M100.G100.CavityCalibrationComplete.OnValOn -= new System.EventHandler(ModeComplete_OnValOn);

			usb200.M100.G100.Button_TransmitCurrentTymp.OnValOn -= new System.EventHandler(Button_TransmitCurrentTymp_OnValOn);
			
			usb200.M100.G255.DataReady.OnValOn -= new System.EventHandler(CavityLevel_DataReady_OnValOn);
		}
		
		/// <summary>
		/// Passes the chunk's curve type, start index and samples to FillAndDrawLiveCurve on the UI
		/// thread.
		/// </summary>
		private void LiveCurveDataReady(object sender, System.EventArgs e)
		{
			if (InvokeRequired) 
			{
				try 
				{
					Invoke(new EventHandler(LiveCurveDataReady),new object[] {this, EventArgs.Empty});
				} 
				catch (Exception) 
				{
				}
			} 
			else 
			{
				FillAndDrawLiveCurve(usb200.M100.G10.Type.Value, usb200.M100.G10.StartIndex.Value, usb200.M100.G10.CurveArray);
			}
		}
		
		/// <summary>
		/// Per-session reset, which needs StartUsbCon to have set usb200. With reflex tests
		/// disabled in setup, stimulus is 0 and its button is disabled; otherwise stimulus is 1.
		/// Probe ear is set to 0, and one G0.Execute sends both values.
		/// </summary>
		public void InitForEachSession()
		{
			panel_mode.Visible = false;
			panel_normalControl.Visible = true;
			if (SetupManager.GetInstance.AdvancedSettings.DisableReflexTests==false) usb200.M100.G0.Stimulus.Value = 1;
            else
            {
                usb200.M100.G0.Stimulus.Value = 0;
                button_Stimulus.Enabled = false;
            }
			
			usb200.M100.G0.ProbeEar.Value = 0;
			usb200.M100.G0.Execute();
			
			// The change handlers are called directly so the buttons and picture match the values
			// just set without waiting for a device event. ProbeEar_OnChanged runs
			// Stimulus_OnChanged again itself.
			Stimulus_OnChanged(this,EventArgs.Empty);

			ProbeEar_OnChanged(this,EventArgs.Empty);
			
			Draw_assistant();
			// The border set in the designer is removed once the first assistant picture is in
			// place.
			pictureBox_assistant.BorderStyle = BorderStyle.None;
		}
		
		/// <summary>
		/// Sets the two static labels from language items 88 (with a colon appended) and 925.
		/// </summary>
		public void SetLanguage()
		{
			label1.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(88) + ":";
			label2.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(925);
		}
		

		/// <summary>
		/// Saves the current tympanogram for the selected patient. Without a patient it shows a
		/// stop message box and saves nothing.
		/// </summary>
		internal void button3_Click(object sender, System.EventArgs e)
		{
		    if (SessionManager.GetInstance.CurrentPatient != null) {
		        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		        MainForm.GetInstance.RightControl.FillInTympanometerTestInformation();
		        if (SetupManager.GetInstance.ProgramInterface ==
		            AudioConsole.BusinessLogic.Concepts.ProgramInterfaces.DEFAULT) {
		            // With the DEFAULT interface, T1 is written to the database and added to
		            // PatientTympanograms under its ID, and the patient list is refreshed and
		            // sorted. The dictionary is then cleared and rebuilt from the database rows,
		            // each keyed by the row's ID text, so it matches the stored records.
		            PersistenceManager.GetInstance.GetTympanogramDBGateway().CreateTympanogram(SessionManager.GetInstance.T1);
		            SessionManager.GetInstance.PatientTympanograms.Add(SessionManager.GetInstance.T1.ID.ToString(),
		                SessionManager.GetInstance.T1);
		            MainForm.GetInstance.LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, true);
		            MainForm.GetInstance.LeftControl.SortList(1, 2);
		            SessionManager.GetInstance.PatientTympanograms.Clear();
		            DataTable tympTable = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(
		                MainForm.GetInstance.LeftControl.GetPatientData().RecID);
		            foreach (DataRow row in tympTable.Rows)
		                SessionManager.GetInstance.PatientTympanograms.Add(row["ID"].ToString(),
		                    PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(row));
		            // The patient is added to RememberPatients only if its ID is not already
		            // there, so repeated saves add it once.
		            if (
		                !SessionManager.GetInstance.RememberPatients.ContainsKey(
		                    MainForm.GetInstance.LeftControl.GetPatientData().ID))
		                SessionManager.GetInstance.RememberPatients.Add(
		                    MainForm.GetInstance.LeftControl.GetPatientData().ID,
		                    MainForm.GetInstance.LeftControl.GetPatientData());
		        } else if (SetupManager.GetInstance.ProgramInterface ==
		                   AudioConsole.BusinessLogic.Concepts.ProgramInterfaces.NOAH) {
		            // With the other interface value there is no database write here. The program
		            // switches to test mode instead.
		            SessionManager.GetInstance.ProgramState = ProgramState.TestMode;
		            
		            // Only stop the test if this button was pressed not as a result of "New measurement" BUT as "finish situation"
		            if (!SessionManager.GetInstance.NewImpedanceSessionButtonPressed)
		            MainForm.GetInstance.LeftControl.HandleStopTest(MeasureTypes.ImpedanceSession);
		            
		        }
		        // Both interface branches end by loading T1 into the right control and resizing
		        // it; the cursor is reset only on this path.
		        MainForm.GetInstance.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);
                MainForm.GetInstance.RightControl.UpdateControlSize();
		        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		    }
		    else { 
                FlexibleMessageBox f1 = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                f1.HeaderText = LanguageManager.GetInstance.GetItem(261); // "Can't save tymoanogram"
                f1.MessageText = LanguageManager.GetInstance.GetItem(260); // "You need to select a patient to save tympangoram"
                f1.Icon = FlexibleMessageBoxIcon.Stop;
                f1.ShowDialog();
            }

		}
		
		private void button4_Click(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Rebuilds the assistant picture from the probe ear, the stimulus, Ready, RemoveProbe and
		/// the two test flags. The figure is drawn first and the overlays are drawn on top of it.
		/// </summary>
		private void Draw_assistant()
		{
			assistantBMP	=  new Bitmap(pictureBox_assistant.Width, pictureBox_assistant.Height);
			
			Graphics g = Graphics.FromImage(assistantBMP);
			g.FillRectangle(new SolidBrush(SystemColors.Control),0,0,pictureBox_assistant.Width,pictureBox_assistant.Height);
			// Centres the figure horizontally. For example, a box 310 wide with a corrected width
			// of 119 gives (310 - 119) / 2 = 95 with integer division.
			int _xOffset = (pictureBox_assistant.Width-Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(119))/2;
			int _yOffset = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20);
			g.DrawImage(Properties.Resources.assistant, new System.Drawing.Rectangle(_xOffset,  _yOffset,  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(119),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(142)));
		
			// Without a device handle, only the base figure is drawn.
			if (usb200 != null)
			{
				if (usb200.M100.G0.ProbeEar.Value==0)
				{
					// For probe ear 0, stimulus 2 or 3 adds the Contra_Headset_Right image.
					if ((usb200.M100.G0.Stimulus.Value == 2) || (usb200.M100.G0.Stimulus.Value == 3))
					g.DrawImage(Properties.Resources.Contra_Headset_Right, new System.Drawing.Rectangle(_xOffset - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(6),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(126),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(86)));
					
					
					// The probe is drawn beside the ear when Ready is set, or once after a clear
					// when the clear button is enabled again; this branch also resets TympCleared.
					if  ((usb200.M100.G100.Ready.Value == true) || (TympCleared && button_clear_All.Enabled)) 
					{
						TympCleared = false;
						g.DrawImage(Properties.Resources.Probe_Left, new System.Drawing.Rectangle(_xOffset + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(121),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(62),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(94),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
					
					// While a test runs or removal is requested, the probe is drawn 20 corrected
					// units closer, at 101 instead of 121. The | operator evaluates all three
					// terms. Both probe positions are drawn in one pass when Ready and a test flag
					// are set together.
					if  ((Testing_Compliance == true) | (Testing_Reflex == true) | (usb200.M100.G100.RemoveProbe.Value == true)) 
					{
						
						g.DrawImage(Properties.Resources.Probe_Left, new System.Drawing.Rectangle(_xOffset + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(101),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(62),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(94),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
					
					// A removal request adds an arrow above the probe.
					if (usb200.M100.G100.RemoveProbe.Value == true) 
					{
						g.DrawImage(Properties.Resources.arrow_r, new System.Drawing.Rectangle(_xOffset + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(121),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(63),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
				}
				else
				{
					// For the other ear the layout is mirrored, with negative offsets to the left
					// of the figure. It uses the left headset, the right probe and the left arrow,
					// with the testing probe at -75 instead of -95.
					if ((usb200.M100.G0.Stimulus.Value == 2) || (usb200.M100.G0.Stimulus.Value == 3))
					g.DrawImage(Properties.Resources.Contra_Headset_Left, new System.Drawing.Rectangle(_xOffset - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(9),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(131),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(89)));

					if  ((usb200.M100.G100.Ready.Value == true) || (TympCleared && button_clear_All.Enabled)) 
					{
						TympCleared = false;
						g.DrawImage(Properties.Resources.Probe_Right, new System.Drawing.Rectangle(_xOffset - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(95),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(64),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(90),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
					
					if  ((Testing_Compliance == true) | (Testing_Reflex == true) | (usb200.M100.G100.RemoveProbe.Value == true)) 
					{
						
						g.DrawImage(Properties.Resources.Probe_Right, new System.Drawing.Rectangle(_xOffset - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(75),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(64),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(90),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
					
					if (usb200.M100.G100.RemoveProbe.Value == true) 
					{
						g.DrawImage(Properties.Resources.arrow_l, new System.Drawing.Rectangle(_xOffset - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(70),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(63),  Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19)));
					}
				}
			}
			
			// The picture box shows the new bitmap; the next call builds a fresh one.
			pictureBox_assistant.Image=assistantBMP;
		}
		
		private void pictureBox_assistant_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Redraws the assistant picture whenever the checkbox changes.
			Draw_assistant();
		}
		
		/// <summary>
		/// Parses the hex text, multiplies by the factor, rounds and subtracts 500. For example,
		/// "20" is 32, 32 × 15.686... = 501.96, which rounds to 502, giving 2. Text that is not hex
		/// makes Int32.Parse throw a FormatException.
		/// </summary>
		private short HexToShortMicroLitreVolume(string hexValue) 
		{
			int _int = Int32.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);  
			double _Factor4Hex = 15.686274509803921;
			double _temp = _int*_Factor4Hex;
			_temp = Math.Round(_temp, 0);
			_temp = _temp-500;
			return (short) _temp;
		}
		
		/// <summary>
		/// Reverses HexToShortMicroLitreVolume: adds 500, divides by the factor, rounds and writes
		/// uppercase hex without leading zeros. For example, 2 gives 502 / 15.686 ≈ 32.003, then
		/// 32, then "20"; -500 gives "0". Math.Round sends midpoint values to the even neighbour.
		/// </summary>
		private string MicroLitreVolumeToHex(short Value)
		{
			double _Factor4Hex = 15.686274509803921;
			Value = (short)(Value + 500);
			double _temp = Value/_Factor4Hex;
			_temp = Math.Round(_temp, 0);
			int _HexValue = Convert.ToInt32(_temp);
			return _HexValue.ToString("X");
		}
		
		/// <summary>
		/// Same conversion as MicroLitreVolumeToHex, but cast to a byte. Inputs from -500 to 3500
		/// map to 0 to 255, since 4000 / 15.686... = 255. Outside that range the unchecked casts
		/// wrap, and Value + 500 also wraps as a short above 32267.
		/// </summary>
		private byte MicroLitreVolumeToByte(short Value)
		{
			double _Factor4Hex = 15.686274509803921;
			Value = (short)(Value + 500);
			double _temp = Value/_Factor4Hex;
			_temp = Math.Round(_temp, 0);
			int _HexValue = Convert.ToInt32(_temp);
			return (byte) _HexValue;
		}
		
		/// <summary>
		/// Cuts the first 320 characters into 160 two-character pieces and ignores any characters
		/// after them. A shorter string makes Substring throw an ArgumentOutOfRangeException.
		/// </summary>
		private string[] MapdataStrToArray(string _str)
		{
			string[] _dataArray = new string[160];
			
			for (int i = 0; i < 160; i++)
			{
				_dataArray[i] = _str.Substring(i*2,2);
			}
			return _dataArray;
		}

		/// <summary>
		/// Joins exactly 160 entries in order; null entries add nothing. An array with fewer than
		/// 160 entries throws an IndexOutOfRangeException.
		/// </summary>
		private string MapdataArrayToStr(string[] _arraybuffer)
		{
			string _str = "";
			for (int i = 0; i < 160; i++)
			{
				_str = _str + _arraybuffer[i];
			}
			return _str;
		}
		
		private string MapByteArrayToHexstring(byte[] _arr)
		{
			// BitConverter gives text such as "0A-FF"; removing the dashes leaves "0AFF", two
			// uppercase hex digits per byte. 160 bytes give 320 characters, and an empty array
			// gives an empty string.
			return BitConverter.ToString(_arr).Replace("-", string.Empty);
		}
		
		/// <summary>
		/// Merges one live chunk into liveBufArray, stores the whole buffer as hex in the slot for
		/// curveId, using the same numbering as CurvDataPointer, and redraws only the strip that
		/// the chunk covers.
		/// </summary>
		private void FillAndDrawLiveCurve(short curveId,short StartIndex,short[] data)
		{
			int len = data.Length;
			// Writes positions StartIndex to StartIndex + len - 1, converting each sample with
			// MicroLitreVolumeToByte. StartIndex + data.Length must not exceed 160, or indexing
			// the buffer throws.
			for (long i = StartIndex; i < len+StartIndex; i++)
			{
				liveBufArray[i] = MicroLitreVolumeToByte(data[i-StartIndex]);
			}
			
			// Compliance ids store all 160 samples as 320 hex characters. The strip starts at
			// factor × StartIndex and is factor × 10 wide, where factor = width / 160. For
			// example, a width of 480 gives a factor of 3, so StartIndex 40 gives X 120 and W 30.
			if (curveId == 1) // LEFT COMPL
			{
				SessionManager.GetInstance.T1.LeftCompl.ComplCurve.HexString = MapByteArrayToHexstring(liveBufArray);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.SetTympanogram(SessionManager.GetInstance.T1);
				
				double _LiveFactor4Time = MainForm.GetInstance.RightControl.TympanogramDisplayControl.TympanogramWidth / 160.0d;
				int _X = (int)Math.Round((_LiveFactor4Time *StartIndex),0);
				int _W = (int)Math.Round((_LiveFactor4Time * 10),0);
				
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.BitBlip_only_tymp(true,false,_X,_W);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_Draw_tympanogram(true,false);
			}
			
			if (curveId == 2) // RIGHT COMPL
			{
				SessionManager.GetInstance.T1.RightCompl.ComplCurve.HexString = MapByteArrayToHexstring(liveBufArray);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.SetTympanogram(SessionManager.GetInstance.T1);
				
				double _LiveFactor4Time = MainForm.GetInstance.RightControl.TympanogramDisplayControl.TympanogramWidth / 160.0d;
				int _X = (int)Math.Round((_LiveFactor4Time *StartIndex),0);
				int _W = (int)Math.Round((_LiveFactor4Time * 10),0);
				
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.BitBlip_only_tymp(false,true,_X,_W);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_Draw_tympanogram(false,true);
			}
			
			
			// Reflex ids store only the first 80 hex characters, which are the first 40 samples of
			// the buffer. Odd ids are the left ear and even ids the right.
			if (curveId == 3)
			SessionManager.GetInstance.T1.LeftIpsi500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 5)
			SessionManager.GetInstance.T1.LeftIpsi1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 7)
			SessionManager.GetInstance.T1.LeftIpsi2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 9)
			SessionManager.GetInstance.T1.LeftIpsi3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 

			if (curveId == 11)
			SessionManager.GetInstance.T1.LeftIpsi4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 13)
			SessionManager.GetInstance.T1.LeftContra500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 15)
			SessionManager.GetInstance.T1.LeftContra1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 17)
			SessionManager.GetInstance.T1.LeftContra2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 19)
			SessionManager.GetInstance.T1.LeftContra3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 

			if (curveId == 21)
			SessionManager.GetInstance.T1.LeftContra4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			//-------------------
			
			if (curveId == 4)
			SessionManager.GetInstance.T1.RightIpsi500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 6)
			SessionManager.GetInstance.T1.RightIpsi1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 8)
			SessionManager.GetInstance.T1.RightIpsi2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 10)
			SessionManager.GetInstance.T1.RightIpsi3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 

			if (curveId == 12)
			SessionManager.GetInstance.T1.RightIpsi4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 14)
			SessionManager.GetInstance.T1.RightContra500Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 16)
			SessionManager.GetInstance.T1.RightContra1000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 18)
			SessionManager.GetInstance.T1.RightContra2000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			if (curveId == 20)
			SessionManager.GetInstance.T1.RightContra3000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 

			if (curveId == 22)
			SessionManager.GetInstance.T1.RightContra4000Hz.ReflexCurve.HexString = MapByteArrayToHexstring(liveBufArray).Substring(0, 80); 
			
			// reflex-stuff
			if ((curveId==3) || (curveId==5) || (curveId==7)  || (curveId==9)  || (curveId==11) || (curveId==13) || (curveId==15) || (curveId==17)  || (curveId==19)  || (curveId==21))
			{
				// Left-ear reflex ids redraw a strip 35 samples wide. For example, a width of 480
				// with StartIndex 0 gives X 0 and W 105. One BitBlip_only_Reflex call serves every
				// frequency, ipsi and contra alike.
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.SetTympanogram(SessionManager.GetInstance.T1);
				
				double _LiveFactor4Time = MainForm.GetInstance.RightControl.TympanogramDisplayControl.TympanogramWidth / 160.0d;
				int _X = (int)Math.Round((_LiveFactor4Time *StartIndex),0);
				int _W = (int)Math.Round((_LiveFactor4Time * 35),0);
				
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.BitBlip_only_Reflex(true,false,_X,_W);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_Draw_reflextest(true,false);
			}
			
			if ((curveId==4) || (curveId==6) || (curveId==8)  || (curveId==10)  || (curveId==12) || (curveId==14) || (curveId==16) || (curveId==18)  || (curveId==20)  || (curveId==22))
			{
				// Right-ear reflex ids use the same strip calculation with the right-ear flags.
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.SetTympanogram(SessionManager.GetInstance.T1);
				
				double _LiveFactor4Time = MainForm.GetInstance.RightControl.TympanogramDisplayControl.TympanogramWidth / 160.0d;
				int _X = (int)Math.Round((_LiveFactor4Time *StartIndex),0);
				int _W = (int)Math.Round((_LiveFactor4Time * 35),0);
				
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.BitBlip_only_Reflex(false,true,_X,_W);
				MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_Draw_reflextest(false,true);
			}
			// The picture box is refreshed for every curveId, including ids that matched no
			// branch.
			MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_PictureBoxRefresh();
		}
		
		/// <summary>
		/// Copies the 160-value table into da. The table length equals da's length, so Array.Copy
		/// fills the array exactly.
		/// </summary>
		private void Init_DA()
		{
			short[] _daValues =
			{
				-249, -249, -249, -249, -233, -233, -233, -233, -233, -233,
				-218, -202, -202, -218, -218, -218, -218, -202, -202, -202,
				-202, -202, -186, -186, -171, -171, -155, -155, -155, -171,
				-186, -186, -14, -50, -155, -155, -155, -155, -139, -139,
				-124, -124, -124, -124, -124, -124, -124, -124, -139, -155,
				-139, -108, -92, -76, -76, -61, -61, -61, -45, -29,
				-14, 2, 18, 33, 49, 65, 49, 65, 80, 80,
				96, 112, 112, 96, 127, 190, 222, 253, 269, 284,
				300, 331, 347, 363, 363, 394, 394, 410, 425, 457,
				457, 457, 457, 457, 441, 394, 347, 331, 316, 284,
				269, 253, 222, 206, 190, 190, 190, 175, 143, 143,
				127, 127, 127, 127, 112, 96, 96, 96, 96, 80,
				80, 65, 65, 65, 65, 65, 65, 65, 49, 49,
				49, 49, 33, 33, 33, 33, 33, 33, 33, 33,
				18, 18, 18, 18, 18, 18, 2, 2, -14, -14,
				2, 2, 2, 2, 2, 2, 2, 2, 2, 2
			};
			Array.Copy(_daValues, da, _daValues.Length);
		}
		
		/// <summary>
		/// Clears every stored curve and result, both on the device (Action 3 through G1) and in
		/// the session tympanogram, then wipes the drawn areas. It acts only while the clear button
		/// is enabled and visible.
		/// </summary>
		private void button_clear_All_Click(object sender, System.EventArgs e)
		{
			
			if ((button_clear_All.Enabled == true) && (button_clear_All.Visible == true))
			{
				
				// The button stays disabled until Ready_OnValChange or a completed import enables
				// it again. At that point TympCleared lets Draw_assistant draw the probe beside
				// the ear.
				button_clear_All.Enabled = false;
				TympCleared = true;
				usb200.M100.G1.Action.Value = 3;	    //Clear All Stores curves
				usb200.M100.G1.Execute();	        // Execute with the current settings.
				
				// A fresh buffer means the next live chunk does not merge with old samples.
				liveBufArray = new byte[160];
				// Empties the two compliance curves and all 20 reflex curves. The summary values,
				// the 20 reflex levels and results, the sensitivity and the firmware version are
				// reset to 0 below.
				T1.LeftCompl.ComplCurve.HexString = "";
				T1.RightCompl.ComplCurve.HexString = "";
				
				T1.LeftIpsi500Hz.ReflexCurve.HexString = "";
				T1.LeftIpsi1000Hz.ReflexCurve.HexString = "";
				T1.LeftIpsi2000Hz.ReflexCurve.HexString = "";
				T1.LeftIpsi3000Hz.ReflexCurve.HexString = "";
				T1.LeftIpsi4000Hz.ReflexCurve.HexString = "";
				
				T1.RightIpsi500Hz.ReflexCurve.HexString = "";
				T1.RightIpsi1000Hz.ReflexCurve.HexString = "";
				T1.RightIpsi2000Hz.ReflexCurve.HexString = "";
				T1.RightIpsi3000Hz.ReflexCurve.HexString = "";
				T1.RightIpsi4000Hz.ReflexCurve.HexString = "";
				
				T1.LeftContra500Hz.ReflexCurve.HexString = "";
				T1.LeftContra1000Hz.ReflexCurve.HexString = "";
				T1.LeftContra2000Hz.ReflexCurve.HexString = "";
				T1.LeftContra3000Hz.ReflexCurve.HexString = "";
				T1.LeftContra4000Hz.ReflexCurve.HexString = "";
				
				T1.RightContra500Hz.ReflexCurve.HexString = "";
				T1.RightContra1000Hz.ReflexCurve.HexString = "";
				T1.RightContra2000Hz.ReflexCurve.HexString = "";
				T1.RightContra3000Hz.ReflexCurve.HexString = "";
				T1.RightContra4000Hz.ReflexCurve.HexString = "";
				
				T1.LeftCompl.Pressure = 0;
				T1.RightCompl.Pressure = 0;
				T1.LeftCompl.EarVolume = 0;
				T1.RightCompl.EarVolume = 0;
				T1.LeftCompl.TympWidth = 0;
				T1.RightCompl.TympWidth = 0;
				
				T1.LeftCompl.Compliance = 0;
				T1.RightCompl.Compliance = 0;
				
				T1.LeftIpsi500Hz.ReflexLevel = 0;
				T1.LeftIpsi1000Hz.ReflexLevel = 0;
				T1.LeftIpsi2000Hz.ReflexLevel = 0;
				T1.LeftIpsi3000Hz.ReflexLevel = 0;
				T1.LeftIpsi4000Hz.ReflexLevel = 0;
				T1.LeftContra500Hz.ReflexLevel = 0;
				T1.LeftContra1000Hz.ReflexLevel = 0;
				T1.LeftContra2000Hz.ReflexLevel = 0;
				T1.LeftContra3000Hz.ReflexLevel = 0;
				T1.LeftContra4000Hz.ReflexLevel = 0;
				T1.RightIpsi500Hz.ReflexLevel = 0;
				T1.RightIpsi1000Hz.ReflexLevel = 0;
				T1.RightIpsi2000Hz.ReflexLevel = 0;
				T1.RightIpsi3000Hz.ReflexLevel = 0;
				T1.RightIpsi4000Hz.ReflexLevel = 0;
				T1.RightContra500Hz.ReflexLevel = 0;
				T1.RightContra1000Hz.ReflexLevel = 0;
				T1.RightContra2000Hz.ReflexLevel = 0;
				T1.RightContra3000Hz.ReflexLevel = 0;
				T1.RightContra4000Hz.ReflexLevel = 0;
				
				//Clear of Reflex results
				T1.LeftIpsi500Hz.ReflexResult = 0;
				T1.LeftIpsi1000Hz.ReflexResult = 0;
				T1.LeftIpsi2000Hz.ReflexResult = 0;
				T1.LeftIpsi3000Hz.ReflexResult = 0;
				T1.LeftIpsi4000Hz.ReflexResult = 0;
				T1.LeftContra500Hz.ReflexResult = 0;
				T1.LeftContra1000Hz.ReflexResult = 0;
				T1.LeftContra2000Hz.ReflexResult = 0;
				T1.LeftContra3000Hz.ReflexResult = 0;
				T1.LeftContra4000Hz.ReflexResult = 0;
				T1.RightIpsi500Hz.ReflexResult = 0;
				T1.RightIpsi1000Hz.ReflexResult = 0;
				T1.RightIpsi2000Hz.ReflexResult = 0;
				T1.RightIpsi3000Hz.ReflexResult = 0;
				T1.RightIpsi4000Hz.ReflexResult = 0;
				T1.RightContra500Hz.ReflexResult = 0;
				T1.RightContra1000Hz.ReflexResult = 0;
				T1.RightContra2000Hz.ReflexResult = 0;
				T1.RightContra3000Hz.ReflexResult = 0;
				T1.RightContra4000Hz.ReflexResult = 0;
				T1.ReflexSensitivity = 0;
				
				T1.FirmwareVersion = 0;
				
				// Clear Display
				TGE.BitBlip_only_Reflex_500Hz(true,true);
				// Each per-frequency reflex area is cleared for both ears, then the tympanogram
				// area, before a final refresh of both ears.
				TGE.BitBlip_only_Reflex_1000Hz(true,true);
				TGE.BitBlip_only_Reflex_2000Hz(true,true);
				TGE.BitBlip_only_Reflex_3000Hz(true,true);
				TGE.BitBlip_only_Reflex_4000Hz(true,true);
				TGE.BitBlip_only_tymp(true,true);
				TGE.refresh_Tympanogram(true,true);
			}		// Clear_All Enabled
		}
		
		
		/// <summary>
		/// Steps the stimulus 0, 1, 2, 3 and back to 0, then sends it with G0.Execute. This needs
		/// reflex tests enabled and the button enabled and visible. A value outside 0 to 3 is left
		/// unchanged but is still sent.
		/// </summary>
		private void button_Stim_Click(object sender, System.EventArgs e)
		{
			if ((SetupManager.GetInstance.AdvancedSettings.DisableReflexTests==false) && (button_Stimulus.Enabled == true) && (button_Stimulus.Visible == true))
			{
				
				switch(usb200.M100.G0.Stimulus.Value)
				{
					case 0:
						usb200.M100.G0.Stimulus.Value = 1;
						break;
					case 1:
						usb200.M100.G0.Stimulus.Value = 2;
						break;
					case 2:
						usb200.M100.G0.Stimulus.Value = 3;
						break;
					case 3:
						usb200.M100.G0.Stimulus.Value = 0;
						break;
				}
				usb200.M100.G0.Execute();
			}
		}
		
		/// <summary>
		/// Toggles the probe ear: 0 becomes 1, and any other value becomes 0. It then sends the
		/// value with G0.Execute.
		/// </summary>
		private void button_Probe_LR_Click(object sender, System.EventArgs e)
		{
			if ((button_Probe_LR.Enabled == true) && (button_Probe_LR.Visible == true))
			{
				
				if  (usb200.M100.G0.ProbeEar.Value==0)	
				{
					usb200.M100.G0.ProbeEar.Value = 1;
				}
				else
				{
					usb200.M100.G0.ProbeEar.Value = 0;
				}
				usb200.M100.G0.Execute();
			}
		}
		
		/// <summary>
		/// Sends Action 1 and swaps to the mode panel with the settings icon and item 976. The
		/// normal panel returns when a completion flag reaches ModeComplete_OnValOn.
		/// </summary>
		private void button_setup_Click(object sender, System.EventArgs e)
		{
			if ((button_setup.Enabled == true) && (button_setup.Visible == true))
			{
				
				usb200.M100.G1.Action.Value = 1;	    //Setting Mode
				usb200.M100.G1.Execute();	        // Execute with the current settings.
				panel_normalControl.Visible = false;
				pictureBox_mode.Image = AudioConsole.Properties.Resources.settings3;

                label_mode.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(976);//"Settings Mode";
				panel_mode.Visible = true;
			}
		}
		
		/// <summary>
		/// Sends two commands in sequence: first Action 7 together with the icon name and the
		/// dialog text from item 977, then Action 2. The icon and text are set before the first
		/// Execute so that they go with it.
		/// </summary>
		private void button_PrintOut_Click(object sender, System.EventArgs e)
		{
			if ((button_PrintOut.Enabled == true) && (button_PrintOut.Visible == true))
			{
				
				usb200.M100.G1.Action.Value = 7;	    //Printing Mode
				usb200.M100.G1.IconBitmapName.Value = "prntaud";
				usb200.M100.G1.DialogText.Value = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(977);
				
				usb200.M100.G1.Execute();	        // Execute in printing mode
				usb200.M100.G1.Action.Value = 2;    //Run Printing Mode
				usb200.M100.G1.Execute();	        // Execute with the current settings.
				panel_normalControl.Visible = false;
				pictureBox_mode.Image = AudioConsole.Properties.Resources.printer;
				label_mode.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(978);//"Printing..";
				panel_mode.Visible = true;
			}
		}
		
		/// <summary>
		/// Sends Action 4 and shows the mode panel with the calibration icon and item 979 until a
		/// completion flag arrives.
		/// </summary>
		private void button_cavityCalibration_Click(object sender, System.EventArgs e)
		{
			if ((button_cavityCalibration.Enabled == true) && (button_cavityCalibration.Visible == true))
			{
				
				usb200.M100.G1.Action.Value = 4;	    //Calibration Mode
				usb200.M100.G1.Execute();	        // Execute with the current settings.
				panel_normalControl.Visible = false;
				pictureBox_mode.Image = AudioConsole.Properties.Resources.cavityCalibration;
				label_mode.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(979);//"Cavity calibration";
				panel_mode.Visible = true;
			}
		}
		
		/// <summary>
		/// Draws the stimulus level marker and the result indicator for every combination of the
		/// five frequency indexes, both ears, ipsi and contra (40 calls), then refreshes once.
		/// </summary>
		private void button10_Click(object sender, System.EventArgs e)
		{
			for(int _actTest=0;_actTest<5;_actTest++)
			{
				TGE.Nativ_DrawReflex_StimuliLevel(true,false,0,_actTest);
				TGE.Nativ_DrawReflex_StimuliLevel(false,true,0,_actTest);
				TGE.Nativ_DrawReflex_StimuliLevel(true,false,1,_actTest);
				TGE.Nativ_DrawReflex_StimuliLevel(false,true,1,_actTest);
				TGE.Nativ_DrawReflex_Indicator(true,false,0,_actTest);
				TGE.Nativ_DrawReflex_Indicator(false,true,0,_actTest);
				TGE.Nativ_DrawReflex_Indicator(true,false,1,_actTest);
				TGE.Nativ_DrawReflex_Indicator(false,true,1,_actTest);
			}
			MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_PictureBoxRefresh();
		}
		
		
		
		/// <summary>
		/// Writes the 20 ReflexResultBool values of the session tympanogram to the console, grouped
		/// as contra left, contra right, ipsi left and ipsi right.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			Console.WriteLine("LeftContraReflexDetectedAt500: " + SessionManager.GetInstance.T1.LeftContra500Hz.ReflexResultBool);
			Console.WriteLine("LeftContraReflexDetectedAt1000: " + SessionManager.GetInstance.T1.LeftContra1000Hz.ReflexResultBool);
			Console.WriteLine("LeftContraReflexDetectedAt2000: " + SessionManager.GetInstance.T1.LeftContra2000Hz.ReflexResultBool);
			Console.WriteLine("LeftContraReflexDetectedAt3000: " + SessionManager.GetInstance.T1.LeftContra3000Hz.ReflexResultBool);
			Console.WriteLine("LeftContraReflexDetectedAt4000: " + SessionManager.GetInstance.T1.LeftContra4000Hz.ReflexResultBool);
			
			Console.WriteLine("RightContraReflexDetectedAt500: " + SessionManager.GetInstance.T1.RightContra500Hz.ReflexResultBool);
			Console.WriteLine("RightContraReflexDetectedAt1000: " + SessionManager.GetInstance.T1.RightContra1000Hz.ReflexResultBool);
			Console.WriteLine("RightContraReflexDetectedAt2000: " + SessionManager.GetInstance.T1.RightContra2000Hz.ReflexResultBool);
			Console.WriteLine("RightContraReflexDetectedAt3000: " + SessionManager.GetInstance.T1.RightContra3000Hz.ReflexResultBool);
			Console.WriteLine("RightContraReflexDetectedAt4000: " + SessionManager.GetInstance.T1.RightContra4000Hz.ReflexResultBool);
			
			Console.WriteLine("LeftIpsiReflexDetectedAt500: " + SessionManager.GetInstance.T1.LeftIpsi500Hz.ReflexResultBool);
			Console.WriteLine("LeftIpsiReflexDetectedAt1000: " + SessionManager.GetInstance.T1.LeftIpsi1000Hz.ReflexResultBool);
			Console.WriteLine("LeftIpsiReflexDetectedAt2000: " + SessionManager.GetInstance.T1.LeftIpsi2000Hz.ReflexResultBool);
			Console.WriteLine("LeftIpsiReflexDetectedAt3000: " + SessionManager.GetInstance.T1.LeftIpsi3000Hz.ReflexResultBool);
			Console.WriteLine("LeftIpsiReflexDetectedAt4000: " + SessionManager.GetInstance.T1.LeftIpsi4000Hz.ReflexResultBool);
			
			Console.WriteLine("RightIpsiReflexDetectedAt500: " + SessionManager.GetInstance.T1.RightIpsi500Hz.ReflexResultBool);
			Console.WriteLine("RightIpsiReflexDetectedAt1000: " + SessionManager.GetInstance.T1.RightIpsi1000Hz.ReflexResultBool);
			Console.WriteLine("RightIpsiReflexDetectedAt2000: " + SessionManager.GetInstance.T1.RightIpsi2000Hz.ReflexResultBool);
			Console.WriteLine("RightIpsiReflexDetectedAt3000: " + SessionManager.GetInstance.T1.RightIpsi3000Hz.ReflexResultBool);
			Console.WriteLine("RightIpsiReflexDetectedAt4000: " + SessionManager.GetInstance.T1.RightIpsi4000Hz.ReflexResultBool);
		}
		
		private void button12_Click(object sender, System.EventArgs e)
		{
			// Only repaints the tympanogram picture box.
			MainForm.GetInstance.RightControl.TympanogramDisplayControl.Nativ_PictureBoxRefresh();
		}
		
		/// <summary>
		/// Requests stored curves one at a time for the entry in My_Current_Tymp. The order is 10
		/// and 20 for left and right compliance, 30 to 120 for contra left and right at 500 to 4000
		/// Hz, 130 to 220 for ipsi in the same order, and then 1000. A state whose curve is absent
		/// recurses straight to the next state, so one call can walk many states.
		/// </summary>
		private void StateMachine_GetTympCurvs(int _state)
		{
			if (StateMachine_GetTympCurvs_Activ==true)
			{
			// Local switch for the console trace lines below; it is false, so those lines are
			// skipped.
			bool Debug_Us=false;
				
			// Each call resets the request: Function 1, the record ID, and both measure bit sets
			// cleared with SetBoolsFromShort(0). A request therefore carries only the one curve
			// bit that its state sets.
			usb200.M100.G20.Function.Value = 1;	    // Transmit Unit to PC
			usb200.M100.G20.RecordID.Value = My_Current_Tymp.RecordID;
			usb200.M100.G20.MeasuresL.SetBoolsFromShort(0);
			usb200.M100.G20.MeasuresR.SetBoolsFromShort(0);
			
			if (Debug_Us)
				Console.WriteLine("state: " + _state);
			
			// A state whose curve is present sends one request and returns. The chain continues
			// when the G3 or G4 handler reports that curve's end with the following state. A state
			// number with no case sets the fields above but sends nothing.
			switch (_state)
			{
				
				// COMPL
				case 10:
					if(My_Current_Tymp.MeasuresL.Compliance_Curve==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Compl kurve");
						usb200.M100.G20.MeasuresL.Compliance_Curve=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(20);
					}
					break;
				case 20:
					if (My_Current_Tymp.MeasuresR.Compliance_Curve==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Compl kurve");
						usb200.M100.G20.MeasuresR.Compliance_Curve=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(30);
					}
						break;
					
				// CONTRA
				case 30:
					if(My_Current_Tymp.MeasuresL.Contra_Curve_500==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Contra 500 kurve");
						usb200.M100.G20.MeasuresL.Contra_Curve_500=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(40);
					}
					break;
				case 40:
					if (My_Current_Tymp.MeasuresR.Contra_Curve_500==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Contra 500 kurve");
						usb200.M100.G20.MeasuresR.Contra_Curve_500=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(50);
					}
					break;
					
				case 50:
					if(My_Current_Tymp.MeasuresL.Contra_Curve_1000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Contra 1000 kurve");
						usb200.M100.G20.MeasuresL.Contra_Curve_1000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(60);
					}
					break;
				case 60:
					if (My_Current_Tymp.MeasuresR.Contra_Curve_1000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Contra 1000 kurve");
						usb200.M100.G20.MeasuresR.Contra_Curve_1000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(70);
					}
					break;
					
				case 70:
					if(My_Current_Tymp.MeasuresL.Contra_Curve_2000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Contra 2000 kurve");
						usb200.M100.G20.MeasuresL.Contra_Curve_2000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(80);
					}
					break;
				case 80:
					if (My_Current_Tymp.MeasuresR.Contra_Curve_2000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Contra 2000 kurve");
						usb200.M100.G20.MeasuresR.Contra_Curve_2000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(90);
					}
					break;
					
				case 90:
					if(My_Current_Tymp.MeasuresL.Contra_Curve_3000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Contra 3000 kurve");
						usb200.M100.G20.MeasuresL.Contra_Curve_3000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(100);
					}
					break;
				case 100:
					if (My_Current_Tymp.MeasuresR.Contra_Curve_3000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Contra 3000 kurve");
						usb200.M100.G20.MeasuresR.Contra_Curve_3000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(110);
					}
					break;
					
				case 110:
					if(My_Current_Tymp.MeasuresL.Contra_Curve_4000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left Contra 4000 kurve");
						usb200.M100.G20.MeasuresL.Contra_Curve_4000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(120);
					}
					break;
				case 120:
					if (My_Current_Tymp.MeasuresR.Contra_Curve_4000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right Contra 4000 kurve");
						usb200.M100.G20.MeasuresR.Contra_Curve_4000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(130);
					}
					break;
					
				// IPSI
				case 130:
					if(My_Current_Tymp.MeasuresL.IPSI_Curve_500==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left IPSI 500 kurve");
						usb200.M100.G20.MeasuresL.IPSI_Curve_500=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(140);
					}
					break;
				case 140:
					if (My_Current_Tymp.MeasuresR.IPSI_Curve_500==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right IPSI 500 kurve");
						usb200.M100.G20.MeasuresR.IPSI_Curve_500=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(150);
					}
					break;
					
				case 150:
					if(My_Current_Tymp.MeasuresL.IPSI_Curve_1000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left IPSI 1000 kurve");
						usb200.M100.G20.MeasuresL.IPSI_Curve_1000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(160);
					}
					break;
				case 160:
					if (My_Current_Tymp.MeasuresR.IPSI_Curve_1000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right IPSI 1000 kurve");
						usb200.M100.G20.MeasuresR.IPSI_Curve_1000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(170);
					}
					break;
					
				case 170:
					if(My_Current_Tymp.MeasuresL.IPSI_Curve_2000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left IPSI 2000 kurve");
						usb200.M100.G20.MeasuresL.IPSI_Curve_2000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(180);
					}
					break;
				case 180:
					if (My_Current_Tymp.MeasuresR.IPSI_Curve_2000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right IPSI 2000 kurve");
						usb200.M100.G20.MeasuresR.IPSI_Curve_2000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(190);
					}
					break;
					
				case 190:
					if(My_Current_Tymp.MeasuresL.IPSI_Curve_3000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left IPSI 3000 kurve");
						usb200.M100.G20.MeasuresL.IPSI_Curve_3000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(200);
					}
					break;
				case 200:
					if (My_Current_Tymp.MeasuresR.IPSI_Curve_3000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right IPSI 3000 kurve");
						usb200.M100.G20.MeasuresR.IPSI_Curve_3000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(210);
					}
					break;
					
				case 210:
					if(My_Current_Tymp.MeasuresL.IPSI_Curve_4000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Left IPSI 4000 kurve");
						usb200.M100.G20.MeasuresL.IPSI_Curve_4000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(220);
					}
					break;
				case 220:
					if (My_Current_Tymp.MeasuresR.IPSI_Curve_4000==true)
					{
						if (Debug_Us)
						Console.WriteLine("Hent Right IPSI 4000 kurve");
						usb200.M100.G20.MeasuresR.IPSI_Curve_4000=true;
						usb200.M100.G20.Execute();
					}
					else
					{
						StateMachine_GetTympCurvs(1000);
					}
					break;

				// DONE
				case 1000:
				if (Debug_Us)
					Console.WriteLine("Done...");
					// The final state closes the gate, so later completion events no longer
					// advance the chain.
					StateMachine_GetTympCurvs_Activ=false;
					break;
				
			}
			}
		}
		
		/// <summary>
		/// Opens the import dialog modally. After a completed import it resets the panel to the
		/// ready state and stops the running test.
		/// </summary>
		private void btnTransmit_Click(object sender, System.EventArgs e)
		{
			// In tablet mode the main form stops being TopMost while the modal dialog is open. It
			// is set back only inside the CompletedImport branch, so after a cancelled import it
			// stays false.
			if (AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.TabletMode)
				AudioConsole.Presentation.Forms.MainForm.GetInstance.TopMost = false;

			ImportMeasurementsFromDevice im = new ImportMeasurementsFromDevice(false,MeasureTypes.ImpedanceSession);	
			im.ShowDialog();
			
			if (im.CompletedImport)
			{
				// This matches the reset in Ready_OnValChange, except that the stimulus and
				// transmit buttons are enabled without checking the setup or feature flags.
				Testing_Reflex = false;
				Testing_Compliance = false;
				DisplayStatus.TextString = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(969);
				Statusdisplay_label_line2.Text = "";
				button_Stimulus.Enabled = true;
				button_Probe_LR.Enabled = true;
				button_clear_All.Enabled = true;
				button_PrintOut.Enabled = true;
				button_setup.Enabled =true;
				button_cavityCalibration.Enabled = true;
				btnTransmit.Enabled=true;
				usb200.M100.G100.RemoveProbe.Value=false;
				Draw_assistant();
				// StopTest runs only for the DEFAULT interface or the second interface value that
				// button3_Click also handles.
				if (SetupManager.GetInstance.ProgramInterface==ProgramInterfaces.DEFAULT || SetupManager.GetInstance.ProgramInterface==ProgramInterfaces.NOAH)
				MainForm.GetInstance.LeftControl.StopTest();
				if (AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.TabletMode)
					AudioConsole.Presentation.Forms.MainForm.GetInstance.TopMost = true;
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer component container; the base class then
			// disposes the child controls.
			if( disposing )
			{
				if(components != null)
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel_normalControl = new System.Windows.Forms.Panel();
			this.btnTransmit = new System.Windows.Forms.Button();
			this.button_cavityCalibration = new System.Windows.Forms.Button();
			this.Statusdisplay_label_line2 = new System.Windows.Forms.Label();
			this.button_PrintOut = new System.Windows.Forms.Button();
			this.button_setup = new System.Windows.Forms.Button();
			this.DisplayStatus = new AudioConsole.Presentation.UserControls.GlossyDisplay();
			this.glossyDisplay1 = new AudioConsole.Presentation.UserControls.GlossyDisplay();
			this.button_Stimulus = new CustomPbar.GlossyButton();
			this.button_Probe_LR = new CustomPbar.GlossyButton();
			this.button_clear_All = new System.Windows.Forms.Button();
			this.pictureBox_assistant = new System.Windows.Forms.PictureBox();
			this.panel_mode = new System.Windows.Forms.Panel();
			this.pictureBoxCavity = new System.Windows.Forms.PictureBox();
			this.label_mode = new System.Windows.Forms.Label();
			this.pictureBox_mode = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel_normalControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_assistant)).BeginInit();
			this.panel_mode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCavity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_mode)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(29, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(317, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Status:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(680, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(297, 13);
			this.label2.TabIndex = 30;
			this.label2.Text = "Probe Frequency:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel_normalControl
			// 
			this.panel_normalControl.Controls.Add(this.pictureBox_assistant);
			this.panel_normalControl.Controls.Add(this.btnTransmit);
			this.panel_normalControl.Controls.Add(this.button_cavityCalibration);
			this.panel_normalControl.Controls.Add(this.Statusdisplay_label_line2);
			this.panel_normalControl.Controls.Add(this.button_PrintOut);
			this.panel_normalControl.Controls.Add(this.button_setup);
			this.panel_normalControl.Controls.Add(this.label2);
			this.panel_normalControl.Controls.Add(this.DisplayStatus);
			this.panel_normalControl.Controls.Add(this.glossyDisplay1);
			this.panel_normalControl.Controls.Add(this.button_Stimulus);
			this.panel_normalControl.Controls.Add(this.button_Probe_LR);
			this.panel_normalControl.Controls.Add(this.button_clear_All);
			this.panel_normalControl.Controls.Add(this.label1);
			this.panel_normalControl.Location = new System.Drawing.Point(0, 0);
			this.panel_normalControl.Name = "panel_normalControl";
			this.panel_normalControl.Size = new System.Drawing.Size(1012, 186);
			this.panel_normalControl.TabIndex = 34;
			// 
			// btnTransmit
			// 
			this.btnTransmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTransmit.Enabled = false;
			this.btnTransmit.Image = global::AudioConsole.Properties.Resources.transmitTSM400;
			this.btnTransmit.Location = new System.Drawing.Point(916, 117);
			this.btnTransmit.Name = "btnTransmit";
			this.btnTransmit.Size = new System.Drawing.Size(61, 54);
			this.btnTransmit.TabIndex = 36;
			this.btnTransmit.UseVisualStyleBackColor = true;
			this.btnTransmit.Click += new System.EventHandler(this.btnTransmit_Click);
			// 
			// button_cavityCalibration
			// 
			this.button_cavityCalibration.Image = global::AudioConsole.Properties.Resources.cavityCalibration;
			this.button_cavityCalibration.Location = new System.Drawing.Point(857, 117);
			this.button_cavityCalibration.Name = "button_cavityCalibration";
			this.button_cavityCalibration.Size = new System.Drawing.Size(60, 54);
			this.button_cavityCalibration.TabIndex = 35;
			this.button_cavityCalibration.UseVisualStyleBackColor = true;
			this.button_cavityCalibration.Click += new System.EventHandler(this.button_cavityCalibration_Click);
			// 
			// Statusdisplay_label_line2
			// 
			this.Statusdisplay_label_line2.BackColor = System.Drawing.Color.Black;
			this.Statusdisplay_label_line2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Statusdisplay_label_line2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.Statusdisplay_label_line2.Location = new System.Drawing.Point(32, 78);
			this.Statusdisplay_label_line2.Name = "Statusdisplay_label_line2";
			this.Statusdisplay_label_line2.Size = new System.Drawing.Size(308, 21);
			this.Statusdisplay_label_line2.TabIndex = 34;
			this.Statusdisplay_label_line2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// button_PrintOut
			// 
			this.button_PrintOut.Image = global::AudioConsole.Properties.Resources.printer;
			this.button_PrintOut.Location = new System.Drawing.Point(679, 117);
			this.button_PrintOut.Name = "button_PrintOut";
			this.button_PrintOut.Size = new System.Drawing.Size(60, 54);
			this.button_PrintOut.TabIndex = 33;
			this.button_PrintOut.UseVisualStyleBackColor = true;
			this.button_PrintOut.Click += new System.EventHandler(this.button_PrintOut_Click);
			// 
			// button_setup
			// 
			this.button_setup.Image = global::AudioConsole.Properties.Resources.settings3;
			this.button_setup.Location = new System.Drawing.Point(738, 117);
			this.button_setup.Name = "button_setup";
			this.button_setup.Size = new System.Drawing.Size(60, 54);
			this.button_setup.TabIndex = 32;
			this.button_setup.UseVisualStyleBackColor = true;
			this.button_setup.Click += new System.EventHandler(this.button_setup_Click);
			// 
			// DisplayStatus
			// 
			this.DisplayStatus.BackColor = System.Drawing.Color.Black;
			this.DisplayStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DisplayStatus.DisplayMode = 0;
			this.DisplayStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayStatus.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayStatus.ForeColor = System.Drawing.Color.White;
			this.DisplayStatus.Location = new System.Drawing.Point(29, 22);
			this.DisplayStatus.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.DisplayStatus.Name = "DisplayStatus";
			this.DisplayStatus.PenColor = System.Drawing.Color.Aqua;
			this.DisplayStatus.Size = new System.Drawing.Size(313, 86);
			this.DisplayStatus.TabIndex = 29;
			this.DisplayStatus.Text_HL_SPL = "";
			this.DisplayStatus.Text_RightAnswer = "66";
			this.DisplayStatus.Text_WrongAnswer = "88";
			this.DisplayStatus.TextString = "Blocked";
			this.DisplayStatus.UseRoundedCorners = true;
			// 
			// glossyDisplay1
			// 
			this.glossyDisplay1.BackColor = System.Drawing.Color.Black;
			this.glossyDisplay1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.glossyDisplay1.DisplayMode = 0;
			this.glossyDisplay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.glossyDisplay1.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
			this.glossyDisplay1.ForeColor = System.Drawing.Color.White;
			this.glossyDisplay1.Location = new System.Drawing.Point(679, 22);
			this.glossyDisplay1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.glossyDisplay1.Name = "glossyDisplay1";
			this.glossyDisplay1.PenColor = System.Drawing.Color.Aqua;
			this.glossyDisplay1.Size = new System.Drawing.Size(298, 86);
			this.glossyDisplay1.TabIndex = 28;
			this.glossyDisplay1.Text_HL_SPL = "";
			this.glossyDisplay1.Text_RightAnswer = "66";
			this.glossyDisplay1.Text_WrongAnswer = "88";
			this.glossyDisplay1.TextString = "226 Hz";
			this.glossyDisplay1.UseRoundedCorners = true;
			// 
			// button_Stimulus
			// 
			this.button_Stimulus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(165)))), ((int)(((byte)(229)))));
			this.button_Stimulus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.button_Stimulus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.button_Stimulus.BtnText = "Stimulus: IPSI";
			this.button_Stimulus.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(165)))), ((int)(((byte)(229)))));
			this.button_Stimulus.Location = new System.Drawing.Point(186, 117);
			this.button_Stimulus.Margin = new System.Windows.Forms.Padding(4);
			this.button_Stimulus.Name = "button_Stimulus";
			this.button_Stimulus.Size = new System.Drawing.Size(156, 54);
			this.button_Stimulus.TabIndex = 27;
			this.button_Stimulus.OnClick += new System.EventHandler(this.button_Stim_Click);
			// 
			// button_Probe_LR
			// 
			this.button_Probe_LR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(165)))), ((int)(((byte)(229)))));
			this.button_Probe_LR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.button_Probe_LR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.button_Probe_LR.BtnText = "Probe: Left";
			this.button_Probe_LR.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(165)))), ((int)(((byte)(229)))));
			this.button_Probe_LR.Location = new System.Drawing.Point(29, 117);
			this.button_Probe_LR.Margin = new System.Windows.Forms.Padding(4);
			this.button_Probe_LR.Name = "button_Probe_LR";
			this.button_Probe_LR.Size = new System.Drawing.Size(156, 54);
			this.button_Probe_LR.TabIndex = 26;
			this.button_Probe_LR.OnClick += new System.EventHandler(this.button_Probe_LR_Click);
			// 
			// button_clear_All
			// 
			this.button_clear_All.Image = global::AudioConsole.Properties.Resources.delete21;
			this.button_clear_All.Location = new System.Drawing.Point(798, 117);
			this.button_clear_All.Name = "button_clear_All";
			this.button_clear_All.Size = new System.Drawing.Size(60, 54);
			this.button_clear_All.TabIndex = 22;
			this.button_clear_All.UseVisualStyleBackColor = true;
			this.button_clear_All.Click += new System.EventHandler(this.button_clear_All_Click);
			// 
			// pictureBox_assistant
			// 
			this.pictureBox_assistant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_assistant.Location = new System.Drawing.Point(359, 3);
			this.pictureBox_assistant.Name = "pictureBox_assistant";
			this.pictureBox_assistant.Size = new System.Drawing.Size(310, 165);
			this.pictureBox_assistant.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_assistant.TabIndex = 5;
			this.pictureBox_assistant.TabStop = false;
			this.pictureBox_assistant.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_assistant_Paint);
			// 
			// panel_mode
			// 
			this.panel_mode.Controls.Add(this.pictureBoxCavity);
			this.panel_mode.Controls.Add(this.label_mode);
			this.panel_mode.Controls.Add(this.pictureBox_mode);
			this.panel_mode.Controls.Add(this.label3);
			this.panel_mode.Location = new System.Drawing.Point(0, 191);
			this.panel_mode.Name = "panel_mode";
			this.panel_mode.Size = new System.Drawing.Size(945, 186);
			this.panel_mode.TabIndex = 35;
			// 
			// pictureBoxCavity
			// 
			this.pictureBoxCavity.Location = new System.Drawing.Point(16, 53);
			this.pictureBoxCavity.Name = "pictureBoxCavity";
			this.pictureBoxCavity.Size = new System.Drawing.Size(104, 55);
			this.pictureBoxCavity.TabIndex = 4;
			this.pictureBoxCavity.TabStop = false;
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
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(31, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "label3";
			// 
			// TSM200ControlPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_mode);
			this.Controls.Add(this.panel_normalControl);
			this.Name = "TSM200ControlPanel";
			this.Size = new System.Drawing.Size(1013, 382);
			this.Load += new System.EventHandler(this.TSM200ControlPanel_Load);
			this.panel_normalControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_assistant)).EndInit();
			this.panel_mode.ResumeLayout(false);
			this.panel_mode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCavity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_mode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Designer container, released in Dispose; the fields below are created in
		/// InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox_assistant;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_clear_All;
		/// <summary>
		/// Its OnClick is wired to button_Probe_LR_Click in InitializeComponent; ProbeEar_OnChanged
		/// sets its text and colour.
		/// </summary>
		private CustomPbar.GlossyButton button_Probe_LR;
		/// <summary>
		/// Its OnClick is wired to button_Stim_Click; Stimulus_OnChanged sets its text and colour,
		/// and several handlers enable or disable it.
		/// </summary>
		private CustomPbar.GlossyButton button_Stimulus;
		private GlossyDisplay glossyDisplay1;
		/// <summary>
		/// Main status text, set by the Ready, testing, leak, blocked, remove-probe and reflex
		/// handlers through TextString.
		/// </summary>
		private GlossyDisplay DisplayStatus;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_setup;
		private System.Windows.Forms.Button button_PrintOut;
		private System.Windows.Forms.Panel panel_normalControl;
		private System.Windows.Forms.Panel panel_mode;
		private System.Windows.Forms.Label label_mode;
		private System.Windows.Forms.PictureBox pictureBox_mode;
		/// <summary>
		/// Second status line: G4_OnReflexValueReady fills it with frequency and level while a
		/// reflex curve starts, and other handlers blank it.
		/// </summary>
		private System.Windows.Forms.Label Statusdisplay_label_line2;
		private System.Windows.Forms.Button button_cavityCalibration;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Cavity level readout, docked to fill panel_mode on the first reading and drawn on by
		/// DrawCavitydebug.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxCavity;
		/// <summary>
		/// Enabled from the device feature set in StartUsbCon and Ready_OnValChange, disabled
		/// during compliance tests, and wired to btnTransmit_Click.
		/// </summary>
		private System.Windows.Forms.Button btnTransmit;
	}
}
