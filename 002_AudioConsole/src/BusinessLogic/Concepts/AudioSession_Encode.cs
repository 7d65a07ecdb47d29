/*
 * Serializes the session into two byte blobs through BlobWriter. The public blob holds the tone
 * families in a fixed order, then the speech families, then two notes blocks and the four tone
 * averages; a Noah export with speech disabled writes empty speech audiograms instead. The private
 * blob holds fixed-width text fields, QuickSIN tests, Weber, Zenrefen and a string of speech
 * material IDs. ParseData reads both blobs back field by field, so the write order must match it
 * exactly. Encoding also removes unused QuickSIN tests and lists from the live session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.BusinessLogic.Concepts
{
    public partial class AudioSession
    {
        #region Encode Session Data //

        /// <summary>
        /// Plain encode, without the Noah handling of speech audiograms.
        /// </summary>
        public void EncodeData()
        {
            EncodeData(false);
        }

        /// <summary>
        /// Writes the public block (_data) and the private block (_privateData). The write order
        /// must match ParseData exactly; any change shifts every field after it. Errors are traced,
        /// shown in a message box and thrown on, so that no caller stores the earlier buffers.
        /// </summary>
        public void EncodeData(bool noah)
        {
            try
            {
                // Audiogram data
                MemoryStream msWR1 = new MemoryStream();

                BlobWriter bwWR1 = new BlobWriter(msWR1);

                // Tone families in the order ParseData expects: pure-tone, MCL, UCL, ABLB,
                // Stenger, DLI, DLF, SISI, Decay.
                for (int i = 0; i < this._pureToneAudiogramTests.Length; i++)
                    this._pureToneAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._MCLAudiogramTests.Length; i++)
                    this._MCLAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._UCLAudiogramTests.Length; i++)
                    this._UCLAudiogramTests[i].Encode(bwWR1);

                for (int i = 0; i < this._ABLBAudiogramTests.Length; i++)
                    this._ABLBAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._StengerAudiogramTests.Length; i++)
                    this._StengerAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._DLIAudiogramTests.Length; i++)
                    this._DLIAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._DLFAudiogramTests.Length; i++)
                    this._DLFAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._SISIAudiogramTests.Length; i++)
                    this._SISIAudiogramTests[i].Encode(bwWR1);
                for (int i = 0; i < this._DecayAudiogramTests.Length; i++)
                    this._DecayAudiogramTests[i].Encode(bwWR1);

                // For a Noah export with speech audiograms disabled, each speech slot is written
                // as a newly built empty audiogram, with the same constructor arguments and
                // unaided curve type as InitObjects. The slot count stays the same, and the
                // session's own speech audiograms are left untouched.
                if (noah && SetupManager.GetInstance.QuadetorNoahModuleSettings.DisableSpeechAudiograms == 1)
                {
                    SpeechAudiogram[] _noah_WR1 = new SpeechAudiogram[this._WR1.Length];
                    this._WR1.CopyTo(_noah_WR1, 0);
                    for (int i = 0; i < _noah_WR1.Length; i++)
                    {
                        _noah_WR1[i] = new SpeechAudiogram(24, "WR1SpeechAudiogram");
                        _noah_WR1[i].MeasCond.CurveType = CurveType.WR1_UnAided;
                        _noah_WR1[i].Encode(bwWR1);
                    }
                    SpeechAudiogram[] _noah_WR2 = new SpeechAudiogram[this._WR2.Length];
                    this._WR2.CopyTo(_noah_WR2, 0);
                    for (int i = 0; i < _noah_WR2.Length; i++)
                    {
                        _noah_WR2[i] = new SpeechAudiogram(24, "WR2SpeechAudiogram");
                        _noah_WR2[i].MeasCond.CurveType = CurveType.WR2_UnAided;
                        _noah_WR2[i].Encode(bwWR1);
                    }
                    SpeechAudiogram[] _noah_MCL = new SpeechAudiogram[this._MCL.Length];
                    this._MCL.CopyTo(_noah_MCL, 0);
                    for (int i = 0; i < _noah_MCL.Length; i++)
                    {
                        _noah_MCL[i] = new SpeechAudiogram(1, "MCLSpeechAudiogram");
                        _noah_MCL[i].MeasCond.CurveType = CurveType.MCL_UnAided;
                        _noah_MCL[i].Encode(bwWR1);
                    }
                    SpeechAudiogram[] _noah_UCL = new SpeechAudiogram[this._UCL.Length];
                    this._UCL.CopyTo(_noah_UCL, 0);
                    for (int i = 0; i < _noah_UCL.Length; i++)
                    {
                        _noah_UCL[i] = new SpeechAudiogram(1, "UCLSpeechAudiogram");
                        _noah_UCL[i].MeasCond.CurveType = CurveType.UCL_UnAided;
                        _noah_UCL[i].Encode(bwWR1);
                    }
                }
                else
                {
                    // WR2 is written before WR1, the order ParseData reads them in.
                    for (int i = 0; i < this._WR2.Length; i++)
                        this._WR2[i].Encode(bwWR1);
                    for (int i = 0; i < this._WR1.Length; i++)
                        this._WR1[i].Encode(bwWR1);
                    for (int i = 0; i < this._MCL.Length; i++)
                        this._MCL[i].Encode(bwWR1);
                    for (int i = 0; i < this._UCL.Length; i++)
                        this._UCL[i].Encode(bwWR1);
                }

                // ParseData skips these notes and averages by fixed byte counts instead of reading
                // them, so their encoded size must not change.
                EncodeToneMeasurementNotes(bwWR1, this._toneMeasurementNotes);
                EncodeToneMeasurementNotes(bwWR1, this._speechNotes);

                bwWR1.Write(this._toneAvgCalcValues.LeftEar1);
                bwWR1.Write(this._toneAvgCalcValues.LeftEar2);
                bwWR1.Write(this._toneAvgCalcValues.RightEar1);
                bwWR1.Write(this._toneAvgCalcValues.RightEar2);

                bwWR1.Dispose();
                // _data becomes exactly the bytes written; MemoryStream.ToArray works even if
                // disposing the writer closed the stream.
                this._data = msWR1.ToArray();
                msWR1.Dispose();

                // Private data
                MemoryStream msWR2 = new MemoryStream();

                BlobWriter bwWR2 = new BlobWriter(msWR2);

                // Fixed widths of 100, 100, 100 and 1000 characters. ParseData reads the same
                // widths and trims the NUL padding.
                bwWR2.WriteStringWChars(this.TestMethod, 100);
                bwWR2.WriteStringWChars(this.Department, 100);
                bwWR2.WriteStringWChars(this.FirmSchool, 100);
                bwWR2.WriteStringWChars(this.Notes, 1000);

                // The remaining sections follow in this order, which ParseData's length checks
                // also assume: QuickSIN, Weber, Zenrefen, speech material.
                EncodeQuickSINTests(bwWR2);
                EncodeWeberTest(bwWR2);
                EncodeZenrefenTest(bwWR2);
                EncodeSpeechMaterial(bwWR2);

                bwWR2.Dispose();
                this._privateData = msWR2.ToArray();
                msWR2.Dispose();
                
            }
            catch (Exception ee)
            {
                Trace.WriteLine(ee);
                System.Windows.Forms.MessageBox.Show(ee.ToString());
                throw;
            }
        }

        /// <summary>
        /// Builds a 96-character string of two-digit material IDs: 12 slots for each of WR1, WR2,
        /// MCL and UCL, in that order. ID 7 becomes "07", ID 15 becomes "15", and a slot without
        /// material becomes "00". ParseSpeechMaterial reads the same order, which differs from the
        /// order the speech audiograms take in _data.
        /// </summary>
        private void EncodeSpeechMaterial(BlobWriter bw)
        {
            List<SpeechAudiogram[]> speechAudiograms = new List<SpeechAudiogram[]>();

            speechAudiograms.Add(_WR1);
            speechAudiograms.Add(_WR2);
            speechAudiograms.Add(_MCL);
            speechAudiograms.Add(_UCL);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string withPrecedingZeroes = string.Empty;
            foreach (SpeechAudiogram[] speechAudiogram in speechAudiograms)
            {
                for (int i = 0; i < 12; i++)
                {
                    if (speechAudiogram[i].SpeechMaterial == null)
                        withPrecedingZeroes = "00";
                    else
                    {
                        if (speechAudiogram[i].SpeechMaterial.SpeechMaterialID < 10)
                            withPrecedingZeroes = "0";
                        else
                            withPrecedingZeroes = string.Empty;
                        withPrecedingZeroes = withPrecedingZeroes + speechAudiogram[i].SpeechMaterial.SpeechMaterialID;
                    }
                    sb.Append(withPrecedingZeroes);
                }
            }
            bw.WriteStringWChars(sb.ToString(), 96);
        }

        /// <summary>
        /// Each field is a length value followed by a fixed-width text field. The widths are part
        /// of the byte count ParseData skips for each notes block.
        /// </summary>
        private void EncodeToneMeasurementNotes(BlobWriter bw, NoahMeasurementNotes toneMeasurementNotes)
        {
            bw.Write(toneMeasurementNotes.LenMakeModel);
            bw.WriteStringWChars(toneMeasurementNotes.MakeModel, 41);
            bw.Write(toneMeasurementNotes.LenSerialNo);
            bw.WriteStringWChars(toneMeasurementNotes.SerialNo, 41);
            bw.Write(toneMeasurementNotes.DateOfLastCalibration.LenDateAndTime);
            bw.WriteStringWChars(toneMeasurementNotes.DateOfLastCalibration.DateTime.ToString(), 25);
            bw.Write(toneMeasurementNotes.DateOfLastCalibration.LenTimeDifferential);
            bw.WriteStringWChars(toneMeasurementNotes.DateOfLastCalibration.TimeDifferential, 7);
            bw.Write(toneMeasurementNotes.LenTestMethod);
            bw.WriteStringWChars(toneMeasurementNotes.TestMethod, 41);
            bw.Write(toneMeasurementNotes.LenTestReliability);
            bw.WriteStringWChars(toneMeasurementNotes.TestReliability, 41);
        }

        /// <summary>
        /// Writes exactly 20 tests, each with exactly 20 lists of 6 sentences, padding with blank
        /// objects. More than 20 tests or lists make CopyTo throw ArgumentException, which
        /// EncodeData traces, shows and rethrows.
        /// </summary>
        private void EncodeQuickSINTests(BlobWriter bw)
        {
            QuickSINTest[] qst = new QuickSINTest[20];
            for (int i = 0; i < qst.Length; i++)
            {
                qst[i] = new QuickSINTest("");
            }
            // Tests with ear index NA are removed from the session's own list here, not from a
            // copy.
            _quickSINTests.RemoveAll(qsT => qsT.EarIndex == (short)NoiseTestType.NA);
            _quickSINTests.ToArray().CopyTo(qst, 0);
            for (int currQsT = 0; currQsT < qst.Length; currQsT++)
            {
                bw.Write(qst[currQsT].EarIndex);
                bw.Write(qst[currQsT].SignalOutput);
                bw.Write(qst[currQsT].PresentationLevel);

                bw.WriteStringWChars(qst[currQsT].FriendlyName, 10);
                bw.WriteStringWChars(qst[currQsT].Note, 260);

                QuickSINList[] qsl = new QuickSINList[20];
                for (int i = 0; i < qsl.Length; i++)
                {
                    qsl[i] = new QuickSINList(new QuickSINMaterialList());
                }
                // Lists named "List  " are likewise removed from each live test before padding.
                qst[currQsT].QuickSINLists.RemoveAll(ql => ql.FriendlyName == "List  ");
                qst[currQsT].QuickSINLists.ToArray().CopyTo(qsl, 0);
                for (int currQsL = 0; currQsL < qsl.Length; currQsL++)
                {
                    bw.WriteStringWChars(qsl[currQsL].QSMaterialList.Listnumber, 10);
                    bw.Write(qsl[currQsL].QSMaterialList.TrackID);
                    // Booleans are written as shorts, 1 or 0; ParseQuickSINTests reads only 1 back
                    // as true.
                    if (qsl[currQsL].Practice)
                        bw.Write((short)1);
                    else
                        bw.Write((short)0);

                    QuickSINSentence[] qsSen = new QuickSINSentence[6];
                    qsl[currQsL].QuickSINSentences.CopyTo(qsSen, 0);
                    for (int currSen = 0; currSen < qsSen.Length; currSen++)
                    {
                        for (int currKeyword = 0; currKeyword < qsSen[currSen].Keywords.Length; currKeyword++)
                        {
                            if (qsSen[currSen].Keywords[currKeyword])
                                bw.Write((short)1);
                            else
                                bw.Write((short)0);
                        }
                    }
                }

            }
        }

        private void EncodeWeberTest(BlobWriter bw)
        {
            _weberAudiogram.EncodeAudioPointCurve(bw);
        }

        private void EncodeZenrefenTest(BlobWriter bw)
        {
            _zenrefenTest.EncodeZenrefenTest(bw);
        }
        #endregion
    }
}
