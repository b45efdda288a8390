/*
 * Texts_2D is zero and Texts_3D is the single bit 0x8000.
 */
namespace evrilix.ListLabel19
{
	public enum LlDialog3DText
	{
		Texts_2D = 0x0000,
		Texts_3D = 0x8000
	};
} // namespace
