using System.Diagnostics;
using System.Windows.Forms;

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
	///9ple di esempio
	///	LancioExcel lExcel=new LancioExcel();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioExcel
	{

		/// <summary>
		/// lancia il file .xls specificando il percorso completo 
		/// </summary>
		/// <param name="NomeFile">path del file</param>
		public LancioExcel(string NomeFile)
		{

			// If Excel.exe cannot be started, the same file is handed to SWRITER.exe; a message
			// box appears only when both fail.
			try
			{
				Process proc=new Process();
				proc.StartInfo.FileName="Excel.exe";
				proc.StartInfo.Arguments="\""+NomeFile+"\"";
				proc.Start();
				
			}
			catch
			{
				try 
				{
					Process proc=new Process();
					proc.StartInfo.FileName="SWRITER.exe";
					proc.StartInfo.Arguments="\""+NomeFile+"\"";
					proc.Start();
				}
				catch
				{	
					MessageBox.Show("impossibile aprire il foglio di calcolo");
				}
			}
		}
		/// <summary>
		/// Starts Excel with no file; failures are not caught here, unlike the one-argument
		/// constructor.
		/// </summary>
		public LancioExcel()
		{
			Process proc=new Process();
			proc.StartInfo.FileName="Excel.exe";
			proc.Start();
		}
	}
}
