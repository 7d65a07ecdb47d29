/*
 * Restores the session from the two blobs EncodeData writes, reading fields in the same order.
 * Tone families are parsed only when the public blob is long enough and old-speech mode is off,
 * while the speech families are always read, with aided curve types restored from the measurement
 * condition. The private blob is read only on request and when long enough, and its later sections
 * are gated by further length checks. Helpers at the end translate old status codes and old
 * audiogram type names into the current model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.BusinessLogic.Concepts
{
    public partial class AudioSession
    {
        #region PARSE // 

        /// <summary>
        /// Returns false on any exception and true otherwise. Objects parsed before a failure keep
        /// their new contents, so a false result can leave the session partly updated.
        /// </summary>
        public bool ParseData(bool parsePrivate)
        {
            try
            {
                MemoryStream msWR1 = new MemoryStream(_data);

                BlobReader brWR1 = new BlobReader(msWR1);

                // A shorter blob or old-speech mode skips every tone family, so reading starts at
                // the speech audiograms.
                if (!this.OnlyParseOldSpeechSession && brWR1.BaseStream.Length >= 36128)
                {
                    for (int i = 0; i < this._pureToneAudiogramTests.Length; i++)
                    {
                        this._pureToneAudiogramTests[i].Parse(brWR1);
                        // Only slots that come back with data are marked initialized; empty ones
                        // keep their earlier flag.
                        if (this._pureToneAudiogramTests[i].HasData)
                            this._pureToneAudiogramTests[i].IsInitialized = true;
                    }
                    for (int i = 0; i < this._MCLAudiogramTests.Length; i++)
                    {
                        this._MCLAudiogramTests[i].Parse(brWR1);
                        if (this._MCLAudiogramTests[i].HasData)
                            this._MCLAudiogramTests[i].IsInitialized = true;
                    }
                    for (int i = 0; i < this._UCLAudiogramTests.Length; i++)
                    {
                        this._UCLAudiogramTests[i].Parse(brWR1);
                        if (this._UCLAudiogramTests[i].HasData)
                            this._UCLAudiogramTests[i].IsInitialized = true;
                    }

                    for (int i = 0; i < this._ABLBAudiogramTests.Length; i++)
                        this._ABLBAudiogramTests[i].Parse(brWR1);
                    for (int i = 0; i < this._StengerAudiogramTests.Length; i++)
                        this._StengerAudiogramTests[i].Parse(brWR1);
                    for (int i = 0; i < this._DLIAudiogramTests.Length; i++)
                        this._DLIAudiogramTests[i].Parse(brWR1);
                    for (int i = 0; i < this._DLFAudiogramTests.Length; i++)
                        this._DLFAudiogramTests[i].Parse(brWR1);
                    for (int i = 0; i < this._SISIAudiogramTests.Length; i++)
                        this._SISIAudiogramTests[i].Parse(brWR1);
                    for (int i = 0; i < this._DecayAudiogramTests.Length; i++)
                        this._DecayAudiogramTests[i].Parse(brWR1);
                }


                // Speech families are read WR2 first, matching EncodeData. Any slot with data sets
                // HasSpeechDataProp regardless of channel count; ParseSpeechMaterial recomputes
                // the flag when the private blob is parsed far enough.
                for (int i = 0; i < this._WR2.Length; i++)
                {
                    this._WR2[i].Parse(brWR1);
                    if (this._WR2[i].HasData)
                    {
                        this.HasSpeechDataProp = true;
                        this._WR2[i].IsInitialized = true;

                        // An Aided1 or Aided2 condition switches the slot to the aided curve type,
                        // which GetSpeechAudiogramArray maps to the same family array.
                        if (_WR2[i].MeasCond.Condition1 == HiCondition.Aided1 || _WR2[i].MeasCond.Condition1 == HiCondition.Aided2)
                            _WR2[i].MeasCond.CurveType = CurveType.WR2_Aided;
                    }
                }
                for (int i = 0; i < this._WR1.Length; i++)
                {
                    this._WR1[i].Parse(brWR1);
                    if (this._WR1[i].HasData)
                    {
                        this.HasSpeechDataProp = true;
                        this._WR1[i].IsInitialized = true;

                        if (_WR1[i].MeasCond.Condition1 == HiCondition.Aided1 || _WR1[i].MeasCond.Condition1 == HiCondition.Aided2)
                            _WR1[i].MeasCond.CurveType = CurveType.WR1_Aided;
                    }
                }
                for (int i = 0; i < this._MCL.Length; i++)
                {
                    this._MCL[i].Parse(brWR1);
                    if (this._MCL[i].HasData)
                    {
                        this.HasSpeechDataProp = true;
                        this._MCL[i].IsInitialized = true;

                        if (_MCL[i].MeasCond.Condition1 == HiCondition.Aided1 || _MCL[i].MeasCond.Condition1 == HiCondition.Aided2)
                            _MCL[i].MeasCond.CurveType = CurveType.MCL_Aided;
                    }
                }
                for (int i = 0; i < this._UCL.Length; i++)
                {
                    this._UCL[i].Parse(brWR1);
                    if (this._UCL[i].HasData)
                    {
                        this.HasSpeechDataProp = true;
                        this._UCL[i].IsInitialized = true;

                        if (_UCL[i].MeasCond.Condition1 == HiCondition.Aided1 || _UCL[i].MeasCond.Condition1 == HiCondition.Aided2)
                            _UCL[i].MeasCond.CurveType = CurveType.UCL_Aided;
                    }
                }

                // Notes and averages are skipped, not loaded. The 404 bytes per notes block and 8
                // bytes for the averages must match what EncodeData writes.
                brWR1.ReadBytes(404); // _toneMeasurementNotes
                brWR1.ReadBytes(404); // _speechNotes

                brWR1.ReadBytes(8);   // _toneAvgCalcValues

                brWR1.Dispose();
                msWR1.Dispose();

                // The private blob is parsed only on request and when it reaches the base length.
                if (parsePrivate && _privateData != null && _privateData.Length >= 47120)
                {
                    MemoryStream msWR2 = new MemoryStream(_privateData);

                    BlobReader brWR2 = new BlobReader(msWR2);

                    this.TestMethod = brWR2.ReadStringWChars(100).Trim('\0');
                    this.Department = brWR2.ReadStringWChars(100).Trim('\0');
                    this.FirmSchool = brWR2.ReadStringWChars(100).Trim('\0');
                    this.Notes = brWR2.ReadStringWChars(1000).Trim('\0');

                    this.ParseQuickSINTests(brWR2);

                    // The length thresholds let shorter buffers that lack the Weber, Zenrefen and
                    // speech material sections still parse.
                    if (_privateData.Length >= 47186)
                        this.ParseWeberTest(brWR2);
                    if (_privateData.Length >= 47389)
                    {
                        this.ParseZenrefenTest(brWR2);
                        this.ParseSpeechMaterial(brWR2);
                    }
                    brWR2.Dispose();
                    msWR2.Dispose();
                }

                // Refreshes the cached OnlySpeech flag from the newly parsed tone slots.
                this._onlySpeech = this.OnlySpeech();
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ParseSpeechMaterial(BlobReader br)
        {
            string encodedSpeechMaterial = br.ReadStringWChars(96);
            
            List<SpeechAudiogram[]> speechAudiograms = new List<SpeechAudiogram[]>();
            speechAudiograms.Add(_WR1);
            speechAudiograms.Add(_WR2);
            speechAudiograms.Add(_MCL);
            speechAudiograms.Add(_UCL);
            
            int outer;
            int inner;
            int speechMaterialID;

            foreach (SpeechAudiogram[] speechAudiogram in speechAudiograms)
            {
                // Each family owns 24 characters, starting at its list index times 24, with two
                // per slot; MCL is index 2, so its slot 5 starts at 48 + 10 = 58. A pair that does
                // not parse leaves 0 and, like "00", assigns nothing. Otherwise the material is
                // looked up and its channel count is copied to the slot.
                outer = speechAudiograms.IndexOf(speechAudiogram) * 24;

                for (inner = 0; inner < 12; inner++)
                {
                    speechMaterialID = -1;
                    int.TryParse(encodedSpeechMaterial.Substring(outer, 2), out speechMaterialID);
                    if (speechMaterialID > 0)
                    {
                        speechAudiogram[inner].SpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(speechMaterialID);
                        speechAudiogram[inner].SpeechMaterialChannels = speechAudiogram[inner].SpeechMaterial.Channels;
                    }
                    outer += 2;
                }
            }

            // The flags are set once the channels are known, from every audiogram with data,
            // with or without a material ID.
            HasSpeechData();
            HasDualSpeechData();
        }

        private void ParseQuickSINTests(BlobReader br)
        {
            // Reads the fixed layout EncodeQuickSINTests writes: 20 tests of 20 lists of 6
            // sentences, with each keyword stored as a short and only 1 read as true.
            QuickSINTest[] qst = new QuickSINTest[20];
            for (int i = 0; i < qst.Length; i++)
            {
                qst[i] = new QuickSINTest("");
            }

            for (int currQsT = 0; currQsT < qst.Length; currQsT++)
            {   
                qst[currQsT].EarIndex = br.ReadInt16();
                qst[currQsT].SignalOutput = br.ReadInt16();
                qst[currQsT].PresentationLevel = br.ReadInt16();

                qst[currQsT].FriendlyName = br.ReadStringWChars(10).Trim('\0');
                qst[currQsT].Note = br.ReadStringWChars(260).Trim('\0');
                
                QuickSINList[] qsl = new QuickSINList[20];
                for (int i = 0; i < qsl.Length; i++)
                {
                    qsl[i] = new QuickSINList(new QuickSINMaterialList());
                }

                for (int currQsL = 0; currQsL < qsl.Length; currQsL++)
                {
                    qsl[currQsL].QSMaterialList.Listnumber = br.ReadStringWChars(10).Trim('\0');
                    qsl[currQsL].QSMaterialList.TrackID = br.ReadInt16();
                    short temp = br.ReadInt16();
                    qsl[currQsL].Practice = temp == 1 ? true : false;

                    QuickSINSentence[] qsSen = new QuickSINSentence[6];
                    for (int i = 0; i < qsSen.Length; i++)
                    {
                        qsSen[i] = new QuickSINSentence();
                    }

                    for (int currSen = 0; currSen < qsSen.Length; currSen++)
                    {
                        for (int currKeyword = 0; currKeyword < qsSen[currSen].Keywords.Length; currKeyword++)
                        {
                            short temp2 = br.ReadInt16();
                            qsSen[currSen].Keywords[currKeyword] = temp2 == 1 ? true : false;
                        }
                    }
                    // The sentences are copied into the list's existing sentence array, which must
                    // hold at least 6 entries.
                    qsSen.CopyTo(qsl[currQsL].QuickSINSentences, 0);

                }
                qst[currQsT].QuickSINLists = new List<QuickSINList>(qsl);
                
            }
            // The parsed list replaces the session's list. Any non-NA test sets
            // HasQuickSINDataProp true, but the flag is never cleared here. Tests with ear index
            // NA and lists named "List  " are then removed, as on encode.
            _quickSINTests = new List<QuickSINTest>(qst);
            foreach (QuickSINTest qsTs in _quickSINTests)
            {
                QuickSINTest qsT = qsTs;
                if (qsT.EarIndex != (short)NoiseTestType.NA)
                {
                    HasQuickSINDataProp = true;
                }
            }
            _quickSINTests.RemoveAll(q => q.EarIndex == (short)NoiseTestType.NA);
            foreach (QuickSINTest qsTs in _quickSINTests)
            {
                QuickSINTest qsT = qsTs;
                qsT.QuickSINLists.RemoveAll(ql => ql.FriendlyName == "List  ");    
            }
        }

        private void ParseWeberTest(BlobReader br)
        {
            this.WeberAudiogram.ParseAudioPointCurve(br);
        }

        private void ParseZenrefenTest(BlobReader br)
        {
            this.ZenrefenTest.ParseZenrefenTest(br);
        }

        #endregion

        #region Map method for translation between version 2.1.0.0 and 4.0.2.0

        /*
         * AudioPointStatus translation mapping
         */
        public AudioPointStatus MapAC_OldStatusToNew(Int16 oldStatus)
        {
            // Old codes 3 and 4 are the masked forms of 1 and 2, as MapNewStatusToOld shows, so
            // the masking distinction is dropped on the way in. Unknown codes become Init.
            switch (oldStatus)
            {
                case 0:
                    return AudioPointStatus.DidNotTest;
                case 1:
                    return AudioPointStatus.Heard;
                case 2:
                    return AudioPointStatus.NoResponse;
                case 3:
                    return AudioPointStatus.Heard;
                case 4:
                    return AudioPointStatus.NoResponse;
                default:
                    return AudioPointStatus.Init;
            }
        }

        /// <summary>
        /// Heard gives 3 with masking and 1 without, and NoResponse gives 4 or 2. DidNotTest, Init
        /// and any other status give 0, so Init comes back as DidNotTest after a round trip.
        /// </summary>
        private int MapNewStatusToOld(AudioPointStatus status, bool maskingEnabled)
        {
            switch (status)
            {
                case AudioPointStatus.Heard:
                    return maskingEnabled ? 3 : 1;
                case AudioPointStatus.NoResponse:
                    return maskingEnabled ? 4 : 2;
                case AudioPointStatus.DidNotTest:
                    return 0;
                default:
                    return 0;
            }
        }

        /*
         * Method to return correct PureToneAudiogram object corresponding to a measurement in
         * version 2.1.0.0
         */
        public PureToneAudiogram GetAudiogramFromOldACType(string type)
        {
            // Masked and unmasked names share one audiogram per ear and conductor, which is looked
            // up first and created only when missing. Any other name gives null.
            PureToneAudiogram pta = null;

            switch (type)
            {
                case "AIR_L":
                case "AIR_MASK_L":
                    pta = GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                    if (pta == null)
                        pta = CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                    break;
                case "AIR_R":
                case "AIR_MASK_R":
                    pta = GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                    if (pta == null)
                        pta = CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                    break;
                case "BONE_L":
                case "BONE_MASK_L":
                    pta = GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                    if (pta == null)
                        pta = CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                    break;
                case "BONE_R":
                case "BONE_MASK_R":
                    pta = GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
                    if (pta == null)
                        pta = CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
                    break;
            }
            return pta;
        }
        #endregion
    }
}
