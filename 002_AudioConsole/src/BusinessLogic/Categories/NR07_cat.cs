/*
 * Assigns each ear a category from 0 to 4. It compares the current session's unaided
 * air-conduction levels with fixed limits and, when a baseline qualifies, with an earlier session
 * of the same patient. CaculateCategori takes the current session from SessionManager, orders all
 * of the patient's sessions by ID, and examines only the next lower ID as the baseline. It accepts
 * that session if the date difference is under 1095 days and points 7, 8 and 9 are Heard in both
 * ears. It then requires Heard points 2, 4, 6, 7, 8, 9 and 10 on both current ears, reads their
 * levels, and tries categories 3, 4, 2 and 1 in that order, keeping the first match. Results go to
 * the NR07_cat_ properties, the baseline date and sums go to the Previous properties, and
 * StatusError becomes 1 when points are missing or an exception occurs.
 */
using System;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.Categories
{
    public class NR07_cat : Cat
    {
        /// <summary>
        /// Set from SessionManager at the start of each CaculateCategori and read throughout it.
        /// </summary>
        public AudioConsole.BusinessLogic.Concepts.AudioSession Audiogram0 = null;

        public Boolean PreviousAudiogramFound
        {
            get { return this._PreviousAudiogramFound; }
        }
       
        private string _NR07_note_string;

        private System.DateTime _DateTimeCurrentAudiogram;
        private int _LeftNIHL;
        private int _RightNIHL;
        private int _Left3K4K6K;
        private int _Right3K4K6K;
        /// <summary>
        /// Stay "-1" until the first run that passes the point check. After that they hold "Left:
        /// n" or "Right: n", or an empty string for category 0.
        /// </summary>
        private string _NR07_cat_string_left = "-1";
        private string _NR07_cat_string_right = "-1";
        /// <summary>
        /// 0 means no category matched; 1 to 4 are the categories CaculateCategori can set.
        /// </summary>
        private int _NR07_cat_left = 0;
        private int _NR07_cat_right = 0;

        /// <summary>
        /// The baseline date and sums are written only when a baseline is accepted, so after a run
        /// without one they keep their earlier values.
        /// </summary>
        private System.DateTime _DateTimePreviousAudiogram;
        private int _PreviousLeft3K4K6K;
        private int _PreviousRight3K4K6K;

        private int _StatusError;
        private string _StatusErrorText;
        private string[] _StatusErrorTextArray = new string[4];
        private int _WarningLevel;
        private int _ReferralLevel;

        private Boolean _PreviousAudiogramFound;

        private int TempDRecId;
        /// <summary>
        /// Set when the walk reaches the current session, so that the next, lower ID is the only
        /// candidate examined.
        /// </summary>
        private Boolean _MemoFlag;

        /// <summary>
        /// Candidate baseline. It can hold a session that failed the Heard check, so its levels are
        /// used only when _PreviousAudiogramFound is true.
        /// </summary>
        AudioConsole.BusinessLogic.Concepts.AudioSession _PreviousAudiogram = null;

        private string _TextUnilateralLeft;
        private string _TextUnilateralRight;

        public NR07_cat(string type)
            : base(type)
        {
        }

        public string NR07_cat_string_right
        {
            get { return this._NR07_cat_string_right; }
            set { this._NR07_cat_string_right = value; }
        }

        public string NR07_cat_string_left
        {
            get { return this._NR07_cat_string_left; }
            set { this._NR07_cat_string_left = value; }
        }

        public int NR07_cat_right
        {
            get { return this._NR07_cat_right; }
            set { this._NR07_cat_right = value; }
        }

        public int NR07_cat_left
        {
            get { return this._NR07_cat_left; }
            set { this._NR07_cat_left = value; }
        }

        public System.DateTime DateTimeCurrentAudiogram
        {
            get { return this._DateTimeCurrentAudiogram; }
            set { this._DateTimeCurrentAudiogram = value; }
        }

        public int StatusError
        {
            get { return this._StatusError; }
            set { this._StatusError = value; }
        }

        public System.DateTime DateTimePreviousAudiogram
        {
            get { return this._DateTimePreviousAudiogram; }
            set { this._DateTimePreviousAudiogram = value; }
        }

        public int PreviousLeft3K4K6K
        {
            get { return this._PreviousLeft3K4K6K; }
            set { this._PreviousLeft3K4K6K = value; }
        }

        public int PreviousRight3K4K6K
        {
            get { return this._PreviousRight3K4K6K; }
            set { this._PreviousRight3K4K6K = value; }
        }

        public int ReferralLevel
        {
            get { return this._ReferralLevel; }
            set { this._ReferralLevel = value; }
        }

        public int WarningLevel
        {
            get { return this._WarningLevel; }
            set { this._WarningLevel = value; }
        }

        public void CaculateCategori()
        {
            try
            {
                // Audiogram0 is dereferenced on the next line, so a null session throws into the
                // catch and gives StatusError 1.
                this.Audiogram0 = SessionManager.GetInstance.A1;

                this.DateTimeCurrentAudiogram = this.Audiogram0.DateAndTime;

                this._MemoFlag = false;
                this._PreviousAudiogramFound = false;

                // The sessions are keyed by ID so that walking the keys from the highest down
                // visits newer IDs before older ones. Add throws on a duplicate ID, and the catch
                // then ends the whole calculation with StatusError set.
                System.Collections.Generic.SortedList<int, AudioConsole.BusinessLogic.Concepts.AudioSession> testsessions = new System.Collections.Generic.SortedList<int, AudioConsole.BusinessLogic.Concepts.AudioSession>();

                foreach (Object a2 in SessionManager.GetInstance.PatientAudiograms.Values)
                {
                    // Each value is cast to AudioSession; any other type throws
                    // InvalidCastException into the catch.
                    AudioConsole.BusinessLogic.Concepts.AudioSession a3 = (AudioConsole.BusinessLogic.Concepts.AudioSession)a2;
                    testsessions.Add(a3.ID, a3);
                }

                // Walks from the highest ID down. Example: with IDs 3, 7 and 9 and current ID 7,
                // session 9 is skipped, 7 sets _MemoFlag, and 3 becomes the candidate. If the
                // current ID is the lowest, no candidate is examined.
                int i = testsessions.Keys.Count - 1;

                while (i >= 0)
                {
                    AudioConsole.BusinessLogic.Concepts.AudioSession a = testsessions[testsessions.Keys[i]];

                    if (a.ID == Audiogram0.ID)
                        _MemoFlag = true;
                    else
                    {
                        if ((_MemoFlag) & !(_PreviousAudiogramFound))
                        {
                            // Cleared before the checks, so a candidate that is too old or fails
                            // the Heard test ends the search; older sessions are not tried.
                            _MemoFlag = false;
                            TimeSpan ts = Audiogram0.DateAndTime.Subtract(a.DateAndTime);

                            // TimeSpan.Days counts whole days, so a difference of 1094 days passes
                            // and 1095 does not.
                            if (ts.Days < (365 * 3))
                            {
                                _PreviousAudiogram = a;

                                // Here "normal" only means points 7, 8 and 9 are Heard in both
                                // ears; their levels are not checked.
                                Boolean PrevAudioGramIsNormal = true;

                                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram left = _PreviousAudiogram.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);
                                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram right = _PreviousAudiogram.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);

                                if (left == null)
                                    left = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                                if (right == null)
                                    right = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram[] audiogramarray = { left, right };

                                for (int ogbytte = 0; ogbytte <= 1; ogbytte++)
                                {
                                    if (audiogramarray[ogbytte][7].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { PrevAudioGramIsNormal = false; }
                                    if (audiogramarray[ogbytte][8].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { PrevAudioGramIsNormal = false; }
                                    if (audiogramarray[ogbytte][9].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { PrevAudioGramIsNormal = false; }
                                }

                                if (PrevAudioGramIsNormal)
                                {
                                    DateTimePreviousAudiogram = _PreviousAudiogram.DateAndTime;
                                    _PreviousAudiogramFound = true;
                                }
                            }
                        }
                    }
                    i -= 1;
                }

                // StatusError 1 means the current test lacks a required frequency or the
                // calculation failed. In that case the categories and strings keep their earlier
                // values or defaults.
                StatusError = 0;

                Boolean AllFrequenciesPresent = true;

                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram left1 = Audiogram0.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);
                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram right1 = Audiogram0.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);

                if (left1 == null)
                    left1 = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                if (right1 == null)
                    right1 = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                AudioConsole.BusinessLogic.Concepts.PureToneAudiogram[] audiogramarray1 = { left1, right1 };

                // Points 2, 4, 6, 7, 8, 9 and 10 must be Heard on both ears before any level is
                // read.
                for (int ogbytte = 0; ogbytte <= 1; ogbytte++)
                {
                    if (audiogramarray1[ogbytte][2].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][4].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][6].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][7].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][8].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][9].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                    if (audiogramarray1[ogbytte][10].Status == AudioConsole.BusinessLogic.Concepts.AudioPointStatus.Heard) { } else { AllFrequenciesPresent = false; }
                }

                if (AllFrequenciesPresent == false)
                {
                    StatusError = 1;
                }
                else
                {
                    // If a level has a fractional part, Convert.ToInt32 rounds it to the nearest
                    // integer, with halves going to the even value, instead of truncating. The
                    // variable names pair point indices 2, 4, 6, 7, 8, 9 and 10 with 500 to 8000.
                    int Left500_Current = Convert.ToInt32(left1[2].dBLevel);
                    int Left1000_Current = Convert.ToInt32(left1[4].dBLevel);
                    int Left2000_Current = Convert.ToInt32(left1[6].dBLevel);
                    int Left3000_Current = Convert.ToInt32(left1[7].dBLevel);
                    int Left4000_Current = Convert.ToInt32(left1[8].dBLevel);
                    int Left6000_Current = Convert.ToInt32(left1[9].dBLevel);
                    int Left8000_Current = Convert.ToInt32(left1[10].dBLevel);

                    int Right500_Current = Convert.ToInt32(right1[2].dBLevel);
                    int Right1000_Current = Convert.ToInt32(right1[4].dBLevel);
                    int Right2000_Current = Convert.ToInt32(right1[6].dBLevel);
                    int Right3000_Current = Convert.ToInt32(right1[7].dBLevel);
                    int Right4000_Current = Convert.ToInt32(right1[8].dBLevel);
                    int Right6000_Current = Convert.ToInt32(right1[9].dBLevel);
                    int Right8000_Current = Convert.ToInt32(right1[10].dBLevel);

                    // The old levels stay 0 when there is no baseline. The category 3 and 4 rules
                    // are skipped in that case, so these zeros are never compared.
                    int Left500_Old = 0;
                    int Left1000_Old = 0;
                    int Left2000_Old = 0;
                    int Left3000_Old = 0;
                    int Left4000_Old = 0;
                    int Left6000_Old = 0;
                    int Left8000_Old = 0;

                    int Right500_Old = 0;
                    int Right1000_Old = 0;
                    int Right2000_Old = 0;
                    int Right3000_Old = 0;
                    int Right4000_Old = 0;
                    int Right6000_Old = 0;
                    int Right8000_Old = 0;

                    if (_PreviousAudiogramFound)
                    {
                        AudioConsole.BusinessLogic.Concepts.PureToneAudiogram left = _PreviousAudiogram.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);
                        AudioConsole.BusinessLogic.Concepts.PureToneAudiogram right = _PreviousAudiogram.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);

                        if (left == null)
                            left = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                        if (right == null)
                            right = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

                        AudioConsole.BusinessLogic.Concepts.PureToneAudiogram[] audiogramarray = { left, right };

                        Left500_Old = Convert.ToInt32(left[2].dBLevel);
                        Left1000_Old = Convert.ToInt32(left[4].dBLevel);
                        Left2000_Old = Convert.ToInt32(left[6].dBLevel);
                        Left3000_Old = Convert.ToInt32(left[7].dBLevel);
                        Left4000_Old = Convert.ToInt32(left[8].dBLevel);
                        Left6000_Old = Convert.ToInt32(left[9].dBLevel);
                        Left8000_Old = Convert.ToInt32(left[10].dBLevel);

                        Right500_Old = Convert.ToInt32(right[2].dBLevel);
                        Right1000_Old = Convert.ToInt32(right[4].dBLevel);
                        Right2000_Old = Convert.ToInt32(right[6].dBLevel);
                        Right3000_Old = Convert.ToInt32(right[7].dBLevel);
                        Right4000_Old = Convert.ToInt32(right[8].dBLevel);
                        Right6000_Old = Convert.ToInt32(right[9].dBLevel);
                        Right8000_Old = Convert.ToInt32(right[10].dBLevel);

                        // Sums of points 7, 8 and 9, exposed through PreviousLeft3K4K6K and
                        // PreviousRight3K4K6K.
                        _PreviousLeft3K4K6K = Left3000_Old + Left4000_Old + Left6000_Old;
                        _PreviousRight3K4K6K = Right3000_Old + Right4000_Old + Right6000_Old;

                    }

                    // Reset so that an ear matching no rule ends as category 0 with an empty
                    // string.
                    NR07_cat_string_left = "";
                    NR07_cat_string_right = "";

                    String catLeftString = "";
                    String catRightString = "";

                    NR07_cat_left = 0;
                    NR07_cat_right = 0;

                    // Category 3: all seven levels at most 25; the 7-to-9 average up by at least
                    // 10, or any of those points up by at least 15; and the 2-4-6 average up by
                    // less than 10. Example: old 5, 10, 15 and new 15, 20, 25 give averages 10 and
                    // 20, so 20 >= 20 holds. Old 10, 10, 10 and new 10, 15, 10 give averages 10
                    // and 11, and 11 < 20, so the ear is category 3.
                    if (PreviousAudiogramFound == true & NR07_cat_left == 0)
                    {
                        if ((Left500_Current <= 25) & (Left1000_Current <= 25) & (Left2000_Current <= 25) & (Left3000_Current <= 25) & (Left4000_Current <= 25) & (Left6000_Current <= 25) & (Left8000_Current <= 25))
                        {
                            // The & and | operators evaluate every operand; since there are no
                            // side effects, the result matches && and ||.
                            if (((AVG(Left3000_Current, Left4000_Current, Left6000_Current) >= AVG(Left3000_Old, Left4000_Old, Left6000_Old) + 10 | Left3000_Current >= Left3000_Old + 15 | Left4000_Current >= Left4000_Old + 15 | Left6000_Current >= Left6000_Old + 15)))
                            {
                                if ((AVG(Left500_Current, Left1000_Current, Left2000_Current) < AVG(Left500_Old, Left1000_Old, Left2000_Old) + 10))
                                {
                                    catLeftString = "Left: 3";
                                    NR07_cat_left = 3;
                                }
                            }
                        }
                    }
                    if (PreviousAudiogramFound == true & NR07_cat_right == 0)
                    {
                        if ((Right500_Current <= 25) & (Right1000_Current <= 25) & (Right2000_Current <= 25) & (Right3000_Current <= 25) & (Right4000_Current <= 25) & (Right6000_Current <= 25) & (Right8000_Current <= 25))
                        {
                            if (((AVG(Right3000_Current, Right4000_Current, Right6000_Current) >= AVG(Right3000_Old, Right4000_Old, Right6000_Old) + 10 | Right3000_Current >= Right3000_Old + 15 | Right4000_Current >= Right4000_Old + 15 | Right6000_Current >= Right6000_Old + 15)))
                            {
                                if ((AVG(Right500_Current, Right1000_Current, Right2000_Current) < AVG(Right500_Old, Right1000_Old, Right2000_Old) + 10))
                                {
                                    catRightString = "Right: 3";
                                    NR07_cat_right = 3;
                                }
                            }
                        }
                    }
                    // Category 4, tried only if the ear is not already 3: either band average up
                    // by at least 10, or any of the seven points up by at least 15, with no limit
                    // on the levels. A shift that misses category 3 because a level exceeds 25, or
                    // because the low band also rose, lands here.
                    if (PreviousAudiogramFound == true & NR07_cat_left == 0)
                    {
                        if ((AVG(Left500_Current, Left1000_Current, Left2000_Current) >= AVG(Left500_Old, Left1000_Old, Left2000_Old) + 10 | (AVG(Left3000_Current, Left4000_Current, Left6000_Current) >= AVG(Left3000_Old, Left4000_Old, Left6000_Old) + 10 | ((Left500_Current - Left500_Old) >= 15 | (Left1000_Current - Left1000_Old) >= 15 | (Left2000_Current - Left2000_Old) >= 15 | (Left3000_Current - Left3000_Old) >= 15 | (Left4000_Current - Left4000_Old) >= 15 | (Left6000_Current - Left6000_Old) >= 15 | (Left8000_Current - Left8000_Old) >= 15))))
                        {
                            catLeftString = "Left: 4";
                            NR07_cat_left = 4;
                        }
                    }

                    if (PreviousAudiogramFound == true & NR07_cat_right == 0)
                    {
                        if ((AVG(Right500_Current, Right1000_Current, Right2000_Current) >= AVG(Right500_Old, Right1000_Old, Right2000_Old) + 10 | (AVG(Right3000_Current, Right4000_Current, Right6000_Current) >= AVG(Right3000_Old, Right4000_Old, Right6000_Old) + 10 | ((Right500_Current - Right500_Old) >= 15 | (Right1000_Current - Right1000_Old) >= 15 | (Right2000_Current - Right2000_Old) >= 15 | (Right3000_Current - Right3000_Old) >= 15 | (Right4000_Current - Right4000_Old) >= 15 | (Right6000_Current - Right6000_Old) >= 15 | (Right8000_Current - Right8000_Old) >= 15))))
                        {
                            catRightString = "Right: 4";
                            NR07_cat_right = 4;
                        }
                    }


                    // Category 2 needs no baseline: at least one of points 7, 8 and 9 above 25,
                    // and at least one of them above any of points 2, 4, 6 or 10. Example: point 8
                    // at 40 with point 4 at 20 gives category 2.
                    if (NR07_cat_left == 0)
                    {
                        if ((Left3000_Current > 25 | Left4000_Current > 25 | Left6000_Current > 25))
                        {
                            if ((Left3000_Current > Left500_Current | Left3000_Current > Left1000_Current | Left3000_Current > Left2000_Current | Left3000_Current > Left8000_Current | (Left4000_Current > Left500_Current | Left4000_Current > Left1000_Current | Left4000_Current > Left2000_Current | Left4000_Current > Left8000_Current) | (Left6000_Current > Left500_Current | Left6000_Current > Left1000_Current | Left6000_Current > Left2000_Current | Left6000_Current > Left8000_Current)))
                            {
                                catLeftString = "Left: 2";
                                NR07_cat_left = 2;
                            }
                        }
                    }

                    if (NR07_cat_right == 0)
                    {
                        if ((Right3000_Current > 25 | Right4000_Current > 25 | Right6000_Current > 25))
                        {
                            if ((Right3000_Current > Right500_Current | Right3000_Current > Right1000_Current | Right3000_Current > Right2000_Current | Right3000_Current > Right8000_Current | (Right4000_Current > Right500_Current | Right4000_Current > Right1000_Current | Right4000_Current > Right2000_Current | Right4000_Current > Right8000_Current) | (Right6000_Current > Right500_Current | Right6000_Current > Right1000_Current | Right6000_Current > Right2000_Current | Right6000_Current > Right8000_Current)))
                            {
                                catRightString = "Right: 2";
                                NR07_cat_right = 2;
                            }
                        }
                    }

                    // Category 1: all seven levels at most 25 and no category yet. An ear whose
                    // only levels above 25 are at points 2, 4, 6 or 10, with no baseline shift,
                    // matches nothing and stays 0.
                    if (NR07_cat_left == 0)
                    {
                        if ((Left500_Current <= 25) & (Left1000_Current <= 25) & (Left2000_Current <= 25) & (Left3000_Current <= 25) & (Left4000_Current <= 25) & (Left6000_Current <= 25) & (Left8000_Current <= 25))
                        {
                            catLeftString = "Left: 1";
                            NR07_cat_left = 1;
                        }
                    }
                    if (NR07_cat_right == 0)
                    {
                        if ((Right500_Current <= 25) & (Right1000_Current <= 25) & (Right2000_Current <= 25) & (Right3000_Current <= 25) & (Right4000_Current <= 25) & (Right6000_Current <= 25) & (Right8000_Current <= 25))
                        {
                            catRightString = "Right: 1";
                            NR07_cat_right = 1;
                        }
                    }


                    NR07_cat_string_left = catLeftString;
                    NR07_cat_string_right = catRightString;

                }


            }
            catch (System.Exception)
            {
                // Any exception, such as a null current session, is swallowed here; callers see
                // only StatusError 1.
                StatusError = 1;
            }
        }

        /// <summary>
        /// Returns the largest of the three values.
        /// </summary>
        public int HighestOf(int aa,int bb,int cc)
        {
            int tempVal = aa;

            if (bb > tempVal)
                tempVal = bb;

            if (cc > tempVal)
                tempVal = cc;
            
            return tempVal;
        }

        public int AVG(int aa, int bb, int cc)
        {
            // Integer division truncates toward zero: (10 + 15 + 10) / 3 gives 11 and (-5 + 0 + 0)
            // / 3 gives -1, which matters for the 10 dB comparisons near their limit.
            int avg = (aa + bb + cc) / 3;
            return avg;
        }
    }
}
