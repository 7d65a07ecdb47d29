/*
 * Two int-backed enums map fixed numeric codes to names. The explicit values have gaps, so casting
 * an arbitrary int can give a value that matches no member.
 */
namespace Quadetor.Common
{
	public enum TransType : int
	{
		Unknown = 0,
		NoTransducerType = 1,
		TDH39 = 2,
		HDA200 = 3,
		EARTONE3A = 4,
		DT48 = 5,
		TDH49 = 6,
		B71 = 7,
		B72 = 8,
		Beoton = 9,
		Holmberg = 10,
		DD45 = 21,
		Useer = 22,
		GNO_Insert = 23,
		TDH_39_Peltor = 24,
		Type_DD45_Peltor = 25,
		BerringerMS16 = 40,
		EdifierMP210 = 41,
		Edifier_R980T = 42,
		Teufel_B20Mk2 = 43,
		UnknownSpeaker = 44,
		N71 = 50,
		NB71 = 51,
		HDA280 = 52,
		Bone = 60,
		Insert = 61,
		Unwearable = 62,
	}

	public enum HWprint : int
	{
		Unknown = 0,
		USB100_300 = 1,
		USB300B = 2,
		DA7 = 3,
		DA7_Speech = 4,
		SM450FF = 5,
		SM910S = 6,
		SM920P = 7,
		SM930 = 8,
		SM950 = 9,
		TSM500 = 10,
		SM450FF_2edition = 11,
	    TSM300 = 12,
		blank = 13,
        DA9V2 = 14,
        /// <summary>
        /// This value jumps from 14 to 28, leaving 15 to 27 unnamed.
        /// </summary>
        DA9V2_PROTO = 28,
    }



}
