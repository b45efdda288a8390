using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The contents of External$ in an expression, to be evaluated by the application.
	/// </summary>
	public class EvaluateEventArgs : EventArgs
	{
		public EvaluateEventArgs(LlExtFct data)
		{
			Contents = data.pszContents;
			IsSyntaxCheck = !data.bEvaluate;
		}

		public string Contents { get; }
		/// <summary>True where only the syntax is checked.</summary>
		public bool IsSyntaxCheck { get; }
		public string NewValue { get; set; }
		public bool IsError { get; set; }
		public string ErrorText { get; set; }
	}
} // namespace
