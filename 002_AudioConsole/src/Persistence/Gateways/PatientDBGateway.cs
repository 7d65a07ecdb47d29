/*
 * Forwards patient queries and changes to the patient gateway DBManager supplies, with one
 * exception: DeleteMeasures goes to the audio-session gateway instead. Values returned by the
 * inner gateways pass through unchanged. A single instance is created during type initialization
 * and handed out by GetInstance, and the private constructor blocks other instances.
 */
using System.Data;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways
{
    public class PatientDBGateway : IPatientDBGateway
    {
        /// <summary>
        /// Resolved once, when the singleton is constructed, so every forwarding method below uses
        /// this same gateway object.
        /// </summary>
        private IPatientDBGateway dbGateway = DBManager.GetInstance.GetPatientGateway();

        private PatientDBGateway()
        {
        }

        public static PatientDBGateway GetInstance
        {
            get { return _instance; }
        }
        
        public DataTable GetPatients()
        {
            return dbGateway.GetPatients();
        }

        public bool PatientExists(string id)
        {
            return dbGateway.PatientExists(id);
        }

        public Patient GetPatient(int recID)
        {
            return dbGateway.GetPatient(recID);
        }

        public Patient GetPatient(string ID)
        {
            return dbGateway.GetPatient(ID);
        }

        public int CreatePatient(Patient p)
        {
            return dbGateway.CreatePatient(p);
        }

        public int UpdatePatient(Patient p)
        {
            return dbGateway.UpdatePatient(p);
        }

        public int DeletePatient(int recID)
        {
            return dbGateway.DeletePatient(recID);
        }

        public DataTable GetMeasuresToList(int recID)
        {
            return dbGateway.GetMeasuresToList(recID);
        }
        /// <summary>
        /// Does not go through dbGateway. It asks the audio-session gateway to delete the patient's
        /// sessions, while tympanogram rows have their own DeletePatientTympanograms in the
        /// tympanogram gateway.
        /// </summary>
        public int DeleteMeasures(int recID)
        {
            return AudioSessionDBGateway.GetInstance.DeletePatientAudioSessions(recID);
        }

        public Patient MapDataRowToPatient(DataRow patient)
        {
            return dbGateway.MapDataRowToPatient(patient);
        }

        private static PatientDBGateway _instance = new PatientDBGateway();

    }
}
