/*
 * Lays out 64 boxes limited to 0..255 in a 16-by-4 grid and reads or writes them as one 64-byte
 * array, box i holding byte i.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quadetor.Presentation.Utility
{
	/// <summary>
	/// Service window editor for one 64-byte report: 64 boxes, byteArray reads and writes them all.
	/// </summary>
	public class NumbersInput64 : UserControl
	{
		private NumericUpDown[] _boxes = new NumericUpDown[64];

		public NumbersInput64()
		{
			for (int i = 0; i < _boxes.Length; i++)
			{
				_boxes[i] = new NumericUpDown { Minimum = 0, Maximum = 255, Width = 46, Location = new Point((i % 16) * 48, (i / 16) * 24) };
				Controls.Add(_boxes[i]);
			}
			Size = new Size(16 * 48, 4 * 24);
		}

		public byte[] byteArray
		{
			get
			{
				byte[] b = new byte[_boxes.Length];
				for (int i = 0; i < b.Length; i++) b[i] = (byte)_boxes[i].Value;
				return b;
			}
			set
			{
				// A shorter array sets the remaining boxes to 0 and bytes past the 64th are
				// dropped, so a 10-byte array zeroes boxes 10 to 63.
				for (int i = 0; i < _boxes.Length; i++) _boxes[i].Value = i < value.Length ? value[i] : 0;
			}
		}
	}
}
