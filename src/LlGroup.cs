using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// No CharSet or MarshalAs, so each bool marshals as a 4-byte BOOL. nSize comes from
	/// Marshal.SizeOf, which differs between 32-bit and 64-bit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LlGroup
	{
		public int nSize;       // initialize this to sizeof(LL_GROUP)

		public IntPtr hRefDC;        // virtual DC
		public IntPtr hPaintDC;      // printer DC
		public RECT rcPaint;      // paint rectangle

		public IntPtr fntHeader;     // Header font
		public IntPtr fntBody;       // Body font
		public IntPtr fntFooter;     // Footer font

		/// <summary>
		/// Measured in 1/100 mm, so 1000 means 10 mm.
		/// </summary>
		public int nHeight;     // header height in 1/100mm (input/output for orig LL_WARN_HEIGHT_CHANGED)
		public bool bPaint;      // if FALSE, return desired height in pszHeight else paint

		public bool bFrameLeft;  // provide frame stuff for each object, TRUE= paint frame
		public bool bFrameRight;

		public int lParam;      // out: info from LlPrintExpression(s) of LlTable() marker
		public IntPtr lpParam;       // not yet used

		public int nColumns;
		public IntPtr lpColumns;
	};
} // namespace
