internal partial class Module {
    /// <summary>
    /// Maps a zero-based child id to the cell that holds that child grid: row 2*id+2, always in
    /// column 2, so child 0 sits in row 2 and child 3 in row 8. IsChildGrid does the inverse
    /// mapping. The grid argument is not read.
    /// </summary>
    public static unsafe void GetChildRowCol(Cyrodor.Grid.ActiveAppearance* grid, uint nChildId, uint* nChildRow, uint* nChildCol) {
        *(int*)nChildRow = (int)nChildId * 2 + 2;
        *(int*)nChildCol = 2;
    }
    /// <summary>
    /// Maps a logical cell to grid coordinates. Logical row n takes the odd grid row 2n+1, which
    /// leaves the even row after it for a child grid, and columns shift right by one. For example,
    /// logical (2, 0) becomes row 5, column 1 and returns 1. The arithmetic wraps, so the result is
    /// 0 only when the row comes out as -1 (nLogRow 0x7FFFFFFF or uint.MaxValue) or the column as
    /// uint.MaxValue (nLogCol uint.MaxValue - 1).
    /// </summary>
    public static unsafe int GetOrigRowCol(Cyrodor.Grid.ActiveAppearance* grid, uint nLogRow, uint nLogCol, uint* nOrigRow, uint* nOrigCol) {
        *(int*)nOrigRow = (int)nLogRow * 2 + 1;
        uint origCol = nLogCol + 1u;
        *(int*)nOrigCol = (int)origCol;
        if (*(int*)nOrigRow != -1 && origCol != uint.MaxValue) {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Returns 1 for every grid; the argument is not read.
    /// </summary>
    public static unsafe int IsHierarchyGrid(Cyrodor.Grid.ActiveAppearance* grid) {
        return 1;
    }
    /// <summary>
    /// Handles the exception link by calling AfxTryCleanup; the link pointer itself is not passed
    /// on.
    /// </summary>
    public static unsafe void Destroy(AFX_EXCEPTION_LINK* link) {
        AfxTryCleanup();
    }
    /// <summary>
    /// Single-cell overload. It passes the same row and column as both corners, with 0 as the last
    /// argument, and returns the caller's result buffer so the call can be used inline.
    /// </summary>
    public static unsafe CRect* CalcRectFromRowColEx(CGXGridCore* grid, CRect* result, uint nRow, uint nCol) {
        CalcRectFromRowColEx(grid, result, nRow, nCol, nRow, nCol, 0);
        return result;
    }
    /// <summary>
    /// Beeps only when the pointer-sized field 1752 bytes into the grid is zero; otherwise nothing
    /// happens. The search text is not read.
    /// </summary>
    public static unsafe void OnTextNotFound(Cyrodor.Grid.BasicGridUI* grid, ushort* lpszFind) {
        if (*(nint*)((nint)grid + 1752) == 0) {
            MessageBeep(0u);
        }
    }
    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, a click on cell (1,1) or on any cell of row 2
    /// returns 0 without reaching the core handler. Every other cell goes to the CGXGridCore
    /// handler.
    /// </summary>
    public static unsafe int OnLButtonHitRowCol(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, uint flags, CPoint point) {
        if (nCol == 1u && nRow == 1u || nRow == 2u) {
            return 0;
        }
        return OnLButtonHitRowCol((CGXGridCore*)grid, nRow, nCol, flags, point);
    }
    /// <summary>
    /// The row adjustment applies only to a tracked selection (non-null SelRectId) whose left or
    /// right edge is column 0. Other selections reach the core unchanged.
    /// </summary>
    public static unsafe void SetSelection(Cyrodor.Grid.ActiveAppearance* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) {
        if (SelRectId != null) {
            if (nLeft == 0u || nRight == 0u) {
                // Each logical row occupies an odd row plus the even row after it. So an even top
                // edge moves up to its odd partner and an odd bottom edge moves down to its even
                // partner. For example, rows 4..5 become 3..6, covering both pairs completely.
                if ((nTop & 1u) == 0u) {
                    nTop = nTop - 1u;
                }
                if ((nBottom & 1u) == 1u) {
                    nBottom = nBottom + 1u;
                }
            }
        }
        SetSelection((CGXGridCore*)grid, SelRectId, nTop, nLeft, nBottom, nRight);
    }
    public static unsafe void OnTrackColWidthEnd(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        OnTrackColWidthEnd((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
    }
    public static unsafe void OnTrackRowHeightEnd(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        OnTrackRowHeightEnd((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
    }
    public static unsafe int IsPointInCell(Cyrodor.Grid.ActiveAppearance* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) {
        return IsPointInCell((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
    }
    public static unsafe int HitTest(Cyrodor.Grid.ActiveAppearance* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) {
        return HitTest((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
    }
    /// <summary>
    /// Allows any move whose destination column is above 1, whatever the source columns.
    /// Destination 2 returns 1, and destinations 0 and 1 return 0.
    /// </summary>
    public static unsafe int CanMoveCols(Cyrodor.Grid.ActiveAppearance* grid, uint nFirstCol, uint nLastCol, uint nDestCol) {
        int result;
        if (nDestCol > 1u) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void GetSortKey(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys) {
        // An even row takes the sort key of the odd row just above it, so row 6 is keyed exactly
        // like row 5.
        if ((nRow & 1u) == 0u) {
            nRow = nRow - 1u;
        }
        GetSortKey((CGXGridCore*)grid, nRow, sortInfo, keys);
    }
    public static unsafe int StoreMoveRows(Cyrodor.Grid.ActiveAppearance* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed) {
        uint destBit, toBit, fromBit;
        // The core move runs first. The bit array and the hierarchy are updated only when the core
        // move reports success, and its result is returned either way.
        int result = StoreMoveRows((CGXGridCore*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        if (result != 0) {
            // Grid rows map to one-based bit indices by (row+1)>>1, so rows 3 and 4 both give bit
            // 2, and rows 5 and 6 give bit 3.
            fromBit = nFromRow + 1u >> 1;
            // Each endpoint's bit is written back with its own current value before the bit array
            // is moved. Keep this touch ahead of the Move below.
            SetAtGrow((CGXBitArray*)((nint)grid + 1804), fromBit, GetAt((CGXBitArray*)((nint)grid + 1804), fromBit));
            toBit = nToRow + 1u >> 1;
            SetAtGrow((CGXBitArray*)((nint)grid + 1804), toBit, GetAt((CGXBitArray*)((nint)grid + 1804), toBit));
            destBit = nDestRow + 1u >> 1;
            SetAtGrow((CGXBitArray*)((nint)grid + 1804), destBit, GetAt((CGXBitArray*)((nint)grid + 1804), destBit));
            Move((CGXBitArray*)((nint)grid + 1804), fromBit, toBit, destBit);
            // The hierarchy takes zero-based indices from (row-1)>>1. Moving rows 3..4 to row 7
            // moves bit 2..2 to bit 4, and hierarchy entry 1..1 to entry 3.
            StoreMoveRows((IGXExHierarchyGrid*)((nint)grid + 1740), nFromRow - 1u >> 1, nToRow - 1u >> 1, nDestRow - 1u >> 1);
        }
        return result;
    }
    public static unsafe int StoreRemoveRows(Cyrodor.Grid.ActiveAppearance* grid, uint nFromRow, uint nToRow, int bProcessed) {
        int result = StoreRemoveRows((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
        if (result != 0) {
            // Only the bit array is trimmed here, one bit per row pair. Removing rows 3..6 removes
            // bits 2 through 3.
            Remove((CGXBitArray*)((nint)grid + 1804), nFromRow + 1u >> 1, nToRow + 1u >> 1);
        }
        return result;
    }
    public static unsafe int StoreInsertRows(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCount, int bProcessed) {
        uint count;
        int result = StoreInsertRows((CGXGridCore*)grid, nRow, nCount, bProcessed);
        if (result != 0) {
            // Two grid rows make one logical row, so the count is halved and an odd remainder is
            // dropped. nCount 4 inserts 2 entries, and nCount 3 inserts 1.
            count = nCount >> 1;
            // Inserting at grid row 5 puts the new bits at one-based index 3 and the hierarchy
            // entries at zero-based index 2. Both indices refer to the same row pair.
            Insert((CGXBitArray*)((nint)grid + 1804), nRow + 1u >> 1, count);
            StoreInsertRows((IGXExHierarchyGrid*)((nint)grid + 1740), nRow - 1u >> 1, count);
        }
        return result;
    }
    public static unsafe int StoreStyleRowCol(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType) {
        return StoreStyleRowCol((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
    }
    public static unsafe void OnGridInitialUpdate(Cyrodor.Grid.ActiveAppearance* grid) {
        OnGridInitialUpdate((Cyrodor.Grid.BasicGridUI*)grid);
    }
    /// <summary>
    /// Returns the proposed height unchanged for every row and grid.
    /// </summary>
    public static unsafe int GetChildGridHeight(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, int nHeight) {
        return nHeight;
    }
    /// <summary>
    /// Maps a grid row to its one-based pair index: rows 1 and 2 give 1, and rows 5 and 6 give 3.
    /// </summary>
    public static unsafe int GetAbsRow(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        uint bit;
        int result;
        bit = default(uint);
        result = default(int);
        bit = nRow + 1u >> 1;
        // The first pair is decided by two fields instead of the bit array. The result is 2 when
        // the int at offset 24 is zero or the int at offset 28 is nonzero, and 1 otherwise.
        if (bit == 1u) {
            if (*(int*)((nint)grid + 24) == 0 || *(int*)((nint)grid + 28) != 0) {
                result = 2;
            } else {
                result = 1;
            }
        } else if (GetAt((CGXBitArray*)((nint)grid + 64), bit) == 0) {
            result = 2;
        } else {
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Returns 0 for every row and column.
    /// </summary>
    public static unsafe int GetAbsCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol) {
        return 0;
    }
    public static unsafe int IsChildGrid(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint* nChildId) {
        int result;
        // Child grids sit in even rows from column 2 rightward. The unsigned shift halves the row
        // and then subtracts 1, so row 2 gives child 0 and row 8 gives child 3, the inverse of
        // GetChildRowCol. Odd rows and columns 0 and 1 return 0 and leave nChildId unwritten.
        if ((nRow & 1u) == 0u && nCol >= 2u) {
            *(int*)nChildId = ((int)nRow >>> 1) - 1;
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void MoveCurrentCellFromChildGrid(Cyrodor.Grid.ColumnHierarchy* grid, int direction, int xCenterOfCurrentCell) {
        MoveCurrentCellFromChildGrid((Cyrodor.Grid.BasicGridUI*)grid, direction, xCenterOfCurrentCell);
    }
    public static unsafe int MoveCurrentCellIntoChildGrid(Cyrodor.Grid.ColumnHierarchy* grid, uint nChildId, int direction, int xCenterOfCurrentCell) {
        return MoveCurrentCellIntoChildGrid((Cyrodor.Grid.BasicGridUI*)grid, nChildId, direction, xCenterOfCurrentCell);
    }
    public static unsafe void InvalidateOriginRowCol(Cyrodor.Grid.ColumnHierarchy* grid, CGXGridHint* pHint) {
        // The ColumnHierarchy pointer sits 1740 bytes into the grid object, so subtracting 1740
        // recovers the CGXGridCore base. The same offset is used in ShowChildGridCellArea, and it matches the +1740
        // hierarchy pointer used in StoreMoveRows and StoreInsertRows.
        InvalidateRowCol((CGXGridCore*)((nint)grid - 1740), 0, 0, (CObject*)pHint);
    }
    public static unsafe ushort GetChildGridControlID(Cyrodor.Grid.ColumnHierarchy* grid, IGXExHierarchyGrid* pHierGrid, ushort id) {
        return GetChildGridControlID((Cyrodor.Grid.ActiveAppearance*)grid, pHierGrid, id);
    }
    public static unsafe void OnShowChildGrid(Cyrodor.Grid.ColumnHierarchy* grid, uint nLogRow, int bShow) {
        // Forwards only when the int at offset 88 equals exactly 1. Any other value, including
        // other nonzero ones, makes this call do nothing.
        if (*(int*)((nint)grid + 88) == 1) {
            OnShowChildGrid((Cyrodor.Grid.ActiveAppearance*)grid, nLogRow, bShow);
        }
    }
    /// <summary>
    /// Calls HideCols on the core grid for column 1 alone (first and last column both 1), passing
    /// bHide, flags and ctCmd through unchanged.
    /// </summary>
    public static unsafe void ShowChildGridCellArea(Cyrodor.Grid.ColumnHierarchy* grid, int bHide, uint flags, int ctCmd) {
        HideCols((CGXGridCore*)((nint)grid - 1740), 1u, 1u, bHide, 0, flags, ctCmd);
    }
    /// <summary>
    /// Does nothing; the indent width is ignored.
    /// </summary>
    public static unsafe void SetChildGridItemIndent(Cyrodor.Grid.ColumnHierarchy* grid, ushort nIndentWidth) {
    }
    /// <summary>
    /// Uses the same mapping as the ActiveAppearance overload: child id k lands at row 2k+2, column
    /// 2.
    /// </summary>
    public static unsafe void GetChildRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nChildId, uint* nChildRow, uint* nChildCol) {
        *(int*)nChildRow = (int)nChildId * 2 + 2;
        *(int*)nChildCol = 2;
    }
    /// <summary>
    /// Uses the same arithmetic and the same zero-result cases as the ActiveAppearance overload of
    /// GetOrigRowCol.
    /// </summary>
    public static unsafe int GetOrigRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nLogRow, uint nLogCol, uint* nOrigRow, uint* nOrigCol) {
        *(int*)nOrigRow = (int)nLogRow * 2 + 1;
        int result;
        uint origCol = nLogCol + 1u;
        *(int*)nOrigCol = (int)origCol;
        if (*(int*)nOrigRow != -1 && origCol != uint.MaxValue) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe int IsHierarchyGrid(Cyrodor.Grid.ColumnHierarchy* grid) {
        return 1;
    }
    /// <summary>
    /// Passes the int stored 52 bytes before the wnd pointer as the first argument of the native
    /// ShowScrollBar, followed by the bar and show values.
    /// </summary>
    public static unsafe void ShowScrollBar(CGXGridWnd* wnd, uint nBar, int bShow) {
        ShowScrollBar(*(int*)((nint)wnd - 52), (int)nBar, bShow);
    }
    /// <summary>
    /// Here and in the overrides below, the int at offset 1828 chooses the path. Zero calls the
    /// plain CGXGridCore version, and nonzero takes the BasicGridUI, ActiveAppearance or inline
    /// variant. Changing that field switches all of these at once.
    /// </summary>
    public static unsafe void OnKillFocus(Cyrodor.Grid.ColumnHierarchy* grid, CWnd* pNewWnd) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnKillFocus((CGXGridCore*)grid, pNewWnd);
        } else {
            OnKillFocus((Cyrodor.Grid.BasicGridUI*)grid, pNewWnd);
        }
    }
    public static unsafe void DrawGrid(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC) {
        if (*(int*)((nint)grid + 1828) == 0) {
            DrawGrid((CGXGridCore*)grid, pDC);
        } else {
            DrawGrid((Cyrodor.Grid.BasicGridUI*)grid, pDC);
        }
    }
    public static unsafe void OnBeginPrinting(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnBeginPrinting((CGXGridCore*)grid, pDC, pInfo);
        } else {
            OnBeginPrinting((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe void OnEndPrinting(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnEndPrinting((CGXGridCore*)grid, pDC, pInfo);
        } else {
            OnEndPrinting((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe int DoScroll(Cyrodor.Grid.ColumnHierarchy* grid, int direction, uint nCell) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = DoScroll((CGXGridCore*)grid, direction, nCell);
        } else {
            result = DoScroll((Cyrodor.Grid.BasicGridUI*)grid, direction, nCell);
        }
        return result;
    }
    /// <summary>
    /// With the flag set, the beep rule matches the BasicGridUI overload: beep only if the
    /// pointer-sized field at 1752 is zero.
    /// </summary>
    public static unsafe void OnTextNotFound(Cyrodor.Grid.ColumnHierarchy* grid, ushort* lpszFind) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnTextNotFound((CGXGridCore*)grid, lpszFind);
        } else if (*(nint*)((nint)grid + 1752) == 0) {
            MessageBeep(0u);
        }
    }
    public static unsafe void InvalidateRange(Cyrodor.Grid.ColumnHierarchy* grid, CGXRange* range) {
        if (*(int*)((nint)grid + 1828) == 0) {
            InvalidateRange((CGXGridCore*)grid, range);
        } else {
            InvalidateRange((Cyrodor.Grid.ActiveAppearance*)grid, range);
        }
    }
    public static unsafe CGXRange* GetCoveredCellsRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXRange* range) {
        CGXRange* result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = GetCoveredCellsRowCol((CGXGridCore*)grid, nRow, nCol, range);
        } else {
            result = GetCoveredCellsRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, range);
        }
        return result;
    }
    public static unsafe int OnLButtonHitRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint flags, CPoint point) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = OnLButtonHitRowCol((CGXGridCore*)grid, nRow, nCol, flags, point);
        } else {
            result = OnLButtonHitRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, flags, point);
        }
        return result;
    }
    public static unsafe void SetSelection(Cyrodor.Grid.ColumnHierarchy* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) {
        if (*(int*)((nint)grid + 1828) == 0) {
            SetSelection((CGXGridCore*)grid, SelRectId, nTop, nLeft, nBottom, nRight);
            return;
        }
        uint bottom, top;
        bottom = nBottom;
        top = nTop;
        // This is the same record-wide widening as in SetSelection. It is applied only on the hierarchy
        // path, and it works on local copies so the arguments keep their original values.
        if (SelRectId != null) {
            if (nLeft == 0u || nRight == 0u) {
                if ((nTop & 1u) == 0u) {
                    top = nTop - 1u;
                }
                if ((nBottom & 1u) == 1u) {
                    bottom = nBottom + 1u;
                }
            }
        }
        SetSelection((CGXGridCore*)grid, SelRectId, top, nLeft, bottom, nRight);
    }
    public static unsafe void OnTrackColWidthEnd(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnTrackColWidthEnd((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
        } else {
            OnTrackColWidthEnd((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nTrackingMode, size);
        }
    }
    public static unsafe void OnTrackRowHeightEnd(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnTrackRowHeightEnd((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
        } else {
            OnTrackRowHeightEnd((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nTrackingMode, size);
        }
    }
    public static unsafe int IsPointInCell(Cyrodor.Grid.ColumnHierarchy* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = IsPointInCell((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
        } else {
            result = IsPointInCell((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
        }
        return result;
    }
    public static unsafe int HitTest(Cyrodor.Grid.ColumnHierarchy* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = HitTest((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
        } else {
            result = HitTest((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
        }
        return result;
    }
    public static unsafe void UpdateChangedColWidths(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            UpdateChangedColWidths((CGXGridCore*)grid, nFromCol, nToCol, anOldWidth, flags, bCreateHint);
        } else {
            UpdateChangedColWidths((Cyrodor.Grid.ActiveAppearance*)grid, nFromCol, nToCol, anOldWidth, flags, bCreateHint);
        }
    }
    /// <summary>
    /// With the flag set, the rule matches the ActiveAppearance overload: only destinations above
    /// column 1 are allowed, and the core check is skipped.
    /// </summary>
    public static unsafe int CanMoveCols(Cyrodor.Grid.ColumnHierarchy* grid, uint nFirstCol, uint nLastCol, uint nDestCol) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = CanMoveCols((CGXGridCore*)grid, nFirstCol, nLastCol, nDestCol);
        } else {
            int canMove;
            if (nDestCol > 1u) {
                canMove = 1;
            } else {
                canMove = 0;
            }
            result = canMove;
        }
        return result;
    }
    /// <summary>
    /// With the flag set, even rows take the key of the odd row above them, as in the
    /// ActiveAppearance overload. The local copy leaves nRow unchanged.
    /// </summary>
    public static unsafe void GetSortKey(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys) {
        if (*(int*)((nint)grid + 1828) == 0) {
            GetSortKey((CGXGridCore*)grid, nRow, sortInfo, keys);
        } else {
            uint row = nRow;
            if ((nRow & 1u) == 0u) {
                row = nRow - 1u;
            }
            GetSortKey((CGXGridCore*)grid, row, sortInfo, keys);
        }
    }
    public static unsafe int SortRows(Cyrodor.Grid.ColumnHierarchy* grid, CGXRange* sortRange, CDWordArray* awRowIndex) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = SortRows((CGXGridCore*)grid, sortRange, awRowIndex);
        } else {
            result = SortRows((Cyrodor.Grid.ActiveAppearance*)grid, sortRange, awRowIndex);
        }
        return result;
    }
    public static unsafe void UpdateColWidths(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            UpdateColWidths((CGXGridCore*)grid, nFromCol, nToCol, anOldWidths, flags, bCreateHint);
        } else {
            UpdateColWidths((Cyrodor.Grid.ActiveAppearance*)grid, nFromCol, nToCol, anOldWidths, flags, bCreateHint);
        }
    }
    public static unsafe void OnInsertedCols(Cyrodor.Grid.ColumnHierarchy* grid, uint nCol, uint nCount, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnInsertedCols((CGXGridCore*)grid, nCol, nCount, flags, bCreateHint);
            return;
        }
        // The int at offset 1836 is a one-shot trigger. It is cleared before SetColWidth is called
        // for column 1 alone with width 18. The adjustment therefore runs on the first column
        // insert after the field is set, and not again until it is set once more.
        if (*(int*)((nint)grid + 1836) != 0) {
            *(int*)((nint)grid + 1836) = 0;
            SetColWidth((CGXGridCore*)grid, 1u, 1u, 18, 0, 2u, 0);
        }
        OnInsertedCols((Cyrodor.Grid.ActiveAppearance*)grid, nCol, nCount, flags, bCreateHint);
    }
    public static unsafe void OnInsertedRows(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCount, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnInsertedRows((CGXGridCore*)grid, nRow, nCount, flags, bCreateHint);
            return;
        }
        // This uses the same one-shot scheme with the int at offset 1832. SetRowHeight is called
        // for row 1 with 18, SetFrozenRows with 2, and HideRows for row 0 alone with 1. All of
        // this happens before the insert notification goes to the core grid.
        if (*(int*)((nint)grid + 1832) != 0) {
            *(int*)((nint)grid + 1832) = 0;
            SetRowHeight((CGXGridCore*)grid, 1u, 1u, 18, 0, 2u, 0);
            SetFrozenRows((CGXGridCore*)grid, 2u, 2u, 2u, 0);
            HideRows((CGXGridCore*)grid, 0u, 0u, 1, 0, 2u, 0);
        }
        OnInsertedRows((CGXGridCore*)grid, nRow, nCount, flags, bCreateHint);
    }
    public static unsafe void OnGridInitialUpdate(Cyrodor.Grid.ColumnHierarchy* grid) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnGridInitialUpdate((CGXGridCore*)grid);
        } else {
            OnGridInitialUpdate((Cyrodor.Grid.BasicGridUI*)grid);
        }
    }
    public static unsafe void OnPrint(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            OnPrint((CGXGridCore*)grid, pDC, pInfo);
        } else {
            OnPrint((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe void UpdateScrollBars(Cyrodor.Grid.ColumnHierarchy* grid, int mode, int bClientToRect) {
        if (*(int*)((nint)grid + 1828) == 0) {
            UpdateScrollBars((CGXGridCore*)grid, mode, bClientToRect);
        } else {
            UpdateScrollBars((Cyrodor.Grid.BasicGridUI*)grid, mode, bClientToRect);
        }
    }
    /// <summary>
    /// GetShowFlag and SetShowFlag read and write the same int at offset 1908, with no other logic.
    /// </summary>
    public static unsafe int GetShowFlag(Cyrodor.Grid.ColumnHierarchy* grid) {
        return *(int*)((nint)grid + 1908);
    }
    public static unsafe int GetChildGridCount(Cyrodor.Grid.ColumnHierarchy* grid) {
        return GetChildGridCount((Cyrodor.Grid.ActiveAppearance*)grid);
    }
    /// <summary>
    /// Integer division truncates. For example, left 10, top 20, right 31, bottom 41 gives center
    /// (20, 30). The caller's center buffer is filled and returned.
    /// </summary>
    public static unsafe CPoint* CenterPoint(CRect* rect, CPoint* center) {
        int centerY = (rect->bottom + rect->top) / 2;
        center->x = (rect->right + rect->left) / 2;
        center->y = centerY;
        return center;
    }
    /// <summary>
    /// Toggles the child grid of the row's pair, and only when the int at offset 88 is exactly 1. A
    /// cleared bit calls ShowChildGrid with 1, and a set bit calls it with 0. Row 5 reads bit 3 and
    /// passes child index 2, the one-based and zero-based indices of the same pair.
    /// </summary>
    public static unsafe void SwitchChildGridDisplay(Cyrodor.Grid.ColumnHierarchy* grid, uint nAbsRow, uint nAbsCol) {
        if (*(int*)((nint)grid + 88) == 1) {
            if (GetAt((CGXBitArray*)((nint)grid + 64), nAbsRow + 1u >> 1) == 0) {
                ShowChildGrid((IGXExHierarchyGrid*)grid, nAbsRow - 1u >> 1, 1);
            } else {
                ShowChildGrid((IGXExHierarchyGrid*)grid, nAbsRow - 1u >> 1, 0);
            }
        }
    }
    /// <summary>
    /// Returns 1 only when the int at offset 88 is nonzero and the cell is in column 1 outside row
    /// 0. This test accepts any nonzero value, while OnShowChildGrid and SwitchChildGridDisplay
    /// require exactly 1.
    /// </summary>
    public static unsafe int GetChildGridPosition(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol) {
        int result;
        if (*(int*)((nint)grid + 88) == 0) {
            result = 0;
        } else if (nRow != 0u && nCol == 1u) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe uint GetFrozenRows(CGXGridCore* grid) {
        int value;
        // m_bUseSavedFrozen chooses which of the two stored values is returned.
        if (grid->m_bUseSavedFrozen != 0) {
            value = grid->m_nSavedFrozenRows;
        } else {
            value = grid->m_nFrozenRows;
        }
        return (uint)value;
    }
    /// <summary>
    /// Applies the same m_bUseSavedFrozen choice as GetFrozenRows, to the column counts. The stored
    /// int is returned reinterpreted as unsigned.
    /// </summary>
    public static unsafe uint GetFrozenCols(CGXGridCore* grid) {
        int value;
        if (grid->m_bUseSavedFrozen != 0) {
            value = grid->m_nSavedFrozenCols;
        } else {
            value = grid->m_nFrozenCols;
        }
        return (uint)value;
    }
    public static unsafe void ComposeStyleRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) {
        if (*(int*)((nint)grid + 1828) == 0) {
            ComposeStyleRowCol((CGXGridCore*)grid, nRow, nCol, pStyle, bApplyStandard);
        } else {
            ComposeStyleRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, pStyle, bApplyStandard);
        }
    }
    public static unsafe int ScrollCellInView(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint flags, int bFloatCell) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = ScrollCellInView((CGXGridCore*)grid, nRow, nCol, flags, bFloatCell);
        } else {
            result = ScrollCellInView((Cyrodor.Grid.BasicGridUI*)grid, nRow, nCol, flags, bFloatCell);
        }
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CGXRange* CGXRange_CGXRange(CGXRange* range, uint nRow, uint nCol) {
        SetCells(range, nRow, nCol, nRow, nCol);
        return range;
    }
    public static unsafe void SetShowFlag(Cyrodor.Grid.ColumnHierarchy* grid, int bShow) {
        *(int*)((nint)grid + 1908) = bShow;
    }
    public static unsafe int GetStyleRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* style, int mt, int nType) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = GetStyleRowCol((CGXGridCore*)grid, nRow, nCol, style, mt, nType);
        } else {
            result = GetStyleRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, style, mt, nType);
        }
        return result;
    }
    public static unsafe int StoreStyleRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = StoreStyleRowCol((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
        } else {
            result = StoreStyleRowCol((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
        }
        return result;
    }
    /// <summary>
    /// The flag path mirrors the ActiveAppearance StoreRemoveRows. The core removal comes first,
    /// and one bit per row pair is removed only on success.
    /// </summary>
    public static unsafe int StoreRemoveRows(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromRow, uint nToRow, int bProcessed) {
        int removed, result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = StoreRemoveRows((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
        } else {
            removed = StoreRemoveRows((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
            if (removed != 0) {
                Remove((CGXBitArray*)((nint)grid + 1804), nFromRow + 1u >> 1, nToRow + 1u >> 1);
            }
            result = removed;
        }
        return result;
    }
    public static unsafe int StoreMoveRows(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = StoreMoveRows((CGXGridCore*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        } else {
            result = StoreMoveRows((Cyrodor.Grid.ActiveAppearance*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        }
        return result;
    }
    public static unsafe int StoreInsertRows(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCount, int bProcessed) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = StoreInsertRows((CGXGridCore*)grid, nRow, nCount, bProcessed);
        } else {
            result = StoreInsertRows((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCount, bProcessed);
        }
        return result;
    }
    public static unsafe int MoveCurrentCell(Cyrodor.Grid.ColumnHierarchy* grid, int direction, uint nCell, int bCanSelectRange) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = MoveCurrentCell((CGXGridCore*)grid, direction, nCell, bCanSelectRange);
        } else {
            result = MoveCurrentCell((Cyrodor.Grid.BasicGridUI*)grid, direction, nCell, bCanSelectRange);
        }
        return result;
    }
    public static unsafe int GetRowHeight(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = GetRowHeight((CGXGridCore*)grid, nRow);
        } else {
            result = GetRowHeight((Cyrodor.Grid.ActiveAppearance*)grid, nRow);
        }
        return result;
    }
    public static unsafe int GetColWidth(Cyrodor.Grid.ColumnHierarchy* grid, uint nCol) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = GetColWidth((CGXGridCore*)grid, nCol);
        } else {
            result = GetColWidth((Cyrodor.Grid.ActiveAppearance*)grid, nCol);
        }
        return result;
    }
    public static unsafe int IsRowHidden(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = IsRowHidden((CGXGridCore*)grid, nRow);
        } else {
            result = IsRowHidden((Cyrodor.Grid.ActiveAppearance*)grid, nRow);
        }
        return result;
    }
    public static unsafe int OnLButtonClickedRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = OnLButtonClickedRowCol((CGXGridCore*)grid, nRow, nCol, nFlags, pt);
        } else {
            result = OnLButtonClickedRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nFlags, pt);
        }
        return result;
    }
    public static unsafe int OnLButtonDblClkRowCol(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = OnLButtonDblClkRowCol((CGXGridCore*)grid, nRow, nCol, nFlags, pt);
        } else {
            result = OnLButtonDblClkRowCol((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nFlags, pt);
        }
        return result;
    }
    public static unsafe void DoDoubleBuffer(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC) {
        if (*(int*)((nint)grid + 1828) == 0) {
            DoDoubleBuffer((CGXGridCore*)grid, pDC);
        } else {
            DoDoubleBuffer((Cyrodor.Grid.BasicGridUI*)grid, pDC);
        }
    }
    /// <summary>
    /// Destroys the bit array through its CByteArray destructor.
    /// </summary>
    public static unsafe void Destroy(CGXBitArray* bits) {
        Destruct((CByteArray*)bits);
    }
    /// <summary>
    /// Destroys the static control through its CGXControl destructor.
    /// </summary>
    public static unsafe void Destroy(CGXStatic* control) {
        Destruct((CGXControl*)control);
    }
    public static unsafe void SetActive(Cyrodor.Grid.MFCCellControl* cell, int bActive) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        // The native cell keeps a GCHandle to its managed CellControl in hCellControl. The handle
        // must stay allocated for as long as the native cell exists. If Target is not a
        // CellControl, the "as" cast yields null and the call throws.
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        (handle.Target as Cyrodor.Grid.CellControl).InvokeSetActive(Cyrodor.Grid._cast._bool(bActive));
    }
    /// <summary>
    /// Uses the same handle lookup as SetActive. The managed bool is returned to native callers as
    /// 1 or 0.
    /// </summary>
    public static unsafe int IsActive(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsActive() ? 1 : 0;
    }
    public static unsafe int IsActiveAlways(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsActiveAlways() ? 1 : 0;
    }
    public static unsafe void SetModify(Cyrodor.Grid.MFCCellControl* cell, int bModified) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        (handle.Target as Cyrodor.Grid.CellControl).InvokeSetModify(Cyrodor.Grid._cast._bool(bModified));
    }
    public static unsafe int GetModify(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeGetModify() ? 1 : 0;
    }
    /// <summary>
    /// Every MFCCellControl method here resolves its managed CellControl through the GCHandle in
    /// hCellControl, either directly or via Managed. The native result is then combined with or
    /// follows the managed handler.
    /// </summary>
    public static unsafe void OnInit(Cyrodor.Grid.MFCCellControl* cell, uint nRow, uint nCol) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // bFlag is cleared before the managed OnInit handler runs. The modified state is reset to
        // false after it, so a handler's own SetModify does not carry into the base Init.
        cell->bFlag = 0;
        control.InvokeOnInit(new Cyrodor.Grid.InitCurrentCellEventArgs((int)nRow, (int)nCol));
        control.InvokeSetModify(false);
        Init((CGXControl*)cell, nRow, nCol);
    }
    public static unsafe void OnReset(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The reset event uses the row and column already stored on the managed control. The base
        // reset is not called here.
        control.InvokeOnReset(new Cyrodor.Grid.ResetCurrentCellEventArgs(control.Row, control.Col));
    }
    // CellControl.InvokeOnStore
    public static unsafe int OnStore(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.StoreCurrentCellEventArgs e = new Cyrodor.Grid.StoreCurrentCellEventArgs(control.Row, control.Col);
        // Stored unless a handler clears CanStore; the base then stores the control's value into its cell.
        e.CanStore = true;
        // The && short-circuits. When the handler returns false, GetValue and the base Store are
        // skipped and 0 is returned.
        return control.InvokeOnStore(e) && cell->CGXControl.Store(GetValue(cell)) != 0 ? 1 : 0;
    }
    public static unsafe int OnValidate(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool valid;
        int baseValid, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler and the base OnValidate both run on every call. The result is 1 only
        // when both accept.
        valid = control.InvokeOnValidate(new Cyrodor.Grid.ValidateCellEventArgs(control.Row, control.Col) { IsValid = true });
        baseValid = OnValidate((CGXControl*)cell);
        if (valid && baseValid != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    // CellControl.InvokeOnStartEditing
    public static unsafe int OnStartEditing(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.StartEditingEventArgs e = new Cyrodor.Grid.StartEditingEventArgs(control.Row, control.Col);
        // As in OnValidate, both are asked and either one can refuse.
        e.CanStart = true;
        // The single & does not short-circuit, and it binds more loosely than !=. So the base
        // OnStartEditing runs even after the handler refuses, and the result is 1 only when both
        // allow editing.
        return control.InvokeOnStartEditing(e) & cell->CGXControl.OnStartEditing() != 0 ? 1 : 0;
    }
    public static unsafe void OnModifyCell(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler is notified first, then the base OnModifyCell.
        control.InvokeOnModifyCell(new Cyrodor.Grid.ModifyCellEventArgs(control.Row, control.Col));
        OnModifyCell((CGXControl*)cell);
    }
    public static unsafe int OnCancelEditing(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool canCancel;
        int baseCanCancel, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // Both sides are asked before their answers are combined. The base OnCancelEditing runs
        // even if the handler refuses, and cancelling needs both to agree.
        canCancel = control.InvokeOnCancelEditing(new Cyrodor.Grid.CancelEditingEventArgs(control.Row, control.Col) { CanCancel = true });
        baseCanCancel = OnCancelEditing((CGXControl*)cell);
        if (canCancel && baseCanCancel != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void OnCanceledEditing(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler is notified before the base OnCanceledEditing.
        control.InvokeOnCanceledEditing(new Cyrodor.Grid.CanceledEditingEventArgs(control.Row, control.Col));
        OnCanceledEditing((CGXControl*)cell);
    }
    public static unsafe int OnEndEditing(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool canEnd;
        int baseCanEnd, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // Follows the same both-must-agree rule as OnValidate. The base OnEndEditing is called on
        // every call, whatever the handler returns.
        canEnd = control.InvokeOnEndEditing(new Cyrodor.Grid.EndEditingEventArgs(control.Row, control.Col) { IsValid = true });
        baseCanEnd = OnEndEditing((CGXControl*)cell);
        if (canEnd && baseCanEnd != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    // CellControl.InvokeOnLeftCell
    public static unsafe int OnLeftCell(Cyrodor.Grid.MFCCellControl* cell, uint nNewRow, uint nNewCol) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.LeftCellEventArgs e = new Cyrodor.Grid.LeftCellEventArgs(control.Row, control.Col);
        e.NewRow = (int)nNewRow;
        e.NewCol = (int)nNewCol;
        // As in OnValidate, both are asked and either one can keep the cell current.
        e.Refresh = true;
        // As in OnStartEditing, the non-short-circuit & means the base OnLeftCell runs whatever
        // the handler returns. The result is 1 only if both return success.
        return control.InvokeOnLeftCell(e) & cell->CGXControl.OnLeftCell(nNewRow, nNewCol) != 0 ? 1 : 0;
    }
    public static unsafe CRect* GetCellRect(Cyrodor.Grid.MFCCellControl* cell, CRect* result, uint nRow, uint nCol, tagRECT* rectItem, CGXStyle* pStyle) {
        // Delegates to the CGXStatic implementation and returns the caller's result buffer.
        GetCellRect((CGXStatic*)cell, result, nRow, nCol, rectItem, pStyle);
        return result;
    }
    public static unsafe int CanFloatCell(Cyrodor.Grid.MFCCellControl* cell, uint nRow, uint nCol, CGXStyle* style, int bFloatOrFlood) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(cell->hCellControl);
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        // The native style pointer is wrapped in a managed Style, and the flag is converted to
        // bool, before the managed handler decides. A true answer becomes 1.
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeCanFloatCell((int)nRow, (int)nCol, new Cyrodor.Grid.Style(style), Cyrodor.Grid._cast._bool(bFloatOrFlood)) ? 1 : 0;
    }
}
