/*
 * Copies the tables of an Access database into a SQLite file, reading one "access|sqlite" line of
 * paths from standard input and writing progress, then "1" or an exception message, to standard
 * output. Main chooses the OLE DB provider from the process bitness, and
 * HandleMigrateOleDBToSQLite then walks the Access table list. It creates each missing SQLite
 * table from the Access column schema and copies rows inside one transaction per table. A
 * one-second timer runs CheckDatabaseSizes alongside the copy, so table names and size percentages
 * interleave on the console. The provider field must be set before the migration opens its
 * connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace SQLiteMigrationToolFramework
{
    class Program
    {
        /// <summary>
        /// Empty until Main assigns it; HandleMigrateOleDBToSQLite builds its connection string
        /// from it.
        /// </summary>
        static string oleDBProvider = "";
        /// <summary>
        /// Elapsed handlers of this timer run on thread-pool threads while the copy loop runs on
        /// the main thread.
        /// </summary>
        static System.Timers.Timer sizeCheckTimer;

        static void Main(string[] args)
        {
            string line = Console.ReadLine();
            // Example: "C:\a.mdb|C:\b.db" yields the two paths; text after a second '|' is
            // ignored.
            string accessPath = line.Split('|')[0];
            string sqlitePath = line.Split('|')[1];

            try
            {
                // IntPtr.Size is 8 in a 64-bit process, which selects the ACE provider; a 32-bit
                // process gets Jet 4.0.
                oleDBProvider = IntPtr.Size == 8 ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";

                HandleMigrateOleDBToSQLite(accessPath, sqlitePath);
                // Reached only if every table was copied without an exception, so a reader of the
                // output can treat "1" as success.
                Console.WriteLine("1");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private static void HandleMigrateOleDBToSQLite(string accessDbPath, string sqliteDbPath)
        {
            //start timer
            sizeCheckTimer = new System.Timers.Timer(1000);
            // The lambda captures the untrimmed paths; CheckDatabaseSizes strips quotes on each
            // tick.
            sizeCheckTimer.Elapsed += (sender, e) => CheckDatabaseSizes(accessDbPath, sqliteDbPath);
            sizeCheckTimer.Start();
            // Connect to OleDB database
            using (var accessConn = new OleDbConnection($"Provider={oleDBProvider};Data Source={accessDbPath}"))
            {
                // The connection must be open before GetOleDbSchemaTable is called below.
                accessConn.Open();

                // Get list of tables
                var tables = accessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                //Connect to sqlite db
                using (var sqliteConn = new SQLiteConnection($"Data Source={sqliteDbPath}"))
                {
                    sqliteConn.Open();

                    // The restriction array filters on catalog, schema, name and type, so only
                    // rows of type TABLE are listed here.
                    foreach (DataRow table in tables.Rows)
                    {
                        string tableName = table["TABLE_NAME"].ToString();
                        Console.WriteLine(tableName);

                        // Create table in SQLite if it doesn't exist
                        if (!TableExists(sqliteConn, tableName))
                        {
                            // Tables that already exist are reused as they are, and rows are
                            // appended to them, so a second run inserts the same rows again.
                            CreateTableInSQLite(tableName, accessConn, sqliteConn);
                            // A table that was not created has no rows copied.
                            if (!TableExists(sqliteConn, tableName))
                                continue;
                        }

                        // Copy data
                        using (var command = new OleDbCommand($"SELECT * FROM [{tableName}]", accessConn))
                        using (var reader = command.ExecuteReader())

                        using (var transaction = sqliteConn.BeginTransaction()) // Use transaction for better performance
                        {
                            // A new insert command is built and bound for each row; the column
                            // list comes from the reader, not from the SQLite schema.
                            while (reader.Read())
                            {
                                // SQLite transactions belong to the connection, so these inserts
                                // run inside the transaction opened above. If one throws,
                                // disposing the uncommitted transaction rolls back that table's
                                // rows and the exception reaches Main.
                                var insertCommand = new SQLiteCommand(BuildInsertQuery(tableName, reader), sqliteConn);
                                PopulateParameters(reader, insertCommand);
                                insertCommand.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                    }
                }
            }
            //stop timer
            sizeCheckTimer.Stop();
        }

        private static bool TableExists(SQLiteConnection sqliteConn, string tableName)
        {
            // The '=' match is exact, so a table differing only in letter case is not found.
            using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@tableName", sqliteConn))
            {
                command.Parameters.AddWithValue("@tableName", tableName);
                // ExecuteScalar returns null when no row matches.
                return command.ExecuteScalar() != null;
            }
        }

        private static void CreateTableInSQLite(string tableName, OleDbConnection accessConn, SQLiteConnection sqliteConn)
        {
            // Restrictions are catalog, schema, table and column, so all columns of this one table
            // are returned.
            var columnSchema = accessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
            var primaryKey = GetPrimaryKey(accessConn, tableName);

            // Build CREATE TABLE query for SQLite
            string createTableQuery = BuildCreateTableStatement(tableName, columnSchema, primaryKey);

            using (var command = new SQLiteCommand(createTableQuery, sqliteConn))
            {
                // A statement containing "~TMP" anywhere is never executed; the caller's second
                // TableExists check then skips the table's rows.
                if (createTableQuery.Contains("~TMP"))
                    return;
                command.ExecuteNonQuery();
            }
        }

        private static string BuildCreateTableStatement(string tableName, DataTable columnSchema, string primaryKey)
        {
            var queryBuilder = new StringBuilder($"CREATE TABLE [{tableName}] (");

            for (int i = 0; i < columnSchema.Rows.Count; i++)
            {
                var row = columnSchema.Rows[i];
                string columnName = $"{row["COLUMN_NAME"]}";
                string dataType = TranslateAccessToSQLiteType(row["DATA_TYPE"].ToString());

                // If the name starts with a digit, we need to put quotes around it
                string quotedName = Char.IsDigit(columnName[0]) ? $"\"{columnName}\"" : $"[{columnName}]";

                queryBuilder.Append($"{quotedName} {dataType}");

                // Only the column of a single-column primary key gets PRIMARY KEY; a composite
                // key marks no column.
                if (columnName == primaryKey)
                    queryBuilder.Append(" PRIMARY KEY");

                // The separator goes only between columns, so the last column is followed directly
                // by ")".
                if (i < columnSchema.Rows.Count - 1)
                    queryBuilder.Append(", ");
            }

            queryBuilder.Append(")");
            return queryBuilder.ToString();
        }

        private static string TranslateAccessToSQLiteType(string accessType)
        {
            // Translate Access data types to SQLite data types
            switch (accessType)
            {
                // DATA_TYPE arrives as a numeric code converted to a string. Any code not listed
                // becomes TEXT, and DATETIME gives the column NUMERIC affinity in SQLite.
                case "2": return "INTEGER"; // SmallInt
                case "3": return "INTEGER"; // Integer
                case "5": return "REAL"; // Double
                case "6": return "NUMERIC"; // Currency
                case "11": return "INTEGER"; // Boolean
                case "7": return "DATETIME"; // DateTime
                case "202": return "TEXT"; // Text
                case "205": return "BLOB"; // Binary data
                default: return "TEXT"; // default to text
            }
        }

        private static string BuildInsertQuery(string tableName, OleDbDataReader reader)
        {
            // Example: columns Id and Name give INSERT INTO [T] ([Id], [Name]) VALUES (@param0,
            // @param1).
            string columns = "[" + string.Join("], [", GetColumnNames(reader)) + "]";
            string parameters = string.Join(", ", GetParameterNames(reader));
            return $"INSERT INTO [{tableName}] ({columns}) VALUES ({parameters})";
        }

        private static string[] GetColumnNames(OleDbDataReader reader)
        {
            var names = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                names[i] = reader.GetName(i);
            }
            return names;
        }

        private static string[] GetParameterNames(OleDbDataReader reader)
        {
            var parameters = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // Names are positional and must match the @param{i} names PopulateParameters
                // binds.
                parameters[i] = $"@param{i}";
            }
            return parameters;
        }

        private static void PopulateParameters(OleDbDataReader reader, SQLiteCommand command)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // Check if the column is of type 'System.Byte[]'
                if (reader.GetFieldType(i) == typeof(byte[]))
                {
                    // Get the byte array from the OleDbDataReader
                    byte[] byteArray = reader[i] as byte[];

                    // Add the byte array as a binary parameter
                    SQLiteParameter blobParameter = new SQLiteParameter($"@param{i}", System.Data.DbType.Binary);
                    blobParameter.Value = byteArray;
                    command.Parameters.Add(blobParameter);
                    continue;
                }

                // For other types, simply add the value as is
                command.Parameters.AddWithValue($"@param{i}", reader.GetValue(i) == DBNull.Value ? null : reader.GetValue(i));
            }
        }

        private static string GetPrimaryKey(OleDbConnection accessConn, string tableName)
        {
            // Restrictions are catalog, schema and table; each returned row is one key column.
            var primaryKeys = accessConn.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });
            if (primaryKeys != null && primaryKeys.Rows.Count == 1)
            {
                // Only a single-column key is returned; a key over several columns is not
                // marked on any one column.
                return primaryKeys.Rows[0]["COLUMN_NAME"].ToString();
            }
            return null; // No primary key found
        }

        private static void CheckDatabaseSizes(string accessDbPath, string sqliteDbPath)
        {
            // Paths from the input line may be wrapped in double quotes, which FileInfo cannot
            // use.
            accessDbPath = accessDbPath.Trim('"');
            sqliteDbPath = sqliteDbPath.Trim('"');
            try
            {
                // Create FileInfo instances for both files
                FileInfo accessFileInfo = new FileInfo(accessDbPath);
                FileInfo sqliteFileInfo = new FileInfo(sqliteDbPath);

                // Get file sizes in bytes
                long accessDbSize = accessFileInfo.Length;
                long sqliteDbSize = sqliteFileInfo.Length;

                // Example: a 512 KB SQLite file against a 2048 KB Access file gives 25. A missing
                // SQLite file throws in Length, and a zero-length Access file makes
                // Convert.ToInt32 overflow; both land in the catch.
                double percentSQLiteOfAcess = (sqliteDbSize / (double)accessDbSize) * 100;

                // Convert.ToInt32 rounds to even, so values from 0.5 up to 1.5 become 1 and are
                // not printed, while 0.4 prints as 0.
                if (Convert.ToInt32(percentSQLiteOfAcess) != 1)
                    Console.WriteLine(String.Format("{0}", Convert.ToInt32(percentSQLiteOfAcess)));
            }
            catch (Exception ex)
            {
                // Errors go to standard output alongside the progress lines, once per timer tick.
                Console.WriteLine("Error checking file sizes: " + ex.Message);
            }
        }
    }
}
