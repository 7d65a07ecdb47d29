using System.Windows.Forms;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    partial class MainForm
    {
        /// <summary>
        /// Creates the menu, the tool strip, the two halves of the window (LeftControl and
        /// RightControl in tableLayoutPanel1), the left/right toggle and the big stop button
        /// that lie over them, and the live-command poller; wires the handlers of the pieces.
        /// The toggle and the stop button share pnlMain with tableLayoutPanel1 below the tool
        /// strip: MainForm_SizeChanged places them from RightControl's and its tab control's
        /// locations, which count from there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._menu = new System.Windows.Forms.MenuStrip();
            this.miFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.miPatientDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miTools = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.miManageOperators = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageAudiograms = new System.Windows.Forms.ToolStripMenuItem();
            this.test2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miManuals = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miWhatsNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoteSupport = new System.Windows.Forms.ToolStripMenuItem();
            this._toolMenu = new System.Windows.Forms.ToolStrip();
            this.lblOperator = new System.Windows.Forms.ToolStripLabel();
            this.tsbOperator = new System.Windows.Forms.ToolStripComboBox();
            this.tsmHandleOperators = new System.Windows.Forms.ToolStripButton();
            this.tsmCreateNewOperator = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslPrintReport = new System.Windows.Forms.ToolStripLabel();
            this.tsbReports = new System.Windows.Forms.ToolStripComboBox();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPdfExport = new System.Windows.Forms.ToolStripButton();
            this.tsbCombiReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbManageAudiogram = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._leftControl = new AudioConsole.Presentation.UserControls.LeftControl();
            this._rightControl = new AudioConsole.Presentation.UserControls.RightControl();
            this.btnLeftRight = new AudioConsole.Presentation.UserControls.NoFocusBorderButton();
            this.btnStopTest = new AudioConsole.Presentation.UserControls.NoFocusBorderButton();
            this.ttLeftRight = new System.Windows.Forms.ToolTip(this.components);
            this.ttStopTest = new System.Windows.Forms.ToolTip(this.components);
            this.liveCommandPoller = new System.Windows.Forms.Timer(this.components);
            this._menu.SuspendLayout();
            this._toolMenu.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _menu
            // 
            this._menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFiles,
            this.miTools,
            this.miHelp});
            this._menu.Location = new System.Drawing.Point(0, 0);
            this._menu.Name = "_menu";
            this._menu.Size = new System.Drawing.Size(1264, 24);
            this._menu.TabIndex = 0;
            this._menu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._menu_ItemClicked);
            // 
            // miFiles
            // 
            this.miFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPatientDatabase,
            this.miPrint,
            this.miPrintPreview,
            this.miExit});
            this.miFiles.Name = "miFiles";
            this.miFiles.Text = "File";
            // 
            // miPatientDatabase
            // 
            this.miPatientDatabase.Name = "miPatientDatabase";
            this.miPatientDatabase.Text = "Patient database";
            this.miPatientDatabase.Click += new System.EventHandler(this.patientDatabaseToolStripMenuItem1_Click);
            // 
            // miPrint
            // 
            this.miPrint.Name = "miPrint";
            this.miPrint.Text = "Print";
            this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
            // 
            // miPrintPreview
            // 
            this.miPrintPreview.Name = "miPrintPreview";
            this.miPrintPreview.Text = "Print preview";
            this.miPrintPreview.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.afslutToolStripMenuItem_Click);
            // 
            // miTools
            // 
            this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetup,
            this.miManageOperators,
            this.tsmManageAudiograms,
            this.test2ToolStripMenuItem});
            this.miTools.Name = "miTools";
            this.miTools.Text = "Tools";
            // 
            // miSetup
            // 
            this.miSetup.Name = "miSetup";
            this.miSetup.Text = "Setup";
            this.miSetup.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // miManageOperators
            // 
            this.miManageOperators.Name = "miManageOperators";
            this.miManageOperators.Text = "Manage operators";
            this.miManageOperators.Click += new System.EventHandler(this.manageOperatorsToolStripMenuItem_Click);
            // 
            // tsmManageAudiograms
            // 
            this.tsmManageAudiograms.Name = "tsmManageAudiograms";
            this.tsmManageAudiograms.Text = "Manage audiograms";
            this.tsmManageAudiograms.Click += new System.EventHandler(this.tsmManageAudiograms_Click);
            // 
            // test2ToolStripMenuItem
            // 
            this.test2ToolStripMenuItem.Name = "test2ToolStripMenuItem";
            this.test2ToolStripMenuItem.Visible = false;
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miManuals,
            this.miWhatsNew,
            this.tsmiRemoteSupport,
            this.miAbout});
            this.miHelp.Name = "miHelp";
            this.miHelp.Text = "Help";
            // 
            // miManuals
            // 
            this.miManuals.Name = "miManuals";
            this.miManuals.Text = "Manuals";
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Text = "About";
            this.miAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // miWhatsNew
            // 
            this.miWhatsNew.Name = "miWhatsNew";
            this.miWhatsNew.Text = "What's new";
            this.miWhatsNew.Click += new System.EventHandler(this.miWhatsNew_Click);
            // 
            // tsmiRemoteSupport
            // 
            this.tsmiRemoteSupport.Name = "tsmiRemoteSupport";
            this.tsmiRemoteSupport.Text = "Remote support";
            this.tsmiRemoteSupport.Click += new System.EventHandler(this.tsmiRemoteSupport_Click);
            // 
            // _toolMenu
            // 
            this._toolMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOperator,
            this.tsbOperator,
            this.tsmHandleOperators,
            this.tsmCreateNewOperator,
            this.toolStripSeparator1,
            this.tsbSetup,
            this.toolStripSeparator2,
            this.tslPrintReport,
            this.tsbReports,
            this.tsbPrint,
            this.tsbPrintPreview,
            this.tsbPdfExport,
            this.tsbCombiReports,
            this.toolStripSeparator4,
            this.tsbManageAudiogram,
            this.toolStripSeparator3});
            this._toolMenu.Location = new System.Drawing.Point(0, 24);
            this._toolMenu.Name = "_toolMenu";
            this._toolMenu.Size = new System.Drawing.Size(1264, 27);
            this._toolMenu.TabIndex = 1;
            // 
            // lblOperator
            // 
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Text = "Operator:";
            // 
            // tsbOperator
            // 
            this.tsbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbOperator.Name = "tsbOperator";
            this.tsbOperator.Size = new System.Drawing.Size(150, 27);
            this.tsbOperator.DropDownClosed += new System.EventHandler(this.tsbOperator_DropDownClosed);
            // 
            // tsmHandleOperators
            // 
            this.tsmHandleOperators.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmHandleOperators.Name = "tsmHandleOperators";
            this.tsmHandleOperators.Text = "Manage operators";
            this.tsmHandleOperators.Click += new System.EventHandler(this.tsmHandleOperators_Click);
            // 
            // tsmCreateNewOperator
            // 
            this.tsmCreateNewOperator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmCreateNewOperator.Name = "tsmCreateNewOperator";
            this.tsmCreateNewOperator.Text = "Create new operator";
            this.tsmCreateNewOperator.Click += new System.EventHandler(this.tsmCreateNewOperator_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbSetup
            // 
            this.tsbSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetup.Name = "tsbSetup";
            this.tsbSetup.Text = "Setup";
            this.tsbSetup.Click += new System.EventHandler(this.tsbSetup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tslPrintReport
            // 
            this.tslPrintReport.Name = "tslPrintReport";
            this.tslPrintReport.Text = "Report:";
            // 
            // tsbReports
            // 
            this.tsbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbReports.Name = "tsbReports";
            this.tsbReports.Size = new System.Drawing.Size(121, 27);
            this.tsbReports.SelectedIndexChanged += new System.EventHandler(this.tsbReports_SelectedIndexChanged);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Text = "Print preview";
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            // 
            // tsbPdfExport
            // 
            this.tsbPdfExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPdfExport.Name = "tsbPdfExport";
            this.tsbPdfExport.Text = "Export to PDF";
            this.tsbPdfExport.Click += new System.EventHandler(this.tsbPdfExport_Click);
            // 
            // tsbCombiReports
            // 
            this.tsbCombiReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCombiReports.Name = "tsbCombiReports";
            this.tsbCombiReports.Text = "Combi reports";
            this.tsbCombiReports.Click += new System.EventHandler(this.tsbCombiReports_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tsbManageAudiogram
            // 
            this.tsbManageAudiogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbManageAudiogram.Name = "tsbManageAudiogram";
            this.tsbManageAudiogram.Text = "Manage audiograms";
            this.tsbManageAudiogram.Click += new System.EventHandler(this.tsbManageAudiogram_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnStopTest);
            this.pnlMain.Controls.Add(this.btnLeftRight);
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 209F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._leftControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightControl, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 690);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // _leftControl
            // 
            this._leftControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftControl.Margin = new System.Windows.Forms.Padding(0);
            this._leftControl.Name = "_leftControl";
            this._leftControl.TabIndex = 0;
            this._leftControl.Load += new System.EventHandler(this._leftControl_Load);
            // 
            // _rightControl
            // 
            this._rightControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightControl.Margin = new System.Windows.Forms.Padding(0);
            this._rightControl.Name = "_rightControl";
            this._rightControl.TabIndex = 1;
            this._rightControl.Load += new System.EventHandler(this._rightControl_Load);
            // 
            // btnLeftRight
            // 
            this.btnLeftRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftRight.FlatAppearance.BorderSize = 0;
            this.btnLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftRight.Location = new System.Drawing.Point(209, 249);
            this.btnLeftRight.Name = "btnLeftRight";
            this.btnLeftRight.Size = new System.Drawing.Size(13, 38);
            this.btnLeftRight.TabIndex = 3;
            this.btnLeftRight.TabStop = false;
            this.btnLeftRight.UseVisualStyleBackColor = false;
            this.btnLeftRight.Click += new System.EventHandler(this.btnLeftRight_Click);
            this.btnLeftRight.MouseEnter += new System.EventHandler(this.btnLeftRight_MouseEnter);
            this.btnLeftRight.MouseLeave += new System.EventHandler(this.btnLeftRight_MouseLeave);
            // 
            // btnStopTest
            // 
            this.btnStopTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStopTest.FlatAppearance.BorderSize = 0;
            this.btnStopTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopTest.Location = new System.Drawing.Point(1100, 0);
            this.btnStopTest.Name = "btnStopTest";
            this.btnStopTest.Size = new System.Drawing.Size(136, 33);
            this.btnStopTest.TabIndex = 4;
            this.btnStopTest.TabStop = false;
            this.btnStopTest.UseVisualStyleBackColor = false;
            this.btnStopTest.Click += new System.EventHandler(this.btnStopTest_Click);
            this.btnStopTest.MouseEnter += new System.EventHandler(this.btnStopTest_MouseEnter);
            this.btnStopTest.MouseLeave += new System.EventHandler(this.btnStopTest_MouseLeave);
            // 
            // liveCommandPoller
            // 
            this.liveCommandPoller.Interval = 500;
            this.liveCommandPoller.Tick += new System.EventHandler(this.RunCommandCheck);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 741);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this._toolMenu);
            this.Controls.Add(this._menu);
            this.KeyPreview = true;
            this.MainMenuStrip = this._menu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AudioConsole";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this._menu.ResumeLayout(false);
            this._menu.PerformLayout();
            this._toolMenu.ResumeLayout(false);
            this._toolMenu.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel pnlMain;
    }
}
