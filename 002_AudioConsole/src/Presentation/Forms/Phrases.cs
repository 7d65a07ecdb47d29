namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Text ids of the import/export window (LanguageManager.GetItem((int)Phrases.X)); the texts
    /// stand in the language file under these ids.
    /// </summary>
    public enum Phrases
    {
        /// <summary>
        /// Ids run consecutively from 5400 in name order. The language file is keyed by these
        /// numbers, so a new entry takes the next free id; renumbering would shift every later
        /// text.
        /// </summary>
        AccessDatabase = 5400,
        AdaptiveSISITest = 5401,
        AudiogramDuplicates = 5402,
        Audiograms = 5403,
        CSV = 5404,
        Close = 5405,
        Completed = 5406,
        Create = 5407,
        DatabaseFile = 5408,
        DestinationDirectory = 5409,
        Done = 5410,
        ErrorInImport = 5411,
        Existing2xxVersionQuestion = 5412,
        ExistingDatabase = 5413,
        ExportAllPatients = 5414,
        ExportDataTo = 5415,
        ExportPatientData = 5416,
        ExportSelectedPatients = 5417,
        Finished = 5418,
        Format = 5419,
        Import = 5420,
        ImportAudiograms = 5421,
        ImportDataFrom = 5422,
        ImportExportData = 5423,
        ImportOperator = 5424,
        ImportPath = 5425,
        ImportPatient = 5426,
        ImportPatientData = 5427,
        ImportTympanogram = 5428,
        Loading = 5429,
        LocateSQL = 5430,
        MigrateDB = 5431,
        Migrating = 5432,
        NextDebugWarnStatus = 5433,
        NotAvailable = 5434,
        NotImported = 5435,
        NotReady = 5436,
        Operators = 5437,
        PatientDuplicates = 5438,
        PatientExported = 5439,
        Patients = 5440,
        RestartAndRefu = 5441,
        SourceDatabasePath = 5442,
        SourceDirectory = 5443,
        SourceFileStatus = 5444,
        SpeechMeasure = 5445,
        Status = 5446,
        SynchronizationCompleted = 5447,
        SynchronizationCompletedFull = 5448,
        SynchronizationIncompleted = 5449,
        SynchronizationIncompletedFull = 5450,
        Template = 5451,
        TympanogramDuplicates = 5452,
        Tympanograms = 5453,
        Type = 5454,
        UpdatingSourceDatabase = 5455,
        Welcome = 5456,
        XML3 = 5457,
        XML3File = 5458,
        XML3Files = 5459,
        XML3FilesFromFolder = 5460,
        /// <summary>
        /// 5461 closes this block, so the next new phrase takes 5462.
        /// </summary>
        XML3Selection = 5461
    }

    /// <summary>Text ids of the main window's dialogs (LanguageManager.GetItem(LanguageIndex.X)).</summary>
    public static class LanguageIndex
    {
        public const int CONFIRM = 82;
        public const int YES = 83;
        public const int NO = 84;
        public const int NO_MEASUREMENTS_SELECTED = 249;
        public const int SELECT_MEASURE = 250;
        /// <summary>
        /// These ids share the language file with Phrases. 5300 to 5304 lie below its 5400 start,
        /// and an overlap would show the other window's text.
        /// </summary>
        public const int READY_TO_QUIT = 5300;
        public const int NOAH_WARNING_BEFORE_CLOSING = 5301;
        public const int NO_PRINTER_INSTALLED = 5302;
        public const int NOT_AVAILABLE = 5303;
        public const int STOP_TEST_FIRST = 5304;
    }

    /// <summary>Text ids of the key operations of the USB-200 setup (KeypressControl.AddNewKey).</summary>
    public enum UnikeyOperation_Enum : ushort
    {
        /// <summary>
        /// The underlying type is ushort, so ids must stay within 0 to 65535. This block uses 5600
        /// to 5621, clear of the 5300 and 5400 ranges.
        /// </summary>
        ID_AUDIO_SETUP = 5600,
        ID_BUTTON_TONE = 5601,
        ID_CURVETYPE = 5602,
        ID_DB_LEVEL_DOWN = 5603,
        ID_DB_LEVEL_UP = 5604,
        ID_DELETE_SYMBOL = 5605,
        ID_FREQ_DOWN = 5606,
        ID_FREQ_UP = 5607,
        ID_INSERT_SYMBOL = 5608,
        ID_LEFT = 5609,
        ID_LEFT_RIGHT = 5610,
        ID_MASTER_CH_DOWN = 5611,
        ID_MASTER_CH_UP = 5612,
        ID_MASTER_LOCK = 5613,
        ID_MASTER_LOCK_DWN = 5614,
        ID_MASTER_LOCK_UP = 5615,
        ID_MASTER_ON_OFF = 5616,
        ID_PULSE_STEADY_WARBLE = 5617,
        ID_RIGHT = 5618,
        ID_SIGNAL_OUT_PUT = 5619,
        ID_START_AUT_TEST = 5620,
        ID_SYMBOL_HEARD_NOT_HEARD_TOGGLE = 5621
    }

    /// <summary>Values of AudiogramLayout.YearGrabType: which layer the year-graph button shows.</summary>
    public static class YearGrabType
    {
        /// <summary>
        /// Only 0 and 1 are named. Keep them fixed, since AudiogramLayout.YearGrabType holds these
        /// numbers rather than the names.
        /// </summary>
        public const int Average = 0;
        public const int Danish_Met_Graf = 1;
    }
}
