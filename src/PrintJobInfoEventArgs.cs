using System;

namespace evrilix.ListLabel19
{
	public class PrintJobInfoEventArgs : EventArgs
	{
		public PrintJobInfoEventArgs(int jobStatus)
		{
			JobStatus = jobStatus;
		}

		/// <summary>One of the JOB_STATUS_XXX values of the Windows API.</summary>
		public int JobStatus { get; }
	}
} // namespace
