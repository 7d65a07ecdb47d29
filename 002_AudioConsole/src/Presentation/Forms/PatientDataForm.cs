/*
 * A dialog that creates a new patient record or edits an existing one, then refreshes the calling
 * PatientDatabaseForm's grid. The constructor fixes the mode and must run before anything else. In
 * Edit mode the caller then assigns the Patient property, which copies the record into the
 * controls. The birth date is typed into three numeric boxes whose TextChanged handlers keep the
 * read-only age box filled, or blank while the date is incomplete. On OK a blank age blocks
 * saving; otherwise the controls are copied back into a Patient, written through the patient
 * gateway, and the parent grid is reloaded before the dialog closes. Which optional fields show
 * depends on SetupManager's PatientDatabaseFields table.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.Forms
{
	/// <summary>
	/// Form for creating and editing patient data.
	/// </summary>
	public class PatientDataForm : Form, IMultiLanguage
	{
		#region Member variables
		/// <summary>
		/// Fetched in the field initializer, so it exists before the constructor body runs; it is
		/// used only by btnOK_Click for the existence check, create and update.
		/// </summary>
		private IPatientDBGateway			_patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
		/// <summary>
		/// Null until the Patient property is set; in Create mode MapFormToPatient replaces it with
		/// a new object on every OK attempt.
		/// </summary>
		private Patient						_patient;
		private FormBehaviour				_behaviour;
		private PatientDatabaseForm			_parent;
		/// <summary>
		/// Row of the parent grid that is reselected after an Edit save and whose custom-field
		/// cells are overwritten, so it must still be valid after the grid is reloaded.
		/// </summary>
		private int							_gridIndex;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.GroupBox gbName;
		private System.Windows.Forms.TextBox lastName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.TextBox middleName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.TextBox firstName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.TextBox title;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox gbAddress;
		private System.Windows.Forms.TextBox country;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.TextBox city;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.TextBox postalCode;
		private System.Windows.Forms.Label lblPostalCode;
		private System.Windows.Forms.TextBox street;
		private System.Windows.Forms.Label lblStreet;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox notes;
		private System.Windows.Forms.GroupBox gbRelations;
		private System.Windows.Forms.TextBox firmSchool;
		private System.Windows.Forms.Label lblFirmSchool;
		private System.Windows.Forms.TextBox department;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.GroupBox gbYearOfBirthSex;
		private System.Windows.Forms.GroupBox gbNotes;
		private System.Windows.Forms.GroupBox gbContactInfo;
		private System.Windows.Forms.TextBox phone;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.TextBox email;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.TextBox age;
		private System.Windows.Forms.Label lblAge;
		private System.Windows.Forms.TextBox ID;
		private System.Windows.Forms.GroupBox gbCustomInfo;
		private System.Windows.Forms.RadioButton rbSexMale;
		private System.Windows.Forms.RadioButton rbSexFemale;
		private System.Windows.Forms.CheckBox cbAutoGenerateID;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private AudioConsole.Presentation.UserControls.NumericTextBox txtYear;
		private AudioConsole.Presentation.UserControls.NumericTextBox txtMonth;
		private AudioConsole.Presentation.UserControls.NumericTextBox txtDay;
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Filled from the setup template in Create mode or from the patient in Edit mode, and read
		/// back by MapFormToPatient.
		/// </summary>
		private UserControls.CustomFieldsControl _customFieldsControl;
		#endregion

		#region Constructors
		public PatientDataForm(PatientDatabaseForm parent, FormBehaviour behaviour, int gridIndex)
		{
			_parent = parent;
			_behaviour = behaviour;
			_gridIndex = gridIndex;
		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Create mode has no Patient to assign, so field visibility and custom fields are set
			// up here; in Edit mode the Patient setter does it.
			if (behaviour == FormBehaviour.Create)
			{
				AdaptFieldDisplay();
				this.Text = LanguageManager.GetInstance.GetItem(51);
				// The checkbox starts unchecked, so a true setting fires
				// cbAutoGenerateID_CheckedChanged, which generates an ID and writes the setting
				// back.
				cbAutoGenerateID.Checked = SetupManager.GetInstance.AutoGenerateID;
			}
			else
			{
				this.Text = LanguageManager.GetInstance.GetItem(52);
				// In Edit mode the ID stays read-only, so MapFormToPatient never changes the key
				// of an existing record.
				ID.Enabled = false;
				cbAutoGenerateID.Visible = false;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the edited object, or after a Create OK the newly built one.
		/// </summary>
		public Patient Patient
		{
			get { return _patient; }
			// Mapping runs before AdaptFieldDisplay; in Create mode that later call reloads the
			// custom fields from the setup template, replacing the ones just loaded from the
			// patient.
			set {_patient = value;
					MapPatientToForm();
					AdaptFieldDisplay();
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// In Edit mode the existing object is changed in place, so the caller's reference sees the
		/// new values even before the gateway update.
		/// </summary>
		private void MapFormToPatient()
		{
			if(_behaviour == FormBehaviour.Create)
				_patient = new Patient(ID.Text);

			if(_patient != null)
			{
				_patient.Sex = GetSex();
				// An impossible date such as 31/02/2000 makes DateTime throw
				// ArgumentOutOfRangeException, which btnOK_Click's catch shows in a message box.
				_patient.BirthDate = new DateTime(txtYear.IntValue,txtMonth.IntValue,txtDay.IntValue);
				_patient.Address.Street = street.Text;
				_patient.Address.City = city.Text;
				_patient.Address.PostalCode = postalCode.Text;
				_patient.Address.Country = country.Text;
				_patient.Name.Title = title.Text;
				_patient.Name.FirstName = firstName.Text;
				_patient.Name.MiddleName = middleName.Text;
				_patient.Name.LastName = lastName.Text;
				_patient.PhoneNumber = phone.Text;
				_patient.Email = email.Text;
				_patient.Department = department.Text;
				_patient.FirmSchool = firmSchool.Text;
				_patient.Note = notes.Text;
				_patient.CustomFields = _customFieldsControl.GetCustomFields();
			}
		}

		/// <summary>
		/// Example: a BirthDate of 5 March 1990 gives day "5", month "3" and year "1990". Each of
		/// these assignments fires that box's TextChanged handler, which also recomputes age.
		/// </summary>
		private void MapPatientToForm()
		{
			if(_patient != null)
			{
				ID.Text = _patient.ID;
				// Any value other than "M" or "F" leaves both radio buttons as they were.
				SetSex(_patient.Sex);
				txtYear.Text = _patient.BirthDate.Year.ToString();
				txtMonth.Text = _patient.BirthDate.Month.ToString();
				txtDay.Text = _patient.BirthDate.Day.ToString();
                // Sets age directly from the three boxes, without the four-digit and
                // not-in-the-future checks that CalculateAge applies.
                age.Text = GeneralHelper.GetInstance.CalculateAge(GeneralHelper.GetInstance.ConvertFromStringToInt(txtYear.Text), GeneralHelper.GetInstance.ConvertFromStringToInt(txtMonth.Text), GeneralHelper.GetInstance.ConvertFromStringToInt(txtDay.Text)).ToString();
				street.Text = _patient.Address.Street;
				city.Text = _patient.Address.City;
				postalCode.Text = _patient.Address.PostalCode;
				country.Text = _patient.Address.Country;
				title.Text = _patient.Name.Title;
				firstName.Text = _patient.Name.FirstName;
				middleName.Text = _patient.Name.MiddleName;
				lastName.Text = _patient.Name.LastName;
				phone.Text = _patient.PhoneNumber;
				email.Text = _patient.Email;
				department.Text = _patient.Department;
				firmSchool.Text = _patient.FirmSchool;
				notes.Text = _patient.Note;
				_customFieldsControl.Padding = new Padding(5);
				_customFieldsControl.SetCustomFields(_patient.CustomFields);
				// The fields are assigned before Initialize is called.
				_customFieldsControl.Initialize();
			}
		}

		/// <summary>
		/// Only the text boxes are hidden; their labels keep their visibility.
		/// </summary>
		private void AdaptFieldDisplay()
		{
			Hashtable dbfields = SetupManager.GetInstance.PatientDatabaseFields;

			ID.Visible = true;
			// Keys are looked up as written, mostly lowercase but "firmSchool" mixed-case; a key
			// absent from the table ends in a NullReferenceException.
			title.Visible = ((PatientDatabaseField)dbfields["title"]).Enabled;
			firstName.Visible = ((PatientDatabaseField)dbfields["firstname"]).Enabled;
			middleName.Visible = ((PatientDatabaseField)dbfields["middlename"]).Enabled;
			lastName.Visible = ((PatientDatabaseField)dbfields["lastname"]).Enabled;
			street.Visible = ((PatientDatabaseField)dbfields["street"]).Enabled;
			postalCode.Visible = ((PatientDatabaseField)dbfields["postalcode"]).Enabled;
			city.Visible = ((PatientDatabaseField)dbfields["city"]).Enabled;
			country.Visible = ((PatientDatabaseField)dbfields["country"]).Enabled;
			phone.Visible = ((PatientDatabaseField)dbfields["phone"]).Enabled;
			email.Visible = ((PatientDatabaseField)dbfields["email"]).Enabled;
			firmSchool.Visible = ((PatientDatabaseField)dbfields["firmSchool"]).Enabled;
			department.Visible = ((PatientDatabaseField)dbfields["department"]).Enabled;
			notes.Visible = ((PatientDatabaseField)dbfields["notes"]).Enabled;

			// Behaviour returns _behaviour, so this is the same mode the constructor received
			// unless the property was reassigned.
			if (Behaviour == FormBehaviour.Create)
			{
				//Add custom fields
				_customFieldsControl.Padding = new Padding(5);
				_customFieldsControl.SetCustomFields(SetupManager.GetInstance.CustomFields);
				_customFieldsControl.Initialize();

				ID.Visible = true;
				rbSexMale.Visible = true;
				rbSexFemale.Visible = true;
				txtDay.Visible = true;
				txtMonth.Visible = true;
				txtYear.Visible = true;
		
				//Mandatory fields autoset visible
				ID.Visible =  true;
				rbSexMale.Visible = true;
				rbSexFemale.Visible = true;
				txtDay.Visible = true;
				txtMonth.Visible = true;
				txtYear.Visible = true;
			}
		}

		/// <summary>
		/// Builds header item 80 and a blank line, then one tab-indented line per missing mandatory
		/// item. Example: with the ID empty and no sex chosen, the text is the header followed by
		/// items 20 and 21.
		/// </summary>
		private string GetMissingFieldComment()
		{
			StringBuilder message = new StringBuilder();
			message.Append(LanguageManager.GetInstance.GetItem(80) + "\r\n\r\n");
			if(ID.Text == "")
				message.Append("\t" + LanguageManager.GetInstance.GetItem(20) + "\r\n");
			// Blank or negative age is reported under item 22, the birth-date label, since a blank
			// age means the date is incomplete.
			if (age.Text == "" || GeneralHelper.GetInstance.ConvertFromStringToInt(age.Text)  < 0)
				message.Append("\t" + LanguageManager.GetInstance.GetItem(22) + "\r\n");
			if(rbSexMale.Checked == false && rbSexFemale.Checked == false)
				message.Append("\t" + LanguageManager.GetInstance.GetItem(21) + "\r\n");

			return message.ToString();
		}
	
		/// <summary>
		/// Returns "" when neither button is checked; btnOK_Click requires one, so "" is never
		/// saved from OK.
		/// </summary>
		private string GetSex()
		{
			string retval ="";

			if(rbSexMale.Checked == true)
				retval = "M";
			else if(rbSexFemale.Checked == true)
				retval = "F";

			return retval;
		}

		private void SetSex(string sex)
		{
            if (sex == "M")
				rbSexMale.Checked = true;
            else if (sex == "F")
				rbSexFemale.Checked = true;    
		}

		/// <summary>
		/// Returns "" unless day, month and year are all present and positive and the year has four
		/// digits and is not in the future. A blank age is what blocks saving.
		/// </summary>
		private string CalculateAge()
		{
			// The Text checks come first so that empty boxes are never converted. Example: year
			// "199" fails the length test and year 2101 fails the current-year test, so both give
			// "".
			if(txtDay.Text != "" && GeneralHelper.GetInstance.ConvertFromStringToInt(txtDay.Text) > 0 &&
				txtMonth.Text != "" && GeneralHelper.GetInstance.ConvertFromStringToInt(txtMonth.Text) > 0 &&
				txtYear.Text != "" && GeneralHelper.GetInstance.ConvertFromStringToInt(txtYear.Text) > 0 &&
				txtYear.Text.Length == 4 && txtYear.IntValue <= System.DateTime.Now.Year)
			{
				return GeneralHelper.GetInstance.CalculateAge(txtYear.IntValue,
					txtMonth.IntValue,
					txtDay.IntValue).ToString();
			}
			else
				return "";
		}

		#endregion 

		#region Eventhandlers

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A non-empty age stands in for a complete, valid birth date, because the date
				// handlers blank age otherwise.
				if(!ID.Text.Equals("") && (rbSexMale.Checked==true || rbSexFemale.Checked==true) && age.Text != "")
				{
					MapFormToPatient();

					if(_behaviour == FormBehaviour.Create)
					{
						// After MapFormToPatient the new patient's ID equals the ID box text, so
						// this checks the typed ID for a duplicate.
						if(_patientGateway.PatientExists(_patient.ID.ToString()) == false)
						{
							_patientGateway.CreatePatient(_patient);
							// The parent grid is reloaded before DialogResult is set, so the new
							// row is already shown when the dialog closes.
							_parent.SetDataSource();
							_parent.LoadGridData();
							_parent.LayoutGrid();
							// Ends the dialog: a ShowDialog form is hidden, not disposed. The caller keeps
							// the instance and decides when to dispose it.
							this.DialogResult = DialogResult.OK;
						}
						else
						{
							// A duplicate ID only shows warning 178/179; DialogResult is not set,
							// so the dialog stays open with the entered data.
							FlexibleMessageBox msg = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
							msg.StartPosition = FormStartPosition.CenterParent;
							msg.HeaderText = LanguageManager.GetInstance.GetItem(178);
							msg.MessageText = LanguageManager.GetInstance.GetItem(179);
							msg.Icon = FlexibleMessageBoxIcon.Warning;
							msg.ShowDialog();
						}
					}
					else if(_behaviour == FormBehaviour.Edit)
					{
						// The parent grid reload follows the same order as in Create mode.
						_patientGateway.UpdatePatient(_patient);
						_parent.SetDataSource();
						_parent.LoadGridData();
						_parent.LayoutGrid();
						// Clears the selection the reload left before selecting the edited row.
						_parent.GetDataGrid.CurrentRow.Selected = false;
						_parent.GetDataGrid.Rows[_gridIndex].Selected = true;
						// The databound columns in the table do not have the same name as the custom fields,
						// so the custom field values are written into the grid cells directly.
						foreach(CustomField field in _patient.CustomFields.Items)
						{
							//Only save fields in the grid THAT are enabled in the dbsetting!
							if( SetupManager.GetInstance.CustomFields.ContainsCustomField(field) &&
								SetupManager.GetInstance.CustomFields.GetCustomField(field).Enabled == true)
							_parent.GetDataGrid.Rows[_gridIndex].Cells[field.Key].Value = field.Value;
						}
						this.DialogResult = DialogResult.OK;
						// Focus returns to the grid once the dialog has been told to close.
						_parent.GetDataGrid.Focus();
					}
				}
				else
				{
					// Reached when ID, sex or age is missing; the message lists exactly which
					// ones.
					FlexibleMessageBox msg = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
					msg.StartPosition = FormStartPosition.CenterParent;
					msg.HeaderText = LanguageManager.GetInstance.GetItem(81);
					msg.MessageText = GetMissingFieldComment();
					msg.Icon = FlexibleMessageBoxIcon.Warning;
					msg.ShowDialog();
				}
			}
			catch(Exception exc)
			{
				// Shows the full exception text; any failure before DialogResult is set leaves the
				// dialog open.
				MessageBox.Show(exc.ToString());
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnCancel is also the form's CancelButton with DialogResult.Cancel, so Esc closes
			// the dialog the same way.
			this.Close();
		}

		private void dtpBirthDate_ValueChanged(object sender, System.EventArgs e)
		{
			age.Text = GeneralHelper.GetInstance.CalculateAge(GeneralHelper.GetInstance.ConvertFromStringToInt(txtYear.Text), GeneralHelper.GetInstance.ConvertFromStringToInt(txtMonth.Text), GeneralHelper.GetInstance.ConvertFromStringToInt(txtDay.Text)).ToString();
		}

		/// <summary>
		/// Checking fills the ID with a generated value and unchecking clears it; either way the
		/// choice is saved to setup. In Edit mode the handler does nothing.
		/// </summary>
		private void cbAutoGenerateID_CheckedChanged(object sender, System.EventArgs e)
		{
			if( _behaviour == FormBehaviour.Create)
			{
				ID.Text = cbAutoGenerateID.Checked ?  GeneralHelper.GetInstance.GenerateAutoID() : "";
				SetupManager.GetInstance.AutoGenerateID = cbAutoGenerateID.Checked;
				SetupManager.GetInstance.UpdatePatientDatabaseFields();
			}
		}

		/// <summary>
		/// Runs once the controls exist, replacing the designer's English texts with language
		/// items.
		/// </summary>
		private void PatientDataForm_Load(object sender, System.EventArgs e)
		{
			SetLanguage();
			// Touch-keyboard events are attached through the form's top-level Controls collection.
			SetupManager.GetInstance.AttachTouchKeyboardEvents(this.Controls);
		}

		/// <summary>
		/// Example: "45" exceeds 31 and is cleared, which fires this handler again with empty text
		/// and blanks age; "12" moves focus to the month box.
		/// </summary>
		private void txtDay_TextChanged(object sender, EventArgs e)
		{
			if(txtDay.Text != "")
			{
				if(txtDay.IntValue > 31)
					txtDay.Text = "";
				if(txtDay.Text.Length == 2)
					txtMonth.Focus();

				age.Text = CalculateAge();
			}
			else
				age.Text = "";
		}

		/// <summary>
		/// Values over 12 are cleared; two digits move focus on to the year box.
		/// </summary>
		private void txtMonth_TextChanged(object sender, EventArgs e)
		{
			if(txtMonth.Text != "")
			{
				if(txtMonth.IntValue > 12)
					txtMonth.Text = "";
				if(txtMonth.Text.Length == 2)
					txtYear.Focus();

				age.Text = CalculateAge();
			}
			else
				age.Text = "";
		}

		private void txtYear_TextChanged(object sender, EventArgs e)
		{
			// Only a four-digit year no later than the current year yields an age; anything else
			// blanks it.
			if(txtYear.Text != "" && GeneralHelper.GetInstance.ConvertFromStringToInt(txtYear.Text) > 0
				&& txtYear.Text.Length == 4 && txtYear.IntValue <= System.DateTime.Now.Year)
			{
				age.Text = CalculateAge();
			}
			else
				age.Text = "";
		}

		private void age_TextChanged(object sender, EventArgs e)
		{
			// Clearing a negative value makes it count as missing in btnOK_Click and
			// GetMissingFieldComment.
			if(age.Text != "" && GeneralHelper.GetInstance.ConvertFromStringToInt(age.Text) < 0)
				age.Text = "";
		}

		private void ID_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts letters, digits, '-', '_' and control keys such as Backspace; setting
			// Handled discards any other keystroke.
			if(!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '_')
				e.Handled = true;
		}
		#endregion

		#region Implementation of IMultiLanguage
		public void SetLanguage()
		{	
            lblAge.Text		= LanguageManager.GetInstance.GetItem(38) + ":";
            lblDepartment.Text		= LanguageManager.GetInstance.GetItem(35) + ":";
            lblCity.Text	= LanguageManager.GetInstance.GetItem(29) + ":";
            lblCountry.Text		= LanguageManager.GetInstance.GetItem(30) + ":";
            // The " (DD/MM/YYYY)" hint matches the left-to-right order of the day, month and year
            // boxes.
            lblDOB.Text		= LanguageManager.GetInstance.GetItem(22) + " (DD/MM/YYYY):";
            lblEmail.Text	= LanguageManager.GetInstance.GetItem(32) + ":";
            lblFirmSchool.Text		= LanguageManager.GetInstance.GetItem(34) + ":";
            lblFirstName.Text= LanguageManager.GetInstance.GetItem(24) + ":";
            lblID.Text		= LanguageManager.GetInstance.GetItem(20) + ":";
            lblMiddleName.Text = LanguageManager.GetInstance.GetItem(25) + ":";
            lblLastName.Text = LanguageManager.GetInstance.GetItem(26) + ":";
            lblPhone.Text	= LanguageManager.GetInstance.GetItem(31) + ":";
            lblPostalCode.Text = LanguageManager.GetInstance.GetItem(28) + ":";
            lblSex.Text		= LanguageManager.GetInstance.GetItem(21) + ":";
            lblStreet.Text	= LanguageManager.GetInstance.GetItem(27) + ":";
            lblTitle.Text	= LanguageManager.GetInstance.GetItem(23) + ":";
            gbAddress.Text	= LanguageManager.GetInstance.GetItem(39);
            gbContactInfo.Text	= LanguageManager.GetInstance.GetItem(40);
            gbCustomInfo.Text	= LanguageManager.GetInstance.GetItem(41);
            gbName.Text = LanguageManager.GetInstance.GetItem(42);
            gbNotes.Text	= LanguageManager.GetInstance.GetItem(43);
            gbYearOfBirthSex.Text	= LanguageManager.GetInstance.GetItem(45);
            gbRelations.Text	= LanguageManager.GetInstance.GetItem(44);
            rbSexFemale.Text = LanguageManager.GetInstance.GetItem(46);
            rbSexMale.Text = LanguageManager.GetInstance.GetItem(47);
            cbAutoGenerateID.Text = LanguageManager.GetInstance.GetItem(48);
            btnOK.Text		= LanguageManager.GetInstance.GetItem(368);
            btnCancel.Text	= LanguageManager.GetInstance.GetItem(367);
		}

		#endregion


		#region Properties

		/// <summary>
		/// Setting it after construction changes the path btnOK_Click takes, but not the title or
		/// ID-box state fixed by the constructor.
		/// </summary>
		public FormBehaviour Behaviour
		{
			get
			{
				return _behaviour;
			}
			set
			{
				_behaviour = value;
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					// components holds the error provider, so it is disposed here.
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientDataForm));
			this.lblID = new System.Windows.Forms.Label();
			this.gbName = new System.Windows.Forms.GroupBox();
			this.lastName = new System.Windows.Forms.TextBox();
			this.lblLastName = new System.Windows.Forms.Label();
			this.middleName = new System.Windows.Forms.TextBox();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.firstName = new System.Windows.Forms.TextBox();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.gbAddress = new System.Windows.Forms.GroupBox();
			this.country = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.city = new System.Windows.Forms.TextBox();
			this.lblCity = new System.Windows.Forms.Label();
			this.postalCode = new System.Windows.Forms.TextBox();
			this.lblPostalCode = new System.Windows.Forms.Label();
			this.street = new System.Windows.Forms.TextBox();
			this.lblStreet = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.notes = new System.Windows.Forms.TextBox();
			this.gbRelations = new System.Windows.Forms.GroupBox();
			this.firmSchool = new System.Windows.Forms.TextBox();
			this.lblFirmSchool = new System.Windows.Forms.Label();
			this.department = new System.Windows.Forms.TextBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.gbYearOfBirthSex = new System.Windows.Forms.GroupBox();
			this.ID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbAutoGenerateID = new System.Windows.Forms.CheckBox();
			this.rbSexFemale = new System.Windows.Forms.RadioButton();
			this.rbSexMale = new System.Windows.Forms.RadioButton();
			this.age = new System.Windows.Forms.TextBox();
			this.lblAge = new System.Windows.Forms.Label();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblSex = new System.Windows.Forms.Label();
			this.gbNotes = new System.Windows.Forms.GroupBox();
			this.gbContactInfo = new System.Windows.Forms.GroupBox();
			this.phone = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.email = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.gbCustomInfo = new System.Windows.Forms.GroupBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._customFieldsControl = new AudioConsole.Presentation.UserControls.CustomFieldsControl();
			this.txtYear = new AudioConsole.Presentation.UserControls.NumericTextBox();
			this.txtMonth = new AudioConsole.Presentation.UserControls.NumericTextBox();
			this.txtDay = new AudioConsole.Presentation.UserControls.NumericTextBox();
			this.gbName.SuspendLayout();
			this.gbAddress.SuspendLayout();
			this.gbRelations.SuspendLayout();
			this.gbYearOfBirthSex.SuspendLayout();
			this.gbNotes.SuspendLayout();
			this.gbContactInfo.SuspendLayout();
			this.gbCustomInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// lblID
			// 
			this.lblID.AutoSize = true;
			this.lblID.Location = new System.Drawing.Point(7, 43);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(21, 13);
			this.lblID.TabIndex = 0;
			this.lblID.Text = "ID:";
			// 
			// gbName
			// 
			this.gbName.Controls.Add(this.lastName);
			this.gbName.Controls.Add(this.lblLastName);
			this.gbName.Controls.Add(this.middleName);
			this.gbName.Controls.Add(this.lblMiddleName);
			this.gbName.Controls.Add(this.firstName);
			this.gbName.Controls.Add(this.lblFirstName);
			this.gbName.Controls.Add(this.title);
			this.gbName.Controls.Add(this.lblTitle);
			this.gbName.Location = new System.Drawing.Point(1, 75);
			this.gbName.Name = "gbName";
			this.gbName.Size = new System.Drawing.Size(272, 130);
			this.gbName.TabIndex = 2;
			this.gbName.TabStop = false;
			this.gbName.Text = "Name";
			// 
			// lastName
			// 
			this.lastName.Location = new System.Drawing.Point(107, 93);
			this.lastName.MaxLength = 50;
			this.lastName.Name = "lastName";
			this.lastName.Size = new System.Drawing.Size(154, 20);
			this.lastName.TabIndex = 90;
			// 
			// lblLastName
			// 
			this.lblLastName.AutoSize = true;
			this.lblLastName.Location = new System.Drawing.Point(7, 96);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(61, 13);
			this.lblLastName.TabIndex = 8;
			this.lblLastName.Text = "Last Name:";
			// 
			// middleName
			// 
			this.middleName.Location = new System.Drawing.Point(107, 69);
			this.middleName.MaxLength = 50;
			this.middleName.Name = "middleName";
			this.middleName.Size = new System.Drawing.Size(154, 20);
			this.middleName.TabIndex = 80;
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.AutoSize = true;
			this.lblMiddleName.Location = new System.Drawing.Point(6, 73);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(72, 13);
			this.lblMiddleName.TabIndex = 6;
			this.lblMiddleName.Text = "Middle Name:";
			// 
			// firstName
			// 
			this.firstName.Location = new System.Drawing.Point(107, 45);
			this.firstName.MaxLength = 50;
			this.firstName.Name = "firstName";
			this.firstName.Size = new System.Drawing.Size(154, 20);
			this.firstName.TabIndex = 70;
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
			// title
			// 
			this.title.Location = new System.Drawing.Point(107, 21);
			this.title.MaxLength = 10;
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(50, 20);
			this.title.TabIndex = 60;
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
			this.gbAddress.Controls.Add(this.lblCountry);
			this.gbAddress.Controls.Add(this.city);
			this.gbAddress.Controls.Add(this.lblCity);
			this.gbAddress.Controls.Add(this.postalCode);
			this.gbAddress.Controls.Add(this.lblPostalCode);
			this.gbAddress.Controls.Add(this.street);
			this.gbAddress.Controls.Add(this.lblStreet);
			this.gbAddress.Location = new System.Drawing.Point(276, 75);
			this.gbAddress.Name = "gbAddress";
			this.gbAddress.Size = new System.Drawing.Size(272, 130);
			this.gbAddress.TabIndex = 3;
			this.gbAddress.TabStop = false;
			this.gbAddress.Text = "Address";
			// 
			// country
			// 
			this.country.BackColor = System.Drawing.SystemColors.Window;
			this.country.Location = new System.Drawing.Point(102, 93);
			this.country.MaxLength = 50;
			this.country.Name = "country";
			this.country.Size = new System.Drawing.Size(159, 20);
			this.country.TabIndex = 130;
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
			// city
			// 
			this.city.Location = new System.Drawing.Point(102, 69);
			this.city.MaxLength = 50;
			this.city.Name = "city";
			this.city.Size = new System.Drawing.Size(159, 20);
			this.city.TabIndex = 120;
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
			// postalCode
			// 
			this.postalCode.Location = new System.Drawing.Point(187, 45);
			this.postalCode.MaxLength = 20;
			this.postalCode.Name = "postalCode";
			this.postalCode.Size = new System.Drawing.Size(74, 20);
			this.postalCode.TabIndex = 110;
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
			// street
			// 
			this.street.Location = new System.Drawing.Point(102, 21);
			this.street.MaxLength = 255;
			this.street.Name = "street";
			this.street.Size = new System.Drawing.Size(159, 20);
			this.street.TabIndex = 100;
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
			this.btnOK.TabIndex = 250;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(382, 401);
			this.btnCancel.MaximumSize = new System.Drawing.Size(75, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 270;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// notes
			// 
			this.notes.Location = new System.Drawing.Point(10, 21);
			this.notes.Multiline = true;
			this.notes.Name = "notes";
			this.notes.Size = new System.Drawing.Size(252, 63);
			this.notes.TabIndex = 180;
			// 
			// gbRelations
			// 
			this.gbRelations.Controls.Add(this.firmSchool);
			this.gbRelations.Controls.Add(this.lblFirmSchool);
			this.gbRelations.Controls.Add(this.department);
			this.gbRelations.Controls.Add(this.lblDepartment);
			this.gbRelations.Location = new System.Drawing.Point(276, 206);
			this.gbRelations.Name = "gbRelations";
			this.gbRelations.Size = new System.Drawing.Size(272, 87);
			this.gbRelations.TabIndex = 6;
			this.gbRelations.TabStop = false;
			this.gbRelations.Text = "Relations";
			// 
			// firmSchool
			// 
			this.firmSchool.Location = new System.Drawing.Point(107, 47);
			this.firmSchool.MaxLength = 70;
			this.firmSchool.Name = "firmSchool";
			this.firmSchool.Size = new System.Drawing.Size(154, 20);
			this.firmSchool.TabIndex = 170;
			// 
			// lblFirmSchool
			// 
			this.lblFirmSchool.AutoSize = true;
			this.lblFirmSchool.Location = new System.Drawing.Point(7, 50);
			this.lblFirmSchool.Name = "lblFirmSchool";
			this.lblFirmSchool.Size = new System.Drawing.Size(67, 13);
			this.lblFirmSchool.TabIndex = 2;
			this.lblFirmSchool.Text = "Firm/School:";
			// 
			// department
			// 
			this.department.Location = new System.Drawing.Point(107, 23);
			this.department.MaxLength = 70;
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(154, 20);
			this.department.TabIndex = 160;
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.Location = new System.Drawing.Point(7, 26);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(65, 13);
			this.lblDepartment.TabIndex = 0;
			this.lblDepartment.Text = "Department:";
			// 
			// gbYearOfBirthSex
			// 
			this.gbYearOfBirthSex.Controls.Add(this.ID);
			this.gbYearOfBirthSex.Controls.Add(this.txtYear);
			this.gbYearOfBirthSex.Controls.Add(this.txtMonth);
			this.gbYearOfBirthSex.Controls.Add(this.txtDay);
			this.gbYearOfBirthSex.Controls.Add(this.label2);
			this.gbYearOfBirthSex.Controls.Add(this.label1);
			this.gbYearOfBirthSex.Controls.Add(this.cbAutoGenerateID);
			this.gbYearOfBirthSex.Controls.Add(this.rbSexFemale);
			this.gbYearOfBirthSex.Controls.Add(this.rbSexMale);
			this.gbYearOfBirthSex.Controls.Add(this.age);
			this.gbYearOfBirthSex.Controls.Add(this.lblAge);
			this.gbYearOfBirthSex.Controls.Add(this.lblDOB);
			this.gbYearOfBirthSex.Controls.Add(this.lblSex);
			this.gbYearOfBirthSex.Controls.Add(this.lblID);
			this.gbYearOfBirthSex.Location = new System.Drawing.Point(1, 0);
			this.gbYearOfBirthSex.Name = "gbYearOfBirthSex";
			this.gbYearOfBirthSex.Size = new System.Drawing.Size(547, 75);
			this.gbYearOfBirthSex.TabIndex = 1;
			this.gbYearOfBirthSex.TabStop = false;
			this.gbYearOfBirthSex.Text = "Mandatory Info";
			// 
			// ID
			// 
			this.ID.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.ID.Location = new System.Drawing.Point(59, 40);
			this.ID.MaxLength = 20;
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(113, 20);
			this.ID.TabIndex = 10;
			this.ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ID_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(273, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 13);
			this.label2.TabIndex = 305;
			this.label2.Text = "/";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(228, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 13);
			this.label1.TabIndex = 304;
			this.label1.Text = "/";
			// 
			// cbAutoGenerateID
			// 
			this.cbAutoGenerateID.AutoSize = true;
			this.cbAutoGenerateID.Location = new System.Drawing.Point(59, 24);
			this.cbAutoGenerateID.Name = "cbAutoGenerateID";
			this.cbAutoGenerateID.Size = new System.Drawing.Size(104, 17);
			this.cbAutoGenerateID.TabIndex = 300;
			this.cbAutoGenerateID.TabStop = false;
			this.cbAutoGenerateID.Text = "Autogenerate ID";
			this.cbAutoGenerateID.UseVisualStyleBackColor = true;
			this.cbAutoGenerateID.CheckedChanged += new System.EventHandler(this.cbAutoGenerateID_CheckedChanged);
			// 
			// rbSexFemale
			// 
			this.rbSexFemale.AutoSize = true;
			this.rbSexFemale.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.rbSexFemale.Location = new System.Drawing.Point(474, 42);
			this.rbSexFemale.Name = "rbSexFemale";
			this.rbSexFemale.Size = new System.Drawing.Size(59, 17);
			this.rbSexFemale.TabIndex = 50;
			this.rbSexFemale.TabStop = true;
			this.rbSexFemale.Text = "Female";
			this.rbSexFemale.UseVisualStyleBackColor = false;
			// 
			// rbSexMale
			// 
			this.rbSexMale.AutoSize = true;
			this.rbSexMale.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.rbSexMale.Location = new System.Drawing.Point(474, 22);
			this.rbSexMale.Name = "rbSexMale";
			this.rbSexMale.Size = new System.Drawing.Size(48, 17);
			this.rbSexMale.TabIndex = 40;
			this.rbSexMale.TabStop = true;
			this.rbSexMale.Text = "Male";
			this.rbSexMale.UseVisualStyleBackColor = false;
			// 
			// age
			// 
			this.age.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.age.Enabled = false;
			this.age.Location = new System.Drawing.Point(363, 40);
			this.age.MaxLength = 1;
			this.age.Name = "age";
			this.age.Size = new System.Drawing.Size(28, 20);
			this.age.TabIndex = 30;
			this.age.TabStop = false;
			this.age.TextChanged += new System.EventHandler(this.age_TextChanged);
			// 
			// lblAge
			// 
			this.lblAge.AutoSize = true;
			this.lblAge.Location = new System.Drawing.Point(363, 24);
			this.lblAge.Name = "lblAge";
			this.lblAge.Size = new System.Drawing.Size(29, 13);
			this.lblAge.TabIndex = 17;
			this.lblAge.Text = "Age:";
			// 
			// lblDOB
			// 
			this.lblDOB.AutoSize = true;
			this.lblDOB.Location = new System.Drawing.Point(196, 24);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(57, 13);
			this.lblDOB.TabIndex = 13;
			this.lblDOB.Text = "Birth Date:";
			// 
			// lblSex
			// 
			this.lblSex.AutoSize = true;
			this.lblSex.Location = new System.Drawing.Point(432, 25);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(28, 13);
			this.lblSex.TabIndex = 11;
			this.lblSex.Text = "Sex:";
			this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbNotes
			// 
			this.gbNotes.Controls.Add(this.notes);
			this.gbNotes.Location = new System.Drawing.Point(276, 295);
			this.gbNotes.Name = "gbNotes";
			this.gbNotes.Size = new System.Drawing.Size(273, 100);
			this.gbNotes.TabIndex = 5;
			this.gbNotes.TabStop = false;
			this.gbNotes.Text = "Notes";
			// 
			// gbContactInfo
			// 
			this.gbContactInfo.Controls.Add(this.phone);
			this.gbContactInfo.Controls.Add(this.lblPhone);
			this.gbContactInfo.Controls.Add(this.email);
			this.gbContactInfo.Controls.Add(this.lblEmail);
			this.gbContactInfo.Location = new System.Drawing.Point(1, 206);
			this.gbContactInfo.Name = "gbContactInfo";
			this.gbContactInfo.Size = new System.Drawing.Size(272, 88);
			this.gbContactInfo.TabIndex = 4;
			this.gbContactInfo.TabStop = false;
			this.gbContactInfo.Text = "Contact Info";
			// 
			// phone
			// 
			this.phone.Location = new System.Drawing.Point(107, 49);
			this.phone.MaxLength = 50;
			this.phone.Name = "phone";
			this.phone.Size = new System.Drawing.Size(154, 20);
			this.phone.TabIndex = 150;
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(7, 52);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(41, 13);
			this.lblPhone.TabIndex = 2;
			this.lblPhone.Text = "Phone:";
			// 
			// email
			// 
			this.email.Location = new System.Drawing.Point(107, 22);
			this.email.MaxLength = 200;
			this.email.Name = "email";
			this.email.Size = new System.Drawing.Size(154, 20);
			this.email.TabIndex = 140;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new System.Drawing.Point(7, 26);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(35, 13);
			this.lblEmail.TabIndex = 0;
			this.lblEmail.Text = "Email:";
			// 
			// gbCustomInfo
			// 
			this.gbCustomInfo.Controls.Add(this._customFieldsControl);
			this.gbCustomInfo.Location = new System.Drawing.Point(1, 295);
			this.gbCustomInfo.Name = "gbCustomInfo";
			this.gbCustomInfo.Size = new System.Drawing.Size(272, 129);
			this.gbCustomInfo.TabIndex = 7;
			this.gbCustomInfo.TabStop = false;
			this.gbCustomInfo.Text = "Custom Information";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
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
			this._customFieldsControl.Size = new System.Drawing.Size(266, 110);
			this._customFieldsControl.TabIndex = 0;
			this._customFieldsControl.TopPadding = 0;
			// 
			// txtYear
			// 
			this.txtYear.AllowSpace = false;
			this.txtYear.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtYear.Location = new System.Drawing.Point(289, 40);
			this.txtYear.MaxLength = 4;
			this.txtYear.Name = "txtYear";
			this.txtYear.Size = new System.Drawing.Size(45, 20);
			this.txtYear.TabIndex = 25;
			this.txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtYear.TextChanged += new System.EventHandler(this.txtYear_TextChanged);
			// 
			// txtMonth
			// 
			this.txtMonth.AllowSpace = false;
			this.txtMonth.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtMonth.Location = new System.Drawing.Point(245, 40);
			this.txtMonth.MaxLength = 2;
			this.txtMonth.Name = "txtMonth";
			this.txtMonth.Size = new System.Drawing.Size(25, 20);
			this.txtMonth.TabIndex = 20;
			this.txtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtMonth.TextChanged += new System.EventHandler(this.txtMonth_TextChanged);
			// 
			// txtDay
			// 
			this.txtDay.AllowSpace = false;
			this.txtDay.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtDay.Location = new System.Drawing.Point(199, 40);
			this.txtDay.MaxLength = 2;
			this.txtDay.Name = "txtDay";
			this.txtDay.Size = new System.Drawing.Size(25, 20);
			this.txtDay.TabIndex = 15;
			this.txtDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDay.TextChanged += new System.EventHandler(this.txtDay_TextChanged);
			// 
			// PatientDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(550, 432);
			this.Controls.Add(this.gbCustomInfo);
			this.Controls.Add(this.gbContactInfo);
			this.Controls.Add(this.gbNotes);
			this.Controls.Add(this.gbYearOfBirthSex);
			this.Controls.Add(this.gbRelations);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbAddress);
			this.Controls.Add(this.gbName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PatientDataForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Patient Data";
			this.Load += new System.EventHandler(this.PatientDataForm_Load);
			this.gbName.ResumeLayout(false);
			this.gbName.PerformLayout();
			this.gbAddress.ResumeLayout(false);
			this.gbAddress.PerformLayout();
			this.gbRelations.ResumeLayout(false);
			this.gbRelations.PerformLayout();
			this.gbYearOfBirthSex.ResumeLayout(false);
			this.gbYearOfBirthSex.PerformLayout();
			this.gbNotes.ResumeLayout(false);
			this.gbNotes.PerformLayout();
			this.gbContactInfo.ResumeLayout(false);
			this.gbContactInfo.PerformLayout();
			this.gbCustomInfo.ResumeLayout(false);
			this.gbCustomInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
