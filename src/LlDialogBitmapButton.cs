namespace evrilix.ListLabel19
{
	/// <summary>
	/// Neither member is 0. With_Bitmaps is 1; Without_Bitmaps is bit 0x2000.
	/// </summary>
	public enum LlDialogBitmapButton// Enable bitmap buttons?
	{
		Without_Bitmaps = 0x2000, // Bitmap buttons off
		With_Bitmaps = 0x0001  // Bitmap buttons on (Default at startup of DLL)

	};
} // namespace
