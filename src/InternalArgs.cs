using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The hierarchy coordinate map of a grid (MFCGridControl.m_HierGrid): flags at +0..+2, then the row and column deques read by the Module functions that take it.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 164)]
	internal unsafe struct InternalArgs
	{
	}
}
