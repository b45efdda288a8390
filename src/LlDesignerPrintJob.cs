using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Preview and export functions come in the same order. Each export value is its preview
	/// counterpart plus 4, e.g. StartExport 5 = StartPreview 1 + 4.
	/// </summary>
	public enum LlDesignerPrintJob
	{
		StartPreview = 1,
		AbortPreview = 2,
		FinalizePreview = 3,
		GetPreviewJobState = 4,
		StartExport = 5,
		AbortExport = 6,
		FinalizeExport = 7,
		GetExportJobState = 8
	};


	/// <summary>
	/// Field order and types mirror the native layout. Strings marshal as UTF-16 pointers and bool
	/// as a 4-byte BOOL, so no field may be reordered or retyped.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet =  CharSet.Unicode)]
	public struct LlDesignerPrintJobInfo
	{
		/// <summary>
		/// Marshal.SizeOf of this struct gives the value; the IntPtr and string fields make it
		/// larger on 64-bit.
		/// </summary>
		public int Size;           // Size of LlDesignerPrintJobInfo, should be initialized
		public IntPtr UserParameter;   // User parameter for callback (not used currently)
		public string ProjectFileName;  // Contains project file name to print when function = 1 .
		public string OriginalProjectFileName; // contains the project fliename where the report is placed in case LlPreviewSetReportVarsEx is used where the file name is a temporary file in such a case
		public int PageCount;      // Page count for preview job when job has finished
		public int Function;       // 0: Initialize and return ready to print 1: Print specified file
		public IntPtr ControlHandle;   // Control handle of designer or parent handle from LlPrintOpenJob
		public IntPtr EventHandle;     // Event that should be set when print job has finished with the job handle as global var
		public string FixedExportFormat;	// may be specified to override Lists & Labels settings (see LlDropETypes for values)
		public bool SuppressDialog;		// True = Do not show any dialog boxes
	}
} // namespace
