/*
 * Runs one drilldown print for the viewer. Print narrows the drilldown table to the rows whose key
 * column matches the job's key value. It then prints the named project through the component's
 * relational print into the preview file the viewer asked for. SetEventArgs must be called before
 * Print. FinalizePrinting may run on another thread and abort the print; _lock guards the shared
 * _core and _printing.
 */
using evrilix.ListLabel19.DataProviders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Prints one drilldown job: the rows of the drilldown table whose child key holds the key value, with the
	/// data of the parent print and the named project, into the preview file that the viewer names.
	/// </summary>
	internal class ListLabelDrilldownWorker
	{
		private readonly ListLabel _listLabel;
		private readonly Action<int> _finished;
		private readonly IDataProvider _dataSource;
		private readonly LlProject _projectType;
		/// <summary>
		/// Set by SetEventArgs and read throughout Print; its ReturnValue is the job id handed to
		/// the finished callback.
		/// </summary>
		private DrilldownJobEventArgs _job;
		private LlCore _core;
		/// <summary>
		/// FinalizePrinting reads this flag from another thread, so it and _core change only under
		/// _lock.
		/// </summary>
		private bool _printing;
		private readonly object _lock = new object();

		public ListLabelDrilldownWorker(ListLabel listLabel, Action<int> finished)
		{
			_listLabel = listLabel;
			_finished = finished;
			// The data provider and project type are taken once, when the worker is created.
			_dataSource = listLabel.currentDataProvider;
			_projectType = listLabel.currentProjectType;
		}

		public void SetEventArgs(DrilldownJobEventArgs e)
		{
			_job = e;
		}

		public void Print(object state)
		{
			lock (_lock)
			{
				_core = _listLabel.Core;
				_printing = true;
			}
			try
			{
				// These options make the engine job print the drilldown project to export, with no
				// progress box.
				_core.Options = new PrintJobOptions { ProjectFile = _job.ProjectFileName, Destination = LlPrintMode.Export, BoxType = LlBoxType.None };
				_core.LlXSetParameter(LlExtensionType.Export, "PRV", "Export.Path", Path.GetDirectoryName(_job.PreviewFileName));
				_core.LlXSetParameter(LlExtensionType.Export, "PRV", "Export.File", Path.GetFileName(_job.PreviewFileName));
				// The key column is the part after the last dot: "Orders.CustomerID" gives
				// "CustomerID"; a key without a dot is used whole.
				string key = _job.ChildKey.Substring(_job.ChildKey.LastIndexOf('.') + 1);
				var table = new DrilldownTable(_dataSource.GetTable(_job.TableName), key, _job.KeyValue);
				_listLabel.PrintLabelFromRelationalDataSource(new DrilldownDataProvider(_dataSource, table), _job.ProjectFileName, false, LlPrintMode.Export, LlBoxType.None, IntPtr.Zero, null, false, null, _projectType);
			}
			catch (LLException e)
			{
				LlCore.LlDebugOutput($"Drilldown job {_job.ReturnValue}: {e.Message}");
			}
			finally
			{
				lock (_lock)
				{
					_printing = false;
					// Resetting under the lock means a later FinalizePrinting sees _printing false
					// and does not abort. The callback runs after the lock is left.
					_core.Options = null;
					_listLabel.ReleaseCore();
				}
				_finished(_job.ReturnValue);
			}
		}

		/// <summary>Ends the job: a print that still runs is aborted.</summary>
		public void FinalizePrinting()
		{
			lock (_lock)
			{
				if (_printing)
				{
					_core.LlPrintAbort();
				}
			}
		}

		private class DrilldownDataProvider : IDataProvider
		{
			private readonly IDataProvider _dataSource;
			private readonly ITable _table;

			public DrilldownDataProvider(IDataProvider dataSource, ITable table)
			{
				_dataSource = dataSource;
				_table = table;
			}

			public IList<ITable> Tables => new List<ITable> { _table };
			public IEnumerable<ITableRelation> Relations => _dataSource.Relations;
			/// <summary>
			/// Requests for the drilldown table get the filtered one. Other names go to the
			/// original source, so fields reached through relations to parent tables still resolve.
			/// </summary>
			public ITable GetTable(string tableName) => tableName == _table.TableName ? _table : _dataSource.GetTable(tableName);
		}

		private class DrilldownTable : ITable
		{
			private readonly ITable _table;
			private readonly string _key;
			private readonly string _keyValue;

			public DrilldownTable(ITable table, string key, string keyValue)
			{
				_table = table;
				_key = key;
				_keyValue = keyValue;
			}

			public string TableName => _table.TableName;
			/// <summary>
			/// Matches on the value's text in invariant culture: key value "3" selects rows whose
			/// key column holds 3.
			/// </summary>
			public IEnumerable<ITableRow> Rows => _table.Rows.Where(row => row.Columns.Any(c => c.ColumnName == _key && Convert.ToString(c.Content, CultureInfo.InvariantCulture) == _keyValue));
			public ITableRow SchemaRow => _table.SchemaRow;
			public bool SupportsCount => false;
			/// <summary>
			/// Count walks the filtered rows, because the source's own count would include rows of
			/// every key.
			/// </summary>
			public int Count => Rows.Count();
			public bool SupportsAdvancedSorting => _table.SupportsAdvancedSorting;
			public IEnumerable<string> SortOrders => _table.SortOrders;
			public void ApplySort(string sortOrder) => _table.ApplySort(sortOrder);
		}
	}
} // namespace
