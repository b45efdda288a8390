/*
 * Sequential struct with Unicode strings, marshaled to native code; declared field order sets the
 * native memory layout, so reordering fields breaks interop.
 */
using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LlEditUserObj
	{
		public int nSize;
		public string pszName;
		public IntPtr lPara;
		public IntPtr lpPtr;
		public IntPtr hPara;
		public bool bIsotropic;
		public IntPtr hWnd;
		public string pszParameters;
		public int nParaBufSize;
	};
} // namespace
