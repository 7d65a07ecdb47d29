/*
 * Lets the user create, edit, delete and choose a default among the operators held by
 * SessionManager. The combo box holds a placeholder Operator with ID "-1" at index 0, followed by
 * the session's operators. Picking an entry runs cmbOperators_SelectedIndexChanged, which puts the
 * form in Create or Edit mode and fills the fields through the Operator property. Apply calls
 * SaveChanges, which copies the fields back with MapFormToOperator, writes them through the
 * operator gateway, and then refreshes the operator lists on MainForm and on a StartForm parent. A
 * chosen signature image is scaled into a 250 x 78 white bitmap when it is too large or too heavy,
 * and it is stored on the operator at the next save.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Implements IMultiLanguage through SetLanguage, which ManageOperatorsForm_Load calls, so
    /// every caption is replaced after the constructor has run.
    /// </summary>
    public class ManageOperatorsForm : Form, IMultiLanguage
    {
        #region Private & Protected Variables

        /// <summary>
        /// The operator bound to the fields. The selection handler replaces it through the Operator
        /// property, and in Create mode MapFormToOperator replaces it with a fresh instance.
        /// </summary>
        private Operator _operator;
        /// <summary>
        /// Set by cmbOperators_SelectedIndexChanged: Create for the placeholder and Edit for a real
        /// operator. SaveChanges branches on it and returns false for any other value.
        /// </summary>
        private FormBehaviour _behaviour;
        /// <summary>
        /// Holds the mode passed by the caller, either "MANAGE" or "CREATE". SetLanguage picks the
        /// window title and Apply caption from it, and the constructor hides OK and selects the
        /// placeholder for "CREATE".
        /// </summary>
        private string _action = "";
        /// <summary>
        /// Read only by PropagateChanges, to decide whether a StartForm also needs its operator
        /// list reloaded.
        /// </summary>
        private Form _parent;

        #endregion Private & Protected Variables

        #region UI Element Variables

        private System.Windows.Forms.GroupBox gbContactInfo;
        private System.Windows.Forms.TextBox phone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox email;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.GroupBox gbNotes;
        private System.Windows.Forms.TextBox notes;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Starts invisible in the designer, and btnOK_Click only closes the form without saving.
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.GroupBox gbAddress;
        private System.Windows.Forms.TextBox country;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox city;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox postalCode;
        private System.Windows.Forms.Label lblPostalCode;
        private System.Windows.Forms.TextBox street;
        private System.Windows.Forms.Label lblStreet;

        private System.Windows.Forms.GroupBox gbName;
        private System.Windows.Forms.TextBox lastName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox middleName;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.TextBox firstName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// After LoadOperators, index 0 is always the placeholder, so combo index n holds session
        /// operator n - 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOperators;
        private System.Windows.Forms.Label lblSelectOperator;

        #endregion UI Element Variables

        private System.Windows.Forms.Button btnDeleteOperator;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox firmSchool;
        private System.Windows.Forms.Label lblFirmSchool;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.GroupBox gbSignature;
        private System.Windows.Forms.Button btnBrowseImg;
        private System.Windows.Forms.PictureBox picBoxSignature;
        /// <summary>
        /// The FileOk handler does the loading and scaling, so a cancelled dialog leaves the
        /// signature unchanged.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog signatureImgDialog;
        /// <summary>
        /// Read-only help text whose lines SetLanguage replaces with translated paragraphs.
        /// </summary>
        private System.Windows.Forms.TextBox txtSignatureDesc;
        private System.Windows.Forms.Label lblSpecialization;
        private System.Windows.Forms.TextBox specialization;
        private System.Windows.Forms.CheckBox chkDefault;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before LoadOperators, because setting SelectedIndex raises
        /// SelectedIndexChanged, and that handler fills the controls it creates.
        /// </summary>
        public ManageOperatorsForm(Form parent, string action)
        {
            _parent = parent;
            _action = action;

            InitializeComponent();

            LoadOperators();

            if (cmbOperators.Items.Count > 0)
            {
                // Selects the entry whose RecID matches the session's current operator; if several
                // match, the last one stays selected. The placeholder is skipped when there is no
                // current operator.
                foreach (Operator op in cmbOperators.Items)
                {
                    if (op != null && SessionManager.GetInstance.CurrentOperator != null)
                    {
                        if (op.RecID == SessionManager.GetInstance.CurrentOperator.RecID)
                        {
                            cmbOperators.SelectedItem = op;
                        }
                    }
                }
            }

            // For "CREATE", this overrides the selection made above, so the form opens empty in
            // Create mode with OK hidden.
            if (action == "CREATE")
            {
                btnOK.Visible = false;
                cmbOperators.SelectedIndex = 0;
            }
            // SelectedItem is set at this point because LoadOperators always selects at least
            // index 0.
            chkDefault.Checked = ((Operator)cmbOperators.SelectedItem).Default;
        }

        /// <summary>
        /// Rebuilds the list: a placeholder with ID "-1" whose first name is language item 16, then
        /// all session operators. CurrentOperatorIndex is used as a combo index directly. For
        /// example, an index of 2 with three session operators gives Count 4 &gt; 2 and selects
        /// Items[2], which is the second session operator; an index beyond the list falls back to
        /// the placeholder.
        /// </summary>
        public void LoadOperators()
        {
            cmbOperators.Items.Clear();
            Operator newOperator = new Operator("-1");
            newOperator.Name.FirstName = LanguageManager.GetInstance.GetItem(16);
            cmbOperators.Items.Add(newOperator);
            cmbOperators.Items.AddRange(SessionManager.GetInstance.Operators);

            if (cmbOperators.Items.Count > SessionManager.GetInstance.CurrentOperatorIndex)
                cmbOperators.SelectedIndex = SessionManager.GetInstance.CurrentOperatorIndex;
            else
                cmbOperators.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the operator lists of other open forms so that they show what was just saved or
        /// deleted.
        /// </summary>
        private void PropagateChanges()
        {
            MainForm.GetInstance.LoadOperators();
            if (_parent is StartForm)
                ((StartForm)_parent).LoadOperators();
        }

        /// <summary>
        /// In Create mode, a new operator with a timestamp ID replaces _operator first. Without
        /// that, the fields would overwrite whichever operator was bound before the placeholder was
        /// chosen, because ClearForm leaves _operator in place. In Edit mode, the values go
        /// straight into the instance held in the combo box.
        /// </summary>
        private void MapFormToOperator()
        {
            if (_behaviour == FormBehaviour.Create)
            {
                _operator = new Operator(GenerateAutoID());
            }

            if (_operator != null)
            {
                _operator.Address.Street = this.street.Text;
                _operator.Address.City = this.city.Text;
                _operator.Address.PostalCode = this.postalCode.Text;
                _operator.Address.Country = this.country.Text;

                _operator.Name.Title = this.title.Text;
                _operator.Name.FirstName = this.firstName.Text;
                _operator.Name.MiddleName = this.middleName.Text;
                _operator.Name.LastName = this.lastName.Text;

                _operator.FirmSchool = this.firmSchool.Text;
                _operator.PhoneNumber = this.phone.Text;
                _operator.Email = this.email.Text;
                _operator.Note = this.notes.Text;
                _operator.Specialization = this.specialization.Text;
                _operator.Default = this.chkDefault.Checked;
                // Stores the image reference shown in the picture box, or null to remove the
                // signature.
                if (picBoxSignature.Image != null)
                    _operator.Signature = picBoxSignature.Image;
                else
                    _operator.Signature = null;
            }
        }

        /// <summary>
        /// Each Text assignment raises TextChanged, which re-enables Apply. Setting
        /// chkDefault.Checked raises chkDefault_CheckedChanged only when the value actually
        /// changes.
        /// </summary>
        private void MapOperatorToForm()
        {
            if (_operator != null)
            {
                this.street.Text = _operator.Address.Street;
                this.city.Text = _operator.Address.City;
                this.postalCode.Text = _operator.Address.PostalCode;
                this.country.Text = _operator.Address.Country;
                this.title.Text = _operator.Name.Title;
                this.firstName.Text = _operator.Name.FirstName;
                this.middleName.Text = _operator.Name.MiddleName;
                this.lastName.Text = _operator.Name.LastName;
                this.firmSchool.Text = _operator.FirmSchool;
                this.phone.Text = _operator.PhoneNumber;
                this.email.Text = _operator.Email;
                this.notes.Text = _operator.Note;
                this.specialization.Text = _operator.Specialization;
                this.chkDefault.Checked = _operator.Default;

                if (_operator.Signature != null)
                    picBoxSignature.Image = _operator.Signature;
                else
                    picBoxSignature.Image = null;
            }
        }

        /// <summary>
        /// Empties every field without touching _operator. Unchecking the default box raises
        /// chkDefault_CheckedChanged, which writes false to whichever operator is still bound.
        /// </summary>
        public void ClearForm()
        {
            this.title.Text = "";
            this.firstName.Text = "";
            this.middleName.Text = "";
            this.lastName.Text = "";
            this.street.Text = "";
            this.postalCode.Text = "";
            this.city.Text = "";
            this.country.Text = "";
            this.email.Text = "";
            this.firmSchool.Text = "";
            this.phone.Text = "";
            this.notes.Text = "";
            this.specialization.Text = "";
            this.chkDefault.Checked = false;
            this.picBoxSignature.Image = null;
        }

        /// <summary>
        /// The setter also pushes the operator into the controls, so assigning it is how the form
        /// is refreshed from an operator.
        /// </summary>
        public AudioConsole.BusinessLogic.Concepts.Operator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                MapOperatorToForm();
            }
        }

        // Generate Reckey
        private string GenerateAutoID()
        {
            // Builds a 14-digit yyyyMMddHHmmss string from local time. DateTime.Now is read once
            // per component.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append(DateTime.Now.Year.ToString());
            // Pads single-digit parts with a zero. For example, month 3 becomes "03" and second 7
            // becomes "07", which keeps the length fixed at 14.
            result.Append(DateTime.Now.Month.ToString().Length < 2 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString());
            result.Append(DateTime.Now.Day.ToString().Length < 2 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString());
            result.Append(DateTime.Now.Hour.ToString().Length < 2 ? "0" + DateTime.Now.Hour.ToString() : DateTime.Now.Hour.ToString());
            result.Append(DateTime.Now.Minute.ToString().Length < 2 ? "0" + DateTime.Now.Minute.ToString() : DateTime.Now.Minute.ToString());
            result.Append(DateTime.Now.Second.ToString().Length < 2 ? "0" + DateTime.Now.Second.ToString() : DateTime.Now.Second.ToString());

            return result.ToString();
        }

        /// <summary>
        /// Labels get a trailing colon added to the translated text. The numbers passed to GetItem
        /// are keys into LanguageManager.
        /// </summary>
        public void SetLanguage()
        {
            lblCity.Text = LanguageManager.GetInstance.GetItem(29) + ":";
            lblCountry.Text = LanguageManager.GetInstance.GetItem(30) + ":";
            lblEmail.Text = LanguageManager.GetInstance.GetItem(32) + ":";
            lblFirstName.Text = LanguageManager.GetInstance.GetItem(24) + ":";
            lblLastName.Text = LanguageManager.GetInstance.GetItem(26) + ":";
            lblMiddleName.Text = LanguageManager.GetInstance.GetItem(25) + ":";
            lblPhone.Text = LanguageManager.GetInstance.GetItem(31) + ":";
            lblPostalCode.Text = LanguageManager.GetInstance.GetItem(28) + ":";
            lblSelectOperator.Text = LanguageManager.GetInstance.GetItem(230) + ":";
            lblStreet.Text = LanguageManager.GetInstance.GetItem(27) + ":";
            lblTitle.Text = LanguageManager.GetInstance.GetItem(23) + ":";
            lblFirmSchool.Text = LanguageManager.GetInstance.GetItem(17) + ":";
            gbAddress.Text = LanguageManager.GetInstance.GetItem(39);
            gbContactInfo.Text = LanguageManager.GetInstance.GetItem(40);
            gbName.Text = LanguageManager.GetInstance.GetItem(42);
            gbNotes.Text = LanguageManager.GetInstance.GetItem(43);

            // Signature
            gbSignature.Text = LanguageManager.GetInstance.GetItem(949);
            lblSpecialization.Text = LanguageManager.GetInstance.GetItem(953) + ":";
            // The empty strings put blank lines between the three translated paragraphs.
            txtSignatureDesc.Lines = new string[]
            {
                LanguageManager.GetInstance.GetItem(950),
                "",
                LanguageManager.GetInstance.GetItem(951),
                "",
                LanguageManager.GetInstance.GetItem(952)
            };

            // Any other _action value leaves the designer's title and Apply caption in place. This
            // depends on _action and not on the current selection, so under "MANAGE" Apply shows
            // item 116 until the selection changes.
            if (_action == "MANAGE")
            {
                btnApply.Text = LanguageManager.GetInstance.GetItem(116);
                this.Text = LanguageManager.GetInstance.GetItem(10);
            }
            else if (_action == "CREATE")
            {
                btnApply.Text = LanguageManager.GetInstance.GetItem(59);
                this.Text = LanguageManager.GetInstance.GetItem(16);
            }

            btnCancel.Text = LanguageManager.GetInstance.GetItem(62);
            btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            btnDeleteOperator.Text = LanguageManager.GetInstance.GetItem(61);
            btnBrowseImg.Text = LanguageManager.GetInstance.GetItem(901);
            // Each filter is a description and a pattern list joined by "|". The three pairs give
            // JPEG, PNG and BMP choices, with language item 955 used in each description.
            signatureImgDialog.Filter = $"JPEG {LanguageManager.GetInstance.GetItem(955)} (*.jpg, *.jpeg)|*.jpg;*.jpeg|PNG {LanguageManager.GetInstance.GetItem(955)} (*.png)|*.png|BMP {LanguageManager.GetInstance.GetItem(955)} (*.bmp)|*.bmp";
            chkDefault.Text = LanguageManager.GetInstance.GetItem(957);
        }

        /// <summary>
        /// idx is taken before MapFormToOperator so that the Edit branch can write the updated
        /// operator back into the same combo slot.
        /// </summary>
        private bool SaveChanges()
        {
            int idx = cmbOperators.SelectedIndex;
            MapFormToOperator();

            if (_behaviour == FormBehaviour.Create)
            {
                // An empty first name blocks creation: the field turns yellow and message 139 is
                // shown. _operator has already been replaced by the unsaved new instance at this
                // point.
                if (firstName.Text == "")
                {
                    lblRemark.Text = LanguageManager.GetInstance.GetItem(139);
                    firstName.BackColor = System.Drawing.Color.Yellow;
                    firstName.Focus();

                    return false;
                }
                else
                {
                    // Creates the record, reloads the list, and selects each item whose ToString
                    // equals that of the current Operator property, so the last match wins.
                    // Reloading raises SelectedIndexChanged, which rebinds Operator before that
                    // comparison runs.
                    PersistenceManager.GetInstance.GetOperatorDBGateway().CreateOperator(Operator);
                    LoadOperators();
                    foreach (object op in cmbOperators.Items)
                        if (op.ToString().Equals(Operator.ToString()))
                            cmbOperators.SelectedItem = op;

                    firstName.BackColor = System.Drawing.Color.White;
                    lblRemark.Text = "";
                    firstName.Focus();

                    return true;
                }
            }
            else if (_behaviour == FormBehaviour.Edit)
            {
                PersistenceManager.GetInstance.GetOperatorDBGateway().UpdateOperator(Operator);

                int index = -1;
                bool screenToggle = true;
                // Only a default operator records its position and turns the operator screen off.
                // The position subtracts one for the placeholder, so an operator at combo index 3
                // is saved as DefaultOperatorIndex 2, and -1 means no default.
                if (Operator.Default)
                {
                    index = cmbOperators.Items.IndexOf(Operator) - 1;
                    screenToggle = false;
                }
                SetupManager.GetInstance.ShowOperatorScreen = screenToggle;
                SetupManager.GetInstance.UpdateStartup();
                SetupManager.GetInstance.SaveConfigFile();

                // SAVE DEFAULT OPERATOR
                UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex = index;
                UserSettingsManager.GetInstance.UpdateGeneralSettings();
                UserSettingsManager.GetInstance.SaveConfigFile();

                // Reassigning the slot with the same instance makes the combo box redraw its text
                // after a name change.
                cmbOperators.Items[idx] = Operator;
                firstName.BackColor = System.Drawing.Color.White;
                lblRemark.Text = "";
                firstName.Focus();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Closes without saving; unsaved edits are dropped.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The order of steps matters: first the mode and field contents are set, then the "999"
        /// check locks or unlocks controls, and finally the placeholder block overrides the delete
        /// and default controls. For the placeholder, the form is cleared, everything is enabled,
        /// and then Delete and the default box are disabled.
        /// </summary>
        private void cmbOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator selOp = cmbOperators.SelectedItem as Operator;

            firstName.BackColor = System.Drawing.Color.White;
            lblRemark.Text = "";

            if (selOp.ID != "-1")
            {
                // Binding the operator fires TextChanged on each field, so Apply becomes enabled
                // before the "999" block may disable it again.
                this.Operator = selOp;
                _behaviour = FormBehaviour.Edit;
                btnApply.Text = LanguageManager.GetInstance.GetItem(116);
                btnDeleteOperator.Enabled = true;
                gbSignature.Enabled = true;
                chkDefault.Enabled = true;
                chkDefault.Checked = Operator.Default;
            }
            else
            {
                _behaviour = FormBehaviour.Create;
                btnApply.Text = LanguageManager.GetInstance.GetItem(59);
                ClearForm();
            }
            // An operator with ID "999" is shown, but every field, Apply, OK, Delete and the
            // default box are disabled. Clearing the box here also raises
            // chkDefault_CheckedChanged, which sets this operator's in-memory Default to false.
            if (selOp.ID == "999")
            {
                lblSpecialization.Enabled = false;
                specialization.Enabled = false;
                lblFirmSchool.Enabled = false;
                firmSchool.Enabled = false;
                btnApply.Enabled = false;
                btnOK.Enabled = false;
                btnDeleteOperator.Enabled = false;
                chkDefault.Enabled = false;
                gbName.Enabled = false;
                gbAddress.Enabled = false;
                gbContactInfo.Enabled = false;
                gbNotes.Enabled = false;
                gbSignature.Enabled = false;
                chkDefault.Checked = false;
            }
            else  // Normal Operator
            {
                lblSpecialization.Enabled = true;
                specialization.Enabled = true;
                lblFirmSchool.Enabled = true;
                firmSchool.Enabled = true;
                btnApply.Enabled = true;
                btnOK.Enabled = true;
                btnDeleteOperator.Enabled = true;
                chkDefault.Enabled = true;
                gbName.Enabled = true;
                gbAddress.Enabled = true;
                gbContactInfo.Enabled = true;
                gbNotes.Enabled = true;
                gbSignature.Enabled = true;
            }

            // The placeholder can't be deleted or marked as default, but a signature can still be
            // chosen for the operator about to be created.
            if (selOp.ID == "-1")
            {
                btnDeleteOperator.Enabled = false;
                gbSignature.Enabled = true;
                chkDefault.Checked = false;
                chkDefault.Enabled = false;
            }
        }

        /// <summary>
        /// Closes without saving. Because the form's CancelButton is this button, Escape does the
        /// same.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Deletes by RecID without asking for confirmation, refreshes the other forms, and then
        /// selects the placeholder. That selection leaves the form empty and in Create mode.
        /// </summary>
        private void btnDeleteOperator_Click(object sender, EventArgs e)
        {
            Operator o = cmbOperators.SelectedItem as Operator;
            PersistenceManager.GetInstance.GetOperatorDBGateway().DeleteOperator(o.RecID);
            PropagateChanges();
            LoadOperators();
            cmbOperators.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs after the constructor, so the captions set here replace any that the
        /// constructor-time selection handler wrote.
        /// </summary>
        private void ManageOperatorsForm_Load(object sender, EventArgs e)
        {
            SetLanguage();
            SetupManager.GetInstance.AttachTouchKeyboardEvents(this.Controls);

            // With the new look, the header picture is swapped for a resource icon that is zoomed
            // to fit.
            if (MainForm.GetInstance.NewGuiLook)
            {
                pictureBox1.Image = null;
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox1.Image = Properties.Resources.Icon_doctor2;
            }
        }

        /// <summary>
        /// Wired to every text box's TextChanged and called after a signature loads. btnApply_Click
        /// disables Apply again after a successful save.
        /// </summary>
        private void SetApplyBtnEnabled(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        /// <summary>
        /// After a successful save, the changes are pushed to the other forms and Apply is disabled
        /// until the next edit.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            bool saved = SaveChanges();
            if (saved)
            {
                PropagateChanges();
                btnApply.Enabled = false;
            }

            // Close form after first operator is added
            if (saved && cmbOperators.SelectedIndex == 0)
            {
                Close();
            }
        }

        private void signatureImgDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Highest picture resolution: 250 px X 78 px

                Size pictureBoxSize = new System.Drawing.Size(250, 78);

                // The file's size in bytes and the image's pixel size both decide whether it must
                // be rescaled.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(signatureImgDialog.FileName);
                Image original = Image.FromFile(signatureImgDialog.FileName);

                // Images over 1,100,000 bytes, or larger than 250 x 78 in either direction, are
                // redrawn. A heavy but small image is scaled up to fit the same box.
                if (fileInfo.Length > 1100000 || original.Size.Width > pictureBoxSize.Width || original.Size.Height > pictureBoxSize.Height)
                {
                    Bitmap b = new Bitmap(pictureBoxSize.Width, pictureBoxSize.Height);
                    // Copies the source DPI so that the new bitmap keeps the same physical size
                    // when printed or zoomed.
                    b.SetResolution(original.HorizontalResolution, original.VerticalResolution);
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        // SourceCopy overwrites the target pixels instead of blending them. The
                        // other settings choose the highest-quality resampling.
                        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                        using (var wrapMode = new ImageAttributes())
                        {
                            wrapMode.SetWrapMode(WrapMode.TileFlipXY);

                            double imgRatioWidth = (double)pictureBoxSize.Width / original.Size.Width;
                            double imgRatioHeight = (double)pictureBoxSize.Height / original.Size.Height;

                            // Using the smaller ratio keeps the aspect ratio and makes sure both
                            // sides fit. For 500 x 100, the ratios are 0.5 and 0.78, so the image
                            // becomes 250 x 50. For 100 x 39, the ratios are 2.5 and 2, so it
                            // becomes 200 x 78.
                            double smallerRatio = imgRatioWidth < imgRatioHeight ? imgRatioWidth : imgRatioHeight;

                            int newHeight = Convert.ToInt32(original.Size.Height * smallerRatio);
                            int newWidth = Convert.ToInt32(original.Size.Width * smallerRatio);

                            // Centers the scaled image. The 250 x 50 case is drawn at x 0, y 14,
                            // and the 200 x 78 case at x 25, y 0.
                            int posX = Convert.ToInt32((pictureBoxSize.Width - (original.Size.Width * smallerRatio)) / 2);
                            int posY = Convert.ToInt32((pictureBoxSize.Height - (original.Size.Height * smallerRatio)) / 2);

                            // Fills the unused margins with white instead of leaving them
                            // transparent.
                            g.Clear(Color.White);
                            g.DrawImage(original, posX, posY, newWidth, newHeight);
                        }
                    }

                    picBoxSignature.Image = b;
                }
                else
                {
                    // Images within both limits are shown unchanged.
                    picBoxSignature.Image = original;
                }

                // A new signature counts as an edit, so Apply is enabled to let the user save it.
                SetApplyBtnEnabled(this, EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a file that is not a valid image, is shown with language
                // item 178 as the caption, and the current signature stays unchanged.
                MessageBox.Show(this, ex.Message, LanguageManager.GetInstance.GetItem(178), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrowseImg_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked here; the FileOk handler does all the work.
            signatureImgDialog.ShowDialog();
        }

        /// <summary>
        /// Keeps at most one Default flag among the combo items: checking the box clears the flag
        /// on every item, and the bound operator then gets the box's value. This only changes the
        /// objects in memory; the Edit branch of SaveChanges is what stores the flags.
        /// </summary>
        private void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDefault.Checked)
            {
                foreach (object op in cmbOperators.Items)
                {
                    if (((Operator)op).Default)
                    {
                        ((Operator)op).Default = false;
                    }
                }
            }
            Operator.Default = chkDefault.Checked;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageOperatorsForm));
            this.gbContactInfo = new System.Windows.Forms.GroupBox();
            this.phone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.email = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.gbNotes = new System.Windows.Forms.GroupBox();
            this.notes = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.country = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.city = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.postalCode = new System.Windows.Forms.TextBox();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.street = new System.Windows.Forms.TextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.lastName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.middleName = new System.Windows.Forms.TextBox();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.firstName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbOperators = new System.Windows.Forms.ComboBox();
            this.lblSelectOperator = new System.Windows.Forms.Label();
            this.btnDeleteOperator = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.firmSchool = new System.Windows.Forms.TextBox();
            this.lblFirmSchool = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.gbSignature = new System.Windows.Forms.GroupBox();
            this.txtSignatureDesc = new System.Windows.Forms.TextBox();
            this.btnBrowseImg = new System.Windows.Forms.Button();
            this.picBoxSignature = new System.Windows.Forms.PictureBox();
            this.signatureImgDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblSpecialization = new System.Windows.Forms.Label();
            this.specialization = new System.Windows.Forms.TextBox();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.gbContactInfo.SuspendLayout();
            this.gbNotes.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.gbName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbSignature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSignature)).BeginInit();
            this.SuspendLayout();
            // 
            // gbContactInfo
            // 
            this.gbContactInfo.Controls.Add(this.phone);
            this.gbContactInfo.Controls.Add(this.lblPhone);
            this.gbContactInfo.Controls.Add(this.email);
            this.gbContactInfo.Controls.Add(this.lblEmail);
            this.gbContactInfo.Location = new System.Drawing.Point(0, 238);
            this.gbContactInfo.Name = "gbContactInfo";
            this.gbContactInfo.Size = new System.Drawing.Size(272, 70);
            this.gbContactInfo.TabIndex = 273;
            this.gbContactInfo.TabStop = false;
            this.gbContactInfo.Text = "Contact Info";
            // 
            // phone
            // 
            this.phone.Location = new System.Drawing.Point(127, 42);
            this.phone.MaxLength = 20;
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(134, 20);
            this.phone.TabIndex = 150;
            this.phone.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            // email
            // 
            this.email.Location = new System.Drawing.Point(127, 18);
            this.email.MaxLength = 200;
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(134, 20);
            this.email.TabIndex = 140;
            this.email.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            // gbNotes
            // 
            this.gbNotes.Controls.Add(this.notes);
            this.gbNotes.Location = new System.Drawing.Point(274, 238);
            this.gbNotes.Name = "gbNotes";
            this.gbNotes.Size = new System.Drawing.Size(273, 70);
            this.gbNotes.TabIndex = 274;
            this.gbNotes.TabStop = false;
            this.gbNotes.Text = "Notes";
            // 
            // notes
            // 
            this.notes.Location = new System.Drawing.Point(10, 19);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.Size = new System.Drawing.Size(251, 43);
            this.notes.TabIndex = 180;
            this.notes.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(382, 454);
            this.btnCancel.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 276;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(301, 454);
            this.btnOK.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 275;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.gbAddress.Location = new System.Drawing.Point(275, 107);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(272, 125);
            this.gbAddress.TabIndex = 272;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            // 
            // country
            // 
            this.country.BackColor = System.Drawing.SystemColors.Window;
            this.country.Location = new System.Drawing.Point(124, 93);
            this.country.MaxLength = 50;
            this.country.Name = "country";
            this.country.Size = new System.Drawing.Size(136, 20);
            this.country.TabIndex = 130;
            this.country.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.city.Location = new System.Drawing.Point(125, 69);
            this.city.MaxLength = 50;
            this.city.Name = "city";
            this.city.Size = new System.Drawing.Size(135, 20);
            this.city.TabIndex = 120;
            this.city.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.postalCode.Location = new System.Drawing.Point(186, 45);
            this.postalCode.MaxLength = 20;
            this.postalCode.Name = "postalCode";
            this.postalCode.Size = new System.Drawing.Size(74, 20);
            this.postalCode.TabIndex = 110;
            this.postalCode.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.street.Location = new System.Drawing.Point(125, 21);
            this.street.MaxLength = 255;
            this.street.Name = "street";
            this.street.Size = new System.Drawing.Size(135, 20);
            this.street.TabIndex = 100;
            this.street.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.gbName.Location = new System.Drawing.Point(0, 107);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(272, 125);
            this.gbName.TabIndex = 271;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            // 
            // lastName
            // 
            this.lastName.Location = new System.Drawing.Point(127, 93);
            this.lastName.MaxLength = 50;
            this.lastName.Name = "lastName";
            this.lastName.Size = new System.Drawing.Size(134, 20);
            this.lastName.TabIndex = 90;
            this.lastName.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.middleName.Location = new System.Drawing.Point(127, 69);
            this.middleName.MaxLength = 50;
            this.middleName.Name = "middleName";
            this.middleName.Size = new System.Drawing.Size(134, 20);
            this.middleName.TabIndex = 80;
            this.middleName.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.firstName.Location = new System.Drawing.Point(127, 45);
            this.firstName.MaxLength = 50;
            this.firstName.Name = "firstName";
            this.firstName.Size = new System.Drawing.Size(134, 20);
            this.firstName.TabIndex = 70;
            this.firstName.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            this.title.Location = new System.Drawing.Point(127, 21);
            this.title.MaxLength = 10;
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(50, 20);
            this.title.TabIndex = 60;
            this.title.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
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
            // cmbOperators
            // 
            this.cmbOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperators.FormattingEnabled = true;
            this.cmbOperators.Location = new System.Drawing.Point(275, 22);
            this.cmbOperators.Name = "cmbOperators";
            this.cmbOperators.Size = new System.Drawing.Size(263, 21);
            this.cmbOperators.TabIndex = 277;
            this.cmbOperators.SelectedIndexChanged += new System.EventHandler(this.cmbOperators_SelectedIndexChanged);
            // 
            // lblSelectOperator
            // 
            this.lblSelectOperator.AutoSize = true;
            this.lblSelectOperator.Location = new System.Drawing.Point(105, 25);
            this.lblSelectOperator.Name = "lblSelectOperator";
            this.lblSelectOperator.Size = new System.Drawing.Size(84, 13);
            this.lblSelectOperator.TabIndex = 278;
            this.lblSelectOperator.Text = "Select Operator:";
            // 
            // btnDeleteOperator
            // 
            this.btnDeleteOperator.Location = new System.Drawing.Point(10, 454);
            this.btnDeleteOperator.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnDeleteOperator.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnDeleteOperator.Name = "btnDeleteOperator";
            this.btnDeleteOperator.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteOperator.TabIndex = 279;
            this.btnDeleteOperator.Text = "Delete";
            this.btnDeleteOperator.UseVisualStyleBackColor = true;
            this.btnDeleteOperator.Click += new System.EventHandler(this.btnDeleteOperator_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(463, 454);
            this.btnApply.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnApply.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 280;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 58);
            this.pictureBox1.TabIndex = 281;
            this.pictureBox1.TabStop = false;
            // 
            // firmSchool
            // 
            this.firmSchool.Location = new System.Drawing.Point(399, 74);
            this.firmSchool.MaxLength = 50;
            this.firmSchool.Name = "firmSchool";
            this.firmSchool.Size = new System.Drawing.Size(134, 20);
            this.firmSchool.TabIndex = 282;
            this.firmSchool.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // lblFirmSchool
            // 
            this.lblFirmSchool.AutoSize = true;
            this.lblFirmSchool.Location = new System.Drawing.Point(281, 77);
            this.lblFirmSchool.Name = "lblFirmSchool";
            this.lblFirmSchool.Size = new System.Drawing.Size(84, 13);
            this.lblFirmSchool.TabIndex = 283;
            this.lblFirmSchool.Text = "Clinic/Company:";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(104, 318);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(0, 13);
            this.lblRemark.TabIndex = 284;
            // 
            // gbSignature
            // 
            this.gbSignature.Controls.Add(this.txtSignatureDesc);
            this.gbSignature.Controls.Add(this.btnBrowseImg);
            this.gbSignature.Controls.Add(this.picBoxSignature);
            this.gbSignature.Location = new System.Drawing.Point(0, 314);
            this.gbSignature.Name = "gbSignature";
            this.gbSignature.Size = new System.Drawing.Size(547, 134);
            this.gbSignature.TabIndex = 285;
            this.gbSignature.TabStop = false;
            this.gbSignature.Text = "Signature";
            // 
            // txtSignatureDesc
            // 
            this.txtSignatureDesc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSignatureDesc.BackColor = System.Drawing.SystemColors.Info;
            this.txtSignatureDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSignatureDesc.Location = new System.Drawing.Point(9, 20);
            this.txtSignatureDesc.Multiline = true;
            this.txtSignatureDesc.Name = "txtSignatureDesc";
            this.txtSignatureDesc.ReadOnly = true;
            this.txtSignatureDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSignatureDesc.Size = new System.Drawing.Size(266, 107);
            this.txtSignatureDesc.TabIndex = 286;
            this.txtSignatureDesc.Text = "You can add a JPEG, PNG or BMP image to use as your personal signature.\r\n\r\nThe maxi" +
    "mum image dimensions are 250 x 78.\r\n\r\nThe maximum file size is 1.1 MB.\r\n";
            // 
            // btnBrowseImg
            // 
            this.btnBrowseImg.Location = new System.Drawing.Point(462, 104);
            this.btnBrowseImg.Name = "btnBrowseImg";
            this.btnBrowseImg.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseImg.TabIndex = 1;
            this.btnBrowseImg.Text = "Browse";
            this.btnBrowseImg.UseVisualStyleBackColor = true;
            this.btnBrowseImg.Click += new System.EventHandler(this.btnBrowseImg_Click);
            // 
            // picBoxSignature
            // 
            this.picBoxSignature.BackColor = System.Drawing.SystemColors.Window;
            this.picBoxSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxSignature.Location = new System.Drawing.Point(286, 19);
            this.picBoxSignature.Name = "picBoxSignature";
            this.picBoxSignature.Size = new System.Drawing.Size(251, 79);
            this.picBoxSignature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxSignature.TabIndex = 0;
            this.picBoxSignature.TabStop = false;
            // 
            // signatureImgDialog
            // 
            this.signatureImgDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.signatureImgDialog_FileOk);
            // 
            // lblSpecialization
            // 
            this.lblSpecialization.AutoSize = true;
            this.lblSpecialization.Location = new System.Drawing.Point(6, 77);
            this.lblSpecialization.Name = "lblSpecialization";
            this.lblSpecialization.Size = new System.Drawing.Size(75, 13);
            this.lblSpecialization.TabIndex = 286;
            this.lblSpecialization.Text = "Specialization:";
            // 
            // specialization
            // 
            this.specialization.Location = new System.Drawing.Point(127, 74);
            this.specialization.Name = "specialization";
            this.specialization.Size = new System.Drawing.Size(134, 20);
            this.specialization.TabIndex = 287;
            this.specialization.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Location = new System.Drawing.Point(436, 49);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(102, 17);
            this.chkDefault.TabIndex = 288;
            this.chkDefault.Text = "Default operator";
            this.chkDefault.UseVisualStyleBackColor = true;
            this.chkDefault.CheckedChanged += new System.EventHandler(this.chkDefault_CheckedChanged);
            // 
            // ManageOperatorsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(550, 488);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.specialization);
            this.Controls.Add(this.lblSpecialization);
            this.Controls.Add(this.gbSignature);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblFirmSchool);
            this.Controls.Add(this.firmSchool);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnDeleteOperator);
            this.Controls.Add(this.lblSelectOperator);
            this.Controls.Add(this.cmbOperators);
            this.Controls.Add(this.gbContactInfo);
            this.Controls.Add(this.gbNotes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.gbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ManageOperatorsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Operators";
            this.Load += new System.EventHandler(this.ManageOperatorsForm_Load);
            this.gbContactInfo.ResumeLayout(false);
            this.gbContactInfo.PerformLayout();
            this.gbNotes.ResumeLayout(false);
            this.gbNotes.PerformLayout();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbSignature.ResumeLayout(false);
            this.gbSignature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSignature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
