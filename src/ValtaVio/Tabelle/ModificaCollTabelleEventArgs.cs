/*
 * Carries the TabellaBralarex that a CollTabelle change concerns; the parameterless constructor
 * leaves Tabella null, which CollTabelle uses after RemoveAll.
 */
using System;

namespace ValtaVio.Tabelle
{
    public class ModificaCollTabelleEventArgs : EventArgs
    {
        private TabellaBralarex recTabella;

        public ModificaCollTabelleEventArgs(TabellaBralarex record)
        {
            recTabella = record;
        }

        public ModificaCollTabelleEventArgs()
        {
        }

        public TabellaBralarex Tabella
        {
            get
            {
                return recTabella;
            }
        }
    }
}
