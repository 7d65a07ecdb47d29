/*
 * Lets the user point the application at an Access .mdb file and commits that choice to the shared
 * DBManager settings. On load it shows the current data source only when Access is already the
 * active type. Browsing opens a file dialog, and the chosen file is accepted only if it reports a
 * database version of at least 300. Any edit to the path re-enables OK. OK writes the Access
 * settings, flags the parent form when the path changed, and pushes the update through
 * SetupManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls.Modules
{
    public class MSAccessControl : UserControl, IMultiLanguage
    {
        #region DECLARATIONS
        /// <summary>
        /// Parent settings form, told through DBChanged and BtnApplyEnabled when the data source
        /// changes.
        /// </summary>
        private SettingsForm _parent;
        private GroupBox gbMSAccess;
        private TextBox txtDatabaseLocation;
        private Button btnBrowse;
        private Label lblDatabaseLocation;
        private Button btnOK;
        private OpenFileDialog _fdBrowse;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region CONSTRUCTOR
        public MSAccessControl(SettingsForm parent)
        {
            _parent = parent;
            InitializeComponent();
        }
        #endregion

        private void MSAccessControl_Load(object sender, EventArgs e)
        {
            SetLanguage();

            // Assigning the text raises TextChanged, which enables OK.
            if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                this.txtDatabaseLocation.Text = DBManager.GetInstance.Datasource;

            this.btnBrowse.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.browseFolder.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This comparison must run before the assignment below, because afterwards the two
            // values would always match and the parent would never be flagged.
            if (DBManager.GetInstance.Datasource != this.txtDatabaseLocation.Text)
            {
                _parent.DBChanged = true;
                _parent.BtnApplyEnabled = true;
            }

            DBManager.GetInstance.Type = RDBMS.ACCESS;
            DBManager.GetInstance.Datasource = this.txtDatabaseLocation.Text;
            // Access takes no credentials here, so any left over from a server configuration are
            // cleared, and the database name is a fixed value.
            DBManager.GetInstance.Username = "";
            DBManager.GetInstance.Password = "";
            DBManager.GetInstance.Database = "ACDB";

            SetupManager.GetInstance.UpdateDatabaseInfo();

            this.btnOK.Enabled = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            this._fdBrowse.ShowDialog();
        }

        /// <summary>
        /// e.Cancel is never set, so the dialog closes in both branches. A file reporting version
        /// 299 is rejected with a warning and the text box keeps its old path, while 300 or higher
        /// is copied in.
        /// </summary>
        private void _fdBrowse_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int version = DBManager.GetInstance.GetDatabaseVersion(this._fdBrowse.FileName);
            if (version < 300)
            {
                FlexibleMessageBox msgBox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                msgBox.HeaderText = LanguageManager.GetInstance.GetItem(97);
                msgBox.MessageText = LanguageManager.GetInstance.GetItem(96);
                msgBox.Icon = FlexibleMessageBoxIcon.Warning;
                msgBox.ShowDialog();
                return;
            }
            else this.txtDatabaseLocation.Text = this._fdBrowse.FileName;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = true;
        }

        #region IMultiLanguage Members

        public void SetLanguage()
        {
            this.gbMSAccess.Text = LanguageManager.GetInstance.GetItem(107);
            this.lblDatabaseLocation.Text = LanguageManager.GetInstance.GetItem(95);
            this.btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            // Filter strings take the form description|pattern, so only .mdb files are listed.
            this._fdBrowse.Filter = LanguageManager.GetInstance.GetItem(252) + " | *.mdb";

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbMSAccess = new System.Windows.Forms.GroupBox();
            this.txtDatabaseLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblDatabaseLocation = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this._fdBrowse = new System.Windows.Forms.OpenFileDialog();
            this.gbMSAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMSAccess
            // 
            this.gbMSAccess.Controls.Add(this.txtDatabaseLocation);
            this.gbMSAccess.Controls.Add(this.btnBrowse);
            this.gbMSAccess.Controls.Add(this.lblDatabaseLocation);
            this.gbMSAccess.Location = new System.Drawing.Point(3, 0);
            this.gbMSAccess.Name = "gbMSAccess";
            this.gbMSAccess.Size = new System.Drawing.Size(554, 96);
            this.gbMSAccess.TabIndex = 7;
            this.gbMSAccess.TabStop = false;
            this.gbMSAccess.Text = "Database Location";
            // 
            // txtDatabaseLocation
            // 
            this.txtDatabaseLocation.Location = new System.Drawing.Point(141, 28);
            this.txtDatabaseLocation.Name = "txtDatabaseLocation";
            this.txtDatabaseLocation.Size = new System.Drawing.Size(358, 20);
            this.txtDatabaseLocation.TabIndex = 11;
            this.txtDatabaseLocation.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.Image = Properties.Resources.browseFolder;
            this.btnBrowse.Location = new System.Drawing.Point(507, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(34, 23);
            this.btnBrowse.TabIndex = 10;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblDatabaseLocation
            // 
            this.lblDatabaseLocation.AutoSize = true;
            this.lblDatabaseLocation.Location = new System.Drawing.Point(12, 31);
            this.lblDatabaseLocation.Name = "lblDatabaseLocation";
            this.lblDatabaseLocation.Size = new System.Drawing.Size(100, 13);
            this.lblDatabaseLocation.TabIndex = 7;
            this.lblDatabaseLocation.Text = "Database Location:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(469, 102);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _fdBrowse
            // 
            this._fdBrowse.FileName = "";
            this._fdBrowse.FileOk += new System.ComponentModel.CancelEventHandler(this._fdBrowse_FileOk);
            // 
            // MSAccessControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbMSAccess);
            this.Name = "MSAccessControl";
            this.Size = new System.Drawing.Size(560, 130);
            this.Load += new System.EventHandler(this.MSAccessControl_Load);
            this.gbMSAccess.ResumeLayout(false);
            this.gbMSAccess.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
