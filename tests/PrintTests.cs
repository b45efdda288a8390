/*
 * Prints the example label project against the customer/order provider and compares the text
 * export line by line. The tests cover record order, two labels per page, progress, copies, last
 * page, sort-order suppression, preview cleanup, and the exceptions for prints that cannot run.
 * DesignAndExport designs a fresh project, sets the export target, path and file, prints, and
 * reads the export back. Each test uses a new TestFolder, so no export sees another test's files.
 * The three constants are the expected export lines for the three records.
 */
using evrilix.ListLabel19;
using Example;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class PrintTests
    {
        private const string Alfreds = "Customers.CustomerID=1; Customers.Name=Alfreds Futterkiste; Customers.City=Berlin";
        private const string BonApp = "Customers.CustomerID=2; Customers.Name=Bon app'; Customers.City=Marseille";
        private const string ChopSuey = "Customers.CustomerID=3; Customers.Name=Chop-suey Chinese; Customers.City=Bern";

        /// <summary>Designs the label project, then exports its labels and returns the lines of the export.</summary>
        private static string[] DesignAndExport(ExampleListLabel listLabel, TestFolder folder)
        {
            listLabel.AutoDesignerPreview = false;
            listLabel.Design(new CustomerOrderProvider(), folder.File("labels.lbl"));
            listLabel.ExportOptions[LlExportOption.ExportTarget] = "TXT";
            listLabel.ExportOptions[LlExportOption.ExportPath] = folder.Path;
            listLabel.ExportOptions[LlExportOption.ExportFile] = "labels.txt";
            // The export options above send the output to labels.txt in the folder, which is then
            // read back line by line.
            listLabel.Print(new CustomerOrderProvider(), folder.File("labels"), LlPrintMode.Export);
            return File.ReadAllLines(folder.File("labels.txt"));
        }

        [Fact]
        public void EachRecordIsPrintedAsALabelInOrderTwoToAPage()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                var progress = new List<int>();
                listLabel.NotifyProgress += (s, e) => progress.Add(e.Percentage);

                string[] export = DesignAndExport(listLabel, folder);

                Assert.Equal(new[] { "[Page 1]", Alfreds, BonApp, "[Page 2]", ChopSuey }, export);
                // Progress comes once before the first record and once after each of the three: 0,
                // then 1/3, 2/3 and 3/3 rounded to 33, 67 and 100.
                Assert.Equal(new[] { 0, 33, 67, 100 }, progress);
            }
        }

        [Fact]
        public void CopiesLastPageAndTheProjectsSortOrderShapeThePrint()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                // With 2 copies each label is repeated in place, so the three records fill three
                // pages of two labels.
                listLabel.DefinePrintOptions += (s, e) => listLabel.Core.LlPrintSetOption(LlPrintOption.Copies, 2);
                Assert.Equal(new[] { "[Page 1]", Alfreds, Alfreds, "[Page 2]", BonApp, BonApp, "[Page 3]", ChopSuey, ChopSuey },
                    DesignAndExport(listLabel, folder));

                // The copies handler is still attached, so there are still 2 copies. Hardware
                // copies repeat whole pages instead of single labels, giving pages 1, 1, 2, 2.
                listLabel.UseHardwareCopiesForLabels = true;
                Assert.Equal(new[] { "[Page 1]", Alfreds, BonApp, "[Page 1]", Alfreds, BonApp, "[Page 2]", ChopSuey, "[Page 2]", ChopSuey },
                    DesignAndExport(listLabel, folder));
            }

            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                // Stopping at page 1 drops page 2, so the third record never reaches the export.
                listLabel.DefinePrintOptions += (s, e) => listLabel.Core.LlPrintSetOption(LlPrintOption.LastPage, 1);
                Assert.Equal(new[] { "[Page 1]", Alfreds, BonApp }, DesignAndExport(listLabel, folder));
            }

            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                // With Name ASC suppressed, the print is expected to come out in reverse record
                // order: 3, 2, 1.
                listLabel.AutoDefineTableSortOrder += (s, e) => e.Suppress = e.Name == "Name ASC";
                Assert.Equal(new[] { "[Page 1]", ChopSuey, BonApp, "[Page 2]", Alfreds }, DesignAndExport(listLabel, folder));
            }
        }

        [Fact]
        public void ThePreviewIsShownAndThenDeleted()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                listLabel.AutoDesignerPreview = false;
                listLabel.Design(new CustomerOrderProvider(), folder.File("labels.lbl"));
                listLabel.Print(new CustomerOrderProvider(), folder.File("labels.lbl"), LlPrintMode.Preview, folder.Path);

                // A preview print must delete its preview file, leaving only the project file in
                // the folder.
                Assert.Equal(new[] { "labels.lbl" }, Directory.GetFiles(folder.Path).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void PrintRefusesWhatItCannotPrint()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                // Each step supplies one more prerequisite so that the next exception surfaces.
                // The steps are: a missing project, then no export file name, then an export path
                // that names a file, then a provider without tables.
                Assert.Throws<LL_CfgNotFound_Exception>(() => listLabel.Print(new CustomerOrderProvider(), folder.File("missing.lbl"), LlPrintMode.Export));

                File.WriteAllText(folder.File("labels.lbl"), "Name=Customers.Name");
                // ExportPath names the project file rather than a folder, and with ExportFile
                // still unset the print must fail for lack of a destination.
                listLabel.ExportOptions.Add(LlExportOption.ExportPath, folder.File("labels.lbl"));
                Assert.Throws<LL_NoDestination_Exception>(() => listLabel.Print(new CustomerOrderProvider(), folder.File("labels.lbl"), LlPrintMode.Export));

                listLabel.ExportOptions.Add(LlExportOption.ExportFile, "labels.txt");
                // Now that a file name is set, the export must fail because it cannot create that
                // file under a path that is itself a file.
                var e = Assert.Throws<LL_CannotCreateTempFile_Exception>(() => listLabel.Print(new CustomerOrderProvider(), folder.File("labels.lbl"), LlPrintMode.Export));
                Assert.StartsWith("No sufficient rights to create a file.", e.Message);

                Assert.Throws<LL_NoData_Exception>(() => listLabel.Print(new DesignTests.NoTables(), folder.File("labels.lbl"), LlPrintMode.Export));
            }
        }
    }
}
