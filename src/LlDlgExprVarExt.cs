using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Pack = 1 removes padding between fields. szValue is stored inline as 16385 UTF-16 characters
	/// (32770 bytes): at most 16384 characters plus the terminator. Longer strings are truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	public struct LlDlgExprVarExt
	{
		public int nSize;		// Structure-Size in Bytes, sizeof(LL_DLG_EXPRVAR_EXT)
		public int nFunction;	// Combination from constants LL_DLGFCT_EXPRVAREXT and LL_EXPRPAGE_...   
		public IntPtr hWndDialog;// Could be filled, if desired.
		public string pszPage;	// especially interesting when more than one callmask are included
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16385)]
		public string szValue;		  // Name of the activated variable / Function / Field
		public bool bFields;	// True=Fields-checkbox state
		public int nMask;		// result (see LL_DLGFCT_...)
	}
} // namespace
