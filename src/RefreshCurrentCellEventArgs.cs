/*
 * Introduces a new type over CellEventArgs without any further fields or methods.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// RefreshCurrentCellEventArgs


	public class RefreshCurrentCellEventArgs : CellEventArgs
	{
		/// <summary>
		/// The body is empty because the base constructor receives the row and column unchanged.
		/// </summary>
		public RefreshCurrentCellEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
