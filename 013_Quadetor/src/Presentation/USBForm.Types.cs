/*
 * Holds small value types for the form. The event arguments and delegates carry an index, a value
 * and a read-error flag, or two raw bytes. Freq_Point and Att_Point each keep a clamped value and
 * its index in step through a conv lookup, recomputing the partner field in every setter, so a
 * fresh instance holds zero in both until one is set. ControlByte_Class reads and writes single
 * flag bits of one int.
 */
using System;
using System.Windows.Forms;
namespace Quadetor.Presentation
{
    public partial class USBForm : System.Windows.Forms.Form
    {
		private delegate void SetLabelCallback(Label _label, string text);
		private delegate void SetTextCallback(TextBox _textbox, string text);
	}

public class CalByteEventArgs : EventArgs
{
	public readonly int calindex;
	public readonly int calvalue;
	public readonly bool calReadError;
	public CalByteEventArgs(int _calindex, int _calvalue, bool _calReadError)        
        {
            this.calindex = _calindex;
			this.calvalue = _calvalue;
			this.calReadError = _calReadError;
            return;
        }
}
public delegate void CalByteEventHandler(object sender, CalByteEventArgs args);
public delegate void FirmwareErrorEventHandler(object sender, byte Byte0, byte Byte1);

public class Freq_Point
{
    private Quadetor.Common.conv Conv = new Quadetor.Common.conv();
    private int _Index;
    private int _Hz;

    public int Hz
    {
        get { return _Hz; }
        set
        {
            _Hz = value;
            // The value is clamped to 125..8000 before the lookup, so 50 becomes 125 and 9000
            // becomes 8000. Index is then derived from the clamped Hz.
            if (_Hz < 125) _Hz = 125; if (_Hz > 8000) _Hz = 8000;
            _Index = Conv.Freq_to_Index(_Hz);
        }
    }

    public string Hz_Friendly_string
    {
        get
        {
            string s = _Hz.ToString() + "Hz";
            return s;
        }
    }
    public int Index
    {
        get { return _Index; }
        set
        {
            _Index = value;
            // The index is clamped to 0..10 before converting, so 15 becomes 10. Hz then comes
            // from conv, not from the number passed in.
            if (_Index < 0) _Index = 0; if (_Index > 10) { _Index = 10; }
            _Hz = Conv.Index_to_Freq(_Index);
        }
    }
}

public class ControlByte_Class
{
    private int _byte;

    /// <summary>
    /// Setting Byte replaces every flag at once. The flag properties below each touch one bit (0,
    /// 1, 2, 5 or 6), leaving bits 3, 4 and 7 as they are.
    /// </summary>
    public int Byte { get { return _byte; } set { _byte = value; } }

    public bool ToneOn
    {
        get
        {
            bool state = false;
            if ((_byte & 1) == 1) { state = true; } else { state = false; }
            return state;
        }
        set
        {
            // For example, starting from 0, setting ToneOn and then Pulse gives 5. The clear masks
            // such as 254 are byte-wide, so clearing any flag also zeroes bits 8 and above.
            if (value == true) { _byte |= 1; }
            else { _byte &= 254; }
        }
    }
    public bool LeftRight
    {
        get
        {
            bool state = false;
            if ((_byte & (1 << 1)) == (1 << 1)) { state = true; } else { state = false; }
            return state;
        }
        set
        {
            if (value == true) { _byte |= (1 << 1); }
            else { _byte &= 253; }
        }
    }
    public bool Pulse
    {
        get
        {
            bool state = false;
            if ((_byte & (1 << 2)) == (1 << 2)) { state = true; } else { state = false; }
            return state;
        }
        set
        {
            if (value == true) { _byte |= (1 << 2); }
            else { _byte &= 251; }
        }
    }

    public bool BoneOn
    {
        get
        {
            bool state = false;
            if ((_byte & (1 << 5)) == (1 << 5)) { state = true; } else { state = false; }
            return state;
        }
        set
        {
            if (value == true) { _byte |= (1 << 5); }
            else { _byte &= 223; }
        }
    }
    public bool MaskingOn
    {
        get
        {
            bool state = false;
            if ((_byte & (1 << 6)) == (1 << 6)) { state = true; } else { state = false; }
            return state;
        }
        set
        {
            if (value == true) { _byte |= (1 << 6); }
            else { _byte &= 191; }
        }
    }

}

public class Att_Point
{
    private Quadetor.Common.conv Conv = new Quadetor.Common.conv();
    private int _Index;
    private int _dB;

    public int dB
    {
        get { return _dB; }
        set
        {
            _dB = value;
            // The value is clamped to -10..120 before the lookup, so -20 becomes -10, and Index
            // follows from the clamped dB.
            if (_dB < -10) _dB = -10; if (_dB > 120) _dB = 120;
            _Index = Conv.dB_to_Index(_dB);
        }
    }

    public string dB_Friendly_string
    {
        get
        {
            string s = _dB.ToString() + "dB";
            return s;
        }
    }
    public int Index
    {
        get { return _Index; }
        set
        {
            _Index = value;
            // Valid indices are 0..26. Out-of-range values are pinned to the nearer end before dB
            // is recomputed.
            if (_Index < 0) _Index = 0; if (_Index > 26) _Index = 26;
            _dB = Conv.Index_to_Att_dB_int(_Index);
        }
    }
}

}
