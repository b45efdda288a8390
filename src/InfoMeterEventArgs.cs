/*
 * Copies a progress report from the engine: the job kind and the current and total counts.
 */
using System;

namespace evrilix.ListLabel19
{
	public class InfoMeterEventArgs : EventArgs
	{
		public InfoMeterEventArgs(LlMeterInfo data)
		{
			Job = (LlMeterJob)data.nJob;
			Total = data.nTotal;
			Current = data.nCurrent;
		}

		public LlMeterJob Job { get; }
		public int Total { get; }
		public int Current { get; }
	}
} // namespace
