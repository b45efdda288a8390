using System;

namespace evrilix.ListLabel19
{
	public class SaveFilenameEventArgs : EventArgs
	{
		public SaveFilenameEventArgs(string fileName)
		{
			FileName = fileName;
		}

		/// <summary>The project file that is designed or printed.</summary>
		public string FileName { get; }
	}
} // namespace
