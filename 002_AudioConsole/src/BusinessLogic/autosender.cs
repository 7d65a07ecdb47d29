/*
 * Four named values numbered zero to three; Timer is the default.
 */
namespace AudioConsole.BusinessLogic
{
    public enum autosender
    {
        Timer=0,
        ResponseButton=1,
        Control=2,
        NoUsed=3
    }
}
