/*
 * Checks that options set on the wrapper object reach its engine job and read back unchanged, and
 * that the job handle stops working once the object is disposed. The second test expects a value
 * set on the creating thread to survive the job being recreated by a language change. A value set
 * from another thread is expected not to be kept.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.Engine;
using System.Drawing;
using System.Threading;
using Xunit;

namespace Tests
{
    public class EngineOptionsTests
    {
        [Fact]
        public void PropertiesReachTheEngineJobAndReadBack()
        {
            using (var listLabel = new ListLabel())
            {
                // A positive handle shows that the constructor has already opened an engine job,
                // which every later assertion queries.
                Assert.True(listLabel.Core.JobHandle > 0);
                listLabel.PreviewZoom = 150;
                listLabel.Unit = LlUnits.SysDefault;
                listLabel.TableColoring = LlTableColoring.Program;
                listLabel.ConvertCRLF = true;
                listLabel.CompressStorage = true;
                listLabel.ForceSingleThread = true;
                listLabel.PreviewRectangle = new Rectangle(10, 20, 300, 400);
                listLabel.DialogMode = LlDialogMode.Win98;
                listLabel.DialogFrame = LlDialogFrame.Alt_1;

                Assert.Equal(150, listLabel.PreviewZoom);
                Assert.Equal(LlUnits.SysDefault, listLabel.Unit);
                Assert.Equal(LlTableColoring.Program, listLabel.TableColoring);
                Assert.True(listLabel.ConvertCRLF);
                Assert.True(listLabel.CompressStorage);
                // ForceSingleThread is not read back through its property; the engine option
                // DesignerPrintSingleThreaded is queried instead and must be 1.
                Assert.Equal(1, listLabel.Core.LlGetOption(LlOption.DesignerPrintSingleThreaded));
                Assert.Equal(new Rectangle(10, 20, 300, 400), listLabel.PreviewRectangle);
                // The dialog mode is checked as one combined flag value: the chosen mode and frame
                // ORed with Without_Bitmaps, which is expected to be set alongside them though it
                // was never assigned.
                Assert.Equal((int)LlDialogMode.Win98 | (int)LlDialogFrame.Alt_1 | (int)LlDialogBitmapButton.Without_Bitmaps,
                    LlEngine.LlGetDlgboxMode(listLabel.Core.JobHandle));

                // The handle is copied before Dispose, because afterwards the engine must reject
                // it with ErrBadJobHandle.
                int job = listLabel.Core.JobHandle;
                listLabel.Dispose();
                Assert.Equal(LlEngine.ErrBadJobHandle, LlEngine.LlGetDlgboxMode(job));
            }
        }

        [Fact]
        public void MaxRtfVersionIsTakenOnTheCreatingThreadOnlyAndKeptAcrossReopening()
        {
            using (var listLabel = new ListLabel())
            {
                listLabel.MaxRTFVersion = 0x200;
                int firstJob = listLabel.Core.JobHandle;
                // Changing the language is expected to close and reopen the engine job, so the
                // handle differs and the earlier value must have been reapplied to the new job.
                listLabel.Language = LlLanguage.German;

                Assert.NotEqual(firstJob, listLabel.Core.JobHandle);
                Assert.Equal(0x200, listLabel.MaxRTFVersion);

                // The thread is joined before the next reopen, so its assignment has finished; the
                // reopened job must still report the first value.
                var other = new Thread(() => listLabel.MaxRTFVersion = 0x100);
                other.Start();
                other.Join();
                listLabel.Language = LlLanguage.English;

                Assert.Equal(0x200, listLabel.MaxRTFVersion);
            }
        }
    }
}
