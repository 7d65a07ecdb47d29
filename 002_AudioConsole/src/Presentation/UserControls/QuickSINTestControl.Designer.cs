namespace AudioConsole.Presentation.UserControls
{
    partial class QuickSINTestControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.QStestListView = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.QSlistListView = new System.Windows.Forms.ListView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonStartStopTest = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.gbQStest = new System.Windows.Forms.GroupBox();
            this.QSlistControl = new QuickSINListControl();
            this.LRB_TOP1 = new LRB_TOP();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._communicationControl1 = new CommunicationControl();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.gbQStest.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QStestListView
            // 
            this.QStestListView.BackColor = System.Drawing.Color.Black;
            this.QStestListView.ContextMenuStrip = this.contextMenuStrip1;
            this.QStestListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QStestListView.ForeColor = System.Drawing.Color.Gray;
            this.QStestListView.Location = new System.Drawing.Point(5, 24);
            this.QStestListView.MultiSelect = false;
            this.QStestListView.Name = "QStestListView";
            this.QStestListView.Size = new System.Drawing.Size(97, 75);
            this.QStestListView.TabIndex = 1;
            this.QStestListView.UseCompatibleStateImageBehavior = false;
            this.QStestListView.View = System.Windows.Forms.View.SmallIcon;
            this.QStestListView.SelectedIndexChanged += new System.EventHandler(this.QStestListView_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem1.Text = "Delete";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // QSlistListView
            // 
            this.QSlistListView.BackColor = System.Drawing.Color.Black;
            this.QSlistListView.ContextMenuStrip = this.contextMenuStrip2;
            this.QSlistListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QSlistListView.ForeColor = System.Drawing.Color.Gray;
            this.QSlistListView.Location = new System.Drawing.Point(5, 102);
            this.QSlistListView.MultiSelect = false;
            this.QSlistListView.Name = "QSlistListView";
            this.QSlistListView.Size = new System.Drawing.Size(97, 157);
            this.QSlistListView.TabIndex = 2;
            this.QSlistListView.UseCompatibleStateImageBehavior = false;
            this.QSlistListView.View = System.Windows.Forms.View.SmallIcon;
            this.QSlistListView.SelectedIndexChanged += new System.EventHandler(this.QSlistListView_SelectedIndexChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(108, 26);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // buttonStartStopTest
            // 
            this.buttonStartStopTest.Image = global::AudioConsole.Properties.Resources.play_48x48;
            this.buttonStartStopTest.Location = new System.Drawing.Point(847, 23);
            this.buttonStartStopTest.Name = "buttonStartStopTest";
            this.buttonStartStopTest.Size = new System.Drawing.Size(48, 45);
            this.buttonStartStopTest.TabIndex = 27;
            this.buttonStartStopTest.UseVisualStyleBackColor = true;
            this.buttonStartStopTest.Click += new System.EventHandler(this.buttonStartStopTest_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Image = global::AudioConsole.Properties.Resources.incorrect_black;
            this.buttonCancel.Location = new System.Drawing.Point(847, 69);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(48, 54);
            this.buttonCancel.TabIndex = 28;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // gbQStest
            // 
            this.gbQStest.Controls.Add(this.QSlistControl);
            this.gbQStest.Controls.Add(this.LRB_TOP1);
            this.gbQStest.Controls.Add(this.buttonCancel);
            this.gbQStest.Controls.Add(this.QSlistListView);
            this.gbQStest.Controls.Add(this.buttonStartStopTest);
            this.gbQStest.Controls.Add(this.QStestListView);
            this.gbQStest.Location = new System.Drawing.Point(0, 3);
            this.gbQStest.Margin = new System.Windows.Forms.Padding(0, 3, 3, 10);
            this.gbQStest.Name = "gbQStest";
            this.gbQStest.Padding = new System.Windows.Forms.Padding(0);
            this.gbQStest.Size = new System.Drawing.Size(899, 265);
            this.gbQStest.TabIndex = 30;
            this.gbQStest.TabStop = false;
            // 
            // QSlistControl
            // 
            this.QSlistControl.BackColor = System.Drawing.Color.Black;
            this.QSlistControl.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.QSlistControl.Location = new System.Drawing.Point(105, 24);
            this.QSlistControl.MaximumSize = new System.Drawing.Size(740, 235);
            this.QSlistControl.MinimumSize = new System.Drawing.Size(740, 235);
            this.QSlistControl.Name = "QSlistControl";
            this.QSlistControl.Size = new System.Drawing.Size(740, 235);
            this.QSlistControl.TabIndex = 0;
            // 
            // LRB_TOP1
            // 
            this.LRB_TOP1.EarIndex = 0;
            this.LRB_TOP1.Location = new System.Drawing.Point(-1, -1);
            this.LRB_TOP1.Margin = new System.Windows.Forms.Padding(4);
            this.LRB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.LRB_TOP1.Name = "LRB_TOP1";
            this.LRB_TOP1.PatientResponseIndicator = false;
            this.LRB_TOP1.ResponseTxtStr = "Response";
            this.LRB_TOP1.Size = new System.Drawing.Size(900, 22);
            this.LRB_TOP1.TabIndex = 29;
            this.LRB_TOP1.TextLoaction = LRB_TOP.TextAlign.Leftside;
            this.LRB_TOP1.TextString = "";
            this.LRB_TOP1.ToneIndicator = false;
            this.LRB_TOP1.ToneTxtStr = "Tone";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 902F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this._communicationControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbQStest, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(997, 278);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // _communicationControl1
            // 
            this._communicationControl1.Location = new System.Drawing.Point(905, 3);
            this._communicationControl1.Name = "_communicationControl1";
            this._communicationControl1.Size = new System.Drawing.Size(89, 265);
            this._communicationControl1.StreamingEngineOprToPatientNew = null;
            this._communicationControl1.StreamingEnginePatientToOprNew = null;
            this._communicationControl1.TabIndex = 31;
            this._communicationControl1.Visible = false;
            // 
            // QuickSINTestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "QuickSINTestControl";
            this.Size = new System.Drawing.Size(998, 279);
            this.Load += new System.EventHandler(this.QuickSINTestControl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.gbQStest.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QuickSINListControl QSlistControl;
        private System.Windows.Forms.ListView QStestListView;
        private System.Windows.Forms.ListView QSlistListView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Button buttonStartStopTest;
        private System.Windows.Forms.Button buttonCancel;
        private LRB_TOP LRB_TOP1;
        private CommunicationControl _communicationControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected internal System.Windows.Forms.GroupBox gbQStest;
    }
}
