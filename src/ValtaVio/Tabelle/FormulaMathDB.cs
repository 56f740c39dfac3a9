/*
 * Loads a formula's description and text by integer code and evaluates it. RecuperaDati reads the
 * first matching row of TabellaFormuleMatematiche into Descrizione and Testo. The Calcola
 * overloads chain: the parameterless one uses the stored database, the database one loads this
 * formula's variables, and the table one substitutes each variable's value into Testo and
 * evaluates the result. Testo must be loaded before Calcola, or the substitution starts from an
 * empty string. The parameterless Calcola needs base.DatabaseBralarex set first, for example by
 * RecuperaDati(DB).
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using ValtaVio;

namespace ValtaVio.Tabelle
{
	public class FormulaMathDB  : RecordCodiceIntero
	{
		#region membri privati

		bool bOkFormula = false;
		string  sTesto = "";
		int iNumeroVariabili = 0;
		#endregion

		#region proprietà
		public bool OkFormula
		{
			get
			{
				return bOkFormula;				
			}
			set
			{
				bOkFormula = value;
			}
		}

		public string Testo
		{
			get 
			{
				return sTesto;				
			}
			set
			{
				sTesto = value;
			}
		}

		public int NumeroVariabili
		{
			get
			{
				return iNumeroVariabili;				
			}
			set
			{
				iNumeroVariabili = value;
			}
		}
		#endregion
	
		#region Costruttori

		public FormulaMathDB() { 		}
		
		public FormulaMathDB(int cod) : base(cod)	{	}
		#endregion

		#region metodi di recupero dati
		public bool RecuperaDati(DatabaseBralarex DB)
		{
			// The database is stored on the record, so later calls to RecuperaDati() or Calcola()
			// reuse it.
			base.DatabaseBralarex = DB;
			return RecuperaDati();
		}
		
		public bool RecuperaDati()
		{
			TabellaFormuleMatematiche tabellaFormule;

			tabellaFormule = new TabellaFormuleMatematiche( base.DatabaseBralarex );
			tabellaFormule.CreaCollezione(base.Codice);
			// Only the first matching row is used. When there is none, the method returns false
			// and leaves Descrizione and Testo as they were.
			if( tabellaFormule.Count >0 )
			{
				Descrizione = tabellaFormule.Item(0).Descrizione;
				Testo = tabellaFormule.Item(0).Testo;
				return true;
			}
			
			return false;
		}
		#endregion

		
		#region metodi di calcolo della formula
		public string Calcola( )
		{
		    return Calcola( base.DatabaseBralarex);
		}

		public string Calcola( DatabaseBralarex DB )
		{
			TabellaFormuleMatematiche_Variabili tabellaVariabili;

			tabellaVariabili = new TabellaFormuleMatematiche_Variabili( DB );
			// The collection is built from this record, so the variables returned belong to this
			// formula.
			tabellaVariabili.CreaCollezione( this );
			return Calcola( tabellaVariabili );
		}

		public string Calcola( TabellaFormuleMatematiche_Variabili tab )
		{
			string  test = "" ;

			// With no variables, the method returns an empty string without evaluating, even when
			// Testo is already a constant expression.
			if( tab.Count > 0 )
			{
				test  = Testo ;
				// Substitution is plain substring replacement in record order, so a name found
				// inside another name also changes. "Ab" rewrites "Ab", "ab" and "AB" but not
				// "aB". Valore is written with the invariant culture, so it reads back as the same number.
				foreach( FormulaMathDBVariabile record in tab )
				{
					test = test.Replace(record.Variabile.ToString(), record.Valore.ToString(System.Globalization.CultureInfo.InvariantCulture));
					test = test.Replace(record.Variabile.ToLower().ToString(), record.Valore.ToString(System.Globalization.CultureInfo.InvariantCulture));
					test = test.Replace(record.Variabile.ToUpper().ToString(), record.Valore.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}

				FormulaGenerator ef = new FormulaGenerator();
				// The static evaluator receives the text after substitution, and its result is
				// returned unchanged as a string.
				string result = FormulaGenerator.EvaluationResult(test);
				return result;
			}

			return "";
		}
		#endregion

	}
}
