/*
 * Declares the tables, relations, sort orders and row data of an IDataProvider to a report engine
 * job, then opens the designer or runs a record-by-record print loop. Both
 * DesignLabelFromRelationalDataSource and PrintLabelFromRelationalDataSource follow the same
 * order: pick the table, hand over project parameters, reset the declarations with
 * CleanUpDataStructure, add the table and its sort orders, then call DefineData on the first row
 * or the schema row. DefineData walks parent relations recursively, and DefineChildTables walks
 * child relations. Shared state, such as the passed and suppressed name lists and the provider's
 * relations, lives on the component between these calls. Each thread gets its own LlCore, so a
 * designer print job can run on a pool thread while the designer keeps the creating thread's job.
 */
using evrilix.ListLabel19.DataProviders;
using evrilix.ListLabel19.DesignerExtensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace evrilix.ListLabel19
{
    /// <summary>
    /// The main component to be used for printing, designing and exporting.
    /// Add one or several ListLabel components per printing type (Card, Label, List) from the Toolbox to the form 
    /// or instantiate standalone to use programatically.
    /// </summary>
    public partial class ListLabel : Component, IDesignerFunctionEnumeration, IDesignerObjectEnumeration, IDisposable
    {
        /// <summary>
        /// Adds the given relation to the report engine unless it has already been added or the relation is suppressed.
        /// </summary>
        protected virtual void DefineRelationIfNotExisting(ITableRelation dr)
        {
            // Relations are keyed by name only, so a second relation with the same name is skipped
            // without raising the event.
            if (!_passedRelations.Contains(dr.RelationName))
            {
                // The table name is left empty because the event is about the relation; handlers
                // see only the relation name and can set Suppress.
                AutoDefineDataItemEventArgs ee = new AutoDefineDataItemEventArgs(String.Empty, dr.RelationName);

                OnAutoDefineTableRelation(ee);
                // A suppressed relation is not added to _passedRelations, so the event is raised
                // again the next time the same relation is reached.
                if (!ee.Suppress)
                {
                    // Multi-column keys come tab-separated, and each column is qualified with its
                    // table. For example, child table "Orders" with columns "A\tB" becomes
                    // "Orders.A\tOrders.B".
                    var childKeys = dr.ChildTableName + "." + dr.ChildColumnName.Replace("\t", "\t" + dr.ChildTableName + ".");
                    var parentKeys = dr.ParentTableName + "." + dr.ParentColumnName.Replace("\t", "\t" + dr.ParentTableName + ".");

                    // The engine gets the child table first, then the parent, and the key lists in
                    // the same order.
                    Core.LlDbAddTableRelation(dr.ChildTableName, dr.ParentTableName, dr.RelationName, childKeys, parentKeys);
                    // The name is recorded only after the engine accepted the relation, so an
                    // exception from LlDbAddTableRelation leaves the relation unrecorded.
                    _passedRelations.Add(dr.RelationName);
                }
            }
        }

        /// <summary>
        /// Checks that each child table is defined in case of a database with known relationships
        /// </summary>
        protected virtual void DefineChildTables(IDataProvider dataSource, ITable table)
        {
            // Relations are set by InitPrintingFromRelationalDataSource or
            // DesignLabelFromRelationalDataSource; before either has run there is nothing to walk.
            if (relationsOfCurrentProvider is null)
            {
                return;
            }

            // Every relation of the provider is scanned at each level, so the cost grows with the
            // number of relations times the number of tables reached.
            foreach (var dr in relationsOfCurrentProvider)
            {

                // Find child tables and declare them as well
                if (dr.ParentTableName == table.TableName &&
                    !_suppressedTables.Contains(dr.ParentTableName) &&
                    !_suppressedTables.Contains(dr.ChildTableName))
                {
                    // Child table is not yet defined

                    if (!_passedTables.Contains(dr.ChildTableName))
                    {
                        // The table is marked as passed before its event is raised and before
                        // recursing. A suppressed table, or a relation cycle back to it, then hits
                        // the else branch instead of declaring it again.
                        _passedTables.Add(dr.ChildTableName);

                        // Both the table-name and item-name slots carry the child table name,
                        // because the item being declared is the table itself.
                        var ee = new AutoDefineDataItemEventArgs(dr.ChildTableName, dr.ChildTableName);

                        OnAutoDefineTable(ee);

                        if (!ee.Suppress)
                        {
                            // The child table is fetched from the provider by name; the relation
                            // only holds names.
                            ITable childTable = dataSource.GetTable(dr.ChildTableName);
                         
                            if (childTable is null)
                            {
                                // A missing child table is turned into an exception by
                                // LLException.CheckReturn with a fixed return code, so execution
                                // does not reach the null dereference below in that case.
                                LLException.CheckReturn(-55);
                            }

                            // Tables that can sort are declared as sorted, so the engine may offer
                            // their sort orders.
                            var options = (childTable.SupportsAdvancedSorting ? LlTableOptions.Sorted : 0);
                            Core.LlDbAddTable(dr.ChildTableName, options);

                            // The first real row is used to declare the field structure, so field
                            // types come from actual data. An empty table falls back to SchemaRow,
                            // which is disposed afterwards if disposable. Level 1 makes DefineData
                            // declare the columns as fields.
                            using (var rows = childTable.Rows.GetEnumerator())
                            if (rows.MoveNext())
                            {
                                DefineData(dataSource, rows.Current, 1);
                            }
                            else
                            {
                                var row = childTable.SchemaRow;
                                DefineData(dataSource, row, 1);
                                (row as IDisposable)?.Dispose();
                            }
                            // Sort orders must follow the table declaration because
                            // LlDbAddTableSortOrder names the table.
                            DefineSortOrders(childTable);

                            // Recursion is depth-first: grandchildren are declared before the
                            // relation to this child, and _passedTables stops the walk on cycles.
                            DefineChildTables(dataSource, childTable);

                            // The relation is declared only after both tables exist in the engine,
                            // since LlDbAddTableRelation refers to them by name.
                            DefineRelationIfNotExisting(dr);
                        }
                        else
                        {
                            // Recording the suppression makes the condition above skip every later
                            // relation that touches this table, as either parent or child.
                            _suppressedTables.Add(dr.ChildTableName);
                        }
                    }
                    else
                    {
                        DefineRelationIfNotExisting(dr); // allows a 3rd table to be related to the 2nd table (should multiple tables be derived from one)
                    }
                }
            }
        }

        /// <summary>
        /// Defines the data (structure).
        /// </summary>
        /// <param name="dataSource">The datatable.</param>
        /// <param name="row">The data row.</param>
        /// <param name="prefix">The custom prefix to add in front of field names</param>
        /// <param name="level">-1 for parents, +1 for children</param>
        protected void DefineData(IDataProvider dataSource, ITableRow row, string prefix, int level, int recursionLevel)
        {

            // A call from the top (recursionLevel 0) starts a fresh path, so relations visited
            // while defining an earlier row do not block this one.
            if (recursionLevel == 0)
            {
                Core.VisitedRelations.Clear();
            }

            // level stays the same through the recursion while recursionLevel grows by one per
            // parent hop. For a master row (level -1) with depth 2: recursionLevel 0 gives 1 and 1
            // gives 2, both allowed, while 2 gives 3 and stops. So two parent hops are followed.
            // For a child row (level 1), four hops fit.
            if (recursionLevel - level > MaximumDataDefinitionRecursionDepth)
            {
                return;
            }

            var name = row.TableName;
            // At the top the prefix is null, so the table's columns are declared only if the
            // engine reports some field or variable starting with the table name as used. Nested
            // calls always pass a non-empty prefix and always get through.
            if (!string.IsNullOrEmpty(prefix) || Core.LlPrintIsFieldUsed(name + "*") || Core.LlPrintIsVariableUsed(name + "*"))

            {
                // Positive levels (child tables) become fields, negative levels (the master table)
                // become variables. Level 0 is decided by AutoMasterMode: AsVariables sends it to
                // Variables, any other mode to Fields.
                if (level > 0 || (level == 0 && AutoMasterMode != LlAutoMasterMode.AsVariables))
                {
                    if (string.IsNullOrEmpty(prefix))
                    {
                        // Without a prefix the columns are named after the table. With one, the
                        // prefix (for example a relation path ending in ":") replaces the table
                        // name.
                        Fields.AddFromInterface(row, name, _autoDefineField);
                    }
                    else
                    {
                        Fields.AddFromInterface(row, prefix, _autoDefineField);
                    }
                }
                else if (level < 0 || (level == 0 && AutoMasterMode == LlAutoMasterMode.AsVariables))
                {
                    if (string.IsNullOrEmpty(prefix))
                    {
                        Variables.AddFromInterface(row, name, _autoDefineVariable);
                    }
                    else
                    {
                        Variables.AddFromInterface(row, prefix, _autoDefineVariable);
                    }
                }
                // Parent rows can only be followed if the row can fetch them and the provider's
                // relations are known; otherwise only this row's own columns are declared.
                if (row.SupportsGetParentRow && relationsOfCurrentProvider != null)
                {
                    foreach (var dr in relationsOfCurrentProvider)
                    {
                        // Only relations where this row's table is the child lead to a parent row.
                        if (name == dr.ChildTableName)
                        {
                            string relation = dr.ChildTableName + "." + dr.ChildColumnName.Replace('\t', '_') + "@" + dr.ParentTableName + "." + dr.ParentColumnName.Replace('\t', '_');

                            // VisitedRelations holds the relations on the current path, so a
                            // relation already being followed higher up is not followed again, and
                            // a cycle of relations ends.
                            if (Core.VisitedRelations.Contains(relation))
                            {
                                continue;
                            }



                            // A table related to itself is followed only while recursionLevel is
                            // not above level. For master rows (level -1) this condition always
                            // holds, so self-relations are skipped there. For level 1 they are
                            // followed at recursion levels 0 and 1.
                            if (dr.ParentTableName == dr.ChildTableName && recursionLevel > level)
                            {
                                continue;
                            }


                            Core.VisitedRelations.Add(relation);

                            // The prefix becomes the name path that the parent's columns are
                            // declared under, and it ends in ":".
                            string parentPrefix;
                            if (string.IsNullOrEmpty(prefix))
                            {
                                parentPrefix = relation + ":";
                            }
                            else
                            {
                                if (!prefix.EndsWith(":"))
                                {
                                    parentPrefix = prefix + "." + dr.ChildColumnName + "@" + dr.ParentTableName + "." + dr.ParentColumnName + ":";
                                }
                                else
                                {
                                    parentPrefix = prefix + dr.ChildTableName + "." + dr.ChildColumnName.Replace('\t', '_') + "@" + dr.ParentTableName + "." + dr.ParentColumnName.Replace('\t', '_') + ":";
                                }
                            }

                            // Parent data is declared only when the project uses something under
                            // this prefix, which keeps unused relation paths from being expanded.
                            if (Core.LlPrintIsFieldUsed(parentPrefix + "*") || Core.LlPrintIsVariableUsed(parentPrefix + "*"))
                            {
                                // A row without a matching parent still declares the parent's
                                // structure through the parent table's SchemaRow, so the names
                                // exist even when the values are missing.
                                var other = row.GetParentRow(dr);
                                if (other == null)
                                {
                                    other = dataSource.GetTable(dr.ParentTableName).SchemaRow;
                                }

                                // The same level is passed on, so parent columns land in the same
                                // collection (Fields or Variables) as the row they hang from.
                                DefineData(dataSource, other, parentPrefix, level, recursionLevel + 1);
                                (other as IDisposable)?.Dispose();
                            }

                            // Removing the key after the branch lets another branch of the same
                            // row follow this relation again; only the current path is guarded.
                            Core.VisitedRelations.Remove(relation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up file name, temp path and relation state before a print.
        /// PrintLabelFromRelationalDataSource reads Core.FileNamePendingPrint right after this
        /// call.
        /// </summary>
        protected void InitPrintingFromRelationalDataSource(IDataProvider dataSource, string projectFile, bool showFileSelect, LlPrintMode printMode, string dialogTitle, string tempPath, LlProject projectType)
        {
            // For an export to the preview target "PRV", the export path is used as the temp path,
            // so the preview file is written there.
            if (ExportOptions.Contains(LlExportOption.ExportPath) && printMode == LlPrintMode.Export && ExportOptions[LlExportOption.ExportTarget] == "PRV")
            {
                tempPath = ExportOptions[LlExportOption.ExportPath];
            }

            if (tempPath != null)
            {
                Core.LlPreviewSetTempPath(tempPath);
            }

            // With no preview control, incremental preview is switched off.
            // PrintLabelFromRelationalDataSource saves the flag beforehand and restores it at the
            // end.
            if (printMode == LlPrintMode.PreviewControl)
            {
                if (this.PreviewControl is null)
                {
                    this.IncrementalPreview = false;
                }
                // The previous preview document is disposed before a new one is assigned after
                // printing.
                if (this.PreviewControl is PrintPreviewControl pc && pc.Document != null)
                {
                    pc.Document.Dispose();
                }
            }

            // In a web request there is no window to ask for a destination. Unless the job carries
            // ExportPrintJobOptions, export options are set, or a DefinePrintOptions handler can
            // set them, printing stops here.
            if (!(this.Core.Options is ExportPrintJobOptions) && IsRunningInWebApp() && this.ExportOptions.Count == 0 && _definePrintOptions == null)
            {
                throw new LL_NoDestination_Exception("No destination error - make sure to add \"Export.File\", \"Export.Target\" and \"Export.Path\" to the ExportOptions enumeration!");
            }


            // A name without an extension gets the project extension for its type, for example
            // "Invoice" becomes "Invoice." plus the List project extension. Any type other than
            // List, Label or Card throws.
            if (string.IsNullOrEmpty(Path.GetExtension(projectFile)))
            {
                switch (projectType)
                {
                    case LlProject.List:
                        projectFile = $"{projectFile}.{FileExtensions.GetFileExtension(LlProject.List, LlFileType.Project)}";
                        break;
                    case LlProject.Label:
                        projectFile = $"{projectFile}.{FileExtensions.GetFileExtension(LlProject.Label, LlFileType.Project)}";
                        break;
                    case LlProject.Card:
                        projectFile = $"{projectFile}.{FileExtensions.GetFileExtension(LlProject.Card, LlFileType.Project)}";
                        break;
                    default:
                        throw new LL_No_Project_Exception($"Unknown project type to get extension ({projectType})!");
                }
            }
            var fileNamePendingPrint = projectFile;
            // In a web app the file dialog is skipped, and the name stays as passed in.
            if (showFileSelect && !IsRunningInWebApp())
            {
                Core.LlSelectFileDlgTitleEx(Core.GetActiveWindow(), dialogTitle, projectType, ref fileNamePendingPrint);
            }

            if (_saveFilename != null)
            {
                // The handler gets the chosen name; the code does not read anything back from the
                // event args.
                this.OnSaveFilename(new SaveFilenameEventArgs(fileNamePendingPrint));
            }

            Core.FileNamePendingPrint = fileNamePendingPrint;
            // In a web app there is no dialog to pick a project, so an empty name is fatal here.
            if (IsRunningInWebApp() && string.IsNullOrEmpty(Core.FileNamePendingPrint))
            {
                throw new LL_CfgNotFound_Exception("Make sure to set the AutoProjectFile property to the project of your choice!");
            }

            // DefineData and DefineChildTables read these fields; they stay set after the print
            // ends.
            this.relationsOfCurrentProvider = dataSource.Relations;
            this.tablesOfCurrentProvider = dataSource.Tables;

        }
        /// <summary>
        /// Prints every row of the chosen table with one LlPrint loop. Each record is defined as
        /// variables, printed the requested number of times, and retried on a new page whenever the
        /// engine reports a full page.
        /// </summary>
        protected internal virtual void PrintLabelFromRelationalDataSource(IDataProvider dataSource, string projectFile, bool showFileSelect, LlPrintMode printMode, LlBoxType boxType, IntPtr windowHandle, string dialogTitle, bool showPrintOptions, string tempPath, LlProject projectType)
        {
            // At least one table is required because the table is picked by index 0 when
            // DataMember is empty.
            if (dataSource.Tables.Count <= 0)
            {
                throw new LL_NoData_Exception("The given DataProvider contains no data. At least one table is necessary.");
            }

            // Core.Options is set only by a designer print job on its own thread. The job's
            // settings then replace every parameter, and the provider remembered from the design
            // call is used.
            if (this.Core.Options != null)
            {
                projectFile = this.Core.Options.ProjectFile;
                showFileSelect = this.Core.Options.ShowFileSelect;
                showPrintOptions = this.Core.Options.ShowPrintOptions;
                printMode = this.Core.Options.Destination;
                boxType = this.Core.Options.BoxType;
            }
            else
            {
                // Remembered so that a later designer print job can print the same data with the
                // same project type.
                currentDataProvider = dataSource;
                currentProjectType = projectType;
            }

            if (printMode == LlPrintMode.PreviewControl)
            {
                // Clearing the file name makes the preview control drop the previous preview
                // before the new print starts.
                if (this.PreviewControl is ListLabelPreviewControl plc && !string.IsNullOrEmpty(plc.FileName))
                {
                    plc.FileName = string.Empty;
                }
            }

            bool preview = printMode == LlPrintMode.Preview;
            // Saved because the init step may switch incremental preview off; it is restored once
            // the preview control gets the finished file.
            bool wasIncremental = this.IncrementalPreview;

            int recordCount = 0;

            this.InitPrintingFromRelationalDataSource(dataSource, projectFile, showFileSelect, printMode, dialogTitle, tempPath, projectType);
            // The pending name may differ from the argument after the file dialog or the added
            // extension, and the rest of the method uses it.
            projectFile = this.Core.FileNamePendingPrint;

            ITable table;

            if (string.IsNullOrEmpty(this.DataMember))
            {
                table = this.tablesOfCurrentProvider[0];
            }
            else
            {
                table = dataSource.GetTable(this.DataMember);
            }

            if (table is null)
            {
                throw new LL_BadDatabaseStructure_Exception("DataMember table not found in datasource or no table exists at all.");
            }

            // Project parameters go to the engine before the data structure is reset and declared.
            this.InitReportParameterPrinting();

            // Clears the lists of passed tables, relations and suppressions and restarts the field
            // and variable definitions, so nothing from an earlier job remains.
            this.CleanUpDataStructure();

            var options = (table.SupportsAdvancedSorting ? LlTableOptions.Sorted : 0);
            Core.LlDbAddTable(table.TableName, options);
            DefineSortOrders(table);

            // In a web app no progress box is shown, whatever boxType was asked for.
            LlBoxType box = boxType;
            if (IsRunningInWebApp())
            {
                box = LlBoxType.None;
            }


            // The first row, or the schema row for an empty table, declares the variable names and
            // types before the print job starts; level -1 makes them variables.
            using ( var rows= table.Rows.GetEnumerator())
            {

                if (rows != null && rows.MoveNext())
                {
                    DefineData(dataSource, rows.Current, -1);
                }
                else
                {
                    var row = table.SchemaRow;
                    DefineData(dataSource, row, -1);
                    (row as IDisposable)?.Dispose();
                }
            }

            // The argument true marks the first page event, raised before the print job exists;
            // later calls pass false.
            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(true));

            // Opens the print job with the pending file name; the destination and box are fixed
            // from here on.
            Core.LlPrintWithBoxStart(projectType, Core.FileNamePendingPrint, printMode, box, Core.GetActiveWindow(), dialogTitle);
            // Raised after the job is open, so a handler can set print options on it.
            OnDefinePrintOptions(EventArgs.Empty);

            if (printMode == LlPrintMode.Export || printMode == LlPrintMode.Preview || printMode == LlPrintMode.PreviewControl)
            {
                // Preview modes write through the export interface too, with "PRV" as the target.
                SetExportOptions(printMode);
            }


            // Read now because the name is needed after LlPrintEnd to display or hand over the
            // preview file.
            string previewFileName = Core.LlGetOptionString(LlOptionString.PreviewFileName);

            int copies = Core.LlPrintGetOption(LlPrintOption.Copies);

            string fixedExportFormat = null;
            bool suppressDialog = false;
            if (this.Core.Options is DesignerPrintJobOptions designerOptions)
            {
                fixedExportFormat = designerOptions.FixedExportFormat;
                suppressDialog = designerOptions.SuppressDialog;
            }

            if (!string.IsNullOrEmpty(fixedExportFormat))
            {
                this.Core.LlPrintSetOptionString(LlPrintOptionString.Export, fixedExportFormat);
            }

            if (!suppressDialog)
            {
                // After the dialog the copy count is read again. For non-control destinations, the
                // dialog's destination decides whether a preview is shown at the end.
                if (showPrintOptions && !IsRunningInWebApp())
                {
                    Core.LlPrintOptionsDialog(this.Core.GetActiveWindow(), dialogTitle);
                    copies = Core.LlPrintGetOption(LlPrintOption.Copies);
                    if (printMode != LlPrintMode.PreviewControl)
                    {

                        preview = Core.LlPrintGetOption(LlPrintOption.Dialog_Destination) == (int)LlDestination.Preview;
                    }
                }
            }


            // Either the engine prints the copies or the loop does, never both. Without hardware
            // copies the engine is set to 1 and each record is printed copies times. With them,
            // the loop prints once and the engine's copy count is left as is.
            if (!UseHardwareCopiesForLabels)
            {
                Core.LlPrintSetOption(LlPrintOption.Copies, 1);
            }
            else
            {
                copies = 1;
            }


            string printerName = string.Empty;
            string port = string.Empty;
            Core.LlPrintGetPrinterInfo(ref printerName, ref port);

            string boxText;
            // The box shows the dialog title if one was given, otherwise the printer name.
            if (string.IsNullOrEmpty(dialogTitle))
            {
                boxText = printerName;
            }
            else
            {
                boxText = dialogTitle;
            }

            // Without a count there is no percentage to show, so the box text is set once with 0.
            // With a count, the per-record update below takes over.
            if (!table.SupportsCount)
            {
                Core.LlPrintSetBoxText(boxText, 0);
            }
            else
            {
                recordCount = table.Count;
            }

            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));

            // The engine may hold a sort order chosen by the user. Applying it before enumerating
            // makes the rows arrive in that order.
            string sortOrder = Core.LlPrintDbGetCurrentTableSortOrder();

            if (!string.IsNullOrEmpty(sortOrder))
            {
                table.ApplySort(sortOrder);
            }

            try
            {
                // A new enumerator is used here, separate from the one used for the structure, so
                // the first row is read again and printed.
                using (IEnumerator<ITableRow> enumeration = table.Rows.GetEnumerator())
                {
                    if (enumeration.MoveNext())
                    {
                        int recordIndex = 0;
                        int previousPercent = -1; // never set

                        do
                        {
                            ITableRow row = enumeration.Current;

                            // Each record redefines the variables with its values; level -1 keeps
                            // them variables.
                            DefineData(dataSource, row, -1);

                            if (table.SupportsCount) // if current position is known (number of elements) ...
                            {
                                // The share is taken before the record is printed. For example,
                                // record index 3 of 8 gives 37.5, which Convert.ToInt32 rounds to
                                // 38. The last record shows below 100, and the 100 comes after the
                                // loop.
                                int recordPercent = Convert.ToInt32(((double)recordIndex / recordCount) * 100);

                                // User might define callback to know
                                // where we are right now in processing loop
                                if (_notifyProgress != null)
                                {
                                    // The handler may replace the box text, and the new text is
                                    // kept for the following records.
                                    var ee = new NotifyProgressEventArgs(ref boxText, recordPercent);
                                    this.OnNotifyProgress(ee);
                                    boxText = ee.BoxText;

                                }

                                // The box is updated only when the whole percent changes, not for
                                // every record.
                                if (recordPercent != previousPercent)
                                {
                                    Core.LlPrintSetBoxText(boxText, recordPercent);
                                    previousPercent = recordPercent;
                                }
                            }

                            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));

                            try
                            {
                                // Each copy loop stops early once the page index is past the last
                                // page chosen in the print options.
                                for (int cnt = 0; cnt < copies && Core.LlPrintGetOption(LlPrintOption.PageIndex) <= Core.LlPrintGetOption(LlPrintOption.LastPage); cnt++)
                                {
                                    // LlPrint returns false when the record did not fit. A new
                                    // page event is raised and the same record is printed again
                                    // until it fits.
                                    while (Core.LlPrint() == false)
                                    {
                                        OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));
                                    }
                                }
                            }
                            catch (LL_CannotCreateTempFile_Exception)
                            {
                                // The engine's exception is replaced with one that names the
                                // export path and file rights.
                                throw new LL_CannotCreateTempFile_Exception("No sufficient rights to create a file. When printing to export, make sure you have assigned sufficient rights to Export.Path and Export.File");
                            }

                            // Past the last selected page, the remaining records are skipped. When
                            // AutoDestination is PreviewControl, the job is aborted.
                            if (Core.LlPrintGetOption(LlPrintOption.PageIndex) > Core.LlPrintGetOption(LlPrintOption.LastPage))
                            {
                                if (this.Core != null && this.AutoDestination == LlPrintMode.PreviewControl)
                                {
                                    this.Core.LlPrintAbort();
                                }

                                break;
                            }

                            recordIndex++;
                        }
                        while (enumeration.MoveNext());
                    }
                }
            }
            catch
            {
                try
                {
                    // The job is ended before the exception continues. An LLException from ending
                    // is ignored, so the original exception is the one rethrown.
                    Core.LlPrintEnd(0);
                }
                catch (LLException)
                {
                }
                throw;
            }

            if (_notifyProgress != null)
            {
                // The final progress report always carries 100, whether or not the loop reached
                // the last record.
                var ee = new NotifyProgressEventArgs(ref boxText, 100);
                this.OnNotifyProgress(ee);
            }

            Core.LlPrintEnd(0);
            if (string.IsNullOrEmpty(previewFileName))
            {
                // Without a name from the engine, the preview file is the project name with ".ll"
                // as extension, for example "Reports/Invoice.abc" becomes "Reports/Invoice.ll".
                previewFileName = Path.ChangeExtension(projectFile, ".ll");
            }

            if (!string.IsNullOrEmpty(tempPath))
            {
                // A temp path keeps only the file name and moves the preview file into that
                // folder.
                previewFileName = Path.Combine(tempPath, Path.GetFileName(previewFileName));
            }

            if (preview)
            {
                // The preview window is shown, and then its files are deleted.
                Core.LlPreviewDisplay(previewFileName, tempPath, Core.GetActiveWindow());
                Core.LlPreviewDeleteFiles(previewFileName, tempPath);
            }

            // With incremental preview off, the control gets the finished file only after the
            // print ends. The flag is restored first.
            if (printMode == LlPrintMode.PreviewControl && !this.IncrementalPreview)
            {
                this.IncrementalPreview = wasIncremental;
                if (this.PreviewControl != null)
                {
                    // Only the control types checked here receive the file; any other object in
                    // PreviewControl is left unchanged.
                    if (this.PreviewControl is PrintPreviewControl ppc)
                    {
                        ppc.Document = new ListLabelDocument(new PreviewFile(previewFileName, true));
                    }

                    if (this.PreviewControl is PrintPreviewDialog ppd)
                    {
                        ppd.Document = new ListLabelDocument(new PreviewFile(previewFileName, true));
                    }

                    if (this.PreviewControl is ListLabelDocument lpcd)
                    {
                        lpcd.PreviewFile = new PreviewFile(previewFileName, true);
                    }

                    if (this.PreviewControl is ListLabelPreviewControl lpc)
                    {
                        lpc.FileName = previewFileName;
                    }
                }
            }
        }

            /// <summary>
            /// Declares the data of the provider to the engine, including child tables and
            /// relations, and opens the designer. The provider and project type are kept for
            /// designer print jobs that print the project being designed.
            /// </summary>
            protected virtual void DesignLabelFromRelationalDataSource(IDataProvider dataSource, string designerTitle, LlProject projectType, string projectFile, bool showFileSelect)
            {

            if (dataSource.Tables.Count <= 0)
            {
                throw new LL_NoData_Exception("The given DataProvider contains no data. At least one table is necessary.");
            }

            // The provider is stored before the web check, so it is kept even when the designer is
            // refused.
            relationsOfCurrentProvider = dataSource.Relations;
            tablesOfCurrentProvider = dataSource.Tables;
            currentDataProvider = dataSource;
            currentProjectType = projectType;


            if (IsRunningInWebApp())
            {
                throw new LL_NoWebDesigner_Exception("The Designer is not available in web applications. Make sure to deploy predefined projects or a Winforms application for design.");
            }

            var fileNameForDefLayout = projectFile;


            // Unlike printing, the file dialog is not skipped in a web app here; that case has
            // already thrown above.
            if (showFileSelect)
            {
                Core.LlSelectFileDlgTitleEx(
                Core.GetActiveWindow(),
                designerTitle,
                projectType,
                ref fileNameForDefLayout);
           }

            if (_saveFilename != null)
            {
                this.OnSaveFilename(new SaveFilenameEventArgs(fileNameForDefLayout));
            }

            ITable table;

            // The main table follows the same rule as printing: DataMember, or the first table if
            // DataMember is empty.
            if (String.IsNullOrEmpty(this.DataMember))
            {
                table = this.tablesOfCurrentProvider[0];
            }
            else
            {
                table = dataSource.GetTable(this.DataMember);
            }

            if (table is null)
            {

                throw new LL_BadDatabaseStructure_Exception("DataMember table not found in datasource or no table exists at all.");
            }

            this.InitReportParameterPrinting();

            this.CleanUpDataStructure();

            var options = (table.SupportsAdvancedSorting ? LlTableOptions.Sorted : 0);
            Core.LlDbAddTable(table.TableName, options);
            DefineSortOrders(table);
            // Only the designer declares child tables; their columns become fields, so the
            // designer can offer related tables.
            DefineChildTables(dataSource, table);

            using ( var rows= table.Rows.GetEnumerator())
            {
                if (rows != null && rows.MoveNext())
                {
                    // Master columns become variables (level -1); their parents are reached
                    // through DefineData, and child tables were declared above.
                    DefineData(dataSource, rows.Current, -1);
                }
                else
                {

                    var row = table.SchemaRow;
                    DefineData(dataSource, row, -1);
                    (row as IDisposable)?.Dispose();
                }
            }

            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(true));


            // The SortBackwards flag is removed before the type goes to the designer.
            projectType &= ~LlProject.SortBackwards;
            object previousPreview = null;
            // With AutoDesignerPreview, the designer's preview and export requests are served by
            // AutoDesignerPrintJobHandler. The string in PreviewControl is not one of the control
            // types that receive a file at the end of PrintLabelFromRelationalDataSource.
            if( this.AutoDesignerPreview)
            {
                previousPreview = this.PreviewControl;
                this.PreviewControl = "LLDesignerPreview";
                Core.LlSetOption(LlOption.DesignerPreviewParameter, 1);
                Core.LlSetOption(LlOption.DesignerExportParameter, 1);
                Core.LlSetOption(LlOption.DesignerPrintSingleThreaded, 1);
                this.DesignerPrintJob += this.AutoDesignerPrintJobHandler;
            }

            try
            {
                // The designer gets the file chosen above, which may differ from projectFile.
                Core.LlDefineLayout(
                    this.Core.GetActiveWindow(),
                    designerTitle,
                    projectType,
                    fileNameForDefLayout);
            }
            finally
            {
                // For an in-place designer the handler and the swapped PreviewControl stay in
                // place after this call returns; otherwise both are restored, even when the
                // designer throws.
                if (this.AutoDesignerPreview && this.InplaceDesignerHandle ==IntPtr.Zero)
                {
                    this.PreviewControl = previousPreview;
                    this.DesignerPrintJob -= this.AutoDesignerPrintJobHandler;
                }
            }
        }



        /// <summary>
        /// Gets or sets the maximum design mode table recursion.
        /// </summary>
        [Browsable(false), DefaultValue(2)]
        public int MaximumDataDefinitionRecursionDepth { get; set; }

        /// <summary>
        /// Gets or sets the maximum design mode table recursion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(2)]
        [System.Obsolete("This property has a typo. Please correct the usage to 'MaximumDataDefinitionRecursionDepth'.")]
        public int MaximumDataDefinitionRecusionDepth { get => MaximumDataDefinitionRecursionDepth; set => MaximumDataDefinitionRecursionDepth = value; }

        /// <summary>
        /// This event will be called when a field is declared in the databound mode. 
        /// The parameters are supplied By Reference so that they could be modified.
        /// </summary>
        [LlCategory("Data"), Description("This event will be called when a field is declared in the databound mode. The parameters are supplied By Reference so that they could be modified.")]
        public event AutoDefineElementHandler AutoDefineField
        {
            // AddEventHandler and RemoveEventHandler manage the backing delegate, which DefineData
            // hands to Fields.AddFromInterface for each declared field.
            add { AddEventHandler(ref _autoDefineField, value); }
            remove { RemoveEventHandler(ref _autoDefineField, value); }
        }
        /// <summary>
        /// This event will be called when a variable is declared in the databound mode. 
        /// The parameters are supplied By Reference so that they could be modified.
        /// </summary>
        [LlCategory("Data"), Description("This event will be called when a variable is declared in the databound mode. The parameters are supplied By Reference so that they could be modified.")]
        public event AutoDefineElementHandler AutoDefineVariable
        {
            // The variable handler is passed in the same way to Variables.AddFromInterface.
            add { AddEventHandler(ref _autoDefineVariable, value); }
            remove { RemoveEventHandler(ref _autoDefineVariable, value); }
        }

        /// <summary>
        /// Will be called when a new table line is about to begin in the databound mode.
        /// Useful to define additional fields that could even be virtual (not from the database).
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a new table line is about to begin in the databound mode. Useful to define additional fields that could even be virtual (not from the database).")]
        public event AutoDefineNewLineHandler AutoDefineNewLine
        {
            add { AddEventHandler(ref _autoDefineNewLine, value); }
            remove { RemoveEventHandler(ref _autoDefineNewLine, value); }
        }
        /// <summary>
        /// Will be called when a new page is about to begin in the databound mode.
        /// Useful to define additional variables that could even be virtual (not from the database).
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a new page is about to begin in the databound mode. Useful to define additional variables that could even be virtual (not from the database).")]
        public event AutoDefineNewPageHandler AutoDefineNewPage
        {
            // Raised with true before the print job opens and with false for every later page and
            // every record.
            add { AddEventHandler(ref _autoDefineNewPage, value); }
            remove { RemoveEventHandler(ref _autoDefineNewPage, value); }
        }

        /// <summary>
        /// Will be called when a table is declared in the databound mode. Useful to suppress the table.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a sort order is declared in the databound mode. Useful to suppress the table.")]
        public event AutoDefineDataItemHandler AutoDefineTable
        {
            // OnAutoDefineTable raises this for child tables in DefineChildTables; a handler that
            // sets Suppress keeps that table and all its relations out.
            add { AddEventHandler(ref _autoDefineTable, value); }
            remove { RemoveEventHandler(ref _autoDefineTable, value); }
        }
        /// <summary>
        /// Will be called when a sort order is declared in the databound mode. Useful to suppress the sort order.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a sort order is declared in the databound mode. Useful to suppress the sort order.")]
        public event AutoDefineDataItemHandler AutoDefineTableSortOrder
        {
            // DefineSortOrders invokes this delegate directly, once per sort order of each
            // declared table.
            add { AddEventHandler(ref _autoDefineTableSortOrder, value); }
            remove { RemoveEventHandler(ref _autoDefineTableSortOrder, value); }
        }
        /// <summary>
        /// Will be called when a data relation is declared in the databound mode. Useful to suppress the relation.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a data relation is declared in the databound mode. Useful to suppress the relation.")]
        public event AutoDefineDataItemHandler AutoDefineTableRelation
        {
            // Raised once per relation name through OnAutoDefineTableRelation; setting Suppress
            // keeps the relation out of the engine.
            add { AddEventHandler(ref _autoDefineTableRelation, value); }
            remove { RemoveEventHandler(ref _autoDefineTableRelation, value); }
        }

        internal LlCallbackHandler GetCallback()
        {
            return this._callbackHandler;
        }


        /// <summary>
        /// Gets or sets the number of designers that are currently open.
        /// </summary>
        internal int OpenDesigners { get; set; }

        /// <summary>
        /// Exposes the live dictionary that Core, ReleaseCore and Dispose lock on; users of it
        /// should take the same lock.
        /// </summary>
        protected Dictionary<int, LlCore> CorePerThread => _corePerThread;

        /// <summary>
        /// Activates the design mode of Table items, which removes the limit of the first available line per Listable object.
        /// Please refer to the documentation on how to restrict the database to the design mode.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool UseTableSchemaForDesignMode { get; set; }

        #region Construction and engine jobs

        /// <summary>
        /// Maps managed thread ids to engine jobs, and serves as the lock object for every access.
        /// </summary>
        private readonly Dictionary<int, LlCore> _corePerThread = new Dictionary<int, LlCore>();
        private readonly LlCallbackHandler _callbackHandler;
        /// <summary>
        /// The core of this thread is kept open by ReleaseCore and closed only by Dispose.
        /// </summary>
        private readonly int _creatingThreadId;
        private LlLanguage _language = LlLanguage.Default;
        private int _maxRTFVersion;
        private bool _forceSingleThread;
        private bool _advancedDataBinding = true;
        private bool autoDesignerPreview = true;
        private LlDialogBitmapButton _dialogButtons = LlDialogBitmapButton.Without_Bitmaps;
        private LlDialogFrame _dialogFrame = LlDialogFrame.Standard;
        private LlDialogMode _dialogMode = LlDialogMode.Office2003;
        private ListLabelExportOptions _exportOptions = new ListLabelExportOptions();
        private readonly ProjectParameters _projectParameters = new ProjectParameters();
        private readonly FileExtensions _fileExtensions = new FileExtensions();
        private ListLabelDesignerWorkspace internalDesignerWorkspace;

        /// <summary>
        /// Creates the component and opens its engine job.
        /// </summary>
        public ListLabel()
        {
            // Taken before anything calls Core, so the first core created (by UpdateDlgboxMode)
            // belongs to this thread and is protected from ReleaseCore.
            _creatingThreadId = GetCurrentThreadId();
            _callbackHandler = new LlCallbackHandler(this);
            // Matches the DefaultValue attribute of the property.
            MaximumDataDefinitionRecursionDepth = 2;
            Fields = new ElementCollection(this, true);
            Variables = new ElementCollection(this, false);
            // Reading Core here creates the creating thread's engine job right away.
            UpdateDlgboxMode();
        }

        /// <summary>
        /// The engine job of the current thread; each thread (designer preview, drilldown) gets its own.
        /// </summary>
        [Browsable(false)]
        public LlCore Core
        {
            get
            {
                // The lock makes lookup and creation one step, so two threads cannot create cores
                // under each other's ids.
                lock (_corePerThread)
                {
                    int threadId = GetCurrentThreadId();
                    if (!_corePerThread.TryGetValue(threadId, out LlCore core))
                    {
                        // A new core starts with the language set at that time; later language
                        // changes reach only the calling thread's core.
                        core = new LlCore(this, _language);
                        _corePerThread[threadId] = core;
                    }
                    return core;
                }
            }
        }

        /// <summary>
        /// Closes the engine job of the current thread, unless it is the thread that created the component.
        /// </summary>
        internal void ReleaseCore()
        {
            lock (_corePerThread)
            {
                int threadId = GetCurrentThreadId();
                // Releasing on the creating thread does nothing; releasing on another thread
                // disposes that thread's core and removes it, so the next Core read there creates
                // a new one.
                if (threadId != _creatingThreadId && _corePerThread.TryGetValue(threadId, out LlCore core))
                {
                    core.Dispose();
                    _corePerThread.Remove(threadId);
                }
            }
        }

        private static int GetCurrentThreadId()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Closes the engine jobs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // All cores of all threads are disposed only on explicit disposal, not from the
            // finalizer path.
            if (disposing)
            {
                lock (_corePerThread)
                {
                    foreach (LlCore core in _corePerThread.Values)
                    {
                        core.Dispose();
                    }
                    _corePerThread.Clear();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The language of the engine; setting it re-opens the engine job.
        /// </summary>
        [LlCategory("Designer"), Description("The language of the List & Label dialogs."), DefaultValue(LlLanguage.Default)]
        public LlLanguage Language
        {
            get { return _language; }
            set
            {
                // The job of the calling thread is reopened with the new language, and the RTF
                // version option is set again afterwards.
                _language = value;
                Core.LlJobOpen(value);
                Core.LlSetOption(LlOption.MaxRtfVersion, _maxRTFVersion);
            }
        }

        private void UpdateDlgboxMode()
        {
            // The three dialog settings are combined into one value with bitwise OR.
            Core.LlSetDlgboxMode((int)_dialogMode | (int)_dialogFrame | (int)_dialogButtons);
        }

        #endregion

        #region Data binding

        /// <summary>
        /// Names of relations already declared since the last CleanUpDataStructure.
        /// </summary>
        private readonly List<string> _passedRelations = new List<string>();
        /// <summary>
        /// Names of child tables already reached, including those later suppressed.
        /// </summary>
        private readonly List<string> _passedTables = new List<string>();
        /// <summary>
        /// Tables a handler suppressed; relations touching them are skipped.
        /// </summary>
        private readonly List<string> _suppressedTables = new List<string>();
        private IEnumerable<ITableRelation> relationsOfCurrentProvider;
        private IList<ITable> tablesOfCurrentProvider;
        /// <summary>
        /// Set by the design method and by a print without job options; read by
        /// AutoDesignerPrintJobHandler on the print thread.
        /// </summary>
        internal IDataProvider currentDataProvider;
        internal LlProject currentProjectType;

        /// <summary>
        /// The fields declared to the engine.
        /// </summary>
        [Browsable(false)]
        public ElementCollection Fields { get; }

        /// <summary>
        /// The variables declared to the engine.
        /// </summary>
        [Browsable(false)]
        public ElementCollection Variables { get; }

        /// <summary>
        /// The table of the data provider to print; the first table if empty.
        /// </summary>
        [LlCategory("Data"), Description("The table of the data provider to print; the first table if empty.")]
        public string DataMember { get; set; }

        /// <summary>
        /// How the master table is declared.
        /// </summary>
        [LlCategory("Data"), Description("How the master table is declared."), DefaultValue(LlAutoMasterMode.None)]
        public LlAutoMasterMode AutoMasterMode { get; set; }

        /// <summary>
        /// The destination of the print methods.
        /// </summary>
        [LlCategory("Print"), Description("The destination of the print methods.")]
        public LlPrintMode AutoDestination { get; set; }

        /// <summary>
        /// The control that shows a print to LlPrintMode.PreviewControl: a ListLabelPreviewControl, PrintPreviewControl,
        /// PrintPreviewDialog or ListLabelDocument.
        /// </summary>
        [LlCategory("Preview"), Description("The control that shows a print to the preview control."), Browsable(false)]
        public object PreviewControl { get; set; }

        /// <summary>
        /// Defines the data (structure) of a row.
        /// </summary>
        /// <param name="level">-1 for parents, +1 for children</param>
        protected void DefineData(IDataProvider dataSource, ITableRow row, int level)
        {
            // recursionLevel 0 makes DefineData start a new relation path, and the null prefix
            // names the columns after the table.
            DefineData(dataSource, row, null, level, 0);
        }

        /// <summary>
        /// Declares the sort orders of the table unless AutoDefineTableSortOrder suppresses them.
        /// </summary>
        protected virtual void DefineSortOrders(ITable table)
        {
            // Every sort order of the table raises the event, and only the ones not suppressed are
            // added.
            foreach (string sortOrder in table.SortOrders)
            {
                var e = new AutoDefineDataItemEventArgs(table.TableName, sortOrder);
                _autoDefineTableSortOrder?.Invoke(this, e);
                if (!e.Suppress)
                {
                    Core.LlDbAddTableSortOrder(table.TableName, sortOrder);
                }
            }
        }

        /// <summary>
        /// Removes the declared data before a new design or print.
        /// </summary>
        protected void CleanUpDataStructure()
        {
            // The three name lists are cleared so that a new job declares every table and relation
            // again.
            _passedRelations.Clear();
            _passedTables.Clear();
            _suppressedTables.Clear();
            Core.LlDefineVariableStart();
            Core.LlDefineFieldStart();
            Core.LlDbAddTable(string.Empty, 0);
        }

        /// <summary>
        /// Hands the project parameters to the engine.
        /// </summary>
        protected void InitReportParameterPrinting()
        {
            // Every project parameter is set as a default value on the calling thread's job.
            foreach (KeyValuePair<string, string> parameter in ProjectParameters)
            {
                Core.LlSetDefaultProjectParameter(parameter.Key, parameter.Value);
            }
        }

        /// <summary>
        /// Hands the export options to the engine, each as Export.File, Export.Path, Pdf.Title, ...
        /// </summary>
        protected void SetExportOptions(LlPrintMode printMode)
        {
            // Export reads the target from the export options; preview modes write to "PRV".
            string target = printMode == LlPrintMode.Export ? ExportOptions[LlExportOption.ExportTarget] : "PRV";
            foreach (KeyValuePair<LlExportOption, string> option in ExportOptions)
            {
                string name = option.Key.ToString();
                // The option name is split before its second capital letter. For example,
                // "ExportPath" has 'P' at index 6 and becomes "Export.Path". A name with no later
                // capital is sent unchanged, and a name such as "PdfFontMode" is split only once,
                // into "Pdf.FontMode".
                int split = name.IndexOfAny("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray(), 1);
                Core.LlXSetParameter(LlExtensionType.Export, target, split < 0 ? name : name.Substring(0, split) + "." + name.Substring(split), option.Value);
            }
        }

        protected static bool IsRunningInWebApp()
        {
            // A current HTTP context means the code runs inside an ASP.NET request.
            return System.Web.HttpContext.Current != null;
        }

        #endregion

        #region Designer print job

        /// <summary>
        /// Unsignaled while a designer print job runs; null when none was started or it has been
        /// finalized.
        /// </summary>
        private ManualResetEvent designerPrintJobDone;
        /// <summary>
        /// The core the running job prints with, kept so that an abort request from another thread
        /// reaches it.
        /// </summary>
        private LlCore designerPrintJobCore;
        /// <summary>
        /// Makes release and signal one step against an abort, so LlPrintAbort is not called on a
        /// core after the job has released it.
        /// </summary>
        private readonly object designerPrintJobLock = new object();

        /// <summary>
        /// This event is called when the designer asks for a print job (preview or export) of the project it shows.
        /// </summary>
        [LlCategory("Designer"), Description("This event is called when the designer asks for a print job (preview or export) of the project it shows.")]
        public event DesignerPrintJobHandler DesignerPrintJob;

        /// <summary>
        /// Prints the project that the designer names with the data of the design, into the designer's preview or as an export.
        /// </summary>
        private void AutoDesignerPrintJobHandler(object sender, DesignerPrintJobEventArgs e)
        {
            switch (e.Function)
            {
                case LlDesignerPrintJob.StartPreview:
                case LlDesignerPrintJob.StartExport:
                    {
                        // The job prints to the designer's preview control or to an export,
                        // without a progress box, and passes on the designer's fixed format and
                        // dialog setting.
                        var options = new DesignerPrintJobOptions
                        {
                            ProjectFile = e.ProjectFileName,
                            Destination = e.Function == LlDesignerPrintJob.StartPreview ? LlPrintMode.PreviewControl : LlPrintMode.Export,
                            BoxType = LlBoxType.None,
                            FixedExportFormat = e.FixedExportFormat,
                            SuppressDialog = e.SuppressDialog
                        };
                        // Both the field and a local hold the event, so the worker signals the
                        // event it was started with even if the field changes.
                        var done = designerPrintJobDone = new ManualResetEvent(false);
                        WaitCallback print = state =>
                        {
                            // On a pool thread, Core creates a new engine job for that thread.
                            // Options set on it make PrintLabelFromRelationalDataSource take the
                            // project and destination from the job, not from its arguments.
                            LlCore core = designerPrintJobCore = Core;
                            core.Options = options;
                            try
                            {
                                // Uses the provider and project type kept from the design call, so
                                // the preview shows the data the designer was opened with.
                                PrintLabelFromRelationalDataSource(currentDataProvider, options.ProjectFile, false, options.Destination, options.BoxType, IntPtr.Zero, null, false, null, currentProjectType);
                            }
                            catch (LLException ex)
                            {
                                // Engine exceptions are written to the debug output only; any
                                // other exception leaves the worker after the finally block has
                                // run.
                                LlCore.LlDebugOutput("Designer print job: " + ex.Message);
                            }
                            finally
                            {
                                // The options are cleared so that a later print on this core takes
                                // its arguments again.
                                core.Options = null;
                                lock (designerPrintJobLock)
                                {
                                    // ReleaseCore disposes the worker thread's core; on the
                                    // creating thread, as with ForceSingleThread, the core stays
                                    // open.
                                    ReleaseCore();
                                    done.Set();
                                }
                            }
                        };
                        // With ForceSingleThread the print runs inline, and the event is already
                        // signaled when this case returns.
                        if (ForceSingleThread)
                            print(null);
                        else
                            ThreadPool.QueueUserWorkItem(print);
                        break;
                    }
                case LlDesignerPrintJob.GetPreviewJobState:
                case LlDesignerPrintJob.GetExportJobState:
                    // Reports 1 while a job is started and not yet signaled, and 0 when none
                    // exists or it has finished.
                    e.ReturnValue = designerPrintJobDone != null && !designerPrintJobDone.WaitOne(0) ? 1 : 0;
                    break;
                case LlDesignerPrintJob.AbortPreview:
                case LlDesignerPrintJob.AbortExport:
                    lock (designerPrintJobLock)
                    {
                        // The abort is sent only while the job still runs, checked under the same
                        // lock the worker uses to release its core.
                        if (designerPrintJobDone != null && !designerPrintJobDone.WaitOne(0))
                        {
                            designerPrintJobCore?.LlPrintAbort();
                        }
                    }
                    break;
                case LlDesignerPrintJob.FinalizePreview:
                case LlDesignerPrintJob.FinalizeExport:
                    // Blocks until the worker has finished, then disposes the event and forgets
                    // the core, so a new job can start.
                    designerPrintJobDone?.WaitOne();
                    designerPrintJobDone?.Dispose();
                    designerPrintJobDone = null;
                    designerPrintJobCore = null;
                    break;
            }
        }

        #endregion

        #region Drilldown

        /// <summary>
        /// Static, so all instances share these members.
        /// </summary>
        private static readonly Dictionary<int, ListLabelDrilldownWorker> drillDownWorker = new Dictionary<int, ListLabelDrilldownWorker>();
        private static int jobId;

        /// <summary>
        /// This event is called when the viewer starts or ends a drilldown job.
        /// </summary>
        [LlCategory("Preview"), Description("This event is called when the viewer starts or ends a drilldown job.")]
        public event DrilldownJobHandler DrilldownJob;

        #endregion

        #region Event raisers

        private AutoDefineElementHandler _autoDefineField;
        private AutoDefineElementHandler _autoDefineVariable;
        private AutoDefineNewLineHandler _autoDefineNewLine;
        private AutoDefineNewPageHandler _autoDefineNewPage;
        private AutoDefineDataItemHandler _autoDefineTable;
        private AutoDefineDataItemHandler _autoDefineTableSortOrder;
        private AutoDefineDataItemHandler _autoDefineTableRelation;
        private DefineVariablesHandler _defineVariables;
        private DefineFieldsHandler _defineFields;
        private DefinePrintOptionsHandler _definePrintOptions;
        private ShowHelpHandler _showHelp;
        private EnableMenuHandler _enableMenu;
        private ModifyMenuHandler _modifyMenu;
        private SelectMenuHandler _selectMenu;
        private ViewerButtonStateHandler _viewerButtonState;
        private ViewerButtonClickedHandler _viewerButtonClicked;
        private VariableHelpTextHandler _variableHelpText;
        private ExpressionErrorHandler _expressionError;
        private FailsFilterHandler _failsFilter;
        private ChangeDCPropertiesCreateHandler _changeDCPropertiesCreate;
        private ChangeDCPropertiesPageHandler _changeDCPropertiesPage;
        private ChangeDCPropertiesDocHandler _changeDCPropertiesDoc;
        private InfoMeterHandler _infoMeter;
        private DrawTableLineHandler _drawTableLine;
        private DrawTableFieldHandler _drawTableField;
        private DrawProjectHandler _drawProject;
        private DrawPageHandler _drawPage;
        private DrawObjectHandler _drawObject;
        private HostPrinterHandler _hostPrinter;
        private EvaluateHandler _evaluate;
        private EditUserObjectHandler _editUserObject;
        private DrawUserObjectHandler _drawUserObject;
        private PrintJobInfoHandler _printJobInfo;
        /// <summary>
        /// Checked by the design and print methods to decide whether to raise SaveFilename.
        /// </summary>
        private SaveFilenameHandler _saveFilename;
        /// <summary>
        /// Checked before building NotifyProgressEventArgs, so no args are created when nobody
        /// listens.
        /// </summary>
        private NotifyProgressHandler _notifyProgress;

        /// <summary>
        /// This event is called with the name of the project file that is designed or printed.
        /// </summary>
        [LlCategory("Print & Design methods"), Description("This event is called with the name of the project file that is designed or printed.")]
        public event SaveFilenameHandler SaveFilename
        {
            add { AddEventHandler(ref _saveFilename, value); }
            remove { RemoveEventHandler(ref _saveFilename, value); }
        }

        /// <summary>
        /// This event informs about the share of the records printed.
        /// </summary>
        [LlCategory("Print"), Description("This event informs about the share of the records printed.")]
        public event NotifyProgressHandler NotifyProgress
        {
            add { AddEventHandler(ref _notifyProgress, value); }
            remove { RemoveEventHandler(ref _notifyProgress, value); }
        }

        protected virtual void OnAutoDefineTable(AutoDefineDataItemEventArgs e)
        {
            _autoDefineTable?.Invoke(this, e);
        }

        protected virtual void OnAutoDefineTableRelation(AutoDefineDataItemEventArgs e)
        {
            _autoDefineTableRelation?.Invoke(this, e);
        }

        protected virtual void OnAutoDefineNewPage(AutoDefineNewPageEventArgs e)
        {
            _autoDefineNewPage?.Invoke(this, e);
        }

        protected virtual void OnDefinePrintOptions(EventArgs e)
        {
            _definePrintOptions?.Invoke(this, e);
        }

        protected virtual void OnSaveFilename(SaveFilenameEventArgs e)
        {
            _saveFilename?.Invoke(this, e);
        }

        protected virtual void OnNotifyProgress(NotifyProgressEventArgs e)
        {
            _notifyProgress?.Invoke(this, e);
        }

        /// <summary>
        /// Raises the public event, which includes AutoDesignerPrintJobHandler while
        /// DesignLabelFromRelationalDataSource has it attached.
        /// </summary>
        protected internal virtual void OnDesignerPrintJob(DesignerPrintJobEventArgs e)
        {
            DesignerPrintJob?.Invoke(this, e);
        }

        protected internal virtual void OnDrilldownJob(DrilldownJobEventArgs e)
        {
            DrilldownJob?.Invoke(this, e);
        }

        protected internal virtual void OnShowHelp(ShowHelpEventArgs e)
        {
            _showHelp?.Invoke(this, e);
        }

        protected internal virtual void OnEnableMenu(MenuEventArgs e)
        {
            _enableMenu?.Invoke(this, e);
        }

        protected internal virtual void OnModifyMenu(MenuEventArgs e)
        {
            _modifyMenu?.Invoke(this, e);
        }

        protected internal virtual void OnSelectMenu(SelectMenuEventArgs e)
        {
            _selectMenu?.Invoke(this, e);
        }

        protected internal virtual void OnViewerButtonState(ViewerButtonStateEventArgs e)
        {
            _viewerButtonState?.Invoke(this, e);
        }

        protected internal virtual void OnViewerButtonClicked(ViewerButtonClickedEventArgs e)
        {
            _viewerButtonClicked?.Invoke(this, e);
        }

        protected internal virtual void OnVariableHelpText(VariableHelpTextEventArgs e)
        {
            _variableHelpText?.Invoke(this, e);
        }

        protected internal virtual void OnExpressionError(ExpressionErrorEventArgs e)
        {
            _expressionError?.Invoke(this, e);
        }

        protected internal virtual void OnFailsFilter(EventArgs e)
        {
            _failsFilter?.Invoke(this, e);
        }

        protected internal virtual void OnChangeDCPropertiesCreate(DeviceContextEventArgs e)
        {
            _changeDCPropertiesCreate?.Invoke(this, e);
        }

        protected internal virtual void OnChangeDCPropertiesPage(DeviceContextEventArgs e)
        {
            _changeDCPropertiesPage?.Invoke(this, e);
        }

        protected internal virtual void OnChangeDCPropertiesDoc(DeviceContextEventArgs e)
        {
            _changeDCPropertiesDoc?.Invoke(this, e);
        }

        protected internal virtual void OnInfoMeter(InfoMeterEventArgs e)
        {
            _infoMeter?.Invoke(this, e);
        }

        protected internal virtual void OnDrawTableLine(DrawTableLineEventArgs e)
        {
            _drawTableLine?.Invoke(this, e);
        }

        protected internal virtual void OnDrawTableField(DrawTableLineEventArgs e)
        {
            _drawTableField?.Invoke(this, e);
        }

        protected internal virtual void OnDrawProject(DrawObjectEventArgs e)
        {
            _drawProject?.Invoke(this, e);
        }

        protected internal virtual void OnDrawPage(DrawObjectEventArgs e)
        {
            _drawPage?.Invoke(this, e);
        }

        protected internal virtual void OnDrawObject(DrawObjectEventArgs e)
        {
            _drawObject?.Invoke(this, e);
        }

        protected internal virtual void OnHostPrinter(DeviceContextEventArgs e)
        {
            _hostPrinter?.Invoke(this, e);
        }

        protected internal virtual void OnEvaluate(EvaluateEventArgs e)
        {
            _evaluate?.Invoke(this, e);
        }

        protected internal virtual void OnEditUserObject(EditUserObjectEventArgs e)
        {
            _editUserObject?.Invoke(this, e);
        }

        protected internal virtual void OnDrawUserObject(DrawUserObjectEventArgs e)
        {
            _drawUserObject?.Invoke(this, e);
        }

        protected internal virtual void OnPrintJobInfo(PrintJobInfoEventArgs e)
        {
            _printJobInfo?.Invoke(this, e);
        }

        #endregion
    }
}
