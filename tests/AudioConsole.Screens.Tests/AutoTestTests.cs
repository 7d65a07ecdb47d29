using System.Collections.Generic;
using AudioConsole.BusinessLogic;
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
            auto.InitMemoTable();
            auto.InitAutTestTable();

            int level = 0, freq = 0, ear = 0;
            bool pending = false, ended = false;
            auto.SetFreqAndAtt += (dB, f, e) => { level = dB; freq = f; ear = e; };
            auto.SetAndStartTimeEvent += ms => pending = true;
            auto.SetInterupterOn += (s, e) => { if (level >= thresholds[(ear, freq)]) auto.ResponseButtonDown(); };
            auto.EndOfTest += (s, e) => ended = true;

            auto.State = 1;
            auto.StateMachine();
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

            Assert.Equal(6, auto.AutTestTable.Count);
            // The start ear (right, 1) goes first, each ear from 1 kHz upward.
            var first = (AutoTestClass.TestDataSet)auto.AutTestTable[0];
            Assert.Equal(1, first.leftRight);
            Assert.Equal(1000, first.Freq);
            foreach (AutoTestClass.TestDataSet test in auto.AutTestTable)
            {
                int expected = thresholds[(test.leftRight, test.Freq)];
                if (expected > 90)
                {
                    Assert.Equal(5, test.Status);
                    Assert.Equal(-1, test.Threshold);
                }
                else
                {
                    Assert.Equal(expected, test.Threshold);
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
            AutoTestClass auto = new AutoTestClass();
            auto.Settings.AirFrequencyEnabled[4] = true;
            auto.InitAutTestTable();
            int alarms = 0;
            auto.AlarmForResponseButton += (s, e) => alarms++;
            auto.State = 1;
            auto.StateMachine();          // first tone is waiting for its pause timer
            auto.ResponseButtonDown();
            Assert.Equal(1, alarms);
        }
    }
}
