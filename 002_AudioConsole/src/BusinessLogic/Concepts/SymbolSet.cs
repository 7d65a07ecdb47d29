/*
 * Holds one symbol set: an id, a name, a description, a flag marking it as the current set, and a
 * dictionary mapping symbol strings to integers. The constructor fills every field except the
 * dictionary, which starts empty and is filled or replaced through Symbols.
 */
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class SymbolSet
    {
       
        int _id;
        string _name = "";
        string _description = "";
        Dictionary<string, int> _symbols = new Dictionary<string, int>();
        bool _current = false;

        public SymbolSet(int id, string name, string description, bool isCurrentSet)
        {
            _id = id;
            _name = name;
            _description = description;
            _current = isCurrentSet;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public bool Current
        {
            get { return _current; }
            set { _current = value; }
        }
        public Dictionary<string, int> Symbols
        {
            get { return _symbols; }
            set { _symbols = value; }
        }
        
        /// <summary>
        /// Returns the description rather than the name, so anything that shows the object as text
        /// shows its description.
        /// </summary>
        public override string ToString()
        {
            return _description;
        }

    }
}
