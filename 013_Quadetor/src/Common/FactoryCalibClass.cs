using System;
using System.Xml.Linq;
using UsbLibrary;

namespace Quadetor.Common
{
	/// <summary>
	/// Service tool: reads the factory calibration block of the connected device value by value
	/// (protocol 2), keeps it with the device identity and transducers, and saves or reads it as XML.
	/// While Active is set, USBForm hands every report to ReceiveData instead of its own parser.
	/// </summary>
	public class FactoryCalibClass
	{
		public event EventHandler OnCompleteEvent;
		public event EventHandler OnReadErrorEvent;

		public const int NumberOfCalValues = 148;
		public bool Active = false;
		public int[] CalVal = new int[NumberOfCalValues];
		public string Serielnumber = "";
		public string CalibrationDate = "";
		public string CurrentFilename = "";
		public int TransducerHeadphone1;
		public int TransducerHeadphone2;
		public int TransducerBone;
		public int TransducerFF_speaker1;
		public int TransducerFreeFieldAngle;
		public string myQuadetorDeviceType = "";

		private UsbHidPort _port;
		private int _index;
		private System.Windows.Forms.Timer _readTimeOut = new System.Windows.Forms.Timer();

		public FactoryCalibClass()
		{
			_readTimeOut.Interval = 500;
			_readTimeOut.Tick += new EventHandler(ReadTimeOut_Tick);
		}

		public FactoryCalibClass(ref UsbHidPort port) : this()
		{
			_port = port;
		}

		/// <summary>
		/// Starts reading all values; OnCompleteEvent follows the last one, OnReadErrorEvent a value that does not come.
		/// </summary>
		public void ReadCalValuesFromInstrument()
		{
			if (_port == null || _port.SpecifiedDevice == null)
			{
				if (OnReadErrorEvent != null) OnReadErrorEvent(this, EventArgs.Empty);
				return;
			}
			Serielnumber = _port.SpecifiedDevice.GetSerialNumber();
			CalibrationDate = _port.SpecifiedDevice.GetIndexedString(4);
			myQuadetorDeviceType = Presentation.USBForm.GetInstance.UsbDeviceType;
			TransducerManager tm = TransducerManager.GetInstance;
			TransducerHeadphone1 = tm.Headphone1.Index;
			TransducerHeadphone2 = tm.Headphone2.Index;
			TransducerBone = tm.Bone.Index;
			TransducerFF_speaker1 = tm.FF_speaker1.Index;
			TransducerFreeFieldAngle = tm.FreeFieldAngle.Index;
			CalVal = new int[NumberOfCalValues];
			_index = 0;
			Active = true;
			RequestValue();
		}

		private void RequestValue()
		{
			byte[] report = new byte[_port.SpecifiedDevice.InputReportLength];
			report[1] = (byte)_index;
			report[4] = 2;
			_readTimeOut.Stop();
			_readTimeOut.Start();
			_port.SpecifiedDevice.SendData(report);
		}

		/// <summary>
		/// A report while Active: data[0] report id, data[4] control id 2 carries index data[1] and value data[2] + 256*data[3].
		/// </summary>
		public void ReceiveData(byte[] data)
		{
			if (!Active || data.Length < 5 || data[4] != 2 || data[1] != _index) return;
			CalVal[_index] = data[2] + data[3] * 256;
			_index++;
			if (_index < CalVal.Length)
			{
				RequestValue();
				return;
			}
			_readTimeOut.Stop();
			Active = false;
			if (OnCompleteEvent != null) OnCompleteEvent(this, EventArgs.Empty);
		}

		private void ReadTimeOut_Tick(object sender, EventArgs e)
		{
			_readTimeOut.Stop();
			if (!Active) return;
			Active = false;
			if (OnReadErrorEvent != null) OnReadErrorEvent(this, EventArgs.Empty);
		}

		/// <summary>
		/// Writes the transducer assignment held here to the device (protocol 8 write).
		/// </summary>
		public void WriteFactoryCalToInstrument()
		{
			Presentation.USBForm.GetInstance.send_command7(TransducerHeadphone1, 1, TransducerBone, 8,
				TransducerFF_speaker1, TransducerHeadphone2, TransducerFreeFieldAngle);
		}

		public void SaveToFile(string filename)
		{
			XElement values = new XElement("CalValues");
			for (int i = 0; i < CalVal.Length; i++)
				values.Add(new XElement("CalVal", new XAttribute("Index", i), CalVal[i]));
			new XDocument(new XElement("FactoryCalibration",
				new XElement("Serielnumber", Serielnumber),
				new XElement("CalibrationDate", CalibrationDate),
				new XElement("QuadetorDeviceType", myQuadetorDeviceType),
				new XElement("Headphone1", TransducerHeadphone1),
				new XElement("Headphone2", TransducerHeadphone2),
				new XElement("Bone", TransducerBone),
				new XElement("FF_speaker1", TransducerFF_speaker1),
				new XElement("FreeFieldAngle", TransducerFreeFieldAngle),
				values)).Save(filename);
			CurrentFilename = filename;
		}

		public void ReadFile(string filename)
		{
			XElement root = XDocument.Load(filename).Root;
			Serielnumber = (string)root.Element("Serielnumber");
			CalibrationDate = (string)root.Element("CalibrationDate");
			myQuadetorDeviceType = (string)root.Element("QuadetorDeviceType");
			TransducerHeadphone1 = (int)root.Element("Headphone1");
			TransducerHeadphone2 = (int)root.Element("Headphone2");
			TransducerBone = (int)root.Element("Bone");
			TransducerFF_speaker1 = (int)root.Element("FF_speaker1");
			TransducerFreeFieldAngle = (int)root.Element("FreeFieldAngle");
			CalVal = new int[NumberOfCalValues];
			foreach (XElement v in root.Element("CalValues").Elements("CalVal"))
				CalVal[(int)v.Attribute("Index")] = (int)v;
			CurrentFilename = filename;
		}
	}
}
