using System;
using System.Drawing;
using System.Windows.Forms;

namespace CheckComboBoxTest
{
    /// <summary>
    /// An item of a <see cref="CheckedComboBox"/>: the text shown and a value the caller chooses.
    /// </summary>
    public class CCBoxItem
    {
        public CCBoxItem()
        {
        }

        public CCBoxItem(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public int Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A combo box whose drop-down is a list of check boxes. The box itself shows the checked
    /// items, joined by <see cref="ValueSeparator"/>.
    /// </summary>
    public class CheckedComboBox : ComboBox, IMessageFilter
    {
        private readonly CheckedListBox _list;
        private readonly Form _popup;
        private string _valueSeparator = ", ";

        public event ItemCheckEventHandler ItemCheck;

        public CheckedComboBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;

            _list = new CheckedListBox();
            _list.BorderStyle = BorderStyle.None;
            _list.IntegralHeight = false;
            _list.ItemCheck += List_ItemCheck;
            _list.Dock = DockStyle.Fill;

            // A borderless window holds the list (a ToolStripControlHost in a ToolStripDropDown shows
            // its list blank under Mono); it closes when it loses the focus or on a press outside it
            // (under Mono neither focus event comes: PreFilterMessage).
            _popup = new Form();
            _popup.FormBorderStyle = FormBorderStyle.None;
            _popup.ShowInTaskbar = false;
            _popup.StartPosition = FormStartPosition.Manual;
            _popup.Controls.Add(_list);
            _popup.Deactivate += Popup_Closed;
            _list.LostFocus += Popup_Closed;

            base.Items.Add("");
            SelectedIndex = 0;
        }

        /// <summary>The items of the drop-down list (Add(item, isChecked) sets the check too).</summary>
        public new CheckedListBox.ObjectCollection Items
        {
            get { return _list.Items; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get { return _list.CheckedItems; }
        }

        public CheckedListBox.CheckedIndexCollection CheckedIndices
        {
            get { return _list.CheckedIndices; }
        }

        public bool CheckOnClick
        {
            get { return _list.CheckOnClick; }
            set { _list.CheckOnClick = value; }
        }

        public string ValueSeparator
        {
            get { return _valueSeparator; }
            set { _valueSeparator = value; UpdateSummary(); }
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            _list.SetItemChecked(index, isChecked);
            UpdateSummary();
        }

        public bool GetItemChecked(int index)
        {
            return _list.GetItemChecked(index);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            _list.SetItemCheckState(index, state);
            UpdateSummary();
        }

        public CheckState GetItemCheckState(int index)
        {
            return _list.GetItemCheckState(index);
        }

        /// <summary>The checked items' texts, joined by <see cref="ValueSeparator"/>.</summary>
        public string CheckedText
        {
            get
            {
                string[] names = new string[_list.CheckedItems.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = _list.GetItemText(_list.CheckedItems[i]);
                return string.Join(_valueSeparator, names);
            }
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ItemCheck?.Invoke(this, e);
            // CheckedItems reflects the new state only after this event, so refresh afterwards.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(UpdateSummary));
            else
                UpdateSummary();
        }

        private void UpdateSummary()
        {
            string text = CheckedText;
            if (base.Items.Count == 0)
                base.Items.Add(text);
            else if (!Equals(base.Items[0], text))
                base.Items[0] = text;
            if (SelectedIndex != 0)
                SelectedIndex = 0;
            Invalidate();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // A second click on the box closes the open list.
            if (_popup.Visible) Popup_Closed(this, e); else ShowList();
        }

        /// <summary>Opens the check list below (or, if placed there, above) the box.</summary>
        public void ShowList()
        {
            _list.Font = Font;
            int rowHeight = _list.ItemHeight > 0 ? _list.ItemHeight : Font.Height;
            int rows = Math.Max(1, Math.Min(Items.Count, MaxDropDownItems));
            Size size = new Size(Math.Max(Width, DropDownWidth), rows * rowHeight + 4);
            _popup.Location = PointToScreen(new Point(0, Height));
            _popup.ClientSize = size;
            _popup.Show(FindForm());
            _list.Focus();
            Application.AddMessageFilter(this);
        }

        /// <summary>A mouse press outside the open list and outside the box closes the list.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0xA1) && !_popup.Bounds.Contains(Cursor.Position)
                && !RectangleToScreen(ClientRectangle).Contains(Cursor.Position))
                Popup_Closed(this, EventArgs.Empty);
            return false;
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            if (!_popup.Visible) return;
            _popup.Hide();
            UpdateSummary();
            OnDropDownClosed(EventArgs.Empty);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Math.Max(ItemHeight, Font.Height);
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, CheckedText, Font, e.Bounds, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _popup.Dispose();
            base.Dispose(disposing);
        }
    }
}
