namespace evrilix.ListLabel19
{
	/// <summary>
	/// Read is 0, so default(LlOpenMode) is Read.
	/// </summary>
	public enum LlOpenMode//: Llvoid // Mode for opening files (LlOpenFile, LlOpenFileEx)
	{
		Read = 0,
		ReadWrite = 1
	};
} // namespace
