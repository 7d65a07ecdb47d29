namespace AudioConsole.Interfaces
{
	/// <summary>
	/// Interface for objects in view which can set the supported language according to selection 
	/// made by user through GUI.
	/// </summary>
	public interface IMultiLanguage
	{
        /// <summary>
        /// Takes no argument, so the selected language has to be read from elsewhere.
        /// </summary>
        void SetLanguage();
	}
}//end namespace
