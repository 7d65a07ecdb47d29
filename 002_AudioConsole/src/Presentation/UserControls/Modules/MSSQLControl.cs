/*
 * Edits and tests the SQL Server connection settings held by the shared DBManager. CheckConnection
 * builds a driver connection string from the four text boxes and asks DBManager whether it
 * connects. Load, Test Connection and OK all call it and colour the pbStatus box green or red with
 * the result. Only OK persists: on a successful check it writes the boxes into DBManager, flags
 * the parent form when the server name changed, and calls SetupManager to update the database
 * info. Any text edit re-enables OK.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using System.Data.OleDb;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using System.Data.SqlClient;

namespace AudioConsole.Presentation.UserControls.Modules
{
    public class MSSQLControl : UserControl, IMultiLanguage
    {
        #region DECLARATIONS
        private SettingsForm _parent;
        private SaveFileDialog _inputFileDialog;
        private SaveFileDialog _outputFileDialog;
        private GroupBox gbDatabaseLocation;
        private Button btnOK;
        private Button btnTestConnection;
        private TextBox txtPassword;
        private TextBox txtUsername;
        private Label lblPassword;
        private Label lblUsername;
        private Label lblServername;
        private TextBox txtDatasource;
        private DrawLine drawLine1;
        private Label lblConnectionStatus;
        private PictureBox pbStatus;
        private TextBox txtDatabase;
        private Label lblDatabase;
        /// <summary>
        /// Status colours for pbStatus: green after a successful check, red after a failed one.
        /// </summary>
        public Color green_color = Color.FromArgb(0, 255, 0);
        public Color red_color = Color.FromArgb(255, 0, 0);
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region CONSTRUCTOR
        public MSSQLControl(SettingsForm parent)
        {
            _parent = parent;
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Returns false without trying only when server, username and password are all empty, and
        /// the database box is not part of that test. Example: server srv, database d, user u and
        /// password p give Driver={SQL Server};Server=srv;Database=d;Uid=u;PWD=p.
        /// </summary>
        private bool CheckConnection()
        {
            if (this.txtDatasource.Text == "" && this.txtUsername.Text == "" && this.txtPassword.Text == "")
                return false;
            else
            {
                String uid = this.txtUsername.Text, pwd = this.txtPassword.Text;                
                //if username and password were blank then give default value.
                if (this.txtUsername.Text == "" && this.txtPassword.Text == "")
                {
                    uid = "acUser";
                    pwd = "<DEFAULT_DB_PASSWORD>";
                }
                if (DBManager.GetInstance.IsConnected("Driver={SQL Server};Server=" + this.txtDatasource.Text + ";Database=" + this.txtDatabase.Text + ";Uid=" + uid  + ";PWD=" + pwd))
                    return true;
                else return false;
            }
        }

        private void MSSQLControl_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // The boxes are filled only when SQL Server is already the active type, and each
            // assignment raises TextChanged and enables OK.
            if (DBManager.GetInstance.Type == RDBMS.MSSQL)
            {
                this.txtDatasource.Text = DBManager.GetInstance.Datasource;
                this.txtPassword.Text = DBManager.GetInstance.Password;
                this.txtUsername.Text = DBManager.GetInstance.Username;
                this.txtDatabase.Text = DBManager.GetInstance.Database;
                if (CheckConnection())
                    this.pbStatus.BackColor = green_color;
                else this.pbStatus.BackColor = red_color;
                // The check above ran with the stored password. The box is then refilled with
                // the stored password, so that value is what a later check or OK will use.
                this.txtPassword.Text = DBManager.GetInstance.Password;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is written to DBManager unless the check connects, so a failed OK leaves the
            // stored settings unchanged.
            if (CheckConnection())
            {

                // This comparison runs before the write below, which would otherwise make the two
                // values always equal.
                if (DBManager.GetInstance.Datasource != this.txtDatasource.Text)
                {
                    _parent.DBChanged = true;
                    _parent.BtnApplyEnabled = true;
                }

                DBManager.GetInstance.Type = RDBMS.MSSQL;
                DBManager.GetInstance.Datasource = this.txtDatasource.Text;
                DBManager.GetInstance.Password = this.txtPassword.Text;
                DBManager.GetInstance.Username = this.txtUsername.Text;
                DBManager.GetInstance.Database = this.txtDatabase.Text;

                SetupManager.GetInstance.UpdateDatabaseInfo();

                this.pbStatus.BackColor = green_color;
                // All four boxes are wired to TextChanged, so editing any field re-enables OK.
                this.btnOK.Enabled = false;
                _parent.DisplayTrivialDatabaseControl = false;
            }
            else this.pbStatus.BackColor = red_color;         
            // This runs after both success and failure, so the password box always ends up showing
            // the stored password.
            this.txtPassword.Text = DBManager.GetInstance.Password;
          
        }

        /// <summary>
        /// Only colours the status box and stores no settings.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            if (CheckConnection())
                this.pbStatus.BackColor = green_color;
            else this.pbStatus.BackColor = red_color;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = true;
        }

        private String GenerateDummyPassword()
        {
            Random myRand = new Random();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < myRand.Next(6, 15); i++)
                sb.Append(myRand.Next(1, 9).ToString());
            return sb.ToString();

        }

        #region IMultiLanguage Members

        /// <summary>
        /// Called from Load, so the labels show the current language before the fields are filled.
        /// </summary>
        public void SetLanguage()
        {
            this.gbDatabaseLocation.Text = LanguageManager.GetInstance.GetItem(106);
            this.lblConnectionStatus.Text = LanguageManager.GetInstance.GetItem(103);
            this.lblPassword.Text = LanguageManager.GetInstance.GetItem(102);
            this.lblServername.Text = LanguageManager.GetInstance.GetItem(98);
            this.lblUsername.Text = LanguageManager.GetInstance.GetItem(99);
            this.btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            this.btnTestConnection.Text = LanguageManager.GetInstance.GetItem(105);
            this.lblDatabase.Text = LanguageManager.GetInstance.GetItem(684);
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
            this._inputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._outputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbDatabaseLocation = new System.Windows.Forms.GroupBox();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.drawLine1 = new DrawLine();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblServername = new System.Windows.Forms.Label();
            this.txtDatasource = new System.Windows.Forms.TextBox();
            this.gbDatabaseLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDatabaseLocation
            // 
            this.gbDatabaseLocation.Controls.Add(this.txtDatabase);
            this.gbDatabaseLocation.Controls.Add(this.lblDatabase);
            this.gbDatabaseLocation.Controls.Add(this.pbStatus);
            this.gbDatabaseLocation.Controls.Add(this.lblConnectionStatus);
            this.gbDatabaseLocation.Controls.Add(this.drawLine1);
            this.gbDatabaseLocation.Controls.Add(this.btnOK);
            this.gbDatabaseLocation.Controls.Add(this.btnTestConnection);
            this.gbDatabaseLocation.Controls.Add(this.txtPassword);
            this.gbDatabaseLocation.Controls.Add(this.txtUsername);
            this.gbDatabaseLocation.Controls.Add(this.lblPassword);
            this.gbDatabaseLocation.Controls.Add(this.lblUsername);
            this.gbDatabaseLocation.Controls.Add(this.lblServername);
            this.gbDatabaseLocation.Controls.Add(this.txtDatasource);
            this.gbDatabaseLocation.Location = new System.Drawing.Point(3, 0);
            this.gbDatabaseLocation.Name = "gbDatabaseLocation";
            this.gbDatabaseLocation.Size = new System.Drawing.Size(555, 230);
            this.gbDatabaseLocation.TabIndex = 6;
            this.gbDatabaseLocation.TabStop = false;
            this.gbDatabaseLocation.Text = "Microsoft SQL Server";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(230, 55);
            this.txtDatabase.MaxLength = 255;
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(183, 20);
            this.txtDatabase.TabIndex = 24;
            this.txtDatabase.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(53, 58);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(56, 13);
            this.lblDatabase.TabIndex = 23;
            this.lblDatabase.Text = "Database:";
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(155, 170);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(16, 17);
            this.pbStatus.TabIndex = 22;
            this.pbStatus.TabStop = false;
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.Location = new System.Drawing.Point(52, 173);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(97, 13);
            this.lblConnectionStatus.TabIndex = 21;
            this.lblConnectionStatus.Text = "Connection Status:";
            // 
            // drawLine1
            // 
            this.drawLine1.LineColor = System.Drawing.SystemColors.ControlText;
            this.drawLine1.Location = new System.Drawing.Point(38, 148);
            this.drawLine1.Name = "drawLine1";
            this.drawLine1.Size = new System.Drawing.Size(407, 3);
            this.drawLine1.TabIndex = 20;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(358, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 60;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(257, 168);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(95, 23);
            this.btnTestConnection.TabIndex = 50;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(230, 115);
            this.txtPassword.MaxLength = 255;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(183, 20);
            this.txtPassword.TabIndex = 40;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(230, 89);
            this.txtUsername.MaxLength = 255;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(183, 20);
            this.txtUsername.TabIndex = 30;
            this.txtUsername.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(53, 118);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "Password:";
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(53, 92);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(58, 13);
            this.lblUsername.TabIndex = 14;
            this.lblUsername.Text = "Username:";
            // 
            // lblServername
            // 
            this.lblServername.AutoSize = true;
            this.lblServername.Location = new System.Drawing.Point(53, 32);
            this.lblServername.Name = "lblServername";
            this.lblServername.Size = new System.Drawing.Size(67, 13);
            this.lblServername.TabIndex = 13;
            this.lblServername.Text = "Servername:";
            // 
            // txtDatasource
            // 
            this.txtDatasource.Location = new System.Drawing.Point(230, 29);
            this.txtDatasource.MaxLength = 255;
            this.txtDatasource.Name = "txtDatasource";
            this.txtDatasource.Size = new System.Drawing.Size(183, 20);
            this.txtDatasource.TabIndex = 11;
            this.txtDatasource.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // MSSQLControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDatabaseLocation);
            this.Name = "MSSQLControl";
            this.Size = new System.Drawing.Size(563, 236);
            this.Load += new System.EventHandler(this.MSSQLControl_Load);
            this.gbDatabaseLocation.ResumeLayout(false);
            this.gbDatabaseLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
