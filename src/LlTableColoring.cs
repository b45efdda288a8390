namespace evrilix.ListLabel19
{
	public enum LlTableColoring // LlOption.TableColoring
	{
		ListLabel = 0, // List & Label colours the tables
		Program = 1, // The application colours the tables (DrawTableLine, DrawTableField)
		DontCare = 2 // Both
	};
} // namespace
