namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values are 1 to 5; no member is 0.
	/// </summary>
	public enum LlDictionaryType// Constants for LlDictionaryGetValueEx() inType parameters
	{
		Static = 1,
		Identifier = 2,
		Table = 3,
		Relation = 4,
		SortOrder = 5
	};
} // namespace
