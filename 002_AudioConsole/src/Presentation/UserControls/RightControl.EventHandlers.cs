/*
 * Event handlers for the right-hand panel: measurement tab switching, the QuickSIN audiogram
 * miniature, category calculations, notes check boxes, layout buttons, and syncing the pure-tone
 * and Weber audiogram cursors with their control panels. Cursor, tone and masking events either go
 * to the desktop control panel or become a USB200 message that is executed at once;
 * InstrumentManager's USB200Controlpanel feature flag picks the route on every event. State lives
 * in singletons (SessionManager, UserSettingsManager, USBManager). Most setting changes go through
 * an Update call, and some are also written to the config file. RightControl_Load must run first:
 * it subscribes to tympanogram events, registers the display engines with ReportManager and sets
 * the initial button images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using System.Data.SQLite;
using System.Data;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.Interfaces;
using AudioConsole.Properties;
using AudioConsole.BusinessLogic.Concepts;
using static Quadetor.Common.USB200_class;

namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Renders the pure-tone audiogram into a bitmap the size of the QuickSIN split container's
        /// right panel and shows it in picBoxPTAMiniatureQS. Nothing is drawn unless a QuickSIN
        /// result has a session. Any exception is swallowed, so a failed render leaves the previous
        /// miniature in place.
        /// </summary>
        private void DrawQuickSINPTAMiniature()
        {
            try
            {
                if (QuickSINResultHasSession)
                {
                    // The audiogram side length is the panel width capped at a third of this
                    // control's width. Example: panel 500 wide, control 900 wide gives a cap of
                    // 300, so the audiogram is rendered 300 by 300.
                    int picWidth = splitContainerQuickSIN.Panel2.Width;
                    if (picWidth > (Width / 3)) picWidth = (Width / 3);
                    // The canvas keeps the full panel size, not picWidth, so the square audiogram
                    // sits centred with white margins around it.
                    Image image = new Bitmap(splitContainerQuickSIN.Panel2.Width, splitContainerQuickSIN.Panel2.Height);
                    using (Graphics graph = Graphics.FromImage(image))
                    {
                        // Height and width both get picWidth, so the rendered audiogram is square.
                        // This changes the shared display control's resolution before
                        // AudiogramPictureToDump is called.
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.AudiogramPictureResolutionHeight = picWidth;
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.AudiogramPictureResolutionWidth = picWidth;

                        Image img2 = MainForm.GetInstance.RightControl.AudiogramDisplayControl.AudiogramPictureToDump(true);

                        // Centres img2 on the canvas. Example: a 600x400 canvas and a 200x200
                        // image give the point (200, 100).
                        Point p = new Point(image.Width / 2 - img2.Width / 2, image.Height / 2 - img2.Height / 2);
                        graph.FillRectangle(Brushes.White, 0, 0, image.Width, image.Height);
                        graph.DrawImage(img2, p);
                        using (Pen pn = new Pen(Brushes.Gray))
                        {
                            // A gray vertical line down the left edge separates the miniature from
                            // the QuickSIN content beside it.
                            Point p1 = new Point(0, 0);
                            Point p2 = new Point(0, image.Height);
                            graph.DrawLine(pn, p1, p2);
                        }
                    }
                    // The picture box gets a clone, so the working bitmap can be disposed right
                    // away without affecting what is shown.
                    picBoxPTAMiniatureQS.Image = (Image)image.Clone();
                    image.Dispose();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills the tympanometry test T1 with the current patient and operator, then with
        /// instrument data. The instrument branch is picked by precedence: first the D2 device type
        /// string, then the connected device's own type, then the tympanometer control panel
        /// feature flag. If none of these match, the fields get empty strings and "N/A".
        /// </summary>
        public void FillInTympanometerTestInformation()
        {
            SessionManager.GetInstance.T1.Patient = SessionManager.GetInstance.CurrentPatient;
            SessionManager.GetInstance.T1.Operator = SessionManager.GetInstance.CurrentOperator;
            // This first check reads the type from the D2 sub-device, while the next branch reads
            // the connected device itself. Calibration date and serial number come from whichever
            // object matched.
            if (USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType == "TSM400")
            {
                SessionManager.GetInstance.T1.InstrumentCalibrationDate = USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate;
                SessionManager.GetInstance.T1.InstrumentSerialNumber = USBManager.GetInstance.ConnectedDevice.D2.Serielnumber;
                SessionManager.GetInstance.T1.InstrumentType = "Quadetor TSM400 Tympanometer";
            }
            else if (USBManager.GetInstance.ConnectedDevice.UsbDeviceType == "TSM500")
            {
                SessionManager.GetInstance.T1.InstrumentCalibrationDate = USBManager.GetInstance.ConnectedDevice.CalibrationDate;
                SessionManager.GetInstance.T1.InstrumentSerialNumber = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                SessionManager.GetInstance.T1.InstrumentType = "Quadetor TSM500 Tympanometer/Audiometer";
            }
            else if (InstrumentManager.GetInstance.Feature.TympControlpanel)
            {
                // Another tympanometer on D1 (T830, T840), as its panel names it on arrival.
                SessionManager.GetInstance.T1.InstrumentCalibrationDate = USBManager.GetInstance.ConnectedDevice.CalibrationDate;
                // The instrument type is built from the device's type string. Example: a device
                // type "X" gives "X Tympanometer".
                SessionManager.GetInstance.T1.InstrumentSerialNumber = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                SessionManager.GetInstance.T1.InstrumentType = USBManager.GetInstance.ConnectedDevice.UsbDeviceType + " Tympanometer";
            }
            else
            {
                SessionManager.GetInstance.T1.InstrumentCalibrationDate = "";
                SessionManager.GetInstance.T1.InstrumentSerialNumber = "";
                SessionManager.GetInstance.T1.InstrumentType = "N/A";
            }
            // Custom fields are copied under every program interface. The demographic fields below
            // are set only for the DEFAULT interface; under any other interface T1 keeps whatever
            // it already held.
            SessionManager.GetInstance.T1.CustomFields = SessionManager.GetInstance.CurrentPatient.CustomFields;

            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
            {
                SessionManager.GetInstance.T1.Department = SessionManager.GetInstance.CurrentPatient.Department;
                SessionManager.GetInstance.T1.FirmSchool = SessionManager.GetInstance.CurrentPatient.FirmSchool;
                SessionManager.GetInstance.T1.OperatorClinic = SessionManager.GetInstance.CurrentOperator.FirmSchool;
                SessionManager.GetInstance.T1.PatientAge = SessionManager.GetInstance.CurrentPatient.CalculateAge();
                SessionManager.GetInstance.T1.OperatorName = SessionManager.GetInstance.CurrentOperator.Name.ToString();
            }
        }

        /// <summary>
        /// Keeps the operation panel container as wide as this control and re-applies the active
        /// panel so it re-lays out. It also re-centres the category combo box horizontally in the
        /// calculations tab. Example: a client width of 800 and a combo width of 200 give Left =
        /// 300.
        /// </summary>
        private void RightControl_SizeChanged(object sender, EventArgs e)
        {
            _operationControlContainer.Width = this.Width;
            _operationControlContainer.ChangeControlPanel(_operationControlContainer.GetActiveControlPanel);
            cmbSelectedCategory.Left = (tabCalculations.ClientSize.Width - cmbSelectedCategory.Width) / 2;
            cmbSelectedCategory.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(12);
        }

        /// <summary>
        /// Swaps the calculation control in the calculations tab for the one matching the selected
        /// category's Type string. Each new control is centred horizontally 45 DPI-corrected pixels
        /// from the top. The old control is removed from the tab before the switch. If no case
        /// matches, nothing new is added and categoryControl still refers to the removed control.
        /// </summary>
        private void cmbSelectedCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            categoryControl.Visible = true;
            tabCalculations.Controls.Remove(categoryControl);
            Cat selectedCategory = cmbSelectedCategory.SelectedItem as Cat;

            switch (selectedCategory.Type)
            {
                case "HSE":
                    categoryControl = new Cat_HSE_UserControl();
                    categoryControl.Location = new Point((tabCalculations.Width - categoryControl.Width) / 2, GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                    categoryControl.Anchor = AnchorStyles.Top;
                    tabCalculations.Controls.Add(categoryControl);
                    break;
                case "KUU":
                    categoryControl = new Cat_Kuuloluokka_Control();
                    categoryControl.Location = new Point((tabCalculations.Width - categoryControl.Width) / 2, GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                    categoryControl.Anchor = AnchorStyles.Top;
                    tabCalculations.Controls.Add(categoryControl);
                    break;
                case "CAL":
                    // The "CAL" category only gets its real control when WpfAvailable is true;
                    // otherwise an empty UserControl takes its place.
                    categoryControl = WpfAvailable ? CreateWpfFRCalculations() : new UserControl();
                    categoryControl.Location = new Point((tabCalculations.Width - categoryControl.Width) / 2, GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                    categoryControl.Anchor = AnchorStyles.Top;
                    tabCalculations.Controls.Add(categoryControl);
                    break;
                case "NR07":
                    categoryControl = new Cat_NR07_control();
                    categoryControl.Location = new Point((tabCalculations.Width - categoryControl.Width) / 2, GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                    categoryControl.Anchor = AnchorStyles.Top;
                    tabCalculations.Controls.Add(categoryControl);
                    break;
                case "NorwegianHearingLoss":
                    categoryControl = new Cat_NorwegianHearingLoss();
                    categoryControl.Location = new Point((tabCalculations.Width - categoryControl.Width) / 2, GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                    categoryControl.Anchor = AnchorStyles.Top;
                    tabCalculations.Controls.Add(categoryControl);
                    break;
            }
            // The chosen index is stored as the default category and pushed through
            // UpdateCategorySettings, so the same category can be restored later.
            RefreshCategoryControl();
            UserSettingsManager.GetInstance.CategorySettings.DefaultCategoryIndex = cmbSelectedCategory.SelectedIndex;
            UserSettingsManager.GetInstance.UpdateCategorySettings();
        }

        /// <summary>
        /// Public entry point that runs the tab-change logic from outside, with this control as
        /// sender.
        /// </summary>
        public void Call_tcMeasure_SelectedIndexChanged()
        {
            tcMeasure_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing while _clearingTabPages is set, so removing tab pages in bulk does not
        /// trigger tab handling for each removal.
        /// </summary>
        private void tcMeasure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_clearingTabPages)
            {
                if (_selectedTab == tabZenrefen)
                {
                    // Images held by the Zenrefen test are released when the user leaves that tab,
                    // but only if an A1 session exists.
                    if (SessionManager.GetInstance.A1 != null)
                        SessionManager.GetInstance.A1.ZenrefenTest.DisposeImages();
                }
                // SelectedIndex is -1 when no tab is selected, for example once every page has
                // been removed. TabControlPressed runs only for a real selection.
                if (tcMeasure.SelectedIndex != -1)
                {
                    TabControlPressed();
                }
            }
        }

        /// <summary>
        /// Toggles whether the QuickSIN splitter can move. On locking, it saves the right panel's
        /// share as a rounded percentage of the average of the container width and splitter
        /// distance. The lock state is saved to the config file in both directions.
        /// </summary>
        private void btnLockSplitter_Click(object sender, EventArgs e)
        {
            splitContainerQuickSIN.IsSplitterFixed = !splitContainerQuickSIN.IsSplitterFixed;
            if (splitContainerQuickSIN.IsSplitterFixed)
            {
                btnLockSplitter.Image = Resources.small_lock_open;
                // Example: a container 900 wide with the splitter at 600 gives controlDiff = 300
                // and totalWidth = 750, so 300 / 750 * 100 rounds to 40. totalWidth is a double,
                // so the division is not integer division.
                int controlDiff = splitContainerQuickSIN.Width - splitContainerQuickSIN.SplitterDistance;
                double totalWidth = (splitContainerQuickSIN.Width + splitContainerQuickSIN.SplitterDistance) / 2.00;
                _splitPercentage = (int)Math.Round((controlDiff / totalWidth) * 100);
                if (_splitPercentage != UserSettingsManager.GetInstance.QuickSINSettings.PTAMiniatureSplitterDistance)
                    UserSettingsManager.GetInstance.QuickSINSettings.PTAMiniatureSplitterDistance = _splitPercentage;
            }
            else
            {
                btnLockSplitter.Image = Resources.small_lock;
            }
            UserSettingsManager.GetInstance.QuickSINSettings.LockQuickSINViewSplitter = splitContainerQuickSIN.IsSplitterFixed;
            UserSettingsManager.GetInstance.UpdateQuickSINSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();
        }

        /// <summary>
        /// Stores the miniature visibility in the QuickSIN settings object and shows the splitter
        /// lock button only while the miniature is shown. UpdateSize then runs before Refresh, so
        /// the repaint uses the new layout.
        /// </summary>
        private void chkBoxPTAMiniature_CheckStateChanged(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.QuickSINSettings.ShowPTAMiniature = chkBoxPTAMiniature.Checked;
            btnLockSplitter.Visible = UserSettingsManager.GetInstance.QuickSINSettings.ShowPTAMiniature;
            UpdateSize();
            Refresh();
        }

        /// <summary>
        /// The flag is set before SaveDataInternal runs. The button stays disabled until another
        /// change, such as the notes option below, enables it again.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            _saveButtonPressed = true;
            SaveDataInternal();
            btnSaveChanges.Enabled = false;
        }

        /// <summary>
        /// Flips the single/dual data table layout and saves it through UpdateAudiogramLayout
        /// before changing the button image. UpdateControlSize then lays out the tables for the new
        /// mode.
        /// </summary>
        private void btnSingleDualTable_Click(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.AudiogramLayout.DualTable = !UserSettingsManager.GetInstance.AudiogramLayout.DualTable;
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            if (UserSettingsManager.GetInstance.AudiogramLayout.DualTable)
            {
                btnSingleDualTable.Image = Resources.dual_table;
            }
            else
            {
                btnSingleDualTable.Image = Resources.single_tables;
            }
            UpdateControlSize();
        }

        /// <summary>
        /// One-time setup when the control loads. It subscribes to tympanogram transmissions, sizes
        /// the tab headers for DPI, applies language and scaling, and adjusts fields for the XML2
        /// interface. It also registers this control's audiogram and speech engines as
        /// ReportManager's active engines, restores the table and miniature settings, and finally
        /// fills the category list.
        /// </summary>
        private void RightControl_Load(object sender, EventArgs e)
        {

            InstrumentManager.GetInstance.TympanogramTransmitEvent += new EventHandler(InstrumentManagerControl_TympanogramTransmitEvent);

            //Set the size of the tabcontrol
            tcMeasure.ItemSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(30));

            //Initialize the layout buttons right
            InitializeLayoutButtons();

            SetLanguage();

            RescaleDPISensitiveControls();

            btnSaveChanges.Enabled = false;

            // Under the XML2 interface the test method field is hidden and the operator name
            // becomes editable.
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2)
            {
                lblTestMethod.Visible = false;
                txtTestMethod.Visible = false;
                txtOperatorName.Enabled = true;
            }
            ToggleAudiogramLayoutButtonsVisibility(false);

            InitializeDataTableCheckBoxes();

            // Reports draw through these engines, so this control's audiogram and speech graphics
            // become the ones used by ReportManager.
            ReportManager.GetInstance.ActiveAudioSessionDisplayEngine = AudiogramDisplayControl;

            ReportManager.GetInstance.ActiveSpeechGraphicsEngine = MainSpeechGraphics;

            if (UserSettingsManager.GetInstance.AudiogramLayout.DualTable)
            {
                btnSingleDualTable.Image = Resources.dual_table;
            }
            else
            {
                btnSingleDualTable.Image = Resources.single_tables;
            }
            //Show PTA miniature grid in QuickSIN tab
            chkBoxPTAMiniature.Checked = UserSettingsManager.GetInstance.QuickSINSettings.ShowPTAMiniature;
            btnLockSplitter.Visible = UserSettingsManager.GetInstance.QuickSINSettings.ShowPTAMiniature;

            UpdateCategories();
        }

        #region DataTable tab

        /// <summary>
        /// Shared handler for the data table check boxes; it recomputes which table items are
        /// enabled whenever any of them changes.
        /// </summary>
        private void cbCheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledTableItems();
        }

        /// <summary>
        /// Each layout button keeps its ToolTip in Tag. The tooltip is switched on while the
        /// pointer is over the button and switched off when it leaves.
        /// </summary>
        private void btnLayoutButton_MouseEnter(object sender, EventArgs e)
        {
            NoFocusBorderCheckBox focusTest = sender as NoFocusBorderCheckBox;
            ((ToolTip)focusTest.Tag).Active = true;
        }

        private void btnLayoutButton_MouseLeave(object sender, EventArgs e)
        {
            NoFocusBorderCheckBox focusTest = sender as NoFocusBorderCheckBox;
            ((ToolTip)focusTest.Tag).Active = false;
        }

        #endregion

        #region Manual Test tab

        /// <summary>
        /// When the manual-test option to move the mouse cursor is on, moving over this panel while
        /// the audiogram cursor differs from its last committed position snaps the cursor back,
        /// using the same logic as leaving the audiogram.
        /// </summary>
        private void tableLayoutPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            if (UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor)
            {
                if (_audiogramDisplayControl.Cursorposition.freqIndex != _audiogramDisplayControl.Cursorposition.LastfreqIndex || _audiogramDisplayControl.Cursorposition.dBlevel != _audiogramDisplayControl.Cursorposition.LastdBlevel)
                {
                    _audiogramDisplayControl_OnCursorOutOfAudiogram(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Notes tab

        /// <summary>
        /// Each pair of check boxes below works as a mutually exclusive yes/no answer for one
        /// custom field, found by the text of its row label, so the label text must match the
        /// field's name. Checking one box unchecks its partner and writes "Si" or "No". The
        /// partner's own handler then fires but does nothing, because that box is now unchecked.
        /// Unchecking a box by hand leaves the stored value unchanged.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label1.Text).Value = "Si";
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox1.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label1.Text).Value = "No";
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                checkBox3.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label2.Text).Value = "Si";
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox4.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label2.Text).Value = "No";
            }
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                checkBox5.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label3.Text).Value = "Si";
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                checkBox6.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label3.Text).Value = "No";
            }
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
            {
                checkBox7.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label4.Text).Value = "Si";
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
            {
                checkBox8.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label4.Text).Value = "No";
            }
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10.Checked)
            {
                checkBox9.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label5.Text).Value = "Si";
            }
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked)
            {
                checkBox10.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label5.Text).Value = "No";
            }
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox12.Checked)
            {
                checkBox11.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label6.Text).Value = "Si";
            }
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox11.Checked)
            {
                checkBox12.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label6.Text).Value = "No";
            }
        }

        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox14.Checked)
            {
                checkBox13.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label7.Text).Value = "Si";
            }
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox13.Checked)
            {
                checkBox14.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label7.Text).Value = "No";
            }
        }

        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox16.Checked)
            {
                checkBox15.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label8.Text).Value = "Si";
            }
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox15.Checked)
            {
                checkBox16.Checked = false;
                SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label8.Text).Value = "No";
            }
        }

        /// <summary>
        /// Stores the free-text box contents directly, on every keystroke, in the custom field
        /// named by label9's text.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(label9.Text).Value = textBox2.Text;
        }

        /// <summary>
        /// Changing the append-operator-and-date option clears the saved flag and re-enables the
        /// save button, so the change can be saved explicitly.
        /// </summary>
        private void cbAppendOpAndTimeAndDate_CheckedChanged(object sender, EventArgs e)
        {
            _saveButtonPressed = false;
            UserSettingsManager.GetInstance.GeneralSettings.AppendOperatorAndTimeAndDateToNotes = cbAppendOpAndTimeAndDate.Checked;
            UserSettingsManager.GetInstance.UpdateGeneralSettings();
            btnSaveChanges.Enabled = true;
        }
        #endregion

        #region QuickSIN tab

        /// <summary>
        /// The miniature is redrawn on every splitter move so its size follows the new right panel
        /// width.
        /// </summary>
        private void splitContainerQuickSIN_SplitterMoved(object sender, SplitterEventArgs e)
        {
            DrawQuickSINPTAMiniature();
        }

        #endregion

        #region PT events

        #region Desktop control events

        /// <summary>
        /// Passes the audiogram cursor to the active control panel. Without a USB200 panel, the
        /// position goes into _PTControlPanel. With one, it is written into the USB200 M0 message's
        /// G0 group and executed straight away. In both cases the ear index is passed on only in
        /// the dual-audiogram layout.
        /// </summary>
        private void _audiogramControl_OnCursorChange(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
                    _PTControlPanel.leftrightIndex = _audiogramDisplayControl.Cursorposition.leftrightIndex;
                _PTControlPanel.freqIndex = _audiogramDisplayControl.Cursorposition.freqIndex;
                _PTControlPanel.dBlevel = _audiogramDisplayControl.Cursorposition.dBlevel;
            }
            else
            {
                if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
                    USBManager.GetInstance.ConnectedDevice.USB200.M0.G0.Cursor_Ear.Value = (byte)_audiogramDisplayControl.Cursorposition.leftrightIndex;

                // The ear and dB values are narrowed to the byte and Int16 fields the message
                // holds. DoNotAnswer is set before Execute on this path.
                USBManager.GetInstance.ConnectedDevice.USB200.M0.G0.Cursor_Frequency.Index = _audiogramDisplayControl.Cursorposition.freqIndex;
                USBManager.GetInstance.ConnectedDevice.USB200.M0.G0.CH1.Cursor_dB.dB = (Int16)_audiogramDisplayControl.Cursorposition.dBlevel;
                USBManager.GetInstance.ConnectedDevice.USB200.M0.G0.DoNotAnswer.Value = true;
                USBManager.GetInstance.ConnectedDevice.USB200.M0.G0.Execute();
            }
        }

        /// <summary>
        /// Masking on: the desktop panel first gets the mask level and frequency from the cursor.
        /// The USB200 panel instead receives it as a simulated right mouse button press.
        /// </summary>
        private void _audiogramControl_OnMaskingOn(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                _PTControlPanel.MaskingdBlevel = _audiogramDisplayControl.Cursorposition.MaskdBlevel;
                _PTControlPanel.MaskingFreqIndex = _audiogramDisplayControl.Cursorposition.freqIndex;
                _PTControlPanel.SetMaskingOn(true);
            }
            else
            {
                _PT200ControlPanel.MouseRightButton_down();
            }
        }

        /// <summary>
        /// Mirror of masking on. It uses the masking-off variant of the simulated right button for
        /// the USB200 panel.
        /// </summary>
        private void _audiogramControl_OnMaskingOff(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                _PTControlPanel.MaskingdBlevel = _audiogramDisplayControl.Cursorposition.MaskdBlevel;
                _PTControlPanel.MaskingFreqIndex = _audiogramDisplayControl.Cursorposition.freqIndex;
                _PTControlPanel.SetMaskingOff(true);
            }
            else
            {
                _PT200ControlPanel.MouseRightButton_down_MaskingOff();
            }
        }

        /// <summary>
        /// Tone off from the audiogram maps to the desktop panel's tone-off keypress, or to
        /// releasing interrupter 1 on the USB200 panel.
        /// </summary>
        private void _audiogramControl_OnToneOff(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                _PTControlPanel.Keypress_SetToneOff();
            else
                _PT200ControlPanel.KeyUp_Interupter_1();
        }

        /// <summary>
        /// Tone on maps to the desktop panel's tone-on keypress, or to pressing interrupter 1 on
        /// the USB200 panel.
        /// </summary>
        private void _audiogramControl_OnToneOn(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                _PTControlPanel.Keypress_SetToneOn(true);
            else
                _PT200ControlPanel.KeyDown_Interupter_1();
        }
        /// <summary>
        /// Restores the cursor to its last committed position when the pointer leaves the
        /// audiogram. On the USB200 path this happens only when the panel has mouse cursor control;
        /// the Last values are written into M0 and UpdateCursor(false) runs before the message
        /// executes. On the desktop path it happens only when mouse click and cursor are enabled;
        /// display and panel are both reset to the Last values and the cursor is redrawn.
        /// </summary>
        private void _audiogramDisplayControl_OnCursorOutOfAudiogram(object sender, EventArgs e)
        {
            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                if (_PT200ControlPanel.MouseCursorControl)
                {
                    M0_class myMessage = USBManager.GetInstance.ConnectedDevice.USB200.M0;
                    myMessage.G0.Cursor_Ear.Value = (byte)_audiogramDisplayControl.Cursorposition.LastleftrightIndex;
                    myMessage.G0.CH1.Cursor_dB.dB = (Int16)_audiogramDisplayControl.Cursorposition.LastdBlevel;
                    myMessage.G0.Cursor_Frequency.Index = _audiogramDisplayControl.Cursorposition.LastfreqIndex;
                    _PT200ControlPanel.UpdateCursor(false);
                    myMessage.G0.DoNotAnswer.Value = true;
                    myMessage.G0.Execute();
                }
            }
            else
            {
                if (_audiogramDisplayControl.MouseClickAndCursorEnable)
                {
                    _audiogramDisplayControl.Cursorposition.leftrightIndex = _audiogramDisplayControl.Cursorposition.LastleftrightIndex;
                    _PTControlPanel.leftrightIndex = _audiogramDisplayControl.Cursorposition.leftrightIndex;
                    _audiogramDisplayControl.Cursorposition.dBlevel = _audiogramDisplayControl.Cursorposition.LastdBlevel;
                    _audiogramDisplayControl.Cursorposition.freqIndex = _audiogramDisplayControl.Cursorposition.LastfreqIndex;
                    _PTControlPanel.dBlevel = _audiogramDisplayControl.Cursorposition.dBlevel;
                    _PTControlPanel.freqIndex = _audiogramDisplayControl.Cursorposition.freqIndex;
                    _audiogramDisplayControl.RefreshCursor();
                }
            }
        }
        #endregion

        /// <summary>
        /// Mirrors the desktop panel state onto the audiogram: indicators, cursor, bone and
        /// binaural flags. Current and Last positions get the same values, so a later
        /// out-of-audiogram revert returns to this position.
        /// </summary>
        private void _PTControlPanel_UpdataAudiogramCursor(object sender, EventArgs e)
        {
            _audiogramDisplayControl.PatientResponseIndicator = _PTControlPanel.PatientResponse;
            _audiogramDisplayControl.ToneIndicator = _PTControlPanel.Tone;
            _audiogramDisplayControl.Cursorposition.leftrightIndex = _PTControlPanel.leftrightIndex;
            _audiogramDisplayControl.Cursorposition.freqIndex = PureToneControlPanel.freqIndex;
            _audiogramDisplayControl.Cursorposition.dBlevel = PureToneControlPanel.dBlevel;
            _audiogramDisplayControl.Cursorposition.LastleftrightIndex = _PTControlPanel.leftrightIndex;
            _audiogramDisplayControl.Cursorposition.LastdBlevel = _PTControlPanel.dBlevel;
            _audiogramDisplayControl.Cursorposition.LastfreqIndex = _PTControlPanel.freqIndex;
            _audiogramDisplayControl.ControlWithBone = _PTControlPanel.ControlWithBone;
            _audiogramDisplayControl.Cursorposition.Binaural = _PTControlPanel.Binaural;
            // In the dual-audiogram layout only the chart for the active ear is refreshed: index 0
            // refreshes the first chart and any other index the second. The single layout
            // refreshes both.
            if (UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                if (_PTControlPanel.leftrightIndex == 0)
                    _audiogramDisplayControl.RefreshCursor(true, false);
                else
                    _audiogramDisplayControl.RefreshCursor(false, true);
            }
            else
                _audiogramDisplayControl.RefreshCursor(true, true);
        }

        /// <summary>
        /// The Weber audiogram always uses ear index 2, bone conduction and binaural mode, with no
        /// patient response indicator. Frequency and level come from the Weber panel.
        /// </summary>
        private void WeberControlPanel_UpdateAudiogramCursor(object sender, EventArgs e)
        {
            audioGraphicsEngineWeber.PatientResponseIndicator = false;
            audioGraphicsEngineWeber.ToneIndicator = _weberControlPanel.Tone;
            audioGraphicsEngineWeber.Cursorposition.leftrightIndex = 2;
            audioGraphicsEngineWeber.Cursorposition.freqIndex = _weberControlPanel.FreqIndex;
            audioGraphicsEngineWeber.Cursorposition.dBlevel = _weberControlPanel.dBLevel;
            audioGraphicsEngineWeber.Cursorposition.LastleftrightIndex = 2;
            audioGraphicsEngineWeber.Cursorposition.LastdBlevel = _weberControlPanel.dBLevel;
            audioGraphicsEngineWeber.ControlWithBone = true;
            audioGraphicsEngineWeber.Cursorposition.Binaural = true;
            audioGraphicsEngineWeber.RefreshCursor(true, true);
        }

        #region Desktop control events

        private void _audiogramControlWeber_OnCursorChange(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Weber tone events reach the Weber panel only when no USB200 control panel is active;
        /// otherwise they are ignored.
        /// </summary>
        private void _audiogramControlWeber_OnToneOff(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                _weberControlPanel.Keypress_SetToneOff();
            }
        }

        private void _audiogramControlWeber_OnToneOn(object sender, EventArgs e)
        {
            if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
            {
                _weberControlPanel.Keypress_SetToneOn();

            }
        }
        private void _audiogramDisplayControlWeber_OnCursorOutOfAudiogram(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion
    }
}
