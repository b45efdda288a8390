using System;

namespace evrilix.ListLabel19
{
	public class SelectMenuEventArgs : EventArgs
	{
		public SelectMenuEventArgs(LlDesignerAction action)
		{
			Action = action;
		}

		public LlDesignerAction Action { get; }
		/// <summary>Set to true where the application has carried the action out itself.</summary>
		public bool Handled { get; set; }
	}
} // namespace
