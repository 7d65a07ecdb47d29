/*
 * Holds one module's numeric ID, internal name, friendly name, description and a flag for whether
 * it shows in the GUI. The only constructor sets all five fields, and each property then reads or
 * replaces one field with no checks. ToString returns the friendly name, so converting a module to
 * text shows that name rather than the type name.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class Module
    {
        //privates and publics go here :)
        private int _id = -1;
        //name, description
        private string _name = "";
        private string _friendlyName = "";
        private string _desc = "";
        /// <summary>
        /// Since the only constructor assigns every field, these starting values are always
        /// overwritten.
        /// </summary>
        private bool _displayInGUI = false;


        //constructor
        public Module(int id, string name, string friendlyName, string desc, bool displayInGUI)
        {
            // Arguments are stored exactly as given, so a null name or description stays null
            // instead of falling back to an empty string.
            _id = id;
            _name = name;
            _friendlyName = friendlyName;
            _desc = desc;
            _displayInGUI = displayInGUI;

        }

        //Properties go anywhere in the class - by convention right after the constructor

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string FriendlyName
        {
            get { return _friendlyName; }
            set { _friendlyName = value; }
        }

        
        public string Description
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
            }
        }

        /// <summary>
        /// The setter lets the ID be changed after construction.
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        //GUIDisplay
        public bool DisplayInGUI
        {
            get
            {
                return _displayInGUI;
            }
            set
            {
                _displayInGUI = value;
            }
        }

        public override string ToString()
        {
            return string.Format(this._friendlyName);
        }



    }
}
