/*
 * Shows or hides the checkbox and label groups for each signal output, loads a received
 * tympanogram into the control, starts a USB device presence check from a button, and releases the
 * designer components on dispose. The tympanogram handler shares state with the rest of the
 * program through singletons: it reads the current patient and session flags from SessionManager,
 * picks its branch from SetupManager's program interface, and takes patient data from MainForm's
 * LeftControl. It stores patient data before it loads the tympanogram and resizes the control.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        #region EnableDisableConductor
        /// <summary>
        /// Left, right and binaural variants of one output family share a single group of six
        /// checkboxes (HL, MCL and UCL, each aided and unaided) and seven labels, so hiding
        /// AirConductorLeft also hides the controls AirConductorRight uses. For example,
        /// AirConductorBinaural with visible false hides all thirteen AC controls. A SignalOutput
        /// value outside the four families matches no case and changes nothing.
        /// </summary>
        private void EnableDisableConductor(SignalOutput signalOutput, bool visible)
        {
            switch (signalOutput)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    cbAIR_HL_AID.Visible = visible;
                    cbAIR_HL_UNAID.Visible = visible;
                    cbAIR_MCL_AID.Visible = visible;
                    cbAIR_MCL_UNAID.Visible = visible;
                    cbAIR_UCL_AID.Visible = visible;
                    cbAIR_UCL_UNAID.Visible = visible;
                    lblAC.Visible = visible;
                    lblAC_AID.Visible = visible;
                    lblAC_HL.Visible = visible;
                    lblAC_img.Visible = visible;
                    lblAC_MCL.Visible = visible;
                    lblAC_UCL.Visible = visible;
                    lblAC_UNAID.Visible = visible;
                    break;
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                case SignalOutput.BoneConductorBinaural:
                    cbBC_HL_AID.Visible = visible;
                    cbBC_HL_UNAID.Visible = visible;
                    cbBC_MCL_AID.Visible = visible;
                    cbBC_MCL_UNAID.Visible = visible;
                    cbBC_UCL_AID.Visible = visible;
                    cbBC_UCL_UNAID.Visible = visible;
                    lblBC.Visible = visible;
                    lblBC_AID.Visible = visible;
                    lblBC_HL.Visible = visible;
                    lblBC_img.Visible = visible;
                    lblBC_MCL.Visible = visible;
                    lblBC_UCL.Visible = visible;
                    lblBC_UNAID.Visible = visible;
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    cbFF_HL_AID.Visible = visible;
                    cbFF_HL_UNAID.Visible = visible;
                    cbFF_MCL_AID.Visible = visible;
                    cbFF_MCL_UNAID.Visible = visible;
                    cbFF_UCL_AID.Visible = visible;
                    cbFF_UCL_UNAID.Visible = visible;
                    lblFF.Visible = visible;
                    lblFF_AID.Visible = visible;
                    lblFF_HL.Visible = visible;
                    lblFF_img.Visible = visible;
                    lblFF_MCL.Visible = visible;
                    lblFF_UCL.Visible = visible;
                    lblFF_UNAID.Visible = visible;
                    break;
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    cbIP_HL_AID.Visible = visible;
                    cbIP_HL_UNAID.Visible = visible;
                    cbIP_MCL_AID.Visible = visible;
                    cbIP_MCL_UNAID.Visible = visible;
                    cbIP_UCL_AID.Visible = visible;
                    cbIP_UCL_UNAID.Visible = visible;
                    lblIP.Visible = visible;
                    lblIP_AID.Visible = visible;
                    lblIP_HL.Visible = visible;
                    lblIP_img.Visible = visible;
                    lblIP_MCL.Visible = visible;
                    lblIP_UCL.Visible = visible;
                    lblIP_UNAID.Visible = visible;
                    break;
            }
        }
        #endregion EnableDisableConductor

        #region InstrumentManagerControl_TympanogramTransmitEvent
        /// <summary>
        /// Event handler for a tympanogram transmitted by the instrument manager. It only loads
        /// data when a patient is selected; otherwise it shows a warning dialog with header and
        /// text taken from the language manager.
        /// </summary>
        private void InstrumentManagerControl_TympanogramTransmitEvent(object sender, EventArgs e)
        {
            if (SessionManager.GetInstance.CurrentPatient != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Test information is filled in only when the session was not started with the new
                // impedance session button.
                if (!SessionManager.GetInstance.NewImpedanceSessionButtonPressed) FillInTympanometerTestInformation();
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
                {
                    // The patients dictionary is keyed by patient ID, and Add throws on a key that
                    // already exists. Because of the ContainsKey check, the first data stored for
                    // an ID stays in place and later transmissions for that patient leave it
                    // unchanged.
                    if (!SessionManager.GetInstance.RememberPatients.ContainsKey(MainForm.GetInstance.LeftControl.GetPatientData().ID))
                        SessionManager.GetInstance.RememberPatients.Add(MainForm.GetInstance.LeftControl.GetPatientData().ID,
                            MainForm.GetInstance.LeftControl.GetPatientData());
                }
                else if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
                {
                    // In NOAH mode the program goes into test mode instead of storing the patient.
                    // The impedance session is then stopped through the left control, unless the
                    // new session button was pressed. Interfaces other than DEFAULT and NOAH skip
                    // both branches.
                    SessionManager.GetInstance.ProgramState = ProgramState.TestMode;
                    if (!SessionManager.GetInstance.NewImpedanceSessionButtonPressed) MainForm.GetInstance.LeftControl.HandleStopTest(MeasureTypes.ImpedanceSession);
                }
                // The tympanogram comes from the session's T1 and is loaded before the control
                // size is recalculated, so the new size reflects the loaded content.
                LoadTympanogram(SessionManager.GetInstance.T1);
                UpdateControlSize();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                FlexibleMessageBox messageBox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                messageBox.HeaderText = LanguageManager.GetInstance.GetItem(261);
                messageBox.MessageText = LanguageManager.GetInstance.GetItem(260);
                messageBox.Icon = MessageBoxIcons.WARNING;
                messageBox.ShowDialog();
            }
        }
        #endregion

        #region button_checkForDevice_Click
        /// <summary>
        /// In dem Fall wird einfach der Button als Knopfd benutzt um den USB-Device zu lsuchen.
        /// Erste um den Vorgang zu sehen, zweite um zu überprüfen, ob das Device angeschlossen wird
        /// </summary>
        private void button_checkForDevice_Click(object sender, EventArgs e)
        {
            // The button caption acts as a busy marker. A click while the caption already shows
            // the search text does nothing, so a running check is not started a second time. This
            // method never restores the caption.
            if (button_checkForDevice.Text != "Suche nach Gerät") 
            {
                button_checkForDevice.Text = "Suche nach Gerät";
                button_checkForDevice.BackColor = Color.Yellow;
                // The yellow caption and colour are set before the check call, so they are already
                // in place when the presence check runs.
                USBManager.GetInstance.ConnectedDevice.CheckIfDevice_D1_IsPresent();
            }          
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void layoutBtnTables_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard dispose pattern: the designer components are released only when disposing is
        /// true, that is, on an explicit Dispose call. The base class is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
