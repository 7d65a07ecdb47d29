/*
 * Interface option keywords, numbered 0 to 7 in the order listed.
 */
namespace AudioConsole.Persistence.Gateways.Interface
{
	public enum XMLParameter { ON, OFF, NORMAL, SILENT, AUTO, AUTORESPONSE, PATIENTSCREEN, RESULT }
}
