using System.Windows.Forms;

namespace Bralarex.Funzioni
{
	/// <summary>
	/// Una semplice applicazione per il test dei file generati da Bralarex in particolare
	/// i file di interfaccia
	/// </summary>
	public sealed class TestTxtFile
	{
		/// <summary>
		/// It has no members besides this constructor and holds no state.
		/// </summary>
		public TestTxtFile()
		{
		}
	}
}
