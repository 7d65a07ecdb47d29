using System;
using System.Globalization;
using System.IO;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// The speech materials of the installation: the language they are chosen by, and the
    /// association of the four speech tests (WR1, WR2, MCL, UCL) with a material.
    /// </summary>
    public partial class SetupManager
    {
        /// <summary>
        /// Speech materials are chosen by the program's language (the setup's language file), not
        /// by the culture of the computer: SpeechMaterialManager.LoadSpeechMaterial, which the
        /// callers run next, accepts only the materials whose languages hold this code.
        /// </summary>
        public void HandleSpeechMaterial()
        {
            string code = LanguageCode(Language);
            if (code != "")
                SpeechMaterialManager.GetInstance.Language = code;
        }

        /// <summary>
        /// Sets the speech tests to their defaults for a language: with languageChanged the setup
        /// takes the given language file first. The speech materials are then chosen by that
        /// language, and the four tests are associated with the first enabled material of the card
        /// (each material's own association when it has one).
        /// </summary>
        public void ChangeSettingsByLanguage(bool languageChanged, string language, string cardId)
        {
            if (languageChanged && !string.IsNullOrEmpty(language))
            {
                Language = language;
                SaveConfigFile();
            }
            HandleSpeechMaterial();

            foreach (SpeechMaterialObject material in SpeechMaterialManager.GetInstance.SpeechMaterial)
            {
                if (material == null || !material.Enabled || !material.Loaded || (cardId != "" && material.CardId != cardId))
                    continue;
                switch (material.SpeechMaterialID)
                {
                    case 1: SpeechTestsAssociation_01_Freiburger(); break;
                    case 2: SpeechTestsAssociation_02_Dantale(); break;
                    case 3: SpeechTestsAssociation_09_România(); break;
                    case 6: SpeechTestsAssociation_6_ClooegeNational(); break;
                    case 11: SpeechTestsAssociation_11_Polish(); break;
                    case 15: SpeechTestsAssociation_15_ES(); break;
                    case 18: SpeechTestsAssociation_18_US(); break;
                    case 25: SpeechTestsAssociation_25_Telriria(); break;
                    case 26: SpeechTestsAssociation_26_AB_AUS(); break;
                    default: AssociateSpeechTests(material.SpeechMaterialID); break;
                }
                return;
            }
        }

        // The materials with an association of their own (SpeechMaterialManager maps the first
        // material found after installation to these by its ID).
        public void SpeechTestsAssociation_01_Freiburger() { AssociateSpeechTests(1); }
        public void SpeechTestsAssociation_02_Dantale() { AssociateSpeechTests(2); }
        public void SpeechTestsAssociation_09_România() { AssociateSpeechTests(3); }
        public void SpeechTestsAssociation_6_ClooegeNational() { AssociateSpeechTests(6); }
        public void SpeechTestsAssociation_11_Polish() { AssociateSpeechTests(11); }
        public void SpeechTestsAssociation_15_ES() { AssociateSpeechTests(15); }
        public void SpeechTestsAssociation_18_US() { AssociateSpeechTests(18); }
        public void SpeechTestsAssociation_25_Telriria() { AssociateSpeechTests(25); }
        public void SpeechTestsAssociation_26_AB_AUS() { AssociateSpeechTests(26); }

        /// <summary>
        /// Associates the four speech tests with a material and enables them: test i (WR1, WR2,
        /// MCL, UCL) takes the material's word-list type i, or its first type when it has fewer,
        /// and the first group of that type. The operator's speech settings are saved.
        /// </summary>
        private void AssociateSpeechTests(int speechMaterialId)
        {
            SpeechMaterialObject material = SpeechMaterialManager.GetInstance.GetSpeechMaterial(speechMaterialId);
            int types = material != null ? material.Types.Count : 0;
            SpeechSettings settings = UserSettingsManager.GetInstance.SpeechSettings;
            for (int i = 0; i < 4 && i < settings.SpeechTestsAssociation.Count; i++)
            {
                SpeechMaterialObject test = settings.SpeechTestsAssociation[i];
                test.SpeechMaterialID = speechMaterialId;
                test.SpeechMaterialType = i < types ? i : 0;
                test.SpeechMaterialGroup = 0;
                test.Enabled = true;
            }
            UserSettingsManager.GetInstance.UpdateSpeechSettings();
        }

        /// <summary>
        /// Three-letter code of a language file's language ("English.xml" gives "eng"), or "" when
        /// no culture has that English name.
        /// </summary>
        private static string LanguageCode(string languageFile)
        {
            string name = Path.GetFileNameWithoutExtension(languageFile ?? "");
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                if (string.Equals(culture.EnglishName, name, StringComparison.OrdinalIgnoreCase))
                    return culture.ThreeLetterISOLanguageName;
            return "";
        }
    }
}
