/*
 * Values run 1, 2, 3, so default value 0 names none.
 */
namespace evrilix.ListLabel19
{
	public enum LlGetChartObjectCount
	{
		ChartObjects = 1,
		ChartObjectsBeforeTable,
		ChartObjectsChartColumns
	};
} // namespace
