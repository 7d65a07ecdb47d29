using System.Data;

namespace AudioConsole.Interfaces
{
	/// <summary>
	/// Interface for all persistence objects.
	/// </summary>
	public interface IPersistence
	{
		/// <summary>
		/// Returns the IPatient contract rather than the Patient class.
		/// </summary>
		IPatient GetPatient(int id);
		/// <summary>
		/// Returns a DataSet, unlike the gateways, which return DataTables.
		/// </summary>
		DataSet GetPatients();
	}
}
