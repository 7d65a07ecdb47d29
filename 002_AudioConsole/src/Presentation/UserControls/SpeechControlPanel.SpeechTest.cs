/*
 * Runs the speech-test side of the control panel. It plays each word of the current list from the
 * device card, waits for an answer and stores each word's status. It also switches between
 * recorded-word (WavFileTest) and live-voice (LiveVoiceTest) modes. The selected test index (0–7)
 * sets the layout, the curve type and which state handler runs when playback ends or WordDelay
 * fires. Indices 4–7 are the aided forms of 0–3. Masking goes either through the ATM4 object model
 * or through send_command with the shared controlbyte field, which SetMaskingOn/Off rebuild and
 * SetMaskingAtt only adjusts. Many steps call Application.DoEvents, so other handlers can run in
 * the middle of these methods.
 */
namespace AudioConsole.Presentation.UserControls
{
  using AudioConsole.BusinessLogic;
  using AudioConsole.BusinessLogic.Concepts;
  using AudioConsole.Interfaces;
  using AudioConsole.Presentation.Forms;
  using ATlib;
  using NAudio.Wave;
  using NAudio.Wave.SampleProviders;
  using Quadetor.Common;
  using Quadetor.Presentation;
  using System;
  using System.Diagnostics;
  using System.Drawing;
  using System.Threading;
  using System.Windows.Forms;

  public partial class SpeechControlPanel : UserControl, IMultiLanguage
  {
    /// <summary>
    /// Plays the word list in order, one word at a time, and blocks the UI thread until each word
    /// has an answer. The message loop is pumped by hand so that button clicks and device events
    /// still arrive.
    /// </summary>
    private void RunSpeechTest()
    {
      // Set only when the last word has been answered; a test stopped part way leaves
      // SpeechTestRunning as it is.
      bool completedList = false;
      for (int i = 0; i < AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count; i++)
      {
        AudioConsole.BusinessLogic.Concepts.WordsControlStruct wordsControlStruct = AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList[i];

        // Answer buttons stay disabled while a word plays, so an answer cannot be given for a word
        // that has not finished.
        buttonWrong.Enabled = false;
        buttonHeardOk.Enabled = false;
        button_repeat.Enabled = false;

        // Marks the word as in test and redraws the list before playback, so the list shows which
        // word is being played.
        AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(i, AudioConsole.BusinessLogic.Concepts.SpeechWordStatus.InTest);
        wordListControl2.UpdateWordList();
        System.Windows.Forms.Application.DoEvents();

        USBcont.WavTrack = wordsControlStruct.WavFileName;
        USBcont.WavTrackInput = 0;
        USBcont.WavTrackOutput = SA0.EarIndex;
        USBcont.WavOpenFile();
        // Playback starts at the word's TimeOffset plus StartPos inside the file and lasts
        // TimeLenght, so a single file can hold many words.
        USBcont.WaveStartTime = wordsControlStruct.TimeOffset + wordsControlStruct.StartPos;
        USBcont.WavePlayTime = wordsControlStruct.TimeLenght;
        USBcont.WaveVolume_dB = 245;
        USBcont.WavSetTime();
        USBcont.PlayWav();
        System.Windows.Forms.Application.DoEvents();
        // Busy-waits in 25 ms steps while the device reports playback; DoEvents keeps the form
        // responsive and lets SpeechTestRunning be cleared meanwhile.
        while (USBcont.WavPlaying_busy)
        {
          System.Windows.Forms.Application.DoEvents();
          System.Threading.Thread.Sleep(25);
        }
        // Cleared here and polled below; this method never sets it back to true, so the next step
        // waits for another handler to do so.
        _WaitForAnswers = false;
        // A test stopped during playback leaves the loop before asking for an answer, and the
        // current word keeps the InTest status.
        if (SpeechTestRunning)
        {
          buttonWrong.Enabled = true;
          buttonHeardOk.Enabled = true;
          button_repeat.Enabled = true;
          buttonHeardOk.Focus();
        }
        else
        {
          break;
        }
        while (!_WaitForAnswers)
        {
          System.Windows.Forms.Application.DoEvents();
          System.Threading.Thread.Sleep(25);
        }

        // TempStatus is whatever status the answer handling left before setting _WaitForAnswers;
        // it is written to the word just played.
        AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(i, TempStatus);
        wordListControl2.UpdateWordList();
        System.Windows.Forms.Application.DoEvents();
        // After the last word, Store and Repeat are enabled instead of disabling the buttons
        // again, so the result can be saved or the word replayed.
        if (i == AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
        {
          buttonStore.Enabled = true;
          button_repeat.Enabled = true;
          completedList = true;
        }
        else
        {
          buttonWrong.Enabled = false;
          buttonHeardOk.Enabled = false;
          button_repeat.Enabled = false;
        }
        System.Windows.Forms.Application.DoEvents();
      }
      if (completedList) SpeechTestRunning = false;
    }

    private void buttonLevelDown_Click(System.Object sender, System.EventArgs e)
    {
    }

    private void buttonLevelUp_Click(System.Object sender, System.EventArgs e)
    {
    }

    private void buttonHeardOk_Click(System.Object sender, System.EventArgs e)
    {
      Keypress_HeardOk();
    }

    private void buttonWrong_Click(System.Object sender, System.EventArgs e)
    {
      Keypress_Wrong();
    }

    /// <summary>
    /// Fits a line through two (score, dB) points and reads off the dB level at a score of 50, then
    /// subtracts 19 and rounds up. Example: (40, 30) and (60, 40) give gradient -10 / -20 = 0.5, so
    /// (50 - 40) * 0.5 + 30 = 35, and 35 - 19 = 16.
    /// </summary>
    private int CalculateHVlinearFunction(int score1, int dB1, int score2, int dB2)
    {
      float lineargradient = (dB1 - dB2) / (float)(score1 - score2);
      return (int)Math.Ceiling(((50 - score1) * lineargradient) + dB1) - 19;
    }

    /// <summary>
    /// Maps a single score to a dB point on a fixed line, rounded down. Example: 60 * 0.11666667 +
    /// 12.666667 ≈ 19.67, which gives 19.
    /// </summary>
    private int CalculateSingleHVdBpoint(int scoore)
    {
      float singleHVdBpoint = (scoore * 0.11666667f) + 12.666667f;
      return (int)Math.Floor(singleHVdBpoint);
    }

    private void buttonStore_Click(System.Object sender, System.EventArgs e)
    {
      Keypress_StorePoint();
    }

    private void buttonLeftRight_Click(System.Object sender, System.EventArgs e)
    {
      Keypress_LeftRight();
    }

    private void buttonSelectWordList_Click(System.Object sender, System.EventArgs e)
    {
      // Places the material selector relative to the main form, using DPI-corrected offsets so the
      // position scales with display settings.
      SelectSpeechMaterial1.Location = new Point(
        Forms.MainForm.GetInstance.Location.X + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(241) + buttonSelectWordList.Left - SelectSpeechMaterial1.Width,
        Forms.MainForm.GetInstance.Location.Y + Forms.MainForm.GetInstance.Height - ((buttonSelectWordList.Top + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(117)) + SelectSpeechMaterial1.Height)
      );

      SelectSpeechMaterial1.Visible = true;
    }

    private void buttonLiveVoiceTest_Click(System.Object sender, System.EventArgs e)
    {
      LiveVoiceTest = true;
    }

    private void buttonWavFileTest_Click(System.Object sender, System.EventArgs e)
    {
      WavFileTest = true;
    }

    public void UpdateWordListControl2()
    {
      wordListControl2.UpdateWordList();
    }

    private void SpeechTestDrobDown_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
      UpdateSpeechTestSelection();
    }

    /// <summary>
    /// Applies the chosen test type: it resets the answer counters, picks the speech material, sets
    /// the curve type and shows the controls for that test. It then raises change events so
    /// listeners redraw.
    /// </summary>
    private void UpdateSpeechTestSelection()
    {
      // Guards against running while the panel is still being set up; nothing happens until
      // UpdateSpeechTestSelection_Ready is true.
      if (UpdateSpeechTestSelection_Ready)
      {
        Stopwatch sw00 = new Stopwatch();
        sw00.Start();
        Cursor.Current = Cursors.WaitCursor;

        Stopwatch sw1 = new Stopwatch();
        sw1.Start();
        // Both combo boxes must be filled before SelectedIndex means anything; otherwise only the
        // cursor is restored.
        if (speechCurveTypeInitialized && signalOutputComboInitialized)
        {
          SA0.SpeechTestIndex = SpeechCurveTypeDrobDown.SelectedIndex;

          // Word-recognition tests (0, 1, 4, 5) use score display mode 1 and MCL/UCL tests (2, 3,
          // 6, 7) use mode 2.
          switch (SA0.SpeechTestIndex)
          {
            case 0:
            case 1:
            case 4:
            case 5:
              Display_RecognitionScore.DisplayMode = 1;
              break;
            case 2:
            case 3:
            case 6:
            case 7:
              Display_RecognitionScore.DisplayMode = 2;
              break;
          }
          WrongAnswer = 0;
          RightAnswer = 0;
          _SA0.CursorScore = 0;


          Stopwatch sw2 = new Stopwatch();
          sw2.Start();
          int CurrentSpeechIndex = SpeechCurveTypeDrobDown.SelectedIndex;
          // Folds the aided indices 4–7 onto the unaided association entries 0–3, so both use the
          // same material setting. Example: index 6 reads entry 2.
          if (CurrentSpeechIndex > 3) CurrentSpeechIndex -= 4;
          bool Enabled = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[CurrentSpeechIndex].Enabled;
          AudioConsole.BusinessLogic.Concepts.SpeechMaterialObject so = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[CurrentSpeechIndex];
          bool so_Enabled = false;
          // GetSpeechMaterial may return null for an unknown ID, so the material's Enabled flag is
          // read only when a material came back.
          if (BusinessLogic.SpeechMaterialManager.GetInstance.GetSpeechMaterial(so.SpeechMaterialID) != null)
          {
            so_Enabled = BusinessLogic.SpeechMaterialManager.GetInstance.GetSpeechMaterial(so.SpeechMaterialID).Enabled;
          }

          if (so.SpeechMaterialID != -1 && so_Enabled)
          {
            BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = BusinessLogic.SpeechMaterialManager.GetInstance.GetSpeechMaterial(so.SpeechMaterialID);
            BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = so.SpeechMaterialType;
            BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = so.SpeechMaterialGroup;
          }
          else
          {//No crossreference available select first
            // Fallback: takes the first material that is enabled, loaded, mono and not ID 17 or
            // 22. If none qualifies, CurrentSpeechMaterial keeps its old value, but the type and
            // group indices still reset to 0.
            if (BusinessLogic.SpeechMaterialManager.GetInstance.SpeechMaterial.Count > 0)
            {
              foreach (BusinessLogic.Concepts.SpeechMaterialObject item in BusinessLogic.SpeechMaterialManager.GetInstance.SpeechMaterial)
              {
                if (item != null)
                  if (item.Enabled && item.Loaded && item.Channels == 1 && item.SpeechMaterialID != 17 && item.SpeechMaterialID != 22)
                  {
                    BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = item;
                    break;
                  }
              }
              BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = 0;
              BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = 0;
            }
          }
          // Runs after the material is chosen, because the maximum level depends on that
          // material's Speech_RETSPL.
          SetMaxdB_HL_Level_based_on_RETSPL();
          sw2.Stop();
          wordListControl2.UpdateWordList();

          sw1.Stop();
          Stopwatch sw3 = new Stopwatch();
          sw3.Start();
          Stopwatch sw4 = new Stopwatch();
          sw4.Start();
          SA0.Aided = false;

          AudioConsole.BusinessLogic.Concepts.SpeechSettings speechSettings = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings;

          string gainstring = " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834);

          // Sets the short test name shown for the curve; the aided indices add the gain text from
          // the language table.
          switch (SA0.SpeechTestIndex)
          {
            case 0: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[0].SpeechShortTestName; SA0.Aided = false; break;
            case 1: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[1].SpeechShortTestName; SA0.Aided = false; break;
            case 2: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[2].SpeechShortTestName; SA0.Aided = false; break;
            case 3: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[3].SpeechShortTestName; SA0.Aided = false; break;
            case 4: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[0].SpeechShortTestName + gainstring; SA0.Aided = true; break;
            case 5: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[0].SpeechShortTestName + gainstring; SA0.Aided = true; break;
            case 6: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[0].SpeechShortTestName + gainstring; SA0.Aided = true; break;
            case 7: SA0.CurrentSpeechtestShortName = speechSettings.SpeechTestsAssociation[0].SpeechShortTestName + gainstring; SA0.Aided = true; break;
          }
          sw4.Stop();

          Stopwatch sw5 = new Stopwatch();
          sw5.Start();
          // Picks the aided or unaided curve type and the visible controls. Tests that use a level
          // display instead of right/wrong buttons hide the answer, repeat and reset buttons and
          // put Display_Mcl_Ucl where the score display was.
          switch (SA0.SpeechTestIndex)
          {
            case 0:
            case 4:
              SA0.CurveTypeSpeech = SA0.Aided ? BusinessLogic.Concepts.CurveType.WR1_Aided : BusinessLogic.Concepts.CurveType.WR1_UnAided;
              // With material 2 on the first test type, the answer buttons give way to the level
              // display with a fixed label.
              if (BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && (SA0.SpeechTestIndex == 0 || SA0.SpeechTestIndex == 4))
              {
                buttonHeardOk.Visible = false;
                buttonWrong.Visible = false;
                Display_RecognitionScore.Visible = false;
                button_repeat.Visible = false;
                button_reset.Visible = false;
                Display_Mcl_Ucl.Visible = true;
                Display_Mcl_Ucl.TextString = "2 ud af 3:";
                Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
              }
              else if (USBcont.Serielnumber_Customer == "GNUS")
              {
                buttonHeardOk.Visible = false;
                buttonWrong.Visible = false;
                Display_RecognitionScore.Visible = false;
                button_repeat.Visible = false;
                button_reset.Visible = false;
                Display_Mcl_Ucl.Visible = true;
                Display_Mcl_Ucl.TextString = "";
                Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
              }
              else
              {
                buttonHeardOk.Visible = true;
                buttonWrong.Visible = true;
                Display_RecognitionScore.Visible = true;
                Display_Mcl_Ucl.Visible = false;

                // Recorded-word mode gets a repeat button and live-voice mode gets a reset button;
                // if neither flag is set, both keep their current visibility.
                if (WavFileTest)
                {
                  button_repeat.Visible = true;
                  button_reset.Visible = false;
                }
                if (LiveVoiceTest)
                {
                  button_repeat.Visible = false;
                  button_reset.Visible = true;
                }
              }
              break;
            case 1:
            case 5:
              SA0.CurveTypeSpeech = SA0.Aided ? BusinessLogic.Concepts.CurveType.WR2_Aided : BusinessLogic.Concepts.CurveType.WR2_UnAided;
              buttonHeardOk.Visible = true;
              buttonWrong.Visible = true;
              Display_RecognitionScore.Visible = true;
              Display_Mcl_Ucl.Visible = false;
              if (WavFileTest)
              {
                button_repeat.Visible = true;
                button_reset.Visible = false;
              }
              if (LiveVoiceTest)
              {
                button_repeat.Visible = false;
                button_reset.Visible = true;
              }
              break;
            case 2:
            case 6:
              SA0.CurveTypeSpeech = SA0.Aided ? BusinessLogic.Concepts.CurveType.MCL_Aided : BusinessLogic.Concepts.CurveType.MCL_UnAided;
              buttonHeardOk.Visible = false;
              buttonWrong.Visible = false;
              Display_RecognitionScore.Visible = false;
              button_repeat.Visible = false;
              button_reset.Visible = false;
              Display_Mcl_Ucl.Visible = true;
              Display_Mcl_Ucl.TextString = "";
              Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
              break;
            case 3:
            case 7:
              SA0.CurveTypeSpeech = SA0.Aided ? BusinessLogic.Concepts.CurveType.UCL_Aided : BusinessLogic.Concepts.CurveType.UCL_UnAided;
              buttonHeardOk.Visible = false;
              buttonWrong.Visible = false;
              Display_RecognitionScore.Visible = false;
              button_repeat.Visible = false;
              button_reset.Visible = false;
              Display_Mcl_Ucl.Visible = true;
              Display_Mcl_Ucl.TextString = "";
              Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
              break;
          }
          sw5.Stop();

          Stopwatch sw6 = new Stopwatch();
          sw6.Start();

          // Only audiograms without data take the new material, so stored results keep the
          // material they were measured with.
          foreach (BusinessLogic.Concepts.SpeechAudiogram sa in _SA0.CurrentSpeechAudiogram)
            if (sa != null && !sa.HasData) sa.SpeechMaterial = BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial;

          _SA0.RaiseOnChangedEvent();
          _SA0.RaiseOnAudioSessionLayoutChangedEvent();
          sw6.Stop();

          Debug.WriteLine("U4 end " + sw6.ElapsedMilliseconds.ToString() + "ms");
        }
        Cursor.Current = Cursors.Default;

        sw00.Stop();
      }
    }

    private void buttonMaskingOnOff_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds controlbyte from zero with bit 0x40 set. Bit 0x2 is set when the ear and the
    /// ipsilateral choice differ as coded: ear 0 with ipsilateral, or another ear without it.
    /// Example: ear 1 and not ipsilateral give 0x42. The byte goes out with the masking level
    /// index.
    /// </summary>
    public void SetMaskingOn()
    {
      controlbyte = 0;
      controlbyte |= (int)0x40;
      if (SA0.EarIndex == 0)
      {
        if (Ipsilateral_Speech)
          controlbyte |= (int)0x2;
        else
          controlbyte &= (int)~0x2;
      }
      else
      {
        if (Ipsilateral_Speech)
          controlbyte &= (int)~0x2;
        else
          controlbyte |= (int)0x2;
      }
      USBcont.send_command(4, 0, controlbyte, 0, SA0.Cursor_masking_dB_index);
    }

    /// <summary>
    /// Rebuilds controlbyte without bit 0x40. The result is 0 for ear 0 and 0x2 for any other ear.
    /// </summary>
    public void SetMaskingOff()
    {
      controlbyte = 0;
      controlbyte &= (int)~0x40;
      if (SA0.EarIndex == 0)
      {
        controlbyte &= (int)~0x2;
      }
      else
      {
        controlbyte |= (int)0x2;
      }
      USBcont.send_command(4, 0, controlbyte, 0, SA0.Cursor_masking_dB_index);
    }

    /// <summary>
    /// On ATM4 the attenuator is set from the computed masking value and applied with Execute.
    /// Other devices keep the existing controlbyte and change only bit 0x2, so the 0x40 state set
    /// by SetMaskingOn/Off remains.
    /// </summary>
    public void SetMaskingAtt()
    {
      if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
      {
        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_SpeechMasking_dB_10del_val();
        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
      }
      else
      {
        if (SA0.EarIndex == 0)
        {
          if (Ipsilateral_Speech)
            controlbyte |= (int)0x2;
          else
            controlbyte &= (int)0xFD;
        }
        else
        {
          if (Ipsilateral_Speech)
            controlbyte &= (int)0xFD;
          else
            controlbyte |= (int)0x2;
        }
        USBcont.send_command(4, 0, controlbyte, 0, SA0.Cursor_masking_dB_index);
      }
    }

    private void buttonMaskingLevelUp_Click(object sender, EventArgs e)
    {
    }

    private void buttonMaskingLevelDown_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs when the card reports the end of playback. It sets _State to 3 and passes control to
    /// the state handler that fits the test type and material.
    /// </summary>
    private void USBcont_OnPlayWav_End(object sender, System.EventArgs e)
    {
      switch (SA0.SpeechTestIndex)
      {
        case 0:
        case 1:
        case 4:
        case 5:
          _State = 3;
          // The material-2 branch here checks only index 0, while the customer-string branch also
          // accepts index 4.
          if (BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && SA0.SpeechTestIndex == 0)
            SRT_DKway_StateTest(this, e);
          else if (USBcont.Serielnumber_Customer == "GNUS" && (SA0.SpeechTestIndex == 0 || SA0.SpeechTestIndex == 4))
          {
            _State = 3;
            MCL_UCL_StateTest(this, e);
          }
          else
            SpeechStateTest(this, e);
          break;

        case 2:
        case 3:
        case 6:
        case 7:
          _State = 3;
          MCL_UCL_StateTest(this, e);
          break;
      }
    }

    private void USBcont_OnPatientResponseOn(object sender, System.EventArgs e)
    {
      _SA0.PatientResponse = true;
    }

    private void USBcont_OnPatientResponseOff(object sender, System.EventArgs e)
    {
      _SA0.PatientResponse = false;
    }

    private void USBcont_OnOpenWavFile_Error(object sender, System.EventArgs e)
    {
      System.Windows.Forms.MessageBox.Show("Error! file not found on card");
    }

    private void button_repeat_Click(object sender, EventArgs e)
    {
      Keypress_RepeatWord();
    }

    /// <summary>
    /// One-shot timer: it turns itself off and records expiry by setting Tag to "1".
    /// </summary>
    private void PauseTimer_Tick(object sender, EventArgs e)
    {
      PauseTimer.Enabled = false;
      PauseTimer.Tag = "1";
    }

    /// <summary>
    /// Switches between recorded-word and live-voice sources. It resets the levels to the
    /// configured defaults, makes sure a speech audiogram exists and records its signal type, sets
    /// up the device path and then shows the controls for the mode.
    /// </summary>
    private void SourceDrobdown_SelectedIndexChanged(object sender, EventArgs e)
    {
      _communicationControl1.Button_CommunicateSettings.Checked = false;
      // A null selection or an unknown tag changes neither mode flag; the visibility block below
      // then reflects the mode that was already active.
      ComboBoxExItem item = (ComboBoxExItem)SourceDrobdown.ComboBoxEx.SelectedItem;

      if (item != null && (string)item.Tag == "WaveFile")
      {
        if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
        {
          if (Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut != -1)
          {
          }
        }
        WavFileTest = true;
        LiveVoiceTest = false;
        SA0.Cursor_dB_Speech = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel;
        SA0.Cursor_masking_dB = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel;
        SA0.RaiseOnChangedEvent();

        // If no audiogram exists for this output and curve, one is created and fetched again; the
        // measurement condition below needs a non-null result.
        AudioConsole.BusinessLogic.Concepts.SpeechAudiogram Speech_Audiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
        if (Speech_Audiogram == null)
        {
          Speech_Audiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
          Speech_Audiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
        }
        Speech_Audiogram.MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;

        if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
        {
        }
        else
        {
          // Non-ATM4 devices get the playback calibration offset for the current transducer before
          // card playback.
          SetCardPlaybackLevelCalibrationOffsetForTransducer();
        }
        _communicationControl1.CbOperatorToPatientComm.Checked = false;
        _communicationControl1.CbOperatorToPatientComm.Enabled = true;
        _communicationControl1.CbPatientToOperatorComm.Checked = false;
      }

      if (item != null && (string)item.Tag == "LiveVoice")
      {
        WavFileTest = false;
        LiveVoiceTest = true;

        if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
        {
          if (Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut != -1)
          {
            // Unmutes the operator headset input only when an output device number has been
            // assigned (not -1).
            Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.InputDevice.AudioEndpointVolume.Mute = false;
          }
        }
        SA0.Cursor_dB_Speech = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel;
        SA0.Cursor_masking_dB = BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel;
        SA0.showCursor_dB = true; ;
        SA0.ShowCursor_Score = true;
        SA0.RaiseOnChangedEvent();

        AudioConsole.BusinessLogic.Concepts.SpeechAudiogram Speech_Audiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
        if (Speech_Audiogram == null)
        {
          Speech_Audiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
          Speech_Audiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
        }
        Speech_Audiogram.MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

        if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
        {
        }
        else
        {
          USBcont.TalkThroughOutput = _SA0.EarIndex;
          USBcont.TalkThrough_Volume_dB = _SA0.Cursor_dB_Speech;
          USBcont.SetTalkThroughVolume();
          // Live voice turns off the card playback offset and uses the talk-forward calibration
          // offset instead.
          BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(0);
          USBcont.SetTalkForwardCalibrationOffset(BusinessLogic.UserSettingsManager.GetInstance.SpeechSettings.TalkForwardCalibrationOffset);
        }
        _communicationControl1.CbOperatorToPatientComm.Checked = true;
        // Operator-to-patient talk is forced on and locked in live-voice mode, so
        // Keypress_TalkThrough cannot turn it off.
        _communicationControl1.CbOperatorToPatientComm.Enabled = false;
        _communicationControl1.CbPatientToOperatorComm.Checked = true;
        // Applies the current slider value to the streaming input volume straight away, not only
        // on the next slider change.
        trackBar1_ValueChanged(this, EventArgs.Empty);
      }

      label_group_index.Visible = WavFileTest;
      buttonWordDown.Visible = WavFileTest;
      buttonWordUp.Visible = WavFileTest;
      wordListControl2.Visible = WavFileTest;
      buttonSelectWordList.Visible = WavFileTest;
      lblWordList.Visible = WavFileTest;
      button_repeat.Visible = WavFileTest;
      buttonStartStopTest.Visible = WavFileTest;
      button_reset.Visible = LiveVoiceTest;
      buttonHeardOk.Enabled = LiveVoiceTest;
      buttonWrong.Enabled = LiveVoiceTest;
      buttonStore.Enabled = LiveVoiceTest;
      panel_livevoiceTest.Visible = LiveVoiceTest;

      VUlevelmeter.Enabled = LiveVoiceTest;

      // Raises the level by 5 and then sends it through Keypress_dB_LevelDown, so the default
      // level takes the normal level-down path.
      SA0.Cursor_dB_Speech += 5;
      Keypress_dB_LevelDown();
      SA0.RaiseOnChangedEvent();
    }

    /// <summary>
    /// Gives the level meter the operator-to-patient record buffer on each tick; the timer runs
    /// only in live-voice mode.
    /// </summary>
    private void VUlevelmeter_Tick(object sender, EventArgs e)
    {
      speechLevelMeter1.dB_Buffer = Ocont.StreamingEngineOprToPatientNew.RecBuffer;
    }

    /// <summary>
    /// Stops both streaming engines when the speech feature is present, hides the communication
    /// settings form and turns masking off.
    /// </summary>
    public void CloseDownStreaming()
    {
      SpeechControlPanelIsActiv = false;
      if (BusinessLogic.InstrumentManager.GetInstance.Feature.SpeechAudiometri)
      {
        OperationControlContainer ocont = Forms.MainForm.GetInstance.RightControl.OperationControlContainer;
        // Errors from stopping a stream are shown rather than thrown, so the settings form still
        // hides and masking is still switched off.
        try
        {
          if (ocont.StreamingEngineOprToPatientNew != null)
          {
            if (ocont.StreamingEngineOprToPatientNew.Running)
              ocont.StreamingEngineOprToPatientNew.Stop();
          }
          if (ocont.StreamingEnginePatientToOprNew != null)
          {
            if (ocont.StreamingEnginePatientToOprNew.Running)
              ocont.StreamingEnginePatientToOprNew.Stop();
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
        }
      }
      _communicationControl1.Form_CommunicateSettings.Visible = false;

      SetMaskingOff();
    }

    private void button_reset_Click(object sender, EventArgs e)
    {
      // Zeros the live-voice answer counters and puts focus back on the Heard OK button for the
      // next answer.
      RightAnswer = 0;
      WrongAnswer = 0;
      buttonHeardOk.Focus();
    }

    private void panel1_Paint(object sender, PaintEventArgs e)
    {
    }

    private void button_TalkThroug_Click(object sender, EventArgs e)
    {
      if (Ocont.StreamingEngineOprToPatientNew.Running) Ocont.StreamingEngineOprToPatientNew.Stop(); else Ocont.StreamingEngineOprToPatientNew.Start();
    }

    /// <summary>
    /// Only ATM4 devices change the limit. SPL mode uses 110. Otherwise Speech_RETSPL / 10 (integer
    /// division) picks a step: 1–5 gives 105, 6–10 gives 100, 11–15 gives 95 and more than 15 gives
    /// 90. Example: 125 becomes 12, so the limit is 95. A quotient of 0 or less leaves the limit
    /// unchanged.
    /// </summary>
    public void SetMaxdB_HL_Level_based_on_RETSPL()
    {
      if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
      {
        if (BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
        {
          BusinessLogic.InstrumentManager.GetInstance.MaxdBLevelSpeechAir = 110;
        }
        else
        {
          int rations3 = (BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL / 10);
          if (rations3 > 0 && rations3 <= 5) BusinessLogic.InstrumentManager.GetInstance.MaxdBLevelSpeechAir = 105;
          if (rations3 > 5 && rations3 <= 10) BusinessLogic.InstrumentManager.GetInstance.MaxdBLevelSpeechAir = 100;
          if (rations3 > 10 && rations3 <= 15) BusinessLogic.InstrumentManager.GetInstance.MaxdBLevelSpeechAir = 95;
          if (rations3 > 15) BusinessLogic.InstrumentManager.GetInstance.MaxdBLevelSpeechAir = 90;
        }
      }
    }

    private void buttonSelectWordList_CheckedChanged(object sender, EventArgs e)
    {
      // Centres the selector horizontally over the button in screen coordinates, with its bottom
      // edge at the button's top. Example: a 300-wide selector over a 100-wide button starts 100
      // pixels left of the button.
      Point d = buttonSelectWordList.PointToScreen(Point.Empty);
      int w = (SelectSpeechMaterial1.Width - buttonSelectWordList.Width) / 2;
      SelectSpeechMaterial1.Location = new Point(
        d.X - w,
        d.Y - SelectSpeechMaterial1.Height
      );
      SelectSpeechMaterial1.Visible = buttonSelectWordList.Checked;
    }

    /// <summary>
    /// Runs after the pause between words. It restores the cursor and moves the matching state
    /// handler on to its next state.
    /// </summary>
    private void WordDelay_Tick(object sender, EventArgs e)
    {
      Forms.MainForm.GetInstance.Cursor = Cursors.Default;
      WordDelay.Enabled = false;
      switch (SA0.SpeechTestIndex)
      {
        case 0:
        case 1:
        case 4:
        case 5:
          if (BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && SA0.SpeechTestIndex == 0)
          {
            // The SRT handler is called before _State becomes 4; the other branches set _State
            // before their handler runs.
            SRT_DKway_StateTest(sender, e);
            _State = 4;
          }
          else if (USBcont.Serielnumber_Customer == "GNUS" && (SA0.SpeechTestIndex == 0 || SA0.SpeechTestIndex == 4))
          {
            _State = 4;
            MCL_UCL_StateTest(sender, e);
          }
          else
          {
            _State = 5;
            SpeechStateTest(sender, e);
          }
          break;

        case 2:
        case 3:
        case 6:
        case 7:
          _State = 4;
          MCL_UCL_StateTest(sender, e);
          break;
      }
    }

    /// <summary>
    /// Toggles talk-through only when the checkbox is enabled and visible, so a locked or hidden
    /// control is never changed from the keyboard.
    /// </summary>
    public void Keypress_TalkThrough()
    {
      if (_communicationControl1.CbOperatorToPatientComm.Enabled && _communicationControl1.CbOperatorToPatientComm.Visible) _communicationControl1.CbOperatorToPatientComm.Checked = !_communicationControl1.CbOperatorToPatientComm.Checked;
    }

    public void Keypress_TalkBack()
    {
      if (_communicationControl1.CbPatientToOperatorComm.Enabled && _communicationControl1.CbPatientToOperatorComm.Visible) _communicationControl1.CbPatientToOperatorComm.Checked = !_communicationControl1.CbPatientToOperatorComm.Checked;
    }

    private void button3_Click(object sender, EventArgs e)
    {
    }

    private void button4_Click_1(object sender, EventArgs e)
    {
    }

    private void MaskingTypeDrobdown1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
      {
        // On ATM4 the selected masking type becomes the masking channel's input selector, offset
        // by 5, and Execute applies it. Other devices receive the index plus 1 as a command.
        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = (byte)(MaskingTypeDrobdown1.SelectedIndex + 5);
        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
      }
      else
      {
        USBcont.send_command(MaskingTypeDrobdown1.SelectedIndex + 1, 0, 0, 6, 0);
      }
    }

    private void trackBar1_ValueChanged(object sender, EventArgs e)
    {
      Ocont.StreamingEngineOprToPatientNew.InputVolume = trackBar1.Value;
    }

    private void buttonSetup_Click(object sender, EventArgs e)
    {
      Keypress_OpenSpeechSetup();
    }

    /// <summary>
    /// Does nothing until the session has been set up. The test selection is refreshed before the
    /// signal output, so the output update works with the new curve type.
    /// </summary>
    public void SignalOutputDrobDown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
      if (_initializedForThisSession)
      {
        UpdateSpeechTestSelection();
        UpdateSelectSignaloutput();
      }
    }

    /// <summary>
    /// Chooses the masking output for a signal output from the button's Tag. "Contra" swaps 2 and
    /// 3, "Ipsi" returns the signal unchanged and "Binaural" returns 4. Any other tag, or any other
    /// signal under "Contra", gives 0. The Tag must not be null, because ToString is called on it.
    /// </summary>
    public byte GetMaskOutputBasedonSignal(byte Signal)
    {
      byte MaskOut = 0;
      switch (btn_MaskingOutput.Tag.ToString())
      {
        case "Contra":
          if (Signal == 3) MaskOut = 2;
          if (Signal == 2) MaskOut = 3;
          break;

        case "Ipsi":
          MaskOut = Signal;
          break;

        case "Binaural":
          MaskOut = 4;
          break;
      }
      return MaskOut;
    }
  }
}
