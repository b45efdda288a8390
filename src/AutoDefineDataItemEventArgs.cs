using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A table, sort order or relation about to be declared; the handler may suppress it.
	/// </summary>
	public class AutoDefineDataItemEventArgs : EventArgs
	{
		public AutoDefineDataItemEventArgs(string tableName, string name)
		{
			TableName = tableName;
			Name = name;
		}

		public string TableName { get; }
		public string Name { get; }
		public bool Suppress { get; set; }
	}
} // namespace
