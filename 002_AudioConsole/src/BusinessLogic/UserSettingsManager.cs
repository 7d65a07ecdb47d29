/*
 * Keeps the application's user settings in one XML document and copies them between that document
 * and the settings objects held in fields. LoadSetup parses the file into the document and then
 * runs one loader per section; each loader finds its section by tag name and sets object
 * properties from the child elements. The Update methods work the other way, writing object
 * properties into the document already in memory, and SaveConfigFile writes that document to disk.
 * Alongside this sit per-operator files, an upgrade merge from a backup template, symbol sets with
 * their index array, and speech material associations.
 */
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using AudioConsole.Presentation.Forms;
using AudioConsole.Properties;
using Quadetor.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// There is one shared instance, reached through GetInstance, and all state lives in its
    /// fields. The settings objects are created with the instance and are then filled in place by
    /// each load rather than recreated. So when the next file lacks an element, the property keeps
    /// the value from the earlier file or the object's default. Loaders read from the parsed
    /// document; Update methods change it only in memory, and changes reach the file only through
    /// SaveConfigFile.
    /// </summary>
    public class UserSettingsManager
    {
        /// <summary>
        /// Created when the type is initialized, so every field initializer below has run before
        /// any caller can reach GetInstance.
        /// </summary>
        private static UserSettingsManager _instance = new UserSettingsManager();
        /// <summary>
        /// Path of the document that LoadSetup reads and SaveConfigFile() writes. It starts at
        /// UserSettings.xml in the startup folder and is changed only through SetupFile. For
        /// example, SwitchOperatorAndSettings points it at a per-operator copy under the
        /// UserSettings folder.
        /// </summary>
        private string _setupFile = Application.StartupPath + @"\UserSettings.xml";
        /// <summary>
        /// In-memory copy of the settings file. The loaders read from it and the Update methods
        /// edit it. LoadSetup and UpdateConfigFile replace it with a newly parsed document, which
        /// discards any edits that were not saved.
        /// </summary>
        private XmlDocument _setupData = new XmlDocument();
        /// <summary>
        /// Holds the configVersion attribute text set by LoadVersions. LoadBackupDocument converts
        /// it with Convert.ToInt32, so at that point it must be integer text; the empty initial
        /// value would throw FormatException there.
        /// </summary>
        private string _configVersion = "";
        /// <summary>
        /// Starts at -1 and is set by LoadVersions from the databaseVersion attribute of
        /// SetupElements.
        /// </summary>
        private int _databaseVersion = -1;
        /// <summary>
        /// One slot per child of the AirFrequencies element, matched by position. The eleven slots
        /// limit how many children LoadAirFrequencies and UpdateAirFrequencies can handle: a
        /// twelfth child indexes past the end and throws.
        /// </summary>
        private int[] _airFrequencies = new int[11];

        private GeneralSettings _generalSettings = new GeneralSettings();
        /// <summary>
        /// Maps each child element name of ControlKeys to its text. Entries are stored as the
        /// strings read from the file and are written back with ToString, so any value type put in
        /// later is saved as its text form.
        /// </summary>
        private System.Collections.Hashtable _controlKeys = new Hashtable();
        /// <summary>
        /// Same shape as the control key table, for SpeechControlKeys; its loader keeps the first
        /// of any repeated element name.
        /// </summary>
        private System.Collections.Hashtable _SpeechcontrolKeys = new Hashtable();
        /// <summary>
        /// Same shape, for the QuickSINControlKeys section, filled and written by the QuickSIN key
        /// methods.
        /// </summary>
        private System.Collections.Hashtable _QuickSINcontrolKeys = new Hashtable();
        /// <summary>
        /// Same shape, for the DualSpeechControlKeys section, filled and written by the dual speech
        /// key methods.
        /// </summary>
        private System.Collections.Hashtable _DualSpeechcontrolKeys = new Hashtable();

        private ManualTest _manualTest = new ManualTest();
        private AutomaticTestSettings _automaticTest = new AutomaticTestSettings();
        private SisiTestSetting _sisiTest = new SisiTestSetting();
        private CategorySettings _categorySettings = new CategorySettings();
        /// <summary>
        /// Category objects that LoadCategorySettings builds from the enabled category flags, in a
        /// fixed order. GetLoadedCategories hands out this same list, so anyone holding it sees it
        /// cleared and refilled on each load.
        /// </summary>
        private ArrayList _loadedCategoriesList = new ArrayList();
        private ManageAudiogramsSettings _manageAudiogramsSettings = new ManageAudiogramsSettings();
        private SpeechSettings _speechSettings = new SpeechSettings();
        private DualSpeechSettings _dualSpeechSettings = new DualSpeechSettings();
        private QuickSINSettings _quickSINSettings = new QuickSINSettings();
        private SpeechAudiogramLayout _speechAudiogramLayout = new SpeechAudiogramLayout();
        private ZenrefenSettings _zenrefenSettings = new ZenrefenSettings();

        /// <summary>
        /// Maps button element names under AudiogramLayout/LayoutButtons to their checked state:
        /// text "1" is true and any other text is false.
        /// </summary>
        private Dictionary<String, bool> _audiogramLayoutButtons = new Dictionary<String, bool>();
        /// <summary>
        /// Same mapping for the buttons under TympanogramLayout/LayoutButtons.
        /// </summary>
        private Dictionary<String, bool> _tympanogramLayoutButtons = new Dictionary<String, bool>();
        /// <summary>
        /// Maps each child of AudiogramCurvesToShow to a flag, with text "1" giving true.
        /// </summary>
        private Dictionary<String, bool> _audiogramCurvesToShow = new Dictionary<String, bool>();
        private AudiogramLayout _audiogramLayout = new AudiogramLayout();
        private TympanogramLayout _tympanogramLayout = new TympanogramLayout();

        /// <summary>
        /// Private, so _instance is the only object. Nothing is read here; the settings objects
        /// hold their defaults until LoadSetup has run.
        /// </summary>
        private UserSettingsManager()
        {
        }

        /// <summary>
        /// Returns the settings file path currently in use, so formatting the manager as a string
        /// shows which file it is bound to.
        /// </summary>
        public override string ToString()
        {
            return _setupFile;
        }

        /// <summary>
        /// Reads the file at _setupFile and fills every settings object. It returns an empty string
        /// on success, or the exception text when a loader fails. In that case the loaders after
        /// the failing one do not run, and those objects keep what they held before. Opening and
        /// parsing the file happen before the try, so a missing or malformed file throws to the
        /// caller instead of being returned as text.
        /// </summary>
        public string LoadSetup()
        {
            LogManager.GetInstance.AppendLineToLog("Loading items from config.xml file...");

            // Load configuration file to read from
            XmlTextReader readXML = new XmlTextReader(_setupFile);
            // With no resolver, the reader does not fetch external resources, such as a DTD the
            // file refers to.
            readXML.XmlResolver = null;
            // A new document is made on every load, so Update edits to the previous document that
            // were not saved are lost here.
            _setupData = new XmlDocument();
            _setupData.Load(readXML);
            readXML.Close();

            string nbrError = "";

            // These are cleared before the try. If a loader ahead of LoadControlKeys or
            // LoadCategorySettings throws, these collections are then empty rather than holding
            // entries from the previous file.
            _controlKeys.Clear();
            _loadedCategoriesList.Clear();

            // Four objects are appended to each association list so that indexes 0 to 3 exist when
            // LoadSpeechSettings and LoadDualSpeechSettings assign the WR1, WR2, MCL and UCL slots
            // by index. A slot with no matching element in the file keeps the object already at
            // that index.
            SpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            SpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            SpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            SpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            // The DualSpeechSettings property returns _dualSpeechSettings, the same object
            // LoadDualSpeechSettings fills, so these are the slots that loader overwrites.
            DualSpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            DualSpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            DualSpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());
            DualSpeechSettings.SpeechTestsAssociation.Add(new SpeechMaterialObject());

            // The loaders run in this order, and the first exception skips the rest. A missing
            // section makes GetElementsByTagName(...)[0] return null, and the next member access
            // throws NullReferenceException, which is caught below.
            try
            {
                LoadVersions();	// always load this first
                LoadManualTest();
                LoadAirFrequencies();
                LoadAutomaticTest();
                LoadAudiogramLayout();
                LoadManageAudiogramsSettings();
                LoadTympanogramLayout();
                LoadControlKeys();
                LoadSpeechControlKeys();
                LoadQuickSINControlKeys();
                LoadDualSpeechControlKeys();
                // Besides filling _generalSettings, this sets SessionManager's current operator
                // index and LogManager's logging flags.
                LoadGeneralSettings();
                LoadSisiTest();
                LoadCategorySettings();
                // LoadSymbolSets catches its own exceptions and only shows them in a message box,
                // so a symbol failure does not stop the loaders after it.
                LoadSymbolSets();
                // The card ID is passed through unchanged; an empty ID becomes "01" inside the
                // loader before it reaches SpeechMaterialManager.
                LoadSpeechSettings(SpeechSettings.CardID);
                LoadQuickSINSettings();
                LoadDualSpeechSettings(SpeechSettings.CardID);
                LoadSpeechAudiogramLayout();
                LoadZenrefenSettings();
                LogManager.GetInstance.AppendLineToLog("Finished loading items from config.xml file.");
            }
            catch (Exception e)
            {
                // The full exception text is shown to the user and logged, then returned. A caller
                // can tell success (empty string) from failure by the return value alone.
                MessageBox.Show(e.ToString());
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error loading items from config.xml file.", e);
                nbrError = e.ToString();
            }
            return nbrError;
        } // LoadSetup

        /// <summary>
        /// Writes the in-memory document to _setupFile as indented UTF-16 text, replacing the file.
        /// Only Update edits already applied to _setupData are included. Creating the writer
        /// happens outside the try, so a path that cannot be opened throws to the caller. Errors
        /// while writing are only printed to the console, and the writer is closed in every case.
        /// </summary>
        public void SaveConfigFile()
        {

            XmlTextWriter writeXML = new XmlTextWriter(_setupFile, System.Text.Encoding.Unicode);
            writeXML.Formatting = Formatting.Indented;
            try
            {
                _setupData.WriteTo(writeXML);
                writeXML.Flush();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString() + "From Setupmanager.cs SaveConfig()");
            }
            finally
            {
                writeXML.Close();
            }
        } // SaveConfigFile

        /// <summary>
        /// Works like SaveConfigFile() but writes to the given path. _setupFile is unchanged, so
        /// later loads and saves still use the current settings file.
        /// </summary>
        public void SaveConfigFile(string file)
        {

            XmlTextWriter writeXML = new XmlTextWriter(file, System.Text.Encoding.Unicode);
            writeXML.Formatting = Formatting.Indented;
            try
            {
                _setupData.WriteTo(writeXML);
                writeXML.Flush();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString() + "From Setupmanager.cs SaveConfig()");
            }
            finally
            {
                writeXML.Close();
            }
        } // SaveConfigFile

        /// <summary>
        /// Points _setupFile at the current operator's settings file and reloads everything. It
        /// then refreshes the main form, the settings form, the reports and the layout buttons from
        /// the new values. The operator whose ID is "999" uses the shared UserSettings.xml. Any
        /// other operator gets UserSettings\UserSettings{ID}.xml under the startup folder, created
        /// on first use as a copy of the shared file.
        /// </summary>
        public void SwitchOperatorAndSettings()
        {
            if (SessionManager.GetInstance.CurrentOperator.ID != "999")
            {
                // Builds the folder part "\UserSettings\". For example, operator ID "12" gives
                // StartupPath\UserSettings\UserSettings12.xml.
                string relativePath = "\\" + "UserSettings" + @"\";
                DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath + relativePath);
                FileInfo fileInfo = new FileInfo(Application.StartupPath + relativePath + "UserSettings" + SessionManager.GetInstance.CurrentOperator.ID + ".xml");
                FileInfo configurationFile = new FileInfo(Application.StartupPath + @"\UserSettings.xml");

                // The copy is made only when the folder or the file is missing, so an existing
                // per-operator file is not overwritten. The source is the shared UserSettings.xml,
                // not whichever file was in use before the switch.
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                    configurationFile.CopyTo(fileInfo.FullName);
                }
                else if (!fileInfo.Exists)
                    configurationFile.CopyTo(fileInfo.FullName);

                // Assigned through the property; nothing is read until LoadSetup runs below.
                SetupFile = fileInfo.FullName;

            }
            else
                SetupFile = Application.StartupPath + @"\UserSettings.xml";

            // The returned error text is not checked here. A failure shows only through
            // LoadSetup's message box and log, and the refresh calls below still run with whatever
            // values the objects hold.
            LoadSetup();

            // These calls come after LoadSetup so that each works from the newly loaded operator's
            // settings.
            MainForm.GetInstance.RefreshEnvironment();
            SettingsForm.GetInstance.SaveChanges();
            MainForm.GetInstance.LoadReports(SessionManager.GetInstance.DisplayMeasureType);
            MainForm.GetInstance.RightControl.SetLayoutButtonsCheckState();
        }

        /// <summary>
        /// Reads both version attributes from the first SetupElements element. The _configVersion
        /// it stores is what LoadBackupDocument compares with the backup template. A missing
        /// element or attribute throws NullReferenceException, which LoadSetup reports.
        /// </summary>
        public void LoadVersions()
        {
            XmlNode node = _setupData.GetElementsByTagName("SetupElements")[0];
            _configVersion = node.Attributes["configVersion"].Value;
            _databaseVersion = GeneralHelper.GetInstance.ConvertFromStringToInt(node.Attributes["databaseVersion"].Value);
        }

        /// <summary>
        /// Upgrades the user's file when the backup template in StartupPath\Backup has a higher
        /// configVersion. For example, user "3" and backup "5" call UpdateConfigFile(backupDoc, 3,
        /// 5); an equal or lower backup version changes nothing. Only FileNotFoundException is
        /// caught, and it shows a reinstall message. Other failures, such as a missing Backup
        /// folder or non-numeric version text, propagate to the caller.
        /// </summary>
        private void LoadBackupDocument()
        {
            string backupFile = Application.StartupPath + @"\Backup\UserSettings.xml";

            try
            {
                XmlDocument backupDoc = new XmlDocument();
                backupDoc.Load(backupFile);
                XmlNode backupNode = backupDoc.GetElementsByTagName("SetupElements")[0];
                string newConfigVersion = backupNode.Attributes["configVersion"].Value;

                // Compared as integers, so "10" counts as newer than "9", which a text comparison
                // would get wrong. LoadVersions must have run so that _configVersion holds the
                // user file's number.
                int configFileNumber = Convert.ToInt32(_configVersion);
                int backupFileNumber = Convert.ToInt32(newConfigVersion);

                if (configFileNumber < backupFileNumber)
                    UpdateConfigFile(backupDoc, configFileNumber, backupFileNumber);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(@"File not found: " + backupFile + "\nPlease reinstall AudioConsole.");
            }
        }

        /// <summary>
        /// Merges the user's values into the backup template, saves the merged template over
        /// _setupFile, and parses it back into _setupData. The result has the template's structure.
        /// Elements new in the template keep its defaults, user elements with no counterpart in the
        /// template are dropped, and matching elements carry the user's values and attributes.
        /// </summary>
        private void UpdateConfigFile(XmlDocument backupDoc, int oldversion, int newVersion)
        {
            // The merge starts from the children of both root elements, so the root elements and
            // their own attributes are not merged.
            UpdateNodeValues(_setupData.DocumentElement.ChildNodes, backupDoc.DocumentElement.ChildNodes);

            XmlNode backupNode = backupDoc.GetElementsByTagName("SetupElements")[0];
            // Set after the merge because, when SetupElements is below the root, the merge copies
            // the user's older configVersion attribute onto it. This puts the template's newer
            // number back before saving.
            backupNode.Attributes["configVersion"].Value = newVersion.ToString();
            // The merged template replaces the user's file on disk at once, so the upgrade is kept
            // even if no later save happens.
            backupDoc.Save(_setupFile);

            // Load configuration file to read from
            XmlTextReader readXML = new XmlTextReader(_setupFile);
            readXML.XmlResolver = null;
            _setupData = new XmlDocument();
            _setupData.Load(readXML);
            readXML.Close();
        }

        /// <summary>
        /// Recursively copies values from the user's nodes onto matching backup nodes. A match
        /// needs the same element name and the same parent element name. Each config node updates
        /// only the first matching backup node not updated yet, because of the break below.
        /// </summary>
        private void UpdateNodeValues(XmlNodeList configNodes, XmlNodeList backupNodes)
        {
            // Tracks the backup nodes already written at this level. It is local, so each
            // recursive call starts a fresh list for its own siblings.
            List<XmlNode> updatedBackupNodes = new List<XmlNode>();
            // Each user node is tried against the backup siblings in order. A user node with no
            // match changes nothing, and backup nodes left unmatched keep the template's values.
            // Example: a user ManualTest with StartIntervalDB 5, merged into a template ManualTest
            // with StartIntervalDB 10 and an extra element NewFlag set to 1, gives StartIntervalDB
            // 5 and NewFlag 1.
            foreach (XmlNode configNode in configNodes)
            {
                // An element's text is a child node named "#text", and text nodes match one
                // another under the rule below. So for a leaf with text on both sides, the code
                // recurses one level and the text node takes the user's value through the
                // InnerText branch. When either side has no text, InnerText is set directly, so an
                // empty user element also empties the template's value.
                foreach (XmlNode backupNode in backupNodes)
                {
                    // Matching is by name, and among repeated sibling names (for example the four
                    // SpeechMaterialAssociation elements) by position: the n-th config node of a
                    // name updates the n-th backup node of that name.
                    if (configNode.Name == backupNode.Name && configNode.ParentNode.Name == backupNode.ParentNode.Name && !updatedBackupNodes.Contains(backupNode))
                    {
                        #region Insert new attribute (category) to all sets in SymbolSets
                        // Copies of the attributes from the user's node (made in the backup
                        // document) are set on the backup node, overwriting same-named ones and
                        // adding any the backup lacks. Attributes found only in the backup are
                        // kept, which is how new attributes reach existing sets.
                        if (configNode.Attributes != null && configNode.Attributes.Count > 0)
                        {
                            foreach (XmlNode configNodeAttribute in configNode.Attributes)
                            {
                                // ImportNode makes a copy owned by the backup document. This is
                                // needed because an attribute from another document cannot be
                                // attached to a node of this one.
                                XmlNode backupNodeAttribute = backupNode.OwnerDocument.ImportNode(configNodeAttribute, true);
                                if (backupNode.Attributes.GetNamedItem(configNodeAttribute.Name) != null)
                                    backupNode.Attributes.SetNamedItem(backupNodeAttribute);
                                else
                                    backupNode.Attributes.Append(backupNodeAttribute as XmlAttribute);
                            }
                        }
                        #endregion

                        #region Special case normcurves in speechsettings
                        // The user's NormCurves content replaces the template's completely, so the
                        // user's curve list is kept as a whole rather than merged child by child.
                        // The else below still belongs to this if; the region markers do not break
                        // the chain.
                        if (configNode.Name == "NormCurves" && backupNode.Name == "NormCurves")
                        {
                            backupNode.InnerXml = configNode.InnerXml;
                        }
                        #endregion
                        else if (configNode.HasChildNodes && backupNode.HasChildNodes)
                            UpdateNodeValues(configNode.ChildNodes, backupNode.ChildNodes);
                        else
                            backupNode.InnerText = configNode.InnerText;

                        // Marking the node stops a later user node with the same name from
                        // overwriting it, which produces the positional pairing of repeated names
                        // described above.
                        updatedBackupNodes.Add(backupNode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the text of each AirFrequencies child's first child node into _airFrequencies by
        /// position, so the file's order becomes the array's order. More than eleven children
        /// overflow the array and throw; with fewer, the remaining slots keep their earlier values.
        /// Each child needs a child node of its own, its text, or ChildNodes[0] is null and throws.
        /// </summary>
        public void LoadAirFrequencies()
        {
            XmlNodeList Nodes = this._setupData.GetElementsByTagName("AirFrequencies")[0].ChildNodes;

            for (int i = 0; i < Nodes.Count; i++)
                _airFrequencies[i] = GeneralHelper.GetInstance.ConvertFromStringToInt(Nodes[i].ChildNodes[0].InnerText);
        }

        /// <summary>
        /// Writes the array back into the positions LoadAirFrequencies read, so it relies on the
        /// children still being in that order. Setting InnerText on the first grandchild replaces
        /// that text node's value.
        /// </summary>
        public void UpdateAirFrequencies()
        {
            XmlNodeList Nodes = this._setupData.GetElementsByTagName("AirFrequencies")[0].ChildNodes;

            for (int i = 0; i < Nodes.Count; i++)
                Nodes[i].ChildNodes[0].InnerText = _airFrequencies[i].ToString();
        }

        /// <summary>
        /// Rebuilds SymbolManager's symbol sets and custom letters from the document. Only Set
        /// elements whose isCurrent attribute is "1" are loaded; each is named "Current" and marked
        /// current, and the others are skipped. Any exception, such as a missing attribute or a
        /// missing CustomLetters element, is shown in a message box and not rethrown, so LoadSetup
        /// continues. Sets added before the failure stay in the list.
        /// </summary>
        public void LoadSymbolSets()
        {
            try
            {
                SymbolSet symbolSet = null;

                // Load active set
                XmlNodeList symbolSetNodes = this._setupData.GetElementsByTagName("Set");
                // Cleared before filling, so after this call the list holds only sets from the
                // current document.
                SymbolManager.GetInstance.SymbolSets.Clear();
                for (int i = 0; i < symbolSetNodes.Count; ++i)
                {
                    if (symbolSetNodes[i].Attributes["isCurrent"].Value == "1")
                    {
                        // The id attribute must fit in a 16-bit integer, or Convert.ToInt16 throws
                        // and the catch below reports it.
                        symbolSet = new SymbolSet(Convert.ToInt16(symbolSetNodes[i].Attributes["id"].Value), "Current", "Current Symbol Set", true);
                        // LoadSymbols also writes each symbol into SymbolManager's index array.
                        // With more than one current set, a later set overwrites the entries of
                        // earlier sets for the same symbol names. If LoadSymbols fails, Symbols is
                        // null.
                        symbolSet.Symbols = LoadSymbols(symbolSetNodes[i]);
                        SymbolManager.GetInstance.SymbolSets.Add(symbolSet);
                    }
                }

                // Load custom letters
                symbolSetNodes = this._setupData.GetElementsByTagName("CustomLetters");
                SymbolManager.GetInstance.CustomLetters.Clear();
                // Letters are stored as one string separated by '#': "A#B#C" gives "A", "B" and
                // "C", and an empty element gives a single empty entry.
                string[] customLetters = symbolSetNodes[0].InnerText.Split('#');
                foreach (string letter in customLetters)
                    SymbolManager.GetInstance.CustomLetters.Add(letter);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Turns the children of a Set element into a map from element name to symbol ID, read from
        /// the text, and fills the index array as it goes. It returns null if any child fails:
        /// non-numeric text, a value outside the 16-bit range, a repeated element name
        /// (Dictionary.Add throws), or a name too short for SetSymbolIDInIndexArray. Index entries
        /// written before the failure stay.
        /// </summary>
        public Dictionary<string, int> LoadSymbols(XmlNode node)
        {
            try
            {
                Dictionary<string, int> symbols = new Dictionary<string, int>();
                int symbolID;

                foreach (XmlNode child in node.ChildNodes)
                {
                    // Parsed as a 16-bit value even though the map holds int, so text such as
                    // "40000" throws OverflowException.
                    symbolID = Convert.ToInt16(child.InnerText);
                    symbols.Add(child.Name, symbolID);
                    SetSymbolIDInIndexArray(child.Name, symbolID);
                }
                return symbols;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString() + "From Setupmanager.cs Dictionary()");
                return null;
            }
        }

        /// <summary>
        /// Derives a symbol's four index coordinates from its element name and stores the ID there.
        /// The first four characters choose the output, substrings choose the curve type,
        /// "WITH_MASK" sets the mask index to 1, and "NOT_HEARD" sets the status to NoResponse.
        /// Example: "AC_L_UNAID_HL_WITH_MASK_NOT_HEARD" is stored at [AirConductorLeft, HL_UnAided,
        /// 1, NoResponse]. A name shorter than four characters throws in Substring.
        /// </summary>
        private void SetSymbolIDInIndexArray(string name, int symbolID)
        {
            // These are the defaults when the name says nothing else. An unknown prefix leaves
            // NoSignalOutput and a name with no curve token leaves NoCurve, and both are still
            // used as indexes below.
            SignalOutput signalOutput = SignalOutput.NoSignalOutput;
            AudioPointStatus audioPointStatus = AudioPointStatus.Heard;
            CurveType curveType = CurveType.NoCurve;
            int maskLevelSymbols = 0;

            string abc = name.Substring(0, 4);
            switch (abc)
            {
                case "AC_L": signalOutput = SignalOutput.AirConductorLeft; break;
                case "AC_R": signalOutput = SignalOutput.AirConductorRight; break;
                case "AC_B": signalOutput = SignalOutput.AirConductorBinaural; break;
                case "BC_L": signalOutput = SignalOutput.BoneConductorLeft; break;
                case "BC_R": signalOutput = SignalOutput.BoneConductorRight; break;
                case "BC_B": signalOutput = SignalOutput.BoneConductorBinaural; break;
                case "FF_L": signalOutput = SignalOutput.FreeFieldLeft; break;
                case "FF_R": signalOutput = SignalOutput.FreeFieldRight; break;
                case "FF_B": signalOutput = SignalOutput.FreeFieldBinaural; break;
                case "IP_L": signalOutput = SignalOutput.InsertPhoneLeft; break;
                case "IP_R": signalOutput = SignalOutput.InsertPhoneRight; break;
                case "IP_B": signalOutput = SignalOutput.InsertPhoneBinaural; break;
                // WEBR fixes both the output and the curve, and the token checks below are skipped
                // for it, so a Weber symbol is stored at mask index 0 with status Heard whatever
                // else its name contains.
                case "WEBR": signalOutput = SignalOutput.BoneWeber;
                    curveType = CurveType.HL_UnAided; break;
            }

            if (abc != "WEBR")
            {
                // Each UNAID_ token is tested before its AID_ form because "AID_HL" is also a
                // substring of "UNAID_HL". Testing AID_HL first would file unaided names as aided;
                // the WR tokens follow the same order.
                if (name.IndexOf("UNAID_HL") != -1)
                    curveType = CurveType.HL_UnAided;
                else if (name.IndexOf("UNAID_MCL") != -1)
                    curveType = CurveType.MCL_UnAided;
                else if (name.IndexOf("UNAID_UCL") != -1)
                    curveType = CurveType.UCL_UnAided;

                else if (name.IndexOf("AID_HL") != -1)
                    curveType = CurveType.HL_Aided;
                else if (name.IndexOf("AID_MCL") != -1)
                    curveType = CurveType.MCL_Aided;
                else if (name.IndexOf("AID_UCL") != -1)
                    curveType = CurveType.UCL_Aided;

                else if (name.IndexOf("UNAID_WR1") != -1)
                    curveType = CurveType.WR1_UnAided;
                else if (name.IndexOf("UNAID_WR2") != -1)
                    curveType = CurveType.WR2_UnAided;
                else if (name.IndexOf("UNAID_WR3") != -1)
                    curveType = CurveType.WR3_UnAided;
                else if (name.IndexOf("AID_WR1") != -1)
                    curveType = CurveType.WR1_Aided;
                else if (name.IndexOf("AID_WR2") != -1)
                    curveType = CurveType.WR2_Aided;
                else if (name.IndexOf("AID_WR3") != -1)
                    curveType = CurveType.WR3_Aided;
                else if (name.IndexOf("PROTECTED") != -1)
                {
                    // The digit test looks at the whole name, so a "1" anywhere picks User1 before
                    // "2" is checked. A PROTECTED name with neither digit keeps NoCurve.
                    if (name.Contains("1"))
                        curveType = CurveType.User1;
                    else if (name.Contains("2"))
                        curveType = CurveType.User2;
                }

                // This is checked separately from the curve chain, so any non-Weber name can carry
                // the mask marker and the not-heard marker in any combination.
                if (name.IndexOf("WITH_MASK") != -1)
                    maskLevelSymbols = 1;

                if (name.IndexOf("NOT_HEARD") != -1)
                    audioPointStatus = AudioPointStatus.NoResponse;
            }
            // The enum values are cast straight to array indexes, so each must lie within the
            // bounds of its dimension of SymbolSetIndexArray.
            SymbolManager.GetInstance.SymbolSetIndexArray[(int)signalOutput, (int)curveType, maskLevelSymbols, (int)audioPointStatus] = symbolID;
        }

        /// <summary>
        /// Rebuilds the SymbolSets element from SymbolManager. All its children are removed, then
        /// one Set is appended per symbol set, with id, isCurrent and one child per symbol, and
        /// finally CustomLetters. After LoadSymbolSets alone the manager holds only the sets marked
        /// current, so those are the ones written. Exceptions are shown in a message box, leaving
        /// the element as far as it was rebuilt.
        /// </summary>
        public void UpdateSymbolSets()
        {
            try
            {
                XmlNode rootNode = this._setupData.GetElementsByTagName("SymbolSets")[0];
                // RemoveAll drops the element's attributes as well as its children.
                rootNode.RemoveAll();
                foreach (SymbolSet set in SymbolManager.GetInstance.SymbolSets)
                {
                    XmlNode setNode = this._setupData.CreateElement("Set");
                    // isCurrent is written as "1" or "0", the form LoadSymbolSets tests for.
                    XmlAttribute idAttribute = this._setupData.CreateAttribute("id"); idAttribute.Value = set.Id.ToString();
                    XmlAttribute currentAttribute = this._setupData.CreateAttribute("isCurrent"); currentAttribute.Value = (set.Current) ? "1" : "0";
                    setNode.Attributes.Append(idAttribute);
                    setNode.Attributes.Append(currentAttribute);
                    foreach (KeyValuePair<string, int> pair in set.Symbols)
                    {
                        // Each symbol name becomes an element name, so it must be a valid XML name
                        // or CreateElement throws.
                        XmlNode child = this._setupData.CreateElement(pair.Key);
                        child.InnerText = pair.Value.ToString();
                        setNode.AppendChild(child);
                    }
                    rootNode.AppendChild(setNode);
                }
                XmlNode customLetters = this._setupData.CreateElement("CustomLetters");
                StringBuilder sb = new StringBuilder();
                foreach (string letter in SymbolManager.GetInstance.CustomLetters)
                    sb.Append(letter + "#");
                string letters = sb.ToString();
                customLetters.InnerText = letters.Substring(0, letters.Length - 1);
                rootNode.AppendChild(customLetters);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Fills the four speech test association slots and the SpeechSettings object from the
        /// document, then decrypts the speech material text and loads the norm curves. An empty
        /// card ID is replaced by "01" before it is passed to SetTagString. Numeric elements use
        /// Convert.ToInt32, so non-numeric text throws and, through LoadSetup, stops the loaders
        /// after this one.
        /// </summary>
        public void LoadSpeechSettings(string _cardId)
        {
            if (_cardId == "")
                _cardId = "01";

            XmlNodeList speechMaterialNodes = _setupData.GetElementsByTagName("SpeechMaterialAssociation");

            // Each association element becomes a new object. Its name attribute picks the slot:
            // WR1 to 0, WR2 to 1, MCL to 2 and UCL to 3, and the short name is then replaced with
            // localized text. Elements with any other name are built and discarded, and a later
            // element with the same name replaces an earlier one.
            foreach (XmlNode node in speechMaterialNodes)
            {
                SpeechMaterialObject _speechMaterialObject = new SpeechMaterialObject();
                _speechMaterialObject.DisplayAssociationToString = true;
                // enabled must be exactly "1" to count as true. A missing enabled or name
                // attribute makes the indexer return null, and the .Value access throws.
                _speechMaterialObject.Enabled = node.Attributes["enabled"].Value == "1" ? true : false;
                _speechMaterialObject.SpeechShortTestName = node.Attributes["name"].Value;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "ID")
                        _speechMaterialObject.SpeechMaterialID = Convert.ToInt32(child.InnerText);
                    if (child.Name == "Type")
                        _speechMaterialObject.SpeechMaterialType = Convert.ToInt32(child.InnerText);
                    if (child.Name == "Group")
                        _speechMaterialObject.SpeechMaterialGroup = Convert.ToInt32(child.InnerText);
                }
                if (_speechMaterialObject.SpeechShortTestName == "WR1")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR1_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR1);
                    SpeechSettings.SpeechTestsAssociation[0] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "WR2")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR2_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR2);
                    SpeechSettings.SpeechTestsAssociation[1] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "MCL")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_MCL_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_MCL_SpeechTest);
                    SpeechSettings.SpeechTestsAssociation[2] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "UCL")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_UCL_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_UCL_SpeechTest);
                    SpeechSettings.SpeechTestsAssociation[3] = _speechMaterialObject; ;
                }
            }

            // Only the first SpeechSettings element is read. Children are matched by name, so
            // their order does not matter, and a repeated name takes the value of the last one.
            XmlNode node1 = _setupData.GetElementsByTagName("SpeechSettings")[0];
            foreach (XmlNode child in node1.ChildNodes)
            {
                if (child.Name == "SpeechTableIndex")
                    _speechSettings.SpeechTableIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechSource")
                    _speechSettings.SpeechSource = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechTest")
                    _speechSettings.SpeechTest = Convert.ToInt32(child.InnerText);
                // The PTA flags map by frequency to indexes 0 to 10 in ascending order; for
                // example PTA_1000 goes to 4 and PTA_8000 to 10. "1" is true and any other text is
                // false.
                if (child.Name == "PTA_125")
                    _speechSettings.PTAFrequencies[0] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_250")
                    _speechSettings.PTAFrequencies[1] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_500")
                    _speechSettings.PTAFrequencies[2] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_750")
                    _speechSettings.PTAFrequencies[3] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_1000")
                    _speechSettings.PTAFrequencies[4] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_1500")
                    _speechSettings.PTAFrequencies[5] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_2000")
                    _speechSettings.PTAFrequencies[6] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_3000")
                    _speechSettings.PTAFrequencies[7] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_4000")
                    _speechSettings.PTAFrequencies[8] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_6000")
                    _speechSettings.PTAFrequencies[9] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_8000")
                    _speechSettings.PTAFrequencies[10] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "WordTimeInterval")
                    _speechSettings.WordTimeInterval = Convert.ToInt32(child.InnerText);
                if (child.Name == "WordDelay")
                    _speechSettings.WordDelay = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_TalkBackMic")
                    _speechSettings.VolumeTalkBackMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_TalkThroughMic")
                    _speechSettings.VolumeTalkThroughMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_MonitorWavFile")
                    _speechSettings.VolumeMonitorWavFile = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_OperatorHeadset")
                    _speechSettings.VolumeOperatorHeadset = Convert.ToInt32(child.InnerText);
                if (child.Name == "BufferMultiplier")
                    _speechSettings.BufferMultiplier = Convert.ToInt32(child.InnerText);
                if (child.Name == "AutoTalkBack")
                    _speechSettings.AutoTalkBack = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    _speechSettings.DisplayNoOperatorHeadsetWarning = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "SpeechCalibrationOffsetHeadPhones")
                    _speechSettings.SpeechCalibrationOffsetHeadPhones = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechCalibrationOffsetFreeField")
                    _speechSettings.SpeechCalibrationOffsetFreeField = Convert.ToInt32(child.InnerText);
                if (child.Name == "TalkForwardCalibrationOffset")
                    _speechSettings.TalkForwardCalibrationOffset = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultStartSpeechdBLevel")
                    _speechSettings.DefaultStartSpeechdBLevel = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultStartSpeechMaskingdBLevel")
                    _speechSettings.DefaultStartSpeechMaskingdBLevel = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechMaterialInitialized")
                    _speechSettings.SpeechMaterialInitialized = (child.InnerText.Equals("1") ? true : false);

                // The stored SPMM text is kept as read in EncryptedString, and its decrypted form
                // is passed to SpeechMaterialManager together with the card ID.
                if (child.Name == "SPMM")
                {
                    SpeechMaterialManager.GetInstance.EncryptedString = child.InnerText;
                    SpeechMaterialManager.GetInstance.SetTagString(EncryptionManager.GetInstance.AESDecrypt(child.InnerText), _cardId);

                }

                // Each child of NormCurves must have output and type attributes, and its text is
                // split on '#' into the curve strings. UpdateNormCurve writes the elements back
                // with the same two attributes.
                if (child.Name == "NormCurves")
                {
                    foreach (XmlNode normNode in child.ChildNodes)
                    {
                        string output = normNode.Attributes["output"].Value;
                        string type = normNode.Attributes["type"].Value;
                        string[] curveStrings = normNode.InnerText.Split('#');
                        _speechSettings.LoadNormCurves(output, type, curveStrings);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same scheme as LoadSpeechSettings for the DualSpeechMaterialAssociation
        /// elements and the DualSpeechSettings section, filling _dualSpeechSettings. It also reads
        /// both channels' start levels and output indexes. Unlike the single speech loader, it does
        /// not handle SPMM or norm curves.
        /// </summary>
        public void LoadDualSpeechSettings(string _cardId)
        {
            if (_cardId == "")
                _cardId = "01";

            // Slots are assigned on _dualSpeechSettings directly. LoadSetup's four objects were
            // added through the DualSpeechSettings property, which returns this same object, so
            // indexes 0 to 3 are there.
            XmlNodeList speechMaterialNodes = _setupData.GetElementsByTagName("DualSpeechMaterialAssociation");

            foreach (XmlNode node in speechMaterialNodes)
            {
                SpeechMaterialObject _speechMaterialObject = new SpeechMaterialObject();
                _speechMaterialObject.DisplayAssociationToString = true;
                _speechMaterialObject.Enabled = node.Attributes["enabled"].Value == "1" ? true : false;
                _speechMaterialObject.SpeechShortTestName = node.Attributes["name"].Value;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "ID")
                        _speechMaterialObject.SpeechMaterialID = Convert.ToInt32(child.InnerText);
                    if (child.Name == "Type")
                        _speechMaterialObject.SpeechMaterialType = Convert.ToInt32(child.InnerText);
                    if (child.Name == "Group")
                        _speechMaterialObject.SpeechMaterialGroup = Convert.ToInt32(child.InnerText);
                }
                if (_speechMaterialObject.SpeechShortTestName == "WR1")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR1_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR1);
                    _dualSpeechSettings.SpeechTestsAssociation[0] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "WR2")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR2_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_WR2);
                    _dualSpeechSettings.SpeechTestsAssociation[1] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "MCL")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_MCL_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_MCL_SpeechTest);
                    _dualSpeechSettings.SpeechTestsAssociation[2] = _speechMaterialObject; ;
                }
                else if (_speechMaterialObject.SpeechShortTestName == "UCL")
                {
                    _speechMaterialObject.SpeechAssociation = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_UCL_Association);
                    _speechMaterialObject.SpeechShortTestName = LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_UCL_SpeechTest);
                    _dualSpeechSettings.SpeechTestsAssociation[3] = _speechMaterialObject; ;
                }
            }

            // Numeric children use Convert.ToInt32 and throw on non-numeric text; flags need
            // exactly "1". Children absent from the file leave the object's current values.
            XmlNode node1 = _setupData.GetElementsByTagName("DualSpeechSettings")[0];
            foreach (XmlNode child in node1.ChildNodes)
            {
                if (child.Name == "SpeechTableIndex")
                    _dualSpeechSettings.SpeechTableIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechTest")
                    _dualSpeechSettings.SpeechTest = Convert.ToInt32(child.InnerText);
                if (child.Name == "PTA_125")
                    _dualSpeechSettings.PTAFrequencies[0] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_250")
                    _dualSpeechSettings.PTAFrequencies[1] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_500")
                    _dualSpeechSettings.PTAFrequencies[2] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_750")
                    _dualSpeechSettings.PTAFrequencies[3] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_1000")
                    _dualSpeechSettings.PTAFrequencies[4] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_1500")
                    _dualSpeechSettings.PTAFrequencies[5] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_2000")
                    _dualSpeechSettings.PTAFrequencies[6] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_3000")
                    _dualSpeechSettings.PTAFrequencies[7] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_4000")
                    _dualSpeechSettings.PTAFrequencies[8] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_6000")
                    _dualSpeechSettings.PTAFrequencies[9] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTA_8000")
                    _dualSpeechSettings.PTAFrequencies[10] = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "Volume_TalkBackMic")
                    _dualSpeechSettings.VolumeTalkBackMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_TalkThroughMic")
                    _dualSpeechSettings.VolumeTalkThroughMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_MonitorWavFile")
                    _dualSpeechSettings.VolumeMonitorWavFile = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_OperatorHeadset")
                    _dualSpeechSettings.VolumeOperatorHeadset = Convert.ToInt32(child.InnerText);
                if (child.Name == "BufferMultiplier")
                    _dualSpeechSettings.BufferMultiplier = Convert.ToInt32(child.InnerText);
                if (child.Name == "AutoTalkBack")
                    _dualSpeechSettings.AutoTalkBack = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    _dualSpeechSettings.DisplayNoOperatorHeadsetWarning = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "SpeechCalibrationOffsetHeadPhones")
                    _dualSpeechSettings.SpeechCalibrationOffsetHeadPhones = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechCalibrationOffsetFreeField")
                    _dualSpeechSettings.SpeechCalibrationOffsetFreeField = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultStartCH1dBLevel")
                    _dualSpeechSettings.DefaultStartCH1dBLevel = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultStartCH2dBLevel")
                    _dualSpeechSettings.DefaultStartCH2dBLevel = Convert.ToInt32(child.InnerText);
                if (child.Name == "CH1OutputIndex")
                    _dualSpeechSettings.CH1OutputIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "CH2OutputIndex")
                    _dualSpeechSettings.CH2OutputIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "SpeechMaterialInitialized")
                    _dualSpeechSettings.SpeechMaterialInitialized = (child.InnerText.Equals("1") ? true : false);
            }
        }


        /// <summary>
        /// Reads the QuickSINSettings section by child name into _quickSINSettings. Integers go
        /// through Convert.ToInt32, and flags are true only for "1". Unknown elements are ignored,
        /// and absent ones leave the previous values.
        /// </summary>
        public void LoadQuickSINSettings()
        {
            XmlNode node = _setupData.GetElementsByTagName("QuickSINSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Volume_TalkBackMic")
                    _quickSINSettings.VolumeTalkBackMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_TalkThroughMic")
                    _quickSINSettings.VolumeTalkThroughMic = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_MonitorWavFile")
                    _quickSINSettings.VolumeMonitorWavFile = Convert.ToInt32(child.InnerText);
                if (child.Name == "Volume_OperatorHeadset")
                    _quickSINSettings.VolumeOperatorHeadset = Convert.ToInt32(child.InnerText);
                if (child.Name == "BufferMultiplier")
                    _quickSINSettings.BufferMultiplier = Convert.ToInt32(child.InnerText);
                if (child.Name == "AutoTalkBack")
                    _quickSINSettings.AutoTalkBack = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    _quickSINSettings.DisplayNoOperatorHeadsetWarning = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "QuickSINCalibrationOffsetHeadPhones")
                    _quickSINSettings.QuickSINCalibrationOffsetHeadPhones = Convert.ToInt32(child.InnerText);
                if (child.Name == "QuickSINCalibrationOffsetFreeField")
                    _quickSINSettings.QuickSINCalibrationOffsetFreeField = Convert.ToInt32(child.InnerText);
                if (child.Name == "TalkForwardCalibrationOffset")
                    _quickSINSettings.TalkForwardCalibrationOffset = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultStartQuickSINdBLevel")
                    _quickSINSettings.DefaultStartQuickSINdBLevel = Convert.ToInt32(child.InnerText);
                if (child.Name == "PTAMiniatureSplitterDistance")
                    _quickSINSettings.PTAMiniatureSplitterDistance = Convert.ToInt32(child.InnerText);
                if (child.Name == "LockQuickSINViewSplitter")
                    _quickSINSettings.LockQuickSINViewSplitter = (child.InnerText.Equals("1") ? true : false);
            }
        }

        /// <summary>
        /// Only ZenrefenStartLevel is read. It must fit in a 16-bit integer.
        /// </summary>
        public void LoadZenrefenSettings()
        {
            XmlNode node = _setupData.GetElementsByTagName("ZenrefenSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                // Other children of the section are skipped; a repeated ZenrefenStartLevel takes
                // the last value.
                if (child.Name == "ZenrefenStartLevel")
                    _zenrefenSettings.ZenrefenStartLevel = Convert.ToInt16(child.InnerText);
            }
        }

        /// <summary>
        /// Writes _speechAudiogramLayout into the existing SpeechAudiogramLayout children: flags as
        /// "1" or "0", numbers with ToString, colors with ColorTranslator.ToHtml, and the graph
        /// letters as plain text. Only elements already in the file are written, and a property
        /// with no element is not added. The names match those LoadSpeechAudiogramLayout reads.
        /// </summary>
        public void UpdateSpeechAudiogramLayout()
        {
            XmlNode node = _setupData.GetElementsByTagName("SpeechAudiogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "AudiogramRotated") child.InnerText = (_speechAudiogramLayout.AudiogramRotated) ? "1" : "0";
                if (child.Name == "DualAudiogram") child.InnerText = (_speechAudiogramLayout.DualAudiogram) ? "1" : "0";
                if (child.Name == "ShowHVscale") child.InnerText = (_speechAudiogramLayout.ShowHVscale) ? "1" : "0";
                if (child.Name == "ShowHLmidleSPLbottomscale") child.InnerText = (_speechAudiogramLayout.ShowHLmidleSPLbottomscale) ? "1" : "0";

                if (child.Name == "IcaMarkLineSoftVal") child.InnerText = _speechAudiogramLayout.IcaMarkLineSoftVal.ToString();
                if (child.Name == "IcaMarkLineModerateVal") child.InnerText = _speechAudiogramLayout.IcaMarkLineModerateVal.ToString();
                if (child.Name == "IcaMarkLineHardVal") child.InnerText = _speechAudiogramLayout.IcaMarkLineHardVal.ToString();

                // ToHtml writes known colors by name and others as #RRGGBB, so the alpha channel
                // is not stored and FromHtml reads back an opaque color.
                if (child.Name == "IcaMarkLineSoftColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_speechAudiogramLayout.IcaMarkLineSoftColor);
                if (child.Name == "IcaMarkLineModerateColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_speechAudiogramLayout.IcaMarkLineModerateColor);
                if (child.Name == "IcaMarkLineHardColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_speechAudiogramLayout.IcaMarkLineHardColor);

                if (child.Name == "ShowIcaMarkLineSoft") child.InnerText = (_speechAudiogramLayout.ShowIcaMarkLineSoft) ? "1" : "0";
                if (child.Name == "ShowIcaMarkLineModerate") child.InnerText = (_speechAudiogramLayout.ShowIcaMarkLineModerate) ? "1" : "0";
                if (child.Name == "ShowIcaMarkLineHard") child.InnerText = (_speechAudiogramLayout.ShowIcaMarkLineHard) ? "1" : "0";

                if (child.Name == "ShowNormCurvMultiSyllabicPhone") child.InnerText = (_speechAudiogramLayout.ShowNormCurvMultiSyllabicPhone) ? "1" : "0";
                if (child.Name == "ShowNormCurvSingleSyllabicPhone") child.InnerText = (_speechAudiogramLayout.ShowNormCurvSingleSyllabicPhone) ? "1" : "0";
                if (child.Name == "ShowNormCurvMultiSyllabicFF") child.InnerText = (_speechAudiogramLayout.ShowNormCurvMultiSyllabicFF) ? "1" : "0";
                if (child.Name == "ShowNormCurvSingleSyllabicFF") child.InnerText = (_speechAudiogramLayout.ShowNormCurvSingleSyllabicFF) ? "1" : "0";

                if (child.Name == "Show50procentHelpCutLine") child.InnerText = (_speechAudiogramLayout.Show50procentHelpCutLine) ? "1" : "0";
                if (child.Name == "ShowSpeechAudioGram") child.InnerText = (_speechAudiogramLayout.ShowSpeechAudioGram) ? "1" : "0";

                if (child.Name == "LineBetweenSymbolsTransparency") child.InnerText = _speechAudiogramLayout.LineBetweenSymbolsTransparency.ToString();
                if (child.Name == "SingleSyllabicGraphLetter") child.InnerText = _speechAudiogramLayout.SingleSyllabicGraphLetter;
                if (child.Name == "MultiSyllabicGraphLetter") child.InnerText = _speechAudiogramLayout.MultiSyllabicGraphLetter;

                if (child.Name == "ShowPTAMiniature") child.InnerText = (_speechAudiogramLayout.ShowPTAMiniature) ? "1" : "0";
                if (child.Name == "PTAMiniatureSplitterDistance") child.InnerText = _speechAudiogramLayout.PTAMiniatureSplitterDistance.ToString();
                if (child.Name == "LockSpeechViewSplitter") child.InnerText = (_speechAudiogramLayout.LockSpeechViewSplitter) ? "1" : "0";
            }
        }

        /// <summary>
        /// Reverse of UpdateSpeechAudiogramLayout. Most numbers go through GeneralHelper's
        /// conversion, but PTAMiniatureSplitterDistance uses Convert.ToInt32 and throws on
        /// non-numeric text. Colors are parsed with ColorTranslator.FromHtml, which accepts both
        /// names and #RRGGBB text.
        /// </summary>
        public void LoadSpeechAudiogramLayout()
        {
            XmlNode node = _setupData.GetElementsByTagName("SpeechAudiogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "AudiogramRotated") _speechAudiogramLayout.AudiogramRotated = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "DualAudiogram") _speechAudiogramLayout.DualAudiogram = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowHVscale") _speechAudiogramLayout.ShowHVscale = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowHLmidleSPLbottomscale") _speechAudiogramLayout.ShowHLmidleSPLbottomscale = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "IcaMarkLineSoftVal") _speechAudiogramLayout.IcaMarkLineSoftVal = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "IcaMarkLineModerateVal") _speechAudiogramLayout.IcaMarkLineModerateVal = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "IcaMarkLineHardVal") _speechAudiogramLayout.IcaMarkLineHardVal = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);

                if (child.Name == "IcaMarkLineSoftColor") _speechAudiogramLayout.IcaMarkLineSoftColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "IcaMarkLineModerateColor") _speechAudiogramLayout.IcaMarkLineModerateColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "IcaMarkLineHardColor") _speechAudiogramLayout.IcaMarkLineHardColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);

                if (child.Name == "ShowIcaMarkLineSoft") _speechAudiogramLayout.ShowIcaMarkLineSoft = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowIcaMarkLineModerate") _speechAudiogramLayout.ShowIcaMarkLineModerate = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowIcaMarkLineHard") _speechAudiogramLayout.ShowIcaMarkLineHard = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "ShowNormCurvMultiSyllabicPhone") _speechAudiogramLayout.ShowNormCurvMultiSyllabicPhone = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "ShowNormCurvSingleSyllabicPhone") _speechAudiogramLayout.ShowNormCurvSingleSyllabicPhone = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "ShowNormCurvMultiSyllabicFF") _speechAudiogramLayout.ShowNormCurvMultiSyllabicFF = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "ShowNormCurvSingleSyllabicFF") _speechAudiogramLayout.ShowNormCurvSingleSyllabicFF = (child.InnerText.Equals("1") ? true : false);

                if (child.Name == "Show50procentHelpCutLine") _speechAudiogramLayout.Show50procentHelpCutLine = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "ShowSpeechAudioGram") _speechAudiogramLayout.ShowSpeechAudioGram = (child.InnerText.Equals("1") ? true : false);

                if (child.Name == "LineBetweenSymbolsTransparency") _speechAudiogramLayout.LineBetweenSymbolsTransparency = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                // The letters are taken as the raw text, so any whitespace around them in the
                // element is kept.
                if (child.Name == "SingleSyllabicGraphLetter") _speechAudiogramLayout.SingleSyllabicGraphLetter = child.InnerText;
                if (child.Name == "MultiSyllabicGraphLetter") _speechAudiogramLayout.MultiSyllabicGraphLetter = child.InnerText;

                if (child.Name == "ShowPTAMiniature") _speechAudiogramLayout.ShowPTAMiniature = (child.InnerText.Equals("1") ? true : false);
                if (child.Name == "PTAMiniatureSplitterDistance") _speechAudiogramLayout.PTAMiniatureSplitterDistance = Convert.ToInt32(child.InnerText);
                if (child.Name == "LockSpeechViewSplitter") _speechAudiogramLayout.LockSpeechViewSplitter = (child.InnerText.Equals("1") ? true : false);
            }
        }

        /// <summary>
        /// Writes the association slots and the SpeechSettings values into the document, and
        /// rebuilds NormCurves. When a connected device is not ATM4, it also re-encrypts the speech
        /// material text. Associations are written by position: the n-th SpeechMaterialAssociation
        /// element gets slot n. So the elements must stand in the order WR1, WR2, MCL, UCL for each
        /// to get back the slot it was loaded into.
        /// </summary>
        public void UpdateSpeechSettings()
        {
            XmlNodeList speechMaterialNodes = _setupData.GetElementsByTagName("SpeechMaterialAssociation");

            int counter = 0;
            foreach (XmlNode node in speechMaterialNodes)
            {
                // counter follows document order. There must be no more association elements than
                // slots in SpeechTestsAssociation, or the list indexer throws.
                SpeechMaterialObject m = SpeechSettings.SpeechTestsAssociation[counter++];
                // Only enabled, ID, Type and Group are written back. The name attribute is left
                // alone, and the localized short name set during loading stays in memory only.
                node.Attributes["enabled"].Value = (m.Enabled) ? "1" : "0";

                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "ID")
                        child.InnerText = m.SpeechMaterialID.ToString();
                    if (child.Name == "Type")
                        child.InnerText = m.SpeechMaterialType.ToString();
                    if (child.Name == "Group")
                        child.InnerText = m.SpeechMaterialGroup.ToString();
                }
            }


            XmlNode node1 = _setupData.GetElementsByTagName("SpeechSettings")[0];
            foreach (XmlNode child in node1.ChildNodes)
            {
                if (child.Name == "SpeechTableIndex")
                    child.InnerText = _speechSettings.SpeechTableIndex.ToString();
                if (child.Name == "SpeechSource")
                    child.InnerText = _speechSettings.SpeechSource.ToString();
                if (child.Name == "SpeechTest")
                    child.InnerText = _speechSettings.SpeechTest.ToString();
                if (child.Name == "PTA_125")
                    child.InnerText = _speechSettings.PTAFrequencies[0] ? "1" : "0";
                if (child.Name == "PTA_250")
                    child.InnerText = _speechSettings.PTAFrequencies[1] ? "1" : "0";
                if (child.Name == "PTA_500")
                    child.InnerText = _speechSettings.PTAFrequencies[2] ? "1" : "0";
                if (child.Name == "PTA_750")
                    child.InnerText = _speechSettings.PTAFrequencies[3] ? "1" : "0";
                if (child.Name == "PTA_1000")
                    child.InnerText = _speechSettings.PTAFrequencies[4] ? "1" : "0";
                if (child.Name == "PTA_1500")
                    child.InnerText = _speechSettings.PTAFrequencies[5] ? "1" : "0";
                if (child.Name == "PTA_2000")
                    child.InnerText = _speechSettings.PTAFrequencies[6] ? "1" : "0";
                if (child.Name == "PTA_3000")
                    child.InnerText = _speechSettings.PTAFrequencies[7] ? "1" : "0";
                if (child.Name == "PTA_4000")
                    child.InnerText = _speechSettings.PTAFrequencies[8] ? "1" : "0";
                if (child.Name == "PTA_6000")
                    child.InnerText = _speechSettings.PTAFrequencies[9] ? "1" : "0";
                if (child.Name == "PTA_8000")
                    child.InnerText = _speechSettings.PTAFrequencies[10] ? "1" : "0";
                if (child.Name == "WordTimeInterval")
                    child.InnerText = _speechSettings.WordTimeInterval.ToString();
                if (child.Name == "WordDelay")
                    child.InnerText = _speechSettings.WordDelay.ToString();
                if (child.Name == "Volume_TalkBackMic")
                    child.InnerText = _speechSettings.VolumeTalkBackMic.ToString();
                if (child.Name == "Volume_TalkThroughMic")
                    child.InnerText = _speechSettings.VolumeTalkThroughMic.ToString();
                if (child.Name == "Volume_MonitorWavFile")
                    child.InnerText = _speechSettings.VolumeMonitorWavFile.ToString();
                if (child.Name == "Volume_OperatorHeadset")
                    child.InnerText = _speechSettings.VolumeOperatorHeadset.ToString();
                if (child.Name == "BufferMultiplier")
                    child.InnerText = _speechSettings.BufferMultiplier.ToString();
                if (child.Name == "AutoTalkBack")
                    child.InnerText = _speechSettings.AutoTalkBack ? "1" : "0";
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    child.InnerText = _speechSettings.DisplayNoOperatorHeadsetWarning ? "1" : "0";
                if (child.Name == "SpeechCalibrationOffsetHeadPhones")
                    child.InnerText = _speechSettings.SpeechCalibrationOffsetHeadPhones.ToString();
                if (child.Name == "SpeechCalibrationOffsetFreeField")
                    child.InnerText = _speechSettings.SpeechCalibrationOffsetFreeField.ToString();
                if (child.Name == "TalkForwardCalibrationOffset")
                    child.InnerText = _speechSettings.TalkForwardCalibrationOffset.ToString();
                if (child.Name == "DefaultStartSpeechdBLevel")
                    child.InnerText = _speechSettings.DefaultStartSpeechdBLevel.ToString();
                if (child.Name == "DefaultStartSpeechMaskingdBLevel")
                    child.InnerText = _speechSettings.DefaultStartSpeechMaskingdBLevel.ToString();
                if (child.Name == "SpeechMaterialInitialized")
                    child.InnerText = _speechSettings.SpeechMaterialInitialized ? "1" : "0";

                if (child.Name == "SPMM")
                {
                    // avoid to overwrite valuable speech material info
                    if (USBManager.GetInstance.ConnectedDevice != null)
                    {
                        // With no connected device, or with an ATM4 device, the SPMM text stays
                        // exactly as it was loaded.
                        if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                        {
                            child.InnerText = EncryptionManager.GetInstance.AESEncrypt(SpeechMaterialManager.GetInstance.GetTagString());
                        }
                    }
                }

                if (child.Name == "NormCurves")
                {
                    // RemoveAll clears the children and any attributes. Then four NormCurve
                    // elements are appended in the fixed order Phone/MultiSyllabic,
                    // Phone/SingleSyllabic, FF/MultiSyllabic, FF/SingleSyllabic, whatever the file
                    // held before.
                    child.RemoveAll();
                    child.AppendChild(UpdateNormCurve("Phone", "MultiSyllabic"));
                    child.AppendChild(UpdateNormCurve("Phone", "SingleSyllabic"));
                    child.AppendChild(UpdateNormCurve("FF", "MultiSyllabic"));
                    child.AppendChild(UpdateNormCurve("FF", "SingleSyllabic"));
                }
            }
        }

        /// <summary>
        /// Writes _dualSpeechSettings into the DualSpeechMaterialAssociation elements by position
        /// and into the DualSpeechSettings children by name. It works like UpdateSpeechSettings but
        /// has no SPMM or norm curve handling. Elements missing from the file are not created.
        /// </summary>
        public void UpdateDualSpeechSettings()
        {
            XmlNodeList speechMaterialNodes = _setupData.GetElementsByTagName("DualSpeechMaterialAssociation");

            int counter = 0;
            foreach (XmlNode node in speechMaterialNodes)
            {
                // Element n takes slot n of _dualSpeechSettings, so the order of the elements in
                // the file decides which slot each receives.
                SpeechMaterialObject m = _dualSpeechSettings.SpeechTestsAssociation[counter++];
                node.Attributes["enabled"].Value = (m.Enabled) ? "1" : "0";

                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "ID")
                        child.InnerText = m.SpeechMaterialID.ToString();
                    if (child.Name == "Type")
                        child.InnerText = m.SpeechMaterialType.ToString();
                    if (child.Name == "Group")
                        child.InnerText = m.SpeechMaterialGroup.ToString();
                }
            }


            XmlNode node1 = _setupData.GetElementsByTagName("DualSpeechSettings")[0];
            foreach (XmlNode child in node1.ChildNodes)
            {
                if (child.Name == "SpeechTableIndex")
                    child.InnerText = _dualSpeechSettings.SpeechTableIndex.ToString();
                if (child.Name == "SpeechTest")
                    child.InnerText = _dualSpeechSettings.SpeechTest.ToString();
                if (child.Name == "PTA_125")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[0] ? "1" : "0";
                if (child.Name == "PTA_250")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[1] ? "1" : "0";
                if (child.Name == "PTA_500")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[2] ? "1" : "0";
                if (child.Name == "PTA_750")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[3] ? "1" : "0";
                if (child.Name == "PTA_1000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[4] ? "1" : "0";
                if (child.Name == "PTA_1500")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[5] ? "1" : "0";
                if (child.Name == "PTA_2000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[6] ? "1" : "0";
                if (child.Name == "PTA_3000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[7] ? "1" : "0";
                if (child.Name == "PTA_4000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[8] ? "1" : "0";
                if (child.Name == "PTA_6000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[9] ? "1" : "0";
                if (child.Name == "PTA_8000")
                    child.InnerText = _dualSpeechSettings.PTAFrequencies[10] ? "1" : "0";
                if (child.Name == "Volume_TalkBackMic")
                    child.InnerText = _dualSpeechSettings.VolumeTalkBackMic.ToString();
                if (child.Name == "Volume_TalkThroughMic")
                    child.InnerText = _dualSpeechSettings.VolumeTalkThroughMic.ToString();
                if (child.Name == "Volume_MonitorWavFile")
                    child.InnerText = _dualSpeechSettings.VolumeMonitorWavFile.ToString();
                if (child.Name == "Volume_OperatorHeadset")
                    child.InnerText = _dualSpeechSettings.VolumeOperatorHeadset.ToString();
                if (child.Name == "BufferMultiplier")
                    child.InnerText = _dualSpeechSettings.BufferMultiplier.ToString();
                if (child.Name == "AutoTalkBack")
                    child.InnerText = _dualSpeechSettings.AutoTalkBack ? "1" : "0";
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    child.InnerText = _dualSpeechSettings.DisplayNoOperatorHeadsetWarning ? "1" : "0";
                if (child.Name == "SpeechCalibrationOffsetHeadPhones")
                    child.InnerText = _dualSpeechSettings.SpeechCalibrationOffsetHeadPhones.ToString();
                if (child.Name == "SpeechCalibrationOffsetFreeField")
                    child.InnerText = _dualSpeechSettings.SpeechCalibrationOffsetFreeField.ToString();
                if (child.Name == "DefaultStartCH1dBLevel")
                    child.InnerText = _dualSpeechSettings.DefaultStartCH1dBLevel.ToString();
                if (child.Name == "DefaultStartCH2dBLevel")
                    child.InnerText = _dualSpeechSettings.DefaultStartCH2dBLevel.ToString();
                if (child.Name == "SpeechMaterialInitialized")
                    child.InnerText = _dualSpeechSettings.SpeechMaterialInitialized ? "1" : "0";
            }
        }

        /// <summary>
        /// Writes _quickSINSettings into the existing QuickSINSettings children by name: flags as
        /// "1" or "0" and numbers with ToString. Elements missing from the file are not created.
        /// </summary>
        public void UpdateQuickSINSettings()
        {
            XmlNode node = _setupData.GetElementsByTagName("QuickSINSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Volume_TalkBackMic")
                    child.InnerText = _quickSINSettings.VolumeTalkBackMic.ToString();
                if (child.Name == "Volume_TalkThroughMic")
                    child.InnerText = _quickSINSettings.VolumeTalkThroughMic.ToString();
                if (child.Name == "Volume_MonitorWavFile")
                    child.InnerText = _quickSINSettings.VolumeMonitorWavFile.ToString();
                if (child.Name == "Volume_OperatorHeadset")
                    child.InnerText = _quickSINSettings.VolumeOperatorHeadset.ToString();
                if (child.Name == "BufferMultiplier")
                    child.InnerText = _quickSINSettings.BufferMultiplier.ToString();
                if (child.Name == "AutoTalkBack")
                    child.InnerText = _quickSINSettings.AutoTalkBack ? "1" : "0";
                if (child.Name == "DisplayNoOperatorHeadsetWarning")
                    child.InnerText = _quickSINSettings.DisplayNoOperatorHeadsetWarning ? "1" : "0";
                if (child.Name == "QuickSINCalibrationOffsetHeadPhones")
                    child.InnerText = _quickSINSettings.QuickSINCalibrationOffsetHeadPhones.ToString();
                if (child.Name == "QuickSINCalibrationOffsetFreeField")
                    child.InnerText = _quickSINSettings.QuickSINCalibrationOffsetFreeField.ToString();
                if (child.Name == "TalkForwardCalibrationOffset")
                    child.InnerText = _quickSINSettings.TalkForwardCalibrationOffset.ToString();
                if (child.Name == "DefaultStartQuickSINdBLevel")
                    child.InnerText = _quickSINSettings.DefaultStartQuickSINdBLevel.ToString();
                if (child.Name == "PTAMiniatureSplitterDistance")
                    child.InnerText = _quickSINSettings.PTAMiniatureSplitterDistance.ToString();
                if (child.Name == "LockQuickSINViewSplitter")
                    child.InnerText = _quickSINSettings.LockQuickSINViewSplitter ? "1" : "0";
            }
        }

        /// <summary>
        /// Writes only ZenrefenStartLevel. If that element is absent, nothing is written and the
        /// section stays as it was.
        /// </summary>
        public void UpdateZenrefenSettings()
        {
            XmlNode node = _setupData.GetElementsByTagName("ZenrefenSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "ZenrefenStartLevel")
                    child.InnerText = _zenrefenSettings.ZenrefenStartLevel.ToString();
            }
        }

        /// <summary>
        /// Builds a detached NormCurve element owned by _setupData, with output and type attributes
        /// and the curve text from SpeechSettings; the caller appends it. For example, ("FF",
        /// "SingleSyllabic") gives a NormCurve with output="FF" and type="SingleSyllabic". It must
        /// be created by _setupData so it can be appended under the NormCurves element there.
        /// </summary>
        private XmlNode UpdateNormCurve(string output, string type)
        {
            XmlNode normCurve = _setupData.CreateElement("NormCurve");


            XmlAttribute normCurveAttribute = _setupData.CreateAttribute("output");
            normCurveAttribute.Value = output;
            normCurve.Attributes.Append(normCurveAttribute);

            // The variable is reused for the second attribute. CreateAttribute returns a new node
            // each time, so the output attribute stays attached.
            normCurveAttribute = _setupData.CreateAttribute("type");
            normCurveAttribute.Value = type;
            normCurve.Attributes.Append(normCurveAttribute);


            normCurve.InnerText = _speechSettings.GetCurveString(output, type);

            return normCurve;

        }

        /// <summary>
        /// Refills the control key table from the children of the first ControlKeys element,
        /// mapping name to text. Every child node counts, so an XML comment in the section becomes
        /// a "#comment" key. Hashtable.Add throws on a repeated name, unlike the other three key
        /// loaders, which keep the first; through LoadSetup that stops the loaders after it.
        /// </summary>
        public void LoadControlKeys()
        {
            _controlKeys.Clear();
            XmlNodeList keys = this._setupData.GetElementsByTagName("ControlKeys")[0].ChildNodes;
            foreach (XmlNode key in keys)
                _controlKeys.Add(key.Name, key.InnerText);
        }

        /// <summary>
        /// Same as LoadControlKeys for SpeechControlKeys, except that a repeated element name is
        /// skipped. The first occurrence wins and loading continues.
        /// </summary>
        public void LoadSpeechControlKeys()
        {
            _SpeechcontrolKeys.Clear();
            XmlNodeList keys = this._setupData.GetElementsByTagName("SpeechControlKeys")[0].ChildNodes;
            foreach (XmlNode key in keys)
                if (!_SpeechcontrolKeys.ContainsKey(key.Name)) _SpeechcontrolKeys.Add(key.Name, key.InnerText);
        }

        /// <summary>
        /// Same duplicate-skipping load for the QuickSINControlKeys section.
        /// </summary>
        public void LoadQuickSINControlKeys()
        {
            _QuickSINcontrolKeys.Clear();
            XmlNodeList keys = this._setupData.GetElementsByTagName("QuickSINControlKeys")[0].ChildNodes;
            foreach (XmlNode key in keys)
                if (!_QuickSINcontrolKeys.ContainsKey(key.Name)) _QuickSINcontrolKeys.Add(key.Name, key.InnerText);
        }

        /// <summary>
        /// Same duplicate-skipping load for the DualSpeechControlKeys section.
        /// </summary>
        public void LoadDualSpeechControlKeys()
        {
            _DualSpeechcontrolKeys.Clear();
            XmlNodeList keys = this._setupData.GetElementsByTagName("DualSpeechControlKeys")[0].ChildNodes;
            foreach (XmlNode key in keys)
                if (!_DualSpeechcontrolKeys.ContainsKey(key.Name)) _DualSpeechcontrolKeys.Add(key.Name, key.InnerText);
        }

        /// <summary>
        /// Writes each table entry to the first element with that name anywhere in the document, in
        /// document order, not only under ControlKeys. Every key needs such an element, or the null
        /// result throws.
        /// </summary>
        public void UpdateControlKeys()
        {
            XmlNodeList keys = this._setupData.GetElementsByTagName("ControlKeys")[0].ChildNodes;
            foreach (string key in _controlKeys.Keys)
                _setupData.GetElementsByTagName(key)[0].InnerText = _controlKeys[key].ToString();
        }

        /// <summary>
        /// Each key's value goes to the element with that name under SpeechControlKeys, so a name
        /// that also stands in another section leaves that section alone.
        /// </summary>
        public void UpdateSpeechControlKeys()
        {
            XmlNode keys = this._setupData.GetElementsByTagName("SpeechControlKeys")[0];
            foreach (string key in _SpeechcontrolKeys.Keys)
                keys[key].InnerText = _SpeechcontrolKeys[key].ToString();
        }

        /// <summary>
        /// Same scheme as UpdateSpeechControlKeys, limited to the children of QuickSINControlKeys.
        /// </summary>
        public void UpdateQuickSINControlKeys()
        {
            XmlNode keys = this._setupData.GetElementsByTagName("QuickSINControlKeys")[0];
            foreach (string key in _QuickSINcontrolKeys.Keys)
                keys[key].InnerText = _QuickSINcontrolKeys[key].ToString();
        }

        /// <summary>
        /// Same scheme as UpdateSpeechControlKeys, limited to the children of
        /// DualSpeechControlKeys.
        /// </summary>
        public void UpdateDualSpeechControlKeys()
        {
            XmlNode keys = this._setupData.GetElementsByTagName("DualSpeechControlKeys")[0];
            foreach (string key in _DualSpeechcontrolKeys.Keys)
                keys[key].InnerText = _DualSpeechcontrolKeys[key].ToString();
        }

        /// <summary>
        /// Reads ManualTest children by name into _manualTest. Most numbers and the tone length go
        /// through GeneralHelper's converters. WeberStartLevelDB and ResponseOffDelay use
        /// Convert.ToInt16, which throws outside the 16-bit range. Flags are true only for "1", and
        /// the MaskingAssistant child is handed to LoadMaskingAssistant.
        /// </summary>
        public void LoadManualTest()
        {
            XmlNode node = this._setupData.GetElementsByTagName("ManualTest")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "StartFrequencyIndex") _manualTest.StartFrequencyIndex = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "StartIntervalDB") _manualTest.StartIntervalDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "StartTestEar") _manualTest.StartTestEar = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "IsToneLengthFixed") _manualTest.IsToneLengthFixed = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MoveMouseCursor") _manualTest.MoveMouseCursor = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MouseOverInterrupter") _manualTest.MouseOverInterrupter = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ToneLengthSeconds") _manualTest.ToneLengthSeconds = GeneralHelper.GetInstance.ConvertFromStringToDouble(child.InnerText);
                if (child.Name == "TonePermanentOn") _manualTest.TonePermanentOn = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "GotoStartFreqLeftRight") _manualTest.GotoStartFreqLeftRight = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MaskingStartLevelDB") _manualTest.MaskingStartLevelDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "LockMaskingToCursorValueDB") _manualTest.LockMaskingToCursorValueDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SetNotHeardSymbol") _manualTest.SetNotHeardSymbol = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "AlwaysMoveCursorToStartDB") _manualTest.AlwaysMoveCursorToStartDB = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "TurnToneOffWhenFreqIsTested") _manualTest.TurnToneOffWhenFreqIsTested = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MaskingSeparateCommon") _manualTest.MaskingSeparateCommon = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowButtonLockTone") _manualTest.ShowButtonLockTone = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MaxMaskingFromOppositeEar") _manualTest.MaxMaskingFromOppositeEar = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CH1_Pulse") _manualTest.CH1_Pulse = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CH1_Toggle") _manualTest.CH1_Toggle = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CH2_Pulse") _manualTest.CH2_Pulse = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CH2_Toggle") _manualTest.CH2_Toggle = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MaskingAssistant") LoadMaskingAssistant(child);
                if (child.Name == "InsertSymbolsManually") _manualTest.InsertSymbolsManually = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MoveCursorToOffsetDB") _manualTest.MoveCursorToOffsetDB = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CursorLevelOffsetDB") _manualTest.CursorLevelOffsetDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "Masking20dBOffset") _manualTest.Masking20dBOffset = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowMasking20dBOffset") _manualTest.ShowMasking20dBOffset = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "WeberStartFrequencyIndex") _manualTest.WeberStartFrequencyIndex = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                // The element is named WeberStartLevelDB but fills WeberStartLevel;
                // UpdateManualTest writes it back under the same element name.
                if (child.Name == "WeberStartLevelDB") _manualTest.WeberStartLevel = Convert.ToInt16(child.InnerText);
                if (child.Name == "ResponseOffDelay") _manualTest.ResponseOffDelay = Convert.ToInt16(child.InnerText);
                if (child.Name == "WarningOnTonePermanentOn") _manualTest.WarningOnTonePermanentOn = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "OldStyleAttenuatorLock") _manualTest.OldStyleAttenuatorLock = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowWarningBoneHigherThanTone") _manualTest.ShowWarningBoneHigherThanTone = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ButterflyControl") _manualTest.ButterflyControl = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowInterupterControlButtons") _manualTest.ShowInterupterControlButtons = (child.InnerText.Equals("1")) ? true : false;
            }
        }

        /// <summary>
        /// Reads the masking assistant values from the children of MaskingAssistant. Ear{frequency}
        /// fills EarPhones{frequency}, Insert{frequency} fills InsertPhones{frequency}, and Bone
        /// fills a single value, all as 16-bit integers. EnableMaskingAssistant is true only for
        /// "1". For example, Ear1000 with text 35 sets EarPhones1000 to 35.
        /// </summary>
        public void LoadMaskingAssistant(XmlNode parentNode)
        {
            foreach (XmlNode child in parentNode.ChildNodes)
            {
                if (child.Name == "EnableMaskingAssistant") _manualTest.MaskingAssistant.EnableMaskingAssistant = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Ear125") _manualTest.MaskingAssistant.EarPhones125 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear250") _manualTest.MaskingAssistant.EarPhones250 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear500") _manualTest.MaskingAssistant.EarPhones500 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear750") _manualTest.MaskingAssistant.EarPhones750 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear1000") _manualTest.MaskingAssistant.EarPhones1000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear1500") _manualTest.MaskingAssistant.EarPhones1500 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear2000") _manualTest.MaskingAssistant.EarPhones2000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear3000") _manualTest.MaskingAssistant.EarPhones3000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear4000") _manualTest.MaskingAssistant.EarPhones4000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear6000") _manualTest.MaskingAssistant.EarPhones6000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Ear8000") _manualTest.MaskingAssistant.EarPhones8000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert125") _manualTest.MaskingAssistant.InsertPhones125 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert250") _manualTest.MaskingAssistant.InsertPhones250 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert500") _manualTest.MaskingAssistant.InsertPhones500 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert750") _manualTest.MaskingAssistant.InsertPhones750 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert1000") _manualTest.MaskingAssistant.InsertPhones1000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert1500") _manualTest.MaskingAssistant.InsertPhones1500 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert2000") _manualTest.MaskingAssistant.InsertPhones2000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert3000") _manualTest.MaskingAssistant.InsertPhones3000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert4000") _manualTest.MaskingAssistant.InsertPhones4000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert6000") _manualTest.MaskingAssistant.InsertPhones6000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Insert8000") _manualTest.MaskingAssistant.InsertPhones8000 = Convert.ToInt16(child.InnerText);
                if (child.Name == "Bone") _manualTest.MaskingAssistant.Bone = Convert.ToInt16(child.InnerText);
            }
        }

        /// <summary>
        /// Writes _manualTest into the existing ManualTest children by name and hands
        /// MaskingAssistant to UpdateMaskingAssistant. ButterflyControl is the one setting added
        /// when missing: an element is appended at the end of the section, so a file without it
        /// gains one on the next save.
        /// </summary>
        public void UpdateManualTest()
        {
            XmlNode node = _setupData.GetElementsByTagName("ManualTest")[0];
            // Starts true and is cleared when a ButterflyControl element is seen. If it is still
            // true after the loop, no such element exists and one is created.
            bool butterflyOnNodeFound = true;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "StartFrequencyIndex") child.InnerText = _manualTest.StartFrequencyIndex.ToString();
                if (child.Name == "StartIntervalDB") child.InnerText = _manualTest.StartIntervalDB.ToString();
                if (child.Name == "StartTestEar") child.InnerText = _manualTest.StartTestEar.ToString();
                if (child.Name == "IsToneLengthFixed") child.InnerText = (_manualTest.IsToneLengthFixed) ? "1" : "0";
                if (child.Name == "MoveMouseCursor") child.InnerText = (_manualTest.MoveMouseCursor) ? "1" : "0";
                if (child.Name == "MouseOverInterrupter") child.InnerText = (_manualTest.MouseOverInterrupter) ? "1" : "0";
                // double.ToString uses the current culture, so the decimal separator written
                // depends on the machine's regional settings.
                if (child.Name == "ToneLengthSeconds") child.InnerText = _manualTest.ToneLengthSeconds.ToString();
                if (child.Name == "TonePermanentOn") child.InnerText = (_manualTest.TonePermanentOn) ? "1" : "0";
                if (child.Name == "GotoStartFreqLeftRight") child.InnerText = (_manualTest.GotoStartFreqLeftRight) ? "1" : "0";
                if (child.Name == "MaskingStartLevelDB") child.InnerText = _manualTest.MaskingStartLevelDB.ToString();
                if (child.Name == "LockMaskingToCursorValueDB") child.InnerText = _manualTest.LockMaskingToCursorValueDB.ToString();
                if (child.Name == "SetNotHeardSymbol") child.InnerText = (_manualTest.SetNotHeardSymbol) ? "1" : "0";
                if (child.Name == "AlwaysMoveCursorToStartDB") child.InnerText = (_manualTest.AlwaysMoveCursorToStartDB) ? "1" : "0";
                if (child.Name == "TurnToneOffWhenFreqIsTested") child.InnerText = (_manualTest.TurnToneOffWhenFreqIsTested) ? "1" : "0";
                if (child.Name == "MaskingSeparateCommon") child.InnerText = (_manualTest.MaskingSeparateCommon) ? "1" : "0";
                if (child.Name == "ShowButtonLockTone") child.InnerText = (_manualTest.ShowButtonLockTone) ? "1" : "0";
                if (child.Name == "MaxMaskingFromOppositeEar") child.InnerText = (_manualTest.MaxMaskingFromOppositeEar) ? "1" : "0";
                if (child.Name == "CH1_Pulse") child.InnerText = (_manualTest.CH1_Pulse) ? "1" : "0";
                if (child.Name == "CH1_Toggle") child.InnerText = (_manualTest.CH1_Toggle) ? "1" : "0";
                if (child.Name == "CH2_Pulse") child.InnerText = (_manualTest.CH2_Pulse) ? "1" : "0";
                if (child.Name == "CH2_Toggle") child.InnerText = (_manualTest.CH2_Toggle) ? "1" : "0";
                if (child.Name == "MaskingAssistant") UpdateMaskingAssistant(child);
                if (child.Name == "InsertSymbolsManually") child.InnerText = (_manualTest.InsertSymbolsManually) ? "1" : "0";
                if (child.Name == "MoveCursorToOffsetDB") child.InnerText = (_manualTest.MoveCursorToOffsetDB) ? "1" : "0";
                if (child.Name == "CursorLevelOffsetDB") child.InnerText = _manualTest.CursorLevelOffsetDB.ToString();
                if (child.Name == "Masking20dBOffset") child.InnerText = (_manualTest.Masking20dBOffset) ? "1" : "0";
                if (child.Name == "ShowMasking20dBOffset") child.InnerText = (_manualTest.ShowMasking20dBOffset) ? "1" : "0";
                if (child.Name == "WeberStartFrequencyIndex") child.InnerText = (_manualTest.WeberStartFrequencyIndex).ToString();
                if (child.Name == "WeberStartLevelDB") child.InnerText = _manualTest.WeberStartLevel.ToString();
                if (child.Name == "ResponseOffDelay") child.InnerText = _manualTest.ResponseOffDelay.ToString();
                if (child.Name == "WarningOnTonePermanentOn") child.InnerText = (_manualTest.WarningOnTonePermanentOn) ? "1" : "0";
                if (child.Name == "OldStyleAttenuatorLock") child.InnerText = (_manualTest.OldStyleAttenuatorLock) ? "1" : "0";
                if (child.Name == "ShowInterupterControlButtons") child.InnerText = (_manualTest.ShowInterupterControlButtons) ? "1" : "0";

                if (child.Name == "ButterflyControl")
                {
                    child.InnerText = (_manualTest.ButterflyControl) ? "1" : "0";
                    butterflyOnNodeFound = false;
                }
            }
            if (butterflyOnNodeFound)
            {
                // Created through the section's owner document, which is _setupData, so it can be
                // appended to that section.
                XmlElement xmlElement = node.OwnerDocument.CreateElement("ButterflyControl");
                xmlElement.InnerText = (_manualTest.ButterflyControl) ? "1" : "0";
                node.AppendChild(xmlElement);
            }
        }

        /// <summary>
        /// Writes the masking assistant values back under the element names LoadMaskingAssistant
        /// reads: Ear{frequency}, Insert{frequency} and Bone as numbers, and the enable flag as "1"
        /// or "0".
        /// </summary>
        public void UpdateMaskingAssistant(XmlNode parentNode)
        {
            foreach (XmlNode child in parentNode.ChildNodes)
            {
                if (child.Name == "EnableMaskingAssistant") child.InnerText = (_manualTest.MaskingAssistant.EnableMaskingAssistant) ? "1" : "0";
                if (child.Name == "Ear125") child.InnerText = _manualTest.MaskingAssistant.EarPhones125.ToString();
                if (child.Name == "Ear250") child.InnerText = _manualTest.MaskingAssistant.EarPhones250.ToString();
                if (child.Name == "Ear500") child.InnerText = _manualTest.MaskingAssistant.EarPhones500.ToString();
                if (child.Name == "Ear750") child.InnerText = _manualTest.MaskingAssistant.EarPhones750.ToString();
                if (child.Name == "Ear1000") child.InnerText = _manualTest.MaskingAssistant.EarPhones1000.ToString();
                if (child.Name == "Ear1500") child.InnerText = _manualTest.MaskingAssistant.EarPhones1500.ToString();
                if (child.Name == "Ear2000") child.InnerText = _manualTest.MaskingAssistant.EarPhones2000.ToString();
                if (child.Name == "Ear3000") child.InnerText = _manualTest.MaskingAssistant.EarPhones3000.ToString();
                if (child.Name == "Ear4000") child.InnerText = _manualTest.MaskingAssistant.EarPhones4000.ToString();
                if (child.Name == "Ear6000") child.InnerText = _manualTest.MaskingAssistant.EarPhones6000.ToString();
                if (child.Name == "Ear8000") child.InnerText = _manualTest.MaskingAssistant.EarPhones8000.ToString();
                if (child.Name == "Insert125") child.InnerText = _manualTest.MaskingAssistant.InsertPhones125.ToString();
                if (child.Name == "Insert250") child.InnerText = _manualTest.MaskingAssistant.InsertPhones250.ToString();
                if (child.Name == "Insert500") child.InnerText = _manualTest.MaskingAssistant.InsertPhones500.ToString();
                if (child.Name == "Insert750") child.InnerText = _manualTest.MaskingAssistant.InsertPhones750.ToString();
                if (child.Name == "Insert1000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones1000.ToString();
                if (child.Name == "Insert1500") child.InnerText = _manualTest.MaskingAssistant.InsertPhones1500.ToString();
                if (child.Name == "Insert2000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones2000.ToString();
                if (child.Name == "Insert3000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones3000.ToString();
                if (child.Name == "Insert4000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones4000.ToString();
                if (child.Name == "Insert6000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones6000.ToString();
                if (child.Name == "Insert8000") child.InnerText = _manualTest.MaskingAssistant.InsertPhones8000.ToString();
                if (child.Name == "Bone") child.InnerText = _manualTest.MaskingAssistant.Bone.ToString();
            }
        }

        /// <summary>
        /// Reads AutomaticTest children by name into _automaticTest. ToneLengthSeconds and
        /// RandomIntervalSeconds are parsed as doubles and the other numbers as integers, all
        /// through GeneralHelper. Flags need exactly "1".
        /// </summary>
        public void LoadAutomaticTest()
        {
            XmlNode node = this._setupData.GetElementsByTagName("AutomaticTest")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DefaultTest") _automaticTest.DefaultTest = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "ToneLengthSeconds") _automaticTest.ToneLengthSeconds = GeneralHelper.GetInstance.ConvertFromStringToDouble(child.InnerText);
                if (child.Name == "RandomIntervalSeconds") _automaticTest.RandomIntervalSeconds = GeneralHelper.GetInstance.ConvertFromStringToDouble(child.InnerText);
                if (child.Name == "RandomMinimumIntervalSeconds") _automaticTest.RandomMinimumIntervalSeconds = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "MaximumResponseTime") _automaticTest.MaximumResponseTime = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "StartLevelDB") _automaticTest.StartLevelDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "MinLevelDB") _automaticTest.MinLevelDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "MaxLevelDB") _automaticTest.MaxLevelDB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "AlarmForWrongPatientResponse") _automaticTest.AlarmForWrongPatientResponse = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "HughsonWestlakeNumberOfAnswers") _automaticTest.HughsonWestlakeNumberOfAnswers = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "PreserveAutotestOnCancel") _automaticTest.PreserveAutotestOnCancel = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ProposeRetest") _automaticTest.ProposeRetest = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ProposeRetestThreshold") _automaticTest.ProposeRetestThreshold = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "PreTestStartLevel") _automaticTest.PreTestStartLevel = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "PreTestEnabled") _automaticTest.PreTestEnabled = (child.InnerText.Equals("1")) ? true : false;
            }
        }

        /// <summary>
        /// Writes _automaticTest back into the existing AutomaticTest children by name. The two
        /// interval values are doubles written with ToString, so their decimal separator follows
        /// the current culture.
        /// </summary>
        public void UpdateAutomaticTest()
        {
            XmlNode node = _setupData.GetElementsByTagName("AutomaticTest")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DefaultTest") child.InnerText = _automaticTest.DefaultTest.ToString();
                if (child.Name == "ToneLengthSeconds") child.InnerText = _automaticTest.ToneLengthSeconds.ToString();
                if (child.Name == "RandomIntervalSeconds") child.InnerText = _automaticTest.RandomIntervalSeconds.ToString();
                if (child.Name == "RandomMinimumIntervalSeconds") child.InnerText = _automaticTest.RandomMinimumIntervalSeconds.ToString();
                if (child.Name == "MaximumResponseTime") child.InnerText = _automaticTest.MaximumResponseTime.ToString();
                if (child.Name == "StartLevelDB") child.InnerText = _automaticTest.StartLevelDB.ToString();
                if (child.Name == "MinLevelDB") child.InnerText = _automaticTest.MinLevelDB.ToString();
                if (child.Name == "MaxLevelDB") child.InnerText = _automaticTest.MaxLevelDB.ToString();
                if (child.Name == "AlarmForWrongPatientResponse") child.InnerText = (_automaticTest.AlarmForWrongPatientResponse) ? "1" : "0";
                if (child.Name == "HughsonWestlakeNumberOfAnswers") child.InnerText = _automaticTest.HughsonWestlakeNumberOfAnswers.ToString();
                if (child.Name == "PreserveAutotestOnCancel") child.InnerText = _automaticTest.PreserveAutotestOnCancel ? "1" : "0";
                if (child.Name == "ProposeRetest") child.InnerText = _automaticTest.ProposeRetest ? "1" : "0";
                if (child.Name == "ProposeRetestThreshold") child.InnerText = _automaticTest.ProposeRetestThreshold.ToString();
                if (child.Name == "PreTestStartLevel") child.InnerText = _automaticTest.PreTestStartLevel.ToString();
                if (child.Name == "PreTestEnabled") child.InnerText = _automaticTest.PreTestEnabled ? "1" : "0";
            }
        }

        /// <summary>
        /// Reads the AudiogramLayout section into _audiogramLayout and fills the layout button map
        /// and the curves-to-show map. Colors are parsed with FromHtml, transparency and other
        /// integers go through GeneralHelper, and flags are true only for "1". Element names are
        /// matched exactly as spelled, including Dual_Auddiogram, which fills Dual_Audiogram.
        /// </summary>
        public void LoadAudiogramLayout()
        {
            XmlNode node = this._setupData.GetElementsByTagName("AudiogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "ShadowAudiogramColor") _audiogramLayout.ShadowAudiogramColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "BackgroundGradiantColor") _audiogramLayout.BackgroundGradiantColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "BackgroundGradiantColor_Left") _audiogramLayout.BackgroundGradiantColor_Left = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "BackgroundGradiantColor_Right") _audiogramLayout.BackgroundGradiantColor_Right = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "YearGraphColor") _audiogramLayout.YearGraphColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "MaximumDBLineColorOffset") _audiogramLayout.MaximumDBLineColorOffset = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "ShowMaximumDBLine") _audiogramLayout.ShowMaximumDBLine = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowYearGraph") _audiogramLayout.ShowYearGraph = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CursorWidth") _audiogramLayout.CursorWidth = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "ShowBoneData") _audiogramLayout.ShowBoneData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowAirData") _audiogramLayout.ShowAirData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowInsertPhoneData") _audiogramLayout.ShowInsertPhoneData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowFreeFieldData") _audiogramLayout.ShowFreeFieldData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowAirMaskData") _audiogramLayout.ShowAirMaskData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowBoneMaskData") _audiogramLayout.ShowBoneMaskData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowSisiData") _audiogramLayout.ShowSisiData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowWeberData") _audiogramLayout.ShowWeberData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1AirData") _audiogramLayout.ShowEarProtection1AirData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2AirData") _audiogramLayout.ShowEarProtection2AirData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1AirCurve") _audiogramLayout.ShowEarProtection1AirCurve = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2AirCurve") _audiogramLayout.ShowEarProtection2AirCurve = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1AirInsulationVal") _audiogramLayout.ShowEarProtection1AirInsulationValue = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2AirInsulationVal") _audiogramLayout.ShowEarProtection2AirInsulationValue = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1FFData") _audiogramLayout.ShowEarProtection1FFData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2FFData") _audiogramLayout.ShowEarProtection2FFData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1FFCurve") _audiogramLayout.ShowEarProtection1FFCurve = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2FFCurve") _audiogramLayout.ShowEarProtection2FFCurve = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection1FFInsulationVal") _audiogramLayout.ShowEarProtection1FFInsulationValue = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowEarProtection2FFInsulationVal") _audiogramLayout.ShowEarProtection2FFInsulationValue = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowSpeechBanana") _audiogramLayout.ShowSpeechBanana = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "SpeechBananaBackgroundColor") _audiogramLayout.SpeechBananaBackgroundColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "SpeechBananaBackgroundTransparent") _audiogramLayout.SpeechBananaBackgroundTransparent = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SpeechBananaFontColor") _audiogramLayout.SpeechBananaFontColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "Dual_Auddiogram") _audiogramLayout.Dual_Audiogram = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Dual_COLOR_Auddiogram") _audiogramLayout.Dual_COLOR_Auddiogram = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "DualTable") _audiogramLayout.DualTable = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Show_ISO_HTLAN") _audiogramLayout.Show_ISO_HTLAN = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Single_Audiogram_Square_Size") _audiogramLayout.Single_Audiogram_Square_Size = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowTomatisCurve") _audiogramLayout.ShowTomatisCurve = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowChildrensLayer") _audiogramLayout.ShowChildrensLayer = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "YearGrabType") _audiogramLayout.YearGrabType = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "ShowMerluzzi1979") _audiogramLayout.ShowMerluzzi1979 = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Merluzzi1979BackgroundColor") _audiogramLayout.Merluzzi1979BackgroundColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "Merluzzi1979BackgroundTransparent") _audiogramLayout.Merluzzi1979BackgroundTransparent = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "Merluzzi1979FontColor") _audiogramLayout.Merluzzi1979FontColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ShowMerluzzi2002") _audiogramLayout.ShowMerluzzi2002 = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "Merluzzi2002BackgroundColor") _audiogramLayout.Merluzzi2002BackgroundColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "Merluzzi2002BackgroundTransparent") _audiogramLayout.Merluzzi2002BackgroundTransparent = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "Merluzzi2002FontColor") _audiogramLayout.Merluzzi2002FontColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "Show_German_2KHz_Line") _audiogramLayout.Show_German_2KHz_Line = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ColorGraphAnsi69_Show") _audiogramLayout.ColorGraphAnsi69_Show = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ColorGraphAnsi69_C1") _audiogramLayout.ColorGraphAnsi69_C1 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ColorGraphAnsi69_C2") _audiogramLayout.ColorGraphAnsi69_C2 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ColorGraphAnsi69_C3") _audiogramLayout.ColorGraphAnsi69_C3 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ColorGraphAnsi69_C4") _audiogramLayout.ColorGraphAnsi69_C4 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ColorGraphAnsi69_C5") _audiogramLayout.ColorGraphAnsi69_C5 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ShowMaskingLevelSymbol") _audiogramLayout.ShowMaskingLevelSymbol = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "SwapMaskingLevelSymbols") _audiogramLayout.SwapMaskingLevelSymbols = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "LineBetweenSymbolsTransparency") _audiogramLayout.LineBetweenSymbolsTransparency = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);

                
                // The map is rebuilt only when LayoutButtons has children; an empty or missing
                // element leaves the previous map. A repeated button name makes Dictionary.Add
                // throw, which stops the section load. The single & evaluates both sides but gives
                // the same result as && here.
                if (child.Name == "LayoutButtons" & child.HasChildNodes)
                {
                    _audiogramLayoutButtons.Clear();
                    foreach (XmlNode buttonsNode in child.ChildNodes)
                        _audiogramLayoutButtons.Add(buttonsNode.Name, (buttonsNode.InnerText == "1" ? true : false));

                    try
                    {
                        // Reading a missing key throws KeyNotFoundException. So whenever the file
                        // has no SundhedDKButton element, the catch adds that button as false; the
                        // value read is only a presence test.
                        var tstClassiffical = _audiogramLayoutButtons["SundhedDKButton"];
                    }
                    catch (Exception) { _audiogramLayoutButtons.Add("SundhedDKButton", false); }
                }

                if (child.Name == "ShowG20") _audiogramLayout.ShowG20 = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ColorG20") _audiogramLayout.ColorG20 = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "BinauralSymbolColor") _audiogramLayout.BinauralSymbolColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "EarProtection1AirColor") _audiogramLayout.EarProtection1AirColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "EarProtection2AirColor") _audiogramLayout.EarProtection2AirColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "InsulationValue1AirColor") _audiogramLayout.InsulationValue1AirColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "InsulationValue2AirColor") _audiogramLayout.InsulationValue2AirColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "EarProtection1FFColor") _audiogramLayout.EarProtection1FFColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "EarProtection2FFColor") _audiogramLayout.EarProtection2FFColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "InsulationValue1FFColor") _audiogramLayout.InsulationValue1FFColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "InsulationValue2FFColor") _audiogramLayout.InsulationValue2FFColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "IncreasedTableSize") _audiogramLayout.IncreasedTableSize = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowExtendedTablesTab") _audiogramLayout.ShowExtendedTablesTab = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowCategoriesTab") _audiogramLayout.ShowCategoriesTab = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowLarmTab") _audiogramLayout.ShowLarmTab = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowWeberTab") _audiogramLayout.ShowWeberTab = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "ShadowAudiogramBoldFactor") _audiogramLayout.ShadowAudiogramBoldFactor = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);

                if (child.Name == "SDH") _audiogramLayout.SDH = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowSDH") _audiogramLayout.ShowSDH = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "ShowLarmButtons") _audiogramLayout.ShowLarmButtons = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "ShowScreeningButton") _audiogramLayout.ShowScreeningButton = (child.InnerText.Equals("1")) ? true : false;

                if (child.Name == "ShowUnevenFrequencies") _audiogramLayout.ShowUnevenFrequencies = (child.InnerText.Equals("1")) ? true : false;

                // Uses the same rebuild rule as LayoutButtons: the map is cleared and refilled
                // only when the element has children, with each child name mapped to whether its
                // text is "1".
                if(child.Name == "AudiogramCurvesToShow" & child.HasChildNodes)
                {
                    _audiogramCurvesToShow.Clear();
                    foreach (XmlNode curve in child.ChildNodes)
                    {
                        _audiogramCurvesToShow.Add(curve.Name, (curve.InnerText == "1" ? true : false));
                    }
                }

                if (child.Name == "ShowKlockhoff") _audiogramLayout.ShowKlockhoff = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "KlockhoffBackgroundColor") _audiogramLayout.KlockhoffBackgroundColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "KlockhoffBackgroundTransparent") _audiogramLayout.KlockhoffBackgroundTransparent = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "KlockhoffFontColor") _audiogramLayout.KlockhoffFontColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
            }
        }

        /// <summary>
        /// Writes _audiogramLayout into the existing AudiogramLayout children: colors with ToHtml,
        /// numbers with ToString, and flags as "1" or "0". Only elements already present are
        /// written, and properties with no element stay in memory only.
        /// </summary>
        public void UpdateAudiogramLayout()
        {
            XmlNode node = this._setupData.GetElementsByTagName("AudiogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "ShadowAudiogramColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ShadowAudiogramColor);
                if (child.Name == "BackgroundGradiantColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.BackgroundGradiantColor);
                if (child.Name == "BackgroundGradiantColor_Left") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.BackgroundGradiantColor_Left);
                if (child.Name == "BackgroundGradiantColor_Right") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.BackgroundGradiantColor_Right);
                if (child.Name == "YearGraphColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.YearGraphColor);
                if (child.Name == "ShowMaximumDBLine") child.InnerText = (_audiogramLayout.ShowMaximumDBLine) ? "1" : "0";
                if (child.Name == "MaximumDBLineColorOffset") child.InnerText = _audiogramLayout.MaximumDBLineColorOffset.ToString();
                if (child.Name == "ShowYearGraph") child.InnerText = (_audiogramLayout.ShowYearGraph) ? "1" : "0";
                if (child.Name == "CursorWidth") child.InnerText = _audiogramLayout.CursorWidth.ToString();
                if (child.Name == "ShowAirData") child.InnerText = (_audiogramLayout.ShowAirData) ? "1" : "0";
                if (child.Name == "ShowBoneData") child.InnerText = (_audiogramLayout.ShowBoneData) ? "1" : "0";
                if (child.Name == "ShowInsertPhoneData") child.InnerText = (_audiogramLayout.ShowInsertPhoneData) ? "1" : "0";
                if (child.Name == "ShowFreeFieldData") child.InnerText = (_audiogramLayout.ShowFreeFieldData) ? "1" : "0";
                if (child.Name == "ShowAirMaskData") child.InnerText = (_audiogramLayout.ShowAirMaskData) ? "1" : "0";
                if (child.Name == "ShowBoneMaskData") child.InnerText = (_audiogramLayout.ShowBoneMaskData) ? "1" : "0";
                if (child.Name == "ShowSisiData") child.InnerText = (_audiogramLayout.ShowSisiData) ? "1" : "0";
                if (child.Name == "ShowWeberData") child.InnerText = (_audiogramLayout.ShowWeberData) ? "1" : "0";
                if (child.Name == "ShowChildrensLayer") child.InnerText = (_audiogramLayout.ShowChildrensLayer) ? "1" : "0";
                if (child.Name == "ShowEarProtection1AirData") child.InnerText = (_audiogramLayout.ShowEarProtection1AirData) ? "1" : "0";
                if (child.Name == "ShowEarProtection2AirData") child.InnerText = (_audiogramLayout.ShowEarProtection2AirData) ? "1" : "0";
                if (child.Name == "ShowEarProtection1AirCurve") child.InnerText = (_audiogramLayout.ShowEarProtection1AirCurve) ? "1" : "0";
                if (child.Name == "ShowEarProtection2AirCurve") child.InnerText = (_audiogramLayout.ShowEarProtection2AirCurve) ? "1" : "0";
                if (child.Name == "ShowEarProtection1AirInsulationVal") child.InnerText = (_audiogramLayout.ShowEarProtection1AirInsulationValue) ? "1" : "0";
                if (child.Name == "ShowEarProtection2AirInsulationVal") child.InnerText = (_audiogramLayout.ShowEarProtection2AirInsulationValue) ? "1" : "0";
                if (child.Name == "ShowEarProtection1FFData") child.InnerText = (_audiogramLayout.ShowEarProtection1FFData) ? "1" : "0";
                if (child.Name == "ShowEarProtection2FFData") child.InnerText = (_audiogramLayout.ShowEarProtection2FFData) ? "1" : "0";
                if (child.Name == "ShowEarProtection1FFCurve") child.InnerText = (_audiogramLayout.ShowEarProtection1FFCurve) ? "1" : "0";
                if (child.Name == "ShowEarProtection2FFCurve") child.InnerText = (_audiogramLayout.ShowEarProtection2FFCurve) ? "1" : "0";
                if (child.Name == "ShowEarProtection1FFInsulationVal") child.InnerText = (_audiogramLayout.ShowEarProtection1FFInsulationValue) ? "1" : "0";
                if (child.Name == "ShowEarProtection2FFInsulationVal") child.InnerText = (_audiogramLayout.ShowEarProtection2FFInsulationValue) ? "1" : "0";
                if (child.Name == "ShowSpeechBanana") child.InnerText = (_audiogramLayout.ShowSpeechBanana) ? "1" : "0";
                if (child.Name == "SpeechBananaBackgroundColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.SpeechBananaBackgroundColor);
                if (child.Name == "SpeechBananaBackgroundTransparent") child.InnerText = _audiogramLayout.SpeechBananaBackgroundTransparent.ToString();
                if (child.Name == "SpeechBananaFontColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.SpeechBananaFontColor);
                if (child.Name == "Dual_Auddiogram") child.InnerText = (_audiogramLayout.Dual_Audiogram) ? "1" : "0";
                if (child.Name == "Dual_COLOR_Auddiogram") child.InnerText = (_audiogramLayout.Dual_COLOR_Auddiogram) ? "1" : "0";
                if (child.Name == "DualTable") child.InnerText = (_audiogramLayout.DualTable) ? "1" : "0";
                if (child.Name == "Show_ISO_HTLAN") child.InnerText = (_audiogramLayout.Show_ISO_HTLAN) ? "1" : "0";
                if (child.Name == "Single_Audiogram_Square_Size") child.InnerText = (_audiogramLayout.Single_Audiogram_Square_Size) ? "1" : "0";
                if (child.Name == "YearGrabType") child.InnerText = _audiogramLayout.YearGrabType.ToString();
                if (child.Name == "ShowTomatisCurve") child.InnerText = (_audiogramLayout.ShowTomatisCurve) ? "1" : "0";
                if (child.Name == "ShowMerluzzi1979") child.InnerText = (_audiogramLayout.ShowMerluzzi1979) ? "1" : "0";
                if (child.Name == "Merluzzi1979BackgroundColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.Merluzzi1979BackgroundColor);
                if (child.Name == "Merluzzi1979BackgroundTransparent") child.InnerText = _audiogramLayout.Merluzzi1979BackgroundTransparent.ToString();
                if (child.Name == "Merluzzi1979FontColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.Merluzzi1979FontColor);
                if (child.Name == "ShowMerluzzi2002") child.InnerText = (_audiogramLayout.ShowMerluzzi2002) ? "1" : "0";
                if (child.Name == "Merluzzi2002BackgroundColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.Merluzzi2002BackgroundColor);
                if (child.Name == "Merluzzi2002BackgroundTransparent") child.InnerText = _audiogramLayout.Merluzzi2002BackgroundTransparent.ToString();
                if (child.Name == "Merluzzi2002FontColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.Merluzzi2002FontColor);
                if (child.Name == "ShowMaskingLevelSymbol") child.InnerText = (_audiogramLayout.ShowMaskingLevelSymbol) ? "1" : "0";
                if (child.Name == "SwapMaskingLevelSymbols") child.InnerText = (_audiogramLayout.SwapMaskingLevelSymbols) ? "1" : "0";
                if (child.Name == "ColorGraphAnsi69_Show") child.InnerText = (_audiogramLayout.ColorGraphAnsi69_Show) ? "1" : "0";
                if (child.Name == "ColorGraphAnsi69_C1") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorGraphAnsi69_C1);
                if (child.Name == "ColorGraphAnsi69_C2") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorGraphAnsi69_C2);
                if (child.Name == "ColorGraphAnsi69_C3") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorGraphAnsi69_C3);
                if (child.Name == "ColorGraphAnsi69_C4") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorGraphAnsi69_C4);
                if (child.Name == "ColorGraphAnsi69_C5") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorGraphAnsi69_C5);
                if (child.Name == "LineBetweenSymbolsTransparency") child.InnerText = _audiogramLayout.LineBetweenSymbolsTransparency.ToString();
                if (child.Name == "Show_German_2KHz_Line") child.InnerText = (_audiogramLayout.Show_German_2KHz_Line) ? "1" : "0";

                // Only buttons that already have an element are updated. A key added only to the
                // map, such as SundhedDKButton when the file lacked it, is not saved.
                if (child.Name == "LayoutButtons" & child.HasChildNodes)
                {
                    foreach (XmlNode buttonsNode in child.ChildNodes)
                        if (_audiogramLayoutButtons.ContainsKey(buttonsNode.Name))
                            buttonsNode.InnerText = (_audiogramLayoutButtons[buttonsNode.Name] ? "1" : "0");
                }
                if (child.Name == "ShowG20") child.InnerText = (_audiogramLayout.ShowG20) ? "1" : "0";
                if (child.Name == "ColorG20") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.ColorG20);
                if (child.Name == "BinauralSymbolColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.BinauralSymbolColor);
                if (child.Name == "EarProtection1AirColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.EarProtection1AirColor);
                if (child.Name == "EarProtection2AirColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.EarProtection2AirColor);
                if (child.Name == "InsulationValue1AirColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.InsulationValue1AirColor);
                if (child.Name == "InsulationValue2AirColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.InsulationValue2AirColor);
                if (child.Name == "EarProtection1FFColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.EarProtection1FFColor);
                if (child.Name == "EarProtection2FFColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.EarProtection2FFColor);
                if (child.Name == "InsulationValue1FFColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.InsulationValue1FFColor);
                if (child.Name == "InsulationValue2FFColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.InsulationValue2FFColor);
                if (child.Name == "IncreasedTableSize") child.InnerText = (_audiogramLayout.IncreasedTableSize) ? "1" : "0";
                if (child.Name == "ShowExtendedTablesTab") child.InnerText = (_audiogramLayout.ShowExtendedTablesTab) ? "1" : "0";
                if (child.Name == "ShowCategoriesTab") child.InnerText = (_audiogramLayout.ShowCategoriesTab) ? "1" : "0";
                if (child.Name == "ShowLarmTab") child.InnerText = (_audiogramLayout.ShowLarmTab) ? "1" : "0";
                if (child.Name == "ShowWeberTab") child.InnerText = (_audiogramLayout.ShowWeberTab) ? "1" : "0";
                if (child.Name == "ShadowAudiogramBoldFactor") child.InnerText = _audiogramLayout.ShadowAudiogramBoldFactor.ToString();
                if (child.Name == "SDH") child.InnerText = (_audiogramLayout.SDH) ? "1" : "0";
                if (child.Name == "ShowSDH") child.InnerText = (_audiogramLayout.ShowSDH) ? "1" : "0";
                if (child.Name == "ShowLarmButtons") child.InnerText = (_audiogramLayout.ShowLarmButtons) ? "1" : "0";
                if (child.Name == "ShowScreeningButton") child.InnerText = (_audiogramLayout.ShowScreeningButton) ? "1" : "0";
                if (child.Name == "ShowUnevenFrequencies") child.InnerText = (_audiogramLayout.ShowUnevenFrequencies) ? "1" : "0";
                // Curves are written back the same way: existing elements whose name is in the map
                // are updated, and map keys with no element are not added.
                if (child.Name == "AudiogramCurvesToShow" & child.HasChildNodes)
                {
                    foreach (XmlNode curve in child.ChildNodes)
                        if (_audiogramCurvesToShow.ContainsKey(curve.Name))
                            curve.InnerText = (_audiogramCurvesToShow[curve.Name] ? "1" : "0");
                }
                if (child.Name == "ShowKlockhoff") child.InnerText = (_audiogramLayout.ShowKlockhoff) ? "1" : "0";
                if (child.Name == "KlockhoffBackgroundColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.KlockhoffBackgroundColor);
                if (child.Name == "KlockhoffBackgroundTransparent") child.InnerText = _audiogramLayout.KlockhoffBackgroundTransparent.ToString();
                if (child.Name == "KlockhoffFontColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_audiogramLayout.KlockhoffFontColor);
            }
        }

        /// <summary>
        /// Reads the two ManageAudiogramsSettings values: the display flag, true only for "1", and
        /// the splitter distance, through GeneralHelper's integer conversion.
        /// </summary>
        public void LoadManageAudiogramsSettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("ManageAudiogramsSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DisplayAudiogramInManageAudiograms") _manageAudiogramsSettings.DisplayAudiogramInManageAudiograms = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "SplitterDistanceInManageAudiograms") _manageAudiogramsSettings.SplitterDistanceInManageAudiograms = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
            }
        }

        /// <summary>
        /// Writes the display flag as "1" or "0" and the splitter distance with ToString into the
        /// existing elements.
        /// </summary>
        public void UpdateManageAudiogramsSettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("ManageAudiogramsSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DisplayAudiogramInManageAudiograms") child.InnerText = (_manageAudiogramsSettings.DisplayAudiogramInManageAudiograms) ? "1" : "0";
                if (child.Name == "SplitterDistanceInManageAudiograms") child.InnerText = _manageAudiogramsSettings.SplitterDistanceInManageAudiograms.ToString();
            }
        }

        /// <summary>
        /// Reads TympanogramLayout into _tympanogramLayout and rebuilds the tympanogram button map
        /// when LayoutButtons has children. JergerBackgroundTransparent uses Convert.ToInt32, so
        /// non-numeric text throws here rather than going through GeneralHelper.
        /// </summary>
        public void LoadTympanogramLayout()
        {
            XmlNode node = this._setupData.GetElementsByTagName("TympanogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "ShadowTympanogramColor") _tympanogramLayout.ShadowTympanogramColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ShowNormalBox") _tympanogramLayout.ShowNormalBox = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "BackgroundGradiantColor") _tympanogramLayout.BackgroundGradiantColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "NormalBoxColor") _tympanogramLayout.NormalBoxColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "LeftIpsiReflexColor") _tympanogramLayout.LeftIpsiReflexColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "RightIpsiReflexColor") _tympanogramLayout.RightIpsiReflexColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "LeftContraReflexColor") _tympanogramLayout.LeftContraReflexColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "RightContraReflexColor") _tympanogramLayout.RightContraReflexColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "ShowAirData") _tympanogramLayout.ShowAirData = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowThresholds") _tympanogramLayout.ShowThresholds = (child.InnerText.Equals("1")) ? true : false;

                // Cleared and refilled only when the element has children; a repeated button name
                // throws in Dictionary.Add and stops the rest of this section.
                if (child.Name == "LayoutButtons" & child.HasChildNodes)
                {
                    _tympanogramLayoutButtons.Clear();
                    foreach (XmlNode buttonsNode in child.ChildNodes)
                        _tympanogramLayoutButtons.Add(buttonsNode.Name, (buttonsNode.InnerText == "1" ? true : false));
                }
                if (child.Name == "CompressTympanograms") _tympanogramLayout.CompressTympanograms = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowJerger") _tympanogramLayout.ShowJerger = (child.InnerText == "1" ? true : false);
                if (child.Name == "JergerBackgroundColor") _tympanogramLayout.JergerBackgroundColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
                if (child.Name == "JergerBackgroundTransparent") _tympanogramLayout.JergerBackgroundTransparent = Convert.ToInt32(child.InnerText);
                if (child.Name == "JergerFontColor") _tympanogramLayout.JergerFontColor = System.Drawing.ColorTranslator.FromHtml(child.InnerText);
            }
        }

        /// <summary>
        /// Writes _tympanogramLayout back into the existing children by name, and writes button
        /// states only for buttons that already have an element.
        /// </summary>
        public void UpdateTympanogramLayout()
        {
            XmlNode node = this._setupData.GetElementsByTagName("TympanogramLayout")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "ShadowTympanogramColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.ShadowTympanogramColor);
                if (child.Name == "ShowNormalBox") child.InnerText = (_tympanogramLayout.ShowNormalBox) ? "1" : "0";
                if (child.Name == "BackgroundGradiantColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.BackgroundGradiantColor);
                if (child.Name == "NormalBoxColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.NormalBoxColor);
                if (child.Name == "LeftIpsiReflexColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.LeftIpsiReflexColor);
                if (child.Name == "RightIpsiReflexColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.RightIpsiReflexColor);
                if (child.Name == "LeftContraReflexColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.LeftContraReflexColor);
                if (child.Name == "RightContraReflexColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.RightContraReflexColor);
                if (child.Name == "ShowAirData") child.InnerText = (_tympanogramLayout.ShowAirData) ? "1" : "0";
                if (child.Name == "ShowThresholds") child.InnerText = (_tympanogramLayout.ShowThresholds) ? "1" : "0";

                if (child.Name == "LayoutButtons" & child.HasChildNodes)
                {
                    foreach (XmlNode buttonsNode in child.ChildNodes)
                        if (_tympanogramLayoutButtons.ContainsKey(buttonsNode.Name))
                            buttonsNode.InnerText = (_tympanogramLayoutButtons[buttonsNode.Name] ? "1" : "0");
                }
                if (child.Name == "CompressTympanograms") child.InnerText = (_tympanogramLayout.CompressTympanograms) ? "1" : "0";
                if (child.Name == "ShowJerger") child.InnerText = _tympanogramLayout.ShowJerger ? "1" : "0";
                if (child.Name == "JergerBackgroundColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.JergerBackgroundColor);
                if (child.Name == "JergerBackgroundTransparent") child.InnerText = _tympanogramLayout.JergerBackgroundTransparent.ToString();
                if (child.Name == "JergerFontColor") child.InnerText = System.Drawing.ColorTranslator.ToHtml(_tympanogramLayout.JergerFontColor);
            }
        }

        /// <summary>
        /// Reads GeneralSettings by child name. DefaultOperatorIndex is also pushed into
        /// SessionManager as the current operator index, and the two logging flags go straight to
        /// LogManager instead of _generalSettings. The report indexes, tone type and operator index
        /// use Convert.ToInt32 and throw on non-numeric text.
        /// </summary>
        public void LoadGeneralSettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("GeneralSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "AutoGeneratePdfReportPath") _generalSettings.AutoGeneratePdfReportPath = child.InnerText;
                if (child.Name == "SwapLeftRight") _generalSettings.SwapLeftRight = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowSwapLeftRightButton") _generalSettings.ShowSwapLeftRightButton = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "AutoGeneratePdfReport") _generalSettings.AutoGeneratePdfReport = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "CollapseLeftAndTopSide") _generalSettings.CollapseLeftAndTopSide = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "ShowShadowOnNewTest") _generalSettings.ShowShadowOnNewTest = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "TestToneType") _generalSettings.TestToneType = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultAudReportIndex") _generalSettings.DefaultAudReportIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultTympReportIndex") _generalSettings.DefaultTympReportIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultSpeechReportIndex") _generalSettings.DefaultSpeechReportIndex = Convert.ToInt32(child.InnerText);
                if (child.Name == "DefaultOperatorIndex")
                {
                    SessionManager.GetInstance.CurrentOperatorIndex = Convert.ToInt32(child.InnerText);
                    _generalSettings.DefaultOperatorIndex = SessionManager.GetInstance.CurrentOperatorIndex;
                }
                if (child.Name == "LoggingEnabled") LogManager.GetInstance.LoggingEnabled = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "IncludeBLOBInLog") LogManager.GetInstance.IncludeBLOBInLog = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "HideSensitiveInfoInReports") _generalSettings.HideSensitiveInfoInReport = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "AppendOperatorAndTimeAndDateToNotes") _generalSettings.AppendOperatorAndTimeAndDateToNotes = (child.InnerText.Equals("1")) ? true : false;
            }
        }

        /// <summary>
        /// Writes _generalSettings and LogManager's flags back by child name. TestType is written
        /// as the integer value of SessionManager's StartNewTestType, and LoadGeneralSettings does
        /// not read it. DefaultOperatorIndex comes from _generalSettings, not from SessionManager's
        /// current index.
        /// </summary>
        public void UpdateGeneralSettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("GeneralSettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "AutoGeneratePdfReportPath") child.InnerText = _generalSettings.AutoGeneratePdfReportPath;
                if (child.Name == "SwapLeftRight") child.InnerText = (_generalSettings.SwapLeftRight) ? "1" : "0";
                if (child.Name == "ShowSwapLeftRightButton") child.InnerText = (_generalSettings.ShowSwapLeftRightButton) ? "1" : "0";
                if (child.Name == "CollapseLeftAndTopSide") child.InnerText = (_generalSettings.CollapseLeftAndTopSide) ? "1" : "0";
                if (child.Name == "AutoGeneratePdfReport") child.InnerText = (_generalSettings.AutoGeneratePdfReport) ? "1" : "0";
                if (child.Name == "ShowShadowOnNewTest") child.InnerText = (_generalSettings.ShowShadowOnNewTest) ? "1" : "0";
                if (child.Name == "TestToneType") child.InnerText = _generalSettings.TestToneType.ToString();
                if (child.Name == "DefaultAudReportIndex") child.InnerText = _generalSettings.DefaultAudReportIndex.ToString();
                if (child.Name == "DefaultTympReportIndex") child.InnerText = _generalSettings.DefaultTympReportIndex.ToString();
                if (child.Name == "DefaultSpeechReportIndex") child.InnerText = _generalSettings.DefaultSpeechReportIndex.ToString();
                if (child.Name == "DefaultOperatorIndex")
                {
                    child.InnerText = _generalSettings.DefaultOperatorIndex.ToString();
                }
                if (child.Name == "TestType") child.InnerText = ((int)SessionManager.GetInstance.StartNewTestType).ToString();
                if (child.Name == "LoggingEnabled") child.InnerText = (LogManager.GetInstance.LoggingEnabled) ? "1" : "0";
                if (child.Name == "IncludeBLOBInLog") child.InnerText = (LogManager.GetInstance.IncludeBLOBInLog) ? "1" : "0";
                if (child.Name == "HideSensitiveInfoInReports") child.InnerText = (_generalSettings.HideSensitiveInfoInReport) ? "1" : "0";
                if (child.Name == "AppendOperatorAndTimeAndDateToNotes") child.InnerText = (_generalSettings.AppendOperatorAndTimeAndDateToNotes) ? "1" : "0";
            }
        }

        /// <summary>
        /// Reads SisiTest children by name into _sisiTest: the tone length as a double, the other
        /// numbers as integers through GeneralHelper, and the both-ears flag as true only for "1".
        /// </summary>
        public void LoadSisiTest()
        {
            XmlNode node = this._setupData.GetElementsByTagName("SisiTest")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "SisiToneLengthSecond") _sisiTest.SisiToneLengthSecond = GeneralHelper.GetInstance.ConvertFromStringToDouble(child.InnerText);
                if (child.Name == "SisiTimeBeforeTone") _sisiTest.SisiTimeBeforeTone = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SisiTimeAfterTone") _sisiTest.SisiTimeAfterTone = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SisiLevelFromTreshold") _sisiTest.SisiLevelFromTreshold = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SisiTestOnBothEars") _sisiTest.SisiTestOnBothEars = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "SisiNumbersOfPreTest5dB") _sisiTest.SisiNumbersOfPreTest5dB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "SisiNumbersOfPreTest2dB") _sisiTest.SisiNumbersOfPreTest2dB = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
            }
        }

        /// <summary>
        /// Writes _sisiTest back by child name. The tone length is a double written with the
        /// current culture's decimal separator.
        /// </summary>
        public void UpdateSisiTest()
        {
            XmlNode node = this._setupData.GetElementsByTagName("SisiTest")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "SisiToneLengthSecond") child.InnerText = _sisiTest.SisiToneLengthSecond.ToString();
                if (child.Name == "SisiTimeBeforeTone") child.InnerText = _sisiTest.SisiTimeBeforeTone.ToString();
                if (child.Name == "SisiTimeAfterTone") child.InnerText = _sisiTest.SisiTimeAfterTone.ToString();
                if (child.Name == "SisiLevelFromTreshold") child.InnerText = _sisiTest.SisiLevelFromTreshold.ToString();
                if (child.Name == "SisiTestOnBothEars") child.InnerText = (_sisiTest.SisiTestOnBothEars) ? "1" : "0";
                if (child.Name == "SisiNumbersOfPreTest5dB") child.InnerText = _sisiTest.SisiNumbersOfPreTest5dB.ToString();
                if (child.Name == "SisiNumbersOfPreTest2dB") child.InnerText = _sisiTest.SisiNumbersOfPreTest2dB.ToString();
            }
        }

        /// <summary>
        /// Reads the category flags and French calculation texts into _categorySettings, then
        /// rebuilds the loaded categories list from the flags. The list order is fixed, HSE, NR07,
        /// KUU, MER, CAL, NorwegianHearingLoss, and only enabled ones are added. For example,
        /// HSECat 1 and MerluzziCat 1 with the rest 0 give HSE then MER, so MER sits at index 1.
        /// </summary>
        public void LoadCategorySettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("CategorySettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DefaultCategoryIndex") _categorySettings.DefaultCategoryIndex = GeneralHelper.GetInstance.ConvertFromStringToInt(child.InnerText);
                if (child.Name == "HSECat") _categorySettings.HSECategory = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "NR07Cat") _categorySettings.NR07Category = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "KuuloluokkaCat") _categorySettings.KuuloluokkaCategory = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "MerluzziCat") _categorySettings.MerluzziCategory = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalculation") _categorySettings.FrenchCalculation = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "NorwegianHearingLoss") _categorySettings.NorwegianHearingLossCategory = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalAOnPrint") _categorySettings.FrenchCalculationAOnPrint = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalBOnPrint") _categorySettings.FrenchCalculationBOnPrint = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalCOnPrint") _categorySettings.FrenchCalculationCOnPrint = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalDOnPrint") _categorySettings.FrenchCalculationDOnPrint = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalEOnPrint") _categorySettings.FrenchCalculationEOnPrint = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalAInTable") _categorySettings.FrenchCalculationAInTable = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalBInTable") _categorySettings.FrenchCalculationBInTable = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalCInTable") _categorySettings.FrenchCalculationCInTable = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalDInTable") _categorySettings.FrenchCalculationDInTable = (child.InnerText.Equals("1")) ? true : false;
                if (child.Name == "FRCalEInTable") _categorySettings.FrenchCalculationEInTable = (child.InnerText.Equals("1")) ? true : false;
                // The five French calculation entries are kept as raw text, and
                // UpdateCategorySettings writes them back as text.
                if (child.Name == "FRCalA") _categorySettings.FrenchCalculationA = child.InnerText;
                if (child.Name == "FRCalB") _categorySettings.FrenchCalculationB = child.InnerText;
                if (child.Name == "FRCalC") _categorySettings.FrenchCalculationC = child.InnerText;
                if (child.Name == "FRCalD") _categorySettings.FrenchCalculationD = child.InnerText;
                if (child.Name == "FRCalE") _categorySettings.FrenchCalculationE = child.InnerText;

            }

            // Cleared here as well as in LoadSetup, so calling this method directly replaces the
            // list rather than appending to it.
            _loadedCategoriesList.Clear();
            // Display names come from LanguageManager, except for NR07 and the Norwegian entry,
            // which use fixed text.
            if (_categorySettings.HSECategory) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("HSE", LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_HSE_CAT)));
            if (_categorySettings.NR07Category) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("NR07", "NR07"));
            if (_categorySettings.KuuloluokkaCategory) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("KUU", LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_KUU_CAT)));
            if (_categorySettings.MerluzziCategory) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("MER", LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_MER_CAT)));
            if (_categorySettings.FrenchCalculation) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("CAL", LanguageManager.GetInstance.GetItem(LanguageMessage.MSG_CAL_CAT)));
            if (_categorySettings.NorwegianHearingLossCategory) _loadedCategoriesList.Add(new AudioConsole.BusinessLogic.Categories.Cat("NorwegianHearingLoss", "Hørselstap"));
        }

        /// <summary>
        /// Writes every category setting back by child name. The loaded categories list is not
        /// rebuilt here; it changes only on the next LoadCategorySettings.
        /// </summary>
        public void UpdateCategorySettings()
        {
            XmlNode node = this._setupData.GetElementsByTagName("CategorySettings")[0];
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "DefaultCategoryIndex") child.InnerText = _categorySettings.DefaultCategoryIndex.ToString();
                if (child.Name == "FRCalA") child.InnerText = _categorySettings.FrenchCalculationA;
                if (child.Name == "FRCalB") child.InnerText = _categorySettings.FrenchCalculationB;
                if (child.Name == "FRCalC") child.InnerText = _categorySettings.FrenchCalculationC;
                if (child.Name == "FRCalD") child.InnerText = _categorySettings.FrenchCalculationD;
                if (child.Name == "FRCalE") child.InnerText = _categorySettings.FrenchCalculationE;
                if (child.Name == "FRCalculation") child.InnerText = (_categorySettings.FrenchCalculation) ? "1" : "0";
                if (child.Name == "HSECat") child.InnerText = (_categorySettings.HSECategory) ? "1" : "0";
                if (child.Name == "NR07Cat") child.InnerText = (_categorySettings.NR07Category) ? "1" : "0";
                if (child.Name == "KuuloluokkaCat") child.InnerText = (_categorySettings.KuuloluokkaCategory) ? "1" : "0";
                if (child.Name == "MerluzziCat") child.InnerText = (_categorySettings.MerluzziCategory) ? "1" : "0";
                if (child.Name == "NorwegianHearingLoss") child.InnerText = (_categorySettings.NorwegianHearingLossCategory) ? "1" : "0";
                if (child.Name == "FRCalAOnPrint") child.InnerText = (_categorySettings.FrenchCalculationAOnPrint) ? "1" : "0";
                if (child.Name == "FRCalBOnPrint") child.InnerText = (_categorySettings.FrenchCalculationBOnPrint) ? "1" : "0";
                if (child.Name == "FRCalCOnPrint") child.InnerText = (_categorySettings.FrenchCalculationCOnPrint) ? "1" : "0";
                if (child.Name == "FRCalDOnPrint") child.InnerText = (_categorySettings.FrenchCalculationDOnPrint) ? "1" : "0";
                if (child.Name == "FRCalEOnPrint") child.InnerText = (_categorySettings.FrenchCalculationEOnPrint) ? "1" : "0";
                if (child.Name == "FRCalAInTable") child.InnerText = (_categorySettings.FrenchCalculationAInTable) ? "1" : "0";
                if (child.Name == "FRCalBInTable") child.InnerText = (_categorySettings.FrenchCalculationBInTable) ? "1" : "0";
                if (child.Name == "FRCalCInTable") child.InnerText = (_categorySettings.FrenchCalculationCInTable) ? "1" : "0";
                if (child.Name == "FRCalDInTable") child.InnerText = (_categorySettings.FrenchCalculationDInTable) ? "1" : "0";
                if (child.Name == "FRCalEInTable") child.InnerText = (_categorySettings.FrenchCalculationEInTable) ? "1" : "0";
            }
        }

        // Properties
        public static UserSettingsManager GetInstance
        {
            // Returns the instance created at type initialization and never creates another.
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Setting the path reads nothing. LoadSetup or SaveConfigFile() must follow to use the new
        /// file, as SwitchOperatorAndSettings does.
        /// </summary>
        public string SetupFile
        {
            get
            {
                return _setupFile;
            }
            set
            {
                _setupFile = value;
            }
        }

        /// <summary>
        /// Load and Update methods use the field, so an object set here is the one the next load
        /// fills and the next update writes from.
        /// </summary>
        public ManualTest ManualTest
        {
            get
            {
                return _manualTest;
            }
            set
            {
                _manualTest = value;
            }
        }

        public AutomaticTestSettings AutomaticTest
        {
            get
            {
                return _automaticTest;
            }
            set
            {
                _automaticTest = value;
            }
        }

        public AudiogramLayout AudiogramLayout
        {
            get
            {
                return _audiogramLayout;
            }
            set
            {
                _audiogramLayout = value;
            }
        }

        public TympanogramLayout TympanogramLayout
        {
            get
            {
                return _tympanogramLayout;
            }
            set
            {
                _tympanogramLayout = value;
            }
        }

        /// <summary>
        /// This is the table UpdateControlKeys writes from, so each key added through it needs a
        /// matching element somewhere in the document.
        /// </summary>
        public System.Collections.Hashtable ControlKeys
        {
            get
            {
                return _controlKeys;
            }
            set
            {
                _controlKeys = value;
            }
        }

        /// <summary>
        /// UpdateSpeechControlKeys writes every key of this table, so each needs a child of that
        /// name under SpeechControlKeys.
        /// </summary>
        public System.Collections.Hashtable SpeechControlKeys
        {
            get
            {
                return _SpeechcontrolKeys;
            }
            set
            {
                _SpeechcontrolKeys = value;
            }
        }

        public System.Collections.Hashtable QuickSINControlKeys
        {
            get
            {
                return _QuickSINcontrolKeys;
            }
            set
            {
                _QuickSINcontrolKeys = value;
            }
        }

        public System.Collections.Hashtable DualSpeechControlKeys
        {
            get
            {
                return _DualSpeechcontrolKeys;
            }
            set
            {
                _DualSpeechcontrolKeys = value;
            }
        }

        public GeneralSettings GeneralSettings
        {
            get
            {
                return _generalSettings;
            }
            set
            {
                _generalSettings = value;
            }
        }

        public SisiTestSetting SisiTest
        {
            get
            {
                return _sisiTest;
            }
            set
            {
                _sisiTest = value;
            }
        }

        public CategorySettings CategorySettings
        {
            get
            {
                return _categorySettings;
            }
            set
            {
                _categorySettings = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; LoadCategorySettings clears and refills it in place.
        /// </summary>
        public ArrayList GetLoadedCategories
        {
            get
            {
                return _loadedCategoriesList;
            }
        }

        public ManageAudiogramsSettings ManageAudiogramsSettings
        {
            get
            {
                return _manageAudiogramsSettings;
            }
            set
            {
                _manageAudiogramsSettings = value;
            }
        }

        /// <summary>
        /// LoadSetup adds the placeholder slots through this property and LoadSpeechSettings
        /// assigns them here, so a replacement object set here receives both.
        /// </summary>
        public SpeechSettings SpeechSettings
        {
            get
            {
                return _speechSettings;
            }
            set
            {
                _speechSettings = value;
            }
        }

        public DualSpeechSettings DualSpeechSettings
        {
            get
            {
                return _dualSpeechSettings;
            }
            set
            {
                _dualSpeechSettings = value;
            }
        }

        public QuickSINSettings QuickSINSettings
        {
            get
            {
                return _quickSINSettings;
            }
            set
            {
                _quickSINSettings = value;
            }
        }

        public SpeechAudiogramLayout SpeechAudiogramLayout
        {
            get
            {
                return _speechAudiogramLayout;
            }
            set
            {
                _speechAudiogramLayout = value;
            }
        }

        public ZenrefenSettings ZenrefenSettings
        {
            get
            {
                return _zenrefenSettings;
            }
            set
            {
                _zenrefenSettings = value;
            }
        }

        /// <summary>
        /// The map LoadAudiogramLayout rebuilds when LayoutButtons has children and
        /// UpdateAudiogramLayout writes back for existing elements.
        /// </summary>
        public Dictionary<String, bool> AudiogramLayoutButtons
        {
            get
            {
                return _audiogramLayoutButtons;
            }
            set
            {
                _audiogramLayoutButtons = value;
            }
        }

        public Dictionary<String, bool> TympanogramLayoutButtons
        {
            get
            {
                return _tympanogramLayoutButtons;
            }
            set
            {
                _tympanogramLayoutButtons = value;
            }
        }

        public Dictionary<String, bool> AudiogramCurvesToShow
        {
            get
            {
                return _audiogramCurvesToShow;
            }
            set
            {
                _audiogramCurvesToShow = value;
            }
        }

        /// <summary>
        /// A replacement array must have at least as many entries as there are AirFrequencies
        /// children, or the load and update loops index past its end.
        /// </summary>
        public int[] AirFrequencies
        {
            get
            {
                return _airFrequencies;
            }
            set
            {
                _airFrequencies = value;
            }
        }
    }
}
