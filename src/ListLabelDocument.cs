using System.Drawing.Printing;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A PrintDocument that prints the pages of a preview file, one page of the file per printed page.
	/// </summary>
	public class ListLabelDocument : PrintDocument
	{
		private int _page;

		public ListLabelDocument(PreviewFile previewFile)
		{
			PreviewFile = previewFile;
		}

		public PreviewFile PreviewFile { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			_page = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			PreviewFile.DrawPage(_page, e.Graphics, e.MarginBounds);
			e.HasMorePages = ++_page < PreviewFile.PageCount;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PreviewFile?.Dispose();
			}
			base.Dispose(disposing);
		}
	}
} // namespace
