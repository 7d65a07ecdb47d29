/*
 * Tests the automatic hearing test in two ways. The first drives AutoTestClass directly with a
 * simulated patient whose answers come from a threshold table. The second runs the pure-tone
 * panel's automatic test inside the running program with the simulated audiometer. In the direct
 * runs the class's events are wired to local state: SetFreqAndAtt records the tone,
 * SetInterupterOn answers when the level reaches the threshold, and SetAndStartTimeEvent marks a
 * timer step that the loop feeds back at once. The panel test changes user settings for a single 1
 * kHz run and restores them in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    public class AutoTestTests
    {
        /// <summary>
        /// Runs the automatic test against a simulated patient who answers every tone at or above
        /// his threshold, stepping the state machine as its owner's timer would.
        /// </summary>
        private static AutoTestClass Run(Dictionary<(int ear, int freq), int> thresholds, int needed, int total, int startLevel, int maxLevel)
        {
            AutoTestClass auto = new AutoTestClass();
            auto.Settings.StartLevel = startLevel;
            auto.Settings.MaxLevel = maxLevel;
            auto.Settings.MinLevel = -10;
            auto.Settings.NeededCorrectAnswer = needed;
            auto.Settings.TotalAnswer = total;
            auto.Settings.StartEarIndex = 1;
            auto.Settings.AirFrequencyEnabled[4] = true;   // 1 kHz
            auto.Settings.AirFrequencyEnabled[6] = true;   // 2 kHz
            auto.Settings.AirFrequencyEnabled[8] = true;   // 4 kHz
            // Both tables are built from the settings above, so the settings must be set before
            // these calls.
            auto.InitMemoTable();
            auto.InitAutTestTable();

            int level = 0, freq = 0, ear = 0;
            bool pending = false, ended = false;
            // freq arrives in Hz, matching the dictionary keys such as 1000; the handler on the
            // next line uses ear and freq to look up the threshold.
            auto.SetFreqAndAtt += (dB, f, e) => { level = dB; freq = f; ear = e; };
            // The delay is ignored: instead of waiting, the loop runs the next timer step
            // immediately.
            auto.SetAndStartTimeEvent += ms => pending = true;
            // Below the threshold the patient stays silent, and the class sees no answer when its
            // next timer step comes.
            auto.SetInterupterOn += (s, e) => { if (level >= thresholds[(ear, freq)]) auto.ResponseButtonDown(); };
            auto.EndOfTest += (s, e) => ended = true;

            // The first step is called without a sender; later steps are passed autosender.Timer
            // as if the owner's timer had fired.
            auto.State = 1;
            auto.StateMachine();
            // The loop ends when a step starts no new timer; the 10000-step cap stops a run that
            // never ends, and the asserts below then fail.
            for (int steps = 0; pending && steps < 10000; steps++)
            {
                pending = false;
                auto.StateMachine(autosender.Timer);
            }
            Assert.True(ended);
            Assert.Equal(100, auto.State);
            return auto;
        }

        [Fact]
        public void HughsonWestlakeFindsThePatientsThresholdsOnBothEars()
        {
            var thresholds = new Dictionary<(int, int), int>
            {
                { (1, 1000), 35 }, { (1, 2000), 50 }, { (1, 4000), 5 },
                { (0, 1000), 20 }, { (0, 2000), 60 }, { (0, 4000), 200 },
            };
            AutoTestClass auto = Run(thresholds, 2, 3, 40, 90);

            // Two ears times three frequencies gives six entries.
            Assert.Equal(6, auto.AutTestTable.Count);
            // The start ear (right, 1) goes first, each ear from 1 kHz upward.
            var first = (AutoTestClass.TestDataSet)auto.AutTestTable[0];
            Assert.Equal(1, first.leftRight);
            Assert.Equal(1000, first.Freq);
            foreach (AutoTestClass.TestDataSet test in auto.AutTestTable)
            {
                int expected = thresholds[(test.leftRight, test.Freq)];
                // The 200 dB threshold on ear 0 at 4 kHz is above MaxLevel 90, so it is never
                // heard and must end with status 5 and -1.
                if (expected > 90)
                {
                    Assert.Equal(5, test.Status);
                    Assert.Equal(-1, test.Threshold);
                }
                else
                {
                    Assert.Equal(expected, test.Threshold);
                    // Found thresholds carry a different status per ear: 3 for ear 0 and 4 for ear
                    // 1.
                    Assert.Equal(test.leftRight == 0 ? 3 : 4, test.Status);
                }
            }
        }

        [Fact]
        public void ScreeningPassesAtTheStartLevelAndSearchesUpWhereNotHeard()
        {
            var thresholds = new Dictionary<(int, int), int>
            {
                { (1, 1000), 10 }, { (1, 2000), 20 }, { (1, 4000), 30 },
                { (0, 1000), 0 }, { (0, 2000), 15 }, { (0, 4000), 45 },
            };
            // One correct answer out of one, starting at 20 dB. Thresholds of 10, 20, 0 and 15
            // pass at the start level with status 2; the values 30 and 45 must each be found
            // exactly.
            AutoTestClass auto = Run(thresholds, 1, 1, 20, 90);
            foreach (AutoTestClass.TestDataSet test in auto.AutTestTable)
            {
                if (thresholds[(test.leftRight, test.Freq)] <= 20)
                {
                    Assert.Equal(2, test.Status);
                    Assert.Equal(20, test.Threshold);
                }
                else
                    Assert.Equal(thresholds[(test.leftRight, test.Freq)], test.Threshold);
            }
        }

        [Fact]
        public void AnAnswerWithoutToneRaisesTheAlarm()
        {
            // Default settings with only 1 kHz enabled; no tone or timer handlers are hooked.
            AutoTestClass auto = new AutoTestClass();
            auto.Settings.AirFrequencyEnabled[4] = true;
            auto.InitAutTestTable();
            int alarms = 0;
            auto.AlarmForResponseButton += (s, e) => alarms++;
            auto.State = 1;
            auto.StateMachine();          // first tone is waiting for its pause timer
            // The button is pressed while no tone is on, which must raise the alarm exactly once.
            auto.ResponseButtonDown();
            Assert.Equal(1, alarms);
        }
    }

    /// <summary>The automatic tests of the pure-tone panel, in the running program with the simulated audiometer.</summary>
    [Collection("result screens")]
    public class AutoTestPanelTests
    {
        private readonly ResultProgram _program;

        public AutoTestPanelTests(ResultProgram program)
        {
            _program = program;
        }

        /// <summary>
        /// "Decrease10 Random" at 1 kHz (both ears, then 1 kHz again): from the start level (40 dB) down in
        /// 10 dB steps; the last level heard stays. The last step runs on the response timer's timeout and
        /// the end melody waits for that timer: the test ends with its end message. A run that does not
        /// end fails at the watchdog timer.
        /// </summary>
        [Fact]
        public void Decrease10RandomEndsWithTheThresholds()
        {
            _program.Run(() =>
            {
                UserSettingsManager settings = UserSettingsManager.GetInstance;
                // The copy keeps the original values; the finally block copies them back into the
                // same array.
                int[] frequencies = (int[])settings.AirFrequencies.Clone();
                int defaultTest = settings.AutomaticTest.DefaultTest;
                bool ended = false;
                // The end of the test shows a FlexibleMessageBox; on each idle pass any such box
                // is closed and the end is noted.
                EventHandler closeEnd = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is FlexibleMessageBox) { ended = true; f.Close(); }
                };
                Timer watchdog = new Timer { Interval = 60000 };
                // The watchdog stops itself before throwing, so it fails the run only once.
                watchdog.Tick += (s, e) => { watchdog.Stop(); throw new TimeoutException("the automatic test did not end"); };
                try
                {
                    // Leaves only index 4 (1 kHz) enabled, with the value 1, and every other
                    // frequency at 0.
                    for (int i = 0; i < 11; i++) settings.AirFrequencies[i] = i == 4 ? 1 : 0;
                    settings.AutomaticTest.DefaultTest = 5;
                    new ResultJobTests(_program).NewAudiogram();
                    ResultJobTests.SelectTab("tabPTA");
                    // The idle handler is hooked before the start, so the end message is caught as
                    // soon as it appears.
                    Application.Idle += closeEnd;
                    watchdog.Start();
                    MainForm.GetInstance.RightControl.PureToneControlPanel.Keypress_StartAutTest();
                    Assert.True(ResultProgram.Pump(() => ended, 60000), "no end message");
                }
                finally
                {
                    // The settings are restored in finally, so other tests in the collection see
                    // them unchanged even when this one fails.
                    watchdog.Stop();
                    Application.Idle -= closeEnd;
                    frequencies.CopyTo(settings.AirFrequencies, 0);
                    settings.AutomaticTest.DefaultTest = defaultTest;
                }
                // audiometer.sim: Threshold.Right ...1000:30, Threshold.Left ...1000:20
                AudioSession session = SessionManager.GetInstance.A1;
                // Index 4 is 1 kHz, as in the settings above.
                Assert.Equal(30, session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided)[4].dBLevel);
                Assert.Equal(20, session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided)[4].dBLevel);
            });
        }
    }
}
