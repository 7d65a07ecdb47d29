/*
 * Reads and writes the XML3 interface file that carries a patient and their audiograms and
 * tympanograms between this console and another program. GetData loads the file, writes its
 * results into the shared SessionManager.XML3InterfaceData array and the XMLParameters singleton,
 * and returns only success or failure. ExportData builds the same layout from
 * SessionManager.CurrentPatient and a list of measures. The patient fields and the date formats
 * are the same on both sides, so an exported patient and its dates read back unchanged. Any
 * exception on either side is logged and turned into a false result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.Interface
{
    /// <summary>
    /// The XML3 exchange file: a root element "Data" holding the action (READ, CREATE or RESUME),
    /// the test kind (AUD or IMP) and one or more "Patient" elements, each with its audiograms
    /// (the session blob, Base64) and tympanograms (the tympanogram's own XML3 rendering).
    /// GetData fills SessionManager.XML3InterfaceData: [0] action, [1] test kind, [2] the
    /// measures (List&lt;Measure&gt;, each carrying its patient). The root may also hold the start's
    /// parameters (ReadParameters).
    /// </summary>
    public class XML3InterfaceGateway : IInterfaceGateway2
    {
        /// <summary>
        /// Created eagerly; the private constructor makes GetInstance the only way to reach it.
        /// </summary>
        private static XML3InterfaceGateway _instance = new XML3InterfaceGateway();
        /// <summary>
        /// Birth dates are written and parsed with this exact pattern in the invariant culture, so
        /// the file is the same on any machine locale.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Measure timestamps use this pattern with no fraction or time zone, so text carrying
        /// either fails TryParseExact in ReadMeasureHeader and the measure keeps its default date.
        /// </summary>
        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        private XML3InterfaceGateway() { }

        public static XML3InterfaceGateway GetInstance
        {
            get { return _instance; }
        }

        public bool GetData(string filename)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external resources are fetched while the document loads.
                doc.XmlResolver = null;
                doc.Load(filename);
                // A wrong root returns false before XML3InterfaceData is touched, so the previous
                // contents remain.
                if (doc.DocumentElement == null || doc.DocumentElement.Name != "Data")
                    return false;

                // The array is filled in place. An exception after this point leaves [0] and [1]
                // already overwritten while [2] keeps its previous value.
                object[] data = SessionManager.GetInstance.XML3InterfaceData;
                // The action is upper-cased so "read" and "READ" compare the same; the test kind
                // is kept as written. A missing element gives "".
                data[0] = ChildText(doc.DocumentElement, "Action").ToUpperInvariant();
                data[1] = ChildText(doc.DocumentElement, "TestType");
                // Parameters the file omits or that don't parse keep their current values.
                ReadParameters(doc.DocumentElement);

                List<Measure> measures = new List<Measure>();
                // Only the first Patient element is read; any further ones are ignored.
                XmlNode patientNode = doc.DocumentElement.SelectSingleNode("Patient");
                if (patientNode != null)
                {
                    Patient p = ParsePatient(patientNode);
                    measures = ParseMeasures(patientNode, p);
                    // A file without measures still names its patient through an empty session.
                    if (measures.Count == 0)
                    {
                        AudioSession empty = new AudioSession();
                        empty.Patient = p;
                        measures.Add(empty);
                    }
                }
                // With no Patient element the list stays empty.
                data[2] = measures;
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error reading XML3 file " + filename, e);
                return false;
            }
        }

        /// <summary>
        /// Writes data ([0] action, [1] test kind, [2] List&lt;Measure&gt;) as an XML3 file for the
        /// current patient.
        /// </summary>
        public bool ExportData(string filename, object[] data)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                doc.AppendChild(doc.CreateElement("Data"));
                // A null action or test kind is written as an empty element rather than omitted.
                AppendText(doc, doc.DocumentElement, "Action", data[0] == null ? "" : data[0].ToString());
                AppendText(doc, doc.DocumentElement, "TestType", data[1] == null ? "" : data[1].ToString());
                // The patient written is the session's current patient, not one taken from data.
                ExportPatient(doc, data);

                // GetDirectoryName returns "" for a bare file name, which then saves in the
                // working directory without creating anything.
                string directory = Path.GetDirectoryName(filename);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                doc.Save(filename);
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error writing XML3 file " + filename, e);
                return false;
            }
        }

        /// <summary>
        /// Appends SessionManager.CurrentPatient with the measures in parameters[2] to the "Data"
        /// root of xmlDoc.
        /// </summary>
        public void ExportPatient(XmlDocument xmlDoc, object[] parameters)
        {
            // Each measure's own Patient is not consulted; every measure is written under this one
            // patient.
            Patient p = SessionManager.GetInstance.CurrentPatient;
            XmlElement patientElement = xmlDoc.CreateElement("Patient");
            AppendText(xmlDoc, patientElement, "ID", p.ID);
            AppendText(xmlDoc, patientElement, "Title", p.Name.Title);
            AppendText(xmlDoc, patientElement, "FirstName", p.Name.FirstName);
            AppendText(xmlDoc, patientElement, "MiddleName", p.Name.MiddleName);
            AppendText(xmlDoc, patientElement, "LastName", p.Name.LastName);
            AppendText(xmlDoc, patientElement, "Sex", p.Sex);
            AppendText(xmlDoc, patientElement, "BirthDate", p.BirthDate.ToString(DateFormat, CultureInfo.InvariantCulture));
            AppendText(xmlDoc, patientElement, "Street", p.Address.Street);
            AppendText(xmlDoc, patientElement, "PostalCode", p.Address.PostalCode);
            AppendText(xmlDoc, patientElement, "City", p.Address.City);
            AppendText(xmlDoc, patientElement, "Country", p.Address.Country);
            AppendText(xmlDoc, patientElement, "Phone", p.PhoneNumber);
            AppendText(xmlDoc, patientElement, "Email", p.Email);
            AppendText(xmlDoc, patientElement, "Job", p.Job);
            AppendText(xmlDoc, patientElement, "FirmSchool", p.FirmSchool);
            AppendText(xmlDoc, patientElement, "Department", p.Department);
            AppendText(xmlDoc, patientElement, "Notes", p.Note);

            // A null or non-list [2] yields a patient element with no measures. Measures that are
            // neither AudioSession nor Tympanogram are skipped.
            List<Measure> measures = parameters[2] as List<Measure>;
            if (measures != null)
            {
                foreach (Measure m in measures)
                {
                    if (m is AudioSession)
                        ExportAudioSession(xmlDoc, patientElement, (AudioSession)m);
                    else if (m is Tympanogram)
                        ExportTympanogram(xmlDoc, patientElement, (Tympanogram)m);
                }
            }
            // The patient element is attached only after it is complete. This needs a document
            // root, which ExportData creates first.
            xmlDoc.DocumentElement.AppendChild(patientElement);
        }

        /// <summary>
        /// elementName lets a caller write the same content under a different element name.
        /// </summary>
        public void ExportAudioSession(XmlDocument xmlDoc, XmlElement parent, AudioSession a, string elementName = "Audiogram")
        {
            if (a == null) return;
            a.EncodeData();
            XmlElement element = xmlDoc.CreateElement(elementName);
            AppendMeasureHeader(xmlDoc, element, a);
            a.ExportToneNotesToXML(element, xmlDoc);
            // A null Data writes an empty SessionData, which ParseAudioSession reads back as a
            // session without data.
            AppendText(xmlDoc, element, "SessionData", a.Data == null ? "" : Convert.ToBase64String(a.Data));
            AppendText(xmlDoc, element, "PrivateSessionData", a.PrivateData == null ? "" : Convert.ToBase64String(a.PrivateData));
            parent.AppendChild(element);
        }

        public void ExportTympanogram(XmlDocument xmlDoc, XmlElement parent, Tympanogram t, string elementName = "Tympanogram")
        {
            if (t == null) return;
            XmlElement element = xmlDoc.CreateElement(elementName);
            AppendMeasureHeader(xmlDoc, element, t);
            t.ExportTympanogramXML3(xmlDoc, element);
            parent.AppendChild(element);
        }

        public Patient ParsePatient(XmlNode patientNode)
        {
            // A missing ID element gives the patient an empty ID.
            Patient p = new Patient(ChildText(patientNode, "ID"));
            p.Name.Title = ChildText(patientNode, "Title");
            p.Name.FirstName = ChildText(patientNode, "FirstName");
            p.Name.MiddleName = ChildText(patientNode, "MiddleName");
            p.Name.LastName = ChildText(patientNode, "LastName");
            p.Sex = ChildText(patientNode, "Sex");
            DateTime birthDate;
            // A missing or badly formatted birth date leaves the value the Patient constructor
            // set.
            if (DateTime.TryParseExact(ChildText(patientNode, "BirthDate"), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate))
                p.BirthDate = birthDate;
            p.Address.Street = ChildText(patientNode, "Street");
            p.Address.PostalCode = ChildText(patientNode, "PostalCode");
            p.Address.City = ChildText(patientNode, "City");
            p.Address.Country = ChildText(patientNode, "Country");
            p.PhoneNumber = ChildText(patientNode, "Phone");
            p.Email = ChildText(patientNode, "Email");
            p.Job = ChildText(patientNode, "Job");
            p.FirmSchool = ChildText(patientNode, "FirmSchool");
            p.Department = ChildText(patientNode, "Department");
            p.Note = ChildText(patientNode, "Notes");
            return p;
        }

        /// <summary>
        /// Reads the audiograms and tympanograms below a patient element; each gets the patient
        /// and the current operator.
        /// </summary>
        public List<Measure> ParseMeasures(XmlNode patientNode, Patient p)
        {
            List<Measure> measures = new List<Measure>();
            foreach (XmlNode node in patientNode.ChildNodes)
            {
                Measure m = null;
                // Names match case-sensitively. The patient's own field elements give no measure
                // and are skipped.
                if (node.Name == "Audiogram")
                    m = ParseAudioSession(node);
                else if (node.Name == "Tympanogram")
                    m = ParseTympanogram(node);
                if (m == null) continue;
                m.Patient = p;
                // The file carries only an operator name, so the measure gets the current operator
                // or, when there is none, an Operator with an empty name.
                if (m.Operator == null) m.Operator = SessionManager.GetInstance.CurrentOperator ?? new Operator("");
                measures.Add(m);
            }
            return measures;
        }

        public AudioSession ParseAudioSession(XmlNode node)
        {
            AudioSession a = new AudioSession();
            ReadMeasureHeader(node, a);
            string data = ChildText(node, "SessionData");
            // Empty SessionData skips decoding entirely. Invalid Base64 throws a FormatException,
            // which fails the whole GetData call.
            if (data != "")
            {
                a.Data = Convert.FromBase64String(data);
                string privateData = ChildText(node, "PrivateSessionData");
                if (privateData != "") a.PrivateData = Convert.FromBase64String(privateData);
                // The flag tells ParseData whether private data was supplied. It is false when the
                // element is missing or empty.
                a.ParseData(privateData != "");
            }
            XmlNode notes = node.SelectSingleNode("ToneNotes");
            if (notes != null) a.ParseMeasurementNotesFromXML(notes);
            return a;
        }

        public Tympanogram ParseTympanogram(XmlNode node)
        {
            Tympanogram t = new Tympanogram();
            ReadMeasureHeader(node, t);
            XmlNode measurement = node.SelectSingleNode("AcousticImpedanceCompleteMeasurement");
            // Without that element the tympanogram has only its header fields.
            if (measurement != null) t.ParseTympanogramFromXML3(measurement.ChildNodes);
            return t;
        }

        /// <summary>
        /// Stores a patient read from the interface file unless one with that ID is stored.
        /// </summary>
        public void CreatePatientInLocalDatabase(Patient _patient)
        {
            // A null patient or an ID that is already stored creates nothing, so re-reading the
            // same file adds no duplicate.
            if (_patient != null && !PersistenceManager.GetInstance.GetPatientDBGateway().PatientExists(_patient.ID))
                PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(_patient);
        }

        #region Helpers
        private void AppendMeasureHeader(XmlDocument xmlDoc, XmlElement element, Measure m)
        {
            AppendText(xmlDoc, element, "DateAndTime", m.DateAndTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture));
            // A linked operator's name takes precedence over the stored OperatorName string.
            AppendText(xmlDoc, element, "OperatorName", m.Operator != null ? m.Operator.Name.ToString() : m.OperatorName);
            AppendText(xmlDoc, element, "Notes", m.Notes);
        }

        private void ReadMeasureHeader(XmlNode node, Measure m)
        {
            DateTime dateAndTime;
            if (DateTime.TryParseExact(ChildText(node, "DateAndTime"), DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateAndTime))
                m.DateAndTime = dateAndTime;
            m.OperatorName = ChildText(node, "OperatorName");
            m.Notes = ChildText(node, "Notes");
        }

        internal static void AppendText(XmlDocument xmlDoc, XmlElement parent, string name, string value)
        {
            XmlElement element = xmlDoc.CreateElement(name);
            // A null value still produces an empty element, so every field is always present in
            // the output.
            element.InnerText = value ?? "";
            parent.AppendChild(element);
        }

        /// <summary>
        /// The start's parameters (XMLParameters): optional elements of the root, each named as
        /// the parameter and holding an XMLParameter, e.g. &lt;LiveCommands&gt;ON&lt;/LiveCommands&gt;.
        /// </summary>
        internal static void ReadParameters(XmlNode root)
        {
            // This writes into the shared singleton, so values read here persist for later
            // readers.
            XMLParameters p = XMLParameters.GetInstance;
            p.Start = Parameter(root, "Start", p.Start);
            p.ScreenMode = Parameter(root, "ScreenMode", p.ScreenMode);
            p.AutoCompleted = Parameter(root, "AutoCompleted", p.AutoCompleted);
            p.TestReportShow = Parameter(root, "TestReportShow", p.TestReportShow);
            p.TestReportPrint = Parameter(root, "TestReportPrint", p.TestReportPrint);
            p.LiveCommands = Parameter(root, "LiveCommands", p.LiveCommands);
            p.ShowSaveButton = Parameter(root, "ShowSaveButton", p.ShowSaveButton);
        }

        private static XMLParameter Parameter(XmlNode root, string name, XMLParameter value)
        {
            XMLParameter read;
            // Parsing ignores case, so "on" and "ON" give the same member. Empty or unknown text
            // returns the caller's current value. Numeric text such as "2" also parses, to that
            // underlying value.
            return Enum.TryParse(ChildText(root, name), true, out read) ? read : value;
        }

        internal static string ChildText(XmlNode parent, string name)
        {
            // name is used as a relative XPath, so only the first direct child with that name
            // counts. Its text is trimmed, so "  ID1 " reads as "ID1".
            XmlNode node = parent.SelectSingleNode(name);
            return node == null ? "" : node.InnerText.Trim();
        }
        #endregion
    }
}
