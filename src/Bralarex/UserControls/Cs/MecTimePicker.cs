/*
 * Time-only picker that keeps the chosen clock time as an HHMMSS integer and a matching string,
 * and raises CambiaValore with both. Whenever the control's Value changes, the handler recomputes
 * both forms from Value, recolours the background and raises the event. Setting
 * OrarioMatematicoINT goes the other way: it rebuilds Value as today at that time, and that change
 * then runs the same handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DalvoNor;

namespace Bralarex.UserControls.Cs
{
	public class MecTimePicker : DateTimePicker
	{
		/// <summary>
		/// Chooses the background each value change paints: Orange when true, Beige when false.
		/// </summary>
		private bool bObbligatorio = true;
		private bool bErrore = false;
		private int iOrarioMatematicoINT;
		private string sOrarioMatematicoSTR;
        private DataItaliana DataItaliana;

        private const int defaultData = 0;
		private const int maxTime = 235959;

		public event CambiaValore CambiaValore;

		/// <summary>
		/// True paints Coral and false paints White, but the next value change repaints Orange or
		/// Beige, replacing either colour.
		/// </summary>
		public bool Errore
		{
			get
			{ 
				return bErrore;
			}
			set
			{
				bErrore = value;
				if (value)
				{
					this.BackColor = Color.Coral;
				}
				else
				{
					this.BackColor = Color.White;
				}
			}
		}

		public bool Obbligatorio
		{
			get
			{ 
				return bObbligatorio;
			}
			set 
			{
				bObbligatorio = value;
			}
		}

		public int OrarioMatematicoINT
		{
			get
			{ 
				return iOrarioMatematicoINT;
			}
			// After storing the number, CambiaData moves Value to today at that time, which
			// refreshes the string form and raises CambiaValore.
			set
			{
				if (value != 0)
				{
					iOrarioMatematicoINT = value;
				}
				else
				{
					iOrarioMatematicoINT = 0;
				}
				CambiaData();
			}
		}

		public string OrarioMatematicoSTR
		{
			get
			{ 
				return sOrarioMatematicoSTR;
			}
			set 
			{
				sOrarioMatematicoSTR = value;
			}
		}

		public MecTimePicker()
		{
			InitializeComponent();
			Oggi();
		}

		private void InitializeComponent()
		{
			this.Format = DateTimePickerFormat.Custom;
			this.CustomFormat = "HH:mm:ss";
			this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.Size = new Size(96, 20);
			this.Name = "BRALAREXTIME";
			this.BackColor = Color.Beige;
			this.ShowUpDown = true;
			this.ValueChanged += new EventHandler(this.MekDataData_ValueChanged);
		}

		/// <summary>
		/// Both forms are read from Value's time of day, so the date part does not affect them.
		/// </summary>
		private void MekDataData_ValueChanged(object sender, EventArgs e)
		{
			iOrarioMatematicoINT = TrovaOrarioMatematico(this.Value.Date);
			sOrarioMatematicoSTR = TrovaOrarioMatematicoSTR(this.Value.Date);
			if (bObbligatorio)
			{
				this.BackColor = Color.Orange;
			}
			else
			{
				this.BackColor = Color.Beige;
			}
			PassaString();
		}

		/// <summary>
		/// Only minutes and seconds are padded to two digits, so 9:05:07 gives "90507" and 14:05:07
		/// gives "140507".
		/// </summary>
		private string TrovaOrarioMatematicoSTR(DateTime data)
		{
			string sSecondi;
			if (Value.Second.ToString().Length == 1)
			{
				sSecondi = "0" + Value.Second.ToString();
			}
			else
			{
				sSecondi = Value.Second.ToString();
			}
			string sMinuti;
			if (Value.Minute.ToString().Length == 1)
			{
				sMinuti = "0" + Value.Minute.ToString();
			}
			else
			{
				sMinuti = Value.Minute.ToString();
			}
			return Value.Hour.ToString() + sMinuti + sSecondi;
		}

		/// <summary>
		/// Weights each part by place value, so 14:05:07 gives 140000 + 500 + 7 = 140507.
		/// </summary>
		private int TrovaOrarioMatematico(DateTime data)
		{
			int iOre = Value.Hour * 10000;
			int iMinuti = Value.Minute * 100;

			return iOre + iMinuti + Value.Second;
		}

		/// <summary>
		/// The number's decimal string is split into hour, minute and second by the DataItaliana
		/// helpers; parts outside a valid clock time make the DateTime constructor throw.
		/// </summary>
		private void CambiaData()
		{
			int iAnno = System.DateTime.Now.Year;
			int iMese = System.DateTime.Now.Month;
			int iGiorno = System.DateTime.Now.Day;

			DataItaliana data = new DataItaliana();
			int iOre = 0;
			int iMinuti = 0;
			int iSecondi = 0;

			iOre = Convert.ToInt32(data.mostraOraItaliano(OrarioMatematicoINT.ToString()));
			iMinuti = Convert.ToInt32(data.mostraMinutiItaliano(OrarioMatematicoINT.ToString()));
			iSecondi = Convert.ToInt32(data.mostraSecondiItaliano(OrarioMatematicoINT.ToString()));

			DateTime dData = new DateTime(iAnno, iMese, iGiorno, iOre, iMinuti, iSecondi);
			Value = dData;
			this.Refresh();
		}

		/// <summary>
		/// Each of these date helpers sets a midnight value, so the time shown and derived is
		/// 00:00:00.
		/// </summary>
		public void FineAnno()
		{
			DateTime dData = new DateTime(DateTime.Now.Year, 12, 31);
			Value = dData;
		}

		public void FineMese()
		{
            if (DataItaliana == null)
                DataItaliana = new DataItaliana();
			string sGiorniMese = DataItaliana.UltimoGiornoMese(DateTime.Now.Month.ToString(), DateTime.Now.Year);
			DateTime dData = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Convert.ToInt32(sGiorniMese));
			Value = dData;
		}

		public void InizioAnno()
		{
			DateTime dData = new DateTime(DateTime.Now.Year, 1, 1);
			Value = dData;
		}

		public void InizioMese()
		{
			DateTime dData = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			Value = dData;
		}

		public void InizioSecolo()
		{
			DateTime dData = new DateTime(2000, 1, 1);
			Value = dData;
		}

		public void Oggi()
		{
			DateTime dData = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			Value = dData;
		}

		/// <summary>
		/// Raises the event only when a handler is attached, passing the latest stored forms.
		/// </summary>
		public void PassaString()
		{
			if (CambiaValore != null)
			{
				CambiaValore(this, new CambiaValoreEventArgs(iOrarioMatematicoINT, sOrarioMatematicoSTR));
			}
		}

		/// <summary>
		/// Both values are HHMMSS integers, whose numeric order matches clock order, so 93000
		/// (9:30:00) is earlier than 141500 (14:15:00).
		/// </summary>
		public bool NonPassata()
		{
            if (DataItaliana == null)
                DataItaliana = new DataItaliana();
			if (this.OrarioMatematicoINT >= DataItaliana.OraAdessoMatematicaInt() )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Also true when the stored time equals the current time.
		/// </summary>
		public bool NonFutura()
		{
            if (DataItaliana == null)
                DataItaliana = new DataItaliana();
			if (this.OrarioMatematicoINT <= DataItaliana.OraAdessoMatematicaInt() )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
