/*
 * One cell of a row: its name, raw content and field type.
 */
namespace evrilix.ListLabel19.DataProviders
{
	public interface ITableColumn
	{
		string ColumnName { get; }
		object Content { get; }
		LlFieldType FieldType { get; }
	}
} // namespace
