using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Sequential layout with strings passed as UTF-16 pointers. Marshal.SizeOf supplies nSize, and
	/// its result differs between 32-bit and 64-bit because string and IntPtr fields are
	/// pointer-sized.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LlDrawUserObj
	{
		public int nSize;   // initialize this to sizeof(LL_DRAW_USER_OBJ)

		public string pszName; // name of the drawing control in the template

		/************* 32-bit only fields *************/
		public string pszContents;      // contains the value of the "contents" field
		public IntPtr lPara;      // FOR FUTURE USE!
		public IntPtr lpPtr;      // FOR FUTURE USE!
		public IntPtr hPara;      // FOR FUTURE USE!
		/// <summary>
		/// Marshals as a 4-byte BOOL.
		/// </summary>
		public bool bIsotropic;  // FIXED TEMPLATES ONLY, for other *must* be FALSE
		public string pszParameters;   // template parameters field

		/**
		* All fields below are only used when drawing is called,
		* but not for "pretending" to draw (e.g. for querying or controlling
		* the line height of the table: in this case only the fields above
		* must be given (especially the object name pszName).
		*/
		public IntPtr hRefDC;    // virtual DC for performing drawing operations that require a HDC (e.g. for selecting fonts)
		public IntPtr hPaintDC;  // PRINTER DC for drawing operations that go to the output DEVICE CONTEXT (i.e. to selection )
		public RECT rcPaint;  // coordinates of the output rectangle (given in dots)
		public int nPaintMode;  // flags that indicate which DC is given
	};
} // namespace
