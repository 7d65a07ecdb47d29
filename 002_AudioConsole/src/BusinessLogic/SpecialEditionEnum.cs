/*
 * Edition variants of the program; Normal is zero, the default value.
 */
namespace AudioConsole.BusinessLogic
{
    public enum SpecialEditionEnum
    {
        Normal=0,
        BAD=1,
        GaldeTro=2
    }
}
