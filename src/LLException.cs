/*
 * Wraps engine results in exceptions. CheckReturn passes zero and positive results through and
 * throws for negative ones. Four known codes get their own subclass, and every other code gets the
 * base class with the code attached.
 */
using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// An error of the report engine.
	/// </summary>
	public class LLException : Exception
	{
		public LLException(string message) : base(message)
		{
		}

		public LLException(string message, int errorCode) : base(message)
		{
			ErrorCode = errorCode;
		}

		/// <summary>The engine's error code (see LlError), if known.</summary>
		public int ErrorCode { get; }

		/// <summary>
		/// Turns a negative engine result into the exception its LlError code names; returns any other result.
		/// </summary>
		public static int CheckReturn(int result)
		{
			if (result >= 0)
			{
				return result;
			}

			// Enum formatting gives the member name, so the message reads like "LL_ERR_NO_PROJECT
			// (n)"; a code that LlError doesn't name shows as its number twice.
			string message = $"{(LlError)result} ({result})";
			switch ((LlError)result)
			{
				case LlError.LL_ERR_NO_PROJECT:
					throw new LL_No_Project_Exception(message);
				case LlError.LL_ERR_CFGNOTFOUND:
					throw new LL_CfgNotFound_Exception(message);
				case LlError.LL_ERR_CANNOTCREATETEMPFILE:
					throw new LL_CannotCreateTempFile_Exception(message);
				case LlError.LL_ERR_NODESTINATION:
					throw new LL_NoDestination_Exception(message);
				// Any other negative code keeps its value in ErrorCode.
				default:
					throw new LLException(message, result);
			}
		}
	}

	public class LL_NoDestination_Exception : LLException
	{
		public LL_NoDestination_Exception(string message) : base(message, (int)LlError.LL_ERR_NODESTINATION) { }
	}

	public class LL_No_Project_Exception : LLException
	{
		public LL_No_Project_Exception(string message) : base(message, (int)LlError.LL_ERR_NO_PROJECT) { }
	}

	public class LL_CfgNotFound_Exception : LLException
	{
		public LL_CfgNotFound_Exception(string message) : base(message, (int)LlError.LL_ERR_CFGNOTFOUND) { }
	}

	public class LL_CannotCreateTempFile_Exception : LLException
	{
		public LL_CannotCreateTempFile_Exception(string message) : base(message, (int)LlError.LL_ERR_CANNOTCREATETEMPFILE) { }
	}

	/// <summary>
	/// These three set no code, so ErrorCode stays 0, and CheckReturn never throws them.
	/// </summary>
	public class LL_NoData_Exception : LLException
	{
		public LL_NoData_Exception(string message) : base(message) { }
	}

	public class LL_BadDatabaseStructure_Exception : LLException
	{
		public LL_BadDatabaseStructure_Exception(string message) : base(message) { }
	}

	public class LL_NoWebDesigner_Exception : LLException
	{
		public LL_NoWebDesigner_Exception(string message) : base(message) { }
	}
} // namespace
