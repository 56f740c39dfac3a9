/*
 * Typed list of UCBaseDB controls; Add appends the given instance to InnerList and returns it.
 */
using System.Collections;

namespace Bralarex.UserControls.Cs
{
    public class ListaControlliDB : System.Collections.CollectionBase
    {
        public ListaControlliDB()
        {
        }

        public UCBaseDB Add(UCBaseDB Value)
        {
            this.InnerList.Add(Value);
            return Value;
        }
    }
}
