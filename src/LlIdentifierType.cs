using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Single bits that combine, e.g. Variables | Fields is 0x0003. No member is 0.
	/// </summary>
	[Flags]
	public enum LlIdentifierType
	{// Enumerate types for LlEnumIdentifiers
		Variables = 0x0001,
		Fields = 0x0002,
		ChartFields = 0x0004,
		Tables = 0x0008,
		Relations = 0x0010,
		Files = 0x0020
	};
} // namespace
