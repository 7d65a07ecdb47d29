/*
 * Reads, writes and deletes patient records in an SQLite database, and turns raw patient and
 * measurement rows into display tables or Patient objects. GetPatients and GetMeasuresToList build
 * DataTables, rebuilding date and time strings from separately stored year, month, day and time
 * columns. They also add custom field values, either from setup configuration or from a serialized
 * blob. MapDataRowToPatient, used by both GetPatient overloads, builds a Patient from one row.
 * DeletePatient removes the patient's audio sessions and tympanograms through other gateways
 * before deleting the row. A single shared instance is exposed through GetInstance, and
 * connections are opened per call from the DBManager connection string.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using Quadetor.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace AudioConsole.Persistence.Gateways.DB.SQLite
{
    /// <summary>
    /// Gateway for the Patient table; each public method opens its own adapter or connection and
    /// returns a sentinel value (null, -1 or false) instead of throwing when the database call
    /// fails.
    /// </summary>
    public class SQLitePatientGateway : IPatientDBGateway
    {
        /// <summary>
        /// Audio session gateway fetched from PersistenceManager when the instance is constructed,
        /// which happens during static initialisation of _instance.
        /// </summary>
        private IAudioSessionDBGateway _audiogramGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
        private DBManager dm = DBManager.GetInstance;

        /// <summary>
        /// Column list shared by GetPatients and both GetPatient overloads. Date and time columns
        /// are cast to VARCHAR so they come back as text; GetPatients then overwrites birthDate and
        /// the lastAudiogram/lastTympanogram DateTime columns with formatted strings.
        /// </summary>
        public string SQLSelectAllValues = "anamneseData,CAST(birthDate AS VARCHAR) AS birthDate,birthDateDay,birthDateMonth,birthDateYear,city,country,customFieldData,customFieldValue1,customFieldValue2,department,email,firmSchool,firstname,ID,job,CAST(lastAudiogramDateTime AS VARCHAR) AS lastAudiogramDateTime, CAST(lastAudiogramDay AS VARCHAR) AS lastAudiogramDay, CAST(lastAudiogramHour AS VARCHAR) AS lastAudiogramHour, CAST(lastAudiogramMinute AS VARCHAR) AS lastAudiogramMinute, CAST(lastAudiogramMonth AS VARCHAR) AS lastAudiogramMonth, CAST(lastAudiogramSecond AS VARCHAR) AS lastAudiogramSecond, CAST(lastAudiogramYear AS VARCHAR) AS lastAudiogramYear, lastname, CAST(lastTympanogramDateTime AS VARCHAR) AS lastTympanogramDateTime, CAST(lastTympanogramDay AS VARCHAR) AS lastTympanogramDay, CAST(lastTympanogramHour AS VARCHAR) AS lastTympanogramHour,CAST(lastTympanogramMinute AS VARCHAR) AS lastTympanogramMinute,CAST(lastTympanogramMonth AS VARCHAR) AS lastTympanogramMonth, CAST(lastTympanogramSecond AS VARCHAR) AS lastTympanogramSecond, CAST(lastTympanogramYear AS VARCHAR) AS lastTympanogramYear,middlename,notes,phone,postalcode,recID,sex,street,title";

        public SQLitePatientGateway() { }

        /// <summary>
        /// Returns the shared instance created by the static initializer of _instance, so every
        /// caller gets the same object.
        /// </summary>
        public static SQLitePatientGateway GetInstance
        {
            get
            {
                return _instance;
            }
        }

        #region - Public methods -

        /// <summary>
        /// Returns every patient with a positive birth year, month and day, newest recID first.
        /// Dates are reformatted and one extra column is added per enabled custom field. Returns
        /// null and shows the exception in a message box on any failure.
        /// </summary>
        public virtual DataTable GetPatients()
        {
            #region Use SQLDataAdapter to get all data in database

            SQLiteDataAdapter adapter = null;
            DataTable dt = null;
            try
            {
                adapter = new SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM Patient where birthDateYear > 0 and birthDateMonth > 0 and birthDateDay > 0 ORDER BY recID DESC", DBManager.GetInstance.GetConnectionString);
                dt = new DataTable();
                adapter.Fill(dt);

                #region If data table contains patient data
                // if patients available add custom columns to data table
                if (dt != null)
                {
                    #region Add custom fields because they are not saved on their own, needs same structure as data row
                    bool customfields = false;
                    foreach (CustomField cf in SetupManager.GetInstance.CustomFields.Items)
                    {
                        if (cf.Enabled)
                        {
                            dt.Columns.Add(cf.Key);
                            customfields = true;
                        }
                    }
                    #endregion

                    #region Format Dates
                    DateTime dat;
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Birthdate
                        // Rebuilds the birth date from its parts, e.g. year 1980, month 5, day 7
                        // gives new DateTime(1980, 5, 7). It is stored as text in the current
                        // culture's default date-time format.
                        dat = new DateTime(Convert.ToInt32(dr["birthDateYear"].ToString()), Convert.ToInt32(dr["birthDateMonth"].ToString()), Convert.ToInt32(dr["birthDateDay"].ToString()));

                        dr["birthDate"] = dat.ToString();
                        #endregion

                        #region Last Audiogram
                        // Last audiogram date is rebuilt only when all six parts are present; rows
                        // with no audiogram keep whatever the query returned for
                        // lastAudiogramDateTime.
                        if (CheckLatestDate(dr, "Audiogram"))
                        {
                            dat = new DateTime(Convert.ToInt32(dr["lastAudiogramYear"].ToString()), Convert.ToInt32(dr["lastAudiogramMonth"].ToString()), Convert.ToInt32(dr["lastAudiogramDay"].ToString()),
                                Convert.ToInt32(dr["lastAudiogramHour"].ToString()), Convert.ToInt32(dr["lastAudiogramMinute"].ToString()), Convert.ToInt32(dr["lastAudiogramSecond"].ToString()));
                            dr["lastAudiogramDateTime"] = dat.ToString();
                        }
                        #endregion

                        #region Last Tympanogram
                        // Same rule as for the audiogram: all six tympanogram date parts must be
                        // non-empty before a DateTime is built.
                        if (CheckLatestDate(dr, "Tympanogram"))
                        {
                            dat = new DateTime(Convert.ToInt32(dr["lastTympanogramYear"].ToString()), Convert.ToInt32(dr["lastTympanogramMonth"].ToString()), Convert.ToInt32(dr["lastTympanogramDay"].ToString()),
                                Convert.ToInt32(dr["lastTympanogramHour"].ToString()), Convert.ToInt32(dr["lastTympanogramMinute"].ToString()), Convert.ToInt32(dr["lastTympanogramSecond"].ToString()));
                            dr["lastTympanogramDateTime"] = dat.ToString();
                        }
                        #endregion

                        #region Custom Fields

                        // A fresh custom field set per row is filled from the serialized
                        // customFieldData column, then CheckOldCustomFields adds values from the
                        // legacy customFieldValue1 and customFieldValue2 columns.
                        CustomFieldObject cfo = new CustomFieldObject();
                        PersistenceManager.GetInstance.DeSerializeCustomFieldValues(cfo, dr["customFieldData"].ToString(), true);

                        //CustomField1 & CustomField2
                        CheckOldCustomFields(dr, cfo);
                        foreach (CustomField cf in cfo.Items)
                        {
                            // Looks up the setup definition by ID so the value lands in the column
                            // named by the setup Key, not by the Key stored with the patient.
                            CustomField scf = SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID);
                            if (dt.Columns.Contains(scf.Key)) dr[scf.Key] = cf.Value;
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #endregion

                return dt;
            }
            catch (Exception e)
            {
                // Logs to the console and shows the full exception text to the user, then returns
                // null; callers must handle a null table.
                Console.WriteLine(e);
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                // clean up resources if they are not null
                if (dt != null) dt.Dispose();
                if (adapter != null) adapter.Dispose();
            }
        }

        /// <summary>
        /// Adds values from the legacy customFieldValue1 and customFieldValue2 columns as custom
        /// fields with IDs 1 and 2. It does nothing when no custom fields are configured in setup.
        /// A legacy value is added only if cfo lacks it and setup contains an enabled field for it.
        /// </summary>
        private void CheckOldCustomFields(DataRow dr, CustomFieldObject cfo)
        {
            if (SetupManager.GetInstance.CustomFields.Items.Count > 0)
            {
                // Default keys used when setup has no field with ID 1 or 2; otherwise the
                // configured Key replaces them.
                string key1 = "CustomField1";
                string key2 = "CustomField2";
                if (SetupManager.GetInstance.CustomFields.GetCustomField(1) != null) key1 = SetupManager.GetInstance.CustomFields.GetCustomField(1).Key;
                if (SetupManager.GetInstance.CustomFields.GetCustomField(2) != null) key2 = SetupManager.GetInstance.CustomFields.GetCustomField(2).Key;

                CustomField cf1 = new CustomField(1, key1, dr["customFieldValue1"].ToString().Trim(), true);
                CustomField cf2 = new CustomField(2, key2, dr["customFieldValue2"].ToString().Trim(), true);

                // Deserializes the row's customFieldData into cfo before the containment checks,
                // so a legacy value is added only when the serialized data has no matching field.
                PersistenceManager.GetInstance.DeSerializeCustomFieldValues(cfo, dr["customFieldData"].ToString(), true);

                if (cf1.Enabled && !cfo.ContainsCustomField(cf1) && SetupManager.GetInstance.CustomFields.ContainsCustomField(cf1) && SetupManager.GetInstance.CustomFields.GetCustomField(cf1).Enabled) cfo.AddCustomField(cf1);
                if (cf2.Enabled && !cfo.ContainsCustomField(cf2) && SetupManager.GetInstance.CustomFields.ContainsCustomField(cf2) && SetupManager.GetInstance.CustomFields.GetCustomField(cf2).Enabled) cfo.AddCustomField(cf2);
            }
        }

        /// <summary>
        /// Returns true only when all six columns last{test}Day, Month, Year, Hour, Minute and
        /// Second are non-empty. For example, test "Audiogram" checks lastAudiogramDay through
        /// lastAudiogramSecond. A DBNull value turns into an empty string through ToString, so
        /// missing database values count as absent.
        /// </summary>
        private bool CheckLatestDate(DataRow r, string test)
        {
            if (r["last" + test + "Day"].ToString() != "" && r["last" + test + "Month"].ToString() != "" && r["last" + test + "Year"].ToString() != "" &&
                r["last" + test + "Hour"].ToString() != "" && r["last" + test + "Minute"].ToString() != "" && r["last" + test + "Second"].ToString() != "")
                return true;
            else return false;
        }

        /// <summary>
        /// Loads one patient by its numeric recID. If no row matches, Rows[0] throws, the exception
        /// is caught and null is returned.
        /// </summary>
        public Patient GetPatient(int recID)
        {
            #region Use IDataReader to get Patient by ID

            SQLiteDataAdapter adapter = null;
            DataTable dt = null;
            Patient p = null;
            try
            {
                // recID is an int, so concatenating it into the SQL text can only produce a
                // number.
                adapter = new SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM Patient WHERE recID = " + recID, DBManager.GetInstance.GetConnectionString);
                dt = new DataTable();
                adapter.Fill(dt);
                // Only the first row is mapped; MapDataRowToPatient itself returns null if the
                // row's birth date parts are invalid.
                if (dt != null) p = MapDataRowToPatient(dt.Rows[0]);
                return p;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return p;
            }
            finally
            {
            }

            #endregion
        }

        /// <summary>
        /// Loads one patient by the ID column, bound as a parameter. With no match, Rows[0] throws
        /// and the catch returns null.
        /// </summary>
        public Patient GetPatient(string ID)
        {
            #region Use IDataReader to get Patient by ID

            SQLiteDataAdapter adapter = null;
            DataTable dt = null;
            Patient p = null;
            try
            {
                adapter = new SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM Patient WHERE ID = @ID", DBManager.GetInstance.GetConnectionString);
                adapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                dt = new DataTable();
                adapter.Fill(dt);
                if (dt != null) p = MapDataRowToPatient(dt.Rows[0]);
                return p;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return p;
            }
            finally
            {
            }

            #endregion
        }

        /// <summary>
        /// Creates a new patient in the database.
        /// </summary>
        /// <param name="p">The new patient.</param>
        /// <returns></returns>
        public virtual int CreatePatient(Patient p)
        {
            #region Use IDbCommand to create a new Patient
            // Declared outside the try so the query text stays in scope for the whole method.
            string sqlquery = "";
            try
            {

                // INSERT OR IGNORE makes SQLite skip a row that breaks a uniqueness or key
                // constraint without raising an error, so the method still returns 1 in that case.
                // recID and the last-measure columns are not set here.
                sqlquery = "INSERT OR IGNORE INTO Patient (ID, sex, birthDateYear, birthDateMonth, birthDateDay, title, firstName, middlename, lastname, street, postalcode, city, country, phone, email, notes, job, firmSchool, department, customFieldData) VALUES (@ID, @Sex, @BirthDateYear, @BirthDateMonth, @BirthDateDay, @Title, @FirstName, @MiddleName, @LastName, @Street, @PostalCode, @City, @Country, @Phone, @Email, @Notes, @Job, @FirmSchool, @Department, @CustomFieldData)";
                // Connection and command are disposed by using blocks even when ExecuteNonQuery
                // throws.
                using (SQLiteConnection _connection = new SQLiteConnection(DBManager.GetInstance.GetConnectionString))
                {
                    _connection.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sqlquery, _connection))
                    {
                        cmd.Parameters.AddWithValue("@ID", p.ID);
                        cmd.Parameters.AddWithValue("@Sex", p.Sex);
                        // Birth date is stored as three separate integer columns; GetPatients and
                        // MapDataRowToPatient rebuild the DateTime from these.
                        cmd.Parameters.AddWithValue("@BirthDateYear", p.BirthDate.Year);
                        cmd.Parameters.AddWithValue("@BirthDateMonth", p.BirthDate.Month);
                        cmd.Parameters.AddWithValue("@BirthDateDay", p.BirthDate.Day);
                        cmd.Parameters.AddWithValue("@Title", p.Name.Title);
                        cmd.Parameters.AddWithValue("@FirstName", p.Name.FirstName);
                        cmd.Parameters.AddWithValue("@MiddleName", p.Name.MiddleName);
                        cmd.Parameters.AddWithValue("@LastName", p.Name.LastName);
                        cmd.Parameters.AddWithValue("@Street", p.Address.Street);
                        cmd.Parameters.AddWithValue("@PostalCode", p.Address.PostalCode);
                        cmd.Parameters.AddWithValue("@City", p.Address.City);
                        cmd.Parameters.AddWithValue("@Country", p.Address.Country);
                        cmd.Parameters.AddWithValue("@Phone", p.PhoneNumber);
                        cmd.Parameters.AddWithValue("@Email", p.Email);
                        cmd.Parameters.AddWithValue("@Notes", p.Note);
                        cmd.Parameters.AddWithValue("@Job", p.Job);
                        cmd.Parameters.AddWithValue("@FirmSchool", p.FirmSchool);
                        cmd.Parameters.AddWithValue("@Department", p.Department);
                        // Custom fields are stored as one serialized string produced by
                        // PersistenceManager; the legacy customFieldValue1/2 columns are not
                        // written.
                        cmd.Parameters.AddWithValue("@CustomFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));

                        cmd.ExecuteNonQuery();
                    }
                }
                
                // Returns 1 without checking the affected row count.
                return 1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                Console.WriteLine(e);
                return -1;
            }
            finally
            {
            }
            #endregion
        }

        /// <summary>
        /// Updates the patient.
        /// </summary>
        /// <param name="p">The patient.</param>
        /// <returns></returns>
        public virtual int UpdatePatient(Patient p)
        {
            #region Use IDbCommand to update a Patient
            // Connection and command are created outside the try so the finally block can dispose
            // them.
            SQLiteConnection _connection = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                string sqlquery = "UPDATE Patient SET " +
                                "ID = @ID, " +
                                "sex = @Sex, " +
                                "birthDateYear = @BirthDateYear, " +
                                "birthDateMonth = @BirthDateMonth, " +
                                "birthDateDay = @BirthDateDay, " +
                                "title = @Title, " +
                                "firstName = @FirstName, " +
                                "middlename = @MiddleName, " +
                                "lastname = @LastName, " +
                                "street = @Street, " +
                                "postalcode = @PostalCode, " +
                                "city = @City, " +
                                "country = @Country, " +
                                "phone = @Phone, " +
                                "email = @Email, " +
                                "notes = @Notes, " +
                                "job = @Job, " +
                                "firmSchool = @FirmSchool, " +
                                "department = @Department, " +
                                "customFieldData = @CustomFieldData " +
                                "WHERE recID = @RecID"; 
                
                cmd = new SQLiteCommand(sqlquery, _connection);
                cmd.Parameters.AddWithValue("@ID", p.ID);
                cmd.Parameters.AddWithValue("@Sex", p.Sex);
                cmd.Parameters.AddWithValue("@BirthDateYear", p.BirthDate.Year);
                cmd.Parameters.AddWithValue("@BirthDateMonth", p.BirthDate.Month);
                cmd.Parameters.AddWithValue("@BirthDateDay", p.BirthDate.Day);
                cmd.Parameters.AddWithValue("@Title", p.Name.Title);
                cmd.Parameters.AddWithValue("@FirstName", p.Name.FirstName);
                cmd.Parameters.AddWithValue("@MiddleName", p.Name.MiddleName);
                cmd.Parameters.AddWithValue("@LastName", p.Name.LastName);
                cmd.Parameters.AddWithValue("@Street", p.Address.Street);
                cmd.Parameters.AddWithValue("@PostalCode", p.Address.PostalCode);
                cmd.Parameters.AddWithValue("@City", p.Address.City);
                cmd.Parameters.AddWithValue("@Country", p.Address.Country);
                cmd.Parameters.AddWithValue("@Phone", p.PhoneNumber);
                cmd.Parameters.AddWithValue("@Email", p.Email);
                cmd.Parameters.AddWithValue("@Notes", p.Note);
                cmd.Parameters.AddWithValue("@Job", p.Job);
                cmd.Parameters.AddWithValue("@FirmSchool", p.FirmSchool);
                cmd.Parameters.AddWithValue("@Department", p.Department);
                cmd.Parameters.AddWithValue("@CustomFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));
                // RecID selects the row; if no row has this recID nothing changes and 1 is still
                // returned.
                cmd.Parameters.AddWithValue("@RecID", p.RecID);
               
                _connection.Open();

                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                Console.WriteLine(e);
                return -1;
            }
            finally
            {
                // clean up resources if they are not null
                if (cmd != null) cmd.Dispose();
                if (_connection != null) _connection.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// Deletes the patient's audio sessions and tympanograms first, then the Patient row.
        /// Returns 1 on success; if an exception occurs, it returns the outcome value from before
        /// the exception.
        /// </summary>
        public int DeletePatient(int recID)
        {
            #region Use IDbCommand to delete a Patient
            // Starts at -1. After DeleteMeasures it holds that call's result, which is what an
            // exception in the later delete returns.
            int outcome = -1;
            SQLiteConnection _connection = new SQLiteConnection();
            SQLiteCommand cmd = null;
            try
            {
                //delete all measures of patient
                outcome = DeleteMeasures(recID);

                // delete all entries
                _connection = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                // recID is an int, so the concatenated SQL contains only a number.
                cmd = new SQLiteCommand("DELETE FROM Patient WHERE recID=" + recID, _connection);
                _connection.Open();
                cmd.ExecuteNonQuery();

                // Success is reported regardless of DeleteMeasures' result or the number of rows
                // deleted.
                outcome = 1;
                return outcome;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return outcome;
            }
            finally
            {
                // clean up resources if they are not null
                if (cmd != null) cmd.Dispose();
                if (_connection != null) _connection.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// Builds a Patient from a row that has the SQLSelectAllValues columns. Returns null and
        /// writes an error log entry if any step throws, for example when the birth date parts make
        /// an invalid date.
        /// </summary>
        public Patient MapDataRowToPatient(DataRow dr)
        {
            try
            {
                Patient p = new Patient();

                p.RecID = GeneralHelper.GetInstance.ConvertFromStringToInt(dr["recID"].ToString());
                p.ID = dr["ID"].ToString();
                p.Sex = dr["sex"].ToString();
                // Birth date parts are parsed through GeneralHelper and passed straight to the
                // DateTime constructor, which throws for out-of-range values such as month 0.
                p.BirthDate = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateYear"].ToString()), GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateMonth"].ToString()), GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateDay"].ToString()));
                p.Name = new Name(dr["title"].ToString(), dr["firstname"].ToString(), dr["middlename"].ToString(), dr["lastname"].ToString());
                p.Address = new Address(dr["street"].ToString(), dr["postalcode"].ToString(), dr["city"].ToString(), dr["country"].ToString());
                p.PhoneNumber = dr["phone"].ToString();
                p.Email = dr["email"].ToString();
                p.Note = dr["notes"].ToString();
                p.Job = dr["job"].ToString();
                p.FirmSchool = dr["firmSchool"].ToString();
                p.Department = dr["department"].ToString();

                // Merges legacy custom field values and the serialized customFieldData into the
                // new patient's custom field set before the setup fields are added.
                CheckOldCustomFields(dr, p.CustomFields);
                // Adds each enabled field defined in setup to the patient's set after the stored
                // values have been loaded.
                foreach (CustomField cf in SetupManager.GetInstance.CustomFields.Items)
                {
                    if (cf.Enabled) p.CustomFields.AddCustomField(cf);
                }

                return p;
            }
            catch (Exception e)
            {
                // write error to log
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "An error occured when mapping a DataRow patient to Patient object.", e);
                return null;
            }
        }

        /// <summary>
        /// Lists a patient's measurements, newest first, as a DataTable and refills
        /// SessionManager's Measures list with the same rows as 10-element arrays. Rows missing any
        /// date or time part are dropped from both. Returns null after showing the error on
        /// failure.
        /// </summary>
        public virtual DataTable GetMeasuresToList(int recID)
        {
            ArrayList rowstoremove = new ArrayList();
            SQLiteDataAdapter adapter = null;
            DataTable dt = null;
            try
            {
                // Unions every audiogram of the patient with only the tympanograms whose
                // measureType is 2. Sorting on the separate date and time columns gives newest
                // first; for example, 2021-03-05 10:00:00 comes before 2021-03-04 23:59:59.
                string sqlquery = "SELECT ID, CAST(dateAndTime AS VARCHAR) AS dateAndTime, dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, measureType " +
                    "from Audiogram where patientRecID = " + recID +
                    " union SELECT ID, CAST(dateAndTime AS VARCHAR) AS dateAndTime, dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, measureType " +
                    "from Tympanogram where patientRecID = " + recID + " AND measureType = 2" + 
                    " order by dateYear DESC, dateMonth DESC, dateDay DESC, timeHour DESC, timeMinute DESC, timeSecond DESC";

                // Cleared before the query runs, so after a failure the list stays empty instead
                // of keeping the previous patient's measures.
                SessionManager.GetInstance.Measures.Clear();

                dt = new DataTable();
                adapter = new SQLiteDataAdapter(sqlquery, DBManager.GetInstance.GetConnectionString);
                adapter.Fill(dt);

                #region Format Dates
                foreach (DataRow dr in dt.Rows)
                {
                    // Uses & rather than &&, so all six checks run; the row is kept only if every
                    // trimmed part is non-empty.
                    if (dr["dateYear"].ToString().Trim() != "" & dr["dateMonth"].ToString().Trim() != "" & dr["dateDay"].ToString().Trim() != ""
                        & dr["timeHour"].ToString().Trim() != "" & dr["timeMinute"].ToString().Trim() != "" & dr["timeSecond"].ToString().Trim() != "")
                    {
                        DateTime dat = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString())
                            , Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                        // Stores the rebuilt time as a culture-formatted string, which is parsed
                        // back at the end of the next statement.
                        dr["dateAndTime"] = dat.ToString();
                        // Array order is ID, dateAndTime, year, month, day, hour, minute, second,
                        // measureType, then Ticks as a string. The Ticks come from reparsing the
                        // formatted string, so they have whole-second precision.
                        SessionManager.GetInstance.Measures.Add(new object[10] { dr["ID"].ToString(), dr["dateAndTime"].ToString(), dr["dateYear"].ToString(), dr["dateMonth"].ToString(),
                    dr["dateDay"].ToString(), dr["timeHour"].ToString(), dr["timeMinute"].ToString(), dr["timeSecond"].ToString(), dr["measureType"].ToString(), (Convert.ToDateTime(dr["dateAndTime"].ToString())).Ticks.ToString()});
                    }
                    else
                    {
                        // Rows are collected and removed after the loop, because removing rows
                        // from dt.Rows inside the foreach would break the enumeration.
                        rowstoremove.Add(dr);
                    }
                }

                foreach (DataRow dr in rowstoremove)
                {
                    dt.Rows.Remove(dr);
                }
                #endregion
                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (adapter != null) adapter.Dispose();
            }
        }

        /// <summary>
        /// Returns true when at least one Patient row has this ID. Returns false both when there is
        /// none and when the query fails, after showing the error.
        /// </summary>
        public bool PatientExists(string id)
        {
            #region IDbCommand way of reading patient
            SQLiteDataAdapter adapter = null;
            DataTable dt = null;
            try
            {
                string sqlQuery = "SELECT ID FROM Patient WHERE ID = @ID";
                dt = new DataTable();
                adapter = new SQLiteDataAdapter(sqlQuery, DBManager.GetInstance.GetConnectionString);
                adapter.SelectCommand.Parameters.AddWithValue("@ID", id);
                adapter.Fill(dt);
                return (dt.Rows.Count > 0);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                if (dt != null) dt.Dispose();
                if (adapter != null) adapter.Dispose();
            }
            #endregion
        }
        #endregion

        #region - Helper methods -

        /// <summary>
        /// Deletes the patient's audio sessions, then tympanograms, through their own gateways.
        /// Only the tympanogram call's result is returned, because the first result is overwritten.
        /// </summary>
        public int DeleteMeasures(int recID)
        {
            int result = -1;
            result = PersistenceManager.GetInstance.GetAudioSessionDBGateway().DeletePatientAudioSessions(recID);
            result = PersistenceManager.GetInstance.GetTympanogramDBGateway().DeletePatientTympanograms(recID);
            return result;
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <param name="dr">The row.</param>
        /// <returns></returns>
        private object[] GetValues(DataRow dr)
        {
            object[] values = new object[dr.Table.Columns.Count];
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                values[i] = dr[i].ToString();
            }
            return values;
        }
        #endregion

        #region - Data members -
        /// <summary>
        /// Created when the type is first used and returned by GetInstance; constructing it also
        /// runs the instance field initializers, which call PersistenceManager and DBManager.
        /// </summary>
        private static SQLitePatientGateway _instance = new SQLitePatientGateway();
        #endregion
    }
}
