/*
 * Tests Design against the example provider. Its tables, sort orders, relations and columns must
 * end up in the saved project file. The AutoDefine handlers may rename or suppress them. Data that
 * Design cannot use must throw and leave no project file.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.DataProviders;
using Example;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Xunit;

namespace Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Turns the designer preview off, designs labels.lbl and returns the saved project's lines
        /// for assertions.
        /// </summary>
        private static string[] Design(ExampleListLabel listLabel, IDataProvider provider, TestFolder folder)
        {
            listLabel.AutoDesignerPreview = false;
            listLabel.Design(provider, folder.File("labels.lbl"));
            return File.ReadAllLines(folder.File("labels.lbl"));
        }

        [Fact]
        public void TheDesignerSavesAProjectWithTheProvidersTablesAndColumns()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                string saved = null;
                listLabel.SaveFilename += (s, e) => saved = e.FileName;

                string[] project = Design(listLabel, new CustomerOrderProvider(), folder);

                Assert.Equal(folder.File("labels.lbl"), saved);
                Assert.Contains("Table=Customers", project);
                Assert.Contains("Table=Orders", project);
                Assert.Contains("SortOrder=Name ASC", project);
                Assert.Contains(project, line => line.StartsWith("Relation=Customers2Orders"));
                Assert.Contains("Name=Customers.Name", project);
                Assert.Contains("Name=Orders.Product", project);
                Assert.Contains("Name=Orders.CustomerID@Customers.CustomerID:City", project);
            }
        }

        [Fact]
        public void HandlersSuppressFieldsVariablesTablesSortOrdersAndRelations()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                listLabel.AutoDefineVariable += (s, e) => e.Suppress = e.Name == "Customers.City";
                // Suppress is decided on the incoming name, and the rename then applies to the
                // fields that remain: "Orders.Product" is declared as "Orders.Article".
                listLabel.AutoDefineField += (s, e) => { e.Suppress = e.Name == "Orders.Amount"; e.Name = e.Name.Replace("Product", "Article"); };
                listLabel.AutoDefineTableSortOrder += (s, e) => e.Suppress = e.Name == "Name ASC";
                listLabel.AutoDefineTableRelation += (s, e) => e.Suppress = true;

                string[] project = Design(listLabel, new CustomerOrderProvider(), folder);

                Assert.DoesNotContain("Name=Customers.City", project);
                Assert.Contains("Name=Customers.Name", project);
                Assert.DoesNotContain("Name=Orders.Amount", project);
                Assert.Contains("Name=Orders.Article", project);
                // Only "Name ASC" is suppressed, so the other sort order still reaches the
                // project.
                Assert.Contains("SortOrder=Name DESC", project);
                Assert.DoesNotContain(project, line => line.StartsWith("Relation="));

                // The earlier handlers stay attached. Suppressing the Orders table also removes
                // every field declared under it.
                listLabel.AutoDefineTable += (s, e) => e.Suppress = e.Name == "Orders";
                project = Design(listLabel, new CustomerOrderProvider(), folder);

                Assert.DoesNotContain("Table=Orders", project);
                Assert.DoesNotContain(project, line => line.StartsWith("Name=Orders."));
            }
        }

        /// <summary>
        /// The explicit implementation replaces GetTable only as seen through IDataProvider. Tables
        /// still lists Orders, but looking it up by name yields null.
        /// </summary>
        private class MissingChildTable : CustomerOrderProvider, IDataProvider
        {
            ITable IDataProvider.GetTable(string tableName) => tableName == "Orders" ? null : GetTable(tableName);
        }

        internal class NoTables : CustomerOrderProvider, IDataProvider
        {
            IList<ITable> IDataProvider.Tables => new List<ITable>();
        }

        [Fact]
        public void DesignRefusesDataItCannotUse()
        {
            using (var folder = new TestFolder())
            using (var listLabel = new ExampleListLabel())
            {
                Assert.Throws<LL_NoData_Exception>(() => Design(listLabel, new NoTables(), folder));

                var missing = Assert.Throws<LLException>(() => Design(listLabel, new MissingChildTable(), folder));
                // Expects the engine's error code -55 for the missing child table.
                Assert.Equal(-55, missing.ErrorCode);

                listLabel.DataMember = "Invoices";
                // A DataMember that names no table of the provider is rejected as a bad database
                // structure.
                Assert.Throws<LL_BadDatabaseStructure_Exception>(() => Design(listLabel, new CustomerOrderProvider(), folder));

                listLabel.DataMember = null;
                // A fake web request makes HttpContext.Current non-null; the finally block clears
                // it again so other tests run without it.
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
                try
                {
                    Assert.Throws<LL_NoWebDesigner_Exception>(() => Design(listLabel, new CustomerOrderProvider(), folder));
                }
                finally
                {
                    HttpContext.Current = null;
                }
                // None of the refused calls may have written the project file.
                Assert.False(File.Exists(folder.File("labels.lbl")));
            }
        }
    }
}
