using System.Data;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Interface for accessing the AudioConsole database
    /// for handling Patient objects.
    /// </summary>
    public interface IPatientDBGateway
    {
        /// <summary>
        /// Returns all patients as DataTable
        /// </summary>
        /// <returns>DataTable with all patients</returns>
        DataTable GetPatients();

        /// <summary>
        /// Takes a string ID; use it to check for a patient before calling GetPatient(string).
        /// </summary>
        bool PatientExists(string id);
     
        /// <summary>
		/// Gets a patient from the database.
		/// </summary>
		/// <param name="recID">database record ID of the patient record.</param>
		/// <returns>Patient object corresponding to the ID.</returns>
		Patient GetPatient(int recID);

        /// <summary>
        /// This overload takes a string ID, while GetPatient(int) takes the database record ID. The
        /// two keys are not interchangeable.
        /// </summary>
        Patient GetPatient(string ID);

        /// <summary>
		/// Creates a record for the patient to the database.
		/// </summary>
		/// <param name="p">Patient object containing all the details of the patient.</param>
		/// <returns>Results as described below for Update execution.</returns>
		int CreatePatient(Patient p);

		/// <summary>
		/// Updates the database record of the patient.
		/// </summary>
		/// <param name="p">Patient object containing the updated details of the patient.</param>
		/// <returns>Returns 0 if all fine.</returns>
		int UpdatePatient(Patient p);

		/// <summary>
		/// Removes all database records relevant to the patient from the database.
		/// </summary>
		/// <param name="recID">database record ID of the patient.</param>
		/// <returns>Results as described below for Update execution.</returns>
		int DeletePatient(int recID);

        /// <param name="recID">patients RecID</param>
        DataTable GetMeasuresToList(int recID);

        /// <summary>
		/// Deletes audiograms, tympanograms and these patient database records from the database.
		/// </summary>
		/// <param name="recID">Database record ID of the patient</param>
		/// <returns>Results as described below for Update execution.</returns>
		int DeleteMeasures(int recID);

        /// <summary>
		/// Translates a data row into a patient object
		/// </summary>
		/// <param name="patient">patient data row returned in a datatable from db</param>
		/// <returns>Patient constructed from the data row</returns>
		Patient MapDataRowToPatient(System.Data.DataRow patient);
	}
}
