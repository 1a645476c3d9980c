using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The hierarchy grid: the engine core with its hierarchy interface at +1740. Reached either at the core (full view) or at the interface (interface view).
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 1912)]
	internal unsafe struct ColumnHierarchy
	{
	}
}
