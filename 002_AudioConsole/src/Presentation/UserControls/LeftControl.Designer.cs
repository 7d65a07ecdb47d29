using System.Windows.Forms;
using AudioConsole.Presentation.UserControls.ExpandableDataGridView;

namespace AudioConsole.Presentation.UserControls
{
    partial class LeftControl
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox gbPatient;
        private Label lblName;
        private Label lblNameValue;
        private Label lblID;
        private Label lblIDValue;
        private Label lblBirthDate;
        private Label lblBirthDateValue;
        private Label lblAge;
        private Label lblAgeValue;
        private Label lblInterface;
        private FlowLayoutPanel pnlButtons;
        private Button btnPatientDatabase;
        private Button btnNewAudioSession;
        private Button btnNewImpedanceSession;
        private Button btnSave;
        private TreeGridView tgvMeasures;
        private TreeGridColumn colType;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colMeasureType;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colDateTimeSort;
        private ImageList ilMeasurements;
        private InstrumentManagerControl _instrumentManagerControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbPatient = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblIDValue = new System.Windows.Forms.Label();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.lblBirthDateValue = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblAgeValue = new System.Windows.Forms.Label();
            this.lblInterface = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPatientDatabase = new System.Windows.Forms.Button();
            this.btnNewAudioSession = new System.Windows.Forms.Button();
            this.btnNewImpedanceSession = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tgvMeasures = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridView();
            this.colType = new AudioConsole.Presentation.UserControls.ExpandableDataGridView.TreeGridColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasureType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTimeSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ilMeasurements = new System.Windows.Forms.ImageList(this.components);
            this._instrumentManagerControl = AudioConsole.Presentation.UserControls.InstrumentManagerControl.GetInstance;
            this.gbPatient.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgvMeasures)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPatient
            // 
            this.gbPatient.Controls.Add(this.lblName);
            this.gbPatient.Controls.Add(this.lblNameValue);
            this.gbPatient.Controls.Add(this.lblID);
            this.gbPatient.Controls.Add(this.lblIDValue);
            this.gbPatient.Controls.Add(this.lblBirthDate);
            this.gbPatient.Controls.Add(this.lblBirthDateValue);
            this.gbPatient.Controls.Add(this.lblAge);
            this.gbPatient.Controls.Add(this.lblAgeValue);
            this.gbPatient.Controls.Add(this.lblInterface);
            this.gbPatient.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPatient.Name = "gbPatient";
            this.gbPatient.Size = new System.Drawing.Size(209, 120);
            this.gbPatient.TabIndex = 0;
            this.gbPatient.TabStop = false;
            this.gbPatient.Text = "Patient";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 18);
            this.lblName.Name = "lblName";
            this.lblName.Text = "";
            // 
            // lblNameValue
            // 
            this.lblNameValue.AutoEllipsis = true;
            this.lblNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblNameValue.Location = new System.Drawing.Point(6, 18);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(197, 18);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(6, 40);
            this.lblID.Name = "lblID";
            this.lblID.Text = "ID:";
            // 
            // lblIDValue
            // 
            this.lblIDValue.AutoEllipsis = true;
            this.lblIDValue.Location = new System.Drawing.Point(80, 40);
            this.lblIDValue.Name = "lblIDValue";
            this.lblIDValue.Size = new System.Drawing.Size(123, 16);
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = true;
            this.lblBirthDate.Location = new System.Drawing.Point(6, 58);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Text = "Birth date:";
            // 
            // lblBirthDateValue
            // 
            this.lblBirthDateValue.Location = new System.Drawing.Point(80, 58);
            this.lblBirthDateValue.Name = "lblBirthDateValue";
            this.lblBirthDateValue.Size = new System.Drawing.Size(123, 16);
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(6, 76);
            this.lblAge.Name = "lblAge";
            this.lblAge.Text = "Age:";
            // 
            // lblAgeValue
            // 
            this.lblAgeValue.Location = new System.Drawing.Point(80, 76);
            this.lblAgeValue.Name = "lblAgeValue";
            this.lblAgeValue.Size = new System.Drawing.Size(123, 16);
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.Location = new System.Drawing.Point(6, 96);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnPatientDatabase);
            this.pnlButtons.Controls.Add(this.btnNewAudioSession);
            this.pnlButtons.Controls.Add(this.btnNewImpedanceSession);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 1;
            // 
            // btnPatientDatabase
            // 
            this.btnPatientDatabase.Name = "btnPatientDatabase";
            this.btnPatientDatabase.Size = new System.Drawing.Size(200, 30);
            this.btnPatientDatabase.TabIndex = 0;
            this.btnPatientDatabase.Text = "Patient database";
            this.btnPatientDatabase.Click += new System.EventHandler(this.btnPatientDatabase_Click);
            // 
            // btnNewAudioSession
            // 
            this.btnNewAudioSession.Name = "btnNewAudioSession";
            this.btnNewAudioSession.Size = new System.Drawing.Size(200, 30);
            this.btnNewAudioSession.TabIndex = 1;
            this.btnNewAudioSession.Text = "New audiogram";
            this.btnNewAudioSession.Click += new System.EventHandler(this.btnNewAudioSession_Click);
            // 
            // btnNewImpedanceSession
            // 
            this.btnNewImpedanceSession.Name = "btnNewImpedanceSession";
            this.btnNewImpedanceSession.Size = new System.Drawing.Size(200, 30);
            this.btnNewImpedanceSession.TabIndex = 2;
            this.btnNewImpedanceSession.Text = "New tympanogram";
            this.btnNewImpedanceSession.Click += new System.EventHandler(this.btnNewImpedanceSession_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tgvMeasures
            // 
            this.tgvMeasures.AllowUserToAddRows = false;
            this.tgvMeasures.AllowUserToDeleteRows = false;
            this.tgvMeasures.AllowUserToResizeRows = false;
            this.tgvMeasures.BackgroundColor = System.Drawing.Color.White;
            this.tgvMeasures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colDate,
            this.colMeasureType,
            this.colID,
            this.colDateTimeSort});
            this.tgvMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgvMeasures.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tgvMeasures.GridColor = System.Drawing.Color.White;
            this.tgvMeasures.ImageList = null;
            this.tgvMeasures.MultiSelect = false;
            this.tgvMeasures.Name = "tgvMeasures";
            this.tgvMeasures.ReadOnly = true;
            this.tgvMeasures.RowHeadersVisible = false;
            this.tgvMeasures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgvMeasures.ShowLines = false;
            this.tgvMeasures.TabIndex = 2;
            this.tgvMeasures.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgvMeasures_CellClick);
            // 
            // colType
            // 
            this.colType.DefaultNodeImage = null;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 60;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMeasureType
            // 
            this.colMeasureType.HeaderText = "MeasureType";
            this.colMeasureType.Name = "colMeasureType";
            this.colMeasureType.Visible = false;
            // 
            // colID
            // 
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = false;
            // 
            // colDateTimeSort
            // 
            this.colDateTimeSort.HeaderText = "DateTimeSort";
            this.colDateTimeSort.Name = "colDateTimeSort";
            this.colDateTimeSort.Visible = false;
            // 
            // ilMeasurements
            // 
            this.ilMeasurements.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilMeasurements.ImageSize = new System.Drawing.Size(25, 20);
            // 
            // _instrumentManagerControl
            // 
            this._instrumentManagerControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // LeftControl
            // 
            this.Controls.Add(this.tgvMeasures);
            this.Controls.Add(this._instrumentManagerControl);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gbPatient);
            this.Name = "LeftControl";
            this.Size = new System.Drawing.Size(209, 690);
            this.Load += new System.EventHandler(this.LeftControl_Load);
            this.gbPatient.ResumeLayout(false);
            this.gbPatient.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgvMeasures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
