using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DalvoNor;

namespace EbDataGridColumns
{
    /// <summary>
    /// CellSel: the cell is only selected, never edited; Edit: the cell is edited.
    /// </summary>
    public enum Selezione { CellSel, Edit }

    /// <summary>
    /// Colour for the cells whose value meets the expression, an operator (==, !=, &gt;=, &lt;=, &gt;, &lt;)
    /// and a term, e.g. "== 0". Numbers compare as numbers, anything else as text; a null cell is
    /// taken as its column's NullText. sfondo true colours the background, false the text.
    /// </summary>
    public class ColorCondition
    {
        private string operatore = "==";
        private string termine;
        private bool sfondo;
        private Color colore;

        public ColorCondition(string expression, bool sfondo, Color colore)
        {
            string e = expression.Trim();
            foreach (string op in new string[] { "==", "!=", ">=", "<=", ">", "<" })
            {
                if (e.StartsWith(op))
                {
                    operatore = op;
                    e = e.Substring(op.Length);
                    break;
                }
            }
            termine = e.Trim();
            this.sfondo = sfondo;
            this.colore = colore;
        }

        internal bool Sfondo { get { return sfondo; } }
        internal Color Colore { get { return colore; } }

        internal bool Verifica(string testo)
        {
            double a, b;
            int c;
            if (double.TryParse(testo, NumberStyles.Any, CultureInfo.CurrentCulture, out a) && double.TryParse(termine, NumberStyles.Any, CultureInfo.InvariantCulture, out b))
                c = a.CompareTo(b);
            else
                c = string.Compare(testo, termine, StringComparison.CurrentCulture);
            switch (operatore)
            {
                case "!=": return c != 0;
                case ">=": return c >= 0;
                case "<=": return c <= 0;
                case ">": return c > 0;
                case "<": return c < 0;
                default: return c == 0;
            }
        }
    }

    /// <summary>
    /// Text column: with ModalitaSelezione CellSel the cell is selected but never opens for editing;
    /// MultiLine lets the edit box and the painted text take several lines.
    /// </summary>
    public class EbReadOnlyColumn : DataGridTextBoxColumn
    {
        private Selezione modalitaSelezione = Selezione.Edit;

        public Selezione ModalitaSelezione
        {
            get { return modalitaSelezione; }
            set { modalitaSelezione = value; }
        }

        public bool MultiLine
        {
            get { return TextBox.Multiline; }
            set { TextBox.Multiline = value; }
        }

        /// <summary>
        /// Text shown for a cell value; a null cell shows NullText.
        /// </summary>
        internal virtual string Testo(object valore)
        {
            return (valore == null || valore is DBNull) ? NullText : valore.ToString();
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            if (modalitaSelezione == Selezione.CellSel)
                return;
            base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            string testo = Testo(GetColumnValueAtRow(source, rowNum));
            Colori(testo, ref backBrush, ref foreBrush);
            g.FillRectangle(backBrush, bounds);
            StringFormat sf = new StringFormat();
            if (!TextBox.Multiline)
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.Alignment = Alignment == HorizontalAlignment.Center ? StringAlignment.Center : (Alignment == HorizontalAlignment.Right) != alignToRight ? StringAlignment.Far : StringAlignment.Near;
            g.DrawString(testo, DataGridTableStyle != null && DataGridTableStyle.DataGrid != null ? DataGridTableStyle.DataGrid.Font : Control.DefaultFont, foreBrush, new RectangleF(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 2), sf);
        }

        internal virtual void Colori(string testo, ref Brush backBrush, ref Brush foreBrush)
        {
        }
    }

    /// <summary>
    /// Column coloured by its conditions: the first one the cell meets gives its colour.
    /// </summary>
    public class EbColorColumn : EbReadOnlyColumn
    {
        private System.Collections.Generic.List<ColorCondition> condizioni = new System.Collections.Generic.List<ColorCondition>();

        public void AddColorCondition(ColorCondition condizione)
        {
            condizioni.Add(condizione);
        }

        internal override void Colori(string testo, ref Brush backBrush, ref Brush foreBrush)
        {
            foreach (ColorCondition c in condizioni)
            {
                if (c.Verifica(testo))
                {
                    if (c.Sfondo)
                        backBrush = new SolidBrush(c.Colore);
                    else
                        foreBrush = new SolidBrush(c.Colore);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A yyyymmdd number shown as dd/mm/yyyy.
    /// </summary>
    public class MecColDataMate : EbReadOnlyColumn
    {
        internal override string Testo(object valore)
        {
            return (valore == null || valore is DBNull) ? NullText : new DataItaliana().mostraDataItaliana(valore.ToString());
        }
    }

    /// <summary>
    /// Editable date column (yyyymmdd); with ControlloData an entry that is not a valid date is
    /// refused.
    /// </summary>
    public class MecColDataMateB : MecColDataMate
    {
        private bool controlloData;

        public bool ControlloData
        {
            get { return controlloData; }
            set { controlloData = value; }
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            int data;
            if (controlloData && !(TextBox.Text.Length == 8 && int.TryParse(TextBox.Text, out data) && new DataItaliana().ControllaDataItaliana(data)))
                return false;
            return base.Commit(dataSource, rowNum);
        }
    }

    /// <summary>
    /// Value column; with ControlloValoreNullo an empty or zero entry is refused.
    /// </summary>
    public class MecColValore0 : EbReadOnlyColumn
    {
        private bool controlloValoreNullo;

        public bool ControlloValoreNullo
        {
            get { return controlloValoreNullo; }
            set { controlloValoreNullo = value; }
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            double valore;
            if (controlloValoreNullo && (!double.TryParse(TextBox.Text, out valore) || valore == 0))
                return false;
            return base.Commit(dataSource, rowNum);
        }
    }

    /// <summary>
    /// An hhmmss number shown as hh:mm:ss.
    /// </summary>
    public class MecColOrario : EbReadOnlyColumn
    {
        internal override string Testo(object valore)
        {
            return (valore == null || valore is DBNull) ? NullText : new DataItaliana().Forario(valore.ToString());
        }
    }

    /// <summary>
    /// Editable time column (hhmmss); with ControlloTempo an entry that is not a valid time is
    /// refused.
    /// </summary>
    public class MecColOrarioB : MecColOrario
    {
        private bool controlloTempo;

        public bool ControlloTempo
        {
            get { return controlloTempo; }
            set { controlloTempo = value; }
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            int ora;
            if (controlloTempo && !(TextBox.Text.Length > 0 && TextBox.Text.Length <= 6 && int.TryParse(TextBox.Text, out ora) && ora >= 0 && new DataItaliana().ControllaOrario(TextBox.Text)))
                return false;
            return base.Commit(dataSource, rowNum);
        }
    }

    /// <summary>
    /// Check-box column; CellSel makes it read-only.
    /// </summary>
    public class EbBoolColumn : DataGridBoolColumn
    {
        public Selezione ModalitaSelezione
        {
            get { return ReadOnly ? Selezione.CellSel : Selezione.Edit; }
            set { ReadOnly = value == Selezione.CellSel; }
        }
    }

    /// <summary>
    /// Number column stepped with the Up and Down keys by Increment, kept between MinDigit and
    /// MaxDigit; an entry outside them is brought back to the nearest bound on commit.
    /// </summary>
    public class EbUpDownColumn : EbReadOnlyColumn
    {
        private double minDigit = 0;
        private double maxDigit = 100;
        private double increment = 1;

        public double MinDigit { get { return minDigit; } set { minDigit = value; } }
        public double MaxDigit { get { return maxDigit; } set { maxDigit = value; } }
        public double Increment { get { return increment; } set { increment = value; } }

        public EbUpDownColumn()
        {
            TextBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double v;
                double.TryParse(TextBox.Text, out v);
                TextBox.Text = Limita(v + (e.KeyCode == Keys.Up ? increment : -increment)).ToString();
                e.Handled = true;
            }
        }

        private double Limita(double v)
        {
            return Math.Max(minDigit, Math.Min(maxDigit, v));
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            double v;
            if (double.TryParse(TextBox.Text, out v))
                TextBox.Text = Limita(v).ToString();
            return base.Commit(dataSource, rowNum);
        }
    }
}
