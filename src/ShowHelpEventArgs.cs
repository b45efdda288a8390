using System;

namespace evrilix.ListLabel19
{
	public class ShowHelpEventArgs : EventArgs
	{
		public ShowHelpEventArgs(LlHelpType helpType)
		{
			HelpType = helpType;
		}

		public LlHelpType HelpType { get; }
		/// <summary>Set to true where the application has shown its help.</summary>
		public bool Handled { get; set; }
	}
} // namespace
