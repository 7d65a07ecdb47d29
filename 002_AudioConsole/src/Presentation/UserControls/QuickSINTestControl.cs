/*
 * Lets an operator choose a QuickSIN test and one of its lists, shows that list's sentences for
 * keyword scoring, and reports start, stop and cancel requests to its owner through events.
 * SetAudioSession and SetUSBCont must be called, and QSMaterial set, before UpdateTest or any
 * selection, because _SA0, _USBcont and _QSMaterial are used without null checks. UpdateTest fills
 * the test view from the session and selects an item, which raises the test view's
 * SelectedIndexChanged; that handler finds the test by its friendly name, routes the output, fills
 * the list view and selects its first list. Selecting a list raises the list view's handler, which
 * loads the sentences and copies saved keyword checks into the buttons. Checks the user changes
 * flow back into the current list through QSlistControl_OnChangedByUser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Interfaces;

using Quadetor;
using Quadetor.Common;
using Quadetor.Presentation;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation;

namespace AudioConsole.Presentation.UserControls
{
    public partial class QuickSINTestControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Shared audio session set by SetAudioSession; it supplies the test collection, ear index
        /// and speech level, and is changed in place by SetSignalOutput.
        /// </summary>
        private AudioSession _SA0 = null;
        /// <summary>
        /// Hardware link used by SetSignalOutput for routing commands and per-channel volume; null
        /// until SetUSBCont is called.
        /// </summary>
        private USBForm _USBcont = null;
        /// <summary>
        /// Master material set; when a test is selected, each list's copy of its material is
        /// refreshed from here using TrackID as the index.
        /// </summary>
        private QuickSINMaterial _QSMaterial = null;
        /// <summary>
        /// Test and list found by matching the selected item's text against FriendlyName or
        /// ListName, so with duplicate names the last match wins.
        /// </summary>
        private QuickSINTest _currentQSTest = null;
        private QuickSINList _currentQSList = null;

        /// <summary>
        /// Index -1 means nothing chosen yet; the stored index is used to keep the chosen row
        /// yellow after the other rows are greyed.
        /// </summary>
        private int _currentQSTestIndex = -1;
        private int _currentQSListIndex = -1;
        /// <summary>
        /// Reset to 0 whenever a new list is chosen while no test is running.
        /// </summary>
        private int _activeSentenceNumber = 0;
        /// <summary>
        /// Backing value for QuickSINTestRunning; it is written only through the property, so the
        /// button images always match it.
        /// </summary>
        private bool _quickSINTestRunning = false;

        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Raised after the running flag has already changed, so handlers read QuickSINTestRunning
        /// for the new state.
        /// </summary>
        public event EventHandler OnStartStopByUser;
        /// <summary>
        /// Raised by the cancel button and when deleting removes the last remaining test.
        /// </summary>
        public event EventHandler OnCancelledByUser;

        public QuickSINMaterial QSMaterial
        {
            get { return _QSMaterial; }
            set { _QSMaterial = value; }
        }

        public CommunicationControl CommunicationControl1
        {
            get { return _communicationControl1; }
        } 

        public QuickSINTest CurrentQSTest
        {
            get { return _currentQSTest; }
            set { _currentQSTest = value; }
        }

        public QuickSINList CurrentQSList
        {
            get { return _currentQSList; }
            set { _currentQSList = value; }
        }

        public int ActiveSentenceNumber
        {
            get { return _activeSentenceNumber; }
            set { _activeSentenceNumber = value; }
        }

        /// <summary>
        /// Setting this only changes button images and tooltips; it neither starts nor stops
        /// playback, which is left to OnStartStopByUser handlers.
        /// </summary>
        public bool QuickSINTestRunning
        {
            get { return _quickSINTestRunning; }
            set 
            { 
                _quickSINTestRunning = value;
                if (_quickSINTestRunning)
                {
                    buttonStartStopTest.Image = global::AudioConsole.Properties.Resources.stop;
                    toolTip.SetToolTip(this.buttonStartStopTest, "Stop QuickSIN Test  [" + UserSettingsManager.GetInstance.QuickSINControlKeys["PlayFile"].ToString() + "]");
                    
                    buttonCancel.Image = global::AudioConsole.Properties.Resources.incorrect_black;
                    toolTip.SetToolTip(this.buttonCancel, "Cancel");
                    
                }
                else
                {
                    buttonStartStopTest.Image = global::AudioConsole.Properties.Resources.play_48x48;
                    if(UserSettingsManager.GetInstance.QuickSINControlKeys.Contains("PlayFile"))
                        toolTip.SetToolTip(this.buttonStartStopTest, "Start QuickSIN Test  [" + UserSettingsManager.GetInstance.QuickSINControlKeys["PlayFile"].ToString() + "]");
                    // When idle the cancel button is presented as an add-new-test button, but its
                    // click still raises OnCancelledByUser.
                    buttonCancel.Image = global::AudioConsole.Properties.Resources.plus_circle;
                    toolTip.SetToolTip(this.buttonCancel, "Add new test");
                }
            }
        }


        public QuickSINTestControl()
        {
            InitializeComponent();
        }

        // ////////////
        // PUBLIC 
        // ////////////

        public void SetAudioSession(ref AudioSession sa)
        {
            // Only the reference is kept, so changes made here to ear index or signal output are
            // seen by every other holder of the session.
            this._SA0 = sa;
        }

        public void SetUSBCont(ref USBForm usbform)
        {
            this._USBcont = usbform;
        }

        public void SetTestSentence(int number, bool active)
        {
            // number indexes QSSentenceControl directly; the callers in this control pass 0 to 5.
            QSlistControl.QSSentenceControl[number].ActiveTesting = active;
        }

        public void UpdateTest()
        {
            SetTopIndicator();

            // Both views are cleared together because list rows belong to whichever test is
            // selected.
            QStestListView.Items.Clear();
            QSlistListView.Items.Clear();

            foreach (QuickSINTest qst in _SA0.QuickSINTests)
            {
                QStestListView.Items.Add(qst.FriendlyName);
            }

            if (QStestListView.Items.Count > 0)
            {
                // The loop leaves idx at the highest index, so the last test is selected; with 3
                // tests idx ends at 2. Selecting it raises SelectedIndexChanged, which loads that
                // test's lists.
                int idx = 0;
                foreach (ListViewItem item in QStestListView.Items)
                {
                    item.ForeColor = Color.Gray;
                    if (item.Index > idx) idx = item.Index;
                }
                QStestListView.Items[idx].Selected = true;
                QStestListView.Items[idx].EnsureVisible();
                QStestListView.Items[idx].ForeColor = Color.Yellow;
            }

            // Sent even when there are no tests, so listeners also see an emptied state.
            _SA0.RaiseOnQuickSINTestChangedEvent();
        }

        public bool NextList()
        {
            // Cleared first so that the selection below takes the list handler's idle path, which
            // resets the sentence marks and does not raise OnStartStopByUser.
            QuickSINTestRunning = false;

            if (QSlistListView.Items.Count > 0)
            {
                int idx = 0;
                foreach (ListViewItem item in QSlistListView.Items)
                {
                    item.ForeColor = Color.Gray;
                    if (item.Selected) idx = item.Index;
                }

                // With 4 lists and index 1 selected, idx becomes 2 and the third list is chosen;
                // with index 3 selected, idx becomes 4 and the method returns false. With nothing
                // selected idx stays 0 and the second list is chosen.
                idx++;

                if (idx < QSlistListView.Items.Count)
                {
                    QSlistListView.Items[idx].Selected = true;                        
                    QSlistListView.Items[idx].EnsureVisible();
                    QSlistListView.Items[idx].ForeColor = Color.Yellow;

                    QuickSINTestRunning = true;
                    return true;
                }
            }       
     
            // Both exits leave the flag true; false here only means no further list exists.
            QuickSINTestRunning = true;
            return false;
        }

        public void ResetTest()
        {
            // Restores the highlight of the test remembered by the last test selection, provided
            // one was made.
            if (QStestListView.Items.Count > 0 && _currentQSTestIndex != -1)
            {
                QStestListView.Items[_currentQSTestIndex].Selected = true;
                QStestListView.Items[_currentQSTestIndex].EnsureVisible();
                QStestListView.Items[_currentQSTestIndex].ForeColor = Color.Yellow;
            }
        }

        public void Keypress_TalkThrough()
        {
            // The toggle is ignored while the checkbox is disabled or hidden; the communication
            // control starts hidden in the layout.
            if (_communicationControl1.CbOperatorToPatientComm.Enabled && _communicationControl1.CbOperatorToPatientComm.Visible)
            {
                _communicationControl1.CbOperatorToPatientComm.Checked = !_communicationControl1.CbOperatorToPatientComm.Checked;
            }
        }

        public void Keypress_TalkBack()
        {
            if (_communicationControl1.CbPatientToOperatorComm.Enabled && _communicationControl1.CbPatientToOperatorComm.Visible)
            {
                _communicationControl1.CbPatientToOperatorComm.Checked = !_communicationControl1.CbPatientToOperatorComm.Checked;
            }
        }

        // ////////////
        // PRIVATE 
        // ////////////

        private void SetTopIndicator()
        {
            // Maps 0, 1 and 2 to left, right and binaural; any other value leaves the indicator as
            // it was but still repaints it.
            if (_SA0.EarIndex == 1)
            {
                this.LRB_TOP1.EarIndex = 1;
                this.LRB_TOP1.TextString = "Right";
            }
            if (_SA0.EarIndex == 0)
            {
                this.LRB_TOP1.EarIndex = 0;
                this.LRB_TOP1.TextString = "Left";
            }
            if (_SA0.EarIndex == 2)
            {
                this.LRB_TOP1.EarIndex = 2;
                this.LRB_TOP1.TextString = "Binaural";
            }
            this.LRB_TOP1.Refresh();
        }

        private void SetSignalOutput()
        {
            // The stored integer is cast to the enum first, because the calibration step
            // afterwards switches on _SA0.SignalOutputSpeech.
            _SA0.SignalOutputSpeech = (SignalOutput) _currentQSTest.SignalOutput;
            // Cases come in three groups, 2 to 4, 8 to 10 and 11 to 13, which differ only in the
            // first send_command argument (0, 1 or 2); inside a group the cases set ear index 0, 1
            // and 2 in order. Any other value changes neither routing nor ear index.
            switch (_currentQSTest.SignalOutput)
            {
                case 2: _USBcont.send_command(0, 0, 0, 9, 0);
                    _SA0.EarIndex = 0;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 3: _USBcont.send_command(0, 0, 0, 9, 0);
                    _SA0.EarIndex = 1;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 4: _USBcont.send_command(0, 0, 0, 9, 0);
                    _SA0.EarIndex = 2;
                    // Binaural cases set both channels to the current speech level, then reselect
                    // channel 0.
                    _USBcont.SelectChannel(0);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(1);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(0);
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 8: _USBcont.send_command(1, 0, 0, 9, 0);
                    _SA0.EarIndex = 0;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 9: _USBcont.send_command(1, 0, 0, 9, 0);
                    _SA0.EarIndex = 1;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 10: _USBcont.send_command(1, 0, 0, 9, 0);
                    _SA0.EarIndex = 2;
                    _USBcont.SelectChannel(0);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(1);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(0);
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 11: _USBcont.send_command(2, 0, 0, 9, 0);
                    _SA0.EarIndex = 0;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 12: _USBcont.send_command(2, 0, 0, 9, 0);
                    _SA0.EarIndex = 1;
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;

                case 13: _USBcont.send_command(2, 0, 0, 9, 0);
                    _SA0.EarIndex = 2;
                    _USBcont.SelectChannel(0);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(1);
                    _USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    _USBcont.SetWaveVolume();
                    _USBcont.SelectChannel(0);
                    _SA0.RaiseOnChangedEvent(); SetTopIndicator(); break;
            }
            // Runs for every signal output value, including ones the switch above ignores.
            SetCardPlaybackLevelCalibrationOffsetForTransducer();
        }
        private void SetCardPlaybackLevelCalibrationOffsetForTransducer()
        {
            // Offset = -WAVFileOffSet10 - RETSPL_1000 + CalOffset; for example 5, 10 and 3 give -5
            // - 10 + 3 = -12. Free-field outputs use the free-field speaker and CalOffset_FF
            // instead. Outputs outside these six enum values send no offset at all.
            int iCalibrationOffset;
            SpeechMaterialObject sm = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
            switch (_SA0.SignalOutputSpeech)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    iCalibrationOffset = 0;
                    iCalibrationOffset = -1 * sm.WAVFileOffSet10;
                    iCalibrationOffset -= TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                    iCalibrationOffset += sm.CalOffset;
                    USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(iCalibrationOffset);
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    iCalibrationOffset = 0;
                    iCalibrationOffset = -1 * sm.WAVFileOffSet10;
                    iCalibrationOffset -= TransducerManager.GetInstance.FF_speaker1.RETSPL_1000;
                    iCalibrationOffset += sm.CalOffset_FF;
                    USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(iCalibrationOffset);
                    break;
            }
        }

        public void Keypress_StartStopTest()
        {
            // Hidden or disabled buttons make the key press do nothing, matching what a click
            // could do.
            if (buttonStartStopTest.Enabled && buttonStartStopTest.Visible)
            {
                // The setter swaps the images before the event fires, so handlers already see the
                // new state.
                QuickSINTestRunning = !QuickSINTestRunning;
                if (OnStartStopByUser != null) OnStartStopByUser(this, EventArgs.Empty);
            }
        }

        public void SetLanguage()
        {
            _communicationControl1.SetLanguage();

            // A missing PlayFile key throws here and the exception is swallowed, leaving the
            // tooltips unchanged. The start text is used whatever the running state.
            try
            {
                toolTip.SetToolTip(this.buttonStartStopTest, "Start QuickSIN Test  [" + UserSettingsManager.GetInstance.QuickSINControlKeys["PlayFile"].ToString() + "]");
                toolTip.SetToolTip(this.buttonCancel, "Cancel");
            }
            catch (Exception)
            { }
        }

        // ////////////
        // EVENTS 
        // ////////////

        private void QuickSINTestControl_Load(object sender, EventArgs e)
        {
            // event
            QSlistControl.OnChangedByUser += new EventHandler(QSlistControl_OnChangedByUser);
        }

        private void QStestListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another test while one is running stops it first and tells the owner.
            if (QuickSINTestRunning)
            {
                QuickSINTestRunning = false;
                if (OnStartStopByUser != null) OnStartStopByUser(this, EventArgs.Empty);
            }

            ListViewItem item;
            if (QStestListView.SelectedItems.Count > 0)
            {
                foreach (object obj in QStestListView.Items)
                {
                    item = (ListViewItem)obj;
                    item.ForeColor = Color.Gray;
                }
            }
            // This handler also runs when the selection is cleared; then no test is reloaded and
            // only the remembered row is highlighted again.
            foreach (object obj in QStestListView.SelectedItems)
            {
                item = (ListViewItem)obj;
                item.ForeColor = Color.Gray;
                foreach (QuickSINTest qst in _SA0.QuickSINTests)
                {
                    if (qst.FriendlyName == item.Text)
                    {
                        _currentQSTest = qst;
                        _currentQSTestIndex = item.Index;
                        // Routing and calibration are applied on every test choice, before its
                        // lists are shown.
                        SetSignalOutput();

                        QSlistListView.Items.Clear();
                        foreach (QuickSINList ql in qst.QuickSINLists)
                        {
                            // IMPORTANT - copy the content of the QuickSINMaterial
                            // from the original stimulus material set to the QuickSIN lists
                            ql.QSMaterialList.Description = _QSMaterial.QSList[(int) ql.QSMaterialList.TrackID].Description;
                            // All three fields are copied, so edits to the master material show up
                            // in the lists the next time the test is selected.
                            ql.QSMaterialList.QSMSentence = _QSMaterial.QSList[(int) ql.QSMaterialList.TrackID].QSMSentence;
                            ql.QSMaterialList.FileName = _QSMaterial.QSList[(int) ql.QSMaterialList.TrackID].FileName;

                            QSlistListView.Items.Add(ql.ListName);
                        }
                        if (QSlistListView.Items.Count > 0)
                        {
                            // Selecting the first list raises the list view's handler, which loads
                            // its sentences.
                            QSlistListView.Items[0].Selected = true;
                            QSlistListView.Items[0].EnsureVisible();
                            QSlistListView.Items[0].ForeColor = Color.Yellow;
                        }
                    }
                }
            }
            // The range check guards against the index pointing past a view that has since shrunk.
            if (_currentQSTestIndex > -1 && _currentQSTestIndex < QStestListView.Items.Count) QStestListView.Items[_currentQSTestIndex].ForeColor = Color.Yellow;
        }

        private void QSlistListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When running, the test is stopped and the sentence marks are kept; only the idle
            // path clears all six sentence marks.
            if (QuickSINTestRunning)
            {
                QuickSINTestRunning = false;
                if (OnStartStopByUser != null) OnStartStopByUser(this, EventArgs.Empty);
            }
            else
            {
                // not running notify all the sentences of the new list
                SetTestSentence(0, false);
                SetTestSentence(1, false);
                SetTestSentence(2, false);
                SetTestSentence(3, false);
                SetTestSentence(4, false);
                SetTestSentence(5, false);
                ActiveSentenceNumber = 0;
            }

            ListViewItem item;
            if (QSlistListView.SelectedItems.Count > 0)
            {
                foreach (object obj in QSlistListView.Items)
                {
                    item = (ListViewItem)obj;
                    item.ForeColor = Color.Gray;
                }
            }    
            foreach (object obj in QSlistListView.SelectedItems)
            {
                item = (ListViewItem)obj;
                item.ForeColor = Color.Gray;
                foreach (QuickSINList ql in _currentQSTest.QuickSINLists)
                {
                    if (ql.ListName == item.Text)
                    {
                        _currentQSList = ql;
                        _currentQSListIndex = item.Index;
                        // Init loads the list's copied material before its keyword state is
                        // written into the buttons.
                        QSlistControl.Init(_currentQSList.QSMaterialList);

                        // set the defaults in the displayparts
                        short i = 0;
                        // i counts sentences and k counts only keyword buttons inside one
                        // sentence; for buttons [no, yes, no, yes], j=1 gets Keywords[0] and j=3
                        // gets Keywords[1].
                        short k;
                        foreach (QuickSINSentenceControl qssc in QSlistControl.QSSentenceControl)
                        {
                            qssc.Score = 0;
                            k = 0;
                            for (int j = 0; j < qssc.QSButtonArray.Length; j++)
                            {
                                if (qssc.QSButtonArray[j].Keyword)
                                {
                                    // mute onchangedbyuser event    
                                    QSlistControl.OnChangedByUser -= new EventHandler(QSlistControl_OnChangedByUser);
                                    // The change handler is detached around this assignment so
                                    // loading saved state does not write back into the list or
                                    // raise a change event for every button.
                                    qssc.QSButtonArray[j].Checked = _currentQSList.QuickSINSentences[i].Keywords[k];
                                    
                                    // unmute  
                                    QSlistControl.OnChangedByUser += new EventHandler(QSlistControl_OnChangedByUser);
                                    k++;
                                }
                            }
                            // Built after all checks are applied, showing the sentence score and
                            // its label.
                            qssc.ScoreBox.Text = "  = " + qssc.Score + "  (" + qssc.SN_friendlyString + ")";
                            i++;
                        }
                    }
                }
                // Keeps the chosen list yellow after all rows were greyed above.
                if (_currentQSListIndex > -1) QSlistListView.Items[_currentQSListIndex].ForeColor = Color.Yellow;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Deleting is blocked while a test runs or when nothing is selected.
            if (QStestListView.SelectedItems.Count == 0 || QuickSINTestRunning) e.Cancel = true;
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QSlistListView.Items.Clear();
            foreach (ListViewItem item in QStestListView.SelectedItems)
            {
                item.ForeColor = Color.Gray;
                item.Remove();
                // The session removes _currentQSTest, not a test matched by row text; with
                // MultiSelect off this is the test last loaded by the selection handler.
                _SA0.QuickSINTests.Remove(_currentQSTest);
            }

            if (QStestListView.Items.Count > 0)
            {
                // Selecting the first remaining test reloads its lists through the selection
                // handler.
                QStestListView.Items[0].Selected = true;
                QStestListView.Items[0].EnsureVisible();
                QStestListView.Items[0].ForeColor = Color.Yellow;
            }
            else
            {
                // With no tests left the owner is told, as if the user had cancelled.
                if (OnCancelledByUser != null) OnCancelledByUser(this, EventArgs.Empty);
            }

            _SA0.RaiseOnQuickSINTestChangedEvent();
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            if (QSlistListView.SelectedItems.Count == 0 || QuickSINTestRunning) e.Cancel = true;
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickSINList item_found = null;

            foreach (object obj in QSlistListView.SelectedItems)
            {
                ListViewItem item = (ListViewItem)obj;
                item.ForeColor = Color.Gray;

                // The model list is matched by name, the last match wins, and the row is removed
                // even when no list matched.
                foreach (QuickSINList qsl in _currentQSTest.QuickSINLists)
                {
                    if (qsl.ListName == item.Text)
                    {
                        item_found = qsl;
                    }
                }
                if (item_found != null)
                {
                    _currentQSTest.QuickSINLists.Remove(item_found);
                    item_found = null;
                }
                item.Remove();
            }

            // A test left with no lists is removed from both the view and the session.
            if (_currentQSTest.QuickSINLists.Count <= 0)
            {
                foreach (object obj in QStestListView.Items)
                {
                    ListViewItem item = (ListViewItem)obj;
                    item.ForeColor = Color.Gray;

                    if (_currentQSTest.FriendlyName == item.Text) item.Remove();
                }
                _SA0.QuickSINTests.Remove(_currentQSTest);

                if (QStestListView.Items.Count > 0)
                {
                    QStestListView.Items[0].Selected = true;
                    QStestListView.Items[0].EnsureVisible();
                    QStestListView.Items[0].ForeColor = Color.Yellow;
                }
                else
                {
                    if (OnCancelledByUser != null) OnCancelledByUser(this, EventArgs.Empty);
                }
            }

            // When the test was removed above, this view now holds the newly selected test's
            // lists.
            if (QSlistListView.Items.Count > 0)
            {
                QSlistListView.Items[0].Selected = true;
                QSlistListView.Items[0].EnsureVisible();
                QSlistListView.Items[0].ForeColor = Color.Yellow;
            }

            _SA0.RaiseOnQuickSINTestChangedEvent();
        }

        /// <summary>
        /// Walks the buttons with the same sentence and keyword counting used when loading, so
        /// every keyword position is written back to the same slot it was read from.
        /// </summary>
        private void QSlistControl_OnChangedByUser(object sender, EventArgs e)
        {
            short i = 0;
            short k;

            foreach (QuickSINSentenceControl qssc in QSlistControl.QSSentenceControl)
            {
                k = 0;
                for (int j = 0; j < qssc.QSButtonArray.Length; j++)
                {             
                    if (qssc.QSButtonArray[j].Keyword)
                    {
                        _currentQSList.SetSentenceKeywordValue(i, k, qssc.QSButtonArray[j].Checked);
                        k++;
                    }
                }
                i++;
            }

            // Listeners are told after every keyword has been stored, not per button.
            _SA0.RaiseOnQuickSINTestChangedEvent();
        }

        // ////////////
        // BUTTON EVENTS 
        // ////////////

        private void buttonStartStopTest_Click(object sender, EventArgs e)
        {
            // The button and the keyboard shortcut share one path, including its enabled and
            // visible check.
            Keypress_StartStopTest();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Raised whether or not a test is running; what cancel means is left to the owner.
            if (OnCancelledByUser != null) OnCancelledByUser(this, EventArgs.Empty);
        }
    }
}
