using System.Collections.Generic;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The project parameters (name and value) handed to the engine before printing or designing.
	/// </summary>
	public class ProjectParameters : Dictionary<string, string>
	{
	}
} // namespace
