/*
 * A user control that links each of four tabbed test slots to a speech material, type and group,
 * which are kept in a settings list. Setting ParentForm chooses between the single-channel and
 * dual-channel association lists and refreshes the captions. On Load the control points the picker
 * popup back at itself and shows the association of the selected tab. The browse toggle opens that
 * popup preloaded from the stored association. The public ChangeCurrentAssociation copies the
 * manager's current selection into the labels and writes it into the list slot of the selected
 * tab. The tab's SelectedIndex is used directly as the list index, so the list needs an entry for
 * every tab that can be selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public class AssociateSpeechMaterial : UserControl, IMultiLanguage
    {
        private GroupBox gbAssociateSpeechMaterial;
        private Label lblSpeechMaterialType;
        private Label lblSpeechMaterialGroup;
        private Label lblSpeechMaterial;
        private Label lblSpeechMaterialGroupValue;
        private Label lblSpeechMaterialTypeValue;
        private Label lblSpeechMaterialValue;
        private CheckBox btnAssociateSpeechMaterial;
        private CheckBox cbEnabled;
        private TabControl tabAssociations;
        private TabPage tabWR1;
        private TabPage tabWR2;
        private TabPage tabMCL;
        private TabPage tabUCL;

        /// <summary>
        /// Picker popup created once and reused for every browse; Load sets its
        /// AssociateSpeechMaterial back to this control.
        /// </summary>
        private SelectSpeechMaterial _ssm = new SelectSpeechMaterial();
        private Form _parent = null;
        private SpeechMaterialManager _smm = SpeechMaterialManager.GetInstance;
        private SpeechMaterialObject _selectedObject = new SpeechMaterialObject();
        /// <summary>
        /// Starts as the single-channel list and is swapped by the ParentForm setter; entry i
        /// belongs to tab i (WR1, WR2, MCL, UCL).
        /// </summary>
        private System.Collections.Generic.List<SpeechMaterialObject> _sta = UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation;
        private bool _dualChannelMode = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 'new' hides Control.ParentForm for callers typed as this class only; it must be set
        /// before browsing, because the browse handler reads _parent.Location and a null parent
        /// would throw there.
        /// </summary>
        public new Form ParentForm
        {
            get { return _parent; }
            set 
            {
                _parent = value;
                // A dual-channel setup parent selects the dual settings list and makes the popup
                // offer dual-channel material; any other parent, including null, falls back to
                // single-channel.
                if (_parent is DualChannelSpeechSetup)
                {
                    _dualChannelMode = true;
                    _sta = UserSettingsManager.GetInstance.DualSpeechSettings.SpeechTestsAssociation;
                }
                else
                {
                    _dualChannelMode = false;
                    _sta = UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation;
                }

                _ssm.ShowDualChannelMaterial = _dualChannelMode;
                // Captions are recomputed because the WR tab names in SetLanguage depend on the
                // parent type.
                SetLanguage(); 
            }
        }

        public CheckBox ButtonBrowse
        {
            get { return btnAssociateSpeechMaterial; }
        }

        #region Constructor - Destructor
        public AssociateSpeechMaterial()
        {
            InitializeComponent();
        }




        private void cmbSpeechTests_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void AssociateSpeechMaterial_Load(object sender, EventArgs e)
        {
           
            _ssm.AssociateSpeechMaterial = this;
            // Fills the labels and the enabled state from the list entry of the tab that is
            // selected when the control loads.
            UpdateSelection();
        }

        #endregion

        #region SetLanguage
        /// <summary>
        /// Captions come from the language manager by numeric item id, and a colon is appended to
        /// the field labels.
        /// </summary>
        public void SetLanguage()
        {
            gbAssociateSpeechMaterial.Text = LanguageManager.GetInstance.GetItem(777);
            lblSpeechMaterial.Text = LanguageManager.GetInstance.GetItem(778) + ":";
            lblSpeechMaterialGroup.Text = LanguageManager.GetInstance.GetItem(780) + ":";
            lblSpeechMaterialType.Text = LanguageManager.GetInstance.GetItem(779) + ":";
            // With no current material in the manager, the two WR tab captions keep whatever text
            // they already had.
            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial != null)
            {
                // Material id 25 under a dual-channel parent replaces the first two tab captions
                // with the fixed texts "ANL" and "SPIN" instead of localized ones; ParentForm here
                // resolves to this class's property, so it reads _parent.
                if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialID == 25 && this.ParentForm is DualChannelSpeechSetup)
                {
                    tabWR1.Text = "ANL";
                    tabWR2.Text = "SPIN";
                }
                else
                {
                    tabWR1.Text = LanguageManager.GetInstance.GetItem(735);
                    tabWR2.Text = LanguageManager.GetInstance.GetItem(736);
                }
            }
            tabMCL.Text = LanguageManager.GetInstance.GetItem(786);
            tabUCL.Text = LanguageManager.GetInstance.GetItem(785);
            cbEnabled.Text = LanguageManager.GetInstance.GetItem(838);
        }
        #endregion
        
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void cbEnabled_Click(object sender, EventArgs e)
        {
            // Click is raised after the check box has already toggled, so Checked holds the new
            // state.
            EnableDisableAssociation(cbEnabled.Checked);
        }

        /// <summary>
        /// Also sets cbEnabled.Checked so that external callers keep the box in step, and writes
        /// the flag into the list entry of the selected tab.
        /// </summary>
        public void EnableDisableAssociation(bool flag)
        {
            cbEnabled.Checked = flag;
            btnAssociateSpeechMaterial.Enabled = flag;
            lblSpeechMaterialValue.Enabled = flag;
            lblSpeechMaterialTypeValue.Enabled = flag;
            lblSpeechMaterialGroupValue.Enabled = flag;
            
            _sta[tabAssociations.SelectedIndex].Enabled = flag;
        }

        /// <summary>
        /// Reads the manager's current material, type index and group index, shows their names,
        /// then stores them. For example, type index 1 and group index 2 show Types[1].Name and
        /// Types[1].Groups[2].Name.
        /// </summary>
        public void ChangeCurrentAssociation()
        {
            EnableDisableAssociation(true);
            lblSpeechMaterialValue.Text = _smm.CurrentSpeechMaterial.SpeechMaterialFriendlyName;
            lblSpeechMaterialGroupValue.Text = _smm.GetSpeechMaterial(_smm.CurrentSpeechMaterial.SpeechMaterialID).Types[_smm.CurrentSpeechMaterialTypeIndex].Groups[_smm.CurrentSpeechMaterialGroupIndex].Name;
            lblSpeechMaterialTypeValue.Text = _smm.GetSpeechMaterial(_smm.CurrentSpeechMaterial.SpeechMaterialID).Types[_smm.CurrentSpeechMaterialTypeIndex].Name;

            cbEnabled.Checked = true;
            Save();
        }

        /// <summary>
        /// Requires CurrentSpeechMaterial to be non-null. After UpdateSelection, _selectedObject is
        /// the slot's own instance, so these assignments edit that entry in place before it is
        /// stored back at the same index.
        /// </summary>
        private void Save()
        {
            _selectedObject.SpeechMaterialID = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialID;
            _selectedObject.SpeechMaterialType = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex;
            _selectedObject.SpeechMaterialGroup = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex;
            _selectedObject.Enabled = true;
            _sta[tabAssociations.SelectedIndex] = _selectedObject;
        }

        private void btnAssociateSpeechMaterial_Click(object sender, EventArgs e)
        {
            // The channel count required of the offered material follows the parent mode: 1 for
            // single, 2 for dual.
            int channels = 1;
            if(_dualChannelMode)
                channels = 2;

            bool flag = false;
            // Looks for any enabled, loaded material whose channel count matches, skipping ids 17
            // and 22. If none is found, the toggle is unchecked, an information dialog is shown
            // and the popup is not opened.
            foreach (SpeechMaterialObject smo in SpeechMaterialManager.GetInstance.SpeechMaterial)
            {
                if (smo.Enabled && smo.Loaded && smo.Channels == channels && smo.SpeechMaterialID != 17 && smo.SpeechMaterialID != 22)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                btnAssociateSpeechMaterial.Checked = false;
                FlexibleMessageBox fmb = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                fmb.HeaderText = LanguageManager.GetInstance.GetItem(806);
                fmb.MessageText = LanguageManager.GetInstance.GetItem(807);
                fmb.Icon = FlexibleMessageBoxIcon.Information;

                fmb.StartPosition = FormStartPosition.CenterParent;
                fmb.ShowDialog();
                return;
            }
            
            // Positions the popup from the parent form's screen location, offset by the button's
            // position within its group box plus DPI-corrected 20 and 40 pixels.
            _ssm.Location = new Point(_parent.Location.X + btnAssociateSpeechMaterial.Location.X + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20), _parent.Location.Y + btnAssociateSpeechMaterial.Location.Y + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            // The check-button acts as a toggle: checked shows the popup and unchecked hides it.
            _ssm.Visible = btnAssociateSpeechMaterial.Checked;

            // Preloads the popup from the current tab's stored association. If the referenced
            // material exists and is enabled, it becomes the manager's current material and its
            // type and group indices are pushed into the words control.
            SpeechMaterialObject selectedAssociation = _sta[tabAssociations.SelectedIndex];
            SpeechMaterialObject associatedMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(selectedAssociation.SpeechMaterialID);
            if (associatedMaterial != null && associatedMaterial.Enabled)
            {
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = associatedMaterial;
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = selectedAssociation.SpeechMaterialType;
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = selectedAssociation.SpeechMaterialGroup;
                _ssm.SpeechWordsControl1.SpeechMaterialID = selectedAssociation.SpeechMaterialID;
                _ssm.SpeechWordsControl1.TestTypeIndex = selectedAssociation.SpeechMaterialType;
                _ssm.SpeechWordsControl1.GruppeIndex = selectedAssociation.SpeechMaterialGroup;
                _ssm.SpeechWordsControl1.Update_UserControl();
            }
            else
            {
                // Otherwise the words control is reset to the first material, type 0 and group 0.
                _ssm.SpeechWordsControl1.SpeechMaterialCombo.SelectedIndex = 0;
                _ssm.SpeechWordsControl1.TestTypeIndex = 0;
                _ssm.SpeechWordsControl1.GruppeIndex = 0;
                _ssm.SpeechWordsControl1.Update_UserControl();
            }
        }

        private void tabAssociations_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelection();
        }

        /// <summary>
        /// Does nothing when the list is null or empty. The labels first default to the names of
        /// type 0 and group 0, then take the stored indices where these are in range. For example,
        /// a stored type 3 with only two types leaves both defaults; a valid type with an
        /// out-of-range group shows that type with the Types[0].Groups[0] name.
        /// </summary>
        private void UpdateSelection()
        {
            if (_sta != null && _sta.Count > 0)
            {
            _selectedObject = _sta[tabAssociations.SelectedIndex];
            SpeechMaterialObject smo = _smm.GetSpeechMaterial(_selectedObject.SpeechMaterialID);
            if (smo != null && smo.Loaded)
            {
                lblSpeechMaterialTypeValue.Text = smo.Types[0].Name;
                lblSpeechMaterialGroupValue.Text = smo.Types[0].Groups[0].Name;
                lblSpeechMaterialValue.Text = smo.SpeechMaterialFriendlyName;
                if (_selectedObject.SpeechMaterialType >= 0 && _selectedObject.SpeechMaterialType < smo.Types.Count)
                {
                    lblSpeechMaterialTypeValue.Text = smo.Types[_selectedObject.SpeechMaterialType].Name;
                    if (_selectedObject.SpeechMaterialGroup >= 0 && _selectedObject.SpeechMaterialGroup < smo.Types[_selectedObject.SpeechMaterialType].Groups.Count)
                        lblSpeechMaterialGroupValue.Text = smo.Types[_selectedObject.SpeechMaterialType].Groups[_selectedObject.SpeechMaterialGroup].Name;
                }
            }
                // Runs even when the material is missing or not loaded; in that case the labels
                // keep the previous tab's text and only the enabled state changes.
                EnableDisableAssociation(_selectedObject.Enabled);
            }
        }

        /// <summary>
        /// Setting this replaces the working object only; neither the list nor the labels change
        /// until Save or UpdateSelection runs.
        /// </summary>
        public SpeechMaterialObject SelectedObject
        {
            get { return _selectedObject; }
            set { _selectedObject = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab pages have zero height, so the TabControl serves only as a four-way slot
        /// selector whose index addresses _sta; the labels and buttons sit beneath it in the group
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            gbAssociateSpeechMaterial = new GroupBox();
            btnAssociateSpeechMaterial = new CheckBox();
            tabAssociations = new TabControl();
            tabWR1 = new TabPage();
            tabWR2 = new TabPage();
            tabMCL = new TabPage();
            tabUCL = new TabPage();
            cbEnabled = new CheckBox();
            lblSpeechMaterialTypeValue = new Label();
            lblSpeechMaterial = new Label();
            lblSpeechMaterialGroup = new Label();
            lblSpeechMaterialValue = new Label();
            lblSpeechMaterialType = new Label();
            lblSpeechMaterialGroupValue = new Label();
            gbAssociateSpeechMaterial.SuspendLayout();
            tabAssociations.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAssociateSpeechMaterial
            // 
            gbAssociateSpeechMaterial.Controls.Add(btnAssociateSpeechMaterial);
            gbAssociateSpeechMaterial.Controls.Add(tabAssociations);
            gbAssociateSpeechMaterial.Controls.Add(cbEnabled);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterialTypeValue);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterial);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterialGroup);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterialValue);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterialType);
            gbAssociateSpeechMaterial.Controls.Add(lblSpeechMaterialGroupValue);
            gbAssociateSpeechMaterial.Location = new Point(4, 2);
            gbAssociateSpeechMaterial.Name = "gbAssociateSpeechMaterial";
            gbAssociateSpeechMaterial.Size = new Size(200, 148);
            gbAssociateSpeechMaterial.TabIndex = 0;
            gbAssociateSpeechMaterial.TabStop = false;
            gbAssociateSpeechMaterial.Text = "Associate Speech Material";
            // 
            // btnAssociateSpeechMaterial
            // 
            btnAssociateSpeechMaterial.Appearance = Appearance.Button;
            btnAssociateSpeechMaterial.Image = AudioConsole.Properties.Resources.browseFolder;
            btnAssociateSpeechMaterial.Location = new Point(121, 53);
            btnAssociateSpeechMaterial.Name = "btnAssociateSpeechMaterial";
            btnAssociateSpeechMaterial.Size = new Size(36, 23);
            btnAssociateSpeechMaterial.TabIndex = 9;
            btnAssociateSpeechMaterial.TextAlign = ContentAlignment.MiddleCenter;
            btnAssociateSpeechMaterial.UseVisualStyleBackColor = true;
            btnAssociateSpeechMaterial.Click += new EventHandler(btnAssociateSpeechMaterial_Click);
            // 
            // tabAssociations
            // 
            tabAssociations.Controls.Add(tabWR1);
            tabAssociations.Controls.Add(tabWR2);
            tabAssociations.Controls.Add(tabMCL);
            tabAssociations.Controls.Add(tabUCL);
            tabAssociations.Location = new Point(15, 20);
            tabAssociations.Name = "tabAssociations";
            tabAssociations.SelectedIndex = 0;
            tabAssociations.Size = new Size(173, 25);
            tabAssociations.TabIndex = 11;
            tabAssociations.SelectedIndexChanged += new EventHandler(tabAssociations_SelectedIndexChanged);
            // 
            // tabWR1
            // 
            tabWR1.Location = new Point(4, 22);
            tabWR1.Name = "tabWR1";
            tabWR1.Padding = new Padding(3);
            tabWR1.Size = new Size(165, 0);
            tabWR1.TabIndex = 0;
            tabWR1.Text = "WR1";
            tabWR1.UseVisualStyleBackColor = true;
            // 
            // tabWR2
            // 
            tabWR2.Location = new Point(4, 22);
            tabWR2.Name = "tabWR2";
            tabWR2.Padding = new Padding(3);
            tabWR2.Size = new Size(165, 0);
            tabWR2.TabIndex = 1;
            tabWR2.Text = "WR2";
            tabWR2.UseVisualStyleBackColor = true;
            // 
            // tabMCL
            // 
            tabMCL.Location = new Point(4, 22);
            tabMCL.Name = "tabMCL";
            tabMCL.Size = new Size(165, 0);
            tabMCL.TabIndex = 2;
            tabMCL.Text = "MCL";
            tabMCL.UseVisualStyleBackColor = true;
            // 
            // tabUCL
            // 
            tabUCL.Location = new Point(4, 22);
            tabUCL.Name = "tabUCL";
            tabUCL.Size = new Size(165, 0);
            tabUCL.TabIndex = 3;
            tabUCL.Text = "UCL";
            tabUCL.UseVisualStyleBackColor = true;
            // 
            // cbEnabled
            // 
            cbEnabled.AutoSize = true;
            cbEnabled.Location = new Point(31, 57);
            cbEnabled.Name = "cbEnabled";
            cbEnabled.RightToLeft = RightToLeft.Yes;
            cbEnabled.Size = new Size(65, 17);
            cbEnabled.TabIndex = 10;
            cbEnabled.Text = "Enabled";
            cbEnabled.TextAlign = ContentAlignment.MiddleCenter;
            cbEnabled.UseVisualStyleBackColor = true;
            cbEnabled.Click += new EventHandler(cbEnabled_Click);
            // 
            // lblSpeechMaterialTypeValue
            // 
            lblSpeechMaterialTypeValue.AutoSize = true;
            lblSpeechMaterialTypeValue.Location = new Point(118, 103);
            lblSpeechMaterialTypeValue.Name = "lblSpeechMaterialTypeValue";
            lblSpeechMaterialTypeValue.Size = new Size(0, 13);
            lblSpeechMaterialTypeValue.TabIndex = 6;
            // 
            // lblSpeechMaterial
            // 
            lblSpeechMaterial.AutoSize = true;
            lblSpeechMaterial.Location = new Point(31, 83);
            lblSpeechMaterial.Name = "lblSpeechMaterial";
            lblSpeechMaterial.Size = new Size(47, 13);
            lblSpeechMaterial.TabIndex = 2;
            lblSpeechMaterial.Text = "Material:";
            // 
            // lblSpeechMaterialGroup
            // 
            lblSpeechMaterialGroup.AutoSize = true;
            lblSpeechMaterialGroup.Location = new Point(31, 123);
            lblSpeechMaterialGroup.Name = "lblSpeechMaterialGroup";
            lblSpeechMaterialGroup.Size = new Size(39, 13);
            lblSpeechMaterialGroup.TabIndex = 3;
            lblSpeechMaterialGroup.Text = "Group:";
            // 
            // lblSpeechMaterialValue
            // 
            lblSpeechMaterialValue.AutoSize = true;
            lblSpeechMaterialValue.Location = new Point(118, 83);
            lblSpeechMaterialValue.Name = "lblSpeechMaterialValue";
            lblSpeechMaterialValue.Size = new Size(0, 13);
            lblSpeechMaterialValue.TabIndex = 5;
            // 
            // lblSpeechMaterialType
            // 
            lblSpeechMaterialType.AutoSize = true;
            lblSpeechMaterialType.Location = new Point(31, 103);
            lblSpeechMaterialType.Name = "lblSpeechMaterialType";
            lblSpeechMaterialType.Size = new Size(34, 13);
            lblSpeechMaterialType.TabIndex = 4;
            lblSpeechMaterialType.Text = "Type:";
            // 
            // lblSpeechMaterialGroupValue
            // 
            lblSpeechMaterialGroupValue.AutoSize = true;
            lblSpeechMaterialGroupValue.Location = new Point(118, 123);
            lblSpeechMaterialGroupValue.Name = "lblSpeechMaterialGroupValue";
            lblSpeechMaterialGroupValue.Size = new Size(0, 13);
            lblSpeechMaterialGroupValue.TabIndex = 7;
            // 
            // AssociateSpeechMaterial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(gbAssociateSpeechMaterial);
            this.Name = "AssociateSpeechMaterial";
            this.Size = new Size(209, 158);
            this.Load += new EventHandler(AssociateSpeechMaterial_Load);
            gbAssociateSpeechMaterial.ResumeLayout(false);
            gbAssociateSpeechMaterial.PerformLayout();
            tabAssociations.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
