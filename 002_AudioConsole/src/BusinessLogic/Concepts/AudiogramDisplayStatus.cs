/*
 * Whether an audiogram display is active or finished.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum AudiogramDisplayStatus
    {
        Active=0,
        Finished=1
    }
}
