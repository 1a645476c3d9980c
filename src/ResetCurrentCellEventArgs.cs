/*
 * Derives from CellEventArgs and adds nothing except a forwarding row-and-column constructor.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// ResetCurrentCellEventArgs


	public class ResetCurrentCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// Any validation of the row and column is left to CellEventArgs, since none happens here.
		/// </summary>
		public ResetCurrentCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
