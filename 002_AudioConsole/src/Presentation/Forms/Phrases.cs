namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Text ids of the import/export window (LanguageManager.GetItem((int)Phrases.X)); the texts
    /// stand in the language file under these ids.
    /// </summary>
    public enum Phrases
    {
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
        public const int READY_TO_QUIT = 5300;
        public const int NOAH_WARNING_BEFORE_CLOSING = 5301;
        public const int NO_PRINTER_INSTALLED = 5302;
        public const int NOT_AVAILABLE = 5303;
        public const int STOP_TEST_FIRST = 5304;
    }
}
