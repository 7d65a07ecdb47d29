/*
 * Draws the audiogram cursor overlays for two channels onto a Graphics target, which may be either
 * of two back-buffer Graphics objects, and provides small grid helpers. Each cursor method turns a
 * frequency and dB level into pixel coordinates through the DrawGridX and DrawGridY lookup tables.
 * It then draws crosshair lines and, depending on instance flags and instrument features,
 * indicator arms, a ring and a small boxed glyph. Each back buffer has a busy flag shared by both
 * cursor methods: a method skips drawing when the flag of the buffer it was given is set, sets it
 * while drawing, and clears it on completion or on an exception. Every pixel offset passes through
 * GeneralHelper.GetInstance.GetDPICorrectedVal, so the shapes scale with display DPI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        #region Draw Cursor, Ton, PatientResponse NB1 (red)

        /// <summary>
        /// Draws the first channel's cursor at the grid point of freq and dBLevel onto
        /// DrawCursorObj. Nothing is drawn when DrawCursorObj fails NotNull, when _ShowCursor is
        /// false, or when the matched back buffer is already busy. Layering order matters:
        /// crosshair first, then the boxed glyph at the right edge, then the response ring, then
        /// the tone arms, so later shapes paint over earlier ones. Exceptions are swallowed after
        /// the busy flag is released.
        /// </summary>
        private void OLDDrawCursor(Graphics DrawCursorObj, int freq, int dBLevel)
        {
            try
            {
                if (NotNull(DrawCursorObj))
                {
                    // Stays false when DrawCursorObj is neither back buffer, so drawing proceeds
                    // on any other Graphics target and no busy flag is touched for it.
                    bool _BackbufferGraphicsIsBusy = false;

                    // Reads the busy flag of whichever back buffer DrawCursorObj is.
                    if (DrawCursorObj.Equals(BackbufferGraphics0)) _BackbufferGraphicsIsBusy = BackbufferGraphicsIsBusy0;
                    if (DrawCursorObj.Equals(BackbufferGraphics1)) _BackbufferGraphicsIsBusy = BackbufferGraphicsIsBusy1;

                    // Drawing happens only when the cursor is enabled and the chosen buffer is not
                    // already being drawn on; otherwise the call ends with nothing drawn and no
                    // flag changed.
                    if (_ShowCursor & !_BackbufferGraphicsIsBusy)
                    {
                        

                        // Marks the matched buffer busy before any drawing starts. The flag is
                        // cleared at the end of this block, or in the catch below if drawing throws.
                        if (DrawCursorObj.Equals(BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = true;
                        if (DrawCursorObj.Equals(BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = true;


                        // Used only in the transparent branch, where it is replaced by a pen whose
                        // width comes from the user's CursorWidth setting, so this width of 20 is
                        // never what gets drawn.
                        var pBlackTranspPen20 = new Pen(Color.FromArgb(80, 0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                        
                        var pWhitePen1 = new Pen(Color.FromArgb(255, 255, 255), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                        // This pen is reused and changed below: its color turns green for a
                        // patient response, and its width becomes 5 for the ring and 11 for the
                        // tone arms, so the order of those blocks decides how each shape looks.
                        var pBlackPen2 = new Pen(Color.FromArgb(0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                        var pLimePen3 = new Pen(Color.FromArgb(0, 255, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(3));

                        var pYellowPen7 = new Pen(Color.FromArgb(255, 255, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(7));

                        // x is the pixel column of the frequency's grid index; an index outside
                        // DrawGridX throws, the catch absorbs it, and the cursor is left undrawn.
                        var x = DrawGridX[Conv.FreqToGridIdX(freq)];
                        // The index is dBLevel + 15, so dBLevel -15 reads entry 0 and dBLevel 20
                        // reads entry 35; the row value is rounded to the nearest whole pixel.
                        var y = (int)Math.Round(DrawGridY[(int)(dBLevel + 15)]); // y = 0 is 15 dB.

                        // Transparent mode draws one thick line over the full plot height at x and
                        // one over the full plot width at y, crossing at the cursor point.
                        if (CursorAlphaTransparent)
                        {
                            // Green (50, 205, 50) marks a patient response; otherwise the pen is
                            // black with alpha 80, so the grid shows through.
                            if (PatientResponseIndicator) pBlackTranspPen20 = new Pen(Color.FromArgb(50, 205, 50), GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth));
                            else pBlackTranspPen20 = new Pen(Color.FromArgb(80, 0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth));

                            DrawCursorObj.DrawLine(pBlackTranspPen20, x, TopMargin, x, AudiogramHeight + TopMargin);
                            DrawCursorObj.DrawLine(pBlackTranspPen20, LeftMargin, y, AudiogramWidth + LeftMargin, y);
                        }
                        else
                        {

                            // Opaque mode colors the outline green on a patient response and black
                            // otherwise; this color carries over to the ring outline and tone arms
                            // drawn later with the same pen.
                            if (PatientResponseIndicator) pBlackPen2.Color = Color.FromArgb(50, 205, 50); else pBlackPen2.Color = Color.FromArgb(0, 0, 0);


                            // Two pairs of parallel lines, 5 before and 6 after the cursor on each
                            // axis, outline a clear band through the cursor point instead of
                            // covering it.
                            DrawCursorObj.DrawLine(pBlackPen2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(5), TopMargin, x - GeneralHelper.GetInstance.GetDPICorrectedVal(5), AudiogramHeight + TopMargin);
                            DrawCursorObj.DrawLine(pBlackPen2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(6), TopMargin, x + GeneralHelper.GetInstance.GetDPICorrectedVal(6), AudiogramHeight + TopMargin);
                            DrawCursorObj.DrawLine(pBlackPen2, LeftMargin, y - GeneralHelper.GetInstance.GetDPICorrectedVal(5), AudiogramWidth + LeftMargin, y - GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                            DrawCursorObj.DrawLine(pBlackPen2, LeftMargin, y + GeneralHelper.GetInstance.GetDPICorrectedVal(6), AudiogramWidth + LeftMargin, y + GeneralHelper.GetInstance.GetDPICorrectedVal(6));
                        }


                        // The glyph box is anchored to the plot's right edge at the cursor row,
                        // not to the cursor column.
                        if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                        {
                            int pos3dB = GeneralHelper.GetInstance.GetDPICorrectedVal(3); // move 3 dB to the Right!
                            // With corrected values equal to their inputs, the box's left side is
                            // rightEdge - 21 + 3 = rightEdge - 18 and its width is 19, so it
                            // reaches rightEdge + 1. Its height of 9, from y - 4 to y + 5, centers
                            // it on the row. The white one-pixel strokes that follow are offsets
                            // from the same right edge and row.
                            DrawCursorObj.FillRectangle(Brushes.Black, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(21) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(4), GeneralHelper.GetInstance.GetDPICorrectedVal(19), GeneralHelper.GetInstance.GetDPICorrectedVal(9));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(18) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(15) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(19) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(1), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(19) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(18) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(15) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(13) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(13) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(12) + pos3dB, y, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(11) + pos3dB, y);
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(10) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(10) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(8) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(7) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(7) + pos3dB, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(7) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            DrawCursorObj.DrawLine(pWhitePen1, AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(8) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(6) + pos3dB, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                        }

                        // Ring of diameter 20 centered on the cursor: a 5-wide outline first, then
                        // a 3-wide lime ring on top, so the outline shows as a border. Both
                        // branches draw the same shapes; the outline color differs only through
                        // the pen color set earlier.
                        if (PatientResponseIndicator)
                        {
                            if (CursorAlphaTransparent)
                            {
                                pBlackPen2.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(5);
                                DrawCursorObj.DrawEllipse(pBlackPen2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(10), y - GeneralHelper.GetInstance.GetDPICorrectedVal(10), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                                DrawCursorObj.DrawEllipse(pLimePen3, x - GeneralHelper.GetInstance.GetDPICorrectedVal(10), y - GeneralHelper.GetInstance.GetDPICorrectedVal(10), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                            }
                            else
                            {
                                pBlackPen2.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(5);
                                DrawCursorObj.DrawEllipse(pBlackPen2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(10), y - GeneralHelper.GetInstance.GetDPICorrectedVal(10), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                                DrawCursorObj.DrawEllipse(pLimePen3, x - GeneralHelper.GetInstance.GetDPICorrectedVal(10), y - GeneralHelper.GetInstance.GetDPICorrectedVal(10), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20));

                            }
                        }
                        else
                        {
                            // Reached only without a patient response; keeps the tone arm outlines
                            // black.
                            pBlackPen2.Color = Color.FromArgb(0, 0, 0);
                        }

                        // Four arms, one per direction, each from 15 to 30 units from the cursor:
                        // an 11-wide outline from 15 to 30 with a 7-wide yellow fill from 16 to 29
                        // laid over it.
                        if (ToneIndicator)
                        {
                            pBlackPen2.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(11);

                            // An arm is drawn only if its outer end lies strictly inside the plot;
                            // otherwise it is skipped entirely, not shortened. Example with
                            // corrected values equal to their inputs: TopMargin 40 and y 70 give
                            // 40 < 40, which is false, so no upper arm is drawn.
                            if (TopMargin < y - GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                            {
                                DrawCursorObj.DrawLine(pBlackPen2, x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(30), x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                                DrawCursorObj.DrawLine(pYellowPen7, x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(29), x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(16));
                            }

                            if (TopMargin + AudiogramHeight > y + GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                            {
                                DrawCursorObj.DrawLine(pBlackPen2, x, (y + GeneralHelper.GetInstance.GetDPICorrectedVal(30)), x, (y + GeneralHelper.GetInstance.GetDPICorrectedVal(15)));
                                DrawCursorObj.DrawLine(pYellowPen7, x, (y + GeneralHelper.GetInstance.GetDPICorrectedVal(29)), x, (y + GeneralHelper.GetInstance.GetDPICorrectedVal(16)));
                            }

                            if (LeftMargin < x - GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                            {
                                DrawCursorObj.DrawLine(pBlackPen2, (x - GeneralHelper.GetInstance.GetDPICorrectedVal(30)), y, (x - GeneralHelper.GetInstance.GetDPICorrectedVal(15)), y);
                                DrawCursorObj.DrawLine(pYellowPen7, (x - GeneralHelper.GetInstance.GetDPICorrectedVal(29)), y, (x - GeneralHelper.GetInstance.GetDPICorrectedVal(16)), y);
                            }

                            if (LeftMargin + AudiogramWidth > x + GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                            {
                                DrawCursorObj.DrawLine(pBlackPen2, (x + GeneralHelper.GetInstance.GetDPICorrectedVal(30)), y, (x + GeneralHelper.GetInstance.GetDPICorrectedVal(15)), y);
                                DrawCursorObj.DrawLine(pYellowPen7, (x + GeneralHelper.GetInstance.GetDPICorrectedVal(29)), y, (x + GeneralHelper.GetInstance.GetDPICorrectedVal(16)), y);
                            }

                        }

                        // Releases the buffer's busy flag after a complete draw so the next call
                        // on that buffer can proceed.
                        if (DrawCursorObj.Equals(BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = false;
                        if (DrawCursorObj.Equals(BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = false;
                    }
                }
            }
            catch (Exception )
            {
                // Releasing the flag on failure keeps a failed draw from leaving the buffer marked
                // busy, which would block every later cursor draw on it; the static object.Equals
                // also accepts a null DrawCursorObj.
                if (object.Equals(DrawCursorObj, BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = false;
                if (object.Equals(DrawCursorObj, BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = false;
            }
        }

        #endregion

        #region Draw Cursor, Ton, PatientResponse NB2 (cyan)
        /// <summary>
        /// Draws the second channel's cursor in cyan, only when the instrument has the
        /// Masking_NB_CH2 feature and Cursorposition.Show_CH2 is set. It uses the same NotNull
        /// check, busy-flag protocol and exception handling as OLDDrawCursor and shares the same
        /// two flags, so while one method holds a buffer's flag the other skips that buffer.
        /// </summary>
        private void DrawCursor_CH2(Graphics DrawCursorObj, int freq, int dBLevel)
        {
            if (InstrumentManager.GetInstance.Feature.Masking_NB_CH2
     && Cursorposition.Show_CH2)
            {
                try
                {
                    if (NotNull(DrawCursorObj))
                    {
                        bool _BackbufferGraphicsIsBusy = false;

                        if (DrawCursorObj.Equals(BackbufferGraphics0)) _BackbufferGraphicsIsBusy = BackbufferGraphicsIsBusy0;
                        if (DrawCursorObj.Equals(BackbufferGraphics1)) _BackbufferGraphicsIsBusy = BackbufferGraphicsIsBusy1;

                        if (_ShowCursor & !_BackbufferGraphicsIsBusy)
                        {
                            if (DrawCursorObj.Equals(BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = true;
                            if (DrawCursorObj.Equals(BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = true;


                            // A fixed 5-wide translucent black pen, unlike channel 1, whose width
                            // comes from user settings.
                            var pBlackTranspPen07 = new Pen(Color.FromArgb(80, 0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(5));

                            var pWhitePen1 = new Pen(Color.FromArgb(255, 255, 255), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                            var pBlackPen2 = new Pen(Color.FromArgb(0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            // Cyan (0, 255, 255) fill pen for the arms drawn when
                            // IntrIndicator_CH2 is set.
                            var pBluePen01 = new Pen(Color.FromArgb(0, 255, 255), GeneralHelper.GetInstance.GetDPICorrectedVal(5));

                            var x = DrawGridX[Conv.FreqToGridIdX(freq)];
                            var y = (int)Math.Round(DrawGridY[(int)(dBLevel + 15)]); // y = 0 is 15 dB.


                            // y1, y2, x1 and x2 are the points 30 units from the cursor on each
                            // side, clamped to the plot edges. Example with corrected values equal
                            // to their inputs: TopMargin 40 and y 55 give y1 = 25, which is raised
                            // to 40.
                            var y1 = y - GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                            if (TopMargin > y1) y1 = TopMargin;
                            var y2 = y + GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                            if ((TopMargin + AudiogramHeight) < y2) y2 = TopMargin + AudiogramHeight;
                            var x1 = x - GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                            if (LeftMargin > x1) x1 = LeftMargin;
                            var x2 = x + GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                            if ((LeftMargin + AudiogramWidth) < x2) x2 = LeftMargin + AudiogramWidth;

                            // Transparent mode draws only a short cross between the clamped
                            // endpoints, not lines across the whole plot as channel 1 does.
                            if (CursorAlphaTransparent)
                            {
                                DrawCursorObj.DrawLine(pBlackTranspPen07, x, y1, x, y2);
                                DrawCursorObj.DrawLine(pBlackTranspPen07, x1, y, x2, y);
                            }
                            else
                            {
                                // Opaque mode draws the same full-length paired outline as channel
                                // 1, always in black, since this method has no patient-response
                                // color.
                                DrawCursorObj.DrawLine(pBlackPen2, x - GeneralHelper.GetInstance.GetDPICorrectedVal(5), TopMargin, x - GeneralHelper.GetInstance.GetDPICorrectedVal(5), AudiogramHeight + TopMargin);
                                DrawCursorObj.DrawLine(pBlackPen2, x + GeneralHelper.GetInstance.GetDPICorrectedVal(6), TopMargin, x + GeneralHelper.GetInstance.GetDPICorrectedVal(6), AudiogramHeight + TopMargin);
                                DrawCursorObj.DrawLine(pBlackPen2, LeftMargin, y - GeneralHelper.GetInstance.GetDPICorrectedVal(5), AudiogramWidth + LeftMargin, y - GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                                DrawCursorObj.DrawLine(pBlackPen2, LeftMargin, y + GeneralHelper.GetInstance.GetDPICorrectedVal(6), AudiogramWidth + LeftMargin, y + GeneralHelper.GetInstance.GetDPICorrectedVal(6));
                            }
                            
                            // The arms use the same strict inside-plot tests as channel 1. When a
                            // test passes, the clamped end equals the unclamped one (y1 is exactly
                            // y - 30, for example), so clamping never shortens a drawn arm.
                            if (IntrIndicator_CH2)
                            {
                                // A 7-wide black outline lies under a 5-wide cyan fill that is
                                // inset by 1 at the outer end and runs to 16 at the inner end.
                                pBlackPen2.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(7);

                                if (TopMargin < y - GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                                {
                                    DrawCursorObj.DrawLine(pBlackPen2, x, y1, x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                                    DrawCursorObj.DrawLine(pBluePen01, x, y1 + GeneralHelper.GetInstance.GetDPICorrectedVal(1), x, y - GeneralHelper.GetInstance.GetDPICorrectedVal(16));
                                }

                                if (TopMargin + AudiogramHeight > y + GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                                {
                                    DrawCursorObj.DrawLine(pBlackPen2, x, y2, x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                                    DrawCursorObj.DrawLine(pBluePen01, x, y2 - GeneralHelper.GetInstance.GetDPICorrectedVal(1), x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(16));
                                }

                                if (LeftMargin < x - GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                                {
                                    DrawCursorObj.DrawLine(pBlackPen2, x1, y, x - GeneralHelper.GetInstance.GetDPICorrectedVal(15), y);
                                    DrawCursorObj.DrawLine(pBluePen01, x1 + GeneralHelper.GetInstance.GetDPICorrectedVal(1), y, x - GeneralHelper.GetInstance.GetDPICorrectedVal(16), y);
                                }

                                if (LeftMargin + AudiogramWidth > x + GeneralHelper.GetInstance.GetDPICorrectedVal(30))
                                {
                                    DrawCursorObj.DrawLine(pBlackPen2, x2, y, x + GeneralHelper.GetInstance.GetDPICorrectedVal(15), y);
                                    DrawCursorObj.DrawLine(pBluePen01, x2 - GeneralHelper.GetInstance.GetDPICorrectedVal(1), y, x + GeneralHelper.GetInstance.GetDPICorrectedVal(16), y);
                                }
                            }

                            // Here the glyph box follows the cursor: it starts 15 right of x and
                            // is pushed left so it ends at the right edge. Example with corrected
                            // values equal to their inputs: right edge 600 and x 590 give 605, and
                            // 605 + 19 = 624 > 600, so pos3dB becomes 581.
                            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                            {
                                // moveCursor is always 0, so it adds nothing to the offsets below.
                                int moveCursor = 0;
                                int pos3dB = x + GeneralHelper.GetInstance.GetDPICorrectedVal(15); // move 3 dB to the Right!
                                if (pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(19) > AudiogramWidth + LeftMargin) pos3dB = AudiogramWidth + LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(19);

                                DrawCursorObj.FillRectangle(Brushes.Black, pos3dB + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(4), GeneralHelper.GetInstance.GetDPICorrectedVal(19), GeneralHelper.GetInstance.GetDPICorrectedVal(9));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(3) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(6) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(1), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(3) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(6) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(8) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(8) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(9) + moveCursor, y, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(10) + moveCursor, y);
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(11) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(11) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(13) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(15) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(16) + moveCursor, y - GeneralHelper.GetInstance.GetDPICorrectedVal(1), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(14) + moveCursor, y);
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(13) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(1), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(13) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                                DrawCursorObj.DrawLine(pWhitePen1, pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(13) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2), pos3dB + GeneralHelper.GetInstance.GetDPICorrectedVal(16) + moveCursor, y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                            }
                            
                            // Releases the buffer's busy flag after a complete draw.
                            if (DrawCursorObj.Equals(BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = false;
                            if (DrawCursorObj.Equals(BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = false;
                        }
                    }
                }
                catch (Exception )
                {
                    // Releases the flag on failure too, so a failed draw does not block later
                    // draws on this buffer.
                    if (object.Equals(DrawCursorObj, BackbufferGraphics0)) BackbufferGraphicsIsBusy0 = false;
                    if (object.Equals(DrawCursorObj, BackbufferGraphics1)) BackbufferGraphicsIsBusy1 = false;
                }
            }
        }
        #endregion

        #region Make New Graphics

        /// <summary>
        /// Forwards to the five-argument overload with true and a fixed background mode of 2.
        /// </summary>
        private void DrawGitterGraphics(Graphics g, int width, int height)
        {
            DrawGitterGraphics(g, width, height, true, 2);
        }

        /// <summary>
        /// Forwards to the five-argument overload with true and the caller's backgroundmode.
        /// </summary>
        private void DrawGitterGraphics(Graphics g, int width, int height, int backgroundmode)
        {
            DrawGitterGraphics(g, width, height, true, backgroundmode);
        }

        /// <summary>
        /// Converts a dB value to a pixel row through Conv.dBToGridIdY and rounds DrawGridY's entry
        /// to int. The cursor methods index DrawGridY with dBLevel + 15 directly; here the index
        /// mapping is left to Conv.
        /// </summary>
        private int GetYpos_dB(int _dB)
        {
            return (int)Math.Round(DrawGridY[Conv.dBToGridIdY(_dB)]);
        }

        #endregion

    }
}
