/*
 * Checks whether a string looks like a path rooted at a drive letter or a backslash.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Bralarex.Applicazioni
{
	/// <summary>
	/// Descrizione di riepilogo per Verifiche.
	/// </summary>
	public sealed class VerificheFile
	{
		public VerificheFile()
		{
		}
		public static bool IsValidPath(string path)
		{
			// "C:\" and "C:\dir\a.txt" match, but "C:" alone does not.
			Regex r = new Regex(
				@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
			return r.IsMatch(path);
		}

	}
}
