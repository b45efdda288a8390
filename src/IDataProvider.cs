using System.Collections.Generic;

namespace evrilix.ListLabel19.DataProviders
{
	/// <summary>
	/// Relational data handed in by the application: tables and the relations between them.
	/// </summary>
	public interface IDataProvider
	{
		IList<ITable> Tables { get; }
		/// <summary>The relations between the tables; may be null.</summary>
		IEnumerable<ITableRelation> Relations { get; }
		/// <summary>The table of that name, or null.</summary>
		ITable GetTable(string tableName);
	}
} // namespace
