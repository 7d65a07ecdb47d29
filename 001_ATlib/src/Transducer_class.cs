/*
 * Holds one transducer's identity and calibration tables: names, category flags, fixed-size preset
 * and reference arrays, and a linked IEC_Coupler_class. Two calculate methods derive RETsplMasking
 * and RETFL_Forhead element by element from RETspl plus a correction array. Their results are
 * stored, not computed on read, so they must be called after RETspl and the corrections are filled
 * and again whenever either changes. Array properties hand out the arrays themselves, so callers
 * usually fill tables by writing elements in place.
 */
namespace ATlib
{
    public class Transducer_class
    {
        /// <summary>
        /// Index becomes 0 and both names become "Unknown". The other strings stay null, and the
        /// field initializers allocate the arrays whichever constructor runs.
        /// </summary>
        public Transducer_class()
        {
            this._index = 0;
            this._name = "Unknown";
            this._shortname = "Unknown";
        }

        /// <summary>
        /// Stores the arguments unchecked. A null name is kept, and ToString then returns null.
        /// </summary>
        public Transducer_class(int index, string name, string shortname)
        {
            this._index = index;
            this._name = name;
            this._shortname = shortname;
        }

        /// <summary>
        /// Each eleven-element array holds one value per slot 0 to 10. Both calculate loops index
        /// all 11 slots, so any replacement array they touch needs at least 11 elements.
        /// </summary>
        private short[] _CalPreset = new short[11];

        private short[] _CalMaskPreset = new short[11];

        /// <summary>
        /// The speech arrays have 8 slots, and neither calculate method reads or writes them.
        /// </summary>
        private short[] _Speech_CalPreset = new short[8];

        private sbyte[] _Speech_EQPreset = new sbyte[8];

        private short[] _RETspl = new short[11];

        private short[] _RETspl_ANSI = new short[11];

        private short[] _RETsplMasking = new short[11];

        private short[] _NBN_Masking_corrertions = new short[11];

        private short[] _MaxdBLevel = new short[11];

        private short[] _RETFL_Forhead = new short[11];

        private short[] _RETFL_Forhead_corrections = new short[11];

        private int _index;

        private string _name;

        private string _shortname;

        private string _CalStandartName;

        private string _CalStandartName_NBN;

        private string _UDI_DI;

        private short _transducerCategory;

        private bool _DualSN;

        private IEC_Coupler_class _IEC_Coupler;

        public string UDI_DI
        {
            get
            {
                return this._UDI_DI;
            }
            set
            {
                this._UDI_DI = value;
            }
        }

        /// <summary>
        /// This property is read-only but returns the live array, so corrections are entered by
        /// writing its elements, which calculateForheadRetFl then reads.
        /// </summary>
        public short[] RETFL_Forhead_corrections => this._RETFL_Forhead_corrections;

        /// <summary>
        /// Assigning a shorter array makes calculateForheadRetFl throw IndexOutOfRangeException,
        /// and assigning null makes it throw NullReferenceException.
        /// </summary>
        public short[] RETFL_Forhead
        {
            get
            {
                return this._RETFL_Forhead;
            }
            set
            {
                this._RETFL_Forhead = value;
            }
        }

        public string Shortname
        {
            get
            {
                return this._shortname;
            }
            set
            {
                this._shortname = value;
            }
        }

        public override string ToString()
        {
            return this._name;
        }

        public short[] MaxdBLevel
        {
            get
            {
                return this._MaxdBLevel;
            }
            set
            {
                this._MaxdBLevel = value;
            }
        }

        public string CalStandartName_NBN
        {
            get
            {
                return this._CalStandartName_NBN;
            }
            set
            {
                this._CalStandartName_NBN = value;
            }
        }

        public short[] NBN_Masking_corrertions
        {
            get
            {
                return this._NBN_Masking_corrertions;
            }
            set
            {
                this._NBN_Masking_corrertions = value;
            }
        }

        /// <summary>
        /// Only calculateMaskingRetSPL writes these values, so reading before that call yields the
        /// zeros from the initializer.
        /// </summary>
        public short[] RETsplMasking => this._RETsplMasking;

        /// <summary>
        /// Each of the 11 slots gets RETspl plus the NBN correction, for example 45 + (-3) = 42.
        /// The sum is formed as int and cast to short, so a total outside the short range wraps,
        /// with 32767 + 1 becoming -32768.
        /// </summary>
        public void calculateMaskingRetSPL()
        {
            for (short p = 0; (int)p < 11; p += 1)
            {
                this._RETsplMasking[(int)p] = (short)((int)this._RETspl[(int)p] + (int)this._NBN_Masking_corrertions[(int)p]);
            }
        }

        /// <summary>
        /// Each of the 11 slots of RETFL_Forhead gets its forehead correction plus RETspl, for
        /// example 30 + 10 = 40. Earlier contents are overwritten, and a correction change shows
        /// only after calling this method again.
        /// </summary>
        public void calculateForheadRetFl()
        {
            for (short p = 0; (int)p < 11; p += 1)
            {
                this._RETFL_Forhead[(int)p] = (short)((int)this._RETFL_Forhead_corrections[(int)p] + (int)this._RETspl[(int)p]);
            }
        }

        public string CalStandartName
        {
            get
            {
                return this._CalStandartName;
            }
            set
            {
                this._CalStandartName = value;
            }
        }

        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public short TransducerCategory
        {
            get
            {
                return this._transducerCategory;
            }
            set
            {
                this._transducerCategory = value;
            }
        }

        public bool DualSN
        {
            get
            {
                return this._DualSN;
            }
            set
            {
                this._DualSN = value;
            }
        }

        /// <summary>
        /// Assigning stores a reference rather than a copy, so every transducer holding the same
        /// coupler sees later changes to it.
        /// </summary>
        public IEC_Coupler_class IEC_Coupler
        {
            get
            {
                return this._IEC_Coupler;
            }
            set
            {
                this._IEC_Coupler = value;
            }
        }

        /// <summary>
        /// Like the other array setters, this one accepts any length or null without checking.
        /// </summary>
        public short[] CalPreset
        {
            get
            {
                return this._CalPreset;
            }
            set
            {
                this._CalPreset = value;
            }
        }

        public short[] CalMaskPreset
        {
            get
            {
                return this._CalMaskPreset;
            }
            set
            {
                this._CalMaskPreset = value;
            }
        }

        public short[] Speech_CalPreset
        {
            get
            {
                return this._Speech_CalPreset;
            }
            set
            {
                this._Speech_CalPreset = value;
            }
        }

        public sbyte[] Speech_EQPreset
        {
            get
            {
                return this._Speech_EQPreset;
            }
            set
            {
                this._Speech_EQPreset = value;
            }
        }

        public short[] RETspl
        {
            get
            {
                return this._RETspl;
            }
            set
            {
                this._RETspl = value;
            }
        }

        public short[] RETspl_ANSI
        {
            get
            {
                return this._RETspl_ANSI;
            }
            set
            {
                this._RETspl_ANSI = value;
            }
        }
    }
}
