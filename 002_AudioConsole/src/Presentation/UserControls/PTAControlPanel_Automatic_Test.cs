/*
 * Runs the automatic pure-tone test as a state machine in AutStateTest, which picks a procedure
 * from the DefaultTest setting and then acts on the shared State field. The method is re-entered
 * from AutTestT1 timer ticks, from radioResponse events carrying "ResponseOn" or "ResponseOff",
 * and from the close event of the wrong-response warning form. Each call checks the sender and
 * then changes State, arms the timer, or calls an AutStateTest overload to go on at once. Every
 * procedure walks AutTestTable from index 0: state 2 loads an entry and its start level, the
 * middle states schedule and present the tone and react to a response or its absence, and state 16
 * moves to the next entry or ends the run in state 99. Results go into each entry's Staus, which
 * is stored back in AutTestTable and redrawn by DrawTestsekvens, while dBlevel, T1DataSet and
 * AutTesTableIndexState carry the test from one call to the next.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using AudioConsole.Presentation;
using AudioConsole.Persistence.Gateways.Interface;

namespace AudioConsole.Presentation.UserControls
{
	public partial class PTAControlPanel : System.Windows.Forms.UserControl, IMultiLanguage
	{

		/// <summary>
		/// Single entry point for every step of the automatic test. sender tells which source
		/// called (AutTestT1, radioResponse or InfoMessageForm), and command carries "ResponseOn"
		/// or "ResponseOff" for response events; any other command leaves the response branches
		/// untaken. Steps that need no outside event continue at once through the AutStateTest
		/// overloads, so one external call can run several states in a row before returning.
		/// </summary>
		private void AutStateTest(object sender, System.EventArgs e, string command)
		{
			// DefaultTest picks the procedure: 0, 1, 3 and 4 share the first branch, 2 keeps a
			// memory of response levels, 5 and 6 place symbols as they go, and 7 adds pretest and
			// retest passes. Any other value matches no case and the call does nothing.
			switch (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest)
			{
				case 0: //HGH_3_2 Weighted Thresholds
				case 1: //HGH_3_2 Weighted Normative Values
				case 3: //HGH_ASHA_modified3_2_19
				case 4: //HGH_ASHA_modified3_2_19
					// Per table entry this branch runs 2, 3, 4, 6, 7, then either 9 and 10 on a
					// response or 8 on a miss, and finally 16; state 8 loops back to 3 with a
					// higher level.
					switch (State)
					{
						// State 1 clears the session state, the cancel flag and the table index,
						// so a new run always starts at entry 0.
						case 1:  //fresh start
							AutoTest_SessionState = ATestSessionState.None;
							AutTestCancel = false;
							AutTesTableIndexState = 0;
							State = 2;
							AutStateTest();
							break;

						case 2:  // begin new frequency with new level

							// 0 and 1 start every frequency at a fixed 20 dB, while 3 and 4 start
							// at the configured StartLevelDB.
							switch (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest) //76
							{
								case 0: //HGH_3_2 Weighted Thresholds
								case 1: //HGH_3_2 Weighted Normative Values
									dBlevel = 20;
									break;
								case 3: //HGH_ASHA_modified3_2_19
								case 4: //HGH_ASHA_modified3_2_19
									dBlevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
									break;
							}//switch

							//Reset the staus for the selected frequency
							T1DataSet = (TestDataSet)AutTestTable[AutTesTableIndexState];
							freqIndex = T1DataSet.Freq;
							leftrightIndex = T1DataSet.leftRight;
							DrawTestsekvens();
							// DoEvents lets the redrawn test sequence paint before the next step
							// is scheduled.
							System.Windows.Forms.Application.DoEvents();
							listBox1.Items.Clear();
							// The status line reads Ready while the pause button still shows the
							// start text, otherwise Running.
							if (button_PauseAutTest.Text == _TextStartAutoTest)
								listBox1.Items.Add(_TextReady);
							else
								listBox1.Items.Add(_TextRunning);
							State = 3;
							AutStateTest();
							break;

						case 3:
							// A tone is only scheduled when the test is not paused and no response
							// is held; otherwise State stays 3 and nothing happens until a later
							// call finds the conditions met.
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								State = 4;
								// With RandomIntervalSeconds zero the wait before the tone is a
								// fixed 100 ms timer.
								if (UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds == 0)
								{
									SetAutTimerT1(100);
								}
								else
								{ // Add 1 second to the upper random time and get a random number
									// Worked example: RandomIntervalSeconds 3 and
									// RandomMinimumIntervalSeconds 1 give random.Next(1, 4), so 1
									// to 3 seconds; the +1 is needed because Next never returns
									// its upper bound. The int cast drops any fraction first, so
									// 2.7 becomes 2 and the bound 3.
									Random random = new Random();
									int maximum_rndtime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds + 1;
									int minimum_rndtime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds;
									AutRandomTime = random.Next(minimum_rndtime, maximum_rndtime);
									// A draw of 0, possible only when the minimum is 0, falls back
									// to the same 100 ms wait.
									if (AutRandomTime == 0)
									{
										SetAutTimerT1(100);
									}
									else
									{// sets the random time from seconds to milliseconds
										AutRandomTime = AutRandomTime * 1000;
										SetAutTimerT1(AutRandomTime);
									}
								} //if  == 0
							}//if
							break;

						case 4:
							// State 4 is the silent wait before the tone; when the timer ends, the
							// tone is started through state 6.
							if (sender.Equals(AutTestT1))
							{
								AutStateTest(6);
							}
							// A response during the silent wait is a false response. With the
							// alarm setting on, PatientResponseDisable blocks repeats while the
							// warning is open and State 5 waits for it to close; with the setting
							// off the response is ignored and the wait goes on.
							if (UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse)
							{
								if (sender.Equals(this.radioResponse) & command == "ResponseOn" & !PatientResponseDisable)
								{
									PatientResponseDisable = true;
									State = 5;

									// With SpecialConfig 64 and a second screen registered, the
									// patient response form is disabled and its response released
									// while the warning is up; state 5 enables it again.
									if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
									{
										CustomizeManager.GetInstance.PatientResponseForm.Enabled = false;
										USBcont_OnPatientResponseOff(sender, e);
										CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
									}
									InfoMessageForm = new MessageForm(LanguageManager.GetInstance.GetItem(445), LanguageManager.GetInstance.GetItem(446), LanguageManager.GetInstance.GetItem(368));
									// Closing the warning calls the event overload of AutStateTest
									// with the form as sender, which is what state 5 checks for.
									InfoMessageForm.MessageBoxClosed += new EventHandler(this.AutStateTest);
									InfoMessageForm.Show(this);
								}//if
							}//if
							break;

						case 5:
							// Only the warning's own close moves the test on; timer ticks or
							// responses arriving in state 5 are ignored.
							if (sender.Equals(InfoMessageForm))
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.Enabled = true;
								}
								AutStateTest(6);
							}
							break;

						case 6:
							// Presents the tone: the entry is marked as under test with Staus 1
							// and redrawn, the tone is switched on, and the timer is armed for
							// ToneLengthSeconds, e.g. 1.5 s becomes 1500 ms.
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								T1DataSet.Staus = 1;
								AutTestTable[AutTesTableIndexState] = T1DataSet;
								DrawTestsekvens();
								Keypress_SetToneOn(false);
								// Clearing the flag here lets state 4 raise the false-response
								// warning again during the next wait.
								PatientResponseDisable = false;
								State = 7;
								double f = UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 1000;
								SetAutTimerT1((int)f);
							} //if
							break;

						case 7:
							// The timer ending while the tone sounds means no response yet: the
							// tone goes off and the timer is rearmed for MaximumResponseTime, e.g.
							// 2 s becomes 2000 ms, during which state 8 still accepts a late
							// response.
							if (sender.Equals(AutTestT1)) //If no response        
							{
								State = 8;
								// On an ATM4 device with pulse tone selected (dropdown index 1),
								// PulseTimer is stopped before the tone is switched off so no
								// further pulses follow.
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								double f = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime * 1000;
								SetAutTimerT1((int)f);
							}
							// A response while the tone sounds switches it off at once and goes on
							// to record it in state 9.
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a response
							{
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								State = 9;
								AutStateTest();
							}
							break;

						// This and the other empty cases take no action, so a call arriving in one
						// of these states returns with nothing changed.
						case 75:
							break;

						case 8:  //lowered 5 dB and retry
							//Look for delayed Response signals from sessionstate 4
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a delayed response
							{
								AutStateTest(9); //Handle the delayed patient response
							}
							if (sender.Equals(AutTestT1))
							{
								// Each miss raises the level by 5 dB. Once past MaxLevelDB, state
								// 14 marks the frequency not heard and advances instead of
								// state 3.
								dBlevel = dBlevel + 5;
								// Worked example with a start of 20 and MaxLevelDB 90: levels 20,
								// 25, … 90 are tried, and a miss at 90 raises the level to 95,
								// which ends the entry as not heard.
								if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB)
									AutStateTest(14);
								else
									AutStateTest(3);
							}
							break;

						case 9:  //Response 
							// Staus 2 marks the entry as heard; the redraw shows it before state
							// 10 waits for the response to be released.
							T1DataSet.Staus = 2;
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							DrawTestsekvens();
							AutStateTest(10);
							break;

						case 10:
							// Only the release of the response ends the entry; the tone indicator
							// is cleared and state 16 moves on.
							if (sender.Equals(this.radioResponse) & command == "ResponseOff")
							{
								autoTestDisplay1.ToneIndicator = false;
								AutStateTest(16);
							}//if
							break;

						case 14: //See Manual chapter 4.5.2
							// If the run was stopped from outside, the test ends here and the
							// lines below are skipped.
							if (!AutTestRun) { AutStateTest(99); break; }
							//Find noise left or right side to set color
							T1DataSet.Staus = 3 + leftrightIndex;
							//Update the table
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							// Staus 3 + leftrightIndex gives each side its own not-heard value,
							// e.g. 3 for side 0 and 4 for side 1, which is stored and redrawn
							// before state 16 closes the entry.
							DrawTestsekvens();
							AutStateTest(16);
							break;

						case 16: //Update datatable index
							// Advances while entries remain: with 8 entries the index runs 0 to 7,
							// and at index 7 the else path finishes the run.
							if (AutTesTableIndexState < (AutTestTable.Count - 1))
							{
								AutTesTableIndexState++;
								AutStateTest(2);
							}
							else
							{     // Make the next "01" if there is no more to do
								// CompleteActive is set before the final DrawTestsekvens so that
								// redraw already sees the finished session.
								AutoTest_SessionState = ATestSessionState.CompleteActive;
								DrawTestsekvens();
								AutStateTest(99);
							}
							break;

						case 99:
							// State 99 ends the run on both paths; AutTestCancel decides between
							// the cancelled and the completed handling.
							listBox1.Items.Clear();
							if (AutTestCancel)
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								// Without live commands the user gets a not-completed message;
								// with live commands an abort command is sent instead of a
								// message.
								if (XMLParameters.GetInstance.LiveCommands == XMLParameter.OFF)
									MessageBox.Show(this, _TextAutomaticNotCompleted);// Automatic test NOT completed
								else
									CommandXmlHandler.GetInstance.SendAbortTestCommand();
								// Unless PreserveAutotestOnCancel is set, a cancelled run clears
								// the audiogram collected so far.
								if (!UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel)
									ClearCurrentAudiogram();
							}
							else
							{
								// Completed path: the run flag is cleared, the finish melody
								// plays, clockTimer stops, the XML completion step runs and a
								// modal message is shown before the panel widths are reset to
								// InitialWidth. After either path, AutoCompleted set to AUTO
								// closes the main form, otherwise the panel returns to manual
								// testing.
								UpdateCursor();
								AutTestRun = false;
								AutTestFinishedMelody();
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								clockTimer.Enabled = false;
								PerformXMLAutoCompletedActivity();

								FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticCompleted, (int)FlexibleMessageBoxIcon.Information, MessageBoxDisplayTypes.OK);
								AutFlex.ShowDialog();

								//Keep the window width when restoring ordinary content
								MainForm.GetInstance.RightControl.OperationControlContainer.Width = InitialWidth;
								MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InitialWidth;
							}
							//Close the inteface, or retur to manual mode
							if (XMLParameters.GetInstance.AutoCompleted == XMLParameter.AUTO)
								MainForm.GetInstance.Close();
							else
								FromAutToManualTest();
							break;
						case 11: break;
						case 12: break;
						case 13: break;
						case 15: break;
					}
					break;
				// This branch keeps the latest response levels in AutMemoTable as text and in
				// AutMemoTableInt as numbers, newest at index 0, and ends a frequency once enough
				// of them agree.
				case 2: //HGH_ASHA_modified3_2
					switch (State)
					{
						case 1:  //fresh start
							AutoTest_SessionState = ATestSessionState.None;
							AutTestCancel = false;
							AutTesTableIndexState = 0;
							State = 2;
							AutStateTest();
							break;

						case 2:  // begin new frequency with new level
							// Every frequency in this branch starts at StartLevelDB.
							dBlevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB; //
							//Reset the staus for the selected frequency
							T1DataSet = (TestDataSet)AutTestTable[AutTesTableIndexState];
							freqIndex = T1DataSet.Freq;
							leftrightIndex = T1DataSet.leftRight;

							DrawTestsekvens();
							System.Windows.Forms.Application.DoEvents();
							//Make a new test memory
							AutMemoTable[0] = "--"; AutMemoTable[1] = "--"; AutMemoTable[2] = "--"; AutMemoTable[3] = "--";
							AutMemoTableInt[0] = 90; AutMemoTableInt[1] = 100; AutMemoTableInt[2] = 110; AutMemoTableInt[3] = 120;
							listBox1.Items.Clear();
							listBox1.Items.Clear();
							if (button_PauseAutTest.Text == _TextStartAutoTest)
								listBox1.Items.Add(_TextReady);
							else
								listBox1.Items.Add(_TextRunning);
							// Three memory lines are shown, or four when
							// HughsonWestlakeNumberOfAnswers is 3.
							listBox1.Items.Add("1: " + AutMemoTable[0]);
							listBox1.Items.Add("2: " + AutMemoTable[1]);
							listBox1.Items.Add("3: " + AutMemoTable[2]);
							if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3)
								listBox1.Items.Add("4: " + AutMemoTable[3]);
							State = 3;
							AutStateTest();
							break;

						case 3:
							// This branch checks only the pause flag before scheduling the tone.
							if (!AutTestPause)
							{
								UpdateCursor();
								State = 4;
								// Unlike the first branch, a zero interval goes to the tone at
								// once through state 6 instead of arming a 100 ms timer.
								if (UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds == 0)
								{
									AutStateTest(6);
								}
								else
								{// Add 1 second to the upper random time and get a random number
									Random random = new Random();
									int maximum_rndtime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds + 1;
									int minimum_rndtime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds;
									AutRandomTime = random.Next(minimum_rndtime, maximum_rndtime);
									if (AutRandomTime == 0)
									{
										AutStateTest(6);
									}
									else
									{// sets the random time from seconds to milliseconds
										AutRandomTime = AutRandomTime * 1000;
										SetAutTimerT1(AutRandomTime);
									}
								} //if  == 0
							}//if
							break;

						case 4:
							if (sender.Equals(AutTestT1))
							{
								AutStateTest(6);
							}
							if (UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse)
							{
								// Same false-response handling as the first branch, except that
								// this check does not test PatientResponseDisable.
								if (sender.Equals(this.radioResponse) & command == "ResponseOn")
								{
									PatientResponseDisable = true;
									State = 5;
									if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
									{
										CustomizeManager.GetInstance.PatientResponseForm.Enabled = false;
										USBcont_OnPatientResponseOff(sender, e);
										CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
									}
									InfoMessageForm = new MessageForm(LanguageManager.GetInstance.GetItem(445), LanguageManager.GetInstance.GetItem(446), LanguageManager.GetInstance.GetItem(368));
									InfoMessageForm.MessageBoxClosed += new EventHandler(this.AutStateTest);
									InfoMessageForm.Show(this);
								}//if
							}//if
							break;

						case 5:
							if (sender.Equals(InfoMessageForm))
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.Enabled = true;
								}
								// This branch clears PatientResponseDisable when the warning
								// closes, rather than in state 6.
								PatientResponseDisable = false;
								AutStateTest(6);
							}
							break;

						case 6:
							// Same tone presentation as the first branch: Staus 1, tone on, and
							// the timer armed for ToneLengthSeconds.
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								T1DataSet.Staus = 1;
								AutTestTable[AutTesTableIndexState] = T1DataSet;
								DrawTestsekvens();
								//Sets tone on.
								Keypress_SetToneOn(false);
								State = 7;
								double f = UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 1000;
								SetAutTimerT1((int)f);
							} //if
							break;

						case 7:
							if (sender.Equals(AutTestT1)) //If no response           
							{
								// No response during the tone: it is switched off and the timer
								// rearmed for MaximumResponseTime, giving state 8 a window for a
								// late response.
								State = 8;
								//Sets tone off after the standard time
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								double f = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime * 1000;
								SetAutTimerT1((int)f);
							}
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a response
							{
								//Sets tone off promptly
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								State = 9;
								AutStateTest();
							}
							break;

						case 8:  //lowered 5 dB and retry
							//Look for delayed Response signals from sessionstate 4
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a delayed response
							{
								AutStateTest(9); //Handle the delayed patient response
							}
							if (sender.Equals(AutTestT1))
							{

								//Get the actual max test dB level for this frequency
								var max_dB_level_array = InstrumentManager.GetInstance.CurrentMaxdBLevelPuretone(Audiogram0.SignalOutputPureTone);
								dBlevel = dBlevel + 5;
								if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB || dBlevel > max_dB_level_array[_freqIndex])
								{
									AutStateTest(14);
								}
								else
								{
									AutStateTest(3);
								}
							}
							break;
						case 9:  //Response 
							T1DataSet.Staus = 2;
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							DrawTestsekvens();

							//Make a new test memory
							AutMemoTable[3] = AutMemoTable[2];
							AutMemoTable[2] = AutMemoTable[1];
							AutMemoTable[1] = AutMemoTable[0];
							AutMemoTable[0] = dBlevel.ToString() + " dB";
							AutMemoTableInt[3] = AutMemoTableInt[2];
							AutMemoTableInt[2] = AutMemoTableInt[1];
							AutMemoTableInt[1] = AutMemoTableInt[0]; ;
							AutMemoTableInt[0] = dBlevel;
							listBox1.Items.Clear();
							if (button_PauseAutTest.Text == _TextStartAutoTest)
								listBox1.Items.Add(_TextReady);
							else
								listBox1.Items.Add(_TextRunning);
							listBox1.Items.Add("1: " + AutMemoTable[0]);
							listBox1.Items.Add("2: " + AutMemoTable[1]);
							listBox1.Items.Add("3: " + AutMemoTable[2]);
							if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3)
								listBox1.Items.Add("4: " + AutMemoTable[3]);
							AutStateTest(10);

							// Check if test is complete
							if (AutMemoTable[1] != "--")
							{
								// With the setting 2, any two equal among the three newest texts
								// end the frequency: 40, 45 and 40 dB match slot 0 with slot 2. A
								// "--" in slot 2 never equals the filled slots 0 and 1.
								if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 2)
								{
									if (AutMemoTable[0] == AutMemoTable[1] | AutMemoTable[0] == AutMemoTable[2] | AutMemoTable[1] == AutMemoTable[2])
									{
										AutStateTest(16);
									}
								}
								else
								{
									// Otherwise three of the four numbers must agree: the integer
									// mean of a triple equals all three only if they are the same,
									// e.g. 40, 40, 45, 40 passes on slots 0, 1 and 3 with mean 40.
									// Each of the four triples is tested in turn.
									int val = (AutMemoTableInt[0] + AutMemoTableInt[1] + AutMemoTableInt[2]) / 3;
									if (AutMemoTableInt[0] == val & AutMemoTableInt[1] == val & AutMemoTableInt[2] == val)
										AutStateTest(16);
									val = (AutMemoTableInt[0] + AutMemoTableInt[1] + AutMemoTableInt[3]) / 3;
									if (AutMemoTableInt[0] == val & AutMemoTableInt[1] == val & AutMemoTableInt[3] == val)
										AutStateTest(16);
									val = (AutMemoTableInt[0] + AutMemoTableInt[2] + AutMemoTableInt[3]) / 3;
									if (AutMemoTableInt[0] == val & AutMemoTableInt[2] == val & AutMemoTableInt[3] == val)
										AutStateTest(16);
									val = (AutMemoTableInt[1] + AutMemoTableInt[2] + AutMemoTableInt[3]) / 3;
									if (AutMemoTableInt[1] == val & AutMemoTableInt[2] == val & AutMemoTableInt[3] == val)
										AutStateTest(16);
								}
							}
							break;

						case 10:
							if (sender.Equals(this.radioResponse) & command == "ResponseOff")
							{
								// After the response is released the level drops 10 dB but not
								// below MinLevelDB, e.g. 15 with a minimum of 10 gives 5, clamped
								// to 10; the next presentation starts from state 3.
								dBlevel = dBlevel - 10;
								if (dBlevel < UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB)
									dBlevel = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB;
								AutStateTest(3);
							}//if
							break;

						case 14: //Max dB to high, do not test more
							if (!AutTestRun) { AutStateTest(99); break; } // if Interupted by user from Meny etc
							//Find noise left or right side to set color
							T1DataSet.Staus = 3 + leftrightIndex;
							//Update the table
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							// The not-heard Staus value, one per side, is stored and redrawn
							// before state 16 moves to the next entry.
							DrawTestsekvens();
							AutStateTest(16);
							break;

						case 16: //Update datatable index
							if (AutTesTableIndexState < (AutTestTable.Count - 1))
							{
								AutTesTableIndexState++;
								//Halfway through the table the ear is changed, which needs user interaction
								if (Audiogram0.SignalOutputPureTone == SignalOutput.BoneConductorLeft | Audiogram0.SignalOutputPureTone == SignalOutput.BoneConductorRight)
								{
									if (AutTesTableIndexState == AutTestTable.Count / 2)
									{    // Ear turn
										AutTestT1.Enabled = false;
										autoTestDisplay1.ResponseIndicator = false;
										PatientResponse = false;
										UpdateCursor();
										FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), LanguageManager.GetInstance.GetItem(1078), (int)FlexibleMessageBoxIcon.Exclamation, MessageBoxDisplayTypes.OK);
										AutFlex.ShowDialog();
										UpdateCursor();
										AutStateTest(50);
									}
									else
									{
										AutStateTest(2);
									}
								}
								else
								{
									AutStateTest(2);
								}
							}
							else
							{
								AutoTest_SessionState = ATestSessionState.CompleteActive;
								DrawTestsekvens();
								AutStateTest(99);
							}
							break;

						case 50:
							//Start timer to equal a manual PatientResponse                        
							SetAutTimerT1(3000);
							State = 51;
							break;

						case 51:
							// Only the 3 s timer ends state 51; responses arriving there are
							// ignored, then the next entry starts in state 2.
							if (sender.Equals(AutTestT1))
							{
								AutStateTest(2);
							}
							break;

						case 99:
							listBox1.Items.Clear();
							if (AutTestCancel)
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								// On cancel the response indicator and flag are cleared; with live
								// commands on no message is shown here.
								autoTestDisplay1.ResponseIndicator = false;
								PatientResponse = false;
								UpdateCursor();
								if (XMLParameters.GetInstance.LiveCommands == XMLParameter.OFF)
								{
									FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticNotCompleted, (int)FlexibleMessageBoxIcon.Warning, MessageBoxDisplayTypes.OK);
									AutFlex.ShowDialog();
								}
								if (!UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel)
									ClearCurrentAudiogram();
							}
							else
							{
								// This completed path neither runs the XML completion step nor
								// resets panel widths, and both paths here always return to manual
								// testing.
								AutTestRun = false;
								autoTestDisplay1.ResponseIndicator = false;
								PatientResponse = false;
								UpdateCursor();
								AutTestFinishedMelody();
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								clockTimer.Enabled = false;
								autoTestDisplay1.ResponseIndicator = false;
								PatientResponse = false;
								UpdateCursor();
								FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticCompleted,(int) FlexibleMessageBoxIcon.Information,MessageBoxDisplayTypes.OK);
								AutFlex.ShowDialog();
							}
							FromAutToManualTest();
							break;
						case 11: break;
						case 12: break;
						case 13: break;
						case 15: break;
					}
					break;
				// Branches 5 and 6 place audiogram symbols during the run through the
				// Keypress_InsertSymbol calls and step the level by AttStep on each response.
				case 5://HGH_ASHA_modified3_2HomeSpecial
				case 6://HGH MODIFIED 3 2 DOWNWARDS
					// InsertSymbolsManually is set on every call of these branches.
					UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = true;

					// Each call records the current state at the top of listBox3.
					listBox3.Items.Insert(0, "state " + State.ToString());

					switch (State)
					{
						case 1:  //fresh start
							AutoTest_SessionState = ATestSessionState.None;
							AutTestCancel = false;
							AutTesTableIndexState = 0;
							State = 2;
							AutStateTest();
							break;

						case 2:  // begin new frequency with new level
							dBlevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
							//Reset the status for the selected frequency
							T1DataSet = (TestDataSet)AutTestTable[AutTesTableIndexState];
							// LastfreqIndex is kept alongside freqIndex with the frequency of the
							// entry now under test.
							LastfreqIndex = T1DataSet.Freq; //Autservice
							freqIndex = T1DataSet.Freq; leftrightIndex = T1DataSet.leftRight;

							DrawTestsekvens();
							System.Windows.Forms.Application.DoEvents();
							listBox1.Items.Clear();
							if (button_PauseAutTest.Text == _TextStartAutoTest)
								listBox1.Items.Add(_TextReady);
							else
								listBox1.Items.Add(_TextRunning);
							State = 3;
							AutStateTest();
							break;

						case 3:
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								State = 4;
								if (UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds == 0)
								{
									AutStateTest(6);
								}
								else
								{ // Add 1 second to the upper random time and get a random number
									Random random = new Random();
									int maximum_rndtime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds + 1;
									int minimum_rndtime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds;
									AutRandomTime = random.Next(minimum_rndtime, maximum_rndtime);
									if (AutRandomTime == 0)
									{
										AutStateTest(6);
									}
									else
									{// sets the random time from seconds to milliseconds
										AutRandomTime = AutRandomTime * 1000;
										SetAutTimerT1(AutRandomTime);
									}
								} //if  == 0
							}//if
							break;

						case 4:
							if (sender.Equals(AutTestT1))
							{
								AutStateTest(6);  //Test the level anyway							
							}
							if (UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse)
							{
								if (sender.Equals(this.radioResponse) & command == "ResponseOn" & !PatientResponseDisable)
								{
									PatientResponseDisable = true;
									State = 5;

									if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
									{
										CustomizeManager.GetInstance.PatientResponseForm.Enabled = false;
										USBcont_OnPatientResponseOff(sender, e);
										CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
									}
									InfoMessageForm = new MessageForm(LanguageManager.GetInstance.GetItem(445), LanguageManager.GetInstance.GetItem(446), LanguageManager.GetInstance.GetItem(368));
									InfoMessageForm.MessageBoxClosed += new EventHandler(this.AutStateTest);
									InfoMessageForm.Show(this);
								}//if
							}//if
							break;

						case 5:
							if (sender.Equals(InfoMessageForm))
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.Enabled = true;
								}
								AutStateTest(6);
							}
							break;

						case 6:
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								// At the start level the entry is recorded as not heard before the
								// tone, with a not-heard symbol and Staus 3 + leftrightIndex; a
								// later response places a new symbol. At any other level only
								// Staus 1 marks it as under test.
								if (dBlevel == UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB)
								{
									// "Manually" insert symbol (not heard)
									Keypress_InsertSymbolNotHeard();
									T1DataSet.Staus = 3 + leftrightIndex;
									//Update the Testsekvens
									AutTestTable[AutTesTableIndexState] = T1DataSet;
									DrawTestsekvens();
								}
								else
								{   //Markerar som just nu kollad frekvens
									T1DataSet.Staus = 1;
									AutTestTable[AutTesTableIndexState] = T1DataSet;
									DrawTestsekvens();
								}
								//Sets tone on.
								Keypress_SetToneOn(false);
								PatientResponseDisable = false;
								State = 7;
								double f = UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 1000;
								SetAutTimerT1((int)f);
							} //if
							break;

						case 7:
							if (sender.Equals(AutTestT1)) //If no response           
							{
								// No response during the tone: it is switched off, the timer is
								// armed for MaximumResponseTime, and state 12 is entered at once
								// to wait for a late response or the timer.
								State = 12;
								//Sets tone off after the standard time
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								double f = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime * 1000;
								SetAutTimerT1((int)f);
								AutStateTest();
							}
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a response
							{
								//Sets tone off promptly
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								// A response places a symbol at the current level. At MinLevelDB
								// nothing lower can be tried, so the entry is finished as heard;
								// otherwise state 8 steps the level on.
								Keypress_InsertSymbol();
								DrawTestsekvens();

								if (dBlevel == UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB)
								{
									T1DataSet.Staus = 2;
									//Update the table
									AutTestTable[AutTesTableIndexState] = T1DataSet;
									DrawTestsekvens();
									State = 16;
									AutStateTest();
								}
								else
								{
									State = 8;
									AutStateTest();
								}
							}
							break;

						case 75:
							break; //Delayd patient response

						case 8:  //lowered 5 dB and retry
							//Look for delayed Response signals from sessionstate 4

							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a delayed response
							{
								AutStateTest(9); //Handle the delayed patientResponse
							}
							if (sender.Equals(AutTestT1))
							{
								// AttStep is added as it is; the lower clamp means a negative step
								// walks the level down toward MinLevelDB, e.g. 40 with step -5 and
								// minimum 0 gives 35, 30, … 0.
								dBlevel = dBlevel + UserSettingsManager.GetInstance.AutomaticTest.AttStep;
								if (dBlevel < UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB)
									dBlevel = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB;
								// Above MaxLevelDB the entry ends as not heard, and the break
								// skips the rest of this case.
								if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB)
								{
									AutStateTest(14);
									break;
								}
								// Reaching MinLevelDB records the entry as heard through state 9
								// before state 3 is called.
								if (dBlevel == UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB)
								{
									AutStateTest(9);
								}
								AutStateTest(3);
							}
							break;

						case 9:  //Response 
							T1DataSet.Staus = 2; //Indicate response
												 //Update the table
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							// Staus 2 marks a response and is redrawn; state 10 then waits for the
							// release before state 16.
							DrawTestsekvens();AutStateTest(10);

							break;

						case 10:
							if (sender.Equals(this.radioResponse) & command == "ResponseOff")
							{
								AutStateTest(16);
							}//if
							break;

						case 12:  //Peformance test to be able to detect heard not yet seen sounds
							// A late response in state 12 places a symbol and steps by AttStep,
							// with the same MinLevelDB and MaxLevelDB outcomes as state 8;
							// otherwise the next presentation starts at state 3.
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a delayed response
							{
								Keypress_InsertSymbol();
								dBlevel = dBlevel + UserSettingsManager.GetInstance.AutomaticTest.AttStep;
								if (dBlevel < UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB) dBlevel = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB;
								if (dBlevel == UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB)
								{
									T1DataSet.Staus = 2;
									//Update the table
									AutTestTable[AutTesTableIndexState] = T1DataSet;
									DrawTestsekvens();
									AutStateTest(16);
								}
								else if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB)
									AutStateTest(14);  //Not heard...
								else
									AutStateTest(3); //Start again
							}
							if (sender.Equals(AutTestT1))
							{
								// The timer ending with no late response closes the entry. At the
								// start level the not-heard Staus from state 6 is kept; any other
								// level can only have been reached after a response, so Staus 2 is
								// written.
								if (dBlevel == UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB)
								{
								}
								else
								{
									T1DataSet.Staus = 2;
								}
								//Update the table
								AutTestTable[AutTesTableIndexState] = T1DataSet;
								DrawTestsekvens();
								AutStateTest(16);
							}
							break;

						case 14: //Max dB to high, do not test more
							if (!AutTestRun) { AutStateTest(99); break; } // if Interupted by user from Meny etc.
							//Find noise left or right side to set color
							T1DataSet.Staus = 3 + leftrightIndex;
							//Update the table
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							DrawTestsekvens();
							AutStateTest(16);
							break;

						case 16: //Update datatable index
							// Unlike the other branches, CompleteActive is not set before state 99
							// here.
							if (AutTesTableIndexState < (AutTestTable.Count - 1))
							{
								AutTesTableIndexState++;								
								AutStateTest(2);
							}
							else
							{   // Make the next "01" if there is no more to do
								AutStateTest(99);
							}
							break;

						case 99:
							listBox1.Items.Clear();
							// The cancel path matches branch 2, the completed path matches the
							// first branch, and the run always returns to manual testing
							// afterwards.
							if (AutTestCancel)
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								if (XMLParameters.GetInstance.LiveCommands == XMLParameter.OFF)
								{
									FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticNotCompleted, (int)FlexibleMessageBoxIcon.Warning, MessageBoxDisplayTypes.OK);
									AutFlex.ShowDialog();
								}
								if (!UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel)
									ClearCurrentAudiogram();
							}
							else
							{
								UpdateCursor();
								AutTestRun = false;
								AutTestFinishedMelody();
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								clockTimer.Enabled = false;
								PerformXMLAutoCompletedActivity();

								FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticCompleted, (int)FlexibleMessageBoxIcon.Information, MessageBoxDisplayTypes.OK);
								AutFlex.ShowDialog();

								//Keep the window width when restoring ordinary content
								MainForm.GetInstance.RightControl.OperationControlContainer.Width = InitialWidth;
								MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InitialWidth;
							}
							FromAutToManualTest();
							break;
						case 11: break;
						case 13: break;
						case 15: break;
					}
					break;//end of case 5

				// Branch 7 tests each entry, may flag entries for retest, and after the table ends
				// runs a retest pass over the flagged entries.
				case 7: //HGH Maximum test
					switch (State)
					{
						case 1:  //fresh start
							AutoTest_SessionState = ATestSessionState.None;
							AutTestCancel = false;
							AutTesTableIndexState = 0;
							State = 2;
							AutStateTest();
							break;

						case 2:  // begin new frequency with new level
							T1DataSet = (TestDataSet)AutTestTable[AutTesTableIndexState];
							freqIndex = T1DataSet.Freq;
							leftrightIndex = T1DataSet.leftRight;
							//Set start levels for ordinary test and pretest part
							if (T1DataSet.Pretest)
							{
								dBlevel = UserSettingsManager.GetInstance.AutomaticTest.PreTestStartLevel; // 
							}
							else
							{
								dBlevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;
							}
							//Set Retest and Pretest state
							if (T1DataSet.Retest_Eanbled)
								AutoTest_SessionState = ATestSessionState.RetestActive;
							if (T1DataSet.Pretest)
								AutoTest_SessionState = ATestSessionState.PretestActive;
							if (!T1DataSet.Pretest && !T1DataSet.Retest_Eanbled)
							{
								AutoTest_SessionState = ATestSessionState.BasictestActive;
							}

							DrawTestsekvens();
							System.Windows.Forms.Application.DoEvents();
							//Make a new test memory
							listBox1.Items.Clear();
							if (button_PauseAutTest.Text == _TextStartAutoTest)
								listBox1.Items.Add(_TextReady);
							else
								listBox1.Items.Add(_TextRunning);
							State = 3;
							AutStateTest();
							break;

						case 3:
							// Same pause and held-response check as the first branch, using the
							// short-circuit operator.
							if (!AutTestPause && !PatientResponse)
							{
								UpdateCursor();
								State = 4;
								if (UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds == 0)
								{
									SetAutTimerT1(100);
								}
								else
								{ // Add 1 second to the upper random time and get a random number
									Random random = new Random();
									int maximum_rndtime = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds + 1;
									int minimum_rndtime = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds;
									AutRandomTime = random.Next(minimum_rndtime, maximum_rndtime);
									if (AutRandomTime == 0)
									{
										SetAutTimerT1(100);
									}
									else
									{// sets the random time from seconds to milliseconds
										AutRandomTime = AutRandomTime * 1000;
										SetAutTimerT1(AutRandomTime);
									}
								} //if  == 0
							}//if
							break;

						case 4:
							if (sender.Equals(AutTestT1))
							{
								AutStateTest(6);
							}
							if (UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse)
							{
								if (sender.Equals(this.radioResponse) & command == "ResponseOn" & !PatientResponseDisable)
								{
									PatientResponseDisable = true;
									State = 5;

									if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
									{
										CustomizeManager.GetInstance.PatientResponseForm.Enabled = false;
										USBcont_OnPatientResponseOff(sender, e);
										CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
									}
									InfoMessageForm = new MessageForm(LanguageManager.GetInstance.GetItem(445), LanguageManager.GetInstance.GetItem(446), LanguageManager.GetInstance.GetItem(368));
									InfoMessageForm.MessageBoxClosed += new EventHandler(this.AutStateTest);
									InfoMessageForm.Show(this);
								}//if
							}//if
							break;

						case 5:
							if (sender.Equals(InfoMessageForm))
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.Enabled = true;
								}
								AutStateTest(6);
							}
							break;

						case 6:
							if (!AutTestPause & !PatientResponse)
							{
								UpdateCursor();
								// Staus 1 marks the entry under test, the tone is switched on, and
								// the timer is armed for ToneLengthSeconds.
								T1DataSet.Staus = 1;//Markerar som just nu kollad frekvens
								AutTestTable[AutTesTableIndexState] = T1DataSet;
								DrawTestsekvens();
								//Sets tone on.
								Keypress_SetToneOn(false);
								PatientResponseDisable = false;
								State = 7;
								double f = UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 1000;
								SetAutTimerT1((int)f);
							} //if
							break;

						case 7:
							if (sender.Equals(AutTestT1)) //If no response           
							{
								// No response during the tone: it is switched off and the timer is
								// rearmed for MaximumResponseTime.
								State = 8;
								//Sets tone off after the standard time
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								double f = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime * 1000;
								SetAutTimerT1((int)f);
							}
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a response
							{
								//Sets tone off promptly
								if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
								{
									PulseTimer.Enabled = false;
								}
								SetToneOff();
								State = 9;
								AutStateTest();
							}
							break;

						case 75:
							break;

						case 8:  //lowered 5 dB and retry
								 //Look for delayed Response signals from sessionstate 4
							if (sender.Equals(this.radioResponse) & command == "ResponseOn")  //If there is a delayed response
							{
								AutStateTest(9); //Handle the delayed patient response
							}
							if (sender.Equals(AutTestT1))
							{
								// The level rises 5 dB and the tone is given again straight from
								// state 6, skipping the random wait of state 3. The call to state
								// 6 is skipped once the session state is CompleteActive, which
								// state 99 sets.
								dBlevel = dBlevel + 5;

								if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB)
								{
									AutStateTest(14);
								}
								if (AutoTest_SessionState != ATestSessionState.CompleteActive)
								{
									AutStateTest(6);
								}
							}
							break;

						case 9:  //Response 
							T1DataSet.Staus = 2;
							// On a retest the flag is cleared so the entry is not retested again.
							// On a basic entry with ProposeRetest on, a response above
							// ProposeRetestThreshold flags it, e.g. threshold 30 and a response at
							// 40 dB.
							if (T1DataSet.Retest_Eanbled)
							{
								//Turn off the retest status if "yes" was positive in a retest
								T1DataSet.Retest_Eanbled = false;
							}
							else
							{
								if (!T1DataSet.Pretest && UserSettingsManager.GetInstance.AutomaticTest.ProposeRetest & AutoTest_SessionState == ATestSessionState.BasictestActive)
								{
									if (dBlevel > UserSettingsManager.GetInstance.AutomaticTest.ProposeRetestThreshold)
									{
										T1DataSet.Retest_Eanbled = true;
									}
								}
							}
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							DrawTestsekvens();
							AutStateTest(10);
							break;

						case 10:
							if (sender.Equals(this.radioResponse) & command == "ResponseOff")
							{
								autoTestDisplay1.ToneIndicator = false;
								AutStateTest(16);
							}//if
							break;

						case 14: //Max dB to high, do not test more
							if (!AutTestRun) { AutStateTest(99); break; }
							T1DataSet.Staus = 3 + leftrightIndex;
							// Not heard at the maximum: a retest clears its flag, a basic entry is
							// flagged for retest, and a pretest keeps its flag as it is.
							if (AutoTest_SessionState == ATestSessionState.RetestActive)
							{
								T1DataSet.Retest_Eanbled = false;
							}
							else
							{
								if (AutoTest_SessionState != ATestSessionState.PretestActive)
								{
									T1DataSet.Retest_Eanbled = true;
								}
							}
							AutTestTable[AutTesTableIndexState] = T1DataSet;
							DrawTestsekvens();
							AutStateTest(16);
							break;

						case 16: //Update datatable index
							// Outside a retest pass the index advances; at the end of the table
							// the flags are counted and, if any are set, the session switches to
							// RetestActive and this state runs again to pick one.
							if (AutoTest_SessionState != ATestSessionState.RetestActive)
							{
								if (AutTesTableIndexState < (AutTestTable.Count - 1))
								{
									AutTesTableIndexState++;
									AutStateTest(2);
								}
								else   // after retest with No
								{     //time to leave or start over with retest of specificed thresholds
									int retcnt = 0;
									for (int j = 0; j < AutTestTable.Count; j++)
									{
										if (((TestDataSet)AutTestTable[j]).Retest_Eanbled)
											retcnt++;
									}
									if (retcnt > 0)
									{
										AutoTest_SessionState = ATestSessionState.RetestActive;
										AutStateTest(16); //Do retest
									}
									else
									{   //Make the next "01" if there is no more to do
										AutStateTest(99);
									}
								}
							}
							else
							{ //AutoTest_STATE = ATestSessionState.RetestActive

							  //Look if there are more retest requests
								int retcnt = 0;
								for (int j = 0; j < AutTestTable.Count; j++)
								{
									if (((TestDataSet)AutTestTable[j]).Retest_Eanbled)
										retcnt++;
								}
								// During a retest pass the lowest flagged index goes next. States
								// 9 and 14 clear a retest's flag for an entry that is not a
								// pretest, so the count falls until it reaches 0,
								// RetestIsCompleted is set and the run ends.
								if (retcnt == 0)
								{
									RetestIsCompleted = true;
									AutStateTest(99); //Complete, stop testing									
								}
								else
								{
									// Get the next retest index
									for (int j = 0; j < AutTestTable.Count; j++)
									{
										if (((TestDataSet)AutTestTable[j]).Retest_Eanbled)
										{
											AutTesTableIndexState = j;
											break;
										}
									}

									AutStateTest(2);
								}
							}
							break;

						case 99:
							// CompleteActive is set on both the cancel and the completed path
							// here. The ending then matches the first branch, without the XML
							// completion step.
							AutoTest_SessionState = ATestSessionState.CompleteActive;
							DrawTestsekvens();
							listBox1.Items.Clear();
							if (AutTestCancel)
							{
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								if (XMLParameters.GetInstance.LiveCommands == XMLParameter.OFF)
								{
									FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticNotCompleted, (int)FlexibleMessageBoxIcon.Warning, MessageBoxDisplayTypes.OK);
									AutFlex.ShowDialog();
								}
								if (!UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel)
									ClearCurrentAudiogram();
							}
							else
							{
								UpdateCursor();
								AutTestRun = false;
								AutTestFinishedMelody();
								if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered)
								{
									CustomizeManager.GetInstance.PatientResponseForm.RestoreCursorPosition();
								}
								clockTimer.Enabled = false;

								FlexibleMessageBox AutFlex = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(306), _TextAutomaticCompleted, (int)FlexibleMessageBoxIcon.Information, MessageBoxDisplayTypes.OK);
								AutFlex.ShowDialog();

								//Keep the window width when restoring ordinary content
								MainForm.GetInstance.RightControl.OperationControlContainer.Width = InitialWidth;
								MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InitialWidth;
							}
							// Close the window, or return to manual mode			
							if (XMLParameters.GetInstance.AutoCompleted == XMLParameter.AUTO)
								MainForm.GetInstance.Close();
							else
								FromAutToManualTest();
							break;
						case 11: break;
						case 12: break;
						case 13: break;
						case 15: break;
					}
					break;
			}//switch - pure tone test mode (normative, manual, home)
		}



	}
}
