/*
 * Native rectangle of four edges, convertible to a System.Drawing Rectangle.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		/// <summary>
		/// Width is right minus left: left 10 and right 30 give width 20.
		/// </summary>
		internal Rectangle ToRectangle()
		{
			return Rectangle.FromLTRB(left, top, right, bottom);
		}
	};
} // namespace
