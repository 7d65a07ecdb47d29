/*
 * Shows the patient table in a filterable grid and lets the user search, create, edit, delete,
 * import or synchronise patients, then pick one patient for the main window. On Load,
 * SetDataSource binds the patient table from the database gateway, and LoadGridData then applies
 * per-column visibility, header text, width and order from SetupManager. On Shown, LayoutGrid
 * restores the filter texts remembered in SessionManager, counts rows and colours the rows tested
 * today. Column width changes made after LoadGridData has run are written back to the setup.
 * Choosing a patient by double-click, Enter, the return button or a menu item runs SelectPatient,
 * which stores the patient and its preloaded measurements in SessionManager, updates MainForm and
 * closes the form; the _closing flag keeps SelectPatient and closing from starting each other a
 * second time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.DB;

using AudioConsole.Presentation.UserControls.FilterableDataGrid;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters;
using AudioConsole.Properties;
using Quadetor.Common;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Modal patient list dialog; SetLanguage supplies the IMultiLanguage text for buttons, menus
    /// and the title.
    /// </summary>
    public class PatientDatabaseForm : Form, IMultiLanguage
    {
        /// <summary>
        /// Filter grid whose embedded DataGridView is reached through GetDataGrid; its filters come
        /// from the DefaultGridFilterFactory configured in InitializeComponent, which defaults to
        /// text filters.
        /// </summary>
        private FilterableDataGrid
        _fgPatients;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem miPatient;
        private ToolStripMenuItem miSubSearch;
        private ToolStripMenuItem miSubCreate;
        private ToolStripMenuItem miSubEdit;
        private ToolStripMenuItem miSubDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miTools;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miSubDatabaseSetup;
        private ToolStripMenuItem miSubSyncDatabase;
        private ToolStripMenuItem miSubImportPatients;
        private Button btnCreatePatient;
        private Button btnEditPatient;
        private Button btnDeletePatient;
        private Button btnSetup;
        private Button btnDBSync;
        private Button btnNewSearch;
        private Button btnImportPatients;
        private Button btnReturn;
        private ToolStripMenuItem miSubSelect;
        private ContextMenuStrip cmsPatient;
        private ToolStripMenuItem tsmEditPatient;
        private ToolStripMenuItem tsmDeletePatient;
        private ToolStripMenuItem tsmSelectPatient;
        private StatusStrip ssStatus;
        /// <summary>
        /// Small colour swatch used as the legend for tested-today rows; SizeChanged places it over
        /// the status strip and Shown paints it in the TestedToday colour.
        /// </summary>
        private PictureBox pbTestedToday;
        private ToolStripStatusLabel tslNumberOfPatients;
        private ToolStripStatusLabel tslTestedToday;
        /// <summary>
        /// Stepped once per preloaded audiogram or tympanogram row in SelectPatient.
        /// </summary>
        private ToolStripProgressBar _pbStatus;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tslConnectedToLabel;
        private ToolStripStatusLabel tslConnectedToValue;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private ToolTip ttGeneral;
        /// <summary>
        /// Stays false until LoadGridData finishes, so the widths LoadGridData sets from the stored
        /// settings are not written straight back as if the user had changed them.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Set before Close is called from SelectPatient and before SelectPatient is called from
        /// FormClosed, so each path runs only once whichever one starts.
        /// </summary>
        private bool _closing = false;
        private IContainer components = null;

        #region Initialization

        /// <summary>
        /// Makes the embedded grid read-only, full-row and multi-select with no row headers, wires
        /// the grid and filter events, and sizes rows and headers from the configured row height.
        /// </summary>
        public PatientDatabaseForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The context menu only opens enabled when exactly one row is selected; see
            // cmsPatient_Opening.
            GetDataGrid.ContextMenuStrip = this.cmsPatient;
            GetDataGrid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            GetDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GetDataGrid.MultiSelect = true;
            GetDataGrid.AllowUserToAddRows = false;
            GetDataGrid.AllowUserToDeleteRows = false;
            GetDataGrid.ReadOnly = true;
            GetDataGrid.AllowUserToOrderColumns = true;
            GetDataGrid.RowHeadersVisible = false;

            GetDataGrid.KeyDown += GetDataGrid_KeyDown;
            GetDataGrid.CellDoubleClick += GetDataGrid_CellDoubleClick;
            GetDataGrid.ColumnHeaderMouseClick += GetDataGrid_ColumnHeaderMouseClick;
            // CellMouseClick makes the clicked cell the current cell, which moves CurrentRow along
            // with it.
            GetDataGrid.CellMouseClick += GetDataGrid_CellMouseDown;
            GetDataGrid.ColumnWidthChanged += GetDataGrid_ColumnWidthChanged;
            GetDataGrid.BorderStyle = BorderStyle.Fixed3D;
            GetDataGrid.MouseDown += GetDataGrid_MouseDown;
            _fgPatients.AfterFiltersChanged += _fgPatients_AfterFiltersChanged;

            // In tablet mode the stored setting itself is overwritten with 50, so later reads of
            // PatientDatabaseRowHeight, such as the empty-grid header height in LoadGridData, also
            // get 50.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode == true)
                SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight = 50;

            // Rows and column headers get the same DPI-corrected height, so the headers line up
            // with the rows.
            int rowHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight);
            GetDataGrid.RowTemplate.Height = rowHeight;
            GetDataGrid.ColumnHeadersHeight = rowHeight;
        }

        /// <summary>
        /// Wires the tooltip show and hide handlers to each toolbar button; btn_MouseEnter shows
        /// the text that SetLanguage puts into each button's Tag.
        /// </summary>
        void AttachButtonEvents()
        {
            btnNewSearch.MouseEnter += btn_MouseEnter;
            btnNewSearch.MouseLeave += btn_MouseLeave;

            btnReturn.MouseEnter += btn_MouseEnter;
            btnReturn.MouseLeave += btn_MouseLeave;

            btnSetup.MouseEnter += btn_MouseEnter;
            btnSetup.MouseLeave += btn_MouseLeave;

            btnImportPatients.MouseEnter += btn_MouseEnter;
            btnImportPatients.MouseLeave += btn_MouseLeave;

            btnEditPatient.MouseEnter += btn_MouseEnter;
            btnEditPatient.MouseLeave += btn_MouseLeave;

            btnDeletePatient.MouseEnter += btn_MouseEnter;
            btnDeletePatient.MouseLeave += btn_MouseLeave;

            btnDBSync.MouseEnter += btn_MouseEnter;
            btnDBSync.MouseLeave += btn_MouseLeave;

            btnCreatePatient.MouseEnter += btn_MouseEnter;
            btnCreatePatient.MouseLeave += btn_MouseLeave;
        }

        /// <summary>
        /// On a right-click over a cell, only that cell is selected first; with FullRowSelect this
        /// selects its row, so the context menu, which needs exactly one selected row, acts on the
        /// clicked patient.
        /// </summary>
        private void GetDataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = GetDataGrid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    GetDataGrid.ClearSelection();
                    GetDataGrid.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Once the grid is initialised, a width change saves the whole column layout and rebuilds
        /// the filter row so it matches the new widths.
        /// </summary>
        void GetDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_initialized)
            {
                UpdatePatientDatabaseFields();
                _fgPatients.RefreshFilters();
            }
        }

        /// <summary>
        /// Copies each grid column's layout into the PatientDatabaseField of the same name and then
        /// saves all fields through SetupManager; columns with no such field are skipped.
        /// </summary>
        private void UpdatePatientDatabaseFields()
        {
            PatientDatabaseField field;

            foreach (DataGridViewColumn column in GetDataGrid.Columns)
            {
                field = SetupManager.GetInstance.PatientDatabaseFields[column.Name] as PatientDatabaseField;
                if (field != null)
                {
                    if (column.Visible)
                    {
                        field.SortOrder = column.DisplayIndex;
                        // The width is stored DPI-neutral; LoadGridData scales it back through
                        // DPICorrectedWidth, so the stored value does not depend on the screen the
                        // layout was saved on.
                        field.Width = (int)Math.Round((double)GeneralHelper.GetInstance.GetDPINeutralVal(column.Width));
                    }
                    else
                    {
                        // A hidden column gets ten times its index and keeps its stored width. For
                        // example index 3 gives 30, which LoadGridData ignores as a DisplayIndex
                        // whenever the grid has 30 columns or fewer.
                        field.SortOrder = column.Index * 10;
                    }
                }

            }
            SetupManager.GetInstance.UpdatePatientDatabaseFields();
        }

        /// <summary>
        /// A header click sorts the grid, so the current filters are saved and the tested-today
        /// colours are applied again to the rows.
        /// </summary>
        private void GetDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SaveFilter();
            ColorTestedTodayRows();
        }

        /// <summary>
        /// RowIndex is -1 for a header double-click; that case re-runs LayoutGrid instead of
        /// picking a patient.
        /// </summary>
        private void GetDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                SelectPatient();
            else
                LayoutGrid();
        }

        /// <summary>
        /// Enter picks the patient in the first selected row, the same as a double-click.
        /// </summary>
        void GetDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectPatient();
        }

        /// <summary>
        /// Loads the full patient table into SessionManager.Patients and binds its DefaultView;
        /// Load calls this before LoadGridData because LoadGridData works through the grid's bound
        /// columns.
        /// </summary>
        public void SetDataSource()
        {
            SessionManager.GetInstance.Patients = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatients();
            _fgPatients.DataSource = SessionManager.GetInstance.Patients.DefaultView;
        }

        /// <summary>
        /// Each column with a PatientDatabaseField is shown only when that field is enabled, taking
        /// its header text, width and position from the field. Other columns are shown only when an
        /// enabled custom field has the same name. Measurement-date columns and the starting sort
        /// follow the advanced settings, and _initialized is set last.
        /// </summary>
        public void LoadGridData()
        {
            ArrayList CustomSortedFields = SetupManager.GetInstance.GetSortedPatientDatabaseList();
            CustomField customField;
            PatientDatabaseField field;
            int i;
            PatientDatabaseField comparedField;

            foreach (DataGridViewColumn column in GetDataGrid.Columns)
            {
                // Looked up for every column but only used when no PatientDatabaseField has the
                // column's name.
                customField = SetupManager.GetInstance.CustomFields.GetCustomField(column.Name);
                if (SetupManager.GetInstance.PatientDatabaseFields[column.Name] != null)
                {
                    field = SetupManager.GetInstance.PatientDatabaseFields[column.Name] as PatientDatabaseField;
                    if (field.Enabled)
                    {
                        column.Visible = true;
                        column.HeaderText = field.ColumnHeaderText;
                        column.Width = field.DPICorrectedWidth;
                        // The sorted list is searched by column name, and a SortOrder is used only
                        // when it is below the column count, because a DataGridView rejects a
                        // DisplayIndex outside 0..Count-1.
                        for (i = 0; i < CustomSortedFields.Count; i++)
                        {
                            comparedField = CustomSortedFields[i] as PatientDatabaseField;
                            if (comparedField.ColumnName.Equals(field.ColumnName) &&
                                comparedField.SortOrder < GetDataGrid.Columns.Count)
                                column.DisplayIndex = comparedField.SortOrder;
                        }
                    }
                    else
                        column.Visible = false;
                }
                else
                {
                    if (customField != null && customField.Enabled)
                        column.Visible = true;
                    else
                        column.Visible = false;
                }
                // With advanced filters off, every column is typed as string, so the factory's
                // default text filter is used for all of them.
                if (false == SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters)
                    column.ValueType = typeof(string);
            }

            // The two last-measurement date columns are shown with a fixed width of 150 that is
            // not DPI-corrected, and their headers are made from two language items.
            if (SetupManager.GetInstance.AdvancedSettings.DisplayMeasurementDataInPatientDatabase)
            {
                GetDataGrid.Columns["lastAudiogramDateTime"].Visible = true;
                GetDataGrid.Columns["lastAudiogramDateTime"].HeaderText = LanguageManager.GetInstance.GetItem(661) + " " + LanguageManager.GetInstance.GetItem(228);
                GetDataGrid.Columns["lastAudiogramDateTime"].Width = 150;
                GetDataGrid.Columns["lastTympanogramDateTime"].Visible = true;
                GetDataGrid.Columns["lastTympanogramDateTime"].HeaderText = LanguageManager.GetInstance.GetItem(661) + " " + LanguageManager.GetInstance.GetItem(229);
                GetDataGrid.Columns["lastTympanogramDateTime"].Width = 150;
            }
            // With advanced filters on, the two date columns are typed DateTime before
            // RefreshFilters rebuilds the filters, so those columns can get date filters.
            if (SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters)
            {
                GetDataGrid.Columns["lastAudiogramDateTime"].ValueType = typeof(DateTime);
                GetDataGrid.Columns["lastTympanogramDateTime"].ValueType = typeof(DateTime);
                _fgPatients.RefreshFilters();
            }
            // The list starts sorted newest-first by the configured test type. Any TestType other
            // than "AUDIOGRAM", compared without case, is handled as tympanogram, and the other
            // date column is hidden.
            if (SetupManager.GetInstance.AdvancedSettings.DisplayMeasurementDataInPatientDatabase)
            {
                if (SetupManager.GetInstance.AdvancedSettings.TestType.ToUpperInvariant() == "AUDIOGRAM")
                {
                    GetDataGrid.Sort(GetDataGrid.Columns["lastAudiogramDateTime"], ListSortDirection.Descending);
                    GetDataGrid.Columns["lastTympanogramDateTime"].Visible = false;
                }
                else
                {
                    GetDataGrid.Sort(GetDataGrid.Columns["lastTympanogramDateTime"], ListSortDirection.Descending);
                    GetDataGrid.Columns["lastAudiogramDateTime"].Visible = false;

                }
            }

            // The header matches the first row's height; with an empty grid the configured height,
            // DPI-corrected, is used instead.
            if (GetDataGrid.Rows.Count > 0)
                GetDataGrid.ColumnHeadersHeight = GetDataGrid.Rows[0].Height;
            else
                GetDataGrid.ColumnHeadersHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight);

            // Set only after all the widths above have been applied, so ColumnWidthChanged ignored
            // the widths coming from the settings.
            _initialized = true;
        }

        /// <summary>
        /// Button captions go into Tag and are shown as tooltips by btn_MouseEnter; menu items, the
        /// filter caption and the form title get Text. Some language items are shared, such as
        /// search, import and setup for both the button and the menu item.
        /// </summary>
        public void SetLanguage()
        {
            btnNewSearch.Tag = LanguageManager.GetInstance.GetItem(50);
            btnCreatePatient.Tag = LanguageManager.GetInstance.GetItem(51);
            btnEditPatient.Tag = LanguageManager.GetInstance.GetItem(52);
            btnDeletePatient.Tag = LanguageManager.GetInstance.GetItem(53);
            btnSetup.Tag = LanguageManager.GetInstance.GetItem(65);
            btnDBSync.Tag = LanguageManager.GetInstance.GetItem(55);
            btnImportPatients.Tag = LanguageManager.GetInstance.GetItem(56);
            btnReturn.Tag = LanguageManager.GetInstance.GetItem(68);

            miPatient.Text = LanguageManager.GetInstance.GetItem(57);

            miSubSearch.Text = LanguageManager.GetInstance.GetItem(50);
            miSubCreate.Text = LanguageManager.GetInstance.GetItem(59);
            miSubEdit.Text = LanguageManager.GetInstance.GetItem(60);
            miSubDelete.Text = LanguageManager.GetInstance.GetItem(61);
            miSubSelect.Text = LanguageManager.GetInstance.GetItem(63);

            miTools.Text = LanguageManager.GetInstance.GetItem(64);

            miSubImportPatients.Text = LanguageManager.GetInstance.GetItem(56);
            miSubSyncDatabase.Text = LanguageManager.GetInstance.GetItem(66);
            miSubDatabaseSetup.Text = LanguageManager.GetInstance.GetItem(65);

            _fgPatients.FilterText = LanguageManager.GetInstance.GetItem(69);

            tsmDeletePatient.Text = LanguageManager.GetInstance.GetItem(61);
            tsmEditPatient.Text = LanguageManager.GetInstance.GetItem(60);
            tsmSelectPatient.Text = LanguageManager.GetInstance.GetItem(63);

            Text = LanguageManager.GetInstance.GetItem(49);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Edits only the first selected row. The patient is read fresh from the database by its
        /// recID, and the row index is passed to PatientDataForm; with no selection a warning box
        /// is shown.
        /// </summary>
        private void EditPatient()
        {
            if (GetDataGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = GetDataGrid.SelectedRows[0];
                PatientDataForm form = new PatientDataForm(this, FormBehaviour.Edit, row.Index);
                // The grid's recID cell text is converted to an int and used as the key for the
                // gateway lookup.
                Patient patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(GeneralHelper.GetInstance.ConvertFromStringToInt(row.Cells["recID"].Value.ToString()));
                form.Patient = patient;
                form.ShowDialog();
            }
            else
            {
                FlexibleMessageBox msgBox = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(262), LanguageManager.GetInstance.GetItem(263), FlexibleMessageBoxIcon.Warning, MessageBoxDisplayTypes.OK);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// -1 is passed as the row index because a new patient has no grid row yet.
        /// </summary>
        private void CreatePatient()
        {
            PatientDataForm form = new PatientDataForm(this, FormBehaviour.Create, -1);
            form.ShowDialog();
        }

        /// <summary>
        /// Empties every filter text, puts focus on the filter at position 1 in the filter list,
        /// and moves the selection to the first row.
        /// </summary>
        private void NewSearch()
        {
            foreach (IGridFilter filter in _fgPatients.GetGridFilters())
                filter.FilterControl.Text = "";

            _fgPatients.GetGridFilters()[1].FilterControl.Focus();

            // refresh selected row
            if (GetDataGrid.Rows.Count > 0)
            {
                // The current row is unselected first, because with MultiSelect on it would
                // otherwise stay selected next to row 0.
                GetDataGrid.CurrentRow.Selected = false;
                GetDataGrid.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Makes the first selected row the session's current patient and closes the form. Before
        /// closing it saves the filters, sets the form title, reloads every audiogram and
        /// tympanogram of that patient into SessionManager and hands the patient to MainForm's left
        /// control. With no selection it clears the left control and disables the right one
        /// instead.
        /// </summary>
        private void SelectPatient()
        {
            // Wait cursor for the database reads below; it is reset to the default before the form
            // closes.
            Cursor.Current = Cursors.WaitCursor;

            if (GetDataGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = GetDataGrid.SelectedRows[0];
                Patient patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(GeneralHelper.GetInstance.ConvertFromStringToInt(row.Cells["recID"].Value.ToString()));

                // If the lookup returns null nothing is loaded here, but the form still updates
                // MainForm's size and closes below.
                if (patient != null)
                {
                    SessionManager.GetInstance.CurrentPatient = patient;

                    #region Save grid filter settings

                    // Saved here so SetFilter can put the same filter texts back the next time the
                    // form is laid out.
                    SaveFilter();

                    #endregion


                    // HideSensitiveInfoInReport selects the masked title formatter instead of the
                    // full patient name.
                    if (UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport)
                    {
                        Text = Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(SessionManager.GetInstance.CurrentPatient);
                    }
                    else
                    {
                        Text = Patient.GetFormattedPatientNameStringForFormTitle(SessionManager.GetInstance.CurrentPatient);
                    }
                    #region Preload audiogram and tympanogram objects

                    // Both tables are read before the session collections are cleared, and their
                    // row counts size the progress bar.
                    DataTable audiogramsTable = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(patient.RecID);
                    DataTable tympanogramsTable = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(patient.RecID);

                    // Cleared first so the session only holds the measurements of the newly chosen
                    // patient, each keyed by its row's ID text.
                    SessionManager.GetInstance.PatientAudiograms.Clear();
                    SessionManager.GetInstance.PatientTympanograms.Clear();

                    // Range starts at 1 and ends at the total count. For example 3 audiograms and
                    // 2 tympanograms give Maximum 5, and the five steps from 1 stop at 5. With no
                    // measurements, Maximum 0 is below Minimum, so WinForms lowers Minimum to 0.
                    _pbStatus.Minimum = 1;
                    _pbStatus.Value = 1;
                    _pbStatus.Maximum = audiogramsTable.Rows.Count + tympanogramsTable.Rows.Count;
                    _pbStatus.Step = 1;

                    #region Preload audiograms

                    // Measurement contents are logged only when logging and BLOB logging are both
                    // on.
                    if (LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog)
                        LogManager.GetInstance.AppendLineToLog("Outputting measurement data...");

                    // Each row is mapped to an AudioSession by the gateway and stored under its ID
                    // text.
                    foreach (DataRow audiogramRow in audiogramsTable.Rows)
                    {
                        _pbStatus.PerformStep();

                        AudioSession audioSession = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(audiogramRow);
                        SessionManager.GetInstance.PatientAudiograms.Add(audiogramRow["ID"].ToString(), audioSession);

                        if (LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog)
                            LogManager.GetInstance.LogAudioSession(audioSession);
                    }

                    #endregion

                    #region Preload tympanograms

                    // Tympanogram rows are mapped by their gateway and keyed the same way as
                    // audiograms.
                    foreach (DataRow tympanogramRow in tympanogramsTable.Rows)
                    {
                        _pbStatus.PerformStep();

                        SessionManager.GetInstance.PatientTympanograms.Add(tympanogramRow["ID"].ToString(), PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(tympanogramRow));
                    }

                    if (LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog)
                        LogManager.GetInstance.AppendLineToLog("Finished outputting measurement data.");

                    #endregion

                    #endregion

                    // The main window's left panel gets the chosen patient, then updates its
                    // instrument controls.
                    MainForm.GetInstance.LeftControl.SetPatientData(patient, false);
                    MainForm.GetInstance.LeftControl.HandleValidInstruments();
                }
            }
            else
            {
                // No selection means no current patient, so both side panels of the main window
                // are reset.
                MainForm.GetInstance.LeftControl.ClearControl();
                MainForm.GetInstance.RightControl.DisableRightControl();
            }
            // Runs in both branches, so the main window relayouts after every selection attempt.
            MainForm.GetInstance.UpdateSize();

            Cursor.Current = Cursors.Default;

            // Reached from FormClosed, _closing is already true, so Close is not called a second
            // time.
            if (!_closing)
            {
                _closing = true;
                Close();
            }
        }

        /// <summary>
        /// Deletion only happens in confirmation_BtnOneClicked, which is subscribed to the first
        /// button of the yes/no box; no handler is attached to the second button here.
        /// </summary>
        private void DeletePatient()
        {
            if (GetDataGrid.SelectedRows.Count > 0)
            {
                FlexibleMessageBox msgBox = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
                msgBox.HeaderText = LanguageManager.GetInstance.GetItem(82);
                msgBox.MessageText = LanguageManager.GetInstance.GetItem(5);
                msgBox.Icon = FlexibleMessageBoxIcon.Question;
                msgBox.BtnOneText = LanguageManager.GetInstance.GetItem(83);
                msgBox.BtnTwoText = LanguageManager.GetInstance.GetItem(84);
                msgBox.BtnOneClicked += confirmation_BtnOneClicked;
                msgBox.ShowDialog();
            }
            else
            {
                FlexibleMessageBox msgBox = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(264), LanguageManager.GetInstance.GetItem(263), FlexibleMessageBoxIcon.Warning, MessageBoxDisplayTypes.OK);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Modal synchronisation dialog, centred over this form.
        /// </summary>
        private void SyncronizeDatabases()
        {
            SyncronizeDatabaseForm form = new SyncronizeDatabaseForm(this);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        /// <summary>
        /// Rebuilds RememberSearchFilter as a map from column name to filter text, taking only
        /// columns whose filter HasFilter, so empty filters are not remembered.
        /// </summary>
        private void SaveFilter()
        {
            // Cleared first so filters emptied since the last save are not restored later.
            SessionManager.GetInstance.RememberSearchFilter.Clear();
            IGridFilter filter;

            foreach (DataGridViewColumn column in GetDataGrid.Columns)
            {
                filter = _fgPatients.GetGridFilters().GetByDataPropertyName(column.Name);

                if (filter != null && filter.HasFilter)
                {
                    SessionManager.GetInstance.RememberSearchFilter.Add(column.Name, filter.FilterControl.Text);
                }
            }
        }

        /// <summary>
        /// Puts the remembered filters back, shows the row count, colours the rows, turns on the
        /// between operator of every date filter, and then runs the filters-changed handler
        /// directly so the count and colours match the filtered rows.
        /// </summary>
        public void LayoutGrid()
        {
            // Set the text in the filter controls.
            SetFilter();

            // set the displayed number of patients
            tslNumberOfPatients.Text = GetDataGrid.Rows.Count + " " + LanguageManager.GetInstance.GetItem(618);

            // color rows in database respective to last test
            ColorTestedTodayRows();

            // show the in-between operator on all date filters
            foreach (IGridFilter gridFilter in _fgPatients.GetGridFilters())
            {
                // Only DateGridFilter instances get the between operator; text filters are left as
                // they are.
                if (gridFilter is DateGridFilter)
                {
                    ((DateGridFilter)gridFilter).ShowInBetweenOperator = true;
                }
            }

            // Called directly because setting the filter texts above may not raise
            // AfterFiltersChanged for this final update.
            _fgPatients_AfterFiltersChanged(this, new EventArgs());
        }
        /// <summary>
        /// Puts remembered texts back into the filter controls; remembered columns that now have no
        /// filter are skipped.
        /// </summary>
        public void SetFilter()
        {
            IGridFilter filter;
            foreach (Object column in SessionManager.GetInstance.RememberSearchFilter.Keys)
            {
                filter = _fgPatients.GetGridFilters().GetByDataPropertyName(column.ToString());
                if (filter != null)
                    filter.FilterControl.Text = SessionManager.GetInstance.RememberSearchFilter[column].ToString();
            }
        }

        /// <summary>
        /// Paints a row in the TestedToday colour when its last measurement date parts equal
        /// today's local day, month and year. Rows that do not match keep the back colour they
        /// already have.
        /// </summary>
        public void ColorTestedTodayRows()
        {
            foreach (DataGridViewRow row in GetDataGrid.Rows)
            {
                // The tympanogram date is checked only when one of the audiogram date parts is
                // empty. For example a row with an audiogram yesterday and a tympanogram today is
                // not coloured, because the audiogram branch is taken and fails.
                if (row.Cells["lastAudiogramDay"].Value.ToString() != "" && row.Cells["lastAudiogramMonth"].Value.ToString() != "" && row.Cells["lastAudiogramYear"].Value.ToString() != "")
                {
                    // Each date part is converted to int and compared with DateTime.Now, so the
                    // date is in the machine's local time.
                    if (Convert.ToInt32(row.Cells["lastAudiogramDay"].Value) == DateTime.Now.Day && Convert.ToInt32(row.Cells["lastAudiogramMonth"].Value) == DateTime.Now.Month && Convert.ToInt32(row.Cells["lastAudiogramYear"].Value) == DateTime.Now.Year)
                        row.DefaultCellStyle.BackColor = SetupManager.GetInstance.TestedToday;
                }
                else if (row.Cells["lastTympanogramDay"].Value.ToString() != "" && row.Cells["lastTympanogramMonth"].Value.ToString() != "" && row.Cells["lastTympanogramYear"].Value.ToString() != "")
                {
                    if (Convert.ToInt32(row.Cells["lastTympanogramDay"].Value) == DateTime.Now.Day && Convert.ToInt32(row.Cells["lastTympanogramMonth"].Value) == DateTime.Now.Month && Convert.ToInt32(row.Cells["lastTympanogramYear"].Value) == DateTime.Now.Year)
                        row.DefaultCellStyle.BackColor = SetupManager.GetInstance.TestedToday;
                }
            }
        }

        /// <summary>
        /// Resizes each toolbar image to 55 by 55 units scaled for DPI with bicubic interpolation.
        /// Load calls it after the new-look images are assigned, so those images get resized too.
        /// </summary>
        void ScaleButtonImages()
        {
            int iWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(55);
            int iHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(55);
            Size imageSize = new Size(iWidth, iHeight);

            btnNewSearch.Image = GeneralHelper.GetInstance.ResizeImage(btnNewSearch.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnCreatePatient.Image = GeneralHelper.GetInstance.ResizeImage(btnCreatePatient.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnEditPatient.Image = GeneralHelper.GetInstance.ResizeImage(btnEditPatient.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnDeletePatient.Image = GeneralHelper.GetInstance.ResizeImage(btnDeletePatient.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnSetup.Image = GeneralHelper.GetInstance.ResizeImage(btnSetup.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnDBSync.Image = GeneralHelper.GetInstance.ResizeImage(btnDBSync.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnImportPatients.Image = GeneralHelper.GetInstance.ResizeImage(btnImportPatients.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
            btnReturn.Image = GeneralHelper.GetInstance.ResizeImage(btnReturn.Image, imageSize, true, InterpolationMode.HighQualityBicubic);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the filter grid itself to other forms.
        /// </summary>
        public FilterableDataGrid GetFilterGrid
        {
            get
            {
                return _fgPatients;
            }
        }

        /// <summary>
        /// The DataGridView inside the filter grid; this form configures and reads it only through
        /// this property.
        /// </summary>
        public DataGridView GetDataGrid
        {
            get
            {
                return _fgPatients.EmbeddedDataGridView;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The new GUI look hides the menu bar and swaps in flat, borderless toolbar buttons with
        /// other icons. Then the data is bound before the columns are configured, images are scaled
        /// and the language text is applied.
        /// </summary>
        private void PatientDatabaseForm_Load(object sender, EventArgs e)
        {
            if (MainForm.GetInstance.NewGuiLook)
            {
                menuStrip1.Visible = false;

                btnNewSearch.Image = Resources.Icon_search;
                btnCreatePatient.Image = Resources.person_add;
                btnDeletePatient.Image = Resources.Icon_person_slash;
                btnEditPatient.Image = Resources.person_gear;
                btnSetup.Image = Resources.Icon_Tools;
                btnDBSync.Image = Resources.Icon_arrow_repeat;
                btnImportPatients.Image = Resources.Icon_arrow_left_right;
                btnReturn.Image = Resources.Icon_play_au_ty;

                btnNewSearch.FlatStyle = FlatStyle.Flat;
                btnNewSearch.FlatAppearance.BorderSize = 0;

                btnCreatePatient.FlatStyle = FlatStyle.Flat;
                btnCreatePatient.FlatAppearance.BorderSize = 0;

                btnDeletePatient.FlatStyle = FlatStyle.Flat;
                btnDeletePatient.FlatAppearance.BorderSize = 0;

                btnEditPatient.FlatStyle = FlatStyle.Flat;
                btnEditPatient.FlatAppearance.BorderSize = 0;

                btnSetup.FlatStyle = FlatStyle.Flat;
                btnSetup.FlatAppearance.BorderSize = 0;

                btnDBSync.FlatStyle = FlatStyle.Flat;
                btnDBSync.FlatAppearance.BorderSize = 0;

                btnImportPatients.FlatStyle = FlatStyle.Flat;
                btnImportPatients.FlatAppearance.BorderSize = 0;

                btnReturn.FlatStyle = FlatStyle.Flat;
                btnReturn.FlatAppearance.BorderSize = 0;
            }

            SetDataSource();
            LoadGridData();
            ScaleButtonImages();
            SetLanguage();

            #region Turn off unneeded buttons on MS SQL
            // With an MS SQL backend, database synchronisation is hidden from both the toolbar and
            // the menu.
            if (DBManager.GetInstance.Type == RDBMS.MSSQL)
            {
                //disable sync
                btnDBSync.Visible = false;
                miSubSyncDatabase.Visible = false;
            }
            #endregion
        }


        /// <summary>
        /// The swatch is a child of the form, not of the status strip, so it is moved on each
        /// resize: 5 px to the right of the strip's left edge and a DPI-corrected 30 below its top.
        /// </summary>
        void PatientDatabaseForm_SizeChanged(object sender, EventArgs e)
        {
            double xposItVt = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
            pbTestedToday.Location = new Point(ssStatus.Location.X + 5, ssStatus.Location.Y + (int)xposItVt);
        }

        /// <summary>
        /// Grid layout and filter restore run here, after the form is shown, so they work on the
        /// bound and configured grid; then the status labels are filled and the touch keyboard is
        /// attached to the text filters.
        /// </summary>
        private void PatientDatabaseForm_Shown(object sender, System.EventArgs e)
        {
            LayoutGrid();

            tslConnectedToLabel.Text = LanguageManager.GetInstance.GetItem(664) + ":";
            tslConnectedToValue.Text = DBManager.GetInstance.Datasource;
            pbTestedToday.BackColor = SetupManager.GetInstance.TestedToday;
            tslTestedToday.Text = LanguageManager.GetInstance.GetItem(663);

            // Only filter controls that are TextBoxes are collected for the touch keyboard.
            IList filterTextBoxes = new ArrayList();
            foreach (IGridFilter filter in _fgPatients.GetGridFilters())
                if (filter.FilterControl != null && filter.FilterControl is TextBox)
                    filterTextBoxes.Add(filter.FilterControl);

            SetupManager.GetInstance.AttachTouchKeyboardEvents(filterTextBoxes);
        }
        /// <summary>
        /// Close the currently open menu and return to main screen
        ///</summary>
        private void miSubExit_Click(object sender, System.EventArgs e)
        {
            base.Dispose();
        }

        private void miSubCreate_Click(object sender, System.EventArgs e)
        {
            CreatePatient();
        }

        private void miSubEdit_Click(object sender, System.EventArgs e)
        {
            EditPatient();
        }

        private void miSubSearch_Click(object sender, System.EventArgs e)
        {
            NewSearch();
        }

        /// <summary>
        /// The setup dialog opens only when BlockAudioConsoleSettings is off; otherwise a warning
        /// box is shown.
        /// </summary>
        private void miSubDatabaseSetup_Click(object sender, System.EventArgs e)
        {
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings)
            {
                PatientDatabaseSetup form = new PatientDatabaseSetup(this);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
            }
            else
            {
                MessageBox.Show(this, LanguageManager.GetInstance.GetItem(926), LanguageManager.GetInstance.GetItem(927), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void miSubSyncDatabase_Click(object sender, System.EventArgs e)
        {
            SyncronizeDatabases();
        }

        /// <summary>
        /// Unlike btnImportPatients_Click, this menu path sets neither TotalPatientCount nor
        /// SelectedPatients on the import form.
        /// </summary>
        private void miSubImportPatients_Click(object sender, System.EventArgs e)
        {
            ImportExportDataForm form = new ImportExportDataForm(this);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        /// <summary>
        /// Runs when the first button of the delete confirmation is clicked. The patient is read
        /// again by recID and deleted; only if the delete does not return -1 is the grid row
        /// removed and the grid laid out again. The message box is closed in every case.
        /// </summary>
        private void confirmation_BtnOneClicked(object sender, EventArgs e)
        {
            DataGridViewRow row;
            Patient patient = null;

            if (GetDataGrid.SelectedRows != null)
            {
                if (GetDataGrid.SelectedRows.Count > 0)
                {
                    row = GetDataGrid.SelectedRows[0];
                    patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(GeneralHelper.GetInstance.ConvertFromStringToInt(row.Cells["recID"].Value.ToString()));
                    if (patient != null)
                    {
                        // A return value of -1 counts as a failed delete, and the row stays in the
                        // grid.
                        if (PersistenceManager.GetInstance.GetPatientDBGateway().DeletePatient(patient.RecID) != -1)
                        {
                            GetDataGrid.Rows.Remove(row);
                            LayoutGrid();
                        }
                    }
                }
            }
            // The sender is the confirmation box that raised the event and is closed here, whether
            // or not a row was deleted.
            FlexibleMessageBox senderMsgBox = sender as FlexibleMessageBox;
            senderMsgBox.Close();
        }


        private void btnNewSearch_Click(object sender, System.EventArgs e)
        {
            NewSearch();
        }

        /// <summary>
        /// Focus goes back to the grid after each toolbar action so that Enter can select a patient
        /// straight away.
        /// </summary>
        private void btnCreatePatient_Click(object sender, System.EventArgs e)
        {
            CreatePatient();
            GetDataGrid.Focus();
        }

        private void btnEditPatient_Click(object sender, System.EventArgs e)
        {
            EditPatient();
            GetDataGrid.Focus();
        }

        private void btnDeletePatient_Click(object sender, System.EventArgs e)
        {
            DeletePatient();
            GetDataGrid.Focus();
        }

        private void btnSetup_Click(object sender, System.EventArgs e)
        {
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings)
            {
                PatientDatabaseSetup form = new PatientDatabaseSetup(this);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
                GetDataGrid.Focus();
            }
            else
            {
                MessageBox.Show(this, LanguageManager.GetInstance.GetItem(926), LanguageManager.GetInstance.GetItem(927), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDBSync_Click(object sender, System.EventArgs e)
        {
            SyncronizeDatabases();
            GetDataGrid.Focus();
        }

        private void miSubDelete_Click(object sender, System.EventArgs e)
        {
            DeletePatient();
            GetDataGrid.Focus();
        }

        /// <summary>
        /// Returning to the main window means selecting the highlighted patient and closing.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            SelectPatient();
        }

        private void selectPatientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectPatient();
        }

        /// <summary>
        /// The import form gets the total row count and the current selection, so it can work on
        /// the selected patients.
        /// </summary>
        private void btnImportPatients_Click(object sender, EventArgs e)
        {
            ImportExportDataForm form = new ImportExportDataForm(this);
            form.StartPosition = FormStartPosition.CenterParent;
            form.TotalPatientCount = GetDataGrid.Rows.Count;
            form.SelectedPatients = GetDataGrid.SelectedRows;
            form.ShowDialog();
            GetDataGrid.Focus();
        }

        #endregion

        private void tsmEditPatient_Click(object sender, EventArgs e)
        {
            EditPatient();
            GetDataGrid.Focus();
        }

        private void tsmDeletePatient_Click(object sender, EventArgs e)
        {
            DeletePatient();
            GetDataGrid.Focus();
        }

        private void tsmSelectPatient_Click(object sender, EventArgs e)
        {
            SelectPatient();
        }

        /// <summary>
        /// Both indexes must be non-negative, so header clicks do not move the current cell.
        /// </summary>
        private void GetDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                GetDataGrid.CurrentCell = GetDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
        }

        private void PatientDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// With MultiSelect on, Select, Edit and Delete would only act on the first selected row,
        /// so the menu is enabled only when exactly one row is selected.
        /// </summary>
        private void cmsPatient_Opening(object sender, CancelEventArgs e)
        {
            cmsPatient.Enabled = GetDataGrid.SelectedRows.Count == 1;
        }

        /// <summary>
        /// The tooltip text is the button's Tag, which SetLanguage fills.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            ttGeneral.SetToolTip(btn, btn.Tag.ToString());
            ttGeneral.Active = true;
        }

        /// <summary>
        /// The tooltip is switched off rather than removed; btn_MouseEnter turns it on again with
        /// the next button's text.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            ttGeneral.Active = false;
        }

        /// <summary>
        /// Runs after any filter change and from LayoutGrid: colours the rows again, shows the
        /// number of rows left after filtering, and redraws the date filter controls.
        /// </summary>
        void _fgPatients_AfterFiltersChanged(object sender, EventArgs e)
        {
            ColorTestedTodayRows();
            tslNumberOfPatients.Text = GetDataGrid.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem(618);

            // The date filters are found by type, using the DateGridFilter type looked up from its
            // full name.
            foreach (DateGridFilter gridFilter in _fgPatients.GetGridFilters().FilterByGridFilterType(Type.GetType("AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters.DateGridFilter"), true))
            {
                gridFilter.FilterControl.Refresh();
            }

        }

        /// <summary>
        /// When advanced filters are on, entering the grid turns on the between operator for the
        /// birth date and last-measurement date filters and redraws them; names with no filter are
        /// skipped.
        /// </summary>
        private void _fgPatients_Enter(object sender, EventArgs e)
        {
            if(SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters)
            {
                IGridFilter filter=_fgPatients.GetGridFilters().GetByDataPropertyName("birthDate");
                DateGridFilter date;
                if (filter != null)
                {
                    date = (object)filter as DateGridFilter;
                    date.ShowInBetweenOperator = true;
                    filter.FilterControl.Refresh();
                }
                filter = _fgPatients.GetGridFilters().GetByDataPropertyName("lastAudiogramDate");
                if (filter != null)
                {
                    date = (object)filter as DateGridFilter;
                    date.ShowInBetweenOperator = true;
                    filter.FilterControl.Refresh();
                }
                filter = _fgPatients.GetGridFilters().GetByDataPropertyName("lastTympanogramDate");
                if (filter != null)
                {
                    date = (object)filter as DateGridFilter;
                    date.ShowInBetweenOperator = true;
                    filter.FilterControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Closing by any other route, such as the title bar, still selects the highlighted
        /// patient. _closing is set first so SelectPatient does not call Close again.
        /// </summary>
        private void PatientDatabaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_closing)
            {
                _closing = true;
                SelectPatient();
            }
        }

        /// <summary>
        /// Disposes the designer components container, which holds the context menu and the
        /// tooltip, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls: a menu bar, and a three-row table with an 80 px toolbar row, the
        /// filter grid filling the middle, and a 25 px status strip. The tested-today swatch sits
        /// directly on the form, and button, menu and form events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DefaultGridFilterFactory defaultGridFilterFactory1 = new DefaultGridFilterFactory();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PatientDatabaseForm));
            this.menuStrip1 = new MenuStrip();
            this.miPatient = new ToolStripMenuItem();
            this.miSubSearch = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.miSubCreate = new ToolStripMenuItem();
            this.miSubEdit = new ToolStripMenuItem();
            this.miSubDelete = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.miSubSelect = new ToolStripMenuItem();
            this.miTools = new ToolStripMenuItem();
            this.miSubDatabaseSetup = new ToolStripMenuItem();
            this.miSubSyncDatabase = new ToolStripMenuItem();
            this.miSubImportPatients = new ToolStripMenuItem();
            this.cmsPatient = new ContextMenuStrip(this.components);
            this.tsmSelectPatient = new ToolStripMenuItem();
            this.tsmEditPatient = new ToolStripMenuItem();
            this.tsmDeletePatient = new ToolStripMenuItem();
            this.ssStatus = new StatusStrip();
            this.tslTestedToday = new ToolStripStatusLabel();
            this.tslNumberOfPatients = new ToolStripStatusLabel();
            this._pbStatus = new ToolStripProgressBar();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.tslConnectedToLabel = new ToolStripStatusLabel();
            this.tslConnectedToValue = new ToolStripStatusLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.btnNewSearch = new Button();
            this.btnCreatePatient = new Button();
            this.btnReturn = new Button();
            this.btnEditPatient = new Button();
            this.btnDeletePatient = new Button();
            this.btnImportPatients = new Button();
            this.btnSetup = new Button();
            this.btnDBSync = new Button();
            this.ttGeneral = new ToolTip(this.components);
            this.pbTestedToday = new PictureBox();
            this._fgPatients = new FilterableDataGrid();
            this.menuStrip1.SuspendLayout();
            this.cmsPatient.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbTestedToday)).BeginInit();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.ImageScalingSize = new Size(24, 24);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.miPatient,
            this.miTools});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1093, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            //
            // miPatient
            //
            this.miPatient.DropDownItems.AddRange(new ToolStripItem[] {
            this.miSubSearch,
            this.toolStripSeparator3,
            this.miSubCreate,
            this.miSubEdit,
            this.miSubDelete,
            this.toolStripSeparator2,
            this.miSubSelect});
            this.miPatient.Name = "miPatient";
            this.miPatient.ShortcutKeys = Keys.Alt | Keys.D;
            this.miPatient.Size = new Size(56, 20);
            this.miPatient.Text = "Patient";
            //
            // miSubSearch
            //
            this.miSubSearch.Name = "miSubSearch";
            this.miSubSearch.ShortcutKeys = Keys.Alt | Keys.S;
            this.miSubSearch.Size = new Size(182, 22);
            this.miSubSearch.Text = "Search";
            this.miSubSearch.Click += new EventHandler(this.miSubSearch_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(179, 6);
            //
            // miSubCreate
            //
            this.miSubCreate.Name = "miSubCreate";
            this.miSubCreate.ShortcutKeys = Keys.Alt | Keys.C;
            this.miSubCreate.Size = new Size(182, 22);
            this.miSubCreate.Text = "Create";
            this.miSubCreate.Click += new EventHandler(this.miSubCreate_Click);
            //
            // miSubEdit
            //
            this.miSubEdit.Name = "miSubEdit";
            this.miSubEdit.ShortcutKeys = Keys.Alt | Keys.E;
            this.miSubEdit.Size = new Size(182, 22);
            this.miSubEdit.Text = "Edit";
            this.miSubEdit.Click += new EventHandler(this.miSubEdit_Click);
            //
            // miSubDelete
            //
            this.miSubDelete.Name = "miSubDelete";
            this.miSubDelete.ShortcutKeys = Keys.Alt | Keys.D;
            this.miSubDelete.Size = new Size(182, 22);
            this.miSubDelete.Text = "Delete";
            this.miSubDelete.Click += new EventHandler(this.miSubDelete_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(179, 6);
            //
            // miSubSelect
            //
            this.miSubSelect.Name = "miSubSelect";
            this.miSubSelect.ShortcutKeys = Keys.Alt | Keys.R;
            this.miSubSelect.Size = new Size(182, 22);
            this.miSubSelect.Text = "Select Patient";
            this.miSubSelect.ToolTipText = "Select Patient and Return to AudioConsole";
            this.miSubSelect.Click += new EventHandler(this.selectPatientToolStripMenuItem_Click);
            //
            // miTools
            //
            this.miTools.DropDownItems.AddRange(new ToolStripItem[] {
            this.miSubDatabaseSetup,
            this.miSubSyncDatabase,
            this.miSubImportPatients});
            this.miTools.Name = "miTools";
            this.miTools.Size = new Size(46, 20);
            this.miTools.Text = "Tools";
            //
            // miSubDatabaseSetup
            //
            this.miSubDatabaseSetup.Name = "miSubDatabaseSetup";
            this.miSubDatabaseSetup.ShortcutKeys = Keys.Alt | Keys.P;
            this.miSubDatabaseSetup.Size = new Size(192, 22);
            this.miSubDatabaseSetup.Text = "Database Setup";
            this.miSubDatabaseSetup.Click += new EventHandler(this.miSubDatabaseSetup_Click);
            //
            // miSubSyncDatabase
            //
            this.miSubSyncDatabase.Name = "miSubSyncDatabase";
            this.miSubSyncDatabase.Size = new Size(192, 22);
            this.miSubSyncDatabase.Text = "Syncronize Databases";
            this.miSubSyncDatabase.Click += new EventHandler(this.miSubSyncDatabase_Click);
            //
            // miSubImportPatients
            //
            this.miSubImportPatients.Name = "miSubImportPatients";
            this.miSubImportPatients.Size = new Size(192, 22);
            this.miSubImportPatients.Text = "Import Patients";
            this.miSubImportPatients.Click += new EventHandler(this.miSubImportPatients_Click);
            //
            // cmsPatient
            //
            this.cmsPatient.ImageScalingSize = new Size(24, 24);
            this.cmsPatient.Items.AddRange(new ToolStripItem[] {
            this.tsmSelectPatient,
            this.tsmEditPatient,
            this.tsmDeletePatient});
            this.cmsPatient.Name = "cmsPatient";
            this.cmsPatient.Size = new Size(108, 70);
            this.cmsPatient.Opening += new CancelEventHandler(this.cmsPatient_Opening);
            //
            // tsmSelectPatient
            //
            this.tsmSelectPatient.Name = "tsmSelectPatient";
            this.tsmSelectPatient.Size = new Size(107, 22);
            this.tsmSelectPatient.Text = "Select";
            this.tsmSelectPatient.Click += new EventHandler(this.tsmSelectPatient_Click);
            //
            // tsmEditPatient
            //
            this.tsmEditPatient.Name = "tsmEditPatient";
            this.tsmEditPatient.Size = new Size(107, 22);
            this.tsmEditPatient.Text = "Edit";
            this.tsmEditPatient.Click += new EventHandler(this.tsmEditPatient_Click);
            //
            // tsmDeletePatient
            //
            this.tsmDeletePatient.Name = "tsmDeletePatient";
            this.tsmDeletePatient.Size = new Size(107, 22);
            this.tsmDeletePatient.Text = "Delete";
            this.tsmDeletePatient.Click += new EventHandler(this.tsmDeletePatient_Click);
            //
            // ssStatus
            //
            this.ssStatus.AutoSize = false;
            this.ssStatus.Dock = DockStyle.Fill;
            this.ssStatus.ImageScalingSize = new Size(24, 24);
            this.ssStatus.Items.AddRange(new ToolStripItem[] {
            this.tslTestedToday,
            this.tslNumberOfPatients,
            this._pbStatus,
            this.toolStripStatusLabel2,
            this.tslConnectedToLabel,
            this.tslConnectedToValue});
            this.ssStatus.Location = new Point(0, 705);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new Size(1093, 25);
            this.ssStatus.TabIndex = 13;
            this.ssStatus.Text = "statusStrip1";
            //
            // tslTestedToday
            //
            this.tslTestedToday.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.tslTestedToday.BorderStyle = Border3DStyle.Etched;
            this.tslTestedToday.Margin = new Padding(15, 3, 0, 2);
            this.tslTestedToday.Name = "tslTestedToday";
            this.tslTestedToday.Padding = new Padding(0, 0, 10, 0);
            this.tslTestedToday.Size = new Size(87, 20);
            this.tslTestedToday.Text = "Tested today";
            //
            // tslNumberOfPatients
            //
            this.tslNumberOfPatients.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.tslNumberOfPatients.BorderStyle = Border3DStyle.Etched;
            this.tslNumberOfPatients.Margin = new Padding(0, 3, 10, 2);
            this.tslNumberOfPatients.Name = "tslNumberOfPatients";
            this.tslNumberOfPatients.Padding = new Padding(0, 0, 15, 0);
            this.tslNumberOfPatients.Size = new Size(95, 20);
            this.tslNumberOfPatients.Text = "1756 Patients";
            //
            // _pbStatus
            //
            this._pbStatus.Name = "_pbStatus";
            this._pbStatus.Size = new Size(100, 19);
            //
            // toolStripStatusLabel2
            //
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(569, 20);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = ContentAlignment.MiddleRight;
            //
            // tslConnectedToLabel
            //
            this.tslConnectedToLabel.Name = "tslConnectedToLabel";
            this.tslConnectedToLabel.Size = new Size(82, 20);
            this.tslConnectedToLabel.Text = "Connected to:";
            //
            // tslConnectedToValue
            //
            this.tslConnectedToValue.Name = "tslConnectedToValue";
            this.tslConnectedToValue.Size = new Size(118, 20);
            this.tslConnectedToValue.Text = "toolStripStatusLabel1";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._fgPatients, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ssStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 24);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new Size(1093, 730);
            this.tableLayoutPanel1.TabIndex = 15;
            //
            // panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnNewSearch);
            this.panel1.Controls.Add(this.btnCreatePatient);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Controls.Add(this.btnEditPatient);
            this.panel1.Controls.Add(this.btnDeletePatient);
            this.panel1.Controls.Add(this.btnImportPatients);
            this.panel1.Controls.Add(this.btnSetup);
            this.panel1.Controls.Add(this.btnDBSync);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1093, 80);
            this.panel1.TabIndex = 3;
            //
            // btnNewSearch
            //
            this.btnNewSearch.BackgroundImageLayout = ImageLayout.None;
            this.btnNewSearch.Image = Resources.search_BW;
            this.btnNewSearch.Location = new Point(0, 3);
            this.btnNewSearch.MaximumSize = new Size(110, 70);
            this.btnNewSearch.MinimumSize = new Size(110, 60);
            this.btnNewSearch.Name = "btnNewSearch";
            this.btnNewSearch.Size = new Size(110, 70);
            this.btnNewSearch.TabIndex = 9;
            this.btnNewSearch.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNewSearch.UseVisualStyleBackColor = true;
            this.btnNewSearch.Click += new EventHandler(this.btnNewSearch_Click);
            this.btnNewSearch.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnNewSearch.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnCreatePatient
            //
            this.btnCreatePatient.BackgroundImageLayout = ImageLayout.None;
            this.btnCreatePatient.FlatAppearance.BorderSize = 0;
            this.btnCreatePatient.Image = Resources.new_client_BW;
            this.btnCreatePatient.Location = new Point(122, 3);
            this.btnCreatePatient.MaximumSize = new Size(110, 70);
            this.btnCreatePatient.MinimumSize = new Size(110, 60);
            this.btnCreatePatient.Name = "btnCreatePatient";
            this.btnCreatePatient.Size = new Size(110, 70);
            this.btnCreatePatient.TabIndex = 4;
            this.btnCreatePatient.TextAlign = ContentAlignment.BottomCenter;
            this.btnCreatePatient.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCreatePatient.UseVisualStyleBackColor = true;
            this.btnCreatePatient.Click += new EventHandler(this.btnCreatePatient_Click);
            this.btnCreatePatient.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnCreatePatient.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnReturn
            //
            this.btnReturn.AutoSize = true;
            this.btnReturn.BackgroundImageLayout = ImageLayout.None;
            this.btnReturn.Image = Resources.go_back;
            this.btnReturn.Location = new Point(808, 3);
            this.btnReturn.MaximumSize = new Size(110, 70);
            this.btnReturn.MinimumSize = new Size(110, 60);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(110, 70);
            this.btnReturn.TabIndex = 11;
            this.btnReturn.TextAlign = ContentAlignment.BottomCenter;
            this.btnReturn.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnReturn.UseMnemonic = false;
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.btnReturn.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnReturn.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnEditPatient
            //
            this.btnEditPatient.AutoSize = true;
            this.btnEditPatient.BackgroundImageLayout = ImageLayout.None;
            this.btnEditPatient.Image = Resources.edit_client_BW;
            this.btnEditPatient.Location = new Point(232, 3);
            this.btnEditPatient.MaximumSize = new Size(110, 70);
            this.btnEditPatient.MinimumSize = new Size(110, 60);
            this.btnEditPatient.Name = "btnEditPatient";
            this.btnEditPatient.Size = new Size(110, 70);
            this.btnEditPatient.TabIndex = 5;
            this.btnEditPatient.TextAlign = ContentAlignment.BottomCenter;
            this.btnEditPatient.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEditPatient.UseVisualStyleBackColor = true;
            this.btnEditPatient.Click += new EventHandler(this.btnEditPatient_Click);
            this.btnEditPatient.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnEditPatient.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnDeletePatient
            //
            this.btnDeletePatient.AutoSize = true;
            this.btnDeletePatient.BackgroundImageLayout = ImageLayout.None;
            this.btnDeletePatient.Image = Resources.remove_client_BW;
            this.btnDeletePatient.Location = new Point(342, 3);
            this.btnDeletePatient.MaximumSize = new Size(110, 70);
            this.btnDeletePatient.MinimumSize = new Size(110, 60);
            this.btnDeletePatient.Name = "btnDeletePatient";
            this.btnDeletePatient.Size = new Size(110, 70);
            this.btnDeletePatient.TabIndex = 6;
            this.btnDeletePatient.TextAlign = ContentAlignment.BottomCenter;
            this.btnDeletePatient.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDeletePatient.UseVisualStyleBackColor = true;
            this.btnDeletePatient.Click += new EventHandler(this.btnDeletePatient_Click);
            this.btnDeletePatient.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnDeletePatient.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnImportPatients
            //
            this.btnImportPatients.AutoSize = true;
            this.btnImportPatients.BackgroundImageLayout = ImageLayout.None;
            this.btnImportPatients.Image = Resources.importExport;
            this.btnImportPatients.Location = new Point(683, 3);
            this.btnImportPatients.MaximumSize = new Size(110, 70);
            this.btnImportPatients.MinimumSize = new Size(110, 60);
            this.btnImportPatients.Name = "btnImportPatients";
            this.btnImportPatients.Size = new Size(110, 70);
            this.btnImportPatients.TabIndex = 10;
            this.btnImportPatients.TextAlign = ContentAlignment.BottomCenter;
            this.btnImportPatients.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnImportPatients.UseVisualStyleBackColor = true;
            this.btnImportPatients.Click += new EventHandler(this.btnImportPatients_Click);
            this.btnImportPatients.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnImportPatients.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnSetup
            //
            this.btnSetup.AutoSize = true;
            this.btnSetup.BackgroundImageLayout = ImageLayout.None;
            this.btnSetup.Image = Resources.settings_BW;
            this.btnSetup.Location = new Point(463, 3);
            this.btnSetup.MaximumSize = new Size(110, 70);
            this.btnSetup.MinimumSize = new Size(110, 60);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new Size(110, 70);
            this.btnSetup.TabIndex = 7;
            this.btnSetup.TextAlign = ContentAlignment.BottomCenter;
            this.btnSetup.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new EventHandler(this.btnSetup_Click);
            this.btnSetup.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnSetup.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // btnDBSync
            //
            this.btnDBSync.AutoSize = true;
            this.btnDBSync.BackgroundImageLayout = ImageLayout.None;
            this.btnDBSync.Image = Resources.sync_BW;
            this.btnDBSync.Location = new Point(573, 3);
            this.btnDBSync.MaximumSize = new Size(110, 70);
            this.btnDBSync.MinimumSize = new Size(110, 60);
            this.btnDBSync.Name = "btnDBSync";
            this.btnDBSync.Size = new Size(110, 70);
            this.btnDBSync.TabIndex = 8;
            this.btnDBSync.TextAlign = ContentAlignment.BottomCenter;
            this.btnDBSync.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDBSync.UseVisualStyleBackColor = true;
            this.btnDBSync.Click += new EventHandler(this.btnDBSync_Click);
            this.btnDBSync.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.btnDBSync.MouseLeave += new EventHandler(this.btn_MouseLeave);
            //
            // pbTestedToday
            //
            this.pbTestedToday.BackColor = Color.FromArgb(128, 255, 128);
            this.pbTestedToday.BorderStyle = BorderStyle.FixedSingle;
            this.pbTestedToday.Location = new Point(6, 772);
            this.pbTestedToday.Name = "pbTestedToday";
            this.pbTestedToday.Size = new Size(14, 14);
            this.pbTestedToday.TabIndex = 14;
            this.pbTestedToday.TabStop = false;
            //
            // _fgPatients
            //
            this._fgPatients.AutoSize = true;
            this._fgPatients.Dock = DockStyle.Fill;
            defaultGridFilterFactory1.CreateDistinctGridFilters = false;
            defaultGridFilterFactory1.DefaultGridFilterType = typeof(TextGridFilter);
            defaultGridFilterFactory1.DefaultShowDateInBetweenOperator = false;
            defaultGridFilterFactory1.DefaultShowNumericInBetweenOperator = false;
            defaultGridFilterFactory1.HandleEnumerationTypes = false;
            defaultGridFilterFactory1.MaximumDistinctValues = 20;
            this._fgPatients.FilterFactory = defaultGridFilterFactory1;
            this._fgPatients.Location = new Point(3, 83);
            this._fgPatients.Name = "_fgPatients";
            this._fgPatients.Size = new Size(1087, 619);
            this._fgPatients.TabIndex = 2;
            this._fgPatients.Enter += new EventHandler(this._fgPatients_Enter);
            //
            // PatientDatabaseForm
            //
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1093, 754);
            this.Controls.Add(this.pbTestedToday);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientDatabaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Patient Database";
            this.FormClosed += new FormClosedEventHandler(this.PatientDatabaseForm_FormClosed);
            this.Load += new EventHandler(this.PatientDatabaseForm_Load);
            this.Shown += new EventHandler(this.PatientDatabaseForm_Shown);
            this.SizeChanged += new EventHandler(this.PatientDatabaseForm_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmsPatient.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pbTestedToday)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
