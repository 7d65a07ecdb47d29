using System.Drawing;
using System.Windows.Forms;

namespace Quadetor.Presentation.UserControls
{
	/// <summary>
	/// Service window panel for one USB200 audiometer channel (M0.G0 CHn): attenuation, cursor level,
	/// input and output selectors, interrupter, pulse and the presentation indicator.
	/// </summary>
	public class ChannelGUI : UserControl
	{
		public NumericUpDown Att_1;
		public NumericUpDown Cursor_dB;
		public ComboBox InputSelector_1;
		public ComboBox OutputSelector;
		public CheckBox Intr_1;
		public CheckBox Pulse_1;
		public Label PresetationIndicator;

		public ChannelGUI()
		{
			Att_1 = new NumericUpDown { Minimum = -10, Maximum = 120, Location = new Point(80, 3), Width = 60 };
			Cursor_dB = new NumericUpDown { Minimum = -10, Maximum = 120, Location = new Point(80, 29), Width = 60 };
			InputSelector_1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 55), Width = 150 };
			OutputSelector = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 81), Width = 150 };
			Intr_1 = new CheckBox { Text = "Intr", Location = new Point(3, 107), Width = 60 };
			Pulse_1 = new CheckBox { Text = "Pulse", Location = new Point(80, 107), Width = 60 };
			PresetationIndicator = new Label { Location = new Point(160, 3), Size = new Size(20, 20), BackColor = Color.LightGray };
			Controls.Add(new Label { Text = "Att [dB]", Location = new Point(3, 5), Width = 75 });
			Controls.Add(new Label { Text = "Cursor [dB]", Location = new Point(3, 31), Width = 75 });
			Controls.Add(new Label { Text = "Input", Location = new Point(3, 57), Width = 75 });
			Controls.Add(new Label { Text = "Output", Location = new Point(3, 83), Width = 75 });
			Controls.AddRange(new Control[] { Att_1, Cursor_dB, InputSelector_1, OutputSelector, Intr_1, Pulse_1, PresetationIndicator });
			for (int i = 0; i < 11; i++) InputSelector_1.Items.Add(i.ToString());
			for (int i = 0; i < 11; i++) OutputSelector.Items.Add(i.ToString());
			Size = new Size(240, 132);
		}
	}
}
