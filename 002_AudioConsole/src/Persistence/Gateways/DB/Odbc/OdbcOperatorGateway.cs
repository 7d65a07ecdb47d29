/*
 * Reads and writes Operator rows through ODBC and turns them into Operator objects. GetOperators
 * and GetOperator fill DataTables with a data adapter. MapDataRowToOperator converts one row,
 * putting in a localized first name when it is empty and a fallback signature image when none is
 * stored, and GetOperatorsInObjectArray maps every row that GetOperators returns. CreateOperator
 * and UpdateOperator bind fifteen positional ? parameters and are virtual so a subclass can
 * replace them, while DeleteOperator removes a row by recID. Each method catches its own
 * exceptions and shows them in a message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.DB.Odbc
{
    /// <summary>
    /// This class servers as a Gateway to the data store.
    /// </summary>
    public class OdbcOperatorGateway : IOperatorDBGateway
    {
        DBManager dm = DBManager.GetInstance;

        /// <summary>
        /// Created when the type is initialized and returned by GetInstance. The class declares no
        /// constructor, so the default public one still allows other instances.
        /// </summary>
        private static readonly OdbcOperatorGateway _instance = new OdbcOperatorGateway();
        public static OdbcOperatorGateway GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// This method retrieves operators from the database.
        /// </summary>
        /// <returns>A data table containing the operators.</returns>
        public DataTable GetOperators()
        {
            // For a SQLite store no query runs and an empty table comes back, so
            // GetOperatorsInObjectArray then yields an empty array.
            if (DBManager.GetInstance.Type == RDBMS.SQLite)
                return new DataTable();

            OdbcDataAdapter da = null;
            DataTable dt = null;

            try
            {
                dt = new DataTable();
                string sql = "SELECT * from Operator order by recID desc";
                // Fill opens and closes its own connection from the connection string, so no
                // explicit Open is needed; rows come ordered by recID descending.
                da = new OdbcDataAdapter(sql, DBManager.GetInstance.GetConnectionString);
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                // On failure the table is returned as far as it was filled, possibly empty, rather
                // than null.
                return dt;
            }
            finally
            {
                if (da != null) da.Dispose();
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// This method implements functionality to retrieve an operator from the database by ID.
        /// </summary>
        /// <param name="id">The unique ID of the operator.</param>
        /// <returns>An operator object.</returns>
        public Operator GetOperator(string id)
        {
            Operator o = null;
            OdbcDataAdapter da = null;
            DataTable dt = null;

            try
            {
                // ODBC binds ? placeholders by position. A null id is sent as an empty string, so
                // the query still runs and, unless a row has an empty ID, finds nothing.
                string sql = "SELECT * from Operator where ID = ?";
                dt = new DataTable();
                da = new OdbcDataAdapter(sql, DBManager.GetInstance.GetConnectionString);
                da.SelectCommand.Parameters.AddWithValue("?", id ?? "");
                da.Fill(dt);

                // An operator is returned only when exactly one row matches; zero or several
                // matches give null, and so does an exception.
                if (dt.Rows.Count == 1)
                {
                    o = MapDataRowToOperator(dt.Rows[0]);
                }
                return o;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (da != null) da.Dispose();
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// This method maps a datarow to an operator instance.
        /// </summary>
        /// <param name="dr">A data row reprsenting an operator instance.</param>
        /// <returns>An operator instance.</returns>
        public Operator MapDataRowToOperator(DataRow dr)
        {
            // Load the unknown first name item in the correct language
            if (dr["firstname"].ToString() == "")
                dr["firstname"] = LanguageManager.GetInstance.GetItem(15);

            // The empty first name above is written into the DataRow itself, so the source table
            // changes too. specialization is optional: a table without that column maps to an
            // empty string.
            string specialization = dr.Table.Columns.Contains("specialization") ? dr["specialization"].ToString() : "";

            System.Drawing.Image signature = null;

            // Stored bytes are decoded into an image. The MemoryStream is not disposed, since GDI+
            // needs the source stream for as long as an Image loaded from it is used.
            if (dr.Table.Columns.Contains("signature") && (dr["signature"] != DBNull.Value))
                signature = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])dr["signature"]));
            else
            {
                // With no stored signature, the default file is loaded from a path relative to the
                // current directory and copied into a new Bitmap, so the file is released when img
                // is disposed. If loading fails, a blank 250 by 78 bitmap is used.
                try //try to load the default signature file
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromFile("Backup/data/bl.bin"))
                        signature = new System.Drawing.Bitmap(img);
                }
                catch (Exception)
                {
                    signature = new System.Drawing.Bitmap(250, 78);
                }

            }
            // Columns are read by name, so the row must contain recID, ID, title, the three name
            // parts, street, postalcode, city, country, firmSchool, phone, email and notes, or the
            // indexer throws. recID is converted from its string form by GeneralHelper.
            return new Operator(
                GeneralHelper.GetInstance.ConvertFromStringToInt(dr["recID"].ToString()),
                dr["ID"].ToString(),
                new Name(dr["title"].ToString(), dr["firstname"].ToString(), dr["middlename"].ToString(), dr["lastname"].ToString()),
                new Address(dr["street"].ToString(), dr["postalcode"].ToString(), dr["city"].ToString(), dr["country"].ToString()),
                dr["firmSchool"].ToString(),
                dr["phone"].ToString(),
                dr["email"].ToString(),
                dr["notes"].ToString(),
                signature,
                specialization);
        }

        /// <summary>
        /// This method retrieves operators from the database.
        /// </summary>
        /// <returns>An object array containing the operator as object instances.</returns>
        public object[] GetOperatorsInObjectArray()
        {
            // Each row of GetOperators is mapped in that table's recID-descending order, and an
            // empty table gives an empty array.
            DataRowCollection dtrows = GetOperators().Rows;
            ArrayList al = new ArrayList();

            foreach (DataRow dr in dtrows)
            {
                Operator tmpOperator = MapDataRowToOperator(dr);
                al.Add(tmpOperator);
            }
            return al.ToArray();
        }

        /// <summary>
        /// This method inserts an operator into the database.
        /// </summary>
        /// <param name="o">An operator.</param>
        /// <returns>-1 if the request could not been handled; 1 if successful.</returns>
        public virtual int CreateOperator(Operator o)
        {
            OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
            OdbcCommand cmd = null;

            try
            {
                // The fifteen ? placeholders are bound strictly by position, so the Add calls
                // below follow this column list, with the signature fourteenth and specialization
                // last.
                String Query = "Insert Into Operator (ID,title,firstName,middlename,lastname,street,postalcode,city,country,phone,email,notes,firmSchool,signature, specialization) Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                cmd = new OdbcCommand(Query, conn);
                cmd.Parameters.AddWithValue("?", o.ID);
                cmd.Parameters.AddWithValue("?", o. Name.Title);
                cmd.Parameters.AddWithValue("?", o.Name.FirstName);
                cmd.Parameters.AddWithValue("?", o.Name.MiddleName);
                cmd.Parameters.AddWithValue("?", o.Name.LastName);
                cmd.Parameters.AddWithValue("?", o.Address.Street);
                cmd.Parameters.AddWithValue("?", o.Address.PostalCode);
                cmd.Parameters.AddWithValue("?", o.Address.City);
                cmd.Parameters.AddWithValue("?", o.Address.Country);
                cmd.Parameters.AddWithValue("?", o.PhoneNumber);
                cmd.Parameters.AddWithValue("?", o.Email);
                cmd.Parameters.AddWithValue("?", o.Note);
                cmd.Parameters.AddWithValue("?", o.FirmSchool);

                // Bound as VarBinary. A null signature is first replaced on o by
                // InitBlankSignature, which changes the caller's operator.
                OdbcParameter signature = new OdbcParameter("?", OdbcType.VarBinary);

                if (o.Signature == null)
                    o.InitBlankSignature();

                signature.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);

                cmd.Parameters.Add(signature);

                cmd.Parameters.AddWithValue("?", o.Specialization);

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
        /// This method deletes an operator from the database by id.
        /// </summary>
        /// <param name="recID">Unique record ID of the operator.</param>
        /// <returns>-1 if the request could not been handled; 1 if successful.</returns>
        public int DeleteOperator(int recID)
        {
            
            // success becomes 1 as soon as the DELETE executes, because the affected-row count is
            // not read, so a recID with no row also returns 1.
            int success=-1;
            OdbcConnection conn = null;
            OdbcCommand cmd = null;

            try
            {
                conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
                cmd = new OdbcCommand("DELETE FROM OPERATOR WHERE recID=" + recID, conn);
                
                conn.Open();
                cmd.ExecuteNonQuery();
                success = 1;
                
                return success;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return success;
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
        public virtual int UpdateOperator(Operator o)
        {
        
            OdbcConnection conn = new OdbcConnection(DBManager.GetInstance.GetConnectionString);
            OdbcCommand cmd = new OdbcCommand();

            try
            {
                // SET lists the same fifteen columns as the insert, ID included, and the ? values
                // below must follow that order. Only the row key o.RecID is placed in the text.
                String Query =  "UPDATE Operator SET " +
                                "ID = ?, " +
                                "title = ?, " +
                                "firstName = ?, " +
                                "middlename = ?, " +
                                "lastname = ?, " +
                                "street = ?, " +
                                "postalcode = ?, " +
                                "city = ?, " +
                                "country = ?, " +
                                "phone = ?, " +
                                "email = ?, " +
                                "notes = ?, " +
                                "firmSchool = ?,\r\n" +
                                "signature = ?,\r\n" +
                                "specialization = ? " +
                                "WHERE recID = " + o.RecID;

                cmd = new OdbcCommand(Query, conn);
                cmd.Parameters.AddWithValue("?", o.ID);
                cmd.Parameters.AddWithValue("?", o.Name.Title);
                cmd.Parameters.AddWithValue("?", o.Name.FirstName);
                cmd.Parameters.AddWithValue("?", o.Name.MiddleName);
                cmd.Parameters.AddWithValue("?", o.Name.LastName);
                cmd.Parameters.AddWithValue("?", o.Address.Street);
                cmd.Parameters.AddWithValue("?", o.Address.PostalCode);
                cmd.Parameters.AddWithValue("?", o.Address.City);
                cmd.Parameters.AddWithValue("?", o.Address.Country);
                cmd.Parameters.AddWithValue("?", o.PhoneNumber);
                cmd.Parameters.AddWithValue("?", o.Email);
                cmd.Parameters.AddWithValue("?", o.Note);
                cmd.Parameters.AddWithValue("?", o.FirmSchool);

                OdbcParameter signature = new OdbcParameter("?", OdbcType.VarBinary);

                // As in CreateOperator, a missing signature is initialized on o before its bytes
                // are bound.
                if (o.Signature == null)
                    o.InitBlankSignature();

                signature.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);

                cmd.Parameters.Add(signature);

                cmd.Parameters.AddWithValue("?", o.Specialization);

                conn.Open();
                cmd.ExecuteNonQuery();
                
                return 1;

            }
            catch (Exception ex)
            {
                // Failures show a message box, go to the console and return -1, and the finally
                // block disposes the command and connection either way.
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
