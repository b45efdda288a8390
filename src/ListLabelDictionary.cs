namespace evrilix.ListLabel19
{
	/// <summary>
	/// Localized names of database elements in the designer.
	/// </summary>
	public class ListLabelDictionary
	{
	}
} // namespace
