/*
 * Writes a session's patient details and pure-tone thresholds to an XML file named in the XML
 * interface settings. It also reads such files back into the current patient and into a second
 * session held in SessionManager.SA1. ExportAudiogram builds the document from four unaided
 * hearing-level audiograms, each giving a plain and a masked row of eleven frequency tags.
 * GetPatient and GetDataEncryption load the whole document, while GetShadowAudiogram streams
 * elements one at a time through SetPointInShadowAud. The DataEncryption field is shared: export
 * sets it from its argument and reads reset or set it from the file.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.IO;

using ATlib;
using Quadetor.Common;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;

using System.Windows.Forms;




namespace AudioConsole.Persistence.Gateways.Interface
{
    public class XMLInterfaceGateway : IInterfaceGateway
    {
        /// <summary>
        /// Tables used when reading. A tag name is prefix plus frequency, e.g. AIR_L_ with 1000
        /// gives AIR_L_1000, and the frequency index doubles as the audiogram point index.
        /// </summary>
        private string[] Xfrequencies = new string[]{"125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000"};
		private string[] Xtypes = new string[] { "AIR_L_", "AIR_R_", "AIR_MASK_L_", "AIR_MASK_R", "BONE_L_", "BONE_R_", "BONE_MASK_L", "BONE_MASK_R" };
		/// <summary>
		/// Same order as Xtypes; the entry at a matching index names the audiogram passed to
		/// GetAudiogramFromOldACType.
		/// </summary>
		private string[] XRtypes = new string[] { "AIR_L", "AIR_R", "AIR_MASK_L", "AIR_MASK_R", "BONE_L", "BONE_R", "BONE_MASK_L", "BONE_MASK_R" };
        /// <summary>
        /// Overwritten by each export and by GetPatient from the file's flag; GetDataEncryption
        /// only resets it to false and reports the flag through its return value.
        /// </summary>
        public bool DataEncryption = false;
        private PureToneAudiogram ACLeft;
		private PureToneAudiogram ACRight;
		private PureToneAudiogram BCLeft;
		private PureToneAudiogram BCRight;
        /// <summary>
        /// Set once a measurement-time element with a value is read; until then point tags are
        /// ignored. Nothing in this class clears it again, so later reads on the same instance keep
        /// accepting points.
        /// </summary>
        private bool HasShadowData = false;

        #region IInterfaceGateway Members
		/// <summary>
		/// Returns true once the file is saved, and false after any exception, which is shown in a
		/// message box. When local storage is on, SessionManager's A1 session is stored before the
		/// file is written.
		/// </summary>
		public bool ExportAudiogram(AudioSession AudioSession, bool DoEncryption)
        {

			DataEncryption = DoEncryption;
			// The XML settings entry is cast to GenericInterfaceSettings here, for the filename
			// below and in GetPatient, so it must be of that type.
			if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).StoreDataInLocalDB)
			{
				IAudioSessionDBGateway audiosessiondbgateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
				audiosessiondbgateway.CreateAudioSession(SessionManager.GetInstance.A1);
			}
			

			ACLeft = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
			ACRight = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
			BCLeft = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
			BCRight = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);

			// A side with no stored curve gets one created on the session itself, so all eight
			// rows below have a curve to read.
			if (ACLeft==null) ACLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
			if (ACRight == null) ACRight = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
			if (BCLeft == null) BCLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
			if (BCRight == null) BCRight = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);


			bool success = false;
			try
			{
                string filename = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).OutputFilename;
					

                XmlDocument aXmlDoc = new XmlDocument();
                XmlTextWriter aXmlWriter;

                try
                {
                    // Starts the file with an XML declaration and an empty PATIENT root, then
                    // reloads it so the rest is built under that root; any earlier file of that
                    // name is overwritten.
                    aXmlWriter = new XmlTextWriter(filename, Encoding.UTF8);
                    aXmlWriter.Formatting = Formatting.Indented;
                    aXmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8' standalone='yes'");
                    aXmlWriter.WriteStartElement("PATIENT");
                    aXmlWriter.Close();
                    aXmlDoc.Load(filename);
                }
                catch (FileNotFoundException)
                {
                }

                //Add Patient node.
                XmlNode PERSONER = aXmlDoc.DocumentElement;
                XmlElement patElem;
				
				//Add DataEncryption node first if any
				if (DataEncryption)
				{
					// Written only when encrypting; readers treat a missing element as plain text.
					patElem = aXmlDoc.CreateElement("DataEncryption");
					patElem.InnerText = "True";
					PERSONER.AppendChild(patElem);
				}
				patElem = aXmlDoc.CreateElement("Cpr_id");
				if (DataEncryption)
				{
					// Each of the five patient fields is passed through EncryptSpecial when
					// encrypting, and GetPatient reverses the same five with DecryptSpecial.
					patElem.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.ID);
				}
				else
				{
					patElem.InnerText = AudioSession.Patient.ID;
				}
				
                PERSONER.AppendChild(patElem);
                
                patElem = aXmlDoc.CreateElement("Name");
                if (DataEncryption)
				{
					patElem.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.Name.FirstName);
				}
				else
				{
					patElem.InnerText = AudioSession.Patient.Name.FirstName;
				}
                PERSONER.AppendChild(patElem);

                patElem = aXmlDoc.CreateElement("Lastname");
                if (DataEncryption)
				{
					patElem.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.Name.LastName);
				}
				else
				{
					patElem.InnerText = AudioSession.Patient.Name.LastName;
				}
                PERSONER.AppendChild(patElem);

                patElem = aXmlDoc.CreateElement("Firm_school");
                if (DataEncryption)
				{
					patElem.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.FirmSchool);
				}
				else
				{
					patElem.InnerText = AudioSession.FirmSchool;
				}
                PERSONER.AppendChild(patElem);

                // The birth date goes out as year, two-digit month and two-digit day with no
                // separators, the 8-character form that GetPatient requires.
                patElem = aXmlDoc.CreateElement("Date_of_birth");
                if (DataEncryption)
				{
					patElem.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(GetDateString(AudioSession.Patient.BirthDate));
				}
				else
				{
					patElem.InnerText = GetDateString(AudioSession.Patient.BirthDate);
				}
                PERSONER.AppendChild(patElem);



                //Add AUDIOGRAM node
                XmlElement AudiogramElement = aXmlDoc.CreateElement("AUDIOGRAM");
                // Measurement time and all threshold tags go inside AUDIOGRAM. Serial number and
                // calibration date are appended later to PATIENT itself.
                PERSONER.AppendChild(AudiogramElement);

                patElem = aXmlDoc.CreateElement("Date_Time_of_meassure");
                patElem.InnerText = GetDateAndTimeOfMeasure(AudioSession.DateAndTime);
                AudiogramElement.AppendChild(patElem);

                // Rows are written as plain air left and right, plain bone left and right, then
                // masked rows for the same four curves. typeIndex picks the prefix, so index 2
                // with ACLeft writes AIR_MASK_L_125 onward from that curve's masking levels.
                CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, ACLeft, 0, false);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, ACRight, 1, false);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, BCLeft, 4, false);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, BCRight, 5, false);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, ACLeft, 2, true);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, ACRight, 3, true);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, BCLeft, 6, true);
				CreateAudiogramValuesElement(aXmlDoc, AudiogramElement, BCRight, 7, true);
			

			// An empty string leaves the element out entirely.
			if (AudioSession.InstrumentSerialNumber != "")
			{
				patElem = aXmlDoc.CreateElement("SerielNumber");
				patElem.InnerText = AudioSession.InstrumentSerialNumber;
				PERSONER.AppendChild(patElem);
			}

			if (AudioSession.InstrumentCalibrationDate != "")
			{
				patElem = aXmlDoc.CreateElement("CalibrationDate");
				patElem.InnerText = AudioSession.InstrumentCalibrationDate;
				PERSONER.AppendChild(patElem);
			}

			// Replaces the bare-root file written above with the full document.
			aXmlDoc.Save(filename);
			success = true;
			return success;
            
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
				return success;

			}
           
        }

		/// <summary>
		/// Returns null; no operator is read from the XML file.
		/// </summary>
		public Operator GetOperator(string filename)
        {
            return null;
        }
        #endregion

		/// <summary>
		/// Appends eleven elements, one per frequency, reading points 0 to 10 by the frequency
		/// index. E.g. point 4 heard at 35 dB on ACRight with typeIndex 1 gives AIR_R_1000
		/// containing 35.
		/// </summary>
		private void CreateAudiogramValuesElement(XmlDocument xmlDoc, XmlElement audiogramElement, PureToneAudiogram aud, int typeIndex, bool mask)
        {
			string[] frequencies = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
			string[] types = new string[] { "AIR_L_", "AIR_R_", "AIR_MASK_L_", "AIR_MASK_R", "BONE_L_", "BONE_R_", "BONE_MASK_L", "BONE_MASK_R" };
            

			for (int i = 0; i < frequencies.Length; i++)
			{
				XmlElement airElement = xmlDoc.CreateElement(types[typeIndex] + frequencies[i]);
				string levelString = "";
				if (mask)
				{
					// A masked tag writes the masking level only for heard points with masking on;
					// it never writes NH, so no-response shows only in the plain row.
					if (aud[i].Status == AudioPointStatus.Heard && aud[i].MaskingEnabled)
					levelString = aud[i].MaskingLevel.ToString();
					else
						levelString = "--";
			
				}
				else
				{
					if (aud[i].Status == AudioPointStatus.Heard)
						levelString = aud[i].dBLevel.ToString();
					else if (aud[i].Status == AudioPointStatus.NoResponse)
						levelString = "NH";
					else levelString = "--";
				}
				airElement.InnerText = levelString;
				audiogramElement.AppendChild(airElement);
			
			}
        }

        /// <summary>
        /// Builds the year, then the month and day each padded to two digits, with no separators;
        /// e.g. month 7, day 9 ends in 0709. A year below 1000 is not padded, which gives fewer
        /// than 8 characters.
        /// </summary>
        private string GetDateString(DateTime date)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(date.Year.ToString());
            sb.Append(date.Month < 10 ? "0" + date.Month.ToString() : date.Month.ToString());
			sb.Append(date.Day < 10 ? "0" + date.Day.ToString() : date.Day.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// Appends an underscore and the 24-hour hour, minute and second, each padded to two
        /// digits, e.g. 14:05:09 adds _140509. SetPointInShadowAud reads this back by fixed
        /// offsets.
        /// </summary>
        private string GetDateAndTimeOfMeasure (DateTime datetime)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetDateString(datetime));
            sb.Append("_");
            sb.Append(datetime.Hour < 10 ? "0" + datetime.Hour.ToString() : datetime.Hour.ToString());
            sb.Append(datetime.Minute < 10 ? "0" + datetime.Minute.ToString() : datetime.Minute.ToString());
            sb.Append(datetime.Second < 10 ? "0" + datetime.Second.ToString() : datetime.Second.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Adds the patient only when its ID is unknown, so an existing record is left as stored.
        /// CurrentPatient is then set to whatever the gateway returns for that ID.
        /// </summary>
        public void CreatePatientInLocalDatabase(Patient _patient)
        {
			IPatientDBGateway patientdbgateway = PersistenceManager.GetInstance.GetPatientDBGateway();
			if (!patientdbgateway.PatientExists(_patient.ID))
			{
				patientdbgateway.CreatePatient(_patient);
			}
			SessionManager.GetInstance.CurrentPatient = patientdbgateway.GetPatient(_patient.ID);
        }

		/// <summary>
		/// Reads one patient from the file and makes it the current patient. A read or parse
		/// error before the patient is made leaves the current patient null; a later one, such as
		/// a missing optional element, keeps the fields read so far. A birth date not exactly 8
		/// characters long is left unset.
		/// </summary>
		public Patient GetPatient(string filename)
        {
			Patient info = null;
            try
            {
            // With XmlResolver set to null, external resources named in the file are not fetched
            // while loading.
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;

			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
            string temp = "";

			//Get DataEncryption settings
			DataEncryption = false;                               
			if (doc.GetElementsByTagName("DataEncryption").Count > 0)
			{
				if (doc.GetElementsByTagName("DataEncryption")[0].InnerText.ToString().ToLower() == "true")
				{
					DataEncryption = true;
				}
			}


			if (DataEncryption)
			{
				// Tags are found by name anywhere in the document and the first match is used.
				// Cpr_id must decrypt before the Patient exists; after that, a failure on one
				// field leaves the later fields unset.
				string tempCPR = ATlib.EncryptionManager.aes2.DecryptSpecial(doc.GetElementsByTagName("Cpr_id")[0].InnerText);
				info = new Patient(tempCPR);

				string tempS = ATlib.EncryptionManager.aes2.DecryptSpecial(doc.GetElementsByTagName("Name")[0].InnerText);
				info.Name.FirstName = tempS;

				tempS = ATlib.EncryptionManager.aes2.DecryptSpecial(doc.GetElementsByTagName("Lastname")[0].InnerText);
				info.Name.LastName = tempS;

				tempS = ATlib.EncryptionManager.aes2.DecryptSpecial(doc.GetElementsByTagName("Firm_school")[0].InnerText);
				info.FirmSchool = tempS;

				temp = ATlib.EncryptionManager.aes2.DecryptSpecial(doc.GetElementsByTagName("Date_of_birth")[0].InnerText.ToString());
				// Characters 0 to 3 are the year, 4 to 5 the month and 6 to 7 the day. An
				// impossible month or day makes the DateTime constructor throw, which ends the
				// read.
				if (temp.Length == 8)
					info.BirthDate = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(0, 4)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(4, 2)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(6, 2)));
			}
			else
			{
				info = new Patient(doc.GetElementsByTagName("Cpr_id")[0].InnerText);
				info.Name.FirstName = doc.GetElementsByTagName("Name")[0].InnerText;
				info.Name.LastName = doc.GetElementsByTagName("Lastname")[0].InnerText;

				info.FirmSchool = doc.GetElementsByTagName("Firm_school")[0].InnerText;
				temp = doc.GetElementsByTagName("Date_of_birth")[0].InnerText.ToString();
				if (temp.Length == 8)
					info.BirthDate = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(0, 4)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(4, 2)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(6, 2)));
			}


			reader.Close();
			}
			catch (Exception)
            {

            }
            SessionManager.GetInstance.CurrentPatient = info;

            // Only a created Patient is copied to the local database. The return value is read
            // back from SessionManager, which CreatePatientInLocalDatabase may have replaced with
            // the database copy.
            if(info != null && ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML"]).StoreDataInLocalDB) CreatePatientInLocalDatabase(info);

			return SessionManager.GetInstance.CurrentPatient;
        }

		private string GetStringValueFromTag(System.Xml.XPath.XPathNavigator nav, string xpath)
		{
			System.Xml.XPath.XPathExpression expr;
			expr = nav.Compile(xpath);
			System.Xml.XPath.XPathNodeIterator iterator = nav.Select(expr);
			iterator.MoveNext();
			System.Xml.XPath.XPathNavigator nav2 = iterator.Current.Clone();
			return nav2.Value;
		}

		

		/// <summary>
		/// Handles one element name and its text from GetShadowAudiogram, ignoring empty and --
		/// values. The measurement-time element creates a fresh SA1 session; each later tag that
		/// matches prefix plus frequency sets that point on the SA1 audiogram XRtypes names at the
		/// same index.
		/// </summary>
		private void SetPointInShadowAud(string MyTag, string MyXmlVal)
		{
			if (MyXmlVal!="--" && MyXmlVal != "")
			{
				if (MyTag == "Date_Time_of_meassure")
				{
					HasShadowData = true;
					SessionManager.GetInstance.SA1 = new AudioSession();
					// Parses the layout written by GetDateAndTimeOfMeasure: offsets 0, 4 and 6
					// give the date, and 9, 11 and 13 the time, skipping the underscore at 8. A
					// shorter value throws from Substring.
					int dy = Convert.ToInt32(MyXmlVal.Substring(0, 4));
					int dm = Convert.ToInt32(MyXmlVal.Substring(4, 2));
					int dd = Convert.ToInt32(MyXmlVal.Substring(6, 2));
					int dh = Convert.ToInt32(MyXmlVal.Substring(9, 2));
					int dmi = Convert.ToInt32(MyXmlVal.Substring(11, 2));
					int ds = Convert.ToInt32(MyXmlVal.Substring(13, 2));
					SessionManager.GetInstance.SA1.DateAndTime = new DateTime(dy, dm, dd, dh, dmi, ds);
				}				
				
				if (HasShadowData)
				{

				for (int typeIdx = 0; typeIdx < Xtypes.Length; typeIdx++)
				{
					for (int freqIdx = 0; freqIdx < Xfrequencies.Length; freqIdx++)
					{
						if (MyTag == Xtypes[typeIdx] + Xfrequencies[freqIdx])
						{
							AudioPointStatus Status = AudioPointStatus.Init;
							int aLevel;
							// NH gives NoResponse, and a number from -10 to 124 gives Heard; any
							// other number keeps Init. Non-numeric text other than NH throws from
							// Convert.ToInt32.
							if (MyXmlVal.ToUpper() == "NH")
							{
								Status = AudioPointStatus.NoResponse;
							}
							else
							{
								aLevel = Convert.ToInt32(MyXmlVal);
								if (aLevel > -11 && aLevel < 125)
								{
									Status = AudioPointStatus.Heard;
								}
							}
							PureToneAudiogram ATA = null;
							ATA = SessionManager.GetInstance.SA1.GetAudiogramFromOldACType(XRtypes[typeIdx]);
							ATA[freqIdx].Status = Status;
							ATA[freqIdx].MaskingEnabled = false;
							if (Status == AudioPointStatus.Heard)
							{
								// Indices 0, 1, 4 and 5 are plain rows and set the threshold; 2,
								// 3, 6 and 7 are masked rows and set the masking level with
								// masking on. Status comes from whichever tag for the point is
								// read last, but -- values never reach here.
								switch (typeIdx)
								{
									case 0:
									case 1:
									case 4:
									case 5:
										ATA[freqIdx].SetdBLevel = Convert.ToInt32(MyXmlVal);
										break;
									case 2:
									case 3:
									case 6:
									case 7:
										ATA[freqIdx].SetMaskingDBLevel = Convert.ToInt32(MyXmlVal);
										ATA[freqIdx].MaskingEnabled = true;
										break;
								}
							}
							else
							{
								// Points not heard are stored with a level of 110.
								switch (typeIdx)
								{
									case 0:
									case 1:
									case 4:
									case 5:
										ATA[freqIdx].SetdBLevel = 110;
										break;
									case 2:
									case 3:
									case 6:
									case 7:
										ATA[freqIdx].SetMaskingDBLevel = 110;
										break;
								}

							}
							// Freq1 comes from the frequency table, e.g. index 4 gives 1000. The
							// point is enabled whatever its status.
							ATA[freqIdx].Freq1 = Convert.ToInt16(Xfrequencies[freqIdx]);
							ATA[freqIdx].Enabled = true;
						}
					}
				}
				
				}
			}
		}

		/// <summary>
		/// Returns true only when the first DataEncryption element reads true in any letter case. A
		/// missing file or malformed XML throws to the caller, since nothing here catches it.
		/// </summary>
		public bool GetDataEncryption(string filename)
		{
			bool success = false;
			XmlTextReader reader = new XmlTextReader(filename);
			reader.XmlResolver = null;

			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			reader.Close();
			DataEncryption = false;
			//Check if patientdata are encrypted
			if (doc.GetElementsByTagName("DataEncryption").Count > 0)
			{
				if (doc.GetElementsByTagName("DataEncryption")[0].InnerText.ToString().ToLower() == "true")
				{
					return true;
				}
			}
		
			return success;
		}

		/// <summary>
		/// The extra Read consumes the node after each start tag, which for leaf elements is their
		/// text. For containers it is whitespace or, in unindented files, the first child, which is
		/// then not examined itself. The result stays false; loaded points end up in
		/// SessionManager.SA1.
		/// </summary>
		public bool GetShadowAudiogram(string filename)
		{
			bool success = false;
			XmlTextReader reader = new XmlTextReader(filename);
			reader.XmlResolver = null;

			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					string myTag;
					string myXmlVal;
					myTag = reader.LocalName;
					reader.Read();
					myXmlVal = reader.Value;
					SetPointInShadowAud(myTag, myXmlVal);
				}

			}
			reader.Close();

			return success;
		}
    }
	/// <summary>
	/// Singleton created on the first use of GetInstance; it holds seven XMLParameter values in
	/// memory only, each changed through its setter.
	/// </summary>
	public class XMLParameters
	{
		private static XMLParameters _instance;

		private XMLParameters() { }

		public static XMLParameters GetInstance
		{
			get
			{
				if (_instance==null) _instance = new XMLParameters();
				return _instance;
			}
		}

		/// <summary>
		/// Start, ScreenMode and AutoCompleted default to NORMAL; the four properties below them
		/// default to OFF.
		/// </summary>
		private XMLParameter _start = XMLParameter.NORMAL;
		public XMLParameter Start
		{
			set { _start = value; }
			get { return _start; }
		}

		private XMLParameter _screenMode = XMLParameter.NORMAL;
		public XMLParameter ScreenMode
		{
			set { _screenMode = value; }
			get { return _screenMode; }
		}
		private XMLParameter _autoCompleted = XMLParameter.NORMAL;
		public XMLParameter AutoCompleted
		{
			set { _autoCompleted = value; }
			get { return _autoCompleted; }
		}
		private XMLParameter _testReportShow = XMLParameter.OFF;
		public XMLParameter TestReportShow
		{
			set { _testReportShow = value; }
			get { return _testReportShow; }
		}
		private XMLParameter _testReportPrint = XMLParameter.OFF;
		public XMLParameter TestReportPrint
		{
			set { _testReportPrint = value; }
			get { return _testReportPrint; }
		}
		private XMLParameter _liveCommands = XMLParameter.OFF;
		public XMLParameter LiveCommands
		{
			set { _liveCommands = value; }
			get { return _liveCommands; }
		}
		private XMLParameter _showSaveButton = XMLParameter.OFF;
		public XMLParameter ShowSaveButton
		{
			set { _showSaveButton = value; }
			get { return _showSaveButton; }
		}

	}
}
