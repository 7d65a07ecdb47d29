/*
 * Sorts PatientDatabaseField items by column name, ignoring case, through the non-generic
 * IComparer interface.
 */
using System.Collections;


namespace AudioConsole.BusinessLogic.Concepts
{
	public class PatientDatabaseFieldComparer : IComparer
	{
		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			int c = string.Compare((x as PatientDatabaseField).ColumnName, (y as PatientDatabaseField).ColumnName, true);
			return c;
		}

	
		#endregion
	}
}
