namespace evrilix.ListLabel19
{
	public enum LlAutoMasterMode // How the master table is declared in databound mode
	{
		None = 0,
		AsFields = 1,
		AsVariables = 2
	};
} // namespace
