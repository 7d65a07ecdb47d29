using System;

namespace AudioConsole.Interfaces
{
  /// <summary>
	/// Specifies an interface for declaration of common abilities of the interface objects.
	/// </summary>
	public interface IInterfaceGateway2
	{
		/// <summary>
		///  Reads the pending data from the given interface file.
		/// </summary>
		/// <returns>
		/// Returns true if data was retrieved successfully, otherwise false.
		/// </returns>
        bool GetData(string filename);
		
		/// <summary>
		/// Exports the given data to the environment.
		/// </summary>
		/// <param name="data">Array of objects containing parameters defined in
		/// the interface specification. PRO: Easy to change signature, CONTRA: not typesafe; hard to debug</param>
		/// <returns>Returns false if fails and true if successful.</returns>
        bool ExportData(string filename, object[] data);
	}
}
