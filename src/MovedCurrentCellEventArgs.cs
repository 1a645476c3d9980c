/*
 * Another CellEventArgs subtype, distinguishable from the others only by its type.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// MovedCurrentCellEventArgs


	public class MovedCurrentCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// Any int pair is accepted and handed to the base in row, column order.
		/// </summary>
		public MovedCurrentCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
