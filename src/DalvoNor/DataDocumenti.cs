/*
 * Reads the current date once, at construction, and keeps the last two digits of its year as an
 * integer.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DalvoNor
{
    public class DataDocumenti
    {
        int anno;
        string annos;

        //property which return the two-digit year of the current date
        public int AnnoDocumento
        {
            get { return anno; }
        }

        public DataDocumenti()
        {
            DateTime data = DateAndTime.Now;
            annos = Conversions.ToInteger(DateAndTime.Year(data)).ToString();
            // Mid is 1-based: 2024 yields "24", while 2005 yields "05", stored as 5.
            annos = Strings.Mid(annos, 3, 2);
            anno = Conversions.ToInteger(annos);

        }
    }
}
