/*
 * Paints a table of hearing-test values from an AudioSession held in SA0, in one of the layouts 1
 * to 5 selected by TableMode (mode 0 draws nothing). LoadAudioSessionData copies per-output points
 * and merged audiograms (left, right, binaural) out of the session into fields. Aided and
 * Conductor choose aided or unaided curves and the air, free-field or insert-phone outputs.
 * OnPaint then lays out a cell grid and draws those fields: DrawStandardTableLoop draws each row
 * in mode 1, and DrawWR1Table or DrawWR2Table draws one grid per ear in modes 2 and 3. Loading
 * runs on Load, on the session's change event once Hook_On_AudioSession_Event is called, and
 * through LoadDataAndRefresh; the Aided and Conductor setters only repaint. Margins, table width
 * and the column counter _i are fields shared by OnPaint and the helpers, so OnPaint sets them
 * before each helper call.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quadetor.Common;

using System.Drawing.Drawing2D;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// A UserControl that draws all its content itself in OnPaint. The two designer child controls
    /// are hidden, and SetLanguage refreshes the caption texts.
    /// </summary>
    public class SpeechTableEngine : UserControl, IMultiLanguage
    {

        #region draw tables in OnPaint()
        /// <summary>
        /// Draws from the point and audiogram fields that LoadAudioSessionData filled. In mode 1 it
        /// also reads the cursor state from SA0, and in modes 4 and 5 it asks SA0 for derived
        /// values while painting, so those calls run on every repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush gBrush = new SolidBrush(_GradiantBackgroundColor);
           
         
            Graphics g = e.Graphics;
            // Text for every layout below is rendered with ClearType grid fitting.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Seven column boundaries give six columns: the row label, then five value columns.
            // Four row boundaries give three rows: left, right, binaural. Modes 4 and 5 reuse the
            // same arrays with their own column and row meanings.
            int[] CellGridX = new int[7];
            int[] CellGridY = new int[4];
            // Row labels in row order, index 0 left, 1 right, 2 binaural. DrawStandardTableLoop
            // picks its label by its row number, so this order must match the row order used
            // there.
            string[] TextCond = new string[3];

            TextCond[0] = this._TextLeft;
            TextCond[1] = this._TextRight;
            TextCond[2] = this._TextBinaural;

            SizeF TextSize;
            // Default sizes. Modes 4 and 5 assign the same values again before using them.
            int RowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20), CondWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(135), HeaderRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(40), TextWidth = 0;
            String s;

            String TextHVZahlen50 = "";

            int TextSizeMax = 0;
            // Finds the widest row label so that the label column fits the current language. For
            // example, widths 30, 36 and 58 give TextSizeMax 58 and, with the 8 pixel pad,
            // CondColumnWidth 66.
            for (int i = 0; i < TextCond.Length; i++)
            {
                TextSize = g.MeasureString(TextCond[i], f1);
                if (TextSize.Width > TextSizeMax) TextSizeMax = (int)TextSize.Width;
            }
            int CondColumnWidth = TextSizeMax + GeneralHelper.GetInstance.GetDPICorrectedVal(8);

            // Any TableMode outside 0 to 5 matches no case, so nothing is drawn. Mode 0 only
            // resets TopMargen.
            switch (TableMode)
            {
                case 0://superdwakliert
                    TopMargen = 0;
                    break;
                case 1:
                    TopMargen = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                    // TopMargen, TableWidth and LeftMargen are fields, so these values stay after
                    // painting, and DrawStandardTableLoop reads LeftMargen. Example, if
                    // GetDPICorrectedVal returned its argument and CondColumnWidth were 66 on a
                    // 564 wide control: TableWidth is 466 and LeftMargen is 49. The grid is then
                    // 49, 115, 195, 275, 355, 435, 515: the label column followed by five 80 pixel
                    // columns.
                    TableWidth = CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(400);
                    LeftMargen = (this.Width - TableWidth) / 2;
                    CellGridX[0] = LeftMargen;
                    CellGridX[1] = LeftMargen + CondColumnWidth;
                    CellGridX[2] = LeftMargen + CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(80);
                    CellGridX[3] = LeftMargen + CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(160);
                    CellGridX[4] = LeftMargen + CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(240);
                    CellGridX[5] = LeftMargen + CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(320);
                    CellGridX[6] = LeftMargen + CondColumnWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(400);

                    // Rows are CellHeight tall. CellGridY[3] equals TopMargen + TableHeight
                    // because TableHeight is three CellHeights.
                    CellGridY[0] = TopMargen;
                    CellGridY[1] = TopMargen + CellHeight;
                    CellGridY[2] = TopMargen + 2 * CellHeight;
                    CellGridY[3] = TopMargen + 3 * CellHeight;


                    // The gradient runs vertically from white at the table top to the layout
                    // colour at its bottom. Only the rectangle's top and height set the colours,
                    // so filling from CellGridX[1] instead of LeftMargen leaves the label column
                    // unfilled without shifting the shading.
                    LinearGradientBrush brush1 = new LinearGradientBrush(new Rectangle(LeftMargen, TopMargen, TableWidth, TableHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);

                    //Horizontalen Gradient unter der PTA, der SRT und dem DS  
                   
                    g.FillRectangle(brush1, CellGridX[1], TopMargen, CellGridX[CellGridX.Length - 1] - CellGridX[1], TableHeight);
                   

                
                    // When the session shows a table cursor, the cell for the current ear row and
                    // curve type is shaded. The curve type picks the column: WR1 unaided gives 2
                    // (the SRT column), WR2 unaided 3 (DS), MCL unaided 4 and UCL unaided 5. Any
                    // other type, aided ones included, leaves y at 0 and shades the label cell.
                    // EarIndex must be 0, 1 or 2, since CellGridY has four entries.
                    if (SA0.ShowTableCursor)
                    {
                        int y = 0;
                        if (SA0.CurveTypeSpeech == CurveType.WR1_UnAided) y = 2;
                        if (SA0.CurveTypeSpeech == CurveType.WR2_UnAided) y = 3;
                        if (SA0.CurveTypeSpeech == CurveType.MCL_UnAided) y = 4;
                        if (SA0.CurveTypeSpeech == CurveType.UCL_UnAided) y = 5;

                        // The shading is filled before the grid lines and values below, so those
                        // are drawn on top of it.
                        g.FillRectangle(this.CursorBoxBrush, CellGridX[y], CellGridY[SA0.EarIndex], CellGridX[y+1] - CellGridX[y], CellGridY[SA0.EarIndex+1] - CellGridY[SA0.EarIndex]);
                      
                    }

                    // Vertical lines start at index 1, so the label column has no left border. The
                    // line at CellGridX[1] separates the labels from the values.
                    for (int i = 1; i < CellGridX.Length; i++) g.DrawLine(BlackTinPen, CellGridX[i], TopMargen, CellGridX[i], TopMargen + TableHeight);

                    TextSize = g.MeasureString(_TextPTA, f1);
                    // Each header is centred in its column, offset by (column width − text width)
                    // / 2, so an 80 wide column and a 36 wide text give 22. Headers sit
                    // GetDPICorrectedVal(15) above the table, inside the top margin set above.
                    g.DrawString(_TextPTA, f1, Brushes.Black, (float)(CellGridX[1]
                                + (CellGridX[2] - CellGridX[1] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));

                    // When the dual speech tab is selected and the first association's material ID
                    // is 25, the SRT column gets a fixed header instead of the translated SRT
                    // text. The values in that column still come from the SRT points.
                    // SpeechTestsAssociation is indexed at 0 and 1 only while that tab is
                    // selected, so it needs two entries then.
                    if (MainForm.GetInstance.RightControl.TabControl.SelectedTab == MainForm.GetInstance.RightControl.TabDualSpeech &&
                        UserSettingsManager.GetInstance.DualSpeechSettings.SpeechTestsAssociation[0].SpeechMaterialID == 25) //ANL
                    {
                        TextSize = g.MeasureString("ANL", f1);
                        g.DrawString("ANL", f1, Brushes.Black, (float)(CellGridX[2]
                               + (CellGridX[3] - CellGridX[2] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));
                    }
                    else
                    {
                        TextSize = g.MeasureString(_TextSRT, f1);
                        g.DrawString(_TextSRT, f1, Brushes.Black, (float)(CellGridX[2]
                               + (CellGridX[3] - CellGridX[2] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));
                    }

                    // The same test on the second association decides the DS column header.
                    if (MainForm.GetInstance.RightControl.TabControl.SelectedTab == MainForm.GetInstance.RightControl.TabDualSpeech &&
                        UserSettingsManager.GetInstance.DualSpeechSettings.SpeechTestsAssociation[1].SpeechMaterialID == 25) //SPIN
                    {
                        TextSize = g.MeasureString("SPIN", f1);
                        g.DrawString("SPIN", f1, Brushes.Black, (float)(CellGridX[3]
                               + (CellGridX[4] - CellGridX[3] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));
                    }
                    else
                    {
                        TextSize = g.MeasureString(_TextDS, f1);
                        g.DrawString(_TextDS, f1, Brushes.Black, (float)(CellGridX[3]
                               + (CellGridX[4] - CellGridX[3] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));
                
                    }

                    TextSize = g.MeasureString(_TextMCL, f1);
                    g.DrawString(_TextMCL, f1, Brushes.Black, (float)(CellGridX[4]
                                + (CellGridX[5] - CellGridX[4] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));

                    TextSize = g.MeasureString(_TextUCL, f1);
                    g.DrawString(_TextUCL, f1, Brushes.Black, (float)(CellGridX[5]
                                + (CellGridX[6] - CellGridX[5] - (int)TextSize.Width) / 2), (float)(TopMargen - GeneralHelper.GetInstance.GetDPICorrectedVal(15)));

                    int Y1stRow = CellGridY[0];
                    int Y2stRow = CellGridY[1];
                    // Top border of the value columns. Each row's bottom border is drawn at the
                    // end of DrawStandardTableLoop, so the three calls below complete the grid.
                    g.DrawLine(BlackTinPen, CellGridX[1], CellGridY[0], CellGridX[CellGridX.Length - 1], CellGridY[0]);
                    
                    // One brush per row, indexed like TextCond: left blue, right red, binaural
                    // black.
                    Brush[] TextColor = new Brush[3];
                    TextColor[0] = Brushes.Blue;
                    TextColor[1] = Brushes.Red;
                    TextColor[2] = Brushes.Black;
                    AudioPoint[] points;
                    // DrawStandardTableLoop reads this array by position: PTA, SRT, DS, MCL, UCL
                    // at indices 0 to 4. The WR1 audiogram is passed separately as a fallback for
                    // the SRT cell.
                    points = new AudioPoint[] { this.PTA_L, this.SRT_WR1_L, this.DSOPT_L, this.MCL_L, this.UCL_L };
                    // TextSize is passed by value and measured again inside, so the value it holds
                    // here does not affect the row.
                    DrawStandardTableLoop(g, points, 0, TextSize, CellGridX, CellGridY, TextColor, TextCond, this.L_WR1);
                   

                    points = new AudioPoint[] { this.PTA_R, this.SRT_WR1_R, this.DSOPT_R, this.MCL_R, this.UCL_R };
                    DrawStandardTableLoop(g, points, 1, TextSize, CellGridX, CellGridY, TextColor, TextCond, this.R_WR1);

                    points = new AudioPoint[] { this.PTA_B, this.SRT_WR1_B, this.DSOPT_B, this.MCL_B, this.UCL_B };
                    DrawStandardTableLoop(g, points, 2, TextSize, CellGridX, CellGridY, TextColor, TextCond, this.B_WR1);

                    break;
                case 2:
                    // Mode 2 draws two WR1 grids side by side, one in each half of the control.
                    // The first starts at 17 and the second just left of the middle. SwapLeftRight
                    // decides which ear takes the left half, and the colour follows the ear: left
                    // blue, right red. TopMargen is set first because both helpers read it.
                    TopMargen = GeneralHelper.GetInstance.GetDPICorrectedVal(15);
                    if (!SwapLeftRight)
                    {
                        DrawWR1Table(g, GeneralHelper.GetInstance.GetDPICorrectedVal(17), 0, PTA_L, L_WR1, MCL_L, UCL_L, Brushes.Blue);
                        DrawWR1Table(g, (this.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(11)), GeneralHelper.GetInstance.GetDPICorrectedVal(1), PTA_R, R_WR1, MCL_R, UCL_R, Brushes.Red);
                    }
                    else
                    {
                        DrawWR1Table(g, GeneralHelper.GetInstance.GetDPICorrectedVal(17), 1, PTA_R, R_WR1, MCL_R, UCL_R, Brushes.Red);
                        DrawWR1Table(g, (this.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(11)), 0, PTA_L, L_WR1, MCL_L, UCL_L, Brushes.Blue);
                    }
                
                    break;
                case 3:
                    // Mode 3 is the WR2 counterpart of mode 2 and also passes each ear's DS
                    // optimum point.
                    TopMargen = GeneralHelper.GetInstance.GetDPICorrectedVal(15);
                    if (!SwapLeftRight)
                    {
                        DrawWR2Table(g, GeneralHelper.GetInstance.GetDPICorrectedVal(17), 0, PTA_L, L_WR2, MCL_L, UCL_L, DSOPT_L, Brushes.Blue);
                        DrawWR2Table(g, (this.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(11)), GeneralHelper.GetInstance.GetDPICorrectedVal(1) , PTA_R, R_WR2, MCL_R, UCL_R, DSOPT_R, Brushes.Red);

                    }
                    else
                    {
                        DrawWR2Table(g, GeneralHelper.GetInstance.GetDPICorrectedVal(17), GeneralHelper.GetInstance.GetDPICorrectedVal(1), PTA_R, R_WR2, MCL_R, UCL_R, DSOPT_R, Brushes.Red);
                        DrawWR2Table(g, (this.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(11)), 0, PTA_L, L_WR2, MCL_L, UCL_L, DSOPT_L, Brushes.Blue);

                    }
                    break;
                case 4:
                    // Mode 4 is a two-row summary (left, right) with four value columns of
                    // CondWidth between two 70 pixel margins. LeftMargen centres a width of
                    // CondColumnWidth + 4 × CondWidth, so the centring follows the row-label width
                    // rather than the drawn grid.
                    TopMargen = 0;
                    RowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    CondWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(135);
                    HeaderRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                    TableWidth = CondColumnWidth + 4 * CondWidth;
                    LeftMargen = (this.Width - TableWidth) / 2;
                    

                    CellGridX[0] = LeftMargen;
                    CellGridX[1] = LeftMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                    CellGridX[2] = CellGridX[1] + CondWidth;
                    CellGridX[3] = CellGridX[2] + CondWidth;
                    CellGridX[4] = CellGridX[3] + CondWidth;
                    CellGridX[5] = CellGridX[4] + CondWidth;
                    CellGridX[6] = CellGridX[5] + GeneralHelper.GetInstance.GetDPICorrectedVal(70);

                    // Row 0 holds the headers, rows 1 and 2 the left and right values, and
                    // CellGridY[3] is the bottom edge.
                    CellGridY[0] = TopMargen;
                    CellGridY[1] = TopMargen + RowHeight;
                    CellGridY[2] = TopMargen + 2 * RowHeight;
                    CellGridY[3] = TopMargen + 3 * RowHeight;

                    // TableWidth is reassigned to the width of the four value columns (4 ×
                    // CondWidth) and keeps that value after painting. HeaderRowHeight is twice
                    // RowHeight, so the gradient and the outline cover both value rows, not the
                    // header row.
                    TableWidth = CellGridX[5] - CellGridX[1];
                    LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);

                    //Horizontalen Gradient unter der PTA, der SRT und dem DS  
                    g.FillRectangle(brush2, CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight);
                   

                    // A gray line between the two value rows and gray dividers between the four
                    // value columns. The black outline drawn next covers the outer edges.
                    g.DrawLine(GrayTinPen, CellGridX[1], CellGridY[2], CellGridX[5], CellGridY[2]);
                    g.DrawLine(GrayTinPen, CellGridX[2], CellGridY[1], CellGridX[2], CellGridY[3]);
                    g.DrawLine(GrayTinPen, CellGridX[3], CellGridY[1], CellGridX[3], CellGridY[3]);
                    g.DrawLine(GrayTinPen, CellGridX[4], CellGridY[1], CellGridX[4], CellGridY[3]);

                    g.DrawRectangle(BlackTinPen, CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight);

                    // Headers are centred in their columns with the offset (CondWidth − text
                    // width) / 2. With CondWidth 135 and a 75 wide text, the text starts 30 pixels
                    // into the column. _Text50HVzahlen goes in column 2 and _TextHVstart in column
                    // 1.
                    TextSize = g.MeasureString(_Text50HVzahlen, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_Text50HVzahlen, f1, Brushes.Black, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    TextSize = g.MeasureString(_TextHVstart, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextHVstart, f1, Brushes.Black, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    TextSize = g.MeasureString(_TextWorterOptimal, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextWorterOptimal, f1, Brushes.Black, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));


                    TextSize = g.MeasureString(_TextDVprocent, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextDVprocent, f1, Brushes.Black, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    // The label is measured with ": " appended but drawn without it. It therefore
                    // ends the width of that suffix plus GetDPICorrectedVal(3) left of
                    // CellGridX[1], which right-aligns the labels against the grid.
                    TextSize = g.MeasureString(_TextLeft + ": ", f1);
                    g.DrawString(_TextLeft, f1, Brushes.Black, (float)(CellGridX[1] - (TextSize.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(3))), (float)CellGridY[1]);

                    TextSize = g.MeasureString(_TextRight + ": ", f1);
                    g.DrawString(_TextRight, f1, Brushes.Black, (float)(CellGridX[1] - (TextSize.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(3))), (float)CellGridY[2]);



                    // A cell is drawn only when its source exists and has data. Left values go in
                    // row 1 in blue, right values in row 2 in red, both 2 pixels below the row
                    // top.
                    if (L_HL != null && L_HL.HasData)
                    {
                        s = SA0.Get_HV_start(L_HL);
                        TextSize = g.MeasureString(s, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }
                    if (R_HL != null && R_HL.HasData)
                    {
                        s = SA0.Get_HV_start(R_HL);
                        TextSize = g.MeasureString(s, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }

                    // CalculateHV_50_from_SpeechAudiogram is called once for the test and again
                    // for the text. A result of 999 leaves the cell empty.
                    if (this.L_WR1 != null && L_WR1.HasData && this.SA0.CalculateHV_50_from_SpeechAudiogram(L_WR1) != 999)
                    {
                        s = SA0.CalculateHV_50_from_SpeechAudiogram(L_WR1) + "dB";
                        TextSize = g.MeasureString(s, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }
                    if (this.R_WR1 != null && R_WR1.HasData && this.SA0.CalculateHV_50_from_SpeechAudiogram(R_WR1) != 999)
                    {
                        s = SA0.CalculateHV_50_from_SpeechAudiogram(R_WR1) + "dB";
                        TextSize = g.MeasureString(s, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }


                    // GetDSOptimal is called again for each use. The cell shows score and level: a
                    // score of 80 and a level of 65 give "80%  65dB". A disabled point leaves the
                    // cell empty.
                    if (this.L_WR2 != null && L_WR2.HasData && SA0.GetDSOptimal(this.L_WR2) != null)
                    {
                        if (SA0.GetDSOptimal(this.L_WR2).Enabled)
                        {
                            s = SA0.GetDSOptimal(this.L_WR2).Score.ToString() + "%  " + SA0.GetDSOptimal(this.L_WR2).dBLevel.ToString() + "dB";


                            TextSize = g.MeasureString(s, f1);
                            TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                            g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                        }
                    }
                    if (this.R_WR2 != null && R_WR2.HasData && SA0.GetDSOptimal(this.R_WR2) != null)
                    {
                        if (SA0.GetDSOptimal(this.R_WR2).Enabled)
                        {
                            s = SA0.GetDSOptimal(this.R_WR2).Score.ToString() + "%  " + SA0.GetDSOptimal(this.R_WR2).dBLevel.ToString() + "dB";

                            TextSize = g.MeasureString(s, f1);
                            TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                            g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                        }
                    }



                    // Column 4 uses the DSOPT points loaded from the WR2 curves, not L_WR2 and
                    // R_WR2 directly. TextHVZahlen50 only holds the text of the current cell.
                    if (this.DSOPT_L != null && DSOPT_L.Enabled)
                    {
                        TextHVZahlen50 = SA0.Get_DV_procent(DSOPT_L);

                        TextSize = g.MeasureString(TextHVZahlen50, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(TextHVZahlen50, f1, Brushes.Blue, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }
                    if (this.DSOPT_R != null && DSOPT_R.Enabled)
                    {
                        TextHVZahlen50 = SA0.Get_DV_procent(DSOPT_R);

                        TextSize = g.MeasureString(TextHVZahlen50, f1);
                        TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                        g.DrawString(TextHVZahlen50, f1, Brushes.Red, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    }
                        
                    break;

                case 5:
                    // Mode 5 builds the same two-row grid as mode 4, with PTA, SRT 50%, ICA and
                    // UCL columns.
                    TopMargen = 0;
                    RowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                    CondWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(135);
                    HeaderRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                    TableWidth = CondColumnWidth + 4 * CondWidth;
                    LeftMargen = (this.Width - TableWidth) / 2;
                    CellGridX[0] = LeftMargen;
                    CellGridX[1] = LeftMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                    CellGridX[2] = CellGridX[1] + CondWidth;
                    CellGridX[3] = CellGridX[2] + CondWidth;
                    CellGridX[4] = CellGridX[3] + CondWidth;
                    CellGridX[5] = CellGridX[4] + CondWidth;
                    CellGridX[6] = CellGridX[5] + GeneralHelper.GetInstance.GetDPICorrectedVal(70);

                    CellGridY[0] = TopMargen;
                    CellGridY[1] = TopMargen + RowHeight;
                    CellGridY[2] = TopMargen + 2 * RowHeight;
                    CellGridY[3] = TopMargen + 3 * RowHeight;

                    TableWidth = CellGridX[5] - CellGridX[1];
                    LinearGradientBrush brush3 = new LinearGradientBrush(new Rectangle(CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);

                    g.FillRectangle(brush3, CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight);

                    g.DrawLine(GrayTinPen, CellGridX[1], CellGridY[2], CellGridX[5], CellGridY[2]);
                    g.DrawLine(GrayTinPen, CellGridX[2], CellGridY[1], CellGridX[2], CellGridY[3]);
                    g.DrawLine(GrayTinPen, CellGridX[3], CellGridY[1], CellGridX[3], CellGridY[3]);
                    g.DrawLine(GrayTinPen, CellGridX[4], CellGridY[1], CellGridX[4], CellGridY[3]);

                    g.DrawRectangle(BlackTinPen, CellGridX[1], CellGridY[1], TableWidth, HeaderRowHeight);
                    // The headers are centred the same way as in mode 4.
                    TextSize = g.MeasureString(_TextPTA, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextPTA, f1, Brushes.Black, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    TextSize = g.MeasureString(_TextSRT50, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextSRT50, f1, Brushes.Black, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    TextSize = g.MeasureString(_TextICA, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextICA, f1, Brushes.Black, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));

                    TextSize = g.MeasureString(_TextUCL, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(_TextUCL, f1, Brushes.Black, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(1)));


                    // The labels are right-aligned as in mode 4, except that the 3 pixel gap is
                    // not passed through GetDPICorrectedVal.
                    TextSize = g.MeasureString(_TextLeft + ": ", f1);
                    g.DrawString(_TextLeft, f1, Brushes.Black, (float)(CellGridX[1] - (TextSize.Width + 3)), (float)CellGridY[1]);

                    TextSize = g.MeasureString(_TextRight + ": ", f1);
                    g.DrawString(_TextRight, f1, Brushes.Black, (float)(CellGridX[1] - (TextSize.Width + 3)), (float)CellGridY[2]);

                    // An empty string is still measured and drawn. DrawString with "" paints
                    // nothing, so the cell stays blank. Each block resets s first so a value from
                    // the previous cell cannot carry over.
                    if (PTA_L != null && PTA_L.Enabled) s = PTA_L.dBLevel.ToString() + "dB"; else s = "";
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    s = "";
                    if (PTA_R != null && PTA_R.Enabled) s = PTA_R.dBLevel.ToString() + "dB"; else s = "";
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[1] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                    s = "";
                    // SRT 50% and ICA come as ready-made strings from the session for any WR1
                    // audiogram that has data.
                    if (this.L_WR1 != null && this.L_WR1.HasData) s = SA0.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(L_WR1);
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    s = "";
                    if (this.R_WR1 != null && this.R_WR1.HasData) s = SA0.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(R_WR1);
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[2] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                    s = "";
                    if (L_WR1 != null && L_WR1.HasData) s = SA0.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(L_WR1);
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    s = "";
                    if (R_WR1 != null && R_WR1.HasData) s = SA0.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(R_WR1);
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[3] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                    s = "";
                    // UCL_L and UCL_R are read without a null check, so they must be non-null
                    // whenever mode 5 paints, which requires LoadAudioSessionData to have run.
                    if (UCL_L.Enabled) s = UCL_L.dBLevel.ToString() + "dB";
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Blue, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                    s = "";
                    if (UCL_R.Enabled) s = UCL_R.dBLevel.ToString() + "dB";
                    TextSize = g.MeasureString(s, f1);
                    TextWidth = (int)(CondWidth - TextSize.Width) / 2;
                    g.DrawString(s, f1, Brushes.Red, (float)(CellGridX[4] + TextWidth), (float)(CellGridY[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                    break;
            }
        }


        /// <summary>
        /// Draws row i (0 left, 1 right, 2 binaural) of the mode 1 grid, in this order: label, PTA,
        /// SRT with sub-values, DS with sub-values, MCL, UCL, then the row's bottom border. It uses
        /// the grid arrays built in OnPaint and the LeftMargen field. i must be 0 to 2.
        /// </summary>
        private void DrawStandardTableLoop(Graphics g, AudioPoint[] points, int i, SizeF TextSize, int[] CellGridX,
            int[] CellGridY, Brush[] TextColor, String[] TextCond, SpeechAudiogram WR1)
        {

            // The array must hold at least five points in the order PTA, SRT, DS, MCL, UCL. Any of
            // them may be null except MCL and UCL.
            AudioPoint PTA = points[0];
            AudioPoint SRT = points[1];
            AudioPoint DS = points[2];
            AudioPoint MCL = points[3];
            AudioPoint UCL = points[4];

            TextSize = g.MeasureString(TextCond[i], f1);
            // The label sits at LeftMargen + 3 and is centred vertically: row top + (row height −
            // text height) / 2. A 36 pixel row and 16 pixel text put it 10 below the row top.
            g.DrawString(TextCond[i], f1, Brushes.Black, (float)(LeftMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)), (((float)CellGridY[i] + ((float)CellGridY[i + 1] - (float)CellGridY[i] - TextSize.Height) / 2)));

            int TextWidth;
            // A point with status Init counts as not measured, so a null, disabled or Init point
            // leaves the PTA cell blank.
            if ((PTA != null) && PTA.Enabled && PTA.Status != AudioPointStatus.Init)
            {
                TextSize = g.MeasureString(PTA.dBLevel.ToString() + "dB", f1);
                TextWidth = CellGridX[1] + ((CellGridX[2] - CellGridX[1]) - (int)TextSize.Width) / 2;
                g.DrawString(PTA.dBLevel.ToString() + "dB", f1, TextColor[i], (float)TextWidth, ((float)CellGridY[i] + ((float)CellGridY[i + 1] - (float)CellGridY[i] - TextSize.Height) / 2));
            }
            else
            {
                // The else branch measures a space but draws an empty string, which paints
                // nothing.
                TextSize = g.MeasureString(" ", f1);
                TextWidth = CellGridX[1] + ((CellGridX[2] - CellGridX[1]) - (int)TextSize.Width) / 2;
                g.DrawString("", f1, TextColor[i], (float)TextWidth, ((float)CellGridY[i] + ((float)CellGridY[i + 1] - (float)CellGridY[i] - TextSize.Height) / 2));
            }
            // The SRT cell is split. A gray rule 18 pixels below the row top separates the main
            // value from a lower strip. A gray vertical at the cell's midpoint splits that strip
            // into a left part (score or level difference) and a right part (masking level).
            g.DrawLine(GrayTinPen, CellGridX[2] + GeneralHelper.GetInstance.GetDPICorrectedVal(1), CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(18), CellGridX[3] - 1, CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
            g.DrawLine(GrayTinPen, CellGridX[2] + (CellGridX[3] - CellGridX[2]) / 2, CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(19), CellGridX[2] + (CellGridX[3] - CellGridX[2]) / 2, CellGridY[i + 1] - GeneralHelper.GetInstance.GetDPICorrectedVal(1));

            //SRT
            int m;
            List<AudioPoint> listWR1;
            // SRT.Parent is dereferenced here, so a non-null SRT point must have a parent.
            if (SRT != null && SRT.Parent.HasData && SRT.Status != AudioPointStatus.Init)
            {

                TextSize = g.MeasureString(SRT.dBLevel.ToString() + "dB", f1);
                TextWidth = CellGridX[2] + ((CellGridX[3] - CellGridX[2]) - (int)TextSize.Width) / 2;
                g.DrawString(SRT.dBLevel.ToString() + "dB", f1, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                try
                {
                    // With SpecialConfig 45 the lower-left sub-cell stays empty. Otherwise, a
                    // parent whose SpeechMaterialID is 25 shows dBLevel − MaskingLevel (65 and 50
                    // give "15 dB"), and any other material shows the score as a percentage. The
                    // cast assumes the parent is a SpeechAudiogram. Any exception here skips only
                    // these sub-values, and the row keeps drawing.
                    if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig != 45)
                    {
                        if (((SpeechAudiogram)SRT.Parent).SpeechMaterial.SpeechMaterialID == 25)
                        {
                            m = SRT.dBLevel - SRT.MaskingLevel;

                            TextSize = g.MeasureString((m).ToString() + " dB", smallfont);
                            // The text is centred in the left half of the cell: cell left + (half
                            // width − text width) / 2.
                            TextWidth = CellGridX[2] + (((CellGridX[3] - CellGridX[2]) / 2) - (int)TextSize.Width) / 2;
                            g.DrawString((m).ToString() + " dB", smallfont, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(20)));
                        }
                        else
                        {
                            TextSize = g.MeasureString(SRT.Score.ToString() + "%", smallfont);
                            TextWidth = CellGridX[2] + (((CellGridX[3] - CellGridX[2]) / 2) - (int)TextSize.Width) / 2;
                            g.DrawString(SRT.Score.ToString() + "%", smallfont, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(20)));
                        }
                    }
                }
                catch (Exception)
                {

                }
                

                // The masking level goes in the right half: cell left + half width + (half width −
                // text width) / 2. An 80 wide cell and a 24 wide text give cell left + 40 + 8.
                if (SRT.MaskingEnabled)
                {
                    TextSize = g.MeasureString(SRT.MaskingLevel.ToString() + "dB", smallfont);
                    TextWidth = CellGridX[2] + (CellGridX[3] - CellGridX[2]) / 2 + (((CellGridX[3] - CellGridX[2]) / 2) - (int)TextSize.Width) / 2;
                    g.DrawString(SRT.MaskingLevel.ToString() + "dB", smallfont, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(20)));
                }

            }
            else
            {

                // Fallback when there is no usable SRT point. The first WR1 curve point whose
                // status is not Init supplies the main SRT value, and no sub-values are drawn. Any
                // exception while walking the curve is caught, and the row continues with DS.
                try
                {
                    if (WR1 != null)
                    {
                        listWR1 = WR1.Curve;
                        foreach (AudioPoint tmp in listWR1)
                        {
                            if (tmp.Status != AudioPointStatus.Init)
                            {
                                TextSize = g.MeasureString(tmp.dBLevel.ToString() + "dB", f1);
                                TextWidth = CellGridX[2] + ((CellGridX[3] - CellGridX[2]) - (int)TextSize.Width) / 2;
                                g.DrawString(tmp.dBLevel.ToString() + "dB", f1, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
                


            }

            // The DS cell is split the same way as the SRT cell.
            g.DrawLine(GrayTinPen, CellGridX[3] + GeneralHelper.GetInstance.GetDPICorrectedVal(1), CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(18), CellGridX[4] - GeneralHelper.GetInstance.GetDPICorrectedVal(1), CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
            g.DrawLine(GrayTinPen, CellGridX[3] + (CellGridX[4] - CellGridX[3]) / 2, CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(19), CellGridX[3] + (CellGridX[4] - CellGridX[3]) / 2, CellGridY[i + 1] - GeneralHelper.GetInstance.GetDPICorrectedVal(1));

            //DS
            if (DS != null)
            {
                // DS is drawn only when it is enabled, not Init, and its parent has data. The
                // score is the main value, the level goes in the lower-left part and the masking
                // level in the lower-right part.
                if (DS.Enabled && DS.Parent.HasData && (DS.Status != AudioPointStatus.Init))
                {
                    TextSize = g.MeasureString(DS.Score.ToString() + "%", f1);
                    TextWidth = CellGridX[3] + ((CellGridX[4] - CellGridX[3]) - (int)TextSize.Width) / 2;
                    g.DrawString(DS.Score.ToString() + "%", f1, TextColor[i], (float)TextWidth, ((float)CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

                    TextSize = g.MeasureString(DS.dBLevel.ToString() + "dB", smallfont);
                    TextWidth = CellGridX[3] + (((CellGridX[4] - CellGridX[3]) / 2) - (int)TextSize.Width) / 2;
                    g.DrawString(DS.dBLevel.ToString() + "dB", smallfont, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(20)));

                    if (DS.MaskingEnabled)
                    {
                        TextSize = g.MeasureString(DS.MaskingLevel.ToString() + "dB", smallfont);
                        TextWidth = CellGridX[3] + (CellGridX[4] - CellGridX[3]) / 2 + (((CellGridX[4] - CellGridX[3]) / 2) - (int)TextSize.Width) / 2;
                        g.DrawString(DS.MaskingLevel.ToString() + "dB", smallfont, TextColor[i], (float)TextWidth, (float)(CellGridY[i] + GeneralHelper.GetInstance.GetDPICorrectedVal(20)));
                    }
                }
            }
            //MCL, UCL
            if (MCL.Enabled && (MCL.Status != AudioPointStatus.Init))
            {
                TextSize = g.MeasureString(MCL.dBLevel.ToString() + "dB", f1);
                TextWidth = CellGridX[4] + ((CellGridX[5] - CellGridX[4]) - (int)TextSize.Width) / 2;
                g.DrawString(MCL.dBLevel.ToString() + "dB", f1, TextColor[i], (float)TextWidth, (float)CellGridY[i] + ((float)CellGridY[i + 1] - (float)CellGridY[i] - TextSize.Height) / 2);
            }

            if (UCL.Enabled && (UCL.Status != AudioPointStatus.Init))
            {
                TextSize = g.MeasureString(UCL.dBLevel.ToString() + "dB", f1);
                TextWidth = CellGridX[5] + ((CellGridX[6] - CellGridX[5]) - (int)TextSize.Width) / 2;
                g.DrawString(UCL.dBLevel.ToString() + "dB", f1, TextColor[i], (float)TextWidth, (float)CellGridY[i] + ((float)CellGridY[i + 1] - (float)CellGridY[i] - TextSize.Height) / 2);
            }
            // Bottom border of this row across the value columns. Together with the top border
            // drawn in OnPaint, this closes each row.
            g.DrawLine(BlackTinPen, CellGridX[1], CellGridY[i + 1], CellGridX[CellGridX.Length - 1], CellGridY[i + 1]);
        }

        /// <summary>
        /// Draws one ear's WR1 grid in the half of the control starting at _leftStart. It shows a
        /// title, then a 12 column by 3 row grid of each point's level, score and masking with the
        /// SRT 50 column highlighted, then a four-cell strip with PTA, MCL, UCL and SRT. It reads
        /// TopMargen and LeftMargen from fields, so OnPaint sets TopMargen first, and it resets and
        /// advances the shared _i counter.
        /// </summary>
        private void DrawWR1Table(Graphics g, Int32 _leftStart, Int32 Ear, AudioPoint PTA, SpeechAudiogram WR1, AudioPoint MCL, AudioPoint UCL, Brush TextColor)
        {
            AudioPoint SRT = null;
            // RowHeight is used as the width of each of the 12 columns. HeaderRowHeight is the
            // height of each of the 3 rows.
            int RowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(25), HeaderRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
            int TableWidth = RowHeight * 12, TableHeight = HeaderRowHeight * 3;
            int LeftStart1 = GeneralHelper.GetInstance.GetDPICorrectedVal(34);
            int _leftStartBack = _leftStart;
            // Centres the grid plus its 34 pixel caption gutter within half the control width.
            // Example with unscaled values on an 800 wide control: the half width is 400 and grid
            // plus gutter is 334, so 33 is added and a start of 17 becomes 50, putting the grid at
            // 84. On a narrower control the amount added is negative.
            _leftStart = _leftStartBack + (((this.Width / 2) - (TableWidth + LeftStart1)) / 2);
           
            // The title is drawn at y 0, above the grid, which starts at TopMargen.
            g.DrawString(this._TextWR1 + " " + this._TextTest + ":", f1, Brushes.Black, (float)(_leftStart + LeftStart1), 0);
            LinearGradientBrush brush1 = new LinearGradientBrush(new Rectangle(this.LeftMargen, this.TopMargen, TableWidth, TableHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);
            g.FillRectangle(brush1, _leftStart + LeftStart1, TopMargen, TableWidth, TableHeight);

            // Stores the grid's left edge in TableLeft. In modes 2 and 3 the second call
            // overwrites the value from the first.
            TableLeft = _leftStart + LeftStart1;

            // Twelve verticals, one at each column's left edge. The right edge comes from the
            // outline drawn after the loop.
            for (int i = 0; i < 12; i++) g.DrawLine(GrayTinPen, i * RowHeight + _leftStart + LeftStart1, TopMargen, i * RowHeight + _leftStart + LeftStart1, TopMargen + TableHeight);

            // A line at each row's top, with the row captions (level, percent, mask) written in
            // the gutter left of the grid.
            for (int i = 0; i < 3; i++)
            {
                g.DrawLine(GrayTinPen, _leftStart + LeftStart1, HeaderRowHeight * i + TopMargen, TableWidth + _leftStart + LeftStart1, HeaderRowHeight * i + TopMargen);
                if (i == 0) g.DrawString("  dB", smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                if (i == 1) g.DrawString("   %", smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                if (i == 2) g.DrawString(this._TextMask, smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
            }

            g.DrawRectangle(BlackTinPen, _leftStart + LeftStart1, TopMargen, TableWidth, TableHeight);


            // SRT is the point GetSRT50 picks from this same audiogram. Its level decides which
            // column is highlighted and fills the SRT cell of the strip.
            if (WR1 != null && WR1.HasData)
            {
                SRT = this.SA0.GetSRT50(WR1);
                List<AudioPoint> WR1List = WR1.Curve;


                // _i is the column index for the next point and starts at the left edge for each
                // grid.
                _i = 0;
                foreach (AudioPoint tmpPoint in WR1List)
                {
                    if (tmpPoint.Status != AudioPointStatus.Init)
                    {
                        if (SRT != null)
                        {
                            // Every point whose level equals the SRT level is highlighted, so two
                            // points with the same level are both shaded. Each fill is inset by 1
                            // pixel so the grid lines stay visible.
                            if (SRT.dBLevel == tmpPoint.dBLevel) //Bei Markierung des SRT-Level einen Background einfaerben
                            {
                                g.FillRectangle(this.CursorBoxBrush, _i * RowHeight + _leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(1) + LeftStart1, TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(1), RowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1), HeaderRowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                                g.FillRectangle(this.CursorBoxBrush, _i * RowHeight + _leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(1) + LeftStart1, TopMargen + HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(1), RowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1), HeaderRowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                                g.FillRectangle(this.CursorBoxBrush, _i * RowHeight + _leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(1) + LeftStart1, TopMargen + 2 * HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(1), RowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1), HeaderRowHeight - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                            }
                        }
                        // Level and score are written only for enabled points. Masking is written
                        // separately, so a disabled point with masking shows only its masking
                        // value.
                        if (tmpPoint.Enabled)
                        {
                            g.DrawString(tmpPoint.dBLevel.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                            g.DrawString(tmpPoint.Score.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                        }

                        if (tmpPoint.MaskingEnabled)
                        {
                            g.DrawString(tmpPoint.MaskingLevel.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + 2 * HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                        }
                    }

                    // The non-short-circuit | reads both flags. A point moves to the next column
                    // when either flag is set, even if its status is Init and nothing was drawn,
                    // so Init points can leave blank columns. Points with neither flag take no
                    // column. The grid has room for 12 columns.
                    if (tmpPoint.Enabled | tmpPoint.MaskingEnabled) _i++;

                }
            }

            // From here _leftStart is the grid's own left edge, which the summary strip uses.
            _leftStart = _leftStart + LeftStart1;
            int ThirdRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
            // The strip's top is fixed, not relative to TopMargen. With TopMargen 15 and a 60 high
            // grid it starts 9 pixels below the grid, and its 20 pixel height ends it at 104,
            // inside the 112 height that TableMode sets for modes 2 and 3.
            int TableHeight3Row = GeneralHelper.GetInstance.GetDPICorrectedVal(84);
            // Four equal cells, 300 / 4 = 75 each with unscaled values.
            int w = (int)(TableWidth / 4);
            LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(this.LeftMargen, TableHeight3Row, TableWidth, ThirdRowHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);
            g.FillRectangle(brush2, _leftStart, TableHeight3Row, TableWidth, ThirdRowHeight);

            g.DrawLine(Pens.Black, _leftStart, TableHeight3Row, _leftStart + TableWidth, TableHeight3Row);


            for (int i = 0; i <= 4; i++) g.DrawLine(Pens.Black, _leftStart + i * w, TableHeight3Row, _leftStart + i * w, TableHeight3Row + ThirdRowHeight);
            g.DrawLine(Pens.Black, _leftStart, TableHeight3Row + ThirdRowHeight, _leftStart + TableWidth, TableHeight3Row + ThirdRowHeight);


            g.DrawString(this._TextPTA, f3, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextMCL, f3, Brushes.Black, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextUCL, f3, Brushes.Black, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextSRT, f3, Brushes.Black, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            // Each value is drawn 30 pixels further right than its cell's caption, to the right of
            // the caption.
            int distance = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
            if (PTA != null && PTA.Enabled) g.DrawString(PTA.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));


            // MCL and UCL are read without a null check, so they must be non-null. A disabled
            // point leaves its cell blank.
            if (MCL.Enabled) g.DrawString(MCL.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)+ distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            if (UCL.Enabled) g.DrawString(UCL.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)+ distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            // The SRT cell shows the GetSRT50 point. When the audiogram has no data SRT stays
            // null, and the cell is blank.
            if (SRT != null && SRT.Status != AudioPointStatus.Init) g.DrawString(SRT.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)+ distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
        }


      



        /// <summary>
        /// Same layout as DrawWR1Table, drawn for the WR2 curve. It has no SRT highlight, writes
        /// the literal "Mask" caption instead of _TextMask, and shows the level of DS_OPT in the
        /// fourth strip cell under the DS caption.
        /// </summary>
        private void DrawWR2Table(Graphics g, Int32 _leftStart, Int32 Ear, AudioPoint PTA, SpeechAudiogram WR2, AudioPoint MCL, AudioPoint UCL, AudioPoint DS_OPT, Brush TextColor)
        {

            int RowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(25), HeaderRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
            int TableWidth = RowHeight * 12, TableHeight = HeaderRowHeight * 3;
            int LeftStart1 = GeneralHelper.GetInstance.GetDPICorrectedVal(34);
            int _leftStartBack = _leftStart;
            _leftStart = _leftStartBack + ((this.Width / 2 - (TableWidth + LeftStart1)) / 2);

            g.DrawString(this._TextWR2 + " " + this._TextTest + ":", f1, Brushes.Black, (float)(_leftStart + LeftStart1), 0);
            LinearGradientBrush brush1 = new LinearGradientBrush(new Rectangle(this.LeftMargen, TopMargen, TableWidth, TableHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);
            g.FillRectangle(brush1, _leftStart + LeftStart1, TopMargen, TableWidth, TableHeight);

            TableLeft = _leftStart + LeftStart1;
            for (int i = 0; i < 12; i++) g.DrawLine(GrayTinPen, i * RowHeight + _leftStart + LeftStart1, TopMargen, i * RowHeight + _leftStart + LeftStart1, TopMargen + TableHeight);

            for (int i = 0; i < 3; i++)
            {
                g.DrawLine(GrayTinPen, _leftStart + LeftStart1, HeaderRowHeight * i + TopMargen, TableWidth + _leftStart + LeftStart1, HeaderRowHeight * i + TopMargen);
                if (i == 0) g.DrawString("  dB", smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                if (i == 1) g.DrawString("   %", smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                if (i == 2) g.DrawString("Mask", smallfont, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(HeaderRowHeight * i + TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
            }

            g.DrawRectangle(BlackTinPen, _leftStart + LeftStart1, TopMargen, TableWidth, TableHeight);

            List<AudioPoint> WR2List;
            if (WR2 != null && WR2.HasData)
            {
                WR2List = WR2.Curve;
                // The column counter is reset for this grid, as in DrawWR1Table.
                _i = 0;

                foreach (AudioPoint tmpPoint in WR2List)
                {
                    if (tmpPoint.Status != AudioPointStatus.Init)
                    {
                        if (tmpPoint.Enabled)
                        {
                            g.DrawString(tmpPoint.dBLevel.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                            g.DrawString(tmpPoint.Score.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                        }

                        if (tmpPoint.MaskingEnabled) g.DrawString(tmpPoint.MaskingLevel.ToString(), smallfont, TextColor, (float)(_i * RowHeight + _leftStart + LeftStart1 + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), (float)(TopMargen + 2 * HeaderRowHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(3)));
                    }
                    // The same column rule as in DrawWR1Table: either flag moves to the next
                    // column, even for points that were not drawn.
                    if (tmpPoint.Enabled | tmpPoint.MaskingEnabled) _i++;

                }
            }
            _leftStart = _leftStart + LeftStart1;

            int ThirdRowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
            int TableHeight3Row = GeneralHelper.GetInstance.GetDPICorrectedVal(84);
            int w = (int)(TableWidth / 4);
            LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(this.LeftMargen, TableHeight3Row, TableWidth, ThirdRowHeight), Color.White, this._GradiantBackgroundColor, LinearGradientMode.Vertical);
            g.FillRectangle(brush2, _leftStart, TableHeight3Row, TableWidth, ThirdRowHeight);
            g.DrawLine(Pens.Black, _leftStart, TableHeight3Row, _leftStart + TableWidth, TableHeight3Row);


            for (int i = 0; i <= 4; i++) g.DrawLine(Pens.Black, _leftStart + i * w, TableHeight3Row, _leftStart + i * w, TableHeight3Row + ThirdRowHeight);
            g.DrawLine(Pens.Black, _leftStart, TableHeight3Row + ThirdRowHeight, _leftStart + TableWidth, TableHeight3Row + ThirdRowHeight);


            g.DrawString(this._TextPTA, f3, Brushes.Black, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextMCL, f3, Brushes.Black, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextUCL, f3, Brushes.Black, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            g.DrawString(this._TextDS, f3, Brushes.Black, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2)), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            int distance = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
            // Here every strip value also requires a status other than Init. UCL is null-checked
            // and MCL is not, so MCL must be non-null.
            if (PTA != null && PTA.Enabled && PTA.Status != AudioPointStatus.Init) g.DrawString(PTA.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            if (MCL.Enabled && MCL.Status != AudioPointStatus.Init) g.DrawString(MCL.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            if ((UCL != null) && UCL.Enabled && UCL.Status != AudioPointStatus.Init) g.DrawString(UCL.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + 2 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));

            if (DS_OPT != null && DS_OPT.Enabled && DS_OPT.Status != AudioPointStatus.Init) g.DrawString(DS_OPT.dBLevel.ToString() + "dB", f1, TextColor, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));
            else g.DrawString("", f1, TextColor, (float)(_leftStart + 3 * w + GeneralHelper.GetInstance.GetDPICorrectedVal(2) + distance), ((float)TableHeight3Row + GeneralHelper.GetInstance.GetDPICorrectedVal(2)));


        }


        #endregion draw tables in OnPaint()
        #region class variables

        private int Mycount = 0;

        //Current Audiosession
        AudioSession _SA0 = new AudioSession();

        //Language      
        string _TextLeft = "Left";
        /// <summary>
        /// Default captions, used until SetLanguage replaces them from LanguageManager, which
        /// happens on Load.
        /// </summary>
        string _TextRight = "Right";
        string _TextWR1 = "WR1";
        string _TextWR2 = "WR2";
        string _TextSRT = "SRT";
        string _TextDS = "DS";
        string _TextUCL = "UCL";
        string _TextMCL = "MCL";
        string _TextPTA = "PTA";
        string _TextWorterOptimal = "Wörter Optimal";
        string _Text50HVzahlen = "50% HV zahlen";
        string _TextBinaural = "Binaural";
        string _TextMask = "Mask";
        string _TextHVstart = "≈HV Start";
        string _TextDVprocent = "DV % [Wörter]";
        string _TextSRT50 = "SRT 50%";
        string _TextICA = "ICA";
        string _TextTest = "Test";

        //Schriften
        Font smallfont = new Font("Arial", 8, FontStyle.Regular);
        /// <summary>
        /// f1 is the bold font for headers and main values, smallfont is used for sub-values and
        /// grid cells, and f3 is the regular font for the strip captions.
        /// </summary>
        Font f1 = new Font("Arial", 10, FontStyle.Bold);
        Font f2 = new Font("Arial", 12, FontStyle.Bold);
        Font f3 = new Font("Arial", 10, FontStyle.Regular);
        /// <summary>
        /// The brush for the cursor and the SRT highlight is partly transparent (alpha 80 of 255),
        /// so lines and text drawn over it stay readable.
        /// </summary>
        SolidBrush CursorBoxBrush = new SolidBrush(Color.FromArgb(80, 156, 240, 148));

        /// <summary>
        /// Reset at the start of each point loop in DrawWR1Table and DrawWR2Table, so it only lives
        /// for one grid.
        /// </summary>
        int _i = 0; //used in drawing functions

        //Pens
        Pen BlackTinPen = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        /// <summary>
        /// Pens are created once with widths passed through GetDPICorrectedVal: gray for inner
        /// lines, black for outlines.
        /// </summary>
        Pen GrayTinPen = new Pen(Brushes.LightGray, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        Pen GrayFedPen = new Pen(Brushes.Gray, GeneralHelper.GetInstance.GetDPICorrectedVal(3));
        Pen OrangeTinPen = new Pen(Brushes.Orange, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        Pen GrayGraphPen = new Pen(Brushes.LightGray, GeneralHelper.GetInstance.GetDPICorrectedVal(2));


        /// <summary>
        /// Read once when the control is constructed. Color is a value type, so later changes to
        /// the layout setting do not reach this instance.
        /// </summary>
        Color _GradiantBackgroundColor = UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor;

        /// <summary>
        /// Row height for mode 1. TableHeight is three of these.
        /// </summary>
        int CellHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(36);
        int TableHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(36) * 3;//3 Zeilen
        /// <summary>
        /// Starting values only: OnPaint overwrites TableWidth, LeftMargen and TopMargen per mode
        /// before the helpers read them.
        /// </summary>
        int TableWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(500);
        int LeftMargen = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
        int TopMargen = GeneralHelper.GetInstance.GetDPICorrectedVal(15);
        int TableLeft;


        /// <summary>
        /// Modes 4 and 5 are also handled by OnPaint and by the TableMode setter.
        /// </summary>
        int _TableMode = 1; //0=Dwakliert,1=massstab,2=wr1,3=wr2

        /// <summary>
        /// Inside DrawStandardTableLoop, DrawWR1Table and DrawWR2Table, parameters named WR1, MCL
        /// or UCL hide these constants.
        /// </summary>
        const int WR1 = 0, WR2 = 1, MCL = 2, UCL = 3, LEFT_EAR = 0, RIGHT_EAR = 1, UNAID = 0, AID = 1, AIR = 0, FreeField = 1, InsertPhone = 2, Bone = 3;
        private bool _SwapLeftRight;
        private bool _Show_CursorBox;
        private bool _dualChannelSpeech = false;
        #endregion class variables

        #region public properties
       
        /// <summary>
        /// Read only by modes 2 and 3. Setting it does not repaint.
        /// </summary>
        public bool SwapLeftRight
        {
            get { return _SwapLeftRight; }
            set { _SwapLeftRight = value; }
        }
        /// <summary>
        /// Only stored. The cursor in mode 1 follows SA0.ShowTableCursor, not this property.
        /// </summary>
        public bool Show_CursorBox
        {
            get { return _Show_CursorBox; }
            set { _Show_CursorBox = value; }
        }

        //Table Properties
        [DefaultValue(1)]
        public Int32 TableMode
        {
            get
            {
                return _TableMode;
            }
            // Resizes the control to fit the chosen layout. Values outside 0 to 5 keep the current
            // height. Setting the mode neither reloads data nor calls Refresh.
            set
            {
                _TableMode = value;
                if (_TableMode == 0) this.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(19);
                if (_TableMode == 1) this.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(154);
                if (_TableMode == 2 || _TableMode == 3) this.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(112);
                if (_TableMode == 4 || _TableMode == 5) this.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(62);
            }
        }

        //Audiosession
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AudioSession SA0
        {
            get { return _SA0; }
            // Replacing the session neither reloads data nor moves the event subscription, which
            // stays on the previous session.
            set { _SA0 = value; }
        }
        /// <summary>
        /// Filled by LoadAudioSessionData and null until the first load.
        /// </summary>
        AudioPoint MCL_L = null, MCL_R = null, MCL_B = null,
            UCL_L = null, UCL_R = null, UCL_B = null;


        /// <summary>
        /// Chooses channel 2 instead of 1 on the next LoadAudioSessionData call. Setting it alone
        /// neither reloads nor repaints.
        /// </summary>
        public bool DualChannelSpeech
        {
            get { return _dualChannelSpeech; }
            set { _dualChannelSpeech = value; }
        }


        #endregion public properties
        #region public methods
        /// <summary>
        /// Subscribes to whichever session SA0 holds now. Each call adds another subscription, so
        /// two calls reload twice per change.
        /// </summary>
        public void Hook_On_AudioSession_Event()
        {
            SA0.OnAudioSessionChanged += new EventHandler<AudioSessionChangedEventArgs>(SA0_OnSpeechAudiogramChange);
        }
        public void Hook_Off_AudioSession_Event()
        {
            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            SA0.OnAudioSessionChanged -= new EventHandler<AudioSessionChangedEventArgs>(SA0_OnSpeechAudiogramChange);
        }


        bool _aided = false;
        public bool Aided
        {
            get { return _aided; }
            // Repaints with the previously loaded points. The new aided state takes effect on the
            // next LoadAudioSessionData call, such as LoadDataAndRefresh.
            set
            {
                _aided = value;
                this.Refresh();
            }

        }

        int _conductor = 0;
        public int Conductor
        {
            get { return _conductor; }
            // Like Aided, this only repaints. LoadAudioSessionData maps 1 and 2 to their output
            // sets and uses the air outputs for any other value.
            set
            {
                _conductor = value;
                this.Refresh();
            }

        }
        #endregion public methods
        #region event handling
        private void SA0_OnSpeechAudiogramChange(object sender, EventArgs e)
        {
            // Reloads with the current Aided and Conductor values, then repaints at once through
            // Refresh.
            this.LoadAudioSessionData(_aided, _conductor);
            this.Refresh();

        }

        /// <summary>
        /// Call this after changing Aided, Conductor, DualChannelSpeech or SA0 so that the table
        /// shows the new data.
        /// </summary>
        public void LoadDataAndRefresh()
        {
            this.LoadAudioSessionData(_aided, _conductor);
            this.Refresh();
        }

        private void SpeechTableEngine_Load(object sender, EventArgs e)
        {
            // Captions are set before the first load. This handler does not call Refresh itself.
            this.SetLanguage();
            this.LoadAudioSessionData(_aided, _conductor);
        }


        public SpeechTableEngine()
        {
            // Only builds the hidden designer controls. No data is loaded until Load or an
            // explicit load call.
            InitializeComponent();
        }

        /// <summary>
        /// Copies values out of SA0 into the fields OnPaint draws. For each of left, right and
        /// binaural it fetches the PTA, the SRT points of WR1 and WR2, the DS optimum from WR2,
        /// MCL, UCL, and the merged HL, WR1 and WR2 audiograms. aided chooses Aided or UnAided
        /// curve types, and conductor chooses the output set.
        /// </summary>
        private void LoadAudioSessionData(bool aided, Int32 conductor)
        {
            SignalOutput output1 = SignalOutput.AirConductorLeft;
            SignalOutput output2 = SignalOutput.AirConductorRight;
            SignalOutput output3 = SignalOutput.AirConductorBinaural;

            // The same channel number is passed to every lookup below.
            int channel = _dualChannelSpeech ? 2 : 1;

            //0 Air, 1 FF, 2 InsertPhone
            switch (conductor)
            {
                // Value 1 selects free-field outputs and value 2 insert-phone outputs. Any other
                // value keeps the air outputs set above.
                case 1:
                    output1 = SignalOutput.FreeFieldLeft;
                    output2 = SignalOutput.FreeFieldRight;
                    output3 = SignalOutput.FreeFieldBinaural;
                    break;
                case 2:
                    output1 = SignalOutput.InsertPhoneLeft;
                    output2 = SignalOutput.InsertPhoneRight;
                    output3 = SignalOutput.InsertPhoneBinaural;
                    break;
            }

            // The two branches differ only in the curve types they pass, so a change to one branch
            // usually needs the same change in the other.
            if (aided)
            {
                //PTA            
                this.PTA_L = this.SA0.Get_PTA(output1, CurveType.HL_Aided, channel);
                this.PTA_R = this.SA0.Get_PTA(output2, CurveType.HL_Aided, channel);
                this.PTA_B = this.SA0.Get_PTA(output3, CurveType.HL_Aided, channel);

                //SRT
                if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 45)
                {
                    // With SpecialConfig 45 the WR1 SRT is the first point with data instead of
                    // the GetSRT50 point. DrawStandardTableLoop also leaves out the SRT sub-values
                    // under this setting.
                    SRT_WR1_L = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output1, CurveType.WR1_Aided, channel));
                    SRT_WR1_R = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output2, CurveType.WR1_Aided, channel));
                    SRT_WR1_B = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output3, CurveType.WR1_Aided, channel));
                }
                else
                {
                    SRT_WR1_L = SA0.GetSRT50(SA0.GetSpeechAudiogram(output1, CurveType.WR1_Aided, channel));//Liest SRT-SL/W1WR aus
                    SRT_WR1_R = SA0.GetSRT50(SA0.GetSpeechAudiogram(output2, CurveType.WR1_Aided, channel));//Liest SRT-SL/W1WR aus
                    SRT_WR1_B = SA0.GetSRT50(SA0.GetSpeechAudiogram(output3, CurveType.WR1_Aided, channel));//Liest SRT-SL/W1WR aus
                }

                SRT_WR2_L = SA0.GetSRT50(SA0.GetSpeechAudiogram(output1, CurveType.WR2_Aided, channel));
                SRT_WR2_R = SA0.GetSRT50(SA0.GetSpeechAudiogram(output2, CurveType.WR2_Aided, channel));
                SRT_WR2_B = SA0.GetSRT50(SA0.GetSpeechAudiogram(output3, CurveType.WR2_Aided, channel));
                //DS
                DSOPT_L = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output1, CurveType.WR2_Aided, channel));
                DSOPT_R = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output2, CurveType.WR2_Aided, channel));
                DSOPT_B = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output3, CurveType.WR2_Aided, channel));
                //MCL, UCL 
                MCL_L = this.SA0.GetMCL(output1, CurveType.MCL_Aided, channel);
                MCL_R = this.SA0.GetMCL(output2, CurveType.MCL_Aided, channel);
                MCL_B = this.SA0.GetMCL(output3, CurveType.MCL_Aided, channel);
                UCL_L = this.SA0.GetUCL(output1, CurveType.UCL_Aided, channel);
                UCL_R = this.SA0.GetUCL(output2, CurveType.UCL_Aided, channel);
                UCL_B = this.SA0.GetUCL(output3, CurveType.UCL_Aided, channel);
                //SpeechAudiograms
                this.L_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.HL_Aided, channel));
                this.R_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.HL_Aided, channel));
                this.B_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.HL_Aided, channel));
                // Merged WR1 audiograms feed the fallback SRT value in mode 1, the grids in mode
                // 2, and the derived values in modes 4 and 5.
                this.L_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.WR1_Aided, channel));
                this.R_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.WR1_Aided, channel));
                this.B_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.WR1_Aided, channel));
                this.L_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.WR2_Aided, channel));
                this.R_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.WR2_Aided, channel));
                this.B_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.WR2_Aided, channel));
            }
            else // UNAIDED
            {
                //PTA            
                this.PTA_L = this.SA0.Get_PTA(output1, CurveType.HL_UnAided, channel);
                this.PTA_R = this.SA0.Get_PTA(output2, CurveType.HL_UnAided, channel); ;
                this.PTA_B = this.SA0.Get_PTA(output3, CurveType.HL_UnAided, channel); ;
                //SRT
                if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 45)
                {
                    // Same rule as in the aided branch: SpecialConfig 45 takes the first SRT point
                    // with data.
                    this.SRT_WR1_L = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output1, CurveType.WR1_UnAided, channel));
                    this.SRT_WR1_R = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output2, CurveType.WR1_UnAided, channel));
                    this.SRT_WR1_B = SA0.GetFirstSRTPointWithData(SA0.GetSpeechAudiogram(output3, CurveType.WR1_UnAided, channel));
                }
                else
                {
                    this.SRT_WR1_L = SA0.GetSRT50(SA0.GetSpeechAudiogram(output1, CurveType.WR1_UnAided, channel));//Liest SRT-SL/W1WR aus
                    this.SRT_WR1_R = SA0.GetSRT50(SA0.GetSpeechAudiogram(output2, CurveType.WR1_UnAided, channel));//Liest SRT-SL/W1WR aus
                    this.SRT_WR1_B = SA0.GetSRT50(SA0.GetSpeechAudiogram(output3, CurveType.WR1_UnAided, channel));//Liest SRT-SL/W1WR aus
                }
                            
                this.SRT_WR2_L = SA0.GetSRT50(SA0.GetSpeechAudiogram(output1, CurveType.WR2_UnAided, channel));
                this.SRT_WR2_R = SA0.GetSRT50(SA0.GetSpeechAudiogram(output2, CurveType.WR2_UnAided, channel));
                this.SRT_WR2_B = SA0.GetSRT50(SA0.GetSpeechAudiogram(output3, CurveType.WR2_UnAided, channel));
                //DS
                this.DSOPT_L = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output1, CurveType.WR2_UnAided, channel));
                this.DSOPT_R = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output2, CurveType.WR2_UnAided, channel));
                this.DSOPT_B = SA0.GetDSOptimal(SA0.GetSpeechAudiogram(output3, CurveType.WR2_UnAided, channel));
                //MCL, UCL            
                MCL_L = this.SA0.GetMCL(output1, CurveType.MCL_UnAided, channel);
                MCL_R = this.SA0.GetMCL(output2, CurveType.MCL_UnAided, channel);
                MCL_B = this.SA0.GetMCL(output3, CurveType.MCL_UnAided, channel);
                UCL_L = this.SA0.GetUCL(output1, CurveType.UCL_UnAided, channel);
                UCL_R = this.SA0.GetUCL(output2, CurveType.UCL_UnAided, channel);
                UCL_B = this.SA0.GetUCL(output3, CurveType.UCL_UnAided, channel);
                //SpeechAudiograms
                this.L_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.HL_UnAided, channel));
                this.R_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.HL_UnAided, channel));
                this.B_HL = SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.HL_UnAided, channel));
                this.L_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.WR1_UnAided, channel));
                this.R_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.WR1_UnAided, channel));
                this.B_WR1 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.WR1_UnAided, channel));
                this.L_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output1, CurveType.WR2_UnAided, channel));
                this.R_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output2, CurveType.WR2_UnAided, channel));
                this.B_WR2 = this.SA0.MergeSpeechAudiograms(SA0.SpeechAudiogramsExist(output3, CurveType.WR2_UnAided, channel));
            }
        }

        /// <summary>
        /// Replaces each caption with its LanguageManager item. It does not repaint, so new texts
        /// appear on the next paint.
        /// </summary>
        public void SetLanguage()
        {
            _TextLeft = LanguageManager.GetInstance.GetItem(304);
            _TextRight = LanguageManager.GetInstance.GetItem(305);
            _TextWR1 = LanguageManager.GetInstance.GetItem(788);
            _TextWR2 = LanguageManager.GetInstance.GetItem(789);
            _TextSRT = LanguageManager.GetInstance.GetItem(735);
            _TextDS = LanguageManager.GetInstance.GetItem(736);
            _TextUCL = LanguageManager.GetInstance.GetItem(785);
            _TextMCL = LanguageManager.GetInstance.GetItem(786);
            _TextPTA = LanguageManager.GetInstance.GetItem(794);
            _TextWorterOptimal = LanguageManager.GetInstance.GetItem(793);
            _Text50HVzahlen = LanguageManager.GetInstance.GetItem(792);
            _TextBinaural = LanguageManager.GetInstance.GetItem(790);
            _TextMask = LanguageManager.GetInstance.GetItem(791);
            _TextHVstart = LanguageManager.GetInstance.GetItem(802);
            _TextDVprocent = LanguageManager.GetInstance.GetItem(803);
            _TextSRT50 = LanguageManager.GetInstance.GetItem(869);
            _TextICA = LanguageManager.GetInstance.GetItem(870);
            _TextTest = LanguageManager.GetInstance.GetItem(820);
        }

        /// <summary>
        /// Click handler of the hidden designer button. It clears the hidden list box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        #endregion event handling 
        #region windows form



        /// <summary>
        /// Merged audiograms per curve type and output, filled by LoadAudioSessionData.
        /// </summary>
        SpeechAudiogram L_HL, R_HL, B_HL, L_WR1, R_WR1, B_WR1, L_WR2, R_WR2, B_WR2,
            FF_L_WR1, FF_R_WR1, FF_B_WR1, FF_L_WR2, FF_R_WR2, FF_B_WR2;
        /// <summary>
        /// Single points per output, filled by LoadAudioSessionData and read by OnPaint and
        /// DrawStandardTableLoop.
        /// </summary>
        AudioPoint PTA_L, PTA_R, PTA_B,
            SRT_WR1_L, SRT_WR1_R, SRT_WR1_B,
            SRT_WR2_L, SRT_WR2_R, SRT_WR2_B,
            DSOPT_L, DSOPT_R, DSOPT_B;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing. The base call then releases the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(193, 56);
            this.listBox1.TabIndex = 0;
            this.listBox1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(202, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SpeechTableEngine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox1);
            this.DoubleBuffered = true;
            this.Name = "SpeechTableEngine";
            this.Size = new System.Drawing.Size(564, 199);
            this.Load += new System.EventHandler(this.SpeechTableEngine_Load);
            this.ResumeLayout(false);

        }



        #endregion
        private ListBox listBox1;
        private Button button1;
        #endregion windows form


    }
}
