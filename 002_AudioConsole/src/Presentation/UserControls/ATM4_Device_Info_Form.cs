/*
 * Shows what the connected device reports about itself in a read-only text box; the controls are
 * built in code. The text is read from USBManager when the form loads, so it shows the device
 * connected at that moment, not when the form was constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Identity of the connected ATM4 audiometer as the device reports it: type, serial number,
    /// firmware and calibration date.
    /// </summary>
    public class ATM4_Device_Info_Form : Form
    {
        private TextBox txtInfo;
        private Button btnClose;

        public ATM4_Device_Info_Form()
        {
            txtInfo = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            txtInfo.Location = new Point(12, 12);
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.Size = new Size(336, 110);
            btnClose.Location = new Point(273, 130);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "OK";
            btnClose.Click += new EventHandler(btnClose_Click);
            // Enter presses btnClose, which closes the dialog.
            AcceptButton = btnClose;
            ClientSize = new Size(360, 166);
            Controls.Add(txtInfo);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ATM4_Device_Info_Form";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ATM4";
            // Load fires when the form is first shown, so the device values are read at that
            // point.
            Load += new EventHandler(ATM4_Device_Info_Form_Load);
            ResumeLayout(false);
        }

        private void ATM4_Device_Info_Form_Load(object sender, EventArgs e)
        {
            Quadetor.Presentation.USBForm device = USBManager.GetInstance.ConnectedDevice;
            // A multiline TextBox needs \r\n to start a new line, so each value gets a line of its
            // own.
            txtInfo.Text = "Device type: " + device.UsbDeviceType + "\r\n" +
                           "Serial number: " + device.Serielnumber + "\r\n" +
                           "Firmware version: " + device.FirmwareVersion + "\r\n" +
                           "Calibration date: " + device.CalibrationDate;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
