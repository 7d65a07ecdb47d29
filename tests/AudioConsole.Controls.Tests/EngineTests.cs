/*
 * Checks the graphics engine controls by rendering real charts. Each test builds an audiogram,
 * tympanogram or speech session in memory, docks an engine control in a shown WinForms form and
 * makes it draw. It then counts pixels that pass the Blue or Red colour tests, or compares two
 * bitmaps pixel by pixel. The static constructor loads the user settings once before any test. The
 * one test that changes a setting writes the old value back in a finally block, because the
 * settings object is shared by all tests.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls;
using Xunit;

namespace AudioConsole.Controls.Tests
{
    /// <summary>The graphics engines' jobs, each on a form (run under xvfb-run).</summary>
    public class EngineTests
    {
        /// <summary>
        /// Runs once before the first test; SetupFile has to be set before LoadSetup, which takes
        /// no path of its own.
        /// </summary>
        static EngineTests()
        {
            // the settings shipped beside the program (the test host's own folder is elsewhere)
            UserSettingsManager.GetInstance.SetupFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml");
            UserSettingsManager.GetInstance.LoadSetup();
        }

        /// <summary>
        /// Visits every pixel with GetPixel, so a 900 by 650 bitmap costs 585,000 calls; f decides
        /// which colours count.
        /// </summary>
        private static int Count(Bitmap b, Func<Color, bool> f)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (f(b.GetPixel(x, y)))
                        n++;
            return n;
        }

        /// <summary>
        /// Accepts only strong, nearly pure colours, so anti-aliased edge pixels mixed with the
        /// white background fail on R and G. For example (40, 40, 220) counts as blue, while (120,
        /// 120, 255) does not.
        /// </summary>
        private static bool Blue(Color c) { return c.B > 150 && c.R < 80 && c.G < 80; }
        private static bool Red(Color c) { return c.R > 150 && c.B < 80 && c.G < 80; }

        [Fact]
        public void AudiogramWithPointsForBothEarsIsDrawnWithItsSymbols()
        {
            AudioSession session = new AudioSession();
            PureToneAudiogram left = session.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            PureToneAudiogram right = session.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            // Points 1 to 9 get levels, left 5, 10, ... 45 dB and right 35, 40, ... 75 dB, each
            // marked Heard; point 0 keeps its defaults.
            for (int i = 1; i < 10; i++)
            {
                left[i].SetdBLevel = 5 * i;
                left[i].Status = AudioPointStatus.Heard;
                right[i].SetdBLevel = 5 * i + 30;
                right[i].Status = AudioPointStatus.Heard;
            }
            using (Form form = new Form { Size = new Size(900, 650) })
            {
                AudioGraphicsEngine engine = new AudioGraphicsEngine { Dock = DockStyle.Fill };
                form.Controls.Add(engine);
                form.Show();
                // The engine is set up and sized after form.Show, when the docked control has its
                // size, and only then given the session.
                engine.InitAudioGraphicsEngine(true);
                engine.ResizeAudiogram();
                engine.SetAudiogram0(session);

                // With audiogram 0 not yet made visible, the mono picture must hold no blue or red
                // symbol pixels at all.
                engine.RefreshAll();
                Bitmap hidden = engine.AudiogramPictureMono;
                Assert.Equal(0, Count(hidden, Blue) + Count(hidden, Red));

                // Once audiogram 0 is visible, both ears must show, with over 100 blue and over
                // 100 red pixels in the picture.
                engine.AudiogramVisible_0 = true;
                engine.RefreshAll();
                // Lets the form process its pending paint messages before the bitmaps are read.
                Application.DoEvents();
                Bitmap picture = engine.AudiogramPictureMono;
                Assert.True(Count(picture, Blue) > 100);
                Assert.True(Count(picture, Red) > 100);

                // the chart on screen, through the back buffers
                foreach (Control c in engine.Controls)
                {
                    // Only visible picture boxes wider than 100 pixels are taken as chart
                    // surfaces; DrawToBitmap copies what each one shows on screen.
                    if (c is PictureBox && c.Visible && c.Width > 100)
                    {
                        Bitmap screen = new Bitmap(c.Width, c.Height);
                        c.DrawToBitmap(screen, new Rectangle(0, 0, c.Width, c.Height));
                        Assert.True(Count(screen, Blue) > 100 && Count(screen, Red) > 100);
                    }
                }
            }
        }

        [Fact]
        public void AidedBinauralBoneSymbolIsTheChartsBoneSymbol()
        {
            AudioSession session = new AudioSession();
            // Point 5 of an aided binaural bone-conduction curve, set to 40 dB and Heard, is the
            // only point drawn.
            AudioPoint point = session.CreatePureToneAudiogram(SignalOutput.BoneConductorBinaural, CurveType.HL_Aided)[5];
            point.SetdBLevel = 40;
            point.Status = AudioPointStatus.Heard;
            point.Aided = true;
            using (Form form = new Form { Size = new Size(900, 650) })
            {
                AudioGraphicsEngine engine = new AudioGraphicsEngine { Dock = DockStyle.Fill };
                form.Controls.Add(engine);
                form.Show();
                engine.InitAudioGraphicsEngine(true);
                engine.ResizeAudiogram();
                // Two blank bitmaps of the same size: one gets the symbol through the general
                // DrawSymbolByPoint, the other through DrawSymbolPoint_Bone_Binaural directly. The
                // Graphics is passed by ref and replaced for the second.
                Bitmap chart = new Bitmap(900, 650), symbol = new Bitmap(900, 650);
                Graphics g = Graphics.FromImage(chart);
                engine.DrawSymbolByPoint(ref g, Color.Blue, point, SignalOutput.BoneConductorBinaural, false);
                g = Graphics.FromImage(symbol);
                engine.DrawSymbolPoint_Bone_Binaural(ref g, Color.Blue, point, false);
                // At least 10 blue pixels rule out two equally empty bitmaps passing the
                // pixel-by-pixel comparison below.
                Assert.True(Count(chart, Blue) > 10);
                for (int y = 0; y < chart.Height; y++)
                    for (int x = 0; x < chart.Width; x++)
                        Assert.Equal(chart.GetPixel(x, y), symbol.GetPixel(x, y));
            }
        }

        [Fact]
        public void ResponsePressedAgainWithinTheOffDelayStaysShown()
        {
            // ResponseOffDelay lives in the shared settings singleton, so the old value is kept
            // and written back in the finally block for later tests.
            int delay = UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay;
            UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay = 200;
            try
            {
                using (Form form = new Form { Size = new Size(900, 650) })
                {
                    AudioGraphicsEngine engine = new AudioGraphicsEngine { Dock = DockStyle.Fill };
                    form.Controls.Add(engine);
                    form.Show();
                    engine.InitAudioGraphicsEngine(true);
                    // On, off and on again within the 200 ms delay; after waiting 600 ms, three
                    // times the delay, the indicator is expected to be still on.
                    engine.PatientResponseIndicator = true;
                    engine.PatientResponseIndicator = false;
                    engine.PatientResponseIndicator = true;
                    System.Threading.Thread.Sleep(600);
                    Assert.True(engine.PatientResponseIndicator);
                }
            }
            finally
            {
                UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay = delay;
            }
        }

        [Fact]
        public void TympanogramCurveIsDrawn()
        {
            Tympanogram tympanogram = new Tympanogram();
            // a peak of 1.1 ml at -20 daPa on a 0.3 ml floor, in the device's hex form
            StringBuilder hex = new StringBuilder();
            // Makes 225 samples from -300 daPa (i = 0) to +400 daPa (i = 224) in steps of 700/224
            // = 3.125 daPa.
            for (int i = 0; i < 225; i++)
            {
                double pressure = -300 + 700.0 * i / 224;
                // Gaussian peak: at -20 daPa ml = 0.3 + 0.8 = 1.1; 120 daPa away it is 0.3 + 0.8 ×
                // e^-4, about 0.315.
                double ml = 0.3 + 0.8 * Math.Exp(-Math.Pow((pressure + 20) / 60.0, 2));
                // Each value is stored as (ml + 0.5) × 64, rounded, in two hex digits. 1.1 ml
                // gives 102.4, then 102, then "66"; 0.3 ml gives 51.2, then 51, then "33". The 225
                // samples make 450 characters.
                hex.Append(((int)Math.Round((ml + 0.5) * 64)).ToString("X2"));
            }
            tympanogram.LeftCompl.ComplCurve.HexString = hex.ToString();
            using (Form form = new Form { Size = new Size(900, 500) })
            {
                TympGraphicsEngine1 engine = new TympGraphicsEngine1 { Dock = DockStyle.Fill };
                form.Controls.Add(engine);
                form.Show();
                engine.SetTympanogram(tympanogram);
                engine.refresh_Tympanogram();
                // Counts over every picture box of the engine; blueLeft keeps the count of the one
                // placed at Left 0.
                int blue = 0, red = 0, blueLeft = 0;
                foreach (Control c in engine.Controls)
                {
                    Bitmap canvas = (Bitmap)((PictureBox)c).Image;
                    blue += Count(canvas, Blue);
                    red += Count(canvas, Red);
                    if (c.Left == 0) blueLeft = Count(canvas, Blue);
                }
                // the left ear's curve in blue; the right ear has none (only its red caption)
                Assert.True(blue > 300);
                // Leaves room for some red while keeping it well under the blue curve: below a
                // quarter of its pixel count.
                Assert.True(red < blue / 4);
                // the left ear's graph comes first, over TympanogramTableControl's first values box (the left ear's)
                Assert.Equal(blue, blueLeft);
            }
        }

        [Fact]
        public void SpeechAudiogramIsDrawn()
        {
            AudioSession session = new AudioSession();
            SpeechAudiogram left = session.CreateSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR1_UnAided, 1);
            // Five points pair each level with a score, 20 with 10 up to 60 with 100, and all are
            // marked Heard.
            int[] levels = { 20, 30, 40, 50, 60 };
            int[] scores = { 10, 40, 70, 90, 100 };
            for (int i = 0; i < levels.Length; i++)
            {
                AudioPoint point = new AudioPoint(left, (short)levels[i], false, 0, (short)scores[i], 20);
                point.Status = AudioPointStatus.Heard;
                left.AddAudioPoint(point);
            }
            using (Form form = new Form { Size = new Size(900, 600) })
            {
                // the speech tab's chart (its table beside it reads the main window's tabs)
                SpeechGraphicsEngine chart = new SpeechGraphicsEngine { Dock = DockStyle.Fill };
                form.Controls.Add(chart);
                form.Show();
                // A baseline drawn before A0 is set: with no session the chart must have no blue
                // pixels.
                Bitmap empty = new Bitmap(chart.Width, chart.Height);
                chart.DrawToBitmap(empty, new Rectangle(0, 0, chart.Width, chart.Height));
                chart.A0 = session;
                Bitmap picture = new Bitmap(chart.Width, chart.Height);
                chart.DrawToBitmap(picture, new Rectangle(0, 0, chart.Width, chart.Height));
                // A looser blue test than Blue: B over 100 with R and G under 60.
                Func<Color, bool> blue = c => c.B > 100 && c.R < 60 && c.G < 60;
                Assert.Equal(0, Count(empty, blue));
                Assert.True(Count(picture, blue) > 100);
            }

            // A left MCL at 50 dB on a chart above the largest grid size's threshold: its marker is drawn.
            AudioSession mclSession = new AudioSession();
            SpeechAudiogram mcl = mclSession.CreateSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.MCL_UnAided, 1);
            mcl.AddAudioPoint(new AudioPoint(mcl, 50, false, 0, 0, 0) { Status = AudioPointStatus.Heard });
            // The form is large enough for the docked chart to exceed 940 pixels each way, which
            // the assertion below checks before drawing.
            using (Form form = new Form { Size = new Size(1200, 1100) })
            {
                SpeechGraphicsEngine chart = new SpeechGraphicsEngine { Dock = DockStyle.Fill };
                form.Controls.Add(chart);
                form.Show();
                Assert.True(chart.Width > 940 && chart.Height > 940);
                chart.A0 = mclSession;
                Bitmap picture = new Bitmap(chart.Width, chart.Height);
                chart.DrawToBitmap(picture, new Rectangle(0, 0, chart.Width, chart.Height));
                Assert.True(Count(picture, c => c.B > 100 && c.R < 60 && c.G < 60) > 0, "no MCL marker on the large chart");
            }
        }
    }
}
