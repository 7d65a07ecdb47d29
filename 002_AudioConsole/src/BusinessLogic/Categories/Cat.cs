namespace AudioConsole.BusinessLogic.Categories
{
    /// <summary>
    /// A hearing category scheme ("HSE", "NR07", "KUU", "MER", "CAL", ...): the base of the
    /// category calculations and the item shown in the category selector.
    /// </summary>
    public class Cat
    {
        private string _type;
        private string _name;

        public Cat(string type)
            : this(type, type)
        {
        }

        public Cat(string type, string name)
        {
            _type = type;
            _name = name;
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
