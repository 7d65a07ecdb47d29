using System.Data;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Interface for accessing the AudioConsole database
    /// for handling Oper objects.
    /// </summary>
    public interface IOperatorDBGateway
    {		
		/// <summary>
		/// Returns all operators as DataTable
		/// </summary>
		/// <returns>DataTable with all operators</returns>
		DataTable GetOperators();
		
		/// <summary>
		/// Returns all operators in array for list box population
		/// </summary>
		/// <returns>array containing all operators as objects in array</returns>
		object[] GetOperatorsInObjectArray();

        /// <summary>
        /// Gets an operator from the database
        /// </summary>
        /// <param name="id">user id of searched operator</param>
        /// <returns>Operator object containing the data of the operator</returns>
        Operator GetOperator(string id);
		
		/// <summary>
		/// Creates an operator to the database
		/// </summary>
		/// <param name="p">Operator object containing the properties of the operator to be added to db</param>
		/// <returns>number of inserted records, should be 1 if successfull</returns>
		int CreateOperator(Operator p);
		
		/// <summary>
		/// Update an operator in the database
		/// </summary>
		/// <param name="p">Operator object containing the new data of the operator</param>
		/// <returns>number of updated records, should be 1 if successfull</returns>
        int UpdateOperator(Operator p);
        
        /// <summary>
		/// Deletes a operator from the database
		/// </summary>
		/// <param name="recID">the record ID of the operator to be deleted from the database</param>
		/// <returns>number of deleted records, should be 1 if was successfull</returns>
		int DeleteOperator(int recID);
    }
}
