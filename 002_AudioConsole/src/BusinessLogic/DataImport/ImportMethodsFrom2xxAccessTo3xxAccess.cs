/*
 * Copies patients, operators, audiograms, SISI results and tympanograms from an older Access
 * database into the destination Access database. The source is read through ODBC using
 * ConnectionStringToSourceDatabase, and the destination is written through one shared Jet OLE DB
 * connection. A typical run calls GetImportData to load the source tables, then CreateMappings to
 * link each measurement id to its patient id, then ImportPatients and GetUpdatedPatients, then
 * ImportOperators, and then ImportAudiograms and ImportTympanograms. The later steps depend on the
 * earlier ones: audiogram and tympanogram rows look up their patient in NewPatients, and
 * audiograms look up their operator ID in _operatorNameMapping. The insert commands are built once
 * in the constructor and reused by every import method.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using Quadetor.Common;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Data.OleDb;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.DataImport
{
    /// <summary>
    /// Holds one destination connection with its prepared commands and adapters. The import methods
    /// share this state, so an instance is meant for one import run and ends with CleanUp.
    /// </summary>
    public class ImportMethodsFrom2xxAccessTo3xxAccess : AbstractImportObject
    {

        /// <summary>
        /// This is the only OLE DB connection to the destination. Every prepared command, every
        /// adapter and the identity query use it. Adapters open and close it around Fill and Update
        /// whenever it starts closed, and the import methods close it again in their finally
        /// blocks.
        /// </summary>
        OleDbConnection cnJetDB; 

        /// <summary>
        /// These adapters read and write the destination tables through cnJetDB. Several import
        /// methods replace an adapter with a new one before use, so the adapter a method works with
        /// is the one it assigns itself.
        /// </summary>
        OleDbDataAdapter oleDaPatient;
        OleDbDataAdapter oleDaAudiogram;
        OleDbDataAdapter oleDaTympanogram;
        OleDbDataAdapter oleDaOperator;
        OleDbDataAdapter oleDaSisi;        

        /// <summary>
        /// The insert commands get their SQL text and parameters in InitInsertCommands. OLE DB
        /// binds parameters by position and not by name, so each command's Parameters collection
        /// must list its values in the same order as the column list of its INSERT text.
        /// </summary>
        OleDbCommand cmdInsertPatient = new OleDbCommand(); 
        OleDbCommand cmdInsertOperator = new OleDbCommand();
        OleDbCommand cmdInsertAudiogram = new OleDbCommand();
        OleDbCommand cmdUpdateAudiogram = new OleDbCommand();
        OleDbCommand cmdInsertTympanogram = new OleDbCommand();
        OleDbCommand cmdInsertSISI = new OleDbCommand();
        /// <summary>
        /// The field is static, so all instances share it. Each constructor replaces it with a
        /// command on that instance's connection, and CleanUp sets it to null. The static
        /// RowUpdated handlers read it to fetch the value produced by the most recent insert on
        /// that connection.
        /// </summary>
        private static OleDbCommand cmdGetIdentity;

        /// <summary>
        /// Maps a source operator name, exactly as stored in Operatoer, to the generated
        /// destination operator ID. ImportOperators fills it, and MapAudiogramDataRow reads it. If
        /// ImportOperators has not run, every audiogram falls back to operator "999".
        /// </summary>
        Hashtable _operatorNameMapping = new Hashtable();
        private bool _sisiImport = false;

        private bool dateParseErrorShown = false;

        /// <summary>
        /// Stores the source connection string, opens no connection, and prepares every destination
        /// command and adapter. All of this sits in one try block, so if a step throws, the steps
        /// after it are not run.
        /// </summary>
        public ImportMethodsFrom2xxAccessTo3xxAccess(string connectionstring) : base()
        {
            try
            {
                ConnectionStringToSourceDatabase = connectionstring;
                // The destination file path comes from DBManager. The same database is reached
                // through ODBC in GetPatientsFromDestinationDatabase.
                cnJetDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBManager.GetInstance.Datasource);

                cmdInsertPatient.Connection = cnJetDB;
                cmdInsertSISI.Connection = cnJetDB;
                cmdInsertOperator.Connection = cnJetDB;
                cmdInsertAudiogram.Connection = cnJetDB;
                cmdUpdateAudiogram.Connection = cnJetDB;
                cmdInsertTympanogram.Connection = cnJetDB;

                // The operator insert command is not passed in as an argument. InitInsertCommands
                // configures it through the cmdInsertOperator field.
                InitInsertCommands(cmdInsertPatient, cmdInsertAudiogram, cmdInsertTympanogram, cmdInsertSISI);
                InitUpdateCommands(cmdUpdateAudiogram);

                // SELECT @@IDENTITY returns the last autonumber value created on the connection
                // that runs it. For this reason the command must share cnJetDB with the inserts it
                // follows.
                cmdGetIdentity = new OleDbCommand();
                cmdGetIdentity.CommandText = "SELECT @@IDENTITY";
                cmdGetIdentity.Connection = cnJetDB;

                // The RowUpdated handlers are attached only to these three adapters. Methods that
                // assign a new adapter to the same field get an adapter without a handler.
                oleDaPatient = new OleDbDataAdapter("SELECT * FROM Patient", cnJetDB);
                oleDaAudiogram = new OleDbDataAdapter("SELECT * FROM Data", cnJetDB);
                oleDaSisi = new OleDbDataAdapter("SELECT * FROM SisiTest", cnJetDB);

                oleDaPatient.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedPatient);
                oleDaAudiogram.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedAudiogram);
                oleDaSisi.RowUpdated += new OleDbRowUpdatedEventHandler(HandleRowUpdatedSisi);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the two lookup tables that tie source measurements to source patients.
        /// ImportAudiograms and ImportTympanograms read them to skip rows with no patient. If a
        /// mapping query fails, it returns null and that lookup stays empty.
        /// </summary>
        public override void CreateMappings()
        {
            AudiogramMapping = GetAudiogramMapping();
            TympanogramMapping = GetTympanogramMapping();

            if (AudiogramMapping != null)
            {
                foreach (DataRow dr in AudiogramMapping.Rows)
                {
                    // The key is the audiogram's KunderId and the value is the patient Id matched
                    // through id_henvisning. ImportAudiograms uses the same KunderId to find the
                    // patient.
                    AudiogramIDToPatientID.Add(dr["kunderid"].ToString(), dr["Id"].ToString());
                }
            }

            if (TympanogramMapping != null)
            {
                foreach (DataRow dr in TympanogramMapping.Rows)
                {
                    // The key is the tympanogram's ID and the value is the linked patient Id.
                    // ImportTympanograms then looks up this patient Id in NewPatients.
                    TympanogramIDToPatientID.Add(dr["ID"].ToString(), dr["PatientId"].ToString());
                }
            }
        }

        /// <summary>
        /// Reads every source patient row into a new table. If it fails, it shows the exception
        /// text and returns null, and the caller stores that null in Patients.
        /// </summary>
        public DataTable GetPatients()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                string sql = "SELECT * FROM Patienter";
                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Reads one row per distinct operator from the audiogram data, then drops rows where every
        /// operator field is blank. If it fails, it shows the exception and returns null.
        /// </summary>
        public DataTable GetOperators()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                ArrayList deleteRowsList = new ArrayList();

                // DISTINCT applies to the concatenated first expression together with the other
                // columns. Rows that differ in any of the selected fields therefore stay separate,
                // so one operator name with two phone numbers yields two rows.
                string sql = @"SELECT DISTINCT (Operatoer + Opr_telefon + Opr_Adr_l1), Operatoer, Opr_telefon, Opr_adr_L1,  Opr_adr_L2,  Opr_adr_L3
                                     FROM Data;";

                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);

                string _testString;
                // The five fields are joined and then trimmed as one string. A row whose name,
                // phone and three address lines are all empty or whitespace gives "", and that row
                // is queued for removal.
                foreach (DataRow dr in dt.Rows)
                {
                    _testString = dr["Operatoer"].ToString() + dr["Opr_telefon"].ToString() + dr["Opr_adr_L1"].ToString() + dr["Opr_adr_L2"].ToString() + dr["Opr_adr_L3"].ToString();
                    _testString = _testString.Trim();
                    if (_testString == "") deleteRowsList.Add(dr);
                }

                // Delete empty rows with no data
                foreach (DataRow dr in deleteRowsList)
                {
                    // Rows are removed in a second loop because removing them from dt.Rows inside
                    // the first foreach would change the collection being enumerated, and that
                    // throws.
                    dt.Rows.Remove(dr);
                }

                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Reads the whole destination Audiogram table through the shared Jet connection. Fill
        /// opens the connection and closes it again if it was closed. Errors are not caught here,
        /// so they reach the caller.
        /// </summary>
        public DataTable GetAudiogramsFromDestinationDatabase()
        {
            string sql = "SELECT * FROM Audiogram";
            DataTable dt = new DataTable();
            OleDbDataAdapter da = new OleDbDataAdapter(sql, cnJetDB);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Reads destination patients through a separate ODBC connection built from DBManager's
        /// connection string, not through cnJetDB. GetUpdatedPatients uses the result to refresh
        /// NewPatients after the patient insert.
        /// </summary>
        public DataTable GetPatientsFromDestinationDatabase()
        {
            string sql = "SELECT * FROM Patient";

            OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);            
            DataTable dt = new DataTable();
            OdbcDataAdapter da = new OdbcDataAdapter(sql, conn);                                    
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Replaces oleDaSisi with a new adapter, gives it the SISI insert command, and returns the
        /// current SisiTest rows.
        /// </summary>
        public DataTable GetSISITestsFromDestinationDatabase()
        {
            string sql = "SELECT * FROM SisiTest";
            DataTable dt = new DataTable();
            oleDaSisi = new OleDbDataAdapter(sql, cnJetDB);
            oleDaSisi.InsertCommand = cmdInsertSISI;
            oleDaSisi.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Reads the whole source Data table of audiograms. If it fails, it shows the exception and
        /// returns null.
        /// </summary>
        public DataTable GetAudiograms()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                string sql = "SELECT * FROM Data";
                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Joins audiograms to patients on id_henvisning to give one row per audiogram with its
        /// KunderId and patient Id. Any failure returns null without a message, and CreateMappings
        /// then skips this mapping.
        /// </summary>
        public DataTable GetAudiogramMapping()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                // This is an implicit inner join, so audiograms whose id_henvisning matches no
                // patient are left out. They get no entry in AudiogramIDToPatientID and are
                // skipped on import.
                string sql = @"SELECT d.KunderId, p.Id, p.cpr, D.Operatoer, D.Opr_telefon, D.Opr_Adr_L1, D.Opr_Adr_L2, D.Opr_Adr_L3
                                     FROM Data AS D, Patienter AS P
                                     WHERE D.id_henvisning = p.Id;";
                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Joins tympanograms to patients in the same way and renames the patient key to PatientId.
        /// CreateMappings reads it under that name. Failure returns null silently.
        /// </summary>
        public DataTable GetTympanogramMapping()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                string sql = @"SELECT T.ID, p.Id AS PatientId, p.cpr, T.Operatoer, T.Opr_telefon, T.Opr_Adr_L1, T.Opr_Adr_L2, T.Opr_Adr_L3
                                     FROM TympData AS T, Patienter AS P 
                                     WHERE T.id_henvisning = p.id;";
                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Reads the whole source TympData table. If it fails, it shows the exception and returns
        /// null.
        /// </summary>
        public DataTable GetTympanograms()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                string sql = "SELECT * FROM TympData";
                DataTable dt = new DataTable();
                OdbcDataAdapter da = new OdbcDataAdapter(sql, cnAudiogram);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Returns the versionsnummer from the source version row with the lowest ID, as text. Any
        /// failure, including an empty table, gives "". ExecuteScalar returns null when there are
        /// no rows, and the following ToString call then throws.
        /// </summary>
        public override string GetDatabaseVersion()
        {
            OdbcConnection cnAudiogram = new OdbcConnection(ConnectionStringToSourceDatabase);
            try
            {
                // TOP 1 with ORDER BY ID ASC selects the earliest version row, not the latest one.
                string sql = "SELECT TOP 1 versionsnummer FROM version ORDER BY ID ASC";
                OdbcCommand cmdSel = new OdbcCommand(sql, cnAudiogram);
                cnAudiogram.Open();
                return cmdSel.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
                // Callers cannot tell an unreadable database from a missing version row, because
                // both give an empty string.
                return "";
            }
            finally
            {
                if (cnAudiogram != null)
                    cnAudiogram.Close();
            }
        }

        /// <summary>
        /// Sets the SQL text and positional parameters for the operator, patient, audiogram,
        /// tympanogram and SISI inserts. Each parameter's source column name tells the adapter
        /// which DataRow column supplies its value during Update. Calling this twice on the same
        /// commands would add the parameters a second time.
        /// </summary>
        public void InitInsertCommands(OleDbCommand cmbInsertPatient, OleDbCommand cmbInsertAudiogram, OleDbCommand cmbInsertTympanogram, OleDbCommand cmdInsertSISI)
        { 
            // initialize commands for Operator
            cmdInsertOperator.CommandText = @"INSERT INTO Operator (ID,title,firstname,middlename,lastname,street,postalcode,city,phone,email,notes) 
                                          VALUES (?,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@phone,@email,@notes)";

            // The first parameter fills the "?" placeholder for ID, and the ten after it fill the
            // named placeholders in order. The placeholder names do not matter to OLE DB, but the
            // order and the count of 11 do.
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@ID", OleDbType.VarChar, 20, "ID"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@title", OleDbType.VarChar, 10, "title"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@firstname", OleDbType.VarChar, 50, "firstname"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@middlename", OleDbType.VarChar, 50, "middlename"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@lastname", OleDbType.VarChar, 50, "lastname"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@street", OleDbType.VarChar, 255, "street"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@postalcode", OleDbType.VarChar, 20, "postalcode"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@city", OleDbType.VarChar, 50, "city"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@phone", OleDbType.VarChar, 20, "phone"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@email", OleDbType.VarChar, 200, "email"));
            cmdInsertOperator.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarChar, 4000, "notes"));

            // initialize commands for Patien
            cmbInsertPatient.CommandText = @"INSERT INTO Patient (ID,sex,birthDateYear,birthDateMonth,birthDateDay,title,firstname,middlename,lastname,street,postalcode,city,country,phone,email,notes,job,firmSchool,department,customFieldValue1,customFieldValue2,customFieldData) 
                                          VALUES (?,@sex,@birthDateYear,@birthDateMonth,@birthDateDay,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@phone,@email,@notes,@job,@firmSchool,@department,@customFieldValue1,customFieldValue2,@customFieldData)";

            // There are 22 patient parameters, matching the 22 listed columns in order. The
            // integer sizes given for the birth date parts have no effect on integer values.
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@ID", OleDbType.VarChar, 20, "ID"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@sex", OleDbType.VarChar, 1, "sex"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@birthDateYear", OleDbType.Integer, 4, "birthDateYear"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@birthDateMonth", OleDbType.Integer, 2, "birthDateMonth"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@birthDateDay", OleDbType.Integer, 2, "birthDateDay"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@title", OleDbType.VarChar, 10, "title"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@firstname", OleDbType.VarChar, 50, "firstname"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@middlename", OleDbType.VarChar, 50, "middlename"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@lastname", OleDbType.VarChar, 50, "lastname"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@street", OleDbType.VarChar, 255, "street"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@postalcode", OleDbType.VarChar, 50, "postalcode"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@city", OleDbType.VarChar, 50, "city"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@country", OleDbType.VarChar, 50, "country"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@phone", OleDbType.VarChar, 50, "phone"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@email", OleDbType.VarChar, 200, "email"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarChar, 4000, "notes"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@job", OleDbType.LongVarChar, 4000, "job"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarChar, 70, "firmSchool"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@department", OleDbType.VarChar, 70, "department"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@customFieldValue1", OleDbType.VarChar, 200, "customFieldValue1"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@customFieldValue2", OleDbType.VarChar, 200, "customFieldValue2"));
            cmbInsertPatient.Parameters.Add(new OleDbParameter("@customFieldData", OleDbType.VarChar, 200, "customFieldData"));

            // initialize commands for Audiogram
            string[] Tones = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

            // database values LXXX, LXXX_STATUS, RXXX, RXXX_STATUS
            StringBuilder lr_fieldnames = new StringBuilder();
            // The columns are grouped by kind, and within each group come the left ears from 125
            // to 8000 and then the right ears. The parameter loops below must add values in this
            // same group and side order.
            lr_fieldnames.Append("L125,L250,L500,L750,L1000,L1500,L2000,L3000,L4000,L6000,L8000,R125,R250,R500,R750,R1000,R1500,R2000,R3000,R4000,R6000,R8000,");
            lr_fieldnames.Append("L125_STATUS,L250_STATUS,L500_STATUS,L750_STATUS,L1000_STATUS,L1500_STATUS,L2000_STATUS,L3000_STATUS,L4000_STATUS,L6000_STATUS,L8000_STATUS,R125_STATUS,R250_STATUS,R500_STATUS,R750_STATUS,R1000_STATUS,R1500_STATUS,R2000_STATUS,R3000_STATUS,R4000_STATUS,R6000_STATUS,R8000_STATUS,");

            // database values MASK_LXXX, MASK_L8000, MASK_LXXX_STATUS, MASK_L8000_STATUS
            lr_fieldnames.Append("MASK_L125,MASK_L250,MASK_L500,MASK_L750,MASK_L1000,MASK_L1500,MASK_L2000,MASK_L3000,MASK_L4000,MASK_L6000,MASK_L8000,MASK_R125,MASK_R250,MASK_R500,MASK_R750,MASK_R1000,MASK_R1500,MASK_R2000,MASK_R3000,MASK_R4000,MASK_R6000,MASK_R8000,");
            lr_fieldnames.Append("MASK_L125_STATUS,MASK_L250_STATUS,MASK_L500_STATUS,MASK_L750_STATUS,MASK_L1000_STATUS,MASK_L1500_STATUS,MASK_L2000_STATUS,MASK_L3000_STATUS,MASK_L4000_STATUS,MASK_L6000_STATUS,MASK_L8000_STATUS,MASK_R125_STATUS,MASK_R250_STATUS,MASK_R500_STATUS,MASK_R750_STATUS,MASK_R1000_STATUS,MASK_R1500_STATUS,MASK_R2000_STATUS,MASK_R3000_STATUS,MASK_R4000_STATUS,MASK_R6000_STATUS,MASK_R8000_STATUS,");

            // database values BONE_LXXX, BONE_LXXX_STATUS
            lr_fieldnames.Append("BONE_L125,BONE_L250,BONE_L500,BONE_L750,BONE_L1000,BONE_L1500,BONE_L2000,BONE_L3000,BONE_L4000,BONE_L6000,BONE_L8000,BONE_R125,BONE_R250,BONE_R500,BONE_R750,BONE_R1000,BONE_R1500,BONE_R2000,BONE_R3000,BONE_R4000,BONE_R6000,BONE_R8000,");
            lr_fieldnames.Append("BONE_L125_STATUS,BONE_L250_STATUS,BONE_L500_STATUS,BONE_L750_STATUS,BONE_L1000_STATUS,BONE_L1500_STATUS,BONE_L2000_STATUS,BONE_L3000_STATUS,BONE_L4000_STATUS,BONE_L6000_STATUS,BONE_L8000_STATUS,BONE_R125_STATUS,BONE_R250_STATUS,BONE_R500_STATUS,BONE_R750_STATUS,BONE_R1000_STATUS,BONE_R1500_STATUS,BONE_R2000_STATUS,BONE_R3000_STATUS,BONE_R4000_STATUS,BONE_R6000_STATUS,BONE_R8000_STATUS,");

            // database values BONE_MASK_LXXX, BONE_MASK_LXXX_STATUS
            lr_fieldnames.Append("BONE_MASK_L125,BONE_MASK_L250,BONE_MASK_L500,BONE_MASK_L750,BONE_MASK_L1000,BONE_MASK_L1500,BONE_MASK_L2000,BONE_MASK_L3000,BONE_MASK_L4000,BONE_MASK_L6000,BONE_MASK_L8000,BONE_MASK_R125,BONE_MASK_R250,BONE_MASK_R500,BONE_MASK_R750,BONE_MASK_R1000,BONE_MASK_R1500,BONE_MASK_R2000,BONE_MASK_R3000,BONE_MASK_R4000,BONE_MASK_R6000,BONE_MASK_R8000,");
            lr_fieldnames.Append("BONE_MASK_L125_STATUS,BONE_MASK_L250_STATUS,BONE_MASK_L500_STATUS,BONE_MASK_L750_STATUS,BONE_MASK_L1000_STATUS,BONE_MASK_L1500_STATUS,BONE_MASK_L2000_STATUS,BONE_MASK_L3000_STATUS,BONE_MASK_L4000_STATUS,BONE_MASK_L6000_STATUS,BONE_MASK_L8000_STATUS,BONE_MASK_R125_STATUS,BONE_MASK_R250_STATUS,BONE_MASK_R500_STATUS,BONE_MASK_R750_STATUS,BONE_MASK_R1000_STATUS,BONE_MASK_R1500_STATUS,BONE_MASK_R2000_STATUS,BONE_MASK_R3000_STATUS,BONE_MASK_R4000_STATUS,BONE_MASK_R6000_STATUS,BONE_MASK_R8000_STATUS");

            // The same column list text appears twice, once as column names and once as
            // placeholders. This works because OLE DB treats a bare identifier in VALUES as a
            // positional parameter only when it is written as a parameter marker.
            cmbInsertAudiogram.CommandText = "INSERT INTO Audiogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,testMethod,notes,measureType,firmSchool,department, "
                                        + lr_fieldnames.ToString()
                                        + ")VALUES (?,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@testMethod,@notes,@measureType,@firmSchool,@department, "
                                        + lr_fieldnames.ToString()
                                        + ")";

            // There are 20 fixed parameters, followed by 8 groups of 22 tone parameters, for 196
            // in total. The operatorName parameter fills the leading "?".
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("operatorName", OleDbType.VarChar, 200, "operatorName"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@patientRecID", OleDbType.Integer, 20, "patientRecID"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@patientID", OleDbType.VarChar, 20, "patientID"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@dateYear", OleDbType.Integer, 4, "dateYear"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@dateMonth", OleDbType.Integer, 2, "dateMonth"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@dateDay", OleDbType.Integer, 2, "dateDay"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@timeHour", OleDbType.Integer, 2, "timeHour"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@timeMinute", OleDbType.Integer, 2, "timeMinute"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@timeSecond", OleDbType.Integer, 2, "timeSecond"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@patientAge", OleDbType.Integer, 3, "patientAge"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@operatorID", OleDbType.VarChar, 20, "operatorID"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@operatorPhone", OleDbType.VarChar, 20, "operatorPhone"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@operatorStreet", OleDbType.VarChar, 255, "operatorStreet"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@operatorCity", OleDbType.VarChar, 200, "operatorCity"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@operatorPostalCode", OleDbType.VarChar, 20, "operatorPostalCode"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@testMethod", OleDbType.VarChar, 100, "testMethod"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarChar, 4000, "notes"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@measureType", OleDbType.Integer, 3, "measureType"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@firmSchool", OleDbType.VarChar, 70, "firmSchool"));
            cmbInsertAudiogram.Parameters.Add(new OleDbParameter("@department", OleDbType.VarChar, 70, "department"));

            // Each loop adds one group of 11 tones for one ear. The loops run L, R, L_STATUS,
            // R_STATUS, then the MASK, BONE and BONE_MASK groups, which matches the column order
            // appended to lr_fieldnames.
            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("L" + Tone, OleDbType.Integer, 3, "L" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("R" + Tone, OleDbType.Integer, 3, "R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("L" + Tone + "_STATUS", OleDbType.Integer, 3, "L" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("R" + Tone + "_STATUS", OleDbType.Integer, 3, "R" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("MASK_L" + Tone, OleDbType.Integer, 3, "MASK_L" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("MASK_R" + Tone, OleDbType.Integer, 3, "MASK_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("MASK_L" + Tone + "_STATUS", OleDbType.Integer, 3, "MASK_L" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("MASK_R" + Tone + "_STATUS", OleDbType.Integer, 3, "MASK_R" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_L" + Tone, OleDbType.Integer, 3,"BONE_L" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_R" + Tone, OleDbType.Integer, 3, "BONE_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_L" + Tone + "_STATUS", OleDbType.Integer, 3, "BONE_L" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_R" + Tone + "_STATUS", OleDbType.Integer, 3, "BONE_R" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_MASK_L" + Tone, OleDbType.Integer, 3, "BONE_MASK_L" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_MASK_R" + Tone, OleDbType.Integer, 3, "BONE_MASK_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_MASK_L" + Tone + "_STATUS", OleDbType.Integer, 3, "BONE_MASK_L" + Tone + "_STATUS"));
            }

            foreach (string Tone in Tones)
            {
                cmbInsertAudiogram.Parameters.Add(new OleDbParameter("BONE_MASK_R" + Tone + "_STATUS", OleDbType.Integer, 3, "BONE_MASK_R" + Tone + "_STATUS"));
            }

            // initialize commands for Tympanogram
            cmbInsertTympanogram.CommandText = @"INSERT INTO Tympanogram (operatorName,patientRecID,patientID,dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientAge,operatorID,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,notes,measureType,hasBLOB, data)VALUES (?,@patientRecID,@patientID,@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,@patientAge,@operatorID,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@notes,@measureType,@hasBLOB, @data)";

            // There are 19 tympanogram parameters in column order. The blob itself is bound
            // through the last one as binary data.
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("operatorName", OleDbType.VarChar, 200, "operatorName"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@patientRecID", OleDbType.Integer, 20, "patientRecID"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@patientID", OleDbType.VarChar, 20, "patientID"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@dateYear", OleDbType.Integer, 4, "dateYear"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@dateMonth", OleDbType.Integer, 2, "dateMonth"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@dateDay", OleDbType.Integer, 2, "dateDay"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@timeHour", OleDbType.Integer, 2, "timeHour"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@timeMinute", OleDbType.Integer, 2, "timeMinute"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@timeSecond", OleDbType.Integer, 2, "timeSecond"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@patientAge", OleDbType.Integer, 3, "patientAge"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@operatorID", OleDbType.VarChar, 20, "operatorID"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@operatorPhone", OleDbType.VarChar, 20, "operatorPhone"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@operatorStreet", OleDbType.VarChar, 255, "operatorStreet"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@operatorCity", OleDbType.VarChar, 50, "operatorCity"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@operatorPostalCode", OleDbType.VarChar, 20, "operatorPostalCode"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@notes", OleDbType.LongVarChar, 4000, "notes"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@measureType", OleDbType.Integer, 3, "measureType"));
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@hasBLOB", OleDbType.Integer, 1, "hasBLOB"));
            // The data column receives the encoded Tympanogram bytes produced in
            // MapTympanogramDataRow.
            cmbInsertTympanogram.Parameters.Add(new OleDbParameter("@data", OleDbType.Binary, 24934, "data"));
        
            // initialize command for SISI
            StringBuilder sisi_fieldNames = new StringBuilder();
            // There are nine SISI groups: the tested, threshold and percent values for each of the
            // three step sizes. Each group lists 11 left tones and then 11 right tones, and the
            // parameter loops below follow the same order.
            sisi_fieldNames.Append("1DB_TESTED_L125,1DB_TESTED_L250,1DB_TESTED_L500,1DB_TESTED_L750,1DB_TESTED_L1000,1DB_TESTED_L1500,1DB_TESTED_L2000,1DB_TESTED_L3000,1DB_TESTED_L4000,1DB_TESTED_L6000,1DB_TESTED_L8000,1DB_TESTED_R125,1DB_TESTED_R250,1DB_TESTED_R500,1DB_TESTED_R750,1DB_TESTED_R1000,1DB_TESTED_R1500,1DB_TESTED_R2000,1DB_TESTED_R3000,1DB_TESTED_R4000,1DB_TESTED_R6000,1DB_TESTED_R8000,");
            sisi_fieldNames.Append("2DB_TESTED_L125,2DB_TESTED_L250,2DB_TESTED_L500,2DB_TESTED_L750,2DB_TESTED_L1000,2DB_TESTED_L1500,2DB_TESTED_L2000,2DB_TESTED_L3000,2DB_TESTED_L4000,2DB_TESTED_L6000,2DB_TESTED_L8000,2DB_TESTED_R125,2DB_TESTED_R250,2DB_TESTED_R500,2DB_TESTED_R750,2DB_TESTED_R1000,2DB_TESTED_R1500,2DB_TESTED_R2000,2DB_TESTED_R3000,2DB_TESTED_R4000,2DB_TESTED_R6000,2DB_TESTED_R8000,");
            sisi_fieldNames.Append("5DB_TESTED_L125,5DB_TESTED_L250,5DB_TESTED_L500,5DB_TESTED_L750,5DB_TESTED_L1000,5DB_TESTED_L1500,5DB_TESTED_L2000,5DB_TESTED_L3000,5DB_TESTED_L4000,5DB_TESTED_L6000,5DB_TESTED_L8000,5DB_TESTED_R125,5DB_TESTED_R250,5DB_TESTED_R500,5DB_TESTED_R750,5DB_TESTED_R1000,5DB_TESTED_R1500,5DB_TESTED_R2000,5DB_TESTED_R3000,5DB_TESTED_R4000,5DB_TESTED_R6000,5DB_TESTED_R8000,");
            sisi_fieldNames.Append("1DB_THRESHOLD_L125,1DB_THRESHOLD_L250,1DB_THRESHOLD_L500,1DB_THRESHOLD_L750,1DB_THRESHOLD_L1000,1DB_THRESHOLD_L1500,1DB_THRESHOLD_L2000,1DB_THRESHOLD_L3000,1DB_THRESHOLD_L4000,1DB_THRESHOLD_L6000,1DB_THRESHOLD_L8000,1DB_THRESHOLD_R125,1DB_THRESHOLD_R250,1DB_THRESHOLD_R500,1DB_THRESHOLD_R750,1DB_THRESHOLD_R1000,1DB_THRESHOLD_R1500,1DB_THRESHOLD_R2000,1DB_THRESHOLD_R3000,1DB_THRESHOLD_R4000,1DB_THRESHOLD_R6000,1DB_THRESHOLD_R8000,");
            sisi_fieldNames.Append("2DB_THRESHOLD_L125,2DB_THRESHOLD_L250,2DB_THRESHOLD_L500,2DB_THRESHOLD_L750,2DB_THRESHOLD_L1000,2DB_THRESHOLD_L1500,2DB_THRESHOLD_L2000,2DB_THRESHOLD_L3000,2DB_THRESHOLD_L4000,2DB_THRESHOLD_L6000,2DB_THRESHOLD_L8000,2DB_THRESHOLD_R125,2DB_THRESHOLD_R250,2DB_THRESHOLD_R500,2DB_THRESHOLD_R750,2DB_THRESHOLD_R1000,2DB_THRESHOLD_R1500,2DB_THRESHOLD_R2000,2DB_THRESHOLD_R3000,2DB_THRESHOLD_R4000,2DB_THRESHOLD_R6000,2DB_THRESHOLD_R8000,");
            sisi_fieldNames.Append("5DB_THRESHOLD_L125,5DB_THRESHOLD_L250,5DB_THRESHOLD_L500,5DB_THRESHOLD_L750,5DB_THRESHOLD_L1000,5DB_THRESHOLD_L1500,5DB_THRESHOLD_L2000,5DB_THRESHOLD_L3000,5DB_THRESHOLD_L4000,5DB_THRESHOLD_L6000,5DB_THRESHOLD_L8000,5DB_THRESHOLD_R125,5DB_THRESHOLD_R250,5DB_THRESHOLD_R500,5DB_THRESHOLD_R750,5DB_THRESHOLD_R1000,5DB_THRESHOLD_R1500,5DB_THRESHOLD_R2000,5DB_THRESHOLD_R3000,5DB_THRESHOLD_R4000,5DB_THRESHOLD_R6000,5DB_THRESHOLD_R8000,");
            sisi_fieldNames.Append("1DB_PERCENT_L125,1DB_PERCENT_L250,1DB_PERCENT_L500,1DB_PERCENT_L750,1DB_PERCENT_L1000,1DB_PERCENT_L1500,1DB_PERCENT_L2000,1DB_PERCENT_L3000,1DB_PERCENT_L4000,1DB_PERCENT_L6000,1DB_PERCENT_L8000,1DB_PERCENT_R125,1DB_PERCENT_R250,1DB_PERCENT_R500,1DB_PERCENT_R750,1DB_PERCENT_R1000,1DB_PERCENT_R1500,1DB_PERCENT_R2000,1DB_PERCENT_R3000,1DB_PERCENT_R4000,1DB_PERCENT_R6000,1DB_PERCENT_R8000,");
            sisi_fieldNames.Append("2DB_PERCENT_L125,2DB_PERCENT_L250,2DB_PERCENT_L500,2DB_PERCENT_L750,2DB_PERCENT_L1000,2DB_PERCENT_L1500,2DB_PERCENT_L2000,2DB_PERCENT_L3000,2DB_PERCENT_L4000,2DB_PERCENT_L6000,2DB_PERCENT_L8000,2DB_PERCENT_R125,2DB_PERCENT_R250,2DB_PERCENT_R500,2DB_PERCENT_R750,2DB_PERCENT_R1000,2DB_PERCENT_R1500,2DB_PERCENT_R2000,2DB_PERCENT_R3000,2DB_PERCENT_R4000,2DB_PERCENT_R6000,2DB_PERCENT_R8000,");
            sisi_fieldNames.Append("5DB_PERCENT_L125,5DB_PERCENT_L250,5DB_PERCENT_L500,5DB_PERCENT_L750,5DB_PERCENT_L1000,5DB_PERCENT_L1500,5DB_PERCENT_L2000,5DB_PERCENT_L3000,5DB_PERCENT_L4000,5DB_PERCENT_L6000,5DB_PERCENT_L8000,5DB_PERCENT_R125,5DB_PERCENT_R250,5DB_PERCENT_R500,5DB_PERCENT_R750,5DB_PERCENT_R1000,5DB_PERCENT_R1500,5DB_PERCENT_R2000,5DB_PERCENT_R3000,5DB_PERCENT_R4000,5DB_PERCENT_R6000,5DB_PERCENT_R8000");

            StringBuilder sisi_fieldValues = new StringBuilder();
            sisi_fieldValues.Append("@1DB_TESTED_L125,@1DB_TESTED_L250,@1DB_TESTED_L500,@1DB_TESTED_L750,@1DB_TESTED_L1000,@1DB_TESTED_L1500,@1DB_TESTED_L2000,@1DB_TESTED_L3000,@1DB_TESTED_L4000,@1DB_TESTED_L6000,@1DB_TESTED_L8000,@1DB_TESTED_R125,@1DB_TESTED_R250,@1DB_TESTED_R500,@1DB_TESTED_R750,@1DB_TESTED_R1000,@1DB_TESTED_R1500,@1DB_TESTED_R2000,@1DB_TESTED_R3000,@1DB_TESTED_R4000,@1DB_TESTED_R6000,@1DB_TESTED_R8000,");
            sisi_fieldValues.Append("@2DB_TESTED_L125,@2DB_TESTED_L250,@2DB_TESTED_L500,@2DB_TESTED_L750,@2DB_TESTED_L1000,@2DB_TESTED_L1500,@2DB_TESTED_L2000,@2DB_TESTED_L3000,@2DB_TESTED_L4000,@2DB_TESTED_L6000,@2DB_TESTED_L8000,@2DB_TESTED_R125,@2DB_TESTED_R250,@2DB_TESTED_R500,@2DB_TESTED_R750,@2DB_TESTED_R1000,@2DB_TESTED_R1500,@2DB_TESTED_R2000,@2DB_TESTED_R3000,@2DB_TESTED_R4000,@2DB_TESTED_R6000,@2DB_TESTED_R8000,");
            sisi_fieldValues.Append("@5DB_TESTED_L125,@5DB_TESTED_L250,@5DB_TESTED_L500,@5DB_TESTED_L750,@5DB_TESTED_L1000,@5DB_TESTED_L1500,@5DB_TESTED_L2000,@5DB_TESTED_L3000,@5DB_TESTED_L4000,@5DB_TESTED_L6000,@5DB_TESTED_L8000,@5DB_TESTED_R125,@5DB_TESTED_R250,@5DB_TESTED_R500,@5DB_TESTED_R750,@5DB_TESTED_R1000,@5DB_TESTED_R1500,@5DB_TESTED_R2000,@5DB_TESTED_R3000,@5DB_TESTED_R4000,@5DB_TESTED_R6000,@5DB_TESTED_R8000,");
            sisi_fieldValues.Append("@1DB_THRESHOLD_L125,@1DB_THRESHOLD_L250,@1DB_THRESHOLD_L500,@1DB_THRESHOLD_L750,@1DB_THRESHOLD_L1000,@1DB_THRESHOLD_L1500,@1DB_THRESHOLD_L2000,@1DB_THRESHOLD_L3000,@1DB_THRESHOLD_L4000,@1DB_THRESHOLD_L6000,@1DB_THRESHOLD_L8000,@1DB_THRESHOLD_R125,@1DB_THRESHOLD_R250,@1DB_THRESHOLD_R500,@1DB_THRESHOLD_R750,@1DB_THRESHOLD_R1000,@1DB_THRESHOLD_R1500,@1DB_THRESHOLD_R2000,@1DB_THRESHOLD_R3000,@1DB_THRESHOLD_R4000,@1DB_THRESHOLD_R6000,@1DB_THRESHOLD_R8000,");
            sisi_fieldValues.Append("@2DB_THRESHOLD_L125,@2DB_THRESHOLD_L250,@2DB_THRESHOLD_L500,@2DB_THRESHOLD_L750,@2DB_THRESHOLD_L1000,@2DB_THRESHOLD_L1500,@2DB_THRESHOLD_L2000,@2DB_THRESHOLD_L3000,@2DB_THRESHOLD_L4000,@2DB_THRESHOLD_L6000,@2DB_THRESHOLD_L8000,@2DB_THRESHOLD_R125,@2DB_THRESHOLD_R250,@2DB_THRESHOLD_R500,@2DB_THRESHOLD_R750,@2DB_THRESHOLD_R1000,@2DB_THRESHOLD_R1500,@2DB_THRESHOLD_R2000,@2DB_THRESHOLD_R3000,@2DB_THRESHOLD_R4000,@2DB_THRESHOLD_R6000,@2DB_THRESHOLD_R8000,");
            sisi_fieldValues.Append("@5DB_THRESHOLD_L125,@5DB_THRESHOLD_L250,@5DB_THRESHOLD_L500,@5DB_THRESHOLD_L750,@5DB_THRESHOLD_L1000,@5DB_THRESHOLD_L1500,@5DB_THRESHOLD_L2000,@5DB_THRESHOLD_L3000,@5DB_THRESHOLD_L4000,@5DB_THRESHOLD_L6000,@5DB_THRESHOLD_L8000,@5DB_THRESHOLD_R125,@5DB_THRESHOLD_R250,@5DB_THRESHOLD_R500,@5DB_THRESHOLD_R750,@5DB_THRESHOLD_R1000,@5DB_THRESHOLD_R1500,@5DB_THRESHOLD_R2000,@5DB_THRESHOLD_R3000,@5DB_THRESHOLD_R4000,@5DB_THRESHOLD_R6000,@5DB_THRESHOLD_R8000,");
            sisi_fieldValues.Append("@1DB_PERCENT_L125,@1DB_PERCENT_L250,@1DB_PERCENT_L500,@1DB_PERCENT_L750,@1DB_PERCENT_L1000,@1DB_PERCENT_L1500,@1DB_PERCENT_L2000,@1DB_PERCENT_L3000,@1DB_PERCENT_L4000,@1DB_PERCENT_L6000,@1DB_PERCENT_L8000,@1DB_PERCENT_R125,@1DB_PERCENT_R250,@1DB_PERCENT_R500,@1DB_PERCENT_R750,@1DB_PERCENT_R1000,@1DB_PERCENT_R1500,@1DB_PERCENT_R2000,@1DB_PERCENT_R3000,@1DB_PERCENT_R4000,@1DB_PERCENT_R6000,@1DB_PERCENT_R8000,");
            sisi_fieldValues.Append("@2DB_PERCENT_L125,@2DB_PERCENT_L250,@2DB_PERCENT_L500,@2DB_PERCENT_L750,@2DB_PERCENT_L1000,@2DB_PERCENT_L1500,@2DB_PERCENT_L2000,@2DB_PERCENT_L3000,@2DB_PERCENT_L4000,@2DB_PERCENT_L6000,@2DB_PERCENT_L8000,@2DB_PERCENT_R125,@2DB_PERCENT_R250,@2DB_PERCENT_R500,@2DB_PERCENT_R750,@2DB_PERCENT_R1000,@2DB_PERCENT_R1500,@2DB_PERCENT_R2000,@2DB_PERCENT_R3000,@2DB_PERCENT_R4000,@2DB_PERCENT_R6000,@2DB_PERCENT_R8000,");
            sisi_fieldValues.Append("@5DB_PERCENT_L125,@5DB_PERCENT_L250,@5DB_PERCENT_L500,@5DB_PERCENT_L750,@5DB_PERCENT_L1000,@5DB_PERCENT_L1500,@5DB_PERCENT_L2000,@5DB_PERCENT_L3000,@5DB_PERCENT_L4000,@5DB_PERCENT_L6000,@5DB_PERCENT_L8000,@5DB_PERCENT_R125,@5DB_PERCENT_R250,@5DB_PERCENT_R500,@5DB_PERCENT_R750,@5DB_PERCENT_R1000,@5DB_PERCENT_R1500,@5DB_PERCENT_R2000,@5DB_PERCENT_R3000,@5DB_PERCENT_R4000,@5DB_PERCENT_R6000,@5DB_PERCENT_R8000");

            // Date and time are written into the SQL as literal numbers when the command text is
            // built. Every SISI row inserted through this command therefore carries the moment
            // this method ran, not the moment of the insert.
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int date = System.DateTime.Now.Day;

            int hour = System.DateTime.Now.Hour;
            int minute = System.DateTime.Now.Minute;
            int second = System.DateTime.Now.Second;

            // The "?" takes audiogramID and the six date and time parts are literals. After that
            // come the 198 tone placeholders, so the command has 199 parameters in all.
            cmdInsertSISI.CommandText = "INSERT INTO SisiTest (audiogramID,dateYear,dateMonth,dateDate,timeHour,timeMinute,timeSecond," + sisi_fieldNames.ToString() + ") VALUES (?," + year + "," + month + "," + date + "," + hour + "," + minute + "," + second + "," + sisi_fieldValues.ToString() + ")";
            cmdInsertSISI.Parameters.Add(new OleDbParameter("@audiogramID", OleDbType.Integer, 4, "audiogramID"));

            // The first two loops use parameter names with "@" and the rest do not. This makes no
            // difference, because binding is by position.
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("@1DB_TESTED_L" + Tone, OleDbType.Integer, 4, "1DB_TESTED_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("@1DB_TESTED_R" + Tone, OleDbType.Integer, 4, "1DB_TESTED_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_TESTED_L" + Tone, OleDbType.Integer, 20, "2DB_TESTED_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_TESTED_R" + Tone, OleDbType.Integer, 20, "2DB_TESTED_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_TESTED_L" + Tone, OleDbType.Integer, 20, "5DB_TESTED_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_TESTED_R" + Tone, OleDbType.Integer, 20, "5DB_TESTED_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("1DB_THRESHOLD_L" + Tone, OleDbType.Integer, 20, "1DB_THRESHOLD_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("1DB_THRESHOLD_R" + Tone, OleDbType.Integer, 20, "1DB_THRESHOLD_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_THRESHOLD_L" + Tone, OleDbType.Integer, 20, "2DB_THRESHOLD_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_THRESHOLD_R" + Tone, OleDbType.Integer, 20, "2DB_THRESHOLD_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_THRESHOLD_L" + Tone, OleDbType.Integer, 20, "5DB_THRESHOLD_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_THRESHOLD_R" + Tone, OleDbType.Integer, 20, "5DB_THRESHOLD_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("1DB_PERCENT_L" + Tone, OleDbType.Integer, 20, "1DB_PERCENT_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("1DB_PERCENT_R" + Tone, OleDbType.Integer, 20, "1DB_PERCENT_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_PERCENT_L" + Tone, OleDbType.Integer, 20, "2DB_PERCENT_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("2DB_PERCENT_R" + Tone, OleDbType.Integer, 20, "2DB_PERCENT_R" + Tone));
            }

            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_PERCENT_L" + Tone, OleDbType.Integer, 20, "5DB_PERCENT_L" + Tone));
            }
            foreach (string Tone in Tones)
            {
                cmdInsertSISI.Parameters.Add(new OleDbParameter("5DB_PERCENT_R" + Tone, OleDbType.Integer, 20, "5DB_PERCENT_R" + Tone));
            }
        }

        /// <summary>
        /// Prepares the update that links an audiogram to its SISI row. ImportAudiograms uses it
        /// after the SISI rows have been inserted.
        /// </summary>
        public void InitUpdateCommands(OleDbCommand cmdUpdateAudiogram)
        {
            // The first "?" receives sisiTestRecID and the second receives the audiogram ID, in
            // the order the parameters are added below.
            cmdUpdateAudiogram.CommandText = "UPDATE Audiogram SET sisiTestRecID = ? WHERE ID = ?";
            cmdUpdateAudiogram.Parameters.Add(new OleDbParameter("sisiTestRecID", OleDbType.Integer, 4, "sisiTestRecID"));
            cmdUpdateAudiogram.Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 4, "ID"));
        }

        /// <summary>
        /// Copies one source patient into a destination patient row and builds a valid birth date
        /// from separate year, month and day text. Any exception is swallowed, so columns assigned
        /// before the failure keep their values and the later ones stay at their defaults.
        /// </summary>
        public void MapPatientDataRow(DataRow srcDr, DataRow dstDr)
        {
            int year, month, day;
            DateTime birthDate;

            try
            {
                year = 0;
                month = 0;
                day = 0;

                dstDr["ID"] = srcDr["Id"].ToString();
                dstDr["sex"] = srcDr["mk"].ToString();

                // 1900-01-01 is the fallback birth date. Each missing or zero part takes its value
                // from this date.
                birthDate = new DateTime(1900, 1, 1);

                if (srcDr["aargang"].ToString() != "")
                {
                    year = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["aargang"].ToString());
                }

                if (srcDr["Maaned"].ToString() != "")
                {
                    month = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["Maaned"].ToString());
                }

                if (srcDr["Dag"].ToString() != "")
                {
                    day = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["Dag"].ToString());
                }

                // A zero part, whether missing or converted to 0, takes the matching fallback
                // part. For example, a year of "1975" with empty month and day gives 1975-01-01.
                if (year == 0) year = 1900;
                if (month == 0) month = 1;
                if (day == 0) day = 1;
                try
                {
                    // An impossible combination throws, and the whole date falls back to
                    // 1900-01-01. For example, year 1975, month 2 and day 30 do not form a valid
                    // date, so the year 1975 is not kept.
                    birthDate = new DateTime(year, month, day);
                }
                catch (Exception)
                {
                    birthDate = new DateTime(1900, 1, 1);              
                }

                dstDr["birthDate"] = birthDate;
                dstDr["birthDateYear"] = birthDate.Year;
                dstDr["birthDateMonth"] = birthDate.Month;
                dstDr["birthDateDay"] = birthDate.Day;
                dstDr["title"] = srcDr["Titel"].ToString();
                dstDr["firstname"] = srcDr["Fornavn"].ToString();
                dstDr["middlename"] = srcDr["Mellemnavn"].ToString();
                dstDr["lastname"] = srcDr["Efternavn"].ToString();
                dstDr["street"] = srcDr["Adresse"].ToString();
                dstDr["postalcode"] = srcDr["Postnr"].ToString();
                dstDr["city"] = srcDr["Bynavn"].ToString();
                dstDr["country"] = "";
                dstDr["phone"] = srcDr["Telefon"].ToString();
                dstDr["email"] = srcDr["Email"].ToString();
                // The two source note fields are joined with no separator between them.
                dstDr["notes"] = srcDr["Noter"].ToString() + srcDr["note100"].ToString();
                dstDr["job"] = srcDr["Job"].ToString();
                dstDr["firmSchool"] = srcDr["firm_school"].ToString();
                dstDr["department"] = srcDr["Department"].ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills a destination audiogram row from a source row: its timestamp, texts, operator, and
        /// every air, bone and masking value with its status code. It also writes back into srcDr
        /// for -135 readings. Any exception shows a message, and the row keeps whatever was filled
        /// before the failure.
        /// </summary>
        public void MapAudiogramDataRow(DataRow srcDr, DataRow dstDr)
        {
            try
            {
                string[] Tones = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                // format date + time

                DateTime aDate;
                DateTime aTime;
                DateTime dateTime;

                // DateTime.Parse uses the current culture. The caller has already rewritten dato
                // in that culture's short date format and tid in its long time format.
                aDate = DateTime.Parse(srcDr["dato"].ToString());
                aTime = DateTime.Parse(srcDr["tid"].ToString());
                // The date and time parts are combined into one DateTime, and dateAndTime stores
                // its text in the current culture.
                dateTime = new DateTime(aDate.Year, aDate.Month, aDate.Day, aTime.Hour, aTime.Minute, aTime.Second);

                dstDr["dateAndTime"] = dateTime.ToString();
                dstDr["dateYear"] = aDate.Year;
                dstDr["dateMonth"] = aDate.Month;
                dstDr["dateDay"] = aDate.Day;
                dstDr["timeHour"] = aTime.Hour;
                dstDr["timeMinute"] = aTime.Minute;
                dstDr["timeSecond"] = aTime.Second;
                // The age is copied as the raw cell object without conversion.
                dstDr["patientAge"] = srcDr["alder"];
                dstDr["testMethod"] = srcDr["Test_method"].ToString();
                // The three note fields are joined with no separator, and so are the two firm
                // fields on the next line.
                dstDr["notes"] = srcDr["Bemaerkning"].ToString() + srcDr["messurenote"].ToString() + srcDr["longnote"].ToString();
                dstDr["firmSchool"] = srcDr["Firm_school"].ToString() + srcDr["FirmaEllerAfdeling1"].ToString();
                dstDr["department"] = srcDr["Department"].ToString();
                
                // Mapping for operator name
                if (_operatorNameMapping.ContainsKey(srcDr["Operatoer"].ToString()))
                {
                    // The operator ID comes from the exact, untrimmed source name, while the
                    // stored name is trimmed.
                    dstDr["operatorID"] = _operatorNameMapping[srcDr["Operatoer"].ToString()];
                    dstDr["operatorName"] = srcDr["Operatoer"].ToString().Trim();
                }
                else
                {
                    // Unknown operator names get ID "999" and the name held as language item 15.
                    dstDr["operatorID"] = "999";
                    dstDr["operatorName"] = LanguageManager.GetInstance.GetItem(15);
                }

                dstDr["operatorPhone"] = srcDr["Opr_telefon"].ToString().Trim();
                dstDr["operatorStreet"] = srcDr["Opr_adr_L1"].ToString().Trim();
                dstDr["operatorCity"] = srcDr["Opr_adr_L2"].ToString().Trim();
                dstDr["operatorPostalCode"] = srcDr["Opr_adr_L3"].ToString().Trim();

                // 1 marks the row as an audiogram. MapTympanogramDataRow uses 2.
                dstDr["measuretype"] = 1;

                // The same procedure runs for air left, air right, bone left and bone right. After
                // that, the four masking groups are stored with a simpler rule.
                foreach (string Tone in Tones)
                {
                    // A -135 reading is rewritten in the source row to 110 and its NH flag is set
                    // to 1. The value is then imported as 110 with status 2 or 4.
                    if (srcDr["L" + Tone].ToString().Trim() == "-135")
                    {
                        srcDr["L" + Tone] = "110";
                        srcDr["NH_L" + Tone] = 1;
                    }

                    // The status codes are: 0 when the value is "--" or empty, 1 when the NH flag
                    // is 0 or empty, and 2 when the NH flag is set. Each becomes 3 or 4 when a
                    // masking value is present.
                    if (srcDr["L" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["L" + Tone] = 0;
                        dstDr["L" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["L" + Tone].ToString().Trim() != "")
                        {
                            dstDr["L" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["L" + Tone].ToString());

                            if (srcDr["NH_L" + Tone].ToString().Trim() == "0" || srcDr["NH_L" + Tone].ToString().Trim() == "")
                            {
                                dstDr["L" + Tone + "_STATUS"] = 1;

                                // A masking value counts as present when it is neither "--" nor
                                // empty after trimming. For example, L1000 "-135" with MASK_L1000
                                // "40" ends as L1000 = 110 with status 4.
                                if (srcDr["MASK_L" + Tone].ToString().Trim() != "--" && srcDr["MASK_L" + Tone].ToString().Trim() != "")
                                    dstDr["L" + Tone + "_STATUS"] = 3;
                            }
                            else
                            {
                                dstDr["L" + Tone + "_STATUS"] = 2;

                                if (srcDr["MASK_L" + Tone].ToString().Trim() != "--" && srcDr["MASK_L" + Tone].ToString().Trim() != "")
                                    dstDr["L" + Tone + "_STATUS"] = 4;
                            }
                        }
                        else
                        {
                            dstDr["L" + Tone] = 0;
                            dstDr["L" + Tone + "_STATUS"] = 0;
                        }
                    }

                    if (srcDr["R" + Tone].ToString().Trim() == "-135")
                    {
                        srcDr["R" + Tone] = "110";
                        srcDr["NH_R" + Tone] = 1;
                    }

                    // The right-ear branch repeats the left-ear rules, using the NH_R flags and
                    // the MASK_R values.
                    if (srcDr["R" + Tone].ToString() == "--")
                    {
                        dstDr["R" + Tone] = 0;
                        dstDr["R" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["R" + Tone].ToString().Trim() != "")
                        {
                            dstDr["R" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["R" + Tone].ToString());

                            if (srcDr["NH_R" + Tone].ToString().Trim() == "0" || srcDr["NH_R" + Tone].ToString().Trim() == "")
                            {
                                dstDr["R" + Tone + "_STATUS"] = 1;

                                if (srcDr["MASK_R" + Tone].ToString().Trim() != "--" && srcDr["MASK_R" + Tone].ToString().Trim() != "")
                                    dstDr["R" + Tone + "_STATUS"] = 3;
                            }
                            else
                            {
                                dstDr["R" + Tone + "_STATUS"] = 2;

                                if (srcDr["MASK_R" + Tone].ToString().Trim() != "--" && srcDr["MASK_R" + Tone].ToString().Trim() != "")
                                    dstDr["R" + Tone + "_STATUS"] = 4;
                            }
                        }
                        else
                        {
                            dstDr["R" + Tone] = 0;
                            dstDr["R" + Tone + "_STATUS"] = 0;
                        }
                    }

                    // Bone values use their own NH flag columns, whose names end in _BONE, and
                    // take their presence test from the BONE_MASK columns.
                    if (srcDr["BONE_L" + Tone].ToString().Trim() == "-135")
                    {
                        srcDr["BONE_L" + Tone] = "110";
                        srcDr["NH_L" + Tone + "_BONE"] = 1;
                    }

                    if (srcDr["BONE_L" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["BONE_L" + Tone] = 0;
                        dstDr["BONE_L" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["BONE_L" + Tone].ToString().Trim() != "")
                        {
                            dstDr["BONE_L" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["BONE_L" + Tone].ToString());

                            if (srcDr["NH_L" + Tone + "_BONE"].ToString().Trim() == "0" || srcDr["NH_L" + Tone + "_BONE"].ToString().Trim() == "")
                            {
                                dstDr["BONE_L" + Tone + "_STATUS"] = 1;

                                if (srcDr["BONE_MASK_L" + Tone].ToString().Trim() != "--" && srcDr["BONE_MASK_L" + Tone].ToString().Trim() != "")
                                    dstDr["BONE_L" + Tone + "_STATUS"] = 3;
                            }
                            else
                            {
                                dstDr["BONE_L" + Tone + "_STATUS"] = 2;

                                if (srcDr["BONE_MASK_L" + Tone].ToString().Trim() != "--" && srcDr["BONE_MASK_L" + Tone].ToString().Trim() != "")
                                    dstDr["BONE_L" + Tone + "_STATUS"] = 4;
                            }
                        }
                        else
                        {
                            dstDr["BONE_L" + Tone] = 0;
                            dstDr["BONE_L" + Tone + "_STATUS"] = 0;
                        }
                    }

                    if (srcDr["BONE_R" + Tone].ToString().Trim() == "-135")
                    {
                        srcDr["BONE_R" + Tone] = "110";
                        srcDr["NH_R" + Tone + "_BONE"] = 1;
                    }

                    if (srcDr["BONE_R" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["BONE_R" + Tone] = 0;
                        dstDr["BONE_R" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["BONE_R" + Tone].ToString().Trim() != "")
                        {
                            dstDr["BONE_R" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["BONE_R" + Tone].ToString());

                            if (srcDr["NH_R" + Tone + "_BONE"].ToString().Trim() == "0" || srcDr["NH_R" + Tone + "_BONE"].ToString().Trim() == "")
                            {
                                dstDr["BONE_R" + Tone + "_STATUS"] = 1;

                                if (srcDr["BONE_MASK_R" + Tone].ToString().Trim() != "--" && srcDr["BONE_MASK_R" + Tone].ToString().Trim() != "")
                                    dstDr["BONE_R" + Tone + "_STATUS"] = 3;
                            }
                            else
                            {
                                dstDr["BONE_R" + Tone + "_STATUS"] = 2;

                                if (srcDr["BONE_MASK_R" + Tone].ToString().Trim() != "--" && srcDr["BONE_MASK_R" + Tone].ToString().Trim() != "")
                                    dstDr["BONE_R" + Tone + "_STATUS"] = 4;
                            }
                        }
                        else
                        {
                            dstDr["BONE_R" + Tone] = 0;
                            dstDr["BONE_R" + Tone + "_STATUS"] = 0;
                        }
                    }

                    // Masking values get status 1 when a value is present and 0 for "--".
                    if (srcDr["MASK_L" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["MASK_L" + Tone] = 0;
                        dstDr["MASK_L" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["MASK_L" + Tone].ToString().Trim() != "")
                        {
                            dstDr["MASK_L" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["MASK_L" + Tone].ToString());
                            dstDr["MASK_L" + Tone + "_STATUS"] = 1;
                        }
                        else
                        {
                            // For an empty masking cell the value is 0 and the status column is
                            // not assigned, so it stays at the new row's default.
                            dstDr["MASK_L" + Tone] = 0;
                        }
                    }

                    if (srcDr["MASK_R" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["MASK_R" + Tone] = 0;
                        dstDr["MASK_R" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["MASK_R" + Tone].ToString().Trim() != "")
                        {
                            dstDr["MASK_R" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["MASK_R" + Tone].ToString());
                            dstDr["MASK_R" + Tone + "_STATUS"] = 1;
                        }
                        else
                        {
                            dstDr["MASK_R" + Tone] = 0;
                        }
                    }

                    if (srcDr["BONE_MASK_L" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["BONE_MASK_L" + Tone] = 0;
                        dstDr["BONE_MASK_L" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["BONE_MASK_L" + Tone].ToString().Trim() != "")
                        {
                            dstDr["BONE_MASK_L" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["BONE_MASK_L" + Tone].ToString());
                            dstDr["BONE_MASK_L" + Tone + "_STATUS"] = 1;
                        }
                        else
                        {
                            dstDr["BONE_MASK_L" + Tone] = 0;
                        }
                    }

                    if (srcDr["BONE_MASK_R" + Tone].ToString().Trim() == "--")
                    {
                        dstDr["BONE_MASK_R" + Tone] = 0;
                        dstDr["BONE_MASK_R" + Tone + "_STATUS"] = 0;
                    }
                    else
                    {
                        if (srcDr["BONE_MASK_R" + Tone].ToString().Trim() != "")
                        {
                            dstDr["BONE_MASK_R" + Tone] = GeneralHelper.GetInstance.ConvertFromStringToInt(srcDr["BONE_MASK_R" + Tone].ToString());
                            dstDr["BONE_MASK_R" + Tone + "_STATUS"] = 1;
                        }
                        else
                        {
                            dstDr["BONE_MASK_R" + Tone] = 0;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.ToString());
            }
        }

        /// <summary>
        /// Turns one source audiogram's SISI_ cells into one destination SISI row. The row is added
        /// to SisiTests only when at least one step size was tested and the audiogram's date and
        /// time match an entry in dateTimeToAudiogramIDMapping. If nothing matches, the prepared
        /// row is dropped.
        /// </summary>
        public void MapSisiDataRow(DataRow srcDr, DataRow dstDr, Hashtable dateTimeToAudiogramIDMapping)
        {
            bool test1DB, test2DB, test5DB;
            bool sisiDataAvailable = false;

            // There are 22 cells in the order L125 to L8000 and then R125 to R8000. Index i
            // addresses both the cell name and the split result.
            object[] sisisArray = new object[22];
            string[] Tones = new string[22] { "SISI_L125", "SISI_L250", "SISI_L500", "SISI_L750", "SISI_L1000", "SISI_L1500", "SISI_L2000", "SISI_L3000", "SISI_L4000", "SISI_L6000", "SISI_L8000", "SISI_R125", "SISI_R250", "SISI_R500", "SISI_R750", "SISI_R1000", "SISI_R1500", "SISI_R2000", "SISI_R3000", "SISI_R4000", "SISI_R6000", "SISI_R8000" };

            for (int i = 0; i < Tones.Length; i++)
            {
                // Empty cells are skipped, so a tone with no SISI data leaves its destination
                // columns at their defaults.
                if (srcDr[Tones[i]] == null || srcDr[Tones[i]].ToString() == "") continue;

                test1DB = false;
                test2DB = false;
                test5DB = false;

                // A cell is split on "#", and parts 1, 2 and 3 hold the 1 dB, 2 dB and 5 dB tests.
                // Each part is split on ",", where index 1 is the percent, 2 is the tested flag
                // and 3 is the threshold. A cell with fewer parts throws an
                // IndexOutOfRangeException, and this method does not catch it.
                sisisArray[i] = srcDr[Tones[i]].ToString().Split('#');
                string[] test1 = ((string[])sisisArray[i])[1].Split(',');
                string[] test2 = ((string[])sisisArray[i])[2].Split(',');
                string[] test5 = ((string[])sisisArray[i])[3].Split(',');

                // The tone is processed if at least one test has integer percent, flag and
                // threshold fields. The flags are then checked for every test, including those
                // that failed to parse.
                if (
                     (Int32.TryParse(test1[1].ToString(), out int result) && Int32.TryParse(test1[2].ToString(), out result) && Int32.TryParse(test1[3].ToString(), out result)) ||
                     (Int32.TryParse(test2[1].ToString(), out result) && Int32.TryParse(test2[2].ToString(), out result) && Int32.TryParse(test2[3].ToString(), out result)) ||
                     (Int32.TryParse(test5[1].ToString(), out result) && Int32.TryParse(test5[2].ToString(), out result) && Int32.TryParse(test5[3].ToString(), out result))
                )
                {
                    // Only a flag equal to "1" counts as tested. For example,
                    // "q#q,60,1,30#q,0,0,0#q,0,0,0" at SISI_L1000 marks only the 1 dB test.
                    if (test1[2].ToString().Equals("1")) test1DB = true;
                    if (test2[2].ToString().Equals("1")) test2DB = true;
                    if (test5[2].ToString().Equals("1")) test5DB = true;

                    if (test1DB)
                    {
                        if (test1[3].ToString().Equals("")) test1[3] = "0";
                        // The column suffix is the text after the first underscore, so SISI_L1000
                        // becomes L1000. In the example above this gives 1DB_TESTED_L1000 = 1,
                        // 1DB_THRESHOLD_L1000 = 30 and 1DB_PERCENT_L1000 = 60.
                        dstDr["1DB_TESTED_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = 1;
                        dstDr["1DB_THRESHOLD_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test1[3].ToString());
                        dstDr["1DB_PERCENT_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test1[1].ToString());

                        sisiDataAvailable = true;
                    }

                    if (test2DB)
                    {
                        if (test2[3].ToString().Equals("")) test2[3] = "0";
                        dstDr["2DB_TESTED_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = 1;
                        dstDr["2DB_THRESHOLD_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test2[3].ToString());
                        dstDr["2DB_PERCENT_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test2[1].ToString());

                        sisiDataAvailable = true;
                    }

                    if (test5DB)
                    {
                        if (test5[3].ToString().Equals("")) test5[3] = "0";
                        dstDr["5DB_TESTED_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = 1;
                        dstDr["5DB_THRESHOLD_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test5[3].ToString());
                        dstDr["5DB_PERCENT_" + Tones[i].Substring(Tones[i].IndexOf("_") + 1)] = GeneralHelper.GetInstance.ConvertFromStringToInt(test5[1].ToString());

                        sisiDataAvailable = true;
                    }
                }
            }

            // The date and time lookup happens only once, after every tone has been read, and only
            // if at least one tone was marked as tested.
            if (sisiDataAvailable)
            {
                string dateString;
                string timeString;

                // This key must be built exactly like the keys in dateTimeToAudiogramIDMapping.
                // Dots, dashes, slashes and colons all become spaces, and date and time are joined
                // by one space. For example, "24.12.2003" with "10:15:30" gives "24 12 2003 10 15 30".
                dateString = srcDr["dato"].ToString().Replace(".", " ").Replace("-", " ").Replace("/", " ").Replace(":", " ");
                timeString = srcDr["tid"].ToString().Replace(".", " ").Replace("-", " ").Replace("/", " ").Replace(":", " ");

                // An audiogram with no matching timestamp in the destination loses its SISI data,
                // because the row is never added to SisiTests.
                if (dateTimeToAudiogramIDMapping.ContainsKey(dateString + " " + timeString))
                {
                    dstDr["audiogramID"] = dateTimeToAudiogramIDMapping[dateString + " " + timeString];
                    // Adding the row to the shared SisiTests table marks it for insertion by the
                    // later oleDaSisi.Update call.
                    SisiTests.Rows.Add(dstDr);
                    _sisiImport = true;
                }
            }
        }

        /// <summary>
        /// Builds a destination tympanogram row from a source row and encodes the curves and
        /// measured values into the data blob. Nothing is caught here, so a bad date or an empty or
        /// non-numeric measurement cell throws to ImportTympanograms.
        /// </summary>
        public void MapTympanogramDataRow(DataRow srcDr, DataRow dstDr)
        {                                    
            DateTime aDate;
            DateTime aTime;            
            DateTime dateTime;            
            
            // DateTime.Parse uses the current culture. ImportTympanograms rewrites these two
            // fields in that culture's short date and long time formats first.
            aDate = DateTime.Parse(srcDr["measurement_date"].ToString());
            aTime = DateTime.Parse(srcDr["measurement_time"].ToString());
            // Only the date part is taken from the first parse and only the time part from the
            // second.
            dateTime = new DateTime(aDate.Year, aDate.Month, aDate.Day, aTime.Hour, aTime.Minute, aTime.Second);

            dstDr["dateAndTime"] = dateTime.ToString();
            dstDr["dateYear"] = aDate.Year;
            dstDr["dateMonth"] = aDate.Month;
            dstDr["dateDay"] = aDate.Day;
            dstDr["timeHour"] = aTime.Hour;
            dstDr["timeMinute"] = aTime.Minute;
            dstDr["timeSecond"] = aTime.Second;
            dstDr["patientAge"] = srcDr["patient_age"];
            dstDr["notes"] = srcDr["Description"].ToString() + srcDr["measurement_note"].ToString();

            // Tympanograms do not consult _operatorNameMapping. Their operator ID is always "999"
            // and the name is copied untrimmed.
            dstDr["operatorID"] = "999";
            dstDr["operatorName"] = srcDr["operatoer"].ToString();
            dstDr["operatorPhone"] = srcDr["Opr_telefon"].ToString();
            dstDr["operatorStreet"] = srcDr["Opr_Adr_L1"].ToString();
            dstDr["operatorCity"] = srcDr["Opr_Adr_L2"].ToString();
            dstDr["operatorPostalCode"] = srcDr["Opr_Adr_L3"].ToString();

            // 2 marks the row as a tympanogram, where audiograms use 1.
            dstDr["measuretype"] = 2;

            // The left and right compliance curves and the five ipsilateral reflex curves for each
            // ear are set from hex text in the source columns. The probe frequency is fixed at
            // 226.
            Tympanogram _tympanogram = new Tympanogram();

            _tympanogram.LeftCompl.ComplCurve.HexString = srcDr["LT02"].ToString().Trim();
            _tympanogram.RightCompl.ComplCurve.HexString = srcDr["RT02"].ToString().Trim();
            _tympanogram.ProbeFreq = 226;


            _tympanogram.LeftIpsi500Hz.ReflexCurve.HexString = srcDr["LR05"].ToString().Trim();
            _tympanogram.LeftIpsi1000Hz.ReflexCurve.HexString = srcDr["LR10"].ToString().Trim();
            _tympanogram.LeftIpsi2000Hz.ReflexCurve.HexString = srcDr["LR20"].ToString().Trim();
            _tympanogram.LeftIpsi3000Hz.ReflexCurve.HexString = srcDr["LR30"].ToString().Trim();
            _tympanogram.LeftIpsi4000Hz.ReflexCurve.HexString = srcDr["LR40"].ToString().Trim();


            _tympanogram.LeftCompl.Pressure = Convert.ToInt16(srcDr["LMEP"].ToString().Trim());
            _tympanogram.LeftCompl.EarVolume = Convert.ToDouble(srcDr["LPVO"].ToString().Trim());
            _tympanogram.LeftCompl.TympWidth = Convert.ToInt16(srcDr["LTWI"].ToString().Trim());
            _tympanogram.LeftCompl.Compliance = Convert.ToDouble(srcDr["LCOM"].ToString().Trim());

            _tympanogram.RightIpsi500Hz.ReflexCurve.HexString = srcDr["RR05"].ToString().Trim();
            _tympanogram.RightIpsi1000Hz.ReflexCurve.HexString = srcDr["RR10"].ToString().Trim();
            _tympanogram.RightIpsi2000Hz.ReflexCurve.HexString = srcDr["RR20"].ToString().Trim();
            _tympanogram.RightIpsi3000Hz.ReflexCurve.HexString = srcDr["RR30"].ToString().Trim();
            _tympanogram.RightIpsi4000Hz.ReflexCurve.HexString = srcDr["RR40"].ToString().Trim();

            _tympanogram.RightCompl.Pressure = Convert.ToInt16(srcDr["RMEP"].ToString().Trim());
            _tympanogram.RightCompl.EarVolume = Convert.ToDouble(srcDr["RPVO"].ToString().Trim());
            _tympanogram.RightCompl.TympWidth = Convert.ToInt16(srcDr["RTWI"].ToString().Trim());
            _tympanogram.RightCompl.Compliance = Convert.ToDouble(srcDr["RCOM"].ToString().Trim());

            // Encode must run after every field is set, because the blob is taken from Data on the
            // next lines.
            _tympanogram.Encode();

            dstDr["hasBLOB"] = 1;
            // hasBLOB = 1 records that data holds the encoded tympanogram.
            dstDr["data"] = _tympanogram.Data;
        }

        /// <summary>
        /// Loads all four source tables into the inherited fields. Each getter returns null on
        /// failure after showing a message, and the import methods that use a null table throw and
        /// report the failure themselves.
        /// </summary>
        public override void GetImportData()
        {
            Patients = GetPatients();            
            Audiograms = GetAudiograms();
            Operators = GetOperators();
            Tympanograms = GetTympanograms();
        }

        /// <summary>
        /// Adds source patients whose Id is not already a destination patient ID, storing each
        /// source cpr in a "Cpr/ID" custom field. Returns false after showing the exception if any
        /// step fails, and closes the Jet connection in every case.
        /// </summary>
        public override bool ImportPatients()
        {
            try
            {
                // The custom field definition is created and saved to the setup only if it does
                // not exist yet. The same cf object is then reused as the value holder for every
                // patient.
                CustomField cf = new CustomField("Cpr/ID", "");
                if (SetupManager.GetInstance.CustomFields.GetCustomField("Cpr/ID") == null)
                {
                    SetupManager.GetInstance.CustomFields.AddCustomField(cf);
                    SetupManager.GetInstance.UpdateCustomFields();
                    SetupManager.GetInstance.SaveConfigFile();
                }

                DataTable dt = new DataTable();
                // The destination table is loaded first, so dt has the right columns for NewRow
                // and holds the existing patients for the duplicate check.
                oleDaPatient.Fill(dt);
                oleDaPatient.InsertCommand = cmdInsertPatient;

                // This lookup is keyed by destination ID text. The first row seen for each ID is
                // kept, and later duplicates are ignored.
                Hashtable IdTable = new Hashtable();

                foreach (DataRow dr in dt.Rows)
                {
                    if (!IdTable.ContainsKey(dr["ID"].ToString()))
                        IdTable.Add(dr["ID"].ToString(), dr);
                }

                DataRow dstDr;
                CustomFieldObject cfo;
                foreach (DataRow srcDr in Patients.Rows)
                {
                    // A source patient whose Id already exists as a destination ID is skipped.
                    // Patients added in this loop are not put into IdTable, so two source rows
                    // with the same Id would both be inserted.
                    if (!IdTable.ContainsKey(srcDr["Id"].ToString()))
                    {       
                        dstDr = dt.NewRow();                                                
                        MapPatientDataRow(srcDr, dstDr);  
                        cf.Value = srcDr["cpr"].ToString();                      
                        cfo = new CustomFieldObject();
                        cfo.AddCustomField(cf);
                        // A new CustomFieldObject is made per patient, so each serialized value
                        // holds only that patient's cpr text.
                        dstDr["customFieldData"] = PersistenceManager.GetInstance.SerializeCustomFieldValues(cfo);
                        dt.Rows.Add(dstDr);
                    }
                }

                // Update sends an INSERT only for the rows added above. The rows loaded by Fill
                // are unchanged and produce no statement. HandleRowUpdatedPatient runs after each
                // insert.
                oleDaPatient.Update(dt);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                if (cnJetDB != null)
                    cnJetDB.Close();          
            }
        }

        /// <summary>
        /// Rebuilds NewPatients from the destination Patient table, keyed by ID. It must run after
        /// ImportPatients and before the audiogram and tympanogram imports, which read recID and ID
        /// from these rows.
        /// </summary>
        public override void GetUpdatedPatients()
        {
            NewPatients.Clear();

            DataTable dt = GetPatientsFromDestinationDatabase();
            foreach (DataRow dr in dt.Rows)
            {
                // If two destination rows share an ID, only the first one is kept.
                if (!NewPatients.ContainsKey(dr["ID"].ToString()))
                    NewPatients.Add(dr["ID"].ToString(), dr);
            }
        }

        /// <summary>
        /// Inserts one destination operator for every row of Operators and records the first ID
        /// generated for each name in _operatorNameMapping. Returns false after showing the
        /// exception if any step fails.
        /// </summary>
        public override bool ImportOperators()
        {
            try
            {
                // The existing table is read only to get a schema for NewRow. Every source
                // operator is inserted, even if an operator with that name already exists.
                oleDaOperator = new OleDbDataAdapter("SELECT * FROM Operator", cnJetDB);                
                DataTable dt = new DataTable();
                oleDaOperator.Fill(dt);
                oleDaOperator.InsertCommand = cmdInsertOperator;

                DataRow dstDr;
                int count = 1;
                foreach (DataRow srcDr in Operators.Rows)
                {
                    dstDr = dt.NewRow();
                    // The ID is the generated auto ID with a running count appended, starting at
                    // 1. If the helper returns "X", the rows get "X1", "X2" and so on.
                    dstDr["ID"] = string.Concat(GeneralHelper.GetInstance.GenerateAutoID(), count++);
                    dstDr["firstname"] = srcDr["Operatoer"].ToString();
                    dstDr["phone"] = srcDr["Opr_telefon"].ToString();
                    dstDr["street"] = srcDr["Opr_Adr_L1"].ToString();
                    dstDr["city"] = srcDr["Opr_Adr_L2"].ToString();
                    dstDr["country"] = srcDr["Opr_Adr_L3"].ToString();
                    dt.Rows.Add(dstDr);

                    // add to mapping with (name, id)
                    if (!_operatorNameMapping.ContainsKey(srcDr["Operatoer"].ToString()))
                        _operatorNameMapping.Add(srcDr["Operatoer"].ToString(), dstDr["ID"].ToString());
                }

                // The name mapping is already filled before Update runs, so it holds IDs even if
                // the insert then fails.
                oleDaOperator.Update(dt);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                if (cnJetDB != null)
                    cnJetDB.Close();
            }
        }

        /// <summary>
        /// Inserts source audiograms that have a known patient and a timestamp not already present,
        /// then inserts the matching SISI rows and writes each SISI record ID back onto its
        /// audiogram. Needs CreateMappings, GetUpdatedPatients and ImportOperators to have run
        /// first. Returns false after showing the exception if a step outside the per-row handling
        /// fails.
        /// </summary>
        public override bool ImportAudiograms()
        {
            try
            {
                try
                {
                    DataRow dstDr, srcDr;

                    DataTable dt = new DataTable();                    
                    // The destination audiograms are loaded so that the Select below can find
                    // timestamps that already exist.
                    oleDaAudiogram = new OleDbDataAdapter("SELECT * FROM Audiogram", cnJetDB);
                    oleDaAudiogram.InsertCommand = cmdInsertAudiogram;
                    oleDaAudiogram.UpdateCommand = cmdUpdateAudiogram;

                    oleDaAudiogram.Fill(dt);                    

                    // The separators cover dotted, slashed, dashed and colon formats, so
                    // "24.12.2003" and "24/12/2003" both split into day, month and year.
                    char[] sep = { '/', '\\', '.', ',', ':', '-' };
                    string[] dArr, tArr;
                    int day, month, year, hours, minutes, seconds;
                    DateTime dateTime;

                    DataRow[] rows;

                    foreach (DataRow dr in Audiograms.Rows)
                    {
                        srcDr = dr;
                        dstDr = dt.NewRow();

                        // This lookup skips audiograms whose KunderId had no patient in
                        // GetAudiogramMapping. It relies on a missing key giving null.
                        if (null == AudiogramIDToPatientID[srcDr["KunderId"].ToString()])
                            continue;

                        try
                        {
                            dArr = srcDr["dato"].ToString().Trim().Split(sep);
                            tArr = srcDr["tid"].ToString().Trim().Split(sep);

                            // The split date is read as day, month, year and the time as hours,
                            // minutes, seconds. "10:15:30" gives hours 10, minutes 15 and seconds
                            // 30.
                            day = Convert.ToInt32(dArr[0]);
                            month = Convert.ToInt32(dArr[1]);
                            year = Convert.ToInt32(dArr[2]);
                            hours = Convert.ToInt32(tArr[0]);
                            minutes = Convert.ToInt32(tArr[1]);
                            seconds = Convert.ToInt32(tArr[2]);

                            dateTime = new DateTime(year, month, day, hours, minutes, seconds);                           
                            // Matching is by timestamp alone, not by patient. A source audiogram
                            // at the same second as any destination row, or as one added earlier
                            // in this loop, is skipped.
                            rows = dt.Select("dateYear = " + dateTime.Year + " AND dateMonth=" + dateTime.Month + " AND dateDay=" + dateTime.Day + " AND timeHour=" + dateTime.Hour + " AND timeMinute=" + dateTime.Minute + " AND timeSecond=" + dateTime.Second);

                            if (rows.Length == 0)
                            {
                                // The source row is rewritten in the current culture's short date
                                // and long time formats. DateTime.Parse in MapAudiogramDataRow and the SISI date
                                // key are then built from these rewritten values.
                                srcDr["dato"] = dateTime.ToShortDateString();
                                srcDr["tid"] = dateTime.ToLongTimeString();

                                // This follows two lookups: KunderId to the source patient Id,
                                // then that Id to the refreshed destination patient row. A missing
                                // patient row makes the cast yield null and the indexer throw,
                                // which is caught just below.
                                dstDr["patientRecID"] = ((DataRow)NewPatients[AudiogramIDToPatientID[srcDr["KunderId"].ToString()]])["recID"].ToString();
                                dstDr["patientID"] = ((DataRow)NewPatients[AudiogramIDToPatientID[srcDr["KunderId"].ToString()]])["ID"].ToString();
                                MapAudiogramDataRow(srcDr, dstDr);
                                dt.Rows.Add(dstDr);
                            }
                        }
                        catch (Exception eX)
                        {
                            // Each failed row shows its own message box and the loop continues
                            // with the next audiogram.
                            MessageBox.Show(eX.ToString());
                        }
                    }

                    // The audiogram inserts must finish before SISI matching, because the matching
                    // reads the destination Audiogram table back to get the new IDs.
                    oleDaAudiogram.Update(dt);

                    // import sisi tests
                    Hashtable dateTimeToAudiogramIDMapping = new Hashtable();
                    DataRow sisiAudioDataRow = null;
                    // The table is read again after the insert, so the newly created audiograms
                    // and their IDs are included.
                    DataTable audioTable = GetAudiogramsFromDestinationDatabase();


                    // SisiTests is filled with the existing rows so that it has the destination
                    // schema. Only the rows that MapSisiDataRow adds are inserted by the later
                    // Update.
                    oleDaSisi = new OleDbDataAdapter("SELECT * FROM SisiTest", cnJetDB);
                    oleDaSisi.InsertCommand = cmdInsertSISI;
                    oleDaSisi.Fill(SisiTests);

                    foreach (DataRow dr in audioTable.Rows)
                    {
                        srcDr = dr;
                        DateTime audioDateTime = new DateTime(Convert.ToInt32(srcDr["dateYear"]), Convert.ToInt32(srcDr["dateMonth"]), Convert.ToInt32(srcDr["dateDay"]), Convert.ToInt32(srcDr["timeHour"]), Convert.ToInt32(srcDr["timeMinute"]), Convert.ToInt32(srcDr["timeSecond"]));
                        // The key is the audiogram's timestamp in the current culture's default
                        // format with dots, dashes, slashes and colons turned into spaces.
                        // MapSisiDataRow builds its key from the rewritten dato and tid in the
                        // same culture, so both sides match for a rewritten row.
                        string dateTimeString = audioDateTime.ToString().Replace(".", " ").Replace("-", " ").Replace("/", " ").Replace(":", " ");
                        // When two destination audiograms share a timestamp, the first ID read
                        // wins.
                        if (!dateTimeToAudiogramIDMapping.ContainsKey(dateTimeString))
                            dateTimeToAudiogramIDMapping.Add(dateTimeString, srcDr["ID"].ToString());
                    }

                    // Every source audiogram is offered, including those skipped above. Only rows
                    // whose key is found become SISI rows.
                    foreach (DataRow dr in Audiograms.Rows)
                    {
                        srcDr = dr;

                        sisiAudioDataRow = SisiTests.NewRow();
                        MapSisiDataRow(srcDr, sisiAudioDataRow, dateTimeToAudiogramIDMapping);
                    }

                    // The linking step runs only when SisiTests holds at least one row.
                    if (SisiTests.Rows.Count > 0)
                    {
                        oleDaSisi.Update(SisiTests);

                        // update Audiogram for correct sisi linking
                        oleDaAudiogram = new OleDbDataAdapter("SELECT * FROM Audiogram", cnJetDB);
                        oleDaAudiogram.UpdateCommand = cmdUpdateAudiogram;
                        // The audiogram table and the SISI table are filled again, so the SISI
                        // record IDs created by the insert can be read.
                        oleDaAudiogram.Fill(audioTable);

                        oleDaSisi.Fill(SisiTests);

                        DataTable dtChanges = null;

                        foreach (DataRow dr in SisiTests.Rows)
                        {
                            // This finds the audiogram whose ID equals the SISI row's audiogramID
                            // and writes the SISI recID into it, which marks that row as modified.
                            rows = audioTable.Select("ID = " + dr["audiogramID"].ToString());

                            if (rows != null && rows.Length > 0)
                            {
                                rows[0].BeginEdit();
                                rows[0]["sisiTestRecID"] = dr["recID"];
                                rows[0]["ID"] = dr["audiogramID"];
                                rows[0].EndEdit();
                            }
                        }
                        // GetChanges collects only the edited audiogram rows, so only they reach
                        // cmdUpdateAudiogram, with sisiTestRecID as the first value and ID as the
                        // second.
                        dtChanges = audioTable.GetChanges();
                        oleDaAudiogram.Update(dtChanges);
                        dtChanges.AcceptChanges();
                    }
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                    return false;
                }
            }
            finally
            {
                if (cnJetDB != null)
                    cnJetDB.Close();
            }
        }

        /// <summary>
        /// Inserts source tympanograms that have a mapped patient and a timestamp not already
        /// present in the destination. A failure in any row aborts the whole run before Update, and
        /// the method returns false without a message.
        /// </summary>
        public override bool ImportTympanograms()
        {
            try
            {
                DataTable dt = new DataTable();
                oleDaTympanogram = new OleDbDataAdapter("SELECT * FROM Tympanogram", cnJetDB);                
                oleDaTympanogram.InsertCommand = cmdInsertTympanogram;

                // The connection is opened explicitly, so Fill leaves it open. The finally block
                // closes it.
                cnJetDB.Open();
                oleDaTympanogram.Fill(dt);

                DataRow dstDr, srcDr;
                char[] sep = { '/', '\\', '.', ',', ':', '-' };
                string[] dArr, tArr;
                int day, month, year, hours, minutes, seconds;
                DateTime dateTime;

                DataRow[] rows;

                foreach (DataRow dr in Tympanograms.Rows)
                {
                    srcDr = dr;
                    dstDr = dt.NewRow();

                    // Tympanograms are matched by their own ID to a patient Id. Missing entries
                    // are skipped.
                    if (null == TympanogramIDToPatientID[srcDr["ID"].ToString()])
                        continue;

                    // Dates are read in day, month, year order with the same separator set as
                    // ImportAudiograms.
                    dArr = srcDr["measurement_date"].ToString().Trim().Split(sep);
                    tArr = srcDr["measurement_time"].ToString().Trim().Split(sep);

                    day = Convert.ToInt32(dArr[0]);
                    month = Convert.ToInt32(dArr[1]);
                    year = Convert.ToInt32(dArr[2]);
                    hours = Convert.ToInt32(tArr[0]);
                    minutes = Convert.ToInt32(tArr[1]);
                    seconds = Convert.ToInt32(tArr[2]);

                    dateTime = new DateTime(year, month, day, hours, minutes, seconds);                    
                    // As with audiograms, any existing tympanogram with the same timestamp to the
                    // second causes the source row to be skipped.
                    rows = dt.Select("dateYear = " + dateTime.Year + " AND dateMonth=" + dateTime.Month + " AND dateDay=" + dateTime.Day + " AND timeHour=" + dateTime.Hour + " AND timeMinute=" + dateTime.Minute + " AND timeSecond=" + dateTime.Second);

                    if (rows.Length == 0)
                    {
                        // The fields are rewritten in the current culture's formats because
                        // MapTympanogramDataRow parses them with DateTime.Parse.
                        srcDr["measurement_date"] = dateTime.ToShortDateString();
                        srcDr["measurement_time"] = dateTime.ToLongTimeString();

                        // The patient is resolved through TympanogramIDToPatientID and then
                        // NewPatients, so GetUpdatedPatients must have run first.
                        dstDr["patientRecID"] = ((DataRow)NewPatients[TympanogramIDToPatientID[srcDr["ID"].ToString()]])["recID"].ToString();
                        dstDr["patientID"] = ((DataRow)NewPatients[TympanogramIDToPatientID[srcDr["ID"].ToString()]])["ID"].ToString();
                        MapTympanogramDataRow(srcDr, dstDr);
                        dt.Rows.Add(dstDr);
                    }
                }

                // All new tympanograms are inserted in one Update call after the loop. If a row
                // fails before this point, none of them are written.
                oleDaTympanogram.Update(dt);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (cnJetDB != null)
                    cnJetDB.Close();
            }
        }

        /// <summary>
        /// Releases the shared identity command and the Jet connection. It must be the last call on
        /// the instance, because every destination operation uses cnJetDB. Because cmdGetIdentity
        /// is static, this also clears it for any other instance.
        /// </summary>
        public void CleanUp()
        {
            cmdGetIdentity = null;
            cmdInsertPatient = null;
            cnJetDB.Close();
            cnJetDB = null;                    
        }     

        /// <summary>
        /// Backs up the destination database, gives DoImport empty patient and audiogram tables
        /// with the destination schema, and then inserts whatever rows DoImport added. Returns
        /// false on any failure in the import or the updates, but the backup and the table setup
        /// run outside the try block.
        /// </summary>
        public override bool ImportPatientsFromCsv(string filename)
        {
            UpdateManager.GetInstance.GetDatabaseUpdateObject.BackupAccessDatabase();

            DataTable dt = new DataTable();
            // Fill supplies the columns, and Rows.Clear then removes the loaded rows rather than
            // marking them deleted. Update therefore issues no DELETE statements, only inserts for
            // the added rows.
            oleDaPatient.Fill(dt);
            dt.Rows.Clear();
            oleDaPatient.InsertCommand = cmdInsertPatient;

            oleDaAudiogram = new OleDbDataAdapter("SELECT * FROM Audiogram", cnJetDB);
            oleDaAudiogram.InsertCommand = cmdInsertAudiogram;
            oleDaAudiogram.UpdateCommand = cmdUpdateAudiogram;

            DataTable dt2 = new DataTable();
            oleDaAudiogram.Fill(dt2);
            dt2.Rows.Clear();
            oleDaAudiogram.InsertCommand = cmdInsertAudiogram;
                       
            try
            {
                // DoImport receives the two empty tables and is expected to add the patient rows
                // to dt and the audiogram rows to dt2.
                DoImport(filename, dt, dt2);

                // Patients are written before audiograms.
                oleDaPatient.Update(dt);
                oleDaAudiogram.Update(dt2);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {                    
            }
        }

        /// <summary>
        /// Backs up the destination database, then calls DoImportXML3 with only the file name. It
        /// returns true if that call completes without an exception and false if it throws.
        /// </summary>
        public override bool ImportPatientFromXML3(string filename)
        {
            UpdateManager.GetInstance.GetDatabaseUpdateObject.BackupAccessDatabase();

            DataTable dt = new DataTable();
            oleDaPatient.Fill(dt);
            dt.Rows.Clear();
            oleDaPatient.InsertCommand = cmdInsertPatient;

            try
            {
                DoImportXML3(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
            }
        }

        // --------------------------
        // Update event handlers
        // --------------------------
        private static void HandleRowUpdatedPatient(object sender, OleDbRowUpdatedEventArgs e)
        {
            // Runs after each row an adapter sends. It acts only on inserts that succeeded.
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                // The new autonumber is read back through the shared static command and written
                // into the row's ID. AcceptChanges then stops the adapter from treating the edited
                // row as pending again. cmdGetIdentity must be non-null here, which holds from
                // construction until CleanUp.
                e.Row["ID"] = (GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString()));
                System.Diagnostics.Debug.WriteLine(e.Row["ID"]);
                e.Row.AcceptChanges();
            }
        }

        private static void HandleRowUpdatedAudiogram(object sender, OleDbRowUpdatedEventArgs e)
        {
            // This handler is the same as the patient handler. It is attached to the adapter
            // created in the constructor.
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                e.Row["ID"] = (GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString()));
                System.Diagnostics.Debug.WriteLine(e.Row["ID"]);
                e.Row.AcceptChanges();
            }
        }

        private static void HandleRowUpdatedTympanogram(object sender, OleDbRowUpdatedEventArgs e)
        {
            // This handler has the same body as the other handlers and takes the identity from the
            // same static command.
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                e.Row["ID"] = (GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString()));
                System.Diagnostics.Debug.WriteLine(e.Row["ID"]);
                e.Row.AcceptChanges();
            }
        }

        private static void HandleRowUpdatedOperator(object sender, OleDbRowUpdatedEventArgs e)
        {
            // This handler follows the same pattern: it stores the last identity value in the row
            // ID and accepts the row.
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                e.Row["ID"] = (GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString()));
                System.Diagnostics.Debug.WriteLine(e.Row["ID"]);
                e.Row.AcceptChanges();
            }
        }

        private static void HandleRowUpdatedSisi(object sender, OleDbRowUpdatedEventArgs e)
        {
            // Attached to the SISI adapter created in the constructor, it stores the last identity
            // value in the inserted row's ID column.
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                e.Row["ID"] = (GeneralHelper.GetInstance.ConvertFromStringToInt(cmdGetIdentity.ExecuteScalar().ToString()));
                System.Diagnostics.Debug.WriteLine(e.Row["ID"]);
                e.Row.AcceptChanges();
            }
        }
    }
}
