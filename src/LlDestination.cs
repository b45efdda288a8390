namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values are 1, 2 and 4. No member is 0, so default(LlDestination) has no name.
	/// </summary>
	public enum LlDestination//LL_DEST_* //constants for input parameter dest of LlPrint()
	{
		Printer = 1,
		Preview = 2,
		File = 4
	};
} // namespace
