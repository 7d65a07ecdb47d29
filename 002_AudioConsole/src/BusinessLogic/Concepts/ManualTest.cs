/*
 * Holds the settings for a manual test in one mutable object. These cover the start frequency
 * index, level and ear, tone timing, masking options, cursor and mouse behaviour, channel pulse,
 * toggle and lock flags and display switches, plus a MaskingAssistant it owns. Every property
 * reads and writes its own backing field with no checks, so no setting changes or limits another.
 * Numbers start at zero and flags at false, because the constructor sets only the masking
 * assistant. ToString renders a subset of the settings as text.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
	public class ManualTest
	{
		/// <summary>
		/// Created by the constructor so a new ManualTest always has an assistant. ToString calls
		/// its ToString, so storing null through the setter makes ToString throw
		/// NullReferenceException.
		/// </summary>
		private MaskingAssistant	_maskingAssistant;
		/// <summary>
		/// These integer settings have no initializers and start at 0. Their setters store any int,
		/// negative values included, with no range enforced here.
		/// </summary>
		private	int					_startFrequencyIndex;
		private	int					_startIntervalDB;
		private	int					_startTestEar;
        private int					_lockMaskingToCursorValueDB;
		private	int					_maskingStartLevelDB;
		private	int					_cursorLevelOffsetDB;
		private	int					_weberStartFrequencyIndex;
		private	int					_ResponseOffDelay;


		/// <summary>
		/// All flags default to false, and each one is independent of the others.
		/// </summary>
		private bool			    _fixedToneLength;
		private bool			    _moveMouseCursor;
		private bool			    _tonePermanentOn;
		private bool			    _gotoStartFreqLeftRight;
		private bool			    _setNotHeardSymbol;
		private bool			    _alwaysMoveCursorToStartDB;
		private bool			    _turnToneOffWhenFreqIsTested;
		private bool			    _maskingSeparateCommon;
		private bool			    _ShowButtonLockTone;
		private	bool			    _MaxMaskingFromOppositeEar;
		private bool			    _MouseOverInterrupter;
		private bool			    _CH1_Pulse;
		private bool			    _CH2_Pulse;
		private bool			    _Lock_CH1_AND_CH2;
		private bool			    _CH2_Toggle;
		private bool			    _CH1_Toggle;
		private bool				_insertSymbolsManually;
		private bool				_moveCursorToOffsetDB;
        private bool				_hideBinaural;
		private bool				_hideCurveType;
		private bool				_lockPresentationType;
        private bool				_masking20dBOffset;
		private bool				_showMasking20dBOffset;
		private bool				_warningOnTonePermanentOn;
		private bool				_oldStyleAttenuatorLock;
		private bool				_ShowWarningBoneHigherThanTone;
		private bool				_ButterflyControl;
		private bool				_ShowInterupterControlButtons;


		/// <summary>
		/// Stored apart from the fixed-length flag, so a length is kept even while
		/// IsToneLengthFixed is false. It defaults to 0.0.
		/// </summary>
		private double			_toneLengthSeconds;
		/// <summary>
		/// Held as a short, unlike the int settings, so it can only hold values from -32768 to
		/// 32767.
		/// </summary>
		private	short					_weberStartLevel;

		/// <summary>
		/// Only the masking assistant is set here; every other setting keeps its default until
		/// assigned.
		/// </summary>
		public ManualTest()
		{
			_maskingAssistant = new MaskingAssistant();
		}

		/// <summary>
		/// The setter replaces the assistant object itself rather than copying its settings into
		/// the existing one.
		/// </summary>
		public MaskingAssistant MaskingAssistant
		{
			get
			{
				return _maskingAssistant;
			}
			set
			{
				_maskingAssistant = value;
			}
		}

		/// <summary>
		/// Stores an index, not a frequency value, and no bounds are checked here.
		/// </summary>
		public int StartFrequencyIndex
		{
			get
			{
				return _startFrequencyIndex;
			}
			set
			{
				_startFrequencyIndex = value;
			}
		}

		public int StartIntervalDB
		{
			get
			{
				return _startIntervalDB;
			}
			set
			{
				_startIntervalDB = value;
			}
		}

		public int StartTestEar
		{
			get
			{
				return _startTestEar;
			}
			set
			{
				_startTestEar = value;
			}
		}

		/// <summary>
		/// Exposes _fixedToneLength under a different name; ToString prints it under the
		/// IsToneLengthFixed label.
		/// </summary>
		public bool IsToneLengthFixed
		{
			get
			{
				return  _fixedToneLength;
			}
			set
			{
				_fixedToneLength = value;
			}
		}

		public bool MoveMouseCursor
		{
			get
			{
				return _moveMouseCursor;
			}
			set
			{
				_moveMouseCursor = value;
			}
		}

		public bool MouseOverInterrupter
		{
			get
			{
				return _MouseOverInterrupter;
			}
			set
			{
				_MouseOverInterrupter = value;
			}
		}

		/// <summary>
		/// Despite the Lock prefix this is an int value, not a flag, and ToString labels it
		/// LockMaskingToCursor.
		/// </summary>
		public int LockMaskingToCursorValueDB
		{
			get
			{
				return _lockMaskingToCursorValueDB;
			}
			set
			{
				_lockMaskingToCursorValueDB = value;
			}
		}

		public int MaskingStartLevelDB
		{
			get
			{
				return _maskingStartLevelDB;
			}
			set
			{
				_maskingStartLevelDB = value;
			}
		}

        /// <summary>
        /// Independent of ShowMasking20dBOffset; setting one never updates the other.
        /// </summary>
        public bool Masking20dBOffset
        {
            get
            {
                return _masking20dBOffset;
            }
            set
            {
                _masking20dBOffset = value;
            }
        }

		public bool ShowMasking20dBOffset
		{
			get
			{
				return _showMasking20dBOffset;
			}
			set
			{
				_showMasking20dBOffset = value;
			}
		}

		/// <summary>
		/// Independent of WarningOnTonePermanentOn; each is a plain stored value.
		/// </summary>
		public bool TonePermanentOn
		{
			get
			{
				return  _tonePermanentOn;
			}
			set
			{
				_tonePermanentOn = value;
			}
		}

		/// <summary>
		/// Storing true here does not change CH1_Pulse, CH2_Pulse, CH1_Toggle or CH2_Toggle.
		/// </summary>
		public bool Lock_CH1_AND_CH2
		{
			get
			{
				return _Lock_CH1_AND_CH2;
			}
			set
			{
				_Lock_CH1_AND_CH2 = value;
			}
		}

		public bool CH2_Pulse
		{
			get
			{
				return _CH2_Pulse;
			}
			set
			{
				_CH2_Pulse = value;
			}
		}

		public bool CH1_Pulse
		{
			get
			{
				return _CH1_Pulse;
			}
			set
			{
				_CH1_Pulse = value;
			}
		}

		public bool CH1_Toggle
		{
			get
			{
				return _CH1_Toggle;
			}
			set
			{
				_CH1_Toggle = value;
			}
		}

		public bool CH2_Toggle
		{
			get
			{
				return _CH2_Toggle;
			}
			set
			{
				_CH2_Toggle = value;
			}
		}

		public bool GotoStartFreqLeftRight
		{
			get
			{
				return _gotoStartFreqLeftRight;
			}
			set
			{
				_gotoStartFreqLeftRight = value;
			}
		}

		public double ToneLengthSeconds
		{
			get
			{
				return _toneLengthSeconds;
			}
			set
			{
				_toneLengthSeconds = value;
			}
		}

		public bool SetNotHeardSymbol
		{
			get
			{
				return _setNotHeardSymbol;
			}
			set
			{
				_setNotHeardSymbol = value;
			}
		}

		public bool AlwaysMoveCursorToStartDB
		{
			get
			{
				return _alwaysMoveCursorToStartDB;
			}
			set
			{
				_alwaysMoveCursorToStartDB = value;
			}
		}

		public bool TurnToneOffWhenFreqIsTested
		{
			get
			{
				return _turnToneOffWhenFreqIsTested;
			}
			set
			{
				_turnToneOffWhenFreqIsTested = value;
			}
		}

        public bool MaskingSeparateCommon
        {
            get
            {
                return _maskingSeparateCommon;
            }
            set
            {
                _maskingSeparateCommon = value;
            }
        }

        public bool ShowButtonLockTone
        {
            get
            {
                return _ShowButtonLockTone;
            }
            set
            {
                _ShowButtonLockTone = value;
            }
        }


		public bool MaxMaskingFromOppositeEar
		{
			get
			{
				return _MaxMaskingFromOppositeEar;
			}
			set
			{
				_MaxMaskingFromOppositeEar = value;
			}
		}


		public bool InsertSymbolsManually
		{
			get
			{
				return _insertSymbolsManually;
			}
			set
			{
				_insertSymbolsManually = value;
			}
		}


		public bool MoveCursorToOffsetDB
		{
			get
			{
				return _moveCursorToOffsetDB;
			}
			set
			{
				_moveCursorToOffsetDB = value;
			}
		}


		public bool WarningOnTonePermanentOn
		{
			get
			{
				return _warningOnTonePermanentOn;
			}
			set
			{
				_warningOnTonePermanentOn = value;
			}
		}

		public bool OldStyleAttenuatorLock
		{
			get
			{
				return _oldStyleAttenuatorLock;
			}
			set
			{
				_oldStyleAttenuatorLock = value;
			}
		}

		public bool ShowWarningBoneHigherThanTone
		{
			get
			{
				return _ShowWarningBoneHigherThanTone;
			}
			set
			{
				_ShowWarningBoneHigherThanTone = value;
			}
		}

		public bool ButterflyControl
		{
			get
			{
				return _ButterflyControl;
			}
			set
			{
				_ButterflyControl = value;
			}
		}

        public bool ShowInterupterControlButtons
        {
            get
            {
                return _ShowInterupterControlButtons;
            }
            set
            {
                _ShowInterupterControlButtons = value;
            }
        }


        public int CursorLevelOffsetDB
        {
            get
            {
                return _cursorLevelOffsetDB;
            }
            set
            {
                _cursorLevelOffsetDB = value;
            }
        }

        public int WeberStartFrequencyIndex
        {
            get
            {
                return _weberStartFrequencyIndex;
            }
            set
            {
                _weberStartFrequencyIndex = value;
            }
        }

        /// <summary>
        /// Takes a short. Assigning an int needs an explicit cast, and in an unchecked context that
        /// cast wraps values outside the short range.
        /// </summary>
        public short WeberStartLevel
        {
            get
            {
                return _weberStartLevel;
            }
            set
            {
                _weberStartLevel = value;
            }
        }

        public int ResponseOffDelay
        {
            get
            {
                return _ResponseOffDelay;
            }
            set
            {
                _ResponseOffDelay = value;
            }
        }

		/// <summary>
		/// Writes fourteen settings as label and value pairs, followed by the assistant's own text.
		/// The remaining settings are left out, such as the channel flags, cursor offset, Weber
		/// values, response delay and display switches. A fresh instance starts
		/// "StartFrequencyIndex: 0, StartIntervalDB: 0, StartTestEar: 0, IsToneLengthFixed: False,
		/// MoveMouseCursor False", and the MoveMouseCursor label has no colon.
		/// </summary>
		public override string ToString()
		{

			return string.Format("StartFrequencyIndex: {0}, StartIntervalDB: {1}, StartTestEar: {2}, IsToneLengthFixed: {3}, MoveMouseCursor {4}, ToneLengthSeconds: {5}, LockMaskingToCursor: {6}, MaskingStartLevelDB: {7}, TonePermanentOn: {8}, GotoStartFreqLeftRight: {9}, SetNotHeardSymbol: {10}, AlwaysMoveCursorToStartDB: {11}, TurnToneOffWhenFreqIsTested: {12}, MaskingSeparateCommon: {13}, MaskingAssistant: {14}", this._startFrequencyIndex, this._startIntervalDB, this._startTestEar, this._fixedToneLength, this._moveMouseCursor, this._toneLengthSeconds, this._lockMaskingToCursorValueDB, this._maskingStartLevelDB, this._tonePermanentOn, this._gotoStartFreqLeftRight, this._setNotHeardSymbol, this._alwaysMoveCursorToStartDB, this._turnToneOffWhenFreqIsTested, this._maskingSeparateCommon, this._maskingAssistant.ToString());
		}
	}
}
