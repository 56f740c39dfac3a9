/*
 * Builds a DataSet that describes a database schema. The constructor copies table, counter and
 * connection settings into a TabellaBralarex, then adds two empty tables: one lists table names,
 * the other lists fields with key, index and counter flags. The file also declares an interface
 * for last-counter and record-count queries, and a delegate with the standard event signature.
 */
using System;
using ValtaVio.Tabelle;
using System.Data;

namespace Bralarex.Tabelle
{
    public class BralarexDatabaseSchema : DataSet
    {
        private TabellaBralarex tab = null;
        private string queryTabella = "";

        public BralarexDatabaseSchema(string nomeTabella, string contatore, string nomedatabase, string tipodatabase, string drivedatabase, string utentedatabase, string nomeserver, string pwd, int localita)
        {
            TabellaBralarex Tabella = new TabellaBralarex();

            Tabella.NomeTabella = nomeTabella;
            Tabella.NomeContatore = contatore;

            Tabella.NomeDatabase = nomedatabase;
            Tabella.TipoDatabase = tipodatabase;
            Tabella.DriveDatabase = drivedatabase;
            Tabella.UtenteDatabase = utentedatabase;
            Tabella.NomeServer = nomeserver;
            Tabella.PwdDatabase = pwd;
            Tabella.location = localita;

            // Tables.Add throws when a second table has the same name, so CreaDataSet must run
            // only once per instance.
            CreaDataSet();

        }

        private void CreaDataSet()
        {
            DataTable TabellaTab = new DataTable();

            TabellaTab.TableName = "TABELLE";

            DataColumn colonna;

            colonna = new DataColumn("NOMETABELLA", typeof(string));
            // The empty-string and false defaults give rows added without values a real value
            // instead of DBNull.
            colonna.DefaultValue = "";
            TabellaTab.Columns.Add(colonna);
             Tables.Add(TabellaTab);

            DataTable TabellaCamp = new DataTable();

            TabellaCamp.TableName = "CAMPI";

            // CAMPI repeats NOMETABELLA to tie each field row to a TABELLE row by name; no
            // DataRelation enforces the match.
            colonna = new DataColumn("NOMETABELLA", typeof(string));
            colonna.DefaultValue = "";
			TabellaCamp.Columns.Add(colonna);
									  
			colonna = new DataColumn("NOMECAMPO", typeof(string));
            colonna.DefaultValue = "";
			TabellaCamp.Columns.Add(colonna);	
			
			colonna = new DataColumn("CHIAVE", typeof(bool));
            colonna.DefaultValue = false;
			TabellaCamp.Columns.Add(colonna);
				   
			colonna = new DataColumn("INDICE", typeof(bool));
            colonna.DefaultValue = false;
			TabellaCamp.Columns.Add(colonna);
				 
			colonna = new DataColumn("CONTATORE", typeof(bool));
            colonna.DefaultValue = false;
			TabellaCamp.Columns.Add(colonna);
				
            Tables.Add(TabellaCamp);

    }

    }

    public interface ITabellaBralarex {int UltimoContatore();    int ContaRecord();}

    public delegate void ModificaCollTabelle(object sender, EventArgs e);



}
