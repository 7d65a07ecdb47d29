/*
 * Sets up the autotest choice and layout of the USB setup form, and manages the dropdowns that
 * bind each on-screen action to a keyboard key. Key assignments live in
 * UserSettingsManager.ControlKeys, indexed by each dropdown's Tag. ControlArrayList is the catalog
 * of selectable keys, each with a key name, a display name and an enable flag. A dropdown first
 * holds only its current key (init_DropDownlist); when Generate_ControlKey_DropDownlist handles an
 * event from it, the list becomes the current key followed by every unassigned key.
 * SaveNewControlKey maps a choice back from display text to key name and stores it, while
 * Init_Controlkey_Drobdowns records the label/dropdown pairs that AddControlKeyPairsToPanel lays
 * out in columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;

namespace AudioConsole.Presentation.Forms {
    public partial class UsbSetup : Form {
        /// <summary>
        /// Fills the autotest choice and adapts group boxes and tabs to the instrument's feature
        /// flags.
        /// </summary>
        public void InitSetupForm(string QuadetorUsbDeviceType) {
            //Autotest
            comboBox1.Items.Clear();
            // Each flag gates a fixed position of im.AutoTests, so the list needs at least eight
            // entries in this order whenever AutTest_Trio is set. A combo index differs from its
            // AutoTests index whenever an earlier flag is off; for example, with only the 20dB and
            // Trio flags set, AutoTests[7] becomes combo item 1.
            if (im != null && im.AutoTests.Count > 0) {
                if (im.Feature.AutTest_20dB)
                    comboBox1.Items.Add(im.AutoTests[0]);
                if (im.Feature.AutTest_20dB_Random)
                    comboBox1.Items.Add(im.AutoTests[1]);
                if (im.Feature.AutTest_HughsonWestlake)
                    comboBox1.Items.Add(im.AutoTests[2]);
                if (im.Feature.AutTest_XXdB)
                    comboBox1.Items.Add(im.AutoTests[3]);
                if (im.Feature.AutTest_XXdB_Random)
                    comboBox1.Items.Add(im.AutoTests[4]);
                if (im.Feature.AutTest_decrease_10_Random)
                    comboBox1.Items.Add(im.AutoTests[5]);
                if (im.Feature.AutTest_decrease_5_Random)
                    comboBox1.Items.Add(im.AutoTests[6]);
                if (im.Feature.AutTest_Trio)
                    comboBox1.Items.Add(im.AutoTests[7]);
            }

            // Selects the first item as a fallback before the saved default is applied.
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;

            // Looks up the saved default by the FriendlyName of AutoTests[DefaultTest] and selects
            // that object's position in the combo. If that test was filtered out, IndexOf gives
            // -1, which leaves nothing selected. Example: DefaultTest 2 with only the
            // Hughson-Westlake flag set selects combo item 0.
            try {
                if (im.AutoTests.Count >
                    UserSettingsManager.GetInstance.AutomaticTest.DefaultTest)
                    comboBox1.SelectedIndex = comboBox1.Items.IndexOf(im.AutoTests.Find(x =>
                        x.FriendlyName == im.AutoTests[
                            UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].FriendlyName));
            } catch (Exception e) {
                Console.WriteLine("Error fetching index of selected autotest", e);
                // If the lookup throws, for example when im is null, the saved default is used
                // directly as a combo position, but only when it is below the item count.
                if (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest <
                    comboBox1.Items.Count)
                    comboBox1.SelectedIndex = UserSettingsManager.GetInstance.AutomaticTest.DefaultTest;
            }

            // Visibility follows the feature flags of the InstrumentManager singleton.
            groupBox2.Visible = InstrumentManager.GetInstance.Feature.FrequencySelection;
            groupBox8.Visible = InstrumentManager.GetInstance.Feature.AutTestSetup;

            groupBox7.Visible = InstrumentManager.GetInstance.Feature.Masking_NB;

            // Without narrow-band masking, groupBox7 is hidden, so groupBox6 takes its position
            // and groupBox4 shrinks to 268. With masking, groupBox6 moves down to top 255 and
            // groupBox4 widens to 577. All of these values pass through GetDPICorrectedVal.
            if (!InstrumentManager.GetInstance.Feature.Masking_NB) {
                groupBox4.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(268);
                groupBox6.Top = groupBox7.Top;
                groupBox6.Left = groupBox7.Left;
            } else {
                groupBox4.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(577);
                groupBox6.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(255);
                groupBox6.Left = groupBox7.Left;
            }
            // Removing tabPage4 takes it out of tabControl1 rather than only hiding it.
            if (!InstrumentManager.GetInstance.Feature.SISITest) 
                tabControl1.TabPages.Remove(tabPage4);
        }


        /// <summary>
        /// Positions each label/dropdown pair from _controlKeyArrayGUI inside panel1, in list
        /// order, 13 rows per column.
        /// </summary>
        private void AddControlKeyPairsToPanel() {
            var rowIdx = 1;
            var xOffset = 0;
            var xSpacing = GeneralHelper.GetInstance.GetDPICorrectedVal(10);
            var ySpacing = GeneralHelper.GetInstance.GetDPICorrectedVal(16);

            // Clearing first lets the whole layout be rebuilt from the list on each call.
            panel1.Controls.Clear();

            // Entries that are not two-element arrays, or that have a null member, are skipped and
            // do not use up a row.
            foreach (var keyPairObj in _controlKeyArrayGUI)
                if (keyPairObj.Length == 2 && keyPairObj[0] != null &&
                    keyPairObj[1] != null) {
                    // After row 13, the next pair starts again at row 1 of a second column offset
                    // by 280 DPI-corrected units. For example, the fourteenth pair lands at column
                    // offset 280, row 1.
                    if (rowIdx > 13) {
                        rowIdx = 1;
                        xOffset = GeneralHelper.GetInstance.GetDPICorrectedVal(280);
                    }

                    var key = keyPairObj[0] as Label;

                    // Row y is rowIdx times (label height plus spacing), so row 1 already sits one
                    // step below the panel top. For example, a 13-pixel label with spacing 16
                    // gives y values of 29, 58 and 87 for rows 1 to 3.
                    key.Location = new Point(xOffset + xSpacing, rowIdx * (key.Height + ySpacing));

                    var drobDown = keyPairObj[1] as ComboBox;

                    // Each dropdown is placed 150 units right of its label and 5 units higher than
                    // it.
                    drobDown.Location = new Point(key.Location.X +
                                                  GeneralHelper.GetInstance.GetDPICorrectedVal(150),
                        key.Location.Y - GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                    panel1.Controls.Add(key);
                    panel1.Controls.Add(drobDown);

                    rowIdx += 1;
                }
        }

        /// <summary>
        /// Refills every dropdown with its current key, then appends the pairs to lay out; the
        /// order of the Add calls is the on-screen order.
        /// </summary>
        private void Init_Controlkey_Drobdowns() {
            init_DropDownlist(ContKeyDrobDown1);
            init_DropDownlist(ContKeyDrobDown2);
            init_DropDownlist(ContKeyDrobDown3);
            init_DropDownlist(ContKeyDrobDown4);
            init_DropDownlist(ContKeyDrobDown5);
            init_DropDownlist(ContKeyDrobDown6);
            init_DropDownlist(ContKeyDrobDown7);
            init_DropDownlist(ContKeyDrobDown8);
            init_DropDownlist(ContKeyDrobDown9);
            init_DropDownlist(ContKeyDrobDown10);
            init_DropDownlist(ContKeyDrobDown11);
            init_DropDownlist(ContKeyDrobDown12);
            init_DropDownlist(ContKeyDrobDown13);
            init_DropDownlist(ContKeyDrobDown14);
            init_DropDownlist(ContKeyDrobDown15);
            init_DropDownlist(ContKeyDrobDown16);
            init_DropDownlist(ContKeyDrobDown17);
            init_DropDownlist(ContKeyDrobDown18);
            init_DropDownlist(ContKeyDrobDown19);
            init_DropDownlist(ContKeyDrobDown20);
            init_DropDownlist(ContKeyDrobDown21);
            init_DropDownlist(ContKeyDrobDown22);
            init_DropDownlist(ContKeyDrobDown23);
            init_DropDownlist(ContKeyDrobDown24);
            init_DropDownlist(ContKeyDrobDown25);
            init_DropDownlist(ContKeyDrobDown26);
            init_DropDownlist(ContKeyDrobDown27);

            // Pairs are matched explicitly, so label and dropdown numbers need not agree, as with
            // labelContKey20 and ContKeyDrobDown24 or label25 and ContKeyDrobDown20.
            _controlKeyArrayGUI.Add(new object[2] { labelContKey15, ContKeyDrobDown15 });

            _controlKeyArrayGUI.Add(new object[2] { labelContKey1, ContKeyDrobDown1 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey2, ContKeyDrobDown2 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey3, ContKeyDrobDown3 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey4, ContKeyDrobDown4 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey5, ContKeyDrobDown5 });

            _controlKeyArrayGUI.Add(new object[2] { labelContKey13, ContKeyDrobDown13 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey14, ContKeyDrobDown14 });

            _controlKeyArrayGUI.Add(new object[2] { labelContKey17, ContKeyDrobDown17 });

            _controlKeyArrayGUI.Add(new object[2] { labelContKey25, ContKeyDrobDown25 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey26, ContKeyDrobDown26 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey27, ContKeyDrobDown27 });
            _controlKeyArrayGUI.Add(new object[2] { labelContKey20, ContKeyDrobDown24 });

            _controlKeyArrayGUI.Add(new object[2] { labelContKey18, ContKeyDrobDown18 });
            _controlKeyArrayGUI.Add(new object[2] { label25, ContKeyDrobDown20 });

            // The fifteen fixed pairs above already fill the 13-row first column, so these
            // feature-dependent pairs appear in the second column. With every feature set there
            // are 15 + 1 + 1 + 1 + 6 + 2 = 26 pairs, exactly two full columns.
            if (InstrumentManager.GetInstance.Feature.MCLUCL) {
                _controlKeyArrayGUI.Add(new object[2] { label26, ContKeyDrobDown21 });
            }
            if (InstrumentManager.GetInstance.Feature.Bone) 
                _controlKeyArrayGUI.Add(new object[2] { labelContKey12, ContKeyDrobDown12 });

            if (InstrumentManager.GetInstance.Feature.SISITest) 
                _controlKeyArrayGUI.Add(new object[2] { labelContKey16, ContKeyDrobDown16 });

            if (InstrumentManager.GetInstance.Feature.Masking_NB) {
                _controlKeyArrayGUI.Add(new object[2] { labelContKey6, ContKeyDrobDown6 });
                _controlKeyArrayGUI.Add(new object[2] { labelContKey7, ContKeyDrobDown7 });
                _controlKeyArrayGUI.Add(new object[2] { labelContKey8, ContKeyDrobDown8 });
                _controlKeyArrayGUI.Add(new object[2] { labelContKey9, ContKeyDrobDown9 });
                _controlKeyArrayGUI.Add(new object[2] { labelContKey10, ContKeyDrobDown10 });
                _controlKeyArrayGUI.Add(new object[2] { labelContKey11, ContKeyDrobDown11 });
            }
            if (InstrumentManager.GetInstance.Feature.CommunicationModul) {
                _controlKeyArrayGUI.Add(new object[2] { label36, ContKeyDrobDown23 });
                _controlKeyArrayGUI.Add(new object[2] { label37, ContKeyDrobDown22 });

            }
        }

        /// <summary>
        /// Writes the default key name for every dropdown's Tag, including dropdowns not placed in
        /// the panel, then refills the dropdowns. This handler does not call UpdateControlKeys
        /// itself, unlike SaveNewControlKey.
        /// </summary>
        private void buttonDefaultControlKeys_Click(object sender, EventArgs e) {
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown1.Tag] = "Up";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown2.Tag] = "Down";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown3.Tag] = "Right";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown4.Tag] = "Left";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown5.Tag] = "P";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown6.Tag] = "M";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown7.Tag] = "K";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown8.Tag] = "O";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown9.Tag] = "N";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown10.Tag] = "J";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown11.Tag] = "I";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown12.Tag] = "B";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown13.Tag] = "A";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown14.Tag] = "Home";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown15.Tag] = "Space";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown16.Tag] = "S";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown17.Tag] = "E";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown18.Tag] = "Delete";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown19.Tag] = "Tab";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown20.Tag] = "Q";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown21.Tag] = "C";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown22.Tag] = "Y";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown23.Tag] = "T";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown24.Tag] = "Return";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown25.Tag] = "L";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown26.Tag] = "R";
            UserSettingsManager.GetInstance.ControlKeys[ContKeyDrobDown27.Tag] = "U";

            // Each dropdown then shows its new default as its only item.
            Init_Controlkey_Drobdowns();
        }

        /// <summary>
        /// Records one catalog entry, enabled by default. An empty display name falls back to the
        /// key name, so AddControlKey("A", "") shows "A" while AddControlKey("D0", "0") shows "0".
        /// </summary>
        private void AddControlKey(string KeyName, string FullKeyName) {
            ContKeyObj.KeyName = KeyName;
            ContKeyObj.Keyenable = true;
            if (FullKeyName == "") {
                ContKeyObj.FullKeyName = KeyName;
            } else {
                ContKeyObj.FullKeyName = FullKeyName;
            }
            ControlArrayList.Add(ContKeyObj);
        }

        /// <summary>
        /// Rebuilds the catalog from scratch, which also resets every entry's Keyenable to true.
        /// The first fifteen display names come from LanguageManager items 500 to 514; the rest are
        /// fixed text.
        /// </summary>
        private void MakeControlArrayList() {
            ControlArrayList.Clear();

            AddControlKey("Left", LanguageManager.GetInstance.GetItem(500));
            AddControlKey("Right", LanguageManager.GetInstance.GetItem(501));
            AddControlKey("Up", LanguageManager.GetInstance.GetItem(502));
            AddControlKey("Down", LanguageManager.GetInstance.GetItem(503));
            AddControlKey("Space", LanguageManager.GetInstance.GetItem(504));
            AddControlKey("Tab", LanguageManager.GetInstance.GetItem(505));
            AddControlKey("Return", LanguageManager.GetInstance.GetItem(506));
            AddControlKey("ShiftKey", LanguageManager.GetInstance.GetItem(507));
            AddControlKey("PageUp", LanguageManager.GetInstance.GetItem(508));
            AddControlKey("PageDown", LanguageManager.GetInstance.GetItem(509));
            AddControlKey("End", LanguageManager.GetInstance.GetItem(510));
            AddControlKey("Home", LanguageManager.GetInstance.GetItem(511));
            AddControlKey("PrintScreen", LanguageManager.GetInstance.GetItem(512));
            AddControlKey("Insert", LanguageManager.GetInstance.GetItem(513));
            AddControlKey("Delete", LanguageManager.GetInstance.GetItem(514));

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
        /// Appends every key not currently assigned to any action, in catalog order, after whatever
        /// the combobox already holds.
        /// </summary>
        private void update_ControlkeyList(ComboBox _combobox) {
            MakeControlArrayList();

            // Any catalog key whose name matches an assigned value, ignoring case under the
            // current culture, is disabled. This includes the combobox's own key, so it is not
            // listed twice.
            for (var i = 0; i < ControlArrayList.Count; i++) {
                var temp = (ControlKeyObj)ControlArrayList[i];
                foreach (string keyName in UserSettingsManager.GetInstance.ControlKeys.Values)
                    if (temp.KeyName.Equals(keyName, StringComparison.CurrentCultureIgnoreCase)) {
                        temp.Keyenable = false;
                        ControlArrayList[i] = temp;
                    }
            }

            foreach (ControlKeyObj obj in ControlArrayList)
                if (obj.Keyenable)
                    _combobox.Items.Add(obj.FullKeyName);
        }

        /// <summary>
        /// Builds the full choice list for the combobox that raised the event: its current key
        /// first, then all free keys, with the current key selected.
        /// </summary>
        private void Generate_ControlKey_DropDownlist(object sender, EventArgs e) {
            var t_combobox = (ComboBox)sender;
            t_combobox.Items.Clear();

            // This pass uses the catalog as left by the last rebuild. The inner loop's variable is
            // not used in the test, so the add depends only on ControlKeys having at least one
            // value. Because of the break, each catalog entry is added at most once.
            for (var i = 0; i < ControlArrayList.Count; i++) {
                var temp = (ControlKeyObj)ControlArrayList[i];
                foreach (string unused in UserSettingsManager.GetInstance.ControlKeys.Values)
                    if (temp.KeyName.Equals(
                        UserSettingsManager.GetInstance.ControlKeys[t_combobox.Tag].ToString(),
                        StringComparison.CurrentCultureIgnoreCase)) {
                        t_combobox.Items.Add(temp.FullKeyName);
                        break;
                    }
            }
            update_ControlkeyList(t_combobox);
            // Index 0 is the current key when that key is found in the catalog; if the box has no
            // items at all, this assignment throws.
            t_combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps the chosen display text back to a key name using the first case-insensitive
        /// FullKeyName match, stores it under the combobox's Tag, then calls UpdateControlKeys.
        /// Text that matches no entry changes nothing. Example: choosing "1 (Numpad)" stores
        /// "NumPad1".
        /// </summary>
        private void SaveNewControlKey(object sender, EventArgs e) {
            var _combobox = (ComboBox)sender;

            for (var i = 0; i < ControlArrayList.Count; i++) {
                var temp = (ControlKeyObj)ControlArrayList[i];
                if (temp.FullKeyName.Equals(_combobox.Text, StringComparison.CurrentCultureIgnoreCase)) {
                    UserSettingsManager.GetInstance.ControlKeys[_combobox.Tag] = temp.KeyName;
                    UserSettingsManager.GetInstance.UpdateControlKeys();
                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup as Generate_ControlKey_DropDownlist but without the free keys, so the
        /// current key becomes the only item and is selected. If the catalog is empty or does not
        /// contain the assigned name, the box stays empty.
        /// </summary>
        private void init_DropDownlist(ComboBox _combobox) {
            _combobox.Items.Clear();

            for (var i = 0; i < ControlArrayList.Count; i++) {
                var temp = (ControlKeyObj)ControlArrayList[i];
                foreach (string obj in UserSettingsManager.GetInstance.ControlKeys.Values)
                    if (temp.KeyName.Equals(
                        UserSettingsManager.GetInstance.ControlKeys[_combobox.Tag].ToString(),
                        StringComparison.CurrentCultureIgnoreCase)) {
                        _combobox.Items.Add(temp.FullKeyName);
                        _combobox.SelectedIndex = 0;
                        break;
                    }
            }
        }
    }
}
