using System;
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
	///9ple di esempio
	///	LancioWord lWord=new LancioWord();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioWord
	{
		/// <summary>
		/// The file name goes quoted to Word.exe; start failures are not caught.
		/// </summary>
		public LancioWord(String NomeFile)
		{
		    Process proc=new Process();
			proc.StartInfo.FileName="Word.exe";
			proc.StartInfo.Arguments="\"" + NomeFile + "\"";
			proc.Start();
		}

		public LancioWord()
		{
			Process proc=new Process();
			proc.StartInfo.FileName="Word.exe";
			proc.Start();
		}
	}
}
