/*
 * Lets the user choose which patient fields appear in the parent patient database grid, and edit
 * custom fields, the latest-measurement column and advanced search filters. The constructor builds
 * the controls and then copies the current flags from the SetupManager singleton into them. The
 * Load handler applies translated text and prepares the custom fields control. OK writes every
 * value back to SetupManager, saves and reloads the setup, and refreshes the parent grid. Cancel
 * closes without writing anything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms {
    /// <summary>
    /// Implements IMultiLanguage through SetLanguage, which replaces the English default text set
    /// by the designer.
    /// </summary>
    public class PatientDatabaseSetup : Form, IMultiLanguage{
        #region Properties
        /// <summary>
        /// The form whose grid is refreshed after saving. UpdateValues calls it directly, so it
        /// must not be null.
        /// </summary>
        private PatientDatabaseForm _parent;
        #endregion

        #region Controls
        private GroupBox gbName;
        private Label lblLastName;
        private Label lblMiddleName;
        private Label lblFirstName;
        private Label lblTitle;
        private GroupBox gbAddress;
        private Label lblCountry;
        private Label lblCity;
        private Label lblPostalCode;
        private Label lblStreet;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbRelations;
        private Label lblFirmSchool;
        private Label lblDepartment;
        private GroupBox gbYearOfBirthSex;
        private GroupBox gbNote;
        private GroupBox gbContactInfo;
        private Label lblPhone;
        private Label lblEmail;
        private Label lblSex;
        private Label lblDOB;
        private Label label1;
        private CheckBox title;
        private CheckBox lastName;
        private CheckBox middleName;
        private CheckBox firstName;
        private CheckBox department;
        private CheckBox phone;
        private CheckBox email;
        private CheckBox country;
        private CheckBox city;
        private CheckBox postalCode;
        private CheckBox street;
        private CheckBox firmSchool;
        private CheckBox notes;
        private CheckBox sex;
        private CheckBox birthDate;
        private Label lblID;
        private CheckBox ID;
        private GroupBox gbCustomInfo;

        private Label lblDisplayLatest;
        private ComboBox cmbDisplayLatest;
        private CheckBox chkDisplayLatest;

        private CheckBox cbEnableAdvancedSearchFilters;
        private Label lblEnableAdvancedSearchFilters;

        private CustomFieldsControl _customFieldsControl;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because SetCheckBoxes sets state on controls that
        /// only exist after it.
        /// </summary>
        public PatientDatabaseSetup(PatientDatabaseForm parent){
            _parent = parent;
            InitializeComponent();
            SetCheckBoxes();
        }

        /**
         * Set Check Boxes with user preferences
         */
        private void SetCheckBoxes() {
            // The table is keyed by exact strings with mixed casing, such as "birthDate" next to
            // "firstname". The same keys are used again in UpdateValues. If a key is missing, the
            // as-cast yields null and reading Enabled throws inside the constructor.
            Hashtable fields = SetupManager.GetInstance.PatientDatabaseFields;

            // ID is always shown and cannot be unchecked. UpdateValues never writes it back.
            ID.Checked = true;
            ID.Enabled = false;

            sex.Checked = (fields["sex"] as PatientDatabaseField).Enabled;
            birthDate.Checked = (fields["birthDate"] as PatientDatabaseField).Enabled;
            title.Checked = (fields["title"] as PatientDatabaseField).Enabled;
            firstName.Checked = (fields["firstname"] as PatientDatabaseField).Enabled;
            middleName.Checked = (fields["middlename"] as PatientDatabaseField).Enabled;
            lastName.Checked = (fields["lastname"] as PatientDatabaseField).Enabled;
            street.Checked = (fields["street"] as PatientDatabaseField).Enabled;
            postalCode.Checked = (fields["postalcode"] as PatientDatabaseField).Enabled;
            city.Checked = (fields["city"] as PatientDatabaseField).Enabled;
            country.Checked = (fields["country"] as PatientDatabaseField).Enabled;
            phone.Checked = (fields["phone"] as PatientDatabaseField).Enabled;
            email.Checked = (fields["email"] as PatientDatabaseField).Enabled;
            firmSchool.Checked = (fields["firmSchool"] as PatientDatabaseField).Enabled;
            department.Checked = (fields["department"] as PatientDatabaseField).Enabled;
            notes.Checked = (fields["notes"] as PatientDatabaseField).Enabled;

            chkDisplayLatest.Checked = SetupManager.GetInstance.AdvancedSettings.DisplayMeasurementDataInPatientDatabase;
            // The combo is usable only while the checkbox is ticked.
            // chkDisplayLatest_CheckedChanged keeps this in step afterwards.
            cmbDisplayLatest.Enabled = SetupManager.GetInstance.AdvancedSettings.DisplayMeasurementDataInPatientDatabase;

            // The insertion order fixes the mapping: index 0 is audiogram and index 1 is
            // tympanogram. UpdateValues relies on that mapping when it turns the selection back
            // into a string.
            cmbDisplayLatest.Items.Add(LanguageManager.GetInstance.GetItem(228)); //Audiogram
            cmbDisplayLatest.Items.Add(LanguageManager.GetInstance.GetItem(229)); //Tympanogram

            // The comparison trims and ignores case, so " audiogram" selects index 0. Any other
            // value, such as "TYMPANOGRAM" or an empty string, selects index 1.
            if (SetupManager.GetInstance.AdvancedSettings.TestType.ToUpperInvariant().Trim() == "AUDIOGRAM")
                cmbDisplayLatest.SelectedIndex = 0;
            else
                cmbDisplayLatest.SelectedIndex = 1;

            cbEnableAdvancedSearchFilters.Checked = SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters;
        }

        /**
        * Write values
        */
        private void UpdateValues() {
            // If any step throws, the exception text is shown and the form stays open, because
            // Close is the last statement in the try block.
            try {
                Hashtable fields = SetupManager.GetInstance.PatientDatabaseFields;

                (fields["sex"] as PatientDatabaseField).Enabled = sex.Checked;
                (fields["birthDate"] as PatientDatabaseField).Enabled = birthDate.Checked;
                (fields["title"] as PatientDatabaseField).Enabled = title.Checked;
                (fields["firstname"] as PatientDatabaseField).Enabled = firstName.Checked;
                (fields["middlename"] as PatientDatabaseField).Enabled = middleName.Checked;
                (fields["lastname"] as PatientDatabaseField).Enabled = lastName.Checked;
                (fields["street"] as PatientDatabaseField).Enabled = street.Checked;
                (fields["postalcode"] as PatientDatabaseField).Enabled = postalCode.Checked;
                (fields["city"] as PatientDatabaseField).Enabled = city.Checked;
                (fields["country"] as PatientDatabaseField).Enabled = country.Checked;
                (fields["phone"] as PatientDatabaseField).Enabled = phone.Checked;
                (fields["email"] as PatientDatabaseField).Enabled = email.Checked;
                (fields["firmSchool"] as PatientDatabaseField).Enabled = firmSchool.Checked;
                (fields["department"] as PatientDatabaseField).Enabled = department.Checked;
                (fields["notes"] as PatientDatabaseField).Enabled = notes.Checked;

                // The built-in field flags are persisted first. Then the custom field list is read
                // from the editable control and persisted.
                SetupManager.GetInstance.UpdatePatientDatabaseFields();
                SetupManager.GetInstance.CustomFields = _customFieldsControl.GetCustomFields();
                SetupManager.GetInstance.UpdateCustomFields();

                if (SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters != cbEnableAdvancedSearchFilters.Checked) {
                    //update data grid view
                    _parent.SetDataSource();
                }
                SetupManager.GetInstance.AdvancedSettings.EnableAdvancedSearchFilters = cbEnableAdvancedSearchFilters.Checked;
                SetupManager.GetInstance.AdvancedSettings.DisplayMeasurementDataInPatientDatabase = chkDisplayLatest.Checked;
                // Maps the selected index back to a string. Index 0 stores "AUDIOGRAM", and any
                // other index, including -1 for no selection, stores "TYMPANOGRAM".
                SetupManager.GetInstance.AdvancedSettings.TestType = cmbDisplayLatest.SelectedIndex == 0 ? "AUDIOGRAM" : "TYMPANOGRAM";
                SetupManager.GetInstance.UpdateAdvancedSettings();
                // This runs after every section has been updated, so the saved file contains all
                // the new values together.
                SetupManager.GetInstance.SaveConfigFile();

                // trigger update on parent user control
                SetupManager.GetInstance.LoadSetup();
                // After the setup is reloaded, the parent rebinds its data source, reloads the
                // rows and then lays out the grid, in that order.
                _parent.SetDataSource();
                _parent.LoadGridData();
                _parent.LayoutGrid();

                Close();
            } catch (Exception e) {
                MessageBox.Show(e.ToString());
            }
        }

        /**
         * Set events
         */
        private void btnOK_Click(object sender, EventArgs e) {
            // The form closes only if UpdateValues finishes without an exception.
            UpdateValues();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Closes without calling UpdateValues, so the checkbox and combo changes are not
            // stored.
            Close();
        }

        /// <summary>
        /// Applies the translated text first. Then the custom fields control is switched from the
        /// designer's READONLY mode to DBSETUP with adding allowed, and it receives the current
        /// custom fields. Initialize is called last, after all these properties are set.
        /// </summary>
        private void PatientDatabaseSetup_Load(object sender, EventArgs e) {
            SetLanguage();

            _customFieldsControl.Mode = CustomFieldControlRunModes.DBSETUP;
            _customFieldsControl.AllowUserToAddMoreFields = true;
            _customFieldsControl.Padding = new Padding(5);
            _customFieldsControl.SetCustomFields(SetupManager.GetInstance.CustomFields);
            _customFieldsControl.Initialize();
        }

        private void chkDisplayLatest_CheckedChanged(object sender, EventArgs e) {
            // Unticking keeps the current combo selection but disables the combo. The selection is
            // still saved on OK.
            cmbDisplayLatest.Enabled = chkDisplayLatest.Checked;
        }

        private void lblDisplayLatest_Click(object sender, EventArgs e) {
            // The label works as a clickable caption. Toggling the checkbox raises CheckedChanged,
            // so the combo's enabled state follows.
            chkDisplayLatest.Checked = !chkDisplayLatest.Checked;
        }

        private void lblEnableAdvancedSearchFilters_Click(object sender, EventArgs e) {
            // Lets a click on the caption toggle the neighbouring checkbox.
            cbEnableAdvancedSearchFilters.Checked = !cbEnableAdvancedSearchFilters.Checked;
        }

        public void SetLanguage() {
            // Field labels get a colon added after the translated text. Group box titles, buttons
            // and the two option labels are used as returned.
            lblDepartment.Text = LanguageManager.GetInstance.GetItem(35) + ":";
            lblCity.Text = LanguageManager.GetInstance.GetItem(29) + ":";
            lblCountry.Text = LanguageManager.GetInstance.GetItem(30) + ":";
            lblDOB.Text = LanguageManager.GetInstance.GetItem(22) + ":";
            lblEmail.Text = LanguageManager.GetInstance.GetItem(32) + ":";
            lblFirmSchool.Text = LanguageManager.GetInstance.GetItem(34) + ":";
            lblFirstName.Text = LanguageManager.GetInstance.GetItem(24) + ":";
            lblID.Text = LanguageManager.GetInstance.GetItem(20) + ":";
            lblMiddleName.Text = LanguageManager.GetInstance.GetItem(25) + ":";
            lblLastName.Text = LanguageManager.GetInstance.GetItem(26) + ":";
            lblPhone.Text = LanguageManager.GetInstance.GetItem(31) + ":";
            lblPostalCode.Text = LanguageManager.GetInstance.GetItem(28) + ":";
            lblSex.Text = LanguageManager.GetInstance.GetItem(21) + ":";
            lblStreet.Text = LanguageManager.GetInstance.GetItem(27) + ":";
            lblTitle.Text = LanguageManager.GetInstance.GetItem(23) + ":";

            lblDisplayLatest.Text = LanguageManager.GetInstance.GetItem(662); //Display Latest
            lblEnableAdvancedSearchFilters.Text = LanguageManager.GetInstance.GetItem(665); //Enable Advanced Search Filters

            gbAddress.Text = LanguageManager.GetInstance.GetItem(39);
            gbContactInfo.Text = LanguageManager.GetInstance.GetItem(40);
            gbCustomInfo.Text = LanguageManager.GetInstance.GetItem(41);
            gbName.Text = LanguageManager.GetInstance.GetItem(42);
            gbNote.Text = LanguageManager.GetInstance.GetItem(43);
            gbYearOfBirthSex.Text = LanguageManager.GetInstance.GetItem(45);
            gbRelations.Text = LanguageManager.GetInstance.GetItem(44);

            btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            btnCancel.Text = LanguageManager.GetInstance.GetItem(367);

            this.Text = LanguageManager.GetInstance.GetItem(70);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components, which are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only when called from Dispose rather than from a
        /// finalizer. The base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the layout and wires the Click, CheckedChanged and Load handlers. Layout is
        /// suspended on each group box while children are added and resumed at the end. The
        /// READONLY mode set here for the custom fields control is replaced in the Load handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientDatabaseSetup));
            this.gbName = new System.Windows.Forms.GroupBox();
            this.lastName = new System.Windows.Forms.CheckBox();
            this.middleName = new System.Windows.Forms.CheckBox();
            this.firstName = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.CheckBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.country = new System.Windows.Forms.CheckBox();
            this.city = new System.Windows.Forms.CheckBox();
            this.postalCode = new System.Windows.Forms.CheckBox();
            this.street = new System.Windows.Forms.CheckBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.lblStreet = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRelations = new System.Windows.Forms.GroupBox();
            this.firmSchool = new System.Windows.Forms.CheckBox();
            this.department = new System.Windows.Forms.CheckBox();
            this.lblFirmSchool = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.gbYearOfBirthSex = new System.Windows.Forms.GroupBox();
            this.lblID = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.CheckBox();
            this.sex = new System.Windows.Forms.CheckBox();
            this.birthDate = new System.Windows.Forms.CheckBox();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.notes = new System.Windows.Forms.CheckBox();
            this.gbContactInfo = new System.Windows.Forms.GroupBox();
            this.phone = new System.Windows.Forms.CheckBox();
            this.email = new System.Windows.Forms.CheckBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.gbCustomInfo = new System.Windows.Forms.GroupBox();
            this._customFieldsControl = new AudioConsole.Presentation.UserControls.CustomFieldsControl();
            this.lblDisplayLatest = new System.Windows.Forms.Label();
            this.cmbDisplayLatest = new System.Windows.Forms.ComboBox();
            this.chkDisplayLatest = new System.Windows.Forms.CheckBox();
            this.cbEnableAdvancedSearchFilters = new System.Windows.Forms.CheckBox();
            this.lblEnableAdvancedSearchFilters = new System.Windows.Forms.Label();
            this.gbName.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.gbRelations.SuspendLayout();
            this.gbYearOfBirthSex.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.gbContactInfo.SuspendLayout();
            this.gbCustomInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.lastName);
            this.gbName.Controls.Add(this.middleName);
            this.gbName.Controls.Add(this.firstName);
            this.gbName.Controls.Add(this.label1);
            this.gbName.Controls.Add(this.title);
            this.gbName.Controls.Add(this.lblLastName);
            this.gbName.Controls.Add(this.lblMiddleName);
            this.gbName.Controls.Add(this.lblFirstName);
            this.gbName.Controls.Add(this.lblTitle);
            this.gbName.Location = new System.Drawing.Point(1, 65);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(272, 121);
            this.gbName.TabIndex = 2;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            // 
            // lastName
            // 
            this.lastName.AutoSize = true;
            this.lastName.Location = new System.Drawing.Point(149, 97);
            this.lastName.Name = "lastName";
            this.lastName.Size = new System.Drawing.Size(15, 14);
            this.lastName.TabIndex = 13;
            this.lastName.UseVisualStyleBackColor = true;
            // 
            // middleName
            // 
            this.middleName.AutoSize = true;
            this.middleName.Location = new System.Drawing.Point(149, 73);
            this.middleName.Name = "middleName";
            this.middleName.Size = new System.Drawing.Size(15, 14);
            this.middleName.TabIndex = 12;
            this.middleName.UseVisualStyleBackColor = true;
            // 
            // firstName
            // 
            this.firstName.AutoSize = true;
            this.firstName.Location = new System.Drawing.Point(149, 48);
            this.firstName.Name = "firstName";
            this.firstName.Size = new System.Drawing.Size(15, 14);
            this.firstName.TabIndex = 11;
            this.firstName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(166, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 10;
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(149, 24);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(15, 14);
            this.title.TabIndex = 9;
            this.title.UseVisualStyleBackColor = true;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(7, 97);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(61, 13);
            this.lblLastName.TabIndex = 8;
            this.lblLastName.Text = "Last Name:";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = true;
            this.lblMiddleName.Location = new System.Drawing.Point(7, 73);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(72, 13);
            this.lblMiddleName.TabIndex = 6;
            this.lblMiddleName.Text = "Middle Name:";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(7, 48);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(60, 13);
            this.lblFirstName.TabIndex = 4;
            this.lblFirstName.Text = "First Name:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(7, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Title:";
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.country);
            this.gbAddress.Controls.Add(this.city);
            this.gbAddress.Controls.Add(this.postalCode);
            this.gbAddress.Controls.Add(this.street);
            this.gbAddress.Controls.Add(this.lblCountry);
            this.gbAddress.Controls.Add(this.lblCity);
            this.gbAddress.Controls.Add(this.lblPostalCode);
            this.gbAddress.Controls.Add(this.lblStreet);
            this.gbAddress.Location = new System.Drawing.Point(276, 65);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(272, 121);
            this.gbAddress.TabIndex = 3;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            // 
            // country
            // 
            this.country.AutoSize = true;
            this.country.Location = new System.Drawing.Point(166, 96);
            this.country.Name = "country";
            this.country.Size = new System.Drawing.Size(15, 14);
            this.country.TabIndex = 17;
            this.country.UseVisualStyleBackColor = true;
            // 
            // city
            // 
            this.city.AutoSize = true;
            this.city.Location = new System.Drawing.Point(166, 72);
            this.city.Name = "city";
            this.city.Size = new System.Drawing.Size(15, 14);
            this.city.TabIndex = 16;
            this.city.UseVisualStyleBackColor = true;
            // 
            // postalCode
            // 
            this.postalCode.AutoSize = true;
            this.postalCode.Location = new System.Drawing.Point(166, 47);
            this.postalCode.Name = "postalCode";
            this.postalCode.Size = new System.Drawing.Size(15, 14);
            this.postalCode.TabIndex = 15;
            this.postalCode.UseVisualStyleBackColor = true;
            // 
            // street
            // 
            this.street.AutoSize = true;
            this.street.Location = new System.Drawing.Point(166, 22);
            this.street.Name = "street";
            this.street.Size = new System.Drawing.Size(15, 14);
            this.street.TabIndex = 14;
            this.street.UseVisualStyleBackColor = true;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(6, 96);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(46, 13);
            this.lblCountry.TabIndex = 10;
            this.lblCountry.Text = "Country:";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(6, 72);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(27, 13);
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "City:";
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.AutoSize = true;
            this.lblPostalCode.Location = new System.Drawing.Point(6, 48);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(67, 13);
            this.lblPostalCode.TabIndex = 6;
            this.lblPostalCode.Text = "Postal Code:";
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(6, 24);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(38, 13);
            this.lblStreet.TabIndex = 4;
            this.lblStreet.Text = "Street:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(463, 401);
            this.btnOK.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(382, 401);
            this.btnCancel.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRelations
            // 
            this.gbRelations.Controls.Add(this.firmSchool);
            this.gbRelations.Controls.Add(this.department);
            this.gbRelations.Controls.Add(this.lblFirmSchool);
            this.gbRelations.Controls.Add(this.lblDepartment);
            this.gbRelations.Location = new System.Drawing.Point(276, 186);
            this.gbRelations.Name = "gbRelations";
            this.gbRelations.Size = new System.Drawing.Size(272, 74);
            this.gbRelations.TabIndex = 8;
            this.gbRelations.TabStop = false;
            this.gbRelations.Text = "Relations";
            // 
            // firmSchool
            // 
            this.firmSchool.AutoSize = true;
            this.firmSchool.Location = new System.Drawing.Point(167, 44);
            this.firmSchool.Name = "firmSchool";
            this.firmSchool.Size = new System.Drawing.Size(15, 14);
            this.firmSchool.TabIndex = 15;
            this.firmSchool.UseVisualStyleBackColor = true;
            // 
            // department
            // 
            this.department.AutoSize = true;
            this.department.Location = new System.Drawing.Point(167, 21);
            this.department.Name = "department";
            this.department.Size = new System.Drawing.Size(15, 14);
            this.department.TabIndex = 14;
            this.department.UseVisualStyleBackColor = true;
            // 
            // lblFirmSchool
            // 
            this.lblFirmSchool.AutoSize = true;
            this.lblFirmSchool.Location = new System.Drawing.Point(7, 45);
            this.lblFirmSchool.Name = "lblFirmSchool";
            this.lblFirmSchool.Size = new System.Drawing.Size(67, 13);
            this.lblFirmSchool.TabIndex = 2;
            this.lblFirmSchool.Text = "Firm/School:";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(7, 21);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(65, 13);
            this.lblDepartment.TabIndex = 0;
            this.lblDepartment.Text = "Department:";
            
            // 
            // gbYearOfBirthSex
            // 
            this.gbYearOfBirthSex.Controls.Add(this.lblID);
            this.gbYearOfBirthSex.Controls.Add(this.ID);
            this.gbYearOfBirthSex.Controls.Add(this.sex);
            this.gbYearOfBirthSex.Controls.Add(this.birthDate);
            this.gbYearOfBirthSex.Controls.Add(this.lblDOB);
            this.gbYearOfBirthSex.Controls.Add(this.lblSex);
            this.gbYearOfBirthSex.Location = new System.Drawing.Point(1, 0);
            this.gbYearOfBirthSex.Name = "gbYearOfBirthSex";
            this.gbYearOfBirthSex.Size = new System.Drawing.Size(546, 64);
            this.gbYearOfBirthSex.TabIndex = 9;
            this.gbYearOfBirthSex.TabStop = false;
            this.gbYearOfBirthSex.Text = "Mandatory Info";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(58, 18);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(21, 13);
            this.lblID.TabIndex = 21;
            this.lblID.Text = "ID:";
            // 
            // ID
            // 
            this.ID.AutoSize = true;
            this.ID.Location = new System.Drawing.Point(61, 38);
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(15, 14);
            this.ID.TabIndex = 20;
            this.ID.UseVisualStyleBackColor = true;
            // 
            // sex
            // 
            this.sex.AutoSize = true;
            this.sex.Location = new System.Drawing.Point(441, 38);
            this.sex.Name = "sex";
            this.sex.Size = new System.Drawing.Size(15, 14);
            this.sex.TabIndex = 19;
            this.sex.UseVisualStyleBackColor = true;
            // 
            // birthDate
            // 
            this.birthDate.AutoSize = true;
            this.birthDate.Location = new System.Drawing.Point(222, 38);
            this.birthDate.Name = "birthDate";
            this.birthDate.Size = new System.Drawing.Size(15, 14);
            this.birthDate.TabIndex = 18;
            this.birthDate.UseVisualStyleBackColor = true;
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(200, 18);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(57, 13);
            this.lblDOB.TabIndex = 13;
            this.lblDOB.Text = "Birth Date:";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(434, 18);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(28, 13);
            this.lblSex.TabIndex = 11;
            this.lblSex.Text = "Sex:";
            // 
            // gbNote
            // 
            this.gbNote.Controls.Add(this.notes);
            this.gbNote.Location = new System.Drawing.Point(276, 261);
            this.gbNote.Name = "gbNote";
            this.gbNote.Size = new System.Drawing.Size(271, 46);
            this.gbNote.TabIndex = 10;
            this.gbNote.TabStop = false;
            this.gbNote.Text = "Notes";
            // 
            // notes
            // 
            this.notes.AutoSize = true;
            this.notes.Location = new System.Drawing.Point(168, 18);
            this.notes.Name = "notes";
            this.notes.Size = new System.Drawing.Size(15, 14);
            this.notes.TabIndex = 18;
            this.notes.UseVisualStyleBackColor = true;
            // 
            // gbContactInfo
            // 
            this.gbContactInfo.Controls.Add(this.phone);
            this.gbContactInfo.Controls.Add(this.email);
            this.gbContactInfo.Controls.Add(this.lblPhone);
            this.gbContactInfo.Controls.Add(this.lblEmail);
            this.gbContactInfo.Location = new System.Drawing.Point(1, 186);
            this.gbContactInfo.Name = "gbContactInfo";
            this.gbContactInfo.Size = new System.Drawing.Size(272, 74);
            this.gbContactInfo.TabIndex = 11;
            this.gbContactInfo.TabStop = false;
            this.gbContactInfo.Text = "Contact Info";
            // 
            // phone
            // 
            this.phone.AutoSize = true;
            this.phone.Location = new System.Drawing.Point(149, 45);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(15, 14);
            this.phone.TabIndex = 15;
            this.phone.UseVisualStyleBackColor = true;
            // 
            // email
            // 
            this.email.AutoSize = true;
            this.email.Location = new System.Drawing.Point(149, 22);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(15, 14);
            this.email.TabIndex = 14;
            this.email.UseVisualStyleBackColor = true;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(7, 45);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "Phone:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(7, 22);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email:";
            // 
            // gbCustomInfo
            // 
            this.gbCustomInfo.Controls.Add(this._customFieldsControl);
            this.gbCustomInfo.Location = new System.Drawing.Point(1, 260);
            this.gbCustomInfo.Name = "gbCustomInfo";
            this.gbCustomInfo.Size = new System.Drawing.Size(272, 133);
            this.gbCustomInfo.TabIndex = 12;
            this.gbCustomInfo.TabStop = false;
            this.gbCustomInfo.Text = "Custom Information";
            // 
            // _customFieldsControl
            // 
            this._customFieldsControl.AllowUserToAddMoreFields = false;
            this._customFieldsControl.AutoSize = true;
            this._customFieldsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._customFieldsControl.LeftPadding = 0;
            this._customFieldsControl.Location = new System.Drawing.Point(3, 16);
            this._customFieldsControl.Mode = AudioConsole.Presentation.UserControls.CustomFieldControlRunModes.READONLY;
            this._customFieldsControl.Name = "_customFieldsControl";
            this._customFieldsControl.Size = new System.Drawing.Size(266, 114);
            this._customFieldsControl.TabIndex = 0;
            this._customFieldsControl.TopPadding = 0;
            // 
            // lblDisplayLatest
            // 
            this.lblDisplayLatest.AutoSize = true;
            this.lblDisplayLatest.Location = new System.Drawing.Point(309, 319);
            this.lblDisplayLatest.Name = "lblDisplayLatest";
            this.lblDisplayLatest.Size = new System.Drawing.Size(73, 13);
            this.lblDisplayLatest.TabIndex = 19;
            this.lblDisplayLatest.Text = "Display Latest";
            this.lblDisplayLatest.Click += new System.EventHandler(this.lblDisplayLatest_Click);
            // 
            // cmbDisplayLatest
            // 
            this.cmbDisplayLatest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayLatest.FormattingEnabled = true;
            this.cmbDisplayLatest.Location = new System.Drawing.Point(427, 316);
            this.cmbDisplayLatest.Name = "cmbDisplayLatest";
            this.cmbDisplayLatest.Size = new System.Drawing.Size(108, 21);
            this.cmbDisplayLatest.TabIndex = 20;
            // 
            // chkDisplayLatest
            // 
            this.chkDisplayLatest.AutoSize = true;
            this.chkDisplayLatest.Location = new System.Drawing.Point(288, 319);
            this.chkDisplayLatest.Name = "chkDisplayLatest";
            this.chkDisplayLatest.Size = new System.Drawing.Size(15, 14);
            this.chkDisplayLatest.TabIndex = 21;
            this.chkDisplayLatest.UseVisualStyleBackColor = true;
            this.chkDisplayLatest.CheckedChanged += new System.EventHandler(this.chkDisplayLatest_CheckedChanged);
            // 
            // cbEnableAdvancedSearchFilters
            // 
            this.cbEnableAdvancedSearchFilters.AutoSize = true;
            this.cbEnableAdvancedSearchFilters.Location = new System.Drawing.Point(288, 349);
            this.cbEnableAdvancedSearchFilters.Name = "cbEnableAdvancedSearchFilters";
            this.cbEnableAdvancedSearchFilters.Size = new System.Drawing.Size(15, 14);
            this.cbEnableAdvancedSearchFilters.TabIndex = 23;
            this.cbEnableAdvancedSearchFilters.UseVisualStyleBackColor = true;
            // 
            // lblEnableAdvancedSearchFilters
            // 
            this.lblEnableAdvancedSearchFilters.AutoSize = true;
            this.lblEnableAdvancedSearchFilters.Location = new System.Drawing.Point(309, 349);
            this.lblEnableAdvancedSearchFilters.Name = "lblEnableAdvancedSearchFilters";
            this.lblEnableAdvancedSearchFilters.Size = new System.Drawing.Size(159, 13);
            this.lblEnableAdvancedSearchFilters.TabIndex = 22;
            this.lblEnableAdvancedSearchFilters.Text = "Enable Advanced Search Filters";
            this.lblEnableAdvancedSearchFilters.Click += new System.EventHandler(this.lblEnableAdvancedSearchFilters_Click);
            // 
            // PatientDatabaseSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 432);
            this.Controls.Add(this.cbEnableAdvancedSearchFilters);
            this.Controls.Add(this.lblEnableAdvancedSearchFilters);
            this.Controls.Add(this.chkDisplayLatest);
            this.Controls.Add(this.cmbDisplayLatest);
            this.Controls.Add(this.gbNote);
            this.Controls.Add(this.gbCustomInfo);
            this.Controls.Add(this.lblDisplayLatest);
            this.Controls.Add(this.gbContactInfo);
            this.Controls.Add(this.gbYearOfBirthSex);
            this.Controls.Add(this.gbRelations);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.gbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PatientDatabaseSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enable/Disable Fields in DB Grid";
            this.Load += new System.EventHandler(this.PatientDatabaseSetup_Load);
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbRelations.ResumeLayout(false);
            this.gbRelations.PerformLayout();
            this.gbYearOfBirthSex.ResumeLayout(false);
            this.gbYearOfBirthSex.PerformLayout();
            this.gbNote.ResumeLayout(false);
            this.gbNote.PerformLayout();
            this.gbContactInfo.ResumeLayout(false);
            this.gbContactInfo.PerformLayout();
            this.gbCustomInfo.ResumeLayout(false);
            this.gbCustomInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
