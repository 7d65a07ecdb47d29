/*
 * Draws small GDI+ marker symbols centred on a point and scaled by an integer size factor,
 * choosing the symbol by a numeric id. byId splits the id into a variant and a ground id, looks up
 * the variant's letter in SymbolManager's CustomLetters, and calls the drawer stored at the ground
 * id in _symbols. The basic-shape drawers here are thin wrappers that fix the flag arguments of a
 * *_MultiSymbol method. That method draws the outline and then hands over to FinishBasicShape,
 * which adds the no-response arrow, the aided plus and the letter through InsertChar. The drawers
 * set SmoothingMode and TextRenderingHint on the Graphics and the caps on the caller's Pen without
 * restoring them, so later drawing with the same objects inherits those settings.
 */
namespace AudioConsole.BusinessLogic
{
    using Quadetor.Common;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Opening slice of SymbolLib (missing from the first commit), written from its callers:
    /// byId, Get_Count_GroundSymbol, InsertChar, TextAlign and the basic shapes (cross, circle,
    /// square, left bone bracket). Ids follow the order of the drawing methods in SymbolLib.*.cs,
    /// checked against the ids the preset symbol sets (CustomizeManager) give each AST slot
    /// (e.g. 33 masked bone left, 37 masked bone right, 41 triangle, 65/69 bone left/right,
    /// 93 diamond, 173 "M" (MCL), 189 "S" (free field), 205 "U" (UCL), 229/237 "1"/"2",
    /// 261/265 UCL brackets, 269-300 speakers, 301/302/306 Weber). Ids 21-32 are not shown
    /// by the code and are drawn plainly. An id above 1000 is variant*1000+id: the symbol with
    /// the custom letter CustomLetters[variant-1] beside it.
    /// </summary>
    public partial class SymbolLib
    {
        /// <summary>
        /// Every drawer in _symbols has this exact signature, so one array can hold all of them.
        /// _char is the custom letter, or an empty string when the id carries no variant.
        /// </summary>
        private delegate void SymbolDrawer(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char);

        /// <summary>
        /// InsertChar uses this to decide where the letter sits relative to the symbol's centre
        /// point.
        /// </summary>
        public enum TextAlign
        {
            Left,
            Right,
            Center
        }

        /// <summary>
        /// The array index is the ground id. Slot 0 is null, so ids start at 1, and byId rejects 0
        /// before it can call a null delegate. There are 313 drawers, so the length is 314 and the
        /// highest valid id is 313. Position is the only link between an id and its drawing:
        /// inserting or removing an entry shifts every later id, and any caller holding an existing
        /// id would then draw a different symbol. New symbols must therefore be appended at the
        /// end.
        /// </summary>
        private static readonly SymbolDrawer[] _symbols = new SymbolDrawer[]
        {
            null,
            // 1 - 36: basic shapes
            Cross, Cross_Not_Heard, Cross_Aidded, Cross_Not_Heard_Aidded,
            Circle, Circle_Not_Heard, Circle_Aidded, Circle_Not_Heard_Aidded,
            Circle_Filled, Circle_Not_Heard_Filled, Circle_Aidded_Filled, Circle_Not_Heard_Aidded_Filled,
            Square, Square_Not_Heard, Square_Aidded, Square_Not_Heard_Aidded,
            Square_Filled, Square_Not_Heard_Filled, Square_Aidded_Filled, Square_Not_Heard_Aidded_Filled,
            Asterisk, Asterisk_Not_Heard, Asterisk_Aidded, Asterisk_Not_Heard_Aidded,
            CircleCross, CircleCross_Not_Heard, CircleCross_Aidded, CircleCross_Not_Heard_Aidded,
            Dot, Dot_Not_Heard, Dot_Aidded, Dot_Not_Heard_Aidded,
            Bone_Left, Bone_Left_Not_Heard, Bone_Left_Aidded, Bone_Left_Not_Heard_Aidded,
            // 37 - 72
            Bone_Right, Bone_Right_Not_Heard, Bone_Right_Aidded, Bone_Right_Not_Heard_Aidded,
            Triangle, Triangle_Not_Heard, Triangle_Aidded, Triangle_Not_Heard_Aidded,
            Triangle_Filled, Triangle_Not_Heard_Filled, Triangle_Aidded_Filled, Triangle_Not_Heard_Aidded_Filled,
            Triangle_to_left, Triangle_to_left_not_heard, Triangle_to_left_aidded, Triangle_to_left_not_heard_aidded,
            Triangle_to_left_Filled, Triangle_to_left_not_heard_Filled, Triangle_to_left_aidded_Filled, Triangle_to_left_not_heard_aidded_Filled,
            Triangle_to_Right, Triangle_to_Right_not_heard, Triangle_to_Right_aidded, Triangle_to_Right_not_heard_aidded,
            Triangle_to_Right_Filled, Triangle_to_Right_not_heard_Filled, Triangle_to_Right_aidded_Filled, Triangle_to_Right_not_heard_aidded_Filled,
            Beak_Left, Beak_Left_Not_Heard, Beak_Left_Aidded, Beak_Left_Not_Heard_Aidded,
            Beak_Right, Beak_Right_Not_Heard, Beak_Right_Aidded, Beak_Right_Not_Heard_Aidded,
            // 73 - 116
            Beak_up, Beak_up_NotHeard, Beak_up_aidded, Beak_up_NotHeard_aidded,
            Beak_up_underline, Beak_up_NotHeard_underline, Beak_up_aidded_underline, Beak_up_NotHeard_aidded_underline,
            Beak_Down, Beak_Down_NotHeard, Beak_Down_aidded, Beak_Down_NotHeard_aidded,
            Beak_Down_underline, Beak_Down_NotHeard_underline, Beak_Down_aidded_underline, Beak_Down_NotHeard_aidded_underline,
            Line, Line_with_Stop_down, Line_with_Stop_up, Line_with_Stop,
            Diamond, Diamond_NotHeard, Diamond_aidded, Diamond_NotHeard_aidded,
            Diamond_Filled, Diamond_NotHeard_Filled, Diamond_aidded_Filled, Diamond_NotHeard_aidded_Filled,
            ButterFly, ButterFly_NotHeard, ButterFly_aidded, ButterFly_NotHeard_aidded,
            ButterFly_Filled, ButterFly_NotHeard_Filled, ButterFly_aidded_Filled, ButterFly_NotHeard_aidded_Filled,
            Fence, Fence_Arrow_down, Fence_underline, Fence_underline_Arrow_down,
            Fence_Aidded, Fence_Arrow_down_Aidded, Fence_underline_Aidded, Fence_underline_Arrow_down_Aidded,
            // 117 - 260: letters and digits
            BigA, BigA_Not_Heard, BigA_Aidded, BigA_Not_Heard_Aidded, BigA_underline, BigA_Not_Heard_underline, BigA_underline_Aidded, BigA_Not_Heard_underline_Aidded,
            BigB, BigB_Not_Heard, BigB_Aidded, BigB_Not_Heard_Aidded, BigB_underline, BigB_Not_Heard_underline, BigB_underline_Aidded, BigB_Not_Heard_underline_Aidded,
            BigC, BigC_Not_Heard, BigC_Aidded, BigC_Not_Heard_Aidded, BigC_underline, BigC_Not_Heard_underline, BigC_underline_Aidded, BigC_Not_Heard_underline_Aidded,
            BigD, BigD_Not_Heard, BigD_Aidded, BigD_Not_Heard_Aidded, BigD_underline, BigD_Not_Heard_underline, BigD_underline_Aidded, BigD_Not_Heard_underline_Aidded,
            BigE, BigE_Not_Heard, BigE_Aidded, BigE_Not_Heard_Aidded, BigE_underline, BigE_Not_Heard_underline, BigE_underline_Aidded, BigE_Not_Heard_underline_Aidded,
            BigH, BigH_Not_Heard, BigH_Aidded, BigH_Not_Heard_Aidded, BigH_underline, BigH_Not_Heard_underline, BigH_underline_Aidded, BigH_Not_Heard_underline_Aidded,
            BigL, BigL_Not_Heard, BigL_Aidded, BigL_Not_Heard_Aidded, BigL_underline, BigL_Not_Heard_underline, BigL_underline_Aidded, BigL_Not_Heard_underline_Aidded,
            BigM, BigM_Not_Heard, BigM_Aidded, BigM_Not_Heard_Aidded, BigM_underline, BigM_Not_Heard_underline, BigM_underline_Aidded, BigM_Not_Heard_underline_Aidded,
            BigR, BigR_Not_Heard, BigR_Aidded, BigR_Not_Heard_Aidded, BigR_underline, BigR_Not_Heard_underline, BigR_underline_Aidded, BigR_Not_Heard_underline_Aidded,
            BigS, BigS_Not_Heard, BigS_Aidded, BigS_Not_Heard_Aidded, BigS_underline, BigS_Not_Heard_underline, BigS_underline_Aidded, BigS_Not_Heard_underline_Aidded,
            BigT, BigT_Not_Heard, BigT_Aidded, BigT_Not_Heard_Aidded, BigT_underline, BigT_Not_Heard_underline, BigT_underline_Aidded, BigT_Not_Heard_underline_Aidded,
            BigU, BigU_Not_Heard, BigU_Aidded, BigU_Not_Heard_Aidded, BigU_underline, BigU_Not_Heard_underline, BigU_underline_Aidded, BigU_Not_Heard_underline_Aidded,
            BigW, BigW_Not_Heard, BigW_Aidded, BigW_Not_Heard_Aidded, BigW_underline, BigW_Not_Heard_underline, BigW_underline_Aidded, BigW_Not_Heard_underline_Aidded,
            BigF, BigF_Not_Heard, BigF_Aidded, BigF_Not_Heard_Aidded, BigF_underline, BigF_Not_Heard_underline, BigF_underline_Aidded, BigF_Not_Heard_underline_Aidded,
            Big1, Big1_Not_Heard, Big1_Aidded, Big1_Not_Heard_Aidded, Big1_underline, Big1_Not_Heard_underline, Big1_underline_Aidded, Big1_Not_Heard_underline_Aidded,
            Big2, Big2_Not_Heard, Big2_Aidded, Big2_Not_Heard_Aidded, Big2_underline, Big2_Not_Heard_underline, Big2_underline_Aidded, Big2_Not_Heard_underline_Aidded,
            Big3, Big3_Not_Heard, Big3_Aidded, Big3_Not_Heard_Aidded, Big3_underline, Big3_Not_Heard_underline, Big3_underline_Aidded, Big3_Not_Heard_underline_Aidded,
            Big4, Big4_Not_Heard, Big4_Aidded, Big4_Not_Heard_Aidded, Big4_underline, Big4_Not_Heard_underline, Big4_underline_Aidded, Big4_Not_Heard_underline_Aidded,
            // 261 - 268: UCL brackets
            L_RIGHT, L_RIGHT_Arrow_down, L_RIGHT_Aidded, L_RIGHT_Arrow_down_Aidded,
            L_LEFT, L_LEFT_Arrow_down, L_LEFT_Aidded, L_LEFT_Arrow_down_Aidded,
            // 269 - 300: loudspeakers
            Speaker_L, Speaker_L_Filled, Speaker_L_plus, Speaker_L_Filled_plus, Speaker_L_NH, Speaker_L_Filled_NH, Speaker_L_plus_NH, Speaker_L_Filled_plus_NH,
            Speaker_R, Speaker_R_Filled, Speaker_R_plus, Speaker_R_Filled_plus, Speaker_R_NH, Speaker_R_Filled_NH, Speaker_R_plus_NH, Speaker_R_Filled_plus_NH,
            Speaker_masked_L, Speaker_masked_L_Filled, Speaker_masked_L_plus, Speaker_masked_L_Filled_plus, Speaker_masked_L_NH, Speaker_masked_L_Filled_NH, Speaker_masked_L_plus_NH, Speaker_masked_L_Filled_plus_NH,
            Speaker_masked_R, Speaker_masked_R_Filled, Speaker_masked_R_plus, Speaker_masked_R_Filled_plus, Speaker_masked_R_NH, Speaker_masked_R_Filled_NH, Speaker_masked_R_plus_NH, Speaker_masked_R_Filled_plus_NH,
            // 301 - 308: Weber arrows (301 right, 302 left, 306 both)
            Big_Arrow_right, Big_Arrow_left, Big_Arrow_up, Big_Arrow_down, Big_Dual_Arrow_vertical, Big_Dual_Arrow_horizontal,
            Big_Arrow_up_NoLine, Big_Arrow_down_NoLine,
            // 309 - 313
            L_LEFT_underline, L_LEFT_underline_Arrow_down, L_LEFT_underline_Aidded, L_LEFT_underline_Arrow_down_Aidded,
            Triangle_Arrow_down
        };

        /// <summary>Number of ground symbols + 1 (callers loop over ids 1 .. Get_Count_GroundSymbol - 1).</summary>
        public int Get_Count_GroundSymbol
        {
            // Returns the array length, 314, which is one more than the highest valid id because
            // of the empty slot 0.
            get { return _symbols.Length; }
        }

        /// <summary>
        /// Draws symbol <paramref name="id"/> centred on (x, y). id = variant * 1000 + ground id;
        /// variant n > 0 puts the custom letter n beside the symbol. An unknown id draws nothing.
        /// </summary>
        public static void byId(int id, Graphics g, Pen p, int x, int y, int sizeFaktor)
        {
            // Integer division and remainder split the packed id. For example, 1005 gives variant
            // 1 and ground id 5 (Circle), and 2173 gives variant 2 and ground id 173.
            int variant = id / 1000;
            int groundId = id % 1000;
            // Ground id 0 hits the null slot, and a negative id yields a negative remainder, so
            // both are rejected here along with ids past the end. Example: 2000 has ground id 0
            // and draws nothing.
            if (groundId <= 0 || groundId >= _symbols.Length)
                return;

            // With no valid variant the drawers receive an empty string, never null, because
            // FinishBasicShape compares against "" to decide whether to write a letter.
            string letter = "";
            // Variant n maps to list index n-1, so variant 1 is the first custom letter. A variant
            // larger than the list's count still draws the symbol, just without a letter, and a
            // null entry in the list is turned into "".
            if (variant > 0 && variant <= SymbolManager.GetInstance.CustomLetters.Count)
                letter = SymbolManager.GetInstance.CustomLetters[variant - 1] ?? "";

            // The size factor goes through unchanged. The drawers multiply every offset by it, so
            // 0 collapses the shape to a point, while InsertChar clamps its own copy to at least
            // 1.
            _symbols[groundId](g, p, x, y, sizeFaktor, letter);
        }

        /// <summary>
        /// Writes the custom letter of a symbol in the pen's colour: Center above the symbol,
        /// Left starting right of it, Right ending left of it.
        /// </summary>
        private static void InsertChar(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, TextAlign align)
        {
            // Guards against null as well as empty, so a caller passing null still draws nothing
            // here.
            if (string.IsNullOrEmpty(_char))
                return;

            // The clamp keeps the font size and the offsets positive. The font grows 3 points per
            // size step: s=1 gives 7pt, and s=2 gives 10pt.
            int s = SizeFaktor < 1 ? 1 : SizeFaktor;
            // The font and brush are created per call and disposed by the using blocks. The brush
            // copies only the pen's colour, so the letter always matches the symbol's colour.
            using (Font font = new Font("Arial", 4 + 3 * s, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(_Pen.Color))
            {
                // This setting stays on the Graphics after the call, so any text drawn later on
                // the same Graphics is also antialiased.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The measured size places the text by its far edge (Right) or its centre
                // (Center), since DrawString takes the top-left corner.
                SizeF size = g.MeasureString(_char, font);
                float left;
                float top;
                switch (align)
                {
                    case TextAlign.Left:
                        // Left starts the text 6*s to the right of the centre and centres it
                        // vertically on Y. With X=100 and s=2 the text begins at x=112.
                        left = X + 6 * s;
                        top = Y - size.Height / 2;
                        break;
                    case TextAlign.Right:
                        // Right subtracts the measured width so the text ends 6*s left of the
                        // centre. With X=100, s=2 and a 14-wide string, left is 100-12-14=74 and
                        // the text ends at 88.
                        left = X - 6 * s - size.Width;
                        top = Y - size.Height / 2;
                        break;
                    default:
                        // Center, and any other value, centres the text horizontally on X and puts
                        // its bottom edge 6*s above Y. With Y=50 and s=2 the text bottom sits at
                        // y=38.
                        left = X - size.Width / 2;
                        top = Y - 6 * s - size.Height;
                        break;
                }
                g.DrawString(_char, font, brush, left, top);
            }
        }

        #region basic shapes

        /// <summary>
        /// The wrappers differ only in the flags they pass. The first flag is always false. A
        /// Not_Heard suffix sets _NotHeard and an Aidded suffix sets _aidded, so the four variants
        /// cover all combinations in table order.
        /// </summary>
        static private void Cross(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Cross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false); }
        static private void Cross_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Cross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true); }
        static private void Cross_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Cross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false); }
        static private void Cross_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Cross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true); }

        /// <summary>
        /// Circle wrappers add a fourth flag, _FilledOut, for the Filled suffix. This gives eight
        /// combinations, ordered plain, Not_Heard, Aidded, both, and then the same four filled.
        /// </summary>
        static private void Circle(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false); }
        static private void Circle_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false); }
        static private void Circle_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false); }
        static private void Circle_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false); }
        static private void Circle_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true); }
        static private void Circle_Not_Heard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true); }
        static private void Circle_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true); }
        static private void Circle_Not_Heard_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Circle_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true); }

        /// <summary>
        /// Square wrappers follow the same eight-way flag pattern as the circle ones. They occupy
        /// ids 13-20.
        /// </summary>
        static private void Square(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, false); }
        static private void Square_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, false); }
        static private void Square_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, false); }
        static private void Square_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, false); }
        static private void Square_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false, true); }
        static private void Square_Not_Heard_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true, true); }
        static private void Square_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false, true); }
        static private void Square_Not_Heard_Aidded_Filled(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Square_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true, true); }

        /// <summary>
        /// The Asterisk, CircleCross and Dot wrappers take no fill flag and map to four consecutive
        /// ids each.
        /// </summary>
        static private void Asterisk(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Asterisk_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false); }
        static private void Asterisk_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Asterisk_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true); }
        static private void Asterisk_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Asterisk_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false); }
        static private void Asterisk_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Asterisk_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true); }

        static private void CircleCross(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { CircleCross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false); }
        static private void CircleCross_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { CircleCross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true); }
        static private void CircleCross_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { CircleCross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false); }
        static private void CircleCross_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { CircleCross_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true); }

        static private void Dot(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Dot_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false); }
        static private void Dot_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Dot_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true); }
        static private void Dot_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Dot_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false); }
        static private void Dot_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Dot_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true); }

        /// <summary>
        /// Bone_Left's four wrappers fill ids 33-36. They call Bone_Left_MultiSymbol, which is
        /// defined outside this slice of the class.
        /// </summary>
        static private void Bone_Left(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Bone_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, false); }
        static private void Bone_Left_Not_Heard(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Bone_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, false, true); }
        static private void Bone_Left_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Bone_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, false); }
        static private void Bone_Left_Not_Heard_Aidded(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char) { Bone_Left_MultiSymbol(g, _Pen, X, Y, SizeFaktor, _char, false, true, true); }

        /// <summary>Left-ear cross (X); the no-response arrow points down to the right.</summary>
        static private void Cross_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            // Turning antialiasing on smooths the diagonal strokes. The caps are set to Flat on
            // the caller's pen and stay that way after this returns.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            // The two diagonals span ±4*SizeFaktor around the centre, so with SizeFaktor 2 the
            // cross covers an 16x16 box from (X-8,Y-8) to (X+8,Y+8).
            g.DrawLine(_Pen, X - (4 * SizeFaktor), Y - (4 * SizeFaktor), X + (4 * SizeFaktor), Y + (4 * SizeFaktor));
            g.DrawLine(_Pen, X - (4 * SizeFaktor), Y + (4 * SizeFaktor), X + (4 * SizeFaktor), Y - (4 * SizeFaktor));
            // Passing true sends the no-response arrow to the right. If there is a letter with no
            // arrow it is centred above; if the arrow is present the letter moves to the left
            // side.
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, true);
        }

        /// <summary>Right-ear circle (O); the no-response arrow points down to the left.</summary>
        static private void Circle_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool _FilledOut)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The bounding box is 10*SizeFaktor square and centred on (X,Y), giving a radius of
            // 5*SizeFaktor. With SizeFaktor 2 that is a 20x20 box at (X-10,Y-10).
            Rectangle r = new Rectangle(X - (5 * SizeFaktor), Y - (5 * SizeFaktor), 10 * SizeFaktor, 10 * SizeFaktor);
            if (_FilledOut)
            {
                // The filled form paints the whole ellipse with a brush in the pen's colour
                // instead of stroking it. The pen's width therefore has no effect on its size.
                using (SolidBrush brush = new SolidBrush(_Pen.Color))
                    g.FillEllipse(brush, r);
            }
            else
            {
                g.DrawEllipse(_Pen, r);
            }
            // Passing false mirrors the arrow to the left, so a letter drawn next to the arrow is
            // placed to the right of the circle.
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, false);
        }

        /// <summary>Masked left-ear square; the no-response arrow points down to the right.</summary>
        static private void Square_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard, bool _FilledOut)
        {
            // Antialiasing is switched off before the axis-aligned square is drawn. The setting
            // remains in force on the Graphics for whatever is drawn next.
            g.SmoothingMode = SmoothingMode.None;
            // The square uses the same 10*SizeFaktor box as the circle, so the two shapes have the
            // same extent at the same size factor.
            Rectangle r = new Rectangle(X - (5 * SizeFaktor), Y - (5 * SizeFaktor), 10 * SizeFaktor, 10 * SizeFaktor);
            if (_FilledOut)
            {
                using (SolidBrush brush = new SolidBrush(_Pen.Color))
                    g.FillRectangle(brush, r);
            }
            else
            {
                g.DrawRectangle(_Pen, r);
            }
            // The square's arrow goes to the right, like the cross.
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, true);
        }

        /// <summary>
        /// The asterisk draws a vertical stroke of ±5*SizeFaktor plus two flatter diagonals of ±4
        /// by ±3, giving six spokes around the centre. It takes its arrow to the right.
        /// </summary>
        static private void Asterisk_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            g.DrawLine(_Pen, X, Y - (5 * SizeFaktor), X, Y + (5 * SizeFaktor));
            g.DrawLine(_Pen, X - (4 * SizeFaktor), Y - (3 * SizeFaktor), X + (4 * SizeFaktor), Y + (3 * SizeFaktor));
            g.DrawLine(_Pen, X - (4 * SizeFaktor), Y + (3 * SizeFaktor), X + (4 * SizeFaktor), Y - (3 * SizeFaktor));
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, true);
        }

        /// <summary>
        /// A 10*SizeFaktor circle is drawn with a smaller ±3*SizeFaktor cross inside it, so the
        /// cross stays clear of the outline. The arrow goes to the left, like the plain circle.
        /// </summary>
        static private void CircleCross_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            _Pen.StartCap = LineCap.Flat;
            _Pen.EndCap = LineCap.Flat;
            g.DrawEllipse(_Pen, X - (5 * SizeFaktor), Y - (5 * SizeFaktor), 10 * SizeFaktor, 10 * SizeFaktor);
            g.DrawLine(_Pen, X - (3 * SizeFaktor), Y - (3 * SizeFaktor), X + (3 * SizeFaktor), Y + (3 * SizeFaktor));
            g.DrawLine(_Pen, X - (3 * SizeFaktor), Y + (3 * SizeFaktor), X + (3 * SizeFaktor), Y - (3 * SizeFaktor));
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, false);
        }

        /// <summary>
        /// The dot is a filled disc only 4*SizeFaktor across, with no outline. Its arrow goes to
        /// the left.
        /// </summary>
        static private void Dot_MultiSymbol(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _underline, bool _aidded, bool _NotHeard)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(_Pen.Color))
                g.FillEllipse(brush, X - (2 * SizeFaktor), Y - (2 * SizeFaktor), 4 * SizeFaktor, 4 * SizeFaktor);
            FinishBasicShape(g, _Pen, X, Y, SizeFaktor, _char, _aidded, _NotHeard, false);
        }

        /// <summary>
        /// The marks the basic shapes share: the no-response arrow below (to the right for the
        /// left ear, to the left for the right ear), the aided plus above, and the letter.
        /// </summary>
        static private void FinishBasicShape(Graphics g, Pen _Pen, int X, int Y, int SizeFaktor, string _char, bool _aidded, bool _NotHeard, bool arrowToRight)
        {
            // d mirrors every horizontal offset of the arrow. With +1 it goes to the right of the
            // centre and with -1 to the left, while the vertical offsets stay the same.
            int d = arrowToRight ? 1 : -1;
            if (_NotHeard)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The diagonal runs from the shape's lower corner outward. With SizeFaktor 2,
                // X=100, Y=50 and d=+1 it goes from (108,58) to (118,68).
                g.DrawLine(_Pen, X + d * (4 * SizeFaktor), Y + (4 * SizeFaktor), X + d * (9 * SizeFaktor), Y + (9 * SizeFaktor));
                // The arrowhead's two straight strokes are drawn without antialiasing. This
                // setting stays on the Graphics when the method returns.
                g.SmoothingMode = SmoothingMode.None;
                // The vertical stroke of the head runs along the arrow's tip x, from 10 down to 5
                // size units below the centre. In the same example this is x=118 from y=70 up to
                // y=60.
                g.DrawLine(_Pen, X + d * (9 * SizeFaktor), Y + (10 * SizeFaktor), X + d * (9 * SizeFaktor), Y + (5 * SizeFaktor));
                // The horizontal stroke runs back from the tip toward the shape at 9 units below
                // the centre. In the example it goes from (118,68) to (108,68); together with the
                // vertical stroke it forms the arrowhead.
                g.DrawLine(_Pen, X + d * (9 * SizeFaktor), Y + (9 * SizeFaktor), X + d * (4 * SizeFaktor), Y + (9 * SizeFaktor));
            }

            if (_aidded)
            {
                // The plus does not depend on d, so it is always centred horizontally over the
                // shape. Its centre is 11*SizeFaktor above Y.
                g.SmoothingMode = SmoothingMode.None;
                _Pen.StartCap = LineCap.Flat;
                _Pen.EndCap = LineCap.Flat;
                // The plus has a horizontal bar ±3*SizeFaktor wide at Y-11*SizeFaktor and a
                // vertical bar from Y-8*SizeFaktor to Y-14*SizeFaktor. With SizeFaktor 2 and Y=50,
                // the bar spans y=34 to 22.
                g.DrawLine(_Pen, X + (3 * SizeFaktor), Y - (11 * SizeFaktor), X - (3 * SizeFaktor), Y - (11 * SizeFaktor));
                g.DrawLine(_Pen, X, Y - (8 * SizeFaktor), X, Y - (14 * SizeFaktor));
            }

            // byId never passes null. A null from another caller would pass this test but then be
            // ignored by InsertChar's own check.
            if (_char != "")
            {
                // With an arrow present the letter goes on the side away from it. When
                // arrowToRight is true, Right alignment ends the text left of the shape; when it
                // is false, Left alignment starts it on the right. Without an arrow the letter is
                // centred above, in the same region as the aided plus.
                if (_NotHeard)
                    InsertChar(g, _Pen, X, Y, SizeFaktor, _char, arrowToRight ? TextAlign.Right : TextAlign.Left);
                else
                    InsertChar(g, _Pen, X, Y, SizeFaktor, _char, TextAlign.Center);
            }
        }

        #endregion basic shapes
    }
}
