/*
 * Routes every audio-session read, write and row-to-object mapping through one shared instance to
 * an inner gateway taken from DBManager. Each method hands its arguments on unchanged and returns
 * the inner gateway's result as is, so all query and storage behaviour lives there.
 */
using System.Data;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways
{
    public class AudioSessionDBGateway : IAudioSessionDBGateway
    {
        #region Singleton

        /// <summary>
        /// Built eagerly when the type initializes, so the inner gateway below is fetched from
        /// DBManager on first use of this class.
        /// </summary>
        private static AudioSessionDBGateway _instance = new AudioSessionDBGateway();

        /// <summary>
        /// Private, so GetInstance is the only way to reach the instance.
        /// </summary>
        private AudioSessionDBGateway()
        {
        }

        public static AudioSessionDBGateway GetInstance
        {
            get { return _instance; }
        }

        #endregion

        /// <summary>
        /// Fetched once when the single instance is built, so every caller shares this one inner
        /// gateway.
        /// </summary>
        private IAudioSessionDBGateway dbGateway = AudioConsole.BusinessLogic.DBManager.GetInstance.GetAudioSessionGateway();

        #region IAudioSessionDBGateway Members

        public AudioSession GetAudioSession(int ID)
        {
            return dbGateway.GetAudioSession(ID);
        }

        public DataTable GetPatientAudioSessions(int recID)
        {
            return dbGateway.GetPatientAudioSessions(recID);
        }

        public DataTable GetAllAudioSessions()
        {
            return dbGateway.GetAllAudioSessions();
        }

        /// <summary>
        /// Mapping is delegated as well; no conversion happens here.
        /// </summary>
        public AudioSession MapDataRowToAudioSessionObject(System.Data.DataRow AudioSession)
        {
            return dbGateway.MapDataRowToAudioSessionObject(AudioSession);
        }

        public int CreateAudioSession(AudioSession AudioSession)
        {
            return dbGateway.CreateAudioSession(AudioSession);
        }

        public int UpdateAudioSession(AudioSession AudioSession)
        {
            return dbGateway.UpdateAudioSession(AudioSession);
        }

        public int DeleteAudioSession(int id)
        {
            return dbGateway.DeleteAudioSession(id);
        }

        /// <summary>
        /// Whatever count the inner gateway reports is passed back unchecked.
        /// </summary>
        public int DeletePatientAudioSessions(int patientRecID)
        {
            return dbGateway.DeletePatientAudioSessions(patientRecID);
        }

        #endregion
    }
}
