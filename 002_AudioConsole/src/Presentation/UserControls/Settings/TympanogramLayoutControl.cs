/*
 * Settings page for the colors used to draw tympanograms and reflex results, plus a switch for
 * showing reflex test thresholds. LoadValues copies the shared UserSettingsManager
 * TympanogramLayout into the color buttons and check box. SaveChanges copies them back, calls
 * UpdateTympanogramLayout, then redraws the main form's tympanogram table and display. The default
 * button writes the built-in defaults into the settings object and reloads the controls from it.
 * Every edit enables the settings form's Apply button when a SettingsForm instance exists, and
 * label texts come from LanguageManager when the control loads.
 */
using AudioConsole.BusinessLogic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.Settings
{
    public class TympanogramLayoutControl : UserControl, AudioConsole.Interfaces.IMultiLanguage
    {
        #region Properties
        private Form _parent;
        /// <summary>
        /// These properties read and write the color buttons directly, so they return the colors
        /// currently on screen, including edits not yet saved, rather than the stored settings.
        /// </summary>
        public Color ShadowTympanogramColor { get { return btnShadowTympanogramColor.Color; } set { btnShadowTympanogramColor.Color = value; } }
        public Color BackgroundGradiantColor { get { return btnBackgroundGradiantColor.Color; } set { btnBackgroundGradiantColor.Color = value; } }
        public Color NormalBoxColor { get { return btnNormalBoxColor.Color; } set { btnNormalBoxColor.Color = value; } }
        public Color LeftIpsiReflexColor { get { return btnLeftIpsiReflexColor.Color; } set { btnLeftIpsiReflexColor.Color = value; } }
        public Color RightIpsiReflexColor { get { return btnRightIpsiReflexColor.Color; } set { btnRightIpsiReflexColor.Color = value; } }
        public Color LeftContraReflexColor { get { return btnLeftContraReflexColor.Color; } set { btnLeftContraReflexColor.Color = value; } }
        public Color RightContraReflexColor { get { return btnRightContraReflexColor.Color; } set { btnRightContraReflexColor.Color = value; } }

        /// <summary>
        /// Built-in defaults, used only by ReloadDefaults; the buttons themselves start as
        /// Transparent from the designer until LoadValues fills them.
        /// </summary>
        private Color _shadowTympanogramColor = ColorTranslator.FromHtml("#CDCDCD");
        private Color _tympanogramBackgroundGradiantColor = ColorTranslator.FromHtml("#F5F5DC");
        private Color _normalBoxColor = ColorTranslator.FromHtml("#FFFFFF");

        private Color _leftIpsiReflexColor = ColorTranslator.FromHtml("#0000FF");
        private Color _rightIpsiReflexColor = ColorTranslator.FromHtml("#FF0000");

        private Color _leftContraReflexColor = ColorTranslator.FromHtml("#8ED9E7");
        private Color _rightContraReflexColor = ColorTranslator.FromHtml("#E68EE7");

        /// <summary>
        /// Default for ShowThresholds, restored by ReloadDefaults alongside the colors.
        /// </summary>
        private bool _showThresholds = true;
        #endregion Properties

        #region Constructor and Dispose

        public TympanogramLayoutControl(Form parent)
        {
            InitializeComponent();
            _parent = parent;
        }
        #endregion Constructor and Dispose

        #region Public Methods

        /// <summary>
        /// Overwrites the shared settings object with the built-in defaults but does not call
        /// UpdateTympanogramLayout or redraw anything; the caller must follow with LoadValues so
        /// the buttons show the new values.
        /// </summary>
        public void ReloadDefaults()
        {
            UserSettingsManager.GetInstance.TympanogramLayout.ShadowTympanogramColor = _shadowTympanogramColor;
            UserSettingsManager.GetInstance.TympanogramLayout.NormalBoxColor = _normalBoxColor;
            UserSettingsManager.GetInstance.TympanogramLayout.BackgroundGradiantColor = _tympanogramBackgroundGradiantColor;

            UserSettingsManager.GetInstance.TympanogramLayout.LeftIpsiReflexColor = _leftIpsiReflexColor;
            UserSettingsManager.GetInstance.TympanogramLayout.RightIpsiReflexColor = _rightIpsiReflexColor;

            UserSettingsManager.GetInstance.TympanogramLayout.LeftContraReflexColor = _leftContraReflexColor;
            UserSettingsManager.GetInstance.TympanogramLayout.RightContraReflexColor = _rightContraReflexColor;

            UserSettingsManager.GetInstance.TympanogramLayout.ShowThresholds = _showThresholds;
        }

        /// <summary>
        /// Pulls every value from the shared settings into the controls. Setting Checked raises
        /// CheckedChanged when the stored value differs from the current state, which can enable
        /// the Apply button.
        /// </summary>
        public void LoadValues()
        {
            btnShadowTympanogramColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.ShadowTympanogramColor;
            btnNormalBoxColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.NormalBoxColor;
            btnBackgroundGradiantColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.BackgroundGradiantColor;

            btnLeftIpsiReflexColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.LeftIpsiReflexColor;
            btnRightIpsiReflexColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.RightIpsiReflexColor;

            btnLeftContraReflexColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.LeftContraReflexColor;
            btnRightContraReflexColor.Color = UserSettingsManager.GetInstance.TympanogramLayout.RightContraReflexColor;

            chkBoxShowThresholds.Checked = UserSettingsManager.GetInstance.TympanogramLayout.ShowThresholds;
        }

        /// <summary>
        /// All eight values are written to the settings object before UpdateTympanogramLayout and
        /// the redraws run, so those calls come after every field holds its new value.
        /// </summary>
        public void SaveChanges()
        {
            UserSettingsManager.GetInstance.TympanogramLayout.ShadowTympanogramColor = btnShadowTympanogramColor.Color;
            UserSettingsManager.GetInstance.TympanogramLayout.BackgroundGradiantColor = btnBackgroundGradiantColor.Color;
            UserSettingsManager.GetInstance.TympanogramLayout.NormalBoxColor = btnNormalBoxColor.Color;

            UserSettingsManager.GetInstance.TympanogramLayout.LeftIpsiReflexColor = btnLeftIpsiReflexColor.Color;
            UserSettingsManager.GetInstance.TympanogramLayout.RightIpsiReflexColor = btnRightIpsiReflexColor.Color;

            UserSettingsManager.GetInstance.TympanogramLayout.LeftContraReflexColor = btnLeftContraReflexColor.Color;
            UserSettingsManager.GetInstance.TympanogramLayout.RightContraReflexColor = btnRightContraReflexColor.Color;

            UserSettingsManager.GetInstance.TympanogramLayout.ShowThresholds = chkBoxShowThresholds.Checked;

            // Called once, after every field has been assigned, instead of once per field.
            UserSettingsManager.GetInstance.UpdateTympanogramLayout();

            // The table is invalidated and then rebuilt through refresh_TympanogramTable so it
            // picks up the new layout.
            Forms.MainForm.GetInstance.RightControl.TympanogramTableControl.Refresh();
            Forms.MainForm.GetInstance.RightControl.TympanogramTableControl.refresh_TympanogramTable();

            // Resizes the tympanogram display so it is laid out again with the saved settings.
            Forms.MainForm.GetInstance.RightControl.TympanogramDisplayControl.ResizeTympanogram();

            RefreshEnvironment();
        }

        /// <summary>
        /// Reloads the current tympanogram only when the displayed measure type is ImpedanceSession
        /// and T1 is not null; in every other case it just repaints the display and this control.
        /// </summary>
        private void RefreshEnvironment()
        {
            if (SessionManager.GetInstance.DisplayMeasureType == BusinessLogic.Concepts.MeasureTypes.ImpedanceSession && SessionManager.GetInstance.T1 != null)
                Forms.MainForm.GetInstance.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);

            Forms.MainForm.GetInstance.RightControl.TympanogramDisplayControl.Refresh();
            this.Refresh();
        }

        #endregion Public Methods

        #region Language
        /// <summary>
        /// Label texts get a trailing colon appended; group box, check box and button texts are
        /// used as returned. Runs from the Load handler, replacing the English texts set in
        /// InitializeComponent.
        /// </summary>
        public void SetLanguage()
        {
            lblBackgroundGradiantColor.Text = LanguageManager.GetInstance.GetItem(157) + ":";  
            lblNormalBoxColor.Text = LanguageManager.GetInstance.GetItem(158) + ":";
            lblShadowTympanogramColor.Text = LanguageManager.GetInstance.GetItem(156) + ":";

            lblLeftIpsiReflexColor.Text = LanguageManager.GetInstance.GetItem(889) + ":";
            lblRightIpsiReflexColor.Text = LanguageManager.GetInstance.GetItem(890) + ":";

            lblLeftContraReflexColor.Text = LanguageManager.GetInstance.GetItem(891) + ":";
            lblRightContraReflexColor.Text = LanguageManager.GetInstance.GetItem(892) + ":";

            gbTympanogramColors.Text = LanguageManager.GetInstance.GetItem(155);
            gbReflexThresholds.Text = LanguageManager.GetInstance.GetItem(898);
            chkBoxShowThresholds.Text = LanguageManager.GetInstance.GetItem(899);
            btnDefaultSettings.Text = LanguageManager.GetInstance.GetItem(143);
        }
        #endregion Language

        #region Events
        /// <summary>
        /// Apply is enabled first because the defaults change the settings object. ReloadDefaults
        /// must run before LoadValues, since LoadValues reads the values that ReloadDefaults has
        /// just written.
        /// </summary>
        private void btnDefaultSettings_Click(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();

            ReloadDefaults();
            LoadValues();
            this.Refresh();
        }

        /// <summary>
        /// Each change handler only enables Apply; nothing is saved until SaveChanges. The null
        /// check skips this when no SettingsForm instance exists.
        /// </summary>
        private void btnShadowTympanogramColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnBackgroundGradiantColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnNormalBoxColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnLeftIpsiReflexColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnRightIpsiReflexColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnLeftContraReflexColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void btnRightContraReflexColor_Changed(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        /// <summary>
        /// Same Apply-enabling rule for the threshold check box, including changes made by
        /// LoadValues.
        /// </summary>
        private void chkBoxShowThresholds_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        /// <summary>
        /// Sets the language texts once, when the control is first loaded.
        /// </summary>
        private void TympanogramLayoutControl_Load(object sender, EventArgs e)
        {
            SetLanguage();
        }
        #endregion Events

        #region InitializeComponent and VisualStudio Designer

        /// <summary>
        /// Child controls created and placed by InitializeComponent.
        /// </summary>
        private Button btnDefaultSettings;
        private GroupBox gbTympanogramColors;
        private ColorButton btnShadowTympanogramColor;
        private ColorButton btnNormalBoxColor;
        private Label lblNormalBoxColor;
        private Label lblBackgroundGradiantColor;
        private ColorButton btnBackgroundGradiantColor;
        private Label lblShadowTympanogramColor;
        private Label lblRightContraReflexColor;
        private Label lblLeftContraReflexColor;
        private ColorButton btnRightIpsiReflexColor;
        private ColorButton btnLeftIpsiReflexColor;
        private Label lblRightIpsiReflexColor;
        private Label lblLeftIpsiReflexColor;
        private ColorButton btnRightContraReflexColor;
        private ColorButton btnLeftContraReflexColor;
		private GroupBox gbReflexThresholds;
		private CheckBox chkBoxShowThresholds;

        private IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose with a non-null container,
        /// then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two group boxes, their labels and color buttons, and the default button, and
        /// wires each color button's Changed event and the check box's CheckedChanged event to the
        /// Apply-enabling handlers. Layout is suspended while controls are added and resumed at the
        /// end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDefaultSettings = new System.Windows.Forms.Button();
            this.gbTympanogramColors = new System.Windows.Forms.GroupBox();
            this.lblRightContraReflexColor = new System.Windows.Forms.Label();
            this.lblLeftContraReflexColor = new System.Windows.Forms.Label();
            this.lblRightIpsiReflexColor = new System.Windows.Forms.Label();
            this.lblLeftIpsiReflexColor = new System.Windows.Forms.Label();
            this.lblNormalBoxColor = new System.Windows.Forms.Label();
            this.lblBackgroundGradiantColor = new System.Windows.Forms.Label();
            this.lblShadowTympanogramColor = new System.Windows.Forms.Label();
            this.gbReflexThresholds = new System.Windows.Forms.GroupBox();
            this.chkBoxShowThresholds = new System.Windows.Forms.CheckBox();
            this.btnRightContraReflexColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnLeftContraReflexColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnRightIpsiReflexColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnLeftIpsiReflexColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnShadowTympanogramColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnNormalBoxColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.btnBackgroundGradiantColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
            this.gbTympanogramColors.SuspendLayout();
            this.gbReflexThresholds.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDefaultSettings
            // 
            this.btnDefaultSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultSettings.AutoSize = true;
            this.btnDefaultSettings.Location = new System.Drawing.Point(463, 224);
            this.btnDefaultSettings.MinimumSize = new System.Drawing.Size(69, 23);
            this.btnDefaultSettings.Name = "btnDefaultSettings";
            this.btnDefaultSettings.Size = new System.Drawing.Size(69, 23);
            this.btnDefaultSettings.TabIndex = 6;
            this.btnDefaultSettings.Text = "Standard";
            this.btnDefaultSettings.UseVisualStyleBackColor = true;
            this.btnDefaultSettings.Click += new System.EventHandler(this.btnDefaultSettings_Click);
            // 
            // gbTympanogramColors
            // 
            this.gbTympanogramColors.Controls.Add(this.btnRightContraReflexColor);
            this.gbTympanogramColors.Controls.Add(this.btnLeftContraReflexColor);
            this.gbTympanogramColors.Controls.Add(this.lblRightContraReflexColor);
            this.gbTympanogramColors.Controls.Add(this.lblLeftContraReflexColor);
            this.gbTympanogramColors.Controls.Add(this.btnRightIpsiReflexColor);
            this.gbTympanogramColors.Controls.Add(this.btnLeftIpsiReflexColor);
            this.gbTympanogramColors.Controls.Add(this.lblRightIpsiReflexColor);
            this.gbTympanogramColors.Controls.Add(this.lblLeftIpsiReflexColor);
            this.gbTympanogramColors.Controls.Add(this.btnShadowTympanogramColor);
            this.gbTympanogramColors.Controls.Add(this.btnNormalBoxColor);
            this.gbTympanogramColors.Controls.Add(this.lblNormalBoxColor);
            this.gbTympanogramColors.Controls.Add(this.lblBackgroundGradiantColor);
            this.gbTympanogramColors.Controls.Add(this.btnBackgroundGradiantColor);
            this.gbTympanogramColors.Controls.Add(this.lblShadowTympanogramColor);
            this.gbTympanogramColors.Location = new System.Drawing.Point(2, -2);
            this.gbTympanogramColors.Name = "gbTympanogramColors";
            this.gbTympanogramColors.Size = new System.Drawing.Size(275, 249);
            this.gbTympanogramColors.TabIndex = 5;
            this.gbTympanogramColors.TabStop = false;
            this.gbTympanogramColors.Text = "Color";
            // 
            // lblRightContraReflexColor
            // 
            this.lblRightContraReflexColor.AutoSize = true;
            this.lblRightContraReflexColor.Location = new System.Drawing.Point(12, 192);
            this.lblRightContraReflexColor.Name = "lblRightContraReflexColor";
            this.lblRightContraReflexColor.Size = new System.Drawing.Size(129, 13);
            this.lblRightContraReflexColor.TabIndex = 11;
            this.lblRightContraReflexColor.Text = "Right Contra Reflex Color:";
            // 
            // lblLeftContraReflexColor
            // 
            this.lblLeftContraReflexColor.AutoSize = true;
            this.lblLeftContraReflexColor.Location = new System.Drawing.Point(12, 164);
            this.lblLeftContraReflexColor.Name = "lblLeftContraReflexColor";
            this.lblLeftContraReflexColor.Size = new System.Drawing.Size(122, 13);
            this.lblLeftContraReflexColor.TabIndex = 10;
            this.lblLeftContraReflexColor.Text = "Left Contra Reflex Color:";
            // 
            // lblRightIpsiReflexColor
            // 
            this.lblRightIpsiReflexColor.AutoSize = true;
            this.lblRightIpsiReflexColor.Location = new System.Drawing.Point(12, 136);
            this.lblRightIpsiReflexColor.Name = "lblRightIpsiReflexColor";
            this.lblRightIpsiReflexColor.Size = new System.Drawing.Size(118, 13);
            this.lblRightIpsiReflexColor.TabIndex = 7;
            this.lblRightIpsiReflexColor.Text = "Right IPSI Reflex Color:";
            // 
            // lblLeftIpsiReflexColor
            // 
            this.lblLeftIpsiReflexColor.AutoSize = true;
            this.lblLeftIpsiReflexColor.Location = new System.Drawing.Point(12, 108);
            this.lblLeftIpsiReflexColor.Name = "lblLeftIpsiReflexColor";
            this.lblLeftIpsiReflexColor.Size = new System.Drawing.Size(111, 13);
            this.lblLeftIpsiReflexColor.TabIndex = 6;
            this.lblLeftIpsiReflexColor.Text = "Left IPSI Reflex Color:";
            // 
            // lblNormalBoxColor
            // 
            this.lblNormalBoxColor.AutoSize = true;
            this.lblNormalBoxColor.Location = new System.Drawing.Point(12, 80);
            this.lblNormalBoxColor.Name = "lblNormalBoxColor";
            this.lblNormalBoxColor.Size = new System.Drawing.Size(91, 13);
            this.lblNormalBoxColor.TabIndex = 3;
            this.lblNormalBoxColor.Text = "Normal Box Color:";
            // 
            // lblBackgroundGradiantColor
            // 
            this.lblBackgroundGradiantColor.AutoSize = true;
            this.lblBackgroundGradiantColor.Location = new System.Drawing.Point(12, 50);
            this.lblBackgroundGradiantColor.Name = "lblBackgroundGradiantColor";
            this.lblBackgroundGradiantColor.Size = new System.Drawing.Size(138, 13);
            this.lblBackgroundGradiantColor.TabIndex = 2;
            this.lblBackgroundGradiantColor.Text = "Background Gradiant Color:";
            // 
            // lblShadowTympanogramColor
            // 
            this.lblShadowTympanogramColor.AutoSize = true;
            this.lblShadowTympanogramColor.Location = new System.Drawing.Point(12, 23);
            this.lblShadowTympanogramColor.Name = "lblShadowTympanogramColor";
            this.lblShadowTympanogramColor.Size = new System.Drawing.Size(146, 13);
            this.lblShadowTympanogramColor.TabIndex = 0;
            this.lblShadowTympanogramColor.Text = "Shadow Tympanogram Color:";
            // 
            // gbReflexThresholds
            // 
            this.gbReflexThresholds.Controls.Add(this.chkBoxShowThresholds);
            this.gbReflexThresholds.Location = new System.Drawing.Point(283, -2);
            this.gbReflexThresholds.Name = "gbReflexThresholds";
            this.gbReflexThresholds.Size = new System.Drawing.Size(249, 63);
            this.gbReflexThresholds.TabIndex = 7;
            this.gbReflexThresholds.TabStop = false;
            this.gbReflexThresholds.Text = "Reflex Test Thresholds";
            // 
            // chkBoxShowThresholds
            // 
            this.chkBoxShowThresholds.AutoSize = true;
            this.chkBoxShowThresholds.Location = new System.Drawing.Point(10, 23);
            this.chkBoxShowThresholds.Name = "chkBoxShowThresholds";
            this.chkBoxShowThresholds.Size = new System.Drawing.Size(165, 17);
            this.chkBoxShowThresholds.TabIndex = 1;
            this.chkBoxShowThresholds.Text = "Show Reflex Test Thresholds";
            this.chkBoxShowThresholds.UseVisualStyleBackColor = true;
            this.chkBoxShowThresholds.CheckedChanged += new System.EventHandler(this.chkBoxShowThresholds_CheckedChanged);
            // 
            // btnRightContraReflexColor
            // 
            this.btnRightContraReflexColor.Automatic = "Automatic";
            this.btnRightContraReflexColor.Color = System.Drawing.Color.Transparent;
            this.btnRightContraReflexColor.Location = new System.Drawing.Point(198, 187);
            this.btnRightContraReflexColor.MoreColors = "More Colors...";
            this.btnRightContraReflexColor.Name = "btnRightContraReflexColor";
            this.btnRightContraReflexColor.Size = new System.Drawing.Size(56, 22);
            this.btnRightContraReflexColor.TabIndex = 13;
            this.btnRightContraReflexColor.UseVisualStyleBackColor = true;
            this.btnRightContraReflexColor.Changed += new System.EventHandler(this.btnRightContraReflexColor_Changed);
            // 
            // btnLeftContraReflexColor
            // 
            this.btnLeftContraReflexColor.Automatic = "Automatic";
            this.btnLeftContraReflexColor.Color = System.Drawing.Color.Transparent;
            this.btnLeftContraReflexColor.Location = new System.Drawing.Point(198, 158);
            this.btnLeftContraReflexColor.MoreColors = "More Colors...";
            this.btnLeftContraReflexColor.Name = "btnLeftContraReflexColor";
            this.btnLeftContraReflexColor.Size = new System.Drawing.Size(56, 22);
            this.btnLeftContraReflexColor.TabIndex = 12;
            this.btnLeftContraReflexColor.UseVisualStyleBackColor = true;
            this.btnLeftContraReflexColor.Changed += new System.EventHandler(this.btnLeftContraReflexColor_Changed);
            // 
            // btnRightIpsiReflexColor
            // 
            this.btnRightIpsiReflexColor.Automatic = "Automatic";
            this.btnRightIpsiReflexColor.Color = System.Drawing.Color.Transparent;
            this.btnRightIpsiReflexColor.Location = new System.Drawing.Point(198, 131);
            this.btnRightIpsiReflexColor.MoreColors = "More Colors...";
            this.btnRightIpsiReflexColor.Name = "btnRightIpsiReflexColor";
            this.btnRightIpsiReflexColor.Size = new System.Drawing.Size(56, 22);
            this.btnRightIpsiReflexColor.TabIndex = 9;
            this.btnRightIpsiReflexColor.UseVisualStyleBackColor = true;
            this.btnRightIpsiReflexColor.Changed += new System.EventHandler(this.btnRightIpsiReflexColor_Changed);
            // 
            // btnLeftIpsiReflexColor
            // 
            this.btnLeftIpsiReflexColor.Automatic = "Automatic";
            this.btnLeftIpsiReflexColor.Color = System.Drawing.Color.Transparent;
            this.btnLeftIpsiReflexColor.Location = new System.Drawing.Point(198, 103);
            this.btnLeftIpsiReflexColor.MoreColors = "More Colors...";
            this.btnLeftIpsiReflexColor.Name = "btnLeftIpsiReflexColor";
            this.btnLeftIpsiReflexColor.Size = new System.Drawing.Size(56, 22);
            this.btnLeftIpsiReflexColor.TabIndex = 8;
            this.btnLeftIpsiReflexColor.UseVisualStyleBackColor = true;
            this.btnLeftIpsiReflexColor.Changed += new System.EventHandler(this.btnLeftIpsiReflexColor_Changed);
            // 
            // btnShadowTympanogramColor
            // 
            this.btnShadowTympanogramColor.Automatic = "Automatic";
            this.btnShadowTympanogramColor.Color = System.Drawing.Color.Transparent;
            this.btnShadowTympanogramColor.Location = new System.Drawing.Point(198, 18);
            this.btnShadowTympanogramColor.MoreColors = "More Colors...";
            this.btnShadowTympanogramColor.Name = "btnShadowTympanogramColor";
            this.btnShadowTympanogramColor.Size = new System.Drawing.Size(56, 22);
            this.btnShadowTympanogramColor.TabIndex = 5;
            this.btnShadowTympanogramColor.UseVisualStyleBackColor = true;
            this.btnShadowTympanogramColor.Changed += new System.EventHandler(this.btnShadowTympanogramColor_Changed);
            // 
            // btnNormalBoxColor
            // 
            this.btnNormalBoxColor.Automatic = "Automatic";
            this.btnNormalBoxColor.Color = System.Drawing.Color.Transparent;
            this.btnNormalBoxColor.Location = new System.Drawing.Point(198, 75);
            this.btnNormalBoxColor.MoreColors = "More Colors...";
            this.btnNormalBoxColor.Name = "btnNormalBoxColor";
            this.btnNormalBoxColor.Size = new System.Drawing.Size(56, 22);
            this.btnNormalBoxColor.TabIndex = 4;
            this.btnNormalBoxColor.UseVisualStyleBackColor = true;
            this.btnNormalBoxColor.Changed += new System.EventHandler(this.btnNormalBoxColor_Changed);
            // 
            // btnBackgroundGradiantColor
            // 
            this.btnBackgroundGradiantColor.Automatic = "Automatic";
            this.btnBackgroundGradiantColor.Color = System.Drawing.Color.Transparent;
            this.btnBackgroundGradiantColor.Location = new System.Drawing.Point(198, 45);
            this.btnBackgroundGradiantColor.MoreColors = "More Colors...";
            this.btnBackgroundGradiantColor.Name = "btnBackgroundGradiantColor";
            this.btnBackgroundGradiantColor.Size = new System.Drawing.Size(56, 22);
            this.btnBackgroundGradiantColor.TabIndex = 1;
            this.btnBackgroundGradiantColor.UseVisualStyleBackColor = true;
            this.btnBackgroundGradiantColor.Changed += new System.EventHandler(this.btnBackgroundGradiantColor_Changed);
            // 
            // TympanogramLayoutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbReflexThresholds);
            this.Controls.Add(this.btnDefaultSettings);
            this.Controls.Add(this.gbTympanogramColors);
            this.Name = "TympanogramLayoutControl";
            this.Size = new System.Drawing.Size(563, 260);
            this.Load += new System.EventHandler(this.TympanogramLayoutControl_Load);
            this.gbTympanogramColors.ResumeLayout(false);
            this.gbTympanogramColors.PerformLayout();
            this.gbReflexThresholds.ResumeLayout(false);
            this.gbReflexThresholds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
					
		}
        #endregion InitializeComponent and VisualStudio Designer
		
    }
}
