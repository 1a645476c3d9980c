// Stand-in for the native grid engine (the CGX* and IGX* classes and the engine functions of Module).
// It is a plain managed replacement of the engine the grid was built on: it keeps the grid's data,
// runs its commands and paints it, as ../README.md describes, and is not that engine.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

[StructLayout(LayoutKind.Explicit, Size = 1912)]
internal unsafe partial struct CGXGridCore
{
	public int OnEditCopy() { throw new NotImplementedException(); }
	public int OnEditPaste() { throw new NotImplementedException(); }
	public int OnEditCut() { throw new NotImplementedException(); }
	public int OnEditClear(int bStyleOrValue) { throw new NotImplementedException(); }
	public int CanEditCopy() { throw new NotImplementedException(); }
	public int CanEditCut() { throw new NotImplementedException(); }
	public int CanEditPaste() { throw new NotImplementedException(); }
	public int CanEditClear() { throw new NotImplementedException(); }
	public void SetTracking(int b) { throw new NotImplementedException(); }
	public int OnEditUndo() { throw new NotImplementedException(); }
	public int OnEditRedo() { throw new NotImplementedException(); }
	public uint GetNumberCols() { throw new NotImplementedException(); }
	public uint GetNumberParentGridCols() { throw new NotImplementedException(); }
	public int OnLButtonClickedRowCol(uint flags, CPoint point) { throw new NotImplementedException(); }
	public int MergeCells(uint nCol, uint nCount, int* anWidthArray, CObArray* pCellsArray, CObArray* pColsArray, uint nRowCount, uint flags, int ctCmd) { throw new NotImplementedException(); }
	public int EnlargeCellRangeEx(uint nFromCol, uint nToCol, int nAbortAt) { throw new NotImplementedException(); }
	public int EnlargeCellRangeRowsEx(uint nFromRow, uint nToRow, int nAbortAt) { throw new NotImplementedException(); }
	public uint GetClientRow(uint nRow) { throw new NotImplementedException(); }
	public uint GetClientCol(uint nCol) { throw new NotImplementedException(); }
	public uint GetRow(uint nClientRow) { throw new NotImplementedException(); }
	public uint GetCol(uint nClientCol) { throw new NotImplementedException(); }
	public int IsCurrentCell(uint nRow, uint nCol, int bIgnorePrint) { throw new NotImplementedException(); }
	public uint GetClientColWidths(CDWordArray* awCols, int bRangeColsOnly, int bCanUseCurrentCell) { throw new NotImplementedException(); }
	public uint GetClientRowHeights(CDWordArray* awRows, int bRangeRowsOnly, int bCanUseCurrentCell) { throw new NotImplementedException(); }
	public CGXControl* GetControl(uint nRow, uint nCol) { throw new NotImplementedException(); }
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
	public int GetAt(uint nIndex) { throw new NotImplementedException(); }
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
    public static unsafe int axt(CGXGridCore* core) { throw new NotImplementedException(); }

    public static unsafe void aqj(IGXExHierarchyGrid* hier, uint nRow) { throw new NotImplementedException(); }

    public static unsafe void avv(CGXGridParam* param, int nListMode) { throw new NotImplementedException(); }

    public static unsafe void avw(CGXGridParam* param, uint tracking) { throw new NotImplementedException(); }

    public static unsafe void avx(CGXGridParam* param, uint tracking) { throw new NotImplementedException(); }

    public static unsafe void bfp(CGXGridParam* param, uint wFlags) { throw new NotImplementedException(); }

    public static unsafe int bfq(CGXGridParam* param, ushort wFlags) { throw new NotImplementedException(); }

    public static unsafe void GXEnableWorksheetFunctions() { throw new NotImplementedException(); }

    public static unsafe void awd(CGXGridCore* core) { throw new NotImplementedException(); }

    public static unsafe void awc(CGXGridCore* core) { throw new NotImplementedException(); }

    public static unsafe void awb(CGXGridCore* core) { throw new NotImplementedException(); }

    public static unsafe void awa(CGXGridCore* core, int a1, int a2, int a3, int delay) { throw new NotImplementedException(); }

    public static unsafe void avz(CGXGridCore* core, int bEnable)
    {
        // Tool tips are the grid window's to show; it is told through its override.
        CGXGridCore.Ctrl(core)->ShowTooltipWindow(bEnable);
    }

    public static unsafe void avy(CGXGridCore* core) { throw new NotImplementedException(); }

    public static unsafe int CMN_CGXControlStrVal(CGXControl* ctl, uint nRow, uint nCol, ATL.d* str, uint nFlags, CGXStyle* pOldStyle) { throw new NotImplementedException(); }

    public static unsafe int CMN_CGXControlPasteChar(CGXControl* ctl, ATL.d* sChar, uint nRepCnt, uint nFlags) { throw new NotImplementedException(); }

    public static unsafe void* IGXExHierarchyGrid_iLookupHierRow(IGXExHierarchyGrid* hier, uint nRow, int bForceCreation) { throw new NotImplementedException(); }

    public static unsafe IGXExHierarchyGrid* IGXExHierarchyGrid_iLookupChildHierGrid(IGXExHierarchyGrid* hier, void* hierRow) { throw new NotImplementedException(); }

    public static unsafe void IGXExHierarchyGrid_ReconstructCachedSummaryInfo(IGXExHierarchyGrid* hier, uint nLogRow) { throw new NotImplementedException(); }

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

    public static unsafe int __clrcall_CallOnProcessKeys(CGXGridCore* core, CWnd* sender, uint nMessage, uint nChar, uint nRepCnt, uint flags) { throw new NotImplementedException(); }

    public static unsafe uint GXGetOldRow(nint map, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_CallOnLButtonDblClkRowCol(CGXGridCore* core, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_old_CallOnLButtonDblClkRowCol(CGXDLLCoreImpl* core, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_CallMoveCurrentCell(CGXGridCore* core, int direction, uint nCell, int bCanSelectRange) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_old_CallMoveCurrentCell(CGXDLLCoreObj* core, int direction, uint nCell, int bCanSelectRange) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_CallTransferCurrentCell(CGXGridCore* core, int bSaveAndValidate, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe CRect* ajd(CGXGridCore* grid, CRect* result, uint nTopRow, uint nLeftCol, uint nBottomRow, uint nRightCol, int flag) { throw new NotImplementedException(); }

    public static unsafe int bey(CGXGridCore* grid, uint nRow, uint nCol, uint flags, CPoint point) { throw new NotImplementedException(); }

    public static unsafe void bet(CGXGridCore* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) { throw new NotImplementedException(); }

    public static unsafe void beu(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) { throw new NotImplementedException(); }

    public static unsafe void bev(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) { throw new NotImplementedException(); }

    public static unsafe int ber(CGXGridCore* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) { throw new NotImplementedException(); }

    public static unsafe int beq(CGXGridCore* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) { throw new NotImplementedException(); }

    public static unsafe void bes(CGXGridCore* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys) { throw new NotImplementedException(); }

    public static unsafe int bbl(CGXGridCore* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed) { throw new NotImplementedException(); }

    public static unsafe void bbk(CGXBitArray* bits, uint nIndex, int value) { throw new NotImplementedException(); }

    public static unsafe int bas(CGXBitArray* bits, uint nIndex) { throw new NotImplementedException(); }

    public static unsafe void bbj(CGXBitArray* bits, uint nFrom, uint nTo, uint nDest) { throw new NotImplementedException(); }

    public static unsafe void aqn(IGXExHierarchyGrid* hier, uint nFromRow, uint nToRow, uint nDestRow) { throw new NotImplementedException(); }

    public static unsafe int bbi(CGXGridCore* grid, uint nFromRow, uint nToRow, int bProcessed) { throw new NotImplementedException(); }

    public static unsafe void bbh(CGXBitArray* bits, uint nFrom, uint nTo) { throw new NotImplementedException(); }

    public static unsafe int bbg(CGXGridCore* grid, uint nRow, uint nCount, int bProcessed) { throw new NotImplementedException(); }

    public static unsafe void bbf(CGXBitArray* bits, uint nIndex, uint nCount) { throw new NotImplementedException(); }

    public static unsafe void aql(IGXExHierarchyGrid* hier, uint nRow, uint nCount) { throw new NotImplementedException(); }

    public static unsafe void bdz(CGXGridCore* grid, uint nRow, uint nCol, CObject* pHint) { throw new NotImplementedException(); }

    public static unsafe void bcm(CGXGridCore* grid, uint nFromCol, uint nToCol, int bHide, int pArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void beh(CGXGridCore* grid, CWnd* pNewWnd) { throw new NotImplementedException(); }

    public static unsafe void bfg(CGXGridCore* grid, CDC* pDC) { throw new NotImplementedException(); }

    public static unsafe int bdy(CGXGridCore* grid, int direction, uint nCell) { throw new NotImplementedException(); }

    public static unsafe void bfh(CGXGridCore* grid, ushort* lpszFind) { throw new NotImplementedException(); }

    public static unsafe void bfd(CGXGridCore* grid, CGXRange* range) { throw new NotImplementedException(); }

    public static unsafe CGXRange* beo(CGXGridCore* grid, uint nRow, uint nCol, CGXRange* range) { throw new NotImplementedException(); }

    public static unsafe void bfa(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe int bfe(CGXGridCore* grid, uint nFirstCol, uint nLastCol, uint nDestCol) { throw new NotImplementedException(); }

    public static unsafe int bex(CGXGridCore* grid, CGXRange* sortRange, CDWordArray* awRowIndex) { throw new NotImplementedException(); }

    public static unsafe void bfb(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe void bez(CGXGridCore* grid, uint nCol, uint nCount, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe void azt(CGXGridCore* grid, uint nFromCol, uint nToCol, int nWidth, int anWidthArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void bff(CGXGridCore* grid, uint nRow, uint nCount, uint flags, int bCreateHint) { throw new NotImplementedException(); }

    public static unsafe void azu(CGXGridCore* grid, uint nFromRow, uint nToRow, int nHeight, int anHeightArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void azh(CGXGridCore* grid, uint nFrozen, uint nHeader, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void bcl(CGXGridCore* grid, uint nFromRow, uint nToRow, int bHide, int pArrayNull, uint flags, int ctCmd) { throw new NotImplementedException(); }

    public static unsafe void beg(CGXGridCore* grid) { throw new NotImplementedException(); }

    public static unsafe void bee(CGXGridCore* grid, int mode, int bClientToRect) { throw new NotImplementedException(); }

    public static unsafe void aqs(IGXExHierarchyGrid* hier, uint nRecord, int bShow) { throw new NotImplementedException(); }

    public static unsafe void bel(CGXGridCore* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) { throw new NotImplementedException(); }

    public static unsafe int bao(CGXGridCore* grid, uint nRow, uint nCol, uint flags, int bFloatCell) { throw new NotImplementedException(); }

    public static unsafe void xp(CGXRange* range, uint top, uint left, uint bottom, uint right) { throw new NotImplementedException(); }

    public static unsafe int bar(CGXGridCore* grid, int direction, uint nCell, int bCanSelectRange) { throw new NotImplementedException(); }

    public static unsafe int bav(CGXGridCore* grid, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int bat(CGXGridCore* grid, uint nCol) { throw new NotImplementedException(); }

    public static unsafe int bau(CGXGridCore* grid, uint nRow) { throw new NotImplementedException(); }

    public static unsafe int bay(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }

    public static unsafe int bax(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }

    public static unsafe void bei(CGXGridCore* grid, CDC* pDC) { throw new NotImplementedException(); }

    public static unsafe void bft(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe void bfz(CGXControl* control, uint nRow, uint nCol) { throw new NotImplementedException(); }

    public static unsafe int bga(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe void bgc(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe int bgd(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe void bge(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe int bgf(CGXControl* control) { throw new NotImplementedException(); }

    public static unsafe void bfu(CGXStatic* control, CRect* result, uint nRow, uint nCol, tagRECT* rectItem, CGXStyle* pStyle) { throw new NotImplementedException(); }

    public static unsafe void ayd(CWnd* wnd) { throw new NotImplementedException(); }

    public static unsafe void bbo(CByteArray* bytes) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_FreeNodes(uint ptr) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_old_DisplayWaitCursor(int n) { throw new NotImplementedException(); }

    internal static int _gxnPatternCount;
}
