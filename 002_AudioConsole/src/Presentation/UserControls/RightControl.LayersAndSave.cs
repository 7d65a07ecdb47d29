/*
 * Toggles the audiogram and tympanogram overlay layers from a shared checkbox handler, and copies
 * the panel's text fields onto the displayed measure and writes it to the database. Each layer
 * toggle flips a flag in the user settings, redraws whichever graph engine belongs to the selected
 * tab, pushes the layout back through the settings manager, and then saves the config file. Saving
 * looks up the measure for the current display type, fills its custom fields, department, method,
 * reliability, notes and operator, and may stamp the notes with operator and time. The database
 * write happens only in finished mode with the default program interface.
 */
using System;
using System.Windows.Forms;

using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;


namespace AudioConsole.Presentation.UserControls
{
	/// <remarks>
	/// !!!!!!!!
	/// 
	/// This was used to display the graph on one tab. In 2019 we introduced a second tab for the purpose of displaying 
	/// Weber Test responses so in this code there's some duplication, which could with some work be removed (for instance
	/// we could use a class that handles the display for both objects). Duplication like this results in more auspicious 
	/// and hard to read, so when things are refactored it should be for the better! 
	/// 
	/// !!!!!!!!
	/// </remarks>
	public partial class RightControl : UserControl, IMultiLanguage
	{
		#region According to the key that was activated, set layers of the audiogram
		/// <summary>
		/// Shared click handler for every layer checkbox: the sender is compared by reference
		/// against each button field, and at most one branch runs.
		/// </summary>
		private void HandleLayerButtons ( object sender, EventArgs e )
		{
			// A sender that is not a NoFocusBorderCheckBox becomes null here, so no branch
			// matches, but the config file is still saved at the end.
			NoFocusBorderCheckBox _senderLabel = sender as NoFocusBorderCheckBox;

			// Maximum dB Line
			if ( _senderLabel == btnMaxDbLine )
			{
				// Each audiogram toggle follows the same order: flip the flag, redraw, then call
				// UpdateAudiogramLayout, so the redraw already sees the new flag before the layout
				// is pushed.
				UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine	= !UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine;

                // Only the engine of the selected tab is redrawn; with the Weber tab open, the
                // main audiogram display is not refreshed until something else refreshes it.
                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }
                
                // Hands the changed audiogram layout back to the settings manager; the file itself
                // is written once by SaveConfigFile after the branch chain.
                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Speech Banana
			else if ( _senderLabel == btnSpeechBanana )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana	= !UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }
				
				UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Year Graph
			else if ( _senderLabel == btnYearGraph )
			{
				// 0 = Deniz1974, 1 = ISO N
				if ( UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == 0 )
					UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph		= !UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph;

				// If YearGrabType is neither 0 nor 1, no flag changes, yet the redraw and layout
				// update below still run.
				if ( UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == 1 )
					UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN		= !UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN;

                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

				UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Merluzzi 1979
			else if ( _senderLabel == btnMerluzzi1979 )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979		= !UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Merluzzi 2002
			else if ( _senderLabel == btnMPB2002 )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi2002		= !UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi2002;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// 0 - 50 dB HL (Rainbow)
			else if ( _senderLabel == btnAnsi )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show	= !UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Tomatis Curve
			else if ( _senderLabel == btnTomatisCurve )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve		= !UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Symbols
			else if ( _senderLabel == btnSymbols )
			{
				// In tablet mode the main form's TopMost is cleared for the duration of the
				// symbols call and set back to true afterwards, not to whatever value it held
				// before.
				if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = false;
				ReportManager.GetInstance.HandleSymbolsButtonClick(0);
				if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = true;
			}
			// G20 Curve
			else if ( _senderLabel == btnG20Curve )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowG20					= !UserSettingsManager.GetInstance.AudiogramLayout.ShowG20;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Klockhoff
			else if ( _senderLabel == btnKlockhoff )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff			= !UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Sundhedsstyrrelsen
			else if ( _senderLabel == btnSundhedsstyrrelsen )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowSundhedstyrelsenGraph		= !UserSettingsManager.GetInstance.AudiogramLayout.ShowSundhedstyrelsenGraph;


                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}
			// Jerger/Liden
			else if ( _senderLabel == btnJerger )
			{
				// This branch alone changes the tympanogram layout, so it redraws the tympanogram
				// control and updates the tympanogram layout rather than the audiogram ones.
				UserSettingsManager.GetInstance.TympanogramLayout.ShowJerger			= !UserSettingsManager.GetInstance.TympanogramLayout.ShowJerger;
				_tympanogramDisplayControl.refresh_Tympanogram ();
				UserSettingsManager.GetInstance.UpdateTympanogramLayout ();
			}
			else if ( _senderLabel == btn_childrenslayer )
			{
				UserSettingsManager.GetInstance.AudiogramLayout.ShowChildrensLayer			= !UserSettingsManager.GetInstance.AudiogramLayout.ShowChildrensLayer;

                if (TabControl.SelectedTab == tabWeber)
                {
                    audioGraphicsEngineWeber.RefreshAll();

                }
                else
                {
                    _audiogramDisplayControl.RefreshAll();

                }

                UserSettingsManager.GetInstance.UpdateAudiogramLayout ();
			}

			// Runs after every branch, including the symbols branch that changed no setting, so
			// each click writes the config file.
			UserSettingsManager.GetInstance.SaveConfigFile ();
		}
		#endregion

		#region Save current Patient Data
		/// <summary>
		/// Event handler that delegates to SaveDataInternal, which other callers can use without
		/// event arguments.
		/// </summary>
		private void Save_Data ( object sender, EventArgs e )
		{
			SaveDataInternal ();
		}
		#endregion

        /// <summary>
        /// Shows or hides both device buttons together from one flag.
        /// </summary>
        public void ShowCheckForDeviceButton(bool _show)
        {
            button1.Visible = _show;
            button_checkForDevice.Visible = _show; 
        }

		public void SaveDataInternal ()
		{
			// The measure is chosen by the current display type; if none exists the method returns
			// without saving anything, including notes and custom fields.
			Measure measureObject = SessionManager.GetInstance.GetMeasureObject (SessionManager.GetInstance.DisplayMeasureType);

			if (measureObject != null)
			{
				#region Custom Fields
				// Without _promedico, custom fields come from the custom fields control and are
				// stored on the measure; with it, the current patient record is written through
				// the patient gateway and the measure's custom fields are left as they are.
				if ( !_promedico )
					measureObject.CustomFields = _customFieldsControl.GetCustomFields ();
				else
					PersistenceManager.GetInstance.GetPatientDBGateway().UpdatePatient(SessionManager.GetInstance.CurrentPatient);
				#endregion

				// The text fields are trimmed before being stored, so leading or trailing spaces
				// are never saved.
				measureObject.Department	         = Department.Trim ();
				measureObject.FirmSchool	         = FirmSchool.Trim ();
				measureObject.TestMethod	         = TestMethod.Trim ();
				measureObject.TestReliability        = TestReliability.Trim ();

				#region If append operator and time and date to notes is configured
				// Stamping happens only when the save flag is set, the setting is on, and notes
				// are non-empty; notes that are empty get no stamp.
				if ( _saveButtonPressed && UserSettingsManager.GetInstance.GeneralSettings.AppendOperatorAndTimeAndDateToNotes && Notes != String.Empty )
				{
					// Usecase: No CR on patient list. If data is saved the 2nd time (without switching doesnt add operator)
					System.Text.RegularExpressions.Regex r  = new System.Text.RegularExpressions.Regex (@"\s--[A-Za-z\s\'\.]+,\s[\d\-]+\s[\d\:]+");
					System.Text.RegularExpressions.Regex rr = new System.Text.RegularExpressions.Regex (@"\s--[\d\-]+\s[\d\:]+");
					
					// Before a new stamp is added, an old one at the end is removed so repeated
					// saves do not pile up stamps. The first pattern matches the form " --Name,
					// YYYY-MM-DD hh:mm:ss" and the second the form without a name, " --YYYY-MM-DD
					// hh:mm:ss".
					System.Text.RegularExpressions.MatchCollection m  = r.Matches(Notes);
					System.Text.RegularExpressions.MatchCollection mm = rr.Matches (Notes);

					// Both match lists are taken from the notes before any removal; each loop
					// stops at the first match the trimmed notes end with.
					if (m.Count > 0)
					{
						foreach (System.Text.RegularExpressions.Match curMatch in m)
						{
							if (Notes.Trim().EndsWith(curMatch.Value))
							{
								// String.Replace removes every occurrence of the matched text in
								// the notes, not only the trailing one.
								Notes = Notes.Replace (curMatch.Value, String.Empty);
								break;
							}
						}
					}

					if (mm.Count > 0)
					{
						foreach (System.Text.RegularExpressions.Match curMatch in mm)
						{
							if (Notes.Trim().EndsWith(curMatch.Value))
							{
								Notes = Notes.Replace (curMatch.Value, String.Empty);
								break;
							}
						}
					}

					// Each part is zero-padded to two digits, so month 3 becomes "03" and minute 7
					// becomes "07", giving a stamp such as YYYY-MM-DD 09:05:03.
					string currMonth = DateTime.Now.Month < 10 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString ();
					string currDay = DateTime.Now.Day < 10 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString ();
					string currHour = DateTime.Now.Hour < 10 ? "0" + DateTime.Now.Hour.ToString() : DateTime.Now.Hour.ToString ();
					string currMinute = DateTime.Now.Minute < 10 ? "0" + DateTime.Now.Minute.ToString() : DateTime.Now.Minute.ToString();
					string currSecond = DateTime.Now.Second < 10 ? "0" + DateTime.Now.Second.ToString() : DateTime.Now.Second.ToString();
					string currentDate = DateTime.Now.Year + "-" + currMonth + "-" + currDay + " " + currHour + ":" + currMinute + ":" + currSecond;

					string seperator = " --";

					// The operator name and a comma are put in the stamp only when the current
					// operator ID is not "999"; otherwise the stamp holds the date and time alone,
					// the form the second pattern strips.
					if ( SessionManager.GetInstance.CurrentOperator.ID != "999" )
						seperator += SessionManager.GetInstance.CurrentOperator.Name.ToString () + ", ";

					seperator += currentDate;

					// The notes are trimmed before the stamp is joined on, so the stamp's leading
					// space is the only gap between text and stamp.
					Notes = Notes.Trim () + seperator;

					// Clearing the flag means a later call stamps again only if the flag has been
					// set once more.
					_saveButtonPressed = false;
				}
				#endregion

				// From here on the values live on the measure object; persisting them depends on
				// the state check below.
				measureObject.Notes			= Notes.Trim ();
				measureObject.OperatorName	= OperatorName.Trim ();

				// In any other program state or interface, the edits remain only on the in-memory
				// measure.
				if ( SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode && SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT )
				{
					switch ( SessionManager.GetInstance.DisplayMeasureType )
					{
						// Audio and speech sessions both go through the audio session gateway and
						// pass A1, not the measureObject fetched above.
						case MeasureTypes.AudioSession:
						case MeasureTypes.SpeechSession:
							PersistenceManager.GetInstance.GetAudioSessionDBGateway().UpdateAudioSession(SessionManager.GetInstance.A1);
							break;
						// Impedance sessions save T1 through the tympanogram gateway; any other
						// display type falls through the switch with no database write.
						case MeasureTypes.ImpedanceSession:
							PersistenceManager.GetInstance.GetTympanogramDBGateway().UpdateTympanogram(SessionManager.GetInstance.T1);
							break;
					}
				}
			}
		}
	}
}
