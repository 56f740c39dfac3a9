/*
 * Holds one variable of a formula: its name, position, numeric value and the formula's
 * description. The DataRow constructor maps the database columns onto these members.
 * FormulaMathDB.Calcola enumerates these records and replaces each Variabile in the formula text
 * with its Valore.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using ValtaVio;

namespace ValtaVio.Tabelle
{
	public class FormulaMathDBVariabile : RecordCodiceIntero
	{
		#region membri privati

		string sVariabile = "";
		int iPosizione = 0;
		double dValore = 0;
		string sNomeFormula= "";
		string sTestoFormula= "";
		#endregion


		#region proprietà
		public string TestoFormula
		{
			get 
			{
				return sTestoFormula;				
			}
			set
			{
				sTestoFormula = value;
			}
		}
		

		public string NomeFormula
		{
			get 
			{
				return sNomeFormula;				
			}
			set
			{
				sNomeFormula = value;
			}
		}

		public string Variabile
		{
			get 
			{
				return sVariabile;				
			}
			set
			{
				sVariabile = value;
			}
		}

		
		public int Posizione
		{
			get 
			{
				return iPosizione;				
			}
			set
			{
				iPosizione = value;
			}
		}

		public double Valore
		{
			get 
			{
				return dValore;				
			}
			set
			{
				dValore = value;
			}
		}
		#endregion

		#region Costruttori

		public FormulaMathDBVariabile() { 		}

		public FormulaMathDBVariabile( int cod ) : base(cod) { 		}

		public FormulaMathDBVariabile(DataRow riga):this()
		{
			// Codice is taken from IDF, and CONTA goes to Contatore. IDF, RIGA and CONTA must not
			// be DBNull, because Convert.ToInt32 throws on DBNull.
			base.Codice = Convert.ToInt32(riga["IDF"]);
			Posizione= Convert.ToInt32(riga["RIGA"]);
			Variabile= riga["VARIABILE"].ToString();
			base.Contatore=Convert.ToInt32(riga["CONTA"]);

			if( riga[ "DESCRIZIONE" ] != System.DBNull.Value )
			{
				base.Descrizione=Convert.ToString(riga["DESCRIZIONE"]);
			}

			// When VALORE is null, dValore keeps 0, so the variable is substituted as 0.
			if( riga[ "VALORE" ] != System.DBNull.Value )
			{
				dValore =Convert.ToDouble(riga["VALORE"]);
			}

			// TestoFormula is never filled here and stays an empty string.
			if( riga[ "DESCRFORMULA" ] != System.DBNull.Value )
			{
				NomeFormula=Convert.ToString(riga["DESCRFORMULA"]);
			}
		}
		#endregion
	}
}
