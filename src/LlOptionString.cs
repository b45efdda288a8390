namespace evrilix.ListLabel19
{
	public enum LlOptionString // Option names for LlSetOptionString/ LlGetOptionString
	{
		PreviewFileName = 0 // Name of the preview file
	};
} // namespace
