namespace evrilix.ListLabel19
{
	public enum LlPrintOption // Option names for LlPrintSetOption/ LlPrintGetOption
	{
		Copies = 0, // Number of copies
		Dialog_Destination = 1, // Destination chosen in the print options dialog, see LlDestination
		PageIndex = 2, // Current page
		LastPage = 3 // Last page to print
	};
} // namespace
