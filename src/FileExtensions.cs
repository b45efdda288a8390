/*
 * Picks an extension triple by project type (List, Card, otherwise label) and indexes it by the
 * file type's number, so 1 for a list gives "lst".
 */
namespace evrilix.ListLabel19
{
	/// <summary>
	/// The file extensions of the project types.
	/// </summary>
	public class FileExtensions
	{
		private static readonly string[] label = { "lbv", "lbl", "lbp" };
		private static readonly string[] list = { "lsv", "lst", "lsp" };
		private static readonly string[] card = { "crv", "crd", "crp" };

		public string GetFileExtension(LlProject projectType, LlFileType fileType)
		{
			string[] extensions = projectType == LlProject.List ? list : projectType == LlProject.Card ? card : label;
			return extensions[(int)fileType];
		}
	}
} // namespace
