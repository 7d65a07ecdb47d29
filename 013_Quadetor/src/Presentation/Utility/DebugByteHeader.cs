using System.Drawing;
using System.Windows.Forms;

namespace Quadetor.Presentation.Utility
{
	/// <summary>
	/// Column header for the byte log and NumbersInput64: the byte positions 0..63.
	/// </summary>
	public class DebugByteHeader : UserControl
	{
		public DebugByteHeader()
		{
			for (int i = 0; i < 64; i++)
				Controls.Add(new Label { Text = i.ToString(), Width = 46, Height = 14, Location = new Point((i % 16) * 48, (i / 16) * 14) });
			Size = new Size(16 * 48, 4 * 14);
		}
	}
}
