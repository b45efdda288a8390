/*
 * Carries an expression error text, read-only, to its handlers.
 */
using System;

namespace evrilix.ListLabel19
{
	public class ExpressionErrorEventArgs : EventArgs
	{
		public ExpressionErrorEventArgs(string error)
		{
			Error = error;
		}

		public string Error { get; }
	}
} // namespace
