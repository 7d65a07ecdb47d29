/*
 * Imports patient data into the application's current database from a CSV file, a single XML3
 * file, a folder of XML3 files or an older Access database, and exports patients to one XML3 file
 * each. It can also move the active database into a new SQLite file by running an external
 * migration tool. A private Modes value works as a small state machine. The radio handlers and the
 * file dialog set a load mode, and the start button runs the matching BackgroundWorker and then
 * moves the mode on to its import counterpart. The real import work goes through an
 * IDataImportObject chosen by source and by database type. Worker threads report through
 * Invoke-aware setters and helpers, and closing the form refreshes the parent grid once work has
 * run and deletes any temporary copy of a source database.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AudioConsole.BusinessLogic;
using static AudioConsole.BusinessLogic.UpdateManager;
using System.Collections.Generic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.DataImport;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Interfaces;
using Quadetor.Common;
using System.Threading;
using System.Xml;
using System.Text;
using System.Threading.Tasks;

namespace AudioConsole.Presentation.Forms
{
	/// <summary>
	/// SetLanguage implements IMultiLanguage by rewriting every caption from LanguageManager
	/// phrases. The form expects TotalPatientCount and SelectedPatients to be assigned before it
	/// loads.
	/// </summary>
	public class ImportExportDataForm : System.Windows.Forms.Form, IMultiLanguage
    {
        #region Properties
        /// <summary>
        /// Gets or sets the total patient count.
        /// </summary>
        /// <value>The total patient count.</value>
        //General purpose
        int _totalPatientCount;
		/// <summary>
		/// SelectedPatients compares against this count, so assign this property first.
		/// </summary>
		public int TotalPatientCount
		{
			get {
                return _totalPatientCount;
			}
			set {
				_totalPatientCount = value;
				// Fills the {0} placeholder of the current caption, so the designer text "Export
				// all {0} patients" becomes "Export all 42 patients" for 42. A later assignment
				// finds no placeholder and leaves the caption as it is, until SetLanguage rebuilds
				// it from the phrase template.
				rbExportAllPatients.Text = string.Format(rbExportAllPatients.Text, this._totalPatientCount);

				// With no patients there is nothing to export, so both scope choices and the start
				// button are turned off. This setter never turns them back on.
				if(_totalPatientCount == 0)
				{
					rbExportSelectedPatients.Enabled = false;
					rbExportAllPatients.Enabled = false;
					btnBeginWork.Enabled = false;
				}
			}
		}

        /// <summary>
        /// Gets or sets the selected patients.
        /// </summary>
        /// <value>The selected patients.</value>
        DataGridViewSelectedRowCollection _selectedPatients;
        /// <summary>
        /// For 5 patients in total: 5 selected disables the selected-only choice and checks "all";
        /// 3 selected checks the selected-only choice; 0 selected disables the selected-only
        /// choice. A null value throws at the Count read below.
        /// </summary>
        public DataGridViewSelectedRowCollection SelectedPatients
		{
			get {
                return _selectedPatients;
			}
			set {
				_selectedPatients = value;

				rbExportSelectedPatients.Text = string.Format(rbExportSelectedPatients.Text, this._selectedPatients.Count);

				if (_selectedPatients.Count > 0)
				{
					if(this._selectedPatients.Count == this._totalPatientCount)
					{
						rbExportSelectedPatients.Enabled = false;
						rbExportAllPatients.Checked = true;
					}
					else
						rbExportSelectedPatients.Checked = true;
				}
				else
				{
					rbExportSelectedPatients.Enabled = false;
				}
			}
		}
        /// <summary>
        /// Created in _inputFileDialog_FileOk for database sources, or inside each CSV and XML3
        /// load worker. The workers read source counts from it and run the import through it.
        /// </summary>
        private IDataImportObject _dataImportObject = null;
        /// <summary>
        /// Opened on the selected .mdb in _inputFileDialog_FileOk, where it is used for table
        /// checks. The load worker calls UpdateOldDatabase on it for legacy sources.
        /// </summary>
        private OldDatabaseUpdate updateObject = null;
        /// <summary>
        /// Set only when FileOk recognises a version 3 source. The load worker runs UpdateDatabase
        /// on it while DBManager points at _AC3_db.
        /// </summary>
        private DatabaseUpdate updateObject_300 = null;
        /// <summary>
        /// Current step of the import state machine. Load modes start a worker; import modes are
        /// set right after a worker starts and wait for a new file choice.
        /// </summary>
        private Modes _mode = Modes.CSV_Load;
        private ACDBType _dbType = ACDBType.LEGACY;
        private string _srcDatabasePath = "";
        /// <summary>
        /// Path of the "_import.mdb" copy made by the database load worker. The import step and
        /// btnCancel_Click both delete it.
        /// </summary>
        private string _working_copy_path = "";
        /// <summary>
        /// Source path that the version 3 upgrade temporarily installs as DBManager's data source.
        /// </summary>
        private string _AC3_db = "";
        /// <summary>
        /// The file chosen in the dialog. The load worker copies it to build the working copy path.
        /// </summary>
        private FileInfo _originalDB = null;
        private PatientDatabaseForm _parent;
        private System.Windows.Forms.OpenFileDialog _inputFileDialog;
        /// <summary>
        /// Set by each recognised branch in FileOk. It tells the load worker to copy and upgrade
        /// the source before importing.
        /// </summary>
        private bool _updateOldDatabase = true;
        /// <summary>
        /// When true, closing the form reloads the parent's grid so imported or migrated data shows
        /// up.
        /// </summary>
        private bool _workIsDone = false;
        private BackgroundWorker _bw;
        private BackgroundWorker _bwLoadDatabase;
        private BackgroundWorker _bwCSV;
        private BackgroundWorker _bwCSVLoad;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Winforms
        /// <summary>
        /// Gets or sets the data import object
        /// </summary>
        /// <value>The data import object.</value>
		public IDataImportObject DataImportObject
		{
			get { return _dataImportObject; }
			set { _dataImportObject = value; }
		}

        private FastReport.EnvironmentSettings environmentSettings1;
		private TabControl tabControl;
		private TabPage tabImport;
		private GroupBox gbImportType;
        private RadioButton rbDB;
        private RadioButton rbCSV;
		private Label lblImportType;
		private Label lblImportStatus;
		private Label lblImportProgress;
		private ProgressBar pbStatus;
		private TextBox txtImportStatus;
		private Label lblSourcePath;
		private TextBox txtSourcePath;
		private Button btnBrowseSourceDB;
		private TabPage tabExport;
		private Button btnClose;
		private GroupBox gbExportType;
		private RadioButton rbXML3Export;
		private Label lblExportType;
		private Label lblDestPath;
		private TextBox txtDestPath;
		private Button btnBrowseDestDir;
		private TableLayoutPanel tableLayoutPanel3;
		private Label lblExportStatus;
		private Label lblExportProgress;
		private ProgressBar pbStatusExport;
		private TextBox txtExportStatus;
		private RadioButton rbExportAllPatients;
		private RadioButton rbExportSelectedPatients;
		private BackgroundWorker _bwXML3Export;
		private FolderBrowserDialog _folderBrowserDialogExport;
		private RadioButton rbXML3Import;
        private BackgroundWorker _bwXML3Load;
		private RadioButton rbXML3FromFolder;
        private FolderBrowserDialog _folderBrowserDialogImport;
        private BackgroundWorker _bwXML3LoadFromFolder;
		private TabPage tabMigrateDB;
		private Label labelStatus;
		private TextBox ImportStatus;
		private Label labelDestinationPath;
		private TextBox migrateDBDir;
		private GroupBox groupBox1;
		private RadioButton radioButton3;
		private Label label4;
		private Button btnBrowseMigrateDBDir;
        private System.Windows.Forms.Button btnBeginWork;
        private System.Windows.Forms.Button btnCSVTemplate;
		private Button btnChangeDb;
		private ProgressBar migrateProgressBar;

        /// <summary>
        /// Gets or sets the status text on the Import tab
        /// </summary>
        /// <value>The set status text import.</value>
		public string SetStatusTextImport
		{
            //thread safe
			set {
				// The setter appends rather than replaces, so each assignment adds text to the
				// box. From a worker thread it blocks on Invoke until the UI thread has run
				// SetTextImport.
				if (this.txtImportStatus.InvokeRequired)
				{
					SetTextCallback setTextCallback = new SetTextCallback(SetTextImport);
					this.Invoke(setTextCallback, new object[]{ value });
				}
				else
					this.txtImportStatus.Text += value;
			}
		}

        /// <summary>
        /// Gets or sets the status text on the export tab
        /// </summary>
        /// <value>The set status text export.</value>
        public string SetStatusTextExport
		{
            //thread safe
			set {
				// Append-only, like SetStatusTextImport. It is marshalled to the UI thread when
				// called from the export worker.
				if (this.txtExportStatus.InvokeRequired)
				{
					SetTextCallback setTextCallback = new SetTextCallback(SetTextExport);
					this.Invoke(setTextCallback, new object[]{ value });
				}
				else
					this.txtExportStatus.Text += value;
			}
		}
		#endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportExportDataForm"/> class.
        /// </summary>
        /// <param name="parent">The parent form</param>
		public ImportExportDataForm(PatientDatabaseForm parent) : base()
		{
			// Must run first, because every later line touches designer-created controls.
			InitializeComponent();
			_parent = parent;
            
            btnBeginWork.Text         = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
            SetTextImport(LanguageManager.GetInstance.GetItem((int)Phrases.ImportPatientData));
            SetTextExport(LanguageManager.GetInstance.GetItem((int)Phrases.ExportPatientData));
			// Replaces the dialog that InitializeComponent created and wired to FileOk. The new
			// instance has no FileOk handler until btnBrowseSourceDB_Click attaches one.
			_inputFileDialog = new System.Windows.Forms.OpenFileDialog();
			_folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            
            // _mode starts as CSV_Load, so rbCSV is checked. Its CheckedChanged handler then sets
            // the filter, labels and template button.
            if(this._mode == Modes.CSV_Load)
			{
				rbCSV.Checked = true;
			}
            else if(this._mode == Modes.Database_Load)
            {
				rbDB.Checked = true;
            }
            

            this.tabControl.SelectedTab = tabImport;
		}
		#endregion

		private void EnableDisableAllComponents(bool enabled)
		{
            // Sets the wait cursor for the whole application while work runs. The migrate tab's
            // controls and the template button are not touched here.
            Application.UseWaitCursor = !enabled;
			this.EnableDisableRadioButton(enabled,  this.rbCSV);
			this.EnableDisableRadioButton(enabled,  this.rbDB);
			this.EnableDisableRadioButton(enabled,  this.rbXML3Import);
			this.EnableDisableRadioButton(enabled,  this.rbXML3Export);
			this.EnableDisableRadioButton(enabled,  this.rbXML3FromFolder);

			this.EnableDisableButton(enabled, this.btnBeginWork);
			this.EnableDisableButton(enabled, this.btnClose);
			this.EnableDisableButton(enabled, this.btnBrowseSourceDB);
			this.EnableDisableButton(enabled, this.btnBrowseDestDir);

			this.EnableDisableTextBox(enabled, this.txtSourcePath);
			this.EnableDisableTextBox(enabled, this.txtDestPath);
		}

		private bool ExportXML3(string directory)
		{
			// An empty directory yields false without writing anything. The export worker reports
			// that as an error.
			if (directory == string.Empty)
				return false;

			// Any exception, from a database gateway, from XML writing or from a bad recID cell,
			// ends the whole export with false. Files already written for earlier patients stay on
			// disk.
			try
            {
				List<Patient> patients = new List<Patient>();
				List<Measure> measures = new List<Measure>();
				// Slots 0 and 1 stay null; slot 2 receives the measure list of the patient being
				// exported.
				object[] exportPatientParameters = new object[3];
                exportPatientParameters[0] = null;
                exportPatientParameters[1] = null;
                AudioConsole.BusinessLogic.Concepts.Patient p;

                // "All" loads every patient row from the database. "Selected" reloads each grid
                // row by its recID cell. If neither radio is checked, the list stays empty and the
                // method returns true with no files written.
                if (rbExportAllPatients.Checked)
                {
                    foreach (DataRow row in PersistenceManager.GetInstance.GetPatientDBGateway().GetPatients().Rows)
                    {
                        p = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(row);
                        patients.Add(p);
                    }
                }
                else if (rbExportSelectedPatients.Checked)
                {
                    foreach (DataGridViewRow row in this._selectedPatients)
                    {
                        p = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(int.Parse(row.Cells["recID"].Value.ToString()));
                        patients.Add(p);
                    }
                }

                string dateTime;
                string exportXMLFile;

                foreach(AudioConsole.BusinessLogic.Concepts.Patient patient in patients)
				{
					p = (AudioConsole.BusinessLogic.Concepts.Patient)patient;

					// Parts are not zero-padded, so month 3 and day 5 give "35", not "0305". Two
					// exports of the same patient within one second map to the same name.
					dateTime = 
						DateTime.Now.Year.ToString() + 
						DateTime.Now.Month.ToString() + 
						DateTime.Now.Day.ToString() + 
						DateTime.Now.Hour.ToString() +
						DateTime.Now.Minute.ToString() +
						DateTime.Now.Second.ToString();
					 
					// The name has the form <directory>\<ID>_<Name with spaces as
					// underscores>_<timestamp>.xml.
					exportXMLFile = 
						directory + "\\" + 
						p.ID + "_" +
						p.Name.ToString().Replace(' ', '_') + "_" +
						dateTime +
						".xml";

					// Truncates a same-named file before the skeleton below is written over it.
					if (File.Exists(exportXMLFile))
						File.WriteAllText(exportXMLFile, "");

					XmlDocument xmlDoc = new XmlDocument();

					// Writes a skeleton with only the processing instruction and a root "Data"
					// element. The writer is closed so XmlDocument can load the file and
					// ExportPatient can fill in the content.
					XmlTextWriter xtw = new XmlTextWriter(exportXMLFile, Encoding.UTF8);
					xtw.Formatting = Formatting.Indented;
					xtw.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8' standalone='yes'");
					xtw.WriteStartElement("Data");
					xtw.Close();

					xmlDoc.Load(exportXMLFile);

					// Audio sessions come first, then tympanograms. Both go into one measure list
					// that is passed to the export in slot 2.
					foreach (DataRow row in PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(p.RecID).Rows)
					{
						AudioSession measure = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(row);
						measures.Add(measure);
					}

					foreach (DataRow row in PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(p.RecID).Rows)
					{
						Tympanogram tymp = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(row);
						measures.Add(tymp);
					}

					// This writes shared session state. After the loop it still points at the last
					// exported patient.
					SessionManager.GetInstance.CurrentPatient = p;
					exportPatientParameters[2] = measures;
					XML3InterfaceGateway.GetInstance.ExportPatient(xmlDoc, exportPatientParameters);
					
					xmlDoc.Save(exportXMLFile);
					
					// Cleared per patient, so one patient's measures are never written into the
					// next patient's file.
					measures.Clear();
					
					// Adds 1 per patient. The progress handler adds this to pbStatusExport, whose
					// Maximum the scope radios set to the patient count.
					_bwXML3Export.ReportProgress(1, p.Name.ToString());
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}

		}

        /// <summary>
        /// Writes the initial status.
        /// </summary>
        /// <param name="errorCode">The error code</param>
        /// <returns>String containing initial status values</returns>
		private string WriteInitialStatus(int errorCode)
		{
			// Code -1 means the source is unusable and 1 prints row counts for the four source
			// tables, which must be non-null. Code -2 means the source is not ready for an
			// upgrade. Any other code returns an empty string. The text colour is set to match.
			StringBuilder _importFileStatus = new StringBuilder();
            if (errorCode == -1)
            {
                _importFileStatus.AppendLine("\r\n\r\nSource database is not an AudioConsole database.");
                _importFileStatus.AppendLine("\r\nPlease select another database.");
                this.txtImportStatus.ForeColor = System.Drawing.Color.Red;
            }
            else if (errorCode == 1)
            {
                _importFileStatus.AppendLine("\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.SourceFileStatus) + ":");
                _importFileStatus.AppendLine(this.DataImportObject.Patients.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Patients)+ ".");
                _importFileStatus.AppendLine(this.DataImportObject.Operators.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Operators) + ".");
                _importFileStatus.AppendLine(this.DataImportObject.Audiograms.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Audiograms) + ".");
                _importFileStatus.AppendLine(this.DataImportObject.Tympanograms.Rows.Count.ToString() + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Tympanograms) + ".");
                _importFileStatus.AppendLine();
                this.txtImportStatus.ForeColor = System.Drawing.Color.Black;
            }
            else if (errorCode == -2)
            {
                _importFileStatus.AppendLine("\r\n\r\nSource database is not ready to be upgraded.");
                _importFileStatus.AppendLine("\r\nPlease contact Quadetor A/S.");
                this.txtImportStatus.ForeColor = System.Drawing.Color.Red;
            }
            
            
			return _importFileStatus.ToString();
		}

		private void SetTextImport(string text)
		{
			// Direct append with no thread check. It is the Invoke target of SetStatusTextImport
			// and is called directly from UI-thread code.
			txtImportStatus.Text += text;
		}

		

		private void SetTextExport(string text)
		{
			// Export counterpart of SetTextImport, used directly and as the Invoke target of
			// SetStatusTextExport.
			txtExportStatus.Text += text;
		}
        #region Thread safe functions
        public void EnableDisableButton(bool flag, Button button)
        {
            // These helpers can be called from a worker thread. Invoke blocks the worker until the
            // UI thread has applied the change, so later steps see the new state.
            if (button.InvokeRequired)
            {
                EnableDisableButtonsCallback enableDisableButtonsCallback = new EnableDisableButtonsCallback(EnableDisableButtonsDoWork);
                this.Invoke(enableDisableButtonsCallback, new object[] { flag, button });
            }
            else
                EnableDisableButtonsDoWork(flag, button);

        }

        public void EnableDisableCheckBox(bool flag, CheckBox checkBox)
        {
            if (checkBox.InvokeRequired)
            {
                EnableDisableCheckBoxesCallback enableDisableCheckBoxesCallback = new EnableDisableCheckBoxesCallback(EnableDisableCheckBoxesDoWork);
                this.Invoke(enableDisableCheckBoxesCallback, new object[] { flag, checkBox });
            }
            else
                EnableDisableCheckBoxesDoWork(flag, checkBox);
        }

        public void EnableDisableRadioButton(bool flag, RadioButton radioButton)
        {
            if (radioButton.InvokeRequired)
            {
                EnableDisableRadioButtonsCallback enableDisableRadioButtonsCallback = new EnableDisableRadioButtonsCallback(EnableDisableRadioButtonsDoWork);
                this.Invoke(enableDisableRadioButtonsCallback, new object[] { flag, radioButton });
            }
            else
                EnableDisableRadioButtonsDoWork(flag, radioButton);
        }

        public void EnableDisableTextBox(bool flag, TextBox textBox)
        {
            if (textBox.InvokeRequired)
            {
                EnableDisableTextBoxesCallback enableDisableTextBoxesCallback = new EnableDisableTextBoxesCallback(EnableDisableTextBoxesDoWork);
                this.Invoke(enableDisableTextBoxesCallback, new object[] { flag, textBox });
            }
            else
                EnableDisableTextBoxesDoWork(flag, textBox);
        }

        public void ScrollToCaret()
        {
            // Moves the caret to the end and scrolls there, on the UI thread when called from a
            // worker.
            if (this.txtImportStatus.InvokeRequired)
            {
                ScrollToCaretCallback scrollToCaretCallback = new ScrollToCaretCallback(ScrollToCaretDoWork);
                this.Invoke(scrollToCaretCallback, new object[] { });
            }
            else
            {
                ScrollToCaretDoWork();
            }
        }
        #endregion

        /// <summary>
        /// Checks for default database location.
        /// </summary>
        public void CheckForDefaultDatabaseLocation()
        {
			// Looks for a fixed .mdb file name in the folder of the current data source. If found,
			// it fills the source path and enables the start button when PerformBasicFileCheck
			// passes; otherwise the status box shows the LocateSQL phrase. Exceptions, such as a
			// malformed Datasource path, are swallowed.
			try
			{
				if (File.Exists(Path.GetDirectoryName(DBManager.GetInstance.Datasource) + "\\pririrel_database985.mdb"))
				{
					// Setting the text first fires txtSourcePath_TextChanged, which enables or
					// disables the button by file existence. The lines below then decide the final
					// state.
					this.txtSourcePath.Text = Path.GetDirectoryName(DBManager.GetInstance.Datasource) + "\\pririrel_database985.mdb";
					this._srcDatabasePath = this.txtSourcePath.Text;

					if (PerformBasicFileCheck(this.txtSourcePath.Text))
					{
						this.btnBeginWork.Enabled = true;
						this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
					}
					else
						this.btnBeginWork.Enabled = false;
				}
				else
				{
					this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.LocateSQL);
				}
			}
			catch (Exception)
			{
			}
		}

        #region Thread safe inner functions
        private void EnableDisableButtonsDoWork(bool flag, Button button)
        {
            button.Enabled = flag;
        }

        private void EnableDisableCheckBoxesDoWork(bool flag, CheckBox checkBox)
        {
            checkBox.Enabled = flag;
        }

        private void EnableDisableRadioButtonsDoWork(bool flag, RadioButton radioButton)
        {
            radioButton.Enabled = flag;
        }

        private void EnableDisableTextBoxesDoWork(bool flag, TextBox textBox)
        {
            textBox.Enabled = flag;
        }

        private void ScrollToCaretDoWork()
        {
            // The caret must be at the end of the text, or ScrollToCaret keeps the view at the old
            // position.
            txtImportStatus.SelectionStart = txtImportStatus.Text.Length;
            txtImportStatus.ScrollToCaret();
        }
        #endregion

        /// <summary>
        /// Performs the basic file check.
        /// </summary>
        /// <param name="file">The file</param>
        /// <returns>true if file is an Access database file</returns>
        private bool PerformBasicFileCheck(string file)
        {
            // Returns true only for a non-empty path to an existing file whose extension is
            // exactly ".mdb". The comparison is case-sensitive, so "DB.MDB" fails. On success it
            // also enables the start button, but it never disables it; callers set the final
            // state.
            if (file != "")
            {
                //File exists?
                if (System.IO.File.Exists(file))
                {
                    System.IO.FileInfo dbFile = new System.IO.FileInfo(file);

                    if (dbFile != null)
                    {
                        //Is it an Access database file?
                        if (dbFile.Extension == ".mdb")
                        {
                            btnBeginWork.Enabled = true;
                            return true;
                        }
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        #region Event Handlers

        private void rbXML3Export_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on both check and uncheck, so the body runs only for the newly
			// checked state.
			if (this.rbXML3Export.Checked)
			{
				this._mode = Modes.XML3_Export;
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Create);
				SetTextImport("");
				this.lblDestPath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.DestinationDirectory) + ":";
			}
		}
		
		private void rbExportSelectedPatients_CheckedChanged(object sender, System.EventArgs e)
		{
			// Resets the export bar to this scope, so 3 selected patients give Maximum 3 and each
			// ReportProgress(1) fills a third.
			this.pbStatusExport.Value = 0;
			this.pbStatusExport.Maximum = this._selectedPatients.Count;
		}
		
		private void rbExportAllPatients_CheckedChanged(object sender, System.EventArgs e)
		{
			this.pbStatusExport.Value = 0;
			this.pbStatusExport.Maximum = this._totalPatientCount;
		}
		
		private void btnBrowseDestDir_Click(object sender, System.EventArgs e)
		{
			// The dialog opens at the parent folder of the stored output path. A confirmed choice
			// is saved to the advanced settings at once.
			this._folderBrowserDialogExport.SelectedPath = Path.GetDirectoryName(SetupManager.GetInstance.AdvancedSettings.XML3Output);

            if (this._folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
            {
                SetupManager.GetInstance.AdvancedSettings.XML3Output = this._folderBrowserDialogExport.SelectedPath;
                // Changing the text also fires txtDestPath_TextChanged, which saves the setting
                // again and enables the start button on the export tab.
                this.txtDestPath.Text = SetupManager.GetInstance.AdvancedSettings.XML3Output;
				SetupManager.GetInstance.UpdateAdvancedSettings();
			}
		}
		
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the path fires txtSourcePath_TextChanged, which disables the start button
			// until a valid source is chosen again.
			this.txtSourcePath.Text = "";

			if (this.tabControl.SelectedTab == this.tabImport)
			{
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
				// Replays the CSV and database radio handlers so the mode, labels and filter match
				// whichever of those two is checked. The template button's visibility is then set
				// from rbCSV alone.
				this.rbCSV_CheckedChanged(this, System.EventArgs.Empty);
				this.rbDB_CheckedChanged(this, System.EventArgs.Empty);
                this.btnCSVTemplate.Visible = this.rbCSV.Checked;
				this.txtSourcePath_TextChanged(this, System.EventArgs.Empty);
            }
            else if (this.tabControl.SelectedTab == this.tabMigrateDB)
            {
                this.labelDestinationPath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.DestinationDirectory);
                this.labelStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Status) + ":";
                this.btnCSVTemplate.Visible = false;

                // Migration is offered only when the active database is not already SQLite. The
                // default target is ACDB.db beside the current data source. If it is already
                // SQLite, the tab reports Finished and marks work as done.
                if (DBManager.GetInstance.Type != RDBMS.SQLite)
                {
                    this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.MigrateDB);
                    this.btnBeginWork.Enabled = true;
					this.migrateDBDir.Text = Path.GetDirectoryName(DBManager.GetInstance.Datasource) + "\\ACDB.db";
					this.btnChangeDb.Text = LanguageManager.GetInstance.GetItem((int)Phrases.LocateSQL);
                    
                }
                else
                {
                    this.ImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Finished) + "...";
                    this._workIsDone = true;
                }
                // Hidden until a migration run ends; the migration task shows it again.
                this.btnChangeDb.Hide();

            }
            else
			{
                this.btnCSVTemplate.Visible = false;
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Create);
				// Restores the export mode and re-checks the destination path, which enables the
				// start button if the path is accepted.
				this.rbXML3Export_CheckedChanged(this, System.EventArgs.Empty);
				this.txtDestPath_TextChanged(this, System.EventArgs.Empty);
			}
		}
		
		private void btnBrowseSourceDB_Click(object sender, System.EventArgs e)
		{
			this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ImportPatientData);
            this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
			// The -= before += keeps exactly one FileOk subscription however often the browse
			// button is pressed.
			if (!rbXML3FromFolder.Checked)
			{
				this._inputFileDialog.FileOk -= new CancelEventHandler(this._inputFileDialog_FileOk);
				this._inputFileDialog.FileOk += new CancelEventHandler(this._inputFileDialog_FileOk);
				this._inputFileDialog.ShowDialog();
			}
			else
			{
				this._folderBrowserDialogImport.SelectedPath = Path.GetDirectoryName(DBManager.GetInstance.Datasource);

				if (this._folderBrowserDialogImport.ShowDialog() == DialogResult.OK)
				{
					// After a folder run, the mode is XML3_ImportFromFolder. Choosing a folder
					// moves it back to XML3_LoadFolder so the start button can run again.
					if (this._mode == Modes.XML3_ImportFromFolder)
						this._mode = Modes.XML3_LoadFolder;
					this._srcDatabasePath = this._folderBrowserDialogImport.SelectedPath;
					this.txtSourcePath.Text = this._srcDatabasePath;
				}
			}
		}

        private void btnCSVTemplate_Click(object sender, System.EventArgs e)
        {
            // Opens the template CSV from the Backup folder under the application directory
            // through the shell's file association.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\Backup\ImportPatientsTemplate.csv");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            Action asy = null;
            // Disables everything up front. Each path re-enables the controls in its completion
            // handler, in the migration task, or at once when the migration target already exists.
            this.EnableDisableAllComponents(false);
			if (this.tabControl.SelectedTab == this.tabImport)
			{
				// Only the four load modes start work. RunWorkerAsync returns at once, so the mode
				// switch and _workIsDone in each case take effect while the worker is still
				// running.
				switch (this._mode)
				{
					case Modes.CSV_Load:
						this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Loading) + "....";
						this.pbStatus.Minimum = 0;
						this.pbStatus.Maximum = 100;
						this.pbStatus.Style = ProgressBarStyle.Marquee;

						this._bwCSVLoad.RunWorkerAsync("");

                        this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Welcome);
                        // A second press without a new file choice finds CSV_Import, which starts
                        // nothing; _inputFileDialog_FileOk sets CSV_Load again.
                        this._mode = Modes.CSV_Import;
                        this._workIsDone = true;

						break;
					
					case Modes.XML3_Load:
						this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Loading) + "....";
						this.pbStatus.Minimum = 0;
						this.pbStatus.Maximum = 100;
						this.pbStatus.Style = ProgressBarStyle.Marquee;

						this._bwXML3Load.RunWorkerAsync("");

                        this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Welcome);
                        this._mode = Modes.XML3_Import;
                        this._workIsDone = true;

						break;
					
					case Modes.XML3_LoadFolder:
						this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Loading) + "....";
						this.pbStatus.Minimum = 0;
						this.pbStatus.Maximum = 100;
						this.pbStatus.Style = ProgressBarStyle.Marquee;

						this._bwXML3LoadFromFolder.RunWorkerAsync("");

						this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Welcome);
						this._mode = Modes.XML3_ImportFromFolder;
						this._workIsDone = true;

						break;

					case Modes.Database_Load:
						this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Loading) + "....";
						this.pbStatus.Minimum = 0;
						this.pbStatus.Maximum = 100;
						this.pbStatus.Style = ProgressBarStyle.Marquee;

						// The Close, Browse and Start buttons are disabled a second time here.
						// _bwLoadDatabase_RunWorkerCompleted re-enables them when the work ends.
						this.EnableDisableButton(false, this.btnClose);
						this.EnableDisableButton(false, this.btnBrowseSourceDB);
						this.EnableDisableButton(false, this.btnBeginWork);

						// The import object and the source file were prepared in
						// _inputFileDialog_FileOk. The worker copies, upgrades, loads and imports
						// in one run.
						this._bwLoadDatabase.RunWorkerAsync("Load Database");

                        this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Welcome);
                        this._mode = Modes.Database_Import;
                        this._workIsDone = true;

                        break;
				}
            }
            else if(this.tabControl.SelectedTab == this.tabMigrateDB)
            {
				this.ImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Migrating) + "..." + Environment.NewLine;

                // Migration never overwrites an existing target file; it stops here instead.
                // Controls disabled at the top of this method are enabled again on this path.
                if (File.Exists(this.migrateDBDir.Text))
                {

                    this.ImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.NotAvailable) + " " + LanguageManager.GetInstance.GetItem((int)Phrases.DestinationDirectory);

                    this.EnableDisableAllComponents(true);
                    return;
                }

                    
                // Creates an empty SQLite file at the target path before the external tool runs;
                // the File.Exists check above blocks reuse of an existing file.
                SQLiteConnection.CreateFile(this.migrateDBDir.Text);

                // asy is always null here, so the migration lambda is built on each run and runs
                // on a thread-pool thread through Task.Run.
                if (asy == null)
                    asy = () => {
                        // If sendMigrateCall throws, success stays false, so the exception text
                        // and the NotAvailable line are both appended.
                        bool success = false;
                        try
                        {
                            success = sendMigrateCall();
                        }
                        catch (Exception err)
                        {
                            // The lambda is off the UI thread, so every change to the status box
                            // goes through Invoke.
                            this.ImportStatus.Invoke(
                            new Action(() =>
                            {
                                this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.NotAvailable)+"..." + Environment.NewLine + err + Environment.NewLine;
                            }));
                        }
                        if (success)
                        {
                            this.ImportStatus.Invoke(
                            new Action(() =>
                            {
                                this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.Completed) + "..." + Environment.NewLine;
                            }));
                        }
                        else
                        {
                            this.ImportStatus.Invoke(
                            new Action(() =>
                            {
                                this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.NotAvailable) + "..." + Environment.NewLine;
                            }));
                        }
                        // Runs whatever the outcome. It re-enables the controls and shows
                        // btnChangeDb so the user can switch to the new database.
                        this.Invoke(new Action(() =>
                        {
                            this.EnableDisableAllComponents(true);
                            this.btnChangeDb.Show();
                            this._workIsDone = true;
                        }));
                };
				// The task is not awaited; its exceptions are caught inside the lambda, and the
				// form stays responsive while the tool runs.
				Task.Run(asy);

			}
            else
			{
                // The export tab acts only in XML3_Export mode, which rbXML3Export and the tab
                // switch set.
                if (this._mode == Modes.XML3_Export)
                {
                    this.txtExportStatus.Text = "";
                    this._bwXML3Export.RunWorkerAsync();
                }					
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Refreshes the parent in this order (data source, grid data, layout) only after some
			// work has run.
			if (this._workIsDone)
			{
                this._parent.SetDataSource();
                this._parent.LoadGridData();
                this._parent.LayoutGrid();
			}

            try
            {
                // An empty working copy path makes the FileInfo constructor throw; the empty catch
                // absorbs that, as well as a failed delete.
                FileInfo fileCopy = new FileInfo(this._working_copy_path);
				if (fileCopy.Exists)
					fileCopy.Delete();
			}
			catch (Exception)
			{
			}

			this.Close();
		}

		private void _inputFileDialog_FileOk(object sender, CancelEventArgs e)
		{
			// Turns the import mode left by the previous run back into its load mode so the start
			// button can run again. Only the CSV branch enables the button here; the other modes
			// rely on the checks below.
			if (this._mode == Modes.CSV_Import)
			{
				this._mode = Modes.CSV_Load;
				this.EnableDisableButton(true, this.btnBeginWork);
			}
			else if (this._mode == Modes.Database_Import)
				this._mode = Modes.Database_Load;
			else if (this._mode == Modes.XML3_Import)
				this._mode = Modes.XML3_Load;

			// Setting the text fires txtSourcePath_TextChanged, which enables the start button if
			// the file exists.
			this.txtSourcePath.Text = this._inputFileDialog.FileName;
			this._originalDB = new FileInfo(this.txtSourcePath.Text);

            
            if (this._mode == Modes.XML3_Load)
            {
                //Is it a XML file?
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading never fetches external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                try
                {
                    // A file that is not well-formed XML clears the path, shows ErrorInImport and
                    // keeps the start button off.
                    doc.Load(this._inputFileDialog.FileName);
                }
                catch (XmlException)
                {
                    this.txtSourcePath.Text = "";
                    this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport);
                    this.EnableDisableButton(false, this.btnBeginWork);
                    return;
                }

                // Only a root element named "Data" is accepted. Any other root shows the
                // Existing2xxVersionQuestion phrase with the file name filled in.
                if (doc.DocumentElement.Name == "Data")
                    this.EnableDisableButton(true, this.btnBeginWork);
                else
                {
                    this.txtSourcePath.Text = "";
                    this.txtImportStatus.Text = string.Format(LanguageManager.GetInstance.GetItem((int)Phrases.Existing2xxVersionQuestion), this._inputFileDialog.SafeFileName); 
                    this.EnableDisableButton(false, this.btnBeginWork);										  
                }

                return;
            }
            
            if (this._mode == Modes.Database_Load)
			{
				updateObject = UpdateManager.GetInstance.GetOldDatabaseUpdateObject;
				// Opens a Jet OLE DB connection on the chosen file so the table and field checks
				// below can inspect it.
				updateObject.ConnectionString = "Provider=\"Microsoft.Jet.OLEDB.4.0\";Data Source=" + this.txtSourcePath.Text;
				updateObject.OpenConnection();
				
				// The import objects receive an ODBC connection string to the same file, not the
				// OLE DB one above.
				string odbcConnString = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + this.txtSourcePath.Text;				
				bool buttonFlag = this.PerformBasicFileCheck(this.txtSourcePath.Text);
				
				// The source layout and the active database type together pick the importer. An
				// Access target needs the legacy "Patienter" table. An MSSQL target takes either
				// the legacy layout or a version 3 layout with a "Version" field and a "Patient"
				// table. Any other combination, including other database types, disables the start
				// button.
				if (DBManager.GetInstance.Type == RDBMS.ACCESS)
				{
					if (updateObject.TableExist("Patienter"))
					{
						this._dbType = ACDBType.LEGACY;
						this.DataImportObject = new ImportMethodsFrom2xxAccessTo3xxAccess(odbcConnString);
						this._updateOldDatabase = true;
					}
					else
					{
						buttonFlag = false;
						this.txtImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.NotReady);
					}
				}
				else if (DBManager.GetInstance.Type == RDBMS.MSSQL && updateObject.TableExist("Patienter"))
				{
					this._dbType = ACDBType.LEGACY;
					this.DataImportObject = new ImportMethodsFrom2xxAccessTo3xxMSSQL(odbcConnString);
					this._updateOldDatabase = true;
				}
				else if (DBManager.GetInstance.Type == RDBMS.MSSQL && updateObject.FieldExist("Version", "version") && updateObject.TableExist("Patient"))
				{					
					this._AC3_db = this.txtSourcePath.Text;
					this.updateObject_300 = UpdateManager.GetInstance.GetDatabaseUpdateObject;
					this._dbType = ACDBType.VER3;
					this.DataImportObject = new ImportMethodsFrom3xxAccessTo3xxMSSQL(odbcConnString);
					this._updateOldDatabase = true;
				}
				else
                {
					buttonFlag = false;
                }

				this.btnBeginWork.Enabled = buttonFlag;
			}
        }
		
		private void rbDB_CheckedChanged(object sender, System.EventArgs e)
		{
			//Hide template button
            this.btnCSVTemplate.Visible = false;
			//Reset progress bar
            this.pbStatus.Value = 0;

			if(this.rbDB.Checked)
			{
				this._mode = Modes.Database_Load;
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
                this.lblSourcePath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.DatabaseFile) + ":";
                this._inputFileDialog.Filter = LanguageManager.GetInstance.GetItem((int)Phrases.AccessDatabase) + " | *.mdb";
								
				// Pre-fills the source when the expected database file sits beside the current
				// data source.
				CheckForDefaultDatabaseLocation();
			}
		}
		
		private void rbCSV_CheckedChanged(object sender, System.EventArgs e)
		{
			//Show template
            this.btnCSVTemplate.Visible = true;
			//Reset progress bar
            this.pbStatus.Value = 0;

			if(this.rbCSV.Checked)
			{
				this._mode = Modes.CSV_Load;
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
				SetTextImport("");
                this.lblSourcePath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ImportPath) + ":";
				this.txtSourcePath.Text = "";
				this._inputFileDialog.Filter = LanguageManager.GetInstance.GetItem((int)Phrases.CSV) + " | *.csv";
			}
		}

		private void rbXML3FromFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			//Hide template
            this.btnCSVTemplate.Visible = false;
			//Reset progress bar
            this.pbStatus.Value = 0;

			// Unlike the other import radios, this body has no Checked test. It also runs when the
			// radio is unchecked, clearing the source path and setting XML3_LoadFolder.
			this._mode = Modes.XML3_LoadFolder;
			this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
			SetTextImport("");
            this.lblSourcePath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.SourceDirectory) + ":";
			this.txtSourcePath.Text = "";

		}

		private void tabControl_Selecting(object sender, CancelEventArgs e)
		{
            // Cancels the tab switch while any of these six workers is busy, so the tab handler
            // cannot reset paths, mode or captions mid-run.
            if (_bw.IsBusy || _bwCSV.IsBusy || _bwCSVLoad.IsBusy || _bwLoadDatabase.IsBusy || _bwXML3Load.IsBusy || _bwXML3Export.IsBusy)
            {
                e.Cancel = true;
            }
		}

        private void txtSourcePath_TextChanged(object sender, EventArgs e)
        {
            try
            {				
				Boolean fileExist = false;
				// With the folder option, the path must be an existing directory; otherwise it
				// must be an existing file.
				if (!rbXML3FromFolder.Checked)
				{
					// An empty or malformed path makes the FileInfo or DirectoryInfo constructor
					// throw, which the catch turns into a disabled button.
					FileInfo fileInf = new FileInfo(txtSourcePath.Text);
					fileExist = fileInf.Exists;
				}
				else
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(txtSourcePath.Text);
					fileExist = directoryInfo.Exists;
				}

				if (fileExist)
					btnBeginWork.Enabled = true;
				else
					btnBeginWork.Enabled = false;
			}
            catch (Exception)
            {
                btnBeginWork.Enabled = false;
			}
		}

		private void txtDestPath_TextChanged(object sender, EventArgs e)
		{
			try
			{				
				// The result is discarded. The call only checks that the path is acceptable; a
				// rejected path jumps to the catch.
				Path.GetDirectoryName(this.txtDestPath.Text);
				// Saves on every keystroke, so the stored export directory always matches the box.
				SetupManager.GetInstance.AdvancedSettings.XML3Output = this.txtDestPath.Text;
				SetupManager.GetInstance.UpdateAdvancedSettings();

				// The start button is enabled only when the export tab is showing; on other tabs
				// it is left as it is.
				if (tabControl.SelectedTab == this.tabExport)
					btnBeginWork.Enabled = true;
			}
			catch (Exception)
			{
				btnBeginWork.Enabled = false;
			}
		}
		
		private void rbXML3Import_CheckedChanged(object sender, System.EventArgs e)
		{
			//Hide template
            this.btnCSVTemplate.Visible = false;

			if(this.rbXML3Import.Checked)
			{
				this._mode = Modes.XML3_Load;
                this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
				SetTextImport("");
                this.lblSourcePath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.XML3Selection) + ":";
				this.txtSourcePath.Text = "";
				this._inputFileDialog.Filter = LanguageManager.GetInstance.GetItem((int)Phrases.XML3) + " | *.xml";
			}
		}
		
		private void ImportDataForm_Load(object sender, System.EventArgs e)
        {
            // The browse image is resized to a DPI-corrected 22 by 20 and shared with the
            // destination browse button.
            System.Drawing.Size sz = new System.Drawing.Size(GeneralHelper.GetInstance.GetDPICorrectedVal(22), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            this.btnBrowseSourceDB.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.browseFolder, sz, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            this.btnBrowseDestDir.Image  = this.btnBrowseSourceDB.Image;

            // Captions are applied before the destination path is restored. Restoring the path
            // fires txtDestPath_TextChanged, which writes the same value back to the settings.
            SetLanguage();

            //Recollect path from setup manager object
            this.txtDestPath.Text = SetupManager.GetInstance.AdvancedSettings.XML3Output;

			//Attach touch keyboard (EMP-4351)
			AudioConsole.BusinessLogic.SetupManager.GetInstance.AttachTouchKeyboardEvents(this.Controls);
		}

        /// <summary>
        /// Sets the texts of the form in the current language
        /// </summary>
		public void SetLanguage()
		{
			this.tabImport.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
			this.tabExport.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Create);
			this.lblImportType.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ImportDataFrom) + ":";
			this.lblExportType.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ExportDataTo) + ":";
			this.lblImportProgress.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Status) + ":";
			this.lblExportProgress.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Status) + ":";
			this.lblSourcePath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.SourceDatabasePath) + ":";
			this.lblDestPath.Text = LanguageManager.GetInstance.GetItem((int)Phrases.DestinationDirectory) + ":";
			this.lblImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Status) + ":";
			this.lblExportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Status) + ":";
			this.gbImportType.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Type);
			this.gbExportType.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Type);
			this.rbCSV.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Format);
			this.rbDB.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ExistingDatabase);
			this.rbXML3Export.Text = LanguageManager.GetInstance.GetItem((int)Phrases.XML3Files);
			this.rbXML3Import.Text = LanguageManager.GetInstance.GetItem((int)Phrases.XML3File);
			this.rbXML3FromFolder.Text = LanguageManager.GetInstance.GetItem((int)Phrases.XML3FilesFromFolder);
			this.btnClose.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Close);
			this.btnBeginWork.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Import);
			this.btnCSVTemplate.Text = LanguageManager.GetInstance.GetItem((int)Phrases.Template);
			// Rebuilds both scope captions from the phrase templates with the current counts. It
			// throws if SelectedPatients was never assigned.
			this.rbExportSelectedPatients.Text = string.Format(LanguageManager.GetInstance.GetItem((int)Phrases.ExportSelectedPatients), this._selectedPatients.Count);
			this.rbExportAllPatients.Text = string.Format(LanguageManager.GetInstance.GetItem((int)Phrases.ExportAllPatients), this._totalPatientCount);
			this.Text = LanguageManager.GetInstance.GetItem((int)Phrases.ImportExportData);
		}


		private void HandleMigrateOleDBToSQLite(string accessDbPath, string sqliteDbPath)
		{
			// Copies each user table from an Access file into a SQLite file. Missing tables are
			// created first, then every row is inserted with parameters. Tables that already exist
			// in SQLite receive the rows in addition to what they hold.
			using (OleDbConnection accessConn = new OleDbConnection($"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={accessDbPath}"))
			{
				accessConn.Open();
				// The fourth restriction limits the schema rows to the "TABLE" type, which leaves
				// out views and system tables.
				DataTable tables = accessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

				using (SQLiteConnection sqliteConn = new SQLiteConnection($"Data Source={sqliteDbPath}"))
				{
					sqliteConn.Open();

					foreach (DataRow row in tables.Rows)
					{
						string tableName = row["TABLE_NAME"].ToString();

						// Check if table exists in SQLite and create if not
						if (!TableExists(sqliteConn, tableName))
						{
							CreateTableInSQLite(tableName, accessConn, sqliteConn);
						}

						// Copy data from Access to SQLite
						OleDbCommand selectCmd = new OleDbCommand($"SELECT * FROM [{tableName}]", accessConn);
						OleDbDataReader reader = selectCmd.ExecuteReader();

						// One transaction per table. If an insert throws, disposing the
						// uncommitted transaction rolls back that table's rows, and the exception
						// leaves the method with earlier tables already committed.
						using (SQLiteTransaction transaction = sqliteConn.BeginTransaction())
						{
							while (reader.Read())
							{
								// The statement text is the same for each row of a table; a new
								// command is built per row with parameters @param0 to @paramN-1.
								string insertQuery = BuildInsertQuery(tableName, reader);
								SQLiteCommand sqliteCmd = new SQLiteCommand(insertQuery, sqliteConn);

								PopulateParameters(reader, sqliteCmd);
								sqliteCmd.ExecuteNonQuery();
							}

							transaction.Commit();
						}
					}
				}
			}
		}

		private static bool TableExists(SQLiteConnection sqliteConn, string tableName)
		{
			// The name is passed as a parameter. ExecuteScalar returns null when sqlite_master has
			// no matching row, giving false.
			using (SQLiteCommand cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name", sqliteConn))
			{
				cmd.Parameters.AddWithValue("@name", tableName);
				return (cmd.ExecuteScalar() != null);
			}
		}

		private static void CreateTableInSQLite(string tableName, OleDbConnection accessConn, SQLiteConnection sqliteConn)
		{
			// The third restriction is the table name, so only that table's columns come back.
			DataTable columnSchema = accessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName });
			string createTableQuery = BuildCreateTableStatement(tableName, columnSchema);

			SQLiteCommand cmd = new SQLiteCommand(createTableQuery, sqliteConn);

			try
			{
				// A statement containing "~TMP" anywhere, in the table or in a column name, is not
				// executed, so no table is created for it.
				if (!createTableQuery.Contains("~TMP"))
					cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd?.Dispose();
			}
		}

		private static string BuildCreateTableStatement(string tableName, DataTable columnSchema)
		{
			// A table T with columns ID of code "3" and Name of code "202" yields "CREATE TABLE
			// [T] ([ID] INTEGER, [Name] TEXT)". A separator is added after every column except the
			// last.
			var builder = new System.Text.StringBuilder($"CREATE TABLE [{tableName}] (");

			for (int i = 0; i < columnSchema.Rows.Count; i++)
			{
				DataRow row = columnSchema.Rows[i];
				var columnName = row["COLUMN_NAME"].ToString();
				var columnType = TranslateAccessToSQLiteType(row["DATA_TYPE"].ToString());
				

				// A name starting with a digit is wrapped in double quotes inside the brackets: 1k
				// becomes ["1k"]. An empty column name would throw at the [0] index.
				if (char.IsDigit(columnName[0]))
				{
					columnName = $"\"{columnName}\"";
				}

				builder.Append($"[{columnName}] {columnType}");
				
				// No ending comma for the last column
				if (i < columnSchema.Rows.Count - 1) builder.Append(", ");
			}

			builder.Append(")");
			return builder.ToString();
		}

		private static string TranslateAccessToSQLiteType(string accessType)
		{
			// Receives the schema's DATA_TYPE value as a string. The four listed codes get
			// specific SQLite types, and every other code becomes TEXT.
			switch (accessType)
			{
				case "3": return "INTEGER";
				case "7": return "DATETIME";
				case "202": return "TEXT";
				case "205": return "BLOB";
				default: return "TEXT"; // Default to TEXT for simplicity
			}
		}

		private static string BuildInsertQuery(string tableName, OleDbDataReader reader)
		{
			// Column names come from the reader unbracketed. For 3 fields the result is "INSERT
			// INTO [T] (A, B, C) VALUES (@param0, @param1, @param2)".
			string columns = string.Join(", ", GetColumnNames(reader));
			string values = string.Join(", ", GetParameterNames(reader));

			return $"INSERT INTO [{tableName}] ({columns}) VALUES ({values})";
		}

		private static string[] GetColumnNames(OleDbDataReader reader)
		{
			string[] columns = new string[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++)
			{
				columns[i] = reader.GetName(i);
			}
			return columns;
		}

		private static string[] GetParameterNames(OleDbDataReader reader)
		{
			string[] parameters = new string[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++)
			{
				// Names must match those used in PopulateParameters, which binds field i to
				// "@param" + i.
				parameters[i] = "@param" + i;
			}
			return parameters;
		}

		private static void PopulateParameters(OleDbDataReader reader, SQLiteCommand command)
		{
			for (var i = 0; i < reader.FieldCount; i++)
			{
				// Byte-array fields are bound as DbType.Binary. The "as" cast yields null for a
				// DBNull value; other fields map DBNull to null and pass other values as read.
				if (reader.GetFieldType(i) == typeof(byte[]))
				{
					// Special handling for binary data
					var byteData = reader[i] as byte[];
					var blobParam = new SQLiteParameter("@param" + i, DbType.Binary)
					{
						Value = byteData
					};
					command.Parameters.Add(blobParam);
				}
				else
				{
					// Default handling for all other types
					command.Parameters.AddWithValue("@param" + i, reader.GetValue(i) == DBNull.Value ? (object)null : reader.GetValue(i));
				}
			}
		}
		#endregion
		#region Asynch worker methods

        /// <summary>
        /// Asynchronous work for exporting the data as XML 3 data
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwXML3Export_DoWork(object sender, DoWorkEventArgs e)
		{
            this.pbStatusExport.Value = this.pbStatusExport.Minimum;

			// Exports to the directory stored in the advanced settings, which txtDestPath keeps in
			// sync. On failure it appends an error line and leaves Result as false; success leaves
			// Result null.
			if (!ExportXML3(SetupManager.GetInstance.AdvancedSettings.XML3Output))
			{
				SetStatusTextExport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport) + "\r\n\r\n";
				e.Result = false;
			}
		}

        /// <summary>
        /// Asynchronous work for updating forms
        /// </summary>
        private void _bwXML3Export_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
            // BackgroundWorker raises this on the UI thread. UserState carries the patient name,
            // and ProgressPercentage is always 1 from ExportXML3.
            SetStatusTextExport = LanguageManager.GetInstance.GetItem((int)Phrases.PatientExported) +  " " + e.UserState.ToString() + "...\r\n";
            this.pbStatusExport.Value += e.ProgressPercentage;
		}
		
        /// <summary>
        /// Called when the Asynchronous work for exporting the data as XML 3 data has completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void _bwXML3Export_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // Completed is printed only when the worker threw nothing and left Result null,
            // meaning ExportXML3 returned true. The bar is filled either way.
            if (e.Error == null && e.Result == null)
                SetStatusTextExport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.Completed) + ".";
            //Post export status
            this.txtExportStatus.ScrollToCaret();

            //Update progress bar
            this.pbStatusExport.Style = ProgressBarStyle.Blocks;
            this.pbStatusExport.Value = pbStatusExport.Maximum;
            
            //Enable components on screen
			this.EnableDisableAllComponents(true); 

			txtSourcePath.Text = "";
		}

        /// <summary>
        /// Asynchronous work for loading the data as XML 3 data.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwXML3Load_DoWork(object sender, DoWorkEventArgs e)
		{
			// The source is a file, so both importers get an empty connection string. An Access
			// target uses the first type and any other type uses the second.
			if (DBManager.GetInstance.Type == RDBMS.ACCESS)
				this.DataImportObject = new ImportMethodsFrom2xxAccessTo3xxAccess("");
			else //MSSQL
				this.DataImportObject = new ImportMethodsFrom3xxAccessTo3xxMSSQL("");

            StringBuilder initialStatus = new StringBuilder("\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.SourceFileStatus) + ":\r\n\r\n");
            // Counts are read from the file before the import so the status box shows what the
            // file holds. Audiogram and tympanogram lines are left out when their count is 0.
            int patientNumber = this.DataImportObject.GetPatientNumberXML3(txtSourcePath.Text);
			int audiogramNumber = this.DataImportObject.GetAudiogramNumberXML3(txtSourcePath.Text);
			int tympanogramNumber = this.DataImportObject.GetTympanogramNumberXML3(txtSourcePath.Text);

			initialStatus.Append(patientNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Patients) + "\r\n");
            if (audiogramNumber > 0)
                initialStatus.Append(audiogramNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Audiograms) + "\r\n");
			if (tympanogramNumber > 0)
				initialStatus.Append(tympanogramNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Tympanograms) + "\r\n");

			SetStatusTextImport = initialStatus.ToString();
			// Called through the Invoke-aware helper because this runs on the worker thread.
			this.EnableDisableButton(false, this.btnBeginWork);
			this.EnableDisableButton(false, this.btnClose);
			this.EnableDisableButton(false, this.btnBrowseSourceDB);

			if (!this.DataImportObject.ImportPatientFromXML3(txtSourcePath.Text))
            {
				SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport) + "\r\n\r\n";
            }
            else
            {
				// The duplicate counters are read after a successful import. Each non-zero counter
				// adds one line, and the block is framed by blank lines.
				if (this.DataImportObject.XML3PatientDuplicates > 0 || this.DataImportObject.XML3AudiogramDuplicates > 0 || this.DataImportObject.XML3TympanogramDuplicates > 0)
                {
					SetStatusTextImport = "\r\n";
					if (this.DataImportObject.XML3PatientDuplicates > 0)
						SetStatusTextImport = this.DataImportObject.XML3PatientDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.PatientDuplicates) + "\r\n";
					if (this.DataImportObject.XML3AudiogramDuplicates > 0)
						SetStatusTextImport = this.DataImportObject.XML3AudiogramDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.AudiogramDuplicates) + "\r\n";
					if (this.DataImportObject.XML3TympanogramDuplicates > 0)
						SetStatusTextImport = this.DataImportObject.XML3TympanogramDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.TympanogramDuplicates) + "\r\n";

					SetStatusTextImport = "\r\n";
				}

				this.EnableDisableButton(false, this.btnBeginWork);
			}

		}

        /// <summary>
        /// Called when the Asynchronous work for loading the data as XML 3 data has completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void _bwXML3Load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Completed is appended whatever the outcome. A failed import shows only as the
			// ErrorInImport line the worker wrote before it.
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Completed) + ".";
			this.EnableDisableAllComponents(true);
			this.txtImportStatus.ScrollToCaret();

			this.pbStatus.Value = 100;
			this.pbStatus.Style = ProgressBarStyle.Blocks;
			this.txtSourcePath.Text = "";
		}

		private void _bwXML3LoadFromFolder_DoWork(object sender, DoWorkEventArgs e)
		{
			// Searches only the top level of the chosen folder.
			String[] files = Directory.GetFiles(txtSourcePath.Text, "*.xml");
			List<String> filesArray = new List<String>();

			//Verify that the xml is an AC3 file.
			foreach (string file in files)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// A malformed file throws here and ends the worker. The completion handler then
				// reports ErrorInImport from e.Error.
				doc.Load(file);
				// Only files whose root element is "Data" are imported; others are skipped
				// silently.
				if (doc.DocumentElement.Name == "Data")
					filesArray.Add(file);
			}

			// One importer serves every file of the run. Its duplicate counters are read after
			// each file's import.
			if (DBManager.GetInstance.Type == RDBMS.ACCESS)
				this.DataImportObject = new ImportMethodsFrom2xxAccessTo3xxAccess("");
			else //MSSQL
				this.DataImportObject = new ImportMethodsFrom3xxAccessTo3xxMSSQL("");

			SetStatusTextImport = "\r\n";
			// With no accepted file, only ErrorInImport is printed and nothing is imported.
			if (filesArray.Count > 0)
			{
				for (int i = 0; i < filesArray.Count; i++)
				{
					String file = filesArray[i];
					String fileName = Path.GetFileName(file);

					// Each file gets its own header with its name and counts before its import
					// runs.
					StringBuilder initialStatus = new StringBuilder("\r\n" + fileName + ":\r\n\r\n");
					int patientNumber = this.DataImportObject.GetPatientNumberXML3(file);
					int audiogramNumber = this.DataImportObject.GetAudiogramNumberXML3(file);
					int tympanogramNumber = this.DataImportObject.GetTympanogramNumberXML3(file);

					initialStatus.Append(patientNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Patients) + "\r\n");
					if (audiogramNumber > 0)
						initialStatus.Append(audiogramNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Audiograms) + "\r\n");
					if (tympanogramNumber > 0)
						initialStatus.Append(tympanogramNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Tympanograms) + "\r\n");

					SetStatusTextImport = initialStatus.ToString();
					this.EnableDisableButton(false, this.btnBeginWork);
					this.EnableDisableButton(false, this.btnClose);
					this.EnableDisableButton(false, this.btnBrowseSourceDB);

					if (!this.DataImportObject.ImportPatientFromXML3(file))
					{
						SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport) + "\r\n\r\n";
					}
					else
					{
						this.EnableDisableButton(false, this.btnBeginWork);
						if (this.DataImportObject.XML3PatientDuplicates > 0 || this.DataImportObject.XML3AudiogramDuplicates > 0 || this.DataImportObject.XML3TympanogramDuplicates > 0)
						{
							StringBuilder duplicateStatus = new StringBuilder("\r\n");
							
							if (this.DataImportObject.XML3PatientDuplicates > 0)
								duplicateStatus.Append(this.DataImportObject.XML3PatientDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.PatientDuplicates) + "\r\n");
							if (this.DataImportObject.XML3AudiogramDuplicates > 0)
								duplicateStatus.Append(this.DataImportObject.XML3AudiogramDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.AudiogramDuplicates) + "\r\n");
							if (this.DataImportObject.XML3TympanogramDuplicates > 0)
								duplicateStatus.Append(this.DataImportObject.XML3TympanogramDuplicates + " " + LanguageManager.GetInstance.GetItem((int)Phrases.TympanogramDuplicates) + "\r\n");

							// The extra blank line goes only after the last file's duplicate
							// block, to separate it from the Completed line.
							if (i == (filesArray.Count - 1))
								duplicateStatus.Append("\r\n");
							
							SetStatusTextImport = duplicateStatus.ToString();
						}
					}
				}
			}
			else
				SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport) + "\r\n\r\n";
		}
		private void _bwXML3LoadFromFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An exception in the worker, such as an unreadable XML file, shows as ErrorInImport
			// instead of Completed.
			if (e.Error != null)
				SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ErrorInImport) + "\r\n\r\n";
			else
				SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Completed) + ".";
			this.EnableDisableAllComponents(true);
			this.txtImportStatus.ScrollToCaret();

			this.pbStatus.Value = 100;
			this.pbStatus.Style = ProgressBarStyle.Blocks;
			this.txtSourcePath.Text = "";
		}

		

        /// <summary>
        /// Asynchronous work for importing data from an AC3 database
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bw_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs the same import sequence that _bwLoadDatabase_DoWork calls directly.
			this._bw_DoWork_Import();
        }

        /// <summary>
        /// Asynchronous work
        /// </summary>
        /// <returns>true for success</returns>
		private bool _bw_DoWork_Import()
        {
			// The four steps run in fixed order: patients (followed by GetUpdatedPatients),
			// operators, audiograms, tympanograms. Each step runs even if an earlier one failed.
			// The method returns true only when all four succeed.
			bool patient = false;
			bool operators = false;
			bool audiogram = false;
			bool tympanogram = false;

            SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ImportPatient) + "...";
			patient = this.DataImportObject.ImportPatients();
            this.DataImportObject.GetUpdatedPatients();
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Done) + ".";
			SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ImportOperator) + "...";
			operators = this.DataImportObject.ImportOperators();
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Done) + ".";
			SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ImportAudiograms) + "...";
			audiogram = this.DataImportObject.ImportAudiograms();
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Done) + ".";
			SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ImportTympanogram) + "...";
			tympanogram = this.DataImportObject.ImportTympanograms();
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Done) + ".";

			try
            {
				// Deleting a missing file does not throw, but an empty working copy path makes the
				// FileInfo constructor throw. The catch below then applies the same result logic.
				FileInfo fileCopy = new FileInfo(this._working_copy_path);
				fileCopy.Delete();
				// The NotImported list is shown only when all four steps succeed; otherwise the
				// method returns false without it.
				if (audiogram && operators && patient && tympanogram)
				{
					SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.NotImported) + ".\r\n\r\n" +  this.DataImportObject.NotImportedList.ToString();
					return true;
				} 
                return false;
            }
            catch (Exception)
            {
				if (audiogram && operators && patient && tympanogram)
                {
					SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.NotImported) + ".\r\n\r\n" +  this.DataImportObject.NotImportedList.ToString();
					return true;
				}
                return false;
            }
        }

        /// <summary>
        /// Called when the asynchronous work 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Fills the bar, re-enables the controls and scrolls the status box to its end.
			// Clearing the source path disables the start button until a new source is chosen.
			this.pbStatus.Value = 100;
            this.pbStatus.Style = ProgressBarStyle.Blocks;
            this.EnableDisableAllComponents(true);           
            this.txtImportStatus.SelectionStart = this.txtImportStatus.Text.Length;
            this.txtImportStatus.ScrollToCaret();
			
            txtSourcePath.Text = "";
		}

        /// <summary>
        /// Does work loading the database in the background
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwLoadDatabase_DoWork(object sender, DoWorkEventArgs e)
		{
			// Without an importer from _inputFileDialog_FileOk, nothing runs and Result stays
			// null. The completion handler then prints the "not an AudioConsole database" message.
			if (this._dataImportObject != null)
			{
				int fileStatusCode = -1;

				if (this._updateOldDatabase)
				{
					try
					{
						// Drops the last four characters, the ".mdb" extension, and adds a suffix:
						// old.mdb gives old_import.mdb beside it.
						this._working_copy_path = this._originalDB.FullName.Substring(0, this._originalDB.FullName.Length - 4) + "_import.mdb";
						// CopyTo throws if that copy already exists; the empty catch below then
						// skips the whole upgrade step and the import goes on.
						this._originalDB.CopyTo(this._working_copy_path);

						SetStatusTextImport = "\r\n\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.UpdatingSourceDatabase) + "...";

						// The importer's type tells a version 3 source from a legacy one, matching
						// the choice made in FileOk.
						if (this._dataImportObject is ImportMethodsFrom3xxAccessTo3xxMSSQL)
						{

							// DBManager is shared by the whole application. Its settings are saved
							// here, pointed at the source file for UpdateDatabase, and then
							// restored. The restore also runs if UpdateDatabase throws.
							string datasource = DBManager.GetInstance.Datasource;
							RDBMS type = DBManager.GetInstance.Type;
							string username = DBManager.GetInstance.Username;
							string password = DBManager.GetInstance.Password;
							string database = DBManager.GetInstance.Database;

							DBManager.GetInstance.Datasource = this._AC3_db;
							DBManager.GetInstance.Type = RDBMS.ACCESS;

							try
							{
								this.updateObject_300.UpdateDatabase();
							}
							finally
							{
								DBManager.GetInstance.Datasource = datasource;
								DBManager.GetInstance.Database = database;
								DBManager.GetInstance.Username = username;
								DBManager.GetInstance.Password = password;
								DBManager.GetInstance.Type = type;
							}

						}
						else
							this.updateObject.UpdateOldDatabase();
					}
					catch (Exception)
					{
					}
				}

				SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Done) + ".";
				// Mappings are built before the import data is fetched.
				this.DataImportObject.CreateMappings();
				this.DataImportObject.GetImportData();
				// Reports the source as unusable (-1) only when all four tables are null. Nothing
				// is printed here; the completion handler reports it.
				if (this.DataImportObject.Patients == null && this.DataImportObject.Operators == null && this.DataImportObject.Audiograms == null && null == this.DataImportObject.Tympanograms)
					fileStatusCode = -1;
				else
                    fileStatusCode = 1;
				// The completion handler prints the error message unless this is 1.
				e.Result = fileStatusCode;

                // For a usable source, the full import runs synchronously inside this worker. The
                // modal result box is shown before the worker completes.
                if (fileStatusCode == 1)
                {
                    this.EnableDisableAllComponents(false);
                    SetStatusTextImport = WriteInitialStatus(fileStatusCode);

                    FlexibleMessageBox mbox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                    mbox.StartPosition = FormStartPosition.CenterScreen;
                    if (this._bw_DoWork_Import())
				    {
					    mbox.MessageText = LanguageManager.GetInstance.GetItem((int)Phrases.SynchronizationCompleted) + ".";
					    mbox.HeaderText = LanguageManager.GetInstance.GetItem((int)Phrases.SynchronizationCompletedFull);
					    mbox.Icon = FlexibleMessageBoxIcon.Information;
				    }
				    else
				    {
					    mbox.MessageText = LanguageManager.GetInstance.GetItem((int)Phrases.SynchronizationIncompleted) + ".";
					    mbox.HeaderText = LanguageManager.GetInstance.GetItem((int)Phrases.SynchronizationIncompletedFull);
					    mbox.Icon = FlexibleMessageBoxIcon.Information;
				    }
				    mbox.ShowDialog();
                    this.EnableDisableAllComponents(true); 
                }
			}
		}
        
        /// <summary>
        /// Called when loading database work is done
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwLoadDatabase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The bar is filled and the controls re-enabled whatever happened. A worker exception
			// prints nothing here.
			this.pbStatus.Value = 100;
			this.pbStatus.Style = ProgressBarStyle.Blocks;
			this.EnableDisableAllComponents(true);
			// Prints the unusable-source message only when there was no exception and Result is
			// not the int 1.
			if (e.Error == null && !(e.Result is int && (int)e.Result == 1))
				SetStatusTextImport = WriteInitialStatus(-1);
			this.txtSourcePath.Text = "";
		}

        /// <summary>
        /// Asynchronous CSV work; does nothing
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwCSV_DoWork(object sender, DoWorkEventArgs e)
		{
		}
		
        /// <summary>
        /// Called when the asynchronous CSV work has completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwCSV_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Fills the bar, re-enables the controls and scrolls the status box to its end.
			this.pbStatus.Value = 100;
			this.pbStatus.Style = ProgressBarStyle.Blocks;
			this.EnableDisableAllComponents(true);
			this.txtImportStatus.SelectionStart = this.txtImportStatus.Text.Length;
			this.txtImportStatus.ScrollToCaret();
		}

        /// <summary>
        /// Asynchronous work for loading CSV data
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
		private void _bwCSVLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The same importer choice as the XML3 workers: an Access target uses the first type,
			// any other type the second.
			if (DBManager.GetInstance.Type == RDBMS.ACCESS)
				this.DataImportObject = new ImportMethodsFrom2xxAccessTo3xxAccess("");
			else //MSSQL
				this.DataImportObject = new ImportMethodsFrom3xxAccessTo3xxMSSQL("");

			// The detected format, the patient count and the audiogram count are read from the
			// file before importing. The audiogram line is left out when the count is 0.
			string dataFormat = this.DataImportObject.GetDataFormatCSV(txtSourcePath.Text);
			string reportTitleText = dataFormat + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Format) + " " + LanguageManager.GetInstance.GetItem((int)Phrases.SourceFileStatus);
			int patientNumber = this.DataImportObject.GetNumberOfPatientsCSV(txtSourcePath.Text);
			int audiogramNumber = this.DataImportObject.GetNumberOfAudiogramsCSV(txtSourcePath.Text);

			//Initial status text
			StringBuilder initialStatus = new StringBuilder(reportTitleText + ":\r\n\r\n");
            initialStatus.Append(patientNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Patients) + "\r\n");
			if (audiogramNumber > 0)
				initialStatus.Append(audiogramNumber + " " + LanguageManager.GetInstance.GetItem((int)Phrases.Audiograms) + "\r\n");

            SetStatusTextImport = initialStatus.ToString();

			this.EnableDisableAllComponents(false);

			this.SetStatusTextImport = "\r\n" + LanguageManager.GetInstance.GetItem((int)Phrases.ImportPatient) + "...";
			
			// On failure only an error line is added; the completion handler still appends
			// Completed.
			if(!this.DataImportObject.ImportPatientsFromCsv(txtSourcePath.Text))
			{
				this.SetStatusTextImport = "\r\n\r\nAn error has occured during import.\r\n\r\n";
			}
		}

        /// <summary>
        /// Called when the asynchronous work has completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void _bwCSVLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SetStatusTextImport = LanguageManager.GetInstance.GetItem((int)Phrases.Completed) + ".";
			this.EnableDisableAllComponents(true);
			
			this.pbStatus.Value = 100;
			this.pbStatus.Style = ProgressBarStyle.Blocks;

			this.txtSourcePath.Text = "";
		}
		#endregion

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

		private void btnBrowseMigrateDBDir_Click(object sender, EventArgs e)
		{
			// The dialog opens at the folder of the current data source.
			this._folderBrowserDialogExport.SelectedPath = Path.GetDirectoryName(DBManager.GetInstance.Datasource);

			if (this._folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
			{
				this.migrateDBDir.Text = Path.GetDirectoryName(DBManager.GetInstance.Datasource) + "\\ACDB.db";
			}
		}

		private void btnChangeDb_Click(object sender, EventArgs e)
		{
			// Two-step button. The first click switches the application to the migrated SQLite
			// file and relabels the button. A second click, once the type is SQLite, closes the
			// main form.
			if(DBManager.GetInstance.Type == RDBMS.SQLite)
            {
				MainForm.GetInstance.Close();
			}
			else
            {
				// The type is switched before the gateway call and before the other settings are
				// written.
				DBManager.GetInstance.Type = RDBMS.SQLite;

				DBManager.GetInstance.GetOperatorGateway();

				DBManager.GetInstance.Datasource = this.migrateDBDir.Text;
				DBManager.GetInstance.Database = "ACDB";
				DBManager.GetInstance.Password = "";

				// Saves the new database settings so they take effect the next time the
				// application starts.
				SetupManager.GetInstance.UpdateDatabaseInfo();
				this.ImportStatus.Text = LanguageManager.GetInstance.GetItem((int)Phrases.NextDebugWarnStatus) + "...";
				this.btnChangeDb.Text = LanguageManager.GetInstance.GetItem((int)Phrases.RestartAndRefu);
			}
        }

        /// <summary>
        /// Starts the bundled migration tool with redirected stdin and stdout, sends it one line
        /// "source|target" and then reads its output line by line. It returns true only if the tool
        /// prints "1" before its output ends. If the tool cannot be started, Start throws and the
        /// caller's catch reports it.
        /// </summary>
        private bool sendMigrateCall()
        {
			// Set up ProcessStartInfo
			ProcessStartInfo psi = new ProcessStartInfo
			{
				// Combined per platform: Mono takes the tool's own folder (where its dlls are) from
				// the last '/' of the path it is started by.
				FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "SQLiteMigrationTool", "SQLiteMigrationTool.exe"),
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
				CreateNoWindow = true
			};

			// Start the process
			Process process = new Process { StartInfo = psi };
			// Exact output lines that name a table being migrated. Each one maps to a localised
			// status line below.
			string[] replacements = new[] {
				"Audiogram",
				"Operator",
				"Patient",
				"SisiTest",
				"SpeechSession",
				"Tympanogram",
				"Version"
			};
			process.Start();

			// Send input to the migration tool
			StreamWriter sw = process.StandardInput;
			StreamReader sr = process.StandardOutput;

			// The source is the current DBManager data source and the target is the path in
			// migrateDBDir.
			sw.WriteLine(DBManager.GetInstance.Datasource + "|" + migrateDBDir.Text);

			bool success = false;

            // Read the response from the migration tool
            string response;
			// Reads until the tool closes its output or reports success; the process is not waited
			// on afterwards.
			while ((response = sr.ReadLine()) != null)
			{
				// Checked before TryParse, because "1" would otherwise parse as progress value 1
				// instead of success.
				if (response == "1")
                {
					success = true;
					UpdateProgressBar(100);
					break;
				}
                else
                {
					// Any other integer is a progress value. The bar keeps its default 0 to 100
					// range, and a value outside it throws into the caller's catch.
					if(int.TryParse(response, out int ires))
                    {
						UpdateProgressBar(ires);
					}
                    else
                    {
						// Lines that are not table names are sorted next: those containing
						// "TMPCLP" become a warning, and anything else is shown as an error line
						// with the raw text.
						if (replacements.Any(sub => response == sub))
						{
							switch (response)
                            {
							case "Audiogram":   this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.ImportAudiograms)      + "..." + Environment.NewLine; })); break;
							case "Operator":    this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.ImportOperator)        + "..." + Environment.NewLine; })); break;
							case "Patient":     this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.ImportPatient)         + "..." + Environment.NewLine; })); break;
							case "SisiTest":    this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.AdaptiveSISITest)      + "..." + Environment.NewLine; })); break;
							case "SpeechSession":this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.SpeechMeasure)           + "..." + Environment.NewLine; })); break;
							case "Tympanogram": this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.ImportTympanogram)       + "..." + Environment.NewLine; })); break;
							case "Version":     this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += "Version..." + Environment.NewLine; })); break;
							}
                        }
                        else if (response.Contains("TMPCLP"))
                        {
							this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += $"Invalid Table {response}... - You can possibly ignore this" + Environment.NewLine; }));
						}
                        else
                        {
							this.ImportStatus.Invoke(new Action(() => { this.ImportStatus.Text += LanguageManager.GetInstance.GetItem((int)Phrases.NotAvailable) + "..." + Environment.NewLine + response + Environment.NewLine; }));
						}
					}
				}
			}
			return success;
        }

		private void UpdateProgressBar(int progress)
        {
			// Calls itself again through Invoke so that the value is set on the UI thread.
			if (this.migrateProgressBar.InvokeRequired)
			{
				this.migrateProgressBar.Invoke(new Action<int>(UpdateProgressBar), new object[] { progress });
				return;
			}

			this.migrateProgressBar.Value = progress;
		}


		#region WindowsForms designer code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container, then the form's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		#region Windows Form Designer generated code
        /// <summary>
        /// This method requires a comment
        /// </summary>
        private void InitializeComponent()
        {
			FastReport.Design.DesignerSettings designerSettings2 = new FastReport.Design.DesignerSettings();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportDataForm));
			FastReport.Design.DesignerRestrictions designerRestrictions2 = new FastReport.Design.DesignerRestrictions();
			FastReport.Export.Email.EmailSettings emailSettings2 = new FastReport.Export.Email.EmailSettings();
			FastReport.PreviewSettings previewSettings2 = new FastReport.PreviewSettings();
			FastReport.ReportSettings reportSettings2 = new FastReport.ReportSettings();
			this._inputFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._bw = new System.ComponentModel.BackgroundWorker();
			this._bwLoadDatabase = new System.ComponentModel.BackgroundWorker();
			this._bwCSV = new System.ComponentModel.BackgroundWorker();
			this._bwCSVLoad = new System.ComponentModel.BackgroundWorker();
			this.environmentSettings1 = new FastReport.EnvironmentSettings();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabImport = new System.Windows.Forms.TabPage();
			this.gbImportType = new System.Windows.Forms.GroupBox();
			this.rbXML3FromFolder = new System.Windows.Forms.RadioButton();
			this.rbDB = new System.Windows.Forms.RadioButton();
			this.rbXML3Import = new System.Windows.Forms.RadioButton();
			this.rbCSV = new System.Windows.Forms.RadioButton();
			this.lblImportType = new System.Windows.Forms.Label();
			this.lblImportStatus = new System.Windows.Forms.Label();
			this.lblImportProgress = new System.Windows.Forms.Label();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.txtImportStatus = new System.Windows.Forms.TextBox();
			this.lblSourcePath = new System.Windows.Forms.Label();
			this.txtSourcePath = new System.Windows.Forms.TextBox();
			this.btnBrowseSourceDB = new System.Windows.Forms.Button();
			this.tabExport = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.rbExportAllPatients = new System.Windows.Forms.RadioButton();
			this.rbExportSelectedPatients = new System.Windows.Forms.RadioButton();
			this.lblExportStatus = new System.Windows.Forms.Label();
			this.lblExportProgress = new System.Windows.Forms.Label();
			this.pbStatusExport = new System.Windows.Forms.ProgressBar();
			this.txtExportStatus = new System.Windows.Forms.TextBox();
			this.lblDestPath = new System.Windows.Forms.Label();
			this.txtDestPath = new System.Windows.Forms.TextBox();
			this.gbExportType = new System.Windows.Forms.GroupBox();
			this.rbXML3Export = new System.Windows.Forms.RadioButton();
			this.lblExportType = new System.Windows.Forms.Label();
			this.btnBrowseDestDir = new System.Windows.Forms.Button();
			this.tabMigrateDB = new System.Windows.Forms.TabPage();
			this.migrateProgressBar = new System.Windows.Forms.ProgressBar();
			this.btnChangeDb = new System.Windows.Forms.Button();
			this.labelStatus = new System.Windows.Forms.Label();
			this.ImportStatus = new System.Windows.Forms.TextBox();
			this.labelDestinationPath = new System.Windows.Forms.Label();
			this.migrateDBDir = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBrowseMigrateDBDir = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this._bwXML3Export = new System.ComponentModel.BackgroundWorker();
			this._folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
			this._bwXML3Load = new System.ComponentModel.BackgroundWorker();
			this._folderBrowserDialogImport = new System.Windows.Forms.FolderBrowserDialog();
			this._bwXML3LoadFromFolder = new System.ComponentModel.BackgroundWorker();
			this.btnBeginWork = new System.Windows.Forms.Button();
			this.btnCSVTemplate = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabImport.SuspendLayout();
			this.gbImportType.SuspendLayout();
			this.tabExport.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbExportType.SuspendLayout();
			this.tabMigrateDB.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _inputFileDialog
			// 
			this._inputFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._inputFileDialog_FileOk);
			// 
			// _bw
			// 
			this._bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bw_DoWork);
			this._bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bw_RunWorkerCompleted);
			// 
			// _bwLoadDatabase
			// 
			this._bwLoadDatabase.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwLoadDatabase_DoWork);
			this._bwLoadDatabase.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwLoadDatabase_RunWorkerCompleted);
			// 
			// _bwCSV
			// 
			this._bwCSV.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwCSV_DoWork);
			this._bwCSV.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwCSV_RunWorkerCompleted);
			// 
			// _bwCSVLoad
			// 
			this._bwCSVLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwCSVLoad_DoWork);
			this._bwCSVLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwCSVLoad_RunWorkerCompleted);
			// 
			// environmentSettings1
			// 
			designerSettings2.ApplicationConnection = null;
			designerSettings2.DefaultFont = new System.Drawing.Font("Arial", 10F);
			designerSettings2.Icon = ((System.Drawing.Icon)(resources.GetObject("designerSettings2.Icon")));
			designerSettings2.Restrictions = designerRestrictions2;
			designerSettings2.Text = "";
			this.environmentSettings1.DesignerSettings = designerSettings2;
			emailSettings2.Address = "";
			emailSettings2.Host = "";
			emailSettings2.MessageTemplate = "";
			emailSettings2.Name = "";
			emailSettings2.Password = "";
			emailSettings2.UserName = "";
			this.environmentSettings1.EmailSettings = emailSettings2;
			previewSettings2.Icon = ((System.Drawing.Icon)(resources.GetObject("previewSettings2.Icon")));
			previewSettings2.Text = "";
			this.environmentSettings1.PreviewSettings = previewSettings2;
			this.environmentSettings1.ReportSettings = reportSettings2;
			this.environmentSettings1.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabImport);
			this.tabControl.Controls.Add(this.tabExport);
			this.tabControl.Controls.Add(this.tabMigrateDB);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(415, 584);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
			// 
			// tabImport
			// 
			this.tabImport.Controls.Add(this.gbImportType);
			this.tabImport.Controls.Add(this.lblImportStatus);
			this.tabImport.Controls.Add(this.lblImportProgress);
			this.tabImport.Controls.Add(this.pbStatus);
			this.tabImport.Controls.Add(this.txtImportStatus);
			this.tabImport.Controls.Add(this.lblSourcePath);
			this.tabImport.Controls.Add(this.txtSourcePath);
			this.tabImport.Controls.Add(this.btnBrowseSourceDB);
			this.tabImport.Location = new System.Drawing.Point(4, 22);
			this.tabImport.Name = "tabImport";
			this.tabImport.Padding = new System.Windows.Forms.Padding(3);
			this.tabImport.Size = new System.Drawing.Size(407, 558);
			this.tabImport.TabIndex = 0;
			this.tabImport.Text = "Import";
			this.tabImport.UseVisualStyleBackColor = true;
			// 
			// gbImportType
			// 
			this.gbImportType.Controls.Add(this.rbXML3FromFolder);
			this.gbImportType.Controls.Add(this.rbDB);
			this.gbImportType.Controls.Add(this.rbXML3Import);
			this.gbImportType.Controls.Add(this.rbCSV);
			this.gbImportType.Controls.Add(this.lblImportType);
			this.gbImportType.Location = new System.Drawing.Point(18, 12);
			this.gbImportType.Name = "gbImportType";
			this.gbImportType.Size = new System.Drawing.Size(369, 149);
			this.gbImportType.TabIndex = 22;
			this.gbImportType.TabStop = false;
			this.gbImportType.Text = "Import Type";
			// 
			// rbXML3FromFolder
			// 
			this.rbXML3FromFolder.AutoSize = true;
			this.rbXML3FromFolder.Location = new System.Drawing.Point(16, 118);
			this.rbXML3FromFolder.Name = "rbXML3FromFolder";
			this.rbXML3FromFolder.Size = new System.Drawing.Size(126, 17);
			this.rbXML3FromFolder.TabIndex = 14;
			this.rbXML3FromFolder.TabStop = true;
			this.rbXML3FromFolder.Text = "XML3 files from folder";
			this.rbXML3FromFolder.UseVisualStyleBackColor = true;
			this.rbXML3FromFolder.CheckedChanged += new System.EventHandler(this.rbXML3FromFolder_CheckedChanged);
			// 
			// rbDB
			// 
			this.rbDB.AutoSize = true;
			this.rbDB.Location = new System.Drawing.Point(16, 71);
			this.rbDB.Name = "rbDB";
			this.rbDB.Size = new System.Drawing.Size(122, 17);
			this.rbDB.TabIndex = 9;
			this.rbDB.TabStop = true;
			this.rbDB.Text = "an existing database";
			this.rbDB.UseVisualStyleBackColor = true;
			this.rbDB.CheckedChanged += new System.EventHandler(this.rbDB_CheckedChanged);
			// 
			// rbXML3Import
			// 
			this.rbXML3Import.AutoSize = true;
			this.rbXML3Import.Location = new System.Drawing.Point(16, 94);
			this.rbXML3Import.Name = "rbXML3Import";
			this.rbXML3Import.Size = new System.Drawing.Size(69, 17);
			this.rbXML3Import.TabIndex = 13;
			this.rbXML3Import.TabStop = true;
			this.rbXML3Import.Text = "XML3 file";
			this.rbXML3Import.UseVisualStyleBackColor = true;
			this.rbXML3Import.CheckedChanged += new System.EventHandler(this.rbXML3Import_CheckedChanged);
			// 
			// rbCSV
			// 
			this.rbCSV.AutoSize = true;
			this.rbCSV.Location = new System.Drawing.Point(16, 48);
			this.rbCSV.Name = "rbCSV";
			this.rbCSV.Size = new System.Drawing.Size(62, 17);
			this.rbCSV.TabIndex = 11;
			this.rbCSV.TabStop = true;
			this.rbCSV.Text = "CSV file";
			this.rbCSV.UseVisualStyleBackColor = true;
			this.rbCSV.CheckedChanged += new System.EventHandler(this.rbCSV_CheckedChanged);
			// 
			// lblImportType
			// 
			this.lblImportType.AutoSize = true;
			this.lblImportType.Location = new System.Drawing.Point(13, 23);
			this.lblImportType.Name = "lblImportType";
			this.lblImportType.Size = new System.Drawing.Size(126, 13);
			this.lblImportType.TabIndex = 10;
			this.lblImportType.Text = "I want to import data from";
			// 
			// lblImportStatus
			// 
			this.lblImportStatus.AutoSize = true;
			this.lblImportStatus.Location = new System.Drawing.Point(15, 214);
			this.lblImportStatus.Name = "lblImportStatus";
			this.lblImportStatus.Size = new System.Drawing.Size(40, 13);
			this.lblImportStatus.TabIndex = 21;
			this.lblImportStatus.Text = "Status:";
			// 
			// lblImportProgress
			// 
			this.lblImportProgress.AutoSize = true;
			this.lblImportProgress.Location = new System.Drawing.Point(15, 486);
			this.lblImportProgress.Name = "lblImportProgress";
			this.lblImportProgress.Size = new System.Drawing.Size(51, 13);
			this.lblImportProgress.TabIndex = 20;
			this.lblImportProgress.Text = "Progress:";
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(18, 512);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(368, 23);
			this.pbStatus.TabIndex = 19;
			// 
			// txtImportStatus
			// 
			this.txtImportStatus.Location = new System.Drawing.Point(18, 239);
			this.txtImportStatus.Multiline = true;
			this.txtImportStatus.Name = "txtImportStatus";
			this.txtImportStatus.ReadOnly = true;
			this.txtImportStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtImportStatus.Size = new System.Drawing.Size(368, 235);
			this.txtImportStatus.TabIndex = 18;
			this.txtImportStatus.TabStop = false;
			// 
			// lblSourcePath
			// 
			this.lblSourcePath.AutoSize = true;
			this.lblSourcePath.Location = new System.Drawing.Point(16, 164);
			this.lblSourcePath.Name = "lblSourcePath";
			this.lblSourcePath.Size = new System.Drawing.Size(118, 13);
			this.lblSourcePath.TabIndex = 15;
			this.lblSourcePath.Text = "Source Database Path:";
			// 
			// txtSourcePath
			// 
			this.txtSourcePath.Location = new System.Drawing.Point(19, 183);
			this.txtSourcePath.Name = "txtSourcePath";
			this.txtSourcePath.Size = new System.Drawing.Size(328, 20);
			this.txtSourcePath.TabIndex = 14;
			this.txtSourcePath.TextChanged += new System.EventHandler(this.txtSourcePath_TextChanged);
			// 
			// btnBrowseSourceDB
			// 
			this.btnBrowseSourceDB.Image = global::AudioConsole.Properties.Resources.browseFolder;
			this.btnBrowseSourceDB.Location = new System.Drawing.Point(352, 180);
			this.btnBrowseSourceDB.Name = "btnBrowseSourceDB";
			this.btnBrowseSourceDB.Size = new System.Drawing.Size(34, 23);
			this.btnBrowseSourceDB.TabIndex = 13;
			this.btnBrowseSourceDB.UseVisualStyleBackColor = true;
			this.btnBrowseSourceDB.Click += new System.EventHandler(this.btnBrowseSourceDB_Click);
			// 
			// tabExport
			// 
			this.tabExport.Controls.Add(this.tableLayoutPanel3);
			this.tabExport.Controls.Add(this.lblExportStatus);
			this.tabExport.Controls.Add(this.lblExportProgress);
			this.tabExport.Controls.Add(this.pbStatusExport);
			this.tabExport.Controls.Add(this.txtExportStatus);
			this.tabExport.Controls.Add(this.lblDestPath);
			this.tabExport.Controls.Add(this.txtDestPath);
			this.tabExport.Controls.Add(this.gbExportType);
			this.tabExport.Controls.Add(this.btnBrowseDestDir);
			this.tabExport.Location = new System.Drawing.Point(4, 22);
			this.tabExport.Name = "tabExport";
			this.tabExport.Padding = new System.Windows.Forms.Padding(3);
			this.tabExport.Size = new System.Drawing.Size(407, 558);
			this.tabExport.TabIndex = 1;
			this.tabExport.Text = "Export";
			this.tabExport.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.rbExportAllPatients, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.rbExportSelectedPatients, 0, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(19, 113);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(368, 28);
			this.tableLayoutPanel3.TabIndex = 31;
			// 
			// rbExportAllPatients
			// 
			this.rbExportAllPatients.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.rbExportAllPatients.AutoSize = true;
			this.rbExportAllPatients.Location = new System.Drawing.Point(213, 5);
			this.rbExportAllPatients.Name = "rbExportAllPatients";
			this.rbExportAllPatients.Size = new System.Drawing.Size(125, 17);
			this.rbExportAllPatients.TabIndex = 0;
			this.rbExportAllPatients.TabStop = true;
			this.rbExportAllPatients.Text = "Export all {0} patients";
			this.rbExportAllPatients.UseVisualStyleBackColor = true;
			this.rbExportAllPatients.CheckedChanged += new System.EventHandler(this.rbExportAllPatients_CheckedChanged);
			// 
			// rbExportSelectedPatients
			// 
			this.rbExportSelectedPatients.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.rbExportSelectedPatients.AutoSize = true;
			this.rbExportSelectedPatients.Location = new System.Drawing.Point(14, 5);
			this.rbExportSelectedPatients.Name = "rbExportSelectedPatients";
			this.rbExportSelectedPatients.Size = new System.Drawing.Size(155, 17);
			this.rbExportSelectedPatients.TabIndex = 1;
			this.rbExportSelectedPatients.TabStop = true;
			this.rbExportSelectedPatients.Text = "Export {0} selected patients";
			this.rbExportSelectedPatients.UseVisualStyleBackColor = true;
			this.rbExportSelectedPatients.CheckedChanged += new System.EventHandler(this.rbExportSelectedPatients_CheckedChanged);
			// 
			// lblExportStatus
			// 
			this.lblExportStatus.AutoSize = true;
			this.lblExportStatus.Location = new System.Drawing.Point(15, 214);
			this.lblExportStatus.Name = "lblExportStatus";
			this.lblExportStatus.Size = new System.Drawing.Size(40, 13);
			this.lblExportStatus.TabIndex = 30;
			this.lblExportStatus.Text = "Status:";
			// 
			// lblExportProgress
			// 
			this.lblExportProgress.AutoSize = true;
			this.lblExportProgress.Location = new System.Drawing.Point(15, 486);
			this.lblExportProgress.Name = "lblExportProgress";
			this.lblExportProgress.Size = new System.Drawing.Size(51, 13);
			this.lblExportProgress.TabIndex = 29;
			this.lblExportProgress.Text = "Progress:";
			// 
			// pbStatusExport
			// 
			this.pbStatusExport.Location = new System.Drawing.Point(18, 512);
			this.pbStatusExport.Name = "pbStatusExport";
			this.pbStatusExport.Size = new System.Drawing.Size(368, 23);
			this.pbStatusExport.TabIndex = 28;
			// 
			// txtExportStatus
			// 
			this.txtExportStatus.Location = new System.Drawing.Point(18, 239);
			this.txtExportStatus.Multiline = true;
			this.txtExportStatus.Name = "txtExportStatus";
			this.txtExportStatus.ReadOnly = true;
			this.txtExportStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtExportStatus.Size = new System.Drawing.Size(368, 235);
			this.txtExportStatus.TabIndex = 27;
			this.txtExportStatus.TabStop = false;
			// 
			// lblDestPath
			// 
			this.lblDestPath.AutoSize = true;
			this.lblDestPath.Location = new System.Drawing.Point(16, 164);
			this.lblDestPath.Name = "lblDestPath";
			this.lblDestPath.Size = new System.Drawing.Size(88, 13);
			this.lblDestPath.TabIndex = 26;
			this.lblDestPath.Text = "Destination Path:";
			// 
			// txtDestPath
			// 
			this.txtDestPath.Location = new System.Drawing.Point(19, 183);
			this.txtDestPath.Name = "txtDestPath";
			this.txtDestPath.Size = new System.Drawing.Size(328, 20);
			this.txtDestPath.TabIndex = 25;
			this.txtDestPath.TextChanged += new System.EventHandler(this.txtDestPath_TextChanged);
			// 
			// gbExportType
			// 
			this.gbExportType.Controls.Add(this.rbXML3Export);
			this.gbExportType.Controls.Add(this.lblExportType);
			this.gbExportType.Location = new System.Drawing.Point(18, 12);
			this.gbExportType.Name = "gbExportType";
			this.gbExportType.Size = new System.Drawing.Size(369, 95);
			this.gbExportType.TabIndex = 23;
			this.gbExportType.TabStop = false;
			this.gbExportType.Text = "Export Type";
			// 
			// rbXML3Export
			// 
			this.rbXML3Export.AutoSize = true;
			this.rbXML3Export.Checked = true;
			this.rbXML3Export.Location = new System.Drawing.Point(16, 47);
			this.rbXML3Export.Name = "rbXML3Export";
			this.rbXML3Export.Size = new System.Drawing.Size(80, 17);
			this.rbXML3Export.TabIndex = 11;
			this.rbXML3Export.TabStop = true;
			this.rbXML3Export.Text = "XML3 file(s)";
			this.rbXML3Export.UseVisualStyleBackColor = true;
			this.rbXML3Export.CheckedChanged += new System.EventHandler(this.rbXML3Export_CheckedChanged);
			// 
			// lblExportType
			// 
			this.lblExportType.AutoSize = true;
			this.lblExportType.Location = new System.Drawing.Point(13, 23);
			this.lblExportType.Name = "lblExportType";
			this.lblExportType.Size = new System.Drawing.Size(116, 13);
			this.lblExportType.TabIndex = 10;
			this.lblExportType.Text = "I want to export data to";
			// 
			// btnBrowseDestDir
			// 
			this.btnBrowseDestDir.Image = global::AudioConsole.Properties.Resources.browseFolder;
			this.btnBrowseDestDir.Location = new System.Drawing.Point(352, 180);
			this.btnBrowseDestDir.Name = "btnBrowseDestDir";
			this.btnBrowseDestDir.Size = new System.Drawing.Size(34, 23);
			this.btnBrowseDestDir.TabIndex = 24;
			this.btnBrowseDestDir.UseVisualStyleBackColor = true;
			this.btnBrowseDestDir.Click += new System.EventHandler(this.btnBrowseDestDir_Click);
			// 
			// tabMigrateDB
			// 
			this.tabMigrateDB.Controls.Add(this.migrateProgressBar);
			this.tabMigrateDB.Controls.Add(this.btnChangeDb);
			this.tabMigrateDB.Controls.Add(this.labelStatus);
			this.tabMigrateDB.Controls.Add(this.ImportStatus);
			this.tabMigrateDB.Controls.Add(this.labelDestinationPath);
			this.tabMigrateDB.Controls.Add(this.migrateDBDir);
			this.tabMigrateDB.Controls.Add(this.groupBox1);
			this.tabMigrateDB.Controls.Add(this.btnBrowseMigrateDBDir);
			this.tabMigrateDB.Location = new System.Drawing.Point(4, 22);
			this.tabMigrateDB.Name = "tabMigrateDB";
			this.tabMigrateDB.Padding = new System.Windows.Forms.Padding(3);
			this.tabMigrateDB.Size = new System.Drawing.Size(407, 558);
			this.tabMigrateDB.TabIndex = 3;
			this.tabMigrateDB.Text = "MigrateDB";
			this.tabMigrateDB.UseVisualStyleBackColor = true;
			// 
			// migrateProgressBar
			// 
			this.migrateProgressBar.Location = new System.Drawing.Point(19, 480);
			this.migrateProgressBar.Name = "migrateProgressBar";
			this.migrateProgressBar.Size = new System.Drawing.Size(367, 23);
			this.migrateProgressBar.TabIndex = 32;
			// 
			// btnChangeDb
			// 
			this.btnChangeDb.Location = new System.Drawing.Point(152, 529);
			this.btnChangeDb.Name = "btnChangeDb";
			this.btnChangeDb.Size = new System.Drawing.Size(75, 23);
			this.btnChangeDb.TabIndex = 31;
			this.btnChangeDb.Text = "Change Database";
			this.btnChangeDb.UseVisualStyleBackColor = true;
			this.btnChangeDb.Click += new System.EventHandler(this.btnChangeDb_Click);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(15, 214);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(40, 13);
			this.labelStatus.TabIndex = 30;
			this.labelStatus.Text = "Status:";
			// 
			// ImportStatus
			// 
			this.ImportStatus.Location = new System.Drawing.Point(18, 239);
			this.ImportStatus.Multiline = true;
			this.ImportStatus.Name = "ImportStatus";
			this.ImportStatus.ReadOnly = true;
			this.ImportStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ImportStatus.Size = new System.Drawing.Size(368, 235);
			this.ImportStatus.TabIndex = 27;
			this.ImportStatus.TabStop = false;
			// 
			// labelDestinationPath
			// 
			this.labelDestinationPath.AutoSize = true;
			this.labelDestinationPath.Location = new System.Drawing.Point(16, 164);
			this.labelDestinationPath.Name = "labelDestinationPath";
			this.labelDestinationPath.Size = new System.Drawing.Size(88, 13);
			this.labelDestinationPath.TabIndex = 26;
			this.labelDestinationPath.Text = "Destination Path:";
			// 
			// migrateDBDir
			// 
			this.migrateDBDir.Location = new System.Drawing.Point(19, 183);
			this.migrateDBDir.Name = "migrateDBDir";
			this.migrateDBDir.Size = new System.Drawing.Size(328, 20);
			this.migrateDBDir.TabIndex = 25;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(18, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(369, 95);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Migrate Database";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Checked = true;
			this.radioButton3.Location = new System.Drawing.Point(16, 47);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(57, 17);
			this.radioButton3.TabIndex = 11;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "SQLite";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(167, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "I want to migrate database to type";
			// 
			// btnBrowseMigrateDBDir
			// 
			this.btnBrowseMigrateDBDir.Image = global::AudioConsole.Properties.Resources.browseFolder;
			this.btnBrowseMigrateDBDir.Location = new System.Drawing.Point(352, 180);
			this.btnBrowseMigrateDBDir.Name = "btnBrowseMigrateDBDir";
			this.btnBrowseMigrateDBDir.Size = new System.Drawing.Size(34, 23);
			this.btnBrowseMigrateDBDir.TabIndex = 24;
			this.btnBrowseMigrateDBDir.UseVisualStyleBackColor = true;
			this.btnBrowseMigrateDBDir.Click += new System.EventHandler(this.btnBrowseMigrateDBDir_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(271, 602);
			this.btnClose.MaximumSize = new System.Drawing.Size(75, 23);
			this.btnClose.MinimumSize = new System.Drawing.Size(75, 23);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 17;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// _bwXML3Export
			// 
			this._bwXML3Export.WorkerReportsProgress = true;
			this._bwXML3Export.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwXML3Export_DoWork);
			this._bwXML3Export.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._bwXML3Export_ProgressChanged);
			this._bwXML3Export.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwXML3Export_RunWorkerCompleted);
			// 
			// _bwXML3Load
			// 
			this._bwXML3Load.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwXML3Load_DoWork);
			this._bwXML3Load.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwXML3Load_RunWorkerCompleted);
			// 
			// _bwXML3LoadFromFolder
			// 
			this._bwXML3LoadFromFolder.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bwXML3LoadFromFolder_DoWork);
			this._bwXML3LoadFromFolder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bwXML3LoadFromFolder_RunWorkerCompleted);
			// 
			// btnBeginWork
			// 
			this.btnBeginWork.Enabled = false;
			this.btnBeginWork.Location = new System.Drawing.Point(352, 602);
			this.btnBeginWork.MaximumSize = new System.Drawing.Size(75, 23);
			this.btnBeginWork.MinimumSize = new System.Drawing.Size(75, 23);
			this.btnBeginWork.Name = "btnBeginWork";
			this.btnBeginWork.Size = new System.Drawing.Size(75, 23);
			this.btnBeginWork.TabIndex = 16;
			this.btnBeginWork.Text = "Run";
			this.btnBeginWork.UseVisualStyleBackColor = true;
			this.btnBeginWork.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnCSVTemplate
			// 
			this.btnCSVTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCSVTemplate.Location = new System.Drawing.Point(12, 602);
			this.btnCSVTemplate.Name = "btnCSVTemplate";
			this.btnCSVTemplate.Size = new System.Drawing.Size(75, 23);
			this.btnCSVTemplate.TabIndex = 18;
			this.btnCSVTemplate.Text = "Template";
			this.btnCSVTemplate.UseVisualStyleBackColor = true;
			this.btnCSVTemplate.Visible = false;
			this.btnCSVTemplate.Click += new System.EventHandler(this.btnCSVTemplate_Click);
			// 
			// ImportExportDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(439, 637);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnBeginWork);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCSVTemplate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ImportExportDataForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import/Export Data";
			this.Load += new System.EventHandler(this.ImportDataForm_Load);
			this.tabControl.ResumeLayout(false);
			this.tabImport.ResumeLayout(false);
			this.tabImport.PerformLayout();
			this.gbImportType.ResumeLayout(false);
			this.gbImportType.PerformLayout();
			this.tabExport.ResumeLayout(false);
			this.tabExport.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.gbExportType.ResumeLayout(false);
			this.gbExportType.PerformLayout();
			this.tabMigrateDB.ResumeLayout(false);
			this.tabMigrateDB.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Nested types
		/// <summary>
		/// Source layout that FileOk recognises. LEGACY is chosen when the "Patienter" table
		/// exists; VER3 is chosen for an MSSQL target when the source has a "Version" field and a
		/// "Patient" table.
		/// </summary>
		private enum ACDBType
		{
			LEGACY = 0,
			VER3 = 1,
		}

		/// <summary>
		/// Load modes mean a source is chosen and the start button will run its worker. Each import
		/// mode is set right after that worker starts, and _inputFileDialog_FileOk or the folder
		/// browser turns it back into the load mode. XML3_Export is the only export mode.
		/// </summary>
		private enum Modes
		{
			CSV_Import = 0,
			CSV_Load = 1,
			Database_Import = 2,
			Database_Load = 3,
			XML3_Import = 4,
			XML3_ImportFromFolder = 5,
			XML3_Load = 6,
			XML3_LoadFolder = 7,
			XML3_Export = 8,
		}

		/// <summary>
		/// Signatures for the Invoke calls that the thread-aware helpers and the status setters
		/// make from worker threads.
		/// </summary>
		private delegate void EnableDisableButtonsCallback(bool flag, Button button);
		private delegate void EnableDisableCheckBoxesCallback(bool flag, CheckBox checkBox);
		private delegate void EnableDisableRadioButtonsCallback(bool flag, RadioButton radioButton);
		private delegate void EnableDisableTextBoxesCallback(bool flag, TextBox textBox);
		private delegate void ScrollToCaretCallback();
		private delegate void SetTextCallback(string text);
		#endregion
	}
}
