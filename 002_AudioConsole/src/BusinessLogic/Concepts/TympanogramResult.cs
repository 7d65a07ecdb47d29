/*
 * Tympanogram result classes; Unknown is 0, so an unset value reads Unknown.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum TympanogramResult
    {
        Unknown,
        Type_A,
        Type_AD,
        Type_AS,
        Type_B,
        Type_C,
        Type_D,
        Type_E
    }
}
