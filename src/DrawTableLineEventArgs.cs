using System;
using System.Drawing;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A table line or field to be coloured (Paint) or measured.
	/// </summary>
	public class DrawTableLineEventArgs : EventArgs
	{
		public DrawTableLineEventArgs(LlGroup data)
		{
			PaintRectangle = data.rcPaint.ToRectangle();
			Paint = data.bPaint;
			Height = data.nHeight;
			Index = data.lParam;
		}

		public Rectangle PaintRectangle { get; }
		/// <summary>False where the engine only asks for the height.</summary>
		public bool Paint { get; }
		/// <summary>The height in 1/100 mm; the handler may change it.</summary>
		public int Height { get; set; }
		public int Index { get; }
	}
} // namespace
