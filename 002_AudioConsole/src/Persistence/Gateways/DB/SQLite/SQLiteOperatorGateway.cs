/*
 * Reads and writes operator records in a SQLite table named Operator and turns each row into an
 * Operator business object. The read methods fill a DataTable through a data adapter built from
 * the connection string that DBManager.GetInstance supplies. GetOperatorsInObjectArray and
 * GetOperator both pass their rows through MapDataRowToOperator, which also supplies a signature
 * image when none is stored. CreateOperator and UpdateOperator bind fifteen positional parameters
 * in the same column order and store the signature image as a binary value. Failures are shown in
 * a message box and reported as -1, null or a table rather than thrown.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace AudioConsole.Persistence.Gateways.DB.SQLite
{
    /// <summary>
    /// Can be reached through the shared GetInstance object, but the constructor is public, so
    /// callers may also create separate instances.
    /// </summary>
    public class SQLiteOperatorGateway : IOperatorDBGateway
    {
        private static readonly SQLiteOperatorGateway _instance = new SQLiteOperatorGateway();
        private DBManager dm = DBManager.GetInstance;

        public SQLiteOperatorGateway()
        { }

        public static SQLiteOperatorGateway GetInstance
        {
            get { return _instance; }
        }

        #region IOperatorDBGateway Members

        public DataTable GetOperators()
        {
            DataTable dt = null;
            // The query runs only when the configured database type is SQLite; any other type
            // yields a new empty table, so callers see zero operators instead of an error.
            if (DBManager.GetInstance.Type == RDBMS.SQLite)            
            {
                SQLiteDataAdapter custDA = null;

                try
                {
                    dt = new DataTable();
                    // Rows come back with the highest recID first, and GetOperatorsInObjectArray
                    // keeps that order.
                    string sql = "SELECT * from Operator order by recID desc";

                    custDA = new SQLiteDataAdapter(sql, DBManager.GetInstance.GetConnectionString);

                    // Fill opens and closes the connection itself, so no SQLiteConnection is
                    // managed here.
                    custDA.Fill(dt);

                    return dt;
                }
                catch (System.Exception ex)
                {
                    // After the message box, whatever dt holds at that point is returned, which
                    // may be empty.
                    MessageBox.Show(ex.ToString());
                    return dt;
                }
                finally
                {
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                    if (custDA != null)
                    {
                        custDA.Dispose();
                    }
                }

            }
            else return new DataTable();
        }

        /// <summary>
        /// Each row returned by GetOperators becomes one Operator in the result array; zero rows
        /// give an empty array.
        /// </summary>
        public object[] GetOperatorsInObjectArray()
        {
            DataRowCollection drc = GetOperators().Rows;
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            foreach (DataRow dr in drc)
            {
                AudioConsole.BusinessLogic.Concepts.Operator o = MapDataRowToOperator(dr);
                list.Add(o);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Finds an operator by its ID column, not by recID. A result comes back only when exactly
        /// one row matches; no match, several matches or an error all give null.
        /// </summary>
        public AudioConsole.BusinessLogic.Concepts.Operator GetOperator(string id)
        {
            AudioConsole.BusinessLogic.Concepts.Operator retOp = null;
            SQLiteDataAdapter da = null;
            DataTable dt = null;

            try
            {
                string query = "SELECT * from Operator where ID = ?";

                dt = new DataTable();
                da = new SQLiteDataAdapter(query, DBManager.GetInstance.GetConnectionString);
                // The ? placeholder is bound by position, and a null id is bound as an empty
                // string.
                da.SelectCommand.Parameters.AddWithValue(null, id ?? "");
                da.Fill(dt);
                // A duplicated ID gives more than one row, so null is returned even though
                // matching records exist.
                if (dt.Rows.Count == 1)
                {
                    retOp = MapDataRowToOperator(dt.Rows[0]);
                }

                return retOp;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                if (da != null)
                {
                    da.Dispose();
                }

                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }

        /// <summary>
        /// Changes the row it is given: a blank firstname is overwritten in the DataRow with
        /// language item 15, so the source table sees the new value.
        /// </summary>
        public AudioConsole.BusinessLogic.Concepts.Operator MapDataRowToOperator(DataRow dr)
        {
            // ToString on a DBNull value gives an empty string, so a NULL first name is also
            // replaced.
            if (dr["firstname"].ToString() == "")
            {
                dr["firstname"] = LanguageManager.GetInstance.GetItem(15);
            }
            
            // The specialization column is optional, so tables without it still map, with an empty
            // specialization.
            string specialization = dr.Table.Columns.Contains("specialization") ? dr["specialization"].ToString() : "";

            // The signature is read from the row's signature column; with no stored bytes the
            // fixed file path is used, and if that cannot be loaded, a blank 250 x 78 bitmap is used.
            System.Drawing.Image signature = null;
            try
            {
                // The as cast gives null for a DBNull value or a non-byte value, and either case
                // falls through to the file path.
                byte[] stored = dr["signature"] as byte[];
                if (stored != null && stored.Length > 0)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(stored))
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                    {
                        // The decoded image is copied into a new Bitmap because the stream and the
                        // source image are disposed when the using blocks end.
                        signature = new System.Drawing.Bitmap(img);
                    }
                }
                else
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"Backup/data/bl.bin"))
                        signature = new System.Drawing.Bitmap(img);
                }
            }
            catch (System.Exception)
            {
                // Any failure while decoding the stored bytes or loading the file gives the blank
                // bitmap, so mapping never fails because of the signature.
                signature = new System.Drawing.Bitmap(250, 78);
            }

            // recID goes through the helper's string-to-int conversion, and the other fields use
            // ToString, so NULL columns become empty strings. The indexer throws if a named column
            // is missing, and that exception is not caught here.
            return new AudioConsole.BusinessLogic.Concepts.Operator(
                    Quadetor.Common.GeneralHelper.GetInstance.ConvertFromStringToInt(dr["recID"].ToString()),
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
        /// recID is not in the insert list, so the caller's RecID is not written. The method
        /// returns 1 once ExecuteNonQuery completes, whatever row count it reports, and -1 on any
        /// exception.
        /// </summary>
        public virtual int CreateOperator(AudioConsole.BusinessLogic.Concepts.Operator o)
        {
            SQLiteConnection cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
            SQLiteCommand cmd = null;

            try
            {
                // The order of the parameter additions below must match this column list exactly,
                // because the placeholders are bound by position.
                string query = "Insert Into Operator (ID,title,firstName,middlename,lastname,street,postalcode,city,country,phone,email,notes,firmSchool,signature, specialization) Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                cmd = new SQLiteCommand(query, cn);

                cmd.Parameters.AddWithValue(null, o.ID);
                cmd.Parameters.AddWithValue(null, o.Name.Title);
                cmd.Parameters.AddWithValue(null, o.Name.FirstName);
                cmd.Parameters.AddWithValue(null, o.Name.MiddleName);
                cmd.Parameters.AddWithValue(null, o.Name.LastName);
                cmd.Parameters.AddWithValue(null, o.Address.Street);
                cmd.Parameters.AddWithValue(null, o.Address.PostalCode);
                cmd.Parameters.AddWithValue(null, o.Address.City);
                cmd.Parameters.AddWithValue(null, o.Address.Country);
                cmd.Parameters.AddWithValue(null, o.PhoneNumber);
                cmd.Parameters.AddWithValue(null, o.Email);
                cmd.Parameters.AddWithValue(null, o.Note);
                cmd.Parameters.AddWithValue(null, o.FirmSchool);
                // The signature is bound as an explicit Binary parameter holding the image's
                // bytes.
                SQLiteParameter param = new SQLiteParameter((string)null, System.Data.DbType.Binary);
                // A missing signature is filled in on the caller's Operator object itself before
                // it is converted.
                if (o.Signature == null) o.InitBlankSignature();
                param.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);                
                cmd.Parameters.Add(param);
                cmd.Parameters.AddWithValue(null, o.Specialization);

                // The connection is opened only after every parameter is bound.
                cn.Open();

                cmd.ExecuteNonQuery();

                return 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                System.Console.WriteLine(ex);
                return -1;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (cn != null)
                {
                    cn.Dispose();
                }
            }            
        }

        /// <summary>
        /// Removes the row with the given recID. It returns 1 even when no row matches and -1 only
        /// when an exception occurs.
        /// </summary>
        public int DeleteOperator(int recID)
        {
            int retVal = -1;
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;

            try
            {
                cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
                // recID is an int, so it is appended to the text as a number. SQLite treats table
                // names case-insensitively, so OPERATOR refers to the Operator table.
                cmd = new SQLiteCommand("DELETE FROM OPERATOR WHERE recID=" + recID, cn);
                cn.Open();
                cmd.ExecuteNonQuery();
                retVal = 1;

                return retVal;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return retVal;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (cn != null)
                {
                    cn.Dispose();
                }
            }
        }

        /// <summary>
        /// Overwrites every column, ID included, of the row chosen by o.RecID. The parameters
        /// follow the same order as in CreateOperator.
        /// </summary>
        public virtual int UpdateOperator(AudioConsole.BusinessLogic.Concepts.Operator o)
        {
            SQLiteConnection cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();

            try
            {
                // Only the recID in the WHERE clause is appended to the text; the fifteen ?
                // placeholders are bound by position below.
                string query = @"UPDATE Operator SET 
                                ID = ?, 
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
                                firmSchool = ?,
                                signature = ?,
                                specialization = ? 
                                WHERE recID = " + o.RecID;

                // The command created in the declaration is replaced here by one tied to the query
                // and the connection.
                cmd = new SQLiteCommand(query, cn);

                cmd.Parameters.AddWithValue(null, o.ID);
                cmd.Parameters.AddWithValue(null, o.Name.Title);
                cmd.Parameters.AddWithValue(null, o.Name.FirstName);
                cmd.Parameters.AddWithValue(null, o.Name.MiddleName);
                cmd.Parameters.AddWithValue(null, o.Name.LastName);
                cmd.Parameters.AddWithValue(null, o.Address.Street);
                cmd.Parameters.AddWithValue(null, o.Address.PostalCode);
                cmd.Parameters.AddWithValue(null, o.Address.City);
                cmd.Parameters.AddWithValue(null, o.Address.Country);
                cmd.Parameters.AddWithValue(null, o.PhoneNumber);
                cmd.Parameters.AddWithValue(null, o.Email);
                cmd.Parameters.AddWithValue(null, o.Note);
                cmd.Parameters.AddWithValue(null, o.FirmSchool);
                SQLiteParameter param = new SQLiteParameter((string)null, System.Data.DbType.Binary);
                // As in CreateOperator, a null signature is replaced on the passed object before
                // it is saved.
                if (o.Signature == null) o.InitBlankSignature();
                param.Value = AC_HelpFunctions.GetInstance.ConvertImageToByteArray(o.Signature);                                
                cmd.Parameters.Add(param);
                cmd.Parameters.AddWithValue(null, o.Specialization);


                cn.Open();

                cmd.ExecuteNonQuery();

                // 1 is returned even when no row has this recID, because the affected-row count is
                // not checked.
                return 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                System.Console.WriteLine(ex);
                return -1;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (cn != null)
                {
                    cn.Dispose();
                }
            }
        }

        #endregion
    }
}
