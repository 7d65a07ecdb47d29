/*
 * Holds one Weber test result: a frequency, an intensity in tenths of a decibel, and a side code.
 * Setting a side other than None through the property marks the point Heard, and only heard points
 * produce a side label or count as enabled. Clearing Enabled returns the point to no side and Init
 * status.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class WeberPoint
    {
        public WeberPoint()
        {
            _parent = null;
        }

        public WeberPoint(AbstractAudiogram  parent)
        {
            _parent = parent;
        }
        /// <summary>
        /// Fields are assigned directly, so a side given here does not mark the point Heard as the
        /// Side setter would, and Enabled stays false until Status is set; intensity is taken in
        /// tenths as given.
        /// </summary>
        public WeberPoint(short freq, short intensity, short side, AbstractAudiogram  parent)
        {
            _freq=freq;
            _intensity=intensity;
            _side=side;
            _parent      = parent;
        }

        /// <summary>
        /// -32767 marks frequency and intensity as not yet set.
        /// </summary>
        short		_freq	   = -32767;
        short		_intensity = -32767;

        short		_side	   =(short)AudioPointSide.None;
        public short    Side
        {
            get { return _side;}
            set 
            { 
                _side = value;
                // Setting None leaves the status unchanged, so a heard point stays Heard.
                if(_side != (short)AudioPointSide.None)
                    _status		 = AudioPointStatus.Heard;
            }
        }

        public string SideFriendlyString
        {
            get 
            {
                if(Status == AudioPointStatus.Heard)
                {
                    // Codes 0, 1 and 2 map to a symbol, "AS" and "AD"; any other code, or a point
                    // not heard, gives an empty string.
                    switch(_side)
                    {
                        case 0:
                            return "˄";
                        case 1:
                            return "AS";
                        case 2:
                            return "AD";
                        default:
                            return String.Empty;
                    }
                }
                else
                    return String.Empty;
            }
        }

        public short  Intensity
        {
            get { return _intensity;}
            set 
            { _intensity=value;}
        }


        public short dBLevel
        {
            get
            {
                // Truncates toward zero: 455 gives 45.
                return Convert.ToInt16(_intensity/10);
            }
        }


        public short Frequency
        {
            get { return _freq;}
            set 
            { _freq=value;}
        }

        AudioPointStatus _status		 =AudioPointStatus.Init;
        public AudioPointStatus Status
        {
            get { return _status;}
            set { _status=value;}
        }

        AudioPointType _type		 =AudioPointType.WeberPoint;
        public AudioPointType Type
        {
            get { return _type;}
            set { _type=value;}
        }

        AbstractAudiogram _parent;
        public AbstractAudiogram Parent
        {
            get 
            { return _parent; }
            set 
            { _parent = value;}
        }

        public bool    Enabled
        {
            get 
            { 
                // Needs both a side and a status past Init; assigning true does nothing.
                return (_side != (short)AudioPointSide.None && _status != AudioPointStatus.Init); 
            }
            set 
            { 
                if(!value)
                {
                    _side = (short)AudioPointSide.None;
                    _status = AudioPointStatus.Init;
                }
            }
        }

        public void SetdBLevel (int dBLevel)
        {
           // Whole dB in, tenths stored; the cast wraps silently beyond the short range.
           _intensity = (short)(dBLevel*10);
        }

    }
}
