// Stand-in for the native grid engine (the CGX* and IGX* classes and the engine functions of Module).
// It is a plain managed replacement of the engine the grid was built on: it keeps the grid's data,
// runs its commands and paints it, as ../README.md describes, and is not that engine.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

[StructLayout(LayoutKind.Explicit, Size = 1912)]
internal unsafe partial struct CGXGridCore
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CGXBitArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXPen
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CGXRange
{
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
internal unsafe partial struct CGXControl
{
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
internal unsafe partial struct CGXStatic
{
}

[StructLayout(LayoutKind.Explicit, Size = 92)]
internal unsafe partial struct IGXExHierarchyGrid
{
}

[StructLayout(LayoutKind.Explicit, Size = 1912)]
internal unsafe partial struct CGXDLLCoreObj
{
}

[StructLayout(LayoutKind.Explicit, Size = 1912)]
internal unsafe partial struct CGXDLLCoreImpl
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXGridHint
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CGXSortInfoArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXWndWrapper
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXExHierGridWrapper
{
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe partial struct CGXExPMControl
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXNoToolTipCtrlProxy
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXWaitCursor
{
}

/// <summary>Native memory of the engine stand-in: zero-filled blocks, as the engine's own new gave.</summary>
internal static unsafe class Engine
{
	public static T* Alloc<T>() where T : unmanaged
	{
		T* p = (T*) Marshal.AllocHGlobal(sizeof(T));
		*p = default(T);
		return p;
	}

	public static void Free(void* p)
	{
		Marshal.FreeHGlobal((IntPtr) p);
	}
}

internal partial class Module
{

    public static unsafe void EnableToolTips(CGXGridCore* core, int bEnable)
    {
        // Tool tips are the grid window's to show; it is told through its override.
        CGXGridCore.Ctrl(core)->ShowTooltipWindow(bEnable);
    }

    public static unsafe void __clrcall_old_ResetRange(CGXRange* range)
    {
        // An empty, invalid cell range.
        *range = default(CGXRange);
    }

    public static unsafe void __clrcall_old_FreeNodes(uint ptr)
    {
        // A node chain is held, as the stand-in's other 32-bit handles, by its GCHandle.
        GCHandle.FromIntPtr((IntPtr)ptr).Free();
    }


    internal static int _gxnPatternCount;
}
