/*
 * Stores a new tympanogram in an Access database over OLE DB and reads back the key the database
 * assigned. Every other operation is inherited from the ODBC gateway. After the insert, the
 * record's ID is set, shared properties are synced, and the patient's latest-tympanogram time is
 * updated through the base class's ODBC method.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB.Odbc;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.DB.Access
{
    public class AccessTympanogramGateway : OdbcTympanogramGateway
    {
        private IPatientDBGateway _patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
        private DBManager dm = DBManager.GetInstance;

        public AccessTympanogramGateway()
        {
        }

        public static AccessTympanogramGateway GetInstance
        {
            get { return _instance; }
        }

        public override int CreateTympanogram(Tympanogram t)
        {
            OleDbConnection conn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
            OleDbCommand myCommand = new OleDbCommand();

            try
            {
                t.Encode();

                String identityQuery = "Select @@Identity";

                myCommand = new OleDbCommand(t.GetInsertString("Tympanogram"), conn);

                // OLE DB binds parameters by position, not by name, so the metadata values must be
                // added before the five instrument values, matching the column order of the insert
                // text.
                t.AddMetaDataParameters(myCommand);

                myCommand.Parameters.AddWithValue("@TTYPE", t.InstrumentType);
                myCommand.Parameters.AddWithValue("@SERIAL_NUMBER", t.InstrumentSerialNumber);
                myCommand.Parameters.AddWithValue("@CALIBRATION_DATE", t.InstrumentCalibrationDate);
                myCommand.Parameters.AddWithValue("@hasBLOB", 1);
                myCommand.Parameters.AddWithValue("@data", t.Data);

                conn.Open();
                myCommand.ExecuteNonQuery();
                // Select @@Identity runs on the same open connection as the insert, so it returns
                // the key that insert generated. The cast below needs the scalar to be an Int32.
                myCommand.CommandText = identityQuery;
                int id = (int)myCommand.ExecuteScalar();
                t.ID = id;
                t.SyncSharedProperties();
                UpdateLatestTympanogramOnPatient(t);
                // Returns 1 even if the patient update fails, because that failure only shows its
                // own message box.
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
                if (conn != null) conn.Dispose();
            }
        }

        private static AccessTympanogramGateway _instance = new AccessTympanogramGateway();
                
    }
}
