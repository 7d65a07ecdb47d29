/*
 * Builds and holds the shared list of speech materials and tracks which material, type, group and
 * word is currently selected. Materials are read from XML files into a tree of types, groups and
 * words. On card devices the list is first seeded from a tag string by SetTagString.
 * LoadSpeechMaterial then fills in only the materials whose IDs are already listed and decides
 * each one's Enabled flag from the card ID, the card version and the module keys. On ATM4 devices
 * the list is rebuilt from scratch by ATM4_Load_Speechmaterials, which also repairs stored test
 * associations. The selection properties push changes straight into the main form's speech panels,
 * so setting them has visible side effects.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Quadetor.Common;

using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.BusinessLogic
{
    public class SpeechMaterialManager
    {
        #region Members
        private XmlDocument XmlDoc_speechTestIndex = new XmlDocument();
        private SpeechMaterialObject _currentSpeechMaterial = new SpeechMaterialObject();
        /// <summary>
        /// Replaced by a fresh document on every file load, so it only ever holds the file read
        /// most recently.
        /// </summary>
        private XmlDocument _speechMaterialXMLDoc = new XmlDocument();
        /// <summary>
        /// Master list searched linearly by ID; every lookup and availability check in this class
        /// walks it and skips null entries.
        /// </summary>
        private List<SpeechMaterialObject> _speechMaterial = new List<SpeechMaterialObject>();
        /// <summary>
        /// Set by LoadSpeechMaterial before any file is read, because LoadSpeechMaterialFile
        /// accepts a file only when its Card Id attribute equals this value.
        /// </summary>
        private string _currentCardId = "";
        private string _encryptedString = "";
        /// <summary>
        /// Three-letter ISO language name of the UI culture at construction; LoadSpeechMaterial
        /// always uses this value for language filtering, even when the culture has changed since.
        /// </summary>
        private string _language = System.Windows.Forms.Application.CurrentCulture.ThreeLetterISOLanguageName.ToString();
        /// <summary>
        /// Selection is by ID, not list position; the getters below resolve it through
        /// GetSpeechMaterial on each access, so an ID missing from the list makes them return null.
        /// </summary>
        private int _currentSpeechMaterialID = 1;
        /// <summary>
        /// Type and group indices index into the current material's Types and that type's Groups;
        /// only the group index setter keeps its value in range.
        /// </summary>
        private int _currentSpeechMaterialTypeIndex = 0;
        private int _currentSpeechMaterialGroupIndex = 0;
        private int _currentSpeechWordIndex = 0;

        #endregion

        #region Singelton
        /// <summary>
        /// The shared instance that GetInstance returns and that several setters read through,
        /// whichever instance they are called on.
        /// </summary>
        private static readonly SpeechMaterialManager _instance = new SpeechMaterialManager();
        /// <summary>
        /// The constructor is public, so extra instances can exist, but members that go through
        /// GetInstance still read the shared one's state.
        /// </summary>
        public SpeechMaterialManager()
        {}
        #endregion

        #region Properties
        public string CurrentCardId
        {
            get
            {
                return _currentCardId;
            }
        }

        public int CurrentSpeechWordIndex
        {
            get
            {
                return _currentSpeechWordIndex ;
            }
            set
            {
                _currentSpeechWordIndex = value;
            }
        }

        /// <summary>
        /// Getting re-resolves the stored ID each time; setting stores only the ID and then updates
        /// the speech panels for that material.
        /// </summary>
        public SpeechMaterialObject CurrentSpeechMaterial
        {
            get
            {
                return GetSpeechMaterial(_currentSpeechMaterialID);
            }
            set
            {
                // For the non-ATM4 branches below, the assigned object must be in the list, since
                // they look it up again by this ID and read its fields.
                _currentSpeechMaterialID = value.SpeechMaterialID;

                
                // ATM4 devices only refresh the level display; the calibration branches below run
                // for every other device.
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.ATM4_Set_HL_SPL_Display();
                }
                else
                {
                    // A WAVFileOffSet10 of 9999 opens the modal calibration dialog instead of
                    // applying a playback offset.
                    if (GetSpeechMaterial(_currentSpeechMaterialID).WAVFileOffSet10 == 9999)
                    {
                        SpeechCalibration form = new SpeechCalibration();
                        form.ShowDialog();

                    }
                    else
                    {
                        // Mono materials (Channels 1) drive the single speech panel; any other
                        // channel count goes to the dual panel.
                        if (CurrentSpeechMaterial.Channels == 1)
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
                        else
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
                    }
                        
                }
            }
        }

        /// <summary>
        /// Returns null when no material matches the ID, when the type index is past the end of
        /// Types, or for material IDs 17 and 22.
        /// </summary>
        public SpeechMaterialGroup CurrentSpeechMaterialGroup
        {
            get
            {
                SpeechMaterialObject speechObj = GetSpeechMaterial(_currentSpeechMaterialID);
                if (speechObj != null)
                {
                    // Only the type index is checked against its count; the group index is
                    // trusted, and the group index setter is what keeps it inside Groups.
                    if (speechObj.Types.Count > _currentSpeechMaterialTypeIndex)
                    {
                        // No group for Auditec 
                        if (speechObj.SpeechMaterialID != 17 && speechObj.SpeechMaterialID != 22)
                            return speechObj.Types[_currentSpeechMaterialTypeIndex].Groups[_currentSpeechMaterialGroupIndex];
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Follows the same null rules as CurrentSpeechMaterialGroup, but returns the type rather
        /// than a group within it.
        /// </summary>
        public SpeechMaterialType CurrentSpeechMaterialType
        {
            get
            {
                SpeechMaterialObject speechObj = GetSpeechMaterial(_currentSpeechMaterialID);
                if (speechObj != null)
                {
                    if (speechObj.Types.Count > _currentSpeechMaterialTypeIndex)
                    {
                        // No group for Auditec  
                        if(speechObj.SpeechMaterialID != 17 && speechObj.SpeechMaterialID != 22)
                            return speechObj.Types[_currentSpeechMaterialTypeIndex];
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }


        /// <summary>
        /// Unlike the group and type getters, this excludes only ID 17 and checks neither index, so
        /// ID 22 or an out-of-range index makes the indexing throw.
        /// </summary>
        public List<WordsControlStruct> SpeechWordsArrayList
        {
            get
            {
                SpeechMaterialObject speechObj = GetSpeechMaterial(_currentSpeechMaterialID);
                if (speechObj != null)
                {
                    if(speechObj.SpeechMaterialID != 17 )
                        return speechObj.Types[_currentSpeechMaterialTypeIndex].Groups[_currentSpeechMaterialGroupIndex].SpeechWords;
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Exposes the live list itself; a replacement list becomes what every lookup in this class
        /// searches.
        /// </summary>
        public List<SpeechMaterialObject> SpeechMaterial
        {
            get
            {
                return _speechMaterial;
            }
            set
            {
                _speechMaterial = value;
            }
        }

        public int CurrentSpeechMaterialID
        {
            get
            {
                return this._currentSpeechMaterialID;
            }
            set
            {
                this._currentSpeechMaterialID = value;
            }
        }

        public int CurrentSpeechMaterialTypeIndex
        {
            get
            {
                return this._currentSpeechMaterialTypeIndex;
            }
            set
            {
                this._currentSpeechMaterialTypeIndex = value;
            }
        }

        public int CurrentSpeechMaterialGroupIndex
        {
            get
            {
                return this._currentSpeechMaterialGroupIndex;
            }
            // Wraps around instead of rejecting. With 3 groups, setting 3 gives 0 and setting -1
            // gives 2, so stepping past either end cycles.
            set
            {
                this._currentSpeechMaterialGroupIndex = value;
                // The range checks read the type through GetInstance; when there is no current
                // type, the raw value is kept unchecked.
                if (GetInstance.CurrentSpeechMaterialType != null)
                {
                    if (this._currentSpeechMaterialGroupIndex > GetInstance.CurrentSpeechMaterialType.Groups.Count - 1)
                        this._currentSpeechMaterialGroupIndex = 0;
                    if (this._currentSpeechMaterialGroupIndex < 0)
                        this._currentSpeechMaterialGroupIndex = GetInstance.CurrentSpeechMaterialType.Groups.Count - 1;
                }

                // The panel label is 1-based, so stored index 0 shows as "1". This reads
                // CurrentSpeechMaterial.Channels, which requires a current material to exist.
                if(GetInstance.CurrentSpeechMaterial.Channels == 1)
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.Set_Label_group_index = (this._currentSpeechMaterialGroupIndex + 1).ToString() ;
                else
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.Set_Label_group_index = (this._currentSpeechMaterialGroupIndex + 1).ToString();
            }
        }

        public string EncryptedString
        {
            get
            {
                return this._encryptedString;
            }
            set
            {
                this._encryptedString = value;
            }
        }

        public string Language
        {
            get
            {
                return this._language;
            }
            set
            {
                this._language = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Same object on every call; it is created when the class is first used.
        /// </summary>
        public static SpeechMaterialManager GetInstance
        {
            get
            {
                return SpeechMaterialManager._instance;
            }
        }

        /// <summary>
        /// Needs a current group, which means the material must not be 17 or 22, the type index
        /// must be valid, and _index must lie within that group's words.
        /// </summary>
        public void ChangeStatusInSpeechWordsArrayList(int _index, SpeechWordStatus _status)
        {
            GetInstance.CurrentSpeechMaterialGroup.SpeechWords[_index].Status = _status;
        }

        /// <summary>
        /// Linear search returning the first object with the given ID, or null. Callers in this
        /// class treat null as "not installed".
        /// </summary>
        public SpeechMaterialObject GetSpeechMaterial(int speechMaterialID)
        {

            foreach (SpeechMaterialObject speechObj in _speechMaterial)
            {
                if (speechObj != null)
                {
                    if (speechObj.SpeechMaterialID == speechMaterialID)
                        return speechObj;
                }
            }
            return null;
        }


        /// <summary>
        /// First match in list order among materials that are both loaded and enabled with the
        /// given channel count; null if none qualifies.
        /// </summary>
        public SpeechMaterialObject GetFirstSpeechMaterialByChannels(int channels)
        {
            foreach (SpeechMaterialObject speechObj in _speechMaterial)
            {
                if (speechObj != null)
                {
                    if (speechObj.Channels == channels && speechObj.Loaded && speechObj.Enabled)
                        return speechObj;
                }
            }
            return null;
        }

        // R0024 Read/load speech materials on connected Cards
        public void LoadSpeechMaterial(string cardID, string cardVersion)
        {
            // The culture name is read but then always replaced by _language, so Language set from
            // outside controls the filtering.
            string language = System.Windows.Forms.Application.CurrentCulture.ThreeLetterISOLanguageName.ToString();
            // Customer field of the connected device's serial number; each file's Customer setting
            // must contain it or be "*".
            string customer = USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer;
            if (language != _language)
                language = _language;

            // Must be stored before the file loop, because LoadSpeechMaterialFile compares each
            // file's Card Id against it.
            _currentCardId = cardID;

            // Only XML files directly in the SpeechMaterial folder next to the executable are
            // read; if the folder is absent, no file is loaded and the enabling pass below still
            // runs over the seeded list.
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\" + "SpeechMaterial");
            string strfilter = "*" + ".xml";
            SpeechMaterialObject speechMaterial;
            if (di.Exists)
            {
                FileInfo[] speechMaterialsFiles = di.GetFiles(strfilter);
                foreach (FileInfo fileInfo in speechMaterialsFiles)
                {
                    // Each call fills an existing list entry in place; the return value only
                    // reports whether that worked.
                    speechMaterial = LoadSpeechMaterialFile(fileInfo.FullName, language, customer, true);
                }
            }
            // Set singelton to connected Quadetor
            EncryptionManager.GetInstance.PluggedInQuadetorSerielnumber = USBManager.GetInstance.ConnectedDevice.Serielnumber;

            // Stays true until some loaded, enabled material other than 17 or 22 is seen; it gates
            // the extra material for card "01" below.
            bool isFree = true;

            // Speech material setting if ModueKeyRequired, DisplayEnterModuleKeyMessage
            // (over a copy: the key box's "Enter key" opens the settings, whose OK reloads the list)

            foreach (SpeechMaterialObject speechObj in _speechMaterial.ToArray())
            {

                if (speechObj != null)
                {
                    try
                    {
                        // Every object starts disabled on this pass, so only the rules below can
                        // enable it, including those that were not loaded from a file.
                        speechObj.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    // Console trace of each material's ID, description and calibration file name.
                    System.Console.WriteLine(speechObj.SpeechMaterialID.ToString() + " : " + speechObj.InternalDesc + " " +speechObj.CalWavFileName);
                    if (speechObj.Loaded)
                    {
                        // Key-protected materials are enabled only when one of the stored module
                        // keys validates for them.
                        if (speechObj.ModuleKeyRequired)
                        {
                            bool hasValidModuleKey = false;
                            int speechMaterialId = -1;
                            // ID 17 is checked against module ID 17; every other material is
                            // checked against -1.
                            switch (speechObj.SpeechMaterialID)
                            {
                                case 17:
                                    {
                                        // AUDITEC MODULE ID
                                        speechMaterialId = 17;
                                        break;
                                    }
                                default:
                                    {
                                        // VIPMAN/zenrefen
                                        break;
                                    }
                            }
                            // The first key that validates enables the material and ends the
                            // search; the keys are tried in stored order.
                            foreach (string moduleKey in SetupManager.GetInstance.ModuleKeys)
                            {
                                if (EncryptionManager.GetInstance.ModuleKeyEncryptionObject.CheckModuleKey(moduleKey, speechMaterialId))
                                {
                                    hasValidModuleKey = true;
                                    speechObj.Enabled = true;
                                    break;
                                }
                            }
                            // The warning is shown only when no key matched and the advanced
                            // setting asks for it; it is modal, so this pass waits for the user.
                            if (!hasValidModuleKey && SetupManager.GetInstance.AdvancedSettings.ShowModuleKeyMissingWarning)
                            {
                                FlexibleMessageBox msg = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
                                msg.HeaderText = LanguageManager.GetInstance.GetItem(853);
                                msg.MessageText = LanguageManager.GetInstance.GetItem(854);
                                msg.Icon = (int)MessageBoxIcons.Warning;
                                msg.StartPosition = FormStartPosition.CenterParent;
                                // Button one opens the settings form in key-entry mode and button
                                // two closes the box; both handlers are defined below.
                                msg.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(msg_BtnOneClicked);
                                msg.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(msg_BtnTwoClicked);
                                msg.BtnOneText = LanguageManager.GetInstance.GetItem(856);
                                msg.BtnTwoText = LanguageManager.GetInstance.GetItem(855);
                                msg.ShowDialog();
                            }
                        }

                        int version = 10;
                        try
                        {

                            // TryParse writes 0 on failure, so an unparsable version gives 0, not
                            // the initial 10, and fails both version checks below.
                            Int32.TryParse(cardVersion, out version);
                        }
                        catch (Exception ex) { }

                        // Card "05" gates two materials by version: with version "11", ID 20 is
                        // enabled (11 > 10) and ID 23 is not (11 > 11 is false). These rules
                        // override any module-key result.
                        if (cardID == "05" && speechObj.SpeechMaterialID == 20)
                        {
                            speechObj.Enabled = version > 10;
                        }
                        else if (cardID == "05" && speechObj.SpeechMaterialID == 23)
                        {
                            speechObj.Enabled = version > 11;
                        }
                        else if (cardID == "06" && speechObj.SpeechMaterialID == 22)
                        {
                            // Card "06" never enables ID 22; for other materials without a rule,
                            // key-free ones are enabled and key-protected ones keep their key
                            // result.
                            speechObj.Enabled = false;
                        }
                        else if (!speechObj.ModuleKeyRequired)
                            speechObj.Enabled = true;
                    }
                    // Materials 17 and 22 do not count as paid content for this check.
                    if (speechObj.Loaded && speechObj.Enabled && speechObj.SpeechMaterialID != 17 && speechObj.SpeechMaterialID != 22)
                        isFree = false;

                }

                // These two steps run on each pass of the outer loop, after that object is
                // handled, so they see isFree as accumulated so far.
                if (_currentCardId == "01")
                {
                    FileInfo freeSpeechMaterial = new FileInfo(di + "\\" + "Auditec.xml");
                    if (isFree && freeSpeechMaterial.Exists)
                    {
                        // Loaded without language or customer validation, and enabled only if the
                        // loader found a matching list entry and card ID.
                        SpeechMaterialObject myFreeSpeechMaterial = LoadSpeechMaterialFile(freeSpeechMaterial.FullName, language, customer, false);
                        if (myFreeSpeechMaterial != null)
                            myFreeSpeechMaterial.Enabled = true;
                    }
                }

                // Has no break, so the last enabled, loaded, mono material other than 17 or 22 in
                // list order becomes the current selection.
                foreach (SpeechMaterialObject smObj in _speechMaterial)
                {
                    if (smObj != null)
                    {
                        if (smObj.Enabled && smObj.Loaded && smObj.Channels == 1 && smObj.SpeechMaterialID != 17 && smObj.SpeechMaterialID != 22)
                            _currentSpeechMaterialID = smObj.SpeechMaterialID;
                    }
                }
            }
        }

        /// <summary>
        /// Closes only the message box that raised the click.
        /// </summary>
        public void msg_BtnTwoClicked(object sender, EventArgs e)
        {
            (sender as FlexibleMessageBox).Close();
        }

        /// <summary>
        /// Opens the settings form modally in key-entry mode; per the note in LoadSpeechMaterial,
        /// confirming there reloads the material list.
        /// </summary>
        public void msg_BtnOneClicked(object sender, EventArgs e)
        {
            SettingsForm.GetInstance.StartPosition = FormStartPosition.CenterParent;
            SettingsForm.GetInstance.EnterModuleKeyProp = true;
            SettingsForm.GetInstance.ShowDialog();
        }



        /// <summary>
        /// True if any loaded, enabled mono material exists besides IDs 17 and 22; it uses the same
        /// filter as the final selection loop in LoadSpeechMaterial.
        /// </summary>
        public bool ValidSpeechMaterialAvailable()
        {
            foreach (SpeechMaterialObject speechObj in _speechMaterial)
            {
                if (speechObj != null)
                {
                    if (speechObj.Enabled && speechObj.Loaded && speechObj.Channels == 1 && speechObj.SpeechMaterialID != 17 && speechObj.SpeechMaterialID != 22)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as ValidSpeechMaterialAvailable, but for two-channel materials.
        /// </summary>
        public bool ValidDualChannelSpeechMaterialAvailable()
        {
            foreach (SpeechMaterialObject speechObj in _speechMaterial)
            {
                if (speechObj != null)
                {
                    if (speechObj.Enabled && speechObj.Loaded && speechObj.Channels == 2 && speechObj.SpeechMaterialID != 17 && speechObj.SpeechMaterialID != 22)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Card path loader. It parses one file and fills the list entry with the file's ID instead
        /// of creating a new one. It returns null when the card ID differs from _currentCardId,
        /// when no entry has that ID, when validation fails, or when parsing throws.
        /// </summary>
        public SpeechMaterialObject LoadSpeechMaterialFile(string fileName, string language, string customer, bool validate)
        {
            try
            {
                XmlTextReader xtrReader = new XmlTextReader(fileName);
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xtrReader.XmlResolver = null;
                _speechMaterialXMLDoc = new XmlDocument();
                _speechMaterialXMLDoc.Load(xtrReader);
                xtrReader.Close();
                // Only the first Card and first SpeechMaterial elements are read; a file without
                // them throws and ends in the catch.
                XmlNode card = _speechMaterialXMLDoc.GetElementsByTagName("Card")[0];
                SpeechMaterialObject newSpeechMaterial = null;
                // On a card mismatch the method falls through to return the null set above,
                // without touching the list.
                if (card.Attributes["Id"].Value.ToString() == _currentCardId)
                {
                    XmlNode speechMaterialNode = _speechMaterialXMLDoc.GetElementsByTagName("SpeechMaterial")[0];
                    newSpeechMaterial = new SpeechMaterialObject();
                    int myId = Convert.ToInt32(speechMaterialNode.Attributes["ID"].Value);
                    System.Console.WriteLine( "Card: " + _currentCardId + " Start load Id:" + myId.ToString());
                    // Files only complete entries already seeded, for example by SetTagString; a
                    // file for an unlisted ID is ignored.
                    SpeechMaterialObject foundObj = GetSpeechMaterial(myId);
                    if (foundObj != null)
                        newSpeechMaterial = foundObj;
                    else
                        return null;

                    if (validate)
                    {
                        // Substring match against the stored setting: Language "deu,dan" accepts
                        // language "dan", and "*" accepts any. Customer works the same way.
                        if (newSpeechMaterial.Language.IndexOf(language) == -1 && newSpeechMaterial.Language != "*")
                            return null;
                        if (newSpeechMaterial.Customer.IndexOf(customer) == -1 && newSpeechMaterial.Customer != "*")
                            return null;
                    }

                    // Every attribute read here must exist; a missing one dereferences null, lands
                    // in the catch and shows the error box.
                    newSpeechMaterial.SpeechMaterialID = myId;
                    newSpeechMaterial.SpeechMaterialFriendlyName = speechMaterialNode.Attributes["Name"].Value;
                    newSpeechMaterial.CalWavFileName = speechMaterialNode.Attributes["CalWav"].Value;
                    newSpeechMaterial.CalStartPos = Convert.ToInt32(speechMaterialNode.Attributes["CalStartPos"].Value);
                    newSpeechMaterial.CalLenght = Convert.ToInt32(speechMaterialNode.Attributes["CalLenght"].Value);
                    newSpeechMaterial.CalSPL = speechMaterialNode.Attributes["Cal_SPL"].Value;
                    newSpeechMaterial.CalOffset = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ph1"].Value);
                    newSpeechMaterial.Speech_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_RETSPL"].Value);
                    newSpeechMaterial.WN_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["WN_RETSPL"].Value);
                    newSpeechMaterial.SPN_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["SPN_RETSPL"].Value);
                    newSpeechMaterial.Speech_0_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_0_RETSPL"].Value);
                    newSpeechMaterial.Speech_45_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_45_RETSPL"].Value);
                    newSpeechMaterial.Speech_90_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_90_RETSPL"].Value);
                    newSpeechMaterial.CalOffset_FF = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ff"].Value);
                    newSpeechMaterial.CalOffset_phone2 = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ph2"].Value);
                    byte trackSide_for_MonoTest = Convert.ToByte(speechMaterialNode.Attributes["TrackSide_for_MonoTest"].Value);
                    byte trackSide_for_BinauralTest = Convert.ToByte(speechMaterialNode.Attributes["TrackSide_for_BinauralTest"].Value);
                    newSpeechMaterial.TrackSide_for_MonoTest = trackSide_for_MonoTest;
                    newSpeechMaterial.TrackSide_for_BinauralTest = trackSide_for_BinauralTest;
                    newSpeechMaterial.Channels = Convert.ToInt32(speechMaterialNode.Attributes["Channels"].Value);



                    // Each child of SpeechMaterial is a type, each child of a type a group, and
                    // each child of a group a word. A non-element child such as a comment has null
                    // Attributes and ends in the catch. Types are appended to the entry's existing
                    // list, which is not cleared here.
                    foreach (XmlNode speechMaterialType in speechMaterialNode.ChildNodes)
                    {
                        SpeechMaterialType newSpeechMaterialType = new SpeechMaterialType(speechMaterialType.Attributes["Name"].Value);

                        foreach (XmlNode speechMaterialGroup in speechMaterialType.ChildNodes)
                        {
                            SpeechMaterialGroup newSpeechMaterialGroup = new SpeechMaterialGroup(speechMaterialGroup.Attributes["Name"].Value,speechMaterialGroup.Attributes["description"].Value);

                            // A group with exactly 4 attributes supplies its own track sides; any
                            // other count inherits the material-level values read above.
                            if (speechMaterialGroup.Attributes.Count == 4)
                            {
                                newSpeechMaterialGroup.TrackSide_for_MonoTest = Convert.ToByte(speechMaterialGroup.Attributes["TrackSide_for_MonoTest"].Value);
                                newSpeechMaterialGroup.TrackSide_for_BinauralTest = Convert.ToByte(speechMaterialGroup.Attributes["TrackSide_for_BinauralTest"].Value);
                            }
                            else
                            {
                                newSpeechMaterialGroup.TrackSide_for_MonoTest = trackSide_for_MonoTest;
                                newSpeechMaterialGroup.TrackSide_for_BinauralTest = trackSide_for_BinauralTest;
                            }

                            foreach (XmlNode speechMaterial in speechMaterialGroup.ChildNodes)
                            {
                                WordsControlStruct wordsControlStructObj = new WordsControlStruct();

                                wordsControlStructObj.word = speechMaterial.Attributes["Word"].Value;
                                wordsControlStructObj.StartPos = Convert.ToInt32(speechMaterial.Attributes["StartPos"].Value);
                                wordsControlStructObj.TimeLenght = Convert.ToInt32(speechMaterial.Attributes["Lenght"].Value);
                                wordsControlStructObj.WavFileName = speechMaterial.Attributes["FileName"].Value;
                                // SNR is optional, but when it is present the selections attribute
                                // must be present too.
                                if (speechMaterial.Attributes["SNR"] != null)
                                {
                                    wordsControlStructObj.SNR = Convert.ToInt32(speechMaterial.Attributes["SNR"].Value);
                                    wordsControlStructObj.SetSelections = speechMaterial.Attributes["selections"].Value;
                                }

                                newSpeechMaterialGroup.SpeechWords.Add(wordsControlStructObj);
                            }
                            newSpeechMaterialType.Groups.Add(newSpeechMaterialGroup);
                        }
                        newSpeechMaterial.Types.Add(newSpeechMaterialType);
                        // Loaded becomes true only after at least one type is read, so a material
                        // element with no children leaves Loaded unchanged.
                        newSpeechMaterial.Loaded = true;
                    }


                }

                if (newSpeechMaterial != null)
                {
                    // Material 22 is also attached to the test returned by
                    // FindZenrefenTestByLanguage for the upper-cased _language, but only if the
                    // entry is already enabled at this point.
                    if (newSpeechMaterial.SpeechMaterialID == 22 && newSpeechMaterial.Loaded && newSpeechMaterial.Enabled)
                        SetupManager.GetInstance.FindZenrefenTestByLanguage(_language.ToUpper()).SpeechMaterial = newSpeechMaterial;
                }

                return newSpeechMaterial;
            }
            catch (Exception ex)
            {
                // All parse and lookup failures end here with a message naming the file, and the
                // caller receives null.
                MessageBox.Show("Error reading speech material file: " + fileName);
                return null;
            }
        }
        #endregion region

        #region ATM4 Support

        /// <summary>
        /// ATM4 path. It clears the list and rebuilds it from installed XML files. It then records
        /// the material count in the setup, and on the first load after installation it sets up
        /// test associations. Finally, any association pointing at a missing or disabled material
        /// is redirected to the first material.
        /// </summary>
        public void ATM4_Load_Speechmaterials()
        {
            _speechMaterial.Clear();

            // Installed materials live one folder level below this shared data path; XML files
            // directly in it are not read.
            string StandardSpeechMaterialsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString() + @"\AudioConsole\SpeechMaterials";
            if (Directory.Exists(StandardSpeechMaterialsFolder))
            {

                // List order, and so which material counts as first, follows whatever order the
                // directory and file listings return.
                string[] directoryNames = Directory.GetDirectories(StandardSpeechMaterialsFolder + @"\");

                foreach (string directoryName in directoryNames)
                {
                    DirectoryInfo di = new DirectoryInfo(directoryName);
                    string strfilter = "*" + ".xml";
                    
                    if (di.Exists)
                    {
                        FileInfo[] speechMaterialsFiles = di.GetFiles(strfilter);
                        foreach (FileInfo fileInfo in speechMaterialsFiles)
                        {
                            try
                            {
                                SpeechMaterialObject speechMaterial = ATM4_LoadSpeechMaterialFile(fileInfo.FullName);
                                // A material is enabled only when its name is non-empty, but it is
                                // added either way.
                                if(speechMaterial.SpeechMaterialFriendlyName != "" )
                                    speechMaterial.Enabled = true;
                                _speechMaterial.Add(speechMaterial);
                            }
                            catch (Exception)
                            {
                                // When the file loader fails it shows its own message and returns
                                // null; dereferencing that null ends up here, which shows this
                                // message too and skips the Add.
                                MessageBox.Show( LanguageManager.GetInstance.GetItem(1054) + ": " + fileInfo.FullName);
                            }
                        }
                    }
                }
                
            }

            // With nothing installed, the count 0 is saved, and the install form is offered only
            // when the setup allows it and the program interface is NAH or NOAH.
            if (_speechMaterial.Count == 0)
            {
                // No speech materials found,show setup program
                SetupManager.GetInstance.NumberOfFoundSpeechMaterials = _speechMaterial.Count;
                SetupManager.GetInstance.UpdateStartup();
                SetupManager.GetInstance.SaveConfigFile();

                if (SetupManager.GetInstance.ShowNoSpeechMaterialInstalled && (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NAH || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH))
                {
                    InstallSpeechMaterialsForm setupForm = new InstallSpeechMaterialsForm();
                    setupForm.ShowDialog();
                }
                
            }
            else
            {
                // A stored count of 0 marks the first load with materials. Assigning the first
                // material to CurrentSpeechMaterial runs that setter's panel and calibration
                // logic, and the new count is then saved.
                if (SetupManager.GetInstance.NumberOfFoundSpeechMaterials == 0)
                {
                    // first load after installation
                    CurrentSpeechMaterial = _speechMaterial[0];
                    SetupManager.GetInstance.NumberOfFoundSpeechMaterials = _speechMaterial.Count;
                    SetupManager.GetInstance.UpdateStartup();
                    SetupManager.GetInstance.SaveConfigFile();
                    int firstSpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                    // Known IDs of the first material get a dedicated association set from
                    // SetupManager; any other ID falls to the default case.
                    switch (firstSpeechMaterialID)
                    {
                        case 1:
                            {
                                // Freiburger
                                SetupManager.GetInstance.SpeechTestsAssociation_01_Freiburger();
                                break;
                            }
                        case 2:
                            {
                                // DAnTALE
                                SetupManager.GetInstance.SpeechTestsAssociation_02_Dantale();
                                break;
                            }
                        case 3:
                            {
                                // România
                                SetupManager.GetInstance.SpeechTestsAssociation_09_România();
                                break;
                            }
                        case 6:
                            {
                                // National
                                SetupManager.GetInstance.SpeechTestsAssociation_6_ClooegeNational();
                                break;
                            }
                        case 11:
                            {
                                // Polish
                                SetupManager.GetInstance.SpeechTestsAssociation_11_Polish();
                                break;
                            }
                        case 15:
                            {
                                SetupManager.GetInstance.SpeechTestsAssociation_15_ES();
                                break;
                            }
                        case 18:
                            {
                                SetupManager.GetInstance.SpeechTestsAssociation_18_US();
                                break;
                            }
                        case 25:
                            {
                                SetupManager.GetInstance.SpeechTestsAssociation_25_Telriria();
                                break;
                            }

                        case 26:
                            {
                                SetupManager.GetInstance.SpeechTestsAssociation_26_AB_AUS();
                                break;
                            }





                        // Points the first four associations at the first material, with type 0
                        // and group 0, all disabled, then selects table index 1 and saves the
                        // speech settings.
                        default:
                            {
                                // Set all SpeechTestsAssociations on the first found speech material
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[0].SpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[0].SpeechMaterialType = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[0].SpeechMaterialGroup = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[0].Enabled = false;

                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[1].SpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[1].SpeechMaterialType = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[1].SpeechMaterialGroup = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[1].Enabled = false;

                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[2].SpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[2].SpeechMaterialType = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[2].SpeechMaterialGroup = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[2].Enabled = false;

                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[3].SpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[3].SpeechMaterialType = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[3].SpeechMaterialGroup = 0;
                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[3].Enabled = false;

                                UserSettingsManager.GetInstance.SpeechSettings.SpeechTableIndex = 1;
                                UserSettingsManager.GetInstance.UpdateSpeechSettings();
                                break;
                            }
                    }

                 }
                else
                {
                    // A higher count is saved, but a lower one is not, so the stored value can
                    // stay above the number now installed.
                    if (SetupManager.GetInstance.NumberOfFoundSpeechMaterials < _speechMaterial.Count)
                    {
                        // Check for new materials and update SetupManager
                        SetupManager.GetInstance.NumberOfFoundSpeechMaterials = _speechMaterial.Count;
                        SetupManager.GetInstance.UpdateStartup();
                        SetupManager.GetInstance.SaveConfigFile();
                    }
                }

                //Control that speechmateral used is still available, otherwise use the first available.

                for (int i = 0; i < 8; i++)
                {
                    // Covers association indices 0 to 7, so the settings must hold at least eight.
                    // A material that was found but is disabled is treated like a missing one.
                    SpeechMaterialObject spAssociations = UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[i];
                    bool changeId = false;
                    if (GetSpeechMaterial(spAssociations.SpeechMaterialID)  != null)
                    {
                        if (!GetSpeechMaterial(spAssociations.SpeechMaterialID).Enabled)
                            changeId = true;
                    }
                    else
                    {
                        changeId = true;
                    }
                    // Redirected associations keep their own Enabled flag; only the material ID,
                    // type and group change.
                    if (changeId )
                    {
                        UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[i].SpeechMaterialID = _speechMaterial[0].SpeechMaterialID;
                        UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[i].SpeechMaterialType = 0;
                        UserSettingsManager.GetInstance.SpeechSettings.SpeechTestsAssociation[i].SpeechMaterialGroup = 0;
                    }
                }

            }


        }

        /// <summary>
        /// Reads one file into a new object without checking the card ID, language or customer, and
        /// also reads WAVFileOffSet10 and the folder path. Returns null after showing a message if
        /// parsing fails.
        /// </summary>
        public SpeechMaterialObject ATM4_LoadSpeechMaterialFile(string fileName)
        {
            try
            {
                XmlTextReader xtrReader = new XmlTextReader(fileName);
                xtrReader.XmlResolver = null;
                _speechMaterialXMLDoc = new XmlDocument();
                _speechMaterialXMLDoc.Load(xtrReader);
                xtrReader.Close();
                XmlNode card = _speechMaterialXMLDoc.GetElementsByTagName("Card")[0];
                SpeechMaterialObject newSpeechMaterial = null;

                XmlNode speechMaterialNode = _speechMaterialXMLDoc.GetElementsByTagName("SpeechMaterial")[0];
                newSpeechMaterial = new SpeechMaterialObject();
                int myId = Convert.ToInt32(speechMaterialNode.Attributes["ID"].Value);

                newSpeechMaterial.SpeechMaterialID = myId;
                newSpeechMaterial.SpeechMaterialFriendlyName = speechMaterialNode.Attributes["Name"].Value;
                newSpeechMaterial.CalWavFileName = speechMaterialNode.Attributes["CalWav"].Value;
                // Everything before the last backslash, which is the folder holding this XML file.
                newSpeechMaterial.SpeechMaterialPath = fileName.Substring(0, fileName.LastIndexOf("\\"));
                newSpeechMaterial.CalStartPos = Convert.ToInt32(speechMaterialNode.Attributes["CalStartPos"].Value);
                newSpeechMaterial.CalLenght = Convert.ToInt32(speechMaterialNode.Attributes["CalLenght"].Value);
                newSpeechMaterial.CalSPL = speechMaterialNode.Attributes["Cal_SPL"].Value;
                newSpeechMaterial.CalOffset = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ph1"].Value);
                // This is the value that the CurrentSpeechMaterial setter compares with 9999 to
                // decide whether to open calibration.
                newSpeechMaterial.WAVFileOffSet10 = Convert.ToInt32(speechMaterialNode.Attributes["WAVFileOffSet10"].Value);
                newSpeechMaterial.Speech_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_RETSPL"].Value);
                newSpeechMaterial.Speech_0_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_0_RETSPL"].Value);
                newSpeechMaterial.Speech_45_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_45_RETSPL"].Value);
                newSpeechMaterial.Speech_90_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["Speech_90_RETSPL"].Value);
                newSpeechMaterial.SPN_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["SPN_RETSPL"].Value);
                newSpeechMaterial.WN_RETSPL = Convert.ToInt32(speechMaterialNode.Attributes["WN_RETSPL"].Value);
                newSpeechMaterial.SpeechMaterialPath = fileName.Substring(0, fileName.LastIndexOf("\\"));
                newSpeechMaterial.CalOffset_FF = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ff"].Value);
                newSpeechMaterial.CalOffset_phone2 = Convert.ToInt32(speechMaterialNode.Attributes["cal_offset_ph2"].Value);
                byte trackSide_for_MonoTest = Convert.ToByte(speechMaterialNode.Attributes["TrackSide_for_MonoTest"].Value);
                byte trackSide_for_BinauralTest = Convert.ToByte(speechMaterialNode.Attributes["TrackSide_for_BinauralTest"].Value);
                newSpeechMaterial.TrackSide_for_MonoTest = trackSide_for_MonoTest;
                newSpeechMaterial.TrackSide_for_BinauralTest = trackSide_for_BinauralTest;
                newSpeechMaterial.Channels = Convert.ToInt32(speechMaterialNode.Attributes["Channels"].Value);

                foreach (XmlNode speechMaterialType in speechMaterialNode.ChildNodes)
                {
                    SpeechMaterialType newSpeechMaterialType = new SpeechMaterialType(speechMaterialType.Attributes["Name"].Value);

                    foreach (XmlNode speechMaterialGroup in speechMaterialType.ChildNodes)
                    {
                        SpeechMaterialGroup newSpeechMaterialGroup = new SpeechMaterialGroup(speechMaterialGroup.Attributes["Name"].Value, speechMaterialGroup.Attributes["description"].Value);

                        if (speechMaterialGroup.Attributes.Count == 4)
                        {
                            newSpeechMaterialGroup.TrackSide_for_MonoTest = Convert.ToByte(speechMaterialGroup.Attributes["TrackSide_for_MonoTest"].Value);
                            newSpeechMaterialGroup.TrackSide_for_BinauralTest = Convert.ToByte(speechMaterialGroup.Attributes["TrackSide_for_BinauralTest"].Value);
                        }
                        else
                        {
                            newSpeechMaterialGroup.TrackSide_for_MonoTest = trackSide_for_MonoTest;
                            newSpeechMaterialGroup.TrackSide_for_BinauralTest = trackSide_for_BinauralTest;
                        }

                        foreach (XmlNode speechMaterial in speechMaterialGroup.ChildNodes)
                        {
                            WordsControlStruct wordsControlStructObj = new WordsControlStruct();

                            wordsControlStructObj.word = speechMaterial.Attributes["Word"].Value;
                            wordsControlStructObj.StartPos = Convert.ToInt32(speechMaterial.Attributes["StartPos"].Value);
                            wordsControlStructObj.TimeLenght = Convert.ToInt32(speechMaterial.Attributes["Lenght"].Value);
                            wordsControlStructObj.WavFileName = speechMaterial.Attributes["FileName"].Value;
                            if (speechMaterial.Attributes["SNR"] != null)
                            {
                                wordsControlStructObj.SNR = Convert.ToInt32(speechMaterial.Attributes["SNR"].Value);
                                wordsControlStructObj.SetSelections = speechMaterial.Attributes["selections"].Value;
                            }

                            newSpeechMaterialGroup.SpeechWords.Add(wordsControlStructObj);
                        }
                        newSpeechMaterialType.Groups.Add(newSpeechMaterialGroup);
                    }
                    newSpeechMaterial.Types.Add(newSpeechMaterialType);
                    newSpeechMaterial.Loaded = true;
                }

                if (newSpeechMaterial != null)
                {
                    // Enabled is set by the caller only after this returns, so the check here uses
                    // the non-empty name, the same condition the caller enables on.
                    if (newSpeechMaterial.SpeechMaterialID == 22 && newSpeechMaterial.Loaded && newSpeechMaterial.SpeechMaterialFriendlyName != "")
                        SetupManager.GetInstance.FindZenrefenTestByLanguage(_language.ToUpper()).SpeechMaterial = newSpeechMaterial;
                }

                return newSpeechMaterial;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading speech material file: " + fileName);
                return null;
            }
        }


        /// <summary>
        /// Concatenates each non-null material's own tag string and always ends with "#", so an
        /// empty list yields just "#".
        /// </summary>
        public string GetTagString()
        {
            StringBuilder strbObj = new StringBuilder();

            foreach (SpeechMaterialObject speechObj in _speechMaterial)
                if (speechObj != null)
                {
                    strbObj.Append(speechObj.GetTagString());
                }

            return strbObj.ToString() + "#";
        }

        /// <summary>
        /// Rebuilds the list from '#'-separated records of nine ';'-separated fields in this order:
        /// ID, card ID, description, WAV offset, language, customer, then three "1"/other flags
        /// (key required, show key message, enabled).
        /// </summary>
        public void SetTagString(string tagString, string cardId)
        {
            // Clearing first means the lookup below finds only objects created from earlier
            // records in this same string.
            _speechMaterial.Clear();
            bool itemNotFound = false;

            if (tagString != "")
            {
                // Empty segments, such as the one after the trailing "#", split into fewer than
                // nine fields and are skipped.
                string[] _speechMaterials = tagString.Split('#');
                string[] _attributes;
                foreach (string speechObject in _speechMaterials)
                {
                    _attributes = speechObject.Split(';');

                    if (_attributes.Length == 9)
                    {
                        // Convert.ToInt32 throws on a non-numeric ID field, and this method does
                        // not catch it.
                        SpeechMaterialObject smObj = GetSpeechMaterial(Convert.ToInt32(_attributes[0]));
                        if (smObj == null)
                        {
                            smObj = new SpeechMaterialObject();
                            itemNotFound = true;
                        }
                        smObj.CardId = _attributes[1].ToString();
                        smObj.SpeechMaterialID = Convert.ToInt32(_attributes[0].ToString());
                        smObj.InternalDesc = _attributes[2].ToString();
                        smObj.WAVFileOffSet10 = Convert.ToInt32(_attributes[3].ToString());
                        smObj.Language = _attributes[4]. ToString();
                        smObj.Customer = _attributes[5].ToString();
                        // Each flag is true only for the exact text "1"; any other value,
                        // including "true", gives false.
                        smObj.ModuleKeyRequired = _attributes[6].ToString() == "1" ? true : false;
                        smObj.DisplayEnterModuleKeyMessage = _attributes[7].ToString() == "1" ? true : false;
                        smObj.Enabled = _attributes[8].ToString() == "1" ? true : false;

                        if (itemNotFound)
                        {
                            _speechMaterial.Add(smObj);
                        }
                    }
                }
            }

        }

        #endregion
    }
}
