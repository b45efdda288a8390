/*
 * Builds a fixed two-table data set in memory and serves it through the data-provider interfaces.
 * The constructor fills Customers and Orders row by row and registers one relation, from
 * Orders.CustomerID to Customers.CustomerID. A Table stores each row as an object array in column
 * order, and every read of Rows or SchemaRow wraps those arrays in new Row objects, which pair
 * each name, value and type by position. A Row finds its parent by fetching the parent table
 * through the provider and scanning it for the first equal key. ApplySort replaces a table's row
 * list, so later Rows reads see the new order.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.DataProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example
{
    /// <summary>
    /// A small in-memory data provider: customers and their orders, related by CustomerID.
    /// </summary>
    public class CustomerOrderProvider : IDataProvider
    {
        private readonly List<ITable> _tables = new List<ITable>();
        private readonly List<ITableRelation> _relations = new List<ITableRelation>();

        public CustomerOrderProvider()
        {
            // The column, type and sort arrays line up by position: column i has type i, and every
            // Add below must pass its values in the same order.
            var customers = new Table(this, "Customers", new[] { "CustomerID", "Name", "City" },
                new[] { LlFieldType.Numeric, LlFieldType.Text, LlFieldType.Text }, new[] { "Name ASC", "Name DESC" });
            customers.Add(1, "Alfreds Futterkiste", "Berlin");
            customers.Add(2, "Bon app'", "Marseille");
            customers.Add(3, "Chop-suey Chinese", "Bern");
            // An empty sort array makes SupportsAdvancedSorting false for Orders.
            var orders = new Table(this, "Orders", new[] { "OrderID", "CustomerID", "Product", "Amount" },
                new[] { LlFieldType.Numeric, LlFieldType.Numeric, LlFieldType.Text, LlFieldType.Numeric }, new string[0]);
            // Values are stored as given, so keys match by Equals on boxed values: the int 1 here
            // finds Customers row 1, but a long or decimal 1 would not.
            orders.Add(10, 1, "Chai", 18.00m);
            orders.Add(11, 1, "Tofu", 23.25m);
            orders.Add(12, 2, "Ikura", 31.00m);
            orders.Add(13, 3, "Konbu", 6.00m);
            orders.Add(14, 3, "Chang", 19.00m);
            _tables.Add(customers);
            _tables.Add(orders);
            // The argument order is name, child table, child column, parent table, parent column,
            // so Orders is the child and Customers the parent.
            _relations.Add(new Relation("Customers2Orders", "Orders", "CustomerID", "Customers", "CustomerID"));
        }

        public IList<ITable> Tables => _tables;
        public IEnumerable<ITableRelation> Relations => _relations;
        /// <summary>
        /// A linear, case-sensitive search by exact name; an unknown name yields null.
        /// </summary>
        public ITable GetTable(string tableName) => _tables.FirstOrDefault(t => t.TableName == tableName);

        public class Table : ITable
        {
            private readonly CustomerOrderProvider _provider;
            private readonly string[] _columns;
            private readonly LlFieldType[] _types;
            private readonly string[] _sortOrders;
            /// <summary>
            /// Not readonly because ApplySort swaps in a sorted list.
            /// </summary>
            private List<object[]> _rows = new List<object[]>();

            public Table(CustomerOrderProvider provider, string name, string[] columns, LlFieldType[] types, string[] sortOrders)
            {
                _provider = provider;
                TableName = name;
                _columns = columns;
                _types = types;
                _sortOrders = sortOrders;
            }

            /// <summary>
            /// The params array itself becomes the row, so its length and order must match the
            /// columns.
            /// </summary>
            public void Add(params object[] values) => _rows.Add(values);

            public string TableName { get; }
            /// <summary>
            /// This is deferred, so each enumeration wraps the current list in fresh Row objects;
            /// an enumerable taken before ApplySort keeps the old list.
            /// </summary>
            public IEnumerable<ITableRow> Rows => _rows.Select(values => new Row(this, values));
            /// <summary>
            /// An array of nulls as long as the columns, so Columns yields every name and type with
            /// null content.
            /// </summary>
            public ITableRow SchemaRow => new Row(this, new object[_columns.Length]);
            public bool SupportsCount => true;
            public int Count => _rows.Count;
            public bool SupportsAdvancedSorting => _sortOrders.Length > 0;
            public IEnumerable<string> SortOrders => _sortOrders;

            /// <summary>Sorts by a sort order such as "Name DESC".</summary>
            public void ApplySort(string sortOrder)
            {
                string[] parts = sortOrder.Split(' ');
                int column = Array.IndexOf(_columns, parts[0]);
                // Example: "Name DESC" splits into "Name" and "DESC", finds column 1 and orders
                // Chop-suey, Bon app', Alfreds. Any second word other than "DESC" sorts ascending.
                _rows = parts[1] == "DESC" ? _rows.OrderByDescending(r => r[column]).ToList() : _rows.OrderBy(r => r[column]).ToList();
            }

            public class Row : ITableRow
            {
                private readonly Table _table;
                private readonly object[] _values;

                public Row(Table table, object[] values)
                {
                    _table = table;
                    _values = values;
                }

                public string TableName => _table.TableName;
                public bool SupportsGetParentRow => true;
                public IEnumerable<ITableColumn> Columns => _table._columns.Select((name, i) => new Column(name, _values[i], _table._types[i]));

                public ITableRow GetParentRow(ITableRelation relation)
                {
                    // Trace for order 13: "CustomerID" is column 1 of Orders, giving key 3. It is
                    // column 0 of Customers, and the first row with 3 there is Chop-suey Chinese.
                    object key = _values[Array.IndexOf(_table._columns, relation.ChildColumnName)];
                    // The parent must be a Table of this class, because its private arrays are
                    // read directly.
                    var parent = (Table)_table._provider.GetTable(relation.ParentTableName);
                    int column = Array.IndexOf(parent._columns, relation.ParentColumnName);
                    object[] values = parent._rows.FirstOrDefault(r => Equals(r[column], key));
                    // When no key matches, the result is null rather than an exception.
                    return values is null ? null : new Row(parent, values);
                }
            }
        }

        public class Column : ITableColumn
        {
            public Column(string name, object content, LlFieldType fieldType)
            {
                ColumnName = name;
                Content = content;
                FieldType = fieldType;
            }

            public string ColumnName { get; }
            public object Content { get; }
            public LlFieldType FieldType { get; }
        }

        public class Relation : ITableRelation
        {
            public Relation(string name, string childTable, string childColumn, string parentTable, string parentColumn)
            {
                RelationName = name;
                ChildTableName = childTable;
                ChildColumnName = childColumn;
                ParentTableName = parentTable;
                ParentColumnName = parentColumn;
            }

            public string RelationName { get; }
            public string ChildTableName { get; }
            public string ChildColumnName { get; }
            public string ParentTableName { get; }
            public string ParentColumnName { get; }
        }
    }
}
