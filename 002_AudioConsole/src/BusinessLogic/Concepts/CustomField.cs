using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Custom Field assigned to an object
    /// </summary>
    public class CustomField
    {
        /// <summary>
        /// CustomField constructor
        /// </summary>
        public CustomField(){}
        /// <summary>
        /// Creates a CustomField object that has the passed key and value
        /// and enabled set to true.
        /// </summary>
        /// <param name="key">fieled key</param>
        /// <param name="value">field value</param>
        public CustomField(string key, string value)
        {
            // ID is not set here and stays 0, so a CustomFieldObject, which matches only by ID,
            // treats every field made this way as the same field and accepts just the first.
            _key=key;
            _value=value;
            _enabled = true;
        }
        /// <summary>
        /// Creates a CustomField object that has the passed id, key and value
        /// and enabled set to true.
        /// </summary>
        /// <param name="id">Field database id</param>
        /// <param name="key">Field key</param>
        /// <param name="value">Field value</param>
        public CustomField(int id, string key, string value)
        {
            // Enabled is forced to true here, while the default constructor leaves it false.
            _id=id;
            _key=key;
            _value=value;
            _enabled = true;
        }
        /// <summary>
        /// Creates a CustomField object that has the passed id, key, value
        /// and enabled state.
        /// </summary>
        /// <param name="id">Field database id</param>
        /// <param name="key">Field key</param>
        /// <param name="value">Field value</param>
        /// <param name="enabled">Is field enabled?</param>
        public CustomField(int id, string key, string value, bool enabled)
        {
            _id=id;
            _key=key;
            _value=value;
            // This is the only constructor that takes the enabled state from the caller.
            _enabled = enabled;
        }
        /// <summary>
        /// String equivalent of CustomField object
        /// Result is {Id}:{Key}:{Value}(enabled:{Enabled})
        /// </summary>
        public override string ToString()
        {
            // For example, id 5, key "ear" and value "left" give "5:ear:left(enabled:True)". A
            // null key or value adds nothing to the text.
            return _id + ":" + _key + ":" + _value + "(enabled:" + _enabled + ")";
        }

        #region Getters/Setters
        /// <summary>
        /// Gets whether this field is enabled
        /// </summary>
        public bool Enabled { get {return _enabled;} }
        /// <summary>
        /// Gets the ID of this field
        /// </summary>
        public int ID { get {return _id;} }
        /// <summary>
        /// Gets the key of this field
        /// </summary>
        public string Key { get {return _key;} }
        /// <summary>
        /// Gets/Sets the value of the field
        /// </summary>
        public string Value { get {return _value;} set {_value=value;} }
        #endregion

        #region Private Members
        /// <summary>
        /// Field id
        /// </summary>
        private int _id;
        /// <summary>
        /// Whether or not this field is enabled
        /// </summary>
        private bool _enabled = false;
        /// <summary>
        /// Field key
        /// </summary>
        private string _key="";
        /// <summary>
        /// Field value
        /// </summary>
        private string _value="";
        #endregion
    }
}
