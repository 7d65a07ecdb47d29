/*
 * Paints the static background of an audiogram chart onto a GDI+ surface, before any measured data
 * is drawn over it. It fills the whole canvas, then fills the plot rectangle with a vertical
 * gradient. After that it adds each optional overlay that the user's audiogram layout settings
 * switch on: reference bands, age curves, the speech banana, the instrument maximum-level area and
 * pictures. It finishes with the frequency and dB axis labels, the grid lines and the frame. Every
 * position comes from the shared DrawGridX column table and from GetYpos_dB for levels. Layers are
 * painted in a fixed order, so later opaque fills cover earlier ones. Any exception ends the
 * drawing silently.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using AudioConsole.Interfaces;
using Quadetor;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.Properties;
using ATlib;
using AudioConsole.Presentation.Forms;
using System.Security.Cryptography;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.UserControls
{
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {

        /// <summary>
        /// Draws the full background into g. width and height are used only for the first canvas
        /// fill. DrawLines controls whether the solid and dashed grid lines are drawn.
        /// backgroundMode 0 or 1 picks the left or right gradient colour from settings; any other
        /// value keeps _GradiantBackgroundColor. The overlays are tested one after another, each
        /// against its own settings flag, so several can be drawn on top of each other.
        /// </summary>
        void DrawGitterGraphics(Graphics g, int width, int height, bool DrawLines, int backgroundMode)
        {

            // One try block covers the whole drawing. An exception at any step skips every later
            // layer, including the axis labels and the frame, and the catch below only writes a
            // fixed word to debug output.
            try
            {
                // Fills the whole canvas, margins included, so the label areas outside the plot
                // rectangle take AudiogramPictureGroundColor.
                g.FillRectangle(new System.Drawing.SolidBrush(AudiogramPictureGroundColor), 0, 0, width, height);
                // ClearTypeGridFit applies to all overlay text. It is switched to AntiAlias before
                // the axis labels further down.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // These defaults serve _AudiogramGrid_size 0 and any value other than 1 or 2. Fnt
                // is the small font used for curve labels and the vertical axis title; boldFont is
                // used for the axis numbers and region letters.
                Font Fnt = SpecialFont.GetInstance.Font_Oswald_regular_7;
                Font boldFont = SpecialFont.GetInstance.Font_Oswald_regular_10;
                if (_AudiogramGrid_size == 1)
                {
                    // Grid size 1 steps both fonts up: regular 10 for labels and bold 14 for
                    // numbers.
                    Fnt = SpecialFont.GetInstance.Font_Oswald_regular_10;
                    boldFont = SpecialFont.GetInstance.Font_Oswald_Bold_14;
                }
                else if (_AudiogramGrid_size == 2)
                {
                    // Grid size 2 uses a newly created 16 pt Arial for Fnt, while boldFont still
                    // comes from the shared SpecialFont instance.
                    Fnt = new Font("Arial", 16f, FontStyle.Regular);
                    boldFont = SpecialFont.GetInstance.Font_Oswald_Bold_20;
                }
                //------------------------------------------
                // Diverse stifttyper til grafik...
                //------------------------------------------
                Pen pen2 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                // pen2, the 1 px solid black pen declared just above, draws the grid lines. pen1
                // at 2 px draws the frame around the plot area at the very end. Every width is
                // passed through GetDPICorrectedVal so that line weights scale with the display.
                Pen pen1 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                // pen3 becomes the dashed pen for the in-between frequency columns once its
                // DashStyle is set below.
                Pen pen3 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                Pen pen4 = new Pen(Brushes.BlueViolet, GeneralHelper.GetInstance.GetDPICorrectedVal(5));	//	User2_ud
                Pen grayPen = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));	//	User2_ud
                // pen_20 is a 7 px black pen with alpha 150, so the German 2 kHz marker line stays
                // see-through over the bands beneath it.
                var pen_20 = new Pen(new SolidBrush(Color.FromArgb(150, 0, 0, 0)), GeneralHelper.GetInstance.GetDPICorrectedVal(7));
                pen3.DashStyle = DashStyle.Dash;
                // The default gradient runs from white at the top of the plot rectangle to
                // _GradiantBackgroundColor at its bottom. LinearGradientMode.Vertical makes the
                // colour change only with height.
                LinearGradientBrush MyBrush = new LinearGradientBrush //	User2_ud
                ( new Rectangle(LeftMargin, TopMargin, AudiogramWidth, AudiogramHeight)
                , Color.White, _GradiantBackgroundColor, LinearGradientMode.Vertical
                );
                // Mode 0 replaces the default with the configured left-ear gradient colour.
                if (backgroundMode == 0)
                {
                    MyBrush = new LinearGradientBrush(new Rectangle(LeftMargin, TopMargin, AudiogramWidth, AudiogramHeight), Color.White, UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Left, LinearGradientMode.Vertical);
                }

                // Mode 1 uses the right-ear colour. The two tests are independent ifs, but at most
                // one can match.
                if (backgroundMode == 1)
                {
                    MyBrush = new LinearGradientBrush(new Rectangle(LeftMargin, TopMargin, AudiogramWidth, AudiogramHeight), Color.White, UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Right, LinearGradientMode.Vertical);
                }
                // Only the plot rectangle receives the gradient; the margins keep the ground
                // colour painted earlier.
                g.FillRectangle(MyBrush, LeftMargin, TopMargin, AudiogramWidth, AudiogramHeight);
                //									
                Pen myPen = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2));  //bordtykkelse
                //*************** generelle farver til DGUV-kurvernes audiogram ***********
                //**************** Skråt, clearskydende støj ********************************************************
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowSundhedstyrelsenGraph)
                {
                    // With ShowSundhedstyrelsenGraph set, six full-height or full-width zones are
                    // filled. Each zone is a rectangle written as a closed five-point polyline
                    // whose last point repeats the first. This first zone is the green band from
                    // 15 to 25 dB across the whole width, filled through ColorToBrush with 100 as
                    // the second argument; the later zones pass 255.
                    GraphicsPath oPath = new GraphicsPath();
                    int del01 = 15;
                    int del02 = 25;
                    // The corners are listed clockwise, and GetYpos_dB converts each dB level to a
                    // pixel row. The repeated fifth point plus CloseFigure give a closed outline
                    // for FillPath.
                    oPath.AddLines(new PointF[] {new PointF(LeftMargin,GetYpos_dB(del01)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(del01)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(del02)),
												new PointF(LeftMargin,GetYpos_dB(del02)),
												new PointF(LeftMargin,GetYpos_dB(del01))});
                    oPath.CloseFigure();

                    g.FillPath(ColorToBrush(Color.Green, 100), oPath);

                    // This is the yellow 25 to 35 dB strip from the left margin up to column 11.
                    var kPath = new GraphicsPath();
                    int j1 = 25;
                    int j2 = 35;
                    kPath.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(j1)),
												new PointF(DrawGridX[11],GetYpos_dB(j1)),
												new PointF(DrawGridX[11],GetYpos_dB(j2)),
												new PointF(LeftMargin,GetYpos_dB(j2)),
												new PointF(LeftMargin,GetYpos_dB(j1))});
                    kPath.CloseFigure();

                    g.FillPath(ColorToBrush(Color.FromArgb(255, 222, 143), 255), kPath);

                    // This is the matching yellow 25 to 35 dB strip from column 22 to the right
                    // edge of the plot.
                    GraphicsPath pPath = new GraphicsPath();
                    int k1 = 25;
                    int k2 = 35;
                    pPath.AddLines(new[] {new PointF(DrawGridX[22],GetYpos_dB(k1)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(k1)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(k2)),
												new PointF(DrawGridX[22],GetYpos_dB(k2)),
												new PointF(DrawGridX[22],GetYpos_dB(k1))});
                    pPath.CloseFigure();
                    g.FillPath(ColorToBrush(Color.FromArgb(255, 222, 143), 255), pPath);


                    // Everything from 35 to 125 dB across the full width gets the pink fill.
                    GraphicsPath mPath = new GraphicsPath();
                    int l1 = 35;
                    int l2 = 125;
                    mPath.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(l1)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(l1)),
												new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(l2)),
												new PointF(LeftMargin,GetYpos_dB(l2)),
												new PointF(LeftMargin,GetYpos_dB(l1))});
                    mPath.CloseFigure();
                    g.FillPath(ColorToBrush(Color.FromArgb(235, 189, 177), 255), mPath);


                    // The 25 to 35 dB gap between columns 11 and 22 gets the same pink. The result
                    // is a 25 to 35 band that is yellow at both ends and pink in the middle.
                    GraphicsPath qPath = new GraphicsPath();
                    int m1 = 25;
                    int m2 = 35;
                    qPath.AddLines(new[] {new PointF(DrawGridX[11],GetYpos_dB(m1)),
												new PointF(DrawGridX[22],GetYpos_dB(m1)),
												new PointF(DrawGridX[22],GetYpos_dB(m2)),
												new PointF(DrawGridX[11],GetYpos_dB(m2)),
												new PointF(DrawGridX[11],GetYpos_dB(m1))});
                    qPath.CloseFigure();
                    g.FillPath(ColorToBrush(Color.FromArgb(235, 189, 177), 255), qPath);


                    // The purple stripe is drawn last in this group, so it lies over the pink and
                    // yellow fills. It runs from 25 to 125 dB between the midpoints of columns
                    // 20–21 and 21–22.
                    GraphicsPath nPath = new GraphicsPath();
                    int n1 = 25;
                    int n2 = 125;
                    // Each midpoint is half the column gap added to the left column. DrawGridX
                    // feeds the int Point constructor further down, so the halving is integer
                    // division. For example, columns at 400 and 425 give 25 / 2 = 12, and the x
                    // position is 412.
                    var nGrdX1 = (DrawGridX[21] - DrawGridX[20]) / 2 + DrawGridX[20];
                    var nGrdX2 = (DrawGridX[22] - DrawGridX[21]) / 2 + DrawGridX[21];
                    nPath.AddLines(new[] {new PointF(nGrdX1,GetYpos_dB(n1)),
												new PointF(nGrdX2,GetYpos_dB(n1)),
												new PointF(nGrdX2,GetYpos_dB(n2)),
												new PointF(nGrdX1,GetYpos_dB(n2)),
												new PointF(nGrdX1,GetYpos_dB(n1))});
                    nPath.CloseFigure();
                    g.FillPath(ColorToBrush(Color.MediumPurple, 180), nPath);
                }

                //********* ISO HTLAN ************************************
                if (UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN)
                {
                    // The ISO HTLAN band shares YearGraphColor with the year graph below.
                    var solidBrush = new SolidBrush(UserSettingsManager.GetInstance.AudiogramLayout.YearGraphColor);
                    // The age is taken from audiogram_obj, while the sex in the block below is
                    // read from the session's current patient. The band is drawn only when that
                    // session patient exists.
                    int Page = audiogram_obj.PatientAge;
                    int table_index = 0;
                    if (SessionManager.GetInstance.CurrentPatient != null)
                    {
                        string Sex = SessionManager.GetInstance.CurrentPatient.Sex;
                        // This maps the age to a row of HTLAN_table in five-year steps. Every age
                        // below 25 stays on row 0, because the only other test that could apply
                        // here sets 0 again. Ages 25–29 give row 1 and so on, up to row 15 for 95
                        // and older. For example, age 47 falls in 45–49 and gives row 5.
                        if (Page > 18) table_index = 0;
                        if ((Page >= 25) && (Page <= 29)) table_index = 1;
                        if ((Page >= 30) && (Page <= 34)) table_index = 2;
                        if ((Page >= 35) && (Page <= 39)) table_index = 3;
                        if ((Page >= 40) && (Page <= 44)) table_index = 4;
                        if ((Page >= 45) && (Page <= 49)) table_index = 5;
                        if ((Page >= 50) && (Page <= 54)) table_index = 6;
                        if ((Page >= 55) && (Page <= 59)) table_index = 7;
                        if ((Page >= 60) && (Page <= 64)) table_index = 8;
                        if ((Page >= 65) && (Page <= 69)) table_index = 9;
                        if ((Page >= 70) && (Page <= 74)) table_index = 10;
                        if ((Page >= 75) && (Page <= 79)) table_index = 11;
                        if ((Page >= 80) && (Page <= 84)) table_index = 12;
                        if ((Page >= 85) && (Page <= 89)) table_index = 13;
                        if ((Page >= 90) && (Page <= 94)) table_index = 14;
                        // The female test on the next line adds 16, so women use rows 16 to 31. A
                        // 47-year-old woman reads row 21. Any other sex value, null included,
                        // keeps the male row, because == on a null string is simply false.
                        if (Page >= 95) table_index = 15;

                        //  FEMALE
                        if ((Sex == "F") | (Sex == "f")) table_index = table_index + 16;

                        // The closed band runs along table columns 0–5 at grid columns 9, 13, 17,
                        // 19, 21 and 23. It then comes back right to left along columns 17 down to
                        // 12 at the same grid columns, and returns to column 0's point. So columns
                        // 0–5 form one edge and columns 12–17 the other.
                        var gPath1 = new GraphicsPath();
                        // Grid column 23 appears twice and column 9 three times. This gives the
                        // polygon vertical edges at both ends and ends it on its starting x.
                        float[] grid_points_x_axis = { DrawGridX[9], DrawGridX[13], DrawGridX[17], DrawGridX[19], DrawGridX[21], DrawGridX[23], DrawGridX[23], DrawGridX[21], DrawGridX[19], DrawGridX[17],
							DrawGridX[13],DrawGridX[9],DrawGridX[9] };
                        // Each table value is cast to int before conversion, which drops any
                        // fractional part toward zero. For example, 12.7 dB is placed at 12 dB.
                        float[] grid_points_y_axis = {
							GetYpos_dB((int) HTLAN_table[table_index,0]), GetYpos_dB((int) HTLAN_table[table_index,1]), GetYpos_dB((int) HTLAN_table[table_index,2]),
							GetYpos_dB((int) HTLAN_table[table_index,3]), GetYpos_dB((int) HTLAN_table[table_index,4]), GetYpos_dB((int) HTLAN_table[table_index,5]),
							GetYpos_dB((int) HTLAN_table[table_index,17]), GetYpos_dB((int) HTLAN_table[table_index,16]), GetYpos_dB((int) HTLAN_table[table_index,15]), GetYpos_dB((int) HTLAN_table[table_index,14]),
							GetYpos_dB((int) HTLAN_table[table_index,13]), GetYpos_dB((int) HTLAN_table[table_index,12]),GetYpos_dB((int) HTLAN_table[table_index,0])
						};
                        // The 13 x values are paired with the 13 y values by index, from 0 through
                        // 12 inclusive.
                        var list = new PointF[13];
                        for (int f = 0; f <= 12; f++)
                        {
                            list[f] = new PointF(grid_points_x_axis[f], grid_points_y_axis[f]);
                        }
                        gPath1.AddLines(list);
                        gPath1.CloseFigure();
                        g.FillPath(solidBrush, gPath1);

                        // The brown middle line starts at the band's first point, at column 0's
                        // level on grid column 9. Its next five points use table columns 7 to 11
                        // on the same grid columns as the upper edge.
                        var gPath2 = new GraphicsPath();
                        var grid_points_x_axis2 = new PointF[6];
                        grid_points_x_axis2[0] = new PointF(grid_points_x_axis[0], grid_points_y_axis[0]);
                        grid_points_x_axis2[1] = new PointF(grid_points_x_axis[1], GetYpos_dB((int) HTLAN_table[table_index,7]));
                        grid_points_x_axis2[2] = new PointF(grid_points_x_axis[2], GetYpos_dB((int) HTLAN_table[table_index,8]));
                        grid_points_x_axis2[3] = new PointF(grid_points_x_axis[3], GetYpos_dB((int) HTLAN_table[table_index,9]));
                        grid_points_x_axis2[4] = new PointF(grid_points_x_axis[4], GetYpos_dB((int) HTLAN_table[table_index,10]));
                        grid_points_x_axis2[5] = new PointF(grid_points_x_axis[5], GetYpos_dB((int) HTLAN_table[table_index,11]));

                        var myPen3 = new Pen(Brushes.Brown, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                        // Anti-aliasing is switched on only for this line and then set back to
                        // Default. Later blocks reset to None instead.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawLines(myPen3, grid_points_x_axis2);
                        g.SmoothingMode = SmoothingMode.Default;
                        // The label sits 3 px right of the band's left edge. Its height follows
                        // the y of table column 12, the last lower-edge point, raised by 12 px.
                        g.DrawString("ISO HTLAN", Fnt, Brushes.Brown, grid_points_x_axis[0] + GeneralHelper.GetInstance.GetDPICorrectedVal(3),
                            grid_points_y_axis[11] - GeneralHelper.GetInstance.GetDPICorrectedVal(12));

                    }
                }

                //* ************* Mønsterfarvet grafik for Årstal ************************.
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph)
                {
                    // The year-graph fill uses the configured colour. Under the new GUI look it is
                    // replaced by black at alpha 40, a light grey wash.
                    var brush_year = new SolidBrush(UserSettingsManager.GetInstance.AudiogramLayout.YearGraphColor);
                    if (MainForm.GetInstance.NewGuiLook)
                    {
                        brush_year = new SolidBrush(Color.FromArgb(40, 0, 0, 0));    //grå
                    }
                    // The age ranges 0–24, 25–39, 40–49, 50–59, 60–69 and 70 and up do not
                    // overlap, so at most one band is drawn. A negative age matches none. Each
                    // band's upper outline repeats the lower outline of the band before it, so the
                    // bands stack down the chart as age rises.
                    if (audiogram_obj.PatientAge >= 0 & audiogram_obj.PatientAge <= 24)
                    {
                        GraphicsPath mPath = new GraphicsPath();
                        // The youngest band lies between 0 dB and a lower edge at 5 dB that drops
                        // to 15 dB at column 25. The outline goes right along 0 dB, down the right
                        // edge, back along 5 dB and up to the start.
                        mPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(0)),
												new PointF(DrawGridX[25],GetYpos_dB(0)),
												new PointF(DrawGridX[25],GetYpos_dB(15)),
												new PointF(DrawGridX[23],GetYpos_dB(5)),
												new PointF(DrawGridX[5],GetYpos_dB(5)),
												new PointF(DrawGridX[1],GetYpos_dB(0))});
                        mPath.CloseFigure();
                        g.FillPath(brush_year, mPath);
                        // The text is the localized age caption plus the range, drawn at column 5
                        // near 10 dB and nudged 2 px right and 1 px down.
                        g.DrawString(_TextAge + ": 0-24", Fnt, Brushes.DimGray, DrawGridX[5] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(10) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    if (audiogram_obj.PatientAge >= 25 & audiogram_obj.PatientAge <= 39)
                    {
                        GraphicsPath nPath = new GraphicsPath();
                        // The 25–39 band spans from the younger band's lower edge (0, 5, 5, 15)
                        // down to 5, 10, 10, 20 dB at columns 1, 5, 23 and 25.
                        nPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(0)),
												new PointF(DrawGridX[5],GetYpos_dB(5)),
												new PointF(DrawGridX[23],GetYpos_dB(5)),
												new PointF(DrawGridX[25],GetYpos_dB(15)),
												new PointF(DrawGridX[25],GetYpos_dB(20)),
												new PointF(DrawGridX[23],GetYpos_dB(10)),
												new PointF(DrawGridX[5],GetYpos_dB(10)),
												new PointF(DrawGridX[1],GetYpos_dB(5))});
                        nPath.CloseFigure();
                        g.FillPath(brush_year, nPath);
                        g.DrawString(_TextAge + ": 25-39", Fnt, Brushes.DimGray, DrawGridX[5] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(10) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    if (audiogram_obj.PatientAge >= 40 & audiogram_obj.PatientAge <= 49)
                    {
                        GraphicsPath nPath = new GraphicsPath();
                        // The 40–49 outline bends at column 21 on its lower edge, which reaches 15
                        // dB there and 20 dB at column 23.
                        nPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(5)),
												new PointF(DrawGridX[5],GetYpos_dB(10)),
												new PointF(DrawGridX[23],GetYpos_dB(10)),
												new PointF(DrawGridX[25],GetYpos_dB(20)),
												new PointF(DrawGridX[25],GetYpos_dB(30)),
												new PointF(DrawGridX[23],GetYpos_dB(20)),
												new PointF(DrawGridX[21],GetYpos_dB(15)),
												new PointF(DrawGridX[5],GetYpos_dB(15)),
												new PointF(DrawGridX[1],GetYpos_dB(10))});
                        nPath.CloseFigure();
                        g.FillPath(brush_year, nPath);
                        g.DrawString(_TextAge + ": 40-49", Fnt, Brushes.DimGray, DrawGridX[5] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(10) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    if (audiogram_obj.PatientAge >= 50 & audiogram_obj.PatientAge <= 59)
                    {
                        GraphicsPath nPath = new GraphicsPath();
                        // From 50 up, the lower edge follows a curve that steps down through
                        // columns 13, 17, 19, 21 and 23, so the band widens toward the high
                        // columns.
                        nPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(10)),
												new PointF(DrawGridX[5],GetYpos_dB(15)),
												new PointF(DrawGridX[21],GetYpos_dB(15)),
												new PointF(DrawGridX[23],GetYpos_dB(20)),
												new PointF(DrawGridX[25],GetYpos_dB(30)),
												new PointF(DrawGridX[25],GetYpos_dB(50)),
												new PointF(DrawGridX[23],GetYpos_dB(40)),
												new PointF(DrawGridX[21],GetYpos_dB(35)),
												new PointF(DrawGridX[19],GetYpos_dB(30)),
												new PointF(DrawGridX[17],GetYpos_dB(25)),
												new PointF(DrawGridX[13],GetYpos_dB(20)),
												new PointF(DrawGridX[13],GetYpos_dB(20)),
												new PointF(DrawGridX[1],GetYpos_dB(20))});
                        nPath.CloseFigure();
                        g.FillPath(brush_year, nPath);
                        // From this band on, the label moves to column 1, at the band's upper
                        // level on the left side.
                        g.DrawString(_TextAge + ": 50-59", Fnt, Brushes.DimGray, DrawGridX[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(15) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    if (audiogram_obj.PatientAge >= 60 & audiogram_obj.PatientAge <= 69)
                    {
                        GraphicsPath nPath = new GraphicsPath();
                        // The 60–69 upper edge is the same point sequence as the 50–59 lower edge,
                        // traced in the other direction.
                        nPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(20)),
												new PointF(DrawGridX[13],GetYpos_dB(20)),
												new PointF(DrawGridX[17],GetYpos_dB(25)),
												new PointF(DrawGridX[19],GetYpos_dB(30)),
												new PointF(DrawGridX[21],GetYpos_dB(35)),
												new PointF(DrawGridX[23],GetYpos_dB(40)),
												new PointF(DrawGridX[25],GetYpos_dB(50)),
												new PointF(DrawGridX[25],GetYpos_dB(65)),
												new PointF(DrawGridX[23],GetYpos_dB(50)),
												new PointF(DrawGridX[21],GetYpos_dB(45)),
												new PointF(DrawGridX[19],GetYpos_dB(40)),
												new PointF(DrawGridX[17],GetYpos_dB(35)),
												new PointF(DrawGridX[13],GetYpos_dB(25)),
												new PointF(DrawGridX[1],GetYpos_dB(25))});
                        nPath.CloseFigure();
                        g.FillPath(brush_year, nPath);
                        g.DrawString(_TextAge + ": 60-69", Fnt, Brushes.DimGray, DrawGridX[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(20) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    if (audiogram_obj.PatientAge >= 70)
                    {
                        GraphicsPath nPath = new GraphicsPath();
                        // The oldest band covers every age from 70 up, with its lower edge
                        // reaching 90 dB at column 25.
                        nPath.AddLines(new[] {new PointF(DrawGridX[1],GetYpos_dB(25)),
												new PointF(DrawGridX[13],GetYpos_dB(25)),
												new PointF(DrawGridX[17],GetYpos_dB(35)),
												new PointF(DrawGridX[19],GetYpos_dB(40)),
												new PointF(DrawGridX[21],GetYpos_dB(45)),
												new PointF(DrawGridX[23],GetYpos_dB(50)),
												new PointF(DrawGridX[25],GetYpos_dB(65)),
												new PointF(DrawGridX[25],GetYpos_dB(90)),
												new PointF(DrawGridX[23],GetYpos_dB(70)),
												new PointF(DrawGridX[21],GetYpos_dB(60)),
												new PointF(DrawGridX[17],GetYpos_dB(45)),
												new PointF(DrawGridX[13],GetYpos_dB(35)),
												new PointF(DrawGridX[9],GetYpos_dB(30)),
												new PointF(DrawGridX[1],GetYpos_dB(30))});
                        nPath.CloseFigure();
                        g.FillPath(brush_year, nPath);
                        g.DrawString(_TextAge + ": 70-80", Fnt, Brushes.DimGray, DrawGridX[1] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(25) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                }
                //***************** Tomatiskurven **************************************
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve)
                {
                    // The Tomatis reference is an open gray 2 px polyline through 11 fixed points
                    // on the odd columns from 1 to 25. It falls from 20 dB to a minimum of -7 dB
                    // at columns 19–21 and rises back to 0 dB. DrawLines is given the point array
                    // directly.
                    var gPath1 = new GraphicsPath();
                    var points0 = new[] {new PointF(DrawGridX[1],GetYpos_dB(20)),
										new PointF(DrawGridX[5],GetYpos_dB(15)),
										new PointF(DrawGridX[9],GetYpos_dB(12)),
										new PointF(DrawGridX[11],GetYpos_dB(9)),
										new PointF(DrawGridX[13],GetYpos_dB(5)),
										new PointF(DrawGridX[15],GetYpos_dB(0)),
										new PointF(DrawGridX[17],GetYpos_dB(-5)),
										new PointF(DrawGridX[19],GetYpos_dB(-7)),
										new PointF(DrawGridX[21],GetYpos_dB(-7)),
										new PointF(DrawGridX[23],GetYpos_dB(-5)),
										new PointF(DrawGridX[25],GetYpos_dB(0))};
                    gPath1.AddLines(points0);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawLines(new Pen(Brushes.Gray, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), points0);
                    g.SmoothingMode = SmoothingMode.None;
                }
                //****************** DGUV-kurven G20... (måske DGUV W/M kurven) ****************************
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowG20)
                {
                    // The variable name stands as it is, but it holds a dB level, which is passed
                    // to GetYpos_dB for the label's height. It is 10 for most ages and 15 above
                    // 45.
                    int KurveXkoordinatForTeksten = 10;
                    GraphicsPath nPath = new GraphicsPath();
                    var points = new PointF[5];
                    // The age here comes from Patient.CalculateAge(), not from PatientAge. The
                    // !(age > n) tests mean "at most n", which gives the brackets 30 and under,
                    // 31–35, 36–40, 41–45 and over 45. The five points are always placed at 1, 2,
                    // 3, 4 and 6 kHz, through Conv.FreqToGridIdX.
                    if (!(audiogram_obj.Patient.CalculateAge() > 30))
                    {
                        points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                        points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(15));
                        points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(15));
                        points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(15));
                        points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(15));
                    }
                    else if (!(audiogram_obj.Patient.CalculateAge() > 35))
                    {
                        points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                        points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(15));
                        points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(20));
                        points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(20));
                        points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(25));
                    }
                    else if (!(audiogram_obj.Patient.CalculateAge() > 40))
                    {
                        // Sex matters only above age 35. ToUpper on a null Sex throws a
                        // NullReferenceException, which the outer catch takes, ending all later
                        // layers. For example, a 38-year-old man gets 15, 15, 20, 25 and 30 dB,
                        // while a woman of the same age gets 15, 15, 20, 20 and 25 dB.
                        if (audiogram_obj.Patient.Sex.ToUpper() == "F")	//	Female
                        {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(15));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(20));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(20));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(25));
                        }
                        else {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(15));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(20));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(25));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(30));
                        }
                    }
                    else if (!(audiogram_obj.Patient.CalculateAge() > 45))
                    {
                        if (audiogram_obj.Patient.Sex.ToUpper() == "F")	//	Female
                        {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(20));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(20));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(25));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(25));
                        }
                        else {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(15));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(20));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(25));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(30));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(35));
                        }
                    }
                    else {
                        // Over 45, the label drops to 15 dB. A man here gets 20, 25, 30, 35 and 40
                        // dB; a woman gets 20, 20, 20, 25 and 30 dB.
                        KurveXkoordinatForTeksten = 15;
                        if (audiogram_obj.Patient.Sex.ToUpper() == "F")	//	Female
                        {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(20));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(20));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(20));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(25));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(30));
                        }
                        else
                        {
                            points[0] = new PointF(DrawGridX[Conv.FreqToGridIdX(1000)], GetYpos_dB(20));
                            points[1] = new PointF(DrawGridX[Conv.FreqToGridIdX(2000)], GetYpos_dB(25));
                            points[2] = new PointF(DrawGridX[Conv.FreqToGridIdX(3000)], GetYpos_dB(30));
                            points[3] = new PointF(DrawGridX[Conv.FreqToGridIdX(4000)], GetYpos_dB(35));
                            points[4] = new PointF(DrawGridX[Conv.FreqToGridIdX(6000)], GetYpos_dB(40));
                        }
                    }
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The curve uses a 4 px pen in the configured ColorG20 and is drawn open, not
                    // filled.
                    g.DrawLines(new Pen(UserSettingsManager.GetInstance.AudiogramLayout.ColorG20, GeneralHelper.GetInstance.GetDPICorrectedVal(4)), points);
                    // The caption, drawn at column 13, reads DGUV(W) for female patients and
                    // DGUV(M) otherwise, so the label and the chosen values follow the same sex
                    // test.
                    if (audiogram_obj.Patient.Sex.ToUpper() == "F")
                    {
                        g.DrawString("DGUV(W)", Fnt, Brushes.DimGray, DrawGridX[13] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(KurveXkoordinatForTeksten) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    else {
                        g.DrawString("DGUV(M)", Fnt, Brushes.DimGray, DrawGridX[13] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(KurveXkoordinatForTeksten) + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    }
                    g.SmoothingMode = SmoothingMode.None;
                }

                //***************Farvet grafik for G16 (Kipper) ********************* 
                if (UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show)
                {
                    // Five opaque full-width bands are drawn: 25–40, 40–55, 55–70, 70–90 and
                    // 90–125 dB. Each has its own configured colour C1 to C5 and a localized
                    // caption from LanguageManager items 699 to 703. Because they are opaque, they
                    // hide whatever earlier layers painted in those ranges.
                    GraphicsPath blackPath = new GraphicsPath();
                    int c1 = 25;
                    int c2 = 40;
                    blackPath.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(c1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(c1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(c2)),
											new PointF(LeftMargin,GetYpos_dB(c2)),
											new PointF(LeftMargin,GetYpos_dB(c1))});
                    blackPath.CloseFigure();
                    g.DrawLine(pen2, LeftMargin, GetYpos_dB(c1), AudiogramWidth + LeftMargin, GetYpos_dB(c1));
                    g.FillPath(ColorToBrush(UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_C1, 255), blackPath);
                    // Measuring the caption lets it be right-aligned: subtracting its width from
                    // column 25 makes the text end at that column. It is placed 4 px below the
                    // band's top edge.
                    SizeF sNumberSize = g.MeasureString(LanguageManager.GetInstance.GetItem(699), boldFont);
                    g.DrawString(LanguageManager.GetInstance.GetItem(699), boldFont, Brushes.DimGray, DrawGridX[25] - sNumberSize.Width, GetYpos_dB(c1) + GeneralHelper.GetInstance.GetDPICorrectedVal(4));

                    GraphicsPath blackPath2 = new GraphicsPath();
                    int d1 = 40;
                    int d2 = 55;
                    blackPath2.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(d1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(d1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(d2)),
											new PointF(LeftMargin,GetYpos_dB(d2)),
											new PointF(LeftMargin,GetYpos_dB(d1))});
                    blackPath2.CloseFigure();
                    g.FillPath(ColorToBrush(UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_C2, 255), blackPath2);
                    // The same sNumberSize variable is reused for each band's caption measurement.
                    sNumberSize = g.MeasureString(LanguageManager.GetInstance.GetItem(700), boldFont);
                    g.DrawString(LanguageManager.GetInstance.GetItem(700), boldFont, Brushes.DimGray, DrawGridX[25] - sNumberSize.Width, GetYpos_dB(d1) + GeneralHelper.GetInstance.GetDPICorrectedVal(4));

                    GraphicsPath blackPath3 = new GraphicsPath();
                    int e1 = 55;
                    int e2 = 70;
                    blackPath3.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(e1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(e1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(e2)),
											new PointF(LeftMargin,GetYpos_dB(e2)),
											new PointF(LeftMargin,GetYpos_dB(e1))});
                    blackPath3.CloseFigure();
                    g.FillPath(ColorToBrush(UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_C3, 255), blackPath3);
                    sNumberSize = g.MeasureString(LanguageManager.GetInstance.GetItem(701), boldFont);
                    g.DrawString(LanguageManager.GetInstance.GetItem(701), boldFont, Brushes.DimGray, DrawGridX[25] - sNumberSize.Width, GetYpos_dB(e1) + GeneralHelper.GetInstance.GetDPICorrectedVal(4));

                    GraphicsPath blackPath4 = new GraphicsPath();
                    int f1 = 70;
                    int f2 = 90;
                    blackPath4.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(f1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(f1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(f2)),
											new PointF(LeftMargin,GetYpos_dB(f2)),
											new PointF(LeftMargin,GetYpos_dB(f1))});
                    blackPath4.CloseFigure();
                    g.FillPath(ColorToBrush(UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_C4, 255), blackPath4);
                    sNumberSize = g.MeasureString(LanguageManager.GetInstance.GetItem(702), boldFont);
                    g.DrawString(LanguageManager.GetInstance.GetItem(702), boldFont, Brushes.DimGray, DrawGridX[25] - sNumberSize.Width, GetYpos_dB(f1) + GeneralHelper.GetInstance.GetDPICorrectedVal(4));

                    GraphicsPath blackPath5 = new GraphicsPath();
                    int g1 = 90;
                    int g2 = 125;
                    blackPath5.AddLines(new[] {new PointF(LeftMargin,GetYpos_dB(g1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(g1)),
											new PointF(LeftMargin+AudiogramWidth,GetYpos_dB(g2)),
											new PointF(LeftMargin,GetYpos_dB(g2)),
											new PointF(LeftMargin,GetYpos_dB(g1))});
                    blackPath5.CloseFigure();
                    g.FillPath(ColorToBrush(UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_C5, 255), blackPath5);
                    sNumberSize = g.MeasureString(LanguageManager.GetInstance.GetItem(703), boldFont);
                    g.DrawString(LanguageManager.GetInstance.GetItem(703), boldFont, Brushes.DimGray, DrawGridX[25] - sNumberSize.Width, GetYpos_dB(g1) + GeneralHelper.GetInstance.GetDPICorrectedVal(4));
                }

                //*******    Merluzzi Polazzi ******* 
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979)
                {
                    // The fill colour is built from the configured RGB with a separate
                    // transparency setting as alpha. Color.FromArgb throws if that setting lies
                    // outside 0–255.
                    int DR = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi1979BackgroundColor.R;
                    int DG = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi1979BackgroundColor.G;
                    int DB = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi1979BackgroundColor.B;
                    int TDspecialPrimitivArea = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi1979BackgroundTransparent;
                    var myBrushA = new SolidBrush(Color.FromArgb(TDspecialPrimitivArea, DR, DG, DB));

                    //	a
                    GraphicsPath aPrim = new GraphicsPath();
                    // The Merluzzi 1979 layout has three rows of boxes, at -10 to 25, 30 to 55 and
                    // 60 to 100 dB. Each row has a wide box from column 9 to 19 and a narrow one
                    // from column 21 to 25. This is the top-left box, which also carries the
                    // source caption.
                    aPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(-10)),
											new PointF(DrawGridX[19],GetYpos_dB(-10)),
											new PointF(DrawGridX[19],GetYpos_dB(25)),
											new PointF(DrawGridX[9],GetYpos_dB(25)),
											new PointF(DrawGridX[9],GetYpos_dB(-10))});
                    aPrim.CloseFigure();
                    // Each box is filled with the translucent brush first and then outlined with
                    // the 2 px black myPen, so the outline stays fully visible on top.
                    g.FillPath(myBrushA, aPrim);
                    g.DrawPath(myPen, aPrim);
                    g.DrawString("a  (Merluzzi 1979)", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(-5));

                    //	b
                    GraphicsPath bPrim = new GraphicsPath();
                    // The top-right box spans columns 21 to 25 at the same -10 to 25 dB levels.
                    // Its letter sits at column 22, 5 dB below the top.
                    bPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(-10)),
											new PointF(DrawGridX[25],GetYpos_dB(-10)),
											new PointF(DrawGridX[25],GetYpos_dB(25)),
											new PointF(DrawGridX[21],GetYpos_dB(25)),
											new PointF(DrawGridX[21],GetYpos_dB(-10))});
                    bPrim.CloseFigure();
                    g.FillPath(myBrushA, bPrim);
                    g.DrawPath(myPen, bPrim);
                    g.DrawString("b", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(-5));

                    //	e
                    GraphicsPath ePrim = new GraphicsPath();
                    // In the middle row, the left box is lettered e and the right box c.
                    ePrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(30)),
											new PointF(DrawGridX[19],GetYpos_dB(30)),
											new PointF(DrawGridX[19],GetYpos_dB(55)),
											new PointF(DrawGridX[9],GetYpos_dB(55)),
											new PointF(DrawGridX[9],GetYpos_dB(30))});
                    ePrim.CloseFigure();
                    g.FillPath(myBrushA, ePrim);
                    g.DrawPath(myPen, ePrim);
                    g.DrawString("e", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(35));

                    //	c
                    GraphicsPath cPrim = new GraphicsPath();
                    cPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(30)),
											new PointF(DrawGridX[25],GetYpos_dB(30)),
											new PointF(DrawGridX[25],GetYpos_dB(55)),
											new PointF(DrawGridX[21],GetYpos_dB(55)),
											new PointF(DrawGridX[21],GetYpos_dB(30))});
                    cPrim.CloseFigure();
                    g.FillPath(myBrushA, cPrim);
                    g.DrawPath(myPen, cPrim);
                    g.DrawString("c", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(35));

                    //	f
                    GraphicsPath fPrim = new GraphicsPath();
                    // In the bottom row, spanning 60 to 100 dB, the left box is f and the right
                    // box d.
                    fPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(60)),
											new PointF(DrawGridX[19],GetYpos_dB(60)),
											new PointF(DrawGridX[19],GetYpos_dB(100)),
											new PointF(DrawGridX[9],GetYpos_dB(100)),
											new PointF(DrawGridX[9],GetYpos_dB(60))});
                    fPrim.CloseFigure();
                    g.FillPath(myBrushA, fPrim);
                    g.DrawPath(myPen, fPrim);
                    g.DrawString("f", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(65));

                    //	d
                    GraphicsPath dPrim = new GraphicsPath();
                    dPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(60)),
											new PointF(DrawGridX[25],GetYpos_dB(60)),
											new PointF(DrawGridX[25],GetYpos_dB(100)),
											new PointF(DrawGridX[21],GetYpos_dB(100)),
											new PointF(DrawGridX[21],GetYpos_dB(60))});
                    dPrim.CloseFigure();
                    g.FillPath(myBrushA, dPrim);
                    g.DrawPath(myPen, dPrim);
                    g.DrawString("d", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(65));
                }


                //************** Merluzzi MPB1 fra 2002 *********
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi2002)
                {
                    {
                        // The 2002 scheme uses the same column split as 1979 but has five rows:
                        // -10 to 10, 15 to 25, 30 to 45, 50 to 65 and 70 to 110 dB. The letters
                        // run a to j, left box first in each row. The extra braces only open an
                        // inner scope.
                        int DR = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi2002BackgroundColor.R;
                        int DG = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi2002BackgroundColor.G;
                        int DB = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi2002BackgroundColor.B;
                        int TDspecialPrimitivArea = UserSettingsManager.GetInstance.AudiogramLayout.Merluzzi2002BackgroundTransparent;
                        var myBrushA = new SolidBrush(Color.FromArgb(TDspecialPrimitivArea, DR, DG, DB));

                        //	a
                        GraphicsPath aPrim = new GraphicsPath();
                        // The top-left box also carries the "(MPB 2002)" caption. Its label sits
                        // at -7 dB so that it fits the shorter 20 dB row.
                        aPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(-10)),
												new PointF(DrawGridX[19],GetYpos_dB(-10)),
												new PointF(DrawGridX[19],GetYpos_dB(10)),
												new PointF(DrawGridX[9],GetYpos_dB(10)),
												new PointF(DrawGridX[9],GetYpos_dB(-10))});
                        aPrim.CloseFigure();
                        g.FillPath(myBrushA, aPrim);
                        g.DrawPath(myPen, aPrim);
                        g.DrawString("a  (MPB 2002)", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(-7));

                        //	b
                        GraphicsPath bPrim = new GraphicsPath();
                        bPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(-10)),
												new PointF(DrawGridX[25],GetYpos_dB(-10)),
												new PointF(DrawGridX[25],GetYpos_dB(10)),
												new PointF(DrawGridX[21],GetYpos_dB(10)),
												new PointF(DrawGridX[21],GetYpos_dB(-10))});
                        bPrim.CloseFigure();
                        g.FillPath(myBrushA, bPrim);
                        g.DrawPath(myPen, bPrim);
                        g.DrawString("b", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(-7));

                        //	c
                        GraphicsPath cPrim = new GraphicsPath();
                        // The second row's left box is c; its letter sits 3 dB below the 15 dB
                        // top.
                        cPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(15)),
												new PointF(DrawGridX[19],GetYpos_dB(15)),
												new PointF(DrawGridX[19],GetYpos_dB(25)),
												new PointF(DrawGridX[9],GetYpos_dB(25)),
												new PointF(DrawGridX[9],GetYpos_dB(15))});
                        cPrim.CloseFigure();
                        g.FillPath(myBrushA, cPrim);
                        g.DrawPath(myPen, cPrim);
                        g.DrawString("c", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(18));

                        //	d
                        GraphicsPath dPrim = new GraphicsPath();
                        dPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(15)),
												new PointF(DrawGridX[25],GetYpos_dB(15)),
												new PointF(DrawGridX[25],GetYpos_dB(25)),
												new PointF(DrawGridX[21],GetYpos_dB(25)),
												new PointF(DrawGridX[21],GetYpos_dB(15))});
                        dPrim.CloseFigure();
                        g.FillPath(myBrushA, dPrim);
                        g.DrawPath(myPen, dPrim);
                        g.DrawString("d", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(18));

                        //	e
                        GraphicsPath ePrim = new GraphicsPath();
                        // The rows continue the same way: e and f span 30 to 45 dB.
                        ePrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(30)),
												new PointF(DrawGridX[19],GetYpos_dB(30)),
												new PointF(DrawGridX[19],GetYpos_dB(45)),
												new PointF(DrawGridX[9],GetYpos_dB(45)),
												new PointF(DrawGridX[9],GetYpos_dB(30))});
                        ePrim.CloseFigure();
                        g.FillPath(myBrushA, ePrim);
                        g.DrawPath(myPen, ePrim);
                        g.DrawString("e", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(35));

                        //	f
                        GraphicsPath fPrim = new GraphicsPath();
                        fPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(30)),
												new PointF(DrawGridX[25],GetYpos_dB(30)),
												new PointF(DrawGridX[25],GetYpos_dB(45)),
												new PointF(DrawGridX[21],GetYpos_dB(45)),
												new PointF(DrawGridX[21],GetYpos_dB(30))});
                        fPrim.CloseFigure();
                        g.FillPath(myBrushA, fPrim);
                        g.DrawPath(myPen, fPrim);
                        g.DrawString("f", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(35));

                        //	g
                        GraphicsPath gPrim = new GraphicsPath();
                        // g and h span 50 to 65 dB, with letters at 55 dB.
                        gPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(50)),
												new PointF(DrawGridX[19],GetYpos_dB(50)),
												new PointF(DrawGridX[19],GetYpos_dB(65)),
												new PointF(DrawGridX[9],GetYpos_dB(65)),
												new PointF(DrawGridX[9],GetYpos_dB(50))});
                        gPrim.CloseFigure();
                        g.FillPath(myBrushA, gPrim);
                        g.DrawPath(myPen, gPrim);
                        g.DrawString("g", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(55));

                        //	h
                        GraphicsPath hPrim = new GraphicsPath();
                        hPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(50)),
												new PointF(DrawGridX[25],GetYpos_dB(50)),
												new PointF(DrawGridX[25],GetYpos_dB(65)),
												new PointF(DrawGridX[21],GetYpos_dB(65)),
												new PointF(DrawGridX[21],GetYpos_dB(50))});
                        hPrim.CloseFigure();
                        g.FillPath(myBrushA, hPrim);
                        g.DrawPath(myPen, hPrim);
                        g.DrawString("h", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(55));

                        //	i
                        GraphicsPath iPrim = new GraphicsPath();
                        // The last row, i and j, is the tallest, spanning 70 to 110 dB.
                        iPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(70)),
												new PointF(DrawGridX[19],GetYpos_dB(70)),
												new PointF(DrawGridX[19],GetYpos_dB(110)),
												new PointF(DrawGridX[9],GetYpos_dB(110)),
												new PointF(DrawGridX[9],GetYpos_dB(70))});
                        iPrim.CloseFigure();
                        g.FillPath(myBrushA, iPrim);
                        g.DrawPath(myPen, iPrim);
                        g.DrawString("i", boldFont, Brushes.DimGray, DrawGridX[10] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(73));

                        //	j
                        GraphicsPath jPrim = new GraphicsPath();
                        jPrim.AddLines(new[] {new PointF(DrawGridX[21],GetYpos_dB(70)),
												new PointF(DrawGridX[25],GetYpos_dB(70)),
												new PointF(DrawGridX[25],GetYpos_dB(110)),
												new PointF(DrawGridX[21],GetYpos_dB(110)),
												new PointF(DrawGridX[21],GetYpos_dB(70))});
                        jPrim.CloseFigure();
                        g.FillPath(myBrushA, jPrim);
                        g.DrawPath(myPen, jPrim);
                        g.DrawString("j", boldFont, Brushes.DimGray, DrawGridX[22] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(73));
                    }
                }


                //**************** Klockhoff (Fritidsbåndt audiometri) ******* 
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff)
                {
                    // The Klockhoff regions use the same configurable colour and alpha pattern.
                    // They divide the chart into a left block from column 9 to 17 and a right
                    // block from column 19 to 23. Each block is split at about 25–35 dB into an
                    // upper and a lower part.
                    int DR = UserSettingsManager.GetInstance.AudiogramLayout.KlockhoffBackgroundColor.R;
                    int DG = UserSettingsManager.GetInstance.AudiogramLayout.KlockhoffBackgroundColor.G;
                    int DB = UserSettingsManager.GetInstance.AudiogramLayout.KlockhoffBackgroundColor.B;
                    int TDspecialPrimitivArea = UserSettingsManager.GetInstance.AudiogramLayout.KlockhoffBackgroundTransparent;
                    var myBrushA = new SolidBrush(Color.FromArgb(TDspecialPrimitivArea, DR, DG, DB));

                    //	A
                    GraphicsPath APrim = new GraphicsPath();
                    // Region A has five points. Its lower edge slopes from 25 dB at column 13 down
                    // to 30 dB at column 9, and CloseFigure supplies the left edge back to 0 dB.
                    APrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(0)),
											new PointF(DrawGridX[17],GetYpos_dB(0)),
											new PointF(DrawGridX[17],GetYpos_dB(25)),
											new PointF(DrawGridX[13],GetYpos_dB(25)),
											new PointF(DrawGridX[9],GetYpos_dB(30))});
                    APrim.CloseFigure();
                    g.FillPath(myBrushA, APrim);
                    g.DrawPath(myPen, APrim);
                    g.DrawString("A", boldFont, Brushes.DimGray, DrawGridX[13] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(10));

                    //	B
                    GraphicsPath BPrim = new GraphicsPath();
                    // Only four corners are given here, and CloseFigure adds the fourth side.
                    BPrim.AddLines(new[] {new PointF(DrawGridX[19],GetYpos_dB(0)),
											new PointF(DrawGridX[23],GetYpos_dB(0)),
											new PointF(DrawGridX[23],GetYpos_dB(25)),
											new PointF(DrawGridX[19],GetYpos_dB(25))});
                    BPrim.CloseFigure();
                    g.FillPath(myBrushA, BPrim);
                    g.DrawPath(myPen, BPrim);
                    g.DrawString("B", boldFont, Brushes.DimGray, DrawGridX[21] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(10));

                    //	C
                    GraphicsPath CPrim = new GraphicsPath();
                    // This lower-left region follows A's sloping edge 5 dB lower, from 30 dB at
                    // column 13 to 35 dB at column 9, and reaches down to 100 dB. The letter drawn
                    // on it is E.
                    CPrim.AddLines(new[] {new PointF(DrawGridX[9],GetYpos_dB(35)),
											new PointF(DrawGridX[13],GetYpos_dB(30)),
											new PointF(DrawGridX[17],GetYpos_dB(30)),
											new PointF(DrawGridX[17],GetYpos_dB(100)),
											new PointF(DrawGridX[9],GetYpos_dB(100))});
                    CPrim.CloseFigure();
                    g.FillPath(myBrushA, CPrim);
                    g.DrawPath(myPen, CPrim);
                    g.DrawString("E", boldFont, Brushes.DimGray, DrawGridX[13] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(60));

                    //	D
                    GraphicsPath DPrim = new GraphicsPath();
                    // The right block's middle part spans 30 to 60 dB and is lettered C on the
                    // chart.
                    DPrim.AddLines(new[] {new PointF(DrawGridX[19],GetYpos_dB(30)),
											new PointF(DrawGridX[23],GetYpos_dB(30)),
											new PointF(DrawGridX[23],GetYpos_dB(60)),
											new PointF(DrawGridX[19],GetYpos_dB(60))});
                    DPrim.CloseFigure();
                    g.FillPath(myBrushA, DPrim);
                    g.DrawPath(myPen, DPrim);
                    g.DrawString("C", boldFont, Brushes.DimGray, DrawGridX[21] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(40));

                    //	E
                    GraphicsPath EPrim = new GraphicsPath();
                    // The right block's lowest part spans 65 to 100 dB and is lettered D.
                    EPrim.AddLines(new[] {new PointF(DrawGridX[19],GetYpos_dB(65)),
											new PointF(DrawGridX[23],GetYpos_dB(65)),
											new PointF(DrawGridX[23],GetYpos_dB(100)),
											new PointF(DrawGridX[19],GetYpos_dB(100))});
                    EPrim.CloseFigure();
                    g.FillPath(myBrushA, EPrim);
                    g.DrawPath(myPen, EPrim);
                    g.DrawString("D", boldFont, Brushes.DimGray, DrawGridX[21] + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GetYpos_dB(80));
                }


                //***************Talesprogets ståhøjde (SpeechBanana) ********************* 
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana)
                {
                    // The speech area is a rectangle between columns 9 and 19 from 20 to 50 dB,
                    // with a Bezier bulge on each side. Its fill colour and alpha come from
                    // settings, and the phoneme letters use a separate font colour.
                    int DR = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor.R;
                    int DG = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor.G;
                    int DB = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor.B;
                    int TDspecialPrimitivArea = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundTransparent;
                    var myBrushA = new SolidBrush(Color.FromArgb(TDspecialPrimitivArea, DR, DG, DB));
                    var TalesprogBrush = new SolidBrush(UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaFontColor);
                    var RoundP4 = new GraphicsPath();
                    // P4 and P3 are the rectangle's left corners. The left curve bends outward
                    // toward control points at columns 0 and 2. The right curve from P5 to P6 uses
                    // control points at column GridFieldsX, the last grid column.
                    Point P4 = new Point(DrawGridX[9], GetYpos_dB(20));
                    Point C14 = new Point(DrawGridX[0], GetYpos_dB(-15));
                    Point C24 = new Point(DrawGridX[2], GetYpos_dB(42));
                    Point P3 = new Point(DrawGridX[9], GetYpos_dB(50));
                    Point P5 = new Point(DrawGridX[19], GetYpos_dB(20));
                    Point C15 = new Point(DrawGridX[GridFieldsX], GetYpos_dB(-12));
                    Point C25 = new Point(DrawGridX[GridFieldsX], GetYpos_dB(42));
                    Point P6 = new Point(DrawGridX[19], GetYpos_dB(50));
                    // The path ends up holding three figures: the open left curve, the rectangle
                    // and the right curve. FillPath fills the open left curve as if closed by its
                    // chord, which lies on the rectangle's left edge. CloseFigure joins the right
                    // curve's ends along the rectangle's right edge.
                    RoundP4.AddBezier(P4.X, P4.Y, C14.X, C14.Y, C24.X, C24.Y, P3.X, P3.Y);
                    var rect = new Rectangle(P4.X, P4.Y, P5.X - P4.X, P6.Y - P4.Y);
                    RoundP4.AddRectangle(rect);
                    RoundP4.AddBezier(P5.X, P5.Y, C15.X, C15.Y, C25.X, C25.Y, P6.X, P6.Y);
                    RoundP4.CloseFigure();
                    // HighQuality smoothing keeps the curved edges smooth. It is set back to None
                    // once the outline is drawn.
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.FillPath(myBrushA, RoundP4);
                    g.DrawPath(Pens.Black, RoundP4);
                    g.SmoothingMode = SmoothingMode.None;

                    // Each phoneme is placed by hand: a grid column plus or minus a fraction of
                    // one cell width, and a dB row plus or minus a fraction of one cell height.
                    // The letters sit inside or along the banana. The height fractions divide by
                    // double literals, so sub-pixel offsets are kept.
                    drawBananaTextString(ref g, "v", boldFont, TalesprogBrush, DrawGridX[6] + (cellwidth / 4), GetYpos_dB(15));
                    drawBananaTextString(ref g, "z", boldFont, TalesprogBrush, DrawGridX[5] + (cellwidth / 2), GetYpos_dB(20) + (cellheight / 3d));
                    drawBananaTextString(ref g, "j", boldFont, TalesprogBrush, DrawGridX[5] + (cellwidth / 3), GetYpos_dB(30) + (cellheight / 3d));
                    drawBananaTextString(ref g, "d", boldFont, TalesprogBrush, DrawGridX[6] + (cellwidth / 2), GetYpos_dB(35) + (cellheight / 5d));
                    drawBananaTextString(ref g, "b", boldFont, TalesprogBrush, DrawGridX[7], GetYpos_dB(35) + (cellheight / 2d));
                    drawBananaTextString(ref g, "m", boldFont, TalesprogBrush, DrawGridX[6] + (cellwidth / 6), GetYpos_dB(40) + (cellheight / 7d));
                    drawBananaTextString(ref g, "n", boldFont, TalesprogBrush, DrawGridX[7] + (cellwidth / 20), GetYpos_dB(42) + (cellheight / 100d));
                    drawBananaTextString(ref g, "e", boldFont, TalesprogBrush, DrawGridX[7] + (cellwidth / 2), GetYpos_dB(42) + (cellheight / 2d));
                    drawBananaTextString(ref g, "u", boldFont, TalesprogBrush, DrawGridX[6] + (cellwidth / 2), GetYpos_dB(45) - (cellheight / 5d));
                    drawBananaTextString(ref g, "l", boldFont, TalesprogBrush, DrawGridX[8] + (cellwidth / 5), GetYpos_dB(47) - (cellheight / 2d));
                    drawBananaTextString(ref g, "i", boldFont, TalesprogBrush, DrawGridX[10] - (cellwidth / 15), GetYpos_dB(40) + (cellheight / 7d));
                    drawBananaTextString(ref g, "a", boldFont, TalesprogBrush, DrawGridX[10] + (cellwidth / 3), GetYpos_dB(42) - (cellheight / 20d));
                    drawBananaTextString(ref g, "o", boldFont, TalesprogBrush, DrawGridX[10] - (cellwidth / 15), GetYpos_dB(45) - (cellheight / 8d));
                    drawBananaTextString(ref g, "r", boldFont, TalesprogBrush, DrawGridX[11] - (cellwidth / 2), GetYpos_dB(47) + (cellheight / 20d));
                    drawBananaTextString(ref g, "ch", boldFont, TalesprogBrush, DrawGridX[14] + (cellwidth / 15), GetYpos_dB(35) + (cellheight / 5d));
                    drawBananaTextString(ref g, "sh", boldFont, TalesprogBrush, DrawGridX[15] + (cellwidth / 15), GetYpos_dB(40) + (cellheight / 5d));
                    drawBananaTextString(ref g, "p", boldFont, TalesprogBrush, DrawGridX[15] - (cellwidth / 2), GetYpos_dB(22) - (cellheight / 4d));
                    drawBananaTextString(ref g, "h", boldFont, TalesprogBrush, DrawGridX[15] + (cellwidth / 17), GetYpos_dB(25) + (cellheight / 2d));
                    drawBananaTextString(ref g, "g", boldFont, TalesprogBrush, DrawGridX[16] - (cellwidth / 8), GetYpos_dB(30) - (cellheight / 10d));
                    drawBananaTextString(ref g, "k", boldFont, TalesprogBrush, DrawGridX[19] - (cellwidth / 8), GetYpos_dB(27) + (cellheight / 3d));
                    drawBananaTextString(ref g, "t", boldFont, TalesprogBrush, DrawGridX[20] - (cellwidth / 8), GetYpos_dB(22) + (cellheight / 3d));
                    drawBananaTextString(ref g, "f", boldFont, TalesprogBrush, DrawGridX[22] - (cellwidth / 3), GetYpos_dB(20) + (cellheight / 10d));
                    drawBananaTextString(ref g, "s", boldFont, TalesprogBrush, DrawGridX[22] + (cellwidth / 3), GetYpos_dB(22) + (cellheight / 20d));
                    drawBananaTextString(ref g, "th", boldFont, TalesprogBrush, DrawGridX[24] - (cellwidth / 2), GetYpos_dB(15) + (cellheight / 20d));
                }


                //*** Maximal støj grafen
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine)
                {
                    // The maximum-level area is drawn only when the instrument reports a positive
                    // maximum in its first slot.
                    InstrumentManager IM = InstrumentManager.GetInstance;
                    if (IM.CurrentMaxdBLevel[0] > 0)
                    {
                        var MaxSoundLine = new GraphicsPath();
                        var MaxSoundPoints = new PointF[15];
                        // The upper edge follows each reported maximum plus 5 dB across the
                        // columns, and the outline closes along 125 dB at the bottom. This shades
                        // everything the instrument cannot reach. For example, a first maximum of
                        // 90 places the first two points at 95 dB. The point at the left margin is
                        // moved 1 px in so it does not sit on the frame.
                        MaxSoundPoints[0] = new PointF(LeftMargin + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GetYpos_dB(IM.CurrentMaxdBLevel[0] + 5));
                        MaxSoundPoints[1] = new PointF(DrawGridX[2], GetYpos_dB(IM.CurrentMaxdBLevel[0] + 5));
                        MaxSoundPoints[2] = new PointF(DrawGridX[4], GetYpos_dB(IM.CurrentMaxdBLevel[1] + 5));
                        MaxSoundPoints[3] = new PointF(DrawGridX[6], GetYpos_dB(IM.CurrentMaxdBLevel[1] + 5));
                        MaxSoundPoints[4] = new PointF(DrawGridX[8], GetYpos_dB(IM.CurrentMaxdBLevel[2] + 5));
                        MaxSoundPoints[5] = new PointF(DrawGridX[10], GetYpos_dB(IM.CurrentMaxdBLevel[2] + 5));
                        MaxSoundPoints[6] = new PointF(DrawGridX[11], GetYpos_dB(IM.CurrentMaxdBLevel[8] + 5));
                        MaxSoundPoints[7] = new PointF(DrawGridX[12], GetYpos_dB(IM.CurrentMaxdBLevel[4] + 5));
                        MaxSoundPoints[8] = new PointF(DrawGridX[20], GetYpos_dB(IM.CurrentMaxdBLevel[7] + 5));
                        MaxSoundPoints[9] = new PointF(DrawGridX[21], GetYpos_dB(IM.CurrentMaxdBLevel[8] + 5));
                        MaxSoundPoints[10] = new PointF(DrawGridX[23], GetYpos_dB(IM.CurrentMaxdBLevel[9] + 5));
                        MaxSoundPoints[11] = new PointF(LeftMargin + AudiogramWidth, GetYpos_dB(IM.CurrentMaxdBLevel[10] + 5));
                        MaxSoundPoints[12] = new PointF(LeftMargin + AudiogramWidth, GetYpos_dB(125));
                        MaxSoundPoints[13] = new PointF(LeftMargin + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GetYpos_dB(125));
                        MaxSoundPoints[14] = new PointF(LeftMargin + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GetYpos_dB(125));
                        // When the level in slot 10 equals -10, points 6 to 9 are moved. The edge
                        // then runs to column 24, across at the -15 dB position offset by
                        // TopMargin plus 1 px, and down the right edge to 130 dB.
                        if (IM.CurrentMaxdBLevel[10] == -10)
                        {
                            MaxSoundPoints[6].X = DrawGridX[24];
                            MaxSoundPoints[7].Y = GetYpos_dB(-15) + TopMargin + GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                            MaxSoundPoints[7].X = DrawGridX[24];
                            MaxSoundPoints[8].Y = GetYpos_dB(-15) + TopMargin + GeneralHelper.GetInstance.GetDPICorrectedVal(1);
                            MaxSoundPoints[8].X = LeftMargin + AudiogramWidth;
                            MaxSoundPoints[9].Y = GetYpos_dB(130);
                            MaxSoundPoints[9].X = LeftMargin + AudiogramWidth;
                        }
                        MaxSoundLine.AddLines(MaxSoundPoints);
                        MaxSoundLine.CloseFigure();
                        var SB_Col_offSet = UserSettingsManager.GetInstance.AudiogramLayout.MaximumDBLineColorOffset;
                        // The shade is the background gradient colour darkened by a configured
                        // offset on each channel, and only values below 0 are clamped. For
                        // example, (200, 220, 240) with offset 30 gives (170, 190, 210), and
                        // offset 250 gives (0, 0, 0). A negative offset that pushes a channel
                        // above 255 makes FromArgb throw, which ends drawing through the catch.
                        int graph_R = _GradiantBackgroundColor.R - SB_Col_offSet;
                        int graph_G = _GradiantBackgroundColor.G - SB_Col_offSet;
                        int graph_B = _GradiantBackgroundColor.B - SB_Col_offSet;
                        int graph_A = _GradiantBackgroundColor.A;
                        if (graph_R < 0) graph_R = 0; 		if (graph_G < 0) graph_G = 0;		if (graph_B < 0) graph_B = 0;
                        Color graph_color = Color.FromArgb(graph_R, graph_G, graph_B);
                        if (MainForm.GetInstance.NewGuiLook)
                        {
                            graph_color = Color.FromArgb(50, 0, 0, 0);    //grå
                        }
                        // The brush is stored in the _MaxdBgraphBrush field instead of a local,
                        // and a new brush replaces it on every redraw that reaches this point.
                        _MaxdBgraphBrush = new SolidBrush(graph_color);
                        g.FillPath(_MaxdBgraphBrush, MaxSoundLine);
                    }
                }


                //*** Børnelayer til minuskurven 
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowChildrensLayer)
                {
                    // hele børnelayer:
                    DrawChildPicToCanvas(ref g, Resources.Pic_water, 4, 3, 15);
                    // The children's pictures are drawn in this listed order, so where two images
                    // overlap, the later one lies on top.
                    DrawChildPicToCanvas(ref g, Resources.Pic_boy, 4, 13, 40);
                    DrawChildPicToCanvas(ref g, Resources.Pic_Bird, 4, 23, 10);
                    DrawChildPicToCanvas(ref g, Resources.Pic_Bullozer, 4, 3, 105);
                    DrawChildPicToCanvas(ref g, Resources.Pic_MotorCycle_green, 4, 23, 90);
                    DrawChildPicToCanvas(ref g, Resources.Pic_Piano, 4, 14, 80);
                    DrawChildPicToCanvas(ref g, Resources.Pic_Leaves, 4, 15, 0);
                    DrawChildPicToCanvas(ref g, Resources.Pic_Dog, 4, 6, 60);
                }


                //*************  Frekvensdata for x-aksen *******************************************
                
                string[] FrequencyArray = { "125", "", "500", "", "1k", "Hz", "2k", "", "4k", "", "8k" };
                // The loop below reads only slots 2 to 10. By default the odd slots stay empty or
                // hold "Hz", so only the octave labels show. With uneven frequencies on, 750,
                // 1.5K, 3K and 6K fill those slots instead.
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowUnevenFrequencies)
                {
                    FrequencyArray[1] = "250";
                    FrequencyArray[3] = "750";
                    FrequencyArray[5] = "1.5K";
                    FrequencyArray[7] = "3K";
                    FrequencyArray[9] = "6K";
                }
                


                // This is the distance above the plot at which the frequency numbers sit. Grid
                // size 1 passes GridFieldsX as the pixel amount to be DPI-corrected.
                int FrqNumbers_y = GeneralHelper.GetInstance.GetDPICorrectedVal(19);
                if (_AudiogramGrid_size == 1) FrqNumbers_y = GeneralHelper.GetInstance.GetDPICorrectedVal(GridFieldsX);
                if (_AudiogramGrid_size == 2) FrqNumbers_y = GeneralHelper.GetInstance.GetDPICorrectedVal(36);

                // Axis text is drawn anti-aliased rather than grid-fitted.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // 125 is centred on column 1 by subtracting half of its measured width.
                int number_index = 1;
                string txt = "125";
                SizeF stringSize = g.MeasureString(txt, boldFont);
                g.DrawString(txt.ToString(), boldFont, Brushes.Black, DrawGridX[number_index] - (stringSize.Width / 2), TopMargin - FrqNumbers_y);
                if (DrawLines) g.DrawLine(pen2, DrawGridX[number_index], TopMargin, DrawGridX[number_index], AudiogramHeight + TopMargin);

                // 250 is placed on column 5, shifted 2 px right like the labels in the loop.
                number_index = 5;
                txt = "250";
                stringSize = g.MeasureString(txt, boldFont);
                g.DrawString(txt.ToString(), boldFont, Brushes.Black, DrawGridX[number_index] + GeneralHelper.GetInstance.GetDPICorrectedVal(2) - (stringSize.Width / 2), TopMargin - FrqNumbers_y);
                if (DrawLines) g.DrawLine(pen2, DrawGridX[number_index], TopMargin, DrawGridX[number_index], AudiogramHeight + TopMargin);
                
                // The loop walks columns 9, 11, …, 25, and step i shows FrequencyArray[i + 1]. For
                // example, i = 1 puts "500" at column 9, i = 3 puts "1k" at 13, and i = 5 puts
                // "2k" at 17. The odd steps 11, 15, 19 and 23 get dashed lines; the rest get solid
                // ones.
                number_index = 9;
                for (int i = 1; i <= 9; i++)
                {
                    
                    txt = FrequencyArray[i + 1];
                    stringSize = g.MeasureString(txt, boldFont);
                    g.DrawString(txt.ToString(), boldFont, Brushes.Black, DrawGridX[number_index] + GeneralHelper.GetInstance.GetDPICorrectedVal(2) - (stringSize.Width / 2), TopMargin - FrqNumbers_y);
                    if ((number_index == 11) | (number_index == 15) | (number_index == 19) | (number_index == 23))
                    {
                        if (DrawLines) g.DrawLine(pen3, DrawGridX[number_index], TopMargin, DrawGridX[number_index], AudiogramHeight + TopMargin);
                    }
                    else
                    {
                    
                        // At step 5 (column 17, labelled 2k), a heavy translucent marker runs from
                        // 25 dB for women or 30 dB for others down to the bottom of the plot. It
                        // is drawn even when DrawLines is false, and the solid grid line is drawn
                        // over it afterward.
                        if ((i == 5) & UserSettingsManager.GetInstance.AudiogramLayout.Show_German_2KHz_Line)
                        {
                            if (audiogram_obj.Patient.Sex.ToUpper() == "F")
                            {
                                g.DrawLine(pen_20, DrawGridX[number_index], GetYpos_dB(25), DrawGridX[number_index], AudiogramHeight + TopMargin);
                            }
                            else {
                                g.DrawLine(pen_20, DrawGridX[number_index], GetYpos_dB(30), DrawGridX[number_index], AudiogramHeight + TopMargin);
                            }
                        }
                        if (DrawLines) g.DrawLine(pen2, DrawGridX[number_index], TopMargin, DrawGridX[number_index], AudiogramHeight + TopMargin);
                    }
                    number_index = number_index + 2;
                }

                //***************  Dataene for y aksen  ****************************************
                stringSize = g.MeasureString(_TextHearingLevel, Fnt);
                // The hearing-level title is drawn rotated vertically. Its measured horizontal
                // width is used as its vertical extent to centre it on the plot height. The left
                // offset grows with the grid size: 46, 65 or 79 px.
                var drawFormat1 = new StringFormat(StringFormatFlags.DirectionVertical);
                if (_AudiogramGrid_size == 0) g.DrawString(_TextHearingLevel, Fnt, Brushes.Black, LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(46), TopMargin + AudiogramHeight / 2 - stringSize.Width / 2, drawFormat1);
                if (_AudiogramGrid_size == 1) g.DrawString(_TextHearingLevel, Fnt, Brushes.Black, LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(65), TopMargin + AudiogramHeight / 2 - stringSize.Width / 2, drawFormat1);
                if (_AudiogramGrid_size == 2) g.DrawString(_TextHearingLevel, Fnt, Brushes.Black, LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(79), TopMargin + AudiogramHeight / 2 - stringSize.Width / 2, drawFormat1);

                // Far alignment right-aligns each dB number so that its text ends at LeftMargin,
                // just left of the plot.
                var drawFormat2 = new StringFormat();
                drawFormat2.Alignment = StringAlignment.Far;

                // Fourteen labels, dbStringArray[1] to [14], go on every tenth row: DrawGridY
                // index 5, 15, …, 135. Each label gets a horizontal grid line at the same row when
                // DrawLines is set.
                int grid_index = 5;
                for (int i = 1; i <= 14; i++)
                {
                    int dbOffset = LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(14);
                    if (_AudiogramGrid_size == 0) dbOffset = LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(14);
                    if (_AudiogramGrid_size == 1) dbOffset = LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(24);
                    if (_AudiogramGrid_size == 2) dbOffset = LeftMargin - GeneralHelper.GetInstance.GetDPICorrectedVal(30);

                    string DB_number = dbStringArray[i].ToString();
                    // The measured height is used only to centre the text vertically on its grid
                    // row.
                    stringSize = g.MeasureString(txt, boldFont);
                    g.DrawString(DB_number.ToString(), boldFont, Brushes.Black, LeftMargin, DrawGridY[grid_index] - stringSize.Height / 2, drawFormat2);
                    if (DrawLines) g.DrawLine(pen2, LeftMargin, DrawGridY[grid_index], AudiogramWidth + LeftMargin, DrawGridY[grid_index]);
                    grid_index = grid_index + 10;
                }

                //*** hovedgrid-nullinie er forstærket ************     
                if (DrawLines) g.DrawLine(pen2, LeftMargin, DrawGridY[GridFieldsY] - GeneralHelper.GetInstance.GetDPICorrectedVal(1), AudiogramWidth + LeftMargin, DrawGridY[GridFieldsY] - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                //***Tegn rammen omkring Graf området ********	
                g.DrawRectangle(pen1, LeftMargin, TopMargin, AudiogramWidth, AudiogramHeight - 1);
            }
            catch (Exception E)
            {
                // The caught exception is not logged; only the fixed word "error" reaches the
                // debug output, and the background is left partly drawn.
                System.Diagnostics.Debug.WriteLine("error");
            }
        }
    }
}
