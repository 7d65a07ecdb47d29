/*
 * Shows a list of custom fields as a vertical stack of CustomFieldControl children on one
 * scrolling panel, and reads them back as a CustomFieldObject. Callers set Mode, pass fields in
 * with SetCustomFields, then call Initialize to build the children. Both of those steps branch on
 * the mode, so the mode must be set first. In DBSETUP mode every field is shown plus one blank
 * entry for naming a new field, while other modes show only enabled fields. GetCustomFields later
 * reads the children straight from the panel, and any child's data change is forwarded as this
 * control's OnCustomFieldDataChanged event.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public class CustomFieldsControl : UserControl
    {

        /// <summary>
        /// Raised with this control as sender whenever a child field control or a hooked text box
        /// reports a change.
        /// </summary>
        public event EventHandler OnCustomFieldDataChanged;

        /// <summary>
        /// Fields waiting to be rendered; filled by SetCustomFields and read by Initialize. It
        /// starts empty, so calling Initialize first shows nothing except, in DBSETUP, the blank
        /// new-field entry.
        /// </summary>
        CustomFieldObject _customFields = new CustomFieldObject();
        /// <summary>
        /// Starts as READONLY. It decides which fields are kept, which child variant is built and
        /// how GetCustomFields reads the children back.
        /// </summary>
        CustomFieldControlRunModes _mode = CustomFieldControlRunModes.READONLY;
        bool _allowUserToAddMoreFields = false;
        int _topPadding = 0;
        int _leftPadding = 0;
        int _comboHeight = 0;
        /// <summary>
        /// Child controls in display order, rebuilt by Initialize. In DBSETUP the blank new-field
        /// entry is placed on the panel but then dropped from this list.
        /// </summary>
        List<CustomFieldControl> _customFieldsControlArray = new List<CustomFieldControl>();

        Button btnNewCustomField;
        TextBox txtNewCustomField;
        Label lblNewCustomField;
        Point previousControl;

        #region Constructor
        public CustomFieldsControl()
        {
            InitializeComponent();
        }
        #endregion Constructor


        #region Methods
        /// <summary>
        /// Rebuilds the panel from _customFields. It clears old children, creates one child per
        /// field for the current mode, then stacks them top to bottom. Call it after
        /// SetCustomFields, because earlier children are discarded.
        /// </summary>
        public void Initialize()
        {
            _pnlCustomFields.Controls.Clear();
            _customFieldsControlArray.Clear();
            
            CustomFieldControl customFieldControl;            
            CustomFieldControl newCustomFieldControl = new CustomFieldControl();
            // Fetched up front because either branch may need it to fill the new-field combo box.
            List<string> previouslyUsedCustomFields = SessionManager.GetInstance.GetPreviouslyUsedCustomFieldNames();
            if (_customFields != null && _customFields.Items.Count > 0)
            {
                foreach (CustomField field in _customFields.Items)
                {
                    // create new control and add it to the array
                    customFieldControl = new CustomFieldControl();
                    // The child variant comes from the mode. Every child is hooked to the change
                    // event, even one that is not kept below.
                    newCustomFieldControl = customFieldControl.GetCustomFieldControl(_mode);
                    newCustomFieldControl.SetField(field);
                    newCustomFieldControl.OnCustomFieldDataChanged += new EventHandler(cfc_OnCustomFieldDataChanged);                    
                    // change necessary variables according to mode
                    if (_mode == CustomFieldControlRunModes.DBSETUP || field.Enabled)
                    {
                        // Outside DBSETUP a disabled field is skipped, so it never reaches the
                        // panel or GetCustomFields.
                        _customFieldsControlArray.Add(newCustomFieldControl);
                    }
                }
                
                // Prepare the new custom field control for usage if in setup mode
                if (_mode == CustomFieldControlRunModes.DBSETUP)
                {
                    customFieldControl = new CustomFieldControl();
                    // Blank entry whose combo box lists names used before, so an existing field
                    // can be picked instead of a new name being typed.
                    newCustomFieldControl = customFieldControl.GetCustomFieldControl(CustomFieldControlRunModes.NEW);
                    newCustomFieldControl.CustomFieldComboBox.Items.AddRange(previouslyUsedCustomFields.ToArray());
                    _customFieldsControlArray.Add(newCustomFieldControl);
                }

                // add all components to the panel
                Point newPoint = _pnlCustomFields.Location;
                newPoint.Y -= GeneralHelper.GetInstance.GetDPICorrectedVal(3); // nudge the defaultsetting (displayed label) to a better height

                // Each child goes below the previous one: Y grows by the child's height plus a
                // DPI-corrected gap of 9. A child 20 high at Y=10 puts the next one at 39 when the
                // gap corrects to 9.
                foreach (CustomFieldControl controlToAdd in _customFieldsControlArray)
                {
                    CustomFieldControl controlToAdington = controlToAdd;
                    controlToAdington.Location = newPoint;
                    _pnlCustomFields.Controls.Add(controlToAdington);
                    newPoint.Y = newPoint.Y + (controlToAdington.Size.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(9));
                }

                // remove prepared custom field combo control (so it is not in the items list in the database)
                if (_mode == CustomFieldControlRunModes.DBSETUP)
                    _customFieldsControlArray.Remove(newCustomFieldControl);
            }
            else
            {
                // if there are no custom fields to render,(should only occur in db setup mode, if no enabled fields are available)
                // activate the prepared custom field control for usage
                if (_mode == CustomFieldControlRunModes.DBSETUP)
                {
                    customFieldControl = new CustomFieldControl();
                    newCustomFieldControl = customFieldControl.GetCustomFieldControl(CustomFieldControlRunModes.NEW);
                    newCustomFieldControl.CustomFieldComboBox.Items.AddRange(previouslyUsedCustomFields.ToArray());
                    _customFieldsControlArray.Add(newCustomFieldControl);
                }

                // With no fields to show, the layout starts at the panel location without the
                // upward nudge and uses a gap of 5 instead of 9.
                Point newPoint = _pnlCustomFields.Location;

                foreach (CustomFieldControl controlToAdd in _customFieldsControlArray)
                {
                    CustomFieldControl controlToAdington = controlToAdd;
                    controlToAdington.Location = newPoint;
                    _pnlCustomFields.Controls.Add(controlToAdington);
                    newPoint.Y = newPoint.Y + (controlToAdington.Size.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                }

                // remove prepared custom field combo control (so it is not in the items list in the database)
                if (_mode == CustomFieldControlRunModes.DBSETUP)
                    _customFieldsControlArray.Remove(newCustomFieldControl);
            }


        }
        /// <summary>
        /// Relays a child's change as this control's own event.
        /// </summary>
        void cfc_OnCustomFieldDataChanged(object sender, EventArgs e)
        {
            RaiseOnCustomFieldDataChangedEvent();
        }
        /// <summary>
        /// Forwards a text change as this control's own event.
        /// </summary>
        void txt_TextChanged(object sender, EventArgs e)
        {
            RaiseOnCustomFieldDataChangedEvent();
        }
        /// <summary>
        /// Expects the button's Tag to hold an object array of the controls that belong to one
        /// field. Those controls are disabled rather than taken off the panel.
        /// </summary>
        void btn_ClickRemoveCustomField(object sender, EventArgs e)
        {
            object[] associatedControls = (sender as Button).Tag as object[];
            DeactivateCustomFieldCombo(associatedControls);
        }
        /// <summary>
        /// Disables each entry that is a Control and ignores any other object; the controls stay on
        /// the panel.
        /// </summary>
        public void DeactivateCustomFieldCombo(object[] controls)
        {
            foreach (object o in controls)
            {
                if (o is Control)
                    (o as Control).Enabled = false;
            }
        }
        /// <summary>
        /// Sends this control as sender with empty args. Nothing is raised when no handler is
        /// attached.
        /// </summary>
        public void RaiseOnCustomFieldDataChangedEvent()
        {
            if (OnCustomFieldDataChanged != null)
                OnCustomFieldDataChanged(this, new EventArgs());
        }

        #endregion Methods

        #region Database Methods
        /// <summary>
        /// Builds a fresh CustomFieldObject by walking the panel's children rather than
        /// _customFieldsControlArray, so in DBSETUP the blank new-field entry is read too. Any mode
        /// other than DBSETUP, READONLY and MEASUREMENT returns an empty object.
        /// </summary>
        public CustomFieldObject GetCustomFields()
        {
            CustomFieldObject result = new CustomFieldObject();
            result.Items.Clear();

            // Setup mode keeps only named entries, turns each name into the key and leaves the
            // value empty.
            if (_mode == CustomFieldControlRunModes.DBSETUP)
            {
                foreach (Control superControl in _pnlCustomFields.Controls)
                {
                    if (superControl is CustomFieldControl)
                    {
                        CustomFieldControl resControl = superControl as CustomFieldControl;
                        CustomField field = resControl.GetField();
                        // An entry with empty text or flagged Removed is skipped. The blank
                        // new-field entry therefore only counts once something is typed or picked.
                        if (field.Value != "" && !resControl.Removed)
                        {
                            string resValue = field.Value;
                            string resKey = "";
                            int resID = field.ID;
                            int parsedID;
                            // In setup mode a name picked from the previously used names arrives
                            // as "ID<number>:<name>". Substring(2) skips the two leading
                            // characters and the number runs up to the first ':'. For example,
                            // "ID12:Room" gives ID 12 and name "Room". Text without an integer
                            // between them is taken as a typed name.
                            if (resValue.IndexOf(":") != -1 && resValue.StartsWith("ID", StringComparison.Ordinal)
                                && int.TryParse(resValue.Substring(2, resValue.IndexOf(":") - 2), out parsedID))
                            {
                                resKey = resValue.Substring(resValue.IndexOf(":") + 1);
                                string id = resValue.Substring(2);
                                int indexOfClosingParentheses = id.IndexOf(':');
                                resID = Convert.ToInt32(id.Substring(0, indexOfClosingParentheses));
                                resValue = resKey;
                            }
                            else
                            {
                                // A typed name on an entry whose ID is still 0 gets a new ID from
                                // SessionManager, while a field that already has an ID keeps it.
                                if (resID == 0)
                                    resID = SessionManager.GetInstance.GetNextFreeCustomFieldId();
                            }

                            // Arguments run ID, key, value, enabled, so the name becomes the key
                            // and the value is left empty.
                            CustomField newField = new CustomField(resID, resValue, "", field.Enabled);
                            result.AddCustomField(newField);
                        }
                    }
                }    
            }
            else if (_mode == CustomFieldControlRunModes.READONLY)
            {
                foreach (Control superControl in _pnlCustomFields.Controls)
                {
                    if (superControl is CustomFieldControl)
                    {
                        CustomFieldControl resControl = superControl as CustomFieldControl;
                        CustomField field = resControl.GetField();

                        // Copies each child's ID, key, value and enabled flag unchanged.
                        CustomField newField = new CustomField(field.ID, field.Key, field.Value, field.Enabled);
                        result.AddCustomField(newField);
                    }
                }
            }
            else if (_mode == CustomFieldControlRunModes.MEASUREMENT)
            {
                foreach (Control superControl in _pnlCustomFields.Controls)
                {
                    if (superControl is CustomFieldControl)
                    {
                        CustomFieldControl resControl = superControl as CustomFieldControl;
                        CustomField field = resControl.GetField();

                        // Same copy as READONLY: every part of the field comes straight from the
                        // child.
                        CustomField newField = new CustomField(field.ID, field.Key, field.Value, field.Enabled);
                        result.AddCustomField(newField);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Replaces the pending field list; the panel is not touched until Initialize runs. Entries
        /// with an empty key are dropped. Outside DBSETUP a field is kept only if SetupManager's
        /// custom field list returns an enabled match for it, and the copy still takes its Enabled
        /// flag from cfo, not from that match.
        /// </summary>
        public void SetCustomFields(CustomFieldObject cfo)
        {
            _customFields.Items.Clear();
            foreach (CustomField cf in cfo.Items)
            {
                if (cf.Key != "")
                {
                    if (_mode != CustomFieldControlRunModes.DBSETUP)
                    {
                        CustomField realCustomField = SetupManager.GetInstance.CustomFields.GetCustomField(cf);
                        if (realCustomField != null && realCustomField.Enabled == true)
                        {
                            CustomField newField = new CustomField(cf.ID, cf.Key, cf.Value, cf.Enabled);
                            _customFields.AddCustomField(newField);
                        }    
                    }
                    else
                    {
                        CustomField newField = new CustomField(cf.ID, cf.Key, cf.Value, cf.Enabled);
                        _customFields.AddCustomField(newField);    
                    }
                }
            }
        }
        #endregion Database Methods

        #region Properties
        public bool AllowUserToAddMoreFields
        {
            get { return _allowUserToAddMoreFields; }
            set { _allowUserToAddMoreFields = value; }
        }
        public int TopPadding
        {
            get { return _topPadding; }
            set { _topPadding = value; }
        }
        public int LeftPadding
        {
            get { return _leftPadding; }
            set { _leftPadding = value; }
        }
        /// <summary>
        /// Setting Mode does not rebuild anything. Set it before SetCustomFields and Initialize,
        /// since both filter by it.
        /// </summary>
        public CustomFieldControlRunModes Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// Exposes the inner panel so callers can reach the child controls directly.
        /// </summary>
        public Panel Panel
        {
            get { return _pnlCustomFields; }
        }
        #endregion Properties

        #region Designer Methods
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base call then
            // disposes the panel and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnlCustomFields = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _pnlCustomFields
            // 
            this._pnlCustomFields.AutoScroll = true;
            this._pnlCustomFields.AutoSize = true;
            this._pnlCustomFields.BackColor = System.Drawing.Color.Transparent;
            this._pnlCustomFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCustomFields.Location = new System.Drawing.Point(0, 0);
            this._pnlCustomFields.Name = "_pnlCustomFields";
            this._pnlCustomFields.Size = new System.Drawing.Size(236, 104);
            this._pnlCustomFields.TabIndex = 0;
            // 
            // CustomFieldsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this._pnlCustomFields);
            this.Name = "CustomFieldsControl";
            this.Size = new System.Drawing.Size(236, 104);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Docked to fill the control with AutoScroll on, so a long list of fields can be scrolled
        /// into view.
        /// </summary>
        private System.Windows.Forms.Panel _pnlCustomFields;
        #endregion Designer Methods
    }
}
