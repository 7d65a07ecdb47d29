/*
 * Builds and persists a grid of symbol-picker buttons for the current symbol set. Initialize scans
 * the set's keys and, for each key that contains all three filter strings, adds a button. Unaided,
 * protected and Weber keys go in a labelled left column, and "_AID" keys go in an unlabelled right
 * column. Clicking a button opens the single shared SymbolSelector next to it. Picking a symbol
 * runs Save, which writes every button's SymbolId back under its key and reloads the symbol sets.
 * Defaults rebuilds the symbol sets from the configured standard and asks ParentForm to refresh
 * the combos.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls.Modules
{
    public class PTASymbolControl : UserControl, IMultiLanguage
    {
        #region members
        /// <summary>
        /// Read by btnDefaults_Click through ParentForm, so a caller must assign it before Defaults
        /// is clicked; the property hides the inherited ContainerControl.ParentForm.
        /// </summary>
        private SettingsForm _parentForm;

        public SettingsForm ParentForm
        {
            get { return this._parentForm; }
            set { this._parentForm = value; }
        }
        /// <summary>
        /// Holds every button Initialize creates in both columns; Save walks it, so a button
        /// missing from this list is never written back.
        /// </summary>
        ArrayList _cmbSymbols = new ArrayList();
        ArrayList _lblSymbols = new ArrayList();
        /// <summary>
        /// Captured in the constructor and read by Initialize; Save fetches the current set again
        /// before writing.
        /// </summary>
        SymbolSet currSet = null;
        /// <summary>
        /// False while Initialize rebuilds the buttons, so cmb_SelectedIndexChanged does not save
        /// half-built state.
        /// </summary>
        bool _combosLoaded = false;

        private System.Windows.Forms.GroupBox gbPTASymbols;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Panel pnlPTASymbols;
        private System.Windows.Forms.Label lblUnaided;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAided;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnComplexSymbols;
        private ToolTip ttComplexSymbols;
        /// <summary>
        /// One selector instance serves every button; each click repoints FromSelectSymbolButton at
        /// the clicked button.
        /// </summary>
        private SymbolSelector Form_SymbolSelector = new SymbolSelector();

        #endregion members

        #region Constructor
        public PTASymbolControl()
        {
            // Fetched before InitializeComponent because Initialize enumerates this set and needs
            // it already set.
            currSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

            InitializeComponent();
            // Runs after InitializeComponent so the resized images replace the ones the designer
            // assigned.
            RescaleDPISensitiveControls();
            SetLanguage();
        }

        #endregion Constructor

        #region public methods

        /// <summary>
        /// filters needs at least three elements or indexing throws; an empty filter matches every
        /// key because IndexOf("") returns 0.
        /// </summary>
        public void Initialize(string[] filters)
        {
            // Old buttons leave both the list and the panel, so repeated calls start from an empty
            // grid.
            _cmbSymbols.Clear();
            _combosLoaded = false;
            SettingsForm parent = this.Parent as SettingsForm;
            pnlPTASymbols.Controls.Clear();

            int count = 0;

            // Buttons sit 70 corrected pixels left of posx: at 200 for this column and 280 for the
            // second one before DPI scaling; labels start at posx2.
            int posx = GeneralHelper.GetInstance.GetDPICorrectedVal(270);
            int posx2 = GeneralHelper.GetInstance.GetDPICorrectedVal(35);
            int funcy = GeneralHelper.GetInstance.GetDPICorrectedVal(5);

            int middle_y;
            int mInterval = GeneralHelper.GetInstance.GetDPICorrectedVal(10);

            foreach (string key in currSet.Symbols.Keys)
            {
                string symbolName = key;

                // For example, a key containing all three filters and "PROTECTED" lands here,
                // while a key with "_AID" but none of UNAID, PROTECTED or WEBER waits for the
                // second pass.
                if (symbolName.IndexOf(filters[0]) != -1 &&
                    symbolName.IndexOf(filters[1]) != -1 &&
                    symbolName.IndexOf(filters[2]) != -1 &&
                    (symbolName.IndexOf("UNAID") != -1 ||
                     symbolName.IndexOf("PROTECTED") != -1 ||
                      symbolName.IndexOf("WEBER") != -1))
                {
                    string countMask = "";
                    string headLabel = LanguageManager.GetInstance.GetItem(851);
                    int symbolid;
                    SelectSymbolButton selectSymbolButton3 = new SelectSymbolButton();
                    selectSymbolButton3.Tag = symbolName;
                    // Rows stack by count: with a 30-pixel-tall button and no scaling, the third
                    // match (count 2) gets y = 5 + 2 × (30 + 10) = 85.
                    selectSymbolButton3.Location = new System.Drawing.Point(posx - GeneralHelper.GetInstance.GetDPICorrectedVal(70), funcy + count * (selectSymbolButton3.Size.Height + mInterval));
                    selectSymbolButton3.OnClick += new EventHandler(selectSymbolButton3_OnClick);
                    selectSymbolButton3.NewSymbolSelected += new EventHandler(NewSymbolSelected);
                    middle_y = funcy + (selectSymbolButton3.Size.Height / 2);

                    Label label = new Label();
                    // A key with both MASK and NOT_HEARD gets text item 852, then " - " and item
                    // 301, then ":".
                    if (symbolName.IndexOf("MASK") != -1) countMask = " - " + LanguageManager.GetInstance.GetItem(301);
                    if (symbolName.IndexOf("NOT_HEARD") != -1)
                    {
                        headLabel = LanguageManager.GetInstance.GetItem(852);
                    }
                    label.Text = headLabel + countMask + ":";
                    label.Tag = symbolName;
                    label.AutoSize = true;
                    // Centres the label on its button's middle, raised by 7 corrected pixels.
                    label.Location = new System.Drawing.Point(posx2, selectSymbolButton3.Location.Y + selectSymbolButton3.Size.Height / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(7));
                    _cmbSymbols.Add(selectSymbolButton3);
                    this.pnlPTASymbols.Controls.Add(label);

                    symbolid = this.currSet.Symbols[symbolName];
                    int ccount = new SymbolLib().Get_Count_GroundSymbol;

                    this.pnlPTASymbols.Controls.Add(selectSymbolButton3);
                    selectSymbolButton3.SymbolId = symbolid;

                    count++;
                }
            }


            // Resets count so the right column starts at the top again. Rows line up with the left
            // column's labels only by index, so both passes must meet matching keys in the same
            // order.
            count = 0;

            posx = GeneralHelper.GetInstance.GetDPICorrectedVal(350);
            funcy = GeneralHelper.GetInstance.GetDPICorrectedVal(5);

            foreach (string key in currSet.Symbols.Keys)
            {
                string symbolName = key;

                // Aided keys get no label of their own and rely on the left column's row labels.
                if (symbolName.IndexOf(filters[0]) != -1 &&
                    symbolName.IndexOf(filters[1]) != -1 &&
                    symbolName.IndexOf(filters[2]) != -1 &&
                    symbolName.IndexOf("_AID") != -1)
                {
                    int symbolid;
                    SelectSymbolButton selectSymbolButton3 = new SelectSymbolButton();
                    selectSymbolButton3.Tag = symbolName;
                    selectSymbolButton3.Location = new System.Drawing.Point(posx - GeneralHelper.GetInstance.GetDPICorrectedVal(70), funcy + count * (selectSymbolButton3.Size.Height + mInterval));
                    selectSymbolButton3.OnClick += new EventHandler(selectSymbolButton3_OnClick);
                    selectSymbolButton3.NewSymbolSelected += new EventHandler(NewSymbolSelected);
                    middle_y = funcy + (selectSymbolButton3.Size.Height / 2);

                    _cmbSymbols.Add(selectSymbolButton3);

                    symbolid = this.currSet.Symbols[symbolName];
                    int ccount = new SymbolLib().Get_Count_GroundSymbol;

                    this.pnlPTASymbols.Controls.Add(selectSymbolButton3);
                    selectSymbolButton3.SymbolId = symbolid;

                    count++;
                }
            }
            // Set only after both columns exist.
            _combosLoaded = true;
        }

        private void cmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Casts Parent directly, which throws if the control sits in anything other than a
            // SettingsForm.
            if (this._combosLoaded) ((SettingsForm)this.Parent).SaveChanges();
        }

        #endregion public methods

        #region private methods

        private void RescaleDPISensitiveControls()
        {
            // All three images are scaled to a 40 by 40 box corrected for DPI.
            Size s = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            this.pictureBox1.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Curve_HL, s, true, InterpolationMode.HighQualityBicubic);
            this.pictureBox2.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Curve_HL_Aided, s, true, InterpolationMode.HighQualityBicubic);
            this.btnComplexSymbols.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_SymbolEx, s, true, InterpolationMode.HighQualityBicubic);
        }

        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void NewSymbolSelected(object sender, EventArgs e)
        {
            // Enables Apply on the singleton form and saves at once, so each pick is stored
            // without waiting for Apply.
            SettingsForm.GetInstance.BtnApplyEnabled = true;
            this.Save();
        }

        #endregion private methods

        #region IMultiLanguage Members
        public void SetLanguage()
        {
            this.ttComplexSymbols.SetToolTip(this.btnComplexSymbols, LanguageManager.GetInstance.GetItem(683));
            this.btnDefaults.Text = LanguageManager.GetInstance.GetItem(135);
            this.gbPTASymbols.Text = LanguageManager.GetInstance.GetItem(764);
            this.lblAided.Text = LanguageManager.GetInstance.GetItem(834);
            this.lblUnaided.Text = LanguageManager.GetInstance.GetItem(835);
        }

        #endregion

        #region Save
        public void Save()
        {
            // Writes go to whichever set is current now, which may differ from the one captured at
            // construction.
            this.currSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

            foreach (SelectSymbolButton cmb in _cmbSymbols)
            {
                string name = cmb.Tag.ToString();
                // The button's Tag holds the dictionary key set in Initialize, so each button
                // overwrites only its own entry.
                this.currSet.Symbols[name] = cmb.SymbolId;
            }

            // Updates the stored sets first, then reloads them, so later readers see the new
            // values.
            UserSettingsManager.GetInstance.UpdateSymbolSets();
            UserSettingsManager.GetInstance.LoadSymbolSets();
        }

        #endregion Save

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            int d_symbol = SetupManager.GetInstance.AdvancedSettings.DefaultSymbolSet;

            // A value of 1 selects the British set; every other value, including 0, falls back to
            // the international set.
            switch (d_symbol)
            {
                case 1:
                    {
                        //British
                        CustomizeManager.GetInstance.Init_BritishStandardSymbols();
                        break;
                    }
                default:
                    {
                        //Int
                        CustomizeManager.GetInstance.Init_IntSymbols();
                        break;
                    }
            }

            // Saves the configuration, then reloads it, then has the parent refresh; ParentForm
            // must be non-null here.
            UserSettingsManager.GetInstance.SaveConfigFile();
            UserSettingsManager.GetInstance.LoadSymbolSets();
            this.ParentForm.HandleSymbolsCombosSelectedIndexChanged();
        }

        private void PTASymbolControl_Load(object sender, EventArgs e)
        {
            this.btnComplexSymbols.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            // Sets the tooltip again on load with the same text item SetLanguage uses.
            this.ttComplexSymbols.SetToolTip(this.btnComplexSymbols, LanguageManager.GetInstance.GetItem(683));
        }

        private void btnComplexSymbols_Click(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleSymbolsButtonClick(1);
        }

        private void selectSymbolButton3_OnClick(object sender, EventArgs e)
        {
            SelectSymbolButton _ssb = (SelectSymbolButton)sender;
            this.Form_SymbolSelector.FromSelectSymbolButton = _ssb;
            // The button location is relative to its panel, so fixed offsets of 198 and 155
            // corrected pixels are added to the form's screen position.
            this.Form_SymbolSelector.Location = new Point(SettingsForm.GetInstance.Location.X + _ssb.Location.X + GeneralHelper.GetInstance.GetDPICorrectedVal(198), SettingsForm.GetInstance.Location.Y + _ssb.Location.Y + GeneralHelper.GetInstance.GetDPICorrectedVal(155));
            // Shows the reused selector instead of creating a new one, so it keeps the state from
            // earlier clicks apart from the repointed button.
            this.Form_SymbolSelector.Visible = true;
        }


        #region Designer Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the components container, which owns the tooltip created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbPTASymbols = new System.Windows.Forms.GroupBox();
            this.btnComplexSymbols = new System.Windows.Forms.Button();
            this.lblAided = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblUnaided = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlPTASymbols = new System.Windows.Forms.Panel();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.ttComplexSymbols = new System.Windows.Forms.ToolTip(this.components);
            this.gbPTASymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPTASymbols
            // 
            this.gbPTASymbols.BackColor = System.Drawing.Color.Transparent;
            this.gbPTASymbols.Controls.Add(this.btnComplexSymbols);
            this.gbPTASymbols.Controls.Add(this.lblAided);
            this.gbPTASymbols.Controls.Add(this.pictureBox2);
            this.gbPTASymbols.Controls.Add(this.lblUnaided);
            this.gbPTASymbols.Controls.Add(this.pictureBox1);
            this.gbPTASymbols.Controls.Add(this.pnlPTASymbols);
            this.gbPTASymbols.Location = new System.Drawing.Point(4, 0);
            this.gbPTASymbols.Name = "gbPTASymbols";
            this.gbPTASymbols.Size = new System.Drawing.Size(499, 331);
            this.gbPTASymbols.TabIndex = 0;
            this.gbPTASymbols.TabStop = false;
            this.gbPTASymbols.Text = "Pure Tone Symbols";
            // 
            // btnComplexSymbols
            // 
            this.btnComplexSymbols.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnComplexSymbols.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplexSymbols.Image = global::AudioConsole.Properties.Resources.Icon_Layer_SymbolEx;
            this.btnComplexSymbols.Location = new System.Drawing.Point(424, 19);
            this.btnComplexSymbols.Name = "btnComplexSymbols";
            this.btnComplexSymbols.Size = new System.Drawing.Size(40, 40);
            this.btnComplexSymbols.TabIndex = 5;
            this.btnComplexSymbols.UseVisualStyleBackColor = true;
            this.btnComplexSymbols.Click += new System.EventHandler(this.btnComplexSymbols_Click);
            // 
            // lblAided
            // 
            this.lblAided.Location = new System.Drawing.Point(274, 69);
            this.lblAided.Name = "lblAided";
            this.lblAided.Size = new System.Drawing.Size(101, 27);
            this.lblAided.TabIndex = 4;
            this.lblAided.Text = "Aided";
            this.lblAided.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AudioConsole.Properties.Resources.Icon_Curve_HL_Aided;
            this.pictureBox2.Location = new System.Drawing.Point(310, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // lblUnaided
            // 
            this.lblUnaided.Location = new System.Drawing.Point(185, 66);
            this.lblUnaided.Name = "lblUnaided";
            this.lblUnaided.Size = new System.Drawing.Size(101, 18);
            this.lblUnaided.TabIndex = 2;
            this.lblUnaided.Text = "UnAided";
            this.lblUnaided.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.Icon_Curve_HL;
            this.pictureBox1.Location = new System.Drawing.Point(216, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pnlPTASymbols
            // 
            this.pnlPTASymbols.AutoScroll = true;
            this.pnlPTASymbols.BackColor = System.Drawing.Color.Transparent;
            this.pnlPTASymbols.Location = new System.Drawing.Point(6, 95);
            this.pnlPTASymbols.Name = "pnlPTASymbols";
            this.pnlPTASymbols.Size = new System.Drawing.Size(488, 259);
            this.pnlPTASymbols.TabIndex = 0;
            // 
            // btnDefaults
            // 
            this.btnDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaults.AutoSize = true;
            this.btnDefaults.Location = new System.Drawing.Point(428, 375);
            this.btnDefaults.MinimumSize = new System.Drawing.Size(69, 23);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(69, 23);
            this.btnDefaults.TabIndex = 2;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // PTASymbolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.gbPTASymbols);
            this.Name = "PTASymbolControl";
            this.Size = new System.Drawing.Size(507, 401);
            this.Load += new System.EventHandler(this.PTASymbolControl_Load);
            this.gbPTASymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer Code

    }
}
