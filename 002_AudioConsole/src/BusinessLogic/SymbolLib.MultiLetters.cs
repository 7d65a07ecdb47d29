/*
 * Draws one big glyph (U, W, F or a digit from 1 to 4) centred on a point with GDI+. It can add a
 * downward arrow below the glyph, a small cross above it, an underline, and a short text label.
 * Each Big… wrapper only chooses the glyph text and three flags and forwards them to
 * DrawBigMultiLetter, which does all of the drawing. That method first draws the glyph in a font
 * chosen from SizeFaktor, then maps the DPI corrected sizes 5 to 9 back onto the mark geometry of
 * sizes 1 to 3, then draws the marks, and finally the label through InsertChar. It changes text
 * rendering and smoothing on the passed Graphics and the caps on the passed Pen, and leaves those
 * settings in place when it returns.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Quadetor.Common;
using System.Drawing.Text;

namespace AudioConsole.BusinessLogic
{
    public partial class SymbolLib
    {
        /// <summary>
        /// The three trailing flags are passed in the order _underline, _aidded, _NotHeard, so this
        /// U variant sets only the underline; every wrapper below keeps that order and differs only
        /// in glyph text and flags.
        /// </summary>
        private static void BigU_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }
        
        /// <summary>
        /// With _NotHeard also set, the label is placed to the right of the arrow instead of
        /// centred, so the underline rule for the label is never reached.
        /// </summary>
        private static void BigU_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        /// <summary>
        /// Underline plus _aidded draws the cross only when the size maps onto one of the three
        /// mark sizes; the centred label is still drawn, because the underline label branch has no
        /// size check.
        /// </summary>
        private static void BigU_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        /// <summary>
        /// All three flags set: arrow, cross and underline are all drawn, and the label follows the
        /// _NotHeard placement.
        /// </summary>
        private static void BigU_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "U", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        //W
        private static void BigW(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            // Plain W with no flags draws only the glyph and, for the three mark sizes, a centred
            // label raised by 0, 4 or 8 pixels.
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void BigW_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void BigW_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        
        private static void BigW_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        //W_underline
        private static void BigW_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void BigW_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void BigW_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }
        
        private static void BigW_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "W", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }

        /// <summary>
        /// The glyph text is handed straight to MeasureString and DrawString, so the whole string
        /// passed here is centred the same way whatever its length.
        /// </summary>
        private static void BigF(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, false, false, false);
        }

        private static void BigF_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, false, false, true);
        }

        private static void BigF_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, false, true, false);
        }
        
        private static void BigF_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, false, true, true);
        }

        private static void BigF_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, true, false, false);
        }

        private static void BigF_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, true, false, true);
        }

        private static void BigF_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, true, true, false);
        }

        private static void BigF_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
        {
            DrawBigMultiLetter(g, "F", _Pen, X, Y, SizeFaktor, _char, true, true, true);
        }
        //1
         private static void Big1(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             // Digits take the same path as letters; "1" is the text drawn, not a size value.
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, false, false, false);
         }

         private static void Big1_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, false, false, true);
         }

         private static void Big1_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, false, true, false);
         }

         private static void Big1_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, false, true, true);
         }

         private static void Big1_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, true, false, false);
         }

         private static void Big1_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, true, false, true);
         }

         private static void Big1_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, true, true, false);
         }

         private static void Big1_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "1", _Pen, X, Y, SizeFaktor, _char, true, true, true);
         }
        //2
         private static void Big2(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             // The digit 2 wrappers repeat the same eight flag combinations as the letters.
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, false, false, false);
         }

         private static void Big2_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, false, false, true);
         }

         private static void Big2_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, false, true, false);
         }

         private static void Big2_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, false, true, true);
         }

         private static void Big2_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, true, false, false);
         }

         private static void Big2_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, true, false, true);
         }

         private static void Big2_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, true, true, false);
         }

         private static void Big2_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "2", _Pen, X, Y, SizeFaktor, _char, true, true, true);
         }
        //3
         private static void Big3(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, false, false, false);
         }

         private static void Big3_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, false, false, true);
         }

         private static void Big3_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, false, true, false);
         }

         private static void Big3_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, false, true, true);
         }
         private static void Big3_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             // In every underline variant the label is drawn centred at X, Y for any SizeFaktor,
             // even one that matched no glyph branch.
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, true, false, false);
         }

         private static void Big3_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, true, false, true);
         }

         private static void Big3_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, true, true, false);
         }

         private static void Big3_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "3", _Pen, X, Y, SizeFaktor, _char, true, true, true);
         }
         //4
         private static void Big4(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             // The plain 4 sets no flags, so only the glyph and, for the three mark sizes, a
             // centred label are drawn.
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, false, false, false);
         }

         private static void Big4_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, false, false, true);
         }

         private static void Big4_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, false, true, false);
         }

         private static void Big4_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, false, true, true);
         }
         private static void Big4_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, true, false, false);
         }

         private static void Big4_Not_Heard_underline(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, true, false, true);
         }

         private static void Big4_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, true, true, false);
         }

         private static void Big4_Not_Heard_underline_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char)
         {
             DrawBigMultiLetter(g, "4", _Pen, X, Y, SizeFaktor, _char, true, true, true);
         }

        /// <summary>
        /// Private raw function draws multi type letter. So this letter could be W, or F, or 1 or 2 or 3 or 4 or U
        /// </summary>
         /// <param name="g">Grapthics function from inherited class</param>
        /// <param name="_myChar">string representation of character that will be displayed</param>
        /// <param name="_Pen">Pen with whcih will be symbol</param>
        /// <param name="X">X coordinate of needed symbzol</param>
        /// <param name="Y">Y coordinate of needed symbol</param>
        /// <param name="SizeFaktor">Size factor of needed symbol</param>
        /// <param name="_char">string representation of character or number that will be used aside symbol </param>
        /// <param name="_underline">Logical simbol, Draw a underline under symbol </param>
        /// <param name="_aidded">Logical symbol, Draw a aidded symbol</param>
        /// <param name="_NotHeard">Logical symbol, Draw a not heard symbol</param>
        private static void DrawBigMultiLetter(Graphics g, string _myChar, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            // Four fonts are created on every call and disposed at the end; the 12, 17 and 25
            // point fonts serve sizes 1, 2 and 3, while sizes 5 to 9 build their own font further
            // down.
            Font myFont = new Font("Arial",8,FontStyle.Bold);
            Font myFont1 = new Font("Arial", 12, FontStyle.Bold);
            Font myFont2 = new Font("Arial", 17, FontStyle.Bold);
            Font myFont3 = new Font("Arial", 25, FontStyle.Bold);
            SizeF _myStringSize;
            // The brush takes the pen colour, so the glyph text matches the lines drawn with the
            // same pen.
            SolidBrush _mySolidBrush = new SolidBrush(_Pen.Color);
            // SizeFaktor1 keeps the value as passed, because the size 5 to 9 branches overwrite
            // SizeFaktor; the glyph choice tests SizeFaktor1, while every mark and label below
            // uses the possibly remapped SizeFaktor.
            int SizeFaktor1 = SizeFaktor;


            // Anti-aliased text is set on the caller's Graphics and not reset afterwards, so later
            // text on the same surface renders the same way.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                                // Each branch compares against the DPI corrected value of a size
                                // step, not the raw step, so SizeFaktor must arrive already DPI
                                // corrected; a value that matches no branch draws no glyph at all.
                                if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                                    {
                                    // Measuring with the same font that draws lets the glyph be
                                    // centred by subtracting half the measured width and height.
                                    // For a measured box of 20 by 18 at X 100, Y 50, the text
                                    // starts at 90, 41.
                                    _myStringSize = g.MeasureString(_myChar, myFont1);
                                    g.DrawString(_myChar, myFont1, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);


                                    }
                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                                    {
                                    // Same centring, using the 17 point font.
                                    _myStringSize = g.MeasureString(_myChar, myFont2);
                                    g.DrawString(_myChar, myFont2, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);


                                    }
                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                                    {
                                    // Same centring, using the 25 point font; no remap follows, so
                                    // the marks use this size directly.
                                    _myStringSize = g.MeasureString(_myChar, myFont3);
                                    g.DrawString(_myChar, myFont3, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);



                                    }



                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(5))
                                    {
                                        // The letter is measured and drawn with the same font of
                                        // SizeFaktor1 points, so it is centred on X and Y.
                                        Font _bigFont = new Font("Arial", SizeFaktor1, FontStyle.Bold);
                                        _myStringSize = g.MeasureString(_myChar, _bigFont);
                                        g.DrawString(_myChar, _bigFont, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);
                                        // This font is built per call for a single glyph, so it is
                                        // released as soon as the glyph is drawn.
                                        _bigFont.Dispose();
                                        // The glyph was drawn large, but the marks and label that
                                        // follow use the size 1 geometry, since the later checks
                                        // test only the DPI corrected values 1, 2 and 3.
                                        SizeFaktor = GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                                    }

                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(6))
                                    {
                                        Font _bigFont = new Font("Arial", SizeFaktor1, FontStyle.Bold);
                                        _myStringSize = g.MeasureString(_myChar, _bigFont);
                                        g.DrawString(_myChar, _bigFont, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);
                                        _bigFont.Dispose();
                                        // This assigns the DPI corrected size 2, so the later size
                                        // checks draw the size 2 marks and label for this size.
                                        SizeFaktor = GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                                    }
                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(7))
                                {
                                    // The point size is the DPI corrected SizeFaktor1 value
                                    // itself, so the glyph grows linearly with it.
                                    Font _bigFont = new Font("Arial", SizeFaktor1, FontStyle.Bold);
                                    _myStringSize = g.MeasureString(_myChar, _bigFont);
                                    g.DrawString(_myChar, _bigFont, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);
                                    _bigFont.Dispose();
                                    // Sizes 7, 8 and 9 all fall back to size 3 geometry, so
                                    // between them only the glyph grows; the arrow, cross,
                                    // underline and label stay the same.
                                    SizeFaktor = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                                }
                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(8))
                                {
                                    Font _bigFont = new Font("Arial", SizeFaktor1, FontStyle.Bold);
                                    _myStringSize = g.MeasureString(_myChar, _bigFont);
                                    g.DrawString(_myChar, _bigFont, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);
                                    _bigFont.Dispose();
                                    SizeFaktor = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                                }

                                else if (SizeFaktor1 == GeneralHelper.GetInstance.GetDPICorrectedVal(9))
                                {
                                    Font _bigFont = new Font("Arial", SizeFaktor1, FontStyle.Bold);
                                    _myStringSize = g.MeasureString(_myChar, _bigFont);
                                    g.DrawString(_myChar, _bigFont, _mySolidBrush, X - _myStringSize.Width / 2, Y - _myStringSize.Height / 2);
                                    _bigFont.Dispose();
                                    SizeFaktor = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                                }

                                // Lines are drawn without anti-aliasing, and this setting also
                                // remains on the caller's Graphics after the call.
                                g.SmoothingMode = SmoothingMode.None;
                                // The arrow scales straight from SizeFaktor with no size check, so
                                // it is drawn for any value, including one that matched no glyph
                                // branch.
                                if (_NotHeard)
                                    {
                                    // Flat caps end each line exactly at its points; they are set
                                    // on the caller's pen and stay that way after return.
                                    _Pen.StartCap = LineCap.Flat;
                                    _Pen.EndCap = LineCap.Flat;

                                    // The three points form a V whose tip lies 12 size units below
                                    // Y, giving a downward arrowhead. With SizeFaktor 2 the points
                                    // are (X-8, Y+16), (X, Y+24) and (X+8, Y+16).
                                    Point[] _myPoints = new Point[]
                                                            {
                                                            new Point(X - 4 * SizeFaktor, Y + 8 * SizeFaktor),
                                                            new Point(X, Y + 12 * SizeFaktor),
                                                            new Point(X + 4 * SizeFaktor, Y + 8 * SizeFaktor)
                                                            
                                                            };
                                    g.DrawLines(_Pen, _myPoints);
                                    // The stem runs from 11 up to 5 size units below Y, stopping
                                    // one unit short of the tip; with SizeFaktor 2 it goes from
                                    // Y+22 to Y+10.
                                    g.DrawLine(_Pen, X, Y + 11 * SizeFaktor, X, Y + 5 * SizeFaktor);

                                    }
                                // The cross is drawn only for the three mark sizes; any other
                                // SizeFaktor draws nothing here.
                                if (_aidded)
                                {
                                    _Pen.StartCap = LineCap.Flat;
                                    _Pen.EndCap = LineCap.Flat;


                                        // At size 1 the cross is centred 11 units above Y, with a
                                        // 6 unit horizontal bar and a 6 unit upright crossing at
                                        // their midpoints.
                                        if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))
                                           {
                                            g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 11 * SizeFaktor, X - 3 * SizeFaktor, Y - 11 * SizeFaktor);
                                            g.DrawLine(_Pen, X, Y - 8 * SizeFaktor, X, Y - 14 * SizeFaktor);
                                           }

                                        // Size 2 centres the cross 9 units above Y; with
                                        // SizeFaktor 2 the bar spans X-6 to X+6 at Y-18, and the
                                        // upright runs from Y-12 to Y-24.
                                        if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2))
                                             {
                                              g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 9 * SizeFaktor, X - 3 * SizeFaktor, Y - 9 * SizeFaktor);
                                              g.DrawLine(_Pen, X,Y-6* SizeFaktor, X,Y-12*SizeFaktor);
                                             }
                                        // Size 3 uses the same unit offsets as size 2, so the
                                        // cross grows only through the larger SizeFaktor.
                                        if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                                        {
                                            g.DrawLine(_Pen, X + 3 * SizeFaktor, Y - 9 * SizeFaktor, X - 3 * SizeFaktor, Y - 9 * SizeFaktor);
                                            g.DrawLine(_Pen, X, Y - 6 * SizeFaktor, X, Y - 12 * SizeFaktor);
                                        }
                                }
                                // The underline is a 10 unit line below the glyph, drawn only for
                                // the three mark sizes.
                                if (_underline)

                                {
                                g.SmoothingMode = SmoothingMode.None;
                                // NoAnchor caps replace the flat caps set by the earlier marks,
                                // and they remain on the caller's pen after return.
                                _Pen.StartCap = LineCap.NoAnchor;
                                _Pen.EndCap = LineCap.NoAnchor;

                                // Size 1 puts the underline 6 units below Y; with SizeFaktor 1 it
                                // runs from X-5 to X+5 at Y+6.
                                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))  g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 6 * SizeFaktor, X + 5 * SizeFaktor, Y + 6 * SizeFaktor);
                                // Size 2 puts it 5 units plus one pixel below Y; with SizeFaktor 2
                                // that is Y+11.
                                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 5 * SizeFaktor+1, X + 5 * SizeFaktor, Y + 5 * SizeFaktor+1);
                                // Size 3 puts it exactly 5 units below Y.
                                if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) g.DrawLine(_Pen, X - 5 * SizeFaktor, Y + 5 * SizeFaktor, X + 5 * SizeFaktor, Y + 5 * SizeFaktor);
                                }





                                // With _NotHeard set, the label goes to the right of the glyph,
                                // left-aligned 9 units from X, and no centred label is drawn even
                                // when _underline is set.
                                if (_NotHeard)
                                {
                                 // An empty _char skips the label; a null _char is not equal to ""
                                 // and is passed on to InsertChar.
                                 if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1))   if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                                 if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor, Y, SizeFaktor, _char, TextAlign.Left);
                                 // At size 3 the label starts 2 pixels left of the 9 unit offset.
                                 if (SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) if (_char != "") InsertChar(g, _Pen, X + 9 * SizeFaktor-2, Y, SizeFaktor, _char, TextAlign.Left);
                                }
                                else
                                {
                                // Without _underline, the centred label is drawn only for the
                                // three mark sizes, lifted by 0, 4 or 8 pixels as the size grows.
                                if (!_underline)
                                    {
                                    if (_char != "" && SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(1)) InsertChar(g, _Pen, X, Y , SizeFaktor, _char, TextAlign.Center);
                                    if (_char != "" && SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(2)) InsertChar(g, _Pen, X, Y - 4 , SizeFaktor, _char, TextAlign.Center);
                                    if (_char != "" &&SizeFaktor == GeneralHelper.GetInstance.GetDPICorrectedVal(3)) InsertChar(g, _Pen, X, Y - 8 , SizeFaktor, _char, TextAlign.Center);
                                    }
                                    else
                                    {
                                    // With _underline, the label is centred at X, Y with no offset
                                    // and no size check, so it is drawn for any SizeFaktor.
                                    if (_char != "") InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
                                    }
                                }
                                // The fonts and brush belong to this call and are released here;
                                // the Pen and Graphics belong to the caller and are left open.
                                myFont.Dispose();
                                myFont1.Dispose();
                                myFont2.Dispose();
                                myFont3.Dispose();
                                _mySolidBrush.Dispose();
        }
    }
}
