/*
 * Moves patient, operator and audiogram data between a pipe-separated input string and an XML
 * output file. On input, CreateWebStringFromRawInput splits the raw text into Program.WebString,
 * and for version 2 it can also expand a hex-packed audiogram. GetPatient, GetOperator,
 * GetDataEncryption and GetShadowAudiogram then read fields from that array by looking up each
 * field's position in the Tags list chosen by WebApiVersion, so position i of the input must hold
 * the field named Tags[i]. GetShadowAudiogram rebuilds an earlier measurement into the shadow
 * session SA1, and GetOperator copies the operator into both A1 and SA1. On output,
 * ExportAudiogram writes the patient and four unaided audiograms to the configured file, and
 * ConvertMeasurementToWebAPI2ReturnType packs one point in the same hex scheme the version 2
 * reader decodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.Interface
{

    /// <summary>
    /// Instance state (DataEncryption, the four audiogram fields and HasShadowData) is changed by
    /// the read and export methods. The tag tables and WebApiVersion are static and shared by every
    /// instance and by the static parsing helpers.
    /// </summary>
    public class WEBAPIInterfaceGateway : IInterfaceGateway
    {
        /// <summary>
        /// Set from the export flag, or from the input's DataEncryption field, where "1" means the
        /// personal fields are encrypted. When it is true during export, a DataEncryption element
        /// is written and the personal fields go through aes2.EncryptSpecial.
        /// </summary>
        public bool DataEncryption = false;

        /// <summary>
        /// Filled by ExportAudiogram with the session's unaided air and bone audiogram for each
        /// ear. A missing one is created in the session first, so the XML writer gets an object
        /// rather than null.
        /// </summary>
        private PureToneAudiogram ACLeft;
        private PureToneAudiogram ACRight; 
        private PureToneAudiogram BCLeft;
        private PureToneAudiogram BCRight;

        /// <summary>
        /// Chooses which list Tags returns and how CreateWebStringFromRawInput parses input.
        /// Because it is static, a change applies to all instances at once.
        /// </summary>
        public static int WebApiVersion = 1;


        /// <summary>
        /// Readers find a field with Array.IndexOf on this list. A name the list lacks gives -1 and
        /// so an out-of-range index; with version 3 that is every name, since its list is empty.
        /// </summary>
        public static string[] Tags
        {
            get
            {
                switch (WebApiVersion)
                {
                    case 1:
                        // Version 1 comes with or without a shadow audiogram. Tags1NoShadow has 13
                        // names, so 15 or more input fields pick the 37-name Tags1, while 13 or 14
                        // fields pick the short list. In the short list operatorName and provider
                        // sit at positions 11 and 12 instead of 35 and 36.
                        return Program.WebString.Length > Tags1NoShadow.Length + 1 ? Tags1 : Tags1NoShadow;
                    case 2:
                        return Tags2;
                    case 3:
                        return Tags3;
                    default:
                        return Tags1;
                }
            }
        }


        /// <summary>
        /// Version 1 full layout: 11 header and patient fields, the view and measurement time, then
        /// 11 air values per ear from 125 to 8000 Hz, then operator and provider.
        /// </summary>
        public static string[] Tags1 = {
                "DataEncryption",
                "Path",
                "HeaderName",
                "HeaderVal",
                "RecordID",
                "Cpr_id",
                "FirstName",
                "LastName",
                "FirmSchool",
                "BirthDate",
                "Sex",
                "AudiogramView",
                "Date_Time_of_meassure",
                "AIR_L_125",
                "AIR_L_250",
                "AIR_L_500",
                "AIR_L_750",
                "AIR_L_1000",
                "AIR_L_1500",
                "AIR_L_2000",
                "AIR_L_3000",
                "AIR_L_4000",
                "AIR_L_6000",
                "AIR_L_8000",
                "AIR_R_125",
                "AIR_R_250",
                "AIR_R_500",
                "AIR_R_750",
                "AIR_R_1000",
                "AIR_R_1500",
                "AIR_R_2000",
                "AIR_R_3000",
                "AIR_R_4000",
                "AIR_R_6000",
                "AIR_R_8000",
                "operatorName",
                "provider"
            };
        /// <summary>
        /// The first 11 names match Tags1, but operatorName and provider follow them directly with
        /// no audiogram fields between.
        /// </summary>
        public static string[] Tags1NoShadow = {
                "DataEncryption",
                "Path",
                "HeaderName",
                "HeaderVal",
                "RecordID",
                "Cpr_id",
                "FirstName",
                "LastName",
                "FirmSchool",
                "BirthDate",
                "Sex",
                "operatorName",
                "provider"
            };
        /// <summary>
        /// Version 2 layout: the 13 patient and operator fields, then view, measurement time and
        /// DynamicTag at positions 13 to 15, then 12 groups of 11 frequency values, 148 names in
        /// all. Names are looked up by concatenating a group prefix with a frequency, so the
        /// spelling here, with or without an underscore before the frequency, must match those
        /// prefixes exactly.
        /// </summary>
        public static string[] Tags2 = {
                "DataEncryption",
                "Path",
                "HeaderName",
                "HeaderVal",
                "RecordID",
                "Cpr_id",
                "FirstName",
                "LastName",
                "FirmSchool",
                "BirthDate",
                "Sex",
                "operatorName",
                "provider",
                "AudiogramView",
                "Date_Time_of_meassure",
                "DynamicTag",
                "AIR_L_125",
                "AIR_L_250",
                "AIR_L_500",
                "AIR_L_750",
                "AIR_L_1000",
                "AIR_L_1500",
                "AIR_L_2000",
                "AIR_L_3000",
                "AIR_L_4000",
                "AIR_L_6000",
                "AIR_L_8000",
                "AIR_R_125",
                "AIR_R_250",
                "AIR_R_500",
                "AIR_R_750",
                "AIR_R_1000",
                "AIR_R_1500",
                "AIR_R_2000",
                "AIR_R_3000",
                "AIR_R_4000",
                "AIR_R_6000",
                "AIR_R_8000",
                "AIR_MASK_L_125",
                "AIR_MASK_L_250",
                "AIR_MASK_L_500",
                "AIR_MASK_L_750",
                "AIR_MASK_L_1000",
                "AIR_MASK_L_1500",
                "AIR_MASK_L_2000",
                "AIR_MASK_L_3000",
                "AIR_MASK_L_4000",
                "AIR_MASK_L_6000",
                "AIR_MASK_L_8000",
                "AIR_MASK_R125",
                "AIR_MASK_R250",
                "AIR_MASK_R500",
                "AIR_MASK_R750",
                "AIR_MASK_R1000",
                "AIR_MASK_R1500",
                "AIR_MASK_R2000",
                "AIR_MASK_R3000",
                "AIR_MASK_R4000",
                "AIR_MASK_R6000",
                "AIR_MASK_R8000",
                "BONE_L_125",
                "BONE_L_250",
                "BONE_L_500",
                "BONE_L_750",
                "BONE_L_1000",
                "BONE_L_1500",
                "BONE_L_2000",
                "BONE_L_3000",
                "BONE_L_4000",
                "BONE_L_6000",
                "BONE_L_8000",
                "BONE_R_125",
                "BONE_R_250",
                "BONE_R_500",
                "BONE_R_750",
                "BONE_R_1000",
                "BONE_R_1500",
                "BONE_R_2000",
                "BONE_R_3000",
                "BONE_R_4000",
                "BONE_R_6000",
                "BONE_R_8000",
                "BONE_MASK_L125",
                "BONE_MASK_L250",
                "BONE_MASK_L500",
                "BONE_MASK_L750",
                "BONE_MASK_L1000",
                "BONE_MASK_L1500",
                "BONE_MASK_L2000",
                "BONE_MASK_L3000",
                "BONE_MASK_L4000",
                "BONE_MASK_L6000",
                "BONE_MASK_L8000",
                "BONE_MASK_R125",
                "BONE_MASK_R250",
                "BONE_MASK_R500",
                "BONE_MASK_R750",
                "BONE_MASK_R1000",
                "BONE_MASK_R1500",
                "BONE_MASK_R2000",
                "BONE_MASK_R3000",
                "BONE_MASK_R4000",
                "BONE_MASK_R6000",
                "BONE_MASK_R8000",
                "PROTECTION1_L125",
                "PROTECTION1_L250",
                "PROTECTION1_L500",
                "PROTECTION1_L750",
                "PROTECTION1_L1000",
                "PROTECTION1_L1500",
                "PROTECTION1_L2000",
                "PROTECTION1_L3000",
                "PROTECTION1_L4000",
                "PROTECTION1_L6000",
                "PROTECTION1_L8000",
                "PROTECTION1_R125",
                "PROTECTION1_R250",
                "PROTECTION1_R500",
                "PROTECTION1_R750",
                "PROTECTION1_R1000",
                "PROTECTION1_R1500",
                "PROTECTION1_R2000",
                "PROTECTION1_R3000",
                "PROTECTION1_R4000",
                "PROTECTION1_R6000",
                "PROTECTION1_R8000",
                "PROTECTION2_L125",
                "PROTECTION2_L250",
                "PROTECTION2_L500",
                "PROTECTION2_L750",
                "PROTECTION2_L1000",
                "PROTECTION2_L1500",
                "PROTECTION2_L2000",
                "PROTECTION2_L3000",
                "PROTECTION2_L4000",
                "PROTECTION2_L6000",
                "PROTECTION2_L8000",
                "PROTECTION2_R125",
                "PROTECTION2_R250",
                "PROTECTION2_R500",
                "PROTECTION2_R750",
                "PROTECTION2_R1000",
                "PROTECTION2_R1500",
                "PROTECTION2_R2000",
                "PROTECTION2_R3000",
                "PROTECTION2_R4000",
                "PROTECTION2_R6000",
                "PROTECTION2_R8000"
            };

        /// <summary>
        /// Empty, so under version 3 every Array.IndexOf lookup returns -1.
        /// </summary>
        public static string[] Tags3 = {
        };

        /// <summary>
        /// Index j here is also the point index inside an audiogram in SetPointInShadowAud, so the
        /// order must follow the audiogram's point order.
        /// </summary>
        string[] Xfrequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
        /// <summary>
        /// Same order as group codes 0-7 in CreateWebAPI2WebString and the typeIndex values in
        /// CreateAudiogramValuesElement. The switch in SetPointInShadowAud treats indices 2, 3, 6
        /// and 7 as the masked types.
        /// </summary>
        string[] Xtypes = { "AIR_L_", "AIR_R_", "AIR_MASK_L_", "AIR_MASK_R", "BONE_L_", "BONE_R_", "BONE_MASK_L", "BONE_MASK_R" };
        /// <summary>
        /// Parallel to Xtypes but without the trailing underscore; the matched index picks the name
        /// passed to GetAudiogramFromOldACType.
        /// </summary>
        string[] XRtypes = { "AIR_L", "AIR_R", "AIR_MASK_L", "AIR_MASK_R", "BONE_L", "BONE_R", "BONE_MASK_L", "BONE_MASK_R" };

        /// <summary>
        /// Becomes true once a usable measurement time has been seen; until then
        /// SetPointInShadowAud ignores audiogram values. The shown code only ever sets it to true,
        /// so it stays set for the life of the instance.
        /// </summary>
        bool HasShadowData = false;

        
        /// <summary>
        /// Returns true only after the XML file has been saved; an exception inside the try is
        /// shown in a message box and gives false. The local database copy is taken from
        /// SessionManager A1, not from the session passed in.
        /// </summary>
        public bool ExportAudiogram(AudioSession AudioSession, bool DoEncryption)
        {
            DataEncryption = DoEncryption;
            #region Saving in local DB

            // This runs outside the try and before the file is written. A database error therefore
            // propagates to the caller, and a stored copy remains even if writing the file fails.
            if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[ProgramInterfaces.WEBAPI.ToString()]).StoreDataInLocalDB)
            {
                IAudioSessionDBGateway database = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
                database.CreateAudioSession(SessionManager.GetInstance.A1);
            }
            #endregion Saving in local DB
            ACLeft = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            ACRight = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            BCLeft = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
            BCRight = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);

            // Creating missing audiograms lets every channel below still emit its 11 elements
            // instead of hitting a null reference.
            if (ACLeft == null) ACLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            if (ACRight == null) ACRight = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            if (BCLeft == null) BCLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
            if (BCRight == null) BCRight = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);

            bool rc = false;
            try
            {
                #region filling output file

                // The output file is rebuilt on every export. The writer creates it with only the
                // XML declaration and a PATIENT root, and then it is loaded back so the DOM can
                // append children to that root.
                string comIdPath = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[ProgramInterfaces.WEBAPI.ToString()]).OutputFilename;
                XmlDocument document = new XmlDocument();
                try
                {
                    XmlTextWriter writer = new XmlTextWriter(comIdPath, System.Text.Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8' standalone='yes'");
                    writer.WriteStartElement("PATIENT");
                    // Closing ends the open PATIENT element and flushes the file to disk; this has
                    // to happen before Load reads the file back.
                    writer.Close();
                    document.Load(comIdPath);
                }
                catch (FileNotFoundException)
                {
                }

                XmlNode PatientNode = document.DocumentElement;

                XmlElement element;
                if (DataEncryption)
                {
                    element = document.CreateElement("DataEncryption");
                    element.InnerText = "True";
                    PatientNode.AppendChild(element);
                }

                // The element names written here (Cpr_id, Name, Lastname, Firm_school,
                // Date_of_birth) differ from the input tag names. Each is encrypted only when
                // DataEncryption is set.
                element = document.CreateElement("Cpr_id");
                if (DataEncryption)
                {
                    element.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.ID);
                }
                else
                {
                    element.InnerText = AudioSession.Patient.ID;
                }

                PatientNode.AppendChild(element);

                element = document.CreateElement("Name");
                if (DataEncryption)
                {
                    element.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.Name.FirstName);
                }
                else
                {
                    element.InnerText = AudioSession.Patient.Name.FirstName;
                }
                PatientNode.AppendChild(element);

                element = document.CreateElement("Lastname");
                if (DataEncryption)
                {
                    element.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.Patient.Name.LastName);
                }
                else
                {
                    element.InnerText = AudioSession.Patient.Name.LastName;
                }
                PatientNode.AppendChild(element);

                element = document.CreateElement("Firm_school");
                if (DataEncryption)
                {
                    element.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(AudioSession.FirmSchool);
                }
                else
                {
                    element.InnerText = AudioSession.FirmSchool;
                }
                PatientNode.AppendChild(element);

                element = document.CreateElement("Date_of_birth");
                if (DataEncryption)
                {
                    // The birth date is formatted as yyyyMMdd before encryption. GetPatient
                    // expects this same shape when it decrypts the date and slices it.
                    element.InnerText = ATlib.EncryptionManager.aes2.EncryptSpecial(GetDateString(AudioSession.Patient.BirthDate));
                }
                else
                {
                    element.InnerText = GetDateString(AudioSession.Patient.BirthDate);
                }
                PatientNode.AppendChild(element);

                // Holds the measurement time, which is always plain text, followed by 88 value
                // elements: 8 channel types times 11 frequencies.
                XmlElement audigramm = document.CreateElement("AUDIOGRAM");
                PatientNode.AppendChild(audigramm);

                element = document.CreateElement("Date_Time_of_meassure");
                element.InnerText = GetDateAndTimeOfMeasure(AudioSession.DateAndTime);
                audigramm.AppendChild(element);

                #region chanels

                // Unmasked values come first, for air left, air right, bone left and bone right.
                // The masked calls reuse the same four audiograms with mask set and type indices
                // 2, 3, 6 and 7, so they read MaskingLevel instead of dBLevel.
                CreateAudiogramValuesElement(document, audigramm, ACLeft, 0, false);
                CreateAudiogramValuesElement(document, audigramm, ACRight, 1, false);
                CreateAudiogramValuesElement(document, audigramm, BCLeft, 4, false);
                CreateAudiogramValuesElement(document, audigramm, BCRight, 5, false);
                CreateAudiogramValuesElement(document, audigramm, ACLeft, 2, true);
                CreateAudiogramValuesElement(document, audigramm, ACRight, 3, true);
                CreateAudiogramValuesElement(document, audigramm, BCLeft, 6, true);
                CreateAudiogramValuesElement(document, audigramm, BCRight, 7, true);
                #endregion
                // Serial number and calibration date go directly under PATIENT, not AUDIOGRAM, and
                // are left out when empty.
                if (AudioSession.InstrumentSerialNumber != "")
                {
                    element = document.CreateElement("SerielNumber");
                    element.InnerText = AudioSession.InstrumentSerialNumber;
                    PatientNode.AppendChild(element);
                }

                if (AudioSession.InstrumentCalibrationDate != "")
                {
                    element = document.CreateElement("CalibrationDate");
                    element.InnerText = AudioSession.InstrumentCalibrationDate;
                    PatientNode.AppendChild(element);
                }

                // Overwrites the skeleton file created above with the completed document.
                document.Save(comIdPath);
                rc = true;

                #endregion filling output file
                return rc;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return rc;
            }
        }

        /// <summary>
        /// Appends one element per frequency, named by the type prefix plus the frequency; for
        /// example, typeIndex 2 with the third point gives AIR_MASK_L_500. The i-th point of aud is
        /// written under the i-th frequency, so the audiogram's point order must match this list.
        /// </summary>
        private void CreateAudiogramValuesElement(XmlDocument xmlDoc, XmlElement audiogramElement, PureToneAudiogram aud, int typeIndex, bool mask)
        {
            String[] frekens = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
            String[] xmlTags = { "AIR_L_", "AIR_R_", "AIR_MASK_L_", "AIR_MASK_R", "BONE_L_", "BONE_R_", "BONE_MASK_L", "BONE_MASK_R" };
            for (int i = 0; i < frekens.Length; i++)
            {
                XmlElement x = xmlDoc.CreateElement(xmlTags[typeIndex] + frekens[i]);
                string dBAsString = "";
                // A masked element carries the masking level only for a heard point with masking
                // enabled. Every other point, including no-response points, becomes "--".
                if (mask)
                {
                    if (aud[i].Status == AudioPointStatus.Heard && aud[i].MaskingEnabled)
                        dBAsString = aud[i].MaskingLevel.ToString();
                    else
                        dBAsString = "--";
                }
                else
                {
                    // Heard points give their dB level (35 gives "35"), no response gives "NH" and
                    // any other status gives "--". SetPointInShadowAud accepts these same three
                    // forms when reading back.
                    if (aud[i].Status == AudioPointStatus.Heard)
                        dBAsString = aud[i].dBLevel.ToString();
                    else if (aud[i].Status == AudioPointStatus.NoResponse)
                        dBAsString = "NH";
                    else
                        dBAsString = "--";
                }
                x.InnerText = dBAsString;
                audiogramElement.AppendChild(x);
            }
        }

        /// <summary>
        /// Month and day are zero-padded to two digits (month 3 gives "03"), but the year is
        /// written as is. Only four-digit years yield the 8 characters that readers slice by
        /// position.
        /// </summary>
        private string GetDateString(DateTime date)
        {
            var sb = new StringBuilder();
            sb.Append(date.Year.ToString());
            sb.Append(date.Month < 10 ? ("0" + date.Month.ToString()) : date.Month.ToString());
            sb.Append(date.Day < 10 ? ("0" + date.Day.ToString()) : date.Day.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Gives yyyyMMdd_HHmmss, 15 characters, with a padded 24-hour time. SetPointInShadowAud
        /// reads hour, minute and second from offsets 9, 11 and 13, skipping the underscore at
        /// offset 8.
        /// </summary>
        private string GetDateAndTimeOfMeasure(DateTime datetime)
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
        /// Used both for creating patient both in webapi 1/2
        /// </summary>
        /// <param name="_patient"></param>
        public void CreatePatientInLocalDatabase(Patient _patient)
        {
            // The patient is created only when its ID is not yet stored, so repeated calls add no
            // duplicate, and an existing record is not updated with incoming data. CurrentPatient
            // is then replaced by the stored record rather than the object passed in.
            IPatientDBGateway database = PersistenceManager.GetInstance.GetPatientDBGateway();
            if (!database.PatientExists(_patient.ID))
            {
                database.CreatePatient(_patient);
            }

            SessionManager.GetInstance.CurrentPatient = database.GetPatient(_patient.ID);
        }

        /// <summary>
        /// Builds the patient from Program.WebString fields located through Tags. Any failure, such
        /// as a missing field, a bad date or a decryption error, is swallowed and leaves the
        /// patient null; that null is then stored as CurrentPatient and returned.
        /// </summary>
        public Patient GetPatient(string filename)
        {
            Patient patient = null;
            try
            {
                // A DataEncryption field of "1" means the personal fields arrive encrypted. Sex is
                // taken as plain text in both branches.
                if (Program.WebString[Array.IndexOf(Tags, "DataEncryption")] == "1")
                {
                    DataEncryption = true;
                    // The decrypted birth date is sliced as yyyyMMdd: characters 0-3 are the year,
                    // 4-5 the month and 6-7 the day. A shorter string throws and ends in the
                    // swallowed catch.
                    string temp = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "BirthDate")]);
                    patient = new Patient()
                    {
                        ID = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "Cpr_id")]),
                        Name = new Name()
                        {
                            FirstName = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "FirstName")]),
                            LastName = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "LastName")])
                        },
                        FirmSchool = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "FirmSchool")]),
                        BirthDate = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(0,4)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(4, 2)), GeneralHelper.GetInstance.ConvertFromStringToInt(temp.Substring(6, 2))),
                        Sex = Program.WebString[Array.IndexOf(Tags, "Sex")]
                    };
                }
                else
                {
                    // A plain birth date must match yyyyMMdd exactly, or ParseExact throws and the
                    // patient stays null.
                    patient = new Patient()
                    {
                        ID = Program.WebString[Array.IndexOf(Tags, "Cpr_id")],
                        Name = new Name()
                        {
                            FirstName = Program.WebString[Array.IndexOf(Tags, "FirstName")],
                            LastName = Program.WebString[Array.IndexOf(Tags, "LastName")]
                        },
                        FirmSchool = Program.WebString[Array.IndexOf(Tags, "FirmSchool")],
                        BirthDate = DateTime.ParseExact(Program.WebString[Array.IndexOf(Tags, "BirthDate")], "yyyyMMdd", Thread.CurrentThread.CurrentCulture),
                        Sex = Program.WebString[Array.IndexOf(Tags, "Sex")]
                    };
                }

            }
            catch (Exception)
            {
            }

            SessionManager.GetInstance.CurrentPatient = patient;
            // With local storage on, CreatePatientInLocalDatabase swaps CurrentPatient for the
            // database record, and that record is what is returned.
            if (patient != null && ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[ProgramInterfaces.WEBAPI.ToString()]).StoreDataInLocalDB)
                CreatePatientInLocalDatabase(patient);

            return SessionManager.GetInstance.CurrentPatient;
        }

        /// <summary>
        /// Reads operatorName and provider and splits the name into parts. The result is stored as
        /// the current operator, on A1 and, when possible, on the shadow session SA1.
        /// </summary>
        public Operator GetOperator(string filename)
        {
            Operator oper = null;
            // Inputs too short to hold provider, the last field read here, give an operator with an
            // empty name instead of reading past the end.
            if (Program.WebString.Length > Array.IndexOf(Tags, "provider"))
            {
                try
                {
                    // In the encrypted branch both the name and the provider are decrypted before
                    // use.
                    if (Program.WebString[Array.IndexOf(Tags, "DataEncryption")] == "1")
                    {
                        DataEncryption = true;
                        string temp = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "operatorName")]);
                        // The name is split on single spaces. One word fills only the second Name
                        // argument; two words fill the second and fourth; three words fill the
                        // second, third and fourth. With more words the inner ones are joined
                        // back, so w1 w2 w3 w4 gives w1, "w2 w3", w4, and an empty name splits
                        // into one empty word.
                        string[] name = temp.Split(' ');
                        Name operName = new Name();

                        switch (name.Length)
                        {
                            case 0:
                                operName = new Name("", "", "", "");
                                break;
                            case 1:
                                operName = new Name("", name[0], "", "");
                                break;
                            case 2:
                                operName = new Name("", name[0], "", name[1]);
                                break;
                            case 3:
                                operName = new Name("", name[0], name[1], name[2]);
                                break;
                            default:
                                operName = new Name("", name[0], string.Join(" ", name, 1, (name.Length - 2)), name[name.Length - 1]);
                                break;
                        }
                        
                        oper = new Operator()
                        {
                            Name = operName,
                            FirmSchool = ATlib.EncryptionManager.aes2.DecryptSpecial(Program.WebString[Array.IndexOf(Tags, "provider")]),
                        };
                    }
                    else
                    {
                        // Same parsing as the encrypted branch, applied to the raw field.
                        string temp = Program.WebString[Array.IndexOf(Tags, "operatorName")];
                        string[] name = temp.Split(' ');
                        Name operName = new Name();
                        switch (name.Length)
                        {
                            case 0:
                                operName = new Name("", temp, "", "");
                                break;
                            case 1:
                                operName = new Name("", name[0], "", "");
                                break;
                            case 2:
                                operName = new Name("", name[0], "", name[1]);
                                break;
                            case 3:
                                operName = new Name("", name[0], name[1], name[2]);
                                break;
                            default:
                                operName = new Name("", name[0], string.Join(" ", name, 1, (name.Length - 2)), name[name.Length - 1]);
                                break;
                        }

                        oper = new Operator()
                        {
                            Name = operName,
                            FirmSchool = Program.WebString[Array.IndexOf(Tags, "provider")],
                        };
                    }
                }
                catch (Exception e)
                {
                    // The error is reported in a message box and oper is left null.
                    MessageBox.Show(e.ToString());
                }
            }
            else
            {
                // Input too short to reach provider gets an operator built from an empty name, so
                // the assignments below still have an object.
                oper = new Operator("");
            }
            SessionManager.GetInstance.CurrentOperator = oper;
            SessionManager.GetInstance.A1.Operator = oper;
            // FirstName, MiddleName and LastName are joined with single spaces, and an empty
            // middle or last name is left out; for example, first w1, no middle and last w4 gives
            // "w1 w4".
            SessionManager.GetInstance.A1.OperatorName = oper.Name.FirstName + (oper.Name.MiddleName == "" ? "" : " " + oper.Name.MiddleName) + (oper.Name.LastName == "" ? "" : " " + oper.Name.LastName);
            SessionManager.GetInstance.A1.OperatorClinic = oper.FirmSchool;


            // In the case of using shadow audiogram we need to make sure info is added to current shadow audiogram as well
            try
            {
                // Any exception here, for example when no shadow session has been created, is
                // ignored so the operator is still returned.
                SessionManager.GetInstance.SA1.Operator = oper;
                SessionManager.GetInstance.SA1.OperatorName = oper.Name.FirstName + (oper.Name.MiddleName == "" ? "" : " " + oper.Name.MiddleName) + (oper.Name.LastName == "" ? "" : " " + oper.Name.LastName);
                SessionManager.GetInstance.SA1.OperatorClinic = oper.FirmSchool;
            }
            catch (Exception)
            {
            }
            return oper;
        }

        /// <summary>
        /// Compiles and evaluates xpath against nav, and returns the string value of the node the
        /// iterator reaches after one MoveNext, which is the first match.
        /// </summary>
        private string GetStringValueFromTag(System.Xml.XPath.XPathNavigator nav, string xpath)
        {
            System.Xml.XPath.XPathExpression expr;
            expr = nav.Compile(xpath);
            System.Xml.XPath.XPathNodeIterator iterator = nav.Select(expr);
            iterator.MoveNext();
            System.Xml.XPath.XPathNavigator myNav = iterator.Current.Clone();
            string result = myNav.Value;
            return result;
        }

        /// <summary>
        /// Applies one tag and value pair from the input to the shadow session SA1; empty and "--"
        /// values are ignored. A measurement-time tag starts a fresh SA1, and only after that are
        /// audiogram tags written. Tags must therefore list Date_Time_of_meassure before the
        /// values, as Tags1 and Tags2 do.
        /// </summary>
        private void SetPointInShadowAud(string MyTag, string MyXmlVal)
        {
            if (MyXmlVal != "--" && MyXmlVal != "")
            {
                if (MyTag == "Date_Time_of_meassure")
                {
                    HasShadowData = true;
                    SessionManager.GetInstance.SA1 = new AudioSession();
                    // The value must be in yyyyMMdd_HHmmss form, as GetDateAndTimeOfMeasure writes
                    // it. A shorter or non-numeric value throws out of this method after SA1 has
                    // already been replaced.
                    Int32 year = Convert.ToInt32(MyXmlVal.Substring(0, 4));
                    Int32 month = Convert.ToInt32(MyXmlVal.Substring(4, 2));
                    Int32 day = Convert.ToInt32(MyXmlVal.Substring(6, 2));
                    Int32 hour = Convert.ToInt32(MyXmlVal.Substring(9, 2));
                    Int32 minute = Convert.ToInt32(MyXmlVal.Substring(11, 2));
                    Int32 sec = Convert.ToInt32(MyXmlVal.Substring(13, 2));

                    SessionManager.GetInstance.SA1.DateAndTime = new DateTime(year, month, day, hour, minute, sec);
                }
                if (HasShadowData)
                {
                    // Tags are matched by rebuilding all 88 prefix and frequency pairs. PROTECTION
                    // tags never match and are dropped.
                    for (int i = 0; i < Xtypes.Length; i++)
                    {
                        for (int j = 0; j < Xfrequencies.Length; j++)
                        {
                            if (MyTag == Xtypes[i] + Xfrequencies[j])
                            {
                                try
                                {
                                    // A bare "NH" becomes "NH00", so the no-response path below
                                    // has digits to parse after the prefix. A letter o or O
                                    // becomes digit 0, so "NH1o" turns into "NH10".
                                    if (MyXmlVal == "NH")
                                    {
                                        MyXmlVal = "NH00";
                                    }
                                    MyXmlVal = MyXmlVal.Replace("o", "0");
                                    MyXmlVal = MyXmlVal.Replace("O", "0");


                                    AudioPointStatus state = AudioPointStatus.Init;
                                    int heardValue;
                                    // Because of ToUpper, a lower-case "nh" also counts as no
                                    // response.
                                    if (MyXmlVal.ToUpper().Contains("NH")) //Nej Hørte
                                    {
                                        state = AudioPointStatus.NoResponse;

                                    }
                                    else
                                    {
                                        // Numbers from -10 to 124 count as heard, and any other
                                        // number leaves the status at Init. A non-number throws,
                                        // and the catch below skips the point.
                                        heardValue = Convert.ToInt32(MyXmlVal);
                                        if (heardValue > -11 && heardValue < 125)
                                        {
                                            state = AudioPointStatus.Heard;
                                        }
                                    }

                                    PureToneAudiogram local = null;
                                    local = SessionManager.GetInstance.SA1.GetAudiogramFromOldACType(XRtypes[i]);

                                    // Status is set and masking cleared before the level is
                                    // parsed, so a level that then fails to parse still leaves the
                                    // new status on the point.
                                    local[j].Status = state;
                                    local[j].MaskingEnabled = false;
                                    if (state == AudioPointStatus.Heard)
                                    {
                                        // Cases 0, 1, 4 and 5 are the unmasked Xtypes and set the
                                        // threshold. Cases 2, 3, 6 and 7 are masked, so they set
                                        // the masking level and enable masking.
                                        switch (i)
                                        {
                                            case 0:
                                            case 1:
                                            case 4:
                                            case 5:
                                                local[j].SetdBLevel = Convert.ToInt32(MyXmlVal);
                                                break;
                                            case 2:
                                            case 3:
                                            case 6:
                                            case 7:
                                                local[j].SetMaskingDBLevel = Convert.ToInt32(MyXmlVal);
                                                local[j].MaskingEnabled = true;
                                                break;
                                        }

                                    }
                                    else
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                            case 1:
                                            case 4:
                                            case 5:
                                                // Values that are not heard lose their first two
                                                // characters, the NH prefix, before parsing, so
                                                // "NH15" stores 15 and "NH00" stores 0.
                                                local[j].SetdBLevel = Convert.ToInt32(MyXmlVal.Remove(0, 2));
                                                break;
                                            case 2:
                                            case 3:
                                            case 6:
                                            case 7:
                                                local[j].SetMaskingDBLevel = Convert.ToInt32(MyXmlVal.Remove(0, 2));
                                                break;
                                        }
                                    }
                                    // Freq1 comes from the frequency text, so "1500" gives 1500;
                                    // the point is then marked enabled.
                                    local[j].Freq1 = Convert.ToInt16(Xfrequencies[j]);
                                    local[j].Enabled = true;
                                }
                                catch { }


                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reports whether the input's DataEncryption field is "1". Only the false path writes the
        /// DataEncryption field; a true value is left for GetPatient or GetOperator to set.
        /// </summary>
        public bool GetDataEncryption(string filename)
        {
            bool rc = false;

            if (Program.WebString[Array.IndexOf(Tags, "DataEncryption")] == "1")
            {
                return true;
            }
            else
            {
                DataEncryption = false;
                return rc;
            }
        }

        public bool GetShadowAudiogram(string filename)
        {
            bool rc = false;
            // Each input field goes to SetPointInShadowAud with the tag at the same position. The
            // loop stops at whichever of Program.WebString and Tags is shorter, so extra input
            // fields are ignored.
            for (int loopTag = 0; loopTag < Program.WebString.Length; loopTag++)
            {
                if (loopTag >= Tags.Length)
                {
                    break;
                }
                if (Tags[loopTag] == "Date_Time_of_meassure")
                {
                    // The measurement time is URL-unescaped first, so a value sent with %5F in
                    // place of the underscore still parses.
                    SetPointInShadowAud(Tags[loopTag], Uri.UnescapeDataString(Program.WebString[loopTag]));
                }
                else
                {
                    SetPointInShadowAud(Tags[loopTag], Program.WebString[loopTag]);
                }
            }
            return rc;
        }

        /// <summary>
        /// Turns raw input into the field array that the readers index through Tags. Version 2 may
        /// expand a packed audiogram; every other version is a plain split on '|'.
        /// </summary>
        public static string[] CreateWebStringFromRawInput(string input)
        {
            switch (WebApiVersion)
            {
                case 1:
                    {
                        return input.Split('|');
                    }
                case 2:
                    {
                        return CreateWebAPI2WebString(input);
                    }
                default:
                    {
                        return input.Split('|');
                    }
            }
        }

        /// <summary>
        /// Inputs of 13 fields or fewer carry only patient and operator data and are returned as
        /// split. Otherwise the DynamicTag field decides: "A" means the last field packs the
        /// audiogram in hex and is expanded into one field per tag. "T" and any other value return
        /// the split fields unchanged.
        /// </summary>
        private static string[] CreateWebAPI2WebString(string input)
        {
            var web = input.Split('|');
            if (web.Length <= 13)
                return web;

            // When reached through CreateWebStringFromRawInput, Tags is the version 2 list here,
            // where DynamicTag sits at position 15.
            if (web[Array.IndexOf(Tags, "DynamicTag")] == "A")
            {
                string packedAudiogram = web.Last();
                List<string> unpackedWebString = new List<string>();
                // The unpacked values take the place of the last field and cover every remaining
                // tag position. With 17 input fields, positions 0-15 are plain, so 148 - 16 = 132
                // slots are made, one for each value tag from position 16 on. Tags the packed data
                // does not mention stay empty strings.
                unpackedWebString.AddRange(Enumerable.Repeat(String.Empty, Tags.Length - (web.Length - 1)));

                // Create chunks of 23 characters length: one type character and eleven two-digit hex values
                int chunkSize = (1 + 11 * 2);
                List<string> packedWebStringChunks = SplitStringIntoChunks(packedAudiogram, chunkSize).ToList();

                // Codes 0-7 follow the Xtypes order, and A and B extend it to the protection
                // groups. Each prefix plus a frequency must be found in Tags by IndexOf.
                var types = new Dictionary<char, string>()
                {
                    {'0', "AIR_L_"},
                    {'1', "AIR_R_"},
                    {'2', "AIR_MASK_L_"},
                    {'3', "AIR_MASK_R" }, 
                    {'4', "BONE_L_" },
                    {'5', "BONE_R_" },
                    {'6', "BONE_MASK_L" },
                    {'7', "BONE_MASK_R" },
                    {'8', "PROTECTION1_L" },
                    {'9', "PROTECTION1_R" },
                    {'A', "PROTECTION2_L" },
                    {'B', "PROTECTION2_R" },
                };

                foreach (string pack in packedWebStringChunks)
                {
                    // A type character outside 0-9 and A-B throws KeyNotFoundException.
                    string type = types[pack[0]];
                    // Everything after the type character is the group's values, two hex digits
                    // each, in the order of freq.
                    string frequencies = pack.Substring(1, pack.Length - 1);

                    List<string> unpackedMeasurements = SplitStringIntoChunks(frequencies, 2).ToList();

                    string[] freq = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

                    for (int i = 0; i < unpackedMeasurements.Count; i++)
                    {
                        var dataPart = unpackedMeasurements[i];
                        string measureValue = "";
                        string measureKey = type;

                        if (i < freq.Length)
                        {
                            measureKey = type + freq[i];
                        }

                        // Each byte is decoded by range: 0-120 is a heard level offset by 10
                        // (0x2D, which is 45, gives "35"). 121-241 is no response offset by 131
                        // with an NH prefix (0x83 gives "NH0", 0x8C gives "NH9"). 255 marks an
                        // unset point, and 242-254 leave the value empty; a pair that is not hex
                        // throws out of this method.
                        var point = Convert.ToInt32(dataPart, 16);

                        if (point <= 120)
                        {
                            measureValue = (point - 10).ToString();
                        }

                        if (point > 120 && point <= 241)
                        {
                            measureValue = "NH" + (point - 131);
                        }

                        // Edge case for a point that has not been set
                        if (point == 255)
                        {
                            measureValue = (-3276).ToString();
                        }

                        // Tag positions are shifted by the count of fields before the packed one;
                        // for example, AIR_L_125 at tag position 16 with 17 input fields lands in
                        // slot 0.
                        unpackedWebString[Array.IndexOf(Tags, measureKey) - (web.Length - 1)] = measureValue;
                    }
                }

                var oldWeb = new string[web.Length - 1];
                Array.Copy(web, oldWeb, web.Length - 1);

                // newWeb is Tags.Length long. All input fields are copied first, then the unpacked
                // list overwrites from the packed field's position onward, replacing that field.
                var newWeb = new string[oldWeb.Length + unpackedWebString.Count];
                Array.Copy(web, newWeb, web.Length);
                unpackedWebString.CopyTo(newWeb, web.Length - 1);

                return newWeb;
            }
            else if (web[Array.IndexOf(Tags, "DynamicTag")] == "T")
            {
                // Do nothing
                return web;
            }

            return web;
        }

        /// <summary>
        /// Lazily yields consecutive pieces of chunkSize characters, and the last piece may be
        /// shorter; "ABCDE" by 2 gives AB, CD, E, and an empty string yields nothing.
        /// </summary>
        private static IEnumerable<string> SplitStringIntoChunks(string str, int chunkSize)
        {
            for (var pos = 0; pos < str.Length; pos += chunkSize)
                yield return str.Substring(pos, Math.Min(chunkSize, str.Length - pos));
        }

        /// <summary>
        /// Encodes one point as two hex digits, using the offsets that CreateWebAPI2WebString
        /// decodes. A heard 35 dB gives 45, "2D"; no response at 0 dB gives 131, "83"; an unset
        /// point gives "FF".
        /// </summary>
        public static string ConvertMeasurementToWebAPI2ReturnType(AudioPoint point)
        {
            string result = "";
            int measurementValue = 0;

            // If it is no reponse the value is +131
            if (point.Status == AudioPointStatus.NoResponse)
            {
                result += "NH";
                measurementValue = point.dBLevel + 131;
            }
            // if it is a valid response value the value is +10dB
            else
            {
                measurementValue = point.dBLevel + 10;
            }

            // If the audiogram point isn't set the dBLevel is -3276 and the value is 255
            if (point.dBLevel == -3276)
            {
                measurementValue = 255;
            }

            // Only the offset tells a no-response value apart, since the reader decodes values
            // from 121 up as NH. The % 256 keeps a non-negative sum within one byte, which is two
            // hex digits.
            result = (measurementValue % 256).ToString("X2");

            return result;
        }
    }
}
