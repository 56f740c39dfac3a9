/*
 * Assembles SQL query text from string fragments. GetFunctionSQL and GetSelect produce aliased
 * column items, and GetStringJoin produces the pieces of the FROM clause. GetString concatenates
 * them into SELECT, FROM, WHERE, GROUP BY and ORDER BY clauses. The methods only build strings;
 * nothing is executed.
 */
using System;

namespace Bralarex.Tabelle
{
	public class DataWareHouseMec
	{
		public DataWareHouseMec()
		{
		}

		public string GetString(string[] select, string[] function, string[] join, string[] where, string[] order, bool GroupBY)
		{
			string stringa = "";
			
			int indice=0;
			
			stringa = stringa + "SELECT ";
			if (select.Length > 0 && select[0].Trim().Length > 0)
				for (indice=0;indice<select.Length;indice++)
					stringa = stringa + select[indice] + ", ";
			
			indice=0;		
			if (function.Length > 0 && function[0].Trim().Length > 0)
				for (indice=0;indice<function.Length;indice++)
					stringa = stringa + function[indice] + ", ";
			
			// Strips the last ", " left by the select and function loops.
			stringa=stringa.Substring(0,stringa.Length-2);
			
			stringa = stringa + " FROM ";
			
			for(indice=0;indice<join.Length;indice++)
				stringa = stringa + join[indice] + " ";
		
			if (where.Length > 0 && where[0].Trim().Length > 0)
			{
				stringa = stringa + " WHERE ";
				for(indice=0;indice<where.Length;indice++)
					stringa = stringa + "("+where[indice] + ") AND ";
				
				// Each condition is parenthesised and followed by ") AND "; cutting four
				// characters removes "AND ", so {"X=1","Y=2"} gives " WHERE (X=1) AND (Y=2) ".
				stringa=stringa.Substring(0,stringa.Length-4);
			}

			indice=0;
			int inizio=0;
			if (GroupBY && select.Length > 0 && select[0].Trim().Length > 0)
			{
				stringa = stringa + " GROUP BY ";
				for (indice=0;indice<select.Length;indice++)
				{
					// Groups by the text of each select item before " AS ", so "(CODICE) AS COD"
					// gives "(CODICE)". Every select item needs " AS " after its first character,
					// or IndexOf returns -1 and Substring throws. Function items are not grouped.
					inizio = select[indice].IndexOf(" AS ",1);
					stringa = stringa + select[indice].Substring(0,inizio) + ", ";
				}
				stringa=stringa.Substring(0,stringa.Length-2);
			}
						
			indice=0;
			if (order.Length > 0 && order[0].Trim().Length > 0)
			{
				stringa = stringa + " ORDER BY ";
				for(indice=0;indice<order.Length;indice++)
					stringa = stringa + order[indice] + ", ";
			
				stringa=stringa.Substring(0,stringa.Length-2);
			}
			
			return stringa;
		}
		
		public string GetStringJoin(string tabella1,string tipoJoin , string tabella2,string[] campi1, string[] campi2, bool PrimoJoin)
		{
			return GetStringJoin(tabella1,tipoJoin ,tabella2,tabella1,tabella2,campi1,campi2, PrimoJoin);
		}
		
		public string GetStringJoin(string tabella1,string tipoJoin , string tabella2,string nometabella1,string nometabella2, string[] campi1, string[] campi2, bool PrimoJoin)
		{
			string stringa=" ";	
			if (PrimoJoin)
				stringa = stringa + tabella1+" ";

			int indice;

			stringa = stringa  + tipoJoin + " JOIN " + tabella2 +" ON ";
			
			for (indice=0;indice<campi1.Length;indice++)
			{
				stringa = stringa + "(" + nometabella1+"."+ campi1[indice] + " = " ;
				stringa = stringa + nometabella2+"."+ campi2[indice]+ ") AND";
			}
			// Removes the trailing " AND". With tables A and B, type INNER, campi1 {"X"}, campi2
			// {"Y"} and PrimoJoin true, the result is " A INNER JOIN B ON (A.X = B.Y)". campi2
			// needs at least as many entries as campi1.
			stringa=stringa.Substring(0,stringa.Length-4);
						
			return stringa;
		}

		public string GetStringJoin(string tabella1)
		{
			string stringa=" ";	
			stringa = stringa + tabella1+" ";
			return stringa;
		}

		public string GetFunctionSQL(string function, string nomecampo, string alias)
		{
			string stringa="";
			
			stringa = stringa + function + "(" + nomecampo+") AS " + alias;

			return stringa;
		}

		public string GetFunctionSQL(string function, string nomecampo)
		{
			return GetFunctionSQL(function, nomecampo, nomecampo);
		}

		public string GetSelect(string nomecampo, string alias)
		{
			string stringa="";
			
			stringa = stringa + "(" + nomecampo+") AS " + alias;

			return stringa;
		}

	}
}
