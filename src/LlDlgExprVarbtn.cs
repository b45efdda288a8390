namespace evrilix.ListLabel19
{
	/// <summary>
	/// Two separate bits; Enable | DoModal gives 3.
	/// </summary>
	public enum LlDlgExprVarbtn
	{
		Enable = 0x0001,          // Visible and activated (available)
		DoModal = 0x0002           // Switches to modal function with window 
	};
} // namespace
