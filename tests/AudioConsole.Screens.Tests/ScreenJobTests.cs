/*
 * Builds an audio session whose air and optional bone curves hold heard points at given levels,
 * makes it the session manager's current session and patient, then refreshes a hearing-loss
 * control and reads its labels by prefix. The control reads the session from the singleton, so
 * `Session` must run before `RefreshControl`.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    public class ScreenJobTests
    {
        /// <summary>A session with air (and bone) thresholds at the 11 standard frequencies; int.MinValue leaves a point untested.</summary>
        private static AudioSession Session(string sex, int age, int[] left, int[] right, int[] boneLeft = null, int[] boneRight = null)
        {
            AudioSession session = new AudioSession(1);
            // Going back the age plus one day puts the birthday one day past, so the completed
            // years equal `age`.
            session.Patient = new Patient("P1") { Sex = sex, BirthDate = DateTime.Today.AddYears(-age).AddDays(-1) };
            session.PatientAge = age;
            int[][] levels = { left, right, boneLeft, boneRight };
            SignalOutput[] outputs = { SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight };
            for (int c = 0; c < 4; c++)
            {
                // A null level array creates no audiogram for that output.
                if (levels[c] == null) continue;
                PureToneAudiogram pta = session.CreatePureToneAudiogram(outputs[c], CurveType.HL_UnAided);
                for (int i = 0; i < 11; i++)
                {
                    // Skipping the point leaves slot i empty, so averages needing that frequency
                    // cannot be computed.
                    if (levels[c][i] == int.MinValue) continue;
                    AudioPoint ap = new AudioPoint(pta, (short)levels[c][i], false, 0, 0, 0);
                    // The frequency comes from the same index as the level, and `InsertAudioPoint`
                    // places the point in slot i.
                    ap.Freq1 = AbstractAudiogram._freqs[i];
                    ap.Status = AudioPointStatus.Heard;
                    pta.InsertAudioPoint(ap, i);
                }
            }
            // The singleton's state carries over to whatever runs next.
            SessionManager.GetInstance.A1 = session;
            SessionManager.GetInstance.CurrentPatient = session.Patient;
            return session;
        }

        private static string TextOf(Control parent, string prefix)
        {
            foreach (Control c in parent.Controls)
                if (c.Text.StartsWith(prefix)) return c.Text;
            return null;
        }

        [Fact]
        public void NorwegianHearingLossIsTheMeanOfHalfOneTwoAndFourKilohertz()
        {
            int[] left = { 5, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50 };
            int[] right = { 5, 5, 10, 15, int.MinValue, 25, 30, 35, 40, 45, 50 };
            Session("M", 40, left, right);
            Cat_NorwegianHearingLoss control = new Cat_NorwegianHearingLoss();
            control.RefreshControl();
            Assert.Equal("Venstre: 25 dB", TextOf(control, "Venstre"));   // (10 + 20 + 30 + 40) / 4
            Assert.Equal("Høyre: -", TextOf(control, "Høyre"));            // 1 kHz not tested
        }
    }
}
