namespace evrilix.ListLabel19
{
	/// <summary>
	/// The options of a print job that runs on its own engine job (designer preview, drilldown); they override
	/// the arguments of the print method.
	/// </summary>
	public class PrintJobOptions
	{
		public string ProjectFile { get; set; }
		public bool ShowFileSelect { get; set; }
		public bool ShowPrintOptions { get; set; }
		public LlPrintMode Destination { get; set; }
		public LlBoxType BoxType { get; set; }
	}

	/// <summary>
	/// The options of a print job that brings its own destination and needs no ExportOptions.
	/// </summary>
	public class ExportPrintJobOptions : PrintJobOptions
	{
	}

	/// <summary>
	/// The options of a print job that the designer asks for (preview or export).
	/// </summary>
	public class DesignerPrintJobOptions : ExportPrintJobOptions
	{
		public string FixedExportFormat { get; set; }
		public bool SuppressDialog { get; set; }
	}
} // namespace
