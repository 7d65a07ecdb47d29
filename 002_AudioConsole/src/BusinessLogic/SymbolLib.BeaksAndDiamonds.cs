/*
 * Draws small line symbols onto a GDI+ Graphics around a centre point (X, Y): V-shaped chevrons
 * pointing four ways, flat bars with end stops, and diamonds, with most offsets multiplied by
 * SizeFaktor. Thin wrappers fix boolean flags (underline, aidded, not heard, filled) and forward
 * to one MultiSymbol method per shape. That method draws the base shape, then the not-heard arrow,
 * a plus sign for aidded and an underline bar, and finally the caption through InsertChar. The
 * methods set StartCap, EndCap and SmoothingMode on the caller's Pen and Graphics and do not
 * restore them, so later drawing with the same objects inherits whatever the last call left. A
 * caption beside a not-heard symbol is drawn only when SizeFaktor equals one of the DPI-corrected
 * steps 1, 2 or 3.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AudioConsole.BusinessLogic
{
    public partial class SymbolLib
    {
        /// <summary>
        /// Forwards with underline off and both aidded and not-heard on, so the chevron gets the
        /// corner arrow, the plus sign and a right-aligned caption.
        /// </summary>
        private static void Beak_Left_Not_Heard_Aidded(System.Drawing.Graphics g, System.Drawing.Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Draws a chevron whose two arms meet at (X + 3s, Y) and spread toward the left, s being
        /// SizeFaktor. For s = 2 at (100, 50) the arms run from (92, 40) and from (92, 60) to (106,
        /// 50).
        /// </summary>
        private static void Beak_Left_MultiSymbol(System.Drawing.Graphics g, System.Drawing.Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Triangle caps give the chevron pointed ends; the pen is changed in place and keeps
            // these caps after the call.
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 4 * SizeFaktor, Y - 5 * SizeFaktor, X + 3 * SizeFaktor, Y);
            g.DrawLine(_Pen, X - 4 * SizeFaktor, Y + 5 * SizeFaktor, X + 3 * SizeFaktor, Y);
            // The not-heard marker is an arrow leading down-right from just below the tip: a
            // diagonal from (X + s, Y + s) to (X + 10s, Y + 10s) and two head strokes meeting at
            // its end. With s = 2 at (100, 50) the diagonal ends at (120, 70), and the head runs
            // up to (120, 58) and left to (108, 70).
            if (_NotHeard)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // NoAnchor gives the diagonal plain ends instead of the triangle points used on
                // the chevron arms.
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;
                g.DrawLine(_Pen, X + 1 * SizeFaktor, Y + 1 * SizeFaktor, X + 10 * SizeFaktor, Y + 10 * SizeFaktor);
                // The two axis-parallel head strokes are drawn without anti-aliasing, so they
                // render as hard-edged pixel lines.
                g.SmoothingMode = SmoothingMode.None;
                // The vertical head stroke starts at Y + 11s, one step below the corner at Y +
                // 10s, so it overlaps the horizontal stroke rather than stopping short of it.
                g.DrawLine(_Pen, X + 10 * SizeFaktor, Y + 11 * SizeFaktor, X + 10 * SizeFaktor, Y + 4 * SizeFaktor);
                g.DrawLine(_Pen, X + 10 * SizeFaktor, Y + 10 * SizeFaktor, X + 4 * SizeFaktor, Y + 10 * SizeFaktor);
            }
            // The aidded marker is a plus sign centred at (X - 5s, Y) on the open side of the
            // chevron, each arm 3s long; flat caps keep its ends at exactly the computed points.
            if (_aidded)
            {
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                g.DrawLine(_Pen, X - 2 * SizeFaktor, Y, X - 8 * SizeFaktor, Y);
                g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 3 * SizeFaktor, X - 5 * SizeFaktor, Y - 3 * SizeFaktor);
            }

            // For a not-heard symbol the caption is right-aligned at X - 1 for DPI-corrected sizes
            // 1 and 2 and at X for size 3; a SizeFaktor matching none of these gets no caption.
            // Otherwise the caption is centred on (X, Y). An empty string skips InsertChar in both
            // branches.
            if (_NotHeard)
            {
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X - 1, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X - 1, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Right);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        /// <summary>
        /// Each of the four wrappers from here passes underline false, then the aidded and
        /// not-heard flags in that order; this one passes both false, giving the bare chevron.
        /// </summary>
        private static void Beak_Right(System.Drawing.Graphics g, System.Drawing.Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);

        }

        private static void Beak_Right_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Beak_Right_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        private static void Beak_Right_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }



        /// <summary>
        /// Mirror of Beak_Left_MultiSymbol: the arms meet at (X - 3s, Y) and spread toward the
        /// right. For s = 2 at (100, 50) they run from (94, 50) to (108, 40) and to (108, 60).
        /// </summary>
        private static void Beak_Right_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 3 * SizeFaktor, Y, X + 4 * SizeFaktor, Y - 5 * SizeFaktor);
            g.DrawLine(_Pen, X - 3 * SizeFaktor, Y, X + 4 * SizeFaktor, Y + 5 * SizeFaktor);
            // The not-heard arrow leads down-left from (X - 2s, Y + 2s) to (X - 8s, Y + 9s), with
            // its head strokes meeting near (X - 9s, Y + 10s). The diagonal is still anti-aliased
            // because the mode set at the top is only switched to None after it.
            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;
                g.DrawLine(_Pen, X - 2 * SizeFaktor, Y + 2 * SizeFaktor, X - 8 * SizeFaktor, Y + 9 * SizeFaktor);
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(_Pen, X - 9 * SizeFaktor, Y + 11 * SizeFaktor, X - 9 * SizeFaktor, Y + 4 * SizeFaktor);
                g.DrawLine(_Pen, X - 9 * SizeFaktor, Y + 10 * SizeFaktor, X - 3 * SizeFaktor, Y + 10 * SizeFaktor);
            }
            // The plus sign is centred at (X + 6s, Y) on the open side, mirroring the left
            // chevron's marker.
            if (_aidded)
            {
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat; _Pen.EndCap = LineCap.Flat;
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y, X + 9 * SizeFaktor, Y);
                g.DrawLine(_Pen, X + 6 * SizeFaktor, Y + 3 * SizeFaktor, X + 6 * SizeFaktor, Y - 3 * SizeFaktor);
            }
            // Not-heard captions are left-aligned at X + 1 for sizes 1 and 2 and at X for size 3,
            // mirroring the left chevron; other sizes get no caption.
            if (_NotHeard)
            {
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + 1, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 1, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }

        }

        /// <summary>
        /// The eight wrappers from here cover every combination of underline, aidded and not-heard,
        /// passed in that order; this one passes all three false.
        /// </summary>
        private static void Beak_up(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Beak_up_NotHeard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Beak_up_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        private static void Beak_up_NotHeard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Beak_up_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Beak_up_NotHeard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Beak_up_aidded_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        private static void Beak_up_NotHeard_aidded_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_up_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Draws an inverted V with its apex at (X, Y - 5s) and feet at (X ± 5s, Y + 5s). For s = 2
        /// at (100, 50) that gives apex (100, 40) and feet (90, 60) and (110, 60).
        /// </summary>
        private static void Beak_up_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            //Lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 5 * SizeFaktor, X, Y - 5 * SizeFaktor);
            g.DrawLine(_Pen, X, Y - 5 * SizeFaktor, X + 5 * SizeFaktor, Y + 5 * SizeFaktor);
            // The not-heard marker sits below the shape: a small V from (X ± 4s, Y + 8s) down to
            // (X, Y + 12s) plus a stem from Y + 11s up to Y + 4s, forming a downward arrow whose
            // stem reaches into the shape. It is drawn with the anti-aliasing set at the top.
            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                PointF[] curvePoints = new PointF[] { new PointF(X - 4 * SizeFaktor, Y + 8 * SizeFaktor), new PointF(X, Y + 12 * SizeFaktor), new PointF(X + 4 * SizeFaktor, Y + 8 * SizeFaktor) };
                g.DrawLines(_Pen, curvePoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }
            if (_aidded)
            {
                //Striche oben
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat; _Pen.EndCap = LineCap.Flat;
                // The plus sign is centred at (X + 1, Y - 10s); the extra pixel is fixed and does
                // not scale. For s = 2 at (100, 50) the bars run from (107, 30) to (95, 30) and
                // from (101, 36) to (101, 24).
                g.DrawLine(_Pen, X + 3 * SizeFaktor + 1, Y - 10 * SizeFaktor, X - 3 * SizeFaktor + 1, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X + 1, Y - 7 * SizeFaktor, X + 1, Y - 13 * SizeFaktor);
            }
            // The underline bar lies at Y - 5s, the apex height, and spans X ± 6s, one step wider
            // on each side than the feet.
            if (_underline)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
                g.DrawLine(_Pen, X - 6 * SizeFaktor, Y - 5 * SizeFaktor, X + 6 * SizeFaktor, Y - 5 * SizeFaktor);
            }

            // Char in Symbol zeichnen
            if (_NotHeard)
            {

                // Not-heard captions move right to X + 9s, clear of the arrow's X ± 4s width,
                // left-aligned; at DPI-corrected size 3 they shift 2 pixels back. With s = 2 and X
                // = 100 the anchor is 118.
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);

            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }


        }

        /// <summary>
        /// The eight wrappers from here cover every combination of underline, aidded and not-heard,
        /// passed in that order, for the downward V.
        /// </summary>
        private static void Beak_Down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Beak_Down_NotHeard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Beak_Down_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        private static void Beak_Down_NotHeard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Beak_Down_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Beak_Down_NotHeard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Beak_Down_aidded_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        private static void Beak_Down_NotHeard_aidded_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_down_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Draws a V with its apex at (X, Y + 5s) and arms up to (X ± 5s, Y - 5s). This method sets
        /// no SmoothingMode before the V, so the V takes whatever mode the Graphics holds from
        /// earlier drawing.
        /// </summary>
        private static void Beak_down_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {

            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X + 5 * SizeFaktor, Y - 5 * SizeFaktor, X, Y + 5 * SizeFaktor);
            g.DrawLine(_Pen, X, Y + 5 * SizeFaktor, X - 5 * SizeFaktor, Y - 5 * SizeFaktor);
            // Same arrow as the upward symbol; its stem from Y + 11s to Y + 4s passes the apex at
            // Y + 5s, so the arrow joins the V's point.
            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                PointF[] curvePoints = new PointF[] { new PointF(X - 4 * SizeFaktor, Y + 8 * SizeFaktor), new PointF(X, Y + 12 * SizeFaktor), new PointF(X + 4 * SizeFaktor, Y + 8 * SizeFaktor) };
                g.DrawLines(_Pen, curvePoints);
                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }
            // The plus sign uses the same coordinates as the upward symbol, centred at (X + 1, Y -
            // 10s), above the V's arm ends at Y - 5s.
            if (_aidded)
            {
                //Striche oben
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat; _Pen.EndCap = LineCap.Flat;
                g.DrawLine(_Pen, X + 3 * SizeFaktor + 1, Y - 10 * SizeFaktor, X - 3 * SizeFaktor + 1, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X + 1, Y - 7 * SizeFaktor, X + 1, Y - 13 * SizeFaktor);
            }
            // The underline bar lies at Y + 5s through the apex and spans X ± 6s, mirroring the
            // upward symbol's bar at its apex.
            if (_underline)
            {
                //Striche unten
                g.SmoothingMode = SmoothingMode.AntiAlias;
                _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
                g.DrawLine(_Pen, X - 6 * SizeFaktor, Y + 5 * SizeFaktor, X + 6 * SizeFaktor, Y + 5 * SizeFaktor);
            }

            // Char in Symbol zeichnen
            if (_NotHeard)
            {

                // Caption placement matches the upward symbol: X + 9s, left-aligned, 2 pixels
                // further left at size 3, and nothing for other sizes.
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);

            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }

        }

        /// <summary>
        /// Draws one horizontal bar at Y + s from X - 7s to X + 7s, just below the centre, with the
        /// caption centred on (X, Y).
        /// </summary>
        private static void Line(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            //Lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 1 * SizeFaktor, X + 7 * SizeFaktor, Y + 1 * SizeFaktor);

            // Char in Symbol zeichnen

            if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
        }

        /// <summary>
        /// The same bar lowered to Y + 4s, with stops hanging 3s down from both ends. For s = 2 at
        /// (100, 50) the bar runs from (86, 58) to (114, 58) and the stops reach y = 64.
        /// </summary>
        private static void Line_with_Stop_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            //Lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 4 * SizeFaktor, X + 7 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 4 * SizeFaktor, X - 7 * SizeFaktor, Y + 7 * SizeFaktor);
            g.DrawLine(_Pen, X + 7 * SizeFaktor, Y + 4 * SizeFaktor, X + 7 * SizeFaktor, Y + 7 * SizeFaktor);

            // Char in Symbol zeichnen

            if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
        }

        /// <summary>
        /// The stops rise from the bar at Y + 4s to Y + s, the mirror of the downward stops.
        /// </summary>
        private static void Line_with_Stop_up(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            //Lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 4 * SizeFaktor, X + 7 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 4 * SizeFaktor, X - 7 * SizeFaktor, Y + 1 * SizeFaktor);
            g.DrawLine(_Pen, X + 7 * SizeFaktor, Y + 4 * SizeFaktor, X + 7 * SizeFaktor, Y + 1 * SizeFaktor);

            // Char in Symbol zeichnen

            if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
        }

        /// <summary>
        /// Each stop runs from Y + s to Y + 7s and so crosses the bar at Y + 4s, reaching 3s above
        /// and below it.
        /// </summary>
        private static void Line_with_Stop(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            //Lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 4 * SizeFaktor, X + 7 * SizeFaktor, Y + 4 * SizeFaktor);
            g.DrawLine(_Pen, X - 7 * SizeFaktor, Y + 1 * SizeFaktor, X - 7 * SizeFaktor, Y + 7 * SizeFaktor);
            g.DrawLine(_Pen, X + 7 * SizeFaktor, Y + 1 * SizeFaktor, X + 7 * SizeFaktor, Y + 7 * SizeFaktor);

            // Char in Symbol zeichnen

            if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
        }

        /// <summary>
        /// The eight wrappers from here pass underline false, then cover every combination of
        /// aidded, not-heard and filled, in that order.
        /// </summary>
        private static void Diamond(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false);
        }

        private static void Diamond_NotHeard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false);
        }

        private static void Diamond_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false);
        }

        private static void Diamond_NotHeard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false);
        }

        private static void Diamond_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true);
        }

        private static void Diamond_NotHeard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true);
        }

        private static void Diamond_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true);
        }

        private static void Diamond_NotHeard_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Diamond_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true);
        }

        /// <summary>
        /// Draws a square turned 45 degrees with corners 5s from (X, Y) along each axis, either
        /// outlined with the pen or filled with a brush in the pen's colour.
        /// </summary>
        private static void Diamond_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool FilledOut)
        {
            // Smoothing is off for the diamond and no later step turns it on, so the whole method
            // draws aliased edges.
            g.SmoothingMode = SmoothingMode.None;
            // The list closes the outline by returning to the top corner and then repeats the left
            // corner. DrawLines thus draws five segments, and the top corner becomes a join
            // instead of two capped line ends.
            PointF[] Punkte =
            {
        new PointF (X, Y - 5 * SizeFaktor),
        new PointF (X - 5 * SizeFaktor, Y),
        new PointF (X, Y + 5 * SizeFaktor),
        new PointF (X + 5 * SizeFaktor, Y),
        new PointF (X, Y - 5 * SizeFaktor),
        new PointF (X - 5 * SizeFaktor, Y)
      };

            _Pen.StartCap = LineCap.Triangle; _Pen.EndCap = LineCap.Triangle;
            if (FilledOut)
            {
                // For the filled variant the same points form the path; FillPath closes figures
                // implicitly, and the retraced top-to-left edge adds no area.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddLines(Punkte);
                // The brush takes the pen's colour, so filled and outlined diamonds come out in
                // the same colour.
                System.Drawing.SolidBrush pinselGruen = new System.Drawing.SolidBrush(_Pen.Color);
                g.FillPath(pinselGruen, path);
            }
            else
            {
                g.DrawLines(_Pen, Punkte);
            }

            // The arrow below the diamond uses the same V as the chevrons. Its stem starts at the
            // bottom corner Y + 5s for an outline, or one step higher at Y + 4s when filled, and
            // reaches down to Y + 12s.
            if (_NotHeard)
            {
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                System.Drawing.PointF[] curvePoints2 = new System.Drawing.PointF[] { new PointF(X - 4 * SizeFaktor, Y + 8 * SizeFaktor), new PointF(X, Y + 12 * SizeFaktor), new PointF(X + 4 * SizeFaktor, Y + 8 * SizeFaktor) };

                g.DrawLines(_Pen, curvePoints2);
                if (!FilledOut) g.DrawLine(_Pen, X, Y + 5 * SizeFaktor, X, Y + 12 * SizeFaktor);
                if (FilledOut) g.DrawLine(_Pen, X, Y + 4 * SizeFaktor, X, Y + 12 * SizeFaktor);
            }

            if (_aidded)
            {
                //Striche oben
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat; _Pen.EndCap = LineCap.Flat;
                // The plus sign is placed as on the chevrons, centred at (X + 1, Y - 10s), leaving
                // a gap of 2s above the top corner at Y - 5s.
                g.DrawLine(_Pen, X + 3 * SizeFaktor + 1, Y - 10 * SizeFaktor, X - 3 * SizeFaktor + 1, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X + 1, Y - 7 * SizeFaktor, X + 1, Y - 13 * SizeFaktor);
            }

            if (_NotHeard)
            {

                // Not-heard captions go to X + 9s, left-aligned, 2 pixels further left at size 3;
                // other sizes get no caption.
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);

            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }

        }

        /// <summary>
        /// The seven butterfly wrappers follow the diamond pattern: underline false, then the
        /// aidded, not-heard and filled flags in that order for ButterFly_MultiSymbol.
        /// </summary>
        private static void ButterFly(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false);
        }

        private static void ButterFly_NotHeard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false);
        }

        private static void ButterFly_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false);
        }

        private static void ButterFly_NotHeard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false);
        }

        private static void ButterFly_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true);
        }

        private static void ButterFly_NotHeard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true);
        }

        private static void ButterFly_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            ButterFly_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true);
        }

    }
}
