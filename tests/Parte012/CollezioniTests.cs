/*
 * Exercises the collection types: DatabaseBralarex and CollTabelle for tables, ColAziende and
 * TabellaAziende for companies, and the two-table schema DataSet. Both table collections refuse a
 * duplicate by returning null from Add. CollTabelle and ColAziende raise a change event whose
 * arguments carry the affected item.
 */
using System;
using System.Collections.Generic;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class CollezioniTests
    {
        /// <summary>
        /// Every table built here shares the key column, drivers, file and ids, so the tables
        /// differ only by name and description.
        /// </summary>
        static TabellaBralarex Tab(string nome, string descr) =>
            new TabellaBralarex(nome, descr, "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", "esempio.sdf", 1);

        [Fact]
        public void CollezioniDiTabelleEAziendeConEventi()
        {
            var db = new DatabaseBralarex();
            TabellaBralarex iva = db.Add(Tab("IVA", "ALIQUOTE IVA"));
            // With the same name, Add returns null and the first IVA stays in place.
            Assert.Null(db.Add(Tab("IVA", "ALTRA")));
            db.Add(Tab("VALUTE", "VALUTE"));
            Assert.Same(iva, db.Item("ALIQUOTE IVA"));
            // A lookup by name, file and id finds nothing when the file differs.
            Assert.Null(db.Item("VALUTE", "altro.sdf", 1));
            db.Remove("IVA");
            Assert.Equal(1, db.Count);

            var coll = new CollTabelle();
            var eventi = new List<TabellaBralarex>();
            coll.ModificaCollTabelle += (o, e) => eventi.Add(((ModificaCollTabelleEventArgs)e).Tabella);
            coll.Add(Tab("VALUTE", "VALUTE"));
            coll.Add(Tab("IVA", "ALIQUOTE IVA"));
            coll.Add(Tab("PORTO", "PORTO"));
            // A new name with a description already in use is refused as well.
            Assert.Null(coll.Add(Tab("IVA2", "PORTO")));
            // After Sort(0), the IVA table is first.
            coll.Sort(0);
            Assert.Equal("ALIQUOTE IVA", coll.Item(0).Descrizione);
            Assert.Equal("IVA", coll.Item("IVA", "esempio.sdf", "SQLSERVERCE").NomeTabella);
            Assert.Equal(3, coll.Copy().Count);
            coll.Remove("PORTO");
            coll.RemoveAll();
            // The event fires once for each accepted Add, once for Remove, and once for RemoveAll
            // with a null table; the refused IVA2 raises no event, and neither does Copy.
            Assert.Equal(new[] { "VALUTE", "IVA", "PORTO", "PORTO", null }, eventi.ConvertAll(t => t?.NomeTabella));

            var aziende = new ColAziende();
            RecordAzienda b = aziende.Add(new RecordAzienda { Descrizione = "BETA" });
            aziende.Add(new RecordAzienda { Descrizione = "ALFA" });
            // A company whose description is already present is refused with null.
            Assert.Null(aziende.Add(new RecordAzienda { Descrizione = "BETA" }));
            RecordAzienda tolta = null;
            // The handler is attached after the adds, so only the later Remove sets tolta.
            aziende.ModificaColAziende += (o, e) => tolta = ((ModificaColAziendeEventArgs)e).Azienda;
            aziende.Sort(0);
            Assert.Equal("ALFA", aziende.Item(0).Descrizione);
            aziende.Add(new RecordAzienda { Descrizione = "ACME" });
            // Sort(0) had put ALFA first, and ACME moves ahead of it only with this second sort.
            aziende.Sort(2);                                          // the appended one goes into place
            Assert.Equal("ACME", aziende.Item(0).Descrizione);
            aziende.Remove(b);
            Assert.Same(b, tolta);
            // After the removal, a lookup by description returns null.
            Assert.Null(aziende.Item("BETA"));

            var elenco = new TabellaAziende();
            elenco.Add(b);
            Assert.Same(b, elenco.ItemDescrizione("BETA"));
            // TabellaAziende removes by position, here the only entry.
            elenco.Remove(0);
            Assert.Equal(0, elenco.Count());

            var schema = new BralarexDatabaseSchema("IVA", "CONTA", "esempio.sdf", "SQLSERVERCE", "SQLSERVERCE", "", "", "", 1);
            Assert.Equal(new[] { "TABELLE", "CAMPI" }, new[] { schema.Tables[0].TableName, schema.Tables[1].TableName });
            // New CAMPI rows default CHIAVE to false, and the table has five columns.
            Assert.Equal(false, schema.Tables["CAMPI"].NewRow()["CHIAVE"]);
            Assert.Equal(5, schema.Tables["CAMPI"].Columns.Count);
        }
    }
}
