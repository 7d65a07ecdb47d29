using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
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

        /// <summary>
        /// Reads the ZENREFEN test definitions, one file per language in the ZENREFEN folder
        /// beside the program (the pictures are in its skt_&lt;language&gt; sub-folders):
        /// <code>
        /// &lt;ZenrefenTest Language="ENG"&gt;
        ///   &lt;Screen Pretest="1"&gt;
        ///     &lt;TestItem ID="1" Text="cat" Position="0"/&gt;
        ///     &lt;Distractor ID="2" Text="hat" Position="1" Syllabic="0" Phonological="1" Voice="0"/&gt;
        ///     ... (four words a screen: the test item and three distractors)
        ///   &lt;/Screen&gt;
        /// &lt;/ZenrefenTest&gt;
        /// </code>
        /// A distractor without the three contrasts is the third distractor. A damaged file is
        /// logged and left out.
        /// </summary>
        partial void LoadZenrefenTests()
        {
            ZenrefenTests.Clear();
            string folder = Path.Combine(Application.StartupPath, "ZENREFEN");
            if (!Directory.Exists(folder)) return;
            string[] files = Directory.GetFiles(folder, "*.xml");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file);
                    XmlElement root = doc.DocumentElement;
                    if (root == null || root.Name != "ZenrefenTest") continue;
                    ZenrefenTestClass test = new ZenrefenTestClass();
                    test.Language = root.GetAttribute("Language");
                    foreach (XmlElement s in root.GetElementsByTagName("Screen"))
                    {
                        List<ZenrefenGenericWord> words = new List<ZenrefenGenericWord>();
                        foreach (XmlNode node in s.ChildNodes)
                        {
                            XmlElement w = node as XmlElement;
                            if (w == null) continue;
                            int id = int.Parse(w.GetAttribute("ID"), CultureInfo.InvariantCulture);
                            short position = short.Parse(w.GetAttribute("Position"), CultureInfo.InvariantCulture);
                            if (w.Name == "TestItem")
                                words.Add(new ZenrefenTestItem(id, w.GetAttribute("Text"), position));
                            else if (w.Name == "Distractor")
                                words.Add(new ZenrefenDistractor(id, w.GetAttribute("Text"), position,
                                    Contrast(w, "Syllabic"), Contrast(w, "Phonological"), Contrast(w, "Voice")));
                        }
                        ZenrefenScreen screen = new ZenrefenScreen();
                        screen.Words = words;
                        screen.Pretest = s.GetAttribute("Pretest") == "1";
                        test.Screens.Add(screen);
                    }
                    ZenrefenTests.Add(test);
                }
                catch (Exception ex)
                {
                    LogError("Error loading ZENREFEN test " + file, ex);
                }
            }
        }

        private static short Contrast(XmlElement word, string name)
        {
            return word.HasAttribute(name) ? short.Parse(word.GetAttribute(name), CultureInfo.InvariantCulture) : (short)-1;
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
