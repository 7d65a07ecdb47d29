/*
 * Holds the state that one import run shares between its steps: the source connection string, the
 * source tables, the old-to-new ID mapping tables, the list of IDs that were not stored, and the
 * XML3 duplicate counters. The CSV path clones empty tables shaped like the destination's, lets
 * CSVParser fill them, stores each patient, and then attaches each audiogram to whatever patient
 * is stored under its patientID. The XML3 path loads the file only if its root element is Data. It
 * stores each parsed patient unless its ID exists, then stores that patient's measures unless a
 * stored measure has the same type and time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;

namespace AudioConsole.BusinessLogic.DataImport
{
    /// <summary>
    /// Common part of the data import objects: the import tables and mappings, the CSV import
    /// through CSVParser and the XML3 import. The database-specific steps are left to the
    /// subclasses. The CSV and XML3 imports given here write through the configured database
    /// gateways (PersistenceManager), so they work for every database type.
    /// </summary>
    public abstract class AbstractImportObject : IDataImportObject
    {
        /// <summary>
        /// Starts empty; a subclass sets it before any source read, as the Access importer's
        /// constructor does.
        /// </summary>
        private string _connectionStringToSourceDatabase = "";
        /// <summary>
        /// Starts as a table with no columns; CreateMappings in the Access importer replaces both
        /// mapping tables with oldID/newID tables before rows are added.
        /// </summary>
        private DataTable _audiogramMapping = new DataTable();
        private DataTable _tympanogramMapping = new DataTable();
        private Hashtable _audiogramIDToPatientID = new Hashtable();
        private Hashtable _tympanogramIDToPatientID = new Hashtable();
        /// <summary>
        /// In the Access importer this is keyed by the source recID as a string, and each value is
        /// the patient ID that was stored.
        /// </summary>
        private Hashtable _newPatients = new Hashtable();
        /// <summary>
        /// The five source tables stay null until a subclass's GetImportData assigns them; the
        /// Access importer's steps return false while their table is null.
        /// </summary>
        private DataTable _patients;
        private DataTable _operators;
        private DataTable _audiograms;
        private DataTable _tympanograms;
        private DataTable _sisiTests;
        /// <summary>
        /// Receives one ID per line for each row that was not stored; the import methods shown only
        /// append to it, so it holds every failure since it was last replaced.
        /// </summary>
        private StringBuilder _notImportedList = new StringBuilder();
        private int _importedCSVRows;
        /// <summary>
        /// These three counters are reset at the start of each DoImportXML3, so they describe only
        /// the last XML3 import, even one that failed partway.
        /// </summary>
        protected int _xml3PatientDuplicates;
        protected int _xml3AudiogramDuplicates;
        protected int _xml3TympanogramDuplicates;

        protected AbstractImportObject()
        {
        }

        #region Properties
        public string ConnectionStringToSourceDatabase
        {
            get { return _connectionStringToSourceDatabase; }
            set { _connectionStringToSourceDatabase = value; }
        }

        public DataTable AudiogramMapping
        {
            get { return _audiogramMapping; }
            set { _audiogramMapping = value; }
        }

        public DataTable TympanogramMapping
        {
            get { return _tympanogramMapping; }
            set { _tympanogramMapping = value; }
        }

        public Hashtable AudiogramIDToPatientID
        {
            get { return _audiogramIDToPatientID; }
            set { _audiogramIDToPatientID = value; }
        }

        public Hashtable TympanogramIDToPatientID
        {
            get { return _tympanogramIDToPatientID; }
            set { _tympanogramIDToPatientID = value; }
        }

        public Hashtable NewPatients
        {
            get { return _newPatients; }
            set { _newPatients = value; }
        }

        public DataTable Patients
        {
            get { return _patients; }
            set { _patients = value; }
        }

        public DataTable Operators
        {
            get { return _operators; }
            set { _operators = value; }
        }

        public DataTable Audiograms
        {
            get { return _audiograms; }
            set { _audiograms = value; }
        }

        public DataTable Tympanograms
        {
            get { return _tympanograms; }
            set { _tympanograms = value; }
        }

        public DataTable SisiTests
        {
            get { return _sisiTests; }
            set { _sisiTests = value; }
        }

        public StringBuilder NotImportedList
        {
            get { return _notImportedList; }
            set { _notImportedList = value; }
        }

        public int ImportedCSVRows
        {
            get { return _importedCSVRows; }
            set { _importedCSVRows = value; }
        }

        public int XML3PatientDuplicates
        {
            get { return _xml3PatientDuplicates; }
        }

        public int XML3AudiogramDuplicates
        {
            get { return _xml3AudiogramDuplicates; }
        }

        public int XML3TympanogramDuplicates
        {
            get { return _xml3TympanogramDuplicates; }
        }
        #endregion

        #region Database import steps (per source and destination)
        /// <summary>
        /// In the Access importer, ImportAudiograms and ImportTympanograms find patients only
        /// through GetUpdatedPatients, which reads the NewPatients filled by ImportPatients, so
        /// these steps must run in that order.
        /// </summary>
        public abstract void CreateMappings();
        public abstract bool ImportPatients();
        public abstract bool ImportOperators();
        public abstract bool ImportTympanograms();
        public abstract void GetUpdatedPatients();
        public abstract bool ImportAudiograms();
        public abstract string GetDatabaseVersion();
        public abstract void GetImportData();
        #endregion

        #region CSV
        /// <summary>
        /// Each of the three metadata queries builds a new parser and rereads the file's metadata
        /// without parsing the data rows.
        /// </summary>
        public int GetNumberOfPatientsCSV(string filename)
        {
            CSVParser parser = new CSVParser(filename);
            parser.HandleCSVMetadata();
            return parser.NumberOfPatients;
        }

        public int GetNumberOfAudiogramsCSV(string filename)
        {
            CSVParser parser = new CSVParser(filename);
            parser.HandleCSVMetadata();
            return parser.NumberOfAudiograms;
        }

        public string GetDataFormatCSV(string filename)
        {
            CSVParser parser = new CSVParser(filename);
            parser.HandleCSVMetadata();
            return parser.GetCSVDataFormatString();
        }

        /// <summary>
        /// Parses the CSV file into the given patient and audiogram tables, which must carry the
        /// columns of the destination's Patient and Audiogram tables.
        /// </summary>
        protected void DoImport(string filename, DataTable patients, DataTable audiograms)
        {
            CSVParser parser = new CSVParser(filename, patients, audiograms);
            parser.HandleCSVMetadata();
            parser.ParseCSVFile();
            // Copied from the parser after parsing, so it is the row count of this file alone.
            ImportedCSVRows = parser.ImportedCSVRows;
        }

        /// <summary>
        /// Imports the patients (and, for Auditbase files, the audiograms) of a CSV file through
        /// the database gateways.
        /// </summary>
        public virtual bool ImportPatientsFromCsv(string filename)
        {
            try
            {
                IPatientDBGateway patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
                IAudioSessionDBGateway audioSessionGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();

                // DataTable.Clone copies only the columns, so both tables start empty with the
                // destination's schema for the parser to fill.
                DataTable patients = patientGateway.GetPatients().Clone();
                // The shape of the Audiogram rows, taken from an empty list (no patient has recID -1).
                DataTable audiograms = audioSessionGateway.GetPatientAudioSessions(-1).Clone();

                DoImport(filename, patients, audiograms);

                // The parser numbers new patients itself; the database gives the real recID, so
                // the audiograms are pointed at the stored patient by its ID.
                foreach (DataRow row in patients.Rows)
                {
                    Patient p = patientGateway.MapDataRowToPatient(row);
                    // A row counts as stored only when CreatePatient returns 1; an unmappable row
                    // or any other result puts the row's ID on the list, and the loop goes on with
                    // the next row.
                    if (p == null || patientGateway.CreatePatient(p) != 1)
                    {
                        NotImportedList.AppendLine(row["ID"].ToString());
                    }
                }

                foreach (DataRow row in audiograms.Rows)
                {
                    string patientID = row["patientID"].ToString();
                    // Looked up by the patient ID text, so an audiogram also attaches to a patient
                    // that was stored before this import; only when no patient has that ID is the
                    // audiogram listed.
                    Patient p = patientGateway.GetPatient(patientID);
                    AudioSession session = audioSessionGateway.MapDataRowToAudioSessionObject(row);
                    if (p == null || session == null)
                    {
                        NotImportedList.AppendLine(patientID);
                        continue;
                    }
                    session.Patient = p;
                    // The operator is rebuilt from the row's operator columns, not looked up in
                    // the database.
                    session.Operator = OperatorOfRow(row);
                    audioSessionGateway.CreateAudioSession(session);
                }
                // Rows listed as not imported still give true; false comes only from an exception,
                // and rows stored before it stay stored.
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "CSV import failed.", e);
                return false;
            }
        }

        /// <summary>
        /// The operator of an Audiogram or Tympanogram row, which names it only by the operator
        /// columns.
        /// </summary>
        protected static Operator OperatorOfRow(DataRow row)
        {
            // The operator name fills only the last of the four Name parts; the other three are
            // empty.
            Operator o = new Operator(row["operatorID"].ToString());
            o.Name = new Name("", "", "", row["operatorName"].ToString());
            o.Address = new Address(row["operatorStreet"].ToString(), row["operatorPostalCode"].ToString(), row["operatorCity"].ToString(), row["operatorCountry"].ToString());
            o.PhoneNumber = row["operatorPhone"].ToString();
            o.FirmSchool = row["operatorClinic"].ToString();
            return o;
        }
        #endregion

        #region XML3
        public int GetPatientNumberXML3(string filename)
        {
            XmlDocument doc = LoadXML3(filename);
            // -1 tells a file that is missing, unreadable or not rooted at Data apart from a file
            // with zero patients; "Patient" matches only direct children of the root.
            return doc == null ? -1 : doc.DocumentElement.SelectNodes("Patient").Count;
        }

        public int GetAudiogramNumberXML3(string filename)
        {
            XmlDocument doc = LoadXML3(filename);
            // Counts the Audiogram children of every Patient child of the root, so audiograms
            // nested deeper are not counted.
            return doc == null ? -1 : doc.DocumentElement.SelectNodes("Patient/Audiogram").Count;
        }

        public int GetTympanogramNumberXML3(string filename)
        {
            XmlDocument doc = LoadXML3(filename);
            return doc == null ? -1 : doc.DocumentElement.SelectNodes("Patient/Tympanogram").Count;
        }

        public virtual bool ImportPatientFromXML3(string filename)
        {
            // Any exception, including a file that is not XML3, gives false without logging;
            // patients and measures stored before it stay stored, and the duplicate counters keep
            // the values they had reached.
            try
            {
                DoImportXML3(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the patients of an XML3 file and their measures. A patient whose ID is stored
        /// already, and a measure of the same kind and time as a stored one of that patient, are
        /// counted as duplicates and not stored again.
        /// </summary>
        protected void DoImportXML3(string filename)
        {
            // Reset before the load, so a rejected file leaves all three counters at zero.
            _xml3PatientDuplicates = 0;
            _xml3AudiogramDuplicates = 0;
            _xml3TympanogramDuplicates = 0;

            XmlDocument doc = LoadXML3(filename);
            if (doc == null)
                throw new Exception("The file is not an XML3 data file.");

            IPatientDBGateway patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
            foreach (XmlNode patientNode in doc.DocumentElement.SelectNodes("Patient"))
            {
                Patient p = XML3InterfaceGateway.GetInstance.ParsePatient(patientNode);
                // A duplicate patient is not created again, but it is still read back below, so
                // new measures from the file are added to the stored patient.
                if (patientGateway.PatientExists(p.ID))
                    _xml3PatientDuplicates++;
                else
                    patientGateway.CreatePatient(p);
                // Rereading gives the stored RecID that GetMeasuresToList needs, and the stored
                // patient is what the parsed measures are attached to.
                p = patientGateway.GetPatient(p.ID);

                List<string> storedTimes = new List<string>();
                DataTable stored = patientGateway.GetMeasuresToList(p.RecID);
                if (stored != null)
                    foreach (DataRow row in stored.Rows)
                        storedTimes.Add(row["measureType"] + "|" + Convert.ToDateTime(row["dateAndTime"]).ToString("s"));

                foreach (Measure m in XML3InterfaceGateway.GetInstance.ParseMeasures(patientNode, p))
                {
                    // Built like the stored keys, so (int)m.Type must use the numbers of the
                    // measureType column. Keys from the file are not added to storedTimes, so two
                    // equal measures within one file are both stored.
                    string key = (int)m.Type + "|" + m.DateAndTime.ToString("s");
                    if (storedTimes.Contains(key))
                    {
                        // Any duplicate that is not a tympanogram is counted as an audiogram
                        // duplicate.
                        if (m is Tympanogram) _xml3TympanogramDuplicates++;
                        else _xml3AudiogramDuplicates++;
                        continue;
                    }
                    // A measure that is neither a Tympanogram nor an AudioSession is neither
                    // stored nor counted.
                    if (m is Tympanogram)
                        PersistenceManager.GetInstance.GetTympanogramDBGateway().CreateTympanogram((Tympanogram)m);
                    else if (m is AudioSession)
                        PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession((AudioSession)m);
                }
            }
        }

        private XmlDocument LoadXML3(string filename)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched.
            doc.XmlResolver = null;
            try
            {
                doc.Load(filename);
            }
            catch (Exception)
            {
                return null;
            }
            // Only a document whose root element is named Data is returned; every other root gives
            // null, just as a load failure does.
            return doc.DocumentElement != null && doc.DocumentElement.Name == "Data" ? doc : null;
        }
        #endregion
    }
}
