namespace AudioConsole
{
  partial class SettingsForm
  {
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
      this._pdfOutputDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.btnApply = new System.Windows.Forms.Button();
      this.tabAudiogramLayout = new System.Windows.Forms.TabPage();
      this.tabGeneral = new System.Windows.Forms.TabPage();
      this.gbDatabaseLocation = new System.Windows.Forms.GroupBox();
      this.txtDatabaseLocation = new System.Windows.Forms.TextBox();
      this.btnChangeLocation = new System.Windows.Forms.Button();
      this.lblDatabaseLocation = new System.Windows.Forms.Label();
      this.gbCOMPort = new System.Windows.Forms.GroupBox();
      this.lblAtComB = new System.Windows.Forms.Label();
      this.lblAtComA = new System.Windows.Forms.Label();
      this.cmbComPortsB = new System.Windows.Forms.ComboBox();
      this.cbEnableComB = new System.Windows.Forms.CheckBox();
      this.lblEnableComB = new System.Windows.Forms.Label();
      this.cmbComPortsA = new System.Windows.Forms.ComboBox();
      this.cbEnableComA = new System.Windows.Forms.CheckBox();
      this.lblEnableComA = new System.Windows.Forms.Label();
      this.gbGeneralTestSettings = new System.Windows.Forms.GroupBox();
      this.cbCollapseLeftAndTopSide = new System.Windows.Forms.CheckBox();
      this.lblCollapseLeftAndTopSide = new System.Windows.Forms.Label();
      this.cbShowSwapLeftRightButton = new System.Windows.Forms.CheckBox();
      this.lblShowSwapLeftRightButton = new System.Windows.Forms.Label();
      this.cbSwapLeftRight = new System.Windows.Forms.CheckBox();
      this.lblSwapLeftRight = new System.Windows.Forms.Label();
      this.cbShowShadowOnNewTest = new System.Windows.Forms.CheckBox();
      this.lblShowShadowOnTest = new System.Windows.Forms.Label();
      this.gbPrintReport = new System.Windows.Forms.GroupBox();
      this.cbHideSensitiveInfo = new System.Windows.Forms.CheckBox();
      this.cmbPrintReports = new System.Windows.Forms.ComboBox();
      this.btnEditReport = new System.Windows.Forms.Button();
      this.lblReports = new System.Windows.Forms.Label();
      this.gbLanguage = new System.Windows.Forms.GroupBox();
      this.cmbInstalledLanguages = new System.Windows.Forms.ComboBox();
      this.lblInstalledLanguages = new System.Windows.Forms.Label();
      this.gbLicense = new System.Windows.Forms.GroupBox();
      this.lblActiveLicenses = new System.Windows.Forms.Label();
      this.lbActiveLicenseKeys = new System.Windows.Forms.ListBox();
      this.btnActivate = new System.Windows.Forms.Button();
      this.txtNewLicenseKey = new System.Windows.Forms.TextBox();
      this.lblLicense = new System.Windows.Forms.Label();
      this.tabSettings = new System.Windows.Forms.TabControl();
      this.tabTympanogramLayout = new System.Windows.Forms.TabPage();
      this.tabSpeechLayout = new System.Windows.Forms.TabPage();
      this.tabSymbols = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.cmbSymbolsOutput = new System.Windows.Forms.ComboBox();
      this.cmbSymbolsSide = new System.Windows.Forms.ComboBox();
      this.cmbSymbolsAid = new System.Windows.Forms.ComboBox();
      this.cmbSymbolsType = new System.Windows.Forms.ComboBox();
      this.tabInterfaces = new System.Windows.Forms.TabPage();
      this.lblSelectInterface = new System.Windows.Forms.Label();
      this.cmbLoadedInterfaces = new System.Windows.Forms.ComboBox();
      this.tabCategories = new System.Windows.Forms.TabPage();
      this.cbFrench = new System.Windows.Forms.CheckBox();
      this.lblFrench = new System.Windows.Forms.Label();
      this.cbRisto = new System.Windows.Forms.CheckBox();
      this.lblRisto = new System.Windows.Forms.Label();
      this.cbHSE = new System.Windows.Forms.CheckBox();
      this.lblHSE = new System.Windows.Forms.Label();
      this.cbMerluzzi = new System.Windows.Forms.CheckBox();
      this.lblMerluzzi = new System.Windows.Forms.Label();
      this.tabAdvanced = new System.Windows.Forms.TabPage();
      this.gbTabs = new System.Windows.Forms.GroupBox();
      this.cbShowWeberTab = new System.Windows.Forms.CheckBox();
      this.cbShowCategoriesTab = new System.Windows.Forms.CheckBox();
      this.cbShowExtendedTablesTab = new System.Windows.Forms.CheckBox();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.CB_closewarningdialog = new System.Windows.Forms.CheckBox();
      this.CB_tabletmode = new System.Windows.Forms.CheckBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.cbGeneratePDFfile = new System.Windows.Forms.CheckBox();
      this.lblPDFOutput = new System.Windows.Forms.Label();
      this.btnChangePDFOutput = new System.Windows.Forms.Button();
      this.txtPDFOutput = new System.Windows.Forms.TextBox();
      this.lblExportReports = new System.Windows.Forms.Label();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.lblTymp = new System.Windows.Forms.Label();
      this.lblSpeech = new System.Windows.Forms.Label();
      this.lblAud = new System.Windows.Forms.Label();
      this.gbModules = new System.Windows.Forms.GroupBox();
      this.lblActiveModules = new System.Windows.Forms.Label();
      this.lbActiveModules = new System.Windows.Forms.ListBox();
      this.lblEnterModuleKey = new System.Windows.Forms.Label();
      this.btnActivateModuleKey = new System.Windows.Forms.Button();
      this.txtModule = new System.Windows.Forms.TextBox();
      this.gbCommands = new System.Windows.Forms.GroupBox();
      this.lblCommands = new System.Windows.Forms.Label();
      this.btnCommandOK = new System.Windows.Forms.Button();
      this.txtCommands = new System.Windows.Forms.TextBox();
      this.tabModules = new System.Windows.Forms.TabPage();
      this.lblSelectModule = new System.Windows.Forms.Label();
      this.cmbModules = new System.Windows.Forms.ComboBox();
      this.tabWebAPIStatus = new System.Windows.Forms.TabPage();
      this.WebAPIRegistryStatusUser = new System.Windows.Forms.Label();
      this.WebAPIRegistryStatusGlobal = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this._fileDialog = new System.Windows.Forms.OpenFileDialog();
      this.button1 = new System.Windows.Forms.Button();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.drawLine1 = new AudioConsole.Presentation.UserControls.DrawLine();
      this._customLettersControl = new AudioConsole.Presentation.UserControls.Modules.CustomLettersControl();
      this._PTASymbolControl = new AudioConsole.Presentation.UserControls.Modules.PTASymbolControl();
      this.chkCmbReports = new CheckComboBoxTest.CheckedComboBox();
      this.btnSpeech = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
      this.btnAud = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
      this.btnTymp = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
      this.drawLine2 = new AudioConsole.Presentation.UserControls.DrawLine();
      this.tabGeneral.SuspendLayout();
      this.gbDatabaseLocation.SuspendLayout();
      this.gbCOMPort.SuspendLayout();
      this.gbGeneralTestSettings.SuspendLayout();
      this.gbPrintReport.SuspendLayout();
      this.gbLanguage.SuspendLayout();
      this.gbLicense.SuspendLayout();
      this.tabSettings.SuspendLayout();
      this.tabSymbols.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabInterfaces.SuspendLayout();
      this.tabCategories.SuspendLayout();
      this.tabAdvanced.SuspendLayout();
      this.gbTabs.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.gbModules.SuspendLayout();
      this.gbCommands.SuspendLayout();
      this.tabModules.SuspendLayout();
      this.tabWebAPIStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnApply
      // 
      this.btnApply.Location = new System.Drawing.Point(627, 462);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(77, 23);
      this.btnApply.TabIndex = 1;
      this.btnApply.Text = "Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnSaveChanges_Click);
      // 
      // tabAudiogramLayout
      // 
      this.tabAudiogramLayout.Location = new System.Drawing.Point(4, 22);
      this.tabAudiogramLayout.Name = "tabAudiogramLayout";
      this.tabAudiogramLayout.Padding = new System.Windows.Forms.Padding(3);
      this.tabAudiogramLayout.Size = new System.Drawing.Size(717, 419);
      this.tabAudiogramLayout.TabIndex = 2;
      this.tabAudiogramLayout.Text = "AudioSession Layout";
      this.tabAudiogramLayout.UseVisualStyleBackColor = true;
      // 
      // tabGeneral
      // 
      this.tabGeneral.Controls.Add(this.gbDatabaseLocation);
      this.tabGeneral.Controls.Add(this.gbCOMPort);
      this.tabGeneral.Controls.Add(this.gbGeneralTestSettings);
      this.tabGeneral.Controls.Add(this.gbPrintReport);
      this.tabGeneral.Controls.Add(this.gbLanguage);
      this.tabGeneral.Controls.Add(this.gbLicense);
      this.tabGeneral.Location = new System.Drawing.Point(4, 22);
      this.tabGeneral.Name = "tabGeneral";
      this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tabGeneral.Size = new System.Drawing.Size(717, 419);
      this.tabGeneral.TabIndex = 0;
      this.tabGeneral.Text = "General";
      this.tabGeneral.UseVisualStyleBackColor = true;
      // 
      // gbDatabaseLocation
      // 
      this.gbDatabaseLocation.Controls.Add(this.txtDatabaseLocation);
      this.gbDatabaseLocation.Controls.Add(this.btnChangeLocation);
      this.gbDatabaseLocation.Controls.Add(this.lblDatabaseLocation);
      this.gbDatabaseLocation.Location = new System.Drawing.Point(3, 283);
      this.gbDatabaseLocation.Name = "gbDatabaseLocation";
      this.gbDatabaseLocation.Size = new System.Drawing.Size(675, 66);
      this.gbDatabaseLocation.TabIndex = 5;
      this.gbDatabaseLocation.TabStop = false;
      this.gbDatabaseLocation.Text = "Database Location";
      // 
      // txtDatabaseLocation
      // 
      this.txtDatabaseLocation.Location = new System.Drawing.Point(235, 28);
      this.txtDatabaseLocation.Name = "txtDatabaseLocation";
      this.txtDatabaseLocation.Size = new System.Drawing.Size(361, 20);
      this.txtDatabaseLocation.TabIndex = 11;
      this.txtDatabaseLocation.TextChanged += new System.EventHandler(this.txtDatabaseLocation_TextChanged);
      // 
      // btnChangeLocation
      // 
      this.btnChangeLocation.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.btnChangeLocation.FlatAppearance.BorderSize = 0;
      this.btnChangeLocation.Image = global::AudioConsole.Properties.Resources.browseFolder;
      this.btnChangeLocation.Location = new System.Drawing.Point(618, 26);
      this.btnChangeLocation.Name = "btnChangeLocation";
      this.btnChangeLocation.Size = new System.Drawing.Size(34, 23);
      this.btnChangeLocation.TabIndex = 10;
      this.btnChangeLocation.UseVisualStyleBackColor = true;
      this.btnChangeLocation.Click += new System.EventHandler(this.btnChangeLocation_Click);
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
      // gbCOMPort
      // 
      this.gbCOMPort.Controls.Add(this.lblAtComB);
      this.gbCOMPort.Controls.Add(this.lblAtComA);
      this.gbCOMPort.Controls.Add(this.cmbComPortsB);
      this.gbCOMPort.Controls.Add(this.cbEnableComB);
      this.gbCOMPort.Controls.Add(this.lblEnableComB);
      this.gbCOMPort.Controls.Add(this.cmbComPortsA);
      this.gbCOMPort.Controls.Add(this.cbEnableComA);
      this.gbCOMPort.Controls.Add(this.lblEnableComA);
      this.gbCOMPort.Location = new System.Drawing.Point(344, 193);
      this.gbCOMPort.Name = "gbCOMPort";
      this.gbCOMPort.Size = new System.Drawing.Size(333, 90);
      this.gbCOMPort.TabIndex = 4;
      this.gbCOMPort.TabStop = false;
      this.gbCOMPort.Text = "COM Port";
      // 
      // lblAtComB
      // 
      this.lblAtComB.AutoSize = true;
      this.lblAtComB.Location = new System.Drawing.Point(156, 54);
      this.lblAtComB.Name = "lblAtComB";
      this.lblAtComB.Size = new System.Drawing.Size(67, 13);
      this.lblAtComB.TabIndex = 18;
      this.lblAtComB.Text = "at COM port:";
      // 
      // lblAtComA
      // 
      this.lblAtComA.AutoSize = true;
      this.lblAtComA.Location = new System.Drawing.Point(156, 26);
      this.lblAtComA.Name = "lblAtComA";
      this.lblAtComA.Size = new System.Drawing.Size(67, 13);
      this.lblAtComA.TabIndex = 17;
      this.lblAtComA.Text = "at COM port:";
      // 
      // cmbComPortsB
      // 
      this.cmbComPortsB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbComPortsB.FormattingEnabled = true;
      this.cmbComPortsB.Location = new System.Drawing.Point(251, 51);
      this.cmbComPortsB.Name = "cmbComPortsB";
      this.cmbComPortsB.Size = new System.Drawing.Size(60, 21);
      this.cmbComPortsB.TabIndex = 16;
      this.cmbComPortsB.Tag = "COMB";
      this.cmbComPortsB.DropDown += new System.EventHandler(this.GenerateDropDownList);
      this.cmbComPortsB.TextChanged += new System.EventHandler(this.HandleSelectedTextChangedComB);
      // 
      // cbEnableComB
      // 
      this.cbEnableComB.AutoSize = true;
      this.cbEnableComB.Location = new System.Drawing.Point(113, 54);
      this.cbEnableComB.Name = "cbEnableComB";
      this.cbEnableComB.Size = new System.Drawing.Size(15, 14);
      this.cbEnableComB.TabIndex = 15;
      this.cbEnableComB.UseVisualStyleBackColor = true;
      this.cbEnableComB.CheckedChanged += new System.EventHandler(this.cbEnableComB_CheckedChanged);
      // 
      // lblEnableComB
      // 
      this.lblEnableComB.AutoSize = true;
      this.lblEnableComB.Location = new System.Drawing.Point(14, 54);
      this.lblEnableComB.Name = "lblEnableComB";
      this.lblEnableComB.Size = new System.Drawing.Size(80, 13);
      this.lblEnableComB.TabIndex = 14;
      this.lblEnableComB.Text = "Enable COM B:";
      // 
      // cmbComPortsA
      // 
      this.cmbComPortsA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbComPortsA.FormattingEnabled = true;
      this.cmbComPortsA.Location = new System.Drawing.Point(251, 23);
      this.cmbComPortsA.Name = "cmbComPortsA";
      this.cmbComPortsA.Size = new System.Drawing.Size(60, 21);
      this.cmbComPortsA.TabIndex = 13;
      this.cmbComPortsA.Tag = "COMA";
      this.cmbComPortsA.DropDown += new System.EventHandler(this.GenerateDropDownList);
      this.cmbComPortsA.TextChanged += new System.EventHandler(this.HandleSelectedTextChangedComA);
      // 
      // cbEnableComA
      // 
      this.cbEnableComA.AutoSize = true;
      this.cbEnableComA.Location = new System.Drawing.Point(113, 26);
      this.cbEnableComA.Name = "cbEnableComA";
      this.cbEnableComA.Size = new System.Drawing.Size(15, 14);
      this.cbEnableComA.TabIndex = 10;
      this.cbEnableComA.UseVisualStyleBackColor = true;
      this.cbEnableComA.CheckedChanged += new System.EventHandler(this.cbEnableComA_CheckedChanged);
      // 
      // lblEnableComA
      // 
      this.lblEnableComA.AutoSize = true;
      this.lblEnableComA.Location = new System.Drawing.Point(14, 26);
      this.lblEnableComA.Name = "lblEnableComA";
      this.lblEnableComA.Size = new System.Drawing.Size(80, 13);
      this.lblEnableComA.TabIndex = 9;
      this.lblEnableComA.Text = "Enable COM A:";
      // 
      // gbGeneralTestSettings
      // 
      this.gbGeneralTestSettings.Controls.Add(this.cbCollapseLeftAndTopSide);
      this.gbGeneralTestSettings.Controls.Add(this.lblCollapseLeftAndTopSide);
      this.gbGeneralTestSettings.Controls.Add(this.cbShowSwapLeftRightButton);
      this.gbGeneralTestSettings.Controls.Add(this.lblShowSwapLeftRightButton);
      this.gbGeneralTestSettings.Controls.Add(this.cbSwapLeftRight);
      this.gbGeneralTestSettings.Controls.Add(this.lblSwapLeftRight);
      this.gbGeneralTestSettings.Controls.Add(this.cbShowShadowOnNewTest);
      this.gbGeneralTestSettings.Controls.Add(this.lblShowShadowOnTest);
      this.gbGeneralTestSettings.Location = new System.Drawing.Point(344, 3);
      this.gbGeneralTestSettings.Name = "gbGeneralTestSettings";
      this.gbGeneralTestSettings.Size = new System.Drawing.Size(333, 119);
      this.gbGeneralTestSettings.TabIndex = 3;
      this.gbGeneralTestSettings.TabStop = false;
      this.gbGeneralTestSettings.Text = "Test Settings";
      // 
      // cbCollapseLeftAndTopSide
      // 
      this.cbCollapseLeftAndTopSide.AutoSize = true;
      this.cbCollapseLeftAndTopSide.Location = new System.Drawing.Point(297, 87);
      this.cbCollapseLeftAndTopSide.Name = "cbCollapseLeftAndTopSide";
      this.cbCollapseLeftAndTopSide.Size = new System.Drawing.Size(15, 14);
      this.cbCollapseLeftAndTopSide.TabIndex = 14;
      this.cbCollapseLeftAndTopSide.UseVisualStyleBackColor = true;
      this.cbCollapseLeftAndTopSide.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblCollapseLeftAndTopSide
      // 
      this.lblCollapseLeftAndTopSide.AutoSize = true;
      this.lblCollapseLeftAndTopSide.Location = new System.Drawing.Point(13, 87);
      this.lblCollapseLeftAndTopSide.Name = "lblCollapseLeftAndTopSide";
      this.lblCollapseLeftAndTopSide.Size = new System.Drawing.Size(177, 13);
      this.lblCollapseLeftAndTopSide.TabIndex = 13;
      this.lblCollapseLeftAndTopSide.Text = "Collapse Left and Top Side on Test:";
      // 
      // cbShowSwapLeftRightButton
      // 
      this.cbShowSwapLeftRightButton.AutoSize = true;
      this.cbShowSwapLeftRightButton.Location = new System.Drawing.Point(297, 42);
      this.cbShowSwapLeftRightButton.Name = "cbShowSwapLeftRightButton";
      this.cbShowSwapLeftRightButton.Size = new System.Drawing.Size(15, 14);
      this.cbShowSwapLeftRightButton.TabIndex = 12;
      this.cbShowSwapLeftRightButton.UseVisualStyleBackColor = true;
      this.cbShowSwapLeftRightButton.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblShowSwapLeftRightButton
      // 
      this.lblShowSwapLeftRightButton.AutoSize = true;
      this.lblShowSwapLeftRightButton.Location = new System.Drawing.Point(12, 42);
      this.lblShowSwapLeftRightButton.Name = "lblShowSwapLeftRightButton";
      this.lblShowSwapLeftRightButton.Size = new System.Drawing.Size(162, 13);
      this.lblShowSwapLeftRightButton.TabIndex = 11;
      this.lblShowSwapLeftRightButton.Text = "Show \"Swap Left/Right\" Button:";
      // 
      // cbSwapLeftRight
      // 
      this.cbSwapLeftRight.AutoSize = true;
      this.cbSwapLeftRight.Location = new System.Drawing.Point(297, 20);
      this.cbSwapLeftRight.Name = "cbSwapLeftRight";
      this.cbSwapLeftRight.Size = new System.Drawing.Size(15, 14);
      this.cbSwapLeftRight.TabIndex = 10;
      this.cbSwapLeftRight.UseVisualStyleBackColor = true;
      this.cbSwapLeftRight.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblSwapLeftRight
      // 
      this.lblSwapLeftRight.AutoSize = true;
      this.lblSwapLeftRight.Location = new System.Drawing.Point(12, 20);
      this.lblSwapLeftRight.Name = "lblSwapLeftRight";
      this.lblSwapLeftRight.Size = new System.Drawing.Size(107, 13);
      this.lblSwapLeftRight.TabIndex = 9;
      this.lblSwapLeftRight.Text = "Swap Left and Right:";
      // 
      // cbShowShadowOnNewTest
      // 
      this.cbShowShadowOnNewTest.AutoSize = true;
      this.cbShowShadowOnNewTest.Location = new System.Drawing.Point(297, 64);
      this.cbShowShadowOnNewTest.Name = "cbShowShadowOnNewTest";
      this.cbShowShadowOnNewTest.Size = new System.Drawing.Size(15, 14);
      this.cbShowShadowOnNewTest.TabIndex = 8;
      this.cbShowShadowOnNewTest.UseVisualStyleBackColor = true;
      this.cbShowShadowOnNewTest.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblShowShadowOnTest
      // 
      this.lblShowShadowOnTest.AutoSize = true;
      this.lblShowShadowOnTest.Location = new System.Drawing.Point(12, 64);
      this.lblShowShadowOnTest.Name = "lblShowShadowOnTest";
      this.lblShowShadowOnTest.Size = new System.Drawing.Size(208, 13);
      this.lblShowShadowOnTest.TabIndex = 7;
      this.lblShowShadowOnTest.Text = "Show Shadow When Starting a New Test:";
      // 
      // gbPrintReport
      // 
      this.gbPrintReport.Controls.Add(this.cbHideSensitiveInfo);
      this.gbPrintReport.Controls.Add(this.cmbPrintReports);
      this.gbPrintReport.Controls.Add(this.btnEditReport);
      this.gbPrintReport.Controls.Add(this.lblReports);
      this.gbPrintReport.Location = new System.Drawing.Point(3, 3);
      this.gbPrintReport.Name = "gbPrintReport";
      this.gbPrintReport.Size = new System.Drawing.Size(335, 119);
      this.gbPrintReport.TabIndex = 2;
      this.gbPrintReport.TabStop = false;
      this.gbPrintReport.Text = "Print Report";
      // 
      // cbHideSensitiveInfo
      // 
      this.cbHideSensitiveInfo.AutoSize = true;
      this.cbHideSensitiveInfo.Location = new System.Drawing.Point(15, 81);
      this.cbHideSensitiveInfo.Name = "cbHideSensitiveInfo";
      this.cbHideSensitiveInfo.Size = new System.Drawing.Size(146, 17);
      this.cbHideSensitiveInfo.TabIndex = 7;
      this.cbHideSensitiveInfo.Text = "Hide sensitive information";
      this.cbHideSensitiveInfo.UseVisualStyleBackColor = true;
      this.cbHideSensitiveInfo.CheckedChanged += new System.EventHandler(this.cbHideSensitiveInfo_CheckedChanged);
      // 
      // cmbPrintReports
      // 
      this.cmbPrintReports.BackColor = System.Drawing.Color.White;
      this.cmbPrintReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbPrintReports.DropDownWidth = 230;
      this.cmbPrintReports.FormattingEnabled = true;
      this.cmbPrintReports.Location = new System.Drawing.Point(127, 29);
      this.cmbPrintReports.Name = "cmbPrintReports";
      this.cmbPrintReports.Size = new System.Drawing.Size(185, 21);
      this.cmbPrintReports.TabIndex = 6;
      // 
      // btnEditReport
      // 
      this.btnEditReport.Location = new System.Drawing.Point(237, 77);
      this.btnEditReport.MaximumSize = new System.Drawing.Size(75, 23);
      this.btnEditReport.MinimumSize = new System.Drawing.Size(75, 23);
      this.btnEditReport.Name = "btnEditReport";
      this.btnEditReport.Size = new System.Drawing.Size(75, 23);
      this.btnEditReport.TabIndex = 2;
      this.btnEditReport.Text = "Edit";
      this.btnEditReport.UseVisualStyleBackColor = true;
      this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
      // 
      // lblReports
      // 
      this.lblReports.AutoSize = true;
      this.lblReports.Location = new System.Drawing.Point(12, 33);
      this.lblReports.Name = "lblReports";
      this.lblReports.Size = new System.Drawing.Size(47, 13);
      this.lblReports.TabIndex = 0;
      this.lblReports.Text = "Reports:";
      // 
      // gbLanguage
      // 
      this.gbLanguage.Controls.Add(this.cmbInstalledLanguages);
      this.gbLanguage.Controls.Add(this.lblInstalledLanguages);
      this.gbLanguage.Location = new System.Drawing.Point(344, 124);
      this.gbLanguage.Name = "gbLanguage";
      this.gbLanguage.Size = new System.Drawing.Size(333, 66);
      this.gbLanguage.TabIndex = 1;
      this.gbLanguage.TabStop = false;
      this.gbLanguage.Text = "Language";
      // 
      // cmbInstalledLanguages
      // 
      this.cmbInstalledLanguages.DropDownHeight = 130;
      this.cmbInstalledLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbInstalledLanguages.FormattingEnabled = true;
      this.cmbInstalledLanguages.IntegralHeight = false;
      this.cmbInstalledLanguages.Location = new System.Drawing.Point(151, 27);
      this.cmbInstalledLanguages.Name = "cmbInstalledLanguages";
      this.cmbInstalledLanguages.Size = new System.Drawing.Size(160, 21);
      this.cmbInstalledLanguages.TabIndex = 9;
      this.cmbInstalledLanguages.DropDown += new System.EventHandler(this.cmbInstalledLanguages_DropDown);
      this.cmbInstalledLanguages.SelectedIndexChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblInstalledLanguages
      // 
      this.lblInstalledLanguages.AutoSize = true;
      this.lblInstalledLanguages.Location = new System.Drawing.Point(14, 31);
      this.lblInstalledLanguages.Name = "lblInstalledLanguages";
      this.lblInstalledLanguages.Size = new System.Drawing.Size(105, 13);
      this.lblInstalledLanguages.TabIndex = 7;
      this.lblInstalledLanguages.Text = "Installed Languages:";
      // 
      // gbLicense
      // 
      this.gbLicense.Controls.Add(this.lblActiveLicenses);
      this.gbLicense.Controls.Add(this.drawLine1);
      this.gbLicense.Controls.Add(this.lbActiveLicenseKeys);
      this.gbLicense.Controls.Add(this.btnActivate);
      this.gbLicense.Controls.Add(this.txtNewLicenseKey);
      this.gbLicense.Controls.Add(this.lblLicense);
      this.gbLicense.Location = new System.Drawing.Point(3, 124);
      this.gbLicense.Name = "gbLicense";
      this.gbLicense.Size = new System.Drawing.Size(335, 158);
      this.gbLicense.TabIndex = 0;
      this.gbLicense.TabStop = false;
      this.gbLicense.Text = "License";
      // 
      // lblActiveLicenses
      // 
      this.lblActiveLicenses.AutoSize = true;
      this.lblActiveLicenses.Enabled = false;
      this.lblActiveLicenses.Location = new System.Drawing.Point(12, 83);
      this.lblActiveLicenses.Name = "lblActiveLicenses";
      this.lblActiveLicenses.Size = new System.Drawing.Size(91, 13);
      this.lblActiveLicenses.TabIndex = 4;
      this.lblActiveLicenses.Text = "Active License(s):";
      // 
      // lbActiveLicenseKeys
      // 
      this.lbActiveLicenseKeys.Enabled = false;
      this.lbActiveLicenseKeys.FormattingEnabled = true;
      this.lbActiveLicenseKeys.Location = new System.Drawing.Point(15, 101);
      this.lbActiveLicenseKeys.Name = "lbActiveLicenseKeys";
      this.lbActiveLicenseKeys.Size = new System.Drawing.Size(295, 43);
      this.lbActiveLicenseKeys.TabIndex = 3;
      // 
      // btnActivate
      // 
      this.btnActivate.Location = new System.Drawing.Point(235, 48);
      this.btnActivate.MaximumSize = new System.Drawing.Size(75, 23);
      this.btnActivate.MinimumSize = new System.Drawing.Size(75, 23);
      this.btnActivate.Name = "btnActivate";
      this.btnActivate.Size = new System.Drawing.Size(75, 23);
      this.btnActivate.TabIndex = 2;
      this.btnActivate.Text = "Activate";
      this.btnActivate.UseVisualStyleBackColor = true;
      this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
      // 
      // txtNewLicenseKey
      // 
      this.txtNewLicenseKey.Location = new System.Drawing.Point(127, 20);
      this.txtNewLicenseKey.MaxLength = 100;
      this.txtNewLicenseKey.Name = "txtNewLicenseKey";
      this.txtNewLicenseKey.Size = new System.Drawing.Size(183, 20);
      this.txtNewLicenseKey.TabIndex = 1;
      // 
      // lblLicense
      // 
      this.lblLicense.AutoSize = true;
      this.lblLicense.Location = new System.Drawing.Point(12, 23);
      this.lblLicense.Name = "lblLicense";
      this.lblLicense.Size = new System.Drawing.Size(75, 13);
      this.lblLicense.TabIndex = 0;
      this.lblLicense.Text = "Enter License:";
      // 
      // tabSettings
      // 
      this.tabSettings.Controls.Add(this.tabGeneral);
      this.tabSettings.Controls.Add(this.tabAudiogramLayout);
      this.tabSettings.Controls.Add(this.tabTympanogramLayout);
      this.tabSettings.Controls.Add(this.tabSpeechLayout);
      this.tabSettings.Controls.Add(this.tabSymbols);
      this.tabSettings.Controls.Add(this.tabInterfaces);
      this.tabSettings.Controls.Add(this.tabCategories);
      this.tabSettings.Controls.Add(this.tabAdvanced);
      this.tabSettings.Controls.Add(this.tabModules);
      this.tabSettings.Controls.Add(this.tabWebAPIStatus);
      this.tabSettings.Location = new System.Drawing.Point(3, 3);
      this.tabSettings.Name = "tabSettings";
      this.tabSettings.SelectedIndex = 0;
      this.tabSettings.Size = new System.Drawing.Size(725, 445);
      this.tabSettings.TabIndex = 2;
      this.tabSettings.SelectedIndexChanged += new System.EventHandler(this.tabSettings_SelectedIndexChanged);
      // 
      // tabTympanogramLayout
      // 
      this.tabTympanogramLayout.Location = new System.Drawing.Point(4, 22);
      this.tabTympanogramLayout.Name = "tabTympanogramLayout";
      this.tabTympanogramLayout.Padding = new System.Windows.Forms.Padding(3);
      this.tabTympanogramLayout.Size = new System.Drawing.Size(717, 419);
      this.tabTympanogramLayout.TabIndex = 3;
      this.tabTympanogramLayout.Text = "Tympanogram Layout";
      this.tabTympanogramLayout.UseVisualStyleBackColor = true;
      // 
      // tabSpeechLayout
      // 
      this.tabSpeechLayout.Location = new System.Drawing.Point(4, 22);
      this.tabSpeechLayout.Name = "tabSpeechLayout";
      this.tabSpeechLayout.Size = new System.Drawing.Size(717, 419);
      this.tabSpeechLayout.TabIndex = 9;
      this.tabSpeechLayout.Text = "Speech Layout";
      this.tabSpeechLayout.UseVisualStyleBackColor = true;
      // 
      // tabSymbols
      // 
      this.tabSymbols.Controls.Add(this.tableLayoutPanel1);
      this.tabSymbols.Location = new System.Drawing.Point(4, 22);
      this.tabSymbols.Name = "tabSymbols";
      this.tabSymbols.Size = new System.Drawing.Size(717, 419);
      this.tabSymbols.TabIndex = 8;
      this.tabSymbols.Text = "Measurement Symbols";
      this.tabSymbols.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.26901F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.731F));
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this._PTASymbolControl, 1, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 419F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(717, 419);
      this.tableLayoutPanel1.TabIndex = 11;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.cmbSymbolsOutput);
      this.panel1.Controls.Add(this.cmbSymbolsSide);
      this.panel1.Controls.Add(this._customLettersControl);
      this.panel1.Controls.Add(this.cmbSymbolsAid);
      this.panel1.Controls.Add(this.cmbSymbolsType);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(168, 413);
      this.panel1.TabIndex = 0;
      // 
      // cmbSymbolsOutput
      // 
      this.cmbSymbolsOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSymbolsOutput.FormattingEnabled = true;
      this.cmbSymbolsOutput.Location = new System.Drawing.Point(35, 27);
      this.cmbSymbolsOutput.Name = "cmbSymbolsOutput";
      this.cmbSymbolsOutput.Size = new System.Drawing.Size(95, 21);
      this.cmbSymbolsOutput.TabIndex = 4;
      this.cmbSymbolsOutput.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolsOutput_SelectedIndexChanged);
      // 
      // cmbSymbolsSide
      // 
      this.cmbSymbolsSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSymbolsSide.FormattingEnabled = true;
      this.cmbSymbolsSide.Location = new System.Drawing.Point(35, 54);
      this.cmbSymbolsSide.Name = "cmbSymbolsSide";
      this.cmbSymbolsSide.Size = new System.Drawing.Size(95, 21);
      this.cmbSymbolsSide.TabIndex = 6;
      this.cmbSymbolsSide.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolsSide_SelectedIndexChanged);
      // 
      // cmbSymbolsAid
      // 
      this.cmbSymbolsAid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSymbolsAid.FormattingEnabled = true;
      this.cmbSymbolsAid.Location = new System.Drawing.Point(35, 108);
      this.cmbSymbolsAid.Name = "cmbSymbolsAid";
      this.cmbSymbolsAid.Size = new System.Drawing.Size(95, 21);
      this.cmbSymbolsAid.TabIndex = 9;
      this.cmbSymbolsAid.Visible = false;
      this.cmbSymbolsAid.SelectedIndexChanged += new System.EventHandler(this.cmbAid_SelectedIndexChanged);
      // 
      // cmbSymbolsType
      // 
      this.cmbSymbolsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSymbolsType.FormattingEnabled = true;
      this.cmbSymbolsType.Location = new System.Drawing.Point(35, 81);
      this.cmbSymbolsType.Name = "cmbSymbolsType";
      this.cmbSymbolsType.Size = new System.Drawing.Size(95, 21);
      this.cmbSymbolsType.TabIndex = 8;
      this.cmbSymbolsType.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolsType_SelectedIndexChanged);
      // 
      // tabInterfaces
      // 
      this.tabInterfaces.Controls.Add(this.lblSelectInterface);
      this.tabInterfaces.Controls.Add(this.cmbLoadedInterfaces);
      this.tabInterfaces.Location = new System.Drawing.Point(4, 22);
      this.tabInterfaces.Name = "tabInterfaces";
      this.tabInterfaces.Padding = new System.Windows.Forms.Padding(3);
      this.tabInterfaces.Size = new System.Drawing.Size(717, 419);
      this.tabInterfaces.TabIndex = 5;
      this.tabInterfaces.Text = "Interfaces";
      this.tabInterfaces.UseVisualStyleBackColor = true;
      // 
      // lblSelectInterface
      // 
      this.lblSelectInterface.AutoSize = true;
      this.lblSelectInterface.Location = new System.Drawing.Point(180, 23);
      this.lblSelectInterface.Name = "lblSelectInterface";
      this.lblSelectInterface.Size = new System.Drawing.Size(85, 13);
      this.lblSelectInterface.TabIndex = 1;
      this.lblSelectInterface.Text = "Select Interface:";
      // 
      // cmbLoadedInterfaces
      // 
      this.cmbLoadedInterfaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLoadedInterfaces.FormattingEnabled = true;
      this.cmbLoadedInterfaces.Location = new System.Drawing.Point(330, 21);
      this.cmbLoadedInterfaces.Name = "cmbLoadedInterfaces";
      this.cmbLoadedInterfaces.Size = new System.Drawing.Size(159, 21);
      this.cmbLoadedInterfaces.TabIndex = 0;
      this.cmbLoadedInterfaces.SelectedIndexChanged += new System.EventHandler(this.cmbLoadedInterfaces_SelectedIndexChanged);
      // 
      // tabCategories
      // 
      this.tabCategories.Controls.Add(this.cbFrench);
      this.tabCategories.Controls.Add(this.lblFrench);
      this.tabCategories.Controls.Add(this.cbRisto);
      this.tabCategories.Controls.Add(this.lblRisto);
      this.tabCategories.Controls.Add(this.cbHSE);
      this.tabCategories.Controls.Add(this.lblHSE);
      this.tabCategories.Controls.Add(this.cbMerluzzi);
      this.tabCategories.Controls.Add(this.lblMerluzzi);
      this.tabCategories.Location = new System.Drawing.Point(4, 22);
      this.tabCategories.Name = "tabCategories";
      this.tabCategories.Padding = new System.Windows.Forms.Padding(3);
      this.tabCategories.Size = new System.Drawing.Size(717, 419);
      this.tabCategories.TabIndex = 6;
      this.tabCategories.Text = "Categories";
      this.tabCategories.UseVisualStyleBackColor = true;
      // 
      // cbFrench
      // 
      this.cbFrench.AutoSize = true;
      this.cbFrench.Location = new System.Drawing.Point(250, 89);
      this.cbFrench.Name = "cbFrench";
      this.cbFrench.Size = new System.Drawing.Size(15, 14);
      this.cbFrench.TabIndex = 20;
      this.cbFrench.UseVisualStyleBackColor = true;
      this.cbFrench.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblFrench
      // 
      this.lblFrench.AutoSize = true;
      this.lblFrench.Location = new System.Drawing.Point(15, 89);
      this.lblFrench.Name = "lblFrench";
      this.lblFrench.Size = new System.Drawing.Size(103, 13);
      this.lblFrench.TabIndex = 19;
      this.lblFrench.Text = "Enable Calculations:";
      // 
      // cbRisto
      // 
      this.cbRisto.AutoSize = true;
      this.cbRisto.Location = new System.Drawing.Point(250, 48);
      this.cbRisto.Name = "cbRisto";
      this.cbRisto.Size = new System.Drawing.Size(15, 14);
      this.cbRisto.TabIndex = 18;
      this.cbRisto.UseVisualStyleBackColor = true;
      this.cbRisto.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblRisto
      // 
      this.lblRisto.AutoSize = true;
      this.lblRisto.Location = new System.Drawing.Point(15, 48);
      this.lblRisto.Name = "lblRisto";
      this.lblRisto.Size = new System.Drawing.Size(115, 13);
      this.lblRisto.TabIndex = 17;
      this.lblRisto.Text = "Enable Risto Category:";
      // 
      // cbHSE
      // 
      this.cbHSE.AutoSize = true;
      this.cbHSE.Location = new System.Drawing.Point(250, 28);
      this.cbHSE.Name = "cbHSE";
      this.cbHSE.Size = new System.Drawing.Size(15, 14);
      this.cbHSE.TabIndex = 16;
      this.cbHSE.UseVisualStyleBackColor = true;
      this.cbHSE.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblHSE
      // 
      this.lblHSE.AutoSize = true;
      this.lblHSE.Location = new System.Drawing.Point(15, 28);
      this.lblHSE.Name = "lblHSE";
      this.lblHSE.Size = new System.Drawing.Size(113, 13);
      this.lblHSE.TabIndex = 15;
      this.lblHSE.Text = "Enable HSE Category:";
      // 
      // cbMerluzzi
      // 
      this.cbMerluzzi.AutoSize = true;
      this.cbMerluzzi.Location = new System.Drawing.Point(250, 68);
      this.cbMerluzzi.Name = "cbMerluzzi";
      this.cbMerluzzi.Size = new System.Drawing.Size(15, 14);
      this.cbMerluzzi.TabIndex = 14;
      this.cbMerluzzi.UseVisualStyleBackColor = true;
      this.cbMerluzzi.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // lblMerluzzi
      // 
      this.lblMerluzzi.AutoSize = true;
      this.lblMerluzzi.Location = new System.Drawing.Point(15, 68);
      this.lblMerluzzi.Name = "lblMerluzzi";
      this.lblMerluzzi.Size = new System.Drawing.Size(129, 13);
      this.lblMerluzzi.TabIndex = 13;
      this.lblMerluzzi.Text = "Enable Merluzzi Category:";
      // 
      // tabAdvanced
      // 
      this.tabAdvanced.Controls.Add(this.gbTabs);
      this.tabAdvanced.Controls.Add(this.tableLayoutPanel2);
      this.tabAdvanced.Controls.Add(this.gbModules);
      this.tabAdvanced.Controls.Add(this.gbCommands);
      this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
      this.tabAdvanced.Name = "tabAdvanced";
      this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
      this.tabAdvanced.Size = new System.Drawing.Size(717, 419);
      this.tabAdvanced.TabIndex = 4;
      this.tabAdvanced.Text = "Advanced";
      this.tabAdvanced.UseVisualStyleBackColor = true;
      // 
      // gbTabs
      // 
      this.gbTabs.Controls.Add(this.cbShowWeberTab);
      this.gbTabs.Controls.Add(this.cbShowCategoriesTab);
      this.gbTabs.Controls.Add(this.cbShowExtendedTablesTab);
      this.gbTabs.Location = new System.Drawing.Point(3, 6);
      this.gbTabs.Name = "gbTabs";
      this.gbTabs.Size = new System.Drawing.Size(261, 202);
      this.gbTabs.TabIndex = 5;
      this.gbTabs.TabStop = false;
      this.gbTabs.Text = "Tabs";
      // 
      // cbShowWeberTab
      // 
      this.cbShowWeberTab.AutoSize = true;
      this.cbShowWeberTab.Location = new System.Drawing.Point(6, 69);
      this.cbShowWeberTab.Name = "cbShowWeberTab";
      this.cbShowWeberTab.Size = new System.Drawing.Size(106, 17);
      this.cbShowWeberTab.TabIndex = 10;
      this.cbShowWeberTab.Text = "Show Weber tab";
      this.cbShowWeberTab.UseVisualStyleBackColor = true;
      this.cbShowWeberTab.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // cbShowCategoriesTab
      // 
      this.cbShowCategoriesTab.AutoSize = true;
      this.cbShowCategoriesTab.Location = new System.Drawing.Point(6, 46);
      this.cbShowCategoriesTab.Name = "cbShowCategoriesTab";
      this.cbShowCategoriesTab.Size = new System.Drawing.Size(116, 17);
      this.cbShowCategoriesTab.TabIndex = 9;
      this.cbShowCategoriesTab.Text = "Show Category tab";
      this.cbShowCategoriesTab.UseVisualStyleBackColor = true;
      this.cbShowCategoriesTab.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // cbShowExtendedTablesTab
      // 
      this.cbShowExtendedTablesTab.AutoSize = true;
      this.cbShowExtendedTablesTab.Location = new System.Drawing.Point(6, 23);
      this.cbShowExtendedTablesTab.Name = "cbShowExtendedTablesTab";
      this.cbShowExtendedTablesTab.Size = new System.Drawing.Size(106, 17);
      this.cbShowExtendedTablesTab.TabIndex = 8;
      this.cbShowExtendedTablesTab.Text = "Show Tables tab";
      this.cbShowExtendedTablesTab.UseVisualStyleBackColor = true;
      this.cbShowExtendedTablesTab.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Controls.Add(this.CB_closewarningdialog, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.CB_tabletmode, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 301);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 2;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.73913F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 78.26087F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(675, 110);
      this.tableLayoutPanel2.TabIndex = 4;
      // 
      // CB_closewarningdialog
      // 
      this.CB_closewarningdialog.AutoSize = true;
      this.CB_closewarningdialog.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_closewarningdialog.Location = new System.Drawing.Point(3, 3);
      this.CB_closewarningdialog.Name = "CB_closewarningdialog";
      this.CB_closewarningdialog.Size = new System.Drawing.Size(331, 17);
      this.CB_closewarningdialog.TabIndex = 7;
      this.CB_closewarningdialog.Text = "Close warning dialog";
      this.CB_closewarningdialog.UseVisualStyleBackColor = true;
      this.CB_closewarningdialog.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // CB_tabletmode
      // 
      this.CB_tabletmode.AutoSize = true;
      this.CB_tabletmode.Dock = System.Windows.Forms.DockStyle.Left;
      this.CB_tabletmode.Location = new System.Drawing.Point(340, 3);
      this.CB_tabletmode.Name = "CB_tabletmode";
      this.CB_tabletmode.Size = new System.Drawing.Size(162, 17);
      this.CB_tabletmode.TabIndex = 6;
      this.CB_tabletmode.Text = "Tablet mode (Touch Screen)";
      this.CB_tabletmode.UseVisualStyleBackColor = true;
      this.CB_tabletmode.CheckedChanged += new System.EventHandler(this.SetButtonApplyEnabled);
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 4;
      this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 364F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Controls.Add(this.cbGeneratePDFfile, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblPDFOutput, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.btnChangePDFOutput, 1, 2);
      this.tableLayoutPanel3.Controls.Add(this.txtPDFOutput, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.lblExportReports, 2, 2);
      this.tableLayoutPanel3.Controls.Add(this.chkCmbReports, 3, 2);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 3, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 23);
      this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 3;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(675, 87);
      this.tableLayoutPanel3.TabIndex = 23;
      // 
      // cbGeneratePDFfile
      // 
      this.cbGeneratePDFfile.AutoSize = true;
      this.cbGeneratePDFfile.Dock = System.Windows.Forms.DockStyle.Left;
      this.cbGeneratePDFfile.Location = new System.Drawing.Point(3, 3);
      this.cbGeneratePDFfile.Name = "cbGeneratePDFfile";
      this.cbGeneratePDFfile.Size = new System.Drawing.Size(102, 18);
      this.cbGeneratePDFfile.TabIndex = 23;
      this.cbGeneratePDFfile.Text = "GeneratePdfFile";
      this.cbGeneratePDFfile.UseVisualStyleBackColor = true;
      this.cbGeneratePDFfile.CheckedChanged += new System.EventHandler(this.cbGeneratePDFfile_CheckedChanged);
      // 
      // lblPDFOutput
      // 
      this.lblPDFOutput.AutoSize = true;
      this.lblPDFOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblPDFOutput.Enabled = false;
      this.lblPDFOutput.Location = new System.Drawing.Point(3, 31);
      this.lblPDFOutput.Name = "lblPDFOutput";
      this.lblPDFOutput.Size = new System.Drawing.Size(188, 13);
      this.lblPDFOutput.TabIndex = 22;
      this.lblPDFOutput.Text = "PDF Directory:";
      // 
      // btnChangePDFOutput
      // 
      this.btnChangePDFOutput.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnChangePDFOutput.Enabled = false;
      this.btnChangePDFOutput.Image = global::AudioConsole.Properties.Resources.browseFolder;
      this.btnChangePDFOutput.Location = new System.Drawing.Point(199, 55);
      this.btnChangePDFOutput.Name = "btnChangePDFOutput";
      this.btnChangePDFOutput.Size = new System.Drawing.Size(28, 20);
      this.btnChangePDFOutput.TabIndex = 21;
      this.btnChangePDFOutput.UseVisualStyleBackColor = true;
      this.btnChangePDFOutput.Click += new System.EventHandler(this.btnChangePDFOutput_Click);
      // 
      // txtPDFOutput
      // 
      this.txtPDFOutput.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.txtPDFOutput.Enabled = false;
      this.txtPDFOutput.Location = new System.Drawing.Point(3, 55);
      this.txtPDFOutput.Name = "txtPDFOutput";
      this.txtPDFOutput.Size = new System.Drawing.Size(188, 20);
      this.txtPDFOutput.TabIndex = 20;
      this.txtPDFOutput.TextChanged += new System.EventHandler(this.txtPDFOutput_TextChanged);
      // 
      // lblExportReports
      // 
      this.lblExportReports.AutoSize = true;
      this.lblExportReports.Dock = System.Windows.Forms.DockStyle.Right;
      this.lblExportReports.Enabled = false;
      this.lblExportReports.Location = new System.Drawing.Point(261, 44);
      this.lblExportReports.Name = "lblExportReports";
      this.lblExportReports.Size = new System.Drawing.Size(47, 43);
      this.lblExportReports.TabIndex = 12;
      this.lblExportReports.Text = "Reports:";
      this.lblExportReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.ColumnCount = 6;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33233F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33233F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33233F));
      this.tableLayoutPanel4.Controls.Add(this.lblTymp, 5, 0);
      this.tableLayoutPanel4.Controls.Add(this.lblSpeech, 3, 0);
      this.tableLayoutPanel4.Controls.Add(this.btnSpeech, 2, 0);
      this.tableLayoutPanel4.Controls.Add(this.btnAud, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.btnTymp, 4, 0);
      this.tableLayoutPanel4.Controls.Add(this.lblAud, 1, 0);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point(314, 3);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(358, 38);
      this.tableLayoutPanel4.TabIndex = 14;
      // 
      // lblTymp
      // 
      this.lblTymp.AutoSize = true;
      this.lblTymp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTymp.Enabled = false;
      this.lblTymp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTymp.Location = new System.Drawing.Point(274, 0);
      this.lblTymp.Name = "lblTymp";
      this.lblTymp.Size = new System.Drawing.Size(81, 38);
      this.lblTymp.TabIndex = 16;
      this.lblTymp.Text = "Tympanogram";
      this.lblTymp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblTymp.Visible = false;
      this.lblTymp.EnabledChanged += new System.EventHandler(this.HandleLabelsEnabledChanged);
      // 
      // lblSpeech
      // 
      this.lblSpeech.AutoSize = true;
      this.lblSpeech.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSpeech.Enabled = false;
      this.lblSpeech.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSpeech.Location = new System.Drawing.Point(156, 0);
      this.lblSpeech.Name = "lblSpeech";
      this.lblSpeech.Size = new System.Drawing.Size(77, 38);
      this.lblSpeech.TabIndex = 15;
      this.lblSpeech.Text = "Speech";
      this.lblSpeech.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblSpeech.Visible = false;
      this.lblSpeech.EnabledChanged += new System.EventHandler(this.HandleLabelsEnabledChanged);
      // 
      // lblAud
      // 
      this.lblAud.AutoSize = true;
      this.lblAud.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAud.Enabled = false;
      this.lblAud.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAud.Location = new System.Drawing.Point(38, 0);
      this.lblAud.Name = "lblAud";
      this.lblAud.Size = new System.Drawing.Size(77, 38);
      this.lblAud.TabIndex = 14;
      this.lblAud.Text = "Audiogram";
      this.lblAud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblAud.Visible = false;
      this.lblAud.EnabledChanged += new System.EventHandler(this.HandleLabelsEnabledChanged);
      // 
      // gbModules
      // 
      this.gbModules.Controls.Add(this.drawLine2);
      this.gbModules.Controls.Add(this.lblActiveModules);
      this.gbModules.Controls.Add(this.lbActiveModules);
      this.gbModules.Controls.Add(this.lblEnterModuleKey);
      this.gbModules.Controls.Add(this.btnActivateModuleKey);
      this.gbModules.Controls.Add(this.txtModule);
      this.gbModules.Location = new System.Drawing.Point(270, 3);
      this.gbModules.Name = "gbModules";
      this.gbModules.Size = new System.Drawing.Size(411, 205);
      this.gbModules.TabIndex = 3;
      this.gbModules.TabStop = false;
      this.gbModules.Text = "Modules";
      // 
      // lblActiveModules
      // 
      this.lblActiveModules.AutoSize = true;
      this.lblActiveModules.Enabled = false;
      this.lblActiveModules.Location = new System.Drawing.Point(28, 105);
      this.lblActiveModules.Name = "lblActiveModules";
      this.lblActiveModules.Size = new System.Drawing.Size(89, 13);
      this.lblActiveModules.TabIndex = 7;
      this.lblActiveModules.Text = "Active Module(s):";
      // 
      // lbActiveModules
      // 
      this.lbActiveModules.Enabled = false;
      this.lbActiveModules.FormattingEnabled = true;
      this.lbActiveModules.Location = new System.Drawing.Point(181, 102);
      this.lbActiveModules.Name = "lbActiveModules";
      this.lbActiveModules.Size = new System.Drawing.Size(206, 82);
      this.lbActiveModules.TabIndex = 6;
      // 
      // lblEnterModuleKey
      // 
      this.lblEnterModuleKey.AutoSize = true;
      this.lblEnterModuleKey.Location = new System.Drawing.Point(28, 27);
      this.lblEnterModuleKey.Name = "lblEnterModuleKey";
      this.lblEnterModuleKey.Size = new System.Drawing.Size(94, 13);
      this.lblEnterModuleKey.TabIndex = 3;
      this.lblEnterModuleKey.Text = "Enter Module Key:";
      // 
      // btnActivateModuleKey
      // 
      this.btnActivateModuleKey.Location = new System.Drawing.Point(310, 50);
      this.btnActivateModuleKey.MaximumSize = new System.Drawing.Size(77, 23);
      this.btnActivateModuleKey.MinimumSize = new System.Drawing.Size(77, 23);
      this.btnActivateModuleKey.Name = "btnActivateModuleKey";
      this.btnActivateModuleKey.Size = new System.Drawing.Size(77, 23);
      this.btnActivateModuleKey.TabIndex = 2;
      this.btnActivateModuleKey.Text = "Activate";
      this.btnActivateModuleKey.UseVisualStyleBackColor = true;
      this.btnActivateModuleKey.Click += new System.EventHandler(this.btnActivateModuleKey_Click);
      // 
      // txtModule
      // 
      this.txtModule.Location = new System.Drawing.Point(222, 24);
      this.txtModule.MaxLength = 20;
      this.txtModule.Name = "txtModule";
      this.txtModule.Size = new System.Drawing.Size(165, 20);
      this.txtModule.TabIndex = 0;
      // 
      // gbCommands
      // 
      this.gbCommands.Controls.Add(this.lblCommands);
      this.gbCommands.Controls.Add(this.btnCommandOK);
      this.gbCommands.Controls.Add(this.txtCommands);
      this.gbCommands.Location = new System.Drawing.Point(3, 214);
      this.gbCommands.Name = "gbCommands";
      this.gbCommands.Size = new System.Drawing.Size(678, 81);
      this.gbCommands.TabIndex = 2;
      this.gbCommands.TabStop = false;
      this.gbCommands.Text = "Enter Command";
      // 
      // lblCommands
      // 
      this.lblCommands.AutoSize = true;
      this.lblCommands.Location = new System.Drawing.Point(91, 37);
      this.lblCommands.Name = "lblCommands";
      this.lblCommands.Size = new System.Drawing.Size(85, 13);
      this.lblCommands.TabIndex = 3;
      this.lblCommands.Text = "Enter Command:";
      // 
      // btnCommandOK
      // 
      this.btnCommandOK.Location = new System.Drawing.Point(483, 33);
      this.btnCommandOK.MaximumSize = new System.Drawing.Size(77, 23);
      this.btnCommandOK.MinimumSize = new System.Drawing.Size(77, 23);
      this.btnCommandOK.Name = "btnCommandOK";
      this.btnCommandOK.Size = new System.Drawing.Size(77, 23);
      this.btnCommandOK.TabIndex = 2;
      this.btnCommandOK.Text = "OK";
      this.btnCommandOK.UseVisualStyleBackColor = true;
      this.btnCommandOK.Click += new System.EventHandler(this.button1_Click);
      // 
      // txtCommands
      // 
      this.txtCommands.Location = new System.Drawing.Point(205, 34);
      this.txtCommands.Name = "txtCommands";
      this.txtCommands.Size = new System.Drawing.Size(271, 20);
      this.txtCommands.TabIndex = 0;
      this.txtCommands.UseSystemPasswordChar = true;
      this.txtCommands.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommands_KeyPress);
      // 
      // tabModules
      // 
      this.tabModules.Controls.Add(this.lblSelectModule);
      this.tabModules.Controls.Add(this.cmbModules);
      this.tabModules.Location = new System.Drawing.Point(4, 22);
      this.tabModules.Name = "tabModules";
      this.tabModules.Padding = new System.Windows.Forms.Padding(3);
      this.tabModules.Size = new System.Drawing.Size(717, 419);
      this.tabModules.TabIndex = 7;
      this.tabModules.Text = "Modules";
      this.tabModules.UseVisualStyleBackColor = true;
      // 
      // lblSelectModule
      // 
      this.lblSelectModule.AutoSize = true;
      this.lblSelectModule.Location = new System.Drawing.Point(144, 27);
      this.lblSelectModule.Name = "lblSelectModule";
      this.lblSelectModule.Size = new System.Drawing.Size(78, 13);
      this.lblSelectModule.TabIndex = 3;
      this.lblSelectModule.Text = "Select Module:";
      // 
      // cmbModules
      // 
      this.cmbModules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbModules.FormattingEnabled = true;
      this.cmbModules.Location = new System.Drawing.Point(294, 24);
      this.cmbModules.Name = "cmbModules";
      this.cmbModules.Size = new System.Drawing.Size(219, 21);
      this.cmbModules.TabIndex = 2;
      this.cmbModules.SelectedIndexChanged += new System.EventHandler(this.cmbModules_SelectedIndexChanged);
      // 
      // tabWebAPIStatus
      // 
      this.tabWebAPIStatus.Controls.Add(this.panel2);
      this.tabWebAPIStatus.Controls.Add(this.richTextBox1);
      this.tabWebAPIStatus.Controls.Add(this.button1);
      this.tabWebAPIStatus.Controls.Add(this.WebAPIRegistryStatusUser);
      this.tabWebAPIStatus.Controls.Add(this.WebAPIRegistryStatusGlobal);
      this.tabWebAPIStatus.Controls.Add(this.label2);
      this.tabWebAPIStatus.Controls.Add(this.label1);
      this.tabWebAPIStatus.Location = new System.Drawing.Point(4, 22);
      this.tabWebAPIStatus.Name = "tabWebAPIStatus";
      this.tabWebAPIStatus.Size = new System.Drawing.Size(717, 419);
      this.tabWebAPIStatus.TabIndex = 10;
      this.tabWebAPIStatus.Text = "WebAPIStatus";
      this.tabWebAPIStatus.UseVisualStyleBackColor = true;
      // 
      // WebAPIRegistryStatusUser
      // 
      this.WebAPIRegistryStatusUser.AutoSize = true;
      this.WebAPIRegistryStatusUser.Location = new System.Drawing.Point(36, 44);
      this.WebAPIRegistryStatusUser.Name = "WebAPIRegistryStatusUser";
      this.WebAPIRegistryStatusUser.Size = new System.Drawing.Size(10, 13);
      this.WebAPIRegistryStatusUser.TabIndex = 3;
      this.WebAPIRegistryStatusUser.Text = " ";
      // 
      // WebAPIRegistryStatusGlobal
      // 
      this.WebAPIRegistryStatusGlobal.AutoSize = true;
      this.WebAPIRegistryStatusGlobal.Location = new System.Drawing.Point(36, 17);
      this.WebAPIRegistryStatusGlobal.Name = "WebAPIRegistryStatusGlobal";
      this.WebAPIRegistryStatusGlobal.Size = new System.Drawing.Size(10, 13);
      this.WebAPIRegistryStatusGlobal.TabIndex = 2;
      this.WebAPIRegistryStatusGlobal.Text = " ";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(52, 44);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(159, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Registry Status UserClass (User)";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(52, 17);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(187, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Registry Status LocalMachine (Global)";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(544, 462);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(77, 23);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(463, 462);
      this.btnOK.MaximumSize = new System.Drawing.Size(75, 23);
      this.btnOK.MinimumSize = new System.Drawing.Size(75, 23);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(27, 78);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(222, 32);
      this.button1.TabIndex = 4;
      this.button1.Text = "Send WAPI input to clipboard.";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click_1);
      // 
      // richTextBox1
      // 
      this.richTextBox1.Location = new System.Drawing.Point(29, 116);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.Size = new System.Drawing.Size(667, 278);
      this.richTextBox1.TabIndex = 5;
      this.richTextBox1.Text = "";
      this.richTextBox1.Visible = false;
      // 
      // panel2
      // 
      this.panel2.Location = new System.Drawing.Point(671, 11);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(36, 31);
      this.panel2.TabIndex = 6;
      this.panel2.Click += new System.EventHandler(this.panel2_Click);
      // 
      // drawLine1
      // 
      this.drawLine1.LineColor = System.Drawing.SystemColors.ControlLight;
      this.drawLine1.Location = new System.Drawing.Point(17, 76);
      this.drawLine1.Name = "drawLine1";
      this.drawLine1.Size = new System.Drawing.Size(290, 10);
      this.drawLine1.TabIndex = 5;
      // 
      // _customLettersControl
      // 
      this._customLettersControl.Location = new System.Drawing.Point(9, 160);
      this._customLettersControl.Name = "_customLettersControl";
      this._customLettersControl.Size = new System.Drawing.Size(139, 177);
      this._customLettersControl.TabIndex = 3;
      // 
      // _PTASymbolControl
      // 
      this._PTASymbolControl.AutoScroll = true;
      this._PTASymbolControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._PTASymbolControl.Location = new System.Drawing.Point(177, 3);
      this._PTASymbolControl.Name = "_PTASymbolControl";
      this._PTASymbolControl.ParentForm = null;
      this._PTASymbolControl.Size = new System.Drawing.Size(537, 413);
      this._PTASymbolControl.TabIndex = 10;
      this._PTASymbolControl.Load += new System.EventHandler(this._PTASymbolControl_Load);
      // 
      // chkCmbReports
      // 
      this.chkCmbReports.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.chkCmbReports.CheckOnClick = true;
      this.chkCmbReports.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.chkCmbReports.DropDownHeight = 1;
      this.chkCmbReports.Enabled = false;
      this.chkCmbReports.FormattingEnabled = true;
      this.chkCmbReports.IntegralHeight = false;
      this.chkCmbReports.Location = new System.Drawing.Point(314, 55);
      this.chkCmbReports.Name = "chkCmbReports";
      this.chkCmbReports.Size = new System.Drawing.Size(358, 21);
      this.chkCmbReports.TabIndex = 13;
      this.chkCmbReports.ValueSeparator = ", ";
      this.chkCmbReports.DropDownClosed += new System.EventHandler(this.chkCmbReports_DropDownClosed);
      // 
      // btnSpeech
      // 
      this.btnSpeech.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnSpeech.Appearance = System.Windows.Forms.Appearance.Button;
      this.btnSpeech.BackColor = System.Drawing.Color.White;
      this.btnSpeech.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.btnSpeech.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.btnSpeech.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
      this.btnSpeech.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
      this.btnSpeech.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSpeech.Image = global::AudioConsole.Properties.Resources.speech;
      this.btnSpeech.Location = new System.Drawing.Point(121, 4);
      this.btnSpeech.Name = "btnSpeech";
      this.btnSpeech.Size = new System.Drawing.Size(29, 29);
      this.btnSpeech.TabIndex = 13;
      this.btnSpeech.UseVisualStyleBackColor = false;
      this.btnSpeech.Visible = false;
      this.btnSpeech.Click += new System.EventHandler(this.HandleMeasureTypeButtons);
      // 
      // btnAud
      // 
      this.btnAud.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnAud.Appearance = System.Windows.Forms.Appearance.Button;
      this.btnAud.BackColor = System.Drawing.Color.White;
      this.btnAud.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.btnAud.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.btnAud.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
      this.btnAud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
      this.btnAud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAud.Image = global::AudioConsole.Properties.Resources.audiogram;
      this.btnAud.Location = new System.Drawing.Point(3, 4);
      this.btnAud.Name = "btnAud";
      this.btnAud.Size = new System.Drawing.Size(29, 29);
      this.btnAud.TabIndex = 10;
      this.btnAud.UseVisualStyleBackColor = false;
      this.btnAud.Visible = false;
      this.btnAud.Click += new System.EventHandler(this.HandleMeasureTypeButtons);
      // 
      // btnTymp
      // 
      this.btnTymp.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnTymp.Appearance = System.Windows.Forms.Appearance.Button;
      this.btnTymp.BackColor = System.Drawing.Color.White;
      this.btnTymp.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.btnTymp.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.btnTymp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
      this.btnTymp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
      this.btnTymp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnTymp.Image = global::AudioConsole.Properties.Resources.tympanogram;
      this.btnTymp.Location = new System.Drawing.Point(239, 4);
      this.btnTymp.Name = "btnTymp";
      this.btnTymp.Size = new System.Drawing.Size(29, 29);
      this.btnTymp.TabIndex = 11;
      this.btnTymp.UseVisualStyleBackColor = false;
      this.btnTymp.Visible = false;
      this.btnTymp.Click += new System.EventHandler(this.HandleMeasureTypeButtons);
      // 
      // drawLine2
      // 
      this.drawLine2.LineColor = System.Drawing.SystemColors.ControlText;
      this.drawLine2.Location = new System.Drawing.Point(23, 86);
      this.drawLine2.Name = "drawLine2";
      this.drawLine2.Size = new System.Drawing.Size(362, 10);
      this.drawLine2.TabIndex = 8;
      // 
      // SettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(732, 497);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.tabSettings);
      this.Controls.Add(this.btnApply);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SettingsForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Settings";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
      this.Load += new System.EventHandler(this.SettingsForm_Load);
      this.Shown += new System.EventHandler(this.SettingsForm_Shown);
      this.tabGeneral.ResumeLayout(false);
      this.gbDatabaseLocation.ResumeLayout(false);
      this.gbDatabaseLocation.PerformLayout();
      this.gbCOMPort.ResumeLayout(false);
      this.gbCOMPort.PerformLayout();
      this.gbGeneralTestSettings.ResumeLayout(false);
      this.gbGeneralTestSettings.PerformLayout();
      this.gbPrintReport.ResumeLayout(false);
      this.gbPrintReport.PerformLayout();
      this.gbLanguage.ResumeLayout(false);
      this.gbLanguage.PerformLayout();
      this.gbLicense.ResumeLayout(false);
      this.gbLicense.PerformLayout();
      this.tabSettings.ResumeLayout(false);
      this.tabSymbols.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.tabInterfaces.ResumeLayout(false);
      this.tabInterfaces.PerformLayout();
      this.tabCategories.ResumeLayout(false);
      this.tabCategories.PerformLayout();
      this.tabAdvanced.ResumeLayout(false);
      this.gbTabs.ResumeLayout(false);
      this.gbTabs.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.gbModules.ResumeLayout(false);
      this.gbModules.PerformLayout();
      this.gbCommands.ResumeLayout(false);
      this.gbCommands.PerformLayout();
      this.tabModules.ResumeLayout(false);
      this.tabModules.PerformLayout();
      this.tabWebAPIStatus.ResumeLayout(false);
      this.tabWebAPIStatus.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
