/*
 * Event argument types that each carry one read-only value, a DataTable or a string. The value is
 * set once in the constructor and exposed through Valore.
 */
using System;
namespace Bralarex.UserControls.Cs
{
	public class CambiaDataTableEventArgs : EventArgs
	{
		private System.Data.DataTable bValore;
		
		public CambiaDataTableEventArgs(System.Data.DataTable value)
		{
			this.bValore = value;
		}
		public System.Data.DataTable Valore 
		{
			get 
			{
				return this.bValore;
			}
		}
	}
	public class CambiaStringaEventArgs : EventArgs
	{
		private string valore;
		
		public CambiaStringaEventArgs(string value)
		{
			this.valore = value;
		}
		public string Valore 
		{
			get 
			{
				return this.valore;
			}
		}
	}
}
