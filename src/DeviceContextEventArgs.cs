using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A printer device context that the application may change or, for HostPrinter, provide.
	/// </summary>
	public class DeviceContextEventArgs : EventArgs
	{
		public DeviceContextEventArgs(IntPtr dc)
		{
			DC = dc;
		}

		public IntPtr DC { get; set; }
	}
} // namespace
