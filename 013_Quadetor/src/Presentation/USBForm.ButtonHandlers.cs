/*
 * Event handlers and helpers for a WinForms form that drives USB devices through shared state
 * objects. Buttons change Freq, AirBone_Att, Mask_Att and the ControlByteToUSB flags, and those
 * values are sent with send_command7 using one fixed seven-argument layout. OnHandleCreated
 * registers the window handle with both USB objects, and WndProc hands them every window message,
 * which is how device-arrival handlers get called. The arrival handlers build state and start
 * timers that finish device start-up. Debug traffic is logged into listBox1, whose owner-draw
 * handler colours each line by its content.
 */
using System;
using UsbLibrary;
using System.Windows.Forms;
using System.Threading;
using Quadetor.Common;
using System.Drawing;

namespace Quadetor.Presentation{
  public partial class USBForm : Form
  {

    #region ENCAPSULATED FIELDS

    /// <summary>
    /// Only changes the stored index; no range check is made here, so the result depends on how
    /// Freq treats the new index.
    /// </summary>
    public void Freq_step_up()
    {
      int add = Freq.Index;
      Freq.Index +=1;
    }

    public void Freq_step_down()
    {
      int sub = Freq.Index;
      Freq.Index -= 1;
    }

    /// <summary>
    /// The step must come before Execute so the new frequency index is the one sent.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
      Freq_step_down();
      Execute();
    }

    #endregion
    #region PUBLIC METHODS

    /// <summary>
    /// These setters only update stored state; nothing reaches the device until Execute or another
    /// send is called.
    /// </summary>
    public void SetFreq(int _freqHz)
    {
      Freq.Hz = _freqHz;
    }
    public void SetAirBone_Att(int _db)
    {
      AirBone_Att.dB = _db;
    }
    public void SetMask_Att(int _db)
    {
      Mask_Att.dB = _db;
    }
    /// <summary>
    /// Sets just the ToneOn flag; the other bits of the control byte keep their values.
    /// </summary>
    public void SetInterrupter(bool _on)
    {
      ControlByteToUSB.ToneOn = _on;
    }

    /// <summary>
    /// Argument layout used by every send in this form: frequency index, air/bone attenuation
    /// index, control byte, 0, masking index, 0, 0.
    /// </summary>
    public void Execute(){
      send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    #endregion
    #region PRIVATE METHODS

    /// <summary>
    /// Each toggle handler flips one flag, then copies the recomputed control byte into
    /// numericUpDown_controlByte so the display matches. It sends only when AutoSend is checked;
    /// otherwise the change waits for the Execute button.
    /// </summary>
    private void button13_Click(object sender, EventArgs e){ //LST
      ControlByteToUSB.LeftRight = !ControlByteToUSB.LeftRight;
      numericUpDown_controlByte.Value = ControlByteToUSB.Byte;
      if (AutoSend.Checked == true) send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    private void button14_Click(object sender, EventArgs e){ // PUL
      ControlByteToUSB.Pulse = !ControlByteToUSB.Pulse;
      numericUpDown_controlByte.Value = ControlByteToUSB.Byte;
      if (AutoSend.Checked == true) send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    private void button15_Click(object sender, EventArgs e){ // INT
      ControlByteToUSB.ToneOn = !ControlByteToUSB.ToneOn;
      numericUpDown_controlByte.Value = ControlByteToUSB.Byte;
      if (AutoSend.Checked == true) send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    private void button16_Click(object sender, EventArgs e){ // Execute
      send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    private void button17_Click(object sender, EventArgs e){ // BON
      ControlByteToUSB.BoneOn = !ControlByteToUSB.BoneOn;
      numericUpDown_controlByte.Value = ControlByteToUSB.Byte;
      if (AutoSend.Checked == true) send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    private void button18_Click(object sender, EventArgs e){ // MON
      ControlByteToUSB.MaskingOn = !ControlByteToUSB.MaskingOn;
      numericUpDown_controlByte.Value = ControlByteToUSB.Byte;
      if (AutoSend.Checked == true) send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    /// <summary>
    /// The caps are applied after the increment, so the command always carries the clamped value.
    /// The overall limit is 90 dB, with lower limits at some frequencies. For example, at 125 Hz a
    /// step that lands on 55 dB is set back to 50 before sending. This handler sends even when
    /// AutoSend is unchecked.
    /// </summary>
    private void button19_Click(object sender, EventArgs e){ // ATT+
      Mask_Att.Index += 1;
      if (Mask_Att.dB > 90) Mask_Att.dB = 90;
      if ((Freq.Hz == 125) && (Mask_Att.dB > 50)) Mask_Att.dB = 50;
      if ((Freq.Hz == 250) && (Mask_Att.dB > 70)) Mask_Att.dB = 70;
      if ((Freq.Hz == 6000) && (Mask_Att.dB > 80)) Mask_Att.dB = 80;
      if ((Freq.Hz == 8000) && (Mask_Att.dB > 70)) Mask_Att.dB = 70;
      send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

    /// <summary>
    /// No lower clamp is applied here, and the send happens whether or not AutoSend is checked.
    /// </summary>
    private void button5_Click_1(object sender, EventArgs e){ //_ATT-
       Mask_Att.Index  -= 1;
      send_command7(Freq.Index, AirBone_Att.Index, ControlByteToUSB.Byte, 0, Mask_Att.Index, 0, 0);
    }

        private void ToneIndicator_Click(object sender, EventArgs e)
        {

        }

        private void button_set_ATT_Click(object sender, EventArgs e){
      SetWaveVolume();
    }

    private void button_playwav_Click(object sender, EventArgs e) {}

    /// <summary>
    /// Draws every item in white 7-point Courier. Any exception is swallowed, so an item that fails
    /// to draw is left blank; for example, e.Index can be -1, which makes the Items indexer throw.
    /// </summary>
    private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
    {
      try
      {

        ListBox cmb = (ListBox)sender;
        Font myfont = new Font("Courier", 7, FontStyle.Regular);

        e.DrawBackground();
        e.DrawFocusRectangle();

        string text = cmb.Items[e.Index].ToString();
                
        e.Graphics.DrawString(text, myfont,new SolidBrush(System.Drawing.Color.White), e.Bounds);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Picks a colour by testing the text, and the first match wins. The tests run in this order:
    /// MarkComByte text in characters 12 to 15 gives pink; "Modaget fra USB" or "TimeOut" gives
    /// orange; "Quadetor Device Removed" gives red; "Arrived" gives white; "Modaget fra D2" gives
    /// blue; "Sendt til D2" gives pink; anything else is GreenYellow.
    /// </summary>
    private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
      {
        try
        {
        
      ListBox cmb = (ListBox)sender;
     

      Font myfont = new Font("Courier", 7, FontStyle.Regular);

      e.DrawBackground();
      e.DrawFocusRectangle();

      string text = cmb.Items[e.Index].ToString();


      // Substring(12, 4) throws for text shorter than 16 characters; the outer catch then leaves
      // that line undrawn.
      if (text.Substring(12, 4).Contains(MarkComByte.Text))
      {
        e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.Pink), e.Bounds);
      }
     
      else
      {
        // The non-short-circuit | evaluates both Contains calls, but the result is the same as
        // with ||.
        if (text.Contains("Modaget fra USB") | text.Contains("TimeOut"))
        {
          e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.Orange), e.Bounds);
        }
        else
        {
          if (text.Contains("Quadetor Device Removed"))
          {
            e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.Red), e.Bounds);
          }
          else
          {
            if (text.Contains("Arrived"))
            {
              e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.White), e.Bounds);
            }
              else
              {
                  if (text.Contains("Modaget fra D2"))
                  {
                      e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.Blue), e.Bounds);
                  }
                  else
                  {
                      if (text.Contains("Sendt til D2"))
                      {
                          e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.Pink), e.Bounds);
                      }
                      else
                      {
                          e.Graphics.DrawString(text, myfont, new SolidBrush(System.Drawing.Color.GreenYellow), e.Bounds);
                      }
                  }
                   
            }
          }
        }
      }
      


      // In debug mode only, the transaction count label is refreshed on every item draw, and the
      // list is emptied once it holds more than 5000 entries.
      if (checkBoxDebug.Checked == true)
      {
        label_Numbers_Of_Transactions.Text = "Numbers Of Transactions: " + listBox1.Items.Count.ToString();
        if (listBox1.Items.Count > 5000 ) listBox1.Items.Clear();
      }
        }
        catch (Exception ex)
        {
        }
  }

    /// <summary>
    /// Keeps the label's visibility in step with whether TimerStartUsb is running.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e){
      label_TimerStartUsb.Visible = TimerStartUsb.Enabled;
    }

    /// <summary>
    /// Replaces the whole control byte with 1 rather than toggling one flag. It sends fixed indices
    /// 4 and 20 instead of the stored Freq and AirBone_Att, which stay unchanged.
    /// </summary>
    private void button4_Click(object sender, EventArgs e) // CON
    {
      ControlByteToUSB.Byte = 1;
      send_command7(4, 20, ControlByteToUSB.Byte, 0, 0, 0, 0); // Send konstante tone
    }

    private void button20_Click(object sender, EventArgs e) {GetSoundLevelOfCalibrationFile();} //Hent Max Volume

    private void button21_Click(object sender, EventArgs e)
      {
    }

        /// <summary>
        /// These value-changed handlers only store the number; buttons 22 to 24 apply the stored
        /// values.
        /// </summary>
        private void numericUpDown_TalkBackMic_Volume_ValueChanged(object sender, EventArgs e){
      TalkBackMic_Volume = (int)numericUpDown_TalkBackMic_Volume.Value;
    }

    private void numericUpDown_Monitor_weavfile_Volume_ValueChanged(object sender, EventArgs e){
      Monitor_weavfile_Volume = (int)numericUpDown_Monitor_weavfile_Volume.Value;
    }

    private void numericUpDown_TalkThrough_Volume_dB_ValueChanged(object sender, EventArgs e){
      TalkThrough_Volume_dB = (int)numericUpDown_TalkThrough_Volume_dB.Value;
    }

    private void button22_Click(object sender, EventArgs e){
      SetMonitoWavefileVolume();
    }

    private void button23_Click(object sender, EventArgs e){
      SetTalkBackMicVolume();
    }

    private void button24_Click(object sender, EventArgs e){
      SetTalkThroughVolume();
    }
      
    #endregion
    #region PRIVATE METHODS - NOT USED
    
    /// <summary>
    /// When called from a non-UI thread, marshals to the UI thread through a delegate; Invoke
    /// blocks until SetLabel has run there.
    /// </summary>
    private void SetInvokeLabel(Label _label, string _text)
    {
      if (_label.InvokeRequired){
        SetLabelCallback d = new SetLabelCallback(SetLabel);
        Invoke(d, new object[] { _label,_text});
      }
      else{
        _label.Text = _text;
      }
    }
    private void SetLabel(Label _label, string text)
    {
      _label.Text = text;
    }

    /// <summary>
    /// Same pattern as SetInvokeLabel, for text boxes.
    /// </summary>
    private void SetInvokeTextbox(TextBox _textbox, string _text)
    {
      if (_textbox.InvokeRequired)
      {
        SetTextCallback d = new SetTextCallback(SetText);
        Invoke(d, new object[] { _textbox, _text });
      }
      else
      {
        _textbox.Text = _text;
      }
    }
    private void SetText(TextBox _textbox, string text)
    {
      _textbox.Text = text;
    }
    #endregion

    /// <summary>
    /// Registration follows base.OnHandleCreated so that Handle exists. A recreated handle runs
    /// this again and registers the new one.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      UsbQuadetor.RegisterHandle(Handle);
      UsbQuadetorD2.RegisterHandle(Handle);
    }

    /// <summary>
    /// Every message is offered first to the D2 object, then to UsbQuadetor, and always reaches
    /// base.WndProc, so neither object consumes it.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      UsbQuadetorD2.ParseMessages(ref m);
      UsbQuadetor.ParseMessages(ref m);
      base.WndProc(ref m);
    }

    /// <summary>
    /// Re-initialises by calling the removed and arrived handlers directly, in that order, on the
    /// calling thread.
    /// </summary>
    public void ReInitQuadetorUSBDevice()
    {
      usb1_OnQuadetorDeviceRemoved(this, EventArgs.Empty);
      usb1_OnQuadetorDeviceArrived(this, EventArgs.Empty);
    }

    /// <summary>
    /// Builds a new USB200_class for "D1" and blocks the calling thread for 100 ms before sending
    /// an all-zero command. It then starts TimerStartUsb and shows its label.
    /// </summary>
    private void usb1_OnQuadetorDeviceArrived(object sender, EventArgs e)
    {
      USB200 = new USB200_class("D1");
      System.Threading.Thread.Sleep(100);
      send_command7(0, 0, 0, 0, 0, 0, 0);
      TimerStartUsb.Enabled = true;
      label_TimerStartUsb.Visible = TimerStartUsb.Enabled;
    }
 
   
    private void usb1_OnDeviceArrived(object sender, EventArgs e)
    {
    }
 
    private void label13_Click(object sender, EventArgs e)
    {

    }

    private void USBForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      
    }

    /// <summary>
    /// Disabling first makes this a one-shot timeout before StartUp_State runs.
    /// </summary>
    private void CommandTimeOut_Tick(object sender, EventArgs e)
    {
      CommandTimeOut.Enabled = false;
      StartUp_State();
    }

    /// <summary>
    /// Re-arms itself every time, so after the first tick it keeps requesting CurrentCalValIndex
    /// every 100 ms until something else disables it.
    /// </summary>
    private void ReadCalTimeOut_Tick(object sender, EventArgs e)
    {
      ReadCalTimeOut.Enabled = false;
      timercount++;

      send_command(CurrentCalValIndex, 0, 0, 2, 0);

      ReadCalTimeOut.Interval = 100;
      ReadCalTimeOut.Enabled = true;
    }

	//----------------------------------------------------
	private void Init_cmd200_userinterface()
    {

    }
    private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
    {

    }

    private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
    {

    }

    private void button21_Click_1(object sender, EventArgs e)
    {
      // SelectedItem is null when nothing is selected, so nothing is sent then. Only "D1" and "D2" lead
      // to a send.
      if (comboBo_USBDevices.SelectedItem == null) return;
      if (comboBo_USBDevices.SelectedItem.ToString() == "D1") Send_commandXX(OutputTextboxArray.byteArray); 
      if (comboBo_USBDevices.SelectedItem.ToString() == "D2") Senddata200(OutputTextboxArray.byteArray, "D2"); 
    }

    private void USBForm_Shown(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.Default;
    }

    private void label_FF_angle_Click(object sender, EventArgs e)
    {

    }

    private void tabPage1_Click(object sender, EventArgs e)
    {

    }

    private void label30_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Copies the GUI values into the USB200 object tree, then issues a single Execute. A
    /// SelectedIndex of -1 cast to byte becomes 255. Casting a decimal Value to short throws
    /// OverflowException if the control allows values outside the short range.
    /// </summary>
    private void button_Execute_Click(object sender, EventArgs e)
    {
        USB200.M0.G0.CH1.Att_1.dB = (short)CH1_GUI.Att_1.Value;
       
        USB200.M0.G0.CH1.Pulse.Value  = CH1_GUI.Pulse_1.Checked;
        USB200.M0.G0.CH1.Intr.Value  = CH1_GUI.Intr_1.Checked;
        USB200.M0.G0.CH1.Input_selector_1.Value = (byte)CH1_GUI.InputSelector_1.SelectedIndex;
        USB200.M0.G0.CH1.Output_selector.Value = (byte)CH1_GUI.OutputSelector.SelectedIndex;
        USB200.M0.G0.CH1.Cursor_dB.dB = (short)CH1_GUI.Cursor_dB.Value;

        USB200.M0.G0.ToneGenerator.Frequency.Hz = (short)FrequencyUpDown.Value;
        USB200.M0.G0.Cursor_Frequency.Hz = (short)Cursor_Frequency.Value;
        USB200.M0.G0.Execute();
    }

    private void tabPage2_Click(object sender, EventArgs e)
    {
    }
    
    /// <summary>
    /// Stepping or toggling warble only changes stored values; they go out on the next Execute.
    /// </summary>
    private void button25_Click(object sender, EventArgs e){
        USB200.M0.G0.ToneGenerator.Frequency.StepUp();
    }

    private void button26_Click(object sender, EventArgs e){
        USB200.M0.G0.ToneGenerator.Frequency.StepDown();
    }

    private void cb_warble_CheckedChanged(object sender, EventArgs e){
        USB200.M0.G0.ToneGenerator.Warble.Value = cb_warble.Checked;
    }
    
    private void tabPage8_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The state value is cast to short before Execute sends it.
    /// </summary>
    private void button29_Click(object sender, EventArgs e)
    {
        USB200.M200.G0.State.Value = (short)Gui_M200_G0_state.Value;
        USB200.M200.G0.Execute();
    }

    private void button30_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Appends each value followed by " , ", so a trailing separator remains; for example, {1, 2}
    /// gives "Data: 1 , 2 , ".
    /// </summary>
    private void button31_Click(object sender, EventArgs e)
    {
        label31.Text = "Data: ";
        for (int i = 0; i < USB200.M100.ComplianceCurve_Left.Graphic_Compliance_Curve.Length; i++)
        {
            label31.Text += USB200.M100.ComplianceCurve_Left.Graphic_Compliance_Curve[i] + " , ";
        }
    }

    /// <summary>
    /// Reads the curve through GetInstance rather than this form's USB200 field.
    /// </summary>
    private void button33_Click(object sender, EventArgs e)
    {
        Console.WriteLine(GetInstance.USB200.M100.ComplianceCurve_Left.ToString());
    }

    /// <summary>
    /// Sends the same fixed command on every tick while button32 has the timer enabled.
    /// </summary>
    private void timer2_Tick(object sender, EventArgs e)
    {
      send_command7(0, 0, 0, 180, 0, 0, 0);
    }

    private void button32_Click(object sender, EventArgs e)
    {
      timer2.Enabled = !timer2.Enabled;
    }

    /// <summary>
    /// The scale is computed with integer division first, so it is rounded down to thousandths. For
    /// example, a width of 200 gives 200000 / 10768 = 18, so the scale is 0.018 and a reading of
    /// 10768 draws about 193 px. The input bar is drawn at y 0 and the output bar at y 16, each 8
    /// px high.
    /// </summary>
    private void DrawVu(PictureBox _pbox)
    {
      Graphics gt = pictureBox1.CreateGraphics();

      //erase old vu
      gt.FillRectangle(new SolidBrush(this.BackColor), 0, 0, _pbox.Width, _pbox.Height);
      double xscale = (_pbox.Width * 1000 / 10768) / 1000d;

      // draw earnput
      double len = (double)(xscale * SteamingInputVU);
      gt.FillRectangle(Brushes.Green, 0,0, (int)len, 8);

      //draw output
      len = (double)(xscale * SteamingOutputVU);
      gt.FillRectangle(Brushes.DarkGreen, 0, 16, (int)len, 8);

    }

    private void button34_Click(object sender, EventArgs e)
    {
      send_command7(1, 0, 0, 170, 0, 0, 0);
    }

    /// <summary>
    /// Replaces the output bytes with 64 zeros.
    /// </summary>
    private void button_resetAllOutput_Click(object sender, EventArgs e)
    {
      byte[] _null = new byte[64];
      OutputTextboxArray.byteArray = _null;
    }

    private void button35_Click(object sender, EventArgs e)
    {
      
    }

    /// <summary>
    /// Turns on the application-wide wait cursor and clears listBox2 before starting the read.
    /// </summary>
    private void button36_Click(object sender, EventArgs e)
    {
      Application.UseWaitCursor = true;
      listBox2.Items.Clear();
      FactoryCalib.ReadCalValuesFromInstrument();
    }

    /// <summary>
    /// The file is read first, so the write that follows uses its contents.
    /// </summary>
    private void button37_Click(object sender, EventArgs e)
    {
      FactoryCalib.ReadFile(FactoryCalib.CurrentFilename);
      FactoryCalib.WriteFactoryCalToInstrument();
    }

    /// <summary>
    /// Builds a 64-byte packet with the first four bytes set to 200, 4, 0, 200 and the rest zero,
    /// then sends it to "D2".
    /// </summary>
    private void button38_Click(object sender, EventArgs e)
    {
        byte[] _null = new byte[64];
        _null[0] = 200;
        _null[1] = 4;
        _null[2] = 0;
        _null[3] = 200;
        Senddata200(_null, "D2");
    }
	//----------------------------------------------------D2 codes-------------------------

    private void UsbQuadetorD2_OnSpecifiedDeviceArrived(object sender, EventArgs e)
    {
        // TimerStartUsb_D2 finishes the set-up once the specified device is available.
        D2.SetHidport(ref UsbQuadetorD2);
        TimerStartUsb_D2.Enabled = true;
    }

    private void UsbQuadetorD2_OnDeviceArrived(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Events raised off the UI thread re-invoke this handler on the UI thread, and exceptions from
    /// Invoke are ignored. The log line is written only in debug mode.
    /// </summary>
    private void UsbQuadetorD2_OnDataSend(object sender, DataSendEventArgs args)
    {
        if (this.InvokeRequired)
        {
            try
            {
                Invoke(new DataSendEventHandler(UsbQuadetorD2_OnDataSend), new object[] { sender, args }); 
            }
            catch (Exception ex)
            {

            }
        }
        else
        {
            if (checkBoxDebug.Checked == true)
            {
                string message = "";
                int count = 0;
                foreach (byte value in args.data)
                {
                    // Because of the <= test, values at indices 0 through MaxShowenValues are
                    // formatted, one more than the setting.
                    if ((count <= MaxShowenValues.Value))
                    {
                        // Pads each value to three digits; for example, 4 becomes "004".
                        if (value.ToString().Length == 1) message += "00";
                        if (value.ToString().Length == 2) message += "0";
                        message = message + value.ToString() + " ";
                    }
                    count++;
                }
                // Drops the first four characters, which is the first padded value and its space.
                // For example, {200, 4, 0} gives "200 004 000 ", which becomes "004 000 ".
                message = message.Substring(4, message.Length - 4);
                // New lines go at the top. The "Sendt til D2" tag makes listBox1_DrawItem paint
                // the line pink unless an earlier test matches.
                listBox1.Items.Insert(0, message + "   " + System.DateTime.Now.ToString("HH:mm:ss") + "   Sendt til D2 ");
            }
        }
    }

    /// <summary>
    /// Waits until the specified device exists, then disables itself so the set-up runs once. It
    /// sends G4 Function 0 up to three times, 100 ms apart, until the device reports ready. The
    /// info labels are filled whether or not it became ready.
    /// </summary>
    private void TimerStartUsb_D2_Tick(object sender, EventArgs e)
    {
        if (UsbQuadetorD2.SpecifiedDevice != null)
        {
            TimerStartUsb_D2.Enabled = false;
            tabControl1.SelectedTab = Tab_D2;
            int _count = 3;
            while (D2.QuadetorDeviceArrivedAndReady == false && _count != 0)
            {
                D2.USB200.M200.G4.Function = 0;
                D2.USB200.M200.G4.Execute();
                Sleep(100);
                _count--;
            }

            if (D2.QuadetorDeviceArrivedAndReady == true)
            {
                listBox1.Items.Insert(0, "##########  Quadetor Device D2 Arrived And Ready  ###########");
            }
            label_UsbDeviceType_D2.Text = "USB device type: " + D2.UsbDeviceType + "  (" + D2.UsbDeviceIndex + ")";
            label_SerielNumber_D2.Text = "Serialnumber: " + D2.Serielnumber;
            label_FirmwareVersion_D2.Text = "Firmware: " + D2.FirmwareVersion;
            label_CalibrationDate_D2.Text = "Calibrationdate: " + D2.CalibrationDate;
            label_HWPrinttype_D2.Text = "HWPrinttype: " + D2.HWPrinttype;
        }
    }

    /// <summary>
    /// Re-raises the event with this form as sender; the null check lets it run when nothing is
    /// subscribed.
    /// </summary>
    private void SambaDevice_OnSpecifiedDeviceArrived(object sender, EventArgs e)
    {
        if (OnSambaDeviceArrived != null) OnSambaDeviceArrived.Invoke(this, EventArgs.Empty);
    }

    private void SambaDevice_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
    {
        if (OnSambaDeviceRemoved != null) OnSambaDeviceRemoved.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Disposes the components container when it exists and disposing is true, then always defers
    /// to the base Form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
