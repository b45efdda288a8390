using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// A field or variable about to be declared; the handler may change it or suppress it.
	/// </summary>
	public class AutoDefineElementEventArgs : EventArgs
	{
		public AutoDefineElementEventArgs(string name, string value, LlFieldType fieldType)
		{
			Name = name;
			Value = value;
			FieldType = fieldType;
		}

		public string Name { get; set; }
		public string Value { get; set; }
		public LlFieldType FieldType { get; set; }
		public bool Suppress { get; set; }
	}
} // namespace
