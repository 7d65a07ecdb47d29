/*
 * Lets the user pick one audiogram and one tympanogram of the current patient, then print, preview
 * or export to PDF a combined report of the two. In DEFAULT mode the constructor reloads
 * SessionManager's per-patient audiogram and tympanogram collections from the database. In NOAH
 * mode it uses the measures already held in SessionManager.Measures. It then builds two tree grids
 * and the report list. Each grid row stores the measure's date, type code and ID in fixed cells;
 * GetSelectedMeasure reads them back, and the ID string is the key into the SessionManager
 * collections. When a selection changes, the chosen measure goes into SessionManager.A1 or T1 and
 * is shown in the main form's right control, and the report tools stay enabled only while both
 * grids have a selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.ExpandableDataGridView;
using Quadetor.Common;

namespace AudioConsole.Presentation.Forms
{
    public class CombiReports : Form, IMultiLanguage
    {
        #region const & vars
        // -- Selected Column indexes --
        private const int ID_COL = 3;
        private const int MEASURE_TYPE_COL = 2;
        private const int DATETIME_COL = 1;
        // -- Database gateways --
        private IPatientDBGateway _patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
        private IAudioSessionDBGateway _audiogramGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
        private ITympanogramDBGateway _tympanogramGateway = PersistenceManager.GetInstance.GetTympanogramDBGateway();
        // --
        private Patient _patientData;
        /// <summary>
        /// Shared by DisplayExportToPDFFileDialog and its FileOk and Disposed handlers; each export
        /// replaces it with a new dialog.
        /// </summary>
        private SaveFileDialog _fileDialog;
        #endregion
        #region controls
        // -- Form Componentens --      
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;        
        private GroupBox gbAudiograms;
        private TableLayoutPanel tableLayoutPanel2;
        private ToolStrip tsCombiReport;
        private ToolStripButton tsbCombiPrint;
        private ToolStripButton tsbCombiPreview;
        private ToolStripButton tsbCombiPDFExport;
        private IContainer components = null;
        private TreeGridView tgvAudiograms;
        private ImageList ilMeasurements;
        private DataGridViewImageColumn Type;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Type2;
        private DataGridViewTextBoxColumn Date2;
        private DataGridViewImageColumn clType;
        private DataGridViewTextBoxColumn clDate;
        private TableLayoutPanel tableLayoutPanel3;
        private ComboBox cBoxCombiReports;
        private GroupBox gbTympanograms;
        private TreeGridView tgvTympanograms;
        private Label lblCombiDesc;
        private TreeGridColumn colType;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn measureType;
        private DataGridViewTextBoxColumn colDateTimeSort;
        private TreeGridColumn colTypeT;
        private DataGridViewTextBoxColumn colDateT;
        private DataGridViewTextBoxColumn ColIDT;
        private DataGridViewTextBoxColumn colMeasureTypeT;
        private DataGridViewTextBoxColumn colDateTimeSortT;
        #endregion

        #region ctor
        public CombiReports()
        {            
            // Must run first, because every loader below fills the grids, image list and combo box
            // that the designer code creates.
            InitializeComponent();

            // DEFAULT mode loads nothing without a current patient, so the grids stay empty and
            // TriggerReportControls leaves every report tool disabled.
            if (SessionManager.GetInstance.CurrentPatient != null)
            {
                
                this._patientData = SessionManager.GetInstance.CurrentPatient;

                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
                {
                    DataGridViewImageColumn img1 = new DataGridViewImageColumn();
                    #region Columns Setup
                    img1.HeaderText = LanguageManager.GetInstance.GetItem(208);
                    img1.Name = "measureTypeImg";
                    img1.SortMode = DataGridViewColumnSortMode.Programmatic;
                    #endregion
                    // -- Load all the reports --
                    MainForm.GetInstance.LoadReports(MeasureTypes.None);

                    // -- Load the patient audiograms --
                    SessionManager.GetInstance.PatientAudiograms.Clear();
                    // Both collections are emptied before refilling, so they hold only this
                    // patient's measures when the grids look up IDs.
                    SessionManager.GetInstance.PatientTympanograms.Clear();
                    // --
                    DataTable audiogramTable = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(this._patientData.RecID);
                    DataTable tympanogramTable = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(this._patientData.RecID);
                    // --
                    AudioSession audiogram;
                    // Each row becomes an AudioSession stored under its ID column turned into a
                    // string, the same key form that the grid's ID cell produces for later
                    // lookups.
                    foreach (DataRow dr in audiogramTable.Rows)
                    {
                        audiogram = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(dr);
                        // --
                        SessionManager.GetInstance.PatientAudiograms.Add(dr["ID"].ToString(), audiogram);
                    }
                    // --
                    foreach (DataRow dr in tympanogramTable.Rows)
                        SessionManager.GetInstance.PatientTympanograms.Add(dr["ID"].ToString(), PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(dr));
                    // Runs after PatientAudiograms and PatientTympanograms are cleared and
                    // refilled above. Both LoadTreeGridViews and AddNodeToTreeView look up IDs in
                    // those collections, so they see the current patient's contents here.
                    this.LoadTreeGridViews();
                    // The report list loads after the grids, so a failure while loading reports
                    // does not prevent the measures from appearing.
                    this.LoadCombiReports();
                }
            }

            // If NOAH mode, load without retrieving from DB
            // the measures have been already retrieved and added in Measures collection
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
            {
                DataGridViewImageColumn img1 = new DataGridViewImageColumn();
                #region Columns Setup
                img1.HeaderText = LanguageManager.GetInstance.GetItem(208);
                img1.Name = "measureTypeImg";
                img1.SortMode = DataGridViewColumnSortMode.Programmatic;
                #endregion
                // -- Load all the reports --
                MainForm.GetInstance.LoadReports(MeasureTypes.None);
                // This branch runs whether or not a current patient is set, and it neither clears
                // nor refills PatientAudiograms or PatientTympanograms, so node building and
                // selection use whatever those collections already hold.
                this.LoadTreeGridViews();
                this.LoadCombiReports();
            }

            // Sets the report tools from the selection that LoadTreeGridViews made; if neither
            // loader ran, both grids are empty and the tools stay disabled.
            this.TriggerReportControls();
        }

        private void LoadCombiReports()
        {
            // Any exception from the lookup is swallowed, so the form still opens even if the
            // report list could not be filled.
            try
            {
                // Templates come from the Combi_Report folder beside the executable, filtered by
                // the "*fr*" pattern, with the user's saved default combi report index passed as
                // the preselection.
                string path = Application.StartupPath + "\\" +
                              "Combi_Report";
                int SelectedIndex= UserSettingsManager.GetInstance.GeneralSettings.DefaultCombiReportIndex;
                DirectoryInfo di = new DirectoryInfo(path);

                MainForm.GetInstance.LoadReports(cBoxCombiReports, "*fr*", di, "", MeasureTypes.None, SelectedIndex, false);
            }
            catch (Exception)
            {
            }
        }

        public void ClearControl()
        {
            // Acts only when the audiogram grid has rows. It removes that grid's columns and nodes
            // but leaves the tympanogram grid as it is. The following TriggerReportControls call
            // then disables the tools, because no audiogram row can be selected.
            if (this.tgvAudiograms.Rows.Count > 0)
            {
                this.tgvAudiograms.Columns.Clear();
                this.tgvAudiograms.Nodes.Clear();

                TriggerReportControls();
            }
        }

        #endregion
        // --
        public void LoadTreeGridViews()
        {
            // The image list is sized for the screen DPI before images are added. They are
            // appended in a fixed order, so index 0 (audiogram cross), 1 (speech) and 2
            // (tympanogram) match the ImageIndex values used in AddNodeToTreeView.
            this.ilMeasurements.ImageSize = GeneralHelper.GetInstance.GetDPICorrectedSize(25, 20);
            // 32-bit depth keeps the alpha channel of the resized icons.
            this.ilMeasurements.ColorDepth = ColorDepth.Depth32Bit;
            this.ilMeasurements.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_AU_cross_circle_100x80,
                                                                                this.ilMeasurements.ImageSize, true,
                                                                                System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            this.ilMeasurements.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Speech_100x80,
                                                                               this.ilMeasurements.ImageSize, true,
                                                                               System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            this.ilMeasurements.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_TY_100x80,
                                                                               this.ilMeasurements.ImageSize, true,
                                                                               System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            this.ilMeasurements.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Speech_100x80,
                                                                               this.ilMeasurements.ImageSize, true,
                                                                               System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));

            this.tgvAudiograms.ImageList = ilMeasurements;
            // Rows and nodes of both grids are cleared so a repeated load does not duplicate
            // entries.
            this.tgvAudiograms.Rows.Clear();
            this.tgvAudiograms.Nodes.Clear();

            this.tgvTympanograms.ImageList = ilMeasurements;
            this.tgvTympanograms.Rows.Clear();
            this.tgvTympanograms.Nodes.Clear();


            Font regularFont = new Font(this.tgvAudiograms.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
            Font boldFont = new Font(this.tgvTympanograms.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);

            // Outside NOAH mode the patient gateway is called with the patient's RecID before
            // SessionManager.Measures is read. Each entry is an object array: index 0 the ID, 1
            // the date text, 8 the type code and 9 the sort value. Code "2" goes to the
            // tympanogram grid, "1" or "3" to the audiogram grid, and any other code is not shown.
            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH)
            {
                _patientGateway.GetMeasuresToList(this._patientData.RecID);

                foreach (object[] dr in SessionManager.GetInstance.Measures)
                {
                    if (dr[8].ToString() == "2")
                        AddNodeToTreeView(this.tgvTympanograms, dr);

                    else if (dr[8].ToString() == "1" || dr[8].ToString() == "3")
                        AddNodeToTreeView(this.tgvAudiograms, dr);
                }
            }
            //In NOAH mode, retrive directly from Measures Collection
            else
            {
                // NOAH mode walks Measures from the last entry to the first, so rows appear in
                // reverse collection order. Only codes "2" and "1" are taken, so type "3" entries
                // are not listed in this mode.
                for (int i = SessionManager.GetInstance.Measures.Count - 1; i >= 0; i--)
                {
                    if (SessionManager.GetInstance.Measures[i][8].ToString() == "2")
                        AddNodeToTreeView(this.tgvTympanograms, SessionManager.GetInstance.Measures[i]);

                    else if (SessionManager.GetInstance.Measures[i][8].ToString() == "1")
                        AddNodeToTreeView(this.tgvAudiograms, SessionManager.GetInstance.Measures[i]);
                }
            }


            // Making row 0 current selects that whole row (full-row select), which is what lets
            // GetSelectedMeasure below find it; the header height is matched to the row height.
            if (this.tgvAudiograms.Rows.Count > 0)
            {
                this.tgvAudiograms.CurrentCell = this.tgvAudiograms.Rows[0].Cells[0];
                this.tgvAudiograms.ColumnHeadersHeight = this.tgvAudiograms.Rows[0].Height;
            }

            if (this.tgvTympanograms.Rows.Count > 0)
            {
                this.tgvTympanograms.CurrentCell = this.tgvTympanograms.Rows[0].Cells[0];
                this.tgvTympanograms.ColumnHeadersHeight = this.tgvTympanograms.Rows[0].Height;
            }
            else
                this.tgvTympanograms.ColumnHeadersHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(30);

            AudioSession audiogram = null;
            Tympanogram tympanogram = null;


            // The selected measure's ID, turned back into a string, keys the per-patient
            // collection. The as cast yields null for an entry of another type, in which case
            // nothing is loaded.
            if (this.GetSelectedMeasure(this.tgvAudiograms) != null)
                audiogram = SessionManager.GetInstance.PatientAudiograms[this.GetSelectedMeasure(this.tgvAudiograms).ID.ToString()] as AudioSession;

            if (this.GetSelectedMeasure(this.tgvTympanograms) != null)
                tympanogram = SessionManager.GetInstance.PatientTympanograms[this.GetSelectedMeasure(this.tgvTympanograms).ID.ToString()] as Tympanogram;


            if (audiogram != null)
            {
                // Stored measures are mapped without their patient; the lists hold the current patient's.
                audiogram.Patient = SessionManager.GetInstance.CurrentPatient;
                // A1 is assigned first and then handed to the right control, so the shared session
                // state and the display refer to the same audiogram.
                SessionManager.GetInstance.A1 = audiogram;                
                MainForm.GetInstance.RightControl.LoadAudiogram(SessionManager.GetInstance.A1);                
            }

            if (tympanogram != null)
            {
                // Same step for the tympanogram, mirroring the audiogram handling above.
                tympanogram.Patient = SessionManager.GetInstance.CurrentPatient;
                SessionManager.GetInstance.T1 = tympanogram;
                MainForm.GetInstance.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);                
            }

            // Re-evaluated after both automatic selections, so the tools are enabled only if both
            // grids ended up with a selected row.
            TriggerReportControls();
        }
        // --
        public Measure GetSelectedMeasure(TreeGridView tgv)
        {
            // The search covers top-level nodes and their direct children only, not deeper levels.
            // A speech child row under an audiogram is therefore found by the inner loop.
            TreeGridNode selectedNode = null;

            foreach (TreeGridNode tgn in tgv.Nodes)
            {
                if (tgn.Selected)
                {
                    selectedNode = tgn;
                    break;
                }
                else
                {
                    if (tgn.HasChildren)
                    {
                        foreach (TreeGridNode tgn2 in tgn.Nodes)
                        {
                            if (tgn2.Selected)
                            {
                                selectedNode = tgn2;
                                break;
                            }
                        }
                    }
                }
            }
            // --
            try
            {
                Measure selectedMeasure = null;

                if (selectedNode != null)
                {
                    // Cell 2 holds the type code as text. For a speech child row it is 3, giving
                    // SpeechSession; an unknown code gives None.
                    MeasureTypes measureType = this.GetMeasureType(Convert.ToInt16(selectedNode.Cells[2].Value.ToString()));
                    // --
                    bool isReference = false;

                    // A row whose background is LightGray is treated as a reference measure.
                    if (selectedNode.DefaultCellStyle.BackColor == Color.LightGray)
                        isReference = true;

                    // --
                    selectedMeasure =
                         new Measure(GeneralHelper.GetInstance.ConvertFromStringToInt(selectedNode.Cells[ID_COL].Value.ToString()),
                             DateTime.Parse(selectedNode.Cells[DATETIME_COL].Value.ToString()), isReference, measureType);
                }

                return selectedMeasure;
            }
            catch (Exception)
            {
                // Any failure while reading the cells, such as a null cell value or an unparsable
                // date, returns null instead of throwing; LoadTreeGridViews checks for null before
                // its lookup.
                return null;
            }
        }
        // --
        public TreeGridNode GetSelectedNode(TreeGridView tgv)
        {
            // Uses the same search as GetSelectedMeasure (top level, then direct children), but
            // returns the node itself, or null when nothing is selected.
            foreach (TreeGridNode tgn in tgv.Nodes)
            {
                if (tgn.Selected)
                {
                    return tgn;
                }
                else
                {
                    if (tgn.HasChildren)
                    {
                        foreach (TreeGridNode tgn2 in tgn.Nodes)
                            if (tgn2.Selected)
                                return tgn2;
                    }
                }
            }
            return null;
        }
        // --
        private MeasureTypes GetMeasureType(int measureTypeIndex)
        {
            // Maps the stored type code: 1 to AudioSession, 2 to ImpedanceSession, 3 to
            // SpeechSession. Any other value, for example 0 or 4, stays None.
            MeasureTypes measureType = MeasureTypes.None;

            switch (measureTypeIndex)
            {
                case 1: { measureType = MeasureTypes.AudioSession; break; }
                case 2: { measureType = MeasureTypes.ImpedanceSession; break; }
                case 3: { measureType = MeasureTypes.SpeechSession; break; }
            }

            return measureType;
        }
        // --   

        private void AddNodeToTreeView(TreeGridView tgv, object[] dr)
        {
            TreeGridNodeCollection tgvMain = tgv.Nodes;
            // Each measure becomes a top-level node whose first cell is left empty; the tree
            // column shows the image set just below.
            TreeGridNode tgnMeasure = tgvMain.Add("", dr[1].ToString(), dr[8].ToString(), dr[0].ToString(), dr[9].ToString());
            // Audiogram (1) and speech (3) codes both use image 0 and the tympanogram code (2)
            // uses image 2; any other code keeps the node's default image index.
            if (dr[8].ToString() == "1")
            {
                tgnMeasure.ImageIndex = 0;
            }
            else if (dr[8].ToString() == "2")
            {
                tgnMeasure.ImageIndex = 2;
            }
            else if (dr[8].ToString() == "3")
            {
                tgnMeasure.ImageIndex = 0;
            }

            // This lookup runs for every row, tympanograms included, and goes by the measure ID
            // from dr[0]. It relies on PatientAudiograms being filled before the tree is built. In
            // DEFAULT mode the constructor refills that collection before it calls
            // LoadTreeGridViews.
            AudioSession audiogram = SessionManager.GetInstance.PatientAudiograms[dr[0].ToString()] as AudioSession;
            TreeGridNode tgnChild = null;
            // When the audiogram found under this ID has speech data, a child node is added with
            // the same date, ID and sort value but type code 3 and the speech image. Selecting
            // that child therefore yields a SpeechSession measure for the same ID.
            if (audiogram != null && audiogram.HasSpeechDataProp)
            {
                TreeGridNodeCollection tgvChild = tgnMeasure.Nodes;                
                tgnChild = tgvChild.Add("", dr[1].ToString(), 3, dr[0].ToString(), dr[9].ToString());
                tgnChild.ImageIndex = 1;
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        #region section Report manipulation
        private void tsbCombiPrint_Click(object sender, EventArgs e)
        {
            // Print and preview pass the combo box's current item to ReportManager. These buttons
            // are disabled until both grids have a selected row.
            ReportManager.GetInstance.HandleReport(cBoxCombiReports.SelectedItem, ReportAction.Print);
        }

        private void tsbCombiPreview_Click(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleReport(cBoxCombiReports.SelectedItem, ReportAction.Preview);
        }

        private void tsbCombiPDFExport_Click(object sender, EventArgs e)
        {
            this.DisplayExportToPDFFileDialog();
        }
        // --
        public void DisplayExportToPDFFileDialog()
        {
            #region File dialog options
            // A new dialog is created for each export, with its handlers attached. The export
            // starts only through FileOk, whose Dispose call raises Disposed, and Disposed runs
            // the export. Cancelling raises no FileOk, so no export runs and this code does not
            // dispose the dialog.
            _fileDialog = new SaveFileDialog();
            _fileDialog.FileOk += new CancelEventHandler(_fileDialog_FileOk);
            _fileDialog.Disposed += new EventHandler(_fileDialog_Disposed);

            // Set file name and filter options.
            _fileDialog.FileName = (SessionManager.GetInstance.CurrentPatient != null ? SessionManager.GetInstance.CurrentPatient.ID.ToString() + "_" : "") + DateTime.Now.Day + "-" + DateTime.Now.Month + "-" + DateTime.Now.Year;
            // The filter is the localized label followed by "| *.pdf", so only PDF files are
            // offered.
            _fileDialog.Filter = LanguageManager.GetInstance.GetItem(251) + " | *.pdf";
            _fileDialog.ShowDialog();
            #endregion
        }
        // --
        private void _fileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The chosen file name must reach ReportManager before Dispose, because Dispose raises
            // the Disposed handler that starts the export.
            ReportManager.GetInstance.ExportFilename = _fileDialog.FileName;
            _fileDialog.Dispose();
        }
        // --
        private void _fileDialog_Disposed(object sender, EventArgs e)
        {
            // Exports the selected combi report to the ExportFilename that the FileOk handler set.
            ReportManager.GetInstance.HandleReport(cBoxCombiReports.SelectedItem, ReportAction.Export);
        }
        #endregion

        /// <summary>
        /// Dis/Enables toolbar buttons depending on which list is selected
        /// or if an entry in the list is selected
        /// </summary>
        private void TriggerReportControls()
        {
            bool trigger = false;

            // Example: with an audiogram selected but an empty tympanogram grid, trigger stays
            // false, so print, preview, export and the report combo box are all disabled.
            if (tgvAudiograms.SelectedRows.Count > 0 && tgvTympanograms.SelectedRows.Count > 0) trigger = true;
            tsbCombiPDFExport.Enabled = trigger;
            tsbCombiPreview.Enabled = trigger;
            tsbCombiPrint.Enabled = trigger;
            cBoxCombiReports.Enabled = trigger;
        }

        /// <summary>
        /// Closed event handler.<br/>
        /// Clears the left control values for the previous measurement.<br/>
        /// Resets the flags for the resizing of the individual test result panes.
        /// </summary>
        /// <param name="sender">Source class</param>
        /// <param name="e">Event args</param>
        private void CombiReports_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The left control's previous measure is cleared and both resize flags are set before
            // SelectAndDisplayMeasure runs, so the redisplay after closing starts from that reset
            // state.
            MainForm.GetInstance.LeftControl.PreviousMeasure = null;
            MainForm.GetInstance.RightControl.NeedToResizeAudiogramDisplayEngine = true;
            MainForm.GetInstance.RightControl.NeedToResizeTympanogramDisplayEngine = true;
            MainForm.GetInstance.LeftControl.SelectAndDisplayMeasure();
        }

        /// <summary>
        /// Cell mouse down event handler for the audiograms tree grid.<br/>
        /// Sets the clicked row to be selected and formats it accordingly.
        /// </summary>
        /// <param name="sender">Source class</param>
        /// <param name="e">Event args</param>
        private void tgvAudiograms_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            AudioSession audiogram = null;
            // The row that was current before the click is kept. A measure is loaded only when the
            // click moves to a different row, so clicking the same row again, clicking a header
            // (RowIndex −1), or having no previous current row loads nothing.
            DataGridViewRow row = this.tgvAudiograms.CurrentRow;

            if (e.RowIndex >= 0)
                this.tgvAudiograms.CurrentCell = this.tgvAudiograms.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (this.tgvAudiograms.CurrentCell != null && this.tgvAudiograms.CurrentCell.Selected)
            {
                // The new row's ID keys PatientAudiograms; a speech child row carries its parent's
                // ID, so it loads the same audiogram.
                if (row != null && !this.tgvAudiograms.CurrentRow.Equals(row))
                    audiogram = SessionManager.GetInstance.PatientAudiograms[this.GetSelectedMeasure(this.tgvAudiograms).ID.ToString()] as AudioSession;
            }

            if (audiogram != null)
            {
                // Stored measures are mapped without their patient; the lists hold the current patient's.
                audiogram.Patient = SessionManager.GetInstance.CurrentPatient;
                SessionManager.GetInstance.A1 = audiogram;
                MainForm.GetInstance.RightControl.LoadAudiogram(SessionManager.GetInstance.A1);
            }
            // The tools are re-evaluated after every click, even when no measure was loaded.
            TriggerReportControls();
        }

        /// <summary>
        /// Cell mouse down event handler for the tympanograms tree grid <br/>
        /// Sets the clicked row to be selected and formats it accordingly.
        /// </summary>
        /// <param name="sender">Source class</param>
        /// <param name="e">Event args</param>
        private void tgvTympanograms_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Tympanogram tympanogram = null;
            // Same pattern as the audiogram handler: only a move to a different row reloads, here
            // into T1 and the right control's tympanogram view.
            DataGridViewRow row = this.tgvTympanograms.CurrentRow;

            if (e.RowIndex >= 0)
                this.tgvTympanograms.CurrentCell = this.tgvTympanograms.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (this.tgvTympanograms.CurrentCell != null && this.tgvTympanograms.CurrentCell.Selected)
            {
                if (row != null && !this.tgvTympanograms.CurrentRow.Equals(row))
                    tympanogram = SessionManager.GetInstance.PatientTympanograms[this.GetSelectedMeasure(this.tgvTympanograms).ID.ToString()] as Tympanogram;
            }

            if (tympanogram != null)
            {
                tympanogram.Patient = SessionManager.GetInstance.CurrentPatient;
                SessionManager.GetInstance.T1 = tympanogram;
                MainForm.GetInstance.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);
            }
            TriggerReportControls();
        }

        /// <summary>
        /// Event handler for the load event (form)
        /// </summary>
        /// <param name="sender">Source class</param>
        /// <param name="e">Event args</param>
        private void CombiReports_Load(object sender, EventArgs e)
        {
            // Toolbar size and icon size are scaled for the screen DPI from base values of 106 by
            // 45 and 45 by 45.
            int height = GeneralHelper.GetInstance.GetDPICorrectedVal(45);
            int width = GeneralHelper.GetInstance.GetDPICorrectedVal(106);
            int size = GeneralHelper.GetInstance.GetDPICorrectedVal(45);

            tsCombiReport.Size = new Size(width, height);

            tsCombiReport.ImageScalingSize = new Size(size, size);

            Size iconSize = new Size(size, size);

            // The designer's icons are replaced by copies resized to the DPI-scaled size, so the
            // buttons match the new ImageScalingSize.
            tsbCombiPreview.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Preview3, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            tsbCombiPrint.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_printer2, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            tsbCombiPDFExport.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_PDF_document, iconSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            // Texts are set on Load, after the constructor has already built the grids, so the
            // column headers exist to be renamed.
            this.SetLanguage();
        }
        private void CombiReports_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 17 is the Ctrl key. While it is held, both grids are disabled; KeyPreview
            // is on, so the form sees the key even when a grid has focus.
            if (e.KeyValue == 17)
            {
                tgvTympanograms.Enabled = false;
                tgvAudiograms.Enabled = false;
            }
        }
        private void CombiReports_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Ctrl re-enables both grids.
            if(e.KeyValue==17)
            {
                tgvTympanograms.Enabled = true;
                tgvAudiograms.Enabled = true;
            }
        }

        #region IMultiLanguage Members

        public void SetLanguage()
        {
            // Every visible text comes from LanguageManager by item number, so switching languages
            // only needs another call to this method.
            this.Text = LanguageManager.GetInstance.GetItem(896);
            lblCombiDesc.Text = LanguageManager.GetInstance.GetItem(897);
            
            tsbCombiPDFExport.Text = LanguageManager.GetInstance.GetItem(13);
            tsbCombiPrint.Text = LanguageManager.GetInstance.GetItem(9);
            tsbCombiPreview.Text = LanguageManager.GetInstance.GetItem(8);
            gbAudiograms.Text = LanguageManager.GetInstance.GetItem(626);
            gbTympanograms.Text = LanguageManager.GetInstance.GetItem(627);
            // --
            if (this.tgvAudiograms.Columns.Count > 1)
            {
                this.tgvAudiograms.Columns[1].HeaderText = LanguageManager.GetInstance.GetItem(209);
                this.tgvAudiograms.Columns[2].HeaderText = LanguageManager.GetInstance.GetItem(208);
            }
            if (this.tgvTympanograms.Columns.Count > 1)
            {
                this.tgvTympanograms.Columns[1].HeaderText = LanguageManager.GetInstance.GetItem(209);
                this.tgvTympanograms.Columns[2].HeaderText = LanguageManager.GetInstance.GetItem(208);
            }
        }


        #endregion

        #region Auto-generated
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the image list, before the base form
            // cleanup.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombiReports));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbAudiograms = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tsCombiReport = new System.Windows.Forms.ToolStrip();
            this.tsbCombiPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbCombiPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbCombiPDFExport = new System.Windows.Forms.ToolStripButton();
            this.cBoxCombiReports = new System.Windows.Forms.ComboBox();
            this.lblCombiDesc = new System.Windows.Forms.Label();
            this.gbTympanograms = new System.Windows.Forms.GroupBox();
            this.ilMeasurements = new System.Windows.Forms.ImageList(this.components);
            this.tgvAudiograms = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridView();
            this.tgvTympanograms = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridView();
            this.Type2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeT = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridColumn();
            this.colDateT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIDT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasureTypeT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTimeSortT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measureType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTimeSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbAudiograms.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tsCombiReport.SuspendLayout();
            this.gbTympanograms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgvAudiograms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgvTympanograms)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel1.Controls.Add(this.gbAudiograms, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCombiDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbTympanograms, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(680, 410);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // gbAudiograms
            // 
            this.gbAudiograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAudiograms.Controls.Add(this.tgvAudiograms);
            this.gbAudiograms.Location = new System.Drawing.Point(3, 108);
            this.gbAudiograms.Name = "gbAudiograms";
            this.gbAudiograms.Size = new System.Drawing.Size(334, 299);
            this.gbAudiograms.TabIndex = 2;
            this.gbAudiograms.TabStop = false;
            this.gbAudiograms.Text = "Audiograms";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 96.78457F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(343, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(334, 99);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tsCombiReport, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cBoxCombiReports, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.10753F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 69.89247F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(318, 93);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // tsCombiReport
            // 
            this.tsCombiReport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tsCombiReport.BackColor = System.Drawing.SystemColors.Menu;
            this.tsCombiReport.Dock = System.Windows.Forms.DockStyle.None;
            this.tsCombiReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCombiReport.ImageScalingSize = new System.Drawing.Size(45, 45);
            this.tsCombiReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCombiPrint,
            this.tsbCombiPreview,
            this.tsbCombiPDFExport});
            this.tsCombiReport.Location = new System.Drawing.Point(168, 34);
            this.tsCombiReport.Name = "tsCombiReport";
            this.tsCombiReport.Size = new System.Drawing.Size(150, 52);
            this.tsCombiReport.TabIndex = 1;
            this.tsCombiReport.Text = "toolStrip1";
            // 
            // tsbCombiPrint
            // 
            this.tsbCombiPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCombiPrint.Enabled = false;
            this.tsbCombiPrint.Image = global::AudioConsole.Properties.Resources.Icon_printer2;
            this.tsbCombiPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCombiPrint.Name = "tsbCombiPrint";
            this.tsbCombiPrint.Size = new System.Drawing.Size(49, 49);
            this.tsbCombiPrint.Text = "Print combined report";
            this.tsbCombiPrint.Click += new System.EventHandler(this.tsbCombiPrint_Click);
            // 
            // tsbCombiPreview
            // 
            this.tsbCombiPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCombiPreview.Enabled = false;
            this.tsbCombiPreview.Image = global::AudioConsole.Properties.Resources.Icon_Preview3;
            this.tsbCombiPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCombiPreview.Name = "tsbCombiPreview";
            this.tsbCombiPreview.Size = new System.Drawing.Size(49, 49);
            this.tsbCombiPreview.Text = "Preview print of combined report";
            this.tsbCombiPreview.Click += new System.EventHandler(this.tsbCombiPreview_Click);
            // 
            // tsbCombiPDFExport
            // 
            this.tsbCombiPDFExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCombiPDFExport.Enabled = false;
            this.tsbCombiPDFExport.Image = global::AudioConsole.Properties.Resources.Icon_PDF_document;
            this.tsbCombiPDFExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCombiPDFExport.Name = "tsbCombiPDFExport";
            this.tsbCombiPDFExport.Size = new System.Drawing.Size(49, 49);
            this.tsbCombiPDFExport.Text = "Export combined report as PDF";
            this.tsbCombiPDFExport.Click += new System.EventHandler(this.tsbCombiPDFExport_Click);
            // 
            // cBoxCombiReports
            // 
            this.cBoxCombiReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBoxCombiReports.Enabled = false;
            this.cBoxCombiReports.FormattingEnabled = true;
            this.cBoxCombiReports.Location = new System.Drawing.Point(3, 3);
            this.cBoxCombiReports.Name = "cBoxCombiReports";
            this.cBoxCombiReports.Size = new System.Drawing.Size(312, 21);
            this.cBoxCombiReports.TabIndex = 2;
            // 
            // lblCombiDesc
            // 
            this.lblCombiDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCombiDesc.AutoSize = true;
            this.lblCombiDesc.Location = new System.Drawing.Point(3, 46);
            this.lblCombiDesc.Name = "lblCombiDesc";
            this.lblCombiDesc.Size = new System.Drawing.Size(334, 13);
            this.lblCombiDesc.TabIndex = 10;
            this.lblCombiDesc.Text = "Please select a measurement in each list to create a combined report.";
            // 
            // gbTympanograms
            // 
            this.gbTympanograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTympanograms.Controls.Add(this.tgvTympanograms);
            this.gbTympanograms.Location = new System.Drawing.Point(343, 108);
            this.gbTympanograms.Name = "gbTympanograms";
            this.gbTympanograms.Size = new System.Drawing.Size(334, 299);
            this.gbTympanograms.TabIndex = 9;
            this.gbTympanograms.TabStop = false;
            this.gbTympanograms.Text = "Tympanograms";
            // 
            // ilMeasurements
            // 
            this.ilMeasurements.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilMeasurements.ImageSize = new System.Drawing.Size(25, 17);
            this.ilMeasurements.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tgvAudiograms
            // 
            this.tgvAudiograms.AllowUserToAddRows = false;
            this.tgvAudiograms.AllowUserToDeleteRows = false;
            this.tgvAudiograms.AllowUserToResizeRows = false;
            this.tgvAudiograms.BackgroundColor = System.Drawing.Color.White;
            this.tgvAudiograms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tgvAudiograms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colDate,
            this.colID,
            this.measureType,
            this.colDateTimeSort});
            this.tgvAudiograms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgvAudiograms.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tgvAudiograms.GridColor = System.Drawing.Color.White;
            this.tgvAudiograms.ImageList = null;
            this.tgvAudiograms.Location = new System.Drawing.Point(3, 16);
            this.tgvAudiograms.MultiSelect = false;
            this.tgvAudiograms.Name = "tgvAudiograms";
            this.tgvAudiograms.ReadOnly = true;
            this.tgvAudiograms.RowHeadersVisible = false;
            this.tgvAudiograms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tgvAudiograms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgvAudiograms.ShowCellErrors = false;
            this.tgvAudiograms.ShowLines = false;
            this.tgvAudiograms.ShowRowErrors = false;
            this.tgvAudiograms.Size = new System.Drawing.Size(328, 280);
            this.tgvAudiograms.TabIndex = 8;
            this.tgvAudiograms.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tgvAudiograms_CellMouseDown);
            // 
            // tgvTympanograms
            // 
            this.tgvTympanograms.AllowUserToAddRows = false;
            this.tgvTympanograms.AllowUserToDeleteRows = false;
            this.tgvTympanograms.AllowUserToResizeRows = false;
            this.tgvTympanograms.BackgroundColor = System.Drawing.Color.White;
            this.tgvTympanograms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tgvTympanograms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTypeT,
            this.colDateT,
            this.ColIDT,
            this.colMeasureTypeT,
            this.colDateTimeSortT});
            this.tgvTympanograms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgvTympanograms.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tgvTympanograms.GridColor = System.Drawing.Color.White;
            this.tgvTympanograms.ImageList = null;
            this.tgvTympanograms.Location = new System.Drawing.Point(3, 16);
            this.tgvTympanograms.MultiSelect = false;
            this.tgvTympanograms.Name = "tgvTympanograms";
            this.tgvTympanograms.ReadOnly = true;
            this.tgvTympanograms.RowHeadersVisible = false;
            this.tgvTympanograms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tgvTympanograms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgvTympanograms.ShowCellErrors = false;
            this.tgvTympanograms.ShowLines = false;
            this.tgvTympanograms.ShowRowErrors = false;
            this.tgvTympanograms.Size = new System.Drawing.Size(328, 280);
            this.tgvTympanograms.TabIndex = 8;
            this.tgvTympanograms.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tgvTympanograms_CellMouseDown);
            // 
            // Type2
            // 
            this.Type2.Name = "Type2";
            // 
            // Date2
            // 
            this.Date2.Name = "Date2";
            // 
            // Date
            // 
            this.Date.Name = "Date";
            // 
            // clDate
            // 
            this.clDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clDate.FillWeight = 142.132F;
            this.clDate.HeaderText = "Date";
            this.clDate.Name = "clDate";
            this.clDate.ReadOnly = true;
            this.clDate.Width = 128;
            // 
            // colTypeT
            // 
            this.colTypeT.DefaultNodeImage = null;
            this.colTypeT.HeaderText = "Type";
            this.colTypeT.Name = "colTypeT";
            this.colTypeT.ReadOnly = true;
            this.colTypeT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDateT
            // 
            this.colDateT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDateT.HeaderText = "Date";
            this.colDateT.Name = "colDateT";
            this.colDateT.ReadOnly = true;
            this.colDateT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColIDT
            // 
            this.ColIDT.HeaderText = "ID";
            this.ColIDT.Name = "ColIDT";
            this.ColIDT.ReadOnly = true;
            this.ColIDT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColIDT.Visible = false;
            // 
            // colMeasureTypeT
            // 
            this.colMeasureTypeT.HeaderText = "MeasureType";
            this.colMeasureTypeT.Name = "colMeasureTypeT";
            this.colMeasureTypeT.ReadOnly = true;
            this.colMeasureTypeT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMeasureTypeT.Visible = false;
            // 
            // colDateTimeSortT
            // 
            this.colDateTimeSortT.HeaderText = "DateTimeSort";
            this.colDateTimeSortT.Name = "colDateTimeSortT";
            this.colDateTimeSortT.ReadOnly = true;
            this.colDateTimeSortT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDateTimeSortT.Visible = false;
            // 
            // colType
            // 
            this.colType.DefaultNodeImage = null;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Visible = false;
            this.colID.Width = 5;
            // 
            // measureType
            // 
            this.measureType.DataPropertyName = "measureType";
            this.measureType.HeaderText = "MeasureType";
            this.measureType.Name = "measureType";
            this.measureType.ReadOnly = true;
            this.measureType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.measureType.Visible = false;
            this.measureType.Width = 5;
            // 
            // colDateTimeSort
            // 
            this.colDateTimeSort.HeaderText = "DateTimeSort";
            this.colDateTimeSort.Name = "colDateTimeSort";
            this.colDateTimeSort.ReadOnly = true;
            this.colDateTimeSort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDateTimeSort.Visible = false;
            // 
            // CombiReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 434);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CombiReports";
            this.Text = "CombiReports";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CombiReports_FormClosed);
            this.Load += new System.EventHandler(this.CombiReports_Load);
            this.KeyDown += new KeyEventHandler(CombiReports_KeyDown);
            this.KeyUp += new KeyEventHandler(CombiReports_KeyUp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbAudiograms.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tsCombiReport.ResumeLayout(false);
            this.tsCombiReport.PerformLayout();
            this.gbTympanograms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgvAudiograms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgvTympanograms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }


}
