/*
 * Merges two patient databases of the same kind (both Access .mdb or both SQLite .db) into the
 * first file, then copies the first file over the second so both end up identical. Picking a file
 * in the dialog checks the pair, reads each file's schema version and stores paths, types and
 * connection strings in the nested helper. The sync button starts a BackgroundWorker that backs up
 * both files, merges table by table and posts status text back to the UI thread. The helper keeps
 * every loaded table plus two ID mappings, so patients must be merged before audiograms and
 * tympanograms, and audiograms before SISI tests.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Persistence.Gateways.DB.SQLite;
using Quadetor.Common;

#endregion

namespace AudioConsole.Presentation.Forms
{
    public class SyncronizeDatabaseForm : Form
    {
        #region private members
        /// <summary>
        /// Holds all state for one merge: connection strings, paths, types, loaded tables and ID
        /// mappings. FileOk fills its settings and DoWork later drives it, so the same instance
        /// spans both steps and keeps its tables between runs.
        /// </summary>
        private SyncronizationMethods syncMethods = new SyncronizationMethods();
        /// <summary>
        /// Patient list form that owns this dialog. After a run, closing the dialog calls back into
        /// it so its grid is rebound to the merged data.
        /// </summary>
        private PatientDatabaseForm _parent;
        /// <summary>
        /// Says which path box the next file dialog result goes to: 1 for DB1, 2 for DB2. It is -1
        /// until a browse button is pressed, and with -1 FileOk changes neither box but still
        /// revalidates both.
        /// </summary>
        private int _choice = -1;
        /// <summary>
        /// Storage kind of each file, derived from its extension in FileOk and copied into
        /// syncMethods, where the pair selects the Access or SQLite code path.
        /// </summary>
        private RDBMS DB1Type;
        private RDBMS DB2Type;
        /// <summary>
        /// Set when a sync starts and not cleared in this class. While true, closing the dialog
        /// reloads the parent's patient grid.
        /// </summary>
        private bool _workIsDone = false;
        /// <summary>
        /// Set by FileOk when a file's schema version differs from SetupManager's DatabaseVersion;
        /// DoWork then runs the schema update on that file before merging. A version of -1, meaning
        /// the read failed, never sets these flags.
        /// </summary>
        private bool _updateDB1 = false;
        private bool _updateDB2 = false;

        #endregion
        #region private GUI elements
        private System.Windows.Forms.Button btnBrowseDB1;
        private System.Windows.Forms.TextBox txtDB1;
        private System.Windows.Forms.Label lblDB1;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.OpenFileDialog _inputFileDialog;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblDB2;
        private System.Windows.Forms.TextBox txtDB2;
        private System.Windows.Forms.Button btnBrowseDB2;
        #region Threading objects

        /// <summary>
        /// Signature used to pass SetText to Control.Invoke, so status text can be written from the
        /// worker thread.
        /// </summary>
        delegate void SetTextCallback(string text);
        /// <summary>
        /// Runs _bw_DoWork on a thread-pool thread; its RunWorkerCompleted event is raised back on
        /// the UI thread, where the controls are re-enabled.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bw;

        #endregion
        #endregion private GUI elements

        /// <summary>
        /// Designer container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnClose;

        #region constructor / destructor

        /// <summary>
        /// Builds the controls, then prepares the dialog for a first pick. The parent reference is
        /// kept so Close can refresh its grid after a run.
        /// </summary>
        public SyncronizeDatabaseForm(PatientDatabaseForm parent) : base()
        {
            _parent = parent;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Sync stays disabled until FileOk has validated both paths.
            btnSync.Enabled = false;
            // DB1 is pre-filled with the database DBManager currently points at, so by default the
            // active database is the merge target and only DB2 has to be chosen.
            txtDB1.Text = DBManager.GetInstance.Datasource;
            // The filter combines a localized description with a pattern that lists both .mdb and
            // .db files in one entry.
            _inputFileDialog.Filter = LanguageManager.GetInstance.GetItem(252) + " | *.mdb; *.db";

        }
        #endregion constructor / destructor

        /// <summary>
        /// Applies localized texts from LanguageManager to the labels, title and Close button,
        /// replacing the English defaults set by InitializeComponent. It is called from the Load
        /// handler.
        /// </summary>
        public void SetLanguage()
        {
            // labels
            lblDB1.Text = LanguageManager.GetInstance.GetItem(100) + ":";
            // The progress and status labels take the same text item.
            lblDB2.Text = LanguageManager.GetInstance.GetItem(101) + ":";
            lblProgress.Text = LanguageManager.GetInstance.GetItem(88) + ":";
            lblStatus.Text = LanguageManager.GetInstance.GetItem(88) + ":";

            // title
            Text = LanguageManager.GetInstance.GetItem(104);

            // buttons
            btnClose.Text = LanguageManager.GetInstance.GetItem(62);
        }

        /// <summary>
        /// Target of the SetTextCallback delegate. It appends rather than replaces, so successive
        /// status messages from DoWork build up in the box.
        /// </summary>
        private void SetText(string text)
        {
            txtStatus.Text += text;
        }

        /// <summary>
        /// Starts the merge on the worker thread and locks the dialog while it runs. The paths in
        /// the text boxes are read by DoWork, so they must not change until it finishes.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            //initialize progress bar
            pbStatus.Minimum = 0;
            // Minimum and Maximum only matter when the completion handler switches the bar back to
            // Blocks and sets it to 100.
            pbStatus.Maximum = 100;
            // Marquee style animates regardless of Value, since the merge reports no percentage.
            pbStatus.Style = ProgressBarStyle.Marquee; 

            // Replaces any earlier status text; from here on DoWork only appends.
            txtStatus.Text = LanguageManager.GetInstance.GetItem(708);

            // Every input is disabled so neither the buttons nor the path boxes can be used during
            // the run; the completion handler enables them again.
            btnClose.Enabled = false;
            btnSync.Enabled = false;
            btnBrowseDB1.Enabled = false;
            btnBrowseDB2.Enabled = false;
            txtDB2.Enabled = false;
            txtDB1.Enabled = false;

            // Set before the worker starts, so Close reloads the parent after any run, whatever
            // its outcome.
            _workIsDone = true;

            // RunWorkerAsync throws InvalidOperationException while the worker is busy; the
            // disabled sync button keeps a second start from happening until completion re-enables
            // it.
            _bw.RunWorkerAsync();

        }

        /// <summary>
        /// Records that the dialog result belongs to DB1; the path itself is applied in the FileOk
        /// handler. The return value of ShowDialog is ignored, so Cancel leaves both boxes as they
        /// were.
        /// </summary>
        private void btnBrowseDB1_Click(object sender, EventArgs e)
        {
            _choice = 1;
            // FileOk fires only when the user confirms a file, and it reads _choice set just
            // above.
            _inputFileDialog.ShowDialog();
        }

        /// <summary>
        /// Same as the DB1 browse button, but routes the chosen file into the DB2 box.
        /// </summary>
        private void btnBrowseDB2_Click(object sender, EventArgs e)
        {
            _choice = 2;
            _inputFileDialog.ShowDialog();
        }

        /// <summary>
        /// Scales the button icons to DPI-corrected sizes with high-quality bicubic resampling,
        /// then localizes the texts and attaches the touch keyboard handlers to the form's
        /// controls.
        /// </summary>
        private void SyncronizeDatabaseForm_Load(object sender, EventArgs e)
        {
            //set icons
            Size iconSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(22), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // Both browse buttons share one icon size, based on 22 by 20 before DPI correction.
            btnBrowseDB1.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, iconSize, true,
                                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnBrowseDB2.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, iconSize, true,
                                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            // The sync button gets a larger square icon, based on 36 by 36.
            iconSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(36), GeneralHelper.GetInstance.GetDPICorrectedVal(36));
            btnSync.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.icon_sync2, iconSize, true,
                                                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            // Localization runs at Load rather than in the constructor, after the designer
            // defaults are in place.
            SetLanguage();
            SetupManager.GetInstance.AttachTouchKeyboardEvents(this.Controls);
        }

        /// <summary>
        /// Runs on the worker thread. The order matters: schema updates come first, loading DB1's
        /// patients clears both ID mappings, the patient merge fills the patient mapping used by
        /// audiograms and tympanograms, and the audiogram merge fills the audiogram mapping used by
        /// SISI tests. Status text goes through SetStatusText, which marshals to the UI thread.
        /// </summary>
        private void _bw_DoWork(object sender, DoWorkEventArgs e)
        {
          // One flag per step; the final copy to DB2 happens only when all five are true.
          bool syncOperatorsSucceeded = false;
          bool syncPatientsSucceeded = false;
          bool syncAudiogramsSucceeded = false;
          bool syncSuprathresholdTestsSucceeded = false;
          bool syncTympanogramsSucceeded = false;

          // Both files are copied to fixed names in the common application data folder,
          // overwriting older copies, so a failed merge after the patient step can be rolled back.
          File.Copy(txtDB1.Text, System.Windows.Forms.Application.CommonAppDataPath + "\\DB1_backup.mdb", true);
          File.Copy(txtDB2.Text, System.Windows.Forms.Application.CommonAppDataPath + "\\DB2_backup.mdb", true);

          //update DB version to the latest version in both of the DBs, if they are not yet updated
          if (_updateDB1)
          {
            // The schema update acts on the database DBManager's Datasource points at, so the
            // Datasource is switched to each file before its update call.
            DBManager.GetInstance.Datasource = txtDB1.Text;
            UpdateManager.GetInstance.GetDatabaseUpdateObject.UpdateDatabase();
          }
          if (_updateDB2)
          {
            // Runs only for a file FileOk flagged as having an older or newer schema version.
            DBManager.GetInstance.Datasource = txtDB2.Text;
            UpdateManager.GetInstance.GetDatabaseUpdateObject.UpdateDatabase();
          }

          // Leaves DBManager pointing at DB1 for the rest of the run, whether or not any update
          // ran.
          DBManager.GetInstance.Datasource = txtDB1.Text;
          // Must be the first load of a run: besides reading DB1's Patient table it clears both ID
          // mappings left from an earlier run.
          syncMethods.GetDB1Patients();
          // DB2 is read through its own connection string, which FileOk stored in syncMethods.
          syncMethods.GetDB2Patients();

          // Appended text starts with line breaks because SetStatusText adds to the existing
          // status rather than replacing it.
          SetStatusText = "\r\n\r\n" + LanguageManager.GetInstance.GetItem(618) + "...";
          // Inserts DB2 patients missing from DB1 and builds the patient ID to record ID mapping.
          // Audiogram and tympanogram rows are only copied later when their patientID appears in
          // that mapping.
          syncPatientsSucceeded = syncMethods.SyncronizePatients();

          // Operators are loaded after the patient merge; the operator merge uses no mapping, so
          // its place in the sequence is not forced by any later step.
          syncMethods.GetDB1Operators();
          syncMethods.GetDB2Operators();

          SetStatusText = "\r\n" + LanguageManager.GetInstance.GetItem(625) + "...";
          syncOperatorsSucceeded = syncMethods.SyncronizeOperators();

          // The DB1 snapshot is read before the audiogram merge, so it holds only the audiograms
          // that existed before this step.
          syncMethods.GetDB1Audiograms();
          syncMethods.GetDB2Audiograms();

          SetStatusText = "\r\n" + LanguageManager.GetInstance.GetItem(626) + "...";
          // Besides inserting missing audiograms, this builds the DB2-to-DB1 audiogram ID mapping
          // the SISI step needs, so it must run before the SISI load and merge.
          syncAudiogramsSucceeded = syncMethods.SyncronizeAudiograms();

          // No status line is appended for the SISI step.
          syncMethods.GetDB1SisiTest();
          syncMethods.GetDB2SisiTest();

          // Each SISI row from DB2 is copied only when its audiogramID is a key of the audiogram
          // mapping built in the previous step.
          syncSuprathresholdTestsSucceeded = syncMethods.SyncronizeSisiTests();

          // Tympanograms depend only on the patient mapping, so running them after the SISI tests
          // is not required by the data.
          syncMethods.GetDB1Tympanograms();
          syncMethods.GetDB2Tympanograms();

          SetStatusText = "\r\n" + LanguageManager.GetInstance.GetItem(627) + "...";
          syncTympanogramsSucceeded = syncMethods.SyncronizeTympanograms();


          // Only a run where every step succeeded copies DB1 over DB2. The result of CopyDatabases
          // is not checked, so the success message is appended even if the copy failed.
          if (syncAudiogramsSucceeded && syncOperatorsSucceeded && syncPatientsSucceeded && syncSuprathresholdTestsSucceeded && syncTympanogramsSucceeded)
          {
            // Overwrites DB2 with the merged DB1 file, so both files end up with the same content.
            syncMethods.CopyDatabases();
            SetStatusText = "\r\n\r\n" + LanguageManager.GetInstance.GetItem(616) + ".";
          }
          else
          {
            // A failed patient step leaves the files as they are and appends the same message
            // FileOk shows for an invalid selection; a failure in any later step restores both
            // files from the backups made at the start.
            if (!syncPatientsSucceeded)
            {
              SetStatusText = "\r\n\r\n" + LanguageManager.GetInstance.GetItem(707);
            }
            else
            {
              // Restoring overwrites the working files with their copies from before the run,
              // undoing schema updates and partial inserts in both. Example: patients and
              // operators succeed but audiograms fail, so both files return to their earlier state
              // and two messages are appended.
              File.Copy(System.Windows.Forms.Application.CommonAppDataPath + "\\DB1_backup.mdb", txtDB1.Text, true);
              File.Copy(System.Windows.Forms.Application.CommonAppDataPath + "\\DB2_backup.mdb", txtDB2.Text, true);

              SetStatusText = "\r\n\r\n" + LanguageManager.GetInstance.GetItem(709) + "\r\n\r\n" + LanguageManager.GetInstance.GetItem(710);
            }
          }
          // The backups are deleted on every path that gets here; an exception earlier in DoWork
          // skips these lines and leaves the backup files in place.
          File.Delete(System.Windows.Forms.Application.CommonAppDataPath + "\\DB1_backup.mdb");
          File.Delete(System.Windows.Forms.Application.CommonAppDataPath + "\\DB2_backup.mdb");
          
        }

        /// <summary>
        /// Raised on the UI thread when DoWork ends, also when it threw; the error is not inspected
        /// and the controls are simply re-enabled.
        /// </summary>
        private void _bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Setting Value to 100 before switching to Blocks shows a full bar once the marquee
            // stops.
            pbStatus.Value = 100;
            pbStatus.Style = ProgressBarStyle.Blocks;           
            // Re-enabling sync allows another run with the same pair without picking the files
            // again.
            btnClose.Enabled = true;
            btnSync.Enabled = true;
            btnBrowseDB1.Enabled = true;
            btnBrowseDB2.Enabled = true;
            txtDB2.Enabled = true;
            txtDB1.Enabled = true;

            // Moving the caret to the end and scrolling brings the last status message into view,
            // since setting Text leaves the view at the top.
            txtStatus.SelectionStart = txtStatus.Text.Length;
            txtStatus.ScrollToCaret();

        }

        /// <summary>
        /// Runs when the user confirms a file. It puts the path into the box chosen by _choice,
        /// then revalidates both boxes together, because only a pair can be valid. On success it
        /// derives each file's type, connection string and schema version, and stores paths and
        /// types in syncMethods for DoWork.
        /// </summary>
        private void _inputFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // With _choice still at -1 neither box changes, but the checks below still run against
            // both.
            if (_choice == 1)
                txtDB1.Text = _inputFileDialog.FileName;
            else if (_choice == 2)
                txtDB2.Text = _inputFileDialog.FileName;

            // Starts true; each failed check below clears it and none sets it back.
            bool fileCheckGood = true;

            // Each path must name an existing file with extension exactly .mdb or .db; an empty
            // box fails. Until both boxes are filled this fails, so the first pick alone never
            // enables sync.
            if (!syncMethods.PerformBasicFileCheck(txtDB1.Text) || !syncMethods.PerformBasicFileCheck(txtDB2.Text)) fileCheckGood = false;
            // Rejects mixed pairs: both extensions must be .mdb or both .db.
            if (!syncMethods.PerformBasicDBValidationCheck(txtDB1.Text, txtDB2.Text)) fileCheckGood = false;//if both DBs are from the same type then syncronization is fine
                
            if (fileCheckGood)
            {
                // The Datasource is switched to DB2 before its connection string is requested; the
                // same is then done for DB1, which leaves DBManager on DB1 afterwards.
                DBManager.GetInstance.Datasource = txtDB2.Text;
                // The extension decides the type; .accdb also maps to Access here. If no branch
                // matches, DB2Type keeps the value it had before.
                if (new FileInfo(txtDB2.Text).Extension == ".mdb" || new FileInfo(txtDB2.Text).Extension == ".accdb")
                    DB2Type = RDBMS.ACCESS;
                else if (new FileInfo(txtDB2.Text).Extension == ".db")
                    DB2Type = RDBMS.SQLite;
                // Copied into the helper, whose Syncronize methods branch on the pair of types.
                syncMethods.DB2Type = DB2Type;

                // The helper keeps this string for the later Get reads of DB2.
                syncMethods.DB2ConnectionString = DBManager.GetInstance.GetConnectionStringFromType(DB2Type);
                // A result of -1 means the file could not be opened or its version could not be
                // read, which marks the pair invalid below.
                int db2Version = syncMethods.GetDatabaseVersionDB(DB2Type, syncMethods.DB2ConnectionString);

                // DB1 is handled last so DBManager stays pointed at it.
                DBManager.GetInstance.Datasource = txtDB1.Text;
                if (new FileInfo(txtDB1.Text).Extension == ".mdb" || new FileInfo(txtDB1.Text).Extension == ".accdb")
                  DB1Type = RDBMS.ACCESS;
                else if (new FileInfo(txtDB1.Text).Extension == ".db")
                  DB1Type = RDBMS.SQLite;
                syncMethods.DB1Type = DB1Type;

                // The same connection-string and version read, for DB1.
                syncMethods.DB1ConnectionString = DBManager.GetInstance.GetConnectionStringFromType(DB1Type);
                int db1Version = syncMethods.GetDatabaseVersionDB(DB1Type, syncMethods.DB1ConnectionString);

                // An unreadable version on either side blocks sync.
                if (db1Version == -1 || db2Version == -1)
                    fileCheckGood = false;

                // Example: with a DatabaseVersion of 7, a file at version 5 is flagged for update,
                // while a file at 7 or at -1 is not.
                if (db1Version != SetupManager.GetInstance.DatabaseVersion && db1Version != -1)
                    _updateDB1 = true;

                if (db2Version != SetupManager.GetInstance.DatabaseVersion && db2Version != -1)
                    _updateDB2 = true;

                // The paths are stored even when a version read failed; sync stays disabled in
                // that case, so DoWork never uses them.
                syncMethods.DB1Path = txtDB1.Text;
                syncMethods.DB2Path = txtDB2.Text;
            }

            //both DBs have to be different
            if (fileCheckGood && txtDB1.Text.Equals(txtDB2.Text))
                fileCheckGood = false;

            // Sync is enabled only when every check passed, including the check that the two paths
            // differ.
            if (fileCheckGood)
            {
                btnSync.Enabled = true;
                // The status box is replaced rather than appended, so only the result of the
                // latest pick is shown.
                txtStatus.Text = LanguageManager.GetInstance.GetItem(706);
            }
            else
            {
                // A failed pick also disables sync, even if an earlier pick had enabled it.
                btnSync.Enabled = false;
                txtStatus.Text = LanguageManager.GetInstance.GetItem(707);
            }
        }
     
        /// <summary>
        /// After a run since the dialog opened, it rebinds, reloads and lays out the parent's grid
        /// before closing, so the list shows the merged DB1.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only true once sync has been started in this dialog.
            if (_workIsDone)
            {
                //reload patient pool
                _parent.SetDataSource();
                _parent.LoadGridData();
                _parent.LayoutGrid();
            }
            this.Close();
        }

        /// <summary>
        /// Write-only property for status lines, used from the worker thread. Either way the value
        /// is appended, so callers supply their own line breaks.
        /// </summary>
        public string SetStatusText
        {
            set
            {
                // InvokeRequired is true off the UI thread; Invoke then runs SetText on the UI
                // thread and blocks the worker until it returns.
                if (txtStatus.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetText);
                    Invoke(d, new object[] { value });
                }
                else
                    txtStatus.Text += value;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Besides placing controls it wires every handler in this class:
        /// the browse, sync and close clicks, the dialog's FileOk, the worker's DoWork and
        /// RunWorkerCompleted, and the form's Load. The status box is read-only and multiline, and
        /// the form is a fixed tool window centered on its parent.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncronizeDatabaseForm));
          this.btnBrowseDB1 = new System.Windows.Forms.Button();
          this.txtDB1 = new System.Windows.Forms.TextBox();
          this.lblDB1 = new System.Windows.Forms.Label();
          this.txtStatus = new System.Windows.Forms.TextBox();
          this._inputFileDialog = new System.Windows.Forms.OpenFileDialog();
          this.pbStatus = new System.Windows.Forms.ProgressBar();
          this.lblProgress = new System.Windows.Forms.Label();
          this.lblStatus = new System.Windows.Forms.Label();
          this._bw = new System.ComponentModel.BackgroundWorker();
          this.btnSync = new System.Windows.Forms.Button();
          this.lblDB2 = new System.Windows.Forms.Label();
          this.txtDB2 = new System.Windows.Forms.TextBox();
          this.btnBrowseDB2 = new System.Windows.Forms.Button();
          this.btnClose = new System.Windows.Forms.Button();
          this.SuspendLayout();
          // 
          // btnBrowseDB1
          // 
          this.btnBrowseDB1.Image = global::AudioConsole.Properties.Resources.browseFolder;
          this.btnBrowseDB1.Location = new System.Drawing.Point(346, 31);
          this.btnBrowseDB1.Name = "btnBrowseDB1";
          this.btnBrowseDB1.Size = new System.Drawing.Size(34, 23);
          this.btnBrowseDB1.TabIndex = 0;
          this.btnBrowseDB1.UseVisualStyleBackColor = true;
          this.btnBrowseDB1.Click += new System.EventHandler(this.btnBrowseDB1_Click);
          // 
          // txtDB1
          // 
          this.txtDB1.Location = new System.Drawing.Point(12, 33);
          this.txtDB1.Name = "txtDB1";
          this.txtDB1.Size = new System.Drawing.Size(324, 20);
          this.txtDB1.TabIndex = 1;
          // 
          // lblDB1
          // 
          this.lblDB1.AutoSize = true;
          this.lblDB1.Location = new System.Drawing.Point(9, 17);
          this.lblDB1.Name = "lblDB1";
          this.lblDB1.Size = new System.Drawing.Size(65, 13);
          this.lblDB1.TabIndex = 2;
          this.lblDB1.Text = "Database 1:";
          // 
          // txtStatus
          // 
          this.txtStatus.Location = new System.Drawing.Point(12, 197);
          this.txtStatus.Multiline = true;
          this.txtStatus.Name = "txtStatus";
          this.txtStatus.ReadOnly = true;
          this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
          this.txtStatus.Size = new System.Drawing.Size(368, 96);
          this.txtStatus.TabIndex = 5;
          this.txtStatus.TabStop = false;
          // 
          // _inputFileDialog
          // 
          this._inputFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._inputFileDialog_FileOk);
          // 
          // pbStatus
          // 
          this.pbStatus.Location = new System.Drawing.Point(12, 321);
          this.pbStatus.Name = "pbStatus";
          this.pbStatus.Size = new System.Drawing.Size(368, 23);
          this.pbStatus.TabIndex = 6;
          // 
          // lblProgress
          // 
          this.lblProgress.AutoSize = true;
          this.lblProgress.Location = new System.Drawing.Point(9, 305);
          this.lblProgress.Name = "lblProgress";
          this.lblProgress.Size = new System.Drawing.Size(51, 13);
          this.lblProgress.TabIndex = 7;
          this.lblProgress.Text = "Progress:";
          // 
          // lblStatus
          // 
          this.lblStatus.AutoSize = true;
          this.lblStatus.Location = new System.Drawing.Point(9, 181);
          this.lblStatus.Name = "lblStatus";
          this.lblStatus.Size = new System.Drawing.Size(40, 13);
          this.lblStatus.TabIndex = 8;
          this.lblStatus.Text = "Status:";
          // 
          // _bw
          // 
          this._bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bw_DoWork);
          this._bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bw_RunWorkerCompleted);
          // 
          // btnSync
          // 
          this.btnSync.Image = global::AudioConsole.Properties.Resources.icon_sync2;
          this.btnSync.Location = new System.Drawing.Point(160, 71);
          this.btnSync.Name = "btnSync";
          this.btnSync.Size = new System.Drawing.Size(61, 50);
          this.btnSync.TabIndex = 9;
          this.btnSync.UseVisualStyleBackColor = true;
          this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
          // 
          // lblDB2
          // 
          this.lblDB2.AutoSize = true;
          this.lblDB2.Location = new System.Drawing.Point(9, 127);
          this.lblDB2.Name = "lblDB2";
          this.lblDB2.Size = new System.Drawing.Size(65, 13);
          this.lblDB2.TabIndex = 12;
          this.lblDB2.Text = "Database 2:";
          // 
          // txtDB2
          // 
          this.txtDB2.Location = new System.Drawing.Point(12, 143);
          this.txtDB2.Name = "txtDB2";
          this.txtDB2.Size = new System.Drawing.Size(324, 20);
          this.txtDB2.TabIndex = 11;
          // 
          // btnBrowseDB2
          // 
          this.btnBrowseDB2.Image = global::AudioConsole.Properties.Resources.browseFolder;
          this.btnBrowseDB2.Location = new System.Drawing.Point(346, 141);
          this.btnBrowseDB2.Name = "btnBrowseDB2";
          this.btnBrowseDB2.Size = new System.Drawing.Size(34, 23);
          this.btnBrowseDB2.TabIndex = 10;
          this.btnBrowseDB2.UseVisualStyleBackColor = true;
          this.btnBrowseDB2.Click += new System.EventHandler(this.btnBrowseDB2_Click);
          // 
          // btnClose
          // 
          this.btnClose.Location = new System.Drawing.Point(305, 357);
          this.btnClose.MaximumSize = new System.Drawing.Size(75, 23);
          this.btnClose.MinimumSize = new System.Drawing.Size(75, 23);
          this.btnClose.Name = "btnClose";
          this.btnClose.Size = new System.Drawing.Size(75, 23);
          this.btnClose.TabIndex = 14;
          this.btnClose.Text = "Close";
          this.btnClose.UseVisualStyleBackColor = true;
          this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
          // 
          // SyncronizeDatabaseForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(391, 405);
          this.Controls.Add(this.btnClose);
          this.Controls.Add(this.lblDB2);
          this.Controls.Add(this.txtDB2);
          this.Controls.Add(this.btnBrowseDB2);
          this.Controls.Add(this.btnSync);
          this.Controls.Add(this.lblStatus);
          this.Controls.Add(this.lblProgress);
          this.Controls.Add(this.pbStatus);
          this.Controls.Add(this.txtStatus);
          this.Controls.Add(this.lblDB1);
          this.Controls.Add(this.txtDB1);
          this.Controls.Add(this.btnBrowseDB1);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.Name = "SyncronizeDatabaseForm";
          this.ShowInTaskbar = false;
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Syncronize Databases";
          this.Load += new System.EventHandler(this.SyncronizeDatabaseForm_Load);
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// This inner class contains all the methods in order to successfully syncronize
        /// both of the patient pools DB1 and DB2. The result of this process are a syncronized DB1
        /// and a database copied from DB1 via Access-File-System-Copy.
        /// </summary>
        private class SyncronizationMethods
        {
            #region private members
            private static OleDbCommand cmdGetIdentity;
            /// <summary>
            /// Jet OLE DB connection to DB1, recreated by each Access merge method; the data
            /// adapters open and close it around Fill and Update.
            /// </summary>
            private OleDbConnection cnJetDB;

            /// <summary>
            /// Snapshots of each table in DB1 and DB2, loaded by the Get methods through
            /// ResultDataTableFromDBType. The merge methods compare DB2 rows against the DB1
            /// snapshot to find missing rows, while inserts go into a separate table freshly filled
            /// from DB1.
            /// </summary>
            private DataTable db1Patients = new DataTable();
            private DataTable db2Patients = new DataTable();
            private DataTable db1Audiograms = new DataTable();
            private DataTable db2Audiograms = new DataTable();
            private DataTable db1Tympanograms = new DataTable();
            private DataTable db2Tympanograms = new DataTable();
            private DataTable db1SpeechSessions = new DataTable();
            private DataTable db2SpeechSessions = new DataTable();
            private DataTable db1SisiTests = new DataTable();
            private DataTable db2SisiTests = new DataTable();
            private DataTable db1Operators = new DataTable();
            private DataTable db2Operators = new DataTable();
            /// <summary>
            /// Connection strings come from DBManager and serve only the Get reads; the merge
            /// writes build their own connections from the DB1 path.
            /// </summary>
            private string _db1ConnectionString;
            private string _db2ConnectionString;
            /// <summary>
            /// File paths set by FileOk. All merge writes target _db1Path, and CopyDatabases
            /// overwrites the file at _db2Path.
            /// </summary>
            private string _db1Path;
            private string _db2Path;

            //mappings are needed in order to keep referential integrity
            private Hashtable _patientIDToRecIDMapping = new Hashtable();
            /// <summary>
            /// Keys are DB2 audiogram IDs as strings; values are the IDs, also as strings, of the
            /// DB1 audiograms with the same date and time. The SISI merge rewrites each copied
            /// row's audiogramID through it, and GetDB1Patients clears both mappings.
            /// </summary>
            private Hashtable _audiogramDB2IDToAudiogramDB1IDMapping = new Hashtable();

            #endregion private members

            /// <summary>
            /// Set by FileOk from the file extensions; every Syncronize method branches on this
            /// pair.
            /// </summary>
            public RDBMS DB1Type;
            public RDBMS DB2Type;

            public SyncronizationMethods() : base()
            {
            }

            /// <summary>
            /// Returns true only for a non-empty path to an existing file whose extension is
            /// exactly ".mdb" or ".db". The comparison is ordinal and case-sensitive, so "DATA.MDB"
            /// fails, as does an ".accdb" file.
            /// </summary>
            public bool PerformBasicFileCheck(string file)
            {
                if (file != "" && File.Exists(file))
                {
                    // The FileInfo is built only after File.Exists succeeded, so its Extension
                    // reflects a real file.
                    FileInfo fileInfo = new FileInfo(file);
                    if (fileInfo != null && (fileInfo.Extension == ".mdb" || fileInfo.Extension == ".db"))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }

            /// <summary>
            /// This method performs basic file check based on file type of both the files/DBs, they have to have the same type
            /// 1. type: access 2. type: access or, 1. type: sqlite 2. type: sqlite
            /// </summary>
            /// <param name="db1"></param>
            /// <param name="db2"></param>
            /// <returns></returns>
            public bool PerformBasicDBValidationCheck(string db1, string db2)
            {
                // Each allowed pair lists the same extension twice, so after sorting a match means
                // both files share that extension. Example: ".db" and ".mdb" sort to [".db",
                // ".mdb"], which equals neither [".mdb", ".mdb"] nor [".db", ".db"], so the result
                // is false.
                string[][] correctFileFormats = new string[][] { new string[] { ".mdb", ".mdb" }, new string[] { ".db", ".db" } };
                // Both paths must be non-empty and exist; otherwise the loop is skipped.
                if (db1 != "" && File.Exists(db1) && db2 != "" && File.Exists(db2))
                {
                    FileInfo fileInfoDB1 = new FileInfo(db1), fileInfoDB2 = new FileInfo(db2);
                    string[] currentFileFormats = new string[] { fileInfoDB1.Extension, fileInfoDB2.Extension };
                    foreach (string[] fileformat in correctFileFormats)
                    {
                        // Ordering both arrays makes the test independent of which file is DB1.
                        string[] fileformatOrdered = fileformat.OrderBy(format => format).ToArray();
                        string[] currentFileFormatsOrdered = currentFileFormats.OrderBy(format => format).ToArray();
                        if ((fileformatOrdered[0] == currentFileFormatsOrdered[0]) && (fileformatOrdered[1] == currentFileFormatsOrdered[1]))
                            return true;
                    }
                }
                // Also reached when either path is empty or missing.
                return false;
            }

            /// <summary>
            /// Reads a database's schema version and returns -1 on any error, such as a missing
            /// Version table or an empty Access one, where ExecuteScalar returns null and ToString
            /// throws. Access is read over ODBC and takes the row with the lowest ID; SQLite takes
            /// the highest version value. Any other type returns -1 without opening anything.
            /// </summary>
            public int GetDatabaseVersionDB(RDBMS DBType, string connectionString)
            {
                if (DBType == RDBMS.ACCESS)
                {
                    OdbcConnection cnJetDB = new OdbcConnection(connectionString);
                    try
                    {
                        // The Access query picks the first row in ID order, not the largest
                        // version.
                        string sqlstr_getversion = "SELECT TOP 1 version FROM Version ORDER BY ID ASC";
                        OdbcCommand cmdGetVersion = new OdbcCommand(sqlstr_getversion, cnJetDB);

                        cnJetDB.Open();
                        // The scalar is converted to text and then to an integer through
                        // GeneralHelper.
                        return GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetVersion.ExecuteScalar().ToString());
                    }
                    catch (Exception e)
                    {
                        return -1;
                    }
                    finally
                    {
                        // Closing in finally also covers the early return inside the try and the
                        // -1 returned from the catch.
                        if (cnJetDB != null)
                            cnJetDB.Close();
                    }
                }
                else if (DBType == RDBMS.SQLite)
                {
                    SQLiteConnection cnSQLiteDB = new SQLiteConnection(connectionString);
                    try
                    {
                        // For SQLite the largest stored version counts, whatever the row order.
                        string sqlstr_getversion = "SELECT MAX(version) FROM Version";
                        SQLiteCommand cmdGetVersion = new SQLiteCommand(sqlstr_getversion, cnSQLiteDB);

                        cnSQLiteDB.Open();
                        return GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetVersion.ExecuteScalar().ToString());
                    }
                    catch (Exception e)
                    {
                        return -1;
                    }
                    finally
                    {
                        if (cnSQLiteDB != null)
                            cnSQLiteDB.Close();
                    }
                }
                // Reached only for a type that is neither Access nor SQLite.
                return -1;
            }

            /// <summary>
            /// Loads every row of a table into a new DataTable. On a failure it shows the exception
            /// in a message box and returns whatever was filled, so an error yields an empty or
            /// partial table rather than an exception for the caller.
            /// </summary>
            public DataTable ResultDataTableFromDBType(RDBMS DBType, string connectionString, string table)
            {
                DataTable dataTableResult = new DataTable();

                if (DBType == RDBMS.ACCESS)
                {
                    OdbcConnection cnJetDB = new OdbcConnection(connectionString);
                    try
                    {
                        // The table name is joined into the SQL text; the callers in this class
                        // pass only fixed names.
                        string sqlstr_text_GetAllEntries = "SELECT * FROM " + table;
                        OdbcDataAdapter adapter = new OdbcDataAdapter(sqlstr_text_GetAllEntries, cnJetDB);

                        // Fill opens the connection itself when it is closed and closes it again
                        // afterwards, so no explicit Open is needed.
                        adapter.Fill(dataTableResult);
                        return dataTableResult;
                    }
                    catch (Exception e)
                    {
                        // Called from the worker thread during a run, so this message box comes
                        // from that thread.
                        MessageBox.Show(e.ToString());
                        return dataTableResult;
                    }
                    finally
                    {
                        if (cnJetDB != null)
                            cnJetDB.Close();
                    }
                }
                else if (DBType == RDBMS.SQLite)
                {
                    SQLiteConnection cnSQLiteDB = new SQLiteConnection(connectionString);
                    try
                    {
                        // For SQLite, some tables get an explicit column list from their gateway
                        // instead of "*". The name is matched case-insensitively, so "Patient"
                        // selects the patient list; Operator and SisiTest fall through to "*".
                        string sqlstr_text_GetAllEntries = "SELECT ";
                        //fix for SQLite field name query
                        if (table.ToUpper() == "PATIENT")
                            sqlstr_text_GetAllEntries += SQLitePatientGateway.GetInstance.SQLSelectAllValues;
                        else if (table.ToUpper() == "AUDIOGRAM")
                            sqlstr_text_GetAllEntries += SQLiteAudioSessionGateway.GetInstance.SQLSelectAllValues;
                        else if (table.ToUpper() == "SPEECHSESSION")
                            sqlstr_text_GetAllEntries += SQLiteAudioSessionGateway.GetInstance.SQLSelectAllValuesSpeechSession;
                        else if (table.ToUpper() == "TYMPANOGRAM")
                            sqlstr_text_GetAllEntries += SQLiteTympanogramGateway.GetInstance.SQLSelectAllValues;
                        else
                            sqlstr_text_GetAllEntries += "*";
                        sqlstr_text_GetAllEntries += " FROM " + table;
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlstr_text_GetAllEntries, cnSQLiteDB);
                        // A Fill error here is only written to the console and the partly filled
                        // table is returned; the outer catch shows a message box only for errors
                        // before Fill, such as building the query.
                        try
                        {
                            adapter.Fill(dataTableResult);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }

                        return dataTableResult;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                        return dataTableResult;
                    }
                    finally
                    {
                        if (cnSQLiteDB != null)
                            cnSQLiteDB.Close();
                    }
                }
                // Reached only for a type that is neither Access nor SQLite, returning an empty
                // table.
                return dataTableResult;
            }

            /// <summary>
            /// First load of every run: it clears both mappings so IDs from an earlier run cannot
            /// carry into this one, then reads DB1's patients. Every Get method returns true; a
            /// failed read shows only as a message box and an empty or partial table.
            /// </summary>
            public bool GetDB1Patients()//DB1 is the master and will be the database to keep/contain all the syncronised patients
            {
                _audiogramDB2IDToAudiogramDB1IDMapping.Clear();
                _patientIDToRecIDMapping.Clear();
                this.db1Patients = ResultDataTableFromDBType(DB1Type, _db1ConnectionString, "Patient");
                return true;
            }

            /// <summary>
            /// Each Get method replaces its snapshot with a fresh read through the connection
            /// string for its side.
            /// </summary>
            public bool GetDB2Patients()
            {
                this.db2Patients = ResultDataTableFromDBType(DB2Type, _db2ConnectionString, "Patient");
                return true;
            }

            public bool GetDB1Operators()
            {
                this.db1Operators = ResultDataTableFromDBType(DB1Type, _db1ConnectionString, "Operator");
                return true;
            }

            public bool GetDB2Operators()
            {
                this.db2Operators = ResultDataTableFromDBType(DB2Type, _db2ConnectionString, "Operator");
                return true;
            }
            
            public bool GetDB1Audiograms()
            {
                this.db1Audiograms = ResultDataTableFromDBType(DB1Type, _db1ConnectionString, "Audiogram");
                return true;
            }

            public bool GetDB2Audiograms()
            {
                this.db2Audiograms = ResultDataTableFromDBType(DB2Type, _db2ConnectionString, "Audiogram");
                return true;
            }

            public bool GetDB1Tympanograms()
            {
              this.db1Tympanograms = ResultDataTableFromDBType(DB1Type, _db1ConnectionString, "Tympanogram");
              return true;
            }

            public bool GetDB2Tympanograms()
            {
              this.db2Tympanograms = ResultDataTableFromDBType(DB2Type, _db2ConnectionString, "Tympanogram");
              return true;
            }

            public bool GetDB1SisiTest()
            {
                this.db1SisiTests = ResultDataTableFromDBType(DB1Type, _db1ConnectionString, "SisiTest");
                return true;
            }

            public bool GetDB2SisiTest()
            {
                this.db2SisiTests = ResultDataTableFromDBType(DB2Type, _db2ConnectionString, "SisiTest");
                return true;
            }

            /// <summary>
            /// Dispatches on the type pair: both Access goes to OleDb, both SQLite goes to the
            /// SQLite path, Access with SQLite fails. Any other pair, such as SQLite DB1 with
            /// Access DB2, returns true without doing anything; FileOk's extension check keeps
            /// mixed pairs from starting a run.
            /// </summary>
            public bool SyncronizePatients()
            {
                if (DB1Type == DB2Type && DB1Type == RDBMS.ACCESS)
                {
                    return HandleOleDBSyncronizePatients();
                }
                else if (DB1Type == RDBMS.ACCESS && DB2Type == RDBMS.SQLite)
                {
                    return false;
                }
                else if (DB1Type == RDBMS.SQLite && DB2Type == RDBMS.SQLite)
                {
                    return HandleSQLiteSyncronizePatients();
                }
                return true;
            }

            /// <summary>
            /// The same type dispatch as for patients, for operators.
            /// </summary>
            public bool SyncronizeOperators()
            {
                if (DB1Type == DB2Type && DB1Type == RDBMS.ACCESS)
                {
                    return HandleOleDBSyncronizeOperators();
                }
                else if (DB1Type == RDBMS.ACCESS && DB2Type == RDBMS.SQLite)
                {
                    return false;
                }
                else if (DB1Type == RDBMS.SQLite && DB2Type == RDBMS.SQLite)
                {
                    return HandleSQLiteSyncronizeOperators();
                }
                return true;
            }

            /// <summary>
            /// The same type dispatch, for audiograms; the audiogram merge also builds the mapping
            /// the SISI merge depends on.
            /// </summary>
            public bool SyncronizeAudiograms()
            {
                if (DB1Type == DB2Type && DB1Type == RDBMS.ACCESS)
                {
                    return HandleOleDBSyncronizeAudiograms();
                }
                else if (DB1Type == RDBMS.ACCESS && DB2Type == RDBMS.SQLite)
                {
                    return false;
                }
                else if (DB1Type == DB2Type && DB1Type == RDBMS.SQLite)
                {
                    return HandleSQLiteSyncronizeAudiograms();
                }
                return true;
            }

            /// <summary>
            /// The same type dispatch, for SISI tests.
            /// </summary>
            public bool SyncronizeSisiTests()
            {
                if (DB1Type == DB2Type && DB1Type == RDBMS.ACCESS)
                {
                    return HandleOleDBSyncronizeSisiTests();
                }
                else if (DB1Type == RDBMS.ACCESS && DB2Type == RDBMS.SQLite)
                {
                    return false;
                }
                else if (DB1Type == DB2Type && DB1Type == RDBMS.SQLite)
                {
                    return HandleSQLiteSyncronizeSisiTests();
                }
                return true;
            }

            /// <summary>
            /// The same type dispatch, for tympanograms.
            /// </summary>
            public bool SyncronizeTympanograms()
            {
              if (DB1Type == DB2Type && DB1Type == RDBMS.ACCESS)
              {
                return HandleOleDBSyncronizeTympanograms();
              }
              else if (DB1Type == RDBMS.ACCESS && DB2Type == RDBMS.SQLite)
              {
                  return false;
              }
              else if (DB1Type == DB2Type && DB1Type == RDBMS.SQLite)
              {
                return HandleSQLiteSyncronizeTympanograms();
              }
              return true;
            }

            /// <summary>
            /// Access patient merge. It reads DB1's Patient table for layout and current rows, adds
            /// a new row for each DB2 patient without a match in the DB1 snapshot (same ID and
            /// names), inserts them through the adapter, then rereads the table to map each patient
            /// ID to its record ID. Any exception returns false.
            /// </summary>
            private bool HandleOleDBSyncronizePatients()
            {
                try
                {
                    // Writes go through Jet OLE DB on the file path, separate from the ODBC
                    // connection string used for reads.
                    cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db1Path);//aka DB1
                    // Replacing the static identity command here binds HandleRowUpdatedPatient to
                    // this method's connection.
                    cmdGetIdentity = new OleDbCommand();
                    cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                    cmdGetIdentity.Connection = cnJetDB;

                    OleDbCommand insertCmd = new OleDbCommand();
                    // OleDb binds parameters by position, not by name, so the order of the
                    // Parameters.Add calls below must match this column list exactly; the @names
                    // only document the mapping. Each parameter takes its value from the source
                    // column of the same name in the row being inserted.
                    insertCmd.CommandText = "INSERT INTO Patient (ID,sex,birthDate,birthDateYear,birthDateMonth,birthDateDay,title,firstname,middlename,lastname,street,postalcode,city,country,phone,email,notes,job,firmSchool,department,customFieldValue1,customFieldValue2,lastAudiogramYear,lastAudiogramMonth,lastAudiogramDay,lastAudiogramHour,lastAudiogramMinute,lastAudiogramSecond,lastAudiogramDateTime,lastTympanogramYear,lastTympanogramMonth,lastTympanogramDay,lastTympanogramHour,lastTympanogramMinute,lastTympanogramSecond,lastTympanogramDateTime) \r\n" +
                                          "                                          VALUES (@ID,@sex,@birthDate,@birthDateYear,@birthDateMonth,@birthDateDay,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@phone,@email,@notes,@job,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@lastAudiogramYear,@lastAudiogramMonth,@lastAudiogramDay,@lastAudiogramHour,@lastAudiogramMinute,@lastAudiogramSecond,@lastAudiogramDateTime,@lastTympanogramYear,@lastTympanogramMonth,@lastTympanogramDay,@lastTympanogramHour,@lastTympanogramMinute,@lastTympanogramSecond,@lastTympanogramDateTime)";
                    // Add the parameters for the InsertCommand.
                    insertCmd.Parameters.Add(new OleDbParameter("@ID", OleDbType.VarWChar, 20, "ID"));
                    insertCmd.Parameters.Add(new OleDbParameter("@sex", OleDbType.VarWChar, 1, "sex"));
                    insertCmd.Parameters.Add(new OleDbParameter("@birthDate", OleDbType.Date, 20, "birthDate"));
                    insertCmd.Parameters.Add(new OleDbParameter("@birthDateYear", OleDbType.Integer, 4, "birthDateYear"));
                    insertCmd.Parameters.Add(new OleDbParameter("@birthDateMonth", OleDbType.Integer, 2, "birthDateMonth"));
                    insertCmd.Parameters.Add(new OleDbParameter("@birthDateDay", OleDbType.Integer, 2, "birthDateDay"));
                    insertCmd.Parameters.Add(new OleDbParameter("@title", OleDbType.VarWChar, 10, "title"));
                    insertCmd.Parameters.Add(new OleDbParameter("@firstname", OleDbType.VarWChar, 50, "firstname"));
                    insertCmd.Parameters.Add(new OleDbParameter("@middlename", OleDbType.VarWChar, 50, "middlename"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastname", OleDbType.VarWChar, 50, "lastname"));
                    insertCmd.Parameters.Add(new OleDbParameter("@street", OleDbType.VarWChar, 255, "street"));
                    insertCmd.Parameters.Add(new OleDbParameter("@postalcode", OleDbType.VarWChar, 50, "postalcode"));
                    insertCmd.Parameters.Add(new OleDbParameter("@city", OleDbType.VarWChar, 50, "city"));
                    insertCmd.Parameters.Add(new OleDbParameter("@country", OleDbType.VarWChar, 50, "country"));
                    insertCmd.Parameters.Add(new OleDbParameter("@phone", OleDbType.VarWChar, 50, "phone"));
                    insertCmd.Parameters.Add(new OleDbParameter("@email", OleDbType.VarWChar, 200, "email"));
                    insertCmd.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarWChar, 4000, "notes"));
                    insertCmd.Parameters.Add(new OleDbParameter("@job", OleDbType.LongVarWChar, 4000, "job"));
                    insertCmd.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarWChar, 70, "firmSchool"));
                    insertCmd.Parameters.Add(new OleDbParameter("@department", OleDbType.VarWChar, 70, "department"));
                    insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue1", OleDbType.VarWChar, 200, "customFieldValue1"));
                    insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue2", OleDbType.VarWChar, 200, "customFieldValue2"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramYear", OleDbType.Integer, 4, "lastAudiogramYear"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramMonth", OleDbType.Integer, 2, "lastAudiogramMonth"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramDay", OleDbType.Integer, 2, "lastAudiogramDay"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramHour", OleDbType.Integer, 2, "lastAudiogramHour"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramMinute", OleDbType.Integer, 2, "lastAudiogramMinute"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramSecond", OleDbType.Integer, 2, "lastAudiogramSecond"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastAudiogramDateTime", OleDbType.VarWChar, 50, "lastAudiogramDateTime"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramYear", OleDbType.Integer, 4, "lastTympanogramYear"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramMonth", OleDbType.Integer, 2, "lastTympanogramMonth"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramDay", OleDbType.Integer, 2, "lastTympanogramDay"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramHour", OleDbType.Integer, 2, "lastTympanogramHour"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramMinute", OleDbType.Integer, 2, "lastTympanogramMinute"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramSecond", OleDbType.Integer, 2, "lastTympanogramSecond"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastTympanogramDateTime", OleDbType.VarWChar, 50, "lastTympanogramDateTime"));

                    // The insert command shares the adapter's connection, so the identity query in
                    // the handler runs on the same open connection during Update.
                    insertCmd.Connection = cnJetDB;


                    // Fill gives the insert table DB1's column layout and loads the existing rows
                    // as Unchanged, so Update later sends only the newly added rows through
                    // InsertCommand.
                    OleDbDataAdapter adapterInsert = new OleDbDataAdapter("SELECT * FROM Patient", cnJetDB);
                    // Fires after each row is written; the handler reads the new identity through
                    // cmdGetIdentity.
                    adapterInsert.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedPatient);
                    DataTable db1PatientsInsert = new DataTable();
                    adapterInsert.Fill(db1PatientsInsert);
                    // Assigned after Fill because Fill needs only the select command; Update uses
                    // this one for rows in the Added state.
                    adapterInsert.InsertCommand = insertCmd;


                    //patient syncronization
                    ArrayList newPatients = new ArrayList();

                    bool PatientsSynced = true;
                    bool isIdentical = false;

                    // Nested scan: each DB2 patient is compared with DB1 snapshot rows until the
                    // first match. With 300 DB2 and 500 DB1 patients that is up to 150,000
                    // comparisons.
                    foreach (DataRow dr2Row in db2Patients.Rows)
                    {
                        // IsIdentical receives the DB2 row first. Its result is assigned and
                        // tested in one step, so isIdentical holds the outcome of the last
                        // comparison made.
                        foreach (DataRow dr1Row in db1Patients.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "PATIENT"))
                                break;

                        //only add a patient to db1.patients if he is not already there
                        if (!isIdentical)
                        {
                            // NewRow creates a detached row with DB1's columns; nothing is written
                            // until it is added to the table and Update runs.
                            DataRow dr1rowInsert = db1PatientsInsert.NewRow();
                            // A column is copied only when DB2 has it and its value is non-blank;
                            // DBNull converts to "" and is skipped, leaving DB1's default. Values
                            // are copied as text and the DataTable converts them to the column
                            // type on assignment; a value that does not convert throws, which ends
                            // the method with false.
                            foreach (DataColumn dc1 in db1PatientsInsert.Columns)//db1Patients does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2Patients.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals(""))
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName].ToString();
                            // Rows are only queued here and added to the insert table after the
                            // scan.
                            newPatients.Add(dr1rowInsert);
                        }
                    }
                    // Adding marks each row as Added, which is the state Update acts on.
                    foreach (DataRow newPatient in newPatients)
                    {
                        db1PatientsInsert.Rows.Add(newPatient);
                    }

                    // Runs one INSERT per added row, raising RowUpdated after each.
                    adapterInsert.Update(db1PatientsInsert);

                    // A fresh table is filled so the mapping covers every DB1 patient as stored,
                    // the new ones included.
                    DataTable db1PatientsAfterUpdate = new DataTable();
                    adapterInsert.Fill(db1PatientsAfterUpdate);

                    //create patientID to recID mapping
                    foreach (DataRow db1PatientRow in db1PatientsAfterUpdate.Rows)
                        if (!_patientIDToRecIDMapping.ContainsKey(db1PatientRow["ID"].ToString()))
                            _patientIDToRecIDMapping.Add(db1PatientRow["ID"].ToString(), db1PatientRow["recID"].ToString());

                    return true;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// Access operator merge, following the patient pattern without building a mapping: DB2
            /// operators with no DB1 snapshot row of the same ID and names are inserted into DB1.
            /// </summary>
            private bool HandleOleDBSyncronizeOperators()
            {
                try
                {
                    cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db1Path);//aka DB1
                    cmdGetIdentity = new OleDbCommand();
                    cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                    cmdGetIdentity.Connection = cnJetDB;

                    OleDbCommand insertCmd = new OleDbCommand();
                    // As in the patient insert, parameters bind by position, so the "?" and the
                    // @names in VALUES are all matched in Add order.
                    insertCmd.CommandText = "INSERT INTO Operator (ID,title,firstname,middlename,lastname,street,postalcode,city,country,firmSchool,phone,email,notes,signature,specialization) \r\n" +
                                          "                                          VALUES (?,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@firmSchool,@phone,@email,@notes,@signature,@specialization)";
                    // Add the parameters for the InsertCommand.
                    insertCmd.Parameters.Add(new OleDbParameter("@ID", OleDbType.VarWChar, 20, "ID"));
                    insertCmd.Parameters.Add(new OleDbParameter("@title", OleDbType.VarWChar, 10, "title"));
                    insertCmd.Parameters.Add(new OleDbParameter("@firstname", OleDbType.VarWChar, 50, "firstname"));
                    insertCmd.Parameters.Add(new OleDbParameter("@middlename", OleDbType.VarWChar, 50, "middlename"));
                    insertCmd.Parameters.Add(new OleDbParameter("@lastname", OleDbType.VarWChar, 50, "lastname"));
                    insertCmd.Parameters.Add(new OleDbParameter("@street", OleDbType.VarWChar, 255, "street"));
                    insertCmd.Parameters.Add(new OleDbParameter("@postalcode", OleDbType.VarWChar, 20, "postalcode"));
                    insertCmd.Parameters.Add(new OleDbParameter("@city", OleDbType.VarWChar, 50, "city"));
                    insertCmd.Parameters.Add(new OleDbParameter("@country", OleDbType.VarWChar, 50, "country"));
                    insertCmd.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarWChar, 50, "firmSchool"));
                    insertCmd.Parameters.Add(new OleDbParameter("@phone", OleDbType.VarWChar, 20, "phone"));
                    insertCmd.Parameters.Add(new OleDbParameter("@email", OleDbType.VarWChar, 200, "email"));
                    insertCmd.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarWChar, 4000, "notes"));
                    insertCmd.Parameters.Add(new OleDbParameter("@signature", OleDbType.LongVarBinary, 1000000, "signature"));
                    insertCmd.Parameters.Add(new OleDbParameter("@specialization", OleDbType.VarWChar, 50, "specialization"));

                    insertCmd.Connection = cnJetDB;

                    // Fill loads the existing DB1 operators as Unchanged, so only the queued rows
                    // are inserted.
                    OleDbDataAdapter adapterInsert = new OleDbDataAdapter("SELECT * FROM Operator", cnJetDB);
                    adapterInsert.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedOperator);
                    DataTable db1OperatorsInsert = new DataTable();
                    adapterInsert.Fill(db1OperatorsInsert);
                    adapterInsert.InsertCommand = insertCmd;

                    //operator syncronization
                    ArrayList newOperators = new ArrayList();

                    bool OperatorsSynced = true;
                    bool isIdentical = false;

                    // Each DB2 operator is compared with the DB1 snapshot until the first match.
                    foreach (DataRow dr2Row in db2Operators.Rows)
                    {
                        foreach (DataRow dr1Row in db1Operators.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "OPERATOR"))
                                break;

                        //only add an operator to db1.operators if he is not already there
                        if (!isIdentical)
                        {
                            DataRow dr1rowInsert = db1OperatorsInsert.NewRow();
                            // Unlike the patient copy, every DB1 column is read from the DB2 row
                            // without checking that DB2 has it, so a DB1 column missing in DB2
                            // throws and the method returns false. Values are copied as they are
                            // rather than as text, so a binary signature keeps its bytes.
                            foreach (DataColumn dc1 in db1OperatorsInsert.Columns)//db1Operators does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull
                                if (dr2Row[dc1.ColumnName] != DBNull.Value)
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                            newOperators.Add(dr1rowInsert);
                        }
                    }

                    foreach (DataRow newOperator in newOperators)
                        db1OperatorsInsert.Rows.Add(newOperator);

                    // Inserts the queued operators through the positional insert command.
                    adapterInsert.Update(db1OperatorsInsert);

                    return OperatorsSynced;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// Access audiogram merge. It inserts DB2 audiograms that have no DB1 snapshot row with
            /// the same date and time and whose patient ID is in the patient mapping, then rereads
            /// DB1's audiograms and maps each DB2 audiogram ID to the DB1 audiogram with the same
            /// date and time.
            /// </summary>
            private bool HandleOleDBSyncronizeAudiograms()
            {
                // The connection, command and adapter setup, including the first Fill, sit before
                // the try, so an error here leaves the method as an exception and ends DoWork
                // instead of returning false.
                cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db1Path);//aka DB1
                cmdGetIdentity = new OleDbCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnJetDB;

                OleDbCommand insertCmd = new OleDbCommand();
                //prepare SQL
                string[] frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                // The eight appended groups each list 22 columns, 11 frequencies with L followed
                // by the same 11 with R, giving 176 columns; the same text is used in both parts
                // of the INSERT.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("L125,L250,L500,L750,L1000,L1500,L2000,L3000,L4000,L6000,L8000,R125,R250,R500,R750,R1000,R1500,R2000,R3000,R4000,R6000,R8000,");//LL/RL->AC
                stringBuilder.Append("L125_STATUS,L250_STATUS,L500_STATUS,L750_STATUS,L1000_STATUS,L1500_STATUS,L2000_STATUS,L3000_STATUS,L4000_STATUS,L6000_STATUS,L8000_STATUS,R125_STATUS,R250_STATUS,R500_STATUS,R750_STATUS,R1000_STATUS,R1500_STATUS,R2000_STATUS,R3000_STATUS,R4000_STATUS,R6000_STATUS,R8000_STATUS,");
                stringBuilder.Append("MASK_L125,MASK_L250,MASK_L500,MASK_L750,MASK_L1000,MASK_L1500,MASK_L2000,MASK_L3000,MASK_L4000,MASK_L6000,MASK_L8000,MASK_R125,MASK_R250,MASK_R500,MASK_R750,MASK_R1000,MASK_R1500,MASK_R2000,MASK_R3000,MASK_R4000,MASK_R6000,MASK_R8000,");//ML/MR->AC
                stringBuilder.Append("MASK_L125_STATUS,MASK_L250_STATUS,MASK_L500_STATUS,MASK_L750_STATUS,MASK_L1000_STATUS,MASK_L1500_STATUS,MASK_L2000_STATUS,MASK_L3000_STATUS,MASK_L4000_STATUS,MASK_L6000_STATUS,MASK_L8000_STATUS,MASK_R125_STATUS,MASK_R250_STATUS,MASK_R500_STATUS,MASK_R750_STATUS,MASK_R1000_STATUS,MASK_R1500_STATUS,MASK_R2000_STATUS,MASK_R3000_STATUS,MASK_R4000_STATUS,MASK_R6000_STATUS,MASK_R8000_STATUS,");//MLS/MRS-> AC STATUS
                stringBuilder.Append("BONE_L125,BONE_L250,BONE_L500,BONE_L750,BONE_L1000,BONE_L1500,BONE_L2000,BONE_L3000,BONE_L4000,BONE_L6000,BONE_L8000,BONE_R125,BONE_R250,BONE_R500,BONE_R750,BONE_R1000,BONE_R1500,BONE_R2000,BONE_R3000,BONE_R4000,BONE_R6000,BONE_R8000,");//LL/RL->BC
                stringBuilder.Append("BONE_L125_STATUS,BONE_L250_STATUS,BONE_L500_STATUS,BONE_L750_STATUS,BONE_L1000_STATUS,BONE_L1500_STATUS,BONE_L2000_STATUS,BONE_L3000_STATUS,BONE_L4000_STATUS,BONE_L6000_STATUS,BONE_L8000_STATUS,BONE_R125_STATUS,BONE_R250_STATUS,BONE_R500_STATUS,BONE_R750_STATUS,BONE_R1000_STATUS,BONE_R1500_STATUS,BONE_R2000_STATUS,BONE_R3000_STATUS,BONE_R4000_STATUS,BONE_R6000_STATUS,BONE_R8000_STATUS,");
                stringBuilder.Append("BONE_MASK_L125,BONE_MASK_L250,BONE_MASK_L500,BONE_MASK_L750,BONE_MASK_L1000,BONE_MASK_L1500,BONE_MASK_L2000,BONE_MASK_L3000,BONE_MASK_L4000,BONE_MASK_L6000,BONE_MASK_L8000,BONE_MASK_R125,BONE_MASK_R250,BONE_MASK_R500,BONE_MASK_R750,BONE_MASK_R1000,BONE_MASK_R1500,BONE_MASK_R2000,BONE_MASK_R3000,BONE_MASK_R4000,BONE_MASK_R6000,BONE_MASK_R8000,");//ML/MR->BC
                stringBuilder.Append("BONE_MASK_L125_STATUS,BONE_MASK_L250_STATUS,BONE_MASK_L500_STATUS,BONE_MASK_L750_STATUS,BONE_MASK_L1000_STATUS,BONE_MASK_L1500_STATUS,BONE_MASK_L2000_STATUS,BONE_MASK_L3000_STATUS,BONE_MASK_L4000_STATUS,BONE_MASK_L6000_STATUS,BONE_MASK_L8000_STATUS,BONE_MASK_R125_STATUS,BONE_MASK_R250_STATUS,BONE_MASK_R500_STATUS,BONE_MASK_R750_STATUS,BONE_MASK_R1000_STATUS,BONE_MASK_R1500_STATUS,BONE_MASK_R2000_STATUS,BONE_MASK_R3000_STATUS,BONE_MASK_R4000_STATUS,BONE_MASK_R6000_STATUS,BONE_MASK_R8000_STATUS");
                // With 27 leading columns and 6 trailing ones, the column list names 209 columns.
                // Because OleDb binds by position, the parameters below are added in exactly this
                // order.
                insertCmd.CommandText = "INSERT INTO Audiogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,testMethod,notes,measureType,firmSchool,department,customFieldValue1,customFieldValue2,ATYPE,SERIAL_NUMBER,CALIBRATION_DATE,operatorClinic, "
                                        + stringBuilder.ToString()
                                        + ",hasBLOB,data,customFieldData,anamneseData,privateData,testReliability)" + "VALUES (?,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@operatorCountry,@testMethod,@notes,@measureType,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@ATYPE,@SERIAL_NUMBER,@CALIBRATION_DATE,@operatorClinic, "
                                        + stringBuilder.ToString()
                                        + ",@hasBLOB,@data,@customFieldData,@anamneseData,@privateData,@testReliability)";

                // Add the parameters for the insertCommand.
                insertCmd.Parameters.Add(new OleDbParameter("operatorName", OleDbType.VarWChar, 200, "operatorName"));
                insertCmd.Parameters.Add(new OleDbParameter("@patientRecID", OleDbType.Integer, 20, "patientRecID"));
                insertCmd.Parameters.Add(new OleDbParameter("@patientID", OleDbType.VarWChar, 20, "patientID"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateYear", OleDbType.Integer, 4, "dateYear"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateMonth", OleDbType.Integer, 2, "dateMonth"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateDay", OleDbType.Integer, 2, "dateDay"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeHour", OleDbType.Integer, 2, "timeHour"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeMinute", OleDbType.Integer, 2, "timeMinute"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeSecond", OleDbType.Integer, 2, "timeSecond"));
                insertCmd.Parameters.Add(new OleDbParameter("@patientAge", OleDbType.Integer, 3, "patientAge"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorID", OleDbType.VarWChar, 20, "operatorID"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorPhone", OleDbType.VarWChar, 20, "operatorPhone"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorStreet", OleDbType.VarWChar, 255, "operatorStreet"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorCity", OleDbType.VarWChar, 200, "operatorCity"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorPostalCode", OleDbType.VarWChar, 20, "operatorPostalCode"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorCountry", OleDbType.VarWChar, 50, "operatorCountry"));
                insertCmd.Parameters.Add(new OleDbParameter("@testMethod", OleDbType.VarWChar, 100, "testMethod"));
                insertCmd.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarWChar, 4000, "notes"));
                insertCmd.Parameters.Add(new OleDbParameter("@measureType", OleDbType.Integer, 3, "measureType"));
                insertCmd.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarWChar, 70, "firmSchool"));
                insertCmd.Parameters.Add(new OleDbParameter("@department", OleDbType.VarWChar, 70, "department"));
                insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue1", OleDbType.VarWChar, 200, "customFieldValue1"));
                insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue2", OleDbType.VarWChar, 200, "customFieldValue2"));
                insertCmd.Parameters.Add(new OleDbParameter("@ATYPE", OleDbType.VarWChar, 50, "ATYPE"));
                insertCmd.Parameters.Add(new OleDbParameter("@SERIAL_NUMBER", OleDbType.VarWChar, 50, "SERIAL_NUMBER"));
                insertCmd.Parameters.Add(new OleDbParameter("@CALIBRATION_DATE", OleDbType.VarWChar, 10, "CALIBRATION_DATE"));
                insertCmd.Parameters.Add(new OleDbParameter("@operatorClinic", OleDbType.VarWChar, 50, "operatorClinic"));
                // Each loop adds 11 parameters; sixteen loops give the 176 frequency parameters in
                // the same order as the column groups, for example L125 to L8000, then R125 to
                // R8000, then L125_STATUS onward.
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("L" + frequency, OleDbType.Integer, 3, "L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("R" + frequency, OleDbType.Integer, 3, "R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("L" + frequency + "_STATUS", OleDbType.Integer, 3, "L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("R" + frequency + "_STATUS", OleDbType.Integer, 3, "R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("MASK_L" + frequency, OleDbType.Integer, 3, "MASK_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("MASK_R" + frequency, OleDbType.Integer, 3, "MASK_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("MASK_L" + frequency + "_STATUS", OleDbType.Integer, 3, "MASK_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("MASK_R" + frequency + "_STATUS", OleDbType.Integer, 3, "MASK_R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_L" + frequency, OleDbType.Integer, 3, "BONE_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_R" + frequency, OleDbType.Integer, 3, "BONE_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_L" + frequency + "_STATUS", OleDbType.Integer, 3, "BONE_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_R" + frequency + "_STATUS", OleDbType.Integer, 3, "BONE_R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_MASK_L" + frequency, OleDbType.Integer, 3, "BONE_MASK_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_MASK_R" + frequency, OleDbType.Integer, 3, "BONE_MASK_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_MASK_L" + frequency + "_STATUS", OleDbType.Integer, 3, "BONE_MASK_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("BONE_MASK_R" + frequency + "_STATUS", OleDbType.Integer, 3, "BONE_MASK_R" + frequency + "_STATUS"));
                insertCmd.Parameters.Add(new OleDbParameter("@hasBLOB", OleDbType.Integer, 1, "hasBLOB"));
                insertCmd.Parameters.Add(new OleDbParameter("@data", OleDbType.LongVarBinary, 36128, "data"));
                insertCmd.Parameters.Add(new OleDbParameter("@customFieldData", OleDbType.LongVarWChar, 4000, "customFieldData"));
                insertCmd.Parameters.Add(new OleDbParameter("@anamneseData", OleDbType.LongVarWChar, 4000, "anamneseData"));
                insertCmd.Parameters.Add(new OleDbParameter("@privateData", OleDbType.LongVarBinary, 47120, "privateData"));
                insertCmd.Parameters.Add(new OleDbParameter("@testReliability", OleDbType.VarWChar, 41, "testReliability"));
                insertCmd.Connection = cnJetDB;

                // As with patients, filling first loads DB1's rows as Unchanged so only the new
                // rows are inserted.
                OleDbDataAdapter adapterInsert = new OleDbDataAdapter("SELECT * FROM Audiogram", cnJetDB);
                adapterInsert.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedAudiogram);
                DataTable db1AudiogramsInsert = new DataTable();
                adapterInsert.Fill(db1AudiogramsInsert);
                adapterInsert.InsertCommand = insertCmd;

                try
                {
                    //Audiogram syncronization
                    ArrayList newAudiograms = new ArrayList();

                    bool AudiogramsSynced = true;

                    foreach (DataRow dr2Row in db2Audiograms.Rows)//wir schauen nach denjenigen Audiogramen in DB2 die noch nicht in DB1 sind
                    {
                        // Reset for every DB2 audiogram, so when DB1 has no audiograms each DB2
                        // audiogram becomes a candidate.
                        bool isIdentical = false;
                        foreach (DataRow dr1Row in db1Audiograms.Rows)
                        {
                            // Two audiograms count as the same when year, month, day, hour, minute
                            // and second all match as text, whatever patient they belong to.
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "AudioSession"))
                                break;
                        }
                        //only add an Audiogram to db1.Audiograms if he is not already there
                        if (!isIdentical)
                        {
                            //for each column in db2 that the db1 has, map the value from db2 to db1
                            DataRow dr1rowInsert = db1AudiogramsInsert.NewRow();
                            // ID is never copied, so DB1 assigns a fresh key; other non-blank DB2
                            // values are copied as they are.
                            foreach (DataColumn dc1 in db1AudiogramsInsert.Columns)
                            {
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2Audiograms.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals("") && dc1.ColumnName != "ID")
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                            }
                            //kind of bullet-proofing if the patient were not copied into db1 correctly because of wrong ID
                            if (_patientIDToRecIDMapping.ContainsKey(dr1rowInsert["patientID"]))
                            {
                                //map the referential integrity from db2 patientRecID to db1 patientRecID
                                dr1rowInsert["patientRecID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_patientIDToRecIDMapping[dr1rowInsert["patientID"]].ToString());
                                // Only rows whose patientID is a key of the patient mapping are
                                // queued, with patientRecID replaced by the DB1 record ID
                                // converted to an integer. A blank patientID leaves DBNull in the
                                // row, which is never a key, so such audiograms are dropped
                                // without failing the step.
                                newAudiograms.Add(dr1rowInsert);
                            }
                        }
                    }
                    //after validating that those audiograms which should get copied have the correct patientRecID through Mapping
                    foreach (DataRow newAudiogram in newAudiograms)
                    {
                        // Queued rows join the insert table in the Added state.
                        db1AudiogramsInsert.Rows.Add(newAudiogram);
                    }

                    //add all missing audiograms to db1
                    adapterInsert.Update(db1AudiogramsInsert);

                    // A fresh read of DB1 after the insert includes the new audiograms with the
                    // IDs DB1 gave them.
                    DataTable db1AudiogramsAfterUpdate = new DataTable();
                    adapterInsert.Fill(db1AudiogramsAfterUpdate);

                    // For each DB2 audiogram, the first DB1 row with equal date and time fixes its
                    // mapping; the ContainsKey test keeps later matches from overwriting it.
                    // Example: DB2 audiogram "7" and DB1 audiogram "42" share all six date and
                    // time fields, so "7" maps to "42". A DB2 audiogram dropped for lack of a
                    // patient still gets mapped if DB1 already had one with the same date and
                    // time.
                    foreach (DataRow dr2Row in db2Audiograms.Rows)
                    {
                        foreach (DataRow dr1Row in db1AudiogramsAfterUpdate.Rows)
                        {
                            //create mapping for audiogramIDs from db2 to db1
                            if (IsIdentical(dr2Row, dr1Row, "AudioSession") && !_audiogramDB2IDToAudiogramDB1IDMapping.ContainsKey(dr2Row["ID"].ToString()))
                                _audiogramDB2IDToAudiogramDB1IDMapping.Add(dr2Row["ID"].ToString(), dr1Row["ID"].ToString());
                        }
                    }

                    // This flag is never cleared, so the method reports failure only through the
                    // catch.
                    return AudiogramsSynced;
                }
                catch (Exception e)
                {
                    return false;
                }
            }


            /// <summary>
            /// This method syncronizes the suprathreshold tests  between DB1 and DB2
            /// </summary>
            /// <returns></returns>
            private bool HandleOleDBSyncronizeSisiTests()
            {
                // Access SISI merge. The setup and first Fill sit before the try, so errors there
                // leave the method as an exception instead of returning false.
                cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db1Path);//aka DB1
                cmdGetIdentity = new OleDbCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnJetDB;

                OleDbCommand insertCmd = new OleDbCommand();
                //prepare SQL
                string[] frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                // The two builders hold 198 column names and their @ placeholders: nine groups of
                // 22, each 11 frequencies with L followed by the same 11 with R.
                StringBuilder stringBuilder1 = new StringBuilder();
                stringBuilder1 = new StringBuilder();
                stringBuilder1.Append("1DB_TESTED_L125,1DB_TESTED_L250,1DB_TESTED_L500,1DB_TESTED_L750,1DB_TESTED_L1000,1DB_TESTED_L1500,1DB_TESTED_L2000,1DB_TESTED_L3000,1DB_TESTED_L4000,1DB_TESTED_L6000,1DB_TESTED_L8000,1DB_TESTED_R125,1DB_TESTED_R250,1DB_TESTED_R500,1DB_TESTED_R750,1DB_TESTED_R1000,1DB_TESTED_R1500,1DB_TESTED_R2000,1DB_TESTED_R3000,1DB_TESTED_R4000,1DB_TESTED_R6000,1DB_TESTED_R8000,");
                stringBuilder1.Append("2DB_TESTED_L125,2DB_TESTED_L250,2DB_TESTED_L500,2DB_TESTED_L750,2DB_TESTED_L1000,2DB_TESTED_L1500,2DB_TESTED_L2000,2DB_TESTED_L3000,2DB_TESTED_L4000,2DB_TESTED_L6000,2DB_TESTED_L8000,2DB_TESTED_R125,2DB_TESTED_R250,2DB_TESTED_R500,2DB_TESTED_R750,2DB_TESTED_R1000,2DB_TESTED_R1500,2DB_TESTED_R2000,2DB_TESTED_R3000,2DB_TESTED_R4000,2DB_TESTED_R6000,2DB_TESTED_R8000,");
                stringBuilder1.Append("5DB_TESTED_L125,5DB_TESTED_L250,5DB_TESTED_L500,5DB_TESTED_L750,5DB_TESTED_L1000,5DB_TESTED_L1500,5DB_TESTED_L2000,5DB_TESTED_L3000,5DB_TESTED_L4000,5DB_TESTED_L6000,5DB_TESTED_L8000,5DB_TESTED_R125,5DB_TESTED_R250,5DB_TESTED_R500,5DB_TESTED_R750,5DB_TESTED_R1000,5DB_TESTED_R1500,5DB_TESTED_R2000,5DB_TESTED_R3000,5DB_TESTED_R4000,5DB_TESTED_R6000,5DB_TESTED_R8000,");
                stringBuilder1.Append("1DB_THRESHOLD_L125,1DB_THRESHOLD_L250,1DB_THRESHOLD_L500,1DB_THRESHOLD_L750,1DB_THRESHOLD_L1000,1DB_THRESHOLD_L1500,1DB_THRESHOLD_L2000,1DB_THRESHOLD_L3000,1DB_THRESHOLD_L4000,1DB_THRESHOLD_L6000,1DB_THRESHOLD_L8000,1DB_THRESHOLD_R125,1DB_THRESHOLD_R250,1DB_THRESHOLD_R500,1DB_THRESHOLD_R750,1DB_THRESHOLD_R1000,1DB_THRESHOLD_R1500,1DB_THRESHOLD_R2000,1DB_THRESHOLD_R3000,1DB_THRESHOLD_R4000,1DB_THRESHOLD_R6000,1DB_THRESHOLD_R8000,");
                stringBuilder1.Append("2DB_THRESHOLD_L125,2DB_THRESHOLD_L250,2DB_THRESHOLD_L500,2DB_THRESHOLD_L750,2DB_THRESHOLD_L1000,2DB_THRESHOLD_L1500,2DB_THRESHOLD_L2000,2DB_THRESHOLD_L3000,2DB_THRESHOLD_L4000,2DB_THRESHOLD_L6000,2DB_THRESHOLD_L8000,2DB_THRESHOLD_R125,2DB_THRESHOLD_R250,2DB_THRESHOLD_R500,2DB_THRESHOLD_R750,2DB_THRESHOLD_R1000,2DB_THRESHOLD_R1500,2DB_THRESHOLD_R2000,2DB_THRESHOLD_R3000,2DB_THRESHOLD_R4000,2DB_THRESHOLD_R6000,2DB_THRESHOLD_R8000,");
                stringBuilder1.Append("5DB_THRESHOLD_L125,5DB_THRESHOLD_L250,5DB_THRESHOLD_L500,5DB_THRESHOLD_L750,5DB_THRESHOLD_L1000,5DB_THRESHOLD_L1500,5DB_THRESHOLD_L2000,5DB_THRESHOLD_L3000,5DB_THRESHOLD_L4000,5DB_THRESHOLD_L6000,5DB_THRESHOLD_L8000,5DB_THRESHOLD_R125,5DB_THRESHOLD_R250,5DB_THRESHOLD_R500,5DB_THRESHOLD_R750,5DB_THRESHOLD_R1000,5DB_THRESHOLD_R1500,5DB_THRESHOLD_R2000,5DB_THRESHOLD_R3000,5DB_THRESHOLD_R4000,5DB_THRESHOLD_R6000,5DB_THRESHOLD_R8000,");
                stringBuilder1.Append("1DB_PERCENT_L125,1DB_PERCENT_L250,1DB_PERCENT_L500,1DB_PERCENT_L750,1DB_PERCENT_L1000,1DB_PERCENT_L1500,1DB_PERCENT_L2000,1DB_PERCENT_L3000,1DB_PERCENT_L4000,1DB_PERCENT_L6000,1DB_PERCENT_L8000,1DB_PERCENT_R125,1DB_PERCENT_R250,1DB_PERCENT_R500,1DB_PERCENT_R750,1DB_PERCENT_R1000,1DB_PERCENT_R1500,1DB_PERCENT_R2000,1DB_PERCENT_R3000,1DB_PERCENT_R4000,1DB_PERCENT_R6000,1DB_PERCENT_R8000,");
                stringBuilder1.Append("2DB_PERCENT_L125,2DB_PERCENT_L250,2DB_PERCENT_L500,2DB_PERCENT_L750,2DB_PERCENT_L1000,2DB_PERCENT_L1500,2DB_PERCENT_L2000,2DB_PERCENT_L3000,2DB_PERCENT_L4000,2DB_PERCENT_L6000,2DB_PERCENT_L8000,2DB_PERCENT_R125,2DB_PERCENT_R250,2DB_PERCENT_R500,2DB_PERCENT_R750,2DB_PERCENT_R1000,2DB_PERCENT_R1500,2DB_PERCENT_R2000,2DB_PERCENT_R3000,2DB_PERCENT_R4000,2DB_PERCENT_R6000,2DB_PERCENT_R8000,");
                stringBuilder1.Append("5DB_PERCENT_L125,5DB_PERCENT_L250,5DB_PERCENT_L500,5DB_PERCENT_L750,5DB_PERCENT_L1000,5DB_PERCENT_L1500,5DB_PERCENT_L2000,5DB_PERCENT_L3000,5DB_PERCENT_L4000,5DB_PERCENT_L6000,5DB_PERCENT_L8000,5DB_PERCENT_R125,5DB_PERCENT_R250,5DB_PERCENT_R500,5DB_PERCENT_R750,5DB_PERCENT_R1000,5DB_PERCENT_R1500,5DB_PERCENT_R2000,5DB_PERCENT_R3000,5DB_PERCENT_R4000,5DB_PERCENT_R6000,5DB_PERCENT_R8000");
                StringBuilder stringBuilder2 = new StringBuilder();
                stringBuilder2.Append("@1DB_TESTED_L125,@1DB_TESTED_L250,@1DB_TESTED_L500,@1DB_TESTED_L750,@1DB_TESTED_L1000,@1DB_TESTED_L1500,@1DB_TESTED_L2000,@1DB_TESTED_L3000,@1DB_TESTED_L4000,@1DB_TESTED_L6000,@1DB_TESTED_L8000,@1DB_TESTED_R125,@1DB_TESTED_R250,@1DB_TESTED_R500,@1DB_TESTED_R750,@1DB_TESTED_R1000,@1DB_TESTED_R1500,@1DB_TESTED_R2000,@1DB_TESTED_R3000,@1DB_TESTED_R4000,@1DB_TESTED_R6000,@1DB_TESTED_R8000,");
                stringBuilder2.Append("@2DB_TESTED_L125,@2DB_TESTED_L250,@2DB_TESTED_L500,@2DB_TESTED_L750,@2DB_TESTED_L1000,@2DB_TESTED_L1500,@2DB_TESTED_L2000,@2DB_TESTED_L3000,@2DB_TESTED_L4000,@2DB_TESTED_L6000,@2DB_TESTED_L8000,@2DB_TESTED_R125,@2DB_TESTED_R250,@2DB_TESTED_R500,@2DB_TESTED_R750,@2DB_TESTED_R1000,@2DB_TESTED_R1500,@2DB_TESTED_R2000,@2DB_TESTED_R3000,@2DB_TESTED_R4000,@2DB_TESTED_R6000,@2DB_TESTED_R8000,");
                stringBuilder2.Append("@5DB_TESTED_L125,@5DB_TESTED_L250,@5DB_TESTED_L500,@5DB_TESTED_L750,@5DB_TESTED_L1000,@5DB_TESTED_L1500,@5DB_TESTED_L2000,@5DB_TESTED_L3000,@5DB_TESTED_L4000,@5DB_TESTED_L6000,@5DB_TESTED_L8000,@5DB_TESTED_R125,@5DB_TESTED_R250,@5DB_TESTED_R500,@5DB_TESTED_R750,@5DB_TESTED_R1000,@5DB_TESTED_R1500,@5DB_TESTED_R2000,@5DB_TESTED_R3000,@5DB_TESTED_R4000,@5DB_TESTED_R6000,@5DB_TESTED_R8000,");
                stringBuilder2.Append("@1DB_THRESHOLD_L125,@1DB_THRESHOLD_L250,@1DB_THRESHOLD_L500,@1DB_THRESHOLD_L750,@1DB_THRESHOLD_L1000,@1DB_THRESHOLD_L1500,@1DB_THRESHOLD_L2000,@1DB_THRESHOLD_L3000,@1DB_THRESHOLD_L4000,@1DB_THRESHOLD_L6000,@1DB_THRESHOLD_L8000,@1DB_THRESHOLD_R125,@1DB_THRESHOLD_R250,@1DB_THRESHOLD_R500,@1DB_THRESHOLD_R750,@1DB_THRESHOLD_R1000,@1DB_THRESHOLD_R1500,@1DB_THRESHOLD_R2000,@1DB_THRESHOLD_R3000,@1DB_THRESHOLD_R4000,@1DB_THRESHOLD_R6000,@1DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@2DB_THRESHOLD_L125,@2DB_THRESHOLD_L250,@2DB_THRESHOLD_L500,@2DB_THRESHOLD_L750,@2DB_THRESHOLD_L1000,@2DB_THRESHOLD_L1500,@2DB_THRESHOLD_L2000,@2DB_THRESHOLD_L3000,@2DB_THRESHOLD_L4000,@2DB_THRESHOLD_L6000,@2DB_THRESHOLD_L8000,@2DB_THRESHOLD_R125,@2DB_THRESHOLD_R250,@2DB_THRESHOLD_R500,@2DB_THRESHOLD_R750,@2DB_THRESHOLD_R1000,@2DB_THRESHOLD_R1500,@2DB_THRESHOLD_R2000,@2DB_THRESHOLD_R3000,@2DB_THRESHOLD_R4000,@2DB_THRESHOLD_R6000,@2DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@5DB_THRESHOLD_L125,@5DB_THRESHOLD_L250,@5DB_THRESHOLD_L500,@5DB_THRESHOLD_L750,@5DB_THRESHOLD_L1000,@5DB_THRESHOLD_L1500,@5DB_THRESHOLD_L2000,@5DB_THRESHOLD_L3000,@5DB_THRESHOLD_L4000,@5DB_THRESHOLD_L6000,@5DB_THRESHOLD_L8000,@5DB_THRESHOLD_R125,@5DB_THRESHOLD_R250,@5DB_THRESHOLD_R500,@5DB_THRESHOLD_R750,@5DB_THRESHOLD_R1000,@5DB_THRESHOLD_R1500,@5DB_THRESHOLD_R2000,@5DB_THRESHOLD_R3000,@5DB_THRESHOLD_R4000,@5DB_THRESHOLD_R6000,@5DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@1DB_PERCENT_L125,@1DB_PERCENT_L250,@1DB_PERCENT_L500,@1DB_PERCENT_L750,@1DB_PERCENT_L1000,@1DB_PERCENT_L1500,@1DB_PERCENT_L2000,@1DB_PERCENT_L3000,@1DB_PERCENT_L4000,@1DB_PERCENT_L6000,@1DB_PERCENT_L8000,@1DB_PERCENT_R125,@1DB_PERCENT_R250,@1DB_PERCENT_R500,@1DB_PERCENT_R750,@1DB_PERCENT_R1000,@1DB_PERCENT_R1500,@1DB_PERCENT_R2000,@1DB_PERCENT_R3000,@1DB_PERCENT_R4000,@1DB_PERCENT_R6000,@1DB_PERCENT_R8000,");
                stringBuilder2.Append("@2DB_PERCENT_L125,@2DB_PERCENT_L250,@2DB_PERCENT_L500,@2DB_PERCENT_L750,@2DB_PERCENT_L1000,@2DB_PERCENT_L1500,@2DB_PERCENT_L2000,@2DB_PERCENT_L3000,@2DB_PERCENT_L4000,@2DB_PERCENT_L6000,@2DB_PERCENT_L8000,@2DB_PERCENT_R125,@2DB_PERCENT_R250,@2DB_PERCENT_R500,@2DB_PERCENT_R750,@2DB_PERCENT_R1000,@2DB_PERCENT_R1500,@2DB_PERCENT_R2000,@2DB_PERCENT_R3000,@2DB_PERCENT_R4000,@2DB_PERCENT_R6000,@2DB_PERCENT_R8000,");
                stringBuilder2.Append("@5DB_PERCENT_L125,@5DB_PERCENT_L250,@5DB_PERCENT_L500,@5DB_PERCENT_L750,@5DB_PERCENT_L1000,@5DB_PERCENT_L1500,@5DB_PERCENT_L2000,@5DB_PERCENT_L3000,@5DB_PERCENT_L4000,@5DB_PERCENT_L6000,@5DB_PERCENT_L8000,@5DB_PERCENT_R125,@5DB_PERCENT_R250,@5DB_PERCENT_R500,@5DB_PERCENT_R750,@5DB_PERCENT_R1000,@5DB_PERCENT_R1500,@5DB_PERCENT_R2000,@5DB_PERCENT_R3000,@5DB_PERCENT_R4000,@5DB_PERCENT_R6000,@5DB_PERCENT_R8000");
                // audiogramID is bound first, then the six date and time fields, then the 198
                // group values, 205 parameters in all; the Add calls follow this order because
                // OleDb binds by position.
                insertCmd.CommandText = "INSERT INTO SisiTest (audiogramID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,"
                                        + stringBuilder1.ToString()
                                        + ") VALUES (?,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,"
                                        + stringBuilder2.ToString()
                                        + ")";

                // Add the parameters for the insertCommand.
                insertCmd.Parameters.Add(new OleDbParameter("@audiogramID", OleDbType.Integer, 4, "audiogramID"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateYear", OleDbType.Integer, 4, "dateYear"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateMonth", OleDbType.Integer, 4, "dateMonth"));
                insertCmd.Parameters.Add(new OleDbParameter("@dateDay", OleDbType.Integer, 4, "dateDay"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeHour", OleDbType.Integer, 4, "timeHour"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeMinute", OleDbType.Integer, 4, "timeMinute"));
                insertCmd.Parameters.Add(new OleDbParameter("@timeSecond", OleDbType.Integer, 4, "timeSecond"));
                // Eighteen loops of 11 frequencies add the 198 group parameters in column order, L
                // before R within each group.
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_TESTED_L" + frequency, OleDbType.Integer, 4, "1DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_TESTED_R" + frequency, OleDbType.Integer, 4, "1DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_TESTED_L" + frequency, OleDbType.Integer, 20, "2DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_TESTED_R" + frequency, OleDbType.Integer, 20, "2DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_TESTED_L" + frequency, OleDbType.Integer, 20, "5DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_TESTED_R" + frequency, OleDbType.Integer, 20, "5DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_THRESHOLD_L" + frequency, OleDbType.Integer, 20, "1DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_THRESHOLD_R" + frequency, OleDbType.Integer, 20, "1DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_THRESHOLD_L" + frequency, OleDbType.Integer, 20, "2DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_THRESHOLD_R" + frequency, OleDbType.Integer, 20, "2DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_THRESHOLD_L" + frequency, OleDbType.Integer, 20, "5DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_THRESHOLD_R" + frequency, OleDbType.Integer, 20, "5DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_PERCENT_L" + frequency, OleDbType.Integer, 20, "1DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@1DB_PERCENT_R" + frequency, OleDbType.Integer, 20, "1DB_PERCENT_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_PERCENT_L" + frequency, OleDbType.Integer, 20, "2DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@2DB_PERCENT_R" + frequency, OleDbType.Integer, 20, "2DB_PERCENT_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_PERCENT_L" + frequency, OleDbType.Integer, 20, "5DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new OleDbParameter("@5DB_PERCENT_R" + frequency, OleDbType.Integer, 20, "5DB_PERCENT_R" + frequency));
                insertCmd.Connection = cnJetDB;

                // Fill gives the insert table DB1's SisiTest layout and its existing rows, which
                // stay Unchanged.
                OleDbDataAdapter adapterInsert = new OleDbDataAdapter("SELECT * FROM SisiTest", cnJetDB);
                // The handler stores each new identity in the row's recID column.
                adapterInsert.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedSISI);
                DataTable db1SisiTestsInsert = new DataTable();
                adapterInsert.Fill(db1SisiTestsInsert);
                adapterInsert.InsertCommand = insertCmd;

                // Second command, used later to write each audiogram's link to its SISI test. It
                // binds by position, so sisiTestRecID comes first and ID second, as in the SQL.
                OleDbCommand updateCmd = new OleDbCommand();
                updateCmd.CommandText = "UPDATE Audiogram SET sisiTestRecID = ? WHERE ID = ?";
                updateCmd.Parameters.Add(new OleDbParameter("sisiTestRecID", OleDbType.Integer, 4, "sisiTestRecID"));
                updateCmd.Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 4, "ID"));
                updateCmd.Connection = cnJetDB;

                try
                {
                    //sisi test syncronization
                    ArrayList newSisiTests = new ArrayList();

                    bool SisiTestsSynced = true;
                    // Declared once for all DB2 rows, unlike the audiogram merge, which resets it
                    // for every row.
                    bool isIdentical = false;

                    foreach (DataRow dr2Row in db2SisiTests.Rows)
                    {
                        // A DB2 test matches a DB1 test when the DB1 test's audiogramID equals the
                        // DB1 audiogram ID that the DB2 test's audiogram maps to.
                        foreach (DataRow dr1Row in db1SisiTests.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "SISI"))
                                break;

                        //only add a sisi test when it is not identical to one in db1
                        if (!isIdentical)
                        {
                            DataRow dr1rowInsert = db1SisiTestsInsert.NewRow();
                            // Values are copied as text from columns DB2 has and that are
                            // non-blank, as in the patient merge.
                            foreach (DataColumn dc1 in db1SisiTestsInsert.Columns)//db1SisiTests does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2SisiTests.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals(""))
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName].ToString();
                            // A test is queued only when its audiogram was mapped, and its
                            // audiogramID is then rewritten to the DB1 audiogram's ID. Example: a
                            // DB2 test on audiogram "7" becomes a DB1 test on audiogram 42.
                            if (_audiogramDB2IDToAudiogramDB1IDMapping.ContainsKey(dr1rowInsert["audiogramID"].ToString()))
                            {
                                dr1rowInsert["audiogramID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_audiogramDB2IDToAudiogramDB1IDMapping[dr1rowInsert["audiogramID"].ToString()].ToString());
                                newSisiTests.Add(dr1rowInsert);
                            }
                        }
                    }
                    foreach (DataRow newSisiTest in newSisiTests)
                    {
                        db1SisiTestsInsert.Rows.Add(newSisiTest);
                    }

                    // The count includes the rows filled from DB1, so this block also runs when
                    // DB1 already has SISI tests and nothing new was queued; it is skipped only
                    // when both are empty.
                    if (db1SisiTestsInsert.Rows.Count > 0)
                    {
                        // Inserts the queued tests; the RowUpdated handler fills in their recID.
                        adapterInsert.Update(db1SisiTestsInsert);
                        // A second adapter on the same connection loads DB1's audiograms so their
                        // sisiTestRecID can be set.
                        OleDbDataAdapter adapterInsertAudio = new OleDbDataAdapter("SELECT * FROM Audiogram", cnJetDB);
                        adapterInsertAudio.UpdateCommand = updateCmd;

                        DataTable db1AudiogramsInsert = new DataTable();
                        adapterInsertAudio.Fill(db1AudiogramsInsert);

                        //link the audiograms in db1 to their sisi tests
                        adapterInsert.Fill(db1SisiTestsInsert);//includes new SISIs (from db2)                       

                        // For each SISI row, the audiogram whose ID equals the row's audiogramID
                        // gets the row's recID as its sisiTestRecID; when several tests point at
                        // one audiogram, the last one read wins. Rows that match no audiogram, or
                        // more than one, are passed over.
                        DataRow[] selectedRows = null;
                        foreach (DataRow dr in db1SisiTestsInsert.Rows)
                        {
                            // The filter is built as text, for example "ID = 42", with the
                            // audiogramID inserted unquoted as a number.
                            selectedRows = db1AudiogramsInsert.Select("ID = " + dr["audiogramID"].ToString());
                            if (selectedRows != null && selectedRows.Length == 1)
                            {
                                // BeginEdit and EndEdit group the assignments into one edit, which
                                // leaves the row in the Modified state.
                                selectedRows[0].BeginEdit();
                                selectedRows[0]["sisiTestRecID"] = dr["recID"];
                                selectedRows[0]["ID"] = dr["audiogramID"];
                                selectedRows[0].EndEdit();
                            }
                        }

                        //only those rows with RowState Modified get updated

                        DataTable db2 = db1AudiogramsInsert.GetChanges();
                        // GetChanges returns a copy holding only modified rows, so Update runs the
                        // UPDATE command once per changed audiogram rather than for the whole
                        // table.
                        adapterInsertAudio.Update(db2);

                        // Accepting changes on the copy marks its rows Unchanged; the original
                        // table is left as it is and is discarded when the method returns.
                        db2.AcceptChanges();
                    }

                    return SisiTestsSynced;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// Access tympanogram merge: the same date and time matching as for audiograms and the
            /// same patient mapping lookup, but no ID mapping is built afterwards, since no later
            /// step refers to tympanogram IDs.
            /// </summary>
            private bool HandleOleDBSyncronizeTympanograms()
            {
              // Setup and the first Fill sit before the try, so errors there leave the method as
              // an exception.
              cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db1Path);//aka DB1
              cmdGetIdentity = new OleDbCommand();
              cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
              cmdGetIdentity.Connection = cnJetDB;

              OleDbCommand insertCmd = new OleDbCommand();
              // The placeholders are named, but OleDb still binds them by position in the order of
              // the Add calls below.
              insertCmd.CommandText = "INSERT INTO Tympanogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,notes,measureType,firmSchool,department,customFieldValue1,customFieldValue2,TTYPE,SERIAL_NUMBER,CALIBRATION_DATE,hasBLOB,data,operatorClinic,anamneseData,customFieldData,testReliability)" + "VALUES (@operatorName,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@operatorCountry,@notes,@measureType,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@TTYPE,@SERIAL_NUMBER,@CALIBRATION_DATE,@hasBLOB,@data,@operatorClinic,@anamneseData,@customFieldData,@testReliability)";

              // Add the parameters for the insertCommand.
              insertCmd.Parameters.Add(new OleDbParameter("@operatorName", OleDbType.VarWChar, 200, "operatorName"));
              insertCmd.Parameters.Add(new OleDbParameter("@patientRecID", OleDbType.Integer, 20, "patientRecID"));
              insertCmd.Parameters.Add(new OleDbParameter("@patientID", OleDbType.VarWChar, 20, "patientID"));
              insertCmd.Parameters.Add(new OleDbParameter("@dateYear", OleDbType.Integer, 4, "dateYear"));
              insertCmd.Parameters.Add(new OleDbParameter("@dateMonth", OleDbType.Integer, 2, "dateMonth"));
              insertCmd.Parameters.Add(new OleDbParameter("@dateDay", OleDbType.Integer, 2, "dateDay"));
              insertCmd.Parameters.Add(new OleDbParameter("@timeHour", OleDbType.Integer, 2, "timeHour"));
              insertCmd.Parameters.Add(new OleDbParameter("@timeMinute", OleDbType.Integer, 2, "timeMinute"));
              insertCmd.Parameters.Add(new OleDbParameter("@timeSecond", OleDbType.Integer, 2, "timeSecond"));
              insertCmd.Parameters.Add(new OleDbParameter("@patientAge", OleDbType.Integer, 3, "patientAge"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorID", OleDbType.VarWChar, 20, "operatorID"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorPhone", OleDbType.VarWChar, 20, "operatorPhone"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorStreet", OleDbType.VarWChar, 255, "operatorStreet"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorCity", OleDbType.VarWChar, 50, "operatorCity"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorPostalCode", OleDbType.VarWChar, 20, "operatorPostalCode"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorCountry", OleDbType.VarWChar, 50, "operatorCountry"));
              insertCmd.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarWChar, 4000, "notes"));
              insertCmd.Parameters.Add(new OleDbParameter("@measureType", OleDbType.Integer, 3, "measureType"));
              insertCmd.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarWChar, 70, "firmSchool"));
              insertCmd.Parameters.Add(new OleDbParameter("@department", OleDbType.VarWChar, 70, "department"));
              insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue1", OleDbType.VarWChar, 200, "customFieldValue1"));
              insertCmd.Parameters.Add(new OleDbParameter("@customFieldValue2", OleDbType.VarWChar, 200, "customFieldValue2"));
              insertCmd.Parameters.Add(new OleDbParameter("@TTYPE", OleDbType.VarWChar, 50, "TTYPE"));
              insertCmd.Parameters.Add(new OleDbParameter("@SERIAL_NUMBER", OleDbType.VarWChar, 50, "SERIAL_NUMBER"));
              insertCmd.Parameters.Add(new OleDbParameter("@CALIBRATION_DATE", OleDbType.VarWChar, 10, "CALIBRATION_DATE"));
              insertCmd.Parameters.Add(new OleDbParameter("@hasBLOB", OleDbType.Integer, 1, "hasBLOB"));
              insertCmd.Parameters.Add(new OleDbParameter("@data", OleDbType.LongVarBinary, 24934, "data"));
              insertCmd.Parameters.Add(new OleDbParameter("@operatorClinic", OleDbType.VarWChar, 50, "operatorClinic"));
              insertCmd.Parameters.Add(new OleDbParameter("@customFieldData", OleDbType.LongVarWChar, 4000, "customFieldData"));
              insertCmd.Parameters.Add(new OleDbParameter("@anamneseData", OleDbType.LongVarWChar, 4000, "anamneseData"));
              insertCmd.Parameters.Add(new OleDbParameter("@testReliability", OleDbType.VarWChar, 41, "testReliability"));
              
              insertCmd.Connection = cnJetDB;

              // Fill loads DB1's tympanograms as Unchanged so only the queued rows are inserted.
              OleDbDataAdapter adapterInsert = new OleDbDataAdapter("SELECT * FROM Tympanogram", cnJetDB);
              adapterInsert.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedTympanogram);
              DataTable db1TympanogramsInsert = new DataTable();
              adapterInsert.Fill(db1TympanogramsInsert);
              adapterInsert.InsertCommand = insertCmd;

              try
              {
                //Tympanogram syncronization
                ArrayList newTympanograms = new ArrayList();

                bool TympanogramsSynced = true;

                foreach (DataRow dr2Row in db2Tympanograms.Rows)//look for those tympanograms in DB2 that are not yet in DB1
                {
                  // Reset for every DB2 tympanogram, as in the audiogram merge.
                  bool isIdentical = false;
                  foreach (DataRow dr1Row in db1Tympanograms.Rows)
                  {
                    // Tympanograms reuse the audiogram rule: equal date and time fields count as
                    // the same record.
                    if (isIdentical = IsIdentical(dr2Row, dr1Row, "AudioSession"))
                      break;
                  }
                  //only add an Tympanogram to db1.Tympanograms if he is not already there
                  if (!isIdentical)
                  {
                    //for each column in db2 that the db1 has, map the value from db2 to db1
                    DataRow dr1rowInsert = db1TympanogramsInsert.NewRow();
                    // ID is left out so DB1 assigns the key; other non-blank values are copied as
                    // they are.
                    foreach (DataColumn dc1 in db1TympanogramsInsert.Columns)
                    {
                      //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                      if (db2Tympanograms.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals("") && dc1.ColumnName != "ID")
                        dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                    }
                    //kind of bullet-proofing if the patient were not copied into db1 correctly because of wrong ID
                    if (_patientIDToRecIDMapping.ContainsKey(dr1rowInsert["patientID"]))
                    {
                      //map the referential integrity from db2 patientRecID to db1 patientRecID
                      dr1rowInsert["patientRecID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_patientIDToRecIDMapping[dr1rowInsert["patientID"]].ToString());
                      // Only tympanograms whose patient is in the patient mapping are queued, with
                      // patientRecID rewritten to the DB1 record ID.
                      newTympanograms.Add(dr1rowInsert);
                    }
                  }
                }
                //after validating that those Tympanograms which should get copied have the correct patientRecID through Mapping
                foreach (DataRow newTympanogram in newTympanograms)
                {
                  db1TympanogramsInsert.Rows.Add(newTympanogram);
                }

                //add all missing Tympanograms to db1
                adapterInsert.Update(db1TympanogramsInsert);

                // This flag is never cleared, so failure is reported only through the catch.
                return TympanogramsSynced;
              }
              catch (Exception e)
              {
                return false;
              }
            }

            /// <summary>
            /// SQLite patient merge: the same steps as the Access version, but through
            /// System.Data.SQLite with parameters bound by name and without a RowUpdated handler;
            /// the record IDs for the mapping come from the reread after Update.
            /// </summary>
            private bool HandleSQLiteSyncronizePatients()
            {
                try
                {
                    // Connects directly to the DB1 file path rather than through the stored
                    // connection string.
                    SQLiteConnection cnSQLiteDB = new SQLiteConnection("Data Source=" + _db1Path);
                    SQLiteCommand cmdGetIdentity = new SQLiteCommand();
                    cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                    cmdGetIdentity.Connection = cnSQLiteDB;

                    SQLiteCommand insertCmd = new SQLiteCommand();
                    insertCmd.CommandText = "INSERT INTO Patient (ID,sex,birthDate,birthDateYear,birthDateMonth,birthDateDay,title,firstname,middlename,lastname,street,postalcode,city,country,phone,email,notes,job,firmSchool,department,customFieldValue1,customFieldValue2,lastAudiogramYear,lastAudiogramMonth,lastAudiogramDay,lastAudiogramHour,lastAudiogramMinute,lastAudiogramSecond,lastAudiogramDateTime,lastTympanogramYear,lastTympanogramMonth,lastTympanogramDay,lastTympanogramHour,lastTympanogramMinute,lastTympanogramSecond,lastTympanogramDateTime) \r\n" +
                                          "                                          VALUES (@ID,@sex,@birthDate,@birthDateYear,@birthDateMonth,@birthDateDay,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@phone,@email,@notes,@job,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@lastAudiogramYear,@lastAudiogramMonth,@lastAudiogramDay,@lastAudiogramHour,@lastAudiogramMinute,@lastAudiogramSecond,@lastAudiogramDateTime,@lastTympanogramYear,@lastTympanogramMonth,@lastTympanogramDay,@lastTympanogramHour,@lastTympanogramMinute,@lastTympanogramSecond,@lastTympanogramDateTime)";
                    // Add the parameters for the InsertCommand.
                    insertCmd.Parameters.Add(new SQLiteParameter("@ID", DbType.String, "ID"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@sex", DbType.String, "sex"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@birthDate", DbType.String, "birthDate"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@birthDateYear", DbType.Int32, "birthDateYear"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@birthDateMonth", DbType.Int32, "birthDateMonth"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@birthDateDay", DbType.Int32, "birthDateDay"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@title", DbType.String, "title"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@firstname", DbType.String, "firstname"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@middlename", DbType.String, "middlename"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastname", DbType.String, "lastname"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@street", DbType.String, "street"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@postalcode", DbType.String, "postalcode"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@city", DbType.String, "city"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@country", DbType.String, "country"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@phone", DbType.String, "phone"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@email", DbType.String, "email"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@notes", DbType.String, "notes"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@job", DbType.String, "job"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@firmSchool", DbType.String, "firmSchool"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@department", DbType.String, "department"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue1", DbType.String, "customFieldValue1"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue2", DbType.String, "customFieldValue2"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramYear", DbType.Int32, "lastAudiogramYear"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramMonth", DbType.Int32, "lastAudiogramMonth"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramDay", DbType.Int32, "lastAudiogramDay"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramHour", DbType.Int32, "lastAudiogramHour"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramMinute", DbType.Int32, "lastAudiogramMinute"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramSecond", DbType.Int32, "lastAudiogramSecond"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastAudiogramDateTime", DbType.String, "lastAudiogramDateTime"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramYear", DbType.Int32, "lastTympanogramYear"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramMonth", DbType.Int32, "lastTympanogramMonth"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramDay", DbType.Int32, "lastTympanogramDay"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramHour", DbType.Int32, "lastTympanogramHour"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramMinute", DbType.Int32, "lastTympanogramMinute"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramSecond", DbType.Int32, "lastTympanogramSecond"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastTympanogramDateTime", DbType.String, "lastTympanogramDateTime"));

                    insertCmd.Connection = cnSQLiteDB;

                    // Fill loads DB1's rows as Unchanged, so Update inserts only the rows added
                    // below.
                    SQLiteDataAdapter adapterInsert = new SQLiteDataAdapter("SELECT * FROM Patient", cnSQLiteDB);
                    DataTable db1PatientsInsert = new DataTable();
                    adapterInsert.Fill(db1PatientsInsert);
                    adapterInsert.InsertCommand = insertCmd;


                    //patient syncronization
                    ArrayList newPatients = new ArrayList();

                    bool PatientsSynced = true;
                    bool isIdentical = false;

                    foreach (DataRow dr2Row in db2Patients.Rows)
                    {
                        // Each DB2 patient is compared with DB1 snapshot rows until the first
                        // match on ID and names.
                        foreach (DataRow dr1Row in db1Patients.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "PATIENT"))
                                break;

                        //only add a patient to db1.patients if he is not already there
                        if (!isIdentical)
                        {
                            DataRow dr1rowInsert = db1PatientsInsert.NewRow();
                            // Copies as text only columns that DB2 has and whose values are
                            // non-blank, as in the Access version.
                            foreach (DataColumn dc1 in db1PatientsInsert.Columns)//db1Patients does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2Patients.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals(""))
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName].ToString();
                            newPatients.Add(dr1rowInsert);
                        }
                    }
                    foreach (DataRow newPatient in newPatients)
                    {
                        db1PatientsInsert.Rows.Add(newPatient);
                    }

                    // Update opens and closes the connection itself and runs the INSERT once per
                    // Added row.
                    adapterInsert.Update(db1PatientsInsert);

                    // The reread supplies the recID values DB1 assigned, which the patient mapping
                    // below records with the first row read winning for a repeated ID.
                    DataTable db1PatientsAfterUpdate = new DataTable();
                    adapterInsert.Fill(db1PatientsAfterUpdate);

                    //create patientID to recID mapping
                    foreach (DataRow db1PatientRow in db1PatientsAfterUpdate.Rows)
                        if (!_patientIDToRecIDMapping.ContainsKey(db1PatientRow["ID"].ToString()))
                            _patientIDToRecIDMapping.Add(db1PatientRow["ID"].ToString(), db1PatientRow["recID"].ToString());

                    return true;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// SQLite operator merge, following the Access one: DB2 operators with no DB1 snapshot
            /// match on ID and names are inserted, copying every non-DBNull DB1 column from the DB2
            /// row.
            /// </summary>
            private bool HandleSQLiteSyncronizeOperators()
            {
                try
                {
                    SQLiteConnection cnSQLiteDB = new SQLiteConnection("Data Source=" + _db1Path);
                    SQLiteCommand cmdGetIdentity = new SQLiteCommand();
                    cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                    cmdGetIdentity.Connection = cnSQLiteDB;

                    SQLiteCommand insertCmd = new SQLiteCommand();
                    insertCmd.CommandText = "INSERT INTO Operator (ID,title,firstname,middlename,lastname,street,postalcode,city,country,firmSchool,phone,email,notes,signature,specialization) \r\n" +
                                          "                                          VALUES (?,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@firmSchool,@phone,@email,@notes,@signature,@specialization)";
                    // Add the parameters for the InsertCommand.
                    insertCmd.Parameters.Add(new SQLiteParameter("@ID", DbType.String, "ID"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@title", DbType.String, "title"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@firstname", DbType.String, "firstname"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@middlename", DbType.String, "middlename"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@lastname", DbType.String, "lastname"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@street", DbType.String, "street"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@postalcode", DbType.String, "postalcode"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@city", DbType.String, "city"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@country", DbType.String, "country"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@firmSchool", DbType.String, "firmSchool"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@phone", DbType.String, "phone"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@email", DbType.String, "email"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@notes", DbType.String, "notes"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@signature", DbType.String, "signature"));
                    insertCmd.Parameters.Add(new SQLiteParameter("@specialization", DbType.String, "specialization"));

                    insertCmd.Connection = cnSQLiteDB;

                    // Fill loads the existing operators as Unchanged so only new rows are
                    // inserted.
                    SQLiteDataAdapter adapterInsert = new SQLiteDataAdapter("SELECT * FROM Operator", cnSQLiteDB);
                    DataTable db1OperatorsInsert = new DataTable();
                    adapterInsert.Fill(db1OperatorsInsert);
                    adapterInsert.InsertCommand = insertCmd;

                    //operator syncronization
                    ArrayList newOperators = new ArrayList();

                    bool OperatorsSynced = true;
                    bool isIdentical = false;

                    foreach (DataRow dr2Row in db2Operators.Rows)
                    {
                        foreach (DataRow dr1Row in db1Operators.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "OPERATOR"))
                                break;

                        //only add an operator to db1.operators if he is not already there
                        if (!isIdentical)
                        {
                            DataRow dr1rowInsert = db1OperatorsInsert.NewRow();
                            // As in the Access version, a DB1 column that DB2 lacks throws on the
                            // DB2 row, and the method returns false.
                            foreach (DataColumn dc1 in db1OperatorsInsert.Columns)//db1Operators does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull
                                if (dr2Row[dc1.ColumnName] != DBNull.Value)
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                            newOperators.Add(dr1rowInsert);
                        }
                    }

                    foreach (DataRow newOperator in newOperators)
                        db1OperatorsInsert.Rows.Add(newOperator);

                    // Inserts the queued operators through the named-parameter command.
                    adapterInsert.Update(db1OperatorsInsert);

                    return OperatorsSynced;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// SQLite audiogram merge: the same matching, patient lookup and DB2-to-DB1 ID mapping
            /// as the Access version, with named parameters and no identity handler.
            /// </summary>
            private bool HandleSQLiteSyncronizeAudiograms()
            {
                // Setup and the first Fill sit before the try, so errors there leave the method as
                // an exception instead of returning false.
                SQLiteConnection cnSQLiteDB = new SQLiteConnection("Data Source=" + _db1Path);
                SQLiteCommand cmdGetIdentity = new SQLiteCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnSQLiteDB;

                SQLiteCommand insertCmd = new SQLiteCommand();
                //prepare SQL
                string[] frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                // The same 176 column names as in the Access audiogram insert, 8 groups of 22.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("L125,L250,L500,L750,L1000,L1500,L2000,L3000,L4000,L6000,L8000,R125,R250,R500,R750,R1000,R1500,R2000,R3000,R4000,R6000,R8000,");//LL/RL->AC
                stringBuilder.Append("L125_STATUS,L250_STATUS,L500_STATUS,L750_STATUS,L1000_STATUS,L1500_STATUS,L2000_STATUS,L3000_STATUS,L4000_STATUS,L6000_STATUS,L8000_STATUS,R125_STATUS,R250_STATUS,R500_STATUS,R750_STATUS,R1000_STATUS,R1500_STATUS,R2000_STATUS,R3000_STATUS,R4000_STATUS,R6000_STATUS,R8000_STATUS,");
                stringBuilder.Append("MASK_L125,MASK_L250,MASK_L500,MASK_L750,MASK_L1000,MASK_L1500,MASK_L2000,MASK_L3000,MASK_L4000,MASK_L6000,MASK_L8000,MASK_R125,MASK_R250,MASK_R500,MASK_R750,MASK_R1000,MASK_R1500,MASK_R2000,MASK_R3000,MASK_R4000,MASK_R6000,MASK_R8000,");//ML/MR->AC
                stringBuilder.Append("MASK_L125_STATUS,MASK_L250_STATUS,MASK_L500_STATUS,MASK_L750_STATUS,MASK_L1000_STATUS,MASK_L1500_STATUS,MASK_L2000_STATUS,MASK_L3000_STATUS,MASK_L4000_STATUS,MASK_L6000_STATUS,MASK_L8000_STATUS,MASK_R125_STATUS,MASK_R250_STATUS,MASK_R500_STATUS,MASK_R750_STATUS,MASK_R1000_STATUS,MASK_R1500_STATUS,MASK_R2000_STATUS,MASK_R3000_STATUS,MASK_R4000_STATUS,MASK_R6000_STATUS,MASK_R8000_STATUS,");//MLS/MRS-> AC STATUS
                stringBuilder.Append("BONE_L125,BONE_L250,BONE_L500,BONE_L750,BONE_L1000,BONE_L1500,BONE_L2000,BONE_L3000,BONE_L4000,BONE_L6000,BONE_L8000,BONE_R125,BONE_R250,BONE_R500,BONE_R750,BONE_R1000,BONE_R1500,BONE_R2000,BONE_R3000,BONE_R4000,BONE_R6000,BONE_R8000,");//LL/RL->BC
                stringBuilder.Append("BONE_L125_STATUS,BONE_L250_STATUS,BONE_L500_STATUS,BONE_L750_STATUS,BONE_L1000_STATUS,BONE_L1500_STATUS,BONE_L2000_STATUS,BONE_L3000_STATUS,BONE_L4000_STATUS,BONE_L6000_STATUS,BONE_L8000_STATUS,BONE_R125_STATUS,BONE_R250_STATUS,BONE_R500_STATUS,BONE_R750_STATUS,BONE_R1000_STATUS,BONE_R1500_STATUS,BONE_R2000_STATUS,BONE_R3000_STATUS,BONE_R4000_STATUS,BONE_R6000_STATUS,BONE_R8000_STATUS,");
                stringBuilder.Append("BONE_MASK_L125,BONE_MASK_L250,BONE_MASK_L500,BONE_MASK_L750,BONE_MASK_L1000,BONE_MASK_L1500,BONE_MASK_L2000,BONE_MASK_L3000,BONE_MASK_L4000,BONE_MASK_L6000,BONE_MASK_L8000,BONE_MASK_R125,BONE_MASK_R250,BONE_MASK_R500,BONE_MASK_R750,BONE_MASK_R1000,BONE_MASK_R1500,BONE_MASK_R2000,BONE_MASK_R3000,BONE_MASK_R4000,BONE_MASK_R6000,BONE_MASK_R8000,");//ML/MR->BC
                stringBuilder.Append("BONE_MASK_L125_STATUS,BONE_MASK_L250_STATUS,BONE_MASK_L500_STATUS,BONE_MASK_L750_STATUS,BONE_MASK_L1000_STATUS,BONE_MASK_L1500_STATUS,BONE_MASK_L2000_STATUS,BONE_MASK_L3000_STATUS,BONE_MASK_L4000_STATUS,BONE_MASK_L6000_STATUS,BONE_MASK_L8000_STATUS,BONE_MASK_R125_STATUS,BONE_MASK_R250_STATUS,BONE_MASK_R500_STATUS,BONE_MASK_R750_STATUS,BONE_MASK_R1000_STATUS,BONE_MASK_R1500_STATUS,BONE_MASK_R2000_STATUS,BONE_MASK_R3000_STATUS,BONE_MASK_R4000_STATUS,BONE_MASK_R6000_STATUS,BONE_MASK_R8000_STATUS");
                insertCmd.CommandText = "INSERT INTO Audiogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,testMethod,notes,measureType,firmSchool,department,customFieldValue1,customFieldValue2,ATYPE,SERIAL_NUMBER,CALIBRATION_DATE,operatorClinic, "
                                        + stringBuilder.ToString()
                                        + ",hasBLOB,data,customFieldData,anamneseData,privateData,testReliability)" + "VALUES (@operatorName,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@operatorCountry,@testMethod,@notes,@measureType,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@ATYPE,@SERIAL_NUMBER,@CALIBRATION_DATE,@operatorClinic, "
                                        + stringBuilder.ToString()
                                        + ",@hasBLOB,@data,@customFieldData,@anamneseData,@privateData,@testReliability)";

                // Add the parameters for the insertCommand.
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorName", DbType.String, "operatorName"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientRecID", DbType.Int32, "patientRecID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientID", DbType.String, "patientID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateYear", DbType.Int32, "dateYear"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateMonth", DbType.Int32, "dateMonth"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateDay", DbType.Int32, "dateDay"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeHour", DbType.Int32, "timeHour"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeMinute", DbType.Int32, "timeMinute"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeSecond", DbType.Int32, "timeSecond"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientAge", DbType.Int32, "patientAge"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorID", DbType.String, "operatorID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorPhone", DbType.String, "operatorPhone"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorStreet", DbType.String, "operatorStreet"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorCity", DbType.String, "operatorCity"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorPostalCode", DbType.String, "operatorPostalCode"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorCountry", DbType.String, "operatorCountry"));
                insertCmd.Parameters.Add(new SQLiteParameter("@testMethod", DbType.String, "testMethod"));
                insertCmd.Parameters.Add(new SQLiteParameter("@notes", DbType.String, "notes"));
                insertCmd.Parameters.Add(new SQLiteParameter("@measureType", DbType.Int32, "measureType"));
                insertCmd.Parameters.Add(new SQLiteParameter("@firmSchool", DbType.String, "firmSchool"));
                insertCmd.Parameters.Add(new SQLiteParameter("@department", DbType.String, "department"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue1", DbType.String, "customFieldValue1"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue2", DbType.String, "customFieldValue2"));
                insertCmd.Parameters.Add(new SQLiteParameter("@ATYPE", DbType.String, "ATYPE"));
                insertCmd.Parameters.Add(new SQLiteParameter("@SERIAL_NUMBER", DbType.String, "SERIAL_NUMBER"));
                insertCmd.Parameters.Add(new SQLiteParameter("@CALIBRATION_DATE", DbType.String, "CALIBRATION_DATE"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorClinic", DbType.String, "operatorClinic"));
                // Sixteen loops of 11 frequencies add the 176 frequency parameters.
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("L" + frequency, DbType.Int32, "L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("R" + frequency, DbType.Int32, "R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("L" + frequency + "_STATUS", DbType.Int32, "L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("R" + frequency + "_STATUS", DbType.Int32, "R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("MASK_L" + frequency, DbType.Int32, "MASK_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("MASK_R" + frequency, DbType.Int32, "MASK_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("MASK_L" + frequency + "_STATUS", DbType.Int32, "MASK_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("MASK_R" + frequency + "_STATUS", DbType.Int32, "MASK_R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_L" + frequency, DbType.Int32, "BONE_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_R" + frequency, DbType.Int32, "BONE_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_L" + frequency + "_STATUS", DbType.Int32, "BONE_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_R" + frequency + "_STATUS", DbType.Int32, "BONE_R" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_MASK_L" + frequency, DbType.Int32, "BONE_MASK_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_MASK_R" + frequency, DbType.Int32, "BONE_MASK_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_MASK_L" + frequency + "_STATUS", DbType.Int32, "BONE_MASK_L" + frequency + "_STATUS"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("BONE_MASK_R" + frequency + "_STATUS", DbType.Int32, "BONE_MASK_R" + frequency + "_STATUS"));
                insertCmd.Parameters.Add(new SQLiteParameter("@hasBLOB", DbType.Int32, "hasBLOB"));
                insertCmd.Parameters.Add(new SQLiteParameter("@data", DbType.String, "data"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldData", DbType.String, "customFieldData"));
                insertCmd.Parameters.Add(new SQLiteParameter("@anamneseData", DbType.String, "anamneseData"));
                insertCmd.Parameters.Add(new SQLiteParameter("@privateData", DbType.String, "privateData"));
                insertCmd.Parameters.Add(new SQLiteParameter("@testReliability", DbType.String, "testReliability"));
                insertCmd.Connection = cnSQLiteDB;

                // Fill loads DB1's audiograms as Unchanged so only the new ones are inserted.
                SQLiteDataAdapter adapterInsert = new SQLiteDataAdapter("SELECT * FROM Audiogram", cnSQLiteDB);
                DataTable db1AudiogramsInsert = new DataTable();
                adapterInsert.Fill(db1AudiogramsInsert);
                adapterInsert.InsertCommand = insertCmd;

                try
                {
                    //Audiogram syncronization
                    ArrayList newAudiograms = new ArrayList();

                    bool AudiogramsSynced = true;

                    foreach (DataRow dr2Row in db2Audiograms.Rows)//wir schauen nach denjenigen Audiogramen in DB2 die noch nicht in DB1 sind
                    {
                        // Reset for every DB2 audiogram, so an empty DB1 table makes every DB2
                        // audiogram a candidate.
                        bool isIdentical = false;
                        foreach (DataRow dr1Row in db1Audiograms.Rows)
                        {
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "AudioSession"))
                                break;
                        }
                        //only add an Audiogram to db1.Audiograms if he is not already there
                        if (!isIdentical)
                        {
                            //for each column in db2 that the db1 has, map the value from db2 to db1
                            DataRow dr1rowInsert = db1AudiogramsInsert.NewRow();
                            // ID is left out so DB1 assigns the key; other non-blank DB2 values
                            // are copied unchanged.
                            foreach (DataColumn dc1 in db1AudiogramsInsert.Columns)
                            {
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2Audiograms.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals("") && dc1.ColumnName != "ID")
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                            }
                            //kind of bullet-proofing if the patient were not copied into db1 correctly because of wrong ID
                            if (_patientIDToRecIDMapping.ContainsKey(dr1rowInsert["patientID"]))
                            {
                                //map the referential integrity from db2 patientRecID to db1 patientRecID
                                dr1rowInsert["patientRecID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_patientIDToRecIDMapping[dr1rowInsert["patientID"]].ToString());
                                // Queued only when the patientID is a key of the patient mapping,
                                // with patientRecID rewritten to the DB1 record ID.
                                newAudiograms.Add(dr1rowInsert);
                            }
                        }
                    }
                    //after validating that those audiograms which should get copied have the correct patientRecID through Mapping
                    foreach (DataRow newAudiogram in newAudiograms)
                    {
                        db1AudiogramsInsert.Rows.Add(newAudiogram);
                    }

                    //add all missing audiograms to db1
                    adapterInsert.Update(db1AudiogramsInsert);

                    // The reread holds the new audiograms with the IDs DB1 assigned, which the
                    // mapping below needs.
                    DataTable db1AudiogramsAfterUpdate = new DataTable();
                    adapterInsert.Fill(db1AudiogramsAfterUpdate);
                    
                    // The first DB1 audiogram with the same six date and time fields fixes each
                    // DB2 ID's mapping; later matches are ignored.
                    foreach (DataRow dr2Row in db2Audiograms.Rows)
                    {
                        foreach (DataRow dr1Row in db1AudiogramsAfterUpdate.Rows)
                        {
                            //create mapping for audiogramIDs from db2 to db1
                            if (IsIdentical(dr2Row, dr1Row, "AudioSession") && !_audiogramDB2IDToAudiogramDB1IDMapping.ContainsKey(dr2Row["ID"].ToString()))
                                _audiogramDB2IDToAudiogramDB1IDMapping.Add(dr2Row["ID"].ToString(), dr1Row["ID"].ToString());
                        }
                    }

                    return AudiogramsSynced;
                }
                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// This method syncronizes the suprathreshold tests  between DB1 and DB2
            /// </summary>
            /// <returns></returns>
            private bool HandleSQLiteSyncronizeSisiTests()
            {
                // SQLite SISI merge: the same flow as the Access version, with named parameters,
                // so the order of the Add calls does not decide binding. Setup sits before the
                // try.
                SQLiteConnection cnSQLiteDB = new SQLiteConnection("Data Source=" + _db1Path);
                SQLiteCommand cmdGetIdentity = new SQLiteCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnSQLiteDB;

                SQLiteCommand insertCmd = new SQLiteCommand();
                //prepare SQL
                string[] frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                StringBuilder stringBuilder1 = new StringBuilder();
                stringBuilder1 = new StringBuilder();
                stringBuilder1.Append("1DB_TESTED_L125,1DB_TESTED_L250,1DB_TESTED_L500,1DB_TESTED_L750,1DB_TESTED_L1000,1DB_TESTED_L1500,1DB_TESTED_L2000,1DB_TESTED_L3000,1DB_TESTED_L4000,1DB_TESTED_L6000,1DB_TESTED_L8000,1DB_TESTED_R125,1DB_TESTED_R250,1DB_TESTED_R500,1DB_TESTED_R750,1DB_TESTED_R1000,1DB_TESTED_R1500,1DB_TESTED_R2000,1DB_TESTED_R3000,1DB_TESTED_R4000,1DB_TESTED_R6000,1DB_TESTED_R8000,");
                stringBuilder1.Append("2DB_TESTED_L125,2DB_TESTED_L250,2DB_TESTED_L500,2DB_TESTED_L750,2DB_TESTED_L1000,2DB_TESTED_L1500,2DB_TESTED_L2000,2DB_TESTED_L3000,2DB_TESTED_L4000,2DB_TESTED_L6000,2DB_TESTED_L8000,2DB_TESTED_R125,2DB_TESTED_R250,2DB_TESTED_R500,2DB_TESTED_R750,2DB_TESTED_R1000,2DB_TESTED_R1500,2DB_TESTED_R2000,2DB_TESTED_R3000,2DB_TESTED_R4000,2DB_TESTED_R6000,2DB_TESTED_R8000,");
                stringBuilder1.Append("5DB_TESTED_L125,5DB_TESTED_L250,5DB_TESTED_L500,5DB_TESTED_L750,5DB_TESTED_L1000,5DB_TESTED_L1500,5DB_TESTED_L2000,5DB_TESTED_L3000,5DB_TESTED_L4000,5DB_TESTED_L6000,5DB_TESTED_L8000,5DB_TESTED_R125,5DB_TESTED_R250,5DB_TESTED_R500,5DB_TESTED_R750,5DB_TESTED_R1000,5DB_TESTED_R1500,5DB_TESTED_R2000,5DB_TESTED_R3000,5DB_TESTED_R4000,5DB_TESTED_R6000,5DB_TESTED_R8000,");
                stringBuilder1.Append("1DB_THRESHOLD_L125,1DB_THRESHOLD_L250,1DB_THRESHOLD_L500,1DB_THRESHOLD_L750,1DB_THRESHOLD_L1000,1DB_THRESHOLD_L1500,1DB_THRESHOLD_L2000,1DB_THRESHOLD_L3000,1DB_THRESHOLD_L4000,1DB_THRESHOLD_L6000,1DB_THRESHOLD_L8000,1DB_THRESHOLD_R125,1DB_THRESHOLD_R250,1DB_THRESHOLD_R500,1DB_THRESHOLD_R750,1DB_THRESHOLD_R1000,1DB_THRESHOLD_R1500,1DB_THRESHOLD_R2000,1DB_THRESHOLD_R3000,1DB_THRESHOLD_R4000,1DB_THRESHOLD_R6000,1DB_THRESHOLD_R8000,");
                stringBuilder1.Append("2DB_THRESHOLD_L125,2DB_THRESHOLD_L250,2DB_THRESHOLD_L500,2DB_THRESHOLD_L750,2DB_THRESHOLD_L1000,2DB_THRESHOLD_L1500,2DB_THRESHOLD_L2000,2DB_THRESHOLD_L3000,2DB_THRESHOLD_L4000,2DB_THRESHOLD_L6000,2DB_THRESHOLD_L8000,2DB_THRESHOLD_R125,2DB_THRESHOLD_R250,2DB_THRESHOLD_R500,2DB_THRESHOLD_R750,2DB_THRESHOLD_R1000,2DB_THRESHOLD_R1500,2DB_THRESHOLD_R2000,2DB_THRESHOLD_R3000,2DB_THRESHOLD_R4000,2DB_THRESHOLD_R6000,2DB_THRESHOLD_R8000,");
                stringBuilder1.Append("5DB_THRESHOLD_L125,5DB_THRESHOLD_L250,5DB_THRESHOLD_L500,5DB_THRESHOLD_L750,5DB_THRESHOLD_L1000,5DB_THRESHOLD_L1500,5DB_THRESHOLD_L2000,5DB_THRESHOLD_L3000,5DB_THRESHOLD_L4000,5DB_THRESHOLD_L6000,5DB_THRESHOLD_L8000,5DB_THRESHOLD_R125,5DB_THRESHOLD_R250,5DB_THRESHOLD_R500,5DB_THRESHOLD_R750,5DB_THRESHOLD_R1000,5DB_THRESHOLD_R1500,5DB_THRESHOLD_R2000,5DB_THRESHOLD_R3000,5DB_THRESHOLD_R4000,5DB_THRESHOLD_R6000,5DB_THRESHOLD_R8000,");
                stringBuilder1.Append("1DB_PERCENT_L125,1DB_PERCENT_L250,1DB_PERCENT_L500,1DB_PERCENT_L750,1DB_PERCENT_L1000,1DB_PERCENT_L1500,1DB_PERCENT_L2000,1DB_PERCENT_L3000,1DB_PERCENT_L4000,1DB_PERCENT_L6000,1DB_PERCENT_L8000,1DB_PERCENT_R125,1DB_PERCENT_R250,1DB_PERCENT_R500,1DB_PERCENT_R750,1DB_PERCENT_R1000,1DB_PERCENT_R1500,1DB_PERCENT_R2000,1DB_PERCENT_R3000,1DB_PERCENT_R4000,1DB_PERCENT_R6000,1DB_PERCENT_R8000,");
                stringBuilder1.Append("2DB_PERCENT_L125,2DB_PERCENT_L250,2DB_PERCENT_L500,2DB_PERCENT_L750,2DB_PERCENT_L1000,2DB_PERCENT_L1500,2DB_PERCENT_L2000,2DB_PERCENT_L3000,2DB_PERCENT_L4000,2DB_PERCENT_L6000,2DB_PERCENT_L8000,2DB_PERCENT_R125,2DB_PERCENT_R250,2DB_PERCENT_R500,2DB_PERCENT_R750,2DB_PERCENT_R1000,2DB_PERCENT_R1500,2DB_PERCENT_R2000,2DB_PERCENT_R3000,2DB_PERCENT_R4000,2DB_PERCENT_R6000,2DB_PERCENT_R8000,");
                stringBuilder1.Append("5DB_PERCENT_L125,5DB_PERCENT_L250,5DB_PERCENT_L500,5DB_PERCENT_L750,5DB_PERCENT_L1000,5DB_PERCENT_L1500,5DB_PERCENT_L2000,5DB_PERCENT_L3000,5DB_PERCENT_L4000,5DB_PERCENT_L6000,5DB_PERCENT_L8000,5DB_PERCENT_R125,5DB_PERCENT_R250,5DB_PERCENT_R500,5DB_PERCENT_R750,5DB_PERCENT_R1000,5DB_PERCENT_R1500,5DB_PERCENT_R2000,5DB_PERCENT_R3000,5DB_PERCENT_R4000,5DB_PERCENT_R6000,5DB_PERCENT_R8000");
                StringBuilder stringBuilder2 = new StringBuilder();
                stringBuilder2.Append("@1DB_TESTED_L125,@1DB_TESTED_L250,@1DB_TESTED_L500,@1DB_TESTED_L750,@1DB_TESTED_L1000,@1DB_TESTED_L1500,@1DB_TESTED_L2000,@1DB_TESTED_L3000,@1DB_TESTED_L4000,@1DB_TESTED_L6000,@1DB_TESTED_L8000,@1DB_TESTED_R125,@1DB_TESTED_R250,@1DB_TESTED_R500,@1DB_TESTED_R750,@1DB_TESTED_R1000,@1DB_TESTED_R1500,@1DB_TESTED_R2000,@1DB_TESTED_R3000,@1DB_TESTED_R4000,@1DB_TESTED_R6000,@1DB_TESTED_R8000,");
                stringBuilder2.Append("@2DB_TESTED_L125,@2DB_TESTED_L250,@2DB_TESTED_L500,@2DB_TESTED_L750,@2DB_TESTED_L1000,@2DB_TESTED_L1500,@2DB_TESTED_L2000,@2DB_TESTED_L3000,@2DB_TESTED_L4000,@2DB_TESTED_L6000,@2DB_TESTED_L8000,@2DB_TESTED_R125,@2DB_TESTED_R250,@2DB_TESTED_R500,@2DB_TESTED_R750,@2DB_TESTED_R1000,@2DB_TESTED_R1500,@2DB_TESTED_R2000,@2DB_TESTED_R3000,@2DB_TESTED_R4000,@2DB_TESTED_R6000,@2DB_TESTED_R8000,");
                stringBuilder2.Append("@5DB_TESTED_L125,@5DB_TESTED_L250,@5DB_TESTED_L500,@5DB_TESTED_L750,@5DB_TESTED_L1000,@5DB_TESTED_L1500,@5DB_TESTED_L2000,@5DB_TESTED_L3000,@5DB_TESTED_L4000,@5DB_TESTED_L6000,@5DB_TESTED_L8000,@5DB_TESTED_R125,@5DB_TESTED_R250,@5DB_TESTED_R500,@5DB_TESTED_R750,@5DB_TESTED_R1000,@5DB_TESTED_R1500,@5DB_TESTED_R2000,@5DB_TESTED_R3000,@5DB_TESTED_R4000,@5DB_TESTED_R6000,@5DB_TESTED_R8000,");
                stringBuilder2.Append("@1DB_THRESHOLD_L125,@1DB_THRESHOLD_L250,@1DB_THRESHOLD_L500,@1DB_THRESHOLD_L750,@1DB_THRESHOLD_L1000,@1DB_THRESHOLD_L1500,@1DB_THRESHOLD_L2000,@1DB_THRESHOLD_L3000,@1DB_THRESHOLD_L4000,@1DB_THRESHOLD_L6000,@1DB_THRESHOLD_L8000,@1DB_THRESHOLD_R125,@1DB_THRESHOLD_R250,@1DB_THRESHOLD_R500,@1DB_THRESHOLD_R750,@1DB_THRESHOLD_R1000,@1DB_THRESHOLD_R1500,@1DB_THRESHOLD_R2000,@1DB_THRESHOLD_R3000,@1DB_THRESHOLD_R4000,@1DB_THRESHOLD_R6000,@1DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@2DB_THRESHOLD_L125,@2DB_THRESHOLD_L250,@2DB_THRESHOLD_L500,@2DB_THRESHOLD_L750,@2DB_THRESHOLD_L1000,@2DB_THRESHOLD_L1500,@2DB_THRESHOLD_L2000,@2DB_THRESHOLD_L3000,@2DB_THRESHOLD_L4000,@2DB_THRESHOLD_L6000,@2DB_THRESHOLD_L8000,@2DB_THRESHOLD_R125,@2DB_THRESHOLD_R250,@2DB_THRESHOLD_R500,@2DB_THRESHOLD_R750,@2DB_THRESHOLD_R1000,@2DB_THRESHOLD_R1500,@2DB_THRESHOLD_R2000,@2DB_THRESHOLD_R3000,@2DB_THRESHOLD_R4000,@2DB_THRESHOLD_R6000,@2DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@5DB_THRESHOLD_L125,@5DB_THRESHOLD_L250,@5DB_THRESHOLD_L500,@5DB_THRESHOLD_L750,@5DB_THRESHOLD_L1000,@5DB_THRESHOLD_L1500,@5DB_THRESHOLD_L2000,@5DB_THRESHOLD_L3000,@5DB_THRESHOLD_L4000,@5DB_THRESHOLD_L6000,@5DB_THRESHOLD_L8000,@5DB_THRESHOLD_R125,@5DB_THRESHOLD_R250,@5DB_THRESHOLD_R500,@5DB_THRESHOLD_R750,@5DB_THRESHOLD_R1000,@5DB_THRESHOLD_R1500,@5DB_THRESHOLD_R2000,@5DB_THRESHOLD_R3000,@5DB_THRESHOLD_R4000,@5DB_THRESHOLD_R6000,@5DB_THRESHOLD_R8000,");
                stringBuilder2.Append("@1DB_PERCENT_L125,@1DB_PERCENT_L250,@1DB_PERCENT_L500,@1DB_PERCENT_L750,@1DB_PERCENT_L1000,@1DB_PERCENT_L1500,@1DB_PERCENT_L2000,@1DB_PERCENT_L3000,@1DB_PERCENT_L4000,@1DB_PERCENT_L6000,@1DB_PERCENT_L8000,@1DB_PERCENT_R125,@1DB_PERCENT_R250,@1DB_PERCENT_R500,@1DB_PERCENT_R750,@1DB_PERCENT_R1000,@1DB_PERCENT_R1500,@1DB_PERCENT_R2000,@1DB_PERCENT_R3000,@1DB_PERCENT_R4000,@1DB_PERCENT_R6000,@1DB_PERCENT_R8000,");
                stringBuilder2.Append("@2DB_PERCENT_L125,@2DB_PERCENT_L250,@2DB_PERCENT_L500,@2DB_PERCENT_L750,@2DB_PERCENT_L1000,@2DB_PERCENT_L1500,@2DB_PERCENT_L2000,@2DB_PERCENT_L3000,@2DB_PERCENT_L4000,@2DB_PERCENT_L6000,@2DB_PERCENT_L8000,@2DB_PERCENT_R125,@2DB_PERCENT_R250,@2DB_PERCENT_R500,@2DB_PERCENT_R750,@2DB_PERCENT_R1000,@2DB_PERCENT_R1500,@2DB_PERCENT_R2000,@2DB_PERCENT_R3000,@2DB_PERCENT_R4000,@2DB_PERCENT_R6000,@2DB_PERCENT_R8000,");
                stringBuilder2.Append("@5DB_PERCENT_L125,@5DB_PERCENT_L250,@5DB_PERCENT_L500,@5DB_PERCENT_L750,@5DB_PERCENT_L1000,@5DB_PERCENT_L1500,@5DB_PERCENT_L2000,@5DB_PERCENT_L3000,@5DB_PERCENT_L4000,@5DB_PERCENT_L6000,@5DB_PERCENT_L8000,@5DB_PERCENT_R125,@5DB_PERCENT_R250,@5DB_PERCENT_R500,@5DB_PERCENT_R750,@5DB_PERCENT_R1000,@5DB_PERCENT_R1500,@5DB_PERCENT_R2000,@5DB_PERCENT_R3000,@5DB_PERCENT_R4000,@5DB_PERCENT_R6000,@5DB_PERCENT_R8000");
                // The 205 named placeholders match the parameters below by name.
                insertCmd.CommandText = "INSERT INTO SisiTest (audiogramID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,"
                                        + stringBuilder1.ToString()
                                        + ") VALUES (@audiogramID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,"
                                        + stringBuilder2.ToString()
                                        + ")";

                // Add the parameters for the insertCommand.
                insertCmd.Parameters.Add(new SQLiteParameter("@audiogramID", DbType.Int32, "audiogramID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateYear", DbType.Int32, "dateYear"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateMonth", DbType.Int32, "dateMonth"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateDay", DbType.Int32, "dateDay"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeHour", DbType.Int32, "timeHour"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeMinute", DbType.Int32, "timeMinute"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeSecond", DbType.Int32, "timeSecond"));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_TESTED_L" + frequency, DbType.Int32, "1DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_TESTED_R" + frequency, DbType.Int32, "1DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_TESTED_L" + frequency, DbType.Int32, "2DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_TESTED_R" + frequency, DbType.Int32, "2DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_TESTED_L" + frequency, DbType.Int32, "5DB_TESTED_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_TESTED_R" + frequency, DbType.Int32, "5DB_TESTED_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_THRESHOLD_L" + frequency, DbType.Int32, "1DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_THRESHOLD_R" + frequency, DbType.Int32, "1DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_THRESHOLD_L" + frequency, DbType.Int32, "2DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_THRESHOLD_R" + frequency, DbType.Int32, "2DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_THRESHOLD_L" + frequency, DbType.Int32, "5DB_THRESHOLD_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_THRESHOLD_R" + frequency, DbType.Int32, "5DB_THRESHOLD_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_PERCENT_L" + frequency, DbType.Int32, "1DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@1DB_PERCENT_R" + frequency, DbType.Int32, "1DB_PERCENT_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_PERCENT_L" + frequency, DbType.Int32, "2DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@2DB_PERCENT_R" + frequency, DbType.Int32, "2DB_PERCENT_R" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_PERCENT_L" + frequency, DbType.Int32, "5DB_PERCENT_L" + frequency));
                foreach (string frequency in frequencies)
                    insertCmd.Parameters.Add(new SQLiteParameter("@5DB_PERCENT_R" + frequency, DbType.Int32, "5DB_PERCENT_R" + frequency));
                insertCmd.Connection = cnSQLiteDB;

                // Fill loads DB1's SISI tests as Unchanged so only queued rows are inserted.
                SQLiteDataAdapter adapterInsert = new SQLiteDataAdapter("SELECT * FROM SisiTest", cnSQLiteDB);
                DataTable db1SisiTestsInsert = new DataTable();
                adapterInsert.Fill(db1SisiTestsInsert);
                adapterInsert.InsertCommand = insertCmd;

                // Named placeholders, so the two parameters bind by name rather than by order.
                SQLiteCommand updateCmd = new SQLiteCommand();
                updateCmd.CommandText = "UPDATE Audiogram SET sisiTestRecID = @sisiTestRecID WHERE ID = @ID";
                updateCmd.Parameters.Add(new SQLiteParameter("@sisiTestRecID", DbType.Int32, "sisiTestRecID"));
                updateCmd.Parameters.Add(new SQLiteParameter("@ID", DbType.Int32, "ID"));
                updateCmd.Connection = cnSQLiteDB;

                try
                {
                    //sisi test syncronization
                    ArrayList newSisiTests = new ArrayList();

                    bool SisiTestsSynced = true;
                    // Declared once for all DB2 rows, as in the Access version.
                    bool isIdentical = false;

                    foreach (DataRow dr2Row in db2SisiTests.Rows)
                    {
                        foreach (DataRow dr1Row in db1SisiTests.Rows)
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "SISI"))
                                break;

                        //only add a sisi test when it is not identical to one in db1
                        if (!isIdentical)
                        {
                            DataRow dr1rowInsert = db1SisiTestsInsert.NewRow();
                            // Copies as text only columns DB2 has and whose values are non-blank.
                            foreach (DataColumn dc1 in db1SisiTestsInsert.Columns)//db1SisiTests does not have a primary key (auto-incrementing) field
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2SisiTests.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals(""))
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName].ToString();
                            // Queued only when the DB2 audiogram was mapped; audiogramID is
                            // rewritten to the DB1 audiogram's ID.
                            if (_audiogramDB2IDToAudiogramDB1IDMapping.ContainsKey(dr1rowInsert["audiogramID"].ToString()))
                            {
                                dr1rowInsert["audiogramID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_audiogramDB2IDToAudiogramDB1IDMapping[dr1rowInsert["audiogramID"].ToString()].ToString());
                                newSisiTests.Add(dr1rowInsert);
                            }
                        }
                    }
                    foreach (DataRow newSisiTest in newSisiTests)
                    {
                        db1SisiTestsInsert.Rows.Add(newSisiTest);
                    }
                    // Counts DB1's existing rows as well, so the linking below also runs when
                    // nothing new was queued.
                    if (db1SisiTestsInsert.Rows.Count > 0)
                    {
                        adapterInsert.Update(db1SisiTestsInsert);
                        SQLiteDataAdapter adapterInsertAudio = new SQLiteDataAdapter("SELECT * FROM Audiogram", cnSQLiteDB);
                        adapterInsertAudio.UpdateCommand = updateCmd;

                        DataTable db1AudiogramsInsert = new DataTable();
                        // Loads DB1's audiograms, whose sisiTestRecID is set below.
                        adapterInsertAudio.Fill(db1AudiogramsInsert);

                        //link the audiograms in db1 to their sisi tests
                        adapterInsert.Fill(db1SisiTestsInsert);//includes new SISIs (from db2)                        

                        // Links each audiogram to the SISI row pointing at it, the last row read
                        // winning when several share an audiogram.
                        DataRow[] selectedRows = null;
                        foreach (DataRow dr in db1SisiTestsInsert.Rows)
                        {
                            selectedRows = db1AudiogramsInsert.Select("ID = " + dr["audiogramID"].ToString());
                            if (selectedRows != null && selectedRows.Length == 1)
                            {
                                selectedRows[0].BeginEdit();
                                selectedRows[0]["sisiTestRecID"] = dr["recID"];
                                selectedRows[0]["ID"] = dr["audiogramID"];
                                selectedRows[0].EndEdit();
                            }
                        }

                        //only those rows with RowState Modified get updated

                        DataTable db2 = db1AudiogramsInsert.GetChanges();
                        // Only audiograms whose link was set in the loop are in the copy, and each
                        // gets one UPDATE.
                        adapterInsertAudio.Update(db2);

                        db2.AcceptChanges();
                    }

                    return SisiTestsSynced;
                }

                catch (Exception e)
                {
                    return false;
                }
            }

            /// <summary>
            /// SQLite tympanogram merge: the same date and time matching and patient lookup as the
            /// Access version, with named parameters and no ID mapping afterwards. Setup sits
            /// before the try.
            /// </summary>
            private bool HandleSQLiteSyncronizeTympanograms()
            {
                SQLiteConnection cnSQLiteDB = new SQLiteConnection("Data Source=" + _db1Path);
                SQLiteCommand cmdGetIdentity = new SQLiteCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnSQLiteDB;

                SQLiteCommand insertCmd = new SQLiteCommand();
                insertCmd.CommandText = "INSERT INTO Tympanogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,notes,measureType,firmSchool,department,customFieldValue1,customFieldValue2,TTYPE,SERIAL_NUMBER,CALIBRATION_DATE,hasBLOB,data,operatorClinic,anamneseData,customFieldData,testReliability)" + "VALUES (@operatorName,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@operatorCountry,@notes,@measureType,@firmSchool,@department,@customFieldValue1,@customFieldValue2,@TTYPE,@SERIAL_NUMBER,@CALIBRATION_DATE,@hasBLOB,@data,@operatorClinic,@anamneseData,@customFieldData,@testReliability)";

                // Add the parameters for the insertCommand.
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorName", DbType.String, "operatorName"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientRecID", DbType.Int32, "patientRecID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientID", DbType.String, "patientID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateYear", DbType.Int32, "dateYear"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateMonth", DbType.Int32, "dateMonth"));
                insertCmd.Parameters.Add(new SQLiteParameter("@dateDay", DbType.Int32, "dateDay"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeHour", DbType.Int32, "timeHour"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeMinute", DbType.Int32, "timeMinute"));
                insertCmd.Parameters.Add(new SQLiteParameter("@timeSecond", DbType.Int32, "timeSecond"));
                insertCmd.Parameters.Add(new SQLiteParameter("@patientAge", DbType.Int32, "patientAge"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorID", DbType.String, "operatorID"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorPhone", DbType.String, "operatorPhone"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorStreet", DbType.String, "operatorStreet"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorCity", DbType.String, "operatorCity"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorPostalCode", DbType.String, "operatorPostalCode"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorCountry", DbType.String, "operatorCountry"));
                insertCmd.Parameters.Add(new SQLiteParameter("@notes", DbType.String, "notes"));
                insertCmd.Parameters.Add(new SQLiteParameter("@measureType", DbType.Int32, "measureType"));
                insertCmd.Parameters.Add(new SQLiteParameter("@firmSchool", DbType.String, "firmSchool"));
                insertCmd.Parameters.Add(new SQLiteParameter("@department", DbType.String, "department"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue1", DbType.String, "customFieldValue1"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldValue2", DbType.String, "customFieldValue2"));
                insertCmd.Parameters.Add(new SQLiteParameter("@TTYPE", DbType.String, "TTYPE"));
                insertCmd.Parameters.Add(new SQLiteParameter("@SERIAL_NUMBER", DbType.String, "SERIAL_NUMBER"));
                insertCmd.Parameters.Add(new SQLiteParameter("@CALIBRATION_DATE", DbType.String, "CALIBRATION_DATE"));
                insertCmd.Parameters.Add(new SQLiteParameter("@hasBLOB", DbType.Int32, "hasBLOB"));
                insertCmd.Parameters.Add(new SQLiteParameter("@data", DbType.String, "data"));
                insertCmd.Parameters.Add(new SQLiteParameter("@operatorClinic", DbType.String, "operatorClinic"));
                insertCmd.Parameters.Add(new SQLiteParameter("@customFieldData", DbType.String, "customFieldData"));
                insertCmd.Parameters.Add(new SQLiteParameter("@anamneseData", DbType.String, "anamneseData"));
                insertCmd.Parameters.Add(new SQLiteParameter("@testReliability", DbType.String, "testReliability"));

                insertCmd.Connection = cnSQLiteDB;

                // Fill loads DB1's tympanograms as Unchanged so only queued rows are inserted.
                SQLiteDataAdapter adapterInsert = new SQLiteDataAdapter("SELECT * FROM Tympanogram", cnSQLiteDB);
                DataTable db1TympanogramsInsert = new DataTable();
                adapterInsert.Fill(db1TympanogramsInsert);
                adapterInsert.InsertCommand = insertCmd;

                try
                {
                    //Tympanogram syncronization
                    ArrayList newTympanograms = new ArrayList();

                    bool TympanogramsSynced = true;

                    foreach (DataRow dr2Row in db2Tympanograms.Rows)//look for those tympanograms in DB2 that are not yet in DB1
                    {
                        // Reset for every DB2 tympanogram.
                        bool isIdentical = false;
                        foreach (DataRow dr1Row in db1Tympanograms.Rows)
                        {
                            // Equal date and time fields count as the same tympanogram.
                            if (isIdentical = IsIdentical(dr2Row, dr1Row, "AudioSession"))
                                break;
                        }
                        //only add an Tympanogram to db1.Tympanograms if he is not already there
                        if (!isIdentical)
                        {
                            //for each column in db2 that the db1 has, map the value from db2 to db1
                            DataRow dr1rowInsert = db1TympanogramsInsert.NewRow();
                            // ID is left out so DB1 assigns the key.
                            foreach (DataColumn dc1 in db1TympanogramsInsert.Columns)
                            {
                                //include all columns on foreach loop only if they are not DBNull and existent in db2columns
                                if (db2Tympanograms.Columns.Contains(dc1.ColumnName) && !dr2Row[dc1.ColumnName].ToString().Trim().Equals("") && dc1.ColumnName != "ID")
                                    dr1rowInsert[dc1.ColumnName] = dr2Row[dc1.ColumnName];
                            }
                            //kind of bullet-proofing if the patient were not copied into db1 correctly because of wrong ID
                            if (_patientIDToRecIDMapping.ContainsKey(dr1rowInsert["patientID"]))
                            {
                                //map the referential integrity from db2 patientRecID to db1 patientRecID
                                dr1rowInsert["patientRecID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(_patientIDToRecIDMapping[dr1rowInsert["patientID"]].ToString());
                                // Queued only when the patient is in the patient mapping, with
                                // patientRecID rewritten to the DB1 record ID.
                                newTympanograms.Add(dr1rowInsert);
                            }
                        }
                    }
                    //after validating that those Tympanograms which should get copied have the correct patientRecID through Mapping
                    foreach (DataRow newTympanogram in newTympanograms)
                    {
                        db1TympanogramsInsert.Rows.Add(newTympanogram);
                    }

                    //add all missing Tympanograms to db1
                    adapterInsert.Update(db1TympanogramsInsert);

                    return TympanogramsSynced;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            /// <summary>
            /// Compares a DB2 row, which every caller passes first, with a DB1 row as text.
            /// Patients and operators match on ID, first, middle and last name; audio sessions
            /// match on the six date and time fields. Values are compared after ToString, so DBNull
            /// equals an empty string and the integer 5 equals the text "5". Any objectType not
            /// handled here returns true.
            /// </summary>
            private bool IsIdentical(DataRow dr1, DataRow dr2, string objectType)
            {
                bool isIdentical = true;

                // Each mismatch clears the flag but the checks go on; the outcome is the same as
                // stopping at the first difference.
                if (objectType == "PATIENT" || objectType == "OPERATOR")
                {
                    if (!dr2["ID"].ToString().Equals(dr1["ID"].ToString())) isIdentical = false;
                    if (!dr2["firstname"].ToString().Equals(dr1["firstname"].ToString())) isIdentical = false;
                    if (!dr2["middlename"].ToString().Equals(dr1["middlename"].ToString())) isIdentical = false;
                    if (!dr2["lastname"].ToString().Equals(dr1["lastname"].ToString())) isIdentical = false;
                }
                else if (objectType == "AudioSession")
                {
                    if (!dr2["dateYear"].ToString().Equals(dr1["dateYear"].ToString())) isIdentical = false;
                    if (!dr2["dateMonth"].ToString().Equals(dr1["dateMonth"].ToString())) isIdentical = false;
                    if (!dr2["dateDay"].ToString().Equals(dr1["dateDay"].ToString())) isIdentical = false;
                    if (!dr2["timeHour"].ToString().Equals(dr1["timeHour"].ToString())) isIdentical = false;
                    if (!dr2["timeMinute"].ToString().Equals(dr1["timeMinute"].ToString())) isIdentical = false;
                    if (!dr2["timeSecond"].ToString().Equals(dr1["timeSecond"].ToString())) isIdentical = false;
                }
                else if (objectType == "SISI")
                {
                    if (!dr2["dateYear"].ToString().Equals(dr1["dateYear"].ToString())) isIdentical = false;
                    if (!dr2["dateMonth"].ToString().Equals(dr1["dateMonth"].ToString())) isIdentical = false;
                    if (!dr2["dateDay"].ToString().Equals(dr1["dateDay"].ToString())) isIdentical = false;
                    if (!dr2["timeHour"].ToString().Equals(dr1["timeHour"].ToString())) isIdentical = false;
                    if (!dr2["timeMinute"].ToString().Equals(dr1["timeMinute"].ToString())) isIdentical = false;
                    if (!dr2["timeSecond"].ToString().Equals(dr1["timeSecond"].ToString())) isIdentical = false;
                    // The returned value is the audiogram link: the DB1 row's audiogramID is
                    // compared with the DB1 audiogram ID that the DB2 row's audiogramID maps to.
                    // When the DB2 audiogram has no mapping, the Hashtable indexer yields null and
                    // Equals(null) gives false.
                    string mappedAudiogramID = dr2["audiogramID"].ToString();
                    return mappedAudiogramID.Equals(_audiogramDB2IDToAudiogramDB1IDMapping[dr1["audiogramID"].ToString()]);
                }
                // Patient, operator and audio session checks end here with the combined result.
                return isIdentical;
            }
            /// <summary>
            /// Overwrites the DB2 file with the DB1 file, so after the merge both hold the same
            /// data. A failed copy is shown in a message box and reported as false.
            /// </summary>
            public bool CopyDatabases()
            {
                try
                {
                    System.IO.FileInfo fileInfoDB1 = new System.IO.FileInfo(_db1Path);
                    fileInfoDB1.CopyTo(_db2Path, true);
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                    return false;
                }
            }
            /// <summary>
            /// The four path and connection-string properties are set by FileOk; the Get methods
            /// read the connection strings, while the merge methods and CopyDatabases use the
            /// paths.
            /// </summary>
            public string DB1ConnectionString
            {
                set { _db1ConnectionString = value; }
                get { return _db1ConnectionString; }
            }
            public string DB2ConnectionString
            {
                set { _db2ConnectionString = value; }
                get { return _db2ConnectionString; }
            }
            public string DB1Path
            {
                set { _db1Path = value; }
                get { return _db1Path; }
            }
            public string DB2Path
            {
                set { _db2Path = value; }
                get { return _db2Path; }
            }
            /// <summary>
            /// Read-only views of the snapshots; each returns the table its Get method stored last.
            /// </summary>
            public DataTable DB1SisiTests
            {
                get { return db1SisiTests; }
            }
            public DataTable DB2SisiTests
            {
                get { return db2SisiTests; }
            }
            public DataTable DB1Tympanograms
            {
                get { return db1Tympanograms; }
            }
            public DataTable DB2Tympanograms
            {
                get { return db2Tympanograms; }
            }
            public DataTable DB1Audiograms
            {
                get { return db1Audiograms; }
            }
            public DataTable DB2Audiograms
            {
                get { return db2Audiograms; }
            }
            public DataTable DB1Patients
            {
                get { return db1Patients; }
            }

            public DataTable DB2Patients
            {
                get { return db2Patients; }
            }

            #region Row Updating

            /// <summary>
            /// Called after each row the Access patient adapter writes. For a successful insert it
            /// runs the shared identity command on the connection Update holds open, stores the new
            /// identity in the row's ID column and accepts the row so it becomes Unchanged. Updates
            /// of other kinds and failed rows are left untouched.
            /// </summary>
            private static void HandleRowUpdatedPatient(object sender, OleDbRowUpdatedEventArgs e)
            {
                //get identity of inserted row in 1st access db (if this event was caused by an insert operation).
                if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
                {
                    e.Row["ID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString());

                    // Debug.WriteLine is compiled only into debug builds.
                    Debug.WriteLine(e.Row["ID"]);

                    //make sure that the cached row has all the data available.
                    e.Row.AcceptChanges();
                }
            }

            /// <summary>
            /// Same identity handling as for patients, for rows inserted into Operator.
            /// </summary>
            private static void HandleRowUpdatedOperator(object sender, OleDbRowUpdatedEventArgs e)
            {
                //get identity of inserted row in 1st access db (if this event was caused by an insert operation).
                if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
                {
                    e.Row["ID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString());

                    Debug.WriteLine(e.Row["ID"]);

                    //make sure that the cached row has all the data available.
                    e.Row.AcceptChanges();
                }
            }

            /// <summary>
            /// Same identity handling, for rows inserted into Audiogram.
            /// </summary>
            private static void HandleRowUpdatedAudiogram(object sender, OleDbRowUpdatedEventArgs e)
            {
                //get identity of inserted row in 1st access db (if this event was caused by an insert operation).
                if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
                {
                    e.Row["ID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString());

                    Debug.WriteLine(e.Row["ID"]);

                    //make sure that the cached row has all the data available.
                    e.Row.AcceptChanges();
                }
            }

            /// <summary>
            /// Same identity handling, for rows inserted into Tympanogram.
            /// </summary>
            private static void HandleRowUpdatedTympanogram(object sender, OleDbRowUpdatedEventArgs e)
            {
                //get identity of inserted row in 1st access db (if this event was caused by an insert operation).
                if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
                {
                    e.Row["ID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString());

                    Debug.WriteLine(e.Row["ID"]);

                    //make sure that the cached row has all the data available.
                    e.Row.AcceptChanges();
                }
            }

            /// <summary>
            /// Same identity handling, but the identity goes into recID, the column the SISI
            /// linking step reads.
            /// </summary>
            private static void HandleRowUpdatedSISI(object sender, OleDbRowUpdatedEventArgs e)
            {
                //get identity of inserted row in 1st access db (if this event was caused by an insert operation).
                if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
                {
                    e.Row["recID"] = GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString());

                    Debug.WriteLine(e.Row["recID"]);

                    //make sure that the cached row has all the data available.
                    e.Row.AcceptChanges();
                }
            }
            #endregion Row Updating
        }
    }
}
