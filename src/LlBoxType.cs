namespace evrilix.ListLabel19
{
	public enum LlBoxType // Progress box of a print job
	{
		None = -1,
		NormalMeter = 0,
		BridgeMeter = 1,
		NormalWait = 2,
		BridgeWait = 3,
		EmptyWait = 4,
		EmptyAbort = 5,
		StandardWait = 6,
		StandardAbort = 7
	};
} // namespace
