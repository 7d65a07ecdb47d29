namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Enumeration of the Interface Types
    /// </summary>
    public enum ProgramInterfaces { DEFAULT = 0, XML, TXT, GDT, VAL, IDS, XML2, NOAH, TEST, XML3, WEBAPI,
        /// <summary>Checked together with NOAH; no setting selects it here.</summary>
        NAH }
}
