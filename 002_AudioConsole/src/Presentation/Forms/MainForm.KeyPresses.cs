/*
 * Routes key presses that reach the main form to the active test panel before the focused control
 * handles them. In the finished state with a measurement selected, Up and Down step through the
 * measurement grid and F10 exports through XML3. Otherwise, while the session's control-key lock
 * is on, the tab selected on the right-hand control decides which key map from the user settings
 * is checked and which panel handler runs. Keys are compared as the text from Keys.ToString:
 * exactly for plain presses, and by substring when a Control or Shift modifier is present. The
 * returned boolean tells Windows Forms whether the key was consumed.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using Himsa.Noah.Modules;
using System.Linq;
using AudioConsole.Presentation.UserControls.ExpandableDataGridView;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : System.Windows.Forms.Form, IMultiLanguage, ICallbackHandler
    {
        #region KeyEvents

        /// <summary>
        /// Overrides the form's command-key hook, which Windows Forms calls during message
        /// preprocessing, before the focused control handles the key. Returning true marks the key
        /// as consumed so it goes no further; returning false lets normal key processing continue.
        /// The base implementation is not called on either path, so only the value built here
        /// decides the outcome. The singleton managers (SessionManager, UserSettingsManager,
        /// InstrumentManager) are read fresh on every press, so a changed binding or state applies
        /// to the next key without re-registration.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // The grid branch needs all three conditions. In the finished state with an empty grid
            // or no selected row, control falls to the shortcut dispatch below instead. Checking
            // SelectedRows.Count here also keeps the SelectedRows[0] lookups that follow from
            // indexing an empty collection.
            if ((SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode) && LeftControl.PatientMeasures.Rows.Count > 0 && LeftControl.PatientMeasures.SelectedRows.Count > 0)
            {
                // dg is a shorter handle on the same grid object, so selection changes made
                // through it act directly on LeftControl.PatientMeasures.
                TreeGridView dg = LeftControl.PatientMeasures;
                // The index guard stops at the first row: with row 0 selected, Up does nothing
                // here. For example, with row 3 selected, row 2 is marked selected and the measure
                // display is then refreshed.
                if (keyData == Keys.Up && (dg.SelectedRows[0].Index > 0))
                {
                    // The new row is selected before SelectAndDisplayMeasure is called, so that
                    // call runs against the row just reached.
                    dg.Rows[dg.SelectedRows[0].Index - 1].Selected = true;
                    // SelectAndDisplayMeasure runs only when the selection actually moved. At the
                    // top row both steps are skipped, although the method still returns false
                    // below.
                    LeftControl.SelectAndDisplayMeasure();
                }

                // Mirror of the Up case, bounded by the last row. With 5 rows (indices 0 to 4) and
                // row 4 selected, Down is ignored; with row 1 selected, row 2 becomes selected.
                // Because keyData holds one value, at most one of the Up and Down blocks runs per
                // press.
                if (keyData == Keys.Down && (dg.SelectedRows[0].Index < dg.Rows.Count - 1))
                {
                    dg.Rows[dg.SelectedRows[0].Index + 1].Selected = true;
                    LeftControl.SelectAndDisplayMeasure();
                }

                // F10 needs no guard of its own, because the enclosing condition already ensures
                // the grid has rows and a selection.
                if (keyData == Keys.F10)
                {
                    // Both session settings are written before HandleXML3Close is called, so that
                    // call runs with the XML3 interface and the no-input-file flag already set.
                    SetupManager.GetInstance.ProgramInterface = ProgramInterfaces.XML3;
                    SessionManager.GetInstance.XML3_NoInputFile = true;

                    this.HandleXML3Close(true);
                    // The confirmation is shown only after HandleXML3Close returns.
                    // MessageBox.Show is modal, so this key handler does not return until the user
                    // dismisses the box.
                    MessageBox.Show("Selected measurement exported via XML3.");

                }

                // Every key in the finished-state branch returns false, including the Up, Down and
                // F10 presses handled above, so the key still continues through normal processing.
                return false; //do not process pressed key
            }
            else
            {

                // Starts as false, which lets the key pass on in three cases: LockControlKeys is
                // off, the selected tab matches none of the branches below, or a branch finds no
                // binding and has no catch-all else.
                bool IsValideKey = false;

                // All shortcut dispatch depends on this session flag. While it is false, no
                // binding from any user key map reaches a panel, and every key passes on
                // unchanged.
                if (SessionManager.GetInstance.LockControlKeys)
                {
                    // ############### Shortcut keys SPEECH TEST mode ################
                    if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabSpeech)
                    {
                        // Keys.ToString writes modifiers into the text, so Control+Down becomes
                        // "Down, Control", and this substring test separates plain presses from
                        // Control combinations. Key names such as ControlKey also contain the
                        // word, so pressing Control on its own lands in the Control branch below.
                        if (!keyData.ToString().Contains("Control"))
                        {
                            // Plain presses are compared by exact string equality, so a stored
                            // binding must equal the key's full name: a binding of "F5" matches
                            // only F5 with no modifier. The first binding in the chain that
                            // matches wins if two actions share a key. A plain key that matches
                            // nothing still sets IsValideKey to true in the final else, so it is
                            // consumed and never reaches the focused control while this tab is
                            // selected.
                            if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"].ToString()))
                            {
                                // On this tab the PlayFile binding calls Keypress_StartStopTest.
                                // The same binding name is routed to KeyPressStartPauseTest on the
                                // Zenrefen tab.
                                RightControl.SpeechControlPanel.Keypress_StartStopTest();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["RepeatWord"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_RepeatWord();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["Store"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_StorePoint();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["WordOK"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_HeardOk();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["WordWrong"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_Wrong();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["TalkThrough"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_TalkThrough();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["TalkBack"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_TalkBack();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechTestType"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_SpeechTestType();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingOnOff"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_MaskingOnOff();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingType"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_MaskingType();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SourceType"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_SourceType();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingDBLevelUp"].ToString()))
                            {
                                // The plain masking-level bindings call the same two handlers as
                                // the Control variants of the speech-level keys in the branch
                                // below. Masking can therefore be changed either by its own keys
                                // or by Control plus the speech-level keys.
                                RightControl.SpeechControlPanel.Keypress_MaskingLevelUp();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingDBLevelDown"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_MaskingLevelDown();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelDown"].ToString()))
                            {
                                // Because the comparison is exact, a plain press of the
                                // SpeechDBLevelDown key reaches Keypress_dB_LevelDown. The same
                                // key with Control held fails this test and is handled by the
                                // substring branch below.
                                RightControl.SpeechControlPanel.Keypress_dB_LevelDown();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelUp"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_dB_LevelUp();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechSetup"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_OpenSpeechSetup();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechLeftRight"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_LeftRight();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["Output_Transducer"].ToString()))
                            {
                                // The output-transducer binding shares its entry name with the
                                // Zenrefen and QuickSIN tabs. Each tab reads it from its own map
                                // lookup, so those tabs call different panel handlers.
                                RightControl.SpeechControlPanel.Keypress_Output_Transducer_change();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["DeleteSymbol"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_DeleteSymbol();
                                IsValideKey = true;
                            }
                            else
                                IsValideKey = true;
                        }
                        else if (keyData.ToString().Contains("Control"))
                        {
                            // In the Control branch the test is a substring search, so a binding
                            // stored as "Down" matches "Down, Control". The Control variants of
                            // the speech-level bindings call the masking-level handlers rather
                            // than the speech-level ones. Control plus the SpeechDBLevelDown key
                            // lowers masking; Control plus SpeechDBLevelUp raises it. Every other
                            // Control combination is consumed by the final else without any
                            // action.
                            if (keyData.ToString().Contains(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelDown"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_MaskingLevelDown();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Contains(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelUp"].ToString()))
                            {
                                RightControl.SpeechControlPanel.Keypress_MaskingLevelUp();
                                IsValideKey = true;
                            }
                            else
                                IsValideKey = true;
                        }
                    }
                    // ############### Shortcut keys ZENREFEN TEST mode ################
                    else if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabZenrefen)
                    {
                        // The Zenrefen tab reads SpeechControlKeys rather than a map of its own,
                        // so rebinding a speech key also changes it here. This first chain
                        // compares exactly and handles only PlayFile and Store.
                        if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"].ToString()))
                        {
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressStartPauseTest();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["Store"].ToString()))
                        {
                            // On this tab the Store binding calls KeyPressStopTest instead of the
                            // point-storing handler that the same binding reaches on the speech
                            // tab.
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressStopTest();
                            IsValideKey = true;
                        }


                        // A second, separate if chain begins here. One key could therefore trigger
                        // an action in both chains if the same key were bound in each. The level
                        // entries use Contains, so they match with or without modifiers: Shift+Up
                        // gives "Up, Shift", which still contains a stored "Up". On this tab, keys
                        // that match nothing leave IsValideKey false and pass on.
                        if (keyData.ToString().Contains(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelDown"].ToString()))
                        {
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressDBLevelDown();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Contains(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelUp"].ToString()))
                        {
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressDBLevelUp();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechSetup"].ToString()))
                        {
                            // Setup, output transducer, left-right, WordOK and RepeatWord are
                            // compared exactly, even though the level entries just above use
                            // Contains. These bindings therefore fire only when the key is pressed
                            // without modifiers.
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressSetup();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["Output_Transducer"].ToString()))
                        {
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressOutputTransducerChange();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["SpeechLeftRight"].ToString()))
                        {
                            RightControl.OperationControlContainer.GetZenrefenControlPanel.KeyPressLeftRight();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["WordOK"].ToString()))
                        {
                            // On this tab the WordOK binding calls SkipWord, and both this call
                            // and the RepeatWord call below reach the panel through GetInstance.
                            GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.SkipWord();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.SpeechControlKeys["RepeatWord"].ToString()))
                        {
                            GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.RepeatWord();
                            IsValideKey = true;
                        }
                    }
                    // ############### Shortcut keys Dual Speech TEST mode ################
                    else if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabDualSpeech)
                    {
                        // Only plain presses are dispatched on the dual speech tab; there is no
                        // Control branch. Any Control combination leaves IsValideKey false and
                        // reaches the focused control, unlike on the single speech tab, where
                        // Control combinations are consumed.
                        if (!keyData.ToString().Contains("Control"))
                        {
                            // Bindings come from DualSpeechControlKeys, a map separate from the
                            // single speech tab's, and are compared exactly. A plain key that
                            // matches none of them is consumed by the final else.
                            if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["PlayFile"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_StartPauseTest();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["Store"].ToString()))
                            {
                                // Store on this tab calls Keypress_StorePoint, the same handler
                                // name the single speech tab's Store binding reaches on its own
                                // panel.
                                RightControl.DualSpeechControlPanel.Keypress_StorePoint();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["WordOK"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_HeardOk();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["WordWrong"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_Wrong();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["DualSpeechTestType"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_DualSpeechTestType();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1OnOff"].ToString()))
                            {
                                // Each channel has its own on/off binding, so the two channels can
                                // be switched independently.
                                RightControl.DualSpeechControlPanel.Keypress_CH1OnOff();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2OnOff"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2OnOff();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1OnOff"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH1OnOff();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2OnOff"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2OnOff();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1DBLevelUp"].ToString()))
                            {
                                // CH1 and CH2 have separate level, left-right and binaural
                                // bindings. A keyboard change to one channel's level does not
                                // touch the other channel.
                                RightControl.DualSpeechControlPanel.Keypress_CH1_dB_LevelUp();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1DBLevelDown"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH1_dB_LevelDown();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2DBLevelUp"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2_dB_LevelUp();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2DBLevelDown"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2_dBLevelDown();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["DualSpeechSetup"].ToString()))
                            {
                                // The DualSpeechSetup entry calls Keypress_OpenSpeechSetup, the
                                // same handler name used for the single speech tab's setup
                                // binding.
                                RightControl.DualSpeechControlPanel.Keypress_OpenSpeechSetup();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["DeleteSymbol"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_DeleteSymbol();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1LeftRight"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH1_LeftRight();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2LeftRight"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2_LeftRight();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1Binaural"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH1_Binaural();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2Binaural"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_CH2_Binaural();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2TrackSide"].ToString()))
                            {
                                // A track-side binding exists only for CH2; there is no matching
                                // CH1 entry in this chain.
                                RightControl.DualSpeechControlPanel.Keypress_CH2_TrackSide();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["TalkThrough"].ToString()))
                            {
                                // TalkThrough and TalkBack are read from DualSpeechControlKeys
                                // here. Binding them differently from the single speech tab's map
                                // gives the two tabs different keys for the same actions.
                                RightControl.DualSpeechControlPanel.Keypress_TalkThrough();
                                IsValideKey = true;
                            }
                            else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys["TalkBack"].ToString()))
                            {
                                RightControl.DualSpeechControlPanel.Keypress_TalkBack();
                                IsValideKey = true;
                            }
                            else
                                IsValideKey = true;
                        }
                    }
                    // ############### Shortcut keys Quick SIN TEST mode ################
                    else if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabQuickSIN)
                    {
                        // QuickSIN bindings come from QuickSINControlKeys and every entry uses
                        // exact matching. Keys that match none leave IsValideKey false and pass
                        // on, because this branch has no catch-all else.
                        if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["PlayFile"].ToString()))
                        {
                            // The sub-control that gets the key depends on whether the start
                            // control is visible. While it is shown, PlayFile goes to
                            // Keypress_StartQuickSINTest. Once it is hidden, the same key goes to
                            // the test control's Keypress_StartStopTest. TalkThrough and TalkBack
                            // below switch on the same visibility check.
                            if (GetInstance.RightControl.QuickSINControlPanel.QuickSINStartControl.Visible)
                                RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_StartQuickSINTest();
                            else
                                RightControl.QuickSINControlPanel.QuickSINTestControl.Keypress_StartStopTest();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["TalkThrough"].ToString()))
                        {
                            if (GetInstance.RightControl.QuickSINControlPanel.QuickSINStartControl.Visible)
                                RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_TalkThrough();
                            else
                                RightControl.QuickSINControlPanel.QuickSINTestControl.Keypress_TalkThrough();

                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["TalkBack"].ToString()))
                        {
                            if (GetInstance.RightControl.QuickSINControlPanel.QuickSINStartControl.Visible)
                                RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_TalkBack();
                            else
                                RightControl.QuickSINControlPanel.QuickSINTestControl.Keypress_TalkBack();

                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINDBLevelDown"].ToString()))
                        {
                            // The level, setup and output-transducer bindings always go to the
                            // start control, whichever QuickSIN sub-control is currently visible.
                            RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_dB_LevelDown();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINDBLevelUp"].ToString()))
                        {
                            RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_dB_LevelUp();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINSetup"].ToString()))
                        {
                            RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_OpenQuickSINSetup();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.QuickSINControlKeys["Output_Transducer"].ToString()))
                        {
                            RightControl.QuickSINControlPanel.QuickSINStartControl.Keypress_Output_Transducer_change();
                            IsValideKey = true;
                        }
                    }
                    // ############### Shortcut keys PT mode ################
                    else if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabPTA)
                    {
                        //when PT200 is not connected
                        if (InstrumentManager.GetInstance.Feature.USB200Controlpanel == false)
                        {
                            // The pure-tone branch uses the ControlKeys map. The instrument
                            // feature flag above picks PureToneControlPanel or PT200ControlPanel
                            // as the target. Shift combinations are split off here by a substring
                            // test, as Control is on the speech tab. A Control combination
                            // contains neither marker, so it fails every exact test in the chain
                            // and is consumed by the final else.
                            if (!keyData.ToString().Contains("Shift"))
                            {
                                // Exact comparison means DBLevelDown bound to "Down" fires only
                                // for a plain Down press. Shift+Down is routed to the masking
                                // handler in the Shift branch below.
                                if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_dBlevelDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_dBlevelUp();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqUp"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_FreqUp();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqDown"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_FreqDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["PulseSteadyWarble"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_Change_Steady_Pulse_varble();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingOnOff"].ToString()))
                                {
                                    // Masking on/off and the two masking-level bindings call their
                                    // handlers directly. The Shift branch below reaches the same
                                    // two level handlers through the main level keys.
                                    RightControl.PureToneControlPanel.Keypress_MaskingOnOff();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelUp"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_MaskingdBlevelUp();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelDown"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_MaskingdBlevelDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingLockOnOff"].ToString()))
                                {
                                    // MaskingLockOnOff and MaskingLockUp are tested here, while
                                    // MaskingLockDown sits further down the chain. The order
                                    // matters only for which action wins if two of these share a
                                    // key.
                                    RightControl.PureToneControlPanel.Keypress_LockMasking_OnOff();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingLockUp"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_LockMasking_Up();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["LeftRight"].ToString()))
                                {
                                    // The left/right handlers also receive the key's text, so the
                                    // panel can see which key combination triggered them.
                                    RightControl.PureToneControlPanel.Keypress_LeftRight(keyData.ToString());
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.KeyPress_Left(keyData.ToString());
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.KeyPress_Right(keyData.ToString());
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Binaural"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.KeyPress_Binaural();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["InsertSymbol"].ToString()))
                                {
                                    // InsertSymbol and DeleteSymbol are plain exact-match
                                    // bindings; a modified press of the same key does not reach
                                    // them.
                                    RightControl.PureToneControlPanel.Keypress_InsertSymbol();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DeleteSymbol"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_DeleteSymbol();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Toggle_Heard_NotHeard"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_Toggle_Heard_NotHeard();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingLockDown"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_LockMasking_Down();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["SignalOutput"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_SignalOutput_change();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Curvetype"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_Curvtype_change();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["StartAutTest"].ToString()))
                                {
                                    // StartAutTest and StartSisiTest are separate bindings that
                                    // call Keypress_StartAutTest and Keypress_Init_SISI_Test on
                                    // this panel.
                                    RightControl.PureToneControlPanel.Keypress_StartAutTest();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["AudioSetup"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_AudioSetup();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["ToneLock"].ToString()))
                                {
                                    // This binding always passes true to Keypress_ToneLock.
                                    RightControl.PureToneControlPanel.Keypress_ToneLock(true);
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["ButtonTone"].ToString()))
                                {
                                    // The ButtonTone binding moves focus to the panel's tone
                                    // button and sets false. It is the only matched binding in
                                    // this chain that leaves the key unconsumed, so normal
                                    // processing of the key continues after the focus change.
                                    RightControl.PureToneControlPanel.ButtonTone.Focus();
                                    IsValideKey = false;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["StartSisiTest"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_Init_SISI_Test();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["TalkThrough"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_TalkTrough();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["TalkBack"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_TalkBack();
                                    IsValideKey = true;
                                }
                                else
                                    IsValideKey = true;
                            }
                            else if (keyData.ToString().Contains("Shift"))
                            {
                                // With Shift held, the two main level bindings drive the masking
                                // level instead. For example, with DBLevelUp bound to "Up",
                                // Shift+Up gives "Up, Shift", which contains "Up", so
                                // Keypress_MaskingdBlevelUp runs. Any other Shift combination is
                                // consumed by the final else.
                                if (keyData.ToString().Contains(UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_MaskingdBlevelDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Contains(UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"].ToString()))
                                {
                                    RightControl.PureToneControlPanel.Keypress_MaskingdBlevelUp();
                                    IsValideKey = true;
                                }
                                else
                                    IsValideKey = true;
                            }
                        }
                        else // with PT200 additional functions
                        {
                            // The plain-key chain for the PT200 panel has no catch-all else, so
                            // unbound plain keys leave IsValideKey false and pass on. The PT200
                            // Shift branch below still consumes any unmatched Shift combination.
                            if (!keyData.ToString().Contains("Shift"))
                            {
                                if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_dBlevelDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_dBlevelUp();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqUp"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_FreqUp();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqDown"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_FreqDown();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["PulseSteadyWarble"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_Change_Steady_Pulse_Warble();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelUp"].ToString()))
                                {
                                    // In this branch the masking-level bindings drive the
                                    // second-channel level handlers (the _CH2 methods) rather than
                                    // separate masking handlers.
                                    RightControl.PT200ControlPanel.Keypress_dBlevelUp_CH2();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelDown"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_dBlevelDown_CH2();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["MaskingLockOnOff"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_LockMasking_OnOff();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["StartAutTest"].ToString()))
                                {
                                    // Bindings such as StartAutTest and AudioSetup use the same
                                    // ControlKeys entries as the non-PT200 panel. The same key
                                    // performs the matching action whichever panel the feature
                                    // flag selects.
                                    RightControl.PT200ControlPanel.Keypress_Start_AutoTest();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["AudioSetup"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_AudioSetup();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["LeftRight"].ToString()))
                                {
                                    // Unlike the non-PT200 panel, the left/right handlers here are
                                    // called without the key's text.
                                    RightControl.PT200ControlPanel.Keypress_LeftRight();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.KeyPress_Left();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.KeyPress_Right();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["InsertSymbol"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_InsertSymbol();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DeleteSymbol"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_DeleteSymbol();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Toggle_Heard_NotHeard"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_Toggle_Heard_NotHeard();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["SignalOutput"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_SignalOutput_change();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["Curvetype"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_CurveType_change();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["ButtonTone"].ToString()))
                                {
                                    // ButtonTone here focuses the PT200 panel itself rather than a
                                    // button inside it, and again sets false so the key is not
                                    // consumed.
                                    RightControl.PT200ControlPanel.Focus();
                                    IsValideKey = false;
                                }
                            }
                            else if (keyData.ToString().Contains("Shift"))
                            {
                                if (keyData.ToString().Contains(UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"].ToString()))
                                {
                                    // Shift plus either main level binding adjusts the second
                                    // channel, reaching the same handlers as the MaskingDBLevelUp
                                    // and MaskingDBLevelDown bindings above.
                                    RightControl.PT200ControlPanel.Keypress_dBlevelDown_CH2();
                                    IsValideKey = true;
                                }
                                else if (keyData.ToString().Contains(UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"].ToString()))
                                {
                                    RightControl.PT200ControlPanel.Keypress_dBlevelUp_CH2();
                                    IsValideKey = true;
                                }
                                else
                                    IsValideKey = true;
                            }
                        }
                    }
                    // ############### Shortcut keys Weber mode ################
                    else if (GetInstance.RightControl.TabControl.SelectedTab == RightControl.TabWeber)
                    {
                        // The Weber tab reuses the pure-tone ControlKeys map with exact matching.
                        // Only the level, frequency, ButtonTone and DeleteSymbol bindings are
                        // checked; any other key leaves IsValideKey false and passes on.
                        if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"].ToString()))
                        {
                            RightControl.WeberControlPanel.KeyPress_dBLevelDown();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"].ToString()))
                        {
                            RightControl.WeberControlPanel.KeyPress_dBLevelUp();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqUp"].ToString()))
                        {
                            RightControl.WeberControlPanel.KeyPress_FreqUp();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["FreqDown"].ToString()))
                        {
                            RightControl.WeberControlPanel.KeyPress_FreqDown();
                            IsValideKey = true;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["ButtonTone"].ToString()))
                        {
                            // As on the pure-tone panel, ButtonTone focuses the Weber panel's tone
                            // button and leaves the key unconsumed.
                            RightControl.WeberControlPanel.ButtonTone.Focus();
                            IsValideKey = false;
                        }
                        else if (keyData.ToString().Equals(UserSettingsManager.GetInstance.ControlKeys["DeleteSymbol"].ToString()))
                        {
                            RightControl.WeberControlPanel.Keypress_DeleteSymbol();
                            IsValideKey = true;
                        }
                    }
                }
                // Single exit for the whole shortcut path. True consumes the key, and false lets
                // Windows Forms continue its normal handling, including when LockControlKeys is
                // off or no tab branch applied.
                return IsValideKey;
            }
        }
        #endregion
    }
}
