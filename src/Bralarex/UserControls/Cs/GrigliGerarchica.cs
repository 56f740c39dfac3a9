using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralarex.Funzioni;
using Bralarex.Print.Html;


namespace Bralarex.UserControls.Cs
{
    public class GrigliGerarchica : GrigliaBralarex001
    {

        public GrigliGerarchica()
            : base()
        {

            //Questa chiamata è richiesta da Progettazione Windows Form.
            InitializeComponent();
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {

        }

        #endregion
        /// <summary>
        /// For each table L, adds one link column from NomeColonna[L] and CampoColonna[L], followed
        /// by ColonneVisualizzate.GetLength(1) text columns. For example, 2 tables with 3 shown
        /// fields give 2 × (1 + 3) = 8 columns. Every array needs an entry per table, and
        /// CampiColonneVisualizzate needs at least as many entries per table as
        /// ColonneVisualizzate.
        /// </summary>
        public void RimpieGriglia1(DataSet mydst, string[] NomeColonna, string[] CampoColonna, string[,] ColonneVisualizzate, string[,] CampiColonneVisualizzate)
        {
            //Rimpie la griglia con un DataSet che dovrà avere come numero di tabelle quanto è lungo il vettore della colonne da visualizzare :
            //i campi devono corrispondere
            //Il NomeColonna sarà il NomeColonna della colonna Link

            ((ISupportInitialize)this).BeginInit();
            // Existing columns are removed even when mydst is null or has no tables, which leaves
            // the grid with none.
            if (ColumnCount > 0)
            {
                Columns.Clear();
            }
            if (mydst != null && mydst.Tables.Count > 0)
            {
                // Only stores the DataSet. Binding is left to DisegnaDataSet.
                this.dst = mydst;
                for (int L = 0; L < mydst.Tables.Count; L++)
                {
                    DataGridViewLinkColumn colonnaLink = null;
                    colonnaLink = new DataGridViewLinkColumn();
                    colonnaLink.HeaderText =  NomeColonna[L];
                    colonnaLink.Name =  NomeColonna[L];
                    colonnaLink.ReadOnly = true;
                    colonnaLink.DataPropertyName = CampoColonna[L];
                    Columns.Add(colonnaLink);
                    for (int R = 0; R < ColonneVisualizzate.GetLength(1); R++)
                    {

                        DataGridViewTextBoxColumn textColumn = null;
                        textColumn = new DataGridViewTextBoxColumn();
                        textColumn.HeaderText = ColonneVisualizzate[L, R];
                        textColumn.Name = ColonneVisualizzate[L, R];
                        textColumn.ReadOnly = true;
                        textColumn.DataPropertyName = CampiColonneVisualizzate[L, R];
                        Columns.Add(textColumn);
                    }
                }
            }

            ((ISupportInitialize)this).EndInit();
        }
    }
}
