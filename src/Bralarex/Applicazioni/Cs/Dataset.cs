using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;

namespace Bralarex.Applicazioni.Cs
{
/// <summary>
/// Classe che lavora su di un oggetto Dataset per la creazione e la gestione
/// degli oggetti Datatable
/// </summary>
	public class FileDataset
	{
		//variabili private
		private DataSet dst;

		private string sfname;

		private string sdname;

		// Proprieta' pubbliche

		public DataSet ds
		{
			get {return dst;}
			set {dst = value;}
		}
		public string fname
		{
			get {return sfname;}
			set {sfname = value;}
		}
		public string dname
		{
			get {return sdname;}
			set {sdname = value;}
		}

		// Specifica il nome della tabella
		private string sNomeTabella = "PROVA";

		public string NomeTabella
		{
			set
			{ 
				sNomeTabella = value;
			}
			get
			{
				return sNomeTabella;
			}
		}

		/// <summary>
		/// Costruttore di default
		/// </summary>
		public FileDataset()
		{
			// crea un nuovo oggetto DATASET
			ds = new DataSet();
		}
		/// <summary>
		/// Costruttore parametrizzato
		/// </summary>
		/// <param name="stringaNomeTabella">Nome della tabella da creare</param>
		public FileDataset(string stringaNomeTabella)
		{
			// crea un nuovo oggetto DATASET
			ds = new DataSet();

			// carica il nome della tabella
			NomeTabella = stringaNomeTabella;
		}

		public void CreaDataTable()
		{
			CreaDataTable(1);
		}

		/// <summary>
		/// The numero argument is never used, so every call builds the same eight-column table.
		/// </summary>
		public void CreaDataTable(int numero)
		{

			DataTable dst1;

			// crea un oggetto table
			dst1 = new DataTable();

			// The table name comes from NomeTabella, so adding a second table under the same name
			// to ds throws.
			dst1.TableName = NomeTabella;

			// crea le colonne da aggiungere alla datatable
			DataColumn dc1 = new DataColumn("FILE1",typeof(string));
			dc1.DefaultValue = "";

			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("DESCRIZIONE1", typeof(string));
			dc1.DefaultValue = "";
			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("QTA", typeof(double));
			// New rows default QTA to 1, while the two score columns and CONTATORE default to 0.
			dc1.DefaultValue = 1;

			// aggiunge le colonne
			dst1.Columns.Add(dc1);


			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("FILE2", typeof(string));
			dc1.DefaultValue = "";

			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("DESCRIZIONE2", typeof(string));
			dc1.DefaultValue = "";
			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("VOTOI", typeof(double));
			dc1.DefaultValue = 0;
			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("VOTOF", typeof(double));
			dc1.DefaultValue = 0;
			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// crea le colonne da aggiungere alla datatable
			dc1 = new DataColumn("CONTATORE", typeof(int));
			dc1.DefaultValue = 0;
			// aggiunge le colonne
			dst1.Columns.Add(dc1);

			// aggiunge la tabella al dataset
			ds.Tables.Add(dst1);

		}
		/// <summary>
		/// crea un DATASET da un file 
		/// </summary>
		/// <param name="dirName">Directory in cui si trova il file</param>
		/// <param name="fileName">Il nome del file</param>
		public void CreaDataSet(string dirName, string fileName)
		{
			// controlla se il parametro dirname contiene il carattere separatore di dir
			// se non lo contiene lo aggiunge
			if (dirName.EndsWith(@"\") == false)
			{
				// Only a backslash is recognised as the separator, and Data Source is the
				// directory: the Jet text driver treats each file inside it as a table.
				dirName = dirName + @"\";
			}
			// controlla se il file esiste
			if (File.Exists(dirName + fileName) == false)
			{
				MessageBox.Show("File inesistente");
			}
			else
			{
			// crea l'oggetto per processare il file delimitato da virgola
				OleDbConnection con = new OleDbConnection();
				// HDR=No makes the first row data, with generated column names; FMT=Delimited uses
				// the driver's default delimiter.
				con.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dirName + ";Extended Properties='Text;HDR=No;FMT=Delimited'";
				MessageBox.Show(con.ConnectionString);

				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = con;
				// Doubling the closing bracket stops a file name containing ']' from ending the
				// bracketed table name early.
				cmd.CommandText = "SELECT * FROM [" + fileName.Replace("]", "]]") + "]";
				con.Open();

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = cmd;
				da.SelectCommand.Connection = con;

				// rimuove l'estensione .csv dal nome del file
				fileName = fileName.Substring(0, fileName.LastIndexOf("."));

				// riempie il dataset presente in memoria
				da.Fill(ds, fileName);

				// Close is skipped if Fill throws, so the connection remains open.
				con.Close();
			}
		}
		/// <summary>
		/// Carica un dataset da un file delimitato da virgolette
		/// </summary>
		public void CreaDataSet2(string dirName, string fileName)
		{
			try
			{
				// create the connection string
				string con1 = @"Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" +  dirName + ";Extensions=asc,csv,tab,txt;" + "Persist Security Info=False";
				string sql;
		
				// create the connection
				OdbcConnection con = new OdbcConnection(con1.Trim());
				con.Open();

				// fill the dataset by executing a SQL query
				sql = "select * from [" + fileName.Replace("]", "]]") + "]";
				OdbcDataAdapter da = new OdbcDataAdapter(sql, con);

				// Clearing the existing table first makes Fill replace its rows instead of
				// appending them.
				if(ds.Tables[NomeTabella] != null )
				{
					ds.Tables[NomeTabella].Clear();
				}

				da.Fill(ds, NomeTabella);

				con.Close();

			}
			catch(Exception ecc)
			{
				// Every failure, including open or query errors, is only shown in a message box,
				// so the caller cannot detect it.
				MessageBox.Show("1 : " + ecc.Message);
			}
		}

		/// <summary>
		/// crea un DATASET da un file delimitato da virgolette
		/// </summary>
		/// <param name="dirName">Directory in cui si trova il file</param>
		/// <param name="fileName">Il nome del file</param>
		public void CreaDataSet3(string dirName, string fileName)
		{
			// controlla se il parametro dirname contiene il carattere separatore di dir
			// se non lo contiene lo aggiunge
			if (dirName.EndsWith(@"\") == false)
			{
				dirName = dirName + @"\";
			}
			// controlla se il file esiste
			if (File.Exists(dirName + fileName) == false)
			{
				MessageBox.Show("File inesistente");
			}
			else
			{
				// crea l'oggetto per processare il file delimitato da virgola
				OleDbConnection con = new OleDbConnection();
				// HDR=Yes takes column names from the first row, and FMT=Delimited(;) splits
				// fields on semicolons.
				con.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dirName + ";Extended Properties='Text;HDR=Yes;FMT=Delimited(;)'";

				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = con;
				cmd.CommandText = "SELECT * FROM [" + fileName.Replace("]", "]]") + "]";
				con.Open();

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = cmd;
				da.SelectCommand.Connection = con;

				// rimuove l'estensione .csv dal nome del file
				fileName = fileName.Substring(0, fileName.LastIndexOf("."));

				// riempie il dataset presente in memoria
				da.Fill(ds , NomeTabella);

				con.Close();
			}
		}
	}

	/// <summary>
	/// Questa classe rappresenta il driver per la creazione e la scrittura del file di LOG
	/// </summary>
	public class CreaScriviFile
	{
		private const string FILE_NAME = "C:\\MyFile.txt";

		// Carica la stringa all'interno del file
		public CreaScriviFile(string filename ,string stringa)
		{
			if (String.Equals(filename , ""))
			{
				// An empty name falls back to the fixed path; null is not replaced, so it fails
				// later.
				filename = FILE_NAME;
			}

			// verifica se il file esiste
			// se esiste elimina il file
			if (File.Exists(filename))
			{
				// The existing file is removed so the content is fully replaced rather than
				// appended.
				File.Delete(filename);
			}


			// crea un oggetto di tipo StreamWriter
			StreamWriter sw = File.CreateText(filename);


			// scrive una stringa sul file
			sw.Write(stringa);

			// chiude l'oggetto
			sw.Close();
		}
	}

	/// <summary>
	/// Questa classe rappresenta il driver per la lettura di un file
	/// </summary>
	public class LeggiFile
	{
		private string FILE_NAME = "C:\\MyFile.txt";
		
		/// <summary>
		/// Exposed through ERRORE, but Leggi never returns this text; a missing file gives a
		/// different message.
		/// </summary>
		private string eRRORE = "ERRORE : file non esistente";
		
		public LeggiFile()
		{
			
		}

		/// <summary>
		/// Costruttore con il nome del file
		/// </summary>
		/// <param name="filename"></param>
		public LeggiFile(string filename)
		{
			FILE_NAME = filename;
		}


		/// <summary>
		/// Legge un file di testo e restituisce una stringa
		/// </summary>
		public string Leggi()
		{
			string singleLine;
			string riga;

			// messaggio di errore
			singleLine = "ERRORE " + FILE_NAME + " non trovato .";
			// verifica se il file esiste.
			if (File.Exists(FILE_NAME) == true)
			{
				// dichiara un file Stream
				StreamReader sr = File.OpenText(FILE_NAME);

				// riazzera la stringa restituita
				singleLine = string.Empty;

				// accoda ogni riga letta
				while ((riga = sr.ReadLine()) != null)
				{
					// Each line is rejoined with "\n" whatever the original line ending was, and a
					// final newline is always added.
					singleLine = singleLine + riga + "\n"; 
				}
				sr.Close();
			}
			return singleLine;
		}

		public string ERRORE
		{
			get { return this.eRRORE; }
		}
	}

	public class AppendFile
	{
		public AppendFile(string PathOrigine, string PathDestinzione)
		{
			// The destination is created if it does not exist. A missing source throws after the
			// destination has already been opened, and using still closes both files.
			using (StreamWriter sw = File.AppendText(PathDestinzione))
			{
				using (StreamReader sr = File.OpenText(PathOrigine))
				{
					String input = "";
					while ((input = sr.ReadLine()) != null)
					{
						sw.WriteLine(input);
					}
				}
			}
		}
	}
}
