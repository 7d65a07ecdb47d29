/*
 * Edits the settings of one file-exchange interface: the input and output file paths, a PDF output
 * folder, a raw-data format, and which reports are generated automatically for each measurement
 * type. The constructor fills the fields from the "XML" entry of SetupManager's interface
 * settings, and the Interface setter later switches the control to another settings key. Clicking
 * a measurement-type button sets _selectedMeasureType, has MainForm load that type's reports, and
 * rebuilds the report combo box from MainForm's report list. Closing the combo's drop-down writes
 * the checked report names back into the settings. Most edits also call
 * SettingsForm.SetBtnApplyEnabled when a SettingsForm instance exists.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using System.Drawing;

namespace AudioConsole.Presentation.UserControls.Settings
{
    public class InterfaceXMLControl : UserControl,AudioConsole.Interfaces.IMultiLanguage
    {
        private string _descriptionFilePath = "";
        /// <summary>
        /// Key into SetupManager's InterfaceSettings and the value tested in
        /// ShowMeasureTypesForInterface and SetLanguage; it stays empty until the Interface
        /// property is set.
        /// </summary>
        private string _interface = "";
        /// <summary>
        /// Built by the field initializer, so LanguageManager must already be usable when the
        /// control is created; both file dialogs read it at the moment they open.
        /// </summary>
        private string _dialogFilter = string.Concat(LanguageManager.GetInstance.GetItem((int) eTextTableStandardTexts.InterfaceFileFilter), " | *.xml");
        /// <summary>
        /// Selects which per-type list of reports is read and written; HandleMeasureTypeButtons
        /// sets it, and until then it holds the enum's default value.
        /// </summary>
        private MeasureTypes _selectedMeasureType;

        GroupBox gbGroupBox;

        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private Button btnDescription1;
        private CheckBox cbRemoveInputfile;
        private TextBox txtInput;
        private TextBox txtOutput;
        private Button btnChangeOutput;
        private Button btnChangeInput;
        private Label lblXMLOutput;
        private Label lblXMLInput;
        private SaveFileDialog _inputFileDialog;
        private SaveFileDialog _outputFileDialog;
        private CheckBox cbActive;
        private CheckBox cbGeneratePDFfile;
        private CheckBox cbGenerateRawData;
        private CheckBox cbStoreMeasurementLocal;
        private Button btnDescription2;
        private Label lblPDFOutput;
        private Button btnChangePDFOutput;
        private TextBox txtPDFOutput;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblExportReports;
        private CheckComboBoxTest.CheckedComboBox chkCmbReports;
        private TableLayoutPanel tableLayoutPanel2;
        private NoFocusBorderCheckBox btnAud;
        private NoFocusBorderCheckBox btnTymp;
        private RadioButton rdbBGBau;
        private RadioButton rdbFormat2;
        private RadioButton rdbFormat1;
        private NoFocusBorderCheckBox btnSpeech;
        private Label lblAud;
        private Label lblTymp;
        private Label lblSpeech;
        #endregion

        #region Properties

        public Button BtnDescription1
        {
            get { return btnDescription1; }
        }
        public Button BtnDescription2
        {
            get { return btnDescription2; }
        }
        
        public string GroupBoxText
        {
            get { return gbGroupBox.Text; }
            set { gbGroupBox.Text = value; }
        }
        /// <summary>
        /// Replacing the reference does not move the child controls, which stay in the designer's
        /// group box; only GroupBoxText then works on the new box.
        /// </summary>
        public GroupBox GroupeBoxFrame
        {
            get { return gbGroupBox; }
            set { gbGroupBox = value; }
        }

        public RadioButton Format1RadioButton
        {
            get { return rdbFormat1; }
        }

        public RadioButton Format2RadioButton
        {
            get { return rdbFormat2; }
        }

        public RadioButton BGBAU_RadioButton
        {
            get { return rdbBGBau; }
        }

        public string DescriptionFilePath
        {
            get { return _descriptionFilePath; }
            set { _descriptionFilePath = value; }
        }

        /// <summary>
        /// The field is stored first because both calls read _interface.
        /// ShowMeasureTypesForInterface may already rebuild the report list through
        /// HandleMeasureTypeButtons, so the list can be built twice.
        /// </summary>
        public string Interface
        {
            get { return _interface; }
            set 
            {
                _interface = value;
                ShowMeasureTypesForInterface();
                LoadCheckedListBoxReports();
            }
        }

        /// <summary>
        /// Reads and writes the text box directly, so the value includes edits that have not been
        /// applied yet; setting it raises TextChanged, which updates the Apply button.
        /// </summary>
        public string InputFilename
        {
            get
            {
                return txtInput.Text;
            }
            set
            {
                txtInput.Text = value;
            }
        }

        public string OutputFilename
        {
            get
            {
                return txtOutput.Text;
            }
            set
            {
                txtOutput.Text = value;
            }
        }

        public string PDFFilename
        {
            get
            {
                return txtPDFOutput.Text;
            }
            set
            {
                txtPDFOutput.Text = value;
            }
        }

        public bool RemoveInputFile
        {
            get
            {
                return cbRemoveInputfile.Checked;
            }
            set
            {
                cbRemoveInputfile.Checked = value;
            }
        }

        public bool GeneratePdfFile
        {
            get
            {
                return cbGeneratePDFfile.Checked;
            }
            set
            {
                cbGeneratePDFfile.Checked = value;
            }
        }

        public CheckComboBoxTest.CheckedComboBox ChkCmbReports
        {
            get { return chkCmbReports; }
            set { chkCmbReports = value; }
        }

        /// <summary>
        /// This is the visible check box's state, not a stored settings value.
        /// </summary>
        public bool GenerateRawData
        {
            get
            {
                return cbGenerateRawData.Checked;
            }
            set
            {
                cbGenerateRawData.Checked = value;
                // CheckedChanged fires only when the value actually changes, so the handler is
                // called directly to bring the format radio buttons' Enabled state in line even
                // when the value stays the same.
                cbGenerateRawData_CheckedChanged(this, EventArgs.Empty);
                
            }
        }
        /// <summary>
        /// The three format radio buttons share the group box, so checking one unchecks the others;
        /// setting the checked one to false leaves none checked.
        /// </summary>
        public bool Format1RawData
        {
            get
            {
                return rdbFormat1.Checked;
            }
            set
            {
                rdbFormat1.Checked = value;
            }
        }

        public bool Format2RawData
        {
            get
            {
                return rdbFormat2.Checked;
            }
            set
            {
                rdbFormat2.Checked = value;
            }
        }

        public bool BGbauFormat
        {
            get
            {
                return rdbBGBau.Checked;
            }
            set
            {
                rdbBGBau.Checked = value;
            }
        }

        public bool StoreMeasurementLocal
        {
            get
            {
                return cbStoreMeasurementLocal.Checked;
            }
            set
            {
                cbStoreMeasurementLocal.Checked = value;
            }
        }
        /// <summary>
        /// cbActive is wired to cbRemoveInputfile's handler, so toggling it only refreshes the
        /// Apply button.
        /// </summary>
        public bool ActivateInterface
        {
            get
            {
                return cbActive.Checked;
            }
            set
            {
                cbActive.Checked = value;
            }
        }

        /// <summary>
        /// The designer starts cbActive hidden, so it appears only after this is set to true.
        /// </summary>
        public bool VisibleActivateInterface
        {
            get
            {
                return cbActive.Visible;
            }
            set
            {
                cbActive.Visible = value;
            }
        }

        public bool VisibleGenerateRawDataCheckBox
        {
            get
            {
                return cbGenerateRawData.Visible;
            }
            set
            {
                cbGenerateRawData.Visible = value;
            }
        }

        public bool VisibleBGbauRadioButton
        {
            get
            {
                return rdbBGBau.Visible;
            }
            set
            {
                rdbBGBau.Visible = value;
            }
        }

        public bool VisibleGeneratePDFfileCheckBox
        {
            get
            {
                return cbGeneratePDFfile.Visible;
            }
            set
            {
                cbGeneratePDFfile.Visible = value;
            }
        }

        /// <summary>
        /// If the value changes, the CheckedChanged handler also runs and updates the report label
        /// and combo box; if it does not change, only these three controls are set.
        /// </summary>
        public bool CheckedGeneratePDFfileCheckBox
        {
            get
            {
                return cbGeneratePDFfile.Checked;
            }
            set
            {
                cbGeneratePDFfile.Checked = value;
                txtPDFOutput.Enabled = value;
                btnChangePDFOutput.Enabled = value;
                lblPDFOutput.Enabled = value;
            }
        }

        public bool VisiblecbStoreMeasurementLocalCheckBox
        {
            get
            {
                return cbStoreMeasurementLocal.Visible;
            }
            set
            {
                cbStoreMeasurementLocal.Visible = value;
                // The text is reloaded before the suffix is added, so repeated sets do not stack "
                // (XML3)"; SetLanguage writes the plain text again, so the suffix remains only if
                // this setter runs after SetLanguage.
                cbStoreMeasurementLocal.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.StoreMeasurementLocalCheckbox);
                if (_interface == "XML2/XML3")
                    cbStoreMeasurementLocal.Text += " (XML3)";
            }
        }

        /// <summary>
        /// Only dialogs opened after the change use the new filter, because each click handler
        /// reads _dialogFilter when it builds its dialog.
        /// </summary>
        public string DialogFilter
        {
            get { return _dialogFilter; }
            set { _dialogFilter = value; }
        }

        public bool DescriptionButtonVisible
        {
            get
            {
                return btnDescription1.Visible;
            }
            set
            {
                btnDescription1.Visible = value;
            }
        }
        #endregion
        
        #region Init/Constructor
        /// <summary>
        /// _interface is still empty here, so the text boxes and check boxes are read from the
        /// "XML" settings entry. Assigning cbGeneratePDFfile.Checked raises its handler when the
        /// value changes; the handler falls back to the "XML" key, and with an empty interface it
        /// hides all the measurement-type buttons.
        /// </summary>
        public InterfaceXMLControl()
        {
            InitializeComponent();

            txtInput.Text = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).InputFilename;
            txtOutput.Text = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).OutputFilename;
            txtPDFOutput.Text = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).PdfFilepath;


            cbGeneratePDFfile.Checked = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).GeneratePDF;
            cbRemoveInputfile.Checked = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).RemoveInputFile;
            // "Name" matches the CCBoxItem.Name member that UpdateReportsToAutoGenerate later
            // saves, so the combo box shows the same strings that are stored.
            chkCmbReports.DisplayMember = "Name";
            chkCmbReports.ValueSeparator = ", ";
        }


        /// <summary>
        /// Load calls this method, so it runs once the control is first shown.
        /// </summary>
        public void SetLanguage()
        {
            lblXMLInput.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.lblXMLInput);
            lblXMLOutput.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.lblXMLOutput);
            btnDescription1.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnXMLDescription);


            lblAud.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnName_Audiogram);
            lblTymp.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnName_Tympanogram);
            lblSpeech.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnName_Speech);

            cbRemoveInputfile.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.cbRemoveInputfile);
            cbActive.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.gbInterfaceState_active);

            cbStoreMeasurementLocal.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.StoreMeasurementLocalCheckbox);
            cbGeneratePDFfile.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.PDFCheckbox);
            cbGenerateRawData.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.RawdataCheckbox);
            lblPDFOutput.Text = LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.Label_PDFOutput);

            // The label uses language entry 122 with a colon appended.
            lblExportReports.Text = LanguageManager.GetInstance.GetItem(122) + @":";

            // For the combined interface, both description buttons get a prefix, which replaces
            // the text set for btnDescription1 a few lines above.
            if(_interface == "XML2/XML3")
            {
                btnDescription1.Text = "XML2 " + LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnXMLDescription);
                btnDescription2.Text = "XML3 " + LanguageManager.GetInstance.GetItem((int)eTextTableStandardTexts.btnXMLDescription);
            }

        }

        /// <summary>
        /// The designer's images are replaced by copies of the same resources scaled to the
        /// DPI-corrected size, so the icons keep their proportion to the rescaled text.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            btnChangeInput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.browseFolder.Size),true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnChangeOutput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.browseFolder.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnChangePDFOutput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.browseFolder.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnAud.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.audiogram, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.audiogram.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnSpeech.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.speech, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.speech.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            btnTymp.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tympanogram, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tympanogram.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// Clears the combo box first, so the loop index i equals each new item's position, and
        /// SetItemChecked(i, …) targets the item just added. For example, with MainForm reports
        /// ["A","B","C"] and stored names ["B"], the items are A(0), B(1), C(2), and only index 1
        /// is checked.
        /// </summary>
        public void LoadCheckedListBoxReports()
        {
            chkCmbReports.Items.Clear();
            // Nothing is loaded without an interface or when the interface equals language entry
            // 170; in those cases the combo box is left empty.
            if (!string.IsNullOrEmpty(_interface) && _interface != LanguageManager.GetInstance.GetItem(170))
            {
                for (int i = 0; i < MainForm.GetInstance.ReportCombobox.Items.Count; i++)
                {
                    string reportYype = MainForm.GetInstance.ReportCombobox.Items[i].ToString();
                    // A report is checked by exact string match between the MainForm combo item's
                    // text and the stored list for the current interface and measurement type.
                    bool bChecked = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[_interface]).GetReportsToAutoGenerateByType(_selectedMeasureType).Contains(reportYype);
                    chkCmbReports.Items.Add(new CheckComboBoxTest.CCBoxItem(reportYype, i));
                    chkCmbReports.SetItemChecked(i, bChecked);
                }
            }
        }

        /// <summary>
        /// The stored list is cleared in place and refilled with the names of the checked items, so
        /// it ends up holding exactly the current check state for _interface and
        /// _selectedMeasureType.
        /// </summary>
        public void UpdateReportsToAutoGenerate()
        {
            ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[_interface]).GetReportsToAutoGenerateByType(_selectedMeasureType).Clear();
            foreach (object item in chkCmbReports.CheckedItems)
            {
                CheckComboBoxTest.CCBoxItem ccLI = (CheckComboBoxTest.CCBoxItem)item;

                ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[_interface]).GetReportsToAutoGenerateByType(_selectedMeasureType).Add(ccLI.Name);
            }
        }

        /// <summary>
        /// Decides which measurement-type buttons appear. If the PDF box is unchecked, or the
        /// interface is not recognized, all are hidden. XML, VAL and IDS show only the audiogram;
        /// GDT shows the audiogram and tympanogram; XML2/XML3 shows all three.
        /// </summary>
        private void ShowMeasureTypesForInterface()
        {
            if(cbGeneratePDFfile.Checked)
            {
                if (_interface == "XML" ||_interface == "VAL" ||  _interface == "IDS")
                {
                    btnAud.Visible = true;
                    lblAud.Visible = true;
                    btnSpeech.Visible = false;
                    lblSpeech.Visible = false;
                    btnTymp.Visible = false;
                    lblTymp.Visible = false;

                    // Only the audiogram is visible here, so it is forced to be the selection,
                    // which also reloads that type's reports.
                    HandleMeasureTypeButtons(btnAud, EventArgs.Empty);
                }
                else if (_interface == "GDT")
                {
                    btnAud.Visible = true;
                    lblAud.Visible = true;
                    btnSpeech.Visible = false;
                    lblSpeech.Visible = false;
                    btnTymp.Visible = true;
                    lblTymp.Visible = true;

                    // Speech is hidden for GDT, so a selected speech button is moved to the
                    // audiogram; a tympanogram selection is kept.
                    if(btnSpeech.Checked)
                        HandleMeasureTypeButtons(btnAud, EventArgs.Empty);
                }
                else if (_interface == "XML2/XML3") // special case --> XML2 '_interface' is now "XML2/XML3"
                {
                    btnAud.Visible = true;
                    lblAud.Visible = true;
                    btnSpeech.Visible = true;
                    lblSpeech.Visible = true;
                    btnTymp.Visible = true;
                    lblTymp.Visible = true;

                    
                }
                else
                {
                    btnAud.Visible = false;
                    lblAud.Visible = false;
                    btnSpeech.Visible = false;
                    lblSpeech.Visible = false;
                    btnTymp.Visible = false;
                    lblTymp.Visible = false;
                }
            }
            else
            {

                btnAud.Visible = false;
                lblAud.Visible = false;
                btnSpeech.Visible = false;
                lblSpeech.Visible = false;
                btnTymp.Visible = false;
                lblTymp.Visible = false;
            }
                
        }


        /// <summary>
        /// Shared by the three measurement labels: the enabled one, which is the selected type, is
        /// underlined. Each change builds a new Font whose style is replaced, not combined with the
        /// old one.
        /// </summary>
        private void HandleLabelsEnabledChanged(object sender, EventArgs e)
        {
            Label currentLabel = sender as Label;

            if(currentLabel.Enabled)
                currentLabel.Font = new Font(currentLabel.Font, FontStyle.Underline);
            else
                currentLabel.Font = new Font(currentLabel.Font, FontStyle.Regular);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Created once in InitializeComponent and reused on every click, whereas the two file
        /// dialogs are re-created on each click.
        /// </summary>
        private FolderBrowserDialog _pdfOutputDialog;
        /// <summary>
        /// Starts in the common application-data folder when the path lies under it or has no
        /// backslash; otherwise it starts in the folder before the last backslash, e.g.
        /// "D:\exch\out.xml" starts in "D:\exch". The text box changes only through FileOk, so
        /// cancelling leaves it untouched.
        /// </summary>
        private void btnChangeOutput_Click(object sender, EventArgs e)
        {
            _outputFileDialog = new SaveFileDialog();
            _outputFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(_outputFileDialog_FileOk);
            if (txtOutput.Text.IndexOf(Application.CommonAppDataPath) != -1 || txtOutput.Text.LastIndexOf("\\") == -1)
                _outputFileDialog.InitialDirectory = Application.CommonAppDataPath;
            else
                _outputFileDialog.InitialDirectory = txtOutput.Text.Substring(0, txtOutput.Text.LastIndexOf("\\"));

            _outputFileDialog.Filter = _dialogFilter;
            _outputFileDialog.ShowDialog();
        }

        /// <summary>
        /// FileOk is raised only when the user confirms a name, so this is the single place the
        /// chosen output path enters the text box.
        /// </summary>
        void _outputFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtOutput.Text = _outputFileDialog.FileName;
            
        }

        void _inputFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtInput.Text = _inputFileDialog.FileName;

        }

        /// <summary>
        /// Same start-folder rule as the output button. A SaveFileDialog is used, so a file name
        /// that does not exist yet can be chosen.
        /// </summary>
        private void btnChangeInput_Click(object sender, EventArgs e)
        {
            _inputFileDialog = new SaveFileDialog();
            _inputFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(_inputFileDialog_FileOk);
            
            if (txtInput.Text.IndexOf(Application.CommonAppDataPath) != -1 || txtInput.Text.LastIndexOf("\\") == -1)
                _inputFileDialog.InitialDirectory = Application.CommonAppDataPath;
            else
                _inputFileDialog.InitialDirectory = txtInput.Text.Substring(0, txtInput.Text.LastIndexOf("\\"));

            _inputFileDialog.Filter = _dialogFilter;
            _inputFileDialog.ShowDialog();

        }

        /// <summary>
        /// Starts whatever string btnDescription1.Tag holds; this control never assigns the Tag
        /// itself.
        /// </summary>
        private void btnXmlDefinition_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo  info = new System.Diagnostics.ProcessStartInfo(btnDescription1.Tag.ToString());
            System.Diagnostics.Process.Start(info);
        }

        /// <summary>
        /// Text changes, including those made by the constructor and the InputFilename setter, only
        /// notify the settings form when an instance exists.
        /// </summary>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void txtOutput_TextChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void cbRemoveInputfile_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }
        #endregion

        /// <summary>
        /// Order: texts are set first, then images are scaled, then the audiogram is selected,
        /// which sets _selectedMeasureType and loads its reports even while the buttons are hidden.
        /// </summary>
        private void InterfaceXMLControl_Load(object sender, EventArgs e)
        {
            SetLanguage();
            RescaleDPISensitiveControls();
            HandleMeasureTypeButtons(btnAud, EventArgs.Empty);
        }

        /// <summary>
        /// Raw-data format choices can be changed only while raw-data generation is checked.
        /// </summary>
        private void cbGenerateRawData_CheckedChanged(object sender, EventArgs e)
        {
            rdbBGBau.Enabled = cbGenerateRawData.Checked;
            rdbFormat1.Enabled = cbGenerateRawData.Checked;
            rdbFormat2.Enabled = cbGenerateRawData.Checked;

            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        /// <summary>
        /// Falls back to the "XML" key while no interface is set, as during construction.
        /// GeneratePDF is written into the settings object right away, not when Apply is pressed.
        /// The PDF path and report controls follow the check box, then the button visibility is
        /// refreshed.
        /// </summary>
        private void cbGeneratePDFfile_CheckedChanged(object sender, EventArgs e)
        {
            string interfaces = string.IsNullOrEmpty(_interface) ? "XML" : _interface;

            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();

            ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[interfaces]).GeneratePDF = cbGeneratePDFfile.Checked;
            if (cbGeneratePDFfile.Checked)
            {
                txtPDFOutput.Enabled = true;
                btnChangePDFOutput.Enabled = true;
                lblPDFOutput.Enabled = true;
                lblExportReports.Enabled = true;
                chkCmbReports.Enabled = true;
            }
            else
            {
                txtPDFOutput.Enabled = false;
                btnChangePDFOutput.Enabled = false;
                lblPDFOutput.Enabled = false;
                lblExportReports.Enabled = false;
                chkCmbReports.Enabled = false;
            }

            ShowMeasureTypesForInterface();
        }

        /// <summary>
        /// Saving happens only when the drop-down closes, so checks made while it is open are
        /// stored together.
        /// </summary>
        private void chkCmbReports_DropDownClosed(object sender, EventArgs e)
        {
           UpdateReportsToAutoGenerate();
        }

        /// <summary>
        /// The sender is matched by reference, and the type is reset to None first, so an unknown
        /// sender selects no type and still reloads reports for None. For example, clicking btnTymp
        /// selects ImpedanceSession, checks only btnTymp and enables only lblTymp, which the label
        /// handler then underlines. Setting Checked explicitly keeps the clicked button selected
        /// even if the click toggled it off.
        /// </summary>
        private void HandleMeasureTypeButtons(object sender, EventArgs e)
        {
            NoFocusBorderCheckBox currentButton = sender as NoFocusBorderCheckBox;
            _selectedMeasureType = MeasureTypes.None;
            
            if (currentButton == btnAud)
            {
                _selectedMeasureType = MeasureTypes.AudioSession;
                btnAud.Checked = true;
                lblAud.Enabled = true;
                btnSpeech.Checked = false;
                lblSpeech.Enabled = false;
                btnTymp.Checked = false;
                lblTymp.Enabled = false;
            }
            else if (currentButton == btnSpeech)
            {
                _selectedMeasureType = MeasureTypes.SpeechSession;
                btnAud.Checked = false;
                lblAud.Enabled = false;
                btnSpeech.Checked = true;
                lblSpeech.Enabled = true;
                btnTymp.Checked = false;
                lblTymp.Enabled = false;
            }
            else if (currentButton == btnTymp)
            {
                _selectedMeasureType = MeasureTypes.ImpedanceSession;
                btnAud.Checked = false;
                lblAud.Enabled = false;
                btnSpeech.Checked = false;
                lblSpeech.Enabled = false;
                btnTymp.Checked = true;
                lblTymp.Enabled = true;
            }

            // LoadCheckedListBoxReports reads MainForm's report combo box, so it runs after
            // MainForm.LoadReports has been given the new measurement type.
            MainForm.GetInstance.LoadReports(_selectedMeasureType);
            LoadCheckedListBoxReports();
        }

        private void cbStoreMeasurementLocal_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        /// <summary>
        /// Same as the first description button, but it starts the string held in
        /// btnDescription2.Tag.
        /// </summary>
        private void btnDescription2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(btnDescription2.Tag.ToString());
            System.Diagnostics.Process.Start(info);
        }

        /// <summary>
        /// Shared by all three format radio buttons.
        /// </summary>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnChangePDFOutput_Click(object sender, EventArgs e)
        {
            // SelectedPath is set only when the current path is an existing folder.
            if (Directory.Exists(txtPDFOutput.Text))
                _pdfOutputDialog.SelectedPath = txtPDFOutput.Text;
            // The dialog result decides whether the path is taken; cancelling leaves the text box
            // as it was.
            DialogResult dlgRes = _pdfOutputDialog.ShowDialog();

            // A trailing backslash is appended, so "D:\Reports" is stored as "D:\Reports\".
            if (dlgRes == DialogResult.OK)
                txtPDFOutput.Text = _pdfOutputDialog.SelectedPath + (@"\");
        }

        private void txtPDFOutput_TextChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        #region Component Designer generated code
        /// <summary>
        /// base.Dispose disposes the child controls added to Controls; the components container is
        /// disposed only when it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wiring to note: cbActive shares cbRemoveInputfile's handler, the three format radio
        /// buttons share one handler, the three measurement buttons share HandleMeasureTypeButtons,
        /// and the three labels share HandleLabelsEnabledChanged. The PDF path, report label and
        /// report combo box start disabled; the measurement buttons, btnDescription2 and cbActive
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbGroupBox = new GroupBox();
            this.rdbBGBau = new RadioButton();
            this.rdbFormat2 = new RadioButton();
            this.rdbFormat1 = new RadioButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cbGeneratePDFfile = new CheckBox();
            this.lblExportReports = new Label();
            this.chkCmbReports = new CheckComboBoxTest.CheckedComboBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblTymp = new Label();
            this.lblSpeech = new Label();
            this.btnSpeech = new NoFocusBorderCheckBox();
            this.btnAud = new NoFocusBorderCheckBox();
            this.btnTymp = new NoFocusBorderCheckBox();
            this.lblAud = new Label();
            this.btnChangePDFOutput = new Button();
            this.txtPDFOutput = new TextBox();
            this.lblPDFOutput = new Label();
            this.btnDescription2 = new Button();
            this.cbStoreMeasurementLocal = new CheckBox();
            this.cbGenerateRawData = new CheckBox();
            this.cbActive = new CheckBox();
            this.btnDescription1 = new Button();
            this.cbRemoveInputfile = new CheckBox();
            this.txtInput = new TextBox();
            this.txtOutput = new TextBox();
            this.btnChangeOutput = new Button();
            this.btnChangeInput = new Button();
            this.lblXMLOutput = new Label();
            this.lblXMLInput = new Label();
            this._inputFileDialog = new SaveFileDialog();
            this._outputFileDialog = new SaveFileDialog();
            this._pdfOutputDialog = new FolderBrowserDialog();
            this.gbGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGroupBox
            // 
            this.gbGroupBox.AutoSize = true;
            this.gbGroupBox.Controls.Add(this.rdbBGBau);
            this.gbGroupBox.Controls.Add(this.rdbFormat2);
            this.gbGroupBox.Controls.Add(this.rdbFormat1);
            this.gbGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.gbGroupBox.Controls.Add(this.btnChangePDFOutput);
            this.gbGroupBox.Controls.Add(this.txtPDFOutput);
            this.gbGroupBox.Controls.Add(this.lblPDFOutput);
            this.gbGroupBox.Controls.Add(this.btnDescription2);
            this.gbGroupBox.Controls.Add(this.cbStoreMeasurementLocal);
            this.gbGroupBox.Controls.Add(this.cbGenerateRawData);
            this.gbGroupBox.Controls.Add(this.cbActive);
            this.gbGroupBox.Controls.Add(this.btnDescription1);
            this.gbGroupBox.Controls.Add(this.cbRemoveInputfile);
            this.gbGroupBox.Controls.Add(this.txtInput);
            this.gbGroupBox.Controls.Add(this.txtOutput);
            this.gbGroupBox.Controls.Add(this.btnChangeOutput);
            this.gbGroupBox.Controls.Add(this.btnChangeInput);
            this.gbGroupBox.Controls.Add(this.lblXMLOutput);
            this.gbGroupBox.Controls.Add(this.lblXMLInput);
            this.gbGroupBox.Location = new Point(3, 0);
            this.gbGroupBox.Name = "gbGroupBox";
            this.gbGroupBox.Size = new Size(564, 337);
            this.gbGroupBox.TabIndex = 4;
            this.gbGroupBox.TabStop = false;
            this.gbGroupBox.Text = "XML";
            // 
            // rdbBGBau
            // 
            this.rdbBGBau.AutoSize = true;
            this.rdbBGBau.Location = new Point(269, 301);
            this.rdbBGBau.Name = "rdbBGBau";
            this.rdbBGBau.Size = new Size(97, 17);
            this.rdbBGBau.TabIndex = 23;
            this.rdbBGBau.TabStop = true;
            this.rdbBGBau.Text = "BG BAU format";
            this.rdbBGBau.TextAlign = ContentAlignment.MiddleRight;
            this.rdbBGBau.UseVisualStyleBackColor = true;
            this.rdbBGBau.CheckedChanged += new EventHandler(this.radioButtons_CheckedChanged);
            // 
            // rdbFormat2
            // 
            this.rdbFormat2.AutoSize = true;
            this.rdbFormat2.Location = new Point(269, 281);
            this.rdbFormat2.Name = "rdbFormat2";
            this.rdbFormat2.Size = new Size(284, 17);
            this.rdbFormat2.TabIndex = 22;
            this.rdbFormat2.TabStop = true;
            this.rdbFormat2.Text = "Format 2 (Seite,Wandler,Signal,Hz,dB HL, masking dB)";
            this.rdbFormat2.TextAlign = ContentAlignment.MiddleRight;
            this.rdbFormat2.UseVisualStyleBackColor = true;
            this.rdbFormat2.CheckedChanged += new EventHandler(this.radioButtons_CheckedChanged);
            // 
            // rdbFormat1
            // 
            this.rdbFormat1.AutoSize = true;
            this.rdbFormat1.Location = new Point(269, 263);
            this.rdbFormat1.Name = "rdbFormat1";
            this.rdbFormat1.Size = new Size(123, 17);
            this.rdbFormat1.TabIndex = 21;
            this.rdbFormat1.TabStop = true;
            this.rdbFormat1.Text = "Format 1 (Hz, db HL)";
            this.rdbFormat1.TextAlign = ContentAlignment.MiddleRight;
            this.rdbFormat1.UseVisualStyleBackColor = true;
            this.rdbFormat1.CheckedChanged += new EventHandler(this.radioButtons_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60.66351F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.33649F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 392F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.cbGeneratePDFfile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExportReports, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkCmbReports, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Location = new Point(15, 126);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new Size(532, 69);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // cbGeneratePDFfile
            // 
            this.cbGeneratePDFfile.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbGeneratePDFfile, 2);
            this.cbGeneratePDFfile.Dock = DockStyle.Fill;
            this.cbGeneratePDFfile.Location = new Point(3, 3);
            this.cbGeneratePDFfile.Name = "cbGeneratePDFfile";
            this.cbGeneratePDFfile.Size = new Size(133, 35);
            this.cbGeneratePDFfile.TabIndex = 11;
            this.cbGeneratePDFfile.Text = "GeneratePdfFile";
            this.cbGeneratePDFfile.UseVisualStyleBackColor = true;
            this.cbGeneratePDFfile.CheckedChanged += new EventHandler(this.cbGeneratePDFfile_CheckedChanged);
            // 
            // lblExportReports
            // 
            this.lblExportReports.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblExportReports, 2);
            this.lblExportReports.Dock = DockStyle.Right;
            this.lblExportReports.Enabled = false;
            this.lblExportReports.Location = new Point(89, 41);
            this.lblExportReports.Name = "lblExportReports";
            this.lblExportReports.Size = new Size(47, 28);
            this.lblExportReports.TabIndex = 12;
            this.lblExportReports.Text = "Reports:";
            this.lblExportReports.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkCmbReports
            // 
            this.chkCmbReports.CheckOnClick = true;
            this.chkCmbReports.Dock = DockStyle.Fill;
            this.chkCmbReports.DrawMode = DrawMode.OwnerDrawVariable;
            this.chkCmbReports.DropDownHeight = 1;
            this.chkCmbReports.Enabled = false;
            this.chkCmbReports.FormattingEnabled = true;
            this.chkCmbReports.IntegralHeight = false;
            this.chkCmbReports.Location = new Point(142, 44);
            this.chkCmbReports.Name = "chkCmbReports";
            this.chkCmbReports.Size = new Size(387, 21);
            this.chkCmbReports.TabIndex = 13;
            this.chkCmbReports.ValueSeparator = ", ";
            this.chkCmbReports.DropDownClosed += new EventHandler(this.chkCmbReports_DropDownClosed);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.001F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.33233F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.001F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.33233F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.001F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.33233F));
            this.tableLayoutPanel2.Controls.Add(this.lblTymp, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSpeech, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSpeech, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAud, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnTymp, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAud, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(142, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new Size(387, 35);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // lblTymp
            // 
            this.lblTymp.AutoSize = true;
            this.lblTymp.Dock = DockStyle.Fill;
            this.lblTymp.Enabled = false;
            this.lblTymp.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTymp.Location = new Point(297, 0);
            this.lblTymp.Name = "lblTymp";
            this.lblTymp.Size = new Size(87, 35);
            this.lblTymp.TabIndex = 16;
            this.lblTymp.Text = "Tympanogram";
            this.lblTymp.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTymp.EnabledChanged += new EventHandler(this.HandleLabelsEnabledChanged);
            // 
            // lblSpeech
            // 
            this.lblSpeech.AutoSize = true;
            this.lblSpeech.Dock = DockStyle.Fill;
            this.lblSpeech.Enabled = false;
            this.lblSpeech.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeech.Location = new Point(169, 0);
            this.lblSpeech.Name = "lblSpeech";
            this.lblSpeech.Size = new Size(84, 35);
            this.lblSpeech.TabIndex = 15;
            this.lblSpeech.Text = "Speech";
            this.lblSpeech.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSpeech.EnabledChanged += new EventHandler(this.HandleLabelsEnabledChanged);
            // 
            // btnSpeech
            // 
            this.btnSpeech.Anchor = AnchorStyles.None;
            this.btnSpeech.Appearance = Appearance.Button;
            this.btnSpeech.BackColor = Color.White;
            this.btnSpeech.FlatAppearance.BorderColor = SystemColors.ControlDark;
            this.btnSpeech.FlatAppearance.CheckedBackColor = SystemColors.Control;
            this.btnSpeech.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnSpeech.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 229, 229);
            this.btnSpeech.FlatStyle = FlatStyle.Flat;
            this.btnSpeech.Image = AudioConsole.Properties.Resources.speech;
            this.btnSpeech.Location = new Point(132, 3);
            this.btnSpeech.Name = "btnSpeech";
            this.btnSpeech.Size = new Size(29, 29);
            this.btnSpeech.TabIndex = 13;
            this.btnSpeech.UseVisualStyleBackColor = false;
            this.btnSpeech.Visible = false;
            this.btnSpeech.Click += new EventHandler(this.HandleMeasureTypeButtons);
            // 
            // btnAud
            // 
            this.btnAud.Anchor = AnchorStyles.None;
            this.btnAud.Appearance = Appearance.Button;
            this.btnAud.BackColor = Color.White;
            this.btnAud.FlatAppearance.BorderColor = SystemColors.ControlDark;
            this.btnAud.FlatAppearance.CheckedBackColor = SystemColors.Control;
            this.btnAud.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnAud.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 229, 229);
            this.btnAud.FlatStyle = FlatStyle.Flat;
            this.btnAud.Image = AudioConsole.Properties.Resources.audiogram;
            this.btnAud.Location = new Point(4, 3);
            this.btnAud.Name = "btnAud";
            this.btnAud.Size = new Size(29, 29);
            this.btnAud.TabIndex = 10;
            this.btnAud.UseVisualStyleBackColor = false;
            this.btnAud.Visible = false;
            this.btnAud.Click += new EventHandler(this.HandleMeasureTypeButtons);
            // 
            // btnTymp
            // 
            this.btnTymp.Anchor = AnchorStyles.None;
            this.btnTymp.Appearance = Appearance.Button;
            this.btnTymp.BackColor = Color.White;
            this.btnTymp.FlatAppearance.BorderColor = SystemColors.ControlDark;
            this.btnTymp.FlatAppearance.CheckedBackColor = SystemColors.Control;
            this.btnTymp.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnTymp.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 229, 229);
            this.btnTymp.FlatStyle = FlatStyle.Flat;
            this.btnTymp.Image = AudioConsole.Properties.Resources.tympanogram;
            this.btnTymp.Location = new Point(260, 3);
            this.btnTymp.Name = "btnTymp";
            this.btnTymp.Size = new Size(29, 29);
            this.btnTymp.TabIndex = 11;
            this.btnTymp.UseVisualStyleBackColor = false;
            this.btnTymp.Visible = false;
            this.btnTymp.Click += new EventHandler(this.HandleMeasureTypeButtons);
            // 
            // lblAud
            // 
            this.lblAud.AutoSize = true;
            this.lblAud.Dock = DockStyle.Fill;
            this.lblAud.Enabled = false;
            this.lblAud.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAud.Location = new Point(41, 0);
            this.lblAud.Name = "lblAud";
            this.lblAud.Size = new Size(84, 35);
            this.lblAud.TabIndex = 14;
            this.lblAud.Text = "Audiogram";
            this.lblAud.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAud.EnabledChanged += new EventHandler(this.HandleLabelsEnabledChanged);
            // 
            // btnChangePDFOutput
            // 
            this.btnChangePDFOutput.Enabled = false;
            this.btnChangePDFOutput.Image = AudioConsole.Properties.Resources.browseFolder;
            this.btnChangePDFOutput.Location = new Point(513, 213);
            this.btnChangePDFOutput.Name = "btnChangePDFOutput";
            this.btnChangePDFOutput.Size = new Size(34, 20);
            this.btnChangePDFOutput.TabIndex = 19;
            this.btnChangePDFOutput.UseVisualStyleBackColor = true;
            this.btnChangePDFOutput.Click += new EventHandler(this.btnChangePDFOutput_Click);
            // 
            // txtPDFOutput
            // 
            this.txtPDFOutput.Enabled = false;
            this.txtPDFOutput.Location = new Point(15, 214);
            this.txtPDFOutput.Name = "txtPDFOutput";
            this.txtPDFOutput.Size = new Size(492, 20);
            this.txtPDFOutput.TabIndex = 18;
            this.txtPDFOutput.TextChanged += new EventHandler(this.txtPDFOutput_TextChanged);
            // 
            // lblPDFOutput
            // 
            this.lblPDFOutput.AutoSize = true;
            this.lblPDFOutput.Enabled = false;
            this.lblPDFOutput.Location = new Point(12, 198);
            this.lblPDFOutput.Name = "lblPDFOutput";
            this.lblPDFOutput.Size = new Size(76, 13);
            this.lblPDFOutput.TabIndex = 17;
            this.lblPDFOutput.Text = "PDF Directory:";
            // 
            // btnDescription2
            // 
            this.btnDescription2.AutoSize = true;
            this.btnDescription2.Location = new Point(15, 269);
            this.btnDescription2.MaximumSize = new Size(140, 23);
            this.btnDescription2.MinimumSize = new Size(96, 23);
            this.btnDescription2.Name = "btnDescription2";
            this.btnDescription2.Size = new Size(120, 23);
            this.btnDescription2.TabIndex = 15;
            this.btnDescription2.Text = "XML3 Description";
            this.btnDescription2.UseVisualStyleBackColor = true;
            this.btnDescription2.Visible = false;
            this.btnDescription2.Click += new EventHandler(this.btnDescription2_Click);
            // 
            // cbStoreMeasurementLocal
            // 
            this.cbStoreMeasurementLocal.AutoSize = true;
            this.cbStoreMeasurementLocal.Location = new Point(305, 64);
            this.cbStoreMeasurementLocal.Name = "cbStoreMeasurementLocal";
            this.cbStoreMeasurementLocal.Size = new Size(223, 17);
            this.cbStoreMeasurementLocal.TabIndex = 14;
            this.cbStoreMeasurementLocal.Text = "Store the Measurement in Local database";
            this.cbStoreMeasurementLocal.UseVisualStyleBackColor = true;
            this.cbStoreMeasurementLocal.CheckedChanged += new EventHandler(this.cbStoreMeasurementLocal_CheckedChanged);
            // 
            // cbGenerateRawData
            // 
            this.cbGenerateRawData.AutoSize = true;
            this.cbGenerateRawData.Location = new Point(269, 243);
            this.cbGenerateRawData.Name = "cbGenerateRawData";
            this.cbGenerateRawData.Size = new Size(115, 17);
            this.cbGenerateRawData.TabIndex = 12;
            this.cbGenerateRawData.Text = "GenerateRawData";
            this.cbGenerateRawData.UseVisualStyleBackColor = true;
            this.cbGenerateRawData.CheckedChanged += new EventHandler(this.cbGenerateRawData_CheckedChanged);
            // 
            // cbActive
            // 
            this.cbActive.AutoSize = true;
            this.cbActive.Location = new Point(187, 64);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new Size(70, 17);
            this.cbActive.TabIndex = 10;
            this.cbActive.Text = "_activate";
            this.cbActive.UseVisualStyleBackColor = true;
            this.cbActive.Visible = false;
            this.cbActive.CheckedChanged += new EventHandler(this.cbRemoveInputfile_CheckedChanged);
            // 
            // btnDescription1
            // 
            this.btnDescription1.AutoSize = true;
            this.btnDescription1.Location = new Point(15, 240);
            this.btnDescription1.MaximumSize = new Size(140, 23);
            this.btnDescription1.MinimumSize = new Size(100, 23);
            this.btnDescription1.Name = "btnDescription1";
            this.btnDescription1.Size = new Size(120, 23);
            this.btnDescription1.TabIndex = 9;
            this.btnDescription1.Text = "XML2 Description";
            this.btnDescription1.UseVisualStyleBackColor = true;
            this.btnDescription1.Click += new EventHandler(this.btnXmlDefinition_Click);
            // 
            // cbRemoveInputfile
            // 
            this.cbRemoveInputfile.AutoSize = true;
            this.cbRemoveInputfile.Location = new Point(15, 64);
            this.cbRemoveInputfile.Name = "cbRemoveInputfile";
            this.cbRemoveInputfile.Size = new Size(112, 17);
            this.cbRemoveInputfile.TabIndex = 8;
            this.cbRemoveInputfile.Text = "Remove Input File";
            this.cbRemoveInputfile.UseVisualStyleBackColor = true;
            this.cbRemoveInputfile.CheckedChanged += new EventHandler(this.cbRemoveInputfile_CheckedChanged);
            // 
            // txtInput
            // 
            this.txtInput.Location = new Point(15, 38);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(492, 20);
            this.txtInput.TabIndex = 7;
            this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new Point(15, 100);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new Size(492, 20);
            this.txtOutput.TabIndex = 6;
            this.txtOutput.TextChanged += new EventHandler(this.txtOutput_TextChanged);
            // 
            // btnChangeOutput
            // 
            this.btnChangeOutput.FlatAppearance.BorderColor = SystemColors.ControlDark;
            this.btnChangeOutput.FlatAppearance.BorderSize = 0;
            this.btnChangeOutput.Image = AudioConsole.Properties.Resources.browseFolder;
            this.btnChangeOutput.Location = new Point(513, 100);
            this.btnChangeOutput.Name = "btnChangeOutput";
            this.btnChangeOutput.Size = new Size(34, 20);
            this.btnChangeOutput.TabIndex = 5;
            this.btnChangeOutput.UseVisualStyleBackColor = true;
            this.btnChangeOutput.Click += new EventHandler(this.btnChangeOutput_Click);
            // 
            // btnChangeInput
            // 
            this.btnChangeInput.FlatAppearance.BorderColor = SystemColors.ControlDark;
            this.btnChangeInput.FlatAppearance.BorderSize = 0;
            this.btnChangeInput.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnChangeInput.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnChangeInput.Image = AudioConsole.Properties.Resources.browseFolder;
            this.btnChangeInput.Location = new Point(513, 38);
            this.btnChangeInput.Name = "btnChangeInput";
            this.btnChangeInput.Size = new Size(34, 20);
            this.btnChangeInput.TabIndex = 4;
            this.btnChangeInput.UseVisualStyleBackColor = true;
            this.btnChangeInput.Click += new EventHandler(this.btnChangeInput_Click);
            // 
            // lblXMLOutput
            // 
            this.lblXMLOutput.AutoSize = true;
            this.lblXMLOutput.Location = new Point(12, 84);
            this.lblXMLOutput.Name = "lblXMLOutput";
            this.lblXMLOutput.Size = new Size(87, 13);
            this.lblXMLOutput.TabIndex = 3;
            this.lblXMLOutput.Text = "Output Filename:";
            // 
            // lblXMLInput
            // 
            this.lblXMLInput.AutoSize = true;
            this.lblXMLInput.Location = new Point(12, 22);
            this.lblXMLInput.Name = "lblXMLInput";
            this.lblXMLInput.Size = new Size(79, 13);
            this.lblXMLInput.TabIndex = 0;
            this.lblXMLInput.Text = "Input Filename:";
            // 
            // InterfaceXMLControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbGroupBox);
            this.Name = "InterfaceXMLControl";
            this.Size = new Size(592, 341);
            this.Load += new EventHandler(this.InterfaceXMLControl_Load);
            this.gbGroupBox.ResumeLayout(false);
            this.gbGroupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }


}
