using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Quadetor.Common
{
	/// <summary>
	/// Shared helpers of the AudioConsole program (DPI scaling, conversions, images), written from
	/// their callers in 002_AudioConsole.
	/// </summary>
	public class GeneralHelper
	{
		private static readonly GeneralHelper _instance = new GeneralHelper();
		private int _dpi;

		private GeneralHelper()
		{
			_dpi = 96;
			try
			{
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					_dpi = (int)Math.Round(g.DpiX);
				}
			}
			catch (Exception)
			{
				_dpi = 96;
			}
			if (_dpi <= 0) _dpi = 96;
		}

		public static GeneralHelper GetInstance
		{
			get { return _instance; }
		}

		/// <summary>Set by the program for beta builds; shows extra (beta) data.</summary>
		public bool BetaVersionData { get; set; }

		/// <summary>Screen DPI the program draws for (96 = 100 %).</summary>
		public int DPI
		{
			get { return _dpi; }
		}

		/// <summary>Scale factor as a whole number (1 = 96 dpi, 2 = 192 dpi, ...).</summary>
		public int GetDPIScaleFactor()
		{
			return Math.Max(1, (int)Math.Round(_dpi / 96.0));
		}

		/// <summary>A length given at 96 dpi, scaled to the screen DPI.</summary>
		public int GetDPICorrectedVal(int val)
		{
			return (int)Math.Round(val * _dpi / 96.0);
		}

		/// <summary>A length measured at the screen DPI, scaled back to 96 dpi.</summary>
		public int GetDPINeutralVal(int val)
		{
			return (int)Math.Round(val * 96.0 / _dpi);
		}

		public Size GetDPICorrectedSize(Size size)
		{
			return new Size(GetDPICorrectedVal(size.Width), GetDPICorrectedVal(size.Height));
		}

		public Size GetDPICorrectedSize(int width, int height)
		{
			return new Size(GetDPICorrectedVal(width), GetDPICorrectedVal(height));
		}

		/// <summary>Parses an integer; an empty or malformed string gives 0.</summary>
		public int ConvertFromStringToInt(string value)
		{
			int result;
			if (value == null) return 0;
			if (int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result)) return result;
			if (int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out result)) return result;
			return 0;
		}

		/// <summary>Parses a number written with '.' or ','; an empty or malformed string gives 0.</summary>
		public double ConvertFromStringToDouble(string value)
		{
			double result;
			if (value == null) return 0;
			string s = value.Trim().Replace(',', '.');
			if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result)) return result;
			return 0;
		}

		public Color GetDarkerColor(Color color, int amount)
		{
			return Color.FromArgb(color.A, Math.Max(0, color.R - amount), Math.Max(0, color.G - amount), Math.Max(0, color.B - amount));
		}

		public Image ResizeImage(Image image, Size size, bool preserveAspectRatio = true)
		{
			return ResizeImage(image, size, preserveAspectRatio, InterpolationMode.HighQualityBicubic);
		}

		public Image ResizeImage(Image image, Size size, bool preserveAspectRatio, InterpolationMode imgInterpolationMode)
		{
			int newWidth = size.Width;
			int newHeight = size.Height;
			if (preserveAspectRatio && image.Width > 0 && image.Height > 0)
			{
				float percent = Math.Min(size.Width / (float)image.Width, size.Height / (float)image.Height);
				newWidth = Math.Max(1, (int)(image.Width * percent));
				newHeight = Math.Max(1, (int)(image.Height * percent));
			}
			Bitmap newImage = new Bitmap(Math.Max(1, newWidth), Math.Max(1, newHeight));
			using (Graphics g = Graphics.FromImage(newImage))
			{
				g.InterpolationMode = imgInterpolationMode;
				g.DrawImage(image, 0, 0, newImage.Width, newImage.Height);
			}
			return newImage;
		}

		/// <summary>Patient ID made of the current date and time (yyyyMMddHHmmss).</summary>
		public string GenerateAutoID()
		{
			return DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		/// <summary>Age in whole years of someone born on the given date; 0 for an invalid date.</summary>
		public int CalculateAge(int year, int month, int day)
		{
			DateTime birth;
			try
			{
				birth = new DateTime(year, month, day);
			}
			catch (ArgumentOutOfRangeException)
			{
				return 0;
			}
			DateTime today = DateTime.Today;
			int age = today.Year - birth.Year;
			if (today.Month < birth.Month || (today.Month == birth.Month && today.Day < birth.Day))
				age--;
			return age;
		}

		public int Map_0_255_to_0_100(int value)
		{
			return (int)Math.Round(value * 100.0 / 255.0);
		}

		public int Map_0_100_to_0_255(int value)
		{
			return (int)Math.Round(value * 255.0 / 100.0);
		}

		public void Sleep(int milliseconds)
		{
			System.Threading.Thread.Sleep(milliseconds);
		}

		public bool IsTeamviewerInstalled()
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\TeamViewer"))
				{
					if (key != null) return true;
				}
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\TeamViewer"))
				{
					return key != null;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		private static extern bool NativeReleaseCapture();

		public void ReleaseCapture()
		{
			try
			{
				NativeReleaseCapture();
			}
			catch (Exception)
			{
				// no user32 (Mono on Linux): WinForms releases the capture itself
			}
		}

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string className, string windowText);

		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hwnd, int command);

		/// <summary>Shows the Windows task bar again (hidden in tablet mode).</summary>
		public static void ShowTaskBar()
		{
			try
			{
				IntPtr hwnd = FindWindow("Shell_TrayWnd", "");
				if (hwnd != IntPtr.Zero) ShowWindow(hwnd, 1);
			}
			catch (Exception)
			{
				// no task bar outside Windows
			}
		}
	}
}
