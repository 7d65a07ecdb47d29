/*
 * Lets the user choose a speech material in a drop-down, step through its test types and groups
 * with wrapping arrow buttons, and see the words of the current group. State is shared through the
 * SpeechMaterialManager singleton. The control writes the selected material, type index and group
 * index into it and reads names, counts and words back. InitControl fills the drop-down with
 * matching materials, and HandleSpeechMaterialSelection then selects the first entry, restores the
 * manager's earlier type and group, and runs the selection handler. That handler sets up the
 * single- or dual-channel speech panel for the material and ends in Update_UserControl, which
 * rebuilds both labels and the word list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
	public class SpeechWordsControl : System.Windows.Forms.UserControl
	{
		private Button buttonTypeDown;
		private Button buttonTypeUp;
		/// <summary>
		/// Shows the current type name with its 1-based position and the number of types.
		/// </summary>
		private Label label1;
		private Button buttonGrpUp;
		private Button buttonGrpDown;
		/// <summary>
		/// Shows text item 780, the group name, its 1-based position and the number of groups.
		/// </summary>
		private Label label2;
        /// <summary>
        /// Holds one line per word of the current group; selection is switched off in
        /// InitializeComponent.
        /// </summary>
        ListBox listBox1;
        ListBox listBox2;
        ComboBox comboBox1;

        /// <summary>
        /// Testtype Combobox shows the name of the test
        /// </summary>
        private int _testTypeIndex = 0;

        /// <summary>
        /// speech group combo, e.g. List 1 to 10
        /// </summary>
        private int _groupIndex = 0;

        /// <summary>
        /// Only InitControl reads this, so it must be set before that call to list two-channel
        /// instead of one-channel material.
        /// </summary>
        private bool _showDualChannelMaterial = false;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SpeechWordsControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Pushes the control's indices into the manager before reading anything back, so the
        /// labels and list describe what the manager now holds.
        /// </summary>
        public void Update_UserControl()
		{
            // Any exception ends the update without notice, leaving the labels and list as far as
            // they had been rebuilt.
            try
            {
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = TestTypeIndex;
                // The self-assignment reruns the GruppeIndex setter, so a group index left over
                // from the previous type is wrapped into the new type's range before it reaches
                // the manager.
                GruppeIndex = GruppeIndex;
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = GruppeIndex;

                // The counters are 1-based for display: index 0 with 3 types gives "[1/3]".
                int testTypeCounter = TestTypeIndex + 1;
                label1.Text = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name + " [" + testTypeCounter + "/" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Types.Count + "]";

                int testGroupCounter = GruppeIndex + 1;
                label2.Text = LanguageManager.GetInstance.GetItem(780) + " " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.Name + " [" + testGroupCounter + "/" +
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Groups.Count + "]";

                listBox1.Items.Clear();
                int counter = 1;
                foreach (WordsControlStruct element in SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.SpeechWords)
                {
                    // Entries look like 1:<tab>"word", and numbering restarts at 1 on every
                    // rebuild.
                    listBox1.Items.Add(counter.ToString() + ":\t" + '"' + element.word + '"');
                    counter += 1;
                }
            }
            catch (Exception)
            {
            }
		}

		private void buttonTypeUp_Click(object sender, System.EventArgs e)
		{
			// Stepping past either end wraps through the TestTypeIndex setter; the group index is
			// kept here and re-wrapped in Update_UserControl.
			TestTypeIndex += 1;
			Update_UserControl();
		}

		private void buttonTypeDown_Click(object sender, System.EventArgs e)
		{
			TestTypeIndex -= 1;
			Update_UserControl();
		}

		private void buttonGrpUp_Click(object sender, System.EventArgs e)
		{
			// Wraps through the GruppeIndex setter: with 10 groups, index 9 + 1 becomes 0.
			GruppeIndex += 1;
			Update_UserControl();
        }

		private void buttonGrpDown_Click(object sender, System.EventArgs e)
		{
			GruppeIndex -= 1;
            Update_UserControl();
		}

		public void InitControl()
		{
            // Scales the current size by the DPI factor, so every call scales it again.
            this.Size = new System.Drawing.Size(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(this.Size.Width), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(this.Size.Height));
            // Resizes the arrow images to their DPI-corrected size; the same two images serve both
            // the type buttons and the group buttons.
            buttonTypeDown.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.LillePilVBlack, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.LillePilVBlack.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            buttonTypeUp.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.LillePilHBlack, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.LillePilHBlack.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            buttonGrpDown.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.LillePilVBlack, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.LillePilVBlack.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            buttonGrpUp.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.LillePilHBlack, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.LillePilHBlack.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            comboBox1.Items.Clear();

            // A material is listed only if its channel count matches the mode and it is enabled
            // and loaded; IDs 17 and 22 are always left out.
            int speechChannels = ShowDualChannelMaterial ? 2 : 1;

            foreach (SpeechMaterialObject item in SpeechMaterialManager.GetInstance.SpeechMaterial)
            {
                if (item.Enabled && item.Loaded && item.Channels == speechChannels && item.SpeechMaterialID != 17 && item.SpeechMaterialID != 22)
                {
                    comboBox1.Items.Add(item);
                }
            }

            HandleSpeechMaterialSelection();
		}
        
        private void HandleSpeechMaterialSelection()
        {
            // With an empty list, a modal information dialog with texts 806 and 807 is shown and
            // nothing in the manager changes.
            if (comboBox1.Items.Count == 0)
            {
                FlexibleMessageBox _msg = new FlexibleMessageBox(MessageBoxDisplayTypes.OK)
                {
                    HeaderText = LanguageManager.GetInstance.GetItem(806),
                    MessageText = LanguageManager.GetInstance.GetItem(807),
                    Icon = FlexibleMessageBoxIcon.Information,
                    StartPosition = FormStartPosition.CenterParent
                };
                _msg.ShowDialog();
            }
            else
            {
                // The manager's indices are saved first because selecting an item can fire
                // comboBox1_SelectedIndexChanged, whose Update_UserControl writes this control's
                // own indices into the manager and would overwrite them.
                int typeIndex = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex;
                int groupIndex = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex;

                // Always starts at the first listed material, whatever was selected before.
                comboBox1.SelectedIndex = 0;
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID = ((SpeechMaterialObject)comboBox1.SelectedItem).SpeechMaterialID;
                // The restored indices pass through the wrapping setters, so a type index too
                // large for the first material becomes 0.
                TestTypeIndex = typeIndex;
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = TestTypeIndex;
                GruppeIndex = groupIndex;
                // Called explicitly because no SelectedIndexChanged fires when index 0 was already
                // selected.
                comboBox1_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

		private void SpeechWordsControl_Resize(object sender, EventArgs e)
		{
            // The list gets the control height minus a DPI-corrected 120.
            listBox1.Height = this.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(120);
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) 
        {
            // Expects an item to be selected; the same item becomes both the current ID and the
            // current material.
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID = ((SpeechMaterialObject)comboBox1.SelectedItem).SpeechMaterialID;           
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = (SpeechMaterialObject)comboBox1.SelectedItem;

            // Single-channel material sets the speech panel's calibration offset and its maximum
            // HL level; any other material only sets the dual panel's calibration offset.
            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Channels == 1)
            {
                MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
                MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SetMaxdB_HL_Level_based_on_RETSPL();
            }
            else
            {
                MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
            }

            Update_UserControl(); 
        }

        /// <summary>
        /// Gives the host the drop-down that lists the material.
        /// </summary>
        public ComboBox SpeechMaterialCombo
        {
            get { return comboBox1; }
            set { comboBox1 = value; }
        }

        public int SpeechMaterialID
        {
            get 
            {
                return comboBox1.SelectedIndex;
            }
            // Selects the last item whose SpeechMaterialID matches, and with no match leaves the
            // selection as it is; a change of selection runs comboBox1_SelectedIndexChanged.
            set
            {
                foreach (SpeechMaterialObject item in comboBox1.Items)
                {
                    if (item.SpeechMaterialID == value)
                        comboBox1.SelectedItem = item;
                }
            }
        }

		public int GruppeIndex
		{
			get{ return _groupIndex; }
			// Wrapping applies only while the manager has a current type: a value above the last
			// group becomes 0, and a negative value becomes the last group. With no current type,
			// the value is stored unchanged.
			set{ _groupIndex = value; 
                if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType != null)
                {
                    if (_groupIndex > SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Groups.Count - 1)
                        _groupIndex = 0;
                    if (_groupIndex < 0)
                        _groupIndex = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Groups.Count - 1;
                }
             }
		}

		public int TestTypeIndex
		{
			get{ return _testTypeIndex; }
			set
			{ 
                // Uses the same wrap rule as GruppeIndex, but measured against the current
                // material's type count, so a current material must be set. With 3 types, -1
                // becomes 2.
                _testTypeIndex = value;
                    if (_testTypeIndex > 
                        SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Types.Count-1)
                        _testTypeIndex = 0;
                    if (_testTypeIndex < 0)
                        _testTypeIndex = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Types.Count - 1;
			}
		}

        public bool ShowDualChannelMaterial
        {
            get { return _showDualChannelMaterial; }
            set { _showDualChannelMaterial = value; }
        }

        /// <summary>
        /// Runs on both showing and hiding, so every change of visibility reselects the first
        /// material.
        /// </summary>
        private void SpeechWordsControl_VisibleChanged(object sender, EventArgs e)
        {
            HandleSpeechMaterialSelection();
        }

		#region Windows Form-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
        private void InitializeComponent()
        {
            this.buttonTypeDown = new System.Windows.Forms.Button();
            this.buttonTypeUp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonGrpUp = new System.Windows.Forms.Button();
            this.buttonGrpDown = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonTypeDown
            // 
            this.buttonTypeDown.Image = global::AudioConsole.Properties.Resources.LillePilVBlack;
            this.buttonTypeDown.Location = new System.Drawing.Point(4, 32);
            this.buttonTypeDown.Name = "buttonTypeDown";
            this.buttonTypeDown.Size = new System.Drawing.Size(26, 21);
            this.buttonTypeDown.TabIndex = 0;
            this.buttonTypeDown.UseVisualStyleBackColor = true;
            this.buttonTypeDown.Click += new System.EventHandler(this.buttonTypeDown_Click);
            // 
            // buttonTypeUp
            // 
            this.buttonTypeUp.Image = global::AudioConsole.Properties.Resources.LillePilHBlack;
            this.buttonTypeUp.Location = new System.Drawing.Point(267, 33);
            this.buttonTypeUp.Name = "buttonTypeUp";
            this.buttonTypeUp.Size = new System.Drawing.Size(26, 21);
            this.buttonTypeUp.TabIndex = 1;
            this.buttonTypeUp.UseVisualStyleBackColor = true;
            this.buttonTypeUp.Click += new System.EventHandler(this.buttonTypeUp_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(32, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonGrpUp
            // 
            this.buttonGrpUp.Image = global::AudioConsole.Properties.Resources.LillePilHBlack;
            this.buttonGrpUp.Location = new System.Drawing.Point(267, 54);
            this.buttonGrpUp.Name = "buttonGrpUp";
            this.buttonGrpUp.Size = new System.Drawing.Size(26, 21);
            this.buttonGrpUp.TabIndex = 3;
            this.buttonGrpUp.UseVisualStyleBackColor = true;
            this.buttonGrpUp.Click += new System.EventHandler(this.buttonGrpUp_Click);
            // 
            // buttonGrpDown
            // 
            this.buttonGrpDown.Image = global::AudioConsole.Properties.Resources.LillePilVBlack;
            this.buttonGrpDown.Location = new System.Drawing.Point(4, 54);
            this.buttonGrpDown.Name = "buttonGrpDown";
            this.buttonGrpDown.Size = new System.Drawing.Size(26, 21);
            this.buttonGrpDown.TabIndex = 4;
            this.buttonGrpDown.UseVisualStyleBackColor = true;
            this.buttonGrpDown.Click += new System.EventHandler(this.buttonGrpDown_Click);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(32, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 19);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(5, 80);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox1.Size = new System.Drawing.Size(288, 134);
            this.listBox1.TabIndex = 6;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(432, 99);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(196, 82);
            this.listBox2.TabIndex = 7;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(5, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(288, 21);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // SpeechWordsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonTypeDown);
            this.Controls.Add(this.buttonTypeUp);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonGrpUp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGrpDown);
            this.Name = "SpeechWordsControl";
            this.Size = new System.Drawing.Size(299, 222);
            this.VisibleChanged += new System.EventHandler(this.SpeechWordsControl_VisibleChanged);
            this.Resize += new System.EventHandler(this.SpeechWordsControl_Resize);
            this.ResumeLayout(false);
        }

		#endregion

    }
}
