namespace evrilix.ListLabel19
{
	/// <summary>
	/// Sketch is 0 and therefore the default value.
	/// </summary>
	public enum LlFileType//: LlDialogFilesType
	{
		Sketch = 0,              // *.LLC
		Project = 1,             // *.L*
		PrinterSettings = 2 // "a:\dir\zoom.txt",   LL_FILETYPE_PRINTERSETTINGS
							// or NULL to use default name in (see LlSetConfigFile)
	};
} // namespace
