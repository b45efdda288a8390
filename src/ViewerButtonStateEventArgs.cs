using System;

namespace evrilix.ListLabel19
{
	public class ViewerButtonStateEventArgs : EventArgs
	{
		public ViewerButtonStateEventArgs(int buttonId)
		{
			ButtonId = buttonId;
		}

		public int ButtonId { get; }
		/// <summary>0: as it is, 1: enabled, 2: disabled, -1: hidden.</summary>
		public int State { get; set; }
	}
} // namespace
