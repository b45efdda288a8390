namespace evrilix.ListLabel19
{
	/// <summary>
	/// Standard is 0; the others are single bits 0x1000 and 0x4000.
	/// </summary>
	public enum LlDialogFrame
	{
		Standard = 0,  //Normal setting for all Win3.1
		Alt_1 = 0x1000,// less visible Rectangles (=buttons groups) (look like GrayMode)
		Alt_2 = 0x4000// Rectangles are "Hairline boxes" (contours)
	};
} // namespace
