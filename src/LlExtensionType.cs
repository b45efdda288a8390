namespace evrilix.ListLabel19
{
	/// <summary>
	/// Export is 1, so Barcode, Object and Wizard are implicitly 2, 3 and 4; inserting a member
	/// shifts them.
	/// </summary>
	public enum LlExtensionType
	{
		Export = 1, // File export
		Barcode, // Barcodes
		Object, // Custom objects
		Wizard // Wizards
	};
} // namespace
