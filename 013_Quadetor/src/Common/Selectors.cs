namespace Quadetor.Common
{
	/// <summary>
	/// Side of a speech output: the index of AudioSession.CurrentSpeechAudiogram (three slots) and the
	/// EarIndex that USBForm.WavTrackOutput and TalkThroughOutput take (0 left, 1 right, 2 both).
	/// </summary>
	public enum Transducer : int
	{
		LeftAir = 0,
		RightAir = 1,
		Binaural = 2,
	}

	/// <summary>
	/// First byte of the legacy commands that route the speech outputs. The values are not in the
	/// repository; they are the ones the other speech panels send literally for the same step:
	/// command 9 with 0 for the headphones, 1 for the free-field speakers (2, bone/insert, is sent as
	/// a number), and command 0 with 4 and the control byte to move the masking side.
	/// </summary>
	public enum ATSIOCommand : int
	{
		WaveOutputOn = 0,
		WaveOutputSpeakerOff = 1,
		ChangeMaskingConfigurations = 4,
	}

	/// <summary>
	/// Command byte of the wave-output routing; 9, as the other speech panels send it (not in the
	/// repository under this name).
	/// </summary>
	public enum WaveSource : int
	{
		WaveFile1 = 9,
	}

	/// <summary>
	/// Bits of the control byte of command 0; Right is bit 1, as in ControlByte_Class.LeftRight.
	/// </summary>
	public enum SwitchBitsControlByte : byte
	{
		Right = 1 << 1,
	}

	/// <summary>
	/// Values for USBForm.TalkThroughOutput, which takes 0 left, 1 right and 2 both sides.
	/// </summary>
	public enum TalkThroughOutput : int
	{
		WavefileAndMicToAllT = 2,
	}

	/// <summary>
	/// Selector values of the ATM4 channels (AT64_class Channel_class Input_selector_1 and
	/// Output_selector). The ATM4 protocol is not in the repository; the values are the ones the
	/// AudioConsole panels write as numbers for the same routing: input 11 is the wave from the PC
	/// ("dynata wave"), masking inputs count from 5 by masking type, and the outputs number as
	/// USB200_class.OutputEnum (2 left, 3 right, 4 both ears).
	/// </summary>
	public static class ATM4
	{
		public enum InputSelect : int
		{
			Speech3Spectrum = 5,
			WaveControllerSpeech = 11,
		}

		public enum OutputSelectAnalog : int
		{
			head_ph_left_air = (int)USB200_class.OutputEnum.AirConductorLeft,
			head_ph_right_air = (int)USB200_class.OutputEnum.AirConductorRight,
			head_ph_left_and_right_air = (int)USB200_class.OutputEnum.AirConductorBinaural,
		}
	}

	/// <summary>
	/// ATM4 input selector as the QuickSIN calibration sets it: the same wave input as
	/// ATM4.InputSelect.WaveControllerSpeech, which QuickSIN's test playback sets as 11.
	/// </summary>
	public enum E_INPUT_SEL : int
	{
		PhoneFel = (int)ATM4.InputSelect.WaveControllerSpeech,
	}

	/// <summary>
	/// ATM4 output selector as the QuickSIN calibration sets it: both headphones, as QuickSIN's test
	/// playback sets it (4).
	/// </summary>
	public enum E_OUTPUT_SEL : int
	{
		PhoneFel = (int)ATM4.OutputSelectAnalog.head_ph_left_and_right_air,
	}

	/// <summary>
	/// Action of M0.G1 that asks the audiometer to read back its registers. The value is not in the
	/// repository; 10 is one the panels do not use for another M0.G1 action.
	/// </summary>
	public enum enActionVal : short
	{
		ReadRegisters = 10,
	}
}
