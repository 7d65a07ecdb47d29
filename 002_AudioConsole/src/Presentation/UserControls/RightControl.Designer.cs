using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    partial class RightControl
    {
        private System.Windows.Forms.TabControl tcMeasure;
        private System.Windows.Forms.TabPage tabPTA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TabPage tabWeber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TabPage tabSpeech;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TabPage tabQuickSIN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TabPage tabZenrefen;
        private System.Windows.Forms.TabPage tabImpedance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.TabPage tabCalculations;
        private System.Windows.Forms.ImageList imageList1;

        private System.Windows.Forms.Panel gbRight;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.TextBox txtTestMethod;
        private System.Windows.Forms.Label lblFirmSchool;
        private System.Windows.Forms.TextBox txtFirmSchool;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtOperatorName;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.TextBox txtPatientAge;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblTestMethod;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Button btnSaveChanges;
        private System.Windows.Forms.ComboBox cmbSelectedCategory;
        private System.Windows.Forms.Button btnSingleDualTable;
        private OperationControlContainer _operationControlContainer;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flLayoutButtons;
        private System.Windows.Forms.Button button_checkForDevice;
        private System.Windows.Forms.Button button1;
        private NoFocusBorderCheckBox btnMPB2002;
        private NoFocusBorderCheckBox btnG20Curve;
        private NoFocusBorderCheckBox btnMerluzzi1979;
        private NoFocusBorderCheckBox btnJerger;
        private System.Windows.Forms.TabPage tabTable;
        private System.Windows.Forms.Panel pnlDataTables;
        private NoFocusBorderCheckBox btnTomatisCurve;
        private System.Windows.Forms.Panel pnlSelectTableTypes;
        private System.Windows.Forms.Label lblAC_UNAID;
        private System.Windows.Forms.CheckBox cbFF_HL_UNAID;
        private System.Windows.Forms.CheckBox cbIP_HL_UNAID;
        private System.Windows.Forms.CheckBox cbIP_HL_AID;
        private System.Windows.Forms.Label lblIP_AID;
        private System.Windows.Forms.CheckBox cbFF_HL_AID;
        private System.Windows.Forms.Label lblFF_AID;
        private System.Windows.Forms.Label lblBC_AID;
        private System.Windows.Forms.CheckBox cbIP_UCL_AID;
        private System.Windows.Forms.CheckBox cbSISI;
        private System.Windows.Forms.CheckBox cbIP_MCL_AID;
        private System.Windows.Forms.Label lblAC;
        private System.Windows.Forms.CheckBox cbFF_UCL_AID;
        private System.Windows.Forms.CheckBox cbFF_MCL_AID;
        private System.Windows.Forms.Label lblAC_HL;
        private System.Windows.Forms.CheckBox cbBC_UCL_AID;
        private System.Windows.Forms.Label lblAC_MCL;
        private System.Windows.Forms.CheckBox cbBC_MCL_AID;
        private System.Windows.Forms.Label lblAC_UCL;
        private System.Windows.Forms.Label lblBC;
        private System.Windows.Forms.Label lblAC_img;
        private System.Windows.Forms.Label lblBC_HL;
        private System.Windows.Forms.Label lblBC_MCL;
        private System.Windows.Forms.Label lblBC_UCL;
        private System.Windows.Forms.Label lblFF;
        private System.Windows.Forms.Label lblFF_HL;
        private System.Windows.Forms.Label lblFF_MCL;
        private System.Windows.Forms.Label lblFF_UCL;
        private System.Windows.Forms.CheckBox cbIP_UCL_UNAID;
        private System.Windows.Forms.CheckBox cbFF_MCL_UNAID;
        private System.Windows.Forms.CheckBox cbIP_MCL_UNAID;
        private System.Windows.Forms.CheckBox cbFF_UCL_UNAID;
        private System.Windows.Forms.CheckBox cbAIR_HL_UNAID;
        private System.Windows.Forms.CheckBox cbAIR_UCL_UNAID;
        private System.Windows.Forms.CheckBox cbBC_UCL_UNAID;
        private System.Windows.Forms.CheckBox cbAIR_MCL_UNAID;
        private System.Windows.Forms.CheckBox cbBC_HL_UNAID;
        private System.Windows.Forms.CheckBox cbAIR_HL_AID;
        private System.Windows.Forms.CheckBox cbAIR_UCL_AID;
        private System.Windows.Forms.CheckBox cbAIR_MCL_AID;
        private System.Windows.Forms.CheckBox cbBC_MCL_UNAID;
        private System.Windows.Forms.CheckBox cbBC_HL_AID;
        private System.Windows.Forms.Label lblAC_AID;
        private System.Windows.Forms.Label lblBC_UNAID;
        private System.Windows.Forms.Label lblFF_UNAID;
        private System.Windows.Forms.Label lblIP_UNAID;
        private System.Windows.Forms.Label lblIP_img;
        private System.Windows.Forms.Label lblBC_img;
        private System.Windows.Forms.Label lblFF_img;
        private System.Windows.Forms.Label lblIP_UCL;
        private System.Windows.Forms.Label lblIP_MCL;
        private System.Windows.Forms.Label lblIP_HL;
        private System.Windows.Forms.Label lblIP;
        private TabPage tabLarm;
        private TextBox textBox1;
        private Larm1 larm11;
        private GlossyCheckedDropDown layoutBtnTables;
        private GlossyCheckedDropDown layoutBtnCurves;
        private AudioSessionTableControl _audioSessionTableControl;
        private AudioSessionTableControl _audioSessionTableControlInTab;
        private AudioGraphicsEngine _audiogramDisplayControl;
        private AudioGraphicsEngine audioGraphicsEngineWeber;
        private TympGraphicsEngine1 _tympanogramDisplayControl;
        private TympanogramTableControl _tympanogramTableControl;
        private MainSpeechGraphics _speechMainGraphics;
        private MainSpeechGraphics mainSpeechGraphicsDual;
        private AudioSessionTableControl audioSessionTableControlWeber;
        private TableLayoutPanel tableLayoutPanel8;
        private TabPage tabDualSpeech;
        private NoFocusBorderCheckBox btnKlockhoff;
        private NoFocusBorderCheckBox btn_childrenslayer;
        private NoFocusBorderCheckBox btnSundhedsstyrrelsen;
        private NoFocusBorderCheckBox btnSymbols;
        private NoFocusBorderCheckBox btnMaxDbLine;
        private NoFocusBorderCheckBox btnYearGraph;
        private NoFocusBorderCheckBox btnSpeechBanana;
        private NoFocusBorderCheckBox btnAnsi;
        private ZenrefenOperatorControl zenrefenOperatorControl;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbFenvodor;
        private TextBox textBox2;
        private Label label9;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private Label label8;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private Label label7;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private Label label6;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private Label label5;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private Label label4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private Label label3;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Label label2;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private Label label1;
        private System.Windows.Forms.CheckBox cbAppendOpAndTimeAndDate;
        private System.Windows.Forms.Label lblCustomFields;
        private CustomFieldsControl _customFieldsControl;
        private DrawLine drawLine1;
        private System.Windows.Forms.TextBox txtTestReliability;
        private System.Windows.Forms.Label lblTestReliability;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox chkBoxPTAMiniature;
        private Button btnLockSplitter;
        private SplitContainer splitContainerQuickSIN;
        private System.Windows.Forms.Control qsResControlHost;
        private object quickSINResultControlWPF;
        private PictureBox picBoxPTAMiniatureQS;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightControl));
            AudioConsole.BusinessLogic.Concepts.Larm_storage_class larm_storage_class1 = new AudioConsole.BusinessLogic.Concepts.Larm_storage_class();
            this.gbRight = new System.Windows.Forms.Panel();
            this.flLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSymbols = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnMaxDbLine = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnYearGraph = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnSpeechBanana = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnKlockhoff = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnAnsi = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btn_childrenslayer = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnTomatisCurve = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnSundhedsstyrrelsen = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnG20Curve = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnMerluzzi1979 = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.btnMPB2002 = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.button_checkForDevice = new System.Windows.Forms.Button();
            this.layoutBtnCurves = new AudioConsole.Presentation.UserControls.GlossyCheckedDropDown();
            this.btnJerger = new AudioConsole.Presentation.UserControls.NoFocusBorderCheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tcMeasure = new System.Windows.Forms.TabControl();
            this.tabPTA = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._audioSessionTableControl = new AudioConsole.Presentation.UserControls.AudioSessionTableControl();
            this._audiogramDisplayControl = new AudioConsole.Presentation.UserControls.AudioGraphicsEngine();
            this.tabWeber = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.audioSessionTableControlWeber = new AudioConsole.Presentation.UserControls.AudioSessionTableControl();
            this.audioGraphicsEngineWeber = new AudioConsole.Presentation.UserControls.AudioGraphicsEngine();
            this.tabSpeech = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this._speechMainGraphics = new AudioConsole.Presentation.UserControls.MainSpeechGraphics();
            this.tabDualSpeech = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.mainSpeechGraphicsDual = new AudioConsole.Presentation.UserControls.MainSpeechGraphics();
            this.tabQuickSIN = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainerQuickSIN = new System.Windows.Forms.SplitContainer();
            CreateQuickSINResultHost();
            this.picBoxPTAMiniatureQS = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.chkBoxPTAMiniature = new System.Windows.Forms.CheckBox();
            this.btnLockSplitter = new System.Windows.Forms.Button();
            this.tabZenrefen = new System.Windows.Forms.TabPage();
            this.zenrefenOperatorControl = new AudioConsole.Presentation.UserControls.ZenrefenOperatorControl();
            this.tabImpedance = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._tympanogramTableControl = new AudioConsole.Presentation.UserControls.TympanogramTableControl();
            this._tympanogramDisplayControl = new AudioConsole.Presentation.UserControls.TympGraphicsEngine1();
            this.tabLarm = new System.Windows.Forms.TabPage();
            this.larm11 = new AudioConsole.Presentation.UserControls.Larm1();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabData = new System.Windows.Forms.TabPage();
            this.txtTestReliability = new System.Windows.Forms.TextBox();
            this.lblTestReliability = new System.Windows.Forms.Label();
            this.cbAppendOpAndTimeAndDate = new System.Windows.Forms.CheckBox();
            this.gbFenvodor = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomFields = new System.Windows.Forms.Label();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.txtFirmSchool = new System.Windows.Forms.TextBox();
            this.txtPatientAge = new System.Windows.Forms.TextBox();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtTestMethod = new System.Windows.Forms.TextBox();
            this.lblFirmSchool = new System.Windows.Forms.Label();
            this.btnSaveChanges = new System.Windows.Forms.Button();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblTestMethod = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this._customFieldsControl = new AudioConsole.Presentation.UserControls.CustomFieldsControl();
            this.drawLine1 = new AudioConsole.Presentation.UserControls.DrawLine();
            this.tabCalculations = new System.Windows.Forms.TabPage();
            this.cmbSelectedCategory = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSingleDualTable = new System.Windows.Forms.Button();
            this.tabTable = new System.Windows.Forms.TabPage();
            this.pnlSelectTableTypes = new System.Windows.Forms.Panel();
            this.cbAIR_HL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbBC_HL_UNAID = new System.Windows.Forms.CheckBox();
            this.lblAC_UNAID = new System.Windows.Forms.Label();
            this.cbFF_HL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbIP_HL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbIP_HL_AID = new System.Windows.Forms.CheckBox();
            this.lblIP_AID = new System.Windows.Forms.Label();
            this.cbFF_HL_AID = new System.Windows.Forms.CheckBox();
            this.lblFF_AID = new System.Windows.Forms.Label();
            this.cbBC_HL_AID = new System.Windows.Forms.CheckBox();
            this.lblBC_AID = new System.Windows.Forms.Label();
            this.cbAIR_HL_AID = new System.Windows.Forms.CheckBox();
            this.lblIP_img = new System.Windows.Forms.Label();
            this.lblBC_img = new System.Windows.Forms.Label();
            this.cbIP_UCL_AID = new System.Windows.Forms.CheckBox();
            this.lblFF_img = new System.Windows.Forms.Label();
            this.cbSISI = new System.Windows.Forms.CheckBox();
            this.cbIP_MCL_AID = new System.Windows.Forms.CheckBox();
            this.lblAC = new System.Windows.Forms.Label();
            this.cbFF_UCL_AID = new System.Windows.Forms.CheckBox();
            this.cbAIR_MCL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbFF_MCL_AID = new System.Windows.Forms.CheckBox();
            this.cbAIR_UCL_UNAID = new System.Windows.Forms.CheckBox();
            this.lblAC_HL = new System.Windows.Forms.Label();
            this.cbBC_UCL_AID = new System.Windows.Forms.CheckBox();
            this.lblAC_MCL = new System.Windows.Forms.Label();
            this.cbBC_MCL_AID = new System.Windows.Forms.CheckBox();
            this.lblAC_UCL = new System.Windows.Forms.Label();
            this.lblBC = new System.Windows.Forms.Label();
            this.cbAIR_UCL_AID = new System.Windows.Forms.CheckBox();
            this.cbAIR_MCL_AID = new System.Windows.Forms.CheckBox();
            this.cbBC_MCL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbBC_UCL_UNAID = new System.Windows.Forms.CheckBox();
            this.lblAC_img = new System.Windows.Forms.Label();
            this.lblBC_HL = new System.Windows.Forms.Label();
            this.lblBC_MCL = new System.Windows.Forms.Label();
            this.lblIP_UCL = new System.Windows.Forms.Label();
            this.lblBC_UCL = new System.Windows.Forms.Label();
            this.lblIP_MCL = new System.Windows.Forms.Label();
            this.lblFF = new System.Windows.Forms.Label();
            this.lblIP_HL = new System.Windows.Forms.Label();
            this.cbIP_UCL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbFF_MCL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbIP_MCL_UNAID = new System.Windows.Forms.CheckBox();
            this.cbFF_UCL_UNAID = new System.Windows.Forms.CheckBox();
            this.lblFF_HL = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblFF_MCL = new System.Windows.Forms.Label();
            this.lblFF_UCL = new System.Windows.Forms.Label();
            this.lblAC_AID = new System.Windows.Forms.Label();
            this.lblBC_UNAID = new System.Windows.Forms.Label();
            this.lblFF_UNAID = new System.Windows.Forms.Label();
            this.lblIP_UNAID = new System.Windows.Forms.Label();
            this.pnlDataTables = new System.Windows.Forms.Panel();
            this._audioSessionTableControlInTab = new AudioConsole.Presentation.UserControls.AudioSessionTableControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._operationControlContainer = new AudioConsole.Presentation.UserControls.OperationControlContainer();
            this.layoutBtnTables = new AudioConsole.Presentation.UserControls.GlossyCheckedDropDown();
            this.gbRight.SuspendLayout();
            this.flLayoutButtons.SuspendLayout();
            this.tcMeasure.SuspendLayout();
            this.tabPTA.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabWeber.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabSpeech.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabDualSpeech.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tabQuickSIN.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerQuickSIN)).BeginInit();
            this.splitContainerQuickSIN.Panel1.SuspendLayout();
            this.splitContainerQuickSIN.Panel2.SuspendLayout();
            this.splitContainerQuickSIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPTAMiniatureQS)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.tabZenrefen.SuspendLayout();
            this.tabImpedance.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabLarm.SuspendLayout();
            this.tabData.SuspendLayout();
            this.gbFenvodor.SuspendLayout();
            this.tabCalculations.SuspendLayout();
            this.tabTable.SuspendLayout();
            this.pnlSelectTableTypes.SuspendLayout();
            this.pnlDataTables.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRight
            // 
            this.gbRight.AutoSize = true;
            this.gbRight.Controls.Add(this.flLayoutButtons);
            this.gbRight.Controls.Add(this.tcMeasure);
            this.gbRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRight.Location = new System.Drawing.Point(0, 0);
            this.gbRight.Margin = new System.Windows.Forms.Padding(0);
            this.gbRight.Name = "gbRight";
            this.gbRight.Size = new System.Drawing.Size(774, 535);
            this.gbRight.TabIndex = 2;
            this.gbRight.Text = "Measure";
            //
            // flLayoutButtons
            // 
            this.flLayoutButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flLayoutButtons.AutoSize = true;
            this.flLayoutButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flLayoutButtons.BackColor = System.Drawing.Color.Transparent;
            this.flLayoutButtons.Controls.Add(this.btnSymbols);
            this.flLayoutButtons.Controls.Add(this.btnMaxDbLine);
            this.flLayoutButtons.Controls.Add(this.btnYearGraph);
            this.flLayoutButtons.Controls.Add(this.btnSpeechBanana);
            this.flLayoutButtons.Controls.Add(this.btnKlockhoff);
            this.flLayoutButtons.Controls.Add(this.btnAnsi);
            this.flLayoutButtons.Controls.Add(this.btn_childrenslayer);
            this.flLayoutButtons.Controls.Add(this.btnTomatisCurve);
            this.flLayoutButtons.Controls.Add(this.btnSundhedsstyrrelsen);
            this.flLayoutButtons.Controls.Add(this.btnG20Curve);
            this.flLayoutButtons.Controls.Add(this.btnMerluzzi1979);
            this.flLayoutButtons.Controls.Add(this.btnMPB2002);
            this.flLayoutButtons.Controls.Add(this.button_checkForDevice);
            this.flLayoutButtons.Controls.Add(this.layoutBtnCurves);
            this.flLayoutButtons.Controls.Add(this.btnJerger);
            this.flLayoutButtons.Controls.Add(this.button1);
            this.flLayoutButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flLayoutButtons.Location = new System.Drawing.Point(-8, 10);
            this.flLayoutButtons.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flLayoutButtons.Name = "flLayoutButtons";
            this.flLayoutButtons.Size = new System.Drawing.Size(779, 43);
            this.flLayoutButtons.TabIndex = 1;
            // 
            // btnSymbols
            // 
            this.btnSymbols.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSymbols.BackColor = System.Drawing.Color.White;
            this.btnSymbols.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnSymbols.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnSymbols.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnSymbols.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSymbols.Image = global::AudioConsole.Properties.Resources.Icon_Layer_SymbolEx;
            this.btnSymbols.Location = new System.Drawing.Point(741, 2);
            this.btnSymbols.Margin = new System.Windows.Forms.Padding(2);
            this.btnSymbols.Name = "btnSymbols";
            this.btnSymbols.Size = new System.Drawing.Size(36, 39);
            this.btnSymbols.TabIndex = 9;
            this.btnSymbols.UseVisualStyleBackColor = false;
            this.btnSymbols.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnSymbols.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnSymbols.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnMaxDbLine
            // 
            this.btnMaxDbLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMaxDbLine.BackColor = System.Drawing.Color.White;
            this.btnMaxDbLine.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnMaxDbLine.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMaxDbLine.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnMaxDbLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaxDbLine.Image = global::AudioConsole.Properties.Resources.Icon_Layer_max;
            this.btnMaxDbLine.Location = new System.Drawing.Point(701, 2);
            this.btnMaxDbLine.Margin = new System.Windows.Forms.Padding(2);
            this.btnMaxDbLine.Name = "btnMaxDbLine";
            this.btnMaxDbLine.Size = new System.Drawing.Size(36, 39);
            this.btnMaxDbLine.TabIndex = 8;
            this.btnMaxDbLine.UseVisualStyleBackColor = false;
            this.btnMaxDbLine.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnMaxDbLine.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnMaxDbLine.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnYearGraph
            // 
            this.btnYearGraph.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnYearGraph.BackColor = System.Drawing.Color.White;
            this.btnYearGraph.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnYearGraph.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnYearGraph.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnYearGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYearGraph.Image = global::AudioConsole.Properties.Resources.Icon_Layer_NormalCurve;
            this.btnYearGraph.Location = new System.Drawing.Point(661, 2);
            this.btnYearGraph.Margin = new System.Windows.Forms.Padding(2);
            this.btnYearGraph.Name = "btnYearGraph";
            this.btnYearGraph.Size = new System.Drawing.Size(36, 39);
            this.btnYearGraph.TabIndex = 7;
            this.btnYearGraph.UseVisualStyleBackColor = false;
            this.btnYearGraph.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnYearGraph.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnYearGraph.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnSpeechBanana
            // 
            this.btnSpeechBanana.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSpeechBanana.BackColor = System.Drawing.Color.White;
            this.btnSpeechBanana.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnSpeechBanana.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnSpeechBanana.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnSpeechBanana.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpeechBanana.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeechBanana.Image")));
            this.btnSpeechBanana.Location = new System.Drawing.Point(621, 2);
            this.btnSpeechBanana.Margin = new System.Windows.Forms.Padding(2);
            this.btnSpeechBanana.Name = "btnSpeechBanana";
            this.btnSpeechBanana.Size = new System.Drawing.Size(36, 39);
            this.btnSpeechBanana.TabIndex = 6;
            this.btnSpeechBanana.UseVisualStyleBackColor = false;
            this.btnSpeechBanana.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnSpeechBanana.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnSpeechBanana.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnKlockhoff
            // 
            this.btnKlockhoff.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnKlockhoff.BackColor = System.Drawing.Color.White;
            this.btnKlockhoff.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnKlockhoff.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnKlockhoff.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnKlockhoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKlockhoff.Image = global::AudioConsole.Properties.Resources.Icon_Layer_Klockhoff;
            this.btnKlockhoff.Location = new System.Drawing.Point(581, 2);
            this.btnKlockhoff.Margin = new System.Windows.Forms.Padding(2);
            this.btnKlockhoff.Name = "btnKlockhoff";
            this.btnKlockhoff.Size = new System.Drawing.Size(36, 39);
            this.btnKlockhoff.TabIndex = 11;
            this.btnKlockhoff.UseVisualStyleBackColor = false;
            this.btnKlockhoff.Visible = false;
            this.btnKlockhoff.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnKlockhoff.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnKlockhoff.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnAnsi
            // 
            this.btnAnsi.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAnsi.BackColor = System.Drawing.Color.White;
            this.btnAnsi.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnAnsi.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnAnsi.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnAnsi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnsi.Image = global::AudioConsole.Properties.Resources.Icon_Layer_Hearingloss;
            this.btnAnsi.Location = new System.Drawing.Point(541, 2);
            this.btnAnsi.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnsi.Name = "btnAnsi";
            this.btnAnsi.Size = new System.Drawing.Size(36, 39);
            this.btnAnsi.TabIndex = 5;
            this.btnAnsi.UseVisualStyleBackColor = false;
            this.btnAnsi.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnAnsi.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnAnsi.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btn_childrenslayer
            // 
            this.btn_childrenslayer.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_childrenslayer.BackColor = System.Drawing.Color.White;
            this.btn_childrenslayer.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btn_childrenslayer.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_childrenslayer.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btn_childrenslayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_childrenslayer.Image = global::AudioConsole.Properties.Resources.Icon_ChildrenLayer;
            this.btn_childrenslayer.Location = new System.Drawing.Point(501, 2);
            this.btn_childrenslayer.Margin = new System.Windows.Forms.Padding(2);
            this.btn_childrenslayer.Name = "btn_childrenslayer";
            this.btn_childrenslayer.Size = new System.Drawing.Size(36, 39);
            this.btn_childrenslayer.TabIndex = 16;
            this.btn_childrenslayer.UseVisualStyleBackColor = false;
            this.btn_childrenslayer.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btn_childrenslayer.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btn_childrenslayer.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnTomatisCurve
            // 
            this.btnTomatisCurve.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTomatisCurve.BackColor = System.Drawing.Color.White;
            this.btnTomatisCurve.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnTomatisCurve.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnTomatisCurve.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnTomatisCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTomatisCurve.Image = global::AudioConsole.Properties.Resources.Icon_Layer_Tomatis;
            this.btnTomatisCurve.Location = new System.Drawing.Point(461, 2);
            this.btnTomatisCurve.Margin = new System.Windows.Forms.Padding(2);
            this.btnTomatisCurve.Name = "btnTomatisCurve";
            this.btnTomatisCurve.Size = new System.Drawing.Size(36, 39);
            this.btnTomatisCurve.TabIndex = 2;
            this.btnTomatisCurve.UseVisualStyleBackColor = false;
            this.btnTomatisCurve.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnTomatisCurve.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnTomatisCurve.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnSundhedsstyrrelsen
            // 
            this.btnSundhedsstyrrelsen.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSundhedsstyrrelsen.BackColor = System.Drawing.Color.White;
            this.btnSundhedsstyrrelsen.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnSundhedsstyrrelsen.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnSundhedsstyrrelsen.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnSundhedsstyrrelsen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSundhedsstyrrelsen.Image = global::AudioConsole.Properties.Resources.Icon_Layer_DK19;
            this.btnSundhedsstyrrelsen.Location = new System.Drawing.Point(421, 2);
            this.btnSundhedsstyrrelsen.Margin = new System.Windows.Forms.Padding(2);
            this.btnSundhedsstyrrelsen.Name = "btnSundhedsstyrrelsen";
            this.btnSundhedsstyrrelsen.Size = new System.Drawing.Size(36, 39);
            this.btnSundhedsstyrrelsen.TabIndex = 15;
            this.btnSundhedsstyrrelsen.UseVisualStyleBackColor = true;
            this.btnSundhedsstyrrelsen.Visible = false;
            this.btnSundhedsstyrrelsen.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnSundhedsstyrrelsen.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnSundhedsstyrrelsen.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnG20Curve
            // 
            this.btnG20Curve.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnG20Curve.BackColor = System.Drawing.Color.White;
            this.btnG20Curve.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnG20Curve.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnG20Curve.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnG20Curve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnG20Curve.Image = global::AudioConsole.Properties.Resources.Icon_Layer_G20;
            this.btnG20Curve.Location = new System.Drawing.Point(381, 2);
            this.btnG20Curve.Margin = new System.Windows.Forms.Padding(2);
            this.btnG20Curve.Name = "btnG20Curve";
            this.btnG20Curve.Size = new System.Drawing.Size(36, 39);
            this.btnG20Curve.TabIndex = 1;
            this.btnG20Curve.UseVisualStyleBackColor = false;
            this.btnG20Curve.Visible = false;
            this.btnG20Curve.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnG20Curve.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnG20Curve.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnMerluzzi1979
            // 
            this.btnMerluzzi1979.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMerluzzi1979.BackColor = System.Drawing.Color.White;
            this.btnMerluzzi1979.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnMerluzzi1979.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMerluzzi1979.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnMerluzzi1979.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMerluzzi1979.Image = global::AudioConsole.Properties.Resources.Icon_Layer_M1979;
            this.btnMerluzzi1979.Location = new System.Drawing.Point(341, 2);
            this.btnMerluzzi1979.Margin = new System.Windows.Forms.Padding(2);
            this.btnMerluzzi1979.Name = "btnMerluzzi1979";
            this.btnMerluzzi1979.Size = new System.Drawing.Size(36, 39);
            this.btnMerluzzi1979.TabIndex = 3;
            this.btnMerluzzi1979.UseVisualStyleBackColor = false;
            this.btnMerluzzi1979.Visible = false;
            this.btnMerluzzi1979.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnMerluzzi1979.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnMerluzzi1979.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // btnMPB2002
            // 
            this.btnMPB2002.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMPB2002.BackColor = System.Drawing.Color.White;
            this.btnMPB2002.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnMPB2002.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMPB2002.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnMPB2002.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMPB2002.Image = global::AudioConsole.Properties.Resources.Icon_Layer_MPB2002;
            this.btnMPB2002.Location = new System.Drawing.Point(301, 2);
            this.btnMPB2002.Margin = new System.Windows.Forms.Padding(2);
            this.btnMPB2002.Name = "btnMPB2002";
            this.btnMPB2002.Size = new System.Drawing.Size(36, 39);
            this.btnMPB2002.TabIndex = 4;
            this.btnMPB2002.UseVisualStyleBackColor = false;
            this.btnMPB2002.Visible = false;
            this.btnMPB2002.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnMPB2002.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnMPB2002.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // button_checkForDevice
            // 
            this.button_checkForDevice.BackColor = System.Drawing.Color.Gold;
            this.button_checkForDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_checkForDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_checkForDevice.Location = new System.Drawing.Point(196, 3);
            this.button_checkForDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_checkForDevice.Name = "button_checkForDevice";
            this.button_checkForDevice.Size = new System.Drawing.Size(101, 28);
            this.button_checkForDevice.TabIndex = 14;
            this.button_checkForDevice.Text = "Auf Gerät prüfen";
            this.button_checkForDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_checkForDevice.UseVisualStyleBackColor = false;
            this.button_checkForDevice.Visible = false;
            this.button_checkForDevice.Click += new System.EventHandler(this.button_checkForDevice_Click);
            // 
            // layoutBtnCurves
            // 
            this.layoutBtnCurves.BackColor = System.Drawing.Color.White;
            this.layoutBtnCurves.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layoutBtnCurves.ButtonImage = global::AudioConsole.Properties.Resources.chkCmbCurves;
            this.layoutBtnCurves.Location = new System.Drawing.Point(108, 0);
            this.layoutBtnCurves.Margin = new System.Windows.Forms.Padding(0);
            this.layoutBtnCurves.MouseClickEnabled = true;
            this.layoutBtnCurves.Name = "layoutBtnCurves";
            this.layoutBtnCurves.SelectedIndex = -1;
            this.layoutBtnCurves.Size = new System.Drawing.Size(86, 30);
            this.layoutBtnCurves.TabIndex = 10;
            this.layoutBtnCurves.Visible = false;
            // 
            // btnJerger
            // 
            this.btnJerger.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnJerger.BackColor = System.Drawing.Color.White;
            this.btnJerger.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnJerger.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnJerger.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnJerger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJerger.Image = global::AudioConsole.Properties.Resources.jerger;
            this.btnJerger.Location = new System.Drawing.Point(80, 2);
            this.btnJerger.Margin = new System.Windows.Forms.Padding(2);
            this.btnJerger.Name = "btnJerger";
            this.btnJerger.Size = new System.Drawing.Size(26, 28);
            this.btnJerger.TabIndex = 12;
            this.btnJerger.UseVisualStyleBackColor = false;
            this.btnJerger.Visible = false;
            this.btnJerger.Click += new System.EventHandler(this.HandleLayerButtons);
            this.btnJerger.MouseEnter += new System.EventHandler(this.btnLayoutButton_MouseEnter);
            this.btnJerger.MouseLeave += new System.EventHandler(this.btnLayoutButton_MouseLeave);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(2, 3);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 23);
            this.button1.TabIndex = 13;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tcMeasure
            // 
            this.tcMeasure.Controls.Add(this.tabPTA);
            this.tcMeasure.Controls.Add(this.tabWeber);
            this.tcMeasure.Controls.Add(this.tabSpeech);
            this.tcMeasure.Controls.Add(this.tabDualSpeech);
            this.tcMeasure.Controls.Add(this.tabQuickSIN);
            this.tcMeasure.Controls.Add(this.tabZenrefen);
            this.tcMeasure.Controls.Add(this.tabImpedance);
            this.tcMeasure.Controls.Add(this.tabLarm);
            this.tcMeasure.Controls.Add(this.tabData);
            this.tcMeasure.Controls.Add(this.tabCalculations);
            this.tcMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMeasure.ImageList = this.imageList1;
            this.tcMeasure.ItemSize = new System.Drawing.Size(40, 33);
            this.tcMeasure.Location = new System.Drawing.Point(0, 0);
            this.tcMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.tcMeasure.Name = "tcMeasure";
            this.tcMeasure.Padding = new System.Drawing.Point(8, 3);
            this.tcMeasure.SelectedIndex = 0;
            this.tcMeasure.Size = new System.Drawing.Size(774, 535);
            this.tcMeasure.TabIndex = 0;
            this.tcMeasure.TabStop = false;
            this.tcMeasure.SelectedIndexChanged += new System.EventHandler(this.tcMeasure_SelectedIndexChanged);
            // 
            // tabPTA
            // 
            this.tabPTA.AutoScroll = true;
            this.tabPTA.BackColor = System.Drawing.Color.White;
            this.tabPTA.Controls.Add(this.tableLayoutPanel3);
            this.tabPTA.ImageIndex = 0;
            this.tabPTA.Location = new System.Drawing.Point(4, 37);
            this.tabPTA.Margin = new System.Windows.Forms.Padding(2);
            this.tabPTA.Name = "tabPTA";
            this.tabPTA.Padding = new System.Windows.Forms.Padding(2);
            this.tabPTA.Size = new System.Drawing.Size(766, 494);
            this.tabPTA.TabIndex = 0;
            this.tabPTA.Text = "Test";
            this.tabPTA.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this._audioSessionTableControl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this._audiogramDisplayControl, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(762, 490);
            this.tableLayoutPanel3.TabIndex = 2;
            this.tableLayoutPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseMove);
            // 
            // _audioSessionTableControl
            // 
            this._audioSessionTableControl.AutoSize = true;
            this._audioSessionTableControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._audioSessionTableControl.BackColor = System.Drawing.Color.DarkGray;
            this._audioSessionTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._audioSessionTableControl.DualTable = false;
            this._audioSessionTableControl.IsInTableTab = false;
            this._audioSessionTableControl.Location = new System.Drawing.Point(0, 389);
            this._audioSessionTableControl.Margin = new System.Windows.Forms.Padding(0);
            this._audioSessionTableControl.Name = "_audioSessionTableControl";
            this._audioSessionTableControl.NoResponseValue = false;
            this._audioSessionTableControl.ShowAC = true;
            this._audioSessionTableControl.ShowBC = false;
            this._audioSessionTableControl.ShowEarProtection1Air = false;
            this._audioSessionTableControl.ShowEarProtection1FF = false;
            this._audioSessionTableControl.ShowEarProtection2Air = false;
            this._audioSessionTableControl.ShowEarProtection2FF = false;
            this._audioSessionTableControl.ShowFF = false;
            this._audioSessionTableControl.ShowIP = false;
            this._audioSessionTableControl.ShowSISI = false;
            this._audioSessionTableControl.ShowWeber = false;
            this._audioSessionTableControl.Size = new System.Drawing.Size(762, 66);
            this._audioSessionTableControl.TabIndex = 1;
            this._audioSessionTableControl.WeberMode = false;
            this._audioSessionTableControl.OnCursorOutOfAudiogram += new System.EventHandler(this._audiogramDisplayControl_OnCursorOutOfAudiogram);
            // 
            // _audiogramDisplayControl
            // 
            this._audiogramDisplayControl.AttStepSize = 5;
            this._audiogramDisplayControl.AudiogramPictureGroundColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.AudiogramVisible_0 = false;
            this._audiogramDisplayControl.BackColor = System.Drawing.Color.White;
            this._audiogramDisplayControl.ControlWithBone = false;
            this._audiogramDisplayControl.CursorAlphaTransparent = true;
            this._audiogramDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._audiogramDisplayControl.FrequenciesEnabled = new bool[] {
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true};
            this._audiogramDisplayControl.IntrIndicator_CH2 = false;
            this._audiogramDisplayControl.Location = new System.Drawing.Point(8, 8);
            this._audiogramDisplayControl.Margin = new System.Windows.Forms.Padding(8);
            this._audiogramDisplayControl.MouseClickAndCursorEnable = true;
            this._audiogramDisplayControl.Name = "_audiogramDisplayControl";
            this._audiogramDisplayControl.PatientAge = -1;
            this._audiogramDisplayControl.PatientResponseIndicator = false;
            this._audiogramDisplayControl.PicBoxSize = new System.Drawing.Size(373, 349);
            this._audiogramDisplayControl.ShadowAudiogramVisible_0 = false;
            this._audiogramDisplayControl.ShowCursor = false;
            this._audiogramDisplayControl.Size = new System.Drawing.Size(746, 373);
            this._audiogramDisplayControl.TabIndex = 0;
            this._audiogramDisplayControl.ToneIndicator = false;
            this._audiogramDisplayControl.OnCursorOutOfAudiogram += new System.EventHandler(this._audiogramDisplayControl_OnCursorOutOfAudiogram);
            this._audiogramDisplayControl.OnCursorChange += new AudioConsole.Presentation.UserControls.AudioGraphicsEngine.CursorChangedEventHandler(this._audiogramControl_OnCursorChange);
            this._audiogramDisplayControl.OnToneOn += new AudioConsole.Presentation.UserControls.AudioGraphicsEngine.ToneOnEventHandler(this._audiogramControl_OnToneOn);
            this._audiogramDisplayControl.OnToneOff += new AudioConsole.Presentation.UserControls.AudioGraphicsEngine.ToneOffEventHandler(this._audiogramControl_OnToneOff);
            this._audiogramDisplayControl.OnMaskingOn += new AudioConsole.Presentation.UserControls.AudioGraphicsEngine.MaskingOnEventHandler(this._audiogramControl_OnMaskingOn);
            this._audiogramDisplayControl.OnMaskingOff += new AudioConsole.Presentation.UserControls.AudioGraphicsEngine.MaskingOnEventHandler(this._audiogramControl_OnMaskingOff);
            // 
            // tabWeber
            // 
            this.tabWeber.Controls.Add(this.tableLayoutPanel6);
            this.tabWeber.ImageIndex = 3;
            this.tabWeber.Location = new System.Drawing.Point(4, 37);
            this.tabWeber.Margin = new System.Windows.Forms.Padding(2);
            this.tabWeber.Name = "tabWeber";
            this.tabWeber.Size = new System.Drawing.Size(766, 494);
            this.tabWeber.TabIndex = 8;
            this.tabWeber.Text = "Weber";
            this.tabWeber.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoScroll = true;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.audioSessionTableControlWeber, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.audioGraphicsEngineWeber, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(766, 494);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // audioSessionTableControlWeber
            // 
            this.audioSessionTableControlWeber.AutoSize = true;
            this.audioSessionTableControlWeber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.audioSessionTableControlWeber.BackColor = System.Drawing.Color.Transparent;
            this.audioSessionTableControlWeber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioSessionTableControlWeber.DualTable = false;
            this.audioSessionTableControlWeber.IsInTableTab = false;
            this.audioSessionTableControlWeber.Location = new System.Drawing.Point(0, 453);
            this.audioSessionTableControlWeber.Margin = new System.Windows.Forms.Padding(0);
            this.audioSessionTableControlWeber.Name = "audioSessionTableControlWeber";
            this.audioSessionTableControlWeber.NoResponseValue = false;
            this.audioSessionTableControlWeber.ShowAC = false;
            this.audioSessionTableControlWeber.ShowBC = false;
            this.audioSessionTableControlWeber.ShowEarProtection1Air = false;
            this.audioSessionTableControlWeber.ShowEarProtection1FF = false;
            this.audioSessionTableControlWeber.ShowEarProtection2Air = false;
            this.audioSessionTableControlWeber.ShowEarProtection2FF = false;
            this.audioSessionTableControlWeber.ShowFF = false;
            this.audioSessionTableControlWeber.ShowIP = false;
            this.audioSessionTableControlWeber.ShowSISI = false;
            this.audioSessionTableControlWeber.ShowWeber = true;
            this.audioSessionTableControlWeber.Size = new System.Drawing.Size(766, 66);
            this.audioSessionTableControlWeber.TabIndex = 5;
            this.audioSessionTableControlWeber.WeberMode = true;
            // 
            // audioGraphicsEngineWeber
            // 
            this.audioGraphicsEngineWeber.AttStepSize = 5;
            this.audioGraphicsEngineWeber.AudiogramPictureGroundColor = System.Drawing.Color.White;
            this.audioGraphicsEngineWeber.AudiogramVisible_0 = false;
            this.audioGraphicsEngineWeber.BackColor = System.Drawing.Color.White;
            this.audioGraphicsEngineWeber.ControlWithBone = false;
            this.audioGraphicsEngineWeber.CursorAlphaTransparent = true;
            this.audioGraphicsEngineWeber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioGraphicsEngineWeber.FrequenciesEnabled = new bool[] {
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true,
        true};
            this.audioGraphicsEngineWeber.IntrIndicator_CH2 = false;
            this.audioGraphicsEngineWeber.Location = new System.Drawing.Point(8, 8);
            this.audioGraphicsEngineWeber.Margin = new System.Windows.Forms.Padding(8);
            this.audioGraphicsEngineWeber.MouseClickAndCursorEnable = true;
            this.audioGraphicsEngineWeber.Name = "audioGraphicsEngineWeber";
            this.audioGraphicsEngineWeber.PatientAge = -1;
            this.audioGraphicsEngineWeber.PatientResponseIndicator = false;
            this.audioGraphicsEngineWeber.PicBoxSize = new System.Drawing.Size(375, 413);
            this.audioGraphicsEngineWeber.ShadowAudiogramVisible_0 = false;
            this.audioGraphicsEngineWeber.ShowCursor = false;
            this.audioGraphicsEngineWeber.Size = new System.Drawing.Size(750, 437);
            this.audioGraphicsEngineWeber.TabIndex = 3;
            this.audioGraphicsEngineWeber.ToneIndicator = false;
            // 
            // tabSpeech
            // 
            this.tabSpeech.AutoScroll = true;
            this.tabSpeech.BackColor = System.Drawing.Color.White;
            this.tabSpeech.Controls.Add(this.tableLayoutPanel4);
            this.tabSpeech.ImageIndex = 2;
            this.tabSpeech.Location = new System.Drawing.Point(4, 37);
            this.tabSpeech.Margin = new System.Windows.Forms.Padding(2);
            this.tabSpeech.Name = "tabSpeech";
            this.tabSpeech.Padding = new System.Windows.Forms.Padding(2);
            this.tabSpeech.Size = new System.Drawing.Size(766, 494);
            this.tabSpeech.TabIndex = 4;
            this.tabSpeech.Text = "Speech";
            this.tabSpeech.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoScroll = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this._speechMainGraphics, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(762, 490);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // _speechMainGraphics
            // 
            this._speechMainGraphics.Audiogram_Layout_Rotated = false;
            this._speechMainGraphics.BackColor = System.Drawing.Color.White;
            this._speechMainGraphics.Dock = System.Windows.Forms.DockStyle.Fill;
            this._speechMainGraphics.Dual_Mono = true;
            this._speechMainGraphics.DualChannelSpeech = false;
            this._speechMainGraphics.Location = new System.Drawing.Point(8, 8);
            this._speechMainGraphics.Margin = new System.Windows.Forms.Padding(8);
            this._speechMainGraphics.MinimumSize = new System.Drawing.Size(526, 88);
            this._speechMainGraphics.Name = "_speechMainGraphics";
            this._speechMainGraphics.Size = new System.Drawing.Size(746, 474);
            this._speechMainGraphics.SwapLeftRight = true;
            this._speechMainGraphics.TabIndex = 0;
            this._speechMainGraphics.TableMode = 4;
            // 
            // tabDualSpeech
            // 
            this.tabDualSpeech.Controls.Add(this.tableLayoutPanel8);
            this.tabDualSpeech.ImageIndex = 5;
            this.tabDualSpeech.Location = new System.Drawing.Point(4, 37);
            this.tabDualSpeech.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabDualSpeech.Name = "tabDualSpeech";
            this.tabDualSpeech.Padding = new System.Windows.Forms.Padding(2);
            this.tabDualSpeech.Size = new System.Drawing.Size(766, 494);
            this.tabDualSpeech.TabIndex = 10;
            this.tabDualSpeech.Text = "Dual speech";
            this.tabDualSpeech.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.mainSpeechGraphicsDual, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(762, 490);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // mainSpeechGraphicsDual
            // 
            this.mainSpeechGraphicsDual.Audiogram_Layout_Rotated = false;
            this.mainSpeechGraphicsDual.BackColor = System.Drawing.Color.White;
            this.mainSpeechGraphicsDual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSpeechGraphicsDual.Dual_Mono = true;
            this.mainSpeechGraphicsDual.DualChannelSpeech = true;
            this.mainSpeechGraphicsDual.Location = new System.Drawing.Point(8, 8);
            this.mainSpeechGraphicsDual.Margin = new System.Windows.Forms.Padding(8);
            this.mainSpeechGraphicsDual.MinimumSize = new System.Drawing.Size(526, 88);
            this.mainSpeechGraphicsDual.Name = "mainSpeechGraphicsDual";
            this.mainSpeechGraphicsDual.Size = new System.Drawing.Size(746, 474);
            this.mainSpeechGraphicsDual.SwapLeftRight = true;
            this.mainSpeechGraphicsDual.TabIndex = 2;
            this.mainSpeechGraphicsDual.TableMode = 4;
            // 
            // tabQuickSIN
            // 
            this.tabQuickSIN.AutoScroll = true;
            this.tabQuickSIN.BackColor = System.Drawing.Color.White;
            this.tabQuickSIN.Controls.Add(this.tableLayoutPanel5);
            this.tabQuickSIN.Location = new System.Drawing.Point(4, 37);
            this.tabQuickSIN.Margin = new System.Windows.Forms.Padding(2);
            this.tabQuickSIN.Name = "tabQuickSIN";
            this.tabQuickSIN.Padding = new System.Windows.Forms.Padding(2);
            this.tabQuickSIN.Size = new System.Drawing.Size(766, 494);
            this.tabQuickSIN.TabIndex = 6;
            this.tabQuickSIN.Text = "QuickSIN";
            this.tabQuickSIN.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoScroll = true;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.splitContainerQuickSIN, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(762, 490);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // splitContainerQuickSIN
            // 
            this.splitContainerQuickSIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerQuickSIN.Location = new System.Drawing.Point(2, 3);
            this.splitContainerQuickSIN.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerQuickSIN.Name = "splitContainerQuickSIN";
            // 
            // splitContainerQuickSIN.Panel1
            // 
            this.splitContainerQuickSIN.Panel1.Controls.Add(this.qsResControlHost);
            // 
            // splitContainerQuickSIN.Panel2
            // 
            this.splitContainerQuickSIN.Panel2.Controls.Add(this.picBoxPTAMiniatureQS);
            this.splitContainerQuickSIN.Size = new System.Drawing.Size(758, 458);
            this.splitContainerQuickSIN.SplitterDistance = 402;
            this.splitContainerQuickSIN.TabIndex = 1;
            // 
            // qsResControlHost
            // 
            this.qsResControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsResControlHost.Location = new System.Drawing.Point(0, 0);
            this.qsResControlHost.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.qsResControlHost.Name = "qsResControlHost";
            this.qsResControlHost.Size = new System.Drawing.Size(402, 458);
            this.qsResControlHost.TabIndex = 0;
            this.qsResControlHost.Text = "elementHost1";
            // 
            // picBoxPTAMiniatureQS
            // 
            this.picBoxPTAMiniatureQS.BackColor = System.Drawing.SystemColors.Window;
            this.picBoxPTAMiniatureQS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxPTAMiniatureQS.Location = new System.Drawing.Point(0, 0);
            this.picBoxPTAMiniatureQS.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picBoxPTAMiniatureQS.Name = "picBoxPTAMiniatureQS";
            this.picBoxPTAMiniatureQS.Size = new System.Drawing.Size(352, 458);
            this.picBoxPTAMiniatureQS.TabIndex = 2;
            this.picBoxPTAMiniatureQS.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.chkBoxPTAMiniature, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnLockSplitter, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 464);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(762, 26);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // chkBoxPTAMiniature
            // 
            this.chkBoxPTAMiniature.AutoSize = true;
            this.chkBoxPTAMiniature.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBoxPTAMiniature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBoxPTAMiniature.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.chkBoxPTAMiniature.Location = new System.Drawing.Point(2, 3);
            this.chkBoxPTAMiniature.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkBoxPTAMiniature.Name = "chkBoxPTAMiniature";
            this.chkBoxPTAMiniature.Size = new System.Drawing.Size(89, 20);
            this.chkBoxPTAMiniature.TabIndex = 22;
            this.chkBoxPTAMiniature.Text = "PTA minaiture";
            this.chkBoxPTAMiniature.UseVisualStyleBackColor = true;
            this.chkBoxPTAMiniature.CheckStateChanged += new System.EventHandler(this.chkBoxPTAMiniature_CheckStateChanged);
            // 
            // btnLockSplitter
            // 
            this.btnLockSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLockSplitter.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnLockSplitter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnLockSplitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockSplitter.Image = global::AudioConsole.Properties.Resources.small_lock;
            this.btnLockSplitter.Location = new System.Drawing.Point(738, 3);
            this.btnLockSplitter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnLockSplitter.Name = "btnLockSplitter";
            this.btnLockSplitter.Size = new System.Drawing.Size(22, 20);
            this.btnLockSplitter.TabIndex = 21;
            this.btnLockSplitter.UseVisualStyleBackColor = true;
            this.btnLockSplitter.Click += new System.EventHandler(this.btnLockSplitter_Click);
            // 
            // tabZenrefen
            // 
            this.tabZenrefen.Controls.Add(this.zenrefenOperatorControl);
            this.tabZenrefen.ImageIndex = 4;
            this.tabZenrefen.Location = new System.Drawing.Point(4, 37);
            this.tabZenrefen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabZenrefen.Name = "tabZenrefen";
            this.tabZenrefen.Size = new System.Drawing.Size(766, 494);
            this.tabZenrefen.TabIndex = 9;
            this.tabZenrefen.Text = "ZENREFEN";
            this.tabZenrefen.UseVisualStyleBackColor = true;
            // 
            // zenrefenOperatorControl
            // 
            this.zenrefenOperatorControl.AutoSize = true;
            this.zenrefenOperatorControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.zenrefenOperatorControl.BackColor = System.Drawing.SystemColors.Window;
            this.zenrefenOperatorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zenrefenOperatorControl.Location = new System.Drawing.Point(0, 0);
            this.zenrefenOperatorControl.Margin = new System.Windows.Forms.Padding(10);
            this.zenrefenOperatorControl.Name = "zenrefenOperatorControl";
            this.zenrefenOperatorControl.Size = new System.Drawing.Size(766, 494);
            this.zenrefenOperatorControl.TabIndex = 0;
            // 
            // tabImpedance
            // 
            this.tabImpedance.AutoScroll = true;
            this.tabImpedance.BackColor = System.Drawing.Color.White;
            this.tabImpedance.Controls.Add(this.tableLayoutPanel2);
            this.tabImpedance.ImageIndex = 1;
            this.tabImpedance.Location = new System.Drawing.Point(4, 37);
            this.tabImpedance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabImpedance.Name = "tabImpedance";
            this.tabImpedance.Size = new System.Drawing.Size(766, 494);
            this.tabImpedance.TabIndex = 5;
            this.tabImpedance.Text = "Impedance";
            this.tabImpedance.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this._tympanogramTableControl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this._tympanogramDisplayControl, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(766, 494);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // _tympanogramTableControl
            // 
            this._tympanogramTableControl.BackColor = System.Drawing.Color.White;
            this._tympanogramTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tympanogramTableControl.Location = new System.Drawing.Point(0, 430);
            this._tympanogramTableControl.Margin = new System.Windows.Forms.Padding(0, 16, 14, 16);
            this._tympanogramTableControl.Name = "_tympanogramTableControl";
            this._tympanogramTableControl.Size = new System.Drawing.Size(752, 48);
            this._tympanogramTableControl.TabIndex = 1;
            // 
            // _tympanogramDisplayControl
            // 
            this._tympanogramDisplayControl.BackColor = System.Drawing.Color.White;
            this._tympanogramDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tympanogramDisplayControl.Location = new System.Drawing.Point(10, 10);
            this._tympanogramDisplayControl.Margin = new System.Windows.Forms.Padding(10);
            this._tympanogramDisplayControl.Name = "_tympanogramDisplayControl";
            this._tympanogramDisplayControl.ShadowTympanogramVisible_0 = true;
            this._tympanogramDisplayControl.Size = new System.Drawing.Size(746, 394);
            this._tympanogramDisplayControl.TabIndex = 0;
            this._tympanogramDisplayControl.TabStop = false;
            this._tympanogramDisplayControl.TympanogramVisible_0 = true;
            // 
            // tabLarm
            // 
            this.tabLarm.Controls.Add(this.larm11);
            this.tabLarm.Controls.Add(this.textBox1);
            this.tabLarm.ImageIndex = 8;
            this.tabLarm.Location = new System.Drawing.Point(4, 37);
            this.tabLarm.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabLarm.Name = "tabLarm";
            this.tabLarm.Size = new System.Drawing.Size(766, 494);
            this.tabLarm.TabIndex = 7;
            this.tabLarm.Text = "Lärm";
            this.tabLarm.UseVisualStyleBackColor = true;
            // 
            // larm11
            // 
            this.larm11.BackColor = System.Drawing.Color.White;
            this.larm11.Dock = System.Windows.Forms.DockStyle.Left;
            this.larm11.Location = new System.Drawing.Point(0, 0);
            larm_storage_class1.SelectedLarm = 0;
            this.larm11.LS = larm_storage_class1;
            this.larm11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.larm11.Name = "larm11";
            this.larm11.Size = new System.Drawing.Size(785, 494);
            this.larm11.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(586, 47);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(102, 20);
            this.textBox1.TabIndex = 1;
            // 
            // tabData
            // 
            this.tabData.AutoScroll = true;
            this.tabData.BackColor = System.Drawing.Color.White;
            this.tabData.Controls.Add(this.txtTestReliability);
            this.tabData.Controls.Add(this.lblTestReliability);
            this.tabData.Controls.Add(this.cbAppendOpAndTimeAndDate);
            this.tabData.Controls.Add(this.gbFenvodor);
            this.tabData.Controls.Add(this.lblCustomFields);
            this.tabData.Controls.Add(this.txtOperatorName);
            this.tabData.Controls.Add(this.txtFirmSchool);
            this.tabData.Controls.Add(this.txtPatientAge);
            this.tabData.Controls.Add(this.txtDepartment);
            this.tabData.Controls.Add(this.txtNotes);
            this.tabData.Controls.Add(this.txtTestMethod);
            this.tabData.Controls.Add(this.lblFirmSchool);
            this.tabData.Controls.Add(this.btnSaveChanges);
            this.tabData.Controls.Add(this.lblOperator);
            this.tabData.Controls.Add(this.lblAge);
            this.tabData.Controls.Add(this.lblDepartment);
            this.tabData.Controls.Add(this.lblTestMethod);
            this.tabData.Controls.Add(this.lblNotes);
            this.tabData.Controls.Add(this._customFieldsControl);
            this.tabData.Controls.Add(this.drawLine1);
            this.tabData.ImageIndex = 6;
            this.tabData.Location = new System.Drawing.Point(4, 37);
            this.tabData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabData.Size = new System.Drawing.Size(766, 494);
            this.tabData.TabIndex = 1;
            this.tabData.Text = "Data";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // txtTestReliability
            // 
            this.txtTestReliability.Location = new System.Drawing.Point(122, 88);
            this.txtTestReliability.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTestReliability.MaxLength = 100;
            this.txtTestReliability.Name = "txtTestReliability";
            this.txtTestReliability.Size = new System.Drawing.Size(390, 20);
            this.txtTestReliability.TabIndex = 208;
            // 
            // lblTestReliability
            // 
            this.lblTestReliability.AutoSize = true;
            this.lblTestReliability.Location = new System.Drawing.Point(18, 89);
            this.lblTestReliability.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTestReliability.Name = "lblTestReliability";
            this.lblTestReliability.Size = new System.Drawing.Size(78, 13);
            this.lblTestReliability.TabIndex = 207;
            this.lblTestReliability.Text = "Test Reliability:";
            // 
            // cbAppendOpAndTimeAndDate
            // 
            this.cbAppendOpAndTimeAndDate.AutoSize = true;
            this.cbAppendOpAndTimeAndDate.Location = new System.Drawing.Point(22, 309);
            this.cbAppendOpAndTimeAndDate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbAppendOpAndTimeAndDate.Name = "cbAppendOpAndTimeAndDate";
            this.cbAppendOpAndTimeAndDate.Size = new System.Drawing.Size(216, 17);
            this.cbAppendOpAndTimeAndDate.TabIndex = 206;
            this.cbAppendOpAndTimeAndDate.Text = "Append operator, time and date to notes";
            this.cbAppendOpAndTimeAndDate.UseVisualStyleBackColor = true;
            this.cbAppendOpAndTimeAndDate.CheckedChanged += new System.EventHandler(this.cbAppendOpAndTimeAndDate_CheckedChanged);
            // 
            // gbFenvodor
            // 
            this.gbFenvodor.Controls.Add(this.textBox2);
            this.gbFenvodor.Controls.Add(this.label9);
            this.gbFenvodor.Controls.Add(this.checkBox15);
            this.gbFenvodor.Controls.Add(this.checkBox16);
            this.gbFenvodor.Controls.Add(this.label8);
            this.gbFenvodor.Controls.Add(this.checkBox13);
            this.gbFenvodor.Controls.Add(this.checkBox14);
            this.gbFenvodor.Controls.Add(this.label7);
            this.gbFenvodor.Controls.Add(this.checkBox11);
            this.gbFenvodor.Controls.Add(this.checkBox12);
            this.gbFenvodor.Controls.Add(this.label6);
            this.gbFenvodor.Controls.Add(this.checkBox9);
            this.gbFenvodor.Controls.Add(this.checkBox10);
            this.gbFenvodor.Controls.Add(this.label5);
            this.gbFenvodor.Controls.Add(this.checkBox7);
            this.gbFenvodor.Controls.Add(this.checkBox8);
            this.gbFenvodor.Controls.Add(this.label4);
            this.gbFenvodor.Controls.Add(this.checkBox5);
            this.gbFenvodor.Controls.Add(this.checkBox6);
            this.gbFenvodor.Controls.Add(this.label3);
            this.gbFenvodor.Controls.Add(this.checkBox3);
            this.gbFenvodor.Controls.Add(this.checkBox4);
            this.gbFenvodor.Controls.Add(this.label2);
            this.gbFenvodor.Controls.Add(this.checkBox2);
            this.gbFenvodor.Controls.Add(this.checkBox1);
            this.gbFenvodor.Controls.Add(this.label1);
            this.gbFenvodor.Location = new System.Drawing.Point(581, 28);
            this.gbFenvodor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gbFenvodor.Name = "gbFenvodor";
            this.gbFenvodor.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gbFenvodor.Size = new System.Drawing.Size(281, 405);
            this.gbFenvodor.TabIndex = 205;
            this.gbFenvodor.TabStop = false;
            this.gbFenvodor.Text = "Anamnesi";
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(12, 306);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(256, 84);
            this.textBox2.TabIndex = 25;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 282);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Commento";
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(234, 255);
            this.checkBox15.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(40, 17);
            this.checkBox15.TabIndex = 23;
            this.checkBox15.Text = "No";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(192, 255);
            this.checkBox16.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(35, 17);
            this.checkBox16.TabIndex = 22;
            this.checkBox16.Text = "Si";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox16_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 256);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "-Porta protesi acustiche?";
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(234, 221);
            this.checkBox13.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(40, 17);
            this.checkBox13.TabIndex = 20;
            this.checkBox13.Text = "No";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(192, 221);
            this.checkBox14.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(35, 17);
            this.checkBox14.TabIndex = 19;
            this.checkBox14.Text = "Si";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 223);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "-Otiti?";
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(234, 187);
            this.checkBox11.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(40, 17);
            this.checkBox11.TabIndex = 17;
            this.checkBox11.Text = "No";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(192, 187);
            this.checkBox12.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(35, 17);
            this.checkBox12.TabIndex = 16;
            this.checkBox12.Text = "Si";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 188);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "-Acufeni?";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(234, 154);
            this.checkBox9.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(40, 17);
            this.checkBox9.TabIndex = 14;
            this.checkBox9.Text = "No";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(192, 154);
            this.checkBox10.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(35, 17);
            this.checkBox10.TabIndex = 13;
            this.checkBox10.Text = "Si";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 154);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "-Ha usato farmaci ototossici?";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(234, 120);
            this.checkBox7.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(40, 17);
            this.checkBox7.TabIndex = 11;
            this.checkBox7.Text = "No";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(192, 120);
            this.checkBox8.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(35, 17);
            this.checkBox8.TabIndex = 10;
            this.checkBox8.Text = "Si";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 122);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "-Ha praticato immersioni oltre i 4m?";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(234, 91);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(40, 17);
            this.checkBox5.TabIndex = 8;
            this.checkBox5.Text = "No";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(192, 91);
            this.checkBox6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(35, 17);
            this.checkBox6.TabIndex = 7;
            this.checkBox6.Text = "Si";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 91);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "-Ha frequentato ambienti rumorosi?";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(234, 62);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(40, 17);
            this.checkBox3.TabIndex = 5;
            this.checkBox3.Text = "No";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(192, 62);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(35, 17);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = "Si";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "-Ha usato armi da fuoco?";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(234, 33);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(40, 17);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "No";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(192, 33);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(35, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Si";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "-Ha subito traumi cranici?";
            // 
            // lblCustomFields
            // 
            this.lblCustomFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomFields.Location = new System.Drawing.Point(562, 28);
            this.lblCustomFields.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCustomFields.Name = "lblCustomFields";
            this.lblCustomFields.Size = new System.Drawing.Size(142, 18);
            this.lblCustomFields.TabIndex = 204;
            this.lblCustomFields.Text = "Custom Fields";
            this.lblCustomFields.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOperatorName.Enabled = false;
            this.txtOperatorName.Location = new System.Drawing.Point(380, 28);
            this.txtOperatorName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.ReadOnly = true;
            this.txtOperatorName.Size = new System.Drawing.Size(131, 20);
            this.txtOperatorName.TabIndex = 15;
            this.txtOperatorName.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // txtFirmSchool
            // 
            this.txtFirmSchool.Location = new System.Drawing.Point(378, 117);
            this.txtFirmSchool.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtFirmSchool.MaxLength = 100;
            this.txtFirmSchool.Name = "txtFirmSchool";
            this.txtFirmSchool.Size = new System.Drawing.Size(132, 20);
            this.txtFirmSchool.TabIndex = 40;
            this.txtFirmSchool.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // txtPatientAge
            // 
            this.txtPatientAge.Enabled = false;
            this.txtPatientAge.Location = new System.Drawing.Point(122, 28);
            this.txtPatientAge.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtPatientAge.MaxLength = 3;
            this.txtPatientAge.Name = "txtPatientAge";
            this.txtPatientAge.Size = new System.Drawing.Size(36, 20);
            this.txtPatientAge.TabIndex = 10;
            this.txtPatientAge.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(122, 117);
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtDepartment.MaxLength = 100;
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(158, 20);
            this.txtDepartment.TabIndex = 30;
            this.txtDepartment.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(22, 166);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(489, 132);
            this.txtNotes.TabIndex = 50;
            this.txtNotes.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // txtTestMethod
            // 
            this.txtTestMethod.Location = new System.Drawing.Point(122, 59);
            this.txtTestMethod.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTestMethod.MaxLength = 100;
            this.txtTestMethod.Name = "txtTestMethod";
            this.txtTestMethod.Size = new System.Drawing.Size(390, 20);
            this.txtTestMethod.TabIndex = 20;
            this.txtTestMethod.TextChanged += new System.EventHandler(this.SetApplyBtnEnabled);
            // 
            // lblFirmSchool
            // 
            this.lblFirmSchool.AutoSize = true;
            this.lblFirmSchool.Location = new System.Drawing.Point(286, 119);
            this.lblFirmSchool.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFirmSchool.Name = "lblFirmSchool";
            this.lblFirmSchool.Size = new System.Drawing.Size(67, 13);
            this.lblFirmSchool.TabIndex = 19;
            this.lblFirmSchool.Text = "Firm/School:";
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Location = new System.Drawing.Point(416, 305);
            this.btnSaveChanges.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSaveChanges.MaximumSize = new System.Drawing.Size(94, 23);
            this.btnSaveChanges.MinimumSize = new System.Drawing.Size(94, 23);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(94, 23);
            this.btnSaveChanges.TabIndex = 200;
            this.btnSaveChanges.Text = "Apply";
            this.btnSaveChanges.UseVisualStyleBackColor = true;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(286, 31);
            this.lblOperator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(51, 13);
            this.lblOperator.TabIndex = 9;
            this.lblOperator.Text = "Operator:";
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(18, 31);
            this.lblAge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(65, 13);
            this.lblAge.TabIndex = 7;
            this.lblAge.Text = "Patient Age:";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(18, 119);
            this.lblDepartment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(65, 13);
            this.lblDepartment.TabIndex = 5;
            this.lblDepartment.Text = "Department:";
            // 
            // lblTestMethod
            // 
            this.lblTestMethod.AutoSize = true;
            this.lblTestMethod.Location = new System.Drawing.Point(18, 62);
            this.lblTestMethod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTestMethod.Name = "lblTestMethod";
            this.lblTestMethod.Size = new System.Drawing.Size(70, 13);
            this.lblTestMethod.TabIndex = 3;
            this.lblTestMethod.Text = "Test Method:";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(18, 150);
            this.lblNotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(38, 13);
            this.lblNotes.TabIndex = 2;
            this.lblNotes.Text = "Notes:";
            // 
            // _customFieldsControl
            // 
            this._customFieldsControl.AllowUserToAddMoreFields = false;
            this._customFieldsControl.AutoSize = true;
            this._customFieldsControl.LeftPadding = 0;
            this._customFieldsControl.Location = new System.Drawing.Point(538, 62);
            this._customFieldsControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._customFieldsControl.Mode = CustomFieldControlRunModes.READONLY;
            this._customFieldsControl.Name = "_customFieldsControl";
            this._customFieldsControl.Size = new System.Drawing.Size(172, 172);
            this._customFieldsControl.TabIndex = 203;
            this._customFieldsControl.TopPadding = 0;
            // 
            // drawLine1
            // 
            this.drawLine1.LineColor = System.Drawing.SystemColors.ControlText;
            this.drawLine1.Location = new System.Drawing.Point(16, 276);
            this.drawLine1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.drawLine1.Name = "drawLine1";
            this.drawLine1.Size = new System.Drawing.Size(368, 2);
            this.drawLine1.TabIndex = 202;
            this.drawLine1.Visible = false;
            // 
            // tabCalculations
            // 
            this.tabCalculations.AutoScroll = true;
            this.tabCalculations.BackColor = System.Drawing.Color.White;
            this.tabCalculations.Controls.Add(this.cmbSelectedCategory);
            this.tabCalculations.ImageIndex = 7;
            this.tabCalculations.Location = new System.Drawing.Point(4, 37);
            this.tabCalculations.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabCalculations.Name = "tabCalculations";
            this.tabCalculations.Size = new System.Drawing.Size(766, 494);
            this.tabCalculations.TabIndex = 2;
            this.tabCalculations.Text = "Category";
            this.tabCalculations.UseVisualStyleBackColor = true;
            // 
            // cmbSelectedCategory
            // 
            this.cmbSelectedCategory.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSelectedCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectedCategory.FormattingEnabled = true;
            this.cmbSelectedCategory.Location = new System.Drawing.Point(-23447, 11);
            this.cmbSelectedCategory.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbSelectedCategory.Name = "cmbSelectedCategory";
            this.cmbSelectedCategory.Size = new System.Drawing.Size(212, 21);
            this.cmbSelectedCategory.TabIndex = 8;
            this.cmbSelectedCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSelectedCategory_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(25, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnSingleDualTable
            // 
            this.btnSingleDualTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnSingleDualTable.BackColor = System.Drawing.Color.White;
            this.btnSingleDualTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSingleDualTable.FlatAppearance.BorderSize = 0;
            this.btnSingleDualTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSingleDualTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSingleDualTable.Image = global::AudioConsole.Properties.Resources.dual_table;
            this.btnSingleDualTable.Location = new System.Drawing.Point(717, 10);
            this.btnSingleDualTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnSingleDualTable.Name = "btnSingleDualTable";
            this.btnSingleDualTable.Size = new System.Drawing.Size(39, 18);
            this.btnSingleDualTable.TabIndex = 23;
            this.btnSingleDualTable.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSingleDualTable.UseVisualStyleBackColor = false;
            this.btnSingleDualTable.Click += new System.EventHandler(this.btnSingleDualTable_Click);
            // 
            // tabTable
            // 
            this.tabTable.AutoScroll = true;
            this.tabTable.BackColor = System.Drawing.Color.White;
            this.tabTable.Controls.Add(this.pnlSelectTableTypes);
            this.tabTable.Controls.Add(this.pnlDataTables);
            this.tabTable.Location = new System.Drawing.Point(4, 37);
            this.tabTable.Name = "tabTable";
            this.tabTable.Size = new System.Drawing.Size(766, 494);
            this.tabTable.TabIndex = 3;
            this.tabTable.Text = "Table";
            this.tabTable.UseVisualStyleBackColor = true;
            // 
            // pnlSelectTableTypes
            // 
            this.pnlSelectTableTypes.AutoSize = true;
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_HL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_HL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_HL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_HL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_HL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_HL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_HL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_HL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_img);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_img);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_UCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_img);
            this.pnlSelectTableTypes.Controls.Add(this.cbSISI);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_MCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_UCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_MCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_MCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_UCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_HL);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_UCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_MCL);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_MCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_UCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC);
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_UCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbAIR_MCL_AID);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_MCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbBC_UCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_img);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_HL);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_MCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_UCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_UCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_MCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_HL);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_UCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_MCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbIP_MCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.cbFF_UCL_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_HL);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_MCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_UCL);
            this.pnlSelectTableTypes.Controls.Add(this.lblAC_AID);
            this.pnlSelectTableTypes.Controls.Add(this.lblBC_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblFF_UNAID);
            this.pnlSelectTableTypes.Controls.Add(this.lblIP_UNAID);
            this.pnlSelectTableTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectTableTypes.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectTableTypes.Name = "pnlSelectTableTypes";
            this.pnlSelectTableTypes.Size = new System.Drawing.Size(766, 145);
            this.pnlSelectTableTypes.TabIndex = 4;
            // 
            // cbAIR_HL_UNAID
            // 
            this.cbAIR_HL_UNAID.AutoSize = true;
            this.cbAIR_HL_UNAID.Location = new System.Drawing.Point(144, 70);
            this.cbAIR_HL_UNAID.Name = "cbAIR_HL_UNAID";
            this.cbAIR_HL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_HL_UNAID.TabIndex = 19;
            this.cbAIR_HL_UNAID.UseVisualStyleBackColor = true;
            this.cbAIR_HL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbBC_HL_UNAID
            // 
            this.cbBC_HL_UNAID.AutoSize = true;
            this.cbBC_HL_UNAID.Location = new System.Drawing.Point(298, 70);
            this.cbBC_HL_UNAID.Name = "cbBC_HL_UNAID";
            this.cbBC_HL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_HL_UNAID.TabIndex = 26;
            this.cbBC_HL_UNAID.UseVisualStyleBackColor = true;
            this.cbBC_HL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC_UNAID
            // 
            this.lblAC_UNAID.Image = ((System.Drawing.Image)(resources.GetObject("lblAC_UNAID.Image")));
            this.lblAC_UNAID.Location = new System.Drawing.Point(117, 67);
            this.lblAC_UNAID.Name = "lblAC_UNAID";
            this.lblAC_UNAID.Size = new System.Drawing.Size(64, 22);
            this.lblAC_UNAID.TabIndex = 64;
            // 
            // cbFF_HL_UNAID
            // 
            this.cbFF_HL_UNAID.AutoSize = true;
            this.cbFF_HL_UNAID.Location = new System.Drawing.Point(451, 70);
            this.cbFF_HL_UNAID.Name = "cbFF_HL_UNAID";
            this.cbFF_HL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_HL_UNAID.TabIndex = 33;
            this.cbFF_HL_UNAID.UseVisualStyleBackColor = true;
            this.cbFF_HL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbIP_HL_UNAID
            // 
            this.cbIP_HL_UNAID.AutoSize = true;
            this.cbIP_HL_UNAID.Location = new System.Drawing.Point(617, 70);
            this.cbIP_HL_UNAID.Name = "cbIP_HL_UNAID";
            this.cbIP_HL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_HL_UNAID.TabIndex = 40;
            this.cbIP_HL_UNAID.UseVisualStyleBackColor = true;
            this.cbIP_HL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbIP_HL_AID
            // 
            this.cbIP_HL_AID.AutoSize = true;
            this.cbIP_HL_AID.Location = new System.Drawing.Point(617, 96);
            this.cbIP_HL_AID.Name = "cbIP_HL_AID";
            this.cbIP_HL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_HL_AID.TabIndex = 57;
            this.cbIP_HL_AID.UseVisualStyleBackColor = true;
            this.cbIP_HL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblIP_AID
            // 
            this.lblIP_AID.Image = global::AudioConsole.Properties.Resources.Aided;
            this.lblIP_AID.Location = new System.Drawing.Point(590, 91);
            this.lblIP_AID.Name = "lblIP_AID";
            this.lblIP_AID.Size = new System.Drawing.Size(64, 22);
            this.lblIP_AID.TabIndex = 63;
            // 
            // cbFF_HL_AID
            // 
            this.cbFF_HL_AID.AutoSize = true;
            this.cbFF_HL_AID.Location = new System.Drawing.Point(451, 96);
            this.cbFF_HL_AID.Name = "cbFF_HL_AID";
            this.cbFF_HL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_HL_AID.TabIndex = 54;
            this.cbFF_HL_AID.UseVisualStyleBackColor = true;
            this.cbFF_HL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblFF_AID
            // 
            this.lblFF_AID.Image = global::AudioConsole.Properties.Resources.Aided;
            this.lblFF_AID.Location = new System.Drawing.Point(423, 93);
            this.lblFF_AID.Name = "lblFF_AID";
            this.lblFF_AID.Size = new System.Drawing.Size(64, 22);
            this.lblFF_AID.TabIndex = 62;
            // 
            // cbBC_HL_AID
            // 
            this.cbBC_HL_AID.AutoSize = true;
            this.cbBC_HL_AID.Location = new System.Drawing.Point(298, 96);
            this.cbBC_HL_AID.Name = "cbBC_HL_AID";
            this.cbBC_HL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_HL_AID.TabIndex = 51;
            this.cbBC_HL_AID.UseVisualStyleBackColor = true;
            this.cbBC_HL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblBC_AID
            // 
            this.lblBC_AID.Image = global::AudioConsole.Properties.Resources.Aided;
            this.lblBC_AID.Location = new System.Drawing.Point(271, 93);
            this.lblBC_AID.Name = "lblBC_AID";
            this.lblBC_AID.Size = new System.Drawing.Size(64, 22);
            this.lblBC_AID.TabIndex = 62;
            // 
            // cbAIR_HL_AID
            // 
            this.cbAIR_HL_AID.AutoSize = true;
            this.cbAIR_HL_AID.Location = new System.Drawing.Point(144, 96);
            this.cbAIR_HL_AID.Name = "cbAIR_HL_AID";
            this.cbAIR_HL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_HL_AID.TabIndex = 48;
            this.cbAIR_HL_AID.UseVisualStyleBackColor = true;
            this.cbAIR_HL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblIP_img
            // 
            this.lblIP_img.Image = global::AudioConsole.Properties.Resources.insertPhone_small;
            this.lblIP_img.Location = new System.Drawing.Point(639, 4);
            this.lblIP_img.Name = "lblIP_img";
            this.lblIP_img.Size = new System.Drawing.Size(58, 30);
            this.lblIP_img.TabIndex = 60;
            // 
            // lblBC_img
            // 
            this.lblBC_img.Image = global::AudioConsole.Properties.Resources.B71_Bone;
            this.lblBC_img.Location = new System.Drawing.Point(334, 4);
            this.lblBC_img.Name = "lblBC_img";
            this.lblBC_img.Size = new System.Drawing.Size(64, 31);
            this.lblBC_img.TabIndex = 1;
            // 
            // cbIP_UCL_AID
            // 
            this.cbIP_UCL_AID.AutoSize = true;
            this.cbIP_UCL_AID.Location = new System.Drawing.Point(700, 96);
            this.cbIP_UCL_AID.Name = "cbIP_UCL_AID";
            this.cbIP_UCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_UCL_AID.TabIndex = 59;
            this.cbIP_UCL_AID.UseVisualStyleBackColor = true;
            this.cbIP_UCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblFF_img
            // 
            this.lblFF_img.Image = global::AudioConsole.Properties.Resources.loudspeaker_small;
            this.lblFF_img.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblFF_img.Location = new System.Drawing.Point(474, 5);
            this.lblFF_img.Name = "lblFF_img";
            this.lblFF_img.Size = new System.Drawing.Size(58, 30);
            this.lblFF_img.TabIndex = 47;
            // 
            // cbSISI
            // 
            this.cbSISI.AutoSize = true;
            this.cbSISI.Location = new System.Drawing.Point(144, 125);
            this.cbSISI.Name = "cbSISI";
            this.cbSISI.Size = new System.Drawing.Size(188, 17);
            this.cbSISI.TabIndex = 5;
            this.cbSISI.Text = "SISI (Short Index Sensitivity Index)";
            this.cbSISI.UseVisualStyleBackColor = true;
            this.cbSISI.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbIP_MCL_AID
            // 
            this.cbIP_MCL_AID.AutoSize = true;
            this.cbIP_MCL_AID.Location = new System.Drawing.Point(658, 96);
            this.cbIP_MCL_AID.Name = "cbIP_MCL_AID";
            this.cbIP_MCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_MCL_AID.TabIndex = 58;
            this.cbIP_MCL_AID.UseVisualStyleBackColor = true;
            this.cbIP_MCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC
            // 
            this.lblAC.AutoSize = true;
            this.lblAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAC.Location = new System.Drawing.Point(139, 35);
            this.lblAC.Name = "lblAC";
            this.lblAC.Size = new System.Drawing.Size(106, 13);
            this.lblAC.TabIndex = 18;
            this.lblAC.Text = "Headphones (AC)";
            // 
            // cbFF_UCL_AID
            // 
            this.cbFF_UCL_AID.AutoSize = true;
            this.cbFF_UCL_AID.Location = new System.Drawing.Point(534, 96);
            this.cbFF_UCL_AID.Name = "cbFF_UCL_AID";
            this.cbFF_UCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_UCL_AID.TabIndex = 56;
            this.cbFF_UCL_AID.UseVisualStyleBackColor = true;
            this.cbFF_UCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbAIR_MCL_UNAID
            // 
            this.cbAIR_MCL_UNAID.AutoSize = true;
            this.cbAIR_MCL_UNAID.Location = new System.Drawing.Point(184, 70);
            this.cbAIR_MCL_UNAID.Name = "cbAIR_MCL_UNAID";
            this.cbAIR_MCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_MCL_UNAID.TabIndex = 20;
            this.cbAIR_MCL_UNAID.UseVisualStyleBackColor = true;
            this.cbAIR_MCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbFF_MCL_AID
            // 
            this.cbFF_MCL_AID.AutoSize = true;
            this.cbFF_MCL_AID.Location = new System.Drawing.Point(494, 96);
            this.cbFF_MCL_AID.Name = "cbFF_MCL_AID";
            this.cbFF_MCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_MCL_AID.TabIndex = 55;
            this.cbFF_MCL_AID.UseVisualStyleBackColor = true;
            this.cbFF_MCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbAIR_UCL_UNAID
            // 
            this.cbAIR_UCL_UNAID.AutoSize = true;
            this.cbAIR_UCL_UNAID.Location = new System.Drawing.Point(224, 70);
            this.cbAIR_UCL_UNAID.Name = "cbAIR_UCL_UNAID";
            this.cbAIR_UCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_UCL_UNAID.TabIndex = 21;
            this.cbAIR_UCL_UNAID.UseVisualStyleBackColor = true;
            this.cbAIR_UCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC_HL
            // 
            this.lblAC_HL.AutoSize = true;
            this.lblAC_HL.Location = new System.Drawing.Point(141, 54);
            this.lblAC_HL.Name = "lblAC_HL";
            this.lblAC_HL.Size = new System.Drawing.Size(21, 13);
            this.lblAC_HL.TabIndex = 22;
            this.lblAC_HL.Text = "HL";
            // 
            // cbBC_UCL_AID
            // 
            this.cbBC_UCL_AID.AutoSize = true;
            this.cbBC_UCL_AID.Location = new System.Drawing.Point(382, 96);
            this.cbBC_UCL_AID.Name = "cbBC_UCL_AID";
            this.cbBC_UCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_UCL_AID.TabIndex = 53;
            this.cbBC_UCL_AID.UseVisualStyleBackColor = true;
            this.cbBC_UCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC_MCL
            // 
            this.lblAC_MCL.AutoSize = true;
            this.lblAC_MCL.Location = new System.Drawing.Point(177, 54);
            this.lblAC_MCL.Name = "lblAC_MCL";
            this.lblAC_MCL.Size = new System.Drawing.Size(29, 13);
            this.lblAC_MCL.TabIndex = 23;
            this.lblAC_MCL.Text = "MCL";
            // 
            // cbBC_MCL_AID
            // 
            this.cbBC_MCL_AID.AutoSize = true;
            this.cbBC_MCL_AID.Location = new System.Drawing.Point(341, 96);
            this.cbBC_MCL_AID.Name = "cbBC_MCL_AID";
            this.cbBC_MCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_MCL_AID.TabIndex = 52;
            this.cbBC_MCL_AID.UseVisualStyleBackColor = true;
            this.cbBC_MCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC_UCL
            // 
            this.lblAC_UCL.AutoSize = true;
            this.lblAC_UCL.Location = new System.Drawing.Point(218, 54);
            this.lblAC_UCL.Name = "lblAC_UCL";
            this.lblAC_UCL.Size = new System.Drawing.Size(28, 13);
            this.lblAC_UCL.TabIndex = 24;
            this.lblAC_UCL.Text = "UCL";
            // 
            // lblBC
            // 
            this.lblBC.AutoSize = true;
            this.lblBC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBC.Location = new System.Drawing.Point(300, 35);
            this.lblBC.Name = "lblBC";
            this.lblBC.Size = new System.Drawing.Size(126, 13);
            this.lblBC.TabIndex = 25;
            this.lblBC.Text = "Bone Conductor (BC)";
            // 
            // cbAIR_UCL_AID
            // 
            this.cbAIR_UCL_AID.AutoSize = true;
            this.cbAIR_UCL_AID.Location = new System.Drawing.Point(224, 96);
            this.cbAIR_UCL_AID.Name = "cbAIR_UCL_AID";
            this.cbAIR_UCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_UCL_AID.TabIndex = 50;
            this.cbAIR_UCL_AID.UseVisualStyleBackColor = true;
            this.cbAIR_UCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbAIR_MCL_AID
            // 
            this.cbAIR_MCL_AID.AutoSize = true;
            this.cbAIR_MCL_AID.Location = new System.Drawing.Point(184, 96);
            this.cbAIR_MCL_AID.Name = "cbAIR_MCL_AID";
            this.cbAIR_MCL_AID.Size = new System.Drawing.Size(15, 14);
            this.cbAIR_MCL_AID.TabIndex = 49;
            this.cbAIR_MCL_AID.UseVisualStyleBackColor = true;
            this.cbAIR_MCL_AID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbBC_MCL_UNAID
            // 
            this.cbBC_MCL_UNAID.AutoSize = true;
            this.cbBC_MCL_UNAID.Location = new System.Drawing.Point(341, 70);
            this.cbBC_MCL_UNAID.Name = "cbBC_MCL_UNAID";
            this.cbBC_MCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_MCL_UNAID.TabIndex = 27;
            this.cbBC_MCL_UNAID.UseVisualStyleBackColor = true;
            this.cbBC_MCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbBC_UCL_UNAID
            // 
            this.cbBC_UCL_UNAID.AutoSize = true;
            this.cbBC_UCL_UNAID.Location = new System.Drawing.Point(382, 70);
            this.cbBC_UCL_UNAID.Name = "cbBC_UCL_UNAID";
            this.cbBC_UCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbBC_UCL_UNAID.TabIndex = 28;
            this.cbBC_UCL_UNAID.UseVisualStyleBackColor = true;
            this.cbBC_UCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblAC_img
            // 
            this.lblAC_img.Image = global::AudioConsole.Properties.Resources.headset_AIR;
            this.lblAC_img.Location = new System.Drawing.Point(178, 8);
            this.lblAC_img.Name = "lblAC_img";
            this.lblAC_img.Size = new System.Drawing.Size(64, 22);
            this.lblAC_img.TabIndex = 46;
            // 
            // lblBC_HL
            // 
            this.lblBC_HL.AutoSize = true;
            this.lblBC_HL.Location = new System.Drawing.Point(296, 54);
            this.lblBC_HL.Name = "lblBC_HL";
            this.lblBC_HL.Size = new System.Drawing.Size(21, 13);
            this.lblBC_HL.TabIndex = 29;
            this.lblBC_HL.Text = "HL";
            // 
            // lblBC_MCL
            // 
            this.lblBC_MCL.AutoSize = true;
            this.lblBC_MCL.Location = new System.Drawing.Point(334, 54);
            this.lblBC_MCL.Name = "lblBC_MCL";
            this.lblBC_MCL.Size = new System.Drawing.Size(29, 13);
            this.lblBC_MCL.TabIndex = 30;
            this.lblBC_MCL.Text = "MCL";
            // 
            // lblIP_UCL
            // 
            this.lblIP_UCL.AutoSize = true;
            this.lblIP_UCL.Location = new System.Drawing.Point(694, 54);
            this.lblIP_UCL.Name = "lblIP_UCL";
            this.lblIP_UCL.Size = new System.Drawing.Size(28, 13);
            this.lblIP_UCL.TabIndex = 45;
            this.lblIP_UCL.Text = "UCL";
            // 
            // lblBC_UCL
            // 
            this.lblBC_UCL.AutoSize = true;
            this.lblBC_UCL.Location = new System.Drawing.Point(376, 54);
            this.lblBC_UCL.Name = "lblBC_UCL";
            this.lblBC_UCL.Size = new System.Drawing.Size(28, 13);
            this.lblBC_UCL.TabIndex = 31;
            this.lblBC_UCL.Text = "UCL";
            // 
            // lblIP_MCL
            // 
            this.lblIP_MCL.AutoSize = true;
            this.lblIP_MCL.Location = new System.Drawing.Point(652, 54);
            this.lblIP_MCL.Name = "lblIP_MCL";
            this.lblIP_MCL.Size = new System.Drawing.Size(29, 13);
            this.lblIP_MCL.TabIndex = 44;
            this.lblIP_MCL.Text = "MCL";
            // 
            // lblFF
            // 
            this.lblFF.AutoSize = true;
            this.lblFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFF.Location = new System.Drawing.Point(470, 35);
            this.lblFF.Name = "lblFF";
            this.lblFF.Size = new System.Drawing.Size(89, 13);
            this.lblFF.TabIndex = 32;
            this.lblFF.Text = "Free Field (FF)";
            // 
            // lblIP_HL
            // 
            this.lblIP_HL.AutoSize = true;
            this.lblIP_HL.Location = new System.Drawing.Point(614, 54);
            this.lblIP_HL.Name = "lblIP_HL";
            this.lblIP_HL.Size = new System.Drawing.Size(21, 13);
            this.lblIP_HL.TabIndex = 43;
            this.lblIP_HL.Text = "HL";
            // 
            // cbIP_UCL_UNAID
            // 
            this.cbIP_UCL_UNAID.AutoSize = true;
            this.cbIP_UCL_UNAID.Location = new System.Drawing.Point(700, 70);
            this.cbIP_UCL_UNAID.Name = "cbIP_UCL_UNAID";
            this.cbIP_UCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_UCL_UNAID.TabIndex = 42;
            this.cbIP_UCL_UNAID.UseVisualStyleBackColor = true;
            this.cbIP_UCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbFF_MCL_UNAID
            // 
            this.cbFF_MCL_UNAID.AutoSize = true;
            this.cbFF_MCL_UNAID.Location = new System.Drawing.Point(494, 70);
            this.cbFF_MCL_UNAID.Name = "cbFF_MCL_UNAID";
            this.cbFF_MCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_MCL_UNAID.TabIndex = 34;
            this.cbFF_MCL_UNAID.UseVisualStyleBackColor = true;
            this.cbFF_MCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbIP_MCL_UNAID
            // 
            this.cbIP_MCL_UNAID.AutoSize = true;
            this.cbIP_MCL_UNAID.Location = new System.Drawing.Point(658, 70);
            this.cbIP_MCL_UNAID.Name = "cbIP_MCL_UNAID";
            this.cbIP_MCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbIP_MCL_UNAID.TabIndex = 41;
            this.cbIP_MCL_UNAID.UseVisualStyleBackColor = true;
            this.cbIP_MCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // cbFF_UCL_UNAID
            // 
            this.cbFF_UCL_UNAID.AutoSize = true;
            this.cbFF_UCL_UNAID.Location = new System.Drawing.Point(534, 70);
            this.cbFF_UCL_UNAID.Name = "cbFF_UCL_UNAID";
            this.cbFF_UCL_UNAID.Size = new System.Drawing.Size(15, 14);
            this.cbFF_UCL_UNAID.TabIndex = 35;
            this.cbFF_UCL_UNAID.UseVisualStyleBackColor = true;
            this.cbFF_UCL_UNAID.CheckedChanged += new System.EventHandler(this.cbCheckedChanged);
            // 
            // lblFF_HL
            // 
            this.lblFF_HL.AutoSize = true;
            this.lblFF_HL.Location = new System.Drawing.Point(448, 54);
            this.lblFF_HL.Name = "lblFF_HL";
            this.lblFF_HL.Size = new System.Drawing.Size(21, 13);
            this.lblFF_HL.TabIndex = 36;
            this.lblFF_HL.Text = "HL";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIP.Location = new System.Drawing.Point(622, 35);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(103, 13);
            this.lblIP.TabIndex = 39;
            this.lblIP.Text = "Insert Phone (IP)";
            // 
            // lblFF_MCL
            // 
            this.lblFF_MCL.AutoSize = true;
            this.lblFF_MCL.Location = new System.Drawing.Point(486, 54);
            this.lblFF_MCL.Name = "lblFF_MCL";
            this.lblFF_MCL.Size = new System.Drawing.Size(29, 13);
            this.lblFF_MCL.TabIndex = 37;
            this.lblFF_MCL.Text = "MCL";
            // 
            // lblFF_UCL
            // 
            this.lblFF_UCL.AutoSize = true;
            this.lblFF_UCL.Location = new System.Drawing.Point(528, 54);
            this.lblFF_UCL.Name = "lblFF_UCL";
            this.lblFF_UCL.Size = new System.Drawing.Size(28, 13);
            this.lblFF_UCL.TabIndex = 38;
            this.lblFF_UCL.Text = "UCL";
            // 
            // lblAC_AID
            // 
            this.lblAC_AID.Image = global::AudioConsole.Properties.Resources.Aided;
            this.lblAC_AID.Location = new System.Drawing.Point(116, 93);
            this.lblAC_AID.Name = "lblAC_AID";
            this.lblAC_AID.Size = new System.Drawing.Size(64, 22);
            this.lblAC_AID.TabIndex = 61;
            // 
            // lblBC_UNAID
            // 
            this.lblBC_UNAID.Image = ((System.Drawing.Image)(resources.GetObject("lblBC_UNAID.Image")));
            this.lblBC_UNAID.Location = new System.Drawing.Point(272, 67);
            this.lblBC_UNAID.Name = "lblBC_UNAID";
            this.lblBC_UNAID.Size = new System.Drawing.Size(64, 22);
            this.lblBC_UNAID.TabIndex = 65;
            // 
            // lblFF_UNAID
            // 
            this.lblFF_UNAID.Image = ((System.Drawing.Image)(resources.GetObject("lblFF_UNAID.Image")));
            this.lblFF_UNAID.Location = new System.Drawing.Point(424, 67);
            this.lblFF_UNAID.Name = "lblFF_UNAID";
            this.lblFF_UNAID.Size = new System.Drawing.Size(64, 22);
            this.lblFF_UNAID.TabIndex = 66;
            // 
            // lblIP_UNAID
            // 
            this.lblIP_UNAID.Image = ((System.Drawing.Image)(resources.GetObject("lblIP_UNAID.Image")));
            this.lblIP_UNAID.Location = new System.Drawing.Point(590, 65);
            this.lblIP_UNAID.Name = "lblIP_UNAID";
            this.lblIP_UNAID.Size = new System.Drawing.Size(64, 22);
            this.lblIP_UNAID.TabIndex = 67;
            // 
            // pnlDataTables
            // 
            this.pnlDataTables.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataTables.Controls.Add(this._audioSessionTableControlInTab);
            this.pnlDataTables.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDataTables.Location = new System.Drawing.Point(0, 193);
            this.pnlDataTables.Name = "pnlDataTables";
            this.pnlDataTables.Size = new System.Drawing.Size(766, 301);
            this.pnlDataTables.TabIndex = 6;
            // 
            // _audioSessionTableControlInTab
            // 
            this._audioSessionTableControlInTab.AutoSize = true;
            this._audioSessionTableControlInTab.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._audioSessionTableControlInTab.BackColor = System.Drawing.Color.Transparent;
            this._audioSessionTableControlInTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this._audioSessionTableControlInTab.DualTable = false;
            this._audioSessionTableControlInTab.IsInTableTab = true;
            this._audioSessionTableControlInTab.Location = new System.Drawing.Point(0, 0);
            this._audioSessionTableControlInTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._audioSessionTableControlInTab.Name = "_audioSessionTableControlInTab";
            this._audioSessionTableControlInTab.NoResponseValue = false;
            this._audioSessionTableControlInTab.ShowAC = true;
            this._audioSessionTableControlInTab.ShowBC = false;
            this._audioSessionTableControlInTab.ShowEarProtection1Air = false;
            this._audioSessionTableControlInTab.ShowEarProtection1FF = false;
            this._audioSessionTableControlInTab.ShowEarProtection2Air = false;
            this._audioSessionTableControlInTab.ShowEarProtection2FF = false;
            this._audioSessionTableControlInTab.ShowFF = false;
            this._audioSessionTableControlInTab.ShowIP = false;
            this._audioSessionTableControlInTab.ShowSISI = false;
            this._audioSessionTableControlInTab.ShowWeber = false;
            this._audioSessionTableControlInTab.Size = new System.Drawing.Size(766, 66);
            this._audioSessionTableControlInTab.TabIndex = 0;
            this._audioSessionTableControlInTab.WeberMode = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._operationControlContainer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbRight, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(774, 684);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // _operationControlContainer
            // 
            this._operationControlContainer.BackColor = System.Drawing.Color.White;
            this._operationControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._operationControlContainer.Location = new System.Drawing.Point(0, 535);
            this._operationControlContainer.Margin = new System.Windows.Forms.Padding(0);
            this._operationControlContainer.Name = "_operationControlContainer";
            this._operationControlContainer.Size = new System.Drawing.Size(774, 149);
            this._operationControlContainer.SoundDeviceController1 = null;
            this._operationControlContainer.StreamingEngineOprToPatientNew = null;
            this._operationControlContainer.StreamingEnginePatientToOprNew = null;
            this._operationControlContainer.TabIndex = 0;
            this._operationControlContainer.Visible = false;
            // 
            // layoutBtnTables
            // 
            this.layoutBtnTables.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.layoutBtnTables.BackColor = System.Drawing.Color.Transparent;
            this.layoutBtnTables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layoutBtnTables.ButtonImage = global::AudioConsole.Properties.Resources.chkCmbTables;
            this.layoutBtnTables.Location = new System.Drawing.Point(0, 4);
            this.layoutBtnTables.Margin = new System.Windows.Forms.Padding(0);
            this.layoutBtnTables.MouseClickEnabled = true;
            this.layoutBtnTables.Name = "layoutBtnTables";
            this.layoutBtnTables.SelectedIndex = -1;
            this.layoutBtnTables.Size = new System.Drawing.Size(87, 30);
            this.layoutBtnTables.TabIndex = 24;
            this.layoutBtnTables.Load += new System.EventHandler(this.layoutBtnTables_Load);
            // 
            // RightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "RightControl";
            this.Size = new System.Drawing.Size(774, 684);
            this.Load += new System.EventHandler(this.RightControl_Load);
            this.SizeChanged += new System.EventHandler(this.RightControl_SizeChanged);
            this.gbRight.ResumeLayout(false);
            this.gbRight.PerformLayout();
            this.flLayoutButtons.ResumeLayout(false);
            this.tcMeasure.ResumeLayout(false);
            this.tabPTA.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabWeber.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tabSpeech.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabDualSpeech.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tabQuickSIN.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.splitContainerQuickSIN.Panel1.ResumeLayout(false);
            this.splitContainerQuickSIN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerQuickSIN)).EndInit();
            this.splitContainerQuickSIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPTAMiniatureQS)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tabZenrefen.ResumeLayout(false);
            this.tabZenrefen.PerformLayout();
            this.tabImpedance.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabLarm.ResumeLayout(false);
            this.tabLarm.PerformLayout();
            this.tabData.ResumeLayout(false);
            this.tabData.PerformLayout();
            this.gbFenvodor.ResumeLayout(false);
            this.gbFenvodor.PerformLayout();
            this.tabCalculations.ResumeLayout(false);
            this.tabTable.ResumeLayout(false);
            this.tabTable.PerformLayout();
            this.pnlSelectTableTypes.ResumeLayout(false);
            this.pnlSelectTableTypes.PerformLayout();
            this.pnlDataTables.ResumeLayout(false);
            this.pnlDataTables.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
