/*
 * Reads, writes and deletes tympanogram records over ODBC, and keeps the patient's
 * latest-tympanogram time in step with them. Reads go through GetTympanogram, which fills a
 * DataTable and passes the first row to MapDataRowToTympanogramObject. That method rebuilds the
 * object either by parsing a stored blob or from the individual curve and level columns. Creates
 * and updates call Encode first, bind values by position, then call
 * UpdateLatestTympanogramOnPatient on a separate connection. Each database call opens and disposes
 * its own connection. Errors inside the try blocks show a message box and yield -1 or null instead
 * of propagating.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;

namespace AudioConsole.Persistence.Gateways.DB.Odbc
{
    /// <summary>
    /// CreateTympanogram and UpdateTympanogram are virtual. AccessTympanogramGateway overrides the
    /// first and reuses the protected UpdateLatestTympanogramOnPatient.
    /// </summary>
    public class OdbcTympanogramGateway : ITympanogramDBGateway
    {
        private IPatientDBGateway _patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
        private IOperatorDBGateway _operatorGateway = PersistenceManager.GetInstance.GetOperatorDBGateway();
        private DBManager dm = DBManager.GetInstance;

        public OdbcTympanogramGateway()
        {
        }

        public static OdbcTympanogramGateway GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Returns the first row matching ID as a Tympanogram. Returns null when no row matches,
        /// when the query fails (after a message box), or when mapping fails.
        /// </summary>
        public Tympanogram GetTympanogram(int ID)
        {
            OdbcDataAdapter da = null;
            DataTable dt = null;

            try
            {
                dt = new DataTable();
                da = new OdbcDataAdapter("SELECT * FROM TYMPANOGRAM WHERE ID = " + ID,
                                AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                if(dt != null && dt.Rows.Count > 0)
                    return MapDataRowToTympanogramObject(dt.Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (da != null) da.Dispose();
            }
        }

        /// <summary>
        /// Builds a Tympanogram from one TYMPANOGRAM row: metadata and custom fields first, then
        /// the instrument fields, then the measurement from one of two sources. Any exception
        /// anywhere in the mapping makes the whole result null, so callers get no object rather
        /// than a partly filled one.
        /// </summary>
        public Tympanogram MapDataRowToTympanogramObject(DataRow dr)
        {
            Tympanogram t = new Tympanogram();
            try
            {
                t.MapMetaData(dr);
                PersistenceManager.GetInstance.LoadCustomFieldsForMeasurement(t, dr);

                t.InstrumentCalibrationDate = dr["CALIBRATION_DATE"].ToString();
                t.InstrumentSerialNumber = dr["SERIAL_NUMBER"].ToString();
                t.InstrumentType = dr["TTYPE"].ToString();

                // The blob path is taken only when hasBLOB is non-null, equals 1, and data holds
                // exactly 24934 bytes. The checks short-circuit, so a null flag never reaches
                // Convert.ToInt32. If hasBLOB is 1 but data is null, the byte-array cast throws
                // and the row maps to null. Any other length, such as 24933 bytes, falls back to
                // the columns below.
                if(dr["hasBLOB"] != System.DBNull.Value && Convert.ToInt32( dr["hasBLOB"] ) == 1 &&
                    ((Byte[]) dr["data"]).Length == 24934)
                {
                    t.Data = (Byte[]) dr["data"];

                    // Parse works on Data in place of reading the per-curve columns in the else
                    // branch.
                    t.Parse();
                }
                else
                {
                    // Fallback for rows without a usable blob. Curves come from hex-string
                    // columns, and levels and results come from 16-bit columns read through
                    // FetchInt16Value, which tolerates blanks.
                    t.LeftCompl.ComplCurve.HexString =
                        dr["LT"].ToString();
                    t.RightCompl.ComplCurve.HexString =
                        dr["RT"].ToString();
                    t.ProbeFreq =
                        FetchInt16Value(dr,"PRBFREQ");

                    t.LeftIpsi500Hz.ReflexCurve.HexString = dr["LR05"].ToString();
                    t.LeftIpsi1000Hz.ReflexCurve.HexString = dr["LR10"].ToString();
                    t.LeftIpsi2000Hz.ReflexCurve.HexString = dr["LR20"].ToString();
                    t.LeftIpsi3000Hz.ReflexCurve.HexString = dr["LR30"].ToString();
                    t.LeftIpsi4000Hz.ReflexCurve.HexString = dr["LR40"].ToString();

                    t.LeftIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05");
                    t.LeftIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10");
                    t.LeftIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20");
                    t.LeftIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30");
                    t.LeftIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40");

                    t.LeftContra500Hz.ReflexCurve.HexString = dr["LC05"].ToString();
                    t.LeftContra1000Hz.ReflexCurve.HexString = dr["LC10"].ToString();
                    t.LeftContra2000Hz.ReflexCurve.HexString = dr["LC20"].ToString();
                    t.LeftContra3000Hz.ReflexCurve.HexString = dr["LC30"].ToString();
                    t.LeftContra4000Hz.ReflexCurve.HexString = dr["LC40"].ToString();

                    t.LeftContra500Hz.ReflexLevel = FetchInt16Value(dr,"RL05");
                    t.LeftContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10");
                    t.LeftContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20");
                    t.LeftContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30");
                    t.LeftContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40");

                    t.LeftCompl.Pressure = FetchInt16Value(dr,"LMEP");
                    t.LeftCompl.EarVolume = Convert.ToDouble(dr["LPVO"]);
                    t.LeftCompl.TympWidth = FetchInt16Value(dr,"LTWI");
                    t.LeftCompl.Compliance =  Convert.ToDouble(dr["LCOM"]);

                    t.RightIpsi500Hz.ReflexCurve.HexString = dr["RR05"].ToString();
                    t.RightIpsi1000Hz.ReflexCurve.HexString = dr["RR10"].ToString();
                    t.RightIpsi2000Hz.ReflexCurve.HexString = dr["RR20"].ToString();
                    t.RightIpsi3000Hz.ReflexCurve.HexString = dr["RR30"].ToString();
                    t.RightIpsi4000Hz.ReflexCurve.HexString = dr["RR40"].ToString();

                    t.RightIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05_R");
                    t.RightIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10_R");
                    t.RightIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20_R");
                    t.RightIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30_R");
                    t.RightIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40_R");

                    t.RightContra500Hz.ReflexCurve.HexString = dr["RC05"].ToString();
                    t.RightContra1000Hz.ReflexCurve.HexString = dr["RC10"].ToString();
                    t.RightContra2000Hz.ReflexCurve.HexString = dr["RC20"].ToString();
                    t.RightContra3000Hz.ReflexCurve.HexString = dr["RC30"].ToString();
                    t.RightContra4000Hz.ReflexCurve.HexString = dr["RC40"].ToString();

                    t.RightContra500Hz.ReflexLevel = FetchInt16Value(dr,"RL05_R");
                    t.RightContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10_R");
                    t.RightContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20_R");
                    t.RightContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30_R");
                    t.RightContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40_R");

                    t.RightCompl.Pressure = FetchInt16Value(dr,"RMEP");
                    t.RightCompl.EarVolume = Convert.ToDouble(dr["RPVO"]);
                    t.RightCompl.TympWidth = FetchInt16Value(dr,"RTWI");
                    t.RightCompl.Compliance = Convert.ToDouble(dr["RCOM"]);

                    t.LeftIpsi500Hz.ReflexResult = FetchInt16Value(dr, "LR05_RES");
                    t.RightIpsi500Hz.ReflexResult = FetchInt16Value(dr, "RR05_RES");

                    t.LeftContra500Hz.ReflexResult = FetchInt16Value(dr, "LC05_RES");
                    t.RightContra500Hz.ReflexResult = FetchInt16Value(dr, "RC05_RES");

                    t.LeftIpsi1000Hz.ReflexResult = FetchInt16Value(dr, "LR10_RES");
                    t.RightIpsi1000Hz.ReflexResult = FetchInt16Value(dr, "RR10_RES");

                    t.LeftContra1000Hz.ReflexResult = FetchInt16Value(dr, "LC10_RES");
                    t.RightContra1000Hz.ReflexResult = FetchInt16Value(dr, "RC10_RES");

                    t.LeftIpsi2000Hz.ReflexResult = FetchInt16Value(dr, "LR20_RES");
                    t.RightIpsi2000Hz.ReflexResult = FetchInt16Value(dr, "RR20_RES");

                    t.LeftContra2000Hz.ReflexResult = FetchInt16Value(dr, "LC20_RES");
                    t.RightContra2000Hz.ReflexResult = FetchInt16Value(dr, "RC20_RES");

                    t.LeftIpsi3000Hz.ReflexResult = FetchInt16Value(dr, "LR30_RES");
                    t.RightIpsi3000Hz.ReflexResult = FetchInt16Value(dr, "RR30_RES");

                    t.LeftContra3000Hz.ReflexResult = FetchInt16Value(dr, "LC30_RES");
                    t.RightContra3000Hz.ReflexResult = FetchInt16Value(dr, "RC30_RES");

                    t.LeftIpsi4000Hz.ReflexResult = FetchInt16Value(dr, "LR40_RES");
                    t.RightIpsi4000Hz.ReflexResult = FetchInt16Value(dr, "RR40_RES");

                    t.LeftContra4000Hz.ReflexResult = FetchInt16Value(dr, "LC40_RES");
                    t.RightContra4000Hz.ReflexResult = FetchInt16Value(dr, "RC40_RES");

                    // Called last on this path, so it sees the fully populated object. The blob
                    // path never calls it.
                    t.Encode();

                }
                // Runs on both paths, after the measurement values are in place.
                t.SyncSharedProperties();
                return t;
            }
            catch (Exception ex)
            {
                // Goes to the console rather than a message box, so a mapping failure shows
                // nothing in the UI and surfaces only as a null result.
                System.Console.WriteLine(ex.ToString() + "From OdbcTympGateway");
                return null;
            }
        }


        /// <summary>
        /// Reads a column as a 16-bit integer with two fallback values. DBNull or whitespace-only
        /// text gives 0. Any failure gives -32767 instead of throwing: a missing column,
        /// non-numeric text such as "abc", or a value outside Int16 such as 40000. So "85" yields
        /// 85 and "  " yields 0. A floating value is rounded to nearest with ties to even, so 12.5
        /// becomes 12.
        /// </summary>
        private Int16 FetchInt16Value(DataRow dr, String drName)
        {
            Int16 ret = 0;
            try
            {
                ret = !(System.DBNull.Value.Equals(dr[drName]) ||
                    dr[drName].ToString().Trim() == String.Empty) ?
                    System.Convert.ToInt16(dr[drName]) : (Int16)0;
            }
            catch (Exception)
            {
                ret = -32767;
            }
            return ret;
        }

        /// <summary>
        /// Returns all of a patient's tympanograms, highest ID first, as a DataTable whose
        /// dateAndTime column is filled from the six separate date and time columns. The query
        /// result must already contain a dateAndTime column, because writing to a missing column
        /// throws.
        /// </summary>
        public DataTable GetPatientTympanograms(int recID)
        {
            OdbcDataAdapter da = null;
            DataTable dt = null;
            try
            {
                dt = new DataTable();
                da = new OdbcDataAdapter("SELECT * FROM TYMPANOGRAM WHERE patientRecID = " + recID+
                    " order by ID desc",
                                AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    // A NULL part becomes "" through ToString, and Convert.ToInt32 then throws
                    // FormatException. An out-of-range part such as month 13 makes the DateTime
                    // constructor throw. Either way the whole call returns null after the message
                    // box; the bad row is not skipped.
                    DateTime datum = new DateTime(
                        Convert.ToInt32(dr["dateYear"].ToString()),
                        Convert.ToInt32(dr["dateMonth"].ToString()),
                        Convert.ToInt32(dr["dateDay"].ToString()),
                        Convert.ToInt32(dr["timeHour"].ToString()),
                        Convert.ToInt32(dr["timeMinute"].ToString()),
                        Convert.ToInt32(dr["timeSecond"].ToString())
                        );
                    // DateTime.ToString() without a format, so the stored text follows the current
                    // culture.
                    dr["dateAndTime"] = datum.ToString();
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
                if (da != null) da.Dispose();
            }
        }

        /// <summary>
        /// Copies the six parts of t.DateAndTime into the lastTympanogram columns of the Patient
        /// row whose recID equals t.Patient.RecID. Returns 1 even when no row matches, since the
        /// affected-row count is not checked. Returns -1 after a message box on failure, including
        /// when t.Patient is null. It opens its own connection, so it is not part of the caller's
        /// insert or update.
        /// </summary>
        protected int UpdateLatestTympanogramOnPatient(Tympanogram t)
        {
            OdbcConnection conn = null;
            OdbcCommand cmd = null;


            try
            {
                String query = "UPDATE Patient " +
                    "SET lastTympanogramYear=" + t.DateAndTime.Year + "," +
                    "lastTympanogramMonth=" + t.DateAndTime.Month + "," +
                    "lastTympanogramDay=" + t.DateAndTime.Day + "," +
                    "lastTympanogramHour=" + t.DateAndTime.Hour + "," +
                    "lastTympanogramMinute=" + t.DateAndTime.Minute + "," +
                    "lastTympanogramSecond=" + t.DateAndTime.Second +
                    " where recID = " + t.Patient.RecID;

                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new OdbcCommand(query, conn);
                conn.Open();
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// Inserts t, then updates the patient's latest-tympanogram time, returning 1 on success or
        /// -1 after a message box. The new row's key is not read back here, so t.ID keeps its
        /// previous value. The Access override is the one that sets it.
        /// </summary>
        public virtual int CreateTympanogram(Tympanogram t)
        {
            OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
            OdbcCommand myCommand = new OdbcCommand();

            try
            {
                // Encode runs before any parameter is read, including t.Data.
                t.Encode();
                // ODBC binds ? markers strictly by position, so the 28 values added below must
                // follow this column list exactly. The order is: six date and time parts, three
                // patient values, eight operator values, test method, notes, measure type,
                // firm/school, department, custom fields, then the five instrument and blob
                // columns.
                String query = "INSERT INTO Tympanogram (dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,patientRecID,patientID,patientAge,operatorID,operatorName,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,operatorClinic,testMethod,notes,measureType,firmSchool,department,customFieldData,TTYPE,SERIAL_NUMBER,CALIBRATION_DATE,hasBLOB,data) VALUES\r\n                                                         (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                myCommand = new OdbcCommand(query, conn);

                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Year);
                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Month);
                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Day);
                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Hour);
                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Minute);
                myCommand.Parameters.AddWithValue("?", t.DateAndTime.Second);
                myCommand.Parameters.AddWithValue("?", t.Patient.RecID);
                myCommand.Parameters.AddWithValue("?", t.Patient.ID);
                myCommand.Parameters.AddWithValue("?", t.Patient.CalculateAge());
                myCommand.Parameters.AddWithValue("?", t.Operator.ID);
                myCommand.Parameters.AddWithValue("?", t.Operator.Name.ToString());
                myCommand.Parameters.AddWithValue("?", t.Operator.PhoneNumber);
                myCommand.Parameters.AddWithValue("?", t.Operator.Address.Street);
                myCommand.Parameters.AddWithValue("?", t.Operator.Address.City);
                myCommand.Parameters.AddWithValue("?", t.Operator.Address.PostalCode);
                myCommand.Parameters.AddWithValue("?", t.Operator.Address.Country);
                myCommand.Parameters.AddWithValue("?", t.Operator.FirmSchool);
                myCommand.Parameters.AddWithValue("?", t.TestMethod);
                myCommand.Parameters.AddWithValue("?", t.Notes);
                // measureType is written as the constant 2 for every row created here.
                myCommand.Parameters.AddWithValue("?",  2 );
                myCommand.Parameters.AddWithValue("?", t.FirmSchool );
                myCommand.Parameters.AddWithValue("?", t.Department );
                myCommand.Parameters.AddWithValue("?", 
                    PersistenceManager.GetInstance.SerializeCustomFieldValues(t.CustomFields));

                myCommand.Parameters.AddWithValue("?", t.InstrumentType);
                myCommand.Parameters.AddWithValue("?", t.InstrumentSerialNumber);
                myCommand.Parameters.AddWithValue("?", t.InstrumentCalibrationDate);
                // hasBLOB is set to 1 for rows created here, so a later read takes the blob path
                // whenever data is exactly 24934 bytes long.
                myCommand.Parameters.AddWithValue("?", 1);
                myCommand.Parameters.AddWithValue("?", t.Data);

                conn.Open();
                myCommand.ExecuteNonQuery();
                // Its result is ignored. A failure there shows its own message box, but this
                // method still returns 1 and the inserted row stays.
                UpdateLatestTympanogramOnPatient(t);
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
                if (conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// Deletes the row with this ID. Returns 1 whether or not a row matched, or -1 after a
        /// message box on error. The patient's lastTympanogram columns are left unchanged.
        /// </summary>
        public int DeleteTympanogram(int id)
        {
            OdbcConnection conn = null;
            OdbcCommand myCommand = null;

            try
            {
                conn = new OdbcConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                myCommand = new OdbcCommand("DELETE FROM TYMPANOGRAM WHERE ID=" + id, conn);
                conn.Open();
                myCommand.ExecuteNonQuery();

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
                if (conn != null) conn.Dispose();
            }
        }
        /// <summary>
        /// Removes every tympanogram of the patient in one statement, with the same return
        /// convention as DeleteTympanogram.
        /// </summary>
        public int DeletePatientTympanograms(int patientRecID)
        {
            OdbcConnection conn = null;
            OdbcCommand myCommand = null;

            try
            {
                conn = new OdbcConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                myCommand = new OdbcCommand("DELETE FROM TYMPANOGRAM WHERE patientRecID=" + patientRecID, conn);
                conn.Open();
                myCommand.ExecuteNonQuery();

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
                if (conn != null) conn.Dispose();
            }
        }
        /// <summary>
        /// Overwrites row t.ID with the current values of t and refreshes the patient's
        /// latest-tympanogram time. hasBLOB is not in the SET list, so the stored flag keeps its
        /// value.
        /// </summary>
        public virtual int UpdateTympanogram(Tympanogram t)
        {
            OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
            OdbcCommand myCommand = new OdbcCommand();

            try
            {
                t.Encode();

                // The statement has 28 positional markers. AddMetaDataParameters must supply the
                // first 24, dateYear through anamneseData, in this order. The four added below
                // fill TTYPE, SERIAL_NUMBER, CALIBRATION_DATE and data.
                String query = "UPDATE Tympanogram SET                                  \r\n" +
                                 "dateYear = ?,\r\n" +
                                 "dateMonth = ?,\r\n" +
                                 "dateDay = ?,\r\n" +
                                 "timeHour = ?,\r\n" +
                                 "timeMinute = ?,\r\n" +
                                 "timeSecond = ?,\r\n" +
                                 "patientRecID = ?,\r\n" +
                                 "patientID = ?,\r\n" +
                                 "patientAge = ?,\r\n" +
                                 "operatorID = ?,\r\n" +
                                 "operatorName = ?,\r\n" +
                                 "operatorPhone = ?,\r\n" +
                                 "operatorStreet = ?,\r\n" +
                                 "operatorCity = ?,\r\n" +
                                 "operatorPostalCode = ?,\r\n" +
                                 "operatorCountry = ?,\r\n" +
                                 "operatorClinic = ?,\r\n" +
                                 "testMethod = ?,\r\n" +
                                 "notes = ?,\r\n" +
                                 "measureType = ?,\r\n" +
                                 "firmSchool = ?,\r\n" +
                                 "department = ?,\r\n" +
                                 "customFieldData = ?,\r\n" +
                                 "anamneseData = ?,\r\n" +
                                 "TTYPE = ?,\r\n"+
                                 "SERIAL_NUMBER = ?,\r\n"+
                                 "CALIBRATION_DATE = ?,\r\n"+
                                 "data = ?\r\n"+
                                 "WHERE ID =" + t.ID;

                myCommand = new OdbcCommand(query, conn);
                t.AddMetaDataParameters(myCommand);

                myCommand.Parameters.AddWithValue("?", t.InstrumentType);
                myCommand.Parameters.AddWithValue("?", t.InstrumentSerialNumber);
                myCommand.Parameters.AddWithValue("?", t.InstrumentCalibrationDate);
                myCommand.Parameters.AddWithValue("?", t.Data);
                
                conn.Open();
                myCommand.ExecuteNonQuery();
                // As in CreateTympanogram, the result is ignored and the patient update runs on
                // its own connection.
                UpdateLatestTympanogramOnPatient(t);

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
                if (conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// Builds a display name from an instrument type: the brand from SetupManager, a space,
        /// then the matched marker, a hyphen, and whatever follows the marker, so "XUSB45" gives
        /// "USB-45". TSM is tested before SM because "TSM" contains "SM"; in the other order "TSM2"
        /// would give "SM-2". A type with no marker yields the brand and a trailing space, and a
        /// null type throws NullReferenceException.
        /// </summary>
        private String GetFriendlyType( String type )
        {
            String ret = "";
            if (type.IndexOf("USB") != -1)
                ret = "USB-" + type.Substring(type.IndexOf("USB") + 3);
            else if (type.IndexOf("TSM") != -1)
                ret = "TSM-" + type.Substring(type.IndexOf("TSM") + 3);
            else if (type.IndexOf("SM") != -1)
                ret = "SM-" + type.Substring(type.IndexOf("SM") + 2);

            return SetupManager.GetInstance.BrandString + " " + ret;
        }

        /// <summary>
        /// Created during type initialization, and GetInstance always returns this object, though
        /// the public constructor still allows other instances.
        /// </summary>
        private static OdbcTympanogramGateway _instance = new OdbcTympanogramGateway();
    }
}
