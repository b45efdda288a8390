/*
 * Tests the print jobs that the designer requests. After Design, the last request must be
 * FinalizePreview and the preview file must hold the provider's records. An AbortPreview sent
 * while records are still being read must keep later records out of the preview.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.Engine;
using Example;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class DesignerPreviewTests
    {
        [Fact]
        public void TheDesignersPrintJobWritesAPreviewWithTheProvidersRecords()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                LlDesignerPrintJob? last = null;
                listLabel.DesignerPrintJob += (s, e) => last = e.Function;

                listLabel.Design(new CustomerOrderProvider(), folder.File("labels.lbl"));

                Assert.Equal(LlDesignerPrintJob.FinalizePreview, last);
                // The designer preview is written next to the project, as labels.ll.
                string preview = File.ReadAllText(folder.File("labels.ll"));
                Assert.Contains("Customers.Name=Alfreds Futterkiste", preview);
                Assert.Contains("Customers.Name=Bon app'", preview);
                Assert.Contains("Customers.Name=Chop-suey Chinese", preview);
                Assert.Null(listLabel.PreviewControl);
            }
        }

        [Fact]
        public async Task TheDesignerAbortsARunningPrintJob()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                var provider = new GatedProvider("Customers");
                // The job handle is read on the test thread before the background task needs it.
                int job = listLabel.Core.JobHandle;
                Task designer = Task.Run(() =>
                {
                    // The task waits until the provider signals Reached. It then sends
                    // AbortPreview as the designer would, and only then sets Gate so the provider
                    // can go on.
                    provider.Reached.Wait();
                    var info = new LlDesignerPrintJobInfo { Function = (int)LlDesignerPrintJob.AbortPreview };
                    IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(info));
                    Marshal.StructureToPtr(info, data, false);
                    LlEngine.LlNotify(job, LlEngine.NtfyDesignerPrintJob, data);
                    Marshal.FreeHGlobal(data);
                    provider.Gate.Set();
                });

                listLabel.Design(provider, folder.File("labels.lbl"));
                await designer;

                // The abort must have ended the print before the later customer's record was
                // written.
                Assert.DoesNotContain("Bon app'", File.ReadAllText(folder.File("labels.ll")));
            }
        }
    }
}
