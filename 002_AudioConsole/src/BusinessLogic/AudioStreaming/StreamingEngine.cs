/*
 * Relays live audio from a capture device to a playback device. WaveInEvent delivers small chunks
 * to _waveIn_DataAvailable, which pushes them into a BufferedWaveProvider that WaveOutEvent plays
 * from, and also copies them into the start of RecBuffer. The constructor builds this chain
 * through Initialise. Start unmutes both endpoints, sets the output to full volume, then starts
 * recording before playback. Stop disposes both wave objects and mutes the endpoints, and the next
 * Start rebuilds them. The volume properties map the endpoint scalar 0..1 to 0..100, and failures
 * are caught and read as 0 or false.
 */
using System;
using System.Linq;
using NAudio.Wave;
namespace BusinessLogic.AudioStreaming
{
    public class StreamingEngine
    {
        #region Class Fields

        private byte[] _recBuffer;
        private AudioDevice _from;
        private AudioDevice _to;
        private MediaFoundationResampler _resampler;
        private BufferedWaveProvider _bwp;
        private WaveFormat _waveFormatInput;
        private WaveFormat _waveFormatOutput;
        private WaveInEvent _waveIn;
        private WaveOutEvent _waveOut;
        #endregion Class Fields
        #region Properties

        public AudioDevice AudioDevice_To
        {
            get { return _to; }
            set { _to = value; }
        }

        public AudioDevice AudioDevice_From
        {
            get { return _from; }
            set { _from = value; }
        }
         
        #endregion Properties
        /// <summary>
        /// Set true only by Start, after both devices have started, and cleared by the
        /// RecordingStopped handler.
        /// </summary>
        private bool _recording = false;
        public StreamingEngine(AudioDevice from, AudioDevice to, WaveFormat inputFormat, WaveFormat outputFormat)
        {
            _from = from;
            _to = to;
            // Sized to five seconds of input. For example, 44100 Hz 16-bit stereo has 176400
            // average bytes per second, which gives 882000 bytes.
            _recBuffer = new byte[inputFormat.AverageBytesPerSecond * 5]; //5sec
            _waveFormatInput = inputFormat;
            _waveFormatOutput = outputFormat;
            Initialise();
        }

        // From Sending End to Hardware - Input Captures buffers and start playback using one method
        private void Initialise()
        {
            try
            {
                _bwp = new BufferedWaveProvider(_waveFormatInput);
                _bwp.DiscardOnBufferOverflow = true; //buffer overflow throws exception and stops system so discard and stop bad data
                _resampler = new MediaFoundationResampler(_bwp, _waveFormatOutput);
                _resampler.ResamplerQuality = 60;

                _waveIn = new WaveInEvent();
                _waveIn.DeviceNumber = _from.DeviceNumberIn;
                _waveIn.WaveFormat = _waveFormatInput;
                // With 10 ms capture buffers, each DataAvailable call carries about 1764 bytes at
                // the 44100 Hz 16-bit stereo example.
                _waveIn.BufferMilliseconds = 10;
                _waveIn.DataAvailable += _waveIn_DataAvailable;
                _waveIn.RecordingStopped += _waveIn_RecordingStopped;

                _waveOut = new WaveOutEvent();
                _waveOut.DeviceNumber = _to.DeviceNumberOut;
                _waveOut.DesiredLatency = 60;
                _waveOut.Init(_bwp);

            }
            catch(Exception)
            {

            }

        }

        /// <summary>
        /// Returns the live array and not a copy. The DataAvailable handler keeps overwriting it
        /// while recording runs.
        /// </summary>
        public byte[] RecBuffer
        {
            get { return _recBuffer; }
        }

        /// <summary>
        /// Reads the endpoint scalar times 100, so 0.35 reads as 35. Any exception, such as an
        /// unset InputDevice, reads as 0.
        /// </summary>
        public double InputVolume
        {
            get
            {
                try
                {
                    double retval = 0;
                    if (_from.InputDevice.AudioEndpointVolume.MasterVolumeLevelScalar > 0)
                    {
                        retval = _from.InputDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100;
                    }
                    return retval;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            // Divides by 100, so 35 sets 0.35f. Zero or negative values set 0. Exceptions are
            // swallowed.
            set
            {
                try
                {
                    float temp = 0;
                    if (value > 0)
                        temp = (float)(value / 100);

                    _from.InputDevice.AudioEndpointVolume.MasterVolumeLevelScalar = temp;

                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Mirrors InputVolume on the output endpoint: the getter multiplies by 100, the setter
        /// divides by 100, and errors read as 0 or are ignored.
        /// </summary>
        public double OutputVolume
        {
            get
            {
                try
                {
                    double retval = 0;
                    if (_to.OutputDevice.AudioEndpointVolume.MasterVolumeLevelScalar > 0)
                    {
                        retval = _to.OutputDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100;
                    }
                    return retval;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                try
                {
                    float temp = 0;
                    if (value > 0)
                        temp = (float)(value / 100);

                    _to.OutputDevice.AudioEndpointVolume.MasterVolumeLevelScalar = temp;

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// True only while playback is Playing and _recording is set. After Stop, _waveOut is null,
        /// so the exception path returns false.
        /// </summary>
        public bool Running
        {
            get
            {
                try
                {
                    return _waveOut.PlaybackState == PlaybackState.Playing & _recording;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Initialise runs again only when both wave objects are null, which is the state Stop
        /// leaves behind. The output scalar is forced to 1 (100) on each start. On any exception,
        /// Stop disposes whatever exists and mutes the endpoints.
        /// </summary>
        public void Start()
        {
            try
            {
                if (_waveIn == null && _waveOut == null) Initialise();
                if (!this.Running)
                {
                    _from.InputDevice.AudioEndpointVolume.Mute = false;
                    _to.OutputDevice.AudioEndpointVolume.Mute = false;
                    _to.OutputDevice.AudioEndpointVolume.MasterVolumeLevelScalar = 1;
                    _waveIn.StartRecording();
                    _waveOut.Play();
                    _recording = true;
                }
            }
            catch(Exception)
            {
                this.Stop();
            }
        }

        public void Stop()
        {
            // Nothing is torn down unless the wave devices exist.
            if (_waveIn != null && _waveOut != null)
            {
                try
                {
                    _waveIn.StopRecording();
                    _waveIn.DataAvailable -= _waveIn_DataAvailable;
                    _waveIn.RecordingStopped -= _waveIn_RecordingStopped;
                    _waveOut.Stop();

                    _waveIn.Dispose();
                    // Nulling both wave objects is what lets Start's check rebuild them on the
                    // next call.
                    _waveIn = null;

                    _waveOut.Dispose();
                    _waveOut = null;

                    // If any earlier step throws, the catch skips the remaining steps, including
                    // these mutes.
                    _from.InputDevice.AudioEndpointVolume.Mute = true;
                    _to.OutputDevice.AudioEndpointVolume.Mute = true;
                }
                catch(Exception)
                {
                }
            }
        }

        #region Events
        /// <summary>
        /// Pushes exactly e.BytesRecorded bytes to the provider that playback reads. It then copies
        /// the same bytes to index 0 of _recBuffer, so any bytes past that count keep older data.
        /// </summary>
        private void _waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            _bwp.AddSamples(e.Buffer, 0, e.BytesRecorded);

            for (int i = 0; i < e.BytesRecorded; i++)
                _recBuffer[i] = e.Buffer[i];

        }

        /// <summary>
        /// Clears _recording so Running reports false even while playback is still in the Playing
        /// state.
        /// </summary>
        private void _waveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
            _recording = false;
        }

        #endregion Events
    }
}
