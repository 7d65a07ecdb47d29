using System.Collections.Generic;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.BusinessLogic
{
    /// <summary>The ZENREFEN picture tests of the setup.</summary>
    public partial class SetupManager
    {
        /// <summary>The ZENREFEN picture tests installed, one per language.</summary>
        public List<ZenrefenTestClass> ZenrefenTests { get; } = new List<ZenrefenTestClass>();

        /// <summary>The installed ZENREFEN test of a language (upper-case code), or null.</summary>
        public ZenrefenTestClass FindZenrefenTestByLanguage(string language)
        {
            foreach (ZenrefenTestClass test in ZenrefenTests)
                if (test.Language.ToUpperInvariant() == language) return test;
            return null;
        }

        /// <summary>A word (test item or distractor) of any installed ZENREFEN test by its id, or null.</summary>
        public ZenrefenGenericWord FindZenrefenGenericWordByID(int id)
        {
            foreach (ZenrefenTestClass test in ZenrefenTests)
                foreach (ZenrefenScreen screen in test.Screens)
                    foreach (ZenrefenGenericWord word in screen.Words)
                        if (word.ID == id) return word;
            return null;
        }

    }
}
