using System.Diagnostics;

namespace Bralarex.Applicazioni.Cs
{
	/// <summary>
	///  richiama outlook
	/// </summary>
	
	/// <remarks>
	///
	///  
	/// 
	/// <font color="#000000">
	/// <pre class="code">
	/// 
	///
	///9ple di esempio
	///	LancioOutlook lancioOutlook=new LancioOutlook();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioOutlook
	{
		/// <summary>
		/// Starts outlook.exe with no arguments; the name is resolved by the shell, and Start
		/// throws Win32Exception if it cannot be found.
		/// </summary>
		public void RunFile()
		{
			Process proc = new Process();
			ProcessStartInfo psi = new ProcessStartInfo("outlook.exe");
			proc.StartInfo = psi;
			proc.Start();
		}
	}
}
