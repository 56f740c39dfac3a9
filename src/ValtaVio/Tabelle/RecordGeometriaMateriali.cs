/*
 * Material-geometry record whose description comes from its integer Codice, giving a fixed English
 * label for codes 0 to 5 and a default label for any other code.
 */
namespace ValtaVio.Tabelle
{
	/// <summary>
	/// geometriali materiali
	/// </summary>
	public class RecordGeometriaMateriali:RecordCodiceIntero
	{
        /// <summary>
        /// Hides the base Descrizione with new. The getter ignores any stored text and maps Codice
        /// to a label. The setter writes to the base property, so a value set here is seen only
        /// when the object is read as RecordCodiceIntero.
        /// </summary>
        public new string Descrizione 
        {
            get
            {
                switch  (Codice)
                {
                    case 0:
                        return "NOT DEFINED";
                    case 1:
                        return "ROUND";
                    case 2:
                        return "SQUARE";
                    case 3:
                        return "TUBE";
                    case 4:
                        return "SQUARE TUBE";
                    case 5:
                        return "HEXAGON";
                    default:
                        return "NON DEFINED";
                }
                /*
                0	Non Definito
                1	Tondo
                2	Quadro
                3	Tubo
                4	Quadrotubo
                5 esagono 
                */
            }
            set
            {
                base.Descrizione = value;
            }
        }
        public RecordGeometriaMateriali()
        {
        }

        public RecordGeometriaMateriali(int codice)
            :base(codice)
        {
        }        

    }
}
