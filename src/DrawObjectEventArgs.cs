using System;
using System.Drawing;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// An object, page or project about to be drawn (pre-draw) or drawn; the handler may hide it.
	/// </summary>
	public class DrawObjectEventArgs : EventArgs
	{
		public DrawObjectEventArgs(LlObject data)
		{
			Name = data.pszName;
			ObjectType = (LlObjectType)data.nType;
			IsPreDraw = data.bPreDraw;
			PaintRectangle = data.rcPaint.ToRectangle();
		}

		public string Name { get; }
		public LlObjectType ObjectType { get; }
		public bool IsPreDraw { get; }
		public Rectangle PaintRectangle { get; }
		/// <summary>Set to true to hide the object.</summary>
		public bool Hidden { get; set; }
	}
} // namespace
