/*
 * DataGridView building blocks: a time text cell, plus an icon-text column and cell pair. The time
 * cell rebuilds its displayed text from the raw value through DalvoNor.DataItaliana when painted,
 * and can paint a coral background. It edits through a CalendarEditingTimeControl seeded with
 * today's date at the time read from the cell. The column makes the icon-text cell its template
 * and supplies a fallback image, padding the text right by that image's width. The cell paints its
 * text first and then overlays a resource icon chosen by whether its value is the boolean true.
 * Clone overrides carry the added fields over to the copies the grid makes.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Forza le celle di tipo TEXT a inserire il ripartitore dei :
    /// </summary>
    public class DataGridBralarexTimeCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        /// <summary>
        /// Plain integer carried with the cell. In these classes nothing but Clone reads it.
        /// </summary>
        private int iOrarioMatematico;
        /// <summary>
        /// When true, Paint sets the background of the passed cell style to coral before drawing.
        /// </summary>
        private bool bVerificaRitardoOggi;
        public DataGridBralarexTimeCell()
        {
            InitializeComponent();
            this.Style.Format = "HH:mm:ss";
            iOrarioMatematico = 0;
            VerificaRitardoOggi = false;
        }
        public DataGridBralarexTimeCell(bool verificaRitOggi)
        {
            InitializeComponent();
            this.Style.Format = "HH:mm:ss";
            VerificaRitardoOggi = verificaRitOggi;
            iOrarioMatematico = 0;
        }
        public bool VerificaRitardoOggi { get => bVerificaRitardoOggi; set => bVerificaRitardoOggi = value; }
        public int OrarioMatematico { get => iOrarioMatematico; set => iOrarioMatematico = value; }
        /// <summary>
        /// base.Clone produces the copy with the base cell's state. The two added properties are
        /// copied here so cells cloned from this one, such as new cells made from a column's
        /// template, keep them.
        /// </summary>
        public override object Clone()
        {
            DataGridBralarexTimeCell dataGridViewTimeCell = (DataGridBralarexTimeCell)base.Clone();
            if (dataGridViewTimeCell != null)
            {
                dataGridViewTimeCell.OrarioMatematico = OrarioMatematico;
                dataGridViewTimeCell.VerificaRitardoOggi = VerificaRitardoOggi;
            }
            return dataGridViewTimeCell;
        }
        /// <summary>
        /// When the cell enters edit mode, the grid uses an editing control of this type.
        /// InitializeEditingControl casts to it.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditingTimeControl);
            }
        }
        /// <summary>
        /// The value is held as a string. Paint and CambiaData both work from its ToString text.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }
        public override object DefaultNewRowValue
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// When value is null, the grid's own formattedValue is drawn unchanged. A new DataItaliana
        /// is created on each paint and released once the base paint returns.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            DalvoNor.DataItaliana dataItaliana = new DalvoNor.DataItaliana();
            // When value is not null, the formatted value supplied by the grid is thrown away and
            // rebuilt from the raw value.
            if (value != null)
                formattedValue = dataItaliana.Forario(value.ToString());
            // Metto in rosa le righe con orario ritardatario
            if (VerificaRitardoOggi == true)
                cellStyle.BackColor = Color.Coral;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            dataItaliana = null;
        }
        /// <summary>
        /// The base call runs first so the grid's editing control exists and has received the
        /// formatted value. If the cell holds something other than DBNull, that control's value is
        /// then replaced by the DateTime from CambiaData.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CalendarEditingTimeControl ctl = DataGridView.EditingControl as CalendarEditingTimeControl;
            // Set the default value for the editing control to the time formatted as italiano time.
            if (this.Value != System.DBNull.Value)
            {
                ctl.Value = CambiaData();
            }
        }
        /// <summary>
        /// Combines today's year, month and day from the system clock with the hour, minutes and
        /// seconds that the three DataItaliana calls read from the cell's text. For example, if
        /// those calls yield 8, 30 and 0, the result is today at 08:30:00.
        /// </summary>
        private DateTime CambiaData()
        {
            int anno = System.DateTime.Now.Year;
            int mese = System.DateTime.Now.Month;
            int giorno = System.DateTime.Now.Day;
            DalvoNor.DataItaliana dataItaliana = new DalvoNor.DataItaliana();
            int ora = 0;
            int minuti = 0;
            int secondi = 0;
            ora = Convert.ToInt32(dataItaliana.mostraOraItaliano(this.Value.ToString()));
            minuti = Convert.ToInt32(dataItaliana.mostraMinutiItaliano(this.Value.ToString()));
            secondi = Convert.ToInt32(dataItaliana.mostraSecondiItaliano(this.Value.ToString()));
            // The DateTime constructor throws ArgumentOutOfRangeException if the hour falls
            // outside 0–23 or the minutes or seconds fall outside 0–59.
            DateTime data = new DateTime(anno, mese, giorno, ora, minuti, secondi);
            return data;
        }
        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region finestra generata dal progettista dei componenti
        /// <summary>
        /// Metodo obbligatorio per il supporto della finestra di progettazione - non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
    }
    /// <summary>
    /// Column whose cells are DataGridBralarexIconTextCell. Its Image is used for any cell that has
    /// no image of its own.
    /// </summary>
    public class DataGridBralarexIconTextColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        /// <summary>
        /// The fallback image for cells with no image of their own, with its size cached when Image
        /// is set.
        /// </summary>
        private Image imageValue;
        private Size imageSize;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Setting CellTemplate makes every cell the grid creates for this column a
        /// DataGridBralarexIconTextCell.
        /// </summary>
        public DataGridBralarexIconTextColumn() : base()
        {
            this.CellTemplate = new DataGridBralarexIconTextCell();
        }
        /// <summary>
        /// The image and its size are copied by hand because they are fields of this subclass. The
        /// copy shares the same Image object.
        /// </summary>
        public override object Clone()
        {
            DataGridBralarexIconTextColumn c =
                base.Clone() as DataGridBralarexIconTextColumn;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }
        /// <summary>
        /// When a different image is assigned, the left padding of DefaultCellStyle becomes the
        /// image width and the other sides keep the inherited padding, so the text starts right of
        /// the icon. For example, a 16×16 image over an inherited padding of (2,1,2,1) gives
        /// (16,1,2,1). Padding is left alone while InheritedStyle is null.
        /// </summary>
        public Image Image
        {
            get { return this.imageValue; }
            set
            {
                if (this.Image != value)
                {
                    this.imageValue = value;
                    this.imageSize = value.Size;
                    if (this.InheritedStyle != null)
                    {
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        this.DefaultCellStyle.Padding = new Padding(
                            imageSize.Width,
                            inheritedPadding.Top, inheritedPadding.Right,
                            inheritedPadding.Bottom);
                    }
                }
            }
        }
        /// <summary>
        /// Typed view of CellTemplate; it is null if the template was replaced by a cell of another
        /// type.
        /// </summary>
        private DataGridBralarexIconTextCell DataGridBralarexIconTextCellTemplate
        {
            get { return this.CellTemplate as DataGridBralarexIconTextCell; }
        }
        /// <summary>
        /// Exposes the size cached by the Image setter to code in the same assembly.
        /// </summary>
        internal Size ImageSize
        {
            get { return imageSize; }
        }
        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region finestra generata dal progettista dei componenti
        /// <summary>
        /// Metodo obbligatorio per il supporto della finestra di progettazione - non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    public class DataGridBralarexIconTextCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        /// <summary>
        /// The image last chosen for drawing; Paint reassigns it on every call.
        /// </summary>
        private Image imageValue;
        /// <summary>
        /// The icons for a true value and for any other value; the constructor loads both through
        /// LoadImages.
        /// </summary>
        private Image imageValueTrue;
        private Image imageValueFalse;
        private Size imageSize;
        private System.ComponentModel.IContainer components = null;
        public DataGridBralarexIconTextCell() : base()
        {
            LoadImages();
        }
        /// <summary>
        /// Copies only the current image and its size. The true/false pair is whatever the new
        /// instance got when it was built.
        /// </summary>
        public override object Clone()
        {
            DataGridBralarexIconTextCell c = base.Clone() as DataGridBralarexIconTextCell;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }
        /// <summary>
        /// With no owning column, or an owning column of another type, only the cell's own image is
        /// returned. Otherwise a null own image falls back to the column's Image.
        /// </summary>
        public Image Image
        {
            get
            {
                if (this.OwningColumn == null ||
                    this.OwningDataGridBralarexIconTextColumn == null)
                {
                    return this.imageValue;
                }
                else
                {
                    return (this.imageValue == null) ?
                    this.OwningDataGridBralarexIconTextColumn.Image :
                    this.imageValue;
                }
            }
            // Like the column setter, but it pads this cell's Style, with the left side set to the
            // image width and the other sides taken from InheritedStyle.
            set
            {
                if (this.imageValue != value)
                {
                    this.imageValue = value;
                    this.imageSize = value.Size;
                    Padding inheritedPadding = this.InheritedStyle.Padding;
                    this.Style.Padding = new Padding(imageSize.Width,
                    inheritedPadding.Top, inheritedPadding.Right,
                    inheritedPadding.Bottom);
                }
            }
        }
        /// <summary>
        /// Background, text and borders are drawn first so the icon ends up on top.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Only a boxed boolean true picks the true icon. False, null, strings and every other
            // value pick the other one. Because this assignment replaces imageValue, the icon
            // drawn depends only on the value.
            if (value is bool && (bool)value)
            {
                imageValue = imageValueTrue;
            }
            else
            {
                imageValue = imageValueFalse;
            }
            if (this.imageValue != null)
            {
                // The graphics container and clip keep the unscaled image inside this cell's
                // bounds. EndContainer then restores the grid's previous clip for the cells
                // painted after this one.
                System.Drawing.Drawing2D.GraphicsContainer container = graphics.BeginContainer();
                graphics.SetClip(cellBounds);
                // The image is drawn at its own size from the cell's top-left corner, inside the
                // left padding set by the Image setters.
                graphics.DrawImageUnscaled(this.imageValue, cellBounds.Location);
                graphics.EndContainer(container);
            }
        }
        /// <summary>
        /// Null when the cell has no owning column or is hosted by a column of another type.
        /// </summary>
        private DataGridBralarexIconTextColumn OwningDataGridBralarexIconTextColumn
        {
            get { return this.OwningColumn as DataGridBralarexIconTextColumn; }
        }
        /// <summary>
        /// Public, so callers can reload the pair: the SAVE resource for true values and the stop
        /// resource for all others.
        /// </summary>
        public void LoadImages()
        {
            imageValueTrue = global::Bralarex.UserControls.Cs.Properties.Resources.SAVE;
            imageValueFalse = global::Bralarex.UserControls.Cs.Properties.Resources.stop;
        }

        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region finestra generata dal progettista dei componenti
        /// <summary>
        /// Metodo obbligatorio per il supporto della finestra di progettazione - non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
