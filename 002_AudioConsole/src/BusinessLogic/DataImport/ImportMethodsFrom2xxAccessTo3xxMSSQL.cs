using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.DB.Odbc;

namespace AudioConsole.BusinessLogic.DataImport
{
    /// <summary>
    /// Imports a legacy 2.x AudioConsole Access database (tables Patienter, Data, TympData, read
    /// through ODBC) into an MS SQL database. The legacy tables are read, and their rows turned
    /// into rows of the 3.x tables, by ImportMethodsFrom2xxAccessTo3xxAccess; the 3.x rows are
    /// then mapped and stored by the configured gateways, as ImportMethodsFrom3xxAccessTo3xxMSSQL
    /// does. The CSV and XML3 imports are the ones of AbstractImportObject.
    /// </summary>
    public class ImportMethodsFrom2xxAccessTo3xxMSSQL : AbstractImportObject
    {
        /// <summary>Reads the legacy source and maps its rows; its Jet destination is not used.</summary>
        private ImportMethodsFrom2xxAccessTo3xxAccess _source;

        /// <summary>Legacy operator name -> ID of the operator created for it.</summary>
        private Hashtable _operatorNameMapping = new Hashtable();

        public ImportMethodsFrom2xxAccessTo3xxMSSQL(string connectionstring) : base()
        {
            ConnectionStringToSourceDatabase = connectionstring;
            _source = new ImportMethodsFrom2xxAccessTo3xxAccess(connectionstring);
        }

        public override void CreateMappings()
        {
            _source.CreateMappings();
            AudiogramMapping = _source.AudiogramMapping;
            TympanogramMapping = _source.TympanogramMapping;
            AudiogramIDToPatientID = _source.AudiogramIDToPatientID;
            TympanogramIDToPatientID = _source.TympanogramIDToPatientID;
        }

        public override void GetImportData()
        {
            _source.GetImportData();
            Patients = _source.Patients;
            Audiograms = _source.Audiograms;
            Operators = _source.Operators;
            Tympanograms = _source.Tympanograms;
        }

        public override string GetDatabaseVersion()
        {
            return _source.GetDatabaseVersion();
        }

        public override bool ImportPatients()
        {
            try
            {
                // The legacy cpr number goes into the "Cpr/ID" custom field, registered once.
                CustomField cf = new CustomField("Cpr/ID", "");
                if (SetupManager.GetInstance.CustomFields.GetCustomField("Cpr/ID") == null)
                {
                    SetupManager.GetInstance.CustomFields.AddCustomField(cf);
                    SetupManager.GetInstance.UpdateCustomFields();
                    SetupManager.GetInstance.SaveConfigFile();
                }

                IPatientDBGateway gateway = PersistenceManager.GetInstance.GetPatientDBGateway();
                DataTable dt = gateway.GetPatients().Clone();
                foreach (DataRow srcDr in Patients.Rows)
                {
                    // A patient whose Id is already in the destination is not imported again.
                    if (gateway.PatientExists(srcDr["Id"].ToString()))
                        continue;

                    DataRow dstDr = dt.NewRow();
                    _source.MapPatientDataRow(srcDr, dstDr);
                    cf.Value = srcDr["cpr"].ToString();
                    CustomFieldObject cfo = new CustomFieldObject();
                    cfo.AddCustomField(cf);
                    dstDr["customFieldData"] = PersistenceManager.GetInstance.SerializeCustomFieldValues(cfo);

                    Patient p = gateway.MapDataRowToPatient(dstDr);
                    if (p == null || gateway.CreatePatient(p) != 1)
                        NotImportedList.AppendLine(srcDr["Id"].ToString());
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        public override void GetUpdatedPatients()
        {
            // Patient ID -> destination row (recID and ID link the measurements).
            NewPatients.Clear();
            foreach (DataRow dr in PersistenceManager.GetInstance.GetPatientDBGateway().GetPatients().Rows)
            {
                if (!NewPatients.ContainsKey(dr["ID"].ToString()))
                    NewPatients.Add(dr["ID"].ToString(), dr);
            }
        }

        public override bool ImportOperators()
        {
            try
            {
                IOperatorDBGateway gateway = PersistenceManager.GetInstance.GetOperatorDBGateway();
                int count = 1;
                foreach (DataRow srcDr in Operators.Rows)
                {
                    Operator o = new Operator(string.Concat(GeneralHelper.GetInstance.GenerateAutoID(), count++));
                    o.Name = new Name("", srcDr["Operatoer"].ToString(), "", "");
                    o.PhoneNumber = srcDr["Opr_telefon"].ToString();
                    o.Address = new Address(srcDr["Opr_Adr_L1"].ToString(), "", srcDr["Opr_Adr_L2"].ToString(), srcDr["Opr_Adr_L3"].ToString());
                    if (gateway.CreateOperator(o) != 1)
                        NotImportedList.AppendLine(srcDr["Operatoer"].ToString());

                    if (!_operatorNameMapping.ContainsKey(srcDr["Operatoer"].ToString()))
                        _operatorNameMapping.Add(srcDr["Operatoer"].ToString(), o.ID);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        public override bool ImportAudiograms()
        {
            try
            {
                IAudioSessionDBGateway gateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
                DataTable dt = gateway.GetPatientAudioSessions(-1).Clone();
                _source.SisiTests = NewSisiTable();

                foreach (DataRow srcDr in Audiograms.Rows)
                {
                    object patientID = AudiogramIDToPatientID[srcDr["KunderId"].ToString()];
                    if (null == patientID)
                        continue;

                    try
                    {
                        DataRow patientRow = (DataRow)NewPatients[patientID];
                        DateTime dateTime = ParseLegacyDateTime(srcDr["dato"].ToString(), srcDr["tid"].ToString());
                        if (IsStored(gateway.GetPatientAudioSessions(RecID(patientRow)), dateTime))
                            continue;

                        // MapAudiogramDataRow parses these in the current culture.
                        srcDr["dato"] = dateTime.ToShortDateString();
                        srcDr["tid"] = dateTime.ToLongTimeString();

                        DataRow dstDr = dt.NewRow();
                        dstDr["patientRecID"] = patientRow["recID"].ToString();
                        dstDr["patientID"] = patientRow["ID"].ToString();
                        _source.MapAudiogramDataRow(srcDr, dstDr);
                        // The operators were created here, so their IDs are in this mapping.
                        if (_operatorNameMapping.ContainsKey(srcDr["Operatoer"].ToString()))
                        {
                            dstDr["operatorID"] = _operatorNameMapping[srcDr["Operatoer"].ToString()];
                            dstDr["operatorName"] = srcDr["Operatoer"].ToString().Trim();
                        }

                        AudioSession a = gateway.MapDataRowToAudioSessionObject(dstDr);
                        if (a == null)
                        {
                            NotImportedList.AppendLine(srcDr["KunderId"].ToString());
                            continue;
                        }

                        // The SISI results of the legacy row go into the session (the 3.x blob
                        // holds them); MapSisiDataRow adds the row only when it has results.
                        DataRow sisiDr = _source.SisiTests.NewRow();
                        Hashtable thisAudiogram = new Hashtable();
                        thisAudiogram[(srcDr["dato"] + " " + srcDr["tid"]).Replace(".", " ").Replace("-", " ").Replace("/", " ").Replace(":", " ")] = 0;
                        _source.MapSisiDataRow(srcDr, sisiDr, thisAudiogram);
                        if (sisiDr.RowState != DataRowState.Detached)
                            OdbcAudioSessionGateway.GetInstance.MapDataRowToSisiTestObject(a, sisiDr);

                        a.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(patientRow);
                        a.Operator = OperatorOfRow(dstDr);
                        if (gateway.CreateAudioSession(a) != 1)
                            NotImportedList.AppendLine(srcDr["KunderId"].ToString());
                    }
                    catch (Exception eX)
                    {
                        MessageBox.Show(eX.ToString());
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        public override bool ImportTympanograms()
        {
            try
            {
                ITympanogramDBGateway gateway = PersistenceManager.GetInstance.GetTympanogramDBGateway();
                DataTable dt = gateway.GetPatientTympanograms(-1).Clone();

                foreach (DataRow srcDr in Tympanograms.Rows)
                {
                    object patientID = TympanogramIDToPatientID[srcDr["ID"].ToString()];
                    if (null == patientID)
                        continue;

                    DataRow patientRow = (DataRow)NewPatients[patientID];
                    DateTime dateTime = ParseLegacyDateTime(srcDr["measurement_date"].ToString(), srcDr["measurement_time"].ToString());
                    if (IsStored(gateway.GetPatientTympanograms(RecID(patientRow)), dateTime))
                        continue;

                    srcDr["measurement_date"] = dateTime.ToShortDateString();
                    srcDr["measurement_time"] = dateTime.ToLongTimeString();

                    DataRow dstDr = dt.NewRow();
                    dstDr["patientRecID"] = patientRow["recID"].ToString();
                    dstDr["patientID"] = patientRow["ID"].ToString();
                    _source.MapTympanogramDataRow(srcDr, dstDr);

                    Tympanogram t = gateway.MapDataRowToTympanogramObject(dstDr);
                    if (t == null)
                    {
                        NotImportedList.AppendLine(srcDr["ID"].ToString());
                        continue;
                    }
                    t.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(patientRow);
                    t.Operator = OperatorOfRow(dstDr);
                    gateway.CreateTympanogram(t);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A legacy date is day first and a time hour first, separated by any of / \ . , : -
        /// (e.g. "24.12.2003" and "10:15:30").
        /// </summary>
        private static DateTime ParseLegacyDateTime(string date, string time)
        {
            char[] sep = { '/', '\\', '.', ',', ':', '-' };
            string[] dArr = date.Trim().Split(sep);
            string[] tArr = time.Trim().Split(sep);
            return new DateTime(Convert.ToInt32(dArr[2]), Convert.ToInt32(dArr[1]), Convert.ToInt32(dArr[0]),
                Convert.ToInt32(tArr[0]), Convert.ToInt32(tArr[1]), Convert.ToInt32(tArr[2]));
        }

        private static int RecID(DataRow patientRow)
        {
            return GeneralHelper.GetInstance.ConvertFromStringToInt(patientRow["recID"].ToString());
        }

        /// <summary>
        /// A measure counts as imported already when one of the patient's stored measures of that
        /// kind has the same date and time to the second.
        /// </summary>
        private static bool IsStored(DataTable stored, DateTime dateTime)
        {
            return stored != null && stored.Select("dateYear = " + dateTime.Year + " AND dateMonth=" + dateTime.Month + " AND dateDay=" + dateTime.Day + " AND timeHour=" + dateTime.Hour + " AND timeMinute=" + dateTime.Minute + " AND timeSecond=" + dateTime.Second).Length > 0;
        }

        /// <summary>
        /// The columns MapSisiDataRow fills (those of the SisiTest table).
        /// </summary>
        private static DataTable NewSisiTable()
        {
            string[] tones = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
            DataTable sisi = new DataTable();
            sisi.Columns.Add("audiogramID");
            foreach (string test in new string[] { "1DB_", "2DB_", "5DB_" })
                foreach (string value in new string[] { "TESTED_", "THRESHOLD_", "PERCENT_" })
                    foreach (string ear in new string[] { "L", "R" })
                        foreach (string tone in tones)
                            sisi.Columns.Add(test + value + ear + tone);
            return sisi;
        }
    }
}
