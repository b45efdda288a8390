/*
 * default(LlDeclareChartRow) is 0, which matches neither member here.
 */
namespace evrilix.ListLabel19
{
	public enum LlDeclareChartRow
	{
		ForObjects = 1,
		ForTablefields = 2
	};
} // namespace
