/*
 * Declares five event delegates with the same sender and EventArgs signature, so one handler
 * method can be bound to any of them.
 */
using System;
using System.ComponentModel.Design;

namespace Bralarex.UserControls.Cs
{
	//Dichiarazione degli EventDelegate
	public delegate void CambiaDouble(object sender, System.EventArgs e);
	public delegate void CambiaIntero(object sender, System.EventArgs e);
	public delegate void CambiaBoleano(object sender, System.EventArgs e);
	public delegate void CambiaBoleanoOld(object sender, System.EventArgs e);
	public delegate void CambiaDAA(object sender, System.EventArgs e);
}
