/*
 * Shows a list of shortcut actions, each with a drop-down for picking the keyboard key assigned to
 * it, and reads and writes those assignments in one of several key tables held by the user
 * settings, chosen by KeyGroup. The constructor builds a fixed catalog of assignable keys that
 * pairs stored key names with display names. Callers clear and fill the row list with
 * DeleteAllKeys and AddNewKey, set KeyGroup, then call UpdateControl to build one combo box and
 * label per row. Opening a drop-down refills it with keys not yet used in the table, and choosing
 * an entry writes the stored key name back and calls the matching settings update.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class KeypressControl : UserControl
    {
        /// <summary>
        /// One row: Text is the label shown beside the combo box, and ShortcutName is the key into
        /// the settings table, carried on the combo box through its Tag.
        /// </summary>
        private struct ShortcutObj
        {
            public String Text;
            public String ShortcutName;
        }

        /// <summary>
        /// KeyName is the form stored in the settings tables, such as "Left" or "NumPad1";
        /// FullKeyName is what the combo box displays and is matched against its text when saving.
        /// </summary>
        public struct ControlKeyObj
        {
            public String KeyName;
            public bool Keyenable;
            public String FullKeyName;
        }

        /// <summary>
        /// Catalog of ControlKeyObj entries filled once by MakeControlArrayList; its order is the
        /// order keys appear in every drop-down.
        /// </summary>
        private ArrayList AllKeysList;

        /// <summary>
        /// Parallel per-row arrays: cb[i] and tb[i] belong to ShortcutList[i], and both are
        /// replaced on each UpdateControl call.
        /// </summary>
        private ComboBox[] cb; // Edit fields (data entry)              
        private Label[] tb;

        /// <summary>
        /// Read afresh by GetCurrentTable and by both event handlers, so it should be set before
        /// UpdateControl for the rows to show and save the intended table.
        /// </summary>
        private ControlkeyType_enum _keyGroup = ControlkeyType_enum.PTA_Controlkeys;
        public ControlkeyType_enum KeyGroup
        {
            get { return _keyGroup; }
            set { _keyGroup = value; }
        }


        /// <summary>
        /// Rows added by AddNewKey; UpdateControl builds its controls from this list in insertion
        /// order.
        /// </summary>
        private ArrayList ShortcutList;


        /// <summary>
        /// The key catalog is built here, so its translated display names come from LanguageManager
        /// at construction time and are not refreshed later.
        /// </summary>
        public KeypressControl()
        {
            InitializeComponent();

            MakeControlArrayList();
            ShortcutList = new ArrayList();
        }

        /// <summary>
        /// Only clears the row list; controls already built stay on screen until the next
        /// UpdateControl call.
        /// </summary>
        public void DeleteAllKeys()
        {
            ShortcutList.Clear();
        }

        /// <summary>
        /// Label text is looked up through LanguageManager from the given item index at the time
        /// the row is added.
        /// </summary>
        public void AddNewKey(Int32 _LanguageItemIndex, String _ShortcutName)
        {
            ShortcutObj item = new ShortcutObj();
            item.ShortcutName = _ShortcutName;
            item.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(_LanguageItemIndex);
            ShortcutList.Add(item);
        }

        public void AddNewKey(String _text, String _ShortcutName)
        {
            ShortcutObj item = new ShortcutObj();
            item.ShortcutName = _ShortcutName;
            item.Text = _text;
            ShortcutList.Add(item);
        }

        public Panel Panel1
        {
            get { return panel1; }
            set { panel1 = value; }
        }

        /// <summary>
        /// Linear search of the catalog for an exact, case-sensitive KeyName match; returns "" when
        /// the stored name is not in the catalog, so that row's combo box shows a blank entry.
        /// </summary>
        private String GetFullNameByKeyName(String KeyName)
        {

            foreach (ControlKeyObj kkey in this.AllKeysList)
            {
                if (kkey.KeyName == KeyName)
                    return kkey.FullKeyName;
            }

            return "";
        }

        /// <summary>
        /// Every entry is marked enabled; an empty display name falls back to the key name, so
        /// ("A", "") displays as "A" and ("F1", "") as "F1".
        /// </summary>
        private void AddControlKey(String KeyName, String FullKeyName)
        {
            ControlKeyObj ck = new ControlKeyObj();

            ck.KeyName = KeyName;
            ck.Keyenable = true;

            if (FullKeyName == "")
            {
                ck.FullKeyName = KeyName;
            }
            else
            {
                ck.FullKeyName = FullKeyName;
            }

            AllKeysList.Add(ck);
        }

        /// <summary>
        /// Maps KeyGroup to its settings table; tymp_controlkeys and any other value leave the new
        /// empty Hashtable, so rows show blank keys and lookups find nothing.
        /// </summary>
        public Hashtable GetCurrentTable()
        {
            Hashtable dicKeys = new Hashtable();
            switch (this.KeyGroup)
            {
                case ControlkeyType_enum.PTA_Controlkeys:
                    dicKeys = BusinessLogic.UserSettingsManager.GetInstance.ControlKeys;
                    break;
                case ControlkeyType_enum.speech_controlkeys:
                    dicKeys = BusinessLogic.UserSettingsManager.GetInstance.SpeechControlKeys;
                    break;
                case ControlkeyType_enum.quicksin_controlkeys:
                    dicKeys = BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys;
                    break;
                case ControlkeyType_enum.dual_speech_controlkeys:
                    dicKeys = BusinessLogic.UserSettingsManager.GetInstance.DualSpeechControlKeys;
                    break;
                case ControlkeyType_enum.tymp_controlkeys:
                    break;
                default:
                    break;
            }

            return dicKeys;
        }

        /// <summary>
        /// Builds the catalog in its fixed display order: navigation and editing keys with
        /// translated names, then digits, letters, numeric keypad keys, keypad operators and
        /// function keys.
        /// </summary>
        private void MakeControlArrayList()
        {
            this.AllKeysList = new ArrayList();
            AllKeysList.Clear();

            AddControlKey("Left", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_LEFT));
            AddControlKey("Right", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_RIGHT));
            AddControlKey("Up", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_UP));
            AddControlKey("Down", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_DOWN));
            AddControlKey("Space", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_SPACE));
            AddControlKey("Tab", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_TAB));
            AddControlKey("Return", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_ENTER));
            AddControlKey("ShiftKey", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_SHIFT));
            AddControlKey("PageUp", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_PAGEUP));
            AddControlKey("PageDown", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_PAGEDOWN));
            AddControlKey("End", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_END));
            AddControlKey("Home", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_HOME));
            AddControlKey("PrintScreen", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_PRINTSCREEN));
            AddControlKey("Insert", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_INSERT));
            AddControlKey("Delete", BusinessLogic.LanguageManager.GetInstance.GetItem((Int32)LanguageItem.TXT_DELETE));

            // Top-row digits are stored as "D0" to "D9" but displayed as plain "0" to "9".
            AddControlKey("D0", "0");
            AddControlKey("D1", "1");
            AddControlKey("D2", "2");
            AddControlKey("D3", "3");
            AddControlKey("D4", "4");
            AddControlKey("D5", "5");
            AddControlKey("D6", "6");
            AddControlKey("D7", "7");
            AddControlKey("D8", "8");
            AddControlKey("D9", "9");

            // An empty display name makes AddControlKey use the key name itself, so letters
            // display as stored.
            AddControlKey("A", "");
            AddControlKey("B", "");
            AddControlKey("C", "");
            AddControlKey("D", "");
            AddControlKey("E", "");
            AddControlKey("F", "");
            AddControlKey("G", "");
            AddControlKey("H", "");
            AddControlKey("I", "");
            AddControlKey("J", "");
            AddControlKey("K", "");
            AddControlKey("L", "");
            AddControlKey("M", "");
            AddControlKey("N", "");
            AddControlKey("O", "");
            AddControlKey("P", "");
            AddControlKey("Q", "");
            AddControlKey("R", "");
            AddControlKey("S", "");
            AddControlKey("T", "");
            AddControlKey("U", "");
            AddControlKey("V", "");
            AddControlKey("W", "");
            AddControlKey("X", "");
            AddControlKey("Y", "");
            AddControlKey("Z", "");

            AddControlKey("NumPad0", "0 (Numpad)");
            AddControlKey("NumPad1", "1 (Numpad)");
            AddControlKey("NumPad2", "2 (Numpad)");
            AddControlKey("NumPad3", "3 (Numpad)");
            AddControlKey("NumPad4", "4 (Numpad)");
            AddControlKey("NumPad5", "5 (Numpad)");
            AddControlKey("NumPad6", "6 (Numpad)");
            AddControlKey("NumPad7", "7 (Numpad)");
            AddControlKey("NumPad8", "8 (Numpad)");
            AddControlKey("NumPad9", "9 (Numpad)");

            AddControlKey("Divide", "/ (Divide)");
            AddControlKey("Multiply", "* (Multiply)");
            AddControlKey("Subtract", "- (Subtract)");
            AddControlKey("Add", "+ (Add)");


            AddControlKey("F1", "");
            AddControlKey("F2", "");
            AddControlKey("F3", "");
            AddControlKey("F4", "");
            AddControlKey("F5", "");
            AddControlKey("F6", "");
            AddControlKey("F7", "");
            AddControlKey("F8", "");
            AddControlKey("F9", "");
            AddControlKey("F10", "");
            AddControlKey("F11", "");
            AddControlKey("F12", "");
        }

        /// <summary>
        /// DropDown handler that rebuilds the list just before it opens: the current text stays as
        /// item 0 and is reselected, then every catalog key whose KeyName matches no value in the
        /// table (ignoring case) is appended. Example: if the table holds "Left" and "Space" and
        /// this row shows the Left display name, the list becomes that name followed by all catalog
        /// keys except Left and Space, so no two rows can pick the same key.
        /// </summary>
        private void Generate_ControlKey_DropDownlist(object sender, EventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;
            String sSelected = cbx.Text;
            cbx.Items.Clear();
            cbx.Items.Add(sSelected);
            cbx.SelectedIndex = 0;

            for (int k = 0; k < AllKeysList.Count; k++)
            {
                ControlKeyObj item = (ControlKeyObj)AllKeysList[k];

                // The table is fetched again for every catalog entry, using the same KeyGroup
                // mapping as GetCurrentTable.
                Hashtable dicKeys = new Hashtable();
                switch (this.KeyGroup)
                {
                    case ControlkeyType_enum.PTA_Controlkeys:
                        dicKeys = BusinessLogic.UserSettingsManager.GetInstance.ControlKeys;
                        break;
                    case ControlkeyType_enum.speech_controlkeys:
                        dicKeys = BusinessLogic.UserSettingsManager.GetInstance.SpeechControlKeys;
                        break;
                    case ControlkeyType_enum.quicksin_controlkeys:
                        dicKeys = BusinessLogic.UserSettingsManager.GetInstance.QuickSINControlKeys;
                        break;
                    case ControlkeyType_enum.dual_speech_controlkeys:
                        dicKeys = BusinessLogic.UserSettingsManager.GetInstance.DualSpeechControlKeys;
                        break;
                    case ControlkeyType_enum.tymp_controlkeys:
                        break;
                }


                bool bAlreadyExist = false;
                foreach (String value in dicKeys.Values)
                {
                    String key1 = value;
                    String key2 = item.KeyName;

                    if (item.KeyName.Equals(value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bAlreadyExist = true;
                        break;
                    }
                }

                if (bAlreadyExist == false)
                    cbx.Items.Add(item.FullKeyName.ToString());
            }
        }

        /// <summary>
        /// SelectedIndexChanged handler: finds the catalog entry whose display name matches the
        /// combo text and, only if the table holds a different key for this row's Tag, stores the
        /// new key name and calls the settings update for the current KeyGroup. Example: choosing
        /// "1 (Numpad)" stores "NumPad1". Reselecting item 0 during a drop-down rebuild finds the
        /// stored key unchanged and writes nothing.
        /// </summary>
        private void SaveNewControlKey(object sender, EventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;

            Hashtable dicKeys = GetCurrentTable();

            for (int k = 0; k < AllKeysList.Count; k++)
            {
                ControlKeyObj item = (ControlKeyObj)AllKeysList[k];

                if (item.FullKeyName.Equals(cbx.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The loop stops after the first matching display name, whether or not the
                    // stored key changed.
                    if (dicKeys[cbx.Tag].ToString() != item.KeyName)
                    {
                        dicKeys[cbx.Tag] = item.KeyName;


                        switch (this.KeyGroup)
                        {
                            case ControlkeyType_enum.PTA_Controlkeys:
                                BusinessLogic.UserSettingsManager.GetInstance.UpdateControlKeys();
                                break;
                            case ControlkeyType_enum.speech_controlkeys:
                                BusinessLogic.UserSettingsManager.GetInstance.UpdateSpeechControlKeys();
                                break;
                            case ControlkeyType_enum.quicksin_controlkeys:
                                BusinessLogic.UserSettingsManager.GetInstance.UpdateQuickSINControlKeys();
                                break;
                            case ControlkeyType_enum.dual_speech_controlkeys:
                                BusinessLogic.UserSettingsManager.GetInstance.UpdateDualSpeechControlKeys();
                                break;
                            case ControlkeyType_enum.tymp_controlkeys:
                                break;
                        }

                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds every row from ShortcutList and the current table, placing combo boxes in the
        /// left pane and labels in the right pane of the split container. Sizes pass through
        /// GetDPICorrectedVal; if it returned its input, row i would sit at 26 * i + 4, so row 2 is
        /// at 56 with its label at 59, and the container would be rows * 26 + 4 tall.
        /// </summary>
        public void UpdateControl()
        {
            this.cb = new System.Windows.Forms.ComboBox[ShortcutList.Count];
            this.tb = new System.Windows.Forms.Label[ShortcutList.Count];

            // Old row controls are removed before new ones are added, so repeated calls do not
            // stack rows.
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel2.Controls.Clear();

            int Y_Distance = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(26);
            int X_Distance = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            int ComboWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(104);

            int gap = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20);

            {
                splitContainer1.Width = panel1.Width - gap;
                // Left pane width is the combo width plus a margin on both sides of it.
                splitContainer1.SplitterDistance = ComboWidth + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2) * X_Distance;
                splitContainer1.Width = panel1.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                // The container is sized to hold every row; panel1 has AutoScroll, so rows beyond
                // its height can be scrolled into view.
                splitContainer1.Height = this.ShortcutList.Count * Y_Distance  +  X_Distance;

                Hashtable dicKeys = GetCurrentTable();

                for (int dx = 0; dx < ShortcutList.Count; dx++)
                {
                    this.tb[dx] = new System.Windows.Forms.Label();
                    this.cb[dx] = new System.Windows.Forms.ComboBox();

                    cb[dx].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    cb[dx].DropDownWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(120);
                    cb[dx].Width = ComboWidth;
                    // The Tag links the combo box back to its settings table entry for both
                    // loading here and saving in SaveNewControlKey.
                    cb[dx].Tag = ((ShortcutObj)ShortcutList[dx]).ShortcutName;
                    
                    tb[dx].Text = ((ShortcutObj)ShortcutList[dx]).Text;

                    // Convert.ToString turns a missing table entry into "", which matches no
                    // catalog key, so the row starts blank.
                    String fullKeyName = GetFullNameByKeyName(Convert.ToString(dicKeys[(String)cb[dx].Tag]));

                    // The combo box starts with only its current key; the full choice list is
                    // built when it is opened.
                    cb[dx].Items.Add(fullKeyName);
                    cb[dx].SelectedIndex = 0;

                    
                    cb[dx].Top = Y_Distance * dx + X_Distance;
                    // The label is nudged down slightly so its text lines up with the combo box
                    // text on the same row.
                    tb[dx].Top = cb[dx].Top + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);

                    cb[dx].Left = X_Distance;
                    tb[dx].Left = X_Distance;

                    // Labels take the full width of the right pane.
                    tb[dx].Width =  splitContainer1.Width - splitContainer1.SplitterDistance;

                    // Handlers are attached after the initial item is selected, so building the
                    // rows triggers no save.
                    cb[dx].DropDown += new EventHandler(Generate_ControlKey_DropDownlist);
                    cb[dx].SelectedIndexChanged += new EventHandler(SaveNewControlKey);

                    splitContainer1.Panel2.Controls.Add(this.tb[dx]);
                    splitContainer1.Panel1.Controls.Add(this.cb[dx]);
                }
            }
        }
    }
}
