/*
 * Reads, writes and deletes audiogram sessions in a SQLite database through System.Data.SQLite,
 * turning Audiogram rows into AudioSession objects and back. Readers put the shared column list
 * SQLSelectAllValues into their SELECT, fill a DataTable, rewrite dateAndTime from the six stored
 * date and time parts, and pass single rows to MapDataRowToAudioSessionObject. That method either
 * parses the data blob or rebuilds four pure-tone curves from per-frequency columns, and in the
 * second case may pull SISI results from SISITEST. Writers encode the session blob first, store it
 * with the metadata, and finish by stamping the patient's latest-test date. Most methods build
 * their own connection from DBManager's connection string, and on failure most show the exception
 * in a message box and return null or -1 where they return a value.
 */
namespace AudioConsole.Persistence.Gateways.DB.SQLite
{
    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Interfaces;
    using AudioConsole.Properties;
    using Quadetor.Common;

    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SQLite;

    /// <summary>
    /// One gateway covers the Audiogram, SpeechSession, SISITEST and Patient tables as this class
    /// uses them, behind IAudioSessionDBGateway. CreateAudioSession, UpdateAudioSession and
    /// GetAllAudioSessions are virtual, so a derived gateway can replace them while keeping the
    /// mapping helpers.
    /// </summary>
    public class SQLiteAudioSessionGateway : IAudioSessionDBGateway
    {
        private DBManager dm = AudioConsole.BusinessLogic.DBManager.GetInstance;

        /// <summary>
        /// Every Audiogram reader in this class except
        /// GetEffectiveAllAudioSessionsForManageAudiograms appends this list after SELECT. data and
        /// privateData are cast to BLOB so the rows hold byte arrays that the mapper can cast with
        /// (byte[]). dateAndTime is cast to VARCHAR so it is read as text and can take the
        /// formatted string the date loops write into it. Every name the mappers read must stay in
        /// this list, such as hasBLOB, sisiTestRecID, CALIBRATION_DATE and each frequency column
        /// with its _STATUS partner, or the DataRow indexer throws ArgumentException.
        /// </summary>
        public string SQLSelectAllValues = "anamneseData, ATYPE, BONE_L1000, BONE_L1000_STATUS, BONE_L125, BONE_L125_STATUS, BONE_L1500, BONE_L1500_STATUS, BONE_L2000, BONE_L2000_STATUS, BONE_L250, BONE_L250_STATUS, BONE_L3000, BONE_L3000_STATUS, BONE_L4000, BONE_L4000_STATUS, BONE_L500, BONE_L500_STATUS, BONE_L6000, BONE_L6000_STATUS, BONE_L750, BONE_L750_STATUS, BONE_L8000, BONE_L8000_STATUS, BONE_MASK_L1000, BONE_MASK_L1000_STATUS, BONE_MASK_L125, BONE_MASK_L125_STATUS, BONE_MASK_L1500, BONE_MASK_L1500_STATUS, BONE_MASK_L2000, BONE_MASK_L2000_STATUS, BONE_MASK_L250, BONE_MASK_L250_STATUS, BONE_MASK_L3000, BONE_MASK_L3000_STATUS, BONE_MASK_L4000, BONE_MASK_L4000_STATUS, BONE_MASK_L500, BONE_MASK_L500_STATUS, BONE_MASK_L6000, BONE_MASK_L6000_STATUS, BONE_MASK_L750, BONE_MASK_L750_STATUS, BONE_MASK_L8000, BONE_MASK_L8000_STATUS, BONE_MASK_R1000, BONE_MASK_R1000_STATUS, BONE_MASK_R125, BONE_MASK_R125_STATUS, BONE_MASK_R1500, BONE_MASK_R1500_STATUS, BONE_MASK_R2000, BONE_MASK_R2000_STATUS, BONE_MASK_R250, BONE_MASK_R250_STATUS, BONE_MASK_R3000, BONE_MASK_R3000_STATUS, BONE_MASK_R4000, BONE_MASK_R4000_STATUS, BONE_MASK_R500, BONE_MASK_R500_STATUS, BONE_MASK_R6000, BONE_MASK_R6000_STATUS, BONE_MASK_R750, BONE_MASK_R750_STATUS, BONE_MASK_R8000, BONE_MASK_R8000_STATUS, BONE_R1000, BONE_R1000_STATUS, BONE_R125, BONE_R125_STATUS, BONE_R1500, BONE_R1500_STATUS, BONE_R2000, BONE_R2000_STATUS, BONE_R250, BONE_R250_STATUS, BONE_R3000, BONE_R3000_STATUS, BONE_R4000, BONE_R4000_STATUS, BONE_R500, BONE_R500_STATUS, BONE_R6000, BONE_R6000_STATUS, BONE_R750, BONE_R750_STATUS, BONE_R8000, BONE_R8000_STATUS, CALIBRATION_DATE, customFieldData, customFieldValue1, customFieldValue2, CAST (data AS BLOB) AS data, CAST(dateAndTime AS VARCHAR) AS dateAndTime, CAST(dateDay AS VARCHAR) AS dateDay, CAST(dateMonth AS VARCHAR) AS dateMonth, CAST(dateYear AS VARCHAR) AS dateYear, department, firmSchool, hasBLOB, ID, L1000, L1000_STATUS, L125, L125_STATUS, L1500, L1500_STATUS, L2000, L2000_STATUS, L250, L250_STATUS, L3000, L3000_STATUS, L4000, L4000_STATUS, L500, L500_STATUS, L6000, L6000_STATUS, L750, L750_STATUS, L8000, L8000_STATUS, MASK_L1000, MASK_L1000_STATUS, MASK_L125, MASK_L125_STATUS, MASK_L1500, MASK_L1500_STATUS, MASK_L2000, MASK_L2000_STATUS, MASK_L250, MASK_L250_STATUS, MASK_L3000, MASK_L3000_STATUS, MASK_L4000, MASK_L4000_STATUS, MASK_L500, MASK_L500_STATUS, MASK_L6000, MASK_L6000_STATUS, MASK_L750, MASK_L750_STATUS, MASK_L8000, MASK_L8000_STATUS, MASK_R1000, MASK_R1000_STATUS, MASK_R125, MASK_R125_STATUS, MASK_R1500, MASK_R1500_STATUS, MASK_R2000, MASK_R2000_STATUS, MASK_R250, MASK_R250_STATUS, MASK_R3000, MASK_R3000_STATUS, MASK_R4000, MASK_R4000_STATUS, MASK_R500, MASK_R500_STATUS, MASK_R6000, MASK_R6000_STATUS, MASK_R750, MASK_R750_STATUS, MASK_R8000, MASK_R8000_STATUS, measureType, notes, operatorCity, operatorClinic, operatorCountry, operatorID, operatorName, operatorPhone, operatorPostalCode, operatorStreet, patientAge, patientID, patientRecID, CAST (privateData AS BLOB) AS privateData, R1000, R1000_STATUS, R125, R125_STATUS, R1500, R1500_STATUS, R2000, R2000_STATUS, R250, R250_STATUS, R3000, R3000_STATUS, R4000, R4000_STATUS, R500, R500_STATUS, R6000, R6000_STATUS, R750, R750_STATUS, R8000, R8000_STATUS, SERIAL_NUMBER, sisiTestRecID, testMethod, testReliability, timeHour, timeMinute, timeSecond";
        /// <summary>
        /// Column list for the SpeechSession table, used by GetOldSpeechSessions. It has no
        /// per-frequency, hasBLOB, sisiTestRecID or privateData columns, so its rows suit
        /// MapDataRowToOldSpeechSessionObject and not MapDataRowToAudioSessionObject, which reads
        /// those names. toneAudiogramID appears only in this list.
        /// </summary>
        public string SQLSelectAllValuesSpeechSession = "ATYPE, CAST(CALIBRATION_DATE AS VARCHAR) AS CALIBRATION_DATE, customFieldValue1, customFieldValue2, CAST(data AS BLOB) AS data, CAST(dateAndTime AS VARCHAR) AS dateAndTime, dateDay, dateMonth, dateYear, department, firmSchool, ID, measureType, notes, operatorCity, operatorClinic, operatorCountry, operatorID, operatorName, operatorPhone, operatorPostalCode, operatorStreet, patientAge, patientID, patientRecID, SERIAL_NUMBER, testMethod, testReliability, timeHour, timeMinute, timeSecond, toneAudiogramID";
        
        /// <summary>
        /// Shared instance, created when the class is first initialized and handed out by
        /// GetInstance. Instances keep no per-call state beyond the column strings and frequency
        /// table, so the shared one can serve any caller, while the public constructor still allows
        /// separate instances.
        /// </summary>
        private static SQLiteAudioSessionGateway _instance = new SQLiteAudioSessionGateway();

        private int _frequencies = 11;
        /// <summary>
        /// The 11 frequency suffixes in curve order. Index i here is point i of every pure-tone and
        /// SISI curve the mappers fill, and "L" + frequencies[4] names the column L1000. Reordering
        /// or adding entries changes which column lands on which curve point, and every suffix must
        /// exist as a column in SQLSelectAllValues.
        /// </summary>
        private string[] frequencies = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

        public SQLiteAudioSessionGateway() { }

        /// <summary>
        /// Returns the object built in _instance's initializer; that field is assigned nowhere
        /// else, so every call returns the same object.
        /// </summary>
        public static SQLiteAudioSessionGateway GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Loads one Audiogram row by ID and maps it into an AudioSession. It returns null when no
        /// row has that ID, when mapping fails, or after showing a database exception in a message
        /// box. The ID is bound as a parameter rather than joined into the SQL text.
        /// </summary>
        public AudioSession GetAudioSession(int ID)
        {
            // Both objects are declared before the try so the finally block can dispose whichever
            // of them was created, even when a later step throws.
            DataTable dt = null; 
            SQLiteDataAdapter sda = null;
            try
            {
                dt = new DataTable();

                // The adapter builds its own connection from the connection string, and Fill opens
                // and closes it, so this method manages no connection object.
                sda = new SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM Audiogram WHERE ID = @ID", DBManager.GetInstance.GetConnectionString);
                sda.SelectCommand.Parameters.AddWithValue("@ID", ID);
                sda.Fill(dt);

                // Only the first row is mapped; any further rows returned for the same ID are
                // ignored.
                if (dt != null && dt.Rows.Count > 0)
                    return MapDataRowToAudioSessionObject(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                // The user sees the full exception text, stack trace included, while the caller
                // gets only null and cannot tell a missing row from a failure.
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }

        /// <summary>
        /// Returns every Audiogram row for one patient record, highest ID first, with dateAndTime
        /// replaced by text built from the stored date and time parts. It reads through a data
        /// adapter, while GetPatientAudioSessions runs the same query through a data reader. If
        /// loading or any date conversion fails, it shows the exception and returns null.
        /// </summary>
        public DataTable OLDGetPatientAudioSessions(int recID)
        {
            DataTable dt = null;
            SQLiteDataAdapter sda = null;
            try
            {
                dt = new DataTable();

                // The patient filter uses the row key patientRecID, not the patient's display ID
                // in patientID, so @recID must be a Patient recID.
                sda = new SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM Audiogram WHERE patientRecID = @recID order by ID desc", DBManager.GetInstance.GetConnectionString);
                sda.SelectCommand.Parameters.AddWithValue("@recID", recID);
                sda.Fill(dt);

                DateTime dateTimeAudiogram;
                foreach (DataRow dr in dt.Rows)
                {
                    // A row is rewritten only when all six part columns are non-blank after
                    // trimming; a row with any blank part keeps the dateAndTime text read from the
                    // database. DBNull.ToString() returns an empty string, so NULL parts count as
                    // blank.
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != "" && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                    {
                        // Non-numeric text, or a part out of range such as month 13, makes
                        // Convert.ToInt32 or the DateTime constructor throw, and the catch below
                        // then ends the whole load. DateTime.ToString() formats with the current
                        // culture, so the text depends on the machine's regional settings.
                        dateTimeAudiogram = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        dr["dateAndTime"] = dateTimeAudiogram.ToString();
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }

        /// <summary>
        /// Gives the same result as OLDGetPatientAudioSessions, read through SQLiteDataReader and
        /// DataTable.Load. The using block closes the connection before the rows are processed
        /// further, which works because Load copies all rows into the table first.
        /// </summary>
        public DataTable GetPatientAudioSessions(int recID)
        {
            DataTable dt = null;
            try
            {
                using (SQLiteConnection dbcon = new SQLiteConnection(DBManager.GetInstance.GetConnectionString))
                {

                    // Same SQL and parameter name as OLDGetPatientAudioSessions, so a change to
                    // the filter or ordering has to be made in both.
                    string query = "SELECT " + SQLSelectAllValues + " FROM Audiogram WHERE patientRecID = @recID order by ID desc";
                    SQLiteCommand cmd = new SQLiteCommand(query, dbcon);
                    cmd.Parameters.AddWithValue("@recID", recID);
                    // The connection opens only after the parameter is bound, and the using block
                    // closes it whether or not the read succeeds.
                    dbcon.Open();
                    SQLiteDataReader rdr = cmd.ExecuteReader();

                    dt = new DataTable();
                    // Load takes column names and types from the reader, so dateAndTime arrives as
                    // text because of the cast in the column list.
                    dt.Load(rdr);
                }


                DateTime dateTimeAudiogram;
                foreach (DataRow dr in dt.Rows)
                {
                    // Same all-six-parts rule as in OLDGetPatientAudioSessions; a row whose
                    // timeSecond is NULL, for example, keeps the dateAndTime text it was stored
                    // with.
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != "" && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                    {
                        dateTimeAudiogram = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        dr["dateAndTime"] = dateTimeAudiogram.ToString();
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// Returns every row of the SpeechSession table, highest ID first, read with the speech
        /// column list and with dateAndTime rebuilt under the same all-six-parts rule. No patient
        /// filter is applied, so rows for all patients come back. Rows are not mapped here;
        /// MapDataRowToOldSpeechSessionObject turns a single row into an AudioSession.
        /// </summary>
        public DataTable GetOldSpeechSessions()
        {
            DataTable dt = null;
            SQLiteDataAdapter sda = null;
            try
            {
                dt = new DataTable();

                // This list casts only dateAndTime and CALIBRATION_DATE to VARCHAR; the date parts
                // come back with whatever type the table declares, and ToString() is applied to
                // them before conversion.
                sda = new SQLiteDataAdapter("SELECT " + SQLSelectAllValuesSpeechSession + " FROM SpeechSession order by ID desc", DBManager.GetInstance.GetConnectionString);
                sda.Fill(dt);
                DateTime dateTimeAudiogram;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != "" && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                    {
                        dateTimeAudiogram = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        dr["dateAndTime"] = dateTimeAudiogram.ToString();
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }

        /// <summary>
        /// Returns every Audiogram row joined to its Patient row, with the patient's name, contact
        /// and birth-date columns beside the audiogram columns. The WHERE condition drops
        /// audiograms whose patientRecID matches no patient. For rows stored as a blob, the L and R
        /// per-frequency columns are refreshed from the parsed unaided air-conduction curves, so
        /// the flat columns show the blob's values.
        /// </summary>
        public virtual DataTable GetAllAudioSessions()
        {
            DataTable dt = null;
            SQLiteDataAdapter sda = null;
            try
            {
                dt = new DataTable();

                // The Patient subquery renames nothing, and none of its columns share a name with
                // the audiogram list, so SELECT * yields unique column names. In this ORDER BY the
                // DESC keyword applies to timeSecond alone; the other five keys sort ascending.
                sda = new SQLiteDataAdapter("SELECT * FROM (SELECT " + SQLSelectAllValues + " FROM Audiogram) A, (SELECT recID, sex, title, firstname, middlename, lastname, street, postalcode, city, country, phone, email, job, birthDateYear, birthDateMonth, birthDateDay FROM Patient) P WHERE P.recID = A.patientRecID order by dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond desc", DBManager.GetInstance.GetConnectionString);
                sda.Fill(dt);
                DateTime dateTimeAudiogram;
                foreach (DataRow dr in dt.Rows)
                {
                    // Unlike the per-patient readers, this loop has no blank check. A row with an
                    // empty date or time part makes Convert.ToInt32 throw, and the whole call
                    // returns null after the message box.
                    dateTimeAudiogram = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    dr["dateAndTime"] = dateTimeAudiogram.ToString();

                    // hasBLOB is compared as text, so only the value "1" selects the blob path;
                    // any other value, including NULL, keeps the per-frequency columns as stored.
                    if (dr["hasBLOB"].ToString().ToUpperInvariant() == "1")
                    {
                        // The joined row carries extra Patient columns, which the mapper ignores
                        // because it reads only the names it needs. If mapping returns null, the
                        // following call throws, and the catch ends the whole call with null.
                        AudioSession session = MapDataRowToAudioSessionObject(dr);

                        // Only the unaided air-conduction curves are copied back; the bone,
                        // masking and other curve columns stay as the database holds them.
                        PureToneAudiogram audiogramAcLeft = session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                        PureToneAudiogram audiogramAcRight = session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                        
                        // Points pass through TransferAudioPoint, which writes only enabled
                        // points, so a column keeps its stored value wherever the curve point is
                        // disabled.
                        if (audiogramAcLeft != null && audiogramAcLeft.HasData)
                            foreach (AudioPoint point in audiogramAcLeft.Curve)
                                TransferAudioPoint(point, dr, "L");

                        if (audiogramAcRight != null && audiogramAcRight.HasData)
                            foreach (AudioPoint point in audiogramAcRight.Curve)
                                TransferAudioPoint(point, dr, "R");
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }

        /// <summary>
        /// Builds the data for managing audiograms: one row per audiogram joined to its patient,
        /// with names, operator and site fields, a text dateAndTime, and one extra column for each
        /// enabled custom field, filled from that audiogram's serialized customFieldData. Any
        /// failure shows the exception and returns null.
        /// </summary>
        public DataTable GetEffectiveAllAudioSessionsForManageAudiograms()
        {
            DataTable dt = null;
            SQLiteDataAdapter sda = null;
            try
            {
                // The loop below writes dr["dateAndTime"], so the cast column keeps that alias.
                string query = "SELECT a.ID,p.recID,a.patientRecID, CAST(a.dateAndTime AS VARCHAR) AS dateAndTime, a.patientID, a.patientAge, p.lastname, p.middlename, p.firstname, a.operatorName, a.operatorClinic, a.firmSchool, a.department,a.dateYear,a.dateMonth,a.dateDay,a.timeHour,a.timeMinute,a.timeSecond, a.customFieldData FROM Audiogram a, PATIENT p WHERE p.RECID = a.PATIENTRECID ORDER BY a.dateYear, a.dateMonth, a.dateDay, a.timeHour, a.timeMinute, a.timeSecond DESC";
                dt = new DataTable();
                // A plain SELECT with an explicit column list is used here instead of
                // SQLSelectAllValues, so this table has no blob, frequency or hasBLOB columns.
                sda = new SQLiteDataAdapter(query, DBManager.GetInstance.GetConnectionString);
                sda.Fill(dt);

                //Auto-adding the needed extra columns for the CustomFields                
                bool foundActiveField = false;
                // Columns are added only for fields enabled in the current setup, each named by
                // its Key, so a disabled field's stored values have no column and are dropped
                // below. A Key equal to another enabled field's Key, or to a name already in the
                // query result, makes Columns.Add throw DuplicateNameException.
                foreach (CustomField field in SetupManager.GetInstance.CustomFields.Items)
                {
                    if (field.Enabled == true)
                    {
                        // Columns.Add with only a name creates a string column, so custom values
                        // are held as text whatever their original type.
                        dt.Columns.Add(field.Key);
                        foundActiveField = true;
                    }
                }

                DateTime dateTimeAudiogram;
                foreach (DataRow dr in dt.Rows)
                {
                    // As in GetAllAudioSessions there is no blank check, so a single row with an
                    // empty date or time part fails the whole call.
                    dateTimeAudiogram = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    dr["dateAndTime"] = dateTimeAudiogram.ToString();

                    // Each row gets a fresh CustomFieldObject, so values deserialized for one
                    // audiogram cannot carry over to the next.
                    CustomFieldObject items = new CustomFieldObject();
                    PersistenceManager.GetInstance.DeSerializeCustomFieldValues(items, dr["customFieldData"].ToString(), true);
                    foreach (CustomField item in items.Items)
                    {
                        //Check to see if the custom field has a key (only active fields have a key)
                        CustomField field = SetupManager.GetInstance.CustomFields.GetCustomField(item.ID);
                        // The setup field is found by the stored item's ID, and the value goes
                        // into the column named by that setup field's Key. If the field is
                        // disabled in the current setup, no such column was added and the value is
                        // skipped.
                        if (dt.Columns.Contains(field.Key))
                            dr[field.Key] = item.Value;
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }
        
        /// <summary>
        /// Copies one curve point into a row's flat columns. With side "L" and a point whose Freq1
        /// is 1000, it writes dBLevel into L1000 and 1 into L1000_STATUS. Disabled points leave
        /// both columns as they were. The side plus Freq1 must name an existing column, or the
        /// DataRow indexer throws ArgumentException.
        /// </summary>
        private void TransferAudioPoint(AudioPoint ap, DataRow dr, string side)
        {
            if (ap.Enabled)
            {
                dr[side + ap.Freq1] = ap.dBLevel;
                // The status column receives the fixed value 1, not the point's own Status.
                dr[side + ap.Freq1 + "_STATUS"] = 1;
            }
        }

        /// <summary>
        /// Loads the SISITEST row with the given recID and writes its results into the SISI curves
        /// of the session passed in; nothing is returned. With no matching row the session is left
        /// unchanged. Database errors are shown in a message box and go no further.
        /// </summary>
        public void GetSisiTest(AudioSession a, int sisiTestRecID)
        {
            DataTable dt = null;
            SQLiteDataAdapter sda = null;

            try
            {
                dt = new DataTable();

                // SELECT * is used, so the mapper depends on SISITEST holding the 1DB_TESTED,
                // 1DB_PERCENT and 1DB_THRESHOLD columns for every frequency suffix and both sides.
                sda = new SQLiteDataAdapter("SELECT * FROM SISITEST WHERE recID = @recID", DBManager.GetInstance.GetConnectionString);
                sda.SelectCommand.Parameters.AddWithValue("@recID", sisiTestRecID);
                sda.Fill(dt);

                // Only the first matching row is applied; any further rows with the same recID are
                // ignored.
                if (dt != null && dt.Rows.Count > 0)
                    MapDataRowToSisiTestObject(a, dt.Rows[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (sda != null) sda.Dispose();
            }
        }

        /// <summary>
        /// Turns one Audiogram row into an AudioSession. Metadata and custom fields are copied
        /// first. Then, if hasBLOB is "1", the data blob is kept and may be parsed; otherwise four
        /// unaided pure-tone curves (air left and right, bone left and right) are built from the
        /// per-frequency columns and, when the session reports a SISI test, filled further from
        /// SISITEST. Any exception is logged through LogManager instead of being shown, and null is
        /// returned, so callers must check for null.
        /// </summary>
        public AudioSession MapDataRowToAudioSessionObject(DataRow dr)
        {
            AudioSession session = new AudioSession();
            try
            {
                session.MapMetaData(dr);
                PersistenceManager.GetInstance.LoadCustomFieldsForMeasurement(session, dr);

                String sisiTestRecID = dr["sisiTestRecID"].ToString().Trim();
                // The three instrument fields are copied as raw text; CALIBRATION_DATE is not
                // parsed, so whatever format the column holds reaches the session unchanged.
                session.InstrumentCalibrationDate = dr["CALIBRATION_DATE"].ToString();
                session.InstrumentSerialNumber = dr["SERIAL_NUMBER"].ToString();
                session.InstrumentType = dr["ATYPE"].ToString();
                // Status is set to 1 for every session that gets this far, whichever storage
                // branch follows.
                session.Status = 1;

                // Only the trimmed text "1" counts as a blob row; NULL reads as an empty string
                // and takes the per-column branch.
                Boolean hasBlob = dr["hasBLOB"].ToString().Trim().Equals("1") ? true : false;
                // privateData is tested for DBNull before the cast because casting DBNull to
                // byte[] throws. The row must still contain a privateData column, or the indexer
                // throws.
                Boolean hasPrivateData = !(dr["privateData"] == System.DBNull.Value);
                if (hasBlob)
                {
                    // A NULL data column makes this cast throw InvalidCastException, which the
                    // catch below turns into a null result for the whole mapping.
                    session.Data = (byte[])dr["data"];
                    if (hasPrivateData)
                        session.PrivateData = (byte[])dr["privateData"];
                    else
                        session.PrivateData = null;
                    // ParseData runs only for a blob of exactly 36128 bytes. A blob of any other
                    // length stays in session.Data, but ParseData is not called for it.
                    if (session.Data.Length == 36128)
                    {
                        //Parse the blob into the audiogram object
                        session.ParseData(true);
                    }
                }
                else
                {
                    GeneralHelper cnv = GeneralHelper.GetInstance;
                    StringBuilder strSessionInfo = new StringBuilder();
                    if (hasBlob == false)
                    {
                        // The four curves are created before the loop, so frequency index i
                        // addresses point i of each. A value missing from the row leaves that
                        // point as CreatePureToneAudiogram made it.
                        PureToneAudiogram pAcL = session.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                        PureToneAudiogram pAcR = session.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                        PureToneAudiogram pBC_L = session.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                        PureToneAudiogram pBC_R = session.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);

                        // For each of the 11 frequencies, up to 16 columns are read: level,
                        // status, masking level and masking status for air and bone on each side.
                        // A blank cell is skipped, so NULL or empty text leaves the point
                        // untouched instead of setting it to zero.
                        for (int i = 0; i < frequencies.Length; i++)
                        {
                            if (dr["L" + frequencies[i]].ToString().Trim() != "")
                                pAcL[i].SetdBLevel = cnv.ConvertFromStringToInt(dr["L" + frequencies[i]].ToString());
                            if (dr["R" + frequencies[i]].ToString().Trim() != "")
                                pAcR[i].SetdBLevel = cnv.ConvertFromStringToInt(dr["R" + frequencies[i]].ToString());
                            // Stored status codes pass through MapAC_OldStatusToNew before use,
                            // and the same translation is applied to the bone status columns
                            // further down. The cast to short narrows the converted int.
                            if (dr["L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pAcL[i].Status = session.MapAC_OldStatusToNew((short)cnv.ConvertFromStringToInt(dr["L" + frequencies[i] + "_STATUS"].ToString()));
                            if (dr["R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pAcR[i].Status = session.MapAC_OldStatusToNew((short)cnv.ConvertFromStringToInt(dr["R" + frequencies[i] + "_STATUS"].ToString()));

                            //Masking
                            if (dr["MASK_L" + frequencies[i]].ToString().Trim() != "")
                                pAcL[i].SetMaskingDBLevel = cnv.ConvertFromStringToInt(dr["MASK_L" + frequencies[i]].ToString());
                            if (dr["MASK_R" + frequencies[i]].ToString().Trim() != "")
                                pAcR[i].SetMaskingDBLevel = cnv.ConvertFromStringToInt(dr["MASK_R" + frequencies[i]].ToString());

                            // Masking counts as enabled only when the status column converts to
                            // exactly 1; any other number, such as 0 or 2, sets it to false.
                            if (dr["MASK_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pAcL[i].MaskingEnabled = (cnv.ConvertFromStringToInt(dr["MASK_L" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);
                            if (dr["MASK_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pAcR[i].MaskingEnabled = (cnv.ConvertFromStringToInt(dr["MASK_R" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);

                            // Bone values go into the bone curves at the same index; BONE_R2000,
                            // for example, fills pBC_R[6], since "2000" is entry 6 of frequencies.
                            if (dr["BONE_L" + frequencies[i]].ToString().Trim() != "")
                                pBC_L[i].SetdBLevel = cnv.ConvertFromStringToInt(dr["BONE_L" + frequencies[i]].ToString());
                            if (dr["BONE_R" + frequencies[i]].ToString().Trim() != "")
                                pBC_R[i].SetdBLevel = cnv.ConvertFromStringToInt(dr["BONE_R" + frequencies[i]].ToString());
                            if (dr["BONE_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pBC_L[i].Status = session.MapAC_OldStatusToNew((short)cnv.ConvertFromStringToInt(dr["BONE_L" + frequencies[i] + "_STATUS"].ToString()));
                            if (dr["BONE_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pBC_R[i].Status = session.MapAC_OldStatusToNew((short)cnv.ConvertFromStringToInt(dr["BONE_R" + frequencies[i] + "_STATUS"].ToString()));

                            //Bone Masking
                            if (dr["BONE_MASK_L" + frequencies[i]].ToString().Trim() != "")
                                pBC_L[i].SetMaskingDBLevel = cnv.ConvertFromStringToInt(dr["BONE_MASK_L" + frequencies[i]].ToString());
                            if (dr["BONE_MASK_R" + frequencies[i]].ToString().Trim() != "")
                                pBC_R[i].SetMaskingDBLevel = cnv.ConvertFromStringToInt(dr["BONE_MASK_R" + frequencies[i]].ToString());

                            if (dr["BONE_MASK_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pBC_L[i].MaskingEnabled = (cnv.ConvertFromStringToInt(dr["BONE_MASK_L" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);
                            if (dr["BONE_MASK_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                                pBC_R[i].MaskingEnabled = (cnv.ConvertFromStringToInt(dr["BONE_MASK_R" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);
                        }
                    }

                    //Finding corresponding SISI
                    if (session.HasSisiTest)
                        GetSisiTest(session, GeneralHelper.GetInstance.ConvertFromStringToInt(dr["sisiTestRecID"].ToString()));
                }

                // Both branches return here. Only the per-column branch looked up SISITEST through
                // GetSisiTest, and only when session.HasSisiTest was true.
                return session;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown, so the readers that call this method see a
                // mapping failure only as a null return.
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error when mapping AudioSession data row to AudioSession business object", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds an AudioSession from one SpeechSession row. Fields are copied one by one, the
        /// type is fixed to MeasureTypes.SpeechSession, and the data blob is parsed in speech-only
        /// mode when its length matches. Any exception, including a NULL data column or a missing
        /// column, returns null without logging or a message.
        /// </summary>
        public AudioSession MapDataRowToOldSpeechSessionObject(DataRow AudioSession)
        {
            AudioConsole.BusinessLogic.Concepts.AudioSession session = new AudioConsole.BusinessLogic.Concepts.AudioSession();
            try
            {
                // ConvertFromStringToInt is used for every numeric field, so this mapper does not
                // call Convert.ToInt32 on its row values the way the date loops do.
                session.ID = GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["ID"].ToString());
                // If the converted parts fall outside DateTime's ranges, the constructor throws
                // and the method returns null.
                session.DateAndTime = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["dateYear"].ToString()), 
                                                      GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["dateMonth"].ToString()), 
                                                      GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["dateDay"].ToString()), 
                                                      GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["timeHour"].ToString()), 
                                                      GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["timeMinute"].ToString()), 
                                                      GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["timeSecond"].ToString()));
                // toneAudiogramID exists only in the SpeechSession column list, so a row read with
                // SQLSelectAllValues makes this indexer throw and the method return null.
                session.ToneAudiogramID = GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["toneAudiogramID"].ToString());

                // The new Patient carries only the display ID and the record number; no other
                // patient fields are loaded here.
                session.Patient = new Patient();
                session.Patient.ID = AudioSession["patientID"].ToString();
                session.Patient.RecID = GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["patientRecID"].ToString());

                // patientAge is taken as stored in the row, not recalculated from a birth date as
                // the save methods do.
                session.PatientAge = GeneralHelper.GetInstance.ConvertFromStringToInt(AudioSession["patientAge"].ToString());
                
                session.TestMethod = AudioSession["testMethod"].ToString();
                session.Notes = AudioSession["notes"].ToString();
                session.FirmSchool = AudioSession["firmSchool"].ToString();
                session.Department = AudioSession["department"].ToString();
                // The operator object is looked up by ID through SessionManager, while the name,
                // phone and address below are copied from the row. Those copied values can
                // therefore differ from the record FindOperator returns.
                session.Operator = SessionManager.GetInstance.FindOperator(AudioSession["operatorID"].ToString());
                session.OperatorName = AudioSession["operatorName"].ToString();
                session.OperatorPhone = AudioSession["operatorPhone"].ToString();
                session.OperatorStreet = AudioSession["operatorStreet"].ToString();
                session.OperatorCity = AudioSession["operatorCity"].ToString();
                session.OperatorPostalCode = AudioSession["operatorPostalCode"].ToString();
                session.OperatorCountry = AudioSession["operatorCountry"].ToString();
                session.OperatorClinic = AudioSession["operatorClinic"].ToString();
                session.InstrumentCalibrationDate = AudioSession["CALIBRATION_DATE"].ToString();
                session.InstrumentSerialNumber = AudioSession["SERIAL_NUMBER"].ToString();
                session.InstrumentType = AudioSession["ATYPE"].ToString();
                // The type is set here rather than read from measureType, so every session built
                // by this method counts as a speech session.
                session.Type = MeasureTypes.SpeechSession;
                session.Status = 1;

                // data is not checked for DBNull; a NULL value makes the cast throw and the method
                // return null.
                session.Data = (byte[])AudioSession["data"];
                // Only a blob of exactly 14688 bytes is parsed. OnlyParseOldSpeechSession is set
                // before ParseData so the call runs in the mode that flag selects. A blob of any
                // other length is kept in Data but not parsed.
                if (session.Data.Length == 14688)
                {
                    //Parse the blob into the audiogram object
                    session.OnlyParseOldSpeechSession = true;
                    session.ParseData(true);
                }
                // The SpeechSession table has no privateData column, so it is read only from a row
                // that carries one.
                if (AudioSession.Table.Columns.Contains("privateData"))
                    session.PrivateData = (byte[])AudioSession["privateData"];

                return session;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers cannot tell a missing column from an
                // invalid date.
                return null;
            }
        }

        /// <summary>
        /// Copies one SISITEST row into the session's first two SISI audiograms: index 0 from the
        /// _L columns and index 1 from the _R columns. For each of the 11 frequencies the point is
        /// first reset to disabled and DidNotTest, then marked enabled and Heard only if its
        /// 1DB_TESTED column holds "1". HasData is only ever set to true here, so an audiogram
        /// already flagged keeps the flag even when this row tests nothing.
        /// </summary>
        public void MapDataRowToSisiTestObject(AudioSession a, DataRow sisitest)
        {
            // a.SISIAudiogramTests must already hold at least two entries. These two lookups sit
            // outside the try, so a shorter collection throws out of this method instead of being
            // written to the console.
            SISIAudiogram sisiLeft = a.SISIAudiogramTests[0];
            SISIAudiogram sisiRight = a.SISIAudiogramTests[1];

            try
            {
                for (int i = 0; i < frequencies.Length; i++)
                {
                    // Resetting first means a frequency this row does not mark as tested ends
                    // disabled, even if the point was enabled before the call.
                    sisiLeft.Curve[i].Enabled = false;
                    sisiLeft.Curve[i].Status = AudioPointStatus.DidNotTest;
                    // Only the exact text "1" counts as tested; "0", blank or NULL leave the point
                    // in its reset state.
                    if (sisitest["1DB_TESTED_L" + frequencies[i]].ToString().Trim() == "1")
                    {
                        // HasData turns true as soon as any single frequency is tested, for
                        // example only 4000 on the left side.
                        sisiLeft.HasData = true;
                        sisiLeft.Curve[i].Enabled = true;
                        sisiLeft.Curve[i].Status = AudioPointStatus.Heard;
                        
                        //If the SISI test does not contain the new columns
                        if (sisitest["1DB_PERCENT_L" + frequencies[i]].ToString().Trim() != "")
                        {
                            // The percentage becomes hit and increment counts through
                            // HandleOldSISIPercent; a blank percent column leaves the counts as
                            // they were.
                            int percent = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_PERCENT_L" + frequencies[i]].ToString().Trim());
                            HandleOldSISIPercent(percent, sisiLeft.Curve[i]);
                        }

                        // A non-blank threshold column sets the point's dB level; a blank one
                        // leaves the level unchanged.
                        if (sisitest["1DB_THRESHOLD_L" + frequencies[i]].ToString().Trim() != "")
                            sisiLeft.Curve[i].SetdBLevel = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_THRESHOLD_L" + frequencies[i]].ToString().Trim());
                    }

                    // The right side repeats the left-side steps, reading the _R columns into
                    // sisiRight.
                    sisiRight.Curve[i].Enabled = false;
                    sisiRight.Curve[i].Status = AudioPointStatus.DidNotTest;
                    if (sisitest["1DB_TESTED_R" + frequencies[i]].ToString().Trim() == "1")
                    {
                        sisiRight.HasData = true;
                        sisiRight.Curve[i].Enabled = true;
                        sisiRight.Curve[i].Status = AudioPointStatus.Heard;

                        //If the SISI test does not contain the new columns
                        if (sisitest["1DB_PERCENT_R" + frequencies[i]].ToString().Trim() != "")
                        {
                            // Same percentage handling as the left side, applied to the right-side
                            // point at this index.
                            int percent = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_PERCENT_R" + frequencies[i]].ToString().Trim());
                            HandleOldSISIPercent(percent, sisiRight.Curve[i]);
                        }

                        if (sisitest["1DB_THRESHOLD_R" + frequencies[i]].ToString().Trim() != "")
                            sisiRight.Curve[i].SetdBLevel = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_THRESHOLD_R" + frequencies[i]].ToString().Trim());
                    }
                }
            }
            catch (Exception err)
            {                
                // A failure part-way through leaves the frequencies already processed updated and
                // the rest as they were; the error goes only to the console.
                Console.WriteLine(err.ToString());
            }            
        }

        /// <summary>
        /// Converts a stored SISI percentage into hit and increment counts on the point. 100
        /// becomes 10 hits out of 10 increments. Values from 0 to 99 become the truncated share of
        /// 20: 45 gives 0.45 × 20 = 9 hits of 20, and 37 gives 7.4, stored as 7. Values below 0 or
        /// above 100 leave the point unchanged.
        /// </summary>
        private void HandleOldSISIPercent(int percent, AudioPoint sisiPoint)
        {
            if (percent == 100)
            {
                sisiPoint.NofHits = 10;
                sisiPoint.NofIncrements = 10;
            }
            else if (percent >= 0 && percent < 100)
            {
                // The product is computed in double and truncated by the cast to short, not
                // rounded, so 99 gives 19.8 and stores 19.
                double a = ((double)percent / (double)100) * (double)20;
                sisiPoint.NofHits = (short)a;
                sisiPoint.NofIncrements = 20;
            }
        }


        #region Create... :)
        /// <summary>
        /// Inserts the audio session with its metadata, custom fields, anamnesis data and data blobs into the database. 
        /// After inserting this session data we will get an auto field id back. 
        /// This id value is picked up and inserted in the data object for audio session.
        /// Then at the end we update the patient with last executed test date.
        /// /// </summary> 
        /// <param name="audioSession" type="AudioConsole.BusinessLogic.Concepts.AudioSession">
        ///     <para>
        ///         sa represents the data object that will be updated in the database.
        ///     </para>
        /// </param>
        /// <returns>
        ///     A 1 if saved OK and -1 for any type of database problem.
        /// </returns>
        public virtual int CreateAudioSession(AudioSession sa)
        {
            // Connection and command are declared outside the try so the finally block can dispose
            // whichever was created, including after a failure while binding parameters.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;

            try
            {

                // Now let's save the Audio Session
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                // The per-frequency L, R, MASK and BONE columns are not part of this INSERT, so a
                // new row leaves them at whatever default the table defines; UpdateAudioSession is
                // what writes them.
                string strSQL =
                    @"INSERT INTO Audiogram (
                  dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, patientRecID, patientID,
                  patientAge, operatorID, operatorName, operatorPhone, operatorStreet, operatorCity, operatorPostalCode, operatorCountry, operatorClinic,
                  testMethod, testReliability, notes, measureType, firmSchool, department, customFieldData, ATYPE, SERIAL_NUMBER, CALIBRATION_DATE, hasBLOB, data, privateData, anamneseData) 
                  VALUES (
                  @dateYear, @dateMonth, @dateDay, @timeHour, @timeMinute, @timeSecond, @patientRecID, @patientID,
                  @patientAge, @operatorID, @operatorName, @operatorPhone, @operatorStreet, @operatorCity, @operatorPostalCode, @operatorCountry, @operatorClinic,
                  @testMethod, @testReliability, @notes, @measureType, @firmSchool, @department, @customFieldData, @ATYPE, @SERIAL_NUMBER, @CALIBRATION_DATE, @hasBLOB, @data, @privateData, @anamneseData);
                  SELECT MAX(ID) FROM Audiogram";

                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@dateYear", sa.DateAndTime.Year);
                cmd.Parameters.AddWithValue("@dateMonth", sa.DateAndTime.Month);
                cmd.Parameters.AddWithValue("@dateDay", sa.DateAndTime.Day);
                cmd.Parameters.AddWithValue("@timeHour", sa.DateAndTime.Hour);
                cmd.Parameters.AddWithValue("@timeMinute", sa.DateAndTime.Minute);
                cmd.Parameters.AddWithValue("@timeSecond", sa.DateAndTime.Second);
                // sa.Patient and sa.Operator, including Operator.Address, must be non-null. A null
                // anywhere in these chains throws before the connection opens, and the method
                // returns -1 after the message box.
                cmd.Parameters.AddWithValue("@patientRecID", sa.Patient.RecID);
                cmd.Parameters.AddWithValue("@patientID", sa.Patient.ID);
                // patientAge is recalculated from the patient record at save time through
                // CalculateAge, not taken from the session.
                cmd.Parameters.AddWithValue("@patientAge", sa.Patient.CalculateAge());
                cmd.Parameters.AddWithValue("@operatorID", sa.Operator.ID);
                cmd.Parameters.AddWithValue("@operatorName", sa.Operator.Name.ToString());
                cmd.Parameters.AddWithValue("@operatorPhone", sa.Operator.PhoneNumber);
                cmd.Parameters.AddWithValue("@operatorStreet", sa.Operator.Address.Street);
                cmd.Parameters.AddWithValue("@operatorCity", sa.Operator.Address.City);
                cmd.Parameters.AddWithValue("@operatorPostalCode", sa.Operator.Address.PostalCode);
                cmd.Parameters.AddWithValue("@operatorCountry", sa.Operator.Address.Country);
                cmd.Parameters.AddWithValue("@operatorClinic", sa.Operator.FirmSchool);
                cmd.Parameters.AddWithValue("@testMethod", sa.TestMethod);
                cmd.Parameters.AddWithValue("@testReliability", sa.TestReliability);
                cmd.Parameters.AddWithValue("@notes", sa.Notes);
                // The measure type is stored as its integer enum value, so changing the numeric
                // values of MeasureTypes would change the meaning of rows already saved.
                cmd.Parameters.AddWithValue("@measureType", (int)sa.Type);
                cmd.Parameters.AddWithValue("@firmSchool", sa.FirmSchool);
                cmd.Parameters.AddWithValue("@department", sa.Department);                
                // Custom field values are flattened to one text column by PersistenceManager;
                // GetEffectiveAllAudioSessionsForManageAudiograms reads the same column back with
                // DeSerializeCustomFieldValues.
                cmd.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(sa.CustomFields));
                cmd.Parameters.AddWithValue("@ATYPE", sa.InstrumentType);
                cmd.Parameters.AddWithValue("@SERIAL_NUMBER", sa.InstrumentSerialNumber);
                cmd.Parameters.AddWithValue("@CALIBRATION_DATE", sa.InstrumentCalibrationDate);
                // hasBLOB is set to 1 on every insert, so MapDataRowToAudioSessionObject rebuilds
                // rows created here from the data blob.
                cmd.Parameters.AddWithValue("@hasBLOB", 1);

                // EncodeData runs before Data and PrivateData are bound, so the parameters take
                // the values it leaves in those properties.
                sa.EncodeData();
                cmd.Parameters.AddWithValue("@data", sa.Data);
                cmd.Parameters.AddWithValue("@privateData", sa.PrivateData);

                // AnamneseData is turned into text by serialize_class.ObjToStr and stored in
                // anamneseData.
                cmd.Parameters.AddWithValue("@anamneseData", new AudioConsole.BusinessLogic.serialize_class().ObjToStr(sa.AnamneseData));

                // The connection opens only after every parameter is bound, so a failure while
                // gathering values happens before the database is touched.
                cn.Open();
                // ExecuteScalar returns the result of the trailing SELECT MAX(ID), which already
                // includes the row just inserted, so it is the new row's ID.
                int ID = GeneralHelper.GetInstance.ConvertFromStringToInt(cmd.ExecuteScalar().ToString());

                // Now we need to update the edited id value in both the audiogram object and in the current session.
                SessionManager.GetInstance.A1 = sa;
                // The new ID goes onto the session held by SessionManager.A1, which was assigned
                // sa on the line above.
                SessionManager.GetInstance.A1.ID = ID;

                //Finally update the patient
                UpdateLatestAudiogramOnPatient(sa);

                // Returns 1 even if the patient update failed; UpdateLatestAudiogramOnPatient
                // shows its own message box, and its -1 is not checked here.
                return 1;
            }
            catch (Exception err)
            {
                // Any failure, including the insert itself, shows the exception text and returns
                // -1. The insert runs as a single statement, so a failure after it does not undo
                // the new row.
                MessageBox.Show(err.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }


        /// <summary>
        /// Updates the latest test date and time for the current office patient. 
        /// This value is used to save time when the user enters the search for an audiogram. 
        /// The idea is that the latest test is most likely to be opened in search view.
        /// Therefore such test will be listed first in the search form.
        /// </summary> 
        /// <param name="audioSession" type="AudioConsole.BusinessLogic.Concepts.AudioSession">
        ///     <para>
        ///         a represents the audio session that has just been created.
        ///     </para>
        /// </param>
        /// <returns></returns>
        protected int UpdateLatestAudiogramOnPatient(AudioSession a)
        {
            // Copies the six date and time parts of the session's DateAndTime onto the Patient row
            // with that session patient's recID. If no patient has that recID, the UPDATE changes
            // nothing and the method still returns 1. Both CreateAudioSession and
            // UpdateAudioSession call it, so the patient's stored latest date follows the session
            // saved last, not the one with the newest date.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            try
            {

                // Each part goes into its own column, matching the split date storage of the
                // Audiogram table that the readers order by.
                string strSQL = "UPDATE Patient SET lastAudiogramYear=@year,lastAudiogramMonth=@month,lastAudiogramDay=@day"
                                  + ",lastAudiogramHour=@hour,lastAudiogramMinute=@minute"
                                  + ",lastAudiogramSecond=@second" +
                                  " where recID = @recID";


                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@year", a.DateAndTime.Year);
                cmd.Parameters.AddWithValue("@month", a.DateAndTime.Month);
                cmd.Parameters.AddWithValue("@day", a.DateAndTime.Day);
                cmd.Parameters.AddWithValue("@hour", a.DateAndTime.Hour);
                cmd.Parameters.AddWithValue("@minute", a.DateAndTime.Minute);
                cmd.Parameters.AddWithValue("@second", a.DateAndTime.Second);
                // The patient is matched by RecID, so this needs a.Patient to be set, as it is for
                // the INSERT and UPDATE that run before it.
                cmd.Parameters.AddWithValue("@recID", a.Patient.RecID);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception err)
            {
                // Failures show the exception and return -1, which neither CreateAudioSession nor
                // UpdateAudioSession checks.
                MessageBox.Show(err.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }
        #endregion

        #region Delete... :)

        /// <summary>
        /// Deletes an audiogram for the given ID.
        /// </summary> 
        /// <param name="id" type="System.Int">
        ///     <para>
        ///         the id that will be deleted.
        ///     </para>
        /// </param>
        /// <returns>
        ///     A 1 if deleted OK and -1 for any type of database problem.
        /// </returns>
        public int DeleteAudioSession(int id)
        {
            // Removes the Audiogram row with that ID. It returns 1 even when no row matched,
            // because the count from ExecuteNonQuery is not checked. SISITEST rows are not touched
            // by this method.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            try
            {
                string strSQL = "DELETE FROM Audiogram WHERE ID=@ID";
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@ID", id);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }

        /// <summary>
        /// Deletes the SISI tests that belong to the given audiogram ID.
        /// </summary> 
        /// <param name="audiogramID" type="System.Int">
        ///     <para>
        ///         the id of the audiogram whose SISI tests will be deleted.
        ///     </para>
        /// </param>
        /// <returns>
        ///     A 1 if deleted OK and -1 for any type of database problem.
        /// </returns>
        private int DeleteSisiTest(int audiogramID)
        {
            // Removes every SISITEST row whose AUDIOGRAMID matches. Unlike the public delete
            // methods, it writes failures to the console instead of showing a message box.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            try
            {                
                string strSQL = "DELETE FROM SISITEST WHERE AUDIOGRAMID = @audiogramID";
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@audiogramID", audiogramID);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception err)
            {
                Console.WriteLine(err);
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }

        public int DeletePatientAudioSessions(int patientRecID)
        {
            // Removes every Audiogram row of one patient in one statement; a patient with no
            // audiograms still gives 1.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            try
            {
                string strSQL = "DELETE FROM Audiogram WHERE PATIENTRECID=@patientRecID";
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@patientRecID", patientRecID);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }

        #endregion

        #region Update... :)
        /// <summary>
        /// Updates an audiogram session. This session may contain AC, BC or SRT type of data.
        /// </summary> 
        /// <param name="audioSession" type="AudioConsole.BusinessLogic.Concepts.AudioSession">
        ///     <para>
        ///         sa represents the data object that will be updated in the database.
        ///     </para>
        /// </param>
        /// <returns>
        ///     A 1 if updatede OK and -1 for any type of database problem.
        /// </returns>
        public virtual int UpdateAudioSession(AudioSession sa)
        {
            // Rewrites an existing Audiogram row in up to three statements on one connection:
            // metadata and blob first, then, on SQLite only, the air-conduction columns and the
            // bone-conduction columns. The statements run without an explicit transaction, so
            // SQLite commits each one on its own, and if a later one fails the earlier ones stay
            // written while -1 is returned. The row is chosen by sa.ID; an ID that matches nothing
            // changes no row but still returns 1.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;

            try
            {
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                // The connection is opened once here and reused by each command below, so nothing
                // may close it between statements.
                cn.Open();

                // Update the audiogram with metadata only
                string strSQL =
@"UPDATE Audiogram SET 
                dateYear = @dateYear,
                dateMonth = @dateMonth,
                dateDay = @dateDay,
                timeHour = @timeHour,
                timeMinute = @timeMinute,
                timeSecond = @timeSecond,
                patientRecID = @patientRecID,
                patientID = @patientID,
                patientAge = @patientAge,
                operatorID = @operatorID,
                operatorName = @operatorName,
                operatorPhone = @operatorPhone,
                operatorStreet = @operatorStreet,
                operatorCity = @operatorCity,
                operatorPostalCode = @operatorPostalCode,
                operatorCountry = @operatorCountry,
                operatorClinic = @operatorClinic,
                testMethod = @testMethod,
                testReliability = @testReliability,
                notes = @notes,
                measureType = @measureType,                               
                firmSchool = @firmSchool,
                department = @department,
                customFieldData = @customFieldData,
                anamneseData = @anamneseData,                               
                ATYPE = @instrumentType,                          
                SERIAL_NUMBER = @instrumentSerialNumber,                          
                CALIBRATION_DATE = @instrumentCalibrationDate,
                hasBLOB = @hasBlob,
                data = @data,
                privateData = @privateData 
                WHERE ID = @ID";

                cmd = new SQLiteCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("@dateYear", sa.DateAndTime.Year);
                cmd.Parameters.AddWithValue("@dateMonth", sa.DateAndTime.Month);
                cmd.Parameters.AddWithValue("@dateDay", sa.DateAndTime.Day);
                cmd.Parameters.AddWithValue("@timeHour", sa.DateAndTime.Hour);
                cmd.Parameters.AddWithValue("@timeMinute", sa.DateAndTime.Minute);
                cmd.Parameters.AddWithValue("@timeSecond", sa.DateAndTime.Second);
                cmd.Parameters.AddWithValue("@patientRecID", sa.Patient.RecID);
                cmd.Parameters.AddWithValue("@patientID", sa.Patient.ID);
                // As on insert, patientAge is recalculated from the patient record rather than
                // kept from when the session was first saved.
                cmd.Parameters.AddWithValue("@patientAge", sa.Patient.CalculateAge());
                cmd.Parameters.AddWithValue("@operatorID", sa.Operator.ID);
                cmd.Parameters.AddWithValue("@operatorName", sa.Operator.Name.ToString());
                cmd.Parameters.AddWithValue("@operatorPhone", sa.Operator.PhoneNumber);
                cmd.Parameters.AddWithValue("@operatorStreet", sa.Operator.Address.Street);
                cmd.Parameters.AddWithValue("@operatorCity", sa.Operator.Address.City);
                cmd.Parameters.AddWithValue("@operatorPostalCode", sa.Operator.Address.PostalCode);
                cmd.Parameters.AddWithValue("@operatorCountry", sa.Operator.Address.Country);
                cmd.Parameters.AddWithValue("@operatorClinic", sa.Operator.FirmSchool);
                cmd.Parameters.AddWithValue("@testMethod", sa.TestMethod);
                cmd.Parameters.AddWithValue("@testReliability", sa.TestReliability);
                cmd.Parameters.AddWithValue("@notes", sa.Notes);
                cmd.Parameters.AddWithValue("@measureType", (int)sa.Type);
                cmd.Parameters.AddWithValue("@firmSchool", sa.FirmSchool);
                cmd.Parameters.AddWithValue("@department", sa.Department);
                // Custom fields and anamnesis data are serialized the same way as in
                // CreateAudioSession, so both writers produce text the readers parse alike.
                cmd.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(sa.CustomFields));
                cmd.Parameters.AddWithValue("@anamneseData", new AudioConsole.BusinessLogic.serialize_class().ObjToStr(sa.AnamneseData));
                cmd.Parameters.AddWithValue("@instrumentType", sa.InstrumentType);
                cmd.Parameters.AddWithValue("@instrumentSerialNumber", sa.InstrumentSerialNumber);
                cmd.Parameters.AddWithValue("@instrumentCalibrationDate", sa.InstrumentCalibrationDate);                
                // hasBlob is bound as the text "1" here, while CreateAudioSession binds the
                // integer 1; the mapper compares ToString() with "1", so both forms select the
                // blob path.
                cmd.Parameters.AddWithValue("@hasBlob", "1");
                // As in CreateAudioSession, EncodeData runs before Data is bound.
                sa.EncodeData();
                cmd.Parameters.AddWithValue("@data", sa.Data);

                cmd.Parameters.AddWithValue("@privateData", sa.PrivateData);
                // The WHERE clause matches sa.ID, so the session must already carry the ID it was
                // given when it was created.
                cmd.Parameters.AddWithValue("@ID", sa.ID);

                cmd.ExecuteNonQuery();
                // The first command is disposed here and the variable reused; the finally block
                // disposes whichever command the variable holds last.
                cmd.Dispose();

                //Update in audiogram table with latest audiogram data for each frequency
                if (DBManager.GetInstance.Type == RDBMS.SQLite)
                {
                    // This branch runs only when DBManager reports RDBMS.SQLite. It copies the
                    // four unaided pure-tone curves into the flat per-frequency columns, with the
                    // air curves going into this statement and the bone curves into the second one
                    // further down. Because hasBLOB was just set to "1",
                    // MapDataRowToAudioSessionObject rebuilds this row from the blob, not from
                    // these columns.
                    strSQL =
                        @"UPDATE Audiogram SET
                            L125 = @L125,
                            L250 = @L250,
                            L500 = @L500,
                            L750 = @L750,
                            L1000 = @L1000,
                            L1500 = @L1500,
                            L2000 = @L2000,
                            L3000 = @L3000,
                            L4000 = @L4000,
                            L6000 = @L6000,
                            L8000 = @L8000,
                            R125 = @R125,
                            R250 = @R250,
                            R500 = @R500,
                            R750 = @R750,
                            R1000 = @R1000,
                            R1500 = @R1500,
                            R2000 = @R2000,
                            R3000 = @R3000,
                            R4000 = @R4000,
                            R6000 = @R6000,
                            R8000 = @R8000,
                            L125_STATUS = @L125_STATUS,
                            L250_STATUS = @L250_STATUS,
                            L500_STATUS = @L500_STATUS,
                            L750_STATUS = @L750_STATUS,
                            L1000_STATUS = @L1000_STATUS,
                            L1500_STATUS = @L1500_STATUS,
                            L2000_STATUS = @L2000_STATUS,
                            L3000_STATUS = @L3000_STATUS,
                            L4000_STATUS = @L4000_STATUS,
                            L6000_STATUS = @L6000_STATUS,
                            L8000_STATUS = @L8000_STATUS,
                            R125_STATUS = @R125_STATUS,
                            R250_STATUS = @R250_STATUS,
                            R500_STATUS = @R500_STATUS,
                            R750_STATUS = @R750_STATUS,
                            R1000_STATUS = @R1000_STATUS,
                            R1500_STATUS = @R1500_STATUS,
                            R2000_STATUS = @R2000_STATUS,
                            R3000_STATUS = @R3000_STATUS,
                            R4000_STATUS = @R4000_STATUS,
                            R6000_STATUS = @R6000_STATUS,
                            R8000_STATUS = @R8000_STATUS,
                            MASK_L125 = @MASK_L125,
                            MASK_L250 = @MASK_L250,
                            MASK_L500 = @MASK_L500,
                            MASK_L750 = @MASK_L750,
                            MASK_L1000 = @MASK_L1000,
                            MASK_L1500 = @MASK_L1500,
                            MASK_L2000 = @MASK_L2000,
                            MASK_L3000 = @MASK_L3000,
                            MASK_L4000 = @MASK_L4000,
                            MASK_L6000 = @MASK_L6000,
                            MASK_L8000 = @MASK_L8000,
                            MASK_R125 = @MASK_R125,
                            MASK_R250 = @MASK_R250,
                            MASK_R500 = @MASK_R500,
                            MASK_R750 = @MASK_R750,
                            MASK_R1000 = @MASK_R1000,
                            MASK_R1500 = @MASK_R1500,
                            MASK_R2000 = @MASK_R2000,
                            MASK_R3000 = @MASK_R3000,
                            MASK_R4000 = @MASK_R4000,
                            MASK_R6000 = @MASK_R6000,
                            MASK_R8000 = @MASK_R8000,
                            MASK_L125_STATUS = @MASK_L125_STATUS,
                            MASK_L250_STATUS = @MASK_L250_STATUS,
                            MASK_L500_STATUS = @MASK_L500_STATUS,
                            MASK_L750_STATUS = @MASK_L750_STATUS,
                            MASK_L1000_STATUS = @MASK_L1000_STATUS,
                            MASK_L1500_STATUS = @MASK_L1500_STATUS,
                            MASK_L2000_STATUS = @MASK_L2000_STATUS,
                            MASK_L3000_STATUS = @MASK_L3000_STATUS,
                            MASK_L4000_STATUS = @MASK_L4000_STATUS,
                            MASK_L6000_STATUS = @MASK_L6000_STATUS,
                            MASK_L8000_STATUS = @MASK_L8000_STATUS,
                            MASK_R125_STATUS = @MASK_R125_STATUS,
                            MASK_R250_STATUS = @MASK_R250_STATUS,
                            MASK_R500_STATUS = @MASK_R500_STATUS,
                            MASK_R750_STATUS = @MASK_R750_STATUS,
                            MASK_R1000_STATUS = @MASK_R1000_STATUS,
                            MASK_R1500_STATUS = @MASK_R1500_STATUS,
                            MASK_R2000_STATUS = @MASK_R2000_STATUS,
                            MASK_R3000_STATUS = @MASK_R3000_STATUS,
                            MASK_R4000_STATUS = @MASK_R4000_STATUS,
                            MASK_R6000_STATUS = @MASK_R6000_STATUS,
                            MASK_R8000_STATUS = @MASK_R8000_STATUS
                            WHERE ID = @ID";

                    cmd = new SQLiteCommand(strSQL, cn);
                    // Each command has its own parameter collection, so @ID is bound again for
                    // this statement.
                    cmd.Parameters.AddWithValue("@ID", sa.ID);

                    // The same 11 suffixes in the same order as the frequencies field; the loop
                    // below relies on index i matching curve point i.
                    string[] freqLevels = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
                    string masking = "MASK_";
                    // Zero is written for level, status, masking level and masking status alike
                    // when a curve has no data, so a missing curve sets those columns to 0 instead
                    // of leaving earlier values.
                    int statusNotDefined = 0;

                    // Each output maps to a name pattern in which {0} is "" or "MASK_" and {1} is
                    // the frequency. For AirConductorLeft at index 4 the loop produces @L1000,
                    // @L1000_STATUS, @MASK_L1000 and @MASK_L1000_STATUS. For BoneConductorRight at
                    // index 0 it produces @BONE_R125, @BONE_R125_STATUS, @BONE_MASK_R125 and
                    // @BONE_MASK_R125_STATUS, matching placeholders in the two UPDATE statements.
                    Dictionary<SignalOutput, string> signalOutputParameters = new Dictionary<SignalOutput, string>();
                    signalOutputParameters.Add(SignalOutput.AirConductorLeft, "@{0}L{1}");
                    signalOutputParameters.Add(SignalOutput.AirConductorRight, "@{0}R{1}");
                    signalOutputParameters.Add(SignalOutput.BoneConductorLeft, "@BONE_{0}L{1}");
                    signalOutputParameters.Add(SignalOutput.BoneConductorRight, "@BONE_{0}R{1}");

                    // The ac lists receive parameters for AirConductorLeft and AirConductorRight,
                    // and the bc lists for BoneConductorLeft and BoneConductorRight, 22 entries
                    // each after the loop.
                    List<SQLiteParameter> acLeftLevelsParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> acLeftLevelsStatusParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> bcLeftLevelsParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> bcLeftLevelsStatusParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> acLeftMaskLevelsParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> acLeftMaskLevelsStatusParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> bcLeftMaskLevelsParam = new List<SQLiteParameter>();
                    List<SQLiteParameter> bcLeftMaskLevelsStatusParam = new List<SQLiteParameter>();

                    foreach (SignalOutput so in signalOutputParameters.Keys)
                    {
                        // This holds the unaided curve of the current output. A null result, or a
                        // curve without data, yields zeros for all 11 frequencies of that output.
                        PureToneAudiogram acLeft = sa.GetPureToneAudiogram(so, CurveType.HL_UnAided);
                        // The literal 11 must match freqLevels.Length and the number of points in
                        // each curve, because Curve[i] is read for i from 0 to 10.
                        for (int i = 0; i < 11; i++)
                        {
                            // The pattern is formatted with an empty prefix for the level name,
                            // and the status name appends _STATUS to it, so @R3000 pairs with
                            // @R3000_STATUS.
                            string levelParamName = String.Format(signalOutputParameters[so], "", freqLevels[i]);
                            string statusParamName = levelParamName + "_STATUS";
                            // The same pattern with "MASK_" gives the masking names; for bone
                            // outputs the prefix lands after BONE_, as in @BONE_MASK_L500.
                            string levelMaskParamName = String.Format(signalOutputParameters[so], masking, freqLevels[i]);
                            string statusMaskParamName = levelMaskParamName + "_STATUS";

                            if (acLeft != null && acLeft.HasData)
                            {                                
                                // Bone outputs go to the bc lists and air outputs to the ac lists,
                                // so each parameter is bound only to the statement that declares
                                // its placeholder.
                                if (so != SignalOutput.BoneConductorLeft && so != SignalOutput.BoneConductorRight)
                                {
                                    acLeftLevelsParam.Add(new SQLiteParameter(levelParamName, acLeft.Curve[i].dBLevel));
                                    // Status is stored as the enum's integer value directly,
                                    // without the MapAC_OldStatusToNew translation the reader
                                    // applies to these columns.
                                    acLeftLevelsStatusParam.Add(new SQLiteParameter(statusParamName, (int)acLeft.Curve[i].Status));
                                    acLeftMaskLevelsParam.Add(new SQLiteParameter(levelMaskParamName, acLeft.Curve[i].MaskingLevel));
                                    // Masking is stored as 1 or 0, the same convention the reader
                                    // checks with == 1.
                                    acLeftMaskLevelsStatusParam.Add(new SQLiteParameter(statusMaskParamName, (acLeft.Curve[i].MaskingEnabled == true ? 1 : 0)));
                                }
                                else
                                {
                                    bcLeftLevelsParam.Add(new SQLiteParameter(levelParamName, acLeft.Curve[i].dBLevel));
                                    bcLeftLevelsStatusParam.Add(new SQLiteParameter(statusParamName, (int)acLeft.Curve[i].Status));
                                    bcLeftMaskLevelsParam.Add(new SQLiteParameter(levelMaskParamName, acLeft.Curve[i].MaskingLevel));
                                    bcLeftMaskLevelsStatusParam.Add(new SQLiteParameter(statusMaskParamName, (acLeft.Curve[i].MaskingEnabled == true ? 1 : 0)));
                                }
                            }
                            else
                            {
                                if (so != SignalOutput.BoneConductorLeft && so != SignalOutput.BoneConductorRight)
                                {
                                    // With no curve data, all four values for this output and
                                    // frequency are 0, for example @L125, @L125_STATUS, @MASK_L125
                                    // and @MASK_L125_STATUS.
                                    acLeftLevelsParam.Add(new SQLiteParameter(levelParamName, statusNotDefined));
                                    acLeftLevelsStatusParam.Add(new SQLiteParameter(statusParamName, statusNotDefined));
                                    acLeftMaskLevelsParam.Add(new SQLiteParameter(levelMaskParamName, statusNotDefined));
                                    acLeftMaskLevelsStatusParam.Add(new SQLiteParameter(statusMaskParamName, statusNotDefined));
                                }
                                else
                                {
                                    bcLeftLevelsParam.Add(new SQLiteParameter(levelParamName, statusNotDefined));
                                    bcLeftLevelsStatusParam.Add(new SQLiteParameter(statusParamName, statusNotDefined));
                                    bcLeftMaskLevelsParam.Add(new SQLiteParameter(levelMaskParamName, statusNotDefined));
                                    bcLeftMaskLevelsStatusParam.Add(new SQLiteParameter(statusMaskParamName, statusNotDefined));
                                }                                
                            }
                        }
                    }

                    //Add in paremeters
                    foreach (SQLiteParameter p in acLeftLevelsParam)
                    {
                        // Each parameter is set to DbType.Int32 before binding, so levels and
                        // masking values are sent as 32-bit integers whatever their type in the
                        // curve.
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in acLeftLevelsStatusParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in acLeftMaskLevelsParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in acLeftMaskLevelsStatusParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }

                    // Binds 88 frequency parameters plus @ID, which is 11 frequencies × 2 sides ×
                    // 4 values, and updates only the row with sa.ID.
                    cmd.ExecuteNonQuery();
                    // Disposed before the variable is reassigned to the bone statement's command,
                    // on the same still-open connection.
                    cmd.Dispose();

                    //Update in Bone values audiogram table with latest audiogram data for each frequency
                    strSQL =
                        @"UPDATE Audiogram SET 
                    BONE_L125 = @BONE_L125,
                    BONE_L250 = @BONE_L250,
                    BONE_L500 = @BONE_L500,
                    BONE_L750 = @BONE_L750,
                    BONE_L1000 = @BONE_L1000,
                    BONE_L1500 = @BONE_L1500,
                    BONE_L2000 = @BONE_L2000,
                    BONE_L3000 = @BONE_L3000,
                    BONE_L4000 = @BONE_L4000,
                    BONE_L6000 = @BONE_L6000,
                    BONE_L8000 = @BONE_L8000,
                    BONE_R125 = @BONE_R125,
                    BONE_R250 = @BONE_R250,
                    BONE_R500 = @BONE_R500,
                    BONE_R750 = @BONE_R750,
                    BONE_R1000 = @BONE_R1000,
                    BONE_R1500 = @BONE_R1500,
                    BONE_R2000 = @BONE_R2000,
                    BONE_R3000 = @BONE_R3000,
                    BONE_R4000 = @BONE_R4000,
                    BONE_R6000 = @BONE_R6000,
                    BONE_R8000 = @BONE_R8000,
                    BONE_L125_STATUS = @BONE_L125_STATUS,
                    BONE_L250_STATUS = @BONE_L250_STATUS,
                    BONE_L500_STATUS = @BONE_L500_STATUS,
                    BONE_L750_STATUS = @BONE_L750_STATUS,
                    BONE_L1000_STATUS = @BONE_L1000_STATUS,
                    BONE_L1500_STATUS = @BONE_L1500_STATUS,
                    BONE_L2000_STATUS = @BONE_L2000_STATUS,
                    BONE_L3000_STATUS = @BONE_L3000_STATUS,
                    BONE_L4000_STATUS = @BONE_L4000_STATUS,
                    BONE_L6000_STATUS = @BONE_L6000_STATUS,
                    BONE_L8000_STATUS = @BONE_L8000_STATUS,
                    BONE_R125_STATUS = @BONE_R125_STATUS,
                    BONE_R250_STATUS = @BONE_R250_STATUS,
                    BONE_R500_STATUS = @BONE_R500_STATUS,
                    BONE_R750_STATUS = @BONE_R750_STATUS,
                    BONE_R1000_STATUS = @BONE_R1000_STATUS,
                    BONE_R1500_STATUS = @BONE_R1500_STATUS,
                    BONE_R2000_STATUS = @BONE_R2000_STATUS,
                    BONE_R3000_STATUS = @BONE_R3000_STATUS,
                    BONE_R4000_STATUS = @BONE_R4000_STATUS,
                    BONE_R6000_STATUS = @BONE_R6000_STATUS,
                    BONE_R8000_STATUS = @BONE_R8000_STATUS,
                    BONE_MASK_L125 = @BONE_MASK_L125,
                    BONE_MASK_L250 = @BONE_MASK_L250,
                    BONE_MASK_L500 = @BONE_MASK_L500,
                    BONE_MASK_L750 = @BONE_MASK_L750,
                    BONE_MASK_L1000 = @BONE_MASK_L1000,
                    BONE_MASK_L1500 = @BONE_MASK_L1500,
                    BONE_MASK_L2000 = @BONE_MASK_L2000,
                    BONE_MASK_L3000 = @BONE_MASK_L3000,
                    BONE_MASK_L4000 = @BONE_MASK_L4000,
                    BONE_MASK_L6000 = @BONE_MASK_L6000,
                    BONE_MASK_L8000 = @BONE_MASK_L8000,
                    BONE_MASK_R125 = @BONE_MASK_R125,
                    BONE_MASK_R250 = @BONE_MASK_R250,
                    BONE_MASK_R500 = @BONE_MASK_R500,
                    BONE_MASK_R750 = @BONE_MASK_R750,
                    BONE_MASK_R1000 = @BONE_MASK_R1000,
                    BONE_MASK_R1500 = @BONE_MASK_R1500,
                    BONE_MASK_R2000 = @BONE_MASK_R2000,
                    BONE_MASK_R3000 = @BONE_MASK_R3000,
                    BONE_MASK_R4000 = @BONE_MASK_R4000,
                    BONE_MASK_R6000 = @BONE_MASK_R6000,
                    BONE_MASK_R8000 = @BONE_MASK_R8000,
                    BONE_MASK_L125_STATUS = @BONE_MASK_L125_STATUS,
                    BONE_MASK_L250_STATUS = @BONE_MASK_L250_STATUS,
                    BONE_MASK_L500_STATUS = @BONE_MASK_L500_STATUS,
                    BONE_MASK_L750_STATUS = @BONE_MASK_L750_STATUS,
                    BONE_MASK_L1000_STATUS = @BONE_MASK_L1000_STATUS,
                    BONE_MASK_L1500_STATUS = @BONE_MASK_L1500_STATUS,
                    BONE_MASK_L2000_STATUS = @BONE_MASK_L2000_STATUS,
                    BONE_MASK_L3000_STATUS = @BONE_MASK_L3000_STATUS,
                    BONE_MASK_L4000_STATUS = @BONE_MASK_L4000_STATUS,
                    BONE_MASK_L6000_STATUS = @BONE_MASK_L6000_STATUS,
                    BONE_MASK_L8000_STATUS = @BONE_MASK_L8000_STATUS,
                    BONE_MASK_R125_STATUS = @BONE_MASK_R125_STATUS,
                    BONE_MASK_R250_STATUS = @BONE_MASK_R250_STATUS,
                    BONE_MASK_R500_STATUS = @BONE_MASK_R500_STATUS,
                    BONE_MASK_R750_STATUS = @BONE_MASK_R750_STATUS,
                    BONE_MASK_R1000_STATUS = @BONE_MASK_R1000_STATUS,
                    BONE_MASK_R1500_STATUS = @BONE_MASK_R1500_STATUS,
                    BONE_MASK_R2000_STATUS = @BONE_MASK_R2000_STATUS,
                    BONE_MASK_R3000_STATUS = @BONE_MASK_R3000_STATUS,
                    BONE_MASK_R4000_STATUS = @BONE_MASK_R4000_STATUS,
                    BONE_MASK_R6000_STATUS = @BONE_MASK_R6000_STATUS,
                    BONE_MASK_R8000_STATUS = @BONE_MASK_R8000_STATUS WHERE ID = @ID";

                    // The bone statement gets a new command on the open connection, with @ID bound
                    // again because parameters belong to each command.
                    cmd = new SQLiteCommand(strSQL, cn);
                    cmd.Parameters.AddWithValue("@ID", sa.ID);

                    foreach (SQLiteParameter p in bcLeftLevelsParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        // Same Int32 typing as the air-conduction parameters, giving 88 bone
                        // parameters plus @ID in total.
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in bcLeftLevelsStatusParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in bcLeftMaskLevelsParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }
                    foreach (SQLiteParameter p in bcLeftMaskLevelsStatusParam)
                    {
                        p.DbType = System.Data.DbType.Int32;
                        cmd.Parameters.Add(p);
                    }

                    cmd.ExecuteNonQuery();
                }

                //Finally update the patient
                UpdateLatestAudiogramOnPatient(sa);
                // Returns 1 after the patient update whether or not that update succeeded.
                return 1;
            }
            catch (Exception err)
            {
                // A failure in any of the three statements shows the exception and returns -1;
                // statements that already ran stay written.
                MessageBox.Show(err.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
        }

        #endregion

        #region Helper Methods... :(

        /// <summary>
        /// Writes up to 20 custom fields into a report row as numbered name and value column pairs.
        /// shadow is the prefix that AddIMColumns' names carry: empty for the main block and
        /// SHADOW_ for the second. Field i goes to slot i, so with three fields slot 03 holds the
        /// third field's Key and Value and slots 04 to 20 get empty text; fields after the 20th are
        /// not written. The row's table must contain every CUSTOM_FIELD_ID column AddIMColumns
        /// creates, or the indexer throws.
        /// </summary>
        private void FillCustomFields(DataRow dr, CustomFieldObject fields, string shadow)
        {
            string number = "";
            // The 20 slots must match the 20 pairs AddIMColumns creates; raising one without the
            // other makes the indexer throw for the extra slots.
            int ma = 20;
            for (int i = 1; i <= ma; i++)
            {
                // Pads single digits to two characters: i = 3 gives "03" and i = 12 gives "12",
                // matching names such as CUSTOM_FIELD_ID03_NAME.
                if (i > 0 && i < 10)
                    number = "0" + i;
                else
                    number = "" + i;

                // Count >= i tests whether a field exists for slot i, since slot i maps to list
                // index i - 1.
                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + number + "_NAME"] = fields.Items[i - 1].Key;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + number + "_NAME"] = "";

                // The same existence test guards the value column, so a slot's name and value are
                // either both set or both empty.
                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + number + "_VALUE"] = fields.Items[i - 1].Value;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + number + "_VALUE"] = "";
            }
        }

        /// <summary>
        /// Fills the label columns of a report row with text from LanguageManager, builds the two
        /// full-name columns, and replaces AUDIOMETER_TYPE with its display form; the SHADOW_ block
        /// repeats all of this for the second set of columns. Every column named here must exist in
        /// the row's table, as AddIMColumns provides. AUDIOMETER_TYPE is overwritten from its own
        /// value, so calling this twice on one row runs GetFriendlyType on text it has already
        /// converted.
        /// </summary>
        private void FillSupportStrings(DataRow dr)
        {
            // Labels come from LanguageManager by numeric item key, so they follow the active
            // language rather than being fixed text.
            dr["TXT_FIRST_NAME"] = LanguageManager.GetInstance.GetItem(24);
            dr["TXT_SECOND_NAME"] = LanguageManager.GetInstance.GetItem(25);
            dr["TXT_LAST_NAME"] = LanguageManager.GetInstance.GetItem(26);
            // Names are joined with single spaces, so an empty second name leaves two spaces
            // between first and last name. Both full-name columns receive the same text, and
            // DBNull parts join as empty strings.
            dr["PAT_FULL_NAME_1"] = dr["PAT_FIRST_NAME"] + " " + dr["PAT_SECOND_NAME"] + " " + dr["PAT_LAST_NAME"];
            dr["PAT_FULL_NAME_2"] = dr["PAT_FIRST_NAME"] + " " + dr["PAT_SECOND_NAME"] + " " + dr["PAT_LAST_NAME"];
            dr["TXT_ADRESS"] = LanguageManager.GetInstance.GetItem(39);
            dr["TXT_TEST_MEMO"] = LanguageManager.GetInstance.GetItem(43);
            dr["TXT_ID"] = LanguageManager.GetInstance.GetItem(20);
            dr["TXT_ZIP"] = LanguageManager.GetInstance.GetItem(28);
            dr["TXT_SEX"] = LanguageManager.GetInstance.GetItem(21);
            dr["TXT_CITY"] = LanguageManager.GetInstance.GetItem(29);
            dr["TXT_BIRTHDATE"] = LanguageManager.GetInstance.GetItem(22);
            dr["TXT_AGE"] = LanguageManager.GetInstance.GetItem(38);
            dr["TXT_PHONE"] = LanguageManager.GetInstance.GetItem(31);
            // TXT_NOTE uses the same item, 43, as TXT_TEST_MEMO, so both columns show the same
            // label.
            dr["TXT_NOTE"] = LanguageManager.GetInstance.GetItem(43);
            dr["TXT_COMPANY_SCHOOL"] = LanguageManager.GetInstance.GetItem(34);
            dr["TXT_DEPARTMENT"] = LanguageManager.GetInstance.GetItem(35);
            dr["TXT_OP_NAME"] = LanguageManager.GetInstance.GetItem(14);

            dr["TXT_Frequency"] = LanguageManager.GetInstance.GetItem(311);
            dr["TXT_AIR_LEFT"] = LanguageManager.GetInstance.GetItem(412);
            dr["TXT_AIR_RIGHT"] = LanguageManager.GetInstance.GetItem(413);
            dr["TXT_AIR_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(414);
            dr["TXT_AIR_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(415);
            dr["TXT_BONE_LEFT"] = LanguageManager.GetInstance.GetItem(416);
            dr["TXT_BONE_RIGHT"] = LanguageManager.GetInstance.GetItem(417);
            dr["TXT_BONE_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(418);
            dr["TXT_BONE_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(419);

            dr["TXT_AUDIOMETER_INFO"] = LanguageManager.GetInstance.GetItem(425);
            // The three audiometer labels get a colon appended to the translated text.
            dr["TXT_AUDIOMETER_CALIBRATION_DATE"] = LanguageManager.GetInstance.GetItem(426) + ":";
            dr["TXT_AUDIOMETER_TYPE"] = LanguageManager.GetInstance.GetItem(427) + ":";
            dr["TXT_AUDIOMETER_SERIAL_NUMBER"] = LanguageManager.GetInstance.GetItem(428) + ":";

            // SISI labels join a fixed prefix such as "SISI 1dB " with item 304 for every _LEFT
            // label and item 305 for every _RIGHT label. The threshold labels put item 422 between
            // "SISI " and the side text.
            dr["TXT_SISI_1DB_LEFT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_1DB_RIGHT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_2DB_LEFT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_2DB_RIGHT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_5DB_LEFT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_5DB_RIGHT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_Threshold_LEFT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_Threshold_RIGHT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(305);
            // AUDIOMETER_TYPE must already hold the raw type text when this runs; GetFriendlyType
            // replaces it with the brand and the display form.
            dr["AUDIOMETER_TYPE"] = GetFriendlyType(dr["AUDIOMETER_TYPE"].ToString());

            //Shadow data
            dr["SHADOW_TXT_FIRST_NAME"] = LanguageManager.GetInstance.GetItem(24);
            dr["SHADOW_TXT_SECOND_NAME"] = LanguageManager.GetInstance.GetItem(25);
            dr["SHADOW_TXT_LAST_NAME"] = LanguageManager.GetInstance.GetItem(26);
            // The shadow full names follow the same joining rule as the main ones, reading the
            // SHADOW_PAT name columns.
            dr["SHADOW_PAT_FULL_NAME_1"] = dr["SHADOW_PAT_FIRST_NAME"] + " " + dr["SHADOW_PAT_SECOND_NAME"] + " " + dr["SHADOW_PAT_LAST_NAME"];
            dr["SHADOW_PAT_FULL_NAME_2"] = dr["SHADOW_PAT_FIRST_NAME"] + " " + dr["SHADOW_PAT_SECOND_NAME"] + " " + dr["SHADOW_PAT_LAST_NAME"];
            dr["SHADOW_TXT_ADRESS"] = LanguageManager.GetInstance.GetItem(39);
            dr["SHADOW_TXT_TEST_MEMO"] = LanguageManager.GetInstance.GetItem(43);
            dr["SHADOW_TXT_ID"] = LanguageManager.GetInstance.GetItem(20);
            dr["SHADOW_TXT_ZIP"] = LanguageManager.GetInstance.GetItem(28);
            dr["SHADOW_TXT_SEX"] = LanguageManager.GetInstance.GetItem(21);
            dr["SHADOW_TXT_CITY"] = LanguageManager.GetInstance.GetItem(29);
            dr["SHADOW_TXT_BIRTHDATE"] = LanguageManager.GetInstance.GetItem(22);
            dr["SHADOW_TXT_AGE"] = LanguageManager.GetInstance.GetItem(38);
            dr["SHADOW_TXT_PHONE"] = LanguageManager.GetInstance.GetItem(31);
            dr["SHADOW_TXT_NOTE"] = LanguageManager.GetInstance.GetItem(43);
            dr["SHADOW_TXT_COMPANY_SCHOOL"] = LanguageManager.GetInstance.GetItem(34);
            dr["SHADOW_TXT_DEPARTMENT"] = LanguageManager.GetInstance.GetItem(35);
            dr["SHADOW_TXT_OP_NAME"] = LanguageManager.GetInstance.GetItem(14);
            dr["SHADOW_TXT_Frequency"] = LanguageManager.GetInstance.GetItem(311);
            dr["SHADOW_TXT_AIR_LEFT"] = LanguageManager.GetInstance.GetItem(412);
            dr["SHADOW_TXT_AIR_RIGHT"] = LanguageManager.GetInstance.GetItem(413);
            dr["SHADOW_TXT_AIR_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(414);
            dr["SHADOW_TXT_AIR_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(415);
            dr["SHADOW_TXT_BONE_LEFT"] = LanguageManager.GetInstance.GetItem(416);
            dr["SHADOW_TXT_BONE_RIGHT"] = LanguageManager.GetInstance.GetItem(417);
            dr["SHADOW_TXT_BONE_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(418);
            dr["SHADOW_TXT_BONE_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(419);
            dr["SHADOW_TXT_AUDIOMETER_INFO"] = LanguageManager.GetInstance.GetItem(425);
            dr["SHADOW_TXT_AUDIOMETER_CALIBRATION_DATE"] = LanguageManager.GetInstance.GetItem(426) + ":";
            dr["SHADOW_TXT_AUDIOMETER_TYPE"] = LanguageManager.GetInstance.GetItem(427) + ":";
            dr["SHADOW_TXT_AUDIOMETER_SERIAL_NUMBER"] = LanguageManager.GetInstance.GetItem(428) + ":";
            dr["SHADOW_TXT_SISI_1DB_LEFT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(304);
            dr["SHADOW_TXT_SISI_1DB_RIGHT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(305);
            dr["SHADOW_TXT_SISI_2DB_LEFT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(304);
            dr["SHADOW_TXT_SISI_2DB_RIGHT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(305);
            dr["SHADOW_TXT_SISI_5DB_LEFT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(304);
            dr["SHADOW_TXT_SISI_5DB_RIGHT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(305);
            dr["SHADOW_TXT_SISI_Threshold_LEFT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(304);
            dr["SHADOW_TXT_SISI_Threshold_RIGHT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(305);
            // Same one-time rule as the main AUDIOMETER_TYPE: SHADOW_AUDIOMETER_TYPE must hold raw
            // type text before this call.
            dr["SHADOW_AUDIOMETER_TYPE"] = GetFriendlyType(dr["SHADOW_AUDIOMETER_TYPE"].ToString());
        }

        /// <summary>
        /// Turns raw instrument type text into the brand, a space and a display form. USB is tested
        /// first, then TSM, then SM, and the order matters because "TSM" contains "SM". For
        /// "XTSM12" the TSM test finds index 1 and gives "TSM-12", whereas testing SM first would
        /// find index 2 and give "SM-12". For "AUSB3" the display form is "USB3". Text matching
        /// none of the three gives only the brand followed by a space.
        /// </summary>
        private string GetFriendlyType(string type)
        {
            string friendlyType = "";
            // IndexOf(string) without a StringComparison is case-sensitive and culture-sensitive,
            // so lowercase "usb" does not match.
            if (type.IndexOf("USB") != -1)
                friendlyType = "USB" + type.Substring(type.IndexOf("USB") + 3);
            else if (type.IndexOf("TSM") != -1)
                friendlyType = "TSM-" + type.Substring(type.IndexOf("TSM") + 3);
            else if (type.IndexOf("SM") != -1)
                friendlyType = "SM-" + type.Substring(type.IndexOf("SM") + 2);

            // BrandString from SetupManager always leads the result, even when friendlyType is
            // empty.
            return SetupManager.GetInstance.BrandString + " " + friendlyType;
        }
        #endregion

        #region Creating Column Structures for the various reports :S

        /// <summary>
        /// Creates a data column for the merged AC/BC/MASK columns used in the IM report.
        /// </summary>   
        private ArrayList AddIMColumns()
        {
            // Returns the ordered column names for the IM report row. A main block comes first:
            // test, patient and operator fields, 20 custom-field slots, air, masking and bone
            // values, image columns, SISI values and audiometer details. A block of
            // SHADOW_-prefixed names in the same grouping follows. TXT_ label columns are filled
            // by FillSupportStrings and CUSTOM_FIELD_ID pairs by FillCustomFields, so a name
            // changed here must change there too.
            ArrayList alColumns = new ArrayList();

            //COMMON DATA 
            alColumns.Add("TEST_ID");
            alColumns.Add("TEST_DATE");
            alColumns.Add("TEST_TIME");
            alColumns.Add("TXT_TEST_MEMO");
            alColumns.Add("TEST_MEMO");
            alColumns.Add("TXT_ID");
            alColumns.Add("PAT_ID");
            alColumns.Add("TXT_FIRST_NAME");
            alColumns.Add("PAT_FIRST_NAME");
            alColumns.Add("TXT_SECOND_NAME");
            alColumns.Add("PAT_SECOND_NAME");
            alColumns.Add("TXT_LAST_NAME");
            alColumns.Add("PAT_LAST_NAME");
            // Both full-name columns are filled by FillSupportStrings from the three name columns
            // above them.
            alColumns.Add("PAT_FULL_NAME_1");
            alColumns.Add("PAT_FULL_NAME_2");
            alColumns.Add("TXT_ADRESS");
            alColumns.Add("PAT_ADRESS");
            alColumns.Add("TXT_ZIP");
            alColumns.Add("PAT_ZIP");
            alColumns.Add("TXT_SEX");
            alColumns.Add("PAT_GENDER");
            alColumns.Add("TXT_CITY");
            alColumns.Add("PAT_CITY");
            alColumns.Add("TXT_BIRTHDATE");
            alColumns.Add("PAT_BIRTHDATE");
            alColumns.Add("TXT_AGE");
            alColumns.Add("PAT_AGE");
            alColumns.Add("TXT_PHONE");
            alColumns.Add("PAT_PHONE");
            alColumns.Add("TXT_NOTE");
            alColumns.Add("PAT_NOTE");
            alColumns.Add("TXT_COMPANY_SCHOOL");
            alColumns.Add("PAT_COMPANY_SCHOOL");
            alColumns.Add("TXT_DEPARTMENT");
            alColumns.Add("PAT_DEPARTMENT");
            alColumns.Add("TXT_OP_NAME");
            alColumns.Add("OP_NAME");
            alColumns.Add("OP_PHONE");
            alColumns.Add("OP_ADR_1");
            alColumns.Add("OP_ADR_2");
            alColumns.Add("OP_ADR_3");
            alColumns.Add("OP_CITY");
            alColumns.Add("OP_ADDRESS");
            // A slash is allowed in a DataColumn name, but any DataColumn expression or row filter
            // that refers to this column must wrap its name in square brackets.
            alColumns.Add("OP_Clinic/Company");

            //
            //Create the custom columns
            //
            string number = "";
            // Produces CUSTOM_FIELD_ID01_NAME and CUSTOM_FIELD_ID01_VALUE through
            // CUSTOM_FIELD_ID20_VALUE, 40 names in all, with the same two-digit padding as
            // FillCustomFields.
            int ma = 20;
            for (int i = 1; i <= ma; i++)
            {
                if (i > 0 && i < 10)
                    number = "0" + i;
                else
                    number = "" + i;
                alColumns.Add("CUSTOM_FIELD_ID" + number + "_NAME");
                alColumns.Add("CUSTOM_FIELD_ID" + number + "_VALUE");
            }

            //Audiogram data
            alColumns.Add("TXT_Frequency");
            // Frequency value columns follow the order of the frequencies field, all left-side
            // columns first and then the right side.
            alColumns.Add("TXT_AIR_LEFT");
            alColumns.Add("TXT_AIR_RIGHT");
            alColumns.Add("AIR_L125");
            alColumns.Add("AIR_L250");
            alColumns.Add("AIR_L500");
            alColumns.Add("AIR_L750");
            alColumns.Add("AIR_L1000");
            alColumns.Add("AIR_L1500");
            alColumns.Add("AIR_L2000");
            alColumns.Add("AIR_L3000");
            alColumns.Add("AIR_L4000");
            alColumns.Add("AIR_L6000");
            alColumns.Add("AIR_L8000");
            alColumns.Add("AIR_R125");
            alColumns.Add("AIR_R250");
            alColumns.Add("AIR_R500");
            alColumns.Add("AIR_R750");
            alColumns.Add("AIR_R1000");
            alColumns.Add("AIR_R1500");
            alColumns.Add("AIR_R2000");
            alColumns.Add("AIR_R3000");
            alColumns.Add("AIR_R4000");
            alColumns.Add("AIR_R6000");
            alColumns.Add("AIR_R8000");

            alColumns.Add("TXT_AIR_MASK_LEFT");
            alColumns.Add("TXT_AIR_MASK_RIGHT");
            // DataTable looks up column names case-insensitively unless two columns differ only by
            // case, so a lookup for AIR_MASK_L125 still finds this AiR_MASK_L125 column.
            alColumns.Add("AiR_MASK_L125");
            alColumns.Add("AiR_MASK_L250");
            alColumns.Add("AiR_MASK_L500");
            alColumns.Add("AiR_MASK_L750");
            alColumns.Add("AiR_MASK_L1000");
            alColumns.Add("AiR_MASK_L1500");
            alColumns.Add("AiR_MASK_L2000");
            alColumns.Add("AiR_MASK_L3000");
            alColumns.Add("AiR_MASK_L4000");
            alColumns.Add("AiR_MASK_L6000");
            alColumns.Add("AiR_MASK_L8000");
            alColumns.Add("AiR_MASK_R125");
            alColumns.Add("AiR_MASK_R250");
            alColumns.Add("AiR_MASK_R500");
            alColumns.Add("AiR_MASK_R750");
            alColumns.Add("AiR_MASK_R1000");
            alColumns.Add("AiR_MASK_R1500");
            alColumns.Add("AiR_MASK_R2000");
            alColumns.Add("AiR_MASK_R3000");
            alColumns.Add("AiR_MASK_R4000");
            alColumns.Add("AiR_MASK_R6000");
            alColumns.Add("AiR_MASK_R8000");

            alColumns.Add("TXT_BONE_LEFT");
            alColumns.Add("TXT_BONE_RIGHT");
            // Bone level columns follow the same left-then-right, low-to-high order as the air
            // columns.
            alColumns.Add("BONE_L125");
            alColumns.Add("BONE_L250");
            alColumns.Add("BONE_L500");
            alColumns.Add("BONE_L750");
            alColumns.Add("BONE_L1000");
            alColumns.Add("BONE_L1500");
            alColumns.Add("BONE_L2000");
            alColumns.Add("BONE_L3000");
            alColumns.Add("BONE_L4000");
            alColumns.Add("BONE_L6000");
            alColumns.Add("BONE_R125");
            alColumns.Add("BONE_R250");
            alColumns.Add("BONE_R500");
            alColumns.Add("BONE_R750");
            alColumns.Add("BONE_R1000");
            alColumns.Add("BONE_R1500");
            alColumns.Add("BONE_R2000");
            alColumns.Add("BONE_R3000");
            alColumns.Add("BONE_R4000");
            alColumns.Add("BONE_R6000");            

            alColumns.Add("TXT_BONE_MASK_LEFT");
            alColumns.Add("TXT_BONE_MASK_RIGHT");
            alColumns.Add("BONE_MASK_L125");
            alColumns.Add("BONE_MASK_L250");
            alColumns.Add("BONE_MASK_L500");
            alColumns.Add("BONE_MASK_L750");
            alColumns.Add("BONE_MASK_L1000");
            alColumns.Add("BONE_MASK_L1500");
            alColumns.Add("BONE_MASK_L2000");
            alColumns.Add("BONE_MASK_L3000");
            alColumns.Add("BONE_MASK_L4000");
            alColumns.Add("BONE_MASK_L6000");
            alColumns.Add("BONE_MASK_R125");
            alColumns.Add("BONE_MASK_R250");
            alColumns.Add("BONE_MASK_R500");
            alColumns.Add("BONE_MASK_R750");
            alColumns.Add("BONE_MASK_R1000");
            alColumns.Add("BONE_MASK_R1500");
            alColumns.Add("BONE_MASK_R2000");
            alColumns.Add("BONE_MASK_R3000");
            alColumns.Add("BONE_MASK_R4000");
            alColumns.Add("BONE_MASK_R6000");

            // The image and mono-flag columns are not written by FillSupportStrings or
            // FillCustomFields.
            alColumns.Add("LEFT_IMG");
            alColumns.Add("RIGHT_IMG");            
            alColumns.Add("MONO_IMG");
            alColumns.Add("MONO_Audiogram_Flag");

            //Sisi data
            alColumns.Add("TXT_SISI_1DB_LEFT");
            alColumns.Add("TXT_SISI_1DB_RIGHT");
            // Each SISI block has two label columns followed by its left and right value columns
            // in frequency order; the 1dB, threshold, 2dB and 5dB blocks share this shape.
            alColumns.Add("SISI_1DB_L125");
            alColumns.Add("SISI_1DB_L250");
            alColumns.Add("SISI_1DB_L500");
            alColumns.Add("SISI_1DB_L750");
            alColumns.Add("SISI_1DB_L1000");
            alColumns.Add("SISI_1DB_L1500");
            alColumns.Add("SISI_1DB_L2000");
            alColumns.Add("SISI_1DB_L3000");
            alColumns.Add("SISI_1DB_L4000");
            alColumns.Add("SISI_1DB_L6000");
            alColumns.Add("SISI_1DB_L8000");
            alColumns.Add("SISI_1DB_R125");
            alColumns.Add("SISI_1DB_R250");
            alColumns.Add("SISI_1DB_R500");
            alColumns.Add("SISI_1DB_R750");
            alColumns.Add("SISI_1DB_R1000");
            alColumns.Add("SISI_1DB_R1500");
            alColumns.Add("SISI_1DB_R2000");
            alColumns.Add("SISI_1DB_R3000");
            alColumns.Add("SISI_1DB_R4000");
            alColumns.Add("SISI_1DB_R6000");
            alColumns.Add("SISI_1DB_R8000");
            alColumns.Add("TXT_SISI_Threshold_LEFT");
            alColumns.Add("TXT_SISI_Threshold_RIGHT");
            // The SISI_TH columns pair with the TXT_SISI_Threshold labels that FillSupportStrings
            // builds from item 422.
            alColumns.Add("SISI_TH_L125");
            alColumns.Add("SISI_TH_L250");
            alColumns.Add("SISI_TH_L500");
            alColumns.Add("SISI_TH_L750");
            alColumns.Add("SISI_TH_L1000");
            alColumns.Add("SISI_TH_L1500");
            alColumns.Add("SISI_TH_L2000");
            alColumns.Add("SISI_TH_L3000");
            alColumns.Add("SISI_TH_L4000");
            alColumns.Add("SISI_TH_L6000");
            alColumns.Add("SISI_TH_L8000");
            alColumns.Add("SISI_TH_R125");
            alColumns.Add("SISI_TH_R250");
            alColumns.Add("SISI_TH_R500");
            alColumns.Add("SISI_TH_R750");
            alColumns.Add("SISI_TH_R1000");
            alColumns.Add("SISI_TH_R1500");
            alColumns.Add("SISI_TH_R2000");
            alColumns.Add("SISI_TH_R3000");
            alColumns.Add("SISI_TH_R4000");
            alColumns.Add("SISI_TH_R6000");
            alColumns.Add("SISI_TH_R8000");
            alColumns.Add("TXT_SISI_2DB_LEFT");
            alColumns.Add("TXT_SISI_2DB_RIGHT");
            alColumns.Add("SISI_2DB_L125");
            alColumns.Add("SISI_2DB_L250");
            alColumns.Add("SISI_2DB_L500");
            alColumns.Add("SISI_2DB_L750");
            alColumns.Add("SISI_2DB_L1000");
            alColumns.Add("SISI_2DB_L1500");
            alColumns.Add("SISI_2DB_L2000");
            alColumns.Add("SISI_2DB_L3000");
            alColumns.Add("SISI_2DB_L4000");
            alColumns.Add("SISI_2DB_L6000");
            alColumns.Add("SISI_2DB_L8000");
            alColumns.Add("SISI_2DB_R125");
            alColumns.Add("SISI_2DB_R250");
            alColumns.Add("SISI_2DB_R500");
            alColumns.Add("SISI_2DB_R750");
            alColumns.Add("SISI_2DB_R1000");
            alColumns.Add("SISI_2DB_R1500");
            alColumns.Add("SISI_2DB_R2000");
            alColumns.Add("SISI_2DB_R3000");
            alColumns.Add("SISI_2DB_R4000");
            alColumns.Add("SISI_2DB_R6000");
            alColumns.Add("SISI_2DB_R8000");

            alColumns.Add("TXT_SISI_5DB_LEFT");
            alColumns.Add("TXT_SISI_5DB_RIGHT");
            alColumns.Add("SISI_5DB_L125");
            alColumns.Add("SISI_5DB_L250");
            alColumns.Add("SISI_5DB_L500");
            alColumns.Add("SISI_5DB_L750");
            alColumns.Add("SISI_5DB_L1000");
            alColumns.Add("SISI_5DB_L1500");
            alColumns.Add("SISI_5DB_L2000");
            alColumns.Add("SISI_5DB_L3000");
            alColumns.Add("SISI_5DB_L4000");
            alColumns.Add("SISI_5DB_L6000");
            alColumns.Add("SISI_5DB_L8000");
            alColumns.Add("SISI_5DB_R125");
            alColumns.Add("SISI_5DB_R250");
            alColumns.Add("SISI_5DB_R500");
            alColumns.Add("SISI_5DB_R750");
            alColumns.Add("SISI_5DB_R1000");
            alColumns.Add("SISI_5DB_R1500");
            alColumns.Add("SISI_5DB_R2000");
            alColumns.Add("SISI_5DB_R3000");
            alColumns.Add("SISI_5DB_R4000");
            alColumns.Add("SISI_5DB_R6000");
            alColumns.Add("SISI_5DB_R8000");

            // Each audiometer value column sits next to its TXT_ label. AUDIOMETER_TYPE holds raw
            // type text until FillSupportStrings converts it to display form.
            alColumns.Add("TXT_AUDIOMETER_INFO");
            alColumns.Add("AUDIOMETER_CALIBRATION_DATE");            
            alColumns.Add("TXT_AUDIOMETER_CALIBRATION_DATE");                     
            alColumns.Add("AUDIOMETER_SERIAL_NUMBER");
            alColumns.Add("TXT_AUDIOMETER_SERIAL_NUMBER");            
            alColumns.Add("AUDIOMETER_TYPE");
            alColumns.Add("TXT_AUDIOMETER_TYPE");            
            

            //Shadow data
            alColumns.Add("SHADOW_TEST_ID");
            // Second block: the main names with a SHADOW_ prefix, grouped the same way, which
            // FillSupportStrings and FillCustomFields fill through the same prefix.
            alColumns.Add("SHADOW_TEST_DATE");
            alColumns.Add("SHADOW_TEST_TIME");
            alColumns.Add("SHADOW_TXT_TEST_MEMO");
            alColumns.Add("SHADOW_TEST_MEMO");
            alColumns.Add("SHADOW_TXT_ID");
            alColumns.Add("SHADOW_PAT_ID");
            alColumns.Add("SHADOW_TXT_FIRST_NAME");
            alColumns.Add("SHADOW_PAT_FIRST_NAME");
            alColumns.Add("SHADOW_TXT_SECOND_NAME");
            alColumns.Add("SHADOW_PAT_SECOND_NAME");
            alColumns.Add("SHADOW_TXT_LAST_NAME");
            alColumns.Add("SHADOW_PAT_LAST_NAME");
            alColumns.Add("SHADOW_PAT_FULL_NAME_1");
            alColumns.Add("SHADOW_PAT_FULL_NAME_2");
            alColumns.Add("SHADOW_TXT_ADRESS");
            alColumns.Add("SHADOW_PAT_ADRESS");
            alColumns.Add("SHADOW_TXT_ZIP");
            alColumns.Add("SHADOW_PAT_ZIP");
            alColumns.Add("SHADOW_TXT_SEX");
            alColumns.Add("SHADOW_PAT_GENDER");
            alColumns.Add("SHADOW_TXT_CITY");
            alColumns.Add("SHADOW_PAT_CITY");
            alColumns.Add("SHADOW_TXT_BIRTHDATE");
            alColumns.Add("SHADOW_PAT_BIRTHDATE");
            alColumns.Add("SHADOW_TXT_AGE");
            alColumns.Add("SHADOW_PAT_AGE");
            alColumns.Add("SHADOW_TXT_PHONE");
            alColumns.Add("SHADOW_PAT_PHONE");
            alColumns.Add("SHADOW_TXT_NOTE");
            alColumns.Add("SHADOW_PAT_NOTE");
            alColumns.Add("SHADOW_TXT_COMPANY_SCHOOL");
            alColumns.Add("SHADOW_PAT_COMPANY_SCHOOL");
            alColumns.Add("SHADOW_TXT_DEPARTMENT");
            alColumns.Add("SHADOW_PAT_DEPARTMENT");
            alColumns.Add("SHADOW_TXT_OP_NAME");
            alColumns.Add("SHADOW_OP_NAME");
            alColumns.Add("SHADOW_OP_PHONE");
            alColumns.Add("SHADOW_OP_ADR_1");
            alColumns.Add("SHADOW_OP_ADR_2");
            alColumns.Add("SHADOW_OP_ADR_3");
            alColumns.Add("SHADOW_OP_ADDRESS");
            alColumns.Add("SHADOW_OP_Clinic/Company");

            //
            //Create the shadow custom columns
            //
            number = "";
            // The counter and limit are reset and the loop repeated with the SHADOW_ prefix,
            // matching FillCustomFields when it is given "SHADOW_".
            ma = 20;
            for (int i = 1; i <= ma; i++)
            {
                if (i > 0 && i < 10)
                    number = "0" + i;
                else
                    number = "" + i;

                alColumns.Add("SHADOW_CUSTOM_FIELD_ID" + number + "_NAME");
                alColumns.Add("SHADOW_CUSTOM_FIELD_ID" + number + "_VALUE");
            }

            //Audiogram data
            alColumns.Add("SHADOW_TXT_Frequency");            
            // Shadow audiogram columns keep the same frequency order and left-then-right layout as
            // the main block.
            alColumns.Add("SHADOW_TXT_AIR_LEFT");
            alColumns.Add("SHADOW_TXT_AIR_RIGHT");
            alColumns.Add("SHADOW_AIR_L125");
            alColumns.Add("SHADOW_AIR_L250");
            alColumns.Add("SHADOW_AIR_L500");
            alColumns.Add("SHADOW_AIR_L750");
            alColumns.Add("SHADOW_AIR_L1000");
            alColumns.Add("SHADOW_AIR_L1500");
            alColumns.Add("SHADOW_AIR_L2000");
            alColumns.Add("SHADOW_AIR_L3000");
            alColumns.Add("SHADOW_AIR_L4000");
            alColumns.Add("SHADOW_AIR_L6000");
            alColumns.Add("SHADOW_AIR_L8000");
            alColumns.Add("SHADOW_AIR_R125");
            alColumns.Add("SHADOW_AIR_R250");
            alColumns.Add("SHADOW_AIR_R500");
            alColumns.Add("SHADOW_AIR_R750");
            alColumns.Add("SHADOW_AIR_R1000");
            alColumns.Add("SHADOW_AIR_R1500");
            alColumns.Add("SHADOW_AIR_R2000");
            alColumns.Add("SHADOW_AIR_R3000");
            alColumns.Add("SHADOW_AIR_R4000");
            alColumns.Add("SHADOW_AIR_R6000");
            alColumns.Add("SHADOW_AIR_R8000");

            alColumns.Add("SHADOW_TXT_AIR_MASK_LEFT");
            alColumns.Add("SHADOW_TXT_AIR_MASK_RIGHT");
            alColumns.Add("SHADOW_AiR_MASK_L125");
            alColumns.Add("SHADOW_AiR_MASK_L250");
            alColumns.Add("SHADOW_AiR_MASK_L500");
            alColumns.Add("SHADOW_AiR_MASK_L750");
            alColumns.Add("SHADOW_AiR_MASK_L1000");
            alColumns.Add("SHADOW_AiR_MASK_L1500");
            alColumns.Add("SHADOW_AiR_MASK_L2000");
            alColumns.Add("SHADOW_AiR_MASK_L3000");
            alColumns.Add("SHADOW_AiR_MASK_L4000");
            alColumns.Add("SHADOW_AiR_MASK_L6000");
            alColumns.Add("SHADOW_AiR_MASK_L8000");
            alColumns.Add("SHADOW_AiR_MASK_R125");
            alColumns.Add("SHADOW_AiR_MASK_R250");
            alColumns.Add("SHADOW_AiR_MASK_R500");
            alColumns.Add("SHADOW_AiR_MASK_R750");
            alColumns.Add("SHADOW_AiR_MASK_R1000");
            alColumns.Add("SHADOW_AiR_MASK_R1500");
            alColumns.Add("SHADOW_AiR_MASK_R2000");
            alColumns.Add("SHADOW_AiR_MASK_R3000");
            alColumns.Add("SHADOW_AiR_MASK_R4000");
            alColumns.Add("SHADOW_AiR_MASK_R6000");
            alColumns.Add("SHADOW_AiR_MASK_R8000");

            alColumns.Add("SHADOW_TXT_BONE_LEFT");
            alColumns.Add("SHADOW_TXT_BONE_RIGHT");
            alColumns.Add("SHADOW_BONE_L125");
            alColumns.Add("SHADOW_BONE_L250");
            alColumns.Add("SHADOW_BONE_L500");
            alColumns.Add("SHADOW_BONE_L750");
            alColumns.Add("SHADOW_BONE_L1000");
            alColumns.Add("SHADOW_BONE_L1500");
            alColumns.Add("SHADOW_BONE_L2000");
            alColumns.Add("SHADOW_BONE_L3000");
            alColumns.Add("SHADOW_BONE_L4000");
            alColumns.Add("SHADOW_BONE_L6000");
            alColumns.Add("SHADOW_BONE_R125");
            alColumns.Add("SHADOW_BONE_R250");
            alColumns.Add("SHADOW_BONE_R500");
            alColumns.Add("SHADOW_BONE_R750");
            alColumns.Add("SHADOW_BONE_R1000");
            alColumns.Add("SHADOW_BONE_R1500");
            alColumns.Add("SHADOW_BONE_R2000");
            alColumns.Add("SHADOW_BONE_R3000");
            alColumns.Add("SHADOW_BONE_R4000");
            alColumns.Add("SHADOW_BONE_R6000");
            
            alColumns.Add("SHADOW_TXT_BONE_MASK_LEFT");
            alColumns.Add("SHADOW_TXT_BONE_MASK_RIGHT");
            alColumns.Add("SHADOW_BONE_MASK_L125");
            alColumns.Add("SHADOW_BONE_MASK_L250");
            alColumns.Add("SHADOW_BONE_MASK_L500");
            alColumns.Add("SHADOW_BONE_MASK_L750");
            alColumns.Add("SHADOW_BONE_MASK_L1000");
            alColumns.Add("SHADOW_BONE_MASK_L1500");
            alColumns.Add("SHADOW_BONE_MASK_L2000");
            alColumns.Add("SHADOW_BONE_MASK_L3000");
            alColumns.Add("SHADOW_BONE_MASK_L4000");
            alColumns.Add("SHADOW_BONE_MASK_L6000");            
            alColumns.Add("SHADOW_BONE_MASK_R125");
            alColumns.Add("SHADOW_BONE_MASK_R250");
            alColumns.Add("SHADOW_BONE_MASK_R500");
            alColumns.Add("SHADOW_BONE_MASK_R750");
            alColumns.Add("SHADOW_BONE_MASK_R1000");
            alColumns.Add("SHADOW_BONE_MASK_R1500");
            alColumns.Add("SHADOW_BONE_MASK_R2000");
            alColumns.Add("SHADOW_BONE_MASK_R3000");
            alColumns.Add("SHADOW_BONE_MASK_R4000");
            alColumns.Add("SHADOW_BONE_MASK_R6000");

            // Shadow image and flag columns, not written by the fill helpers.
            alColumns.Add("SHADOW_LEFT_IMG");
            alColumns.Add("SHADOW_RIGHT_IMG");
            alColumns.Add("SHADOW_MONO_IMG");
            alColumns.Add("SHADOW_MONO_Audiogram_Flag");

            //Sisi data 
            alColumns.Add("SHADOW_TXT_SISI_1DB_LEFT");
            // Shadow SISI blocks repeat the main 1dB, threshold, 2dB and 5dB layout with SHADOW_
            // names.
            alColumns.Add("SHADOW_TXT_SISI_1DB_RIGHT");
            alColumns.Add("SHADOW_SISI_1DB_L125");
            alColumns.Add("SHADOW_SISI_1DB_L250");
            alColumns.Add("SHADOW_SISI_1DB_L500");
            alColumns.Add("SHADOW_SISI_1DB_L750");
            alColumns.Add("SHADOW_SISI_1DB_L1000");
            alColumns.Add("SHADOW_SISI_1DB_L1500");
            alColumns.Add("SHADOW_SISI_1DB_L2000");
            alColumns.Add("SHADOW_SISI_1DB_L3000");
            alColumns.Add("SHADOW_SISI_1DB_L4000");
            alColumns.Add("SHADOW_SISI_1DB_L6000");
            alColumns.Add("SHADOW_SISI_1DB_L8000");
            alColumns.Add("SHADOW_SISI_1DB_R125");
            alColumns.Add("SHADOW_SISI_1DB_R250");
            alColumns.Add("SHADOW_SISI_1DB_R500");
            alColumns.Add("SHADOW_SISI_1DB_R750");
            alColumns.Add("SHADOW_SISI_1DB_R1000");
            alColumns.Add("SHADOW_SISI_1DB_R1500");
            alColumns.Add("SHADOW_SISI_1DB_R2000");
            alColumns.Add("SHADOW_SISI_1DB_R3000");
            alColumns.Add("SHADOW_SISI_1DB_R4000");
            alColumns.Add("SHADOW_SISI_1DB_R6000");
            alColumns.Add("SHADOW_SISI_1DB_R8000");
            alColumns.Add("SHADOW_TXT_SISI_Threshold_LEFT");
            alColumns.Add("SHADOW_TXT_SISI_Threshold_RIGHT");
            alColumns.Add("SHADOW_SISI_TH_L125");
            alColumns.Add("SHADOW_SISI_TH_L250");
            alColumns.Add("SHADOW_SISI_TH_L500");
            alColumns.Add("SHADOW_SISI_TH_L750");
            alColumns.Add("SHADOW_SISI_TH_L1000");
            alColumns.Add("SHADOW_SISI_TH_L1500");
            alColumns.Add("SHADOW_SISI_TH_L2000");
            alColumns.Add("SHADOW_SISI_TH_L3000");
            alColumns.Add("SHADOW_SISI_TH_L4000");
            alColumns.Add("SHADOW_SISI_TH_L6000");
            alColumns.Add("SHADOW_SISI_TH_L8000");
            alColumns.Add("SHADOW_SISI_TH_R125");
            alColumns.Add("SHADOW_SISI_TH_R250");
            alColumns.Add("SHADOW_SISI_TH_R500");
            alColumns.Add("SHADOW_SISI_TH_R750");
            alColumns.Add("SHADOW_SISI_TH_R1000");
            alColumns.Add("SHADOW_SISI_TH_R1500");
            alColumns.Add("SHADOW_SISI_TH_R2000");
            alColumns.Add("SHADOW_SISI_TH_R3000");
            alColumns.Add("SHADOW_SISI_TH_R4000");
            alColumns.Add("SHADOW_SISI_TH_R6000");
            alColumns.Add("SHADOW_SISI_TH_R8000");
            alColumns.Add("SHADOW_TXT_SISI_2DB_LEFT");
            alColumns.Add("SHADOW_TXT_SISI_2DB_RIGHT");
            alColumns.Add("SHADOW_SISI_2DB_L125");
            alColumns.Add("SHADOW_SISI_2DB_L250");
            alColumns.Add("SHADOW_SISI_2DB_L500");
            alColumns.Add("SHADOW_SISI_2DB_L750");
            alColumns.Add("SHADOW_SISI_2DB_L1000");
            alColumns.Add("SHADOW_SISI_2DB_L1500");
            alColumns.Add("SHADOW_SISI_2DB_L2000");
            alColumns.Add("SHADOW_SISI_2DB_L3000");
            alColumns.Add("SHADOW_SISI_2DB_L4000");
            alColumns.Add("SHADOW_SISI_2DB_L6000");
            alColumns.Add("SHADOW_SISI_2DB_L8000");
            alColumns.Add("SHADOW_SISI_2DB_R125");
            alColumns.Add("SHADOW_SISI_2DB_R250");
            alColumns.Add("SHADOW_SISI_2DB_R500");
            alColumns.Add("SHADOW_SISI_2DB_R750");
            alColumns.Add("SHADOW_SISI_2DB_R1000");
            alColumns.Add("SHADOW_SISI_2DB_R1500");
            alColumns.Add("SHADOW_SISI_2DB_R2000");
            alColumns.Add("SHADOW_SISI_2DB_R3000");
            alColumns.Add("SHADOW_SISI_2DB_R4000");
            alColumns.Add("SHADOW_SISI_2DB_R6000");
            alColumns.Add("SHADOW_SISI_2DB_R8000");
            alColumns.Add("SHADOW_TXT_SISI_5DB_LEFT");
            alColumns.Add("SHADOW_TXT_SISI_5DB_RIGHT");
            alColumns.Add("SHADOW_SISI_5DB_L125");
            alColumns.Add("SHADOW_SISI_5DB_L250");
            alColumns.Add("SHADOW_SISI_5DB_L500");
            alColumns.Add("SHADOW_SISI_5DB_L750");
            alColumns.Add("SHADOW_SISI_5DB_L1000");
            alColumns.Add("SHADOW_SISI_5DB_L1500");
            alColumns.Add("SHADOW_SISI_5DB_L2000");
            alColumns.Add("SHADOW_SISI_5DB_L3000");
            alColumns.Add("SHADOW_SISI_5DB_L4000");
            alColumns.Add("SHADOW_SISI_5DB_L6000");
            alColumns.Add("SHADOW_SISI_5DB_L8000");
            alColumns.Add("SHADOW_SISI_5DB_R125");
            alColumns.Add("SHADOW_SISI_5DB_R250");
            alColumns.Add("SHADOW_SISI_5DB_R500");
            alColumns.Add("SHADOW_SISI_5DB_R750");
            alColumns.Add("SHADOW_SISI_5DB_R1000");
            alColumns.Add("SHADOW_SISI_5DB_R1500");
            alColumns.Add("SHADOW_SISI_5DB_R2000");
            alColumns.Add("SHADOW_SISI_5DB_R3000");
            alColumns.Add("SHADOW_SISI_5DB_R4000");
            alColumns.Add("SHADOW_SISI_5DB_R6000");
            alColumns.Add("SHADOW_SISI_5DB_R8000");

            // Shadow audiometer details; SHADOW_AUDIOMETER_TYPE is converted by FillSupportStrings
            // just as the main one is.
            alColumns.Add("SHADOW_TXT_AUDIOMETER_INFO");
            alColumns.Add("SHADOW_AUDIOMETER_CALIBRATION_DATE");
            alColumns.Add("SHADOW_TXT_AUDIOMETER_CALIBRATION_DATE");
            alColumns.Add("SHADOW_AUDIOMETER_SERIAL_NUMBER");
            alColumns.Add("SHADOW_TXT_AUDIOMETER_SERIAL_NUMBER");
            alColumns.Add("SHADOW_AUDIOMETER_TYPE");
            alColumns.Add("SHADOW_TXT_AUDIOMETER_TYPE");

            // The list is returned in insertion order, so any table built from it gets its columns
            // in exactly this order.
            return alColumns;
        }


        /// <summary>
        /// Creates a data column for the CAT report.
        /// </summary>   
        private ArrayList AddCatColumns()
        {
            // Returns the column names for the CAT report row: ID, five CAL slots each with a
            // name, left and right values and an enable flag, CAL and KUU text columns, four
            // AUDIOGRAM columns, and then HSE and NR07 values and texts. PAT_DEPARTMENT and
            // TXT_DEPARTMENT also appear in AddIMColumns, so adding both lists to one DataTable
            // raises DuplicateNameException unless duplicates are skipped.
            ArrayList alColumns = new ArrayList();

            alColumns.Add("ID");

            // Slots are numbered 1 to 5, and each slot's name, L and R values and ENABLE flag
            // share the same number.
            alColumns.Add("CAL_1_NAME");
            alColumns.Add("CAL_2_NAME");
            alColumns.Add("CAL_3_NAME");
            alColumns.Add("CAL_4_NAME");
            alColumns.Add("CAL_5_NAME");

            // Left and right values alternate per slot, so CAL_3_L is followed directly by
            // CAL_3_R.
            alColumns.Add("CAL_1_L");
            alColumns.Add("CAL_1_R");
            alColumns.Add("CAL_2_L");
            alColumns.Add("CAL_2_R");
            alColumns.Add("CAL_3_L");
            alColumns.Add("CAL_3_R");
            alColumns.Add("CAL_4_L");
            alColumns.Add("CAL_4_R");
            alColumns.Add("CAL_5_L");
            alColumns.Add("CAL_5_R");

            alColumns.Add("CAL_1_ENABLE");
            alColumns.Add("CAL_2_ENABLE");
            alColumns.Add("CAL_3_ENABLE");
            alColumns.Add("CAL_4_ENABLE");
            alColumns.Add("CAL_5_ENABLE");
            alColumns.Add("CAL_NA_description");
            alColumns.Add("CAL_OverheadText");

            alColumns.Add("KUU_Categoristring");
            alColumns.Add("KUU_OverheadText");

            // Four audiogram columns, numbered from 0 rather than from 1 like the CAL slots.
            alColumns.Add("AUDIOGRAM_0");
            alColumns.Add("AUDIOGRAM_1");
            alColumns.Add("AUDIOGRAM_2");
            alColumns.Add("AUDIOGRAM_3");

            //For HSE, may be used in combination with CAT.
            alColumns.Add("HSE_NIHL_LEFT");
            alColumns.Add("HSE_NIHL_RIGHT");
            alColumns.Add("HSE_LEFT_3_4_6K");
            alColumns.Add("HSE_RIGHT_3_4_6K");
            alColumns.Add("HSE_PREVIOUS_3_4_6K_LEFT");
            alColumns.Add("HSE_PREVIOUS_3_4_6K_RIGHT");

            // HSE values for the previous audiogram sit beside those for the current one, with
            // HSE_PreviousAudiogramFound listed below.
            alColumns.Add("HSE_PREVIOUS_DATE_TIME");
            alColumns.Add("HSE_NIHL_WARNINGLEVEL");
            alColumns.Add("HSE_NIHL_REFERALLEVEL");
            alColumns.Add("HSE_VALUE");
            alColumns.Add("HSE_MSG");
            alColumns.Add("PAT_DEPARTMENT");
            alColumns.Add("TXT_DEPARTMENT");
            alColumns.Add("HSE_PreviousAudiogramFound");

            // HSE text columns hold labels for each category and for the current and previous
            // audiograms.
            alColumns.Add("HSE_Text_Cat_1");
            alColumns.Add("HSE_Text_Cat_2");
            alColumns.Add("HSE_Text_Cat_3");
            alColumns.Add("HSE_Text_Cat_4");
            alColumns.Add("HSE_Text_Current_Audiogram");
            alColumns.Add("HSE_Text_Previous_Audiogram");
            alColumns.Add("HSE_Text_Description");
            alColumns.Add("HSE_Text_HSE_Cat");

            // NR07 values are kept separately for the left column and the _right column, with
            // their own previous date and time.
            alColumns.Add("NR07_int_Cat");
            alColumns.Add("NR07_int_Cat_right");
            alColumns.Add("NR07_PREVIOUS_DATE_TIME");

            // NR07 text columns: one header and one text per category, including an NA text.
            alColumns.Add("NR07_Header_text");
            alColumns.Add("NR07_Cat_1_text");
            alColumns.Add("NR07_Cat_2_text");
            alColumns.Add("NR07_Cat_3_text");
            alColumns.Add("NR07_Cat_4_text");
            alColumns.Add("NR07_Cat_NA_text");

            // Names are returned in insertion order, and nothing here checks for duplicates within
            // the list or against other lists.
            return alColumns;
        }
        #endregion
    }
}
