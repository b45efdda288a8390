/*
 * Codes 1, 3 and 4; no member uses 2 or 0.
 */
namespace evrilix.ListLabel19
{
	public enum LlHelpType //: LlSetHtmlHelpType
	{
		ShowContextHelp = 1,
		ShowIndex = 3,
		ShowHelpOnHelp = 4,
	};
} // namespace
