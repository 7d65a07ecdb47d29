/*
 * Reads, writes and deletes audiogram sessions in a relational database over ODBC, turning
 * Audiogram, SISITEST and SpeechSession rows into AudioSession objects and back. Read paths fill a
 * DataTable, then either hand a row to MapDataRowToAudioSessionObject, which parses the stored
 * binary blob or, for rows without one, rebuilds the pure-tone curves from flat per-frequency
 * columns, or post-process the table by composing a dateAndTime text and copying curve points or
 * custom-field values into extra columns. The insert and update encode the session's binary data
 * first and bind values by position to ODBC ? placeholders; on Access databases the update also
 * mirrors every curve point into the flat columns. The shared frequencies array ties column-name
 * suffixes to curve point indices. Most public methods catch every exception and show it in a
 * message box, returning null or -1 where they return a value.
 */
namespace AudioConsole.Persistence.Gateways.DB.Odbc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using Quadetor.Common;
    using AudioConsole.Interfaces;
    using System.Collections;
    using System.Text;
    using System.Linq;

    /// <summary>
    /// A single shared instance is created eagerly and returned by GetInstance. Each database call
    /// builds its own adapter or connection from DBManager's connection string, so no connection is
    /// held between calls. The two frequency fields are the only instance state the methods read.
    /// </summary>
    public class OdbcAudioSessionGateway : IAudioSessionDBGateway
    {
        #region Constructors

        /// <summary>
        /// Created once during type initialization; GetInstance hands out this same object to every
        /// caller.
        /// </summary>
        private static OdbcAudioSessionGateway _instance = new OdbcAudioSessionGateway();
        private DBManager dm = DBManager.GetInstance;
        /// <summary>
        /// Loop bound used by UpdateAudioSession for the 11 points of each curve. It has to equal
        /// the length of the frequencies arrays, or the loop would index past their end or bind
        /// fewer parameters than the SQL has placeholders.
        /// </summary>
        int _frequencies = 11;
        /// <summary>
        /// Frequency suffixes of the flat per-frequency column names, in curve order: index i names
        /// the columns for curve point i, so frequencies[4] = "1000" pairs point 4 with columns
        /// such as L1000 and BONE_R1000_STATUS. Reordering the array would shift every value into
        /// the wrong column.
        /// </summary>
        string[] frequencies = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
        #endregion

        #region Interface implementations

        /// <summary>
        /// Returns the single instance held in _instance; there is no lazy creation or locking.
        /// </summary>
        public static OdbcAudioSessionGateway GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// gets a single audio session
        /// </summary> 
        public AudioSession GetAudioSession(int ID)
        {
            // Both objects start as null so the finally block disposes only what was actually
            // created before a failure.
            DataTable dt = null;
            OdbcDataAdapter da = null;

            try
            {
                dt = new DataTable();
                // Only the first returned row is mapped into an AudioSession.
                da = new OdbcDataAdapter("SELECT * FROM Audiogram WHERE ID = " + ID, DBManager.GetInstance.GetConnectionString);
                // Fill opens and closes a connection itself from the connection string given to
                // the adapter.
                da.Fill(dt);

                // An unmatched ID returns null, and so does a row that
                // MapDataRowToAudioSessionObject cannot map, since that method logs and returns
                // null instead of throwing.
                if (dt != null && dt.Rows.Count > 0)
                    return MapDataRowToAudioSessionObject(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception e)
            {
                // Any database or mapping exception is shown to the user and turned into a null
                // result, so a caller cannot tell a failure from a missing row.
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// gets all audio sessions connected to a patient
        /// </summary>
        public DataTable OLDGetPatientAudioSessions(int recID)
        {
            DataTable dt = null;
            OdbcDataAdapter da = null;

            try
            {
                dt = new DataTable();
                // Loads every Audiogram row of one patient, highest ID first.
                da = new OdbcDataAdapter("SELECT * FROM Audiogram WHERE patientRecID = " + recID + " order by ID desc", DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                DateTime date;
                foreach (DataRow dr in dt.Rows)
                {
                    // The composed text is written only when all six date and time parts are
                    // non-blank after trimming; a row with any blank part keeps the dateAndTime
                    // value the database returned.
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != ""
                        && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                    {
                        // Each part is parsed with Convert.ToInt32, so a non-numeric part or an
                        // impossible combination such as month 13 throws, and the catch below
                        // gives up on the whole table rather than just that row.
                        date = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()),
                            Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        // DateTime.ToString() formats with the current culture, so the same row
                        // produces different text on machines with different regional settings.
                        dr["dateAndTime"] = date.ToString();
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// Returns the same rows as OLDGetPatientAudioSessions, but reads them through an
        /// OdbcDataReader into DataTable.Load inside a using block, so the connection is closed
        /// before the rows are post-processed.
        /// </summary>
        public DataTable GetPatientAudioSessions(int recID)
        {
            DataTable dt = null;
            try
            {
                OdbcCommand command;
                OdbcDataReader reader;
                using (OdbcConnection con = new OdbcConnection(DBManager.GetInstance.GetConnectionString))
                {

                    command = new OdbcCommand("SELECT * FROM Audiogram WHERE patientRecID = " + recID + " order by ID desc", con);
                    con.Open();
                    reader = command.ExecuteReader();

                    dt = new DataTable();
                    // Load consumes the whole reader; the table keeps its rows after the
                    // connection closes at the end of the using block.
                    dt.Load(reader);
                }

            DateTime date;
            foreach (DataRow dr in dt.Rows)
                 {
                    // Same rule as the adapter-based variant: dateAndTime is rewritten only when
                    // all six parts are present.
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != ""
                    && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                 {
                    date = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()),
                        Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    dr["dateAndTime"] = date.ToString();
                }
                 }

                return dt;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }
        }

        /// <summary>
        /// gets all speech sessions 
        /// </summary>
        public DataTable GetOldSpeechSessions()
        {
            DataTable dt = null;
            OdbcDataAdapter da = null;

            try
            {
                dt = new DataTable();
                // Reads every SpeechSession row without a filter, highest ID first; these rows
                // carry the same six date and time columns and a dateAndTime column that is
                // overwritten below.
                da = new OdbcDataAdapter("SELECT * FROM SpeechSession order by ID desc", DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                DateTime date;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["dateYear"].ToString().Trim() != "" && dr["dateMonth"].ToString().Trim() != "" && dr["dateDay"].ToString().Trim() != ""
                        && dr["timeHour"].ToString().Trim() != "" && dr["timeMinute"].ToString().Trim() != "" && dr["timeSecond"].ToString().Trim() != "")
                    {
                        date = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()),
                            Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        dr["dateAndTime"] = date.ToString();
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// Gets all audiogram audio sessions with their patients.
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetAllAudioSessions()
        {
            DataTable dt = null;
            OdbcDataAdapter da = null;

            try
            {
                dt = new DataTable();
                // Joins each Audiogram row with its Patient row, so columns from both tables share
                // one DataRow. In SQL the DESC applies only to timeSecond; the year, month, day,
                // hour and minute keys sort ascending.
                da = new OdbcDataAdapter("SELECT * FROM Audiogram A, Patient P WHERE P.recID = A.patientRecID order by dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond desc", DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                DateTime date;
                AudioSession sa;
                PureToneAudiogram audiogram, rightAudiogram;
                AudioPoint ap;
                foreach (DataRow dr in dt.Rows)
                {
                    // There is no blank check here, unlike the per-patient readers: an empty date
                    // part makes Convert.ToInt32 throw, and the whole call returns null after the
                    // message box.
                    date = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()),
                      Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    dr["dateAndTime"] = date.ToString();

                    // Only rows whose hasBLOB column reads "1" are decoded; all other rows keep
                    // their flat L and R column values as read.
                    if (dr["hasBLOB"].ToString().ToUpperInvariant() == "1")
                    {
                        // The joined row is mapped into a full AudioSession only to reach its
                        // unaided air curves. A mapping failure yields null, the next line then
                        // throws, and the call ends through the catch.
                        sa = MapDataRowToAudioSessionObject(dr);
                        audiogram = sa.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                        rightAudiogram = sa.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);

                        // Each enabled point of the left curve overwrites its L column for that
                        // frequency and sets the matching _STATUS column to 1; disabled points
                        // leave the columns as loaded.
                        if (audiogram != null && audiogram.HasData)
                        {
                            foreach (AudioPoint ap1 in audiogram.Curve)
                            {
                                ap = ap1;
                                TransferAudioPoint(ap, dr, "L");
                            }
                        }

                        // The right curve is copied the same way into the R columns.
                        if (rightAudiogram != null && rightAudiogram.HasData)
                        {
                            foreach (AudioPoint ap1 in rightAudiogram.Curve)
                            {
                                ap = ap1;
                                TransferAudioPoint(ap, dr, "R");
                            }
                        }
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// Builds a list table of all audiograms: a reduced column set joined with the patient's
        /// names, a culture-formatted dateAndTime, and one extra text column per enabled custom
        /// field, filled from each row's serialized customFieldData.
        /// </summary>
        public DataTable GetEffectiveAllAudioSessionsForManageAudiograms()
        {
            DataTable dt = null;
            OdbcDataAdapter da = null;
            try
            {
                // Only listing columns are selected, so rows from this query cannot be passed to
                // MapDataRowToAudioSessionObject, which reads hasBLOB, sisiTestRecID and
                // instrument columns that are not in this list.
                string sqlSt =
                                    @"SELECT a.ID,
                                      p.recID,
                                      a.patientRecID, 
                                      a.dateAndTime, 
                                      a.patientID, 
                                      a.patientAge, 
                                      p.lastname, 
                                      p.middlename, 
                                      p.firstname, 
                                      a.operatorName, 
                                      a.operatorClinic, 
                                      a.firmSchool, 
                                      a.department,
                                      a.dateYear,
                                      a.dateMonth,
                                      a.dateDay,                                      
                                      a.timeHour,
                                      a.timeMinute,
                                      a.timeSecond, 
                                      a.customFieldData              
                               FROM Audiogram a, PATIENT p 
                               WHERE p.RECID = a.PATIENTRECID 
                               ORDER BY a.dateYear, a.dateMonth, a.dateDay, a.timeHour, a.timeMinute, a.timeSecond DESC";

                dt = new DataTable();
                da = new OdbcDataAdapter(sqlSt, DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                bool hasCustomFields = false;
                CustomField field;
                // One column is added per enabled custom field, named by its Key; disabled fields
                // get no column, which is why the copy below checks Columns.Contains. A Key equal
                // to another enabled field's Key or to a selected column name makes Columns.Add
                // throw.
                foreach (CustomField field1 in SetupManager.GetInstance.CustomFields.Items)
                {
                    field = field1;
                    if (field.Enabled)
                    {
                        dt.Columns.Add(field.Key);
                        hasCustomFields = true;
                    }
                }

                DateTime date;
                CustomFieldObject cfo;
                CustomField cf, col;
                foreach (DataRow dr in dt.Rows)
                {
                    // No blank check here either: an empty date part throws and the whole table is
                    // dropped in the catch.
                    date = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()),
                      Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    dr["dateAndTime"] = date.ToString();

                    // A fresh CustomFieldObject per row receives that row's stored values, so
                    // nothing carries over from the previous row.
                    cfo = new CustomFieldObject();
                    PersistenceManager.GetInstance.DeSerializeCustomFieldValues(cfo, dr["customFieldData"].ToString(), true);

                    foreach (CustomField field1 in cfo.Items)
                    {
                        cf = field1;
                        // Stored values are matched to the current setup by ID, and the setup's
                        // Key picks the column, so a value reaches the table only when its field
                        // is enabled now.
                        col = SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID);

                        if (dt.Columns.Contains(col.Key))
                            dr[col.Key] = cf.Value;
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// Copies one point into the flat columns named by side plus the point's Freq1 text: for
        /// side "L", an enabled point with Freq1 1000 and dBLevel 35 sets L1000 to 35 and
        /// L1000_STATUS to 1. A disabled point changes nothing, and a Freq1 with no matching column
        /// makes the row indexer throw.
        /// </summary>
        private void TransferAudioPoint(AudioPoint ap, DataRow dr, string side)
        {
            if (ap.Enabled)
            {
                dr[side + ap.Freq1] = ap.dBLevel;
                dr[side + ap.Freq1 + "_STATUS"] = 1;
            }
        }

        /// <summary>
        /// Loads the SISITEST row with the given recID and lets MapDataRowToSisiTestObject fill the
        /// SISI curves already on the session. No matching row leaves the session unchanged, and an
        /// exception is only shown in a message box, so the caller gets no signal either way.
        /// </summary>
        public void GetSisiTest(AudioSession a, int sisiTestRecID)
        {
            DataTable dt = null;
            OdbcDataAdapter da = null;

            try
            {
                dt = new DataTable();
                da = new OdbcDataAdapter("SELECT * FROM SISITEST WHERE recID = " + sisiTestRecID, DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                if (dt != null && dt.Rows.Count > 0)
                    MapDataRowToSisiTestObject(a, dt.Rows[0]);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();

                if (da != null)
                    da.Dispose();
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Turns one Audiogram row into an AudioSession: metadata and custom fields first, then
        /// instrument columns, then the measurement, either from the binary data column or, when
        /// hasBLOB is not "1", from the flat per-frequency columns. Any exception is logged and
        /// null is returned, so every caller must handle null.
        /// </summary>
        public AudioSession MapDataRowToAudioSessionObject(DataRow dr)
        {
            AudioSession a = new AudioSession();

            try
            {
                a.MapMetaData(dr);

                PersistenceManager.GetInstance.LoadCustomFieldsForMeasurement(a, dr);

                // The row must contain sisiTestRecID, the three instrument columns, hasBLOB and
                // privateData; a row missing any of them throws here and the method returns null.
                string sisitestrecID = dr["sisiTestRecID"].ToString().Trim();

                a.InstrumentCalibrationDate = dr["CALIBRATION_DATE"].ToString();
                a.InstrumentSerialNumber = dr["SERIAL_NUMBER"].ToString();
                a.InstrumentType = dr["ATYPE"].ToString();
                a.Status = 1; //ok

                // hasBLOB counts as set only when its trimmed text is exactly "1"; "0", blank and
                // DBNull, whose ToString() is empty, all take the flat-column branch.
                bool hasBlob = (dr["hasBLOB"].ToString().Trim().Equals("1") ? true : false);
                // privateData is copied only when it is not DBNull; otherwise PrivateData is set
                // to null explicitly.
                bool isAnamnese = (dr["privateData"] !=  DBNull.Value);

                if (hasBlob)
                {
                    // With hasBLOB set, the data column must hold a byte array; DBNull there makes
                    // the cast throw and the method return null.
                    a.Data = (byte[])dr["data"];
                    if (isAnamnese)
                        a.PrivateData = (byte[])dr["privateData"];
                    else
                        a.PrivateData = null;

                    // The blob is parsed only when it is exactly 36128 bytes long; any other
                    // length keeps the raw bytes in Data without parsing them.
                    if (a.Data.Length == 36128)
                    {
                        a.ParseData(true);
                    }
                }
                else //old database type in speech session.
                {
                    GeneralHelper gh = GeneralHelper.GetInstance;
                    StringBuilder sb = new StringBuilder();
                    // Creates the four unaided curves that the loop fills. Each is indexed by the
                    // same i as the frequencies array, so point i receives the columns ending in
                    // frequencies[i].
                    PureToneAudiogram air_l = a.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                    PureToneAudiogram air_r = a.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);

                    PureToneAudiogram bone_l = a.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                    PureToneAudiogram bone_r = a.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);

                    for (int i = 0; i < frequencies.Length; i++)
                    {
                        // Every column is applied only when it is non-blank after trimming, so an
                        // empty cell keeps the point's existing value. For i = 4 the loop reads
                        // L1000, R1000, L1000_STATUS, BONE_L1000, MASK_L1000,
                        // BONE_MASK_L1000_STATUS and the other columns ending in 1000.
                        if (dr["L" + frequencies[i]].ToString().Trim() != "")
                            air_l[i].SetdBLevel = gh.ConvertFromStringToInt(dr["L" + frequencies[i]].ToString());

                        if (dr["R" + frequencies[i]].ToString().Trim() != "")
                            air_r[i].SetdBLevel = gh.ConvertFromStringToInt(dr["R" + frequencies[i]].ToString());

                        // Stored status codes are cast to Int16 and translated through
                        // MapAC_OldStatusToNew before they reach the point.
                        if (dr["L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            air_l[i].Status = a.MapAC_OldStatusToNew((Int16)gh.ConvertFromStringToInt(dr["L" + frequencies[i] + "_STATUS"].ToString()));

                        if (dr["R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            air_r[i].Status = a.MapAC_OldStatusToNew((Int16)gh.ConvertFromStringToInt(dr["R" + frequencies[i] + "_STATUS"].ToString()));

                        if (dr["BONE_L" + frequencies[i]].ToString().Trim() != "")
                            bone_l[i].SetdBLevel = gh.ConvertFromStringToInt(dr["BONE_L" + frequencies[i]].ToString());

                        if (dr["BONE_R" + frequencies[i]].ToString().Trim() != "")
                            bone_r[i].SetdBLevel = gh.ConvertFromStringToInt(dr["BONE_R" + frequencies[i]].ToString());

                        if (dr["BONE_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            bone_l[i].Status = a.MapAC_OldStatusToNew((Int16)gh.ConvertFromStringToInt(dr["BONE_L" + frequencies[i] + "_STATUS"].ToString()));

                        if (dr["BONE_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            bone_r[i].Status = a.MapAC_OldStatusToNew((Int16)gh.ConvertFromStringToInt(dr["BONE_R" + frequencies[i] + "_STATUS"].ToString()));

                        // Masking levels come from the MASK_ and BONE_MASK_ columns and go to the
                        // matching air or bone curve of the same ear.
                        if (dr["MASK_L" + frequencies[i]].ToString().Trim() != "")
                            air_l[i].SetMaskingDBLevel = gh.ConvertFromStringToInt(dr["MASK_L" + frequencies[i]].ToString());

                        if (dr["MASK_R" + frequencies[i]].ToString().Trim() != "")
                             air_r[i].SetMaskingDBLevel = gh.ConvertFromStringToInt(dr["MASK_R" + frequencies[i]].ToString());

                        // Masking is switched on only for a status of exactly 1; any other
                        // non-blank value switches it off explicitly.
                        if (dr["MASK_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            air_l[i].MaskingEnabled = (gh.ConvertFromStringToInt(dr["MASK_L" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);

                        if (dr["MASK_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            air_r[i].MaskingEnabled = (gh.ConvertFromStringToInt(dr["MASK_R" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);

                        if (dr["BONE_MASK_L" + frequencies[i]].ToString().Trim() != "")
                            bone_l[i].SetMaskingDBLevel = gh.ConvertFromStringToInt(dr["BONE_MASK_L" + frequencies[i]].ToString());

                        if (dr["BONE_MASK_R" + frequencies[i]].ToString().Trim() != "")
                            bone_r[i].SetMaskingDBLevel = gh.ConvertFromStringToInt(dr["BONE_MASK_R" + frequencies[i]].ToString());

                        if (dr["BONE_MASK_L" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            bone_l[i].MaskingEnabled = (gh.ConvertFromStringToInt(dr["BONE_MASK_L" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);

                        if (dr["BONE_MASK_R" + frequencies[i] + "_STATUS"].ToString().Trim() != "")
                            bone_r[i].MaskingEnabled = (gh.ConvertFromStringToInt(dr["BONE_MASK_R" + frequencies[i] + "_STATUS"].ToString()) == 1 ? true : false);
                    }


                    // For rows without a blob, the SISI results come from a separate SISITEST row,
                    // fetched by the sisiTestRecID column when the session reports a SISI test;
                    // blob rows skip this step.
                    if (a.HasSisiTest)
                        this.GetSisiTest(a, GeneralHelper.GetInstance.ConvertFromStringToInt(dr["sisiTestRecID"].ToString()));
                }

                return a;
            }
            catch (Exception e)
            {
                // The failure is logged instead of shown, and the partly built session is
                // discarded in favour of null.
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error when mapping AudioSession data row to AudioSession business object", e);
                return null;
            }
        }

        /// <summary>
        /// Maps a SpeechSession row field by field instead of through MapMetaData, resolving the
        /// operator through SessionManager and marking the result as a speech session. Every
        /// failure, including a DBNull data column, returns null without logging.
        /// </summary>
        public AudioSession MapDataRowToOldSpeechSessionObject(DataRow audioSession)
        {
            AudioSession a = new AudioSession();

            try
            {
                // audio session data
                a.ID = GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["ID"].ToString());
                // The six date and time parts are converted with ConvertFromStringToInt and
                // combined into a DateTime; an out-of-range combination throws and the method
                // returns null.
                a.DateAndTime = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["dateYear"].ToString()), GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["dateMonth"].ToString()),
                    GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["dateDay"].ToString()), GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["timeHour"].ToString()),
                    GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["timeMinute"].ToString()), GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["timeSecond"].ToString()));
                a.ToneAudiogramID = GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["toneAudiogramID"].ToString());

                a.Patient = new Patient();
                a.Patient.ID = audioSession["patientID"].ToString();
                a.Patient.RecID = GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["patientRecID"].ToString());
                a.PatientAge = GeneralHelper.GetInstance.ConvertFromStringToInt(audioSession["patientAge"].ToString());

                a.TestMethod = audioSession["testMethod"].ToString();
                a.Notes = audioSession["notes"].ToString();
                a.FirmSchool = audioSession["firmSchool"].ToString();
                a.Department = audioSession["department"].ToString();

                // operator
                a.Operator = SessionManager.GetInstance.FindOperator(audioSession["operatorID"].ToString());
                // The operator object is looked up by operatorID, while name, phone, address and
                // clinic are copied from the row's own columns, so the session shows the stored
                // values rather than the operator's current ones.
                a.OperatorName = audioSession["operatorName"].ToString();
                a.OperatorPhone = audioSession["operatorPhone"].ToString();
                a.OperatorStreet = audioSession["operatorStreet"].ToString();
                a.OperatorCity = audioSession["operatorCity"].ToString();
                a.OperatorPostalCode = audioSession["operatorPostalCode"].ToString();
                a.OperatorCountry = audioSession["operatorCountry"].ToString();
                a.OperatorClinic = audioSession["operatorClinic"].ToString();

                // instrument
                a.InstrumentCalibrationDate = audioSession["CALIBRATION_DATE"].ToString();
                a.InstrumentSerialNumber = audioSession["SERIAL_NUMBER"].ToString();
                a.InstrumentType = audioSession["ATYPE"].ToString();

                // Type and Status are fixed here, not read from the row.
                a.Type = MeasureTypes.SpeechSession;
                a.Status = 1; //ok                
                a.Data = (byte[])audioSession["data"];

                // Only a 14688-byte blob is parsed, and OnlyParseOldSpeechSession is set before
                // ParseData so the flag is in effect when parsing starts; any other length leaves
                // Data unparsed.
                if (a.Data.Length == 14688)
                {
                    a.OnlyParseOldSpeechSession = true;
                    a.ParseData(true);
                }

                // The SpeechSession table has no privateData column.
                if (audioSession.Table.Columns.Contains("privateData"))
                    a.PrivateData = (byte[])audioSession["privateData"];

                return a;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Fills the first two SISI curves of the session from the 1 dB columns of a SISITEST row:
        /// index 0 takes the columns with the L suffix and index 1 those with the R suffix.
        /// SISIAudiogramTests must already hold at least two entries, since these two reads sit
        /// outside the try and an exception there reaches the caller.
        /// </summary>
        public void MapDataRowToSisiTestObject(AudioSession a, DataRow sisitest)
        {
            SISIAudiogram right = a.SISIAudiogramTests[0];
            SISIAudiogram left = a.SISIAudiogramTests[1];

            // sisi 1 db
            try
            {
                // For each of the 11 frequencies the point is first reset to disabled and
                // DidNotTest, so a point whose TESTED column is not exactly "1" ends up untested
                // even if it held data before. A "1" enables it, marks it Heard and sets HasData
                // on the curve; percent and threshold are then applied only when non-blank.
                for (int i = 0; i < frequencies.Length; i++)
                {
                    right.Curve[i].Enabled = false;
                    right.Curve[i].Status = AudioPointStatus.DidNotTest;

                    if (sisitest["1DB_TESTED_L" + frequencies[i]].ToString().Trim() == "1")
                    {
                        right.HasData = true;
                        right.Curve[i].Enabled = true;
                        right.Curve[i].Status = AudioPointStatus.Heard;

                        if (sisitest["1DB_PERCENT_L" + frequencies[i]].ToString().Trim() != "")
                        {
                            int percent = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_PERCENT_L" + frequencies[i]].ToString().Trim());
                            // The stored percent becomes hit and increment counts; a percent
                            // outside 0 to 100 leaves both counts as they were.
                            HandleOldSISIPercent(percent, right.Curve[i]);
                        }

                        // The threshold column sets the point's dB level.
                        if (sisitest["1DB_THRESHOLD_L" + frequencies[i]].ToString().Trim() != "")
                            right.Curve[i].SetdBLevel = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_THRESHOLD_L" + frequencies[i]].ToString().Trim());
                    }

                    left.Curve[i].Enabled = false;
                    left.Curve[i].Status = AudioPointStatus.DidNotTest;

                    if (sisitest["1DB_TESTED_R" + frequencies[i]].ToString().Trim() == "1")
                    {
                        left.HasData = true;
                        left.Curve[i].Enabled = true;
                        left.Curve[i].Status = AudioPointStatus.Heard;

                        if (sisitest["1DB_PERCENT_R" + frequencies[i]].ToString().Trim() != "")
                        {
                            int percent = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_PERCENT_R" + frequencies[i]].ToString().Trim());
                            HandleOldSISIPercent(percent, left.Curve[i]);
                        }


                        if (sisitest["1DB_THRESHOLD_R" + frequencies[i]].ToString().Trim() != "")
                            left.Curve[i].SetdBLevel = GeneralHelper.GetInstance.ConvertFromStringToInt(sisitest["1DB_THRESHOLD_R" + frequencies[i]].ToString().Trim());
                    }
                }
            }
            catch (Exception e)
            {
                // Errors only reach the console, and points filled before the failure stay on the
                // session.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Turns an old percentage score into hits over increments: 0 to 99 percent maps to hits
        /// out of 20, exactly 100 to 10 of 10, and any other value changes nothing.
        /// </summary>
        private void HandleOldSISIPercent(int percent, AudioPoint sisiPoint)
        {
            // If the percent is 100% when stored in the database, this results in 20 from the calculation below, but it should be in the range of 10-20.
            // Thus, we shouldn't calculate the number of hits if the percent is 100%, we simply store 10-10.
            if (percent == 100)
            {
                sisiPoint.NofHits = 10;
                sisiPoint.NofIncrements = 10;
            }
            else if (percent >= 0 && percent < 100)
            {

                // Too high percent causes overshoot values in diskrimination scores.
                double b = ((double)percent / 100d) * 20d;
                // The cast truncates: 57 percent gives 0.57 × 20 = 11.4, stored as 11 hits of 20,
                // and 75 gives exactly 15 of 20. The largest value reachable on this branch is 99
                // percent, 19.8, stored as 19.
                sisiPoint.NofHits = (short)b;
                sisiPoint.NofIncrements = 20;
            }
        }
        #endregion

        #region AudioSession specifics
        /// <summary>
        /// creates an audio session
        /// </summary>
        public virtual int CreateAudioSession(AudioSession sa)
        {
            // Both objects start as null so the finally block disposes only what was created
            // before a failure.
            OdbcConnection cn = null;
            OdbcCommand cmd = null;

            try
            {
                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);

                // A single batch runs the INSERT and then SELECT SCOPE_IDENTITY(), so
                // ExecuteScalar returns the identity generated for the new Audiogram row by that
                // SQL Server function.
                string sql = @"INSERT INTO Audiogram (dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientRecID,patientID,
                               patientAge,operatorID,operatorName,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,operatorClinic,
                               testMethod,testReliability,notes,measureType,firmSchool,department,customFieldData,ATYPE,SERIAL_NUMBER,CALIBRATION_DATE,hasBLOB,data,privateData,anamneseData) 
                               VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?); select SCOPE_IDENTITY()";

                cmd = new OdbcCommand(sql, cn);

                // ODBC binds ? placeholders by position, not by name, so these 31 AddWithValue
                // calls must stay in exactly the order of the INSERT column list; moving one line
                // shifts every later value into the wrong column.
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Year);
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Month);
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Day);
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Hour);
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Minute);
                cmd.Parameters.AddWithValue("?", sa.DateAndTime.Second);
                // Patient, Operator, Operator.Name and Operator.Address must be non-null, or these
                // lines throw and the method returns -1.
                cmd.Parameters.AddWithValue("?", sa.Patient.RecID);
                cmd.Parameters.AddWithValue("?", sa.Patient.ID);
                // patientAge is computed from the patient at save time rather than taken from the
                // session.
                cmd.Parameters.AddWithValue("?", sa.Patient.CalculateAge());

                cmd.Parameters.AddWithValue("?", sa.Operator.ID);
                cmd.Parameters.AddWithValue("?", sa.Operator.Name.ToString());
                cmd.Parameters.AddWithValue("?", sa.Operator.PhoneNumber);
                cmd.Parameters.AddWithValue("?", sa.Operator.Address.Street);
                cmd.Parameters.AddWithValue("?", sa.Operator.Address.City);
                cmd.Parameters.AddWithValue("?", sa.Operator.Address.PostalCode);
                cmd.Parameters.AddWithValue("?", sa.Operator.Address.Country);
                // The operatorClinic column receives the operator's FirmSchool, while the
                // session's own FirmSchool goes to the firmSchool column further down.
                cmd.Parameters.AddWithValue("?", sa.Operator.FirmSchool);

                cmd.Parameters.AddWithValue("?", sa.TestMethod);
                cmd.Parameters.AddWithValue("?", sa.TestReliability);
                cmd.Parameters.AddWithValue("?", sa.Notes);
                cmd.Parameters.AddWithValue("?", (int)sa.Type);
                cmd.Parameters.AddWithValue("?", sa.FirmSchool);
                cmd.Parameters.AddWithValue("?", sa.Department);
                cmd.Parameters.AddWithValue("?", PersistenceManager.GetInstance.SerializeCustomFieldValues(sa.CustomFields));
                cmd.Parameters.AddWithValue("?", sa.InstrumentType);
                cmd.Parameters.AddWithValue("?", sa.InstrumentSerialNumber);
                cmd.Parameters.AddWithValue("?", sa.InstrumentCalibrationDate);

                // hasBLOB is written as "1", so a session saved here is read back through the blob
                // branch of MapDataRowToAudioSessionObject.
                cmd.Parameters.AddWithValue("?", "1"); // hasBlob
                // EncodeData must run before sa.Data is read for the next parameter, so that the
                // stored bytes reflect the session's current state.
                sa.EncodeData();
                cmd.Parameters.AddWithValue("?", sa.Data);
                cmd.Parameters.AddWithValue("?", sa.PrivateData);
                serialize_class d = new serialize_class();
                // AnamneseData is stored as the string produced by serialize_class.ObjToStr.
                string anamneseData = d.ObjToStr(sa.AnamneseData);
                cmd.Parameters.AddWithValue("?",anamneseData);

                cn.Open();
                // The scalar returned by SCOPE_IDENTITY is converted to an int through its text
                // form.
                int recID = GeneralHelper.GetInstance.ConvertFromStringToInt(cmd.ExecuteScalar().ToString());
               
                SessionManager.GetInstance.A1 = sa; // Required by the ExportData Class.. This audiomeasurement isn't yet tested / exported for audiogram database risks.
                // A1 refers to the same object as sa, so setting A1.ID also gives the caller's
                // session its new database ID.
                SessionManager.GetInstance.A1.ID = (int)recID;

                // Success is reported as 1, not as the new ID; callers read the ID from the
                // session.
                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }

        /// <summary>
        /// Copies the session's six date and time parts into the lastAudiogram columns of the
        /// Patient row with the session's patient recID. An unmatched recID updates no row and
        /// still returns 1; an exception shows a message box and returns -1.
        /// </summary>
        protected int UpdateLatestAudiogramOnPatient(AudioSession sa)
        {
            OdbcConnection cn = null;
            OdbcCommand cmd = null;
            try
            {
                string sql = "UPDATE Patient SET lastAudiogramYear=" + sa.DateAndTime.Year + ",lastAudiogramMonth=" + sa.DateAndTime.Month + ",lastAudiogramDay=" + sa.DateAndTime.Day +
                        ",lastAudiogramHour=" + sa.DateAndTime.Hour + ",lastAudiogramMinute=" + sa.DateAndTime.Minute + ",lastAudiogramSecond=" + sa.DateAndTime.Second + " where recID = " + sa.Patient.RecID;

                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new OdbcCommand(sql, cn);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }

        /// <summary>
        /// deletes an audio session
        /// </summary>
        public int DeleteAudioSession(int id)
        {
            OdbcConnection cn = null;
            OdbcCommand cmd = null;

            try
            {
                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                // Removes the Audiogram row with this ID and reports 1 even when no row matched,
                // since the affected-row count from ExecuteNonQuery is not checked.
                cmd = new OdbcCommand("DELETE FROM Audiogram WHERE ID=" + id, cn);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }

        /// <summary>
        /// deletes the SISI tests connected to an audiogram
        /// </summary>
        private int DeleteSisiTest(int audiogramID)
        {
            OdbcConnection cn = null;
            OdbcCommand cmd = null;

            try
            {
                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                // Deletes the SISITEST rows linked by AUDIOGRAMID; a failure here goes to the
                // console and returns -1 without a message box.
                cmd = new OdbcCommand("DELETE * FROM SISITEST WHERE AUDIOGRAMID = " + audiogramID, cn);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }

        /// <summary>
        /// deletes all audio sessions connected to a patient
        /// </summary>
        public int DeletePatientAudioSessions(int patientRecID)
        {
            OdbcConnection cn = null;
            OdbcCommand cmd = null;

            try
            {
                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                // Removes every Audiogram row of one patient in a single statement; SISITEST rows
                // are not touched by this method.
                cmd = new OdbcCommand("DELETE FROM Audiogram WHERE PATIENTRECID=" + patientRecID, cn);
                cn.Open();
                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }

        /// <summary>
        /// updates an audio session
        /// </summary>
        public virtual int UpdateAudioSession(AudioSession sa)
        {
            OdbcConnection cn = null;
            OdbcCommand cmd = null;

            try
            {
                // One connection is opened up front and shared by the main update and, on Access,
                // by the two flat-column updates that follow.
                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cn.Open();

                // The first 25 placeholders, dateYear through anamneseData, must be bound by
                // sa.AddMetaDataParameters in exactly that column order, because the values added
                // next are ATYPE, SERIAL_NUMBER and CALIBRATION_DATE and then the three blob
                // fields, 31 in all.
                string sql = "UPDATE Audiogram SET " +
                               @"dateYear = ?,
                               dateMonth = ?,
                               dateDay = ?,
                               timeHour = ?,
                               timeMinute = ?,
                               timeSecond = ?,
                               patientRecID = ?,
                               patientID = ?,
                               patientAge = ?,
                               operatorID = ?,
                               operatorName = ?,
                               operatorPhone = ?,
                               operatorStreet = ?,
                               operatorCity = ?,
                               operatorPostalCode = ?,
                               operatorCountry = ?,
                               operatorClinic = ?,
                               testMethod = ?,
                               testReliability = ?,
                               notes = ?,
                               measureType = ?,                               
                               firmSchool = ?,
                               department = ?,
                               customFieldData = ?,
                               anamneseData = ?,                               
                               ATYPE = ?,                          
                               SERIAL_NUMBER = ?,                          
                               CALIBRATION_DATE = ?,
                               hasBLOB = ?,
                               data = ?,
                               privateData = ? " + "WHERE ID = " + sa.ID;

                cmd = new OdbcCommand(sql, cn);

                sa.AddMetaDataParameters(cmd);
                cmd.Parameters.AddWithValue("?", sa.InstrumentType);
                cmd.Parameters.AddWithValue("?", sa.InstrumentSerialNumber);
                cmd.Parameters.AddWithValue("?", sa.InstrumentCalibrationDate);

                // As in CreateAudioSession, hasBLOB is set to "1" and EncodeData runs before Data
                // is bound.
                cmd.Parameters.AddWithValue("?", "1"); // hasBlob
                sa.EncodeData();
                cmd.Parameters.AddWithValue("?", sa.Data);
                cmd.Parameters.AddWithValue("?", sa.PrivateData);

                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // Only Access databases also get the per-frequency columns written, split over two
                // UPDATE statements: one for air and air masking, one for bone and bone masking,
                // each with 88 placeholders.
                if (DBManager.GetInstance.Type == RDBMS.ACCESS)
                {
                    sql = @"UPDATE Audiogram SET
                            L125 = ?,
                            L250 = ?,
                            L500 = ?,
                            L750 = ?,
                            L1000 = ?,
                            L1500 = ?,
                            L2000 = ?,
                            L3000 = ?,
                            L4000 = ?,
                            L6000 = ?,
                            L8000 = ?,
                            R125 = ?,
                            R250 = ?,
                            R500 = ?,
                            R750 = ?,
                            R1000 = ?,
                            R1500 = ?,
                            R2000 = ?,
                            R3000 = ?,
                            R4000 = ?,
                            R6000 = ?,
                            R8000 = ?,
                            L125_STATUS = ?,
                            L250_STATUS = ?,
                            L500_STATUS = ?,
                            L750_STATUS = ?,
                            L1000_STATUS = ?,
                            L1500_STATUS = ?,
                            L2000_STATUS = ?,
                            L3000_STATUS = ?,
                            L4000_STATUS = ?,
                            L6000_STATUS = ?,
                            L8000_STATUS = ?,
                            R125_STATUS = ?,
                            R250_STATUS = ?,
                            R500_STATUS = ?,
                            R750_STATUS = ?,
                            R1000_STATUS = ?,
                            R1500_STATUS = ?,
                            R2000_STATUS = ?,
                            R3000_STATUS = ?,
                            R4000_STATUS = ?,
                            R6000_STATUS = ?,
                            R8000_STATUS = ?,
                            MASK_L125 = ?,
                            MASK_L250 = ?,
                            MASK_L500 = ?,
                            MASK_L750 = ?,
                            MASK_L1000 = ?,
                            MASK_L1500 = ?,
                            MASK_L2000 = ?,
                            MASK_L3000 = ?,
                            MASK_L4000 = ?,
                            MASK_L6000 = ?,
                            MASK_L8000 = ?,
                            MASK_R125 = ?,
                            MASK_R250 = ?,
                            MASK_R500 = ?,
                            MASK_R750 = ?,
                            MASK_R1000 = ?,
                            MASK_R1500 = ?,
                            MASK_R2000 = ?,
                            MASK_R3000 = ?,
                            MASK_R4000 = ?,
                            MASK_R6000 = ?,
                            MASK_R8000 = ?,
                            MASK_L125_STATUS = ?,
                            MASK_L250_STATUS = ?,
                            MASK_L500_STATUS = ?,
                            MASK_L750_STATUS = ?,
                            MASK_L1000_STATUS = ?,
                            MASK_L1500_STATUS = ?,
                            MASK_L2000_STATUS = ?,
                            MASK_L3000_STATUS = ?,
                            MASK_L4000_STATUS = ?,
                            MASK_L6000_STATUS = ?,
                            MASK_L8000_STATUS = ?,
                            MASK_R125_STATUS = ?,
                            MASK_R250_STATUS = ?,
                            MASK_R500_STATUS = ?,
                            MASK_R750_STATUS = ?,
                            MASK_R1000_STATUS = ?,
                            MASK_R1500_STATUS = ?,
                            MASK_R2000_STATUS = ?,
                            MASK_R3000_STATUS = ?,
                            MASK_R4000_STATUS = ?,
                            MASK_R6000_STATUS = ?,
                            MASK_R8000_STATUS = ?
                            WHERE ID = " + sa.ID;

                    cmd = new OdbcCommand(sql, cn);

                    // Local copy of the frequency suffixes used to build parameter names; the loop
                    // bound is the _frequencies field, so both must keep 11 entries.
                    string[] frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

                    string mask = "MASK_";
                    // A curve that is missing or has no data writes 0 into all four columns of
                    // every frequency, replacing whatever flat values the row held.
                    int nullvalue = 0;

                    // Each format takes a prefix, either empty or "MASK_", and a frequency suffix.
                    // ODBC ignores these names and binds by position, so they only label the
                    // parameters.
                    Dictionary<SignalOutput, string> dict = new Dictionary<SignalOutput, string>();
                    dict.Add(SignalOutput.AirConductorLeft, "@{0}L{1}");
                    dict.Add(SignalOutput.AirConductorRight, "@{0}R{1}");
                    dict.Add(SignalOutput.BoneConductorLeft, "@BONE_{0}L{1}");
                    dict.Add(SignalOutput.BoneConductorRight, "@BONE_{0}R{1}");

                    // Each air list collects entries for both ears and each bone list likewise,
                    // left entries before right ones in the order the dictionary yields its keys;
                    // that order must match the SQL, which lists all L columns before the R
                    // columns in each group.
                    List<OdbcParameter> params_air_l = new List<OdbcParameter>();
                    List<OdbcParameter> params_air_l_status = new List<OdbcParameter>();

                    List<OdbcParameter> params_bone_l = new List<OdbcParameter>();
                    List<OdbcParameter> params_bone_l_status = new List<OdbcParameter>();

                    List<OdbcParameter> params_masking_l = new List<OdbcParameter>();
                    List<OdbcParameter> params_masking_l_status = new List<OdbcParameter>();

                    List<OdbcParameter> params_masking_bone_l = new List<OdbcParameter>();
                    List<OdbcParameter> params_masking_bone_l_status = new List<OdbcParameter>();

                    // Two air outputs times 11 frequencies give 22 entries in each air list,
                    // matching the 22 placeholders of each air column group; the bone lists work
                    // the same way.
                    foreach (SignalOutput so in dict.Keys)
                    {
                        PureToneAudiogram pure_curve = sa.GetPureToneAudiogram(so, CurveType.HL_UnAided);

                        for (int freqIndex = 0; freqIndex < _frequencies; freqIndex++)
                        {
                            // For AirConductorLeft and 125 this yields @L125, @L125_STATUS,
                            // @MASK_L125 and @MASK_L125_STATUS; for BoneConductorRight and 8000,
                            // @BONE_R8000 through @BONE_MASK_R8000_STATUS.
                            string param = String.Format(dict[so], "", frequencies[freqIndex]);
                            string param_status = param + "_STATUS";
                            string param_masking = String.Format(dict[so], mask, frequencies[freqIndex]);
                            string param_masking_status = param_masking + "_STATUS";

                            if (pure_curve != null && pure_curve.HasData)
                            {
                                // Air outputs feed the first UPDATE and bone outputs the second;
                                // each point supplies its dB level, its status as an int, its
                                // masking level and its masking flag as 1 or 0.
                                if (so != SignalOutput.BoneConductorLeft && so != SignalOutput.BoneConductorRight)
                                {
                                    params_air_l.Add(new OdbcParameter(param, pure_curve.Curve[freqIndex].dBLevel));
                                    params_air_l_status.Add(new OdbcParameter(param_status, (int)pure_curve.Curve[freqIndex].Status));
                                    params_masking_l.Add(new OdbcParameter(param_masking, pure_curve.Curve[freqIndex].MaskingLevel));
                                    params_masking_l_status.Add(new OdbcParameter(param_masking_status, pure_curve.Curve[freqIndex].MaskingEnabled ? 1 : 0));
                                }
                                else
                                {
                                    params_bone_l.Add(new OdbcParameter(param, pure_curve.Curve[freqIndex].dBLevel));
                                    params_bone_l_status.Add(new OdbcParameter(param_status, (int)pure_curve.Curve[freqIndex].Status));
                                    params_masking_bone_l.Add(new OdbcParameter(param_masking, pure_curve.Curve[freqIndex].MaskingLevel));
                                    params_masking_bone_l_status.Add(new OdbcParameter(param_masking_status, pure_curve.Curve[freqIndex].MaskingEnabled ? 1 : 0));
                                }
                            }
                            else
                            {
                                if (so != SignalOutput.BoneConductorLeft && so != SignalOutput.BoneConductorRight)
                                {
                                    params_air_l.Add(new OdbcParameter(param, nullvalue));
                                    params_air_l_status.Add(new OdbcParameter(param_status, nullvalue));
                                    params_masking_l.Add(new OdbcParameter(param_masking, nullvalue));
                                    params_masking_l_status.Add(new OdbcParameter(param_masking_status, nullvalue));
                                }
                                else
                                {
                                    params_bone_l.Add(new OdbcParameter(param, nullvalue));
                                    params_bone_l_status.Add(new OdbcParameter(param_status, nullvalue));
                                    params_masking_bone_l.Add(new OdbcParameter(param_masking, nullvalue));
                                    params_masking_bone_l_status.Add(new OdbcParameter(param_masking_status, nullvalue));
                                }
                            }
                        }
                    }

                    // Parameters are appended group by group, levels, statuses, masking levels and
                    // then masking statuses, which is the order of the column groups in the SQL;
                    // every value is sent as Int32.
                    foreach (OdbcParameter param in params_air_l)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_air_l_status)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_masking_l)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_masking_l_status)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    // The first command is disposed before the variable is reused for the bone
                    // update; the finally block disposes whichever command is current.
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    // Same 88-placeholder layout as the air statement, for the BONE_ and
                    // BONE_MASK_ columns.
                    sql = @"UPDATE Audiogram SET BONE_L125 = ?,BONE_L250 = ?,BONE_L500 = ?,BONE_L750 = ?,BONE_L1000 = ?,BONE_L1500 = ?,BONE_L2000 = ?,BONE_L3000 = ?,BONE_L4000 = ?,BONE_L6000 = ?,BONE_L8000 = ?,BONE_R125 = ?,BONE_R250 = ?,BONE_R500 = ?,BONE_R750 = ?,BONE_R1000 = ?,BONE_R1500 = ?,BONE_R2000 = ?,BONE_R3000 = ?,BONE_R4000 = ?,BONE_R6000 = ?,BONE_R8000 = ?,BONE_L125_STATUS = ?,BONE_L250_STATUS = ?,BONE_L500_STATUS = ?,BONE_L750_STATUS = ?,BONE_L1000_STATUS = ?,BONE_L1500_STATUS = ?,BONE_L2000_STATUS = ?,BONE_L3000_STATUS = ?,BONE_L4000_STATUS = ?,BONE_L6000_STATUS = ?,BONE_L8000_STATUS = ?,BONE_R125_STATUS = ?,BONE_R250_STATUS = ?,BONE_R500_STATUS = ?,BONE_R750_STATUS = ?,BONE_R1000_STATUS = ?,BONE_R1500_STATUS = ?,BONE_R2000_STATUS = ?,BONE_R3000_STATUS = ?,BONE_R4000_STATUS = ?,BONE_R6000_STATUS = ?,BONE_R8000_STATUS = ?,BONE_MASK_L125 = ?,BONE_MASK_L250 = ?,BONE_MASK_L500 = ?,BONE_MASK_L750 = ?,BONE_MASK_L1000 = ?,BONE_MASK_L1500 = ?,BONE_MASK_L2000 = ?,BONE_MASK_L3000 = ?,BONE_MASK_L4000 = ?,BONE_MASK_L6000 = ?,BONE_MASK_L8000 = ?,BONE_MASK_R125 = ?,BONE_MASK_R250 = ?,BONE_MASK_R500 = ?,BONE_MASK_R750 = ?,BONE_MASK_R1000 = ?,BONE_MASK_R1500 = ?,BONE_MASK_R2000 = ?,BONE_MASK_R3000 = ?,BONE_MASK_R4000 = ?,BONE_MASK_R6000 = ?,BONE_MASK_R8000 = ?,BONE_MASK_L125_STATUS = ?,BONE_MASK_L250_STATUS = ?,BONE_MASK_L500_STATUS = ?,BONE_MASK_L750_STATUS = ?,BONE_MASK_L1000_STATUS = ?,BONE_MASK_L1500_STATUS = ?,BONE_MASK_L2000_STATUS = ?,BONE_MASK_L3000_STATUS = ?,BONE_MASK_L4000_STATUS = ?,BONE_MASK_L6000_STATUS = ?,BONE_MASK_L8000_STATUS = ?,BONE_MASK_R125_STATUS = ?,BONE_MASK_R250_STATUS = ?,BONE_MASK_R500_STATUS = ?,BONE_MASK_R750_STATUS = ?,BONE_MASK_R1000_STATUS = ?,BONE_MASK_R1500_STATUS = ?,BONE_MASK_R2000_STATUS = ?,BONE_MASK_R3000_STATUS = ?,BONE_MASK_R4000_STATUS = ?,BONE_MASK_R6000_STATUS = ?,BONE_MASK_R8000_STATUS = ? WHERE ID = " + sa.ID;

                    cmd = new OdbcCommand(sql, cn);

                    foreach (OdbcParameter param in params_bone_l)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_bone_l_status)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_masking_bone_l)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    foreach (OdbcParameter param in params_masking_bone_l_status)
                    {
                        param.DbType = DbType.Int32;
                        cmd.Parameters.Add(param);
                    }

                    cmd.ExecuteNonQuery();
                }

                // Returns 1 once every statement has run. An exception at any point shows a
                // message box and returns -1, while statements that already ran stay applied,
                // since no transaction wraps them.
                return 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                if (cn != null)
                    cn.Dispose();
            }
        }
        #endregion

        #region ImportExportData

        /// <summary>
        /// Writes up to 20 custom fields into numbered name and value columns of a print row, with
        /// shadow as the column-name prefix. With three fields, slots 01 to 03 get each field's Key
        /// and Value and slots 04 to 20 are set to empty strings; fields beyond the twentieth are
        /// dropped.
        /// </summary>
        private void FillCustomFields(DataRow dr, CustomFieldObject fields, string shadow)
        {
            string t = "";

            for (int i = 1; i <= 20; i++)
            {
                // Pads 1 to 9 with a leading zero so the names match the CUSTOM_FIELD_IDnn columns
                // that AddIMColumns creates.
                if (i > 0 && i < 10)
                    t = "0" + i;
                else
                    t = i.ToString();

                // Slot i is filled from item i - 1, so the first field lands in slot 01.
                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + t + "_NAME"] = fields.Items[i - 1].Key;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + t + "_NAME"] = "";

                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + t + "_VALUE"] = fields.Items[i - 1].Value;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + t + "_VALUE"] = "";
            }
        }

        /// <summary>
        /// Fills the label columns of a print row with localized texts looked up by numeric key in
        /// LanguageManager, then does the same for the SHADOW_ columns. It also joins the name
        /// parts into the full-name columns and rewrites AUDIOMETER_TYPE, so the row must already
        /// hold the name and type values, and the method must run only once per row.
        /// </summary>
        private void FillSupportStrings(DataRow dr)
        {
            dr["TXT_FIRST_NAME"] = LanguageManager.GetInstance.GetItem(24);
            dr["TXT_SECOND_NAME"] = LanguageManager.GetInstance.GetItem(25);
            dr["TXT_LAST_NAME"] = LanguageManager.GetInstance.GetItem(26);
            // Parts are joined with single spaces even when empty: first "A", second empty and
            // last "B" give "A  B" with two spaces.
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
            dr["TXT_NOTE"] = LanguageManager.GetInstance.GetItem(43);
            dr["TXT_COMPANY_SCHOOL"] = LanguageManager.GetInstance.GetItem(34);
            dr["TXT_DEPARTMENT"] = LanguageManager.GetInstance.GetItem(35);
            dr["TXT_OP_NAME"] = LanguageManager.GetInstance.GetItem(14);
            dr["TXT_Frequency"] = LanguageManager.GetInstance.GetItem(311);
            dr["TXT_AIR_LEFT"] = LanguageManager.GetInstance.GetItem(412);
            dr["TXT_AIR_RIGHT"] = LanguageManager.GetInstance.GetItem(413);
            dr["TXT_AIR_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(414);  //nymt
            dr["TXT_AIR_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(415); //nymt
            dr["TXT_BONE_LEFT"] = LanguageManager.GetInstance.GetItem(416);
            dr["TXT_BONE_RIGHT"] = LanguageManager.GetInstance.GetItem(417);
            dr["TXT_BONE_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(418); //nymt
            dr["TXT_BONE_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(419); //nymt
            dr["TXT_AUDIOMETER_INFO"] = LanguageManager.GetInstance.GetItem(425);
            dr["TXT_AUDIOMETER_CALIBRATION_DATE"] = LanguageManager.GetInstance.GetItem(426) + ":";
            dr["TXT_AUDIOMETER_TYPE"] = LanguageManager.GetInstance.GetItem(427) + ":";
            dr["TXT_AUDIOMETER_SERIAL_NUMBER"] = LanguageManager.GetInstance.GetItem(428) + ":";
            // SISI labels combine a fixed "SISI 1dB", "SISI 2dB" or "SISI 5dB" prefix with a
            // localized text per side.
            dr["TXT_SISI_1DB_LEFT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_1DB_RIGHT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_2DB_LEFT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_2DB_RIGHT"] = "SISI 2dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_5DB_LEFT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_5DB_RIGHT"] = "SISI 5dB " + LanguageManager.GetInstance.GetItem(305);
            dr["TXT_SISI_Threshold_LEFT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(304);
            dr["TXT_SISI_Threshold_RIGHT"] = "SISI " + LanguageManager.GetInstance.GetItem(422) + " " + LanguageManager.GetInstance.GetItem(305);
            // AUDIOMETER_TYPE is replaced in place by its friendly form; a second run would prefix
            // the brand again.
            dr["AUDIOMETER_TYPE"] = GetFriendlyType(dr["AUDIOMETER_TYPE"].ToString());

            // The SHADOW_ block repeats the labels above one for one, so a change to a label key
            // has to be made in both blocks.
            dr["SHADOW_TXT_FIRST_NAME"] = LanguageManager.GetInstance.GetItem(24);
            dr["SHADOW_TXT_SECOND_NAME"] = LanguageManager.GetInstance.GetItem(25);
            dr["SHADOW_TXT_LAST_NAME"] = LanguageManager.GetInstance.GetItem(26);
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
            dr["SHADOW_TXT_AIR_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(414);  //nymt
            dr["SHADOW_TXT_AIR_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(415); //nymt
            dr["SHADOW_TXT_BONE_LEFT"] = LanguageManager.GetInstance.GetItem(416);
            dr["SHADOW_TXT_BONE_RIGHT"] = LanguageManager.GetInstance.GetItem(417);
            dr["SHADOW_TXT_BONE_MASK_LEFT"] = LanguageManager.GetInstance.GetItem(418); //nymt
            dr["SHADOW_TXT_BONE_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem(419); //nymt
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
            dr["SHADOW_AUDIOMETER_TYPE"] = GetFriendlyType(dr["SHADOW_AUDIOMETER_TYPE"].ToString());
        }

        /// <summary>
        /// Builds a display name from the brand string and the part of the type starting at its
        /// first USB or SM marker: "ABCUSB5" gives part "USB5" and "XSM3" gives "SM-3", each
        /// returned as the brand, a space and the part. USB is checked first, and a type with
        /// neither marker yields the brand followed by a bare space.
        /// </summary>
        private string GetFriendlyType(string type)
        {
            string part = "";
            if (type.IndexOf("USB") != -1)
            {
                part = "USB" + type.Substring(type.IndexOf("USB") + 3);
            }
            else if (type.IndexOf("SM") != -1)
            {
                part = "SM-" + type.Substring(type.IndexOf("SM") + 2);
            }
            else if (type.IndexOf("TSM") != -1)
            {
                part = "TSM-" + type.Substring(type.IndexOf("TSM") + 3);
            }

            return (SetupManager.GetInstance.BrandString + " " + part);
        }

        /// <summary>
        /// Returns the ordered column names of a print row: test, patient and operator fields with
        /// their TXT_ labels, 20 custom-field name and value pairs, air, air-masking, bone and
        /// bone-masking values per ear, image columns, the SISI 1 dB, threshold, 2 dB and 5 dB
        /// blocks and audiometer info, followed by a SHADOW_-prefixed counterpart block.
        /// FillSupportStrings and FillCustomFields write into these names, so renaming one here
        /// needs the same change there.
        /// </summary>
        private ArrayList AddIMColumns()
        {
            ArrayList colNames = new ArrayList();

            colNames.Add("TEST_ID");
            colNames.Add("TEST_DATE");
            colNames.Add("TEST_TIME");
            colNames.Add("TXT_TEST_MEMO");
            colNames.Add("TEST_MEMO");
            colNames.Add("TXT_ID");
            colNames.Add("PAT_ID");

            colNames.Add("TXT_FIRST_NAME");
            colNames.Add("PAT_FIRST_NAME");
            colNames.Add("TXT_SECOND_NAME");
            colNames.Add("PAT_SECOND_NAME");
            colNames.Add("TXT_LAST_NAME");
            colNames.Add("PAT_LAST_NAME");
            colNames.Add("PAT_FULL_NAME_1");
            colNames.Add("PAT_FULL_NAME_2");
            colNames.Add("TXT_ADRESS");
            colNames.Add("PAT_ADRESS");
            colNames.Add("TXT_ZIP");
            colNames.Add("PAT_ZIP");
            colNames.Add("TXT_SEX");
            colNames.Add("PAT_GENDER");
            colNames.Add("TXT_CITY");
            colNames.Add("PAT_CITY");
            colNames.Add("TXT_BIRTHDATE");
            colNames.Add("PAT_BIRTHDATE");
            colNames.Add("TXT_AGE");
            colNames.Add("PAT_AGE");
            colNames.Add("TXT_PHONE");
            colNames.Add("PAT_PHONE");
            colNames.Add("TXT_NOTE");
            colNames.Add("PAT_NOTE");
            colNames.Add("TXT_COMPANY_SCHOOL");
            colNames.Add("PAT_COMPANY_SCHOOL");
            colNames.Add("TXT_DEPARTMENT");
            colNames.Add("PAT_DEPARTMENT");

            colNames.Add("TXT_OP_NAME");
            colNames.Add("OP_NAME");
            colNames.Add("OP_PHONE");
            colNames.Add("OP_ADR_1");
            colNames.Add("OP_ADR_2");
            colNames.Add("OP_ADR_3");
            colNames.Add("OP_CITY");
            colNames.Add("OP_ADDRESS");
            colNames.Add("OP_Clinic/Company");

            string t = "";

            // Produces CUSTOM_FIELD_ID01_NAME and CUSTOM_FIELD_ID01_VALUE through
            // CUSTOM_FIELD_ID20_VALUE, 40 names with the same zero padding FillCustomFields uses.
            for (int i = 1; i <= 20; i++)
            {
                if (i > 0 && i < 10)
                    t = "0" + i;
                else
                    t = i.ToString();

                colNames.Add("CUSTOM_FIELD_ID" + t + "_NAME");
                colNames.Add("CUSTOM_FIELD_ID" + t + "_VALUE");
            }

            colNames.Add("TXT_Frequency");
            colNames.Add("TXT_AIR_LEFT");
            colNames.Add("TXT_AIR_RIGHT");
            colNames.Add("AIR_L125");
            colNames.Add("AIR_L250");
            colNames.Add("AIR_L500");
            colNames.Add("AIR_L750");
            colNames.Add("AIR_L1000");
            colNames.Add("AIR_L1500");
            colNames.Add("AIR_L2000");
            colNames.Add("AIR_L3000");
            colNames.Add("AIR_L4000");
            colNames.Add("AIR_L6000");
            colNames.Add("AIR_L8000");
            colNames.Add("AIR_R125");
            colNames.Add("AIR_R250");
            colNames.Add("AIR_R500");
            colNames.Add("AIR_R750");
            colNames.Add("AIR_R1000");
            colNames.Add("AIR_R1500");
            colNames.Add("AIR_R2000");
            colNames.Add("AIR_R3000");
            colNames.Add("AIR_R4000");
            colNames.Add("AIR_R6000");
            colNames.Add("AIR_R8000");

            colNames.Add("TXT_AIR_MASK_LEFT");
            colNames.Add("TXT_AIR_MASK_RIGHT");
            colNames.Add("AiR_MASK_L125");
            colNames.Add("AiR_MASK_L250");
            colNames.Add("AiR_MASK_L500");
            colNames.Add("AiR_MASK_L750");
            colNames.Add("AiR_MASK_L1000");
            colNames.Add("AiR_MASK_L1500");
            colNames.Add("AiR_MASK_L2000");
            colNames.Add("AiR_MASK_L3000");
            colNames.Add("AiR_MASK_L4000");
            colNames.Add("AiR_MASK_L6000");
            colNames.Add("AiR_MASK_L8000");
            colNames.Add("AiR_MASK_R125");
            colNames.Add("AiR_MASK_R250");
            colNames.Add("AiR_MASK_R500");
            colNames.Add("AiR_MASK_R750");
            colNames.Add("AiR_MASK_R1000");
            colNames.Add("AiR_MASK_R1500");
            colNames.Add("AiR_MASK_R2000");
            colNames.Add("AiR_MASK_R3000");
            colNames.Add("AiR_MASK_R4000");
            colNames.Add("AiR_MASK_R6000");
            colNames.Add("AiR_MASK_R8000");

            colNames.Add("TXT_BONE_LEFT");
            colNames.Add("TXT_BONE_RIGHT");
            colNames.Add("BONE_L125");
            colNames.Add("BONE_L250");
            colNames.Add("BONE_L500");
            colNames.Add("BONE_L750");
            colNames.Add("BONE_L1000");
            colNames.Add("BONE_L1500");
            colNames.Add("BONE_L2000");
            colNames.Add("BONE_L3000");
            colNames.Add("BONE_L4000");
            colNames.Add("BONE_L6000");
            colNames.Add("BONE_R125");
            colNames.Add("BONE_R250");
            colNames.Add("BONE_R500");
            colNames.Add("BONE_R750");
            colNames.Add("BONE_R1000");
            colNames.Add("BONE_R1500");
            colNames.Add("BONE_R2000");
            colNames.Add("BONE_R3000");
            colNames.Add("BONE_R4000");
            colNames.Add("BONE_R6000");

            colNames.Add("TXT_BONE_MASK_LEFT");
            colNames.Add("TXT_BONE_MASK_RIGHT");
            colNames.Add("BONE_MASK_L125");
            colNames.Add("BONE_MASK_L250");
            colNames.Add("BONE_MASK_L500");
            colNames.Add("BONE_MASK_L750");
            colNames.Add("BONE_MASK_L1000");
            colNames.Add("BONE_MASK_L1500");
            colNames.Add("BONE_MASK_L2000");
            colNames.Add("BONE_MASK_L3000");
            colNames.Add("BONE_MASK_L4000");
            colNames.Add("BONE_MASK_L6000");
            colNames.Add("BONE_MASK_R125");
            colNames.Add("BONE_MASK_R250");
            colNames.Add("BONE_MASK_R500");
            colNames.Add("BONE_MASK_R750");
            colNames.Add("BONE_MASK_R1000");
            colNames.Add("BONE_MASK_R1500");
            colNames.Add("BONE_MASK_R2000");
            colNames.Add("BONE_MASK_R3000");
            colNames.Add("BONE_MASK_R4000");
            colNames.Add("BONE_MASK_R6000");

            // Image columns and MONO_Audiogram_Flag sit between the audiogram values and the SISI
            // blocks; none of the fill methods in this class writes them.
            colNames.Add("LEFT_IMG");
            colNames.Add("RIGHT_IMG");
            colNames.Add("MONO_IMG");
            colNames.Add("MONO_Audiogram_Flag");

            colNames.Add("TXT_SISI_1DB_LEFT");
            colNames.Add("TXT_SISI_1DB_RIGHT");
            colNames.Add("SISI_1DB_L125");
            colNames.Add("SISI_1DB_L250");
            colNames.Add("SISI_1DB_L500");
            colNames.Add("SISI_1DB_L750");
            colNames.Add("SISI_1DB_L1000");
            colNames.Add("SISI_1DB_L1500");
            colNames.Add("SISI_1DB_L2000");
            colNames.Add("SISI_1DB_L3000");
            colNames.Add("SISI_1DB_L4000");
            colNames.Add("SISI_1DB_L6000");
            colNames.Add("SISI_1DB_L8000");
            colNames.Add("SISI_1DB_R125");
            colNames.Add("SISI_1DB_R250");
            colNames.Add("SISI_1DB_R500");
            colNames.Add("SISI_1DB_R750");
            colNames.Add("SISI_1DB_R1000");
            colNames.Add("SISI_1DB_R1500");
            colNames.Add("SISI_1DB_R2000");
            colNames.Add("SISI_1DB_R3000");
            colNames.Add("SISI_1DB_R4000");
            colNames.Add("SISI_1DB_R6000");
            colNames.Add("SISI_1DB_R8000");

            colNames.Add("TXT_SISI_Threshold_LEFT");
            colNames.Add("TXT_SISI_Threshold_RIGHT");

            colNames.Add("SISI_TH_L125");
            colNames.Add("SISI_TH_L250");
            colNames.Add("SISI_TH_L500");
            colNames.Add("SISI_TH_L750");
            colNames.Add("SISI_TH_L1000");
            colNames.Add("SISI_TH_L1500");
            colNames.Add("SISI_TH_L2000");
            colNames.Add("SISI_TH_L3000");
            colNames.Add("SISI_TH_L4000");
            colNames.Add("SISI_TH_L6000");
            colNames.Add("SISI_TH_L8000");
            colNames.Add("SISI_TH_R125");
            colNames.Add("SISI_TH_R250");
            colNames.Add("SISI_TH_R500");
            colNames.Add("SISI_TH_R750");
            colNames.Add("SISI_TH_R1000");
            colNames.Add("SISI_TH_R1500");
            colNames.Add("SISI_TH_R2000");
            colNames.Add("SISI_TH_R3000");
            colNames.Add("SISI_TH_R4000");
            colNames.Add("SISI_TH_R6000");
            colNames.Add("SISI_TH_R8000");

            colNames.Add("TXT_SISI_2DB_LEFT");
            colNames.Add("TXT_SISI_2DB_RIGHT");
            colNames.Add("SISI_2DB_L125");
            colNames.Add("SISI_2DB_L250");
            colNames.Add("SISI_2DB_L500");
            colNames.Add("SISI_2DB_L750");
            colNames.Add("SISI_2DB_L1000");
            colNames.Add("SISI_2DB_L1500");
            colNames.Add("SISI_2DB_L2000");
            colNames.Add("SISI_2DB_L3000");
            colNames.Add("SISI_2DB_L4000");
            colNames.Add("SISI_2DB_L6000");
            colNames.Add("SISI_2DB_L8000");
            colNames.Add("SISI_2DB_R125");
            colNames.Add("SISI_2DB_R250");
            colNames.Add("SISI_2DB_R500");
            colNames.Add("SISI_2DB_R750");
            colNames.Add("SISI_2DB_R1000");
            colNames.Add("SISI_2DB_R1500");
            colNames.Add("SISI_2DB_R2000");
            colNames.Add("SISI_2DB_R3000");
            colNames.Add("SISI_2DB_R4000");
            colNames.Add("SISI_2DB_R6000");
            colNames.Add("SISI_2DB_R8000");

            colNames.Add("TXT_SISI_5DB_LEFT");
            colNames.Add("TXT_SISI_5DB_RIGHT");
            colNames.Add("SISI_5DB_L125");
            colNames.Add("SISI_5DB_L250");
            colNames.Add("SISI_5DB_L500");
            colNames.Add("SISI_5DB_L750");
            colNames.Add("SISI_5DB_L1000");
            colNames.Add("SISI_5DB_L1500");
            colNames.Add("SISI_5DB_L2000");
            colNames.Add("SISI_5DB_L3000");
            colNames.Add("SISI_5DB_L4000");
            colNames.Add("SISI_5DB_L6000");
            colNames.Add("SISI_5DB_L8000");
            colNames.Add("SISI_5DB_R125");
            colNames.Add("SISI_5DB_R250");
            colNames.Add("SISI_5DB_R500");
            colNames.Add("SISI_5DB_R750");
            colNames.Add("SISI_5DB_R1000");
            colNames.Add("SISI_5DB_R1500");
            colNames.Add("SISI_5DB_R2000");
            colNames.Add("SISI_5DB_R3000");
            colNames.Add("SISI_5DB_R4000");
            colNames.Add("SISI_5DB_R6000");
            colNames.Add("SISI_5DB_R8000");

            colNames.Add("TXT_AUDIOMETER_INFO");
            colNames.Add("AUDIOMETER_CALIBRATION_DATE");
            colNames.Add("TXT_AUDIOMETER_CALIBRATION_DATE");
            colNames.Add("AUDIOMETER_SERIAL_NUMBER");
            colNames.Add("TXT_AUDIOMETER_SERIAL_NUMBER");
            colNames.Add("AUDIOMETER_TYPE");
            colNames.Add("TXT_AUDIOMETER_TYPE");

            /* Shadow fields for print */

            colNames.Add("SHADOW_TEST_ID");
            colNames.Add("SHADOW_TEST_DATE");
            colNames.Add("SHADOW_TEST_TIME");
            colNames.Add("SHADOW_TXT_TEST_MEMO");
            colNames.Add("SHADOW_TEST_MEMO");
            colNames.Add("SHADOW_TXT_ID");
            colNames.Add("SHADOW_PAT_ID");

            colNames.Add("SHADOW_TXT_FIRST_NAME");
            colNames.Add("SHADOW_PAT_FIRST_NAME");
            colNames.Add("SHADOW_TXT_SECOND_NAME");
            colNames.Add("SHADOW_PAT_SECOND_NAME");
            colNames.Add("SHADOW_TXT_LAST_NAME");
            colNames.Add("SHADOW_PAT_LAST_NAME");
            colNames.Add("SHADOW_PAT_FULL_NAME_1");
            colNames.Add("SHADOW_PAT_FULL_NAME_2");
            colNames.Add("SHADOW_TXT_ADRESS");
            colNames.Add("SHADOW_PAT_ADRESS");
            colNames.Add("SHADOW_TXT_ZIP");
            colNames.Add("SHADOW_PAT_ZIP");
            colNames.Add("SHADOW_TXT_SEX");
            colNames.Add("SHADOW_PAT_GENDER");
            colNames.Add("SHADOW_TXT_CITY");
            colNames.Add("SHADOW_PAT_CITY");
            colNames.Add("SHADOW_TXT_BIRTHDATE");
            colNames.Add("SHADOW_PAT_BIRTHDATE");
            colNames.Add("SHADOW_TXT_AGE");
            colNames.Add("SHADOW_PAT_AGE");
            colNames.Add("SHADOW_TXT_PHONE");
            colNames.Add("SHADOW_PAT_PHONE");
            colNames.Add("SHADOW_TXT_NOTE");
            colNames.Add("SHADOW_PAT_NOTE");
            colNames.Add("SHADOW_TXT_COMPANY_SCHOOL");
            colNames.Add("SHADOW_PAT_COMPANY_SCHOOL");
            colNames.Add("SHADOW_TXT_DEPARTMENT");
            colNames.Add("SHADOW_PAT_DEPARTMENT");
            colNames.Add("SHADOW_TXT_OP_NAME");
            colNames.Add("SHADOW_OP_NAME");
            colNames.Add("SHADOW_OP_PHONE");
            colNames.Add("SHADOW_OP_ADR_1");
            colNames.Add("SHADOW_OP_ADR_2");
            colNames.Add("SHADOW_OP_ADR_3");
            colNames.Add("SHADOW_OP_ADDRESS");
            colNames.Add("SHADOW_OP_Clinic/Company");

            // The shadow custom-field names restart the same 01 to 20 numbering, matching
            // FillCustomFields when it is given the SHADOW_ prefix.
            t = "";
            for (int i = 1; i <= 20; i++)
            {
                if (i > 0 && i < 10)
                    t = "0" + i;
                else
                    t = i.ToString();

                colNames.Add("SHADOW_CUSTOM_FIELD_ID" + t + "_NAME");
                colNames.Add("SHADOW_CUSTOM_FIELD_ID" + t + "_VALUE");
            }

            colNames.Add("SHADOW_TXT_Frequency");

            colNames.Add("SHADOW_TXT_AIR_LEFT");
            colNames.Add("SHADOW_TXT_AIR_RIGHT");
            colNames.Add("SHADOW_AIR_L125");
            colNames.Add("SHADOW_AIR_L250");
            colNames.Add("SHADOW_AIR_L500");
            colNames.Add("SHADOW_AIR_L750");
            colNames.Add("SHADOW_AIR_L1000");
            colNames.Add("SHADOW_AIR_L1500");
            colNames.Add("SHADOW_AIR_L2000");
            colNames.Add("SHADOW_AIR_L3000");
            colNames.Add("SHADOW_AIR_L4000");
            colNames.Add("SHADOW_AIR_L6000");
            colNames.Add("SHADOW_AIR_L8000");
            colNames.Add("SHADOW_AIR_R125");
            colNames.Add("SHADOW_AIR_R250");
            colNames.Add("SHADOW_AIR_R500");
            colNames.Add("SHADOW_AIR_R750");
            colNames.Add("SHADOW_AIR_R1000");
            colNames.Add("SHADOW_AIR_R1500");
            colNames.Add("SHADOW_AIR_R2000");
            colNames.Add("SHADOW_AIR_R3000");
            colNames.Add("SHADOW_AIR_R4000");
            colNames.Add("SHADOW_AIR_R6000");
            colNames.Add("SHADOW_AIR_R8000");

            colNames.Add("SHADOW_TXT_AIR_MASK_LEFT");  //nymt
            colNames.Add("SHADOW_TXT_AIR_MASK_RIGHT"); //nymt
            colNames.Add("SHADOW_AiR_MASK_L125");      //nymt
            colNames.Add("SHADOW_AiR_MASK_L250");      //nymt
            colNames.Add("SHADOW_AiR_MASK_L500");      //nymt
            colNames.Add("SHADOW_AiR_MASK_L750");      //nymt
            colNames.Add("SHADOW_AiR_MASK_L1000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L1500");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L2000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L3000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L4000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L6000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_L8000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R125");      //nymt
            colNames.Add("SHADOW_AiR_MASK_R250");      //nymt
            colNames.Add("SHADOW_AiR_MASK_R500");      //nymt
            colNames.Add("SHADOW_AiR_MASK_R750");      //nymt
            colNames.Add("SHADOW_AiR_MASK_R1000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R1500");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R2000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R3000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R4000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R6000");     //nymt
            colNames.Add("SHADOW_AiR_MASK_R8000");     //nymt

            colNames.Add("SHADOW_TXT_BONE_LEFT");
            colNames.Add("SHADOW_TXT_BONE_RIGHT");
            colNames.Add("SHADOW_BONE_L125");
            colNames.Add("SHADOW_BONE_L250");
            colNames.Add("SHADOW_BONE_L500");
            colNames.Add("SHADOW_BONE_L750");
            colNames.Add("SHADOW_BONE_L1000");
            colNames.Add("SHADOW_BONE_L1500");
            colNames.Add("SHADOW_BONE_L2000");
            colNames.Add("SHADOW_BONE_L3000");
            colNames.Add("SHADOW_BONE_L4000");
            colNames.Add("SHADOW_BONE_L6000");
            colNames.Add("SHADOW_BONE_R125");
            colNames.Add("SHADOW_BONE_R250");
            colNames.Add("SHADOW_BONE_R500");
            colNames.Add("SHADOW_BONE_R750");
            colNames.Add("SHADOW_BONE_R1000");
            colNames.Add("SHADOW_BONE_R1500");
            colNames.Add("SHADOW_BONE_R2000");
            colNames.Add("SHADOW_BONE_R3000");
            colNames.Add("SHADOW_BONE_R4000");
            colNames.Add("SHADOW_BONE_R6000");

            colNames.Add("SHADOW_TXT_BONE_MASK_LEFT");  //nymt
            colNames.Add("SHADOW_TXT_BONE_MASK_RIGHT"); //nymt
            colNames.Add("SHADOW_BONE_MASK_L125");      //nymt
            colNames.Add("SHADOW_BONE_MASK_L250");      //nymt
            colNames.Add("SHADOW_BONE_MASK_L500");      //nymt
            colNames.Add("SHADOW_BONE_MASK_L750");      //nymt
            colNames.Add("SHADOW_BONE_MASK_L1000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_L1500");     //nymt
            colNames.Add("SHADOW_BONE_MASK_L2000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_L3000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_L4000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_L6000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R125");      //nymt
            colNames.Add("SHADOW_BONE_MASK_R250");      //nymt
            colNames.Add("SHADOW_BONE_MASK_R500");      //nymt
            colNames.Add("SHADOW_BONE_MASK_R750");      //nymt
            colNames.Add("SHADOW_BONE_MASK_R1000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R1500");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R2000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R3000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R4000");     //nymt
            colNames.Add("SHADOW_BONE_MASK_R6000");     //nymt

            colNames.Add("SHADOW_LEFT_IMG");
            colNames.Add("SHADOW_RIGHT_IMG");
            colNames.Add("SHADOW_MONO_IMG");
            colNames.Add("SHADOW_MONO_Audiogram_Flag");
            colNames.Add("SHADOW_TXT_SISI_1DB_LEFT");
            colNames.Add("SHADOW_TXT_SISI_1DB_RIGHT");
            colNames.Add("SHADOW_SISI_1DB_L125");
            colNames.Add("SHADOW_SISI_1DB_L250");
            colNames.Add("SHADOW_SISI_1DB_L500");
            colNames.Add("SHADOW_SISI_1DB_L750");
            colNames.Add("SHADOW_SISI_1DB_L1000");
            colNames.Add("SHADOW_SISI_1DB_L1500");
            colNames.Add("SHADOW_SISI_1DB_L2000");
            colNames.Add("SHADOW_SISI_1DB_L3000");
            colNames.Add("SHADOW_SISI_1DB_L4000");
            colNames.Add("SHADOW_SISI_1DB_L6000");
            colNames.Add("SHADOW_SISI_1DB_L8000");
            colNames.Add("SHADOW_SISI_1DB_R125");
            colNames.Add("SHADOW_SISI_1DB_R250");
            colNames.Add("SHADOW_SISI_1DB_R500");
            colNames.Add("SHADOW_SISI_1DB_R750");
            colNames.Add("SHADOW_SISI_1DB_R1000");
            colNames.Add("SHADOW_SISI_1DB_R1500");
            colNames.Add("SHADOW_SISI_1DB_R2000");
            colNames.Add("SHADOW_SISI_1DB_R3000");
            colNames.Add("SHADOW_SISI_1DB_R4000");
            colNames.Add("SHADOW_SISI_1DB_R6000");
            colNames.Add("SHADOW_SISI_1DB_R8000");

            colNames.Add("SHADOW_TXT_SISI_Threshold_LEFT");
            colNames.Add("SHADOW_TXT_SISI_Threshold_RIGHT");
            colNames.Add("SHADOW_SISI_TH_L125");
            colNames.Add("SHADOW_SISI_TH_L250");
            colNames.Add("SHADOW_SISI_TH_L500");
            colNames.Add("SHADOW_SISI_TH_L750");
            colNames.Add("SHADOW_SISI_TH_L1000");
            colNames.Add("SHADOW_SISI_TH_L1500");
            colNames.Add("SHADOW_SISI_TH_L2000");
            colNames.Add("SHADOW_SISI_TH_L3000");
            colNames.Add("SHADOW_SISI_TH_L4000");
            colNames.Add("SHADOW_SISI_TH_L6000");
            colNames.Add("SHADOW_SISI_TH_L8000");
            colNames.Add("SHADOW_SISI_TH_R125");
            colNames.Add("SHADOW_SISI_TH_R250");
            colNames.Add("SHADOW_SISI_TH_R500");
            colNames.Add("SHADOW_SISI_TH_R750");
            colNames.Add("SHADOW_SISI_TH_R1000");
            colNames.Add("SHADOW_SISI_TH_R1500");
            colNames.Add("SHADOW_SISI_TH_R2000");
            colNames.Add("SHADOW_SISI_TH_R3000");
            colNames.Add("SHADOW_SISI_TH_R4000");
            colNames.Add("SHADOW_SISI_TH_R6000");
            colNames.Add("SHADOW_SISI_TH_R8000");

            colNames.Add("SHADOW_TXT_SISI_2DB_LEFT");
            colNames.Add("SHADOW_TXT_SISI_2DB_RIGHT");
            colNames.Add("SHADOW_SISI_2DB_L125");
            colNames.Add("SHADOW_SISI_2DB_L250");
            colNames.Add("SHADOW_SISI_2DB_L500");
            colNames.Add("SHADOW_SISI_2DB_L750");
            colNames.Add("SHADOW_SISI_2DB_L1000");
            colNames.Add("SHADOW_SISI_2DB_L1500");
            colNames.Add("SHADOW_SISI_2DB_L2000");
            colNames.Add("SHADOW_SISI_2DB_L3000");
            colNames.Add("SHADOW_SISI_2DB_L4000");
            colNames.Add("SHADOW_SISI_2DB_L6000");
            colNames.Add("SHADOW_SISI_2DB_L8000");
            colNames.Add("SHADOW_SISI_2DB_R125");
            colNames.Add("SHADOW_SISI_2DB_R250");
            colNames.Add("SHADOW_SISI_2DB_R500");
            colNames.Add("SHADOW_SISI_2DB_R750");
            colNames.Add("SHADOW_SISI_2DB_R1000");
            colNames.Add("SHADOW_SISI_2DB_R1500");
            colNames.Add("SHADOW_SISI_2DB_R2000");
            colNames.Add("SHADOW_SISI_2DB_R3000");
            colNames.Add("SHADOW_SISI_2DB_R4000");
            colNames.Add("SHADOW_SISI_2DB_R6000");
            colNames.Add("SHADOW_SISI_2DB_R8000");

            colNames.Add("SHADOW_TXT_SISI_5DB_LEFT");
            colNames.Add("SHADOW_TXT_SISI_5DB_RIGHT");
            colNames.Add("SHADOW_SISI_5DB_L125");
            colNames.Add("SHADOW_SISI_5DB_L250");
            colNames.Add("SHADOW_SISI_5DB_L500");
            colNames.Add("SHADOW_SISI_5DB_L750");
            colNames.Add("SHADOW_SISI_5DB_L1000");
            colNames.Add("SHADOW_SISI_5DB_L1500");
            colNames.Add("SHADOW_SISI_5DB_L2000");
            colNames.Add("SHADOW_SISI_5DB_L3000");
            colNames.Add("SHADOW_SISI_5DB_L4000");
            colNames.Add("SHADOW_SISI_5DB_L6000");
            colNames.Add("SHADOW_SISI_5DB_L8000");
            colNames.Add("SHADOW_SISI_5DB_R125");
            colNames.Add("SHADOW_SISI_5DB_R250");
            colNames.Add("SHADOW_SISI_5DB_R500");
            colNames.Add("SHADOW_SISI_5DB_R750");
            colNames.Add("SHADOW_SISI_5DB_R1000");
            colNames.Add("SHADOW_SISI_5DB_R1500");
            colNames.Add("SHADOW_SISI_5DB_R2000");
            colNames.Add("SHADOW_SISI_5DB_R3000");
            colNames.Add("SHADOW_SISI_5DB_R4000");
            colNames.Add("SHADOW_SISI_5DB_R6000");
            colNames.Add("SHADOW_SISI_5DB_R8000");

            colNames.Add("SHADOW_TXT_AUDIOMETER_INFO");
            colNames.Add("SHADOW_AUDIOMETER_CALIBRATION_DATE");
            colNames.Add("SHADOW_TXT_AUDIOMETER_CALIBRATION_DATE");
            colNames.Add("SHADOW_AUDIOMETER_SERIAL_NUMBER");
            colNames.Add("SHADOW_TXT_AUDIOMETER_SERIAL_NUMBER");
            colNames.Add("SHADOW_AUDIOMETER_TYPE");
            colNames.Add("SHADOW_TXT_AUDIOMETER_TYPE");

            return colNames;
        }

        /// <summary>
        /// Returns the column names of a category result row: five CAL_ groups, four AUDIOGRAM_
        /// slots, the HSE_ values, messages and text outputs, the patient department pair and the
        /// NR07_ category texts. Names come back in the order they are added, so a consumer that
        /// creates columns from the list gets them in this order.
        /// </summary>
        private ArrayList AddCatColumns()
        {
            ArrayList colNames = new ArrayList();

            colNames.Add("ID");
            // CAL_1 to CAL_5 each get a name, an L and an R value and an ENABLE flag, added as
            // three separate groups rather than category by category.
            colNames.Add("CAL_1_NAME");
            colNames.Add("CAL_2_NAME");
            colNames.Add("CAL_3_NAME");
            colNames.Add("CAL_4_NAME");
            colNames.Add("CAL_5_NAME");
            colNames.Add("CAL_1_L");
            colNames.Add("CAL_1_R");
            colNames.Add("CAL_2_L");
            colNames.Add("CAL_2_R");
            colNames.Add("CAL_3_L");
            colNames.Add("CAL_3_R");
            colNames.Add("CAL_4_L");
            colNames.Add("CAL_4_R");
            colNames.Add("CAL_5_L");
            colNames.Add("CAL_5_R");
            colNames.Add("CAL_1_ENABLE");
            colNames.Add("CAL_2_ENABLE");
            colNames.Add("CAL_3_ENABLE");
            colNames.Add("CAL_4_ENABLE");
            colNames.Add("CAL_5_ENABLE");
            colNames.Add("CAL_NA_description");
            colNames.Add("CAL_OverheadText");
            colNames.Add("KUU_Categoristring");
            colNames.Add("KUU_OverheadText");
            colNames.Add("AUDIOGRAM_0");
            colNames.Add("AUDIOGRAM_1");
            colNames.Add("AUDIOGRAM_2");
            colNames.Add("AUDIOGRAM_3");
            colNames.Add("HSE_NIHL_LEFT");
            colNames.Add("HSE_NIHL_RIGHT");
            colNames.Add("HSE_LEFT_3_4_6K");
            colNames.Add("HSE_RIGHT_3_4_6K");
            colNames.Add("HSE_PREVIOUS_3_4_6K_LEFT");
            colNames.Add("HSE_PREVIOUS_3_4_6K_RIGHT");
            colNames.Add("HSE_PREVIOUS_DATE_TIME");
            colNames.Add("HSE_NIHL_WARNINGLEVEL");
            colNames.Add("HSE_NIHL_REFERALLEVEL");
            colNames.Add("HSE_VALUE");
            colNames.Add("HSE_MSG");
            colNames.Add("PAT_DEPARTMENT");
            colNames.Add("TXT_DEPARTMENT");
            colNames.Add("HSE_PreviousAudiogramFound"); // indicates if HSE2016 prerequieties are met


            /* Text output */
            colNames.Add("HSE_Text_Cat_1");
            colNames.Add("HSE_Text_Cat_2");
            colNames.Add("HSE_Text_Cat_3");
            colNames.Add("HSE_Text_Cat_4");
            colNames.Add("HSE_Text_Current_Audiogram"); // display current datetime
            colNames.Add("HSE_Text_Previous_Audiogram"); // display previous datetime
            colNames.Add("HSE_Text_Description");
            colNames.Add("HSE_Text_HSE_Cat"); // right column text

            #region NR07 cat
            colNames.Add("NR07_int_Cat");
            colNames.Add("NR07_int_Cat_right");
            colNames.Add("NR07_PREVIOUS_DATE_TIME");
            colNames.Add("NR07_Header_text");
            colNames.Add("NR07_Cat_1_text");
            colNames.Add("NR07_Cat_2_text");
            colNames.Add("NR07_Cat_3_text");
            colNames.Add("NR07_Cat_4_text");
            colNames.Add("NR07_Cat_NA_text");
            #endregion

            return colNames;
        }

        #endregion
    }
}
