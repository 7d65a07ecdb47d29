/*
 * Shows a group of audiograms as a grid of patients with left and right thresholds per frequency,
 * averages each column over the rows the user ticks, and draws that average as an audiogram on a
 * separate tab. The caller fills Data with DataRows before the form loads. On Load, LoadButtons
 * builds the frequency toggles, LoadGrid builds the columns and rows, inserts a tick-box column at
 * position 0 and calls CalculateAvgs, and SetLanguage then localises the headers. Ticking a row,
 * toggling a frequency and auto select each edit the grid and re-run CalculateAvgs, which rewrites
 * the last (average) row. The grid, the key-to-index Hashtables and CounterCellIndex are shared by
 * all handlers, and ReportManager reads the form back for printing, export and the average
 * session.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.UserControls;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts;
using System.ComponentModel;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// This class is the GroupAudiogram window 
    /// </summary>
    public class GroupAudiogramForm : Form, IMultiLanguage
    {
        // variables
        private IList                  _data                      = new ArrayList();
        /// <summary>
        /// Maps each data key (ID, firstname, lastname, patientAge, L125..L8000, R125..R8000) to
        /// the column name shown in the grid. The frequency columns of both ears share the same
        /// short label, such as "1K".
        /// </summary>
        private Hashtable              _columnMappings            = new Hashtable();
        /// <summary>
        /// Maps each data key to its position in the 26-column layout before the tick-box column is
        /// inserted: 0-3 for the patient fields, 4-14 for the left ear and 15-25 for the right ear.
        /// After LoadGrid the real grid column is this value plus one, which is why most lookups
        /// add 1.
        /// </summary>
        private Hashtable              _columnIndexes             = new Hashtable();
        /// <summary>
        /// Maps button text such as "1.5K" to the numeric suffix "1500", so a button can be turned
        /// into the keys "L1500" and "R1500".
        /// </summary>
        private Hashtable              _columnTextToDataNameMapping = new Hashtable();
        /// <summary>
        /// Maps button text to the toggle button created in LoadButtons; CalculateAvgs(0) looks
        /// buttons up here by column header text.
        /// </summary>
        private Hashtable              _checkboxControlMapping    = new Hashtable();
        /// <summary>
        /// Maps button text to whether that frequency is shown; AutoSelectValidRows only rejects
        /// rows for missing values in active frequencies.
        /// </summary>
        private Hashtable              _activeFrequencies         = new Hashtable();

        // constants
        private String[] frequenciesText       = { "125", "250", "500", "750", "1K", "1.5K", "2K", "3K", "4K", "6K", "8K" };
        /// <summary>
        /// Parallel to frequenciesText: index i in one array names the same frequency in the other.
        /// Both must keep 11 entries, because the loops pair them by index.
        /// </summary>
        private String[] frequenciesColumnName = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
        private String   _exportFilename       = "";
        /// <summary>
        /// These two colours are applied to unticked rows (background and text). Elsewhere a
        /// Color() value clears them, so the row falls back to the grid's default style.
        /// </summary>
        private Color    lightGray             = ColorTranslator.FromHtml("#FFFFFF");
        private Color    gray                  = ColorTranslator.FromHtml("#C1C1C1");
        /// <summary>
        /// Grid column index of the average-row cell currently highlighted in blue as the other-ear
        /// counterpart of a clicked average cell; -1 means no cell is highlighted.
        /// </summary>
        private int      _counterCellIndex     = -1;
        /// <summary>
        /// Tracks whether auto select is applied, so each toggle either applies it or restores all
        /// rows.
        /// </summary>
        private bool     _isAutoSelectOn       = false;
        /// <summary>
        /// Company, department and notes are updated from the text boxes only when Apply is
        /// pressed, and are exposed through properties.
        /// </summary>
        private string   _department           = "";
        private string   _company              = "";
        private string   _notes                = "";

        /// <summary>
        /// Filterable grid wrapper; all table work goes through its embedded DataGridView via
        /// GetDataGrid.
        /// </summary>
        private AudioConsole.Presentation.UserControls.FilterableDataGrid.FilterableDataGrid _fgAudiograms;

        private System.ComponentModel.IContainer components = null;

        // controls
        private Label                    lblButtons;
        private Label                    lblLeftAir;
        private PictureBox               pbLeftAir;
        private Label                    lblRightAir;
        private PictureBox               pbRightAir;
        private DataGridView             _dgInfo;
        private DataGridViewTextBoxColumn colKey;
        private DataGridViewTextBoxColumn colValue;
        private ToolStrip                tsToolStrip;
        private ToolStripComboBox        tsbReports;
        private ToolStripButton          tsbPrintReport;
        private ToolStripButton          tsbPrintPreview;
        private ToolStripButton          tsbPdfExport;
        private ToolStripLabel           tslPrintReport;
        private CheckBox                 cbAutoSelect;
        private ToolStripButton          tsbEdit;
        private TabControl tcGroupAudiogram;
        private TabPage tabStatistics;
        private TabPage tabAdditionalInformation;
        private TabPage tabAvgAudiogram;
        private AudioSessionTableControl _audiogramTableControl;
        private AudioGraphicsEngine _audiogramDisplayControl;
        private Label lblNotes;
        private Label lblDepartment;
        private Label lblCompany;
        private Button btnApply;
        private DrawLine dlSeperator;
        private TextBox txtNotes;
        private TextBox txtDepartment;
        private TextBox txtCompany;
        private SaveFileDialog _saveFileDialog;
        private Panel panel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel4;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// GroupAudiogram contructor
        /// </summary>
        public GroupAudiogramForm()
        {
            // This must run first, because the row-height lines below reach the grid through
            // _fgAudiograms, which only exists after it.
            InitializeComponent();
            // fill columnMappings and indexes
            InitColumnMappings();
            
            // set minimum size
            this.MinimumSize = MainForm.GetInstance.MinimumSize;

            // In tablet mode the shared advanced settings object is overwritten with a row height
            // of 50 before it is read, so later readers of that setting also see 50.
            if(SetupManager.GetInstance.AdvancedSettings.TabletMode)
                SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight = 50;
            
            // The same DPI-scaled height is used for data rows and for the header, so the two line
            // up.
            var patientDatabaseRowHeightDpiAware = GeneralHelper.GetInstance.GetDPICorrectedVal(SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight);
            GetDataGrid.RowTemplate.Height = patientDatabaseRowHeightDpiAware;
            GetDataGrid.ColumnHeadersHeight = patientDatabaseRowHeightDpiAware;
        }

        /// <summary>        
        /// Init the column mappings and indexes 
        /// </summary>
        public void InitColumnMappings()
        {
            // "ID" keeps its literal name; the patient fields take localised names from
            // LanguageManager text items.
            _columnMappings.Add("ID", "ID");
            _columnMappings.Add("firstname", LanguageManager.GetInstance.GetItem(24));
            _columnMappings.Add("lastname", LanguageManager.GetInstance.GetItem(26));
            _columnMappings.Add("patientAge", LanguageManager.GetInstance.GetItem(38));
            // Both ear loops assign the same label, e.g. "L1000" and "R1000" both map to "1K"; the
            // ears are told apart by column colour, not by header.
            for (int i = 0; i < frequenciesColumnName.Length; i++)
            {
                _columnMappings.Add("L" + frequenciesColumnName[i], frequenciesText[i]);
            }

            for (int i = 0; i < frequenciesColumnName.Length; i++)
            {
                _columnMappings.Add("R" + frequenciesColumnName[i], frequenciesText[i]);
            }

            // This order fixes the column layout behind every index comparison in the form.
            // L125..L8000 must stay contiguous at 4-14 and R125..R8000 at 15-25 for the range
            // checks and the ±11 counterpart jump to work.
            int counter = 0;
            _columnIndexes.Add("ID", counter++);
            _columnIndexes.Add("firstname", counter++);
            _columnIndexes.Add("lastname", counter++);
            _columnIndexes.Add("patientAge", counter++);
            _columnIndexes.Add("L125", counter++);
            _columnIndexes.Add("L250", counter++);
            _columnIndexes.Add("L500", counter++);
            _columnIndexes.Add("L750", counter++);
            _columnIndexes.Add("L1000", counter++);
            _columnIndexes.Add("L1500", counter++);
            _columnIndexes.Add("L2000", counter++);
            _columnIndexes.Add("L3000", counter++);
            _columnIndexes.Add("L4000", counter++);
            _columnIndexes.Add("L6000", counter++);
            _columnIndexes.Add("L8000", counter++);
            _columnIndexes.Add("R125", counter++);
            _columnIndexes.Add("R250", counter++);
            _columnIndexes.Add("R500", counter++);
            _columnIndexes.Add("R750", counter++);
            _columnIndexes.Add("R1000", counter++);
            _columnIndexes.Add("R1500", counter++);
            _columnIndexes.Add("R2000", counter++);
            _columnIndexes.Add("R3000", counter++);
            _columnIndexes.Add("R4000", counter++);
            _columnIndexes.Add("R6000", counter++);
            _columnIndexes.Add("R8000", counter++);


            // columnTextToDataNameMapping
            for (int i = 0; i < frequenciesText.Length; i++)
            {
                // Hashtable.Add throws on a duplicate key, so this method, like the other Adds
                // above, can only run once per form; the constructor already calls it.
                _columnTextToDataNameMapping.Add(frequenciesText[i],  frequenciesColumnName[i]);
            }
         
        }

        /// <summary>
        /// LoadGrid
        /// </summary>
        public void LoadGrid()
        {
            // 26 matches the number of keys in ColumnIndexes at this point; the tick-box column is
            // added later.
            GetDataGrid.ColumnCount = 26;

            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            GetDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            GetDataGrid.RowHeadersVisible = false;
            GetDataGrid.MultiSelect = true;
            GetDataGrid.AllowUserToAddRows = false;
            GetDataGrid.AllowUserToDeleteRows = false;
            GetDataGrid.ReadOnly = true;
            GetDataGrid.AllowUserToOrderColumns = true;
            GetDataGrid.AllowUserToResizeRows = false;
            GetDataGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GetDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;

            // Hashtable order is not fixed, so each column is addressed by its stored index rather
            // than by loop position.
            foreach (string key in ColumnIndexes.Keys)
            {
                DataGridViewColumn column = GetDataGrid.Columns[(int)ColumnIndexes[key]];

                CheckBox checkboxFromHeader = new CheckBox() { Text = "" };
                checkboxFromHeader.Location = column.HeaderCell.ContentBounds.Location;

                int idx = (int) ColumnIndexes[key];
                // Patient age and all frequency columns get black text. Only the frequency columns
                // get the ear colours from setup, chosen by whether the index falls in the left
                // range (4-14) or the right range (15-25).
                if (idx >= (int)ColumnIndexes["patientAge"])
                {
                    column.DefaultCellStyle.ForeColor = Color.Black;
                    if (idx >= (int)ColumnIndexes["R125"] && idx <= (int)ColumnIndexes["R8000"])
                    {
                        column.DefaultCellStyle.BackColor = SetupManager.GetInstance.RightColorStats;
                    }
                    else if (idx >= (int)ColumnIndexes["L125"] && idx <= (int)ColumnIndexes["L8000"])
                    {
                        column.DefaultCellStyle.BackColor = SetupManager.GetInstance.LeftColorStats;
                    }

                }
                // The column name comes from ColumnMappings, so frequency columns are named like
                // "1K" whatever the ear.
                column.Name = ColumnMappings[key].ToString();
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Programmatic sort mode means a header click does not reorder rows, so the
                // average row stays last.
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // One array is reused for every row. Every slot is rewritten for each DataRow before
            // Rows.Add takes its values, so no values carry over between rows.
            string[] values = new string[GetDataGrid.ColumnCount];
            foreach (object item in Data)
            {
                // Items in Data that are not DataRow are skipped without a row being added.
                if (item is DataRow)
                {
                    DataRow row = item as DataRow;
                    foreach(string key in ColumnIndexes.Keys)
                    {
                        // Indexes above 3 are the frequency columns. A value is shown only when
                        // the matching "_STATUS" column holds "1" or "3"; otherwise the cell shows
                        // "--", which GetCellValue later reads as missing (-1). Example: L1000 =
                        // 25 with L1000_STATUS = 2 is shown as "--". Each frequency key needs a
                        // "<key>_STATUS" column in the DataRow.
                        if((int)ColumnIndexes[key] > 3)
                        {
                            if (row[key + "_STATUS"].ToString() == "1" || row[key + "_STATUS"].ToString() == "3")
                                values[(int)ColumnIndexes[key]] = row[key].ToString();
                            else
                                values[(int)ColumnIndexes[key]] = "--";
                        }
                        else
                        {
                            // ID, names and age are copied as text. Age must still parse as an
                            // int, because CalculateAvgs averages it through int.Parse.
                            values[(int)ColumnIndexes[key]] = row[key].ToString();
                        }

                    }


                    GetDataGrid.Rows.Add(values);
                }
            }


            // just to ensure the top info grid has two rows at start
            TopInfoGrid.Rows.Clear();
            // TopInfoGrid gets exactly two rows here: row 0 for the selected count and row 1 for
            // the total. SetTopInfoGrid and SetLanguage write into these fixed positions, so the
            // rows must exist before either runs.
            TopInfoGrid.Rows.Add("Selected Rows:", "");
            TopInfoGrid.Rows.Add("Total Rows:", "");
            TopInfoGrid.Rows[0].Height = GeneralHelper.GetInstance.GetDPICorrectedVal(26);
            TopInfoGrid.Rows[1].Height = GeneralHelper.GetInstance.GetDPICorrectedVal(26);

            // The last row added is the average row. It starts empty, with "Avg" in the ID column
            // (index 0 before the insert), and SetLanguage later replaces that label with
            // localised text. Every method treats Rows.Count - 1 as this row.
            foreach (String key in ColumnIndexes.Keys)
            {
                values[(int)ColumnIndexes[key]] = "";
            }
            values[0] = "Avg";
            GetDataGrid.Rows.Add(values);
            GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
            GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
         

            // add checkbox column
            ColumnIndexes.Add("check", ColumnIndexes.Count);
            ColumnMappings.Add("check", "On/Off");
            DataGridViewCheckBoxColumn column2 = new DataGridViewCheckBoxColumn();
            column2.HeaderText = "";
            column2.Width = 30;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Inserting at 0 shifts every existing column right by one, so from here on the grid
            // column of a data key is ColumnIndexes[key] + 1. Existing cells in the new column
            // start with no value.
            GetDataGrid.Columns.Insert(0, column2);

            
            // register all event handlers
            GetDataGrid.CellMouseDown += GetDataGrid_CellMouseClick;
            GetDataGrid.CellPainting += GetDataGrid_CellPainting;
            GetDataGrid.KeyDown += GetDataGrid_KeyDown;

            // select all rows
            for (int i = 0; i < GetDataGrid.Rows.Count - 1; i++)
            {
                GetDataGrid.Rows[i].Cells[0].Value = true;
            }

            // The average row was added above, so there is always at least one row here and the
            // header takes the first row's height.
            if (GetDataGrid.Rows.Count > 0)
                GetDataGrid.ColumnHeadersHeight = GetDataGrid.Rows[0].Height;
            else
                GetDataGrid.ColumnHeadersHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight);
            // State 0 averages over all data rows regardless of ticks, and it also checks every
            // frequency button.
            CalculateAvgs(0);
        }

        private void GetDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // A key press returns the blue counterpart cell to the average-row grey but keeps
            // CounterCellIndex, so a later recalculation turns it blue again.
            if (CounterCellIndex != -1)
            {
                GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.BackColor = Color.LightGray;
                GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Load the buttons
        /// </summary>
        public void LoadButtons()
        {
            // The buttons sit in one row under lblButtons, spaced by a DPI-scaled gap. Button i
            // starts at i * (width + padding); e.g. with width 40 and gap 4 at 100% scaling,
            // button 3 starts at x = 132.
            int padding = GeneralHelper.GetInstance.GetDPICorrectedVal(4);

            int y = lblButtons.Bottom + padding;
            // Only ActiveFrequencies is cleared. CheckboxControlMapping.Add would throw on a
            // second call with the same texts, so this method runs once per form.
            ActiveFrequencies.Clear();

            for (int i = 0; i < frequenciesText.Length; i++)
            {
                CheckBox checkBox = new CheckBox();
                var size = checkBox.Font.Size;
                // The Button appearance with a lime checked colour makes each checkbox act as a
                // toggle button.
                checkBox.Appearance = Appearance.Button;
                checkBox.FlatAppearance.CheckedBackColor = Color.Lime;
                checkBox.FlatStyle = FlatStyle.Flat;
                checkBox.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(22));
                checkBox.Location = new Point(i * (checkBox.Size.Width + padding), y);
                checkBox.Name = "checkbox_" + frequenciesText[i];
                checkBox.TabIndex = 12;
                checkBox.Tag = "0";
                // The (int) cast truncates the default font size, e.g. 8.25 becomes 8.
                checkBox.Font = new Font(checkBox.Font.FontFamily, (int)size, FontStyle.Regular);
                checkBox.Text = frequenciesText[i];
                checkBox.TextAlign = ContentAlignment.MiddleCenter;
                checkBox.UseVisualStyleBackColor = true;
                checkBox.Click += FreqButtons_Click;
                checkBox.Padding = new Padding(0, 0, 0, 0);

                panel1.Controls.Add(checkBox);
                CheckboxControlMapping.Add(frequenciesText[i], checkBox);
                // Every frequency starts active. The buttons themselves start unchecked and are
                // checked by CalculateAvgs(0) during LoadGrid, but only when there is at least one
                // data row.
                ActiveFrequencies.Add(frequenciesText[i], true);
            }
        }

        private void FreqButtons_Click(object sender, EventArgs e)
        {
            // Button text such as "2K" maps to "2000", then to the stored indexes of "L2000" (10)
            // and "R2000" (21). Adding 1 gives grid columns 11 and 22, which are shown or hidden
            // together.
            CheckBox checkBox = sender as CheckBox;
            int indexL = (int) ColumnIndexes["L" + ColumnTextToDataNameMapping[checkBox.Text.ToString()]];
            int indexR = (int)ColumnIndexes["R" + ColumnTextToDataNameMapping[checkBox.Text.ToString()]];

            ActiveFrequencies[checkBox.Text.ToString()] = checkBox.Checked;
            GetDataGrid.Columns[indexL + 1].Visible = checkBox.Checked;
            GetDataGrid.Columns[indexR + 1].Visible = checkBox.Checked;
            // Recalculating with state 1 skips hidden columns, so their average cell keeps its
            // last value while hidden.
            CalculateAvgs(1);
        }

        /// <summary>
        /// Calculate the horizontal and vertical averages
        /// </summary>
        /// <param name="state"></param>
        private void CalculateAvgs(int state)
        {
            // State 0 counts every data row and checks the frequency buttons; state 1 counts only
            // ticked rows. Any other value computes nothing for the frequency columns but still
            // computes the age average and the counts.
            int itemCounter = 0;
            // The average row is always last, so this value is both its index and the number of
            // data rows.
            int gridRows = GetDataGrid.Rows.Count-1;
            int rowCount = 0;

            // Each key's stored index is used directly as a grid column here, without adding one.
            // With the tick-box column at 0, the values 5 through 26 (26 being "check") fall on
            // grid columns L125 to R8000, while keys with values 0-4 fail the range test below.
            foreach (string key in ColumnIndexes.Keys)
            {
                itemCounter = 0;
                bool hasNullValues = true;
                double avg = 0;
                double sum = 0;
                int columnIndex = (int) ColumnIndexes[key];

                // reset avg rows
                foreach(DataGridViewCell cell in GetDataGrid.Rows[GetDataGrid.Rows.Count -1].Cells)
                {
                    cell.Style.BackColor = Color.LightGray;
                    cell.Style.Font = new Font("Arial", 8, FontStyle.Bold);
                }
                    
                // for each column, check whether it is L or R
                if (columnIndex > (int) ColumnIndexes["patientAge"]+1 && GetDataGrid.Columns[columnIndex].Visible)
                {
                    DataGridViewColumn column = GetDataGrid.Columns[(int)ColumnIndexes[key]];

                    // The range tests use the shifted (+1) bounds: grid columns 16-26 are right
                    // ear and the rest up to 15 are left ear. The column colours are reapplied
                    // from setup on each pass.
                    if (columnIndex >= (int)ColumnIndexes["R125"]+1 && columnIndex <= (int)ColumnIndexes["R8000"]+1)
                    {
                        column.DefaultCellStyle.BackColor = SetupManager.GetInstance.RightColorStats;
                    }
                    else if (columnIndex <= (int)ColumnIndexes["L8000"]+1)
                    {
                        column.DefaultCellStyle.BackColor = SetupManager.GetInstance.LeftColorStats;
                    }
                    
                    for (int i = 0; i < gridRows; i++)
                    {
                        if (state == 0)
                        {
                            // A missing value (-1) in any counted row sets hasNullValues to false,
                            // which turns the whole column's average into "N/A". The flag stays
                            // true only while no counted value is missing.
                            if (GetCellValue(i, columnIndex) == -1)
                            {
                                DataGridViewCheckBoxCell checkBoxCell = GetDataGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                                hasNullValues = false;
                            }
                            else
                            {
                                sum += (GetCellValue(i, columnIndex) == -1) ? 0 : GetCellValue(i, columnIndex);
                                itemCounter++;
                            }

                            // The frequency button is found through the column header text. The
                            // lookup runs once per row, so with no data rows no button gets
                            // checked.
                            CheckBox checkBox = CheckboxControlMapping[GetDataGrid.Columns[columnIndex].HeaderText] as CheckBox;
                            checkBox.Checked = true;
                        }
                        else if (state == 1)
                        {
                            // In state 1, rows that are unticked or whose tick is null are
                            // ignored.
                            if (RowSelected(i))
                            {
                                if (GetCellValue(i, columnIndex) == -1)
                                {
                                    DataGridViewCheckBoxCell checkBoxCell = GetDataGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                                    hasNullValues = false;
                                }
                                else
                                {
                                    sum += (GetCellValue(i, columnIndex) == -1) ? 0 : GetCellValue(i, columnIndex);
                                    itemCounter++;
                                }
                            }
                        }
                    }
                    // Example: counted values 20, 35 and 30 give 85 / 3 = 28.33, shown as "28.3".
                    // Values 20 and "--" give "N/A", and a column with no counted rows also gives
                    // "N/A".
                    if (hasNullValues && itemCounter > 0)
                    {
                        avg = sum / itemCounter;
                        GetDataGrid.Rows[gridRows].Cells[columnIndex].Value = Math.Round(avg, 1).ToString();
                        GetDataGrid.Rows[gridRows].Cells[columnIndex].Style.BackColor = Color.LightGray;
                        GetDataGrid.Rows[gridRows].Cells[columnIndex].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        GetDataGrid.Rows[gridRows].Cells[columnIndex].Value = "N/A";
                    }
                    
                }
            }

            // code to calculate age averages
            var patientAgeIndex = (int)ColumnIndexes["patientAge"] + 1;
            itemCounter = 0;
            int value = 0;
            for(int i=0; i<GetDataGrid.Rows.Count-1; i++)
            {
                var dr = GetDataGrid.Rows[i];

                if((bool)dr.Cells[0].Value)
                    rowCount++;

                if ((bool)dr.Cells[0].Value)
                {
                    int tempValue = GetCellValue(dr.Index, patientAgeIndex);
                    value += tempValue;
                    itemCounter++;
                }
                
            }

            if (itemCounter > 0)
            {
                value /= itemCounter;
                GetDataGrid.Rows[gridRows].Cells[patientAgeIndex].Value = value;
            }

            // update top info grid
            SetTopInfoGrid(gridRows, rowCount);

            // Restores the blue highlight of the counterpart cell after the styling reset above.
            if (CounterCellIndex != -1)
                GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.BackColor = Color.RoyalBlue;
        }

        /// <summary>
        /// Get cell value on specified row and column index
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private int GetCellValue(int rowIndex, int columnIndex)
        {
            // Reads the cell as text: "" and "--" mean no value and return -1. Any other text must
            // be a whole number, or int.Parse throws ("27.5" would fail). Every data cell must
            // also hold a value, since ToString is called on it.
            string value = GetDataGrid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            if (value != "" && value != "--")
                return int.Parse(value);
            else
                return -1;
        }

        private void AutoSelectValidRows()
        {
            // Starts from every row ticked with default colours, then unticks and greys each data
            // row that lacks a value in any active frequency. For example, "--" at an active 4K
            // drops the row, while "--" at a switched-off 4K keeps it.
            foreach (DataGridViewRow row in GetDataGrid.Rows)
            {
                row.Cells[0].Value = true;
                row.DefaultCellStyle.BackColor = new Color();
                row.DefaultCellStyle.ForeColor = new Color();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // These bounds cover grid columns L125 to R8000 and exclude the average row.
                    if (cell.ColumnIndex >= (int)ColumnIndexes["L125"]+1 && cell.ColumnIndex <= (int)ColumnIndexes["R8000"]+1 && cell.RowIndex < GetDataGrid.Rows.Count - 1)
                    {
                        // ActiveFrequencies is keyed by button text, which is looked up here
                        // through the column header.
                        if ((bool)ActiveFrequencies[cell.OwningColumn.HeaderText])
                        {
                            if (GetCellValue(cell.RowIndex, cell.ColumnIndex) == -1)
                            {
                                row.Cells[0].Value = false;
                                GetDataGrid.Rows[cell.RowIndex].DefaultCellStyle.BackColor = lightGray;
                                GetDataGrid.Rows[cell.RowIndex].DefaultCellStyle.ForeColor = gray;
                            }
                        }
                    }
                }
            }
            // Recalculates over ticked rows only.
            CalculateAvgs(1);

            DataGridViewCell c;
            // A highlighted counterpart cell stays blue only while the grid's first selected cell
            // lies in the average row; otherwise it turns grey. SelectedCells[0] is read, so some
            // cell must be selected here.
            if (CounterCellIndex != -1)
            {
                c = GetDataGrid.Rows[GetDataGrid.Rows.Count-1].Cells[CounterCellIndex];
                if (c != null && GetDataGrid.SelectedCells[0].RowIndex == GetDataGrid.Rows.Count-1)
                {
                    c.Style.BackColor = Color.RoyalBlue;
                    c.Style.ForeColor = Color.White;
                }
                else
                {
                    c.Style.BackColor = Color.LightGray;
                    c.Style.ForeColor = Color.White;
                }
            }

        }

        /// <summary>
        /// Handle checkbox selections
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void HandleCheckBoxSelection(int rowIndex, int colIndex)
        {
            // Greys a row whose tick is false and restores default colours when it is true. The
            // cell value is cast to bool, so a null tick would make the cast fail.
            DataGridViewCheckBoxCell cell = GetDataGrid.Rows[rowIndex].Cells[colIndex] as DataGridViewCheckBoxCell;
            if (!(bool)cell.Value)
            {
                GetDataGrid.Rows[rowIndex].DefaultCellStyle.BackColor = lightGray;
                GetDataGrid.Rows[rowIndex].DefaultCellStyle.ForeColor = gray;
            }
            else
            {
                GetDataGrid.Rows[rowIndex].DefaultCellStyle.BackColor = new Color();
                GetDataGrid.Rows[rowIndex].DefaultCellStyle.ForeColor = new Color();
            }
        }

        /// <summary>
        /// Set the info grid
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="selectedRows"></param>
        private void SetTopInfoGrid(int rows, int selectedRows)
        {
            // Row 0 holds the selected count and row 1 the total. Both rows must exist, which
            // LoadGrid ensures.
            TopInfoGrid.Rows[0].Cells[1].Value = selectedRows;
            TopInfoGrid.Rows[1].Cells[1].Value = rows;
        }
        
        /// <summary>
        /// Display an average audiogram based on the grid
        /// </summary>
        private void DisplayAvgAudiogram()
        {
            AudioSession session = new AudioSession(1234); // set serial
            var hasRows = AnyRowSelected();

            // If any row is ticked, ReportManager builds the average session from this form, and
            // both controls are initialised, bound to it and shown. Otherwise both controls are
            // hidden.
            if(AnyRowSelected())
            {
                session = ReportManager.GetInstance.CreateAvgAudiogram(this, false);

                // The engine is initialised and localised before the session is set and its event
                // hooked, then redrawn. Mouse and cursor are turned off, so the averaged audiogram
                // is display-only.
                AudiogramDisplayControl.InitAudioGraphicsEngine(true);
                AudiogramDisplayControl.SetLanguage();

               
                AudiogramDisplayControl.SetAudiogram0(session);
                AudiogramDisplayControl.Hook_On_AudioSession_Event();

                AudiogramDisplayControl.AudiogramVisible_0 = true;
                AudiogramDisplayControl.Visible = true;
                AudiogramDisplayControl.MouseClickAndCursorEnable = false;
                AudiogramDisplayControl.RefreshAll();

                AudiogramTableControl.SetLanguage();
                AudiogramTableControl.SetAudioSession(session);
                AudiogramTableControl.Visible = true;
                AudiogramTableControl.RefreshTable();

                AudiogramDisplayControl.Visible = true;
                AudiogramTableControl.Visible = true;
            }
                else
            {
                AudiogramDisplayControl.Visible = false;
                AudiogramTableControl.Visible = false;
            }
        }

        public bool AnyRowSelected()
        {
            // Scans all rows, including the average row, for which RowSelected returns false while
            // its tick is null.
            foreach(DataGridViewRow row in GetDataGrid.Rows)
            {
                if(RowSelected(row.Index))
                {
                    return true;
                }
            }
            return false;
        }
        public bool RowSelected(int index)
        {
            // A null tick counts as not selected; otherwise the boxed bool decides.
            if (GetDataGrid.Rows[index].Cells[0].Value == null)
                return false;

            if ((bool)GetDataGrid.Rows[index].Cells[0].Value)
                return true;
            else
                return false;
        }



        /// <summary>
        /// Handle the export to a PDF file
        /// </summary>
        private void HandlePdfExport()
        {
            // The suggested name is the localised title followed by the current date and time
            // parts joined without padding, then ".pdf". The export itself runs in
            // _saveFileDialog_FileOk, and only when the user confirms a file.
            _saveFileDialog.FileName = LanguageManager.GetInstance.GetItem(628) + "_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day +
                DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".pdf";
            _saveFileDialog.Filter = LanguageManager.GetInstance.GetItem(251) + " | *.pdf";
            _saveFileDialog.ShowDialog();
        }

        /// <summary>
        /// Rescale DPI sensitive controls
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            // Sets the toolstrip, its image size and the report combo to DPI-scaled sizes; Load
            // calls this before the controls are filled.
            tsToolStrip.Size = new Size(Width, GeneralHelper.GetInstance.GetDPICorrectedVal(27));
            tsToolStrip.ImageScalingSize = GeneralHelper.GetInstance.GetDPICorrectedSize(20, 20);
            tsbReports.Size = GeneralHelper.GetInstance.GetDPICorrectedSize(121, 27);
        }

        /// <summary>
        /// Event when the size of the window changes
        /// This is necessary when the user drags the window e.g. two external monitors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupAudiogram_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while minimised, when the form is too small for the fixed subtractions
            // below.
            if (WindowState != FormWindowState.Minimized)
            {
                // The tab control fills the form minus fixed DPI-scaled margins, and the
                // filterable grid fills the tab minus its own margins.
                tcGroupAudiogram.Size = new Size(Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(9), Size.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(63));
                _fgAudiograms.Size = new Size(tcGroupAudiogram.Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(18), tcGroupAudiogram.Size.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(100));

                // The audiogram takes the form height less the table and a scaled 200 px margin.
                // The table is centred horizontally, shifted left by a scaled 20, and placed a
                // scaled 20 below the audiogram; the audiogram is then redrawn at its new size.
                AudiogramDisplayControl.Size = new Size(Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(50), Size.Height - AudiogramTableControl.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(200));
                int xPos = (Size.Width / 2) - (AudiogramTableControl.Size.Width / 2) - GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                AudiogramTableControl.Location = new Point(xPos, AudiogramDisplayControl.Location.Y + AudiogramDisplayControl.Size.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                AudiogramDisplayControl.ResizeAudiogram();
            }
        }


        /// <summary>
        /// Event when cells are painted on the screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // For the average row's tick cell only the background is painted and Handled is set,
            // so no check box is drawn there.
            if (e.ColumnIndex == 0 && e.RowIndex == GetDataGrid.Rows.Count - 1)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event when a cell is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press on the tick cell of a data row flips its value (null counts as unticked),
            // greys or restores the row and recalculates with state 1. The bounds exclude the
            // header row and the average row.
            if(e.ColumnIndex == 0 && e.RowIndex > -1  && e.RowIndex < GetDataGrid.Rows.Count - 1)
            {
                DataGridViewCheckBoxCell checkBoxCell = GetDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                checkBoxCell.Selected = !checkBoxCell.Selected;
                if (checkBoxCell.Value == null || (bool)checkBoxCell.Value == false)
                    checkBoxCell.Value = true;
                else
                    checkBoxCell.Value = false;
                
                if (!(bool)checkBoxCell.Value)
                {
                    GetDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = lightGray;
                    GetDataGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = gray;
                }
                else
                {
                    GetDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = new Color();
                    GetDataGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = new Color();
                }
                CalculateAvgs(1);
                return;
            }
            
            // A press on a frequency cell of the average row highlights the same frequency of the
            // other ear: left columns add 11 and right columns subtract 11, so grid column 9
            // (L1000) highlights 20 (R1000). Any previous highlight is first reset to grey.
            if(e.ColumnIndex >= (int)ColumnIndexes["L125"] + 1 && e.ColumnIndex <= (int)ColumnIndexes["R8000"] + 1 && e.RowIndex == GetDataGrid.Rows.Count - 1)
            {
                DataGridViewCell cell = GetDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                DataGridViewCell prevCell = null;
                if (CounterCellIndex != -1)
                {
                    GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.BackColor = Color.LightGray;
                    GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.ForeColor = Color.Black;
                }
                if (e.ColumnIndex >= (int)ColumnIndexes["L125"] + 1 && e.ColumnIndex <= (int)ColumnIndexes["L8000"] + 1)
                    prevCell = GetDataGrid.Rows[e.RowIndex].Cells[cell.ColumnIndex + 11];
                else if (e.ColumnIndex >= (int)ColumnIndexes["R125"] + 1 && e.ColumnIndex <= (int)ColumnIndexes["R8000"] + 1)
                    prevCell = GetDataGrid.Rows[e.RowIndex].Cells[cell.ColumnIndex - 11];
                if(prevCell != null)
                {
                    prevCell.Style.BackColor = Color.RoyalBlue;
                    prevCell.Style.ForeColor = Color.White;
                    // CounterCellIndex records the highlighted column so that CalculateAvgs,
                    // KeyDown and auto select can restyle it.
                    CounterCellIndex = prevCell.ColumnIndex;
                    return;
                }
            }
            else
            {
                // Any other press, including one on a data cell, removes the highlight and forgets
                // its column.
                if (CounterCellIndex != -1)
                {
                    GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.BackColor = Color.LightGray;
                    GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex].Style.ForeColor = Color.Black;
                    CounterCellIndex = -1;
                }
            }
        }
        
       
        /// <summary>
        /// Eventhandler when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupAudiogram_Load(object sender, EventArgs e)
        {
            // rescale controls based on DPI
            RescaleDPISensitiveControls();
            // load control
            LoadButtons();
            // LoadButtons must run before this, because CalculateAvgs(0) inside LoadGrid looks up
            // the buttons. SetLanguage must come after it, since it writes into the info-grid rows
            // and the average row that LoadGrid creates. Data must be filled before this handler
            // runs.
            LoadGrid();
            // Lists the group report templates (*.frx) from the Group_Report folder under the
            // application start path into the report combo.
            MainForm.GetInstance.LoadReports(tsbReports.ComboBox, "*.frx", new DirectoryInfo(Application.StartupPath + "\\Group_Report"), "", MeasureTypes.AudioSession, UserSettingsManager.GetInstance.GeneralSettings.DefaultAudReportIndex, true);

            SetLanguage();

            // attach touchscreen events to open the touchsceen keyboard when a textbox is clicked on
            foreach (TabPage tabPage in tcGroupAudiogram.TabPages)
                if (tabPage != null)
                    SetupManager.GetInstance.AttachTouchKeyboardEvents(tabPage.Controls);

            pbLeftAir.BackColor = SetupManager.GetInstance.LeftColorStats;
            pbRightAir.BackColor = SetupManager.GetInstance.RightColorStats;

            // ReportManager is prepared with this form before the average audiogram is drawn, and
            // the display engine is then registered as its active one.
            ReportManager.GetInstance.PrepareGroupAudioSessionReport(this);
            DisplayAvgAudiogram();

            ReportManager.GetInstance.ActiveAudioSessionDisplayEngine = _audiogramDisplayControl;
        }

        #region Eventhandlers for the buttons and tabcontrol

        /// <summary>
        /// Eventhandler when the print report button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintReport_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Eventhandler to automatically select valid(non null) rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoSelect_Click(object sender, EventArgs e)
        {
            // Toggles auto select. The first call unticks rows with missing active values; the
            // second re-ticks every row, clears colours, recalculates and turns any counterpart
            // cell blue again.
            if (IsAutoSelectOn == false)
            {
                AutoSelectValidRows();
                IsAutoSelectOn = true;
            }
            else
            {
                foreach (DataGridViewRow row in GetDataGrid.Rows)
                {
                    row.DefaultCellStyle.BackColor = new Color();
                    row.DefaultCellStyle.ForeColor = new Color();
                    row.Cells[0].Value = true;
                }
                CalculateAvgs(1);
                IsAutoSelectOn = false;

                DataGridViewCell c;
                if (CounterCellIndex != -1)
                {
                    c = GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex];
                    if(c != null)
                    {
                        c.Style.BackColor = Color.RoyalBlue;
                        c.Style.ForeColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Eventhandler to automatically select valid(non null) rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The same toggle, driven by the check box; after auto select is applied, the average
            // row's tick is set back to false. Setting cbAutoSelect.Checked to the value it
            // already holds raises no further CheckedChanged.
            if (IsAutoSelectOn == false)
            {
                AutoSelectValidRows();
                IsAutoSelectOn = true;
                cbAutoSelect.Checked = true;
                GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[0].Value = false;
            }
            else
            {
                foreach (DataGridViewRow row in GetDataGrid.Rows)
                {
                    row.DefaultCellStyle.BackColor = new Color();
                    row.DefaultCellStyle.ForeColor = new Color();
                    row.Cells[0].Value = true;
                }
                CalculateAvgs(1);
                IsAutoSelectOn = false;
                cbAutoSelect.Checked = false;

                DataGridViewCell c;
                if (CounterCellIndex != -1)
                {
                    c = GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[CounterCellIndex];
                    if (c != null)
                    {
                        c.Style.BackColor = Color.RoyalBlue;
                        c.Style.ForeColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Eventhandler when the print preview button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrintPreview_Click(object sender, EventArgs e)
        {

            // Preview, print, design and export each pass the template chosen in the combo and
            // this form to ReportManager with their own ReportAction.
            ReportManager.GetInstance.HandleGroupAudioSessionReport(tsbReports.SelectedItem, ReportAction.Preview, this);
        }

        /// <summary>
        /// Eventhandler when the print button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrintReport_Click(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleGroupAudioSessionReport(tsbReports.SelectedItem, ReportAction.Print, this);
        }

        /// <summary>
        /// Eventhandler when the edit button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleGroupAudioSessionReport(tsbReports.SelectedItem, ReportAction.Design, this);
        }

        /// <summary>
        /// Eventhandler when the export button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPdfExport_Click(object sender, EventArgs e)
        {
            HandlePdfExport();
        }

        /// <summary>
        /// The stored values change only here, and Apply stays disabled until a text box changes
        /// again.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            _company = txtCompany.Text;
            _department = txtDepartment.Text;
            _notes = txtNotes.Text;
            btnApply.Enabled = false;
        }
        /// <summary>
        /// The average audiogram is rebuilt each time its tab is opened, so it reflects the current
        /// ticks and frequency toggles.
        /// </summary>
        private void tcGroupAudiogram_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcGroupAudiogram.SelectedTab == tabAvgAudiogram)
                DisplayAvgAudiogram();
        }
        private void txt_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void _saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Runs only when the dialog is confirmed; the chosen path is handed to ReportManager
            // before the export call.
            ReportManager.GetInstance.ExportFilename = _saveFileDialog.FileName;
            ReportManager.GetInstance.HandleGroupAudioSessionReport(tsbReports.SelectedItem, ReportAction.Export, this);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Property for the checkbox control mappings
        /// </summary>
        public Hashtable CheckboxControlMapping
        {
            get { return _checkboxControlMapping; }
            set { _checkboxControlMapping = value; }
        }

        /// <summary>
        /// Property for the data
        /// </summary>
        public IList Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Property for the datagrid
        /// </summary>
        public DataGridView GetDataGrid
        {
            // Every grid access in the form goes through this property to the embedded grid of the
            // filterable control.
            get { return _fgAudiograms.EmbeddedDataGridView; }
        }

        /// <summary>
        /// Property for the column mappings
        /// </summary>
        public Hashtable ColumnMappings
        {
            get { return _columnMappings; }
            set { _columnMappings = value; }
        }

        /// <summary>
        /// Property for the column indexes
        /// </summary>
        public Hashtable ColumnIndexes
        {
            // Setting this replaces the index map that every handler and range check uses.
            get { return _columnIndexes; }
            set { _columnIndexes = value; }
        }

        /// <summary>
        /// Property for the columnTextToDataNameMapping
        /// </summary>
        public Hashtable ColumnTextToDataNameMapping
        {
            get { return _columnTextToDataNameMapping; }
            set { _columnTextToDataNameMapping = value; }
        }

        /// <summary>
        /// Property for the activeFrequencies
        /// </summary>
        public Hashtable ActiveFrequencies
        {
            get { return _activeFrequencies;  }
            set { _activeFrequencies = value; }
        }

        /// <summary>
        /// Property for the counter cell index
        /// </summary>
        public int CounterCellIndex
        {
            get { return _counterCellIndex;  }
            set { _counterCellIndex = value; }
        }

        /// <summary>
        /// Property for the auto select flag
        /// </summary>
        public bool IsAutoSelectOn
        {
            get { return _isAutoSelectOn; }
            set { _isAutoSelectOn = value; }
        }

        /// <summary>
        /// Property for the grid with top data(info) about the current selection
        /// </summary>
        public DataGridView TopInfoGrid
        {
            get { return _dgInfo; }
            set { _dgInfo = value; }
        }

        /// <summary>
        /// Property for the department
        /// </summary>
        public string Department
        {
            get { return _department; }
            set { _department = value; }
        }

        /// <summary>
        /// Property for the company
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// Property for the notes
        /// </summary>
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// Property to get the audiogram display control
        /// </summary>
        public AudioGraphicsEngine AudiogramDisplayControl => _audiogramDisplayControl;

        /// <summary>
        /// Property to get the audiogram table control
        /// </summary>
        public AudioSessionTableControl AudiogramTableControl => _audiogramTableControl;

        /// <summary>
        /// Exposes the report template combo; setting it replaces the field that the print and
        /// export handlers read.
        /// </summary>
        public ToolStripComboBox ReportCombobox
        {
            get { return tsbReports; }
            set { tsbReports = value; }
        }


        #endregion

        #region IMultiLanguage Members

        /// <summary>
        /// Set's the GroupAudiogramForm labels language
        /// </summary>
        public void SetLanguage()
        {
            // Header texts are set on the shifted (+1) columns, and the average row's ID cell
            // replaces "Avg". TopInfoGrid rows 0 and 1 must already exist, so this runs after
            // LoadGrid.
            Text = LanguageManager.GetInstance.GetItem(628);
            lblButtons.Text = LanguageManager.GetInstance.GetItem(629) + ":";
            lblLeftAir.Text = LanguageManager.GetInstance.GetItem(412);
            lblRightAir.Text = LanguageManager.GetInstance.GetItem(413);
            TopInfoGrid.Rows[0].Cells[0].Value = LanguageManager.GetInstance.GetItem(630) + ":";
            TopInfoGrid.Rows[1].Cells[0].Value = LanguageManager.GetInstance.GetItem(631) + ":";
            cbAutoSelect.Text = LanguageManager.GetInstance.GetItem(632);
            tslPrintReport.Text = LanguageManager.GetInstance.GetItem(117);
            tsbEdit.ToolTipText = LanguageManager.GetInstance.GetItem(123);
            tsbPdfExport.ToolTipText = LanguageManager.GetInstance.GetItem(13);
            tsbPrintPreview.ToolTipText = LanguageManager.GetInstance.GetItem(8);
            tsbPrintReport.ToolTipText = LanguageManager.GetInstance.GetItem(117);
            GetDataGrid.Columns[(int)ColumnIndexes["firstname"] + 1].HeaderText = LanguageManager.GetInstance.GetItem(24);
            GetDataGrid.Columns[(int)ColumnIndexes["lastname"] + 1].HeaderText = LanguageManager.GetInstance.GetItem(26);
            GetDataGrid.Columns[(int)ColumnIndexes["patientAge"] + 1].HeaderText = LanguageManager.GetInstance.GetItem(38);
            GetDataGrid.Rows[GetDataGrid.Rows.Count - 1].Cells[(int)ColumnIndexes["ID"] + 1].Value = LanguageManager.GetInstance.GetItem(633);
            tabStatistics.Text = LanguageManager.GetInstance.GetItem(672);
            tabAdditionalInformation.Text = LanguageManager.GetInstance.GetItem(670);
            tabAvgAudiogram.Text = LanguageManager.GetInstance.GetItem(671);
            lblCompany.Text = LanguageManager.GetInstance.GetItem(34);
            lblDepartment.Text = LanguageManager.GetInstance.GetItem(35);
            lblNotes.Text = LanguageManager.GetInstance.GetItem(33);
            btnApply.Text = LanguageManager.GetInstance.GetItem(116);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; the base call disposes
            // the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories.DefaultGridFilterFactory defaultGridFilterFactory1 = new AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories.DefaultGridFilterFactory();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupAudiogramForm));
            this.lblButtons = new System.Windows.Forms.Label();
            this.lblRightAir = new System.Windows.Forms.Label();
            this.lblLeftAir = new System.Windows.Forms.Label();
            this._dgInfo = new System.Windows.Forms.DataGridView();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tslPrintReport = new System.Windows.Forms.ToolStripLabel();
            this.tsbReports = new System.Windows.Forms.ToolStripComboBox();
            this.tsbPrintReport = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPdfExport = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.pbRightAir = new System.Windows.Forms.PictureBox();
            this.pbLeftAir = new System.Windows.Forms.PictureBox();
            this.cbAutoSelect = new System.Windows.Forms.CheckBox();
            this.tcGroupAudiogram = new System.Windows.Forms.TabControl();
            this.tabStatistics = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._fgAudiograms = new AudioConsole.Presentation.UserControls.FilterableDataGrid.FilterableDataGrid();
            this.tabAdditionalInformation = new System.Windows.Forms.TabPage();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.dlSeperator = new AudioConsole.Presentation.UserControls.DrawLine();
            this.tabAvgAudiogram = new System.Windows.Forms.TabPage();
            this._audiogramTableControl = new AudioConsole.Presentation.UserControls.AudioSessionTableControl();
            this._audiogramDisplayControl = new AudioConsole.Presentation.UserControls.AudioGraphicsEngine();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dgInfo)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRightAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftAir)).BeginInit();
            this.tcGroupAudiogram.SuspendLayout();
            this.tabStatistics.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabAdditionalInformation.SuspendLayout();
            this.tabAvgAudiogram.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblButtons
            // 
            this.lblButtons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblButtons.AutoSize = true;
            this.lblButtons.Location = new System.Drawing.Point(190, 3);
            this.lblButtons.Name = "lblButtons";
            this.lblButtons.Size = new System.Drawing.Size(101, 13);
            this.lblButtons.TabIndex = 2;
            this.lblButtons.Text = "Active Frequencies:";
            // 
            // lblRightAir
            // 
            this.lblRightAir.AutoSize = true;
            this.lblRightAir.Location = new System.Drawing.Point(54, 29);
            this.lblRightAir.Name = "lblRightAir";
            this.lblRightAir.Size = new System.Drawing.Size(47, 13);
            this.lblRightAir.TabIndex = 20;
            this.lblRightAir.Text = "Right Air";
            // 
            // lblLeftAir
            // 
            this.lblLeftAir.AutoSize = true;
            this.lblLeftAir.Location = new System.Drawing.Point(55, 8);
            this.lblLeftAir.Name = "lblLeftAir";
            this.lblLeftAir.Size = new System.Drawing.Size(40, 13);
            this.lblLeftAir.TabIndex = 18;
            this.lblLeftAir.Text = "Left Air";
            // 
            // _dgInfo
            // 
            this._dgInfo.AllowUserToAddRows = false;
            this._dgInfo.AllowUserToDeleteRows = false;
            this._dgInfo.AllowUserToResizeColumns = false;
            this._dgInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dgInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._dgInfo.BackgroundColor = System.Drawing.Color.White;
            this._dgInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._dgInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgInfo.ColumnHeadersVisible = false;
            this._dgInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKey,
            this.colValue});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgInfo.DefaultCellStyle = dataGridViewCellStyle;
            this._dgInfo.Location = new System.Drawing.Point(0, 10);
            this._dgInfo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._dgInfo.Name = "_dgInfo";
            this._dgInfo.RowHeadersVisible = false;
            this._dgInfo.RowTemplate.Height = 26;
            this._dgInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgInfo.ShowEditingIcon = false;
            this._dgInfo.Size = new System.Drawing.Size(133, 45);
            this._dgInfo.TabIndex = 28;
            // 
            // colKey
            // 
            this.colKey.HeaderText = "";
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 5;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 5;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslPrintReport,
            this.tsbReports,
            this.tsbPrintReport,
            this.tsbPrintPreview,
            this.tsbPdfExport,
            this.tsbEdit});
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1009, 25);
            this.tsToolStrip.TabIndex = 29;
            // 
            // tslPrintReport
            // 
            this.tslPrintReport.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.tslPrintReport.Name = "tslPrintReport";
            this.tslPrintReport.Size = new System.Drawing.Size(70, 22);
            this.tslPrintReport.Text = "Print Report";
            // 
            // tsbReports
            // 
            this.tsbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbReports.DropDownWidth = 150;
            this.tsbReports.Margin = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.tsbReports.MaxDropDownItems = 100;
            this.tsbReports.Name = "tsbReports";
            this.tsbReports.Size = new System.Drawing.Size(121, 25);
            // 
            // tsbPrintReport
            // 
            this.tsbPrintReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintReport.Image = global::AudioConsole.Properties.Resources.print_icon3;
            this.tsbPrintReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintReport.Name = "tsbPrintReport";
            this.tsbPrintReport.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintReport.Text = "Print";
            this.tsbPrintReport.Click += new System.EventHandler(this.tsbPrintReport_Click);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = global::AudioConsole.Properties.Resources.print_preview3;
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            // 
            // tsbPdfExport
            // 
            this.tsbPdfExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPdfExport.Image = global::AudioConsole.Properties.Resources.pdfexport;
            this.tsbPdfExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPdfExport.Name = "tsbPdfExport";
            this.tsbPdfExport.Size = new System.Drawing.Size(23, 22);
            this.tsbPdfExport.Text = "Export To PDF File";
            this.tsbPdfExport.Click += new System.EventHandler(this.tsbPdfExport_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEdit.Image = global::AudioConsole.Properties.Resources.edit2;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(23, 22);
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // pbRightAir
            // 
            this.pbRightAir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pbRightAir.Location = new System.Drawing.Point(33, 28);
            this.pbRightAir.Name = "pbRightAir";
            this.pbRightAir.Size = new System.Drawing.Size(16, 16);
            this.pbRightAir.TabIndex = 19;
            this.pbRightAir.TabStop = false;
            // 
            // pbLeftAir
            // 
            this.pbLeftAir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pbLeftAir.Location = new System.Drawing.Point(33, 7);
            this.pbLeftAir.Name = "pbLeftAir";
            this.pbLeftAir.Size = new System.Drawing.Size(16, 16);
            this.pbLeftAir.TabIndex = 17;
            this.pbLeftAir.TabStop = false;
            // 
            // cbAutoSelect
            // 
            this.cbAutoSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAutoSelect.AutoSize = true;
            this.cbAutoSelect.Location = new System.Drawing.Point(3, 22);
            this.cbAutoSelect.Name = "cbAutoSelect";
            this.cbAutoSelect.Size = new System.Drawing.Size(72, 23);
            this.cbAutoSelect.TabIndex = 30;
            this.cbAutoSelect.Text = "Auto Select";
            this.cbAutoSelect.UseVisualStyleBackColor = true;
            this.cbAutoSelect.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tcGroupAudiogram
            // 
            this.tcGroupAudiogram.Controls.Add(this.tabStatistics);
            this.tcGroupAudiogram.Controls.Add(this.tabAdditionalInformation);
            this.tcGroupAudiogram.Controls.Add(this.tabAvgAudiogram);
            this.tcGroupAudiogram.Location = new System.Drawing.Point(0, 28);
            this.tcGroupAudiogram.Name = "tcGroupAudiogram";
            this.tcGroupAudiogram.Padding = new System.Drawing.Point(0, 0);
            this.tcGroupAudiogram.SelectedIndex = 0;
            this.tcGroupAudiogram.Size = new System.Drawing.Size(1009, 554);
            this.tcGroupAudiogram.TabIndex = 31;
            this.tcGroupAudiogram.SelectedIndexChanged += new System.EventHandler(this.tcGroupAudiogram_SelectedIndexChanged);
            // 
            // tabStatistics
            // 
            this.tabStatistics.BackColor = System.Drawing.Color.White;
            this.tabStatistics.Controls.Add(this.tableLayoutPanel1);
            this.tabStatistics.Location = new System.Drawing.Point(4, 22);
            this.tabStatistics.Name = "tabStatistics";
            this.tabStatistics.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatistics.Size = new System.Drawing.Size(1001, 528);
            this.tabStatistics.TabIndex = 0;
            this.tabStatistics.Text = "Statistics";
            this.tabStatistics.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._fgAudiograms, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(995, 522);
            this.tableLayoutPanel1.TabIndex = 34;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._dgInfo);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(987, 56);
            this.flowLayoutPanel1.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbAutoSelect);
            this.panel2.Location = new System.Drawing.Point(136, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 50);
            this.panel2.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblButtons);
            this.panel1.Location = new System.Drawing.Point(315, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 53);
            this.panel1.TabIndex = 31;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblRightAir);
            this.panel4.Controls.Add(this.pbRightAir);
            this.panel4.Controls.Add(this.lblLeftAir);
            this.panel4.Controls.Add(this.pbLeftAir);
            this.panel4.Location = new System.Drawing.Point(798, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(186, 50);
            this.panel4.TabIndex = 32;
            // 
            // _fgAudiograms
            // 
            this._fgAudiograms.AutoSize = true;
            this._fgAudiograms.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fgAudiograms.FilterBoxPosition = AudioConsole.Presentation.UserControls.FilterableDataGrid.FilterPosition.Off;
            defaultGridFilterFactory1.CreateDistinctGridFilters = false;
            defaultGridFilterFactory1.DefaultGridFilterType = typeof(AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters.TextGridFilter);
            defaultGridFilterFactory1.DefaultShowDateInBetweenOperator = false;
            defaultGridFilterFactory1.DefaultShowNumericInBetweenOperator = false;
            defaultGridFilterFactory1.HandleEnumerationTypes = true;
            defaultGridFilterFactory1.MaximumDistinctValues = 20;
            this._fgAudiograms.FilterFactory = defaultGridFilterFactory1;
            this._fgAudiograms.FilterTextVisible = false;
            this._fgAudiograms.Location = new System.Drawing.Point(3, 68);
            this._fgAudiograms.Name = "_fgAudiograms";
            this._fgAudiograms.Size = new System.Drawing.Size(989, 451);
            this._fgAudiograms.TabIndex = 1;
            // 
            // tabAdditionalInformation
            // 
            this.tabAdditionalInformation.BackColor = System.Drawing.Color.White;
            this.tabAdditionalInformation.Controls.Add(this.btnApply);
            this.tabAdditionalInformation.Controls.Add(this.txtNotes);
            this.tabAdditionalInformation.Controls.Add(this.txtDepartment);
            this.tabAdditionalInformation.Controls.Add(this.txtCompany);
            this.tabAdditionalInformation.Controls.Add(this.lblNotes);
            this.tabAdditionalInformation.Controls.Add(this.lblDepartment);
            this.tabAdditionalInformation.Controls.Add(this.lblCompany);
            this.tabAdditionalInformation.Controls.Add(this.dlSeperator);
            this.tabAdditionalInformation.Location = new System.Drawing.Point(4, 22);
            this.tabAdditionalInformation.Name = "tabAdditionalInformation";
            this.tabAdditionalInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdditionalInformation.Size = new System.Drawing.Size(1001, 528);
            this.tabAdditionalInformation.TabIndex = 1;
            this.tabAdditionalInformation.Text = "Additional Information";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(455, 317);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(132, 107);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(258, 171);
            this.txtNotes.TabIndex = 5;
            this.txtNotes.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(132, 76);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(258, 20);
            this.txtDepartment.TabIndex = 4;
            this.txtDepartment.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(132, 48);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(258, 20);
            this.txtCompany.TabIndex = 3;
            this.txtCompany.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(27, 110);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(38, 13);
            this.lblNotes.TabIndex = 2;
            this.lblNotes.Text = "Notes:";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(27, 79);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(62, 13);
            this.lblDepartment.TabIndex = 1;
            this.lblDepartment.Text = "Department";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(27, 51);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(51, 13);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company";
            // 
            // dlSeperator
            // 
            this.dlSeperator.LineColor = System.Drawing.SystemColors.ActiveBorder;
            this.dlSeperator.Location = new System.Drawing.Point(30, 308);
            this.dlSeperator.Name = "dlSeperator";
            this.dlSeperator.Size = new System.Drawing.Size(500, 3);
            this.dlSeperator.TabIndex = 6;
            // 
            // tabAvgAudiogram
            // 
            this.tabAvgAudiogram.BackColor = System.Drawing.Color.White;
            this.tabAvgAudiogram.Controls.Add(this._audiogramTableControl);
            this.tabAvgAudiogram.Controls.Add(this._audiogramDisplayControl);
            this.tabAvgAudiogram.Location = new System.Drawing.Point(4, 22);
            this.tabAvgAudiogram.Name = "tabAvgAudiogram";
            this.tabAvgAudiogram.Size = new System.Drawing.Size(1001, 528);
            this.tabAvgAudiogram.TabIndex = 2;
            this.tabAvgAudiogram.Text = "Average AudioSession";
            // 
            // _audiogramTableControl
            // 
            this._audiogramTableControl.BackColor = System.Drawing.Color.Transparent;
            this._audiogramTableControl.DualTable = false;
            this._audiogramTableControl.IsInTableTab = false;
            this._audiogramTableControl.Location = new System.Drawing.Point(10, 400);
            this._audiogramTableControl.Name = "_audiogramTableControl";
            this._audiogramTableControl.NoResponseValue = false;
            this._audiogramTableControl.ShowAC = true;
            this._audiogramTableControl.ShowBC = false;
            this._audiogramTableControl.ShowEarProtection1Air = false;
            this._audiogramTableControl.ShowEarProtection1FF = false;
            this._audiogramTableControl.ShowEarProtection2Air = false;
            this._audiogramTableControl.ShowEarProtection2FF = false;
            this._audiogramTableControl.ShowFF = false;
            this._audiogramTableControl.ShowIP = false;
            this._audiogramTableControl.ShowSISI = false;
            this._audiogramTableControl.ShowWeber = false;
            this._audiogramTableControl.Size = new System.Drawing.Size(960, 48);
            this._audiogramTableControl.TabIndex = 1;
            this._audiogramTableControl.WeberMode = false;
            // 
            // _audiogramDisplayControl
            // 
            this._audiogramDisplayControl.AttStepSize = 5;
            this._audiogramDisplayControl.AudiogramPictureGroundColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.AudiogramVisible_0 = false;
            this._audiogramDisplayControl.BackColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.ControlWithBone = false;
            this._audiogramDisplayControl.CursorAlphaTransparent = true;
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
            this._audiogramDisplayControl.Location = new System.Drawing.Point(7, 12);
            this._audiogramDisplayControl.MouseClickAndCursorEnable = true;
            this._audiogramDisplayControl.Name = "_audiogramDisplayControl";
            this._audiogramDisplayControl.PatientAge = 0;
            this._audiogramDisplayControl.PatientResponseIndicator = false;
            this._audiogramDisplayControl.PicBoxSize = new System.Drawing.Size(485, 355);
            this._audiogramDisplayControl.ShadowAudiogramVisible_0 = false;
            this._audiogramDisplayControl.ShowCursor = false;
            this._audiogramDisplayControl.Size = new System.Drawing.Size(970, 379);
            this._audiogramDisplayControl.TabIndex = 0;
            this._audiogramDisplayControl.ToneIndicator = false;
            // 
            // _saveFileDialog
            // 
            this._saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._saveFileDialog_FileOk);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 5;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 5;
            // 
            // GroupAudiogramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 580);
            this.Controls.Add(this.tcGroupAudiogram);
            this.Controls.Add(this.tsToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupAudiogramForm";
            this.Text = "GroupAudiogram";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupAudiogram_Load);
            this.SizeChanged += new System.EventHandler(this.GroupAudiogram_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this._dgInfo)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRightAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftAir)).EndInit();
            this.tcGroupAudiogram.ResumeLayout(false);
            this.tabStatistics.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabAdditionalInformation.ResumeLayout(false);
            this.tabAdditionalInformation.PerformLayout();
            this.tabAvgAudiogram.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
