/*
 * Wraps CellEventArgs in a distinct type with no extra state or logic.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// InitCurrentCellEventArgs


	public class InitCurrentCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// Keeps the same row-then-column order as CellEventArgs, passing both values through
		/// without checks.
		/// </summary>
		public InitCurrentCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
