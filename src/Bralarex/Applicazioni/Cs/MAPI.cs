/*
 * Collects recipients and attachment paths in two lists until SendMailPopup turns them into one
 * Simple MAPI message for the default mail client. SendMailPopup copies each list into an
 * unmanaged block of structs with ToBlock, passes the block pointers and counts in a MapiMessage
 * to MAPISendMail, and releases both blocks in a finally with FreeBlock. The two helpers must be
 * called with the same struct type, so each element's ANSI string fields are freed the same way
 * they were allocated. The lists are never cleared, so a second call sends the same recipients and
 * attachments again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Bralarex.Applicazioni.Cs
{
	/// <summary>
	/// Simple MAPI (mapi32.dll): opens the compose window of the default mail client with the
	/// recipients and attachments added beforehand.
	/// </summary>
	public class MAPI
	{
		const int MAPI_TO = 1;
		const int MAPI_LOGON_UI = 0x1;
		const int MAPI_DIALOG = 0x8;

		/// <summary>
		/// A class rather than a struct, so the native call receives a pointer to the message, as
		/// MAPISendMail expects.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		class MapiMessage
		{
			public int reserved;
			public string subject;
			public string noteText;
			public string messageType;
			public string dateReceived;
			public string conversationID;
			public int flags;
			public IntPtr originator;
			public int recipCount;
			public IntPtr recips;
			public int fileCount;
			public IntPtr files;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		struct MapiRecipDesc
		{
			public int reserved;
			public int recipClass;
			public string name;
			public string address;
			public int eIDSize;
			public IntPtr entryID;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		struct MapiFileDesc
		{
			public int reserved;
			public int flags;
			public int position;
			public string path;
			public string name;
			public IntPtr type;
		}

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
		static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

		List<MapiRecipDesc> m_recipients = new List<MapiRecipDesc>();
		List<string> m_attachments = new List<string>();

		public void AddRecipientTo(string address)
		{
			MapiRecipDesc r = new MapiRecipDesc();
			r.recipClass = MAPI_TO;
			r.name = address;
			// Simple MAPI reads the address as type:address, so the client takes it as an SMTP
			// address rather than resolving the name.
			r.address = "SMTP:" + address;
			m_recipients.Add(r);
		}

		public void AddAttachment(string path)
		{
			m_attachments.Add(path);
		}

		/// <summary>
		/// Shows the compose window; a MAPI error other than the user's cancel (1) throws.
		/// </summary>
		public void SendMailPopup(string subject, string body)
		{
			MapiMessage msg = new MapiMessage();
			msg.subject = subject;
			msg.noteText = body;
			msg.recips = ToBlock(m_recipients, out msg.recipCount);
			List<MapiFileDesc> files = new List<MapiFileDesc>();
			foreach (string path in m_attachments)
			{
				MapiFileDesc f = new MapiFileDesc();
				// In Simple MAPI, -1 means the attachment is not placed at any position inside the
				// body text.
				f.position = -1;
				f.path = path;
				f.name = Path.GetFileName(path);
				files.Add(f);
			}
			msg.files = ToBlock(files, out msg.fileCount);
			try
			{
				// The null session lets MAPI open its own session, and MAPI_LOGON_UI allows a
				// logon prompt if one is needed. MAPI_DIALOG shows the compose window instead of
				// sending at once.
				int esito = MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_DIALOG | MAPI_LOGON_UI, 0);
				if (esito > 1)
					throw new InvalidOperationException("MAPISendMail: errore " + esito);
			}
			finally
			{
				// Runs after a throw too; the counts are the ones ToBlock set through its out
				// parameters.
				FreeBlock<MapiRecipDesc>(msg.recips, msg.recipCount);
				FreeBlock<MapiFileDesc>(msg.files, msg.fileCount);
			}
		}

		/// <summary>
		/// For an empty list it returns a null pointer with count 0. Otherwise it allocates one
		/// contiguous block, placing element i at block + i*size. For example, 3 items of size S
		/// take 3*S bytes.
		/// </summary>
		static IntPtr ToBlock<T>(List<T> items, out int count)
		{
			count = items.Count;
			if (count == 0)
				return IntPtr.Zero;
			int size = Marshal.SizeOf(typeof(T));
			IntPtr block = Marshal.AllocHGlobal(size * count);
			for (int i = 0; i < count; i++)
				Marshal.StructureToPtr(items[i], new IntPtr(block.ToInt64() + i * size), false);
			return block;
		}

		static void FreeBlock<T>(IntPtr block, int count)
		{
			if (block == IntPtr.Zero)
				return;
			int size = Marshal.SizeOf(typeof(T));
			for (int i = 0; i < count; i++)
				Marshal.DestroyStructure(new IntPtr(block.ToInt64() + i * size), typeof(T));
			Marshal.FreeHGlobal(block);
		}
	}
}
