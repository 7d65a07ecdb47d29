/*
 * Draws one audiogram symbol for a single measured point onto a Graphics supplied by the caller.
 * It covers free-field binaural, air binaural, bone right, bone left and bone binaural points,
 * plus the masking-level marker for air points. Each symbol method accepts only Heard or
 * NoResponse points and sizes the pen and symbol from the grid-size setting. It then maps
 * frequency to an x pixel through DrawGridX and dB level to a y pixel through GetYpos_dB, and
 * passes one of eight symbol ids to SymbolLib.byId. The masking method can instead look up the
 * opposite side's curve in audiogram_obj and plot that point's masking level. Every method reports
 * exceptions in a message box rather than throwing them.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Drawing;
using AudioConsole.Presentation.UserControls;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// This user control is responsible for rendering audio graphics on the provided container sent by the user.
    /// </summary>
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        #region VisualizeStimuli
        /// <summary>
        /// Function used to generate audiogram points.
        /// </summary>
        /// <param name="_gcanvas">Referance for the Graphics object associated with the control.</param>
        /// <param name="_color">The color for the graph.</param>
        /// <param name="_point">The required point.</param>
        /// <param name="symbolOverview">true to generated OverView of the Symbol or false.</param>

        //----------------------------------------------- FREE FIELD BINARAL----------------------------------------
        public void DrawSymbolPoint_AirBinaural_FF(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // Any exception raised in this block is caught below and shown in a message box with
            // the point's two frequency and intensity pairs, so a failed symbol does not propagate
            // to the code that is painting.
            try
            {
                // Only points that were heard or got no response get a symbol; a point with any
                // other status returns without drawing anything.
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {

                    // Pen width grows with the grid size: 1 gives a DPI-corrected 4 and 2 gives 6,
                    // while 0 or any other value keeps 2; BoldSymbolFactor is added in each case.
                    // For example, grid size 1 with a bold factor of 1 gives GetDPICorrectedVal(4)
                    // + 1.
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // The frequency is first turned into a grid column index, and DrawGridX gives
                    // that column's pixel x; the dB level is mapped to the pixel row.
                    int point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int point1_pos_y = GetYpos_dB(_point.dBLevel);

                    // Symbol size follows the same grid steps (1, 2 or 3) and, unlike the pen
                    // width, is not DPI corrected.
                    int symbolSize = 1;
                    if (_AudiogramGrid_size == 1) symbolSize = 2;
                    if (_AudiogramGrid_size == 2) symbolSize = 3;

                    // The caps are set before drawing so that every stroke of the symbol ends in a
                    // triangular cap.
                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    // The smoothing mode is set on the caller's Graphics and never restored, so
                    // anything drawn later on the same canvas is also anti-aliased.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // The overview flag replaces the grid-based size with a fixed 10.
                    if (symbolOverview) symbolSize = 10;

                    // The eight tests cover each combination of status (Heard or NoResponse),
                    // masking and aided exactly once, so exactly one symbol is drawn per call. The
                    // non-short-circuit & evaluates all three flags every time. The symbol is
                    // looked up in _css.Symbols by the AST member's name string.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_UNAID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);

                    // The aided group repeats the four unaided tests with Aided set and selects
                    // the FF_B aided symbol ids.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_AID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.FF_B_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { MessageBox.Show("DrawSymbolPoint_AirBinaural_FF:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }

        //----------------------------------------------- AIR MASKING--------------
        public void DrawSymbolPoint_AirMask(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // isMaskingRendered alone decides whether anything is drawn; both positions stay 0
            // unless the chosen point has masking enabled.
            bool isMaskingRendered = false;
            int point1_pos_x = 0;
            int point1_pos_y = 0;

            try
            {
                // With the swap setting off, the marker shown for this point comes from the
                // opposite side's curve at the same frequency; with it on, the point's own masking
                // level is plotted.
                if (!UserSettingsManager.GetInstance.AudiogramLayout.SwapMaskingLevelSymbols)
                {
                    //Add masking value according to ear side                
                    bool isAided = false;
                    // NoSignalOutput stays as the search key when the output is none of the six
                    // sided cases below, and the caller's color is then kept.
                    SignalOutput searchSignalOutput = SignalOutput.NoSignalOutput;
                    Color blue = Color.Blue;
                    Color red = Color.Red;

                    // Each side maps to its opposite of the same transducer kind, and the color
                    // follows the point's own side: a left point draws blue and a right point
                    // draws red. For example, an AirConductorLeft point searches the
                    // AirConductorRight curve and draws blue.
                    switch (_point.SignalOutput)
                    {
                        case SignalOutput.AirConductorLeft: searchSignalOutput = SignalOutput.AirConductorRight; _color = blue; break;
                        case SignalOutput.AirConductorRight: searchSignalOutput = SignalOutput.AirConductorLeft; _color = red; break;
                        case SignalOutput.FreeFieldLeft: searchSignalOutput = SignalOutput.FreeFieldRight; _color = blue; break;
                        case SignalOutput.FreeFieldRight: searchSignalOutput = SignalOutput.FreeFieldLeft; _color = red; break;
                        case SignalOutput.InsertPhoneLeft: searchSignalOutput = SignalOutput.InsertPhoneRight; _color = blue; break;
                        case SignalOutput.InsertPhoneRight: searchSignalOutput = SignalOutput.InsertPhoneLeft; _color = red; break;
                    }

                    AudioPoint audioPoint = null;
                    // The opposite curve is fetched for the same curve type and indexed by this
                    // point's frequency index; a missing curve or an empty slot leaves audioPoint
                    // null, and nothing is drawn.
                    if (audiogram_obj.GetPureToneAudiogram(searchSignalOutput, _point.CurveType) != null) audioPoint = audiogram_obj.GetPureToneAudiogram(searchSignalOutput, _point.CurveType).Curve[_point.GetFrequencyIndex()];

                    if (audioPoint != null)
                    {
                        // From here on the opposite point replaces the parameter, so its masking
                        // flag, frequency and masking level are used, and the error message
                        // reports its values.
                        _point = audioPoint;
                        isMaskingRendered = _point.MaskingEnabled;
                        if (_point.MaskingEnabled)
                        {
                            // x comes from the frequency as usual, but y comes from MaskingLevel
                            // rather than dBLevel.
                            point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                            point1_pos_y = GetYpos_dB(_point.MaskingLevel);
                        }
                    }
                }
                else
                {
                    // In the swapped layout the point's own masking level is plotted in the color
                    // the caller passed in.
                    isMaskingRendered = _point.MaskingEnabled;
                    if (_point.MaskingEnabled)
                    {
                        point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                        point1_pos_y = GetYpos_dB(_point.MaskingLevel);
                    }
                }

                if (isMaskingRendered)
                {
                    // As in the symbol methods, anti-aliasing is left switched on for the caller's
                    // canvas.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;
                    // Pen width follows the same grid steps as the other symbols: DPI-corrected 2,
                    // 4 or 6, plus BoldSymbolFactor.
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // Unlike the other methods, size here is DPI corrected, and the overview flag
                    // has no effect on it.
                    int symbolSize = GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                    if (_AudiogramGrid_size == 1) symbolSize = GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                    if (_AudiogramGrid_size == 2) symbolSize = GeneralHelper.GetInstance.GetDPICorrectedVal(3);

                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    // The MASK_LEVEL_AC_L symbol id is used for every side and transducer, so in
                    // the unswapped layout only the color tells left from right.
                    SymbolLib.byId(_css.Symbols[AST.MASK_LEVEL_AC_L.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { MessageBox.Show("DrawSymbolPoint_AirMask:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }

        //BoneR
        public void DrawSymbolPoint_BoneR(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // Errors are handled as in the other symbol methods, with DrawSymbolPoint_BoneR named
            // in the message.
            try
            {
                // Points whose status is neither Heard nor NoResponse draw nothing.
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {

                    // With grid size 2 and a bold factor of 0, the width becomes
                    // GetDPICorrectedVal(6).
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // Grid size 2 gives symbol size 3; grid size 0 or any unlisted value gives 1.
                    int symbolSize = 1;
                    if (_AudiogramGrid_size == 1) symbolSize = 2;
                    if (_AudiogramGrid_size == 2) symbolSize = 3;


                    // The right bone point is placed by the same column lookup and dB-to-row
                    // mapping as the air symbols.
                    int point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int point1_pos_y = GetYpos_dB(_point.dBLevel);

                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    // This is set after the pen is prepared and before drawing; the mode remains
                    // on the canvas after the method returns.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // The overview size of 10 overrides the grid-based size chosen above.
                    if (symbolOverview) symbolSize = 10;
                    // These four unaided tests match on status and masking, with Aided unset.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_UNAID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);

                    // These aided variants use the BC_R ids; together with the unaided four they
                    // cover all eight flag combinations, so one symbol is drawn.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_AID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_R_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { MessageBox.Show("DrawSymbolPoint_BoneR:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }


        //BoneL
        public void DrawSymbolPoint_BoneL(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // Any exception is shown in a message box naming DrawSymbolPoint_BoneL, together with
            // the point's values.
            try
            {
                // Only Heard and NoResponse points are drawn; any other status leaves the canvas
                // unchanged.
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {

                    // Width steps by grid size to a DPI-corrected 2, 4 or 6, each plus
                    // BoldSymbolFactor.
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // For example, grid size 1 gives symbol size 2, which is unchanged unless the
                    // overview flag is set.
                    int symbolSize = 1;
                    if (_AudiogramGrid_size == 1) symbolSize = 2;
                    if (_AudiogramGrid_size == 2) symbolSize = 3;

                    // The column index from the frequency must fall within DrawGridX; otherwise
                    // the indexing throws into the catch below.
                    int point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int point1_pos_y = GetYpos_dB(_point.dBLevel);

                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    // Anti-aliasing is switched on for the caller's canvas and stays on after the
                    // method returns.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // An overview request always draws at size 10, whatever the grid size.
                    if (symbolOverview) symbolSize = 10;
                    // The unaided tests match on status and masking, with the Aided flag unset.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_UNAID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);

                    // The aided left bone symbols mirror the unaided group with Aided set,
                    // selecting the BC_L aided ids.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_AID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_L_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { MessageBox.Show("DrawSymbolPoint_BoneL:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }

        //--------------Air Binaural--------------
        public void DrawSymbolPoint_Air_Binaural(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // Failures are caught and shown with DrawSymbolPoint_Air_Binaural in the message
            // instead of being rethrown.
            try
            {
                // The status filter means only answered or unanswered responses get a binaural air
                // symbol.
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {

                    // The pen is sized from the grid setting exactly as for the other symbol
                    // kinds.
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // The position uses Freq1 and dBLevel; Freq2 and Intensity2 appear only in the
                    // error text.
                    int point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int point1_pos_y = GetYpos_dB(_point.dBLevel);

                    // Symbol size is 1, 2 or 3 by grid size, before any overview override.
                    int symbolSize = 1;
                    if (_AudiogramGrid_size == 1) symbolSize = 2;
                    if (_AudiogramGrid_size == 2) symbolSize = 3;

                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    // This leaves the caller's Graphics in anti-alias mode after return.
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // The overview flag forces size 10.
                    if (symbolOverview) symbolSize = 10;

                    // The unaided binaural air symbols are selected by status and masking, with
                    // Aided unset.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_UNAID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);

                    // In the aided half, Aided is set and the AC_B aided symbol ids are used;
                    // exactly one of the eight tests matches for an accepted point.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_AID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.AC_B_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { System.Windows.Forms.MessageBox.Show("DrawSymbolPoint_Air_Binaural:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }

        //----------------Bone Binaural--------------------
        public void DrawSymbolPoint_Bone_Binaural(ref Graphics _gcanvas, Color _color, AudioPoint _point, bool symbolOverview)
        {
            // As with the other symbol methods, an exception is reported in a message box, here
            // with DrawSymbolPoint_Bone_Binaural and the point's values.
            try
            {
                // Points with a status other than Heard or NoResponse are skipped without drawing.
                if (_point.Status == AudioPointStatus.NoResponse || _point.Status == AudioPointStatus.Heard)
                {

                    // Pen width is a DPI-corrected 2, 4 or 6 by grid size, plus BoldSymbolFactor.
                    Pen pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(2) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 1) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(4) + BoldSymbolFactor);
                    if (_AudiogramGrid_size == 2) pen = new Pen(_color, GeneralHelper.GetInstance.GetDPICorrectedVal(6) + BoldSymbolFactor);

                    // The binaural bone point is placed by frequency column and dB row, like every
                    // other symbol here.
                    int point1_pos_x = DrawGridX[Conv.FreqToGridIdX(_point.Freq1)];
                    int point1_pos_y = GetYpos_dB(_point.dBLevel);

                    // Grid sizes 1 and 2 give sizes 2 and 3; any other value gives 1.
                    int symbolSize = 1;
                    if (_AudiogramGrid_size == 1) symbolSize = 2;
                    if (_AudiogramGrid_size == 2) symbolSize = 3;

                    pen.StartCap = LineCap.Triangle;
                    pen.EndCap = LineCap.Triangle;
                    _gcanvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // The overview size of 10 replaces the grid-based value.
                    if (symbolOverview) symbolSize = 10;

                    // The unaided binaural bone tests select among the four BC_B unaided ids by
                    // status and masking, with Aided unset.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_UNAID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_UNAID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_UNAID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (!_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);

                    // The aided binaural bone tests complete the eight combinations with the BC_B
                    // aided ids, so each accepted point draws exactly one symbol.
                    if ((_point.Status == AudioPointStatus.Heard) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_AID_HL.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (!_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_AID_HL_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.Heard) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_AID_HL_WITH_MASK.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                    if ((_point.Status == AudioPointStatus.NoResponse) & (_point.MaskingEnabled) & (_point.Aided)) SymbolLib.byId(_css.Symbols[AST.BC_B_AID_HL_WITH_MASK_NOT_HEARD.ToString()], _gcanvas, pen, point1_pos_x, point1_pos_y, symbolSize);
                }
            }
            catch (Exception e) { System.Windows.Forms.MessageBox.Show("DrawSymbolPoint_Bone_Binaural:Err" + _point.Freq1 + "__" + _point.Intensity1 + "__" + _point.Freq2 + "__" + _point.Intensity2 + "__Exception:" + e.ToString()); }
        }
        #endregion

    }
}
