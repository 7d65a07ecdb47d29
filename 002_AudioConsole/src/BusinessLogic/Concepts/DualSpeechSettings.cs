using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class DualSpeechSettings
    {
        #region Public properties
        public List<SpeechMaterialObject> SpeechTestsAssociation
        {
            get { return _speechTestsAssociation; }
            set { _speechTestsAssociation = value; }
        }
        public int DefaultStartCH1dBLevel
        {
            get { return _DefaultStartCH1dBLevel; }
            set { _DefaultStartCH1dBLevel = value; }
        }
        public int DefaultStartCH2dBLevel
        {
            get { return _DefaultStartCH2dBLevel; }
            set { _DefaultStartCH2dBLevel = value; }
        }
        public int CH1OutputIndex
        {
            get { return _CH1OutputIndex; }
            set { _CH1OutputIndex = value; }
        }
        public int CH2OutputIndex
        {
            get { return _CH2OutputIndex; }
            set { _CH2OutputIndex = value; }
        }
        public int SpeechCalibrationOffsetHeadPhones
        {
            get { return _SpeechCalibrationOffsetHeadPhones; }
            set { _SpeechCalibrationOffsetHeadPhones = value; }
        }
        public int SpeechCalibrationOffsetFreeField
        {
            get { return _SpeechCalibrationOffsetFreeField; }
            set { _SpeechCalibrationOffsetFreeField = value; }
        }
        public string SpeechCalibrationOffsetHeadPhones_FriendlyString
        {
            // The stored offset is in tenths of a dB. Example: 25 becomes 2.5 and displays as
            // "2.5dB". Float-to-string formatting follows the current culture, so the decimal
            // separator can be a comma.
            get { int temp = this.SpeechCalibrationOffsetHeadPhones; var val = (float)temp / 10; return val + "dB";}
        }
        /// <summary>
        /// Uses the same tenths-of-a-dB scaling as the headphone offset. For example, -10 displays
        /// as "-1dB".
        /// </summary>
        public string SpeechCalibrationOffsetFreeField_FriendlyString
        {
            get { int temp = this.SpeechCalibrationOffsetFreeField; var val = (float)temp / 10; return val + "dB"; }
        }
        public int DefaultSpeechMaterial
        {
            get { return _defaultSpeechMaterial; }
            set { _defaultSpeechMaterial = value; }
        }
        public int DefaultSpeechType
        {
            get { return _defaultSpeechType; }
            set { _defaultSpeechType = value; }
        }
        public int DefaultSpechGroup
        {
            get { return _defaultSpeechGroup; }
            set { _defaultSpeechGroup = value; }
        }
        public int SpeechTableIndex
        {
            get { return _speechTableIndex; }
            set { _speechTableIndex = value; }
        }
        public int SpeechTest
        {
            get { return _speechTest; }
            set { _speechTest = value; }
        }
        public int VolumeTalkBackMic
        {
            get { return _volumeTalkBackMic; }
            set { _volumeTalkBackMic = value; }
        }
        public int VolumeTalkThroughMic
        {
            get { return _volumeTalkThroughMic; }
            set { _volumeTalkThroughMic = value; }
        }
        public int VolumeMonitorWavFile
        {
            get { return _volumeMonitorWavFile; }
            set { _volumeMonitorWavFile = value; }
        }
        public int VolumeOperatorHeadset
        {
            get { return _volumeOperatorHeadset; }
            set { _volumeOperatorHeadset = value; }
        }
        public bool DisplayNoOperatorHeadsetWarning
        {
            get { return _displayNoOperatorHeadsetWarning; }
            set { _displayNoOperatorHeadsetWarning = value; }
        }
        public bool[] PTAFrequencies
        {
            get { return _PTAFrequencies; }
            set { _PTAFrequencies = value; }
        }
        public int BufferMultiplier
        {
            get { return _bufferMultiplier; }
            set { _bufferMultiplier = value; }
        }
        public bool AutoTalkBack
        {
            get { return _autoTalkBack; }
            set { _autoTalkBack = value; }
        }
        public bool SpeechMaterialInitialized
        {
            get { return _speechMaterialInitialized; }
            set { _speechMaterialInitialized = value; }
        }
        public string CardID
        {
            get { return _cardID; }
            set { _cardID = value; }
        }
        public string CardVersion
        {
            get { return _cardVersion; }
            set { _cardVersion = value; }
        }

        #endregion


        private int _defaultSpeechMaterial = 0;
        private int _defaultSpeechType = 0;
        private int _speechTableIndex = 4; //default Kal3: 4
        private int _defaultSpeechGroup = 0;
        private int _volumeTalkBackMic = 100;
        private int _volumeTalkThroughMic = 100;
        private int _volumeMonitorWavFile = 100;
        private int _volumeOperatorHeadset = 100;
        /// <summary>
        /// The friendly-string getters divide by 10, so this value is actually in tenths of a dB,
        /// not whole dB.
        /// </summary>
        private int _SpeechCalibrationOffsetHeadPhones = 0; //Wert im dB der Korrektur für die HeadphonesIr-Kalibrierung
        private int _SpeechCalibrationOffsetFreeField = 0; //Wert im dB der Korrektur für die Freifeld-Kalibrierung
        private int _DefaultStartCH1dBLevel = 65; //Default start-Level für CH1. Gibt die Ausgangsschallstärke an wenn eine Speechsession im Manual-Modus beginnt.
        private int _DefaultStartCH2dBLevel = 65; //Default start-Level für CH2. Gibt die Ausgangsschallstärke an wenn eine Speechsession im Manual-Modus beginnt.
        private int _CH1OutputIndex = 0; //Gibt an in welchem Index im _tabControlSpeech_Outputs von Main_GUI sich der Outputtyp befindet, der auf CH1 zeigt.
        private int _CH2OutputIndex = 1; //Gibt an in welchem Index im _tabControlSpeech_Outputs von Main_GUI sich der Outputtyp befindet, der auf CH2 zeigt.
        private bool _speechMaterialInitialized = true; //Gibt an ob Sprachmaterialiennlisten bei groupbySpeechMaterialList_Resize erstellt wurden. Keine Serialisierung notwendig (helferstruktur innerhalb der Datenstruktur).
        private string _cardID = ""; //Gibt die ID und den Type der Hardware-Schnittstelle an. Keine Serialisierung notwendig (helferklasse innerhalb der Datenstruktur).
        private string _cardVersion = ""; //Gibt die Version der Hardware-Karte an. Keine Serialisierung notwendig (helferklasse innerhalb der Datenstruktur).
        private List<SpeechMaterialObject> _speechTestsAssociation = new List<SpeechMaterialObject>(); //Assoziation zwischen Sprachmaterialtests und Ausgabekanal (linken/rechts) für Dualchannel. Keine Serialisierung notwendig (helferstruktur innerhalb der Datenstruktur).
        /// <summary>
        /// Holds one flag per entry in FrequencyList, 11 in total, so index i matches the frequency
        /// at index i there, for example 4 for 1000 Hz. An array of a different length assigned
        /// through the setter breaks that match.
        /// </summary>
        private bool[] _PTAFrequencies = new bool[11]; //Gibt an ob die Frequenz für die Ertragung des PTAs herangezogen werden soll. Ist ein Eintrag gesetzt wird die korrespondierende Frequenz für das PTA herangezogen.
        private int _bufferMultiplier = 4;
        private bool _autoTalkBack = true; //Gibt an ob nach Start der Testmessung das TalkBack-Mikrofone automatisch geöffnet werden soll.
        private bool _displayNoOperatorHeadsetWarning = true; //Gibt an ob gewarnt werden soll wenn kein Operator-Headset angeschlossen ist und ein Speechmaterial gestartet wird.
        
        private int _speechTest = 1;
    }

    public class GenericInterfaceSettings
    {
        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that modifies the result changes
        /// the settings. Any other measure type gets a new empty list.
        /// </summary>
        public List<string> GetReportsToAutoGenerateByType(MeasureTypes type)
        {
            List<string> temp = new List<string>();
            switch(type)
            {
                case MeasureTypes.AudioSession:
                    temp = _audReportsToAutoGenerate;
                    break;
                case MeasureTypes.SpeechSession:
                    temp = _speechReportsToAutoGenerate;
                    break;
                case MeasureTypes.ImpedanceSession:
                    temp = _tympReportsToAutoGenerate;
                    break;
            }
            return temp;
        }
        #region Public properties
        public bool RemoveInputFile
        {
            get { return _removeInputFile; }
            set { _removeInputFile = value; }
        }
        public bool ActivateInterface
        {
            get { return _activateInterface; }
            set { _activateInterface = value; }
        }
        public string InputFilename
        {
            get { return _inputFilename; }
            set { _inputFilename = value; }
        }
        public string OutputFilename
        {
            get { return _outputFilename; }
            set { _outputFilename = value; }
        }
        public bool StoreDataInLocalDB
        {
            get { return _StoreDataInLocalDB; }
            set { _StoreDataInLocalDB = value; }
        }
        /// <summary>
        /// Gibt an ob eine PDF-Datei bei Verlassen des jeweiligen ReportForms generiert werden soll. Nur GenericInterface.
        /// </summary>
        public bool GeneratePDF
        {
            get { return _GeneratePDF; }
            set { _GeneratePDF = value; }
        }

        /// <summary>
        /// Gibt den Zielpfad für generierte PDF-Reports an. Nur genericInterface.
        /// </summary>
        public string PdfFilepath
        {
            get { return _PdfFilepath; }
            set { _PdfFilepath = value; }
        }
        /// <summary>
        /// Gibt die zu generierenden Tonschwellenaudiogrammreports an in der SettingsDB für Benutzer 0.
        /// </summary>
        public List<string> AudReportsToAutoGenerate
        {
            get { return _audReportsToAutoGenerate; }
            set { _audReportsToAutoGenerate = value; }
        }

        /// <summary>
        /// Gibt die zu generierenden Tympanometriereports an in der SettingsDB für Benutzer 0.
        /// </summary>
        public List<string> TympReportsToAutoGenerate
        {
            get { return _tympReportsToAutoGenerate; }
            set { _tympReportsToAutoGenerate = value; }
        }

        /// <summary>
        /// Gibt die zu generierenden Sprachaudiogramme an in der SettingsDB für Benutzer 0.
        /// </summary>
        public List<string> SpeechReportsToAutoGenerate
        {
            get { return _speechReportsToAutoGenerate; }
            set { _speechReportsToAutoGenerate = value; }
        }

        /// <summary>
        /// Gibt an ob, nachdem eine Audiogrammsession beendet wurde, die Druckeinstellen programmatisch geöffnet werden sollen. Nur GenericInterface.
        /// </summary>
        public bool Print_And_Preveiw_While_Testing
        {
            get { return _Print_And_Preveiw_While_Testing; }
            set { _Print_And_Preveiw_While_Testing = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// For localized output.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("XML Interface Object: InputFilename: {0},  OutputFilename: {1}, RemoveInputFile: {2}", _inputFilename, _outputFilename, _removeInputFile);
        }
        #endregion

        #region Private data
        private bool _removeInputFile = false;
        private bool _activateInterface = false;
        private string _inputFilename = "";
        private string _outputFilename = "";
        private bool _StoreDataInLocalDB = false; //Gibt an ob Testdaten in eine Testarchivdatenbank gespeichert werden sollen. Nur GenericInterface.
        private bool _GeneratePDF = false; //Gibt an ob eine PDF-Datei bei Verlassen des jeweiligen ReportForms generiert werden soll. Nur GenericInterface.
        /// <summary>
        /// Evaluated whenever an instance is created, so DBManager must already have a Datasource.
        /// The path is built with a literal backslash and ends in a trailing separator, for example
        /// &lt;db folder&gt;\Export\Pdf\.
        /// </summary>
        private string _PdfFilepath = Path.GetDirectoryName(DBManager.GetInstance.Datasource) + @"\Export\Pdf\"; //Gibt den Zielpfad für generierte PDF-Reports an. Nur genericInterface.
        /// <summary>
        /// Each list starts empty rather than null, so GetReportsToAutoGenerateByType never returns
        /// null unless a setter assigns null.
        /// </summary>
        private List<string> _audReportsToAutoGenerate = new List<string>(); //Gibt die zu generierenden Tonschwellenaudiogrammreports an in der SettingsDB für Benutzer 0.
        private List<string> _tympReportsToAutoGenerate = new List<string>(); //Gibt die zu generierenden Tympanometriereports an in der SettingsDB für Benutzer 0.
        private List<string> _speechReportsToAutoGenerate = new List<string>(); //Gibt die zu generierenden Sprachaudiogramme an in der SettingsDB für Benutzer 0.
        private bool _Print_And_Preveiw_While_Testing = false; //Gibt an ob, nachdem eine Audiogrammsession beendet wurde, die Druckeinstellen programmatisch geöffnet werden sollen. Nur GenericInterface.
        #endregion
    }

    /// <summary>
    /// Representation of the GDTInterfaceSettings.
    /// </summary>
    public class GDTInterfaceSettings : GenericInterfaceSettings
    {
        #region Public properties
        public bool GenerateRawData
        {
            get { return _generateRawData; }
            set { _generateRawData = value; }
        }
        public bool Format1RawData
        {
            get { return _format1RawData; }
            set { _format1RawData = value; }
        }
        public bool Format2RawData
        {
            get { return _format2RawData; }
            set { _format2RawData = value; }
        }
        public bool BGbauRawData
        {
            get { return _BGbauRawData; }
            set { _BGbauRawData = value; }
        }
        #endregion

        #region Private data

        private bool _generateRawData = true;
        private bool _format1RawData = true;
        private bool _format2RawData = false;
        private bool _BGbauRawData = false;
        #endregion
    }
}
