/*
 * Holds the application's shared session state in one object: the current patient and operator,
 * the active audio and impedance measurements, cached patient and operator data, the data
 * exchanged with XML interfaces, and the symbol images used by the UI. Most members are plain
 * properties that other code reads and writes directly. LoadSymbols builds the symbol image list
 * together with a map from symbol ID to list position. The custom-field helpers scan the
 * customFieldData column of Patients to collect names and IDs and to propose the next free ID.
 * HandleXml3Export picks the measurement for an XML3 export and puts it into XML3InterfaceData.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls;
using System.Drawing;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways;
using Quadetor.Common;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic
{
    public class SessionManager
    {
        #region Class members
        
        private bool _TimeTestEnable;
        #endregion

        #region Attributes
        /// <summary>
        /// Built when the type is initialized, so the constructor runs once. It already depends on
        /// SymbolLib and SymbolManager being usable at that point.
        /// </summary>
        private readonly static SessionManager _instance = new SessionManager();
        private AudioSession _a1;
        private AudioSession _sa1;
        private ImpedanceSession _nt1;

        private ImageList _symbolsList = new ImageList();
        /// <summary>
        /// One slot per symbol per variant; it is sized in the constructor and sized again in
        /// LoadSymbols.
        /// </summary>
        private object[] _symbolItems = null;
        private System.Drawing.Size _symbolDimension = new Size(34, 34);
        /// <summary>
        /// Maps a symbol ID to its position in both _symbolsList and _symbolItems; LoadSymbols
        /// fills it.
        /// </summary>
        private Dictionary<int,int> _symbolIDToIndexMapping = new Dictionary<int,int>();
        private Operator _currentOperator = null;
        private Patient _currentPatient = null;
        private Instrument[] _instruments = new Instrument[2];
        private ProgramState _programState = ProgramState.FinishedMode;
        private MeasureTypes _measureType = MeasureTypes.None;
        private MeasureTypes _startNewtestType = MeasureTypes.AudioSession;
        private bool _lockControlKeys = false;
        private int _currentOperatorIndex = 0;
        private Hashtable _patientAudiograms = new Hashtable();
        private Hashtable _patientTympanograms = new Hashtable();
        private Hashtable _patientSpeechSessions = new Hashtable();
        private Hashtable _rememberPatients = new Hashtable();
        private Hashtable _rememberSearchFilter = new Hashtable();

        private List<object[]> _measures = new List<object[]>();
        private List<object[]> _speechMeasures = new List<object[]>();

        private bool _associateSpeech = false;

        private bool _patientDatabaseGridLoaded = false;
        private DataTable _patients = null;
        private object[] _operators = null;
        private Tympanogram _t1 = new Tympanogram();
        private Tympanogram _t10 = new Tympanogram();
        private Tympanogram _st1 = new Tympanogram();
        /// <summary>
        /// Fixed length. HandleXml3Export reads slot 0 as a command and slot 1 as the measurement
        /// kind, and writes its result list to slot 2.
        /// </summary>
        private object[] _xml2Data = new object[20];
        private object[] _xml3Data = new object[4];
        private int _toneAudiogramID = -1;
        private bool _GroupeAudiogramReportPrepared = false;

        private bool isNOAH = false;
        private bool _NOAHTestRunning = false;

        private short _currentTransducerID = 0;
        private bool _newImpedanceSessionButtonPressed = false;
        private bool _NOAHBlobDebug = false;
        private bool _XML3_NoInputFile = false;
        #endregion

        #region Constructor
        private SessionManager()
        {
            // Uses the same size formula as LoadSymbols: (ground symbol count − 1) × (custom
            // letter count + 1). With 10 ground symbols and 2 custom letters this gives 9 × 3 = 27
            // slots.
            _symbolItems = new object[(new SymbolLib().Get_Count_GroundSymbol - 1) * (SymbolManager.GetInstance.CustomLetters.Count + 1)];
            _symbolsList.ColorDepth = ColorDepth.Depth8Bit;
            _symbolsList.ImageSize = _symbolDimension;
            _symbolsList.TransparentColor = Color.White;
            // A1 starts as an empty session, so GetMeasureObject returns non-null for audio and
            // speech types before any load. _sa1 and _nt1 stay null until set.
            A1 = new AudioSession();
        }
        #endregion

        #region Properties
        public bool GroupeAudiogramReportPrepared
        {
            get { return _GroupeAudiogramReportPrepared; }
            set { _GroupeAudiogramReportPrepared = value; }
        }

        public Instrument[] Instruments
        {
            get { return _instruments; }
            set { _instruments = value; }
        }

        public int CurrentOperatorIndex
        {
            get { return _currentOperatorIndex; }
            set { _currentOperatorIndex = value; }
        }

        #region Time Test
        /// <summary>
        /// Property for time test flag.
        /// </summary>
        public bool TimeTestEnable
        {
            get { return this._TimeTestEnable; }
            set
            {
                this._TimeTestEnable = value;
            }
        }
        #endregion

        public Patient CurrentPatient
        {
            get { return _currentPatient; }
            set { _currentPatient = value; }
        }

        public Operator CurrentOperator
        {
            get
            {
                // On read, fills in an empty first name for the operator with RecID 1 from a
                // language item. This changes the stored operator object itself, so later reads
                // find the name already set.
                if (_currentOperator != null && _currentOperator.RecID == 1 && _currentOperator.Name.FirstName == "") _currentOperator.Name.FirstName = LanguageManager.GetInstance.GetItem(15);
                return _currentOperator;
            }
            set { _currentOperator = value; }
        }

        public static SessionManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

        public Dictionary<int,int> SymbolIDToIndexMapping
        {
            get { return _symbolIDToIndexMapping; }
            set { _symbolIDToIndexMapping = value; }
        }

        public int ToneAudiogramID
        {
            get { return _toneAudiogramID; }
            set { _toneAudiogramID = value; }
        }

        public AudioSession A1
        {
            get { return _a1; }
            set { _a1 = value; }
        }

        public AudioSession SA1
        {
            get { return _sa1; }
            set { _sa1 = value; }
        }

        public ImageList SymbolsList
        {
            get { return _symbolsList; }
            set { _symbolsList = value; }
        }

        public object[] SymbolItems
        {
            get { return _symbolItems; }
            set { _symbolItems = value; }
        }

        public Size SymbolDimension
        {
            get { return _symbolDimension; }
            set { _symbolDimension = value; }
        }

        public Tympanogram T1
        {
            get { return _t1; }
            set { _t1 = value; }
        }

        public Tympanogram ST1
        {
            get { return _st1; }
            set { _st1 = value; }
        }

        public ImpedanceSession NT1
        {
            get { return _nt1; }
            set { _nt1 = value; }
        }

        public ProgramState ProgramState
        {
            get { return _programState; }
            set { _programState = value; }
        }

        public MeasureTypes DisplayMeasureType
        {
            get { return _measureType; }
            set { _measureType = value; }
        }

        public MeasureTypes StartNewTestType
        {
            get { return _startNewtestType; }
            set { _startNewtestType = value; }
        }

        public bool LockControlKeys
        {
            get { return _lockControlKeys; }
            set { _lockControlKeys = value; }
        }

        public Hashtable PatientAudiograms
        {
            get { return _patientAudiograms; }
            set { _patientAudiograms = value; }
        }

        public Hashtable PatientTympanograms
        {
            get { return _patientTympanograms; }
            set { _patientTympanograms = value; }
        }

        public Hashtable RememberPatients
        {
            get { return _rememberPatients; }
            set { _rememberPatients = value; }
        }

        public Hashtable RememberSearchFilter
        {
            get { return _rememberSearchFilter; }
            set { _rememberSearchFilter = value; }
        }

        public object[] XML2InterfaceData
        {
            get { return _xml2Data; }
            set { _xml2Data = value; }
        }

        public object[] XML3InterfaceData
        {
            get { return _xml3Data; }
            set { _xml3Data = value; }
        }

        public bool PatientDatabaseGridLoaded
        {
            get { return _patientDatabaseGridLoaded; }
            set { _patientDatabaseGridLoaded = value; }
        }

        public DataTable Patients
        {
            get { return _patients; }
            set { _patients = value; }
        }

        public object[] Operators
        {
            get { return _operators; }
            set { _operators = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Linear search using ordinal string equality; returns the first match or null. Operators
        /// must be set first, and every element must be an Operator, or the foreach throws.
        /// </summary>
        public Operator FindOperator(string id)
        {
            foreach (Operator op in _operators)
            {
                if (op.ID == id) return op;
            }
            return null;
        }

        public bool IsNOAH
        {
            get { return this.isNOAH; }

            set
            {
                isNOAH = value;
            }
        }

        public short CurrentTransducerID
        {
            get
            {
                return _currentTransducerID;
            }
            set
            {
                _currentTransducerID = value;
            }
        }

        public bool AssociateSpeech
        {
            get { return _associateSpeech; }

            set
            {
                _associateSpeech = value;
            }
        }

        public List<object[]> Measures
        {
            get { return _measures; }
            set
            {
                _measures = value;
            }
        }

        public List<object[]> SpeechMeasures
        {
            get { return _speechMeasures; }
            set
            {
                _speechMeasures = value;
            }
        }

        public bool NewImpedanceSessionButtonPressed
        {
            get { return _newImpedanceSessionButtonPressed; }

            set
            {
                _newImpedanceSessionButtonPressed = value;
            }
        }

        public bool NOAHBlobDebug
        {
            get { return _NOAHBlobDebug; }

            set
            {
                _NOAHBlobDebug = value;
            }
        }

        public bool XML3_NoInputFile
        {
            get { return _XML3_NoInputFile; }

            set
            {
                _XML3_NoInputFile = value;
            }
        }

        public string FullInputWAPIstring = "";


        /// <summary>
        /// Starts the program without the shell and without a window, with its output streams
        /// redirected, and does not wait for it. The Process object is disposed right after Start.
        /// Any failure to start, such as a missing file, is swallowed, so the caller gets no
        /// signal.
        /// </summary>
        public void LaunchExternalProgram(string filename, string arguments)
        {
            try
            {
                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo.FileName = filename;
                    process.StartInfo.Arguments = arguments;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.Start();
                }
            }
            catch (Exception ex) { }

            
        }

        /// <summary>
        /// Rebuilds the symbol images: one pass per variant (custom letter count + 1), and in each
        /// pass symbols 1 to ground count − 1. The position counter runs across all variants. With
        /// 9 symbols, variant 0 gives IDs 1–9 at positions 0–8 and variant 1 gives IDs 1001–1009 at
        /// positions 9–17. Any error is logged and leaves the list partly built.
        /// </summary>
        public void LoadSymbols()
        {
            LogManager.GetInstance.AppendLineToLog("Loading symbols...");
            try
            {
                // Both must be cleared first, because Dictionary.Add would throw on IDs left over
                // from an earlier load.
                _symbolsList.Images.Clear();
                _symbolIDToIndexMapping.Clear();

                Bitmap bmp = null;
                Graphics g = null;
                Pen p = new Pen(Brushes.Black, 2.0f);

                //Relative symbol count
                int symbolCount = new SymbolLib().Get_Count_GroundSymbol - 1;
                _symbolItems = new object[(symbolCount) * (SymbolManager.GetInstance.CustomLetters.Count + 1)];

                int customVariant = 0;
                int SymbolID = 0;
                int itemindex = 0;

                for (int j = 0; j < SymbolManager.GetInstance.CustomLetters.Count + 1; j++)
                {
                    for (int i = 1; i <= symbolCount; i++)
                    {
                        // The variant goes in the thousands and the symbol number below it, e.g.
                        // variant 2, symbol 5 gives 2005. IDs stay distinct only while there are
                        // fewer than 1000 symbols.
                        SymbolID = (customVariant * 1000) + i;

                        bmp = new Bitmap(_symbolDimension.Width, _symbolDimension.Height);
                        g = Graphics.FromImage(bmp);
                        // A white background matches the list's TransparentColor, so only the
                        // drawn strokes stay visible.
                        g.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
                        SymbolLib.byId(SymbolID, g, p, 15, 15, GeneralHelper.GetInstance.GetDPICorrectedVal(1));                                                
                        _symbolsList.Images.Add(bmp);
                        // The combo item shows "ID n", points at the image just added by its
                        // position, and carries the ID as text.
                        _symbolItems[itemindex] = new ComboBoxExItem("ID " + SymbolID, itemindex, SymbolID.ToString());

                        _symbolIDToIndexMapping.Add(SymbolID, itemindex);
                        itemindex += 1;
                    }
                    customVariant += 1;
                }
                LogManager.GetInstance.AppendLineToLog("Successfully loaded symbols.");
            }
            catch (Exception ex)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error loading symbols.", ex);
            }
        }

        /// <summary>
        /// Audio and speech sessions both map to A1, and impedance maps to T1, not NT1. Any other
        /// type gives null.
        /// </summary>
        public Measure GetMeasureObject(MeasureTypes type)
        {
            switch (type)
            {
                case MeasureTypes.AudioSession:
                case MeasureTypes.SpeechSession:
                    return A1;
                case MeasureTypes.ImpedanceSession:
                    return T1;
            }
            return null;
        }

        /// <summary>
        /// Returns entries shaped "ID&lt;id&gt;:&lt;key&gt;"; for example the record "1|Height|180"
        /// gives "ID1:Height". Deleted rows are skipped because reading their values throws.
        /// Patients must be loaded first.
        /// </summary>
        public List<string> GetPreviouslyUsedCustomFieldNames()
        {
            List<string> customFieldNames = new List<string>();

            foreach (DataRow dr in Patients.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string customFieldData = dr["customFieldData"].ToString();
                    // Removing "##" drops escaped '#' characters from values, so they can no
                    // longer be taken for record separators before the split on '#'.
                    string[] fields = customFieldData.Replace("##", "").Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

                    if (fields.Length > 0 && fields[0] != "" && !customFieldNames.Contains(fields[0]))
                    {
                        foreach (string f in fields)
                        {
                            string[] fieldInfo = f.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (fieldInfo.Length > 1 && fieldInfo[1] != "" && !customFieldNames.Contains("ID" + fieldInfo[0] + ":" + fieldInfo[1]))
                            {
                                customFieldNames.Add("ID" + fieldInfo[0] + ":" + fieldInfo[1]);
                            }
                        }
                    }
                }
            }

            return customFieldNames;
        }

        /// <summary>
        /// Starts with the IDs defined in setup, then adds the first part of every stored record in
        /// each row that is not deleted, without duplicates. Patients must be loaded first.
        /// </summary>
        public List<string> GetPreviouslyUsedCustomFieldIDs()
        {
            List<string> customFieldIDs = new List<string>();

            foreach (CustomField field in SetupManager.GetInstance.CustomFields.Items)
            {
                customFieldIDs.Add(field.ID.ToString());
            }

            foreach (DataRow dr in Patients.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string customFieldData = dr["customFieldData"].ToString();
                    string[] fields = customFieldData.Replace("##", "").Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

                    if (fields.Length > 0 && fields[0] != "" && !customFieldIDs.Contains(fields[0]))
                    {
                        foreach (string field in fields)
                        {
                            string[] fieldInfo = field.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (fieldInfo.Length > 0 && fieldInfo[0] != "" && !customFieldIDs.Contains(fieldInfo[0]))
                            {
                                customFieldIDs.Add(fieldInfo[0]);
                            }
                        }
                    }
                }
            }

            return customFieldIDs;
        }

        public int GetNextFreeCustomFieldId()
        {
            int id = 0;

            List<string> usedIDs = GetPreviouslyUsedCustomFieldIDs();
            // Sorting by length first, then ordinally, puts numeric strings in numeric order: "9"
            // comes before "10".
            usedIDs.Sort((x, y) => x.Length != y.Length ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y));

            // The last entry is the largest ID; for used IDs "1", "2", "10" the result is 11, and
            // with none it is 1. Convert.ToInt32 throws if that entry is not numeric.
            if (usedIDs.Count > 0) id = Convert.ToInt32(usedIDs[usedIDs.Count - 1]);

            return id = id + 1;
        }


        /// <summary>
        /// Returns true and stores the list in slot 2 only when slot 0 holds CREATE, RESUME or an
        /// empty command and the kind in slot 1 has a measurement with data. In all other cases it
        /// returns false.
        /// </summary>
        public bool HandleXml3Export()
        {
            SessionManager sm = SessionManager.GetInstance;

            // Both slots are blanked, which lets the command check below pass with an empty
            // command.
            if (sm.XML3_NoInputFile)
            {
                sm.XML3InterfaceData[0] = "";
                sm.XML3InterfaceData[1] = "";
            }

            // A null command, or any other text, skips the export. Slot 1 must not be null when
            // the command passes, because ToString is called on it.
            if (sm.XML3InterfaceData[0] != null &&
                (sm.XML3InterfaceData[0].ToString() == "CREATE" || sm.XML3InterfaceData[0].ToString() == "RESUME" || sm.XML3InterfaceData[0].ToString() == string.Empty))
            {
                List<Measure> lst = new List<Measure>();

                bool aud_t = false;
                bool aud_s = false;

                // ToUpperInvariant makes the kind check case-insensitive, so "aud" matches as
                // well.
                if (sm.XML3InterfaceData[1].ToString().ToUpperInvariant() == "AUD")
                {
                    if (A1 != null)
                    {
                        // A1 is exported when any pure-tone or any speech audiogram holds data;
                        // each loop stops at the first one found.
                        foreach (PureToneAudiogram p in sm.A1.CurrentAudiogram)
                        {
                            if (p != null && p.HasData)
                            {
                                aud_t = true;
                                break;
                            }
                        }

                        foreach (SpeechAudiogram p in sm.A1.CurrentSpeechAudiogram)
                        {
                            if (p != null && p.HasData)
                            {
                                aud_s = true;
                                break;
                            }
                        }

                        if (aud_t || aud_s)
                        {
                            lst.Add(A1);
                            // If the current patient has a non-empty Sex, that patient is written
                            // onto the measurement; otherwise the current patient is taken from
                            // the measurement. CurrentPatient must not be null.
                            if (sm.CurrentPatient.Sex != string.Empty) sm.A1.Patient = sm.CurrentPatient; else sm.CurrentPatient = sm.A1.Patient;
                        }
                    }
                }
                else if (sm.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP")
                {
                    if (sm.T1.HasData)
                    {
                        lst.Add(sm.T1);
                        if (sm.CurrentPatient.Sex != string.Empty) sm.T1.Patient = sm.CurrentPatient; else sm.CurrentPatient = sm.T1.Patient;
                        // Fills in fixed instrument details when the stored instrument type is
                        // "N/A".
                        if (sm.T1.InstrumentType == "N/A")
                        {
                            sm.T1.InstrumentType = "Quadetor TSM300 Tympanometer";
                            sm.T1.InstrumentSerialNumber = "N/A";
                            sm.T1.InstrumentCalibrationDate = "N/A";
                        }
                    }
                }

                // At most one branch adds a measurement, so the list stored in slot 2 holds
                // exactly one measurement when true is returned.
                if (lst.Count > 0)
                {
                    sm.XML3InterfaceData[2] = lst;
                    return true;
                }
            }

            return false;
        }


        #endregion
    }
}
