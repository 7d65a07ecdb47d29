namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Specifies a condition on which inputted filter values will invoke a refresh.
	/// </summary>
	public enum RefreshMode
	{
		/// <summary>
		/// Invokes a refresh when the input changes.
		/// </summary>
		OnInput,
		/// <summary>
		/// Invokes a refresh when the input control receives focus.
		/// </summary>
		OnEnter,
		/// <summary>
		/// Invokes a refresh when the input control loses focus.
		/// </summary>
		OnLeave,
		/// <summary>
		/// Invokes a refresh when the input control receives or loses focus.
		/// </summary>
		OnEnterOrLeave,
		/// <summary>
		/// There is no refresh at all.
		/// </summary>
		Off
	}
}
