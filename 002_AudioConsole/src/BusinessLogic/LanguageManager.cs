/*
 * Loads numbered UI strings from XML files under the application's Languages folder into fixed
 * 10,000-slot arrays, indexed by each li element's id, and serves them through GetItem on the
 * shared instance. An English table loaded at construction is the reference. Selecting a language
 * through SetLanguageFile loads that file, then CheckLoadedLanguage marks every slot that English
 * has but the language lacks with an "Err:" entry and writes the language file back out. A
 * separate FriendlyNames.xml is read into a string-to-string dictionary. Failures in loading,
 * checking and writing are logged or shown in a message box rather than thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using Quadetor.Common;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic
{
	public class LanguageManager
	{
		/// <summary>
		/// Created when the type is first used; GetInstance returns this object, so the English
		/// table and friendly names are read once for it. The constructor is public, so any further
		/// instance repeats that loading.
		/// </summary>
		private static  LanguageManager _instance = new LanguageManager();
		/// <summary>
		/// Until SetLanguageFile runs, this holds 10,000 nulls, so every GetItem falls back to the
		/// English text with an "Err:" prefix.
		/// </summary>
		private string[] _loadedLanguage;
        private string[] _englishLanguage;
		private string _languageFile = "";
		private Dictionary<string, string> _friendlyNames = new Dictionary<string, string>();

		/// <summary>
		/// English is loaded only when the backup English file exists. Otherwise _englishLanguage
		/// stays all nulls, and any missing item comes back from GetItem as a bare
		/// "Err:&lt;index&gt;".
		/// </summary>
		public LanguageManager()
		{
			this._loadedLanguage  = new string[ 10000 ];
            this._englishLanguage = new string[ 10000 ] ;
			string languageFile = "" ;
            
            if( ( new FileInfo( Application.StartupPath + "\\Backup\\Languages\\English.xml" ) ).Exists )
            {
                languageFile = "English.xml" ;
                this._englishLanguage = this.LoadLanguage( languageFile );
            }

            if( ( new FileInfo( Application.StartupPath  + "\\Languages\\FriendlyNames.xml" ) ).Exists )
                this.LoadFriendlyNames();
		}


        /// <summary>
        /// If LoadLanguage returned null, the first slot access in the loop throws, and the
        /// exception is shown in a message box.
        /// </summary>
        public void CheckLoadedLanguage()
        {
            try
            {
                bool addedLanguageSettings = false;

                // Example: if English slot 17 holds "Save" and loaded slot 17 is null or empty,
                // the loaded slot becomes "Err:17:Save". The file is rewritten once, after the
                // loop, and only if some slot was filled.
                for( int index = 0; index < _englishLanguage.Length; index++ )
                    if( _englishLanguage[ index ] != null && _englishLanguage[ index ].ToString() != "" )
                        if( _loadedLanguage[ index ] == null || _loadedLanguage[ index ].ToString() == "" )
                        {
                            _loadedLanguage[ index ] = "Err:" + index + ":" + _englishLanguage[ index ];
                            addedLanguageSettings = true;
                        }

                if( addedLanguageSettings )
                    this.WriteUpdatedLanguageFile();
            }
            catch( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
            }
        }

        /// <summary>
        /// this method erases the file and writes it back
        /// </summary>
        /// <returns></returns>
        public bool WriteUpdatedLanguageFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Writes an empty languageItems skeleton at _languageFile as given and loads it
                // back, so doc has a root element to append to. Close ends the still-open root
                // element, and the Unicode writer matches the UTF-16 declaration.
                try
                {
                    XmlTextWriter xmlWriter = new XmlTextWriter( this._languageFile, Encoding.Unicode );

                    xmlWriter.Formatting = Formatting.Indented;

                    xmlWriter.WriteProcessingInstruction( "xml", "version='1.0' encoding='UTF-16' standalone='yes'" );
                    xmlWriter.WriteStartElement("languageItems");
                    xmlWriter.Close();

                    doc.Load( this._languageFile );
                }
                catch( FileNotFoundException ex )
                {
                    System.Windows.Forms.MessageBox.Show( ex.ToString() );
                }


                // If the skeleton could not be loaded, DocumentElement is null, so appending the
                // first item throws into the outer catch and the method returns false.
                XmlNode rootNode = doc.DocumentElement;


                // Emits one li element with an id attribute and the text per non-empty slot, in
                // ascending id order; this is the same shape LoadLanguage reads.
                for( int index = 0; index < this._loadedLanguage.Length; index++ )
                {
                    if( this._loadedLanguage[ index ] != null && this._loadedLanguage[ index ].ToString() != "" )
                    {
                        XmlElement element = doc.CreateElement( "li" );
                        XmlAttribute attrib = doc.CreateAttribute( "id" );
                        attrib.Value = index.ToString();
                        element.Attributes.Append( attrib );
                        element.InnerText = this._loadedLanguage[ index ];
                        rootNode.AppendChild( element );                        
                    }
                }
                // Saved under the Languages folder, where LoadLanguage reads, replacing the
                // previous file of that name.
                doc.Save( Application.StartupPath + "\\Languages\\" + this._languageFile );

                return true;
            }
            catch( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
                return false;
            }
        }

        public static LanguageManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

		public string[] LoadedLanguage
		{
			get
			{
				return _loadedLanguage;
			}
			set
			{
				_loadedLanguage = value;
			}
		}


		/// <summary>
		/// Order matters: the name is stored first because CheckLoadedLanguage writes back to
		/// _languageFile, and the gap check needs the freshly loaded table.
		/// </summary>
		public string SetLanguageFile
		{
			set
			{
				_languageFile = value;
                _loadedLanguage = LoadLanguage( _languageFile );
                CheckLoadedLanguage();            
			}
		}

		public string GetLanguageFile
		{
			get
			{
				return _languageFile;
			}
		}

		/// <summary>
		/// A slot holding text, even an empty string, is returned as is; a null slot returns
		/// "Err:&lt;id&gt; " plus the English text. Ids outside 0–9999, or a gap that English also
		/// lacks, throw inside the try and end as just "Err:&lt;id&gt;", for example GetItem(10000)
		/// gives "Err:10000".
		/// </summary>
		public string GetItem( int index )
		{
			try{
				if( index < this._loadedLanguage.Length && index >= 0 && ( _loadedLanguage[ index ] != null ) )
					return _loadedLanguage[ index ].ToString();
				else
					return "Err:" + index + " " + _englishLanguage[ index ].ToString();
			}
			catch( System.Exception )
			{
				// just ignore any error
				return "Err:" + index;
			}
		}

		/// <summary>
		/// The same lookup for the text-id tables (LangKeys), whose ids are long.
		/// </summary>
		public string GetItem( long index )
		{
			return GetItem( (int)index );
		}

		public override string ToString()
		{
			return _languageFile;
		}

		/// <summary>
		/// Each li element's id picks the slot and the following text node fills it. An li with no
		/// text node stores an empty string, and a repeated id keeps the last text. A missing id
		/// attribute, or an id that converts to 10000 or more, throws, so the whole load logs an
		/// error and returns null.
		/// </summary>
		public string[] LoadLanguage( string languageFile )
		{
            string[] tempLanguage = new string[ 10000 ];
            

			try
			{

				XmlTextReader reader = new XmlTextReader( Application.StartupPath + "\\Languages\\" + languageFile );
				// Keeps the reader from resolving external DTDs or entities.
				reader.XmlResolver = null;
				while( reader.Read() )
				{
                    // Reset for every node, so only li elements store anything.
                    int storeIdx = -1;
                    string storeData = "";

					if( reader.NodeType == XmlNodeType.Element && reader.Name == "li" )
					{
                        string id = reader.GetAttribute( "id" ).ToString();
                        if( id != null && id != "" )
                            storeIdx = GeneralHelper.GetInstance.ConvertFromStringToInt( id ); 

						reader.Read(); // Goto text
                        if( reader.NodeType == XmlNodeType.Text )
                            storeData = reader.Value;
					}
                    if( storeIdx >= 0 )
                    {
                        tempLanguage[ storeIdx ] = storeData;
                    }
				}
				reader.Close();
                LogManager.GetInstance.AppendLineToLog( "Successfully loaded language: " + languageFile );
                return tempLanguage;
			}
			catch( System.Exception ex )
			{
                LogManager.GetInstance.AppendLineToLog( LogType.ERROR, "Error loading language: " + languageFile, ex );
				return null;
			}
		}

        /// <summary>
        /// Rebuilds the dictionary from scratch, adding only entries with both a non-empty id and
        /// non-empty text. A repeated id makes Dictionary.Add throw, which stops reading at that
        /// point, keeps the earlier entries and shows the error.
        /// </summary>
        public void LoadFriendlyNames()
        {
            try
            {

                XmlTextReader reader = new XmlTextReader( Application.StartupPath + "\\Languages\\FriendlyNames.xml" );
                reader.XmlResolver = null;
                _friendlyNames.Clear();
                while( reader.Read() )
                {
                    string key = "";
                    string value = "";
                    if( reader.NodeType == XmlNodeType.Element && reader.Name == "li" )
                    {
                        key                              = reader.GetAttribute( "id" ).ToString();
                        reader.Read(); // Goto text
                        if( reader.NodeType == XmlNodeType.Text )
                            value                        = reader.Value;
                    }
                    if( key != "" && value != "" )             
                        _friendlyNames.Add( key, value );
                }
                reader.Close();
            }
            catch( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
            }
        }

        public Dictionary<string, string> FriendlyNames
        {
            get
            {
                return _friendlyNames;
            }
            set
            {
                _friendlyNames = value;
            }
        }
	}
}
