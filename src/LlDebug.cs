using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Disabled is 0, so HasFlag(Disabled) is true for every value; compare with == to test for it.
	/// </summary>
	[Flags]
	public enum LlDebug
	{
		Disabled = 0,
		Enabled = 1,
		DWG = 2,   // Create debug report */
		NoCallbacks = 4,   // Disable callbacks (except for control modification) */
		NoStorage = 8,   // Disable LlStg routines */
		/// <summary>
		/// Bits 16 and 128 have no member. Enabled | LogToFile | NoSysInfo gives 1 + 64 + 32 = 97.
		/// </summary>
		LogToFile = 64,   // Disable dialog boxes and always log to file. This flag is being asked only once (at startup). */
		NoSysInfo = 32,   // Do not create system info part in report file and disable msgboxes */
		PrinterInfo = 256,   // Create information about the printer selected and the current printer's installation state with each print job. (report file creation flag - non persistent) */
		LicInfo = 512    // Create detailed product information. (report file creation flag - non persistent) */
	};
} // namespace
