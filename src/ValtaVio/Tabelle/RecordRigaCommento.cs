/*
 * Holds one comment row of a document: a progressive number, two comment texts and a comment type,
 * added to the fields inherited from RecordDocumentoRiga. Each string setter stores an empty value
 * as a single space, so a new record starts with Progressivo 1 and all three strings equal to one
 * space.
 */
using ValtaVio.Tabelle;

namespace ValtaVio.Tabelle
{
	public class RecordRigaCommento : RecordDocumentoRiga
    {
    	#region properties
    	private int iProgressivo;
		public int Progressivo
		{
			get{return this.iProgressivo;}
			set{this.iProgressivo = value;}
		}
		
		
		private string sCommento1;
		public string Commento1
		{
			get{return this.sCommento1;}
			set{  if (value.Length == 0)
                            {
                                value =" ";
                            }
                         this.sCommento1 = value;}
		}
		
		private string sCommento2;
		public string Commento2
		{
			get{return this.sCommento2;}
			set{ if (value.Length == 0)
                            {
                                value =" ";
                            }
                         this.sCommento2 = value;}
		}
		
		
		private string sTipoCommento;
		public string TipoCommento
		{
			get{return this.sTipoCommento;}
			set{if (value.Length == 0)
                {
                  value =" ";
                }
             this.sTipoCommento = value;}
		}
		#endregion
		
		public RecordRigaCommento()
		{
			
			// Assigning through the properties rather than the fields sends the empty strings
			// below through the setters, which store each one as " ".
			this.Progressivo = 1;
			this.Commento1 = "";
			this.Commento2 = "";
			this.TipoCommento = "";
			
		}
    }
    
}
