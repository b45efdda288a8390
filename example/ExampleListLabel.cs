/*
 * Subclasses ListLabel to reach its label design and print methods. It fixes the project type to
 * Label and the title to "Customer labels", and passes fixed false arguments, no progress box and
 * a zero window handle.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.DataProviders;
using System;

namespace Example
{
    /// <summary>
    /// Reaches ListLabel's design and print methods as a caller does.
    /// </summary>
    public class ExampleListLabel : ListLabel
    {
        public void Design(IDataProvider dataSource, string projectFile)
        {
            DesignLabelFromRelationalDataSource(dataSource, "Customer labels", LlProject.Label, projectFile, false);
        }

        public void Print(IDataProvider dataSource, string projectFile, LlPrintMode printMode, string tempPath = null)
        {
            PrintLabelFromRelationalDataSource(dataSource, projectFile, false, printMode, LlBoxType.None, IntPtr.Zero, "Customer labels", false, tempPath, LlProject.Label);
        }
    }
}
