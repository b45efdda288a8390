using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The viewer asks for a drilldown job (Start) or ends one (Finalize; job id 0 ends all).
	/// </summary>
	public class DrilldownJobEventArgs : EventArgs
	{
		public DrilldownJobEventArgs(LlDrilldownJobInfo info)
		{
			Function = (LlDrilldownJob)info.Function;
			JobId = info.JobId;
			ParentTableName = info.ParentTableName;
			RelationName = info.RelationName;
			TableName = info.TableName;
			ParentKey = info.ParentKey;
			ChildKey = info.ChildKey;
			KeyValue = info.KeyValue;
			ProjectFileName = info.ProjectFileName;
			PreviewFileName = info.PreviewFileName;
		}

		public LlDrilldownJob Function { get; }
		public int JobId { get; }
		public string ParentTableName { get; }
		public string RelationName { get; }
		/// <summary>The drilldown table.</summary>
		public string TableName { get; }
		public string ParentKey { get; }
		/// <summary>The key of the drilldown table whose rows are printed.</summary>
		public string ChildKey { get; }
		public string KeyValue { get; }
		public string ProjectFileName { get; }
		/// <summary>The preview file to fill.</summary>
		public string PreviewFileName { get; }
		/// <summary>The answer to the viewer: the id of the started job.</summary>
		public int ReturnValue { get; set; }
	}
} // namespace
