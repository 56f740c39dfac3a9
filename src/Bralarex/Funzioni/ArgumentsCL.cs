using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;


namespace Bralarex.Funzioni
{
	/// <summary>
	/// Support riconoscimento dei parametri cha vengono richiamati 
	/// da riga di comando.
	/// </summary>
	public class ArgumentsCL
	{
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="Args"></param>
		public ArgumentsCL(string [] Args)
		{
			Parameters = new StringDictionary();
			// A name starts with -, -- or /, and = or : separates it from its value. The split is
			// capped at three parts, so "/out:C:\x" gives "", "out" and "C:\x".
			Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
				RegexOptions.IgnoreCase|RegexOptions.Compiled);

			Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
				RegexOptions.IgnoreCase|RegexOptions.Compiled);

			string Parameter = null;
			string[] Parts;
            
			foreach(string Txt in Args)
			{
				Parts = Spliter.Split(Txt,3);
				// While a name is pending, a token without a name prefix is its value as a whole.
				if(Parameter != null && !Regex.IsMatch(Txt, @"^-{1,2}|^/"))
					Parts = new string[]{ Txt };
				switch(Parts.Length){
					case 1:
						// A bare token is the value of the pending name. With no pending name, it
						// is ignored.
						if(Parameter != null){
							// The first occurrence of a name wins, and later duplicates are
							// dropped.
							if(!Parameters.ContainsKey(Parameter)){
								// Remover strips one optional quote from each end of the value.
								Parts[0] = Remover.Replace(Parts[0], "$1");
							Parameters.Add(Parameter, Parts[0]);
							};
							Parameter=null;
						};
						break;
					case 2:
						if(Parameter != null){
							// A name followed directly by another name is stored as the flag
							// "true".
							if(!Parameters.ContainsKey(Parameter))
								Parameters.Add(Parameter, "true");
						};
						Parameter=Parts[1];
						break;
					case 3:
						if(Parameter != null){
							if(!Parameters.ContainsKey(Parameter))
								Parameters.Add(Parameter, "true");
						}
						Parameter = Parts[1];
						if(!Parameters.ContainsKey(Parameter))
						{
							Parts[2] = Remover.Replace(Parts[2], "$1");
							Parameters.Add(Parameter, Parts[2]);
						}
						Parameter=null;
						break;
				}
			}
            
			// A name left at the end of the arguments becomes the flag "true".
			if(Parameter != null){
				if(!Parameters.ContainsKey(Parameter))
					Parameters.Add(Parameter, "true");
			}
		}
		/// <summary>
		/// Ritorna un valore tra il parametro se presente altrimenti
		/// rimane nullo.
		/// </summary>
		public string this [string Param]
		{
			get { return(Parameters[Param]); }
		}
		/// <summary>
		/// Parametri letti dalla riga di comando
		/// </summary>
		private StringDictionary Parameters;
	}
}
