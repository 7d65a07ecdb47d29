/*
 * Holds a person's name as four settable string parts and joins the first, middle and last parts
 * into one display string, leaving the title out.
 */
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class Name
    {
        /// <summary>
        /// Fields start as empty strings so the parameterless constructor yields a usable Name; the
        /// four-argument constructor and the setters can still store null.
        /// </summary>
        private string _title = "";
        private string _firstname = "";
        private string _middlename = "";
        private string _lastname = "";

        public Name(string title, string firstname, string middlename, string lastname)
        {
            _title = title;
            _firstname = firstname;
            _middlename = middlename;
            _lastname = lastname;
        }

        public Name()
        {
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string MiddleName
        {
            get { return _middlename; }
            set { _middlename = value; }
        }

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }


        public override string ToString()
        {
            // A null, empty or whitespace-only middle name is dropped, so ("Dr", "Ann", " ",
            // "Lee") gives "Ann Lee" rather than a double space.
            if (_middlename != null)
            { if (_middlename.Trim() != "") return $"{_firstname} {_middlename} {_lastname}"; else return $"{_firstname} {_lastname}"; }
            else
            { return $"{_firstname} {_lastname}"; }
        }




    }
}
