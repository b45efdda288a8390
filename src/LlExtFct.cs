/*
 * Struct packed with Pack = 1 and marshaled as Unicode, holding fixed-size inline string buffers.
 */
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	public struct LlExtFct
	{
		public int nSize;
		public string pszContents;
		public bool bEvaluate;
		/// <summary>
		/// ByValTStr keeps at most 16384 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16385)]
		public string szNewValue;
		public bool bError;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szError;

	}
} // namespace
