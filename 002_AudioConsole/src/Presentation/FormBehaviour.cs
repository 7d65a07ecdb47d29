/*
 * Tells a form whether it creates a new record or edits one.
 */
namespace AudioConsole.Presentation
{
	public enum FormBehaviour { Create, Edit }
}
