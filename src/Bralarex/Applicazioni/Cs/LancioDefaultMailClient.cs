using System;
using System.Diagnostics;

namespace Bralarex.Applicazioni.Cs
{
	/// <summary>
	///  apro il default mail client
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
	///LancioDefaultMailClient DefaultmailClient =new LancioDefaultMailClient();
	///
	/// </pre>
	///  </font>
	/// </remarks>
	public class LancioDefaultMailClient
	{
		/// <summary>
		/// apri l' applicazione deffault da dove arriva la chiamata
		/// </summary>
		/// <param name="destinatario">indirizzo e-mail del destinatario</param>
		/// <param name="soggetto">oggetto del messaggio</param>
		/// <param name="body">testo del messaggio</param>
		public void StartDefaultClient(String destinatario, String soggetto, String body)
		{
			// A null subject or body throws NullReferenceException here; an empty one becomes a
			// single space.
			if(soggetto.Length<=0)
				soggetto=" ";
			if(body.Length<=0)
				body=" ";

			// Values are inserted without URL encoding, so an '&' or '?' in the subject or body
			// splits the mailto query.
			String MailFormat="mailto:{0}?subject={1}&body={2}";

			String Mail=String.Format(MailFormat, destinatario, soggetto, body);

			Process MyProcess = new Process();

			MyProcess.StartInfo.FileName = Mail;
			// UseShellExecute must be true so the mailto: URI goes to the registered mail handler
			// instead of being run as an executable.
			MyProcess.StartInfo.UseShellExecute = true;
			MyProcess.StartInfo.RedirectStandardOutput = false;
			MyProcess.Start();
		}

		/// <summary>
		/// apri l' applicazione deffault da dove arriva la chiamata
		/// </summary>
		/// <param name="destinatario">indirizzo e-mail del destinatario</param>
		/// <param name="soggetto">oggetto del messaggio</param>
		public void StartDefaultClient(String destinatario, String soggetto)
		{
			// Same rule as the three-argument overload: empty becomes a space, null throws.
			if(soggetto.Length<=0)
				soggetto=" ";

			String MailFormat="mailto:{0}?subject={1}";

			String Mail=String.Format(MailFormat, destinatario, soggetto);

			Process MyProcess = new Process();

			MyProcess.StartInfo.FileName = Mail;
			MyProcess.StartInfo.UseShellExecute = true;
			MyProcess.StartInfo.RedirectStandardOutput = false;
			MyProcess.Start();
		}

		/// <summary>
		/// apri l' applicazione deffault da dove arriva la chiamata
		/// </summary>
		/// <param name="destinatario">indirizzo e-mail del destinatario</param>
		public void StartDefaultClient(String destinatario)
		{
			// The recipient is inserted as is; an empty string still yields "mailto:", which opens
			// a blank message.
			String MailFormat="mailto:{0}";

			String Mail=String.Format(MailFormat, destinatario);

			Process MyProcess = new Process();

			MyProcess.StartInfo.FileName = Mail;
			MyProcess.StartInfo.UseShellExecute = true;
			MyProcess.StartInfo.RedirectStandardOutput = false;
			MyProcess.Start();
		}
	}
}
