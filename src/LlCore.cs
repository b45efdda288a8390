/*
 * Wraps one open engine job: the constructor opens the job in a language and hooks up the owner's
 * notification callback, and the job-level methods pass JobHandle on to LlEngine. Calls that
 * change state send their result through LLException.CheckReturn. The getters LlGetOption,
 * LlGetOptionString, LlPrintGetOption and LlPrintDbGetCurrentTableSortOrder return what the engine
 * gives, error codes included. A print runs in this order: LlPrintWithBoxStart, then LlPrint once
 * per record with that record's variables and fields declared before it, then LlPrintEnd. The
 * static Stgsys methods need no job; they work on preview storage handles that the caller must
 * close.
 */
using evrilix.ListLabel19.Engine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// One job of the report engine: each method calls the matching engine function with the job handle
	/// and turns a negative result into an exception (LLException.CheckReturn).
	/// </summary>
	public class LlCore : IDisposable
	{
		/// <summary>
		/// Owner of this job; LlJobOpen takes the notification callback from it each time a job is
		/// opened.
		/// </summary>
		private readonly ListLabel _listLabel;

		/// <summary>
		/// _listLabel is assigned before LlJobOpen because LlJobOpen reads it to register the
		/// callback. A failing open throws out of the constructor and leaves JobHandle at 0.
		/// </summary>
		public LlCore(ListLabel listLabel, LlLanguage language)
		{
			_listLabel = listLabel;
			LlJobOpen(language);
		}

		/// <summary>The engine's job handle.</summary>
		public int JobHandle { get; private set; }

		/// <summary>The project file of the print job that is about to start.</summary>
		public string FileNamePendingPrint { get; set; }

		/// <summary>The options of a print job that runs on this engine job, or null.</summary>
		public PrintJobOptions Options { get; set; }

		/// <summary>The relations followed while the data of one record is declared.</summary>
		public HashSet<string> VisitedRelations { get; } = new HashSet<string>();

		public static void LlDebugOutput(string text)
		{
			LlEngine.LlDebugOutput(text);
		}

		/// <summary>
		/// Gives the handle of this application's active form, or IntPtr.Zero when none of its
		/// forms is active, for example while another program is in front.
		/// </summary>
		public IntPtr GetActiveWindow()
		{
			Form form = Form.ActiveForm;
			return form is null ? IntPtr.Zero : form.Handle;
		}

		/// <summary>Opens the engine job in that language, closing the one open before.</summary>
		public void LlJobOpen(LlLanguage language)
		{
			// Closes any job opened earlier, so reopening, for example in another language, does
			// not leave the old handle open; JobHandle stays 0 from here until the open succeeds.
			Dispose();
			// A negative result throws before the assignment, so JobHandle stays 0 and Dispose
			// later has nothing to close.
			JobHandle = LLException.CheckReturn(LlEngine.LlJobOpen((int)language));
			// The callback is tied to the engine job, so each newly opened handle must be given it
			// again.
			LLException.CheckReturn(LlEngine.LlSetNotificationCallback(JobHandle, _listLabel.GetCallback().Notify));
		}

		public void Dispose()
		{
			// Only positive handles are closed, and resetting to 0 makes a second Dispose do
			// nothing; the result of the close is not checked.
			if (JobHandle > 0)
			{
				LlEngine.LlJobClose(JobHandle);
				JobHandle = 0;
			}
		}

		public int LlGetOption(LlOption option)
		{
			// Returns the engine's result as it is, so an error code comes back as a value instead
			// of an exception.
			return LlEngine.LlGetOption(JobHandle, (int)option);
		}

		public void LlSetOption(LlOption option, int value)
		{
			LLException.CheckReturn(LlEngine.LlSetOption(JobHandle, (int)option, value));
		}

		public string LlGetOptionString(LlOptionString option)
		{
			return LlEngine.LlGetOptionString(JobHandle, (int)option);
		}

		public void LlSetDlgboxMode(int mode)
		{
			LLException.CheckReturn(LlEngine.LlSetDlgboxMode(JobHandle, mode));
		}

		public void LlDefineVariableStart()
		{
			LLException.CheckReturn(LlEngine.LlDefineVariableStart(JobHandle));
		}

		public void LlDefineFieldStart()
		{
			LLException.CheckReturn(LlEngine.LlDefineFieldStart(JobHandle));
		}

		public void LlDefineVariableExt(string name, string contents, LlFieldType fieldType)
		{
			LLException.CheckReturn(LlEngine.LlDefineVariableExt(JobHandle, name, contents, (int)fieldType));
		}

		public void LlDefineFieldExt(string name, string contents, LlFieldType fieldType)
		{
			LLException.CheckReturn(LlEngine.LlDefineFieldExt(JobHandle, name, contents, (int)fieldType));
		}

		public void LlDbAddTable(string tableName, LlTableOptions options)
		{
			LLException.CheckReturn(LlEngine.LlDbAddTable(JobHandle, tableName, (int)options));
		}

		public void LlDbAddTableRelation(string childTableName, string parentTableName, string relationName, string childKeys, string parentKeys)
		{
			LLException.CheckReturn(LlEngine.LlDbAddTableRelation(JobHandle, childTableName, parentTableName, relationName, childKeys, parentKeys));
		}

		public void LlDbAddTableSortOrder(string tableName, string sortOrder)
		{
			LLException.CheckReturn(LlEngine.LlDbAddTableSortOrder(JobHandle, tableName, sortOrder));
		}

		public void LlSetDefaultProjectParameter(string name, string value)
		{
			LLException.CheckReturn(LlEngine.LlSetDefaultProjectParameter(JobHandle, name, value));
		}

		public void LlXSetParameter(LlExtensionType extensionType, string extensionName, string key, string value)
		{
			LLException.CheckReturn(LlEngine.LlXSetParameter(JobHandle, (int)extensionType, extensionName, key, value));
		}

		public void LlSelectFileDlgTitleEx(IntPtr window, string title, LlProject projectType, ref string fileName)
		{
			// The engine may replace fileName with the file that was chosen; a negative result
			// throws through CheckReturn.
			LLException.CheckReturn(LlEngine.LlSelectFileDlgTitleEx(JobHandle, window, title, (int)projectType, ref fileName));
		}

		public void LlDefineLayout(IntPtr window, string title, LlProject projectType, string projectFile)
		{
			LLException.CheckReturn(LlEngine.LlDefineLayout(JobHandle, window, title, (int)projectType, projectFile));
		}

		public bool LlPrintIsVariableUsed(string name)
		{
			// The engine answers 1 for used and 0 for unused; a negative code throws instead of
			// reading as false.
			return LLException.CheckReturn(LlEngine.LlPrintIsVariableUsed(JobHandle, name)) == 1;
		}

		public bool LlPrintIsFieldUsed(string name)
		{
			return LLException.CheckReturn(LlEngine.LlPrintIsFieldUsed(JobHandle, name)) == 1;
		}

		public void LlPrintWithBoxStart(LlProject projectType, string projectFile, LlPrintMode printMode, LlBoxType boxType, IntPtr window, string title)
		{
			// the engine prints to its preview both for its own window and for a preview control
			LlPrintMode mode = printMode == LlPrintMode.PreviewControl ? LlPrintMode.Preview : printMode;
			// The mapped mode is passed on, so PreviewControl (3) reaches the engine as Preview
			// (1).
			LLException.CheckReturn(LlEngine.LlPrintWithBoxStart(JobHandle, (int)projectType, projectFile, (int)mode, (int)boxType, window, title));
		}

		public int LlPrintGetOption(LlPrintOption option)
		{
			return LlEngine.LlPrintGetOption(JobHandle, (int)option);
		}

		public void LlPrintSetOption(LlPrintOption option, int value)
		{
			LLException.CheckReturn(LlEngine.LlPrintSetOption(JobHandle, (int)option, value));
		}

		public void LlPrintSetOptionString(LlPrintOptionString option, string value)
		{
			LLException.CheckReturn(LlEngine.LlPrintSetOptionString(JobHandle, (int)option, value));
		}

		public void LlPrintOptionsDialog(IntPtr window, string title)
		{
			LLException.CheckReturn(LlEngine.LlPrintOptionsDialog(JobHandle, window, title));
		}

		public void LlPrintGetPrinterInfo(ref string printerName, ref string port)
		{
			// The ref arguments are passed on as out parameters, so whatever the caller put in
			// them is overwritten by the engine, even when CheckReturn then throws.
			LLException.CheckReturn(LlEngine.LlPrintGetPrinterInfo(JobHandle, out printerName, out port));
		}

		public void LlPrintSetBoxText(string text, int percentage)
		{
			LLException.CheckReturn(LlEngine.LlPrintSetBoxText(JobHandle, text, percentage));
		}

		public string LlPrintDbGetCurrentTableSortOrder()
		{
			return LlEngine.LlPrintDbGetCurrentTableSortOrder(JobHandle);
		}

		/// <summary>Prints the current record; false where the page was full and the data must be repeated.</summary>
		public bool LlPrint()
		{
			// WrnRepeatData is negative, so it is caught before CheckReturn would throw on it. On
			// false the caller declares the same record again and calls LlPrint once more, which
			// prints it on the next page. With the stub's two labels per page, the third call
			// returns false and the repeated call starts page 2. All other results go through
			// CheckReturn.
			int result = LlEngine.LlPrint(JobHandle);
			return result == LlConstants.WrnRepeatData ? false : LLException.CheckReturn(result) >= 0;
		}

		public void LlPrintAbort()
		{
			LLException.CheckReturn(LlEngine.LlPrintAbort(JobHandle));
		}

		public void LlPrintEnd(int pages)
		{
			LLException.CheckReturn(LlEngine.LlPrintEnd(JobHandle, pages));
		}

		public void LlPreviewSetTempPath(string path)
		{
			LLException.CheckReturn(LlEngine.LlPreviewSetTempPath(JobHandle, path));
		}

		public void LlPreviewDisplay(string fileName, string path, IntPtr window)
		{
			LLException.CheckReturn(LlEngine.LlPreviewDisplay(JobHandle, fileName, path, window));
		}

		public void LlPreviewDeleteFiles(string fileName, string path)
		{
			LLException.CheckReturn(LlEngine.LlPreviewDeleteFiles(JobHandle, fileName, path));
		}

		public void LlAssociatePreviewControl(IntPtr control, int flags)
		{
			LLException.CheckReturn(LlEngine.LlAssociatePreviewControl(JobHandle, control, flags));
		}

		public static int LlStgsysStorageOpen(string fileName, bool readOnly)
		{
			// Returns a storage handle that must later go to LlStgsysStorageClose; PreviewFile
			// pairs the two in its constructor and Dispose.
			return LLException.CheckReturn(LlEngine.LlStgsysStorageOpen(fileName, readOnly));
		}

		public static int LlStgsysGetPageCount(int storage)
		{
			return LLException.CheckReturn(LlEngine.LlStgsysGetPageCount(storage));
		}

		public static void LlStgsysDrawPage(int storage, int page, Graphics graphics, Rectangle rectangle)
		{
			LLException.CheckReturn(LlEngine.LlStgsysDrawPage(storage, page, graphics, rectangle));
		}

		public static void LlStgsysStorageClose(int storage)
		{
			LLException.CheckReturn(LlEngine.LlStgsysStorageClose(storage));
		}
	}
} // namespace
