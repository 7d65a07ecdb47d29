/*
 * Computes a hearing category from the current session's unaided air-conduction audiograms and
 * draws a table of the values it is based on. Reading Kuuloluokka_cat_string runs
 * CalculateCategori, which loads the left and right curves into _ACLeft and _ACRight.
 * Draw_Kuuloluokka_cat_Table and the UnderOr20dB helpers read those same fields, so the property
 * must be read before the table is drawn. Only the points at indices 2, 4, 6, 7, 8 and 10 are
 * used, and they are drawn under the column headings 500, 1K, 2K, 3K, 4K and 8K. All visible
 * wording comes from public text fields that callers can replace.
 */
using System;
using System.Text;
using AudioConsole.BusinessLogic.Concepts;
using System.Drawing;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Categories;

namespace AudioConsole.BusinessLogic.Categories
{
    public class Kuuloluokka_Cat : Cat
    {
        /// <summary>
        /// Left and right air-conduction curves, assigned only in CalculateCategori. They stay null
        /// until Kuuloluokka_cat_string has been read once.
        /// </summary>
        private Concepts.PureToneAudiogram _ACLeft;
        private Concepts.PureToneAudiogram _ACRight;

        /// <summary>
        /// Session the curves were last taken from; it is overwritten with SessionManager's A1 on
        /// every calculation.
        /// </summary>
        public AudioSession Audiogram0 = null;

        /// <summary>
        /// Display strings for the table labels, error lines and result text.
        /// TextRightAverageOfMidFreq also sets the width of the table's label column. TextLeft and
        /// TextRight must keep their default values for matching per-ear results to merge into one
        /// digit.
        /// </summary>
        public string TextLeftAverageOfMidFreq = "Left Average of mid. freq.";
        public string TextRightAverageOfMidFreq = "Right Average of mid. freq.";
        public string TextErrorLeft1 = "Some of the Left frequencies are disabled";
        public string TextErrorLeft2 = "Some of the Left frequencies are not tested";
        public string TextErrorLeft3 = "Some of the Left frequencies are not heard";
        public string TextErrorRight1 = "Some of the Right frequencies are disabled";
        public string TextErrorRight2 = "Some of the Right frequencies are not tested";
        public string TextErrorRight3 = "Some of the Right frequencies are not heard";
        public string TextNotAvailable = "Not Available!";
        public string TextKuuloluokka = "Kuuloluokka";
        public string TextOutOfCategory = "Out of category";
        public string TextLeft = "Left";
        public string TextRight = "Right";

        /// <summary>
        /// Constructor.
        /// </summary>
        public Kuuloluokka_Cat(string type)
            : base(type)
        {
        }

        /// <summary>
        /// Classifies one point: 0 when usable, 1 when its frequency is switched off in the
        /// air-frequency settings, 2 when it is still Init or DidNotTest, and 3 when there was no
        /// response. Later checks overwrite earlier ones, so a disabled point that was never tested
        /// returns 2.
        /// </summary>
        private int TestFreq(Concepts.AudioPoint ap)
        {
            int Result = 0;
            if (UserSettingsManager.GetInstance.AirFrequencies[ap.GetFrequencyIndex()] == 0)
                Result = 1;
            if (ap.Status == Concepts.AudioPointStatus.Init | ap.Status == Concepts.AudioPointStatus.DidNotTest)
                Result = 2;
            if (ap.Status == Concepts.AudioPointStatus.NoResponse)
                Result = 3;
            return Result;
        }

        /// <summary>
        /// True only when the point at this index is at or below 20 dB in both ears; 20 passes and
        /// 21 fails.
        /// </summary>
        private bool UnderOr20dB(int freq)
        {
            bool Result = true;
            if (_ACLeft[freq].dBLevel > 20)
                Result = false;
            if (_ACRight[freq].dBLevel > 20)
                Result = false;
            return Result;
        }

        /// <summary>
        /// Single-ear version: ear 0 checks left and 1 checks right. Any other ear value returns
        /// true without checking.
        /// </summary>
        private bool UnderOr20dB(int freq, int ear)
        {
            bool Result = true;
            if (ear == 0)
            {
                if (_ACLeft[freq].dBLevel > 20)
                    Result = false;
            }
            else if (ear == 1)
            {
                if (_ACRight[freq].dBLevel > 20)
                    Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Draws onto a new bitmap of the given size filled with BackColor. It has a header row and
        /// four rows, each 18 px high: left values, left mid-frequency average, right values and
        /// right average. Columns are 40 px wide and start after the label column. The caller owns
        /// the returned bitmap.
        /// </summary>
        public Bitmap Draw_Kuuloluokka_cat_Table(int width, int height, Color BackColor)
        {
            Bitmap Result = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(Result);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(BackColor);
            g.FillRectangle(b, 0, 0, width, height);
            Font fontSmall = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            Font fontSmallLine = new Font("Arial", 9, FontStyle.Bold);

            Pen penSmallLine = new Pen(Brushes.Black, 1f);
            Pen penBigLien = new Pen(Brushes.Black, 2f);
            SizeF MeasuredString = g.MeasureString(TextRightAverageOfMidFreq, fontSmallLine);
            // The label column is as wide as the right-average label plus 2 px, which is the
            // longer of the two average labels with the default texts.
            int LeftMargin = (int)MeasuredString.Width + 2;

            // Full-height dividers sit at the label edge and after the third column. The inner
            // dividers are drawn only in the header, left and right rows, so each average row has
            // one merged cell spanning 500 to 2K.
            g.DrawLine(penSmallLine, LeftMargin, 0, LeftMargin, 88);
            g.DrawLine(penSmallLine, LeftMargin + 40, 0, LeftMargin + 40, 34);
            g.DrawLine(penSmallLine, LeftMargin + 80, 0, LeftMargin + 80, 34);
            g.DrawLine(penSmallLine, LeftMargin + 120, 0, LeftMargin + 120, 88);
            g.DrawLine(penSmallLine, LeftMargin + 160, 0, LeftMargin + 160, 34);
            g.DrawLine(penSmallLine, LeftMargin + 200, 0, LeftMargin + 200, 34);
            g.DrawLine(penSmallLine, LeftMargin + 240, 0, LeftMargin + 240, 34);
            g.DrawLine(penSmallLine, LeftMargin + 40, 52, LeftMargin + 40, 70);
            g.DrawLine(penSmallLine, LeftMargin + 80, 52, LeftMargin + 80, 70);
            g.DrawLine(penSmallLine, LeftMargin + 160, 52, LeftMargin + 160, 70);
            g.DrawLine(penSmallLine, LeftMargin + 200, 52, LeftMargin + 200, 70);
            g.DrawLine(penSmallLine, LeftMargin + 240, 52, LeftMargin + 240, 70);

            g.DrawString("500", fontSmallLine, Brushes.Black, LeftMargin + 9, 0f);
            g.DrawString("1K", fontSmallLine, Brushes.Black, LeftMargin + 51, 0f);
            g.DrawString("2K", fontSmallLine, Brushes.Black, LeftMargin + 91, 0f);
            g.DrawString("3K", fontSmallLine, Brushes.Black, LeftMargin + 130, 0f);
            g.DrawString("4K", fontSmallLine, Brushes.Black, LeftMargin + 170, 0f);
            g.DrawString("8K", fontSmallLine, Brushes.Black, LeftMargin + 210, 0f);

            g.DrawLine(penSmallLine, 0, 16, LeftMargin + 240, 16);
            g.DrawLine(penSmallLine, 0, 34, LeftMargin + 240, 34);
            g.DrawLine(penSmallLine, 0, 52, LeftMargin + 240, 52);
            g.DrawLine(penSmallLine, 0, 70, LeftMargin + 240, 70);
            // The bottom line stops after the 2K column because only the merged average cells
            // reach that row.
            g.DrawLine(penSmallLine, 0, 88, LeftMargin + 120, 88);

            g.DrawString(TextLeft, fontSmallLine, Brushes.Blue, 2f, 18f);
            g.DrawString(TextLeftAverageOfMidFreq, fontSmallLine, Brushes.Green, 2f, 36f);
            g.DrawString(TextRight, fontSmallLine, Brushes.Red, 2f, 54f);
            g.DrawString(TextRightAverageOfMidFreq, fontSmallLine, Brushes.Green, 2f, 72);


            // Each value is centred 20 px right of its column's left edge, so indices 2, 4, 6, 7,
            // 8 and 10 line up under the 500 to 8K headings.
            WritedBvalue(g, _ACLeft[2], Brushes.Blue, LeftMargin + 20, 18);
            WritedBvalue(g, _ACLeft[4], Brushes.Blue, LeftMargin + 60, 18);
            WritedBvalue(g, _ACLeft[6], Brushes.Blue, LeftMargin + 100, 18);
            WritedBvalue(g, _ACLeft[7], Brushes.Blue, LeftMargin + 140, 18);
            WritedBvalue(g, _ACLeft[8], Brushes.Blue, LeftMargin + 180, 18);
            WritedBvalue(g, _ACLeft[10], Brushes.Blue, LeftMargin + 220, 18);

            WritedBvalue(g, _ACRight[2], Brushes.Red, LeftMargin + 20, 54);
            WritedBvalue(g, _ACRight[4], Brushes.Red, LeftMargin + 60, 54);
            WritedBvalue(g, _ACRight[6], Brushes.Red, LeftMargin + 100, 54);
            WritedBvalue(g, _ACRight[7], Brushes.Red, LeftMargin + 140, 54);
            WritedBvalue(g, _ACRight[8], Brushes.Red, LeftMargin + 180, 54);
            WritedBvalue(g, _ACRight[10], Brushes.Red, LeftMargin + 220, 54);

            //writ average left and right
            if (_ACLeft[2].Status == Concepts.AudioPointStatus.Heard && _ACLeft[4].Status == Concepts.AudioPointStatus.Heard && _ACLeft[6].Status == Concepts.AudioPointStatus.Heard)
            {
                // The average is shown only when all three mid frequencies were heard, rounded to
                // two decimals: 10, 15 and 15 dB give 40 / 3 = 13.33.
                int tmp = _ACLeft[2].dBLevel + _ACLeft[4].dBLevel + _ACLeft[6].dBLevel;
                double Avarage = (double)tmp / 3;
                Avarage = Math.Round(Avarage, 2);

                MeasuredString = g.MeasureString(Avarage.ToString(), fontSmallLine);
                // The text is centred on LeftMargin + 60, the middle of the merged 500 to 2K cell.
                int centerInPixels = (int)MeasuredString.Width / 2;
                g.DrawString(Avarage.ToString(), fontSmallLine, Brushes.Green, LeftMargin + 60 - centerInPixels, 36);
            }
            if (_ACRight[2].Status == Concepts.AudioPointStatus.Heard && _ACRight[4].Status == Concepts.AudioPointStatus.Heard && _ACRight[6].Status == Concepts.AudioPointStatus.Heard)
            {
                int tmp = _ACRight[2].dBLevel + _ACRight[4].dBLevel + _ACRight[6].dBLevel;
                double Avarage = (double)tmp / 3;
                Avarage = Math.Round(Avarage, 2);

                MeasuredString = g.MeasureString(Avarage.ToString(), fontSmallLine);
                int centerInPixels = (int)MeasuredString.Width / 2;

                g.DrawString(Avarage.ToString(), fontSmallLine, Brushes.Green, LeftMargin + 60 - centerInPixels, 72);
            }
            g.Dispose();

            return Result;
        }

        /// <summary>
        /// Writes a point's dB level centred on LeftOffset at the given row top. Points that were
        /// not heard leave the cell blank.
        /// </summary>
        private void WritedBvalue(Graphics _g, Concepts.AudioPoint ap, Brush FontColor, int LeftOffset, int PixelFromTop)
        {
            Font fontSmallLine = new Font("Arial", 9, FontStyle.Bold);
            if (ap.Status == Concepts.AudioPointStatus.Heard)
            {
                SizeF MeasuredString = _g.MeasureString(ap.dBLevel.ToString(), fontSmallLine);
                int centerInPixels = (int)MeasuredString.Width / 2;
                _g.DrawString(ap.dBLevel.ToString(), fontSmallLine, FontColor, LeftOffset - centerInPixels, PixelFromTop);
            }
        }

        /// <summary>
        /// Builds _Kuuloluokka_cat_string in two stages. First it checks that every needed point in
        /// both ears is usable, then it grades. Grade 1 needs all six points at or below 20 dB in
        /// both ears; otherwise each ear is graded 2, 3 or 4 on its own.
        /// </summary>
        private void CalculateCategori()
        {
            Audiogram0 = SessionManager.GetInstance.A1;

            _ACLeft = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            _ACRight = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);

            // A missing curve is replaced with an empty 24-point audiogram, so the indexing below
            // still has points to read.
            if (_ACLeft == null)
                _ACLeft = new Concepts.PureToneAudiogram(24, "PureToneAudiogram");
            if (_ACRight == null)
                _ACRight = new Concepts.PureToneAudiogram(24, "PureToneAudiogram");
            int ACLeft = 0;
            int ACRighy = 0;
            string ErroStringLeft = "";
            string ErroStringRight = "";

            // Scans 500 to 8K in order and stops at the first problem, so only the first failing
            // point's code picks the message for this ear.
            ACLeft = TestFreq(_ACLeft[2]);
            if (ACLeft == 0)
                ACLeft = TestFreq(_ACLeft[4]);
            if (ACLeft == 0)
                ACLeft = TestFreq(_ACLeft[6]);
            if (ACLeft == 0)
                ACLeft = TestFreq(_ACLeft[7]);
            if (ACLeft == 0)
                ACLeft = TestFreq(_ACLeft[8]);
            if (ACLeft == 0)
                ACLeft = TestFreq(_ACLeft[10]);

            switch (ACLeft)
            {
                case 1: ErroStringLeft = TextErrorLeft1; break;
                case 2: ErroStringLeft = TextErrorLeft2; break;
                case 3: ErroStringLeft = TextErrorLeft3; break;
                default: break;
            }
            ACRighy = TestFreq(_ACRight[2]);
            if (ACRighy == 0)
                ACRighy = TestFreq(_ACRight[4]);
            if (ACRighy == 0)
                ACRighy = TestFreq(_ACRight[6]);
            if (ACRighy == 0)
                ACRighy = TestFreq(_ACRight[7]);
            if (ACRighy == 0)
                ACRighy = TestFreq(_ACRight[8]);
            if (ACRighy == 0)
                ACRighy = TestFreq(_ACRight[10]);
            switch (ACRighy)
            {
                case 1: ErroStringRight = TextErrorRight1; break;
                case 2: ErroStringRight = TextErrorRight2; break;
                case 3: ErroStringRight = TextErrorRight3; break;
                default: break;
            }
            // A problem in either ear blocks grading. The text is the not-available line followed
            // by the left and right error lines, with a line break between them only when both
            // exist.
            if (ACRighy != 0 | ACLeft != 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(TextKuuloluokka);
                sb.Append(": ");
                sb.Append(TextNotAvailable);
                sb.Append("\r\n");
                sb.Append(ErroStringLeft);
                if (ErroStringLeft != "" & ErroStringRight != "")
                    sb.Append("\r\n");
                sb.Append(ErroStringRight);
                _Kuuloluokka_cat_string = sb.ToString();
            }
            else
            {
                bool TestResult = false;
                bool TestResult2 = false;
                bool TestResult3 = false;
                bool TestResult4 = false;

                if (UnderOr20dB(2) && UnderOr20dB(4) && UnderOr20dB(6) && UnderOr20dB(7)
                    && UnderOr20dB(8) && UnderOr20dB(10))
                {
                    _Kuuloluokka_cat_string = TextKuuloluokka + " = 1";
                    TestResult = true;
                }

                if (!TestResult)
                {
                    // Each ear starts as out of category, and the checks below replace that text.
                    string TestResultLeft = TextLeft + ":" + TextOutOfCategory;
                    string TestResultRight = " " + TextRight + ":" + TextOutOfCategory;
                    int tmp;

                    //left
                    if (UnderOr20dB(2, 0) && UnderOr20dB(4, 0) && UnderOr20dB(6, 0))
                    {
                        tmp = _ACLeft[2].dBLevel + _ACLeft[4].dBLevel + _ACLeft[6].dBLevel;

                        // Grade 2 for this ear needs 500, 1K and 2K at or below 20 dB (checked
                        // just above), 3K at or below 40 dB and 4K at or below 65 dB.
                        if (_ACLeft[7].dBLevel <= 40 && _ACLeft[8].dBLevel <= 65)
                        {
                            TestResultLeft = TextLeft + ":2";
                            TestResult2 = true;
                        }
                    }
                    if (!TestResult2)
                    {
                        tmp = _ACLeft[2].dBLevel + _ACLeft[4].dBLevel + _ACLeft[6].dBLevel;
                        // Integer division truncates: 19 + 20 + 20 = 59 gives 59 / 3 = 19, so this
                        // ear is graded 3 although the true mean is 19.67.
                        if (tmp / 3 < 20)
                        {
                            TestResultLeft = TextLeft + ":3";
                            TestResult3 = true;
                        }
                    }
                    // Grade 4 takes the remaining case, a truncated mean of 20 or more. Grades 3
                    // and 4 split on the same value, so every ear that reaches here ends with 2, 3
                    // or 4.
                    if (!TestResult2 && !TestResult3)
                    {
                        tmp = _ACLeft[2].dBLevel + _ACLeft[4].dBLevel + _ACLeft[6].dBLevel;
                        tmp = tmp / 3;
                        if (tmp >= 20)
                        {
                            TestResultLeft = TextLeft + ":4";
                            TestResult4 = true;
                        }
                    }
                    //Right
                    TestResult2 = false;
                    // The flags are reset so the right ear is graded independently of the left.
                    TestResult3 = false;
                    TestResult4 = false;
                    if (UnderOr20dB(2, 1) && UnderOr20dB(4, 1) && UnderOr20dB(6, 1))
                    {
                        tmp = _ACRight[2].dBLevel + _ACRight[4].dBLevel + _ACRight[6].dBLevel;

                        if (_ACRight[7].dBLevel <= 40 && _ACRight[8].dBLevel <= 65)
                        {
                            TestResultRight = " " + TextRight + ":2";
                            TestResult2 = true;
                        }
                    }
                    if (!TestResult2)
                    {
                        tmp = _ACRight[2].dBLevel + _ACRight[4].dBLevel + _ACRight[6].dBLevel;
                        if (tmp / 3 < 20)
                        {
                            TestResultRight = " " + TextRight + ":3";
                            TestResult3 = true;
                        }
                    }
                    if (!TestResult2 && !TestResult3)
                    {
                        tmp = _ACRight[2].dBLevel + _ACRight[4].dBLevel + _ACRight[6].dBLevel;
                        tmp = tmp / 3;
                        if (tmp >= 20)
                        {
                            TestResultRight = " " + TextRight + ":4";
                            TestResult4 = true;
                        }
                    }

                    // Equal grades in both ears collapse to one digit, and different grades stay
                    // labelled. Left at 10, 15 and 20 dB with 3K at 30 and 4K at 50 gives 2. Right
                    // at 25, 20 and 15 gives a mean of 20 and grade 4. The result then reads
                    // Kuuloluokka = Left:2 Right:4.
                    if (TestResultLeft == "Left:2" && TestResultRight == " Right:2")
                    {
                        TestResultLeft = "2";
                        TestResultRight = "";
                    }
                    if (TestResultLeft == "Left:3" && TestResultRight == " Right:3")
                    {
                        TestResultLeft = "3";
                        TestResultRight = "";
                    }
                    if (TestResultLeft == "Left:4" && TestResultRight == " Right:4")
                    {
                        TestResultLeft = "4";
                        TestResultRight = "";
                    }
                    _Kuuloluokka_cat_string = TextKuuloluokka + " = " + TestResultLeft + TestResultRight;
                }
            }
        }
        /// <summary>
        /// Last computed result, holding "NA" until the first calculation.
        /// </summary>
        private string _Kuuloluokka_cat_string = "NA";
        /// <summary>
        /// Every read recalculates from the current session. This picks up new measurements and
        /// refreshes the fields the drawing method uses.
        /// </summary>
        public string Kuuloluokka_cat_string
        {
            get
            {
                CalculateCategori();
                return _Kuuloluokka_cat_string;
            }
        }
    }
}
