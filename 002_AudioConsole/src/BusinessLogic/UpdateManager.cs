/*
 * Brings a stored database up to the current schema one numbered step at a time, and separately
 * patches an older OleDb database that uses different tables. UpdateManager is one shared instance
 * that hands out one DatabaseUpdate and one OldDatabaseUpdate. DatabaseUpdate.UpdateDatabase first
 * copies an Access file, then rereads the stored version before each step. Each step changes
 * columns through shared helpers and ends by writing the next number, which lets the following
 * step run. OldDatabaseUpdate runs all its SQL on one OleDb connection kept in a field, so its
 * connection string must be set before UpdateOldDatabase opens it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.DB;
using System.Windows.Forms;


namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Holds a single instance and, through it, one DatabaseUpdate and one OldDatabaseUpdate. The
    /// two updaters are nested types that share no fields with each other or with this class, so a
    /// caller picks the modern or the old-layout path only by which getter it uses.
    /// </summary>
    public class UpdateManager
    {
        /// <summary>
        /// Created together with the single UpdateManager, so every caller of
        /// GetOldDatabaseUpdateObject receives this same object. That object keeps its connection
        /// and command in fields, so two callers using it at the same time would work on the same
        /// connection.
        /// </summary>
        private OldDatabaseUpdate _oldDatabaseUpdateObj = new OldDatabaseUpdate();
        /// <summary>
        /// DatabaseUpdate has no instance fields, and each of its helpers opens a connection of its
        /// own. Sharing this one object across callers therefore carries no state from one call to
        /// the next.
        /// </summary>
        private DatabaseUpdate _databaseUpdateObj = new DatabaseUpdate();
        /// <summary>
        /// The static initializer builds the instance before any static member is read. Together
        /// with the private constructor, this is the only UpdateManager the program can hold.
        /// </summary>
        private static UpdateManager _instance = new UpdateManager();

        /// <summary>
        /// Private, so code outside this class cannot create a second manager; GetInstance is the
        /// only way to reach one.
        /// </summary>
        private UpdateManager()
        {
        }

        /// <summary>
        /// Returns the object built by the static field initializer, which has already run by the
        /// time this getter is read, so the result is never null.
        /// </summary>
        public static UpdateManager GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Always the object created with the manager; callers start the schema steps through its
        /// UpdateDatabase method.
        /// </summary>
        public DatabaseUpdate GetDatabaseUpdateObject
        {
            get { return _databaseUpdateObj; }
        }

        /// <summary>
        /// Always the same object. Callers set its ConnectionString before running
        /// UpdateOldDatabase on it.
        /// </summary>
        public OldDatabaseUpdate GetOldDatabaseUpdateObject
        {
            get { return _oldDatabaseUpdateObj; }
        }

        /// <summary>
        /// Runs the numbered schema steps from 300 up to 315, and holds the ODBC helpers those
        /// steps use to test, add, drop, rename and retype columns. Each helper opens a new
        /// connection built from DBManager's connection string, shows any error in a message box
        /// and reports success as a boolean instead of throwing.
        /// </summary>
        public class DatabaseUpdate
        {
            #region Methods

            /// <summary>
            /// Each check calls GetDatabaseVersion again instead of keeping one value, so a step
            /// that writes its new number makes the next check true. For example, a database at 303
            /// runs 303_304, then 304_305, and so on through 314_315, ending at 315. Steps only
            /// move forward. A database already at 315, below 300 or above 314 gets the backup and
            /// nothing else.
            /// </summary>
            public void UpdateDatabase()
            {
                // BackupAccessDatabase has no try block, so a failed copy throws out of this
                // method before any step touches the schema. Nothing is changed when the backup
                // cannot be made.
                BackupAccessDatabase();
                // A step that throws catches the exception itself, shows it and leaves the stored
                // version unchanged. Every later check then compares against that old number and
                // fails, so the chain stops at the failed step and starts from it again on the
                // next call. Helpers that fail only return false, so they do not stop a step this
                // way.
                if (DBManager.GetInstance.GetDatabaseVersion() == 300) UpdateDatabase300_301();
                if (DBManager.GetInstance.GetDatabaseVersion() == 301) UpdateDatabase301_302();
                if (DBManager.GetInstance.GetDatabaseVersion() == 302) UpdateDatabase302_303();
                if (DBManager.GetInstance.GetDatabaseVersion() == 303) UpdateDatabase303_304();
                if (DBManager.GetInstance.GetDatabaseVersion() == 304) UpdateDatabase304_305();
                if (DBManager.GetInstance.GetDatabaseVersion() == 305) UpdateDatabase305_306();
                if (DBManager.GetInstance.GetDatabaseVersion() == 306) UpdateDatabase306_307();
                if (DBManager.GetInstance.GetDatabaseVersion() == 307) UpdateDatabase307_308();
                if (DBManager.GetInstance.GetDatabaseVersion() == 308) UpdateDatabase308_309();
                if (DBManager.GetInstance.GetDatabaseVersion() == 309) UpdateDatabase309_310();
                if (DBManager.GetInstance.GetDatabaseVersion() == 310) UpdateDatabase310_311();
                if (DBManager.GetInstance.GetDatabaseVersion() == 311) UpdateDatabase311_312();
                if (DBManager.GetInstance.GetDatabaseVersion() == 312) UpdateDatabase312_313();
                if (DBManager.GetInstance.GetDatabaseVersion() == 313) UpdateDatabase313_314();
                if (DBManager.GetInstance.GetDatabaseVersion() == 314) UpdateDatabase314_315();
            }

            /// <summary>
            /// A backup of the database is made if it is of type ACCESS.
            /// </summary>
            public void BackupAccessDatabase()
            {
                // Datasource is treated as a file path only for Access. For any other database
                // type nothing is copied, and the steps run without a backup.
                if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                {
                    // The backup folder sits next to the database file. For example, a Datasource
                    // of X\ac.mdb gives X\Backups\, including the trailing separator that the file
                    // name is appended to.
                    var backupFolderPath =
                        System.IO.Path.GetDirectoryName(DBManager.GetInstance.Datasource) +
                        "\\Backups\\";
                    // Directory.CreateDirectory does nothing for a folder that already exists, so
                    // the check only skips a needless call on later runs.
                    if (!System.IO.Directory.Exists(backupFolderPath))
                        System.IO.Directory.CreateDirectory(backupFolderPath);

                    // The name carries the local time down to milliseconds in the pattern
                    // yyyyMMdd_HHmmssfff. Each run therefore writes a new file and keeps the
                    // earlier ones; nothing here ever removes old backups.
                    var backupFilePath = backupFolderPath + "ACDB_BACKUP_" +
                                         DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".bak";
                    // File.Copy without an overwrite flag throws if the target name already
                    // exists. That would need two backups within the same millisecond.
                    System.IO.File.Copy(DBManager.GetInstance.Datasource, backupFilePath);
                }
            }
            
            /// <summary>
            /// Adds six integer date and time columns to SisiTest and fills each new one with 0. It
            /// also sets OPERATOR.postalcode to VARCHAR(20), adds Tympanogram.operatorClinic, and
            /// then records version 301. Every change is guarded by FieldExist, so a second run
            /// after a partial one only does what is still missing.
            /// </summary>
            private void UpdateDatabase300_301()
            {
                // Starts as an empty connection so that the finally block always has an object to
                // close. Closing a connection that was never opened does nothing.
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                try
                {
                    // CreateField only adds the column. The UPDATE right after writes 0 into every
                    // existing row, so records made before this step read 0 rather than NULL.
                    if (!FieldExist("SisiTest", "dateYear"))
                    {
                        CreateField("SisiTest", "dateYear int");
                        strComm = "UPDATE SISITEST SET DATEYEAR = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("SisiTest", "dateMonth"))
                    {
                        CreateField("SisiTest", "dateMonth int");
                        strComm = "UPDATE SISITEST SET DATEMONTH = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("SisiTest", "dateDay"))
                    {
                        CreateField("SisiTest", "dateDay int");
                        strComm = "UPDATE SISITEST SET DATEDAY = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("SisiTest", "timeHour"))
                    {
                        CreateField("SisiTest", "timeHour int");
                        strComm = "UPDATE SISITEST SET TIMEHOUR = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("SisiTest", "timeMinute"))
                    {
                        CreateField("SisiTest", "timeMinute int");
                        strComm = "UPDATE SISITEST SET TIMEMINUTE = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("SisiTest", "timeSecond"))
                    {
                        CreateField("SisiTest", "timeSecond int");
                        strComm = "UPDATE SISITEST SET TIMESECOND = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    // ALTER COLUMN runs only when postalcode is already present. It resets the
                    // column to VARCHAR(20) whatever length it had before.
                    if (FieldExist("operator", "postalcode"))
                    {
                        strComm = "ALTER TABLE OPERATOR ALTER COLUMN postalcode VARCHAR(20)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    // operatorClinic is added with a direct ALTER rather than through CreateField.
                    // A failure here therefore throws into this step's catch and keeps the version
                    // at 300, while a CreateField failure above only shows a message.
                    if (!FieldExist("tympanogram", "operatorClinic"))
                    {
                        strComm = "ALTER TABLE Tympanogram ADD operatorClinic VARCHAR(50)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }

                    // Written last, so any exception thrown earlier in the step leaves the version
                    // at 300 and the step runs again on the next update.
                    strComm = "UPDATE VERSION SET VERSION = 301";
                    conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The error is shown in a message box and swallowed. UpdateDatabase learns of
                    // it only through the version number that was not raised.
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    // Close on a connection that was never opened or is already closed does
                    // nothing, so this line is reached without error on every path.
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds fourteen columns to Patient: for the last audiogram and for the last
            /// tympanogram, six integer parts from year to second plus one VARCHAR(50) text form.
            /// No values are written, so existing patients hold NULL in all of them.
            /// </summary>
            private void UpdateDatabase301_302()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                try
                {
                    // Each FieldExist and CreateField call uses and handles its own connection and
                    // errors. The local conn stays empty until the version write, so only that
                    // last command can reach the catch block.
                    if (!FieldExist("Patient", "lastAudiogramYear"))
                        CreateField("Patient", "lastAudiogramYear int");
                    if (!FieldExist("Patient", "lastAudiogramMonth"))
                        CreateField("Patient", "lastAudiogramMonth int");
                    if (!FieldExist("Patient", "lastAudiogramDay"))
                        CreateField("Patient", "lastAudiogramDay int");
                    if (!FieldExist("Patient", "lastAudiogramHour"))
                        CreateField("Patient", "lastAudiogramHour int");
                    if (!FieldExist("Patient", "lastAudiogramMinute"))
                        CreateField("Patient", "lastAudiogramMinute int");
                    if (!FieldExist("Patient", "lastAudiogramSecond"))
                        CreateField("Patient", "lastAudiogramSecond int");
                    if (!FieldExist("Patient", "lastAudiogramDateTime"))
                        CreateField("Patient", "lastAudiogramDateTime VARCHAR(50)");
                    if (!FieldExist("Patient", "lastTympanogramYear"))
                        CreateField("Patient", "lastTympanogramYear int");
                    if (!FieldExist("Patient", "lastTympanogramMonth"))
                        CreateField("Patient", "lastTympanogramMonth int");
                    if (!FieldExist("Patient", "lastTympanogramDay"))
                        CreateField("Patient", "lastTympanogramDay int");
                    if (!FieldExist("Patient", "lastTympanogramHour"))
                        CreateField("Patient", "lastTympanogramHour int");
                    if (!FieldExist("Patient", "lastTympanogramMinute"))
                        CreateField("Patient", "lastTympanogramMinute int");
                    if (!FieldExist("Patient", "lastTympanogramSecond"))
                        CreateField("Patient", "lastTympanogramSecond int");
                    if (!FieldExist("Patient", "lastTympanogramDateTime"))
                        CreateField("Patient", "lastTympanogramDateTime VARCHAR(50)");

                    strComm = "UPDATE VERSION SET VERSION = 302";
                    conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Copies a patient's ID into audiograms whose own PATIENTID is empty, matching them
            /// through the record key, and then records version 303.
            /// </summary>
            private void UpdateDatabase302_303()
            {
                OdbcDataAdapter ad = new OdbcDataAdapter();
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                DataTable dataTable = new DataTable();

                try
                {
                    // Selects audiograms whose PATIENTID is empty or NULL and joins each one to
                    // its patient through PATIENTRECID = RECID, so audiograms without a matching
                    // patient do not appear. By position, column 0 is the audiogram ID, column 1
                    // its PATIENTID, and column 2 the patient's ID.
                    ad = new OdbcDataAdapter(
                        "SELECT A.ID, A.PATIENTID, P.ID FROM AUDIOGRAM A, Patient P " +
                        "WHERE (A.PATIENTID = '' OR PATIENTID IS NULL) AND A.PATIENTRECID = P.RECID",
                        DBManager.GetInstance.GetConnectionString);
                    // The adapter opens and closes a connection of its own for Fill. The whole
                    // result is held in memory before any row is changed.
                    ad.Fill(dataTable);

                    // One connection serves every per-row update and the version write, and the
                    // finally block closes it.
                    conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    conn.Open();

                    foreach (DataRow dRow in dataTable.Rows)
                    {
                        // Patients whose ID is blank give nothing to copy, so their audiograms
                        // stay empty. For example, audiogram 17 with PATIENTID '' and PATIENTRECID
                        // 5, joined to the patient with RECID 5 and ID 'K100', gets PATIENTID
                        // 'K100'.
                        if (dRow[2].ToString().Trim() != "")
                        {
                            // ODBC binds ? markers by position, not by name. The two AddWithValue
                            // calls must therefore stay in this order: patient ID first, audiogram
                            // ID second.
                            strComm = "UPDATE AUDIOGRAM SET PATIENTID = ? WHERE ID = ?";

                            comm = new OdbcCommand(strComm, conn);
                            comm.Parameters.AddWithValue("patientId", dRow[2].ToString());
                            comm.Parameters.AddWithValue("id", dRow[0]);
                            comm.ExecuteNonQuery();
                        }
                    }

                    // An empty result skips the loop entirely, and the version still moves to 303.
                    strComm = "UPDATE VERSION SET VERSION = 303";
                    comm = new OdbcCommand(strComm, conn);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Creates the SpeechSession table on Access databases that lack it, then records 304.
            /// On MSSQL or any other type no table is made here, yet the version still advances.
            /// Later steps therefore wrap their SpeechSession changes in the same ACCESS check.
            /// </summary>
            private void UpdateDatabase303_304()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    // Opened before the check because the CREATE TABLE and the version write both
                    // run on this connection. TableExist itself uses a separate OleDb connection.
                    conn.Open();

                    // The type test comes first and && stops at it, so TableExist, which uses the
                    // OleDb connection string, is only ever called on Access.
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS &&
                        !TableExist("SpeechSession"))
                    {
                        // Uses Access column types, such as counter for the auto-numbered key and
                        // memo for long text. The statement is sent as a single command on the
                        // open connection.
                        strComm = @"CREATE TABLE SpeechSession
                                        (
                                            ID counter PRIMARY KEY, dateAndTime datetime,  
                                            dateYear int, dateMonth int, dateDay int,  
                                            timeHour int, timeMinute int,timeSecond int,  
                                            toneAudiogramID int, patientRecID int, patientID varchar(20), patientAge int, operatorID varchar(20), operatorName varchar(200),  
                                            operatorPhone varchar(20), operatorStreet varchar(200), operatorCity varchar(200), operatorPostalCode varchar(20), operatorCountry varchar(200),  
                                            operatorClinic varchar(200), testMethod varchar(50), notes memo, 
                                            measureType int, firmSchool varchar(70), department varchar(70), customFieldValue1 varchar(200), customFieldValue2 varchar(200),
                                            ATYPE varchar(50), SERIAL_NUMBER varchar(50), CALIBRATION_DATE varchar(10), data IMAGE
                                        )";
                        comm = new OdbcCommand(strComm, conn);
                        comm.ExecuteNonQuery();
                    }

                    strComm = "UPDATE VERSION SET VERSION = 304";
                    comm = new OdbcCommand(strComm, conn);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds Audiogram.hasBLOB, set to 0 in every existing row, and the binary-style
            /// Audiogram.data column, then records 305.
            /// </summary>
            private void UpdateDatabase304_305()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    conn.Open();

                    if (!FieldExist("Audiogram", "hasBLOB"))
                    {
                        CreateField("Audiogram", "hasBLOB int");
                        // This UPDATE runs on the step's own open connection, right after
                        // CreateField added the column through a separate connection. If that add
                        // failed, the UPDATE throws and the version stays at 304.
                        strComm = "UPDATE Audiogram SET hasBLOB = 0";
                        comm = new OdbcCommand(strComm, conn);
                        comm.ExecuteNonQuery();
                    }

                    // data receives no value, so existing rows hold NULL there while hasBLOB reads
                    // 0.
                    if (!FieldExist("Audiogram", "data"))
                        CreateField("Audiogram", "data IMAGE");

                    strComm = "UPDATE VERSION SET VERSION = 305";
                    comm = new OdbcCommand(strComm, conn);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Resizes text columns: operator street fields to VARCHAR(255), several city, country
            /// and clinic fields to VARCHAR(50), and SpeechSession.testMethod to VARCHAR(100). Each
            /// ALTER runs only where the column exists, and then version 306 is recorded.
            /// </summary>
            private void UpdateDatabase305_306()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                try
                {
                    if (FieldExist("operator", "street"))
                    {
                        // ALTER COLUMN sets the type to exactly the one given. The column ends as
                        // VARCHAR(255) whatever its earlier length was.
                        strComm = "ALTER TABLE OPERATOR ALTER COLUMN street VARCHAR(255)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (FieldExist("Tympanogram", "operatorStreet"))
                    {
                        strComm = "ALTER TABLE TYMPANOGRAM ALTER COLUMN operatorStreet VARCHAR(255)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (FieldExist("Audiogram", "operatorStreet"))
                    {
                        strComm = "ALTER TABLE AUDIOGRAM ALTER COLUMN operatorStreet VARCHAR(255)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    // SpeechSession exists only where step 303_304 made it, on Access. Testing the
                    // type first keeps FieldExist from querying a missing table, which would show
                    // an error box and return false.
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (FieldExist("SpeechSession", "operatorStreet"))
                        {
                            strComm = "ALTER TABLE SPEECHSESSION ALTER COLUMN operatorStreet VARCHAR(255)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                    }
                    if (FieldExist("Tympanogram", "operatorCity"))
                    {
                        strComm = "ALTER TABLE TYMPANOGRAM ALTER COLUMN operatorCity VARCHAR(50)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (FieldExist("Audiogram", "operatorCountry"))
                    {
                        strComm = "ALTER TABLE AUDIOGRAM ALTER COLUMN operatorCountry VARCHAR(50)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (FieldExist("Tympanogram", "operatorCountry"))
                    {
                        strComm = "ALTER TABLE TYMPANOGRAM ALTER COLUMN operatorCountry VARCHAR(50)";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (FieldExist("SpeechSession", "operatorCountry"))
                        {
                            strComm = "ALTER TABLE SPEECHSESSION ALTER COLUMN operatorCountry VARCHAR(50)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("SpeechSession", "operatorClinic"))
                        {
                            strComm = "ALTER TABLE SPEECHSESSION ALTER COLUMN operatorClinic VARCHAR(50)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("SpeechSession", "testMethod"))
                        {
                            strComm = "ALTER TABLE SPEECHSESSION ALTER COLUMN testMethod VARCHAR(100)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                    }

                    // Reached only when none of the direct ALTER statements above threw. Any of
                    // them failing sends control to the catch and keeps the version at 305.
                    strComm = "UPDATE VERSION SET VERSION = 306";
                    conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds customFieldValues to Patient, Audiogram and Tympanogram, widens several SQL
            /// Server text columns to Unicode nvarchar, and gives Tympanogram the hasBLOB flag and
            /// data column. Then it records 307.
            /// </summary>
            private void UpdateDatabase306_307()
            {
                IPatientDBGateway patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
                Persistence.Gateways.DB.Access.AccessAudioSessionGateway audiogramAccessGateway =
                    Persistence.Gateways.DB.Access.AccessAudioSessionGateway.GetInstance;
                IOperatorDBGateway IOperatorGateway = PersistenceManager.GetInstance.GetOperatorDBGateway();
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                try
                {
                    // Both systems get the same three columns, each in its own unlimited-text
                    // type: MEMO on Access and NVARCHAR(MAX) on SQL Server.
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Patient", "customFieldValues"))
                        {
                            CreateField("Patient", "customFieldValues MEMO");
                        }
                        if (!FieldExist("Audiogram", "customFieldValues"))
                        {
                            CreateField("Audiogram", "customFieldValues MEMO");
                        }
                        if (!FieldExist("Tympanogram", "customFieldValues"))
                        {
                            CreateField("Tympanogram", "customFieldValues MEMO");
                        }
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Patient", "customFieldValues"))
                        {
                            CreateField("Patient", "customFieldValues NVARCHAR(MAX)");
                        }
                        if (!FieldExist("Audiogram", "customFieldValues"))
                        {
                            CreateField("Audiogram", "customFieldValues NVARCHAR(MAX)");
                        }
                        if (!FieldExist("Tympanogram", "customFieldValues"))
                        {
                            CreateField("Tympanogram", "customFieldValues NVARCHAR(MAX)");
                        }
                    }

                    // Only SQL Server columns are retyped here; Access text columns keep the types
                    // they already have.
                    if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (FieldExist("Patient", "notes"))
                        {
                            // notes and job become nvarchar(MAX), with no length limit. The street
                            // fields stay at 255 and operatorCountry at 50, the same widths step
                            // 305_306 used, now in Unicode form.
                            strComm = "ALTER TABLE Patient ALTER COLUMN notes nvarchar(MAX)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Patient", "job"))
                        {
                            strComm = "ALTER TABLE Patient ALTER COLUMN job nvarchar(MAX)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Operator", "notes"))
                        {
                            strComm = "ALTER TABLE Operator ALTER COLUMN notes nvarchar(MAX)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Operator", "street"))
                        {
                            strComm = "ALTER TABLE Operator ALTER COLUMN street nvarchar(255)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Audiogram", "operatorStreet"))
                        {
                            strComm = "ALTER TABLE Audiogram ALTER COLUMN operatorStreet nvarchar(255)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Audiogram", "operatorCountry"))
                        {
                            strComm = "ALTER TABLE Audiogram ALTER COLUMN operatorCountry nvarchar(50)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Audiogram", "notes"))
                        {
                            strComm = "ALTER TABLE Audiogram ALTER COLUMN notes nvarchar(MAX)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Tympanogram", "operatorStreet"))
                        {
                            strComm = "ALTER TABLE Tympanogram ALTER COLUMN operatorStreet nvarchar(255)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Tympanogram", "operatorCountry"))
                        {
                            strComm = "ALTER TABLE Tympanogram ALTER COLUMN operatorCountry nvarchar(50)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                        if (FieldExist("Tympanogram", "notes"))
                        {
                            strComm = "ALTER TABLE Tympanogram ALTER COLUMN notes nvarchar(MAX)";
                            conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                            comm = new OdbcCommand(strComm, conn);
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                    }

                    // Runs for every database type. Tympanogram gets the same hasBLOB flag and
                    // data column that Audiogram received in step 304_305, with 0 written into
                    // existing rows.
                    if (!FieldExist("Tympanogram", "hasBLOB"))
                    {
                        CreateField("Tympanogram", "hasBLOB int");
                        strComm = "UPDATE Tympanogram SET hasBLOB = 0";
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        conn.Open();
                        comm.ExecuteNonQuery();
                    }
                    if (!FieldExist("Tympanogram", "data"))
                        CreateField("Tympanogram", "data IMAGE");

                    strComm = "UPDATE VERSION SET VERSION = 307";
                    conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds customFieldData and anamneseData to Patient, Audiogram and Tympanogram in each
            /// system's long-text type, then records 308.
            /// </summary>
            private void UpdateDatabase307_308()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Patient", "customFieldData"))
                            CreateField("Patient", "customFieldData MEMO");
                        if (!FieldExist("Audiogram", "customFieldData"))
                            CreateField("Audiogram", "customFieldData MEMO");
                        if (!FieldExist("Tympanogram", "customFieldData"))
                            CreateField("Tympanogram", "customFieldData MEMO");
                        if (!FieldExist("Patient", "anamneseData"))
                            CreateField("Patient", "anamneseData MEMO");
                        if (!FieldExist("Audiogram", "anamneseData"))
                            CreateField("Audiogram", "anamneseData MEMO");
                        if (!FieldExist("Tympanogram", "anamneseData"))
                            CreateField("Tympanogram", "anamneseData MEMO");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Patient", "customFieldData"))
                            CreateField("Patient", "customFieldData NVARCHAR(MAX)");
                        if (!FieldExist("Audiogram", "customFieldData"))
                            CreateField("Audiogram", "customFieldData NVARCHAR(MAX)");
                        if (!FieldExist("Tympanogram", "customFieldData"))
                            CreateField("Tympanogram", "customFieldData NVARCHAR(MAX)");
                        if (!FieldExist("Patient", "anamneseData"))
                            CreateField("Patient", "anamneseData NVARCHAR(MAX)");
                        if (!FieldExist("Audiogram", "anamneseData"))
                            CreateField("Audiogram", "anamneseData NVARCHAR(MAX)");
                        if (!FieldExist("Tympanogram", "anamneseData"))
                            CreateField("Tympanogram", "anamneseData NVARCHAR(MAX)");
                    }

                    // This step's own connection is opened only for the version write. Every
                    // column change above went through the helpers' separate connections.
                    strComm = "UPDATE VERSION SET VERSION = 308";
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds twenty text columns to Tympanogram, then records 309. The LC and RC columns
            /// with suffixes 05, 10, 20, 30 and 40 get 250 characters; the LL and RL columns with
            /// the same suffixes get 20.
            /// </summary>
            private void UpdateDatabase308_309()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Tympanogram", "LC05")) CreateField("Tympanogram", "LC05 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC10")) CreateField("Tympanogram", "LC10 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC20")) CreateField("Tympanogram", "LC20 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC30")) CreateField("Tympanogram", "LC30 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC40")) CreateField("Tympanogram", "LC40 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC05")) CreateField("Tympanogram", "RC05 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC10")) CreateField("Tympanogram", "RC10 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC20")) CreateField("Tympanogram", "RC20 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC30")) CreateField("Tympanogram", "RC30 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC40")) CreateField("Tympanogram", "RC40 VARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LL05")) CreateField("Tympanogram", "LL05 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL10")) CreateField("Tympanogram", "LL10 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL20")) CreateField("Tympanogram", "LL20 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL30")) CreateField("Tympanogram", "LL30 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL40")) CreateField("Tympanogram", "LL40 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL05")) CreateField("Tympanogram", "RL05 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL10")) CreateField("Tympanogram", "RL10 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL20")) CreateField("Tympanogram", "RL20 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL30")) CreateField("Tympanogram", "RL30 VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL40")) CreateField("Tympanogram", "RL40 VARCHAR(20)");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Tympanogram", "LC05")) CreateField("Tympanogram", "LC05 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC10")) CreateField("Tympanogram", "LC10 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC20")) CreateField("Tympanogram", "LC20 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC30")) CreateField("Tympanogram", "LC30 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LC40")) CreateField("Tympanogram", "LC40 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC05")) CreateField("Tympanogram", "RC05 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC10")) CreateField("Tympanogram", "RC10 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC20")) CreateField("Tympanogram", "RC20 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC30")) CreateField("Tympanogram", "RC30 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "RC40")) CreateField("Tympanogram", "RC40 NVARCHAR(250)");
                        if (!FieldExist("Tympanogram", "LL05")) CreateField("Tympanogram", "LL05 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL10")) CreateField("Tympanogram", "LL10 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL20")) CreateField("Tympanogram", "LL20 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL30")) CreateField("Tympanogram", "LL30 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL40")) CreateField("Tympanogram", "LL40 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL05")) CreateField("Tympanogram", "RL05 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL10")) CreateField("Tympanogram", "RL10 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL20")) CreateField("Tympanogram", "RL20 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL30")) CreateField("Tympanogram", "RL30 NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL40")) CreateField("Tympanogram", "RL40 NVARCHAR(20)");
                    }

                    strComm = "UPDATE VERSION SET VERSION = 309";
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds to Tympanogram ten 20-character *_R columns, twenty one-character flag columns
            /// (left or right, Ipsi or Contra, at 05 to 40), a two-character
            /// reflexThresholdDetectorSensitivity and a four-character firmwareVersion. Then it
            /// records 310.
            /// </summary>
            private void UpdateDatabase309_310()
            {
                OdbcConnection conn = null;
                OdbcCommand comm = null;
                string strComm = "";
                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Tympanogram", "LL05_R")) CreateField("Tympanogram", "LL05_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL10_R")) CreateField("Tympanogram", "LL10_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL20_R")) CreateField("Tympanogram", "LL20_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL30_R")) CreateField("Tympanogram", "LL30_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL40_R")) CreateField("Tympanogram", "LL40_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL05_R")) CreateField("Tympanogram", "RL05_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL10_R")) CreateField("Tympanogram", "RL10_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL20_R")) CreateField("Tympanogram", "RL20_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL30_R")) CreateField("Tympanogram", "RL30_R VARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL40_R")) CreateField("Tympanogram", "RL40_R VARCHAR(20)");
                        // These flags are stored as single characters. Step 310_311 copies them
                        // into INT columns named like LR05_RES, and step 311_312 drops those
                        // columns again.
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt05"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt05 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt05"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt05 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt05"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt05 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt05"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt05 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt10"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt10 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt10"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt10 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt10"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt10 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt10"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt10 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt20"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt20 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt20"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt20 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt20"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt20 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt20"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt20 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt30"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt30 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt30"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt30 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt30"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt30 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt30"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt30 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt40"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt40 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt40"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt40 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt40"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt40 VARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt40"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt40 VARCHAR(1)");
                        // This column and firmwareVersion are removed again by the next step, so a
                        // database that passes through both steps ends up without them.
                        if (!FieldExist("Tympanogram", "reflexThresholdDetectorSensitivity"))
                            CreateField("Tympanogram", "reflexThresholdDetectorSensitivity VARCHAR(2)");
                        if (!FieldExist("Tympanogram", "firmwareVersion"))
                            CreateField("Tympanogram", "firmwareVersion VARCHAR(4)");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Tympanogram", "LL05_R")) CreateField("Tympanogram", "LL05_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL10_R")) CreateField("Tympanogram", "LL10_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL20_R")) CreateField("Tympanogram", "LL20_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL30_R")) CreateField("Tympanogram", "LL30_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "LL40_R")) CreateField("Tympanogram", "LL40_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL05_R")) CreateField("Tympanogram", "RL05_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL10_R")) CreateField("Tympanogram", "RL10_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL20_R")) CreateField("Tympanogram", "RL20_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL30_R")) CreateField("Tympanogram", "RL30_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "RL40_R")) CreateField("Tympanogram", "RL40_R NVARCHAR(20)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt05"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt05 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt05"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt05 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt05"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt05 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt05"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt05 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt10"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt10 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt10"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt10 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt10"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt10 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt10"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt10 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt20"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt20 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt20"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt20 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt20"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt20 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt20"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt20 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt30"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt30 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt30"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt30 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt30"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt30 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt30"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt30 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftIpsiReflexDetectedAt40"))
                            CreateField("Tympanogram", "leftIpsiReflexDetectedAt40 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightIpsiReflexDetectedAt40"))
                            CreateField("Tympanogram", "rightIpsiReflexDetectedAt40 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "leftContraReflexDetectedAt40"))
                            CreateField("Tympanogram", "leftContraReflexDetectedAt40 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "rightContraReflexDetectedAt40"))
                            CreateField("Tympanogram", "rightContraReflexDetectedAt40 NVARCHAR(1)");
                        if (!FieldExist("Tympanogram", "reflexThresholdDetectorSensitivity"))
                            CreateField("Tympanogram", "reflexThresholdDetectorSensitivity NVARCHAR(2)");
                        if (!FieldExist("Tympanogram", "firmwareVersion"))
                            CreateField("Tympanogram", "firmwareVersion NVARCHAR(4)");
                    }

                    strComm = "UPDATE VERSION SET VERSION = 310";
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Reshapes Tympanogram and records 311. It drops a few columns, renames the 02 columns
            /// to LT and RT, adds PRBFREQ with a fixed value, turns the measurement columns into
            /// INT, DOUBLE or REAL, and moves each one-character flag into an INT *_RES column. It
            /// also gives Audiogram a binary privateData column.
            /// </summary>
            private void UpdateDatabase310_311()
            {
                OdbcConnection conn = null;
                OdbcCommand comm = null;
                string strComm = "";
                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        // Removes the two columns that step 309_310 added to Tympanogram.
                        if (FieldExist("Tympanogram", "reflexThresholdDetectorSensitivity"))
                            DeleteField("Tympanogram", "reflexThresholdDetectorSensitivity");
                        if (FieldExist("Tympanogram", "firmwareVersion"))
                            DeleteField("Tympanogram", "firmwareVersion");
                        // OLEOBJECT on Access and VARBINARY(MAX) on SQL Server both give Audiogram
                        // a binary column.
                        if (!FieldExist("Audiogram", "privateData"))
                            CreateField("Audiogram", "privateData OLEOBJECT");

                        // The four columns with suffixes 10 and 30 are dropped outright, and their
                        // values are lost. The 02 columns below are kept by copying them under a
                        // new name.
                        if (FieldExist("Tympanogram", "LT10"))
                            DeleteField("Tympanogram", "LT10");
                        if (FieldExist("Tympanogram", "RT10"))
                            DeleteField("Tympanogram", "RT10");
                        if (FieldExist("Tympanogram", "LT30"))
                            DeleteField("Tympanogram", "LT30");
                        if (FieldExist("Tympanogram", "RT30"))
                            DeleteField("Tympanogram", "RT30");

                        // RenameField takes the new name before the old one. This call adds LT as
                        // MEMO, copies every LT02 value into it and drops LT02. The guard on the
                        // old name makes a later run skip it once LT02 is gone.
                        if (FieldExist("Tympanogram", "LT02"))
                            RenameField("Tympanogram", "LT", "LT02", "MEMO");
                        if (FieldExist("Tympanogram", "RT02"))
                            RenameField("Tympanogram", "RT", "RT02", "MEMO");
                        // Adds PRBFREQ and writes 226 into every existing row in one call. The
                        // number goes into the SQL text as a plain literal.
                        if (!FieldExist("Tympanogram", "PRBFREQ"))
                            CreateFieldWithNumericValue("Tympanogram", "PRBFREQ INT", 226);
                        // ChangeFieldDataType keeps the name but swaps the type through a _tmp
                        // column, so LMEP ends up as INT holding the database's conversion of each
                        // old value. A value the database cannot convert makes the copy fail
                        // inside the helper, which then keeps the original column.
                        if (FieldExist("Tympanogram", "LMEP"))
                            ChangeFieldDataType("Tympanogram", "LMEP", "INT");
                        // DOUBLE here pairs with REAL in the SQL Server branch for the same four
                        // columns, PVO and COM on each side.
                        if (FieldExist("Tympanogram", "LPVO"))
                            ChangeFieldDataType("Tympanogram", "LPVO", "DOUBLE");
                        if (FieldExist("Tympanogram", "LTWI"))
                            ChangeFieldDataType("Tympanogram", "LTWI", "INT");
                        if (FieldExist("Tympanogram", "LCOM"))
                            ChangeFieldDataType("Tympanogram", "LCOM", "DOUBLE");
                        if (FieldExist("Tympanogram", "RMEP"))
                            ChangeFieldDataType("Tympanogram", "RMEP", "INT");
                        if (FieldExist("Tympanogram", "RPVO"))
                            ChangeFieldDataType("Tympanogram", "RPVO", "DOUBLE");
                        if (FieldExist("Tympanogram", "RTWI"))
                            ChangeFieldDataType("Tympanogram", "RTWI", "INT");
                        if (FieldExist("Tympanogram", "RCOM"))
                            ChangeFieldDataType("Tympanogram", "RCOM", "DOUBLE");
                        // The LL and RL columns that step 308_309 created as text, and the *_R
                        // columns from step 309_310, all become INT here.
                        if (FieldExist("Tympanogram", "LL05"))
                            ChangeFieldDataType("Tympanogram", "LL05", "INT");
                        if (FieldExist("Tympanogram", "LL10"))
                            ChangeFieldDataType("Tympanogram", "LL10", "INT");
                        if (FieldExist("Tympanogram", "LL20"))
                            ChangeFieldDataType("Tympanogram", "LL20", "INT");
                        if (FieldExist("Tympanogram", "LL30"))
                            ChangeFieldDataType("Tympanogram", "LL30", "INT");
                        if (FieldExist("Tympanogram", "LL40"))
                            ChangeFieldDataType("Tympanogram", "LL40", "INT");
                        if (FieldExist("Tympanogram", "RL05"))
                            ChangeFieldDataType("Tympanogram", "RL05", "INT");
                        if (FieldExist("Tympanogram", "RL10"))
                            ChangeFieldDataType("Tympanogram", "RL10", "INT");
                        if (FieldExist("Tympanogram", "RL20"))
                            ChangeFieldDataType("Tympanogram", "RL20", "INT");
                        if (FieldExist("Tympanogram", "RL30"))
                            ChangeFieldDataType("Tympanogram", "RL30", "INT");
                        if (FieldExist("Tympanogram", "RL40"))
                            ChangeFieldDataType("Tympanogram", "RL40", "INT");
                        if (FieldExist("Tympanogram", "LL05_R"))
                            ChangeFieldDataType("Tympanogram", "LL05_R", "INT");
                        if (FieldExist("Tympanogram", "LL10_R"))
                            ChangeFieldDataType("Tympanogram", "LL10_R", "INT");
                        if (FieldExist("Tympanogram", "LL20_R"))
                            ChangeFieldDataType("Tympanogram", "LL20_R", "INT");
                        if (FieldExist("Tympanogram", "LL30_R"))
                            ChangeFieldDataType("Tympanogram", "LL30_R", "INT");
                        if (FieldExist("Tympanogram", "LL40_R"))
                            ChangeFieldDataType("Tympanogram", "LL40_R", "INT");
                        if (FieldExist("Tympanogram", "RL05_R"))
                            ChangeFieldDataType("Tympanogram", "RL05_R", "INT");
                        if (FieldExist("Tympanogram", "RL10_R"))
                            ChangeFieldDataType("Tympanogram", "RL10_R", "INT");
                        if (FieldExist("Tympanogram", "RL20_R"))
                            ChangeFieldDataType("Tympanogram", "RL20_R", "INT");
                        if (FieldExist("Tympanogram", "RL30_R"))
                            ChangeFieldDataType("Tympanogram", "RL30_R", "INT");
                        if (FieldExist("Tympanogram", "RL40_R"))
                            ChangeFieldDataType("Tympanogram", "RL40_R", "INT");
                        // Each one-character flag is copied into a new INT column with a short
                        // *_RES name, and the flag column is dropped. The copy relies on the
                        // database converting the stored characters to integers.
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt05"))
                            RenameField("Tympanogram", "LR05_RES", "leftIpsiReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt05"))
                            RenameField("Tympanogram", "RR05_RES", "rightIpsiReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt05"))
                            RenameField("Tympanogram", "LC05_RES", "leftContraReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt05"))
                            RenameField("Tympanogram", "RC05_RES", "rightContraReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt10"))
                            RenameField("Tympanogram", "LR10_RES", "leftIpsiReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt10"))
                            RenameField("Tympanogram", "RR10_RES", "rightIpsiReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt10"))
                            RenameField("Tympanogram", "LC10_RES", "leftContraReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt10"))
                            RenameField("Tympanogram", "RC10_RES", "rightContraReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt20"))
                            RenameField("Tympanogram", "LR20_RES", "leftIpsiReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt20"))
                            RenameField("Tympanogram", "RR20_RES", "rightIpsiReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt20"))
                            RenameField("Tympanogram", "LC20_RES", "leftContraReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt20"))
                            RenameField("Tympanogram", "RC20_RES", "rightContraReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt30"))
                            RenameField("Tympanogram", "LR30_RES", "leftIpsiReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt30"))
                            RenameField("Tympanogram", "RR30_RES", "rightIpsiReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt30"))
                            RenameField("Tympanogram", "LC30_RES", "leftContraReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt30"))
                            RenameField("Tympanogram", "RC30_RES", "rightContraReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt40"))
                            RenameField("Tympanogram", "LR40_RES", "leftIpsiReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt40"))
                            RenameField("Tympanogram", "RR40_RES", "rightIpsiReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt40"))
                            RenameField("Tympanogram", "LC40_RES", "leftContraReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt40"))
                            RenameField("Tympanogram", "RC40_RES", "rightContraReflexDetectedAt40", "INT");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (FieldExist("Tympanogram", "reflexThresholdDetectorSensitivity"))
                            DeleteField("Tympanogram", "reflexThresholdDetectorSensitivity");
                        if (FieldExist("Tympanogram", "firmwareVersion"))
                            DeleteField("Tympanogram", "firmwareVersion");
                        if (!FieldExist("Audiogram", "privateData"))
                            CreateField("Audiogram", "privateData VARBINARY(MAX)");

                        if (FieldExist("Tympanogram", "LT10"))
                            DeleteField("Tympanogram", "LT10");
                        if (FieldExist("Tympanogram", "RT10"))
                            DeleteField("Tympanogram", "RT10");
                        if (FieldExist("Tympanogram", "LT30"))
                            DeleteField("Tympanogram", "LT30");
                        if (FieldExist("Tympanogram", "RT30"))
                            DeleteField("Tympanogram", "RT30");

                        if (FieldExist("Tympanogram", "LT02"))
                            RenameField("Tympanogram", "LT", "LT02", "NVARCHAR(MAX)");
                        if (FieldExist("Tympanogram", "RT02"))
                            RenameField("Tympanogram", "RT", "RT02", "NVARCHAR(MAX)");
                        if (!FieldExist("Tympanogram", "PRBFREQ"))
                            CreateFieldWithNumericValue("Tympanogram", "PRBFREQ INT", 226);
                        if (FieldExist("Tympanogram", "LMEP"))
                            ChangeFieldDataType("Tympanogram", "LMEP", "INT");
                        if (FieldExist("Tympanogram", "LPVO"))
                            ChangeFieldDataType("Tympanogram", "LPVO", "REAL");
                        if (FieldExist("Tympanogram", "LTWI"))
                            ChangeFieldDataType("Tympanogram", "LTWI", "INT");
                        if (FieldExist("Tympanogram", "LCOM"))
                            ChangeFieldDataType("Tympanogram", "LCOM", "REAL");
                        if (FieldExist("Tympanogram", "RMEP"))
                            ChangeFieldDataType("Tympanogram", "RMEP", "INT");
                        if (FieldExist("Tympanogram", "RPVO"))
                            ChangeFieldDataType("Tympanogram", "RPVO", "REAL");
                        if (FieldExist("Tympanogram", "RTWI"))
                            ChangeFieldDataType("Tympanogram", "RTWI", "INT");
                        if (FieldExist("Tympanogram", "RCOM"))
                            ChangeFieldDataType("Tympanogram", "RCOM", "REAL");
                        if (FieldExist("Tympanogram", "LL05"))
                            ChangeFieldDataType("Tympanogram", "LL05", "INT");
                        if (FieldExist("Tympanogram", "LL10"))
                            ChangeFieldDataType("Tympanogram", "LL10", "INT");
                        if (FieldExist("Tympanogram", "LL20"))
                            ChangeFieldDataType("Tympanogram", "LL20", "INT");
                        if (FieldExist("Tympanogram", "LL30"))
                            ChangeFieldDataType("Tympanogram", "LL30", "INT");
                        if (FieldExist("Tympanogram", "LL40"))
                            ChangeFieldDataType("Tympanogram", "LL40", "INT");
                        if (FieldExist("Tympanogram", "RL05"))
                            ChangeFieldDataType("Tympanogram", "RL05", "INT");
                        if (FieldExist("Tympanogram", "RL10"))
                            ChangeFieldDataType("Tympanogram", "RL10", "INT");
                        if (FieldExist("Tympanogram", "RL20"))
                            ChangeFieldDataType("Tympanogram", "RL20", "INT");
                        if (FieldExist("Tympanogram", "RL30"))
                            ChangeFieldDataType("Tympanogram", "RL30", "INT");
                        if (FieldExist("Tympanogram", "RL40"))
                            ChangeFieldDataType("Tympanogram", "RL40", "INT");
                        if (FieldExist("Tympanogram", "LL05_R"))
                            ChangeFieldDataType("Tympanogram", "LL05_R", "INT");
                        if (FieldExist("Tympanogram", "LL10_R"))
                            ChangeFieldDataType("Tympanogram", "LL10_R", "INT");
                        if (FieldExist("Tympanogram", "LL20_R"))
                            ChangeFieldDataType("Tympanogram", "LL20_R", "INT");
                        if (FieldExist("Tympanogram", "LL30_R"))
                            ChangeFieldDataType("Tympanogram", "LL30_R", "INT");
                        if (FieldExist("Tympanogram", "LL40_R"))
                            ChangeFieldDataType("Tympanogram", "LL40_R", "INT");
                        if (FieldExist("Tympanogram", "RL05_R"))
                            ChangeFieldDataType("Tympanogram", "RL05_R", "INT");
                        if (FieldExist("Tympanogram", "RL10_R"))
                            ChangeFieldDataType("Tympanogram", "RL10_R", "INT");
                        if (FieldExist("Tympanogram", "RL20_R"))
                            ChangeFieldDataType("Tympanogram", "RL20_R", "INT");
                        if (FieldExist("Tympanogram", "RL30_R"))
                            ChangeFieldDataType("Tympanogram", "RL30_R", "INT");
                        if (FieldExist("Tympanogram", "RL40_R"))
                            ChangeFieldDataType("Tympanogram", "RL40_R", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt05"))
                            RenameField("Tympanogram", "LR05_RES", "leftIpsiReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt05"))
                            RenameField("Tympanogram", "RR05_RES", "rightIpsiReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt05"))
                            RenameField("Tympanogram", "LC05_RES", "leftContraReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt05"))
                            RenameField("Tympanogram", "RC05_RES", "rightContraReflexDetectedAt05", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt10"))
                            RenameField("Tympanogram", "LR10_RES", "leftIpsiReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt10"))
                            RenameField("Tympanogram", "RR10_RES", "rightIpsiReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt10"))
                            RenameField("Tympanogram", "LC10_RES", "leftContraReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt10"))
                            RenameField("Tympanogram", "RC10_RES", "rightContraReflexDetectedAt10", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt20"))
                            RenameField("Tympanogram", "LR20_RES", "leftIpsiReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt20"))
                            RenameField("Tympanogram", "RR20_RES", "rightIpsiReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt20"))
                            RenameField("Tympanogram", "LC20_RES", "leftContraReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt20"))
                            RenameField("Tympanogram", "RC20_RES", "rightContraReflexDetectedAt20", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt30"))
                            RenameField("Tympanogram", "LR30_RES", "leftIpsiReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt30"))
                            RenameField("Tympanogram", "RR30_RES", "rightIpsiReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt30"))
                            RenameField("Tympanogram", "LC30_RES", "leftContraReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt30"))
                            RenameField("Tympanogram", "RC30_RES", "rightContraReflexDetectedAt30", "INT");
                        if (FieldExist("Tympanogram", "leftIpsiReflexDetectedAt40"))
                            RenameField("Tympanogram", "LR40_RES", "leftIpsiReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "rightIpsiReflexDetectedAt40"))
                            RenameField("Tympanogram", "RR40_RES", "rightIpsiReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "leftContraReflexDetectedAt40"))
                            RenameField("Tympanogram", "LC40_RES", "leftContraReflexDetectedAt40", "INT");
                        if (FieldExist("Tympanogram", "rightContraReflexDetectedAt40"))
                            RenameField("Tympanogram", "RC40_RES", "rightContraReflexDetectedAt40", "INT");
                    }

                    // The version is raised even when some helper calls above failed, because
                    // those failures only showed a message and returned false.
                    strComm = "UPDATE VERSION SET VERSION = 311";
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Moves each tympanogram's measurements into the data column and then drops the many
            /// separate columns they came from, recording 312. Each row is read into a
            /// Concepts.Tympanogram by the gateway for the current database type. That object's
            /// Data is written back with hasBLOB = 1.
            /// </summary>
            private void UpdateDatabase311_312()
            {
                // Access rows are read and written through OleDb. SQL Server rows, every column
                // drop and the version write go through ODBC.
                OleDbConnection connAccessOleDb = null;
                OleDbCommand commAccessOleDb = null;
                // Created up front so the version write at the end has a connection on Access too.
                // The SQL Server branch replaces it with a new one built from the same string.
                OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                OdbcCommand comm = null;
                string strComm = "";

                try
                {
                    // Copy BLOB data to "data" field
                    strComm = "SELECT * FROM Tympanogram";
                    // The whole Tympanogram table is loaded into memory once, and rows are then
                    // written back one at a time from this copy.
                    DataTable dataTable = new DataTable();
                    OleDbDataAdapter oleDbAdapter;
                    OdbcDataAdapter odbcAdapter;

                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        // The operator list in SessionManager is refreshed from the Access gateway
                        // before any row is mapped.
                        SessionManager.GetInstance.Operators =
                            Persistence.Gateways.DB.Access.AccessOperatorGateway.GetInstance.GetOperatorsInObjectArray();
                        connAccessOleDb = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
                        commAccessOleDb = new OleDbCommand(strComm, connAccessOleDb);
                        oleDbAdapter = new OleDbDataAdapter(commAccessOleDb);
                        oleDbAdapter.Fill(dataTable);

                        DataRow dataRow;
                        Concepts.Tympanogram tympanogram;
                        foreach (var row in dataTable.Rows)
                        {
                            dataRow = (DataRow) row;
                            // Rows with an empty or blank ID are skipped without error and keep
                            // their hasBLOB value.
                            if (!string.IsNullOrEmpty(dataRow["ID"].ToString().Trim()))
                            {
                                tympanogram =
                                    Persistence.Gateways.DB.Access.AccessTympanogramGateway.GetInstance
                                        .MapDataRowToTympanogramObject(dataRow);

                                // A row that the gateway cannot map returns null and keeps hasBLOB
                                // = 0 and its old data. The step then stops before the drops
                                // below, so its source columns keep their values.
                                if (tympanogram != null)
                                {
                                    // OleDb binds parameters by position, and the @data and @id
                                    // names are not used for matching. The Add calls must follow
                                    // the order in which the markers appear in the SQL.
                                    strComm = "UPDATE Tympanogram SET hasBLOB = 1, data = @data WHERE ID = @id";
                                    commAccessOleDb = new OleDbCommand(strComm, connAccessOleDb);
                                    commAccessOleDb.Parameters.Add(new OleDbParameter("data", tympanogram.Data));
                                    commAccessOleDb.Parameters.Add(new OleDbParameter("id", tympanogram.ID));
                                    // The shared OleDb connection is opened and closed around each
                                    // row, so it is not held open between rows.
                                    connAccessOleDb.Open();
                                    commAccessOleDb.ExecuteNonQuery();
                                    // Close the connection after a message has been sent to the database
                                    connAccessOleDb.Close();
                                }
                                else
                                    throw new Exception("Tympanogram " + dataRow["ID"] + " could not be read; its columns are kept.");
                            }
                        }
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        // Same refresh and read as the Access branch, but through the ODBC
                        // gateways. conn now points at a fresh connection that serves both the row
                        // updates and the version write.
                        SessionManager.GetInstance.Operators =
                            Persistence.Gateways.DB.Odbc.OdbcOperatorGateway.GetInstance.GetOperatorsInObjectArray();
                        conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                        comm = new OdbcCommand(strComm, conn);
                        odbcAdapter = new OdbcDataAdapter(comm);
                        odbcAdapter.Fill(dataTable);

                        DataRow dataRow;
                        Concepts.Tympanogram tympanogram;
                        foreach (var row in dataTable.Rows)
                        {
                            dataRow = (DataRow) row;
                            if (!string.IsNullOrEmpty(dataRow["ID"].ToString().Trim()))
                            {
                                tympanogram =
                                    Persistence.Gateways.DB.Odbc.OdbcTympanogramGateway.GetInstance
                                        .MapDataRowToTympanogramObject(dataRow);

                                if (tympanogram != null)
                                {
                                    // ODBC uses ? markers: data is bound first and the ID second,
                                    // matching the Add order below.
                                    strComm = "UPDATE Tympanogram SET hasBLOB = 1, data = ? WHERE ID = ?";
                                    comm = new OdbcCommand(strComm, conn);
                                    comm.Parameters.Add(new OdbcParameter("data", tympanogram.Data));
                                    comm.Parameters.Add(new OdbcParameter("id", tympanogram.ID));
                                    conn.Open();
                                    comm.ExecuteNonQuery();
                                    conn.Close();
                                }
                                else
                                    throw new Exception("Tympanogram " + dataRow["ID"] + " could not be read; its columns are kept.");
                            }
                        }
                    }

                    // These drops follow both branches. The list covers LT and RT from step
                    // 310_311, the per-side LR, RR, LC, RC, LL and RL columns with their *_R
                    // forms, the scalar columns, and all *_RES columns. After this, those values
                    // exist only inside data.
                    if (FieldExist("Tympanogram", "LT")) DeleteField("Tympanogram", "LT");
                    if (FieldExist("Tympanogram", "RT")) DeleteField("Tympanogram", "RT");
                    if (FieldExist("Tympanogram", "LR05")) DeleteField("Tympanogram", "LR05");
                    if (FieldExist("Tympanogram", "LR10")) DeleteField("Tympanogram", "LR10");
                    if (FieldExist("Tympanogram", "LR20")) DeleteField("Tympanogram", "LR20");
                    if (FieldExist("Tympanogram", "LR30")) DeleteField("Tympanogram", "LR30");
                    if (FieldExist("Tympanogram", "LR40")) DeleteField("Tympanogram", "LR40");
                    if (FieldExist("Tympanogram", "LMEP")) DeleteField("Tympanogram", "LMEP");
                    if (FieldExist("Tympanogram", "LPVO")) DeleteField("Tympanogram", "LPVO");
                    if (FieldExist("Tympanogram", "LTWI")) DeleteField("Tympanogram", "LTWI");
                    if (FieldExist("Tympanogram", "LCOM")) DeleteField("Tympanogram", "LCOM");
                    if (FieldExist("Tympanogram", "RR05")) DeleteField("Tympanogram", "RR05");
                    if (FieldExist("Tympanogram", "RR10")) DeleteField("Tympanogram", "RR10");
                    if (FieldExist("Tympanogram", "RR20")) DeleteField("Tympanogram", "RR20");
                    if (FieldExist("Tympanogram", "RR30")) DeleteField("Tympanogram", "RR30");
                    if (FieldExist("Tympanogram", "RR40")) DeleteField("Tympanogram", "RR40");
                    if (FieldExist("Tympanogram", "RMEP")) DeleteField("Tympanogram", "RMEP");
                    if (FieldExist("Tympanogram", "RPVO")) DeleteField("Tympanogram", "RPVO");
                    if (FieldExist("Tympanogram", "RTWI")) DeleteField("Tympanogram", "RTWI");
                    if (FieldExist("Tympanogram", "RCOM")) DeleteField("Tympanogram", "RCOM");
                    if (FieldExist("Tympanogram", "LC05")) DeleteField("Tympanogram", "LC05");
                    if (FieldExist("Tympanogram", "LC10")) DeleteField("Tympanogram", "LC10");
                    if (FieldExist("Tympanogram", "LC20")) DeleteField("Tympanogram", "LC20");
                    if (FieldExist("Tympanogram", "LC30")) DeleteField("Tympanogram", "LC30");
                    if (FieldExist("Tympanogram", "LC40")) DeleteField("Tympanogram", "LC40");
                    if (FieldExist("Tympanogram", "RC05")) DeleteField("Tympanogram", "RC05");
                    if (FieldExist("Tympanogram", "RC10")) DeleteField("Tympanogram", "RC10");
                    if (FieldExist("Tympanogram", "RC20")) DeleteField("Tympanogram", "RC20");
                    if (FieldExist("Tympanogram", "RC30")) DeleteField("Tympanogram", "RC30");
                    if (FieldExist("Tympanogram", "RC40")) DeleteField("Tympanogram", "RC40");
                    if (FieldExist("Tympanogram", "LL05")) DeleteField("Tympanogram", "LL05");
                    if (FieldExist("Tympanogram", "LL10")) DeleteField("Tympanogram", "LL10");
                    if (FieldExist("Tympanogram", "LL20")) DeleteField("Tympanogram", "LL20");
                    if (FieldExist("Tympanogram", "LL30")) DeleteField("Tympanogram", "LL30");
                    if (FieldExist("Tympanogram", "LL40")) DeleteField("Tympanogram", "LL40");
                    if (FieldExist("Tympanogram", "RL05")) DeleteField("Tympanogram", "RL05");
                    if (FieldExist("Tympanogram", "RL10")) DeleteField("Tympanogram", "RL10");
                    if (FieldExist("Tympanogram", "RL20")) DeleteField("Tympanogram", "RL20");
                    if (FieldExist("Tympanogram", "RL30")) DeleteField("Tympanogram", "RL30");
                    if (FieldExist("Tympanogram", "RL40")) DeleteField("Tympanogram", "RL40");
                    if (FieldExist("Tympanogram", "LL05_R")) DeleteField("Tympanogram", "LL05_R");
                    if (FieldExist("Tympanogram", "LL10_R")) DeleteField("Tympanogram", "LL10_R");
                    if (FieldExist("Tympanogram", "LL20_R")) DeleteField("Tympanogram", "LL20_R");
                    if (FieldExist("Tympanogram", "LL30_R")) DeleteField("Tympanogram", "LL30_R");
                    if (FieldExist("Tympanogram", "LL40_R")) DeleteField("Tympanogram", "LL40_R");
                    if (FieldExist("Tympanogram", "RL05_R")) DeleteField("Tympanogram", "RL05_R");
                    if (FieldExist("Tympanogram", "RL10_R")) DeleteField("Tympanogram", "RL10_R");
                    if (FieldExist("Tympanogram", "RL20_R")) DeleteField("Tympanogram", "RL20_R");
                    if (FieldExist("Tympanogram", "RL30_R")) DeleteField("Tympanogram", "RL30_R");
                    if (FieldExist("Tympanogram", "RL40_R")) DeleteField("Tympanogram", "RL40_R");
                    if (FieldExist("Tympanogram", "LR05_RES")) DeleteField("Tympanogram", "LR05_RES");
                    if (FieldExist("Tympanogram", "LR10_RES")) DeleteField("Tympanogram", "LR10_RES");
                    if (FieldExist("Tympanogram", "LR20_RES")) DeleteField("Tympanogram", "LR20_RES");
                    if (FieldExist("Tympanogram", "LR30_RES")) DeleteField("Tympanogram", "LR30_RES");
                    if (FieldExist("Tympanogram", "LR40_RES")) DeleteField("Tympanogram", "LR40_RES");
                    if (FieldExist("Tympanogram", "RR05_RES")) DeleteField("Tympanogram", "RR05_RES");
                    if (FieldExist("Tympanogram", "RR10_RES")) DeleteField("Tympanogram", "RR10_RES");
                    if (FieldExist("Tympanogram", "RR20_RES")) DeleteField("Tympanogram", "RR20_RES");
                    if (FieldExist("Tympanogram", "RR30_RES")) DeleteField("Tympanogram", "RR30_RES");
                    if (FieldExist("Tympanogram", "RR40_RES")) DeleteField("Tympanogram", "RR40_RES");
                    if (FieldExist("Tympanogram", "LC05_RES")) DeleteField("Tympanogram", "LC05_RES");
                    if (FieldExist("Tympanogram", "LC10_RES")) DeleteField("Tympanogram", "LC10_RES");
                    if (FieldExist("Tympanogram", "LC20_RES")) DeleteField("Tympanogram", "LC20_RES");
                    if (FieldExist("Tympanogram", "LC30_RES")) DeleteField("Tympanogram", "LC30_RES");
                    if (FieldExist("Tympanogram", "LC40_RES")) DeleteField("Tympanogram", "LC40_RES");
                    if (FieldExist("Tympanogram", "RC05_RES")) DeleteField("Tympanogram", "RC05_RES");
                    if (FieldExist("Tympanogram", "RC10_RES")) DeleteField("Tympanogram", "RC10_RES");
                    if (FieldExist("Tympanogram", "RC20_RES")) DeleteField("Tympanogram", "RC20_RES");
                    if (FieldExist("Tympanogram", "RC30_RES")) DeleteField("Tympanogram", "RC30_RES");
                    if (FieldExist("Tympanogram", "RC40_RES")) DeleteField("Tympanogram", "RC40_RES");
                    // PRBFREQ, added and filled only one step earlier, is dropped here as well.
                    if (FieldExist("Tympanogram", "PRBFREQ")) DeleteField("Tympanogram", "PRBFREQ");

                    // Runs on conn: the connection made at the top on Access, or the one the
                    // branch created on SQL Server. A DeleteField that fails shows a message and
                    // returns false, so the version still moves to 312.
                    strComm = "UPDATE VERSION SET VERSION = 312";
                    comm = new OdbcCommand(strComm, conn);
                    conn.Open();
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Lets Patient.ID and the patientID columns of Audiogram, SpeechSession and
            /// Tympanogram hold up to 50 characters, then records 313. This and the later steps are
            /// public, so they can also be called on their own.
            /// </summary>
            public void UpdateDatabase312_313()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    conn.Open();
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        // On Access the column is altered in place. ChangeFieldMaxSize builds
                        // ALTER TABLE Patient ALTER COLUMN ID TEXT(50).
                        ChangeFieldMaxSize("Patient", "ID", "TEXT", 50);
                        ChangeFieldMaxSize("Audiogram", "patientID", "TEXT", 50);
                        ChangeFieldMaxSize("SpeechSession", "patientID", "TEXT", 50);
                        ChangeFieldMaxSize("Tympanogram", "patientID", "TEXT", 50);
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        // On SQL Server the type goes through ChangeFieldDataType's copy into an
                        // ID_tmp column and back, instead of an in-place ALTER.
                        ChangeFieldDataType("Patient", "ID", "VARCHAR(50)");
                        ChangeFieldDataType("Audiogram", "patientID", "VARCHAR(50)");
                        ChangeFieldDataType("SpeechSession", "patientID", "VARCHAR(50)");
                        ChangeFieldDataType("Tympanogram", "patientID", "VARCHAR(50)");
                    }

                    strComm = "UPDATE VERSION SET VERSION = 313";
                    comm = new OdbcCommand(strComm, conn);
                    // Both helpers catch their own errors, so a change that fails shows a message
                    // and the version still becomes 313.
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds Operator.signature as a binary column and Operator.specialization as
            /// 50-character text, in each system's types, then records 314.
            /// </summary>
            public void UpdateDatabase313_314()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    conn.Open();
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Operator", "signature"))
                            CreateField("Operator", "signature LONGBINARY");
                        if (!FieldExist("Operator", "specialization"))
                            CreateField("Operator", "specialization TEXT(50)");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Operator", "signature"))
                            CreateField("Operator", "signature VARBINARY(MAX)");
                        if (!FieldExist("Operator", "specialization"))
                            CreateField("Operator", "specialization NVARCHAR(50)");
                    }

                    strComm = "UPDATE VERSION SET VERSION = 314";
                    comm = new OdbcCommand(strComm, conn);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Adds a 41-character testReliability text column to Audiogram, Tympanogram and
            /// SpeechSession, using TEXT on Access and NVARCHAR on SQL Server, then records 315.
            /// </summary>
            public void UpdateDatabase314_315()
            {
                OdbcConnection conn = new OdbcConnection();
                OdbcCommand comm = null;
                string strComm = "";

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                try
                {
                    conn.Open();
                    if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                    {
                        if (!FieldExist("Audiogram", "testReliability"))
                            CreateField("Audiogram", "testReliability TEXT(41)");
                        if (!FieldExist("Tympanogram", "testReliability"))
                            CreateField("Tympanogram", "testReliability TEXT(41)");
                        if (!FieldExist("SpeechSession", "testReliability"))
                            CreateField("SpeechSession", "testReliability TEXT(41)");
                    }
                    else if (DBManager.GetInstance.Type == RDBMS.MSSQL)
                    {
                        if (!FieldExist("Audiogram", "testReliability"))
                            CreateField("Audiogram", "testReliability NVARCHAR(41)");
                        if (!FieldExist("Tympanogram", "testReliability"))
                            CreateField("Tympanogram", "testReliability NVARCHAR(41)");
                        if (!FieldExist("SpeechSession", "testReliability"))
                            CreateField("SpeechSession", "testReliability NVARCHAR(41)");
                    }

                    strComm = "UPDATE VERSION SET VERSION = 315";
                    comm = new OdbcCommand(strComm, conn);
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            /// <summary>
            /// Gets the column list by fetching at most one row. Fill builds the DataTable's
            /// columns from the result even when there are no rows, so an empty table still gives
            /// the right answer. Any failure, such as a missing table, shows a message box and
            /// returns false, so a missing column and a failed query look the same to callers.
            /// </summary>
            public bool FieldExist(string tableName, string fieldName)
            {
                try
                {
                    bool result = true;
                    DataTable dbTable = new DataTable();
                    OdbcConnection dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    // The table name is joined into the SQL as text, and every caller here passes
                    // a fixed name. TOP 1 limits the read to a single row.
                    string strComm = "SELECT TOP 1 * FROM " + tableName;
                    OdbcDataAdapter dbAdapter = new OdbcDataAdapter(strComm, dbConn);
                    dbAdapter.Fill(dbTable);
                    // IndexOf returns -1 when the result has no column of that name.
                    if (dbTable.Columns.IndexOf(fieldName) == -1)
                    {
                        result = false;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// The fieldName argument takes the whole column definition, name and type. For
            /// example, ('Audiogram', 'hasBLOB int') gives ALTER TABLE Audiogram ADD hasBLOB int.
            /// Errors are caught and shown, and the method returns false; every caller in
            /// DatabaseUpdate ignores that result.
            /// </summary>
            public bool CreateField(string tableName, string fieldName)
            {
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " ADD " + fieldName;
                    OdbcConnection dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    // Each call opens a new connection of its own, separate from any connection
                    // the calling step holds.
                    dbConn.Open();
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Adds a column and writes one integer into every existing row. The column name for
            /// the UPDATE is the text before the first space. For example, 'PRBFREQ INT' with 226
            /// gives ALTER TABLE Tympanogram ADD PRBFREQ INT, then UPDATE Tympanogram SET
            /// PRBFREQ=226.
            /// </summary>
            public bool CreateFieldWithNumericValue(string tableName, string fieldName, int value)
            {
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " ADD " + fieldName;
                    string strComm2 = "UPDATE " + tableName + " SET " + fieldName.Split(' ')[0] + "=" + value;
                    OdbcConnection dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    dbConn.Open();
                    dbComm.ExecuteNonQuery();
                    // Both statements share the one open connection. If the ADD throws, the UPDATE
                    // is never sent and the method returns false.
                    dbComm = new OdbcCommand(strComm2, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Moves a column to a new name by adding it, copying all values and dropping the old
            /// one. The arguments are the table, the new name, the old name, then the new column's
            /// type. For example, ('Tympanogram', 'LT', 'LT02', 'MEMO') adds LT MEMO, runs UPDATE
            /// Tympanogram SET LT = LT02, and drops LT02. A type that differs from the old one
            /// makes the database convert values during the copy.
            /// </summary>
            public bool RenameField(string tableName, string newFieldName, string oldFieldName, string type)
            {
                OdbcConnection dbConn = null;
                try
                {
                    // CreateField swallows its own error. If the new column cannot be added, the
                    // UPDATE below throws instead, and the old column is left in place.
                    CreateField(tableName, newFieldName + " " + type);
                    string strComm = "UPDATE " + tableName + " SET " + newFieldName + " = " + oldFieldName;
                    dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    dbConn.Open();
                    dbComm.ExecuteNonQuery();
                    dbConn.Close();
                    if (FieldExist("Tympanogram", oldFieldName)) DeleteField(tableName, oldFieldName);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                finally
                {
                    // Runs after the explicit close above as well. Closing twice is harmless, and
                    // this line also covers the path where the UPDATE threw.
                    if (dbConn != null) dbConn.Close();
                }
            }

            /// <summary>
            /// Changes a column's type but keeps its name by going through a temporary column. For
            /// LMEP and INT it adds LMEP_tmp INT, copies LMEP into it and drops LMEP; RenameField
            /// then adds LMEP INT, copies LMEP_tmp back and drops LMEP_tmp. Values are converted by
            /// the database during the copies, and the column is re-added rather than altered in
            /// place.
            /// </summary>
            public bool ChangeFieldDataType(string tableName, string fieldName, string newType)
            {
                OdbcConnection dbConn = null;
                try
                {
                    string tempFieldName = fieldName + "_tmp";
                    CreateField(tableName, tempFieldName + " " + newType);
                    string strComm = "UPDATE " + tableName + " SET " + tempFieldName + " = " + fieldName;
                    dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    dbConn.Open();
                    // If this copy throws, the method stops before DeleteField, so the original
                    // column and its data survive. The _tmp column added just above stays behind.
                    dbComm.ExecuteNonQuery();
                    dbConn.Close();
                    // From this point the original column is gone. If RenameField then fails, the
                    // values exist only in the _tmp column.
                    DeleteField(tableName, fieldName);
                    RenameField(tableName, fieldName, tempFieldName, newType);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                finally
                {
                    if (dbConn != null) dbConn.Close();
                }
            }

            /// <summary>
            /// Alters a column in place to a sized type. For example, ('Patient', 'ID', 'TEXT', 50)
            /// gives ALTER TABLE Patient ALTER COLUMN ID TEXT(50). Unlike ChangeFieldDataType, no
            /// copy is made, so the column keeps its place in the table.
            /// </summary>
            public bool ChangeFieldMaxSize(string tableName, string fieldName, string dataType, int newMaxSize)
            {
                OdbcConnection dbConn = null;
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " ALTER COLUMN " + fieldName + " " +
                                     dataType + "(" + newMaxSize + ")";
                    dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    dbConn.Open();
                    dbComm.ExecuteNonQuery();
                    dbConn.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                finally
                {
                    if (dbConn != null) dbConn.Close();
                }
            }

            /// <summary>
            /// Drops one column with ALTER TABLE ... DROP COLUMN, and its data are gone once this
            /// succeeds. A failure, including a column that does not exist, shows a message and
            /// returns false. Callers here test FieldExist first, which avoids that message for
            /// columns already gone.
            /// </summary>
            public bool DeleteField(string tableName, string fieldName)
            {
                OdbcConnection dbConn = null;
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " DROP COLUMN " + fieldName;
                    dbConn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                    OdbcCommand dbComm = new OdbcCommand(strComm, dbConn);
                    dbConn.Open();
                    dbComm.ExecuteNonQuery();
                    dbConn.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                finally
                {
                    if (dbConn != null) dbConn.Close();
                }
            }

            /// <summary>
            /// Asks the OleDb schema for the table rather than querying the table itself. The
            /// Tables collection takes restrictions for catalog, schema, name and type; only the
            /// third is filled, so any catalog and schema match. No matching row means the table is
            /// missing, and an error also returns false after a message.
            /// </summary>
            public bool TableExist(string tableName)
            {
                DataTable dbTable = null;
                // Uses DBManager's OleDb connection string, not the ODBC string that the other
                // helpers use.
                OleDbConnection dbConn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
                try
                {
                    dbConn.Open();

                    bool result = true;
                    string[] restrictionValues = new string[3];
                    restrictionValues[2] = tableName;
                    dbTable = dbConn.GetSchema("Tables", restrictionValues);
                    if (dbTable.Rows.Count == 0)
                    {
                        result = false;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Patches an older database layout with tables named patienter, data, TympData and
        /// version. All its SQL goes through one OleDb connection kept in a field, so its helpers
        /// assume ConnectionString has been set and the connection opened; UpdateOldDatabase does
        /// the opening first and the closing last.
        /// </summary>
        public class OldDatabaseUpdate
        {
            #region Fields

            /// <summary>
            /// The command, adapter and table are rebuilt by each helper call, and no later call
            /// reads them; only dbConn carries state from one call to the next.
            /// </summary>
            private OleDbCommand dbComm = null;
            /// <summary>
            /// Created when ConnectionString is set and replaced by OpenConnection. Every helper
            /// runs its SQL on whichever connection this holds at that moment.
            /// </summary>
            private OleDbConnection dbConn = null;
            private OleDbDataAdapter dbAdapter = null;
            private DataTable dbTable = null;
            /// <summary>
            /// Starts empty. It must be set through ConnectionString before OpenConnection, which
            /// builds the connection from this value.
            /// </summary>
            private string connectionString = "";

            #endregion

            #region Methods

            /// <summary>
            /// Same schema lookup as DatabaseUpdate.TableExist, but on the shared connection.
            /// GetSchema needs that connection open; on a closed one it fails, shows a message and
            /// returns false.
            /// </summary>
            public bool TableExist(string tableName)
            {
                try
                {
                    bool result = true;
                    string[] restrictionValues = new string[3];
                    restrictionValues[2] = tableName;
                    dbTable = dbConn.GetSchema("Tables", restrictionValues);
                    if (dbTable.Rows.Count == 0)
                    {
                        result = false;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// The adapter uses the shared connection. When that connection is already open, Fill
            /// leaves it open, so checks made inside UpdateOldDatabase need no reopening.
            /// </summary>
            public bool FieldExist(string tableName, string fieldName)
            {
                try
                {
                    bool result = true;
                    dbTable = new DataTable();
                    string strComm = "SELECT TOP 1 * FROM " + tableName;
                    dbAdapter = new OleDbDataAdapter(strComm, dbConn);
                    dbAdapter.Fill(dbTable);
                    if (dbTable.Columns.IndexOf(fieldName) == -1)
                    {
                        result = false;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Takes the whole column definition, like the ODBC version, but runs it on the shared
            /// connection, which must already be open. Its true or false result feeds the message
            /// built by HandleFieldExist.
            /// </summary>
            public bool CreateField(string tableName, string fieldName)
            {
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " ADD " + fieldName;
                    dbComm = new OleDbCommand(strComm, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Sends ALTER TABLE table ALTER field type on the shared connection as one statement.
            /// The column is changed in place, without a copy.
            /// </summary>
            public bool ChangeFieldType(string tableName, string fieldName, string type)
            {
                try
                {
                    string strComm = "ALTER TABLE " + tableName + " ALTER " + fieldName + " " + type;
                    dbComm = new OleDbCommand(strComm, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// For four columns whose names contain Å, Æ or Ø, adds a twin spelled with aa, ae or
            /// oe and copies the values across: Måned to Maaned, Årgang to aargang, Operatør to
            /// Operatoer, and Bemærkning to Bemaerkning. The original columns are kept. A twin that
            /// already exists is taken as done, so its contents are never overwritten.
            /// </summary>
            public bool HandleSpecialErrors()
            {
                try
                {
                    string strComm;
                    // FieldExist on a missing table also returns false after showing an error, so
                    // in that case the copy is simply skipped.
                    if (FieldExist("patienter", "Måned") && !FieldExist("patienter", "Maaned"))
                    {
                        CreateField("patienter", "Maaned VARCHAR(10)");
                        // Runs on the shared connection right after CreateField. If the add
                        // failed, this UPDATE throws, the catch returns false, and the remaining
                        // pairs are skipped.
                        strComm = "UPDATE PATIENTER SET MAANED = MÅNED";
                        dbComm = new OleDbCommand(strComm, dbConn);
                        dbComm.ExecuteNonQuery();
                    }

                    if (FieldExist("patienter", "Årgang") && !FieldExist("patienter", "aargang"))
                    {
                        CreateField("patienter", "aargang VARCHAR(50)");
                        strComm = "UPDATE PATIENTER SET AARGANG = ÅRGANG";
                        dbComm = new OleDbCommand(strComm, dbConn);
                        dbComm.ExecuteNonQuery();
                    }

                    if (FieldExist("data", "Operatør") && !FieldExist("data", "Operatoer"))
                    {
                        CreateField("data", "Operatoer VARCHAR(50)");
                        strComm = "UPDATE DATA SET OPERATOER = OPERATØR";
                        dbComm = new OleDbCommand(strComm, dbConn);
                        dbComm.ExecuteNonQuery();
                    }

                    if (FieldExist("data", "Bemærkning") && !FieldExist("data", "Bemaerkning"))
                    {
                        CreateField("data", "Bemaerkning VARCHAR(50)");
                        strComm = "UPDATE DATA SET BEMAERKNING = BEMÆRKNING";
                        dbComm = new OleDbCommand(strComm, dbConn);
                        dbComm.ExecuteNonQuery();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Inserts a new row holding 203 into VERSION rather than updating an existing one, so
            /// each run of UpdateOldDatabase adds one more row.
            /// </summary>
            public bool WriteUpdatedVersion()
            {
                try
                {
                    string strComm = "INSERT INTO VERSION (VERSIONSNUMMER) VALUES (203)";
                    dbComm = new OleDbCommand(strComm, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Runs whatever definition text it is given on the shared connection.
            /// PerformTableExist passes one of the two definitions held in the properties below.
            /// </summary>
            public bool CreateTable(string createTableDefinition)
            {
                try
                {
                    dbComm = new OleDbCommand(createTableDefinition, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Copies id into cpr for every patient row where cpr is NULL or only spaces. Rows that
            /// already have a cpr value are left alone, so a second run finds nothing new to
            /// change.
            /// </summary>
            public bool CheckForEmptyCPR()
            {
                try
                {
                    string strComm = "UPDATE Patienter SET cpr = id WHERE TRIM(cpr) = '' OR cpr IS NULL";
                    dbComm = new OleDbCommand(strComm, dbConn);
                    dbComm.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Setting the string also builds a new, unopened connection from it; reading returns
            /// the stored text.
            /// </summary>
            public string ConnectionString
            {
                set
                {
                    connectionString = value;
                    dbConn = new OleDbConnection(connectionString);
                }
                get { return connectionString; }
            }

            /// <summary>
            /// The definition used when TympData is missing: an identity ID as primary key, memo
            /// columns for long values, and fixed-width varchar columns for the rest. The \r\n
            /// breaks only lay out the text.
            /// </summary>
            public string GetCreateTableDefTympData
            {
                get
                {
                    return
                        "CREATE TABLE TympData   \r\n" +
                        "                            (ID int identity, Description varchar(40),  \r\n" +
                        "                            LT02 memo,RT02 memo,LT10 memo,  \r\n" +
                        "                            RT10 memo,LT30 memo,RT30 memo,  \r\n" +
                        "                            LR05 varchar(250),LR10 varchar(250),LR20 varchar(250),LR30 varchar(250),LR40 varchar(250),  \r\n" +
                        "                            LMEP varchar(20),LPVO varchar(20),LTWI varchar(20),LCOM varchar(20),  \r\n" +
                        "                            RR05 varchar(250),RR10 varchar(250),RR20 varchar(250),RR30 varchar(250),RR40 varchar(250),  \r\n" +
                        "                            RMEP varchar(20),RPVO varchar(20),RTWI varchar(20),RCOM varchar(20),  \r\n" +
                        "                            measurement_ID varchar(40), measurement_date varchar(40), measurement_time varchar(40),calib_cavity_date varchar(40), calib_date varchar(40),\r\n" +
                        "                            measurement_note memo,disp1 memo,disp2 memo,disp3 memo,disp4 memo,disp5 memo, \r\n" +
                        "                            operatoer varchar(60), Opr_telefon varchar(40), Opr_Adr_L1 varchar(80), Opr_Adr_L2 varchar(80), Opr_Adr_L3 varchar(80), patient_age varchar(20), \r\n" +
                        "                            Id_henvisning integer, CONSTRAINT AutoIncrementTest_PrimaryKey PRIMARY KEY (ID))";
                }
            }

            /// <summary>
            /// The definition used when the version table is missing: an identity ID and one
            /// numeric versionsnummer column, the column WriteUpdatedVersion fills.
            /// </summary>
            public string GetCreateTableDefVersion
            {
                get { return "CREATE TABLE version (ID int identity, versionsnummer number)"; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// The null check covers a call made before any connection existed. Closing an already
            /// closed connection does nothing.
            /// </summary>
            public void CloseConnection()
            {
                if (dbConn != null)
                    dbConn.Close();
            }

            /// <summary>
            /// Always builds a fresh connection from the stored string before opening it, replacing
            /// whatever dbConn held. An invalid string or unreachable file throws to the caller,
            /// because this method catches nothing.
            /// </summary>
            public void OpenConnection()
            {
                dbConn = new OleDbConnection(connectionString);
                dbConn.Open();
            }

            /// <summary>
            /// Creates a missing table only when a definition exists for it, that is for TYMPDATA
            /// and VERSION, compared after upper-casing. The returned text describes what happened,
            /// but UpdateOldDatabase discards it.
            /// </summary>
            private string PerformTableExist(string table)
            {
                string strComm = "";
                if(!TableExist(table))
                {
                    if (table.ToUpperInvariant() == "TYMPDATA")
                        strComm = GetCreateTableDefTympData;
                    else if (table.ToUpperInvariant() == "VERSION")
                        strComm = GetCreateTableDefVersion;

                    string createSuccess = CreateTable(strComm)
                        ? "Created table " + table + " successfully"
                        : "Failed to create table " + table + ".";
                    return "Table " + table + " does not exist." + createSuccess;
                }
                else
                    return "Table " + table + " exist.";
            }

            /// <summary>
            /// Adds fieldName with the given type when FieldExist reports it missing. For example,
            /// ('data', 'Sisi', 'VarChar(255)') runs ALTER TABLE data ADD Sisi VarChar(255). A
            /// column that already exists is left as it is, whatever its type. The returned
            /// description is ignored by UpdateOldDatabase.
            /// </summary>
            private string HandleFieldExist(string table, string fieldName, string type)
            {
                if(!FieldExist(table, fieldName))
                {
                    string createSuccess = CreateField(table, fieldName + " " + type)
                        ? "Created field <" + fieldName + "> on table <" + table + "> successfully"
                        : "Failed to create field <" + fieldName + "> on table <" + table + ">.";

                    return "Field <" + fieldName + "> on table <" + table + "> does not exist. " + createSuccess;
                }
                else
                    return "Field <" + fieldName + "> exist.";
            }

            /// <summary>
            /// Runs the whole old-layout patch on one connection in a fixed order: open, check
            /// tables, copy the special-letter columns, fill cpr, add missing columns, set the Dag
            /// and Maaned types, write version 203, close. Each helper catches and shows its own
            /// errors, so one failure does not stop the rest. Only the opening of the connection
            /// can throw out of here.
            /// </summary>
            public void UpdateOldDatabase()
            {
                OpenConnection();
                // Make sure that database and all tables exist
                PerformTableExist("Patienter".ToUpperInvariant());
                // Names are upper-cased before the call, and PerformTableExist compares them in
                // upper case, so VERSION and TYMPDATA can be created here.
                PerformTableExist("Version".ToUpperInvariant());
                PerformTableExist("TympData".ToUpperInvariant());
                // PATIENTER and DATA have no definition in PerformTableExist. A missing one is
                // only reported, and the field checks on it below then fail with messages.
                PerformTableExist("Data".ToUpperInvariant());
                // Must run before the HandleFieldExist calls below. Those calls would create empty
                // Maaned, Operatoer and Bemaerkning columns, and HandleSpecialErrors skips any
                // pair whose twin already exists, so the old values would never be copied.
                HandleSpecialErrors();
                // Runs before the column additions and touches only the cpr and id columns of
                // patienter.
                CheckForEmptyCPR();

                // Each column below is added to data or patienter when missing. A column that
                // exists keeps its current type, even if that differs from the type named here.
                HandleFieldExist("data", "mask_tlf_left", "VarChar(255)");
                HandleFieldExist("data", "mask_tlf_right", "VarChar(255)");
                HandleFieldExist("data", "mask_bone_left", "VarChar(255)");
                HandleFieldExist("data", "mask_bone_right", "VarChar(255)");
                HandleFieldExist("data", "left_tone_bone", "VarChar(255)");
                HandleFieldExist("data", "right_tone_bone", "VarChar(255)");
                HandleFieldExist("data", "messurenote", "VarChar(50)");
                HandleFieldExist("data", "longnote", "Memo");
                HandleFieldExist("data", "Sisi", "VarChar(255)");
                HandleFieldExist("data", "alder", "VarChar(50)");
                HandleFieldExist("data", "Bemaerkning", "VarChar(50)");
                HandleFieldExist("data", "Operatoer", "VarChar(50)");
                HandleFieldExist("data", "Opr_telefon", "VarChar(50)");
                HandleFieldExist("data", "Opr_Adr_L1", "VarChar(50)");
                HandleFieldExist("data", "Opr_Adr_L2", "VarChar(50)");
                HandleFieldExist("data", "Opr_Adr_L3", "VarChar(50)");
                HandleFieldExist("patienter", "Titel", "VarChar(50)");
                HandleFieldExist("patienter", "Job", "VarChar(50)");
                HandleFieldExist("patienter", "note100", "VarChar(50)");

                // Twenty-two columns of type byte that allow NULL: L or R followed by one of
                // eleven numeric suffixes from 125 to 8000. The same L/R and eleven-suffix pattern
                // repeats in the MASK, Bone, Bone_MASK, *_BONE and SISI groups below.
                HandleFieldExist("data", "NH_L125", "byte NUll");
                HandleFieldExist("data", "NH_L250", "byte NUll");
                HandleFieldExist("data", "NH_L500", "byte NUll");
                HandleFieldExist("data", "NH_L750", "byte NUll");
                HandleFieldExist("data", "NH_L1000", "byte NUll");
                HandleFieldExist("data", "NH_L1500", "byte NUll");
                HandleFieldExist("data", "NH_L2000", "byte NUll");
                HandleFieldExist("data", "NH_L3000", "byte NUll");
                HandleFieldExist("data", "NH_L4000", "byte NUll");
                HandleFieldExist("data", "NH_L6000", "byte NUll");
                HandleFieldExist("data", "NH_L8000", "byte NUll");
                HandleFieldExist("data", "NH_R125", "byte NUll");
                HandleFieldExist("data", "NH_R250", "byte NUll");
                HandleFieldExist("data", "NH_R500", "byte NUll");
                HandleFieldExist("data", "NH_R750", "byte NUll");
                HandleFieldExist("data", "NH_R1000", "byte NUll");
                HandleFieldExist("data", "NH_R1500", "byte NUll");
                HandleFieldExist("data", "NH_R2000", "byte NUll");
                HandleFieldExist("data", "NH_R3000", "byte NUll");
                HandleFieldExist("data", "NH_R4000", "byte NUll");
                HandleFieldExist("data", "NH_R6000", "byte NUll");
                HandleFieldExist("data", "NH_R8000", "byte NUll");
                // The MASK, Bone and Bone_MASK groups all use five-character text in the same
                // 22-name pattern.
                HandleFieldExist("data", "MASK_L125", "VarChar(5)");
                HandleFieldExist("data", "MASK_L250", "VarChar(5)");
                HandleFieldExist("data", "MASK_L500", "VarChar(5)");
                HandleFieldExist("data", "MASK_L750", "VarChar(5)");
                HandleFieldExist("data", "MASK_L1000", "VarChar(5)");
                HandleFieldExist("data", "MASK_L1500", "VarChar(5)");
                HandleFieldExist("data", "MASK_L2000", "VarChar(5)");
                HandleFieldExist("data", "MASK_L3000", "VarChar(5)");
                HandleFieldExist("data", "MASK_L4000", "VarChar(5)");
                HandleFieldExist("data", "MASK_L6000", "VarChar(5)");
                HandleFieldExist("data", "MASK_L8000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R125", "VarChar(5)");
                HandleFieldExist("data", "MASK_R250", "VarChar(5)");
                HandleFieldExist("data", "MASK_R500", "VarChar(5)");
                HandleFieldExist("data", "MASK_R750", "VarChar(5)");
                HandleFieldExist("data", "MASK_R1000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R1500", "VarChar(5)");
                HandleFieldExist("data", "MASK_R2000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R3000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R4000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R6000", "VarChar(5)");
                HandleFieldExist("data", "MASK_R8000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L125", "VarChar(5)");
                HandleFieldExist("data", "Bone_L250", "VarChar(5)");
                HandleFieldExist("data", "Bone_L500", "VarChar(5)");
                HandleFieldExist("data", "Bone_L750", "VarChar(5)");
                HandleFieldExist("data", "Bone_L1000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L1500", "VarChar(5)");
                HandleFieldExist("data", "Bone_L2000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L3000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L4000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L6000", "VarChar(5)");
                HandleFieldExist("data", "Bone_L8000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R125", "VarChar(5)");
                HandleFieldExist("data", "Bone_R250", "VarChar(5)");
                HandleFieldExist("data", "Bone_R500", "VarChar(5)");
                HandleFieldExist("data", "Bone_R750", "VarChar(5)");
                HandleFieldExist("data", "Bone_R1000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R1500", "VarChar(5)");
                HandleFieldExist("data", "Bone_R2000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R3000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R4000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R6000", "VarChar(5)");
                HandleFieldExist("data", "Bone_R8000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L125", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L250", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L500", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L750", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L1000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L1500", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L2000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L3000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L4000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L6000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_L8000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R125", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R250", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R500", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R750", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R1000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R1500", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R2000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R3000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R4000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R6000", "VarChar(5)");
                HandleFieldExist("data", "Bone_MASK_R8000", "VarChar(5)");
                // The *_BONE group repeats the byte NULL type of the first NH group with a suffix
                // after the number.
                HandleFieldExist("data", "NH_L125_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L250_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L500_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L750_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L1000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L1500_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L2000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L3000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L4000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L6000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_L8000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R125_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R250_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R500_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R750_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R1000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R1500_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R2000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R3000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R4000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R6000_BONE", "byte NUll");
                HandleFieldExist("data", "NH_R8000_BONE", "byte NUll");
                // The SISI group uses 70 characters for each of its 22 columns.
                HandleFieldExist("data", "SISI_L125", "VarChar(70)");
                HandleFieldExist("data", "SISI_L250", "VarChar(70)");
                HandleFieldExist("data", "SISI_L500", "VarChar(70)");
                HandleFieldExist("data", "SISI_L750", "VarChar(70)");
                HandleFieldExist("data", "SISI_L1000", "VarChar(70)");
                HandleFieldExist("data", "SISI_L1500", "VarChar(70)");
                HandleFieldExist("data", "SISI_L2000", "VarChar(70)");
                HandleFieldExist("data", "SISI_L3000", "VarChar(70)");
                HandleFieldExist("data", "SISI_L4000", "VarChar(70)");
                HandleFieldExist("data", "SISI_L6000", "VarChar(70)");
                HandleFieldExist("data", "SISI_L8000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R125", "VarChar(70)");
                HandleFieldExist("data", "SISI_R250", "VarChar(70)");
                HandleFieldExist("data", "SISI_R500", "VarChar(70)");
                HandleFieldExist("data", "SISI_R750", "VarChar(70)");
                HandleFieldExist("data", "SISI_R1000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R1500", "VarChar(70)");
                HandleFieldExist("data", "SISI_R2000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R3000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R4000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R6000", "VarChar(70)");
                HandleFieldExist("data", "SISI_R8000", "VarChar(70)");
                HandleFieldExist("data", "Test_method", "VarChar(70)");
                HandleFieldExist("data", "Firm_school", "VarChar(70)");

                HandleFieldExist("data", "Department", "VarChar(70)");
                HandleFieldExist("data", "Cpr_Id", "VarChar(70)");
                // Dag and Maaned are added as VarChar(10) when missing. Maaned may already exist
                // from HandleSpecialErrors, which also created it as VarChar(10).
                HandleFieldExist("patienter", "Dag", "VarChar(10)");
                HandleFieldExist("patienter", "Maaned", "VarChar(10)");
                HandleFieldExist("patienter", "Department", "VarChar(70)");
                HandleFieldExist("patienter", "Email", "VarChar(70)");
                HandleFieldExist("patienter", "firm_school", "VarChar(70)");

                // Forces Dag and Maaned to VarChar(10) even when they already existed with another
                // type. The boolean results are turned into strings and then discarded.
                ChangeFieldType("patienter", "Dag", "VarChar(10)").ToString();
                ChangeFieldType("patienter", "Maaned", "VarChar(10)").ToString();

                // The version row is written even when earlier steps failed, because their errors
                // were only shown.
                WriteUpdatedVersion().ToString();

                // Closes the connection opened at the start. A later helper call needs
                // OpenConnection again, directly or through this method.
                CloseConnection();
            }

            #endregion
        }
    }
}
