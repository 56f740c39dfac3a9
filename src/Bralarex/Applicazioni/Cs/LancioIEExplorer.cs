using System.Diagnostics;

namespace Bralarex.Applicazioni.Cs
{
	/// <remarks>
	///
	///  
	/// 
	/// <font color="#000000">
	/// <pre class="code">
	/// 
	/// 
	///
	///9ple di esempio
	///	LancioIEExplorer lIEExplorer=new LancioIEExplorer();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioIEExplorer 
	{
		/// <summary>
		/// lancia il file .html specificando il percorso completo 
		/// </summary>
		/// <param name="NomeFile">path del file</param>
		public LancioIEExplorer(string NomeFile)
		{
			// The path is passed within quotes, so a path with spaces reaches iexplore.exe as
			// a single argument.
			Process proc=new Process();
			proc.StartInfo.FileName="iexplore.exe";
			proc.StartInfo.Arguments="\"" + NomeFile + "\"";
			proc.Start();
		}
	}
}
