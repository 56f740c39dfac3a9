using System;
using System.IO;

namespace Bralarex.Applicazioni.Cs
{
	/// <summary>
	/// Delegato per la notifica della fine del backup
	/// </summary>
	public delegate void DelegateFineBackup(object sender, EventArgs e);

	/// <summary>
	/// Summary description for backup.
	/// </summary>
	public class FileBackup
	{
		/// <summary>
		/// Numero delle directory create
		/// </summary>
		public static int iDirectoryCreate = 0;

		/// <summary>
		/// numero dei file copiati
		/// </summary>
		public static int iFileCopiati = 0;

		/// <summary>
		/// carica il numero di files da copiare
		/// </summary>
		public int iNumeroFile = 0;

		public event DelegateFineBackup DfineBackup;

		/// <summary>
		/// Numero delle directory create
		/// </summary>
		public int DirectoryCreate
		{
			get
			{
				return iDirectoryCreate;
			}
		}

		/// <summary>
		/// numero dei file copiati
		/// </summary>
		public int FileCopiati
		{
			get
			{
				return iFileCopiati;
			}
		}

		/// <summary>
		/// numero dei file contati
		/// </summary>
		public int NumeroFile
		{
			get
			{
				return iNumeroFile;
			}
		}

		/// <summary>
		/// Costruttore di default
		/// </summary>
		public FileBackup()
		{
			
		}

		/// <summary>
		/// Ripristina i contatori
		/// </summary>
		public void RefreshContatori()
		{
			// The two directory and copy counters are static, so this reset is shared by every
			// FileBackup instance.
			iDirectoryCreate = 0;
			iFileCopiati = 0;
			iNumeroFile = 0;
		}

		/// <summary>
		/// Ripristina il conta file
		/// </summary>
		public void RefreshNumeroFile()
		{
			iNumeroFile = 0;
		}

		/// <summary>
		/// Questa procedura ricorsiva copia le directory da Src a Dst.
		/// Alloca directory inesistenti ma preserva i file.
		/// </summary>
		/// <param name="Src">Src is the directory you wish to copy.</param>
		/// <param name="Dst">Dst is where you want to copy it to.</param>
		/// <remarks>Preconditions:
		///  Dst directory must not exist in the same path as Src.
		/// </remarks>
		public void CopyDirectory(String Src, String Dst)
		{

			String[] Files;

			// Only the last character is checked, so an empty Dst throws IndexOutOfRange before
			// any directory is created. Appending the separator lets later names be built by plain
			// concatenation.
			if(Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
				Dst += Path.DirectorySeparatorChar;
			if(!Directory.Exists(Dst))
				Directory.CreateDirectory(Dst);
			Files = Directory.GetFileSystemEntries(Src);

			// Subdirectories recurse with the same Dst + name rule, so the tree shape is mirrored.
			// Files overwrite existing copies unconditionally, since the third argument of
			// File.Copy is true.
			foreach(string Element in Files)
			{
				// Sub directories
				if(Directory.Exists(Element))
					CopyDirectory(Element, Dst + Path.GetFileName(Element));
				// Files in directory
				else
					File.Copy(Element, Dst + Path.GetFileName(Element), true);
			}

		}


		/// <summary>
		/// Copia da una directory di origine ad una directory di destinazione solo i files
		/// piu' recenti
		/// </summary>
		public void BackupDirectory(String Src, String Dst)
		{

			String[] Files;

			if(Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
				Dst += Path.DirectorySeparatorChar;
			if(!Directory.Exists(Dst))
				Directory.CreateDirectory(Dst);
			Files = Directory.GetFileSystemEntries(Src);

			foreach(string Element in Files)
			{
				// Sub directories
				if(Directory.Exists(Element))
					BackupDirectory(Element, Dst + Path.GetFileName(Element));
				// Files in directory
				else
				{
					if(File.Exists(Dst + Path.GetFileName(Element)))
					{
						// Copies only when the source is strictly newer; equal timestamps skip the
						// file, and an older source never overwrites.
						if(File.GetLastWriteTime(Element) > File.GetLastWriteTime(Dst + Path.GetFileName(Element)))
						{
							File.Copy(Element, Dst + Path.GetFileName(Element), true);

						}
					}
					else
					{
						File.Copy(Element, Dst + Path.GetFileName(Element), true);
					}
				}
			}

		}

		/// <remarks>
		/// Confronta due directory e copia i file mancanti dalla sorgente
		/// alla destinazione
		/// </remarks>
		public void BackupDirectory(String Src, String Dst, StreamWriter writer)
		{

			String[] Files;

			if(Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
				Dst += Path.DirectorySeparatorChar;
			if(!Directory.Exists(Dst))
			{
				try
				{
					Directory.CreateDirectory(Dst);
					// Counted only after CreateDirectory succeeds; on failure the message is
					// logged and the scan of Src still continues.
					iDirectoryCreate += 1;
					writer.WriteLine("Creata la directory : " + Dst.ToString());
				}
				catch
				{
					writer.WriteLine("Impossibile creare la directory : " + Dst.ToString());
				}
			}
			// An unreadable Src throws here and stops the whole backup, since this call sits
			// outside the try block.
			Files = Directory.GetFileSystemEntries(Src);

			foreach(string Element in Files)
			{
				// Sub directories
				if(Directory.Exists(Element))
					BackupDirectory(Element, Dst + Path.GetFileName(Element), writer);
				// Files in directory
				else
				{
					// A file that already exists is copied only when the source is newer; missing
					// files are always copied. Both paths add one to iFileCopiati and write a log
					// line.
					if(File.Exists(Dst + Path.GetFileName(Element)))
					{
						if(File.GetLastWriteTime(Element) > File.GetLastWriteTime(Dst + Path.GetFileName(Element)))
						{
							File.Copy(Element, Dst + Path.GetFileName(Element), true);
							iFileCopiati += 1;
							writer.WriteLine("Copiato il file : " + Element.ToString() + " in " + Dst + Path.GetFileName(Element));
						}
					}
					else
					{
						File.Copy(Element, Dst + Path.GetFileName(Element), true);
						iFileCopiati += 1;
						writer.WriteLine("Copiato il file : " + Element.ToString() + " in " + Dst + Path.GetFileName(Element));
					}
				}
			}

		}

		/// <summary>
		/// Conta i file presenti nella directory
		/// </summary>
		public void ContaFile(String Src)
		{

			String[] Files;

			Files = Directory.GetFileSystemEntries(Src);
			// Adds every entry, including subdirectories, so folders count toward the total. With
			// two files and one subfolder holding three files, the result is 3 + 3 = 6. The value
			// accumulates across calls until RefreshNumeroFile resets it.
			iNumeroFile = iNumeroFile + Files.Length;

			foreach(string Element in Files)
			{
				// Sub directories
				if(Directory.Exists(Element))
					ContaFile(Element);
			}
		}

	}


	/// <summary>
	/// Classe che implementa gli argomenti del delegato
	/// </summary>
	public class DelegateFineBackupEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the copied-file count for the end-of-backup notification.
		/// </summary>
		public int iFileCopiati = 0;

		public DelegateFineBackupEventArgs(int fileCopied)
		{
			iFileCopiati = fileCopied;
		}

		public int FileCopiati
		{
			get
			{
				return iFileCopiati;
			}
			set
			{
				iFileCopiati = value;
			}
		}

	}
}
