namespace evrilix.ListLabel19
{
	/// <summary>
	/// Not [Flags], yet each family is one high bit with a subtype in the low bits: Numeric_Integer
	/// 0x08000002 is Numeric 0x08000000 plus 2. Several names share a value, so Enum.GetName may
	/// return either.
	/// </summary>
	public enum LlFieldType// Constants for the methods: LlGetFieldsetTypeByName/ by Index  LlEnumFieldsTypes() -
	{
		Text = 0x10000000,
		Text_Allow_Wordwrap = 0x10000000,   // Type: Text with Wordwrap in table cell is allowed
		Text_Deny_Wordwrap = 0x10000001,   // Type: Text with Wordwrap in table cell is disabled
		Text_Force_Wordwrap = 0x10000002,  // Type: Text with Wordwrap in table cell is forced

		Numeric = 0x08000000,
		Numeric_Localized = 0x08000001,   // Type: User _localized_ numeric
		Numeric_Integer = 0x08000002,   // Type: Integer

		Boolean = 0x02000000,
		Drawing = 0x20000000,
		Drawing_hMeta = 0x20000001,
		Drawing_UserObject = 0x20000002,
		Drawing_UserObject_Dialog = 0x20000003,  // not supported yet
		Drawing_hBitmap = 0x20000004,  // not supported yet
		Drawing_hIcon = 0x20000005,  // not supported yet
		Drawing_hEMeta = 0x20000006,

		RTF = 0x01000000,

		// all barcodes have the Flags LL_BAR_WITH_TEXT and LL_BAR_WITHOUT_TEXT
		Barcode = 0x40000000, // XOr'd with the next flag

		Barcode_EAN13 = 0x40000000,
		Barcode_EAN8 = 0x40000001,
		Barcode_UPCA = 0x40000002,
		Barcode_UPCE = 0x40000003,
		Barcode_Code3of9 = 0x40000004,
		Barcode_Code2of5_Industrial = 0x40000005,  // same as 0x0705
		Barcode_Code2of5_Interleaved = 0x40000006,  // same as 0x0706
		Barcode_Code2of5_Datalogic = 0x40000007,  // same as 0x0707
		Barcode_Code2of5_Matrix = 0x40000008,  // same as 0x0708
		Barcode_Postnet = 0x40000009,
		Barcode_FIM = 0x4000000A,
		Barcode_Codabar = 0x4000000B,
		Barcode_EAN128 = 0x4000000C,
		Barcode_CODE128 = 0x4000000D,
		Barcode_DP_Leitcode = 0x4000000E,
		Barcode_DP_Identcode = 0x4000000F,
		Barcode_German_Parcel = 0x40000010,
		Barcode_Code93 = 0x40000011,
		Barcode_MSI = 0x40000012,
		Barcode_Code11 = 0x40000013,
		Barcode_MSI_10_CD = 0x40000014,
		Barcode_MSI_10_10 = 0x40000015,
		Barcode_MSI_11_10 = 0x40000016,
		Barcode_MSI_10_Plain = 0x40000017,
		Barcode_PDF417 = 0x40000040,
		Barcode_Maxicode = 0x40000041,
		Barcode_Maxicode_UPS = 0x40000042,
		/// <summary>
		/// Barcode_With_Text 0x0100 ORed with Barcode_EAN13 gives 0x40000100. No barcode subtype
		/// reaches 0x0100, so the bits never collide. Barcode_Text_DontCare is 0 and changes
		/// nothing.
		/// </summary>
		Barcode_With_Text = 0x0100,   // Logical OR with the barcode (no effect with 2dim barcode, LL_BARCODE_TEXT_NONE)
		Barcode_Without_Text = 0x0200,   // - " -
		Barcode_Text_DontCare = 0x0000,    // - " -, either one defined in the project
		Barcode_Datamatrix = 0x40000044,
		Barcode_Aztec = 0x40000045,
		Barcode_QR = 0x40000046,
		Barcode_PZN = 0x4000001C,
		Barcode_Code39_Ext = 0x4000001D,   // since 5.0x, same as LL_BARCODE_CODE39_EXT
		Barcode_Japanese_Postal = 0x4000001E,   // since 5.0x, same as LL_BARCODE_JAPANESE_POSTAL
		Barcode_SSCC = 0x40000021,
		Barcode_ISBN = 0x40000022,
		Barcode_GS1 = 0x40000023,   // since 7.0
		Barcode_GS1_Truncated = 0x40000024,   // since 7.0
		Barcode_GS1_Stacked = 0x40000025,   // since 7.0
		Barcode_GS1_Stacked_Omni = 0x40000026,   // since 7.0
		Barcode_GS1_Limited = 0x40000027,   // since 7.0
		Barcode_GS1_Expanded = 0x40000028,   // since 7.0
		Barcode_PZN8 = 0x4000002A,
		Barcode_IntelligentMail = 0x40000029,   // since 7.0

		Date = 0x04000000,
		Date_Delphi1 = 0x04000001,
		/// <summary>
		/// Date_Delphi, Date_MS and Date_OLE are all 0x04000002 and are one value at runtime.
		/// </summary>
		Date_Delphi = 0x04000002,
		Date_MS = 0x04000002,
		Date_OLE = 0x04000002,    // all int days counts base---1899 (no Y2K problem here!)
		Date_VFoxPro = 0x04000003,  // int day-count since base
		Date_DMY = 0x04000004,
		Date_MDY = 0x04000005,
		Date_YMD = 0x04000006,
		Date_YYYYMMDD = 0x04000007,
		Date_Localized = 0x04000008,    // Localized version from Windows control panel

		/// <summary>
		/// HTML 0x00800000 lies below the other family bits, and Unknown is HTML plus 1. A test on
		/// bit 0x00800000 therefore matches Unknown as well.
		/// </summary>
		HTML = 0x00800000,
		Unknown = 0x00800001   // unknown type of field
	};
} // namespace
