namespace evrilix.ListLabel19
{
	/// <summary>
	/// Rectangle to Ellipse are implicitly 2 to 8. Nine has no member, and Marker, listed later, is
	/// 0.
	/// </summary>
	public enum LlObjectType
	{
		Text = 1, // Text object
		Rectangle, // Rectangle object
		Line, // Line object
		Barcode, // Barcode object
		Drawing, // Drawing object
		Table, // Table object
		Template, // reserved for future use
		Ellipse, // reserved for future use
		RTF = 10, // RTF object (RTF table cell)
		Input = 12, // Runtime input object
		Marker = 0,
		LLX = 11 // LLX object
	}; 
} // namespace
