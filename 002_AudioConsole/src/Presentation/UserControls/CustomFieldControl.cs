/*
 * A single row control that shows or edits one custom field, laid out by a run mode.
 * GetCustomFieldControl must be called first. It stores the mode and sets which child controls are
 * visible. FillCustomFieldControl, reached through SetField, switches on that stored mode to
 * decide what goes into the labels and the text box. The current field is kept in _field, which is
 * rebuilt when the checkbox changes and again in GetField, where the ID, key and enabled flag come
 * from _field and the value comes from the text box or the combo box. Edits in the text box are
 * reported to listeners through OnCustomFieldDataChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
    public partial class CustomFieldControl : UserControl
    {
        /// <summary>
        /// Raised on every text change of the text box; edits in the combo box do not raise it.
        /// </summary>
        public event EventHandler OnCustomFieldDataChanged;
        
        /// <summary>
        /// Starts as a default-constructed CustomField until SetField, the checkbox handler or
        /// GetField replaces it.
        /// </summary>
        private AudioConsole.BusinessLogic.Concepts.CustomField _field = new AudioConsole.BusinessLogic.Concepts.CustomField();
        /// <summary>
        /// Defaults to READONLY, so FillCustomFieldControl fills the read-only way if SetField runs
        /// before GetCustomFieldControl.
        /// </summary>
        private CustomFieldControlRunModes _mode = CustomFieldControlRunModes.READONLY;
        /// <summary>
        /// True while the row is toggled to its removed look by btnRemove_Click.
        /// </summary>
        private bool _removed = false;

        public CustomFieldControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Applies the layout for a mode and returns this same instance, so the call can be chained
        /// right after construction.
        /// </summary>
        public CustomFieldControl GetCustomFieldControl(CustomFieldControlRunModes mode)
        {
            _mode = mode;
            switch (mode)
            {
                case CustomFieldControlRunModes.READONLY:
                    {
                        txtCustomField.Visible = true;
                        btnNew.Visible = false;
                        btnRemove.Visible = false;
                        chkEnableDisable.Visible = false;
                        cmbCustomField.Visible = false;

                     
                        // The control width is taken from the text box width as it is before the
                        // text box is widened below by a DPI-corrected 40.
                        this.Size = new Size(txtCustomField.Width, this.Size.Height);

                        txtCustomField.Width += Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40);

                        break;

                    }
                case CustomFieldControlRunModes.MEASUREMENT:
                    {
                        txtCustomField.Visible = true;
                        btnNew.Visible = false;
                        btnRemove.Visible = false;
                        chkEnableDisable.Visible = false;
                        cmbCustomField.Visible = false;

                        this.Size = new Size(txtCustomField.Width, this.Size.Height);

                        txtCustomField.Width += Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                        break;

                    }
                // Setup mode edits through the combo box; the text box stays hidden until
                // FillCustomFieldControl swaps the two.
                case CustomFieldControlRunModes.DBSETUP:
                    {
                        btnNew.Visible = false;
                        btnRemove.Visible = true;
                        chkEnableDisable.Visible = true;
                        cmbCustomField.Visible = true;
                        txtCustomField.Visible = false;
                        break;
                    }
                case CustomFieldControlRunModes.NEW:
                    {
                        // The label is built in the form ID<n>: from the next free ID, and
                        // chkEnableDisable_CheckedChanged later parses the number back out of this
                        // text.
                        lblID.Text = "ID" + AudioConsole.BusinessLogic.SessionManager.GetInstance.GetNextFreeCustomFieldId() + ":";
                        btnNew.Visible = true;
                        btnNew.Click += new EventHandler(btnNew_Click);
                        btnRemove.Visible = true;
                        chkEnableDisable.Visible = true;
                        cmbCustomField.Visible = true;
                        txtCustomField.Visible = false;

                        //disable controls
                        lblID.Enabled = false;
                        // Everything except btnNew starts disabled, so the row cannot be edited
                        // until btnNew is clicked.
                        lblName.Enabled = false;
                        btnNew.Enabled = true;
                        btnRemove.Enabled = false;
                        chkEnableDisable.Enabled = false;
                        cmbCustomField.Enabled = false;
                        
                        break;
                    }
            }

            return this;
        }

        /// <summary>
        /// Enables every child control and hides btnNew. Checking the box, which is unchecked by
        /// default, fires chkEnableDisable_CheckedChanged, and that handler builds _field from the
        /// new ID label.
        /// </summary>
        void btnNew_Click(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = true;
            }
            btnNew.Visible = false;
            chkEnableDisable.Checked = true;
        }
        /// <summary>
        /// Fills the labels and the text from cf according to the stored mode. The name label is
        /// looked up by ID from the setup manager rather than taken from cf.Key.
        /// </summary>
        private void FillCustomFieldControl(CustomField cf)
        {
            switch (_mode)
            {
                case CustomFieldControlRunModes.READONLY:
                    {
                        //fill the control up
                        lblID.Text = "ID" + cf.ID + ":";
                        lblName.Text = AudioConsole.BusinessLogic.SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID).Key;
                        txtCustomField.Text = cf.Value;
                        break;
                    }
                case CustomFieldControlRunModes.MEASUREMENT:
                    {
                        //fill the control up
                        lblID.Text = "ID" + cf.ID + ":";
                        lblName.Text = AudioConsole.BusinessLogic.SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID).Key;
                        txtCustomField.Text = cf.Value;
                        break;
                    }
                case CustomFieldControlRunModes.DBSETUP:
                    {
                        //fill the control up
                        lblID.Text = "ID" + cf.ID + ":";
                        lblName.Text = AudioConsole.BusinessLogic.SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID).Key;
                        // In setup mode the combo box is replaced by the text box, and the text
                        // box then holds the key, not the value.
                        cmbCustomField.Visible = false;
                        txtCustomField.Visible = true;
                       
                        txtCustomField.Text = cf.Key;
                        chkEnableDisable.Checked = cf.Enabled;
                        break;
                    }
            }

        }
        /// <summary>
        /// Notifies listeners only when at least one handler is attached.
        /// </summary>
        public void RaiseOnCustomFieldDataChangedEvent()
        {
            if (OnCustomFieldDataChanged != null)
                OnCustomFieldDataChanged(this, new EventArgs());

        }

        private void txtCustomField_TextChanged(object sender, EventArgs e)
        {
            RaiseOnCustomFieldDataChangedEvent();
        }
        /// <summary>
        /// Sets the enabled state of the text box, both labels and the checkbox. btnRemove itself
        /// stays enabled so the row can be toggled back. Its image becomes the plus sign when
        /// disabled and the remove icon when enabled, both resized to a DPI-corrected 14 by 14.
        /// </summary>
        private void EnableDisableControl(bool flag)
        {
            Size imageSize = new  System.Drawing.Size( Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(14)
                                                ,Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(14)
                                                );
         
           

            txtCustomField.Enabled = flag;
            lblID.Enabled = flag;
            lblName.Enabled = flag;
            btnRemove.Image = (flag) ? Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.remove, imageSize,true) : Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.yellowPlusSign, imageSize, true);
            chkEnableDisable.Enabled = flag;
        }

        /// <summary>
        /// Toggles between the removed and restored looks; _removed records which way the next
        /// click goes.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (_removed)
            {
                EnableDisableControl(true);
                _removed = false;

            }
            else
            {
                EnableDisableControl(false);
                _removed = true;
            }
        }
        private void chkEnableDisable_CheckedChanged(object sender, EventArgs e)
        {
            // Parses the ID from a label of the form ID<n>:. For example, "ID7:" gives "7:" after
            // skipping two characters, then "7" after cutting at the colon.
            String sid = lblID.Text.Substring(2);
            int pos = sid.IndexOf(':');

            sid = sid.Substring(0, pos);

            // Rebuilds _field from the on-screen name, text and check state, so it reflects
            // whatever the labels show at that moment.
            _field = new AudioConsole.BusinessLogic.Concepts.CustomField(Convert.ToInt32(sid), lblName.Text, txtCustomField.Text, chkEnableDisable.Checked);
        }

        private void btnRemove_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void btnRemove_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void btnNew_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void btnNew_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        public AudioConsole.BusinessLogic.Concepts.CustomField GetField()
        {
            AudioConsole.BusinessLogic.Concepts.CustomField cf = this._field; //the key is this._field.Key, we are not allowing the combobox to chagne it's value
            // A blank or whitespace-only text box falls back to the combo box text; for example,
            // text "  " with combo text "Left" gives the value "Left".
            string sValue = (txtCustomField.Text.Trim().Equals("")) ? cmbCustomField.Text : txtCustomField.Text;
            // Replaces _field with a copy that carries the new value, so later calls see it.
            this._field = new AudioConsole.BusinessLogic.Concepts.CustomField(cf.ID, cf.Key, sValue, cf.Enabled);

            return this._field;
        }
        /// <summary>
        /// Call this after GetCustomFieldControl, because filling depends on the mode set there.
        /// </summary>
        public void SetField(CustomField cf)
        {
            this._field = cf;
            FillCustomFieldControl(this._field);
            
        }
        /// <summary>
        /// Setting this changes only the flag, not the enabled state or the remove image.
        /// </summary>
        public bool Removed
        {
            set
            {
                _removed = value;
            }
            get
            {
                return _removed;
            }
        }

        /// <summary>
        /// Exposes the inner controls so callers can read them or wire them up directly.
        /// </summary>
        public TextBox CustomFieldTextBox
        {
            get
            {
                return this.txtCustomField;
            }
        }
        public ComboBox CustomFieldComboBox
        {
            get
            {
                return this.cmbCustomField;
            }
        }

        /// <summary>
        /// A typed '#' or ':' is discarded by marking the key press handled.
        /// </summary>
        private void cmbCustomField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '#' || e.KeyChar == ':')
            {
                e.Handled = true;
            }
        }

        private void txtCustomField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '#' || e.KeyChar == ':')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rescales both button images to DPI-corrected versions of their own resource sizes when
        /// the control loads.
        /// </summary>
        private void CustomFieldControl_Load(object sender, EventArgs e)
        {
            btnNew.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.yellowPlusSign, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize( AudioConsole.Properties.Resources.yellowPlusSign.Size),true);
            btnRemove.Image = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.remove, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.remove.Size),true);
        }


    }
}
