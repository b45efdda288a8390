/*
 * Event data asking for the help text of one variable or field; HelpText stays null until a
 * handler sets it.
 */
using System;

namespace evrilix.ListLabel19
{
	public class VariableHelpTextEventArgs : EventArgs
	{
		public VariableHelpTextEventArgs(string name)
		{
			Name = name;
		}

		/// <summary>The variable or field.</summary>
		public string Name { get; }
		public string HelpText { get; set; }
	}
} // namespace
