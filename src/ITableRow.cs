using System.Collections.Generic;

namespace evrilix.ListLabel19.DataProviders
{
	public interface ITableRow
	{
		string TableName { get; }
		bool SupportsGetParentRow { get; }
		/// <summary>The row of the parent table that the relation names, or null.</summary>
		ITableRow GetParentRow(ITableRelation relation);
		IEnumerable<ITableColumn> Columns { get; }
	}
} // namespace
