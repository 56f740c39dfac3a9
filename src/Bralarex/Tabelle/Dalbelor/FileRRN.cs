/*
 * Writes counter and text files through a Dalbelor_WebService and wraps any failure in an
 * RRNException that names the file. FileRRN needs its TabellaDatabase before the RRN and ARA
 * writers run; it comes from the constructor or the write-only setter. Each call creates its own
 * service object. CampoBlanck turns empty strings into a single space.
 */
using System;
using ValtaVio.Tabelle;
using System.IO;
namespace Bralarex.Tabelle.Dalbelor
{
	/// <summary>
	/// Descrizione di riepilogo per RRNException.
	/// </summary>
	public class RRNException : Exception
	{
		const string CRLF = "\n\r";

		public RRNException(string message,string nomefile)
			: base("Errore nella scrittura del file : "+nomefile +" . Contattare il CED: "+ message )
		{
		}
		/// <summary>
		/// innerException must not be null, since its Source is read while the message is built.
		/// </summary>
		public RRNException(string message, Exception innerException,string nomefile)
			: base("Errore nella scrittura del file : " + nomefile + " . Contattare il CED: " + message + CRLF + CRLF + "in: " + innerException.Source, innerException)
		{
		}
	}


	/// <summary>
	/// Descrizione di riepilogo per FileRRN.
	/// </summary>
	public class FileRRN
	{
		private TabellaDatabase TabellaDatabase = null;

		public TabellaDatabase oTabellaDatabase
		{
			set
			{
				TabellaDatabase = value;
			}
		}

		public FileRRN()
		{
		}
		public FileRRN(TabellaDatabase TabDalbelor)
		{
			TabellaDatabase = TabDalbelor;
		}

		public bool ScriviRRN()
		{
			bool ok = false;

			int lunghezzanometabella = TabellaDatabase.DatiTabella.NomeTabella.Length;
			string NomeFileRRN = TabellaDatabase.DatiTabella.NomeTabella;
			// Drops the first seven characters of the table name, so "ABCDEFGCLIENTI" gives
			// "CLIENTI.RRN". A name shorter than seven characters makes Substring throw here,
			// outside the try, so that error is not wrapped in RRNException.
			NomeFileRRN = NomeFileRRN.Substring(7, lunghezzanometabella - 7) + ".RRN";
			Dalbelor_WebService gws = null;
			try
			{
				// The last counter is converted to double and written as its ToString text. The
				// target path joins the RRN server, the company directory from DirRRN and the file
				// name with backslashes.
				double ultimocontatore = Convert.ToDouble(TabellaDatabase.DatiTabella.UltimoContatore());
				gws = new Dalbelor_WebService();
				ok = gws.ScriviRRN(gws.ServerRRN() + "\\" + gws.DirRRN(TabellaDatabase.DatabaseBralarex.NomeAzienda) + "\\" + NomeFileRRN, ultimocontatore.ToString());

			}
			catch (Exception e)
			{
				throw new RRNException(e.Message, e, NomeFileRRN);
			}
			finally
			{
				gws = null;
			}
			return ok;
		}

		/// <summary>
		/// Works like ScriviRRN() but takes the company directory from the caller instead of asking
		/// DirRRN.
		/// </summary>
		public bool ScriviRRN(string directoryAzienda)
		{
			bool ok = false;

			int lunghezzanometabella = TabellaDatabase.DatiTabella.NomeTabella.Length;
			string NomeFileRRN = TabellaDatabase.DatiTabella.NomeTabella;
			NomeFileRRN = NomeFileRRN.Substring(7, lunghezzanometabella - 7) + ".RRN";
			Dalbelor_WebService gws = null;
			try
			{
				double ultimocontatore = Convert.ToDouble(TabellaDatabase.DatiTabella.UltimoContatore());
				gws = new Dalbelor_WebService();
				ok = gws.ScriviRRN(gws.ServerRRN() + "\\" + directoryAzienda + "\\" + NomeFileRRN, ultimocontatore.ToString());

			}
			catch (Exception e)
			{
				throw new RRNException(e.Message, e, NomeFileRRN);
			}
			finally
			{
				gws = null;
			}
			return ok;
		}

		public bool ScriviARA(string nomeFile,string testo)
		{
			bool ok = false;
			Dalbelor_WebService gws = null;
			try
			{
				gws = new Dalbelor_WebService();
				ok = gws.ScriviRRN(gws.ServerRRN() + "\\" + gws.DirRRN(TabellaDatabase.DatabaseBralarex.NomeAzienda) + "\\" + nomeFile, testo);
				gws = null;
			}
			catch (Exception e)
			{
				throw new RRNException(e.Message, e, nomeFile);
			}
			finally
			{
				gws = null;
			}
			return ok;
		}
		public string PathServer()
		{
			string path="";
			Dalbelor_WebService gws = null;
			try
			{
				gws = new Dalbelor_WebService();
				path= gws.ServerRRN();
				gws = null;
			}
			catch (Exception e)
			{
				// This uses the message-only constructor, so the original exception is not kept as
				// InnerException.
				throw new RRNException(e.Message, "Path Server");
			}
			finally
			{
				gws = null;
			}
			return path;
		}

		public void ScriviFile(string nomeFile, string testo)
		{
			Dalbelor_WebService gws = null;
			try
			{
				gws = new Dalbelor_WebService();
				// Unlike the RRN writers, the path is rooted at IndirizzoWebServer and the write
				// goes through the service's ScriviFile.
				string strFile = gws.IndirizzoWebServer() + "\\" + nomeFile;
				gws.ScriviFile(strFile,testo);
				gws = null;
			}
			catch (Exception e)
			{
				throw new RRNException(e.Message, e, nomeFile);
			}
			finally
			{
				gws = null;
			}
		}
	}

	/// <summary>
	/// Descrizione di riepilogo per CampoBlanck.
	/// </summary>
	public class CampoBlanck
	{
		public CampoBlanck()
		{
		}

		/// Resituisce una stringa vuota se uno o piu' parametri sono vuoti
		public string Blanck(string valore)
		{
			// Returns a single space, not an empty string, when valore has no characters; a null
			// valore throws at the Length check.
			if (valore.Length == 0 || valore == "" || valore == string.Empty)
				return " ";
			else
				return valore;
		}
		public string Blanck()
		{
			return " ";
		}
	}
}
