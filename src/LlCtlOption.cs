namespace evrilix.ListLabel19
{
	/// <summary>
	/// Each member is a separate bit, so they can be combined: AlsoChildren | AddToSysMenu gives
	/// 20.
	/// </summary>
	public enum LlCtlOption
	{
		AddToSysMenu = 4,    // Adds a settings item to the window's System menu
		AlsoChildren = 16,   // Comon to all calls that address a control
							 // Tells to descend into all child windows searching for the object
							 // Useful to search through an object containing container (like an MDI application)
		ConverControls = 65536// Converts controls to support newer controls than those used by old programs. Does not have any effect when called to perform a design task.
	};

} // namespace
