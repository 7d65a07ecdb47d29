/*
 * Handles the settings dialog's control events: enabling dependent controls, picking a measurement
 * type for the report list, choosing paths, activating license keys, showing per-interface options
 * and saving settings. Most edit handlers end in SetBtnApplyEnabled or SetBtnApplyDisabled, so the
 * Apply button reflects whether there is something to save. Apply and OK run the same save
 * sequence: set the database type from the file extension, set the language file, call
 * SaveChanges, then write the setup and user config files. Apply keeps the form open and OK closes
 * it. The measure-type buttons push their choice into the main form's report list, and closing the
 * form reloads that list for the main form's own measurement context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Presentation.UserControls.Settings;
using Quadetor.Common;

namespace AudioConsole
{
    public partial class SettingsForm : Form
    {
        private void _PTASymbolControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns the whole PDF export group on or off together: the output path controls and report
        /// picker are enabled or disabled, while the measure-type buttons and their labels are
        /// shown or hidden.
        /// </summary>
        private void cbGeneratePDFfile_CheckedChanged(object sender, EventArgs e)
        {
            if (cbGeneratePDFfile.Checked)
            { 
                txtPDFOutput.Enabled = true;
                btnChangePDFOutput.Enabled = true;
                lblPDFOutput.Enabled = true;

                lblExportReports.Enabled = true;
                chkCmbReports.Enabled = true;

                btnAud.Visible = true;
                lblAud.Visible = true;
                btnSpeech.Visible = true;
                lblSpeech.Visible = true;
                btnTymp.Visible = true;
                lblTymp.Visible = true;
            } 
            else
            {
                txtPDFOutput.Enabled = false;
                btnChangePDFOutput.Enabled = false;
                lblPDFOutput.Enabled = false;

                lblExportReports.Enabled = false;
                chkCmbReports.Enabled = false;

                btnAud.Visible = false;
                lblAud.Visible = false;
                btnSpeech.Visible = false;
                lblSpeech.Visible = false;
                btnTymp.Visible = false;
                lblTymp.Visible = false;
            }
            // Runs in both branches and passes btnAud as the sender, so every toggle resets the
            // selection to the audio session type and reloads the report lists for it.
            HandleMeasureTypeButtons(btnAud, System.EventArgs.Empty);
            SetBtnApplyEnabled();
        }


        /// <summary>
        /// Updates the set of reports to generate once, when the drop-down closes, instead of once
        /// for each item checked inside it.
        /// </summary>
        private void chkCmbReports_DropDownClosed(object sender, EventArgs e)
        {
            UpdateReportsToAutoGenerate();
        }

        /// <summary>
        /// Lets the user browse for the PDF output folder and writes the result back into the text
        /// box.
        /// </summary>
        private void btnChangePDFOutput_Click(object sender, EventArgs e)
        {
            // The current text only pre-selects the dialog if it names an existing folder.
            // Otherwise the dialog opens at whatever path it last held.
            if (System.IO.Directory.Exists(txtPDFOutput.Text))
                _pdfOutputDialog.SelectedPath = txtPDFOutput.Text;

            DialogResult result = _pdfOutputDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The stored folder always ends in a backslash, for example choosing C:\Reports
                // gives C:\Reports\. Cancelling leaves the text unchanged.
                txtPDFOutput.Text = _pdfOutputDialog.SelectedPath + "\\";
            }
        }

        private void txtPDFOutput_TextChanged(object sender, EventArgs e)
        {
            // Calls through the shared form instance only once that instance is set. Before then
            // the change is ignored.
            if (GetInstance != null) GetInstance.SetBtnApplyEnabled();
        }

        private void cbHideSensitiveInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (GetInstance != null) GetInstance.SetBtnApplyEnabled();
        }

        /// <summary>
        /// Apply is allowed only when the path names an existing file whose extension is one of the
        /// four exact spellings tested.
        /// </summary>
        private void txtDatabaseLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The comparisons are case-sensitive, so only the all-lower or all-upper forms
                // pass. For example patients.db and PATIENTS.MDB are accepted, but patients.Db is
                // not. A missing file always disables Apply.
                if (System.IO.File.Exists(txtDatabaseLocation.Text) && 
                    (txtDatabaseLocation.Text.EndsWith(".mdb") | 
                     txtDatabaseLocation.Text.EndsWith(".MDB") | 
                     txtDatabaseLocation.Text.EndsWith(".db") |
                     txtDatabaseLocation.Text.EndsWith(".DB")
                     )
                   )
                    SetBtnApplyEnabled();
                else
                    SetBtnApplyDisabled();
            }
            catch (Exception)
            {
                // Any exception while checking the path is treated the same as an invalid path.
                SetBtnApplyDisabled();
            }
        }


        // Clean up any resources being used.
        protected override void Dispose (bool disposing) {
            // The components container holds the designer-created components. It is released only
            // on an explicit dispose, not from a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        #region SessionType

        /// <summary>
        /// Makes the three measure-type buttons act as one exclusive group. The clicked button is
        /// checked and its label enabled, and the other two are cleared.
        /// </summary>
        private void HandleMeasureTypeButtons(object sender, EventArgs e)
        {
            NoFocusBorderCheckBox btn = sender as NoFocusBorderCheckBox;

            // The type is reset first, so a sender other than the three buttons leaves it at None
            // with the buttons unchanged, and reports are then loaded for None.
            _selectedMeasureType = MeasureTypes.None;

            if (btn == btnAud)
            {
                _selectedMeasureType = MeasureTypes.AudioSession;
                btnAud.Checked = true;
                lblAud.Enabled = true;

                btnSpeech.Checked = false;
                lblSpeech.Enabled = false;
                btnTymp.Checked = false;
                lblTymp.Enabled = false;
            }
            else if (btn == btnSpeech)
            {
                _selectedMeasureType = MeasureTypes.SpeechSession;
                btnAud.Checked = false;
                lblAud.Enabled = false;

                btnSpeech.Checked = true;
                lblSpeech.Enabled = true;
                btnTymp.Checked = false;
                lblTymp.Enabled = false;
            }
            else if (btn == btnTymp)
            {
                _selectedMeasureType = MeasureTypes.ImpedanceSession;
                btnAud.Checked = false;
                lblAud.Enabled = false;
                btnSpeech.Checked = false;
                lblSpeech.Enabled = false;
                btnTymp.Checked = true;
                lblTymp.Enabled = true;
            }
            
            // Changes the main form's report list as well as this form's. SettingsForm_FormClosing
            // reloads the main form's list afterwards.
            MainForm.GetInstance.LoadReports(_selectedMeasureType);

            // Refills the checked report list from the reports just loaded for the selected type.
            LoadCheckedListBoxReports();
        }

        #endregion

        /// <summary>
        /// Saves without closing, using the same sequence as btnOK_Click.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            // The database type comes from the file extension, compared ignoring case. For example
            // C:\data\patients.DB has the extension .DB and selects SQLite, while patients.mdb or
            // any other extension selects Access. An empty or malformed path makes the FileInfo
            // constructor throw.
            if (string.Equals(new System.IO.FileInfo(txtDatabaseLocation.Text).Extension, ".db", StringComparison.OrdinalIgnoreCase))
                DBManager.GetInstance.Type = RDBMS.SQLite;
            else
                DBManager.GetInstance.Type = RDBMS.ACCESS;

            // Expects a Language item to be selected in the combo box.
            LanguageManager.GetInstance.SetLanguageFile = (cmbInstalledLanguages.SelectedItem as Language).GetFilename;

            // Type and language are set before SaveChanges and before the config files are
            // written, so that writing uses the new values.
            SaveChanges();
            SetupManager.GetInstance.SaveConfigFile();
            UserSettingsManager.GetInstance.SaveConfigFile();

            // Records that settings changed, and disables Apply until the next edit re-enables it.
            _settingsUpdated = true;
            btnApply.Enabled = false;
        }

        /// <summary>
        /// Opens the selected print report in design mode through the report manager.
        /// </summary>
        private void btnEditReport_Click(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleReport(cmbPrintReports.SelectedItem, ReportAction.Design);
        }

        /// <summary>
        /// Sets the language file and makes the main form apply it straight away, without saving
        /// the other settings.
        /// </summary>
        private void btnSelectLanguage_Click(object sender, EventArgs e)
        {
            LanguageManager.GetInstance.SetLanguageFile = (cmbInstalledLanguages.SelectedItem as Language).GetFilename;
            MainForm.GetInstance.SetLanguage();
        }

        /// <summary>
        /// Reloads the main form's reports for its own context, because the measure-type buttons
        /// may have replaced them with another type's reports.
        /// </summary>
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MeasureTypes measureType = MeasureTypes.None;

            // This is for other interfaces (whether the other interface is started or an audioconsole measure)
            if ((SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT) || 
                (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH))
            {
                // With the default or NOAH interface, the type of the measure selected in the left
                // panel is used, or the audio session type if none is selected. Any other
                // interface uses the session manager's test type.
                if (MainForm.GetInstance.LeftControl.GetSelectedMeasure() != null)
                    measureType = MainForm.GetInstance.LeftControl.GetSelectedMeasure().Type;
                else
                    measureType = MeasureTypes.AudioSession;
            }
            else
                measureType = SessionManager.GetInstance.StartNewTestType;
            MainForm.GetInstance.LoadReports(measureType);

        }

        private void btnChangeInput_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Shows enabled labels underlined and disabled labels in regular style. A new Font is
        /// built from the current one each time.
        /// </summary>
        private void HandleLabelsEnabledChanged(object sender, EventArgs e)
        {
            // The sender must be a Label. Any other sender makes the cast yield null and the
            // Enabled access fails.
            Label lbl = sender as Label;
            if (lbl.Enabled)
                lbl.Font = new Font(lbl.Font, FontStyle.Underline);
            else
                lbl.Font = new Font(lbl.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Accepts only the ASCII characters 0 to 9. For example "12345678" returns true and
        /// "1234567A" returns false. An empty string returns true, because the loop never runs.
        /// </summary>
        private bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Tries three key formats in order and stops at the first that matches: a plain 8-digit
        /// serial number, a multi-licence key, and finally an encrypted licence key.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            Quadetor.Common.EncryptionManager.ModuleKeyEncryption _modulekeyencryption = new Quadetor.Common.EncryptionManager.ModuleKeyEncryption();

            //check if seriel number like licens key
            if (txtNewLicenseKey.Text.Length == 8 && IsDigitsOnly(txtNewLicenseKey.Text))
            {
                // The 8-digit serial check is the only test in this path. The number is stored,
                // the box is cleared and the form stays open.
                SetupManager.GetInstance.LicenseKeys.Add(txtNewLicenseKey.Text);
                SetupManager.GetInstance.UpdateLicenseKeys();
                txtNewLicenseKey.Text = "";
                return;
            }

            // check whether the entered licens key is a multilicens key
            if (ATlib.EncryptionManager.Cipher.CheckValid_AC_Multilicens(txtNewLicenseKey.Text))
            {
                // A valid multi-licence key is stored only if its embedded version equals the
                // program's short version number. On success the form closes.
                if (ATlib.EncryptionManager.Cipher.AC_Multilicens_version(txtNewLicenseKey.Text) == SetupManager.GetInstance.AudioconsoleVersionNumberShort)
                {
                    SetupManager.GetInstance.Multi_LicenseKeys.Add(txtNewLicenseKey.Text);
                    SetupManager.GetInstance.Update_Multi_LicenseKeys();
                    txtNewLicenseKey.Text = "";
                    this.Close();
                }
                else
                {
                    // On a version mismatch, the localized message is formatted with the key's
                    // readable version. The key is not stored and the form stays open.
                    MessageBox.Show(string.Format(LanguageManager.GetInstance.GetItem(907), ATlib.EncryptionManager.Cipher.AC_Multilicens_version_freindly(txtNewLicenseKey.Text)));
                }

                return;
            }

            // check normal or trial licens key
            try
            {
                char[] delem = { '-', '#' };
                Quadetor.Common.EncryptionManager.ModuleKeyEncryption t = Quadetor.Common.EncryptionManager.GetInstance.ModuleKeyEncryptionObject;

                // The key is trimmed and upper-cased before decrypting, and the normalized text is
                // written back into the box.
                txtNewLicenseKey.Text = txtNewLicenseKey.Text.Trim();
                txtNewLicenseKey.Text = txtNewLicenseKey.Text.ToUpper();


                // check key format
                t.Version = 2;				// Version for Audio
                // Decrypt, the Split and the two-digit conversions below can all throw on a
                // malformed key. Any such exception ends in the catch and shows the generic
                // localized error.
                string decodedKey = t.Decrypt(txtNewLicenseKey.Text);
                string seriel_number = t.Decrypt_GetSerielNumber(txtNewLicenseKey.Text);
                string modelkeynumber = t.Decrypt_GetModelKeyNumber(txtNewLicenseKey.Text); // model key for Audio = 98
                string value = t.Decrypt_GetValue(txtNewLicenseKey.Text);
                string[] strArray = decodedKey.Split(delem);

                bool isKeyValid = false;
                bool isLicenceCorrectAudio = false;
                bool isModelCorrectAudio = (modelkeynumber == "98");
                // Two values are accepted: the current short version string, or the literal "000".
                bool isValueCorrectAudio = (value == SetupManager.GetInstance.AudioconsoleVersionNumberShort) || (value == "000");
                bool isModelObsoslete = false;
                bool isLastKeyDigitCorrect = false;

                // check key format
                if (strArray[0] == "*")
                    isKeyValid = true;

                if (strArray[1].Length == 8)
                {
                    int digit1 = Convert.ToInt32(strArray[1].Substring(0, 2));
                    int digit2 = Convert.ToInt32(strArray[1].Substring(2, 2));
                    int digit3 = Convert.ToInt32(strArray[1].Substring(4, 2));
                    int digit4 = Convert.ToInt32(strArray[1].Substring(6, 2));
                    isLastKeyDigitCorrect = (digit1 + digit2 + digit3 + digit4 == 100);
                }

                // If the decrypted model number is anything else, nothing is stored and no message
                // is shown.
                if (t.Decrypt_GetModelKeyNumber(txtNewLicenseKey.Text) != "98")
                    isModelCorrectAudio = false;
                else
                {
                    if (isValueCorrectAudio)
                    {	// additional condition for Audioconsole
                        // With the matching model and an accepted value, the key is added, the
                        // licence list is updated and the form closes.
                        SetupManager.GetInstance.LicenseKeys.Add(txtNewLicenseKey.Text);
                        SetupManager.GetInstance.UpdateLicenseKeys();
                        txtNewLicenseKey.Text = "";
                        this.Close();
                        return;
                    }
                    else
                        // display wrong version error message
                        MessageBox.Show(string.Format(LanguageManager.GetInstance.GetItem(907), t.Decrypt_GetFriendlyValue(txtNewLicenseKey.Text)));

                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(LanguageManager.GetInstance.GetItem(138));
            }

        }

        /// <summary>
        /// Reuses the single _xmlControl for every interface, filling it from that interface's
        /// stored settings and adding it to the interfaces tab.
        /// </summary>
        private void cmbLoadedInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form is cleared before the shared control is reconfigured for the newly selected
            // interface.
            ClearForm();
            string interfaceType = cmbLoadedInterfaces.SelectedItem.ToString();
            _xmlControl.Interface = interfaceType;
            _xmlControl.GroupBoxText = interfaceType;
            // The control is placed at a DPI-corrected offset of 45 on both axes, so it lines up
            // at any display scaling.
            _xmlControl.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(45),
                                             GeneralHelper.GetInstance.GetDPICorrectedVal(45));
            _xmlControl.SetLanguage();
            // The GDT-only format radios and the second description button are hidden first, so
            // options revealed for a previous interface do not carry over. Each case then shows
            // only what it needs.
            _xmlControl.Format1RadioButton.Visible = false;
            _xmlControl.Format2RadioButton.Visible = false;
            _xmlControl.BGBAU_RadioButton.Visible = false;
            _xmlControl.BtnDescription2.Visible = false;

            // Settings are read from a dictionary keyed by the same display name. An interface
            // name not listed here configures the control but never adds it to the tab.
            switch (interfaceType)
            {
                case "XML":
                    _xmlControl.InputFilename =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML"]).InputFilename;
                    _xmlControl.OutputFilename =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML"]).OutputFilename;
                    _xmlControl.PDFFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).PdfFilepath;
                    _xmlControl.RemoveInputFile =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML"]).
                            RemoveInputFile;
                    _xmlControl.ActivateInterface =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML"]).
                            ActivateInterface;

                    // Each description button's Tag holds the path of a help PDF under the
                    // application's startup folder.
                    _xmlControl.BtnDescription1.Tag = Application.StartupPath + "\\Help\\Interfaces\\XML.pdf";

                    tabInterfaces.Controls.Add(_xmlControl);

                    _xmlControl.GroupeBoxFrame.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(160);
                    _xmlControl.DialogFilter = LanguageManager.GetInstance.GetItem(255) + " | *.xml";
                    _xmlControl.VisibleActivateInterface = true;
                    _xmlControl.DescriptionButtonVisible = true;
                    _xmlControl.VisibleGeneratePDFfileCheckBox = true;
                    _xmlControl.CheckedGeneratePDFfileCheckBox =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML"]).GeneratePDF;
                    _xmlControl.VisibleGenerateRawDataCheckBox = false;
                    _xmlControl.VisiblecbStoreMeasurementLocalCheckBox = false;
                    break;
                // This entry is the only one with two help documents, so the second description
                // button is shown again here.
                case "XML2/XML3":
                    _xmlControl.InputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).InputFilename;
                    _xmlControl.OutputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).OutputFilename;
                    _xmlControl.PDFFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).PdfFilepath;
                    _xmlControl.RemoveInputFile =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).
                            RemoveInputFile;
                    // Keeping measurements in the local database is offered for this interface and
                    // for GDT only.
                    _xmlControl.StoreMeasurementLocal =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).
                            StoreDataInLocalDB;

                    tabInterfaces.Controls.Add(_xmlControl);

                    _xmlControl.GroupeBoxFrame.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(160);
                    _xmlControl.DialogFilter = LanguageManager.GetInstance.GetItem(255) + " | *.xml";
                    _xmlControl.VisibleActivateInterface = false;
                    _xmlControl.VisibleGeneratePDFfileCheckBox = true;
                    _xmlControl.CheckedGeneratePDFfileCheckBox =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).GeneratePDF;
                    _xmlControl.VisibleGenerateRawDataCheckBox = false;
                    _xmlControl.VisiblecbStoreMeasurementLocalCheckBox = true;
                    _xmlControl.BtnDescription1.Visible = true;
                    _xmlControl.BtnDescription1.Tag = Application.StartupPath + "\\Help\\Interfaces\\XML2.pdf";

                    _xmlControl.BtnDescription2.Visible = true;
                    _xmlControl.BtnDescription2.Tag = Application.StartupPath + "\\Help\\Interfaces\\XML3\\XML3.pdf";
                    _xmlControl.DescriptionButtonVisible = true;
                    break;

                case "VAL":
                    _xmlControl.BtnDescription1.Tag = Application.StartupPath + "\\Help\\Interfaces\\VAL.pdf";

                    tabInterfaces.Controls.Add(_xmlControl);

                    _xmlControl.InputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["VAL"]).InputFilename;
                    _xmlControl.OutputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["VAL"]).OutputFilename;
                    _xmlControl.PDFFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["VAL"]).PdfFilepath;
                    _xmlControl.RemoveInputFile =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["VAL"]).
                            RemoveInputFile;
                    _xmlControl.VisibleActivateInterface = false;
                    _xmlControl.VisibleGeneratePDFfileCheckBox = true;
                    _xmlControl.CheckedGeneratePDFfileCheckBox =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["VAL"]).GeneratePDF;
                    _xmlControl.VisibleGenerateRawDataCheckBox = false;
                    _xmlControl.VisiblecbStoreMeasurementLocalCheckBox = false;
                    _xmlControl.GroupBoxText = "VAL";

                    _xmlControl.GroupeBoxFrame.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(160);
                    // Unlike the other entries, this file filter uses localized text 254 and the
                    // .illa extension.
                    _xmlControl.DialogFilter = LanguageManager.GetInstance.GetItem(254) + " | *.illa";
                    _xmlControl.DescriptionButtonVisible = true;


                    break;



                case "IDS":
                    _xmlControl.BtnDescription1.Tag = Application.StartupPath + "\\Help\\Interfaces\\IDS.pdf";

                    tabInterfaces.Controls.Add(_xmlControl);

                    _xmlControl.InputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["IDS"]).InputFilename;
                    _xmlControl.OutputFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["IDS"]).OutputFilename;
                    _xmlControl.PDFFilename =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["IDS"]).PdfFilepath;
                    _xmlControl.RemoveInputFile =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["IDS"]).
                            RemoveInputFile;
                    _xmlControl.VisibleActivateInterface = false;
                    _xmlControl.VisibleGeneratePDFfileCheckBox = true;
                    _xmlControl.CheckedGeneratePDFfileCheckBox =
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["IDS"]).GeneratePDF;
                    _xmlControl.VisibleGenerateRawDataCheckBox = false;
                    _xmlControl.VisiblecbStoreMeasurementLocalCheckBox = false;
                    _xmlControl.GroupBoxText = "IDS";

                    _xmlControl.GroupeBoxFrame.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(160);
                    _xmlControl.DialogFilter = LanguageManager.GetInstance.GetItem(255) + " | *.xml";
                    _xmlControl.DescriptionButtonVisible = true;


                    break;

                case "GDT":
                    _xmlControl.BtnDescription1.Tag = Application.StartupPath + "\\Help\\Interfaces\\GDT.pdf";

                    tabInterfaces.Controls.Add(_xmlControl);

                    _xmlControl.InputFilename =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).InputFilename;
                    _xmlControl.OutputFilename =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).OutputFilename;
                    _xmlControl.ActivateInterface =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            ActivateInterface;
                    _xmlControl.PDFFilename =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).PdfFilepath;
                    _xmlControl.RemoveInputFile =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            RemoveInputFile;
                    // The raw-data and format options come from the GDT-specific settings type,
                    // while the shared fields are read through the generic type.
                    _xmlControl.GeneratePdfFile =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            GeneratePDF;
                    _xmlControl.GenerateRawData =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            GenerateRawData;
                    _xmlControl.Format1RawData =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            Format1RawData;
                    _xmlControl.Format2RawData =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            Format2RawData;
                    _xmlControl.BGbauFormat =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            BGbauRawData;
                    _xmlControl.StoreMeasurementLocal =
                        ((GDTInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).
                            StoreDataInLocalDB;
                    _xmlControl.Format1RadioButton.Visible = true;
                    _xmlControl.Format2RadioButton.Visible = true;
                    _xmlControl.BGBAU_RadioButton.Visible = true;
                    _xmlControl.VisibleActivateInterface = true;
                    _xmlControl.VisibleGeneratePDFfileCheckBox = true;
                    _xmlControl.CheckedGeneratePDFfileCheckBox =
                        ((GenericInterfaceSettings) SetupManager.GetInstance.InterfaceSettings["GDT"]).GeneratePDF;
                    _xmlControl.VisibleGenerateRawDataCheckBox = true;
                    _xmlControl.VisiblecbStoreMeasurementLocalCheckBox = true;
                    _xmlControl.GroupBoxText = "GDT";
                    _xmlControl.DialogFilter = "GDT Datei | *.gdt";
                    _xmlControl.DescriptionButtonVisible = true;

                    // The frame is taller here, 240 before DPI correction instead of 160, to fit
                    // the extra raw-data and format options.
                    _xmlControl.GroupeBoxFrame.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(240);
                    break;
            }

            // Loading an interface's stored values leaves Apply disabled until the user edits
            // something.
            GetInstance.SetBtnApplyDisabled();
        }

        /// <summary>
        /// Builds the module registration record and registers it through the registration library.
        /// Both objects are disposed when the using blocks end.
        /// </summary>
        private static void RegisterAsNoah4Module()
        {
            try
            {
                // The executable path serves as the executable, the button DLL path and the print
                // handler. The make and show action lists contain the same three data-type
                // entries.
                var modRegistrationData = new Himsa.Noah.Modules.RegistrationData
                {
                    ModuleName = "Quadetor Noah module",
                    ModuleCategory = 1,
                    Version = AudioConsole.BusinessLogic.SetupManager.GetInstance.AudioConsoleVersionNumberNoah,
                    ExePath = Application.ExecutablePath,
                    ManufacturerId = 142,
                    ManufacturerModuleId = 9306113,
                    ButtonDLLPath = Application.ExecutablePath,
                    HelpPath = "",
                    PrintHandler = Application.ExecutablePath,
                    Show = true,
                    ActionMake = new List<Himsa.Noah.Modules.Registration.DataType>
                    {
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 1, DataFmtStd = 200},
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 15, DataFmtStd = 100},
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 16, DataFmtStd = 100}
                    },
                    ActionShow = new List<Himsa.Noah.Modules.Registration.DataType>
                    {
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 1, DataFmtStd = 200},
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 15, DataFmtStd = 100},
                        new Himsa.Noah.Modules.Registration.DataType {DataTypeCode = 16, DataFmtStd = 100}
                    },
                    Protocols = null,
                    ModuleAlias = new List<Himsa.Noah.Modules.Registration.ModuleAlias>
                    {
                        new Himsa.Noah.Modules.Registration.ModuleAlias {ManufacturerId = 142, ModuleId = 1}
                    },
                    IMCServer = "",
                    UninstallCmd = ""
                };
                // Disposing the data object after registering it is why the record is wrapped in a
                // using block.
                using (modRegistrationData)
                {
                    using (var reg = new Himsa.Noah.Modules.Registration())
                    {
                        reg.RegisterModule(modRegistrationData);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The port combo box follows the check box, the port collections are rebuilt, and Apply is
        /// enabled directly instead of through SetBtnApplyEnabled.
        /// </summary>
        private void cbEnableComA_CheckedChanged(object sender, EventArgs e)
        {
            cmbComPortsA.Enabled = cbEnableComA.Checked;
            InitComCollections();
            btnApply.Enabled = true;
        }

        private void cbEnableComB_CheckedChanged(object sender, EventArgs e)
        {
            cmbComPortsB.Enabled = cbEnableComB.Checked;
            InitComCollections();
            // After the rebuild, port B selects the first available port if there is one. If the
            // list is empty, the selection is left alone.
            if (cmbComPortsB.Items.Count > 0)
                cmbComPortsB.SelectedIndex = 0;
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Closes without saving. SettingsForm_FormClosing still runs and reloads the main form's
        /// reports.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the same save sequence as Apply, then closes. This means FormClosing also reloads
        /// the main form's reports after saving.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.Equals(new System.IO.FileInfo(txtDatabaseLocation.Text).Extension, ".db", StringComparison.OrdinalIgnoreCase))
                DBManager.GetInstance.Type = RDBMS.SQLite;
            else
                DBManager.GetInstance.Type = RDBMS.ACCESS;

            LanguageManager.GetInstance.SetLanguageFile = (cmbInstalledLanguages.SelectedItem as Language).GetFilename;

            SaveChanges();
            SetupManager.GetInstance.SaveConfigFile();
            UserSettingsManager.GetInstance.SaveConfigFile();

            _settingsUpdated = true;
            Close();
        }
    }
}
