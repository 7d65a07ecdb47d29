/*
 * Draws the right-facing and masked speaker symbols and the large arrow symbols of SymbolLib onto
 * a GDI+ Graphics at a point X,Y, with every offset multiplied by SizeFaktor. Two groups of eight
 * thin wrappers each pass one fixed combination of three flags to a shared MultiSymbol routine.
 * That routine draws a box, a cone, and optionally a plus sign above, a down arrow below and a
 * character label. Every routine changes the caller's pen caps and the Graphics smoothing mode and
 * leaves them changed, so later drawing with the same objects inherits them. Labels go through
 * InsertChar, and where they land depends on whether SizeFaktor equals one of three DPI-corrected
 * sizes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using Quadetor.Common;



namespace AudioConsole.BusinessLogic
{
    public partial class SymbolLib
    {

        #region UserSymbols

        /// <summary>
        /// Draws a box spanning X-5 to X-1 and Y-5 to Y+5 in SizeFaktor units, with a triangular
        /// cone whose apex is at X+5, Y, then adds the extras chosen by the flags. _underline adds
        /// a plus sign above, _aidded fills the cone, and _NotHeard adds a down arrow below and
        /// moves the label to the right of the symbol.
        /// </summary>
        private static void Speaker_masked_L_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {

            // Lautsprecher 
            g.SmoothingMode = SmoothingMode.None;
            // The pen belongs to the caller and is shared between symbols, and other routines here
            // leave Flat caps on it, so the caps are set again before the box is stroked.
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            g.SmoothingMode = SmoothingMode.None;


            // The polyline walks the four corners and returns to the start, so the top edge is
            // drawn; the last two points then retrace the left edge. With SizeFaktor 2 and X,Y =
            // 50,50 the box spans x 40..48 and y 40..60.
            PointF[] Speaker_Kastenform = { new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X - 5 * SizeFaktor, Y + 5 * SizeFaktor),
                                                  new PointF(X - 1 * SizeFaktor, Y + 5 * SizeFaktor),
                                                  new PointF(X - 1 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X - 5 * SizeFaktor, Y + 5 * SizeFaktor)  };

            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Speaker_Kastenform);
            }
            else
            {
                g.DrawLines(_Pen, Speaker_Kastenform); 
            } 

            // Triangle with its base on the box's right edge at X-1 (Y-4 to Y+4) and its apex at
            // X+5, Y; after closing back to the first point, the fifth point strokes the upper
            // edge to the apex again.
            PointF[] Speaker_corn =           {   
                new PointF(X - 1 * SizeFaktor, Y - 4 * SizeFaktor),
                new PointF(X + 5 * SizeFaktor, Y),
                new PointF(X - 1 * SizeFaktor, Y + 4 * SizeFaktor),  
                new PointF(X - 1 * SizeFaktor, Y - 4 * SizeFaktor),
                new PointF(X + 5 * SizeFaktor, Y)
                                          };

            // The box was drawn without smoothing so its axis-aligned lines stay pixel-sharp;
            // anti-aliasing is switched on only now for the diagonal cone edges.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Speaker_corn);
            }
            else
            {
                // For the filled form the same points become a path, filled with a solid brush in
                // the pen's colour; FillPath closes the open figure, so the triangle comes out
                // solid.
                GraphicsPath FlaechenPath = new GraphicsPath();
                FlaechenPath.AddLines(Speaker_corn);
                SolidBrush MeinPenSolid = new SolidBrush(_Pen.Color);
                g.FillPath(MeinPenSolid, FlaechenPath);
            }

            if (_underline)
            {
                // Plus sign centred 10 units above Y: a 6-unit horizontal bar at Y-10 and a 6-unit
                // vertical bar from Y-7 to Y-13, clear of the box top at Y-5.
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }


            if (_NotHeard)
            {

                // Anti-aliasing for the down arrow is set here only when SizeFaktor equals the
                // first DPI-corrected size; at other sizes the mode is whatever the cone step
                // left.
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                // Flat caps end each stroke exactly at its points, so nothing is drawn past the
                // arrow tip at Y+12.
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // Down arrow below the symbol: a chevron from X±4, Y+8 to its tip at X, Y+12, plus
                // a shaft from Y+11 up to Y+4.
                PointF[] PointsWinkel = {   new PointF(X - 4 * SizeFaktor, Y+ 8 * SizeFaktor),
                new PointF(X , Y+ 12 * SizeFaktor),
                new PointF(X + 4 * SizeFaktor, Y+ 8 * SizeFaktor) ,   };

                g.DrawLines(_Pen, PointsWinkel);

                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }


            // With the down arrow present, the label moves right to X+9*SizeFaktor and is
            // left-aligned, but only when SizeFaktor equals one of the three DPI-corrected sizes.
            // Any other SizeFaktor draws no label in this branch. The three checks are separate
            // ifs, not else-if.
            if (_NotHeard)
            {
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) 
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                // The third size alone pulls the label a further 2 pixels left; this offset is
                // absolute and not scaled. For example, if that size is 3, the anchor is X+27-2 =
                // X+25.
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                {
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);
                }

            }
            else
            {
                // Without the down arrow, an empty label is skipped and any other label is centred
                // on X,Y over the symbol itself.
                if (_char != "") 
                    InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }

        }

        /// <summary>
        /// Each Speaker_R wrapper fixes the flags (underline, aidded, NotHeard) to one of eight
        /// combinations; this one passes all false, giving the plain outline.
        /// </summary>
        private static void Speaker_R(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        /// <summary>
        /// Filled variant: box and cone are both filled; no plus sign and no down arrow.
        /// </summary>
        private static void Speaker_R_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }

        /// <summary>
        /// Outline with the plus sign above.
        /// </summary>
        private static void Speaker_R_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void Speaker_R_Filled_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// Outline with the down arrow below and the label moved to the right.
        /// </summary>
        private static void Speaker_R_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Speaker_R_Filled_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Speaker_R_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// All three flags set: filled symbol, plus sign above, down arrow below.
        /// </summary>
        private static void Speaker_R_Filled_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// Right-facing speaker: a box from X-5 to X-1, plus a cone that widens from X (two units
        /// tall) to X+4 (ten units tall). Here _aidded fills both the box and the cone. The plus
        /// sign, down arrow and label follow the same rules as in Speaker_masked_L_MultiSymbol.
        /// </summary>
        private static void Speaker_R_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {

            // Lautsprecher 
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            g.SmoothingMode = SmoothingMode.None;


            PointF[] Speaker_Kastenform = { 
                new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X - 5 * SizeFaktor, Y + 5 * SizeFaktor),
                new PointF(X - 1 * SizeFaktor, Y + 5 * SizeFaktor),
                new PointF(X - 1 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X - 5 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X - 5 * SizeFaktor, Y + 5 * SizeFaktor)  
            };

            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Speaker_Kastenform);
            }
            else
            {
                // The box is filled as a path; the repeated and retraced corner points in
                // Speaker_Kastenform enclose no extra area.
                GraphicsPath FlaechenPath = new GraphicsPath();
                FlaechenPath.AddLines(Speaker_Kastenform);
                SolidBrush MeinPenSolid = new SolidBrush(_Pen.Color);
                g.FillPath(MeinPenSolid, FlaechenPath);
            }


            // Cone outline: the narrow end is at X between Y-1 and Y+1, the wide end at X+4
            // between Y-5 and Y+5. The polyline then runs back up the wide edge and ends with a
            // stroke to X-1, Y inside the box.
            PointF[] Speaker_corn =           {   
                new PointF(X + 4 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X, Y - 1 * SizeFaktor),
                new PointF(X, Y + 1 * SizeFaktor),
                new PointF(X + 4 * SizeFaktor, Y + 5 * SizeFaktor),
                new PointF(X + 4 * SizeFaktor, Y - 5 * SizeFaktor),
                new PointF(X - 1 * SizeFaktor, Y)
            };

            // As in the left-hand routine, only the cone's diagonal edges are anti-aliased; the
            // box above was drawn with smoothing off.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Speaker_corn);
            }
            else
            {
                GraphicsPath FlaechenPath = new GraphicsPath();
                FlaechenPath.AddLines(Speaker_corn);
                SolidBrush MeinPenSolid = new SolidBrush(_Pen.Color);
                g.FillPath(MeinPenSolid, FlaechenPath);
            }

            if (_underline)
            {
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }


            // The down arrow uses the same chevron and shaft coordinates as the other speaker
            // routines, so all variants line up when drawn in the same column.
            if (_NotHeard)
            {

                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                

                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                PointF[] PointsWinkel = {   new PointF(X - 4 * SizeFaktor, Y+ 8 * SizeFaktor),
                new PointF(X , Y+ 12 * SizeFaktor),
                new PointF(X + 4 * SizeFaktor, Y+ 8 * SizeFaktor) ,   };

                g.DrawLines(_Pen, PointsWinkel);

                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }


            // Label placement follows the same three-size rule: right of the symbol when the down
            // arrow is shown, otherwise centred.
            if (_NotHeard)
            {
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1)) 
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                {
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor - 2, Y, SizeFaktor, _char, TextAlign.Left);
                }
            }
            else
            {
                if (_char != "") 
                    InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }

        }


        /// <summary>
        /// These wrappers pass the same eight flag combinations as the Speaker_R group, here to the
        /// masked right-hand routine.
        /// </summary>
        private static void Speaker_masked_R(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void Speaker_masked_R_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }



        private static void Speaker_masked_R_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }


        private static void Speaker_masked_R_Filled_plus(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }



        private static void Speaker_masked_R_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void Speaker_masked_R_Filled_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void Speaker_masked_R_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void Speaker_masked_R_Filled_plus_NH(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            Speaker_masked_R_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }


        /// <summary>
        /// Mirror of Speaker_masked_L_MultiSymbol: a box from X+1 to X+5 and a triangular cone
        /// whose apex is at X-5, Y. The box is always stroked, even with _aidded set; only the cone
        /// gets filled.
        /// </summary>
        private static void Speaker_masked_R_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {


            // Lautsprecher 
            g.SmoothingMode = SmoothingMode.None;
            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            g.SmoothingMode = SmoothingMode.None;


            // Same corner walk as the other boxes, shifted right: with SizeFaktor 2 and X,Y =
            // 50,50 the box spans x 52..60 and y 40..60.
            PointF[] Speaker_Kastenform = { new PointF(X + 1 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X + 1 * SizeFaktor, Y + 5 * SizeFaktor),
                                                  new PointF(X + 5 * SizeFaktor, Y + 5 * SizeFaktor),
                                                  new PointF(X + 5 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X + 1 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X + 1 * SizeFaktor, Y - 5 * SizeFaktor),
                                                  new PointF(X + 1 * SizeFaktor, Y + 5 * SizeFaktor)  };

            _Pen.StartCap = LineCap.NoAnchor;
            _Pen.EndCap = LineCap.NoAnchor;
            g.DrawLines(_Pen, Speaker_Kastenform);


            // Triangle with its base on the box's left edge at X+1, Y-4 to Y+4, and its apex at
            // X-5, Y, closed by returning to the first point.
            PointF[] Speaker_corn =           {   
                    new PointF(X + 1 * SizeFaktor, Y - 4 * SizeFaktor),
                    new PointF(X - 5 * SizeFaktor, Y),
                    new PointF(X + 1 * SizeFaktor, Y + 4 * SizeFaktor),  
                    new PointF(X + 1 * SizeFaktor, Y - 4 * SizeFaktor) 
                                          };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (!_aidded)
            {
                g.DrawLines(_Pen, Speaker_corn);
            }
            else
            {
                GraphicsPath FlaechenPath = new GraphicsPath();
                FlaechenPath.AddLines(Speaker_corn);
                SolidBrush MeinPenSolid = new SolidBrush(_Pen.Color);
                g.FillPath(MeinPenSolid, FlaechenPath);
            }

            if (_underline)
            {
                g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 10 * SizeFaktor, X - 3 * SizeFaktor, Y - 10 * SizeFaktor);
                g.DrawLine(_Pen, X, Y - 7 * SizeFaktor, X, Y - 13 * SizeFaktor);
            }


            // The down arrow below is centred on X, so it sits between the cone apex at X-5 and
            // the box at X+1.
            if (_NotHeard)
            {

                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                PointF[] PointsWinkel = {   new PointF(X - 4 * SizeFaktor, Y+ 8 * SizeFaktor),
                new PointF(X , Y+ 12 * SizeFaktor),
                new PointF(X + 4 * SizeFaktor, Y+ 8 * SizeFaktor) ,   };

                g.DrawLines(_Pen, PointsWinkel);

                g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 4 * SizeFaktor);
            }

            // The label moves right of the symbol only for the three DPI-corrected sizes, with the
            // same 2-pixel pull at the third size.
            if (_NotHeard)
            {
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                
                if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                {
                    if (_char != "") 
                        InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);
                }
            }
            else
            {

                // The label is centred on X,Y over the symbol.
                InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        /// <summary>
        /// Upward arrow: a shaft from Y+8 to Y-8 and a chevron from X±5, Y-4 to its tip at X, Y-9.
        /// A left-aligned label is placed at X+9*SizeFaktor only for the three DPI-corrected sizes.
        /// With Flat caps, the shaft stops one unit below the tip.
        /// </summary>
        private static void Big_Arrow_up(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Flat caps end each stroke at its given points, so the shaft and head lengths match
            // the offsets below exactly.
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            PointF[] Points = {   new PointF(X - 5 * SizeFaktor, Y - 4 * SizeFaktor),
                        new PointF(X , Y - 9 * SizeFaktor),
                        new PointF(X + 5 * SizeFaktor, Y - 4 * SizeFaktor) ,   };

            g.DrawLines(_Pen, Points);

            g.DrawLine(_Pen, X, Y + 8 * SizeFaktor, X, Y - 8 * SizeFaktor);

            // This label rule is shared by every arrow symbol. There is no centred fallback, so a
            // SizeFaktor outside the three corrected sizes draws the arrow with no label.
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);
        }

        /// <summary>
        /// Mirror of Big_Arrow_up: the chevron tip is at X, Y+9, one unit below the lower end of
        /// the shaft at Y+8.
        /// </summary>
        private static void Big_Arrow_down(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            PointF[] Points = {   new PointF(X - 5 * SizeFaktor, Y + 4 * SizeFaktor),
                        new PointF(X , Y + 9 * SizeFaktor),
                        new PointF(X + 5 * SizeFaktor, Y + 4 * SizeFaktor) ,   };

            g.DrawLines(_Pen, Points);

            g.DrawLine(_Pen, X, Y + 8 * SizeFaktor, X, Y - 8 * SizeFaktor);

            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "") 
                    InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);

        }

        /// <summary>
        /// Leftward arrow: a horizontal shaft from X-8 to X+8 at Y and a chevron with its tip at
        /// X-9. The label anchor at X+9*SizeFaktor lies one unit past the shaft's right end.
        /// </summary>
        private static void Big_Arrow_left(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            PointF[] Points = {   new PointF(X - 4 * SizeFaktor, Y - 5 * SizeFaktor),
                        new PointF(X - 9 * SizeFaktor, Y),
                        new PointF(X - 4 * SizeFaktor, Y + 5 * SizeFaktor) ,   };

            g.DrawLines(_Pen, Points);
            // The shaft is drawn after the head and ends one unit short of the tip at X-9.
            g.DrawLine(_Pen, X - 8 * SizeFaktor, Y, X + 8 * SizeFaktor, Y);

            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);

        }


        /// <summary>
        /// Rightward arrow: the head's tip is at X+9, one unit beyond the shaft end at X+8, so the
        /// label anchor X+9*SizeFaktor has the same x as the tip.
        /// </summary>
        private static void Big_Arrow_right(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {

            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            PointF[] Points = {   new PointF(X + 4 * SizeFaktor, Y - 5 * SizeFaktor),
                        new PointF(X + 9 * SizeFaktor, Y),
                        new PointF(X + 4 * SizeFaktor, Y + 5 * SizeFaktor) ,   };

            g.DrawLines(_Pen, Points);
            g.DrawLine(_Pen, X - 8 * SizeFaktor, Y, X + 8 * SizeFaktor, Y);

             // Same three-size label rule as the other arrows.
             if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);

        }


        /// <summary>
        /// Double-headed horizontal arrow: the left and right chevrons share one shaft from X-8 to
        /// X+8, with tips at X-9 and X+9.
        /// </summary>
        private static void Big_Dual_Arrow_horizontal(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {


            _Pen.StartCap = LineCap.Triangle;
            _Pen.EndCap = LineCap.Triangle;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;

            PointF[] PointsL = {  new PointF(X - 4 * SizeFaktor, Y - 5 * SizeFaktor),
                        new PointF(X - 9 * SizeFaktor, Y),
                        new PointF(X - 4 * SizeFaktor, Y + 5 * SizeFaktor) } ;
            
            PointF[] PointsR = {   
                        new PointF(X + 4 * SizeFaktor, Y - 5 * SizeFaktor),
                        new PointF(X + 9 * SizeFaktor, Y),
                        new PointF(X + 4 * SizeFaktor, Y + 5 * SizeFaktor) };


            // Both heads are drawn before the shaft, and each is its own open polyline, so the two
            // chevrons are never joined to each other.
            g.DrawLines(_Pen, PointsL);
            g.DrawLines(_Pen, PointsR);
            g.DrawLine(_Pen, X - 8 * SizeFaktor, Y, X + 8 * SizeFaktor, Y);

            // As with the single arrows, the label is placed at X+9*SizeFaktor for the three
            // DPI-corrected sizes only, with the 2-pixel pull at the third.
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
            
            if (SizeFaktor == Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                if (_char != "")
                    InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);


        }

        #endregion
    }
}
