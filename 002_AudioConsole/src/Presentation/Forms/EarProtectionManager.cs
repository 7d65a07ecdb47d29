/*
 * Lets the user view and edit the ear protection list kept by SetupManager. On load each item is
 * copied into a DataTable with a small thumbnail. A grid is bound to that table, and each row's
 * type combo, which is not bound, is set by hand. Selecting a row loads its eleven insulation
 * values and its key value into text boxes, and typing there writes back into the selected row's
 * hidden cells. Grid edits, image picks, deletions and additions enable Save, which rebuilds
 * SetupManager's list from the table in row order, with the type read from each combo cell, and
 * persists it. Several handlers are detached around changes made from code, so those changes are
 * not taken as user edits.
 */
#region

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using Quadetor.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioConsole.Properties;

#endregion

namespace AudioConsole.Presentation.Forms
{
  public class EarProtectionManager : Form, IMultiLanguage
  {

    #region Declarations and Constructor

    /// <summary>
    /// Backing store for the grid, filled on Load from SetupManager and read back row by row on
    /// Save.
    /// </summary>
    private DataTable _earProtectionTable;
    /// <summary>
    /// The item shown in the edit boxes. The text box handlers write only while it is non-null.
    /// </summary>
    private EarProtection _currentEP;
    /// <summary>
    /// The eleven insulation text boxes in frequency order, 125 Hz to 8000 Hz, so index i matches
    /// InsulationValues[i].
    /// </summary>
    private TextBox[] _textBoxes;
    /// <summary>
    /// Display names for the type combo. Position 0 stands for EAR_PLUG and position 1 for
    /// EAR_MUFF, as Load, Save and the change handler map them. The names are read once here, so a
    /// later SetLanguage call does not change them.
    /// </summary>
    private List<string> _typeList;

    public EarProtectionManager()
    {
      InitializeComponent();
      _typeList = new List<string>();
      _typeList.Add(LanguageManager.GetInstance.GetItem(1021));
      _typeList.Add(LanguageManager.GetInstance.GetItem(1020));

      // datatable initialisation
      _earProtectionTable = new DataTable();
      // Row values are always passed with an explicit ID, from the stored item on Load or computed
      // in btnAdd_Click, so AutoIncrement does not choose these IDs.
      _earProtectionTable.Columns.Add("ID", typeof(int));
      _earProtectionTable.Columns["ID"].AutoIncrement = true;
      _earProtectionTable.Columns.Add("Name", typeof(string));
      _earProtectionTable.Columns.Add("Thumbnail", typeof(Image));
      _earProtectionTable.Columns.Add("Image", typeof(Image));
      // Typed as object so the whole insulation array sits in one cell and is cast back to
      // double[] when a row is mapped.
      _earProtectionTable.Columns.Add("InsulationValues", typeof(object));
      _earProtectionTable.Columns.Add("KeyValue", typeof(int));
      _earProtectionTable.Columns.Add("Type", typeof(EarProtectionType));

      // textBox array initialisation (for easier textchanged event implementation)
      _textBoxes = new TextBox[] {textBox125, textBox250, textBox500,
                     textBox750, textBox1K, textBox1p5K, textBox2K, textBox3K, textBox4K,
                     textBox6K, textBox8K};

      // image file dialog
      openFileDialog.Filter = "JPG files (*.jpg, *.jpeg)|*.jpg;*.jpeg|PNG files (*.png)|*.png|BMP files (*.bmp)|*.bmp|GIF files (*.gif)|*.gif";
      // The image picker opens in the folder that holds the database file named by DBManager.
      openFileDialog.InitialDirectory = Path.GetDirectoryName(DBManager.GetInstance.Datasource);
      openFileDialog.FileName = "";

    }

    #endregion

    #region Utilites

    /// <summary>
    /// Builds an EarProtection from a table row. If any cast or parse throws, for example when Type
    /// holds DBNull, it returns a default EarProtection and does not pass the error on.
    /// </summary>
    private EarProtection MapRowToEarProtection(DataRow dr)
    {
      try
      {
        EarProtection ear_prot = new EarProtection();
        int ID = int.Parse(dr["ID"].ToString());
        string EPname = dr["Name"].ToString();
        Image EPimage = dr["Image"] != DBNull.Value ? (Image)dr["Image"] : null;
        // A DBNull cell leaves InsulationValues at whatever the EarProtection constructor set,
        // because of the null check below.
        double[] insValues = dr["InsulationValues"] != DBNull.Value ? (double[])dr["InsulationValues"] : null;
        int keyValue = 0;
        // A KeyValue that does not parse stays 0, since TryParse writes 0 on failure.
        int.TryParse(dr["KeyValue"].ToString(), out keyValue);
        EarProtectionType type = (EarProtectionType)dr["Type"];

        ear_prot.ID = ID;
        ear_prot.Name = EPname;
        ear_prot.Image = EPimage;

        if (insValues != null)
          ear_prot.InsulationValues = insValues;
        ear_prot.KeyValue = keyValue;
        ear_prot.Type = type;

        return ear_prot;
      }
      catch (Exception)
      {
        return new EarProtection();
      }
    }

    #endregion

    #region IMultiLanguage implementation

    /// <summary>
    /// Sets the GUI language set according to the current language.
    /// This function must be public so that the GUI language can be set from
    /// outside the class.
    /// </summary>
    public void SetLanguage()
    {
      // Each caption comes from LanguageManager by item number. The Load handler calls this before
      // building the grid.
      btnSave.Text = LanguageManager.GetInstance.GetItem(437);
      btnClose.Text = LanguageManager.GetInstance.GetItem(62);
      btnAdd.Text = LanguageManager.GetInstance.GetItem(283);
      gbEarProtection.Text = LanguageManager.GetInstance.GetItem(995);
      gbInsulationValues.Text = LanguageManager.GetInstance.GetItem(1002);
      lblKeyValue.Text = LanguageManager.GetInstance.GetItem(1019);
      Text = LanguageManager.GetInstance.GetItem(1003);
    }

    #endregion

    #region Events

    #region Form events

    private void EarProtectionManager_Load(object sender, EventArgs e)
    {
      this.SetLanguage();

      DataGridViewTextBoxColumn idColumn;
      DataGridViewComboBoxColumn comboboxColumn;
      DataGridViewTextBoxColumn nameColumn;
      DataGridViewImageColumn imageColumn;
      DataGridViewImageColumn hiddenImageColumn;
      DataGridViewTextBoxColumn hiddenIVcolumn;
      DataGridViewTextBoxColumn hiddenKeyValueColumn;

      // Clearing first means a second Load does not duplicate rows. The grid columns added below
      // have no such guard.
      _earProtectionTable.Clear();

      // fill datatable with earprotection items
      Image thumbImage;
      foreach (EarProtection ep in SetupManager.GetInstance.EarProtectionList)
      {
        thumbImage = null;
        // Items without an image get a null thumbnail. The table stores it as DBNull, which the
        // CellFormatting handler below turns back into null.
        if (ep.Image != null)
          thumbImage = ep.Image.GetThumbnailImage(GeneralHelper.GetInstance.GetDPICorrectedVal(25),
                        GeneralHelper.GetInstance.GetDPICorrectedVal(25), null, new IntPtr());
        // The value order must match the column order set up in the constructor.
        object[] values = { ep.ID, ep.Name, thumbImage, ep.Image, ep.InsulationValues, ep.KeyValue, ep.Type };
        _earProtectionTable.Rows.Add(values);
      }

      // columns
      idColumn = new DataGridViewTextBoxColumn();
      idColumn.Name = "ID";
      idColumn.DataPropertyName = "ID";
      idColumn.Visible = false;

      // This column has no DataPropertyName, so it is not bound to the table's Type column. Its
      // cell values are set by hand below and in btnAdd_Click, and read back by position on Save.
      comboboxColumn = new DataGridViewComboBoxColumn();
      comboboxColumn.Name = "Type";
      // The type names go into Items (Mono fills no Items from a DataSource; load and Add read Items).
      comboboxColumn.Items.AddRange(_typeList.ToArray());
      comboboxColumn.Resizable = DataGridViewTriState.True;
      comboboxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

      nameColumn = new DataGridViewTextBoxColumn();
      nameColumn.Name = "Name";
      nameColumn.DataPropertyName = "Name";
      nameColumn.Resizable = DataGridViewTriState.True;
      nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      imageColumn = new DataGridViewImageColumn();
      imageColumn.Name = "Thumbnail";
      imageColumn.DataPropertyName = "Thumbnail";
      imageColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
      imageColumn.Resizable = DataGridViewTriState.True;

      hiddenImageColumn = new DataGridViewImageColumn();
      hiddenImageColumn.Name = "Image";
      hiddenImageColumn.DataPropertyName = "Image";
      hiddenImageColumn.Visible = false;

      hiddenIVcolumn = new DataGridViewTextBoxColumn();
      hiddenIVcolumn.Name = "InsulationValues";
      hiddenIVcolumn.DataPropertyName = "InsulationValues";
      hiddenIVcolumn.Visible = false;

      hiddenKeyValueColumn = new DataGridViewTextBoxColumn();
      hiddenKeyValueColumn.Name = "KeyValue";
      hiddenKeyValueColumn.DataPropertyName = "KeyValue";
      hiddenKeyValueColumn.Visible = false;

      // setting up DataGridView
      earProtectionGridView.Columns.Add(idColumn);
      earProtectionGridView.Columns.Add(comboboxColumn);
      earProtectionGridView.Columns.Add(nameColumn);
      earProtectionGridView.Columns.Add(imageColumn);
      earProtectionGridView.Columns.Add(hiddenImageColumn);
      earProtectionGridView.Columns.Add(hiddenIVcolumn);
      earProtectionGridView.Columns.Add(hiddenKeyValueColumn);

      // Turned off before DataSource is set, so the grid shows only the columns added above
      // instead of making its own for each table column.
      earProtectionGridView.AutoGenerateColumns = false;
      // A protector without an image has DBNull in the image columns; Mono's image cell throws on
      // DBNull (painting, auto-sizing), while null shows its no-image picture, as .NET does for both.
      earProtectionGridView.CellFormatting += (s, ev) => { if (ev.Value == DBNull.Value) ev.Value = null; };
      earProtectionGridView.DataSource = _earProtectionTable;

      int index;
      for (int i = 0; i < _earProtectionTable.Rows.Count; i++)
      {
        index = 0;
        // Maps the stored type to a combo position: EAR_PLUG gives 0, and every other type gives
        // 1.
        if ((EarProtectionType)_earProtectionTable.Rows[i]["Type"] == EarProtectionType.EAR_PLUG)
          index = 0;
        else
          index = 1;
        // Detached so that filling the combo from code does not run the change handler, which
        // would enable Save and rebuild _currentEP from the selected row.
        earProtectionGridView.CellValueChanged -= earProtectionGridView_CellValueChanged;
        ((DataGridViewComboBoxCell)earProtectionGridView.Rows[i].Cells["Type"]).Value =
          ((DataGridViewComboBoxColumn)earProtectionGridView.Columns["Type"]).Items[index];
        earProtectionGridView.CellValueChanged += earProtectionGridView_CellValueChanged;
      }
      // Mono does not auto-size an AllCells column when its values are set from code, as .NET does.
      earProtectionGridView.AutoResizeColumn(comboboxColumn.Index);
      // Mono's Delete key raises no UserDeletedRow; the table's RowDeleted comes on both.
      _earProtectionTable.RowDeleted += (s, ev) => btnSave.Enabled = true;
      // Selecting the first row raises SelectionChanged, which loads that row into the edit boxes.
      if (earProtectionGridView.Rows.Count > 0)
        earProtectionGridView.Rows[0].Selected = true;
    }

    private void EarProtectionManager_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Runs after every close, whether or not Save was pressed.
      SetupManager.GetInstance.LoadEarProtection();
    }

    #endregion

    #region Save, Close, Draw-in and utility buttons

    /// <summary>
    /// Rebuilds SetupManager's list from scratch. Table row i is paired with grid row i by
    /// position, so the grid's row order must stay the same as the table's.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // fire up saving process
      SetupManager.GetInstance.EarProtectionList.Clear();
      for (int i = 0; i < _earProtectionTable.Rows.Count; i++)
      {
        EarProtection ear = MapRowToEarProtection(_earProtectionTable.Rows[i]);

        // process type
        object value = ((DataGridViewComboBoxCell)earProtectionGridView.Rows[i].Cells["Type"]).Value;
        // IndexOf gives 0 only for the first type name. Any other result, including -1 for an
        // empty cell, is saved as EAR_MUFF.
        int position = ((DataGridViewComboBoxColumn)earProtectionGridView.Columns["Type"]).Items.IndexOf(value);
        EarProtectionType type;
        if (position == 0)
          type = EarProtectionType.EAR_PLUG;
        else type = EarProtectionType.EAR_MUFF;
        ear.Type = type;

        SetupManager.GetInstance.EarProtectionList.Add(ear);
      }
      SetupManager.GetInstance.SaveEarProtection();
      // Save stays disabled until the next edit, add or delete enables it again.
      btnSave.Enabled = false;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Loads the selected row into the edit boxes. The ID is read from the row of the first
    /// selected cell and matched against the table.
    /// </summary>
    private void earProtectionGridView_SelectionChanged(object sender, EventArgs e)
    {
      if (earProtectionGridView.SelectedCells.Count > 0 && earProtectionGridView.SelectedCells[0] != null)
      {
        DataGridViewCell selectedCell = earProtectionGridView.SelectedCells[0];
        int id = -1;
        if (earProtectionGridView.Rows[selectedCell.RowIndex].Cells["ID"].Value != null &&
            earProtectionGridView.Rows[selectedCell.RowIndex].Cells["ID"].Value != DBNull.Value)
          id = (int)earProtectionGridView.Rows[selectedCell.RowIndex].Cells["ID"].Value;
        if (id != -1)
        {
          bool found = false;
          foreach (DataRow dr in _earProtectionTable.Rows)
          {
            if (int.Parse(dr["ID"].ToString()) == id)
            {
              found = true;
              _currentEP = MapRowToEarProtection(dr);
              break;
            }
          }
          // _currentEP can still hold the previously selected item when no table row matched. In
          // that case it is replaced by a blank item with this ID, so the boxes never show the old
          // item's values.
          if (_currentEP != null)
          {
            if (!found)
              _currentEP = new EarProtection(id, "");
            gbInsulationValues.Enabled = true;
            lblKeyValue.Enabled = true;
            textBoxKeyValue.Enabled = true;
            lblDB2.Enabled = true;

            // Eleven is the length of _textBoxes. TextChanged is detached around each assignment
            // so loading values does not write them back or enable Save.
            for (int i = 0; i < 11; i++)
            {
              _textBoxes[i].TextChanged -= textBoxes_TextChanged;
              string text = "";
              // -32767 marks "no value" and is shown as an empty box. textBoxes_TextChanged writes
              // it back for an empty box.
              if (_currentEP.InsulationValues[i] != -32767d)
                text = _currentEP.InsulationValues[i].ToString();
              _textBoxes[i].Text = text;
              _textBoxes[i].TextChanged += textBoxes_TextChanged;
            }
            textBoxKeyValue.TextChanged -= textBoxKeyValue_TextChanged;
            string kvtext = "";
            if (_currentEP.KeyValue != -32767)
              kvtext = _currentEP.KeyValue.ToString();
            textBoxKeyValue.Text = kvtext;
            textBoxKeyValue.TextChanged += textBoxKeyValue_TextChanged;
          }
          else
          {
            // Reached only when no row matched and nothing was selected before. The boxes are
            // cleared and disabled.
            for (int i = 0; i < 11; i++)
            {
              _textBoxes[i].TextChanged -= textBoxes_TextChanged;
              _textBoxes[i].Text = string.Empty;
              _textBoxes[i].TextChanged += textBoxes_TextChanged;
            }
            gbInsulationValues.Enabled = false;
            textBoxKeyValue.TextChanged -= textBoxKeyValue_TextChanged;
            textBoxKeyValue.Text = string.Empty;
            textBoxKeyValue.TextChanged += textBoxKeyValue_TextChanged;
            lblKeyValue.Enabled = false;
            textBoxKeyValue.Enabled = false;
            lblDB2.Enabled = false;
          }
        }
        else
        {
          // The row has no usable ID, so editing is turned off by clearing _currentEP. The text
          // box handlers then skip the write-back.
          _currentEP = null;
          for (int i = 0; i < 11; i++)
          {
            _textBoxes[i].TextChanged -= textBoxes_TextChanged;
            _textBoxes[i].Text = string.Empty;
            _textBoxes[i].TextChanged += textBoxes_TextChanged;
          }
          textBoxKeyValue.TextChanged -= textBoxKeyValue_TextChanged;
          textBoxKeyValue.Text = string.Empty;
          textBoxKeyValue.TextChanged += textBoxKeyValue_TextChanged;
        }
      }
    }

    private void earProtectionGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
    {
      btnSave.Enabled = true;
    }

    /// <summary>
    /// Runs after grid edits, and is also called directly after an image pick. It reads ID, name
    /// and image from the selected row, not from e.RowIndex, and relies on FullRowSelect with
    /// MultiSelect off to give at most one selected row.
    /// </summary>
    private void earProtectionGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      int id = -1;
      int.TryParse(earProtectionGridView.SelectedRows[0].Cells["ID"].Value.ToString(), out id);
      string epName = earProtectionGridView.SelectedRows[0].Cells["Name"].Value.ToString();
      Image epImage = null;
      if (earProtectionGridView.SelectedRows[0].Cells["Image"].Value != DBNull.Value)
        epImage = (Image)earProtectionGridView.SelectedRows[0].Cells["Image"].Value;

      if (id != -1)
      {
        foreach (DataRow dr in _earProtectionTable.Rows)
        {
          if (int.Parse(dr["ID"].ToString()) == id)
          {
            // Remaps from the table, so _currentEP also picks up insulation and key values already
            // written into the row's hidden cells.
            _currentEP = MapRowToEarProtection(dr);
            break;
          }
        }
        // process type
        object value = ((DataGridViewComboBoxCell)earProtectionGridView.SelectedRows[0].Cells["Type"]).Value;
        int position = ((DataGridViewComboBoxColumn)earProtectionGridView.Columns["Type"]).Items.IndexOf(value);
        EarProtectionType type;
        if (position == 0)
          type = EarProtectionType.EAR_PLUG;
        else type = EarProtectionType.EAR_MUFF;

        _currentEP.Name = epName;
        _currentEP.Image = epImage;
        _currentEP.Type = type;
        if (epImage != null)
        {
          earProtectionGridView.CellValueChanged -= earProtectionGridView_CellValueChanged;
          // Regenerates the 25-pixel, DPI-corrected thumbnail from the full image. The handler is
          // detached because setting the Thumbnail cell raises CellValueChanged again.
          earProtectionGridView.Rows[e.RowIndex].Cells["Thumbnail"].Value = epImage.GetThumbnailImage(GeneralHelper.GetInstance.GetDPICorrectedVal(25),
                        GeneralHelper.GetInstance.GetDPICorrectedVal(25), null, new IntPtr());
          earProtectionGridView.CellValueChanged += earProtectionGridView_CellValueChanged;
        }
      }
      // Enabled even when no ID matched, so any cell change marks the form as having unsaved
      // edits.
      btnSave.Enabled = true;
    }

    private void earProtectionGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // Column 3 is the Thumbnail column, given the order in which Load adds the columns: ID,
      // Type, Name, Thumbnail.
      if (e.ColumnIndex == 3)
      {
        // Cancelling empties FileName, so no file is opened and the row's current image stays.
        if (openFileDialog.ShowDialog() != DialogResult.OK)
          openFileDialog.FileName = string.Empty;
        Image img = null;
        try
        {
          if (openFileDialog.FileName != string.Empty)
            img = Image.FromFile(openFileDialog.FileName);
        }
        catch (Exception)
        {
        }
        if (img != null)
        {
          // The picked image goes into the hidden full-size Image cell. The change handler then
          // rebuilds the visible thumbnail from it.
          earProtectionGridView.Rows[e.RowIndex].Cells["Image"].Value = img;
        }
        earProtectionGridView_CellValueChanged(sender, e);
      }
    }

    #endregion

    #region Textbox events

    private void textBoxes_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Lets through digits, backspace (char 8), '.' and ','. Every other typed character is
      // dropped.
      if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '.')
        e.Handled = true;
    }

    /// <summary>
    /// Rebuilds all eleven values from all eleven boxes, not just the sender, and stores the array
    /// in the selected row's hidden InsulationValues cell.
    /// </summary>
    private void textBoxes_TextChanged(object sender, EventArgs e)
    {
      TextBox _tb = sender as TextBox;
      // Assigning Text raises TextChanged again. That nested call sees at most five characters and
      // does the write-back, and the outer call then repeats it.
      if (_tb.Text.Length > 5)
        _tb.Text = _tb.Text.Substring(0, 5);
      if (_currentEP != null)
      {
        for (int i = 0; i < 11; i++)
        {
          // An empty box stores -32767. A text that does not parse, such as "1.2.3", stores 0,
          // because TryParse writes 0 on failure. Parsing follows the current culture, so whether
          // "." or "," is the decimal mark depends on it.
          double val = -32767d;
          if (_textBoxes[i].Text != string.Empty)
            double.TryParse(_textBoxes[i].Text, out val);
          _currentEP.InsulationValues[i] = val;
        }
        // Setting a hidden cell raises the grid's CellValueChanged, which remaps _currentEP from
        // the table.
        earProtectionGridView.SelectedRows[0].Cells["InsulationValues"].Value = _currentEP.InsulationValues;
      }
      _tb.ScrollToCaret();
      btnSave.Enabled = true;
    }

    private void textBoxKeyValue_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Like the insulation boxes but without ','. A '.' can be typed, but int.TryParse rejects
      // it, so "12.5" is stored as 0.
      if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
        e.Handled = true;
    }

    private void textBoxKeyValue_TextChanged(object sender, EventArgs e)
    {
      TextBox _tb = sender as TextBox;
      if (_tb.Text.Length > 5)
        _tb.Text = _tb.Text.Substring(0, 5);
      if (_currentEP != null)
      {
        // An empty box stores -32767, the same "no value" marker that SelectionChanged shows as
        // empty.
        int val = -32767;
        if (_tb.Text != string.Empty)
          int.TryParse(_tb.Text, out val);
        _currentEP.KeyValue = val;
        earProtectionGridView.SelectedRows[0].Cells["KeyValue"].Value = _currentEP.KeyValue;
      }
      _tb.ScrollToCaret();
      btnSave.Enabled = true;
    }

    #endregion


    #region Buttons draw in and utils

    #region Button Add new

    private void btnAdd_Click(object sender, EventArgs e)
    {
      // new EP id generation
      int new_id = 0;
      // The new ID is one more than the largest ID among rows not marked Deleted. For IDs 0, 3 and
      // 4 it is 5. With no rows it stays 0.
      foreach (DataRow dr in _earProtectionTable.Rows)
      {
        if (dr.RowState != DataRowState.Deleted)
          new_id = Math.Max(new_id, int.Parse(dr["ID"].ToString()) + 1);
      }

      EarProtection ear = new EarProtection(new_id, "");
      // New items start with the newEP resource image, so their thumbnail is always non-null.
      ear.Image = Resources.newEP;
      Image thumbImage = ear.Image.GetThumbnailImage(GeneralHelper.GetInstance.GetDPICorrectedVal(25),
                      GeneralHelper.GetInstance.GetDPICorrectedVal(25), null, new IntPtr());
      object[] values = { ear.ID, ear.Name, thumbImage, ear.Image, ear.InsulationValues, ear.KeyValue, ear.Type };
      _earProtectionTable.Rows.Add(values);

      // The bound grid appends the row last, so its Type cell is set to position 0 (EAR_PLUG) with
      // the change handler detached, and Save is not enabled yet.
      earProtectionGridView.CellValueChanged -= earProtectionGridView_CellValueChanged;
      ((DataGridViewComboBoxCell)earProtectionGridView.Rows[earProtectionGridView.Rows.Count - 1].Cells["Type"]).Value =
          ((DataGridViewComboBoxColumn)earProtectionGridView.Columns["Type"]).Items[0];
      earProtectionGridView.CellValueChanged += earProtectionGridView_CellValueChanged;
      // Selecting the new row raises SelectionChanged, which loads its values into the edit boxes.
      // Mono's Selected keeps the other row selected with MultiSelect off; .NET clears it.
      earProtectionGridView.ClearSelection();
      earProtectionGridView.Rows[earProtectionGridView.Rows.Count - 1].Selected = true;
    }

    #endregion

    #endregion

    #endregion

    #region Designer part

    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.GroupBox gbEarProtection;
    private DataGridView earProtectionGridView;
    private System.Windows.Forms.GroupBox gbInsulationValues;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lbl125;
    private System.Windows.Forms.Label lbl250;
    private System.Windows.Forms.Label lbl500;
    private System.Windows.Forms.Label lbl750;
    private System.Windows.Forms.Label lbl1K;
    private System.Windows.Forms.Label lbl1p5K;
    private System.Windows.Forms.Label lbl2K;
    private System.Windows.Forms.Label lbl3K;
    private System.Windows.Forms.Label lbl4K;
    private System.Windows.Forms.Label lbl6K;
    private System.Windows.Forms.Label lbl8K;
    private System.Windows.Forms.Label lblHz;
    private System.Windows.Forms.TextBox textBox125;
    private System.Windows.Forms.TextBox textBox250;
    private System.Windows.Forms.TextBox textBox500;
    private System.Windows.Forms.TextBox textBox750;
    private System.Windows.Forms.TextBox textBox1K;
    private System.Windows.Forms.TextBox textBox1p5K;
    private System.Windows.Forms.TextBox textBox2K;
    private System.Windows.Forms.TextBox textBox3K;
    private System.Windows.Forms.TextBox textBox4K;
    private System.Windows.Forms.TextBox textBox6K;
    private System.Windows.Forms.TextBox textBox8K;
    private System.Windows.Forms.Label lblDB;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.Button btnClose;
    private ToolTip newRowToolTip;
    private TextBox textBoxKeyValue;
    private System.Windows.Forms.Label lblDB2;
    private System.Windows.Forms.Label lblKeyValue;
    private Button btnAdd;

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
      // Disposing components also disposes newRowToolTip, which InitializeComponent created with
      // that container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EarProtectionManager));
      this.btnSave = new System.Windows.Forms.Button();
      this.gbEarProtection = new System.Windows.Forms.GroupBox();
      this.earProtectionGridView = new System.Windows.Forms.DataGridView();
      this.gbInsulationValues = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.lbl125 = new System.Windows.Forms.Label();
      this.lbl250 = new System.Windows.Forms.Label();
      this.lbl500 = new System.Windows.Forms.Label();
      this.lbl750 = new System.Windows.Forms.Label();
      this.lbl1K = new System.Windows.Forms.Label();
      this.lbl1p5K = new System.Windows.Forms.Label();
      this.lbl2K = new System.Windows.Forms.Label();
      this.lbl3K = new System.Windows.Forms.Label();
      this.lbl4K = new System.Windows.Forms.Label();
      this.lbl6K = new System.Windows.Forms.Label();
      this.lbl8K = new System.Windows.Forms.Label();
      this.lblHz = new System.Windows.Forms.Label();
      this.textBox125 = new System.Windows.Forms.TextBox();
      this.textBox250 = new System.Windows.Forms.TextBox();
      this.textBox500 = new System.Windows.Forms.TextBox();
      this.textBox750 = new System.Windows.Forms.TextBox();
      this.textBox1K = new System.Windows.Forms.TextBox();
      this.textBox1p5K = new System.Windows.Forms.TextBox();
      this.textBox2K = new System.Windows.Forms.TextBox();
      this.textBox3K = new System.Windows.Forms.TextBox();
      this.textBox4K = new System.Windows.Forms.TextBox();
      this.textBox6K = new System.Windows.Forms.TextBox();
      this.textBox8K = new System.Windows.Forms.TextBox();
      this.lblDB = new System.Windows.Forms.Label();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.btnClose = new System.Windows.Forms.Button();
      this.newRowToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.textBoxKeyValue = new System.Windows.Forms.TextBox();
      this.lblDB2 = new System.Windows.Forms.Label();
      this.lblKeyValue = new System.Windows.Forms.Label();
      this.btnAdd = new System.Windows.Forms.Button();
      this.gbEarProtection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.earProtectionGridView)).BeginInit();
      this.gbInsulationValues.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSave.Enabled = false;
      this.btnSave.Location = new System.Drawing.Point(392, 538);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(130, 23);
      this.btnSave.TabIndex = 1;
      this.btnSave.Text = "Save changes";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // gbEarProtection
      // 
      this.gbEarProtection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbEarProtection.Controls.Add(this.earProtectionGridView);
      this.gbEarProtection.Location = new System.Drawing.Point(13, 13);
      this.gbEarProtection.Name = "gbEarProtection";
      this.gbEarProtection.Size = new System.Drawing.Size(509, 371);
      this.gbEarProtection.TabIndex = 2;
      this.gbEarProtection.TabStop = false;
      this.gbEarProtection.Text = "Ear protection";
      // 
      // earProtectionGridView
      // 
      this.earProtectionGridView.AllowUserToAddRows = false;
      this.earProtectionGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.earProtectionGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
      this.earProtectionGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this.earProtectionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.earProtectionGridView.ColumnHeadersVisible = false;
      this.earProtectionGridView.EnableHeadersVisualStyles = false;
      this.earProtectionGridView.Location = new System.Drawing.Point(6, 19);
      this.earProtectionGridView.MultiSelect = false;
      this.earProtectionGridView.Name = "earProtectionGridView";
      this.earProtectionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.earProtectionGridView.Size = new System.Drawing.Size(497, 346);
      this.earProtectionGridView.TabIndex = 1;
      this.earProtectionGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.earProtectionGridView_CellDoubleClick);
      this.earProtectionGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.earProtectionGridView_CellValueChanged);
      this.earProtectionGridView.SelectionChanged += new System.EventHandler(this.earProtectionGridView_SelectionChanged);
      this.earProtectionGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.earProtectionGridView_UserDeletedRow);
      // 
      // gbInsulationValues
      // 
      this.gbInsulationValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbInsulationValues.Controls.Add(this.tableLayoutPanel1);
      this.gbInsulationValues.Enabled = false;
      this.gbInsulationValues.Location = new System.Drawing.Point(13, 390);
      this.gbInsulationValues.Name = "gbInsulationValues";
      this.gbInsulationValues.Size = new System.Drawing.Size(509, 104);
      this.gbInsulationValues.TabIndex = 3;
      this.gbInsulationValues.TabStop = false;
      this.gbInsulationValues.Text = "Insulation values";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.ColumnCount = 12;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
      this.tableLayoutPanel1.Controls.Add(this.lbl125, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl250, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl500, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl750, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl1K, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl1p5K, 5, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl2K, 6, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl3K, 7, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl4K, 8, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl6K, 9, 0);
      this.tableLayoutPanel1.Controls.Add(this.lbl8K, 10, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblHz, 11, 0);
      this.tableLayoutPanel1.Controls.Add(this.textBox125, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox250, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox500, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox750, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox1K, 4, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox1p5K, 5, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox2K, 6, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox3K, 7, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox4K, 8, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox6K, 9, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox8K, 10, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblDB, 11, 1);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 20);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(496, 71);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // lbl125
      // 
      this.lbl125.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl125.AutoSize = true;
      this.lbl125.Location = new System.Drawing.Point(8, 22);
      this.lbl125.Name = "lbl125";
      this.lbl125.Size = new System.Drawing.Size(25, 13);
      this.lbl125.TabIndex = 0;
      this.lbl125.Text = "125";
      // 
      // lbl250
      // 
      this.lbl250.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl250.AutoSize = true;
      this.lbl250.Location = new System.Drawing.Point(49, 22);
      this.lbl250.Name = "lbl250";
      this.lbl250.Size = new System.Drawing.Size(25, 13);
      this.lbl250.TabIndex = 1;
      this.lbl250.Text = "250";
      // 
      // lbl500
      // 
      this.lbl500.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl500.AutoSize = true;
      this.lbl500.Location = new System.Drawing.Point(90, 22);
      this.lbl500.Name = "lbl500";
      this.lbl500.Size = new System.Drawing.Size(25, 13);
      this.lbl500.TabIndex = 2;
      this.lbl500.Text = "500";
      // 
      // lbl750
      // 
      this.lbl750.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl750.AutoSize = true;
      this.lbl750.Location = new System.Drawing.Point(131, 22);
      this.lbl750.Name = "lbl750";
      this.lbl750.Size = new System.Drawing.Size(25, 13);
      this.lbl750.TabIndex = 3;
      this.lbl750.Text = "750";
      // 
      // lbl1K
      // 
      this.lbl1K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl1K.AutoSize = true;
      this.lbl1K.Location = new System.Drawing.Point(169, 22);
      this.lbl1K.Name = "lbl1K";
      this.lbl1K.Size = new System.Drawing.Size(31, 13);
      this.lbl1K.TabIndex = 4;
      this.lbl1K.Text = "1000";
      // 
      // lbl1p5K
      // 
      this.lbl1p5K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl1p5K.AutoSize = true;
      this.lbl1p5K.Location = new System.Drawing.Point(210, 22);
      this.lbl1p5K.Name = "lbl1p5K";
      this.lbl1p5K.Size = new System.Drawing.Size(31, 13);
      this.lbl1p5K.TabIndex = 5;
      this.lbl1p5K.Text = "1500";
      // 
      // lbl2K
      // 
      this.lbl2K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl2K.AutoSize = true;
      this.lbl2K.Location = new System.Drawing.Point(251, 22);
      this.lbl2K.Name = "lbl2K";
      this.lbl2K.Size = new System.Drawing.Size(31, 13);
      this.lbl2K.TabIndex = 6;
      this.lbl2K.Text = "2000";
      // 
      // lbl3K
      // 
      this.lbl3K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl3K.AutoSize = true;
      this.lbl3K.Location = new System.Drawing.Point(292, 22);
      this.lbl3K.Name = "lbl3K";
      this.lbl3K.Size = new System.Drawing.Size(31, 13);
      this.lbl3K.TabIndex = 7;
      this.lbl3K.Text = "3000";
      // 
      // lbl4K
      // 
      this.lbl4K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl4K.AutoSize = true;
      this.lbl4K.Location = new System.Drawing.Point(333, 22);
      this.lbl4K.Name = "lbl4K";
      this.lbl4K.Size = new System.Drawing.Size(31, 13);
      this.lbl4K.TabIndex = 8;
      this.lbl4K.Text = "4000";
      // 
      // lbl6K
      // 
      this.lbl6K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl6K.AutoSize = true;
      this.lbl6K.Location = new System.Drawing.Point(374, 22);
      this.lbl6K.Name = "lbl6K";
      this.lbl6K.Size = new System.Drawing.Size(31, 13);
      this.lbl6K.TabIndex = 9;
      this.lbl6K.Text = "6000";
      // 
      // lbl8K
      // 
      this.lbl8K.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lbl8K.AutoSize = true;
      this.lbl8K.Location = new System.Drawing.Point(415, 22);
      this.lbl8K.Name = "lbl8K";
      this.lbl8K.Size = new System.Drawing.Size(31, 13);
      this.lbl8K.TabIndex = 10;
      this.lbl8K.Text = "8000";
      // 
      // lblHz
      // 
      this.lblHz.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lblHz.AutoSize = true;
      this.lblHz.Location = new System.Drawing.Point(463, 22);
      this.lblHz.Name = "lblHz";
      this.lblHz.Size = new System.Drawing.Size(20, 13);
      this.lblHz.TabIndex = 11;
      this.lblHz.Text = "Hz";
      // 
      // textBox125
      // 
      this.textBox125.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox125.Location = new System.Drawing.Point(3, 43);
      this.textBox125.Name = "textBox125";
      this.textBox125.Size = new System.Drawing.Size(35, 20);
      this.textBox125.TabIndex = 12;
      this.textBox125.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox125.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox125.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox250
      // 
      this.textBox250.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox250.Location = new System.Drawing.Point(44, 43);
      this.textBox250.Name = "textBox250";
      this.textBox250.Size = new System.Drawing.Size(35, 20);
      this.textBox250.TabIndex = 13;
      this.textBox250.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox250.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox250.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox500
      // 
      this.textBox500.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox500.Location = new System.Drawing.Point(85, 43);
      this.textBox500.Name = "textBox500";
      this.textBox500.Size = new System.Drawing.Size(35, 20);
      this.textBox500.TabIndex = 14;
      this.textBox500.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox500.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox500.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox750
      // 
      this.textBox750.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox750.Location = new System.Drawing.Point(126, 43);
      this.textBox750.Name = "textBox750";
      this.textBox750.Size = new System.Drawing.Size(35, 20);
      this.textBox750.TabIndex = 15;
      this.textBox750.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox750.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox750.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox1K
      // 
      this.textBox1K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox1K.Location = new System.Drawing.Point(167, 43);
      this.textBox1K.Name = "textBox1K";
      this.textBox1K.Size = new System.Drawing.Size(35, 20);
      this.textBox1K.TabIndex = 16;
      this.textBox1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox1K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox1K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox1p5K
      // 
      this.textBox1p5K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox1p5K.Location = new System.Drawing.Point(208, 43);
      this.textBox1p5K.Name = "textBox1p5K";
      this.textBox1p5K.Size = new System.Drawing.Size(35, 20);
      this.textBox1p5K.TabIndex = 17;
      this.textBox1p5K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox1p5K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox1p5K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox2K
      // 
      this.textBox2K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox2K.Location = new System.Drawing.Point(249, 43);
      this.textBox2K.Name = "textBox2K";
      this.textBox2K.Size = new System.Drawing.Size(35, 20);
      this.textBox2K.TabIndex = 18;
      this.textBox2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox2K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox2K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox3K
      // 
      this.textBox3K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox3K.Location = new System.Drawing.Point(290, 43);
      this.textBox3K.Name = "textBox3K";
      this.textBox3K.Size = new System.Drawing.Size(35, 20);
      this.textBox3K.TabIndex = 19;
      this.textBox3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox3K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox3K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox4K
      // 
      this.textBox4K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox4K.Location = new System.Drawing.Point(331, 43);
      this.textBox4K.Name = "textBox4K";
      this.textBox4K.Size = new System.Drawing.Size(35, 20);
      this.textBox4K.TabIndex = 20;
      this.textBox4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox4K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox4K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox6K
      // 
      this.textBox6K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox6K.Location = new System.Drawing.Point(372, 43);
      this.textBox6K.Name = "textBox6K";
      this.textBox6K.Size = new System.Drawing.Size(35, 20);
      this.textBox6K.TabIndex = 21;
      this.textBox6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox6K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox6K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // textBox8K
      // 
      this.textBox8K.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox8K.Location = new System.Drawing.Point(413, 43);
      this.textBox8K.Name = "textBox8K";
      this.textBox8K.Size = new System.Drawing.Size(35, 20);
      this.textBox8K.TabIndex = 22;
      this.textBox8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox8K.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
      this.textBox8K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxes_KeyPress);
      // 
      // lblDB
      // 
      this.lblDB.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblDB.AutoSize = true;
      this.lblDB.Location = new System.Drawing.Point(463, 46);
      this.lblDB.Name = "lblDB";
      this.lblDB.Size = new System.Drawing.Size(20, 13);
      this.lblDB.TabIndex = 23;
      this.lblDB.Text = "dB";
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "openFileDialog1";
      // 
      // btnClose
      // 
      this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnClose.Location = new System.Drawing.Point(256, 538);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(130, 23);
      this.btnClose.TabIndex = 4;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // textBoxKeyValue
      // 
      this.textBoxKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Bottom)));
      this.textBoxKeyValue.Enabled = false;
      this.textBoxKeyValue.Location = new System.Drawing.Point(433, 505);
      this.textBoxKeyValue.Name = "textBoxKeyValue";
      this.textBoxKeyValue.Size = new System.Drawing.Size(35, 20);
      this.textBoxKeyValue.TabIndex = 5;
      this.textBoxKeyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxKeyValue.TextChanged += new System.EventHandler(this.textBoxKeyValue_TextChanged);
      this.textBoxKeyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyValue_KeyPress);
      // 
      // lblDB2
      // 
      this.lblDB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDB2.AutoSize = true;
      this.lblDB2.Location = new System.Drawing.Point(483, 508);
      this.lblDB2.Name = "lblDB2";
      this.lblDB2.Size = new System.Drawing.Size(20, 13);
      this.lblDB2.TabIndex = 24;
      this.lblDB2.Text = "dB";
      // 
      // lblKeyValue
      // 
      this.lblKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblKeyValue.Location = new System.Drawing.Point(256, 508);
      this.lblKeyValue.Name = "lblKeyValue";
      this.lblKeyValue.Size = new System.Drawing.Size(171, 13);
      this.lblKeyValue.TabIndex = 25;
      this.lblKeyValue.Text = "Key value:";
      this.lblKeyValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.Location = new System.Drawing.Point(13, 538);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(130, 23);
      this.btnAdd.TabIndex = 26;
      this.btnAdd.Text = "Add new";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // EarProtectionManager
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(534, 568);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.lblKeyValue);
      this.Controls.Add(this.gbInsulationValues);
      this.Controls.Add(this.lblDB2);
      this.Controls.Add(this.textBoxKeyValue);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.gbEarProtection);
      this.Controls.Add(this.btnSave);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "EarProtectionManager";
      this.ShowInTaskbar = false;
      this.Text = "AudioConsole ear protection manager";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EarProtectionManager_FormClosed);
      this.Load += new System.EventHandler(this.EarProtectionManager_Load);
      this.gbEarProtection.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.earProtectionGridView)).EndInit();
      this.gbInsulationValues.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    #endregion
  }
}
