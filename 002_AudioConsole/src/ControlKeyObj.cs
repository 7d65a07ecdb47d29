/*
 * Holds a key's short and full names and whether it is enabled.
 */
namespace AudioConsole
{
    public struct ControlKeyObj
    {
        public string KeyName;
        public bool Keyenable;
        public string FullKeyName;
    }
}
