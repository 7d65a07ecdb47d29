/*
 * Holds one shared database configuration: engine type, data source, database name, user name and
 * password. It turns that configuration into connection strings for ODBC, SQLite, OLE DB and SQL
 * client use, and picks the matching engine-specific gateway singletons. Callers set Type and the
 * credential properties first, because every gateway getter and connection string builder branches
 * on the values stored at the moment of the call. Reading a SQLite connection string also creates
 * the database file from the bundled script when it is missing. Version queries, a connectivity
 * probe and Access compaction through COM are also here.
 */
using System;
using System.Collections.Generic;
using AudioConsole.Persistence.Gateways.DB;
using System.Data.Odbc;
using System.Data.SQLite;
using System.IO;
using Microsoft.Win32;
using Quadetor.Common;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.DB.Odbc;
using AudioConsole.Persistence.Gateways.DB.Access;
using AudioConsole.Persistence.Gateways.DB.SQLite;
using System.Windows.Forms;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Singleton configuration holder; its mutable state is shared by every caller that goes
    /// through GetInstance.
    /// </summary>
    public class DBManager
    {
        /// <summary>
        /// Created eagerly when the class is first used. The private constructor keeps it the only
        /// instance, and nothing here locks access to its fields.
        /// </summary>
        private static DBManager _instance = new DBManager();

        /// <summary>
        /// Chooses the branch in every gateway getter and connection string builder. Any value
        /// other than ACCESS, MSSQL or SQLite gives null gateways and an empty connection string.
        /// </summary>
        private RDBMS _type;
        public RDBMS Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _datasource;
        private string _database;
        private string _username;
        private string _password;
        /// <summary>
        /// Only stored and returned here; no connection string in this class reads it.
        /// </summary>
        private string _cryptedPassword;

        public static DBManager GetInstance
        {
            get { return _instance; }
        }

        private DBManager() { }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a SQL string literal, e.g. it's
        /// becomes it''s. A null argument throws.
        /// </summary>
        public string CleanString(string s)
        {
            s = s.Replace("'", "''");
            return s;
        }

        /// <summary>
        /// Replaces every occurrence of the password text with asterisks, including matches outside
        /// the PWD part. The empty-password guard matters because string.Replace throws on an empty
        /// search value.
        /// </summary>
        private string MaskPassword(string connectionString)
        {
            if (string.IsNullOrEmpty(_password) || string.IsNullOrEmpty(connectionString))
                return connectionString;
            return connectionString.Replace(_password, "********");
        }

        /// <summary>
        /// Uses the configured Type: SQLite goes through System.Data.SQLite, and every other type
        /// goes through ODBC. Any failure logs the masked connection string, shows a message box
        /// and returns -1, so this is not usable without a UI.
        /// </summary>
        public int GetDatabaseVersion()
        {
            if (_type == RDBMS.SQLite)
            {
                SQLiteConnection DBConnection = new SQLiteConnection(GetConnectionString);

                try
                {
                    string query = "SELECT MAX(version) FROM Version";
                    SQLiteCommand result = new SQLiteCommand(query, DBConnection);
                    DBConnection.Open();

                    return GeneralHelper.GetInstance.ConvertFromStringToInt(result.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    LogManager.GetInstance.AppendToLog("Connection string:" + MaskPassword(GetConnectionString));
                    LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error retrieving database version.", e);
                    MessageBox.Show((e.InnerException ?? e).ToString());
                    return -1;
                }
                finally
                {
                    if (DBConnection != null)
                        DBConnection.Close();
                }
            }
            else
            {
                OdbcConnection DBConnection = new OdbcConnection(GetConnectionString);

                try
                {
                    string query = "SELECT MAX(version) FROM Version";
                    OdbcCommand result = new OdbcCommand(query, DBConnection);
                    DBConnection.Open();

                    return GeneralHelper.GetInstance.ConvertFromStringToInt(result.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    LogManager.GetInstance.AppendToLog("Connection string:" + MaskPassword(GetConnectionString));
                    LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error retrieving database version.", e);
                    MessageBox.Show((e.InnerException ?? e).ToString());
                    return -1;
                }
                finally
                {
                    if (DBConnection != null)
                        DBConnection.Close();
                }
            }
        }

        /// <summary>
        /// The argument is a file path, not a connection string. The driver is chosen by extension:
        /// ".mdb" uses the Access ODBC driver and ".db" uses SQLite; anything else returns -1. The
        /// comparison is case-sensitive, so a name ending in ".MDB" returns -1. An empty or invalid
        /// path throws from FileInfo before any try block.
        /// </summary>
        public int GetDatabaseVersion(string connectionString)
        {
            FileInfo file = new FileInfo(connectionString);

            if (file.Extension == ".mdb")
            {
                OdbcConnection DBConnection = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + connectionString);

                try
                {
                    string query = "SELECT MAX(VERSION) FROM VERSION";
                    OdbcCommand result = new OdbcCommand(query, DBConnection);
                    DBConnection.Open();

                    return GeneralHelper.GetInstance.ConvertFromStringToInt(result.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    // The Access branch reports failure only through the -1 return, with no
                    // logging or dialog.
                    return -1;
                }
                finally
                {
                    if (DBConnection != null)
                        DBConnection.Close();
                }
            }
            else if (file.Extension == ".db")
            {
                SQLiteConnection DBConnection = new SQLiteConnection("Data Source=" + connectionString);

                try
                {
                    string query = "SELECT MAX(version) FROM Version";
                    SQLiteCommand result = new SQLiteCommand(query, DBConnection);
                    DBConnection.Open();

                    return GeneralHelper.GetInstance.ConvertFromStringToInt(result.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    LogManager.GetInstance.AppendToLog("Connection string:" + MaskPassword(GetConnectionString));
                    LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error retrieving database version.", e);
                    MessageBox.Show((e.InnerException ?? e).ToString());
                    return -1;
                }
                finally
                {
                    if (DBConnection != null)
                        DBConnection.Close();
                }
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns true only when the connection opens and the Version query runs. A reachable
        /// database without that table reports false. The string is always opened as an ODBC
        /// connection.
        /// </summary>
        public bool IsConnected(string connectionString)
        {
            OdbcConnection DBConnection = new OdbcConnection(connectionString);

            try
            {
                string query = "SELECT MAX(VERSION) FROM VERSION";
                OdbcCommand result = new OdbcCommand(query, DBConnection);
                DBConnection.Open();

                result.ExecuteScalar();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                if (DBConnection != null)
                    DBConnection.Close();
            }
        }

        /// <summary>
        /// connectionString is handed to the JET engine as the source to compact. filename is the
        /// file that the compacted copy replaces.
        /// </summary>
        public void CompactAccessDB(string connectionString, string filename)
        {
            object o = null;

            try
            {
                o = Activator.CreateInstance(System.Type.GetTypeFromProgID("JRO.JetEngine"));
                // Compaction writes a new file at a uniquely named temporary path and never edits the
                // source in place. The original is deleted only after CompactDatabase returns, so
                // a failed compaction leaves it untouched. Any exception is logged and swallowed, so
                // callers get no signal of failure.
                string tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
                object[] oParams = { connectionString,"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFile + ";Jet OLEDB:Engine Type=5" };
                o.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, o, oParams);
                File.Delete(filename);
                File.Move(tempFile, filename);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error compacting database.", ex);
            }
            finally
            {
                // Releases the COM engine on both success and failure so the JRO object is not
                // left alive until finalization.
                if (o != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
                    o = null;
                }
            }
        }

        /// <summary>
        /// Each gateway getter returns the singleton for the current Type. MSSQL maps to the ODBC
        /// gateway family. Other types give null, which callers must handle.
        /// </summary>
        public IPatientDBGateway GetPatientGateway()
        {
            if (_type == RDBMS.ACCESS)
                return AccessPatientGateway.GetInstance;
            else if (_type == RDBMS.MSSQL)
                return OdbcPatientGateway.GetInstance;
            else if (_type == RDBMS.SQLite)
                return SQLitePatientGateway.GetInstance;
            else
                return null;
        }

        /// <summary>
        /// Same type-to-gateway mapping as GetPatientGateway.
        /// </summary>
        public IOperatorDBGateway GetOperatorGateway()
        {
            if (_type == RDBMS.ACCESS)
                return AccessOperatorGateway.GetInstance;
            else if (_type == RDBMS.MSSQL)
                return OdbcOperatorGateway.GetInstance;
            else if (_type == RDBMS.SQLite)
                return SQLiteOperatorGateway.GetInstance;
            else
                return null;
        }

        /// <summary>
        /// Same type-to-gateway mapping as GetPatientGateway.
        /// </summary>
        public IAudioSessionDBGateway GetAudioSessionGateway()
        {
            if (_type == RDBMS.ACCESS)
                return AccessAudioSessionGateway.GetInstance;
            else if (_type == RDBMS.MSSQL)
                return OdbcAudioSessionGateway.GetInstance;
            else if (_type == RDBMS.SQLite)
                return SQLiteAudioSessionGateway.GetInstance;
            else
                return null;
        }

        /// <summary>
        /// Same type-to-gateway mapping as GetPatientGateway.
        /// </summary>
        public ITympanogramDBGateway GetTympanogramGateway()
        {
            if (_type == RDBMS.ACCESS)
                return AccessTympanogramGateway.GetInstance;
            else if (_type == RDBMS.MSSQL)
                return OdbcTympanogramGateway.GetInstance;
            else if (_type == RDBMS.SQLite)
                return SQLiteTympanogramGateway.GetInstance;
            else
                return null;
        }

        /// <summary>
        /// Builds the string for the given type instead of the current one, using the same stored
        /// credentials. Unlike GetConnectionString, its SQLite branch does not create the file; a
        /// datasource of audio.db yields "Data Source=audio.db".
        /// </summary>
        public string GetConnectionStringFromType(RDBMS type)
        {
            if (type == RDBMS.MSSQL)
                return "Driver={SQL Server};Server=" + _datasource + ";Database=" + _database + ";Uid=" + _username + ";PWD=" + _password;
            else if (type == RDBMS.ACCESS)
                return UseAlternateAccessODBCDriver() ?
                       "Driver={Microsoft Access Driver (*.mdb, *.accdb)};DBQ=" + _datasource + ";PWD=" + _password :
                       "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + _datasource + ";PWD=" + _password;
            else if (type == RDBMS.SQLite)
                return "Data Source=" + _datasource;
            else
                return "";
        }

        /// <summary>
        /// This getter has a side effect. For SQLite it may create the database file, and for
        /// Access it reads the registry on every call.
        /// </summary>
        public string GetConnectionString
        {
            get
            {
                if (_type == RDBMS.MSSQL)
                    return "Driver={SQL Server};Server=" + _datasource + ";Database=" + _database + ";Uid=" + _username + ";PWD=" + _password;
                else if (_type == RDBMS.ACCESS)
                    return UseAlternateAccessODBCDriver() ?
                           "Driver={Microsoft Access Driver (*.mdb, *.accdb)};DBQ=" + _datasource + ";PWD=" + _password :
                           "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + _datasource + ";PWD=" + _password;
                else if (_type == RDBMS.SQLite)
                {
                    // Creates the file before returning the string, so the first connection opened
                    // with it already finds the schema.
                    CreateSQLiteDatabase(_datasource);
                    return "Data Source=" + _datasource;
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Makes a new SQLite database at the given path from sqlfiles/create_db_sqlite.sql (the
        /// schema the SQLite gateways read and write, at database version 315). An existing file
        /// is left as it is.
        /// </summary>
        public void CreateSQLiteDatabase(string filename)
        {
            // A null or empty path returns without doing anything.
            if (string.IsNullOrEmpty(filename) || File.Exists(filename))
                return;

            // The script is read before the file is created, so a missing script throws without
            // leaving an empty database file behind. The script path is resolved against the
            // application base directory, not the working directory.
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlfiles", "create_db_sqlite.sql"));
            SQLiteConnection.CreateFile(filename);
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + filename))
            {
                connection.Open();
                // The whole script runs as one command text. If it fails partway, the file stays
                // on disk, and later calls skip creation because the file exists.
                using (SQLiteCommand command = new SQLiteCommand(script, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the installed ODBC driver names from the machine registry. It returns true only
        /// when the combined .mdb/.accdb driver is listed and the older .mdb-only driver is not. A
        /// missing key gives false, and which registry view is read depends on the process bitness.
        /// </summary>
        public bool UseAlternateAccessODBCDriver()
        {
            bool result = false;

            using (RegistryKey localMachineKey = Registry.LocalMachine)
            {
                using (RegistryKey driversKey = localMachineKey.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers"))
                {
                    if (driversKey != null)
                    {
                        List<string> drivers = new List<string>(driversKey.GetValueNames());

                        if (drivers.Contains("Microsoft Access Driver (*.mdb, *.accdb)") && !drivers.Contains("Microsoft Access Driver (*.mdb)"))
                            result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Jet OLE DB string built from Datasource only; no password is included.
        /// </summary>
        public string GetOleDbConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBManager.GetInstance.Datasource;
            }
        }

        /// <summary>
        /// Uses SQL client key names (Initial Catalog, Password), not the ODBC keys that
        /// GetConnectionString builds for MSSQL.
        /// </summary>
        public string GetMSSQLConnectionString
        {
            get
            {
                return "Data Source=" + _datasource + ";Initial Catalog=" + _database + ";Uid=" + _username + ";Password=" + _password + ";";
            }
        }

        /// <summary>
        /// Same file-creation side effect as the SQLite branch of GetConnectionString, with a
        /// trailing semicolon added.
        /// </summary>
        public string GetSQLiteConnectionString
        {
            get
            {
                CreateSQLiteDatabase(_datasource);
                return "Data Source=" + _datasource + ";";
            }
        }

        public string Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Plain text that goes directly into the connection strings and is the value MaskPassword
        /// hides in log output.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string CryptedPassword
        {
            get { return _cryptedPassword; }
            set { _cryptedPassword = value; }
        }
    }
}
