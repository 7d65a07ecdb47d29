/*
 * Assigns a hearing category to the current session's audiogram A1. It sums threshold levels at
 * fixed points of each ear's unaided air-conduction curve and compares those sums with warning and
 * referral limits chosen by the patient's sex and age band. CaculateCategori first walks the
 * patient's audiograms by descending ID to find an earlier one to compare with. It then checks
 * that age, sex and the needed points are present, picks category 1, 2, 3 or 4, and tags one-sided
 * loss. Results stay in fields read through the properties, and NIHL_str must be set before the
 * call because the last overrides read it.
 */
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.Collections.Generic;
namespace AudioConsole.BusinessLogic.Categories
{
    public class HSE_cat : Cat
    {
        /// <summary>
        /// Set to "" only in the category 1 branch and in the catch, and filled only by the
        /// NIHL_str overrides. In the category 2, 3 and 4 outcomes it keeps whatever an earlier
        /// call left.
        /// </summary>
        private string _HSE_note_string;
        private DateTime _DateTimeCurrentAudiogram;
        private int _LeftNIHL;
        private int _RightNIHL;
        private int _Left3K4K6K;
        private int _Right3K4K6K;
        private DateTime _DateTimePreviousAudiogram;
        private int _PreviousLeft3K4K6K;
        private int _PreviousRight3K4K6K;
        /// <summary>
        /// 0 means the inputs are complete. 1, 2 and 3 index the matching message in
        /// _StatusErrorTextArray.
        /// </summary>
        private int _StatusError;
        private string _StatusErrorText;
        private int _WarningLevel;
        private int _ReferralLevel;
        /// <summary>
        /// True only when the audiogram with the next lower ID is fewer than 1095 days older and
        /// has Heard points 7 to 9 in both ears. Recomputed at the start of each call.
        /// </summary>
        private bool _PreviousAudiogramFound;
        private int TempDRecId;
        /// <summary>
        /// Reassigned from SessionManager.GetInstance.A1 on every call to CaculateCategori.
        /// </summary>
        public AudioSession Audiogram0 = null;
        /// <summary>
        /// True only between meeting the current audiogram and examining the next lower ID, which
        /// limits the search to that single neighbour.
        /// </summary>
        private bool _MemoFlag;
        private string _TextUnilateralLeft;
        private string _TextUnilateralRight;
        private string _NIHL_str;
        /// <summary>
        /// Compared exactly with "Newly Identified NIHL" and "Progressive NIHL" at the end of
        /// CaculateCategori; any other value, including null, triggers no override.
        /// </summary>
        public string NIHL_str
        {
            get { return _NIHL_str; }
            set { _NIHL_str = value; }
        }
        /// <summary>
        /// Holds "-1" until a category is computed and again after a swallowed exception. A status
        /// error leaves it unchanged.
        /// </summary>
        private string _HSE_cat_string = "-1";
        private AudioSession _PreviousAudiogram = null;
        /// <summary>
        /// Slots 1 to 3 are filled on each call and indexed by _StatusError. Slot 0 is never
        /// assigned, because a status of 0 never reads the array.
        /// </summary>
        private string[] _StatusErrorTextArray = new string[4];

        /// <summary>
        /// Passes type unchanged to Cat. The unilateral texts and the error messages stay null
        /// until CaculateCategori runs.
        /// </summary>
        public HSE_cat(String type)
          : base(type)
        {
        }

        /// <summary>
        /// Computes the category for the current session's audiogram A1. Results go into
        /// HSE_cat_string and HSE_note_string, or into StatusError and StatusErrorText when data is
        /// missing. Any exception is swallowed; the category is then reset to "-1", the note is
        /// cleared and StatusErrorText holds the exception message.
        /// </summary>
        public void CaculateCategori()
        {
            try
            {
                // A null A1 throws on the next line, and the catch then resets the category to
                // "-1".
                Audiogram0 = SessionManager.GetInstance.A1;
                DateTimeCurrentAudiogram = Audiogram0.DateAndTime;
                _MemoFlag = false;
                _PreviousAudiogramFound = false;
                // Keyed by ID so the walk below visits the audiograms in ID order, whatever order
                // PatientAudiograms holds them in.
                SortedList<int, AudioSession> list = new SortedList<int, AudioSession>();
                foreach (Object obj in SessionManager.GetInstance.PatientAudiograms.Values)
                {
                    AudioSession audiogram = (AudioSession)obj;
                    // SortedList.Add throws on a duplicate ID, and that exception is swallowed by
                    // the catch below, so the category is reset to "-1".
                    list.Add(audiogram.ID, audiogram);
                }

                // Walks from the highest ID down. Once the current ID is seen, the next lower one
                // is the only candidate. If the current ID is absent, no previous audiogram is
                // found.
                for (int i = list.Keys.Count - 1; i >= 0; i--)
                {
                    AudioSession audiogram = list[list.Keys[i]];
                    if (audiogram.ID == Audiogram0.ID)
                        _MemoFlag = true;
                    else
                    {
                        if (_MemoFlag && !_PreviousAudiogramFound)
                        {
                            // Clearing the flag here means a rejected candidate ends the search;
                            // older audiograms are not tried.
                            _MemoFlag = false;
                            TimeSpan DiffDate = Audiogram0.DateAndTime.Subtract(audiogram.DateAndTime);
                            // Uses whole days, so an audiogram 1094 days and 23 hours older still
                            // qualifies. A negative span, where the candidate is dated later, also
                            // passes.
                            if (DiffDate.Days < 1095)
                            {
                                _PreviousAudiogram = audiogram;
                                bool MemoPrevious = true;
                                // A missing curve is replaced with a new 24-point curve so the
                                // status checks below have an object to index.
                                PureToneAudiogram PreStartLeftEar = _PreviousAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                                PureToneAudiogram PreStartRightEar = _PreviousAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                                if (PreStartLeftEar == null)
                                    PreStartLeftEar = new PureToneAudiogram(24, "PureToneAudiogram");
                                if (PreStartRightEar == null)
                                    PreStartRightEar = new PureToneAudiogram(24, "PureToneAudiogram");
                                PureToneAudiogram[] PreStartPureToneAudiograms = { PreStartLeftEar, PreStartRightEar };
                                foreach (PureToneAudiogram PreStartPureToneAudiogram in PreStartPureToneAudiograms)
                                {
                                    // Only points 7, 8 and 9 of the earlier audiogram must be
                                    // Heard, the same points whose sum is compared later for a
                                    // worsening.
                                    if (PreStartPureToneAudiogram[7].Status == AudioPointStatus.Heard)
                                    { }
                                    else { MemoPrevious = false; }
                                    if (PreStartPureToneAudiogram[8].Status == AudioPointStatus.Heard)
                                    { }
                                    else { MemoPrevious = false; }
                                    if (PreStartPureToneAudiogram[9].Status == AudioPointStatus.Heard)
                                    { }
                                    else { MemoPrevious = false; }
                                }
                                // _PreviousAudiogram is assigned even when this check fails, but
                                // it is used later only when _PreviousAudiogramFound is true.
                                if (MemoPrevious)
                                {
                                    _DateTimePreviousAudiogram = audiogram.DateAndTime;
                                    _PreviousAudiogramFound = true;
                                }
                            }
                        }
                    }
                }

                int cat = 0;
                _StatusErrorTextArray[1] = "To calculate a category for the measure, the system need the sex of the patient";
                _StatusErrorTextArray[2] = "To calculate a category for the measure key in the birthday of the patient:";
                _StatusErrorTextArray[3] = "Please Test:  1K, 2K, 3K. 4K and 6K Hz for both left and right ear. Before the system can make a Category.";
                TextUnilateralLeft = "- Unilateral Hearing Loss: Left ear";
                TextUnilateralRight = "- Unilateral Hearing Loss: Right ear";
                // Each failing check overwrites the code, so the last one wins. For example, age 0
                // with an empty sex gives 2, and missing points give 3 whatever else failed.
                _StatusError = 0;
                if (Audiogram0.PatientAge == 0)
                    _StatusError = 1;
                // A null Sex does not match "" here. A null or any value other than m, M, f or F
                // skips both switch cases below, leaving WarningLevel and ReferralLevel as an
                // earlier call set them, or 0.
                if (Audiogram0.Patient.Sex == "")
                    _StatusError = 2;
                bool MemoEar = true;
                PureToneAudiogram StartLeftEar = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                PureToneAudiogram StartRightEar = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                if (StartLeftEar == null)
                    StartLeftEar = new PureToneAudiogram(24, "PureToneAudiogram");
                if (StartRightEar == null)
                    StartRightEar = new PureToneAudiogram(24, "PureToneAudiogram");
                PureToneAudiogram[] StartPureToneAudiograms = { StartLeftEar, StartRightEar };
                // Both ears must have Heard status at points 4, 6, 7, 8 and 9. One unheard point
                // anywhere sets status 3.
                for (int i = 0; i < StartPureToneAudiograms.Length; i++)
                {
                    if (StartPureToneAudiograms[i][4].Status == AudioPointStatus.Heard) { }
                    else { MemoEar = false; }
                    if (StartPureToneAudiograms[i][6].Status == AudioPointStatus.Heard) { }
                    else { MemoEar = false; }
                    if (StartPureToneAudiograms[i][7].Status == AudioPointStatus.Heard) { }
                    else { MemoEar = false; }
                    if (StartPureToneAudiograms[i][8].Status == AudioPointStatus.Heard) { }
                    else { MemoEar = false; }
                    if (StartPureToneAudiograms[i][9].Status == AudioPointStatus.Heard) { }
                    else { MemoEar = false; }
                }
                if (!MemoEar)
                    _StatusError = 3;

                // On a status error only StatusErrorText changes; HSE_cat_string keeps its earlier
                // value.
                if (_StatusError != 0)
                {
                    _StatusErrorText = _StatusErrorTextArray[_StatusError];
                }
                else
                {
                    switch (Audiogram0.Patient.Sex)
                    {
                        case "m":
                        case "M":
                            {
                                // Bands are inclusive at the top. For example, a male aged 37
                                // falls in 35 to 39, giving WarningLevel 100 and ReferralLevel
                                // 154. Ages above 200 or below 1 match no band.
                                if (Audiogram0.PatientAge > 0 & Audiogram0.PatientAge <= 24)
                                { WarningLevel = 51; ReferralLevel = 95; }
                                if (Audiogram0.PatientAge > 24 & Audiogram0.PatientAge <= 29)
                                { WarningLevel = 67; ReferralLevel = 113; }
                                if (Audiogram0.PatientAge > 29 & Audiogram0.PatientAge <= 34)
                                { WarningLevel = 82; ReferralLevel = 132; }
                                if (Audiogram0.PatientAge > 34 & Audiogram0.PatientAge <= 39)
                                { WarningLevel = 100; ReferralLevel = 154; }
                                if (Audiogram0.PatientAge > 39 & Audiogram0.PatientAge <= 44)
                                { WarningLevel = 121; ReferralLevel = 183; }
                                if (Audiogram0.PatientAge > 44 & Audiogram0.PatientAge <= 49)
                                { WarningLevel = 142; ReferralLevel = 211; }
                                if (Audiogram0.PatientAge > 49 & Audiogram0.PatientAge <= 54)
                                { WarningLevel = 165; ReferralLevel = 240; }
                                if (Audiogram0.PatientAge > 54 & Audiogram0.PatientAge <= 59)
                                { WarningLevel = 190; ReferralLevel = 269; }
                                if (Audiogram0.PatientAge > 59 & Audiogram0.PatientAge <= 64)
                                { WarningLevel = 217; ReferralLevel = 296; }
                                if (Audiogram0.PatientAge > 64 & Audiogram0.PatientAge <= 200)
                                { WarningLevel = 235; ReferralLevel = 311; }
                                break;
                            }
                        case "f":
                        case "F":
                            {
                                if (Audiogram0.PatientAge > 0 & Audiogram0.PatientAge <= 24)
                                { WarningLevel = 46; ReferralLevel = 78; }
                                if (Audiogram0.PatientAge > 24 & Audiogram0.PatientAge <= 29)
                                { WarningLevel = 55; ReferralLevel = 91; }
                                if (Audiogram0.PatientAge > 29 & Audiogram0.PatientAge <= 34)
                                { WarningLevel = 63; ReferralLevel = 105; }
                                if (Audiogram0.PatientAge > 34 & Audiogram0.PatientAge <= 39)
                                { WarningLevel = 71; ReferralLevel = 119; }
                                if (Audiogram0.PatientAge > 39 & Audiogram0.PatientAge <= 44)
                                { WarningLevel = 80; ReferralLevel = 134; }
                                if (Audiogram0.PatientAge > 44 & Audiogram0.PatientAge <= 49)
                                { WarningLevel = 93; ReferralLevel = 153; }
                                if (Audiogram0.PatientAge > 49 & Audiogram0.PatientAge <= 54)
                                { WarningLevel = 111; ReferralLevel = 176; }
                                if (Audiogram0.PatientAge > 54 & Audiogram0.PatientAge <= 59)
                                { WarningLevel = 131; ReferralLevel = 204; }
                                if (Audiogram0.PatientAge > 59 & Audiogram0.PatientAge <= 64)
                                { WarningLevel = 157; ReferralLevel = 235; }
                                if (Audiogram0.PatientAge > 64 & Audiogram0.PatientAge <= 200)
                                { WarningLevel = 175; ReferralLevel = 255; }
                                break;
                            }
                    }
                    int leftA500 = StartLeftEar[4].dBLevel;
                    int leftA1000 = StartLeftEar[6].dBLevel;
                    int leftA2000 = StartLeftEar[7].dBLevel;
                    int leftA3000 = StartLeftEar[8].dBLevel;
                    int leftA4000 = StartLeftEar[9].dBLevel;

                    int rightA500 = StartRightEar[4].dBLevel;
                    int rightA1000 = StartRightEar[6].dBLevel;
                    int rightA2000 = StartRightEar[7].dBLevel;
                    int rightA3000 = StartRightEar[8].dBLevel;
                    int rightA4000 = StartRightEar[9].dBLevel;

                    // Five-point sums per ear. For example, levels 10, 10, 20, 30, 40 at points 4,
                    // 6, 7, 8, 9 give 110. The three-point sum of points 7 to 9 is 90, and the
                    // four-point sum of points 4 to 8 is 70.
                    _LeftNIHL = leftA500 + leftA1000 + leftA2000 + leftA3000 + leftA4000;
                    _RightNIHL = rightA500 + rightA1000 + rightA2000 + rightA3000 + rightA4000;
                    _Left3K4K6K = leftA2000 + leftA3000 + leftA4000;
                    _Right3K4K6K = rightA2000 + rightA3000 + rightA4000;
                    // These four-point sums, not the five-point ones, decide the unilateral tags
                    // below.
                    int leftAveage = leftA500 + leftA1000 + leftA2000 + leftA3000;
                    int rightAveage = rightA500 + rightA1000 + rightA2000 + rightA3000;
                    // The earlier three-point sums are refreshed only here, so without a match
                    // PreviousLeft3K4K6K and PreviousRight3K4K6K keep values from an earlier call.
                    if (_PreviousAudiogramFound)
                    {
                        PureToneAudiogram PreviousLeftEar = _PreviousAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                        PureToneAudiogram PreviousRightEar = _PreviousAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                        if (PreviousLeftEar == null)
                            StartLeftEar = new PureToneAudiogram(24, "PureToneAudiogram");
                        if (PreviousRightEar == null)
                            StartRightEar = new PureToneAudiogram(24, "PureToneAudiogram");
                        PureToneAudiogram[] PreviousPureToneAudiograms = { PreviousLeftEar, PreviousRightEar };
                        int PrevioeusLeftA500 = PreviousLeftEar[4].dBLevel;
                        int PreviousLeftA1000 = PreviousLeftEar[6].dBLevel;
                        int PreviousLeftA2000 = PreviousLeftEar[7].dBLevel;
                        int PreviousLeftA3000 = PreviousLeftEar[8].dBLevel;
                        int PreviousLeftA4000 = PreviousLeftEar[9].dBLevel;

                        int PreviousRightA500 = PreviousRightEar[4].dBLevel;
                        int PreviousRightA1000 = PreviousRightEar[6].dBLevel;
                        int PreviousRightA2000 = PreviousRightEar[7].dBLevel;
                        int PreviousRightA3000 = PreviousRightEar[8].dBLevel;
                        int PreviousRightA4000 = PreviousRightEar[9].dBLevel;

                        _PreviousLeft3K4K6K = PreviousLeftA2000 + PreviousLeftA3000 + PreviousLeftA4000;
                        _PreviousRight3K4K6K = PreviousRightA2000 + PreviousRightA3000 + PreviousRightA4000;
                    }


                    // Records which branch ran last: 1, 2 or 3 from the limit checks, or 4 for a
                    // worsening. The overrides at the end read it.
                    int test = 0;

                    // This condition and the next are exact complements, so HSE_cat_string is
                    // always rebuilt and non-empty before the Substring below.
                    if (LeftNIHL < WarningLevel & RightNIHL < WarningLevel)
                    {
                        test = 1;
                        {
                            cat = 1;
                            HSE_cat_string = cat.ToString();
                            HSE_note_string = "";
                            // The difference must exceed 40, not equal it. For example, right 120
                            // and left 70 differ by 50 and append the right-ear text. At most one
                            // tag can apply.
                            if (rightAveage - leftAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralRight;
                            if (leftAveage - rightAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralLeft;
                        }

                    }

                    if (LeftNIHL >= WarningLevel | RightNIHL >= WarningLevel)
                    {
                        test = 2;
                        {
                            cat = 2;
                            HSE_cat_string = cat.ToString();

                            if (rightAveage - leftAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralRight;
                            if (leftAveage - rightAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralLeft;
                        }
                    }

                    // In every band ReferralLevel is above WarningLevel, so this branch runs only
                    // after the category 2 branch and overwrites it. With male age 37, left 110
                    // and right 160, right passes 100 for category 2 and then 154 for category 3.
                    if (LeftNIHL >= ReferralLevel | RightNIHL >= ReferralLevel)
                    {
                        {
                            cat = 3;
                            HSE_cat_string = cat.ToString();
                            test = 3;
                            if (rightAveage - leftAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralRight;
                            if (leftAveage - rightAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralLeft;
                        }
                    }
                    /* Worsening of 30 decibel or more in the 3K4K6K sum compared to the previous audiogram. */
                    if (_PreviousAudiogramFound)
                    {
                        if (_Left3K4K6K - _PreviousLeft3K4K6K >= 30 | _Right3K4K6K - _PreviousRight3K4K6K >= 30)
                        {
                            // Checks only the first character, which is the category digit because
                            // every branch starts the string with cat.ToString().
                            if (HSE_cat_string.Substring(0, 1) == "3")
                            { HSE_cat_string = "3 and 4"; test = 4; }
                            else
                            { HSE_cat_string = "4"; test = 4; }

                            // The string was just replaced, so the tag is appended again here to
                            // avoid losing it.
                            if (rightAveage - leftAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralRight;
                            if (leftAveage - rightAveage > 40)
                                HSE_cat_string = HSE_cat_string + "  " + TextUnilateralLeft;
                        }
                    }

                    // Only a plain category 1 result is raised to "2". The assignment replaces the
                    // whole string, dropping any unilateral tag.
                    if (test == 1 && NIHL_str == "Newly Identified NIHL")
                    {
                        HSE_cat_string = "2";
                        HSE_note_string = "Newly Identified NIHL, overrides Category 1";
                    }

                    // Applies to category 1, 2 or 3 but not 4, and also drops any unilateral tag.
                    // NIHL_str holds one value, so at most one of the two overrides fires.
                    if (test < 4 && NIHL_str == "Progressive NIHL")
                    {
                        HSE_cat_string = "3";
                        HSE_note_string = "Progressive NIHL, overrides Category 1";
                    }
                }
            }
            catch (Exception ex)
            {
                // StatusError is not touched here, so it can read 0 while StatusErrorText holds
                // the exception message.
                _HSE_cat_string = "-1";
                _HSE_note_string = "";
                _StatusErrorText = ex.Message;
            }
        }

        /// <summary>
        /// Read-only from outside; only CaculateCategori sets it.
        /// </summary>
        public bool PreviousAudiogramFound
        {
            get { return _PreviousAudiogramFound; }
        }

        /// <summary>
        /// Holds a category digit, optionally followed by two spaces and a unilateral text, "3 and
        /// 4", or "-1".
        /// </summary>
        public string HSE_cat_string
        {
            get { return _HSE_cat_string; }
            set { _HSE_cat_string = value; }
        }

        public string HSE_note_string
        {
            get { return _HSE_note_string; }
            set { _HSE_note_string = value; }
        }

        public DateTime DateTimeCurrentAudiogram
        {
            get { return _DateTimeCurrentAudiogram; }
            set { _DateTimeCurrentAudiogram = value; }
        }

        /// <summary>
        /// Public setter, but CaculateCategori overwrites it unless an exception is thrown before
        /// the status checks.
        /// </summary>
        public int StatusError
        {
            get { return _StatusError; }
            set { _StatusError = value; }
        }

        public string StatusErrorText
        {
            get { return _StatusErrorText; }
            set { _StatusErrorText = value; }
        }

        /// <summary>
        /// Reassigned on every call, so a value set from outside lasts only until the next
        /// calculation.
        /// </summary>
        public string TextUnilateralLeft
        {
            get { return _TextUnilateralLeft; }
            set { _TextUnilateralLeft = value; }
        }

        public string TextUnilateralRight
        {
            get { return _TextUnilateralRight; }
            set { _TextUnilateralRight = value; }
        }

        /// <summary>
        /// Five-point sum of the left ear from the last complete calculation, compared with
        /// WarningLevel and ReferralLevel.
        /// </summary>
        public int LeftNIHL
        {
            get { return _LeftNIHL; }
            set { _LeftNIHL = value; }
        }

        public int RightNIHL
        {
            get { return _RightNIHL; }
            set { _RightNIHL = value; }
        }

        /// <summary>
        /// Sum of left points 7 to 9. Category 4 uses it when it exceeds PreviousLeft3K4K6K by 30
        /// or more.
        /// </summary>
        public int Left3K4K6K
        {
            get { return _Left3K4K6K; }
            set { _Left3K4K6K = value; }
        }

        public int Right3K4K6K
        {
            get { return _Right3K4K6K; }
            set { _Right3K4K6K = value; }
        }

        /// <summary>
        /// Updated only when an earlier audiogram is accepted; otherwise it keeps the value from an
        /// earlier call or the default DateTime.
        /// </summary>
        public DateTime DateTimePreviousAudiogram
        {
            get { return _DateTimePreviousAudiogram; }
            set { _DateTimePreviousAudiogram = value; }
        }

        public int PreviousLeft3K4K6K
        {
            get { return _PreviousLeft3K4K6K; }
            set { _PreviousLeft3K4K6K = value; }
        }

        public int PreviousRight3K4K6K
        {
            get { return _PreviousRight3K4K6K; }
            set { _PreviousRight3K4K6K = value; }
        }

        /// <summary>
        /// Set from the sex and age band during calculation. A five-point sum at or above it in
        /// either ear gives category 3.
        /// </summary>
        public int ReferralLevel
        {
            get { return _ReferralLevel; }
            set { _ReferralLevel = value; }
        }

        /// <summary>
        /// A five-point sum at or above it in either ear gives at least category 2. Sums below it
        /// in both ears give category 1.
        /// </summary>
        public int WarningLevel
        {
            get { return _WarningLevel; }
            set { _WarningLevel = value; }
        }
    }

}
