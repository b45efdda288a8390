namespace evrilix.ListLabel19.DataProviders
{
	public interface ITableRelation
	{
		string RelationName { get; }
		string ChildTableName { get; }
		/// <summary>The key columns of the child table, tab-separated.</summary>
		string ChildColumnName { get; }
		string ParentTableName { get; }
		/// <summary>The key columns of the parent table, tab-separated.</summary>
		string ParentColumnName { get; }
	}
} // namespace
