using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
	/// <summary>
	/// Interface defining the name of a patient
	/// </summary>
	public interface IPatient
	{
		/// <summary>
		/// Retrieve database record ID
		/// </summary>
		string GetRecID { get; }
		
		/// <summary>
		/// Retrieve name of patient.
		/// </summary>
		Name GetName { get; }
	}
}
