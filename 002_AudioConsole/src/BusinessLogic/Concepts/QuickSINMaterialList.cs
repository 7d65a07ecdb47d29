/*
 * Holds one material list as a fixed array of seven sentence entries, plus list number, track ID,
 * description and file name; ToString returns a display name built from the number and
 * description.
 */
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
	public class QuickSINMaterialList
	{
		public QuickSINMaterialSentence[] QSMSentence;
		public string Listnumber { get => _listnumber; set => _listnumber = value; }
		private string _listnumber = "";
		public short TrackID { get => _trackID; set => _trackID = value; }
		private short _trackID = -32767;
		private string _description;
		public string Description { get => _description; set => _description = value; }
		private string _fileName = "";
		public string FileName { get => _fileName; set => _fileName = value; }

		/// <summary>
		/// With number "3" and description "A" this gives "List 3 A"; a null description yields
		/// "List 3 " with a trailing space.
		/// </summary>
		public string FriendlyName { get { return "List " + _listnumber + " " + _description; } }
		public override string ToString()
		{
			return FriendlyName;
		}

		public QuickSINMaterialList()
		{
			// Every slot is filled at construction, so the seven entries start non-null unless a
			// caller replaces them through the public field.
			QSMSentence = new QuickSINMaterialSentence[7];
			for ( int i = 0; i < QSMSentence.Length; i++)
				QSMSentence[i] = new QuickSINMaterialSentence();
		}
	}
}
