/*
 * Holds a patient's record on top of the shared Operator data: birth date, sex, job, department, a
 * custom field collection and a set of Noah_ string fields, all exposed through plain properties.
 * CalculateAge turns the birth date into whole years. The two static formatters combine the
 * non-blank name parts with localized labels from LanguageManager.GetInstance and that age to
 * build a window title. Patients sort and print by Name.ToString(), so CompareTo and ToString use
 * the same text.
 */
using System;
using Quadetor.Common;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Summary description for Patient.
    /// </summary>
    public class Patient : Operator, IComparable
    {
        /// <summary>
        /// Starts at the moment the object is created, so a patient built with the ID-only or empty
        /// constructor has an age of 0 until BirthDate is set.
        /// </summary>
        private DateTime _birthDate = DateTime.Now;
        private string _sex = "";
        private string _job = "";
        private string _department = "";
        /// <summary>
        /// Starts as an empty collection, so CustomFields is not null for patients made by the
        /// short constructors.
        /// </summary>
        private CustomFieldObject _customFields = new CustomFieldObject();
        private string[] test = new string[ 2 ] ;

        /// <summary>
        /// A null sex, department or job leaves the empty-string default in place. A null or empty
        /// customFields keeps the fresh empty collection, so callers may pass nulls for missing
        /// data. The identity, name, address, contact and firmSchool values go to the Operator
        /// base, and the birth date is stored as given.
        /// </summary>
        public Patient( int recID, string ID, string sex, DateTime birthDate,
                        Name name, Address address, string phone, string email,
                        string note, string job, string firmSchool, string department,
                        CustomFieldObject customFields )
            : base( recID, ID, name, address, firmSchool, phone, email, note, null, "" )
        {
            this._birthDate = birthDate;
            if( sex != null )
                this._sex = sex;
            if( department != null )
                this._department = department;
            if( job != null )
                this._job = job;
            if( customFields != null && customFields.Items.Count > 0 )
                this._customFields = customFields;
        }
        public Patient( string ID ) : base( ID ) { }
        public Patient() : base() { }

        public string Sex
        {
            get
            {
                // The setter accepts null, so this check keeps the getter returning an empty
                // string; Job and Department have no such guard and can return null.
                if(this._sex != null)
                    return this._sex;
                else 
                    return "";
            }
            set {
                _sex = value;
            }
        }

        public DateTime BirthDate
        {
            get
            {
                return _birthDate;
            }
            set
            {
                _birthDate = value;
            }
        }

        public string Department
        {
            get
            {
                return _department;
            }
            set
            {
                _department = value;
            }
        }

        public string Job
        {
            get
            {
                return _job;
            }
            set
            {
                _job = value;
            }
        }

        public CustomFieldObject CustomFields
        {
            get
            {
                return _customFields;
            }
            set
            {
                _customFields = value;
            }
        }
        
        private string _Noah_Insurance1;
        public string Noah_Insurance1
        {
            get
            {
                return _Noah_Insurance1;
            }
            set
            {
                _Noah_Insurance1 = value;
            }
        }


        private string _Noah_Insurance2;
        public string Noah_Insurance2
        {
            get
            {
                return _Noah_Insurance2;
            }
            set
            {
                _Noah_Insurance2 = value;
            }
        }

        private string _Noah_Other1;
        public string Noah_Other1
        {
            get
            {
                return _Noah_Other1;
            }
            set
            {
                _Noah_Other1 = value;
            }
        }

        private string _Noah_Other2;
        public string Noah_Other2
        {
            get
            {
                return _Noah_Other2;
            }
            set
            {
                _Noah_Other2 = value;
            }
        }

        private string _Noah_Number;
        public string Noah_Number
        {
            get
            {
                return _Noah_Number;
            }
            set
            {
                _Noah_Number = value;
            }
        }

        private string _Noah_Physician;
        public string Noah_Physician
        {
            get
            {
                return _Noah_Physician;
            }
            set
            {
                _Noah_Physician = value;
            }
        }

        private string _Noah_SSNumber;
        public string Noah_SSNumber
        {
            get
            {
                return _Noah_SSNumber;
            }
            set
            {
                _Noah_SSNumber = value;
            }
        }

        private string _Noah_Referral;
        public string Noah_Referral
        {
            get
            {
                return _Noah_Referral;
            }
            set
            {
                _Noah_Referral = value;
            }
        }


        /// <summary>
        /// Counts whole years as the difference of the calendar years, less one if this year's
        /// birthday is still ahead. Example: for someone born on 15 March and checked on 10 March
        /// forty years later, the difference is 40 and the result is 39. A 29 February birthday
        /// counts as reached only on 1 March in non-leap years, since on the 28th the day test 28
        /// &lt; 29 holds.
        /// </summary>
        public int CalculateAge()
        {
            // Save today's date. 
            DateTime today = DateTime.Today;
            // Calculate the age.
            int age = today.Year - _birthDate.Year;
            // Subtract a year if this year's birthday has not been reached yet
            if( today.Month < _birthDate.Month ||
                ( today.Month == _birthDate.Month && today.Day < _birthDate.Day ) )
                age--;
            return age;
        }



        /// <summary>
        /// Builds "ID: &lt;ID&gt;  -  ", then localized label 42 with a colon, then each non-blank
        /// first, middle and last name part after a single space, then label 38 with the age. A
        /// null patient gives an empty string.
        /// </summary>
        public static string GetFormattedPatientNameStringForFormTitle( Patient p )
        {
            if( p != null )
            {
                string str = "ID: " + p.ID + "  -  " + LanguageManager.GetInstance.GetItem( 42) + ":";
                
                if( p.Name.FirstName != null && p.Name.FirstName.Trim() != "" )
                    str += " " + p.Name.FirstName;
                if( p.Name.MiddleName != null && p.Name.MiddleName.Trim() != "" )
                    str += " " + p.Name.MiddleName;
                if( p.Name.LastName != null && p.Name.LastName.Trim() != "" )
                    str += " " + p.Name.LastName;

                // Leaves the age out when it is implausibly large. For example, a BirthDate of
                // DateTime.MinValue (year 1) gives an age close to the current year number.
                if (p.CalculateAge() < 2000)
                {
                    str += " - " + LanguageManager.GetInstance.GetItem(38) + ": " + p.CalculateAge();
                }
                
                return str;
            }

            return "";
        }



        /// <summary>
        /// Builds the same title without the ID. Unlike the method above, it always appends the
        /// age, with no upper-limit check.
        /// </summary>
        public static string GetFormatted_SAFE_PatientNameStringForFormTitle( Patient p )
        {
            if( p != null )
            {
                string str = LanguageManager.GetInstance.GetItem( 42 ) + ":";

                if( p.Name.FirstName != null && p.Name.FirstName.Trim() != "" )
                    str += " " + p.Name.FirstName;
                if( p.Name.MiddleName != null && p.Name.MiddleName.Trim() != "" )
                    str += " " + p.Name.MiddleName;
                if( p.Name.LastName != null && p.Name.LastName.Trim() != "" )
                    str += " " + p.Name.LastName;

                str += " - " + LanguageManager.GetInstance.GetItem( 38 ) + ": " + p.CalculateAge();


                return str;
            }

            return "";
        }


        public override string ToString()
        {
            return this.Name.ToString();
        }

        #region IComparable Members

        /// <summary>
        /// Orders patients by the string form of their names using string.CompareTo, which is
        /// culture-sensitive. Any argument that is not a Patient, including null, raises
        /// ArgumentException.
        /// </summary>
        public int CompareTo( object right )
        {
            if( !(right is Patient) )
                throw new ArgumentException( "Argument is not a Patient", "right" );

            Patient p = right as Patient;

            return this.Name.ToString().CompareTo( p.Name.ToString() );
        }
        #endregion
    }
}
