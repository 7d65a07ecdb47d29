/*
 * Orders PatientDatabaseField items by SortOrder through the non-generic IComparer, so equal
 * SortOrder values compare as zero.
 */
using System;
using System.Collections;


namespace AudioConsole.BusinessLogic.Concepts
{
	public class PatientDatabaseFieldSortOrderComparer : IComparer
	{
		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			int c = (x as PatientDatabaseField).SortOrder.CompareTo((y as PatientDatabaseField).SortOrder);
			return c;
		}

		#endregion
	}
}
