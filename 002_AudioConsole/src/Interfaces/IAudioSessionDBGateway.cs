using System.Data;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Interface for accessing the AudioConsole database
    /// for handling AudioSession objects.
    /// </summary>
    public interface IAudioSessionDBGateway
    {

        /// <summary>
        /// Gets an AudioSession object from the database.
        /// </summary>
        /// <param name="ID">AudioSession record ID</param>
        /// <returns>AudioSession object corresponding to the ID</returns>
        AudioConsole.BusinessLogic.Concepts.AudioSession GetAudioSession(int ID);
        
        /// <summary>
		/// Gets all audio sessions for a patient.
		/// </summary>
		/// <returns>DataTable with all audio sessions.</returns>
        DataTable GetPatientAudioSessions(int recID);
        
        /// <summary>
		/// Gets all audio sessions from the DB.
		/// </summary>
		/// <returns>DataTable with all audio sessions.</returns>
		DataTable GetAllAudioSessions();

        /// <summary>
        /// Creates an AudioSession object based on the data given in 
        /// the DataRow.
        /// </summary>
        /// <param name="AudioSession">a data row returned in a datatable
        /// from the DB.</param>
        /// <returns>an AudioSession object.</returns>
        AudioConsole.BusinessLogic.Concepts.AudioSession MapDataRowToAudioSessionObject(DataRow AudioSession);

        /// <summary>
        /// Creates an AudioSession row in the DB.
        /// </summary>
        /// <param name="AudioSession">The AudioSession object containing 
        /// the details for the new AudioSession.</param>
        /// <returns>the new AudioSession objects the DB record ID.</returns>
        int CreateAudioSession(AudioSession AudioSession);

        /// <summary>
        /// Deletes an AudioSession row from the DB.
        /// </summary>
        /// <param name="id">the AudioSession object to be deleted's ID.</param>
        /// <returns>the AudioSession record's DB record ID.</returns>
        int DeleteAudioSession(int id);

        /// <summary>
        /// Deletes AudioSessions of a patient from the DB.
        /// </summary>
        /// <param name="patientRecID">the DB record ID of the patient
        /// whose AudioSessions are to be deleted.</param>
        /// <returns>the patient's DB record ID.</returns>
        int DeletePatientAudioSessions(int patientRecID);
        
        /// <summary>
		/// Updates an AudioSession  in the DB.
		/// </summary>
		/// <param name="a">The AudioSession object containing 
		/// the new data to update.</param>
		/// <returns>the AudioSession record's DB record ID.</returns>
		int UpdateAudioSession(AudioSession a);

    }
}
