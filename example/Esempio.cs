// Example: the query panel of 003 on the example company's database. Start it from the repository root with
// MONO_IOMAP=all (README, "Example"): data\ambiente is read from there, the company's database file from \data\ambiente.
using System;
using System.IO;
using System.Windows.Forms;
using Bralarex.UserContols.Cs;
using ValtaVio.Tabelle;

static class Esempio
{
    [STAThread]
    static void Main()
    {
        // The company ESEMPIO of ditte.xml / tabelle.xml: its tables and their connection (driver SQLSERVERCE).
        var azienda = new RecordAzienda("ESEMPIO");
        TabellaBralarex ambiente = azienda.DatabaseBralarex.Item("AMBIENTE");
        if (!File.Exists(ambiente.NomeDatabase))
        {
            // A missing database is made from the schema script through the table's own connection (DDL
            // changes no rows, so EseguiComandi answers false even when every statement ran).
            File.WriteAllBytes(ambiente.NomeDatabase, new byte[0]);
            ambiente.EseguiComandi(File.ReadAllText(@"data\schema.sql"));
        }

        var pannello = new PannelloInterrogaTabellaDB { Name = "Esempio", Dock = DockStyle.Fill, Tab = ambiente };
        pannello.FieldTable = "*";
        var form = new Form { Text = "Bralarex - " + azienda.DatabaseBralarex.NomeAzienda + " - " + ambiente.NomeDatabase, Width = 1200, Height = 900 };
        form.Controls.Add(pannello);
        Application.Run(form);
    }
}
