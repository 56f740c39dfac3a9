/*
 * Reads Oracle's tnsnames.ora line by line and extracts the alias names, which are the text
 * outside parentheses. The path comes from percorso, or from Tnsnamesora when percorso is empty.
 * LoadTNSNames adds each alias to the items and returns them sorted.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Bralarex.Windows.DataBase;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Combo per gli alias TNS di Oracle
	/// </summary>
	public class clsTNSCombo : ComboBox
	{
		/// <summary>
		/// Percorso del file tnsnames.ora
		/// </summary>
		public string percorso
		{
			get { return strTNSNAMESORAFilePath;}
			set	{ strTNSNAMESORAFilePath = value;}
		}

		private string strTNSNAMESORAFilePath = "";
        
		public clsTNSCombo()
		{
			
		}
        /// <summary>
        /// Carica gli alias da file tns
        /// </summary>
        /// <returns></returns>
        public string[] LoadTNSNames()
        {
            var tns = "";
            var oracleTNSFileContent = "";
            var stack = new Stack();
            StreamReader tnsFile;
            string[] tnsList;

            // An empty path is looked up and stored in the field, so later calls and the percorso
            // property use the looked-up path.
            if (strTNSNAMESORAFilePath == "")
            {
                var objTnsnamesora = new Tnsnamesora();
                strTNSNAMESORAFilePath = objTnsnamesora.GetTNSNAMESORAFilePath();
            }
            try
            {
                tnsFile = new StreamReader(strTNSNAMESORAFilePath);
            }
            catch (FileNotFoundException e)
            {
                throw (e);
            }

            oracleTNSFileContent = tnsFile.ReadLine();
    
            while (oracleTNSFileContent != null)
            {
                if (oracleTNSFileContent.Trim().Length > 0)
                {
                    if (oracleTNSFileContent.Trim().Substring(0, 1) != "#")
                    {
                        char car;
                
                        for (var i = 0; i < oracleTNSFileContent.Length; i++)
                        {
                            car = oracleTNSFileContent[i];
                            // The stack tracks parenthesis depth, and only characters at depth
                            // zero are kept. Lines are joined with no separator, so 'ORCL =
                            // (DESCRIPTION = ...)' contributes just 'ORCL = '.
                            if (car == '(')
                                stack.Push(car);
                            else if (car == ')')
                                stack.Pop();
                            else
                            {
                                if (stack.Count == 0)
                                    tns += car.ToString();
                            }
                        }
                    }
                }
        
                oracleTNSFileContent = tnsFile.ReadLine();
            }
            tnsFile.Close();
            // Splitting 'ORCL = ORCL2 = ' on '=' gives 'ORCL ', ' ORCL2 ' and ' ', so after
            // trimming the last entry is an empty string.
            tnsList = tns.Split('=');
            for (int i = 0; i < tnsList.Length; i++)
            {
                tnsList[i] = tnsList[i].Trim();
                // Items are added in file order and appended to any items already present. Only
                // the returned array is sorted.
                Items.Add(tnsList[i]);
            }
            Array.Sort(tnsList);	
            return tnsList;
        }
	}
}
