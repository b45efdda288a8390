/*
 * Tests drilldown from a printed preview. Each helper sends the viewer's notification through the
 * engine. The private worker dictionary is read to see how many drilldown jobs still run. One test
 * checks the rows printed for one key value. The other checks that Finalize with job id 0 ends
 * every running job.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.DataProviders;
using evrilix.ListLabel19.Engine;
using Example;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Tests
{
    public class DrilldownTests
    {
        private static int RunningWorkers()
        {
            // Reads the component's private static worker dictionary by reflection and locks it
            // while counting.
            var workers = (IDictionary)typeof(ListLabel).GetField("drillDownWorker", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (workers)
            {
                return workers.Count;
            }
        }

        /// <summary>Designs the customer labels and an orders project, then prints the labels with drilldown available.</summary>
        private static void PrintWithDrilldown(ExampleListLabel listLabel, IDataProvider provider, TestFolder folder)
        {
            listLabel.AutoDesignerPreview = false;
            listLabel.Design(provider, folder.File("customers.lbl"));
            // The orders project is designed with Orders as the data member; the data member is
            // reset before the labels are printed.
            listLabel.DataMember = "Orders";
            listLabel.Design(provider, folder.File("orders.lbl"));
            listLabel.DataMember = null;
            listLabel.DrilldownAvailable = true;
            listLabel.Print(provider, folder.File("customers.lbl"), LlPrintMode.Preview, folder.Path);
        }

        /// <summary>Sends a drilldown notification as the viewer does; returns the viewer's answer.</summary>
        private static int Drilldown(ListLabel listLabel, LlDrilldownJob function, int jobId, string keyValue, string previewFile)
        {
            var info = new LlDrilldownJobInfo
            {
                Function = (int)function, JobId = jobId, ParentTableName = "Customers", RelationName = "Customers2Orders", TableName = "Orders",
                ParentKey = "Customers.CustomerID", ChildKey = "Orders.CustomerID", KeyValue = keyValue,
                ProjectFileName = Path.Combine(Path.GetDirectoryName(previewFile), "orders.lbl"), PreviewFileName = previewFile
            };
            IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            try
            {
                Marshal.StructureToPtr(info, data, false);
                // The engine's answer to the notification is returned as an int; for Start it is
                // the job id.
                return LlEngine.LlNotify(listLabel.Core.JobHandle, LlEngine.NtfyViewerDrilldown, data).ToInt32();
            }
            finally
            {
                // DestroyStructure frees the strings that StructureToPtr allocated, before the
                // block itself is freed.
                Marshal.DestroyStructure<LlDrilldownJobInfo>(data);
                Marshal.FreeHGlobal(data);
            }
        }

        [Fact]
        public void ADrilldownPrintsTheOrdersOfOneCustomerIntoThePreviewFile()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                PrintWithDrilldown(listLabel, new CustomerOrderProvider(), folder);

                // Key value "3" selects the orders of customer 3. The expected lines also show
                // that the customer fields, reached through the relation, are filled.
                int jobId = Drilldown(listLabel, LlDrilldownJob.Start, 0, "3", folder.File("drilldown.ll"));

                Assert.True(jobId > 0);
                // Gives the worker up to ten seconds to finish and leave the dictionary before the
                // file is read.
                Assert.True(SpinWait.SpinUntil(() => RunningWorkers() == 0, 10000));
                Assert.Equal(new[]
                {
                    "[Page 1]",
                    "Orders.OrderID=13; Orders.CustomerID=3; Orders.Product=Konbu; Orders.Amount=6.00; Orders.CustomerID@Customers.CustomerID:CustomerID=3; Orders.CustomerID@Customers.CustomerID:Name=Chop-suey Chinese; Orders.CustomerID@Customers.CustomerID:City=Bern",
                    "Orders.OrderID=14; Orders.CustomerID=3; Orders.Product=Chang; Orders.Amount=19.00; Orders.CustomerID@Customers.CustomerID:CustomerID=3; Orders.CustomerID@Customers.CustomerID:Name=Chop-suey Chinese; Orders.CustomerID@Customers.CustomerID:City=Bern"
                }, File.ReadAllLines(folder.File("drilldown.ll")));
                // Ends the finished job by its id.
                Drilldown(listLabel, LlDrilldownJob.Finalize, jobId, null, folder.File("drilldown.ll"));
            }
        }

        [Fact]
        public void FinalizeWithJobIdZeroEndsEveryRunningDrilldown()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                var provider = new GatedProvider("Orders");
                PrintWithDrilldown(listLabel, provider, folder);
                Drilldown(listLabel, LlDrilldownJob.Start, 0, "1", folder.File("first.ll"));
                Drilldown(listLabel, LlDrilldownJob.Start, 0, "1", folder.File("second.ll"));
                // The gate holds both jobs while they read Orders; each signals Reached once.
                Assert.True(provider.Reached.Wait(10000) && provider.Reached.Wait(10000));
                Assert.Equal(2, RunningWorkers());

                // Job id 0 ends both jobs, and both workers leave the dictionary at once.
                Drilldown(listLabel, LlDrilldownJob.Finalize, 0, null, folder.File("first.ll"));
                Assert.Equal(0, RunningWorkers());

                provider.Gate.Set();
                // Once the gate opens, neither aborted job may write the row with OrderID=11
                // within a second.
                Assert.False(SpinWait.SpinUntil(() => File.ReadAllText(folder.File("first.ll")).Contains("OrderID=11")
                    || File.ReadAllText(folder.File("second.ll")).Contains("OrderID=11"), 1000));
            }
        }
    }
}
