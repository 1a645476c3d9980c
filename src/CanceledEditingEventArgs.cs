/*
 * Defines a CellEventArgs subtype that adds no members of its own.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;


namespace Cyrodor.Grid
{
	// ////////////////////////////////////////////////////////////////
	// CanceledEditingEventArgs


	public class CanceledEditingEventArgs : CellEventArgs
	{
		/// <summary>
		/// No range check happens here, so any row and column, negative included, reach the base
		/// unchanged.
		/// </summary>
		public CanceledEditingEventArgs(int row, int col) :
			base(row, col)
		{
		}
	}
}
