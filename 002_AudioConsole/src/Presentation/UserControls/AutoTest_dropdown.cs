/*
 * Shows a button that opens a covered, owner-drawn ComboBoxEx list of automatic test types, and
 * tracks the chosen test as an integer index from 1 to 5. The button is added to Controls before
 * the combo box, so it sits in front and hides it. Init must run after construction: it rebuilds
 * the list with only the tests whose InstrumentManager feature flags are set, and tags each item
 * with its index as text. Both the TestIndex setter and the selection handler find items by that
 * tag. When the selection changes, whether from the user or from the setter, the index and button
 * text are updated and OnTestIndexChanged is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using Quadetor.Common;


namespace AudioConsole.Presentation.UserControls
{
    public partial class AutoTest_dropdown : UserControl
    {
        /// <summary>
        /// Raised by the selection handler after _testIndex and the button text have been updated;
        /// it carries no data, so listeners read TestIndex.
        /// </summary>
        public event EventHandler OnTestIndexChanged;

        private bool _MouseClickEnabled = true;

        /// <summary>
        /// The enum gives the values 0 to 4, but TestNames has six entries, so index 5 is written
        /// as xxdB_RND_Test + 1 throughout: 1 "20dB Test", 2 "20dB Rnd. Test", 3 "Hughson
        /// Westlake", 4 "xxdB Test", 5 "xxdB RND Test".
        /// </summary>
        private enum AutotestEnum { Unknown, _20dB_Test, _20dB_Rnd_Test, Hughson_Westlake, xxdB_RND_Test }
        string[] TestNames = new string[] { "Unknown", "20dB Test", "20dB Rnd. Test", "Hughson Westlake", "xxdB Test", "xxdB RND Test" };

        /// <summary>
        /// When false, button clicks no longer open the list, but TestIndex can still change the
        /// selection.
        /// </summary>
        public bool MouseClickEnabled
        {
            get
            {
                return _MouseClickEnabled;
            }
            set
            {
                _MouseClickEnabled = value;
            }
        }

        /// <summary>
        /// The setters here and on buttonAutoTest replace only the field reference; the control
        /// held in Controls and its designer event wiring stay with the old instance.
        /// </summary>
        public ComboBoxEx CB_AutoTest
        {
            get
            {
                return cb_autotest;
            }
            set
            {
                cb_autotest = value;
            }
        }

        public Button buttonAutoTest
        {
            get
            {
                return button_autotest;
            }
            set
            {
                button_autotest = value;
            }
        }

        public int TestIndex
        {
            get
            {
                return _testIndex;
            }
            set
            {
                _testIndex = value;

                // Cases 1 to 5 each check their own feature flag and, if it is set, select the
                // item tagged with that index. A disabled test, or any other value such as 0 or 6,
                // falls back to index 1 and selects the first list entry.
                switch (_testIndex)
                {
                    case 1:
                        if (InstrumentManager.GetInstance.Feature.AutTest_20dB)
                        {
                            foreach (object o in cb_autotest.Items)
                            {
                                ComboBoxExItem item = (ComboBoxExItem)o;
                                if (item.Tag == _testIndex.ToString())
                                {
                                    // Choosing an item other than the current one raises
                                    // SelectedIndexChanged, so the handler runs before this setter
                                    // finishes: it re-derives _testIndex from the tag and raises
                                    // OnTestIndexChanged.
                                    cb_autotest.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            // Example: setting TestIndex to 3 with Hughson Westlake disabled sets
                            // _testIndex to 1 and SelectedIndex to 1 - 1 = 0. That is the first
                            // entry, whichever test Init placed there.
                            _testIndex = 1;
                            cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        }
                        break;
                    case 2:
                        if (InstrumentManager.GetInstance.Feature.AutTest_20dB_Random)
                        {
                            foreach (object o in cb_autotest.Items)
                            {
                                ComboBoxExItem item = (ComboBoxExItem)o;
                                if (item.Tag == _testIndex.ToString())
                                {
                                    cb_autotest.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            _testIndex = 1;
                            cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        }
                        break;
                    case 3:
                        if (InstrumentManager.GetInstance.Feature.AutTest_HughsonWestlake)
                        {
                            foreach (object o in cb_autotest.Items)
                            {
                                ComboBoxExItem item = (ComboBoxExItem)o;
                                if (item.Tag == _testIndex.ToString())
                                {
                                    cb_autotest.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            _testIndex = 1;
                            cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        }
                        break;
                    case 4:
                        if (InstrumentManager.GetInstance.Feature.AutTest_XXdB)
                        {
                            foreach (object o in cb_autotest.Items)
                            {
                                ComboBoxExItem item = (ComboBoxExItem)o;
                                if (item.Tag == _testIndex.ToString())
                                {
                                    cb_autotest.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            _testIndex = 1;
                            cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        }
                        break;
                    case 5:
                        if (InstrumentManager.GetInstance.Feature.AutTest_XXdB_Random)
                        {
                            foreach (object o in cb_autotest.Items)
                            {
                                ComboBoxExItem item = (ComboBoxExItem)o;
                                if (item.Tag == _testIndex.ToString())
                                {
                                    cb_autotest.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            _testIndex = 1;
                            cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        }
                        break;
                    default:
                        _testIndex = 1;
                        cb_autotest.SelectedIndex = (int)AutotestEnum._20dB_Test - 1;
                        break;
                }

                // This runs after the switch, so the button shows the name for the final index,
                // including a fallback or a value the selection handler wrote.
                button_autotest.Text = TestNames[_testIndex];
            }
        }

        /// <summary>
        /// Starts at 1, the 20dB test, until TestIndex or a selection changes it.
        /// </summary>
        private int _testIndex = (int)AutotestEnum._20dB_Test;

        public AutoTest_dropdown()
        {
            InitializeComponent();

            // These placeholder items carry no tag, so neither TestIndex nor the selection handler
            // can match them until Init replaces the list.
            cb_autotest.Items.Clear();
            cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum._20dB_Test]));
            cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum._20dB_Rnd_Test]));
            cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.Hughson_Westlake]));
            cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.xxdB_RND_Test]));
            cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.xxdB_RND_Test + 1]));
        }

        public void Init()
        {
            // The list is rebuilt in a fixed order and disabled tests are skipped, so an item's
            // position can differ from its test index; lookups therefore use the tag, not the
            // position.
            cb_autotest.Items.Clear();
            if (InstrumentManager.GetInstance.Feature.AutTest_20dB)
                cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum._20dB_Test], imageIndex: -1, tag: ((int)AutotestEnum._20dB_Test).ToString()));
            if (InstrumentManager.GetInstance.Feature.AutTest_20dB_Random)
                cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum._20dB_Rnd_Test], imageIndex: -1, tag:((int)AutotestEnum._20dB_Rnd_Test).ToString()));
            if (InstrumentManager.GetInstance.Feature.AutTest_HughsonWestlake)
                cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.Hughson_Westlake], imageIndex: -1, tag: ((int)AutotestEnum.Hughson_Westlake).ToString()));
            if (InstrumentManager.GetInstance.Feature.AutTest_XXdB)
                cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.xxdB_RND_Test], imageIndex: -1, tag: ((int)AutotestEnum.xxdB_RND_Test).ToString()));
            if (InstrumentManager.GetInstance.Feature.AutTest_XXdB_Random)
                cb_autotest.Items.Add(new ComboBoxExItem(TestNames[(int)AutotestEnum.xxdB_RND_Test + 1], imageIndex: -1, tag: ((int)AutotestEnum.xxdB_RND_Test +1).ToString()));

            // Centres the text vertically. For example, a height of 28 and a font height of 13
            // give (28 - 13) / 2 = 7 with integer division.
            int fontHeight = (int)cb_autotest.Font.GetHeight();
            int yOffset = (this.Height - fontHeight) / 2;
            cb_autotest.Y_offset = yOffset;
            cb_autotest.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
            // This reduces to half of GetDPICorrectedVal(8); if that call returns 8, Y_pic_offset
            // is 4.
            cb_autotest.Y_pic_offset = (this.Height - (this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8))) / 2;
            cb_autotest.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            cb_autotest.DropDownWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(120);
        }

        private void AutoTest_dropdown_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Compares the selected item's tag with each index as text. An untagged item matches none
        /// of them and leaves _testIndex unchanged, yet the button text is still rewritten and the
        /// event is still raised.
        /// </summary>
        private void cb_autotest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBoxExItem)cb_autotest.SelectedItem).Tag == ((int)AutotestEnum._20dB_Test).ToString())
                _testIndex = (int)AutotestEnum._20dB_Test;
            if (((ComboBoxExItem)cb_autotest.SelectedItem).Tag == ((int)AutotestEnum._20dB_Rnd_Test).ToString())
                _testIndex = (int)AutotestEnum._20dB_Rnd_Test;
            if (((ComboBoxExItem)cb_autotest.SelectedItem).Tag == ((int)AutotestEnum.Hughson_Westlake).ToString())
                _testIndex = (int)AutotestEnum.Hughson_Westlake;
            if (((ComboBoxExItem)cb_autotest.SelectedItem).Tag == ((int)AutotestEnum.xxdB_RND_Test).ToString())
                _testIndex = (int)AutotestEnum.xxdB_RND_Test;
            if (((ComboBoxExItem)cb_autotest.SelectedItem).Tag == ((int)AutotestEnum.xxdB_RND_Test + 1).ToString())
                _testIndex = (int)AutotestEnum.xxdB_RND_Test + 1;

            button_autotest.Text = TestNames[_testIndex];

            if (OnTestIndexChanged != null)
                OnTestIndexChanged(this, EventArgs.Empty);
        }

        private void button_autotest_Click(object sender, EventArgs e)
        {
            if (MouseClickEnabled)
            {
                // Opens the combo's list directly, because the button covers the combo box and the
                // combo cannot be clicked itself.
                cb_autotest.DroppedDown = true;
            }
        }

        private void AutoTest_dropdown_Resize(object sender, EventArgs e)
        {
            // Keeps the button covering the whole control and makes ItemHeight follow the
            // control's height, which is 28 in the designer.
            button_autotest.Size = this.Size;
            cb_autotest.DrawMode = DrawMode.OwnerDrawVariable;
            cb_autotest.ItemHeight = this.Size.Height;
        }
    }
}
