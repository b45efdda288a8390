namespace evrilix.ListLabel19
{
	/// <summary>
	/// Result codes are negative and no member is 0. Some values are shared, so Enum.GetName on
	/// such a value may return either name.
	/// </summary>
	public enum LlError
	{
		LL_ERR_BAD_JOBHANDLE = -1, // Wrong job handle (it may have already been closed)
		LL_ERR_TASK_ACTIVE = -2, // Another task in List & Label is already executed
		/// <summary>
		/// BAD_OBJECTTYPE and BAD_PROJECTTYPE are both -3, so a returned -3 cannot say which one
		/// applies.
		/// </summary>
		LL_ERR_BAD_OBJECTTYPE = -3,  // Unknown type for control object
		LL_ERR_BAD_PROJECTTYPE = -3, // Unknown type for project (*.LL, *.LLX, *.LST)
		LL_ERR_PRINTING_JOB = -4,  // LL is executing a print job
		LL_ERR_NO_BOX = -5,  // LL_VAR_PRINT_START or LL_VAR_PRINT_CONT marker in LlPrintFields is missing
		LL_ERR_ALREADY_PRINTING = -6,  // LL is already printing (e.g. LL_VAR_PRINT_START is given twice)
		/// <summary>
		/// Codes -8, -9 and -13 have no member; Enum.IsDefined is false for them.
		/// </summary>
		LL_ERR_NOT_YET_PRINTING = -7,  // LL has no datafields left (no LL_VAR_PRINT_CONT found)
		// Too little data so that LL does not know what to expect. 
		// Proceed either with LL_VAR_PRINT_CONT or LL_VAR_PRINT_END markers.
		LL_ERR_NO_PROJECT = -10,  // No project file given (e.g. NULL pointer)
		LL_ERR_NO_PRINTER = -11,  // No printer installed or defined
		LL_ERR_PRINTING = -12,  // Generic printing error
		LL_ERR_NEEDS_VB = -14,  // Project expects VB function call (no support in VC)
		LL_ERR_BAD_PRINTER = -15,  // Printer driver not suitable for this function
		LL_ERR_NO_PREVIEWMODE = -16,  // Preview not available for this project or only 1st page
		LL_ERR_NO_PREVIEWFILES = -17,  // Preview files are corrupt or cannot be found
		LL_ERR_PARAMETER = -18,  // User supplied illegal value for parameter (e.g. lDocType)
		LL_ERR_BAD_EXPRESSION = -19, // Expression cannot be parsed (bad formula)
		LL_ERR_BAD_EXPRMODE = -20,  // Parser mode is not supported for this function call
		LL_ERR_NO_TABLE = -21,  // No table in project (missing set of marker(s) in label)
		LL_ERR_CFGNOTFOUND = -22,  // Configurable file cannot be found
		LL_ERR_EXPRESSION = -23, // Backwards compatibility to version 3.0x
		LL_ERR_CFGBADFILE = -24, // Configurable file is corrupt or in wrong device (CD)
		LL_ERR_BADOBJNAME = -25, // Format of object name is wrong, must be "table.object"
		LL_ERR_NOOBJECT = -26, // Object cannot be found in report
		LL_ERR_UNKNOWNOBJECT = -27, // Object's type is neither text, rectangle nor table
		LL_ERR_NO_TABLEOBJECT = -28, // There is no table in this report
		LL_ERR_NO_OBJECT = -29, // NULL pointer to object name was given (no object in report found)
		LL_ERR_NO_TEXTOBJECT = -30, // Wrong object type for non-table object(s)
		LL_ERR_UNKNOWN = -31, // New unknown error that does not fit into the above or to old error list
		LL_ERR_BAD_MODE = -32, // Wrong format for table header/footer, must be ALIGN, ALIGN_O, ONCE or ONCE_O
		LL_ERR_CFGBADMODE = -33, // Wrong mode in configurable file found
		LL_ERR_ONLYWITHONETABLE = -34, // LlPrintGetNextTableBox can only be used if project contains just one table(try LlPreviewGetNextObjectBox)
		LL_ERR_UNKNOWNVARIABLE = -35, // Unknown variable name in project (expression contains variable that is not defined in project)
		LL_ERR_UNKNOWNFIELD = -36, // Unknown or inaccessible field name in project (expression contains field that is not present in data or in sum variable calculation(see LlPrintGetSumVarEx)
		LL_ERR_UNKNOWNSORTORDER = -37, // Unknown sort order variable given for LlPrintSetBoxText with parameter LL_VAR_SORT_SET
		LL_ERR_NOPRINTERCFG = -38, // Printer defaults (configuration) file cannot be found
		LL_ERR_SAVEPRINTERCFG = -39, // Printer defaults (configuration) file cannot be saved (external error)
		LL_ERR_RESERVED = -40, // Reserved for future use
		LL_ERR_NOVALIDPAGES = -41, // Empty preview / no pages created at all
		LL_ERR_NOTINHOSTPRINTERMODE = -42, // The LlPrint[Set|Get]HostPrintMode[Ex] have been called without LL calling LlPrintStart first.
		LL_ERR_NOTFINISHED = -43, // A LlExport task is still running, it must be finished before any other task call is permitted.
		LL_ERR_BUFFERTOOSMALL = -44, // The buffer provided as a parameter is too small.
		LL_ERR_BADCODEPAGE = -45, // The CodePage specified for an expression could not be interpreted
		LL_ERR_CANNOTCREATETEMPFILE = -46, // No temporary file could be generated during data export
		LL_ERR_NODESTINATION = -47, // No target file or device has been specified for the continuous data export (no .XML or .TXT file specified in LL_OPT_NOAUTO mode).
		LL_ERR_NOCHART = -48, // There is no chart control inserted
		/// <summary>
		/// -49 to -98 have no member; -99 stands apart from the general codes.
		/// </summary>
		LL_ERR_USER_ABORTED = -99, // User pressed ESC or cancel button in listing preview or print dialog (same as LlPrintIsPreviewCancelNeeded).

		// specific errors (negatives fixed)
		LL_ERR_BAD_DLLS = -100, // Not all dlls could be loaded or installed (ex: installed (general) directory is list of empty/wrong dlls)
		/// <summary>
		/// Codes from -100 to -104 cover load, memory and exception failures.
		/// </summary>
		LL_ERR_NO_LANG_DLL = -101, // Language DLL is missing or corrupt (match names with versions about the list of dlls...)
		LL_ERR_NO_MEMORY = -102, // Out of memory
		LL_ERR_WIN32ONLY = -103, // This function was called from 16-Bit code although only available for 32-Bit
		LL_ERR_EXCEPTION = -104, // Exception during computation (e.g. zero divide)

		/// <summary>
		/// Taken from LlConstants so both places stay at -998. The value lies outside the storage
		/// range of -1000 to -1999, so a range test on storage errors does not catch it.
		/// </summary>
		LL_WRN_REPEAT_DATA = LlConstants.WrnRepeatData,

		// all storage/ check modules errors are in the range from  -1000 to -1999
		LL_ERR_STG_NOSTORAGE = -1000, // No file or Storage volume available
		/// <summary>
		/// Only -1000 to -1010 are named. A test of code &lt;= -1000 &amp;&amp; code &gt;= -1999
		/// covers the whole storage range.
		/// </summary>
		LL_ERR_STG_BADVERSION = -1001, // strange internal version or file header version format. Check file structure. Or, the file was saved with a higher LL version than is loaded 
		LL_ERR_STG_READ		 = -1002, // not enough data in stream (storage access error)
		LL_ERR_STG_WRITE	 = -1003, // could not write to stream : e.g. stream is read-only or disk already full!
		LL_ERR_STG_UNKNOWNSYSTEM = -1004, // illegal Storage system id was passed to LlStgsysStartXXX 
		LL_ERR_STG_BADHANDLE = -1005, // the handle passed is not a valid handle (not an object)
		LL_ERR_STG_ENDOFLIST = -1006, // attempt to read behind the end of a stream or list array (LlStorage export) 
		LL_ERR_STG_BADJOB    = -1007, // function called was not available due to wrong storage file mode (last LlOpenFile had been called with LL_FILE_READONLY which won't permit LlStgSaveXXX calls
		LL_ERR_STG_ACCESSDENIED = -1008, // A security restriction has been encountered (LlStgSave to template)
		LL_ERR_STG_BADSTORAGE=   -1009,  // Bad storage file or network connection
		LL_ERR_STG_CANNOTGETMETAFILE = -1010 // Space to rerender a meta file in the storage could not be created (use bitmap)

	};
} // namespace
