/*
 * Shows a session's thresholds as a grid, with one row per curve and one column per frequency,
 * drawn in one of two ways chosen once per process. With WPF present, the constructor hosts a WPF
 * table; WriteToWpf mirrors every setting into it, and the row flags are read back after it
 * initializes. The WPF-typed code is kept in non-inlined helpers. Without WPF, the same fields
 * drive a GDI+ OnPaint that builds rows from the layout settings and asks CellText for each value.
 * In both cases SetAudioSession subscribes to the session's changes and refreshes on each one
 * until unhooked or disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The audiogram value table of the PTA, Weber and table tabs: one row per curve (air, bone,
    /// insert phone, free field, ear protection, Weber), one column per frequency. Where WPF runs
    /// (Windows) it hosts AudioSessionTableControlWPF in an ElementHost and hands every setting
    /// on to it; elsewhere (Mono, which has no WPF) it keeps the same settings itself and paints
    /// the rows with GDI+.
    /// </summary>
    public class AudioSessionTableControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// CellText uses a column index directly as the point index into the audiogram and the
        /// Weber curve, so these eleven headings label points by their position.
        /// </summary>
        private static readonly string[] FrequencyTexts = { "125", "250", "500", "750", "1K", "1.5K", "2K", "3K", "4K", "6K", "8K" };

        /// <summary>
        /// Evaluated once per process. It is true only on Windows NT and only if the ElementHost
        /// type can be found; with false as the second argument, GetType returns null instead of
        /// throwing when the type cannot be found.
        /// </summary>
        private static readonly bool WpfAvailable =
            Environment.OSVersion.Platform == PlatformID.Win32NT &&
            Type.GetType("System.Windows.Forms.Integration.ElementHost, WindowsFormsIntegration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", false) != null;

        // The WPF table, typed object so that nothing here needs WPF where it is missing.
        private object _wpfTable;

        /// <summary>
        /// The session shown. It stays set after HookOffAudioSessionEvent, so CellText can still
        /// read it.
        /// </summary>
        private AudioSession _session;
        /// <summary>
        /// Records whether this control is subscribed, so unhooking twice, or before any session
        /// was set, does nothing.
        /// </summary>
        private bool _hooked;
        /// <summary>
        /// Row switches. In the GDI path Initialize fills them from the layout; in the WPF path
        /// they are read back from the WPF table.
        /// </summary>
        private bool _showAC, _showBC, _showIP, _showFF, _showSISI, _showWeber;
        private bool _showEarProtection1Air, _showEarProtection2Air, _showEarProtection1FF, _showEarProtection2FF;
        /// <summary>
        /// ReadFromWpf never reads these mode flags back, so they only pass from this control to
        /// the WPF table.
        /// </summary>
        private bool _isInTableTab, _weberMode, _dualTable, _noResponseValue;
        /// <summary>
        /// Handed to the WPF table as its int value.
        /// </summary>
        private AudioTableEngine.Tables _mode = AudioTableEngine.Tables.UserSelect;
        /// <summary>
        /// The lists start empty, so painting works before any Initialize; the setters also turn
        /// null into an empty list.
        /// </summary>
        private List<AudioSessionTableItem> _enabledTableItems = new List<AudioSessionTableItem>();
        private List<AudioSessionTableItem> _sisiItems = new List<AudioSessionTableItem>();

        /// <summary>
        /// This class raises the event only by relaying the WPF table's event, with this control as
        /// sender.
        /// </summary>
        public event EventHandler OnCursorOutOfAudiogram;

        public AudioSessionTableControl()
        {
            // Double buffering, with all painting done in WM_PAINT, keeps the table from
            // flickering. ResizeRedraw repaints everything on a size change, since the column
            // widths depend on the width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Size = new Size(600, 120);
            // Without WPF, _wpfTable stays null, and that null is what every method checks to
            // choose the GDI+ path.
            if (WpfAvailable)
                CreateWpfTable();
        }

        /// <summary>
        /// NoInlining keeps the WPF types out of the methods that call these helpers, so the
        /// runtime resolves those types only when a helper is compiled. That happens only once
        /// WpfAvailable is true and _wpfTable is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWpfTable()
        {
            WPF.AudioSessionTableControlWPF table = new WPF.AudioSessionTableControlWPF();
            // The lambda re-raises the event with this control as sender, so listeners get the
            // WinForms control rather than the WPF child.
            table.OnCursorOutOfAudiogram += (s, e) => OnCursorOutOfAudiogram?.Invoke(this, e);
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = table;
            Controls.Add(host);
            // Must be set before ReadFromWpf, which casts this field.
            _wpfTable = table;
            // Takes over the WPF table's starting flags and lists, so both sides agree before any
            // setter writes them back.
            ReadFromWpf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadFromWpf()
        {
            WPF.AudioSessionTableControlWPF t = (WPF.AudioSessionTableControlWPF)_wpfTable;
            _showAC = t.ShowAC; _showBC = t.ShowBC; _showIP = t.ShowIP; _showFF = t.ShowFF; _showSISI = t.ShowSISI; _showWeber = t.ShowWeber;
            _showEarProtection1Air = t.ShowEarProtection1Air; _showEarProtection2Air = t.ShowEarProtection2Air;
            _showEarProtection1FF = t.ShowEarProtection1FF; _showEarProtection2FF = t.ShowEarProtection2FF;
            _dualTable = t.DualTable;
            // The lists are kept as the references the WPF table's getters return.
            _enabledTableItems = t.EnabledTableItems;
            _sisiItems = t.SisiItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteToWpf()
        {
            WPF.AudioSessionTableControlWPF t = (WPF.AudioSessionTableControlWPF)_wpfTable;
            t.ShowAC = _showAC; t.ShowBC = _showBC; t.ShowIP = _showIP; t.ShowFF = _showFF; t.ShowSISI = _showSISI; t.ShowWeber = _showWeber;
            t.ShowEarProtection1Air = _showEarProtection1Air; t.ShowEarProtection2Air = _showEarProtection2Air;
            t.ShowEarProtection1FF = _showEarProtection1FF; t.ShowEarProtection2FF = _showEarProtection2FF;
            t.IsInTableTab = _isInTableTab; t.WeberMode = _weberMode; t.DualTable = _dualTable;
            t.NoResponseValue = _noResponseValue;
            t.Mode = (int)_mode;
            t.EnabledTableItems = _enabledTableItems;
            t.SisiItems = _sisiItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WpfInitialize()
        {
            ((WPF.AudioSessionTableControlWPF)_wpfTable).Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WpfSetAudioSession(AudioSession session)
        {
            ((WPF.AudioSessionTableControlWPF)_wpfTable).SetAudioSession(session);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WpfRefreshTable()
        {
            ((WPF.AudioSessionTableControlWPF)_wpfTable).RefreshTable();
        }

        /// <summary>A setting changed: hand it to the WPF table, or repaint.</summary>
        private void Changed()
        {
            // With WPF, the hosted table fills the control and OnPaint returns early, so
            // invalidating would draw nothing.
            if (_wpfTable != null)
                WriteToWpf();
            else
                Invalidate();
        }

        #region Settings

        /// <summary>
        /// Each setter writes the whole state to the WPF table, or repaints, so setting several
        /// flags in a row repeats that once per flag.
        /// </summary>
        public bool ShowAC { get { return _showAC; } set { _showAC = value; Changed(); } }
        public bool ShowBC { get { return _showBC; } set { _showBC = value; Changed(); } }
        public bool ShowIP { get { return _showIP; } set { _showIP = value; Changed(); } }
        public bool ShowFF { get { return _showFF; } set { _showFF = value; Changed(); } }
        public bool ShowSISI { get { return _showSISI; } set { _showSISI = value; Changed(); } }
        public bool ShowWeber { get { return _showWeber; } set { _showWeber = value; Changed(); } }
        public bool ShowEarProtection1Air { get { return _showEarProtection1Air; } set { _showEarProtection1Air = value; Changed(); } }
        public bool ShowEarProtection2Air { get { return _showEarProtection2Air; } set { _showEarProtection2Air = value; Changed(); } }
        public bool ShowEarProtection1FF { get { return _showEarProtection1FF; } set { _showEarProtection1FF = value; Changed(); } }
        public bool ShowEarProtection2FF { get { return _showEarProtection2FF; } set { _showEarProtection2FF = value; Changed(); } }

        /// <summary>The table of the table tab: its rows are the ones ticked there (EnabledTableItems).</summary>
        public bool IsInTableTab { get { return _isInTableTab; } set { _isInTableTab = value; Changed(); } }

        /// <summary>Only the Weber row (the Weber tab's table).</summary>
        public bool WeberMode { get { return _weberMode; } set { _weberMode = value; Changed(); } }

        /// <summary>One table per ear side by side instead of one table.</summary>
        public bool DualTable { get { return _dualTable; } set { _dualTable = value; Changed(); } }

        /// <summary>Show the level of a point the patient did not respond to (with a mark) instead of "NR".</summary>
        public bool NoResponseValue { get { return _noResponseValue; } set { _noResponseValue = value; Changed(); } }

        public AudioTableEngine.Tables Mode { get { return _mode; } set { _mode = value; Changed(); } }

        public List<AudioSessionTableItem> EnabledTableItems
        {
            get { return _enabledTableItems; }
            // A null list becomes an empty one, so neither OnPaint nor the WPF table ever gets
            // null from here.
            set { _enabledTableItems = value ?? new List<AudioSessionTableItem>(); Changed(); }
        }

        public List<AudioSessionTableItem> SisiItems
        {
            get { return _sisiItems; }
            set { _sisiItems = value ?? new List<AudioSessionTableItem>(); Changed(); }
        }

        #endregion

        #region Session

        /// <summary>The session shown; the table follows its changes until HookOffAudioSessionEvent.</summary>
        public void SetAudioSession(AudioSession session)
        {
            // A null session is ignored, and the previous session stays hooked.
            if (session == null)
                return;
            // Unhooking first means the control listens to at most one session, and setting the
            // same session twice does not add its handler twice.
            HookOffAudioSessionEvent();
            _session = session;
            _session.OnAudioSessionChanged += Session_OnAudioSessionChanged;
            _hooked = true;
            // The WPF table gets the session before RefreshTable, so the refresh reads the new
            // session.
            if (_wpfTable != null)
                WpfSetAudioSession(session);
            RefreshTable();
        }

        public void HookOffAudioSessionEvent()
        {
            // Only the subscription ends; _session is kept.
            if (_hooked && _session != null)
                _session.OnAudioSessionChanged -= Session_OnAudioSessionChanged;
            _hooked = false;
        }

        private void Session_OnAudioSessionChanged(object sender, AudioSessionChangedEventArgs e)
        {
            // The session may raise its event on another thread. BeginInvoke moves the refresh
            // onto the control's thread without making the caller wait.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(RefreshTable));
            else
                RefreshTable();
        }

        /// <summary>
        /// Reloads only the values; the rows stay as they are until Initialize runs.
        /// </summary>
        public void RefreshTable()
        {
            if (_wpfTable != null)
                WpfRefreshTable();
            else
                Invalidate();
        }

        /// <summary>
        /// Takes the rows from the layout settings: in Weber mode the Weber row only, otherwise
        /// the rows the layout switches on (the table tab keeps its ticked rows).
        /// </summary>
        public void Initialize()
        {
            // In WPF mode the current modes are sent first, so the WPF table initializes for them;
            // the row flags and lists it then chose are read back.
            if (_wpfTable != null)
            {
                WriteToWpf();
                WpfInitialize();
                ReadFromWpf();
                return;
            }
            AudiogramLayout layout = UserSettingsManager.GetInstance.AudiogramLayout;
            // Outside Weber mode, the ten row flags and the dual layout follow the layout
            // settings.
            if (!_weberMode)
            {
                _showAC = layout.ShowAirData;
                _showBC = layout.ShowBoneData;
                _showIP = layout.ShowInsertPhoneData;
                _showFF = layout.ShowFreeFieldData;
                _showSISI = layout.ShowSisiData;
                _showWeber = layout.ShowWeberData;
                _showEarProtection1Air = layout.ShowEarProtection1AirData;
                _showEarProtection2Air = layout.ShowEarProtection2AirData;
                _showEarProtection1FF = layout.ShowEarProtection1FFData;
                _showEarProtection2FF = layout.ShowEarProtection2FFData;
                _dualTable = layout.DualTable;
            }
            else
            {
                // Weber mode forces a single table that holds only the Weber row.
                _showAC = _showBC = _showIP = _showFF = _showSISI = false;
                _showEarProtection1Air = _showEarProtection2Air = _showEarProtection1FF = _showEarProtection2FF = false;
                _showWeber = true;
                _dualTable = false;
            }
            // The table tab keeps the rows ticked there; every other table rebuilds its rows from
            // the flags just set.
            if (!_isInTableTab)
                _enabledTableItems = ItemsFromSettings();
            Invalidate();
        }

        public void SetLanguage()
        {
            // Row headings come from LanguageManager when the rows are built, so a language change
            // has to rebuild the rows.
            Initialize();
        }

        /// <summary>
        /// Adds a left row, then a right row, for each curve switched on, with Weber last. Example:
        /// with air and bone on, four rows come out as air left, air right, bone left, bone right.
        /// Ear-protection rows use User1 or User2 on the air or free-field outputs.
        /// </summary>
        private List<AudioSessionTableItem> ItemsFromSettings()
        {
            List<AudioSessionTableItem> items = new List<AudioSessionTableItem>();
            LanguageManager lm = LanguageManager.GetInstance;
            if (_showAC)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft, CurveType.HL_UnAided, Brushes.Blue, lm.GetItem((long)LangKeys.REPORT_AIR_LEFT)));
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight, CurveType.HL_UnAided, Brushes.Red, lm.GetItem((long)LangKeys.REPORT_AIR_RIGHT)));
            }
            if (_showBC)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided, Brushes.Blue, lm.GetItem((long)LangKeys.REPORT_BONE_LEFT)));
                items.Add(new AudioSessionTableItem(SignalOutput.BoneConductorRight, CurveType.HL_UnAided, Brushes.Red, lm.GetItem((long)LangKeys.REPORT_BONE_RIGHT)));
            }
            if (_showIP)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.InsertPhoneLeft, CurveType.HL_UnAided, Brushes.Blue, "IP L"));
                items.Add(new AudioSessionTableItem(SignalOutput.InsertPhoneRight, CurveType.HL_UnAided, Brushes.Red, "IP R"));
            }
            if (_showFF)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft, CurveType.HL_UnAided, Brushes.Blue, "FF L"));
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight, CurveType.HL_UnAided, Brushes.Red, "FF R"));
            }
            if (_showEarProtection1Air)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft, CurveType.User1, Brushes.Blue, lm.GetItem(1034) + " L"));
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight, CurveType.User1, Brushes.Red, lm.GetItem(1034) + " R"));
            }
            if (_showEarProtection2Air)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft, CurveType.User2, Brushes.Blue, lm.GetItem(1035) + " L"));
                items.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight, CurveType.User2, Brushes.Red, lm.GetItem(1035) + " R"));
            }
            if (_showEarProtection1FF)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft, CurveType.User1, Brushes.Blue, lm.GetItem(1034) + " FF L"));
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight, CurveType.User1, Brushes.Red, lm.GetItem(1034) + " FF R"));
            }
            if (_showEarProtection2FF)
            {
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft, CurveType.User2, Brushes.Blue, lm.GetItem(1035) + " FF L"));
                items.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight, CurveType.User2, Brushes.Red, lm.GetItem(1035) + " FF R"));
            }
            // Weber mode adds this row even when _showWeber is off. Its brush takes the layout's
            // binaural colour and is made new on each build.
            if (_showWeber || _weberMode)
                items.Add(new AudioSessionTableItem(SignalOutput.BoneWeber, CurveType.HL_UnAided, new SolidBrush(UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor), "Weber"));
            return items;
        }

        #endregion

        #region Values and painting

        /// <summary>
        /// Only the four left outputs count as left; right outputs and BoneWeber do not.
        /// </summary>
        private static bool IsLeft(SignalOutput output)
        {
            return output == SignalOutput.AirConductorLeft || output == SignalOutput.BoneConductorLeft
                || output == SignalOutput.InsertPhoneLeft || output == SignalOutput.FreeFieldLeft;
        }

        /// <summary>The text of one cell: the threshold in dB, "NR" (or the level with a mark) for no response, else empty.</summary>
        public string CellText(AudioSessionTableItem item, int frequencyIndex)
        {
            // A missing session, a null row or a column outside 0..10 gives an empty cell.
            if (_session == null || item == null || frequencyIndex < 0 || frequencyIndex >= FrequencyTexts.Length)
                return "";
            if (item.SignalOutput == SignalOutput.BoneWeber)
            {
                WeberAudiogram weber = _session.WeberAudiogram;
                // The Weber curve may hold fewer points than there are columns; a column past its
                // end shows empty.
                if (weber == null || weber.WeberCurve == null || frequencyIndex >= weber.WeberCurve.Count)
                    return "";
                WeberPoint wp = weber.WeberCurve[frequencyIndex];
                // Only a heard Weber point shows its side text.
                return wp != null && wp.Status == AudioPointStatus.Heard ? wp.SideFriendlyString : "";
            }
            // The row's output and curve type select the audiogram; an audiogram that is missing
            // or has no data shows an empty row.
            PureToneAudiogram pta = _session.GetPureToneAudiogram(item.SignalOutput, item.CurveType);
            if (pta == null || !pta.HasData)
                return "";
            AudioPoint point = pta[frequencyIndex];
            if (point == null || !point.Enabled)
                return "";
            if (point.Status == AudioPointStatus.Heard)
                return point.dBLevel.ToString();
            // Example: a no-response point at 90 dB shows "NR", or "90↓" when NoResponseValue is
            // set. Any other status shows empty.
            if (point.Status == AudioPointStatus.NoResponse)
                return _noResponseValue ? point.dBLevel + "↓" : "NR";
            return "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // In WPF mode the hosted table covers the control and draws itself.
            if (_wpfTable != null)
                return;
            List<AudioSessionTableItem> rows = new List<AudioSessionTableItem>(_enabledTableItems);
            // The left half takes every row not counted as left, which includes the right-ear
            // rows, and the right half takes the left-ear rows plus Weber. Because Weber is not
            // counted as left, it appears in both halves. Example: a width of 600 gives two areas
            // 298 pixels wide, at x 0 and x 302.
            if (_dualTable)
            {
                int half = ClientSize.Width / 2;
                PaintTable(e.Graphics, new Rectangle(0, 0, half - 2, ClientSize.Height), rows.FindAll(r => !IsLeft(r.SignalOutput)));
                PaintTable(e.Graphics, new Rectangle(half + 2, 0, ClientSize.Width - half - 2, ClientSize.Height), rows.FindAll(r => IsLeft(r.SignalOutput) || r.SignalOutput == SignalOutput.BoneWeber));
            }
            else
            {
                PaintTable(e.Graphics, ClientRectangle, rows);
            }
        }

        private void PaintTable(Graphics g, Rectangle area, List<AudioSessionTableItem> rows)
        {
            // Areas too small for a grid are left blank.
            if (area.Width < 20 || area.Height < 10)
                return;
            // A row is the font height plus 4 pixels, and never less than 14.
            int rowHeight = Math.Max(Font.Height + 4, 14);
            int labelWidth = Math.Max(60, area.Width / 6);
            // The label column takes a sixth of the width, at least 60 pixels, and the rest splits
            // into eleven equal columns. Example: 600 pixels give a 100-pixel label and about
            // 45.45 pixels per column.
            float cellWidth = (area.Width - labelWidth) / (float)FrequencyTexts.Length;
            using (Pen grid = new Pen(Color.Gray))
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                // The header row is filled beige, then the frequency headings are drawn on it in
                // bold.
                g.FillRectangle(Brushes.Beige, area.Left, area.Top, area.Width - 1, rowHeight);
                for (int c = 0; c < FrequencyTexts.Length; c++)
                {
                    RectangleF cell = new RectangleF(area.Left + labelWidth + c * cellWidth, area.Top, cellWidth, rowHeight);
                    TextRenderer.DrawText(g, FrequencyTexts[c], bold, Rectangle.Round(cell), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                int y = area.Top + rowHeight;
                foreach (AudioSessionTableItem item in rows)
                {
                    // A row that would not fit wholly is not drawn, nor are the rows after it; the
                    // grid lines then end at the last row drawn.
                    if (y + rowHeight > area.Bottom)
                        break;
                    // The text takes the colour of a solid brush, or black for any other kind of
                    // brush.
                    Color color = item.Brush is SolidBrush ? ((SolidBrush)item.Brush).Color : Color.Black;
                    TextRenderer.DrawText(g, item.HeaderText, Font, new Rectangle(area.Left + 2, y, labelWidth - 2, rowHeight), color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    for (int c = 0; c < FrequencyTexts.Length; c++)
                    {
                        RectangleF cell = new RectangleF(area.Left + labelWidth + c * cellWidth, y, cellWidth, rowHeight);
                        TextRenderer.DrawText(g, CellText(item, c), Font, Rectangle.Round(cell), color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                    // Each row's line is drawn at its top edge, separating it from the row above.
                    g.DrawLine(grid, area.Left, y, area.Right - 1, y);
                    y += rowHeight;
                }
                // Twelve vertical lines bound the eleven columns, from the top of the header to
                // the bottom of the last row drawn.
                for (int c = 0; c <= FrequencyTexts.Length; c++)
                {
                    int x = (int)(area.Left + labelWidth + c * cellWidth);
                    g.DrawLine(grid, x, area.Top, x, y);
                }
                // Width - 1 keeps the right edge of the frame inside the area.
                g.DrawRectangle(grid, area.Left, area.Top, area.Width - 1, y - area.Top);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unhooking on dispose keeps the session from calling into a disposed control and from
            // holding on to it.
            if (disposing)
                HookOffAudioSessionEvent();
            base.Dispose(disposing);
        }
    }
}
