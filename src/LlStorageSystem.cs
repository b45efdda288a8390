namespace evrilix.ListLabel19
{
	public enum LlStorageSystem // LlOption.StorageSystem
	{
		MultipleFiles = 0, // Different files for different data types
		SingleFile = 1 // One container file
	};
} // namespace
