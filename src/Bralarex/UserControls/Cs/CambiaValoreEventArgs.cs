/*
 * Event argument classes that each carry one or two values fixed at construction and exposed only
 * through read-only properties, so handlers can read them but cannot change them.
 */
using System;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Same shape as CambiaBoleanoEventArgs: one bool, read through Valore.
    /// </summary>
    public class CambiaBoleanoOldEventArgs : EventArgs
    {
        private bool bValore;

        public CambiaBoleanoOldEventArgs(bool value)
        {
            bValore = value;
        }


        public bool Valore
        {
            get { return bValore; }
        }
    }

    public class CambiaValoreEventArgs : EventArgs
    {
        private int iDataIntero;
        private string sDataStringa;

        public CambiaValoreEventArgs(int i, string s)
        {
            iDataIntero = i;
            sDataStringa = s;
        }
        /// <summary>
        /// DataIntero becomes 0 here, so a handler cannot tell this constructor from an explicit 0
        /// passed to the two-argument one.
        /// </summary>
        public CambiaValoreEventArgs(string s)
        {
            iDataIntero = 0;
            sDataStringa = s;
        }


        public int DataIntero
        {
            get { return iDataIntero; }
        }

        public string DataStringa
        {
            get { return sDataStringa;}
        }
    }

    public class CambiaBoleanoEventArgs : EventArgs
    {
        private bool bValore;

        public CambiaBoleanoEventArgs(bool value)
        {
            bValore = value;
        }


        public bool Valore
        {
            get { return bValore; }
        }
    }

    public class CambiaInteroEventArgs : EventArgs
    {
        private int iValore;

        public CambiaInteroEventArgs(int value)
        {
            iValore = value;
        }


        public int Valore
        {
            get { return iValore; }
        }
    }

    public class CambiaDoubleEventArgs : EventArgs
    {
        private double dValore;

        public CambiaDoubleEventArgs(double value)
        {
            dValore = value;
        }


        public double Valore
        {
            get { return dValore; }
        }
    }
    /// <summary>
    /// Holds two integers exactly as given; the constructor does not check that DataInizio is not
    /// greater than DataFine.
    /// </summary>
    public class CambiaDAAEventArgs : EventArgs
    {
        private int iDataInizio;
        private int iDataFine;

        public CambiaDAAEventArgs(int i, int y)
        {
            iDataInizio = i;
            iDataFine = y;
        }


        public int DataInizio
        {
            get { return iDataInizio; }
        }

        public int DataFine
        {
            get { return iDataFine; }
        }
    }
}
