/*
 * A user control for starting a QuickSIN test: the user ticks sentence lists, picks an output
 * transducer and ear, sets the presentation level in 5 dB steps, then starts the test. A change of
 * output runs SignalOutputDropdown_OnSelectedIndexChanged, which stores SignalOutputSpeech and
 * EarIndex on the shared AudioSession, sends a relay command through the USB form, refreshes the
 * ear indicator and then sets the device's playback calibration offset for that transducer group.
 * Starting a test builds a QuickSINTest from the ticked rows and the QSMaterial lists, adds it to
 * the session and raises OnStartedByUser. SetAudioSession and SetUSBCont must run before the
 * level, output or start methods, because those use both references without null checks.
 * FillSignalOutputDropDown must fill the drop-down before InitSignalOutputDropdown, because the
 * handler reads Items[0] when nothing is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using Quadetor.Presentation;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
  /// <summary>
  /// Implements IMultiLanguage through SetLanguage, which relabels the tooltips and forwards the
  /// call to the embedded communication control.
  /// </summary>
  public class QuickSINStartControl : System.Windows.Forms.UserControl, AudioConsole.Interfaces.IMultiLanguage
  {
    /// <summary>
    /// Source of the sentence lists. Keypress_StartQuickSINTest indexes QSList by the mapped row
    /// number, so this must be set through QSMaterial before a test is started.
    /// </summary>
    private AudioConsole.BusinessLogic.Concepts.QuickSINMaterial _QSMaterial;
    public AudioConsole.BusinessLogic.Concepts.QuickSINMaterial QSMaterial
    {
      get { return _QSMaterial; }
      set { _QSMaterial = value; }
    }
    /// <summary>
    /// Shared session that holds the presentation level, ear, signal output and the test
    /// collection. It is null until SetAudioSession runs, which is why the VisibleChanged handler
    /// checks it.
    /// </summary>
    private AudioConsole.BusinessLogic.Concepts.AudioSession _SA0;
    /// <summary>
    /// Stays null until SetUSBCont runs. The level, output and calibration-play paths call it
    /// directly.
    /// </summary>
    private USBForm _USBcont = null;

    private System.Windows.Forms.ListView QSlistView;
    private System.Windows.Forms.ColumnHeader listColumnHeader;
    private System.Windows.Forms.ColumnHeader sentenceColumnHeader;
    private System.Windows.Forms.Button buttonStartTest;
    private GlossyDisplay DisplaydB;
    private System.Windows.Forms.Button buttonLevelDown;
    private System.Windows.Forms.Button buttonLevelUp;

    /// <summary>
    /// Backing delegate for OnStartedByUser. Keypress_StartQuickSINTest invokes it directly rather
    /// than going through the event.
    /// </summary>
    private EventHandler ei = null;
    /// <summary>
    /// Hand-written accessors that keep the subscriber list consistent when add and remove run at
    /// the same time on different threads.
    /// </summary>
    public event EventHandler OnStartedByUser
    {
      // Lock-free add: it combines the handler into a snapshot, and CompareExchange installs the
      // result only if ei still equals that snapshot. Otherwise the loop retries with the value
      // another thread just stored, so no subscription is lost.
      add
      {
        EventHandler eventHandler = ei;
        EventHandler eventHandler2;
        do
        {
          eventHandler2 = eventHandler;
          EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
          eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ei, value2, eventHandler2);
        }
        while (eventHandler != eventHandler2);
      }
      // Mirrors add, using Delegate.Remove. Removing a handler that was never added leaves ei
      // unchanged, and the loop ends on the first pass.
      remove
      {
        EventHandler eventHandler = ei;
        EventHandler eventHandler2;
        do
        {
          eventHandler2 = eventHandler;
          EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
          eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ei, value2, eventHandler2);
        }
        while (eventHandler != eventHandler2);
      }
    }

    private LRB_TOP LRB_TOP1;
    private GlossyDrobDown SignalOutputDropDown;
    private System.Windows.Forms.Button buttonSetup;
    /// <summary>
    /// Recomputed on every start from the existing test names, so it only ever holds the number
    /// given to the most recent test.
    /// </summary>
    private int _testNumber = 0;
    /// <summary>
    /// Created with the control but filled only by SetLanguage. The buttons have no tooltips until
    /// SetLanguage has been called.
    /// </summary>
    private ToolTip toolTip = new ToolTip();
    private System.Windows.Forms.Button button2;
    /// <summary>
    /// Container released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    protected internal System.Windows.Forms.GroupBox gbQSstart;
    /// <summary>
    /// Exposed through CommunicationControl1. The TalkThrough and TalkBack keys toggle its two
    /// checkboxes.
    /// </summary>
    private CommunicationControl _communicationControl1;

    public CommunicationControl CommunicationControl1
    {
      get
      {
        return this._communicationControl1;
      }

    }

    public QuickSINStartControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The field stores the object the caller's variable points to at call time. Reassigning the
    /// caller's variable later does not update this control.
    /// </summary>
    public void SetAudioSession(ref AudioConsole.BusinessLogic.Concepts.AudioSession sa)
    {
      _SA0 = sa;
    }

    /// <summary>
    /// Same as SetAudioSession: it keeps the form reference so that later level and relay calls
    /// reach the device.
    /// </summary>
    public void SetUSBCont(ref USBForm usbform)
    {
      _USBcont = usbform;
    }

    /// <summary>
    /// Loads the default start level from the user settings into the session and shows it. It then
    /// pushes the level to the hardware by one of two paths, depending on the connected device
    /// type.
    /// </summary>
    public void SetDefaultPresentationLevel()
    {
      _SA0.Cursor_dB_Speech = AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.QuickSINSettings.DefaultStartQuickSINdBLevel;
      DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
      
      // For this device type, both channels are routed and attenuated by AT64_D1 registers that
      // only take effect on Execute. The attenuation comes from the QuickSIN panel's calculation,
      // not directly from Cursor_dB_Speech.
      if ( (AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4))
      {
          // Set correct input to CH1
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)11;
          // The calculation is called once per channel, so both channels get the same attenuation
          // as long as it returns the same value each time.
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del           = AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.QuickSINControlPanel.ATM4_Calculated_Speech_dB_10del_val();
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value               = true;

          // Set correct input to CH2
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value   = (byte)12;
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del           = AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.QuickSINControlPanel.ATM4_Calculated_Speech_dB_10del_val();
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value               = true;

          // Execute        
          AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
      }
      else
      {
          // Other devices get the cursor level written as the wave volume of both channels, and
          // SetWaveVolumeDualChannel applies the pair in one call.
          _USBcont.SelectChannel(0);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.WaveVolume_dB_Ch2 = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolumeDualChannel();
      }
    }

    /// <summary>
    /// Selects position 2 in the list built by FillSignalOutputDropDown. That is the item tagged
    /// "4" only when the Binaural feature added it; otherwise position 2 is whatever enabled item
    /// comes third. A list shorter than three items makes the ComboBox throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void SetStandardSignalOutput()
    {
      SignalOutputDropDown.ComboBoxEx.SelectedIndex = 2; //Binaural (AC)
    }

    /// <summary>
    /// Refreshes only the display from the session. It sends nothing to the hardware.
    /// </summary>
    public void SetPresentationLevel()
    {
      DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
    }

    /// <summary>
    /// Runs the selection handler directly, so the session, relays, ear indicator and calibration
    /// offset match the drop-down even when no selection change has fired. With SelectedIndex -1,
    /// the handler falls back to the first item.
    /// </summary>
    public void InitSignalOutputDropdown()
    {
      SignalOutputDropdown_OnSelectedIndexChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Maps EarIndex 0, 1 and 2 to Left, Right and Binaural. Any other value leaves the indicator's
    /// previous text and ear unchanged, but it is still repainted.
    /// </summary>
    private void SetTopIndicator()
    {
      if (_SA0.EarIndex == 1)
      {
        LRB_TOP1.EarIndex = 1;
        LRB_TOP1.TextString = "Right";
      }
      if (_SA0.EarIndex == 0)
      {
        LRB_TOP1.EarIndex = 0;
        LRB_TOP1.TextString = "Left";
      }
      if (_SA0.EarIndex == 2)
      {
        LRB_TOP1.EarIndex = 2;
        LRB_TOP1.TextString = "Binaural";
      }
      LRB_TOP1.Refresh();
    }

    /// <summary>
    /// Cycles forward through the outputs and wraps around. With three items, 0→1→2→0. From -1 (no
    /// selection) it goes to 0. It does nothing while the drop-down is hidden.
    /// </summary>
    public void Keypress_Output_Transducer_change()
    {
      if (SignalOutputDropDown.Visible)
      {
        if (SignalOutputDropDown.SelectedIndex < SignalOutputDropDown.ComboBoxEx.Items.Count - 1)
          SignalOutputDropDown.SelectedIndex += 1;
        else
          SignalOutputDropDown.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Acts only when the button is enabled and visible, so the keyboard shortcut obeys the same
    /// availability as the mouse. Each call lowers the level by 5 with no bound here: 40 becomes
    /// 35. The level is always sent through the USB form, never through the AT64 path used in
    /// SetDefaultPresentationLevel.
    /// </summary>
    public void Keypress_dB_LevelDown()
    {
      //Presentation level
      if (buttonLevelDown.Enabled && buttonLevelDown.Visible)
      {
        _SA0.Cursor_dB_Speech -= 5;
        DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
        _USBcont.SelectChannel(0);
        _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
        _USBcont.WaveVolume_dB_Ch2 = (short)_SA0.Cursor_dB_Speech;
        _USBcont.SetWaveVolumeDualChannel();
      }
    }

    /// <summary>
    /// Same as the level-down method, but adds 5: 35 becomes 40. There is no upper bound in this
    /// method.
    /// </summary>
    public void Keypress_dB_LevelUp()
    {
      //Presentation level
      if (buttonLevelUp.Enabled && buttonLevelUp.Visible)
      {
        _SA0.Cursor_dB_Speech += 5;
        DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
        _USBcont.SelectChannel(0);
        _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
        _USBcont.WaveVolume_dB_Ch2 = (short)_SA0.Cursor_dB_Speech;
        _USBcont.SetWaveVolumeDualChannel();
      }
    }

    /// <summary>
    /// Does nothing unless at least one list row is ticked, and refuses to start once the session
    /// already holds 20 tests.
    /// </summary>
    public void Keypress_StartQuickSINTest()
    {
      if (QSlistView.CheckedItems.Count > 0)
      {
        int listNumber = 0;
        if (_SA0.QuickSINTests.Count >= 20)
          MessageBox.Show("Maximum of 20 tests per session.\nPlease delete an existing test to proceed.");
        else
        {
          // The new number is the highest second word of any existing FriendlyName plus one. "Test
          // 3" and "Test 7" give 8, so deleting a lower test never frees its number. Each name
          // needs a second space-separated word that parses as an int, or Split indexing or
          // int.Parse throws.
          _testNumber = 0;
          foreach (AudioConsole.BusinessLogic.Concepts.QuickSINTest quickSINtest1 in _SA0.QuickSINTests)
          {
            string[] names = quickSINtest1.FriendlyName.Split(new char[] { ' ' });
            if (int.Parse(names[1]) > _testNumber)
              _testNumber = int.Parse(names[1]);
          }
          _testNumber++;

          // The test is added to the session before its lists are filled. The lists are then added
          // to the same object.
          AudioConsole.BusinessLogic.Concepts.QuickSINTest quickSINtest = new AudioConsole.BusinessLogic.Concepts.QuickSINTest("Test " + _testNumber.ToString());
          _SA0.QuickSINTests.Add(quickSINtest);
          foreach (ListViewItem item in QSlistView.Items)
          {
            if (item.Checked)
            {
              // Practice rows 0–2 (List A–C in InitializeComponent) map to material indices 21–23.
              // Every other row uses its own row index, so row 4 ("List 2") reads QSList[4].
              // Reordering the designer rows changes which material is played.
              switch (item.Index)
              {
                case 0:
                  listNumber = 21;
                  break;
                case 1:
                  listNumber = 22;
                  break;
                case 2:
                  listNumber = 23;
                  break;
                default:
                  listNumber = item.Index;
                  break;
              }

              // Each ticked row becomes a new QuickSINList built from the material entry, added in
              // row order.
              AudioConsole.BusinessLogic.Concepts.QuickSINList quickSINlist = new AudioConsole.BusinessLogic.Concepts.QuickSINList(_QSMaterial.QSList[listNumber]);
              quickSINtest.QuickSINLists.Add(quickSINlist);
            }
          }
          // Ear, output and level are copied as shorts at start time, so later changes to the
          // session do not alter this test.
          quickSINtest.EarIndex = (short)_SA0.EarIndex;
          quickSINtest.SignalOutput = (short)_SA0.SignalOutputSpeech;
          quickSINtest.PresentationLevel = (short)_SA0.Cursor_dB_Speech;
          quickSINtest.Note = "Maximum SNR improvement is needed. Consider FM system";

          // The null check is needed because ei stays null while nothing is subscribed.
          if (ei != null)
            ei(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Shows the setup dialog modally and blocks until it closes. It does nothing once the Load
    /// handler has hidden and disabled the button.
    /// </summary>
    public void Keypress_OpenQuickSINSetup()
    {
      if (buttonSetup.Enabled && buttonSetup.Visible)
      {
        QuickSINSetup frmSetup = new QuickSINSetup();
        frmSetup.StartPosition = FormStartPosition.CenterParent; //DPIFIX: Added to remedy DPI and size handling
        frmSetup.ShowDialog();
      }
    }

    /// <summary>
    /// Flips the operator-to-patient checkbox only while it is enabled and visible. Any side
    /// effects come from that control's own check-change handling.
    /// </summary>
    public void Keypress_TalkThrough()
    {
      if (_communicationControl1.CbOperatorToPatientComm.Enabled && _communicationControl1.CbOperatorToPatientComm.Visible)
      {
        _communicationControl1.CbOperatorToPatientComm.Checked = !_communicationControl1.CbOperatorToPatientComm.Checked;
      }
    }

    /// <summary>
    /// Same as Keypress_TalkThrough, but for the patient-to-operator checkbox.
    /// </summary>
    public void Keypress_TalkBack()
    {
      if (_communicationControl1.CbPatientToOperatorComm.Enabled && _communicationControl1.CbPatientToOperatorComm.Visible)
      {
        _communicationControl1.CbPatientToOperatorComm.Checked = !_communicationControl1.CbPatientToOperatorComm.Checked;
      }
    }

    /// <summary>
    /// Each tooltip joins localized text with the bound key from QuickSINControlKeys in brackets.
    /// The start button's text is fixed English.
    /// </summary>
    public void SetLanguage()
    {
      //IMulti
      _communicationControl1.SetLanguage();

      // A missing key or lookup failure lands in the empty catch. Tooltips set before the failing
      // line keep their new text, and the rest keep their old text.
      try //DPIFIX : test because we cannt test the dictionary because of a no ID bug in LanguageManager.GetItem();
      {
        toolTip.SetToolTip(this.buttonLevelDown, BusinessLogic.LanguageManager.GetInstance.GetItem(370) + "  [" + BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINDBLevelDown"].ToString() + "]");
        toolTip.SetToolTip(this.buttonLevelUp, BusinessLogic.LanguageManager.GetInstance.GetItem(371) + "  [" + BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINDBLevelUp"].ToString() + "]");
        toolTip.SetToolTip(this.buttonSetup, BusinessLogic.LanguageManager.GetInstance.GetItem(309) + "  [" + BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys["QuickSINSetup"].ToString() + "]");
        toolTip.SetToolTip(this.buttonStartTest, "Start QuickSIN Test" + "  [" + BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys["PlayFile"].ToString() + "]");
        toolTip.SetToolTip(this.SignalOutputDropDown.button, BusinessLogic.LanguageManager.GetInstance.GetItem(307) + "  [" + BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys["Output_Transducer"].ToString() + "]");
      }
      catch (System.Exception) //DPIFIX
      {
      }
    }

    /// <summary>
    /// Attaches the width-fitting handler to the inner ComboBox's DropDown event.
    /// </summary>
    private void QuickSINStartControl_Load(object sender, System.EventArgs e)
    {
      SignalOutputDropDown.ComboBoxEx.DropDown += new EventHandler(SignalOutputDropDown_DropDown);

      // Both flags are cleared, so Keypress_OpenQuickSINSetup, which checks both, also becomes a
      // no-op.
      if (SetupManager.GetInstance.AdvancedSettings.RemoveSettings)
      {
        buttonSetup.Visible = false;
        buttonSetup.Enabled = false;
      }
    }

    /// <summary>
    /// The click handlers only forward to the Keypress methods, so mouse and keyboard share one
    /// path and one set of enable checks.
    /// </summary>
    private void buttonLevelDown_Click(object sender, System.EventArgs e)
    {
      Keypress_dB_LevelDown();
    }

    private void buttonLevelUp_Click(object sender, System.EventArgs e)
    {
      Keypress_dB_LevelUp();
    }

    private void buttonStartTest_Click(object sender, System.EventArgs e)
    {
      Keypress_StartQuickSINTest();
    }

    private void buttonSetup_Click(object sender, System.EventArgs e)
    {
      Keypress_OpenQuickSINSetup();
    }

    /// <summary>
    /// The visibility event can fire before SetAudioSession, so the null check prevents reading a
    /// missing session.
    /// </summary>
    private void QuickSINStartControl_VisibleChanged(object sender, System.EventArgs e)
    {
      if (this.Visible && _SA0 != null)
        SetPresentationLevel();
    }


    //Updated to scale signal out
    public void FillSignalOutputDropDown()
    {
      // Builds nine images in a fixed order: 0–2 headset, 3–5 speaker, 6–8 insert phone, each set
      // ordered left, right, binaural. The image index passed to each ComboBoxExItem refers to
      // this order, no matter which items the instrument features include.
      ImageList imageList = new ImageList();

      try //possible DPI bug
      {
        // Images are DPI-corrected 60 wide and as tall as the drop-down minus a DPI-corrected 8,
        // so they fit inside the control.
        int ii_temp_Height = SignalOutputDropDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8);//DPIFIX
        int ii_temp_Width = GeneralHelper.GetInstance.GetDPICorrectedVal(60); // Original 60
        imageList.ImageSize = new System.Drawing.Size(ii_temp_Width, ii_temp_Height);
        imageList.ColorDepth = ColorDepth.Depth32Bit;

        string strInsertEaphoneType = LanguageManager.GetInstance.GetItem(842);
        string strSoundFieldType = LanguageManager.GetInstance.GetItem(841);
        string strRightType = LanguageManager.GetInstance.GetItem(843);
        string strLeftType = LanguageManager.GetInstance.GetItem(844);
        string strRight = LanguageManager.GetInstance.GetItem(304);
        string strLeft = LanguageManager.GetInstance.GetItem(305);
        string strBinaural = LanguageManager.GetInstance.GetItem(790);

        System.Drawing.Image availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);

        //Y-pos for items
        int ii_temp_height_HeadPhone = (availableImage.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(7)) / 2;//DPIFIX
        // The symbol's y position is half the height left after a DPI-corrected 7, and that result
        // goes through GetDPICorrectedVal a second time.
        ii_temp_height_HeadPhone = GeneralHelper.GetInstance.GetDPICorrectedVal(ii_temp_height_HeadPhone);

        // The picture offset is half the free height, halved again and then DPI-corrected. A
        // 33-pixel image with a 21-pixel picture gives (33−21)/2 = 6, then 3 before correction.
        int ii_temp_height_HeadPhoneType = (availableImage.Height - AudioConsole.Properties.Resources.headset_AIR.Height) / 2;//DPIFIX
        ii_temp_height_HeadPhoneType = GeneralHelper.GetInstance.GetDPICorrectedVal(ii_temp_height_HeadPhoneType / 2);

        // X offset of the ear symbol, used by the first three images. The later images compute the
        // same value inline.
        int intw3 = GeneralHelper.GetInstance.GetDPICorrectedVal(40); //starting offset

        //Common for both
        Graphics availableGraph = Graphics.FromImage(availableImage);//DPIFIX
        // Each image is the transducer picture at a DPI-corrected x of 2, overlaid by the ear
        // symbol from the current symbol set: blue for left, red for right, black for binaural.
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedVal(2), ii_temp_height_HeadPhoneType);

        //Left
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_L_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), intw3, ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));//DPIFIX
        // Images.Add order fixes the image indices used by the items below.
        imageList.Images.Add(availableImage);

        //Right
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        // Each entry gets its own bitmap and Graphics, so drawing never lands on an earlier entry.
        availableGraph = Graphics.FromImage(availableImage);//DPIFIX
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedVal(2), ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_R_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), intw3, ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Binaural
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);//DPIFIX
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedVal(2), ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_B_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), intw3, ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Left (Sound Field)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);//DPIFIX
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedVal(2), ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_L_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Right (Sound Field)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);
        // From here on, the picture x position is the literal 2 pixels and is not passed through
        // GetDPICorrectedVal.
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.speaker_FF, 2, ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_R_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Binaural (Sound Field)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.speaker_FF, 2, ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_B_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Left (Phone Type 2)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.insertPhone_small3, 2, ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_L_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Right (Phone Type 2)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.insertPhone_small3, 2, ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_R_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //Binaural (Phone Type 2)
        availableImage = new System.Drawing.Bitmap(ii_temp_Width, ii_temp_Height);
        availableGraph = Graphics.FromImage(availableImage);
        availableGraph.DrawImageUnscaled(AudioConsole.Properties.Resources.insertPhone_small3, 2, ii_temp_height_HeadPhoneType);
        AudioConsole.BusinessLogic.SymbolLib.byId(BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[BusinessLogic.AST.AC_B_UNAID_HL.ToString()], availableGraph, new System.Drawing.Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), ii_temp_height_HeadPhone, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        imageList.Images.Add(availableImage);

        //-------->stuff the comboBox ---------------------------------------
        SignalOutputDropDown.ComboBoxEx.ImageList = imageList;
        // DropDownList lets the user pick only listed entries. Clearing first keeps repeated calls
        // from duplicating items.
        SignalOutputDropDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
        SignalOutputDropDown.ComboBoxEx.Items.Clear();
        // Each item holds its text, its image index and a tag string. The handler casts the tag to
        // SignalOutput, so the tag, not the item's position, decides the output.
        SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strSoundFieldType + " " + strRight, 0, "2"));
        SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strSoundFieldType + " " + strLeft, 1, "3"));
        // Feature flags decide which items exist, so positions shift. Without Binaural but with
        // FreeField, the third item is tagged "8".
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.Binaural)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strSoundFieldType + " " + strBinaural, 2, "4"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.FreeField)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strRightType + " " + strRight, 3, "8"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.FreeField)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strRightType + " " + strLeft, 4, "9"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.FreeField && BusinessLogic.InstrumentManager.GetInstance.Feature.Binaural)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strRightType + " " + strBinaural, 5, "10"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.Phone2)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strLeftType + " " + strRight, 6, "11"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.Phone2)
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strLeftType + " " + strLeft, 7, "12"));
        if (BusinessLogic.InstrumentManager.GetInstance.Feature.Phone2 && BusinessLogic.InstrumentManager.GetInstance.Feature.Binaural)//DPIFIX
          SignalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(strLeftType + " " + strBinaural, 8, "13"));

        // Centers the text vertically. A 41-pixel drop-down with a 13-pixel font gives (41−13)/2 =
        // 14.
        int txtHeight = (int)SignalOutputDropDown.ComboBoxEx.Font.GetHeight();
        int intYloc = (SignalOutputDropDown.Height - txtHeight) / 2;
        SignalOutputDropDown.ComboBoxEx.Y_offset = intYloc;
        SignalOutputDropDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);//DPIFIX
        // Centers the picture the same way, using the image height computed above.
        SignalOutputDropDown.ComboBoxEx.Y_pic_offset = (SignalOutputDropDown.Height - ii_temp_Height) / 2;
        SignalOutputDropDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);

      }
      catch (Exception ex)
      {
        // Shows the message, then rethrows with the original stack, so the caller still sees the
        // failure.
        MessageBox.Show(ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Widens the drop-down list so the longest item text plus its picture fits. It only grows the
    /// width and never shrinks it.
    /// </summary>
    private void SignalOutputDropDown_DropDown(object sender, EventArgs e)//Bug From > http://stackoverflow.com/questions/1114243/displaying-full-length-item-text-in-combo-box-drop-down-menu
    {
      ComboBox combo = (ComboBox)sender;
      int width = combo.DropDownWidth;
      Graphics g = combo.CreateGraphics();
      Font font = combo.Font;
      int vertScrollBarWidth =
          (combo.Items.Count > combo.MaxDropDownItems)
          ? SystemInformation.VerticalScrollBarWidth : 0;

      // Every item must be a ComboBoxExItem, or the foreach cast throws.
      int newWidth;
      foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
      {
        // Width is the text width, plus the scrollbar width when items exceed MaxDropDownItems,
        // plus a DPI-corrected 70 for the picture. A 120-pixel text with no scrollbar needs 190.
        newWidth = (int)g.MeasureString(s.Text, font).Width
            + vertScrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(70);//DPIFIX//Bug fix for image + text
        if (width < newWidth)
        {
          width = newWidth;
        }
      }
      // Written once, after the widest item has been found.
      combo.DropDownWidth = width;
    }

    /// <summary>
    /// Turns the selected item's tag into the session's SignalOutputSpeech and EarIndex, sends the
    /// relay command for that transducer group, and then sets the calibration offset.
    /// </summary>
    private void SignalOutputDropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {//Convert SelectedItem index to Output_Transducer enum 
      // Falls back to the first item when nothing is selected. An empty list throws here.
      ComboBoxExItem option = (ComboBoxExItem)SignalOutputDropDown.ComboBoxEx.Items[0];
      if (SignalOutputDropDown.SelectedIndex != -1)
        option = (ComboBoxExItem)SignalOutputDropDown.ComboBoxEx.Items[SignalOutputDropDown.SelectedIndex];

      // The cast to the enum below accepts any integer. A tag that matches no case still changes
      // SignalOutputSpeech but sends no relay command and leaves EarIndex as it was.
      int intResult = System.Convert.ToInt32(option.Tag);//Cast to int

      //Enum
      _SA0.SignalOutputSpeech = (AudioConsole.BusinessLogic.Concepts.SignalOutput)(intResult);

      //Relay setting
      switch (intResult)
      {
        // Each case sends the same command except for the first argument: 0 for the air cases, 1
        // for free field and 2 for Phone2. Each then raises the session's change event before
        // refreshing the indicator.
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
          //Right relay
          _USBcont.send_command(0, 0, 0, 9, 0);

          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Left;


          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight:
          //Left relay
          _USBcont.send_command(0, 0, 0, 9, 0);

          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Right;
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorBinaural:
          //All relays (I think contralateral masking will be needed later on)
          _USBcont.send_command(0, 0, 0, 9, 0);

          // Binaural cases also write the cursor level to channels 0 and 1 one at a time.
          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Both;
          _USBcont.SelectChannel(0);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          _USBcont.SelectChannel(1);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          // Reselecting channel 0 leaves the form on the channel the level methods also select
          // first.
          _USBcont.SelectChannel(0);
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        // The free-field group mirrors the air cases, with first argument 1.
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
          //Right relay
          _USBcont.send_command(1, 0, 0, 9, 0);
          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Left;

          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
          //Left relay
          _USBcont.send_command(1, 0, 0, 9, 0);
          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Right;
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
          _USBcont.send_command(1, 0, 0, 9, 0);
          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Both;
          _USBcont.SelectChannel(0);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          _USBcont.SelectChannel(1);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          _USBcont.SelectChannel(0);
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        // The Phone2 group mirrors the air cases, with first argument 2.
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.Phone2Left:
          //Right relay
          _USBcont.send_command(2, 0, 0, 9, 0);

          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Left;
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.Phone2Right:
          //Left relay
          _USBcont.send_command(2, 0, 0, 9, 0);

          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Right;
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
        case (int)AudioConsole.BusinessLogic.Concepts.SignalOutput.Phone2Binaural:
          //All relays (I think contralateral masking will be needed later on)
          _USBcont.send_command(2, 0, 0, 9, 0);

          _SA0.EarIndex = (int)BusinessLogic.Concepts.EarIndex.Both;
          _USBcont.SelectChannel(0);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          _USBcont.SelectChannel(1);
          _USBcont.WaveVolume_dB = (short)_SA0.Cursor_dB_Speech;
          _USBcont.SetWaveVolume();
          _USBcont.SelectChannel(0);
          _SA0.RaiseOnChangedEvent();
          SetTopIndicator();
          break;
      }
      // Runs after every selection, including one whose tag matched no case.
      SetCardPlaybackLevelCalibrationOffsetForTransducer();
    }
    /// <summary>
    /// Sets the display unit and converts the transducer's reference levels into a playback offset
    /// for the connected device.
    /// </summary>
    public void SetCardPlaybackLevelCalibrationOffsetForTransducer()
    {
      // The HL or SPL label follows the same setting that decides below whether the speech RETSPL
      // is added.
      if (!AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
        DisplaydB.Text_HL_SPL = "HL";
      else
        DisplaydB.Text_HL_SPL = "SPL";

      // Material 17 supplies the file offset, the calibration offsets and the RETSPL values used
      // below.
      BusinessLogic.Concepts.SpeechMaterialObject smObject = AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
      // Only the air and free-field outputs have cases. Phone2 outputs leave the device's current
      // offset unchanged.
      switch (_SA0.SignalOutputSpeech)
      {
        case BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
        case BusinessLogic.Concepts.SignalOutput.AirConductorRight:
        case BusinessLogic.Concepts.SignalOutput.AirConductorBinaural:
          // Air: −WAVFileOffSet10 − headphone RETSPL_1000 − 17 + CalOffset (+ Speech_RETSPL in
          // HL). With 10, 7, 0 and 20, that is −10−7−17+0+20 = −14. The variable is declared in
          // this section but is in scope for the whole switch, so the free-field section assigns
          // it again before use.
          int calOffset = 0;  //scale output
          //SetCardPlaybackLevelCalibrationOffset implies recording is happening in DB not DBHL
          calOffset = -1 * smObject.WAVFileOffSet10;
          calOffset -= Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000; //DBHL/DBSPL to DB for Speech Audiograms

          calOffset -= 17; //origin reference from measurements

          calOffset += smObject.CalOffset; //customer calibration offset (RETSPL from suppliers calibration) 

          // In SPL mode the speech RETSPL is skipped, so the offset stays 20 lower in the example
          // above.
          if (!AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram) //DBHL/DBSPL to DB for Speech Audiograms
          {
            calOffset += smObject.Speech_RETSPL;
          }

          BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(calOffset);
          break;
        case BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
        case BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
        case BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
          //SetCardPlaybackLevelCalibrationOffset implies recording is happening in DB not DBHL
          calOffset = 0;  //scale output
          // Free field: −WAVFileOffSet10 − speaker RETSPL_1000 + 5 + CalOffset_FF, plus the
          // angle-specific RETSPL in HL mode.
          calOffset = -1 * smObject.WAVFileOffSet10;
          calOffset -= Quadetor.Common.TransducerManager.GetInstance.FF_speaker1.RETSPL_1000; // Speaker is calibrated as unity gain
          calOffset += 5; // DC TEST

          calOffset += smObject.CalOffset_FF; //customer calibration offset (RETSPL from suppliers calibration) 

          if (!AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram) //DBHL/DBSPL to DB for Speech Audiograms
          {
            // Angle index 0, 1 or 2 picks the 0°, 45° or 90° speech RETSPL. Any other index adds
            // nothing.
            if (Quadetor.Common.TransducerManager.GetInstance.FreeFieldAngle.Index == 0)
              calOffset += smObject.Speech_0_RETSPL;
            if (Quadetor.Common.TransducerManager.GetInstance.FreeFieldAngle.Index == 1)
              calOffset += smObject.Speech_45_RETSPL;
            if (Quadetor.Common.TransducerManager.GetInstance.FreeFieldAngle.Index == 2)
              calOffset += smObject.Speech_90_RETSPL;
          }

          // Sent once per call, after all terms are summed.
          BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(calOffset);
          break;
      }
    }

    /// <summary>
    /// Handler for the hidden "Play cal" button. It plays material 17's calibration file on channel
    /// 0.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      _USBcont.SelectChannel(0);

      AudioConsole.BusinessLogic.Concepts.SpeechMaterialObject smObject = AudioConsole.BusinessLogic.SpeechMaterialManager.GetInstance.GetSpeechMaterial(17); //Speechnoise cal

      // Track, input side and output are set before WavOpenFile, which then opens that track.
      _USBcont.WavTrack = smObject.CalWavFileName;
      _USBcont.WavTrackInput = smObject.TrackSide_for_MonoTest;  // note l and r are the same but channel code needs this
      _USBcont.WavTrackOutput = 0;
      _USBcont.WavOpenFile();
      _USBcont.WaveStartTime = smObject.CalStartPos;
      _USBcont.WavePlayTime = smObject.CalLenght * 3; //Should be full file
      // Start and duration are applied after the file is opened and before playback starts. The
      // duration is three times CalLenght.
      _USBcont.WavSetTime();
      _USBcont.PlayWav();
    }


    /// <summary>
    /// Releases the components container, then lets the base class dispose the child controls.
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
    /// Lays out the list view with 15 rows: rows 0–2 in the Practice group (List A–C) and rows 3–14
    /// in the Standard group (List 1–12). Keypress_StartQuickSINTest maps rows to material indices
    /// by this order. The group box and the initially hidden communication control share a
    /// two-column table.
    /// </summary>
    private void InitializeComponent()
    {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Practice", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Standard", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List A"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The lake sparkled in the red hot sun.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List B"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. Wake and rise, and step into the green outdoors.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List C"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. One step more and the board will collapse.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 1"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. A white silk jacket goes with any shoes.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 2"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. Tear a thin sheet from the yellow pad.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 3"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. Pitch the straw through the door of the stable.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 4"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The sense of smell is better than that of touch.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 5"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. To have is better than to wait and hope.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 6"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The leaf drifts along with a slow spin.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 7"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The kite dipped and swayed, but stayed aloft.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 8"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The sun came up to light the eastern sky.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 9"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. Take shelter in this tent, but keep still.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 10"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. Dots of light betrayed the black cat.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 11"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The marsh will freeze when cold enough.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "List 12"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "1. The hinge on the door creaked with old age.", System.Drawing.SystemColors.GrayText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, -1);
            this.QSlistView = new System.Windows.Forms.ListView();
            this.listColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.sentenceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.buttonLevelDown = new System.Windows.Forms.Button();
            this.buttonLevelUp = new System.Windows.Forms.Button();
            this.gbQSstart = new System.Windows.Forms.GroupBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.SignalOutputDropDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.LRB_TOP1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.DisplaydB = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._communicationControl1 = new AudioConsole.Presentation.UserControls.CommunicationControl();
            this.gbQSstart.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QSlistView
            // 
            this.QSlistView.CheckBoxes = true;
            this.QSlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listColumnHeader,
            this.sentenceColumnHeader});
            this.QSlistView.FullRowSelect = true;
            listViewGroup1.Header = "Practice";
            listViewGroup1.Name = "practiceListViewGroup";
            listViewGroup2.Header = "Standard";
            listViewGroup2.Name = "standardListViewGroup";
            this.QSlistView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.QSlistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.Group = listViewGroup1;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.Group = listViewGroup1;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.Group = listViewGroup1;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.Group = listViewGroup2;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.Group = listViewGroup2;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.Group = listViewGroup2;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.Group = listViewGroup2;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.Group = listViewGroup2;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.Group = listViewGroup2;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.Group = listViewGroup2;
            listViewItem10.StateImageIndex = 0;
            listViewItem11.Group = listViewGroup2;
            listViewItem11.StateImageIndex = 0;
            listViewItem12.Group = listViewGroup2;
            listViewItem12.StateImageIndex = 0;
            listViewItem13.Group = listViewGroup2;
            listViewItem13.StateImageIndex = 0;
            listViewItem14.Group = listViewGroup2;
            listViewItem14.StateImageIndex = 0;
            listViewItem15.Group = listViewGroup2;
            listViewItem15.StateImageIndex = 0;
            this.QSlistView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.QSlistView.Location = new System.Drawing.Point(102, 24);
            this.QSlistView.Name = "QSlistView";
            this.QSlistView.Size = new System.Drawing.Size(324, 325);
            this.QSlistView.TabIndex = 0;
            this.QSlistView.TileSize = new System.Drawing.Size(50, 30);
            this.QSlistView.UseCompatibleStateImageBehavior = false;
            this.QSlistView.View = System.Windows.Forms.View.Details;
            // 
            // sentenceColumnHeader
            // 
            this.sentenceColumnHeader.Width = 260;
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Image = global::AudioConsole.Properties.Resources.play_48x48;
            this.buttonStartTest.Location = new System.Drawing.Point(430, 23);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(48, 45);
            this.buttonStartTest.TabIndex = 44;
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // buttonLevelDown
            // 
            this.buttonLevelDown.Image = global::AudioConsole.Properties.Resources.ArrowUp;
            this.buttonLevelDown.Location = new System.Drawing.Point(4, 133);
            this.buttonLevelDown.Name = "buttonLevelDown";
            this.buttonLevelDown.Size = new System.Drawing.Size(48, 54);
            this.buttonLevelDown.TabIndex = 62;
            this.buttonLevelDown.UseVisualStyleBackColor = true;
            this.buttonLevelDown.Click += new System.EventHandler(this.buttonLevelDown_Click);
            // 
            // buttonLevelUp
            // 
            this.buttonLevelUp.Image = global::AudioConsole.Properties.Resources.ArrowDown;
            this.buttonLevelUp.Location = new System.Drawing.Point(52, 133);
            this.buttonLevelUp.Name = "buttonLevelUp";
            this.buttonLevelUp.Size = new System.Drawing.Size(48, 54);
            this.buttonLevelUp.TabIndex = 63;
            this.buttonLevelUp.UseVisualStyleBackColor = true;
            this.buttonLevelUp.Click += new System.EventHandler(this.buttonLevelUp_Click);
            // 
            // gbQSstart
            // 
            this.gbQSstart.Controls.Add(this.buttonSetup);
            this.gbQSstart.Controls.Add(this.SignalOutputDropDown);
            this.gbQSstart.Controls.Add(this.LRB_TOP1);
            this.gbQSstart.Controls.Add(this.QSlistView);
            this.gbQSstart.Controls.Add(this.DisplaydB);
            this.gbQSstart.Controls.Add(this.buttonLevelDown);
            this.gbQSstart.Controls.Add(this.buttonStartTest);
            this.gbQSstart.Controls.Add(this.buttonLevelUp);
            this.gbQSstart.Location = new System.Drawing.Point(0, 3);
            this.gbQSstart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 10);
            this.gbQSstart.Name = "gbQSstart";
            this.gbQSstart.Padding = new System.Windows.Forms.Padding(0);
            this.gbQSstart.Size = new System.Drawing.Size(482, 354);
            this.gbQSstart.TabIndex = 66;
            this.gbQSstart.TabStop = false;
            // 
            // buttonSetup
            // 
            this.buttonSetup.Image = global::AudioConsole.Properties.Resources.audiosetup2;
            this.buttonSetup.Location = new System.Drawing.Point(430, 305);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(48, 45);
            this.buttonSetup.TabIndex = 68;
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
            // 
            // SignalOutputDropDown
            // 
            this.SignalOutputDropDown.Location = new System.Drawing.Point(4, 23);
            this.SignalOutputDropDown.Margin = new System.Windows.Forms.Padding(4);
            this.SignalOutputDropDown.MouseClickEnabled = true;
            this.SignalOutputDropDown.Name = "SignalOutputDropDown";
            this.SignalOutputDropDown.SelectedIndex = -1;
            this.SignalOutputDropDown.Size = new System.Drawing.Size(96, 41);
            this.SignalOutputDropDown.TabIndex = 67;
            this.SignalOutputDropDown.OnSelectedIndexChanged += new System.EventHandler(this.SignalOutputDropdown_OnSelectedIndexChanged);
            // 
            // LRB_TOP1
            // 
            this.LRB_TOP1.EarIndex = 0;
            this.LRB_TOP1.Location = new System.Drawing.Point(-1, -1);
            this.LRB_TOP1.Margin = new System.Windows.Forms.Padding(4);
            this.LRB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.LRB_TOP1.Name = "LRB_TOP1";
            this.LRB_TOP1.PatientResponseIndicator = false;
            this.LRB_TOP1.ResponseTxtStr = "Response";
            this.LRB_TOP1.Size = new System.Drawing.Size(483, 22);
            this.LRB_TOP1.TabIndex = 66;
            this.LRB_TOP1.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.LRB_TOP1.TextString = "";
            this.LRB_TOP1.ToneIndicator = false;
            this.LRB_TOP1.ToneTxtStr = "Tone";
            // 
            // DisplaydB
            // 
            this.DisplaydB.BackColor = System.Drawing.Color.Black;
            this.DisplaydB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplaydB.DisplayMode = 0;
            this.DisplaydB.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaydB.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplaydB.ForeColor = System.Drawing.Color.White;
            this.DisplaydB.Location = new System.Drawing.Point(5, 65);
            this.DisplaydB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DisplaydB.Name = "DisplaydB";
            this.DisplaydB.PenColor = System.Drawing.Color.Aqua;
            this.DisplaydB.ShowWarning = false;
            this.DisplaydB.Size = new System.Drawing.Size(94, 68);
            this.DisplaydB.TabIndex = 64;
            this.DisplaydB.Text_HL_SPL = "";
            this.DisplaydB.Text_RightAnswer = "66";
            this.DisplaydB.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplaydB.Text_Top_SMALL = "";
            this.DisplaydB.Text_WrongAnswer = "88";
            this.DisplaydB.TextString = "0";
            this.DisplaydB.TextString_Unit = "dB";
            this.DisplaydB.UseRoundedCorners = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 394);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 30);
            this.button2.TabIndex = 70;
            this.button2.Text = "Play cal ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 485F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this._communicationControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbQSstart, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(580, 367);
            this.tableLayoutPanel1.TabIndex = 68;
            // 
            // _communicationControl1
            // 
            this._communicationControl1.Location = new System.Drawing.Point(488, 3);
            this._communicationControl1.Name = "_communicationControl1";
            this._communicationControl1.Size = new System.Drawing.Size(89, 354);
            this._communicationControl1.StreamingEngineOprToPatientNew = null;
            this._communicationControl1.StreamingEnginePatientToOprNew = null;
            this._communicationControl1.TabIndex = 67;
            this._communicationControl1.Visible = false;
            // 
            // QuickSINStartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "QuickSINStartControl";
            this.Size = new System.Drawing.Size(581, 427);
            this.Load += new System.EventHandler(this.QuickSINStartControl_Load);
            this.VisibleChanged += new System.EventHandler(this.QuickSINStartControl_VisibleChanged);
            this.gbQSstart.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}
