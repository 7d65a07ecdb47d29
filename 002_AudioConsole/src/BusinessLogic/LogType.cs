/*
 * Severity level of a log entry, from information up to error.
 */
namespace AudioConsole.BusinessLogic
{
    public enum LogType
    {
        INFORMATION = 0,
        WARNING = 1,
        ERROR = 2,
    }
}
