using System.Collections;
using System.Data;
using System.Text;

namespace AudioConsole.Interfaces
{
	/// <summary>
	/// Summary description for IDataImportObject.
	/// </summary>
	public interface IDataImportObject
	{		
		///<summary>
		///OleDbConnectionString to source database
		///</summary>
		string ConnectionStringToSourceDatabase { get; set; }

        /// <summary>
        /// Mapping tables are filled by CreateMappings.
        /// </summary>
        DataTable AudiogramMapping { get; set; }
        DataTable TympanogramMapping { get; set; }

        /// <summary>
        /// Non-generic Hashtables hold keys and values as object, so callers must cast both.
        /// </summary>
        Hashtable AudiogramIDToPatientID { get; set; }
        Hashtable TympanogramIDToPatientID { get; set; }
        Hashtable NewPatients { get; set; }

		/// <summary>
		/// The source tables are read and written through these settable properties.
		/// </summary>
		DataTable Patients { get; set; }
		DataTable Operators { get; set; }
		DataTable Audiograms { get; set;}
		DataTable Tympanograms { get; set; }
		DataTable SisiTests { get; set; }

        /// <summary>
        /// Entries that were not imported are collected here as text.
        /// </summary>
        StringBuilder NotImportedList { get; set; }
        int ImportedCSVRows { get; set; }
        /// <summary>
        /// Duplicate counts are read-only here; the implementation sets them.
        /// </summary>
        int XML3PatientDuplicates { get; }
        int XML3AudiogramDuplicates { get; }
        int XML3TympanogramDuplicates { get; }

        
        /// <summary>
        /// Maps all the Indberet X database tables field names to the needed
        /// id perserving field names.
        /// </summary>
        void CreateMappings();
        /// <summary>
        /// Each import step returns a bool result.
        /// </summary>
        bool ImportPatients();
        bool ImportOperators();
        bool ImportTympanograms();
		/// <summary>
		/// Unlike the import steps, this returns no result.
		/// </summary>
		void GetUpdatedPatients();
        bool ImportAudiograms();

        #region MethodsForImportingFromTxtFiles        
        
        //txt file import
		/// <summary>
		/// Check which version of database the Patient table belongs to.
		/// </summary>
		string GetDatabaseVersion();
		
		/// <summary>
		/// The CSV counts are read from the named file.
		/// </summary>
		int GetNumberOfPatientsCSV(string filename);		
		int GetNumberOfAudiogramsCSV(string filename);
		string GetDataFormatCSV(string filename);

        /// <summary>
        /// Returns the number of Patient in the XML3 datafile.
        /// -1 if file not recognized as XML3
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>number of Patient in the XML3 datafile</returns>
        int GetPatientNumberXML3(string filename);
        /// <summary>
        /// Returns the number of Audiograms in the XML3 datafile.
        /// -1 if file not recognized as XML3
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>number of Audiograms in the XML3 datafile</returns>
        int GetAudiogramNumberXML3(string filename);
        /// <summary>
        /// Returns the number of Tympanograms in the XML3 datafile.
        /// -1 if file not recognized as XML3
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>number of Tympanograms in the XML3 datafile</returns>
        int GetTympanogramNumberXML3(string filename);
        
        // xml file import related
		bool ImportPatientsFromCsv(string filename);
		/// <summary>
		/// Singular name, but it imports from an XML3 file, like the XML3 count methods above.
		/// </summary>
		bool ImportPatientFromXML3(string filename);

        /// <summary>
		/// Initializes the Patients datatable
		/// </summary>
		void GetImportData();
        #endregion
        
    }
}
