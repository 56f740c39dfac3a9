/*
 * Builds an in-memory schema description as a DataSet with two tables. TABELLE holds table names,
 * and CAMPI holds each field's table, name and three boolean flags. The constructor first packs
 * its connection and table arguments into a TabellaBralarex, then calls CreaDataSet to add both
 * empty tables.
 */
using System;
using System.Data;

namespace ValtaVio.Tabelle
{
    public class BralarexDatabaseSchema : System.Data.DataSet
    {
        /// <summary>
        /// The constructor fills this from its arguments once; CreaDataSet builds the schema tables
        /// without reading it.
        /// </summary>
        TabellaBralarex tab = null;
        public BralarexDatabaseSchema(String nomeTabella, String contatore, String nomedatabase, String tipodatabase, String drivedatabase, String utentedatabase, String nomeserver, String pwd, int localita)
        {
            tab = new TabellaBralarex();
            tab.NomeTabella = nomeTabella;
            tab.NomeContatore = contatore;
            tab.NomeDatabase = nomedatabase;
            tab.TipoDatabase = tipodatabase;
            tab.DriveDatabase = drivedatabase;
            tab.UtenteDatabase = utentedatabase;
            tab.NomeServer = nomeserver;
            tab.PwdDatabase = pwd;
            tab.location = localita;
            CreaDataSet();

        }

        /// <summary>
        /// Adds the tables to this DataSet's Tables collection, so it must run only once per
        /// instance; a second call would add tables with the same names, and
        /// DataTableCollection.Add throws DuplicateNameException.
        /// </summary>
        private void CreaDataSet()
        {
            System.Data.DataTable MyTable = new System.Data.DataTable();
            MyTable.TableName = "TABELLE";
            System.Data.DataColumn newColumn = new System.Data.DataColumn("NOMETABELLA",
                                        typeof(System.String));
            // With default values set, a new row starts with "" or false instead of DBNull for any
            // column left unset.
            newColumn.DefaultValue = "";
            MyTable.Columns.Add(newColumn);
            this.Tables.Add(MyTable);

            // MyTable and newColumn are reused for the second table; the first table is already
            // owned by this.Tables.
            MyTable = new System.Data.DataTable();
            MyTable.TableName = "CAMPI";

            newColumn = new System.Data.DataColumn("NOMETABELLA",
                                        typeof(System.String));
            newColumn.DefaultValue = "";
            MyTable.Columns.Add(newColumn);

            newColumn = new System.Data.DataColumn("NOMECAMPO",
                                        typeof(System.String));
            newColumn.DefaultValue = "";
            MyTable.Columns.Add(newColumn);

            newColumn = new System.Data.DataColumn("CHIAVE",
                                        typeof(System.Boolean));
            newColumn.DefaultValue = false;
            MyTable.Columns.Add(newColumn);

            newColumn = new System.Data.DataColumn("INDICE",
                                        typeof(System.Boolean));
            newColumn.DefaultValue = false;
            MyTable.Columns.Add(newColumn);

            newColumn = new System.Data.DataColumn("CONTATORE",
                                        typeof(System.Boolean));
            newColumn.DefaultValue = false;
            MyTable.Columns.Add(newColumn);


            this.Tables.Add(MyTable);

        }

    }
}
