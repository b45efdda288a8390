// Stand-in for the native List & Label engine (designer, renderer, preview window, printer).
// It has the engine's shape (an int job handle, plain values, an int result that is 0, a value or a
// negative LlError code) but renders nothing real: it records what it is handed and writes it out as plain text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace evrilix.ListLabel19.Engine
{
    /// <summary>The job's notification callback: a message and its data; the answer goes back as the result.</summary>
    public delegate IntPtr LlNotificationCallback(int message, IntPtr parameter);

    public static class LlEngine
    {
        public const int ErrBadJobHandle = -1, ErrNotYetPrinting = -7, ErrNoProject = -10, ErrNoPreviewFiles = -17,
            ErrCfgNotFound = -22, ErrCannotCreateTempFile = -46, ErrNoDestination = -47, ErrUserAborted = -99, WrnRepeatData = -998;

        // Print modes (LlPrintWithBoxStart), print options and the option that asks for the designer preview.
        public const int PrintNormal = 0, PrintPreview = 1, PrintExport = 2;
        public const int PrintOptionCopies = 0, PrintOptionDialogDestination = 1, PrintOptionPageIndex = 2, PrintOptionLastPage = 3;
        public const int OptionDesignerPreviewParameter = 141;

        // Notifications sent to the job's callback. The data is a struct (pointer), a string (pointer) or a plain value.
        public const int CmndDrawUserObj = 0, CmndEditUserObj = 1, CmndHelp = 4, CmndEnableMenu = 5, CmndModifyMenu = 6,
            CmndSelectMenu = 7, CmndGetViewerButtonState = 8, CmndVarHelpText = 9, CmndTableLine = 10, CmndTableField = 11,
            CmndEvaluate = 12, CmndObject = 20, CmndPage = 21, CmndProject = 22, CmndHostPrinter = 23,
            CmndChangeDcPropertiesCreate = 24, CmndChangeDcPropertiesPage = 25, CmndChangeDcPropertiesDoc = 26,
            InfoMeter = 37, InfoPrintJobInfo = 38, NtfyFailsFilter = 1000, NtfyExpressionError = 1001,
            NtfyViewerButtonClicked = 1002, NtfyDesignerPrintJob = 1003, NtfyViewerDrilldown = 1004;

        /// <summary>Labels on one page of the projects that the designer writes.</summary>
        public const int LabelsPerPage = 2;

        private class Job
        {
            public readonly Dictionary<int, int> Options = new Dictionary<int, int>();
            public readonly Dictionary<int, int> PrintOptions = new Dictionary<int, int>();
            public readonly Dictionary<int, string> PrintOptionStrings = new Dictionary<int, string>();
            public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
            public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
            public readonly Dictionary<string, int> Types = new Dictionary<string, int>();
            public readonly List<string> Tables = new List<string>();
            public readonly List<string> Relations = new List<string>();
            public readonly Dictionary<string, List<string>> SortOrders = new Dictionary<string, List<string>>();
            public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();
            public readonly Dictionary<string, string> ExportParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public int Language, DlgboxMode, BoxPercent;
            public string TempPath, BoxText;
            public IntPtr PreviewControl;
            public LlNotificationCallback Callback;
            public PrintJob Printing;
        }

        private class PrintJob
        {
            public string ProjectFile, SortOrder, Output;
            public int Mode, PerPage, OnPage;
            public bool Aborted;
            public readonly List<string> Names = new List<string>();
            public readonly List<List<string>> Pages = new List<List<string>>();
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DesignerPrintJobInfo
        {
            public int Size;
            public IntPtr UserParameter;
            public string ProjectFileName, OriginalProjectFileName;
            public int PageCount, Function;
            public IntPtr ControlHandle, EventHandle;
            public string FixedExportFormat;
            public bool SuppressDialog;
        }

        private static readonly Dictionary<int, Job> jobs = new Dictionary<int, Job>();
        private static readonly Dictionary<int, List<List<string>>> storages = new Dictionary<int, List<List<string>>>();
        private static int lastHandle;

        private static int Call(int job, Func<Job, int> action)
        {
            lock (jobs)
            {
                return jobs.TryGetValue(job, out Job j) ? action(j) : ErrBadJobHandle;
            }
        }

        private static int Get(Dictionary<int, int> values, int key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void LlDebugOutput(string text)
        {
            System.Diagnostics.Trace.WriteLine(text);
        }

        /// <summary>
        /// In this stub the language is stored but never read, and opening never fails; the real
        /// engine uses the language for its dialogs and returns an error code when it cannot open a
        /// job.
        /// </summary>
        public static int LlJobOpen(int language)
        {
            lock (jobs)
            {
                int handle = Interlocked.Increment(ref lastHandle);
                jobs[handle] = new Job { Language = language };
                return handle;
            }
        }

        public static int LlJobClose(int job)
        {
            return Call(job, j => jobs.Remove(job) ? 0 : ErrBadJobHandle);
        }

        public static int LlSetNotificationCallback(int job, LlNotificationCallback callback)
        {
            return Call(job, j => { j.Callback = callback; return 0; });
        }

        /// <summary>Sends a notification to the job's callback, as the designer, renderer or viewer does.</summary>
        public static IntPtr LlNotify(int job, int message, IntPtr parameter)
        {
            LlNotificationCallback callback = null;
            Call(job, j => { callback = j.Callback; return 0; });
            return callback is null ? IntPtr.Zero : callback(message, parameter);
        }

        public static int LlSetOption(int job, int option, int value) => Call(job, j => { j.Options[option] = value; return 0; });

        public static int LlGetOption(int job, int option) => Call(job, j => Get(j.Options, option));

        /// <summary>No option string is set by the application here: the preview file name is the engine's default.</summary>
        public static string LlGetOptionString(int job, int option)
        {
            return Call(job, j => 0) == 0 ? string.Empty : null;
        }

        public static int LlSetDlgboxMode(int job, int mode) => Call(job, j => { j.DlgboxMode = mode; return 0; });

        public static int LlGetDlgboxMode(int job) => Call(job, j => j.DlgboxMode);

        public static int LlDefineVariableStart(int job) => Call(job, j => { j.Variables.Clear(); return 0; });

        public static int LlDefineFieldStart(int job) => Call(job, j => { j.Fields.Clear(); return 0; });

        public static int LlDefineVariableExt(int job, string name, string contents, int type)
        {
            return Call(job, j => { j.Variables[name] = contents; j.Types[name] = type; return 0; });
        }

        public static int LlDefineFieldExt(int job, string name, string contents, int type)
        {
            return Call(job, j => { j.Fields[name] = contents; j.Types[name] = type; return 0; });
        }

        /// <summary>Declares a table; an empty name removes all tables, relations and sort orders.</summary>
        public static int LlDbAddTable(int job, string table, int options)
        {
            return Call(job, j =>
            {
                if (string.IsNullOrEmpty(table))
                {
                    j.Tables.Clear();
                    j.Relations.Clear();
                    j.SortOrders.Clear();
                }
                else if (!j.Tables.Contains(table))
                {
                    j.Tables.Add(table);
                }
                return 0;
            });
        }

        public static int LlDbAddTableRelation(int job, string child, string parent, string relation, string childKeys, string parentKeys)
        {
            // Only the relation name and key lists are kept here and the child and parent table
            // names are ignored, whereas the real engine links those two tables.
            return Call(job, j => { j.Relations.Add($"{relation}: {childKeys} -> {parentKeys}"); return 0; });
        }

        public static int LlDbAddTableSortOrder(int job, string table, string sortOrder)
        {
            return Call(job, j =>
            {
                if (!j.SortOrders.TryGetValue(table, out List<string> orders))
                {
                    j.SortOrders[table] = orders = new List<string>();
                }
                orders.Add(sortOrder);
                return 0;
            });
        }

        public static int LlSetDefaultProjectParameter(int job, string name, string value) => Call(job, j => { j.Parameters[name] = value; return 0; });

        public static int LlXSetParameter(int job, int extensionType, string extension, string key, string value)
        {
            // The extension type and name are ignored and every key goes into one map per job,
            // whereas the real engine hands the parameter to the named extension, such as an
            // export module.
            return Call(job, j => { j.ExportParameters[key] = value; return 0; });
        }

        public static int LlPreviewSetTempPath(int job, string path) => Call(job, j => { j.TempPath = path; return 0; });

        public static int LlAssociatePreviewControl(int job, IntPtr control, int flags) => Call(job, j => { j.PreviewControl = control; return 0; });

        public static IntPtr LlGetAssociatedPreviewControl(int job)
        {
            IntPtr control = IntPtr.Zero;
            Call(job, j => { control = j.PreviewControl; return 0; });
            return control;
        }

        /// <summary>File-select dialog: no UI, the name stays as it is.</summary>
        public static int LlSelectFileDlgTitleEx(int job, IntPtr window, string title, int projectType, ref string fileName)
        {
            return Call(job, j => 0);
        }

        /// <summary>
        /// The designer, without a window: writes the project file with the declared tables and the names of the declared
        /// variables and fields, as if the user had placed each one; with the designer preview option on, it asks the
        /// application for one preview through the designer print job notification.
        /// </summary>
        public static int LlDefineLayout(int job, IntPtr window, string title, int projectType, string projectFile)
        {
            bool preview = false;
            int result = Call(job, j =>
            {
                if (string.IsNullOrEmpty(projectFile))
                {
                    return ErrNoProject;
                }
                var lines = new List<string> { "Type=" + projectType, "LabelsPerPage=" + LabelsPerPage };
                if (j.Tables.Count > 0 && j.SortOrders.TryGetValue(j.Tables[0], out List<string> orders) && orders.Count > 0)
                {
                    lines.Add("SortOrder=" + orders[0]);
                }
                lines.AddRange(j.Tables.Select(t => "Table=" + t));
                lines.AddRange(j.Relations.Select(r => "Relation=" + r));
                lines.AddRange(j.Parameters.Select(p => "Parameter=" + p.Key + "=" + p.Value));
                lines.AddRange(j.Variables.Keys.Concat(j.Fields.Keys).Distinct().Select(n => "Name=" + n));
                File.WriteAllLines(projectFile, lines);
                preview = Get(j.Options, OptionDesignerPreviewParameter) != 0;
                return 0;
            });
            if (result == 0 && preview)
            {
                DesignerPrintJob(job, 1, projectFile);
                while (DesignerPrintJob(job, 4, projectFile) != IntPtr.Zero)
                {
                    Thread.Sleep(10);
                }
                DesignerPrintJob(job, 3, projectFile);
            }
            return result;
        }

        private static IntPtr DesignerPrintJob(int job, int function, string projectFile)
        {
            var info = new DesignerPrintJobInfo { Function = function, ProjectFileName = projectFile, OriginalProjectFileName = projectFile };
            info.Size = Marshal.SizeOf(info);
            IntPtr data = Marshal.AllocHGlobal(info.Size);
            try
            {
                Marshal.StructureToPtr(info, data, false);
                return LlNotify(job, NtfyDesignerPrintJob, data);
            }
            finally
            {
                Marshal.DestroyStructure(data, typeof(DesignerPrintJobInfo));
                Marshal.FreeHGlobal(data);
            }
        }

        private static bool IsUsed(Job j, string pattern)
        {
            if (j.Printing is null)
            {
                return true;
            }
            var regex = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$");
            return j.Printing.Names.Any(n => regex.IsMatch(n));
        }

        public static int LlPrintIsVariableUsed(int job, string name) => Call(job, j => IsUsed(j, name) ? 1 : 0);

        public static int LlPrintIsFieldUsed(int job, string name) => Call(job, j => IsUsed(j, name) ? 1 : 0);

        /// <summary>Opens the project and starts printing it to the printer, the preview or an export.</summary>
        public static int LlPrintWithBoxStart(int job, int projectType, string projectFile, int mode, int boxType, IntPtr window, string title)
        {
            return Call(job, j =>
            {
                if (string.IsNullOrEmpty(projectFile))
                {
                    return ErrNoProject;
                }
                if (!File.Exists(projectFile))
                {
                    return ErrCfgNotFound;
                }
                var print = new PrintJob { ProjectFile = projectFile, Mode = mode, PerPage = LabelsPerPage };
                foreach (string line in File.ReadAllLines(projectFile))
                {
                    int split = line.IndexOf('=');
                    string key = line.Substring(0, split), value = line.Substring(split + 1);
                    if (key == "Name") print.Names.Add(value);
                    else if (key == "SortOrder") print.SortOrder = value;
                    else if (key == "LabelsPerPage") print.PerPage = int.Parse(value);
                }
                j.Printing = print;
                j.PrintOptions.Clear();
                j.PrintOptions[PrintOptionCopies] = 1;
                j.PrintOptions[PrintOptionPageIndex] = 1;
                j.PrintOptions[PrintOptionLastPage] = int.MaxValue;
                j.PrintOptions[PrintOptionDialogDestination] = mode == PrintPreview ? 2 : mode == PrintExport ? 4 : 1;
                return 0;
            });
        }

        public static int LlPrintSetOption(int job, int option, int value) => Call(job, j => { j.PrintOptions[option] = value; return 0; });

        public static int LlPrintGetOption(int job, int option) => Call(job, j => Get(j.PrintOptions, option));

        public static int LlPrintSetOptionString(int job, int option, string value) => Call(job, j => { j.PrintOptionStrings[option] = value; return 0; });

        /// <summary>Print options dialog: no UI, nothing changed.</summary>
        public static int LlPrintOptionsDialog(int job, IntPtr window, string title) => Call(job, j => j.Printing is null ? ErrNotYetPrinting : 0);

        public static int LlPrintGetPrinterInfo(int job, out string printer, out string port)
        {
            // This stub gives a fixed printer name and port; the real engine reports the printer
            // chosen for the job.
            printer = "Stand-in printer";
            port = "FILE:";
            return Call(job, j => 0);
        }

        public static int LlPrintSetBoxText(int job, string text, int percent) => Call(job, j => { j.BoxText = text; j.BoxPercent = percent; return 0; });

        public static string LlPrintDbGetCurrentTableSortOrder(int job)
        {
            string sortOrder = null;
            Call(job, j => { sortOrder = j.Printing?.SortOrder ?? string.Empty; return 0; });
            return sortOrder;
        }

        private static int OpenOutput(Job j)
        {
            PrintJob p = j.Printing;
            string folder = string.IsNullOrEmpty(j.TempPath) ? Path.GetDirectoryName(Path.GetFullPath(p.ProjectFile)) : j.TempPath;
            string name = Path.GetFileNameWithoutExtension(p.ProjectFile);
            if (p.Mode == PrintExport)
            {
                j.ExportParameters.TryGetValue("Export.File", out string file);
                j.ExportParameters.TryGetValue("Export.Path", out folder);
                if (string.IsNullOrEmpty(file))
                {
                    return ErrNoDestination;
                }
                p.Output = Path.Combine(folder ?? string.Empty, file);
            }
            else
            {
                p.Output = Path.Combine(folder, name + (p.Mode == PrintPreview ? ".ll" : ".prn"));
            }
            try
            {
                File.WriteAllText(p.Output, string.Empty);
                return 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                p.Output = null;
                return ErrCannotCreateTempFile;
            }
        }

        /// <summary>
        /// Renders the current record as one text line of its used names and values. When the page is full it answers
        /// WrnRepeatData and the next page begins; pages past the last page are not output.
        /// </summary>
        public static int LlPrint(int job)
        {
            return Call(job, j =>
            {
                PrintJob p = j.Printing;
                if (p is null)
                {
                    return ErrNotYetPrinting;
                }
                if (p.Aborted)
                {
                    return ErrUserAborted;
                }
                int result = p.Output is null ? OpenOutput(j) : 0;
                if (result < 0)
                {
                    return result;
                }
                if (p.OnPage == p.PerPage)
                {
                    p.OnPage = 0;
                    j.PrintOptions[PrintOptionPageIndex]++;
                    return WrnRepeatData;
                }
                if (j.PrintOptions[PrintOptionPageIndex] > j.PrintOptions[PrintOptionLastPage])
                {
                    return 0;
                }
                if (p.OnPage++ == 0)
                {
                    p.Pages.Add(new List<string>());
                }
                p.Pages[p.Pages.Count - 1].Add(string.Join("; ", p.Names
                    .Where(n => j.Variables.ContainsKey(n) || j.Fields.ContainsKey(n))
                    .Select(n => n + "=" + (j.Variables.TryGetValue(n, out string value) ? value : j.Fields[n]))));
                return 0;
            });
        }

        public static int LlPrintAbort(int job) => Call(job, j => { if (j.Printing != null) j.Printing.Aborted = true; return 0; });

        /// <summary>Ends printing: writes the pages printed so far to the output, each as often as the copies say.</summary>
        public static int LlPrintEnd(int job, int pages)
        {
            return Call(job, j =>
            {
                PrintJob p = j.Printing;
                if (p is null)
                {
                    return ErrNotYetPrinting;
                }
                int result = p.Output is null ? OpenOutput(j) : 0;
                if (result == 0)
                {
                    var lines = new List<string>();
                    for (int page = 0; page < p.Pages.Count; page++)
                    {
                        for (int copy = 0; copy < Math.Max(1, j.PrintOptions[PrintOptionCopies]); copy++)
                        {
                            lines.Add($"[Page {page + 1}]");
                            lines.AddRange(p.Pages[page]);
                        }
                    }
                    File.WriteAllLines(p.Output, lines);
                }
                j.Printing = null;
                return result;
            });
        }

        /// <summary>Preview window: no UI; the preview file must be there.</summary>
        public static int LlPreviewDisplay(int job, string file, string path, IntPtr window)
        {
            return Call(job, j => File.Exists(Path.Combine(path ?? string.Empty, file)) ? 0 : ErrNoPreviewFiles);
        }

        public static int LlPreviewDeleteFiles(int job, string file, string path)
        {
            return Call(job, j => { File.Delete(Path.Combine(path ?? string.Empty, file)); return 0; });
        }

        /// <summary>Opens a preview file of the stand-in's text format: a line "[Page n]" begins each page.</summary>
        public static int LlStgsysStorageOpen(string file, bool readOnly)
        {
            if (!File.Exists(file))
            {
                return ErrNoPreviewFiles;
            }
            var pages = new List<List<string>>();
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith("[Page "))
                {
                    pages.Add(new List<string>());
                }
                else if (pages.Count > 0)
                {
                    pages[pages.Count - 1].Add(line);
                }
            }
            lock (storages)
            {
                int handle = Interlocked.Increment(ref lastHandle);
                storages[handle] = pages;
                return handle;
            }
        }

        private static List<List<string>> Storage(int storage)
        {
            lock (storages)
            {
                return storages.TryGetValue(storage, out List<List<string>> pages) ? pages : null;
            }
        }

        public static int LlStgsysGetPageCount(int storage) => Storage(storage)?.Count ?? ErrBadJobHandle;

        /// <summary>Draws the text of one page into the rectangle.</summary>
        public static int LlStgsysDrawPage(int storage, int page, Graphics graphics, Rectangle rectangle)
        {
            List<List<string>> pages = Storage(storage);
            if (pages is null || page < 0 || page >= pages.Count)
            {
                return ErrBadJobHandle;
            }
            graphics.FillRectangle(Brushes.White, rectangle);
            graphics.DrawRectangle(Pens.Gray, rectangle);
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            {
                graphics.DrawString(string.Join(Environment.NewLine + Environment.NewLine, pages[page]), font, Brushes.Black, rectangle);
            }
            return 0;
        }

        public static int LlStgsysStorageClose(int storage)
        {
            lock (storages)
            {
                return storages.Remove(storage) ? 0 : ErrBadJobHandle;
            }
        }
    }
}
