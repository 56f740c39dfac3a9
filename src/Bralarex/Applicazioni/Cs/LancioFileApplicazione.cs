using System.Diagnostics;
using Microsoft.Win32;

namespace Bralarex.Applicazioni.Cs
{
	/// <remarks>
	///
	///  
	/// 
	/// <font color="#000000">
	/// <pre class="code">
	///
	///  L'apri Excel .xls  da browser di win explorer,per esempio doppio click su un file excel
	///	LancioFileApplicazione lancioFilrApp=new LancioFileApplicazione();
	///  apri page.html con internet explorer
	///	lancioFilrApp.RunFile(@"C:\Toc\page.html");
	/// </pre>
	///  <pre class="code">
	/// 
	///
	///deve essere messo come processascript di apertura un file
	///eventualmente con parametro di inizializzazione.Il path deve 
	///essere passato che si volesse aprire un  file .xls 
	///specificando il percorso completo 
	///
	///9ple di esempio
	///LancioFileApplicazione lancioFilrApp=new LancioFileApplicazione();
	///	string filePath=fileDialog.FileName;
	///	lancioFilrApp.RunFile(filePath);
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioFileApplicazione
	{
		/// <summary>
		/// apri un file 
		/// </summary>
		/// <param name="sFileName">path del file da aprire</param>
		public void RunFile(string sFileName){
			// Opens the path through the shell, so the program registered for its extension is
			// used, as with a double click.
			System.Diagnostics.Process.Start(sFileName);
		}

		/// <summary>
		/// apri un file con in parametri un file
		/// </summary>
		/// <param name="sFileName">path del file da aprire</param>
		/// <param name="sArguments"> un file esterno</param>
		public void RunFile(string sFileName, string sArguments){
			// The first argument is the program or file to start; the second is passed unchanged
			// as its command line.
			System.Diagnostics.Process.Start(sFileName, sArguments);
		}
	}
}
