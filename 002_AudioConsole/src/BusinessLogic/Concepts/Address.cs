/*
 * Mutable postal address with four string parts, which can be set through the constructor or the
 * properties and are rendered by ToString as a three-line block.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class Address
    {
        #region Attributes
        /// <summary>
        /// Fields start as empty strings, so an Address built with the parameterless constructor
        /// holds empty parts until its properties are set.
        /// </summary>
        private string _street = "";
        private string _postalcode = "";
        private string _city = "";
        private string _country = "";
        #endregion

        #region constructor
        /// <summary>
        /// Arguments are stored as given, with no check, so null can replace the empty defaults.
        /// </summary>
        public Address(string street, string postalcode, string city, string country)
        {
            _street = street;
            _postalcode = postalcode;
            _city = city;
            _country = country;           
        }

        public Address()
        {
            //Do nothing
        }
        #endregion

        #region Properties
        public string Street
        {
            get
            {
                return _street;
            }
            set
            {
                _street = value;
            }
        }

        public string PostalCode
        {
            get
            {
                return _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                _country = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Overrides the Object.ToString method.
        /// </summary>
        public override string ToString()
        {
            // Puts the street on the first line, the postal code and city joined by a space on the
            // second, and the country on the third, with CRLF between lines. Null parts render as
            // empty text.
            return String.Format("{0}\r\n{1} {2}\r\n{3}", _street, _postalcode, _city, _country);
        }
        #endregion

    }
}
