/*
 * Holds one audio routing pair as plain data. It has a capture side (name, wave device number,
 * endpoint), a playback side with the same three parts, some identifier strings and a readiness
 * flag. StreamingEngine passes DeviceNumberIn and DeviceNumberOut to its wave devices, and it uses
 * InputDevice and OutputDevice for endpoint volume and mute.
 */
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;
using NAudio.CoreAudioApi;

namespace BusinessLogic.AudioStreaming
{
    public class AudioDevice
    {
        #region Class Fields

        private string _nameIn;
        private string _nameOut;
        private string _guid;
        private string _guid2; //hw id
        private string _ManufacturerGuid;
        private string _NameGuid;
        /// <summary>
        /// Neither constructor assigns the two endpoints. They stay null until they are set through
        /// InputDevice and OutputDevice, and StreamingEngine's volume and mute calls depend on
        /// them.
        /// </summary>
        private MMDevice _inputDevice;
        private MMDevice _outputDevice;
        private int _deviceNumberIn;
        private int _deviceNumberOut;
        private bool _foundAndReady;

        #endregion Class Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the AudioDevice class.
        /// </summary>
        public AudioDevice(string nameIn, int deviceNumberIn, string nameOut, int deviceNumberOut, string guid)
        {
            // This constructor leaves _guid2, _ManufacturerGuid and _NameGuid null, while the
            // parameterless constructor sets them to empty strings.
            _nameIn = nameIn;
            _guid = guid;
            _deviceNumberIn = deviceNumberIn;
            _nameOut = nameOut;
            _deviceNumberOut = deviceNumberOut;
            _foundAndReady = false;
        }

        public AudioDevice()
        {
            _nameIn = "";
            _guid = "";
            // Both device numbers start at -1. StreamingEngine passes DeviceNumberIn and
            // DeviceNumberOut to WaveInEvent and WaveOutEvent without changing them.
            _deviceNumberIn = -1;
            _guid2 = "";
            _ManufacturerGuid = "";
            _NameGuid = "";
            _nameOut = "";
            _deviceNumberOut = -1;
            _foundAndReady = false;

        }
        #endregion Constructor

        #region Properties

        // Source
        public string NameIn
        {
            get { return _nameIn; }
            set { _nameIn = value; }
        }

        public int DeviceNumberIn
        {
            get { return _deviceNumberIn; }
            set { _deviceNumberIn = value; }
        }

        public MMDevice InputDevice
        {
            get { return _inputDevice; }
            set { _inputDevice = value; }
        }

        // Destination
        public string NameOut
        {
            get { return _nameOut; }
            set { _nameOut = value; }
        }

        public int DeviceNumberOut
        {
            get { return _deviceNumberOut; }
            set { _deviceNumberOut = value; }
        }

        public MMDevice OutputDevice
        {
            get { return _outputDevice; }
            set { _outputDevice = value; }
        }

        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string GUID2
        {
            get { return _guid2; }
            set { _guid2 = value; }
        }

        public string ManufacturerGuid
        {
            get { return _ManufacturerGuid; }
            set { _ManufacturerGuid = value; }
        }

        public string NameGuid
        {
            get { return _NameGuid; }
            set { _NameGuid = value; }
        }

        /// <summary>
        /// Both constructors start this flag at false, and nothing in this class sets it to true.
        /// </summary>
        public bool FoundAndReady
        {
            get { return _foundAndReady; }
            set { _foundAndReady = value; }
        }
        #endregion Properties

        /// <summary>
        /// Builds three lines: the GUID followed by a colon, then input and output each as "number
        /// - name". For example, GUID g, input 0 "Mic" and output 1 "Spk" give "g:\n0 - Mic\n1 -
        /// Spk".
        /// </summary>
        public override string ToString()
        {
            string input =  _deviceNumberIn + " - " + _nameIn;
            string output = _deviceNumberOut + " - " + _nameOut;
            return _guid +":\n"+ input+"\n"+output;
        }
    }
}
