using System;
using ValtaVio.Xml;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Bralarex.Applicazioni.Cs
{
	/// <summary>
	/// apri il documento con l'applicazione associata in Applicazioni.Config
	/// </summary>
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
	///ApriDocumentoApp ApriDocumentoApp=new ApriDocumentoApp();
	///ApriDocumentoApp.ApriFile(@"C:/programmi/data.bmp");
	///ApriDocumentoApp.ApriFileEsterno(@"C:/programmi/pagina.html",@"C:/programmi/image.jpg");
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class ApriDocumentoApp
	{
		XmlDocumenti XmlDocumenti;
		
		public ApriDocumentoApp(){}

		/// <summary>
		/// apre il fle
		/// </summary>
		/// <param name ="percorso">percorso del file che devi aprire</param>
		public void ApriFile(string percorso)
		{
			// The extension, dot included, selects the configuration node; its "nome" attribute
			// names the program.
			string Estensione=System.IO.Path.GetExtension(percorso);
			XmlDocumenti=new ValtaVio.Xml.XmlDocumenti(Estensione);
			string AppDefault=XmlDocumenti.Nodo.Attributes.GetNamedItem("nome").Value;
			ApriFile(percorso, AppDefault);
		}

		/// <summary>
		/// apri file che sono stabiliti acomplesso e non esiste in quella cartella
		/// </summary>
		public void ApriFile(string percorso,string applicazione)
		{
			ApriFile(percorso, applicazione, false);
		}

		/// <summary>
		/// apri file qualsiasi 
		/// </summary>
		/// <param name ="percorso">percorso del file riferito all'applicazione che lo deve</param>
		public void ApriFile(string percorso, string applicazione, bool esterno)
		{
			// The unescaped path is kept because the rundll32 viewer and the path check receive it
			// instead of the doubled-backslash form.
			string originale=percorso;
			// Each backslash is doubled, then quadruple runs are cut back to two: "C:\a" becomes
			// "C:\\a", and "\\\\srv" stays "\\srv" doubled once.
			percorso = percorso.Replace("\\", "\\\\"); //le doppie barre sono necessarie per le funzioni Tranalator
			percorso = percorso.Replace("\\\\\\\\", "\\\\");

			// With esterno true the path check and the message boxes are skipped, and exceptions
			// reach the caller.
			if(!esterno)
			{
				try
				{
					if(VerificheFile.IsValidPath(originale))
					{
						if(applicazione.StartsWith("rundll32.exe"))
						{
							// Substring(13) drops "rundll32.exe" plus the following separator; an
							// applicazione of exactly 12 characters throws here.
							ApriRundll32(applicazione.Substring(13, applicazione.Length-13), originale);
						}
						else
						{
							try 
							{
								// Quotes keep paths with spaces as a single argument.
								percorso="\""+percorso+"\"";
								Process.Start(applicazione, percorso+"");
							}
							catch
							{
								// Retry with an explicit ProcessStartInfo when the first start
								// throws.
								ProcessStartInfo psi=new ProcessStartInfo(applicazione);
								psi.Arguments = percorso+"";
								Process.Start(psi);
							}
						}
					}
					else
						MessageBox.Show("path non valido");
				}
				catch(System.ObjectDisposedException osde) 
				{
					MessageBox.Show(osde.ToString());
				}
				catch(System.InvalidOperationException ioe) 
				{
					MessageBox.Show(ioe.ToString());
				}
				catch(System.ComponentModel.Win32Exception w32e) 
				{
					MessageBox.Show(w32e.ToString());
				}
				catch(System.IO.FileNotFoundException fnfe) 
				{
					MessageBox.Show(fnfe.ToString());
				}
			}
			else
			{
				if(applicazione.StartsWith("rundll32.exe"))
				{
					ApriRundll32(applicazione.Substring(13, applicazione.Length-13), originale);
				}
				else
				{
					percorso="\""+percorso+"\"";
					Process.Start(applicazione, percorso+"");
				}
			}
		}

		/// <summary>
		/// Apri il file mediante Rundll32
		/// </summary>
		/// <param name="argomento">deve essere il file riferito all'applicazione che lo deve</param>
		public void ApriRundll32(string argomento, string nomefile)
		{
			try
			{
				// The image is always shown full screen through shimgvw.dll, whatever argomento
				// holds; trailing whitespace is trimmed from the name.
				Process.Start("rundll32.exe", @"shimgvw.dll,ImageView_Fullscreen "+nomefile.TrimEnd(null));
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString()+" "+argomento);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Returns the program configured for the file's extension without opening it.
		/// </summary>
		public string Applicazione(string percorso)
		{
			string Estensione=System.IO.Path.GetExtension(percorso);
			XmlDocumenti=new ValtaVio.Xml.XmlDocumenti(Estensione);
			string AppDefault=XmlDocumenti.Nodo.Attributes.GetNamedItem("nome").Value;
			return AppDefault;
		}
	}
}
