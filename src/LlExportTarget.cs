namespace evrilix.ListLabel19
{
	/// <summary>
	/// Values run without gaps from 0 to 21, and Pdf is 0, so default(LlExportTarget) selects PDF.
	/// The numbers reach the native side unchanged.
	/// </summary>
	public enum LlExportTarget
	{
		Pdf = 0,  // Portable Document Format
		Html = 1,  // HTML
		Rtf = 2,  // Rich Text Format
		Bitmap = 3,  // .BMP Windows Bitmap
		MetaFile = 4,  // Windows Meta File
		Tiff = 5,  // .TIF Tagged Image Format
		MultiTiff = 6,  // .TIF Multi Image Tiff
		Jpeg = 7,  // .JPG JPEG file
		Png = 8,  // Portable Network Graphic
		Xls = 9,  // Microsoft Excel95/97 Binary File
		Xlsx = 10,  // Microsoft Excel XML SpreadsheetML file
		Docx = 11,  // Microsoft Word Open XML file, including HTML
		Xps = 12,  // Open XML Paper Specification file
		Mhtml = 13,  // Web archive single file (as by BROWSER)
		Xhtml = 14,  // XHTML optimized for Internet Explorer
		Svg = 15,  // Scalable Vector Graphics
		Jqm = 16,  // JQueryMobile optimized for mobile business apps
		Xml = 17,  // Extensible Markup Language
		Text = 18,   // text from fields
		TextLayout = 19,   // text with layout
		Tty = 20, // Terminal with device specific drivers
		Preview = 21
	};
} // end of namespace
