// Stand-in for the speech card of a Quadetor audiometer (the card inside the USB device, not available here) and for
// the simulated patient's answers in the SISI test. The card's files come from the data file
// ("SpeechCard=id.txt:01,version.txt:10,WORDS1.WAV": text files with their contents, sound files by name); it opens,
// reads and "plays" them as Quadetor's USBForm asks (commands 70-81). Playing sends no sound: it reports playing for
// the play time that was set, then the end of playing. The level detection of the calibration (command 79) answers,
// after the play time, the level the data file gives the open sound file ("SpeechCardLevels=WORDS1.WAV:-25", tenths of
// a dB); a sound file without one, or no open sound file, answers the error bit.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UsbLibrary
{
    public partial class SimulatedAudiometer
    {
        /// <summary>Files on the speech card, by upper-case name; a text file holds its contents, a sound file null.</summary>
        readonly Dictionary<string, string> _cardFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly char[] _cardName = new char[12];
        string _openText = "", _openSound;
        readonly Dictionary<string, int> _cardLevels = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        int _playStart, _playTime, _playSerial;
        bool _playing;

        /// <summary>Smallest SISI increment (dB) the simulated patient notices on a tone he hears; 0: none.</summary>
        public int SisiBumpDb;

        /// <summary>Whether the data file gave the device a speech card.</summary>
        public bool HasSpeechCard { get { return _cardFiles.Count > 0; } }

        /// <summary>Data-file keys of the speech card and the SISI answers.</summary>
        void ReadCardKey(string key, string val)
        {
            if (key == "SisiBumpDb") SisiBumpDb = int.Parse(val, CultureInfo.InvariantCulture);
            if (key == "SpeechCardLevels")
                foreach (string entry in val.Split(','))
                {
                    string[] nameLevel = entry.Trim().Split(':');
                    _cardLevels[nameLevel[0].Trim()] = int.Parse(nameLevel[1], CultureInfo.InvariantCulture);
                }
            if (key != "SpeechCard") return;
            foreach (string entry in val.Split(','))
            {
                string[] nameText = entry.Trim().Split(new[] { ':' }, 2);
                _cardFiles[nameText[0].Trim()] = nameText.Length > 1 ? nameText[1].Trim() : null;
            }
        }

        /// <summary>Commands beyond the tone state: the SISI increment (5) and the speech card (70-81).</summary>
        void ReceiveMore(byte cmd, byte[] p)
        {
            switch (cmd)
            {
                case 5: // SISI: p[0] increment code (0: 1 dB, 1: 2 dB, 2: 5 dB), p[1] = 1 sends it
                    if (p[1] != 1) break;
                    int bump = p[0] == 2 ? 5 : p[0] + 1;
                    bool toneOn = (_control & 0x01) != 0;
                    if (_responseHeld) { _responseHeld = false; Send(Status(false)); }
                    if (toneOn && SisiBumpDb > 0 && bump >= SisiBumpDb && _freqIndex < FrequencyTable.Length &&
                        PatientHears((_control & 0x02) != 0, (_control & 0x20) != 0, FrequencyTable[_freqIndex], IndexToDb(_attIndex)))
                    {
                        _pendingResponse = _toneSerial;
                        Reply(PatientPress, ReactionTimeMs);
                    }
                    break;
                case 76: // first six characters of the file name
                case 77: // next six
                    if (!HasSpeechCard) break;
                    int at = cmd == 76 ? 0 : 6;
                    byte[] chars = { p[0], p[1], p[2], p[4], p[5], p[6] };
                    for (int i = 0; i < 6; i++) _cardName[at + i] = (char)chars[i];
                    break;
                case 78: // open the named file: a text file is read (bit 1), a missing file is an error (bit 0)
                    if (!HasSpeechCard) break;
                    string name = new string(_cardName).Trim('\0', ' ');
                    string text;
                    _openSound = null;
                    if (!_cardFiles.TryGetValue(name, out text)) Send(Legacy(78, 0x01, 0, 0));
                    else if (text != null) { _openText = text; Send(Legacy(78, 0x02, 0, 0)); }
                    else _openSound = name;
                    break;
                case 79: // level of the open sound file over the set play time; byte 3 bit 0: error
                    if (!HasSpeechCard) break;
                    int level;
                    if (_openSound == null || !_cardLevels.TryGetValue(_openSound, out level)) { Send(Legacy(79, 0, 0, 1)); break; }
                    short tenths = (short)level;
                    Reply(() => Legacy(79, (byte)(tenths & 0xFF), (byte)((tenths >> 8) & 0xFF), 0), Math.Max(1, _playTime));
                    break;
                case 81: // read the open text file (two characters)
                    if (!HasSpeechCard) break;
                    string two = (_openText + "  ").Substring(0, 2);
                    Send(Legacy(81, (byte)two[0], (byte)two[1], 0));
                    break;
                case 72: // start time (ms, 24 bits)
                    _playStart = p[0] | p[1] << 8 | p[2] << 16;
                    break;
                case 73: // play time (ms, 24 bits)
                    _playTime = p[0] | p[1] << 8 | p[2] << 16;
                    break;
                case 75: // play on the channels in p[0]; 0 stops
                    if (!HasSpeechCard) break;
                    int serial = ++_playSerial;
                    if (p[0] != 0)
                    {
                        _playing = true;
                        Send(Legacy(75, 1, 0, 0));
                        Reply(() => PlayEnd(serial), Math.Max(1, _playTime));
                    }
                    else if (_playing)
                    {
                        _playing = false;
                        Send(Legacy(75, 0, 0, 0));
                    }
                    break;
            }
        }

        /// <summary>End of playing, unless the card was stopped or started again meanwhile.</summary>
        byte[] PlayEnd(int serial)
        {
            if (serial != _playSerial || !_playing) return null;
            _playing = false;
            return Legacy(75, 0, 0, 0);
        }
    }
}
