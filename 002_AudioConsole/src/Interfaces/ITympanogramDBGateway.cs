using System.Data;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Interface for accessing the AudioConsole database
    /// for handling Tympanogram objects.
    /// </summary>
    public interface ITympanogramDBGateway
    {
        /// <summary>
        /// Gets an Tympanogram object from the database.
        /// </summary>
        /// <param name="ID">Tympanogram record ID</param>
        /// <returns>Tympanogram object corresponding to the ID</returns>
        Tympanogram GetTympanogram(int ID);

        /// <summary>
        /// Gets all tympanograms of a patient from the DB based on the
        /// patient's DB ID.
        /// </summary>
        /// <param name="recID">DB record ID of the patient</param>
        /// <returns>a DataTable with all tympanograms.</returns>
        DataTable GetPatientTympanograms(int recID);

        /// <summary>
        /// Creates an Tympanogram object based on the data given in 
        /// the DataRow.
        /// </summary>
        /// <param name="dr">a data row returned in a datatable
        /// from the DB.</param>
        /// <returns>an Tympanogram object.</returns>
        Tympanogram MapDataRowToTympanogramObject(DataRow dr);

        /// <summary>
        /// Creates an Tympanogram row in the DB.
        /// </summary>
        /// <param name="tympanogram">The Tympanogram object containing 
        /// the details for the new Tympanogram.</param>
        /// <returns>the new Tympanograms objects the DB record ID</returns>
        int CreateTympanogram(Tympanogram tympanogram);

        /// <summary>
        /// Deletes an Tympanogram row from the DB.
        /// </summary>
        /// <param name="id">the Tympanogram object to be deleted's ID.</param>
        /// <returns>a DB record ID.</returns>
        int DeleteTympanogram(int id);


        /// <summary>
        /// Deletes patient's Tympanograms from the DB based on the 
        /// patient's DB record ID.
        /// </summary>
        /// <param name="patientRecID">the patient's DB record ID.</param>
        /// <returns>the patients's DB record ID.</returns>
        int DeletePatientTympanograms(int patientRecID);


        /// <summary>
        /// Updates an Tympanogram  in the DB.
        /// </summary>
        /// <param name="tympanogram">The Tympanogram object containing 
        /// the new data to update.</param>
        /// <returns>the Tympanogram record's DB record ID.</returns>
        int UpdateTympanogram(Tympanogram tympanogram);

    }
}
