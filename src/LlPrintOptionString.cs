namespace evrilix.ListLabel19
{
	public enum LlPrintOptionString // Option names for LlPrintSetOptionString
	{
		Export = 0 // Export format
	};
} // namespace
