/*
 * Integer language codes; numbers between listed codes have no member.
 */
namespace evrilix.ListLabel19
{
	public enum LlLanguage  // List & Label DLL Language
	{
		/// <summary>
		/// default(LlLanguage) is 0, German, not this -1.
		/// </summary>
		Default = -1,
		German = 0,
		English = 1,
		Chinese = 9,
		Czech = 11,
		Danish = 12,
		Dutch = 13,
		French = 18,
		Italian = 24,
		Japanese = 25,
		Polish = 30,
		Portuguese = 31,
		Russian = 33,
		Spanish = 37,
		SerbianLatin = 42
	};
} // namespace
