using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Without MarshalAs, bool marshals as a 4-byte BOOL, so nSize comes to 8 (4 + 4).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LlDlgEditLineExParams
	{
		public int nSize;			// initialize to sizeof(LlDlgEditLineExParams)
		public bool bEnableAskString;	// Tell DLL whether or not App offers LL_CBINFO_ASKSTRING
	}
} // namespace
