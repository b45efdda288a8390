namespace evrilix.ListLabel19
{
	public enum LlUnits // Units of the coordinate system (LlOption.Units)
	{
		SysDefault = 4 // System default (metric or inch)
	};
} // namespace
