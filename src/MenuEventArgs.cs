/*
 * Event data that gives handlers the native handle of a menu.
 */
using System;

namespace evrilix.ListLabel19
{
	public class MenuEventArgs : EventArgs
	{
		public MenuEventArgs(IntPtr menuHandle)
		{
			MenuHandle = menuHandle;
		}

		public IntPtr MenuHandle { get; }
	}
} // namespace
