/*
 * Reads whole tables from an Access source over ODBC and stores them in order: patients first,
 * then their audiograms and tympanograms. ImportPatients records each newly stored patient in
 * NewPatients by source recID, and GetUpdatedPatients turns those entries into stored Patient
 * objects. ImportAudiograms and ImportTympanograms attach each row to that patient by its
 * patientRecID. Each measure also gets an oldID/newID row in a mapping table, so CreateMappings
 * must run first; otherwise the two values are added to a table with no columns, which throws.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.BusinessLogic.DataImport
{
    /// <summary>
    /// Imports a 3.x AudioConsole Access database (read through ODBC) into the configured
    /// database, which ImportExportDataForm uses for every destination other than Access. The
    /// source has the destination's schema, so its rows are mapped and stored by the configured
    /// gateways. The CSV and XML3 imports are the ones of AbstractImportObject.
    /// </summary>
    public class ImportMethodsFrom3xxAccessTo3xxMSSQL : AbstractImportObject
    {
        /// <summary>Source patient recID -> the stored patient.</summary>
        private Hashtable _importedPatients = new Hashtable();

        public ImportMethodsFrom3xxAccessTo3xxMSSQL(string connectionstring) : base()
        {
            // Kept in the base property, which GetDatabaseVersion and ReadSourceTable both read.
            ConnectionStringToSourceDatabase = connectionstring;
        }

        public override void CreateMappings()
        {
            // Creates new tables on each call, which drops any mappings made earlier.
            AudiogramMapping = NewMappingTable();
            TympanogramMapping = NewMappingTable();
        }

        public override string GetDatabaseVersion()
        {
            using (OdbcConnection cn = new OdbcConnection(ConnectionStringToSourceDatabase))
            {
                cn.Open();
                // Opens its own connection each call and takes the largest version value; errors
                // are not caught here, so they reach the caller.
                return new OdbcCommand("SELECT MAX(version) FROM Version", cn).ExecuteScalar().ToString();
            }
        }

        public override void GetImportData()
        {
            // Any table that cannot be read stays null, and the matching import step then returns
            // false.
            Patients = ReadSourceTable("Patient");
            Operators = ReadSourceTable("Operator");
            Audiograms = ReadSourceTable("Audiogram");
            Tympanograms = ReadSourceTable("Tympanogram");
            SisiTests = ReadSourceTable("SisiTest");
        }

        public override bool ImportPatients()
        {
            if (Patients == null) return false;
            IPatientDBGateway gateway = PersistenceManager.GetInstance.GetPatientDBGateway();
            foreach (DataRow row in Patients.Rows)
            {
                string id = row["ID"].ToString();
                // A patient ID that is stored already is listed and skipped, so that patient is
                // neither stored twice nor added to NewPatients.
                if (gateway.PatientExists(id))
                {
                    NotImportedList.AppendLine(id);
                    continue;
                }
                Patient p = gateway.MapDataRowToPatient(row);
                if (p != null && gateway.CreatePatient(p) == 1)
                    NewPatients[row["recID"].ToString()] = id;
                else
                    NotImportedList.AppendLine(id);
            }
            return true;
        }

        public override void GetUpdatedPatients()
        {
            // Holds only the patients this run created; measures of a patient that existed before
            // the import find no entry and are listed as not imported.
            _importedPatients.Clear();
            foreach (DictionaryEntry entry in NewPatients)
            {
                Patient p = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(entry.Value.ToString());
                if (p != null) _importedPatients[entry.Key] = p;
            }
        }

        public override bool ImportOperators()
        {
            if (Operators == null) return false;
            IOperatorDBGateway gateway = PersistenceManager.GetInstance.GetOperatorDBGateway();
            foreach (DataRow row in Operators.Rows)
            {
                string id = row["ID"].ToString();
                // An operator ID that is stored already is listed and skipped.
                if (gateway.GetOperator(id) != null)
                {
                    NotImportedList.AppendLine(id);
                    continue;
                }
                Operator o = new Operator(id);
                o.Name = new Name(row["title"].ToString(), row["firstname"].ToString(), row["middlename"].ToString(), row["lastname"].ToString());
                o.Address = new Address(row["street"].ToString(), row["postalcode"].ToString(), row["city"].ToString(), row["country"].ToString());
                o.PhoneNumber = row["phone"].ToString();
                o.Email = row["email"].ToString();
                o.Note = row["notes"].ToString();
                o.FirmSchool = row["firmSchool"].ToString();
                if (gateway.CreateOperator(o) != 1) NotImportedList.AppendLine(id);
            }
            return true;
        }

        public override bool ImportAudiograms()
        {
            if (Audiograms == null) return false;
            IAudioSessionDBGateway gateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
            foreach (DataRow row in Audiograms.Rows)
            {
                // The Hashtable indexer gives null for a missing key, so a row whose patient was
                // not created in this run falls to the not-imported branch.
                Patient p = _importedPatients[row["patientRecID"].ToString()] as Patient;
                AudioSession a = p == null ? null : gateway.MapDataRowToAudioSessionObject(row);
                if (a == null)
                {
                    NotImportedList.AppendLine(row["ID"].ToString());
                    continue;
                }
                a.Patient = p;
                // The operator comes from the row's own operator columns, not from the operators
                // imported by ImportOperators.
                a.Operator = OperatorOfRow(row);
                if (gateway.CreateAudioSession(a) == 1)
                    AudiogramMapping.Rows.Add(row["ID"], a.ID);
            }
            return true;
        }

        public override bool ImportTympanograms()
        {
            if (Tympanograms == null) return false;
            ITympanogramDBGateway gateway = PersistenceManager.GetInstance.GetTympanogramDBGateway();
            foreach (DataRow row in Tympanograms.Rows)
            {
                Patient p = _importedPatients[row["patientRecID"].ToString()] as Patient;
                Tympanogram t = p == null ? null : gateway.MapDataRowToTympanogramObject(row);
                if (t == null)
                {
                    NotImportedList.AppendLine(row["ID"].ToString());
                    continue;
                }
                t.Patient = p;
                t.Operator = OperatorOfRow(row);
                // The create result is not checked, so every mapped row gets a mapping entry
                // whether or not it was stored.
                gateway.CreateTympanogram(t);
                TympanogramMapping.Rows.Add(row["ID"], t.ID);
            }
            return true;
        }

        private static DataTable NewMappingTable()
        {
            DataTable mapping = new DataTable();
            // Columns added by name alone have the string type, so the old and new IDs are kept as
            // text.
            mapping.Columns.Add("oldID");
            mapping.Columns.Add("newID");
            return mapping;
        }

        /// <summary>
        /// Returns null when the source cannot be read.
        /// </summary>
        private DataTable ReadSourceTable(string table)
        {
            try
            {
                DataTable dt = new DataTable();
                // Reads the whole table; the name is concatenated into the query, and every call
                // here passes a fixed table name.
                using (OdbcDataAdapter adapter = new OdbcDataAdapter("SELECT * FROM " + table, ConnectionStringToSourceDatabase))
                    adapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error reading " + table + " from the source database.", e);
                return null;
            }
        }
    }
}
