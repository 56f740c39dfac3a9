/*
 * Declares one event delegate with the standard sender and EventArgs signature.
 */
using System;


namespace Bralarex.UserControls.Cs
{
  public delegate void DoppioClick(object sender, System.EventArgs e);
}
