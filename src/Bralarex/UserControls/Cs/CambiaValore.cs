/*
 * Declares one event delegate that takes a sender and plain EventArgs.
 */
using System;

namespace Bralarex.UserControls.Cs {
    public delegate void CambiaValore(object sender, System.EventArgs e);
}
