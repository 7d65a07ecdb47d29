namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Ids of speech materials (SpeechMaterialObject.SpeechMaterialID), for
    /// SpeechMaterialManager.GetSpeechMaterial(int).
    /// </summary>
    public enum SpeechMaterial
    {
        /// <summary>
        /// The Zenrefen word list: SpeechMaterialManager attaches material 22 to the Zenrefen
        /// test of the current language (FindZenrefenTestByLanguage(...).SpeechMaterial).
        /// </summary>
        ZenrefenWordList = 22
    }
}
