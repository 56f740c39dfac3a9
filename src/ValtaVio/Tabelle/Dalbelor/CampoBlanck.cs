/*
 * Replaces an empty string with a single space and returns any other string unchanged; the
 * parameterless overload just returns that space.
 */
namespace ValtaVio.Tabelle.Dalbelor
{
	/// <summary>
	/// Summary description for CampoBlank.
	/// </summary>
	public class CampoBlanck
	{
		public CampoBlanck()
		{
		}

		public string Blanck(string valore)
		{
			if (valore == "" || valore.Length == 0 || valore == string.Empty )
			{
				return " ";
			}
			else
				return valore;
		}

		public string Blanck()
		{
			return " ";
		}
	}
}
