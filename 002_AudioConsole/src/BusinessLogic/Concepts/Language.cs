/*
 * Immutable description of a language, holding an English name, native name, file name and display
 * name. It displays and sorts by its display name.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class Language : IComparable
    {
        #region Attributes
        private readonly string _englishName = "";
        private readonly string _nativeName = "";
        private readonly string _filename = "";       
        private readonly string _friendlyName = "";
        #endregion

        #region Constructor
        public Language(string englishName, string nativeName, string filename, string friendlyName)
        {
            _englishName = englishName;
            _nativeName = nativeName;
            _filename = filename;
            _friendlyName = friendlyName;
        }
        #endregion

        #region Properties
        public string GetEnglishName
        {
            get { return _englishName; }
        }

        public string GetNativeName
        {
            get { return _nativeName; }
        }

        public string GetFilename
        {
            get { return _filename; }
        }

        public string FriendlyName
        {
            get { return _friendlyName; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Displays the friendly name, the same key that CompareTo sorts on.
        /// </summary>
        public override string ToString()
        {
            return _friendlyName;
        }
      
        /// <summary>
        /// Used when sorting, so Array.Sort on languages orders them by friendly name with
        /// culture-sensitive string comparison. Any argument that is not a Language, null included,
        /// throws ArgumentException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (!(obj is Language)) throw new ArgumentException("Argument is not a Language", "obj");
            Language l = obj as Language;
            return _friendlyName.CompareTo(l._friendlyName);

        }
        #endregion
    }
}
