using System.Runtime.InteropServices;

namespace Cyrodor.Grid._marshal
{
	/// <summary>Marshal view of a CGXBrush; same layout.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal unsafe struct CGXBrush
	{
	}

	/// <summary>Marshal view of a CGXFont; same layout.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct CGXFont
	{
	}

	/// <summary>Marshal view of a CGXRange; same layout: +0 type, +4 top, +8 left, +12 bottom, +16 right, +20 valid.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct CGXRange
	{
	}
}
