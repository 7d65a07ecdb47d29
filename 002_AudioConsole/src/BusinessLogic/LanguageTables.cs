/*
 * Numeric text ids that are passed to LanguageManager.GetItem to fetch a caption, so each value is
 * a lookup key and renumbering one changes the text it shows. Each group has its own block: 5000s,
 * 5100s, 5200s, 5700s and 5750s. The blocks do not overlap, but each group uses a different type,
 * so callers cast to long or int as the group requires.
 */
namespace AudioConsole.BusinessLogic
{
    /// <summary>Text ids of the report and patient field captions (LanguageManager.GetItem((long)LangKeys.X)).</summary>
    public enum LangKeys : long
    {
        /// <summary>
        /// The names are in alphabetical order with consecutive explicit values, so adding a name
        /// in the middle does not shift the existing numbers.
        /// </summary>
        FIELD_ADDRESS = 5000,
        FIELD_BIRTHDATE = 5001,
        FIELD_CITY = 5002,
        FIELD_COMPENSATED = 5003,
        FIELD_DEPARTMENT = 5004,
        FIELD_FIRST_NAME = 5005,
        FIELD_GENDER = 5006,
        FIELD_ID = 5007,
        FIELD_INSURANCE_COMPANY = 5008,
        FIELD_LAST_NAME = 5009,
        FIELD_MASKING = 5010,
        FIELD_MEP = 5011,
        FIELD_MIDDLE_NAME = 5012,
        FIELD_PHONE = 5013,
        FIELD_POSTAL_CODE = 5014,
        FIELD_THRESHOLD = 5015,
        FIELD_TYMPANOGRAM_WIDTH = 5016,
        HEADING_TESTED_BY = 5017,
        HEADING_TEST_MEMO = 5018,
        MESSAGE_AGE = 5019,
        MESSAGE_AIDED = 5020,
        MESSAGE_EAR_PROTECTION = 5021,
        MESSAGE_UNAIDED = 5022,
        PRESSURE_VENT_OFFSET = 5023,
        REPORT_AIR_LEFT = 5024,
        REPORT_AIR_MASK_LEFT = 5025,
        REPORT_AIR_MASK_RIGHT = 5026,
        REPORT_AIR_RIGHT = 5027,
        REPORT_BONE_LEFT = 5028,
        REPORT_BONE_MASK_LEFT = 5029,
        REPORT_BONE_MASK_RIGHT = 5030,
        REPORT_BONE_RIGHT = 5031,
        REPORT_FITTING_LEFT = 5032,
        REPORT_FITTING_RIGHT = 5033,
        REPORT_INSULATION = 5034,
        REPORT_LEFT = 5035,
        REPORT_PASSED = 5036,
        REPORT_PROTECTED = 5037,
        REPORT_REFERENCE = 5038,
        /// <summary>
        /// The block ends at 5039; the next group starts at 5100.
        /// </summary>
        REPORT_RIGHT = 5039,
    }

    /// <summary>Text ids of the speech test and hearing category captions.</summary>
    public static class LanguageMessage
    {
        /// <summary>
        /// These are const fields, so their values are compiled into every caller, and a changed
        /// value takes effect only where callers are rebuilt.
        /// </summary>
        public const int MSG_WR1 = 5100;
        public const int MSG_WR2 = 5101;
        public const int MSG_WR1_Association = 5102;
        public const int MSG_WR2_Association = 5103;
        public const int MSG_MCL_SpeechTest = 5104;
        public const int MSG_UCL_SpeechTest = 5105;
        public const int MSG_MCL_Association = 5106;
        public const int MSG_UCL_Association = 5107;
        public const int MSG_HSE_CAT = 5108;
        public const int MSG_KUU_CAT = 5109;
        public const int MSG_MER_CAT = 5110;
        public const int MSG_CAL_CAT = 5111;
    }

    /// <summary>Text ids of the device information captions.</summary>
    public enum TextTags
    {
        DeviceInfo = 5200,
        DeviceSerialNumber = 5201,
        DeviceType = 5202,
        LastCalibratedDate = 5203,
    }

    /// <summary>Text ids of the instrument manager's captions and messages (LanguageManager.GetItem((int)Localisation_IDs.Enum_LocalisationIDs.X)).</summary>
    public class Localisation_IDs
    {
        public enum Enum_LocalisationIDs
        {
            /// <summary>
            /// Nested in a class, so callers write Localisation_IDs.Enum_LocalisationIDs.X; the
            /// block runs from 5700 to 5714.
            /// </summary>
            LangID_InstrumentManager = 5700,
            LangID_NoComportFound = 5701,
            LangID_TSMxxxNotFound = 5702,
            LangID_ConnectAndPowerOn = 5703,
            LangID_SMxxxNotFound = 5704,
            LangID_ConnectDevice = 5705,
            LangID_USBxxxNotFound = 5706,
            LangID_NovalidLicenceKeyTymp = 5707,
            LangID_NovalidLicenceKeyAudio = 5708,
            LangID_TheDeviceNotFound = 5709,
            LangID_NoValid = 5710,
            LangID_LicenseKeyOk = 5711,
            LangID_COMPorts = 5712,
            LangID_ErrorMessageNotReady444 = 5713,
            LangID_ErrorMessageNotReady1014 = 5714,
        }
    }

    /// <summary>Text ids of the result tabs' headers and speech-material warnings (LanguageManager.GetItem((int)LanguageItems.X)).</summary>
    public enum LanguageItems
    {
        /// <summary>
        /// Starts at 5750, just past the instrument manager's last id of 5714.
        /// </summary>
        LACK_OF_MATERIAL_TITEL = 5750,
        LACK_OF_MATERIAL = 5751,
        LACK_OF_MATERIAL2_TITEL = 5752,
        LACK_OF_MATERIAL2 = 5753,
        HEADER_PURETONE_TAB = 5754,
    }
}
