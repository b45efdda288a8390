namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values are explicit and run without gaps from 0 to 128. The native side receives the number,
	/// not the name, so a member must keep its value.
	/// </summary>
	public enum LlExportOption
	{

		/// <summary>
		/// ExportAllInOneFile is 0, so default(LlExportOption) and any unset field of this type
		/// mean this option.
		/// </summary>
		ExportAllInOneFile = 0,
		//Exports all pages to a single file - if the export format in
		// LlExportTarget supports that (default)
		ExportFile = 1,
		//Target file name (default: blank -> generate file name)
		ExportPath = 2,
		//Target directory path (default: blank -> use current directory)
		ExportTarget = 3, //Export target device or file
		ExportQuiet = 4,
		//Don't provide user visible feedback in case of an export error (default FALSE)
		ExportShowResult = 5,
		//Start associated application after
		ExportShowResultAvailable = 6,
		//True (default) if the associated application should be started after export
		ExportSendAsMail = 7,
		//True if the exported file should be sent as mail
		ExportSendAsMailAvailable = 8,
		//True if the exported file can be sent as mail
		ExportMailBody = 9,
		//Body of the mail when exporting as mail
		ExportMailAttachmentList = 10,
		//Files to be attached
		ExportMailSecureConnection = 11,
		//Secure or classic SMTP server
		ExportMailSmtpServerTimeOut = 12,
		//Server time out in sec.
		ExportMailSmtpServerAddress = 13,
		//IP or URL of the SMTP server
		ExportMailSmtpServerPort = 14,
		//SMTP Port
		ExportMailSmtpUser = 15,
		//User to log into the server
		ExportMailSmtpPassword = 16,
		//Password for the server user
		ExportMailSmtpProxyType = 17,
		//Type of the proxy (none, HTTP, Socks4, Socks5)
		ExportMailSmtpProxyAddress = 18,
		//Address of the proxy (IP or URL)
		ExportMailSmtpProxyPort = 19,
		//Port number
		ExportMailSmtpProxyUser = 20,
		//User to log into the proxy
		ExportMailSmtpProxyPassword = 21,
		//Proxy password
		ExportMailSmtpSenderAddress = 22,
		//Mail address of the sender
		ExportMailSmtpSenderName = 23,
		//Name of the sender
		ExportMailSmtpReplyTo = 24,
		//Reply addess
		ExportMailSmtpFrom = 25,
		//From address
		ExportMailSmtpPopBeforeSmtp = 26,
		// Pop server needed before connection
		ExportMailSmtpServerUser = 27,
		/// <summary>
		/// These numbers differ from ExportMailSmtpUser (15) and ExportMailSmtpPassword (16); the
		/// two pairs are separate options.
		/// </summary>
		ExportMailSmtpServerPassword = 28,
		/// <summary>
		/// Recipient and message options run from 29 to 35, after the SMTP block from 11 to 28.
		/// </summary>
		ExportMailTo = 29,
		//Recipient(s)
		ExportMailCc = 30,
		//Copy recipient(s)
		ExportMailBcc = 31,
		//Blind copy recipient(s)
		ExportMailProvider = 32,
		//Mail provider (MAPI, SMTP or LIST)
		ExportMailSubject = 33,
		// Subject
		ExportMailShowDialog = 34,
		// Show mail dialog (MAPI only)
		ExportMailSendResultAs = 35,
		//Send as attachment, RTF, HTML or txt (MAPI only)
		ExportSaveAsZip = 36,
		// Zip the result when exporting to a PDF result
		ExportSaveAsZipAvailable = 37,
		// get the zip ability (ReadOnly). (6.85 and above)  (since 7.0: when exporting to PDF without the billboard export)
		ExportZipFile = 38,
		// Zip file filename (6.85 and above) (since 7.0: when exporting to PDF without the billboard export)
		ExportZipPath = 39,
		// ZipPath where to save the zipped file(6.85 and above) (since 7.0: when exporting to PDF without the billboard export)
		ExportOnlyTableData = 40,
		// Set the XML export to table only
		ExportSignResult = 41,
		/// <summary>
		/// Signing options span 41 to 45. As with the other *Available members,
		/// ExportSignResultAvailable directly follows the option it is named after.
		/// </summary>
		ExportSignResultAvailable = 42,
		ExportSignatureProvider = 43,
		ExportSignatureProviderOption = 44,
		ExportSignatureFormat = 45,
		PictureFormat = 46,
		//FileFormat: Possible values: 0=BMP, 1=TIFF, 2=JPEG, 3=PNG
		PictureJpegEncoding = 47,
		//Encoding: Possible values: 0=Gray, 1=YUV, 2=YCC
		PictureJpegQuality = 48,
		//JpgQuality (%): Range: 1-100
		PictureBitsPerPixel = 49,
		//Bits per pixel: Possible values: 1, 8, 24,
		UsePosFrame = 50,
		//Frame: Include line type Position Frames (1=yes, 0=no)
		VerbosityRectangle = 51,
		//Verbosity: Rectangle (1=full, 0=none). This can also be a bit value.
		VerbosityBarcode = 52,
		//Verbosity: Bardcode (1=full, 0=none). This can also be a bit value.
		VerbosityDrawing = 53,
		//Verbosity: Drawing (1=full, 0=none). This can also be a bit value.
		VerbosityEllipse = 54,
		//Verbosity: Ellipse (1=full, 0=none). This can also be a bit value.
		VerbosityLine = 55,
		//Verbosity: Line (1=full, 0=none). This can also be a bit value.
		VerbosityText = 56,
		//Verbosity: Text (1=full, 2=no whitespace, 0=none). This can also be a bit value.
		VerbosityTextFrames = 57,
		//Verbosity: Text frames (1=visible, 0=none / not visible). This can also be a bit value.
		VerbosityRtf = 58,
		//Verbosity: RTF (1=full, 2=no whitespace, 0=none). This can also be a bit value.
		VerbosityRtfFrames = 59,
		//Verbosity: RTF frames (1=visible, 0=none / not visible). This can also be a bit value.
		VerbosityTable = 60,
		//Verbosity: Table (1=full, 2=no whitespace, 0=none). This can also be a bit value.
		VerbosityTableCell = 61,
		//Verbosity: Cell (1=full, 2=no whitespace, 0=none). This can also be a bit value.
		VerbosityTableFrames = 62,
		//Verbosity: Table frames (1=visible, 0=none / not visible). This can also be a bit value.
		VerbosityLLXObject = 63,
		//Verbosity: LLX object (1=full, 0=none). This can also be a bit value.
		VerbosityLLXObjectHtmlObject = 64,
		//Verbosity: LLX object (1=full, 0=none). This can also be a bit value.
		HtmlTitle = 65,
		//Title: HTML <head>/<title> section
		HtmlFormHeader = 66,
		//Special: <form> tag before panels in the export process
		HtmlFormFooter = 67,
		//Special: </form> tag before panels in the export process
		LayouterPercentaged = 68,
		//HTML: Layouter Percentaged
		LayouterFixedPageHeight = 69,
		//HTML: Layouter Fixed Page Height
		PdfTitle = 70,
		PdfSubject = 71,
		PdfKeywords = 72,
		PdfAuthor = 73,
		/// <summary>
		/// PDF encryption and password options form one block from 74 to 80.
		/// </summary>
		PdfEncryptionEncryptFile = 74,
		PdfEncryptionEnablePrinting = 75,
		PdfEncryptionEnableChanging = 76,
		PdfEncryptionEnableCopying = 77,
		PdfEncryptionLevel = 78,
		PdfOwnerPassword = 79,
		PdfUserPassword = 80,
		PdfFontMode = 81,
		//PDF: Font Mode (0=normal, 1=type3)
		PdfExcludedFonts = 82,
		//PDF: Font exclusion list
		PdfCompressStreamMethod = 83,
		/// <summary>
		/// Using this member still passes 84; [Obsolete] only makes the compiler warn (CS0618) at
		/// each use.
		/// </summary>
		[System.Obsolete("Use the PictureJpegQuality option instead that allows a range between 0% and 100% for the quality setting.")]
		PdfJpegQuality = 84,
		//@deprecated:  PDF: interpreted between 0 and 100 since v7.2x, but since 7.40 use ExportOption_PictureJpegQuality instead!
		PdfPdfAMode = 85,
		PdfDontStackWorldModifications = 86,
		/// <summary>
		/// Resolution is only a placeholder; the metafile resolution is set through
		/// LlOption.EmfResolution (49).
		/// </summary>
		Resolution = 87,
		//(Radio) Placeholder - see EmfResolution since 7.5
		TxtFrameChar = 88,
		//Text: text frame char
		TxtSeparatorChar = 89,
		//Separator char
		TxtIgnoreGroupLines = 90,
		//Text: ignore column group lines
		TxtIgnoreHeaderFooterLines = 91,
		//Text: ignore page header and footer lines
		TxtCharset = 92,
		//Export character set index, vgl. evrilix_MultiLanguage.h
		TtyEmulation = 93,
		//TTY Emulation index
		TtyDestination = 94,
		//TTY Destination index
		TtyDefaultFilename = 95,
		//TTY Default file name if LPT1 or COM1 cannot be accecssed
		TtyAdvanceAfterPrint = 96,
		// equivalent to LLEpsonAdvanceCount || LLIbmAdvancePage defined in LlTty.cs
		TiffCompressionType = 97,
		// see TIFCmpType_ - TiFF compression type (0=None)
		TiffCompressionQuality = 98,
		// see TIFCmpTypeQuality_XXXX - TIFF Compression quality database - defaults to given designer file
		XlsFontScalingPercentage = 99,
		XlsPrintingZoom = 100,
		XlsIgnoreGroupLines = 101,
		XlsIgnoreHeaderFooterLines = 102,
		XlsIgnoreLineWrapForDataOnlyExport = 103,
		XlsConvertNumeric = 104,
		XlsAllPagesOneSheet = 105,
		XlsWorksheetName = 106,
		XlsFileFormat = 107,
		// see LlXlsFileFormatSelect_XXXX - select XLS export file format
		XmlTitle = 108,
		XhtmlUseAdvancedCss = 109,
		// Use the more advanced CSS layout instead of the traditional XHTML layout
		XhtmlToolbarType = 110,
		XhtmlTitle = 111,
		XhtmlUseSeparateCss = 112,
		JqmTitle = 113,
		JqmCDN = 114,
		JqmListDataFilter = 115,
		JqmUseDividerLines = 116,
		JqmBaseTheme = 117,
		JqmHeaderTheme = 118,
		JqmDividerTheme = 119,
		JqmColumnMode = 120,
		DocxFontScalingPercentage = 121,
		DocxAllPagesOneFile = 122,
		DocxCellScalingPercentageHeight = 123,
		DocxCellScalingPercentageWidth = 124,
		DocxFloatingTableMode = 125,
		SvgTitle = 126,
		/// <summary>
		/// The two ZUGFeRD options, 127 and 128, are the highest values. A new option needs 129 or
		/// above so existing numbers stay put.
		/// </summary>
		PdfZUGFeRDXmlPath = 127,
		PdfZUGFeRDModulePath = 128
	};
} // namespace
