using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// Start is 1 and Finalize is 2; no member is 0.
	/// </summary>
	public enum LlDrilldownJob
	{
		Start = 1,
		Finalize = 2
	};

	/// <summary>
	/// Field order mirrors the native layout and must not change. Strings are pointers to UTF-16
	/// text, so Size, taken from Marshal.SizeOf, differs between 32-bit and 64-bit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LlDrilldownJobInfo
	{
		public int Size;						// Size of structure(currently 78 bytes > 128 as of V16.5),should be initialized
		public int Function;					// Job function, not used(always 1)
		/// <summary>
		/// A 4-byte int. On 64-bit the fields sit at offsets 0, 4 and 8, and ParentTableName is
		/// padded to offset 16.
		/// </summary>
		public int UserParameter;				// User parameter(not used currently)
		public string ParentTableName;				// Table name of host / parent table(or NULL if the report does not have a table)
		public string RelationName;					// Relation name between host/ parent table and drilldown table, as defined in List & Label Designer
		public string TableName;						// Drilldown table name, as defined in List & Label Designer above
		public string ParentKey;						// Parent key variable or first object name, as defined in List & Label Designer
		public string ChildKey;							// drilldown key variable or first object name, as defined in List & Label Designer drilldown project(above)
		public string KeyValue;							// key value(from parent object or variable)
		public string ProjectFileName;					// name of report file(beware: provided for reference purposes only, do not try to call LlDefineLayout etc.; specify filename on demand only!)
		public string PreviewFileName;					// The name of the temporary file that contains the preview that was created upon the drilldown page has been done
		public string TooltipText;						// Tooltip text as defined in List & Label Designer for the linked object
		public string TabText;							// Tab text as defined in List & Label Designer for drilldown page
		public IntPtr WindowHandle;						// (optional) window handle of parent window or 0
		public int JobId;						// Job Id number for recognizing hide/ show events and changing properties
		public IntPtr AttachInfo;						// 64-Bit aligned address of optional buffer that contains additional drill-down information (implemented for floating tables and no LLX in order to not having to implement a new version of the LlDrilldownCreatePane function set with some optional parameter passed as a struct)
	};
} // namespace
