/*
 * Holds one automatic-test entry: an ID, a display name, an enabled flag and a
 * frequency-randomizing flag. ID and Enabled can only be set through the four-argument
 * constructor, while the name and randomizing flag stay writable afterwards.
 */
using System.Xml.Serialization;
using System.Data.SQLite;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Helferklasse für die AutomationTestSettings.
    /// </summary>
    public class AutoTestHelperObject
    {
        #region Public methods
        /// <summary>
        /// Leaves every field at its default: ID 0, disabled, empty name, no randomizing.
        /// </summary>
        public AutoTestHelperObject()
        { }
        public AutoTestHelperObject(int id, string friendlyName, bool enabled, bool randomizeFrequencies)
        {
            _id = id;
            _friendlyName = friendlyName;
            _enabled = enabled;
            _randomizeFrequencies = randomizeFrequencies;
        }

        /// <summary>
        /// Returns only the friendly name, so list controls that show objects via ToString display
        /// this name.
        /// </summary>
        public override string ToString()
        {
            return _friendlyName;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Read-only; a changed enabled state needs a new instance built with the four-argument
        /// constructor.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
        }
        public int ID
        {
            get { return _id; }
        }
        public string FriendlyName
        {
            get { return _friendlyName; }
            set { _friendlyName = value; }
        }
        public bool RandomizeFrequencies
        {
            get { return _randomizeFrequencies; }
            set { _randomizeFrequencies = value; }
        }
        #endregion

        #region Private data
        private bool _enabled = false;
        private int _id;
        private string _friendlyName = "";
        private bool _randomizeFrequencies = false;

        #endregion
    }


}
