/*
 * Represents one file or folder path as a WinForms tree node and derives its display name,
 * lowercase extension, containing folder, code and icon index from that path. The constructor can
 * optionally read size and dates from disk, then calls DatiNodo to fill the derived fields.
 * Rinomina moves the item on disk and then calls CambiaPath, which walks the node's subtree
 * depth-first and rewrites each descendant's path prefix, rerunning DatiNodo on each. The icon
 * numbers index into the owning TreeView's ImageList, so that list's order must match the indexes
 * used here.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Bralarex.UserControls.Cs2
{
    /// <summary>
    /// A tree node for one folder or file. All path-derived data is computed in the constructor,
    /// and again by Rinomina; it does not follow other changes to Text.
    /// </summary>
    public class TreeViewDirNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Full path of the item; every field below except contenitore, dimensione and the dates is
        /// derived from it by DatiNodo.
        /// </summary>
        private string path = "";
        private string estensione = "";
        private string codice = "";
        /// <summary>
        /// Copy of codice made by DatiNodo; the Codice setter can change codice later, while this
        /// keeps the value derived from the file name.
        /// </summary>
        private string codiceVero = "";
        private string cartella = "";
        /// <summary>
        /// Settable through NomeCartella, but DatiNodo overwrites it on construction and on every
        /// path change.
        /// </summary>
        private string nomeCartella = "";
        private bool contenitore = false;
        /// <summary>
        /// Stays 0 unless the constructor is asked for file data and the path names an existing
        /// file.
        /// </summary>
        private long dimensione = 0;
        /// <summary>
        /// Both dates stay default(DateTime) unless file data was requested and the file exists.
        /// </summary>
        DateTime dataCreazione;
        DateTime dataModifica;
        /// <summary>
        /// Filled only by the three-argument constructor with DatiFile true, and not refreshed
        /// after a rename.
        /// </summary>
        System.IO.FileInfo f;

        public long Dimensione
        {
            get { return dimensione; }
        }

        public DateTime DataCreazione
        {
            get { return dataCreazione; }
        }

        public DateTime DataModifica
        {
            get { return dataModifica; }
        }

        public string Path
        {
            get { return path; }
        }

        public string Estensione
        {
            get { return estensione; }
        }

        public string Cartella
        {
            get { return cartella; }
        }

        public string NomeCartella
        {
            get { return nomeCartella; }
            set { nomeCartella = value; }
        }

        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string CodiceVero
        {
            get { return codiceVero; }
        }

        public bool Contenitore
        {
            get { return contenitore; }
        }

        /// <summary>
        /// Sets no path and skips DatiNodo, so Text and every derived field keep their defaults.
        /// </summary>
        public TreeViewDirNode()
        {            
        }

        /// <summary>
        /// Passes false for DatiFile, so no disk access happens and Dimensione and the dates keep
        /// their defaults.
        /// </summary>
        public TreeViewDirNode(bool cont, string pat)
            : this(cont, pat, false)
        {
        }

        public TreeViewDirNode(bool cont, string pat, bool DatiFile)
        {
            this.contenitore = cont;
            this.path = pat;

            if (DatiFile)
            {
                // Exceptions from FileInfo, such as an invalid path, are swallowed, so only the
                // disk data is lost and the node is still built.
                try
                {
                    f = new System.IO.FileInfo(this.path);
                    // FileInfo.Exists is false for a directory, so a folder node gets size 0 and
                    // default dates here.
                    if (f.Exists)
                    {
                        dataCreazione = f.CreationTime;
                        dataModifica = f.LastWriteTime;
                        dimensione = f.Length;
                    }
                    else
                        dimensione = 0;
                                    
                }
                catch { }
            }

            // Runs whether or not the disk read succeeded, because the derived fields depend only
            // on the path.
            this.DatiNodo();
        }

        /// <summary>
        /// Renames the file or folder, in its own folder, to the given name; the node, and the nodes
        /// below it, then stand for the new path. No name, the same name, a name with a folder in it,
        /// or a failed move gives false and changes nothing.
        /// </summary>
        public bool Rinomina(string nome)
        {
            // The comparison with Text is ordinal, so a change of case alone passes.
            // "sub\nuovo.stl" fails because GetFileName returns only "nuovo.stl".
            if (string.IsNullOrEmpty(nome) || nome == this.Text || nome != System.IO.Path.GetFileName(nome))
                return false;
            string nuovoPath;
            try
            {
                // For "C:\dati\pezzo.stl" and "nuovo.stl" this gives "C:\dati\nuovo.stl". It sits
                // inside the try, so a path without a folder part also ends in false.
                nuovoPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.path), nome);
                if (contenitore)
                    Directory.Move(this.path, nuovoPath);
                else
                    File.Move(this.path, nuovoPath);
            }
            catch
            {
                return false;
            }
            // Reached only after the move succeeded, so node state never runs ahead of the disk.
            CambiaPath(nuovoPath);
            return true;
        }

        private void CambiaPath(string nuovoPath)
        {
            string vecchioPath = this.path;
            this.path = nuovoPath;
            // Runs before the children are visited, so this node's Text and folder data are
            // current before the descendants are rewritten.
            this.DatiNodo();
            foreach (TreeNode figlio in this.Nodes)
            {
                TreeViewDirNode nodo = figlio as TreeViewDirNode;
                if (nodo != null)
                    nodo.CambiaPath(nuovoPath + nodo.path.Substring(vecchioPath.Length));
            }
        }

        private void DatiNodo()
        {
            // Text is the part after the last directory separator, e.g. "C:\dati\pezzo.stl" gives
            // "pezzo.stl". With no separator the whole path is used, and a trailing separator
            // leaves Text empty.
            char sep = System.IO.Path.DirectorySeparatorChar;
            this.Text = this.path.Substring(this.path.LastIndexOf(sep) + 1, this.path.Length - this.path.LastIndexOf(sep) - 1);
            if (contenitore)
            {                
                // Folders show image 0 normally and image 1 when selected, while each file uses
                // one index for both states.
                this.ImageIndex = 0;
                this.SelectedImageIndex = 1;
                this.cartella = this.path;
                this.nomeCartella = this.Text;
            }
            else
            {
                // "pezzo.STL" yields "stl". With no dot, LastIndexOf returns -1 and the whole name
                // becomes the extension, so "LEGGIMI" yields "leggimi".
                this.estensione = Text.Substring(Text.LastIndexOf('.') + 1, Text.Length - Text.LastIndexOf('.') - 1);
                this.estensione = this.estensione.ToLower();
                // A file path must contain a directory separator, or LastIndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException. For "C:\dati\pezzo.stl" the folder is
                // "C:\dati" and its name is "dati".
                this.cartella = this.path.Substring(0, this.path.LastIndexOf(sep));
                this.nomeCartella = this.cartella.Substring(this.cartella.LastIndexOf(sep) + 1, this.cartella.Length - this.cartella.LastIndexOf(sep) - 1);
                // The tooltip shows the name of the containing folder, not the full path.
                this.ToolTipText = this.nomeCartella;
                // Only the last dot counts, so "pezzo.v2.stl" gives the code "pezzo.v2". A name
                // without a dot is used whole.
                if (Text.LastIndexOf('.') > -1)
                {
                    this.codice = Text.Substring(0, Text.LastIndexOf('.'));
                }
                else
                    this.codice = Text;

                // Reset on every DatiNodo call, so after a rename both Codice and CodiceVero come
                // from the new name, and any value set through Codice is lost.
                this.codiceVero = this.Codice;
                                
                // The match is exact on the lowercased extension, so "JPG" and "jpg" both select
                // 11. Several extensions share one image, for example exe and dll, htm and html,
                // and avi, wmv and flv.
                switch (estensione)
                {                    
                    case "xls":
                        this.ImageIndex = 2;
                        this.SelectedImageIndex = 2;
                        break;
                    case "exe":
                        this.ImageIndex = 3;
                        this.SelectedImageIndex = 3;
                        break;
                    case "dll":
                        this.ImageIndex = 3;
                        this.SelectedImageIndex = 3;
                        break;
                    case "pdf":
                        this.ImageIndex = 5;
                        this.SelectedImageIndex = 5;
                        break;
                    case "txt":
                        this.ImageIndex = 6;
                        this.SelectedImageIndex = 6;
                        break;
                    case "xml":
                        this.ImageIndex = 7;
                        this.SelectedImageIndex = 7;
                        break;
                    case "bmp":
                        this.ImageIndex = 8;
                        this.SelectedImageIndex = 8;
                        break;
                    case "html":
                        this.ImageIndex = 9;
                        this.SelectedImageIndex = 9;
                        break;
                    case "htm":
                        this.ImageIndex = 9;
                        this.SelectedImageIndex = 9;
                        break;
                    case "stl":
                        this.ImageIndex = 10;
                        this.SelectedImageIndex = 10;
                        break;
                    case "jpg":
                        this.ImageIndex = 11;
                        this.SelectedImageIndex = 11;
                        break;
                    case "jpeg":
                        this.ImageIndex = 11;
                        this.SelectedImageIndex = 11;
                        break;
                    case "png":
                        this.ImageIndex = 12;
                        this.SelectedImageIndex = 12;
                        break;
                    case "mdb":
                        this.ImageIndex = 13;
                        this.SelectedImageIndex = 13;
                        break;
                    case "ppt":
                        this.ImageIndex = 14;
                        this.SelectedImageIndex = 14;
                        break;
                    case "doc":
                        this.ImageIndex = 15;
                        this.SelectedImageIndex = 15;
                        break;
                    case "docx":
                        this.ImageIndex = 15;
                        this.SelectedImageIndex = 15;
                        break;
                    case "zip":
                        this.ImageIndex = 16;
                        this.SelectedImageIndex = 16;
                        break;
                    case "rar":
                        this.ImageIndex = 16;
                        this.SelectedImageIndex = 16;
                        break;
                    case "dxf":
                        this.ImageIndex = 17;
                        this.SelectedImageIndex = 17;
                        break;
                    case "dwg":
                        this.ImageIndex = 17;
                        this.SelectedImageIndex = 17;
                        break;
                    case "avi":
                        this.ImageIndex = 18;
                        this.SelectedImageIndex = 18;
                        break;
                    case "wmv":
                        this.ImageIndex = 18;
                        this.SelectedImageIndex = 18;
                        break;
                    case "flv":
                        this.ImageIndex = 18;
                        this.SelectedImageIndex = 18;
                        break;
                    case "mp3":
                        this.ImageIndex = 19;
                        this.SelectedImageIndex = 19;
                        break;
                    // Any extension not listed above, including whole names taken as extensions
                    // when there is no dot, gets image 4.
                    default:
                        this.ImageIndex = 4;
                        this.SelectedImageIndex = 4;
                        break;
                }
            }
        }
    }
}
