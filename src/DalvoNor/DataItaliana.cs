/*
 * Converts between DateTime values and several text and integer forms of dates and times: yyyymmdd
 * dates, dd/mm/yyyy strings, hhmmss times whose leading zeros may be missing, and durations
 * written as days, hours, minutes and seconds. Most methods read fixed character positions with
 * Strings.Mid, so their length checks decide whether a value is read or replaced by "0" or 0. The
 * day, month and year extractors feed mostraDataItaliana, mostraDataInglese, VediDataItaliana and
 * ControllaDataItaliana. The hour, minute and second extractors feed VediDataItaliana and
 * DammiIlTempo, and ControllaOrario is the validity test used by Forario, DammiOrarioValido and
 * CorreggiOrario. The remaining methods read the current clock, or compute month lengths, month
 * names, leap years and durations.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.VisualBasic;

namespace DalvoNor
{
	public class DataItaliana
	{

		//date

		private string anno;
		/// <summary>
		/// The date extractors store their result in these fields before returning it, so each call
		/// overwrites them and they hold only the last part read.
		/// </summary>
		private string mese;
		private string giorno;
		//da data matematica a data italiana
		//Giorno Gg
		//mese mm
		//anno aa

		public DataItaliana()
		{
		}
		/// <summary>
		/// Reads characters 7-8 of an eight-character yyyymmdd string, so "20240315" gives "15".
		/// Any other length gives "0", which is what Conversion.Int(0).ToString() yields. The
		/// characters are not checked for digits.
		/// </summary>
		public string mostraGiornoItaliano(string datamatematica)
		{
			if (Strings.Len(datamatematica) == 8)
			{
				giorno = Strings.Mid(datamatematica, 7, 2);
			}
			else
			{
				giorno = Conversion.Int(0).ToString();
			}
			return (giorno);
		}

		/// <summary>
		/// Reads characters 5-6 as the month, "03" from "20240315". A month above 12 becomes "01",
		/// while "00" passes through. Convert.ToInt32 throws FormatException if those two
		/// characters are not a number.
		/// </summary>
		public string mostraMeseItaliano(string datamatematica)
		{
			if (Strings.Len(datamatematica) == 8)
			{
				mese = Strings.Mid(datamatematica, 5, 2);
				if (Convert.ToInt32(mese) > 12)
				{
					mese = "01";
				}
			}
			else
			{
				mese = Conversion.Int(0).ToString();
			}
			return (mese);
		}

		/// <summary>
		/// Reads characters 3-4, the last two digits of the year ("24" from "20240315"). The
		/// callers that need a full year put "20" in front of this value.
		/// </summary>
		public string mostraAnnoItaliano(string datamatematica)
		{
			if (Strings.Len(datamatematica) == 8)
			{
				anno = Strings.Mid(datamatematica, 3, 2);
			}
			else
			{
				anno = Conversion.Int(0).ToString();
			}
			return (anno);
		}
		/// <summary>
		/// Reads the first four characters as the full year, "2024" from "20240315", or "0" for any
		/// other length.
		/// </summary>
		public string mostraAnnoItaliano4caratteri(string datamatematica)
		{
			if (Strings.Len(datamatematica) == 8)
			{
				anno = Strings.Mid(datamatematica, 1, 4);
			}
			else
			{
				anno = Conversion.Int(0).ToString();
			}
			return (anno);
		}
		/// <summary>
		/// The int is turned into its decimal text first, so only values whose text is exactly
		/// eight characters give a year.
		/// </summary>
		public string mostraAnnoItaliano4caratteri(int datamatematica)
		{
			string stringadata = datamatematica.ToString();
			if (Strings.Len(stringadata) == 8)
			{
				anno = Strings.Mid(stringadata, 1, 4);
			}
			else
			{
				anno = Conversion.Int(0).ToString();
			}
			return (anno);
		}

		/// <summary>
		/// Joins the parts as dd/mm/yyyy, so "20240315" gives "15/03/2024". "0" is passed through
		/// as "0", and an input of another length yields "0/0/0" because each extractor returns
		/// "0".
		/// </summary>
		public string mostraDataItaliana(string datamatematica)
		{
			if (datamatematica != "0")
			{
				return mostraGiornoItaliano(datamatematica) + "/" + mostraMeseItaliano(datamatematica) + "/" + mostraAnnoItaliano4caratteri(datamatematica);
			}
			else
			{
				return "0";
			}

		}
		/// <summary>
		/// Builds mm/dd/yyyy with the century fixed as "20" in front of the two-digit year.
		/// "20240315" gives "03/15/2024" and "19991231" gives "12/31/2099".
		/// </summary>
		public string mostraDataInglese(string datamatematica)
		{
			if (datamatematica != "0")
			{
				return mostraMeseItaliano(datamatematica) + "/" + mostraGiornoItaliano(datamatematica) + "/20" + mostraAnnoItaliano(datamatematica);
			}
			else
			{
				return "0";
			}

		}

		/// <summary>
		/// Builds a date from "20" plus the two-digit year, so "20240315" gives 15 March 2024, and
		/// "0" gives 1 January of the current year. Input of any other length makes every part "0",
		/// so the constructor gets year 200 and month 0 and throws ArgumentOutOfRangeException. An
		/// impossible day such as 20240230 also throws.
		/// </summary>
		public DateTime VediDataItaliana(string datamatematica)
		{
			if (datamatematica != "0")
			{
				return new DateTime(Convert.ToInt32("20" + mostraAnnoItaliano(datamatematica)), Convert.ToInt32(mostraMeseItaliano(datamatematica)), Convert.ToInt32(mostraGiornoItaliano(datamatematica)));
			}
			else
			{
				return new DateTime(DateTime.Now.Year, 1, 1);
			}
		}
		/// <summary>
		/// The int overloads pass the decimal text on, so the date must be an eight-digit int such
		/// as 20240315.
		/// </summary>
		public DateTime VediDataItaliana(int datamatematica)
		{
			return VediDataItaliana(Convert.ToString(datamatematica));
		}
		public DateTime VediDataItaliana(int datamatematica, int campoora)
		{
			return VediDataItaliana(Convert.ToString(datamatematica),Convert.ToString(campoora));
		}

		/// <summary>
		/// Adds the hhmmss time when neither value is "0". A time of "0" gives midnight of the
		/// date, and a "0" date gives 1 January 2000 at midnight whatever the time is.
		/// </summary>
		public DateTime VediDataItaliana(string datamatematica, string campoora)
		{
			if (datamatematica != "0" & campoora != "0")
			{
				return new DateTime(Convert.ToInt32("20" + mostraAnnoItaliano(datamatematica)), Convert.ToInt32(mostraMeseItaliano(datamatematica)), Convert.ToInt32(mostraGiornoItaliano(datamatematica)),Convert.ToInt32(mostraOraItaliano(campoora)),Convert.ToInt32(mostraMinutiItaliano(campoora)),Convert.ToInt32(mostraSecondiItaliano(campoora)));
			}
			else if (datamatematica != "0")
			{
				return new DateTime(Convert.ToInt32("20" + mostraAnnoItaliano(datamatematica)), Convert.ToInt32(mostraMeseItaliano(datamatematica)), Convert.ToInt32(mostraGiornoItaliano(datamatematica)),0,0,0);
			}
			else
			{
				return new DateTime(2000, 1, 1, 0, 0, 0);
			}
		}

		/// <summary>
		/// Packs a DateTime into a yyyymmdd int, so 5 March 2024 gives 20240305. The month and day
		/// are zero-padded to two digits, and the year is used as it is.
		/// </summary>
		public int MostraDataMatematica(DateTime dataT)
		{
			string anno = dataT.Year.ToString();
			string mese = dataT.Month.ToString();
			string giorno = dataT.Day.ToString();
			if (mese.Length == 1)
			{
				mese = "0" + mese;
			}
			if (giorno.Length == 1)
			{
				giorno = "0" + giorno;
			}
			return Convert.ToInt32(anno + mese + giorno);
		}
		/// <summary>
		/// Pads a one- or two-digit year into the 2000s, so year 5 becomes "2005" and year 24
		/// becomes "2024". Three-digit years are left unpadded.
		/// </summary>
		public int MostraDataMatematica4caratteri(DateTime dataT)
		{
			string anno = dataT.Year.ToString();
			string mese = dataT.Month.ToString();
			string giorno = dataT.Day.ToString();
			if (anno.Length == 1)
			{
				anno = "200" + anno;
			}
			else if (anno.Length == 2)
			{
				anno = "20" + anno;
			}
			if (mese.Length == 1)
			{
				mese = "0" + mese;
			}
			if (giorno.Length == 1)
			{
				giorno = "0" + giorno;
			}
			return Convert.ToInt32(anno + mese + giorno);
		}
		/// <summary>
		/// Needs exactly ten characters in dd/mm/yyyy layout: "15/03/2024" gives 2024*10000 + 3*100
		/// + 15 = 20240315. The separators are not checked, and "5/3/2024" returns 0 because it is
		/// eight characters long.
		/// </summary>
		public int MostraDataMatematica(string dataItaliana)
		{
			if (Strings.Len(dataItaliana) == 10)
			{
				return Convert.ToInt32(Strings.Mid(dataItaliana,7,4))*10000+Convert.ToInt32(Strings.Mid(dataItaliana,4,2))*100+Convert.ToInt32(Strings.Mid(dataItaliana,1,2));
			}
			else
			{
				return 0;
			}

		}

		//calcolori per orario:::::
		public string mostraOraItaliano(string campoora)
		{
			// Pads an hhmmss string back to six characters and returns the first two as the hour,
			// so "93000" becomes "093000" and the hour is "09". A single digit counts as an hour
			// ("5" becomes "050000"). Two-character input is not padded, so "45" returns "45".
			string helpora = campoora;
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			if (Strings.Len(campoora) == 3)
			{
				helpora = "000" + helpora;
			}
			if (Strings.Len(campoora) == 1)
			{
				helpora = "0" + helpora + "0000";
			}
			string nuovaora = Strings.Mid(helpora, 1, 2);

			return (nuovaora);
		}

		/// <summary>
		/// Uses the same padding and returns characters 3-4, "30" from "93000". For two-character
		/// input Strings.Mid starts past the end and returns an empty string.
		/// </summary>
		public string mostraMinutiItaliano(string campoora)
		{
			string nuovominuti;
			string helpora = campoora;
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			if (Strings.Len(campoora) == 3)
			{
				helpora = "000" + helpora;
			}
			if (Strings.Len(campoora) == 1)
			{
				helpora = "0" + helpora + "0000";
			}
			nuovominuti = Strings.Mid(helpora, 3, 2);

			return (nuovominuti);
		}
		/// <summary>
		/// Returns characters 5-6 after the same padding, so "500" becomes "000500" and yields
		/// "00".
		/// </summary>
		public string mostraSecondiItaliano(string campoora)
		{
			string helpora = campoora;
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			if (Strings.Len(campoora) == 3)
			{
				helpora = "000" + helpora;
			}
			if (Strings.Len(campoora) == 1)
			{
				helpora = "0" + helpora + "0000";
			}
			string nuovisecondi = Strings.Mid(helpora, 5, 2);

			return (nuovisecondi);
		}

		/// <summary>
		/// Formats a time as hh:mm:ss, or returns "00:00:00" if ControllaOrario rejects it. Unlike
		/// the extractors, two characters are read as seconds ("45" gives "00:00:45"), while one
		/// digit is still an hour ("5" gives "05:00:00").
		/// </summary>
		public string Forario(string campoora)
		{
			string nuovominuti;
			string helpora = campoora;
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			if (Strings.Len(campoora) == 3)
			{
				helpora = "000" + helpora;
			}
			if (Strings.Len(campoora) == 2)
			{
				helpora = "0000" + helpora;
			}
			if (Strings.Len(campoora) == 1)
			{
				helpora = "0" + helpora + "0000";
			}
			string nuovaora = Strings.Mid(helpora, 1, 2);
			nuovominuti = Strings.Mid(helpora, 3, 2);
			string nuovisecondi = Strings.Mid(helpora, 5, 2);
			// The padded string is checked, which matters for one digit: ControllaOrario alone
			// would read "5" as five seconds, but here it is already "050000".
			if (ControllaOrario(helpora))
			{
				return nuovaora + ":" + nuovominuti + ":" + nuovisecondi;
			}
			else
			{
				return "00:00:00";
			}

		}

		/// <summary>
		/// Removes colons, so "01:30:15" and "013015" give the same result. "H" returns "01", "M"
		/// returns 1*60 + 30 = "90", "S" returns 3600 + 1800 + 15 = "5415", and any other kind
		/// returns "". All three parts are read before the choice is made.
		/// </summary>
		public string DammiIlTempo(string campoora, string tipotempo)
		{
			string nuovaora;
			string nuovominuti;
			campoora = campoora.Replace(":","");
			nuovaora = mostraOraItaliano(campoora);
			nuovominuti = mostraMinutiItaliano(campoora);
			string nuovominutisec = mostraSecondiItaliano(campoora);
			if (tipotempo == "H")
			{
				return nuovaora;
			}
			else if (tipotempo == "M")
			{
				return Convert.ToString(Convert.ToInt32(nuovaora) * 60 + Convert.ToInt32(nuovominuti));
			}
			else if (tipotempo == "S")
			{
				return Convert.ToString(Convert.ToInt32(nuovaora) * 3600 + Convert.ToInt32(nuovominuti) * 60 + Convert.ToInt32(nuovominutisec));
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Reads eight-character hh:mm:ss text at fixed positions, so "13:01:15" gives 13*10000 +
		/// 1*100 + 15 = 130115. Any other length returns 0.
		/// </summary>
		public int MostraOrarioMatematico(string orarioItaliano)
		{
			if (Strings.Len(orarioItaliano) == 8)
			{
				return Convert.ToInt32(Strings.Mid(orarioItaliano,1,2))*10000+Convert.ToInt32(Strings.Mid(orarioItaliano,4,2))*100+Convert.ToInt32(Strings.Mid(orarioItaliano,7,2));
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// The hour is not padded because its leading zero would vanish in the int anyway, so
		/// 09:05:07 gives 90507.
		/// </summary>
		public int MostraOrarioMatematico(DateTime orarioT)
		{

			string ore = orarioT.Hour.ToString();
			string minuti = orarioT.Minute.ToString();
			string secondi = orarioT.Second.ToString();
			if (minuti.Length == 1)
			{
				minuti = "0" + minuti;
			}
			if (secondi.Length == 1)
			{
				secondi = "0" + secondi;
			}
			return Convert.ToInt32(ore + minuti + secondi);
		}
		/// <summary>
		/// Also pads the hour, so 09:05:07 gives "090507", six characters that the
		/// Strings.Mid-based methods can read directly.
		/// </summary>
		public string MostraOrarioMatematicoS(DateTime orarioT)
		{
			string ore = orarioT.Hour.ToString();
			string minuti = orarioT.Minute.ToString();
			string secondi = orarioT.Second.ToString();
			if (ore.Length == 1)
			{
				ore = "0" + ore;
			}
			if (minuti.Length == 1)
			{
				minuti = "0" + minuti;
			}
			if (secondi.Length == 1)
			{
				secondi = "0" + secondi;
			}
			return ore + minuti + secondi;
		}
		/// <summary>
		/// Pads each part to two digits with no range check, so (9, 5, 70) gives "090570". A
		/// three-digit part makes the string longer.
		/// </summary>
		public string MostraOrarioMatematicoInteri(int ore, int minuti, int Secondi)
		{
			string x_ore = ore.ToString();
			string s_minuti = minuti.ToString();
			string s_secondi = Secondi.ToString();
			if (x_ore.Length == 1)
			{
				x_ore = "0" + x_ore;
			}
			if (s_minuti.Length == 1)
			{
				s_minuti = "0" + s_minuti;
			}
			if (s_secondi.Length == 1)
			{
				s_secondi = "0" + s_secondi;
			}
			return x_ore + s_minuti + s_secondi;
		}

		//PRINCIPALI RTN::::::::::
		public bool ControllaDataItaliana(int datamatematica)
		{
			// Builds a DateTime inside try and reports any exception as false, so 20240230 fails
			// and 0 passes. Only the last two year digits are used, with "20" in front. Values
			// that are not eight digits long fail because their parts become 0.
			try
			{
				DateTime dataControllo;
				if (datamatematica != Convert.ToDouble("0"))
				{
					dataControllo = new DateTime(Convert.ToInt32("20" + mostraAnnoItaliano(Convert.ToString(datamatematica))), Convert.ToInt32(mostraMeseItaliano(Convert.ToString(datamatematica))), Convert.ToInt32(mostraGiornoItaliano(Convert.ToString(datamatematica))));
				}
				else
				{
					dataControllo = new DateTime(DateTime.Now.Year, 1, 1);
				}
				return true;
			}
			catch (Exception) {
					return false;
				}
		}

		//'''''''''''''orari'''''''''''''''
		public bool ControllaOrario(string campoora)
		{
			// Pads lengths 1-5 to six characters. Here one digit counts as seconds, so "5" becomes
			// "000005". Longer input is judged by its first six characters.
			string helpora = campoora;
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			if (Strings.Len(campoora) == 3)
			{
				helpora = "000" + helpora;
			}
			if (Strings.Len(campoora) == 2)
			{
				helpora = "0000" + helpora;
			}
			if (Strings.Len(campoora) == 1)
			{
				helpora = "00000" + helpora;
			}
			string nuovaora = Strings.Mid(helpora, 1, 2);
			string nuovominuti = Strings.Mid(helpora, 3, 2);
			string nuovisecondi = Strings.Mid(helpora, 5, 2);
			// An hour above 23, or minutes or seconds above 59, make the time invalid, so that
			// CorreggiOrario and DammiOrarioValido can repair it.
			if (Convert.ToInt32(nuovaora) > 23)
			{
				return false;
			}
			if (nuovominuti.Length > 1)
			{
				if (Convert.ToInt32(nuovominuti) > 59)
				{
					return false;
				}
			}
			if (nuovisecondi.Length > 1)
			{
				if (Convert.ToInt32(nuovisecondi) > 59)
				{
					return false;
				}
			}
			// The range checks above run outside this try, so an empty or non-numeric part throws
			// FormatException to the caller. The DateTime construction turns other bad values,
			// such as a negative hour, into false.
			try
			{
				DateTime orarioControllo = new DateTime(DateTime.Now.Year, 1, 1, Convert.ToInt32(nuovaora), Convert.ToInt32(nuovominuti), Convert.ToInt32(nuovisecondi));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the time as an hhmmss int, and a valid value is only converted ("093000" gives
		/// 93000). For invalid lengths 3-5 the leading zeros don't change the int. An invalid
		/// two-digit value is read as minutes: "75" becomes "075000", or 75000. A six-digit value
		/// starting with "24" drops that hour ("243000" gives 3000). Other invalid six-digit values
		/// come back unchanged.
		/// </summary>
		public int DammiOrarioValido(string campoora)
		{
			string helpora = campoora;
			if (!ControllaOrario(campoora))
			{
				if (Strings.Len(campoora) == 1)
				{
					helpora = "0" + helpora + "0000";
				}
				if (Strings.Len(campoora) == 2)
				{
					if (Convert.ToInt32(campoora) < 23)
					{
						helpora = helpora + "0000";
					}
					else
					{
						helpora = "0" + helpora + "000";
					}
				}
				if (Strings.Len(campoora) == 3)
				{
					helpora = "000" + helpora;
				}
				if (Strings.Len(campoora) == 5)
				{
					helpora = "0" + helpora;
				}
				if (Strings.Len(campoora) == 4)
				{
					helpora = "00" + helpora;
				}
				if (Strings.Len(campoora) == 6 & campoora.Substring(0, 2) == "24")
				{
					helpora = helpora.Substring(2, 4);
				}
			}
			return Convert.ToInt32(helpora);

		}

		/// <summary>
		/// Carries seconds over 59 into minutes and minutes over 59 into hours, wraps hours at 24,
		/// and returns the result via MostraOrarioMatematico. For "126075": seconds 75-60 = 15 and
		/// minutes 61, then minutes 1 and hour 13, giving 130115. Each unit is reduced only once.
		/// </summary>
		public int CorreggiOrario(string campoora)
		{
			string nuovaora;
			string nuovominuti;
			string helpora = campoora;
			// Only lengths 4 and 5 are padded. MostraOrarioMatematico needs the joined text to be
			// exactly eight characters, so a shorter result returns 0 if no conversion has thrown
			// first.
			if (Strings.Len(campoora) == 5)
			{
				helpora = "0" + helpora;
			}
			if (Strings.Len(campoora) == 4)
			{
				helpora = "00" + helpora;
			}
			nuovaora = Strings.Mid(helpora, 1, 2);
			nuovominuti = Strings.Mid(helpora, 3, 2);
			string nuovisecondi = Strings.Mid(helpora, 5, 2);
			if (!ControllaOrario(campoora))
			{
				if (Convert.ToInt32(nuovisecondi) - 60 >= 0)
				{
					nuovominuti = (Convert.ToInt32(nuovominuti) + 1).ToString("00");
					nuovisecondi = (Convert.ToInt32(nuovisecondi) - 60).ToString();
					if (Strings.Len(nuovisecondi) == 1)
					{
						nuovisecondi = "0" + nuovisecondi;
					}
				}
				if (Convert.ToInt32(nuovominuti) - 60 >= 0)
				{
					nuovaora = (Convert.ToInt32(nuovaora) + 1).ToString("00");
					nuovominuti = (Convert.ToInt32(nuovominuti) - 60).ToString();
					if (Strings.Len(nuovominuti) == 1)
					{
						nuovominuti = "0" + nuovominuti;
					}
				}
				// This step runs after the minute carry, so an hour pushed to 24 wraps: "235960"
				// becomes "00:00:00", which is 0.
				if (Convert.ToInt32(nuovaora) - 24 >= 0)
				{
					nuovaora = (Convert.ToInt32(nuovaora) - 24).ToString();
					if (Strings.Len(nuovaora) == 1)
					{
						nuovaora = "0" + nuovaora;
					}
				}
			}
			return MostraOrarioMatematico(nuovaora + ":" + nuovominuti + ":" + nuovisecondi);
		}


		/// <summary>
		/// Today's date as ddmmyy, so 5 March 2024 gives "050324". Only the third and fourth digits
		/// of the year are kept.
		/// </summary>
		public string DataOggiGGMMAA()
		{
			string aa;
			int myd;
			string giostri;
			int myMm;
			string meste;
			// One snapshot of the clock supplies the day, month and year, so the parts can't come
			// from different days around midnight.
			DateTime t = DateAndTime.Now;
			myd = DateAndTime.Day(t);
			myMm = DateAndTime.Month(t);
			int myyyyy = DateAndTime.Year(t);
			if (Strings.Len(myd.ToString().ToString()) == 1)
			{
				giostri = "0" + myd.ToString().ToString();
			}
			else
			{
				giostri = myd.ToString().ToString();
			}
			if (Strings.Len(myMm.ToString().ToString()) == 1)
			{
				meste = "0" + myMm.ToString().ToString();
			}
			else
			{
				meste = myMm.ToString().ToString();
			}
			aa = myyyyy.ToString().Substring(2, 2);

			return giostri + meste + aa;
		}

		/// <summary>
		/// Day and month are not padded, so 5 March 2024 gives "5/3/2024", which
		/// MostraDataMatematica(string) rejects because it isn't ten characters.
		/// </summary>
		public string DataOggiItaliano()
		{
			DateTime t = DateAndTime.Now;
			return DateAndTime.Day(t).ToString() + "/" + DateAndTime.Month(t).ToString() + "/" + DateAndTime.Year(t).ToString();
		}
		/// <summary>
		/// Today's date as yyyymmdd text, for example "20240305", which is the layout the date
		/// extractors read.
		/// </summary>
		public string DataOggiMatematica()
		{
			string aa;
			int myd;
			string giostri;
			int myMm;
			string meste;
			DateTime t = DateAndTime.Now;
			myd = t.Day;
			myMm = t.Month;

			if (Strings.Len(myd.ToString().ToString()) == 1)
			{
				giostri = "0" + myd.ToString().ToString();
			}
			else
			{
				giostri = myd.ToString().ToString();
			}
			if (Strings.Len(myMm.ToString().ToString()) == 1)
			{
				meste = "0" + myMm.ToString().ToString();
			}
			else
			{
				meste = myMm.ToString().ToString();
			}

			int myyyyy = t.Year;
			aa = myyyyy.ToString();
			return aa + meste + giostri;
		}
		/// <summary>
		/// The current month as two digits, "03" in March.
		/// </summary>
		public string MeseOggiMatematico()
		{
			int myMm;
			string meste;
			DateTime t = DateAndTime.Now;
			myMm = DateAndTime.Month(t);
			if (Strings.Len(myMm.ToString().ToString()) == 1)
			{
				meste = "0" + myMm.ToString().ToString();
			}
			else
			{
				meste = myMm.ToString().ToString();
			}
			return meste;
		}

		/// <summary>
		/// Returns 0 if converting DataOggiMatematica throws.
		/// </summary>
		public int DataOggiMatematicaInt()
		{
			try
			{
				return Convert.ToInt32(DataOggiMatematica());
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// The current time as six-character hhmmss text with every part padded, for example
		/// "090507". All parts come from one reading of the clock.
		/// </summary>
		public string OraAdessoMatematica()
		{
			int mh;
			string mm;
			string ms;
			DateTime time = DateAndTime.Now;
			int s = DateAndTime.Second(time);
			mh = DateAndTime.Minute(time);
			if (Strings.Len(s.ToString().ToString()) == 1)
			{
				ms = "0" + s.ToString().ToString();
			}
			else
			{
				ms = s.ToString().ToString();
			}
			if (Strings.Len(mh.ToString().ToString()) == 1)
			{
				mm = "0" + mh.ToString().ToString();
			}
			else
			{
				mm = mh.ToString().ToString();
			}
			if (Strings.Len(DateAndTime.Hour(time).ToString().ToString()) == 1)
			{
				return "0" + DateAndTime.Hour(time).ToString().ToString() + mm + ms;
			}
			else
			{
				return DateAndTime.Hour(time).ToString().ToString() + mm + ms;
			}
		}

		/// <summary>
		/// Converting to int drops the hour's leading zero, so "090507" becomes 90507.
		/// </summary>
		public int OraAdessoMatematicaInt()
		{
			return Convert.ToInt32(OraAdessoMatematica());
		}

		/// <summary>
		/// The current year minus 2000, for example 24 in 2024.
		/// </summary>
		public int AnnoDocumento()
		{
			int a = DateAndTime.Now.Year;
			a = a - 2000;
			return a;

		}
		public int AnnoDocumento4()
		{

			int vecchiovalore;

			DateTime time = DateAndTime.Now;

			vecchiovalore = Convert.ToInt32(DateAndTime.Year(time).ToString().ToString());
			return vecchiovalore;
		}


		/// <summary>
		/// Translates Friday, Monday, Sunday and Thursday to Italian by comparing with English
		/// names. Any other name is returned as DateAndTime.WeekdayName gives it. Both calls count
		/// from Sunday, so the weekday number and the name agree.
		/// </summary>
		public string GiornoSettimana()
		{
			DateTime time = DateAndTime.Now;
			string giornosettimana = DateAndTime.WeekdayName(DateAndTime.Weekday(time, FirstDayOfWeek.Sunday), false, 
			                                                 FirstDayOfWeek.Sunday);
			if (giornosettimana == "Friday")
			{
				return "Venerdì";
			}
			else if (giornosettimana == "Monday")
			{
				return "Lunedì";
			}
			else if (giornosettimana == "Sunday")
			{
				return "Domenica";
			}
			else if (giornosettimana == "Thursday")
			{
				return "Giovedì";
			}
			else
			{
				return DateAndTime.WeekdayName(DateAndTime.Weekday(time, FirstDayOfWeek.Sunday), false, 
				                               FirstDayOfWeek.Sunday);
			}
		}
		/// <summary>
		/// The month is padded first so that "2" and "02" match the same case. February depends on
		/// AnnoBisestile, and any unlisted value, such as "13" or "00", gives "31".
		/// </summary>
		public string UltimoGiornoMese(string mese, int anno)
		{

			if (Strings.Len(mese) == 1)
			{
				mese = "0" + mese;
			}
      switch (mese) {
        case "11":
        case "04":
        case "09":
        case "06":
          return "30";
        case "02":
          if (AnnoBisestile(anno) == 1)
          {
            return "29";
          }
          else
          {
            return "28";
          }
        default:
          return "31";
      }
    }

    /// <summary>
    /// Applies the Gregorian leap-year rule and returns 1 or 0. A year divisible by 400 is a leap
    /// year (2000); otherwise it must be divisible by 4 but not by 100 (2024 is, 1900 is not).
    /// </summary>
    public int AnnoBisestile(int anno)
    {
      int myAnno = 0;
      if (anno % 400 == 0)
      {
        myAnno = 1;
      }
      else if ((anno % 100) != 0 & (anno % 4) == 0)
      {
        myAnno = 1;
      }

      return myAnno;
    }


    public string NomeMese() {
      DateTime dtNow = DateTime.Now;
      int iMonth = dtNow.Month;
      return NomeMese(iMonth);
    }

    /// <summary>
    /// Italian month name for 1 to 12; any other number gives an empty string.
    /// </summary>
    public string NomeMese(int mese)
    {
      string myret = "";
      switch (mese)
      {
        case 1:
          myret = "Gennaio";
          break;
        case 2:
          myret = "Febbraio";
          break;
        case 3:
          myret = "Marzo";
          break;
        case 4:
          myret = "Aprile";
          break;
        case 5:
          myret = "Maggio";
          break;
        case 6:
          myret = "Giugno";
          break;
        case 7:
          myret = "Luglio";
          break;
        case 8:
          myret = "Agosto";
          break;
        case 9:
          myret = "Settembre";
          break;
        case 10:
          myret = "Ottobre";
          break;
        case 11:
          myret = "Novembre";
          break;
        case 12:
          myret = "Dicembre";
          break;
      }
      return myret;
    }

    /// <summary>
    /// Convert.ToInt32 throws FormatException for non-numeric text, while null converts to 0 and
    /// gives an empty name.
    /// </summary>
    public string NomeMese(string s_mese)
    {
      int mese = Convert.ToInt32(s_mese);
      return NomeMese(mese);
    }

    /// <summary>
    /// Uses AnnoBisestile for February (29 in 2024, 28 in 2023); a month outside 1 to 12 gives 0.
    /// </summary>
    public int GiorniMeseAnno(int mese, int anno)
    {

      int myrit = default;
      switch (mese)
      {
        case 1:
          myrit = 31;
          break;
        case 2:
          if (AnnoBisestile(anno) == 0)
          {
            myrit = 28;
          }
          else
          {
            myrit = 29;
          }
          break;
        case 3:
          myrit = 31;
          break;
        case 4:
          myrit = 30;
          break;
        case 5:
          myrit = 31;
          break;
        case 6:
          myrit = 30;
          break;
        case 7:
          myrit = 31;
          break;
        case 8:
          myrit = 31;
          break;
        case 9:
          myrit = 30;
          break;
        case 10:
          myrit = 31;
          break;
        case 11:
          myrit = 30;
          break;
        case 12:
          myrit = 31;
          break;
      }


      return myrit;
    }


    /// <summary>
    /// If int.TryParse fails, mese stays 0 and the result is 0.
    /// </summary>
    public int GiorniMeseAnno(string s_mese, int anno)
    {

      int mese = default;
      int.TryParse(s_mese, out mese);
      return GiorniMeseAnno(mese, anno);
    }

    /// <summary>
    /// Maps 1 to 11 to the next month. 12 maps to 13, and any value outside 1 to 12 maps to 0.
    /// </summary>
    public int MeseSuccessivo(int mese)
    {

      int successivo = default;
      switch (mese)
      {
        case 1:
          successivo = 2;
          break;
        case 2:
          successivo = 3;
          break;
        case 3:
          successivo = 4;
          break;
        case 4:
          successivo = 5;
          break;
        case 5:
          successivo = 6;
          break;
        case 6:
          successivo = 7;
          break;
        case 7:
          successivo = 8;
          break;
        case 8:
          successivo = 9;
          break;
        case 9:
          successivo = 10;
          break;
        case 10:
          successivo = 11;
          break;
        case 11:
          successivo = 12;
          break;
        case 12:
          successivo = 13;
          break;
      }
      return successivo;
    }


    /// <summary>
    /// Splits a day-first date on space, comma, colon, slash, backslash, hyphen or dot: "5/3/24"
    /// becomes "05", "03" and 24 + 2000 = 2024, giving 20240305. Exactly three parts are needed, so
    /// "15/03/2024 10:00" returns 0. A year shorter than four characters has 2000 added.
    /// </summary>
    public int DataMatematicaDaDataStringa(string data)
    {

      char[] separatori = " ,:/\\-.".ToCharArray();
      string[] dadata1 = null;
      dadata1 = data.Split(separatori);
      string c_giorno;
      if (dadata1.Length == 3)
      {
        string c_anno = dadata1[2];
        string c_mese = dadata1[1];
        c_giorno = dadata1[0];
        if (c_mese.Length == 1)
        {
          c_mese = "0" + c_mese;
        }
        if (c_giorno.Length == 1)
        {
          c_giorno = "0" + c_giorno;
        }
        if (c_anno.Length < 4)
        {
          c_anno = Convert.ToString(Convert.ToInt32(c_anno) + 2000);
        }
        return Convert.ToInt32(c_anno + c_mese + c_giorno);
      }
      else
      {
        return 0;
      }

    }

    /// <summary>
    /// Calcola le ore e i minuti dai minuti
    /// </summary>
    /// <param name="minuti"></param>
    /// <returns></returns>
    public string calcolaore(int minuti)
    {
      int o; //ore
      int mm ; // minuti
      o = 0;
      mm = 0;
      if (minuti != 0)
      {
        // Conversion.Int floors the quotient before rounding. 135 gives o = 2 and mm = 15,
        // formatted "2H : 15'"; 0 gives "0H : 0'".
        o = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 60.0)));
        mm = Convert.ToInt32(Math.Round(Convert.ToDecimal(minuti - (o * 60)), 0));
      }
      string ret = Convert.ToString(o) + "H : " + Convert.ToString(mm) + "'";
      return ret;
    }

    /// <summary>
    /// Splits a count by um. "M" is minutes split into hours and minutes, "S" is seconds, "H" is
    /// hours split into days and hours, and "G" is whole days. Zero or an unknown um returns "".
    /// Here mm holds the largest unit and o the next one.
    /// </summary>
    public string calcolaore(int minuti, string um)
    {
      int g, o, mm, s;
      string ret = "";
      mm = 0;
      o = 0;
      g = 0;
      s = 0;
      if (minuti != 0)
      {
        switch (um)
        {
          case "M":
            //minuti
            mm = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 60.0)));
            o = Convert.ToInt32(Math.Round(Convert.ToDecimal(minuti - (mm * 60)), 0));
            ret = Convert.ToString(mm) + "H : " + Convert.ToString(o) + "'";
            break;
          case "S":
            //secondi
            mm = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 3600.0)));
            // For 3725 seconds: mm = Int(3725/3600) = 1, o = Int(125/60) = 2 and s = 5, giving "1H
            // : 2' : 5''".
            o = Convert.ToInt32(Math.Round(Conversion.Int((minuti - (mm * 3600)) / 60.0)));
            s = Convert.ToInt32(Math.Round(Convert.ToDecimal(minuti - (mm * 3600) - (o * 60)), 0));
            ret = Convert.ToString(mm) + "H : " + Convert.ToString(o) + "' : " + Convert.ToString(s) + "''";

            break;
          case "G":
            ret = minuti + "D : 0H";
            break;
          case "H":
            //ore
            g = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 24.0)));
            // For 50 hours: g = Int(50/24) = 2 and the remainder is 50 - 48 = 2, giving "2D : 2H".
            mm = Convert.ToInt32(Math.Round(Convert.ToDecimal(minuti - (g * 24)), 0));
            ret = Convert.ToString(g) + "D : " + Convert.ToString(mm) + "H";

            break;
        }

      }
      return ret;
    }

    /// <summary>
    /// Se il tempo non è di tipo da poter essere convertito la ritorna a 0
    /// </summary>
    /// <param name="minuti">In secondi</param>
    public string calcolaore(string minuti, string um)
    {
      double d_sec = 0;
      try
      {
        d_sec = Convert.ToDouble(minuti);
      }
      catch {
        d_sec = 0;
      }
      // Passing "S" means the parsed number is always split as seconds.
      return calcolaore(d_sec, "S"); // non è noto quello che arriva
    }

    /// <summary>
    /// Math.Round rounds half to even by default, so with "M" 90.5 gives 1 hour and 30.5 rounded to
    /// 30, that is "1H : 30'". "G" prints the number with any fraction it has.
    /// </summary>
    public string calcolaore(double minuti, string um)
    {
      int g, o, mm, s;
      string ret = "";
      mm = 0;
      o = 0;
      g = 0;
      s = 0;
      if (minuti != 0)
      {
        switch (um)
        {
          case "M":
            //minuti
            mm = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 60.0)));
            o = Convert.ToInt32(Math.Round(Math.Round(minuti - (mm * 60), 0)));
            ret = Convert.ToString(mm) + "H : " + Convert.ToString(o) + "'";
            break;
          case "S":
            //secondi
            mm = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 3600.0)));
            o = Convert.ToInt32(Math.Round(Conversion.Int((minuti - (mm * 3600)) / 60.0)));
            s = Convert.ToInt32(Math.Round(Math.Round(minuti - (mm * 3600) - (o * 60), 0)));
            ret = Convert.ToString(mm) + "H : " + Convert.ToString(o) + "' : " + Convert.ToString(s) + "''";

            break;
          case "G":
            ret = Convert.ToString(minuti) + "D : 0H";
            break;
          case "H":
            //ore
            g = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 24.0)));
            mm = Convert.ToInt32(Math.Round(Math.Round(minuti - (g * 24), 0)));
            ret = Convert.ToString(g) + "D : " + Convert.ToString(mm) + "H";

            break;
        }

      }
      return ret;
    }

    /// <summary>
    /// Prende secondi e calcola giorno, ore, minuti, secondi
    /// </summary>
    public string TempoItaliano(int secondi, int minuti, int ore, int giorni)
    {
      int g, o, mm, s;
      string ret = "";
      mm = 0;
      o = 0;
      g = 0;
      s = 0;
      if (secondi != 0)
      {
        // The variables are reused in a cascade. First o is the whole minutes in secondi and s the
        // leftover seconds. Then mm is the hours in minuti + o and o the leftover minutes. Then g
        // is the days in ore + mm and mm the leftover hours. For secondi 3725: o = 62 and s = 5,
        // then mm = 1 and o = 2, then g = 0.
        o = Convert.ToInt32(Math.Round(Conversion.Int(secondi / 60.0)));
        s = Convert.ToInt32(Math.Round(Convert.ToDecimal(secondi - (o * 60)), 0));
      }
      if (minuti != 0 | o != 0)
      {
        mm = Convert.ToInt32(Math.Round(Conversion.Int((minuti + o) / 60.0)));
        o = Convert.ToInt32(Math.Round(Convert.ToDecimal(minuti + o - (mm * 60)), 0));
      }
      if (ore != 0 | mm != 0)
      {
        g = Convert.ToInt32(Math.Round(Conversion.Int((ore + mm) / 24.0)));
        mm = Convert.ToInt32(Math.Round(Convert.ToDecimal(ore + mm - (g * 24)), 0));
      }
      // Leading units that are zero are left out, while minutes and seconds always appear, so ore
      // 50 alone gives "2D : 2H : 0' : 0''".
      if (g > 0)
      {
        ret = Convert.ToString(g) + "D : " + Convert.ToString(mm) + "H : " + Convert.ToString(o) + "' : " + Convert.ToString(s) 
          + "''";
      }
      else if (mm > 0)
      {
        ret = Convert.ToString(mm) + "H : " + Convert.ToString(o) + "' : " + Convert.ToString(s) + "''";
      }
      else
      {
        ret = Convert.ToString(o) + "' : " + Convert.ToString(s) + "''";
      }
      return ret;
    }

    /// <summary>
    /// The remainder is rounded half to even, so 90.5 gives "1H : 30'".
    /// </summary>
    public string calcolaore(double minuti)
    {
      int o; // ore
      int mm ;//  minuti
      o = 0;
      mm = 0;
      if (minuti != 0)
      {
        o = Convert.ToInt32(Math.Round(Conversion.Int(minuti / 60.0)));
        mm = Convert.ToInt32(Math.Round(Math.Round(minuti - (o * 60), 0)));
      }
      string ret = Convert.ToString(o) + "H : " + Convert.ToString(mm) + "'";
      return ret;
    }

    /// <summary>
    /// Minutes between two hhmmss integers (alto minus basso), rounded to the nearest minute; e.g.
    /// basso 83000, alto 101500 gives 6300 s, 105 minutes. Both values are padded to six digits, so a
    /// time before 01:00 splits right too. The result is negative when basso is later.
    /// </summary>
    public int DiffOre(int basso, int alto)
    {
      int re, ah, chiusura;
      string chh = Convert.ToString(alto);
      string aper = Convert.ToString(basso);

      // Padding is needed because Strings.Mid reads fixed positions: 83000 becomes "083000", whose
      // hour is "08", not "83".
      while (Strings.Len(chh) < 6)
      {
        chh = "0" + chh;
      }
      while (Strings.Len(aper) < 6)
      {
        aper = "0" + aper;
      }
      string ah30h, ah30m;
      ah30h = Strings.Mid(chh, 1, 2);
      ah30m = Strings.Mid(chh, 3, 2);
      string ah30s = Strings.Mid(chh, 5, 2);
      string re30h, re30m;
      re30h = Strings.Mid(aper, 1, 2);
      re30m = Strings.Mid(aper, 3, 2);
      string re30s = Strings.Mid(aper, 5, 2);

      ah = Convert.ToInt32(Conversion.Int(Convert.ToDouble(ah30s)) + (Conversion.Int(Convert.ToDouble(ah30m)) * 60) + (Conversion.Int(Convert.ToDouble(ah30h)) * 3600));
      re = Convert.ToInt32(Conversion.Int(Convert.ToDouble(re30s)) + (Conversion.Int(Convert.ToDouble(re30m)) * 60) + (Conversion.Int(Convert.ToDouble(re30h)) * 3600));
      // The difference is rounded half to even after dividing by 60, so 90 seconds gives 2 and 30
      // seconds gives 0.
      chiusura = (int)Math.Round(Math.Round((ah - re) / 60.0, 0));
      return chiusura;
    }

    /// <summary>
    /// Converts minutes to decimal hours: 135 gives 2 + 15/60 = 2.25, and 100 gives 1.667 after
    /// rounding to three places.
    /// </summary>
    public double calcolaoreCentesimi(double minuti)
    {
      double bos;
      double h;
      double ret = 0;
      h = 0;
      bos = 0;
      if (minuti != 0)
      {
        h = Math.Floor(minuti / 60.0);
        bos = (minuti - (h * 60.0)) / 60.0;
      }
      ret = h + bos;
      return Math.Round(ret, 3);
    }

    /// <summary>
    /// Decimal hours times 3600 give seconds, so 2.25 becomes 8100, which formats as "2H : 15' :
    /// 0''". 0 gives "".
    /// </summary>
    public string DammiOrarioDaCentesimiOra(double centesimiOra)
    {
      return calcolaore(centesimiOra * 3600,"S");
    }
		
		/// <summary>
    /// Compares only the time of day: returns a positive value if mioValore
    /// is later than valoreDiConfronto, a negative value if it is earlier,
    /// and zero if they are equal.
    /// </summary>
    public int CompareTime(DateTime mioValore, DateTime valoreDiConfronto)
    {
      // The date is ignored, so 23:00 on one day counts as later than 01:00 on the next.
      return TimeSpan.Compare(mioValore.TimeOfDay, valoreDiConfronto.TimeOfDay);
    }
	}
}
