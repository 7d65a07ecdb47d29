using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// This object, if added, will contain all Custom Fields
    /// associated with the owning content
    /// </summary>
    public class CustomFieldObject
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CustomFieldObject(){}

        /// <summary>
        /// Adds the passed custom field to this object
        /// Returns true if added.
        /// </summary>
        /// <param name="cf">Custom Field</param>
        /// <returns>return true if added.</returns>
        public bool AddCustomField(CustomField cf)
        {
            // Duplicates are found by ID alone, with key and value ignored. On a clash the list is
            // left unchanged and false is returned.
            if(!ContainsCustomField(cf))
            {
                _items.Add(cf);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes the passed custom field from this object
        /// </summary>
        /// <param name="cf">Custom Field</param>
        public void RemoveCustomField(CustomField cf)
        {
            // List.Remove matches the same instance, not the ID. A different object with the same
            // ID passes this check, but nothing is removed.
            if(ContainsCustomField(cf))
                _items.Remove(cf);

        }

        /// <summary>
        /// Returns whether this CustomFieldObject contains
        /// the passed CustomField
        /// </summary>
        /// <param name="cf">CustomField</param>
        /// <returns>whether this object contains this CF</returns>
        public bool ContainsCustomField(CustomField cf)
        {
            // The first ID match wins. An empty list returns false. A null cf throws as soon as
            // the list has an item.
            foreach(CustomField cfTmp in _items)
                if (cf.ID == cfTmp.ID)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the field that contains the same cf.id if in this CustomFieldObject
        /// </summary>
        /// <returns>returns CF with same id as CF passed</returns>
        public CustomField GetCustomField(CustomField cf)
        {
            // Returns the stored instance, not the one passed in, or null when no ID matches.
            foreach(CustomField cfTmp in _items)
                if (cf.ID == cfTmp.ID)
                    return cfTmp;
            return null;
        }
        /// <summary>
        /// Gets a custom field by its key if this object contains a match
        /// </summary>
        /// <param name="key">Field key</param>
        public CustomField GetCustomField(string key)
        {
            // The key comparison is ordinal and case-sensitive. Keys are not kept unique on add,
            // so the first match in list order is returned.
            foreach (CustomField cf in _items)
                if (key == cf.Key)
                    return cf;
            return null;
        }
        /// <summary>
        /// Gets a custom field by its database id
        /// </summary>
        /// <param name="id">Database primary key</param>
        public CustomField GetCustomField(int id)
        {
            foreach (CustomField cf in _items)
                if (id == cf.ID)
                    return cf;
            return null;
        }

        /// <summary>
        /// Is any field enabled
        /// </summary>
        public bool AnyFieldEnabled()
        {
            // An empty list returns false.
            foreach (CustomField cf in _items)
                if (cf.Enabled)
                    return true;
            return false;
        }


        /// <summary>
        /// Gets/Sets the list of items
        /// </summary>
        public List<CustomField> Items { get {return _items;} set {_items=value;} }

        /// <summary>
        /// List containing all CustomField objects
        /// </summary>
        private List<CustomField> _items = new List<CustomField>();
    }
}
