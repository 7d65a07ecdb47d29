using System;
using AudioConsole.Persistence.Gateways.DB;

namespace AudioConsole.BusinessLogic
{
    /// <summary>The database part of the setup: which engine and file DBManager works on.</summary>
    public partial class SetupManager
    {
        partial void ApplyDatabaseSettings()
        {
            DBManager.GetInstance.Type = (RDBMS)Enum.Parse(typeof(RDBMS), DatabaseType, true);
            DBManager.GetInstance.Datasource = DatabaseLocation;
        }

        /// <summary>Stores the database DBManager now uses, so the next start opens it.</summary>
        public void UpdateDatabaseInfo()
        {
            DatabaseType = DBManager.GetInstance.Type.ToString();
            DatabaseLocation = DBManager.GetInstance.Datasource;
            SaveConfigFile();
        }
    }
}
