/*
 * default(LlMetric) is 0, so an unset value means Inch_1_100.
 */
namespace evrilix.ListLabel19
{
	public enum LlMetric
	{
		Inch_1_100 = 0,
		Millimeter_1_10 = 1
	};
} // namespace
