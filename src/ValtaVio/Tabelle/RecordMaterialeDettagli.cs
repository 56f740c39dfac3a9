/*
 * Material detail record with its own cost, per-area and per-length cost, specific weight, ERP
 * code, working-time coefficient and count of materials used. It also links a RecordMateriale and
 * a RecordGeometriaMateriali. Both constructors create these linked records, so the two properties
 * are not null unless a caller sets them to null. The cost and weight fields here are separate
 * from those of the linked RecordMateriale, and nothing in this class copies values between them.
 */
namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Descrizione di RecordMaterialeDettagli.
	/// </summary>
	public class RecordMaterialeDettagli: RecordCodiceIntero 
	{
        #region Proprietà
		private double dCosto;
		private double dCostoArea=0;
		private double dCostoLunghezza=0;
		private string sCodiceERP="";
		private double dCoefficienteDiAggiornamentoTempoLav=1;
		private RecordMateriale oRecordMateriale;
		private double dPesoSpecifico;
		private RecordGeometriaMateriali _GeometriaMateriali=null;
		private int iNumeroMaterialiUsati=0;

		public int NumeroMaterialiUsati
		{
			get
			{
				return this.iNumeroMaterialiUsati  ;
			}
			set
			{
				this.iNumeroMaterialiUsati  =value;
			}
		}

		public RecordGeometriaMateriali GeometriaMateriali
		{
			get
			{
				return this._GeometriaMateriali   ;
			}
			set
			{
				this._GeometriaMateriali  =value;
			}
		}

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
		public RecordMateriale RecordMateriale {
			get
			{
				return oRecordMateriale;
			}
			set
			{
				oRecordMateriale = value;
			}
		}
		public double Costo {
			get
			{
				return dCosto;
			}
			set
			{
				dCosto = value;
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
		public double PesoSpecifico {
			get
			{
				return dPesoSpecifico;
			}
			set
			{
				dPesoSpecifico = value;
			}
		}
#endregion
		/// <summary>
		/// Sets zero cost and weight and builds the linked records with their parameterless
		/// constructors.
		/// </summary>
		public RecordMaterialeDettagli()
		{
			dCosto = 0;
			dPesoSpecifico = 0;
			oRecordMateriale=new RecordMateriale ();
			_GeometriaMateriali=new RecordGeometriaMateriali ();
		}
		/// <summary>
		/// cod becomes this record's base code and mat becomes the Codice of a new RecordMateriale.
		/// For example, (7, 12) gives a detail with code 12 linked to material code 7.
		/// </summary>
		public RecordMaterialeDettagli(int mat, int cod) :base(cod)
		{
			this.dCosto = 0;
			this.dPesoSpecifico=0;
			oRecordMateriale=new RecordMateriale ();
			oRecordMateriale.Codice =mat ;
			_GeometriaMateriali=new RecordGeometriaMateriali ();
		}
	}
}
