using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Base of the data-bound user controls that a form keeps in a ListaControlliDB: the form calls
    /// ImpostaUserControls on each to set it up; each control overrides it with its own setup.
    /// </summary>
    public class UCBaseDB : UserControl
    {
        public virtual void ImpostaUserControls()
        {
        }
    }
}
