using System.Data.SqlServerCe;

namespace Bralarex.Applicazioni
{
	///<summary>
    ///FileBralarex
    ///Gestisce la verifica e la scrittura di un file
    ///</summary>
	public class FileBralarex
	{
		private string sMioFile;
		/// <summary>
		/// Mio file private variable
		/// </summary>
		public string MioFile {get { return sMioFile;} set {sMioFile=value;}}
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="filename"></param>
		public FileBralarex(string filename)
		{
			MioFile=filename;
		}
		/// <summary>
		/// Funzione che verifica l'esistenza del del file
		/// </summary>
		/// <returns></returns>
		public bool EsisteFile()
		{
			// ScriviFile relies on this check, so it never creates a missing file.
			if(System.IO.File.Exists(MioFile))
				return true;
			else
				return false;
		}
		/// <summary>
		/// Scrive una stringa nel file specificato
		/// </summary>
		/// <param name="stringa">Stringa da scrivere</param>
		/// <returns>Se rende vero ha completato l'operazione</returns>
		public bool ScriviFile(string stringa)
		{
			System.IO.StreamWriter sw;
			bool risultato=false;
			if(EsisteFile())
			{
				// The StreamWriter overwrites the whole file. An exception while opening it is not
				// caught and reaches the caller.
				sw = new System.IO.StreamWriter(this.MioFile);			
				try
				{
					sw.WriteLine(stringa);
					risultato=true;
				}
				catch 
				{}
				finally
				{
					// Close runs even after a failed write, so the file handle is always released.
					sw.Close();
				}
			}
			return risultato;
		}
	}	
}
