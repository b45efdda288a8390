namespace evrilix.ListLabel19.DesignerExtensions
{
	/// <summary>
	/// Implemented by components that offer designer objects.
	/// </summary>
	public interface IDesignerObjectEnumeration
	{
	}
} // namespace
