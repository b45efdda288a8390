namespace evrilix.ListLabel19
{
	/// <summary>
	/// Holds constants only. PageHide and CopiesHide are both -32768, the 16-bit minimum.
	/// SkipReturnAtEndOfRtf equals LlOption.SkipReturnAtEndOfRtf (77).
	/// </summary>
	public struct LlConstants
	{
		//Calculations
		public const int WrnRepeatData = -998;
		// a view has been changed in the server application (minor change)
		public const int WrnTableChange = -996;
		// NULL data values of databound expressions 
		public const string NullValue = "(NULL)";
		// The page is not shown
		public const int PageHide = -32768;
		// The page number has no influence on the quantity of copies
		public const int CopiesHide = -32768;
		// [LlPreviewDisplay(bool)] true=The last CR/LF at the end of a document should be ignored if the RTF field is already empty, e.g. avoids a blank final page
		public const int SkipReturnAtEndOfRtf = 77;
	};
} // namespace
