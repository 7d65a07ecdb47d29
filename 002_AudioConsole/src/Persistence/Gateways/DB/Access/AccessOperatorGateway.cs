/*
 * Overrides the operator insert and update of the ODBC gateway so that they run through an OleDb
 * connection to Access, binding the same fifteen operator fields with @-style placeholders. Both
 * methods open a new connection per call and fill in a blank signature on the operator when none
 * is set. They send the signature as binary and return 1 on success or -1 after showing the
 * exception. GetInstance hides the base property and returns this class's own shared instance.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB.Odbc;

namespace AudioConsole.Persistence.Gateways.DB.Access
{
    /// <summary>
    /// This class servers as a Gateway to the data store.
    /// </summary>
    public class AccessOperatorGateway : OdbcOperatorGateway
    {

        DBManager dm = DBManager.GetInstance;

        /// <summary>
        /// Because GetInstance below is declared with new, it hides
        /// OdbcOperatorGateway.GetInstance, so which shared instance a caller gets depends on the
        /// static type it names.
        /// </summary>
        private static readonly AccessOperatorGateway _instance = new AccessOperatorGateway();
        public new static AccessOperatorGateway GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// This method inserts an operator into the database.
        /// </summary>
        /// <param name="o">An operator.</param>
        /// <returns>-1 if the request could not been handled; 1 if successful.</returns>
        public override int CreateOperator(Operator o)
        {
            OleDbConnection conn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
            OleDbCommand cmd = new OleDbCommand();

            try
            {
                // OleDb binds these parameters by position, so the fifteen Add calls below must
                // follow this column order; the @ names only label the slots.
                String Query = @"Insert Into Operator (ID,title,firstname,middlename,lastname,street,postalcode,city,country,phone,email,notes,firmSchool,signature,specialization) Values 
                                                     (@ID,@title,@firstname,@middlename,@lastname,@street,@postalcode,@city,@country,@phone,@email,@notes,@firmSchool,@signature,@specialization)";

                cmd = new OleDbCommand(Query, conn);
                cmd.Parameters.AddWithValue("@ID", o.ID);
                cmd.Parameters.AddWithValue("@title", o.Name.Title);
                cmd.Parameters.AddWithValue("@firstname", o.Name.FirstName);
                cmd.Parameters.AddWithValue("@middlename", o.Name.MiddleName);
                cmd.Parameters.AddWithValue("@lastname", o.Name.LastName);
                cmd.Parameters.AddWithValue("@street", o.Address.Street);
                cmd.Parameters.AddWithValue("@postalcode", o.Address.PostalCode);
                cmd.Parameters.AddWithValue("@city", o.Address.City);
                cmd.Parameters.AddWithValue("@country", o.Address.Country);
                cmd.Parameters.AddWithValue("@phone", o.PhoneNumber);
                cmd.Parameters.AddWithValue("@email", o.Email);
                cmd.Parameters.AddWithValue("@notes", o.Note);
                cmd.Parameters.AddWithValue("@firmSchool", o.FirmSchool);

                // The signature is bound as LongVarBinary and holds the bytes returned by
                // ConvertImageToByteArray.
                OleDbParameter signature = new OleDbParameter("@signature", OleDbType.LongVarBinary);

                // A null signature is replaced on the passed operator itself, so the caller's
                // object keeps the blank signature afterwards.
                if (o.Signature == null)
                    o.InitBlankSignature();

                signature.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);

                cmd.Parameters.Add(signature);

                cmd.Parameters.AddWithValue("@specialization", o.Specialization);

                conn.Open();
                cmd.ExecuteNonQuery();
                
                return 1;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                Console.WriteLine(ex);
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// This method updates an operator in the database.
        /// </summary>
        /// <param name="o">An operator</param>
        /// <returns>-1 if the request could not been handled; 1 if successful.</returns>
        public override int UpdateOperator(Operator o)
        {
        
            OleDbConnection conn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
            OleDbCommand cmd = new OleDbCommand();
            
            try
            {
                // Every column is overwritten, ID included. The row is chosen by o.RecID placed in
                // the SQL text, and all other values are bound as parameters. Binding is
                // positional here too, so the Add calls must keep the SET order whatever name each
                // placeholder carries.
                String Query =  @"UPDATE Operator SET 
                                ID = @ID, 
                                title = @title, 
                                firstname = @firstbame, 
                                middlename = @middlename, 
                                lastname = @lastname, 
                                street = @street, 
                                postalcode = @postalcode, 
                                city = @city, 
                                country = @country, 
                                phone = @phone, 
                                email = @email, 
                                notes = @notes, 
                                firmSchool = @firmSchool,
                                signature = @signature,
                                specialization = @specialization  
                                WHERE recID = " + o.RecID;

                cmd = new OleDbCommand(Query, conn);
                cmd.Parameters.AddWithValue("@ID", o.ID);
                cmd.Parameters.AddWithValue("@title", o.Name.Title);
                cmd.Parameters.AddWithValue("@firstname", o.Name.FirstName);
                cmd.Parameters.AddWithValue("@middlename", o.Name.MiddleName);
                cmd.Parameters.AddWithValue("@lastname", o.Name.LastName);
                cmd.Parameters.AddWithValue("@street", o.Address.Street);
                cmd.Parameters.AddWithValue("@postalcode", o.Address.PostalCode);
                cmd.Parameters.AddWithValue("@city", o.Address.City);
                cmd.Parameters.AddWithValue("@country", o.Address.Country);
                cmd.Parameters.AddWithValue("@phone", o.PhoneNumber);
                cmd.Parameters.AddWithValue("@email", o.Email);
                cmd.Parameters.AddWithValue("@notes", o.Note);
                cmd.Parameters.AddWithValue("@firmSchool", o.FirmSchool);

                OleDbParameter signature = new OleDbParameter("@signature", OleDbType.LongVarBinary);

                // As in CreateOperator, a missing signature is initialized on o before it is
                // converted to bytes.
                if (o.Signature == null)
                    o.InitBlankSignature();

                signature.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);

                cmd.Parameters.Add(signature);

                cmd.Parameters.AddWithValue("@specialization", o.Specialization);

                conn.Open();
                cmd.ExecuteNonQuery();
              
                return 1;

            }
            catch (Exception ex)
            {
                // Errors are shown, written to the console and reported as -1, and the finally
                // block still disposes the command and connection.
                MessageBox.Show(ex.ToString());
                Console.WriteLine(ex);
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (conn != null) conn.Dispose();
            }
            
        }
    }
}
