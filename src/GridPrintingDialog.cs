using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The print dialog of the grid (a CDialog).
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct GridPrintingDialog
	{
	}
}
