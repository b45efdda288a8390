namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values run without gaps from 0 to 13, all below 0x1000, so they never overlap the frame,
	/// bitmap-button or 3D-text bits. DontCare is 0, the default.
	/// </summary>
	public enum LlDialogMode// Style of List & Label dialog boxes

	{
		DontCare = 0,       // Don't care if styles are available or not (for return value)
		SAA = 1,       // Default: SAA look (3D) look.
		evrilix_1 = 2,       // Alternate look.
		evrilix_2 = 3,       // Alternate look.
		evrilix_3 = 4,       // Alternate look.
		evrilix_4 = 5,       // Alternate look.
		evrilix_5 = 6,       // Alternate look.
		evrilix_6 = 7,       // Alternate look.
		CTL3D = 8,       // Win-Default-Look (3D-Buttons and Gray)
		Win95 = 9,       // Win95, WinNT_3.51 and Win98-Default look (but without bitmaps)
		Win98 = 10,      // Win98-Default look
		Win98_Gray = 11,      // Win98-Gray-Toolbar-Looks
		OfficeXP = 12,      // Office XP (or Windows 2003)-Look: Windows BLUE with flat buttons and grey background for dialog frames. May behave inconsistent on non-Microsoft platforms.
		Office2003 = 13       // Office 2003 (or Windows 2003)-Look: Silver look with flat buttons and grey background for dialog frames. May behave inconsistent on non-Microsoft platforms.

	};
} // namespace
