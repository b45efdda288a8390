using System;

namespace evrilix.ListLabel19
{
	[Flags]
	public enum LlTableOptions // Options of LlDbAddTable
	{
		Sorted = 0x0001 // The table supports sort orders
	};
} // namespace
