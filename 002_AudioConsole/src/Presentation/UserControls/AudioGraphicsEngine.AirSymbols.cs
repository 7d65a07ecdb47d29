/*
 * Draws the markers and connecting lines of a pure-tone audiogram onto a caller-supplied Graphics
 * canvas. DrawSymbol_LineBetweenSymbols walks the eleven points of a PureToneAudiogram and asks
 * DrawSymbol_Line to join neighbouring responses. The four DrawSymbolPoint methods each draw one
 * AudioPoint, using a symbol looked up in _css.Symbols by an AST key. They all read the same
 * control state: _AudiogramGrid_size scales pen widths, symbol sizes and gaps; DrawGridX with
 * Conv.FreqToGridIdX gives the x position; GetYpos_dB gives the y position; BoldSymbolFactor
 * thickens every pen. Each method catches its own exceptions and reports them in a MessageBox
 * instead of rethrowing.
 */
namespace AudioConsole.Presentation.UserControls
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Interfaces;
    using Quadetor.Common;

    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Connects the audiogram's responses in index order, but only pairs where both points were
        /// heard. Points with any other status are left out of the sequence, so a line bridges over
        /// them; a NoResponse point stays in the sequence and breaks the line on both sides.
        /// </summary>
        public void DrawSymbol_LineBetweenSymbols(ref System.Drawing.Graphics _gcanvas, Color _color, bool DashLine, PureToneAudiogram _pta)
        {
            try
            {
                // Keys are consecutive integers starting at 1, in ascending index order, so entry
                // k and entry k+1 are neighbouring responses.
                Hashtable hashtable = new Hashtable();
                LineDataSet set;
                int num = 1;
                // Indices 0 to 10 are read, so _pta must accept all eleven. Example: statuses
                // Heard, Heard, NoResponse, Heard, Heard at indices 0 to 4 give entries
                // 1:(0,true), 2:(1,true), 3:(2,false), 4:(3,true), 5:(4,true).
                for (int i = 0; i <= 10; i++)
                {
                    // A heard point is stored with enable set to true, which lets it take part in
                    // a line.
                    if (_pta[i].Status == AudioPointStatus.Heard)
                    {
                        set.freq = i;
                        set.enable = true;
                        hashtable.Add(num, set);
                        num++;
                    }
                    // A NoResponse point is stored with enable set to false; it keeps its place in
                    // the sequence so that its neighbours are not joined across it.
                    if (_pta[i].Status == AudioPointStatus.NoResponse)
                    {
                        set.freq = i;
                        set.enable = false;
                        hashtable.Add(num, set);
                        num++;
                    }
                }
                // With no responses, or with only one, there is no pair to join and nothing is
                // drawn.
                if (hashtable.Count > 1)
                {
                    for (int num2 = 2; num2 <= hashtable.Count; num2++)
                    {
                        LineDataSet set2 = (LineDataSet) hashtable[num2 - 1];
                        LineDataSet set3 = (LineDataSet) hashtable[num2];
                        // The stored freq goes through a string-to-int conversion, and the result
                        // is used both as the _pta index and as the _freq argument of
                        // DrawSymbol_Line.
                        int num3 = GeneralHelper.GetInstance.ConvertFromStringToInt(set2.freq.ToString());
                        int num4 = GeneralHelper.GetInstance.ConvertFromStringToInt(set3.freq.ToString());
                        // Both ends must be heard; a pair that includes a NoResponse point draws
                        // nothing.
                        if (set2.enable && set3.enable)
                        {
                            this.DrawSymbol_Line(ref _gcanvas, _color, DashLine, num3, _pta[num3].dBLevel, num4, _pta[num4].dBLevel);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure stops the remaining lines for this call and shows the full exception
                // text.
                MessageBox.Show("DrawSymbol_LineBetweenSymbols:Err" + exception.ToString());
            }
        }

        /// <summary>
        /// Draws one connecting line between two audiogram positions. Each end is pulled back
        /// toward the other, so the line stops short of the symbols drawn at those positions. The
        /// canvas keeps the SmoothingMode set here after the call returns.
        /// </summary>
        public void DrawSymbol_Line(ref System.Drawing.Graphics _gcanvas, Color _color, bool DashLine, int _freq, int _dBlevel, int _freq2, int _dBlevel2)
        {
            try
            {
                // The alpha channel comes from the user setting LineBetweenSymbolsTransparency,
                // replacing whatever alpha the caller's color had.
                _color = Color.FromArgb(UserSettingsManager.GetInstance.AudiogramLayout.LineBetweenSymbolsTransparency, _color);
                int num = 1;
                // The default grid size gives a pen 2 DPI-corrected units wide and a gap
                // multiplier of 1. Grid size 1 raises these to 4 and 2, and grid size 2 raises
                // them to 6 and 4; BoldSymbolFactor is added to every width.
                Pen pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(2) + this.BoldSymbolFactor));
                if (this._AudiogramGrid_size == 1)
                {
                    num = 2;
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(4) + this.BoldSymbolFactor));
                }
                if (this._AudiogramGrid_size == 2)
                {
                    num = 4;
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(6) + this.BoldSymbolFactor));
                }
                // Dashing applies to the whole line, whichever branch below draws it.
                if (DashLine)
                {
                    pen.DashStyle = DashStyle.Dash;
                }
                // Both ends are converted to pixels: x from the DrawGridX column that Conv maps
                // the frequency to, and y from GetYpos_dB.
                int num2 = DrawGridX[this.Conv.FreqToGridIdX(_freq)];
                int num3 = this.GetYpos_dB(_dBlevel);
                int num4 = DrawGridX[this.Conv.FreqToGridIdX(_freq2)];
                int num5 = this.GetYpos_dB(_dBlevel2);
                // Triangle caps on both ends of the pen.
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                // When both ends have the same y, the line is horizontal and is drawn without
                // anti-aliasing. It is shortened along x only: by GetDPICorrectedVal(5) times num
                // when the grid size is 2, or by GetDPICorrectedVal(8) times num for every other
                // size.
                if (num3 == num5)
                {
                    _gcanvas.SmoothingMode = SmoothingMode.None;
                    if (this._AudiogramGrid_size == 2)
                    {
                        // At grid size 2, num is 4, so each end is moved 4 × GetDPICorrectedVal(5)
                        // pixels toward the other end.
                        _gcanvas.DrawLine(pen, (int) (num2 + (GeneralHelper.GetInstance.GetDPICorrectedVal(5) * num)), num3, (int) (num4 - (GeneralHelper.GetInstance.GetDPICorrectedVal(5) * num)), num5);
                    }
                    else
                    {
                        _gcanvas.DrawLine(pen, (int) (num2 + (GeneralHelper.GetInstance.GetDPICorrectedVal(8) * num)), num3, (int) (num4 - (GeneralHelper.GetInstance.GetDPICorrectedVal(8) * num)), num5);
                    }
                }
                else
                {
                    double num11;
                    int num15;
                    int num16;
                    int num17;
                    int num18;
                    // A sloped line is anti-aliased and shortened along its own direction, so each
                    // end moves by about num11 × num pixels along the line.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                    // The names are swapped here: x holds the vertical difference and y holds the
                    // horizontal one. Atan2(y, x) is therefore measured from the vertical, so its
                    // sine is the horizontal share of the line and its cosine is the vertical
                    // share.
                    double x = num5 - num3;
                    double y = num4 - num2;
                    // The base gap is 8 pixels at grid size 2 and 11 otherwise. This branch does
                    // not apply DPI correction to it, unlike the horizontal branch.
                    if (this._AudiogramGrid_size == 2)
                    {
                        num11 = 8.0;
                    }
                    else
                    {
                        num11 = 11.0;
                    }
                    // Example with num11 = 11, num = 1, a horizontal difference of 30 and a
                    // vertical difference of 40. The line length is 50, so num10 = 11 × 0.6 = 6.6
                    // and num19 = 11 × 0.8 = 8.8.
                    double num19 = num11 * Math.Cos(Math.Atan2(y, x));
                    double num10 = num11 * Math.Sin(Math.Atan2(y, x));
                    // Each offset is truncated to an int before it is scaled by num. In the
                    // example, the start moves by (+6, +8) and the end moves by (−6, −8), toward
                    // each other.
                    num15 = num2 + ((int) num10) * num;
                    num16 = num3 + ((int) num19) * num;
                    num17 = num4 - ((int) num10) * num;
                    num18 = num5 - ((int) num19) * num;
                    // When the two x values are equal, Atan2 gives a sine of 0, so only the y
                    // coordinates are pulled in.
                    _gcanvas.DrawLine(pen, num15, num16, num17, num18);
                }
            }
            catch (Exception exception)
            {
                // The error message includes the four arguments, so a bad frequency index or level
                // can be seen in it.
                MessageBox.Show(string.Concat(new object[] { "DrawSymbol_Line:Err", _freq, "__", _dBlevel, "__", _freq2, "__", _dBlevel2, "__Exception:", exception.ToString() }));
            }
        }

        /// <summary>
        /// Draws a single left-ear air-conduction point. The symbol is chosen from the point's
        /// Status, MaskingEnabled and Aided values, giving eight combinations. The symbol key names
        /// run from AC_L_UNAID_HL to AC_L_AID_HL_WITH_MASK_NOT_HEARD.
        /// </summary>
        public void DrawSymbolPoint_AirL(ref System.Drawing.Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            try
            {
                // Only Heard and NoResponse points are drawn; any other status returns before a
                // pen is created.
                if ((_point.Status != AudioPointStatus.NoResponse) && (_point.Status != AudioPointStatus.Heard))
                {
                    return;
                }
                // The pen widths follow the same grid-size steps as DrawSymbol_Line: 2, 4 or 6
                // DPI-corrected units plus BoldSymbolFactor.
                Pen pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(2) + this.BoldSymbolFactor));
                if (this._AudiogramGrid_size == 1)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(4) + this.BoldSymbolFactor));
                }
                if (this._AudiogramGrid_size == 2)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(6) + this.BoldSymbolFactor));
                }
                // The point is positioned from Freq1 and dBLevel, in the same way as the line
                // ends.
                int x = DrawGridX[this.Conv.FreqToGridIdX(_point.Freq1)];
                int num2 = this.GetYpos_dB(_point.dBLevel);
                // In this method the symbol size is DPI-corrected: GetDPICorrectedVal of 1, 2 or
                // 3, depending on the grid size.
                int symbol_size = GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                if (this._AudiogramGrid_size == 1)
                {
                    symbol_size = GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                }
                if (this._AudiogramGrid_size == 2)
                {
                    symbol_size = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                }
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                // Overview mode overrides the grid-size choice with GetDPICorrectedVal(10).
                if (symbolOverview)
                {
                    symbol_size = GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                }
                // The eight conditions below are mutually exclusive. After the early return they
                // also cover every case, so exactly one symbol is drawn per call. The AST value's
                // name is used as the string key into _css.Symbols.
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_UNAID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_AID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_L_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
            }
            catch (Exception exception)
            {
                // The error text shows both frequency and intensity pairs of the point.
                MessageBox.Show(string.Concat(new object[] { "DrawSymbolPoint_AirL:Err", _point.Freq1, "__", _point.Intensity1, "__", _point.Freq2, "__", _point.Intensity2, "__Exception:", exception.ToString() }));
            }
        }

        /// <summary>
        /// Draws a single right-ear air-conduction point, following the same structure as
        /// DrawSymbolPoint_AirL but using the AC_R keys. It also has the same early return and the
        /// same pen widths.
        /// </summary>
        public void DrawSymbolPoint_AirR(ref System.Drawing.Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            try
            {
                if ((_point.Status != AudioPointStatus.NoResponse) && (_point.Status != AudioPointStatus.Heard))
                {
                    return;
                }
                Pen pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(2) + this.BoldSymbolFactor));
                if (this._AudiogramGrid_size == 1)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(4) + this.BoldSymbolFactor));
                }
                if (this._AudiogramGrid_size == 2)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(6) + this.BoldSymbolFactor));
                }
                int x = DrawGridX[this.Conv.FreqToGridIdX(_point.Freq1)];
                int num2 = this.GetYpos_dB(_point.dBLevel);
                // Here the symbol sizes 1, 2, 3 and overview size 10 are passed as they are,
                // without going through GetDPICorrectedVal.
                int symbol_size = 1;
                if (this._AudiogramGrid_size == 1)
                {
                    symbol_size = 2;
                }
                if (this._AudiogramGrid_size == 2)
                {
                    symbol_size = 3;
                }
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                // Overview mode replaces the grid-size symbol size with 10.
                if (symbolOverview)
                {
                    symbol_size = 10;
                }
                // As with the left ear, exactly one of these eight branches runs for a Heard or
                // NoResponse point.
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_UNAID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_AID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.AC_R_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
            }
            catch (Exception exception)
            {
                // The message prefix has no colon before Err, unlike the other methods.
                MessageBox.Show(string.Concat(new object[] { "DrawSymbolPoint_AirRErr", _point.Freq1, "__", _point.Intensity1, "__", _point.Freq2, "__", _point.Intensity2, "__Exception:", exception.ToString() }));
            }
        }

        /// <summary>
        /// Draws a left-side point using the FF_L symbol keys. The structure is the same as the
        /// air-conduction methods: statuses other than Heard and NoResponse return early, and one
        /// of eight symbols is chosen from status, masking and aided.
        /// </summary>
        public void DrawSymbolPoint_AirL_FF(ref System.Drawing.Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            try
            {
                if ((_point.Status != AudioPointStatus.NoResponse) && (_point.Status != AudioPointStatus.Heard))
                {
                    return;
                }
                Pen pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(2) + this.BoldSymbolFactor));
                if (this._AudiogramGrid_size == 1)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(4) + this.BoldSymbolFactor));
                }
                if (this._AudiogramGrid_size == 2)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(6) + this.BoldSymbolFactor));
                }
                int x = DrawGridX[this.Conv.FreqToGridIdX(_point.Freq1)];
                int num2 = this.GetYpos_dB(_point.dBLevel);
                // The sizes 1, 2, 3 and overview size 10 are not DPI-corrected, matching
                // DrawSymbolPoint_AirR.
                int symbol_size = 1;
                if (this._AudiogramGrid_size == 1)
                {
                    symbol_size = 2;
                }
                if (this._AudiogramGrid_size == 2)
                {
                    symbol_size = 3;
                }
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                if (symbolOverview)
                {
                    symbol_size = 10;
                }
                // The branches below are mutually exclusive and cover every case, so one FF_L
                // symbol is drawn per call.
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_UNAID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_AID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_L_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new object[] { "DrawSymbolPoint_AirL_FF:Err", _point.Freq1, "__", _point.Intensity1, "__", _point.Freq2, "__", _point.Intensity2, "__Exception:", exception.ToString() }));
            }
        }

        /// <summary>
        /// Draws a right-side point using the FF_R symbol keys. It uses the same pen, position,
        /// size and selection logic as DrawSymbolPoint_AirL_FF.
        /// </summary>
        public void DrawSymbolPoint_AirR_FF(ref System.Drawing.Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            try
            {
                if ((_point.Status != AudioPointStatus.NoResponse) && (_point.Status != AudioPointStatus.Heard))
                {
                    return;
                }
                Pen pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(2) + this.BoldSymbolFactor));
                if (this._AudiogramGrid_size == 1)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(4) + this.BoldSymbolFactor));
                }
                if (this._AudiogramGrid_size == 2)
                {
                    pen = new Pen(_color, (float) (GeneralHelper.GetInstance.GetDPICorrectedVal(6) + this.BoldSymbolFactor));
                }
                int x = DrawGridX[this.Conv.FreqToGridIdX(_point.Freq1)];
                int num2 = this.GetYpos_dB(_point.dBLevel);
                // The symbol sizes are used without DPI correction: 1, 2 or 3 by grid size, or 10
                // in overview mode.
                int symbol_size = 1;
                if (this._AudiogramGrid_size == 1)
                {
                    symbol_size = 2;
                }
                if (this._AudiogramGrid_size == 2)
                {
                    symbol_size = 3;
                }
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                if (symbolOverview)
                {
                    symbol_size = 10;
                }
                // Exactly one of these eight status, masking and aided branches draws the FF_R
                // symbol.
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_UNAID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && !_point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_AID_HL.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (!_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.Heard) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
                if ((_point.Status == AudioPointStatus.NoResponse) && (_point.MaskingEnabled && _point.Aided))
                {
                    SymbolLib.byId(this._css.Symbols[AST.FF_R_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, x, num2, symbol_size);
                }
            }
            catch (Exception exception)
            {
                // Failures are shown in a MessageBox with the point's frequencies and intensities;
                // nothing is thrown to the caller.
                MessageBox.Show(string.Concat(new object[] { "DrawSymbolPoint_AirR_FF:Err", _point.Freq1, "__", _point.Intensity1, "__", _point.Freq2, "__", _point.Intensity2, "__Exception:", exception.ToString() }));
            }
        }
    }
}
