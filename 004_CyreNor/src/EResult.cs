/*
 * Declares a two-member result enum, Ok or Error.
 */
namespace CyreNor
{
    public enum EResult
    {
        /// <summary>
        /// Ok is 0, the default value of any unset EResult.
        /// </summary>
        Ok,
        Error
    }
}
