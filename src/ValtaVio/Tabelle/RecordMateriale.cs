/*
 * Material record that adds specific weight, a cost, costs per area and per length, an ERP code, a
 * record number and a working-time coefficient to the integer code of RecordCodiceIntero. Every
 * property is a plain get/set over its field, with no checks.
 */
namespace ValtaVio.Tabelle {
	/// <summary>
	/// Descrizione di CDataMateriale.
	/// </summary>
	public class RecordMateriale:RecordCodiceIntero 
	{
		private int iNRecord=0;
		private double dPesoSpecifico;
		private double dCosto;
		private double dCostoArea=0;
		private double dCostoLunghezza=0;
		private string sCodiceERP="";
		/// <summary>
		/// Defaults to 1, while the cost fields default to 0 and CodiceERP to an empty string.
		/// </summary>
		private double dCoefficienteDiAggiornamentoTempoLav=1;

		public double CoefficienteDiAggiornamentoTempoLav
		{
			get
			{
				return dCoefficienteDiAggiornamentoTempoLav;
			}
			set
			{
				dCoefficienteDiAggiornamentoTempoLav=value;
			}
		} 
		public string CodiceERP
		{
			get
			{
				return this.sCodiceERP;
			}
			set
			{
				this.sCodiceERP=value;
			}
		}
		public double Costo
		{
			get
			{
				return dCosto;
			}
			set
			{
				dCosto=value;
			}
		} 
		public double CostoArea
		{
			get
			{
				return dCostoArea;
			}
			set
			{
				dCostoArea=value;
			}
		}
		public double CostoLunghezza
		{
			get
			{
				return dCostoLunghezza;
			}
			set
			{
				dCostoLunghezza=value;
			}
		}
		public double PesoSpecifico
		{
			get
			{
				return dPesoSpecifico;
			}
			set
			{
				dPesoSpecifico=value;
			}
		}
		public int NRecord
		{
			get
			{
				return iNRecord;
			}
			set
			{
				iNRecord=value;
			}
		}
		/// <summary>
		/// Both constructors set PesoSpecifico to 0; the int overload passes the code to the base
		/// class.
		/// </summary>
		public RecordMateriale()
		{
			this.dPesoSpecifico=0;
		}
		public RecordMateriale(int cod) :base(cod)
		{
			dPesoSpecifico=0;
		}
	}
}
