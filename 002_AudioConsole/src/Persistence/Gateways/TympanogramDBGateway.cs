/*
 * Singleton that forwards every tympanogram read, create, update and delete to the gateway
 * DBManager returns, adding no logic of its own. Results, return codes and failures are therefore
 * those of that gateway. The static initializer builds the instance, and with it the inner
 * gateway, when the class is first used, so DBManager must be ready by then.
 */
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;

using System.Data;


namespace AudioConsole.Persistence.Gateways
{
	public class TympanogramDBGateway : ITympanogramDBGateway
    {
        /// <summary>
        /// Fetched once, when the single instance is built; every method below calls through it.
        /// </summary>
        private ITympanogramDBGateway dbGateway = DBManager.GetInstance.GetTympanogramGateway();

        private TympanogramDBGateway() { }

        private static TympanogramDBGateway _instance = new TympanogramDBGateway();

        public static TympanogramDBGateway GetInstance
        {
            get { return _instance; }
        }

		public Tympanogram GetTympanogram(int ID)
        {
            return dbGateway.GetTympanogram(ID);
        }

        public DataTable GetPatientTympanograms(int ID)
        {
            return dbGateway.GetPatientTympanograms(ID);
        }

        public Tympanogram MapDataRowToTympanogramObject(DataRow tympanogram)
        {
            return dbGateway.MapDataRowToTympanogramObject(tympanogram);
        }

		public int CreateTympanogram(Tympanogram tympanogram)
        {          
            return dbGateway.CreateTympanogram(tympanogram);
        }

		public int UpdateTympanogram(Tympanogram tympanogram)
		{          
			return dbGateway.UpdateTympanogram(tympanogram);
		}

		public int DeleteTympanogram(int id)
        {
            return dbGateway.DeleteTympanogram(id);
        }

        public int DeletePatientTympanograms(int recID)
        {
            return dbGateway.DeletePatientTympanograms(recID);
        }
    }
}
