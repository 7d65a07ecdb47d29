/*
 * Draws small marker symbols with GDI+ around a centre point (X, Y): right-angle brackets, an
 * upright triangle and two sideways triangles. Each can carry extras: a right-angle or chevron
 * arrow below it, a small cross, a solid fill and a character placed through InsertChar. Short
 * wrapper methods fix one flag combination and forward to a single MultiSymbol method per shape.
 * That method draws the base shape first, then the arrow, then the cross, then the character. All
 * coordinates are multiples of SizeFaktor, with single-pixel nudges at the size steps from
 * GeneralHelper.GetInstance.GetDPICorrectedVal(1..3). The caller's Graphics and Pen are changed
 * (SmoothingMode, StartCap, EndCap) and not restored, so every block sets them itself before
 * drawing.
 */
namespace AudioConsole.BusinessLogic
{
    using Quadetor.Common;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public partial class SymbolLib
    {
        /// <summary>
        /// Draws a bracket whose vertical bar sits right of centre with both arms reaching left,
        /// then the optional arrow and cross, then the character. Example with X=100, Y=50,
        /// SizeFaktor=2: the bar runs at x=106 from y=40 to y=60, and the arms run from x=96 to
        /// x=106 at y=40 and y=60.
        /// </summary>
        static private void Bone_Left_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            // With antialiasing off, these axis-aligned strokes are rendered without blended edge
            // pixels; triangle caps extend each stroke end into a point.
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X + (3 * SizeFaktor), Y - (5 * SizeFaktor), X + (3 * SizeFaktor), Y + (5 * SizeFaktor));
            g.DrawLine(_Pen, X - (2 * SizeFaktor), Y - (5 * SizeFaktor), X + (3 * SizeFaktor), Y - (5 * SizeFaktor));
            g.DrawLine(_Pen, X - (2 * SizeFaktor), Y + (5 * SizeFaktor), X + (3 * SizeFaktor), Y + (5 * SizeFaktor));

            //not heard -> Zeichne unter Offen-Dreck einen Pfeil
            if (_NotHeard == true)
            {

                // The diagonal shaft is the only slanted stroke of the arrow, so only it is drawn
                // antialiased; NoAnchor caps leave its ends without a cap shape.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;

                // The shaft starts near the lower end of the bar and runs down-right at 45
                // degrees; with X=100, Y=50, SizeFaktor=1 it goes from (103,54) to (109,60), where
                // the head's corner is.
                g.DrawLine(_Pen, X + (3 * SizeFaktor), Y + (4 * SizeFaktor), X + (9 * SizeFaktor), Y + (10 * SizeFaktor));

                _Pen.EndCap = LineCap.NoAnchor;

                // The head is two axis-aligned strokes meeting at (X+9S, Y+10S), giving a
                // right-angle corner pointing down-right. The vertical stroke reaches up to Y+4S
                // and starts one step below the corner; the horizontal stroke reaches back to
                // X+3S.
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(_Pen, X + (9 * SizeFaktor), Y + (11 * SizeFaktor), X + (9 * SizeFaktor), Y + (4 * SizeFaktor));
                g.DrawLine(_Pen, X + (9 * SizeFaktor), Y + (10 * SizeFaktor), X + (3 * SizeFaktor), Y + (10 * SizeFaktor));
            }

            //Mit Aided -> Füge | ein
            if (_aidded == true)
            {
                // The cross resets smoothing and sets flat caps, so its arms end exactly at their
                // coordinates whatever state the arrow block left on the pen.
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The horizontal arm spans X-5S to X+S and the vertical arm spans Y-3S to Y+3S at
                // X-2S, so the cross is centred at (X-2S, Y), on the open ends of the bracket
                // arms; with X=100, Y=50, S=1 that centre is (98,50).
                g.DrawLine(_Pen, X + (1 * SizeFaktor), Y, X - (5 * SizeFaktor), Y);

                g.DrawLine(_Pen, X - (2 * SizeFaktor), Y + (3 * SizeFaktor), X - (2 * SizeFaktor), Y - (3 * SizeFaktor));
            }

            // When the arrow is drawn, the character is passed with TextAlign.Right and shifted
            // left by 1 or 2 pixels, depending on which size step SizeFaktor equals. If SizeFaktor
            // matches none of the three step values, this branch draws no character.
            if (_NotHeard == true)
            {
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X - 1, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X - 2, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Right);

            }
            else
            {
                // Without the arrow, the character is placed at the centre point with
                // TextAlign.Center for any SizeFaktor.
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);

            }
        }
        /// <summary>
        /// The bracket wrappers pass the flags in the order (underline, aided, notHeard), so
        /// Bone_Right_Not_Heard_Aidded sets the last two to true and Bone_Right sets none.
        /// </summary>
        static private void Bone_Right(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Bone_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }
        static private void Bone_Right_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Bone_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }
        static private void Bone_Right_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Bone_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        static private void Bone_Right_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Bone_Right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }
        /// <summary>
        /// Mirror image of Bone_Left_MultiSymbol: the bar is at X-3S and the arms reach right to
        /// X+2S. Example with X=100, Y=50, SizeFaktor=2: the bar is at x=94 from y=40 to y=60, and
        /// the arms end at x=104.
        /// </summary>
        static private void Bone_Right_MultiSymbol(Graphics g, Pen _Pen, int X, int Y
          , int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;
            g.DrawLine(_Pen, X - (3 * SizeFaktor), Y - (5 * SizeFaktor), X - (3 * SizeFaktor), Y + (5 * SizeFaktor));
            g.DrawLine(_Pen, X - (3 * SizeFaktor), Y - (5 * SizeFaktor), X + (2 * SizeFaktor), Y - (5 * SizeFaktor));
            g.DrawLine(_Pen, X - (3 * SizeFaktor), Y + (5 * SizeFaktor), X + (2 * SizeFaktor), Y + (5 * SizeFaktor));

            //not heard -> Zeichne unter Offen-Dreck einen Pfeil
            if (_NotHeard == true)
            {
                // Unlike the left bracket, this shaft uses HighQuality smoothing and a triangle
                // cap on its lower end.
                g.SmoothingMode = SmoothingMode.HighQuality;
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.Triangle;
                // At the smallest size step, the shaft starts one step higher and ends at (X-9S,
                // Y+9S), one step above the head's corner. At other sizes it runs from (X-3S,
                // Y+4S) to the corner at (X-9S, Y+10S).
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                {
                    g.DrawLine(_Pen, X - (3 * SizeFaktor), Y + (3 * SizeFaktor), X - (9 * SizeFaktor), Y + (9 * SizeFaktor));
                }
                else
                {
                    g.DrawLine(_Pen, X - (3 * SizeFaktor), Y + (4 * SizeFaktor), X - (9 * SizeFaktor), Y + (10 * SizeFaktor));
                }
                // The head mirrors the left bracket's: its corner is at (X-9S, Y+10S) and points
                // down-left, with the vertical stroke up to Y+4S and the horizontal stroke back to
                // X-3S.
                _Pen.EndCap = LineCap.NoAnchor;
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(_Pen, X - (9 * SizeFaktor), Y + (11 * SizeFaktor), X - (9 * SizeFaktor), Y + (4 * SizeFaktor));
                g.DrawLine(_Pen, X - (9 * SizeFaktor), Y + (10 * SizeFaktor), X - (3 * SizeFaktor), Y + (10 * SizeFaktor));
            }


            //Mit Aided -> Füge | ein
            if (_aidded == true)
            {
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The cross spans X-S to X+5S horizontally and is centred at (X+2S, Y), on the
                // open ends of the arms; X=100, Y=50, S=1 gives (102,50).
                g.DrawLine(_Pen, X - (1 * SizeFaktor), Y, X + (5 * SizeFaktor), Y);
                g.DrawLine(_Pen, X + (2 * SizeFaktor), Y + (3 * SizeFaktor), X + (2 * SizeFaktor), Y - (3 * SizeFaktor));
            }

            // With the arrow, the character is left-aligned and only the second size step shifts
            // it, 2 pixels right; any other SizeFaktor draws no character here.
            if (_NotHeard == true)
            {
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 2, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }
        /// <summary>
        /// The triangle wrappers add a fourth flag: arguments go (underline, aided, notHeard,
        /// filled). For example, Triangle_Not_Heard_Filled passes aided=false, notHeard=true,
        /// filled=true.
        /// </summary>
        static private void Triangle(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false);
        }
        static private void Triangle_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false);
        }
        static private void Triangle_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false);
        }
        static private void Triangle_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false);
        }
        static private void Triangle_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true);
        }
        static private void Triangle_Not_Heard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true);
        }
        static private void Triangle_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true);
        }
        static private void Triangle_Not_Heard_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true);
        }

        /// <summary>
        /// Draws an upright triangle, 10S wide and 10S high, centred on (X, Y), outlined or filled
        /// in the pen colour. It then adds a downward arrow under the base, a cross above the apex
        /// and the character. Example with X=100, Y=50, SizeFaktor=2: apex (100,40), base corners
        /// (90,60) and (110,60).
        /// </summary>
        static private void Triangle_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool _FilledOut)
        {
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            // The fifth point repeats the second, so the polyline retraces the left edge. The apex
            // therefore lies mid-line, where segments are joined, instead of at the two capped
            // ends of an open polyline.
            PointF[] pTriangle = new PointF[] { new PointF(X, Y - (5 * SizeFaktor)),  new PointF(X - (5 * SizeFaktor), Y + (5 * SizeFaktor)),  new PointF(X + (5 * SizeFaktor), Y + (5 * SizeFaktor)), new PointF(X, Y - (5 * SizeFaktor)),  new PointF(X - (5 * SizeFaktor), Y + (5 * SizeFaktor)) };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A filled symbol is drawn only by FillPath with a brush in the pen colour. No outline
            // is stroked over it, so the fill follows the geometric triangle without the pen
            // width.
            if (_FilledOut == false)
            {
                g.DrawLines(_Pen, pTriangle);
            }
            else
            {
                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new GraphicsPath();
                graphicsPath.AddLines(pTriangle);
                System.Drawing.SolidBrush solidBrush = new SolidBrush(_Pen.Color);
                g.FillPath(solidBrush, graphicsPath);
            }

            //not heard -> Zeichne unter Offen-Dreck einen Pfeil
            if (_NotHeard == true)
            {
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;

                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;

                // The chevron (X-4S, Y+8S), (X, Y+12S), (X+4S, Y+8S) and a stem from Y+11S up to
                // the base at Y+5S form the downward arrow. Smoothing is still AntiAlias from the
                // outline. With X=100, Y=50, S=1: chevron points (96,58), (100,62), (104,58), stem
                // at x=100 from 61 to 55.
                PointF[] pPfeil = new PointF[3];
                pPfeil[0] = new PointF(X - (4 * SizeFaktor), Y + (8 * SizeFaktor));
                pPfeil[1] = new PointF(X, Y + (12 * SizeFaktor));
                pPfeil[2] = new PointF(X + (4 * SizeFaktor), Y + (8 * SizeFaktor));

                g.DrawLines(_Pen, pPfeil);
                g.DrawLine(_Pen, X, Y + (11 * SizeFaktor), X, Y + (5 * SizeFaktor));
            }

            //Mit Aided -> Füge | ein
            if (_aidded == true)
            {
                // The cross is centred at (X, Y-11S) with arms of 3S, so its lower end at Y-8S
                // sits 3S above the apex at Y-5S.
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                g.DrawLine(_Pen, X + (3 * SizeFaktor), Y - (11 * SizeFaktor), X - (3 * SizeFaktor), Y - (11 * SizeFaktor));
                g.DrawLine(_Pen, X, Y - (8 * SizeFaktor), X, Y - (14 * SizeFaktor));
            }

            //Not heard -> Muss Buchstabe nach links verrückt werden
            if (_NotHeard == true)
            {
                // This shape uses no size-step offsets: the character is always at (X, Y), with
                // TextAlign.Left when the arrow is present and TextAlign.Center otherwise.
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }
        /// <summary>
        /// Always draws the outlined upright triangle with the downward arrow, with the same
        /// geometry as Triangle_MultiSymbol with notHeard set. Only the arrow smoothing and the
        /// text placement differ.
        /// </summary>
        static private void Triangle_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            PointF[] pTriangle = new PointF[] { new PointF(X, Y - (5 * SizeFaktor)),  new PointF(X - (5 * SizeFaktor), Y + (5 * SizeFaktor)),  new PointF(X + (5 * SizeFaktor), Y + (5 * SizeFaktor)), new PointF(X, Y - (5 * SizeFaktor)),  new PointF(X - (5 * SizeFaktor), Y + (5 * SizeFaktor)) };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLines(_Pen, pTriangle);

            // The arrow is drawn without antialiasing, except at the smallest size step, where
            // smoothing is switched back on.
            g.SmoothingMode = SmoothingMode.None;

            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;

            PointF[] pPfeil = new PointF[3];
            pPfeil[0] = new PointF(X - (4 * SizeFaktor), Y + (8 * SizeFaktor));
            pPfeil[1] = new PointF(X, Y + (12 * SizeFaktor));
            pPfeil[2] = new PointF(X + (4 * SizeFaktor), Y + (8 * SizeFaktor));

            g.DrawLines(_Pen, pPfeil);
            g.DrawLine(_Pen, X, Y + (11 * SizeFaktor), X, Y + (5 * SizeFaktor));

            // The character sits 9S right of centre with TextAlign.Left, beside the arrow; at the
            // third size step it moves a further 2 pixels left. If SizeFaktor is 3 and equals that
            // step, X=100 gives x=125.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + (9 * SizeFaktor), Y, SizeFaktor, _char, TextAlign.Left);
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + (9 * SizeFaktor), Y, SizeFaktor, _char, TextAlign.Left);
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X + (9 * SizeFaktor) - 2, Y, SizeFaktor, _char, TextAlign.Left);
        }
        /// <summary>
        /// These wrappers use the same flag order as the upright triangle: (underline, aided,
        /// notHeard, filled).
        /// </summary>
        static private void Triangle_to_left(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false);
        }
        static private void Triangle_to_left_not_heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false);
        }
        static private void Triangle_to_left_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false);
        }
        static private void Triangle_to_left_not_heard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false);
        }
        static private void Triangle_to_left_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true);
        }
        static private void Triangle_to_left_not_heard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true);
        }
        static private void Triangle_to_left_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true);
        }
        static private void Triangle_to_left_not_heard_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true);
        }
        /// <summary>
        /// Draws a sideways triangle with its vertical side at X-4S (from Y-5S to Y+5S) and its tip
        /// at (X+3S, Y), so the tip points toward larger X. Example with X=100, Y=50, SizeFaktor=2:
        /// (92,40), (106,50), (92,60).
        /// </summary>
        static private void Triangle_to_left_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool _FilledOut)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            // As in the upright triangle, the fifth point repeats the second, so the tip lies
            // mid-line and is joined rather than capped.
            PointF[] pTriangle = new PointF[] { new PointF(X - (4 * SizeFaktor), Y - (5 * SizeFaktor))
              , new PointF(X + (3 * SizeFaktor), Y)
              , new PointF(X - (4 * SizeFaktor), Y + (5 * SizeFaktor))
              , new PointF(X - (4 * SizeFaktor), Y - (5 * SizeFaktor))
              , new PointF(X + (3 * SizeFaktor), Y)
            };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (_FilledOut == false)
            {
                g.DrawLines(_Pen, pTriangle);
            }
            else
            {
                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new GraphicsPath();
                graphicsPath.AddLines(pTriangle);
                System.Drawing.SolidBrush solidBrush = new SolidBrush(_Pen.Color);
                g.FillPath(solidBrush, graphicsPath);
            }

            //not heard -> Zeichne unter Offen-Dreck einen Pfeil
            if (_NotHeard == true)
            {
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;
                // The shaft is antialiased and ends toward the head at X-9S. At the smallest step
                // it runs from (X-4S, Y+4S) to (X-9S, Y+9S). At other sizes it ends at the corner
                // (X-9S, Y+10S) and starts 3S inside for a filled triangle, 4S for an outlined
                // one.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                {
                    g.DrawLine(_Pen, X - (4 * SizeFaktor), Y + (4 * SizeFaktor), X - (9 * SizeFaktor), Y + (9 * SizeFaktor));
                }
                else
                {
                    if (_FilledOut == true) g.DrawLine(_Pen, X - (3 * SizeFaktor), Y + (3 * SizeFaktor), X - (9 * SizeFaktor), Y + (10 * SizeFaktor));
                    if (_FilledOut == false) g.DrawLine(_Pen, X - (4 * SizeFaktor), Y + (4 * SizeFaktor), X - (9 * SizeFaktor), Y + (10 * SizeFaktor));
                }
                // The head is drawn without smoothing, with its corner at (X-9S, Y+10S) pointing
                // down-left, the same strokes as the right bracket's head.
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(_Pen, X - (9 * SizeFaktor), Y + (11 * SizeFaktor), X - (9 * SizeFaktor), Y + (4 * SizeFaktor));
                g.DrawLine(_Pen, X - (9 * SizeFaktor), Y + (10 * SizeFaktor), X - (3 * SizeFaktor), Y + (10 * SizeFaktor));
            }

            //Mit Aided -> Füge | ein
            if (_aidded == true)
            {
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The cross is centred at (X, Y-9S); its lower end at Y-6S is one step above the
                // top corner at Y-5S.
                g.DrawLine(_Pen, X + (3 * SizeFaktor), Y - (9 * SizeFaktor), X - (3 * SizeFaktor), Y - (9 * SizeFaktor));
                g.DrawLine(_Pen, X, Y - (6 * SizeFaktor), X, Y - (12 * SizeFaktor));
            }


            //Not heard -> Muss Buchstabe nach links verrückt werden
            if (_NotHeard == true)
            {
                // With the arrow, the character is left-aligned and shifted 1 pixel right at step
                // one, 2 at step two and not at step three; other sizes draw no character.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X + 1, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 2, Y, SizeFaktor, _char, TextAlign.Left);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Left);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }
        static private void Triangle_to_Right(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false);
        }
        static private void Triangle_to_Right_not_heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false);
        }
        static private void Triangle_to_Right_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false);
        }
        static private void Triangle_to_Right_not_heard_aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false);
        }
        static private void Triangle_to_Right_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true);
        }
        static private void Triangle_to_Right_not_heard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true);
        }
        static private void Triangle_to_Right_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true);
        }
        static private void Triangle_to_Right_not_heard_aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Triangle_to_right_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true);
        }
        /// <summary>
        /// Mirror image of the left-pointing version: the vertical side is at X+4S and the tip at
        /// (X-3S, Y) points toward smaller X. Example with X=100, Y=50, SizeFaktor=2: (108,40),
        /// (92,50), (108,60).
        /// </summary>
        static private void Triangle_to_right_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool _FilledOut)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            PointF[] pTriangle = new PointF[] { new PointF(X + (4 * SizeFaktor), Y - (5 * SizeFaktor))  , new PointF(X - (3 * SizeFaktor), Y), new PointF(X + (4 * SizeFaktor), Y + (5 * SizeFaktor))  , new PointF(X + (4 * SizeFaktor), Y - (5 * SizeFaktor))  , new PointF(X - (3 * SizeFaktor), Y) };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (_FilledOut == false)
            {
                g.DrawLines(_Pen, pTriangle);
            }
            else
            {
                GraphicsPath graphicsPath = new GraphicsPath();
                graphicsPath.AddLines(pTriangle);
                SolidBrush solidBrush = new SolidBrush(_Pen.Color);
                g.FillPath(solidBrush, graphicsPath);
            }

            //not heard -> Zeichne unter Offen-Dreck einen Pfeil
            if (_NotHeard == true)
            {
                // An outlined triangle gets a shaft without antialiasing from (X+3S, Y+4S). A
                // filled one gets an antialiased shaft from (X+2S, Y+2S). Both end at the head's
                // corner (X+9S, Y+10S); with X=100, Y=50, S=1 the outlined shaft runs from
                // (103,54) to (109,60).
                _Pen.StartCap = LineCap.NoAnchor;
                _Pen.EndCap = LineCap.NoAnchor;
                g.SmoothingMode = SmoothingMode.None;
                if (_FilledOut == false) g.DrawLine(_Pen, X + (3 * SizeFaktor), Y + (4 * SizeFaktor), X + (9 * SizeFaktor), Y + (10 * SizeFaktor));
                if (_FilledOut == true)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawLine(_Pen, X + (2 * SizeFaktor), Y + (2 * SizeFaktor), X + (9 * SizeFaktor), Y + (10 * SizeFaktor));
                }
                // The head is drawn without smoothing as a right-angle corner pointing down-right,
                // the same strokes as the left bracket's head.
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(_Pen, X + (9 * SizeFaktor), Y + (11 * SizeFaktor), X + (9 * SizeFaktor), Y + (4 * SizeFaktor));
                g.DrawLine(_Pen, X + (9 * SizeFaktor), Y + (10 * SizeFaktor), X + (3 * SizeFaktor), Y + (10 * SizeFaktor));
            }

            //Mit Aided -> Füge | ein
            if (_aidded == true)
            {
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The cross is centred at (X, Y-9S), the same position as on the other sideways
                // triangle.
                g.DrawLine(_Pen, X + (3 * SizeFaktor), Y - (9 * SizeFaktor), X - (3 * SizeFaktor), Y - (9 * SizeFaktor));
                g.DrawLine(_Pen, X, Y - (6 * SizeFaktor), X, Y - (12 * SizeFaktor));
            }

            //Not heard -> Muss Buchstabe nach links verrückt werden
            if (_NotHeard == true)
            {
                // With the arrow, the character is passed with TextAlign.Right and shifted 1 pixel
                // left at the first two steps, with no shift at the third.
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) if (_char != "") InsertChar(g, _Pen, X - 1, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X - 1, Y, SizeFaktor, _char, TextAlign.Right);
                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Right);
            }
            else
            {
                if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }
        /// <summary>
        /// The beak wrappers pass (underline, aided, notHeard) to Beak_Left_MultiSymbol; this one
        /// passes all false.
        /// </summary>
        static private void Beak_Left(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Beak_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }
        static private void Beak_Left_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // Sets only notHeard.
            Beak_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }
        static private void Beak_Left_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // Sets only aided.
            Beak_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
    }
}
