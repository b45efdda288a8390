using System;

namespace evrilix.ListLabel19
{
	public class NotifyProgressEventArgs : EventArgs
	{
		/// <summary>
		/// boxText is only read here; a handler's new text comes back through BoxText.
		/// </summary>
		public NotifyProgressEventArgs(ref string boxText, int percentage)
		{
			BoxText = boxText;
			Percentage = percentage;
		}

		/// <summary>The text of the progress box; the handler may change it.</summary>
		public string BoxText { get; set; }
		/// <summary>The share of the records printed, 0 to 100.</summary>
		public int Percentage { get; }
	}
} // namespace
