// Stand-in for ATL's strings under the native grid: reference-counted UTF-16 buffers in unmanaged memory

// with the header the grid's own string code reads. It is not ATL.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;


namespace ATL
{

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CSimpleStringW
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CStringW
{
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct CStringData
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct d
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ATLSTRINGRESOURCEIMAGE
{
}

}

internal partial class Module
{

    public static unsafe void XString_XString(ATL.d* str, int psz) { throw new NotImplementedException(); }

    public static unsafe uint __clrcall_old_ConvWeightWin2Log(int nWeight) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_old_ConvWeightLog2Win(uint logWeight) { throw new NotImplementedException(); }

    public static unsafe uint __clrcall_old_ConvHeightWin2Log(double size) { throw new NotImplementedException(); }

    public static unsafe uint __clrcall_old_ConvOrientationWin2Log(int orientation) { throw new NotImplementedException(); }

    public static unsafe uint __clrcall_old_AddFaceName(ushort* facename) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_Empty(ATL.CSimpleStringW* s) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_DoSetString(ATL.CSimpleStringW* v, ushort* psz, int nLength) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_Assign(ATL.CSimpleStringW* dst, ATL.CSimpleStringW* src) { throw new NotImplementedException(); }

    public static unsafe ATL.CStringData* __clrcall_CloneData(ATL.CStringData* data) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_Fork(ATL.CSimpleStringW* v, int nLength) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_Reallocate(ATL.CSimpleStringW* v, int nLength) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_AttachHandle(CGdiObject* obj, void* h) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_FreeNodes(uint ptr) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_LoadString(ATL.CStringW* v, HINSTANCE__* hInst, uint nID) { throw new NotImplementedException(); }

    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* __clrcall_old_AtlGetStringResourceImage(HINSTANCE__* hInst, HRSRC__* hRes, uint id) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_DisplayWaitCursor(int n) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValA* c) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValB* c) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValC* c) { throw new NotImplementedException(); }

    public static unsafe bool __clrcall_old_FrozenInRange(int map) { throw new NotImplementedException(); }

}

internal partial class Module
{

    internal static int _gxnPatternCount;

}
