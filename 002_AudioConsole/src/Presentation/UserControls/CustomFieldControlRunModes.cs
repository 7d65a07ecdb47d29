/*
 * Run modes for the custom field control, READONLY 0 through NEW 3.
 */
namespace AudioConsole.Presentation.UserControls
{
    public enum CustomFieldControlRunModes { READONLY = 0, DBSETUP, MEASUREMENT , NEW}
}
