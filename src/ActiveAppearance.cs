using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The appearance layer of the hierarchy grid, reached at the address of the engine core (MFCGridControl+80).
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 1912)]
	internal unsafe struct ActiveAppearance
	{
	}
}
