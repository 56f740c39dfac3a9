/*
 * Turns a date into a number of the form yyyymmdd. For four-digit years, these numbers sort in the
 * same order as the dates.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DalvoNor
{
//    This class can return a data and may format a date
    public class DataMatematica
    {
        //property which return a double value of date
        double a;
        public double DataMatematicaValore
        {
            get { return a; }
        }

        public DataMatematica(DateTime mydate)
        {
            int gg = DateAndTime.Day(mydate);
            string ggs;
            int mm = DateAndTime.Month(mydate);
            // Day and month are zero-padded to two digits so each field keeps its width. Without
            // this, 1 March 2024 would give 202431 instead of 20240301.
            if (Strings.Len(Conversions.ToInteger(gg).ToString()) == 1)
            {
                ggs = "0" + Conversions.ToInteger(gg);
            }
            else
            {
                ggs = Conversions.ToInteger(gg).ToString();
            }
            string mms;
            if (Strings.Len(Conversions.ToInteger(mm).ToString()) == 1)
            {
                mms = "0" + Conversions.ToInteger(mm);
            }
            else
            {
                mms = Conversions.ToInteger(mm).ToString();
            }
            // For example, 5 March 2024 gives "2024"+"03"+"05", which becomes 20240305. The time
            // of day is dropped.
            a = Conversions.ToDouble(Conversions.ToString(DateAndTime.Year(mydate))
                + mms + ggs);

        }
    }
}
