/*
 * Declares two delegates, the second taking only a sender and no arguments.
 */
using System;


namespace Bralarex.UserControls.Cs
{
	public delegate void DelegateCambiaFile(object sender, System.EventArgs e);
	public delegate void DelegateF14(object sender);
}
