/*
 * Decodes a binary audiogram blob into an AudioSession. It reads up to 18 fixed-layout slots in
 * sequence, each a 48-byte header followed by 10-byte points, through one shared _cursor that the
 * Get*AndIncrementCursor helpers advance. ParseHeader and ParseCurve fill _audiogramData, and
 * ParseHeader sets it to null when a header no longer fits. ParseAudioSession then maps each
 * decoded slot, by index, onto the session's pure-tone, MCL or UCL test chosen by its first curve
 * type, copying measurement conditions and points. Exceptions are swallowed, so a partly filled
 * session is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.BusinessLogic
{
    internal class AudiogramBlobParser
    {
        #region Private Fields

        /// <summary>
        /// 48 = 12 channel-1 bytes + 4 skipped bytes + 12 channel-2 bytes + 19 skipped bytes + 1
        /// point-count byte. This matches exactly what ParseHeader reads.
        /// </summary>
        private const short HEADER_LENGTH = 48;
        /// <summary>
        /// The undefined marker of a single-byte field, as a signed byte (0x81). Such a byte is
        /// read as -32767, the undefined value of the decoded fields.
        /// </summary>
        private const short UNDEF_CHAR = -127;
        /// <summary>
        /// Decoded slots in blob order. The same list is reused, and cleared, on every
        /// ParseAudioSession call.
        /// </summary>
        private List<AudiogramData> _audiograms;
        private AudiogramData _audiogramData;
        private DebugAGBLOBParser _debugWindow;
        /// <summary>
        /// Byte offset of the next unread byte in the current blob. Every read helper shares it,
        /// and it only moves forward.
        /// </summary>
        private int _cursor;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// In debug mode, a window is created and shown right away, and each decoded slot's text
        /// dump is appended to it during parsing.
        /// </summary>
        public AudiogramBlobParser(bool debug)
        {
            if (debug)
            {
                _debugWindow = new DebugAGBLOBParser();
                _debugWindow.Show();
            }

            _audiograms = new List<AudiogramData>();
            _cursor = 0;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// For an empty array, the fresh session is returned untouched. A null array throws inside
        /// the try, and the catch also returns the fresh session.
        /// </summary>
        public AudioSession ParseAudioSession(Byte[] data)
        {
            AudioSession audSession = new AudioSession();
            // The cursor and _audiograms are reset here, so index i lines up with this blob's
            // slots on every call.
            _cursor = 0;
            _audiograms.Clear();
            try
            {
                if (data.Length > 0)
                {
                    // When a header does not fit, the cursor does not move, so every later slot
                    // fails too. The list then holds only a leading run of slots, and index i
                    // still matches slot i. For example, a 100-byte blob whose slot 0 has 5 points
                    // ends at cursor 98 (48 + 50). Slot 1 then needs 48 bytes but finds only 2, so
                    // it and slots 2 to 17 are dropped.
                    for (int i = 0; i < 18; i++)
                    {
                        _audiogramData = new AudiogramData();
                        ParseHeader(data);
                        ParseCurve(data);
                        if (_audiogramData != null)
                            _audiograms.Add(_audiogramData);
                    }

                    for (int i = 0; i < _audiograms.Count; i++)
                    {
                        PureToneAudiogram pta = null;

                        if (_debugWindow != null)
                            _debugWindow.AddToDebugText(_audiograms[i].ToString());

                        // The first curve type picks the target collection, and slot i fills entry
                        // i of it. Any other curve type leaves pta null, and the slot is skipped.
                        if (_audiograms[i].CurveType1 == CurveType.HL_UnAided)
                            pta = audSession.PureToneAudiogramTests[i];
                        else if (_audiograms[i].CurveType1 == CurveType.MCL_UnAided)
                            pta = audSession.MCLAudiogramTests[i];
                        else if (_audiograms[i].CurveType1 == CurveType.UCL_UnAided)
                            pta = audSession.UCLAudiogramTests[i];

                        if (pta != null)
                        {
                            pta.MeasCond.CurveType = _audiograms[i].CurveType1;
                            pta.MeasCond.SignalType1 = _audiograms[i].SignalType1;
                            pta.MeasCond.WarbleModFreq1 = _audiograms[i].WarbMoFreq1;
                            pta.MeasCond.WarbleModSize1 = _audiograms[i].WarbModSize1;
                            pta.MeasCond.AUXParm1 = _audiograms[i].AuxParm1;
                            pta.MeasCond.SignalOutput1 = _audiograms[i].SignalOutput1;
                            pta.MeasCond.PresentType1 = _audiograms[i].PresentType1;
                            pta.MeasCond.PulseModFreq1 = _audiograms[i].PulsModFreq1;
                            pta.MeasCond.PulseDutyCycle1 = _audiograms[i].PulseDutyCyc1;
                            pta.MeasCond.AMModSize1 = _audiograms[i].AmModSize1;
                            pta.MeasCond.FMModSize1 = _audiograms[i].FmModSize1;
                            pta.MeasCond.TransType1 = _audiograms[i].TransType1;
                            pta.MeasCond.SignalType2 = _audiograms[i].SignalType2;
                            pta.MeasCond.WarbleModFreq2 = _audiograms[i].WarbMoFreq2;
                            pta.MeasCond.WarbleModSize2 = _audiograms[i].WarbModSize2;
                            pta.MeasCond.AUXParm2 = _audiograms[i].AuxParm2;
                            pta.MeasCond.SignalOutput2 = _audiograms[i].SignalOutput2;
                            pta.MeasCond.PresentType2 = _audiograms[i].PresentType2;
                            pta.MeasCond.PulseModFreq2 = _audiograms[i].PulsModFreq2;
                            pta.MeasCond.PulseDutyCycle2 = _audiograms[i].PulseDutyCyc2;
                            pta.MeasCond.AMModSize2 = _audiograms[i].AmModSize2;
                            pta.MeasCond.FMModSize2 = _audiograms[i].FmModSize2;
                            pta.MeasCond.TransType2 = _audiograms[i].TransType2;
                        
                            if (pta.MeasCond.CurveType != CurveType.NoCurve)
                            {

                                // Copies point j into pta.Curve[j] for j up to NumberOfPoints.
                                // Null entries, left when the point bytes did not fit, leave that
                                // curve entry as it was.
                                for (int j = 0; j < _audiograms[i].NumberOfPoints; j++)
                                {
                                    if (_audiograms[i].AudioPoints[j] != null)
                                    {
                                        pta.Curve[j].Freq1 = _audiograms[i].AudioPoints[j].Freq1;
                                        pta.Curve[j].Intensity1 = _audiograms[i].AudioPoints[j].Intensity1;
                                        pta.Curve[j].Freq2 = _audiograms[i].AudioPoints[j].Freq2;
                                        pta.Curve[j].Intensity2 = _audiograms[i].AudioPoints[j].Intensity2;
                                        pta.Curve[j].MaskingEnabled = (pta.Curve[j].Intensity2 != -32767); // -32767 no masking
                                        pta.Curve[j].Status = _audiograms[i].AudioPoints[j].Status;
                                    }
                                }
                            }

                            // Set whether or not any points were copied.
                            pta.IsInitialized = true;

                            // Writes pta back to the same index it was read from.
                            if (_audiograms[i].CurveType1 == CurveType.HL_UnAided)
                                audSession.PureToneAudiogramTests[i] = pta;
                            else if (_audiograms[i].CurveType1 == CurveType.MCL_UnAided)
                                audSession.MCLAudiogramTests[i] = pta;
                            else if (_audiograms[i].CurveType1 == CurveType.UCL_UnAided)
                                audSession.UCLAudiogramTests[i] = pta;
                
                            // Runs once for each mapped slot, inside the loop, not once after all
                            // slots.
                            audSession.EncodeData();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clears the working slot whether or not parsing failed. The decoded slots stay in
                // _audiograms until the next call clears them.
                _audiogramData = null;
            }

            return audSession;
        }

        #endregion Public Methods

 
        #region Private Methods

        /// <summary>
        /// Reads only when all 48 header bytes remain after the cursor, and on success advances it
        /// by exactly 48. Otherwise it nulls _audiogramData and leaves the cursor where it was.
        /// </summary>
        private void ParseHeader(Byte[] data)
        {
            if (DataExists(data, HEADER_LENGTH))
            {                
                _audiogramData.SignalType1 = (SignalType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.WarbMoFreq1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.WarbModSize1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.AuxParm1 = (AuxiliaryParameter_Type)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.SignalOutput1 = (SignalOutput)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PresentType1 = (PresentType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PulsModFreq1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PulseDutyCyc1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.AmModSize1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.FmModSize1 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.TransType1 = (TransType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.CurveType1 = (CurveType)GetSingleByteShortAndIncrementCursor(data);

                // Skips the 4 bytes between the channel-1 and channel-2 groups without decoding
                // them.
                _cursor += 4;

                _audiogramData.SignalType2 = (SignalType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.WarbMoFreq2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.WarbModSize2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.AuxParm2 = (AuxiliaryParameter_Type)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.SignalOutput2 = (SignalOutput)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PresentType2 = (PresentType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PulsModFreq2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.PulseDutyCyc2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.AmModSize2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.FmModSize2 = GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.TransType2 = (TransType)GetSingleByteShortAndIncrementCursor(data);
                _audiogramData.CurveType2 = (CurveType)GetSingleByteShortAndIncrementCursor(data);

                // Skips 19 undecoded bytes, so the point count is the 48th and last header byte.
                _cursor += 19;

                _audiogramData.NumberOfPoints = GetSingleByteShortAndIncrementCursor(data);
            }
            else
                _audiogramData = null;
        }

        /// <summary>
        /// Allocates AudioPoints before checking that the point bytes fit, so if they do not, the
        /// array holds only nulls and the cursor does not move. Each point takes 10 bytes: four
        /// little-endian shorts (8 bytes), one status byte, and one skipped byte. For example, 3
        /// points need 30 bytes.
        /// </summary>
        private void ParseCurve(Byte[] data)
        {
            if (_audiogramData != null)
            {
                int numberOfPoints = _audiogramData.NumberOfPoints;
                int dataLength = numberOfPoints * 10;

                _audiogramData.AudioPoints = new AudiogramPointData[numberOfPoints];

                if (numberOfPoints > 0 && DataExists(data,  dataLength))
                {
                    for (int i = 0; i < numberOfPoints; i++)
                    {
                        AudiogramPointData pointData = new AudiogramPointData();
                        pointData.Freq1 = GetDualByteShortAndIncrementCursor(data);
                        pointData.Intensity1 = GetDualByteShortAndIncrementCursor(data);
                        pointData.Freq2 = GetDualByteShortAndIncrementCursor(data);
                        pointData.Intensity2 = GetDualByteShortAndIncrementCursor(data);
                        pointData.Status = (AudioPointStatus)GetSingleByteShortAndIncrementCursor(data);

                        _audiogramData.AudioPoints[i] = pointData;

                        _cursor++;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the bytes left after the cursor with the bytes needed. An exact fit passes. For
        /// example, length 100 at cursor 98 leaves 2, so a 48-byte request fails.
        /// </summary>
        private bool DataExists(Byte[] data, int dataLength)
        {
            int unread = data.Length - _cursor;

            return (dataLength <= unread);
        }

        /// <summary>
        /// Widens one unsigned byte (0..255) to a short, the undefined marker to -32767, and moves
        /// the cursor forward by 1.
        /// </summary>
        private short GetSingleByteShortAndIncrementCursor(Byte[] data)
        {
            // The marker test runs on the signed view of the byte, so only 0x81 maps to -32767.
            // 0xFF is -1 as sbyte, so it still returns 255.
            short temp = (sbyte)data[_cursor] != UNDEF_CHAR ? Convert.ToInt16(data[_cursor]) : (short)-32767; 
            _cursor++;
            return temp;
        }

        private short GetDualByteShortAndIncrementCursor(Byte[] data)
        {
            // Little-endian: the first byte is low and the second high. Bytes E8 03 give 1000, and
            // bytes 01 80 give 0x8001, which is -32767 as a short.
            short temp = (short)((data[_cursor + 1] << 8) | (data[_cursor]));
            _cursor += 2;
            return temp;
        }

        #endregion Private Methods

        #region AudiogramData

        /// <summary>
        /// One decoded slot. Its two channel groups follow the header's byte order, followed by the
        /// point count and the points.
        /// </summary>
        private class AudiogramData
        {
            #region Private Fields
      
            private SignalType _signalType1;
            private short _warbMoFreq1;
            private short _warbModSize1;
            private AuxiliaryParameter_Type _auxParm1;
            private SignalOutput _signalOutput1;
            private PresentType _presentType1;
            private short _pulsModFreq1;
            private short _pulseDutyCyc1;
            private short _amModSize1;
            private short _fmModSize1;
            private TransType _transType1;
            private CurveType _curveType1;

            private SignalType _signalType2;
            private short _warbMoFreq2;
            private short _warbModSize2;
            private AuxiliaryParameter_Type _auxParm2;
            private SignalOutput _signalOutput2;
            private PresentType _presentType2;
            private short _pulsModFreq2;
            private short _pulseDutyCyc2;
            private short _amModSize2;
            private short _fmModSize2;
            private TransType _transType2;
            private CurveType _curveType2;

            private short _numberOfPoints;
            private AudiogramPointData[] _audioPoints;
        
            #endregion Private Fields

            #region Public Properties

            public SignalType SignalType1
            {
                get { return _signalType1; }
                set { _signalType1 = value; }
            }

            public short WarbMoFreq1
            {
                get { return _warbMoFreq1; }
                set { _warbMoFreq1 = value; }
            }

            public short WarbModSize1
            {
                get { return _warbModSize1; }
                set { _warbModSize1 = value; }
            }

            public AuxiliaryParameter_Type AuxParm1
            {
                get { return _auxParm1; }
                set { _auxParm1 = value; }
            }

            public SignalOutput SignalOutput1
            {
                get { return _signalOutput1; }
                set { _signalOutput1 = value; }
            }

            public PresentType PresentType1
            {
                get { return _presentType1; }
                set { _presentType1 = value; }
            }

            public short PulsModFreq1
            {
                get { return _pulsModFreq1; }
                set { _pulsModFreq1 = value; }
            }

            public short PulseDutyCyc1
            {
                get { return _pulseDutyCyc1; }
                set { _pulseDutyCyc1 = value; }
            }

            public short AmModSize1
            {
                get { return _amModSize1; }
                set { _amModSize1 = value; }
            }

            public short FmModSize1
            {
                get { return _fmModSize1; }
                set { _fmModSize1 = value; }
            }

            public TransType TransType1
            {
                get { return _transType1; }
                set { _transType1 = value; }
            }

            public CurveType CurveType1
            {
                get { return _curveType1; }
                set { _curveType1 = value; }
            }

            public SignalType SignalType2
            {
                get { return _signalType2; }
                set { _signalType2 = value; }
            }

            public short WarbMoFreq2
            {
                get { return _warbMoFreq2; }
                set { _warbMoFreq2 = value; }
            }

            public short WarbModSize2
            {
                get { return _warbModSize2; }
                set { _warbModSize2 = value; }
            }

            public AuxiliaryParameter_Type AuxParm2
            {
                get { return _auxParm2; }
                set { _auxParm2 = value; }
            }

            public SignalOutput SignalOutput2
            {
                get { return _signalOutput2; }
                set { _signalOutput2 = value; }
            }

            public PresentType PresentType2
            {
                get { return _presentType2; }
                set { _presentType2 = value; }
            }

            public short PulsModFreq2
            {
                get { return _pulsModFreq2; }
                set { _pulsModFreq2 = value; }
            }

            public short PulseDutyCyc2
            {
                get { return _pulseDutyCyc2; }
                set { _pulseDutyCyc2 = value; }
            }

            public short AmModSize2
            {
                get { return _amModSize2; }
                set { _amModSize2 = value; }
            }

            public short FmModSize2
            {
                get { return _fmModSize2; }
                set { _fmModSize2 = value; }
            }

            public TransType TransType2
            {
                get { return _transType2; }
                set { _transType2 = value; }
            }

            public CurveType CurveType2
            {
                get { return _curveType2; }
                set { _curveType2 = value; }
            }

            public short NumberOfPoints
            {
                get { return _numberOfPoints; }
                set { _numberOfPoints = value; }
            }

            public AudiogramPointData[] AudioPoints
            {
                get { return _audioPoints; }
                set { _audioPoints = value; }
            }

            #endregion Public Properties

            /// <summary>
            /// Dumps every header field in header order, with enums as their numeric values, then
            /// appends each point's own dump.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(string.Format("SignalType1: {0}", (int)SignalType1));
                sb.AppendLine(string.Format("WarbMoFreq1: {0}", WarbMoFreq1));
                sb.AppendLine(string.Format("WarbModSize1: {0}", WarbModSize1));
                sb.AppendLine(string.Format("AuxParm1: {0}", (int)AuxParm1));
                sb.AppendLine(string.Format("SignalOutput1: {0}", (int)SignalOutput1));
                sb.AppendLine(string.Format("PresentType1: {0}", (int)PresentType1));
                sb.AppendLine(string.Format("PulsModFreq1: {0}", PulsModFreq1));
                sb.AppendLine(string.Format("PulseDutyCyc1: {0}", PulseDutyCyc1));
                sb.AppendLine(string.Format("AmModSize1: {0}", AmModSize1));
                sb.AppendLine(string.Format("FmModSize1: {0}", FmModSize1));
                sb.AppendLine(string.Format("TransType1: {0}", (int)TransType1));
                sb.AppendLine(string.Format("CurveType1: {0}", (int)CurveType1));

                sb.AppendLine(string.Format("SignalType2: {0}", (int)SignalType2));
                sb.AppendLine(string.Format("WarbMoFreq2: {0}", WarbMoFreq2));
                sb.AppendLine(string.Format("WarbModSize2: {0}", WarbModSize2));
                sb.AppendLine(string.Format("AuxParm2: {0}", (int)AuxParm2));
                sb.AppendLine(string.Format("SignalOutput2: {0}", (int)SignalOutput2));
                sb.AppendLine(string.Format("PresentType2: {0}", (int)PresentType2));
                sb.AppendLine(string.Format("PulsModFreq2: {0}", PulsModFreq2));
                sb.AppendLine(string.Format("PulseDutyCyc2: {0}", PulseDutyCyc2));
                sb.AppendLine(string.Format("AmModSize2: {0}", AmModSize2));
                sb.AppendLine(string.Format("FmModSize2: {0}", FmModSize2));
                sb.AppendLine(string.Format("TransType2: {0}", (int)TransType2));
                sb.AppendLine(string.Format("CurveType2: {0}", (int)CurveType2));

                sb.AppendLine(string.Format("NumberOfPoints: {0}", NumberOfPoints));
                sb.AppendLine();

                foreach(AudiogramPointData pointData in _audioPoints)
                   sb.Append(pointData.ToString());

                sb.AppendLine();

                return sb.ToString();
            }
        }
        #endregion AudiogramData

        #region AudiogramPointData

        /// <summary>
        /// One decoded curve point: two frequency and intensity pairs read as little-endian shorts,
        /// plus a status byte.
        /// </summary>
        private class AudiogramPointData
        {
            #region Private Fields

            private short _freq1;
            private short _intensity1;
            private short _freq2;
            private short _intensity2;
            private AudioPointStatus _status;

            #endregion Private Fields

            #region Public Properties

            public short Freq1
            {
                get { return _freq1; }
                set { _freq1 = value; }
            }

            public short Intensity1
            {
                get { return _intensity1; }
                set { _intensity1 = value; }
            }

            public short Freq2
            {
                get { return _freq2; }
                set { _freq2 = value; }
            }

            public short Intensity2
            {
                get { return _intensity2; }
                set { _intensity2 = value; }
            }

            public AudioPointStatus Status
            {
                get { return _status; }
                set { _status = value; }
            }

            #endregion Public Properties

            /// <summary>
            /// Produces a block headed "POINT:" followed by a blank line. AudiogramData.ToString
            /// appends these blocks one after another.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("POINT:");
                sb.AppendLine();
                sb.AppendLine(string.Format("Freq1: {0}", Freq1));
                sb.AppendLine(string.Format("Intensity1: {0}", Intensity1));
                sb.AppendLine(string.Format("Freq2: {0}", Freq2));
                sb.AppendLine(string.Format("Intensity2: {0}", Intensity2));
                sb.AppendLine(string.Format("Status: {0}", (int)Status));
                sb.AppendLine();

                return sb.ToString();
            }
        }
        #endregion AudiogramPointData
    }
}
