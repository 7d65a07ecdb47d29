namespace AudioConsole.BusinessLogic
{
    public enum TaskbarPosition
    {
        ///<summary>Undefined</summary>
        Unknown = -1,
        ///<summary>Bar is located on the left-hand limit of the working area.</summary>
        Left,
        ///<summary>Bar is located on the top limit of the working area.</summary>
        Top,
        ///<summary>Bar is located on the right-hand limit of the working area.</summary>
        Right,
        ///<summary>Bar is located on the bottom limit of the working area.</summary>
        Bottom,
    }
}
