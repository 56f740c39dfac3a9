/*
 * Converts between DateTime values and "mathematical" integers, where a date is the digits
 * yyyyMMdd in an Int32, a time is HHmmss in an Int32 and a full timestamp is yyyyMMddHHmmss in an
 * Int64. It also turns those integers or their text back into DateTime values, culture-formatted
 * strings and duration labels. Conversions out of a DateTime format a digit pattern and convert
 * the text. Conversions back pick a branch by digit count (8 for a date, 14 for date and time) and
 * rebuild the DateTime from fixed substrings. Integer times lose their leading zeros, so the
 * mostra*Italiano helpers pad time text to six characters before slicing, and ControllaOrario,
 * Forario and VediDataItaliana build on them. No state is shared; the "now" helpers, the
 * current-period helpers and several fallbacks read the local clock through DateTime.Now.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bralarex.TimeFunction.Port
{
    /// <summary>
    /// Every member is static except the two DifferenzaDate_Giorni overloads and
    /// calcolaoreCentesimi, which are instance methods and so need an object made through the empty
    /// public constructor.
    /// </summary>
    public sealed class TimeClassStatic
    {
        public TimeClassStatic()
        {

        }
        #region ORA E DATA IN FORMATO MATEMATICO CORRENTE
        /// <summary>
        /// Today's local date as yyyyMMdd, e.g. 15 March 2008 gives 20080315.
        /// </summary>
        public static Int32 MathDateNow()
        {
            return MathDate(DateTime.Now);
        }

        /// <summary>
        /// Current local time as HHmmss, so 09:30:00 becomes 93000 with its leading zero lost;
        /// mostraOraItaliano and its siblings pad such values back to six characters.
        /// </summary>
        public static Int32 MathTimeNow()
        {
            return MathTime(DateTime.Now);
        }
        /// <summary>
        /// Current local date and time as fourteen digits, e.g. 20080315093000; an Int64 is needed
        /// because fourteen digits exceed Int32.MaxValue (2147483647).
        /// </summary>
        public static Int64 MathDateTimeNow()
        {
            return MathDateTime(DateTime.Now);
        }
        #endregion

        #region TRASFORMAZIONE DA DATETIME A MATEMATICO
        /// <summary>
        /// Formats the date part as eight digits and parses them as an Int32, dropping the time of
        /// day, e.g. 15 March 2008 at any hour gives 20080315. Any exception yields 0, a value the
        /// parsing methods here treat as "no date" (DammiDateTime returns the current moment for
        /// it, DataOrarioNormale returns an empty string).
        /// </summary>
        public static Int32 MathDate(DateTime dt)
        {
            try
            {
                string sdatetime = dt.ToString("yyyyMMdd");
                return Convert.ToInt32(sdatetime);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Trasforma una data ISO8601 in un orario in formato MATEMATICO (yyyyMMdd)
        /// </summary>
        /// <param name="dataISO8601">
        /// 
        /// ISO 8601:2004 data format YYYY - MM - DD
        /// ISO 8601:2004 week date format YYYY - Www - D, (e.g. 2004 - W53 - 6 is 2005 - 01 - 01) 
        /// ISO 8601:2004 standard also recognises 2 - digit years in some contexts.
        /// </param>
        /// <returns></returns>
        public static Int32 MathDate_da_ISO8601(string dataISO8601)
        {
            // Any exception from DammiDateTime_da_ISO8601 is caught here and becomes 0. This
            // covers a null string, and a ten-character text whose digit positions hold letters,
            // such as the week date "2004-W53-6", where "W5" fails to convert. Empty or short
            // non-empty inputs do not fail; they come back as DateTime.Now and so give today's
            // date.
            try
            {
                DateTime dt = DammiDateTime_da_ISO8601(dataISO8601);
                string sdatetime = dt.ToString("yyyyMMdd");
                return Convert.ToInt32(sdatetime);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Formats the time of day as 24-hour HHmmss and returns it as an Int32, so leading zeros
        /// vanish: 09:05:03 gives 90503 and midnight gives 0. A failure also yields 0, which cannot
        /// be told apart from midnight.
        /// </summary>
        public static Int32 MathTime(DateTime dt)
        {
            try
            {
                string sdatetime = dt.ToString("HHmmss");
                return Convert.ToInt32(sdatetime);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same HHmmss digits as MathTime but kept as text, so the leading zero survives: 09:05:03
        /// gives "090503". A failure returns an empty string.
        /// </summary>
        public static string MathTimeStringa(DateTime dt)
        {
            try
            {
                string sdatetime = dt.ToString("HHmmss");
                return sdatetime;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Date and time as yyyyMMddHHmmss in an Int64, e.g. 2008-03-15 09:30:00 gives
        /// 20080315093000. Because the year leads, no digit is lost at the front, unlike MathTime.
        /// Failures yield 0.
        /// </summary>
        public static Int64 MathDateTime(DateTime dt)
        {
            try
            {
                string sdatetime = dt.ToString("yyyyMMddHHmmss");
                return Convert.ToInt64(sdatetime);
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region FUNZIONI UTILI
        public static Int32 AnnoCorrente()
        {
            return DateTime.Now.Year;
        }
        /// <summary>
        /// Current year minus 2000, e.g. 2008 gives 8 (not "08"); years before 2000 would give
        /// negative numbers.
        /// </summary>
        public static Int32 AnnoCorrente2()
        {
            return AnnoCorrente() - 2000;
        }
        /// <summary>
        /// Controlla se l'anno in ingresso è bisestile. Ritorna 0 (false) oppure 1(true)
        /// </summary>
        /// <param name="anno"></param>
        /// <returns></returns>
        public static Int32 AnnoBisestile(Int32 anno)
        {
            // Starts at 0 (not leap) and becomes 1 only through the Gregorian tests below. 2000 is
            // leap through the 400 rule, 1900 is not because it is divisible by 100 but not by
            // 400, and 2008 is leap through the 4 rule. Year 0 also counts as leap, since 0 % 400
            // is 0.
            int abisestile = 0;
            // conrollo documentazione su:
            // http://it.wikipedia.org/wiki/Anno_bisestile
            if ((anno % 400) == 0)
            {
                abisestile = 1;
            }
            else
            {
                if (((anno % 100) != 0) && ((anno % 4) == 0))
                {
                    abisestile = 1;
                }
            }
            return abisestile;
        }
        /// <summary>
        /// Ritorna il giorno massimo di un mese
        /// </summary>
        /// <param name="mese">usarel'intervallo 01-12</param>
        /// <param name="anno">passamo l'anno tipo 2008</param>
        /// <returns></returns>
        public static Int32 GiorniMeseAnno(Int32 mese, Int32 anno)
        {
            // Starts from 31. The default branch also gives 31 to every month number other than 2,
            // 4, 6, 9 and 11, including invalid values such as 0 or 13.
            Int32 giorno = 31;
            switch (mese)
            {
                case 2:
                    {
                        // A year of 0 is forced to 28 days; without this test AnnoBisestile(0)
                        // returns 1 and February would get 29. For 2008 the result is 29, for 2007
                        // it is 28.
                        if ((anno == 0) || (AnnoBisestile(anno) == 0))
                        {
                            giorno = 28;
                        }
                        else
                        {
                            giorno = 29;
                        }
                        break;
                    }
                case 4:
                    {
                        giorno = 30;
                        break;
                    }
                case 6:
                    {
                        giorno = 30;
                        break;
                    }
                case 9:
                    {
                        giorno = 30;
                        break;
                    }
                case 11:
                    {
                        giorno = 30;
                        break;
                    }
                default:
                    {
                        giorno = 31;
                        break;
                    }
            }
            return giorno;
        }
        /// <summary>
        /// Builds the yyyyMMdd number of 1 January arithmetically as year * 10000 + 100 + 1, so
        /// 2008 gives 20080101. A null argument uses the current year.
        /// </summary>
        public static Int32 PrimoGiornoAnno(Int32? anno4)
        {
            Int32? anno = anno4;
            return Convert.ToInt32(((anno.HasValue)? anno.GetValueOrDefault(): AnnoCorrente())) * 10000 + 1 * 100 + 1;
        }
        #endregion

        #region USATE PER BARCODE
        /// <summary>
        /// Passando la data in formato matematico ci ritorna la data in oggetto
        /// </summary>
        /// <param name="dataorariomatematico"></param>
        /// <returns></returns>
        public static DateTime DammiDateTime(int dataorariomatematico)
        {
            // Zero and negative values skip parsing and return the current local date and time. So
            // does any positive number whose digit count is neither 8 nor 14, through the default
            // branch.
            if (dataorariomatematico > 0)
            {
                string cadata = dataorariomatematico.ToString();
                switch (cadata.Length)
                {
                    case 8: // solo data
                        {
                            // Digits 0-3 are the year, 4-5 the month and 6-7 the day, so 20080315
                            // gives 15 March 2008 at midnight. An impossible date such as 20080230
                            // makes the DateTime constructor throw ArgumentOutOfRangeException,
                            // which is not caught here.
                            DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                            return dtf;
                        }
                    case 14: // data + ora
                        {
                            DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                            Convert.ToInt32(cadata.Substring(4, 2)),
                                            Convert.ToInt32(cadata.Substring(6, 2)),
                                            Convert.ToInt32(cadata.Substring(8, 2)),
                                            Convert.ToInt32(cadata.Substring(10, 2)),
                                            Convert.ToInt32(cadata.Substring(12, 2)));
                            return dtf;
                        }
                    default: 
                        { 
                            return DateTime.Now; 
                        }
                }
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Passando la data in formato matematico LUNGO ci ritorna la data in oggetto
        /// </summary>
        /// <param name="dataorariomatematico"></param>
        /// <returns></returns>
        public static DateTime DammiDateTime(long dataorariomatematico)
        {
            // Same branch rules as the Int32 overload, taking values such as the fourteen-digit
            // output of MathDateTime.
            if (dataorariomatematico > 0)
            {
                string cadata = dataorariomatematico.ToString();
                switch (cadata.Length)
                {
                    case 8: // solo data
                        {
                            DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                            return dtf;
                        }
                    case 14: // data + ora
                        {
                            // Positions 8-9, 10-11 and 12-13 supply hour, minute and second, so
                            // 20080315093000 becomes 2008-03-15 09:30:00. Out-of-range parts throw
                            // from the constructor.
                            DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                            Convert.ToInt32(cadata.Substring(4, 2)),
                                            Convert.ToInt32(cadata.Substring(6, 2)),
                                            Convert.ToInt32(cadata.Substring(8, 2)),
                                            Convert.ToInt32(cadata.Substring(10, 2)),
                                            Convert.ToInt32(cadata.Substring(12, 2)));
                            return dtf;
                        }
                    default: 
                        { 
                            return DateTime.Now; 
                        }
                }
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// data in formato ISO8601 yyyy-MM-dd
        /// </summary>
        /// <param name="dataISO8601"></param>
        /// <returns></returns>
        public static DateTime DammiDateTime_da_ISO8601(string dataISO8601)
        {
            // An empty string returns DateTime.Now. A null string throws NullReferenceException on
            // Length, which MathDate_da_ISO8601 catches and turns into 0.
            if (dataISO8601.Length > 0)
            {
                string cadata = dataISO8601;

                switch (cadata.Length)
                {
                    case 10: // solo data
                        {
                            // Exactly ten characters are read by position as yyyy-MM-dd. The
                            // separators at positions 4 and 7 are skipped without being checked,
                            // so "2008-03-15" and "2008/03/15" both give 15 March 2008 at
                            // midnight.
                            DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(5, 2)), Convert.ToInt32(cadata.Substring(8, 2)));
                            return dtf;
                        }
                }

                // Longer strings go to DateTime.Parse with the current culture and RoundtripKind,
                // so a trailing Z yields a Utc value and text without a zone yields an Unspecified
                // one. Non-empty strings shorter than ten characters fall back to DateTime.Now.
                if (dataISO8601.Length > 10)
                    return DateTime.Parse(dataISO8601,null, System.Globalization.DateTimeStyles.RoundtripKind);
                else
                    return DateTime.Now;
                
            }
            else
            {
                return DateTime.Now;
            }
        }


        /// <summary>
        /// Passando la data in formato matematico ci ritorna la data in stringa di formato italiano con anche le ore
        /// </summary>
        /// <param name="dataorariomatematico"></param>
        /// <returns></returns>
        public static string DataOrarioNormale(int dataorariomatematico)
        {
            // Defaults the culture to it-IT and, through the next overload, leaves the pattern
            // empty so a standard short form is chosen.
            return DataOrarioNormale(dataorariomatematico, "it-IT");
        }
        public static string DataOrarioNormale(int dataorariomatematico, string langCulture)
        {
            // A null pattern makes the full overload choose "d" or "g" by digit count.
            return DataOrarioNormale(dataorariomatematico, langCulture, null);
        }
        public static string DataOrarioNormale(int dataorariomatematico, string langCulture, string tipoOutput)
        {
            // Non-positive values, and digit counts other than 8 or 14, produce an empty string
            // rather than an exception.
            if (dataorariomatematico > 0)
            {
                string cadata = dataorariomatematico.ToString();
                // A null or blank culture name falls back to it-IT; an unknown name makes the
                // CultureInfo constructor throw CultureNotFoundException.
                if (langCulture == null || langCulture.Trim().Length == 0)
                {
                    langCulture = "it-IT";
                }
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(langCulture);
                // Without a pattern, eight digits use the short date "d" and fourteen digits use
                // "g", short date plus short time without seconds. For example, 20080315 in it-IT
                // gives "15/03/2008".
                if (tipoOutput == null || tipoOutput.Trim().Length == 0)
                {
                    switch (cadata.Length)
                    {
                        case 8: // solo data
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                                return dtf.ToString("d", ci);
                            }
                        case 14: // data + ora
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                                Convert.ToInt32(cadata.Substring(4, 2)),
                                                Convert.ToInt32(cadata.Substring(6, 2)),
                                                Convert.ToInt32(cadata.Substring(8, 2)),
                                                Convert.ToInt32(cadata.Substring(10, 2)),
                                                Convert.ToInt32(cadata.Substring(12, 2)));
                                return dtf.ToString("g", ci);
                            }
                        default: { return ""; }
                    }
                }
                else
                {
                    // With a pattern, both lengths format with it as given: "yyyy" on an
                    // eight-digit date gives "2008" and "HH:mm" gives "00:00". An unrecognised
                    // one-letter standard specifier throws FormatException from ToString.
                    switch (cadata.Length)
                    {
                        case 8: // solo data
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                                return dtf.ToString(tipoOutput, ci);
                            }
                        case 14: // data + ora
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                                Convert.ToInt32(cadata.Substring(4, 2)),
                                                Convert.ToInt32(cadata.Substring(6, 2)),
                                                Convert.ToInt32(cadata.Substring(8, 2)),
                                                Convert.ToInt32(cadata.Substring(10, 2)),
                                                Convert.ToInt32(cadata.Substring(12, 2)));
                                return dtf.ToString(tipoOutput, ci);
                            }
                        default: { return ""; }
                    }
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Passando la data in formato matematico ci ritorna la data in stringa di formato italiano con anche le ore
        /// </summary>
        /// <param name="dataorariomatematico"></param>
        /// <returns></returns>
        public static string DataOrarioNormale(long dataorariomatematico)
        {
            return DataOrarioNormale(dataorariomatematico, "it-IT");
        }
        public static string DataOrarioNormale(long dataorariomatematico, string langCulture)
        {
            return DataOrarioNormale(dataorariomatematico, langCulture, null);
        }
        /// <summary>
        /// Mirror of the Int32 overload with the same defaults and branches, taking Int64 values.
        /// So 20080315093000 with no pattern goes through "g" and shows the date with hours and
        /// minutes but no seconds.
        /// </summary>
        public static string DataOrarioNormale(long dataorariomatematico, string langCulture, string tipoOutput)
        {
            if (dataorariomatematico > 0)
            {
                string cadata = dataorariomatematico.ToString();
                if (langCulture == null || langCulture.Trim().Length == 0)
                {
                    langCulture = "it-IT";
                }
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(langCulture);
                if (tipoOutput == null || tipoOutput.Trim().Length == 0)
                {
                    switch (cadata.Length)
                    {
                        case 8: // solo data
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                                return dtf.ToString("d", ci);
                            }
                        case 14: // data + ora
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                                Convert.ToInt32(cadata.Substring(4, 2)),
                                                Convert.ToInt32(cadata.Substring(6, 2)),
                                                Convert.ToInt32(cadata.Substring(8, 2)),
                                                Convert.ToInt32(cadata.Substring(10, 2)),
                                                Convert.ToInt32(cadata.Substring(12, 2)));
                                return dtf.ToString("g", ci);
                            }
                        default: { return ""; }
                    }
                }
                else
                {
                    switch (cadata.Length)
                    {
                        case 8: // solo data
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)), Convert.ToInt32(cadata.Substring(4, 2)), Convert.ToInt32(cadata.Substring(6, 2)));
                                return dtf.ToString(tipoOutput, ci);
                            }
                        case 14: // data + ora
                            {
                                DateTime dtf = new DateTime(Convert.ToInt32(cadata.Substring(0, 4)),
                                                Convert.ToInt32(cadata.Substring(4, 2)),
                                                Convert.ToInt32(cadata.Substring(6, 2)),
                                                Convert.ToInt32(cadata.Substring(8, 2)),
                                                Convert.ToInt32(cadata.Substring(10, 2)),
                                                Convert.ToInt32(cadata.Substring(12, 2)));
                                return dtf.ToString(tipoOutput, ci);
                            }
                        default: { return ""; }
                    }
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Torna la data in formato yyyy-MM-dd
        /// https://it.wikipedia.org/wiki/ISO_8601
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DammiDataISO8601(DateTime dt)
        {
            // The hyphens are literal separators, giving e.g. "2008-03-15";
            // DammiDateTime_da_ISO8601 reads this ten-character form back by position.
            string sdatetime = dt.ToString("yyyy-MM-dd");
            return sdatetime;
        }

        #endregion

        #region ORARIO E CALCOLI SECONDO AZIENDA
        /// <summary>
        /// Turns a duration in minutes ("m" or "M") or seconds ("s" or "S") into a label where H
        /// marks hours, ' minutes and " seconds. Any other unit string, zero or a negative duration
        /// returns an empty string.
        /// </summary>
        public static string CalcolaOre(double tempo, string tipoTempoInIngresso)
        {
            string tt = "";
            double nMinutiOriginali = tempo;
            // The original is kept in nMinutiOriginali, and the working value is truncated toward
            // zero through decimal, so 125.5 becomes 125 with 0.5 left over. Convert.ToDecimal
            // throws OverflowException for NaN, infinities or values beyond the range of decimal.
            tempo = Convert.ToDouble(decimal.Truncate(Convert.ToDecimal(tempo)));

            int ore = 0;
            int minuti = 0;
            int secondi = 0;

            //se il tempo in ingresso è in minuti
            if (tipoTempoInIngresso == "m" || tipoTempoInIngresso == "M")
            {
                if (tempo > 0)
                {
                    // Minutes example: 125.5 gives ore 2 and minuti 5, and the leftover 0.5 minute
                    // becomes 30 seconds, producing 2H:5':30". Input of 0.5 alone gives just 30".
                    ore = Convert.ToInt32(Math.Floor(tempo / 60));
                    minuti = Convert.ToInt32(Math.Round(tempo - (ore * 60), 0));
                }
                if ((nMinutiOriginali - tempo) > 0)
                {
                    // Convert.ToInt32 rounds the fractional seconds to the nearest integer,
                    // sending halves to the even number.
                    secondi = Convert.ToInt32((nMinutiOriginali - tempo) * 60);
                }
            }
            // se il tempo in ingresso è in sconde
            if (tipoTempoInIngresso == "s" || tipoTempoInIngresso == "S")
            {
                if (tempo > 0)
                {
                    // In seconds mode the truncated fraction is simply dropped: 3725.9 gives 1
                    // hour, 2 minutes and 5 seconds, i.e. 1H:2':5".
                    ore = Convert.ToInt32(Math.Floor(tempo / 3600));
                    minuti = Convert.ToInt32(Math.Floor((tempo - (ore * 3600)) / 60));
                    secondi = Convert.ToInt32(Math.Round(tempo - (ore * 3600) - (minuti * 60), 0));
                }
            }

            if (ore > 0)
            {
                tt = tt + ore.ToString() + "H";
            }

            // A ':' goes only between parts that are present, so 90 minutes gives 1H:30' and 45
            // seconds alone gives 45".
            if (minuti > 0)
            {
                if (ore > 0)
                {
                    tt = tt + (":");
                }
                tt = tt + minuti.ToString() + "'";
            }
            if (secondi > 0)
            {
                if (minuti > 0)
                {
                    tt = tt + (":");
                }
                else
                {
                    // With hours and seconds but no minutes, a zero-minute part is inserted
                    // between them: 3605 seconds gives 1H:0':5".
                    if (ore > 0)
                    {
                        tt = tt + (":0':");
                    }
                }
                tt = tt + secondi.ToString() + "\"";
            }
            return tt;
        }

        public static string CalcolaOre(int tempo, string tipoTempoInIngresso)
        {
            // An integer duration has no fraction, so in minutes mode this overload never yields a
            // seconds part.
            return CalcolaOre(Convert.ToDouble(tempo), tipoTempoInIngresso);
        }

        /// <summary>
        /// Checks a time string in the forms accepted by the mostra*Italiano helpers, such as
        /// "93000" or "235959", and returns false when a part is out of range.
        /// </summary>
        public static bool ControllaOrario(string campoora)
        {
            // The parts are sliced and converted before the try block. So non-digit text throws
            // FormatException, and an empty or two-character string throws from Substring instead
            // of returning false.
            string ore = mostraOraItaliano(campoora);
            string minuti = mostraMinutiItaliano(campoora);
            string secondi = mostraSecondiItaliano(campoora);

            // Hours above 23, or minutes or seconds above 59, fail the check.
            if ((Convert.ToInt32(ore) > 23))
            {
                return false;
            }
            if (minuti.Length > 1)
            {
                if ((Convert.ToInt32(minuti) > 59))
                    return false;
            }
            if (secondi.Length > 1)
            {
                if ((Convert.ToInt32(secondi) > 59))
                    return false;
            }
            try
            {
                // Building a DateTime from the parts is the final range check. Negative parts such
                // as "-10000", whose hour reads as -1, make the constructor throw and end in
                // false.
                DateTime dtf = new DateTime(DateTime.Now.Year, 1, 1, Convert.ToInt32(ore), Convert.ToInt32(minuti), Convert.ToInt32(secondi));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds a signed number of days to an eight-digit date and returns the result in the same
        /// form, crossing month and year ends through AddDays. For example, 20080228 plus 2 gives
        /// 20080301 because 2008 is a leap year.
        /// </summary>
        public static Int32 SommaGiorni(Int32 dataMatematicaPartenza, Int32 giorni)
        {
            DateTime dt;
            if ((dataMatematicaPartenza.ToString().Length == 8))
            {
                dt = new DateTime(Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(0, 4)),
                       Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(4, 2)),
                       Convert.ToInt32(dataMatematicaPartenza.ToString().Substring(6, 2)));
            }
            else
            {
                // A value whose text is not exactly eight characters long, such as 0, comes back
                // unchanged. An eight-digit impossible date throws from the constructor above
                // instead.
                return dataMatematicaPartenza;
            }
            DateTime dt_somma = dt.AddDays(giorni);
            return MathDate(dt_somma);
        }
        /// <summary>
        /// Le date in formato matematico devono prendersi in formato 64 bit altrimenti c`e` segmentation error
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public double DifferenzaDate_Giorni(Int64 data1, Int64 data2)
        {
            // Ordering the two values first makes the result independent of argument order.
            // Fourteen-digit values include the time, so 20080315120000 and 20080315000000 differ
            // by 0.5 days.
            Int64 minore = Math.Min(data1, data2);
            Int64 maggiore = Math.Max(data1, data2);
            if (minore > 0)
            {
                // Both values go through DammiDateTime, so a positive value with a digit count
                // other than 8 or 14 counts as the current moment.
                DateTime dtminore = DammiDateTime(minore);
                DateTime dtmaggiore = DammiDateTime(maggiore);
                TimeSpan ts = dtmaggiore - dtminore;
                return ts.TotalDays;
            }
            else
            {
                if (maggiore > 0)
                {
                    DateTime dtmaggiore = DammiDateTime(maggiore);
                    // When only the larger value is positive, the result is a rough day count
                    // rather than a span: Year * 365 + Month * 31 + Day. For 20080315 that is 2008
                    // * 365 + 3 * 31 + 15 = 733028.
                    return dtmaggiore.Year * 365 + dtmaggiore.Month * 31 + dtmaggiore.Day;
                }
                else
                {
                    // Both values zero or negative give 0.
                    return 0;
                }
            }
        }
        /// <summary>
        /// Le date in formato matematico devono prendersi in formato 64 bit altrimenti c`e` segmentation error
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public double DifferenzaDate_Giorni(Int32 data1, Int32 data2)
        {
            // Int32 copy of the Int64 version with the same ordering, span and fallback rules; for
            // example, 20080301 and 20080228 give 2 days.
            Int32 minore = Math.Min(data1, data2);
            Int32 maggiore = Math.Max(data1, data2);
            if (minore > 0)
            {
                DateTime dtminore = DammiDateTime(minore);
                DateTime dtmaggiore = DammiDateTime(maggiore);
                TimeSpan ts = dtmaggiore - dtminore;
                return ts.TotalDays;
            }
            else
            {
                if (maggiore > 0)
                {
                    DateTime dtmaggiore = DammiDateTime(maggiore);
                    return dtmaggiore.Year * 365 + dtmaggiore.Month * 31 + dtmaggiore.Day;
                }
                else
                {
                    return 0;
                }
            }
        }
        public static DateTime FineAnno()
        {
            // 31 December of the current year at midnight, i.e. the start of that day, not its
            // end.
            DateTime dtfineanno = new DateTime(DateTime.Now.Year, 12, 31);
            return dtfineanno;
        }
        public static DateTime FineMese()
        {
            Int32 giorno = 1;
            // The last day of the current month comes from GiorniMeseAnno and is set at 00:00:00,
            // so it marks the start of that day; February 2008 gives the 29th.
            giorno = GiorniMeseAnno(DateTime.Now.Month, DateTime.Now.Year);
            DateTime dtfinemese = new DateTime(DateTime.Now.Year, DateTime.Now.Month, giorno, 0, 0, 0);
            return dtfinemese;
        }
        public static DateTime InizioMese()
        {
            // First day of the current month at midnight.
            DateTime dtfinemese = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);
            return dtfinemese;
        }
        public static DateTime InizioAnno()
        {
            DateTime dtfineanno = new DateTime(DateTime.Now.Year, 1, 1);
            return dtfineanno;
        }
        /// <summary>
        /// Shifts the .NET DayOfWeek numbering (Sunday 0 to Saturday 6) to Monday 0 to Sunday 6.
        /// Wednesday 3 becomes 2, and Sunday 0 becomes -1, which wraps to 6.
        /// </summary>
        public static Int16 DayOfWeek_Short_ISO(DateTime dt)
        {
            Int16 isoShort = Convert.ToInt16(dt.DayOfWeek);
            isoShort = Convert.ToInt16(isoShort - 1);
            if (isoShort < 0)
            {
                isoShort = 6;
            }
            return isoShort;
        }
        /// <summary>
        /// Adds 1 and wraps anything above 6 to 0, so 6 gives 0 (Sunday) and 2 gives 3. Values
        /// outside 0..6 are not rejected: 9 gives 0 and -3 gives -2.
        /// </summary>
        public static Int16 DayOfWeek_Short_Non_ISO(Int16 iso)
        {
            //Secondo questa metododologia DayOfWeek_Short_Non_ISO(DayOfWeek_Short_ISO(X)) torna X...
            Int16 isoShort = iso;
            isoShort = Convert.ToInt16(isoShort + 1);
            if (isoShort > 6)
            {
                isoShort = 0;
            }
            return isoShort;
        }
        /// <summary>
        /// Plain .NET numbering, Sunday 0 through Saturday 6, as an Int16.
        /// </summary>
        public static Int16 DayOfWeek_Short_Non_ISO(DateTime dt)
        {
            Int16 isoShort = Convert.ToInt16(dt.DayOfWeek);
            return isoShort;
        }
        public static String UltimoGiornoMese(String mese, Int32 anno)
        {
            // The month text is parsed first, so "02" with 2008 gives "29". A null month converts
            // to 0 and gets "31", and non-numeric text throws FormatException.
            return GiorniMeseAnno(Convert.ToInt32(mese), anno).ToString();
        }
        public static String DataOggiMatematica()
        {
            // Today's yyyyMMdd digits as text, e.g. "20080315".
            return MathDateNow().ToString();
        }
        public static Int32 DataOggiMatematicaInt()
        {
            return MathDateNow();
        }
        public static String DataOggiItaliano()
        {
            // Day, month and year are read through separate DateTime.Now calls and joined without
            // zero padding, e.g. "5/3/2008".
            return DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year;
        }
        public static Int32 AnnoDocumento()
        {
            // Same value as AnnoCorrente2, the current year minus 2000.
            return AnnoCorrente() - 2000;
        }
        public static string NomeMese(int mese)
        {
            string nomemese = "";
            // Italian month name for 1 to 12; any other number leaves the empty string.
            switch (mese)
            {
                case 1:
                    nomemese = "Gennaio";
                    break;
                case 2:
                    nomemese = "Febbraio";
                    break;
                case 3:
                    nomemese = "Marzo";
                    break;
                case 4:
                    nomemese = "Aprile";
                    break;
                case 5:
                    nomemese = "Maggio";
                    break;
                case 6:
                    nomemese = "Giugno";
                    break;
                case 7:
                    nomemese = "Luglio";
                    break;
                case 8:
                    nomemese = "Agosto";
                    break;
                case 9:
                    nomemese = "Settembre";
                    break;
                case 10:
                    nomemese = "Ottobre";
                    break;
                case 11:
                    nomemese = "Novembre";
                    break;
                case 12:
                    nomemese = "Dicembre";
                    break;
            }
            return nomemese;
        }
        public static string mostraAnnoItaliano(String data)
        {
            // Expects eight-character yyyyMMdd text and returns its third and fourth characters,
            // the two-digit year: "20080315" gives "08". Other lengths give an empty string, and
            // null throws NullReferenceException.
            if (data.Length == 8)
            {
                return data.Substring(2, 2);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// MOSTRA COME STRINGA L'ANNO MA A 4 CARATTERI
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string mostraAnnoItaliano4caratteri(String data)
        {
            // First four characters of an eight-character date, "2008" for "20080315", under the
            // same length rule as mostraAnnoItaliano.
            if (data.Length == 8)
            {
                return data.Substring(0, 4);
            }
            else
            {
                return "";
            }
        }
        public static string mostraAnnoItaliano4caratteri(int data)
        {
            // Works on the decimal text of the integer, so only eight-digit values produce a year.
            return mostraAnnoItaliano4caratteri(data.ToString());
        }
        public static string mostraMeseItaliano(String data)
        {
            // Characters 4-5, the month, e.g. "03"; the leading zero is kept because this slices
            // text.
            if (data.Length == 8)
            {
                return data.Substring(4, 2);
            }
            else
            {
                return "";
            }
        }
        public static string mostraGiornoItaliano(String data)
        {
            // Characters 6-7, the day.
            if (data.Length == 8)
            {
                return data.Substring(6, 2);
            }
            else
            {
                return "";
            }
        }
        public static string mostraDataInglese(String datamatematica)
        {
            // Rebuilds an eight-character date as MM/dd/yyyy, e.g. "20080315" gives "03/15/2008".
            // Empty text or "0" returns "0", while any other length gives "//" because each helper
            // returns an empty string.
            if ((datamatematica.Length > 0) && (datamatematica != "0"))
            {
                return mostraMeseItaliano(datamatematica) + "/" +
                    mostraGiornoItaliano(datamatematica) + "/" +
                    mostraAnnoItaliano4caratteri(datamatematica);
            }
            else
            {
                return "0";
            }
        }
        public static string mostraDataItaliana(String datamatematica)
        {
            // Same pieces ordered dd/MM/yyyy, so "20080315" gives "15/03/2008".
            if ((datamatematica.Length > 0) && (datamatematica != "0"))
            {
                return mostraGiornoItaliano(datamatematica) + "/" +
                    mostraMeseItaliano(datamatematica) + "/" +
                    mostraAnnoItaliano4caratteri(datamatematica);
            }
            else
            {
                return "0";
            }
        }
        public static string mostraOraItaliano(String campoora)
        {
            string orario = "";
            string ore = "";

            orario = campoora;
            // Restores the six-character HHmmss form of a time whose leading zeros were lost. Five
            // characters get one zero ("93000" to "093000"), four get two ("3000" to "003000",
            // 00:30), and three get three ("500" to "000500", 00:05). A single character is
            // treated as an hour: "9" becomes "090000" and "0" becomes "000000". Six or more
            // characters are used as they are.
            switch (campoora.Length)
            {
                case 5:
                    {
                        orario = "0" + orario;
                        break;
                    }
                case 4:
                    {
                        orario = "00" + orario;
                        break;
                    }
                case 3:
                    {
                        orario = "000" + orario;
                        break;
                    }
                case 1:
                    {
                        orario = "0" + orario + "0000";
                        break;
                    }
            }
            // Empty input is not padded and makes Substring throw ArgumentOutOfRangeException.
            ore = orario.Substring(0, 2);
            return ore;
        }
        public static String Forario(string campoora)
        {
            string tt = "";
            // Joins the three padded parts as HH:mm:ss, e.g. "93000" gives "09:30:00".
            tt = mostraOraItaliano(campoora) + ":" + mostraMinutiItaliano(campoora) + ":" + mostraSecondiItaliano(campoora);
            // The text is built before validation; an invalid time returns "00:00:00".
            if (ControllaOrario(campoora))
            {
                return tt;
            }
            else
            {
                return "00:00:00";
            }
        }
        public static string mostraMinutiItaliano(String campoora)
        {
            string orario = "";
            string minuti = "";

            orario = campoora;
            // Applies the same padding as mostraOraItaliano. Empty or two-character input is not
            // padded and makes the Substring below throw.
            switch (campoora.Length)
            {
                case 5:
                    {
                        orario = "0" + orario;
                        break;
                    }
                case 4:
                    {
                        orario = "00" + orario;
                        break;
                    }
                case 3:
                    {
                        orario = "000" + orario;
                        break;
                    }
                case 1:
                    {
                        orario = "0" + orario + "0000";
                        break;
                    }
            }
            // Characters 2-3 of the padded text, so "93000" gives "30".
            minuti = orario.Substring(2, 2);
            return minuti;
        }
        public static string mostraSecondiItaliano(String campoora)
        {
            string orario = "";
            string secondi = "";

            orario = campoora;
            switch (campoora.Length)
            {
                case 5:
                    {
                        orario = "0" + orario;
                        break;
                    }
                case 4:
                    {
                        orario = "00" + orario;
                        break;
                    }
                case 3:
                    {
                        orario = "000" + orario;
                        break;
                    }
                case 1:
                    {
                        orario = "0" + orario + "0000";
                        break;
                    }
            }
            // Characters 4-5 of the padded text, so "93000" gives "00".
            secondi = orario.Substring(4, 2);
            return secondi;
        }
        /// <summary>
        /// Converts minutes to decimal hours rounded to three places: 90 gives 1.5 and 100 gives 1
        /// + 40/60 = 1.667. Zero or negative input gives 0.
        /// </summary>
        public double calcolaoreCentesimi(double minuti)
        {
            double calcola = 0;
            double ore = 0;
            double minuti1 = 0;

            if (minuti > 0)
            {
                ore = Math.Floor(minuti / 60);
                minuti1 = (minuti - (ore * 60)) / 60;
            }

            calcola = ore + minuti1;
            return Math.Round(calcola, 3);
        }
        public static string calcolaore(Int32 minuti)
        {
            return calcolaore(Convert.ToDouble(minuti));
        }
        /// <summary>
        /// Formats minutes as whole hours and rounded minutes, e.g. 100 gives "1H : 40'", and zero
        /// or negative input gives "0H : 0'". Math.Round sends halves to the even number, so 100.5
        /// gives 40 minutes and 101.5 gives 42.
        /// </summary>
        public static string calcolaore(double minuti)
        {
            string calcola = "";
            Int32 ore = 0;
            Int32 minuti1 = 0;

            if (minuti > 0)
            {
                ore = Convert.ToInt32(Math.Floor(Convert.ToDouble(minuti / 60)));
                minuti1 = Convert.ToInt32(Math.Round(Convert.ToDouble(minuti - (ore * 60)), 0));
            }

            calcola = ore.ToString() + "H : " + minuti1.ToString() + "'";
            return calcola;
        }
        public static string OraAdessoMatematica()
        {
            // Current time as HHmmss text, without the leading zero before ten o'clock, e.g.
            // "93000"; the mostra*Italiano helpers accept this form.
            return MathTimeNow().ToString();
        }
        public static int OraAdessoMatematicaInt()
        {
            // Round-trips MathTimeNow through its text and returns the same non-negative integer,
            // e.g. 93000.
            string orainstringa = MathTimeNow().ToString();
            if (orainstringa.Length > 0)
            {
                return Convert.ToInt32(orainstringa);
            }
            else
            {
                return 0;
            }

        }
        public static DateTime VediDataItaliana(string datamatematica)
        {
            DateTime dataOut;
            // Eight-character yyyyMMdd text gives that date at midnight, and empty text gives 1
            // January of the current year. Other lengths make Convert.ToInt32 fail on the empty
            // pieces with FormatException.
            if (datamatematica.Length > 0)
            {
                dataOut = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),
                        Convert.ToInt32(mostraMeseItaliano(datamatematica)),
                        Convert.ToInt32(mostraGiornoItaliano(datamatematica)));
            }
            else
            {
                dataOut = new DateTime(DateTime.Now.Year, 1, 1);
            }
            return dataOut;
        }
        public static DateTime VediDataItaliana(Int32 datamatematica)
        {
            // Uses the integer's digits, so 20080315 gives 15 March 2008.
            return VediDataItaliana(datamatematica.ToString());
        }
        public static DateTime VediDataItaliana(String datamatematica, String campoora)
        {
            DateTime dt;
            // Combines yyyyMMdd text with a time string padded by the mostra*Italiano helpers. An
            // empty time gives midnight, and an empty date gives 1 January of the current year at
            // midnight, whatever the time.
            if ((datamatematica.Length > 0) && (campoora.Length > 0))
            {
                dt = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),
                        Convert.ToInt32(mostraMeseItaliano(datamatematica)),
                        Convert.ToInt32(mostraGiornoItaliano(datamatematica)),
                        Convert.ToInt32(mostraOraItaliano(campoora)),
                        Convert.ToInt32(mostraMinutiItaliano(campoora)),
                        Convert.ToInt32(mostraSecondiItaliano(campoora)));
            }
            else
            {
                if (datamatematica.Length > 0)
                {
                    dt = new DateTime(Convert.ToInt32(mostraAnnoItaliano4caratteri(datamatematica)),
                        Convert.ToInt32(mostraMeseItaliano(datamatematica)),
                        Convert.ToInt32(mostraGiornoItaliano(datamatematica)),
                        0, 0, 0);
                }
                else
                {
                    dt = new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0);
                }
            }
            return dt;
        }
        public static DateTime VediDataItaliana(Int32 datamatematica, String campoora)
        {
            return VediDataItaliana(datamatematica.ToString(), campoora);
        }
        public static DateTime VediDataItaliana(Int32 datamatematica, Int32 campoora)
        {
            // Both parts come from integers, and padding restores the time's lost leading zero:
            // (20080315, 93000) gives 2008-03-15 09:30:00, and a time of 0 gives midnight.
            return VediDataItaliana(datamatematica.ToString(), campoora.ToString());
        }
        public static Int32 MostraDataMatematica(DateTime dt)
        {
            return MathDate(dt);
        }
        public static Int32 MostraDataMatematica4caratteri(DateTime dt)
        {
            // Returns exactly what MostraDataMatematica returns, the full eight-digit yyyyMMdd
            // value.
            return MostraDataMatematica(dt);
        }
        public static Int32 MostraOrarioMatematico(DateTime dt)
        {
            return MathTime(dt);
        }
        public static String MostraOrarioMatematicoS(DateTime dt)
        {
            // Text of MathTime, so leading zeros are not kept; MathTimeStringa keeps them.
            return MostraOrarioMatematico(dt).ToString();
        }
        public static int CompareTime(DateTime mioValore, DateTime valoreDiConfronto)
        {
            // Compares only the time of day, ignoring dates, and returns -1, 0 or 1 as
            // TimeSpan.Compare does; 10:00 yesterday against 09:00 today gives 1.
            return (TimeSpan.Compare(mioValore.TimeOfDay, valoreDiConfronto.TimeOfDay));
        }
        /// <summary>
        /// Passato l'orario sotto forma di interi torna l'orario in formato matematico
        /// </summary>
        /// <param name="ore"></param>
        /// <param name="minuti"></param>
        /// <param name="secondi"></param>
        /// <returns></returns>
        public static String MostraOrarioMatematicoInteri(int ore, int minuti, int secondi)
        {
            // Pads only values that print as a single character, so 9, 5, 0 give "090500". A value
            // of 100, or a negative such as -5, keeps its own width and shifts the later fields.
            string m = ore.ToString();
            string n = minuti.ToString();
            string o = secondi.ToString();

            if (m.Length == 1) m = "0" + m;
            if (n.Length == 1) n = "0" + n;
            if (o.Length == 1) o = "0" + o;

            return m + n + o;
        }
        #endregion

        #region CONVERSIONI ORARIE
        /// <summary>
        /// Converte il  double in un formato stringa di time
        /// </summary>
        /// <param name="centesimiOra"></param>
        /// <returns></returns>
        public static string DammiOrarioDaCentesimiOra(double centesimiOra)
        {
            // Converts decimal hours to seconds and reuses the seconds mode of CalcolaOre: 1.5
            // gives 5400 seconds and "1H:30'". Fractions of a second are dropped there, and
            // negative input gives an empty string.
            return CalcolaOre(centesimiOra * 3600, "S");
        }

        #endregion


    }

    /// <summary>
    /// Classe base per classi data passare per maggiore compatibilita con un Ilenguage
    /// </summary>
    public class DataItaliana : TimeClass
    {

        /// <summary>
        /// DataItaliana adds nothing beyond this parameterless constructor, which chains to the
        /// TimeClass constructor.
        /// </summary>
        public DataItaliana()
            :base()
        {

        }
    }
}
