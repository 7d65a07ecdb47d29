/*
 * Holds the installation settings in one shared instance. LoadSetup fills them from an XML file
 * beside the program, and SaveConfigFile rewrites that file in full. Loading first resets
 * everything with SetDefaults and then overlays each section found in the file; any exception
 * while parsing sends everything back to defaults. After that, the database choice is applied and
 * the ZENREFEN, language and manual folders are rescanned. Settings objects map to XML attributes
 * by reflection through WriteProperties and ReadProperties, while string lists go into child
 * elements of Item entries. The interface, database and ZENREFEN steps are partial methods
 * implemented in the other parts of the class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// The installation's setup (Setup.xml beside the program): start-up mode, database, advanced
    /// settings, screens, COM ports, custom fields, patient database columns, ear protectors,
    /// interfaces and entered keys. Values missing from the file keep their defaults.
    /// </summary>
    public partial class SetupManager
    {
        /// <summary>
        /// Built by the static field initializer before any caller can reach GetInstance. The
        /// constructor only sets defaults, so the file is read only once LoadSetup runs.
        /// </summary>
        private static readonly SetupManager _instance = new SetupManager();

        /// <summary>
        /// Cleared and refilled in place by LoadInstalledLanguages, so the list returned by
        /// GetInstalledLanguages is this same object and reflects later rescans.
        /// </summary>
        private List<Language> _installedLanguages = new List<Language>();
        /// <summary>
        /// Refilled in place by LoadUserManuals, so GetUserManuals always hands out this same
        /// table.
        /// </summary>
        private Hashtable _userManuals = new Hashtable();

        private SetupManager()
        {
            // Application.StartupPath is the folder of the executable, so the setup file, the
            // default database and every scanned folder are resolved beside the program, not in
            // the working directory.
            SetupFilename = Path.Combine(Application.StartupPath, "Setup.xml");
            SetDefaults();
        }

        public static SetupManager GetInstance
        {
            get { return _instance; }
        }

        /// <summary>Full path of the setup file.</summary>
        public string SetupFilename { get; set; }

        #region Version of this program
        public string AudioconsoleVersionNumber { get { return "3.15.0"; } }
        public string AudioconsoleVersionNumberShort { get { return "315"; } }
        public string AudioConsoleBuild { get { return "0"; } }
        public string AudioConsoleVersionNumberNoah { get { return "3.15.0"; } }
        public string AudioconsoleReleaseDate { get { return "20261213"; } }
        public int AudioconsoleReleaseYear_YY { get { return 26; } }
        public string AudioconsoleRelease_YYMMDD { get { return "261213"; } }
        public string AudioconsoleUDI_DI { get { return "N/A"; } }
        /// <summary>
        /// Built from AudioconsoleVersionNumber, so the two change together.
        /// </summary>
        public string AudioconsoleLabelIdVersion { get { return "AudioConsole " + AudioconsoleVersionNumber; } }
        /// <summary>Database version this program expects.</summary>
        public int DatabaseVersion { get { return 315; } }
        #endregion

        #region Settings
        /// <summary>
        /// Set from the Startup section by LoadSetup and may be changed afterwards. SaveConfigFile
        /// writes it back unless it is WEBAPI.
        /// </summary>
        public ProgramInterfaces ProgramInterface { get; set; }
        /// <summary>The interface the setup file holds: a WEBAPI start (Program.Main) is not saved over it.</summary>
        private ProgramInterfaces _setupProgramInterface;
        /// <summary>
        /// A language file name such as "English.xml". HandleSpeechMaterial turns it into a
        /// three-letter code by matching the name without its extension against a culture's English
        /// name.
        /// </summary>
        public string Language { get; set; }
        public bool ShowSplashScreen { get; set; }
        public bool ShowOperatorScreen { get; set; }
        public bool ShowNoSpeechMaterialInstalled { get; set; }
        public bool AutoGenerateID { get; set; }
        public string BrandString { get; set; }
        public SpecialEditionEnum SpecialEdition { get; set; }
        /// <summary>Database engine: "SQLite", "ACCESS" or "MSSQL".</summary>
        public string DatabaseType { get; set; }
        /// <summary>
        /// LoadSetup leaves a full path here: a relative Location in the file is joined to the
        /// program folder.
        /// </summary>
        public string DatabaseLocation { get; set; }
        public int NumberOfFoundSpeechMaterials { get; set; }

        /// <summary>
        /// Licence checks stay in force: no setting turns the licence system off.
        /// </summary>
        public bool OverrideLicenseSystem { get { return false; } }

        /// <summary>
        /// SetDefaults replaces this and the other settings objects with new instances on every
        /// LoadSetup, so a reference kept from before a reload no longer points at the live
        /// settings.
        /// </summary>
        public AdvancedSettings AdvancedSettings { get; set; }
        public ScreenSettings ScreenSettings { get; set; }
        public ComPortSettings ComPortSettings { get; set; }
        public QuadetorNoahModuleSettings QuadetorNoahModuleSettings { get; set; }
        public CustomFieldObject CustomFields { get; set; }
        /// <summary>Column name → PatientDatabaseField.</summary>
        public Hashtable PatientDatabaseFields { get; set; }
        /// <summary>
        /// Rebuilt from the EarProtections section by ReadEarProtections, which clears it first.
        /// </summary>
        public List<EarProtection> EarProtectionList { get; set; }
        /// <summary>Interface name ("GDT", "XML", "XML2/XML3", "VAL", "IDS", "TXT", "WEBAPI", "TEST") → its settings.</summary>
        public Hashtable InterfaceSettings { get; set; }
        /// <summary>Optional database modules.</summary>
        public ArrayList Modules { get; set; }
        /// <summary>
        /// LoadSetup assigns a new list from ReadList here instead of filling the existing one, so
        /// references held from before the load go stale.
        /// </summary>
        public List<string> LicenseKeys { get; set; }
        public List<string> ModuleKeys { get; set; }
        public List<string> Multi_LicenseKeys { get; set; }

        /// <summary>
        /// Get-only and created once with the instance; unlike the other settings, SetDefaults
        /// never replaces it.
        /// </summary>
        public FrequencyList Frequencies { get; } = new FrequencyList();
        /// <summary>
        /// Each call builds the color from fixed RGB values; nothing in the setup file changes
        /// them.
        /// </summary>
        public Color LeftColorStats { get { return Color.FromArgb(200, 220, 255); } }
        public Color RightColorStats { get { return Color.FromArgb(255, 210, 210); } }
        public Color TestedToday { get { return Color.FromArgb(210, 255, 210); } }
        public Color YellowForGrid { get { return Color.FromArgb(255, 255, 200); } }

        public List<Language> GetInstalledLanguages { get { return _installedLanguages; } }
        /// <summary>Manual name → PDF path.</summary>
        public Hashtable GetUserManuals { get { return _userManuals; } }

        /// <summary>
        /// Builds a new list from the InterfaceSettings keys on each call and sorts it with the
        /// default string comparer. The defaults come out as GDT, IDS, TEST, TXT, VAL, WEBAPI, XML,
        /// XML2/XML3, and SaveInterfaces writes them in this order.
        /// </summary>
        public List<string> GetInstalledInterfaces
        {
            get
            {
                List<string> names = new List<string>();
                foreach (object key in InterfaceSettings.Keys) names.Add(key.ToString());
                names.Sort();
                return names;
            }
        }
        #endregion

        /// <summary>
        /// Resets every saved setting to its built-in value and creates fresh settings objects and
        /// collections. It is called by the constructor, at the start of LoadSetup and again when
        /// loading fails.
        /// </summary>
        private void SetDefaults()
        {
            ProgramInterface = ProgramInterfaces.DEFAULT;
            Language = "English.xml";
            ShowSplashScreen = true;
            ShowOperatorScreen = true;
            ShowNoSpeechMaterialInstalled = true;
            AutoGenerateID = false;
            BrandString = "AudioConsole";
            SpecialEdition = SpecialEditionEnum.Normal;
            DatabaseType = "SQLite";
            DatabaseLocation = Path.Combine(Application.StartupPath, "AudioConsole.db");
            AdvancedSettings = new AdvancedSettings();
            ScreenSettings = new ScreenSettings();
            ComPortSettings = new ComPortSettings();
            QuadetorNoahModuleSettings = new QuadetorNoahModuleSettings();
            CustomFields = new CustomFieldObject();
            EarProtectionList = new List<EarProtection>();
            InterfaceSettings = new Hashtable();
            Modules = new ArrayList();
            LicenseKeys = new List<string>();
            ModuleKeys = new List<string>();
            Multi_LicenseKeys = new List<string>();
            PatientDatabaseFields = new Hashtable();
            // Each default patient column takes its list index as sort order, a width of 100 and a
            // header equal to its name. For example, "birthDate" gets sort order 4 and is enabled,
            // while "sex" gets 5 and is disabled.
            string[] columns = { "ID", "firstname", "middlename", "lastname", "birthDate", "sex", "street", "postalcode", "city", "country", "phone", "email", "job", "firmSchool", "department", "title", "notes" };
            for (int i = 0; i < columns.Length; i++)
            {
                bool enabled = columns[i] == "ID" || columns[i] == "firstname" || columns[i] == "lastname" || columns[i] == "birthDate";
                PatientDatabaseFields[columns[i]] = new PatientDatabaseField(columns[i], columns[i], enabled, i, 100);
            }
            // Runs last so that InterfaceSettings, created just above, exists when the interface
            // part fills in its default entries.
            SetInterfaceDefaults();
        }

        /// <summary>
        /// Declared here and implemented in the other parts of SetupManager; a partial method with
        /// no implementation would be dropped together with its calls.
        /// </summary>
        partial void SetInterfaceDefaults();
        partial void LoadInterfaces(XmlElement root);
        partial void SaveInterfaces(XmlDocument doc, XmlElement root);
        partial void ApplyDatabaseSettings();
        partial void LoadZenrefenTests();

        #region Load
        /// <summary>
        /// Reads the setup file and points DBManager at its database, then reads the installed
        /// languages and manuals. A missing file keeps the defaults; a damaged file is reported and
        /// keeps the defaults.
        /// </summary>
        public void LoadSetup()
        {
            // Starting from defaults means a reload never keeps values from an earlier load, and
            // sections or attributes missing from the file leave these defaults in place.
            SetDefaults();
            if (File.Exists(SetupFilename))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the parser fetches no external DTDs or entities while
                    // reading the file.
                    doc.XmlResolver = null;
                    doc.Load(SetupFilename);
                    XmlElement root = doc.DocumentElement;

                    // root[name] is the first child element with that name; a missing section is
                    // skipped and its values stay at their defaults.
                    XmlElement startup = root["Startup"];
                    if (startup != null)
                    {
                        // Enum names are matched ignoring case, but an unknown name throws, which
                        // sends the whole load to the catch and back to defaults.
                        ProgramInterface = (ProgramInterfaces)Enum.Parse(typeof(ProgramInterfaces), Attr(startup, "ProgramInterface", ProgramInterface.ToString()), true);
                        Language = Attr(startup, "Language", Language);
                        // These flags are written as "1"/"0" by SaveConfigFile and read back
                        // through the bool Attr overload.
                        ShowSplashScreen = Attr(startup, "ShowSplashScreen", ShowSplashScreen);
                        ShowOperatorScreen = Attr(startup, "ShowOperatorScreen", ShowOperatorScreen);
                        ShowNoSpeechMaterialInstalled = Attr(startup, "ShowNoSpeechMaterialInstalled", ShowNoSpeechMaterialInstalled);
                        AutoGenerateID = Attr(startup, "AutoGenerateID", AutoGenerateID);
                        BrandString = Attr(startup, "BrandString", BrandString);
                        SpecialEdition = (SpecialEditionEnum)Enum.Parse(typeof(SpecialEditionEnum), Attr(startup, "SpecialEdition", SpecialEdition.ToString()), true);
                    }
                    XmlElement database = root["Database"];
                    if (database != null)
                    {
                        DatabaseType = Attr(database, "Type", DatabaseType);
                        string location = Attr(database, "Location", "");
                        // An empty or absent Location keeps the default database path. A relative
                        // one is joined to the program folder, so data\a.db becomes data\a.db
                        // under that folder, while a rooted path is used as is.
                        if (location != "")
                            DatabaseLocation = Path.IsPathRooted(location) ? location : Path.Combine(Application.StartupPath, location);
                    }
                    // ReadProperties returns at once for a missing element and sets only
                    // properties whose attribute is present, so all others keep the values from
                    // SetDefaults.
                    ReadProperties(root["AdvancedSettings"], AdvancedSettings);
                    ReadProperties(root["ScreenSettings"], ScreenSettings);
                    ReadProperties(root["ComPortSettings"], ComPortSettings);
                    ReadProperties(root["QuadetorNoahModuleSettings"], QuadetorNoahModuleSettings);
                    // The report lists are child elements of AdvancedSettings, which
                    // ReadProperties ignores because it reads only attributes. They are appended
                    // to the empty lists of the AdvancedSettings that SetDefaults just created, so
                    // a reload does not duplicate entries.
                    XmlElement reports = root["AdvancedSettings"];
                    if (reports != null)
                        foreach (MeasureTypes type in new MeasureTypes[] { MeasureTypes.AudioSession, MeasureTypes.ImpedanceSession, MeasureTypes.SpeechSession })
                            AdvancedSettings.GetReportsToAutoGenerateByType(type).AddRange(ReadList(reports, "Reports" + type));

                    XmlElement fields = root["CustomFields"];
                    // Each CustomField needs an integer ID attribute: a missing or non-numeric one
                    // makes int.Parse throw, and the whole load falls back to defaults. Enabled is
                    // true only for "1".
                    if (fields != null)
                        foreach (XmlElement f in fields.GetElementsByTagName("CustomField"))
                            CustomFields.AddCustomField(new CustomField(int.Parse(f.GetAttribute("ID"), CultureInfo.InvariantCulture), f.GetAttribute("Key"), f.GetAttribute("Value"), f.GetAttribute("Enabled") == "1"));

                    // Entries are overwritten by Name in the default table, so default columns
                    // missing from the file keep their defaults and unknown names are added.
                    ReadPatientDatabaseFields(root["PatientDatabaseFields"]);

                    ReadEarProtections(root["EarProtections"]);
                    // ReadList gives an empty list when the section is absent.
                    LicenseKeys = ReadList(root, "LicenseKeys");
                    ModuleKeys = ReadList(root, "ModuleKeys");
                    Multi_LicenseKeys = ReadList(root, "MultiLicenseKeys");
                    // Interface entries from the file replace the defaults from
                    // SetInterfaceDefaults by name, and defaults not in the file remain.
                    LoadInterfaces(root);
                }
                catch (Exception ex)
                {
                    // Any parse or format error lands here. It is only traced, and SetDefaults
                    // discards whatever had been read so far, so the installation runs on built-in
                    // values.
                    LogError("Error loading setup file " + SetupFilename, ex);
                    SetDefaults();
                }
            }
            // Recorded once the file or the defaults are in place, before anything else can switch
            // ProgramInterface. SaveConfigFile writes this value back when the run uses WEBAPI.
            _setupProgramInterface = ProgramInterface;
            // These steps run whether or not the file loaded. DBManager gets the engine parsed
            // from DatabaseType, and an unknown name throws here, outside the try, to the caller.
            // The folders beside the program are then rescanned.
            ApplyDatabaseSettings();
            LoadZenrefenTests();
            LoadInstalledLanguages();
            LoadUserManuals();
        }

        private void ReadEarProtections(XmlElement list)
        {
            // Clears first, so a missing section leaves no ear protectors rather than the old
            // ones.
            EarProtectionList.Clear();
            if (list == null) return;
            foreach (XmlElement e in list.GetElementsByTagName("EarProtection"))
            {
                // An absent or non-numeric ID gives -1. Type and KeyValue keep the values set by
                // the EarProtection constructor when their attributes are missing.
                EarProtection ep = new EarProtection(Attr(e, "ID", -1), e.GetAttribute("Name"));
                ep.Type = (EarProtectionType)Enum.Parse(typeof(EarProtectionType), Attr(e, "Type", ep.Type.ToString()), true);
                ep.KeyValue = Attr(e, "KeyValue", ep.KeyValue);
                // Values are separated by ';' and parsed in invariant culture. Empty entries are
                // dropped, values beyond the array length are ignored and missing ones keep the
                // constructor's values; for example, "10;20;;30" fills slots 0 to 2 with 10, 20
                // and 30.
                string[] values = e.GetAttribute("InsulationValues").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < values.Length && i < ep.InsulationValues.Length; i++)
                    ep.InsulationValues[i] = double.Parse(values[i], CultureInfo.InvariantCulture);
                // The Image attribute holds Base64 PNG bytes written by SaveConfigFile. The
                // MemoryStream is left open because an image made by Image.FromStream needs its
                // stream for as long as the image lives.
                if (e.HasAttribute("Image")) ep.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(e.GetAttribute("Image"))));
                EarProtectionList.Add(ep);
            }
        }

        /// <summary>Reloads only the ear protectors from the setup file.</summary>
        public void LoadEarProtection()
        {
            // Unlike LoadSetup, this has no try, so a damaged file throws to the caller. A missing
            // EarProtections section empties the list.
            if (!File.Exists(SetupFilename)) return;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(SetupFilename);
            ReadEarProtections(doc.DocumentElement["EarProtections"]);
        }

        /// <summary>Reloads only the patient database columns from the setup file (the settings form calls
        /// it before storing its other values, which a whole reload would drop).</summary>
        public void LoadPatientDatabaseFields()
        {
            // Like the read in LoadSetup, this only overwrites entries by name, so columns absent
            // from the file keep their current values. A damaged file throws to the caller.
            if (!File.Exists(SetupFilename)) return;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(SetupFilename);
            ReadPatientDatabaseFields(doc.DocumentElement["PatientDatabaseFields"]);
        }

        private void ReadPatientDatabaseFields(XmlElement columns)
        {
            // Width falls back to 100 and SortOrder to 0 when the attribute is absent or not an
            // integer; the Name attribute serves both as key and as the first constructor
            // argument.
            if (columns != null)
                foreach (XmlElement c in columns.GetElementsByTagName("Field"))
                    PatientDatabaseFields[c.GetAttribute("Name")] = new PatientDatabaseField(c.GetAttribute("Name"), c.GetAttribute("Header"),
                        c.GetAttribute("Enabled") == "1", Attr(c, "SortOrder", 0), Attr(c, "Width", 100));
        }

        /// <summary>
        /// Every Languages\*.xml except FriendlyNames.xml is an installed language, named by its
        /// file name (LanguageManager.FriendlyNames gives the display names).
        /// </summary>
        public void LoadInstalledLanguages()
        {
            // Refills the same list in place; files come in the order Directory.GetFiles returns
            // them, which is not sorted.
            _installedLanguages.Clear();
            string folder = Path.Combine(Application.StartupPath, "Languages");
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (name == "FriendlyNames") continue;
                // For German.xml, this passes "German" as the first, second and fourth arguments
                // and "German.xml" as the third.
                _installedLanguages.Add(new Language(name, name, Path.GetFileName(file), name));
            }
        }

        /// <summary>Every PDF in the Manuals folder, by file name.</summary>
        public void LoadUserManuals()
        {
            _userManuals.Clear();
            string folder = Path.Combine(Application.StartupPath, "Manuals");
            if (!Directory.Exists(folder)) return;
            // Keyed by file name without extension, so Manuals\Guide.pdf is stored under "Guide"
            // with its full path as the value.
            foreach (string file in Directory.GetFiles(folder, "*.pdf"))
                _userManuals[Path.GetFileNameWithoutExtension(file)] = file;
        }

        /// <summary>The patient database columns, ordered by their sort order.</summary>
        public ArrayList GetSortedPatientDatabaseList()
        {
            // Copies the values into a new list, so sorting never reorders the table.
            // SaveConfigFile writes the columns in this order.
            ArrayList list = new ArrayList(PatientDatabaseFields.Values);
            list.Sort(new PatientDatabaseFieldSortOrderComparer());
            return list;
        }
        #endregion

        #region Save
        /// <summary>Writes every section of the setup to the setup file.</summary>
        public void SaveConfigFile()
        {
            try
            {
                // The whole document is built in memory before Save, so an exception while
                // building it leaves the existing file untouched; the file is rewritten in full
                // rather than patched.
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = doc.CreateElement("Setup");
                doc.AppendChild(root);

                XmlElement startup = Add(doc, root, "Startup");
                // When this run uses WEBAPI, the interface read at load is written instead, so a
                // file holding GDT still holds GDT after a WEBAPI start.
                startup.SetAttribute("ProgramInterface", (ProgramInterface == ProgramInterfaces.WEBAPI ? _setupProgramInterface : ProgramInterface).ToString());
                startup.SetAttribute("Language", Language);
                startup.SetAttribute("ShowSplashScreen", ShowSplashScreen ? "1" : "0");
                startup.SetAttribute("ShowOperatorScreen", ShowOperatorScreen ? "1" : "0");
                startup.SetAttribute("ShowNoSpeechMaterialInstalled", ShowNoSpeechMaterialInstalled ? "1" : "0");
                startup.SetAttribute("AutoGenerateID", AutoGenerateID ? "1" : "0");
                startup.SetAttribute("BrandString", BrandString);
                startup.SetAttribute("SpecialEdition", SpecialEdition.ToString());

                XmlElement database = Add(doc, root, "Database");
                database.SetAttribute("Type", DatabaseType);
                // Written as currently held, which after LoadSetup is a full path even if the file
                // had a relative one.
                database.SetAttribute("Location", DatabaseLocation);

                // The attributes carry the simple properties, and the three report lists follow as
                // child elements, where LoadSetup reads them back.
                XmlElement advanced = WriteProperties(doc, root, "AdvancedSettings", AdvancedSettings);
                foreach (MeasureTypes type in new MeasureTypes[] { MeasureTypes.AudioSession, MeasureTypes.ImpedanceSession, MeasureTypes.SpeechSession })
                    WriteList(doc, advanced, "Reports" + type, AdvancedSettings.GetReportsToAutoGenerateByType(type));
                WriteProperties(doc, root, "ScreenSettings", ScreenSettings);
                WriteProperties(doc, root, "ComPortSettings", ComPortSettings);
                WriteProperties(doc, root, "QuadetorNoahModuleSettings", QuadetorNoahModuleSettings);

                XmlElement fields = Add(doc, root, "CustomFields");
                foreach (CustomField f in CustomFields.Items)
                {
                    XmlElement e = Add(doc, fields, "CustomField");
                    e.SetAttribute("ID", f.ID.ToString(CultureInfo.InvariantCulture));
                    e.SetAttribute("Key", f.Key);
                    e.SetAttribute("Value", f.Value);
                    e.SetAttribute("Enabled", f.Enabled ? "1" : "0");
                }

                XmlElement columns = Add(doc, root, "PatientDatabaseFields");
                // Columns are written in sort order. On load each is matched by Name, so their
                // order in the file does not affect reading.
                foreach (PatientDatabaseField c in GetSortedPatientDatabaseList())
                {
                    XmlElement e = Add(doc, columns, "Field");
                    e.SetAttribute("Name", c.ColumnName);
                    e.SetAttribute("Header", c.ColumnHeaderText);
                    e.SetAttribute("Enabled", c.Enabled ? "1" : "0");
                    e.SetAttribute("SortOrder", c.SortOrder.ToString(CultureInfo.InvariantCulture));
                    e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                }

                XmlElement protections = Add(doc, root, "EarProtections");
                foreach (EarProtection ep in EarProtectionList)
                {
                    XmlElement e = Add(doc, protections, "EarProtection");
                    e.SetAttribute("ID", ep.ID.ToString(CultureInfo.InvariantCulture));
                    e.SetAttribute("Name", ep.Name);
                    e.SetAttribute("Type", ep.Type.ToString());
                    e.SetAttribute("KeyValue", ep.KeyValue.ToString(CultureInfo.InvariantCulture));
                    List<string> values = new List<string>();
                    foreach (double v in ep.InsulationValues) values.Add(v.ToString(CultureInfo.InvariantCulture));
                    // Joined with ';' in invariant culture, the format that ReadEarProtections
                    // splits.
                    e.SetAttribute("InsulationValues", string.Join(";", values.ToArray()));
                    // Without an image no attribute is written, and on reading the protector keeps
                    // whatever image its constructor gives it.
                    if (ep.Image == null) continue;
                    MemoryStream png = new MemoryStream();
                    ep.Image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    // PNG bytes as Base64 text, decoded by ReadEarProtections.
                    e.SetAttribute("Image", Convert.ToBase64String(png.ToArray()));
                }

                WriteList(doc, root, "LicenseKeys", LicenseKeys);
                WriteList(doc, root, "ModuleKeys", ModuleKeys);
                WriteList(doc, root, "MultiLicenseKeys", Multi_LicenseKeys);
                // SaveInterfaces writes one Interface element per name from
                // GetInstalledInterfaces, in sorted order.
                SaveInterfaces(doc, root);

                doc.Save(SetupFilename);
            }
            catch (Exception ex)
            {
                // A failed save is only traced; callers get no exception.
                LogError("Error saving setup file " + SetupFilename, ex);
            }
        }

        /// <summary>
        /// Each of these saves the whole setup, whatever part changed. UpdateInstalledLanguages
        /// instead rescans the Languages folder and writes nothing.
        /// </summary>
        public void UpdateStartup() { SaveConfigFile(); }
        public void UpdateAdvancedSettings() { SaveConfigFile(); }
        public void UpdateCustomFields() { SaveConfigFile(); }
        public void UpdateComPortSettings() { SaveConfigFile(); }
        public void UpdatePatientDatabaseFields() { SaveConfigFile(); }
        public void UpdateInstalledLanguages() { LoadInstalledLanguages(); }
        public void UpdateLicenseKeys() { SaveConfigFile(); }
        public void Update_Multi_LicenseKeys() { SaveConfigFile(); }
        public void SaveEarProtection() { SaveConfigFile(); }
        #endregion

        /// <summary>
        /// In tablet mode the on-screen keyboard opens when one of the given text boxes (or a text
        /// box inside the given controls) gets the focus.
        /// </summary>
        public void AttachTouchKeyboardEvents(IEnumerable controls)
        {
            // Walks the control tree depth first: text boxes get the handler, other controls with
            // children are searched, and a text box's own children are not. Running it twice on
            // the same controls attaches the handler twice.
            foreach (object item in controls)
            {
                Control control = item as Control;
                if (control == null) continue;
                if (control is TextBoxBase)
                    control.Enter += TouchKeyboard_Enter;
                else if (control.HasChildren)
                    AttachTouchKeyboardEvents(control.Controls);
            }
        }

        private void TouchKeyboard_Enter(object sender, EventArgs e)
        {
            // TabletMode is checked at each focus change, so turning it on or off takes effect
            // without attaching again.
            if (!AdvancedSettings.TabletMode) return;
            try
            {
                // osk.exe is the Windows on-screen keyboard. A start failure is traced, and the
                // focus change goes on.
                Process.Start("osk.exe");
            }
            catch (Exception ex)
            {
                LogError("On-screen keyboard could not be started", ex);
            }
        }

        #region XML helpers
        private static XmlElement Add(XmlDocument doc, XmlElement parent, string name)
        {
            XmlElement e = doc.CreateElement(name);
            parent.AppendChild(e);
            return e;
        }

        private static string Attr(XmlElement e, string name, string fallback)
        {
            // An attribute that is present but empty returns empty text, not the fallback.
            return e.HasAttribute(name) ? e.GetAttribute(name) : fallback;
        }

        private static bool Attr(XmlElement e, string name, bool fallback)
        {
            // "1" or any casing of "true" gives true, and any other present value, such as "0" or
            // "yes", gives false; only an absent attribute gives the fallback.
            return e.HasAttribute(name) ? e.GetAttribute(name) == "1" || e.GetAttribute(name).ToLowerInvariant() == "true" : fallback;
        }

        private static int Attr(XmlElement e, string name, int fallback)
        {
            int value;
            // An absent attribute, or one that is not an integer in invariant culture, gives the
            // fallback; for example, Width="abc" reads as 100 in ReadPatientDatabaseFields.
            return e.HasAttribute(name) && int.TryParse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private static void WriteList(XmlDocument doc, XmlElement parent, string name, IEnumerable<string> values)
        {
            // Each value becomes the inner text of its own Item child of a new element named after
            // the list.
            XmlElement list = Add(doc, parent, name);
            foreach (string v in values)
                Add(doc, list, "Item").InnerText = v;
        }

        private static List<string> ReadList(XmlElement parent, string name)
        {
            List<string> values = new List<string>();
            // Takes the first child with that name and collects the text of every Item below it;
            // an absent list gives an empty one.
            XmlElement list = parent[name];
            if (list != null)
                foreach (XmlElement item in list.GetElementsByTagName("Item"))
                    values.Add(item.InnerText);
            return values;
        }

        /// <summary>Writes the readable and writable simple properties (numbers, text, flags, enums, points) as attributes.</summary>
        private static XmlElement WriteProperties(XmlDocument doc, XmlElement parent, string name, object settings)
        {
            XmlElement e = Add(doc, parent, name);
            foreach (PropertyInfo p in settings.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Skips read-only, write-only and indexed properties and anything that is not
                // simple, so get-only lists such as the report lists are left to WriteList.
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || !IsSimple(p.PropertyType)) continue;
                object value = p.GetValue(settings, null);
                // A null value, such as an unset string, writes no attribute, so on reading the
                // property keeps its default.
                if (value == null) continue;
                // A Point is written as "X,Y", so (10,-5) becomes "10,-5". Other values use
                // invariant formatting, so 1.5 stays "1.5" and a bool becomes "True" or "False".
                e.SetAttribute(p.Name, p.PropertyType == typeof(Point) ? ((Point)value).X + "," + ((Point)value).Y : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            return e;
        }

        private static void ReadProperties(XmlElement e, object settings)
        {
            if (e == null) return;
            foreach (PropertyInfo p in settings.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only properties with a matching attribute are set, so extra attributes are
                // ignored and missing ones keep their current value.
                if (!p.CanWrite || p.GetIndexParameters().Length > 0 || !IsSimple(p.PropertyType) || !e.HasAttribute(p.Name)) continue;
                string text = e.GetAttribute(p.Name);
                object value;
                // Enums parse by name ignoring case. A bad value, like a bad number or Point,
                // throws to the caller, which for LoadSetup means a fallback to defaults.
                if (p.PropertyType.IsEnum) value = Enum.Parse(p.PropertyType, text, true);
                else if (p.PropertyType == typeof(Point))
                {
                    // Reverses the "X,Y" form, so "10,-5" gives Point(10,-5); text without a comma
                    // throws.
                    string[] xy = text.Split(',');
                    value = new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture));
                }
                else value = Convert.ChangeType(text, p.PropertyType, CultureInfo.InvariantCulture);
                p.SetValue(settings, value, null);
            }
        }

        private static bool IsSimple(Type t)
        {
            // Primitive covers bool, the integer types, char and the floating-point types. String,
            // decimal and Point are added, so collections and nested objects are never mapped.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Point);
        }

        private static void LogError(string message, Exception ex)
        {
            // Writes only the given message and the exception's message to the trace listeners;
            // the stack trace is not kept.
            Trace.WriteLine(message + ": " + ex.Message);
        }
        #endregion
    }

    /// <summary>Advanced settings of the installation (the settings form's Advanced page and presets).</summary>
    public class AdvancedSettings
    {
        /// <summary>
        /// Created once per AdvancedSettings and never replaced; callers fill them through
        /// GetReportsToAutoGenerateByType.
        /// </summary>
        private readonly List<string> _audReportsToAutoGenerate = new List<string>();
        private readonly List<string> _tympReportsToAutoGenerate = new List<string>();
        private readonly List<string> _speechReportsToAutoGenerate = new List<string>();

        public int SpecialConfig { get; set; }
        public bool SPLSpeechAudiogram { get; set; }
        /// <summary>Years (of 365.25 days) after calibration before the calibration warning shows.</summary>
        public int CalibrationWarningYears { get; set; } = 1;
        public bool CustomizationComplete { get; set; }
        public bool ShowModuleKeyMissingWarning { get; set; } = true;
        public int DefaultSymbolSet { get; set; }
        public int PatientDatabaseRowHeight { get; set; } = 25;
        public bool EnableMultipleOperatorSettings { get; set; }
        public bool CloseWarningDialog { get; set; } = true;
        public bool HideBinaural { get; set; }
        public bool HideCurveType { get; set; }
        public bool BlockAudioConsoleSettings { get; set; }
        public bool BlockAudiometerSettings { get; set; }
        public bool BlockPresentationType { get; set; }
        public bool DisableReflexTests { get; set; }
        public bool DisplayMeasurementDataInPatientDatabase { get; set; }
        public bool EQ_Speech { get; set; }
        public bool EnableAdvancedSearchFilters { get; set; }
        public bool GeneratePDFFile { get; set; }
        public string PDFOutput { get; set; } = "";
        public bool RemoveSettings { get; set; }
        public int SafeHandel { get; set; }
        public bool TabletMode { get; set; }
        /// <summary>"AUDIOGRAM" or "TYMPANOGRAM": which latest measure the patient database shows.</summary>
        public string TestType { get; set; } = "AUDIOGRAM";
        public string XML3Output { get; set; } = "";
        public bool TCP_Debug_Active { get; set; }
        public string TCP_Debug_IP { get; set; } = "127.0.0.1";
        public int TCP_Debug_PORT { get; set; } = 5000;

        /// <summary>
        /// The same list object that GetReportsToAutoGenerateByType(SpeechSession) returns.
        /// </summary>
        public List<string> SpeechReportsToAutoGenerate
        {
            get { return _speechReportsToAutoGenerate; }
        }

        /// <summary>The report templates generated as PDF after a measure of the given type.</summary>
        public List<string> GetReportsToAutoGenerateByType(MeasureTypes type)
        {
            // Any type other than ImpedanceSession and SpeechSession, AudioSession included, gets
            // the audiogram list.
            switch (type)
            {
                case MeasureTypes.ImpedanceSession: return _tympReportsToAutoGenerate;
                case MeasureTypes.SpeechSession: return _speechReportsToAutoGenerate;
                default: return _audReportsToAutoGenerate;
            }
        }
    }

    /// <summary>Placement of the operator screen and of the patient's (second) screen.</summary>
    public class ScreenSettings
    {
        public int Screen1CursorPositionX { get; set; } = -1;
        public int Screen1CursorPositionY { get; set; } = -1;
        public int Screen1Width { get; set; }
        public int Screen1Height { get; set; }
        /// <summary>
        /// Stored as an "X,Y" attribute by WriteProperties and parsed back by ReadProperties.
        /// </summary>
        public Point Screen1Point { get; set; }
        public bool Screen2Registered { get; set; }
        public int Screen2Width { get; set; }
        public int Screen2Height { get; set; }
        public Point Screen2Point { get; set; }
    }
}
