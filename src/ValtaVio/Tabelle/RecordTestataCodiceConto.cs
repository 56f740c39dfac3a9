/*
 * Holds a chart-of-accounts header: an integer code from the base class plus a level count from
 * which five per-level segment lengths are derived. Any change of the level count recomputes the
 * lengths, through the property or the constructors. The database constructor loads the header
 * through TabellaTestataPianoConti filtered by code, then copies description, levels and counter
 * from its first item.
 */
namespace ValtaVio.Tabelle;

/// <summary>
/// Classe che eredita dalla classe <see cref="RecordCodiceIntero"/> definendo come codice un intero e proprietà per il numero di livelli e la lunghezza degli stessi.
/// </summary>
public class RecordTestataCodiceConto : RecordCodiceIntero
{
    //Variabili locali
    private int iNumeroLivelli = 0;
    /// <summary>
    /// Written only by CalcolaLunghezzaStringheLivelli and zero until a supported level count is
    /// set.
    /// </summary>
    private int iLunghezza1 = 0;
    private int iLunghezza2 = 0;
    private int iLunghezza3 = 0;
    private int iLunghezza4 = 0;
    private int iLunghezza5 = 0;

    //Costruttori
    public RecordTestataCodiceConto()
    {
    }

    public RecordTestataCodiceConto(int cod) : base(cod)
    {
    }

    public RecordTestataCodiceConto(int cod, string descr, int livelli) : base(cod)
    {
        Descrizione = descr;
        iNumeroLivelli = livelli;
        // The field is assigned directly, skipping the property setter, so the lengths must be
        // computed here or they would stay zero.
        CalcolaLunghezzaStringheLivelli();
    }

    public RecordTestataCodiceConto(int cod, DatabaseBralarex db) : base(cod, db)
    {
        var oTabellaTestataPianoConti = new TabellaTestataPianoConti(DatabaseBralarex);
        oTabellaTestataPianoConti.CreaCollezione(cod);
        // When no header matches the code, description, levels and lengths keep their defaults, so
        // every length is zero.
        if (oTabellaTestataPianoConti.Count > 0)
        {
            //Record testata
            Descrizione = oTabellaTestataPianoConti.Item(0).Descrizione;
            // Assigning through the property already recomputes the lengths, so the later call
            // repeats the same work.
            NumeroLivelli = oTabellaTestataPianoConti.Item(0).NumeroLivelli;
            Contatore = oTabellaTestataPianoConti.Item(0).Contatore;
            CalcolaLunghezzaStringheLivelli();
        }
    }

    //Proprietà
    public int NumeroLivelli
    {
        get { return iNumeroLivelli; }
        set
        {
            iNumeroLivelli = value;
            CalcolaLunghezzaStringheLivelli();
        }
    }

    public int Lunghezza1 => iLunghezza1;

    public int Lunghezza2 => iLunghezza2;

    public int Lunghezza3 => iLunghezza3;

    public int Lunghezza4 => iLunghezza4;

    public int Lunghezza5 => iLunghezza5;

    /// <summary>
    /// Proprità che ritorna la lunghezza totale dei vari livelli del piano dei conti.
    /// </summary>
    public int LunghezzaTotale => iLunghezza1 + iLunghezza2 + iLunghezza3 + iLunghezza4 + iLunghezza5;

    /// <summary>
    /// Metodo che calcola le lunghezze dei vari livelli del piano conti.
    /// </summary>
    private void CalcolaLunghezzaStringheLivelli()
    {
        // Levels fill in order with lengths 3, 3, 4, 4, 4; for example 3 levels give 3, 3, 4, 0, 0
        // and a total length of 10, and 5 levels give 18.
        switch (iNumeroLivelli)
        {
            case 1:
            {
                iLunghezza1 = 3;
                iLunghezza2 = 0;
                iLunghezza3 = 0;
                iLunghezza4 = 0;
                iLunghezza5 = 0;
                break;
            }
            case 2:
            {
                iLunghezza1 = 3;
                iLunghezza2 = 3;
                iLunghezza3 = 0;
                iLunghezza4 = 0;
                iLunghezza5 = 0;
                break;
            }
            case 3:
            {
                iLunghezza1 = 3;
                iLunghezza2 = 3;
                iLunghezza3 = 4;
                iLunghezza4 = 0;
                iLunghezza5 = 0;
                break;
            }
            case 4:
            {
                iLunghezza1 = 3;
                iLunghezza2 = 3;
                iLunghezza3 = 4;
                iLunghezza4 = 4;
                iLunghezza5 = 0;
                break;
            }
            case 5:
            {
                iLunghezza1 = 3;
                iLunghezza2 = 3;
                iLunghezza3 = 4;
                iLunghezza4 = 4;
                iLunghezza5 = 4;
                break;
            }
            // Zero, negative or counts above 5 clear every length, so LunghezzaTotale becomes 0.
            default:
            {
                iLunghezza1 = 0;
                iLunghezza2 = 0;
                iLunghezza3 = 0;
                iLunghezza4 = 0;
                iLunghezza5 = 0;
                break;
            }
        }
    }
}
