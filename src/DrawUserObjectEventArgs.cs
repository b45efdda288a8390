/*
 * Copies a user object's name, contents, parameters and paint rectangle out of the engine's draw
 * structure into read-only properties.
 */
using System;
using System.Drawing;

namespace evrilix.ListLabel19
{
	public class DrawUserObjectEventArgs : EventArgs
	{
		public DrawUserObjectEventArgs(LlDrawUserObj data)
		{
			Name = data.pszName;
			Contents = data.pszContents;
			Parameters = data.pszParameters;
			PaintRectangle = data.rcPaint.ToRectangle();
		}

		public string Name { get; }
		public string Contents { get; }
		public string Parameters { get; }
		public Rectangle PaintRectangle { get; }
	}
} // namespace
