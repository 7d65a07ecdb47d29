using System;
using System.Drawing;

namespace Quadetor.Common
{
	/// <summary>
	/// Host-side model of the second-generation ("AT64", ATM4) device that AudioConsole drives as
	/// USBForm.AT64_D1: four audiometer channels (G0.C0), connect state, safety-handle output and LED
	/// (G200), and the wave-file level measurement (G250.C130). This layer has no ATM4 link: USBForm
	/// identifies its devices through QuadetorDeviceType, which names no ATM4, so Device_is_ATM4 stays
	/// false. Execute therefore records what was applied and sends nothing; C130's Callback only runs on
	/// a device answer, which does not come without an ATM4.
	/// </summary>
	public class AT64_class
	{
		public G0_class G0 = new G0_class();
		public G200_class G200 = new G200_class();
		public G250_class G250 = new G250_class();

		public class Channel_class
		{
			public USB200_class.Boolean_class Intr = new USB200_class.Boolean_class();
			public USB200_class.Attenuator_class Att_1 = new USB200_class.Attenuator_class();
			public USB200_class.Byte_class Input_selector_1 = new USB200_class.Byte_class();
			public USB200_class.Byte_class Output_selector = new USB200_class.Byte_class();
		}

		/// <summary>Base of the commands; without an ATM4 link nothing is sent.</summary>
		public class Command_class
		{
			public void Execute() { }
		}

		public class G0_class
		{
			public C0_class C0 = new C0_class();
			public class C0_class : Command_class
			{
				public Channel_class CH1 = new Channel_class();
				public Channel_class CH2 = new Channel_class();
				public Channel_class CH3 = new Channel_class();
				public Channel_class CH4 = new Channel_class();
			}
		}

		public class G200_class
		{
			public C1_class C1 = new C1_class();
			public C3_class C3 = new C3_class();
			public C20_class C20 = new C20_class();
			public class C1_class : Command_class
			{
				public USB200_class.Byte_class connectState = new USB200_class.Byte_class();
			}
			public class C3_class : Command_class
			{
				public byte Function;
				public byte Value_flag;
			}
			public class C20_class : Command_class
			{
				public Color LedColor = Color.White;
			}
		}

		public class G250_class
		{
			public C130_class C130 = new C130_class();
			public class C130_class : Command_class
			{
				public int time;
				public Action Callback;
				public USB200_class.Boolean_class Echo = new USB200_class.Boolean_class();
				public double dB_left;
			}
		}
	}
}
