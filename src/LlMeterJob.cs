namespace evrilix.ListLabel19
{
	/// <summary>
	/// Load is 1; Save and ConsistencyCheck are implicitly 2 and 3.
	/// </summary>
	public enum LlMeterJob
	{
		Load = 1, //Opening a file (not printing)
		Save,     //storing aPrinting or PRINT_SAVE started - currently not implemented yet
		ConsistencyCheck	//consistency check
	};
} // namespace
