namespace evrilix.ListLabel19
{
	public enum LlTabStop // LlOption.TabStops
	{
		Delete = 0 // Tabs are removed
	};
} // namespace
