/*
 * Declares event-handler delegates across two namespaces, each using the standard sender and
 * EventArgs signature. Any extra data a handler needs must come from the sender or from an
 * EventArgs subclass.
 */
using System;
using ValtaVio.Tabelle.Dalbelor;
using ValtaVio.Tabelle;
using ValtaVio.Tabelle.Xml;

namespace ValtaVio.Tabelle
{
    #region Delegate
	/// <summary>
	/// Delegate di modifica del contenuto della DataGrid
	/// </summary>
	public delegate void ModificaColAziende(object sender, EventArgs e);
    public delegate void ModificaCollTabelle(object sender, EventArgs e);
    #endregion

    #region delegate Come parametro dal form sotto
    public delegate void PassaUnVettore(object sender, EventArgs e);
	public delegate void PassaUnBoleano(object sender, EventArgs e);
    public delegate void PassaUnIntero(object sender, EventArgs e);
    #endregion


}
namespace Bralarex.UserControls.Cs
{
    #region delegate comparsi dopo
    public delegate void CambiaStringa(object sender, EventArgs e);
    public delegate void CambiaDataTable(object sender, EventArgs e);
    #endregion
}

namespace  ValtaVio.Funzioni{
    /// <summary>
    /// demo has the value 0 and normale has 1, so a field of this type that is never assigned reads
    /// as demo.
    /// </summary>
    public enum tipoLIcenzaApp{
        demo,
        normale
    }

}
