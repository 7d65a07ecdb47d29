/*
 * Handles the pure-tone control panel's tablet layout, its screening and "Larm" frequency presets,
 * the automatic-test trackbars, the clock and pulse timers, and the interrupter mode switches. The
 * layout code places buttons right to left from the group box's right edge, and each position is
 * computed from the control placed just before it. The screening and Larm handlers overwrite the
 * shared UserSettingsManager AirFrequencies flags in place. When a preset is switched off they
 * restore the flags with LoadAirFrequencies, and they then refresh the audiogram table. The
 * trackbar handlers turn slider steps into dB or seconds, store them in the automatic-test
 * settings and save the config file at once.
 */
#region

using Quadetor.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
#endregion

namespace AudioConsole.Presentation.UserControls
{
	public partial class PTAControlPanel : UserControl, IMultiLanguage
	{
		/// <summary>
		/// Every size and offset is passed through GetDPICorrectedVal. Statement order matters
		/// because most locations are read back from controls positioned earlier. Moving a line can
		/// therefore shift the controls placed after it.
		/// </summary>
		public void AdaptToTabletUse()
		{
            buttonTone.Visible = false;
            toneSlider.Visible = true;
			SignalOutputDrobDown.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(106);
			CurveTypeDrobDown.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(106);
			PresentationToneTypeDropDown.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(106);
			cbPermanent.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(106);

			// Despite its name, padding serves as a button width for the dB and Auto/LR buttons,
			// not as a gap.
			int padding = GeneralHelper.GetInstance.GetDPICorrectedVal(100);
			if (Instrument.Feature.Masking_NB)
			{
				Point area = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(422), GeneralHelper.GetInstance.GetDPICorrectedVal(23));
				// With Masking_NB the controls form two rows. The top row uses the Y of
				// button_AudioSetup1 (DPI-corrected 23), and the bottom row keeps the existing Y
				// of buttonSisiTest. The setup button sits 5 px inside the group box's right edge.
				button_AudioSetup1.Location = new Point(groupBox1.Location.X + groupBox1.Size.Width - (button_AudioSetup1.Size.Width + 5), area.Y);
				buttonSisiTest.Location = new Point(button_AudioSetup1.Location.X, buttonSisiTest.Location.Y);

				// The Auto test button touches the left edge of the SISI button, with no gap.
				buttonAutoTest.Location = new Point(buttonSisiTest.Location.X - buttonAutoTest.Size.Width, buttonSisiTest.Location.Y);
				
				buttonLR.Location = new Point(buttonAutoTest.Location.X, button_AudioSetup1.Location.Y);
				
				// The dB display sits a corrected 10 px left of the LR button, on the top row.
				DisplaydB.Location = new Point(buttonLR.Location.X - (DisplaydB.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(10)), button_AudioSetup1.Location.Y);
				// The step-size button is pinned to the bottom-right corner of the dB display with
				// a 2 px inset, so it overlays the display.
				attStepButton1.Location = new Point(DisplaydB.Location.X + (DisplaydB.Size.Width - attStepButton1.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(2)), DisplaydB.Location.Y + (DisplaydB.Size.Height - attStepButton1.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

				buttonFreqUp.Width = DisplaydB.Width;
				buttonFreqUp.Location = new Point(DisplaydB.Location.X, buttonSisiTest.Location.Y);

				buttondBlevelUp.Width = padding;
				buttondBlevelUp.Location = new Point(buttonFreqUp.Location.X - (buttondBlevelUp.Size.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), buttonFreqUp.Location.Y);

				buttondBlevelDown.Width = padding;
				buttondBlevelDown.Location = new Point(buttondBlevelUp.Location.X, button_AudioSetup1.Location.Y);

				DisplayFreq.Location = new Point(buttondBlevelDown.Location.X - (DisplayFreq.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), button_AudioSetup1.Location.Y);
			    // Above 96 DPI the dropdowns shrink by a further corrected 20 px. This must run
			    // before LocX is computed, because the slider's X is taken from the width of
			    // SignalOutputDrobDown.
			    if (GeneralHelper.GetInstance.DPI > 96) {
			        buttondBlevelDown.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(58);

                    SignalOutputDrobDown.Width -= GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    CurveTypeDrobDown.Width -= GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    PresentationToneTypeDropDown.Width -=
                        GeneralHelper.GetInstance.GetDPICorrectedVal(20);
			    }


                buttonFreqDown.Width = DisplayFreq.Width;
				buttonFreqDown.Location = new Point(DisplayFreq.Location.X, buttondBlevelUp.Location.Y);

				// The tone slider starts 2 px right of the signal-output dropdown and shares the
				// DisplayFreq row.
				int LocX = SignalOutputDrobDown.Left + SignalOutputDrobDown.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
				double ButtonWidth = toneSlider.SliderButton.Width;
				double ButtonHeight = toneSlider.SliderButton.Height;
				toneSlider.SliderButton.Size = new Size((int)ButtonWidth, (int)ButtonHeight);
				toneSlider.Location = new Point(LocX, DisplayFreq.Location.Y);
				toneSlider.Visible = true;
			}
			else
			{
				// Without Masking_NB the curve-type dropdown and the permanent checkbox are
				// hidden, and the two remaining dropdowns get a taller corrected height of 56.
				CurveTypeDrobDown.Visible = false;
				cbPermanent.Visible = false;
                SignalOutputDrobDown.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(56);
                PresentationToneTypeDropDown.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(56);

                // In this branch the setup button is raised by its own height from its designer
                // position instead of being set to a fixed Y.
                button_AudioSetup1.Location = new Point(groupBox1.Location.X + groupBox1.Size.Width - (button_AudioSetup1.Size.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(5)), button_AudioSetup1.Location.Y - button_AudioSetup1.Height);

                buttonAutoTest.Width = padding;
                buttonAutoTest.Location = new Point(button_AudioSetup1.Location.X - buttonAutoTest.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(30), button_AudioSetup1.Location.Y);
                 
				buttonLR.Width = padding;
                // The LR button sits one button height below Auto test, which gives two rows that
                // are a corrected 30 px left of the setup button.
                buttonLR.Location = new Point(buttonAutoTest.Location.X, buttonAutoTest.Location.Y + buttonLR.Height);
                
				DisplaydB.Location = new Point(buttonLR.Location.X - (DisplaydB.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(20)), button_AudioSetup1.Location.Y);

				buttonFreqUp.Width = DisplaydB.Width;
				buttonFreqUp.Location = new Point(DisplaydB.Location.X, buttonLR.Location.Y);
                
                buttondBlevelUp.Width = padding;
                buttondBlevelUp.Location = new Point(buttonFreqUp.Location.X - (buttondBlevelUp.Size.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), buttonFreqUp.Location.Y);
                
				buttondBlevelDown.Width = padding;
				buttondBlevelDown.Location = new Point(buttondBlevelUp.Location.X, button_AudioSetup1.Location.Y);
                
				DisplayFreq.Location = new Point(buttondBlevelDown.Location.X - (DisplayFreq.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), button_AudioSetup1.Location.Y);
				buttonFreqDown.Width = DisplayFreq.Width;
				buttonFreqDown.Location = new Point(DisplayFreq.Location.X, buttondBlevelUp.Location.Y);
			    // Here the DPI shrink runs after the button placement but still before LocX, so
			    // the slider follows the narrowed dropdown.
			    if (GeneralHelper.GetInstance.DPI > 96) {
			        SignalOutputDrobDown.Width -= GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    CurveTypeDrobDown.Width -= GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    PresentationToneTypeDropDown.Width -= GeneralHelper.GetInstance.GetDPICorrectedVal(20);
			    }
                int LocX = SignalOutputDrobDown.Left + SignalOutputDrobDown.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                double ButtonWidth = toneSlider.SliderButton.Width;
                double ButtonHeight = toneSlider.SliderButton.Height;
                toneSlider.SliderButton.Size = new Size((int)ButtonWidth, (int)ButtonHeight);
                toneSlider.Location = new Point(LocX, DisplayFreq.Location.Y);
            }
		}

		/// <summary>
		/// Cycles the attenuation step 1 → 2 → 5 → 1. Any other current value is left unchanged,
		/// but the button text is still rewritten from it.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			switch (AttStepSize)
			{
				case 5:
					AttStepSize = 1;
					break;
				
				case 1:
					AttStepSize = 2;
					break;

				case 2:
					AttStepSize = 5;
					break;
			}
			button6.Text = AttStepSize.ToString();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			// Stops both streaming engines, operator-to-patient and patient-to-operator, which the
			// right-hand operation container owns.
			MainForm.GetInstance.RightControl.OperationControlContainer.StreamingEngineOprToPatientNew.Stop();
			MainForm.GetInstance.RightControl.OperationControlContainer.StreamingEnginePatientToOprNew.Stop();
		}

		private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
		{
			// Writes the cursor's screen position from Cursor.Position, not the position in the
			// event args, to the console.
			Console.WriteLine("X:" + Cursor.Position.X + "Y:" + Cursor.Position.Y);
		}

		private void btnScreening_Click(object sender, EventArgs e)
		{
			// The flag toggles on every click, so a second click undoes the preset.
			_screening = !_screening;

			if(_screening == true){
				btnScreening.ForeColor = Color.Green;
                btnScreening.Font = new Font(btnScreening.Font, FontStyle.Bold);

                // AirFrequencies holds 11 on/off flags. Screening enables only indices 2, 4, 6 and
                // 8. Index 4 is the slot that freqIndex is set to next to 1000 Hz below.
                UserSettingsManager.GetInstance.AirFrequencies[0] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[1] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[2] = 1;
                UserSettingsManager.GetInstance.AirFrequencies[3] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[4] = 1;
                UserSettingsManager.GetInstance.AirFrequencies[5] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[6] = 1;
                UserSettingsManager.GetInstance.AirFrequencies[7] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[8] = 1;
                UserSettingsManager.GetInstance.AirFrequencies[9] = 0;
                UserSettingsManager.GetInstance.AirFrequencies[10] = 0;
                
                // Turning screening on always jumps to 1000 Hz at index 4 and moves the cursor
                // there, whatever frequency was active.
                USBcont.Freq.Hz = 1000;
                freqIndex = 4;
                UpdateCursor();
			}else{
				btnScreening.ForeColor = Color.Black;
                btnScreening.Font = new Font(btnScreening.Font, FontStyle.Regular);

				// Turning screening off reloads the stored flags and leaves the current frequency
				// as it is.
				UserSettingsManager.GetInstance.LoadAirFrequencies();
			}

            MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
		}

        /// <summary>
        /// Shared click handler for btnLarm1 and btnLarm2. Clicking one toggles it and forces the
        /// other off, so at most one is active. The shared code after both branches then fixes the
        /// frequency and records the choice in the session.
        /// </summary>
        private void HandleLarmButtons(object sender, EventArgs e)
        {
			if(sender == btnLarm1)
            {
				_larm1 = !_larm1;
				_larm2 = false;
				btnLarm2.ForeColor = Color.Black;
                btnLarm2.Font = new Font(btnLarm2.Font, FontStyle.Regular);
				if (_larm1)
				{
					btnLarm1.ForeColor = Color.Green;
                    btnLarm1.Font = new Font(btnLarm1.Font, FontStyle.Bold);

					// Larm 1 enables indices 4, 6, 7, 8 and 9, and turns on the 20 dB masking
					// offset. The offset is cleared only at the end, once both presets are off.
					UserSettingsManager.GetInstance.AirFrequencies[0] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[1] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[2] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[3] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[4] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[5] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[6] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[7] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[8] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[9] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[10] = 0;

					UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = true;
				}
				else
				{
					btnLarm1.ForeColor = Color.Black;
                    btnLarm1.Font = new Font(btnLarm1.Font, FontStyle.Regular);
					UserSettingsManager.GetInstance.LoadAirFrequencies();
				}
			}
			else if (sender == btnLarm2)
            {
				_larm1 = false;
				_larm2 = !_larm2;
				btnLarm1.ForeColor = Color.Black;
                btnLarm1.Font = new Font(btnLarm1.Font, FontStyle.Regular);
				if (_larm2)
				{
					btnLarm2.ForeColor = Color.Green;
                    btnLarm2.Font = new Font(btnLarm2.Font, FontStyle.Bold);

					// Larm 2 enables indices 2, 4, 6, 7, 8, 9 and 10, the Larm 1 set plus 2 and
					// 10.
					UserSettingsManager.GetInstance.AirFrequencies[0] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[1] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[2] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[3] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[4] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[5] = 0;
					UserSettingsManager.GetInstance.AirFrequencies[6] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[7] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[8] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[9] = 1;
					UserSettingsManager.GetInstance.AirFrequencies[10] = 1;

					UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = true;

					// Switches masking to separate mode by calling the toggle button's click
					// handler, and only when it is not separate already, so a second call cannot
					// flip it back.
					if (!UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon) button_Masking_common_separated_Click(this, EventArgs.Empty);

					PureToneAudiogram audiogram;
					// Sets masking level 400 on the current ear's curve point at the current
					// freqIndex, then mirrors it into MaskingdBlevel and the masking display.
					audiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                    AudioPoint masknote = audiogram.Curve[this.freqIndex];
                    masknote.MaskingLevel = 400;
                    this.MaskingdBlevel = masknote.MaskingLevel;
                    
					Display_Masking_Set_dB(MaskingdBlevel);
				}
				else
				{
					btnLarm2.ForeColor = Color.Black;
                    btnLarm2.Font = new Font(btnLarm2.Font, FontStyle.Regular);
					UserSettingsManager.GetInstance.LoadAirFrequencies();
				}
			}


            // Set 1000 Hz
            if(UserSettingsManager.GetInstance.AirFrequencies[USBcont.Freq.Index] != 1)
            {
				// Runs when the active frequency's flag is not 1 after the preset change. For
				// example, if Larm 1 is enabled while index 2 is active, flag 2 is 0, so the panel
				// jumps to 1000 Hz at index 4.
				USBcont.Freq.Hz = 1000;
				freqIndex = 4;

				// auto set level to level of frequency
				PureToneAudiogram audiogram2 = null;
				// The binaural check runs second, so it wins when both output flags are set. It
				// then uses audiogram slot 2 instead of the ear index.
				if (Audiogram0.SignalOutputLeftRight)
					audiogram2 = Audiogram0.CurrentAudiogram[this.leftrightIndex];
				if (Audiogram0.SignalOutputBinaural)
					audiogram2 = Audiogram0.CurrentAudiogram[2];
	            // Curve point 4 is read directly, matching the freqIndex of 4 set above.
	            AudioPoint note = audiogram2.Curve[4];
				// A point that has been tested restores its stored level through dBlevel. An
				// untested (Init) point assigns the start interval to the _dBlevel field instead.
				if (!(note.Status == AudioPointStatus.Init))
	                this.dBlevel = note.dBLevel;
				else
					_dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;


				// set tone off if the frequency has already been heard
				if(UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
					if (!KeySetToneOnIsDown)
					{
						// Only in permanent-tone mode with the tone key not held. If 1000 Hz is
						// already Heard and the setting asks for it, the tone is turned off and
						// bit 0x40 of controlbyte is cleared (AND with 0xBF).
						switch (note.Status)
						{
							case AudioPointStatus.Heard:
								if (UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested)
								{
									Keypress_SetToneOff();
									controlbyte &= 0xBF;
								}
								break;
						}
					}

				// freq cursor
				UpdateCursor();
            }

            // Adding the Larm settings to factors
            if (SessionManager.GetInstance.A1.AnamneseData.Larm == null)
            {
                // The Larm storage is created on first use so that SelectedLarm can be written.
                SessionManager.GetInstance.A1.AnamneseData.Larm = new BusinessLogic.Concepts.Larm_storage_class();
            }
            var larm = SessionManager.GetInstance.A1.AnamneseData.Larm;
			// SelectedLarm is written only while a preset is active. Switching both off keeps the
			// last value.
			if (_larm1)
            {
				larm.SelectedLarm = 1;
            }
            if (_larm2)
            {
				larm.SelectedLarm = 2;
            }

			if(!_larm1 && !_larm2)
			{
				UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = false;
			}

            MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
        }

		/// <summary>
		/// Each trackbar step is 5 dB, so a value of 8 gives 40 dB. The start and max levels are
		/// both recomputed whichever slider moved.
		/// </summary>
		private void trackbarStart_ValueChanged(object sender, EventArgs e)
		{
			int start = trackbarStart.Value * 5;
			lblStartLvldB.Text = start.ToString() + " dB";
			int max = trackbarMax.Value * 5;
			lblMaxLeveldB.Text = max.ToString() + " dB";


			// Lowers MinLevelDB by one 5 dB step when it is not at least 5 below start. For
			// example, min 40 with start 40 gives 45 > 40, so min becomes 35. Only one step is
			// taken per change.
			if (UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB + 5 > start)
				UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB -= 5;

			UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = start;
			UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = max;
			UserSettingsManager.GetInstance.UpdateAutomaticTest();
			UserSettingsManager.GetInstance.SaveConfigFile();

			// The current level is reset to the new start level before the cursor is redrawn.
			dBlevel = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB;

			UpdateCursor();
		}

		private void trackBarToneLength_ValueChanged(object sender, EventArgs e)
		{
			float divValue = 10.0f;
			// The trackbar counts tenths of a second, so a value of 15 gives 1.5 s.
			float newsecs = trackBarToneLength.Value / divValue;
			lblToneLengthSec.Text = newsecs.ToString() + " s.";
			UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds = newsecs;
			UserSettingsManager.GetInstance.UpdateAutomaticTest();
			UserSettingsManager.GetInstance.SaveConfigFile();
		}

		/// <summary>
		/// Seconds counts timer ticks. At 125 the label shows 2:05, with the seconds padded to two
		/// digits.
		/// </summary>
		private void clockTimer_Tick(object sender, EventArgs e)
		{
			// clock in seconds
			Seconds++;
			int minutes = Seconds / 60;
			int seconds = Seconds - (minutes * 60);

			string secString = seconds.ToString();
			if (seconds < 10)
				secString =  "0" + seconds;  

			label_timeClock.Text = minutes.ToString() + ":" + secString;
		}

		private void btnAutResponse_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing the on-screen button raises the same response-on handler that the USB
			// controller's patient button uses.
			USBcont_OnPatientResponseOn(this, EventArgs.Empty);
		}

		private void btnAutResponse_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the button ends the response through the matching response-off handler.
			USBcont_OnPatientResponseOff(this, EventArgs.Empty);
		}

		private void buttonTone_Click(object sender, EventArgs e)
		{
           
		}		

		private void PulseTimer_Tick(object sender, EventArgs e)
		{
			// Each tick flips the tone, so the timer interval sets the pulse on/off period.
			if (!(Tone))
            {
                SetToneOn();
            }
			else
            {
                SetToneOff();
			}
		}

		private void button8_Click(object sender, EventArgs e)
		{
			// Logs the three widths, then sizes the pure-tone panel and its container to the width
			// of FrameAutotest.
			Console.WriteLine("FrameAutotest.Width:" + FrameAutotest.Width);
            Console.WriteLine("OperationControlContainer.Width:" + MainForm.GetInstance.RightControl.OperationControlContainer.Width);
			Console.WriteLine("PTAcontrolpanel" + this.Width);

			MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel.Width = FrameAutotest.Width;
			MainForm.GetInstance.RightControl.OperationControlContainer.Width = FrameAutotest.Width;
		}

		#region Permanent Interrupter stuff
		/// <summary>
		/// Sets interuptor to constant on
		/// </summary>
		private void InterrupterCh1_constantOn_MouseDown(object sender, MouseEventArgs e)
		{
            // Constant-on mode. The two checkboxes act as a radio pair, and the mouse cursor stops
            // driving the audiogram display. Focus goes to buttonTone after the settings are
            // updated.
            InterrupterCh1_normal.Checked = false;
			InterrupterCh1_constantOn.Checked = true;

			UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = true;
            UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = false;
			MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;

			UserSettingsManager.GetInstance.UpdateManualTest();
            buttonTone.Focus();
		}

		/// <summary>
		/// Sets interuptor to normal
		/// </summary>
		private void InterrupterCh1_normal_MouseDown(object sender, MouseEventArgs e)
		{
			// Normal mode reverses the constant-on settings and also turns any sounding tone off.
			InterrupterCh1_normal.Checked = true;
			InterrupterCh1_constantOn.Checked = false;

            UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = false;
			UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = true;
			MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;

			UserSettingsManager.GetInstance.UpdateManualTest();
			Keypress_SetToneOff();
            buttonTone.Focus();
		}

		#endregion
		private void button9_Click(object sender, EventArgs e)
		{
			// Shows the operation container's current width as the button's own text.
			button9.Text = MainForm.GetInstance.RightControl.OperationControlContainer.Width.ToString();
		}

		private void ReTest_Box_0_MouseDown(object sender, MouseEventArgs e)
		{
			// Finds the test row whose RetestButtonIndex matches the clicked PictureBox's Tag,
			// comparing both as strings. If several rows match, the last one wins.
			int index_box = 99;
			for (int i = 0; i < AutTestTable.Count; i++)
				if (((TestDataSet)AutTestTable[i]).RetestButtonIndex.ToString() == ((PictureBox)sender).Tag.ToString())
					index_box = i;

			// The row is taken out, its retest flag is toggled, and it is written back into
			// AutTestTable before the sequence is redrawn.
			TestDataSet ds = (TestDataSet)AutTestTable[index_box];
			ds.Retest_Eanbled = !ds.Retest_Eanbled;
			AutTestTable[index_box] = ds;

			DrawTestsekvens();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on an explicit Dispose, not from the
			// finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
    }
}
