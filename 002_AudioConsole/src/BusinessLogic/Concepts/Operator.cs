/*
 * Holds one medical operator's contact record and exposes each field through a plain get/set
 * property. The full constructor copies only the non-null arguments, so null strings stay empty.
 * The other two constructors start from empty Name and Address objects. Every path except the
 * parameterless constructor ends with a signature image, falling back to a blank one. Operators
 * sort and print by their name text.
 */
using System;
using System.Drawing;
using AudioConsole.Interfaces;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Медицинский оператор  (врач/лаборант)
    /// Хранит всю необходимую информацию - ФИО, адрес, контактные данные и т.д.
    /// </summary>
    public class Operator : IContactInfo, IComparable
    {
        /// <summary>
        /// Record number, kept apart from the string ID; no constructor other than the full one
        /// sets it.
        /// </summary>
        private int _recID;
        private string _ID = "";
        private Name _name;
        private Address _address;
        private Image _signature;
        private string _email = "";
        private string _note = "";
        private string _phone = "";
        private string _firmSchool = "";
        private string _specialization = "";
        private bool _default = false;


        /// <summary>
        /// A null argument leaves the field at its initializer, so strings stay "". A null name or
        /// address stays null here, unlike the parameterless constructor, which creates empty ones.
        /// </summary>
        public Operator(int recID, string ID, Name name, Address address, string firmSchool, string phone, string email, string note, Image signature, string specialization)
        {
            this._recID = recID;
            if (name != null) this._name = name;
            if (address != null) this._address = address;
            if (phone != null) this._phone = phone;

            if (ID != null) this._ID = ID;
            if (firmSchool != null) this._firmSchool = firmSchool;
            if (phone != null) this._phone = phone;
            if (email != null) this._email = email;
            if (note != null) this._note = note;
            if (specialization != null) this._specialization = specialization;


            // A missing signature is replaced by the blank image, so Signature is non-null after
            // this constructor.
            if (signature != null) this._signature = signature;
            else this.InitBlankSignature();
        }
        /// <param name="ID">Идентификатор оператора</param>
        public Operator(string ID) : this()
        {
            this._ID = ID;
            this.InitBlankSignature();
        }
        /// <summary>
        /// Конструктор стандартного анонимного оператора
        /// Подразумевает, что все остальные поля пусты
        /// </summary>
        public Operator() 
        {
            // The signature is left null on this path; callers needing an image must call
            // InitBlankSignature.
            this._address = new Address();
            this._name = new Name();
        }
        public void InitBlankSignature()
        {
            // The path is relative, so it resolves against the current working directory. Copying
            // into a new Bitmap inside the using block lets the loaded image be disposed, which
            // releases the file. Any failure, such as a missing file, gives an empty 250×78 bitmap
            // instead.
            try { using (Image img = Image.FromFile("Backup/data/bl.bin")) _signature = new Bitmap(img); }
            catch (Exception) { _signature = new Bitmap(250, 78); }
        }

        public int RecID
        {
            get { return _recID; }
            set { _recID = value; }
        }
        /// <summary>
        /// Идентификатор информации об операторе
        /// </summary>
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Фамилия, имя, отчество оператора
        /// </summary>
        public Name Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Адрес оператора
        /// </summary>
        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber
        {
            get { return _phone; }
            set { _phone = value; }
        }
        /// <summary>
        /// Название учреждения здравоохранения, в котором работает оператор
        /// </summary>
        public string FirmSchool
        {
            get { return _firmSchool; }
            set { _firmSchool = value; }
        }
        /// <summary>
        /// Адрес электронной почты (нужен для связи)
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// Дополнительные заметки
        /// </summary>
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        /// <summary>
        /// Изображение подписи оператора
        /// </summary>
        public Image Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// Специализация (хирург, иммунолог и т.д.)
        /// </summary>
        public string Specialization
        {
            get { return _specialization; }
            set { _specialization = value; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        public override string ToString()
        {
            // Display text is the name's own text, so list controls show the operator's name.
            return _name.ToString();
        }
        
        #region IComparable Members
        /// <summary>
        /// Orders by the names' text with string.CompareTo, which is culture-sensitive. For
        /// "Ivanov" against "Petrov" the result is negative, so Ivanov sorts first. Null or any
        /// non-Operator argument fails the is-check and throws ArgumentException.
        /// </summary>
        public int CompareTo(object right)
        {
            if (!(right is Operator)) throw new ArgumentException("Argument is not an Operator","right");
            Operator o = right as Operator;
            return this.Name.ToString().CompareTo(o.Name.ToString());
        }
        #endregion
    }
}
