/*
 * Assembles SQL text by string concatenation. GetSelect and GetFunctionSQL produce "expr AS alias"
 * column items, and GetStringJoin produces FROM clause pieces. GetString then combines those
 * pieces with WHERE, GROUP BY and ORDER BY clauses into one statement. No quoting or checking is
 * applied, so every piece goes into the SQL exactly as passed.
 */
using System;

namespace ValtaVio.Tabelle
{
    public class DataWareHouseMec
    {
        public DataWareHouseMec()
        {
        }

        /// <summary>
        /// Every array must be non-null because each Length is read; an array whose first item is
        /// blank is skipped as a whole.
        /// </summary>
        public String GetString(string[] select, String[] function, String[] join, String[] where, String[] order, Boolean GroupBY)
        {
            String s = "";
            int i = 0;
            s = s + "SELECT ";
            if (select.Length > 0)
            {
                if (select[0].Trim().Length > 0)
                {
                    while (i < select.Length)
                    {
                        s = s + select[i] + ", ";
                        i++;
                    }
                }
            }
            i = 0;
            if (function.Length > 0)
            {
                if (function[0].Trim().Length > 0)
                {
                    while (i < function.Length)
                    {
                        s = s + function[i] + ", ";
                        i++;
                    }
                }
            }

            // Drops the ", " written after the last column item.
            s = s.Substring(0, s.Length - 2);
            s = s + " FROM ";
            i = 0;

            // Join fragments are appended as they are, each followed by a space, so they must
            // already contain the table names and any JOIN ... ON text.
            while (i < join.Length)
            {
                s = s + join[i] + " ";
                i++;
            }

            if (where.Length > 0)
            {
                if (where[0].Trim().Length > 0)
                {
                    s = s + " WHERE ";
                    i = 0;
                    while (i < where.Length)
                    {
                        // Each condition is put in parentheses and joined with AND; the Substring
                        // then cuts the final "AND ", so {"a=1","b=2"} gives " WHERE (a=1) AND
                        // (b=2) ".
                        s = s + "(" + where[i] + ") AND ";
                        i++;
                    }
                    s = s.Substring(0, s.Length - 4);
                }
            }

            i = 0;
            int i1 = 0;
            if (GroupBY)
            {
                if (select.Length > 0)
                {
                    if (select[0].Trim().Length > 0)
                    {
                        s = s + " GROUP BY ";
                        while (i < select.Length)
                        {
                            // GROUP BY reuses each select item up to " AS ", e.g. "(T.COD) AS COD"
                            // becomes "(T.COD)". Every select item must contain " AS " after its
                            // first character, or IndexOf returns -1 and Substring throws
                            // ArgumentOutOfRangeException.
                            i1 = select[i].IndexOf(" AS ", 1);
                            s = s + select[i].Substring(0, i1) + ", ";
                            i++;
                        }
                        s = s.Substring(0, s.Length - 2);
                    }
                }
            }

            i = 0;
            if (order.Length > 0)
            {
                if (order[0].Trim().Length > 0)
                {
                    s = s + " ORDER BY ";
                    while (i < order.Length)
                    {
                        s = s + order[i] + ", ";
                        i++;
                    }
                    s = s.Substring(0, s.Length - 2);
                }
            }

            return s;
        }

        public String GetStringJoin(String tabella1, String tipoJoin, String tabella2, String[] campi1, String[] campi2, Boolean PrimoJoin)
        {
            // Here the table texts also qualify the ON fields, so they must be bare names or
            // aliases.
            return GetStringJoin(tabella1, tipoJoin, tabella2, tabella1, tabella2, campi1, campi2, PrimoJoin);
        }

        /// <summary>
        /// Example: ("A","LEFT","B","A","B",{"ID"},{"IDT"},true) gives " A LEFT JOIN B ON (A.ID =
        /// B.IDT)". With PrimoJoin false the left table is left out, so the fragment can follow an
        /// earlier join. campi2 needs at least as many items as campi1.
        /// </summary>
        public String GetStringJoin(String tabella1, String tipoJoin, String tabella2, String nometabella1, String nometabella2, String[] campi1, String[] campi2, Boolean PrimoJoin)
        {
            String s = " ";
            if (PrimoJoin == true)
                s = s + tabella1 + " ";
            s = s + tipoJoin + " JOIN " + tabella2 + " ON ";
            int i = 0;
            while (i < campi1.Length)
            {
                s = s + "(" + nometabella1 + "." + campi1[i] + " = ";
                s = s + nometabella2 + "." + campi2[i] + ") AND";
                i++;
            }
            // Removes the " AND" written after the last field pair.
            s = s.Substring(0, s.Length - 4);
            return s;
        }

        public String GetStringJoin(String tabella1)
        {
            String s = " ";
            s = s + tabella1 + " ";
            return s;
        }

        public String GetFunctionSQL(String function, String nomecampo, String alias)
        {
            String s = "";
            s = s + function + "(" + nomecampo + ") AS " + alias;
            return s;
        }

        /// <summary>
        /// Uses the field name as the alias, e.g. ("SUM","QTA") gives "SUM(QTA) AS QTA".
        /// </summary>
        public String GetFunctionSQL(String function, String nomecampo)
        {
            return this.GetFunctionSQL(function, nomecampo, nomecampo);
        }

        public String GetSelect(String nomecampo, String alias)
        {
            String s = "";
            s = s + "(" + nomecampo + ") AS " + alias;
            return s;
        }
    }
}
