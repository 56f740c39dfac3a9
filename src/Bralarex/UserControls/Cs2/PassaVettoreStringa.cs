/*
 * Declares a delegate type for event-style callbacks receiving sender and EventArgs.
 */
namespace Bralarex.UserControls.Cs2 {
    /// <summary>
    /// Same signature as System.EventHandler, so handlers receive no extra data.
    /// </summary>
    public delegate void PassaVettoreStringa(object sender, System.EventArgs e);
}
