using System;
using System.Windows.Forms;
using System.Drawing;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Summary description for UsbSetup200PTA.
    /// </summary>
	public partial class UsbSetup200PTA : System.Windows.Forms.Form
	{
		private void DrawdBlevelTestSequence(ref PictureBox Pic1)
		{
            AutomaticTestSettings settings = UserSettingsManager.GetInstance.AutomaticTest;

            Bitmap bm = new Bitmap(Pic1.Width, Pic1.Height);
			System.Drawing.Graphics g = Graphics.FromImage(bm);
			Pen pen1 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			Pen pen2 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.FillRectangle(new SolidBrush(SystemColors.ButtonHighlight), 0, 0, Pic1.Width, Pic1.Height);

			pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

			Font pfont = new Font("Arial", 8, FontStyle.Regular);

			g.FillRectangle(Brushes.DarkCyan, GeneralHelper.GetInstance.GetDPICorrectedVal(46),GeneralHelper.GetInstance.GetDPICorrectedVal( 21), GeneralHelper.GetInstance.GetDPICorrectedVal( 179), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MinLevelDB + 15));

			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			if ((settings.MaxLevelDB + 35) > 125)
			{
				PointF[] Points = new PointF[7]{new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46),GeneralHelper.GetInstance.GetDPICorrectedVal( 105)), 
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)),
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 210), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)),
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 125)),
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130)),
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130)),
                                                   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal( 130))};
				path.AddLines(Points);
			}
			else if((settings.MaxLevelDB + 35) > 105)
			{
				PointF[] Points = new PointF[5]{new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46),GeneralHelper.GetInstance.GetDPICorrectedVal( 105)), 
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)),
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)),
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130)),
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130))};
				path.AddLines(Points);
			}
			else
			{
				PointF[] Points = new PointF[4]{new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46),GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)), 
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35)),
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130)),
												   new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130))};
				path.AddLines(Points);
			}


			path.CloseFigure();
			g.FillPath(Brushes.DarkCyan, path);

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
			g.DrawString("125 Hz", pfont, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 30), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));

			g.DrawString("1 KHz", pfont, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 122), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.DrawString("8 KHz", pfont, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 210), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130));

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 105), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(120), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 120), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 150), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(165), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 165), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(180), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 180), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(195), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 195), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(210), GeneralHelper.GetInstance.GetDPICorrectedVal( 20), GeneralHelper.GetInstance.GetDPICorrectedVal( 210), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal( 15), GeneralHelper.GetInstance.GetDPICorrectedVal( 225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal( 130));
			g.DrawString("-10dB", pfont, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 1), GeneralHelper.GetInstance.GetDPICorrectedVal( 19));
			g.DrawLine(pen2, GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(25), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal( 25));
			g.DrawString("70dB", pfont, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 1), GeneralHelper.GetInstance.GetDPICorrectedVal( 100));
			g.DrawLine(pen2, GeneralHelper.GetInstance.GetDPICorrectedVal( 35), GeneralHelper.GetInstance.GetDPICorrectedVal( 105), GeneralHelper.GetInstance.GetDPICorrectedVal( 45), GeneralHelper.GetInstance.GetDPICorrectedVal( 105));
			
			if (Aut_StartLevel.Enabled)
			{
				g.DrawLine(pen2, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(settings.StartLevelDB+35), GeneralHelper.GetInstance.GetDPICorrectedVal( 235), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.StartLevelDB + 35));
				g.DrawString(settings.StartLevelDB+"dB",pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal(settings.StartLevelDB + 31));
			}
			else
			{
				g.DrawLine(pen2, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal( 55), GeneralHelper.GetInstance.GetDPICorrectedVal( 235), GeneralHelper.GetInstance.GetDPICorrectedVal( 55));
				g.DrawString("20 dB",pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal( 51));
			}
			g.DrawLine(pen2, GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(settings.MaxLevelDB + 35), GeneralHelper.GetInstance.GetDPICorrectedVal( 235), GeneralHelper.GetInstance.GetDPICorrectedVal( settings.MaxLevelDB + 35));
			
			g.DrawString(settings.MaxLevelDB+"dB",pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal(settings.MaxLevelDB + 31));

			Pic1.Image = bm;
		}

		private void DrawTimeTestSequence(ref PictureBox Pic1)
		{
            AutomaticTestSettings settings = UserSettingsManager.GetInstance.AutomaticTest;

            Bitmap bm = new Bitmap(Pic1.Width, Pic1.Height);
			System.Drawing.Graphics g = Graphics.FromImage(bm);
			Pen pen1 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			
			Font pfont = new Font("Arial", 8, FontStyle.Regular);
			g.FillRectangle(new SolidBrush(SystemColors.ButtonHighlight), 0, 0, Pic1.Width, Pic1.Height);       

			g.DrawString(TxtRandomInterval,pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.DrawString((settings.RandomMinimumIntervalSeconds + " - " + settings.RandomIntervalSeconds) + " s.",pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal( 40), GeneralHelper.GetInstance.GetDPICorrectedVal( 14));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(52), GeneralHelper.GetInstance.GetDPICorrectedVal( 29), GeneralHelper.GetInstance.GetDPICorrectedVal( 52), GeneralHelper.GetInstance.GetDPICorrectedVal( 45));

			g.DrawString(TxtTonelength,pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(120), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.DrawString(settings.ToneLengthSeconds + " s.",pfont,Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 140), GeneralHelper.GetInstance.GetDPICorrectedVal( 14));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal( 29), GeneralHelper.GetInstance.GetDPICorrectedVal( 150), GeneralHelper.GetInstance.GetDPICorrectedVal( 45));

			g.DrawString(TxtResponseTime,pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(200), GeneralHelper.GetInstance.GetDPICorrectedVal( 1));
			g.DrawString(settings.MaximumResponseTime + " s.",pfont,Brushes.Black,GeneralHelper.GetInstance.GetDPICorrectedVal(240), GeneralHelper.GetInstance.GetDPICorrectedVal( 14));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(250), GeneralHelper.GetInstance.GetDPICorrectedVal( 29), GeneralHelper.GetInstance.GetDPICorrectedVal( 250), GeneralHelper.GetInstance.GetDPICorrectedVal( 45));

			Rectangle r1 = new Rectangle(GeneralHelper.GetInstance.GetDPICorrectedVal( 30),GeneralHelper.GetInstance.GetDPICorrectedVal( 45),GeneralHelper.GetInstance.GetDPICorrectedVal( 100), GeneralHelper.GetInstance.GetDPICorrectedVal( 12));

			g.FillRectangle(Brushes.LightCyan, r1);
			g.DrawRectangle(pen1, r1);
			r1.X = GeneralHelper.GetInstance.GetDPICorrectedVal( 130);
			r1.Y = GeneralHelper.GetInstance.GetDPICorrectedVal( 45);
			r1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal( 40);
			r1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal( 12);
			g.FillRectangle(Brushes.Cyan, r1);
			g.DrawRectangle(pen1, r1);
			r1.X = GeneralHelper.GetInstance.GetDPICorrectedVal( 170);
			r1.Y = GeneralHelper.GetInstance.GetDPICorrectedVal( 45);
			r1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal( 100);
			r1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal( 12);
			g.FillRectangle(Brushes.DarkCyan, r1);
			g.DrawRectangle(pen1, r1);

			g.DrawString(TxtPatientResponse,pfont,Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal( 159), GeneralHelper.GetInstance.GetDPICorrectedVal( 67));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( 155), GeneralHelper.GetInstance.GetDPICorrectedVal( 75));

			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( 135), GeneralHelper.GetInstance.GetDPICorrectedVal( 70));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( 135), GeneralHelper.GetInstance.GetDPICorrectedVal( 80));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(250), GeneralHelper.GetInstance.GetDPICorrectedVal( 75), GeneralHelper.GetInstance.GetDPICorrectedVal( 268), GeneralHelper.GetInstance.GetDPICorrectedVal( 75));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(263), GeneralHelper.GetInstance.GetDPICorrectedVal( 70), GeneralHelper.GetInstance.GetDPICorrectedVal( 268), GeneralHelper.GetInstance.GetDPICorrectedVal( 75));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(263), GeneralHelper.GetInstance.GetDPICorrectedVal( 80), GeneralHelper.GetInstance.GetDPICorrectedVal( 268), GeneralHelper.GetInstance.GetDPICorrectedVal( 75));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(199), GeneralHelper.GetInstance.GetDPICorrectedVal( 82), GeneralHelper.GetInstance.GetDPICorrectedVal( 199), GeneralHelper.GetInstance.GetDPICorrectedVal( 95));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal( 95), GeneralHelper.GetInstance.GetDPICorrectedVal( 199), GeneralHelper.GetInstance.GetDPICorrectedVal( 95));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal( 95), GeneralHelper.GetInstance.GetDPICorrectedVal( 12), GeneralHelper.GetInstance.GetDPICorrectedVal( 52));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal( 52), GeneralHelper.GetInstance.GetDPICorrectedVal( 29), GeneralHelper.GetInstance.GetDPICorrectedVal( 52));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal( 95), GeneralHelper.GetInstance.GetDPICorrectedVal( 110), GeneralHelper.GetInstance.GetDPICorrectedVal( 90));
			g.DrawLine(pen1, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal( 95), GeneralHelper.GetInstance.GetDPICorrectedVal( 110), GeneralHelper.GetInstance.GetDPICorrectedVal( 100));

			Pic1.Image = bm;
		}

		private void Aut_StartLevel_ValueChanged(object sender, System.EventArgs e)
		{
            UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = Aut_StartLevel.Value;
            DrawdBlevelTestSequence(ref pictureBox2);
		}

		private void Aut_MaxLevel_ValueChanged(object sender, System.EventArgs e)
		{
            UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = Aut_MaxLevel.Value;
            DrawdBlevelTestSequence(ref pictureBox2);
		}

		private void Aut_MinLevel_ValueChanged(object sender, System.EventArgs e)
		{
            UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB = Aut_MinLevel.Value;
            DrawdBlevelTestSequence(ref pictureBox2);
		}

		private void TB_CursorOffsetLevel_ValueChanged(object sender, System.EventArgs e)
		{
			int value = ((TB_CursorOffsetLevel.Value-3)*-5);
			this.label39.Text = value.ToString() + " dB";
		}

		private void CB_MoveCursorOffsetDB_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_MoveCursorOffsetDB.Checked)
			{
				CB_MoveCursorStartDB.Checked = false;
				label38.Visible = true;
				label39.Visible = true;
				TB_CursorOffsetLevel.Visible = true;
			}
			else
			{
				label38.Visible = false;
				label39.Visible = false;
				TB_CursorOffsetLevel.Visible = false;
			}
		}

		private void CB_MoveCursorStartDB_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_MoveCursorStartDB.Checked)
				CB_MoveCursorOffsetDB.Checked = false;
		}

		private void CB_TonePermanentOn_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_TonePermanentOn.Checked)
			{
				if(CB_MouseCursorControl.Checked)
					CB_MouseCursorControl.Checked = false;

				if(CB_FixedToneLength.Checked)
					CB_FixedToneLength.Checked = false;

				CB_TonePermanentOn.Checked = true;
				CB_TurnOffTone.Visible = true;
			}
			else
				CB_TurnOffTone.Visible = false;
		}
		private void CB_MouseCursorControlStartup_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_MouseCursorControlStartup.Checked)
			{
				CB_CH1_TonePermanentOnStartup.Checked = false;
			}
		}

		private void CB_CH1_TonePermanentOnStartup_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_CH1_TonePermanentOnStartup.Checked)
			{
				CB_MouseCursorControlStartup.Checked = false;
			}
		}

		private void CB_MouseCursorControl_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CB_MouseCursorControl.Checked)
				CB_TonePermanentOn.Checked = false;
		}

		private void cmbStartFreqWeber_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTrackbarStartLevelWeber();
		}

		private void trackBarStartLvlWeber_ValueChanged(object sender, EventArgs e)
		{
			int value = ((this.trackBarStartLvlWeber.Value - 3) * 5);
			lblStartLvlWeberVal.Text = value + " dB.";
		}

		private void cb_SetNotHeardSymbol_CheckedChanged( object sender, EventArgs e )
		{
			lblSetNotHeardNote.Visible = !cb_SetNotHeardSymbol.Checked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
