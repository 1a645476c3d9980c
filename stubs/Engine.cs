// Stand-in for the native grid engine (the CGX* and IGX* classes and the engine functions of Module).
// It is a plain managed replacement of the engine the grid was built on: it keeps the grid's data,
// runs its commands and paints it, as ../README.md describes, and is not that engine.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

[StructLayout(LayoutKind.Explicit, Size = 1912)]
internal unsafe partial struct CGXGridCore
{
	public void SetTracking(int b) { throw new NotImplementedException(); }
	public uint GetNumberCols() { throw new NotImplementedException(); }
	public uint GetNumberParentGridCols() { throw new NotImplementedException(); }
	public int EnlargeCellRangeEx(uint nFromCol, uint nToCol, int nAbortAt) { throw new NotImplementedException(); }
	public int EnlargeCellRangeRowsEx(uint nFromRow, uint nToRow, int nAbortAt) { throw new NotImplementedException(); }
	public void SetStyleRange(uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) { throw new NotImplementedException(); }
	public int QuerySplitGrid(uint nRow, uint nCol, uint flags) { throw new NotImplementedException(); }
	public void InvalidateRowCol(uint nRow, uint nCol, CObject* pHint) { throw new NotImplementedException(); }
}

internal unsafe partial struct CGXGridWnd
{
	public void OnGridActivate() { throw new NotImplementedException(); }
	public void OnGridDeactivate() { throw new NotImplementedException(); }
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
    public static unsafe void axh(CGXGridCore* core, int bSet, int arg2) { throw new NotImplementedException(); }

    public static unsafe void avz(CGXGridCore* core, int bEnable)
    {
        // Tool tips are the grid window's to show; it is told through its override.
        CGXGridCore.Ctrl(core)->ShowTooltipWindow(bEnable);
    }

    public static unsafe int CMN_CGXControlStrVal(CGXControl* ctl, uint nRow, uint nCol, ATL.d* str, uint nFlags, CGXStyle* pOldStyle) { throw new NotImplementedException(); }

    public static unsafe int CMN_CGXControlPasteChar(CGXControl* ctl, ATL.d* sChar, uint nRepCnt, uint nFlags) { throw new NotImplementedException(); }

    public static unsafe void CGXWndWrapper_OnPostCalcRedrawFromScroll(CGXWndWrapper* w) { throw new NotImplementedException(); }

    public static unsafe void CGXRange_CGXRange(CGXRange* dst, CGXRange* src) { throw new NotImplementedException(); }

    public static unsafe CGXPen* __clrcall_old_SetPen(CGXPen* pen, int b) { throw new NotImplementedException(); }

    public static unsafe CGXRange* __clrcall_old_SetCells(CGXRange* range, uint top, uint left, uint bottom, uint right) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_ResetRange(CGXRange* range)
    {
        // An empty, invalid cell range.
        *range = default(CGXRange);
    }

    public static unsafe void __clrcall_CleanupBase(CGXDLLCoreObj* core) { throw new NotImplementedException(); }

    public static unsafe CRect* ajd(CGXGridCore* grid, CRect* result, uint nTopRow, uint nLeftCol, uint nBottomRow, uint nRightCol, int flag) { throw new NotImplementedException(); }

    public static unsafe int bey(CGXGridCore* grid, uint nRow, uint nCol, uint flags, CPoint point) { throw new NotImplementedException(); }

    public static unsafe void bet(CGXGridCore* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) { throw new NotImplementedException(); }

    public static unsafe void beu(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) { throw new NotImplementedException(); }

    public static unsafe void bev(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) { throw new NotImplementedException(); }

    public static unsafe int ber(CGXGridCore* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) { throw new NotImplementedException(); }

    public static unsafe int beq(CGXGridCore* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) { throw new NotImplementedException(); }

    public static unsafe void bdz(CGXGridCore* grid, uint nRow, uint nCol, CObject* pHint) { throw new NotImplementedException(); }

    public static unsafe void bcm(CGXGridCore* grid, uint nFromCol, uint nToCol, int bHide, int pArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void beh(CGXGridCore* grid, CWnd* pNewWnd) { throw new NotImplementedException(); }

    public static unsafe void bfg(CGXGridCore* grid, CDC* pDC) { throw new NotImplementedException(); }

    public static unsafe void bfi(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo) { throw new NotImplementedException(); }

    public static unsafe void bfo(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo) { throw new NotImplementedException(); }

    public static unsafe int bdy(CGXGridCore* grid, int direction, uint nCell) { throw new NotImplementedException(); }

    public static unsafe void bfd(CGXGridCore* grid, CGXRange* range) { throw new NotImplementedException(); }

    public static unsafe void bfa(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe void bfb(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe void azt(CGXGridCore* grid, uint nFromCol, uint nToCol, int nWidth, int anWidthArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void beg(CGXGridCore* grid) { throw new NotImplementedException(); }

    public static unsafe void bfj(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo) { throw new NotImplementedException(); }

    public static unsafe void bee(CGXGridCore* grid, int mode, int bClientToRect) { throw new NotImplementedException(); }

    public static unsafe void bel(CGXGridCore* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) { throw new NotImplementedException(); }

    public static unsafe int bao(CGXGridCore* grid, uint nRow, uint nCol, uint flags, int bFloatCell) { throw new NotImplementedException(); }

    public static unsafe int bav(CGXGridCore* grid, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int bat(CGXGridCore* grid, uint nCol) { throw new NotImplementedException(); }

    public static unsafe int bau(CGXGridCore* grid, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int bay(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }

    public static unsafe int bax(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }

    public static unsafe void bei(CGXGridCore* grid, CDC* pDC) { throw new NotImplementedException(); }

    public static unsafe void bft(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_FreeNodes(uint ptr) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_DisplayWaitCursor(int n) { throw new NotImplementedException(); }

    internal static int _gxnPatternCount;
}
