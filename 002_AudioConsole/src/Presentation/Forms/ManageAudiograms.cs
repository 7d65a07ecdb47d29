using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB.Odbc;
using System.Security.Principal;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Summary description for ManageAudiograms.
    /// </summary>
    public class ManageAudiograms : System.Windows.Forms.Form,
        IMultiLanguage
    {
        # region references to Widgets

        /// <summary>
        /// Handle for AudioGraphicsEngine
        /// </summary>
        private AudioConsole.Presentation.UserControls.AudioGraphicsEngine _audiogramDisplayControl;
        /// <summary>
        /// Handle for FlexibleDataGrid
        /// </summary>
        private AudioConsole.Presentation.UserControls.FilterableDataGrid.FilterableDataGrid _fgAudiograms;
        /// <summary>
        /// Handle for SplitContainer
        /// </summary>
        private System.Windows.Forms.SplitContainer _splitContainer;

        # endregion

        /// <summary>
        /// Dictionary containing enabled DB fields
        /// </summary>
        private Hashtable _enabledField = new Hashtable();
        /// <summary>
        /// Contains all audiograms in database
        /// </summary>
        private DataTable _allAudiograms = new DataTable();
        /// <summary>
        /// Contains all effective audiograms in database
        /// </summary>
        private DataTable _effectiveAllAudiograms = new DataTable();
        /// <summary>
        /// Selected Audiogram
        /// </summary>
        private AudioSession _selectedAudiogram = null;
        /// <summary>
        /// Collection of AudioSession instances deselected
        /// </summary>
        private ArrayList _selectedAudiograms = new ArrayList();
        /// <summary>
        /// String containing filename when export to PDF is pressed
        /// </summary>
        private string _exportFilename = "";

        /// <summary>
        /// Tooltip for Year Graph button
        /// </summary>
        private ToolTip ttYearGraph = new ToolTip();
        /// <summary>
        /// Tooltip for Symbols button
        /// </summary>
        private ToolTip ttSymbols = new ToolTip();
        /// <summary>
        /// Tooltip for Banana button
        /// </summary>
        private ToolTip ttBanana = new ToolTip();
        /// <summary>
        /// Tooltip for DBLimit button
        /// </summary>
        private ToolTip ttDBLimit = new ToolTip();
        /// <summary>
        /// Tooltip for Color Graph button
        /// </summary>
        private ToolTip ttColorGraph = new ToolTip();
        /// <summary>
        /// Tooltip for Merluzzi button
        /// </summary>
        private ToolTip ttMerluzzi = new ToolTip();
        /// <summary>
        /// Tooltip for Tomatis button
        /// </summary>
        private ToolTip ttTomatis = new ToolTip();
        /// <summary>
        /// Tooltip for G20 button
        /// </summary>
        private ToolTip ttG20 = new ToolTip();
        /// <summary>
        /// Tooltip for Klockhoff button
        /// </summary>
        private ToolTip ttKlockhoff = new ToolTip();

        /// <summary>
        /// Checkbox for symbols visibility
        /// </summary>
        private CheckBox btnSymbols = new CheckBox();
        /// <summary>
        /// Checkbox for YearGraph visibility
        /// </summary>
        private CheckBox btnYearGraph = new CheckBox();
        /// <summary>
        /// Checkbox for DBLimit line visibility
        /// </summary>
        private CheckBox btnDBLimitLine = new CheckBox();
        /// <summary>
        /// Checkbox for SpeechBanana visibility
        /// </summary>
        private CheckBox btnSpeechBanana = new CheckBox();
        /// <summary>
        /// Checkbox for Merluzzi1979 visibility
        /// </summary>
        private CheckBox btnMerluzzi1979 = new CheckBox();
        /// <summary>
        /// Checkbox for ColourGraphANSI69S3246 visibility
        /// </summary>
        private CheckBox btnColorGraphANSI69 = new CheckBox();
        /// <summary>
        /// Checkbox for TomatisCurve visibility
        /// </summary>
        private CheckBox btnTomatis = new CheckBox();
        /// <summary>
        /// Checkbox for G20 visibility
        /// </summary>
        private CheckBox btnG20 = new CheckBox();
        /// <summary>
        /// Checkbox for Klockhoff visibility
        /// </summary>
        private CheckBox btnKlockhoff = new CheckBox();
        /// <summary>
        /// Dictionary containing an instance of each layout button
        /// </summary>
        private Dictionary<string, CheckBox> _audiogramLayoutButtons = new Dictionary<string, CheckBox>();
        /// <summary>
        /// Indicator for form initialization
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Indicator for if session has been exported already
        /// </summary>
        private bool _hasBeenExported = false;

        /// <summary>
        /// Copies of the shared layout flags, taken in the constructor before any button on this
        /// form can change them. HandleLayerButtons edits the live UserSettingsManager values while
        /// the form is open, and RestoreMainWindowState writes these copies back, so the main
        /// window gets its earlier layout again.
        /// </summary>
        private bool _dbLimitLine;
        private bool _yearGraph;
        private bool _klockhoff;
        private bool _speechBanana;
        private bool _merluzzi1979;
        private bool _colorGraphANSI69;
        private bool _tomatis;
        private bool _G20;

        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// The template chosen here is used for every print, preview and export. Its SelectedItem
        /// is passed unchanged to ReportManager.HandleReport, and MainForm.LoadReports fills it in
        /// ManageAudiograms_Load.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tsbReports;
        private System.Windows.Forms.ToolStripButton tsbPrintReport;
        private System.Windows.Forms.ToolStripButton tsbPrintPreview;
        private System.Windows.Forms.ToolStripButton tsbPdfExport;
        /// <summary>
        /// Used only when exactly one row is selected for PDF export. Opening it does not export
        /// anything; the export runs in _fileDialog_FileOk once the user confirms a file name.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog _fileDialog;
        /// <summary>
        /// Used when several rows are exported at once. Each session is written into the chosen
        /// folder under a file name built from its patient ID and session time, with no further
        /// prompt.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _directoryBrowser;
        /// <summary>
        /// While checked, every selection change maps and draws the first selected session, and the
        /// enabled layout buttons are shown. Each change of its state is saved at once into
        /// ManageAudiogramsSettings.
        /// </summary>
        private CheckBox cbDisplayAudiogram;
        /// <summary>
        /// Context menu of the grid. Its Opening handler cancels it when GetSelectedMeasure finds
        /// no row, so the menu items run only while a row is selected.
        /// </summary>
        private ContextMenuStrip cmsMeasures;
        private ToolStripMenuItem tsmShadow;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmPreview;
        private ToolStripMenuItem tsmPrint;
        private ToolStripMenuItem tsmExportToPDF;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbGroupAudiogram;
        private ToolStripLabel tslPrintReport;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel tslTestedToday;
        private ToolStripStatusLabel tslNumberOfPatients;
        /// <summary>
        /// Small coloured square that ManageAudiograms_SizeChanged keeps level with the status
        /// strip, next to the tested-today label.
        /// </summary>
        private PictureBox pbTestedToday;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the set of columns to show, creates the designer controls, hooks the grid events
        /// and copies the layout flags. Only the keys of _enabledField are used; they are stored in
        /// upper case so that LoadGrid can match column names without regard to case.
        /// </summary>
        public ManageAudiograms()
        {
            // Fixed columns shown for every session. Hashtable.Add throws ArgumentException on a
            // repeated key, so a custom field whose upper-cased key equals one of these names, or
            // equals another custom key, stops the constructor.
            _enabledField.Add("ID", "");
            _enabledField.Add("DATEANDTIME", "");
            _enabledField.Add("PATIENTID", "");
            _enabledField.Add("PATIENTAGE", "");
            _enabledField.Add("LASTNAME", "");
            _enabledField.Add("MIDDLENAME", "");
            _enabledField.Add("FIRSTNAME", "");
            _enabledField.Add("OPERATORNAME", "");
            _enabledField.Add("OPERATORCLINIC", "");
            _enabledField.Add("FIRMSCHOOL", "");
            _enabledField.Add("DEPARTMENT", "");

            // Each custom field configured in the setup adds its own visible column. Its key is
            // upper-cased in the same way LoadGrid upper-cases the column names it checks against
            // this table.
            foreach (CustomField cf in SetupManager.GetInstance.CustomFields.Items)
            {
                _enabledField.Add(cf.Key.ToString().ToUpperInvariant(), "");
            }
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These hooks must come after InitializeComponent, because GetDataGrid reads the
            // embedded grid of _fgAudiograms, and that control exists only once the designer code
            // has run.
            GetDataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(GetDataGrid_CellMouseDown);
            //
            GetDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(GetDataGrid_ColumnHeaderMouseClick);
            GetDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(GetDataGrid_ColumnWidthChanged);


            // Take copies of the settings
            _colorGraphANSI69 = UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show;
            _dbLimitLine = UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine;
            _yearGraph = UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph;
            _merluzzi1979 = UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979;
            _klockhoff = UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff;
            _speechBanana = UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana;
            _tomatis = UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve;
            _G20 = UserSettingsManager.GetInstance.AudiogramLayout.ShowG20;

            // Default row height doubled if tablet mode is enabled
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight = 50;

            // One DPI-corrected height is used for both the rows and the column headers. LoadGrid
            // sets the header height again later, from the first row or from a corrected 30 when
            // the grid has no rows.
            int height = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight);
            GetDataGrid.RowTemplate.Height = height;
            GetDataGrid.ColumnHeadersHeight = height;
        }

        /// <summary>
        /// Event handler for ColumnWidthChanged event for GetDataGrid
        /// Refreshes filters and colors rows
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void GetDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // _initialized becomes true only in ManageAudiograms_Shown. Width changes made while
            // the columns are built and sized during Load therefore neither rebuild the filters
            // nor recolour the rows.
            if (this._initialized)
            {
                _fgAudiograms.RefreshFilters();
                ColorTestedTodayRows();
            }
        }

        /// <summary>
        /// Event handler for ColumnHeaderMouseClick event for GetDataGrid
        /// Updates audiogram display and colors rows
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void GetDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click sorts the grid. The shadow curve is hidden, and the tested-today
            // colouring is applied again to the rows in their new order.
            _audiogramDisplayControl.ShadowAudiogramVisible_0 = false;
            _audiogramDisplayControl.RefreshAudiogram();
            this.ColorTestedTodayRows();
        }

        /// <summary>
        /// Colorizes session row if testday is today
        /// </summary>
        public void ColorTestedTodayRows()
        {
            // A row gets the TestedToday colour only when its dateDay, dateMonth and dateYear
            // cells all match the local date. Nothing here resets the other rows, so they keep
            // whatever colour they already have. All three columns must exist in the bound view,
            // or the Cells lookup throws.
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in this.GetDataGrid.Rows)
            {
                // Rows with any empty date part are skipped, because the conversions below need a
                // number in each of the three cells.
                if (dataGridViewRow.Cells["dateDay"].Value.ToString() != ""
                    && dataGridViewRow.Cells["dateMonth"].Value.ToString() != ""
                    && dataGridViewRow.Cells["dateYear"].Value.ToString() != "")
                {
                    // Convert.ToInt32 accepts numbers and numeric text alike, so this works
                    // whatever ValueType LoadGrid gave the columns. A cell with non-numeric text
                    // throws FormatException.
                    if (Convert.ToInt32(dataGridViewRow.Cells["dateDay"].Value) == DateTime.Now.Day
                        && Convert.ToInt32(dataGridViewRow.Cells["dateMonth"].Value) == DateTime.Now.Month
                        && Convert.ToInt32(dataGridViewRow.Cells["dateYear"].Value) == DateTime.Now.Year)
                    {
                        // HandleShadow also marks rows through DefaultCellStyle.BackColor. A row
                        // that is both tested today and shadowed shows whichever colour was set
                        // last.
                        dataGridViewRow.DefaultCellStyle.BackColor = SetupManager.GetInstance.TestedToday;
                    }
                }
            }
        }

        /// <summary>
        /// Loads grid data and sets column visibility
        /// </summary>
        public void LoadGrid()
        {
            // Configure grid
            GetDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GetDataGrid.RowHeadersVisible = false;
            // MultiSelect lets printing and export handle several sessions in one action.
            // HandleSelection and the audiogram display still use only the first selected row.
            GetDataGrid.MultiSelect = true;
            GetDataGrid.AllowUserToResizeRows = false;
            GetDataGrid.AllowUserToAddRows = false;
            GetDataGrid.AllowUserToDeleteRows = false;
            GetDataGrid.ReadOnly = true;
            GetDataGrid.AllowUserToOrderColumns = true;

            // Get all data into datagrid
            IAudioSessionDBGateway gateway = DBManager.GetInstance.GetAudioSessionGateway();
            // The full session table holds the columns that the session and patient mappers read.
            // It is used only for ID look-ups; the grid shows the separate display table loaded
            // below.
            _allAudiograms = gateway.GetAllAudioSessions();
            // The display table comes from a query specific to the gateway. A gateway that is
            // neither the SQLite one nor OdbcAudioSessionGateway fails the cast with
            // InvalidCastException.
            _effectiveAllAudiograms = gateway is Persistence.Gateways.DB.SQLite.SQLiteAudioSessionGateway sqlite
                ? sqlite.GetEffectiveAllAudioSessionsForManageAudiograms()
                : ((OdbcAudioSessionGateway)gateway).GetEffectiveAllAudioSessionsForManageAudiograms();
            // Binding the DataView rather than the table means the grid rows follow the view's
            // sort and filter state.
            _fgAudiograms.DataSource = _effectiveAllAudiograms.DefaultView;

            // Widths are adjusted for high DPI monitors to make the contents of the columns less squashed
            this.GetDataGrid.Columns["ID"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["ID"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["firmSchool"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["firmSchool"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["department"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["department"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["firstname"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["firstname"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["lastname"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["lastname"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["middlename"].Width = ((AudioConsole.BusinessLogic.Concepts.PatientDatabaseField)AudioConsole.BusinessLogic.SetupManager.GetInstance.PatientDatabaseFields["middlename"]).DPICorrectedWidth;
            this.GetDataGrid.Columns["dateAndTime"].Width = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(130); // above lines won't work for time, since it is not a database field

            // Columns can be added but not inserted, so a forced order and non-visible columns is chosen
            foreach (DataGridViewColumn dataGridViewColumn in _fgAudiograms.EmbeddedDataGridView.Columns)
            {
                // Set visibility
                if (_enabledField.ContainsKey(dataGridViewColumn.Name.ToUpperInvariant()))
                    dataGridViewColumn.Visible = true;
                else
                    dataGridViewColumn.Visible = false;

                // Column type to string, so filter in grid displays text box instead of column
                if (!SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters)
                    dataGridViewColumn.ValueType = typeof(string);
            }

            // patientAge is convered to String when field is added.
            // However it must be an integer for proper filter in grid
            GetDataGrid.Columns["patientAge"].ValueType = typeof(int);

            // ID must be added to grid for CellClick, but is not shown
            GetDataGrid.Columns["ID"].Visible = false;

            // Adjust column header height to patient db field height setting
            if (GetDataGrid.Rows.Count > 0)
                GetDataGrid.ColumnHeadersHeight = GetDataGrid.Rows[0].Height;
            else
                GetDataGrid.ColumnHeadersHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30);

            // The filters are rebuilt last, once column visibility and value types are final. The
            // filter type follows each column's type, so with advanced filters off every column
            // except patientAge gets a text filter.
            _fgAudiograms.RefreshFilters();
        }

        /// <summary>
        /// Handles selection of an audiogram from grid
        /// </summary>
        private void HandleSelection()
        {
            // Only the first selected row is mapped. When several rows are selected this still
            // yields one AudioSession, and the drawing step below is skipped.
            if (GetDataGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = GetDataGrid.SelectedRows[0];
                string selectedID = row.Cells["ID"].Value.ToString();
                // The ID text becomes part of a DataTable.Select expression, so an ID of 42 gives
                // the filter "ID=42" on the full table. An ID with no match leaves
                // _selectedAudiogram and A1 unchanged.
                DataRow[] rows = _allAudiograms.Select("ID=" + selectedID);
                if (rows.Length > 0)
                {
                    // Fill current audiogram
                    _selectedAudiogram =
                        PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(rows[0]);
                    // The session and the patient are both mapped from the same DataRow, so that
                    // row must carry the session columns and the patient columns.
                    _selectedAudiogram.Patient =
                        PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(rows[0]);
                    // HandleReport receives only a template and an action, so publishing the
                    // session as SessionManager.A1 is how later report calls get this session.
                    SessionManager.GetInstance.A1 = _selectedAudiogram;
                }
            }

            // Drawing needs exactly one selected row. With a multi-row selection the audiogram
            // shown earlier stays on screen.
            if (cbDisplayAudiogram.Checked && GetDataGrid.SelectedRows.Count == 1)
                DisplayAudiogram();
        }

        /// <summary>
        /// Puts _selectedAudiogram into the panel's control, makes both the curve and the control
        /// visible, then redraws and resizes it. HandleSelection calls this only when the display
        /// box is checked and one row is selected.
        /// </summary>
        private void DisplayAudiogram()
        {
            // The audiogram can shine through if the control is not shown, but this is bypassed by being passed on the control directly
            _audiogramDisplayControl.SetAudiogram0(_selectedAudiogram);
            _audiogramDisplayControl.AudiogramVisible_0 = true;
            _audiogramDisplayControl.Visible = true;
            _audiogramDisplayControl.RefreshAll();
            _audiogramDisplayControl.ResizeAudiogram();
        }

        /// <summary>
        /// Gives the nine layout tooltips the same timing and sets their texts from the language
        /// table. SetLanguage calls this, so a change of language updates the tips as well;
        /// SetToolTip replaces any earlier text on the same button.
        /// </summary>
        private void InitializeLayoutButtonsToolTip()
        {
            IList toolTips = new List<ToolTip>();
            toolTips.Add(ttBanana);
            toolTips.Add(ttColorGraph);
            toolTips.Add(ttSymbols);
            toolTips.Add(ttYearGraph);
            toolTips.Add(ttDBLimit);
            toolTips.Add(ttMerluzzi);
            toolTips.Add(ttTomatis);
            toolTips.Add(ttG20);
            toolTips.Add(ttKlockhoff);

            // AutoPopDelay: The period of time the ToolTip remains visible if the pointer is stationary within toolBox1 .
            // InitialDelay: The length of time that must transpire before the ToolTip appears.
            // ReshowDelay: The length of time that must transpire before subsequent ToolTip windows appear as the pointer moves from one toolBox1 to another.
            // ShowAlways: The ToolTip will be shown, even when its parent control is not active.
            foreach (ToolTip toolTip in toolTips)
            {
                // The values are milliseconds: a tip stays five seconds, first appears after half
                // a second, and the next tip appears a tenth of a second after the pointer moves
                // on.
                toolTip.AutoPopDelay = 5000;
                toolTip.InitialDelay = 500;
                toolTip.ReshowDelay = 100;
                toolTip.ShowAlways = true;
            }

            ttBanana.SetToolTip(btnSpeechBanana
                , LanguageManager.GetInstance.GetItem(233));
            ttColorGraph.SetToolTip(btnColorGraphANSI69
                , LanguageManager.GetInstance.GetItem(235));
            ttSymbols.SetToolTip(btnSymbols
                , LanguageManager.GetInstance.GetItem(232));
            ttYearGraph.SetToolTip(btnYearGraph
                , LanguageManager.GetInstance.GetItem(231));
            ttDBLimit.SetToolTip(btnDBLimitLine
                , LanguageManager.GetInstance.GetItem(234));
            ttMerluzzi.SetToolTip(btnMerluzzi1979
                , LanguageManager.GetInstance.GetItem(236));
            ttTomatis.SetToolTip(btnTomatis
                , LanguageManager.GetInstance.GetItem(237));
            ttG20.SetToolTip(btnG20
                , LanguageManager.GetInstance.GetItem(915));
            ttKlockhoff.SetToolTip(btnKlockhoff
                , LanguageManager.GetInstance.GetItem(1032));
        }

        /// <summary>
        /// Places the splitter according to the display checkbox. Unchecked, the splitter moves to
        /// the container's full height, so Panel1 takes all the space and the audiogram control is
        /// hidden. Checked, the distance comes from the rule in the else branch.
        /// </summary>
        private void UpdateSplitContainerSize()
        {
            // Display audiogram not selected, so move splitter to end
            if (!cbDisplayAudiogram.Checked)
            {
                _splitContainer.SplitterDistance = _splitContainer.Height;
                _audiogramDisplayControl.Visible = cbDisplayAudiogram.Checked;
            }
            else
            {
                // cbDisplayAudiogram_CheckedChanged calls this before it saves the new state. When
                // the user turns display on, the saved setting still reads false and the fixed
                // corrected 421 is used. The stored distance is used only when display was already
                // on, as at Load.
                if (!UserSettingsManager.GetInstance.ManageAudiogramsSettings.DisplayAudiogramInManageAudiograms)
                    _splitContainer.SplitterDistance = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(421); //1080p 100% scale standard
                else
                {
                    _splitContainer.SplitterDistance = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(
                        UserSettingsManager.GetInstance.ManageAudiogramsSettings.SplitterDistanceInManageAudiograms);
                }
            }
        }

        private void DisplayContextMenu()
        {
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
            {
                Measure selectedMeasure = GetSelectedMeasure();
                if (selectedMeasure != null)
                    tsmShadow.Text = selectedMeasure.IsShadow ? LanguageManager.GetInstance.GetItem(210) : LanguageManager.GetInstance.GetItem(207);
                else
                    cmsMeasures.Close();

            }
        }

        /// <summary>
        /// Builds the nine layout toggle buttons. It must run only once: a second call throws on
        /// the duplicate dictionary keys. Each image is resized to a corrected 21 by 20, each
        /// checked state copies the current layout setting, and only buttons enabled in
        /// AudiogramLayoutButtons are styled, hooked and added to Panel1.
        /// </summary>
        private void LoadAudiogramLayoutButtons()
        {
            System.Drawing.Size iconSize = new System.Drawing.Size(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(21), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // Symbols
            btnSymbols.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_SymbolEx, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnSymbols.Name = "SymbolsButton";

            // Maximum dB limit
            btnDBLimitLine.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_max, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnDBLimitLine.Name = "MaximumDBLineButton";
            btnDBLimitLine.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine ? CheckState.Checked : CheckState.Unchecked;

            // Year graph
            btnYearGraph.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_NormalCurve, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnYearGraph.Name = "YearGraphButton";
            btnYearGraph.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph ? CheckState.Checked : CheckState.Unchecked;

            // Speech banana
            btnSpeechBanana.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_SpeechBanana, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnSpeechBanana.Name = "btnSpeechBanana";
            btnSpeechBanana.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana ? CheckState.Checked : CheckState.Unchecked;

            // Klockhoff
            btnKlockhoff.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Klockhoff, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnKlockhoff.Name = "btnKlockhoff";
            btnKlockhoff.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff ? CheckState.Checked : CheckState.Unchecked;

            // Merluzzi
            btnMerluzzi1979.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_M1979, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnMerluzzi1979.Name = "Merluzzi1979Button";
            btnMerluzzi1979.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979 ? CheckState.Checked : CheckState.Unchecked;

            // Colour Graph ANSI69 S.3.2.46
            btnColorGraphANSI69.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Hearingloss, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnColorGraphANSI69.Name = "ColorGraphANSI69";
            btnColorGraphANSI69.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show ? CheckState.Checked : CheckState.Unchecked;

            // Tomatis
            btnTomatis.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Tomatis, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnTomatis.Name = "TomatisButton";
            btnTomatis.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve ? CheckState.Checked : CheckState.Unchecked;

            // G20
            btnG20.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_G20, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnG20.Name = "G20Button";
            btnG20.CheckState = UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 ? CheckState.Checked : CheckState.Unchecked;

            // Add to dictionary
            _audiogramLayoutButtons.Add("SymbolsButton", btnSymbols);
            _audiogramLayoutButtons.Add("MaximumDBLineButton", btnDBLimitLine);
            _audiogramLayoutButtons.Add("YearGraphButton", btnYearGraph);
            _audiogramLayoutButtons.Add("SpeechBananaButton", btnSpeechBanana);
            _audiogramLayoutButtons.Add("KlockhoffButton", btnKlockhoff);
            _audiogramLayoutButtons.Add("Merluzzi1979Button", btnMerluzzi1979);
            _audiogramLayoutButtons.Add("ColorGraphANSI69", btnColorGraphANSI69);
            _audiogramLayoutButtons.Add("TomatisCurve", btnTomatis);
            _audiogramLayoutButtons.Add("G20Button", btnG20);

            // Adding buttons in a horizontal manner, right-aligned to the grid
            Point location = new Point(this._fgAudiograms.Location.X + _fgAudiograms.Size.Width + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5), cbDisplayAudiogram.Location.Y);
            int i = 0;
            int buttonWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(26);
            int buttonSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5);
            foreach (KeyValuePair<string, CheckBox> kvp in _audiogramLayoutButtons)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayoutButtons[kvp.Key])
                {
                    i++;
                    kvp.Value.Appearance = Appearance.Button;
                    kvp.Value.BackColor = Color.White;
                    kvp.Value.FlatAppearance.BorderColor = SystemColors.ControlDark;
                    kvp.Value.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
                    kvp.Value.FlatStyle = FlatStyle.Flat;
                    kvp.Value.ForeColor = Color.White;
                    kvp.Value.Size = new Size(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(26), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(23));
                    kvp.Value.TabStop = false;
                    kvp.Value.UseVisualStyleBackColor = true;
                    // The click hook is added only here. ResizeAudiogramLayoutButtons moves the
                    // buttons without hooking them again, so each enabled button calls
                    // HandleLayerButtons once per click.
                    kvp.Value.Click += new System.EventHandler(HandleLayerButtons);
                    kvp.Value.Visible = true;
                    // Example with corrected values equal to the raw ones and the grid at X 0 and
                    // 918 wide: location.X is 923 and a step is 26+5=31. The first enabled button
                    // sits at 892, the second at 861 and the third at 830. Disabled buttons take
                    // no slot, because i counts only enabled ones.
                    kvp.Value.Location = new Point(location.X - (i * (buttonWidth + buttonSpace)), location.Y);
                    // The buttons are added to Panel1 next to the grid, and BringToFront keeps
                    // them above the grid wherever the two overlap.
                    this._splitContainer.Panel1.Controls.Add(kvp.Value);
                    kvp.Value.BringToFront();
                }
            }
            btnSymbols.FlatAppearance.CheckedBackColor = Color.White; // Initially the symbol visibility must be unchecked
        }

        /// <summary>
        /// Repeats the placement rule of LoadAudiogramLayoutButtons using the grid's current size,
        /// counting only enabled buttons, so each button keeps its slot. Both methods must change
        /// together if the spacing changes. Before the buttons are loaded the dictionary is empty
        /// and this does nothing.
        /// </summary>
        private void ResizeAudiogramLayoutButtons()
        {
            // Adding buttons in a horizontal manner, right-aligned to the grid
            Point location = new Point(_fgAudiograms.Location.X + _fgAudiograms.Size.Width + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5), cbDisplayAudiogram.Location.Y);
            int i = 0;
            int buttonWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(26);
            int buttonSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5);
            foreach (KeyValuePair<string, CheckBox> kvp in _audiogramLayoutButtons)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayoutButtons[kvp.Key])
                {
                    i++;
                    kvp.Value.Location = new Point(location.X - (i * (buttonWidth + buttonSpace)), location.Y);
                }
            }
        }

        /// <summary>
        /// Returns selected measure if any selected. Otherwise return a null object.
        /// </summary>
        /// <returns>Selected Measure</returns>
        public Measure GetSelectedMeasure()
        {
            // The shadow state is read back from the colour HandleShadow sets: LightGray on the
            // first selected row means that row is the shadow. Any failure, such as a null cell or
            // a date that cannot be parsed, is caught and returned as no selection.
            try
            {
                Measure m = null;
                if (GetDataGrid.SelectedRows != null && GetDataGrid.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = GetDataGrid.SelectedRows[0];
                    bool isShadow = row.DefaultCellStyle.BackColor == Color.LightGray;
                    // ConvertFromStringToInt turns the hidden ID cell into the measure ID. The
                    // date cell's text is parsed again with DateTime.Parse using the current
                    // culture.
                    m = new Measure(Quadetor.Common.GeneralHelper.GetInstance.ConvertFromStringToInt(row.Cells["ID"].Value.ToString()),
                        DateTime.Parse(row.Cells["dateAndTime"].Value.ToString()), isShadow, MeasureTypes.AudioSession);
                }
                return m;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// With one row selected, HandleSelection maps the session and the save dialog opens with a
        /// suggested name; the export itself happens in _fileDialog_FileOk. With several rows
        /// selected, each is exported straight into the chosen folder. With none selected, nothing
        /// happens.
        /// </summary>
        private void HandlePdfExport()
        {
            if (_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count == 1)
            {
                // Only one selected, let the user pick a filename
                HandleSelection();
                // A patient 17 with a session at 9:05:03 on day 4 of month 2 of year Y gives
                // "ID17_DATE Y-2-4 9-5-3.pdf". The parts are not zero-padded.
                _fileDialog.FileName = "ID" + _selectedAudiogram.Patient.ID.ToString() + "_DATE "
                               + _selectedAudiogram.DateAndTime.Year + "-"
                               + _selectedAudiogram.DateAndTime.Month + "-"
                               + _selectedAudiogram.DateAndTime.Day + " "
                               + _selectedAudiogram.DateAndTime.Hour + "-"
                               + _selectedAudiogram.DateAndTime.Minute + "-"
                               + _selectedAudiogram.DateAndTime.Second + ".pdf";

                // The dialog result is not checked here; the export depends only on FileOk firing.
                _fileDialog.ShowDialog();
            }
            else if (_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count > 1)
            {
                // The path is cleared first, so a cancelled dialog leaves it empty and the check
                // below skips the export.
                _directoryBrowser.SelectedPath = "";
                _directoryBrowser.ShowDialog();
                if (_directoryBrowser.SelectedPath.Trim() != "")
                {
                    // More than one selected. Export them all to the chosen directory with automatic filenames
                    foreach (DataGridViewRow row in _fgAudiograms.EmbeddedDataGridView.SelectedRows)
                    {
                        AudioSession a = new AudioSession();
                        // Each row is looked up by its hidden ID in the full table, as in
                        // HandleSelection, and mapped to a fresh AudioSession with its Patient.
                        DataRow[] rows = _allAudiograms.Select("ID=" + row.Cells["ID"].Value.ToString());
                        a = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(rows[0]);
                        a.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(rows[0]);

                        _exportFilename = _directoryBrowser.SelectedPath + "\\ID" + a.Patient.ID.ToString() + "_DATE "
                                       + a.DateAndTime.Year + "-"
                                       + a.DateAndTime.Month + "-"
                                       + a.DateAndTime.Day + " "
                                       + a.DateAndTime.Hour + "-"
                                       + a.DateAndTime.Minute + "-"
                                       + a.DateAndTime.Second + ".pdf";

                        // Each session is set as A1 and drawn in the report's display engine
                        // before HandleReport runs, so each file shows its own session and not the
                        // previous one.
                        SessionManager.GetInstance.A1 = a;
                        ReportManager.GetInstance.ActiveAudioSessionDisplayEngine.SetAudiogram0(a);
                        ReportManager.GetInstance.ExportFilename = _exportFilename;
                        ReportManager.GetInstance.HandleReport(tsbReports.SelectedItem, ReportAction.Export);
                    }
                }
            }
        }

        private void HandlePrintPreview()
        {
            if (_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count >= 1)
            {
                // Select the record, and put the rest as unselected, so they are not printed with preview.
                // Hacky workaround, as remaining audiograms would otherwise also be printed.
                if (_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count > 1)
                {
                    // Copying into an array keeps the rows reachable after ClearSelection empties
                    // SelectedRows. The row at index 0 of the copy becomes the only selection, and
                    // this also raises SelectionChanged.
                    DataGridViewRow[] dvg = new DataGridViewRow[_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count];
                    _fgAudiograms.EmbeddedDataGridView.SelectedRows.CopyTo(dvg, 0);
                    _fgAudiograms.EmbeddedDataGridView.ClearSelection();
                    dvg[0].Selected = true; // Now only one row selected
                }

                // Collect info for selected session from selected row
                DataRow[] rows = _allAudiograms.Select("ID=" + _fgAudiograms.EmbeddedDataGridView.SelectedRows[0].Cells["ID"].Value.ToString());
                _selectedAudiogram = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(rows[0]);
                _selectedAudiogram.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(rows[0]);
                SessionManager.GetInstance.A1 = _selectedAudiogram;

                // Preview opens for this one session only. The rest of the former selection stays
                // unselected afterwards.
                ReportManager.GetInstance.HandleReport(tsbReports.SelectedItem, ReportAction.Preview);
            }
        }

        /// <summary>
        /// Prints every selected row in turn with the same template. The printer dialog is shown
        /// only for the first row. With no installed printer, a message box is shown and nothing is
        /// printed.
        /// </summary>
        private void HandlePrint()
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                ReportAction reportAction = ReportAction.Print;

                // Same handling if one or more
                if (_fgAudiograms.EmbeddedDataGridView.SelectedRows.Count >= 1)
                {
                    // Each pass overwrites _selectedAudiogram and A1, so after the loop both hold
                    // the last printed session, not the row HandleSelection chose.
                    foreach (DataGridViewRow row in _fgAudiograms.EmbeddedDataGridView.SelectedRows)
                    {
                        // Collect info for selected session from selected row
                        DataRow[] rows = _allAudiograms.Select("ID=" + row.Cells["ID"].Value.ToString());
                        _selectedAudiogram = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(rows[0]);
                        _selectedAudiogram.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(rows[0]);
                        SessionManager.GetInstance.A1 = _selectedAudiogram;
                        ReportManager.GetInstance.ActiveAudioSessionDisplayEngine.SetAudiogram0(_selectedAudiogram);
                        ReportManager.GetInstance.HandleReport(tsbReports.SelectedItem, reportAction);

                        // Only the first in selection need a displaying of the printer dialog. All others are
                        // sent directly to the default printer
                        reportAction = ReportAction.PrintNoDialog;
                    }
                }
            }
            else
            {
                //Report can not be printed. No printer is installed.
                FlexibleMessageBox frm = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(288),
                 LanguageManager.GetInstance.GetItem(289), MessageBoxButtons.OKCancel, MessageBoxDisplayTypes.OK);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the first selected row as the shadow session. All rows are first reset to the
        /// plain background. The row is then either cleared as shadow, or loaded by ID into
        /// SessionManager.SA1 and shown as the shadow curve with the main curve hidden. The
        /// selection is cleared at the end, so the LightGray marking is visible instead of the
        /// selection colour.
        /// </summary>
        private void HandleShadow()
        {
            Measure m = GetSelectedMeasure();

            // Resetting every row also removes the tested-today colour, until ColorTestedTodayRows
            // runs again after a header click or a column resize.
            foreach (DataGridViewRow dataGridViewRow in GetDataGrid.Rows)
                dataGridViewRow.DefaultCellStyle.BackColor = SystemColors.ControlLightLight;

            if (m.IsShadow)
            {
                _audiogramDisplayControl.ShadowAudiogramVisible_0 = false;
                GetDataGrid.SelectedRows[0].DefaultCellStyle.BackColor = SystemColors.ControlLightLight;
                SessionManager.GetInstance.SA1 = null;
            }
            else
            {
                // The shadow is reloaded from the database through GetAudioSession by its ID, not
                // mapped from the grid table.
                SessionManager.GetInstance.SA1 = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetAudioSession(m.ID);
                _audiogramDisplayControl.SetShadowAudiogram0(SessionManager.GetInstance.SA1);
                _audiogramDisplayControl.ShadowAudiogramVisible_0 = true;
                _audiogramDisplayControl.AudiogramVisible_0 = false;
                GetDataGrid.SelectedRows[0].DefaultCellStyle.BackColor = Color.LightGray;
            }
            _audiogramDisplayControl.RefreshAll();
            GetDataGrid.ClearSelection();
            GetDataGrid.CurrentCell = null;
        }

        /// <summary>
        /// Gives the report display engine back to the main window's right control, hooks that
        /// control to session events again, and clears any shadow session. It then writes the
        /// constructor's layout copies back into the shared settings, so toggles made on this form
        /// do not carry over to the main window.
        /// </summary>
        private void RestoreMainWindowState()
        {
            // Restore Main windows state if right measurementwindow was toggled 
            MainForm.GetInstance.LeftControl.SelectAndDisplayMeasure();
            // This undoes the assignments made at the end of ManageAudiograms_Load and after the
            // group dialog, which point reports at this form's control.
            ReportManager.GetInstance.ActiveAudioSessionDisplayEngine = MainForm.GetInstance.RightControl.AudiogramDisplayControl;
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.Hook_On_AudioSession_Event();
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.AudiogramVisible_0 = true;
            SessionManager.GetInstance.SA1 = null;
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = false;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine = _dbLimitLine;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana = _speechBanana;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff = _klockhoff;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph = _yearGraph;
            UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show = _colorGraphANSI69;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979 = _merluzzi1979;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve = _tomatis;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 = _G20;

            // Update size in main form when done
            MainForm.GetInstance.UpdateSize();
        }

        /// <summary>
        /// Changes filter textbox color
        /// </summary>
        /// <param name="color"></param>
        private void ApplyFilterColor(Color color)
        {
            // ManageAudiograms_Shown calls this after Load has built the filters in LoadGrid, so
            // the filter list is already filled when the colour is applied.
            List<UserControls.FilterableDataGrid.IGridFilter> gridFilters = _fgAudiograms.GetGridFilters();
            foreach (UserControls.FilterableDataGrid.IGridFilter igf in gridFilters)
                igf.FilterControl.BackColor = color;
        }

        /// <summary>
        /// Each click flips the matching flag in the shared AudiogramLayout and redraws. The
        /// CheckBox toggles its own checked state separately; the two stay in step only because
        /// LoadAudiogramLayoutButtons starts each button from the same setting.
        /// </summary>
        private void HandleLayerButtons(object sender, System.EventArgs e)
        {
            CheckBox clickedButton = sender as CheckBox;
            if (clickedButton == btnDBLimitLine)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine = !UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnSpeechBanana)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana = !UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnYearGraph)
            {
                // The year button flips a different flag depending on YearGrabType: ShowYearGraph
                // for Average and Show_ISO_HTLAN for Danish_Met_Graf. Any other type flips
                // nothing, but the control is still redrawn.
                if (UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == YearGrabType.Average)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph = !UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph;
                if (UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == YearGrabType.Danish_Met_Graf)
                    UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN = !UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnKlockhoff)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff = !UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnMerluzzi1979)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979 = !UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnColorGraphANSI69)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show = !UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnTomatis)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve = !UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnG20)
            {
                UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 = !UserSettingsManager.GetInstance.AudiogramLayout.ShowG20;
                _audiogramDisplayControl.RefreshAll();
            }
            else if (clickedButton == btnSymbols)
            {
                // ReportManager handles the symbols button with index 0, and no redraw of this
                // form's control is requested here.
                ReportManager.GetInstance.HandleSymbolsButtonClick(0);
            }
        }

        /// <summary>
        /// Warns and returns false only when nothing is selected and the interface is DEFAULT or
        /// NOAH. For any other interface it returns true even without a selection, and the caller
        /// goes on.
        /// </summary>
        private bool AnyMeasurementSelected()
        {
            Measure selectedMeasure = GetSelectedMeasure();
            if (selectedMeasure == null && (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT
                || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH))
            {
                FlexibleMessageBox frm = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(249),
                 LanguageManager.GetInstance.GetItem(250), MessageBoxButtons.OKCancel, MessageBoxDisplayTypes.OK);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Buttons disabled in the settings stay hidden whatever the flag is; enabled buttons
        /// follow the flag, which callers take from the display checkbox.
        /// </summary>
        private void ToggleAudiogramLayoutButtonsVisibility(bool flag)
        {
            foreach (KeyValuePair<string, CheckBox> kvp in _audiogramLayoutButtons)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayoutButtons[kvp.Key])
                    kvp.Value.Visible = flag;
                else
                    kvp.Value.Visible = false;
            }
        }

        /// <summary>
        /// Applies DPI correction to the designer's 27-pixel strip height, its 20 by 20 icons and
        /// the 121 by 27 report box. Load runs this first, so later layout works with the corrected
        /// sizes.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            toolStrip1.Size = new System.Drawing.Size(this.Width, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(27));
            toolStrip1.ImageScalingSize = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(20, 20);
            tsbReports.Size = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(121, 27);
        }
        /// <summary>
        /// The order matters here. Reports are loaded before anything reads tsbReports. Setting
        /// cbDisplayAudiogram.Checked can already raise its CheckedChanged handler while the grid
        /// is still empty. LoadGrid must come before the SelectionChanged hook, before SetLanguage,
        /// which needs the columns for the header texts, and before the layout buttons, which are
        /// placed from the grid's size.
        /// </summary>
        private void ManageAudiograms_Load(object sender, System.EventArgs e)
        {
            RescaleDPISensitiveControls();
            //patient sessions - Load Report:
            MainForm.GetInstance.LoadReports(tsbReports.ComboBox, "*.frx",
                new DirectoryInfo(Application.StartupPath + "\\Audio_Report"), "", MeasureTypes.AudioSession, UserSettingsManager.GetInstance.GeneralSettings.DefaultAudReportIndex, true);
            // Display audiogram in control

            cbDisplayAudiogram.Checked = UserSettingsManager.GetInstance.ManageAudiogramsSettings.DisplayAudiogramInManageAudiograms;
            // The engine is initialised and sized while it may still be hidden, and mouse clicks
            // and the cursor are switched off for this control.
            _audiogramDisplayControl.InitAudioGraphicsEngine(true);
            _audiogramDisplayControl.ResizeAudiogram();
            _audiogramDisplayControl.Visible = cbDisplayAudiogram.Checked; // Also hides control for updates
            _audiogramDisplayControl.MouseClickAndCursorEnable = false;

            // Places the splitter from the checkbox state just set, before the grid is filled.
            UpdateSplitContainerSize();

            //Load datagrid
            LoadGrid();
            // Hooked after LoadGrid, so binding the data does not call HandleSelection. From here
            // on, each selection change maps and shows the session whenever display is on.
            _fgAudiograms.EmbeddedDataGridView.SelectionChanged += new System.EventHandler(EmbeddedDataGridView_SelectionChanged);

            //Setup Export to PDF
            _fileDialog.Filter = LanguageManager.GetInstance.GetItem(251) + " | *.pdf";
            // InitializeComponent already hooks _fileDialog_FileOk, so with this second hook the
            // handler runs twice for each confirmed dialog. _hasBeenExported makes only the first
            // run export.
            _fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(_fileDialog_FileOk);

            // Setup folder browser
            _directoryBrowser.RootFolder = Environment.SpecialFolder.Desktop;

            // SetLanguage counts the rows that are now bound for the count label and sets the
            // column header texts, both of which need LoadGrid to have run.
            SetLanguage();

            // Show datagrid zebra stripes
            GetDataGrid.DefaultCellStyle = MainForm.GetInstance.GetDefaultCellStyleForDataGridViews();

            // Display stuff
            if (cbDisplayAudiogram.Checked)
                HandleSelection();

            // Load layout buttons last as it must hold all previously loaded stuff
            LoadAudiogramLayoutButtons();
            // Runs after the buttons exist, because the dictionary is empty before
            // LoadAudiogramLayoutButtons.
            ToggleAudiogramLayoutButtonsVisibility(cbDisplayAudiogram.Checked);

            // Setup reports to use audiogram control in panel
            ReportManager.GetInstance.ActiveAudioSessionDisplayEngine = _audiogramDisplayControl;
        }

        /// <summary>
        /// Selections made while display is off are not mapped here. Print, preview and export map
        /// their own rows.
        /// </summary>
        private void EmbeddedDataGridView_SelectionChanged(object sender, System.EventArgs e)
        {
            if (cbDisplayAudiogram.Checked)
                HandleSelection();
        }

        private void ManageAudiograms_SizeChanged(object sender, System.EventArgs e)
        {
            // The split container is sized from the form's outer size minus a corrected 13 in
            // width and 70 in height.
            _splitContainer.Size = new System.Drawing.Size(Size.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(13), Size.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(70));
            // The colour square sits 3 pixels right of the grid's left edge, on the status strip's
            // row.
            pbTestedToday.Location = new Point(_fgAudiograms.Location.X + 3, ssStatus.Location.Y + 5); // +5 Center the testedtoday button vertically
        }

        private void tsbPrintPreview_Click(object sender, System.EventArgs e)
        {
            // HandleSelection runs first, so A1 and the display show the first selected row before
            // HandlePrintPreview narrows the selection to it.
            if (AnyMeasurementSelected())
            {
                HandleSelection();
                HandlePrintPreview();
            }
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            // AnyMeasurementSelected guards this toolbar button. tsmPrint_Click calls HandlePrint
            // directly, because its menu opens only when a row is selected.
            if (AnyMeasurementSelected())
                HandlePrint();
        }

        private void tsbPdfExport_Click(object sender, System.EventArgs e)
        {
            if (AnyMeasurementSelected())
            {
                // Clearing the flag lets the next FileOk export again. Without it, only the first
                // export in the life of the form would run.
                _hasBeenExported = false;
                HandlePdfExport();
            }
        }

        /// <summary>
        /// Exports the session chosen in HandlePdfExport to the confirmed file. The flag makes only
        /// the first of the two FileOk runs export; tsbPdfExport_Click and tsmExportToPDF_Click
        /// clear it before each new export.
        /// </summary>
        private void _fileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This only happens if only one session has been chosen
            // Two consecutive calls, so only once
            if (!_hasBeenExported)
            {
                // Copy filename from filedialog
                _exportFilename = _fileDialog.FileName;

                // Export to PDF silently
                SessionManager.GetInstance.A1 = _selectedAudiogram;
                ReportManager.GetInstance.ExportFilename = _exportFilename;
                ReportManager.GetInstance.HandleReport(tsbReports.SelectedItem, ReportAction.Export);
                _hasBeenExported = true;
            }
        }

        /// <summary>
        /// Fits the audiogram to Panel2 once Panel2 is taller than a corrected 150. With corrected
        /// values equal to the raw ones, 1300 by 300 gives 1300/300=4 in integer division, which is
        /// above 3, so the width is (300-10)*3=870, Left is (1300-870)/2=215 and the size is 870 by
        /// 240. A panel 900 wide gives 3, which is not above 3, so the control fills 890 by 240
        /// from Left 0.
        /// </summary>
        private void splitContainer1_Panel2_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (_splitContainer.Panel2.Height > Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(150))
                {
                    if (_splitContainer.Panel2.Width / _splitContainer.Panel2.Height > Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3))
                    {
                        int width = (_splitContainer.Panel2.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10)) * 3;
                        _audiogramDisplayControl.Left = (_splitContainer.Panel2.Width - width) / 2;
                        _audiogramDisplayControl.Size = new System.Drawing.Size(width, _splitContainer.Panel2.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(60));
                    }
                    else
                    {
                        _audiogramDisplayControl.Left = 0;
                        _audiogramDisplayControl.Size = new System.Drawing.Size(_splitContainer.Panel2.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10), _splitContainer.Panel2.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(60));
                    }
                    _audiogramDisplayControl.ResizeAudiogram();
                }
            }
        }

        /// <summary>
        /// The grid fills Panel1 less a corrected 10 in width and 25 in height, the display
        /// checkbox sits 2 pixels below the grid, and the layout buttons are placed again from the
        /// new grid size.
        /// </summary>
        private void splitContainer1_Panel1_SizeChanged(object sender, System.EventArgs e)
        {
            _fgAudiograms.Size = new System.Drawing.Size(_splitContainer.Panel1.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10),
                _splitContainer.Panel1.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(25));
            cbDisplayAudiogram.Location = new System.Drawing.Point(_fgAudiograms.Location.X,
                _fgAudiograms.Location.Y + _fgAudiograms.Size.Height + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));

            // Spread out buttons when parent is resized
            ResizeAudiogramLayoutButtons();
        }

        /// <summary>
        /// HandleSelection runs first, so the session is drawn before the control becomes visible.
        /// The new state is saved only after UpdateSplitContainerSize has read the old saved value.
        /// </summary>
        private void cbDisplayAudiogram_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleSelection();
            ToggleAudiogramLayoutButtonsVisibility(cbDisplayAudiogram.Checked);
            this._audiogramDisplayControl.Visible = cbDisplayAudiogram.Checked;
            UpdateSplitContainerSize();
            UserSettingsManager.GetInstance.ManageAudiogramsSettings.DisplayAudiogramInManageAudiograms = cbDisplayAudiogram.Checked;
            UserSettingsManager.GetInstance.UpdateManageAudiogramsSettings();
        }

        private void _splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (_initialized)
            {
                // This is the inverse of the +70 in ManageAudiograms_Shown. A splitter at 370
                // stores 300, and Shown turns 300 back into 370, so the position is kept when the
                // form opens again.
                UserSettingsManager.GetInstance.ManageAudiogramsSettings.SplitterDistanceInManageAudiograms = Quadetor.Common.GeneralHelper.GetInstance.GetDPINeutralVal(_splitContainer.SplitterDistance) - 70; // 75 was just too low
                UserSettingsManager.GetInstance.UpdateManageAudiogramsSettings();
            }
        }

		private void btnDBLimitLine_CheckedChanged(object sender, System.EventArgs e)
		{
            UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine = !UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine;
            _audiogramDisplayControl.RefreshAll();
        }

		private void btnSpeechBanana_CheckedChanged(object sender, System.EventArgs e)
		{
            UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana = !UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana;
            _audiogramDisplayControl.RefreshAll();
        }

		private void btnYearGraph_CheckedChanged(object sender, System.EventArgs e)
		{
            if (UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == YearGrabType.Average)
                UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph = !UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph;
            if (UserSettingsManager.GetInstance.AudiogramLayout.YearGrabType == YearGrabType.Danish_Met_Graf)
                UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN = !UserSettingsManager.GetInstance.AudiogramLayout.Show_ISO_HTLAN;
            _audiogramDisplayControl.RefreshAll();
        }

        /// <summary>
        /// Event handler for tsmExportedToPDF. Works like tsbPdfExport event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tsmExportToPDF_Click(object sender, EventArgs e)
        {
            // Works like tsbPdfExport_Click but without the AnyMeasurementSelected check; the
            // context menu opens only when GetSelectedMeasure finds a row.
            _hasBeenExported = false;
            HandlePdfExport();
        }

        /// <summary>
        /// Event handler for tsmPrint. Works like tsbPrintReport event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tsmPrint_Click(object sender, EventArgs e)
        {
            // No selection check here, for the same reason as in tsmExportToPDF_Click.
            HandlePrint();
        }

        /// <summary>
        /// Event handler for tsmPreview. Works like tsbPrintPreview event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tsmPreview_Click(object sender, EventArgs e)
        {
            // HandlePrintPreview itself does nothing when no row is selected.
            HandlePrintPreview();
        }

        /// <summary>
        /// Event handler for tsmShadow
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tsmShadow_Click(object sender, EventArgs e)
        {
            HandleShadow();
        }

        /// <summary>
        /// Event handler for cell click event in GetDataGrid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void GetDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click moves the current cell to the clicked cell, so the row under the
            // pointer is selected before cmsMeasures opens and GetSelectedMeasure reads it. Header
            // cells have index -1 and are skipped.
            if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && e.RowIndex >= 0)
                GetDataGrid.CurrentCell = GetDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
        }

        /// <summary>
        /// Event handler for measure context menu opening
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">cancelevent</param>
        private void cmsMeasures_Opening(object sender, CancelEventArgs e)
        {
            // Opening is cancelled when nothing is selected. Otherwise the shadow item shows item
            // 210 for a row already marked as shadow and item 207 for any other row.
            Measure selectedMeasure = GetSelectedMeasure();
            if (selectedMeasure == null)
            {
                e.Cancel = true;
                return;
            }
            tsmShadow.Text = selectedMeasure.IsShadow ? LanguageManager.GetInstance.GetItem(210) : LanguageManager.GetInstance.GetItem(207);
        }

        /// <summary>
        /// Event handler for form closing event. Restores measure window state.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">formclosing</param>
        private void ManageAudiograms_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main window's state is restored on every kind of close, so the layout copies are
            // always written back.
            RestoreMainWindowState();
        }

        /// <summary>
        /// Event handler for group audiogram button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tsbGroupAudiogram_Click(object sender, EventArgs e)
        {
            // Collects the full-table DataRow for every selected grid row, in SelectedRows order,
            // and hands the list to the group form as its data.
            IList datarows = new List<DataRow>();
            foreach (DataGridViewRow row in GetDataGrid.SelectedRows)
            {
                string currentID = row.Cells["ID"].Value.ToString();
                DataRow[] rows = _allAudiograms.Select("ID=" + currentID);
                datarows.Add(rows[0]);
            }
            GroupAudiogramForm groupAudiogramForm = new GroupAudiogramForm();
            groupAudiogramForm.Data = datarows;
            groupAudiogramForm.ShowDialog();
            // After the modal dialog closes, this form's control is redrawn, the current selection
            // is mapped again, and reports are pointed back at this form's control.
            _audiogramDisplayControl.RefreshAll();
            this.HandleSelection();
            ReportManager.GetInstance.ActiveAudioSessionDisplayEngine = _audiogramDisplayControl;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            RestoreMainWindowState();
        }

        /// <summary>
        /// Finishes setup once the form is drawn. It colours the filters, sets _initialized so the
        /// width and splitter handlers start working, restores the stored splitter distance plus a
        /// corrected 70, turns on the between operator for date filters, colours today's rows and
        /// attaches the touch keyboard to the filter text boxes.
        /// </summary>
        private void ManageAudiograms_Shown(object sender, EventArgs e)
        {
            // Initialize filter back color
            ApplyFilterColor(SetupManager.GetInstance.YellowForGrid);

            // We're done loading
            _initialized = true;

            // Sets size of form, after it's done being drawn
            _splitContainer.SplitterDistance = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(UserSettingsManager.GetInstance.ManageAudiogramsSettings.SplitterDistanceInManageAudiograms) + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(70); // 75 was just too low

            // Only date filters get the between operator; the filter factory set up in
            // InitializeComponent leaves it off by default.
            foreach (UserControls.FilterableDataGrid.IGridFilter gridFilter in _fgAudiograms.GetGridFilters())
            {
                if (gridFilter is UserControls.FilterableDataGrid.GridFilters.DateGridFilter)
                {
                    ((UserControls.FilterableDataGrid.GridFilters.DateGridFilter)gridFilter).ShowInBetweenOperator = true;
                }
            }

            // Colorize tested today
            ColorTestedTodayRows();

            // Only filters whose input control is a TextBox are collected; other filter controls
            // get no touch keyboard.
            IList inputControls = new ArrayList();

            // 1. Add filter textboxes
            foreach (UserControls.FilterableDataGrid.IGridFilter gridFilter in _fgAudiograms.GetGridFilters())
                if (gridFilter.FilterControl != null && gridFilter.FilterControl is TextBox)
                    inputControls.Add(gridFilter.FilterControl);

            SetupManager.GetInstance.AttachTouchKeyboardEvents(inputControls);
        }

        /// <summary>
        /// Every grid access in this form goes through this property, so it always means the grid
        /// embedded in _fgAudiograms.
        /// </summary>
        public DataGridView GetDataGrid
        {
            get { return _fgAudiograms.EmbeddedDataGridView; }
        }

        public void SetLanguage()
        {
            // Rows.Count counts the grid rows that are bound and shown at the moment this runs,
            // and the count is put in front of text item 666.
            tslNumberOfPatients.Text = this.GetDataGrid.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem(666);
            tslTestedToday.Text = LanguageManager.GetInstance.GetItem(663);
            this.Text = LanguageManager.GetInstance.GetItem(266);
            tsbPrintReport.Text = LanguageManager.GetInstance.GetItem(117);
            tsbPrintPreview.Text = LanguageManager.GetInstance.GetItem(8);
            tsbPdfExport.Text = LanguageManager.GetInstance.GetItem(13);
            cbDisplayAudiogram.Text = LanguageManager.GetInstance.GetItem(180);
            _fgAudiograms.FilterText = LanguageManager.GetInstance.GetItem(69);
            tsmExportToPDF.Text = LanguageManager.GetInstance.GetItem(13);
            tsmPreview.Text = LanguageManager.GetInstance.GetItem(8);
            tsmPrint.Text = LanguageManager.GetInstance.GetItem(9);
            tslPrintReport.Text = LanguageManager.GetInstance.GetItem(117) + ":";
            tsbGroupAudiogram.ToolTipText = LanguageManager.GetInstance.GetItem(628);

            // Column Text
            if (_fgAudiograms.EmbeddedDataGridView.Columns.Count > 0)
            {
                // The header texts are set only once columns exist, that is after LoadGrid.
                // Earlier calls skip this block.
                _fgAudiograms.EmbeddedDataGridView.Columns["firstname"].HeaderText = LanguageManager.GetInstance.GetItem(24);
                _fgAudiograms.EmbeddedDataGridView.Columns["middlename"].HeaderText = LanguageManager.GetInstance.GetItem(25);
                _fgAudiograms.EmbeddedDataGridView.Columns["lastname"].HeaderText = LanguageManager.GetInstance.GetItem(26);
                _fgAudiograms.EmbeddedDataGridView.Columns["dateAndTime"].HeaderText = LanguageManager.GetInstance.GetItem(209);
                _fgAudiograms.EmbeddedDataGridView.Columns["patientID"].HeaderText = LanguageManager.GetInstance.GetItem(19);
                _fgAudiograms.EmbeddedDataGridView.Columns["patientAge"].HeaderText = LanguageManager.GetInstance.GetItem(18);
                _fgAudiograms.EmbeddedDataGridView.Columns["operatorName"].HeaderText = LanguageManager.GetInstance.GetItem(14);
                _fgAudiograms.EmbeddedDataGridView.Columns["operatorClinic"].HeaderText = LanguageManager.GetInstance.GetItem(17);
                _fgAudiograms.EmbeddedDataGridView.Columns["firmSchool"].HeaderText = LanguageManager.GetInstance.GetItem(34);
                _fgAudiograms.EmbeddedDataGridView.Columns["department"].HeaderText = LanguageManager.GetInstance.GetItem(35);
            }

            // Tooltip texts are set from the language table on every SetLanguage call, together
            // with the other texts.
            InitializeLayoutButtonsToolTip();
        }

        /// <summary>
        /// Background work that fills the DataGrid view with AudioSession data from the db
        /// </summary>
        /// <param name="sender">Object that are sending this event</param>
        /// <param name="e">DoWorkEventArgs object</param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadGrid();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the parts the designer registered with it, such as cmsMeasures. The
            // controls added to the form are released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories.DefaultGridFilterFactory flexibleDataGridFilterFactory1 = new AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories.DefaultGridFilterFactory();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageAudiograms));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslPrintReport = new System.Windows.Forms.ToolStripLabel();
            this.tsbReports = new System.Windows.Forms.ToolStripComboBox();
            this.tsbPrintReport = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPdfExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGroupAudiogram = new System.Windows.Forms.ToolStripButton();
            this._fileDialog = new System.Windows.Forms.SaveFileDialog();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this.cbDisplayAudiogram = new System.Windows.Forms.CheckBox();
            this.cmsMeasures = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmShadow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._directoryBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tslTestedToday = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslNumberOfPatients = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbTestedToday = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this._fgAudiograms = new AudioConsole.Presentation.UserControls.FilterableDataGrid.FilterableDataGrid();
            this._audiogramDisplayControl = new AudioConsole.Presentation.UserControls.AudioGraphicsEngine();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.cmsMeasures.SuspendLayout();
            this.ssStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTestedToday)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslPrintReport,
            this.tsbReports,
            this.tsbPrintReport,
            this.tsbPrintPreview,
            this.tsbPdfExport,
            this.toolStripSeparator2,
            this.tsbGroupAudiogram});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslPrintReport
            // 
            this.tslPrintReport.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.tslPrintReport.Name = "tslPrintReport";
            this.tslPrintReport.Size = new System.Drawing.Size(70, 24);
            this.tslPrintReport.Text = "Print Report";
            // 
            // tsbReports
            // 
            this.tsbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbReports.DropDownWidth = 150;
            this.tsbReports.Margin = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.tsbReports.MaxDropDownItems = 100;
            this.tsbReports.Name = "tsbReports";
            this.tsbReports.Size = new System.Drawing.Size(121, 27);
            // 
            // tsbPrintReport
            // 
            this.tsbPrintReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintReport.Image = global::AudioConsole.Properties.Resources.print_icon3;
            this.tsbPrintReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintReport.Name = "tsbPrintReport";
            this.tsbPrintReport.Size = new System.Drawing.Size(24, 24);
            this.tsbPrintReport.Text = "Print";
            this.tsbPrintReport.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = global::AudioConsole.Properties.Resources.print_preview3;
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(24, 24);
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            // 
            // tsbPdfExport
            // 
            this.tsbPdfExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPdfExport.Image = global::AudioConsole.Properties.Resources.pdfexport;
            this.tsbPdfExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPdfExport.Name = "tsbPdfExport";
            this.tsbPdfExport.Size = new System.Drawing.Size(24, 24);
            this.tsbPdfExport.Text = "Export To PDF File";
            this.tsbPdfExport.Click += new System.EventHandler(this.tsbPdfExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbGroupAudiogram
            // 
            this.tsbGroupAudiogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGroupAudiogram.Image = global::AudioConsole.Properties.Resources.statistics;
            this.tsbGroupAudiogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGroupAudiogram.Name = "tsbGroupAudiogram";
            this.tsbGroupAudiogram.Size = new System.Drawing.Size(24, 24);
            this.tsbGroupAudiogram.ToolTipText = "Statistics";
            this.tsbGroupAudiogram.Click += new System.EventHandler(this.tsbGroupAudiogram_Click);
            // 
            // _fileDialog
            // 
            this._fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._fileDialog_FileOk);
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.Location = new System.Drawing.Point(0, 27);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this.cbDisplayAudiogram);
            this._splitContainer.Panel1.Controls.Add(this._fgAudiograms);
            this._splitContainer.Panel1.SizeChanged += new System.EventHandler(this.splitContainer1_Panel1_SizeChanged);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.AutoScroll = true;
            this._splitContainer.Panel2.AutoScrollMinSize = new System.Drawing.Size(200, 200);
            this._splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this._splitContainer.Panel2.Controls.Add(this._audiogramDisplayControl);
            this._splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(8, 8, 8, 24);
            this._splitContainer.Panel2.SizeChanged += new System.EventHandler(this.splitContainer1_Panel2_SizeChanged);
            this._splitContainer.Panel2MinSize = 10;
            this._splitContainer.Size = new System.Drawing.Size(1016, 578);
            this._splitContainer.SplitterDistance = 287;
            this._splitContainer.TabIndex = 3;
            this._splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this._splitContainer_SplitterMoved);
            // 
            // cbDisplayAudiogram
            // 
            this.cbDisplayAudiogram.AutoSize = true;
            this.cbDisplayAudiogram.Location = new System.Drawing.Point(8, 267);
            this.cbDisplayAudiogram.Name = "cbDisplayAudiogram";
            this.cbDisplayAudiogram.Size = new System.Drawing.Size(127, 17);
            this.cbDisplayAudiogram.TabIndex = 1;
            this.cbDisplayAudiogram.Text = "Display AudioSession";
            this.cbDisplayAudiogram.UseVisualStyleBackColor = true;
            this.cbDisplayAudiogram.CheckedChanged += new System.EventHandler(this.cbDisplayAudiogram_CheckedChanged);
            // 
            // cmsMeasures
            // 
            this.cmsMeasures.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMeasures.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShadow,
            this.toolStripSeparator1,
            this.tsmPreview,
            this.tsmPrint,
            this.tsmExportToPDF});
            this.cmsMeasures.Name = "cmsPatientMeasures";
            this.cmsMeasures.Size = new System.Drawing.Size(226, 98);
            this.cmsMeasures.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMeasures_Opening);
            // 
            // tsmShadow
            // 
            this.tsmShadow.Name = "tsmShadow";
            this.tsmShadow.Size = new System.Drawing.Size(225, 22);
            this.tsmShadow.Text = "Set As Shadow AudioSession";
            this.tsmShadow.Click += new System.EventHandler(this.tsmShadow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // tsmPreview
            // 
            this.tsmPreview.Name = "tsmPreview";
            this.tsmPreview.Size = new System.Drawing.Size(225, 22);
            this.tsmPreview.Text = "Preview";
            this.tsmPreview.Click += new System.EventHandler(this.tsmPreview_Click);
            // 
            // tsmPrint
            // 
            this.tsmPrint.Name = "tsmPrint";
            this.tsmPrint.Size = new System.Drawing.Size(225, 22);
            this.tsmPrint.Text = "Print";
            this.tsmPrint.Click += new System.EventHandler(this.tsmPrint_Click);
            // 
            // tsmExportToPDF
            // 
            this.tsmExportToPDF.Name = "tsmExportToPDF";
            this.tsmExportToPDF.Size = new System.Drawing.Size(225, 22);
            this.tsmExportToPDF.Text = "Export to PDF";
            this.tsmExportToPDF.Click += new System.EventHandler(this.tsmExportToPDF_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTestedToday,
            this.tslNumberOfPatients});
            this.ssStatus.Location = new System.Drawing.Point(0, 581);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(1016, 24);
            this.ssStatus.TabIndex = 1056;
            this.ssStatus.Text = "statusStrip1";
            // 
            // tslTestedToday
            // 
            this.tslTestedToday.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslTestedToday.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tslTestedToday.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
            this.tslTestedToday.Name = "tslTestedToday";
            this.tslTestedToday.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tslTestedToday.Size = new System.Drawing.Size(88, 19);
            this.tslTestedToday.Text = "Tested today";
            // 
            // tslNumberOfPatients
            // 
            this.tslNumberOfPatients.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslNumberOfPatients.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tslNumberOfPatients.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
            this.tslNumberOfPatients.Name = "tslNumberOfPatients";
            this.tslNumberOfPatients.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.tslNumberOfPatients.Size = new System.Drawing.Size(95, 19);
            this.tslNumberOfPatients.Text = "1756 Patients";
            // 
            // pbTestedToday
            // 
            this.pbTestedToday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pbTestedToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbTestedToday.Location = new System.Drawing.Point(3, 620);
            this.pbTestedToday.Name = "pbTestedToday";
            this.pbTestedToday.Size = new System.Drawing.Size(14, 14);
            this.pbTestedToday.TabIndex = 1057;
            this.pbTestedToday.TabStop = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // _fgAudiograms
            // 
            this._fgAudiograms.ContextMenuStrip = this.cmsMeasures;
            flexibleDataGridFilterFactory1.CreateDistinctGridFilters = false;
            flexibleDataGridFilterFactory1.DefaultGridFilterType = typeof(AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters.TextGridFilter);
            flexibleDataGridFilterFactory1.DefaultShowDateInBetweenOperator = false;
            flexibleDataGridFilterFactory1.DefaultShowNumericInBetweenOperator = false;
            flexibleDataGridFilterFactory1.HandleEnumerationTypes = true;
            flexibleDataGridFilterFactory1.MaximumDistinctValues = 20;
            this._fgAudiograms.FilterFactory = flexibleDataGridFilterFactory1;
            this._fgAudiograms.Location = new System.Drawing.Point(0, 0);
            this._fgAudiograms.Name = "_fgAudiograms";
            this._fgAudiograms.Size = new System.Drawing.Size(918, 264);
            this._fgAudiograms.TabIndex = 0;
            // 
            // _audiogramDisplayControl
            // 
            this._audiogramDisplayControl.AttStepSize = 5;
            this._audiogramDisplayControl.AudiogramPictureGroundColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.AudiogramVisible_0 = false;
            this._audiogramDisplayControl.AutoSize = true;
            this._audiogramDisplayControl.BackColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.ControlWithBone = false;
            this._audiogramDisplayControl.CursorAlphaTransparent = true;
            this._audiogramDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._audiogramDisplayControl.FrequenciesEnabled = new bool[] {
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true};
            this._audiogramDisplayControl.IntrIndicator_CH2 = false;
            this._audiogramDisplayControl.Location = new System.Drawing.Point(8, 8);
            this._audiogramDisplayControl.Margin = new System.Windows.Forms.Padding(4);
            this._audiogramDisplayControl.MouseClickAndCursorEnable = true;
            this._audiogramDisplayControl.Name = "_audiogramDisplayControl";
            this._audiogramDisplayControl.PatientAge = -1;
            this._audiogramDisplayControl.PatientResponseIndicator = false;
            this._audiogramDisplayControl.PicBoxSize = new System.Drawing.Size(500, 231);
            this._audiogramDisplayControl.ShadowAudiogramVisible_0 = false;
            this._audiogramDisplayControl.ShowCursor = false;
            this._audiogramDisplayControl.Size = new System.Drawing.Size(1000, 255);
            this._audiogramDisplayControl.TabIndex = 2;
            this._audiogramDisplayControl.ToneIndicator = false;
            // 
            // ManageAudiograms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 605);
            this.Controls.Add(this.pbTestedToday);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1023, 599);
            this.Name = "ManageAudiograms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Audiograms";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageAudiograms_FormClosing);
            this.Load += new System.EventHandler(this.ManageAudiograms_Load);
            this.Shown += new System.EventHandler(this.ManageAudiograms_Shown);
            this.SizeChanged += new System.EventHandler(this.ManageAudiograms_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel1.PerformLayout();
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.cmsMeasures.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTestedToday)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
