using System;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs2
{
    /// <summary>
    /// A node of TreeViewDBFile2: Contentitore says whether it holds other nodes (a folder) or not.
    /// </summary>
    [Serializable]
    public class TreeNodeDBFile : TreeNode
    {
        private bool bContenitore;

        public TreeNodeDBFile()
        {
        }

        public TreeNodeDBFile(string text, bool contenitore) : base(text)
        {
            bContenitore = contenitore;
        }

        public bool Contentitore
        {
            get { return bContenitore; }
        }

        /// <summary>
        /// Copies the node and its children (TreeNode.Clone) and keeps the flag.
        /// </summary>
        public override object Clone()
        {
            TreeNodeDBFile nodo = (TreeNodeDBFile)base.Clone();
            nodo.bContenitore = bContenitore;
            return nodo;
        }
    }
}
