using System;
using System.IO;
using System.Windows.Forms;

namespace Bralarex.Applicazioni
{
	/// <summary>
	/// Classe di utilizzo con le directory 
	/// e le ricerche nelle subdirectory
	/// </summary>
	public class ScanDirectory
	{
		
		/// <summary>
		/// The result is kept between calls. Call AzzeraFile before a new search, because a value
		/// left from an earlier search stops the recursion.
		/// </summary>
		private string fileTrovato="";
		public string FileTrovato
		{
			get { return fileTrovato; }
		}

		public ScanDirectory()
		{

		}
		/// <summary>
		/// Azzera il file trovato
		/// </summary>
		public void AzzeraFile()
		{
			fileTrovato="";
		}
		/// <summary>
		/// Ricerca nelle subdirectory un file che corrisponde al filtro,
		/// il risultato è disponibile in FileTrovato
		/// </summary>
		public string DirSearch(string sDir, string filtro)
		{
			try 
			{
				// Only the subdirectories are scanned, never the files directly in sDir itself.
				foreach (string txtDir in Directory.GetDirectories(sDir)) 
				{
					foreach (string txtFile in Directory.GetFiles(txtDir,filtro)) 
					{
						// When several files in one folder match, the last one listed is kept.
						fileTrovato=txtFile;
					}
					if(!(fileTrovato.Trim().Length>0))
						DirSearch(txtDir,filtro);			
				}
			} 
			catch (System.Exception excpt) 
			{
				// An error such as access denied shows a message box and ends the scan at that
				// level.
				MessageBox.Show(excpt.Message);
			}
			return "";
		}
	}
}
