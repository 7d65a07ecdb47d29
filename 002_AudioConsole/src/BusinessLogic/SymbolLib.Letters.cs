/*
 * Draws vertical arrow glyphs and letter glyphs onto a GDI+ Graphics surface, scaled by SizeFaktor
 * around a centre point (X, Y). All of these methods take the same parameters: the Graphics, a
 * Pen, the centre, the scale factor and an optional label string. The three arrow methods build
 * their shapes from point arrays and lines themselves, and then may place the label to the right
 * through InsertChar. The label is drawn only for the scale factors that GeneralHelper reports as
 * DPI-corrected 1, 2 or 3. Every letter method draws nothing itself and forwards its arguments to
 * DrawBigMultiLetter with a fixed letter and three boolean flags. The arrow methods change the
 * caller's Pen caps and the Graphics smoothing mode and leave those changes in place.
 */
using Quadetor.Common;
using System.Drawing;

namespace AudioConsole.BusinessLogic
{
    public partial class SymbolLib
    {

        #region vertical_arrow

        /// <summary>
        /// Draws a double-headed vertical arrow centred on (X, Y): an upward chevron, a downward
        /// chevron and a shaft between them, with every offset a multiple of SizeFaktor. An
        /// optional label follows on the right. The caller's Pen and Graphics are changed and not
        /// restored, so later drawing with them inherits these settings.
        /// </summary>
        static void Big_Dual_Arrow_vertical(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

            // Anti-aliasing is set on the shared Graphics object and stays on for anything the
            // caller draws with it after this method returns.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // These assignments replace the Triangle caps set just above before anything is drawn,
            // so every stroke below uses flat caps. A flat cap ends each stroke exactly at its
            // endpoint, so the apex and shaft ends sit where the coordinates place them. The pen
            // still has flat caps when the method returns.
            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

            PointF[] arry;

            // Upper head. In GDI+ y grows downward, so Y - 9 * SizeFaktor is the apex above the
            // centre and the arms end 4 units of SizeFaktor above it. With X 100, Y 50 and
            // SizeFaktor 2 the points are (90, 42), (100, 32), (110, 42).
            arry = new PointF[] { new PointF((float)(X - 5 * SizeFaktor)
                                            ,(float)(Y - 4 * SizeFaktor)),
                                  new PointF((float)(X)
                                            ,(float)(Y - 9 * SizeFaktor)),
                                  new PointF((float)(X + 5 * SizeFaktor)
                                            , (float)(Y - 4 * SizeFaktor))
                                };

            // DrawLines connects consecutive points only, so the three points give two strokes
            // meeting at the apex and no closed triangle.
            g.DrawLines(_Pen, arry);

            // Lower head, mirrored across the centre line. With the same example values the points
            // are (90, 58), (100, 68), (110, 58).
            arry = new PointF[] { new PointF((float)(X - 5 * SizeFaktor)
                                            ,(float)(Y + 4 * SizeFaktor)),
                                  new PointF((float)(X)
                                            ,(float)(Y + 9 * SizeFaktor)),
                                  new PointF((float)(X + 5 * SizeFaktor)
                                            , (float)(Y + 4 * SizeFaktor))
                                };

            g.DrawLines(_Pen, arry);

            // The shaft runs from Y + 8 * SizeFaktor to Y - 8 * SizeFaktor, one SizeFaktor short
            // of each apex at plus or minus 9. In the example it goes from (100, 66) to (100, 34).
            g.DrawLine(_Pen, X, Y + 8 * SizeFaktor, X, Y - 8 * SizeFaktor);



            // A label is drawn only when SizeFaktor equals the DPI-corrected value for 1, 2 or 3
            // and _char is not the empty string. For any other SizeFaktor the arrow is drawn
            // without text. The label sits on the centre line at X + 9 * SizeFaktor and is
            // left-aligned, so with X 100 and SizeFaktor 2 it starts at x 118.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            // For the third size the label moves 2 units further left than the plain 9 *
            // SizeFaktor offset. With a SizeFaktor of 3 that matches this value and X 100, it
            // starts at 125 instead of 127.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);

        }

        #endregion vertical_arrow

        #region vertical_vector

        /// <summary>
        /// Draws only the upward head, with no shaft and no lower head. It uses the same point
        /// geometry, the same changes to the Pen and Graphics and the same label rule as
        /// Big_Dual_Arrow_vertical.
        /// </summary>
        static void Big_Arrow_up_NoLine(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

            PointF[] arry;

            // The points match the upper head of the double arrow: the apex is at (X, Y - 9 *
            // SizeFaktor) and the arms end 5 units of SizeFaktor to each side at Y - 4 *
            // SizeFaktor. With X 100, Y 50 and SizeFaktor 2 they are (90, 42), (100, 32), (110,
            // 42).
            arry = new PointF[] { new PointF((float)(X - 5 * SizeFaktor)
                                            ,(float)(Y - 4 * SizeFaktor)),
                                  new PointF((float)(X)
                                            ,(float)(Y - 9 * SizeFaktor)),
                                  new PointF((float)(X + 5 * SizeFaktor)
                                            , (float)(Y - 4 * SizeFaktor))
                                };

            g.DrawLines(_Pen, arry);

            // Without a shaft, the label at height Y lies below the ends of the arms. In the
            // example the arms end at y 42 and the label line is at 50.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            // The 2-unit leftward adjustment for the third size matches the double arrow, so
            // labels line up across both glyphs at that scale.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
        }

        #endregion vertical_vector

        #region vertical_vector_not_heard

        /// <summary>
        /// Draws only the downward head, mirroring Big_Arrow_up_NoLine below the centre. The Pen
        /// and Graphics are changed the same way, and the label is placed by the same rule.
        /// </summary>
        static void Big_Arrow_down_NoLine(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            _Pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

            PointF[] arry;

            // The apex is at (X, Y + 9 * SizeFaktor) and the arms end at Y + 4 * SizeFaktor. With
            // X 100, Y 50 and SizeFaktor 2 the points are (90, 58), (100, 68), (110, 58).
            arry = new PointF[] { new PointF((float)(X - 5 * SizeFaktor)
                                            ,(float)(Y + 4 * SizeFaktor)),
                                  new PointF((float)(X)
                                            ,(float)(Y + 9 * SizeFaktor)),
                                  new PointF((float)(X + 5 * SizeFaktor)
                                            , (float)(Y + 4 * SizeFaktor))
                                };

            g.DrawLines(_Pen, arry);


            // Here the label at height Y lies above the ends of the arms, which are at y 58 in the
            // example. Its x position follows the same three size cases as the other arrows.
            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);

            if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
        }

        #endregion vertical_vector_not_heard

        #region Ex_A

        /// <summary>
        /// This method and every letter method below do no drawing themselves. Each passes its
        /// Graphics, letter, Pen, position, SizeFaktor and label unchanged to DrawBigMultiLetter,
        /// and none checks _char or SizeFaktor itself. They differ only in the one-character letter
        /// string and three booleans. The first boolean is true exactly in the _underline variants,
        /// the second in the _Aidded ones and the third in the _Not_Heard ones. This base variant
        /// passes all three as false.
        /// </summary>
        static void BigA(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is true, which matches the _Not_Heard suffix.
        /// </summary>
        static void BigA_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is true, which matches the _Aidded suffix.
        /// </summary>
        static void BigA_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are true and the first is false.
        /// </summary>
        static void BigA_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Only the first flag is true, which matches the _underline suffix.
        /// </summary>
        static void BigA_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The first and third flags are true and the second is false.
        /// </summary>
        static void BigA_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The first and second flags are true and the third is false.
        /// </summary>
        static void BigA_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags are true. This is the last of the eight combinations for A.
        /// </summary>
        static void BigA_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "A", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_A

        #region Ex_B

        /// <summary>
        /// The B group repeats the A pattern exactly, with "B" as the letter. This base variant
        /// passes all three flags as false.
        /// </summary>
        static void BigB(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is set.
        /// </summary>
        static void BigB_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is set.
        /// </summary>
        static void BigB_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are set.
        /// </summary>
        static void BigB_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Only the first flag is set.
        /// </summary>
        static void BigB_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The first and third flags are set.
        /// </summary>
        static void BigB_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The first and second flags are set.
        /// </summary>
        static void BigB_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags are set, which completes the eight B combinations.
        /// </summary>
        static void BigB_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "B", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_B

        #region Ex_C

        /// <summary>
        /// The C group follows the same eight-way pattern with "C". The base variant passes false,
        /// false, false.
        /// </summary>
        static void BigC(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// The flags are false, false, true.
        /// </summary>
        static void BigC_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// The flags are false, true, false.
        /// </summary>
        static void BigC_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The flags are false, true, true.
        /// </summary>
        static void BigC_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// The flags are true, false, false.
        /// </summary>
        static void BigC_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The flags are true, false, true.
        /// </summary>
        static void BigC_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The flags are true, true, false.
        /// </summary>
        static void BigC_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// The flags are true, true, true.
        /// </summary>
        static void BigC_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "C", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_C

        #region Ex_D

        /// <summary>
        /// The D group has the same eight combinations with "D". This one passes all flags false.
        /// </summary>
        static void BigD(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is true.
        /// </summary>
        static void BigD_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is true.
        /// </summary>
        static void BigD_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are true.
        /// </summary>
        static void BigD_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Only the first flag is true.
        /// </summary>
        static void BigD_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The first and third flags are true.
        /// </summary>
        static void BigD_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The first and second flags are true.
        /// </summary>
        static void BigD_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags are true.
        /// </summary>
        static void BigD_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "D", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_D


        #region Ex_E_old_design
        /// <summary>
        /// The four E methods in this region all pass false as the first flag. They cover only the
        /// non-underline combinations, and the underline ones follow in the next region.
        /// </summary>
        static void BigE(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        /// <summary>
        /// The flags are false, false, true.
        /// </summary>
        static void BigE_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// The flags are false, true, false.
        /// </summary>
        static void BigE_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The flags are false, true, true.
        /// </summary>
        static void BigE_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }
        #endregion Ex_E_old_design
        #region Ex_E_New_design
        /// <summary>
        /// The four E methods here all pass true as the first flag. Together with the previous
        /// region they make up the full set of eight E combinations.
        /// </summary>
        static void BigE_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The flags are true, false, true.
        /// </summary>
        static void BigE_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The flags are true, true, false.
        /// </summary>
        static void BigE_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// The flags are true, true, true.
        /// </summary>
        static void BigE_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "E", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion Ex_E_New_design
        #region Ex_H
        /// <summary>
        /// The H group repeats the eight-way pattern with "H". The base variant passes all three
        /// flags as false.
        /// </summary>
        static void BigH(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }
        /// <summary>
        /// Only the third flag is set.
        /// </summary>
        static void BigH_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }
        /// <summary>
        /// Only the second flag is set.
        /// </summary>
        static void BigH_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        /// <summary>
        /// The second and third flags are set.
        /// </summary>
        static void BigH_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }
        /// <summary>
        /// Only the first flag is set.
        /// </summary>
        static void BigH_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }
        /// <summary>
        /// The first and third flags are set.
        /// </summary>
        static void BigH_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }
        /// <summary>
        /// The first and second flags are set.
        /// </summary>
        static void BigH_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }
        /// <summary>
        /// All three flags are set.
        /// </summary>
        static void BigH_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "H", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_H

        #region Ex_L

        /// <summary>
        /// The L group repeats the pattern with "L", with all flags false here.
        /// </summary>
        static void BigL(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        /// <summary>
        /// The flags are false, false, true.
        /// </summary>
        static void BigL_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// The flags are false, true, false.
        /// </summary>
        static void BigL_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The flags are false, true, true.
        /// </summary>
        static void BigL_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// The flags are true, false, false.
        /// </summary>
        static void BigL_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The flags are true, false, true.
        /// </summary>
        static void BigL_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The flags are true, true, false.
        /// </summary>
        static void BigL_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// The flags are true, true, true.
        /// </summary>
        static void BigL_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "L", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_L

        #region Ex_M

        /// <summary>
        /// The M group repeats the pattern with "M", with all flags false here.
        /// </summary>
        static void BigM(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is true.
        /// </summary>
        static void BigM_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is true.
        /// </summary>
        static void BigM_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are true.
        /// </summary>
        static void BigM_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Only the first flag is true.
        /// </summary>
        static void BigM_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The first and third flags are true.
        /// </summary>
        static void BigM_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The first and second flags are true.
        /// </summary>
        static void BigM_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags are true.
        /// </summary>
        static void BigM_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "M", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_M

        #region Ex_R

        /// <summary>
        /// The R group repeats the pattern with "R", with all flags false here.
        /// </summary>
        static void BigR(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// The flags are false, false, true.
        /// </summary>
        static void BigR_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// The flags are false, true, false.
        /// </summary>
        static void BigR_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The flags are false, true, true.
        /// </summary>
        static void BigR_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// The flags are true, false, false.
        /// </summary>
        static void BigR_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The flags are true, false, true.
        /// </summary>
        static void BigR_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The flags are true, true, false.
        /// </summary>
        static void BigR_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// The flags are true, true, true.
        /// </summary>
        static void BigR_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "R", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_R

        #region Ex_S

        /// <summary>
        /// The S group repeats the pattern with "S", with all flags false here.
        /// </summary>
        static void BigS(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is set.
        /// </summary>
        static void BigS_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is set.
        /// </summary>
        static void BigS_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are set.
        /// </summary>
        static void BigS_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// Only the first flag is set.
        /// </summary>
        static void BigS_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The first and third flags are set.
        /// </summary>
        static void BigS_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The first and second flags are set.
        /// </summary>
        static void BigS_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags are set.
        /// </summary>
        static void BigS_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "S", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_S

        #region Ex_T

        /// <summary>
        /// The T group repeats the pattern with "T", with all flags false here.
        /// </summary>
        static void BigT(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// The flags are false, false, true.
        /// </summary>
        static void BigT_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// The flags are false, true, false.
        /// </summary>
        static void BigT_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The flags are false, true, true.
        /// </summary>
        static void BigT_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        /// <summary>
        /// The flags are true, false, false.
        /// </summary>
        static void BigT_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        /// <summary>
        /// The flags are true, false, true.
        /// </summary>
        static void BigT_Not_Heard_underline(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// The flags are true, true, false.
        /// </summary>
        static void BigT_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// The flags are true, true, true.
        /// </summary>
        static void BigT_Not_Heard_underline_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "T", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        #endregion EX_T

        #region Ex_U

        /// <summary>
        /// The U group has only four variants, and each passes false as the first flag. Through
        /// these methods, U is never drawn with the first flag set. This base variant passes all
        /// three flags as false.
        /// </summary>
        static void BigU(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, false, false, false);


        }

        /// <summary>
        /// Only the third flag is true.
        /// </summary>
        static void BigU_Not_Heard(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        /// <summary>
        /// Only the second flag is true.
        /// </summary>
        static void BigU_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// The second and third flags are true, which is the last U combination here.
        /// </summary>
        static void BigU_Not_Heard_Aidded(System.Drawing.Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        #endregion EX_U
    }
}
