/*
 * Document record that adds a year, number, status, comments, quantities and prices to
 * RecordBralarex. Every quantity and price setter rounds to three decimals. The setters of
 * QtaOrdinata, PrezzoNetto, PrezzoNettoMagaz and PrezzoNettoValuta then call the virtual
 * ImpostaValori, so a derived class can recompute dependent values whenever one of them changes.
 * The QtaOrdinataMagaz setter also keeps the value it replaces in QtaOrdinataMagazOld, and
 * TuttoCommento flattens the comments into one string.
 */
using System;

namespace ValtaVio.Tabelle
{
    public class RecordDocumento : RecordBralarex
    {
        private int iAnno;
        private int iNumero;
        private String sStato;
        private RecordCommento _RecordCommento;
        /// <summary>
        /// When this array is non-null and non-empty, TuttoCommento reads it instead of
        /// RecordCommento.
        /// </summary>
        private RecordCommento[] _CollCommenti;
        private double dQtaOrdinata;
        private double dQtaEvasa;
        private double dQtaOrdinataMagaz;
        private double dQtaOrdinataMagazOld;
        private double dQtaEvasaMagaz;
        private double dQtaTemporanea;
        private double dPrezzoLordo;
        private double dPrezzoLordoMagaz;
        private double dPrezzoNetto;
        private double dPrezzoNettoMagaz;
        private double dQtaOrdinataOld = 0;
        private double dPrezzoLordoValuta = 0;
        private double dPrezzoNettoValuta = 0;
        private String sNumeroStringa = "";
        private String sNote = "";

        #region proprieta

        public double PrezzoLordoValuta
        {
            get
            {
                return (dPrezzoLordoValuta);
            }
            set
            {
                // Math.Round uses MidpointRounding.ToEven by default; e.g. 1.23456 is stored as
                // 1.235.
                dPrezzoLordoValuta = Math.Round(value, 3);
            }
        }

        public double PrezzoNettoValuta
        {
            get
            {
                return (dPrezzoNettoValuta);
            }
            set
            {
                dPrezzoNettoValuta = Math.Round(value, 3);
                // The hook runs after the rounded value is stored, so an override reads the new
                // value.
                ImpostaValori();
            }
        }

        public String Note
        {
            get
            {
                return (sNote);
            }
            set
            {
                // Empty becomes " "; null throws NullReferenceException at value.Length.
                if (value.Length == 0)
                    value = " ";
                sNote = value;
            }
        }

        public String NumeroStringa
        {
            get
            {
                return (sNumeroStringa);
            }
            set
            {
                sNumeroStringa = value;
            }
        }

        public RecordCommento[] CollCommenti
        {
            get
            {
                return (_CollCommenti);
            }
            set
            {
                _CollCommenti = value;
            }
        }

        public int Anno
        {
            get
            {
                return (iAnno);
            }
            set
            {
                iAnno = value;
            }
        }

        public int Numero
        {
            get
            {
                return (iNumero);
            }
            set
            {
                iNumero = value;
            }
        }

        public String Stato
        {
            get
            {
                return (sStato);
            }
            set
            {
                if (value.Length == 0)
                {
                    value = " ";
                }
                sStato = value;
            }
        }

        public RecordCommento RecordCommento
        {
            get
            {
                return (_RecordCommento);
            }
            set
            {
                _RecordCommento = value;
            }
        }

        public double QtaOrdinata
        {
            get
            {
                return (dQtaOrdinata);
            }
            set
            {
                // Unlike QtaOrdinataMagaz, this setter does not copy the previous value into
                // QtaOrdinataOld; that field changes only through its own setter.
                dQtaOrdinata = Math.Round(value, 3);
                ImpostaValori();
            }

        }

        public double QtaOrdinataOld
        {
            get
            {
                return (dQtaOrdinataOld);
            }
            set
            {
                dQtaOrdinataOld = Math.Round(value, 3);
            }

        }

        public double QtaEvasa
        {
            get
            {
                return (dQtaEvasa);
            }
            set
            {
                dQtaEvasa = Math.Round(value, 3);
            }
        }

        public double QtaOrdinataMagaz
        {
            get
            {
                return (dQtaOrdinataMagaz);
            }
            set
            {
                // Saves the previous value before overwriting it: setting 5 then 7 leaves
                // QtaOrdinataMagaz at 7 and QtaOrdinataMagazOld at 5. Writing QtaOrdinataMagazOld
                // directly replaces that saved value.
                dQtaOrdinataMagazOld = dQtaOrdinataMagaz;
                dQtaOrdinataMagaz = Math.Round(value, 3);
            }
        }

        public double QtaOrdinataMagazOld
        {
            get
            {
                return (dQtaOrdinataMagazOld);
            }
            set
            {
                dQtaOrdinataMagazOld = Math.Round(value, 3);
            }
        }

        public double QtaEvasaMagaz
        {
            get
            {
                return (dQtaEvasaMagaz);
            }
            set
            {
                dQtaEvasaMagaz = Math.Round(value, 3);;
            }
        }

        public double QtaTemporanea
        {
            get
            {
                return (dQtaTemporanea);
            }
            set
            {
                dQtaTemporanea = Math.Round(value, 3);
            }
        }

        public double PrezzoLordo
        {
            get
            {
                return (dPrezzoLordo);
            }
            set
            {
                dPrezzoLordo = Math.Round(value, 3);
            }
        }

        public double PrezzoNetto
        {
            get
            {
                return (dPrezzoNetto);
            }
            set
            {
                dPrezzoNetto = Math.Round(value, 3);
                ImpostaValori();
            }
        }

        public double PrezzoNettoMagaz
        {
            get
            {
                return (dPrezzoNettoMagaz);
            }
            set
            {
                dPrezzoNettoMagaz = Math.Round(value, 3);
                ImpostaValori();
            }
        }

        public double PrezzoLordoMagaz
        {
            get
            {
                return (dPrezzoLordoMagaz);
            }
            set
            {
                dPrezzoLordoMagaz = Math.Round(value, 3);
            }
        }
        #endregion proprieta

        #region costruttori

        /// <summary>
        /// The base constructor has already run, so AnnoCorrente holds the year from TimeClass.
        /// Quantities and prices are reset through the fields, not the setters, so ImpostaValori is
        /// not called during construction.
        /// </summary>
        public RecordDocumento()
        {
            this.Anno = AnnoCorrente;
            this.Numero = 0;
            this.Stato = " ";
            this._RecordCommento = new RecordCommento();
            this.dQtaOrdinata = 0;
            this.dQtaEvasa = 0;
            this.dQtaOrdinataMagaz = 0;
            this.dQtaEvasaMagaz = 0;
            this.dQtaTemporanea = 0;
            this.dPrezzoLordo = 0;
            this.dPrezzoNetto = 0;
        }

        /// <summary>
        /// Calls the parameterless base constructor, so DatabaseBralarex stays null; the year comes
        /// from myanno rather than AnnoCorrente.
        /// </summary>
        public RecordDocumento(int myanno, int mynumero)
        {
            this.Anno = myanno;
            this.Numero = mynumero;
            this.Stato = " ";
            this._RecordCommento = new RecordCommento();
            this.dQtaOrdinata = 0;
            this.dQtaEvasa = 0;
            this.dQtaOrdinataMagaz = 0;
            this.dQtaEvasaMagaz = 0;
            this.dQtaTemporanea = 0;
            this.dPrezzoLordo = 0;
            this.dPrezzoNetto = 0;
        }

        public RecordDocumento(DatabaseBralarex myDatabase)
            : base(myDatabase)
        {
            this.Anno = AnnoCorrente;
            this.Numero = 0;
            // Writes the field directly, bypassing the Stato setter, so this constructor leaves
            // Stato as "" while the others set " ".
            this.sStato = "";
            this._RecordCommento = new RecordCommento();
            this.dQtaOrdinata = 0;
            this.dQtaEvasa = 0;
            this.dQtaOrdinataMagaz = 0;
            this.dQtaEvasaMagaz = 0;
            this.dQtaTemporanea = 0;
            this.dPrezzoLordo = 0;
            this.dPrezzoNetto = 0;
        }


        public RecordDocumento(int myanno, int mynumero, DatabaseBralarex myDatabase)
            : base(myDatabase)
        {
            this.Anno = myanno;
            this.Numero = mynumero;
            this.Stato = " ";
            this._RecordCommento = new RecordCommento();
            this.dQtaOrdinata = 0;
            this.dQtaEvasa = 0;
            this.dQtaOrdinataMagaz = 0;
            this.dQtaEvasaMagaz = 0;
            this.dQtaTemporanea = 0;
            this.dPrezzoLordo = 0;
            this.dPrezzoNetto = 0;
        }

        #endregion costruttori


        /// <summary>
        /// Empty here; an override runs on each set of QtaOrdinata, PrezzoNetto, PrezzoNettoMagaz
        /// or PrezzoNettoValuta, but not from these constructors.
        /// </summary>
        public virtual void ImpostaValori()
        { }


        /// <summary>
        /// Each comment adds " " + Commento1 + " " + Commento2, so comments ("a","b") and ("c","d")
        /// give " a b c d", with a leading space. With a null or empty array the single
        /// RecordCommento is used instead; if that was set to null, reading it throws
        /// NullReferenceException.
        /// </summary>
        public string TuttoCommento()
        {
            String temp = "";
            if (_CollCommenti != null)
            {
                if (_CollCommenti.Length != 0)
                {
                    foreach (RecordCommento x in _CollCommenti)
                    {
                        temp = temp + " " + x.Commento1 + " " + x.Commento2;
                    }
                }
                else
                {
                    temp = temp + " " + this.RecordCommento.Commento1 + " " + this.RecordCommento.Commento2;
                }
            }
            else
            {
                temp = temp + " " + this.RecordCommento.Commento1 + " " + this.RecordCommento.Commento2;
            }

            return (temp);
        }
    }
}
