namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible Hearing devive condition types. Only to the first 10 may be assigned 
    /// interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum HiCondition { Unknown = 0, NoCondition, UnAided, Aided1, Aided2, User1 = 21, User2, User3 }
    
}
