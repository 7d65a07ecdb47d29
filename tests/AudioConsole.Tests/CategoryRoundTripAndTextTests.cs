/*
 * Builds audiogram sessions in memory and checks several hearing-category calculators against
 * results worked out by hand. It also checks that audio sessions, tympanograms and impedance
 * sessions read back the values they were written with, and that text IDs resolve through the
 * language file. The Session helper puts its session into the SessionManager singleton as A1 and
 * as the only entry in PatientAudiograms, so each category test calls it before creating the
 * calculator it checks. Some tests also change UserSettingsManager settings, and these changes are
 * not undone afterwards.
 */
using System;
using System.IO;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Noah;
using Xunit;

namespace AudioConsole.Tests
{
    /// <summary>
    /// These tests write to process-wide singletons (SessionManager, UserSettingsManager,
    /// LanguageManager), so they share state with each other.
    /// </summary>
    public class CategoryRoundTripAndTextTests
    {
        /// <summary>A session for a patient of the given sex and age with air thresholds (dB) at the 11 standard frequencies.</summary>
        private static AudioSession Session(string sex, int age, int[] left, int[] right)
        {
            // Each ear gets one unaided HL air curve, and each of its 11 points is inserted at the
            // index of its frequency.
            AudioSession session = new AudioSession(1);
            session.Patient = new Patient("P1") { Sex = sex };
            session.PatientAge = age;
            // Index 0 is the left ear and index 1 the right, in the same order as outputs below,
            // so levels[ear] always pairs with outputs[ear].
            int[][] levels = { left, right };
            SignalOutput[] outputs = { SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight };
            for (int ear = 0; ear < 2; ear++)
            {
                PureToneAudiogram pta = session.CreatePureToneAudiogram(outputs[ear], CurveType.HL_UnAided);
                // Both arrays must have at least 11 entries, one per frequency slot, or the loop
                // throws IndexOutOfRangeException.
                for (int i = 0; i < 11; i++)
                {
                    // The dB level is narrowed to short, and the constructor's other numeric
                    // arguments are left at 0.
                    AudioPoint ap = new AudioPoint(pta, (short)levels[ear][i], false, 0, 0, 0);
                    // The frequency comes from the shared table at the same index, so level i in
                    // the caller's array belongs to _freqs[i].
                    ap.Freq1 = AbstractAudiogram._freqs[i];
                    // Marking the point as Heard records it as a response at that level.
                    ap.Status = AudioPointStatus.Heard;
                    pta.InsertAudioPoint(ap, i);
                }
            }
            SessionManager.GetInstance.A1 = session;
            // Clearing first leaves this session as the only stored audiogram, so one test's
            // session cannot leak into the next.
            SessionManager.GetInstance.PatientAudiograms.Clear();
            SessionManager.GetInstance.PatientAudiograms[session.ID] = session;
            return session;
        }

        /// <summary>
        /// A flat 10 dB ear, used as the unremarkable side. The array is shared between tests and
        /// must not be changed by them.
        /// </summary>
        private static readonly int[] Flat10 = { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 };

        [Fact]
        public void HseCategoryOfAKnownAudiogram()
        {
            // Man of 32: warning level 82. Left sum at 1K, 2K, 3K, 4K, 6K = 10+10+15+20+30 = 85.
            Session("M", 32, new[] { 10, 10, 10, 10, 10, 10, 10, 15, 20, 30, 10 }, Flat10);
            HSE_cat hse = new HSE_cat("HSE");
            // The calculation runs on the session that Session just installed, and the category is
            // then read back as a string.
            hse.CaculateCategori();
            Assert.Equal("2", hse.HSE_cat_string);
        }

        [Fact]
        public void Nr07CategoryOfAKnownAudiogram()
        {
            // Left has a 3K notch above 25 dB (category 2); right is flat at 10 dB (category 1).
            Session("F", 40, new[] { 10, 10, 10, 10, 10, 10, 10, 40, 10, 10, 10 }, Flat10);
            // Categories are computed per ear, so the notch on the left raises only the left
            // result.
            NR07_cat nr07 = new NR07_cat("NR07");
            nr07.CaculateCategori();
            Assert.Equal(2, nr07.NR07_cat_left);
            Assert.Equal(1, nr07.NR07_cat_right);
        }

        [Fact]
        public void KuuloluokkaClassOfAKnownAudiogram()
        {
            // Every one of the 11 air frequency settings is set to 1 before the session is built.
            // No calculate call follows, because Kuuloluokka_Cat is read right after it is
            // constructed.
            for (int i = 0; i < 11; i++) UserSettingsManager.GetInstance.AirFrequencies[i] = 1;
            // Mid frequencies at or below 20 dB, 3K at 35 and 4K at 60 dB in both ears: class 2.
            int[] ear = { 10, 15, 15, 15, 20, 20, 20, 35, 60, 20, 20 };
            Session("M", 50, ear, ear);
            Assert.Equal("Kuuloluokka = 2", new Kuuloluokka_Cat("KUU").Kuuloluokka_cat_string);
        }

        [Fact]
        public void FrenchCalculationOfAKnownAudiogram()
        {
            // (1 x 500 Hz + 2 x 1 kHz + 1 x 2 kHz) / 4
            string calculation = "#0125_0#0250_0#0500_1#0750_0#1000_2#1500_0#2000_1#3000_0#4000_0#6000_0#8000_0#DIVH_4#NAME_Avg#ENDH_";
            CategorySettings settings = UserSettingsManager.GetInstance.CategorySettings;
            // All five calculation slots get the same string, so the result checked in slot 0 does
            // not depend on which slot the calculator reads.
            settings.FrenchCalculationA = settings.FrenchCalculationB = settings.FrenchCalculationC =
                settings.FrenchCalculationD = settings.FrenchCalculationE = calculation;
            Session("M", 50, new[] { 10, 10, 20, 10, 30, 10, 40, 10, 10, 10, 10 }, Flat10);
            FR_calculations fr = new FR_calculations("CAL");
            fr.Caculate_Calculations();
            // The first index is the calculation and the second the ear: 0 is the left (30 dB) and
            // 1 is the right (10 dB).
            Assert.Equal("30dB", fr.StrCalValArray[0, 0]);
            Assert.Equal("10dB", fr.StrCalValArray[0, 1]);
        }

        [Fact]
        public void AudioSessionRoundTripsThroughItsStoredForm()
        {
            // Left ear has 25 dB at index 4 (1 kHz) and 40 dB at index 7 (3 kHz). These are the
            // two values read back below.
            AudioSession written = Session("F", 40, new[] { 10, 10, 10, 10, 25, 10, 10, 40, 10, 10, 10 }, Flat10);
            SpeechAudiogram wr1 = written.CreateSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR1_UnAided, 1);
            // A word-recognition point at 55 dB with a score of 90, as checked after parsing.
            wr1.AddAudioPoint(new AudioPoint(wr1, 55, false, 0, 90, 25) { Status = AudioPointStatus.Heard });
            // Encoding fills Data and PrivateData, which are the only state the read-side session
            // receives.
            written.EncodeData();

            AudioSession read = new AudioSession(1) { Data = written.Data, PrivateData = written.PrivateData };
            // ParseData reports success as a bool, and the curves are rebuilt from the two blobs
            // alone.
            Assert.True(read.ParseData(true));

            Assert.Equal(25, read.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided)[4].dBLevel);
            Assert.Equal(40, read.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided)[7].dBLevel);
            SpeechAudiogram back = read.GetSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR1_UnAided, 1);
            Assert.Equal(55, back.Curve[0].dBLevel);
            Assert.Equal(90, back.Curve[0].Score);
        }

        [Fact]
        public void TympanogramRoundTripsThroughItsStoredForm()
        {
            Tympanogram written = new Tympanogram();
            written.ProbeFreq = 226;
            written.LeftCompl.Pressure = -50;
            written.LeftCompl.EarVolume = 1.25;
            written.RightContra1000Hz.ReflexLevel = 95;
            written.RightContra1000Hz.ReflexResult = 1;
            // Encode writes the set fields into Data, and Parse on a fresh instance rebuilds them
            // from it.
            written.Encode();

            Tympanogram read = new Tympanogram();
            read.Data = written.Data;
            read.Parse();

            Assert.Equal(226, read.ProbeFreq);
            Assert.Equal(-50, read.LeftCompl.Pressure);
            // Exact double equality holds here because 1.25 is exactly representable in binary.
            Assert.Equal(1.25, read.LeftCompl.EarVolume);
            Assert.Equal(95, read.RightContra1000Hz.ReflexLevel);
            Assert.Equal(1, read.RightContra1000Hz.ReflexResult);
        }

        [Fact]
        public void TympanogramWithASmallEarVolumeAndAFlatCurveRoundTrips()
        {
            // 0.8 ml is too small for type A, so the classification looks for a peak on the flat curve.
            Tympanogram written = new Tympanogram();
            written.LeftCompl.EarVolume = 0.8;
            written.Encode();

            Tympanogram read = new Tympanogram();
            read.Data = written.Data;
            read.Parse();

            Assert.Equal(0.8, read.LeftCompl.EarVolume);
            // The classification returns an array, and its first element is the type letter.
            Assert.Equal("B", read.LeftCompl.CalculateJergerClassification()[0]);
        }

        [Fact]
        public void ImpedanceSession100RoundTrips()
        {
            ImpedanceSession100 written = new ImpedanceSession100();
            // Values are set at fixed positions inside arrays that the constructor has already
            // filled.
            written.Tymptests[0].DaPa = -40;
            written.Tymptests[0].ComplCrv.ComplPoints[10].DaPa_pressure = 100;
            written.Reflextests[1].MeasCond.Frequency = 1000;
            written.Reflextests[1].ReflexResult = 1;
            written.Reflextests[3].MeasCond.Frequency = 3000;
            written.Reflextests[3].MeasCond.SignalLevel = 100;
            written.PrivateReflexTests[2].MeasCond.SignalLevel = 85;
            written.Notes = "note";

            // Encodes to the stored form and parses it straight back, with no session object in
            // between.
            ImpedanceSession100 read = ParseImpedanceSession100.ParseData(ParseImpedanceSession100.EncodeData(written));

            Assert.Equal(-40, read.Tymptests[0].DaPa);
            Assert.Equal(100, read.Tymptests[0].ComplCrv.ComplPoints[10].DaPa_pressure);
            Assert.Equal(1000, read.Reflextests[1].MeasCond.Frequency);
            Assert.Equal(1, read.Reflextests[1].ReflexResult);
            Assert.Equal(3000, read.Reflextests[3].MeasCond.Frequency);
            Assert.Equal(100, read.Reflextests[3].MeasCond.SignalLevel);
            Assert.Equal(85, read.PrivateReflexTests[2].MeasCond.SignalLevel);
            Assert.Equal("note", read.Notes);
        }

        [Fact]
        public void ImpedanceSession100WithoutA3000HzReflexKeepsItsPrivateData()
        {
            ImpedanceSession100 written = new ImpedanceSession100();
            // Unlike the previous test, no reflex test is given 3000 Hz here, so this checks that
            // private reflex data and notes still decode without it.
            written.PrivateReflexTests[2].MeasCond.SignalLevel = 85;
            written.Notes = "note";

            ImpedanceSession100 read = ParseImpedanceSession100.ParseData(ParseImpedanceSession100.EncodeData(written));

            Assert.Equal(85, read.PrivateReflexTests[2].MeasCond.SignalLevel);
            Assert.Equal("note", read.Notes);
        }

        [Fact]
        public void NoahTympanogramKeepsAMissingEarVolumeMissing()
        {
            Tympanogram written = new Tympanogram();
            written.LeftCompl.Pressure = -20;
            written.LeftCompl.Compliance = 0.8;
            Himsa.Noah.Modules.Action action = new Himsa.Noah.Modules.Action();
            // The tympanogram is mapped to the Noah form, encoded, and stored as the action's
            // public data. The second argument, 1, is passed the same way on both mapping calls.
            action.SetPublicData(ParseImpedanceSession100.EncodeData(AC_HelpFunctions.GetInstance.MapAudioConsoleTympanogramToNoah(written, 1)));

            Tympanogram read = new Tympanogram();
            AC_HelpFunctions.GetInstance.MapExistingNoahTympanogramToAudioConsoleTympanogram(action, read, 1);

            Assert.Equal(0.8, read.LeftCompl.Compliance);
            // EarVolume was never set, and it reads back as -32767, not as a real volume.
            Assert.Equal(-32767, read.LeftCompl.EarVolume);
        }

        [Fact]
        public void TextIdResolvesToItsText()
        {
            // LanguageManager reads <program folder>\Languages\<file>; under the test host the
            // program folder is the host's, so the file is named relative to it.
            Uri from = new Uri(Path.Combine(System.Windows.Forms.Application.StartupPath, "Languages") + Path.DirectorySeparatorChar);
            Uri to = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "English.xml"));
            // Uri.MakeRelativeUri escapes characters such as spaces, so the relative path is
            // unescaped before it is handed to LanguageManager.
            LanguageManager.GetInstance.SetLanguageFile = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString());
            // GetItem accepts an int TextTags key and a long LangKeys key, and both resolve to
            // entries in the same file.
            Assert.Equal("Serial number", LanguageManager.GetInstance.GetItem((int)TextTags.DeviceSerialNumber));
            Assert.Equal("Last name", LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_LAST_NAME));
        }
    }
}
