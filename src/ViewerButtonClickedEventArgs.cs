using System;

namespace evrilix.ListLabel19
{
	public class ViewerButtonClickedEventArgs : EventArgs
	{
		public ViewerButtonClickedEventArgs(int buttonId)
		{
			ButtonId = buttonId;
		}

		public int ButtonId { get; }
		/// <summary>Set to true where the application has carried the button's action out itself.</summary>
		public bool Handled { get; set; }
	}
} // namespace
