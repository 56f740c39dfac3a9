/*
 * Declares an empty class that holds no state and has only a parameterless constructor.
 */
namespace DalvoNor
{
    public class MathMecVB
    {
        public MathMecVB()
        {
        }
    }
}
