using System.Collections.Generic;
using System.Text;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// One speech material (word lists and their WAV files on a sound card), as the speech
    /// material files describe it, with its calibration values and entitlement flags.
    /// </summary>
    public class SpeechMaterialObject
    {
        public int SpeechMaterialID { get; set; } = -1;
        public string CardId { get; set; } = "";
        public string InternalDesc { get; set; } = "";
        public string Language { get; set; } = "";
        public string Customer { get; set; } = "";
        public bool ModuleKeyRequired { get; set; }
        public bool DisplayEnterModuleKeyMessage { get; set; }
        public bool Enabled { get; set; }
        public bool Loaded { get; set; }
        public int Channels { get; set; }
        /// <summary>The material's word-list file, its module key as typed in and its material number.</summary>
        public string FileName { get; set; } = "";
        public string ModuleKey { get; set; } = "";
        public int SpeechMaterial { get; set; }
        public List<SpeechMaterialType> Types { get; set; } = new List<SpeechMaterialType>();
        /// <summary>Index of the selected type in Types.</summary>
        public int SpeechMaterialType { get; set; }
        /// <summary>Index of the selected group in the selected type.</summary>
        public int SpeechMaterialGroup { get; set; }
        public string SpeechMaterialFriendlyName { get; set; } = "";
        public string SpeechShortTestName { get; set; } = "";
        public string SpeechAssociation { get; set; } = "";
        /// <summary>ToString shows the association instead of the friendly name.</summary>
        public bool DisplayAssociationToString { get; set; }
        public string SpeechMaterialPath { get; set; } = "";
        public string CalWavFileName { get; set; } = "";
        public int CalStartPos { get; set; }
        public int CalLenght { get; set; }
        public string CalSPL { get; set; } = "";
        public int CalOffset { get; set; }
        public int CalOffset_FF { get; set; }
        public int CalOffset_phone2 { get; set; }
        public int Speech_RETSPL { get; set; }
        public int WN_RETSPL { get; set; }
        public int SPN_RETSPL { get; set; }
        public int Speech_0_RETSPL { get; set; }
        public int Speech_45_RETSPL { get; set; }
        public int Speech_90_RETSPL { get; set; }
        public byte TrackSide_for_MonoTest { get; set; }
        public byte TrackSide_for_BinauralTest { get; set; }
        /// <summary>WAV file level offset in tenths of a dB.</summary>
        public int WAVFileOffSet10 { get; set; }
        public string SpeechMaterialTagName { get; set; } = "";

        // Level values in tenths of a dB, shown in dB with one decimal.
        public string WAVFileOffSetFriendlyString { get { return Tenths(WAVFileOffSet10); } }
        public string CalOffset_FriendlyString { get { return Tenths(CalOffset); } }
        public string CalOffset_FF_FriendlyString { get { return Tenths(CalOffset_FF); } }
        public string CalOffset_phone2_FriendlyString { get { return Tenths(CalOffset_phone2); } }
        public string Speech_RETSPL_FriendlyString { get { return Tenths(Speech_RETSPL); } }

        private static string Tenths(int value)
        {
            return (value / 10.0).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "dB";
        }

        /// <summary>
        /// The nine fields SpeechMaterialManager.SetTagString reads back, ';'-separated and closed
        /// by '#': ID, card ID, internal description, WAV offset, language, customer, module-key
        /// flag, show-key-message flag, enabled flag.
        /// </summary>
        public string GetTagString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(SpeechMaterialID).Append(';');
            sb.Append(CardId).Append(';');
            sb.Append(InternalDesc).Append(';');
            sb.Append(WAVFileOffSet10).Append(';');
            sb.Append(Language).Append(';');
            sb.Append(Customer).Append(';');
            sb.Append(ModuleKeyRequired ? "1" : "0").Append(';');
            sb.Append(DisplayEnterModuleKeyMessage ? "1" : "0").Append(';');
            sb.Append(Enabled ? "1" : "0").Append('#');
            return sb.ToString();
        }

        public override string ToString()
        {
            return DisplayAssociationToString ? SpeechAssociation : SpeechMaterialFriendlyName;
        }
    }

    /// <summary>A type of test within a speech material (e.g. a word-list family), holding its groups.</summary>
    public class SpeechMaterialType
    {
        public SpeechMaterialType(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public List<SpeechMaterialGroup> Groups { get; set; } = new List<SpeechMaterialGroup>();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>One word list of a speech material type.</summary>
    public class SpeechMaterialGroup
    {
        public SpeechMaterialGroup(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public List<WordsControlStruct> SpeechWords { get; set; } = new List<WordsControlStruct>();
        public byte TrackSide_for_MonoTest { get; set; }
        public byte TrackSide_for_BinauralTest { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
