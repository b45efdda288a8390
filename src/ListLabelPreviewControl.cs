using System;
using System.Drawing;
using System.Windows.Forms;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A control that shows the pages of a preview file side by side.
	/// </summary>
	public class ListLabelPreviewControl : Control
	{
		private string _fileName = string.Empty;
		private PreviewFile _previewFile;
		private ListLabel _listLabel;

		public ListLabelPreviewControl()
		{
			DoubleBuffered = true;
		}

		/// <summary>The preview file shown; an empty name clears the control.</summary>
		public string FileName
		{
			get { return _fileName; }
			set
			{
				_previewFile?.Dispose();
				_previewFile = null;
				_fileName = value ?? string.Empty;
				if (_fileName.Length > 0)
				{
					_previewFile = new PreviewFile(_fileName, true);
				}
				Invalidate();
			}
		}

		/// <summary>Associates the control with the component's engine job for the incremental preview.</summary>
		public void Attach(ListLabel listLabel, int flags)
		{
			_listLabel = listLabel;
			listLabel.Core.LlAssociatePreviewControl(Handle, flags);
		}

		/// <summary>Releases the association with the engine job.</summary>
		public void Detach()
		{
			if (_listLabel != null)
			{
				_listLabel.Core.LlAssociatePreviewControl(IntPtr.Zero, 0);
				_listLabel = null;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int pages = _previewFile?.PageCount ?? 0;
			for (int page = 0; page < pages; page++)
			{
				int width = ClientSize.Width / pages;
				_previewFile.DrawPage(page, e.Graphics, new Rectangle(page * width + 4, 4, width - 8, ClientSize.Height - 8));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_previewFile?.Dispose();
			}
			base.Dispose(disposing);
		}
	}
} // namespace
