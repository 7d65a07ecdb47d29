/*
 * Report actions, numbered from Preview at 0 through ExportTIFF at 5.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum ReportAction { Preview = 0, Print, PrintNoDialog, Export, Design, ExportTIFF }
}
