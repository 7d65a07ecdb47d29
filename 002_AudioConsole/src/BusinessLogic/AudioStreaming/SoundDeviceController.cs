using System;
using System.Diagnostics;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using BusinessLogic.AudioStreaming;

namespace BusinessLogic.StreamingEngines
{
    /// <summary>
    /// Finds the sound devices of the operator headset, the patient sound card and the external
    /// talkback microphone among the wave devices of the PC, by their names. A device that is
    /// not found keeps device number -1. The MMDevice of a found endpoint (for volume and mute)
    /// is the active endpoint whose friendly name starts with the wave device's product name,
    /// which winmm cuts to 31 characters.
    /// </summary>
    public class SoundDeviceController
    {
        private AudioDevice _operatorHeadsetNew;
        private AudioDevice _patientSoundCardNew;

        public SoundDeviceController()
        {
        }

        public AudioDevice OperatorHeadsetNew
        {
            get { return _operatorHeadsetNew; }
            set { _operatorHeadsetNew = value; }
        }

        public AudioDevice PatientSoundCardNew
        {
            get { return _patientSoundCardNew; }
            set { _patientSoundCardNew = value; }
        }

        public void LocateDeviceIDsNew_2dev(ref AudioDevice operatorHeadset, ref AudioDevice patientSoundCard)
        {
            LocateDeviceIDs_2024(operatorHeadset, true, true);
            LocateDeviceIDs_2024(patientSoundCard, true, true);
        }

        public void LocateDeviceIDsNew_3dev(ref AudioDevice operatorHeadset, ref AudioDevice patientSoundCard, ref AudioDevice patientExTalkbackMic)
        {
            LocateDeviceIDs_2024(operatorHeadset, true, true);
            LocateDeviceIDs_2024(patientSoundCard, true, true);
            LocateDeviceIDs_2024(patientExTalkbackMic, true, true);
        }

        /// <summary>
        /// Sets the output (playback) device number of <paramref name="device"/> from NameOut when
        /// <paramref name="findOutput"/>, and the input (recording) device number from NameIn when
        /// <paramref name="findInput"/>. The talkback microphone is only looked for as an input
        /// (false, true), the ATM4 sound card only as an output (true, false).
        /// </summary>
        public void LocateDeviceIDs_2024(AudioDevice device, bool findOutput, bool findInput)
        {
            try
            {
                if (findOutput)
                {
                    for (int i = 0; i < WaveOut.DeviceCount; i++)
                    {
                        string productName = WaveOut.GetCapabilities(i).ProductName;
                        if (productName.IndexOf(device.NameOut, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            device.DeviceNumberOut = i;
                            device.OutputDevice = FindEndpoint(DataFlow.Render, productName);
                            break;
                        }
                    }
                }

                if (findInput)
                {
                    for (int i = 0; i < WaveIn.DeviceCount; i++)
                    {
                        string productName = WaveIn.GetCapabilities(i).ProductName;
                        if (productName.IndexOf(device.NameIn, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            device.DeviceNumberIn = i;
                            device.InputDevice = FindEndpoint(DataFlow.Capture, productName);
                            break;
                        }
                    }
                }
            }
            catch (DllNotFoundException e)
            {
                // No winmm (e.g. under Mono): there are no wave devices, so none is found.
                Debug.WriteLine("No sound devices: " + e.Message);
            }
            Debug.WriteLine(device.ToString());
        }

        private static MMDevice FindEndpoint(DataFlow flow, string productName)
        {
            MMDeviceEnumerator enumerator = new MMDeviceEnumerator();
            foreach (MMDevice endpoint in enumerator.EnumerateAudioEndPoints(flow, DeviceState.Active))
            {
                if (endpoint.FriendlyName.StartsWith(productName, StringComparison.OrdinalIgnoreCase))
                    return endpoint;
            }
            return null;
        }
    }
}
