using System;
using System.Drawing;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A preview file, opened through the engine's preview storage.
	/// </summary>
	public class PreviewFile : IDisposable
	{
		private int _storage;

		public PreviewFile(string fileName, bool readOnly)
		{
			_storage = LlCore.LlStgsysStorageOpen(fileName, readOnly);
		}

		public int PageCount
		{
			get { return LlCore.LlStgsysGetPageCount(_storage); }
		}

		/// <summary>Draws the page (0-based) into the rectangle.</summary>
		public void DrawPage(int page, Graphics graphics, Rectangle rectangle)
		{
			LlCore.LlStgsysDrawPage(_storage, page, graphics, rectangle);
		}

		public void Dispose()
		{
			if (_storage > 0)
			{
				LlCore.LlStgsysStorageClose(_storage);
				_storage = 0;
			}
		}
	}
} // namespace
