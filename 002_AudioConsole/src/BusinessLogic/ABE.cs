/*
 * Screen edges for an app bar, numbered as the shell's ABE values.
 */
namespace AudioConsole.BusinessLogic
{
    public enum ABE:uint
    {
        Left=0,
        Top=1,
        Right=2,
        Bottom=3
    }
}
