namespace evrilix.ListLabel19
{
	/// <summary>
	/// Configures the designer of a ListLabel component in advanced scenarios.
	/// </summary>
	public class ListLabelDesignerWorkspace
	{
		private readonly ListLabel _listLabel;

		public ListLabelDesignerWorkspace(ListLabel listLabel)
		{
			_listLabel = listLabel;
		}
	}
} // namespace
