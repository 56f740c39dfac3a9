using System;
using System.Data;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Company calendar (CALENDARIODETTAGLI): one row per day, DATA as yyyymmdd and LAVORATIVO 'S' on working days.
	/// </summary>
	public class TabellaCalendario : TabellaDatabase
	{
		public TabellaCalendario(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "CALENDARIODETTAGLI")
		{
		}

		/// <summary>
		/// Working days from today up to and including the given date; 0 for a date already past.
		/// </summary>
		public int GiorniLavorativi(int data)
		{
			DataTable dt = ComandoParametri.Leggi(DatiTabella,
				"SELECT COUNT(*) AS GIORNI FROM CALENDARIODETTAGLI WHERE LAVORATIVO = 'S' AND DATA >= @p0 AND DATA <= @p1",
				Bralarex.TimeFunction.Port.TimeClassStatic.DataOggiMatematicaInt(), data);
			return Convert.ToInt32(dt.Rows[0]["GIORNI"]);
		}

		/// <summary>
		/// First working day after the given date; 0 when the calendar holds none.
		/// </summary>
		public int DataGiornoLavorativoSuccessivo(int data)
		{
			DataTable dt = ComandoParametri.Leggi(DatiTabella,
				"SELECT MIN(DATA) AS GIORNO FROM CALENDARIODETTAGLI WHERE LAVORATIVO = 'S' AND DATA > @p0", data);
			object giorno = dt.Rows[0]["GIORNO"];
			return giorno == DBNull.Value ? 0 : Convert.ToInt32(giorno);
		}
	}
}
