/*
 * Renders tympanometry results into two bitmaps per ear, shown through side-by-side PictureBoxes.
 * ResizeTympanogram runs on every resize: it places both PictureBoxes, computes each panel's plot
 * and reflex rectangles and allocates a new background and canvas. refresh_Tympanogram then paints
 * the background, copies all of it to the canvas and draws curves, reflex curves, levels and marks
 * over it. A panel's compliance scale is worked out only when its background is drawn, and every
 * later curve is mapped with it. For live drawing, callers clear a region with a BitBlip method,
 * draw into it with a Nativ_Draw method, then call Nativ_PictureBoxRefresh, which moves itself to
 * the UI thread when needed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Draws the tympanograms and acoustic reflexes of a Tympanogram, one panel per ear (right
    /// ear first unless SwapLeftRight): on top the compliance curve over pressure (-300..+400
    /// daPa) with the normal box and the shadow tympanogram, below a grid of reflex cells, ipsi
    /// and contra by 500..4000 Hz, each with its curve, stimulus level and found indicator.
    /// Each panel has a background bitmap (grid and labels) and a canvas; the BitBlip methods
    /// copy background over (part of) the canvas, the Nativ_Draw methods draw on the canvas, and
    /// Nativ_PictureBoxRefresh shows it. The device panel uses this to draw curves live.
    /// </summary>
    public class TympGraphicsEngine1 : UserControl, IMultiLanguage
    {
        /// <summary>
        /// The pressure axis spans 700 daPa, from -300 to +400; curve points outside it are left
        /// out.
        /// </summary>
        private const int PressureMin = -300;
        private const int PressureMax = 400;
        /// <summary>
        /// Reflex point times from 0 to 1000 span the width of a cell.
        /// </summary>
        private const int ReflexTimeMax = 1000;
        /// <summary>
        /// freqIndex 0 is 500 Hz and 4 is 4000 Hz; the array's Length sets the number of reflex
        /// columns.
        /// </summary>
        private static readonly int[] ReflexFrequencies = { 500, 1000, 2000, 3000, 4000 };

        private readonly EarPanel _left;
        private readonly EarPanel _right;
        /// <summary>
        /// Starts as an empty Tympanogram, and SetTympanogram never sets null, so Reflex and the
        /// drawing code use it without a null check.
        /// </summary>
        private Tympanogram _tympanogram = new Tympanogram();
        /// <summary>
        /// May be null; it is drawn and counted in the scale only while ShadowTympanogramVisible_0
        /// is also true.
        /// </summary>
        private Tympanogram _shadowTympanogram;
        private bool _tympanogramVisible0 = true;
        private bool _shadowTympanogramVisible0;

        /// <summary>
        /// SetLanguage replaces only _textLeft and _textRight; the other labels keep these texts.
        /// </summary>
        private string _textPressure = "daPa";
        private string _textCompliance = "ml";
        private string _textIpsi = "Ipsi";
        private string _textContra = "Contra";
        private string _textLeft = "Left";
        private string _textRight = "Right";

        /// <summary>One ear's picture: where things go, the background and the canvas.</summary>
        private sealed class EarPanel
        {
            public readonly bool IsLeft;
            public readonly PictureBox Picture = new PictureBox();
            /// <summary>
            /// Background holds the grid and labels, Canvas the picture shown; LayoutPanel replaces
            /// both together at the full panel size, so their pixel coordinates match.
            /// </summary>
            public Bitmap Background;
            public Bitmap Canvas;
            public Rectangle TympArea;
            public Rectangle ReflexArea;
            public int CellWidth;
            public int CellHeight;
            /// <summary>
            /// The top of the compliance axis in ml, which ComplianceToY divides by; DrawBackground
            /// recomputes it each time it runs.
            /// </summary>
            public double ComplianceMax = 1.5;

            public EarPanel(bool isLeft)
            {
                IsLeft = isLeft;
                Picture.BackColor = Color.White;
                Picture.SizeMode = PictureBoxSizeMode.Normal;
            }

            /// <summary>
            /// Row 0 is ipsi and row 1 contra; with ReflexArea at (34, 218) and cells 51 by 38,
            /// ReflexCell(1, 2) is (136, 256, 51, 38).
            /// </summary>
            public Rectangle ReflexCell(int ipsiContra, int freqIndex)
            {
                return new Rectangle(ReflexArea.Left + freqIndex * CellWidth, ReflexArea.Top + ipsiContra * CellHeight, CellWidth, CellHeight);
            }
        }

        public TympGraphicsEngine1()
        {
            _left = new EarPanel(true);
            _right = new EarPanel(false);
            SuspendLayout();
            Controls.Add(_right.Picture);
            Controls.Add(_left.Picture);
            BackColor = Color.White;
            Name = "TympGraphicsEngine1";
            // Changing Size raises OnResize, which lays out and draws both panels now that they
            // exist.
            Size = new Size(600, 300);
            ResumeLayout(false);
        }

        #region Properties

        /// <summary>Width in pixels of the tympanogram plot of one ear (live curves are scaled to it).</summary>
        public int TympanogramWidth
        {
            // Taken from the left panel; both panels are laid out at the same size, so the right
            // one has the same width.
            get { return _left.TympArea.Width; }
        }

        public bool TympanogramVisible_0
        {
            get { return _tympanogramVisible0; }
            set { _tympanogramVisible0 = value; }
        }

        public bool ShadowTympanogramVisible_0
        {
            get { return _shadowTympanogramVisible0; }
            set { _shadowTympanogramVisible0 = value; }
        }

        /// <summary>The tympanogram drawn; null is ignored.</summary>
        public void SetTympanogram(Tympanogram tympanogram)
        {
            if (tympanogram != null)
                _tympanogram = tympanogram;
        }

        /// <summary>The tympanogram drawn in the shadow colour behind the current one.</summary>
        public void SetShadowTympanogram(Tympanogram tympanogram)
        {
            _shadowTympanogram = tympanogram;
        }

        #endregion

        #region Layout

        private bool SwapLeftRight
        {
            // The setting is read on each layout, so a change shows at the next resize or
            // ResizeTympanogram call.
            get { return UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeTympanogram();
        }

        /// <summary>Fits both panels to the control and redraws them.</summary>
        public void ResizeTympanogram()
        {
            // Guards resize calls that arrive before the constructor has created the panels.
            if (_left == null)
                return;
            int gap = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            // Example: a client area 600 wide with a 4-pixel gap gives two panels 298 wide, the
            // second starting at x 302; width and height are at least 2.
            int width = Math.Max(2, (ClientSize.Width - gap) / 2);
            int height = Math.Max(2, ClientSize.Height);
            // The left ear first unless swapped, in the order of TympanogramTableControl's values boxes below.
            EarPanel first = SwapLeftRight ? _right : _left;
            EarPanel second = SwapLeftRight ? _left : _right;
            first.Picture.SetBounds(0, 0, width, height);
            second.Picture.SetBounds(width + gap, 0, width, height);
            // Both panels get the same size whichever side each one is on.
            LayoutPanel(_left, width, height);
            LayoutPanel(_right, width, height);
            // The new bitmaps are blank, so a full redraw follows every layout.
            refresh_Tympanogram();
        }

        private void LayoutPanel(EarPanel panel, int width, int height)
        {
            int margin = GeneralHelper.GetInstance.GetDPICorrectedVal(6);
            int left = GeneralHelper.GetInstance.GetDPICorrectedVal(34);
            int bottomText = GeneralHelper.GetInstance.GetDPICorrectedVal(16);
            // Example at DPI scale 1, height 300 and width 298: (int)(300 * 0.62) = 186, less 16
            // and 12, gives a plot 158 high at y 22 and 258 wide; reflexTop = 22 + 158 + 32 + 6 =
            // 218, which leaves 76 pixels, so cells are 38 high and 258 / 5 = 51 wide.
            int tympHeight = Math.Max(10, (int)(height * 0.62) - bottomText - margin * 2);
            panel.TympArea = new Rectangle(left, margin + bottomText, Math.Max(10, width - left - margin), tympHeight);
            int reflexTop = panel.TympArea.Bottom + bottomText * 2 + margin;
            int reflexLeft = left;
            int reflexWidth = Math.Max(10, width - reflexLeft - margin);
            int reflexHeight = Math.Max(10, height - reflexTop - margin);
            panel.CellWidth = Math.Max(2, reflexWidth / ReflexFrequencies.Length);
            panel.CellHeight = Math.Max(2, reflexHeight / 2);
            // ReflexArea is rebuilt from whole cells, so the pixels left over by the integer
            // division (3 in the example) stay outside the grid.
            panel.ReflexArea = new Rectangle(reflexLeft, reflexTop, panel.CellWidth * ReflexFrequencies.Length, panel.CellHeight * 2);

            // Both bitmaps are recreated at the new size, because CopyBackground uses the same
            // rectangle in each.
            if (panel.Background != null)
                panel.Background.Dispose();
            if (panel.Canvas != null)
                panel.Canvas.Dispose();
            panel.Background = new Bitmap(width, height);
            panel.Canvas = new Bitmap(width, height);
            panel.Picture.Image = panel.Canvas;
        }

        #endregion

        #region Data of an ear

        private ComplianceTest Compliance(Tympanogram t, bool left)
        {
            // A missing tympanogram yields null, which the drawing and scale code skip.
            if (t == null)
                return null;
            return left ? t.LeftCompl : t.RightCompl;
        }

        private ReflexTest Reflex(bool left, int ipsiContra, int freqIndex)
        {
            // column 0..4 (500..4000 Hz), side 0 left / 1 right, 0 ipsi / 1 contra
            return _tympanogram.GetReflexTest(freqIndex, left ? 0 : 1, ipsiContra);
        }

        private Color EarColor(bool left)
        {
            // Ear colours are fixed, unlike the reflex colours, which come from the layout
            // settings.
            return left ? Color.Blue : Color.Red;
        }

        private Color ReflexColor(bool left, int ipsiContra)
        {
            // The layout settings are read on each call, so colour changes show at the next
            // redraw.
            TympanogramLayout layout = UserSettingsManager.GetInstance.TympanogramLayout;
            if (ipsiContra == 0)
                return left ? layout.LeftIpsiReflexColor : layout.RightIpsiReflexColor;
            return left ? layout.LeftContraReflexColor : layout.RightContraReflexColor;
        }

        #endregion

        #region Background

        private void DrawBackground(EarPanel panel)
        {
            TympanogramLayout layout = UserSettingsManager.GetInstance.TympanogramLayout;
            // This must come first: ComplianceToY below and every later curve on this panel use
            // this scale.
            panel.ComplianceMax = ComplianceScale(panel.IsLeft);
            using (Graphics g = Graphics.FromImage(panel.Background))
            using (Font font = new Font("Arial", 7.5f))
            using (Font bold = new Font("Arial", 9f, FontStyle.Bold))
            using (Pen grid = new Pen(Color.LightGray))
            using (Pen axis = new Pen(Color.Gray))
            {
                g.Clear(Color.White);
                Rectangle t = panel.TympArea;
                using (LinearGradientBrush bg = new LinearGradientBrush(new Rectangle(t.Left, t.Top - 1, t.Width, t.Height + 2), Color.White, layout.BackgroundGradiantColor, LinearGradientMode.Vertical))
                    g.FillRectangle(bg, t);

                // normal box: -100..+50 daPa, 0.3..1.6 ml
                if (layout.ShowNormalBox)
                {
                    // With the default 1.5 ml scale the 1.6 ml edge lies above the plot, so
                    // Intersect trims the box to the plot area.
                    Rectangle box = Rectangle.FromLTRB(PressureToX(panel, -100), ComplianceToY(panel, 1.6), PressureToX(panel, 50), ComplianceToY(panel, 0.3));
                    box.Intersect(t);
                    // Alpha 90 of 255 lets the gradient and grid show through the box.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, layout.NormalBoxColor)))
                        g.FillRectangle(brush, box);
                }

                // Draws eight vertical lines, one every 100 daPa from -300 to +400, with the 0
                // daPa line in the darker axis pen.
                for (int p = PressureMin; p <= PressureMax; p += 100)
                {
                    int x = PressureToX(panel, p);
                    g.DrawLine(p == 0 ? axis : grid, x, t.Top, x, t.Bottom);
                    string label = p.ToString();
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.Black, x - size.Width / 2, t.Bottom + 1);
                }
                // Steps are half a ml up to a 3 ml scale and a whole ml above; the 0.001 slack
                // keeps the top value, such as 1.5, from being skipped through rounding.
                double step = panel.ComplianceMax > 3 ? 1.0 : 0.5;
                for (double c = 0; c <= panel.ComplianceMax + 0.001; c += step)
                {
                    int y = ComplianceToY(panel, c);
                    g.DrawLine(grid, t.Left, y, t.Right, y);
                    string label = c.ToString("0.0");
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.Black, t.Left - size.Width - 1, y - size.Height / 2);
                }
                g.DrawRectangle(axis, t);
                g.DrawString(_textCompliance, font, Brushes.Black, 1, t.Top - font.Height - 1);
                SizeF unit = g.MeasureString(_textPressure, font);
                g.DrawString(_textPressure, font, Brushes.Black, t.Right - unit.Width, t.Top - font.Height - 1);
                string ear = panel.IsLeft ? _textLeft : _textRight;
                using (SolidBrush earBrush = new SolidBrush(EarColor(panel.IsLeft)))
                    g.DrawString(ear, bold, earBrush, t.Left + (t.Width - g.MeasureString(ear, bold).Width) / 2, 0);

                // reflex grid
                for (int row = 0; row < 2; row++)
                {
                    string rowText = row == 0 ? _textIpsi : _textContra;
                    // Each row label sits at the left edge beside the row's first cell;
                    // frequencies are written only above the ipsi row.
                    Rectangle first = panel.ReflexCell(row, 0);
                    g.DrawString(rowText, font, Brushes.Black, 1, first.Top + 1);
                    for (int col = 0; col < ReflexFrequencies.Length; col++)
                    {
                        Rectangle cell = panel.ReflexCell(row, col);
                        g.DrawRectangle(grid, cell);
                        if (row == 0)
                        {
                            string hz = ReflexFrequencies[col].ToString();
                            g.DrawString(hz, font, Brushes.Black, cell.Left + 2, cell.Top - font.Height - 1);
                        }
                    }
                }
                g.DrawRectangle(axis, panel.ReflexArea);
            }
        }

        /// <summary>The compliance axis runs to 1.5 ml, or further when a curve of this ear goes higher.</summary>
        private double ComplianceScale(bool left)
        {
            double max = 1.5;
            // The shadow counts only while its visibility flag is set; Compliance turns a null
            // shadow into null, which the loop skips.
            foreach (Tympanogram t in new[] { _tympanogram, _shadowTympanogramVisible0 ? _shadowTympanogram : null })
            {
                ComplianceTest test = Compliance(t, left);
                if (test == null || test.ComplCurve == null)
                    continue;
                foreach (ComplCurvePoint point in test.ComplCurve.CurvePoints)
                    if (point != null && point.Compliance != null && point.HasData())
                        max = Math.Max(max, point.Compliance.Real / 100.0);
            }
            // Rounds up to the next half ml: a highest point of 1.73 ml gives Math.Ceiling(3.46) /
            // 2 = 2.0; the result is never below 1.5.
            return Math.Ceiling(max * 2) / 2;
        }

        private int PressureToX(EarPanel panel, int pressure)
        {
            // Maps pressure linearly onto the plot width: with the plot at x 34 and 258 wide, 0
            // daPa gives 34 + round(300 * 258 / 700) = 34 + 111 = 145.
            return panel.TympArea.Left + (int)Math.Round((double)(pressure - PressureMin) * panel.TympArea.Width / (PressureMax - PressureMin));
        }

        private int ComplianceToY(EarPanel panel, double ml)
        {
            // 0 ml maps to the plot bottom and ComplianceMax to the top; with a plot 158 high and
            // a 1.5 ml scale, 0.75 ml lies 79 pixels above the bottom, and values above the scale
            // fall above the plot.
            return panel.TympArea.Bottom - (int)Math.Round(ml * panel.TympArea.Height / panel.ComplianceMax);
        }

        #endregion

        #region Block copies of the background

        private void CopyBackground(EarPanel panel, Rectangle area)
        {
            if (panel.Canvas == null)
                return;
            // The area is clipped to the bitmap, so a strip that runs past the edge is cut and an
            // empty one does nothing.
            area.Intersect(new Rectangle(Point.Empty, panel.Canvas.Size));
            if (area.Width <= 0 || area.Height <= 0)
                return;
            using (Graphics g = Graphics.FromImage(panel.Canvas))
            {
                // SourceCopy replaces the canvas pixels with background pixels instead of blending
                // them with what was drawn there.
                g.CompositingMode = CompositingMode.SourceCopy;
                // The same rectangle serves as source and target, which holds because Background
                // and Canvas have the same size.
                g.DrawImage(panel.Background, area, area, GraphicsUnit.Pixel);
            }
        }

        private void ForEars(bool leftEar, bool rightEar, Action<EarPanel> action)
        {
            // The left ear is handled first, then the right.
            if (leftEar)
                action(_left);
            if (rightEar)
                action(_right);
        }

        /// <summary>Clears the tympanogram plot of the ears to its background.</summary>
        public void BitBlip_only_tymp(bool LeftEar, bool RightEar)
        {
            // The 1-pixel margin matches the clip in Nativ_Draw_tympanogram, so a curve drawn
            // right to the plot edge is cleared as well.
            ForEars(LeftEar, RightEar, p => CopyBackground(p, Rectangle.Inflate(p.TympArea, 1, 1)));
        }

        /// <summary>Clears a strip of the tympanogram plot: X and W in pixels from the plot's left edge.</summary>
        public void BitBlip_only_tymp(bool LeftEar, bool RightEar, int X, int W)
        {
            // The extra row covers the bottom edge line of the plot.
            ForEars(LeftEar, RightEar, p => CopyBackground(p, new Rectangle(p.TympArea.Left + X, p.TympArea.Top, W, p.TympArea.Height + 1)));
        }

        /// <summary>Clears a strip of every reflex cell: X and W in pixels from the cell's left edge.</summary>
        public void BitBlip_only_Reflex(bool LeftEar, bool RightEar, int X, int W)
        {
            ForEars(LeftEar, RightEar, p =>
            {
                for (int row = 0; row < 2; row++)
                    for (int col = 0; col < ReflexFrequencies.Length; col++)
                    {
                        Rectangle cell = p.ReflexCell(row, col);
                        // W is capped at the cell width, and CopyBackground cuts each strip to the
                        // canvas.
                        CopyBackground(p, new Rectangle(cell.Left + X, cell.Top, Math.Min(W, cell.Width), cell.Height));
                    }
            });
        }

        private void BitBlipReflexColumn(bool leftEar, bool rightEar, int freqIndex)
        {
            ForEars(leftEar, rightEar, p =>
            {
                for (int row = 0; row < 2; row++)
                    CopyBackground(p, Rectangle.Inflate(p.ReflexCell(row, freqIndex), 1, 1));
            });
        }

        public void BitBlip_only_Reflex_500Hz(bool LeftEar, bool RightEar)
        {
            BitBlipReflexColumn(LeftEar, RightEar, 0);
        }

        public void BitBlip_only_Reflex_1000Hz(bool LeftEar, bool RightEar)
        {
            BitBlipReflexColumn(LeftEar, RightEar, 1);
        }

        public void BitBlip_only_Reflex_2000Hz(bool LeftEar, bool RightEar)
        {
            BitBlipReflexColumn(LeftEar, RightEar, 2);
        }

        public void BitBlip_only_Reflex_3000Hz(bool LeftEar, bool RightEar)
        {
            BitBlipReflexColumn(LeftEar, RightEar, 3);
        }

        public void BitBlip_only_Reflex_4000Hz(bool LeftEar, bool RightEar)
        {
            BitBlipReflexColumn(LeftEar, RightEar, 4);
        }

        #endregion

        #region Drawing on the canvas

        /// <summary>Draws the compliance curves (shadow first) of the ears on the canvas.</summary>
        public void Nativ_Draw_tympanogram(bool LeftEar, bool RightEar)
        {
            ForEars(LeftEar, RightEar, p =>
            {
                if (p.Canvas == null)
                    return;
                using (Graphics g = Graphics.FromImage(p.Canvas))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.SetClip(Rectangle.Inflate(p.TympArea, 1, 1));
                    // The shadow is drawn first so the current curve lies over it; both are
                    // clipped to the plot plus 1 pixel.
                    if (_shadowTympanogramVisible0 && _shadowTympanogram != null)
                        DrawComplianceCurve(g, p, Compliance(_shadowTympanogram, p.IsLeft), UserSettingsManager.GetInstance.TympanogramLayout.ShadowTympanogramColor);
                    if (_tympanogramVisible0)
                    {
                        // Curves use the ComplianceMax from this panel's last background redraw,
                        // so a curve drawn live without refresh_Tympanogram keeps the earlier
                        // scale.
                        ComplianceTest test = Compliance(_tympanogram, p.IsLeft);
                        DrawComplianceCurve(g, p, test, EarColor(p.IsLeft));
                        // The clip is lifted before the peak mark so that a cross near the plot
                        // edge is not cut.
                        g.ResetClip();
                        DrawPeakAndJerger(g, p, test);
                    }
                }
            });
        }

        private void DrawComplianceCurve(Graphics g, EarPanel panel, ComplianceTest test, Color color)
        {
            if (test == null || test.ComplCurve == null || test.ComplCurve.CurvePoints == null)
                return;
            System.Collections.Generic.List<Point> points = new System.Collections.Generic.List<Point>();
            foreach (ComplCurvePoint point in test.ComplCurve.CurvePoints)
            {
                if (point == null || point.Compliance == null || !point.HasData())
                    continue;
                // Out-of-range points are dropped, not clamped, so the line joins the remaining
                // points directly.
                if (point.Pressure < PressureMin || point.Pressure > PressureMax)
                    continue;
                // Points are joined in the order the curve stores them.
                points.Add(new Point(PressureToX(panel, point.Pressure), ComplianceToY(panel, point.Compliance.Real / 100.0)));
            }
            // Graphics.DrawLines needs at least two points, so a shorter curve draws nothing.
            if (points.Count < 2)
                return;
            using (Pen pen = new Pen(color, GeneralHelper.GetInstance.GetDPICorrectedVal(2)))
                g.DrawLines(pen, points.ToArray());
        }

        /// <summary>Marks the peak (pressure, compliance) and, when set, the Jerger type.</summary>
        private void DrawPeakAndJerger(Graphics g, EarPanel panel, ComplianceTest test)
        {
            // Nothing is marked when Pressure equals -32767 or the compliance is zero or below.
            if (test == null || test.Pressure == -32767 || test.Compliance <= 0)
                return;
            TympanogramLayout layout = UserSettingsManager.GetInstance.TympanogramLayout;
            // The peak is clamped into the plot: -350 daPa is marked at -300, and a compliance
            // above the scale is marked at its top.
            int x = PressureToX(panel, Math.Max(PressureMin, Math.Min(PressureMax, (int)test.Pressure)));
            int y = ComplianceToY(panel, Math.Min(panel.ComplianceMax, test.Compliance));
            using (Pen pen = new Pen(EarColor(panel.IsLeft)))
            {
                int r = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                g.DrawLine(pen, x - r, y - r, x + r, y + r);
                g.DrawLine(pen, x - r, y + r, x + r, y - r);
            }
            if (layout.ShowThresholds)
            {
                using (Font font = new Font("Arial", 7.5f))
                    g.DrawString(test.Pressure + " daPa / " + test.Compliance.ToString("0.00") + " ml", font, Brushes.Black, panel.TympArea.Left + 2, panel.TympArea.Top + 2);
            }
            if (layout.ShowJerger)
            {
                string[] jerger = test.CalculateJergerClassification();
                if (jerger == null || jerger.Length == 0)
                    return;
                // The classification strings are joined with spaces and trimmed; an empty result
                // draws nothing.
                string text = string.Join(" ", jerger).Trim();
                if (text.Length == 0)
                    return;
                using (Font font = new Font("Arial", 8f, FontStyle.Bold))
                {
                    SizeF size = g.MeasureString(text, font);
                    RectangleF box = new RectangleF(panel.TympArea.Right - size.Width - 4, panel.TympArea.Top + 2, size.Width + 2, size.Height);
                    // JergerBackgroundTransparent counts down from opaque: 55 gives alpha 200, and
                    // results outside 0 to 255 are clamped, so 300 gives 0.
                    int alpha = Math.Max(0, Math.Min(255, 255 - layout.JergerBackgroundTransparent));
                    using (SolidBrush back = new SolidBrush(Color.FromArgb(alpha, layout.JergerBackgroundColor)))
                        g.FillRectangle(back, box);
                    using (SolidBrush fore = new SolidBrush(layout.JergerFontColor))
                        g.DrawString(text, font, fore, box.Left + 1, box.Top);
                }
            }
        }

        /// <summary>Draws the reflex curves of every cell of the ears.</summary>
        public void Nativ_Draw_reflextest(bool LeftEar, bool RightEar)
        {
            ForEars(LeftEar, RightEar, p =>
            {
                if (p.Canvas == null)
                    return;
                using (Graphics g = Graphics.FromImage(p.Canvas))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Every cell of both rows is visited; DrawReflexCurve skips cells that have no
                    // test or no curve.
                    for (int row = 0; row < 2; row++)
                        for (int col = 0; col < ReflexFrequencies.Length; col++)
                            DrawReflexCurve(g, p, row, col);
                }
            });
        }

        private void DrawReflexCurve(Graphics g, EarPanel panel, int ipsiContra, int freqIndex)
        {
            ReflexTest test = Reflex(panel.IsLeft, ipsiContra, freqIndex);
            if (test == null || test.ReflexCurve == null || test.ReflexCurve.CurvePoints == null)
                return;
            // The curve area is inset by 2 pixels so the curve does not cover the grid lines.
            Rectangle cell = Rectangle.Inflate(panel.ReflexCell(ipsiContra, freqIndex), -2, -2);
            System.Collections.Generic.List<Point> points = new System.Collections.Generic.List<Point>();
            // The curve is the change of compliance during the stimulus; it hangs from the
            // cell's middle, a deflection of 0.2 ml (200 nl) reaching the cell edge.
            foreach (ReflexCurvePoint point in test.ReflexCurve.CurvePoints)
            {
                if (point == null || point.Compliance == null || !point.HasData())
                    continue;
                // Example with an inset cell 47 by 34: Time 500 gives x = left + Math.Round(23.5)
                // = left + 24, and 100 nl gives y = top + 17 + Math.Round(8.5) = top + 25, because
                // Math.Round rounds halves to even; positive values move down, and y is held
                // inside the cell.
                int x = cell.Left + (int)Math.Round((double)point.Time * cell.Width / ReflexTimeMax);
                double nl = point.Compliance.RealNanoLitres;
                int y = cell.Top + cell.Height / 2 + (int)Math.Round(nl * (cell.Height / 2) / 200.0);
                points.Add(new Point(x, Math.Max(cell.Top, Math.Min(cell.Bottom, y))));
            }
            if (points.Count < 2)
                return;
            // x is not clamped, so the clip keeps times outside 0 to 1000 inside the cell.
            g.SetClip(cell);
            using (Pen pen = new Pen(ReflexColor(panel.IsLeft, ipsiContra), GeneralHelper.GetInstance.GetDPICorrectedVal(1)))
                g.DrawLines(pen, points.ToArray());
            g.ResetClip();
        }

        /// <summary>Writes the stimulus level of one reflex cell (ipsiContra 0/1, freqIndex 0..4 for 500..4000 Hz).</summary>
        public void Nativ_DrawReflex_StimuliLevel(bool LeftEar, bool RightEar, int ipsiContra, int freqIndex)
        {
            // Out-of-range indices are ignored without any drawing.
            if (freqIndex < 0 || freqIndex >= ReflexFrequencies.Length || ipsiContra < 0 || ipsiContra > 1)
                return;
            ForReflexMarks(LeftEar, RightEar, ipsiContra, freqIndex, (p, test) =>
            {
                // A negative ReflexLevel means no level is written.
                if (p.Canvas == null || test == null || test.ReflexLevel < 0)
                    return;
                Rectangle cell = p.ReflexCell(ipsiContra, freqIndex);
                using (Graphics g = Graphics.FromImage(p.Canvas))
                using (Font font = new Font("Arial", 7f))
                {
                    string text = test.ReflexLevelFriendly;
                    SizeF size = g.MeasureString(text, font);
                    RectangleF area = new RectangleF(cell.Right - size.Width - 1, cell.Bottom - size.Height - 1, size.Width, size.Height);
                    // The white box under the text wipes an earlier level written at the same
                    // spot, so repeated calls do not overprint.
                    g.FillRectangle(Brushes.White, area);
                    g.DrawString(text, font, Brushes.Black, area.Location);
                }
            });
        }

        /// <summary>Marks one reflex cell as found (filled mark) or not found (open mark).</summary>
        public void Nativ_DrawReflex_Indicator(bool LeftEar, bool RightEar, int ipsiContra, int freqIndex)
        {
            if (freqIndex < 0 || freqIndex >= ReflexFrequencies.Length || ipsiContra < 0 || ipsiContra > 1)
                return;
            ForReflexMarks(LeftEar, RightEar, ipsiContra, freqIndex, (p, test) =>
            {
                if (p.Canvas == null || test == null || test.ReflexResult == -32767)
                    return;
                Rectangle cell = p.ReflexCell(ipsiContra, freqIndex);
                // The mark is a fifth of the cell's shorter side but at least 4 pixels: a 51 by 38
                // cell gives 7.
                int size = Math.Max(4, Math.Min(cell.Width, cell.Height) / 5);
                Rectangle mark = new Rectangle(cell.Left + 2, cell.Top + 2, size, size);
                using (Graphics g = Graphics.FromImage(p.Canvas))
                using (SolidBrush brush = new SolidBrush(ReflexColor(p.IsLeft, ipsiContra)))
                using (Pen pen = new Pen(ReflexColor(p.IsLeft, ipsiContra)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The white fill comes first, so an open mark also erases an earlier filled
                    // one.
                    g.FillEllipse(Brushes.White, mark);
                    if (test.ReflexResultBool)
                        g.FillEllipse(brush, mark);
                    else
                        g.DrawEllipse(pen, mark);
                }
            });
        }

        /// <summary>The panels and tests of a cell's level and mark. A contra frame names the stimulus ear
        /// (TSM200ControlPanel keeps its level and result under that ear and its curve under the other,
        /// the probe ear): the level and mark of a contra test go to the probe ear's panel, beside its curve.</summary>
        private void ForReflexMarks(bool leftEar, bool rightEar, int ipsiContra, int freqIndex, Action<EarPanel, ReflexTest> action)
        {
            bool contra = ipsiContra == 1;
            // Example: a contra call with leftEar true and rightEar false runs on the right panel
            // and reads the left side's test, since p.IsLeft != contra is false != true = true; an
            // ipsi call keeps the panel and the side the same.
            ForEars(contra ? rightEar : leftEar, contra ? leftEar : rightEar, p => action(p, Reflex(p.IsLeft != contra, ipsiContra, freqIndex)));
        }

        /// <summary>Shows the canvases.</summary>
        public void Nativ_PictureBoxRefresh()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once, so the repaint
                // happens later.
                BeginInvoke(new MethodInvoker(Nativ_PictureBoxRefresh));
                return;
            }
            // Invalidate only schedules a repaint of each PictureBox from its Image, which is the
            // canvas.
            _left.Picture.Invalidate();
            _right.Picture.Invalidate();
        }

        #endregion

        #region Whole redraws

        /// <summary>Redraws both ears completely.</summary>
        public void refresh_Tympanogram()
        {
            refresh_Tympanogram(true, true);
        }

        /// <summary>Redraws the ears completely: background, curves, reflexes and marks.</summary>
        public void refresh_Tympanogram(bool LeftEar, bool RightEar)
        {
            ForEars(LeftEar, RightEar, p =>
            {
                if (p.Canvas == null)
                    return;
                // The background is redrawn first, which also recomputes the compliance scale, and
                // is then copied whole onto the canvas.
                DrawBackground(p);
                CopyBackground(p, new Rectangle(Point.Empty, p.Canvas.Size));
            });
            Nativ_Draw_tympanogram(LeftEar, RightEar);
            Nativ_Draw_reflextest(LeftEar, RightEar);
            // Levels and marks are drawn last so they sit over the reflex curves.
            for (int row = 0; row < 2; row++)
                for (int col = 0; col < ReflexFrequencies.Length; col++)
                {
                    Nativ_DrawReflex_StimuliLevel(LeftEar, RightEar, row, col);
                    Nativ_DrawReflex_Indicator(LeftEar, RightEar, row, col);
                }
            Nativ_PictureBoxRefresh();
        }

        public override void Refresh()
        {
            // The bitmaps are redrawn before the base Refresh repaints the control.
            refresh_Tympanogram();
            base.Refresh();
        }

        public void SetLanguage()
        {
            _textLeft = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
            _textRight = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
            // The ear names are painted into the background, so a full redraw is needed to show
            // the new texts.
            refresh_Tympanogram();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (EarPanel panel in new[] { _left, _right })
                {
                    // The Image is detached before the bitmaps are disposed, so the PictureBox
                    // never paints a disposed bitmap.
                    panel.Picture.Image = null;
                    if (panel.Background != null)
                        panel.Background.Dispose();
                    if (panel.Canvas != null)
                        panel.Canvas.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
