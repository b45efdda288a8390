namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values are 1 to 6; no member is 0.
	/// </summary>
	public enum LlExprType// constants for LlPrintGetVarType (return)
	{
		Double = 1, //Numeric
		Date = 2,
		String = 3,
		Bool = 4,
		Drawing = 5,
		Barcode = 6 // Barcode
	};
} // namespace
