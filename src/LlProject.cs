namespace evrilix.ListLabel19
{
	public enum LlProject // Project types
	{
		Label = 1,
		List = 2,
		Card = 3,
		SortBackwards = 0x4000 // flag: sort the variables backwards in the designer
	};
} // namespace
