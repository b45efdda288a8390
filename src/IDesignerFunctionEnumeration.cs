namespace evrilix.ListLabel19.DesignerExtensions
{
	/// <summary>
	/// Implemented by components that offer designer functions.
	/// </summary>
	public interface IDesignerFunctionEnumeration
	{
	}
} // namespace
