using System;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// Rounding of amounts and prices.
    /// </summary>
    public class MathMec
    {
        /// <summary>
        /// Rounds to the given decimals, halves away from zero as on a price list (2.345 -> 2.35).
        /// </summary>
        public static double Round(double value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
