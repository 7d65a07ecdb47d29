/*
 * Draws the audiogram grid and curves into offscreen device contexts and bitmaps, copies them to
 * the two picture boxes, and turns mouse movement and clicks over those boxes into cursor
 * positions and tone or masking events. DrawGitter paints the grid into HDC_GitterBitmap, and also
 * into HDC_GitterBitmapRight in the dual-colour dual layout. BitBlip1 then copies the grid into
 * the per-ear gitter contexts, BitBlip2 copies those into the back buffers, and the Paint handlers
 * copy each invalidated region of a back buffer to the screen. Mouse moves go through mouseMove to
 * MoveCursor, which snaps the pointer to a frequency column and dB row in Cursorposition; left
 * clicks save that position as the Last* values that MoveCursor restores when the pointer leaves
 * the audiogram. The export properties redraw into a new bitmap at the configured resolution and
 * call ResizeAudiogram before returning it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Properties;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
	public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
	{
		/// <summary>
		/// Sizes the icon to one fifth of the shorter audiogram side and centres it on the grid
		/// point. For example, height 400 and width 600 give num 20 and a square of 80 pixels,
		/// drawn 40 pixels left of and above DrawGridX[Pos_freq] and GetYpos_dB(Pos_dB). Pos_freq
		/// indexes DrawGridX directly, so it is a grid line index and not a column number.
		/// </summary>
		private void DrawChildPicToCanvas(ref Graphics g, Image img, int scalefactor, int Pos_freq, int Pos_dB)
		{
			int num = this.AudiogramHeight / 20;
			if (this.AudiogramWidth < this.AudiogramHeight)
			{
				num = this.AudiogramWidth / 20;
			}
			int num2 = 4 * num;
			Image image = GeneralHelper.GetInstance.ResizeImage(img, new Size(num2, num2), true, InterpolationMode.HighQualityBicubic);
			g.DrawImage(image, AudioGraphicsEngine.DrawGridX[Pos_freq] - image.Width / 2, this.GetYpos_dB(Pos_dB) - image.Height / 2);
		}

		/// <summary>
		/// In dual layout with dual colour, grid variant 0 goes to the left bitmap and variant 1 to
		/// the right bitmap. Otherwise one grid of variant 2 is drawn into HDC_GitterBitmap, and
		/// BitBlip1 copies that single grid to both ears. The Graphics objects are kept in fields
		/// rather than disposed here.
		/// </summary>
		private void DrawGitter(AudioGraphicsEngine.AudLayoutMode _AudLayoutMode)
		{
			if (_AudLayoutMode == AudioGraphicsEngine.AudLayoutMode.Dual)
			{
				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_COLOR_Auddiogram)
				{
					this.GitterGraphics = Graphics.FromHdc(this.HDC_GitterBitmap);
					this.DrawGitterGraphics(this.GitterGraphics, PicBoxSize.Width, PicBoxSize.Height, 0);
					this.GitterGraphicsRight = Graphics.FromHdc(this.HDC_GitterBitmapRight);
					this.DrawGitterGraphics(this.GitterGraphicsRight, PicBoxSize.Width, PicBoxSize.Height, 1);
					return;
				}
				this.GitterGraphics = Graphics.FromHdc(this.HDC_GitterBitmap);
				this.DrawGitterGraphics(this.GitterGraphics, PicBoxSize.Width, PicBoxSize.Height, 2);
				return;
			}
			else
			{
				this.GitterGraphics = Graphics.FromHdc(this.HDC_GitterBitmap);
				this.DrawGitterGraphics(this.GitterGraphics, PicBoxSize.Width, PicBoxSize.Height, 2);
				return;
			}
		}

		/// <summary>
		/// Uses the DrawGitterGraphics overload without a variant argument, as AudiogramPictureMono
		/// does; the caller owns the returned bitmap.
		/// </summary>
		private Bitmap DrawGitterBitmap(int width, int height)
		{
			Bitmap bitmap = new Bitmap(width, height);
			Graphics graphics = Graphics.FromImage(bitmap);
			this.DrawGitterGraphics(graphics, width, height);
			return bitmap;
		}

		/// <summary>
		/// Centres the text on (PosX, PosY) by subtracting half its measured size. For example,
		/// text measuring 30 by 14 at (100, 50.0) is drawn from (85, 43).
		/// </summary>
		private void drawBananaTextString(ref Graphics g, string _txt, Font _font, SolidBrush _fontcolor, int PosX, double PosY)
		{
			SizeF sizeF = g.MeasureString(_txt, _font);
			float num = (float)PosY - sizeF.Height / 2f;
			g.DrawString(_txt, _font, _fontcolor, (float)PosX - sizeF.Width / 2f, num);
		}

		/// <summary>
		/// Both handles are used as device contexts. The block is copied from the top-left corner
		/// of the source to the top-left corner of the destination with raster code 13369376.
		/// </summary>
		private void BitmapBlockTransfer(IntPtr hDestBitmap, IntPtr hSourceBitmap, int _width, int _height)
		{
			NativeMethods.BitBlt(hDestBitmap, 0, 0, _width, _height, hSourceBitmap, 0, 0, 13369376);
		}

		/// <summary>
		/// Copies the gitter contexts of both ears into their back buffers.
		/// </summary>
		public void BitBlip2()
		{
			this.BitBlip2(true, true);
		}

		/// <summary>
		/// This is the second copy stage: gitter context to back buffer, which is what the Paint
		/// handlers show. The right ear also uses PicBox0's size, so both boxes are expected to be
		/// the same size.
		/// </summary>
		public void BitBlip2(bool LeftEar, bool RightEar)
		{
			if (LeftEar)
			{
				this.BitmapBlockTransfer(this.HDC_Backbuffer0, this.HDC_AudiogramGitter0, this.PicBox0.Width, this.PicBox0.Height);
			}
			if (RightEar)
			{
				this.BitmapBlockTransfer(this.HDC_Backbuffer1, this.HDC_AudiogramGitter1, this.PicBox0.Width, this.PicBox0.Height);
			}
		}

		public void BitBlip1()
		{
			this.BitBlip1(true, true);
		}

		/// <summary>
		/// This is the first copy stage: grid bitmap to gitter context. It has to run before
		/// BitBlip2, or BitBlip2 only copies again whatever the gitter contexts already hold. The
		/// right ear takes the separate right grid only when dual colour is on.
		/// </summary>
		public void BitBlip1(bool LeftEar, bool RightEar)
		{
			if (LeftEar)
			{
				this.BitmapBlockTransfer(this.HDC_AudiogramGitter0, this.HDC_GitterBitmap, this.PicBox0.Width, this.PicBox0.Height);
			}
			if (RightEar)
			{
				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_COLOR_Auddiogram)
				{
					this.BitmapBlockTransfer(this.HDC_AudiogramGitter1, this.HDC_GitterBitmapRight, this.PicBox0.Width, this.PicBox0.Height);
					return;
				}
				else
				{
					this.BitmapBlockTransfer(this.HDC_AudiogramGitter1, this.HDC_GitterBitmap, this.PicBox0.Width, this.PicBox0.Height);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid at the export resolution, draws the matching grid variant and then the
		/// audiogram with flags (true, false). The Right getter passes (false, true) and the Mono
		/// getter (true, true).
		/// </summary>
		public Bitmap AudiogramPictureLeft
		{
			get
			{
				this.InitAudiogramGrid(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Bitmap bitmap = new Bitmap(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Graphics graphics = Graphics.FromImage(bitmap);
				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_COLOR_Auddiogram)
				{
					this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight, 0);
				}
				else
				{
					this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight, 2);
				}
				this.DrawAudiogram(graphics, true, false, this.audiogram_obj, this.Shadow_audiogram_obj);
				graphics.Dispose();
				// InitAudiogramGrid was called with the export resolution, so ResizeAudiogram is
				// called once drawing is done, before the bitmap is returned. The caller owns the
				// returned bitmap.
				this.ResizeAudiogram();
				return bitmap;
			}
		}

        /// <summary>
        /// Like AudiogramPictureMono, but it forwards showlines to the DrawGitterGraphics overload
        /// with grid variant 2. The background colour is set to white only after drawing.
        /// </summary>
        public Bitmap AudiogramPictureToDump(bool showlines)
        {
            this.InitAudiogramGrid(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
            Bitmap bitmap = new Bitmap(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
            Graphics graphics = Graphics.FromImage(bitmap);
            this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight, showlines, 2);
            this.DrawAudiogram(graphics, true, true, this.audiogram_obj, this.Shadow_audiogram_obj);
            this.AudiogramPictureGroundColor = Color.White;
            graphics.Dispose();
            this.ResizeAudiogram();
            return bitmap;
        }

        /// <summary>
        /// Mirrors AudiogramPictureLeft but uses grid variant 1 in dual colour, draws with flags
        /// (false, true), and sets the background colour to white after drawing.
        /// </summary>
        public Bitmap AudiogramPictureRight
		{
			get
			{
				this.InitAudiogramGrid(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Bitmap bitmap = new Bitmap(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Graphics graphics = Graphics.FromImage(bitmap);
				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_COLOR_Auddiogram)
				{
					this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight, 1);
				}
				else
				{
					this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight, 2);
				}
				this.DrawAudiogram(graphics, false, true, this.audiogram_obj, this.Shadow_audiogram_obj);
				this.AudiogramPictureGroundColor = Color.White;
				graphics.Dispose();
				this.ResizeAudiogram();
				return bitmap;
			}
		}

		/// <summary>
		/// Uses the default grid overload and draws both sides. The background colour is set to
		/// white after drawing, so it has no effect on this picture.
		/// </summary>
		public Bitmap AudiogramPictureMono
		{
			get
			{
				this.InitAudiogramGrid(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Bitmap bitmap = new Bitmap(this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				Graphics graphics = Graphics.FromImage(bitmap);
				this.DrawGitterGraphics(graphics, this._AudiogramPictureResolutionWidth, this._AudiogramPictureResolutionHeight);
				this.DrawAudiogram(graphics, true, true, this.audiogram_obj, this.Shadow_audiogram_obj);
				this.AudiogramPictureGroundColor = Color.White;
				graphics.Dispose();
				this.ResizeAudiogram();
				return bitmap;
			}
		}

		public TopIndicator TopIndicator1
		{
			get
			{
				return this.topIndicator1;
			}
		}

		/// <summary>
		/// These two setters are write-only and set the size used by the export properties, so set
		/// them before reading any of those properties.
		/// </summary>
		public int AudiogramPictureResolutionWidth
		{
			set
			{
				this._AudiogramPictureResolutionWidth = value;
			}
		}

		public Color AudiogramPictureGroundColor
		{
			get
			{
				return this._AudiogramPictureGroundColor;
			}
			set
			{
				this._AudiogramPictureGroundColor = value;
			}
		}

		public int AudiogramPictureResolutionHeight
		{
			set
			{
				this._AudiogramPictureResolutionHeight = value;
			}
		}

		/// <summary>
		/// Keeps the RGB of _temp and replaces its alpha. For example, Color.Red with alpha 128
		/// gives ARGB (128, 255, 0, 0). The caller owns the new brush.
		/// </summary>
		private SolidBrush ColorToBrush(Color _temp, int alpha)
		{
			int red = (int)_temp.R;
			int green = (int)_temp.G;
			int blue = (int)_temp.B;
			return new SolidBrush(Color.FromArgb(alpha, red, green, blue));
		}

		/// <summary>
		/// Returns true exactly when obj is not null.
		/// </summary>
		private bool NotNull(object obj)
		{
			bool result = false;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Debug controls are shown only when Debug is set. The mono/dual button shows the image
		/// for the current Dual_Audiogram setting, scaled to a DPI-corrected 35 by 16 inside a 39
		/// by 20 button placed 5 units below topIndicator1.
		/// </summary>
		private void AudioGraphicsEngine2_Load(object sender, EventArgs e)
        {
            this.SetLanguage();
            this.PicBox0.BackColor = Color.White;
			this.PicBox1.BackColor = Color.White;
			BackColor = Color.White;
			this.button2.Visible = this.Debug;
			this.button3.Visible = this.Debug;
			this.button5.Visible = this.Debug;
			this.listBox1.Visible = this.Debug;
			this.label1.Visible = this.Debug;
			this.label2.Visible = this.Debug;
			this.label3.Visible = this.Debug;
			this.label4.Visible = this.Debug;
			this.label5.Visible = this.Debug;
			Size size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(16));
			if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
			{
				this.btnMonoDual.Image = GeneralHelper.GetInstance.ResizeImage(Resources.DualSpeech, size, true, InterpolationMode.HighQualityBicubic);
			}
			else
			{
				this.btnMonoDual.Image = GeneralHelper.GetInstance.ResizeImage(Resources.MonoSpeech, size, true, InterpolationMode.HighQualityBicubic);
			}
			this.btnMonoDual.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(39), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
			this.btnMonoDual.Top = this.topIndicator1.Bottom + GeneralHelper.GetInstance.GetDPICorrectedVal(5);
        }

        /// <summary>
        /// Copies only the invalidated clip rectangle, taking it from the same coordinates in the
        /// back buffer. The HDC is released afterwards so that e.Graphics can be used again.
        /// </summary>
        private void PicBox0_Paint(object sender, PaintEventArgs e)
		{
			IntPtr hdc = e.Graphics.GetHdc();
			NativeMethods.BitBlt(hdc, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height, this.HDC_Backbuffer0, e.ClipRectangle.X, e.ClipRectangle.Y, 13369376);
			e.Graphics.ReleaseHdc(hdc);
		}

		/// <summary>
		/// PicBox1 is copied from its back buffer only in dual layout; otherwise this handler draws
		/// nothing.
		/// </summary>
		private void PicBox1_Paint(object sender, PaintEventArgs e)
		{
			if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
			{
				IntPtr hdc = e.Graphics.GetHdc();
				NativeMethods.BitBlt(hdc, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height, this.HDC_Backbuffer1, e.ClipRectangle.X, e.ClipRectangle.Y, 13369376);
				e.Graphics.ReleaseHdc(hdc);
			}
		}

		/// <summary>
		/// PreviousMouseX and PreviousMouseY filter out repeated events at unchanged coordinates,
		/// and -1 forces the first event through. The pair is shared with PicBox1. The cursor
		/// follows the pointer in tablet mode, or with no button held, no tone indicated, and mouse
		/// input enabled. In dual layout this box is side 0; in single layout the side comes from
		/// PTAControlPanel._leftrightIndex.
		/// </summary>
		private void PicBox0_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.X != this.PreviousMouseX || e.Y != this.PreviousMouseY || this.PreviousMouseX == -1 || this.PreviousMouseY == -1)
			{
				this.PreviousMouseX = e.X;
				this.PreviousMouseY = e.Y;
				if ((SetupManager.GetInstance.AdvancedSettings.TabletMode && this.MouseClickAndCursorEnable) || (e.Button == MouseButtons.None && this.MouseClickAndCursorEnable && !this.ToneIndicator))
				{
					if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
					{
						int mode = 0;
						this.mouseMove(ref this.PicBox0, mode, e);
						return;
					}
					this.mouseMove(ref this.PicBox0, PTAControlPanel._leftrightIndex, e);
				}
			}
		}

		/// <summary>
		/// Same filter and conditions as PicBox0_MouseMove, but in dual layout this box is side 1.
		/// </summary>
		private void PicBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.X != this.PreviousMouseX || e.Y != this.PreviousMouseY || this.PreviousMouseX == -1 || this.PreviousMouseY == -1)
			{
				this.PreviousMouseX = e.X;
				this.PreviousMouseY = e.Y;
				if ((SetupManager.GetInstance.AdvancedSettings.TabletMode && this.MouseClickAndCursorEnable) || (e.Button == MouseButtons.None && this.MouseClickAndCursorEnable && !this.ToneIndicator))
				{
					if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
					{
						int mode = 1;
						this.mouseMove(ref this.PicBox1, mode, e);
						return;
					}
					this.mouseMove(ref this.PicBox1, PTAControlPanel._leftrightIndex, e);
				}
			}
		}

		/// <summary>
		/// MoveCursor sets Cursorposition.Updated only when the snapped cell changes. If the
		/// cursor's side belongs to the other box, the cursor has just crossed over, so a full
		/// RefreshCursor runs before this box's own side is refreshed. Updated is cleared at the
		/// end so the same change is not reported again.
		/// </summary>
		private void mouseMove(ref PictureBox picturebox, int _side, MouseEventArgs e)
		{
			this.MoveCursor(ref picturebox, e.X, e.Y);
			if (this.Cursorposition.Updated)
			{
				if ((this.Cursorposition.leftrightIndex == 1 & picturebox.Equals(this.PicBox0)) || (this.Cursorposition.leftrightIndex == 0 & picturebox.Equals(this.PicBox1)))
				{
					this.RefreshCursor();
				}
				if (picturebox.Equals(this.PicBox0))
				{
					this.RefreshCursor(true, false);
				}
				if (picturebox.Equals(this.PicBox1))
				{
					this.RefreshCursor(false, true);
				}
				if (this.OnCursorChange != null)
				{
					this.OnCursorChange(this, EventArgs.Empty);
				}
				this.Cursorposition.Updated = false;
			}
		}

		/// <summary>
		/// Clears the 11 column flags (0 to 10), so the next move into any column counts as a new
		/// column.
		/// </summary>
		public void Reset_CursorXUpdated()
		{
			for (int i = 0; i <= 10; i++)
			{
				this.CursorXUpdated[i] = false;
			}
		}

		private void MoveCursor(ref PictureBox pictureBox, int XX, int YY)
		{
			if (this.Debug)
			{
				this.label4.Text = string.Concat(new object[]
				{
					"Last_leftrightIndex: ",
					this.Cursorposition.LastleftrightIndex,
					"  leftrightIndex: ",
					this.Cursorposition.leftrightIndex,
					"  Last Freq:",
					this.Cursorposition.LastfreqIndex,
					"  _AudiogramGrid_size: ",
					this._AudiogramGrid_size,
					"   X: ",
					XX,
					"   Y: ",
					YY,
					"  DrawGridX[26]:",
					AudioGraphicsEngine.DrawGridX[26],
					"  DrawGridX[24]:",
					AudioGraphicsEngine.DrawGridX[24],
					" CursorXUpdated[10]: ",
					this.CursorXUpdated[10],
					" _FrequenciesEnabled[10]: ",
					this._FrequenciesEnabled[10],
					" CursorXUpdated[0]: ",
					this.CursorXUpdated[0],
					" _FrequenciesEnabled[0]: ",
					this._FrequenciesEnabled[0]
				});
			}
			// flag marks a new column, flag2 a new row. num2 holds the chosen column and falls
			// back to the current freqIndex.
			bool flag = false;
			int num = this.Cursorposition.freqIndex;
			int num2 = this.Cursorposition.freqIndex;
			if (XX > this.LeftMargin && XX <= AudioGraphicsEngine.DrawGridX[3] && !this.CursorXUpdated[0] && this._FrequenciesEnabled[0])
			{
				num2 = 0;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[3] && XX <= AudioGraphicsEngine.DrawGridX[7] && !this.CursorXUpdated[1] && this._FrequenciesEnabled[1])
			{
				num2 = 1;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[7] && XX <= AudioGraphicsEngine.DrawGridX[10] && !this.CursorXUpdated[2] && this._FrequenciesEnabled[2])
			{
				num2 = 2;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[10] && XX <= AudioGraphicsEngine.DrawGridX[12] && !this.CursorXUpdated[3] && this._FrequenciesEnabled[3])
			{
				num2 = 3;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[12] && XX <= AudioGraphicsEngine.DrawGridX[14] && !this.CursorXUpdated[4] && this._FrequenciesEnabled[4])
			{
				num2 = 4;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[14] && XX <= AudioGraphicsEngine.DrawGridX[16] && !this.CursorXUpdated[5] && this._FrequenciesEnabled[5])
			{
				num2 = 5;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[16] && XX <= AudioGraphicsEngine.DrawGridX[18] && !this.CursorXUpdated[6] && this._FrequenciesEnabled[6])
			{
				num2 = 6;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[18] && XX <= AudioGraphicsEngine.DrawGridX[20] && !this.CursorXUpdated[7] && this._FrequenciesEnabled[7])
			{
				num2 = 7;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[20] && XX <= AudioGraphicsEngine.DrawGridX[22] && !this.CursorXUpdated[8] && this._FrequenciesEnabled[8])
			{
				num2 = 8;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[22] && XX <= AudioGraphicsEngine.DrawGridX[24] && !this.CursorXUpdated[9] && this._FrequenciesEnabled[9])
			{
				num2 = 9;
				flag = true;
			}
			if (XX > AudioGraphicsEngine.DrawGridX[24] && XX <= AudioGraphicsEngine.DrawGridX[26] && !this.CursorXUpdated[10] && this._FrequenciesEnabled[10])
			{
				num2 = 10;
				flag = true;
			}
			// On a column change, the current level is clamped to that column's maximum. For
			// example, a cursor at 100 dB moved into a column with a maximum of 80 drops to 80.
			if (flag && this.dBVal > InstrumentManager.GetInstance.CurrentMaxdBLevel[num2])
			{
				this.dBVal = InstrumentManager.GetInstance.CurrentMaxdBLevel[num2];
				this.Cursorposition.dBlevelIndex = this.GetYpos_dB(this.dBVal);
			}
			int num3 = -10;
			bool flag2 = false;
			if (this.AttStepSize == 5)
			{
				if (YY > this.TopMargin && YY <= this.GetYpos_dB(-5) && !this.CursorYUpdated[0])
				{
					this.dBVal = -10;
					flag2 = true;
					this.Cursorposition.dBlevelIndex = 0;
				}
				int num4 = 10;
				for (int i = 1; i < 27; i++)
				{
					if (YY > (int)AudioGraphicsEngine.DrawGridY[num4] && YY <= (int)AudioGraphicsEngine.DrawGridY[num4 + 5] && !this.CursorYUpdated[i])
					{
						this.dBVal = this.Conv.index_to_dB(i);
						flag2 = true;
						// The clamp here uses the frequency column chosen in step 1. That column
						// only becomes current at the end of this method.
						if (this.dBVal > InstrumentManager.GetInstance.CurrentMaxdBLevel[num2])
						{
							this.dBVal = InstrumentManager.GetInstance.CurrentMaxdBLevel[num2];
							this.Cursorposition.dBlevelIndex = this.GetYpos_dB(this.dBVal);
						}
						else
						{
							this.Cursorposition.dBlevelIndex = i;
						}
					}
					num4 += 5;
				}
			}
			// In 1 dB mode, each grid line i from 5 to 139 is tested with a tolerance of half a
			// grid step and means i - 15 dB, giving -10 to 124 dB. Here the level is written to
			// dBlevel, not to dBlevelIndex.
			if (this.AttStepSize == 1)
			{
				float num5 = (AudioGraphicsEngine.DrawGridY[2] - AudioGraphicsEngine.DrawGridY[1]) / 2f;
				for (int i = 5; i < 140; i++)
				{
					if (YY > AudioGraphicsEngine.DrawGridY[i] - num5 && YY < AudioGraphicsEngine.DrawGridY[i] + num5 && !this.CursorYUpdated[i])
					{
						this.dBVal = i - 15;
						flag2 = true;
						if (this.dBVal > InstrumentManager.GetInstance.CurrentMaxdBLevel[num2])
						{
							this.dBVal = InstrumentManager.GetInstance.CurrentMaxdBLevel[num2];
							this.Cursorposition.dBlevel = this.dBVal;
						}
						else
						{
							this.Cursorposition.dBlevel = this.dBVal;
						}
					}
				}
			}
			if (this.AttStepSize == 2)
			{
				// At 2 dB steps the zone is a full grid step either side, and only lines at even
				// levels are tested. Line i stands for i - 15 dB, so i = 5 is -10 dB and i = 15 is 0 dB.
				float num5 = (float)(AudioGraphicsEngine.DrawGridY[2] - AudioGraphicsEngine.DrawGridY[1]);
				for (int i = 5; i < 140; i += 2)
				{
					if (YY > AudioGraphicsEngine.DrawGridY[i] - num5 && YY < AudioGraphicsEngine.DrawGridY[i] + num5 && !this.CursorYUpdated[i])
					{
						this.dBVal = i - 15;
						flag2 = true;
						if (this.dBVal > InstrumentManager.GetInstance.CurrentMaxdBLevel[num2])
						{
							this.dBVal = InstrumentManager.GetInstance.CurrentMaxdBLevel[num2];
							this.Cursorposition.dBlevel = this.dBVal;
						}
						else
						{
							this.Cursorposition.dBlevel = this.dBVal;
						}
					}
				}
			}
			// All four bounds are strict, so a pointer exactly on the audiogram's edge counts as
			// outside.
			if (XX > this.LeftMargin && XX < this.AudiogramWidth + this.LeftMargin && YY > this.TopMargin && YY < this.AudiogramHeight + this.TopMargin)
			{
				pictureBox.Cursor = Cursors.Cross;
				this.Cursorposition.OutOffAudiogram0 = false;
			}
			else if (!this.Cursorposition.OutOffAudiogram0)
			{
				// This block runs only on the move that crosses out. It releases mouse capture,
				// clears the column flags and restores the frequency and level saved at the last
				// left click, and in dual layout also the side. It then raises
				// OnCursorOutOfAudiogram once.
				if (this.Debug)
				{
					this.listBox1.Items.Insert(0, "OutOffAudiogram0");
				}
				this.Cursorposition.OutOffAudiogram0 = true;
				pictureBox.Cursor = Cursors.Default;
                GeneralHelper.GetInstance.ReleaseCapture();
				this.Reset_CursorXUpdated();

				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
				{
					this.Cursorposition.leftrightIndex = this.Cursorposition.LastleftrightIndex;
				}

				this.Cursorposition.freqIndex = this.Cursorposition.LastfreqIndex;
				this.Cursorposition.freq = this.Conv.index_to_freq(this.Cursorposition.LastfreqIndex);
				this.Cursorposition.dBlevel = this.Cursorposition.LastdBlevel;
                this.Cursorposition.ButtonDown = false;
				this.Cursorposition.Updated = false;
				if (this.OnCursorOutOfAudiogram != null)
				{
					this.OnCursorOutOfAudiogram(this, EventArgs.Empty);
				}
			}
			// Commits a new cell only when a column or row changed and the pointer is inside.
			// Every row and column flag is cleared first, then only the new ones are set, so the
			// same cell is not picked again on the next move.
			if ((flag || flag2) && XX > this.LeftMargin && XX < this.AudiogramWidth + this.LeftMargin && YY > this.TopMargin && YY < this.AudiogramHeight + this.TopMargin)
			{
				for (int i = 0; i <= 10; i++)
				{
					this.CursorXUpdated[i] = false;
				}
				for (int i = 0; i < 27; i++)
				{
					this.CursorYUpdated[i] = false;
				}
				this.CursorYUpdated[this.Conv.dB_to_Index(this.dBVal)] = true;
				this.CursorXUpdated[num2] = true;
				this.Cursorposition.freqIndex = num2;
				this.Cursorposition.freq = this.Conv.index_to_freq(num2);
				this.Cursorposition.dBlevel = this.dBVal;
				// dBlevelIndex is recomputed from the final level here, which replaces the values
				// the row search set.
				this.Cursorposition.dBlevelIndex = this.Conv.dB_to_Index(this.dBVal);
				// In dual layout the side always follows the box under the pointer.
				if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
				{
					if (pictureBox.Equals(this.PicBox0) && this.Cursorposition.leftrightIndex != 0)
					{
						this.Cursorposition.leftrightIndex = 0;
					}
					if (pictureBox.Equals(this.PicBox1) && this.Cursorposition.leftrightIndex != 1)
					{
						this.Cursorposition.leftrightIndex = 1;
					}
				}
				this.Cursorposition.Updated = true;
			}
		}

		/// <summary>
		/// Clicks are ignored when mouse input is disabled, in tablet mode, or outside the
		/// audiogram. A left click saves the current cursor as the Last* values that MoveCursor
		/// restores on leaving, then raises OnToneOn.
		/// </summary>
		private void NewShortMouseCursorClick(object sender, MouseEventArgs e)
		{
			if (this.MouseClickAndCursorEnable && !this.Cursorposition.OutOffAudiogram0 && !SetupManager.GetInstance.AdvancedSettings.TabletMode)
			{
				if (e.Button == MouseButtons.Left)
				{
					this.Cursorposition.LastdBlevel = this.Cursorposition.dBlevel;
					this.Cursorposition.LastfreqIndex = this.Cursorposition.freqIndex;
					this.Cursorposition.LastleftrightIndex = this.Cursorposition.leftrightIndex;
					if (this.OnToneOn != null)
					{
						this.OnToneOn(this, EventArgs.Empty);
					}
				}
				// A right click handles masking only when the narrow-band masking feature is
				// present and the cursor is not binaural. Only the listed outputs are handled.
				if (e.Button == MouseButtons.Right && InstrumentManager.GetInstance.Feature.Masking_NB && !this.Cursorposition.Binaural)
				{
					switch (this.audiogram_obj.SignalOutputPureTone)
					{
                        case SignalOutput.AirConductorLeft:
                        case SignalOutput.AirConductorRight:
                        case SignalOutput.BoneConductorLeft:
                        case SignalOutput.BoneConductorRight:
                        case SignalOutput.FreeFieldLeft:
                        case SignalOutput.FreeFieldRight:
                        case SignalOutput.InsertPhoneLeft:
                        case SignalOutput.InsertPhoneRight:
                            // Takes the audiogram of the cursor's side and the point in its
                            // frequency column. The second signal type and present type are set to
                            // narrow-band continuous before the on/off decision, so both paths set
                            // them.
                            PureToneAudiogram pureToneAudiogram = this.audiogram_obj.CurrentAudiogram[this.Cursorposition.leftrightIndex];
                            AudioPoint audioPoint = pureToneAudiogram.Curve[this.Cursorposition.freqIndex];
                            pureToneAudiogram.MeasCond.SignalType2 = SignalType.NarrowBandNoise;
                            pureToneAudiogram.MeasCond.PresentType2 = PresentType.Continuous;
                            // If masking is off or set at another level, the masking level is set
                            // to the cursor level limited to 0 up to MaxdBLevelMasking. For
                            // example, a cursor at 110 with a maximum of 90 sets 90, and -5 sets
                            // 0. MaskdBlevel keeps the unlimited cursor level. A right click at
                            // the current masking level raises OnMaskingOff instead. Neither event
                            // is raised for User1 or User2 curves.
                            if (!audioPoint.MaskingEnabled || audioPoint.MaskingLevel != this.Cursorposition.dBlevel)
                            {
                                if (this.Cursorposition.dBlevel > InstrumentManager.GetInstance.MaxdBLevelMasking[this.Cursorposition.freqIndex])
                                {
                                    audioPoint.SetMaskingDBLevel = InstrumentManager.GetInstance.MaxdBLevelMasking[this.Cursorposition.freqIndex];
                                }
                                else if (this.Cursorposition.dBlevel < 0)
                                {
                                    audioPoint.SetMaskingDBLevel = 0;
                                }
                                else
                                {
                                    audioPoint.SetMaskingDBLevel = this.Cursorposition.dBlevel;
                                }
                                this.Cursorposition.MaskdBlevel = this.Cursorposition.dBlevel;
                                if (this.OnMaskingOn != null && pureToneAudiogram.MeasCond.CurveType != CurveType.User1 && pureToneAudiogram.MeasCond.CurveType != CurveType.User2)
                                {
                                    this.OnMaskingOn(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                if (this.OnMaskingOff != null && pureToneAudiogram.MeasCond.CurveType != CurveType.User1 && pureToneAudiogram.MeasCond.CurveType != CurveType.User2)
                                {
                                    this.OnMaskingOff(this, EventArgs.Empty);
                                }
                            }
                            break;
					}
				}
				// Runs after any handled click, whatever the button, unless the USB200 control
				// panel feature is present.
				if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
				{
					this.audiogram_obj.RaiseOnChangedEvent();
				}
			}
		}

		/// <summary>
		/// Raises OnToneOff on any button release while mouse input is enabled, whether or not a
		/// tone was started.
		/// </summary>
		private void MouseUpFunction(object sender, MouseEventArgs e)
		{
			if (this.MouseClickAndCursorEnable && this.OnToneOff != null)
			{
				this.OnToneOff(this, EventArgs.Empty);
			}
		}

		private void PicBox0_MouseUp(object sender, MouseEventArgs e)
		{
			this.MouseUpFunction(sender, e);
		}

		private void PicBox1_MouseUp(object sender, MouseEventArgs e)
		{
			this.MouseUpFunction(sender, e);
		}

		/// <summary>
		/// Debug helper, visible only when Debug is set.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			this.listBox1.Items.Add("tone" + this.ToneIndicator);
		}

		/// <summary>
		/// Debug helper: sets PatientResponseIndicator and redraws both sides of the cursor.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			this.PatientResponseIndicator = true;
			this.RefreshCursor();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			this.listBox1.Items.Clear();
		}

		/// <summary>
		/// Flips the left/right swap setting, applies it to this control, saves it, then refreshes
		/// the audiogram table and the Weber panel's side check boxes on the main form.
		/// </summary>
		private void topIndicator1_OnSwapLeftRight(object sender, EventArgs e)
		{
			UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight = !UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
			this.RefreshSwapLeftRight();
			UserSettingsManager.GetInstance.UpdateGeneralSettings();
			MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
			MainForm.GetInstance.RightControl.OperationControlContainer.GetWeberControlPanel.UpdateCheckBoxSides();
		}

		/// <summary>
		/// Flips between mono and dual layout and saves the setting. It sets the button image the
		/// same way Load does, then runs the resize handler and ResizeAudiogram so the picture
		/// boxes follow the new layout.
		/// </summary>
		private void btnMonoDual_Click(object sender, EventArgs e)
		{
			UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram = !UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram;
			UserSettingsManager.GetInstance.UpdateAudiogramLayout();
			Size size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(16));
			if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
			{
				this.btnMonoDual.Image = GeneralHelper.GetInstance.ResizeImage(Resources.DualSpeech, size, true, InterpolationMode.HighQualityBicubic);
			}
			else
			{
				this.btnMonoDual.Image = GeneralHelper.GetInstance.ResizeImage(Resources.MonoSpeech, size, true, InterpolationMode.HighQualityBicubic);
			}
			this.AudioGraphicsEngine2_Resize(this, EventArgs.Empty);
			this.ResizeAudiogram();
		}
	}
}
