using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
namespace Bralarex.TimeFunction.Port
{
	/// <summary>
	/// Classe dedicata ai problemi di data e ora, serve principalmente per convertire
	/// una data in formato italiano in data matematica e viceversa, le date sono salvate
	/// in formato numerico per facilitarne la memorizzazione o il confronto.
	/// 
	/// Sono presenti anche alcuni metodi utili per l'estrazione dei dati
	/// 
	/// Le date sono nel formato
	/// 20040612 
	/// Che si legge così
	/// 					12 giugno 2004
	/// 
	/// Le ore sono nel formato
	/// 122030   
	/// </summary>
	public class TimeClass
	{
	
		/// <summary>
		/// The Math* helpers share one convention: yyyyMMdd for dates and HHmmss for times, both in
		/// 24-hour form. For example, 12 June 2004 at 12:20:30 becomes 20040612 and 122030.
		/// </summary>
		public int MathDateNow()
		{
			return MathDate(DateTime.Now);
		}
		public int MathTimeNow()
		{
			return MathTime(DateTime.Now);
		}
		public Int64 MathDateTimeNow()
		{
			return MathDateTime(DateTime.Now);
		}
		/// <summary>
		/// Estrae la data matematica da una data passata come parametro
		/// </summary>
		/// <returns>Data matematica</returns>
		public int MathDate(DateTime dt)
		{
			try
			{
				string mioValore = dt.ToString("yyyyMMdd");
				// Any exception during the conversion is reported as 0, so callers can treat 0 as
				// "no date".
				return Convert.ToInt32(mioValore);
			}
			catch(Exception)
			{	
				return 0;
			}
		}

		/// <summary>
		/// A string whose length is not 10 does not give 0 here. DammiDateTime_da_ISO8601 returns
		/// today for it, so the result is today's date. 0 comes only from an exception.
		/// </summary>
		public int MathDate_da_ISO8601(string dataISO8601)
		{
			try
			{
                DateTime dt = DammiDateTime_da_ISO8601(dataISO8601);
				string mioValore = dt.ToString("yyyyMMdd");
				return Convert.ToInt32(mioValore);
			}
			catch(Exception)
			{	
				return 0;
			}
		}
		/// <summary>
		/// Estrae l'ora matematica da una data passata come parametro
		/// </summary>
		/// <returns>Data matematica</returns>
		public int MathTime(DateTime dt)
		{
			try
			{
				string mioValore = dt.ToString("HHmmss");
				// The leading zero is lost in the int, so 09:05:00 becomes 90500. The
				// mostra*Italiano helpers pad such five-digit values back to six digits.
				return Convert.ToInt32(mioValore);
			}
			catch(Exception)
			{	
				return 0;
			}
		}
		/// <summary>
		/// Estrae la data ora matematica da una data passata come parametro
		/// </summary>
		/// <returns>Data matematica</returns>
		public Int64 MathDateTime(DateTime dt)
		{
			try
			{
				// Fourteen digits do not fit in an int. 20040612122030 is far above 2,147,483,647,
				// which is why this returns Int64.
				string mioValore = dt.ToString("yyyyMMddHHmmss");
				return Convert.ToInt64(mioValore);
			}
			catch(Exception)
			{	
				return 0;
			}
		}

		/// <summary>
		/// Visualizza l'anno corrente
		/// </summary>
		/// <returns></returns>
		public int AnnoCorrente()
		{
			return DateTime.Now.Year;
		}

		/// <summary>
		/// Visualizza l'anno corrente a 2 cifre
		/// </summary>
		/// <returns></returns>
		public int AnnoCorrente2()
		{
			// A year before 2000 gives a negative value. For example, 2024 gives 24.
			return DateTime.Now.Year-2000;
		}

		/// <summary>
		/// Verifica se l'anno passato come parametro è bisestile
		/// </summary>
		/// <param name="anno">anno da verificare</param>
		/// <returns>Ritorna 0 se l'anno non è bisestile, 1 altrimenti</returns>
		public int AnnoBisestile(int anno)
		{
			int bisestile=0;
			
			if(anno%400==0)
			{
				bisestile=1;
			}
			else
			{
				if(anno%100 != 0 && anno%4==0)
					bisestile=1;
			}			
			// The result is 1 or 0, not a bool, and callers compare it against 0.
			return bisestile;
		}
		/// <summary>
		/// Espresso in giorni il mese passato come argomento
		/// </summary>
		/// <param name="mese">Mese da considerare</param>
		/// <param name="anno">anno di competenza</param>
		/// <returns>Ritorna i giorni del mese passato come argomento</returns>
		public int GiorniMeseAnno(int mese,int anno)
		{
			int estensione=31;
			switch (mese)
			{
				case 2:
					// Passing year 0 forces 28 days without calling AnnoBisestile.
					if (anno==0 || AnnoBisestile(anno)==0)
						estensione=28;
					else
						estensione=29;
						break;
				case 4:
					estensione=30;
					break;
				case 6:
					estensione=30;
					break;
				case 9:
					estensione=30;
					break;
				case 11:
					estensione=30;
					break;
				// Any month outside 2, 4, 6, 9 and 11 gives 31, including invalid values such as 0
				// or 13.
				default:
					estensione=31;
					break;
			}
			return estensione;
		}
		/// <summary>
		/// Calcola la data matematica corrispondente al primo 
		/// dell'anno passato come parametro
		/// </summary>
		/// <param name="anno4">Anno a 4 cifre 2003, se nullo viene usato l'anno corrente</param>
		/// <returns>Data matematica</returns>
		public int PrimoGiornoAnno(int? anno4)
		{
			// For example, 2003 gives 2003*10000 + 101 = 20030101. A null year uses the current
			// year.
			return (anno4 ?? AnnoCorrente()) * 10000 + 101;
		}
		/// <summary>
		/// Calcola la data italiana passando come parametro la data matematica
		/// </summary>
		/// <param name="dataorariomatematico">Valore int o long rappresentante la data e l'ora matematica</param>
		/// <returns>Ritorna una DateTime</returns>
		public DateTime DammiDateTime(int dataorariomatematico)
		{
			// Zero, negative values and any length other than 8 or 14 give DateTime.Now instead of
			// an error. Out-of-range parts such as month 13 throw from the DateTime constructor.
			if(dataorariomatematico>0)
			{
				string mioValore = dataorariomatematico.ToString();
				switch (mioValore.Length)
				{
					case 8:
						return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)));
					// An int has at most ten digits, so only the 8-digit case can ever match in
					// this overload.
					case 14:
						return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2)));
					default:
						return DateTime.Now;
				} 
			}
			else
				return DateTime.Now;
		}
		/// <summary>
		/// Sovrascrive il metodo DammiDateTime(int dataorariomatematico)
		/// </summary>
		/// <param name="dataorariomatematico"></param>
		/// <returns></returns>
		public DateTime DammiDateTime(Int64 dataorariomatematico)
		{
			if(dataorariomatematico>0)
			{
				// An 8-digit value gives midnight of that day. A 14-digit value also carries
				// hours, minutes and seconds.
				string mioValore = dataorariomatematico.ToString();
				switch (mioValore.Length)
				{
					case 8:
						return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)));
					case 14:
						return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2)));
					default:
						return DateTime.Now;
				} 
			}
			else
				return DateTime.Now;
		}
        /// <summary>
        /// Rende una DateTime partendo da una data in formato ISO 8601 (yyyy-MM-dd)
        /// </summary>
        /// <param name="dataISO8601">Data in formato ISO 8601</param>
        /// <returns></returns>
        public DateTime DammiDateTime_da_ISO8601(string dataISO8601)
        {
            // A null argument throws here. Only the length is checked. The characters at positions
            // 4 and 7 are skipped without checking, so "2004/06/12" is read the same as
            // "2004-06-12".
            if (dataISO8601.Length>0)
            {
                string mioValore = dataISO8601;
                switch (mioValore.Length)
                {
                    case 10:
                        return new DateTime(Convert.ToInt32(mioValore.Substring(0, 4)), Convert.ToInt32(mioValore.Substring(5, 2)), Convert.ToInt32(mioValore.Substring(8, 2)));
                    default:
                        return DateTime.Now;
                }
            }
            else
                return DateTime.Now;
        }
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <returns>string</returns>
		public string DataOrarioNormale(int dataorariomatematico)
		{
			return DataOrarioNormale(dataorariomatematico,"it-IT");
		}
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <param name="langCulture">Lingua e cultura es. it-IT</param>
		/// <returns>Una stringa</returns>
		public string DataOrarioNormale(int dataorariomatematico, string langCulture)
		{
			return DataOrarioNormale(dataorariomatematico,langCulture,null);
		}
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <param name="langCulture">Risorsa linguistica es. it-IT (Italiano Italia)</param>
		/// <param name="tipoOutput">Tipo di Format od- es. (d formato corto dd/mm/yyyy, D formato lungo)</param>
		/// <returns>Una stringa</returns>
		public string DataOrarioNormale(int dataorariomatematico, string langCulture, string tipoOutput)
		{
			if(dataorariomatematico>0)
			{
				string mioValore = dataorariomatematico.ToString();
				// An empty or blank culture falls back to it-IT. An unknown culture name throws
				// from the CultureInfo constructor.
				if(langCulture==null || langCulture.Trim().Length==0)
					langCulture="it-IT";
				System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(langCulture);
				if(tipoOutput==null  || tipoOutput.Trim().Length==0)
				{
					switch (mioValore.Length)
					{
						// Without a format, dates use "d", the short date pattern. Date-times use
						// "g", the short date plus short time pattern, so the seconds are not
						// shown.
						case 8:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2))).ToString("d",cultureInfo);
						case 14:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2))).ToString("g",cultureInfo);
						default:
							// A positive value that is neither 8 nor 14 digits long gives an empty
							// string, the same as zero.
							return "";
					} 
				}
				else
				{
					switch (mioValore.Length)
					{
						case 8:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2))).ToString(tipoOutput,cultureInfo);
						case 14:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2))).ToString(tipoOutput,cultureInfo);
						default:
							return "";
					} 
				}
			}
			else
				return "";
		}
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <returns>Una stringa</returns>
		public string DataOrarioNormale(Int64 dataorariomatematico)
		{
			return DataOrarioNormale(dataorariomatematico,"it-IT");
		}
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <param name="langCulture">Lingua e cultura es. it-IT</param>
		/// <returns>Una stringa</returns>
		public string DataOrarioNormale(Int64 dataorariomatematico, string langCulture)
		{
			return DataOrarioNormale(dataorariomatematico,langCulture, null);
		}
		/// <summary>
		/// Rende in formato normale xxx/xx/xxxx le date e in formato xxx/xx/xxxx:xx:xx:xx le date ore
		/// </summary>
		/// <param name="dataorariomatematico">Data matematica o data ora matematica</param>
		/// <param name="langCulture">Risorsa linguistica es. it-IT (Italiano Italia)</param>
		/// <param name="tipoOutput">Tipo di Format od- es. (d formato corto dd/mm/yyyy, D formato lungo)</param>
		/// <returns>Una stringa</returns>
		public string DataOrarioNormale(Int64 dataorariomatematico, string langCulture, string tipoOutput)
		{
			// Same rules as the int overload. Here the 14-digit date-time form can actually
			// arrive.
			if(dataorariomatematico>0)
			{
				string mioValore = dataorariomatematico.ToString();
				if(langCulture==null || langCulture.Trim().Length==0)
					langCulture="it-IT";
				System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(langCulture);
				if(tipoOutput==null || tipoOutput.Trim().Length==0)
				{
					switch (mioValore.Length)
					{
						case 8:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2))).ToString("d",cultureInfo);
						case 14:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2))).ToString("g",cultureInfo);
						default:
							return "";
					} 
				}
				else
				{
					switch (mioValore.Length)
					{
						case 8:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2))).ToString(tipoOutput,cultureInfo);
						case 14:
							return new DateTime(Convert.ToInt32(mioValore.Substring(0,4)),Convert.ToInt32(mioValore.Substring(4,2)),Convert.ToInt32(mioValore.Substring(6,2)),Convert.ToInt32(mioValore.Substring(8,2)),Convert.ToInt32(mioValore.Substring(10,2)),Convert.ToInt32(mioValore.Substring(12,2))).ToString(tipoOutput,cultureInfo);
						default:
							return "";
					} 
				}
			}
			else
				return "";
		}
		/// <summary>
		/// Ritorna la data in formato ISO 8601 (yyyy-MM-dd)
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public string DammiDataISO8601(DateTime dt)
		{
			string mioValore = dt.ToString("yyyy-MM-dd");
			return mioValore;
		}
		/// <summary>
		/// Trasforma gli orari decimali in orari in ore, minuti
		/// </summary>
		/// <param name="tempo">Tempo in orario decimale</param>
		/// <param name="tipoTempoInIngresso">M per minuti/secondi, S per secondi</param>
		/// <returns>Ritorna il tempo in orario 1H30'30''</returns>
		public string CalcolaOre(double tempo, string tipoTempoInIngresso)
		{
			string mioValore="";
			double tempoRichiesto=tempo;
			//Taglia via dal tempo i centesimi
			tempo=Convert.ToDouble(decimal.Truncate(Convert.ToDecimal(tempo)));
			int  ore=0;
			int  minuti=0;
			int  secondi=0;
			if(tipoTempoInIngresso=="m" || tipoTempoInIngresso=="M")
			{
				// Zero and negative input leave every field at 0, and the result is an empty
				// string.
				if (tempo>0)
				{
					ore=Convert.ToInt32(Math.Floor(tempo/60));
					minuti=Convert.ToInt32(Math.Round(tempo-ore*60,0));
				}	
				//Se esiste ancora la differenza è normalmente la parte delle frazioni di minuto
				if (tempoRichiesto-tempo>0)
				{
					// For example, 90.5 minutes gives 1 hour, 30 minutes and 30 seconds, shown as
					// 1H:30':30".
					secondi=Convert.ToInt32((tempoRichiesto-tempo)*60);
				}
			}
			if(tipoTempoInIngresso=="s" || tipoTempoInIngresso=="S")
			{
				if (tempo>0)
				{
					//Asseganazione delle ore, minuti, secondi
					ore=Convert.ToInt32(Math.Floor(tempo/3600));
					minuti=Convert.ToInt32(Math.Floor((tempo - (ore * 3600))/60));
					secondi=Convert.ToInt32(Math.Round(tempo-(ore* 3600)-(minuti*60),0));
				}			
			}
			if (ore>0)
			{
				mioValore = mioValore + ore.ToString() + "H";
			}
			if(minuti>0)
			{
				if (ore>0)
					mioValore+=":";
				mioValore = mioValore +minuti.ToString() + "'";
			}
			if (secondi>0)
			{
				if (minuti>0)
					mioValore+=":";
				else
				{
					// When there are hours but no minutes, a zero-minute field is inserted.
					// For example, 60.5 gives 1H:0':30".
					if (ore>0)
						mioValore+=":0':";
				}
				mioValore = mioValore +secondi.ToString() + "\"";
			}
			return mioValore;
		}
		/// <summary>
		/// Trasforma gli orari decimali in orari in ore, minuti
		/// </summary>
		/// <param name="tempo">Tempo in orario decimale</param>
		/// <param name="tipoTempoInIngresso">M per minuti/secondi, S per secondi</param>
		/// <returns>Ritorna il tempo in orario 1H30'30''</returns>
		public string CalcolaOre(int tempo, string tipoTempoInIngresso)
		{
			return CalcolaOre(Convert.ToDouble(tempo),tipoTempoInIngresso);
		}
		/// <summary>
		/// Richiede una stringa come parametro e verifica se 
		/// questa stringa è un orario corretto, controlla le ore,
		/// i minuti e i secondi della stringa di orario espressa in forma italiana
		/// </summary>
		/// <param name="campoora">Stringa nel formato di Bralarex con il campo HHmmSS</param>
		/// <returns>Se l'orario è corretto rende true, altrimenti false</returns>
		public bool ControllaOrario(string campoora)
		{
			// The three pieces are taken after the padding rules of mostraOraItaliano, so a
			// five-digit time such as 93000 reads as 09, 30, 00.
			string ore=mostraOraItaliano(campoora);
			string minuti = mostraMinutiItaliano(campoora);
			string secondi = mostraSecondiItaliano(campoora);

			// Hours above 23, or minutes or seconds above 59, make the time invalid.
			if(Convert.ToInt32(ore)>23)
			{
				return false;
			}
			//Minuti
			if(minuti.Length>1)
			{
				if(Convert.ToInt32(minuti) > 59)
				{
					return false;
				}
			}
				//Secondi 
			if(secondi.Length>1)
			{
				if(Convert.ToInt32(secondi)>59)
				{
					return false;
				}
			}
			try 
			{
				// Only the hour, minute and second matter here. The date parts are fixed values
				// that are always valid.
				DateTime dt = new DateTime(DateTime.Now.Year, 1, 1, Convert.ToInt32(ore), Convert.ToInt32(minuti), Convert.ToInt32(secondi));
				return true;
			}
			catch
			{
				return false;
			}			
		}
		/// <summary>
		/// Somma giorni ad una data in formato matematico e ritora una data in formato matematico
		/// </summary>
		/// <param name="dataMatematicaPartenza">Data in formato matematico</param>
		/// <param name="giorni">giorni da aggiungere</param>
		/// <returns>Ritorna una data in formato matematico</returns>
		public int SommaGiorni(int dataMatematicaPartenza, int giorni)
		{
			DateTime dt;
			int lunghezza=dataMatematicaPartenza.ToString().Length;
			// Only an 8-digit date is handled. Any other value is returned unchanged, with no days
			// added.
			if(lunghezza==8)
			{
				dt = new DateTime(Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(0,4)),Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(4,2)),Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(6,2)));
			}
			else
				return dataMatematicaPartenza;
			//Asseganazione dei giorni alla data
			DateTime dt2 = dt.AddDays(giorni);
			return this.MathDate(dt2);
		}
		/// <summary>
		/// Verifica la differenza tra due date e mostra il risultato
		/// in un double in giorni.xxxx
		/// </summary>
		/// <param name="data1">data 1</param>
		/// <param name="data2">data 2</param>
		/// <returns>ritorna da giorni a giorni.x</returns>
		public double DifferenzaDate_Giorni(Int64 data1,Int64 data2)
		{
			//metto in minimo il numero più basso generando quello più alto in maximo
			Int64 minimo = Math.Min(data1,data2);
			// The order of the arguments does not matter. An 8-digit date is always numerically
			// smaller than a 14-digit one, so mixing the two forms makes the 8-digit one the
			// start.
			Int64 massimo = Math.Max(data1,data2);

			if(minimo > 0)
			{
				DateTime dtDataInizio = this.DammiDateTime(minimo);
				DateTime dtDataFine = this.DammiDateTime(massimo);
				TimeSpan td = (dtDataFine - dtDataInizio);
				// When 14-digit values are used, the time parts give a fractional result. For
				// example, twelve hours apart gives 0.5.
				return td.TotalDays;	
			}
			else
			{
				if(massimo > 0)
				{
					DateTime dtDataFine=this.DammiDateTime(massimo);
					//ritorno un valore calcolato sulla sola data finale
					return dtDataFine.Year * 365 + dtDataFine.Month * 31 + dtDataFine.Day;
				}
				else
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Verifica la differenza tra due date e mostra il risultato
		/// in un double in giorni.xxxx
		/// </summary>
		/// <param name="data1">data 1</param>
		/// <param name="data2">data 2</param>
		/// <returns>ritorna da giorni a giorni.x</returns>
		public double DifferenzaDate_Giorni(int data1,int data2)
		{
			//metto in minimo il numero più basso generando quello più alto in maximo
			int minimo = Math.Min(data1,data2);
			int massimo = Math.Max(data1,data2);

			if(minimo > 0)
			{
				DateTime dtDataInizio = this.DammiDateTime(minimo);
				DateTime dtDataFine = this.DammiDateTime(massimo);
				TimeSpan td = (dtDataFine - dtDataInizio);
				return td.TotalDays;	
			}
			else
			{
				if(massimo > 0)
				{
					DateTime dtDataFine=this.DammiDateTime(massimo);
					//ritorno un valore calcolato sulla sola data finale
					return dtDataFine.Year * 365 + dtDataFine.Month * 31 + dtDataFine.Day;
				}
				else
				{
					return 0;
				}
			}
		}
		/// <summary>
		/// Crea una data che punta alla fine dell'anno corrente
		/// </summary>
		/// <returns>DateTime</returns>
		public DateTime FineAnno()
		{
			DateTime dt = new DateTime(DateTime.Now.Year,12,31);
			return dt;
		}
		/// <summary>
		/// Crea una data che punta alla fine del mese corrente
		/// </summary>
		/// <returns>DateTime variabile di data</returns>
		public DateTime FineMese()
		{
			int giorniQuantiMese=1;
			// The length of February follows AnnoBisestile.
			giorniQuantiMese=this.GiorniMeseAnno(DateTime.Now.Month,DateTime.Now.Year);
			DateTime dt = new DateTime(DateTime.Now.Year,DateTime.Now.Month,giorniQuantiMese);
			return dt;
		}
		/// <summary>
		///  Ritorna una data che punta all'inizio del mese corrente
		/// </summary>
		public DateTime InizioMese()
		{
			DateTime dt = new DateTime(DateTime.Now.Year,DateTime.Now.Month, 1);
			return dt;	
		}
		/// <summary>
		/// Ritorna l'inizio anno dell'anno corrente
		/// </summary>
		/// <returns></returns>
		public DateTime InizioAnno()
		{
			DateTime dt = new DateTime(DateTime.Now.Year,1, 1);
			return dt;			
		}
		/// <summary>
		/// Cerca il valore finale del mese dell'anno corrente
		/// </summary>
		/// <param name="mese"></param>
		/// <param name="anno"></param>
		/// <returns></returns>
		public string UltimoGiornoMese(string mese, int anno)
		{
			// mese must be numeric text. Otherwise Convert.ToInt32 throws.
			return GiorniMeseAnno(Convert.ToInt32(mese), anno).ToString();
		}
		/// <summary>
		/// Ritorna la data matematica di oggi (formato int 4)
		/// </summary>
		/// <returns>Data matematica</returns>
		public string DataOggiMatematica()
		{
			return MathDateNow().ToString();
		}
		/// <summary>
		/// Ritorna la data matematica di oggi (formato int 4)
		/// </summary>
		/// <returns>Data matematica</returns>
		public int DataOggiMatematicaInt()
		{
			return MathDateNow();
		}
		/// <summary>
		/// Ritorna la data di oggi nel formato giorno/mese/anno
		/// </summary>
		/// <returns>ritorna un stringa</returns>
		public string DataOggiItaliano()
		{
			// Day and month are not padded, so 5 March 2004 gives "5/3/2004".
			return DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
		}
		/// <summary>
		/// Ritorna l'anno usufruibile in documento, 
		/// che sarà a 2 cifre, l'anno completo - 2000
		/// </summary>
		/// <returns>ritorna un int</returns>
		public int AnnoDocumento()
		{
			// For example, 2024 gives 24. This is the same value as AnnoCorrente2.
			return AnnoCorrente()-2000;
		}
		/// <summary>
		/// Visualizza il nome del mese indicato dal parametro mese
		/// </summary>
		/// <param name="mese"></param>
		/// <returns>Stringa corrispondente al nome del mese</returns>
		public string NomeMese(int mese)
		{
			string mioValore = "";
			switch(mese)
			{
				case 1 :
					mioValore = "Gennaio";
					break;
				case 2:
					mioValore = "Febbraio";
					break;
				case 3:
					mioValore = "Marzo";
					break;
				case 4:
					mioValore = "Aprile";
					break;
				case 5:
					mioValore = "Maggio";
					break;
				case 6:
					mioValore = "Giugno";
					break;
				case 7:
					mioValore = "Luglio";
					break;
				case 8:
					mioValore = "Agosto";
					break;
				case 9:
					mioValore = "Settembre";
					break;
				case 10:
					mioValore = "Ottobre";
					break;
				case 11:
					mioValore = "Novembre";
					break;
				case 12:
					mioValore = "Dicembre";
					break;
			}
			// Any month outside 1 to 12 gives an empty string.
			return mioValore;
		}

		/// <summary>
		/// Visualizza a due cifre solamente l'anno della data di Bralarex
		/// </summary>
		/// <param name="data">data di Bralarex</param>
		/// <returns></returns>
		public string mostraAnnoItaliano(string data)
		{
			// Only an exact 8-character date is split. Any other length gives an empty string.
			if(data.Length == 8)
			{	
				return data.Substring(2,2);
			}		
			else 
				return "";
		}
		/// <summary>
		/// Mostra l'anno di bralarex in formato stringa a 4 cifre
		/// </summary>
		/// <param name="data">datatime di bralarex</param>
		/// <returns>Stringa con</returns>
		public string mostraAnnoItaliano4caratteri(string data)
		{
			if(data.Length == 8)
			{	
				return data.Substring(0,4);
			}		
			else 
				return "";
			
		}
		/// <summary>
		/// Mostra l'anno di bralarex in formato stringa a 4 cifre
		/// </summary>
		/// <param name="data">datatime di bralarex</param>
		/// <returns></returns>
		public string mostraAnnoItaliano4caratteri(int data)
		{
			return mostraAnnoItaliano4caratteri(data.ToString());			
		}
		/// <summary>
		/// Mostra il che mese si riferisce alla data matematica
		/// </summary>
		/// <param name="data">Data Matematica</param>
		/// <returns>Il mese a 2 cifre in formato string</returns>
		public string mostraMeseItaliano(string data)
		{
			if(data.Length == 8)
			{	
				return data.Substring(4,2);
			}
			else
				return "";
			
		}
		/// <summary>
		/// Mostra il che giorno si riferisce la data matematica
		/// </summary>
		/// <param name="data">Data Matematica</param>
		/// <returns>Ritorna la data a 2 cifre in formato string</returns>

		public string mostraGiornoItaliano(string data)
		{
			if(data.Length == 8)
			{	
				return data.Substring(6,2);
			}
			else
				return "";
		}
		/// <summary>
		/// Estrae la data in formato americano
		/// </summary>
		/// <param name="datamatematica">Data in formato matematico</param>
		/// <returns></returns>
		public string mostraDataInglese (string datamatematica)
		{
			// An empty string or "0" gives "0". For example, "20040612" gives "06/12/2004". A
			// value that is not 8 characters long gives "//".
			if(datamatematica.Length > 0  &&  datamatematica!="0")
			{
				return mostraMeseItaliano(datamatematica)+ "/" +mostraGiornoItaliano(datamatematica)+ "/" +mostraAnnoItaliano4caratteri(datamatematica);
			}
			else 
				return "0";
		}
		/// <summary>
		/// Estrae la data in formato francese ed italiano
		/// </summary>
		/// <param name="datamatematica">Data in formato matematico</param>
		/// <returns></returns>
		public string mostraDataItaliana (string datamatematica)
		{
			// For example, "20040612" gives "12/06/2004". An empty string or "0" gives "0".
			if(datamatematica.Length > 0  &&  datamatematica!="0")
			{
				return mostraGiornoItaliano(datamatematica)+ "/" +mostraMeseItaliano(datamatematica)+ "/" +mostraAnnoItaliano4caratteri(datamatematica);
			}
			else 
				return "0";
		}
		/// <summary>
		/// Ottimizza l'orario degli MRP nel formato HHmmSS nella classe troviamo anche il metodo di 
		/// ricerca ore italiano che lo riporta molto bene in formato HH:mm:SS dove si mette il 
		/// separatore dell'ora
		/// </summary>
		/// <param name="campoora">
		/// Orario allocato fisicamente dall'utente
		/// </param>
		/// <returns>Stringa con il carattere delle ore</returns>
		public string mostraOraItaliano(string campoora)
		{
			string risultato="";
			string oraelaborata="";
		
			risultato=campoora;
			// This pads to six characters. "530" becomes "000530", "1230" becomes "001230" and
			// "93000" becomes "093000". A single digit is read as the hour, so "9" becomes
			// "090000". A length of 2, or of 6 and above, is used as it is.
			switch (campoora.Length)
			{
                case 1:
                    risultato = "0" + risultato + "0000";
                    break;
                case 3:
                    risultato = "000" + risultato;
                    break;
                case 4:
                    risultato = "00" + risultato;
                    break;
                case 5:
                    risultato = "0" + risultato;
                    break;
            }
			
			// An empty string throws here, because Substring needs at least two characters.
			oraelaborata=risultato.Substring(0,2);		
			return oraelaborata;
		}
		/// <summary>
		/// Presenta formattato in modo corretto un orario passato come argomento
		/// utilizza il metodo ControllaOrario
		/// </summary>
		/// <param name="campoora">Stringa che rappresenta l'orario formattato in questo modo campoora=mostraOraItaliano(campoora) + ":" + mostraMinutiItaliano(campoora) + ":" + mostraSecondiItaliano(campoora)</param>
		/// <returns>Ritorna l'orario formattato in modo corretto</returns>
		public string Forario(string campoora)
		{
			string risultato="";
			// The string is built even when the check fails. In that case "00:00:00" is returned
			// instead.
			risultato=mostraOraItaliano(campoora) + ":" + mostraMinutiItaliano(campoora) + ":" + mostraSecondiItaliano(campoora);
			if(this.ControllaOrario(campoora))
				return risultato;
			else
				return "00:00:00";
		}
		/// <summary>
		/// Ottimizza l'orario degli MRP nel formato HHmmSS nella classe 
		/// troviamo anche il metodo di ricerca ore italiano che lo 
		/// riporta molto bene in formato HH:mm:SS dove si mette 
		/// il separatore dell'ora
		/// </summary>
		/// <param name="campoora">Orario allocato fisicamente dall'utente</param>
		/// <returns>Rende il campo dei minuti calcolato in modo corretto per Bralarex</returns>
		public string mostraMinutiItaliano(string campoora)
		{
			string risultato="";
			string minutielaborati="";
		
			risultato=campoora;
			switch (campoora.Length)
			{
				case 1:
					risultato = "0" + risultato + "0000";
					break;
				case 3:
					risultato = "000" + risultato;
					break;
				case 4:
					risultato = "00" + risultato;
					break;
				case 5:
					risultato = "0" + risultato;
					break;
			}
			
			// This needs at least four characters after padding. A two-character input throws
			// here.
			minutielaborati=risultato.Substring(2,2);		
			return minutielaborati;
		}
		/// <summary>
		/// Ottimizza l'orario degli MRP nel formato HHmmSS nella classe 
		/// troviamo anche il metodo di ricerca secondi italiano che lo 
		/// riporta molto bene in formato 00 dove si mette il separatore dell'ora
		/// </summary>
		/// <param name="campoora">Orario allocato fisicamente dall'utente</param>
		/// <returns>Rende il campo dei secondi calcolato in modo corretto per Bralarex</returns>
		public string mostraSecondiItaliano(string campoora)
		{
			string risultato="";
			string secondielaborati="";
		
			risultato=campoora;
			switch (campoora.Length)
			{
				case 1:
					risultato = "0" + risultato + "0000";
					break;
				case 3:
					risultato = "000" + risultato;
					break;
				case 4:
					risultato = "00" + risultato;
					break;
				case 5:
					risultato = "0" + risultato;
					break;
			}
			// This needs six characters after padding. Inputs of length 2 or 4 throw here.
			secondielaborati=risultato.Substring(4,2);		
			return secondielaborati;
		}
		/// <summary>
		/// Questa funzione calcola in centesimi una variabile di tipo double non un intero per favorire
		/// il calcolo del tempo, serve per smussare il problema dei minuti
		/// </summary>
		/// <param name="minuti">Minuti trascorsi variabile double</param>
		/// <returns>Centesimi ad una variabile double</returns>
		public double calcolaoreCentesimi(double minuti)
		{
			double risultato=0;
			double ore=0;
			double minutirimanenti=0;
			if(minuti>0)
			{
				ore=Math.Floor(minuti/60);
				// The remaining minutes become a fraction of an hour. For example, 135 gives 2 +
				// 15/60 = 2.25, rounded to three decimals. Zero or negative input gives 0.
				minutirimanenti=(minuti - (ore * 60)) / 60;
			}
			risultato=ore+minutirimanenti;
			return Math.Round(risultato,3);
		}
		/// <summary>
		/// Questa funzione calcola le ore a partire i minuti
		/// un metodo di calcolo semplice
		/// </summary>
		/// <param name="minuti">
		///  minuti trascorsi int "5903", "123" 
		/// </param>
		/// <returns>
		///  Restituisce in ore i minuti parametrizzati, formato stringa
		/// </returns>
		public string calcolaore(int minuti)
		{
			return calcolaore(Convert.ToDouble(minuti));
		}
		/// <summary>
		/// Questa funzione calcola le ore a partire i minuti
		/// un metodo di calcolo semplice
		/// </summary>
		/// <param name="minuti"> 
		/// minuti trascorsi double "5903.56666666", "123.66666666"
		/// </param>
		/// <returns>
		///  Restituisce in ore i minuti parametrizzati, formato stringa
		/// </returns>
		public string calcolaore(double minuti)
		{
			string risultato="";
			int ore=0;
			int minutirimanenti=0;
			// Zero or negative input gives "0H : 0'".
			if(minuti>0)
			{
				ore=Convert.ToInt32(Math.Floor(Convert.ToDouble(minuti/60)));
				minutirimanenti=Convert.ToInt32(Math.Round(Convert.ToDouble(minuti - (ore * 60)),0));
			}
			risultato=ore.ToString() + "H : " + minutirimanenti.ToString()+ "'";
			return risultato;
		}
		/// <summary>
		/// Ottiene in string un valore dell'ora matematica attuale
		/// </summary>
		public string OraAdessoMatematica()
		{
			return MathTimeNow().ToString();
		}

		/// <summary>
		/// Ottiene in int un valore dell'ora matematica attuale
		/// </summary>
		/// <returns>0 se non valida l'ora, int horario dell'orario corrente matematico</returns>
		public int OraAdessoMatematicaInt()
		{
			// MathTimeNow always gives a non-empty string, so the length check never leads to the
			// 0 return.
			string yy = MathTimeNow().ToString();
			if(yy.Length>0)
			{
				return Convert.ToInt32(yy);
			}
			return 0;			
		}
		/// <summary>
		/// creo una classe globale che rende una data ora dallo string di Bralarex
		/// </summary>
		/// <param name="datamatematica"></param>
		/// <returns></returns>
		public DateTime VediDataItaliana(string datamatematica)
		{
			DateTime risultato;
			// A non-empty string that is not 8 characters long makes the mostra* helpers return
			// "", and Convert.ToInt32 then throws. An empty string gives 1 January of the current
			// year.
			if(datamatematica.Length > 0)
			{
				risultato = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),Convert.ToInt32(mostraMeseItaliano(datamatematica)),Convert.ToInt32(mostraGiornoItaliano(datamatematica)));
			}
			else
			{
				risultato=new DateTime(DateTime.Now.Year,1,1);
			}
			return risultato;
		}
		/// <summary>
		/// rende una DateTime partendo da una data matematica
		/// </summary>
		/// <param name="datamatematica"></param>
		/// <returns></returns>
		public DateTime VediDataItaliana(int datamatematica)
		{
			return VediDataItaliana(datamatematica.ToString());
		}
		/// <summary>
		///		creo una classe globale che rende una dataora dallo string di Bralarex,
		///		in formato string non aggiunge i caratteri di separazione vuole
		///		la stringa formata compessiva in formato della data matematica
		/// </summary>
		/// <param name="datamatematica">Formato data matematica int 4 4 2 2 es: 20040612  = 12 giugno 2004</param>
		/// <param name="campoora">HHmmSS in formato string es: 123055</param>
		/// <returns>DateTime creata a partire da una data e un orario formato matematico</returns>
		public DateTime VediDataItaliana(string datamatematica, string campoora)
		{
			DateTime risultato;
			// An empty time gives midnight of the date. An empty date gives midnight on 1 January
			// of the current year, whatever the time is.
			if(datamatematica.Length > 0 && campoora.Length>0)
			{
				risultato = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),Convert.ToInt32(mostraMeseItaliano(datamatematica)),Convert.ToInt32(mostraGiornoItaliano(datamatematica)),Convert.ToInt32(mostraOraItaliano(campoora)),Convert.ToInt32(mostraMinutiItaliano(campoora)),Convert.ToInt32(mostraSecondiItaliano(campoora)));
				return risultato;
			}
			else
			{
				if(datamatematica.Length>0)
				{
					risultato = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),Convert.ToInt32(mostraMeseItaliano(datamatematica)),Convert.ToInt32(mostraGiornoItaliano(datamatematica)),0,0,0);
					return risultato;
				}
				else
				{
					return new DateTime(DateTime.Now.Year,1,1,0,0,0);
				}
			}
		}
		/// <summary>
		///		creo una classe globale che rende una dataora dallo string di Bralarex,
		///		in formato string non aggiunge i caratteri di separazione vuole
		///		la stringa formata compessiva in formato della data matematica
		/// </summary>
		/// <param name="datamatematica">Formato data matematica int 4 4 2 2 es: 20040612  = 12 giugno 2004</param>
		/// <param name="campoora">HHmmSS in formato string es: 123055</param>
		/// <returns>DateTime creata a partire da una data e un orario formato matematico</returns>
		public DateTime VediDataItaliana(int datamatematica, string campoora)
		{	
			return VediDataItaliana(datamatematica.ToString(), campoora);
		}
		/// <summary>
		///		creo una classe globale che rende una dataora dallo string di Bralarex,
		///		in formato string non aggiunge i caratteri di separazione vuole
		///		la stringa formata compessiva in formato della data matematica
		/// </summary>
		/// <param name="datamatematica">Formato data matematica int 4 4 2 2 es: 20040612  = 12 giugno 2004</param>
		/// <param name="campoora">HHmmSS in formato int es: 123055</param>
		/// <returns>DateTime creata a partire da una data e un orario formato matematico</returns>
		public DateTime VediDataItaliana(int datamatematica, int campoora)
		{
			return VediDataItaliana(datamatematica.ToString(), campoora.ToString());
		}
		/// <summary>
		/// Aggiunta di un metodo che mostra la data componendolo in una variabile
		/// di tipo int 
		/// </summary>
		/// <param name="dt">Data</param>
		/// <returns>Int con la data</returns>
		public int MostraDataMatematica(DateTime dt)
		{
			return MathDate(dt);
		}

		/// <summary>
		/// Aggiunta di un metodo che mostra la data componendolo in una variabile
		/// di tipo int 
		/// </summary>
		/// <param name="dt">Data</param>
		/// <returns>Int con la data</returns>
		public int MostraDataMatematica4caratteri(DateTime dt)
		{
			return MostraDataMatematica(dt);
		}
		/// <summary>
		/// Rende l'ora matematica in formato int
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public int MostraOrarioMatematico(DateTime dt)
		{
			return MathTime(dt);	
		}
		/// <summary>
		/// Rende l'ora matematica in formato string
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public string MostraOrarioMatematicoS(DateTime dt)
		{
			return MostraOrarioMatematico(dt).ToString();	
		}

		/// <summary>
		/// Questa funzione verifica se l'ora è più grande della data di confronto voluta,
		/// da usufruire per allarmi e funzioni di orari crititici, richiede due parametri
		/// di tipo DateTime, utilizza il TimeSpan
		/// </summary>
		/// <param name="mioValore"></param>
		/// <param name="valoreDiConfronto"></param>
		/// <returns>Standard return | -1 mioValore.Orario minore di valoreDiConfronto.Orario | 0 mioValore.Orario uguale a valoreDiConfronto.Orario | 1 mioValore.Orario maggiore di valoreDiConfronto.Orario |</returns>
		public int CompareTime(DateTime mioValore, DateTime valoreDiConfronto)
		{
			// Only the time of day is compared. The dates are ignored, so 23:00 yesterday counts
			// as greater than 08:00 today.
			return TimeSpan.Compare(mioValore.TimeOfDay, valoreDiConfronto.TimeOfDay);
		}
		/// <summary>
		/// Mostra l'orario in formato matematico
		/// </summary>
		/// <param name="ore">int ore</param>
		/// <param name="minuti">int minuti</param>
		/// <param name="secondi">int secondi</param>
		/// <returns></returns>
		public string MostraOrarioMatematicoInteri(int ore, int minuti, int secondi)
		{
			string ora = ore.ToString();
			string min  = minuti.ToString();
			string sec = secondi.ToString();

			// Each part is padded to two digits. For example, (9, 5, 0) gives "090500". Values
			// with three or more digits are not cut.
			if (ora.Length==1)
			{
				ora = "0" + ora;
			}
			if (min.Length==1)
			{
				min = "0" + min;
			}
			if (sec.Length==1)
			{
				sec = "0" + sec;
			}
			return ora + min + sec;
		}
		/// <summary>
		/// Dammi ora da centesimi
		/// </summary>
		/// <param name="centesimiOra"></param>
		/// <returns></returns>
		public string DammiOrarioDaCentesimiOra(double centesimiOra)
		{
			// Hours become seconds first. For example, 1.5 gives 5400.
			return CalcolaOre(centesimiOra * 3600, "S");			
		}
	}
}
