/*
 * Reacts to events from the USB controller object `USBcont` (tone, masking, pulse, patient
 * response, device removal) by updating button colours, the flags `Tone`, `_maskingOn`, `_Pulse`
 * and `PatientResponse`, audiogram points and the automatic-test display. Response events and the
 * `AutTestT1` timeout feed the automatic test state machine `AutStateTest`, always on the UI
 * thread. It also paints the SISI test sequence into an off-screen bitmap. The bitmap holds a
 * caption, a stepped pulse timeline and one status glyph per test entry, drawn with the small
 * glyph helpers at the top. All drawing offsets and pen widths, except the pens in `DrawAirR`,
 * pass through `GetDPICorrectedVal`, so the shapes keep their proportions at any display scaling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quadetor;
using Quadetor.Presentation;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System.Resources;
using ATlib;
using Quadetor.Common;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
	public partial class PTAControlPanel : System.Windows.Forms.UserControl, IMultiLanguage
	{
		/// <summary>
		/// Draws a gray downward arrow for entries with status 4. A 5-wide shaft runs from y to
		/// y+18, and two 3-wide strokes from (x-7, y+11) and (x+7, y+11) meet at the tip (x, y+18).
		/// All offsets are DPI-corrected.
		/// </summary>
		private void DrawDarkTestArrow(ref Graphics g, int x, int y)
		{
			Pen p = new Pen(Brushes.Gray, GeneralHelper.GetInstance.GetDPICorrectedVal(5));
			Pen p2 = new Pen(Brushes.Gray, GeneralHelper.GetInstance.GetDPICorrectedVal(3));

			p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			p.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			p2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			p2.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			g.DrawLine(p, x, y, x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));

			g.DrawLine(p2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
			g.DrawLine(p2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));

		}

		/// <summary>
		/// Draws a red horizontal bar, 5 wide with round caps, from x-7 to x+7 at height y+11. It
		/// is used for entries with status 3.
		/// </summary>
		private void DrawTestMinusSymbol(ref Graphics g, int x, int y)
		{
			Pen p = new Pen(Brushes.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(5));
			Pen p2 = new Pen(Brushes.Yellow, GeneralHelper.GetInstance.GetDPICorrectedVal(3));

			p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			p.EndCap = System.Drawing.Drawing2D.LineCap.Round;

			p2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			p2.EndCap = System.Drawing.Drawing2D.LineCap.Round;

			g.DrawLine(p, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11), x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11));

		}
		/// <summary>
		/// Draws a glyph with three strokes: a diagonal from (x+7, y) down to (x-7, y+12), a
		/// vertical at x-7 and a base along y+12. Each stroke is drawn first with a wide white pen
		/// and then over it with a narrow red pen, so the red line shows a white outline. Here the
		/// pen widths 4 and 2 are not DPI-corrected, unlike the offsets.
		/// </summary>
		private void DrawAirR(ref Graphics g, int x, int y)
		{
			Pen p = new Pen(Brushes.White, 4);
			Pen p2 = new Pen(Brushes.Red, 2);

			p.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			p.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			p2.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			p2.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			// Anti-aliasing is switched on only for this glyph. Afterwards it is set to None, not
			// back to the caller's earlier mode.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			g.DrawLine(p, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(4), x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p, x + GeneralHelper.GetInstance.GetDPICorrectedVal(3), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.DrawLine(p2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(5), x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(2), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

		}

		/// <summary>
		/// Mirror image of DrawAirR: the diagonal runs from (x-7, y) to (x+7, y+12), and the
		/// vertical stands at x+7. It uses a blue stroke over a white outline, and both pen widths
		/// are DPI-corrected.
		/// </summary>
		private void DrawAirL(ref Graphics g, int x, int y)
		{
			Pen p = new Pen(Brushes.White, GeneralHelper.GetInstance.GetDPICorrectedVal(4));
			Pen p2 = new Pen(Brushes.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2));

			p.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			p.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			p2.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
			p2.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			g.DrawLine(p, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(4), x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12), x - GeneralHelper.GetInstance.GetDPICorrectedVal(3), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.DrawLine(p2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(3), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12), x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));
			g.DrawLine(p2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(4), x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(12));

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

		}

		/// <summary>
		/// One-shot timeout: the timer is stopped first so it fires once. The out-of-time flag is
		/// set before the state machine runs so that the step sees the timeout. The step runs after
		/// this Tick has returned: the end melody waits for this timer's next Tick, which Mono does
		/// not raise while the timer's own Tick handler is still running.
		/// </summary>
		private void AutTestT1_Tick(object sender, EventArgs e)
		{
			this.AutTestT1.Enabled = false;
			this.AutTestT1_Out_of_time = true;
			// The BeginInvoke overload passes only sender and EventArgs.Empty, so AutStateTest
			// gets no response string. Response events instead pass a string through
			// HitAutStateTest.
			if (AutTestRun) this.BeginInvoke(new EventHandler(this.AutStateTest), sender, EventArgs.Empty);
		}
		/// <summary>
		/// Forwards the five values unchanged to the controller. The command is dropped without
		/// notice while InitOneTimeFlag is true or no controller exists.
		/// </summary>
		public void send_USB_command(int byte0, int byte1, int byte2, int byte3_command, int byte4)
		{
			if (InitOneTimeFlag == false)
			{
				if (USBcont != null) USBcont.send_command(byte0, byte1, byte2, byte3_command, byte4);
			}
		}

		/// <summary>
		/// Clears the masking state regardless of the output mode, then refreshes the masking
		/// assistant so it shows the new flag.
		/// </summary>
		private void USBcont_OnMaskingOff(object sender, EventArgs e)
		{
			this.button_maskOnOff.BackColor = System.Drawing.SystemColors.Control;
			this._maskingOn = false;
			Display_Masking_assistant();
		}

		private void USBcont_OnMaskingOn(object sender, EventArgs e)
		{
			// Masking-on is honoured only when the audiogram output is set to left/right.
			// Otherwise the button colour and `_maskingOn` stay unchanged.
			if (Audiogram0.SignalOutputLeftRight == true)
			{
				this.button_maskOnOff.BackColor = MaskingColor;
				this._maskingOn = true;
				Display_Masking_assistant();
			}
		}

		/// <summary>
		/// Device removal is passed on through EventQuadetorUSBConnected, with this control as sender, when a handler is
		/// attached.
		/// </summary>
		private void USBcont_OnQuadetorDeviceRemoved(object sender, EventArgs e)
		{
			if(EventQuadetorUSBConnected != null) EventQuadetorUSBConnected(this, EventArgs.Empty);
		}
		/// <summary>
		/// Unlike response-on, this handler runs even when responses are disabled. PatientResponse
		/// is always cleared, but the state machine gets "ResponseOff" only while an automatic test
		/// runs and responses are enabled.
		/// </summary>
		public void USBcont_OnPatientResponseOff(object sender, EventArgs e)
		{
			if (AutTestRun) this.autoTestDisplay1.ResponseIndicator = false;
			PatientResponse = false;
			if (AutTestRun & !PatientResponseDisable) this.HitAutStateTest("ResponseOff");
			UpdateCursor();
		}
		/// <summary>
		/// The whole handler is skipped while responses are disabled. In that case even
		/// AutSingleResponseFlag stays unset.
		/// </summary>
		public void USBcont_OnPatientResponseOn(object sender, EventArgs e)
		{
			if (!PatientResponseDisable)
			{
				this.AutSingleResponseFlag = true;
				if (AutTestRun == true) this.autoTestDisplay1.ResponseIndicator = true;
				// When waiting for a response, the point at LastfreqIndex is upgraded from
				// NoResponse to Heard. In left/right mode this is the point on the current ear's
				// curve, and in binaural mode the point on curve 2. Points with any other status
				// are left alone.
				if (WaitForResponseToChangeNotHeardSymbol == true)
				{
					if (Audiogram0.SignalOutputLeftRight == true)
					{
						if ((Audiogram0.CurrentAudiogram[this.leftrightIndex].Curve[LastfreqIndex].Status == AudioPointStatus.NoResponse))
							Audiogram0.CurrentAudiogram[this.leftrightIndex].Curve[LastfreqIndex].Status = AudioPointStatus.Heard;
					}
					if (Audiogram0.SignalOutputBinaural == true)
					{
						if ((Audiogram0.CurrentAudiogram[2].Curve[LastfreqIndex].Status == AudioPointStatus.NoResponse))
							Audiogram0.CurrentAudiogram[2].Curve[LastfreqIndex].Status = AudioPointStatus.Heard;
					}
				}
				PatientResponse = true;
				// The change event is raised for leftrightIndex even when only the binaural curve
				// 2 was modified.
				this.Audiogram0.RaiseOnChangedEvent(leftrightIndex);
				UpdateCursor();
				// The state machine is called last, so by then PatientResponse is already true and
				// the audiogram and cursor are updated.
				if (AutTestRun == true) this.HitAutStateTest("ResponseOn");
			}
		}
		private void USBcont_OnPatientResponseError(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(this, "Error Response");
		}
		/// <summary>
		/// USB events may arrive off the UI thread. In that case the call re-enters itself through
		/// the synchronous Invoke, which blocks the USB caller until the state machine step
		/// finishes. On the UI thread it calls AutStateTest with radioResponse as the sender and
		/// the given string as the third argument.
		/// </summary>
		private void HitAutStateTest(string _ParameterVal)
		{
			if (this.InvokeRequired)
			{
				CrossTalkDelegate _d = new CrossTalkDelegate(HitAutStateTest);
				object[] _p = { _ParameterVal };
				this.Invoke(_d, _p);
				return;
			}
			AutStateTest(this.radioResponse, System.EventArgs.Empty, _ParameterVal);
		}

		private void USBcont_OnToneOff(object sender, EventArgs e)
		{
			if (AutTestRun) this.autoTestDisplay1.ToneIndicator = false;
			this.buttonTone.BackColor = System.Drawing.SystemColors.Control;
			this.Tone = false;
			UpdateCursor();
			// When SafeHandel is positive, the tone state is mirrored to
			// `USBcont.AT64_D1.G200.C3`: Value_flag 0 with Function 1, then Execute. The tone-on
			// handler writes Value_flag 1 in the same way.
			if (AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SafeHandel > 0)
			{
				USBcont.AT64_D1.G200.C3.Value_flag = 0;
				USBcont.AT64_D1.G200.C3.Function = 1;
				USBcont.AT64_D1.G200.C3.Execute();
			}
		}

		private void USBcont_OnToneOn(object sender, EventArgs e)
		{
			if(AutTestRun) this.autoTestDisplay1.ToneIndicator = true;

			// The light yellow background marks the tone as on. Tone-off resets it to the system
			// control colour.
			this.buttonTone.BackColor = System.Drawing.Color.FromArgb(255,255,125);
			this.Tone = true;
			UpdateCursor();
			if (AudioConsole.BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SafeHandel > 0)
			{
				USBcont.AT64_D1.G200.C3.Value_flag = 1;
				USBcont.AT64_D1.G200.C3.Function = 1;
				USBcont.AT64_D1.G200.C3.Execute();
			}
		}


		private void USBcont_OnPulseOn(object sender, EventArgs e)
		{
			// The pulse events only set the `_Pulse` flag and touch no controls.
			_Pulse = true;
		}

		private void USBcont_OnPulseOff(object sender, EventArgs e)
		{
			_Pulse = false;
		}

		/// <summary>
		/// Renders the whole SISI panel into a new bitmap the size of `SiSitestpictureBox` and then
		/// swaps it in as the box's image. The panel is redrawn from scratch on every call.
		/// </summary>
		private void DrawSiSiTestsekvens()
		{
			Bitmap TempImage = new Bitmap(this.SiSitestpictureBox.Width, this.SiSitestpictureBox.Height);

			string LastTest;
			// A leftrightIndex of 0 selects the left-ear caption, and any other value selects the
			// right ear. The caption ends with the frequency from Conv.index_to_freq followed by
			// "Hz", then dBlevel followed by "dB".
			if (leftrightIndex == 0)
			{
				LastTest = this._TextSISItest + " " + this._TextLeft.ToString() + " " + this._TextEar.ToString() + " " +
				 Conv.index_to_freq(freqIndex) + "Hz " + dBlevel.ToString() + "dB";
			}
			else
			{
				LastTest = this._TextSISItest + " " + this._TextRight.ToString() + " " + this._TextEar.ToString() + " " + 
					Conv.index_to_freq(freqIndex) + "Hz " + dBlevel.ToString() + "dB";
			}

			Graphics g = Graphics.FromImage(TempImage);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			Font smallfont = SpecialFont.GetInstance.Font_Oswald_Bold_9;
			Font f2 = SpecialFont.GetInstance.Font_Oswald_Bold_12;

			Pen StartLine = new Pen(System.Drawing.Brushes.White, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			Pen SmallLineMarginal = new Pen(System.Drawing.Brushes.Magenta, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			Pen PenBoldLineMarginal = new Pen(System.Drawing.Brushes.Magenta, GeneralHelper.GetInstance.GetDPICorrectedVal(2));

			int x;
			int nmbr;
			int temp;
			int ls;
			Size s;
			int tosp;
			int topl;
			int bspl;
			int awidth;
			SizeF sf;
			// The pre-test label is centred horizontally on x=80 and appears only after the
			// pre-test is passed.
			if (SisiPassedPreTest)
			{
				sf = g.MeasureString(this._TextPreTest, f2);
				g.DrawString(this._TextPreTest, f2, System.Drawing.Brushes.Magenta, GeneralHelper.GetInstance.GetDPICorrectedVal(80) - (sf.Width / 2), GeneralHelper.GetInstance.GetDPICorrectedVal(10));

			}
			// A bracket spans x=138 to x=705 with end ticks from y=15 to y=25. The span of
			// 705-138=567 is the width used below to centre the caption over it.
			g.DrawLine(StartLine, GeneralHelper.GetInstance.GetDPICorrectedVal(138), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(705), GeneralHelper.GetInstance.GetDPICorrectedVal(20)); //Short line
			g.DrawLine(StartLine, GeneralHelper.GetInstance.GetDPICorrectedVal(138), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(138), GeneralHelper.GetInstance.GetDPICorrectedVal(25)); //Short
			g.DrawLine(StartLine, GeneralHelper.GetInstance.GetDPICorrectedVal(705), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(705), GeneralHelper.GetInstance.GetDPICorrectedVal(25));//Short
			
			sf = g.MeasureString(LastTest, f2);
			// Centres the caption over the bracket. For example, where corrected values equal
			// their inputs, a caption 200 px wide gives (567-200)/2+138 = 321, using integer
			// division.
			x = ((GeneralHelper.GetInstance.GetDPICorrectedVal(567) - (int)sf.Width) / 2) + GeneralHelper.GetInstance.GetDPICorrectedVal(138);
			// The black box is 3 px wider than the text on each side and covers the bracket line
			// behind the caption, so the text does not sit on the line.
			g.FillRectangle(System.Drawing.Brushes.Black, x - GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(10), (int)sf.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(6), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
			g.DrawString(LastTest, f2, System.Drawing.Brushes.White, x, GeneralHelper.GetInstance.GetDPICorrectedVal(10));
			sf = g.MeasureString(this._TextStart, f2);
			// `_TextStart` is only measured here, not drawn. Its width minus 8 is stored in
			// `AutTestPostion`.
			this.AutTestPostion = (int)sf.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(8);

			s = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(28), GeneralHelper.GetInstance.GetDPICorrectedVal(28));

			g.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Runner_Start, s,true,System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic), GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(60)); //Start
			g.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Runner_Complete, s, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic), GeneralHelper.GetInstance.GetDPICorrectedVal(720), GeneralHelper.GetInstance.GetDPICorrectedVal(60)); //Stop
			// ls is a running x cursor starting at 30, and tosp is the baseline y of 75. Each
			// pulse is built from topl = bspl/8 units: 3 flat, 1 rising, 2 on top, 1 falling, so 7
			// topl in all. Without scaling topl is 4, giving 28 px per pulse. The integer division
			// truncates topl, so scaled pulses need not total bspl.
			ls = GeneralHelper.GetInstance.GetDPICorrectedVal(30);

			tosp = GeneralHelper.GetInstance.GetDPICorrectedVal(75);
			bspl = GeneralHelper.GetInstance.GetDPICorrectedVal(32);
			topl = bspl / 8;
			awidth = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
			// Two pulses 5*awidth high follow, labelled "5dB" after the first one's flat run. Then
			// come two pulses 2*awidth high labelled "2dB", and then 20 numbered pulses 1*awidth
			// high. This makes 24 pulses, which matches the 24 table entries drawn below.
			g.DrawLine(PenBoldLineMarginal, ls, tosp, ls + topl * 3, tosp);
			ls = ls + (topl * 3);
			g.DrawLine(PenBoldLineMarginal, ls, tosp, ls + topl, tosp - (5 * awidth));
			ls = ls + topl;
			g.DrawLine(PenBoldLineMarginal, ls, tosp - (5 * awidth), ls + (topl * 2), tosp - (5 * awidth));
			ls = ls + (topl * 2);
			g.DrawLine(PenBoldLineMarginal, ls, tosp - (5 * awidth), ls + (topl), tosp);
			ls = ls + (topl);
			sf = g.MeasureString("5dB", smallfont);
			// Each label is centred 8 px right of the current cursor and drawn 2 px below the
			// baseline.
			g.DrawString("5dB", smallfont, System.Drawing.Brushes.Magenta, ls + GeneralHelper.GetInstance.GetDPICorrectedVal(8) - (sf.Width / 2), tosp + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			g.DrawLine(PenBoldLineMarginal, ls, tosp, ls + topl * 3, tosp);
			ls = ls + (topl * 3);
			g.DrawLine(PenBoldLineMarginal, ls, tosp, ls + topl, tosp - (5 * awidth));
			ls = ls + topl;
			g.DrawLine(PenBoldLineMarginal, ls, tosp - (5 * awidth), ls + (topl * 2), tosp - (5 * awidth));
			ls = ls + (topl * 2);
			g.DrawLine(PenBoldLineMarginal, ls, tosp - (5 * awidth), ls + (topl), tosp);
			ls = ls + (topl);

			g.DrawLine(SmallLineMarginal, ls, tosp, ls + topl * 3, tosp);
			ls = ls + (topl * 3);
			g.DrawLine(SmallLineMarginal, ls, tosp, ls + topl, tosp - (2 * awidth));
			ls = ls + topl;
			g.DrawLine(SmallLineMarginal, ls, tosp - (2 * awidth), ls + (topl * 2), tosp - (2 * awidth));
			ls = ls + (topl * 2);
			g.DrawLine(SmallLineMarginal, ls, tosp - (2 * awidth), ls + (topl), tosp); 
			ls = ls + (topl);
			sf = g.MeasureString("2dB", smallfont);
			g.DrawString("2dB", smallfont, System.Drawing.Brushes.Magenta, ls + GeneralHelper.GetInstance.GetDPICorrectedVal(8) - (sf.Width / 2), tosp + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
			g.DrawLine(SmallLineMarginal, ls, tosp, ls + topl * 3, tosp);
			ls = ls + (topl * 3);
			g.DrawLine(SmallLineMarginal, ls, tosp, ls + topl, tosp - (2 * awidth));
			ls = ls + topl;
			g.DrawLine(SmallLineMarginal, ls, tosp - (2 * awidth), ls + (topl * 2), tosp - (2 * awidth));
			ls = ls + (topl * 2);
			g.DrawLine(SmallLineMarginal, ls, tosp - (2 * awidth), ls + (topl), tosp);
			ls = ls + (topl);
			// Each numbered pulse is white, and its number is drawn right after the flat run, at
			// the start of the rise.
			for (nmbr = 1; nmbr <= 20; nmbr++)
			{
				g.DrawLine(StartLine, ls, tosp, ls + (topl * 3), tosp);
				ls = ls + (topl * 3);
				g.DrawLine(StartLine, ls, tosp, ls + (topl), tosp - awidth);
				sf = g.MeasureString(nmbr.ToString(), smallfont);
				g.DrawString(nmbr.ToString(), smallfont, System.Drawing.Brushes.White, ls + GeneralHelper.GetInstance.GetDPICorrectedVal(8) - (sf.Width / 2), tosp + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
				ls = ls + (topl);
				g.DrawLine(StartLine, ls, tosp - awidth, ls + (topl * 2), tosp - awidth);
				ls = ls + (topl * 2);
				g.DrawLine(StartLine, ls, tosp - awidth, ls + (topl), tosp);
				ls = ls + (topl);
			}

			// The closing flat segment ends the timeline after the last numbered pulse.
			g.DrawLine(StartLine, ls, tosp, ls + topl * 3, tosp);
			ls = ls + (topl * 3);
			
			// Anti-aliasing is off from here on, so the status glyphs are drawn without smoothing,
			// apart from the DrawAir helpers, which switch it on themselves.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			Size s1 = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(24), GeneralHelper.GetInstance.GetDPICorrectedVal(24));
			// Reads exactly 24 entries from SiSiTestTable, so the table must hold at least that
			// many SiSiDataSet items. Staus picks the glyph at the entry's left/Top: 2 draws a
			// green check, 1 DrawTestArrow, 3 the minus bar and 4 the dark arrow. Any other value
			// leaves the slot empty.
			for (temp = 0; temp < 24; temp++)
			{

				SiSiDataSet ta = (SiSiDataSet)this.SiSiTestTable[temp];
				if (ta.Staus == 2) g.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_correct_Green, s1, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic), ta.left + GeneralHelper.GetInstance.GetDPICorrectedVal(2), ta.Top);
				if (ta.Staus == 1) this.DrawTestArrow(ref g, ta.left + GeneralHelper.GetInstance.GetDPICorrectedVal(12), ta.Top + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
				if (ta.Staus == 3) this.DrawTestMinusSymbol(ref g, ta.left + GeneralHelper.GetInstance.GetDPICorrectedVal(12), ta.Top + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
				if (ta.Staus == 4) this.DrawDarkTestArrow(ref g, ta.left + GeneralHelper.GetInstance.GetDPICorrectedVal(12), ta.Top + GeneralHelper.GetInstance.GetDPICorrectedVal(2));

			}
			
			// Refresh repaints the box at once with the new bitmap. The Graphics object is
			// disposed only after all drawing into the bitmap is done.
			this.SiSitestpictureBox.Image = TempImage;
			this.SiSitestpictureBox.Refresh();
			g.Dispose();
		}
	}
}
