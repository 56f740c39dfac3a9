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
	/// 
	///
	///9ple di esempio
	///StampaPDF stampaPDF=new StampaPDF();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class StampaPDF
	{
		public bool Print(string file, string printer)
		{
			try{	
				// The reader path comes from its App Paths registry default value; if the key is
				// missing the null reference is caught and false is returned.
				Process.Start(
						Registry.LocalMachine.OpenSubKey(
						@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe"
						).GetValue("").ToString(),
						string.Format("/h /t \"{0}\" \"{1}\"", file, printer));
				// True only means the process started, not that printing finished.
				return true;
			}
			catch{}
			return false;
		}

	}
}
