using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
   /// <summary>
	/// Specifies an interface for declaration of common abilities of the interface objects.
	/// </summary>
	public interface IInterfaceGateway
	{
        /// <summary>
		///  Reads the patient data from the given interface file.
		/// </summary>
		/// <returns>
		/// Returns the Patient object read from the file.
		/// </returns>
		Patient GetPatient(string filename);
		
		/// <summary>
		/// Exports a specified audiogram to the environment.
		/// </summary>
		/// <param name="AudioSession">AudioSession object reference</param>
		/// <param name="DoEncryption">whether the exported data is encrypted</param>
		/// <returns>Returns false if fails and true if successful.</returns>
        bool ExportAudiogram(AudioSession AudioSession, bool DoEncryption);

		/// <summary>
		/// Reads from the named interface file and returns a bool result.
		/// </summary>
		bool GetShadowAudiogram(string filename);

		/// <summary>
		/// Takes the interface file name and returns a bool.
		/// </summary>
		bool GetDataEncryption(string filename);

        /// <summary>
        /// Returns the operator read from the named file.
        /// </summary>
        Operator GetOperator(string filename);
        
	}
}
