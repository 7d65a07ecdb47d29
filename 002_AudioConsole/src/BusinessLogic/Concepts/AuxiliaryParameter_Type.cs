namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible Auxiliary Test types. Only to the first 10 may be assigned 
    /// interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum AuxiliaryParameter_Type { Unknown = 0, NoAuxiliaryParameter, 
        /// <summary>
        /// Members count on from NoAuxiliaryParameter = 1, so MonoSyllabicWords is 2 and BodyParts
        /// ends up at 12.
        /// </summary>
        MonoSyllabicWords, MultiSyllabicWords, DichticWords, 
        Freiburger, Reim, Numerals, SpondaicWords, ConversationalSpeech,
        PhoneticallyBalanced, SentenceMaterial, BodyParts, 
        /// <summary>
        /// User1 is pinned at 21, so User2 is 22 and User3 is 23, and values 13 to 20 stay unused.
        /// </summary>
        User1 = 21, User2, User3 }

    
}
