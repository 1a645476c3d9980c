using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

internal partial class Module
{
    public static unsafe void afl(MFCGridControl* ctrl, uint nRow, uint nCol, uint flags, int bCreateHint) { throw new NotImplementedException(); }
    public static unsafe bool aar(MFCGridControl* ctrl, int nRow)
    {
        return ctrl->CGXGridCore.IsRowHidden(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow)) != 0;
    }
    public static unsafe bool aau(MFCGridControl* ctrl, int nCol)
    {
        return ctrl->CGXGridCore.IsColHidden(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol)) != 0;
    }
    public static unsafe CString* afm(MFCGridControl* ctrl, uint nRow, uint nCol)
    {
        return ctrl->GetExpressionRowCol(nRow, nCol);
    }
    public static unsafe CString* afp(MFCGridControl* ctrl, uint nRow, uint nCol)
    {
        return ctrl->GetValueRowCol(nRow, nCol);
    }
    public static unsafe bool abj(MFCGridControl* ctrl, Range range, int nRow, int nCol, RedrawFlags flags, CmdType ctCmd) { throw new NotImplementedException(); }
    public static unsafe bool abl(MFCGridControl* ctrl, Range range, int nRow, int nCol, RedrawFlags flags) { throw new NotImplementedException(); }
    public static unsafe void abn(MFCGridControl* ctrl, Range range, bool bSelect, bool bUpdate) { throw new NotImplementedException(); }
    public static unsafe int abp(MFCGridControl* ctrl, int nCol)
    {
        return ctrl->CGXGridCore.GetColWidth(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol));
    }
    public static unsafe int abr(MFCGridControl* ctrl, int nRow)
    {
        return ctrl->CGXGridCore.GetRowHeight(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow));
    }
    public static unsafe bool abt(MFCGridControl* ctrl, Range range, bool bResizeCoveredCells, RedrawFlags flags)
    {
        Cyrodor.Grid._marshal.CGXRange rg;
        Module.op_Assign(&rg, range);
        return ctrl->CGXGridCore.ResizeRowHeightsToFit((CGXRange*)&rg, bResizeCoveredCells ? 1 : 0, (uint)flags) != 0;
    }
    public static unsafe bool abv(MFCGridControl* ctrl, Range range, bool bResizeCoveredCells, RedrawFlags flags)
    {
        Cyrodor.Grid._marshal.CGXRange rg;
        Module.op_Assign(&rg, range);
        return ctrl->CGXGridCore.ResizeColWidthsToFit((CGXRange*)&rg, bResizeCoveredCells ? 1 : 0, (uint)flags) != 0;
    }
    public static unsafe bool abx(MFCGridControl* ctrl, int nRow, int nCol, int nToRow, int nToCol, RedrawFlags flags, CmdType ctCmd) { throw new NotImplementedException(); }
    public static unsafe int abz(MFCGridControl* ctrl)
    {
        return Module.__clrcall_old_BaseGetFontHeight(ctrl);
    }
    public static unsafe int acb(MFCGridControl* ctrl)
    {
        return Module.__clrcall_old_BaseGetFontWidth(ctrl);
    }
    public static unsafe int agc(MFCGridControl* ctrl, uint nRow, uint nCol, int bIgnorePrint) { throw new NotImplementedException(); }
    public static unsafe void yr(MFCGridControl* ctrl)
    {
        // The native window takes over the control's window.
        ctrl->m_hWnd = ((GridControl)GCHandle.FromIntPtr(ctrl->GridForm).Target).Handle;
    }
    public static unsafe void ys(MFCGridControl* ctrl)
    {
        ctrl->CGXGridCore.OnGridInitialUpdate();
    }
    public static unsafe bool acd(MFCGridControl* ctrl, DirectionType direction, int nCell, bool bCanSelectRange) { throw new NotImplementedException(); }
    public static unsafe bool acf(MFCGridControl* ctrl, bool bSaveAndValidate, RedrawFlags flags, bool bCreateHint) { throw new NotImplementedException(); }
    public static unsafe bool ach(MFCGridControl* ctrl, bool bSelect, int dwSelectRow, int dwSelectCol, int dwOldRow, int dwOldCol) { throw new NotImplementedException(); }
    public static unsafe int agk(MFCGridControl* ctrl, uint nRow, uint nCol, uint flags, int bFloatCell)
    {
        return ctrl->SetValueRange(nRow, nCol, flags, bFloatCell);
    }
    public static unsafe bool yv(MFCGridControl* ctrl, CancelEditingEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void yx(MFCGridControl* ctrl, CanceledEditingEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void yz(MFCGridControl* ctrl, ClickedButtonRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zb(MFCGridControl* ctrl, DeleteCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zd(MFCGridControl* ctrl, EndEditingEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void zf(MFCGridControl* ctrl, GridDrawEventArgs e)
    {
        Module.__clrcall_old_OnGridDraw(ctrl, e);
    }
    public static unsafe void zh(MFCGridControl* ctrl, InitCurrentCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void zj(MFCGridControl* ctrl, DrawTopLeftBottomRightEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void zl(MFCGridControl* ctrl, DrawGridItemEventArgs e)
    {
        ctrl->DrawGridItemBase(e);
    }
    public static unsafe bool zp(MFCGridControl* ctrl, LButtonDblClkRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zr(MFCGridControl* ctrl, LButtonHitRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zt(MFCGridControl* ctrl, LeftCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zv(MFCGridControl* ctrl, MButtonClickedRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zx(MFCGridControl* ctrl, MButtonDblClkRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool zz(MFCGridControl* ctrl, MButtonHitRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void aab(MFCGridControl* ctrl, ModifyCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe void aad(MFCGridControl* ctrl, MovedCurrentCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aaf(MFCGridControl* ctrl, ProcessKeysEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aah(MFCGridControl* ctrl, RButtonClickedRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aaj(MFCGridControl* ctrl, RButtonDblClkRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aal(MFCGridControl* ctrl, RButtonHitRowColEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aan(MFCGridControl* ctrl, StartEditingEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aap(MFCGridControl* ctrl, ValidateCellEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aex(MFCGridControl* ctrl, GetStyleRowColEventArgs e)
    {
        // A handler that supplied the style itself (Stored) leaves the engine out.
        return e.Stored || ctrl->GetStyleRowColBase(e);
    }
    public static unsafe int afa(MFCGridControl* ctrl)
    {
        return (int)ctrl->CGXGridCore.GetRowCount();
    }
    public static unsafe int afd(MFCGridControl* ctrl)
    {
        return (int)ctrl->CGXGridCore.GetColCount();
    }
    public static unsafe void acm(MFCGridControl* ctrl, int nOldFrozenRows, int nOldHeaderRows, RedrawFlags flags, bool bCreateHint)
    {
        ctrl->FreezeRowsBase(nOldFrozenRows, nOldHeaderRows, flags, bCreateHint);
    }
    public static unsafe void aco(MFCGridControl* ctrl, int nOldFrozenCols, int nOldHeaderCols, RedrawFlags flags, bool bCreateHint)
    {
        ctrl->FreezeColsBase(nOldFrozenCols, nOldHeaderCols, flags, bCreateHint);
    }
    public static unsafe bool acq(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool acs(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool acu(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool acw(MFCGridControl* ctrl, bool bStyle) { throw new NotImplementedException(); }
    public static unsafe void adg(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe void adh(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool adj(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool adl(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool acy(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool ada(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool adc(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool adf(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool adn(MFCGridControl* ctrl, StoreColWidthEventArgs e)
    {
        return ctrl->OnGridStoreColWidthBase(e);
    }
    public static unsafe bool adp(MFCGridControl* ctrl, StoreDefaultColWidthEventArgs e)
    {
        return ctrl->OnGridStoreDefaultColWidthBase(e);
    }
    public static unsafe bool adr(MFCGridControl* ctrl, StoreDefaultRowHeightEventArgs e)
    {
        return ctrl->OnGridStoreDefaultRowHeightBase(e);
    }
    public static unsafe bool adt(MFCGridControl* ctrl, StoreFrozenColsEventArgs e)
    {
        return ctrl->OnGridStoreFrozenColsBase(e);
    }
    public static unsafe bool adv(MFCGridControl* ctrl, StoreFrozenRowsEventArgs e)
    {
        return ctrl->OnGridStoreFrozenRowsBase(e);
    }
    public static unsafe bool adx(MFCGridControl* ctrl, StoreHideColEventArgs e)
    {
        return ctrl->OnGridStoreHideColBase(e);
    }
    public static unsafe bool adz(MFCGridControl* ctrl, StoreHideRowEventArgs e)
    {
        return ctrl->OnGridStoreHideRowBase(e);
    }
    public static unsafe bool aeb(MFCGridControl* ctrl, StoreInsertColsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aed(MFCGridControl* ctrl, StoreInsertRowsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aef(MFCGridControl* ctrl, StoreMoveColsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aeh(MFCGridControl* ctrl, StoreMoveRowsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aej(MFCGridControl* ctrl, StoreCopyCellsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool ael(MFCGridControl* ctrl, StoreReadOnlyEventArgs e)
    {
        return ctrl->OnGridStoreReadOnlyBase(e);
    }
    public static unsafe bool aen(MFCGridControl* ctrl, StoreRemoveColsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aep(MFCGridControl* ctrl, StoreRemoveRowsEventArgs e) { throw new NotImplementedException(); }
    public static unsafe bool aer(MFCGridControl* ctrl, StoreRowHeightEventArgs e)
    {
        return ctrl->OnGridStoreRowHeightBase(e);
    }
    public static unsafe bool aet(MFCGridControl* ctrl, StoreStyleRowColEventArgs e)
    {
        return ctrl->StoreStyleRowColBase(e);
    }
    public static unsafe bool aev(MFCGridControl* ctrl, StoreZoomEventArgs e)
    {
        return ctrl->OnGridStoreZoomBase(e);
    }
    public static unsafe int aez(MFCGridControl* ctrl)
    {
        return (int)ctrl->GetRowCount();
    }
    public static unsafe int afc(MFCGridControl* ctrl)
    {
        return (int)ctrl->GetColCount();
    }
    public static unsafe uint afy(MFCGridControl* ctrl, uint nRow) { throw new NotImplementedException(); }
    public static unsafe uint afz(MFCGridControl* ctrl, uint nCol) { throw new NotImplementedException(); }
    public static unsafe uint aga(MFCGridControl* ctrl, uint nRow) { throw new NotImplementedException(); }
    public static unsafe uint agb(MFCGridControl* ctrl, uint nCol) { throw new NotImplementedException(); }
    public static unsafe uint agp(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe uint agq(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe GridControl agu(MFCGridControl* ctrl, int nRow, bool bForceCreation) { throw new NotImplementedException(); }
    public static unsafe GridControl agv(MFCGridControl* ctrl) { throw new NotImplementedException(); }
    public static unsafe bool agy(MFCGridControl* ctrl, int nRow) { throw new NotImplementedException(); }
    public static unsafe void aha(MFCGridControl* ctrl, uint nRow) { throw new NotImplementedException(); }
    public static unsafe void agw(MFCGridControl* ctrl, bool bEnable) { throw new NotImplementedException(); }
    public static unsafe void asi(InternalArgs* args, CGXRange* result, CGXRange* rg) { throw new NotImplementedException(); }
    public static unsafe void __clrcall_ConstructPens(CGXGdipDrawingAndFormatting* idx) { throw new NotImplementedException(); }
    public static unsafe void akg(BasicGridUI* grid) { throw new NotImplementedException(); }
    public static unsafe void aia(BasicGridUI* grid, int direction, int xCenterOfCurrentCell) { throw new NotImplementedException(); }
    public static unsafe int aib(BasicGridUI* grid, uint nChildId, int direction, int xCenterOfCurrentCell) { throw new NotImplementedException(); }
    public static unsafe ushort aif(ActiveAppearance* grid, IGXExHierarchyGrid* pHierGrid, ushort id) { throw new NotImplementedException(); }
    public static unsafe void aih(ActiveAppearance* grid, uint nLogRow, int bShow) { throw new NotImplementedException(); }
    public static unsafe void aiq(BasicGridUI* grid, CWnd* pNewWnd) { throw new NotImplementedException(); }
    public static unsafe void air(BasicGridUI* grid, CDC* pDC) { throw new NotImplementedException(); }
    public static unsafe void ait(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        // The hierarchy layer prints the rows the core lays out; it has no pages of its own.
        bfi((CGXGridCore*)grid, pDC, pInfo);
    }
    public static unsafe void aiv(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        bfo((CGXGridCore*)grid, pDC, pInfo);
    }
    public static unsafe int ajb(BasicGridUI* grid, int direction, uint nCell) { throw new NotImplementedException(); }
    public static unsafe void ajf(ActiveAppearance* grid, CGXRange* range) { throw new NotImplementedException(); }
    public static unsafe CGXRange* ajg(ActiveAppearance* grid, uint nRow, uint nCol, CGXRange* range) { throw new NotImplementedException(); }
    public static unsafe void ajo(ActiveAppearance* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) { throw new NotImplementedException(); }
    public static unsafe int ajv(ActiveAppearance* grid, CGXRange* sortRange, CDWordArray* awRowIndex) { throw new NotImplementedException(); }
    public static unsafe void ajw(ActiveAppearance* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) { throw new NotImplementedException(); }
    public static unsafe void ajx(ActiveAppearance* grid, uint nCol, uint nCount, uint flags, int bCreateHint) { throw new NotImplementedException(); }
    public static unsafe void aki(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        bfj((CGXGridCore*)grid, pDC, pInfo);
    }
    public static unsafe void akj(BasicGridUI* grid, int mode, int bClientToRect) { throw new NotImplementedException(); }
    public static unsafe int akk(ActiveAppearance* grid) { throw new NotImplementedException(); }
    public static unsafe void akc(ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) { throw new NotImplementedException(); }
    public static unsafe int ajc(BasicGridUI* grid, uint nRow, uint nCol, uint flags, int bFloatCell) { throw new NotImplementedException(); }
    public static unsafe int akd(ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* style, int mt, int nType) { throw new NotImplementedException(); }
    public static unsafe int aiz(BasicGridUI* grid, int direction, uint nCell, int bCanSelectRange) { throw new NotImplementedException(); }
    public static unsafe int ajs(ActiveAppearance* grid, uint nRow) { throw new NotImplementedException(); }
    public static unsafe int ajp(ActiveAppearance* grid, uint nCol) { throw new NotImplementedException(); }
    public static unsafe int ajq(ActiveAppearance* grid, uint nRow) { throw new NotImplementedException(); }
    public static unsafe int aiw(ActiveAppearance* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }
    public static unsafe int aix(ActiveAppearance* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { throw new NotImplementedException(); }
    public static unsafe void ais(BasicGridUI* grid, CDC* pDC) { throw new NotImplementedException(); }
    // GridControl.RowCount set
    public static unsafe bool afb(MFCGridControl* ctrl, int nRows) { return ctrl->SetRowCount((uint)nRows, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.ColCount set
    public static unsafe bool afe(MFCGridControl* ctrl, int nCols) { return ctrl->SetColCount((uint)nCols, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.DefaultColWidth set
    public static unsafe bool aff(MFCGridControl* ctrl, int nWidth) { return ctrl->CGXGridCore.SetDefaultColWidth(nWidth, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.DefaultRowHeight set
    public static unsafe bool afg(MFCGridControl* ctrl, int nHeight) { return ctrl->CGXGridCore.SetDefaultRowHeight(nHeight, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.ReadOnly set
    public static unsafe bool afh(MFCGridControl* ctrl, bool bReadOnly) { return ctrl->CGXGridCore.SetReadOnly(bReadOnly ? 1 : 0) != 0; }
    // GridControl.Zoom set
    public static unsafe bool afj(MFCGridControl* ctrl, int nZoom) { return ctrl->CGXGridCore.SetZoom(nZoom, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.FrozenCols and HeaderCols set
    public static unsafe bool afk(MFCGridControl* ctrl, int nFrozenCols, int nHeaderCols) { return ctrl->CGXGridCore.SetFrozenCols((uint)nFrozenCols, (uint)nHeaderCols, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.HeaderRows get
    public static unsafe int afo(MFCGridControl* ctrl) { return (int)ctrl->CGXGridCore.GetHeaderRows(); }
    // GridControl.LockUpdate
    public static unsafe bool agd(MFCGridControl* ctrl, bool bLock) { return ctrl->CGXGridCore.LockUpdate(bLock ? 1 : 0) != 0; }
    // GridControl.RedrawGrid
    public static unsafe void age(MFCGridControl* ctrl, RedrawFlags flags) { ctrl->CGXGridCore.Redraw((uint)flags); }
    // GridControl.SetScrollBarMode
    public static unsafe void agf(MFCGridControl* ctrl, ScrollBarId id, ScrollBarVisibility vis, bool bRedraw) { ctrl->CGXGridCore.SetScrollBarMode((int)id, (uint)vis, bRedraw ? 1 : 0); }
    // GridControl.InitParamObject
    public static unsafe void agg(MFCGridControl* ctrl) { ctrl->CGXGridCore.InitParamObject(); }
    // GridControl.SetValueRange
    public static unsafe bool abw(MFCGridControl* ctrl, Range range, CGXStyle* style, CellModifyType mt, int nType, RedrawFlags flags)
    {
        Cyrodor.Grid._marshal.CGXRange rg;
        Module.op_Assign(&rg, range);
        return ctrl->CGXGridCore.SetStyleRange((CGXRange*)&rg, style, (int)mt, nType, (uint)flags) != 0;
    }
    // GridControl.SetColWidth
    public static unsafe bool abo(MFCGridControl* ctrl, int nFromCol, int nToCol, int nWidth, int[] anWidthArray, RedrawFlags flags, CmdType ctCmd)
    {
        fixed (int* a = anWidthArray)
            return ctrl->SetColWidth((uint)nFromCol, (uint)nToCol, nWidth, a, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.SetRowHeight
    public static unsafe bool abq(MFCGridControl* ctrl, int nFromRow, int nToRow, int nHeight, int[] anHeightArray, RedrawFlags flags, CmdType ctCmd)
    {
        fixed (int* a = anHeightArray)
            return ctrl->SetRowHeight((uint)nFromRow, (uint)nToRow, nHeight, a, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.HideRows
    public static unsafe bool aas(MFCGridControl* ctrl, int nFromRow, int nToRow, bool bHide, RedrawFlags flags, CmdType ctCmd)
    {
        return ctrl->CGXGridCore.HideRows(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nFromRow), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nToRow), bHide ? 1 : 0, null, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.HideCols
    public static unsafe bool aat(MFCGridControl* ctrl, int nFromCol, int nToCol, bool bHide, RedrawFlags flags, CmdType ctCmd)
    {
        return ctrl->CGXGridCore.HideCols(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nFromCol), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nToCol), bHide ? 1 : 0, null, (uint)flags, (int)ctCmd) != 0;
    }
    // GridPreviewPrintDocument.OnPrintPage, on the first page
    public static unsafe void agr(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { alk((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridPreviewPrintDocument.OnPrintPage
    public static unsafe void ags(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { amf((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridPreviewPrintDocument.OnEndPrint
    public static unsafe void agt(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { all((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridControl.OnPrint: the print dialog over the grid, then the document is printed unless it was cancelled.
    public static unsafe bool agx(MFCGridControl* ctrl, System.Drawing.Printing.PrintDocument doc)
    {
        GridPrintingDialog* dlg = GridPrintingDialog.Create((CWnd*)ctrl, doc.PrinterSettings);
        int result = apg(dlg);
        GridPrintingDialog.Free(dlg);
        if (result != 1)
            return false;
        doc.Print();
        return true;
    }
}
