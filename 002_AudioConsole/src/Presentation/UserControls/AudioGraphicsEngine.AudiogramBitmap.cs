/*
 * Draws audiogram content with GDI+: one threshold symbol per measured point, Weber symbols, lines
 * between symbols, and the crosshair cursor with its optional indicators. DrawAudiogramBitmap
 * clones a background bitmap and hands a Graphics on the copy to DrawAudiogram, using the
 * audiogram_obj and Shadow_audiogram_obj fields. DrawAllSymbolsAndLinesInAudiogram picks a branch
 * by transducer, draws the connecting line first and then the symbols for the fixed 11 point
 * indices, so symbols sit on top of the line. Symbol positions come from the shared DrawGridX
 * column table and GetYpos_dB, and pen widths and sizes scale with _AudiogramGrid_size and the
 * DPI-corrected values. DrawCursor shares two busy flags with the pair of back buffer Graphics
 * objects, setting the matching flag before drawing and clearing it afterwards, so a buffer
 * already marked busy is not drawn on.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using Quadetor.Common;
using System.Windows;
namespace AudioConsole.Presentation.UserControls
{
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        #region Private
        /// <summary>
        /// Tries font sizes from maxFontSize down to minFontSize and returns the first size whose
        /// measured text fits inside both the width and the height of rect. For example, with max
        /// 12 and min 8 and text that first fits at 10, sizes 12 and 11 are created and disposed
        /// and the 10-point font is returned. The caller owns the returned font. The result is null
        /// when no size fits or when maxFontSize is below minFontSize, because the loop then never
        /// runs.
        /// </summary>
        private Font GetAdjustedFont(Graphics g, string text, Font originalFont, Rectangle rect, int maxFontSize, int minFontSize)
        {
            Font testFont = null;
            for (int i = maxFontSize; i >= minFontSize; i--)
            {
                testFont = new Font(originalFont.Name, i, originalFont.Style);
                SizeF size = g.MeasureString(text, testFont);
                if (rect.Width >= size.Width && rect.Height >= size.Height)
                {
                    return testFont;
                }
                // Each rejected candidate is disposed here because only the font that fits leaves
                // the method.
                testFont.Dispose();
            }
            return null;
        }
        /// <summary>
        /// Draws one point's symbol, but only for an enabled point whose status is NoResponse or
        /// Heard; any other status draws nothing. The symbol shape comes from SymbolManager's
        /// four-way index table, and SymbolLib.byId draws it centred on the grid position. Any
        /// exception thrown here is caught and ignored, so one failing point does not stop the
        /// caller's loop over the remaining points.
        /// </summary>
        public void DrawSymbolByPoint(ref Graphics _gcanvas, Color _color, AudioPoint _point, SignalOutput _signalOutput, bool symbolOverview)
        {
            try
            {
                if (_point.Enabled && (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard))
                {
                    // lets correct to DPI scale
                    Pen symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    // Pen width depends on grid size: 2 for size 0 or any other value, 4 for size
                    // 1 and 6 for size 2, each DPI-corrected and then widened by BoldSymbolFactor.
                    if(_AudiogramGrid_size == 1)
                        symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if(_AudiogramGrid_size == 2)
                        symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // The x position is the column of the point's frequency in DrawGridX, and the
                    // y position is converted from the dB level, so both follow the current grid
                    // layout.
                    int x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int y = GetYpos_dB(_point.dBLevel);

                    int sizeOffsetIndex = 0;
                    // The third table index selects the masked symbol variant, so masked and
                    // unmasked measurements on the same curve draw different shapes.
                    if (_point.MaskingEnabled) sizeOffsetIndex = 1;

                    // The symbol scale follows the grid size the same way the pen does: 1 for size
                    // 0, 2 for size 1 and 3 for size 2, before DPI correction.
                    int scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                    if (_AudiogramGrid_size == 1)
                        scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                    if (_AudiogramGrid_size == 2)
                        scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                    symbolPen.StartCap = LineCap.Triangle;
                    symbolPen.EndCap = LineCap.Triangle;
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                    // Overview mode replaces the grid-based scale with a DPI-corrected 10,
                    // whatever the grid size.
                    if (symbolOverview)
                        scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                    // The enums are cast to int and used as array indices, so the table must have
                    // an entry for every output, curve type and status passed in; an out-of-range
                    // index throws and is swallowed by the catch below.
                    int symbolID = SymbolManager.GetInstance.SymbolSetIndexArray[(int)_signalOutput, (int)_point.CurveType, sizeOffsetIndex, (int)_point.Status];
                    SymbolLib.byId(symbolID, _gcanvas, symbolPen, x, y, scaleWidthHeight);
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Draws one Weber point when its status is NoResponse or Heard. Unlike DrawSymbolByPoint
        /// it has no Enabled or masking check, and it picks the symbol by name from the current
        /// symbol set's Symbols dictionary instead of the index table. The pen colour can be
        /// replaced by a side colour.
        /// </summary>
        public void DrawSymbolByPointWeber(ref Graphics _gcanvas, Color _color, WeberPoint _point, SignalOutput _signalOutput, bool symbolOverview)
        {
            try
            {
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {
                    // lets correct to DPI scale
                    Pen symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    // Pen width by grid size, as in DrawSymbolByPoint: 2, 4 or 6 before DPI
                    // correction, plus BoldSymbolFactor.
                    if(_AudiogramGrid_size == 1)
                        symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if(_AudiogramGrid_size == 2)
                        symbolPen = new Pen(_color, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    int x = DrawGridX[Conv.FreqToGridIdX(_point.Frequency)];
                    int y = GetYpos_dB(_point.dBLevel);
                    // Scale 1, 2 or 3 by grid size, as for ordinary points.
                    int scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                    if (_AudiogramGrid_size == 1)
                        scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                    if (_AudiogramGrid_size == 2)
                        scaleWidthHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);

                    symbolPen.StartCap = LineCap.Triangle;
                    symbolPen.EndCap = LineCap.Triangle;
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                    // In overview mode the scale here is the plain value 10, with no DPI
                    // correction applied.
                    if (symbolOverview)
                        scaleWidthHeight = 10;
                    int symbolID;
                    
                    // The binaural Weber symbol is the default. It stays in place only for a Heard
                    // point whose Side is neither 1 nor 2, which is then drawn in the caller's
                    // colour.
                    symbolID = SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[AST.BC_B_WEBER.ToString()];
                    if (_point.Status == AudioPointStatus.Heard)
                    {
                        // A Heard point with Side 1 gets the left symbol in Color_Blue, and Side 2
                        // gets the right symbol in Color_red. These replace the colour the caller
                        // passed.
                        switch (_point.Side)
                        {
                            case 1:
                                symbolID = SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[AST.BC_L_WEBER.ToString()];
                                symbolPen.Color = Color_Blue;
                                break;
                            case 2:
                                symbolID = SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[AST.BC_R_WEBER.ToString()];
                                symbolPen.Color = Color_red;
                                break;
                        }
                    }
                    else
                    {
                        // Every NoResponse point uses the not-heard Weber symbol in the caller's
                        // colour, whatever its side.
                        symbolID = SymbolManager.GetInstance.GetCurrentSymbolSet().Symbols[AST.BC_B_WEBER_NOT_HEARD.ToString()];
                    }
                    SymbolLib.byId(symbolID, _gcanvas, symbolPen, x, y, scaleWidthHeight);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Draws one curve only when item.HasData is set, and chooses a branch by SignalOutput1.
        /// Air, bone, free-field and insert-phone outputs each have a branch, and any other output
        /// draws nothing. In every branch the left curve needs DrawLeft and the right curve needs
        /// DrawRight. A binaural curve is drawn regardless of both flags.
        /// </summary>
        private void DrawAllSymbolsAndLinesInAudiogram(PureToneAudiogram item, ref Graphics g, bool DrawLeft, bool DrawRight, Color _LeftColor, Color _RightColor, Color _BinauralColor)
        {
            if (item.HasData)
            {
                switch (item.MeasCond.SignalOutput1)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                        // The connecting line is drawn before the symbol loop so the symbols are
                        // painted over it. The boolean argument is false for air and insert-phone
                        // curves and true for bone and free-field curves.
                        if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.AirConductorLeft) DrawSymbol_LineBetweenSymbols(ref g, _LeftColor, false, item);
                        if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.AirConductorRight) DrawSymbol_LineBetweenSymbols(ref g, _RightColor, false, item);
                        if (item.MeasCond.SignalOutput1 == SignalOutput.AirConductorBinaural) DrawSymbol_LineBetweenSymbols(ref g, _BinauralColor, false, item);

                        // A curve always has 11 point slots, so the item indexer has to accept
                        // indices 0 to 10.
                        for (int i = 0; i < 11; i++)
                        {
                            if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.AirConductorLeft)
                            {
                                DrawSymbolByPoint(ref g, _LeftColor, item[i], item.MeasCond.SignalOutput1, false);

                                // The masking-level symbol uses the opposite ear's colour: masking
                                // for a left curve is drawn in _RightColor, and for a right curve
                                // in _LeftColor.
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_AirMask(ref g, _RightColor, item[i], false);
                            }
                            if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.AirConductorRight)
                            {
                                DrawSymbolByPoint(ref g, _RightColor, item[i], item.MeasCond.SignalOutput1, false);

                                // On the right air curve the masking symbol also needs the
                                // matching AirFrequencies entry to equal 1, while the left branch
                                // only checks the layout setting.
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol && UserSettingsManager.GetInstance.AirFrequencies[i] == 1) DrawSymbolPoint_AirMask(ref g, _LeftColor, item[i], false);
                            }
                            if (item.MeasCond.SignalOutput1 == SignalOutput.AirConductorBinaural) DrawSymbolByPoint(ref g, _BinauralColor, item[i], item.MeasCond.SignalOutput1, false);
                        }
                        break;
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.BoneConductorBinaural:
                        // Bone curves pass true for the line flag, and their masking symbols are
                        // drawn with DrawSymbolPoint_BoneMask.
                        if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorLeft) DrawSymbol_LineBetweenSymbols(ref g, _LeftColor, true, item);
                        if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorRight) DrawSymbol_LineBetweenSymbols(ref g, _RightColor, true, item);
                        if (item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorBinaural) DrawSymbol_LineBetweenSymbols(ref g, _BinauralColor, true, item);

                        for (int i = 0; i < 11; i++)
                        {
                            if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorLeft)
                            {
                                DrawSymbolByPoint(ref g, _LeftColor, item[i], item.MeasCond.SignalOutput1, false);
                                // The masking symbol again takes the opposite ear's colour, here
                                // through the bone variant.
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_BoneMask(ref g, _RightColor, item[i], false);
                            }
                            if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorRight)
                            {
                                DrawSymbolByPoint(ref g, _RightColor, item[i], item.MeasCond.SignalOutput1, false);
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_BoneMask(ref g, _LeftColor, item[i], false);
                            }
                            if (item.MeasCond.SignalOutput1 == SignalOutput.BoneConductorBinaural) DrawSymbolByPoint(ref g, _BinauralColor, item[i], item.MeasCond.SignalOutput1, false);
                        }
                        break;
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                        // Free-field curves pass true for the line flag like bone curves, but
                        // their masking symbols use the air variant.
                        if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldLeft) DrawSymbol_LineBetweenSymbols(ref g, _LeftColor, true, item);
                        if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldRight) DrawSymbol_LineBetweenSymbols(ref g, _RightColor, true, item);
                        if (item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldBinaural) DrawSymbol_LineBetweenSymbols(ref g, _BinauralColor, true, item);

                        for (int i = 0; i < 11; i++)
                        {
                            if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldLeft)
                            {
                                DrawSymbolByPoint(ref g, _LeftColor, item[i], item.MeasCond.SignalOutput1, false);
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_AirMask(ref g, _RightColor, item[i], false);
                            }
                            if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldRight)
                            {
                                DrawSymbolByPoint(ref g, _RightColor, item[i], item.MeasCond.SignalOutput1, false);
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_AirMask(ref g, _LeftColor, item[i], false);
                            }
                            if (item.MeasCond.SignalOutput1 == SignalOutput.FreeFieldBinaural) DrawSymbolByPoint(ref g, _BinauralColor, item[i], item.MeasCond.SignalOutput1, false);
                        }
                        break;
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        // Insert-phone curves follow the air-conduction branch: false for the line
                        // flag and DrawSymbolPoint_AirMask for masking.
                        if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneLeft) DrawSymbol_LineBetweenSymbols(ref g, _LeftColor, false, item);
                        if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneRight) DrawSymbol_LineBetweenSymbols(ref g, _RightColor, false, item);
                        if (item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneBinaural) DrawSymbol_LineBetweenSymbols(ref g, _BinauralColor, false, item);

                        for (int i = 0; i < 11; i++)
                        {
                            if (DrawLeft && item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneLeft)
                            {
                                DrawSymbolByPoint(ref g, _LeftColor, item[i], item.MeasCond.SignalOutput1, false);
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_AirMask(ref g, _RightColor, item[i], false);
                            }
                            if (DrawRight && item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneRight)
                            {
                                DrawSymbolByPoint(ref g, _RightColor, item[i], item.MeasCond.SignalOutput1, false);
                                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol) DrawSymbolPoint_AirMask(ref g, _LeftColor, item[i], false);
                            }
                            if (item.MeasCond.SignalOutput1 == SignalOutput.InsertPhoneBinaural) DrawSymbolByPoint(ref g, _BinauralColor, item[i], item.MeasCond.SignalOutput1, false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws all 11 Weber points in the binaural colour, with no connecting line. DrawLeft,
        /// DrawRight and the left and right colours are not read here, and side colours for heard
        /// points are applied inside DrawSymbolByPointWeber.
        /// </summary>
        private void DrawAllSymbolsAndLinesInWeberAudiogram(WeberAudiogram item, ref Graphics g, bool DrawLeft, bool DrawRight, Color _LeftColor, Color _RightColor, Color _BinauralColor)
        {
            for (int i = 0; i < 11; i++)
                DrawSymbolByPointWeber(ref g, _BinauralColor, item.WeberCurve[i], SignalOutput.BoneWeber, false);
        }

        /// <summary>
        /// Cloning leaves the passed canvas unchanged, so the same background can be drawn on
        /// again. The caller receives, and owns, a new bitmap that holds the audiogram drawing.
        /// </summary>
        private Bitmap DrawAudiogramBitmap(Bitmap canvas, bool DrawLeft, bool DrawRight)
        {
            // Create a new Bitmap same size and depth as the original
            Bitmap _TempCanvas = (Bitmap)canvas.Clone();

            // Getting the graphics object
            Graphics graphics = Graphics.FromImage(_TempCanvas);

            // Drawing Here
            DrawAudiogram(graphics, DrawLeft, DrawRight, audiogram_obj, Shadow_audiogram_obj);
            return _TempCanvas;
        }
        /// <summary>
        /// Draws the crosshair cursor at a frequency and dB level onto the given Graphics, with
        /// optional patient-response, tone and control-panel indicators. If the target is one of
        /// the two back buffers and its busy flag is already set, nothing is drawn. A Graphics that
        /// matches neither buffer is drawn on without any flag. Any exception is caught, and the
        /// flag is released only if this call set it.
        /// </summary>
        private void DrawCursor(Graphics DrawCursorObj, int freq, int dBLevel)
        {
            bool cursorBusySet = false;
            try
            {
                if (NotNull(DrawCursorObj))
                {
                    bool DrawCursorObjIsBussy = false;
                    // The target is identified by comparing it with the two back buffer Graphics
                    // objects, and the busy state of that buffer is read.
                    if (DrawCursorObj.Equals(BackbufferGraphics0))
                        DrawCursorObjIsBussy = BackbufferGraphicsIsBusy0;
                    if (DrawCursorObj.Equals(BackbufferGraphics1))
                        DrawCursorObjIsBussy = BackbufferGraphicsIsBusy1;

                    if (_ShowCursor && !DrawCursorObjIsBussy)
                    {
                        if (DrawCursorObj.Equals(BackbufferGraphics0))
                            BackbufferGraphicsIsBusy0 = true;
                        if (DrawCursorObj.Equals(BackbufferGraphics1))
                            BackbufferGraphicsIsBusy1 = true;
                        // Records that this call owns the busy flag, so the catch block only
                        // clears a flag it set itself and never one held by another call.
                        cursorBusySet = true;

                        // lets correct to DPI scale
                        Pen CursorPen = new Pen(Color.FromArgb(80, 0, 0, 0), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10));
                        Pen CursorPenWhite = new Pen(Color.White, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                        Pen CursorPenBlack = new Pen(Color.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                        // The green and black pens take the CursorWidth setting, and the yellow
                        // pen is 2 narrower so a dark edge shows on each side of the yellow. For
                        // example, CursorWidth 6 gives black 6 and yellow 4 before DPI correction.
                        Pen GreenIncicatorPen = new Pen(Color.FromArgb(0, 255, 0), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth));
                        Pen YellowInciccatorPen = new Pen(Color.Yellow, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth - 2));
                        Pen CursorPensNS10 = new Pen(Color.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth));

                        int x = DrawGridX[Conv.FreqToGridIdX(freq)];
                        double tempdBLevel = dBLevel;
                        dBLevel = (int)tempdBLevel;
                        // DrawGridY is indexed by dB level plus 15, so -15 dB reads entry 0 and 20
                        // dB reads entry 35. A level outside the table's range throws and ends in
                        // the catch.
                        int y = (int)Math.Round(DrawGridY[dBLevel + 15]);

                        // Half-size of the empty gap around the cursor point: grid size times 10
                        // plus 20, DPI-corrected. At scale 1 this is 20 pixels for grid size 0 and
                        // 40 for grid size 2, so the gap grows with the symbols.
                        int cursorOffset = _AudiogramGrid_size * Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10) + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                        int indicatorOffset = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40);

                        // The gap ends are clamped to the plot area. For example, with y 30,
                        // offset 20 and TopMargin 40, y1 becomes 40 instead of 10, so the cursor
                        // arms never reach into the margins.
                        int y1 = y - cursorOffset;
                        if (y1 < TopMargin)
                            y1 = TopMargin;
                        int x1 = x - cursorOffset;
                        if (x1 < LeftMargin)
                            x1 = LeftMargin;
                        int y2 = y + cursorOffset;
                        if (y2 > AudiogramHeight + TopMargin)
                            y2 = AudiogramHeight + TopMargin;
                        int x2 = x + cursorOffset;
                        if (x2 > AudiogramWidth + LeftMargin)
                            x2 = AudiogramWidth + LeftMargin;

                        // The translucent crosshair is four arms in alpha-80 black, running from
                        // each plot edge to the nearest gap end. The caps are swapped before each
                        // arm so the triangle end always faces the cursor point.
                        if (CursorAlphaTransparent)
                        {
                            CursorPen = new Pen(Color.FromArgb(80, 0, 0, 0), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth));
                            CursorPen.StartCap = LineCap.Flat;
                            CursorPen.EndCap = LineCap.Triangle;
                            DrawCursorObj.DrawLine(CursorPen, x, TopMargin, x, y1);
                            CursorPen.StartCap = LineCap.Triangle;
                            CursorPen.EndCap = LineCap.Flat;
                            DrawCursorObj.DrawLine(CursorPen, x, y2, x, AudiogramHeight + TopMargin);
                            CursorPen.StartCap = LineCap.Flat;
                            CursorPen.EndCap = LineCap.Triangle;
                            // At frequency value 10, when the DPI scale factor is above 2, the
                            // left arm stops 3 cell widths short of the gap; otherwise it runs up
                            // to x1.
                            if (freq == 10 && GeneralHelper.GetInstance.GetDPIScaleFactor() > 2)
                            {
                                DrawCursorObj.DrawLine(CursorPen, LeftMargin, y, x1 - 3 * cellwidth, y);
                            }
                            else
                            {
                                DrawCursorObj.DrawLine(CursorPen, LeftMargin, y, x1, y);
                            }
                            CursorPen.StartCap = LineCap.Triangle;
                            CursorPen.EndCap = LineCap.Flat;
                            // At frequency value 10 no right arm is drawn; the same rule is
                            // applied to both indicators below.
                            if (freq != 10)
                            {
                                DrawCursorObj.DrawLine(CursorPen, x2, y, AudiogramWidth + LeftMargin, y);
                            }
                        }
                        int indicatorOffset2;
                        // When the USB200Controlpanel feature is set, a small black box is filled
                        // near the right plot edge on the cursor row, and white strokes are drawn
                        // inside it. Every coordinate is a DPI-corrected offset from the right
                        // edge, shifted by indicatorOffset2.
                        if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                        {
                            indicatorOffset2 = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                            //Create black indicator
                            DrawCursorObj.FillRectangle(Brushes.Black, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(9));
                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2)); //Top line

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(19) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));//Left Vertical

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(18) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//lower wider line

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(13) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(13) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//middle vertical

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12) + indicatorOffset2,
                                y, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(11) + indicatorOffset2, y);//middle short horizontal

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//lower ending line

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//top right line

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7) + indicatorOffset2,
                                y - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(7) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//right upper line

                            DrawCursorObj.DrawLine(CursorPenWhite, AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2), AudiogramWidth + LeftMargin - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(6) + indicatorOffset2,
                                y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));//right lower line
                        }
                        int y3;
                        int x3;
                        // The green response lines cover the outer part of each arm, from the plot
                        // border up to indicatorOffset beyond the gap end. This leaves a segment
                        // of that length next to the gap, where the tone indicator draws.
                        if (PatientResponseIndicator)
                        {
                            GreenIncicatorPen.StartCap = LineCap.Flat;
                            GreenIncicatorPen.EndCap = LineCap.Flat;

                            // If the offset reaches past the border, the start is clamped to the
                            // border position plus 1, which makes the green line zero length.
                            y3 = y1 - indicatorOffset;
                            if (y3 < TopMargin)
                                y3 = TopMargin + 1;
                            DrawCursorObj.DrawLine(GreenIncicatorPen, x, y3, x, TopMargin + 1);

                            // Verticale onderste indicator streep
                            y3 = y2 + indicatorOffset;
                            // The bottom line is clamped to 2 pixels above the plot bottom and
                            // stops there, mirroring the 1-pixel inset at the top.
                            if (y3 > TopMargin + AudiogramHeight)
                                y3 = TopMargin + AudiogramHeight - 2;
                            DrawCursorObj.DrawLine(GreenIncicatorPen, x, y3, x, TopMargin + AudiogramHeight - 2);

                            // Horizontale linkse indicator streep
                            x3 = x1 - indicatorOffset;
                            if (x3 < LeftMargin)
                                x3 = LeftMargin + 1;
                            DrawCursorObj.DrawLine(GreenIncicatorPen, x3, y, LeftMargin + 1, y);

                            // The right green line is skipped at frequency value 10; when drawn it
                            // ends 1 pixel inside the right edge.
                            if (freq != 10)
                            {
                                // Horizontale rechtse indicator streep
                                x3 = x2 + indicatorOffset;
                                if (x3 > LeftMargin + AudiogramWidth)
                                    x3 = LeftMargin + AudiogramWidth - 1;
                                DrawCursorObj.DrawLine(GreenIncicatorPen, x3, y, LeftMargin + AudiogramWidth - 1, y);
                            }
                        }
                        // The tone indicator fills the indicatorOffset-long segments right next to
                        // the gap. Each is drawn first with the dark pen, then with the narrower
                        // yellow pen 1 pixel shorter at each end, so the dark line frames the
                        // yellow.
                        if (ToneIndicator)
                        {
                            int CursorBorderTopY = y1;
                            if (CursorBorderTopY < TopMargin)
                                CursorBorderTopY = TopMargin;

                            // The inner start is 1 pixel beyond the outer one and is clamped to
                            // TopMargin as well, so the yellow stroke stays within the plot.
                            int CursorBorderTopInnerY = y1 - 1;
                            if (CursorBorderTopInnerY < TopMargin)
                                CursorBorderTopInnerY = TopMargin;

                            //Bovenste indicator streep, buitenkant
                            y3 = CursorBorderTopY - indicatorOffset;
                            if (y3 < TopMargin)
                                y3 = TopMargin;

                            // The yellow top segment stops 1 pixel short of the dark segment's
                            // outer end.
                            int CursorInnerIndicatorTopDownY1 = y3 + 1;
                            if (CursorInnerIndicatorTopDownY1 < TopMargin)
                                CursorInnerIndicatorTopDownY1 = TopMargin;

                            //Verticale bovenste indicator streep
                            //Buitenkant donker
                            CursorPensNS10.StartCap = LineCap.Triangle;
                            CursorPensNS10.EndCap = LineCap.Flat;
                            DrawCursorObj.DrawLine(CursorPensNS10, x, CursorBorderTopY, x, y3);

                            //Binnenkant licht
                            YellowInciccatorPen.StartCap = LineCap.Triangle;
                            YellowInciccatorPen.EndCap = LineCap.Flat;
                            DrawCursorObj.DrawLine(YellowInciccatorPen, x, CursorBorderTopInnerY, x, CursorInnerIndicatorTopDownY1);

                            //Onderste indicator streep - donker
                            CursorPensNS10.StartCap = LineCap.Triangle;
                            CursorPensNS10.EndCap = LineCap.Flat;
                            // The lower segments start at y2 and extend indicatorOffset downwards;
                            // the yellow stroke is inset by 1 pixel at both ends.
                            DrawCursorObj.DrawLine(CursorPensNS10, x, y2, x, y2 + indicatorOffset);


                            //Onderste indicator streep - licht
                            YellowInciccatorPen.StartCap = LineCap.Triangle;
                            YellowInciccatorPen.EndCap = LineCap.Flat;
                            DrawCursorObj.DrawLine(YellowInciccatorPen, x, y2 + 1, x, y2 + indicatorOffset - 1);

                            //Linkse indicator streep
                            //buitenkant donker.
                            x3 = x1 - indicatorOffset;
                            // The left segment's outer end is clamped to LeftMargin. Caps are flat
                            // at the outer end and triangular at the gap end.
                            if (x3 < LeftMargin)
                                x3 = LeftMargin;

                            CursorPensNS10.StartCap = LineCap.Flat;
                            CursorPensNS10.EndCap = LineCap.Triangle;
                            YellowInciccatorPen.StartCap = LineCap.Flat;
                            YellowInciccatorPen.EndCap = LineCap.Triangle;

                            // The same high-DPI rule as the left cursor arm applies here: at
                            // frequency value 10 with a DPI scale factor above 2, the left segment
                            // ends 3 cell widths short of the gap.
                            if (freq == 10 && GeneralHelper.GetInstance.GetDPIScaleFactor() > 2)
                            {
                                DrawCursorObj.DrawLine(CursorPensNS10, x3, y, x1 - 3 * cellwidth, y);

                                //licht

                                DrawCursorObj.DrawLine(YellowInciccatorPen, x3 + 1, y, x1 - 1 - 3 * cellwidth, y);
                            }
                            else
                            {
                                DrawCursorObj.DrawLine(CursorPensNS10, x3, y, x1, y);

                                //licht

                                DrawCursorObj.DrawLine(YellowInciccatorPen, x3 + 1, y, x1 - 1, y);
                            }
                            if (freq != 10)
                            {
                                //Rechtse indicator streep
                                x3 = x2 + indicatorOffset;
                                if (x3 > LeftMargin + AudiogramWidth)
                                    x3 = LeftMargin + AudiogramWidth;

                                //donker
                                CursorPensNS10.StartCap = LineCap.Flat;
                                CursorPensNS10.EndCap = LineCap.Triangle;
                                DrawCursorObj.DrawLine(CursorPensNS10, x3, y, x2, y);

                                //licht
                                YellowInciccatorPen.StartCap = LineCap.Flat;
                                YellowInciccatorPen.EndCap = LineCap.Triangle;
                                DrawCursorObj.DrawLine(YellowInciccatorPen, x3 - 1, y, x2 + 1, y);
                            }
                        }
                        // Drawing finished normally, so the busy flag taken above is released for
                        // the next call.
                        if (DrawCursorObj.Equals(BackbufferGraphics0))
                            BackbufferGraphicsIsBusy0 = false;
                        if (DrawCursorObj.Equals(BackbufferGraphics1))
                            BackbufferGraphicsIsBusy1 = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed so that painting carries on. The flag is cleared only
                // when cursorBusySet shows this call took it, so a buffer already marked busy by
                // another call stays marked.
                if (cursorBusySet)
                {
                    if (DrawCursorObj.Equals(BackbufferGraphics0))
                        BackbufferGraphicsIsBusy0 = false;
                    if (DrawCursorObj.Equals(BackbufferGraphics1))
                        BackbufferGraphicsIsBusy1 = false;
                }
            }
        }

        #endregion

    }
}
