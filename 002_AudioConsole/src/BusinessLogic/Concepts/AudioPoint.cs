/*
 * Holds one audiogram measurement point, keeping levels in tenths of a decibel and scores in
 * hundredths, and giving them back as whole values through getters that divide. The full
 * constructor scales its whole-unit inputs on the way in, while some setters store raw scaled
 * values and others scale whole units. Two orderings exist: CompareTo sorts by dB then score,
 * ScoreAndDbComparison by score then dB. Curve type and signal output are not stored but read from
 * the parent audiogram's measurement conditions, so a parent must be set before they are used.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class AudioPoint: IComparable<AudioPoint>
    {

        public AudioPointType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Leaves the parent null, so CurveType and SignalOutput throw NullReferenceException until
        /// Parent is assigned.
        /// </summary>
        public AudioPoint()
        {

        }

        public AudioPoint(AbstractAudiogram  parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Inputs are whole units stored scaled, e.g. dBLevel 45 becomes 450 and scorePoints 3
        /// becomes 300; Convert.ToInt16 throws OverflowException when a product leaves the short
        /// range, e.g. dBLevel 3277.
        /// </summary>
        public AudioPoint(AbstractAudiogram  parent, short dBLevel, bool maskingEnabled, short dBLevelMasking, short scorePoints, short words)
        {
            _parent = parent;
            _intensity1 = Convert.ToInt16(dBLevel * 10);
            _maskingEnabled = maskingEnabled;
            if(_maskingEnabled)
            {
                _intensity2 = Convert.ToInt16(dBLevelMasking * 10);
            }
            else
            {
                // Without masking, the dBLevelMasking argument is ignored.
                _intensity2 = (short)Globals.Constants.Masking_NA;
            }
            _scorepoints = Convert.ToInt16(scorePoints * 100);
            _words = words;
        }

        private short   _scorepoints   = (short)Globals.Constants.Masking_NA;
        private short   _words         = (short)Globals.Constants.Masking_NA;        
        private short   _intensity1    = (short)Globals.Constants.Masking_NA;
        private short   _intensity2    = (short)Globals.Constants.Masking_NA;
        private bool    _maskingEnabled= false;
        private short   _freq1         = (short)Globals.Constants.Masking_NA;
        private short   _freq2         = (short)Globals.Constants.Masking_NA;
        private short   _modSize       = (short)Globals.Constants.Masking_NA;
        private short   _nofHits       = (short)Globals.Constants.Masking_NA;
        private short   _nofIncrements = (short)Globals.Constants.Masking_NA;
        private short   _startTimeSec  = (short)Globals.Constants.Masking_NA;
        private short   _endTimeSec    = (short)Globals.Constants.Masking_NA;
        private AudioPointStatus _status   = AudioPointStatus.Init;
        private AudioPointType   _type	   = AudioPointType.Init;
        private AbstractAudiogram _parent;
        private bool _aided			   = false;

        #region CompareTo
        /// <summary>
        /// Compares raw score points first, then the truncated whole-dB level.
        /// </summary>
        public static Comparison<AudioPoint> ScoreAndDbComparison = delegate(AudioPoint sp1, AudioPoint sp2)
        {
            int cmp = sp1.ScorePoints.CompareTo(sp2.ScorePoints);

            if (cmp == 0)
                cmp = sp1.dBLevel.CompareTo(sp2.dBLevel);

            return cmp;
        };

        public int CompareTo(AudioPoint other)
        {
            // dB lya scorea j‰rjestyksen ensisijaisena orderina
            int cmp = dBLevel.CompareTo(other.dBLevel);

            // Levels are truncated to whole dB first, so 451 and 459 tenths both give 45 and are
            // settled here by raw score points.
            if (cmp == 0)
                cmp = ScorePoints.CompareTo(other.ScorePoints);

            return cmp;
        }
        
        public override string ToString()
        {
            return "freq1:"+ Freq1 +",dB Level:" + dBLevel + ", Status:"+ Status.ToString() + ",Masking:" + MaskingEnabled + ",("+ MaskingLevel +")";
        }
        #endregion

        #region Get Index of Graph by Parameters
        /// <summary>
        /// Maps the eleven listed frequencies to indexes 0 to 10 in ascending order; any other
        /// value also returns 0, so it cannot be told apart from 125.
        /// </summary>
        public int GetFrequencyIndex()
        {
            switch (Freq1)
            {
                case 125:   return 0;
                case 250:   return 1;
                case 500:   return 2;
                case 750:   return 3;
                case 1000:  return 4;
                case 1500:	return 5;
                case 2000:	return 6;
                case 3000:	return 7;
                case 4000:	return 8;
                case 6000:	return 9;
                case 8000:	return 10;
                default:	return 0;
            }
        }
        #endregion

        #region Get / Set Functions

        public short ScorePoints
        {
            get { return _scorepoints; }
            set { _scorepoints = value; }
        }

        public short Words
        {
            get { return _words; }
            set { _words = value; }
        }

        public short    Intensity1
        {
            get { return _intensity1;}
            set { _intensity1=value;}
        }

        public short    Intensity2
        {
            get { return _intensity2;}
            set { _intensity2=value;}
        }

        public short dBLevel
        {
            get
            {
                // Integer division truncates toward zero: 455 gives 45, -55 gives -5.
                return Convert.ToInt16(_intensity1/10);
            }
        }
        /// <summary>
        /// Takes whole decibels; the (short) cast wraps rather than throwing when value*10 leaves
        /// the short range, unlike the constructor.
        /// </summary>
        public int SetdBLevel
        {
            set { _intensity1 = (short)(value * 10); }
        }

        public CurveType CurveType
        {
            get { return _parent.MeasCond.CurveType;}
        }

        public SignalOutput SignalOutput
        {
            get { return _parent.MeasCond.SignalOutput1;}
        }

        /// <summary>
        /// The getter divides by 10 but the setter stores raw tenths, so to set 45 dB assign 450 or
        /// use SetMaskingDBLevel.
        /// </summary>
        public short    MaskingLevel
        {
            get { 
				return Convert.ToInt16(_intensity2/10);
			}
            set { _intensity2 = value; }
        }
        public int    SetMaskingDBLevel
        {
            set { _intensity2 = (short)(value * 10); }
        }
        /// <summary>
        /// The getter returns whole units from hundredths (350 gives 3); the setter takes
        /// hundredths directly, unlike NormCurveScore.
        /// </summary>
        public short    Score
        {
            get 
            { 
                return Convert.ToInt16(_scorepoints/100);
            }
            set 
            { 
                    _scorepoints = value;
            }
        }
        /// <summary>
        /// Enabled means at least -100 tenths (-10.0 dB); assigning true changes nothing, only
        /// false clears the level.
        /// </summary>
        public bool    Enabled
        {
            get { return _intensity1 > -101;}
            set { if (!value) _intensity1 = (short)Globals.Constants.Masking_NA;}
        }

        public bool    MaskingEnabled
        {
            get { return _maskingEnabled;}
            // Accepted only while the stored masking level is within -100 to 1200 tenths
            // inclusive; otherwise the assignment is silently ignored, so set the level first.
            set { if (_intensity2 > -101 && _intensity2 < 1201) _maskingEnabled=value;}
        }

        public short ModSize
        {
            get { return _modSize; }
            set { _modSize = value; }
        }

        public short NofHits
        {
            get { return _nofHits; }
            set { _nofHits = value; }
        }

        public short NofIncrements
        {
            get { return _nofIncrements; }
            set { _nofIncrements = value; }
        }

        public short StartTimeSec
        {
            get { return _startTimeSec; }
            set { _startTimeSec = value; }
        }

        public short EndTimeSec
        {
            get { return _endTimeSec; }
            set { _endTimeSec = value; }
        }

        public short    Freq1 
        {
            get { return _freq1;}
            set { _freq1=value;}
        }

        public short    Freq2
        {
            get { return _freq2;}
            set { _freq2=value;}
        }

        public AudioPointStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public short   NormCurveScore
        {
            get { return Convert.ToInt16(_scorepoints / 100);}
            // Round-trips whole units: 7 is stored as 700 and reads back as 7.
            set { _scorepoints = Convert.ToInt16(value * 100); }
        }
        public bool Aided
        {
            get { return _aided;}
            set { _aided = value;}
        }


        /// <summary>
        /// Hit ratio as a percentage, e.g. 7 hits of 20 increments gives 35; Convert.ToInt16 rounds
        /// half to even, so 1 of 8 gives 12. 0 of 0 is NaN and returns 0, but hits over zero
        /// increments give infinity, which throws OverflowException.
        /// </summary>
        public int SISIPercent
        {
            get
            {
                double percentProc = (double)_nofHits / (double)_nofIncrements;
                double percent = percentProc * (double)100;
                Int16 percentInt = 0;

                if (!double.IsNaN(percent))
                    percentInt = Convert.ToInt16(percent);
                return percentInt;
            }
        }

        public AbstractAudiogram Parent
        {
            get
            { return _parent; }
            set
            { _parent = value; }
        }
        #endregion
    }
}
