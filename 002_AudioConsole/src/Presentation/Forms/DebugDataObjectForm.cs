/*
 * Shows a debugging view of the audiogram data held by the session manager. The constructor fills
 * the combo box with the non-null sessions. When the form is shown, the first session is selected,
 * which fires the selection handler and builds the tree. BuildTree turns each AbstractAudiogram
 * array in the session's DataObjects into a branch of audiograms; each audiogram gets a
 * measurement-condition node and a curve node listing its audio points, and every node's Tag holds
 * the object it was built from. The checkbox expands or collapses the tree, and the resize
 * handlers keep the splitter and tree fitted to the form.
 */
namespace AudioConsole.Presentation.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Text;
    using System.Drawing;

    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;

    using Quadetor.Common;

    /// <summary>
    /// Debug BLOBs
    /// </summary>
    public class DebugDataObjectForm : Form
    {
        #region fields

        /// <summary>
        /// Combobox.
        /// </summary>
        private ComboBox cmbDataObjects;
        /// <summary>
        /// Listbox with properties.
        /// </summary>
        private ListBox lbProperties;
        /// <summary>
        /// Treeview
        /// </summary>
        private TreeView tvDataObjects;
        /// <summary>
        /// checkbox collapse or expand tree
        /// </summary>
        private CheckBox cbCollapseExpand;
        /// <summary>
        /// splitter 
        /// </summary>
        private SplitContainer scSplitter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DebugDataObjectForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // fill combobox

            cmbDataObjects.Items.Clear();

            // Sessions are read from the shared session manager only here at construction, so
            // sessions added later appear only in a newly created form. The combo box shows each
            // session through its ToString.
            foreach (AudioSession session in SessionManager.GetInstance.PatientAudiograms.Values)
            {
                // Null values in the session collection are skipped, so every combo box item is a
                // real AudioSession.
                if (session != null)
                {
                    cmbDataObjects.Items.Add(session);
                }
            }
        }
        #endregion

        #region Methods event handlers
        /// <summary>
        /// Shows appropriate properties for the selected object.
        /// </summary>
        private void cmbDataObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the tree from scratch with placeholder nodes off and keeps the current
            // expand state, so switching sessions does not reset the checkbox.
            this.BuildTree(false, this.cbCollapseExpand.Checked);
        }

        /// <summary>
        /// Handles changes in selection of the corresponding checkbox.
        /// </summary>
        private void cbHideNulls_CheckedChanged(object sender, EventArgs e)
        {
            // The tree is rebuilt only when a session is selected; with no selection the tree is
            // left as it is.
            if (this.cmbDataObjects.SelectedItem is AudioSession)
            {
                this.BuildTree(false, this.cbCollapseExpand.Checked);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Build the treeview based on the chosen abstract audiogram object.
        /// </summary>
        private void BuildTree(bool hideNulls, bool expandTree)
        {
            // The tree is cleared before the type check, so a selection that is not a session
            // leaves an empty tree.
            this.tvDataObjects.Nodes.Clear();

            if (this.cmbDataObjects.SelectedItem is AudioSession)
            {
                // the chosen object is a complete audiogram collection

                var session = this.cmbDataObjects.SelectedItem as AudioSession;

                TreeNode node = null, curve = null, meascond = null;
                string info = "";

                // Only entries of DataObjects that are AbstractAudiogram arrays are shown; any
                // other kind of object in the session is skipped.
                foreach (var item in session.DataObjects)
                {
                    if (item is AbstractAudiogram[])
                    {
                        var list = item as AbstractAudiogram[];

                        // name of each collection
                        var collectionNode = new TreeNode(list.ToString().Substring(list.ToString().LastIndexOf(".") + 1));
                        // The label above is the array's type name after its last dot, e.g.
                        // 'A.B.Foo[]' gives 'Foo[]'; with no dot, LastIndexOf returns -1 and the
                        // whole name is kept. The Tag keeps the array itself so the node leads
                        // back to its data.
                        collectionNode.Tag = list;

                        // add collection to the treeview
                        this.tvDataObjects.Nodes.Add(collectionNode);

                        foreach (var audiogram in list)
                        {
                            // Audiograms that are null or not initialized are handled alike: they
                            // are left out, or shown as a 'Null object' node when hideNulls is
                            // true.
                            if (audiogram != null && audiogram.IsInitialized)
                            {
                                // add each audiogram to the treeview
                                node = new TreeNode(audiogram.ToString());
                                node.ForeColor = Color.Black;
                                node.Tag = audiogram;

                                // add audiometric curve as subnode
                                curve = new TreeNode("Curve");
                                curve.Tag = audiogram.Curve;

                                // The measurement-condition node is added before the curve node,
                                // so it is the first child of each audiogram node.
                                meascond = new TreeNode(CreateMeasCondHeader(audiogram.MeasCond));
                                meascond.Tag = audiogram.MeasCond;

                                node.Nodes.Add(meascond);
                                node.Nodes.Add(curve);

                                TreeNode apNode = new TreeNode();
                                // add audiopoints to the audiometric curve
                                foreach (AudioPoint ap in audiogram.Curve)
                                {
                                    if (ap != null)
                                    {
                                        // The label lists frequency, level, masking flag, masking
                                        // level and status in that order, e.g. 'AudioPoint
                                        // (1000,40,mask:False,maskDB:0,status:...)'.
                                        info = "AudioPoint (" + ap.Freq1 + "," + ap.dBLevel + ",mask:" + ap.MaskingEnabled + ",maskDB:" + ap.MaskingLevel + ",status:" + ap.Status + ")";
                                        apNode = new TreeNode(info);
                                        apNode.Tag = ap;

                                        curve.Nodes.Add(apNode);
                                    }
                                    else
                                    {
                                        // Null points get a placeholder only when hideNulls is
                                        // true; both callers here pass false, so such points are
                                        // just left out.
                                        if (hideNulls)
                                        {
                                            curve.Nodes.Add("Null object");
                                        }
                                    }
                                }

                                collectionNode.Nodes.Add(node);
                            }
                            else
                            {
                                if (hideNulls)
                                {
                                    collectionNode.Nodes.Add("Null object");
                                }
                            }
                        }
                    }
                }
            }

            // The caller passes the checkbox's own state, so setting it to true changes nothing
            // when it is already checked. ExpandAll is therefore called directly, because new
            // nodes start collapsed and the CheckedChanged handler runs only on a change.
            if (expandTree)
            {
                this.cbCollapseExpand.Checked = true;

                this.tvDataObjects.ExpandAll();
            }
        }



        /// <summary>
        /// Creates the measured conditions of the given audiogram as a string.
        /// </summary>
        private string CreateMeasCondHeader(MeasCond m)
        {
            // Builds 'MeasCond (ear,output,condition)', e.g. EarIndex 1 and OutputIndex 3 give
            // 'MeasCond (Right,Bone Conductor,' followed by Condition1's text and ')'. An index
            // outside the listed cases appends nothing and leaves an empty field, as in 'MeasCond
            // (,Air,...)'; a null m throws at the first switch.
            StringBuilder sb = new StringBuilder();

            sb.Append("MeasCond (");

            // ear
            switch (m.EarIndex)
            {
                case 0: sb.Append("Left");
                    break;

                case 1: sb.Append("Right");
                    break;

                case 2: sb.Append("Binaural");
                    break;
            }

            sb.Append(",");

            // output device
            switch (m.OutputIndex)
            {
                case 0: sb.Append("Air");
                    break;

                case 1: sb.Append("Free Field");
                    break;

                case 2: sb.Append("Insert Phone");
                    break;

                case 3: sb.Append("Bone Conductor");
                    break;
            }

            sb.Append(",");

            // pseudo condition
            sb.Append(m.Condition1.ToString());

            sb.Append(")");

            return sb.ToString();
        }
        #endregion

        private void DebugDataObjectForm_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the splitter as wide as the form and 100 pixels shorter, leaving room for the
            // combo box row above it; e.g. a form 523 high gives a splitter 423 high.
            this.scSplitter.Size = new System.Drawing.Size(this.Size.Width, (int)this.Size.Height-100);
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // After the divider is dragged, the tree is fitted to the left panel's new width and
            // the splitter's full height.
            this.tvDataObjects.Size = new System.Drawing.Size(this.scSplitter.Panel1.Width, this.scSplitter.Size.Height);
        }

        private void cbCollapseExpand_CheckedChanged(object sender, EventArgs e)
        {
            // Expanding or collapsing applies to every node in the tree, not only the selected
            // branch.
            if (this.cbCollapseExpand.Checked)
                this.tvDataObjects.ExpandAll();
            else
                this.tvDataObjects.CollapseAll();
        }

        private void DebugDataObjectForm_Shown(object sender, EventArgs e)
        {
            // Selecting the first session raises SelectedIndexChanged, which builds the first
            // tree; with no sessions nothing is selected and the tree stays empty.
            if (this.cmbDataObjects.Items.Count > 0)
                cmbDataObjects.SelectedIndex = 0;
        }

        private void scSplitter_SizeChanged(object sender, EventArgs e)
        {
            // Resizes the tree the same way as after a divider drag, so it follows the splitter
            // when the form resizes it.
            this.tvDataObjects.Size = new System.Drawing.Size(this.scSplitter.Panel1.Width, this.scSplitter.Size.Height);
        }

        private void DebugDataObjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Components are released only on an explicit dispose; the null check covers a
				// form whose designer created no component container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Initialize form designer components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugDataObjectForm));
            this.cmbDataObjects = new System.Windows.Forms.ComboBox();
            this.lbProperties = new System.Windows.Forms.ListBox();
            this.tvDataObjects = new System.Windows.Forms.TreeView();
            this.cbCollapseExpand = new System.Windows.Forms.CheckBox();
            this.scSplitter = new System.Windows.Forms.SplitContainer();
            this.scSplitter.Panel1.SuspendLayout();
            this.scSplitter.Panel2.SuspendLayout();
            this.scSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDataObjects
            // 
            this.cmbDataObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataObjects.FormattingEnabled = true;
            this.cmbDataObjects.Location = new System.Drawing.Point(12, 12);
            this.cmbDataObjects.Name = "cmbDataObjects";
            this.cmbDataObjects.Size = new System.Drawing.Size(219, 21);
            this.cmbDataObjects.TabIndex = 0;
            this.cmbDataObjects.SelectedIndexChanged += new System.EventHandler(this.cmbDataObjects_SelectedIndexChanged);
            // 
            // lbProperties
            // 
            this.lbProperties.FormattingEnabled = true;
            this.lbProperties.Location = new System.Drawing.Point(0, 0);
            this.lbProperties.Name = "lbProperties";
            this.lbProperties.Size = new System.Drawing.Size(332, 264);
            this.lbProperties.TabIndex = 2;
            // 
            // tvDataObjects
            // 
            this.tvDataObjects.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvDataObjects.Location = new System.Drawing.Point(0, 0);
            this.tvDataObjects.MinimumSize = new System.Drawing.Size(140, 4);
            this.tvDataObjects.Name = "tvDataObjects";
            this.tvDataObjects.Size = new System.Drawing.Size(329, 423);
            this.tvDataObjects.TabIndex = 3;
            // 
            // cbCollapseExpand
            // 
            this.cbCollapseExpand.AutoSize = true;
            this.cbCollapseExpand.Location = new System.Drawing.Point(247, 14);
            this.cbCollapseExpand.Name = "cbCollapseExpand";
            this.cbCollapseExpand.Size = new System.Drawing.Size(87, 17);
            this.cbCollapseExpand.TabIndex = 4;
            this.cbCollapseExpand.Tag = "";
            this.cbCollapseExpand.Text = "Expand Tree";
            this.cbCollapseExpand.UseVisualStyleBackColor = true;
            this.cbCollapseExpand.CheckedChanged += new System.EventHandler(this.cbCollapseExpand_CheckedChanged);
            // 
            // scSplitter
            // 
            this.scSplitter.Location = new System.Drawing.Point(12, 49);
            this.scSplitter.Name = "scSplitter";
            // 
            // scSplitter.Panel1
            // 
            this.scSplitter.Panel1.Controls.Add(this.tvDataObjects);
            this.scSplitter.Panel1MinSize = 140;
            // 
            // scSplitter.Panel2
            // 
            this.scSplitter.Panel2.Controls.Add(this.lbProperties);
            this.scSplitter.Size = new System.Drawing.Size(695, 423);
            this.scSplitter.SplitterDistance = 331;
            this.scSplitter.TabIndex = 5;
            this.scSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.scSplitter.SizeChanged += new System.EventHandler(this.scSplitter_SizeChanged);
            // 
            // DebugDataObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 484);
            this.Controls.Add(this.scSplitter);
            this.Controls.Add(this.cbCollapseExpand);
            this.Controls.Add(this.cmbDataObjects);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebugDataObjectForm";
            this.Text = "Debug BLOB";
            this.SizeChanged += new System.EventHandler(this.DebugDataObjectForm_SizeChanged);
            this.Shown += new System.EventHandler(this.DebugDataObjectForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebugDataObjectForm_FormClosing);
            this.scSplitter.Panel1.ResumeLayout(false);
            this.scSplitter.Panel2.ResumeLayout(false);
            this.scSplitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
