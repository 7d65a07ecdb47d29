using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Imports measurements stored on a stand-alone instrument. The list is asked for with
    /// function 3 of register group 20 (as the instrument's "transmit" key does); the instrument
    /// answers with group 21, three records at a time. Importing sends the chosen record's ID
    /// back with the same function, upon which the instrument transmits that measurement, which
    /// the open operator panel takes into the session; a tympanogram is complete when the
    /// tympanometer is ready again, and the dialog closes then. Tympanograms come from the tympanometer
    /// (D2 when one is connected there), audiograms from the audiometer.
    /// </summary>
    public class ImportMeasurementsFromDevice : Form
    {
        private const byte FUNCTION_TRANSMIT = 3;

        private readonly bool _newTest;
        private readonly MeasureTypes _measureType;
        private readonly USB200_class _usb200;
        private bool _importCurrent = false;

        private ListBox lbMeasurements;
        private Button btnImport;
        private Button btnCancel;

        public ImportMeasurementsFromDevice(bool newTest, MeasureTypes measureType)
        {
            _newTest = newTest;
            _measureType = measureType;
            Quadetor.Presentation.USBForm device = USBManager.GetInstance.ConnectedDevice;
            _usb200 = (measureType == MeasureTypes.ImpedanceSession && device.D2 != null && device.D2.QuadetorDeviceArrivedAndReady) ? device.D2.USB200 : device.USB200;

            lbMeasurements = new ListBox();
            btnImport = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lbMeasurements.Location = new Point(12, 12);
            lbMeasurements.Size = new Size(360, 200);
            lbMeasurements.DoubleClick += new EventHandler(btnImport_Click);
            btnImport.Location = new Point(216, 222);
            btnImport.Size = new Size(75, 25);
            btnImport.Text = "Import";
            btnImport.Click += new EventHandler(btnImport_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(297, 222);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Cancel";
            AcceptButton = btnImport;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 258);
            Controls.Add(lbMeasurements);
            Controls.Add(btnImport);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportMeasurementsFromDevice";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import from device";
            Load += new EventHandler(ImportMeasurementsFromDevice_Load);
            FormClosed += new FormClosedEventHandler(ImportMeasurementsFromDevice_FormClosed);
            ResumeLayout(false);
        }

        /// <summary>
        /// True once a measurement was requested from the instrument.
        /// </summary>
        public bool CompletedImport { get; private set; }

        /// <summary>
        /// Takes the measurement the instrument holds at present, without the dialog: the first
        /// record of the list it sends.
        /// </summary>
        public void ImportCurrentMeassure()
        {
            _importCurrent = true;
            Subscribe(true);
            RequestList();
        }

        private void ImportMeasurementsFromDevice_Load(object sender, EventArgs e)
        {
            Subscribe(true);
            RequestList();
        }

        private void ImportMeasurementsFromDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            Subscribe(false);
            _usb200.M100.G100.Ready.OnValOn -= new EventHandler(MeasurementReceived);
        }

        /// <summary>
        /// The tympanometer is ready again after sending the measurement.
        /// </summary>
        private void MeasurementReceived(object sender, EventArgs e)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new EventHandler(MeasurementReceived), new object[] { sender, e });
                return;
            }
            _usb200.M100.G100.Ready.OnValOn -= new EventHandler(MeasurementReceived);
            CompletedImport = true;
            if (Visible)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Subscribe(bool on)
        {
            if (_measureType == MeasureTypes.ImpedanceSession)
            {
                if (on) _usb200.M100.G21.OnMeassureListReady += new EventHandler(MeasureListReady);
                else _usb200.M100.G21.OnMeassureListReady -= new EventHandler(MeasureListReady);
            }
            else
            {
                if (on) _usb200.M0.G21.OnMeasureListReady += new EventHandler(MeasureListReady);
                else _usb200.M0.G21.OnMeasureListReady -= new EventHandler(MeasureListReady);
            }
        }

        private void RequestList()
        {
            SendFunction(0);
        }

        private void SendFunction(short recordID)
        {
            if (_measureType == MeasureTypes.ImpedanceSession)
            {
                _usb200.M100.G20.Function.Value = FUNCTION_TRANSMIT;
                _usb200.M100.G20.RecordID.Value = recordID;
                _usb200.M100.G20.Execute();
            }
            else
            {
                _usb200.M0.G20.Function.Value = FUNCTION_TRANSMIT;
                _usb200.M0.G20.RecordID.Value = recordID;
                _usb200.M0.G20.Execute();
            }
        }

        /// <summary>
        /// Adds the found records of the group-21 answer to the list.
        /// </summary>
        private void MeasureListReady(object sender, EventArgs e)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new EventHandler(MeasureListReady), new object[] { sender, e });
                return;
            }
            if (_measureType == MeasureTypes.ImpedanceSession)
            {
                AddRecord(_usb200.M100.G21.Measure1, _usb200.M100.G21.Measure1.MeasureFound);
                AddRecord(_usb200.M100.G21.Measure2, _usb200.M100.G21.Measure2.MeasureFound);
                AddRecord(_usb200.M100.G21.Measure3, _usb200.M100.G21.Measure3.MeasureFound);
            }
            else
            {
                AddRecord(_usb200.M0.G21.Measure1, _usb200.M0.G21.Measure1.MeasureFound);
                AddRecord(_usb200.M0.G21.Measure2, _usb200.M0.G21.Measure2.MeasureFound);
                AddRecord(_usb200.M0.G21.Measure3, _usb200.M0.G21.Measure3.MeasureFound);
            }
            if (_importCurrent && lbMeasurements.Items.Count > 0)
            {
                _importCurrent = false;
                Import((MeasureEntry)lbMeasurements.Items[0]);
                Subscribe(false);
            }
        }

        private void AddRecord(USB200_class.MeasureList record, bool found)
        {
            if (found) lbMeasurements.Items.Add(new MeasureEntry(record.RecordID, record.datetime));
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            MeasureEntry entry = lbMeasurements.SelectedItem as MeasureEntry;
            if (entry == null) return;
            Import(entry);
            if (_measureType == MeasureTypes.ImpedanceSession)
            {
                btnImport.Enabled = false; // closes when the measurement is in
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// A new test is started in the session first when the dialog was opened for one.
        /// </summary>
        private void Import(MeasureEntry entry)
        {
            if (_newTest && _measureType != MeasureTypes.None)
                SessionManager.GetInstance.StartNewTestType = _measureType;
            if (_measureType == MeasureTypes.ImpedanceSession)
                _usb200.M100.G100.Ready.OnValOn += new EventHandler(MeasurementReceived);
            SendFunction(entry.RecordID);
            if (_measureType != MeasureTypes.ImpedanceSession)
                CompletedImport = true;
        }

        private class MeasureEntry
        {
            public readonly short RecordID;
            private readonly DateTime _dateTime;

            public MeasureEntry(short recordID, DateTime dateTime)
            {
                RecordID = recordID;
                _dateTime = dateTime;
            }

            public override string ToString()
            {
                return RecordID + "   " + (_dateTime == DateTime.MinValue ? "" : _dateTime.ToString("g"));
            }
        }
    }
}
