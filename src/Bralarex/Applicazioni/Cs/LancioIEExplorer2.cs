using System;
using System.Diagnostics;
using System.Reflection;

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
	///	LancioIEExplorer2 lIEExplorer2=new LancioIEExplorer2();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioIEExplorer2
	{
	
		/// <summary>
		/// lancia il file .html di stampa specificando il percorso locale 
		/// </summary>
		/// <param name="NomeFile">path del file</param>
		public LancioIEExplorer2(string NomeFile)
		{ 
			
			Process proc=new Process();
			proc.StartInfo.FileName="iexplore.exe";
			// Files are looked up under data\print\html beside the executing assembly, e.g.
			// "C:\app\lib.dll" and "a.html" give "C:\app\data\print\html\a.html".
			proc.StartInfo.Arguments="\""+this.GetFileLocation(Assembly.GetExecutingAssembly().Location)+"\\data\\print\\html\\"+NomeFile+"\"";
			proc.Start();
		}
		
		public string GetFileLocation(string path)
		{
			if(path==null)
				return null;
			else
			{
				// Cut at the running system's directory separator; a path with none gives -1 and
				// Substring throws ArgumentOutOfRangeException.
				int lastSlash=path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				return path.Substring(0,lastSlash);
			}
		}
	}
}
