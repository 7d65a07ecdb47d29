/*
 * Creates a new SQLite database file through DBManager. It then checks the schema version the
 * manager reports and that each listed table exists in sqlite_master, and deletes the file
 * afterwards.
 */
using System;
using System.Data.SQLite;
using System.IO;
using AudioConsole.BusinessLogic;
using Xunit;

namespace AudioConsole.Data.Tests
{
    public class SchemaTests
    {
        [Fact]
        public void NewDatabaseIsMadeFromTheShippedSchema()
        {
            // A GUID in the name keeps each run's file apart.
            string file = Path.Combine(Path.GetTempPath(), "acdata_schema_" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                DBManager.GetInstance.CreateSQLiteDatabase(file);

                // The version stored by the shipped schema must be 315.
                Assert.Equal(315, DBManager.GetInstance.GetDatabaseVersion(file));
                using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + file))
                {
                    cn.Open();
                    foreach (string table in new[] { "Patient", "Operator", "Audiogram", "Tympanogram", "SisiTest", "SpeechSession", "Version" })
                    {
                        SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@name", cn);
                        cmd.Parameters.AddWithValue("@name", table);
                        // COUNT(*) comes back as a long; exactly one row means the table exists
                        // once.
                        Assert.Equal(1L, Convert.ToInt64(cmd.ExecuteScalar()));
                    }
                }
            }
            finally
            {
                // Pooled connections can keep the file open, so they are released before the
                // delete.
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }
    }
}
