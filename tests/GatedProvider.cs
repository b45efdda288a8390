/*
 * Wraps the example customer/order provider so that one named table's print pass blocks partway
 * through, letting a test act on the print while it is paused. The explicit IDataProvider members
 * send every table lookup through GetTable, which swaps in a GatedTable for the named table only.
 * On its second enumeration that table releases Reached and then waits on Gate. A test therefore
 * waits on Reached, makes its checks, then sets Gate.
 */
using evrilix.ListLabel19.DataProviders;
using Example;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The example's provider, whose rows of one table stop after the first row that the print loop takes until the gate opens.
    /// </summary>
    public class GatedProvider : CustomerOrderProvider, IDataProvider
    {
        private readonly string _tableName;

        public GatedProvider(string tableName)
        {
            _tableName = tableName;
        }

        /// <summary>
        /// Released once each time a paused enumeration reaches the gate, so a waiter knows the
        /// print loop is blocked.
        /// </summary>
        public SemaphoreSlim Reached { get; } = new SemaphoreSlim(0);
        /// <summary>
        /// Starts unset; until someone calls Set, the printing thread stays blocked inside the row
        /// enumeration.
        /// </summary>
        public ManualResetEventSlim Gate { get; } = new ManualResetEventSlim();

        /// <summary>
        /// Rebuilt on each access so the list holds the gated wrapper rather than the raw table
        /// returned by the base provider.
        /// </summary>
        IList<ITable> IDataProvider.Tables => Tables.Select(t => ((IDataProvider)this).GetTable(t.TableName)).ToList();

        ITable IDataProvider.GetTable(string tableName)
        {
            ITable table = GetTable(tableName);
            return tableName == _tableName ? new GatedTable(table, this) : table;
        }

        private class GatedTable : ITable
        {
            private readonly ITable _table;
            private readonly GatedProvider _provider;
            /// <summary>
            /// Counts Rows enumerations; Interlocked keeps the count exact if enumerations start on
            /// different threads.
            /// </summary>
            private int _enumerations;

            public GatedTable(ITable table, GatedProvider provider)
            {
                _table = table;
                _provider = provider;
            }

            public string TableName => _table.TableName;
            public ITableRow SchemaRow => _table.SchemaRow;
            public bool SupportsCount => _table.SupportsCount;
            public int Count => _table.Count;
            public bool SupportsAdvancedSorting => _table.SupportsAdvancedSorting;
            public IEnumerable<string> SortOrders => _table.SortOrders;
            public void ApplySort(string sortOrder) => _table.ApplySort(sortOrder);

            /// <summary>The first enumeration declares the data; the second is the print loop, which waits after its first row.</summary>
            public IEnumerable<ITableRow> Rows
            {
                get
                {
                    // Only the enumeration that takes the counter to 2 gates. The first one and
                    // any from the third onward pass straight through: counts 1, 2, 3 give false,
                    // true, false.
                    bool printing = Interlocked.Increment(ref _enumerations) == 2;
                    int index = 0;
                    foreach (ITableRow row in _table.Rows)
                    {
                        // The test is true just before the second row is yielded, so the first row
                        // has already reached the print loop when it waits. A table with fewer
                        // than two rows never blocks.
                        if (printing && index++ == 1)
                        {
                            _provider.Reached.Release();
                            _provider.Gate.Wait();
                        }
                        yield return row;
                    }
                }
            }
        }
    }
}
