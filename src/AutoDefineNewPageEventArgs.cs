using System;

namespace evrilix.ListLabel19
{
	public class AutoDefineNewPageEventArgs : EventArgs
	{
		public AutoDefineNewPageEventArgs(bool isDesignMode)
		{
			IsDesignMode = isDesignMode;
		}

		/// <summary>True while the data structure is declared, false for each printed record.</summary>
		public bool IsDesignMode { get; }
	}
} // namespace
