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
            if (!_passedRelations.Contains(dr.RelationName))
            {
                AutoDefineDataItemEventArgs ee = new AutoDefineDataItemEventArgs(String.Empty, dr.RelationName);

                OnAutoDefineTableRelation(ee);
                if (!ee.Suppress)
                {
                    var c1 = dr.ChildTableName + "." + dr.ChildColumnName.Replace("\t", "\t" + dr.ChildTableName + ".");
                    var p1 = dr.ParentTableName + "." + dr.ParentColumnName.Replace("\t", "\t" + dr.ParentTableName + ".");

                    Core.LlDbAddTableRelation(dr.ChildTableName, dr.ParentTableName, dr.RelationName, c1, p1);
                    _passedRelations.Add(dr.RelationName);
                }
            }
        }

        /// <summary>
        /// Checks that each child table is defined in case of a database with known relationships
        /// </summary>
        protected virtual void DefineChildTables(IDataProvider dataSource, ITable table)
        {
            if (relationsOfCurrentProvider is null)
            {
                return;
            }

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
                        _passedTables.Add(dr.ChildTableName);

                        var ee = new AutoDefineDataItemEventArgs(dr.ChildTableName, dr.ChildTableName);

                        OnAutoDefineTable(ee);

                        if (!ee.Suppress)
                        {
                            ITable childTable = dataSource.GetTable(dr.ChildTableName);
                         

                            var options = (childTable.SupportsAdvancedSorting ? LlTableOptions.Sorted : 0);
                            Core.LlDbAddTable(dr.ChildTableName, options);

                            if (childTable is null)
                            {
                                LLException.CheckReturn(-55);
                            }

                            var rows = childTable.Rows.GetEnumerator();
                            if (rows.MoveNext())
                            {
                                DefineData(dataSource, rows.Current, 1);
                            }
                            else
                            {
                                var row = childTable.SchemaRow;
                                var disposable = row as IDisposable;
                                DefineData(dataSource, row, 1);
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                            DefineSortOrders(childTable);

                            DefineChildTables(dataSource, childTable);

                            DefineRelationIfNotExisting(dr);
                        }
                        else
                        {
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

            if (recursionLevel == 0)
            {
                Core.VisitedRelations.Clear();
            }

            if (recursionLevel - level > MaximumDataDefinitionRecursionDepth)
            {
                return;
            }

            var name = row.TableName;
            if (!string.IsNullOrEmpty(prefix) || Core.LlPrintIsFieldUsed(name + "*") || Core.LlPrintIsVariableUsed(name + "*"))

            {
                if (level > 0 || (level == 0 && AutoMasterMode != LlAutoMasterMode.AsVariables))
                {
                    if (string.IsNullOrEmpty(prefix))
                    {
                        Fields.AddFromInterface(row, name, fr);
                    }
                    else
                    {
                        Fields.AddFromInterface(row, prefix, fr);
                    }
                }
                else if (level < 0 || (level == 0 && AutoMasterMode == LlAutoMasterMode.AsVariables))
                {
                    if (string.IsNullOrEmpty(prefix))
                    {
                        Variables.AddFromInterface(row, name, fs);
                    }
                    else
                    {
                        Variables.AddFromInterface(row, prefix, fs);
                    }
                }
                if (row.SupportsGetParentRow && relationsOfCurrentProvider != null)
                {
                    foreach (var dr in relationsOfCurrentProvider)
                    {
                        if (name == dr.ChildTableName)
                        {
                            string relation = dr.ChildTableName + "." + dr.ChildColumnName.Replace('\t', '_') + "@" + dr.ParentTableName + "." + dr.ParentColumnName.Replace('\t', '_');

                            if (Core.VisitedRelations.Contains(relation))
                            {
                                continue;
                            }



                            if (dr.ParentTableName == dr.ChildTableName && recursionLevel > level)
                            {
                                continue;
                            }


                            Core.VisitedRelations.Add(relation);

                            string name1;
                            if (string.IsNullOrEmpty(prefix))
                            {
                                name1 = relation + ":";
                            }
                            else
                            {
                                if (!prefix.EndsWith(":"))
                                {
                                    name1 = prefix + "." + dr.ChildColumnName + "@" + dr.ParentTableName + "." + dr.ParentColumnName + ":";
                                }
                                else
                                {
                                    name1 = prefix + dr.ChildTableName + "." + dr.ChildColumnName.Replace('\t', '_') + "@" + dr.ParentTableName + "." + dr.ParentColumnName.Replace('\t', '_') + ":";
                                }
                            }

                            if (Core.LlPrintIsFieldUsed(name1 + "*") || Core.LlPrintIsVariableUsed(name1 + "*"))
                            {
                                var other = row.GetParentRow(dr);
                                if (other == null)
                                {
                                    other = dataSource.GetTable(dr.ParentTableName).SchemaRow;
                                }

                                DefineData(dataSource, other, name1, level, recursionLevel + 1);

                                var disposable = other as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }

                            Core.VisitedRelations.Remove(relation);
                        }
                    }
                }
            }
        }

        protected void InitPrintingFromRelationalDataSource(IDataProvider dataSource, string projectFile, bool showFileSelect, LlPrintMode printMode, string dialogTitle, string tempPath, LlProject projectType)
        {
            if (ExportOptions.Contains(LlExportOption.ExportPath) && printMode == LlPrintMode.Export && ExportOptions[LlExportOption.ExportTarget] == "PRV")
            {
                tempPath = ExportOptions[LlExportOption.ExportPath];
            }

            if (tempPath != null)
            {
                Core.LlPreviewSetTempPath(tempPath);
            }

            if (printMode == LlPrintMode.PreviewControl)
            {
                if (this.PreviewControl is null)
                {
                    this.IncrementalPreview = false;
                }
                if (this.PreviewControl is PrintPreviewControl pc && pc.Document != null)
                {
                    pc.Document.Dispose();
                }
            }

            if (!(this.Core.Options is ExportPrintJobOptions) && IsRunningInWebApp() && this.ExportOptions.Count == 0 && ga == null)
            {
                throw new LL_NoDestination_Exception("No destination error - make sure to add \"Export.File\", \"Export.Target\" and \"Export.Path\" to the ExportOptions enumeration!");
            }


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
                        throw new LL_No_Project_Exception($"Unknown project type to get extension ({projectType.ToString()})!");
                }
            }
            var fileNamePendingPrint = projectFile;
            if (showFileSelect && !IsRunningInWebApp())
            {
                Core.LlSelectFileDlgTitleEx(Core.GetActiveWindow(), dialogTitle, projectType, ref fileNamePendingPrint);
            }

            if (gy != null)
            {
                this.OnSaveFilename(new SaveFilenameEventArgs(fileNamePendingPrint));
            }

            Core.FileNamePendingPrint = fileNamePendingPrint;
            if (IsRunningInWebApp() && string.IsNullOrEmpty(Core.FileNamePendingPrint))
            {
                throw new LL_CfgNotFound_Exception("Make sure to set the AutoProjectFile property to the project of your choice!");
            }

            this.relationsOfCurrentProvider = dataSource.Relations;
            this.tablesOfCurrentProvider = dataSource.Tables;

        }
        protected virtual void PrintLabelFromRelationalDataSource(IDataProvider dataSource, string projectFile, bool showFileSelect, LlPrintMode printMode, LlBoxType boxType, IntPtr windowHandle, string dialogTitle, bool showPrintOptions, string tempPath, LlProject projectType)
        {
            if (dataSource.Tables.Count <= 0)
            {
                throw new LL_NoData_Exception("The given DataProvider contains no data. At least one table is necessary.");
            }

            if (this.Core.Options != null)
            {
                projectFile = this.Core.Options.ProjectFile;
                showFileSelect = this.Core.Options.ShowFileSelect;
                showPrintOptions = this.Core.Options.ShowPrintOptions;
                printMode = this.Core.Options.Destination;
                boxType = this.Core.Options.BoxType;
            }

            if (printMode == LlPrintMode.PreviewControl)
            {
                if (this.PreviewControl is ListLabelPreviewControl plc && !string.IsNullOrEmpty(plc.FileName))
                {
                    plc.FileName = string.Empty;
                }
            }

            bool preview = printMode == LlPrintMode.Preview;
            bool wasIncremental = this.IncrementalPreview;

            int recordCount = 0;

            this.InitPrintingFromRelationalDataSource(dataSource, projectFile, showFileSelect, printMode, dialogTitle, tempPath, projectType);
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

            this.InitReportParameterPrinting();

            this.CleanUpDataStructure();

            var options = (table.SupportsAdvancedSorting ? LlTableOptions.Sorted : 0);
            Core.LlDbAddTable(table.TableName, options);
            DefineSortOrders(table);

            LlBoxType box = boxType;
            if (IsRunningInWebApp())
            {
                box = LlBoxType.None;
            }


            using ( var et= table.Rows.GetEnumerator())
            {

                if (et != null && et.MoveNext())
                {
                    DefineData(dataSource, et.Current, -1);
                }
                else
                {
                    var row = table.SchemaRow;
                    var disposable = row as IDisposable;
                    DefineData(dataSource, row, -1);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(true));

            Core.LlPrintWithBoxStart(projectType, Core.FileNamePendingPrint, printMode, box, Core.GetActiveWindow(), dialogTitle);
            OnDefinePrintOptions(EventArgs.Empty);

            if (printMode == LlPrintMode.Export || printMode == LlPrintMode.Preview || printMode == LlPrintMode.PreviewControl)
            {
                SetExportOptions(printMode);
            }


            string options1 = Core.LlGetOptionString(LlOptionString.PreviewFileName);

            int copies = Core.LlPrintGetOption(LlPrintOption.Copies);

            string fixedExportFormat = null;
            bool suppressDialog = false;
            if ((this.Core.Options is DesignerPrintJobOptions))
            {
                fixedExportFormat = (this.Core.Options as DesignerPrintJobOptions).FixedExportFormat;
                suppressDialog = (this.Core.Options as DesignerPrintJobOptions).SuppressDialog;
            }

            if (!string.IsNullOrEmpty(fixedExportFormat))
            {
                this.Core.LlPrintSetOptionString(LlPrintOptionString.Export, fixedExportFormat);
            }

            if (!suppressDialog)
            {
                if (showPrintOptions && !IsRunningInWebApp())
                {
                    Core.LlPrintOptionsDialog(this.Core.GetActiveWindow(), dialogTitle);
                    copies = Core.LlPrintGetOption(LlPrintOption.Copies);
                    if (printMode != LlPrintMode.PreviewControl)
                    {

                        preview = Core.LlPrintGetOption(LlPrintOption.Dialog_Destination) == 2;
                    }
                }
            }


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
            if (string.IsNullOrEmpty(dialogTitle))
            {
                boxText = printerName;
            }
            else
            {
                boxText = dialogTitle;
            }

            if (!table.SupportsCount)
            {
                Core.LlPrintSetBoxText(boxText, 0);
            }
            else
            {
                recordCount = table.Count;
            }

            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));

            String SortOrder = Core.LlPrintDbGetCurrentTableSortOrder();

            if (!string.IsNullOrEmpty(SortOrder))
            {
                table.ApplySort(SortOrder);
            }

            using (IEnumerator<ITableRow> enumeration = table.Rows.GetEnumerator())
            {
                if (enumeration.MoveNext())
                {
                    int recordIndex = 0;
                    int previousPercent = -1; // never set

                    do
                    {
                        ITableRow row = enumeration.Current;

                        DefineData(dataSource, row, -1);

                        if (table.SupportsCount) // if current position is known (number of elements) ...
                        {
                            int recordPercent = Convert.ToInt32(((double)recordIndex / (double)recordCount) * 100);

                            // User might define callback to know
                            // where we are right now in processing loop
                            if (gz != null)
                            {
                                var ee = new NotifyProgressEventArgs(ref boxText, recordPercent);
                                this.OnNotifyProgress(ee);

                            }

                            if (recordPercent != previousPercent)
                            {
                                Core.LlPrintSetBoxText(boxText, recordPercent);
                                previousPercent = recordPercent;
                            }
                        }

                        OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));

                        try
                        {
                            for (int cnt = 0; cnt < copies && Core.LlPrintGetOption(LlPrintOption.PageIndex) <= Core.LlPrintGetOption(LlPrintOption.LastPage); cnt++)
                            {
                                while (Core.LlPrint() == false)
                                {
                                    OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(false));
                                }
                            }
                        }
                        catch (LL_CannotCreateTempFile_Exception)
                        {
                            throw new LL_CannotCreateTempFile_Exception("No sufficient rights to create a file. When printing to export, make sure you have assigned sufficient rights to Export.Path and Export.File");
                        }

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

            if (gz != null)
            {
                var ee = new NotifyProgressEventArgs(ref boxText, 100);
                this.OnNotifyProgress(ee);
            }

            Core.LlPrintEnd(0);
            if (string.IsNullOrEmpty(options1))
            {
                options1 = Path.ChangeExtension(projectFile, ".ll");
            }

            if (!string.IsNullOrEmpty(tempPath))
            {
                string name = Path.GetFileName(options1);
                options1 = Path.Combine(tempPath, name);
            }

            if (preview)
            {
                Core.LlPreviewDisplay(options1, tempPath, Core.GetActiveWindow());
                Core.LlPreviewDeleteFiles(options1, tempPath);
            }

            if (printMode == LlPrintMode.PreviewControl && !this.IncrementalPreview)
            {
                this.IncrementalPreview = wasIncremental;
                if (this.PreviewControl != null)
                {
                    if (this.PreviewControl is PrintPreviewControl ppc)
                    {
                        ppc.Document = new ListLabelDocument(new PreviewFile(options1, true));
                    }

                    if (this.PreviewControl is PrintPreviewDialog ppd)
                    {
                        ppd.Document = new ListLabelDocument(new PreviewFile(options1, true));
                    }

                    if (this.PreviewControl is ListLabelDocument lpcd)
                    {
                        lpcd.PreviewFile = new PreviewFile(options1, true);
                    }

                    if (this.PreviewControl is ListLabelPreviewControl lpc)
                    {
                        lpc.FileName = options1;
                    }
                }
            }
        }

            protected virtual void DesignLabelFromRelationalDataSource(IDataProvider dataSource, string designerTitle, LlProject projectType, string projectFile, bool showFileSelect)
            {

            if (dataSource.Tables.Count <= 0)
            {
                throw new LL_NoData_Exception("The given DataProvider contains no data. At least one table is necessary.");
            }

            relationsOfCurrentProvider = dataSource.Relations;
            tablesOfCurrentProvider = dataSource.Tables;


            if (IsRunningInWebApp())
            {
                throw new LL_NoWebDesigner_Exception("The Designer is not available in web applications. Make sure to deploy predefined projects or a Winforms application for design.");
            }

            var fileNameForDefLayout = projectFile;


            if (showFileSelect)
            {
                Core.LlSelectFileDlgTitleEx(
                Core.GetActiveWindow(),
                designerTitle,
                projectType,
                ref fileNameForDefLayout);
           }

            if (gy != null)
            {
                this.OnSaveFilename(new SaveFilenameEventArgs(projectFile));
            }

            ITable table;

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

            using ( var et= table.Rows.GetEnumerator())
            {
                if (et != null && et.MoveNext())
                {
                    DefineData(dataSource, et.Current, -1);
                }
                else
                {

                    var row = table.SchemaRow;
                    var disposable = row as IDisposable;
                    DefineData(dataSource, row, -1);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            OnAutoDefineNewPage(new AutoDefineNewPageEventArgs(true));


            projectType &= ~LlProject.SortBackwards;
            object newPreview = null;
            if( this.AutoDesignerPreview)
            {
                newPreview = this.PreviewControl;
                this.PreviewControl = "LLDesignerPreview";
                Core.LlSetOption(LlOption.DesignerPreviewParameter, 1);
                Core.LlSetOption(LlOption.DesignerExportParameter, 1);
                Core.LlSetOption(LlOption.DesignerPrintSingleThreaded, 1);
                this.DesignerPrintJob += this.AutoDesignerPrintJobHandler;
            }

            try
            {
                Core.LlDefineLayout(
                    this.Core.GetActiveWindow(),
                    designerTitle,
                    projectType,
                    fileNameForDefLayout);
            }
            finally
            {
                if (this.AutoDesignerPreview && this.InplaceDesignerHandle ==IntPtr.Zero)
                {
                    this.PreviewControl = newPreview;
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

        private static void CombineHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T previous;
            do
            {
                previous = current;
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref field, combined, previous);
            }
            while (current != previous);
        }

        private static void RemoveHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T previous;
            do
            {
                previous = current;
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref field, remaining, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// This event will be called when a field is declared in the databound mode. 
        /// The parameters are supplied By Reference so that they could be modified.
        /// </summary>
        [LlCategory("Data"), Description("This event will be called when a field is declared in the databound mode. The parameters are supplied By Reference so that they could be modified.")]
        public event AutoDefineElementHandler AutoDefineField
        {
            add { CombineHandler(ref fr, value); }
            remove { RemoveHandler(ref fr, value); }
        }
        /// <summary>
        /// This event will be called when a variable is declared in the databound mode. 
        /// The parameters are supplied By Reference so that they could be modified.
        /// </summary>
        [LlCategory("Data"), Description("This event will be called when a variable is declared in the databound mode. The parameters are supplied By Reference so that they could be modified.")]
        public event AutoDefineElementHandler AutoDefineVariable
        {
            add { CombineHandler(ref fs, value); }
            remove { RemoveHandler(ref fs, value); }
        }

        /// <summary>
        /// Will be called when a new table line is about to begin in the databound mode.
        /// Useful to define additional fields that could even be virtual (not from the database).
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a new table line is about to begin in the databound mode. Useful to define additional fields that could even be virtual (not from the database).")]
        public event AutoDefineNewLineHandler AutoDefineNewLine
        {
            add { CombineHandler(ref ft, value); }
            remove { RemoveHandler(ref ft, value); }
        }
        /// <summary>
        /// Will be called when a new page is about to begin in the databound mode.
        /// Useful to define additional variables that could even be virtual (not from the database).
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a new page is about to begin in the databound mode. Useful to define additional variables that could even be virtual (not from the database).")]
        public event AutoDefineNewPageHandler AutoDefineNewPage
        {
            add { CombineHandler(ref fu, value); }
            remove { RemoveHandler(ref fu, value); }
        }

        /// <summary>
        /// Will be called when a table is declared in the databound mode. Useful to suppress the table.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a sort order is declared in the databound mode. Useful to suppress the table.")]
        public event AutoDefineDataItemHandler AutoDefineTable
        {
            add { CombineHandler(ref fv, value); }
            remove { RemoveHandler(ref fv, value); }
        }
        /// <summary>
        /// Will be called when a sort order is declared in the databound mode. Useful to suppress the sort order.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a sort order is declared in the databound mode. Useful to suppress the sort order.")]
        public event AutoDefineDataItemHandler AutoDefineTableSortOrder
        {
            add { CombineHandler(ref fw, value); }
            remove { RemoveHandler(ref fw, value); }
        }
        /// <summary>
        /// Will be called when a data relation is declared in the databound mode. Useful to suppress the relation.
        /// </summary>
        [LlCategory("Data"), Description("Will be called when a data relation is declared in the databound mode. Useful to suppress the relation.")]
        public event AutoDefineDataItemHandler AutoDefineTableRelation
        {
            add { CombineHandler(ref fx, value); }
            remove { RemoveHandler(ref fx, value); }
        }

        internal LlCallbackHandler GetCallback()
        {
            return this._callbackHandler;
        }


        /// <summary>
        /// Gets or sets the number of designers that are currently open.
        /// </summary>
        internal int OpenDesigners { get; set; }

        protected Dictionary<int, LlCore> CorePerThread => _corePerThread;

        /// <summary>
        /// Activates the design mode of Table items, which removes the limit of the first available line per Listable object.
        /// Please refer to the documentation on how to restrict the database to the design mode.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool UseTableSchemaForDesignMode { get; set; }
    }
}
