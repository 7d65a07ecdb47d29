/*
 * Creates the Access database tables and fills them with initial patients and operators by running
 * SQL script files in sequence.
 */
using System;
using AudioConsole.Interfaces;
using System.IO;
using System.Data.OleDb;

namespace AudioConsole.BusinessLogic.Commands
{
    public class InitAccessDatabaseCommand : AudioConsole.Interfaces.ICommand
    {
        private string _path = "";

        public InitAccessDatabaseCommand(string path)
        {
            _path = path;
        }

        #region ICommand Members

        /// <summary>
        /// The table scripts run before the insert scripts so that the inserts find their tables.
        /// </summary>
        public void Execute()
        {
            ExecuteSql(@"sqlfiles\create_db_patient_table.sql");
            ExecuteSql(@"sqlfiles\create_db_operator_table.sql");
            ExecuteSql(@"sqlfiles\create_db_audiogram_table.sql");
            ExecuteSql(@"sqlfiles\create_db_sisiTest_table.sql");
            ExecuteSql(@"sqlfiles\create_db_tympanogram_table.sql");
            ExecuteSql(@"sqlfiles\create_db_version.sql");
            ExecuteSql(@"sqlfiles\insert_data_patients.sql");
            ExecuteSql(@"sqlfiles\insert_data_operators.sql");
        }
        #endregion

        /// <summary>
        /// Executes the whole file as one command text over its own connection to DBManager's data
        /// source. OleDb errors are printed to the console and the next script still runs. A
        /// missing file throws and stops the remaining scripts.
        /// </summary>
        private void ExecuteSql(string file)
        {
            #region ReadFromFile
            // _path is joined without a separator, so it must end with one.
            StreamReader sr = File.OpenText(_path + file);
            string sqlCommand = "";
            if (sr != null)
            {
                sqlCommand = sr.ReadToEnd();
                sr.Close();
            }
            #endregion

            #region RunCommnadText
            OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBManager.GetInstance.Datasource);
            OleDbCommand command = new OleDbCommand(sqlCommand, conn);
            try
            {
                conn.Open();
                command.ExecuteNonQuery();
                conn.Close();
            }
            catch (OleDbException error)
            {
                Console.WriteLine("Error: {0}", error.ToString());
            }
            #endregion
        }

        public override string ToString()
        {
            return "InitAccessDatabaseCommand Object";
        }

    }
}
