using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The drawing and formatting index: +4 first pattern slot, +8 slot count, +12 the pattern table.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 232)]
	internal unsafe struct CGXGdipDrawingAndFormatting
	{
	}
}
