namespace AudioConsole.BusinessLogic.Categories
{
    /// <summary>
    /// A hearing category (calculation) by its type code ("HSE", "KUU", "NR07", "MER", "CAL", ...)
    /// and its display name, as the category selector lists it.
    /// </summary>
    public class Cat
    {
        public Cat(string type) : this(type, type)
        {
        }

        public Cat(string type, string name)
        {
            Type = type;
            Name = name;
        }

        public string Type { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
