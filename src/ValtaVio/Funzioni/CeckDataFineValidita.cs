/*
 * Converts an eight-digit validity value such as 20241231 into a short text code and back again,
 * using seven encoder and decoder pairs that differ in their substitution tables, fixed prefixes
 * and character offsets. Each CreaCodice method splits the decimal text into its eight digits. It
 * checks the first two, turns each of the other six into a fixed piece from a switch table, and
 * interleaves those pieces with characters from a locally created RandomString. The matching
 * CreaData method starts from 20000000 and adds the place value of each piece it reads back at
 * fixed offsets, stepping over the random characters. A code decodes correctly only through the
 * decoder of the same scheme, because offsets and tables are not shared between schemes. Both
 * sides act only when pwd equals the fixed string they compare against; otherwise an encoder
 * returns an empty string and a decoder returns the bare 20000000.
 */
using SpecialiMS.BibliotecheMS;
using System.Data.SqlServerCe;


using System.Security.Cryptography;

namespace ValtaVio.Funzioni
{
    /// <summary>
    /// Has no fields: every method works only on its arguments, plus, in the encoders, a
    /// RandomString created inside the call, so no state carries over from one call to the next.
    /// </summary>
    public sealed class CeckDataFineValidita
    {
        /// <summary>
        /// Does no work; every other member is static, so an instance of this class carries no
        /// data.
        /// </summary>
        public CeckDataFineValidita()
        {

        }

        /// <summary>
        /// Returns false on every call without reading any argument or state.
        /// </summary>
        public static bool Controlla()
        {
            bool errore = false; 


            return errore;
        }

        /// <summary>
        /// Builds a 13-character code from the eight digits of datavalidita, provided each
        /// RandomString call adds as many characters as it is asked for. The layout is: [0] tens
        /// vowel, [1..2] units pair, [3..4] filler, [5] nine minus the hundred-thousands digit, [6]
        /// filler, [7..8] hundreds pair, [9..10] ten-thousands pair, [11] thousands letter, [12]
        /// filler. CreaData reads exactly these offsets, so any change to a table or to the order
        /// of the appends has to be made there too.
        /// </summary>
        public static string CreaCodice(string pwd, int datavalidita)
        {
            // Stays empty unless pwd matches. A wrong pwd therefore returns an empty string
            // without touching datavalidita, and no exception is thrown.
            string codice = "";
            // Decimal text of the input; 20241231 gives eight characters. With fewer than eight
            // digits the Substring calls below throw ArgumentOutOfRangeException, and any digits
            // past the eighth are never read.
            string codicedata =  datavalidita.ToString();

            // An ordinal, case-sensitive equality test against a fixed string. Only inside this
            // branch is any digit read or any piece built.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
               // cariatto1 to cariatto8 are the digits from ten-millions down to units; for
               // 20241231 they are 2,0,2,4,1,2,3,1. Only the last six become pieces. The first two
               // are merely tested, because CreaData restores them through its 20000000 base.
               string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);

                // The tens piece replaces codicedata outright instead of appending to it, and that
                // is what discards the decimal text. This happens only when the first digit is 2
                // and the tens digit is 0 to 3. With any other input the decimal text stays at the
                // front, and the offsets CreaData expects no longer hold.
                if (cariatto1 == "2")
                {
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "A";
                            break;
                        case "1":
                            codicedata = "E";
                            break;
                        case "2":
                            codicedata = "I";
                            break;
                        case "3":
                            codicedata = "O";
                            break;                       
                    }
                }
                // The units piece is appended only when the millions digit is 0, the same 0 that
                // the 20000000 base in CreaData assumes for that place.
                if (cariatto2 == "0")
                {
                    // Units digit to a two-character pair at offsets 1 and 2. All ten digits have
                    // an entry, so a pair is written whenever this block runs. 20241231 ends in 1,
                    // giving nD, so the code so far reads OnD.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "aC";
                            break;
                        case "1":
                            codicedata = codicedata + "nD";
                            break;
                        case "2":
                            codicedata = codicedata + "dE";
                            break;
                        case "3":
                            codicedata = codicedata + "rF";
                            break;
                        case "4":
                            codicedata = codicedata + "aG";
                            break;
                        case "5":
                            codicedata = codicedata + "cH";
                            break;
                        case "6":
                            codicedata = codicedata + "iI";
                            break;
                        case "7":
                            codicedata = codicedata + "cL";
                            break;
                        case "8":
                            codicedata = codicedata + "cM";
                            break;
                        case "9":
                            codicedata = codicedata + "hN";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fills offsets 3 and 4, which CreaData never reads; every later offset assumes
                // this call adds exactly two characters.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Hundred-thousands digit d, written at offset 5 as the character for 9 minus d,
                // so 0 is stored as 9 and 9 as 0. CreaData applies the same inversion in reverse.
                // For 20241231 the digit 2 is stored as 7, and CreaData turns 7 back into 200000.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9";
                        break;
                    case "1":
                        codicedata = codicedata + "8";
                        break;
                    case "2":
                        codicedata = codicedata + "7";
                        break;
                    case "3":
                        codicedata = codicedata + "6";
                        break;
                    case "4":
                        codicedata = codicedata + "5";
                        break;
                    case "5":
                        codicedata = codicedata + "4";
                        break;
                    case "6":
                        codicedata = codicedata + "3";
                        break;
                    case "7":
                        codicedata = codicedata + "2";
                        break;
                    case "8":
                        codicedata = codicedata + "1";
                        break;
                    case "9":
                        codicedata = codicedata + "0";
                        break;
                    default:

                        break;
                }

                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds digit to a lowercase pair at offsets 7 and 8, right after the single
                // filler at offset 6. For 20241231 the hundreds digit 2 gives de, which CreaData
                // reads as 200.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "ab";
                        break;
                    case "1":
                        codicedata = codicedata + "no";
                        break;
                    case "2":
                        codicedata = codicedata + "de";
                        break;
                    case "3":
                        codicedata = codicedata + "rs";
                        break;
                    case "4":
                        codicedata = codicedata + "ac";
                        break;
                    case "5":
                        codicedata = codicedata + "cd";
                        break;
                    case "6":
                        codicedata = codicedata + "il";
                        break;
                    case "7":
                        codicedata = codicedata + "cb";
                        break;
                    case "8":
                        codicedata = codicedata + "cm";
                        break;
                    case "9":
                        codicedata = codicedata + "hi";
                        break;
                    default:
                        break;
                }

                // Ten-thousands digit to an uppercase pair at offsets 9 and 10. Several of these
                // pairs differ from the hundreds pairs only by letter case, and the ordinal switch
                // in CreaData keeps them apart because each is read at its own offset. For
                // 20241231 the digit 4 gives CD, which is worth 40000.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "AC";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // Thousands digit at offset 11. Only 0 (A) and 1 (D) have an entry; any other
                // digit appends nothing, so the fifth digit of the input must be 0 or 1 for offset
                // 11 to hold this letter. For 20241231 the digit is 1, giving D.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "A";
                        break;
                    case "1":
                        codicedata = codicedata + "D";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 12, never read back. For 20241231 the whole code is O,
                // nD, two fillers, 7, one filler, de, CD, D, one filler.
                codicedata = codicedata + rs.GetRandomString(1, false);

                // The built text is copied into codice only inside the pwd branch. Outside it,
                // codice keeps its empty start value, even though codicedata would still hold the
                // decimal text.
                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Reverses CreaCodice by adding place values to 20000000 from offsets 0, 1–2, 5, 7–8, 9–10
        /// and 11, so codice must be at least 12 characters long or Substring throws. Each switch
        /// is independent: a piece that matches no case falls to default and adds nothing, which
        /// decodes that place as 0.
        /// </summary>
        public static int CreaData(string pwd, string codice)
        {
            // Provides the leading 2 and 0 that the encoder only checks. It is also the value
            // returned when pwd does not match.
            int data = 20000000;

            // The same fixed comparison as the encoder. When it fails, no offset is read, so even
            // an empty codice returns 20000000 without throwing.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                switch (codice.Substring(0, 1))
                {
                    case "A":
                        break;
                    case "E":
                        data = data + 10;
                        break;
                    case "I":
                        data = data + 20;
                        break;
                    case "O":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 1 and 2, the units pair: aC adds 0 and hN adds 9. In the example, nD
                // adds 1, giving 20000031.
                switch (codice.Substring(1, 2))
                {
                    case "aC":
                        break;
                    case "nD":
                        data = data + 1;
                        break;
                    case "dE":
                        data = data + 2;
                        break;
                    case "rF":
                        data = data + 3;
                        break;
                    case "aG":
                        data = data + 4;
                        break;
                    case "cH":
                        data = data + 5;
                        break;
                    case "iI":
                        data = data + 6;
                        break;
                    case "cL":
                        data = data + 7;
                        break;
                    case "cM":
                        data = data + 8;
                        break;
                    case "hN":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 5, stepping over the fillers at 3 and 4. A character c adds (9 − c) ×
                // 100000, so 9 adds nothing and 0 adds 900000. In the example, 7 adds 200000,
                // giving 20200031.
                switch (codice.Substring(5, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 7 and 8, after skipping the filler at 6: the hundreds pair times 100. In
                // the example, de adds 200, giving 20200231.
                switch (codice.Substring(7, 2))
                {
                    case "ab":
                        break;
                    case "no":
                        data = data + 100;
                        break;
                    case "de":
                        data = data + 200;
                        break;
                    case "rs":
                        data = data + 300;
                        break;
                    case "ac":
                        data = data + 400;
                        break;
                    case "cd":
                        data = data + 500;
                        break;
                    case "il":
                        data = data + 600;
                        break;
                    case "cb":
                        data = data + 700;
                        break;
                    case "cm":
                        data = data + 800;
                        break;
                    case "hi":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 9 and 10: the ten-thousands pair times 10000, with AC standing for 3 in
                // this scheme. In the example, CD adds 40000, giving 20240231.
                switch (codice.Substring(9, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "AC":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 11: A adds 0 and D adds 1000. In the example this completes 20240231 +
                // 1000 = 20241231; the filler at offset 12 is never touched.
                switch (codice.Substring(11, 1))
                {
                    case "A":
                        break;
                    case "D":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }


            // Returns the rebuilt number. Nothing here compares it with the current date or with
            // any stored value.
            return data;
        }

        /// <summary>
        /// Returns false on every call, reading no input and no state.
        /// </summary>
        public static bool ControllaP22()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Uses the same digit-to-piece scheme as CreaCodice but with its own tables, and produces
        /// 16 characters. The layout is: [0] P, [1] tens letter, [2..4] units triple, [5..6]
        /// filler, [7] inverted hundred-thousands digit, [8] filler, [9..11] hundreds triple,
        /// [12..13] ten-thousands pair, [14] thousands letter, [15] filler. Only CreaDataP22 reads
        /// these offsets.
        /// </summary>
        public static string CreaCodiceP22(string pwd, int datavalidita)
        {
            // Remains empty on a pwd mismatch, and that empty string is what gets returned.
            string codice = "";
            // At least eight digits are needed, or the Substring calls inside the branch throw.
            string codicedata = datavalidita.ToString();

            // Exact ordinal match against the fixed string; without it, nothing is encoded.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
               // Digits from ten-millions down to units. cariatto1 and cariatto2 are only tested,
               // since CreaDataP22 restores them through its 20000000 base.
               string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);

                // The tens piece replaces the decimal text only when the first digit is 2 and the
                // tens digit is 0 to 3. Otherwise the decimal text stays at the front and every
                // later offset moves.
                if (cariatto1 == "2")
                {
                    // Tens digit to PA, PE, PZ or PO for 0 to 3. CreaDataP22 ignores the constant
                    // P at offset 0 and reads only the letter at offset 1. For 20241231 the tens
                    // digit 3 gives PO.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "PA";
                            break;
                        case "1":
                            codicedata = "PE";
                            break;
                        case "2":
                            codicedata = "PZ";
                            break;
                        case "3":
                            codicedata = "PO";
                            break;                       
                    }
                }
                // Appended only when the millions digit is 0, the value that the decoder's base
                // assumes for that place.
                if (cariatto2 == "0")
                {
                    // Units digit to a three-character piece at offsets 2 to 4. Every piece has 2
                    // in the middle, so the first and last characters carry the difference. The
                    // digit 1 in 20241231 gives n2Y.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "a2C";
                            break;
                        case "1":
                            codicedata = codicedata + "n2Y";
                            break;
                        case "2":
                            codicedata = codicedata + "d2E";
                            break;
                        case "3":
                            codicedata = codicedata + "r2F";
                            break;
                        case "4":
                            codicedata = codicedata + "a2G";
                            break;
                        case "5":
                            codicedata = codicedata + "c2H";
                            break;
                        case "6":
                            codicedata = codicedata + "i2I";
                            break;
                        case "7":
                            codicedata = codicedata + "c2L";
                            break;
                        case "8":
                            codicedata = codicedata + "c2M";
                            break;
                        case "9":
                            codicedata = codicedata + "h2N";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fillers at offsets 5 and 6. CreaDataP22 jumps from offset 4 straight to offset
                // 7, so this call must add exactly two characters.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted hundred-thousands digit at offset 7: a digit d is stored as the
                // character for 9 − d, so 2 becomes 7, and the decoder turns 7 back into 200000.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9";
                        break;
                    case "1":
                        codicedata = codicedata + "8";
                        break;
                    case "2":
                        codicedata = codicedata + "7";
                        break;
                    case "3":
                        codicedata = codicedata + "6";
                        break;
                    case "4":
                        codicedata = codicedata + "5";
                        break;
                    case "5":
                        codicedata = codicedata + "4";
                        break;
                    case "6":
                        codicedata = codicedata + "3";
                        break;
                    case "7":
                        codicedata = codicedata + "2";
                        break;
                    case "8":
                        codicedata = codicedata + "1";
                        break;
                    case "9":
                        codicedata = codicedata + "0";
                        break;
                    default:

                        break;
                }

                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds digit to a three-character piece at offsets 9 to 11, following the
                // single filler at offset 8. The digit 2 gives d2e, which decodes to 200.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "a2b";
                        break;
                    case "1":
                        codicedata = codicedata + "n2o";
                        break;
                    case "2":
                        codicedata = codicedata + "d2e";
                        break;
                    case "3":
                        codicedata = codicedata + "r2s";
                        break;
                    case "4":
                        codicedata = codicedata + "a2c";
                        break;
                    case "5":
                        codicedata = codicedata + "c2d";
                        break;
                    case "6":
                        codicedata = codicedata + "i2l";
                        break;
                    case "7":
                        codicedata = codicedata + "c2b";
                        break;
                    case "8":
                        codicedata = codicedata + "c2m";
                        break;
                    case "9":
                        codicedata = codicedata + "h2i";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 12 and 13. Digit 3 maps to WW here rather than AC
                // as in CreaCodice, and CreaDataP22 uses the same WW entry. The digit 4 gives CD,
                // worth 40000.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "WW";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // Thousands digit at offset 14: A for 0, U for 1, and nothing for any other digit.
                // Writing x for a filler character, 20241231 so far reads PO n2Y xx 7 x d2e CD U.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "A";
                        break;
                    case "1":
                        codicedata = codicedata + "U";
                        break;
		            default:
                        break;
                }
 
                // Last filler at offset 15, not read on decode. It brings the code to 16
                // characters.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Rebuilds the value from a CreaCodiceP22 code by adding place values from offsets 1, 2–4,
        /// 7, 9–11, 12–13 and 14 to 20000000. codice needs at least 15 characters, or Substring
        /// throws. A piece that matches no case adds nothing and decodes as digit 0 in its place.
        /// </summary>
        public static int CreaDataP22(string pwd, string codice)
        {
            // Supplies the leading 2 and 0, and is also the result when pwd does not match.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Offset 1 only, skipping the constant P: A, E, Z and O give 0, 10, 20 and 30. In
                // the example, O adds 30.
                switch (codice.Substring(1, 1))
                {
                    case "A":
                        break;
                    case "E":
                        data = data + 10;
                        break;
                    case "Z":
                        data = data + 20;
                        break;
                    case "O":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // The three characters at offset 2 give the units digit, from a2C for 0 to h2N for
                // 9. In the example, n2Y adds 1.
                switch (codice.Substring(2, 3))
                {
                    case "a2C":
                        break;
                    case "n2Y":
                        data = data + 1;
                        break;
                    case "d2E":
                        data = data + 2;
                        break;
                    case "r2F":
                        data = data + 3;
                        break;
                    case "a2G":
                        data = data + 4;
                        break;
                    case "c2H":
                        data = data + 5;
                        break;
                    case "i2I":
                        data = data + 6;
                        break;
                    case "c2L":
                        data = data + 7;
                        break;
                    case "c2M":
                        data = data + 8;
                        break;
                    case "h2N":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 7, stepping over the fillers at 5 and 6. A character c adds (9 − c) ×
                // 100000, so the example's 7 adds 200000.
                switch (codice.Substring(7, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 9 to 11, after the filler at 8: the hundreds piece times 100. In the
                // example, d2e adds 200.
                switch (codice.Substring(9, 3))
                {
                    case "a2b":
                        break;
                    case "n2o":
                        data = data + 100;
                        break;
                    case "d2e":
                        data = data + 200;
                        break;
                    case "r2s":
                        data = data + 300;
                        break;
                    case "a2c":
                        data = data + 400;
                        break;
                    case "c2d":
                        data = data + 500;
                        break;
                    case "i2l":
                        data = data + 600;
                        break;
                    case "c2b":
                        data = data + 700;
                        break;
                    case "c2m":
                        data = data + 800;
                        break;
                    case "h2i":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 12 and 13: the ten-thousands pair times 10000, with WW standing for 3 in
                // this scheme. In the example, CD adds 40000.
                switch (codice.Substring(12, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "WW":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 14: A adds 0 and U adds 1000. The example sums to 20000000 + 30 + 1 +
                // 200000 + 200 + 40000 + 1000 = 20241231.
                switch (codice.Substring(14, 1))
                {
                    case "A":
                        break;
                    case "U":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }


            return data;
        }









        /// <summary>
        /// Returns false on every call without looking at any input.
        /// </summary>
        public static bool ControllaP20()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Produces 18 characters: [0..2] P, tens letter f/g/h/i, 2; [3..5] units triple; [6..7]
        /// filler; [8] inverted hundred-thousands digit; [9] filler; [10..12] hundreds triple;
        /// [13..14] ten-thousands pair; [15..16] 0 followed by W or Y for the thousands digit; [17]
        /// filler. The units, hundreds and ten-thousands tables are the same as in CreaCodiceP22.
        /// The three-character prefix pushes every later offset one place further right, so only
        /// CreaDataP20 decodes these codes.
        /// </summary>
        public static string CreaCodiceP20(string pwd, int datavalidita)
        {
            // Returned empty when pwd does not match.
            string codice = "";
            // Needs at least eight digits for the Substring calls that follow.
            string codicedata = datavalidita.ToString();

            // Fixed ordinal comparison; on a mismatch the method returns the empty string.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
               // The eight digits from ten-millions to units. The first two are only tested,
               // because the decoder's base puts them back.
               string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);

                // The tens prefix replaces the decimal text only for a first digit of 2 and a tens
                // digit of 0 to 3. Any other input leaves the decimal text in front and breaks the
                // offsets below.
                if (cariatto1 == "2")
                {
                    // Tens digit to Pf2, Pg2, Ph2 or Pi2. CreaDataP20 decodes only the middle
                    // letter at offset 1. For 20241231 the tens digit 3 starts the code with Pi2.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "Pf2";
                            break;
                        case "1":
                            codicedata = "Pg2";
                            break;
                        case "2":
                            codicedata = "Ph2";
                            break;
                        case "3":
                            codicedata = "Pi2";
                            break;                       
                    }
                }
                // The units piece is added only when the millions digit is 0.
                if (cariatto2 == "0")
                {
                    // Units triple at offsets 3 to 5, from the same table as CreaCodiceP22 but one
                    // place further right; the digit 1 still gives n2Y.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "a2C";
                            break;
                        case "1":
                            codicedata = codicedata + "n2Y";
                            break;
                        case "2":
                            codicedata = codicedata + "d2E";
                            break;
                        case "3":
                            codicedata = codicedata + "r2F";
                            break;
                        case "4":
                            codicedata = codicedata + "a2G";
                            break;
                        case "5":
                            codicedata = codicedata + "c2H";
                            break;
                        case "6":
                            codicedata = codicedata + "i2I";
                            break;
                        case "7":
                            codicedata = codicedata + "c2L";
                            break;
                        case "8":
                            codicedata = codicedata + "c2M";
                            break;
                        case "9":
                            codicedata = codicedata + "h2N";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Two fillers at offsets 6 and 7, which CreaDataP20 skips.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted hundred-thousands digit at offset 8, stored as 9 − d; the digit 2
                // becomes 7.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9";
                        break;
                    case "1":
                        codicedata = codicedata + "8";
                        break;
                    case "2":
                        codicedata = codicedata + "7";
                        break;
                    case "3":
                        codicedata = codicedata + "6";
                        break;
                    case "4":
                        codicedata = codicedata + "5";
                        break;
                    case "5":
                        codicedata = codicedata + "4";
                        break;
                    case "6":
                        codicedata = codicedata + "3";
                        break;
                    case "7":
                        codicedata = codicedata + "2";
                        break;
                    case "8":
                        codicedata = codicedata + "1";
                        break;
                    case "9":
                        codicedata = codicedata + "0";
                        break;
                    default:

                        break;
                }

                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds triple at offsets 10 to 12, after the filler at 9; the digit 2 gives
                // d2e.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "a2b";
                        break;
                    case "1":
                        codicedata = codicedata + "n2o";
                        break;
                    case "2":
                        codicedata = codicedata + "d2e";
                        break;
                    case "3":
                        codicedata = codicedata + "r2s";
                        break;
                    case "4":
                        codicedata = codicedata + "a2c";
                        break;
                    case "5":
                        codicedata = codicedata + "c2d";
                        break;
                    case "6":
                        codicedata = codicedata + "i2l";
                        break;
                    case "7":
                        codicedata = codicedata + "c2b";
                        break;
                    case "8":
                        codicedata = codicedata + "c2m";
                        break;
                    case "9":
                        codicedata = codicedata + "h2i";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 13 and 14, with WW for 3 as in the P22 scheme; the
                // digit 4 gives CD.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "WW";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // Thousands piece of two characters, 0W for 0 or 0Y for 1, at offsets 15 and 16.
                // The leading 0 is constant, and only the second character is decoded. Digits
                // other than 0 and 1 append nothing.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "0W";
                        break;
                    case "1":
                        codicedata = codicedata + "0Y";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 17. With x for a filler, 20241231 reads Pi2 n2Y xx 7 x
                // d2e CD 0Y x.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Decodes a CreaCodiceP20 code of at least 17 characters by adding values from offsets 1,
        /// 3–5, 8, 10–12, 13–14 and 16 to 20000000. Unrecognised pieces add nothing.
        /// </summary>
        public static int CreaDataP20(string pwd, string codice)
        {
            // Base for the leading 2 and 0; also the result when pwd does not match.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Offset 1, the lowercase letter inside the prefix: f, g, h and i give 0, 10, 20
                // and 30. In the example, i adds 30.
                switch (codice.Substring(1, 1))
                {
                    case "f":
                        break;
                    case "g":
                        data = data + 10;
                        break;
                    case "h":
                        data = data + 20;
                        break;
                    case "i":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 3 to 5: the units triple, from a2C for 0 to h2N for 9. In the example,
                // n2Y adds 1.
                switch (codice.Substring(3, 3))
                {
                    case "a2C":
                        break;
                    case "n2Y":
                        data = data + 1;
                        break;
                    case "d2E":
                        data = data + 2;
                        break;
                    case "r2F":
                        data = data + 3;
                        break;
                    case "a2G":
                        data = data + 4;
                        break;
                    case "c2H":
                        data = data + 5;
                        break;
                    case "i2I":
                        data = data + 6;
                        break;
                    case "c2L":
                        data = data + 7;
                        break;
                    case "c2M":
                        data = data + 8;
                        break;
                    case "h2N":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 8, skipping the fillers at 6 and 7. A character c adds (9 − c) × 100000,
                // so 7 adds 200000.
                switch (codice.Substring(8, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 10 to 12, skipping the filler at 9: the hundreds triple times 100. In
                // the example, d2e adds 200.
                switch (codice.Substring(10, 3))
                {
                    case "a2b":
                        break;
                    case "n2o":
                        data = data + 100;
                        break;
                    case "d2e":
                        data = data + 200;
                        break;
                    case "r2s":
                        data = data + 300;
                        break;
                    case "a2c":
                        data = data + 400;
                        break;
                    case "c2d":
                        data = data + 500;
                        break;
                    case "i2l":
                        data = data + 600;
                        break;
                    case "c2b":
                        data = data + 700;
                        break;
                    case "c2m":
                        data = data + 800;
                        break;
                    case "h2i":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 13 and 14: the ten-thousands pair times 10000. In the example, CD adds
                // 40000.
                switch (codice.Substring(13, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "WW":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 16, the second character of 0W or 0Y: Y adds 1000, and the constant 0 at
                // offset 15 is never compared. The example sums to 20241231.
                switch (codice.Substring(16, 1))
                {
                    case "W":
                        break;
                    case "Y":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }


            return data;
        }


        /// <summary>
        /// Returns false on every call, reading nothing.
        /// </summary>
        public static bool ControllaCRM()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Produces 19 characters: [0..2] C, tens letter f/g/h/i, 2; [3..5] units triple; [6..7]
        /// filler; [8..9] inverted hundred-thousands digit followed by R; [10] filler; [11..13]
        /// hundreds triple with R in the middle; [14..15] ten-thousands pair; [16..17] M then W or
        /// Y; [18] filler. The tens and units pieces match CreaCodiceP20 except for the leading C.
        /// </summary>
        public static string CreaCodiceCRM(string pwd, int datavalidita)
        {
            // Returned empty when pwd does not match.
            string codice = "";
            // The Substring calls below require at least eight digits.
            string codicedata = datavalidita.ToString();

            // Fixed ordinal comparison guarding all the encoding.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
               // Digits from ten-millions to units; the first two are checked and never encoded.
               string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);

                // The tens prefix replaces the decimal text only when the first digit is 2 and the
                // tens digit is 0 to 3.
                if (cariatto1 == "2")
                {
                    // Tens digit to Cf2, Cg2, Ch2 or Ci2. CreaDataCRM reads only offset 1. For
                    // 20241231 the code starts Ci2.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "Cf2";
                            break;
                        case "1":
                            codicedata = "Cg2";
                            break;
                        case "2":
                            codicedata = "Ch2";
                            break;
                        case "3":
                            codicedata = "Ci2";
                            break;                       
                    }
                }
                // The units triple is added only when the millions digit is 0.
                if (cariatto2 == "0")
                {
                    // Units triple at offsets 3 to 5, with the same pieces as the P20 scheme; the
                    // digit 1 gives n2Y.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "a2C";
                            break;
                        case "1":
                            codicedata = codicedata + "n2Y";
                            break;
                        case "2":
                            codicedata = codicedata + "d2E";
                            break;
                        case "3":
                            codicedata = codicedata + "r2F";
                            break;
                        case "4":
                            codicedata = codicedata + "a2G";
                            break;
                        case "5":
                            codicedata = codicedata + "c2H";
                            break;
                        case "6":
                            codicedata = codicedata + "i2I";
                            break;
                        case "7":
                            codicedata = codicedata + "c2L";
                            break;
                        case "8":
                            codicedata = codicedata + "c2M";
                            break;
                        case "9":
                            codicedata = codicedata + "h2N";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fillers at offsets 6 and 7, skipped by the decoder.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted digit plus a constant R at offsets 8 and 9. The R takes up a place, so
                // the next filler sits at 10, and the decoder reads only offset 8. The digit 2
                // gives 7R.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9R";
                        break;
                    case "1":
                        codicedata = codicedata + "8R";
                        break;
                    case "2":
                        codicedata = codicedata + "7R";
                        break;
                    case "3":
                        codicedata = codicedata + "6R";
                        break;
                    case "4":
                        codicedata = codicedata + "5R";
                        break;
                    case "5":
                        codicedata = codicedata + "4R";
                        break;
                    case "6":
                        codicedata = codicedata + "3R";
                        break;
                    case "7":
                        codicedata = codicedata + "2R";
                        break;
                    case "8":
                        codicedata = codicedata + "1R";
                        break;
                    case "9":
                        codicedata = codicedata + "0R";
                        break;
                    default:

                        break;
                }

                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds triple at offsets 11 to 13, with R in the middle; the digit 2 gives
                // dRe.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "aRb";
                        break;
                    case "1":
                        codicedata = codicedata + "nRo";
                        break;
                    case "2":
                        codicedata = codicedata + "dRe";
                        break;
                    case "3":
                        codicedata = codicedata + "rRs";
                        break;
                    case "4":
                        codicedata = codicedata + "aRc";
                        break;
                    case "5":
                        codicedata = codicedata + "cRd";
                        break;
                    case "6":
                        codicedata = codicedata + "iRl";
                        break;
                    case "7":
                        codicedata = codicedata + "cRb";
                        break;
                    case "8":
                        codicedata = codicedata + "cRm";
                        break;
                    case "9":
                        codicedata = codicedata + "hRi";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 14 and 15, WW meaning 3; the digit 4 gives CD.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "WW";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // MW for 0 or MY for 1 at offsets 16 and 17; only the second letter is decoded,
                // and other digits append nothing.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "MW";
                        break;
                    case "1":
                        codicedata = codicedata + "MY";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 18. With x for a filler, 20241231 reads Ci2 n2Y xx 7R x
                // dRe CD MY x.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Decodes a CreaCodiceCRM code of at least 18 characters by adding values from offsets 1,
        /// 3–5, 8, 11–13, 14–15 and 17 to 20000000. Pieces with no matching case add nothing.
        /// </summary>
        public static int CreaDataCRM(string pwd, string codice)
        {
            // Base for the first two digits; also the result when pwd does not match.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Offset 1: f, g, h and i give 0, 10, 20 and 30. In the example, i adds 30.
                switch (codice.Substring(1, 1))
                {
                    case "f":
                        break;
                    case "g":
                        data = data + 10;
                        break;
                    case "h":
                        data = data + 20;
                        break;
                    case "i":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 3 to 5, the units triple. In the example, n2Y adds 1.
                switch (codice.Substring(3, 3))
                {
                    case "a2C":
                        break;
                    case "n2Y":
                        data = data + 1;
                        break;
                    case "d2E":
                        data = data + 2;
                        break;
                    case "r2F":
                        data = data + 3;
                        break;
                    case "a2G":
                        data = data + 4;
                        break;
                    case "c2H":
                        data = data + 5;
                        break;
                    case "i2I":
                        data = data + 6;
                        break;
                    case "c2L":
                        data = data + 7;
                        break;
                    case "c2M":
                        data = data + 8;
                        break;
                    case "h2N":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 8: a character c adds (9 − c) × 100000. The R at 9 and the filler at 10
                // are skipped. In the example, 7 adds 200000.
                switch (codice.Substring(8, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 11 to 13, the hundreds triple with R in the middle, times 100. Pieces
                // with 2 in the middle from the P20 scheme match no case here and add nothing.
                switch (codice.Substring(11, 3))
                {
                    case "aRb":
                        break;
                    case "nRo":
                        data = data + 100;
                        break;
                    case "dRe":
                        data = data + 200;
                        break;
                    case "rRs":
                        data = data + 300;
                        break;
                    case "aRc":
                        data = data + 400;
                        break;
                    case "cRd":
                        data = data + 500;
                        break;
                    case "iRl":
                        data = data + 600;
                        break;
                    case "cRb":
                        data = data + 700;
                        break;
                    case "cRm":
                        data = data + 800;
                        break;
                    case "hRi":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 14 and 15, the ten-thousands pair times 10000. In the example, CD adds
                // 40000.
                switch (codice.Substring(14, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "WW":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 17, the second letter of MW or MY: Y adds 1000. The example sums to
                // 20241231.
                switch (codice.Substring(17, 1))
                {
                    case "W":
                        break;
                    case "Y":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }


            return data;
        }



        /// <summary>
        /// Returns false on every call, reading nothing.
        /// </summary>
        public static bool ControllaQLTY()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Produces 20 characters: [0..3] QL, tens letter u/v/z/y, 2; [4..6] units triple with T in
        /// the middle; [7..8] filler; [9..10] inverted hundred-thousands digit followed by Y; [11]
        /// filler; [12..14] hundreds triple with Y in the middle; [15..16] ten-thousands pair;
        /// [17..18] Y then W or Y; [19] filler. Only CreaDataQLTY reads this layout.
        /// </summary>
        public static string CreaCodiceQLTY(string pwd, int datavalidita)
        {
            // Returned empty when pwd does not match.
            string codice = "";
            // At least eight digits are required by the Substring calls below.
            string codicedata = datavalidita.ToString();

            // Fixed ordinal comparison; nothing is encoded without it.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Digits from ten-millions to units; the first two are only tested.
                string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);
  
                // The four-character tens prefix replaces the decimal text only for a first digit
                // of 2 and a tens digit of 0 to 3.
                if (cariatto1 == "2")
                {
                    // Tens digit to QLu2, QLv2, QLz2 or QLy2; the decoder reads only the letter at
                    // offset 2. For 20241231 the prefix is QLy2.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "QLu2";
                            break;
                        case "1":
                            codicedata = "QLv2";
                            break;
                        case "2":
                            codicedata = "QLz2";
                            break;
                        case "3":
                            codicedata = "QLy2";
                            break;                       
                    }
                }
                // The units piece is added only when the millions digit is 0.
                if (cariatto2 == "0")
                {
                    // Units triple at offsets 4 to 6, from aTC for 0 to hTN for 9; the digit 1
                    // gives nTY.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "aTC";
                            break;
                        case "1":
                            codicedata = codicedata + "nTY";
                            break;
                        case "2":
                            codicedata = codicedata + "dTE";
                            break;
                        case "3":
                            codicedata = codicedata + "rTF";
                            break;
                        case "4":
                            codicedata = codicedata + "aTG";
                            break;
                        case "5":
                            codicedata = codicedata + "cTH";
                            break;
                        case "6":
                            codicedata = codicedata + "iTI";
                            break;
                        case "7":
                            codicedata = codicedata + "cTL";
                            break;
                        case "8":
                            codicedata = codicedata + "cTM";
                            break;
                        case "9":
                            codicedata = codicedata + "hTN";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fillers at offsets 7 and 8, which the decoder steps over.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted digit followed by a constant Y at offsets 9 and 10; the digit 2 gives
                // 7Y, and only offset 9 is decoded.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9Y";
                        break;
                    case "1":
                        codicedata = codicedata + "8Y";
                        break;
                    case "2":
                        codicedata = codicedata + "7Y";
                        break;
                    case "3":
                        codicedata = codicedata + "6Y";
                        break;
                    case "4":
                        codicedata = codicedata + "5Y";
                        break;
                    case "5":
                        codicedata = codicedata + "4Y";
                        break;
                    case "6":
                        codicedata = codicedata + "3Y";
                        break;
                    case "7":
                        codicedata = codicedata + "2Y";
                        break;
                    case "8":
                        codicedata = codicedata + "1Y";
                        break;
                    case "9":
                        codicedata = codicedata + "0Y";
                        break;
                    default:

                        break;
                }



                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds triple at offsets 12 to 14, after the filler at 11; the digit 2 gives
                // dYe.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "aYb";
                        break;
                    case "1":
                        codicedata = codicedata + "nYo";
                        break;
                    case "2":
                        codicedata = codicedata + "dYe";
                        break;
                    case "3":
                        codicedata = codicedata + "rYs";
                        break;
                    case "4":
                        codicedata = codicedata + "aYc";
                        break;
                    case "5":
                        codicedata = codicedata + "cYd";
                        break;
                    case "6":
                        codicedata = codicedata + "iYl";
                        break;
                    case "7":
                        codicedata = codicedata + "cYb";
                        break;
                    case "8":
                        codicedata = codicedata + "cYm";
                        break;
                    case "9":
                        codicedata = codicedata + "hYi";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 15 and 16, WW meaning 3; the digit 4 gives CD.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "WW";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // YW for 0 or YY for 1 at offsets 17 and 18; only the second character is decoded.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "YW";
                        break;
                    case "1":
                        codicedata = codicedata + "YY";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 19. With x for a filler, 20241231 reads QLy2 nTY xx 7Y x
                // dYe CD YY x.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Decodes a CreaCodiceQLTY code of at least 19 characters by adding values from offsets 2,
        /// 4–6, 9, 12–14, 15–16 and 18 to 20000000. Unrecognised pieces add nothing.
        /// </summary>
        public static int CreaDataQLTY(string pwd, string codice)
        {
            // Base for the first two digits; also the result on a pwd mismatch.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Offset 2, the letter after QL: u, v, z and y give 0, 10, 20 and 30. In the
                // example, y adds 30.
                switch (codice.Substring(2, 1))
                {
                    case "u":
                        break;
                    case "v":
                        data = data + 10;
                        break;
                    case "z":
                        data = data + 20;
                        break;
                    case "y":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 4 to 6, the units triple with T in the middle. In the example, nTY adds
                // 1.
                switch (codice.Substring(4, 3))
                {
                    case "aTC":
                        break;
                    case "nTY":
                        data = data + 1;
                        break;
                    case "dTE":
                        data = data + 2;
                        break;
                    case "rTF":
                        data = data + 3;
                        break;
                    case "aTG":
                        data = data + 4;
                        break;
                    case "cTH":
                        data = data + 5;
                        break;
                    case "iTI":
                        data = data + 6;
                        break;
                    case "cTL":
                        data = data + 7;
                        break;
                    case "cTM":
                        data = data + 8;
                        break;
                    case "hTN":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 9, skipping the fillers at 7 and 8: a character c adds (9 − c) × 100000,
                // so 7 adds 200000.
                switch (codice.Substring(9, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 12 to 14, past the Y at 10 and the filler at 11: the hundreds triple
                // times 100. In the example, dYe adds 200.
                switch (codice.Substring(12, 3))
                {
                    case "aYb":
                        break;
                    case "nYo":
                        data = data + 100;
                        break;
                    case "dYe":
                        data = data + 200;
                        break;
                    case "rYs":
                        data = data + 300;
                        break;
                    case "aYc":
                        data = data + 400;
                        break;
                    case "cYd":
                        data = data + 500;
                        break;
                    case "iYl":
                        data = data + 600;
                        break;
                    case "cYb":
                        data = data + 700;
                        break;
                    case "cYm":
                        data = data + 800;
                        break;
                    case "hYi":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 15 and 16, the ten-thousands pair times 10000. In the example, CD adds
                // 40000.
                switch (codice.Substring(15, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "WW":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 18: W adds 0 and Y adds 1000. The example sums to 20241231.
                switch (codice.Substring(18, 1))
                {
                    case "W":
                        break;
                    case "Y":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }
            return data;
        }





        /// <summary>
        /// Returns false on every call, reading nothing.
        /// </summary>
        public static bool ControllaPROD()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Produces 21 characters: [0..3] PR, tens letter x/y/j/w, and a fourth character that
        /// varies with the tens digit; [4..7] units piece; [8..9] filler; [10..11] inverted
        /// hundred-thousands digit followed by D; [12] filler; [13..15] hundreds triple from the
        /// same table as CreaCodiceQLTY; [16..17] ten-thousands pair; [18..19] Y then M or N; [20]
        /// filler.
        /// </summary>
        public static string CreaCodicePROD(string pwd, int datavalidita)
        {
            // Returned empty when pwd does not match.
            string codice = "";
            // The Substring calls below need at least eight digits.
            string codicedata = datavalidita.ToString();

            // Fixed ordinal comparison guarding the encoding.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Digits from ten-millions to units; the first two are only tested.
                string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);
  
                // The tens prefix replaces the decimal text only for a first digit of 2 and a tens
                // digit of 0 to 3.
                if (cariatto1 == "2")
                {
                    // Tens digit to PRxN, PRy2, PRjM or PRw1. Only the third character, at offset
                    // 2, is decoded; the fourth varies but is never read. For 20241231 the prefix
                    // is PRw1.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "PRxN";
                            break;
                        case "1":
                            codicedata = "PRy2";
                            break;
                        case "2":
                            codicedata = "PRjM";
                            break;
                        case "3":
                            codicedata = "PRw1";
                            break;                       
                    }
                }
                // The units piece is added only when the millions digit is 0.
                if (cariatto2 == "0")
                {
                    // Units digit to a four-character piece at offsets 4 to 7; every digit has its
                    // own piece. The digit 1 gives nOY3.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "aOC1";
                            break;
                        case "1":
                            codicedata = codicedata + "nOY3";
                            break;
                        case "2":
                            codicedata = codicedata + "dOE5";
                            break;
                        case "3":
                            codicedata = codicedata + "rOF7";
                            break;
                        case "4":
                            codicedata = codicedata + "aOG9";
                            break;
                        case "5":
                            codicedata = codicedata + "cOH0";
                            break;
                        case "6":
                            codicedata = codicedata + "iOI2";
                            break;
                        case "7":
                            codicedata = codicedata + "cOL4";
                            break;
                        case "8":
                            codicedata = codicedata + "cOM6";
                            break;
                        case "9":
                            codicedata = codicedata + "hTN8";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fillers at offsets 8 and 9.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted digit followed by a constant D at offsets 10 and 11; the digit 2 gives
                // 7D, and only offset 10 is decoded.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9D";
                        break;
                    case "1":
                        codicedata = codicedata + "8D";
                        break;
                    case "2":
                        codicedata = codicedata + "7D";
                        break;
                    case "3":
                        codicedata = codicedata + "6D";
                        break;
                    case "4":
                        codicedata = codicedata + "5D";
                        break;
                    case "5":
                        codicedata = codicedata + "4D";
                        break;
                    case "6":
                        codicedata = codicedata + "3D";
                        break;
                    case "7":
                        codicedata = codicedata + "2D";
                        break;
                    case "8":
                        codicedata = codicedata + "1D";
                        break;
                    case "9":
                        codicedata = codicedata + "0D";
                        break;
                    default:

                        break;
                }



                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds triple at offsets 13 to 15, after the filler at 12; the digit 2 gives
                // dYe.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "aYb";
                        break;
                    case "1":
                        codicedata = codicedata + "nYo";
                        break;
                    case "2":
                        codicedata = codicedata + "dYe";
                        break;
                    case "3":
                        codicedata = codicedata + "rYs";
                        break;
                    case "4":
                        codicedata = codicedata + "aYc";
                        break;
                    case "5":
                        codicedata = codicedata + "cYd";
                        break;
                    case "6":
                        codicedata = codicedata + "iYl";
                        break;
                    case "7":
                        codicedata = codicedata + "cYb";
                        break;
                    case "8":
                        codicedata = codicedata + "cYm";
                        break;
                    case "9":
                        codicedata = codicedata + "hYi";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 16 and 17, WW meaning 3; the digit 4 gives CD.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "WW";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // YM for 0 or YN for 1 at offsets 18 and 19; only the second character is decoded,
                // and other digits append nothing.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "YM";
                        break;
                    case "1":
                        codicedata = codicedata + "YN";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 20. With x for a filler, 20241231 reads PRw1 nOY3 xx 7D x
                // dYe CD YN x.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Decodes a CreaCodicePROD code of at least 20 characters by adding values from offsets 2,
        /// 4–7, 10, 13–15, 16–17 and 19 to 20000000. Unrecognised pieces add nothing.
        /// </summary>
        public static int CreaDataPROD(string pwd, string codice)
        {
            // Base for the first two digits; also returned on a pwd mismatch.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Offset 2: x, y, j and w give 0, 10, 20 and 30. In the example, w adds 30.
                switch (codice.Substring(2, 1))
                {
                    case "x":
                        break;
                    case "y":
                        data = data + 10;
                        break;
                    case "j":
                        data = data + 20;
                        break;
                    case "w":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 4 to 7, the four-character units piece. In the example, nOY3 adds 1.
                switch (codice.Substring(4, 4))
                {
                    case "aOC1":
                        break;
                    case "nOY3":
                        data = data + 1;
                        break;
                    case "dOE5":
                        data = data + 2;
                        break;
                    case "rOF7":
                        data = data + 3;
                        break;
                    case "aOG9":
                        data = data + 4;
                        break;
                    case "cOH0":
                        data = data + 5;
                        break;
                    case "iOI2":
                        data = data + 6;
                        break;
                    case "cOL4":
                        data = data + 7;
                        break;
                    case "cOM6":
                        data = data + 8;
                        break;
                    case "hTN8":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 10, after the fillers at 8 and 9: a character c adds (9 − c) × 100000, so
                // 7 adds 200000.
                switch (codice.Substring(10, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 13 to 15, past the D at 11 and the filler at 12: the hundreds triple
                // times 100. In the example, dYe adds 200.
                switch (codice.Substring(13, 3))
                {
                    case "aYb":
                        break;
                    case "nYo":
                        data = data + 100;
                        break;
                    case "dYe":
                        data = data + 200;
                        break;
                    case "rYs":
                        data = data + 300;
                        break;
                    case "aYc":
                        data = data + 400;
                        break;
                    case "cYd":
                        data = data + 500;
                        break;
                    case "iYl":
                        data = data + 600;
                        break;
                    case "cYb":
                        data = data + 700;
                        break;
                    case "cYm":
                        data = data + 800;
                        break;
                    case "hYi":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 16 and 17, the ten-thousands pair times 10000. In the example, CD adds
                // 40000.
                switch (codice.Substring(16, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "WW":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 19: M adds 0 and N adds 1000. The example sums to 20241231.
                switch (codice.Substring(19, 1))
                {
                    case "M":
                        break;
                    case "N":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }
            return data;
        }








        /// <summary>
        /// Returns false on every call, reading nothing.
        /// </summary>
        public static bool ControllaM20()
        {
            bool errore = false;


            return errore;
        }

        /// <summary>
        /// Produces 15 characters: [0..2] M2 then the tens vowel; [3..4] units pair; [5..6] filler;
        /// [7] inverted hundred-thousands digit; [8] filler; [9..10] hundreds pair; [11..12]
        /// ten-thousands pair; [13] V or W; [14] filler. The vowel, units, hundreds and
        /// ten-thousands tables equal those of CreaCodice, shifted two places right by the M2
        /// prefix, so a code from one of the two decodes correctly only through its own decoder.
        /// </summary>
        public static string CreaCodiceM20(string pwd, int datavalidita)
        {
            // Returned empty when pwd does not match.
            string codice = "";
            // The Substring calls below need at least eight digits.
            string codicedata = datavalidita.ToString();

            // Fixed ordinal comparison guarding the encoding.
            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                // Digits from ten-millions to units; the first two are only tested.
                string cariatto1 = codicedata.Substring(0, 1);
                string cariatto2 = codicedata.Substring(1, 1);
                string cariatto3 = codicedata.Substring(2, 1);
                string cariatto4 = codicedata.Substring(3, 1);
                string cariatto5 = codicedata.Substring(4, 1);
                string cariatto6 = codicedata.Substring(5, 1);
                string cariatto7 = codicedata.Substring(6, 1);
                string cariatto8 = codicedata.Substring(7, 1);
  
                // The tens prefix replaces the decimal text only for a first digit of 2 and a tens
                // digit of 0 to 3.
                if (cariatto1 == "2")
                {
                    // Tens digit to M2A, M2E, M2I or M2O; the decoder reads only the vowel at
                    // offset 2. For 20241231 the prefix is M2O.
                    switch (cariatto7)
                    {
                        case "0":
                            codicedata = "M2A";
                            break;
                        case "1":
                            codicedata = "M2E";
                            break;
                        case "2":
                            codicedata = "M2I";
                            break;
                        case "3":
                            codicedata = "M2O";
                            break;                       
                    }
                }
                // The units pair is added only when the millions digit is 0.
                if (cariatto2 == "0")
                {
                    // Units pair at offsets 3 and 4; the digit 1 gives nD.
                    switch (cariatto8)
	                {
                        case "0":
                            codicedata = codicedata + "aC";
                            break;
                        case "1":
                            codicedata = codicedata + "nD";
                            break;
                        case "2":
                            codicedata = codicedata + "dE";
                            break;
                        case "3":
                            codicedata = codicedata + "rF";
                            break;
                        case "4":
                            codicedata = codicedata + "aG";
                            break;
                        case "5":
                            codicedata = codicedata + "cH";
                            break;
                        case "6":
                            codicedata = codicedata + "iI";
                            break;
                        case "7":
                            codicedata = codicedata + "cL";
                            break;
                        case "8":
                            codicedata = codicedata + "cM";
                            break;
                        case "9":
                            codicedata = codicedata + "hN";
                            break;
		                default:
                            break;
                    }
                }

                // creo una stringa di 2 numeri caratteri random
                RandomString rs = new RandomString();
                // Fillers at offsets 5 and 6.
                codicedata = codicedata + rs.GetRandomString(2, false);

                // Inverted hundred-thousands digit at offset 7, stored as 9 − d; the digit 2
                // becomes 7.
                switch (cariatto3)
                {
                    case "0":
                        codicedata = codicedata + "9";
                        break;
                    case "1":
                        codicedata = codicedata + "8";
                        break;
                    case "2":
                        codicedata = codicedata + "7";
                        break;
                    case "3":
                        codicedata = codicedata + "6";
                        break;
                    case "4":
                        codicedata = codicedata + "5";
                        break;
                    case "5":
                        codicedata = codicedata + "4";
                        break;
                    case "6":
                        codicedata = codicedata + "3";
                        break;
                    case "7":
                        codicedata = codicedata + "2";
                        break;
                    case "8":
                        codicedata = codicedata + "1";
                        break;
                    case "9":
                        codicedata = codicedata + "0";
                        break;
                    default:

                        break;
                }



                // creo una stringa di 1 numero caratteri random
                codicedata = codicedata + rs.GetRandomString(1, true);

                // Hundreds pair at offsets 9 and 10, after the filler at 8; the digit 2 gives de.
                switch (cariatto6)
                {
                    case "0":
                        codicedata = codicedata + "ab";
                        break;
                    case "1":
                        codicedata = codicedata + "no";
                        break;
                    case "2":
                        codicedata = codicedata + "de";
                        break;
                    case "3":
                        codicedata = codicedata + "rs";
                        break;
                    case "4":
                        codicedata = codicedata + "ac";
                        break;
                    case "5":
                        codicedata = codicedata + "cd";
                        break;
                    case "6":
                        codicedata = codicedata + "il";
                        break;
                    case "7":
                        codicedata = codicedata + "cb";
                        break;
                    case "8":
                        codicedata = codicedata + "cm";
                        break;
                    case "9":
                        codicedata = codicedata + "hi";
                        break;
                    default:
                        break;
                }

                // Ten-thousands pair at offsets 11 and 12, with AC for 3 as in CreaCodice; the
                // digit 4 gives CD.
                switch (cariatto4)
                {
                    case "0":
                        codicedata = codicedata + "NX";
                        break;
                    case "1":
                        codicedata = codicedata + "DE";
                        break;
                    case "2":
                        codicedata = codicedata + "RS";
                        break;
                    case "3":
                        codicedata = codicedata + "AC";
                        break;
                    case "4":
                        codicedata = codicedata + "CD";
                        break;
                    case "5":
                        codicedata = codicedata + "IL";
                        break;
                    case "6":
                        codicedata = codicedata + "CB";
                        break;
                    case "7":
                        codicedata = codicedata + "CM";
                        break;
                    case "8":
                        codicedata = codicedata + "HI";
                        break;
                    case "9":
                        codicedata = codicedata + "XX";
                        break;
		            default:

                        break;
                }

                // Thousands letter at offset 13: V for 0, W for 1, nothing for other digits.
                switch (cariatto5)
                {
                    case "0":
                        codicedata = codicedata + "V";
                        break;
                    case "1":
                        codicedata = codicedata + "W";
                        break;
		            default:
                        break;
                }
 
                // Final filler at offset 14. With x for a filler, 20241231 reads M2O nD xx 7 x de
                // CD W x.
                codicedata = codicedata + rs.GetRandomString(1, false);

                codice = codicedata;
	        }


            return codice;
        }

        /// <summary>
        /// Decodes a CreaCodiceM20 code of at least 14 characters by adding values from offsets 2,
        /// 3–4, 7, 9–10, 11–12 and 13 to 20000000. Unrecognised pieces add nothing.
        /// </summary>
        public static int CreaDataM20(string pwd, string codice)
        {
            // Base for the first two digits; also returned on a pwd mismatch.
            int data = 20000000;

            if (pwd == "PASSWORD_PLACEHOLDER")
	        {
                switch (codice.Substring(2, 1))
                {
                    case "A":
                        break;
                    case "E":
                        data = data + 10;
                        break;
                    case "I":
                        data = data + 20;
                        break;
                    case "O":
                        data = data + 30;
                        break;
                    default:
                        break;
                }

                // Offsets 3 and 4, the units pair. In the example, nD adds 1.
                switch (codice.Substring(3, 2))
                {
                    case "aC":
                        break;
                    case "nD":
                        data = data + 1;
                        break;
                    case "dE":
                        data = data + 2;
                        break;
                    case "rF":
                        data = data + 3;
                        break;
                    case "aG":
                        data = data + 4;
                        break;
                    case "cH":
                        data = data + 5;
                        break;
                    case "iI":
                        data = data + 6;
                        break;
                    case "cL":
                        data = data + 7;
                        break;
                    case "cM":
                        data = data + 8;
                        break;
                    case "hN":
                        data = data + 9;
                        break;
                    default:
                        break;
                }

                // Offset 7, after the fillers at 5 and 6: a character c adds (9 − c) × 100000, so
                // 7 adds 200000.
                switch (codice.Substring(7, 1))
                {
                    case "9":
                        break;
                    case "8":
                        data = data + 100000;
                        break;
                    case "7":
                        data = data + 200000;
                        break;
                    case "6":
                        data = data + 300000;
                        break;
                    case "5":
                        data = data + 400000;
                        break;
                    case "4":
                        data = data + 500000;
                        break;
                    case "3":
                        data = data + 600000;
                        break;
                    case "2":
                        data = data + 700000;
                        break;
                    case "1":
                        data = data + 800000;
                        break;
                    case "0":
                        data = data + 900000;
                        break;
                    default:
                        break;
                }

                // Offsets 9 and 10, past the filler at 8: the hundreds pair times 100. In the
                // example, de adds 200.
                switch (codice.Substring(9, 2))
                {
                    case "ab":
                        break;
                    case "no":
                        data = data + 100;
                        break;
                    case "de":
                        data = data + 200;
                        break;
                    case "rs":
                        data = data + 300;
                        break;
                    case "ac":
                        data = data + 400;
                        break;
                    case "cd":
                        data = data + 500;
                        break;
                    case "il":
                        data = data + 600;
                        break;
                    case "cb":
                        data = data + 700;
                        break;
                    case "cm":
                        data = data + 800;
                        break;
                    case "hi":
                        data = data + 900;
                        break;
                    default:
                        break;
                }


                // Offsets 11 and 12, the ten-thousands pair times 10000, with AC meaning 3. In the
                // example, CD adds 40000.
                switch (codice.Substring(11, 2))
                {
                    case "NX":
                        break;
                    case "DE":
                        data = data + 10000;
                        break;
                    case "RS":
                        data = data + 20000;
                        break;
                    case "AC":
                        data = data + 30000;
                        break;
                    case "CD":
                        data = data + 40000;
                        break;
                    case "IL":
                        data = data + 50000;
                        break;
                    case "CB":
                        data = data + 60000;
                        break;
                    case "CM":
                        data = data + 70000;
                        break;
                    case "HI":
                        data = data + 80000;
                        break;
                    case "XX":
                        data = data + 90000;
                        break;
                    default:
                        break;
                }

                // Offset 13: V adds 0 and W adds 1000. The example sums to 20241231.
                switch (codice.Substring(13, 1))
                {
                    case "V":
                        break;
                    case "W":
                        data = data + 1000;
                        break;
                    default:
                        break;
                }
	        }


            return data;
        }









        /// <summary>
        /// Returns false on every call, reading no input and no state; no encoder or decoder pair
        /// goes with it.
        /// </summary>
        public static bool ControllaLite()
        {
            bool errore = false;


            return errore;
        }




    }
}
