using System.Runtime.InteropServices;
using System.ComponentModel;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values are explicit, unsorted and have gaps, and Reserved and SketchColorDepth are both 83.
	/// Enum.GetValues lists 83 twice, and Enum.GetName(83) may return either name. The numbers
	/// reach the native side unchanged and must not be altered.
	/// </summary>
	public enum LlOption// Option names for LlSetOption/ LlGetOptionHelp
	{
		/// <summary>
		/// EditorBrowsable and Browsable only hide a member from IntelliSense and property grids;
		/// code can still pass it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		NewExpressions = 0, // Controls version of expression parser, see LlNewExpressions

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		OnlyOneTable = 1, // 1=LlPrintGetNextTableBox can only be used if project contains just 1 table

		TableColoring = 2, // Controls features of LLs table printing
							// Given value has the following bits switching various features on/off 
		SuperVisor = 3, // Various options for controlling LLs behaviour(see LlSupervisor)
		/// <summary>
		/// Takes LlMetric values: 0 for Inch_1_100, 1 for Millimeter_1_10.
		/// </summary>
		Units = 4, // Logical units for coordinate system, see LlMetric
		TabStops = 5, // 8=convert tab char to spaces, other=copy tab as text to LllPoint
		CallbackMask = 6, // A set of callbacks a program is prepared to treat (see LL_CALLBACK_...)
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		CallbackParameter = 7, // A pointer to an callback process( FARPROC) - see notes on callbacks
		HelpAvailable = 8, // May be accessed, checks whether Online help is installed
		SortVariables = 9, // 1=Variables are sorted as optimized in a designer
		SupportPagebreak = 10, // Added in V9: Disables TryAny feature - introduced for better lines height calculation. Never set for LlPrintGetNextTableBox.
		ShowPredefinedVariables = 11, // 1= defined variables like DateToday are shown in the variable dialog for selections 0=not shown in variables override when list differ
		UseHostprinter = 13, // used with LlPrintSetOptionPrinter(LL_OPTION_USEHOSTPRINTER,0);
							// if this Option is set the _printer settings_ of the report file will be ignored. Thus the host
							// printer will be used for printing. Please note that setting this option means that all printing
							// including the LlDefineLayout parameters and the Designer switch is clear and means that the host
							// printer should be used . The report files page setup will still override and the DocumentProperties will override
							// landscape mode, note: this option is set to the latest LlPrintWithPrinter printer and can only be overriden !
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		ExtendedEvaluation = 14, // FLAGS: internal switches for extended evaluate modes (referring to selectable evaluation)
		TabRepresentationCode = 15, // LL_TAB_CHAR_YIELDS spaces, special code to determine how TAB characters in RTF-fields are parsed by LL
		Metric = 18, // Chooses whether dialog has measures values in Inch_(1_1000) or mm
		AddVarsToFields = 19, // This will preset the Designer with Variables and Fields  
		/// <summary>
		/// [Obsolete] makes every use warn at compile time; the value 20 is still sent when used.
		/// </summary>
		[System.Obsolete("This value is not used anymore")]
		MultipleTableLines = 20, // For scripting only
								// Create multiple table lines on one preview page (e.g. Address list) 
		ConvertCRLF = 21, // LL V5.0 no longer parses the output.RTF file for LF only characters and converts them to CRLF.
						// This is to not to disturb bitmap data brought in as RTF. LL still converts LF only characters 
						//into CRLF in plain text and RTF fields. 
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		Wizard_FileNew = 22, // Execute Wizard after FileNew (internal use only, no script access)
		ReturnRepresentationCode = 23, //  LL Code for return character in RTF-fields;default: ascii 30
		/// <summary>
		/// Preview_Rect* (26 to 29) and Preview_Zoom_* (35 to 38) each hold one edge or size of a
		/// rectangle: left, top, width, height.
		/// </summary>
		Preview_Zoom_Percent = 25,
		Preview_RectLeft = 26,
		Preview_RectTop = 27,
		Preview_RectWidth = 28,
		Preview_RectHeight = 29,
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		StorageSystem = 30, // choose between internal LlStorage functions - see LL_STGSYS_xxxx for
					// a list of constants you can use for this option.
		CompressStorage = 31, // Transparently compress files when being saved to llstorage or from LlPrint and read through
		NoParameterCheck = 32, // Tell LL not to check file or printer functions, set or reset TRUE(= 1) or FALSE(= 0)
		NoNoTableCheck = 33, // Obsolete since V8.5
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		DrawFooterLineOnPrint = 34,
		Preview_Zoom_Left = 35,
		Preview_Zoom_Top = 36,
		Preview_Zoom_Width = 37,
		Preview_Zoom_Height = 38,
		SpaceOptimization = 40,	// LlPreview / LlBoxperformance: for tables vertical text positioning or border overlap checks
		Realtime = 41, // Density when drawing RTF - it is done step-by-step. 1: is Realtime anything below may have a runtimeparameter.
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		AutoMultiPage = 42,
		UseBarcodeSizes = 43,
		MaxRtfVersion = 44,

		VarsCaseSensitive = 46, // LL variable names will be treated case sensitive from V9.0 on
		DelayTableHeader = 47, // Obsolete since V12. If set to TRUE, the table header will not be repeated, if a new box is added (with LlPreviewNextObjectBox).
		[System.Obsolete("This value is not used anymore")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		OpenFileDialog_Explorer = 48, // 1=use Explorer based file dialogs when opening the file dialog to load a file
		/// <summary>
		/// LlExportOption.Resolution is only a placeholder that refers to this option.
		/// </summary>
		EmfResolution = 49, // Sets the quality of the metafile export, see eEmfResolution_xxxx - for 100 or 254 DPI (16.0 default changed to 254 DPI since LL V16.0)
		SetCreationInfo = 50, // Version 8.5: Allows to enable/disable the ReportWriter tagging
		XlatVarnames = 51,	//Language dependent left/right captioning default is showing (0).
							//Translating  table caption variables (name based) (1) = new feature in version 9
		PhantomspaceRepresentationCode = 54,  // numeral replacement character definition, default 1
		LockNextCharRepresentationCode = 55,  // specifies the ASCII code for the digits for character substitution. Default: 2
		ExpressionSeparatorRepresentationCode = 56,  // specifies the ASCII code for substitution for right-to-left/left-to-right switching. Default 3
		DefaultPrinterInstalled = 57, // "virtual" printer flag that is TRUE if there is a default printer installed, used by LlSetConfigFile and LlSetPrinterDefaults
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		NoFooterPagewrap = 59, // FLAGS: no page wrapping if the first table footer section is larger than remaining space.
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		ImmediateLastpage = 64, // If set to 1, only the last preview page will be refreshed when zooming or scrolling ("fast" mode).Default is 0 (complete refresh).
		LCID = 65,
		TextquoteRepresentationCode = 66,  // LL Code for quote character within strings - default is LL_TEXTQOUTE_REP_CODE
		DefaultDefaultFont = 69, // Do not use!
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		Codepage = 70, // Specifies which CodePage defines the current character set in use (required for table header captions)
		ForceFontCharset = 71, // This options permits to specify a particular CHARSET for font selection into RTFs - useful in case fonts are not defined with the correct character set specification (accordingly to CharSetLUT) - option setting values:
					// -1. automatic (default)
					// 0. use this to print latin1 (western) script
		CompressRtf = 72, // (optional parameter for LlRtfPrefilter) Compression of white spaces to internal save data
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		AllowLlxExporters = 74, // Set this to 1, in order to enable LlXptGetDefExpFilter.
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		Supports_PRNOPSTR_Export = 75, // With 12.4 LL supports automatic encoding of ESC strings to PRNOPSTR<UHHHHH>NNNNNN< /UNNNNNNN> to better support SAP OSS printing and the SAP online processing pattern. Set this to 1, to allow this behaviour (but not with HTML export...since this is meant to circumvent the Web Device - in fact is has become obsolete with 12.4	for exporting of PCL to RTF fields however it has been added for reference purposes).
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		DebugFlag = 76, // Logs information to the report.llPreview window as soon as a debug constant has been set (debugflags)
		/// <summary>
		/// Same number as LlConstants.SkipReturnAtEndOfRtf (77); the two must change together.
		/// </summary>
		SkipReturnAtEndOfRtf = 77,		// True to skip the return character at the end of an RTF field in order to avoid blank last lines
		InterCharSpacing = 78,	// between characters
		IncludeFontDescent = 79, // Obsolete since V12
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		ResolutioncompatibleTo9x = 80, // Versions below 9.40 calculate different sizes. For upgrading/convertion purposes LL might want to set this plus to 9x (replaced below as hidden value - use LL_OPTION_RESOLUTION_COMPATIBLE_TO_3_92F in your #define include)

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		UseChartFields = 81,	// 1= Files with chart definitions also can be used to display summary tables

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		OpenFileDialog_NoPlacesBar = 82, // 1=set to not to show the modern file dialogs places bar
		SketchColorDepth = 83, // One of the LL_CREATESKETCH_xxx values, with the sketch color depth
		/// <summary>
		/// Value 53 is listed out of numeric order; it lies between XlatVarnames (51) and
		/// PhantomspaceRepresentationCode (54).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		LLXInterface = 53, // Place holder for LLXInterfaceEx Pointer

		UIStyle = 99, // Null = Standard V15 Dialogs, else 1 = RGS XP Toolbar UI with Colour Office 2000, 2 = RGS XP Toolbar UI with Black 'Office2003', 3 = RGS XP Toolbar UI with Spreadsheet Look 'Office2007'
		NoFileVersionUpgradeWarning = 100, // Set to 1 in order to bypass "Version wrong on designer load version checks" / Only 1..11 version checks matter, load is always possible
		/// <summary>
		/// Value 67 is listed out of numeric order; its position in the source has no effect.
		/// </summary>
		ScalableFontsOnly = 67, // New 12.55 Using this flag a designer file can be edited that uses the old bitmap fonts (teletype etc.)/ Changes look of reports
		NoPrintJobSupervision = 106,
		ProhibitUserInteraction = 109, // Set this to 1 if the designer should not use GUI controls. Only the LlDesignerSetVariableEx call can then be used to modify the definition
		EscClosesPreview = 102,	// In preview mode receive ESC key to terminate preview (send WM_CLOSE to allow MDI clean up)
		IncrementalPreview = 135,
		NoPrinterPathCheck = 137,
		SupportHugeStorageFileSystem = 138,
		CalcSumVarsOnPartialLines = 107,	// 16.1 New recommended value for a list with groups that contain invisible lines, this calculation will be done even on invisible and partial table lines
		NoAutoPropertyCorrection = 139,
		DesignerPreviewParameter = 141,
		DesignerExportParameter = 143,
		/// <summary>
		/// Reserved repeats 83, the value of SketchColorDepth, so both names denote one option
		/// number.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		Reserved = 83, // List & Label internally stores the LCID
		DesignerPrintSingleThreaded = 144,
		/// <summary>
		/// The 47 named in its comment belongs to DelayTableHeader in this enum.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		DrillDownParameter = 162,  // since 16.4 int / was 47
		/// <summary>
		/// With 0, halves round to the nearest even number: 2.5 becomes 2 and 3.5 becomes 4. With
		/// 1, both 0.5 and -0.5 become 0.
		/// </summary>
		RoundingStrategy = 163,	// to support report migration the following setting is implemented
								// 0 (default) Do not change (0.50 is pushed to the next even number)
								// 1 (legacy).	Push 0.50 closer to zero (0.500 = 0 and -0.500 = 0)
								// 2 (realistic).situation in which round function needs to calculate (-0.50 to -0.99) causes unwanted behavior (round to -1 instead of 0).
		CalcSumVarsOnInvisibleLines = 58, // since 16.1 Obsolete
		RibbonDefaultEnabledState = 217, // since 17.0
		AllowCombinedCollectingOfDataForCollectionControls = 222, // since 17.1
		SuppressLoadErrorMessages = 223, // since 17.2
		ReportParameterJobParameter = 234, // since 18.1
		ExpandableRegionsJobParameter = 235, // since 18.1
		/// <summary>
		/// The trailing comma after the last member is legal C#.
		/// </summary>
		InteractiveSortingJobParameter = 237, // since 18.1	
	};
} // namespace
