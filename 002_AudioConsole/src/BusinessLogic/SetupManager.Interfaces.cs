using System.Collections.Generic;
using System.Xml;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// The practice-system interface part of the setup: one GenericInterfaceSettings per interface
    /// (GDTInterfaceSettings for GDT), kept in the Interfaces section of the setup file.
    /// </summary>
    public partial class SetupManager
    {
        partial void SetInterfaceDefaults()
        {
            // A local list: the singleton is built by a static initializer that may run before
            // the static fields of this file are set.
            foreach (string name in new string[] { "GDT", "XML", "XML2/XML3", "VAL", "IDS", "TXT", "WEBAPI", "TEST" })
                InterfaceSettings[name] = name == "GDT" ? new GDTInterfaceSettings() : new GenericInterfaceSettings();
        }

        partial void LoadInterfaces(XmlElement root)
        {
            XmlElement list = root["Interfaces"];
            if (list == null) return;
            foreach (XmlElement e in list.GetElementsByTagName("Interface"))
            {
                string name = e.GetAttribute("Name");
                GenericInterfaceSettings settings = name == "GDT" ? new GDTInterfaceSettings() : new GenericInterfaceSettings();
                ReadProperties(e, settings);
                foreach (MeasureTypes type in new MeasureTypes[] { MeasureTypes.AudioSession, MeasureTypes.ImpedanceSession, MeasureTypes.SpeechSession })
                    settings.GetReportsToAutoGenerateByType(type).AddRange(ReadList(e, "Reports" + type));
                InterfaceSettings[name] = settings;
            }
        }

        partial void SaveInterfaces(XmlDocument doc, XmlElement root)
        {
            XmlElement list = Add(doc, root, "Interfaces");
            List<string> names = GetInstalledInterfaces;
            foreach (string name in names)
            {
                GenericInterfaceSettings settings = (GenericInterfaceSettings)InterfaceSettings[name];
                XmlElement e = WriteProperties(doc, list, "Interface", settings);
                e.SetAttribute("Name", name);
                foreach (MeasureTypes type in new MeasureTypes[] { MeasureTypes.AudioSession, MeasureTypes.ImpedanceSession, MeasureTypes.SpeechSession })
                    WriteList(doc, e, "Reports" + type, settings.GetReportsToAutoGenerateByType(type));
            }
        }

        public void UpdateInterfaces()
        {
            SaveConfigFile();
        }

        /// <summary>Input file of the interface the program was started with.</summary>
        public string GetInterfaceInputFilename()
        {
            string key = ProgramInterface == ProgramInterfaces.XML2 || ProgramInterface == ProgramInterfaces.XML3 ? "XML2/XML3" : ProgramInterface.ToString();
            GenericInterfaceSettings settings = InterfaceSettings[key] as GenericInterfaceSettings;
            return settings != null ? settings.InputFilename : "";
        }
    }
}
