using System.Collections.Generic;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The options of the export functions, e.g. Add(LlExportOption.ExportPath, "c:\\export").
	/// </summary>
	public class ListLabelExportOptions : Dictionary<LlExportOption, string>
	{
		public bool Contains(LlExportOption option)
		{
			return ContainsKey(option);
		}

		/// <summary>The value of the option, or null where it is not set.</summary>
		public new string this[LlExportOption option]
		{
			get { return TryGetValue(option, out string value) ? value : null; }
			set { base[option] = value; }
		}
	}
} // namespace
