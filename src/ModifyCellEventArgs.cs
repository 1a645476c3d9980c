/*
 * Subclasses CellEventArgs, adding only a constructor for the row and column.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// ModifyCellEventArgs


	public class ModifyCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// Nothing is stored here, since both arguments go directly to CellEventArgs.
		/// </summary>
		public ModifyCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
