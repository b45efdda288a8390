namespace evrilix.ListLabel19
{
	public enum LlPrintMode // Destinations of a print job
	{
		Normal = 0, // Printer
		Preview = 1, // Preview window
		Export = 2, // Export to a file
		PreviewControl = 3 // Preview in the ListLabel.PreviewControl
	};
} // namespace
