using System;

namespace evrilix.ListLabel19
{
	public class EditUserObjectEventArgs : EventArgs
	{
		public EditUserObjectEventArgs(LlEditUserObj data)
		{
			Name = data.pszName;
			Parameters = data.pszParameters;
		}

		public string Name { get; }
		/// <summary>The object's parameters; the handler's dialog may change them.</summary>
		public string Parameters { get; set; }
	}
} // namespace
