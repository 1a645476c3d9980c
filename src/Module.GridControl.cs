/*
 * Connects the managed GridControl to the native grid engine. Most methods take the MFCGridControl
 * pointer, turn client rows and columns into the engine's absolute ones with ClientToAbsRow and
 * ClientToAbsCol under m_bShowHierarchy, call a CGXGridCore or MFCGridControl member, and turn its
 * nonzero int into a bool. Event forwarders either hand the args to a Base member or return
 * !e.Handled, so a managed handler can stop the engine. The methods that take BasicGridUI or
 * ActiveAppearance pointers are the hierarchy grid's overrides: they cast to the core at the same
 * address, some reach the hierarchy interface at +1740 or the record bits at +1804, and they treat
 * each record as an odd header row followed by an even child row. EnableHierarchicalGrid sets the
 * view flags together, and every mapping here reads them at call time.
 */
using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

internal partial class Module
{
    public static unsafe void RedrawRowCol(MFCGridControl* ctrl, uint nRow, uint nCol, uint flags, int bCreateHint)
    {
        ctrl->CGXGridCore.Redraw(flags);
    }
    /// <summary>
    /// The client row goes through ClientToAbsRow before the core is asked, so with
    /// m_bShowHierarchy set the question is about the engine's own row; the core's nonzero int
    /// becomes true.
    /// </summary>
    public static unsafe bool IsRowHidden(MFCGridControl* ctrl, int nRow)
    {
        return ctrl->CGXGridCore.IsRowHidden(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow)) != 0;
    }
    public static unsafe bool IsColHidden(MFCGridControl* ctrl, int nCol)
    {
        return ctrl->CGXGridCore.IsColHidden(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol)) != 0;
    }
    /// <summary>
    /// Row and column reach the MFCGridControl member as given; this wrapper applies no ClientToAbs
    /// mapping.
    /// </summary>
    public static unsafe CString* GetExpressionRowCol(MFCGridControl* ctrl, uint nRow, uint nCol)
    {
        return ctrl->GetExpressionRowCol(nRow, nCol);
    }
    public static unsafe CString* GetValueRowCol(MFCGridControl* ctrl, uint nRow, uint nCol)
    {
        return ctrl->GetValueRowCol(nRow, nCol);
    }
    /// <summary>A range of client rows and columns, marshalled and placed at the engine's absolute rows and columns.</summary>
    private static unsafe Cyrodor.Grid._marshal.CGXRange AbsRange(MFCGridControl* ctrl, Range range)
    {
        // The marshalled copy is a local, so callers take its address only for the duration of
        // their one core call.
        Cyrodor.Grid._marshal.CGXRange rg;
        Module.op_Assign(&rg, range);
        // The range is read as ints: 1 and 3 are its top and bottom rows, 2 and 4 its left and
        // right columns, as the other range code in this class reads them; element 0 stays as
        // op_Assign set it.
        int* r = (int*)&rg;
        r[1] = (int)MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)r[1]);
        r[3] = (int)MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)r[3]);
        r[2] = (int)MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)r[2]);
        r[4] = (int)MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)r[4]);
        return rg;
    }
    public static unsafe bool MoveCells(MFCGridControl* ctrl, Range range, int nRow, int nCol, RedrawFlags flags, CmdType ctCmd)
    {
        // Both the source range and the destination corner go through the same mapping, so the
        // core moves engine rows to an engine position.
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        return ctrl->CGXGridCore.MoveCells((CGXRange*)&rg, MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol), (uint)flags, (int)ctCmd) != 0;
    }
    public static unsafe bool CopyCells(MFCGridControl* ctrl, Range range, int nRow, int nCol, RedrawFlags flags)
    {
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        return ctrl->CGXGridCore.CopyCells((CGXRange*)&rg, MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol), (uint)flags) != 0;
    }
    public static unsafe void SelectRange(MFCGridControl* ctrl, Range range, bool bSelect, bool bUpdate)
    {
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        // The bools become the 1 or 0 the core takes; the range is mapped as in MoveCells.
        ctrl->CGXGridCore.SelectRange((CGXRange*)&rg, bSelect ? 1 : 0, bUpdate ? 1 : 0);
    }
    public static unsafe int GetColWidth(MFCGridControl* ctrl, int nCol)
    {
        // Width and height are asked of the core at the mapped column or row, so a client column
        // lands on the engine column that shows it.
        return ctrl->CGXGridCore.GetColWidth(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol));
    }
    public static unsafe int GetRowHeight(MFCGridControl* ctrl, int nRow)
    {
        return ctrl->CGXGridCore.GetRowHeight(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow));
    }
    public static unsafe bool ResizeRowHeightsToFit(MFCGridControl* ctrl, Range range, bool bResizeCoveredCells, RedrawFlags flags)
    {
        // Only the range is mapped; the covered-cells flag becomes 1 or 0 and the flags pass as a
        // uint.
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        return ctrl->CGXGridCore.ResizeRowHeightsToFit((CGXRange*)&rg, bResizeCoveredCells ? 1 : 0, (uint)flags) != 0;
    }
    public static unsafe bool ResizeColWidthsToFit(MFCGridControl* ctrl, Range range, bool bResizeCoveredCells, RedrawFlags flags)
    {
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        return ctrl->CGXGridCore.ResizeColWidthsToFit((CGXRange*)&rg, bResizeCoveredCells ? 1 : 0, (uint)flags) != 0;
    }
    public static unsafe bool SetCoveredCellsRowCol(MFCGridControl* ctrl, int nRow, int nCol, int nToRow, int nToCol, RedrawFlags flags, CmdType ctCmd)
    {
        // Both corners are mapped separately, rows with ClientToAbsRow and columns with
        // ClientToAbsCol, so the covered block spans the engine cells that show the client block.
        return ctrl->CGXGridCore.SetCoveredCellsRowCol(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol),
            MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nToRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nToCol), (uint)flags, (int)ctCmd) != 0;
    }
    public static unsafe int GetFontHeight(MFCGridControl* ctrl)
    {
        return Module.__clrcall_old_BaseGetFontHeight(ctrl);
    }
    public static unsafe int GetFontWidth(MFCGridControl* ctrl)
    {
        return Module.__clrcall_old_BaseGetFontWidth(ctrl);
    }
    public static unsafe int IsCurrentCell(MFCGridControl* ctrl, uint nRow, uint nCol, int bIgnorePrint)
    {
        // Row and column go on unmapped, as in the value getters above.
        return ctrl->IsCurrentCell(nRow, nCol, bIgnorePrint);
    }
    /// <summary>
    /// GridForm holds a GCHandle of the managed GridControl; reading its Handle makes Windows Forms
    /// create the window if it has none yet, so m_hWnd receives a live window handle.
    /// </summary>
    public static unsafe void AttachWindow(MFCGridControl* ctrl)
    {
        // The native window takes over the control's window.
        ctrl->m_hWnd = ((GridControl)GCHandle.FromIntPtr(ctrl->GridForm).Target).Handle;
    }
    public static unsafe void OnGridInitialUpdate(MFCGridControl* ctrl)
    {
        // The core's own initial update runs first; the tool tip steps come only after it.
        ctrl->CGXGridCore.OnGridInitialUpdate();
        // Tool tip help starts with the window: the setting ShowTooltipWindow stored takes effect now.
        ctrl->m_iTooltipHelpInitialized = 1;
        ctrl->ShowTooltipWindow(ctrl->m_iShowTooltip);
    }
    public static unsafe bool MoveCurrentCell(MFCGridControl* ctrl, DirectionType direction, int nCell, bool bCanSelectRange)
    {
        return Module.__clrcall_old_MoveCurrentCell(ctrl, direction, nCell, bCanSelectRange);
    }
    public static unsafe bool TransferCurrentCell(MFCGridControl* ctrl, bool bSaveAndValidate, RedrawFlags flags, bool bCreateHint)
    {
        return Module.__clrcall_old_TransferCurrentCell(ctrl, bSaveAndValidate, flags, bCreateHint);
    }
    public static unsafe bool CanSelectCurrentCell(MFCGridControl* ctrl, bool bSelect, int dwSelectRow, int dwSelectCol, int dwOldRow, int dwOldCol)
    {
        // All four coordinates, the new cell and the old one, are mapped before the core decides;
        // the core's nonzero result is the answer.
        return ctrl->CGXGridCore.CanSelectCurrentCell(bSelect ? 1 : 0, MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)dwSelectRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)dwSelectCol), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)dwOldRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)dwOldCol)) != 0;
    }
    public static unsafe int ScrollCellInView(MFCGridControl* ctrl, uint nRow, uint nCol, uint flags, int bFloatCell)
    {
        return ctrl->ScrollCellInView(nRow, nCol, flags, bFloatCell);
    }
    public static unsafe bool OnCancelEditing(MFCGridControl* ctrl, CancelEditingEventArgs e)
    {
        return ctrl->OnCancelEditingBase(e);
    }
    public static unsafe void OnCanceledEditing(MFCGridControl* ctrl, CanceledEditingEventArgs e)
    {
        ctrl->OnCanceledEditingBase(e);
    }
    public static unsafe void OnClickedButtonRowCol(MFCGridControl* ctrl, ClickedButtonRowColEventArgs e)
    {
        // A clicked cell button is answered by invalidating the whole grid through the core.
        ctrl->CGXGridCore.Redraw((uint)RedrawFlags.Invalidate);
    }
    public static unsafe bool OnDeleteCell(MFCGridControl* ctrl, DeleteCellEventArgs e)
    {
        return ctrl->OnDeleteCellBase(e);
    }
    public static unsafe bool OnEndEditing(MFCGridControl* ctrl, EndEditingEventArgs e)
    {
        return ctrl->OnEndEditingBase(e);
    }
    public static unsafe void OnGridDraw(MFCGridControl* ctrl, GridDrawEventArgs e)
    {
        Module.__clrcall_old_OnGridDraw(ctrl, e);
    }
    public static unsafe void OnInitCurrentCell(MFCGridControl* ctrl, InitCurrentCellEventArgs e)
    {
        ctrl->OnInitCurrentCellBase(e);
    }
    public static unsafe void OnDrawTopLeftBottomRight(MFCGridControl* ctrl, DrawTopLeftBottomRightEventArgs e)
    {
        ctrl->OnDrawTopLeftBottomRightBase(e);
    }
    public static unsafe void OnDrawGridItem(MFCGridControl* ctrl, DrawGridItemEventArgs e)
    {
        ctrl->DrawGridItemBase(e);
    }
    public static unsafe bool OnLButtonDblClkRowCol(MFCGridControl* ctrl, LButtonDblClkRowColEventArgs e)
    {
        // A handled double-click returns false without calling the engine; otherwise the engine's
        // handler runs and gets the row alone.
        return !e.Handled && Module.__clrcall_old_OnLButtonDblClkRowCol(ctrl, e.Row);
    }
    public static unsafe bool OnLButtonHitRowCol(MFCGridControl* ctrl, LButtonHitRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnLeftCell(MFCGridControl* ctrl, LeftCellEventArgs e)
    {
        return ctrl->OnLeftCellBase(e);
    }
    public static unsafe bool OnMButtonClickedRowCol(MFCGridControl* ctrl, MButtonClickedRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnMButtonDblClkRowCol(MFCGridControl* ctrl, MButtonDblClkRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnMButtonHitRowCol(MFCGridControl* ctrl, MButtonHitRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe void OnModifyCell(MFCGridControl* ctrl, ModifyCellEventArgs e)
    {
        ctrl->OnModifyCellBase(e);
    }
    public static unsafe void OnMovedCurrentCell(MFCGridControl* ctrl, MovedCurrentCellEventArgs e)
    {
        ctrl->OnMovedCurrentCellBase(e);
    }
    public static unsafe bool OnProcessKeys(MFCGridControl* ctrl, ProcessKeysEventArgs e)
    {
        return Module.__clrcall_old_OnProcessKeys(ctrl, e);
    }
    public static unsafe bool OnRButtonClickedRowCol(MFCGridControl* ctrl, RButtonClickedRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnRButtonDblClkRowCol(MFCGridControl* ctrl, RButtonDblClkRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnRButtonHitRowCol(MFCGridControl* ctrl, RButtonHitRowColEventArgs e)
    {
        // The engine goes on unless a handler took the event.
        return !e.Handled;
    }
    public static unsafe bool OnStartEditing(MFCGridControl* ctrl, StartEditingEventArgs e)
    {
        return ctrl->OnStartEditingBase(e);
    }
    public static unsafe bool OnValidateCell(MFCGridControl* ctrl, ValidateCellEventArgs e)
    {
        return ctrl->OnValidateCellBase(e);
    }
    /// <summary>
    /// The || short-circuits: with Stored true, true comes back and GetStyleRowColBase never runs;
    /// with it false, the base's result is returned.
    /// </summary>
    public static unsafe bool GetStyleRowCol(MFCGridControl* ctrl, GetStyleRowColEventArgs e)
    {
        // A handler that supplied the style itself (Stored) leaves the engine out.
        return e.Stored || ctrl->GetStyleRowColBase(e);
    }
    /// <summary>
    /// Counts are mapped under m_bHierarchyView, while cell coordinates use m_bShowHierarchy;
    /// EnableHierarchicalGrid sets both to the same value.
    /// </summary>
    public static unsafe int BaseGetRowCount(MFCGridControl* ctrl)
    {
        // In the hierarchy view the engine holds 2n+2 rows and n+2 columns for n of data.
        return (int)MFCGridControl.AbsToClientRow(ctrl->m_bHierarchyView, ctrl->CGXGridCore.GetRowCount());
    }
    public static unsafe int BaseGetColCount(MFCGridControl* ctrl)
    {
        uint n = ctrl->CGXGridCore.GetColCount();
        // The two extra engine columns are taken off only in the hierarchy view and only when n is
        // above 1: 7 engine columns give 5, and n of 1 stays 1, where the uint n - 2 would wrap
        // round and cast to -1.
        return (int)(ctrl->m_bHierarchyView != 0 && n > 1 ? n - 2 : n);
    }
    public static unsafe void FreezeRows(MFCGridControl* ctrl, int nOldFrozenRows, int nOldHeaderRows, RedrawFlags flags, bool bCreateHint)
    {
        ctrl->FreezeRowsBase(nOldFrozenRows, nOldHeaderRows, flags, bCreateHint);
    }
    public static unsafe void FreezeCols(MFCGridControl* ctrl, int nOldFrozenCols, int nOldHeaderCols, RedrawFlags flags, bool bCreateHint)
    {
        ctrl->FreezeColsBase(nOldFrozenCols, nOldHeaderCols, flags, bCreateHint);
    }
    /// <summary>
    /// The edit commands and their Can- checks go straight to the MFCGridControl Base members and
    /// return their bools unchanged.
    /// </summary>
    public static unsafe bool OnEditCopy(MFCGridControl* ctrl)
    {
        return ctrl->OnEditCopyBase();
    }
    public static unsafe bool OnEditPaste(MFCGridControl* ctrl)
    {
        return ctrl->OnEditPasteBase();
    }
    public static unsafe bool OnEditCut(MFCGridControl* ctrl)
    {
        return ctrl->OnEditCutBase();
    }
    public static unsafe bool OnEditClear(MFCGridControl* ctrl, bool bStyle)
    {
        return ctrl->OnEditClearBase(bStyle);
    }
    public static unsafe void OnFind(MFCGridControl* ctrl)
    {
        // One core command serves both find and replace; the flag chooses the replace form.
        ctrl->CGXGridCore.OnEditFindReplace(false);
    }
    public static unsafe void OnReplace(MFCGridControl* ctrl)
    {
        ctrl->CGXGridCore.OnEditFindReplace(true);
    }
    public static unsafe bool OnEditUndo(MFCGridControl* ctrl)
    {
        return ctrl->OnEditUndoBase();
    }
    public static unsafe bool OnEditRedo(MFCGridControl* ctrl)
    {
        return ctrl->OnEditRedoBase();
    }
    public static unsafe bool CanEditCopy(MFCGridControl* ctrl)
    {
        return ctrl->CanEditCopyBase();
    }
    public static unsafe bool CanEditCut(MFCGridControl* ctrl)
    {
        return ctrl->CanEditCutBase();
    }
    public static unsafe bool CanEditPaste(MFCGridControl* ctrl)
    {
        return ctrl->CanEditPasteBase();
    }
    public static unsafe bool CanEditClear(MFCGridControl* ctrl)
    {
        return ctrl->CanEditClearBase();
    }
    /// <summary>
    /// Each store notification goes to its matching Base member, whose bool is returned unchanged.
    /// </summary>
    public static unsafe bool OnGridStoreColWidth(MFCGridControl* ctrl, StoreColWidthEventArgs e)
    {
        return ctrl->OnGridStoreColWidthBase(e);
    }
    public static unsafe bool OnGridStoreDefaultColWidth(MFCGridControl* ctrl, StoreDefaultColWidthEventArgs e)
    {
        return ctrl->OnGridStoreDefaultColWidthBase(e);
    }
    public static unsafe bool OnGridStoreDefaultRowHeight(MFCGridControl* ctrl, StoreDefaultRowHeightEventArgs e)
    {
        return ctrl->OnGridStoreDefaultRowHeightBase(e);
    }
    public static unsafe bool OnGridStoreFrozenCols(MFCGridControl* ctrl, StoreFrozenColsEventArgs e)
    {
        return ctrl->OnGridStoreFrozenColsBase(e);
    }
    public static unsafe bool OnGridStoreFrozenRows(MFCGridControl* ctrl, StoreFrozenRowsEventArgs e)
    {
        return ctrl->OnGridStoreFrozenRowsBase(e);
    }
    public static unsafe bool OnGridStoreHideCol(MFCGridControl* ctrl, StoreHideColEventArgs e)
    {
        return ctrl->OnGridStoreHideColBase(e);
    }
    public static unsafe bool OnGridStoreHideRow(MFCGridControl* ctrl, StoreHideRowEventArgs e)
    {
        return ctrl->OnGridStoreHideRowBase(e);
    }
    public static unsafe bool OnGridStoreInsertCols(MFCGridControl* ctrl, StoreInsertColsEventArgs e)
    {
        return ctrl->OnGridStoreInsertColsBase(e);
    }
    public static unsafe bool OnGridStoreInsertRows(MFCGridControl* ctrl, StoreInsertRowsEventArgs e)
    {
        return ctrl->OnGridStoreInsertRowsBase(e);
    }
    public static unsafe bool OnGridStoreMoveCols(MFCGridControl* ctrl, StoreMoveColsEventArgs e)
    {
        return ctrl->OnGridStoreMoveColsBase(e);
    }
    public static unsafe bool OnGridStoreMoveRows(MFCGridControl* ctrl, StoreMoveRowsEventArgs e)
    {
        return ctrl->OnGridStoreMoveRowsBase(e);
    }
    public static unsafe bool OnGridStoreCopyCells(MFCGridControl* ctrl, StoreCopyCellsEventArgs e)
    {
        return ctrl->OnGridStoreCopyCellsBase(e);
    }
    public static unsafe bool OnGridStoreReadOnly(MFCGridControl* ctrl, StoreReadOnlyEventArgs e)
    {
        return ctrl->OnGridStoreReadOnlyBase(e);
    }
    public static unsafe bool OnGridStoreRemoveCols(MFCGridControl* ctrl, StoreRemoveColsEventArgs e)
    {
        return ctrl->OnGridStoreRemoveColsBase(e);
    }
    public static unsafe bool OnGridStoreRemoveRows(MFCGridControl* ctrl, StoreRemoveRowsEventArgs e)
    {
        return ctrl->OnGridStoreRemoveRowsBase(e);
    }
    public static unsafe bool OnGridStoreRowHeight(MFCGridControl* ctrl, StoreRowHeightEventArgs e)
    {
        return ctrl->OnGridStoreRowHeightBase(e);
    }
    public static unsafe bool StoreStyleRowCol(MFCGridControl* ctrl, StoreStyleRowColEventArgs e)
    {
        return ctrl->StoreStyleRowColBase(e);
    }
    public static unsafe bool OnGridStoreZoom(MFCGridControl* ctrl, StoreZoomEventArgs e)
    {
        return ctrl->OnGridStoreZoomBase(e);
    }
    /// <summary>
    /// Same mapping as BaseGetRowCount, but the count comes from MFCGridControl's own GetRowCount,
    /// not the core's.
    /// </summary>
    public static unsafe int GetRowCount(MFCGridControl* ctrl)
    {
        return (int)MFCGridControl.AbsToClientRow(ctrl->m_bHierarchyView, ctrl->GetRowCount());
    }
    public static unsafe int GetColCount(MFCGridControl* ctrl)
    {
        uint n = ctrl->GetColCount();
        // As in BaseGetColCount, the guard keeps a count of 0 or 1 from wrapping below zero.
        return (int)(ctrl->m_bHierarchyView != 0 && n > 1 ? n - 2 : n);
    }
    public static unsafe uint GetClientRow(MFCGridControl* ctrl, uint nRow)
    {
        return ctrl->GetClientRow(nRow);
    }
    public static unsafe uint GetClientCol(MFCGridControl* ctrl, uint nCol)
    {
        return ctrl->GetClientCol(nCol);
    }
    public static unsafe uint GetRow(MFCGridControl* ctrl, uint nRow)
    {
        return ctrl->GetRow(nRow);
    }
    public static unsafe uint GetCol(MFCGridControl* ctrl, uint nCol)
    {
        return ctrl->GetCol(nCol);
    }
    /// <summary>
    /// The core's top row and left column come back as engine rows and columns, not mapped to
    /// client ones.
    /// </summary>
    public static unsafe uint GetTopRow(MFCGridControl* ctrl)
    {
        return (uint)ctrl->CGXGridCore.GetTopRow();
    }
    public static unsafe uint GetLeftCol(MFCGridControl* ctrl)
    {
        return (uint)ctrl->CGXGridCore.GetLeftCol();
    }
    /// <summary>
    /// The row reaches the hierarchy lookup unmapped; FromHierarchy turns the hierarchy pointer it
    /// yields into the managed GridControl.
    /// </summary>
    public static unsafe GridControl GetChildAt(MFCGridControl* ctrl, int nRow, bool bForceCreation) { return MFCGridControl.FromHierarchy(GetChildAt(&ctrl->m_hierarchyGrid, (uint)nRow, bForceCreation ? 1 : 0)); }
    public static unsafe GridControl GetParent(MFCGridControl* ctrl) { return MFCGridControl.FromHierarchy(GetParent(&ctrl->m_hierarchyGrid)); }
    /// <summary>
    /// The client row is mapped first; the row counts as expandable when GetAbsRow on the hierarchy
    /// gives a nonzero result.
    /// </summary>
    public static unsafe bool IsRowExpandable(MFCGridControl* ctrl, int nRow) { return GetAbsRow((ColumnHierarchy*)&ctrl->m_hierarchyGrid, MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow)) != 0; }
    /// <summary>
    /// The third argument is 1, the same call a click in column 1 makes in OnLButtonClickedRowCol,
    /// so expanding in code matches expanding with the mouse.
    /// </summary>
    public static unsafe void ExpandRow(MFCGridControl* ctrl, uint nRow) { SwitchChildGridDisplay((ColumnHierarchy*)&ctrl->m_hierarchyGrid, MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, nRow), 1); }
    public static unsafe void EnableHierGridMap(MFCGridControl* ctrl, bool bEnable) { Enable(ctrl->m_HierGrid, bEnable); }
    // GridControl.EnableHierarchicalGrid
    public static unsafe void EnableHierarchicalGrid(MFCGridControl* ctrl, bool b)
    {
        // Client and view rows and columns map to the 2n+2 rows and n+2 columns, and the engine takes the hierarchy overrides.
        ctrl->m_bShowHierarchy = ctrl->m_bHierarchyView = ctrl->m_bHierarchyMode = ctrl->m_bRowSetupPending = b ? 1 : 0;
        // The four flags are set before the map is enabled and before the redraw, so the repaint
        // already reads the new row and column mapping.
        EnableHierGridMap(ctrl, b);
        ctrl->CGXGridCore.Redraw((uint)RedrawFlags.Invalidate);
    }
    public static unsafe void LogToPhyRange(InternalArgs* args, CGXRange* result, CGXRange* rg)
    {
        // The range in hierarchy coordinates: its rows and columns through the row and column maps.
        int* r = (int*)result;
        // result is first copied from rg, so element 0 carries over; then rows 1 and 3 go through
        // the row map and columns 2 and 4 through the column map, in place.
        CGXRange_CGXRange(result, rg);
        r[1] = (int)LogToPhyRow(args, (uint)r[1]);
        r[2] = (int)LogToPhyCol(args, (uint)r[2]);
        r[3] = (int)LogToPhyRow(args, (uint)r[3]);
        r[4] = (int)LogToPhyCol(args, (uint)r[4]);
    }
    public static unsafe void __clrcall_ConstructPens(CGXGdipDrawingAndFormatting* idx)
    {
        // Each pattern slot gets its pen: the hatch patterns (0 to 52), then solid ones.
        int* table = (int*)((nint)idx + 12);
        // The slot count at +8 is read on each pass, and 0 fills nothing; with 60 slots, 0 to 52
        // get black HatchBrush pens of that HatchStyle value and 53 to 59 plain solid black pens,
        // each stored as the int Mfc.Handle gives.
        for (int n = 0; n < *(int*)((nint)idx + 8); n++)
            table[n] = Mfc.Handle(n <= (int)System.Drawing.Drawing2D.HatchStyle.SolidDiamond ? new System.Drawing.Pen(new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)n, System.Drawing.Color.Black)) : new System.Drawing.Pen(System.Drawing.Color.Black));
    }
    /// <summary>
    /// The hierarchy layers sit at the core's own address, so the pointer is cast to CGXGridCore*
    /// and the core's version does the work; the one-line forwards below follow the same pattern.
    /// </summary>
    public static unsafe void OnGridInitialUpdate(BasicGridUI* grid) { OnGridInitialUpdate((CGXGridCore*)grid); }
    public static unsafe void MoveCurrentCellFromChildGrid(BasicGridUI* grid, int direction, int xCenterOfCurrentCell)
    {
        // A child grid hands the current cell back: it moves on one cell in the direction, into the column under x.
        CGXGridCore* core = (CGXGridCore*)grid;
        // The grid's state is fetched once and its CurRow gives both the row whose y is hit-tested
        // and the row the new cell is set in.
        GridState st = CGXGridCore.State(core);
        uint row, col;
        // The move is one cell with no range selection; only when it succeeds and x hits a column
        // beyond 1 is the cell moved sideways, so a hit on column 0 or 1 or a failed hit test
        // leaves the cell where the move put it.
        if (__clrcall_old_MoveCurrentCell(CGXGridCore.Ctrl(core), direction, 1, 0) != 0 && core->HitTest(xCenterOfCurrentCell, core->RowToY(st.CurRow), out row, out col) && col > 1)
            core->SetCurrentCell(st.CurRow, col, (uint)RedrawFlags.Invalidate);
    }
    public static unsafe int MoveCurrentCellIntoChildGrid(BasicGridUI* grid, uint nChildId, int direction, int xCenterOfCurrentCell)
    {
        // The current cell moves into a record's child grid, which takes the focus: to its last row
        // going up, else its first, in the column under x.
        IntPtr child;
        // An id with no child grid in the state's Children returns 0 and nothing moves.
        if (!CGXGridCore.State((CGXGridCore*)grid).Children.TryGetValue(nChildId, out child))
            return 0;
        CGXGridCore* inner = CGXGridCore.FromHierarchy((IGXExHierarchyGrid*)child);
        System.Windows.Forms.Control window = CWnd.Control(inner->m_pGridWnd);
        uint row, col;
        if (window == null)
            return 0;
        // x is in the parent's coordinates, so the child window's Left is taken off: x 250 over a
        // window at Left 40 is tested at 210 on the child's top edge; a miss or column 0 falls
        // back to column 1.
        if (!inner->HitTest(xCenterOfCurrentCell - window.Left, 0, out row, out col) || col == 0)
            col = 1;
        // The child window takes the focus before its current cell is set.
        window.Focus();
        // Moving up lands on the child's last row, which GetRowCount supplies; any other direction
        // lands on row 1.
        return inner->SetCurrentCell(direction == (int)DirectionType.Up ? CGXGridCore.Ctrl(inner)->GetRowCount() : 1, col, (uint)RedrawFlags.Invalidate);
    }
    public static unsafe ushort GetChildGridControlID(ActiveAppearance* grid, IGXExHierarchyGrid* pHierGrid, ushort id)
    {
        // The control id of a child grid's window: id counted on by the child's record.
        foreach (System.Collections.Generic.KeyValuePair<uint, IntPtr> child in CGXGridCore.State((CGXGridCore*)grid).Children)
            if (child.Value == (IntPtr)pHierGrid)
                return (ushort)(id + child.Key);
        // A pointer that is not among the children leaves the id unchanged.
        return id;
    }
    /// <summary>
    /// grid+1740 is the hierarchy interface inside the core; the row and the show flag go on
    /// unchanged.
    /// </summary>
    public static unsafe void OnShowChildGrid(ActiveAppearance* grid, uint nLogRow, int bShow)
    {
        // The record's child grid is shown or hidden (made on its first showing).
        ShowChildGrid((IGXExHierarchyGrid*)((nint)grid + 1740), nLogRow, bShow);
    }
    public static unsafe void OnKillFocus(BasicGridUI* grid, CWnd* pNewWnd) { OnKillFocus((CGXGridCore*)grid, pNewWnd); }
    public static unsafe void DrawGrid(BasicGridUI* grid, CDC* pDC) { DrawGrid((CGXGridCore*)grid, pDC); }
    // The hierarchy layer prints the rows the core lays out; it has no pages of its own.
    public static unsafe void OnBeginPrinting(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo) { OnBeginPrinting((CGXGridCore*)grid, pDC, pInfo); }
    public static unsafe void OnEndPrinting(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo) { OnEndPrinting((CGXGridCore*)grid, pDC, pInfo); }
    /// <summary>
    /// Only Up and Down are doubled: 3 down becomes 6 rows, while 3 to the left stays 3 columns.
    /// </summary>
    public static unsafe int DoScroll(BasicGridUI* grid, int direction, uint nCell)
    {
        // A record takes two rows, so a step of n records up or down is 2n rows.
        return DoScroll((CGXGridCore*)grid, direction, direction == (int)DirectionType.Up || direction == (int)DirectionType.Down ? nCell * 2 : nCell);
    }
    public static unsafe void InvalidateRange(ActiveAppearance* grid, CGXRange* range)
    {
        // The rows are widened to whole records, as in SetSelection: an even top row to its header row, an
        // odd bottom row to its child row.
        CGXRange rg = *range;
        // Working on a copy leaves the caller's range unchanged.
        int* r = (int*)&rg;
        // Top 4 becomes 3, while top 0 stays 0 because of the > 0 guard; bottom 5 becomes 6 and
        // bottom 6 stays, so the repaint always covers both rows of each record it touches.
        if ((r[1] & 1) == 0 && r[1] > 0)
            r[1]--;
        if ((r[3] & 1) == 1)
            r[3]++;
        InvalidateRange((CGXGridCore*)grid, &rg);
    }
    public static unsafe CGXRange* GetCoveredCellsRowCol(ActiveAppearance* grid, uint nRow, uint nCol, CGXRange* range)
    {
        // A child grid's cells, from column 2 on, are one block: the room its window takes.
        uint id;
        // Row 0 and any cell IsChildGrid does not report go to the core's covered cells unchanged.
        if (nRow == 0 || IsChildGrid((ColumnHierarchy*)((nint)grid + 1740), nRow, nCol, &id) == 0)
            return GetCoveredCellsRowCol((CGXGridCore*)grid, nRow, nCol, range);
        // Whatever column was asked, the block is row nRow from column 2 to the column count: a
        // child grid in row 4 of a 7-column grid covers (4,2) to (4,7).
        SetCells(range, nRow, 2, nRow, CGXGridCore.Ctrl((CGXGridCore*)grid)->GetColCount());
        return range;
    }
    public static unsafe void UpdateChangedColWidths(ActiveAppearance* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) { UpdateChangedColWidths((CGXGridCore*)grid, nFromCol, nToCol, anOldWidth, flags, bCreateHint); }
    public static unsafe int SortRows(ActiveAppearance* grid, CGXRange* sortRange, CDWordArray* awRowIndex)
    {
        // The rows move as records, each header row with its child row (they stand together in
        // awRowIndex, as both have the header's key), through StoreMoveRows, so that the record bits and the
        // child grids move with them.
        uint first = (uint)((int*)sortRange)[1];
        System.Collections.Generic.List<uint> order = new System.Collections.Generic.List<uint>();
        // order starts as the header rows in their current places, one per record: first, first+2
        // and so on; an empty awRowIndex leaves it empty and 1 comes back with no moves.
        for (uint i = 0; i < awRowIndex->m_nSize; i += 2)
            order.Add(first + i);
        for (int i = 0; i < order.Count; i++)
        {
            uint row = awRowIndex->m_pData[i * 2];
            int at = order.IndexOf(row);
            // When the wanted record is not yet in slot i, its header and child rows move as one
            // block to slot i's header row; a failing move returns 0 at once, and the moves
            // already made stay.
            if (at != i && StoreMoveRows(grid, first + (uint)at * 2, first + (uint)at * 2 + 1, first + (uint)i * 2, 0) == 0)
                return 0;
            // order is changed the same way, remove then insert, so it keeps tracking which
            // original header row stands in each slot. With first 3 and awRowIndex 7,8,3,4,5,6:
            // order 3,5,7; slot 0 wants 7, found at 2, so rows 7 and 8 move to 3 and order becomes
            // 7,3,5; slots 1 and 2 already match.
            order.RemoveAt(at);
            order.Insert(i, row);
        }
        return 1;
    }
    public static unsafe void UpdateColWidths(ActiveAppearance* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) { UpdateColWidths((CGXGridCore*)grid, nFromCol, nToCol, anOldWidths, flags, bCreateHint); }
    public static unsafe void OnInsertedCols(ActiveAppearance* grid, uint nCol, uint nCount, uint flags, int bCreateHint) { OnInsertedCols((CGXGridCore*)grid, nCol, nCount, flags, bCreateHint); }
    public static unsafe void OnPrint(BasicGridUI* grid, CDC* pDC, CPrintInfo* pInfo) { OnPrint((CGXGridCore*)grid, pDC, pInfo); }
    public static unsafe void UpdateScrollBars(BasicGridUI* grid, int mode, int bClientToRect) { UpdateScrollBars((CGXGridCore*)grid, mode, bClientToRect); }
    public static unsafe int GetChildGridCount(ActiveAppearance* grid)
    {
        // The number of child grids the records hold.
        return CGXGridCore.State((CGXGridCore*)grid).Children.Count;
    }
    public static unsafe void ComposeStyleRowCol(ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) { ComposeStyleRowCol((CGXGridCore*)grid, nRow, nCol, pStyle, bApplyStandard); }
    public static unsafe int ScrollCellInView(BasicGridUI* grid, uint nRow, uint nCol, uint flags, int bFloatCell) { return ScrollCellInView((CGXGridCore*)grid, nRow, nCol, flags, bFloatCell); }
    public static unsafe int GetStyleRowCol(ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* style, int mt, int nType) { return GetStyleRowCol((CGXGridCore*)grid, nRow, nCol, style, mt, nType); }
    public static unsafe int MoveCurrentCell(BasicGridUI* grid, int direction, uint nCell, int bCanSelectRange) { return MoveCurrentCell((CGXGridCore*)grid, direction, nCell, bCanSelectRange); }
    public static unsafe int GetRowHeight(ActiveAppearance* grid, uint nRow) { return GetRowHeight((CGXGridCore*)grid, nRow); }
    public static unsafe int GetColWidth(ActiveAppearance* grid, uint nCol) { return GetColWidth((CGXGridCore*)grid, nCol); }
    /// <summary>
    /// Only even rows above 0 are tested; (nRow + 1) &gt;&gt; 1 names the record's bit, since +
    /// binds tighter than &gt;&gt;, so row 6 reads bit 3 and row 2 bit 1.
    /// </summary>
    public static unsafe int IsRowHidden(ActiveAppearance* grid, uint nRow)
    {
        // A record's child row is hidden while the record is collapsed (its bit clear).
        if (nRow > 0 && (nRow & 1) == 0 && GetAt((CGXBitArray*)((nint)grid + 1804), nRow + 1 >> 1) == 0)
            return 1;
        // Odd rows, row 0 and child rows of expanded records go to the core's own hidden test.
        return IsRowHidden((CGXGridCore*)grid, nRow);
    }
    public static unsafe int OnLButtonClickedRowCol(ActiveAppearance* grid, uint nRow, uint nCol, uint nFlags, CPoint pt)
    {
        // A click on a record's box (column 1 of its row) shows or hides its child grid, as ExpandRow does.
        ColumnHierarchy* hier = (ColumnHierarchy*)((nint)grid + 1740);
        // Rows below 3, even rows and cells where GetChildGridPosition gives 0 go to the core's
        // click handling; a click on row 5 where a position is found switches its child grid, and
        // a click on row 6 does not.
        if (nRow < 3 || (nRow & 1) == 0 || GetChildGridPosition(hier, nRow, nCol) == 0)
            return OnLButtonClickedRowCol((CGXGridCore*)grid, nRow, nCol, nFlags, pt);
        SwitchChildGridDisplay(hier, nRow, nCol);
        // 1 tells the engine the click was handled here.
        return 1;
    }
    public static unsafe int OnLButtonDblClkRowCol(ActiveAppearance* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) { return OnLButtonDblClkRowCol((CGXGridCore*)grid, nRow, nCol, nFlags, pt); }
    public static unsafe void DoDoubleBuffer(BasicGridUI* grid, CDC* pDC) { DoDoubleBuffer((CGXGridCore*)grid, pDC); }
    // GridControl.RowCount set
    public static unsafe bool SetRowCount(MFCGridControl* ctrl, int nRows) { return ctrl->SetRowCount((uint)nRows, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.ColCount set
    public static unsafe bool SetColCount(MFCGridControl* ctrl, int nCols) { return ctrl->SetColCount((uint)nCols, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.DefaultColWidth set
    public static unsafe bool SetDefaultColWidth(MFCGridControl* ctrl, int nWidth) { return ctrl->CGXGridCore.SetDefaultColWidth(nWidth, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.DefaultRowHeight set
    public static unsafe bool SetDefaultRowHeight(MFCGridControl* ctrl, int nHeight) { return ctrl->CGXGridCore.SetDefaultRowHeight(nHeight, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.ReadOnly set
    public static unsafe bool SetReadOnly(MFCGridControl* ctrl, bool bReadOnly) { return ctrl->CGXGridCore.SetReadOnly(bReadOnly ? 1 : 0) != 0; }
    // GridControl.Zoom set
    public static unsafe bool SetZoom(MFCGridControl* ctrl, int nZoom) { return ctrl->CGXGridCore.SetZoom(nZoom, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.FrozenCols and HeaderCols set
    public static unsafe bool SetFrozenCols(MFCGridControl* ctrl, int nFrozenCols, int nHeaderCols) { return ctrl->CGXGridCore.SetFrozenCols((uint)nFrozenCols, (uint)nHeaderCols, (uint)RedrawFlags.Invalidate) != 0; }
    // GridControl.HeaderRows get
    public static unsafe int GetHeaderRows(MFCGridControl* ctrl) { return (int)ctrl->CGXGridCore.GetHeaderRows(); }
    // GridControl.LockUpdate
    public static unsafe bool LockUpdate(MFCGridControl* ctrl, bool bLock) { return ctrl->CGXGridCore.LockUpdate(bLock ? 1 : 0) != 0; }
    // GridControl.RedrawGrid
    public static unsafe void RedrawGrid(MFCGridControl* ctrl, RedrawFlags flags) { ctrl->CGXGridCore.Redraw((uint)flags); }
    // GridControl.SetScrollBarMode
    public static unsafe void SetScrollBarMode(MFCGridControl* ctrl, ScrollBarId id, ScrollBarVisibility vis, bool bRedraw) { ctrl->CGXGridCore.SetScrollBarMode((int)id, (uint)vis, bRedraw ? 1 : 0); }
    // GridControl.InitParamObject
    public static unsafe void InitParamObject(MFCGridControl* ctrl) { ctrl->CGXGridCore.InitParamObject(); }
    // GridControl.SetValueRange
    public static unsafe bool SetStyleRange(MFCGridControl* ctrl, Range range, CGXStyle* style, CellModifyType mt, int nType, RedrawFlags flags)
    {
        // The range is mapped through AbsRange; the modify type and type pass on as ints and the
        // flags as a uint.
        Cyrodor.Grid._marshal.CGXRange rg = AbsRange(ctrl, range);
        return ctrl->CGXGridCore.SetStyleRange((CGXRange*)&rg, style, (int)mt, nType, (uint)flags) != 0;
    }
    // GridControl.SetColWidth
    public static unsafe bool SetColWidth(MFCGridControl* ctrl, int nFromCol, int nToCol, int nWidth, int[] anWidthArray, RedrawFlags flags, CmdType ctCmd)
    {
        // A null or empty array gives a null pointer under C#'s fixed rule, and the array stays
        // pinned only for the call; the columns are not mapped here.
        fixed (int* a = anWidthArray)
            return ctrl->SetColWidth((uint)nFromCol, (uint)nToCol, nWidth, a, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.SetRowHeight
    public static unsafe bool SetRowHeight(MFCGridControl* ctrl, int nFromRow, int nToRow, int nHeight, int[] anHeightArray, RedrawFlags flags, CmdType ctCmd)
    {
        // Same pinning as SetColWidth; the rows go to the MFCGridControl member as given.
        fixed (int* a = anHeightArray)
            return ctrl->SetRowHeight((uint)nFromRow, (uint)nToRow, nHeight, a, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.HideRows
    public static unsafe bool HideRows(MFCGridControl* ctrl, int nFromRow, int nToRow, bool bHide, RedrawFlags flags, CmdType ctCmd)
    {
        // Both ends of the row span are mapped; null is passed for the core's fourth argument.
        return ctrl->CGXGridCore.HideRows(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nFromRow), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nToRow), bHide ? 1 : 0, null, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.HideCols
    public static unsafe bool HideCols(MFCGridControl* ctrl, int nFromCol, int nToCol, bool bHide, RedrawFlags flags, CmdType ctCmd)
    {
        return ctrl->CGXGridCore.HideCols(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nFromCol), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nToCol), bHide ? 1 : 0, null, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.InsertRows
    public static unsafe bool InsertRows(MFCGridControl* ctrl, int nRow, int nCount, int[] anHeightArray, RedrawFlags flags, CmdType ctCmd)
    {
        // Only the insert position is mapped; the count and the pinned height array pass as given.
        fixed (int* a = anHeightArray)
            return ctrl->CGXGridCore.InsertRows(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow), (uint)nCount, a, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.InsertCols
    public static unsafe bool InsertCols(MFCGridControl* ctrl, int nCol, int nCount, int[] anWidthArray, RedrawFlags flags, CmdType ctCmd)
    {
        // The insert goes through MFCGridControl's own InsertCols, not the core's, with the column
        // unmapped and null or 0 for the remaining arguments.
        fixed (int* a = anWidthArray)
            return ctrl->InsertCols((uint)nCol, (uint)nCount, a, null, null, 0, (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.RemoveRows
    public static unsafe bool RemoveRows(MFCGridControl* ctrl, int nFromRow, int nToRow, RedrawFlags flags, CmdType ctCmd)
    {
        // Both ends of the span are mapped before the core removes them.
        return ctrl->CGXGridCore.RemoveRows(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nFromRow), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nToRow), (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.RemoveCols
    public static unsafe bool RemoveCols(MFCGridControl* ctrl, int nFromCol, int nToCol, RedrawFlags flags, CmdType ctCmd)
    {
        return ctrl->CGXGridCore.RemoveCols(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nFromCol), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nToCol), (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.MoveRows
    public static unsafe bool MoveRows(MFCGridControl* ctrl, int nFromRow, int nToRow, int nDestRow, RedrawFlags flags, CmdType ctCmd)
    {
        // Source span and destination row are all mapped, so the move happens in engine rows.
        return ctrl->CGXGridCore.MoveRows(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nFromRow), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nToRow), MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nDestRow), (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.MoveCols
    public static unsafe bool MoveCols(MFCGridControl* ctrl, int nFromCol, int nToCol, int nDestCol, RedrawFlags flags, CmdType ctCmd)
    {
        return ctrl->CGXGridCore.MoveCols(MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nFromCol), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nToCol), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nDestCol), (uint)flags, (int)ctCmd) != 0;
    }
    // GridControl.ResetCurrentCell
    public static unsafe void ResetCurrentCell(MFCGridControl* ctrl, bool bUpdate) { ctrl->CGXGridCore.ResetCurrentCell(bUpdate ? 1 : 0); }
    // GridControl.GetSelectedRows
    public static unsafe uint GetSelectedRows(MFCGridControl* ctrl, CDWordArray* awRows, bool bRangeRowsOnly, bool bCanUseCurrentCell) { return ctrl->GetSelectedRows(awRows, bRangeRowsOnly ? 1 : 0, bCanUseCurrentCell ? 1 : 0); }
    // GridControl.GetSelectedCols
    public static unsafe uint GetSelectedCols(MFCGridControl* ctrl, CDWordArray* awCols, bool bRangeColsOnly, bool bCanUseCurrentCell) { return ctrl->GetSelectedCols(awCols, bRangeColsOnly ? 1 : 0, bCanUseCurrentCell ? 1 : 0); }
    // Cell.IsCurrent set
    public static unsafe bool SetCurrentCell(MFCGridControl* ctrl, int nRow, int nCol)
    {
        // The client cell is mapped and the grid invalidated, so the new current cell is
        // repainted.
        return ctrl->CGXGridCore.SetCurrentCell(MFCGridControl.ClientToAbsRow(ctrl->m_bShowHierarchy, (uint)nRow), MFCGridControl.ClientToAbsCol(ctrl->m_bShowHierarchy, (uint)nCol), (uint)RedrawFlags.Invalidate) != 0;
    }
    // GridControl.OnLButtonClickedRowCol
    public static unsafe bool OnLButtonClickedRowCol(MFCGridControl* ctrl, LButtonClickedRowColEventArgs e) { return !e.Handled && ctrl->OnLButtonClickedRowColBase(e); }
    // GridControl._handleScrollEvent
    public static unsafe void OnScroll(MFCGridControl* ctrl, System.Windows.Forms.ScrollEventArgs e)
    {
        // The orientation becomes a vertical-or-not flag; the scroll type and new value pass as
        // given.
        ctrl->CGXGridCore.OnScroll(e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll, e.Type, e.NewValue);
    }
    // GridControl.CurrentCell get
    public static unsafe bool GetCurrentCell(MFCGridControl* ctrl, out int nRow, out int nCol)
    {
        uint r, c;
        // The core writes engine coordinates into the two locals through their addresses.
        bool b = ctrl->CGXGridCore.GetCurrentCell(&r, &c) != 0;
        // They are mapped back with AbsToClient under m_bShowHierarchy, the reverse of the
        // setter's mapping; nRow and nCol are set whatever b is, so callers should check the
        // return first.
        nRow = (int)MFCGridControl.AbsToClientRow(ctrl->m_bShowHierarchy, r);
        nCol = (int)MFCGridControl.AbsToClientCol(ctrl->m_bShowHierarchy, c);
        return b;
    }
    // GridPreviewPrintDocument.OnPrintPage, on the first page
    public static unsafe void OnBeginPrinting(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { OnBeginPrinting((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridPreviewPrintDocument.OnPrintPage
    public static unsafe void OnPrint(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { OnPrint((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridPreviewPrintDocument.OnEndPrint
    public static unsafe void OnEndPrinting(MFCGridControl* ctrl, CDC* pDC, CPrintInfo* pInfo) { OnEndPrinting((ColumnHierarchy*)&ctrl->CGXGridCore, pDC, pInfo); }
    // GridControl.OnPrint: the print dialog over the grid, then the document is printed unless it was cancelled.
    public static unsafe bool OnPrint(MFCGridControl* ctrl, System.Drawing.Printing.PrintDocument doc)
    {
        // The grid itself is the dialog's parent, and the dialog edits the document's own
        // PrinterSettings object, so the printer and pages the user picks are what doc.Print uses.
        GridPrintingDialog* dlg = GridPrintingDialog.Create((CWnd*)ctrl, doc.PrinterSettings);
        int result = DoModal(dlg);
        // The dialog is freed before the result is looked at, so its PrintDialog and GCHandle are
        // released on every path.
        GridPrintingDialog.Free(dlg);
        // Only 1, the Windows OK result, goes on to print; any other result returns false with
        // nothing printed.
        if (result != 1)
            return false;
        // Print raises the document's print events; with the grid's preview document these reach
        // the printing wrappers above.
        doc.Print();
        return true;
    }
}
