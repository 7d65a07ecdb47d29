/*
 * Lays out and redraws an audiogram user control made of one or two picture-box panels.
 * InitAudiogramGrid turns the control size and the DPI scale into margins, cell sizes and
 * grid-line positions, then fills HTLAN_table. InitAudioGraphicsEngine can reset the cursor from
 * the manual-test settings and copies the enabled air frequencies before calling ResizeAudiogram.
 * Three levels of refresh share one drawing order per panel: BitBlip1, DrawAudiogram, BitBlip2,
 * cursor, then picture-box refresh. RefreshAll also redraws the grid first, RefreshAudiogram skips
 * the grid, and RefreshCursor redraws only the cursor. In dual layout, panel 0 uses the *0
 * graphics and PicBox0, and panel 1 uses the *1 graphics and PicBox1.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Windows.Threading;
using System.Threading;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using Quadetor.Common;

using System.Windows.Automation.Peers;
using System.Runtime.Remoting;
using System.Windows.Markup;

namespace AudioConsole.Presentation.UserControls
{
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Sets the grid geometry from the given pixel size, in this order: size class and margins,
        /// cell sizes, trimmed margins, X and Y line positions, and finally the HTLAN_table rows.
        /// </summary>
        private void InitAudiogramGrid(int _Width, int _Height)
        {
            // The left margin starts at a twentieth of the width and has a DPI-corrected floor.
            // For example, a width of 600 gives 30, which is below the corrected 45, so it becomes
            // the corrected 47.
            LeftMargin = _Width / 20;
            if (LeftMargin < GeneralHelper.GetInstance.GetDPICorrectedVal(45)) LeftMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(47);

            // _AudiogramGrid_size defaults to 0 (small). The checks below raise it to 1 or 2, each
            // with a larger top margin and a higher floor for the left margin.
            _AudiogramGrid_size = 0;
            TopMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(21);

            //Larger size Audiogram component ...2k-screen resolution 4k-screen resolution
            if (_Height > GeneralHelper.GetInstance.GetDPICorrectedVal(530) & _Width > GeneralHelper.GetInstance.GetDPICorrectedVal(530))
            { TopMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(30); _AudiogramGrid_size = 1;
                if (LeftMargin < GeneralHelper.GetInstance.GetDPICorrectedVal(79)) LeftMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(79); }

            // This check runs after the 530 check, so a control larger than the corrected 940 in
            // both directions ends in class 2, overriding class 1.
            if (_Height > GeneralHelper.GetInstance.GetDPICorrectedVal(940) & _Width > GeneralHelper.GetInstance.GetDPICorrectedVal(940))
            { TopMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(40); _AudiogramGrid_size = 2;
                if (LeftMargin < GeneralHelper.GetInstance.GetDPICorrectedVal(90)) LeftMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(90); }

            var myscale = GeneralHelper.GetInstance.GetDPIScaleFactor();
            // A DPI scale factor strictly between 2 and 4 forces class 1 whatever the control
            // size, even after the size checks above chose class 2.
            if (GeneralHelper.GetInstance.GetDPIScaleFactor() > 2 && GeneralHelper.GetInstance.GetDPIScaleFactor() < 4)
            { TopMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(30); _AudiogramGrid_size = 1;
                if (LeftMargin < GeneralHelper.GetInstance.GetDPICorrectedVal(79)) LeftMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(79); }

            // The corrected value of one unit stands in for the scale here: when it exceeds 4,
            // class 2 is forced. Being last, this check wins over all earlier ones.
            if (GeneralHelper.GetInstance.GetDPICorrectedVal(1) > 4)
            {
                TopMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(40); _AudiogramGrid_size = 2;
                if (LeftMargin < GeneralHelper.GetInstance.GetDPICorrectedVal(90)) LeftMargin = GeneralHelper.GetInstance.GetDPICorrectedVal(90);
            }

            // BottomMargin is zeroed so the first height estimate uses the full height below the
            // top margin. It is recomputed after the cells are sized.
            BottomMargin = 0;

            AudiogramWidth = _Width - (LeftMargin + RightMargin);
            AudiogramHeight = _Height - (TopMargin + BottomMargin);

            // cellwidth comes from the usable width, while cellheight uses a double division so
            // that fractional row heights are kept.
            cellwidth = AudiogramWidth / GridFieldsX;
            cellheight = AudiogramHeight / (double)GridFieldsY;

            // The width is rebuilt from the cell size and the height is rounded back to whole
            // pixels. LeftMargin and BottomMargin then take up whatever the cell division left
            // over, so the grid stays against the right margin and the top margin.
            AudiogramWidth = GridFieldsX * cellwidth;
            AudiogramHeight = (int)Math.Round(GridFieldsY * cellheight);

            LeftMargin = _Width - (AudiogramWidth + RightMargin);
            BottomMargin = _Height - (AudiogramHeight + TopMargin);
            // Gradiant
            _GradiantBackgroundColor = UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor;

            // Columns 11, 15, 19 and 23 are widened to 1.4 cells. The column after each one gets
            // the remaining 0.6 cells, so every pair still spans two cells. For example, with
            // cellwidth 20 the pair advances 28 and then 12, 40 in total, apart from int
            // truncation.
            double tempcellsize = 1.4;
            double mycellsize;
            double increment_factor = GeneralHelper.GetInstance.GetDPICorrectedVal(2);
            for (int k = 1; k <= GridFieldsX; k++)
            {
                switch (k)
                {
                    case 1:
                        // Column 1 sits one cell to the right of LeftMargin. Every later column is
                        // placed relative to the previous one, so DrawGridX needs at least
                        // GridFieldsX + 1 entries. Index 0 is never written here.
                        DrawGridX[k] = cellwidth * k + LeftMargin;
                        break;
                    case 11:
                    case 15:
                    case 19:
                    case 23:
                        mycellsize = cellwidth * tempcellsize;
                        DrawGridX[k] = (int)(DrawGridX[k - 1] + mycellsize);
                        break;
                    case 12:
                    case 16:
                    case 20:
                    case 24:
                        mycellsize = cellwidth * tempcellsize;
                        // The cell-and-a-half gap from the previous case is balanced here: twice
                        // the cell width minus the widened size.
                        increment_factor = cellwidth * 2 - mycellsize;
                        DrawGridX[k] = (int)(DrawGridX[k - 1] + increment_factor);
                        break;
                    default:
                        DrawGridX[k] = (DrawGridX[k - 1] + cellwidth);
                        break;
                }
            }

            for (int k = 1; k <= GridFieldsY; k++)
            {
                // Rows mirror the columns: row 1 is one cell height below TopMargin and each later
                // row is one cellheight further down, kept as float so fractional heights do not
                // accumulate rounding.
                if (k == 1)
                {
                    DrawGridY[k] = (float)(cellheight * k + TopMargin);
                }
                else
                {
                    // Any exception while placing a row is shown in a message box and the loop
                    // goes on with the next row, leaving that entry as it was.
                    try
                    {
                        DrawGridY[k] = (float)(DrawGridY[k - 1] + cellheight);
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.ToString());
                    }
                }
            }

            // Fills all 32 rows (indices 0 to 31) of HTLAN_table with 18 values each, so the table
            // must be at least 32 by 18.
            HTLAN_table_Add(0, -5, -5, -5, -5, 0, -5, 0, 0, 0, 10, 10, 5, 10, 10, 20, 25, 30, 25);
            HTLAN_table_Add(1, -5, -5, -5, -5, 0, -5, 0, 0, 0, 10, 10, 10, 10, 10, 20, 25, 30, 30);
            HTLAN_table_Add(2, -5, -5, -5, -5, 0, -5, 0, 0, 0, 10, 10, 10, 10, 10, 20, 30, 30, 30);
            HTLAN_table_Add(3, -5, -5, -5, 0, 0, -5, 0, 0, 5, 10, 15, 10, 10, 10, 20, 30, 35, 35);
            HTLAN_table_Add(4, -5, -5, -5, 0, 5, 0, 0, 0, 5, 15, 20, 15, 15, 15, 25, 35, 40, 40);
            HTLAN_table_Add(5, -5, -5, -5, 0, 5, 0, 5, 5, 5, 15, 20, 20, 15, 15, 25, 40, 45, 45);
            HTLAN_table_Add(6, -5, -5, -5, 5, 10, 5, 5, 5, 10, 20, 25, 25, 15, 20, 30, 45, 55, 55);
            HTLAN_table_Add(7, -5, -5, 0, 5, 10, 5, 5, 5, 10, 25, 30, 30, 20, 20, 35, 50, 60, 65);
            HTLAN_table_Add(8, -5, 0, 0, 5, 15, 10, 5, 5, 15, 25, 35, 35, 20, 20, 40, 55, 70, 75);
            HTLAN_table_Add(9, 0, 0, 0, 10, 15, 15, 10, 10, 15, 30, 45, 45, 25, 25, 45, 65, 80, 90);
            HTLAN_table_Add(10, 0, 0, 5, 15, 20, 20, 10, 10, 20, 35, 50, 55, 25, 30, 50, 75, 90, 100);
            HTLAN_table_Add(11, 0, 0, 5, 15, 25, 25, 10, 15, 25, 45, 60, 60, 30, 30, 55, 80, 105, 115);
            HTLAN_table_Add(12, 0, 0, 5, 20, 30, 30, 15, 15, 30, 50, 70, 70, 35, 35, 60, 95, 120, 120);

            HTLAN_table_Add(13, 0, 0, 5, 20, 30, 30, 15, 15, 30, 50, 70, 70, 35, 35, 60, 95, 120, 120);
            HTLAN_table_Add(14, 0, 0, 5, 20, 30, 30, 15, 15, 30, 50, 70, 70, 35, 35, 60, 95, 120, 120);
            HTLAN_table_Add(15, 5, 10, 15, 30, 50, 50, 20, 25, 40, 70, 100, 110, 45, 50, 85, 120, 120, 120);
            HTLAN_table_Add(16, -5, -5, -5, -5, 0, -5, 0, 0, 0, 10, 10, 5, 10, 10, 15, 25, 30, 25);
            HTLAN_table_Add(17, -5, -5, -5, -5, 0, -5, 0, 0, 0, 10, 10, 10, 10, 10, 20, 25, 30, 25);
            HTLAN_table_Add(18, -5, -5, -5, 0, 0, -5, 0, 0, 5, 10, 10, 10, 10, 10, 20, 25, 30, 30);
            HTLAN_table_Add(19, -5, -5, -5, 0, 0, -5, 0, 0, 5, 10, 15, 10, 10, 10, 20, 30, 30, 30);
            HTLAN_table_Add(20, -5, -5, -5, 0, 0, -5, 0, 0, 5, 10, 15, 15, 15, 15, 20, 30, 35, 35);
            HTLAN_table_Add(21, -5, -5, -5, 0, 5, 0, 5, 5, 5, 15, 20, 15, 15, 15, 25, 35, 40, 40);
            HTLAN_table_Add(22, -5, -5, -5, 0, 5, 0, 5, 5, 10, 15, 20, 20, 15, 15, 25, 35, 40, 45);
            HTLAN_table_Add(23, -5, -5, 0, 0, 5, 5, 5, 5, 10, 20, 20, 25, 20, 20, 30, 40, 45, 50);
            HTLAN_table_Add(24, -5, 0, 0, 5, 10, 5, 5, 5, 15, 20, 25, 25, 20, 20, 35, 45, 50, 60);
            HTLAN_table_Add(25, 0, 0, 0, 5, 10, 10, 10, 10, 15, 25, 30, 30, 25, 25, 40, 50, 55, 65);
            HTLAN_table_Add(26, 0, 0, 0, 10, 10, 10, 10, 10, 20, 25, 25, 40, 25, 30, 45, 55, 65, 75);

            HTLAN_table_Add(27, 0, 0, 5, 10, 15, 15, 10, 15, 20, 30, 40, 45, 30, 35, 50, 60, 70, 85);
            HTLAN_table_Add(28, 0, 0, 5, 10, 15, 20, 15, 15, 25, 35, 40, 50, 35, 35, 55, 70, 80, 95);
            HTLAN_table_Add(29, 0, 5, 10, 15, 20, 20, 15, 20, 30, 40, 50, 60, 35, 40, 60, 75, 90, 110);
            HTLAN_table_Add(30, 5, 5, 10, 20, 25, 25, 20, 20, 30, 45, 55, 65, 40, 45, 70, 85, 100, 120);
            HTLAN_table_Add(31, 5, 5, 15, 20, 30, 30, 20, 25, 35, 50, 60, 75, 45, 50, 75, 90, 105, 120);
        }

        /// <summary>
        /// Copies r0 through r17 into columns 0 through 17 of the given row. An index outside the
        /// table throws IndexOutOfRangeException from the array access.
        /// </summary>
        private void HTLAN_table_Add(int index, int r0, int r1, int r2,int r3,int r4,int r5,int r6,
            int r7,int r8,int r9,int r10,int r11,int r12,int r13,int r14,int r15,int r16,int r17)
        {
            this.HTLAN_table[index, 0] = r0;
            this.HTLAN_table[index, 1] = r1;
            this.HTLAN_table[index, 2] = r2;
            this.HTLAN_table[index, 3] = r3;
            this.HTLAN_table[index, 4] = r4;
            this.HTLAN_table[index, 5] = r5;
            this.HTLAN_table[index, 6] = r6;
            this.HTLAN_table[index, 7] = r7;
            this.HTLAN_table[index, 8] = r8;
            this.HTLAN_table[index, 9] = r9;
            this.HTLAN_table[index, 10] = r10;
            this.HTLAN_table[index, 11] = r11;
            this.HTLAN_table[index, 12] = r12;
            this.HTLAN_table[index, 13] = r13;
            this.HTLAN_table[index, 14] = r14;
            this.HTLAN_table[index, 15] = r15;
            this.HTLAN_table[index, 16] = r16;
            this.HTLAN_table[index, 17] = r17;
        }

        /// <summary>
        /// Prepares the engine before first use. When UpdateCursorPos is true, both the last and
        /// the current cursor fields get the same start values, so nothing looks changed at
        /// startup.
        /// </summary>
        public void InitAudioGraphicsEngine(Boolean UpdateCursorPos)
        {
            if (UpdateCursorPos)
            {
                Cursorposition.LastdBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                Cursorposition.LastfreqIndex = UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex;
                Cursorposition.LastleftrightIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;

                Cursorposition.dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                Cursorposition.freqIndex = UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex;
                Cursorposition.leftrightIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
            }

            // Exactly 11 frequency slots are read. A setting of 1 enables a slot, and any other
            // value disables it.
            for (int i = 0; i < 11; i++)
            {
                if (UserSettingsManager.GetInstance.AirFrequencies[i] == 1) _FrequenciesEnabled[i] = true; else _FrequenciesEnabled[i] = false;
            }

            // Resizing comes after the cursor and frequency flags are set, so it works with the
            // updated values.
            ResizeAudiogram();
        }

        /// <summary>
        /// Full redraw of both panels.
        /// </summary>
        public void RefreshAll()
        {
            RefreshAll(true, true);
        }
        
        /// <summary>
        /// Full redraw: the grid is rebuilt first and then each panel is redrawn. In mono layout
        /// both flags are ignored and PicBox0 is always redrawn.
        /// </summary>
        public void RefreshAll(Boolean refresh0, Boolean refresh1)
        {
            if (Debug) listBox1.Items.Insert(0, "RefreshAll");
            if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                DrawGitter(AudLayoutMode.Dual);
                if (refresh0)
                {
                    BitBlip1(true, false);
                    DrawAudiogram(AudiogramGitterGraphics0, true, false, audiogram_obj, Shadow_audiogram_obj);
                    BitBlip2(true, false);

             
                    // Panel 0 shows the main cursor when leftrightIndex is 0 or 2. Otherwise it
                    // shows the CH2 cursor at the last frequency index and dBlevel_CH2. Panel 1
                    // uses 1 or 2, so index 2 draws the main cursor on both panels.
                    if (Cursorposition.leftrightIndex == 0 || Cursorposition.leftrightIndex == 2)
                        DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
                    else
                        DrawCursor_CH2(BackbufferGraphics0, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);

                    // The picture box is refreshed through the marshalling helper, so this method
                    // may run off the UI thread for the repaint itself.
                    SafeCallPictureBoxRefresh(PicBox0);
                }
                if (refresh1)
                {
                    BitBlip1(false, true);
                    DrawAudiogram(AudiogramGitterGraphics1, false, true, audiogram_obj, Shadow_audiogram_obj);
                    BitBlip2(false, true);

                    if (Cursorposition.leftrightIndex == 1 || Cursorposition.leftrightIndex == 2)
                        DrawCursor(BackbufferGraphics1, Cursorposition.freqIndex, Cursorposition.dBlevel);
                    else
                        DrawCursor_CH2(BackbufferGraphics1, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);
                   
                   SafeCallPictureBoxRefresh(PicBox1);
                }
            }
            else
            {   // old-working mono
                // Mono layout draws both sides into the single panel 0 surface (both side flags
                // true) and always uses the main cursor.
                DrawGitter(AudLayoutMode.Mono);
                BitBlip1(true, false);
                DrawAudiogram(AudiogramGitterGraphics0, true, true, audiogram_obj, Shadow_audiogram_obj);
                BitBlip2(true, false);
                DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
                SafeCallPictureBoxRefresh(PicBox0);
            }
            // Panel positions and the swap state of the indicator are reapplied after every full
            // redraw.
            RefreshSwapLeftRight();

        }

        /// <summary>
        /// Redraws audiogram and cursor on both panels without rebuilding the grid.
        /// </summary>
        public void RefreshAudiogram()
        {
            RefreshAudiogram(true, true);
        }

        /// <summary>
        /// When called from another thread, Invoke runs this same method on the list box's thread
        /// and waits, where InvokeRequired is false and the text is inserted. Index 0 keeps the
        /// newest entry on top.
        /// </summary>
        private void SafeCallInserItemInListbox(ListBox _listbox, String _text)
        {
            if (_listbox.InvokeRequired)
                _listbox.Invoke(new InserItemInListbox(SafeCallInserItemInListbox), new object[] { _listbox, _text });
            else
                _listbox.Items.Insert(0, _text);
        }

        /// <summary>
        /// Same marshalling pattern as the list-box helper. Refresh repaints the picture box at
        /// once rather than queueing an invalidate.
        /// </summary>
        private void SafeCallPictureBoxRefresh(PictureBox _picbox)
        {
            if (_picbox.InvokeRequired)
                _picbox.Invoke(new RefreshPictureBoxDelegate(SafeCallPictureBoxRefresh), new object[] { _picbox });
            else
                _picbox.Refresh();
        }


        /// <summary>
        /// Like RefreshAll but without DrawGitter. It does nothing until AudiogramGitterGraphics0
        /// exists, and it draws the audiogram while holding a lock on the target Graphics object.
        /// </summary>
        public void RefreshAudiogram(Boolean refresh0, Boolean refresh1)
        {
            if (Debug) SafeCallInserItemInListbox(listBox1, "RefreshAudiogram");

            if (AudiogramGitterGraphics0 != null)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
                {
                    if (refresh0)
                    {
                        BitBlip1(true, false);
                        bool lockTaken = false;
                        Graphics lockedDrawingSurface = null;
                        try
                        {
                            // Assigning the field inside Enter records the exact object locked, so
                            // the finally block releases that object even if the field is replaced
                            // meanwhile. lockTaken ensures Exit runs only when Enter succeeded.
                            Monitor.Enter(lockedDrawingSurface = AudiogramGitterGraphics0, ref lockTaken);
                            DrawAudiogram(AudiogramGitterGraphics0, true, false, audiogram_obj, Shadow_audiogram_obj);
                        }
                        finally
                        {
                            if (lockTaken) Monitor.Exit(lockedDrawingSurface);
                        }
                        BitBlip2(true, false);
                        if (Cursorposition.leftrightIndex == 0 || Cursorposition.leftrightIndex == 2)
                            DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
                        else
                            DrawCursor_CH2(BackbufferGraphics0, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);
                        SafeCallPictureBoxRefresh(PicBox0);
                    }
                    if (refresh1)
                    {
                        BitBlip1(false, true);

                        bool lockTaken = false;
                        Graphics lockedDrawingSurface = null;
                        try
                        {
                            Monitor.Enter(lockedDrawingSurface = AudiogramGitterGraphics1, ref lockTaken);
                            // Same locking pattern for panel 1, with the lock held only for the
                            // DrawAudiogram call.
                            DrawAudiogram(AudiogramGitterGraphics1, false, true, audiogram_obj, Shadow_audiogram_obj);
                        }
                        finally
                        {
                            if (lockTaken) Monitor.Exit(lockedDrawingSurface);
                        }
                        BitBlip2(false, true);
                        if (Cursorposition.leftrightIndex == 1 || Cursorposition.leftrightIndex == 2)
                            DrawCursor(BackbufferGraphics1, Cursorposition.freqIndex, Cursorposition.dBlevel);
                        else
                            DrawCursor_CH2(BackbufferGraphics1, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);
                        SafeCallPictureBoxRefresh(PicBox1);
                    }
                }

                else // nur eine spalte Audiogram - {old-cod}
                {
                    BitBlip1(true, false);

                    bool lockTaken = false;
                    Graphics lockedDrawingSurface = null;
                    try
                    {
                        Monitor.Enter(lockedDrawingSurface = AudiogramGitterGraphics0, ref lockTaken);
                        DrawAudiogram(AudiogramGitterGraphics0, true, true, audiogram_obj, Shadow_audiogram_obj);
                    }
                    finally
                    {
                        if (lockTaken) Monitor.Exit(lockedDrawingSurface);
                    }

                    BitBlip2(true, false);
                    DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
                    SafeCallPictureBoxRefresh(PicBox0);
                    // In debug mode, logs the mono refresh together with the current
                    // leftrightIndex.
                    if (Debug) SafeCallInserItemInListbox(listBox1, "MonoRefreshAudiogram+Cursor  LeftrightIndex:" + Cursorposition.leftrightIndex.ToString());
                }
            
            }

        }

        /// <summary>
        /// Cursor-only redraw of both panels.
        /// </summary>
        public void RefreshCursor()
        {
            RefreshCursor(true, true);
        }

        /// <summary>
        /// Updates the top indicator from the cursor and settings, then redraws only the cursor
        /// layer. LR_mem holds the leftrightIndex seen at the previous cursor refresh.
        /// </summary>
        public void RefreshCursor(Boolean refresh0, Boolean refresh1)
        {
            topIndicator1.Binaural = Cursorposition.Binaural;
            topIndicator1.SwapLeftRight = UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
            topIndicator1.LeftRightIndex = Cursorposition.leftrightIndex;
            topIndicator1.Toneindicator = ToneIndicator;
            topIndicator1.ResponseIndicator = PatientResponseIndicator;

            if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                if (refresh0)
                {
                    if (Debug)
                    {
                        DateTime newtime = new DateTime();
                        newtime = DateTime.Now;
                        SafeCallInserItemInListbox(listBox1,"RefreshCursorLeft " + newtime.Minute + ":" + newtime.Second );
                    }

                    // When the active side changed, the other panel is also refreshed once and
                    // LR_mem is updated. When both panels refresh in one call, only this first
                    // block sees the change, because LR_mem already matches by the time panel 1 is
                    // checked.
                    if (LR_mem != Cursorposition.leftrightIndex)
                    {
                        BitBlip2();
                        SafeCallPictureBoxRefresh(PicBox1);
                        LR_mem = Cursorposition.leftrightIndex;
                    }

                    BitBlip2();

                    // Cursor choice follows the same rule as in RefreshAll: 0 or 2 means the main
                    // cursor on panel 0, anything else the CH2 cursor.
                    if (Cursorposition.leftrightIndex == 0 || Cursorposition.leftrightIndex == 2)
                        DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
                    else
                        DrawCursor_CH2(BackbufferGraphics0, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);

                    SafeCallPictureBoxRefresh(PicBox0);
                }
                if (refresh1)
                {
                    if (Debug)
                    {
                        DateTime newtime = new DateTime();
                        newtime = DateTime.Now;
                        // Debug log entries carry the minute and second only.
                        SafeCallInserItemInListbox(listBox1, "RefreshCursorRight " + newtime.Minute + ":" + newtime.Second);
                    }


                    if (LR_mem != Cursorposition.leftrightIndex)
                    {
                        BitBlip2();
                        SafeCallPictureBoxRefresh(PicBox0);
                        LR_mem = Cursorposition.leftrightIndex;
                    }

                    BitBlip2();
         

                    // Panel 1 takes the main cursor for index 1 or 2, otherwise the CH2 cursor.
                    if (Cursorposition.leftrightIndex == 1 || Cursorposition.leftrightIndex == 2)
                        DrawCursor(BackbufferGraphics1, Cursorposition.freqIndex, Cursorposition.dBlevel);
                    else
                        DrawCursor_CH2(BackbufferGraphics1, Cursorposition.LastfreqIndex, Cursorposition.dBlevel_CH2);

                    if (MyDebugFlag)
                        SafeCallPictureBoxRefresh(PicBox1);
                    else
                       SafeCallPictureBoxRefresh(PicBox1);

                }
            }
            else
            {
                // The mono log entry also records the patient-response and tone indicator values.
                if (Debug)
                {
                    DateTime newtime = new DateTime();
                    newtime = DateTime.Now;
                    SafeCallInserItemInListbox(listBox1, "MonoRefreshCursor " + newtime.Minute + ":" + newtime.Second + "  Response:" + _PatientResponseIndicator + "  Tone:" + _ToneIndicator);
                }
               BitBlip2();
               DrawCursor(BackbufferGraphics0, Cursorposition.freqIndex, Cursorposition.dBlevel);
               SafeCallPictureBoxRefresh(PicBox0);
            }
            
        }

        /// <summary>
        /// In dual layout, places the two panels side by side at 0 and half the control width,
        /// swapping them when SwapLeftRight is set. For example, with Width 1000 the right panel
        /// starts at 500. In mono layout the panels are not moved.
        /// </summary>
        private void RefreshSwapLeftRight()
        {
            topIndicator1.SwapLeftRight = UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
            if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                if (UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight == false)
                {
                    PicBox0.Left = 0;
                    PicBox1.Left = this.Width / 2;
                }
                else
                {
                    PicBox0.Left = this.Width / 2;
                    PicBox1.Left = 0;
                }
            }
            // The swap button visibility is applied in both layouts.
            topIndicator1.ShowSwapButton = UserSettingsManager.GetInstance.GeneralSettings.ShowSwapLeftRightButton;
        }



    }
}
