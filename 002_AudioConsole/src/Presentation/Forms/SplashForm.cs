using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Imaging;
using ATlib.EncryptionManager;


namespace AudioConsole.Presentation.Forms
{
	public class SplashForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tick period in milliseconds for the fade-in timer; DrawSpecielEditionText also uses it
		/// as a 10-pixel top offset.
		/// </summary>
		const Int32 TIMER_INTERVAL = 10;
		[DllImport("gdi32.dll")]
		private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

		PrivateFontCollection _fonts=new PrivateFontCollection();		
		/// <summary>
		/// The one font that every text-drawing method here uses; the constructor sets it, so none
		/// of those methods may run before construction finishes.
		/// </summary>
		Font _frutiger;
		public string _versionTxt;
		public string _text1;
		public string _address1;
		public string _address2;
		private string _addInfoLine1;
		private string _addInfoLine2;
		/// <summary>
		/// Opacity added on each tick; at 0.05 every 10 ms the form reaches full opacity after
		/// about twenty ticks.
		/// </summary>
		double _opacityIncr = 0.05;
		double _opacityDecr = 0.1;
		/// <summary>
		/// Overwritten by the constructor argument; it decides the worker's wait time, whether the
		/// update runs, and whether clicks close the form.
		/// </summary>
		BusinessLogic.Concepts.SplashScreenRunModes _runMode = BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartup;

		/// <summary>
		/// The database update's error once the worker has failed; Program ends the start with it.
		/// </summary>
		public Exception UpdateError { get; private set; }

	
		/// <summary>
		/// Started once from Form1_Load; its DoWork runs off the UI thread, so every control change
		/// it makes goes through Invoke.
		/// </summary>
		BackgroundWorker _bwPerformCheckAndUpdate;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.PictureBox _pbPririrelLogo;
		private System.Windows.Forms.PictureBox _pbPririrelText;
		private System.Windows.Forms.PictureBox _pbVersionText;
		private System.Windows.Forms.ProgressBar _pbStatus;
		private System.Windows.Forms.PictureBox _pbStatusText;
		private System.Windows.Forms.PictureBox _pbAdditionalInfo;
		private PictureBox pictureBox_SpecielEditionLogo;
		private PictureBox pictureBox_SpecielEditionText;
		private PictureBox pictureBox1;
		private Label label_AC_MultiLicense;
		private Panel panel1;
		private Label label1; //version img
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Starts fully transparent and starts the timer at once, so the form fades in as soon as
		/// it is shown.
		/// </summary>
		public SplashForm(BusinessLogic.Concepts.SplashScreenRunModes runMode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_frutiger = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			
			this.Opacity = 0;
			
			timer.Interval = TIMER_INTERVAL; 
			timer.Start();
			_runMode = runMode;
		}
	


		private void DrawSplashText()
		{
			// Each Draw* text method follows the same pattern: build a bitmap the size of its box,
			// draw with _frutiger, assign it as the box image and dispose the Graphics.
			Bitmap bmp = new Bitmap(_pbVersionText.Width, _pbVersionText.Height);
			int leftMargin = 1;
			Graphics gfx = Graphics.FromImage(bmp);
			
			gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
			gfx.SmoothingMode = SmoothingMode.HighQuality;
			SizeF sfVersion = gfx.MeasureString(_versionTxt,_frutiger);

			gfx.DrawString(_versionTxt,_frutiger, Brushes.White,leftMargin,1);
			gfx.DrawString(_text1,_frutiger, Brushes.White,leftMargin,sfVersion.Height+5);
		
			_pbVersionText.Image = bmp;
			_pbVersionText.Refresh();
			gfx.Dispose();
		}


		private void DrawPririrelText(Brush colour)
		{
			Bitmap bmp = new Bitmap(_pbPririrelText.Width, _pbPririrelText.Height);
			int leftMargin = 1;
			Graphics gfx = Graphics.FromImage(bmp);
			
			gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
			gfx.SmoothingMode = SmoothingMode.HighQuality;
			
			// The two lines are 15 px apart, at y = 1 and y = 16; Form1_Load sets both strings to
			// empty before calling this.
			gfx.DrawString(_address1,_frutiger, colour,leftMargin,1);
			gfx.DrawString(_address2,_frutiger, colour,leftMargin,16);
		
			_pbPririrelText.Image = bmp;
			_pbPririrelText.Refresh();
			gfx.Dispose();
		}

		private void DrawSpecielEditionText(string _str)
		{
			Bitmap bmp = new Bitmap(pictureBox_SpecielEditionText.Width, pictureBox_SpecielEditionText.Height);
			int leftMargin = 1;
			Graphics gfx = Graphics.FromImage(bmp);
			// Text starts 10 px down in the special-edition box because it reuses TIMER_INTERVAL
			// as its margin.
			int topMargin = TIMER_INTERVAL;
			gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
			gfx.SmoothingMode = SmoothingMode.HighQuality;

			gfx.DrawString(_str, _frutiger, Brushes.White, leftMargin, topMargin);
			

			pictureBox_SpecielEditionText.Image = bmp;
			pictureBox_SpecielEditionText.Refresh();
			gfx.Dispose();
		}

		private void DrawStatusText(string statusText)
		{
			Bitmap bmp = new Bitmap(_pbStatusText.Width, _pbStatusText.Height);
			int leftMargin = 1;
			Graphics gfx = Graphics.FromImage(bmp);
			
			gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
			gfx.SmoothingMode = SmoothingMode.HighQuality;
			
			// Drawn at y = -4 so the text sits 4 px higher in the 15-px-high status box.
			gfx.DrawString(statusText,_frutiger, Brushes.White,leftMargin,-4);
		
			_pbStatusText.Image = bmp;
			// Refreshes _pbPririrelText instead of _pbStatusText; the new image shows when
			// _pbStatusText next repaints.
			_pbPririrelText.Refresh();
			gfx.Dispose();
		}

		private void DrawAcknowlegdementsText()
		{
			Bitmap bmp = new Bitmap(_pbAdditionalInfo.Width, _pbAdditionalInfo.Height);
			int leftMargin = 1;
			Graphics gfx = Graphics.FromImage(bmp);
			
			gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
			gfx.SmoothingMode = SmoothingMode.HighQuality;
			
			// Same 15-px line spacing as the address text; in the update mode Load hides this box
			// and draws the status text instead.
			gfx.DrawString(_addInfoLine1,_frutiger, Brushes.White,leftMargin,1);
			gfx.DrawString(_addInfoLine2,_frutiger, Brushes.White,leftMargin,16);
		
			_pbAdditionalInfo.Image = bmp;
			_pbAdditionalInfo.Refresh();
			gfx.Dispose();
		}

        /// <summary>
        /// Builds a black 24-bit image with the Data Matrix code scaled to a height-by-height
        /// square on the left and three text lines to its right; for pictureBox1 at 181x58, the
        /// code fills 58x58 and the text starts at x = 58 plus the corrected 2.
        /// </summary>
        private Bitmap Draw_UDI_DI_img(int _width, int _height, string _UDI, string _release, string _VersionBuild, string _labelversion)
        {
            Bitmap bmp = new Bitmap(_width, _height, PixelFormat.Format24bppRgb);
            Graphics gfx = Graphics.FromImage(bmp);
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            gfx.FillRectangle(Brushes.Black, 0, 0, _width, _height);
            DataMatrix.net.DmtxImageEncoder encoder = new DataMatrix.net.DmtxImageEncoder();
            // The encoded string joins all three values, each behind its bracketed two-digit
            // prefix, with no separators between them.
            Image img = encoder.EncodeImage("(01)" + _UDI + "(11)" + _release + "(10)" + _VersionBuild, 8, 4);
            // The encoder's image is inverted to white-on-black so it matches the black canvas,
            // then resized to the square.
            gfx.DrawImage(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(InvertImage2(img),new Size(_height, _height),true,InterpolationMode.HighQualityBicubic), 0, 0);
                       
            gfx.TextRenderingHint= System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Font font = new Font("Arial", 9, FontStyle.Bold);
            Font font2 = new Font("Arial", 7, FontStyle.Bold);
            int x =_height+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
            gfx.DrawString("(01)" + _UDI, font, Brushes.White, x, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(0));
            gfx.DrawString("(11)" + _release, font, Brushes.White, x, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(17));
            gfx.DrawString( "(10)" + _VersionBuild, font, Brushes.White, x, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(34));
            
            return bmp;
        }

        private void Form1_Load(object sender, System.EventArgs e)
		{
            // Designer positions are replaced by fixed base coordinates, which GetDPICorrectedVal
            // then scales.
            _pbVersionText.Left = 50;
            _pbVersionText.Top = 105;
            if (BusinessLogic.SetupManager.GetInstance.ProgramInterface == BusinessLogic.Concepts.ProgramInterfaces.NOAH)
            {
                // With this interface the version text moves 35 px lower and the Data Matrix box
                // is hidden.
                _pbVersionText.Top += 35;
                pictureBox1.Visible = false;
            }
			double Left= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(_pbVersionText.Left);
			double Top= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(_pbVersionText.Top);
			double Height= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(44);
			_pbVersionText.Location=new Point((int) Left,(int)Top);

			_pbAdditionalInfo.Left = _pbVersionText.Left;
			// If GetDPICorrectedVal returned its input unchanged, the info box would sit 44 px
			// below the version text, at 105 + 44 = 149.
			_pbAdditionalInfo.Top = _pbVersionText.Top + (int)Height;
			_pbAdditionalInfo.Visible = true;

			Height=Height+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(71);
			_pbPririrelLogo.Visible=false;
			_pbPririrelText.Left =_pbVersionText.Left;
			// Height is now 44 + 71 = 115, so the address text goes to 105 + 115 = 220; with the
			// interface check it is 140 + 115 - 35 = 220 as well.
			_pbPririrelText.Top =_pbVersionText.Top +(int) Height;
            if (BusinessLogic.SetupManager.GetInstance.ProgramInterface == BusinessLogic.Concepts.ProgramInterfaces.NOAH) _pbPririrelText.Top -= 35;

			_versionTxt="Version: "+ BusinessLogic.SetupManager.GetInstance.AudioconsoleVersionNumber+"    Release: "+BusinessLogic.SetupManager.GetInstance.AudioconsoleReleaseDate;
			_text1="Copyright © by Quadetor A/S";

			DrawSplashText();

			_address1="";
			_address2="";
			_addInfoLine1="";
			_addInfoLine2="";

			// Normal edition shows the address text and hides both special-edition boxes. Every
			// other edition hides the address text; BAD and GaldeTro then also draw their own
			// caption.
			if(BusinessLogic.SetupManager.GetInstance.SpecialEdition == BusinessLogic.SpecialEditionEnum.Normal)
			{
				DrawPririrelText(Brushes.White);
				pictureBox_SpecielEditionLogo.Visible=false;
				pictureBox_SpecielEditionText.Visible=false;
			}
			else
			{
				_pbPririrelText.Visible=false;
			}
			
			// The two special-edition checks are independent ifs; other non-normal editions only
			// hide the address text and draw no caption.
			if(BusinessLogic.SetupManager.GetInstance.SpecialEdition == BusinessLogic.SpecialEditionEnum.BAD)
			{
				DrawSpecielEditionText("Sonderausgabe für:");
				pictureBox_SpecielEditionLogo.Image=Properties.Resources.BAD_logo_small;
			}

			if(BusinessLogic.SetupManager.GetInstance.SpecialEdition == BusinessLogic.SpecialEditionEnum.GaldeTro)
			{
				DrawSpecielEditionText("Special edition for:");
				pictureBox_SpecielEditionLogo.Image=null;
			}



			// Only the update mode shows the progress bar and status text; the startup and about
			// modes show the acknowledgements box instead.
			if(_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartupAndUpdate)
			{
				DrawStatusText("Updating database...");
                
				_pbAdditionalInfo.Visible=false;
				_pbStatus.Visible=true;
			}
			else
			{
				DrawAcknowlegdementsText();
			}

			// Must be set before the worker starts: it sends values up to 9999, and a Value above
			// the default maximum of 100 would throw inside UpdateProgressBar and be discarded.
			_pbStatus.Maximum=10000;
			_bwPerformCheckAndUpdate.RunWorkerAsync();

            // The short version and build are joined with no separator, and the result goes into
            // the (10) line of the Data Matrix.
            string realseBuild = BusinessLogic.SetupManager.GetInstance.AudioconsoleVersionNumberShort.ToString() + BusinessLogic.SetupManager.GetInstance.AudioConsoleBuild;

            pictureBox1.Left = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(349);
            pictureBox1.Top = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(215);
            Bitmap pic = Draw_UDI_DI_img(pictureBox1.Width, pictureBox1.Height, BusinessLogic.SetupManager.GetInstance.AudioconsoleUDI_DI, BusinessLogic.SetupManager.GetInstance.AudioconsoleRelease_YYMMDD, realseBuild, BusinessLogic.SetupManager.GetInstance.AudioconsoleLabelIdVersion);
			// label1 is hidden by InitializeComponent, so this text is only stored unless
			// something else shows the label.
			label1.Text= BusinessLogic.SetupManager.GetInstance.AudioconsoleLabelIdVersion;
            pictureBox1.Image = pic;
            Bitmap backgimg = new Bitmap(Properties.Resources.SplashScreen4);
            if(BusinessLogic.SetupManager.GetInstance.ProgramInterface == BusinessLogic.Concepts.ProgramInterfaces.NOAH)
            {
                backgimg = new Bitmap(Properties.Resources.SplashScreenNoah);
                label_AC_MultiLicense.Visible = false;
            }
                // The background is scaled by the DPI correction, and the form takes the scaled
                // size so the image fills it exactly.
                double newWidth =Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(backgimg.Width);
			double newHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(backgimg.Height);
			Size newSize = new Size((int)newWidth, (int)newHeight);
			Image resizedimg = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(backgimg, newSize, true, InterpolationMode.HighQualityBicubic);
		
			this.BackgroundImage =resizedimg;
			this.Size =newSize;

			// Cleared first so that the label stays empty when no key qualifies; when several keys
			// qualify, the last one in the list sets the text.
			label_AC_MultiLicense.Text = "";
			foreach(string lic in BusinessLogic.SetupManager.GetInstance.Multi_LicenseKeys)
			{
				if (Cipher.CheckValid_AC_Multilicens(lic))
				{
					// A key counts only if the Cipher check accepts it and its version matches the
					// running short version number.
					if (BusinessLogic.SetupManager.GetInstance.AudioconsoleVersionNumberShort == Cipher.AC_Multilicens_version(lic))
					{
						label_AC_MultiLicense.Text = "Multi-"+BusinessLogic.LanguageManager.GetInstance.GetItem(119) + " : " + Cipher.AC_Multilicens_Customer(lic);
					}
				}
				
			}
		}

		private Image Draw_UDI_DI(string _UDI,string _release, string _VersionBuild,string _labelversion)
		{
            Bitmap bmp = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(181), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(61));
            DataMatrix.net.DmtxImageEncoder encoder = new DataMatrix.net.DmtxImageEncoder();
            int size = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1);
			// Encoding parameters here differ from those in Draw_UDI_DI_img; the code is drawn
			// last, at its native size, over the top-left of a 181x61 canvas, and text starts at x
			// = 50.
			Image img=encoder.EncodeImage("(01)"+_UDI+"(11)"+_release +"(10)"+_VersionBuild,size*2,1);
            Graphics gfx = Graphics.FromImage(bmp);
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            gfx.FillRectangle(Brushes.Black, 0, 0, bmp.Width, bmp.Height);
            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Font font = new Font("Arial", 9, FontStyle.Bold);
            Font font2 = new Font("Arial", 7, FontStyle.Bold);
            int x =Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(50);
            gfx.DrawString("(01)" + _UDI, font, Brushes.White, x, 0);
            gfx.DrawString("(11)" + _release, font, Brushes.White, x, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15));
            gfx.DrawString("(10)" + _VersionBuild, font, Brushes.White, x, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30));
            // Only this variant draws the label version, in gray at the corrected point (112, 48).
            gfx.DrawString(_labelversion, font2, Brushes.Gray, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(112), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(48));
            gfx.DrawImage(InvertImage2(img), 0, 0, img.Width, img.Height);
            return bmp;
		}

        /// <summary>
        /// Copies the image and replaces each R, G and B with 255 minus its value while keeping
        /// alpha; black becomes white, and (255, 200, 10) becomes (0, 55, 245).
        /// </summary>
        private Image InvertImage2(Image _bmp)
        {
            Bitmap newbitmap = new Bitmap(_bmp);
            int width = newbitmap.Width;
            int height = newbitmap.Height;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color pixel = newbitmap.GetPixel(x, y);
                    int A = pixel.A;
                    int R = pixel.R;
                    int G = pixel.G;
                    int B = pixel.B;
                    R = 255 - R;
                    G = 255 - G;
                    B = 255 - B;
                    newbitmap.SetPixel(x, y, Color.FromArgb(A, R, G, B));
                }
            }
            return newbitmap;
        }

        private void HandleClose()
		{
			// Clicks and key presses close the form only in the about mode; in the startup modes
			// the worker's completion closes it.
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayAbout)
				Close();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			if (_opacityIncr > 0)
			{
				// Adds a step while Opacity is below 1, so the form stops brightening once it
				// reaches full opacity.
				if (Opacity < 1) Opacity += _opacityIncr;
			}
			else
			{
				if (Opacity > 0) Opacity += _opacityIncr;
			}
		}

		private void pictureBox_SpecielEditionText_Click(object sender, System.EventArgs e)
		{
			HandleClose();
		}

		private void pictureBox_SpecielEditionLogo_Click(object sender, System.EventArgs e)
		{
			HandleClose();
		}
		
		private void _pbAcknowledgements_Click(object sender, System.EventArgs e)
		{
			HandleClose();
		}
		private void _pbVersionText_Click(object sender, System.EventArgs e)
		{
			HandleClose();
		}

		private void SplashForm_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			HandleClose();
		}

		private void SplashForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			HandleClose();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Sets the minimum display time before any progress shows: 3 s before the update, 0.7
			// s in the other two modes.
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartupAndUpdate) Thread.Sleep(3000);
			else if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartup) Thread.Sleep(700);
			else if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayAbout) Thread.Sleep(700);

			// Each step is a synchronous Invoke onto the UI thread, so the bar fills in 10,000
			// round trips before any update begins.
			for (int i = 0; i < 10000; i++)
			{
				UpdateProgressBar(i);
			}

			if(_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartupAndUpdate)
			{
				//--- Perform update
					BusinessLogic.UpdateManager.GetInstance.GetDatabaseUpdateObject.UpdateDatabase();

                SetStatusText("Updating database... Done");
			}

			
			
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartupAndUpdate)
			{
				// Set only in the update mode; in every other mode UpdateError stays null.
				UpdateError = e.Error;
				// Sleeps on the UI thread, so "Done" stays on screen for 2 s while the form does
				// not respond, then the form closes.
				Thread.Sleep(2000);
				this.Close();
			}

			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayStartup)
			{
				Thread.Sleep(700);
				this.Close();
			}
		}

		/// <summary>
		/// Delegate types through which the worker marshals progress and status changes onto the
		/// thread that owns _pbStatus.
		/// </summary>
		delegate void _updateProgressBar(int i);
		delegate void _setStatusText(string msg);
		protected void UpdateProgressBar(int i)
		{
			try
			{
				_updateProgressBar d = new _updateProgressBar(OnUpdateProgressBar);
				// Here we make some voodoo stuff. Commonly in eventhandling "this" is the object 
				// but since the event is raised in another thread the object instance is in another thread 
				// so we need invoke the delegate from the object instance thred.
				this._pbStatus.Invoke(d, new object[]{i});
			}
			catch (System.Exception)
			{

			}
			// Voodoo fu ends here
		}

		protected void SetStatusText(string text)
		{
			_setStatusText d = new _setStatusText(OnSetStatusText);
			// Here we make some voodoo stuff. Commonly in eventhandling "this" is the object 
			// but since the event is raised in another thread the object instance is in another thread 
			// so we need invoke the delegate from the object instance thred.
			this._pbStatus.Invoke(d, new object[]{text});
			// Voodoo fu ends here
		}

		private void OnUpdateProgressBar(int i)
		{
			// Valid only while i is within 0 to Maximum; Load sets Maximum to 10000 for this
			// reason.
			this._pbStatus.Value = i;
		}

		private void OnSetStatusText(string text)
		{
			DrawStatusText(text);
		}

		private void _pbPririrelText_MouseLeave(object sender, System.EventArgs e)
		{
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayAbout)
			{
				this.Cursor = Cursors.Default;
			}
			else
			{
			}
		}

		private void _pbPririrelText_MouseEnter(object sender, System.EventArgs e)
		{
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayAbout)
			{
				// The hand cursor shows over the address text only in the about mode; in other
				// modes the cursor is left as it is.
				this.Cursor = Cursors.Hand;
			}
			else
			{
			}
		}
		
		private void _pbPririrelText_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (_runMode == BusinessLogic.Concepts.SplashScreenRunModes.DisplayAbout)
			{
			}
			else
			{
			}
		}

		private void _pbPririrelText_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The container holds the timer, because InitializeComponent created it with
					// components, so disposing the form also stops it.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._bwPerformCheckAndUpdate = new System.ComponentModel.BackgroundWorker();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this._pbPririrelLogo = new System.Windows.Forms.PictureBox();
            this._pbPririrelText = new System.Windows.Forms.PictureBox();
            this._pbVersionText = new System.Windows.Forms.PictureBox();
            this._pbStatus = new System.Windows.Forms.ProgressBar();
            this._pbStatusText = new System.Windows.Forms.PictureBox();
            this._pbAdditionalInfo = new System.Windows.Forms.PictureBox();
            this.pictureBox_SpecielEditionLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox_SpecielEditionText = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_AC_MultiLicense = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pbPririrelLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbPririrelText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbVersionText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbStatusText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbAdditionalInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpecielEditionLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpecielEditionText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _bwPerformCheckAndUpdate
            // 
            this._bwPerformCheckAndUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this._bwPerformCheckAndUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // _pbPririrelLogo
            // 
            this._pbPririrelLogo.BackColor = System.Drawing.Color.Transparent;
            this._pbPririrelLogo.Image = global::AudioConsole.Properties.Resources.Quadetor_redEar_25x23;
            this._pbPririrelLogo.Location = new System.Drawing.Point(206, 129);
            this._pbPririrelLogo.Name = "_pbPririrelLogo";
            this._pbPririrelLogo.Size = new System.Drawing.Size(25, 39);
            this._pbPririrelLogo.TabIndex = 7;
            this._pbPririrelLogo.TabStop = false;
            // 
            // _pbPririrelText
            // 
            this._pbPririrelText.BackColor = System.Drawing.Color.Transparent;
            this._pbPririrelText.Location = new System.Drawing.Point(176, 144);
            this._pbPririrelText.Name = "_pbPririrelText";
            this._pbPririrelText.Size = new System.Drawing.Size(332, 40);
            this._pbPririrelText.TabIndex = 8;
            this._pbPririrelText.TabStop = false;
            this._pbPririrelText.MouseDown += new System.Windows.Forms.MouseEventHandler(this._pbPririrelText_MouseDown);
            this._pbPririrelText.MouseEnter += new System.EventHandler(this._pbPririrelText_MouseEnter);
            this._pbPririrelText.MouseLeave += new System.EventHandler(this._pbPririrelText_MouseLeave);
            this._pbPririrelText.MouseUp += new System.Windows.Forms.MouseEventHandler(this._pbPririrelText_MouseUp);
            // 
            // _pbVersionText
            // 
            this._pbVersionText.BackColor = System.Drawing.Color.Transparent;
            this._pbVersionText.Location = new System.Drawing.Point(158, 120);
            this._pbVersionText.Name = "_pbVersionText";
            this._pbVersionText.Size = new System.Drawing.Size(363, 41);
            this._pbVersionText.TabIndex = 5;
            this._pbVersionText.TabStop = false;
            this._pbVersionText.Click += new System.EventHandler(this._pbVersionText_Click);
            // 
            // _pbStatus
            // 
            this._pbStatus.Location = new System.Drawing.Point(158, 174);
            this._pbStatus.Name = "_pbStatus";
            this._pbStatus.Size = new System.Drawing.Size(140, 23);
            this._pbStatus.TabIndex = 9;
            this._pbStatus.Visible = false;
            // 
            // _pbStatusText
            // 
            this._pbStatusText.BackColor = System.Drawing.Color.Transparent;
            this._pbStatusText.Location = new System.Drawing.Point(158, 174);
            this._pbStatusText.Name = "_pbStatusText";
            this._pbStatusText.Size = new System.Drawing.Size(213, 15);
            this._pbStatusText.TabIndex = 10;
            this._pbStatusText.TabStop = false;
            // 
            // _pbAdditionalInfo
            // 
            this._pbAdditionalInfo.BackColor = System.Drawing.Color.Transparent;
            this._pbAdditionalInfo.Location = new System.Drawing.Point(147, 156);
            this._pbAdditionalInfo.Name = "_pbAdditionalInfo";
            this._pbAdditionalInfo.Size = new System.Drawing.Size(361, 41);
            this._pbAdditionalInfo.TabIndex = 11;
            this._pbAdditionalInfo.TabStop = false;
            this._pbAdditionalInfo.Click += new System.EventHandler(this._pbAcknowledgements_Click);
            // 
            // pictureBox_SpecielEditionLogo
            // 
            this.pictureBox_SpecielEditionLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_SpecielEditionLogo.Location = new System.Drawing.Point(12, 117);
            this.pictureBox_SpecielEditionLogo.Name = "pictureBox_SpecielEditionLogo";
            this.pictureBox_SpecielEditionLogo.Size = new System.Drawing.Size(118, 44);
            this.pictureBox_SpecielEditionLogo.TabIndex = 12;
            this.pictureBox_SpecielEditionLogo.TabStop = false;
            this.pictureBox_SpecielEditionLogo.Click += new System.EventHandler(this.pictureBox_SpecielEditionLogo_Click);
            // 
            // pictureBox_SpecielEditionText
            // 
            this.pictureBox_SpecielEditionText.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_SpecielEditionText.Location = new System.Drawing.Point(12, 167);
            this.pictureBox_SpecielEditionText.Name = "pictureBox_SpecielEditionText";
            this.pictureBox_SpecielEditionText.Size = new System.Drawing.Size(140, 24);
            this.pictureBox_SpecielEditionText.TabIndex = 13;
            this.pictureBox_SpecielEditionText.TabStop = false;
            this.pictureBox_SpecielEditionText.Click += new System.EventHandler(this.pictureBox_SpecielEditionText_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(349, 214);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(181, 58);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label_AC_MultiLicense
            // 
            this.label_AC_MultiLicense.BackColor = System.Drawing.Color.Transparent;
            this.label_AC_MultiLicense.ForeColor = System.Drawing.Color.White;
            this.label_AC_MultiLicense.Location = new System.Drawing.Point(2, 168);
            this.label_AC_MultiLicense.Name = "label_AC_MultiLicense";
            this.label_AC_MultiLicense.Size = new System.Drawing.Size(454, 22);
            this.label_AC_MultiLicense.TabIndex = 15;
            this.label_AC_MultiLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(-7, 294);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 18);
            this.panel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(343, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 15);
            this.label1.TabIndex = 17;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AudioConsole.Properties.Resources.SplashScreen4;
            this.ClientSize = new System.Drawing.Size(531, 302);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_AC_MultiLicense);
            this.Controls.Add(this.pictureBox_SpecielEditionText);
            this.Controls.Add(this.pictureBox_SpecielEditionLogo);
            this.Controls.Add(this._pbAdditionalInfo);
            this.Controls.Add(this._pbStatusText);
            this.Controls.Add(this._pbStatus);
            this.Controls.Add(this._pbPririrelLogo);
            this.Controls.Add(this._pbPririrelText);
            this.Controls.Add(this._pbVersionText);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SplashForm_KeyPress);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SplashForm_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this._pbPririrelLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbPririrelText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbVersionText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbStatusText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbAdditionalInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpecielEditionLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpecielEditionText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
