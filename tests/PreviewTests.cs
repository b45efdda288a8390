/*
 * Checks that printing in preview-control mode delivers the printed pages to whichever control is
 * assigned. A wrapper preview control shows the pages side by side, and a standard
 * PrintPreviewControl receives a document that prints them. A third test turns incremental preview
 * on and off and expects the control to be attached to the engine job and then detached.
 * DesignAndPreview is the shared setup: it designs a label project, assigns the control, then
 * prints the saved project to it.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.Engine;
using Example;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class PreviewTests
    {
        private static void DesignAndPreview(ExampleListLabel listLabel, object previewControl, TestFolder folder)
        {
            listLabel.AutoDesignerPreview = false;
            listLabel.Design(new CustomerOrderProvider(), folder.File("labels.lbl"));
            listLabel.PreviewControl = previewControl;
            // Prints the project Design just saved, with the folder as the last argument; the
            // preview file labels.ll is expected there.
            listLabel.Print(new CustomerOrderProvider(), folder.File("labels.lbl"), LlPrintMode.PreviewControl, folder.Path);
        }

        /// <summary>
        /// Scans the band y 10 to 29 across a column range, skipping a 10-pixel margin at each
        /// side, and reports whether any pixel is darker than brightness 0.3. For example, fromX
        /// 200 and toX 400 scan x 210 to 389.
        /// </summary>
        private static bool HasText(Bitmap bitmap, int fromX, int toX)
        {
            for (int x = fromX + 10; x < toX - 10; x++)
                for (int y = 10; y < 30; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.3)
                        return true;
            return false;
        }

        [Fact]
        public void ThePrintedPagesAreShownInThePreviewControl()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            using (var control = new ListLabelPreviewControl { Size = new Size(400, 200) })
            using (var bitmap = new Bitmap(400, 200))
            {
                DesignAndPreview(listLabel, control, folder);

                Assert.Equal(folder.File("labels.ll"), control.FileName);
                // The three example records at two labels per page make 2 pages in the preview
                // file.
                using (var previewFile = new PreviewFile(control.FileName, true))
                {
                    Assert.Equal(2, previewFile.PageCount);
                }
                // Renders the 400 by 200 control into the bitmap, so each 200-pixel half can be
                // checked for one page.
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 200));
                Assert.True(HasText(bitmap, 0, 200), "the first page is drawn on the left half");
                Assert.True(HasText(bitmap, 200, 400), "the second page is drawn on the right half");
            }
        }

        [Fact]
        public void APrintPreviewControlGetsADocumentThatPrintsThePreviewPages()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            using (var control = new PrintPreviewControl())
            {
                DesignAndPreview(listLabel, control, folder);

                var document = Assert.IsType<ListLabelDocument>(control.Document);
                var printController = new PreviewPrintController();
                // A PreviewPrintController keeps the printed pages in memory instead of sending
                // them to a printer, so they can be counted afterwards.
                document.PrintController = printController;
                document.Print();
                Assert.Equal(2, printController.GetPreviewPageInfo().Length);
            }
        }

        [Fact]
        public void IncrementalPreviewAttachesThePreviewControlToTheEngineJob()
        {
            using (var listLabel = new ExampleListLabel())
            using (var control = new ListLabelPreviewControl())
            {
                listLabel.PreviewControl = control;

                listLabel.IncrementalPreview = true;
                // The engine reports the control's window handle while incremental preview is on,
                // and zero once it is off.
                Assert.Equal(control.Handle, LlEngine.LlGetAssociatedPreviewControl(listLabel.Core.JobHandle));

                listLabel.IncrementalPreview = false;
                Assert.Equal(IntPtr.Zero, LlEngine.LlGetAssociatedPreviewControl(listLabel.Core.JobHandle));
            }
        }
    }
}
