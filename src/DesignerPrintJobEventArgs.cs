using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The designer asks for a print job (preview or export) of the project it shows, or about its state.
	/// </summary>
	public class DesignerPrintJobEventArgs : EventArgs
	{
		public DesignerPrintJobEventArgs(LlDesignerPrintJobInfo info)
		{
			Function = (LlDesignerPrintJob)info.Function;
			ProjectFileName = info.ProjectFileName;
			OriginalProjectFileName = info.OriginalProjectFileName;
			FixedExportFormat = info.FixedExportFormat;
			SuppressDialog = info.SuppressDialog;
		}

		public LlDesignerPrintJob Function { get; }
		public string ProjectFileName { get; }
		public string OriginalProjectFileName { get; }
		public string FixedExportFormat { get; }
		public bool SuppressDialog { get; }
		/// <summary>The answer to the designer, e.g. 1 while a job runs and 0 once it has finished.</summary>
		public int ReturnValue { get; set; }
	}
} // namespace
