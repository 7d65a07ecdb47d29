/*
 * Names two report data tables, IM and CAT, numbered 0 and 1.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum FastReportDataTables
    {
        IM,
        CAT
    }
}
