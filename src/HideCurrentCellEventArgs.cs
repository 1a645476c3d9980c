/*
 * Gives CellEventArgs a separate type name while keeping its behaviour unchanged.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// HideCurrentCellEventArgs


	public class HideCurrentCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// Forwards the row and column as given; any validation can only happen in CellEventArgs.
		/// </summary>
		public HideCurrentCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
