/*
 * Overrides patient insert and update so they run through OleDb, using the OleDb connection string
 * from DBManager, while reading, listing and deleting stay with the inherited ODBC code. Each call
 * opens its own connection, binds the patient's twenty fields in column order, stores the birth
 * date as three integer columns and the custom fields as one serialized value, then executes once.
 * Success returns 1. Any exception, including one thrown while reading the patient's properties,
 * shows a message box, writes to the console and returns -1. One shared instance is built when the
 * type initializes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB.Odbc;

namespace AudioConsole.Persistence.Gateways.DB.Access
{
    public class AccessPatientGateway : OdbcPatientGateway
    {
        private DBManager dm = DBManager.GetInstance;
        /// <summary>
        /// Creating this instance also runs the base class field initializers, which fetch the
        /// audio-session gateway from PersistenceManager.
        /// </summary>
        private static AccessPatientGateway _instance = new AccessPatientGateway();
		
        public AccessPatientGateway()
        {}

        /// <summary>
        /// Declared with new, so it hides the base property instead of overriding it. Code that
        /// calls OdbcPatientGateway.GetInstance still gets the ODBC instance, and only a call
        /// through this class returns the Access one.
        /// </summary>
        public static new AccessPatientGateway GetInstance
        {
            get {return _instance;}
        }

        public override int CreatePatient(Patient p)
        {
            OleDbConnection cn   = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
			OleDbCommand cm      = new OleDbCommand();
            
            try
            {
				// The OleDb provider binds parameters by position, not by the names written here,
				// so the AddWithValue calls below must follow this column order exactly. recID is
				// not in the list, so its value is left to the database.
				string sql = @"Insert Into Patient (ID,sex,birthDateYear,birthDateMonth,birthDateDay,title,firstName,middlename,lastname,street,postalcode,city,country,phone,email,notes,job,firmSchool,department,customFieldData) Values 
                                                    (@ID,@sex,@birthDateYear,@birthDateMonth,@birthDateDay,@title,@firstName,@middlename,@lastname,@street,@postalcode,@city,@country,@phone,@email,@notes,@job,@firmSchool,@department,@customFieldData)";

				cm = new OleDbCommand(sql, cn);
				
                cm.Parameters.AddWithValue("@ID", p.ID);
                cm.Parameters.AddWithValue("@sex", p.Sex);
				// The birth date is split into three integer columns, the same layout the base
				// class reads back and filters on (all three greater than zero) when listing
				// patients.
				cm.Parameters.AddWithValue("@birthDateYear", p.BirthDate.Year);
				cm.Parameters.AddWithValue("@birthDateMonth", p.BirthDate.Month);
				cm.Parameters.AddWithValue("@birthDateDay", p.BirthDate.Day);
				cm.Parameters.AddWithValue("@title", p.Name.Title);
				cm.Parameters.AddWithValue("@firstname", p.Name.FirstName);
                cm.Parameters.AddWithValue("@middlename", p.Name.MiddleName);
                cm.Parameters.AddWithValue("@lastname", p.Name.LastName);
                cm.Parameters.AddWithValue("@street", p.Address.Street);
				cm.Parameters.AddWithValue("@postalcode", p.Address.PostalCode);
                cm.Parameters.AddWithValue("@city", p.Address.City);
                cm.Parameters.AddWithValue("@country", p.Address.Country);
				cm.Parameters.AddWithValue("@phone", p.PhoneNumber);
				cm.Parameters.AddWithValue("@email", p.Email);
				cm.Parameters.AddWithValue("@notes", p.Note);
				cm.Parameters.AddWithValue("@job", p.Job);
				cm.Parameters.AddWithValue("@firmSchool", p.FirmSchool);
				cm.Parameters.AddWithValue("@department", p.Department);
                // All custom field values go into the single customFieldData column as one
                // serialized value, which the base class reads back with
                // DeSerializeCustomFieldValues.
                cm.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));

				// The connection is opened only after every parameter is bound, so a failure while
				// reading the patient never opens it.
				cn.Open();
                cm.ExecuteNonQuery();              
                // The row count from ExecuteNonQuery is not checked, so 1 means only that no
                // exception was thrown.
                return 1;
            }
            
            catch(Exception e)
            {
                // MessageBox.Show blocks the calling thread until the user closes the dialog, so
                // -1 is returned only after that.
                MessageBox.Show(e.ToString());
				Console.WriteLine(e);
                return -1;
            }
            
            finally
            {
				// Runs on both the success and error paths; disposing the connection also closes
				// it.
				if(cm!=null)
					cm.Dispose();
				if(cn!=null)
					cn.Dispose();
            }
        }

        public override int UpdatePatient(Patient p)
        {
			OleDbConnection cn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
			OleDbCommand cm    = new OleDbCommand();
			
            try
            {
                // Only the twenty SET values are parameters. The row is picked by appending
                // p.RecID to the SQL text.
                string sql = @"UPDATE Patient SET 
                                ID = @ID, 
                                sex = @sex, 
                                birthDateYear = @birthDateYear, 
                                birthDateMonth = @birthDateMonth, 
                                birthDateDay = @birthDateDay, 
                                title = @title, 
                                firstName = @firstName, 
                                middlename = @middlename, 
                                lastname = @lastname, 
                                street = @street, 
                                postalcode = @postalcode, 
                                city = @city, 
                                country = @country, 
                                phone = @phone, 
                                email = @email, 
                                notes = @notes, 
                                job = @job, 
                                firmSchool = @firmSchool, 
                                department = @department, 
                                customFieldData = @customFieldData                                 
                                WHERE recID = " + p.RecID;
				
                cm = new OleDbCommand(sql, cn);
				
                // Bound by position as in CreatePatient, so this order must match the SET list
                // above.
                cm.Parameters.AddWithValue("@ID", p.ID);
                cm.Parameters.AddWithValue("@sex", p.Sex);
				cm.Parameters.AddWithValue("@birthDateYear", p.BirthDate.Year);
				cm.Parameters.AddWithValue("@birthDateMonth", p.BirthDate.Month);
				cm.Parameters.AddWithValue("@birthDateDay", p.BirthDate.Day);
				cm.Parameters.AddWithValue("@title", p.Name.Title);
				cm.Parameters.AddWithValue("@firstname", p.Name.FirstName);
                cm.Parameters.AddWithValue("@middlename", p.Name.MiddleName);
                cm.Parameters.AddWithValue("@lastname", p.Name.LastName);
                cm.Parameters.AddWithValue("@street", p.Address.Street);
				cm.Parameters.AddWithValue("@postalcode", p.Address.PostalCode);
                cm.Parameters.AddWithValue("@city", p.Address.City);
                cm.Parameters.AddWithValue("@country", p.Address.Country);
				cm.Parameters.AddWithValue("@phone", p.PhoneNumber);
				cm.Parameters.AddWithValue("@email", p.Email);
				cm.Parameters.AddWithValue("@notes", p.Note);
				cm.Parameters.AddWithValue("@job", p.Job);
				cm.Parameters.AddWithValue("@firmSchool", p.FirmSchool);
				cm.Parameters.AddWithValue("@department", p.Department);
                cm.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(p.CustomFields));

				cn.Open();
                cm.ExecuteNonQuery();
                // Returns 1 even when no row has the given recID, because the affected-row count
                // is ignored.
                return 1;
            }
			
            catch(Exception e)
            {
                // Same error path as CreatePatient: a blocking dialog, a console line, then -1.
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
	}
}
