using evrilix.ListLabel19.DataProviders;
using System;
using System.Globalization;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The fields or the variables of the component: declares data to the report engine.
	/// </summary>
	public class ElementCollection
	{
		private readonly ListLabel _listLabel;
		private readonly bool _fields;

		internal ElementCollection(ListLabel listLabel, bool fields)
		{
			_listLabel = listLabel;
			_fields = fields;
		}

		/// <summary>
		/// Declares each column of the row as prefix.column (prefix+column after a relation prefix that ends with ':'),
		/// after the handler has seen it and may have changed or suppressed it.
		/// </summary>
		public void AddFromInterface(ITableRow row, string prefix, AutoDefineElementHandler handler)
		{
			foreach (ITableColumn column in row.Columns)
			{
				string name = prefix.EndsWith(":") ? prefix + column.ColumnName : prefix + "." + column.ColumnName;
				string value = column.Content is null || column.Content is DBNull ? LlConstants.NullValue : Convert.ToString(column.Content, CultureInfo.InvariantCulture);
				var e = new AutoDefineElementEventArgs(name, value, column.FieldType);
				handler?.Invoke(_listLabel, e);
				if (e.Suppress)
				{
					continue;
				}

				if (_fields)
				{
					_listLabel.Core.LlDefineFieldExt(e.Name, e.Value, e.FieldType);
				}
				else
				{
					_listLabel.Core.LlDefineVariableExt(e.Name, e.Value, e.FieldType);
				}
			}
		}
	}
} // namespace
