/*
 * Handles menu, toolbar and button events on the main form: opening operator and audiogram
 * dialogs, starting remote support, collapsing or expanding the left panel, stopping a test and
 * changing the current operator. The dialog handlers share one pattern: in tablet mode they clear
 * TopMost before the window opens and set it again afterwards, so a topmost main form does not sit
 * above it. The left-panel handlers treat a first column width equal to the DPI-corrected value 5
 * as the collapsed state and pick arrow images from it. Test control goes through LeftControl,
 * with shared state held in the SetupManager and SessionManager singletons.
 */
using Himsa.Noah.Modules;
using Quadetor.Common;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Microsoft.Win32;

using AudioConsole.Presentation.UserControls;
using AudioConsole.Properties;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using System.Windows.Controls;
using Quadetor;
using ATlib;





namespace  AudioConsole.Presentation.Forms
{
    public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
    {
        /// <summary>
        /// Opens the operator dialog in "MANAGE" mode; ShowDialog blocks, so TopMost is only
        /// restored after the dialog closes.
        /// </summary>
        private void tsmHandleOperators_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            new ManageOperatorsForm(this, "MANAGE").ShowDialog();

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        /// <summary>
        /// Keeps the dialog in _manageAudiogramsForm, replacing any earlier instance on each click.
        /// </summary>
        private void tsmManageAudiograms_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            _manageAudiogramsForm = new ManageAudiograms
            {
                StartPosition = FormStartPosition.CenterParent
            };
            _manageAudiogramsForm.ShowDialog();

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        private void tsmCreateNewOperator_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            new ManageOperatorsForm(this, "CREATE").ShowDialog();

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        /// <summary>
        /// Handles the custom RF_DISABLE_SERIAL_CHECK window message by telling the instrument
        /// manager to run without a license key.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (message.Msg == RF_DISABLE_SERIAL_CHECK)
                InstrumentManager.GetInstance.SetInstrumentNoLicenseKey();

            // Every message, including the custom one, still goes to the base handler so normal
            // window processing continues.
            base.WndProc(ref message);
        }

        /// <summary>
        /// Same as the menu item, but shows a wait cursor while the audiogram dialog is built and
        /// shown.
        /// </summary>
        private void tsbManageAudiogram_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            Cursor.Current = Cursors.WaitCursor;

            _manageAudiogramsForm = new ManageAudiograms
            {
                StartPosition = FormStartPosition.CenterParent
            };
            _manageAudiogramsForm.ShowDialog();

            Cursor.Current = Cursors.Default;

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        private void tsmiRemoteSupport_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            // Process.Start returns once the program is launched, so in tablet mode TopMost is set
            // again right away, not when remote support exits.
            Process.Start(Application.StartupPath + "\\Help\\Diagnostics\\RemoteSupport.exe");

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        private void tsbSaveSession_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a non-modal form for inspecting data objects; each click creates another one.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            DebugDataObjectForm ddof = new DebugDataObjectForm();
            ddof.Show();
        }

        /// <summary>
        /// Toggles the left panel and redraws the toggle button at 13 by 38 DPI-corrected pixels.
        /// </summary>
        private void btnLeftRight_Click(object sender, EventArgs e)
        {
            Size _Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));
            btnLeftRight.Size = _Size;

            // A first column width equal to the DPI-corrected 5 means the panel is collapsed, so
            // this branch expands it.
            if (tableLayoutPanel1.ColumnStyles[0].Width == GeneralHelper.GetInstance.GetDPICorrectedVal(5))
            {
                ExpandLeftSide();
                // Hover images are used because the pointer is still over the button; the arrow
                // shows the direction the next click will move the panel.
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Left_TrapezButton_Hover, _Size, true, InterpolationMode.HighQualityBicubic);
            }
            else
            {
                CollapseLeftSide();
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Right_TrapezButton_Hover, _Size, true, InterpolationMode.HighQualityBicubic);
            }

            // Runs the size-changed handler by hand so the layout is recalculated for the new
            // column widths.
            MainForm_SizeChanged(this, EventArgs.Empty);

            // Puts the pointer at the form's location plus the button's location, offset by
            // DPI-corrected 10 and 50, so the pointer stays near the button after the layout has
            // moved it.
            Cursor.Position = new System.Drawing.Point(this.Location.X + this.btnLeftRight.Location.X + GeneralHelper.GetInstance.GetDPICorrectedVal(10), this.Location.Y + this.btnLeftRight.Location.Y + GeneralHelper.GetInstance.GetDPICorrectedVal(50));




        }

        /// <summary>
        /// Shows the hover image whose arrow points the way a click would move the panel: right
        /// when collapsed, left when expanded.
        /// </summary>
        private void btnLeftRight_MouseEnter(object sender, EventArgs e)
        {
            Size _Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));
            btnLeftRight.Size = _Size;

            if (tableLayoutPanel1.ColumnStyles[0].Width == GeneralHelper.GetInstance.GetDPICorrectedVal(5))
            {
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Right_TrapezButton_Hover, _Size, true, InterpolationMode.HighQualityBicubic);
            }
            else
            {
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Left_TrapezButton_Hover, _Size, true, InterpolationMode.HighQualityBicubic);
            }
            // Turns on the toggle tooltip while the pointer is over the button.
            ttLeftRight.Active = true;
        }

        /// <summary>
        /// Restores the non-hover arrow image for the current panel state and turns the tooltip
        /// off.
        /// </summary>
        private void btnLeftRight_MouseLeave(object sender, EventArgs e)
        {
            Size _Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));

            btnLeftRight.Size = _Size;

            if (tableLayoutPanel1.ColumnStyles[0].Width == GeneralHelper.GetInstance.GetDPICorrectedVal(5))
            {
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Right_TrapezButton, _Size, true, InterpolationMode.HighQualityBicubic);
            }
            else
            {
                btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Left_TrapezButton, _Size, true, InterpolationMode.HighQualityBicubic);
            }
            ttLeftRight.Active = false;
        }

        /// <summary>
        /// Swaps in the hover stop image, scaled to the button's current size.
        /// </summary>
        private void btnStopTest_MouseEnter(object sender, EventArgs e)
        {
            btnStopTest.BackgroundImage = btnStopTest.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_BigStopButtonHover4, btnStopTest.Size, true, InterpolationMode.HighQualityBicubic);
            ttLeftRight.Active = true;
        }

        /// <summary>
        /// Swaps the normal stop image back, scaled to the button's current size.
        /// </summary>
        private void btnStopTest_MouseLeave(object sender, EventArgs e)
        {
            btnStopTest.BackgroundImage = btnStopTest.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_BigStopButton3, btnStopTest.Size, true, InterpolationMode.HighQualityBicubic);
            ttLeftRight.Active = false;
        }

        private void _rightControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts an audio session test through the left control.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            LeftControl.HandleStartTest(MeasureTypes.AudioSession);
        }

        private void _menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }


        private void _leftControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disables the stop button for the whole stop sequence so repeated clicks cannot start it
        /// again midway, and enables it again at the end.
        /// </summary>
        private void btnStopTest_Click(object sender, EventArgs e)
        {
            btnStopTest.Enabled = false;

            // With the XML2 or XML3 interface, stopping closes the XML session, sends a save
            // command, aborts any automatic test and immediately starts a new audio session.
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3)
            {
                HandleXML3Close(false);
                CommandXmlHandler.GetInstance.SendSaveCommand();
                AbortAutoTest();
                LeftControl.StopTest();
                LeftControl.SetButtonLayout(1, 2);
                // The next test type must be set before StartNewTest so the new test is an audio
                // session.
                SessionManager.GetInstance.StartNewTestType = MeasureTypes.AudioSession;
                LeftControl.StartNewTest();
            } else
            {
                LeftControl.StopTest();
            }

            // Recalculates the layout after the test state has changed.
            UpdateSize();
            btnStopTest.Enabled = true;
        }

        /// <summary>
        /// Acts only when the chosen entry differs from the session's current operator index.
        /// </summary>
        private void tsbOperator_DropDownClosed(object sender, EventArgs e)
        {
            if (tsbOperator.SelectedIndex != SessionManager.GetInstance.CurrentOperatorIndex)
            {
                int oldIndex = tsbOperator.SelectedIndex;
                SessionManager.GetInstance.CurrentOperatorIndex = tsbOperator.SelectedIndex;
                SessionManager.GetInstance.CurrentOperator = (Operator)tsbOperator.SelectedItem;
                // With per-operator settings on, the settings are switched and the right-side
                // controls re-customized for the new operator.
                if (SetupManager.GetInstance.AdvancedSettings.EnableMultipleOperatorSettings)
                {
                    UserSettingsManager.GetInstance.SwitchOperatorAndSettings();
                    RightControl.OperationControlContainer.HandleCustomization();
                    // Sets the session's operator index and operator again from the box's
                    // selection after the switch and customization have run.
                    SessionManager.GetInstance.CurrentOperatorIndex = oldIndex;
                    SessionManager.GetInstance.CurrentOperator = (Operator)tsbOperator.SelectedItem;
                }
                
            }

        }
    }
}
