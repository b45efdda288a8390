using System.Collections.Generic;

namespace evrilix.ListLabel19.DataProviders
{
	public interface ITable
	{
		string TableName { get; }
		IEnumerable<ITableRow> Rows { get; }
		/// <summary>A row that holds the columns without data, for a table without rows.</summary>
		ITableRow SchemaRow { get; }
		bool SupportsCount { get; }
		int Count { get; }
		bool SupportsAdvancedSorting { get; }
		/// <summary>The sort orders the table offers, as ApplySort takes them.</summary>
		IEnumerable<string> SortOrders { get; }
		void ApplySort(string sortOrder);
	}
} // namespace
