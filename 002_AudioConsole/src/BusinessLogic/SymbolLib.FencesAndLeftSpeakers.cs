/*
 * Draws a family of small line-art symbols with GDI+ onto a supplied Graphics: a bow tie, a
 * three-post fence, left and right L shapes, and a box with a cone. Each symbol has a _MultiSymbol
 * method that draws the base outline around (X, Y), with every offset multiplied by SizeFaktor. It
 * then adds optional parts by boolean flags: a cross above, a bar below, a downward arrow beneath,
 * and a character passed to InsertChar. Thin wrappers with fixed flag values give each combination
 * its own method with one shared signature. The methods set SmoothingMode on g and StartCap/EndCap
 * on _Pen and leave them as last set, so a caller that reuses either object sees the changed
 * state.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Quadetor.Common;

namespace AudioConsole.BusinessLogic 
{
    public partial class SymbolLib 
    {
        /// <summary>
        /// Draws the filled bow tie with the cross above, the arrow below and the character to its
        /// right; the first flag argument goes to the _underline slot of ButterFly_MultiSymbol.
        /// </summary>
        private static void ButterFly_NotHeard_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true);
        }

        /// <summary>
        /// Draws a bow tie centred on (X, Y) that spans 5 * SizeFaktor each way, then adds the
        /// cross and the arrow by flag and places the character. FilledOut chooses between a solid
        /// fill and an outline, and at the third size step it also decides whether the character is
        /// nudged 2 pixels left.
        /// </summary>
        private static void ButterFly_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool FilledOut)
        {
            // Smoothing is off so the diagonals are drawn without anti-aliasing, and nothing later
            // in this method turns it back on.
            g.SmoothingMode = SmoothingMode.None;

            PointF[] Points, Points_N;

            // draw butterfly
            PointF[] myPoints = {
                                    new PointF((X - 5 * SizeFaktor)                , Y - 5*SizeFaktor),
                                    new PointF(X + 5 * SizeFaktor, Y + 5*SizeFaktor),
                                    new PointF(X + 5 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X - 5 * SizeFaktor                , Y + 5*SizeFaktor),
                                    new PointF(X - 5 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X + 5 * SizeFaktor, Y + 5*SizeFaktor)
                                    };
            // The six points run top-left, bottom-right, top-right, bottom-left, top-left,
            // bottom-right, so the path crosses at (X, Y) and forms two side triangles meeting at
            // the centre; with X = 100, Y = 50, SizeFaktor = 2 they span (90, 40) to (110, 60),
            // and the last point retraces the first diagonal.
            Points = myPoints;

            // ---------------------------
            // Initialize pens
            // ---------------------------
            _Pen.StartCap = LineCap.Triangle;
            // Triangle caps affect only the outline branch, because FillPath paints with a brush
            // and does not use the pen's caps.
            _Pen.EndCap = LineCap.Triangle;

            if (FilledOut)
            {
                // FillPath treats the open point list as a closed figure, so the fill covers the
                // bow tie in the pen's color with no outline stroke on top.
                GraphicsPath gp = new GraphicsPath();
                gp.AddLines(Points);
                SolidBrush myBrush = new SolidBrush(_Pen.Color);
                g.FillPath(myBrush, gp);
            }
            else
            {
                // Draw lines between specified points 
                // using current pen. 
                g.DrawLines(_Pen, Points);
            }

            // The arrow sits below the symbol as a chevron with its tip at Y + 12 * SizeFaktor and
            // a shaft from Y + 11 up to Y + 4 units; with Y = 50 and SizeFaktor = 2 the tip is at
            // 74 and the shaft runs from 72 to 58. Flat caps keep the strokes from reaching past
            // those end points.
            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                // draw lower triangle
                PointF[] mypoints_N = {
                        new PointF(X - 4 * SizeFaktor, Y + 8  *SizeFaktor),
                        new PointF(X                 , Y + 12 *SizeFaktor),
                        new PointF(X + 4 * SizeFaktor, Y + 8  *SizeFaktor),
                };
                Points_N = mypoints_N;

                // DrawLines joins the three points into an open chevron, and the shaft is a
                // separate line that stops one unit short of the tip.
                g.DrawLines(_Pen, Points_N);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }

            // hat line
            if (_aidded)
            {
                g.SmoothingMode = SmoothingMode.None;

                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // This cross is centred one pixel right of X, unlike the crosses of the fence, L
                // and speaker symbols. Its bar is at Y - 10 units and its upright spans Y - 7 to Y
                // - 13 units; for Y = 50 and SizeFaktor = 2 that is a bar at 30 and an upright
                // from 36 to 24.
                g.DrawLine(_Pen, X + 3 * SizeFaktor + 1, Y - 10 * SizeFaktor, X - 3 * SizeFaktor + 1, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X + 1, Y - 7 * SizeFaktor, X + 1, Y - 13 * SizeFaktor);
            }

            if (_NotHeard)
            {
                // With the arrow, the character is left aligned at X + 9 * SizeFaktor, clear of
                // the bow tie's right edge at X + 5 units; for SizeFaktor 2 that is 18 pixels
                // right of X. SizeFaktor is compared with the DPI-corrected values of 1, 2 and 3
                // in turn, so a SizeFaktor that matches none of them draws no character, and an
                // empty _char is skipped in every branch.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                {
                    // At the third size step, only the filled bow tie pulls the character 2 pixels
                    // left; the outline keeps the plain X + 9 * SizeFaktor position.
                    if (FilledOut)
                    {
                        if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
                    }
                    else
                    {
                        if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                    }

                }
            }
            else
            {
                // Without the arrow, the character is centred on (X, Y) and drawn over the symbol,
                // since it comes after all the strokes.
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }



        /// <summary>
        /// The eight Fence wrappers pass every combination of underline, cross (_aidded) and arrow
        /// (_NotHeard), in that argument order, so each variant can be called through the same
        /// signature.
        /// </summary>
        private static void Fence(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Fence_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Fence_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Fence_underline_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Fence_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        private static void Fence_Arrow_down_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Fence_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }
        private static void Fence_underline_Arrow_down_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Fence_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Draws a fence centred on (X, Y), made of a rail across the top and three posts. It then
        /// adds the optional cross above, bar below and arrow beneath, and places the character
        /// last.
        /// </summary>
        private static void Fence_MultiSymbol(Graphics g, Pen _Pen,
            int X, int Y, int SizeFaktor,
            string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.None;
            // NoAnchor caps apply to the rail, posts, cross and bar; the arrow switches the pen to
            // Flat caps, and the pen keeps them after return.
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;

            // With X = 100, Y = 50, SizeFaktor = 2 the rail runs from (90, 44) to (110, 44), and
            // the posts stand at x = 92, 100 and 108 from y = 42 to 58. The rail therefore sits
            // one unit below the post tops and overhangs each outer post by one unit.
            g.DrawLine(_Pen, X - 5 * SizeFaktor, Y - 3 * SizeFaktor, X + 5 * SizeFaktor, Y - 3 * SizeFaktor);
            g.DrawLine(_Pen, X - 4 * SizeFaktor, Y - 4 * SizeFaktor, X - 4 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X, Y - 4 * SizeFaktor, X, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X + 4 * SizeFaktor, Y - 4 * SizeFaktor, X + 4 * SizeFaktor, Y + 4 * SizeFaktor);

            if (_aidded)
            {
                // The cross is centred on X above the fence: its bar is at Y - 10 units from X - 3
                // to X + 3, and its upright runs from Y - 7 to Y - 13 units.
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }

            // underline
            if (_underline)
            {
                // The bar lies on the posts' lower ends at Y + 4 units and reaches from X - 6 to X
                // + 6 units, one unit beyond the rail at each end.
                g.DrawLine(_Pen, X - 6 * SizeFaktor, Y + 4 * SizeFaktor, X + 6 * SizeFaktor, Y + 4 * SizeFaktor);
            }

            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                // The arrow's shaft starts at Y + 4 units on x = X, where the middle post ends, so
                // post and shaft form one continuous vertical line.
                PointF[] mypoints = {
                        new PointF(X - 4 * SizeFaktor, Y + 8  *SizeFaktor),
                        new PointF(X                 , Y + 12 *SizeFaktor),
                        new PointF(X + 4 * SizeFaktor, Y + 8  *SizeFaktor),
                };

                g.DrawLines(_Pen, mypoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }


            if (_NotHeard)
            {
                // Unlike the bow tie, the fence applies the 2 pixel leftward nudge at the third
                // size step whether or not anything is filled; for SizeFaktor 3 the text starts at
                // X + 25.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        // Left
        private static void L_LEFT(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // The eight L_LEFT wrappers pass each combination of underline, cross and arrow to
            // L_LEFT_MultiSymbol, in that argument order.
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void L_LEFT_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void L_LEFT_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void L_LEFT_underline_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void L_LEFT_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        private static void L_LEFT_Arrow_down_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void L_LEFT_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }
        private static void L_LEFT_underline_Arrow_down_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_LEFT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Draws an L whose upright stands at X - 4 units and whose foot runs right along Y + 4
        /// units, so the shape sits mostly left of X. It then adds the optional cross, bar and
        /// arrow, and places the character last.
        /// </summary>
        private static void L_LEFT_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char,
                                                        bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;

            // With X = 100, Y = 50, SizeFaktor = 2 the foot runs from (90, 58) to (104, 58) and
            // the upright from (92, 42) to (92, 58), so the foot overhangs the upright by one unit
            // on the left.
            g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 4 * SizeFaktor, X + 2 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X - 4 * SizeFaktor, Y - 4 * SizeFaktor, X - 4 * SizeFaktor, Y + 4 * SizeFaktor);

            if (_aidded)
            {
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }

            // underline
            if (_underline)
            {
                // The bar lies on the same y as the foot and spans X - 6 to X + 6 units, so with
                // this flag set the foot and bar read as one longer line.
                g.DrawLine(_Pen, X - 6 * SizeFaktor, Y + 4 * SizeFaktor, X + 6 * SizeFaktor, Y + 4 * SizeFaktor);
            }

            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                PointF[] mypoints = {
                        new PointF(X - 4 * SizeFaktor, Y + 8  *SizeFaktor),
                        new PointF(X                 , Y + 12 *SizeFaktor),
                        new PointF(X + 4 * SizeFaktor, Y + 8  *SizeFaktor),
                };

                // The arrow's shaft is at X, not under the upright, and its top at Y + 4 units
                // meets the foot.
                g.DrawLines(_Pen, mypoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);


            }


            if (_NotHeard)
            {
                // Character placement matches the fence: left aligned at X + 9 * SizeFaktor with
                // the arrow, 2 pixels further left at the third size step, and centred on (X, Y)
                // without the arrow.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        // Right 
        private static void L_RIGHT(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // The four L_RIGHT wrappers all pass false for _underline, so only the cross and the
            // arrow vary between them.
            L_RIGHT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void L_RIGHT_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_RIGHT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void L_RIGHT_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_RIGHT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        private static void L_RIGHT_Arrow_down_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            L_RIGHT_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Mirrors L_LEFT_MultiSymbol about X: the upright is at X + 4 units and the foot runs left
        /// from X + 5 to X - 2 units along Y + 4 units, while the cross, bar and arrow keep the
        /// same positions.
        /// </summary>
        private static void L_RIGHT_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char,
                                                        bool _underline, bool _aidded, bool _NotHeard)
        {

            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;

            // With X = 100, Y = 50, SizeFaktor = 2 the foot runs from (110, 58) to (96, 58) and
            // the upright from (108, 42) to (108, 58).
            g.DrawLine(_Pen, X + 5 * SizeFaktor, Y + 4 * SizeFaktor, X - 2 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X + 4 * SizeFaktor, Y - 4 * SizeFaktor, X + 4 * SizeFaktor, Y + 4 * SizeFaktor);

            if (_aidded)
            {
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }

            // underline
            if (_underline)
            {
                // The bar spans X - 6 to X + 6 units, reaching past the foot's left end at X - 2
                // units.
                g.DrawLine(_Pen, X - 6 * SizeFaktor, Y + 4 * SizeFaktor, X + 6 * SizeFaktor, Y + 4 * SizeFaktor);
            }
            if (_NotHeard)
            {

                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                PointF[] mypoints = {
                        new PointF(X - 4 * SizeFaktor, Y + 8  *SizeFaktor),
                        new PointF(X                 , Y + 12 *SizeFaktor),
                        new PointF(X + 4 * SizeFaktor, Y + 8  *SizeFaktor),
                };

                g.DrawLines(_Pen, mypoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);


            }

            if (_NotHeard)
            {
                // With the arrow, the character starts at X + 9 * SizeFaktor, four units right of
                // the foot's outer end at X + 5 units; for SizeFaktor 3 it starts at X + 25 after
                // the 2 pixel nudge.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }


        // Speaker with left
        private static void Speaker_L(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // The Speaker_L wrappers pass the Filled flag in the _aidded slot and the plus flag in
            // the _underline slot, and set _NotHeard for the NH forms.
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Speaker_L_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        private static void Speaker_L_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Speaker_L_Filled_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        private static void Speaker_L_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Speaker_L_Filled_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Speaker_L_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Speaker_L_Filled_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Draws a rectangle just right of X and a cone whose wide end faces left, then the
        /// optional cross above, the arrow beneath and the character. In this method _aidded
        /// switches both shapes from outline to solid fill, and _underline draws the cross rather
        /// than a bar.
        /// </summary>
        private static void Speaker_L_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char,
                                                        bool _underline, bool _aidded, bool _NotHeard)
        {
            // Smoothing is off for the box. It is switched to AntiAlias before the cone and stays
            // on for the cross and arrow, and g keeps that mode after return.
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;

            g.SmoothingMode = SmoothingMode.None;

            PointF[] Points, Points_N;

            // draw box
            PointF[] myPoints = {
                                    new PointF(X + 1 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X + 1 * SizeFaktor, Y + 5*SizeFaktor),
                                    new PointF(X + 5 * SizeFaktor, Y + 5*SizeFaktor),
                                    new PointF(X + 5 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X + 1 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X + 1 * SizeFaktor, Y - 5*SizeFaktor),
                                    new PointF(X + 1 * SizeFaktor, Y + 5*SizeFaktor)
                                    };
            // The box points trace x = X + 1 to X + 5 units and y = Y - 5 to Y + 5 units; with X =
            // 100, Y = 50, SizeFaktor = 2 that is 102 to 110 by 40 to 60. The list ends by
            // repeating the first corner and retracing the left side.
            Points = myPoints;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;

            // _aidded chooses between outline and fill; the fill uses a new SolidBrush in the
            // pen's color, and FillPath closes the open point list.
            if (!_aidded)
            {
                g.DrawLines(_Pen, Points);
            }
            else
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddLines(Points);
                SolidBrush myBrush = new SolidBrush(_Pen.Color);
                g.FillPath(myBrush, gp);
            }

            // draw cone
            PointF[] mypoints_N = {

                        new PointF(X - 4 * SizeFaktor, Y - 5  *SizeFaktor),
                        new PointF(X                 , Y - 1 *SizeFaktor),
                        new PointF(X                 , Y + 1 *SizeFaktor),
                        new PointF(X - 4 * SizeFaktor, Y + 5  *SizeFaktor),
                        new PointF(X - 4 * SizeFaktor, Y - 5  *SizeFaktor),
                        new PointF(X                 , Y)
                        };
            // The cone goes from (X - 4, Y - 5) units in to a neck from Y - 1 to Y + 1 on x = X,
            // out to (X - 4, Y + 5), back up its left edge and then to (X, Y). With the numbers
            // above, its corners are (92, 40), (100, 48), (100, 52) and (92, 60), leaving one unit
            // of gap before the box.
            Points_N = mypoints_N;
            // AntiAlias smooths the cone's slanted edges, and setting it after the box keeps the
            // box's straight edges unsmoothed.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Points_N);
            }
            else
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddLines(Points_N);
                SolidBrush myBrush = new SolidBrush(_Pen.Color);
                g.FillPath(myBrush, gp);
            }

            if (_underline)
            {
                // The cross is centred on X at Y - 10 units, above the box and cone, whose tops
                // are at Y - 5 units.
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }

            if (_NotHeard)
            {
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) g.SmoothingMode = SmoothingMode.AntiAlias;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                // This is the same chevron and shaft as the other symbols, placed under the cone's
                // neck at x = X and drawn with Flat caps.
                PointF[] mypoints = {
                        new PointF(X - 4 * SizeFaktor, Y + 8  *SizeFaktor),
                        new PointF(X                 , Y + 12 *SizeFaktor),
                        new PointF(X + 4 * SizeFaktor, Y + 8  *SizeFaktor),
                };

                g.DrawLines(_Pen, mypoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);


            }

            if (_NotHeard)
            {
                // Character placement matches the fence and L symbols: X + 9 * SizeFaktor, left
                // aligned, with the arrow, and 2 pixels less at the third size step whether the
                // shapes are filled or not.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                {
                    if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
                }
            }
            else
            {
                // Without the arrow, the character is centred on (X, Y) over the cone's neck.
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        /// <summary>
        /// The Speaker_masked_L wrappers pass the same flag combinations, in the same order, as the
        /// Speaker_L wrappers, but to Speaker_masked_L_MultiSymbol.
        /// </summary>
        private static void Speaker_masked_L(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Speaker_masked_L_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        private static void Speaker_masked_L_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Speaker_masked_L_Filled_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        private static void Speaker_masked_L_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Speaker_masked_L_Filled_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Speaker_masked_L_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Speaker_masked_L_Filled_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_L_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
    }
}
