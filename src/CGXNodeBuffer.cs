using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// A chain of nodes: +0 start, +4 current end.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct CGXNodeBuffer
	{
	}
}
