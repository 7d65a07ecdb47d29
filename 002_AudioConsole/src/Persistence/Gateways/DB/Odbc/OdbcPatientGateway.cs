/*
 * Reads and writes patient rows over ODBC and is the base for the Access variant, which replaces
 * only insert and update. Birth dates and last-test times are stored in separate integer columns
 * and rebuilt into formatted DateTime strings when tables are read for display. Custom field
 * values are kept serialized in customFieldData plus two legacy columns, customFieldValue1 and
 * customFieldValue2. Every time a row is read, these values are merged against the current field
 * setup in SetupManager. Deleting a patient first removes its audio sessions and tympanograms
 * through their own gateways, and listing measurements also refills SessionManager's Measures
 * collection. Each method catches its own failures and turns them into null, false or -1, mostly
 * after showing a message box.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Persistence.Gateways.DB.Odbc
{
    public class OdbcPatientGateway : IPatientDBGateway
    {
		private IAudioSessionDBGateway _audiogramGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
        private DBManager dm = DBManager.GetInstance;
        /// <summary>
        /// Shared instance, created once when the type initializes and returned by GetInstance.
        /// </summary>
        private static OdbcPatientGateway _instance = new OdbcPatientGateway(); 
        
        public OdbcPatientGateway()
        {}

        public static OdbcPatientGateway GetInstance
        {
            get {return _instance;}
        }

        /// <summary>
        /// Builds a display table in three stages: run the query, add one column per enabled custom
        /// field, then fill the derived date and custom field columns row by row. Any exception,
        /// such as an unparsable date part, ends the whole call with a message box and null instead
        /// of skipping the row.
        /// </summary>
        public virtual DataTable GetPatients()
        {
            
            OdbcDataAdapter da = null;
            DataTable dt = null;
			
            try 
            {
				// Rows with a zero or negative birth year, month or day are left out, so the
				// DateTime built below never gets a year, month or day of 0. The newest recID
				// comes first.
				da = new OdbcDataAdapter("SELECT * FROM Patient where birthDateYear > 0 and birthDateMonth > 0 and birthDateDay > 0 ORDER BY recID DESC", DBManager.GetInstance.GetConnectionString);
				dt = new DataTable();
                da.Fill(dt);

				bool hadCustomFields = false;

                CustomField cf;
                foreach (CustomField field in SetupManager.GetInstance.CustomFields.Items)
                {
					cf = (CustomField)field;
					if (cf.Enabled)
					{
						// The column is named after the field's current Key, and values are
						// matched to it further down by that same key.
						dt.Columns.Add((cf.Key));
						hadCustomFields = true;
					}
				}

                foreach (DataRow dr in dt.Rows)
				{
                    // The date is written as text in the current culture's default format into the
                    // birthDate column.
                    DateTime bDate = new DateTime(Convert.ToInt32(dr["birthDateYear"].ToString()), Convert.ToInt32(dr["birthDateMonth"].ToString()), Convert.ToInt32(dr["birthDateDay"].ToString()));
                    dr["birthDate"] = bDate.ToString();

                    // For the test "Audiogram" this checks lastAudiogramDay through
                    // lastAudiogramSecond. The timestamp column is filled only when all six parts
                    // are present; otherwise it is left untouched.
                    if (CheckLatestDate(dr, "Audiogram"))
                    {
                        DateTime lastAudioSessionDate = new DateTime(Convert.ToInt32(dr["lastAudiogramYear"].ToString()), Convert.ToInt32(dr["lastAudiogramMonth"].ToString()), Convert.ToInt32(dr["lastAudiogramDay"].ToString()), Convert.ToInt32(dr["lastAudiogramHour"].ToString()), Convert.ToInt32(dr["lastAudiogramMinute"].ToString()), Convert.ToInt32(dr["lastAudiogramSecond"].ToString()));
                        dr["lastAudiogramDateTime"] = lastAudioSessionDate.ToString();
                    }

                    if (CheckLatestDate(dr, "Tympanogram"))
                    {
                        DateTime lastAudioSessionDate = new DateTime(Convert.ToInt32(dr["lastTympanogramYear"].ToString()), Convert.ToInt32(dr["lastTympanogramMonth"].ToString()), Convert.ToInt32(dr["lastTympanogramDay"].ToString()), Convert.ToInt32(dr["lastTympanogramHour"].ToString()), Convert.ToInt32(dr["lastTympanogramMinute"].ToString()), Convert.ToInt32(dr["lastTympanogramSecond"].ToString()));
                        dr["lastTympanogramDateTime"] = lastAudioSessionDate.ToString();
                    }

                    // A fresh object is created per row, so custom values from one patient never
                    // carry over into the next.
                    CustomFieldObject cfo = new CustomFieldObject();
                    PersistenceManager.GetInstance.DeSerializeCustomFieldValues(cfo, dr["customFieldData"].ToString(), true);

                    // Adds the two legacy column values when the serialized data lacks them and
                    // the field is still enabled in the setup.
                    CheckOldCustomFields(dr, cfo);

                    foreach (CustomField field in cfo.Items)
                    {
                        cf = (CustomField)field;

                        // Hvis casen bliver slået fra og tilføjet igen, vil key s ikke stemme
                        CustomField nf = SetupManager.GetInstance.CustomFields.GetCustomField(cf.ID);

                        // The key comes from the current setup field with the same ID. A value is
                        // written only if a column with that key was added above, so a disabled
                        // field's value is skipped unless its key happens to match another column.
                        if(dt.Columns.Contains(nf.Key))
                            dr[nf.Key] = cf.Value;
                    }
                }

				return dt;
            }
			
            catch (Exception e) 
            {
                // Unlike GetPatient, errors here are shown to the user in a message box.
                MessageBox.Show(e.ToString());
				return null;
            }
			finally
			{
				if(dt!=null)
					dt.Dispose();
				if(da!=null)
					da.Dispose();
            }
        }

        /// <summary>
        /// Merges the two legacy columns into cfo, but only when the setup holds at least one
        /// custom field. With none, nothing is read, not even customFieldData.
        /// </summary>
        private void CheckOldCustomFields(DataRow dr, CustomFieldObject cfo)
        {
            if (SetupManager.GetInstance.CustomFields.Items.Count > 0)
            {
                // These are default keys. They are replaced by the current key of the setup fields
                // with ID 1 and 2 when those exist, so a renamed field keeps its legacy value.
                string key1 = "CustomField1";
                string key2 = "CustomField2";

                // Hvis det eksisterende nøgle stadig findes i indstillinger, så brug denne i stedet for Key1 og Key2 (Custom Field 1, Custom Field 2)
                if (SetupManager.GetInstance.CustomFields.GetCustomField(1) != null)
                    key1 = SetupManager.GetInstance.CustomFields.GetCustomField(1).Key;

                if (SetupManager.GetInstance.CustomFields.GetCustomField(2) != null)
                    key2 = SetupManager.GetInstance.CustomFields.GetCustomField(2).Key;

                CustomField cf1 = new CustomField(1, key1, dr["customFieldValue1"].ToString().Trim(), true);
                CustomField cf2 = new CustomField(2, key2, dr["customFieldValue2"].ToString().Trim(), true);

                // customFieldData is deserialized into cfo here too, so the checks below see the
                // serialized values. In GetPatients, cfo was already filled the same way before
                // this call.
                PersistenceManager.GetInstance.DeSerializeCustomFieldValues(cfo, dr["customFieldData"].ToString(), true);

                // Tilføjer begge custom fields fra 3.6, hvis de stadig eksistere og er Enabled
                if (cf1.Enabled && !cfo.ContainsCustomField(cf1) && SetupManager.GetInstance.CustomFields.ContainsCustomField(cf1) && SetupManager.GetInstance.CustomFields.GetCustomField(cf1).Enabled) cfo.AddCustomField(cf1);
                if (cf2.Enabled && !cfo.ContainsCustomField(cf2) && SetupManager.GetInstance.CustomFields.ContainsCustomField(cf2) && SetupManager.GetInstance.CustomFields.GetCustomField(cf2).Enabled) cfo.AddCustomField(cf2);
            }
        }

        /// <summary>
        /// Builds the six column names from "last", the test name and the part. DBNull converts to
        /// an empty string, so any null part makes this return false. Values are not trimmed here,
        /// unlike in GetMeasuresToList.
        /// </summary>
        private bool CheckLatestDate(DataRow r, string test)
        {
            // Hvis data indeholder samtlige bogtaester
            if (r["last" + test + "Day"].ToString() != "" &&
               r["last" + test + "Month"].ToString() != "" &&
               r["last" + test + "Year"].ToString() != "" &&
               r["last" + test + "Hour"].ToString() != "" &&
               r["last" + test + "Minute"].ToString() != "" &&
               r["last" + test + "Second"].ToString() != "")
                return true;
            else
                return false;
                
        }

        /// <summary>
        /// Looks up one patient by recID, which is written straight into the SQL text. Errors are
        /// only written to the console and give null.
        /// </summary>
        public Patient GetPatient(int recID)
        {
            OdbcDataAdapter da = null;
			DataTable dt       = null;
            Patient p          = null;
			
            try 
            {
                da = new OdbcDataAdapter("SELECT * FROM Patient WHERE recID = " + recID, DBManager.GetInstance.GetConnectionString);
                dt = new DataTable();
                da.Fill(dt);

				// dt was just created, so this check always passes. With no matching row, Rows[0]
				// throws and the catch returns the still-null p.
				if(dt!=null)
                    p = MapDataRowToPatient(dt.Rows[0]);

				return p;
            }
            
			catch(Exception e)
			{
				Console.WriteLine(e);
				return p;
			}
			
			finally
			{
            }
        }

        /// <summary>
        /// Looks up the ID column through a positional ? parameter, and a null ID is searched as an
        /// empty string. When several rows share the ID, the first row returned is used.
        /// </summary>
        public Patient GetPatient(string ID)
        {
            OdbcDataAdapter da = null;
			DataTable dt       = null;
            Patient p          = null;
			
            try 
            {
                da = new OdbcDataAdapter("SELECT * FROM Patient WHERE ID = ?", DBManager.GetInstance.GetConnectionString);
                da.SelectCommand.Parameters.AddWithValue("?", ID ?? "");
                dt = new DataTable();
                da.Fill(dt);

				// As in the recID lookup, having no match makes Rows[0] throw, and the method
				// returns null.
				if(dt!=null)
                    p = MapDataRowToPatient(dt.Rows[0]);

				return p;
            }
            
			catch(Exception e)
			{
				Console.WriteLine(e);
				return p;
			}
			
			finally
			{
            }
        }
        
        /// <summary>
        /// ODBC uses positional ? markers, so the twenty AddWithValue calls must stay in the same
        /// order as the column list. p.RecID is neither written nor set from the new row here.
        /// </summary>
        public virtual int CreatePatient(Patient p)
        {
            OdbcConnection cn = null;
			OdbcCommand cm    = null;
            
            try
            {
				string sql = "Insert Into Patient (ID,sex,birthDateYear,birthDateMonth,birthDateDay,title,firstName,middlename,lastname,street,postalcode,city,country,phone,email,notes,job,firmSchool,department,customFieldData) Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

				cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cm = new OdbcCommand(sql, cn);
				
                cm.Parameters.AddWithValue("?", p.ID);
                cm.Parameters.AddWithValue("?", p.Sex);
				cm.Parameters.AddWithValue("?", p.BirthDate.Year);
				cm.Parameters.AddWithValue("?", p.BirthDate.Month);
				cm.Parameters.AddWithValue("?", p.BirthDate.Day);
				cm.Parameters.AddWithValue("?", p.Name.Title);
				cm.Parameters.AddWithValue("?", p.Name.FirstName);
                cm.Parameters.AddWithValue("?", p.Name.MiddleName);
                cm.Parameters.AddWithValue("?", p.Name.LastName);
                cm.Parameters.AddWithValue("?", p.Address.Street);
				cm.Parameters.AddWithValue("?", p.Address.PostalCode);
                cm.Parameters.AddWithValue("?", p.Address.City);
                cm.Parameters.AddWithValue("?", p.Address.Country);
				cm.Parameters.AddWithValue("?", p.PhoneNumber);
				cm.Parameters.AddWithValue("?", p.Email);
				cm.Parameters.AddWithValue("?", p.Note);
				cm.Parameters.AddWithValue("?", p.Job);
				cm.Parameters.AddWithValue("?", p.FirmSchool);
				cm.Parameters.AddWithValue("?", p.Department);
                cm.Parameters.AddWithValue("?", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));

                // Opened only after all parameters are bound. The connection and command are
                // created inside the try block, which is why the finally block checks them for
                // null.
                cn.Open();
                cm.ExecuteNonQuery();

                // 1 signals only that no exception occurred; the affected-row count is not
                // checked.
                return 1;
            }
            
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
				Console.WriteLine(e);
                return -1;
            }
            
            finally
            {
				if(cm!=null)
					cm.Dispose();
				if(cn!=null)
					cn.Dispose();
            }
        }

        /// <summary>
        /// Uses the same positional binding as CreatePatient, matched to the SET list. The row is
        /// chosen by p.RecID appended to the SQL, and 1 is returned even if no row matched.
        /// </summary>
        public virtual int UpdatePatient(Patient p)
        {
            OdbcConnection cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
			OdbcCommand cm    = new OdbcCommand();
			
            try
            {
				string sql = @"UPDATE Patient SET 
                                ID = ?, 
                                sex = ?, 
                                birthDateYear = ?, 
                                birthDateMonth = ?, 
                                birthDateDay = ?, 
                                title = ?, 
                                firstName = ?, 
                                middlename = ?, 
                                lastname = ?, 
                                street = ?, 
                                postalcode = ?, 
                                city = ?, 
                                country = ?, 
                                phone = ?, 
                                email = ?, 
                                notes = ?, 
                                job = ?, 
                                firmSchool = ?, 
                                department = ?, 
                                customFieldData = ? 
                                WHERE recID = " + p.RecID;
					
				cm = new OdbcCommand(sql, cn);
				
                cm.Parameters.AddWithValue("?", p.ID);
                cm.Parameters.AddWithValue("?", p.Sex);
				cm.Parameters.AddWithValue("?", p.BirthDate.Year);
				cm.Parameters.AddWithValue("?", p.BirthDate.Month);
				cm.Parameters.AddWithValue("?", p.BirthDate.Day);
				cm.Parameters.AddWithValue("?", p.Name.Title);
				cm.Parameters.AddWithValue("?", p.Name.FirstName);
                cm.Parameters.AddWithValue("?", p.Name.MiddleName);
                cm.Parameters.AddWithValue("?", p.Name.LastName);
                cm.Parameters.AddWithValue("?", p.Address.Street);
				cm.Parameters.AddWithValue("?", p.Address.PostalCode);
                cm.Parameters.AddWithValue("?", p.Address.City);
                cm.Parameters.AddWithValue("?", p.Address.Country);
				cm.Parameters.AddWithValue("?", p.PhoneNumber);
				cm.Parameters.AddWithValue("?", p.Email);
				cm.Parameters.AddWithValue("?", p.Note);
				cm.Parameters.AddWithValue("?", p.Job);
				cm.Parameters.AddWithValue("?", p.FirmSchool);
				cm.Parameters.AddWithValue("?", p.Department);
                cm.Parameters.AddWithValue("?", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));

                cn.Open();
                cm.ExecuteNonQuery();

                return 1;
            }
			
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
				Console.WriteLine(e);
                return -1;
            }
			
            finally
            {
				if(cm!=null)
					cm.Dispose();
				if(cn!=null)
					cn.Dispose();
            }
        }

        /// <summary>
        /// Deletes the patient's measurements first, then the patient row. If DeleteMeasures
        /// throws, the patient row is not deleted and -1 is returned. If it returns normally, its
        /// value does not stop the delete.
        /// </summary>
        public int DeletePatient(int recID)
        {
            int result                  = -1;
            OdbcConnection cn           = new OdbcConnection();
            OdbcCommand cm              = null;
            
            try
            {
                result = DeleteMeasures(recID);

                cn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cm = new OdbcCommand("DELETE FROM Patient WHERE recID=" + recID, cn);

                cn.Open();
                cm.ExecuteNonQuery();
                // Set to 1 once the delete runs, whatever DeleteMeasures returned.
                result = 1;

                return result;
            }
            
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
                return result;
            }
            
            finally
            {
                if(cm!=null)
                    cm.Dispose();
				if(cn!=null)
					cn.Dispose();
            }
        }

        /// <summary>
        /// Copies the row's columns into a new Patient, then loads its custom fields: legacy and
        /// serialized values first, then every enabled field from the setup. Any failure, such as
        /// date parts that do not form a valid date, is logged through LogManager and gives null,
        /// with no message box.
        /// </summary>
        public Patient MapDataRowToPatient(DataRow dr)
        {
            try
            {
                Patient p       = new Patient();
                p.RecID         = GeneralHelper.GetInstance.ConvertFromStringToInt(dr["recID"].ToString());
				p.ID            = dr["ID"].ToString();
                p.Sex           = dr["sex"].ToString();
                p.BirthDate = new DateTime(GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateYear"].ToString()),
                                           GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateMonth"].ToString()),
                                           GeneralHelper.GetInstance.ConvertFromStringToInt(dr["birthDateDay"].ToString()));
                p.Name = new Name(dr["title"].ToString(), dr["firstname"].ToString(), dr["middlename"].ToString(), dr["lastname"].ToString());
				p.Address       = new Address(dr["street"].ToString(), dr["postalcode"].ToString(), dr["city"].ToString(), dr["country"].ToString());
                p.PhoneNumber   = dr["phone"].ToString();
                p.Email         = dr["email"].ToString();
                p.Note          = dr["notes"].ToString();
                p.Job           = dr["job"].ToString();
                p.FirmSchool    = dr["firmSchool"].ToString();
                p.Department    = dr["department"].ToString();

				// Fills p.CustomFields from customFieldData and the legacy columns. This happens
				// only when the setup has at least one custom field.
				CheckOldCustomFields(dr, p.CustomFields);

                // Først indlæses eksisterende brugerdefinerede felter, så indlæses aktive brugerdefinerede felter efterfølgende,
                // der vil give problemer hvis der er felter som er deaktiverede
                CustomField f;
                foreach (CustomField field in SetupManager.GetInstance.CustomFields.Items)
                {
                    f = (CustomField)field;
                    if (f.Enabled) p.CustomFields.AddCustomField(f);
					}

				return p;
			}

            catch (Exception e)
            {
                // Only the log records the failure; callers just see null.
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "An error occured when mapping a DataRow patient to Patient object.", e);
                return null;
			}
			
            finally
            {
            }
        }

        /// <summary>
        /// Lists a patient's audiograms and its tympanograms with measureType 2, newest first. Rows
        /// whose date parts are incomplete are dropped, and each kept row is mirrored into
        /// SessionManager.Measures.
        /// </summary>
        public virtual DataTable GetMeasuresToList(int recID)
        {
            ArrayList cleanup           = new ArrayList();
            OdbcDataAdapter da          = null;
            DataTable dt                = null;

            try 
			{
				// Both SELECTs share one column list so the union lines up. Sorting uses the split
				// date and time parts, not dateAndTime, and recID is appended to the SQL text.
				string sql = "(SELECT ID, dateAndTime, dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, measureType from Audiogram where patientRecID = " + recID + 
					") union (SELECT ID, dateAndTime, dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, measureType from Tympanogram where patientRecID = " + recID + " AND measureType = 2) order by dateYear DESC, dateMonth DESC, dateDay DESC, timeHour DESC, timeMinute DESC, timeSecond DESC";

				// Cleared before the query runs. A failed query leaves Measures empty, and a
				// failure partway through leaves only the rows reached so far.
				SessionManager.GetInstance.Measures.Clear();

				dt = new DataTable();				
				da = new OdbcDataAdapter(sql, DBManager.GetInstance.GetConnectionString);
				da.Fill(dt);

				foreach(DataRow dr in dt.Rows)
				{
					// Values are trimmed before the emptiness test, so a part holding only spaces
					// also marks the row as incomplete.
					if(dr["dateYear"].ToString().Trim() != "" &&  dr["dateMonth"].ToString().Trim() != "" &&  dr["dateDay"].ToString().Trim() != "" &&  dr["timeHour"].ToString().Trim() != "" &&  dr["timeMinute"].ToString().Trim() != "" &&  dr["timeSecond"].ToString().Trim() != "")
					{
						DateTime d = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
						dr["dateAndTime"] = d.ToString();
						// Each entry holds ten strings: the ID, the formatted date, the six parts,
						// measureType, and a tick count. The tick count comes from parsing the
						// formatted date back, which relies on ToString and ToDateTime using the
						// same culture.
						SessionManager.GetInstance.Measures.Add(new object[]{dr["ID"].ToString(), dr["dateAndTime"].ToString(), dr["dateYear"].ToString(), dr["dateMonth"].ToString(), dr["dateDay"].ToString(), dr["timeHour"].ToString(), dr["timeMinute"].ToString(), dr["timeSecond"].ToString(), dr["measureType"].ToString(), Convert.ToDateTime(dr["dateAndTime"].ToString()).Ticks.ToString()});
					}
					else
					{
						// Rows are only collected here. Removing them from dt.Rows inside the loop
						// would change the collection being enumerated and throw.
						cleanup.Add(dr);
					}
				}

				foreach(object o in cleanup)
				{
					DataRow dr = (DataRow) o;
					dt.Rows.Remove(dr);
				}

            	return dt;
            }
			
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
			
            finally
            {
				if(dt!=null)
                    dt.Dispose();
				if(da!=null)
                    da.Dispose();
            }
        }


		/// <summary>
		/// Returns true when at least one row has this ID, and a null id is searched as an empty
		/// string. A query error shows a message box and returns false, the same answer as a
		/// missing patient.
		/// </summary>
		public bool PatientExists(string id)
		{
			OdbcDataAdapter da = null;
			DataTable dt       = null;

            try
            {
				string sql = "SELECT ID FROM Patient WHERE ID = ?";
				dt = new DataTable();				
				da = new OdbcDataAdapter(sql, DBManager.GetInstance.GetConnectionString);
				da.SelectCommand.Parameters.AddWithValue("?", id ?? "");
				da.Fill(dt);

				if(dt.Rows.Count > 0)
					return true;
				else
					return false;
            }
			
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
			
            finally
            {
				if(dt!=null)
					dt.Dispose();
				if(da!=null)
					da.Dispose();
            }
		}

		/// <summary>
		/// Deletes the patient's audio sessions, then its tympanograms. Only the tympanogram
		/// gateway's result is returned, because the first result is overwritten.
		/// </summary>
		public int DeleteMeasures(int recID)
        {
			int result = -1;

			result = PersistenceManager.GetInstance.GetAudioSessionDBGateway().DeletePatientAudioSessions(recID);
			result = PersistenceManager.GetInstance.GetTympanogramDBGateway().DeletePatientTympanograms(recID);
			
			return result;
        }

        /// <summary>
        /// Returns each column value of the row as a string, in column order, so a row of a
        /// three-column table gives a three-element array. DBNull becomes an empty string.
        /// </summary>
        private object[] GetValues(DataRow dr)
        {
            object[] a = new object[dr.Table.Columns.Count];
            for (int i = 0; i < dr.Table.Columns.Count; i++)
			{
				a[i] = dr[i].ToString();
            }
            return a;
        }
    }
}
