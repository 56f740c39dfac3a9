/*
 * Computes volume, weight, cross-section area, lateral surface and total surface for six bar
 * shapes chosen by an integer code 0 to 5: solid round, rectangular block, round tube, rectangular
 * tube, hexagon, and a shape computed as half of a rectangular tube. The dispatchers Peso, Volume,
 * Sezione, SuperficeLaterale and SuperficeTotale all use the same argument layout. dim1 is the
 * length and dim2 to dim4 are the profile dimensions, so the section helpers receive only dim2 to
 * dim4. Each dispatcher switches on the code and calls one per-shape helper. The class holds no
 * state, so calls can be made in any order.
 */
using System;
namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Calcoli geometrici
	/// </summary>
	public class Calcolo
	{
        public Calcolo()
		{
		}

        /// <summary>
        /// Weight for a shape code is the volume from the matching V helper times PS, a weight per
        /// unit volume. Any code outside 0 to 5 skips the switch and returns 0. Example, code 0
        /// with dim1 = 100 and dim2 = 10: VTondo gives π·25·100 ≈ 7854, and PS = 0.00785 then gives
        /// about 61.7.
        /// </summary>
        public double Peso(double dim1, double dim2, double dim3, double dim4,
                           double PS, int IDTipoPezzo)
        {
            double RetVal = 0;
            switch (IDTipoPezzo)
            {
                case 0:
                    RetVal = Peso(VTondo(dim1, dim2), PS);
                    break;

                case 1:
                    RetVal = Peso(VParallelepipedo(dim1, dim2, dim3), PS);
                    break;

                case 2:
                    RetVal = Peso(VTubo(dim1, dim2, dim3), PS);
                    break;

                case 3:
                    RetVal = Peso(VTuboQuadro(dim1, dim2, dim3, dim4), PS);
                    break;

                case 4:
                    RetVal = Peso(VEsagono(dim1, dim2), PS);
                    break;

                case 5:
                    RetVal = Peso(VAngolareQuadro(dim1, dim2, dim3, dim4), PS);
                    break;
            }
            return RetVal;
        }

        /// <summary>
        /// There is no check on sign, so a negative volume gives a negative weight.
        /// </summary>
        public double Peso(double Volume, double PS)
        {
            return Volume * PS;
        }

        /// <summary>
        /// Uses the same code-to-shape mapping as Peso, without the multiplication. Unknown codes
        /// return 0, and unlike Sezione a negative result is returned as it is.
        /// </summary>
        public double Volume(double dim1, double dim2, double dim3, double dim4,
                             int IDTipoPezzo)
        {
            double RetVal = 0;
            switch (IDTipoPezzo)
            {
                case 0:
                    RetVal = VTondo(dim1, dim2);
                    break;

                case 1:
                    RetVal = VParallelepipedo(dim1, dim2, dim3);
                    break;

                case 2:
                    RetVal = VTubo(dim1, dim2, dim3);
                    break;

                case 3:
                    RetVal = VTuboQuadro(dim1, dim2, dim3, dim4);
                    break;

                case 4:
                    RetVal = VEsagono(dim1, dim2);
                    break;

                case 5:
                    RetVal = VAngolareQuadro(dim1, dim2, dim3, dim4);
                    break;
            }
            return RetVal;
        }

        /// <summary>
        /// Cylinder volume π·r²·length, with r = diameter / 2. A diameter of 10 and a length of 100
        /// give about 7854.
        /// </summary>
        public double VTondo(double lunghezza, double diametro)
        {
            double Raggio = diametro / 2;
            double result = Math.PI * Raggio * Raggio * lunghezza;

            return result;
        }

        public double VParallelepipedo(double lunghezza, double larghezza, double altezza)
        {
            double result = larghezza * altezza * lunghezza;

            return result;
        }

        /// <summary>
        /// Hollow cylinder volume from the outer and inner diameters, which are halved into radii
        /// in place. When the outer radius is not larger than the inner one, 0 is returned.
        /// Example: length 100 with diameters 20 and 10 gives (100 − 25)·π·100 ≈ 23562.
        /// </summary>
        public double VTubo(double lunghezza, double DimEst, double DimInt)
        {
            double Vol = 0;

            //Raggi
            DimEst = DimEst / 2;
            DimInt = DimInt / 2;

            //se è cosistente il pezzo allora...
            if (DimEst > DimInt)
            {
                Vol = (DimEst * DimEst - DimInt * DimInt) * Math.PI * lunghezza;
            }

            return Vol;
        }

        /// <summary>
        /// Outer rectangle base1 × altezza minus the inner rectangle, each side reduced by two wall
        /// thicknesses, times length. Example: base1 40, altezza 30 and spessore 2 give an inner 36
        /// × 26 = 936, so the result is (1200 − 936)·length = 264·length.
        /// </summary>
        public double VTuboQuadro(double lunghezza, double base1,
            double altezza, double spessore)
        {
            double Vol = 0;
            double b1 = (base1 - spessore * 2);
            double a1 = altezza - spessore * 2;

            Vol = (base1 * altezza - b1 * a1) * lunghezza;

            return Vol;
        }

        /// <summary>
        /// Half the VTuboQuadro volume for the same dimensions. With 40, 30 and 2 it gives
        /// 132·length.
        /// </summary>
        public double VAngolareQuadro(double lunghezza, double base1,
            double altezza, double spessore)
        {
            double Vol = 0;
            double b1 = (base1 - spessore * 2);
            double a1 = altezza - spessore * 2;

            Vol = (base1 * altezza - b1 * a1) * lunghezza / 2;

            return Vol;
        }

        /// <summary>
        /// Hexagon prism from the across-flats size chiave, with area chiave²·3/2/√3. Example:
        /// chiave 10 gives 150 / 1.732 ≈ 86.6, then multiplied by the length.
        /// </summary>
        public double VEsagono(double lunghezza, double chiave)
        {
            double Vol = 0;
            Vol = ((chiave * chiave * 3 / 2) / Math.Sqrt(3)) * lunghezza;

            return Vol;
        }

        /// <summary>
        /// Cross-section area for a shape code; dim1, the length, is not used. Unknown codes give
        /// 0, and any negative area from a helper is clamped to 0 at the end.
        /// </summary>
        public double Sezione(double dim1, double dim2, double dim3,
                             double dim4, int IDTipoPezzo)
        {
            double RetVal = 0;
            switch (IDTipoPezzo)
            {
                case 0:
                    RetVal = SeTondo(dim2);
                    break;

                case 1:
                    RetVal = SeParallelepipedo(dim2, dim3);
                    break;

                case 2:
                    RetVal = SeTubo(dim2, dim3);
                    break;

                case 3:
                    RetVal = SeTuboQuadro(dim2, dim3, dim4);
                    break;

                case 4:
                    RetVal = SeEsagono(dim2);
                    break;

                case 5:
                    RetVal = SeAngolareQuadro(dim2, dim3, dim4);
                    break;
            }

            if (RetVal < 0) RetVal = 0;

            return RetVal;
        }

        public double SeTondo(double diametro)
        {
            double Raggio = diametro / 2;
            double result = Math.PI * Raggio * Raggio;

            return result;
        }

        public double SeParallelepipedo(double larghezza, double altezza)
        {
            double result = larghezza * altezza;

            return result;
        }

        /// <summary>
        /// Ring area between the two circles, or 0 when the outer diameter does not exceed the
        /// inner one. Diameters 20 and 10 give 75π ≈ 235.6.
        /// </summary>
        public double SeTubo(double DimEst, double DimInt)
        {
            double Sez = 0;

            //Raggi
            DimEst = DimEst / 2;
            DimInt = DimInt / 2;

            //se è cosistente il pezzo allora...
            if (DimEst > DimInt)
            {
                Sez = (DimEst * DimEst - DimInt * DimInt) * Math.PI;
            }

            return Sez;
        }

        /// <summary>
        /// Outer rectangle minus inner rectangle. This helper does no clamping; only a call through
        /// Sezione clamps the result.
        /// </summary>
        public double SeTuboQuadro(double base1,
            double altezza, double spessore)
        {
            double Sez = 0;
            double b1 = base1- spessore * 2;
            double a1 = altezza - spessore * 2;

            Sez = base1 * altezza - b1* a1;

            return Sez;
        }

        /// <summary>
        /// Half of SeTuboQuadro for the same dimensions; 40, 30 and 2 give 132.
        /// </summary>
        public double SeAngolareQuadro(double base1,
            double altezza, double spessore)
        {
            double Sez = 0;
            double b1 = (base1 - spessore * 2);
            double a1 = altezza - spessore * 2;

            Sez = 
                ( base1 * altezza - b1 * a1)
                / 2;

            return Sez;
        }

        public double SeEsagono(double chiave)
        {
            double Sez = 0;
            Sez = ((chiave * chiave * 3 / 2) / Math.Sqrt(3));

            return Sez;
        }

        /// <summary>
        /// Lateral surface for a shape code, without the two end faces. Unknown codes give 0, and
        /// negative results are clamped to 0.
        /// </summary>
        public double SuperficeLaterale(double dim1, double dim2, double dim3,
            double dim4, int IDTipoPezzo)
        {
            double RetVal = 0;
            switch (IDTipoPezzo)
            {
                case 0:
                    RetVal = SLTondo(dim1, dim2);
                    break;

                case 1:
                    RetVal = SLParallelepipedo(dim1, dim2, dim3);
                    break;

                case 2:
                    RetVal = SLTubo(dim1, dim2, dim3);
                    break;

                case 3:
                    RetVal = SLTuboQuadro(dim1, dim2, dim3, dim4);
                    break;

                case 4:
                    RetVal = SLEsagono(dim1, dim2);
                    break;

                case 5:
                    RetVal = SLAngolareQuadro(dim1, dim2, dim3, dim4);
                    break;
            }

            if (RetVal < 0) RetVal = 0;

            return RetVal;
        }

        /// <summary>
        /// Circumference π·diameter times length. Diameter 10 and length 100 give about 3142.
        /// </summary>
        public double SLTondo(double lunghezza, double diametro)
        {
            double Raggio = diametro / 2;

            double result = (2 * Math.PI * Raggio) * lunghezza;

            return result;
        }

        public double SLParallelepipedo(double lunghezza, double larghezza, double altezza)
        {
            double result = 2 * (larghezza + altezza) * lunghezza;

            return result;
        }

        /// <summary>
        /// Counts both the outer and the inner cylindrical face. With inconsistent diameters both
        /// stay 0. Example: length 100 with diameters 20 and 10 gives 2π·10·100 + 2π·5·100 = 3000π
        /// ≈ 9425.
        /// </summary>
        public double SLTubo(double lunghezza, double DimEst, double DimInt)
        {
            double SLe = 0;
            double SLi = 0;

            //Raggi
            DimEst = DimEst / 2;
            DimInt = DimInt / 2;

            if (DimEst > DimInt)
            {
                SLe = 2 * DimEst * Math.PI * lunghezza;
                SLi = 2 * DimInt * Math.PI * lunghezza;
            }
            return SLe + SLi;
        }

        /// <summary>
        /// Outer perimeter plus inner perimeter, each times length. 40, 30 and 2 give 140 + 124 =
        /// 264 per unit of length.
        /// </summary>
        public double SLTuboQuadro(double lunghezza, double base1,
            double altezza, double spessore)
        {
            double SLe = 0;
            double SLi = 0;
            double b1 = (base1 - spessore * 2);
            double a1 = altezza - spessore * 2;

            SLe = 2 * (base1 + altezza) * lunghezza;
            SLi = 2 * (b1 + a1) * lunghezza;
            return SLe + SLi;
        }

        /// <summary>
        /// Half of SLTuboQuadro for the same dimensions.
        /// </summary>
        public double SLAngolareQuadro(double lunghezza, double base1,
            double altezza, double spessore)
        {
            double SLe = 0;
            double SLi = 0;
            double b1 = (base1 - spessore * 2);
            double a1 = altezza - spessore * 2;

            SLe = 2 * (base1 + altezza) * lunghezza;
            SLi = 2 * (b1 + a1) * lunghezza;
            return 
                (SLe + SLi)
                /2
                ;
        }

        public double SLEsagono(double lunghezza, double chiave)
        {
            double SL = 0;
            // The perimeter term 6·chiave is divided by 2 and then by 0.866, and multiplied by
            // length. chiave 10 with length 1 gives 60 / 1.732 ≈ 34.64.
            SL=(6*chiave)/2/  0.866      *lunghezza   ;

            return SL;
        }
       

        /// <summary>
        /// Total surface is the lateral surface plus twice the cross-section, one for each end
        /// face. Each case calls the same helpers as SuperficeLaterale and Sezione, so changing a
        /// helper changes all three results. For a tube with inconsistent diameters both parts are
        /// 0.
        /// </summary>
        public double SuperficeTotale(double dim1, double dim2, double dim3,
            double dim4, int IDTipoPezzo)
        {
            double RetVal = 0;
            switch (IDTipoPezzo)
            {
                case 0:
                    RetVal = SLTondo(dim1, dim2) + SeTondo(dim2)* 2;
                    break;

                case 1:
                    RetVal = SLParallelepipedo(dim1, dim2, dim3) + SeParallelepipedo(dim2, dim3) * 2;
                    break;

                case 2:
                    RetVal = SLTubo(dim1, dim2, dim3) + SeTubo(dim2, dim3) * 2;
                    break;

                case 3:
                    RetVal = SLTuboQuadro(dim1, dim2, dim3, dim4) + SeTuboQuadro(dim2, dim3, dim4) * 2;
                    break;

                case 4:
                    RetVal = SLEsagono(dim1, dim2) + SeEsagono(dim2) * 2;
                    break;

                case 5:
                    RetVal = SLAngolareQuadro(dim1, dim2, dim3, dim4) + SeAngolareQuadro(dim2, dim3, dim4) * 2;
                    break;
            }

            if (RetVal < 0) RetVal = 0;

            return RetVal;
        }
	}
}
