using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Sequential UTF-16 layout. bPreDraw marshals as a 4-byte BOOL, and nSize comes from
	/// Marshal.SizeOf.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LlObject
	{
		public int nSize; // initialize this to sizeof(LL_USER_OBJ)

		public string pszName; // name of the drawing control in the template
		public int nType; // Object type

		/************* 32-bit only fields *************/
		public bool bPreDraw; // TRUE: Only docking call; FALSE: Real painting call
		public IntPtr hRefDC;  // virtual DC
		public IntPtr hPaintDC; // paint rectangle ... see custobj3. html
		public RECT rcPaint;

	}
} // namespace
