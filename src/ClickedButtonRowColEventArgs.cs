/*
 * Declares a CellEventArgs subtype whose single constructor only forwards its two indices.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// ClickedButtonRowColEventArgs


	public class ClickedButtonRowColEventArgs : CellEventArgs
	{
		/// <summary>
		/// Row comes first and column second, matching the base constructor's order; neither value
		/// is checked here.
		/// </summary>
		public ClickedButtonRowColEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
